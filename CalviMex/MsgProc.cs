/*
 * Applies string messages from hosted tabs to shared state. Each handler takes a tab id and a text
 * payload, finds the matching exeContainer in SysShare.exeList or PageLabel in
 * SysShare.PageLabelList, and updates it. Changes that show in the shell, such as the progress
 * bar, status bar and navigation bar, reach the MainForm passed to the constructor only when the
 * id belongs to SysShare.CurrentExe. Background tabs therefore keep their state without redrawing
 * the window. Payload fields are joined by '@' or by "@End@".
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DorsaVia;

namespace CalviMex
{
    public class MsgProc
    {
        MainForm mainform;
        public MsgProc(MainForm mform)
        {
            this.mainform = mform;
        }
        /// <summary>
        /// Labels are matched by name, so id 7 finds "PageLabel_7". The same text then becomes the
        /// title of the tab's container. Each loop stops at its first match.
        /// </summary>
        public void RefreshPageLabel(int id, string msg)
        {
            foreach (PageLabel p in SysShare.PageLabelList)
            {
                if (p.Name == "PageLabel_" + id)
                {
                    p.DocumentTitle = msg;
                    break;
                }
            }
            foreach (exeContainer e in SysShare.exeList)
            {
                if (e.ID == id)
                {
                    e.Title = msg;
                    break;
                }
            }
        }
        /// <summary>
        /// The payload is passed to WebSiteLogo.GetWebSiteImage, and the returned image becomes the
        /// label icon.
        /// </summary>
        public void SetPageLabelIcon(int id, string msg)
        {
            foreach (PageLabel p in SysShare.PageLabelList)
            {
                if (p.Name == "PageLabel_" + id)
                {
                    p.SetIconImage = WebSiteLogo.GetWebSiteImage(msg);
                    break;
                }
            }
        }
        /// <summary>
        /// bool.Parse accepts only "True" or "False", ignoring case and surrounding spaces. The
        /// shell's bar is shown or hidden only for the current tab.
        /// </summary>
        public void SetShowProgress(int id, string msg)
        {
            foreach (exeContainer e in SysShare.exeList)
            {
                if (e.ID == id)
                {
                    e.ShowProgress = bool.Parse(msg);

                    if (SysShare.CurrentExe != null && SysShare.CurrentExe.ID == e.ID)
                    {
                        if (msg == bool.TrueString)
                        {
                            this.mainform.ShowProgress();
                        }
                        else
                        {
                            this.mainform.HideProgress();
                        }
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// The payload must be a decimal integer for int.Parse.
        /// </summary>
        public void SetSubHandle(int id, string msg)
        {
            foreach (exeContainer e in SysShare.exeList)
            {
                if (e.ID == id)
                {
                    e.SubHandle = int.Parse(msg);
                    break;
                }
            }
        }
        /// <summary>
        /// Messages for tabs other than the current one are dropped. Text containing "完成" sets the
        /// finished icon, text containing "加载出错" sets the error icon, and any other text keeps the
        /// icon.
        /// </summary>
        public void SetStatusBar(int id, string msg)
        {
            if (SysShare.CurrentExe == null)
            {
                return;
            }
            if (SysShare.CurrentExe.ID == id)
            {
                SysShare.LoadStateStr.Text = msg;
                if (msg.Contains("完成"))
                {
                    SysShare.LoadIcon.Image = global::CalviMex.Properties.Resources.LoadEnd;
                }
                else if (msg.Contains("加载出错"))
                {
                    SysShare.LoadIcon.Image = global::CalviMex.Properties.Resources.LoadError;
                }
            }
        }
        public void ProgressChanged(int id, string msg)
        {
            // Format is max@current@complete. For example, "10000@2500@False" gives a maximum of
            // 10000, a current value of 2500 and not complete.
            string[] vals = msg.Split('@');
            bool isComplite = true;
            int currentProgress = 0;
            int MaximumProgress = 10000;
            
            if (vals.Length >= 3)
            {
                // Only the exact text "True" counts as complete.
                isComplite = vals[2] == "True";
                // If the maximum fails to parse, it stays at 10000 and the current value stays at
                // 0. If only the current value fails, it stays at 0.
                try
                {
                    MaximumProgress = int.Parse(vals[0]);
                    currentProgress = int.Parse(vals[1]);                    
                }
                catch
                {
                }
            }
            else
            {
                return;
            }

            foreach (exeContainer e in SysShare.exeList)
            {
                if (e.ID == id)
                {
                    // A zero or negative value leaves the tab's stored value unchanged, but the
                    // raw values are still forwarded to the main form below.
                    if (MaximumProgress > 0)
                    {
                        e.Maximumprogress = MaximumProgress;
                    }
                    if (currentProgress > 0)
                    {
                        e.CurrentProgress = currentProgress;
                    }

                    if (SysShare.CurrentExe != null)
                    {
                        if (SysShare.CurrentExe.ID == e.ID)
                        {
                            this.mainform.ProgressChanged(
                                MaximumProgress,
                                currentProgress,
                                isComplite);
                        }
                    }
                    break;
                }
            }
        }
        public void RefreshNavigate(IntPtr subhandle, int id, string msg)
        {
            // "@End@" splits fields: url@End@back@End@forward@End@readyState@End@zoom. A shorter
            // message updates no tab but still refreshes the bar for the current tab.
            string[] vals = msg.Split(new string[] { "@End@" }, StringSplitOptions.None);
            if (vals.Length >= 5)
            {
                foreach (exeContainer e in SysShare.exeList)
                {
                    if (e.ID == id)
                    {
                        // The sub-handle comes from the message parameter, not from the payload.
                        e.SubHandle = subhandle.ToInt32();
                        e.Url = vals[0];
                        e.CanGoBack = vals[1] == "True";
                        e.CanGoForward = vals[2] == "True";
                        try
                        {
                            // The text is parsed ignoring case. An unknown name keeps the previous
                            // state.
                            e.ReadyState = (WebBrowserReadyState)Enum.Parse(typeof(WebBrowserReadyState), vals[3], true);
                        }
                        catch
                        { 
                        }
                        try
                        {
                            // A non-numeric zoom keeps the previous value.
                            e.ZoomPer = int.Parse(vals[4]);
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
            }
            if (SysShare.CurrentExe != null && SysShare.CurrentExe.ID == id)
            {
                this.mainform.navigateBar1.RefreshNavigate();
            }

        }
        /// <summary>
        /// The id is not used; the payload goes unchanged to SysShare.AddWebBrowser.
        /// </summary>
        public void AddWebBrowser(int id, string msg)
        {
            SysShare.AddWebBrowser(msg);
        }
        public void ScriptErrorManager(string msg)
        {
            //url@End@error@End@line
            string[] texts = msg.Split(new string[] { "@End@" }, StringSplitOptions.None);
            if (texts.Length < 3)
            {
                return;
            }
            // The page may report an empty or relative source address.
            Uri source = new Uri(texts[0], UriKind.RelativeOrAbsolute);
            string errorMsg = texts[1];
            // A missing or non-numeric line number is reported as 0.
            int line = 0;
            try
            {
                line = int.Parse(texts[2]);
            }
            catch
            { 
            }
            CalviMex.ScriptErrorManager.Instance.RegisterScriptError(source, errorMsg, line);
        }
        public void DownLoad(int id, string msg)
        {
            // Fields are name@End@address@End@folder, as the page's download dialog sends them and
            // Task.Add takes them; a ';' inside a field stays. Extra fields are ignored. The item is
            // always queued but shown only if the download form exists.
            string[] vals = msg.Split(new string[] { "@End@" }, StringSplitOptions.None);
            if (vals.Length < 3)
            {
                return;
            }
            string fileName = vals[0];
            string url = vals[1];
            string folderPath = vals[2];
            GalmeRia.DownloadItem item = GalmeRia.Task.Add(fileName, url, folderPath, "", 1, false, 0, 1024);            
            if (GalmeRia.Task.DownloadForm != null && item != null)
            {
                GalmeRia.Task.DownloadForm.AddDownloadItem(item);
            }
        }

    }


}
