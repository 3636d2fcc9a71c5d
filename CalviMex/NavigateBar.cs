/*
 * A navigation bar control that mirrors the state of the browser instance in SysShare.CurrentExe
 * and sends it commands. RefreshNavigate copies that instance's address, site icon, back and
 * forward availability and ready state into the child controls, while InitNavigate resets them for
 * a page that is just starting. Button clicks become SendMsg calls on the current instance or
 * SysShare navigation and new-browser requests; the go and query handlers return early when
 * SysShare.exeList is empty. One tooltip is shared by all hover handlers and hidden on mouse
 * leave.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorsaVia;

namespace CalviMex
{
    public partial class NavigateBar : UserControl
    {
        /// <summary>
        /// One tooltip serves every button; Show and Hide both use this.Parent as the window, so
        /// each hover and leave pair works on the same parent.
        /// </summary>
        private ToolTip mToolTip = new System.Windows.Forms.ToolTip();

        public NavigateBar()
        {
            InitializeComponent();
            this.BackColor = GFormColorList.ControlBackColor;
            mToolTip.IsBalloon = false;
            mToolTip.UseFading = true;
            mToolTip.UseAnimation = true;
            // The tooltip is no designer component, so it is released with the bar.
            this.Disposed += delegate { mToolTip.Dispose(); };
        }

        /// <summary>
        /// Pulls the state of SysShare.CurrentExe into the bar; call it whenever that instance
        /// changes or finishes a step, since nothing here refreshes the buttons on its own.
        /// </summary>
        public void RefreshNavigate()
        {
            // A null Url leaves the address box showing its previous text instead of clearing it.
            if (SysShare.CurrentExe.Url != null)
            {
                URL.SetUrl = SysShare.CurrentExe.Url;
            }

            try
            {
                // Any exception from the icon lookup is swallowed so that the button states below
                // are still updated.
                URL.pboxIcon.Image = WebSiteLogo.GetWebSiteImage(SysShare.CurrentExe.Url);
            }
            catch { }

            if (SysShare.CurrentExe.CanGoBack)
                goBackButton1.Enabled = true;
            else
                goBackButton1.Enabled = false;

            if (SysShare.CurrentExe.CanGoForward)
                goForwardButton1.Enabled = true;
            else
                goForwardButton1.Enabled = false;

            // Only the Complete state shows Refresh; every other ready state, such as loading or
            // interactive, shows Stop.
            if (SysShare.CurrentExe.ReadyState == WebBrowserReadyState.Complete)
                stopAndRefreshButton1.ControlType = StopAndRefreshButton.eControlType.Refresh;
            else
                stopAndRefreshButton1.ControlType = StopAndRefreshButton.eControlType.Stop;
        }

        /// <summary>
        /// Resets the bar for a new page with no history yet: both history buttons are disabled and
        /// Stop is shown because loading has just begun.
        /// </summary>
        public void InitNavigate(string url)
        {
            URL.SetUrl = url;
            try
            {
                // Failures are ignored here just as in RefreshNavigate.
                URL.pboxIcon.Image = WebSiteLogo.GetWebSiteImage("");
            }
            catch { }

            goBackButton1.Enabled = false;
            goForwardButton1.Enabled = false;
            stopAndRefreshButton1.ControlType = StopAndRefreshButton.eControlType.Stop;
        }

        private void pboxStop_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SysShare.CurrentExe.SendMsg("Stop", MsgType.NavigateCmd);
            }
        }

        private void pboxHome_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SysShare.NavigateToUrl(SysSetHelper.Instance.DefaultUrl);
            }
        }

        private void pboxRefresh_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SysShare.CurrentExe.SendMsg("Refresh", MsgType.NavigateCmd);
            }
        }

        /// <summary>
        /// Unlike the other pbox handlers, this one does not check which mouse button was pressed.
        /// </summary>
        private void pboxReturn_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SysShare.AddWebBrowser(SysShare.EndCloseUrl);
        }

        private void URL_Leave(object sender, EventArgs e)
        {
            URL.CloseFormDropDown();
        }

        private void NavigateBar_MouseClick(object sender, MouseEventArgs e)
        {
            URL.CloseFormDropDown();
        }

        private void pboxQuery_Click(object sender, EventArgs e)
        {
            // With no browser instances there is nothing to host the search, so the click is
            // ignored.
            if (SysShare.exeList.Count == 0)
                return;

            SysShare.AddWebBrowser(txtSearch.GetSearchUrl);
        }

        private void pboxReturn_MouseLeave(object sender, EventArgs e)
        {
            mToolTip.Hide(this.Parent);
        }

        private void stopAndRefreshButton1_MouseHover(object sender, EventArgs e)
        {
            StopAndRefreshButton btn = sender as StopAndRefreshButton;
            // The text follows the current mode. Position is right of the button and 20 pixels
            // below its bottom edge: for the stop button at (83, 7) sized 32x28 that is X = 83 +
            // 32 = 115, Y = 7 + 28 + 20 = 55.
            if (btn.ControlType == StopAndRefreshButton.eControlType.Stop)
            {
                mToolTip.Show("停止", this.Parent, btn.Location.X + btn.Width, btn.Location.Y + btn.Height + 20);
            }
            else
            {
                mToolTip.Show("刷新", this.Parent, btn.Location.X + btn.Width, btn.Location.Y + btn.Height + 20);
            }
        }

        private void stopAndRefreshButton1_MouseLeave(object sender, EventArgs e)
        {
            mToolTip.Hide(this.Parent);
        }

        private void goBackButton1_MouseHover(object sender, EventArgs e)
        {
            mToolTip.Show("后退", this.Parent, goBackButton1.Location.X + goBackButton1.Width, goBackButton1.Location.Y + goBackButton1.Height + 20);
        }

        private void goBackButton1_MouseLeave(object sender, EventArgs e)
        {
            mToolTip.Hide(this.Parent);
        }

        private void goForwardButton1_MouseHover(object sender, EventArgs e)
        {
            mToolTip.Show("前进", this.Parent, goForwardButton1.Location.X + goForwardButton1.Width, goForwardButton1.Location.Y + goForwardButton1.Height + 20);
        }

        private void goForwardButton1_MouseLeave(object sender, EventArgs e)
        {
            mToolTip.Hide(this.Parent);
        }

        /// <summary>
        /// The mode flips at once, without waiting for the browser to report: Refresh sends
        /// RefreshCmd and switches to Stop, while Stop sends a NavigateCmd and switches to Refresh.
        /// The next RefreshNavigate sets the mode again from ReadyState.
        /// </summary>
        private void stopAndRefreshButton1_Click(object sender, EventArgs e)
        {
            if (stopAndRefreshButton1.ControlType == StopAndRefreshButton.eControlType.Refresh)
            {
                SysShare.CurrentExe.SendMsg("Refresh", MsgType.RefreshCmd);
                stopAndRefreshButton1.ControlType = StopAndRefreshButton.eControlType.Stop;
            }
            else
            {
                SysShare.CurrentExe.SendMsg("Stop", MsgType.NavigateCmd);
                stopAndRefreshButton1.ControlType = StopAndRefreshButton.eControlType.Refresh;
            }
        }

        private void goBackButton1_Click(object sender, EventArgs e)
        {
            SysShare.CurrentExe.SendMsg("GoBack", MsgType.GoBackCmd);
        }

        private void goForwardButton1_Click(object sender, EventArgs e)
        {
            SysShare.CurrentExe.SendMsg("GoForward", MsgType.GoForwardCmd);
        }

        private void gotoButton1_Click(object sender, EventArgs e)
        {
            if (SysShare.exeList.Count == 0)
                return;

            // Navigates to whatever address text the box currently holds.
            SysShare.NavigateToUrl(URL.GetUrl);
        }

        private void queryButton1_Click(object sender, EventArgs e)
        {
            if (SysShare.exeList.Count == 0)
                return;

            // The search URL comes from the search box and opens in a new browser rather than the
            // current one.
            SysShare.AddWebBrowser(txtSearch.GetSearchUrl);
        }
    }
}
