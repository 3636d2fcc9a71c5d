/*
 * Hosts one browser control in a tiny off-screen form and talks to a parent window only through
 * WM_COPYDATA messages, in both directions. The constructor stores the parent's handle as decimal
 * text, a numeric id, a start address, a zoom level and two mode flags, then wires the browser's
 * events to handlers that report through SendMsg. SendMsg frames each report as "id;type;payload".
 * DefWndProc unpacks incoming WM_COPYDATA, and MessageProcessing splits it on ';', drops frames
 * meant for other ids, and maps each command type to a browser call. The Navigating handler, which
 * checks for downloads, is detached by StartNavigate handling and attached again on every
 * completed document.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GalmeRia;
using endl = System.Environment;
using System.IO;
using CalviMex;
using DorsaVia;
using System.Runtime.InteropServices;
using System.Threading;
using System.Net;

namespace zenrilia
{
    /// <summary>
    /// The parameterless constructor shrinks the form to 2×2 pixels at (3000,3000), so all visible
    /// output happens in the parent through the messages sent here.
    /// </summary>
    public class subForm : Form
    {
        /// <summary>
        /// Passed as wParam of WM_COMMAND to the inner Internet Explorer_Server window in the
        /// ShowCode branch of MessageProcessing.
        /// </summary>
        static int IDM_VIEWSOURCE = 0x85b;

        //消息标志
        private const int WM_COPYDATA = 0x004A;
        /// <summary>
        /// Used only by the IntPtr SendMessage overload in the ShowCode branch.
        /// </summary>
        static uint WM_COMMAND = 0x111;//使IE窗口执行命令

        /// <summary>
        /// This overload sends the framed text built by SendMsg; the target handle comes from
        /// int.Parse of _parenthandle.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);
        /// <summary>
        /// This overload sends a plain command to a window found by FindWindowEx.
        /// </summary>
        [DllImport("User32.DLL", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern int FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Used three times in a row to walk from the browser control's handle down to its Internet
        /// Explorer_Server child by window class name.
        /// </summary>
        [DllImport("User32.DLL", EntryPoint = "FindWindowEx")]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter,
        String lpszClass, String lpszWindow);

        #region "属性"
        /// <summary>
        /// Start address, navigated to when the form loads.
        /// </summary>
        private string _url = "";
        /// <summary>
        /// Parent window handle as decimal text, parsed again on every SendMsg: "0" turns sending
        /// off, and text that is not a number makes int.Parse throw FormatException.
        /// </summary>
        private string _parenthandle = "";
        /// <summary>
        /// Written as the first field of every outgoing frame and compared with the first field of
        /// incoming ones; Load reports this form's handle only when it is above zero.
        /// </summary>
        private int _subid;

        /// <summary>
        /// When true, requests for a new window navigate this browser instead of being sent to the
        /// parent as Message_OpenWindow.
        /// </summary>
        public bool IsSingleMode { get; set; }
        /// <summary>
        /// When true, completed pages are not written to SysData.History.
        /// </summary>
        public bool IsPrivateMode { get; set; }
        /// <summary>
        /// Aborted on document completion and on close, but only when its state has neither the
        /// Unstarted nor the Stopped flag.
        /// </summary>
        private Thread _Thread1;
        /// <summary>
        /// Last status text sent to the parent; "完成" stands in whenever the browser's status text
        /// is empty.
        /// </summary>
        private string _stateString = "完成";
        #endregion

        public subForm()
        {
            InitializeComponent();
            this.Width = 2;
            this.Height = 2;
            // Manual start position is needed for the Location below to be honoured instead of a
            // Windows default position.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(3000, 3000);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so _gbrowser already exists when its zoom
        /// and events are set here.
        /// </summary>
        public subForm(string parenthandle, int subid, string url, int zoomper,bool singlemode,bool privateMode)
            : this()
        {

            this._parenthandle = parenthandle;
            this._url = url;
            this._subid = subid;
            this.IsSingleMode = singlemode;
            this.IsPrivateMode = privateMode;
            // Stored on the browser so DocumentCompleted can apply it again to every new page.
            this._gbrowser.ZoomPer = zoomper;


            this._gbrowser.DownloadComplete += new EventHandler(_gbrowser_DownloadComplete);
            this._gbrowser.StatusTextChanged += new EventHandler(_gbrowser_StatusTextChanged);
            this._gbrowser.StartNavigate += new EventHandler<GWebBrowserNavigatingEventArgs>(_gbrowser_StartNavigate);
            this._gbrowser.ProgressChanged += new WebBrowserProgressChangedEventHandler(_gbrowser_ProgressChanged);
            this._gbrowser.StartNewWindow += new EventHandler<GWebBrowserNavigatingEventArgs>(_gbrowser_StartNewWindow);

            this._gbrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(_gbrowser_DocumentCompleted);
            // Attached here and later detached or re-attached by the StartNavigate and
            // DocumentCompleted handlers.
            this._gbrowser.Navigating += new WebBrowserNavigatingEventHandler(_gbrowser_Navigating);
            this._gbrowser.DocumentTitleChanged += new EventHandler(_gbrowser_DocumentTitleChanged);

            this._gbrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(_gbrowser_PreviewKeyDown);
        }

        /// <summary>
        /// Toggles on each F11 seen, so only every other F11 sends Message_FullScreen: first press
        /// sends and sets true, second press only resets to false, third sends again.
        /// </summary>
        private bool _IsKeyPassF11;
        void _gbrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                if (_IsKeyPassF11 == false)
                {
                    this.SendMsg("", MsgType.Message_FullScreen);
                    _IsKeyPassF11 = true;
                }
                else
                {
                    _IsKeyPassF11 = false;
                }
            }
        }

        /// <summary>
        /// The handle exists by Load, so it can be sent to the parent as the Message_Form payload
        /// right after navigation starts.
        /// </summary>
        private void subForm_Load(object sender, EventArgs e)
        {
            this.StartNavigate(_url);
            if (_subid > 0)
            {
                this.SendMsg(this.Handle.ToString(),MsgType.Message_Form);
            }
        }

        /// <summary>
        /// Starts GetSiteLogo.DwonLoad on a background thread, which does not keep the process
        /// alive and does not delay the browser's navigation; the thread is not tracked afterwards.
        /// </summary>
        private void StartNavigate(string url)
        {
            GetSiteLogo siteLogo = new GetSiteLogo(url);
            Thread _getSiteLogoThread = new Thread(new ThreadStart(siteLogo.DwonLoad));
            _getSiteLogoThread.IsBackground = true;
            _getSiteLogoThread.Start();

            _gbrowser.Navigate(url);
        }

        /// <summary>
        /// Payload is "max@current@False"; for example 10000 and 2500 give "10000@2500@False".
        /// DocumentCompleted sends "31000@31000@True", with True as the third field.
        /// </summary>
        void _gbrowser_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            var Maximum = (int)e.MaximumProgress;
            var Current = (int)e.CurrentProgress;
            SendMsg(Maximum + "@" + Current.ToString() + "@" + bool.FalseString, MsgType.Message_PercentChanged);
        }

        /// <summary>
        /// Drops "Internet Explorer" from the title and falls back to the address when nothing is
        /// left; a title of exactly "Internet Explorer" becomes "" and the URL is sent instead.
        /// </summary>
        void _gbrowser_DocumentTitleChanged(object sender, EventArgs e)
        {
            GWebBrowser bro = sender as GWebBrowser;
            string title = bro.DocumentTitle.Replace("Internet Explorer", "").Trim();
            if (string.IsNullOrEmpty(title))
            {
                SendMsg(bro.Url.ToString(), MsgType.Message_TitleChanged);
            }
            else
            {
                SendMsg(title, MsgType.Message_TitleChanged);
            }
        }

        void _gbrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            var url = e.Url.ToString();
            bool _IsDown = false;
            // With no '.' anywhere there is no suffix to test, and Substring below needs a valid
            // index.
            if (url.LastIndexOf('.') < 0) return;
            // Only http and https addresses are probed; other schemes go straight to the browser.
            if (e.Url.Scheme != Uri.UriSchemeHttp && e.Url.Scheme != Uri.UriSchemeHttps) return;
            var hzm = url.Substring(url.LastIndexOf('.')).ToLower();
            if (hzm.Contains(".htm"))
            {
                _IsDown = false;
            }
            else if (hzm.Length > 1 && hzm.Length <= 4)
            {
                _IsDown = true;
            }
            else if (hzm == ".docx" || hzm == ".xlsx")
            {
                _IsDown = true;
            }


            if (!_IsDown) return;

            //处理不能下载问题
            //IE不能正确识别chrome,safari等浏览器，导致弹出的下载框下载不下来
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(e.Url);
            // A separate GET request, outside the browser, is made only to read the response's
            // ContentType.
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)webrequest.GetResponse();
            }
            catch (WebException)
            {
                // An error status or no answer leaves the address to the browser, which shows
                // its own page for it.
                return;
            }
            // The response body is never read; disposing the response and aborting the request
            // below end the probe.
            using (response)
            {
                //要下载的文件
                if (response.ContentType == "application/octet-stream" || response.ContentType == "application/x-zip-compressed" || response.ContentType == "application/zip")
                {
                    // Cancelled before the dialog opens, so a non-OK dialog result leaves the
                    // navigation cancelled.
                    e.Cancel = true;
                    FormSetDownload f = new FormSetDownload(e.Url.ToString());
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        // Choosing the browser's own download lifts the cancel; otherwise the
                        // name, address and folder go to the parent and the navigation stays
                        // cancelled.
                        if (f.IsIEDownload)
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            // The payload is "name@End@url@End@folder@End@".
                            StringBuilder urlsModel = new StringBuilder();
                            urlsModel.Append(f.txtFileName.Text + "@End@");
                            urlsModel.Append(f.txtUrl.Text + "@End@");
                            urlsModel.Append(f.ccbDownloadPath.Text + "@End@");
                            SendMsg(urlsModel.ToString(), MsgType.Message_EndDownloadFile);
                        }
                    }
                }
                response.Close();
            }
            webrequest.Abort();
        }

        /// <summary>
        /// Forwards every status change, with "完成" in place of empty text.
        /// </summary>
        private void _gbrowser_StatusTextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_gbrowser.StatusText)) _stateString = "完成"; else _stateString = _gbrowser.StatusText;
            SendMsg(_stateString, MsgType.Message_StateStringChanged);
        }

        /// <summary>
        /// Acts only while the browser is still Uninitialized and not busy: it marks the tab busy,
        /// shows the "正在打开..." placeholder title and an empty Navigated address, and detaches the
        /// download check until the next completed document.
        /// </summary>
        void _gbrowser_StartNavigate(object sender, GWebBrowserNavigatingEventArgs e)
        {
            GWebBrowser bro = sender as GWebBrowser;
            if (bro.ReadyState != WebBrowserReadyState.Uninitialized)  return;

            if (!_gbrowser.IsBusy)
            {
                SendMsg(bool.TrueString, MsgType.Message_Busied);
                SendMsg("正在打开...", MsgType.Message_TitleChanged);
                SendMsg("",MsgType.Message_Navigated);

                try
                {
                    _gbrowser.Navigating -= new WebBrowserNavigatingEventHandler(_gbrowser_Navigating);
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Ignored until ReadyState is Complete, and completions whose address differs from the
        /// browser's main address (frames) report nothing except an about:blank one, which still
        /// sends the navigation state.
        /// </summary>
        void _gbrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            GWebBrowser bro = sender as GWebBrowser;
            if (bro.ReadyState != WebBrowserReadyState.Complete) return;

            if (e.Url.ToString() != bro.Url.ToString())
            {
                if (e.Url.ToString() == "about:blank")
                {
                    SendNavigateMsg();
                }

                return;
            }

            string title = bro.DocumentTitle.Replace("Internet Explorer", "").Trim();
            if (string.IsNullOrEmpty(title))
            {
                SendMsg(bro.Url.ToString(), MsgType.Message_TitleChanged);
            }
            else
            {
                SendMsg(title, MsgType.Message_TitleChanged);
            }

            SendMsg(bro.Url.ToString(), MsgType.Message_Navigated);
            // A title holding any of these four phrases marks the load as failed with "加载出错";
            // otherwise the state is "完成".
            if (bro.DocumentTitle.Contains("没有可以显示的页面") || bro.DocumentTitle.Contains("找不到服务器") || bro.DocumentTitle.Contains("已取消") || bro.DocumentTitle.Contains("无法显示"))
            {
                _stateString = "加载出错";
            }
            else
            {
                _stateString = "完成";
            }
            SendMsg(_stateString, MsgType.Message_StateStringChanged);


            // Puts the tab's stored zoom back onto the new document.
            ZoomClass.ChangeWebBrowserPercent(_gbrowser, _gbrowser.ZoomPer);

            // Script errors of this document are reported through Window_Error; DownloadComplete
            // subscribes the same way.
            if (_gbrowser.Document != null)
                _gbrowser.Document.Window.Error += new HtmlElementErrorEventHandler(Window_Error);

            SendNavigateMsg();

            // Each completed main document is logged with its title and address unless private
            // mode is on.
            if (!IsPrivateMode)
            {
                SysData.History.WriteItem(bro.DocumentTitle, bro.Url.ToString());
            }

            //问题：当快速点两次后退按钮，进度条不能隐藏。
            //所以DocumentCompleted后设置进度条隐藏，不再通过_gBrowser.IsBusy判断
            SendMsg("31000@31000@" + bool.TrueString, MsgType.Message_PercentChanged);
            // Sent after the final progress frame, so the parent gets the closing progress update
            // before the busy flag clears.
            SendMsg(bool.FalseString, MsgType.Message_Busied);

            try
            {
                // Detached first, so that one handler stays however many documents complete.
                _gbrowser.Navigating -= new WebBrowserNavigatingEventHandler(_gbrowser_Navigating);
                _gbrowser.Navigating += new WebBrowserNavigatingEventHandler(_gbrowser_Navigating);
            }
            catch (Exception ex)
            {
            }

            // Same state test as on close: only a thread that has started and not yet stopped is
            // aborted.
            if (_Thread1 != null && (_Thread1.ThreadState & (System.Threading.ThreadState.Unstarted | System.Threading.ThreadState.Stopped)) == 0)
            {
                _Thread1.Abort();
            }
        }

        private void SendNavigateMsg()
        {
            StringBuilder urlsModel = new StringBuilder();
            urlsModel.Append(_gbrowser.Url.ToString() + "@End@");
            urlsModel.Append(_gbrowser.CanGoBack.ToString() + "@End@");
            urlsModel.Append(_gbrowser.CanGoForward.ToString() + "@End@");
            urlsModel.Append(_gbrowser.ReadyState.ToString() + "@End@");

            SendMsg(urlsModel.ToString(), MsgType.Message_Navigate);
        }

        /// <summary>
        /// Every new window is cancelled; the address is either opened here or handed to the
        /// parent.
        /// </summary>
        void _gbrowser_StartNewWindow(object sender, GWebBrowserNavigatingEventArgs e)
        {
            e.Cancel = true;
            var url = e.Url.ToString();
            if (this.IsSingleMode)
            {
                this.StartNavigate(url);
            }
            else
            {
                SendMsg(url, MsgType.Message_OpenWindow);
            }
        }
 
        /// <summary>
        /// Subscribes to script errors of the current document, if there is one.
        /// </summary>
        void _gbrowser_DownloadComplete(object sender, EventArgs e)
        {
            if (_gbrowser.Document != null)
                _gbrowser.Document.Window.Error += new HtmlElementErrorEventHandler(Window_Error);
        }

        /// <summary>
        /// Payload "url@End@description@End@line@End@"; Handled is set to true after the report is
        /// sent.
        /// </summary>
        void Window_Error(object sender, HtmlElementErrorEventArgs e)
        {
            StringBuilder urlsModel = new StringBuilder();
            urlsModel.Append(e.Url.ToString() + "@End@");
            urlsModel.Append(e.Description.ToString() + "@End@");
            urlsModel.Append(e.LineNumber.ToString() + "@End@");

            SendMsg(urlsModel.ToString(), MsgType.Message_ScriptError);
            e.Handled = true;
        }

        /// <summary>
        /// Frames a report as "id;type;payload", for example id 3 with Message_TitleChanged and
        /// "Home" gives "3;Message_TitleChanged;Home". The length is the byte count in
        /// Encoding.Default plus one for a terminating null, and SendMessage waits until the parent
        /// has processed the message.
        /// </summary>
        private void SendMsg(string msg,MsgType msType)
        {
            //id;
            int ParentHWnd = int.Parse(this._parenthandle);
            if (ParentHWnd != 0)
            {
                msg = this._subid.ToString() + ";" + msType.ToString() + ";" + msg;
                byte[] sarr = System.Text.Encoding.Default.GetBytes(msg);
                int len = sarr.Length;
                COPYDATASTRUCT cds;
                cds.handle = this.Handle;
                cds.data = msg;
                cds.len = len + 1;
                SendMessage(ParentHWnd, WM_COPYDATA, 0, ref cds);
            }
        }

        //覆盖以处理WindowsMessage.
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            // WM_COPYDATA is consumed here and not passed to the base; every other message gets
            // the default handling.
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    COPYDATASTRUCT mystr = new COPYDATASTRUCT();
                    // Unpacks the COPYDATASTRUCT that lParam points to, so only its data string is
                    // read.
                    mystr = (COPYDATASTRUCT)m.GetLParam(mystr.GetType());
                    MessageProcessing(mystr.data);
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        private void MessageProcessing(string msg)
        {
            string[] msgs = msg.Split(';');
            if (msgs.Length < 3) return;

            // An id that does not parse leaves 0, which matches only a form whose id is 0.
            int Id = 0;
            try
            {
                Id = int.Parse(msgs[0]);
            }
            catch
            {
            }

            if (Id != _subid) return;

            // Case-insensitive; a type name the enum does not know makes Enum.Parse throw
            // ArgumentException.
            MsgType msgt = (MsgType)Enum.Parse(typeof(MsgType), msgs[1], true);
            // DoCommand and NavigateCmd carry their verb, Refresh or Stop, in the payload.
            if (msgt == MsgType.DoCommand || msgt == MsgType.NavigateCmd) msgt = msgs[2] == "Stop" ? MsgType.Message_Stop : MsgType.Message_Refresh;

            switch (msgt)
            {
                // Each command is reachable by two to four aliases of MsgType that share one
                // branch.
                case MsgType.Navigate:
                case MsgType.GoUrl:
                case MsgType.OpenUrl:
                case MsgType.Message_Navi:
                    this.StartNavigate(msgs[2]);
                    break;
                case MsgType.GoBackCmd:
                case MsgType.Message_Back:
                    this._gbrowser.GoBack();
                    break;
                case MsgType.GoForwardCmd:
                case MsgType.Message_Fro:
                    this._gbrowser.GoForward();
                    break;
                case MsgType.RefreshCmd:
                case MsgType.MSG_EXE_REFRESH:
                case MsgType.Message_Refresh:
                    this._gbrowser.Refresh();
                    break;
                case MsgType.MSG_EXE_STOP:
                case MsgType.Message_Stop:
                    _gbrowser.Stop();
                    break;

                // Text that is not a number leaves the zoom at 100.
                case MsgType.PageZoom:
                case MsgType.Message_Percent:
                    int Percent = 100;
                    try
                    {
                        Percent = int.Parse(msgs[2]);
                    }
                    catch { 
                    }
                    // The tab keeps this zoom: the next completed document is set to it too.
                    _gbrowser.ZoomPer = Percent;
                    ZoomClass.ChangeWebBrowserPercent(_gbrowser, Percent);
                    break;
                // bool.Parse accepts "True" or "False" in any case; other text throws
                // FormatException.
                case MsgType.SingleMode:
                case MsgType.Message_ModeChanged:
                    IsSingleMode = bool.Parse(msgs[2]);
                    break;
                case MsgType.PrivateMode:
                case MsgType.Message_PrivateModeChanged:
                    IsPrivateMode = bool.Parse(msgs[2]);
                    break;
                case MsgType.Save:
                case MsgType.Message_SaveAs:
                    this._gbrowser.ShowSaveAsDialog();
                    break;
                case MsgType.Property:
                case MsgType.Message_PageProperty:
                    this._gbrowser.ShowPropertiesDialog();
                    break;
                case MsgType.Print:
                case MsgType.Message_Print:
                    this._gbrowser.ShowPrintDialog();
                    break;
                case MsgType.PrintPreview:
                case MsgType.Message_PrintPreview:
                    this._gbrowser.ShowPrintPreviewDialog();
                    break;
                case MsgType.PageSetup:
                case MsgType.Message_PageSetup:
                    this._gbrowser.ShowPageSetupDialog();
                    break;
                // Reaches the native browser object through ActiveXInstance to switch it to
                // offline.
                case MsgType.OffLine:
                case MsgType.Message_ToOfflineReading:
                    SHDocVw.WebBrowser NativeWebBrowser = _gbrowser.ActiveXInstance as SHDocVw.WebBrowser;
                    NativeWebBrowser.Offline = true;
                    break;
                // Cut, Copy and Paste are run through ExecWB with no in or out arguments and the
                // prompt-user option.
                case MsgType.Cut:
                case MsgType.Message_Cut:
                    SHDocVw.WebBrowser cutBrowser = _gbrowser.ActiveXInstance as SHDocVw.WebBrowser;
                    object cutIn = null; object cutOut = null;
                    cutBrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_CUT, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref cutIn, ref cutOut);
                    break;
                case MsgType.Copy:
                case MsgType.Message_Copy:
                    SHDocVw.WebBrowser copyBrowser = _gbrowser.ActiveXInstance as SHDocVw.WebBrowser;
                    object copyIn = null; object copyOut = null;
                    copyBrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_COPY, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref copyIn, ref copyOut);
                    break;
                case MsgType.Paste:
                case MsgType.Message_Paste:
                    SHDocVw.WebBrowser pasteBrowser = _gbrowser.ActiveXInstance as SHDocVw.WebBrowser;
                    object pasteIn = null; object pasteOut = null;
                    pasteBrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_PASTE, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref pasteIn, ref pasteOut);
                    break;
                // Focuses the body and runs the document's SelectAll command, then also sends the
                // native SELECTALL command.
                case MsgType.SelectAll:
                case MsgType.Message_SelectAll:
                    this._gbrowser.Document.Body.Focus();
                    this._gbrowser.Document.ExecCommand("SelectAll", false, null);
                    SHDocVw.WebBrowser selectAllBrowser = _gbrowser.ActiveXInstance as SHDocVw.WebBrowser;
                    object selectAllIn = System.Reflection.Missing.Value;
                    object selectAllOut = System.Reflection.Missing.Value;
                    selectAllBrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_SELECTALL, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref selectAllIn, ref selectAllOut);

                    break;
                // Opens the browser's own find dialog with default options.
                case MsgType.Find:
                case MsgType.Message_Find:
                    SHDocVw.WebBrowser findBrowser = _gbrowser.ActiveXInstance as SHDocVw.WebBrowser;
                    object findIn = null;
                    object findOut = null;
                    findBrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_FIND, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref findIn, ref findOut);

                    break;
                // Reads the document stream in the page's declared encoding, then sends
                // IDM_VIEWSOURCE to the innermost browser window with the parent's handle as
                // lParam.
                case MsgType.ShowCode:
                case MsgType.Message_ShowSource:
                    System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(_gbrowser.Document.Encoding);
                    System.IO.StreamReader streamReader = new System.IO.StreamReader(_gbrowser.DocumentStream, encoding);
                    string strContent = streamReader.ReadToEnd();

                    IntPtr ieserver = this._gbrowser.Handle;
                    ieserver = FindWindowEx(ieserver, IntPtr.Zero, "Shell Embedding", null);
                    ieserver = FindWindowEx(ieserver, IntPtr.Zero, "Shell DocObject View", null);
                    ieserver = FindWindowEx(ieserver, IntPtr.Zero, "Internet Explorer_Server", null);
                    SendMessage(ieserver, WM_COMMAND, IDM_VIEWSOURCE, int.Parse(_parenthandle));
                    break;
            }
        }
        /// <summary>
        /// Stops the tracked thread when the form closes, under the same started-and-not-stopped
        /// test as DocumentCompleted.
        /// </summary>
        private void subForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_Thread1 != null && (_Thread1.ThreadState & (System.Threading.ThreadState.Unstarted | System.Threading.ThreadState.Stopped)) == 0)
            {
                _Thread1.Abort();
            }
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The single browser control, created by InitializeComponent and filling the whole form.
        /// </summary>
        private GWebBrowser _gbrowser;

        /// <summary>
        /// Disposes the designer container, then lets the base form dispose its controls, including
        /// the browser.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the browser to fill the form, suppresses its script error dialogs and sets a zoom
        /// of 100, which the parameterised constructor then replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this._gbrowser = new GWebBrowser();
            this.SuspendLayout();
            // 
            // _gbrowser
            // 
            this._gbrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbrowser.Location = new System.Drawing.Point(0, 0);
            this._gbrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this._gbrowser.Name = "_gbrowser";
            this._gbrowser.ScriptErrorsSuppressed = true;
            this._gbrowser.Size = new System.Drawing.Size(292, 273);
            this._gbrowser.TabIndex = 0;
            this._gbrowser.ZoomPer = 100;
            // 
            // subForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this._gbrowser);
            this.Name = "subForm";
            this.Text = "subForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.subForm_FormClosed);
            this.Load += new System.EventHandler(this.subForm_Load);
            this.ResumeLayout(false);
        }
    }
}
