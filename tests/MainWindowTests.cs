using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalviMex;
using DorsaVia;
using Xunit;
using static Tests.TestData;

namespace Tests
{
    /// <summary>
    /// SysShare's tab rules through the real main window: its TitleBar, its MainPanel and one
    /// page process (zenrilia.exe) per tab.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private readonly MainWindowHost _host = new MainWindowHost(() => new MainForm("about:blank"));
        private readonly System.Windows.Forms.Timer _messageBoxCloser = new System.Windows.Forms.Timer { Interval = 100 };
        private int _messageBoxes;

        public MainWindowTests()
        {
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
            _host.Open();
        }

        public void Dispose()
        {
            _messageBoxCloser.Dispose();
            _host.Dispose();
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
    }
}
