using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
    /// SysShare's tab rules through the real main window: its TitleBar, its MainPanel and one
    /// page process (zenrilia.exe) per tab.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private readonly bool _checkDefaultBrowser = SysSetHelper.Instance.IsCheckDefaultBrowser;
        private readonly string _defaultUrl = SysSetHelper.Instance.DefaultUrl;
        private readonly GalmeRia.IDownload _downloadReporter = GalmeRia.Task.MainForm;
        private readonly ICollectionObserver[] _observers = Observers().ToArray();
        private readonly List<string> _links = new List<string>();
        private readonly System.Windows.Forms.Timer _messageBoxCloser = new System.Windows.Forms.Timer { Interval = 100 };
        private int _messageBoxes;
        private readonly MainForm _form;
        private readonly string _data;

        public MainWindowTests()
        {
            // The default-browser question would wait for an answer, and closing the last tab
            // opens the start page.
            SysSetHelper.Instance.IsCheckDefaultBrowser = false;
            SysSetHelper.Instance.DefaultUrl = "about:blank";
            LinkOutputIntoStartupPath();
            // DeleteCurrentPage shows any fault in a message box, which would wait for an answer.
            _messageBoxCloser.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    _messageBoxes++;
                    box.Close();
                }
            };
            _messageBoxCloser.Start();
            _form = new MainForm("about:blank");
            _data = TestData.NewDataDirectory();
            _form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            _messageBoxCloser.Dispose();
            SysShare.DeleteAllPage();
            // The form's timers are not among its components, so they would outlive it.
            foreach (FieldInfo timer in typeof(MainForm).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(System.Windows.Forms.Timer)))
            {
                ((System.Windows.Forms.Timer)timer.GetValue(_form)).Dispose();
            }
            _form.Dispose();
            SysSetHelper.Instance.IsCheckDefaultBrowser = _checkDefaultBrowser;
            SysSetHelper.Instance.DefaultUrl = _defaultUrl;
            GalmeRia.Task.MainForm = _downloadReporter;
            Observers().RemoveAll(o => !_observers.Contains(o));
            _links.ForEach(File.Delete);
            Directory.Delete(_data, true);
        }

        [Fact]
        public void AddedTabsKeepTheListsInStepAndFocusTheNewest()
        {
            SysShare.AddWebBrowser("about:blank");
            SysShare.AddWebBrowser("about:blank");

            Assert.Equal(3, SysShare.PageLabelList.Count);
            Assert.Equal(2, SysShare.CurrentListIndex);
            AssertInStep();
            Assert.All(SysShare.exeList, e => Assert.True(Running(Pid(e))));
        }

        [Theory]
        [InlineData(1, 1, 0)]   // the focused middle tab: the one before it takes focus
        [InlineData(0, 0, 1)]   // the focused first tab: the next one, now first, takes focus
        [InlineData(2, 0, 2)]   // another tab: focus stays where it was
        public void ClosedTabEndsItsProcessAndFocusGoesToItsNeighbour(int focused, int closed, int focusedAfter)
        {
            SysShare.AddWebBrowser("about:blank");
            SysShare.AddWebBrowser("about:blank");
            Raise(SysShare.PageLabelList[focused], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            string[] names = SysShare.PageLabelList.Select(l => l.Name).ToArray();
            int pid = Pid(SysShare.exeList[closed]);

            // The tab's close button.
            Raise(SysShare.PageLabelList[closed].delButton, "OnClick", EventArgs.Empty);

            Assert.Equal(names.Where((n, i) => i != closed), SysShare.PageLabelList.Select(l => l.Name));
            Assert.Equal(names[focusedAfter], SysShare.PageLabelList[SysShare.CurrentListIndex].Name);
            AssertInStep();
            WaitFor(() => !Running(pid));
            Assert.All(SysShare.exeList, e => Assert.True(Running(Pid(e))));
        }

        [Fact]
        public void ClosingTheLastTabOpensANewOne()
        {
            string name = SysShare.PageLabelList[0].Name;
            int pid = Pid(SysShare.exeList[0]);

            Raise(SysShare.PageLabelList[0].delButton, "OnClick", EventArgs.Empty);

            Assert.Equal(1, SysShare.PageLabelList.Count);
            Assert.NotEqual(name, SysShare.PageLabelList[0].Name);
            AssertInStep();
            WaitFor(() => !Running(pid));
            Assert.True(Running(Pid(SysShare.exeList[0])));
        }

        /// <summary>
        /// Label i pairs with container i, the tab bar shows exactly the listed labels, the
        /// current tab alone is focused and flagged, and the main panel shows its page.
        /// </summary>
        private void AssertInStep()
        {
            Assert.Equal(0, _messageBoxes);
            Assert.Equal(SysShare.PageLabelList.Select(l => l.Name), SysShare.exeList.Select(e => "PageLabel_" + e.ID));
            Assert.Equal(SysShare.PageLabelList.OrderBy(l => l.Name), SysShare.titleBar.MidPanel.Controls.OfType<PageLabel>().OrderBy(l => l.Name));
            Assert.Equal(new[] { SysShare.CurrentListIndex }, Indices(SysShare.PageLabelList.Select(l => l.GotFouceState)));
            Assert.Equal(new[] { SysShare.CurrentListIndex }, Indices(SysShare.exeList.Select(e => e.IsCurrent)));
            Assert.Equal(new Control[] { SysShare.CurrentExe }, SysShare.mainPanel.RightPanel.Controls.Cast<Control>());
        }

        private static int[] Indices(IEnumerable<bool> flags)
        {
            return flags.Select((flag, i) => flag ? i : -1).Where(i => i >= 0).ToArray();
        }

        /// <summary>
        /// Raises a protected event method as the user's click does.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        private static int Pid(exeContainer container)
        {
            return ((Process)typeof(exeContainer).GetField("_process", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(container)).Id;
        }

        private static bool Running(int pid)
        {
            try
            {
                return !Process.GetProcessById(pid).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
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
