/*
 * Runs the download manager's rows and forms end to end against servers on the loopback address: a
 * TestServer that hands out fixed bodies in delayed pieces, or a raw TcpListener that announces a
 * length and then hangs up early. Each test sets a FakeMainForm as the reporter, adds rows through
 * Task.Add or the DownloadItem constructor, and polls dlClass.State. It then checks the file on
 * disk, the saved row in SysData.Download and the dialogs the fake recorded. Private click
 * handlers and controls are reached by reflection, and Dispose removes every row added through Add
 * before deleting the temporary folders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CalviMex;
using GalmeRia;
using Microsoft.Win32;
using Xunit;
using static Tests.TestData;

namespace Tests
{
    /// <summary>
    /// The download manager: a download added from the manager, a pause and the resume at start,
    /// a failed download, restarts, deletions, sizes over 2 GB, the download page, the archiver
    /// and the file name taken from a new download's address.
    /// </summary>
    public class DownloadTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test writes into its own empty
        /// folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "download_" + Guid.NewGuid().ToString("N"));
        private readonly FakeMainForm _main = new FakeMainForm();
        private readonly List<DownloadItem> _items = new List<DownloadItem>();
        /// <summary>
        /// Deleted in Dispose along with _folder.
        /// </summary>
        private readonly string _data = TestData.NewDataDirectory();

        public DownloadTests()
        {
            // Task.MainForm is static, so each constructor replaces the fake that the previous
            // test left behind.
            Directory.CreateDirectory(_folder);
            // MainForm registers itself as the download reporter in its Load.
            GalmeRia.Task.MainForm = _main;
        }

        public void Dispose()
        {
            foreach (DownloadItem item in _items)
            {
                // The row leaves the shared list before it is disposed, so a later test's lookups
                // never reach a disposed row.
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
                // The tests read State 1 as running, 0 as paused, 2 as done and 3 as failed, so
                // waiting for 2 or more ends on either outcome.
                WaitFor(() => _items[0].dlClass.State >= 2);

                Assert.Equal(body, File.ReadAllBytes(Path.Combine(_folder, "a.bin")));
                // The .own part file holds the bytes while a download runs; once it finishes, only
                // the named file remains.
                Assert.False(File.Exists(Path.Combine(_folder, "a.bin.own")));
                DataRow row = Row("a.bin");
                Assert.Equal(2, (int)row["DownloadState"]);
                Assert.True((bool)row["IsOver"]);
                // A dialog is recorded as name|folder|succeeded, and this run produced exactly
                // one.
                Assert.Equal(new[] { "a.bin|" + _folder + "|True" }, _main.Dialogs.ToArray());
            }
        }

        [Fact]
        public void PausedDownloadResumesAtStartFromItsPartFile()
        {
            byte[] body = Body(300000);
            // A 20 ms gap between 4 KB pieces keeps a 300000-byte body running long enough for the
            // pause to land midway.
            using (TestServer server = Serve(body, 20))
            {
                // As MainForm.OnClosing stops a running download; FormStopDownload waits for this.
                StartThenPause(server, i => i.dlClass.IsStop = true);

                DataRow row = Row("b.bin");
                // DownloadByte must be strictly between 0 and the full length and must equal the
                // part file's size, so the resume can begin where the bytes end.
                long done = (long)row["DownloadByte"];
                Assert.Equal(0, (int)row["DownloadState"]);
                Assert.InRange(done, 1, body.Length - 1);
                Assert.Equal(done, new FileInfo(Path.Combine(_folder, "b.bin.own")).Length);

                // As MainForm._timer_Tick restarts unfinished rows at start.
                DataTable dt = SysData.Download.GetTable("DownloadState=0 and IsOver=0");
                DataRow dr = dt.Rows[0];
                DownloadItem resumed = Add(GalmeRia.Task.Add(dr["DownloadFileName"].ToString(), dr["DownloadAddress"].ToString(), dr["DownloadFolderPath"].ToString(), dr["DownloadFileSize"].ToString(), (int)dr["DownloadState"], (bool)dr["IsOver"], (long)dr["DownloadByte"], (long)dr["DownloadTotalByte"]));
                WaitFor(() => resumed.dlClass.State >= 2);

                // Starts lists the first byte each request asked for: 0 for the first run, then
                // done for the resumed one.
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
                // missing.bin gets a 404 and empty.bin a zero-length body; both must end in state
                // 3 with one failed dialog.
                DownloadItem item = Add(GalmeRia.Task.Add(name, server.Root + name, _folder, "", 1, false, 0, 1024));
                WaitFor(() => item.dlClass.State >= 2);

                Assert.Equal(3, item.dlClass.State);
                Assert.Equal(3, (int)Row(name)["DownloadState"]);
                Assert.Equal(new[] { name + "|" + _folder + "|False" }, _main.Dialogs.ToArray());
            }
        }

        [Fact]
        public void ConnectionLostMidwayIsAnErrorThatKeepsWhatCame()
        {
            // The server announces 100000 bytes, sends 5000 and hangs up.
            DownloadItem item = Add(GalmeRia.Task.Add("c.bin", HangUpAfter(100000, 5000, "c.bin"), _folder, "", 1, false, 0, 1024));
            WaitFor(() => item.dlClass.State >= 2);

            Assert.Equal(3, item.dlClass.State);
            // No final file is made from a short body, but the part file and the row keep the 5000
            // bytes that arrived.
            Assert.False(File.Exists(Path.Combine(_folder, "c.bin")));
            Assert.Equal(5000L, (long)Row("c.bin")["DownloadByte"]);
            Assert.Equal(5000L, new FileInfo(Path.Combine(_folder, "c.bin.own")).Length);
        }

        [Fact]
        public void DownloadOverTwoGigabytesRunsUntilPaused()
        {
            // 3L << 30 is 3221225472 bytes, beyond int.MaxValue, and all of it is announced as
            // sent, so only the pause ends the transfer.
            long size = 3L << 30;
            DownloadItem item = Add(GalmeRia.Task.Add("disk.iso", HangUpAfter(size, size, "disk.iso"), _folder, "", 1, false, 0, 1024));
            // The state check stops the wait from hanging if the download fails before any byte
            // arrives.
            WaitFor(() => item.dlClass.CurrentBytes > 0 || item.dlClass.State != 1);
            item.dlClass.IsStop = true;
            WaitFor(() => item.dlClass.State != 1);

            Assert.Equal(0, item.dlClass.State);
            // The total is read back as a long, so the announced length survives without
            // truncation.
            Assert.Equal(size, (long)Row("disk.iso")["DownloadTotalByte"]);
        }

        [Fact]
        public void RowOverTwoGigabytesShowsItsProgress()
        {
            long size = 3L << 30;
            // The row starts half done, with 1610612736 of 3221225472 bytes, whatever scale the
            // bar uses for its maximum.
            DownloadItem item = Add(new DownloadItem("disk.iso", "http://127.0.0.1/disk.iso", _folder, "3GB", 0, false, size / 2, size));

            ProgressBar bar = (ProgressBar)Control(item, "progressBar1");
            Assert.Equal(bar.Maximum / 2, bar.Value);
        }

        [Fact]
        public void ReDownloadOfAPausedRowRunsToTheEnd()
        {
            byte[] body = Body(300000);
            using (TestServer server = Serve(body, 20))
            {
                // This pause goes through the row's stop button instead of setting IsStop
                // directly.
                DownloadItem item = StartThenPause(server, i => Invoke(i, "pBoxStop_Click"));

                // The re-download asks for confirmation, and the answer given is Yes.
                AnswerMessageBoxesDuring("Yes", () => Invoke(item, "tsMenuItemReDownload_Click"));
                WaitFor(() => item.dlClass.State >= 2);

                Assert.Equal(2, item.dlClass.State);
                Assert.Equal(body, File.ReadAllBytes(Path.Combine(_folder, "b.bin")));
            }
        }

        [Fact]
        public void ReDownloadOfARunningRowStartsOverOnce()
        {
            byte[] body = Body(300000);
            using (TestServer server = Serve(body, 20))
            {
                DownloadItem item = Start(server);

                AnswerMessageBoxesDuring("Yes", () => Invoke(item, "tsMenuItemReDownload_Click"));
                WaitFor(() => item.dlClass.State >= 2);

                // Two requests, both from byte 0: the running copy is replaced by one fresh start,
                // not a resume and not two restarts.
                Assert.Equal(new[] { 0L, 0L }, server.Starts);
                Assert.Equal(body, File.ReadAllBytes(Path.Combine(_folder, "b.bin")));
                // Only the fresh run reports; the run it replaced adds no dialog.
                Assert.Equal(new[] { "b.bin|" + _folder + "|True" }, _main.Dialogs.ToArray());
            }
        }

        [Fact]
        public void PauseAndQuickRestartLeaveOneDownloadWritingTheFile()
        {
            byte[] body = Body(300000);
            using (TestServer server = Serve(body, 20))
            {
                DownloadItem item = Start(server);

                // The first click pauses and the second restarts at once, before the paused thread
                // has finished stopping.
                Invoke(item, "pBoxStop_Click");
                Invoke(item, "pBoxStop_Click");
                WaitFor(() => item.dlClass.State >= 2);

                Assert.Equal(2, item.dlClass.State);
                Assert.Equal(body, File.ReadAllBytes(Path.Combine(_folder, "b.bin")));
                // Exactly two requests and a whole file show that one download wrote it.
                Assert.Equal(2, server.Starts.Length);
            }
        }

        [Fact]
        public void DeletedRunningTaskStopsItsDownload()
        {
            using (TestServer server = Serve(Body(300000), 20))
            {
                DownloadItem item = Start(server);

                // Deleting the task must stop the transfer (state 0), drop the row from the list
                // and the table, and show no dialog.
                Invoke(item, "tsMenuItemDelMission_Click");
                WaitFor(() => item.dlClass.State != 1);

                Assert.Equal(0, item.dlClass.State);
                Assert.DoesNotContain(item, GalmeRia.Task.DownloadItemList);
                Assert.Equal(0, SysData.Download.GetTable("").Rows.Count);
                Assert.Empty(_main.Dialogs);
            }
        }

        [Fact]
        public void DownloadPageWalkClosesEachAnswer()
        {
            // Every path gets a one-byte answer, so each probe during the walk succeeds.
            using (TestServer server = new TestServer(path => new byte[1]))
            {
                // The row is already finished (state 2, IsOver true) and sits three folders below
                // the root.
                DownloadItem item = Add(new DownloadItem("f.bin", server.Root + "a/b/c/f.bin", _folder, "", 2, true, 1, 1));
                // Mono lets two answers per server stay open; a third waits for one of them.
                Thread browse = new Thread(() => Invoke(item, "tsMenuItemBrowserPage_Click")) { IsBackground = true };
                browse.Start();

                // A bounded wait turns a stuck probe into a failure instead of a hung run.
                Assert.True(browse.Join(20000), "a probe hangs");
                // The walk asks for each parent of the file's folder in turn, up to the root.
                Assert.Equal(new[] { "/a/b/c", "/a/b", "/a", "/" }, server.Paths);
                // Only the host's root reaches the main form as a page to show.
                Assert.Equal(new[] { "http://" + server.Host }, _main.Pages.ToArray());
            }
        }

        [Fact]
        public void ArchiverGetsAPathWithASpaceAsOneArgument()
        {
            // The space in the folder name is what tests the quoting.
            string folder = Path.Combine(_folder, "my files");
            string archiver = Path.Combine(_folder, "WinRAR.exe");
            string args = Path.Combine(_folder, "args.txt");
            Directory.CreateDirectory(folder);
            // The script writes each argument on its own line to a .part file and then renames it,
            // so the wait never reads a half-written list.
            File.WriteAllText(archiver, "#!/bin/sh\nprintf '%s\\n' \"$@\" > " + args + ".part && mv " + args + ".part " + args + "\n");
            Process.Start("chmod", "+x " + archiver).WaitForExit();
            DownloadItem item = Add(new DownloadItem("a.zip", "http://127.0.0.1/a.zip", folder, "", 2, true, 1, 1));
            // If Applications did not exist, the whole tree is removed afterwards; otherwise only
            // the WinRAR.exe key that this test adds is removed.
            string added = Registry.ClassesRoot.OpenSubKey("Applications") == null ? "Applications" : "Applications\\WinRAR.exe";
            // The command quotes both the program and %1, so the path is passed on as one
            // argument.
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey("Applications\\WinRAR.exe\\shell\\open\\command"))
                key.SetValue("", "\"" + archiver + "\" \"%1\"");
            try
            {
                Invoke(item, "tsMenuItemDecompression_Click");
                WaitFor(() => File.Exists(args));
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree(added);
            }

            // One line means one argument; the path is joined with a backslash, as the row builds
            // it.
            Assert.Equal(new[] { folder + "\\a.zip" }, File.ReadAllLines(args));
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
                    // Each search types into the box and clicks search, then lists the visible
                    // rows in order.
                    Control(form, "gTextBox1").Text = text;
                    Invoke(form, "pBoxSearch_Click");
                    return Control(form, "palList").Controls.OfType<DownloadItem>().Where(i => i.Visible).Select(i => i.FileName).ToArray();
                };

                // Matching ignores case: "c.B" finds only C.bin and "A" only a.bin.
                Assert.Equal(new[] { "C.bin" }, search("c.B"));
                Assert.Equal(new[] { "a.bin" }, search("A"));
            }
        }

        [Fact]
        public void NewDownloadTakesFileNameFromAddress()
        {
            using (FormSetDownload form = new FormSetDownload("http://127.0.0.1/d/my%20file.zip?x=1"))
            {
                // The name is the last path segment with %20 decoded to a space and the query
                // dropped.
                Assert.Equal("my file.zip", form.txtFileName.Text);
            }
        }

        /// <summary>
        /// Calls a click handler of the manager or of a row, as the user's click does.
        /// </summary>
        private static void Invoke(object owner, string handler)
        {
            // Handlers take (sender, EventArgs), and the sender passed here is null.
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        private static Control Control(Control owner, string name)
        {
            // Controls are private fields of the form or row, looked up by field name.
            return (Control)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Starts b.bin and returns once its first bytes are in.
        /// </summary>
        private DownloadItem Start(TestServer server)
        {
            DownloadItem item = Add(GalmeRia.Task.Add("b.bin", server.Root + "b.bin", _folder, "", 1, false, 0, 1024));
            // Returning only after bytes arrive makes sure a pause or restart lands on a running
            // download.
            WaitFor(() => item.dlClass.CurrentBytes > 0);
            return item;
        }

        /// <summary>
        /// Starts b.bin and pauses it by pause once its first bytes are in.
        /// </summary>
        private DownloadItem StartThenPause(TestServer server, Action<DownloadItem> pause)
        {
            DownloadItem item = Start(server);
            pause(item);
            // The pause counts as done once the state leaves 1, whichever state it reaches.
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
            // The name is placed in the filter between single quotes, and the names used here
            // contain none.
            return SysData.Download.GetTable("DownloadFileName='" + fileName + "'").Rows[0];
        }

        /// <summary>
        /// Serves /a.bin and /b.bin with the given bytes in 4 KB pieces with a delay between
        /// them; /empty.bin is empty and anything else is 404.
        /// </summary>
        private static TestServer Serve(byte[] body, int delay)
        {
            // The same body serves both a.bin and b.bin; a null answer is what yields the 404.
            return new TestServer(path => path == "/empty.bin" ? new byte[0] : path == "/a.bin" || path == "/b.bin" ? body : null, delay);
        }

        /// <summary>
        /// Answers one request on 127.0.0.1 with a length of length bytes, sends the first sent of
        /// them in 4 KB pieces 20 ms apart and hangs up; returns the address of name there.
        /// </summary>
        private static string HangUpAfter(long length, long sent, string name)
        {
            // Port 0 lets the system choose a free port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    // The listener stops after the first connection, so this server answers
                    // exactly one request.
                    listener.Stop();
                    NetworkStream stream = client.GetStream();
                    StreamReader request = new StreamReader(stream);
                    // The request headers are read up to the blank line that ends them and are
                    // otherwise ignored.
                    while (!string.IsNullOrEmpty(request.ReadLine())) { }
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + length + "\r\n\r\n");
                    try
                    {
                        stream.Write(head, 0, head.Length);
                        for (long i = 0; i < sent; i += 4096)
                        {
                            // The last piece is cut short; for example, with 5000 bytes sent the
                            // pieces are 4096 and 904.
                            stream.Write(new byte[4096], 0, (int)Math.Min(4096, sent - i));
                            Thread.Sleep(20);
                        }
                    }
                    catch (IOException)
                    {
                        // The download was paused.
                    }
                }
            }) { IsBackground = true }.Start();
            return "http://" + listener.LocalEndpoint + "/" + name;
        }

        private static byte[] Body(int length)
        {
            byte[] body = new byte[length];
            // Seeding with the length makes each length give the same bytes on every call.
            new Random(length).NextBytes(body);
            return body;
        }

        /// <summary>
        /// Stands in for MainForm as Task.MainForm and records each download dialog.
        /// </summary>
        private sealed class FakeMainForm : IDownload
        {
            public readonly List<string> Dialogs = new List<string>();
            public readonly List<string> Pages = new List<string>();

            public void ShowDownloadDialog(string fileName, string folderPath, bool isSucceed, System.Drawing.Icon icon)
            {
                // The list is locked while a dialog is added to it.
                lock (Dialogs) Dialogs.Add(fileName + "|" + folderPath + "|" + isSucceed);
            }

            public void Downloading() { }

            public void DownloadComplete() { }

            public void ShowDownloadPage(string Url)
            {
                // Each page that the row asks the main form to show is recorded.
                Pages.Add(Url);
            }
        }
    }
}
