/*
 * Drives the real main window through MainWindowHost, clicking its menu items and calling its
 * private handlers by reflection, then checks the SysShare tab lists, the SysSetHelper settings
 * and the window's own controls. A 50 ms WinForms timer answers every message box by clicking the
 * button whose text equals _answer and records the box's text in _questions. The eight settings
 * listed are read before each test and written back in Dispose, so zoom, bar and geometry changes
 * do not reach later tests. Every test calls _host.Open first; calling it again disposes the
 * window and builds a new one from the stored settings, which is how "the next start" is checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalviMex;
using DorsaVia;
using Xunit;
using static Tests.TestData;

namespace Tests
{
    /// <summary>
    /// The rules behind the main window's zoom, bar toggles, close question and saved geometry,
    /// through the real main window shown under Xvfb.
    /// </summary>
    public class MainWindowJobsTests : IDisposable
    {
        private static readonly string[] Settings = { "ZoomPer", "ShowToolBarCollection", "ShowToolBarOften", "ShowBottomTools",
            "IsMaximized", "FormSize", "FormTop", "FormLeft" };
        /// <summary>
        /// Field initializers run before the constructor and before any test body, so these are the
        /// values from before the test.
        /// </summary>
        private readonly Dictionary<string, object> _saved = Settings.ToDictionary(s => s, s => Setting(s).GetValue(SysSetHelper.Instance, null));
        private readonly MainWindowHost _host = new MainWindowHost(() => new MainForm("about:blank"));
        /// <summary>
        /// A WinForms timer also ticks inside the modal loop of an open message box, which is what
        /// lets it answer boxes that block the test's own call.
        /// </summary>
        private readonly System.Windows.Forms.Timer _messageBoxAnswerer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly List<string> _questions = new List<string>();
        /// <summary>
        /// Tests that expect a question set this before the action that shows it.
        /// </summary>
        private string _answer = "Cancel";

        public MainWindowJobsTests()
        {
            _messageBoxAnswerer.Tick += delegate
            {
                // ToArray copies the matches first, because clicking a button closes its box and
                // changes Application.OpenForms while it is being enumerated.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    // The text is read from the box's private field before the click; First throws
                    // if the box has no button labelled _answer.
                    _questions.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Controls.OfType<Button>().First(b => b.Text == _answer).PerformClick();
                }
            };
            _messageBoxAnswerer.Start();
        }

        public void Dispose()
        {
            // The timer goes first so that no tick fires while the host closes its windows; the
            // settings are written back last, after the window is gone.
            _messageBoxAnswerer.Dispose();
            _host.Dispose();
            foreach (KeyValuePair<string, object> setting in _saved)
            {
                Setting(setting.Key).SetValue(SysSetHelper.Instance, setting.Value, null);
            }
        }

        private MainForm Window => _host.Form;

        /// <summary>
        /// The step is 20 percent of the current zoom, not 20 points: 100 × 1.2 = 120, 180 × 1.2 =
        /// 216, capped at 200, and 60 × 0.8 = 48, raised to 50.
        /// </summary>
        [Theory]
        [InlineData("menuItemPerAdd20", 100, 120)]
        [InlineData("menuItemPerAdd20", 180, 200)]  // 216 is capped
        [InlineData("menuItemPerDec20", 100, 80)]
        [InlineData("menuItemPerDec20", 60, 50)]    // 48 is raised
        public void TwentyPercentStepsStayBetweenFiftyAndTwoHundred(string menuItem, int from, int to)
        {
            _host.Open();
            SysShare.CurrentExe.ZoomPer = from;

            Item(menuItem).PerformClick();

            Assert.Equal(to, SysShare.CurrentExe.ZoomPer);
            Assert.Equal("缩放：" + to + "%", Item("stBtnZOOM").Text);
        }

        /// <summary>
        /// 150 is made the default, then the current tab alone goes to 75, so the new tab opens at
        /// 150 and the older one keeps 75.
        /// </summary>
        [Fact]
        public void DefaultZoomOpensNewTabsAndTheButtonFollowsTheCurrentTab()
        {
            _host.Open();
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

        /// <summary>
        /// The menu checks are read as "Image is not null". The first pass reopens the window to
        /// check that the stored setting is restored; the second checks the live window after
        /// toggling back.
        /// </summary>
        [Theory]
        [InlineData("menuCollection", "ShowToolBarCollection", "toolStrip_Collection", "tsMenuItemCollection")]
        [InlineData("tsMenuItemOften", "ShowToolBarOften", "toolStrip_Often", "menuOften")]
        [InlineData("menuBottomBar", "ShowBottomTools", "BottomTools", "menuBottomBar")]
        public void BarToggleKeepsSettingBarAndBothChecksInStepAlsoAtTheNextStart(string menuItem, string setting, string bar, string otherCheck)
        {
            _host.Open();
            bool shown = (bool)Setting(setting).GetValue(SysSetHelper.Instance, null);
            foreach (bool reopen in new[] { true, false })
            {
                Item(menuItem).PerformClick();
                shown = !shown;
                if (reopen)
                {
                    _host.Open();
                }

                Assert.Equal(shown, Setting(setting).GetValue(SysSetHelper.Instance, null));
                Assert.Equal(shown, Field<Control>(bar).Visible);
                Assert.Equal(shown, Item(menuItem).Image != null);
                Assert.Equal(shown, Item(otherCheck).Image != null);
            }
        }

        /// <summary>
        /// OnClosing is called with its own CancelEventArgs rather than closing the window, which
        /// would end the process. The pids are taken beforehand because a closing that is not
        /// cancelled empties exeList.
        /// </summary>
        [Theory]
        [InlineData(1, "Cancel")]   // one tab: no question, the window closes
        [InlineData(2, "Cancel")]
        [InlineData(2, "OK")]
        public void ClosingAsksOnlyWithMoreThanOneTabAndCancelKeepsThemOpen(int tabs, string answer)
        {
            _host.Open();
            while (SysShare.PageLabelList.Count < tabs)
            {
                SysShare.AddWebBrowser("about:blank");
            }
            int[] pages = SysShare.exeList.Select(Pid).ToArray();
            _answer = answer;
            CancelEventArgs closing = new CancelEventArgs();

            typeof(MainForm).GetMethod("OnClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Window, new object[] { closing });

            bool kept = tabs > 1 && answer == "Cancel";
            Assert.Equal(tabs > 1 ? new[] { "济览器打开了2个网页，确定要关闭" + SysSetHelper.Instance.SoftName + "吗？" } : new string[0], _questions);
            Assert.Equal(kept, closing.Cancel);
            Assert.Equal(kept ? tabs : 0, SysShare.PageLabelList.Count);
            Assert.Equal(kept ? tabs : 0, SysShare.exeList.Count);
            WaitFor(() => pages.All(p => Running(p) == kept));
        }

        /// <summary>
        /// The second tick handler runs beside the answerer, so the close question gets OK and the
        /// stop dialog is closed at once.
        /// </summary>
        [Fact]
        public void ClosingIsCancelledWhenARunningDownloadIsNotStopped()
        {
            _host.Open();
            SysShare.AddWebBrowser("about:blank");
            _answer = "OK";
            string folder = Path.Combine(Path.GetTempPath(), "close_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The user closes the stop dialog instead of waiting for the download to stop.
            _messageBoxAnswerer.Tick += delegate
            {
                foreach (Form stop in Application.OpenForms.OfType<GalmeRia.FormStopDownload>().ToArray())
                {
                    stop.Close();
                }
            };
            using (TestServer server = new TestServer(path => new byte[100000], 1000))
            {
                GalmeRia.DownloadItem item = GalmeRia.Task.Add("slow.bin", server.Root + "slow.bin", folder, "", 1, false, 0, 1024);
                CancelEventArgs closing = new CancelEventArgs();

                typeof(MainForm).GetMethod("OnClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Window, new object[] { closing });

                // The stop failure is the only message box recorded; no question about the number
                // of tabs appears.
                Assert.Equal(new[] { "暂停下载任务失败！" }, _questions);
                Assert.True(closing.Cancel);
                Assert.Equal(2, SysShare.PageLabelList.Count);
                Assert.All(SysShare.exeList, e => Assert.True(Running(Pid(e))));
                // The download, told to stop, stores its pause before its data folder goes.
                WaitFor(() => item.dlClass.State != 1);
                // The item leaves the task list and is disposed before its folder is deleted.
                GalmeRia.Task.DownloadItemList.Remove(item);
                item.Dispose();
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// IsMaximized starts opposite to the state under test, so the value after reopening can
        /// only come from the closing handler.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SizePositionAndMaximizedStateSavedAtClosingComeBackAtTheNextStart(bool maximized)
        {
            Rectangle bounds = new Rectangle(40, 30, 1000, 700);
            SysSetHelper.Instance.IsMaximized = !maximized;
            _host.Open();
            // The bounds are set in the normal state, so they are the ones saved even when the
            // window is then maximized.
            Window.WindowState = FormWindowState.Normal;
            Window.Bounds = bounds;
            if (maximized)
            {
                Window.WindowState = FormWindowState.Maximized;
            }
            SaveGeometry();

            _host.Open();

            Assert.Equal(maximized ? FormWindowState.Maximized : FormWindowState.Normal, Window.WindowState);
            Assert.Equal(maximized ? Screen.PrimaryScreen.WorkingArea : bounds, Window.Bounds);
            // Normal and maximized windows differ in corners and padding (MainForm_SizeChanged).
            Assert.Equal(maximized ? RoundStyle.None : RoundStyle.All, Window.RoundStyle);
            Assert.Equal(maximized ? 0 : 6, Window.Padding.Left);
        }

        /// <summary>
        /// Each dimension is raised on its own: 700×500 is saved as "800,600", and a stored
        /// "1024,500" comes back as 1024×600.
        /// </summary>
        [Fact]
        public void SizesBelow800x600AreRaisedWhenSavedAndWhenRestored()
        {
            _host.Open();
            Window.WindowState = FormWindowState.Normal;
            Window.Bounds = new Rectangle(10, 20, 700, 500);
            SaveGeometry();
            Assert.Equal("800,600", SysSetHelper.Instance.FormSize);
            SysSetHelper.Instance.FormSize = "1024,500";

            _host.Open();

            Assert.Equal(new Size(1024, 600), Window.Size);
        }

        /// <summary>
        /// Calling the FormClosing handler stores the geometry without closing the window.
        /// </summary>
        private void SaveGeometry()
        {
            typeof(MainForm).GetMethod("MainForm_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Window, new object[] { Window, new FormClosingEventArgs(CloseReason.UserClosing, false) });
        }

        private static void ClickTab(int index)
        {
            // The click at (5, 5) falls inside the tab's label, as a user's click on the tab
            // would.
            Raise(SysShare.PageLabelList[index], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        private T Field<T>(string name)
        {
            // Public fields are included as well, so controls the window exposes publicly are
            // found too.
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Window);
        }

        /// <summary>
        /// Returns null for a name that SysSetHelper has no public property for, and the GetValue
        /// or SetValue call that follows then throws.
        /// </summary>
        private static PropertyInfo Setting(string name)
        {
            return typeof(SysSetHelper).GetProperty(name);
        }

        private ToolStripItem Item(string name)
        {
            return Field<ToolStripItem>(name);
        }
    }
}
