using System;
using System.Collections.Generic;
using System.Diagnostics;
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
    /// Shared setup and helpers of the tests.
    /// </summary>
    internal static class TestData
    {
        /// <summary>
        /// Points SysData.DataDirectory at a fresh temp folder (ending with "\\" as the program's
        /// does) and creates the five tables as MainForm_Load does on a first run. Returns the folder.
        /// </summary>
        public static string NewDataDirectory()
        {
            SysData.DataDirectory = Path.Combine(Path.GetTempPath(), "calvimex_" + Guid.NewGuid().ToString("N")) + "\\";
            SysData.CheckDirectory();
            SysData.Collection.CreateTable();
            SysData.History.CreateTable();
            SysData.Download.CreateTable();
            SysData.Icon.CreateTable();
            SysData.Site.CreateTable();
            return SysData.DataDirectory;
        }

        /// <summary>
        /// Waits until done holds, processing the window messages meanwhile; fails after the deadline.
        /// </summary>
        public static void WaitFor(Func<bool> done, int seconds = 20)
        {
            DateTime deadline = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < deadline, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static bool Running(int pid)
        {
            try
            {
                using (Process process = Process.GetProcessById(pid))
                {
                    return !process.HasExited;
                }
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// The id of a tab's page process.
        /// </summary>
        public static int Pid(exeContainer container)
        {
            return ((Process)typeof(exeContainer).GetField("_process", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(container)).Id;
        }

        /// <summary>
        /// The favourites' listeners: the main window's favourites tree and bar register there for good.
        /// </summary>
        public static List<ICollectionObserver> Observers()
        {
            return (List<ICollectionObserver>)typeof(CollectionInstance).GetField("_ObserverList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(SysData.Collection);
        }

        /// <summary>
        /// Runs action while a timer answers each message box it shows with the button of that
        /// text, as a user would.
        /// </summary>
        public static void AnswerMessageBoxesDuring(string answer, Action action)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                        form.Controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Raises a protected event method as the user's click does.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Hands deliver a WM_COPYDATA message for hWnd with the text and length exactly as
        /// subForm.SendMsg and exeContainer.SendMsg build them.
        /// </summary>
        public static void CopyData(IntPtr hWnd, int id, MsgType type, string payload, Action<Message> deliver)
        {
            string text = id + ";" + type.ToString() + ";" + payload;
            COPYDATASTRUCT cds;
            cds.handle = IntPtr.Zero;
            cds.data = text;
            cds.len = System.Text.Encoding.Default.GetBytes(text).Length + 1;
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COPYDATASTRUCT)));
            try
            {
                Marshal.StructureToPtr(cds, lParam, false);
                deliver(Message.Create(hWnd, 0x4A, IntPtr.Zero, lParam));
            }
            finally
            {
                Marshal.DestroyStructure(lParam, typeof(COPYDATASTRUCT));
                Marshal.FreeHGlobal(lParam);
            }
        }
    }

    /// <summary>
    /// A site on 127.0.0.1 that answers each path with the bytes files gives for it (404 for
    /// null), honouring "Range: bytes=N-", in 4 KB pieces with delay milliseconds between them,
    /// and records each request's path and start.
    /// </summary>
    internal sealed class TestServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<string, byte[]> _files;
        private readonly int _delay;
        private readonly List<string> _paths = new List<string>();
        private readonly List<long> _starts = new List<long>();
        public readonly string Host;
        public readonly string Root;

        public TestServer(Func<string, byte[]> files, int delay = 0)
        {
            _files = files;
            _delay = delay;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Host = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Root = "http://" + Host + "/";
            _listener.Prefixes.Add(Root);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string[] Paths
        {
            get { lock (_paths) return _paths.ToArray(); }
        }

        public long[] Starts
        {
            get { lock (_paths) return _starts.ToArray(); }
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = _listener.GetContext();
                    new Thread(() => Answer(context)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            string path = context.Request.Url.AbsolutePath;
            byte[] body = _files(path);
            string range = context.Request.Headers["Range"];
            int start = range == null ? 0 : int.Parse(range.Substring(6).TrimEnd('-'));
            lock (_paths)
            {
                _paths.Add(path);
                _starts.Add(start);
            }
            try
            {
                if (body == null)
                {
                    response.StatusCode = 404;
                }
                else
                {
                    if (start > 0)
                    {
                        response.StatusCode = 206;
                        response.AddHeader("Content-Range", "bytes " + start + "-" + (body.Length - 1) + "/" + body.Length);
                    }
                    response.ContentLength64 = body.Length - start;
                    for (int i = start; i < body.Length; i += 4096)
                    {
                        response.OutputStream.Write(body, i, Math.Min(4096, body.Length - i));
                        Thread.Sleep(_delay);
                    }
                }
                response.Close();
            }
            catch (Exception)
            {
                // The client hung up on a pause.
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
