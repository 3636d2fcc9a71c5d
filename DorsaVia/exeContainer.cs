/*
 * Hosts one page that runs in another process. Start launches that process. Later the process
 * reports its window handle, which is set into SubHandle. From then on the window is a child of
 * this control, follows its size and receives SendMsg commands. Until the handle arrives, SendMsg
 * drops messages and FitSubWindow does nothing. Close, also reached from Dispose, kills the
 * process if it is still running.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// 一个标签页：启动页面进程（zenrilia.exe），把它报告的窗口嵌入自身并随大小调整，
    /// 用 WM_COPYDATA 向它发送命令，同时保存该页面的状态。
    /// </summary>
    public class exeContainer : Control
    {
        /// <summary>
        /// Windows message that carries a COPYDATASTRUCT block to a window of another process.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);
        [DllImport("User32.dll", EntryPoint = "SetParent")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        [DllImport("User32.dll", EntryPoint = "MoveWindow")]
        private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint);

        /// <summary>
        /// Null before Start and again after Close.
        /// </summary>
        private Process _process;
        /// <summary>
        /// 0 means no window has been reported yet; every use of the handle checks for it.
        /// </summary>
        private int _subHandle;

        #region 属性
        /// <summary>
        /// 标签页编号，与页面进程的 subid 相同
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 页面进程的可执行文件
        /// </summary>
        [Editor(typeof(ExeFilenameEditor), typeof(UITypeEditor))]
        public string ExeFilename { get; set; }

        /// <summary>
        /// 启动页面进程的命令行参数
        /// </summary>
        public string Arguments { get; set; }

        public int ZoomPer { get; set; }
        public string Url { get; set; }
        public string Title { get; set; }
        public bool CanGoBack { get; set; }
        public bool CanGoForward { get; set; }
        public WebBrowserReadyState ReadyState { get; set; }
        public bool ShowProgress { get; set; }
        public int Maximumprogress { get; set; }
        public int CurrentProgress { get; set; }

        /// <summary>
        /// 是否为当前显示的标签页
        /// </summary>
        public bool IsCurrent { get; set; }

        /// <summary>
        /// 页面进程报告的窗口句柄；第一次得到时把该窗口放进本控件并铺满
        /// </summary>
        public int SubHandle
        {
            get { return _subHandle; }
            set
            {
                if (_subHandle != value)
                {
                    _subHandle = value;
                    // The other process's window becomes a child of this control and is then
                    // stretched over it; setting the same handle again does nothing.
                    SetParent((IntPtr)_subHandle, this.Handle);
                    FitSubWindow();
                }
            }
        }
        #endregion

        /// <summary>
        /// 启动页面进程。在 Mono 上 .exe 要交给 mono 运行。
        /// </summary>
        public void Start()
        {
            ProcessStartInfo info;
            if (ExeFilename.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) && Type.GetType("Mono.Runtime") != null)
            {
                // Mono takes the program's folder from the path it is given, so the path gets this
                // system's separator.
                info = new ProcessStartInfo("mono", "\"" + ExeFilename.Replace('\\', Path.DirectorySeparatorChar) + "\" " + Arguments);
            }
            else
            {
                info = new ProcessStartInfo(ExeFilename, Arguments);
            }
            // Without the shell the file is started directly, and Process.Start returns the
            // Process object that Close later kills.
            info.UseShellExecute = false;
            _process = Process.Start(info);
        }

        /// <summary>
        /// 向页面进程发送 "ID;类型;内容"，页面进程报告窗口句柄之前不发送
        /// </summary>
        public void SendMsg(string msg, MsgType type)
        {
            if (_subHandle == 0)
            {
                return;
            }
            // For example, ID 3, type Navigate and msg "x" give "3;Navigate;x".
            string text = ID + ";" + type.ToString() + ";" + msg;
            COPYDATASTRUCT cds;
            cds.handle = this.Handle;
            cds.data = text;
            // The byte length in the system default encoding plus one for a terminating zero;
            // "3;Navigate;x" is 12 bytes, so len is 13.
            cds.len = System.Text.Encoding.Default.GetBytes(text).Length + 1;
            // SendMessage returns only after the page process's window has handled the message.
            SendMessage(_subHandle, WM_COPYDATA, 0, ref cds);
        }

        /// <summary>
        /// 结束页面进程
        /// </summary>
        public void Close()
        {
            if (_process != null)
            {
                // Kill is called only while the process runs, since Kill on an exited process
                // throws.
                if (!_process.HasExited)
                {
                    _process.Kill();
                }
                _process.Dispose();
                // Clearing the field makes a later Close, such as the one from Dispose after an
                // explicit Close, do nothing.
                _process = null;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitSubWindow();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only on the managed disposal path is the page process ended together with the
                // control.
                Close();
            }
            base.Dispose(disposing);
        }

        private void FitSubWindow()
        {
            if (_subHandle != 0)
            {
                // Fills the control from its top-left corner, and the final true repaints the
                // moved window.
                MoveWindow((IntPtr)_subHandle, 0, 0, this.Width, this.Height, true);
            }
        }
    }
}
