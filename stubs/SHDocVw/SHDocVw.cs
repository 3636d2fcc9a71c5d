// Stand-in for the Internet Explorer COM interop assembly SHDocVw (Interop.SHDocVw.dll), which
// exists only on Windows. It holds just the members that zenrilia's subForm and ZoomClass call:
// the WebBrowser interface with Offline and ExecWB, and the OLECMDID and OLECMDEXECOPT values
// documented for IOleCommandTarget. Nothing implements WebBrowser here: Mono's WebBrowser has
// no ActiveX instance, so the page commands that reach it find none.
namespace SHDocVw
{
    public enum OLECMDID
    {
        OLECMDID_CUT = 11,
        OLECMDID_COPY = 12,
        OLECMDID_PASTE = 13,
        OLECMDID_SELECTALL = 17,
        OLECMDID_FIND = 32,
        OLECMDID_OPTICAL_ZOOM = 63
    }

    public enum OLECMDEXECOPT
    {
        OLECMDEXECOPT_DODEFAULT = 0,
        OLECMDEXECOPT_PROMPTUSER = 1,
        OLECMDEXECOPT_DONTPROMPTUSER = 2,
        OLECMDEXECOPT_SHOWHELP = 3
    }

    public interface WebBrowser
    {
        bool Offline { get; set; }

        void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut);
    }
}
