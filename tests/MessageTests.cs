using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CalviMex;
using DorsaVia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window's side of the WM_COPYDATA talk: each report a page process sends, built
    /// as subForm.SendMsg builds it, reaches the handler that does its work.
    /// </summary>
    public class MessageTests : IDisposable
    {
        private readonly bool _checkDefaultBrowser = SysSetHelper.Instance.IsCheckDefaultBrowser;
        private readonly GalmeRia.IDownload _downloadReporter = GalmeRia.Task.MainForm;
        private readonly Form[] _openForms = Application.OpenForms.Cast<Form>().ToArray();
        private readonly ICollectionObserver[] _observers = Observers().ToArray();
        private readonly List<string> _links = new List<string>();
        private readonly PageHost _form;
        private readonly string _data;
        private readonly int _id;

        public MessageTests()
        {
            // The default-browser question would wait for an answer.
            SysSetHelper.Instance.IsCheckDefaultBrowser = false;
            LinkOutputIntoStartupPath();
            _form = new PageHost();
            _data = TestData.NewDataDirectory();
            _form.Show();
            Application.DoEvents();
            _id = SysShare.exeList[0].ID;
        }

        public void Dispose()
        {
            SysShare.DeleteAllPage();
            // The form's timers are not among its components, so they would outlive it.
            foreach (FieldInfo timer in typeof(MainForm).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(System.Windows.Forms.Timer)))
            {
                ((System.Windows.Forms.Timer)timer.GetValue(_form)).Dispose();
            }
            // Closing the main window would end the process (MainForm_FormClosed); the windows it
            // opened are closed.
            foreach (Form form in Application.OpenForms.Cast<Form>().Except(_openForms).Where(f => f != _form).ToArray())
            {
                form.Close();
            }
            _form.Dispose();
            SysSetHelper.Instance.IsCheckDefaultBrowser = _checkDefaultBrowser;
            GalmeRia.Task.MainForm = _downloadReporter;
            Observers().RemoveAll(o => !_observers.Contains(o));
            _links.ForEach(File.Delete);
            Directory.Delete(_data, true);
        }

        [Fact]
        public void PageReportsReachTheTabAndTheStatusBar()
        {
            ToolStripProgressBar bar = (ToolStripProgressBar)SysShare.LoadStateStr.Owner.Items["toolStripProgressBar1"];

            _form.Receive(_id, MsgType.Message_TitleChanged, "新闻");
            _form.Receive(_id, MsgType.Message_StateStringChanged, "完成");
            _form.Receive(_id, MsgType.Message_Busied, bool.FalseString);
            Assert.False(bar.Available);
            _form.Receive(_id, MsgType.Message_Busied, bool.TrueString);
            _form.Receive(_id, MsgType.Message_PercentChanged, "1000@250@False");

            Assert.Equal("新闻", SysShare.PageLabelList[0].DocumentTitle);
            Assert.Equal("完成", SysShare.LoadStateStr.Text);
            Assert.True(bar.Available);
            Assert.Equal(new[] { 1000, 250 }, new[] { bar.Maximum, bar.Value });
        }

        [Fact]
        public void NewWindowAddressOpensAFocusedTab()
        {
            _form.Receive(_id, MsgType.Message_OpenWindow, "http://127.0.0.1:1/new.html");

            Assert.Equal(2, SysShare.PageLabelList.Count);
            Assert.Equal(2, SysShare.exeList.Count);
            Assert.Equal(1, SysShare.CurrentListIndex);
            Assert.Equal("加载http://127.0.0.1:1/new.html", SysShare.LoadStateStr.Text);
        }

        [Fact]
        public void ScriptErrorIsListedInTheErrorWindow()
        {
            ScriptErrorManager.Instance.ShowWindow();

            // As subForm.Window_Error builds it: address, description, line.
            _form.Receive(_id, MsgType.Message_ScriptError, "http://127.0.0.1/e.html@End@'x' 未定义@End@12@End@");

            ListView list = (ListView)Application.OpenForms.OfType<FormScriptError>().Single().Controls.Find("listView1", true)[0];
            ListViewItem last = list.Items[list.Items.Count - 1];
            Assert.Equal(new[] { "http://127.0.0.1/e.html", "12", "'x' 未定义" }, last.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
        }

        [Fact]
        public void PageDownloadIsSavedInTheChosenFolder()
        {
            byte[] body = new byte[50000];
            new Random(1).NextBytes(body);
            string folder = Path.Combine(Path.GetTempPath(), "h13msg_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string root;
            using (Serve(body, out root))
            {
                // As subForm._gbrowser_Navigating builds it from FormSetDownload: name, address,
                // folder.
                _form.Receive(_id, MsgType.Message_EndDownloadFile, "page.bin@End@" + root + "page.bin@End@" + folder + "@End@");
                GalmeRia.DownloadItem item = GalmeRia.Task.DownloadItemList.Last();
                WaitFor(() => item.dlClass.State >= 2);

                Assert.Equal(body, File.ReadAllBytes(Path.Combine(folder, "page.bin")));
                GalmeRia.Task.DownloadItemList.Remove(item);
                item.Dispose();
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The main window, taking WM_COPYDATA messages as Windows hands them to it.
        /// </summary>
        private sealed class PageHost : MainForm
        {
            public PageHost()
                : base("about:blank")
            {
            }

            public void Receive(int id, MsgType type, string payload)
            {
                // The text and length exactly as subForm.SendMsg builds them.
                string text = id + ";" + type.ToString() + ";" + payload;
                DorsaVia.COPYDATASTRUCT cds;
                cds.handle = IntPtr.Zero;
                cds.data = text;
                cds.len = System.Text.Encoding.Default.GetBytes(text).Length + 1;
                IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DorsaVia.COPYDATASTRUCT)));
                try
                {
                    Marshal.StructureToPtr(cds, lParam, false);
                    Message m = Message.Create(this.Handle, 0x4A, IntPtr.Zero, lParam);
                    DefWndProc(ref m);
                }
                finally
                {
                    Marshal.DestroyStructure(lParam, typeof(DorsaVia.COPYDATASTRUCT));
                    Marshal.FreeHGlobal(lParam);
                }
            }
        }

        /// <summary>
        /// Serves the body at every path on 127.0.0.1 until disposed.
        /// </summary>
        private static IDisposable Serve(byte[] body, out string root)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void WaitFor(Func<bool> done)
        {
            DateTime deadline = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < deadline, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The favourites' listeners: the window's favourites tree and bar register there for good.
        /// </summary>
        private static List<ICollectionObserver> Observers()
        {
            return (List<ICollectionObserver>)typeof(CollectionInstance).GetField("_ObserverList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(SysData.Collection);
        }

        [DllImport("libc")]
        private static extern int symlink(string target, string linkPath);

        /// <summary>
        /// SysShare starts zenrilia.exe from Application.StartupPath, which under the test runner
        /// is the runner's folder: the output folder's files are linked into it for the test.
        /// </summary>
        private void LinkOutputIntoStartupPath()
        {
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(typeof(MainForm).Assembly.Location)))
            {
                string link = Path.Combine(Application.StartupPath, Path.GetFileName(file));
                if (!File.Exists(link) && symlink(file, link) == 0)
                {
                    _links.Add(link);
                }
            }
        }
    }
}
