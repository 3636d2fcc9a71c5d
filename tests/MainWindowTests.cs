using System;
using System.Collections.Generic;
using System.Drawing;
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
    /// SysShare's tab rules through the real main window: its TitleBar, its MainPanel and one
    /// page process (zenrilia.exe) per tab; and its address box with the suggestion list.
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

        [Fact]
        public void TabOpenedAfterABlankPageTabBecomesCurrent()
        {
            // A blank-page tab has a label but no page process.
            SysShare.AddWebBrowser("空白页");
            SysShare.AddWebBrowser("about:blank");

            Assert.Equal(3, SysShare.PageLabelList.Count);
            Assert.Same(SysShare.exeList[1], SysShare.CurrentExe);
            Assert.Equal(new[] { false, true }, SysShare.exeList.Select(e => e.IsCurrent));
        }

        [Fact]
        public void NewTabWithoutHomePageOrStartPageOpensABlankPage()
        {
            // No home page is set, and the registry the tests run with holds no Internet Explorer
            // start page.
            SysSetHelper.Instance.DefaultUrl = "";

            // As the tab bar's add button opens a tab.
            SysShare.AddWebBrowser(null);

            Assert.Equal(2, SysShare.PageLabelList.Count);
            Assert.Equal("about:blank", SysSetHelper.Instance.DefaultUrl);
            Assert.Equal("加载about:blank", SysShare.LoadStateStr.Text);
            AssertInStep();
        }

        [Fact]
        public void TypedCharacterFiltersTheSuggestions()
        {
            SysData.History.WriteItem("Alpha", "http://alpha.test/");
            SysData.History.WriteItem("Beta", "http://beta.test/");

            Type(SysShare.navigateBar.URL, 'b');

            Assert.Equal(new[] { "http://beta.test/" }, Suggestions(SysShare.navigateBar.URL));
        }

        [Fact]
        public void AddressBoxOfTheNextWindowShowsItsSuggestions()
        {
            SysData.History.WriteItem("Beta", "http://beta.test/");
            Type(SysShare.navigateBar.URL, 'b');

            // The first window and its address box are disposed, as at the end of the program.
            _host.Open();
            SysData.History.WriteItem("Beta", "http://beta.test/");
            Type(SysShare.navigateBar.URL, 'b');

            Assert.Equal(new[] { "http://beta.test/" }, Suggestions(SysShare.navigateBar.URL));
        }

        [Fact]
        public void ClickedSuggestionPutsItsWholeAddressInTheBox()
        {
            // Shown cut short with "...".
            string longAddress = "http://www." + new string('w', 80) + ".test/";
            SysData.History.WriteItem("Long", longAddress);
            WebAddressBox box = SysShare.navigateBar.URL;
            Type(box, 'w');

            Raise(Items(box).Single(i => i.Visible), "OnClick", EventArgs.Empty);

            Assert.Equal(longAddress, box.txtAddress.Text);
            Assert.Empty(Suggestions(box));
        }

        [Fact]
        public void AddressThatFitsIsShownWhole()
        {
            // The list is shown once, which gives its entries their width.
            SysData.History.WriteItem("X", "http://x.test/");
            WebAddressBox box = SysShare.navigateBar.URL;
            Type(box, 'x');
            WebAddressItem item = Items(box)[0];
            Label label = Label(item);
            // Wider than Width - 100, so measured letter by letter, but narrower than Width - 70.
            string address = "http://";
            using (Graphics g = item.CreateGraphics())
            {
                while (g.MeasureString(address, label.Font).ToSize().Width <= item.Width - 100)
                {
                    address += "w";
                }
                Assert.True(g.MeasureString(address, label.Font).ToSize().Width < item.Width - 70);
            }

            SysData.History.WriteItem("Fits", address + "/");
            Type(box, 'w');

            Assert.Equal(address + "/", Label(Items(box).Single(i => i.Visible)).Text);
        }

        private static Label Label(WebAddressItem item)
        {
            return (Label)typeof(WebAddressItem).GetField("labAddress", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item);
        }

        /// <summary>
        /// Types c over the whole address, as a click into the box selects it, the way Windows
        /// delivers a key: KeyDown, then the character.
        /// </summary>
        private static void Type(WebAddressBox box, char c)
        {
            box.txtAddress.SelectAll();
            Raise(box.txtAddress, "OnKeyDown", new KeyEventArgs((Keys)char.ToUpper(c)));
            box.txtAddress.SelectedText = c.ToString();
            Application.DoEvents();
        }

        private static WebAddressItem[] Items(WebAddressBox box)
        {
            Form list = (Form)typeof(WebAddressBox).GetField("frmDropDown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            return list.Controls.OfType<WebAddressItem>().ToArray();
        }

        /// <summary>
        /// The addresses the box's drop-down list shows, top first.
        /// </summary>
        private static string[] Suggestions(WebAddressBox box)
        {
            return Items(box).Where(i => i.Visible).OrderBy(i => i.Top).Select(i => i.Address).ToArray();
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
