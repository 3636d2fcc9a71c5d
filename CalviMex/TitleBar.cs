/*
 * Lays out the page labels (tabs) in MidPanel, keeps them in the shared SysShare.PageLabelList and
 * sends tab actions on to SysShare. AddPageLabel appends a label and hooks its clicks;
 * RefreshPageLabel picks a label width from MidPanel's width and, when labels don't fit at 100
 * pixels, turns on the left/right buttons and limits display to the index window BeginId..EndId,
 * which MovePageLabel then lays out. Labels are named "PageLabel_" plus a number: close handlers
 * parse that number back out, and refresh/stop handlers match it against exeContainer.ID.
 * Context-menu handlers find their tab through ContextMenuStrip1.SourceControl.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DorsaVia;
using System.Drawing;
using CalviMex.Properties;
 
namespace CalviMex
{
    public partial class TitleBar : UserControl
    {
        /// <summary>
        /// Inclusive index range in PageLabelList of the labels currently laid out; static, so
        /// every TitleBar instance shares one window.
        /// </summary>
        public static int BeginId = 0;
        public static int EndId = 0;
        public TitleBar()
        {
            InitializeComponent();
        }
        #region 初始化
        /// <summary>
        /// Docking here overrides the fixed designer positions: MidPanel fills the space between
        /// the fixed-width side panels, above the bottom strip. Changing MidPanel's size this way
        /// can raise MidPanel_Resize and with it RefreshPageLabel.
        /// </summary>
        private void TitleBar_Load(object sender, EventArgs e)
        {
            this.BackColor = GFormColorList.ControlBackColor;
            BottomPanel.Dock = DockStyle.Bottom;
            LeftPanel.Dock = DockStyle.Left;
            RightPanel.Dock = DockStyle.Right;
            MidPanel.Dock = DockStyle.Fill;
            pBoxCut.Image = Resources.IcoCut.ToBitmap();
        }
        /// <summary>
        /// Click handler for items built in downButton1_MouseClick; each item carries its label's
        /// Name, so the matching label gets focus and its index goes to CurrentListIndex. If no
        /// name matches, CurrentListIndex keeps its old value.
        /// </summary>
        private void tItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem _menuItem = (ToolStripMenuItem)sender;
            int _i = 0;
            foreach (PageLabel _p in SysShare.PageLabelList)
            {
                if (_p.Name == _menuItem.Name)
                {
                    _p.GotFouceState = true;
                    SysShare.CurrentListIndex = _i;
                }
                else
                {
                    _p.GotFouceState = false;
                }
                _p.Refresh();
                _i++;
            }
            SysShare.RefreshWebBrowser();
        }
        #endregion 
        #region AddPageLabel:添加标签页
        /// <summary>
        /// New labels go after all existing ones with a 2-pixel gap each; for example two 200-pixel
        /// labels give _left = 404. maxno becomes the name suffix that delButton_Click and the menu
        /// handlers parse back.
        /// </summary>
        public void AddPageLabel(int maxno,string webAddress)
        {
            int _left = 0;
            //将以前添加的页面失去焦点
            foreach (PageLabel _p in SysShare.PageLabelList)
            {
                _left = _left + _p.Width + 2;
                _p.GotFouceState = false;
                _p.Refresh();
            }
            //添加新增的显示标签页
            PageLabel _pageLabel = new PageLabel();
            _pageLabel.Name = "PageLabel_" + maxno;
            // Only the exact text "空白页" is shown as the title; any other address gets the fixed
            // default title.
            if (webAddress == "空白页")
            {
                _pageLabel.DocumentTitle = webAddress;
            }
            else
            {
                _pageLabel.DocumentTitle = "新标签页";
            }
            // Sharing one menu lets the menu handlers find the right label through SourceControl.
            _pageLabel.ContextMenuStrip = ContextMenuStrip1;
            _pageLabel.GotFouceState = true;
            _pageLabel.Show();
            _pageLabel.Location = new Point(_left, 0);
            // delButton_Click reads the name of the button's Parent, so the delete button must sit
            // directly inside the label.
            _pageLabel.delButton.Click += new EventHandler(delButton_Click);
            _pageLabel.MouseClick += new MouseEventHandler(pLabel_MouseClick);
            //添加导航页面列表
            SysShare.PageLabelList.Add(_pageLabel);
            //将显示页面标签添加到面板容器中
            MidPanel.Controls.Add(_pageLabel);
            AddButton.Left = _left + _pageLabel.Width + 2;
            MidPanel.Refresh();                     
        }

        /// <summary>
        /// Right clicks return early, leaving the current tab unchanged while the context menu
        /// opens. A left click focuses the clicked label, unfocuses all others, stores its index,
        /// then refreshes the browser and the navigation bar.
        /// </summary>
        private void pLabel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }
            PageLabel p = (PageLabel)sender;
            p.GotFouceState = true;
            for (int _i = 0; _i < SysShare.PageLabelList.Count; _i++)
            {
                if (SysShare.PageLabelList[_i].Name == p.Name)
                {
                    SysShare.CurrentListIndex = _i;
                }
                else
                {
                    SysShare.PageLabelList[_i].GotFouceState = false;
                }
                SysShare.PageLabelList[_i].Refresh();
            }
            SysShare.RefreshWebBrowser();
            SysShare.navigateBar.RefreshNavigate();
        }
        #endregion
        #region delButton_Click:删除按钮_Click
        /// <summary>
        /// Takes the number after the first '_' in the parent label's name, e.g. "PageLabel_7"
        /// gives 7; int.Parse throws if that suffix is not numeric.
        /// </summary>
        private void delButton_Click(object sender, EventArgs e)
        {
            DelButton p = (DelButton)sender;
            //删除选择页面
            int _index = int.Parse(p.Parent.Name.Substring(p.Parent.Name.IndexOf('_') + 1));
            SysShare.DeleteCurrentPage(_index,true);  //true：删除同时获取焦点
        }
        #endregion
        #region RefreshPageLabel:刷新PageLabel
        /// <summary>
        /// Each label costs its width plus 1 pixel, plus AddButton and 2 pixels. Example: 5 labels,
        /// AddButton 19 wide, MidPanel 596: 500+5+21 = 526 fits, 1000+5+21 = 1026 does not, so each
        /// label gets (596-26)/5 = 114 pixels.
        /// </summary>
        public void RefreshPageLabel()
        {
            int _controlCount = SysShare.PageLabelList.Count;
            int _maxWidth100 = _controlCount * 100 + _controlCount + AddButton.Width + 2;
            int _maxWidth200 = _controlCount * 200 + _controlCount + AddButton.Width + 2;
            int _labelWidth = 0;
            if (_maxWidth100 > MidPanel.Width)
            {
                SysShare.IsMovePage = true;
                _labelWidth = 100;
                goLeftButton1.Visible = true;
                goRightButton1.Visible = true;
                goLeftButton1.Enabled = true;
                goRightButton1.Enabled = false;
                goLeftButton1.Select();
                // Counts how many 100-pixel labels fit and shows the last ones. Example: 8 labels,
                // width 596: (596-29)/100 = 5, so BeginId = 3 and EndId = 7; right scrolling
                // starts disabled because the window already ends at the last label.
                int _pCount = (MidPanel.Width - (_controlCount + AddButton.Width + 2)) / 100;
                TitleBar.BeginId = SysShare.PageLabelList.Count - _pCount;
                TitleBar.EndId = SysShare.PageLabelList.Count - 1;
            }
            else
            {
                SysShare.IsMovePage = false;
                goLeftButton1.Visible = false;
                goRightButton1.Visible = false;
                TitleBar.BeginId = 0;
                TitleBar.EndId = SysShare.PageLabelList.Count - 1;
                if (_maxWidth200 > MidPanel.Width)
                {
                    // Labels fit at 100 but not at 200, so the free width is split evenly among
                    // them.
                    _labelWidth = (MidPanel.Width - (_controlCount + AddButton.Width + 2)) / _controlCount;
                }
                else
                {
                    _labelWidth = 200;
                }
            }
            MovePageLabel(_labelWidth);
        }
        #endregion
        #region MovePageLabel
        /// <summary>
        /// Labels inside BeginId..EndId are placed left to right with a 1-pixel gap, e.g. at 0,
        /// 101, 202 for width 100; labels outside are moved to -plWidth-1, fully left of the
        /// visible area. AddButton then follows the last placed label.
        /// </summary>
        private void MovePageLabel(int plWidth)
        {
            int _now = 0;
            int _i = 0;
            foreach (PageLabel _p in SysShare.PageLabelList)
            {
                if (_i >= BeginId && _i <= EndId)
                {
                    _p.Left = _now;
                    _p.SetWidth = plWidth;
                    _p.ChangeText();
                    _now = _now + plWidth + 1;
                    _p.Refresh();
                }
                else
                {
                    _p.Left = -plWidth - 1;
                }
                _i++;
            }
            AddButton.Left = _now + 1;
        }
        #endregion
        #region pboxGoLeft_Click
        /// <summary>
        /// Same steps as goLeftButton1_Click.
        /// </summary>
        private void pboxGoLeft_Click(object sender, EventArgs e)
        {
            TitleBar.BeginId--;
            TitleBar.EndId--;
            if (TitleBar.BeginId == 0)
            {
                goLeftButton1.Enabled = false;
            }          
            goRightButton1.Enabled = true;
            MovePageLabel(100);
        }
        #endregion
        #region pboxGoRight_Click
        /// <summary>
        /// Same steps as goRightButton1_Click.
        /// </summary>
        private void pboxGoRight_Click(object sender, EventArgs e)
        {
            TitleBar.BeginId++;
            TitleBar.EndId++;
            if (TitleBar.EndId == SysShare.PageLabelList.Count - 1)
            {
                goRightButton1.Enabled = false;
            }
            goLeftButton1.Enabled = true;
            MovePageLabel(100);
        }
        #endregion
        #region MidPanel_Resize
        /// <summary>
        /// Any size change of MidPanel re-runs the whole width and window calculation.
        /// </summary>
        private void MidPanel_Resize(object sender, EventArgs e)
        {
            RefreshPageLabel();
        }
        #endregion
        #region 右键菜单事件
        /// <summary>
        /// The as-cast yields null when the menu opened over something other than a PageLabel, and
        /// then nothing is closed.
        /// </summary>
        private void MenuItemClose_Click(object sender, EventArgs e)
        {
            PageLabel p = ContextMenuStrip1.SourceControl as PageLabel;
            if (p != null)
            {
                int _index = int.Parse(p.Name.Substring(p.Name.IndexOf('_') + 1));
                SysShare.DeleteCurrentPage(_index, true);  //true：删除同时获取焦点
            }
        }

        /// <summary>
        /// Visits the list from last to first and skips the label the menu opened on by name; if
        /// DeleteCurrentPage removes entries, going backwards keeps the not-yet-visited indexes
        /// valid.
        /// </summary>
        private void MenuItemCloseOther_Click(object sender, EventArgs e)
        {
            PageLabel p = ContextMenuStrip1.SourceControl as PageLabel;
            if (p != null)
            {
                int _count = SysShare.PageLabelList.Count;
                for (int _i = _count; _i > 0; _i--)
                {
                    if (p.Name != SysShare.PageLabelList[_i - 1].Name)
                    {
                        int _index = int.Parse(SysShare.PageLabelList[_i - 1].Name.Substring(SysShare.PageLabelList[_i - 1].Name.IndexOf('_') + 1));
                        SysShare.DeleteCurrentPage(_index,true);
                    }
                }
            }
        }

        /// <summary>
        /// After closing everything it makes the same AddWebBrowser(null) call as the add button.
        /// </summary>
        private void MenuItemCloseAll_Click(object sender, EventArgs e)
        {
            SysShare.DeleteAllPage();
            SysShare.AddWebBrowser(null);
        }

        /// <summary>
        /// No argument is passed, so the label under the menu is not handed to CollectionAdd.
        /// </summary>
        private void MenuItemAdd_Click(object sender, EventArgs e)
        {
            MainMenuClass.CollectionAdd();
        }

        private void MenuItemAddAll_Click(object sender, EventArgs e)
        {
            MainMenuClass.CollectionAddAll();
        }

        private void MenuItemRefresh_Click(object sender, EventArgs e)
        {
            // The tab the menu was opened on, which a right-click does not make current.
            foreach (exeContainer _exe in SysShare.exeList)
            {
                // Builds the label name from the exe's ID; every exeContainer whose ID matches
                // gets the refresh message with empty text.
                if ("PageLabel_" + _exe.ID == ContextMenuStrip1.SourceControl.Name)
                {
                    _exe.SendMsg("", MsgType.MSG_EXE_REFRESH);
                }
            }
        }

        /// <summary>
        /// Sends the refresh message to every exeContainer, regardless of which tab the menu opened
        /// on.
        /// </summary>
        private void MenuItemRefreshAll_Click(object sender, EventArgs e)
        {
            foreach (exeContainer _exe in SysShare.exeList)
            {
                _exe.SendMsg("", MsgType.MSG_EXE_REFRESH);
            }
        }

        /// <summary>
        /// Same matching as MenuItemRefresh_Click, sending the stop message instead.
        /// </summary>
        private void MenuItemStop_Click(object sender, EventArgs e)
        {
            // The tab the menu was opened on, which a right-click does not make current.
            foreach (exeContainer _exe in SysShare.exeList)
            {
                if ("PageLabel_" + _exe.ID == ContextMenuStrip1.SourceControl.Name)
                {
                    _exe.SendMsg("", MsgType.MSG_EXE_STOP);
                }
            }
        }

        /// <summary>
        /// Sends the stop message to every exeContainer.
        /// </summary>
        private void MenuItemStopAll_Click(object sender, EventArgs e)
        {
            foreach (exeContainer _exe in SysShare.exeList)
            {
                _exe.SendMsg("", MsgType.MSG_EXE_STOP);
            }
        }

        /// <summary>
        /// Single-tab items are enabled only when the menu opened over a control named like a page
        /// label; over the bar itself they are disabled, while the "all" items stay enabled either
        /// way.
        /// </summary>
        private void ContextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string _controlName = ContextMenuStrip1.SourceControl.Name;
            if (_controlName.Contains("PageLabel_"))
            {
                MenuItemClose.Enabled = true;
                MenuItemCloseOther.Enabled = true;
                MenuItemAdd.Enabled = true;
                MenuItemRefresh.Enabled = true;
                MenuItemStop.Enabled = true;
            }
            else
            {
                MenuItemClose.Enabled = false;
                MenuItemCloseOther.Enabled = false;
                MenuItemAdd.Enabled = false;
                MenuItemRefresh.Enabled = false;
                MenuItemStop.Enabled = false;
            }
        }
        #endregion

        #region 添加页面按钮、下拉按钮
        /// <summary>
        /// Adds a page through the same AddWebBrowser(null) call used after closing all pages.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            SysShare.AddWebBrowser(null);
        }

        /// <summary>
        /// On a left click the list is rebuilt from the current labels every time, each item
        /// copying its label's Name so tItem_Click can match it; with no labels nothing is shown.
        /// </summary>
        private void downButton1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (SysShare.PageLabelList.Count > 0)
                {
                    GdownMenu.Items.Clear();
                    foreach (PageLabel _l in SysShare.PageLabelList)
                    {
                        ToolStripMenuItem _menuItem = new ToolStripMenuItem();
                        _menuItem.Name = _l.Name;
                        _menuItem.Text = _l.Text;
                        _menuItem.Click +=new EventHandler(tItem_Click);
                        GdownMenu.Items.Add(_menuItem);
                    }
                    // Subtracting the menu width from the click x puts the menu's right edge at
                    // the click point; the button's height places it just below the button.
                    GdownMenu.Show(downButton1.PointToScreen(new Point(e.X - GdownMenu.Width, downButton1.Height)));
                }
            }           
        }
        #endregion
        #region 首页、向左、向右按钮
        /// <summary>
        /// Navigates to the default address read from SysSetHelper.Instance.
        /// </summary>
        private void homeButton1_Click(object sender, EventArgs e)
        {
            SysShare.NavigateToUrl(SysSetHelper.Instance.DefaultUrl);
        }

        /// <summary>
        /// Shifts the window one label right and disables this button once EndId reaches the last
        /// index. The width is fixed at 100 because these buttons are only shown in the scrolling
        /// layout, which uses 100-pixel labels.
        /// </summary>
        private void goRightButton1_Click(object sender, EventArgs e)
        {
            TitleBar.BeginId++;
            TitleBar.EndId++;
            if (TitleBar.EndId == SysShare.PageLabelList.Count - 1)
            {
                goRightButton1.Enabled = false;
            }
            goLeftButton1.Enabled = true;
            MovePageLabel(100);
        }

        /// <summary>
        /// Shifts the window one label left and disables this button once BeginId reaches 0.
        /// </summary>
        private void goLeftButton1_Click(object sender, EventArgs e)
        {
            TitleBar.BeginId--;
            TitleBar.EndId--;
            if (TitleBar.BeginId == 0)
            {
                goLeftButton1.Enabled = false;
            }
            goRightButton1.Enabled = true;
            MovePageLabel(100);
        }

        /// <summary>
        /// Captures the full screen as an image and shows it as the background of a new
        /// FormCopyScreen window.
        /// </summary>
        private void cmCopyScreenArea_Click(object sender, EventArgs e)
        {
            CopyScreen _copyScreen = new CopyScreen();
            FormCopyScreen f = new FormCopyScreen();
            f.BackgroundImage = _copyScreen.GetScreenFullToImage();
            f.Show();
        }

        /// <summary>
        /// Captures the full screen as a bitmap and passes it straight to SaveBitmap.
        /// </summary>
        private void cmCopyScreenFull_Click(object sender, EventArgs e)
        {
            CopyScreen _copyScreen = new CopyScreen();
            _copyScreen.SaveBitmap(_copyScreen.GetScreenFullToBitmap());
        }
        #endregion

        /// <summary>
        /// A left click opens CutMenu just below the icon, right-aligned to the click point, but
        /// only while at least one page label exists.
        /// </summary>
        private void pBoxCut_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (SysShare.PageLabelList.Count > 0)
                {
                    CutMenu.Show(pBoxCut.PointToScreen(new Point(e.X - CutMenu.Width, pBoxCut.Height)));
                }
            }
        }         
    }
}
