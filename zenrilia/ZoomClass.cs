using System;
using DorsaVia;

namespace zenrilia
{
    /// <summary>
    /// Zooms a page through the Internet Explorer control behind the browser.
    /// </summary>
    public static class ZoomClass
    {
        /// <summary>
        /// Sets the page's zoom to percent (100 is the normal size) without asking the user.
        /// </summary>
        public static void ChangeWebBrowserPercent(GWebBrowser browser, int percent)
        {
            try
            {
                SHDocVw.WebBrowser nativeBrowser = browser.ActiveXInstance as SHDocVw.WebBrowser;
                // On Mono there is no Internet Explorer control (the renderer stand-in), so nothing is zoomed.
                if (nativeBrowser == null) return;
                object pvaIn = percent;
                object pvaOut = null;
                nativeBrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_OPTICAL_ZOOM, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref pvaIn, ref pvaOut);
            }
            catch (NotSupportedException)
            {
                // Mono's WebBrowser refuses to hand out an ActiveX instance at all.
            }
        }
    }
}
