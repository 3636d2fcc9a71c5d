using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalviMex;
using GalmeRia;
using Xunit;
using static Tests.TestData;

namespace Tests
{
    /// <summary>
    /// The download manager: a download added from the manager, a pause and the resume at start,
    /// a failed download, and the file name taken from a new download's address.
    /// </summary>
    public class DownloadTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "h11dl_" + Guid.NewGuid().ToString("N"));
        private readonly FakeMainForm _main = new FakeMainForm();
        private readonly List<DownloadItem> _items = new List<DownloadItem>();
        private readonly string _data = TestData.NewDataDirectory();

        public DownloadTests()
        {
            Directory.CreateDirectory(_folder);
            // MainForm registers itself as the download reporter in its Load.
            GalmeRia.Task.MainForm = _main;
        }

        public void Dispose()
        {
            foreach (DownloadItem item in _items)
            {
                GalmeRia.Task.DownloadItemList.Remove(item);
                item.Dispose();
            }
            Directory.Delete(_folder, true);
            Directory.Delete(_data, true);
        }

        [Fact]
        public void AddedDownloadIsSavedWholeAndRecorded()
        {
            byte[] body = Body(100000);
            using (TestServer server = Serve(body, 0))
            {
                // As FormDownload.pBoxAdd_Click adds a new download.
                Add(GalmeRia.Task.Add("a.bin", server.Root + "a.bin", _folder, "", 1, false, 0, 1024));
                WaitFor(() => _items[0].dlClass.State >= 2);

                Assert.Equal(body, File.ReadAllBytes(Path.Combine(_folder, "a.bin")));
                Assert.False(File.Exists(Path.Combine(_folder, "a.bin.own")));
                DataRow row = Row("a.bin");
                Assert.Equal(2, (int)row["DownloadState"]);
                Assert.True((bool)row["IsOver"]);
                Assert.Equal(new[] { "a.bin|" + _folder + "|True" }, _main.Dialogs.ToArray());
            }
        }

        [Fact]
        public void PausedDownloadResumesAtStartFromItsPartFile()
        {
            byte[] body = Body(300000);
            using (TestServer server = Serve(body, 20))
            {
                // As MainForm.OnClosing stops a running download; FormStopDownload waits for this.
                StartThenPause(server, i => i.dlClass.IsStop = true);

                DataRow row = Row("b.bin");
                long done = (long)row["DownloadByte"];
                Assert.Equal(0, (int)row["DownloadState"]);
                Assert.InRange(done, 1, body.Length - 1);
                Assert.Equal(done, new FileInfo(Path.Combine(_folder, "b.bin.own")).Length);

                // As MainForm._timer_Tick restarts unfinished rows at start.
                DataTable dt = SysData.Download.GetTable("DownloadState=0 and IsOver=0");
                DataRow dr = dt.Rows[0];
                DownloadItem resumed = Add(GalmeRia.Task.Add(dr["DownloadFileName"].ToString(), dr["DownloadAddress"].ToString(), dr["DownloadFolderPath"].ToString(), dr["DownloadFileSize"].ToString(), (int)dr["DownloadState"], (bool)dr["IsOver"], (long)dr["DownloadByte"], (long)dr["DownloadTotalByte"]));
                WaitFor(() => resumed.dlClass.State >= 2);

                Assert.Equal(new[] { 0L, done }, server.Starts);
                Assert.Equal(body, File.ReadAllBytes(Path.Combine(_folder, "b.bin")));
                Assert.Equal(2, (int)Row("b.bin")["DownloadState"]);
            }
        }

        [Theory]
        [InlineData("missing.bin")]
        [InlineData("empty.bin")]
        public void FailedDownloadEndsInErrorState(string name)
        {
            using (TestServer server = Serve(Body(1000), 0))
            {
                DownloadItem item = Add(GalmeRia.Task.Add(name, server.Root + name, _folder, "", 1, false, 0, 1024));
                WaitFor(() => item.dlClass.State >= 2);

                Assert.Equal(3, item.dlClass.State);
                Assert.Equal(3, (int)Row(name)["DownloadState"]);
                Assert.Equal(new[] { name + "|" + _folder + "|False" }, _main.Dialogs.ToArray());
            }
        }

        [Fact]
        public void ReDownloadOfAPausedRowRunsToTheEnd()
        {
            byte[] body = Body(300000);
            using (TestServer server = Serve(body, 20))
            {
                DownloadItem item = StartThenPause(server, i => Invoke(i, "pBoxStop_Click"));

                AnswerMessageBoxesDuring("Yes", () => Invoke(item, "tsMenuItemReDownload_Click"));
                WaitFor(() => item.dlClass.State >= 2);

                Assert.Equal(2, item.dlClass.State);
                Assert.Equal(body, File.ReadAllBytes(Path.Combine(_folder, "b.bin")));
            }
        }

        [Fact]
        public void EachSearchShowsJustTheRowsWhoseNameHoldsTheText()
        {
            using (FormDownload form = new FormDownload())
            {
                form.Show();
                form.AddDownloadItem(new DownloadItem("a.bin", "http://127.0.0.1/a.bin", _folder, "", 2, true, 1, 1));
                form.AddDownloadItem(new DownloadItem("C.bin", "http://127.0.0.1/C.bin", _folder, "", 2, true, 1, 1));
                Func<string, string[]> search = text =>
                {
                    Control(form, "gTextBox1").Text = text;
                    Invoke(form, "pBoxSearch_Click");
                    return Control(form, "palList").Controls.OfType<DownloadItem>().Where(i => i.Visible).Select(i => i.FileName).ToArray();
                };

                Assert.Equal(new[] { "C.bin" }, search("c.B"));
                Assert.Equal(new[] { "a.bin" }, search("A"));
            }
        }

        [Fact]
        public void NewDownloadTakesFileNameFromAddress()
        {
            using (FormSetDownload form = new FormSetDownload("http://127.0.0.1/d/my%20file.zip?x=1"))
            {
                Assert.Equal("my file.zip", form.txtFileName.Text);
            }
        }

        /// <summary>
        /// Calls a click handler of the manager or of a row, as the user's click does.
        /// </summary>
        private static void Invoke(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        private static Control Control(Form form, string name)
        {
            return (Control)typeof(FormDownload).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Starts b.bin and pauses it by pause once its first bytes are in.
        /// </summary>
        private DownloadItem StartThenPause(TestServer server, Action<DownloadItem> pause)
        {
            DownloadItem item = Add(GalmeRia.Task.Add("b.bin", server.Root + "b.bin", _folder, "", 1, false, 0, 1024));
            WaitFor(() => item.dlClass.CurrentBytes > 0);
            pause(item);
            WaitFor(() => item.dlClass.State != 1);
            return item;
        }

        private DownloadItem Add(DownloadItem item)
        {
            _items.Add(item);
            return item;
        }

        private static DataRow Row(string fileName)
        {
            return SysData.Download.GetTable("DownloadFileName='" + fileName + "'").Rows[0];
        }

        /// <summary>
        /// Serves /a.bin and /b.bin with the given bytes in 4 KB pieces with a delay between
        /// them; /empty.bin is empty and anything else is 404.
        /// </summary>
        private static TestServer Serve(byte[] body, int delay)
        {
            return new TestServer(path => path == "/empty.bin" ? new byte[0] : path == "/a.bin" || path == "/b.bin" ? body : null, delay);
        }

        private static byte[] Body(int length)
        {
            byte[] body = new byte[length];
            new Random(length).NextBytes(body);
            return body;
        }

        /// <summary>
        /// Stands in for MainForm as Task.MainForm and records each download dialog.
        /// </summary>
        private sealed class FakeMainForm : IDownload
        {
            public readonly List<string> Dialogs = new List<string>();

            public void ShowDownloadDialog(string fileName, string folderPath, bool isSucceed, System.Drawing.Icon icon)
            {
                lock (Dialogs) Dialogs.Add(fileName + "|" + folderPath + "|" + isSucceed);
            }

            public void Downloading() { }

            public void DownloadComplete() { }

            public void ShowDownloadPage(string Url) { }
        }
    }
}
