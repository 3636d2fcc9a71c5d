using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalviMex;
using DorsaVia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules behind the main window's zoom, bar toggles, close question and saved geometry,
    /// through the real main window shown under Xvfb.
    /// </summary>
    public class MainWindowJobsTests : IDisposable
    {
        private static readonly string[] Settings = { "IsCheckDefaultBrowser", "DefaultUrl", "ZoomPer", "ShowToolBarCollection",
            "ShowToolBarOften", "ShowBottomTools", "IsMaximized", "FormSize", "FormTop", "FormLeft" };
        private readonly Dictionary<string, object> _saved = Settings.ToDictionary(s => s, s => Setting(s).GetValue(SysSetHelper.Instance, null));
        private readonly GalmeRia.IDownload _downloadReporter = GalmeRia.Task.MainForm;
        private readonly ICollectionObserver[] _observers = Observers().ToArray();
        private readonly System.Windows.Forms.Timer _messageBoxAnswerer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly List<string> _questions = new List<string>();
        private readonly List<string> _dataFolders = new List<string>();
        private string _answer = "Cancel";
        private MainForm _form;

        public MainWindowJobsTests()
        {
            // The default-browser question would wait for an answer; new tabs open a blank page.
            SysSetHelper.Instance.IsCheckDefaultBrowser = false;
            SysSetHelper.Instance.DefaultUrl = "about:blank";
            _messageBoxAnswerer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    _questions.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Controls.OfType<Button>().First(b => b.Text == _answer).PerformClick();
                }
            };
            _messageBoxAnswerer.Start();
        }

        public void Dispose()
        {
            _messageBoxAnswerer.Dispose();
            Shut();
            foreach (KeyValuePair<string, object> setting in _saved)
            {
                Setting(setting.Key).SetValue(SysSetHelper.Instance, setting.Value, null);
            }
            GalmeRia.Task.MainForm = _downloadReporter;
            Observers().RemoveAll(o => !_observers.Contains(o));
            _dataFolders.ForEach(d => System.IO.Directory.Delete(d, true));
        }

        [Theory]
        [InlineData("menuItemPerAdd20", 100, 120)]
        [InlineData("menuItemPerAdd20", 180, 200)]  // 216 is capped
        [InlineData("menuItemPerDec20", 100, 80)]
        [InlineData("menuItemPerDec20", 60, 50)]    // 48 is raised
        public void TwentyPercentStepsStayBetweenFiftyAndTwoHundred(string menuItem, int from, int to)
        {
            Open();
            SysShare.CurrentExe.ZoomPer = from;

            Item(menuItem).PerformClick();

            Assert.Equal(to, SysShare.CurrentExe.ZoomPer);
            Assert.Equal("缩放：" + to + "%", Item("stBtnZOOM").Text);
        }

        [Fact]
        public void DefaultZoomOpensNewTabsAndTheButtonFollowsTheCurrentTab()
        {
            Open();
            Item("tsMenuItemPer150").PerformClick();
            Item("tsMenuItemSetPer").PerformClick();
            Item("tsMenuItemPer75").PerformClick();

            SysShare.AddWebBrowser("about:blank");

            Assert.Equal(150, SysSetHelper.Instance.ZoomPer);
            Assert.Equal(new[] { 75, 150 }, SysShare.exeList.Select(e => e.ZoomPer));
            Assert.Equal("缩放：150%", Item("stBtnZOOM").Text);
            ClickTab(0);
            Assert.Equal("缩放：75%", Item("stBtnZOOM").Text);
            ClickTab(1);
            Assert.Equal("缩放：150%", Item("stBtnZOOM").Text);
        }

        [Theory]
        [InlineData("menuCollection", "ShowToolBarCollection", "toolStrip_Collection", "tsMenuItemCollection")]
        [InlineData("tsMenuItemOften", "ShowToolBarOften", "toolStrip_Often", "menuOften")]
        [InlineData("menuBottomBar", "ShowBottomTools", "BottomTools", "menuBottomBar")]
        public void BarToggleKeepsSettingBarAndBothChecksInStepAlsoAtTheNextStart(string menuItem, string setting, string bar, string otherCheck)
        {
            Open();
            bool shown = (bool)Setting(setting).GetValue(SysSetHelper.Instance, null);
            foreach (bool reopen in new[] { true, false })
            {
                Item(menuItem).PerformClick();
                shown = !shown;
                if (reopen)
                {
                    Open();
                }

                Assert.Equal(shown, Setting(setting).GetValue(SysSetHelper.Instance, null));
                Assert.Equal(shown, Field<Control>(bar).Visible);
                Assert.Equal(shown, Item(menuItem).Image != null);
                Assert.Equal(shown, Item(otherCheck).Image != null);
            }
        }

        [Theory]
        [InlineData(1, "Cancel")]   // one tab: no question, the window closes
        [InlineData(2, "Cancel")]
        [InlineData(2, "OK")]
        public void ClosingAsksOnlyWithMoreThanOneTabAndCancelKeepsThemOpen(int tabs, string answer)
        {
            Open();
            while (SysShare.PageLabelList.Count < tabs)
            {
                SysShare.AddWebBrowser("about:blank");
            }
            int[] pages = SysShare.exeList.Select(e => ((Process)typeof(exeContainer).GetField("_process", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(e)).Id).ToArray();
            _answer = answer;
            CancelEventArgs closing = new CancelEventArgs();

            typeof(MainForm).GetMethod("OnClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { closing });

            bool kept = tabs > 1 && answer == "Cancel";
            Assert.Equal(tabs > 1 ? new[] { "济览器打开了2个网页，确定要关闭" + SysSetHelper.Instance.SoftName + "吗？" } : new string[0], _questions);
            Assert.Equal(kept, closing.Cancel);
            Assert.Equal(kept ? tabs : 0, SysShare.PageLabelList.Count);
            Assert.Equal(kept ? tabs : 0, SysShare.exeList.Count);
            WaitFor(() => pages.All(p => Running(p) == kept));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SizePositionAndMaximizedStateSavedAtClosingComeBackAtTheNextStart(bool maximized)
        {
            Rectangle bounds = new Rectangle(40, 30, 1000, 700);
            SysSetHelper.Instance.IsMaximized = !maximized;
            Open();
            _form.WindowState = FormWindowState.Normal;
            _form.Bounds = bounds;
            if (maximized)
            {
                _form.WindowState = FormWindowState.Maximized;
            }
            SaveGeometry();

            Open();

            Assert.Equal(maximized ? FormWindowState.Maximized : FormWindowState.Normal, _form.WindowState);
            Assert.Equal(maximized ? Screen.PrimaryScreen.WorkingArea : bounds, _form.Bounds);
            // Normal and maximized windows differ in corners and padding (MainForm_SizeChanged).
            Assert.Equal(maximized ? RoundStyle.None : RoundStyle.All, _form.RoundStyle);
            Assert.Equal(maximized ? 0 : 6, _form.Padding.Left);
        }

        [Fact]
        public void SizesBelow800x600AreRaisedWhenSavedAndWhenRestored()
        {
            Open();
            _form.WindowState = FormWindowState.Normal;
            _form.Bounds = new Rectangle(10, 20, 700, 500);
            SaveGeometry();
            Assert.Equal("800,600", SysSetHelper.Instance.FormSize);
            SysSetHelper.Instance.FormSize = "1024,500";

            Open();

            Assert.Equal(new Size(1024, 600), _form.Size);
        }

        /// <summary>
        /// Starts the main window as Program does (after closing the previous one), on a fresh
        /// data folder.
        /// </summary>
        private void Open()
        {
            Shut();
            _form = new MainForm("about:blank");
            _dataFolders.Add(TestData.NewDataDirectory());
            _form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Ends the window's pages and disposes it without FormClosed, which would end the process.
        /// </summary>
        private void Shut()
        {
            if (_form == null)
            {
                return;
            }
            SysShare.DeleteAllPage();
            // The form's timers are not among its components, so they would outlive it.
            foreach (FieldInfo timer in typeof(MainForm).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(System.Windows.Forms.Timer)))
            {
                ((System.Windows.Forms.Timer)timer.GetValue(_form)).Dispose();
            }
            _form.Dispose();
            _form = null;
        }

        private void SaveGeometry()
        {
            typeof(MainForm).GetMethod("MainForm_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_form, new object[] { _form, new FormClosingEventArgs(CloseReason.UserClosing, false) });
        }

        private static void ClickTab(int index)
        {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(SysShare.PageLabelList[index], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        private T Field<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(_form);
        }

        private static PropertyInfo Setting(string name)
        {
            return typeof(SysSetHelper).GetProperty(name);
        }

        private ToolStripItem Item(string name)
        {
            return Field<ToolStripItem>(name);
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
    }
}
