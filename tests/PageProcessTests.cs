using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalviMex;
using DorsaVia;
using Xunit;
using static Tests.TestData;
using zenrilia;

namespace Tests
{
    /// <summary>
    /// The page process zenrilia.exe: the site icon download, the start from the main window's
    /// arguments, the commands that the main window sends by WM_COPYDATA and the download check
    /// of a link.
    /// </summary>
    public class PageProcessTests : IDisposable
    {
        private readonly string _data = NewDataDirectory();

        public void Dispose()
        {
            Directory.Delete(_data, true);
        }

        [Fact]
        public void SiteLogoIsSavedAndRecordedForTheHost()
        {
            byte[] icon = { 0, 0, 1, 0, 1, 2, 3, 4 };
            using (TestServer site = Site(icon))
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
            using (TestServer site = Site(null))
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
            using (TestServer site = Site(null))
            using (exeContainer container = new exeContainer())
            {
                // The line SysShare.WebBrowserNavigate builds, with no parent window and a URL
                // holding a space.
                container.ExeFilename = typeof(subForm).Assembly.Location;
                container.Arguments = "0 1 ZL_URL_START" + site.Root + "a b.htmlZL_URL_END 100 False False";
                container.Start();

                // The page asks for the start address's icon once it has parsed the line and loaded.
                WaitFor(() => site.Paths.Contains("/favicon.ico"), 30);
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
        public void ZoomCommandIsKeptForTheNextPage()
        {
            using (PageForm page = new PageForm(3))
            {
                page.Receive(3, MsgType.PageZoom, "150");

                // DocumentCompleted sets each finished page to this zoom.
                Assert.Equal(150, page.ZoomPer);
            }
        }

        [Fact]
        public void LinkWhoseServerAnswersAnErrorIsLeftToTheBrowser()
        {
            using (TestServer site = new TestServer(path => null))
            using (PageForm page = new PageForm(3))
            {
                WebBrowserNavigatingEventArgs e = new WebBrowserNavigatingEventArgs(new Uri(site.Root + "gone.zip"), "");
                page.Navigating(e);

                Assert.False(e.Cancel);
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
                CopyData(IntPtr.Zero, id, type, payload, m => DefWndProc(ref m));
            }

            /// <summary>
            /// The browser's Navigating, which Mono's WebBrowser never raises.
            /// </summary>
            public void Navigating(WebBrowserNavigatingEventArgs e)
            {
                typeof(subForm).GetMethod("_gbrowser_Navigating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, new object[] { null, e });
            }

            public int ZoomPer
            {
                get { return ((GWebBrowser)typeof(subForm).GetField("_gbrowser", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).ZoomPer; }
            }
        }

        /// <summary>
        /// A site that serves the given favicon, or 404 when it is null, and answers every other
        /// path with an empty page.
        /// </summary>
        private static TestServer Site(byte[] favicon)
        {
            return new TestServer(path => path == "/favicon.ico" ? favicon : new byte[0]);
        }
    }
}
