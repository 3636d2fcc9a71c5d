/*
 * Tests that feed the main window the WM_COPYDATA reports a page process sends, then check the
 * tab, status bar, script error window and download list they change. Each test gets a fresh
 * window from MainWindowHost, opened in the constructor and disposed after the test. Reports go
 * through PageHost.Receive, which packs the tab id, type and payload with TestData.CopyData and
 * delivers the message through DefWndProc. Most reports use the first tab's id.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviMex;
using DorsaVia;
using Xunit;
using static Tests.TestData;

namespace Tests
{
    /// <summary>
    /// The main window's side of the WM_COPYDATA talk: each report a page process sends, built
    /// as subForm.SendMsg builds it, reaches the handler that does its work.
    /// </summary>
    public class MessageTests : IDisposable
    {
        private readonly MainWindowHost _host = new MainWindowHost(() => new PageHost());
        private readonly PageHost _form;
        private readonly int _id;

        public MessageTests()
        {
            _host.Open();
            _form = (PageHost)_host.Form;
            // The id of the first entry in exeList, which is the tab the window opens with.
            _id = SysShare.exeList[0].ID;
        }

        public void Dispose()
        {
            _host.Dispose();
        }

        [Fact]
        public void PageReportsReachTheTabAndTheStatusBar()
        {
            // The bar is found on the same strip that owns the status label, under its designer
            // name.
            ToolStripProgressBar bar = (ToolStripProgressBar)SysShare.LoadStateStr.Owner.Items["toolStripProgressBar1"];

            _form.Receive(_id, MsgType.Message_TitleChanged, "新闻");
            _form.Receive(_id, MsgType.Message_StateStringChanged, "完成");
            // A false busy report hides the bar. The true report after it must come before the
            // percent report for the bar to be visible at the end.
            _form.Receive(_id, MsgType.Message_Busied, bool.FalseString);
            Assert.False(bar.Available);
            _form.Receive(_id, MsgType.Message_Busied, bool.TrueString);
            // The fields are maximum, value and a flag. 1000 and 250 come back as bar.Maximum and
            // bar.Value.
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

            // Both the label list and the process list grow by one. Index 1 shows that the new tab
            // took the focus.
            Assert.Equal(2, SysShare.PageLabelList.Count);
            Assert.Equal(2, SysShare.exeList.Count);
            Assert.Equal(1, SysShare.CurrentListIndex);
            Assert.Equal("加载http://127.0.0.1:1/new.html", SysShare.LoadStateStr.Text);
        }

        [Theory]
        [InlineData("http://127.0.0.1/e.html", "'x' 未定义")]
        [InlineData("e.html", "'x' 未定义")]            // a relative source
        [InlineData("http://127.0.0.1/e.html", "缺少 ';'")]
        public void ScriptErrorIsListedInTheErrorWindow(string source, string description)
        {
            ScriptErrorManager.Instance.ShowWindow();

            // As subForm.Window_Error builds it: address, description, line.
            _form.Receive(_id, MsgType.Message_ScriptError, source + "@End@" + description + "@End@12@End@");

            // Single() fails if ShowWindow left no error window open, or more than one.
            ListView list = (ListView)Application.OpenForms.OfType<FormScriptError>().Single().Controls.Find("listView1", true)[0];
            ListViewItem last = list.Items[list.Items.Count - 1];
            // The columns read address, line, description, which is not the order the fields
            // arrive in.
            Assert.Equal(new[] { source, "12", description }, last.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
        }

        [Fact]
        public void ReportsOfAPageReachItWhileNoPageIsCurrent()
        {
            // A blank-page tab has no page process, so once the first tab is closed the focused
            // tab's label position lies past the pages and none is current.
            SysShare.AddWebBrowser("空白页");
            SysShare.AddWebBrowser("about:blank");
            exeContainer page = SysShare.exeList[1];
            // Closing a page shows a message box. The timer clicks OK so the call does not block.
            AnswerMessageBoxesDuring("OK", () => SysShare.DeleteCurrentPage(_id, true));
            Assert.Null(SysShare.CurrentExe);

            _form.Receive(page.ID, MsgType.Message_Busied, bool.TrueString);
            _form.Receive(page.ID, MsgType.Message_Navigate, "http://127.0.0.1/a.html@End@True@End@False@End@Complete@End@");

            Assert.True(page.ShowProgress);
            Assert.Equal("http://127.0.0.1/a.html", page.Url);
            Assert.True(page.CanGoBack);
        }

        [Theory]
        [InlineData("page.bin")]
        [InlineData("page.bin;jsessionid=1")]   // a ';' in the address
        public void PageDownloadIsSavedInTheChosenFolder(string address)
        {
            // Seed 1 makes the body the same on every run. 50000 bytes go out as 13 pieces of 4096
            // bytes, the last one 848 bytes long.
            byte[] body = new byte[50000];
            new Random(1).NextBytes(body);
            // A unique folder keeps parallel or repeated runs from sharing files.
            string folder = Path.Combine(Path.GetTempPath(), "message_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (TestServer server = new TestServer(path => body))
            {
                // As subForm._gbrowser_Navigating builds it from FormSetDownload: name, address,
                // folder.
                _form.Receive(_id, MsgType.Message_EndDownloadFile, "page.bin@End@" + server.Root + address + "@End@" + folder + "@End@");
                GalmeRia.DownloadItem item = GalmeRia.Task.DownloadItemList.Last();
                WaitFor(() => item.dlClass.State >= 2);

                Assert.Equal(body, File.ReadAllBytes(Path.Combine(folder, "page.bin")));
                // The item is taken off the shared list so a later test's Last() does not pick it
                // up.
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
                // The window's own Handle is the message's target, just as a real sender addresses
                // it.
                CopyData(Handle, id, type, payload, m => DefWndProc(ref m));
            }
        }
    }
}
