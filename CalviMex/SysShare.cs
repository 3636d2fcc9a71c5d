/*
 * A static hub for a tabbed browser window: it holds the shared status labels, zoom button,
 * panels, title and navigation bars, the page-label list and one exeContainer per opened page.
 * AddWebBrowser assigns the next tab id, adds a label through the title bar and calls
 * WebBrowserNavigate, which starts the page's process and appends its container to exeList.
 * NavigateToUrl, DeleteCurrentPage, DeleteAllPage and RefreshWebBrowser then act on whichever
 * container CurrentListIndex marks. Labels and containers are paired by the name "PageLabel_" plus
 * the container ID. The static UI fields must be assigned before any method runs, since every
 * method dereferences them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorsaVia;


namespace CalviMex
{
    public static class SysShare
    {
        public const string SmallPicFilePref = "qswbid_";
        public static ToolStripStatusLabel LoadIcon;
        public static ToolStripStatusLabel LoadStateStr;
        public static ToolStripButton CurrentZoomButton;
        public static MainPanel mainPanel;
        public static TitleBar titleBar;
        public static NavigateBar navigateBar;

        /// <summary>
        /// Tab labels in display order. DeleteCurrentPage uses a label's position here as an index
        /// into exeList.
        /// </summary>
        public static List<PageLabel> PageLabelList = new List<PageLabel>();
        /// <summary>
        /// Last tab id handed out. AddWebBrowser increments it before each use, so ids start at 1
        /// and are not reused until DeleteAllPage resets it.
        /// </summary>
        public static int MaxNo = 0;
        public static MainForm mainForm;
        public static List<exeContainer> exeList = new List<exeContainer>();
       
        public static bool IsMovePage = false;

        /// <summary>
        /// URL of the container most recently closed by DeleteCurrentPage.
        /// </summary>
        public static string EndCloseUrl = "";

        static int _currentlistindex = 0;

        public static int CurrentListIndex
        {
            get
            {
                return _currentlistindex;
            }
            // The old container's IsCurrent flag is cleared first, and a new value is taken only
            // if it is in range. For example, with three containers and index 1, setting 5 clears
            // exeList[1].IsCurrent but leaves the index at 1.
            set
            {
                if (_currentlistindex < exeList.Count)
                {
                     exeList[_currentlistindex].IsCurrent =false;    
                }

                if (value < exeList.Count&&value>=0)
                {
                    exeList[value].IsCurrent = true;
                     _currentlistindex = value; 
                }
            }
        }

        public static exeContainer CurrentExe
        {
            get
            {
                 // Null when exeList is empty, for example right after DeleteAllPage.
                 if(CurrentListIndex>=0&&CurrentListIndex<exeList.Count)
                 {
                      return exeList[CurrentListIndex];
                 }
                 else
                 {
                      return null;
                 }
            }
        }

        /// <summary>
        /// An empty or blank DefaultUrl is filled once from the machine-wide Internet Explorer
        /// start page and stored back into the setting; without that key or value, about:blank.
        /// </summary>
        static string GetIEUrl()
        {
            if (string.IsNullOrEmpty(SysSetHelper.Instance.DefaultUrl.Trim()))

            {
                Microsoft.Win32.RegistryKey key;
                key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Internet Explorer\\MAIN");
                string IEUrl = "about:blank";
                if (key != null)
                {
                    IEUrl = key.GetValue("Start Page", IEUrl).ToString();
                    key.Close();
                }
                SysSetHelper.Instance.DefaultUrl = IEUrl;
            }

            return SysSetHelper.Instance.DefaultUrl;
        }

        public static void AddWebBrowser(string webAddress)
        {
            MaxNo++;
            // The label gets the address as passed, before a null or empty address is replaced by
            // the default page.
            titleBar.AddPageLabel(MaxNo, webAddress);
            LoadIcon.Image = CalviMex.Properties.Resources.Loading;
            // The blank-page string gets a label and a finished status but no container or
            // process. Null or empty addresses open the default URL from GetIEUrl.
            if (webAddress != "空白页")
            {
                if (string.IsNullOrEmpty(webAddress))
                {
                    webAddress = GetIEUrl();
                }
                WebBrowserNavigate(webAddress, MaxNo);
                LoadStateStr.Text = "加载" + webAddress;
                navigateBar.InitNavigate(webAddress);
            }
            else
            {
                LoadIcon.Image = CalviMex.Properties.Resources.LoadEnd;
                LoadStateStr.Text = "完成";
            }

            // Selects the newest tab's container, the last one. A blank-page tab has none, so the
            // page shown before stays current.
            if (webAddress != "空白页")
            {
                SysShare.CurrentListIndex = SysShare.exeList.Count - 1;
            }
            titleBar.RefreshPageLabel();
        }

        public static void WebBrowserNavigate(string webAddress,int subid)
        {
            exeContainer econtainer = new exeContainer();
            econtainer.Dock = DockStyle.Fill;
            econtainer.ID = subid;
            // The right panel shows one container at a time. Clearing it only detaches the
            // previous tab's container, which stays in exeList.
            mainPanel.RightPanel.Controls.Clear();
            mainPanel.RightPanel.Controls.Add(econtainer);
            econtainer.ExeFilename = Application.StartupPath + @"\zenrilia.exe";
            econtainer.ZoomPer = SysSetHelper.Instance.ZoomPer;
            // The new page becomes the current one, so the zoom button shows its zoom.
            CurrentZoomButton.Text = "缩放：" + econtainer.ZoomPer + "%";
            econtainer.Arguments = mainForm.Handle.ToInt32() + @" " + subid + @" ZL_URL_START" + webAddress + "ZL_URL_END " + "" + SysSetHelper.Instance.ZoomPer + " " + SysSetHelper.Instance.IsSingleMode.ToString() + " " + SysSetHelper.Instance.IsPrivateMode.ToString();
            econtainer.Start();
            // Appended last, so AddWebBrowser's Count - 1 selects this container.
            exeList.Add(econtainer);
        }

        public static void NavigateToUrl(string address)
        {
            // Resets the current tab's label to a pending title and icon, then sends the navigate
            // message to the current container. CurrentExe must not be null here.
            foreach (PageLabel pagelabel in PageLabelList)
            {
                if (pagelabel.Name == "PageLabel_" + SysShare.CurrentExe.ID)
                {
                    pagelabel.DocumentTitle = "正在打开...";
                    pagelabel.SetIconImage = WebSiteLogo.GetWebSiteImage("");
                    break;
                }
            }

            SysShare.LoadIcon.Image = CalviMex.Properties.Resources.Loading;
            SysShare.LoadStateStr.Text = "加载" + address;

            SysShare.CurrentExe.SendMsg(address, MsgType.Navigate);
        }

        public static void DeleteCurrentPage(int id,bool isRefresh)
        {
            try
            {
                // fouceTag records whether the removed label had focus. fouceIndex ends at the
                // removed label's position, or at Count - 1 if no label matched.
                bool fouceTag = false;

                int fouceIndex = -1;
                foreach (PageLabel pagelabel in PageLabelList)
                {
                    fouceIndex++; 
                    if (pagelabel.Name == "PageLabel_" + id)
                    {
                        if (pagelabel.GotFouceState)
                        {
                            fouceTag=true;
                        }

                        // Each removal is followed by break, so the foreach does not continue over
                        // a changed list.
                        PageLabelList.Remove(pagelabel);
                        pagelabel.Dispose();
                        break;
                    }
                }
                foreach (exeContainer econtainer in SysShare.exeList)
                {
                    if (econtainer.ID == id)
                    {
                        SysShare.EndCloseUrl = econtainer.Url;
                        SysShare.exeList.Remove(econtainer);
                        econtainer.Close();
                        econtainer.Dispose();
                        break;
                    }
                }
                // Closing the last tab opens a fresh one on the default page.
                if (PageLabelList.Count == 0)
                {
                    AddWebBrowser(null);
                }
                else
                {
                    int ControlCount = titleBar.MidPanel.Controls.Count;
                    for (int i = ControlCount; i > 0; i--)
                    {
                        if (titleBar.MidPanel.Controls[i - 1].Name == "PageLabel_" + id)
                        {
                            titleBar.MidPanel.Controls.RemoveAt(i - 1);
                            break;
                        }
                    }

                    // Focus moves to the label before the removed one, or to the first label. For
                    // example, if tab 1 of 0, 1 and 2 is closed while focused, fouceIndex is 1,
                    // deleteFouceIndex is 0, and label 0 gets focus and CurrentListIndex 0.
                    int deleteFouceIndex = fouceIndex - 1;
                    if(deleteFouceIndex<0)
                    {
                        deleteFouceIndex=0;
                    }

                    // When the removed tab was not focused, the label that still has focus sets
                    // CurrentListIndex.
                    for (int i = 0; i < PageLabelList.Count; i++)
                    {
                        if (fouceTag&&deleteFouceIndex==i)
                        {
                            PageLabelList[i].GotFouceState = true;
                            CurrentListIndex = i;
                        }
                        else
                        {
                            if (PageLabelList[i].GotFouceState == true)
                            {
                                CurrentListIndex = i;
                            }
                        }
                        titleBar.MidPanel.Controls.Add(PageLabelList[i]);
                    }


                    titleBar.RefreshPageLabel();
                    mainForm.navigateBar1.RefreshNavigate();

                    // Shows the newly current container in the right panel and syncs the zoom text
                    // and progress bar.
                    if (isRefresh)
                    {
                        RefreshWebBrowser();

                    }
                }
            }
            catch (Exception ee)
            {
                // Any exception is shown in a message box and not rethrown.
                MessageBox.Show(ee.Message+"\n"+ee.TargetSite+"\n"+ee.HelpLink);
            }
        }

        public static void DeleteAllPage()
        {
            // This clears the old IsCurrent flag while containers still exist. Once the lists are
            // emptied, the index stays 0.
            CurrentListIndex = 0;

            MaxNo = 0;
            int PageLabelCount = PageLabelList.Count;
            // Removal runs back to front so the indices of items not yet removed stay valid.
            for (int i = PageLabelCount; i > 0; i--)
            {
                PageLabel pagelabel = PageLabelList[i - 1];
                PageLabelList.Remove(pagelabel);
                pagelabel.Dispose();
            }

            int exeListCount = exeList.Count;
            CurrentListIndex = 0;
            for (int i = exeListCount; i > 0; i--)
            {
                exeContainer exebrowser = exeList[i - 1];
                exeList.Remove(exebrowser);
                exebrowser.Close();
                exebrowser.Dispose();
            }
            // Only controls whose name contains "PageLabel_" are removed, so other title-bar
            // controls stay. No new tab is opened afterwards.
            int ControlCount = titleBar.MidPanel.Controls.Count;
            for (int i = ControlCount; i > 0; i--)
            {
                if (titleBar.MidPanel.Controls[i - 1].Name.Contains("PageLabel_"))
                {
                    titleBar.MidPanel.Controls.RemoveAt(i - 1);
                }
            }
            titleBar.RefreshPageLabel();
        }

        public static void RefreshWebBrowser()
        {
            // CurrentExe must not be null. The progress bar mirrors that container's stored
            // progress state.
            mainPanel.RightPanel.Controls.Clear();
            mainPanel.RightPanel.Controls.Add(SysShare.CurrentExe);
            CurrentZoomButton.Text = "缩放：" + SysShare.CurrentExe.ZoomPer + "%";
            if (SysShare.CurrentExe.ShowProgress)
            {
                mainForm.ShowProgress();
                mainForm.ProgressChanged(SysShare.CurrentExe.Maximumprogress, SysShare.CurrentExe.CurrentProgress, false);
            }
            else
            {
                mainForm.HideProgress();
            }
        }

    }
}
