using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CalviMex;
using DorsaVia;
using Xunit;
using zenrilia;

namespace Tests
{
    /// <summary>
    /// The page process zenrilia.exe: the site icon download, the start from the main window's
    /// arguments and the commands that the main window sends by WM_COPYDATA.
    /// </summary>
    public class PageProcessTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "h8page_" + Guid.NewGuid().ToString("N"));

        public PageProcessTests()
        {
            // A fresh data folder with the tables made as MainForm makes them on a first run.
            SysData.DataDirectory = Path.Combine(_root, "Data") + "\\";
            SysData.CheckDirectory();
            SysData.Collection.CreateTable();
            SysData.History.CreateTable();
            SysData.Download.CreateTable();
            SysData.Icon.CreateTable();
            SysData.Site.CreateTable();
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        [Fact]
        public void SiteLogoIsSavedAndRecordedForTheHost()
        {
            byte[] icon = { 0, 0, 1, 0, 1, 2, 3, 4 };
            using (TestSite site = new TestSite(icon))
            {
                new GetSiteLogo(site.Root + "news/a.html").DwonLoad();

                DataTable table = SysData.Icon.GetTable("Address='" + site.Host + "'");
                Assert.Equal(1, table.Rows.Count);
                string iconPath = table.Rows[0]["IconPath"].ToString();
                Assert.Equal(icon, File.ReadAllBytes(SysData.DataDirectory + "TP\\favicon\\" + iconPath));
            }
        }

        [Fact]
        public void SiteWithoutIconWritesNothing()
        {
            using (TestSite site = new TestSite(null))
            {
                new GetSiteLogo(site.Root).DwonLoad();

                Assert.Contains("/favicon.ico", site.Paths);
                Assert.Empty(Directory.GetFiles(SysData.DataDirectory + "TP\\favicon\\"));
                Assert.Equal(0, SysData.Icon.GetTable("Address='" + site.Host + "'").Rows.Count);
            }
        }

        [Fact]
        public void PageProcessStartsFromTheMainWindowsArguments()
        {
            using (TestSite site = new TestSite(null))
            using (exeContainer container = new exeContainer())
            {
                // The line SysShare.WebBrowserNavigate builds, with no parent window and a URL
                // holding a space.
                container.ExeFilename = typeof(subForm).Assembly.Location;
                container.Arguments = "0 1 ZL_URL_START" + site.Root + "a b.htmlZL_URL_END 100 False False";
                container.Start();

                // The page asks for the start address's icon once it has parsed the line and loaded.
                DateTime deadline = DateTime.Now.AddSeconds(30);
                while (!site.Paths.Contains("/favicon.ico") && DateTime.Now < deadline)
                {
                    Thread.Sleep(100);
                }
                Assert.Contains("/favicon.ico", site.Paths);
            }
        }

        [Fact]
        public void ModeCommandsChangeThePageModes()
        {
            using (PageForm page = new PageForm(3))
            {
                page.Receive(3, MsgType.SingleMode, bool.TrueString);
                Assert.True(page.IsSingleMode);
                Assert.False(page.IsPrivateMode);

                page.Receive(3, MsgType.PrivateMode, bool.TrueString);
                page.Receive(3, MsgType.SingleMode, bool.FalseString);
                Assert.True(page.IsPrivateMode);
                Assert.False(page.IsSingleMode);
            }
        }

        [Fact]
        public void CommandForAnotherTabIsIgnored()
        {
            using (PageForm page = new PageForm(3))
            {
                page.Receive(4, MsgType.SingleMode, bool.TrueString);
                page.Receive(4, MsgType.PrivateMode, bool.TrueString);

                Assert.False(page.IsSingleMode);
                Assert.False(page.IsPrivateMode);
            }
        }

        /// <summary>
        /// A page with no parent window (handle "0"), so it sends nothing back, that takes
        /// WM_COPYDATA messages as Windows hands them to it.
        /// </summary>
        private class PageForm : subForm
        {
            public PageForm(int id)
                : base("0", id, "about:blank", 100, false, false)
            {
            }

            public void Receive(int id, MsgType type, string payload)
            {
                // The text and length exactly as exeContainer.SendMsg builds them.
                string text = id + ";" + type.ToString() + ";" + payload;
                COPYDATASTRUCT cds;
                cds.handle = IntPtr.Zero;
                cds.data = text;
                cds.len = System.Text.Encoding.Default.GetBytes(text).Length + 1;
                IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COPYDATASTRUCT)));
                try
                {
                    Marshal.StructureToPtr(cds, lParam, false);
                    Message m = Message.Create(IntPtr.Zero, 0x4A, IntPtr.Zero, lParam);
                    DefWndProc(ref m);
                }
                finally
                {
                    Marshal.DestroyStructure(lParam, typeof(COPYDATASTRUCT));
                    Marshal.FreeHGlobal(lParam);
                }
            }
        }

        /// <summary>
        /// A site on 127.0.0.1 that serves the given favicon, or 404 when it is null, and
        /// answers every other path with an empty page.
        /// </summary>
        private sealed class TestSite : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            private readonly List<string> _paths = new List<string>();
            public readonly string Host;
            public readonly string Root;

            public TestSite(byte[] favicon)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Host = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Root = "http://" + Host + "/";
                _listener.Prefixes.Add(Root);
                _listener.Start();
                new Thread(() => Serve(favicon)) { IsBackground = true }.Start();
            }

            public string[] Paths
            {
                get { lock (_paths) return _paths.ToArray(); }
            }

            private void Serve(byte[] favicon)
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = _listener.GetContext();
                        string path = context.Request.Url.AbsolutePath;
                        lock (_paths) _paths.Add(path);
                        byte[] body = path == "/favicon.ico" ? favicon : new byte[0];
                        if (body == null)
                        {
                            context.Response.StatusCode = 404;
                        }
                        else
                        {
                            context.Response.OutputStream.Write(body, 0, body.Length);
                        }
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }

            public void Dispose()
            {
                _listener.Close();
            }
        }
    }
}
