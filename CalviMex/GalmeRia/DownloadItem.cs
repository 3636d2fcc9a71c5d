/*
 * Shows one download as a row of a list and runs that download on a background thread through its
 * DownloadClass. The constructor hands the row's progress bar, status label and two icon boxes to
 * the DownloadClass, so the transfer can update them itself. ShowState feeds StateChange, which
 * sets the status text, the inline links and the icons for state 0 (paused), 1 (downloading), 2
 * (finished) and 3 (error). DownLoad stores the task and starts a thread; StopThread sets IsStop
 * and waits for that thread. Menu items and links open, unpack, delete or restart the file, and
 * every delete path ends in Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static CalviMex.SysData;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace GalmeRia
{
    public partial class DownloadItem : UserControl
    {
        /// <summary>
        /// Thread started by the latest DownLoad call; StopThread joins it. Each DownLoad call
        /// replaces it, and every thread started is also added to Task.DownloadThreadList.
        /// </summary>
        private Thread _Thread;
        /// <summary>
        /// Background drawn while the row is selected. DrawHitImage disposes the previous bitmap
        /// and draws a new one at the row's current size.
        /// </summary>
        private Bitmap _HitImage;
        /// <summary>
        /// Lets StateChange marshal itself onto the UI thread when the download thread changes the
        /// state.
        /// </summary>
        private delegate void StateChangeDelegate(int state);
        /// <summary>
        /// Last value given to ShowState. It starts at 0, and the constructor sets dlClass.State,
        /// not this field.
        /// </summary>
        private int _showState = 0;
        /// <summary>
        /// Holds the file name, folder, URL, byte counts and stop flag that every handler below
        /// reads.
        /// </summary>
        public DownloadClass dlClass;
        private bool _IsActive;
        private bool _IsSelete;
        private int _Index;

        #region "构造函数"
        /// <summary>
        /// Rebuilds a row from a saved task: name, URL, folder, size text, state, finished flag and
        /// the byte counts.
        /// </summary>
        public DownloadItem(string fileName, string downloadUrl, string folderPath,
            string downloadFileSize, int downloadState, bool isOver, long downloadBytes, long downloadTotalBytes)
        {
            // Must run first, because the DownloadClass is given the controls it creates.
            InitializeComponent();
            dlClass = new DownloadClass(this.progressBar1, this.labState, pBoxStop, this.pboxOver);
            dlClass.MyItem = this;
            dlClass.FileName = fileName;
            dlClass.FolderPath = folderPath;
            dlClass.DownloadUrl = downloadUrl;
            dlClass.FileSize = downloadFileSize;
            dlClass.TotalBytes = downloadTotalBytes;
         
            // Keeps the downloaded count from passing the total; for example, 120 saved bytes of a
            // 100-byte total are loaded as 100.
            if (downloadBytes <= downloadTotalBytes)
            {
                dlClass.CurrentBytes = downloadBytes;
            }
            else
            {
                dlClass.CurrentBytes = downloadTotalBytes;
            }

            dlClass.IsOver = isOver;
            this.labFileName.Text = dlClass.FileName;
            dlClass.State = downloadState;
            // A deleted row stops its download and leaves the list of live rows, or a later Load
            // would show it in place of a new one.
            this.Disposed += delegate { dlClass.IsStop = true; Task.RemoveDownloadItem(this); };
        }
        #endregion

        #region "属性"
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName
        {
            get
            {
                return dlClass.FileName;
            }
        }

        /// <summary>
        /// 存放路径
        /// </summary>
        public string FolderPath
        {
            get
            {
                return dlClass.FolderPath;
            }
        }

        /// <summary>
        /// 下载地址
        /// </summary>
        public string DownloadUrl
        {
            get
            {
                return dlClass.DownloadUrl;
            }
        }
         
        /// <summary>
        /// 显示状态
        /// </summary>
        public int ShowState
        {
            get
            {
                return _showState;
            }
            set
            {
                // The value is stored before the display changes. A value outside 0 to 3, or 2
                // while IsOver is false, is stored but leaves the display as it was.
                _showState = value;
                StateChange(value);
            }
        }

        /// <summary>
        /// 控件状态改变
        /// </summary>
        /// <param name="state"></param>
        private void StateChange(int state)
        {
            // A deleted row has no window left to show the state of its stopping download.
            if (this.IsDisposed)
                return;
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the download thread waits here until the UI thread has
                // updated the row.
                this.Invoke(new StateChangeDelegate(StateChange), new object[] { state });
            }
            else
            {
                //暂停下载--停止状态
                if (state == 0)
                {
                    // The paused text shows the total size and the downloaded bytes formatted by
                    // CalculateFileSize.
                    labState.Text = "暂停下载 大小：" + dlClass.FileSize + "已下载：" + dlClass.CalculateFileSize(dlClass.CurrentBytes);
                    
                    labJY.Visible = false;
                    labOpen.Visible = false;
                    labOpenDir.Visible = false;
                   
                    // Both the maximum and the value pass through ProgressValue, so they share one
                    // scale.
                    progressBar1.Maximum = dlClass.ProgressValue(dlClass.TotalBytes);
                    progressBar1.Value = dlClass.ProgressValue(dlClass.CurrentBytes);
                    this.pBoxStop.Visible = true;
                    // While paused, the button shows the start image, and a click on it resumes.
                    this.pBoxStop.Image = CalviMex.Properties.Resources.start;
                    this.pboxOver.Visible = true;
                    this.pboxOver.Image = CalviMex.Properties.Resources.hold;
                }
                else if (state == 1)
                {
                    labState.Text = "正在下载";

                    labJY.Visible = false;
                    labOpen.Visible = false;
                    labOpenDir.Visible = false;
                 
                    progressBar1.Maximum = dlClass.ProgressValue(dlClass.TotalBytes);
                    progressBar1.Value = dlClass.ProgressValue(dlClass.CurrentBytes);
                    this.pBoxStop.Visible = true;
                    this.pBoxStop.Image = CalviMex.Properties.Resources.stop;
                    this.pboxOver.Visible = true;
                    this.pboxOver.Image = CalviMex.Properties.Resources.down;
                }
                else if (state == 2 && dlClass.IsOver)
                {
                    labState.Text = "完成 大小：" + dlClass.FileSize;
                    //压缩文件
                    if (dlClass.FileName.ToLower().Contains(".rar") || dlClass.FileName.ToLower().Contains(".zip"))
                    {
                        labJY.Visible = true;
                    }
                    else
                    {
                        labJY.Visible = false;
                    }
                    labOpen.Visible = true;
                    labOpenDir.Visible = true;
                    this.Refresh();
                    progressBar1.Maximum = dlClass.ProgressValue(dlClass.TotalBytes);
                    // A finished download always shows a full bar, whatever CurrentBytes holds.
                    progressBar1.Value = progressBar1.Maximum;
                    this.pBoxStop.Visible = false;
                    this.pboxOver.Visible = true;
                    this.pboxOver.Image = CalviMex.Properties.Resources.over;
                }
                else if (state == 3)
                {
                    labState.Text = "下载错误";
                    
                    labJY.Visible = false;
                    labOpen.Visible = false;
                    labOpenDir.Visible = false;
                 
                    progressBar1.Maximum = dlClass.ProgressValue(dlClass.TotalBytes);
                    progressBar1.Value = dlClass.ProgressValue(dlClass.CurrentBytes);
                    // The pause/start button is hidden on error, and the start menu item acts only
                    // in state 0, so an errored row restarts only through the redownload item.
                    this.pBoxStop.Visible = false;
                    this.pboxOver.Visible = true;
                    this.pboxOver.Image = CalviMex.Properties.Resources.error;
                }
            }
        }

        /// <summary>
        /// 激活
        /// </summary>
        public bool IsActive
        {
            get 
            {
                return _IsActive;
            }
            set 
            {
                _IsActive = value;
                // While the row is active, it takes a fixed light blue. When it becomes inactive,
                // it returns to the alternating colour that Index decides.
                if (_IsActive)
                {
                    this.BackColor = Color.FromArgb(221, 240, 254);
                }
                else
                {
                    SetBackColor();
                }
            }
        }

        /// <summary>
        /// 选中
        /// </summary>
        public bool IsSelete
        {
            get 
            {
                return _IsSelete;
            }
            set 
            {
                // Selecting a row first clears the flag and the background image on each row in
                // Task.DownloadItemList, this row included. The nested false assignments skip this
                // branch, so they do not recurse. Setting false only clears the flag and keeps the
                // image.
                if (value)
                {
                    foreach (DownloadItem dl in Task.DownloadItemList)
                    {
                        dl.BackgroundImage = null;
                        dl.IsSelete = false;
                    }
                    DrawHitImage();
                    this.BackgroundImage = _HitImage;
                }
                _IsSelete = value;
            }
        }

        /// <summary>
        /// 索引值
        /// </summary>
        public int Index
        {
            get 
            { 
                return _Index; 
            }
            set 
            {
                _Index = value;
                SetBackColor();
            }
        }
        
        /// <summary>
        /// 根据索引值设置背景色
        /// </summary>
        private void SetBackColor()
        {
            // Odd indexes get a pale blue and even ones white; for example, index 3 is tinted and
            // index 4 is white.
            if (_Index % 2 == 1)
            {
                this.BackColor = Color.FromArgb(230, 244, 253); 
            }
            else
            {
                this.BackColor = Color.White;
            }
        }
        #endregion

        #region "函数"
        /// <summary>
        /// 绘制选中时的图像
        /// </summary>
        private void DrawHitImage()
        {
            if (_HitImage != null)
            {
                _HitImage.Dispose();
            }
            // The bitmap matches the row's size at the time of selection. After a resize, it keeps
            // the old size until the row is selected again.
            _HitImage = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(_HitImage);
            Pen p = new Pen(Color.FromArgb(238, 238, 238));
            //已下载的文件底部加上一根横线
            g.DrawLine(p, 0, this.Height - 1, this.Width, this.Height - 1);
            Rectangle recS = new Rectangle(1, 1, this.Width - 1, this.Height - 1);
            Rectangle recSmall = new Rectangle(1, 1, this.Width - 3, this.Height - 2);
            Pen pen = new Pen(Color.FromArgb(51, 153, 255));
            // The row is filled with a vertical gradient from pale to deeper blue. A blue border
            // is drawn on the inset rectangle, two pixels narrower, so its right and bottom edges
            // stay inside the bitmap.
            LinearGradientBrush lBrush = new LinearGradientBrush(recS, Color.FromArgb(230, 244, 253), Color.FromArgb(196, 225, 255), LinearGradientMode.Vertical);
            g.FillRectangle(lBrush, recS);
            g.DrawRectangle(pen, recSmall);
        }
        #endregion

        #region "事件"
        //载入
        private void DownloadItem_Load(object sender, EventArgs e)
        {
            // The icon is chosen by a lowercase substring test in this order. A name such as
            // "x.iso.zip" matches ".iso" first and gets the disc icon.
            if (dlClass.FileName.ToLower().Contains(".iso"))
            {
                this.pBoxFileIcon.Image = CalviMex.Properties.Resources.ISOICO.ToBitmap();
            }
            else if (dlClass.FileName.ToLower().Contains(".rar") || dlClass.FileName.ToLower().Contains(".zip"))
            {
                this.pBoxFileIcon.Image = CalviMex.Properties.Resources.RARICO.ToBitmap();
            }
            else
            {
                this.pBoxFileIcon.Image = SystemIcons.Application.ToBitmap();
            }
        }
        
        //鼠标进入
        private void All_MouseEnter(object sender, EventArgs e)
        {
            // Every child control and the menu share this handler, so entering any of them
            // highlights the whole row.
            IsActive = true;
        }

        //鼠标离开
        private void All_MouseLeave(object sender, EventArgs e)
        {
            // Mono raises the menu's MouseLeave after a delete item has disposed the row.
            if (this.IsDisposed)
                return;
            // Moving from the row onto a child raises the row's MouseLeave. The screen cursor is
            // tested against each of the ten child controls, and the highlight drops only when it
            // lies over none of them.
            Rectangle rect1 = this.labFileName.RectangleToScreen(this.labFileName.ClientRectangle);
            if (!rect1.Contains(Cursor.Position))
            {
                Rectangle rect2 = this.labState.RectangleToScreen(this.labState.ClientRectangle);
                if (!rect2.Contains(Cursor.Position))
                {
                    Rectangle rect3 = this.labJY.RectangleToScreen(this.labJY.ClientRectangle);
                    if (!rect3.Contains(Cursor.Position))
                    {
                        Rectangle rect4 = this.labOpen.RectangleToScreen(this.labOpen.ClientRectangle);
                        if (!rect4.Contains(Cursor.Position))
                        {
                            Rectangle rect5 = this.labOpenDir.RectangleToScreen(this.labOpenDir.ClientRectangle);
                            if (!rect5.Contains(Cursor.Position))
                            {
                                Rectangle rect6 = this.pBoxFileIcon.RectangleToScreen(this.pBoxFileIcon.ClientRectangle);
                                if (!rect6.Contains(Cursor.Position))
                                {
                                    Rectangle rect7 = this.pBoxClose.RectangleToScreen(this.pBoxClose.ClientRectangle);
                                    if (!rect7.Contains(Cursor.Position))
                                    {
                                        Rectangle rect8 = this.pboxOver.RectangleToScreen(this.pboxOver.ClientRectangle);
                                        if (!rect8.Contains(Cursor.Position))
                                        {
                                            Rectangle rect9 = this.progressBar1.RectangleToScreen(this.progressBar1.ClientRectangle);
                                            if (!rect9.Contains(Cursor.Position))
                                            {
                                                Rectangle rect10 = this.pBoxStop.RectangleToScreen(this.pBoxStop.ClientRectangle);
                                                if (!rect10.Contains(Cursor.Position))
                                                {
                                                    IsActive = false;
                                                }
                                            }
                                        }                                 
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //鼠标点击
        private void All_MouseClick(object sender, MouseEventArgs e)
        {
            // A click anywhere on the row or its labels selects this row and clears every other
            // registered row.
            IsSelete = true;
        }
        #endregion

        #region "下载函数"
        /// <summary>
        /// 开启下载
        /// </summary>
        public void DownLoad()
        {
            // The row is registered once and the main form refreshed before the download thread starts.
            if (!Task.DownloadItemList.Contains(this))
                Task.DownloadItemList.Add(this);
            // A resumed row is still stored as paused; stored as downloading, RefreshMainForm
            // counts it and the main window's download button shows the running download.
            Download.UpdateItem(dlClass.FileName, dlClass.DownloadUrl, dlClass.FolderPath, dlClass.FileSize, false, dlClass.CurrentBytes, dlClass.TotalBytes, 1);
            Task.RefreshMainForm();

            // Each call starts a new thread. It is a background thread, so it does not keep the
            // process alive at exit.
            _Thread = new Thread(new ThreadStart(dlClass.DownloadFile));
            _Thread.IsBackground = true;
            _Thread.Start();
            Task.DownloadThreadList.Add(_Thread);
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        private bool DeleteFile()
        {
            // A download still running holds the ".own" file open, so it is stopped first.
            StopThread();
            // The file path is the folder and the name joined with a backslash; the ".own" file
            // uses the same path plus that suffix.
            string filepath = dlClass.FolderPath + "\\" + dlClass.FileName;
            if (System.IO.File.Exists(filepath))
            {
                try
                {
                    System.IO.File.Delete(filepath);
                }
                catch
                {
                    // When the file can't be deleted, a message is shown and false returned, so
                    // callers that check the result stop there.
                    MessageBox.Show("文件删除失败!");
                    return false;
                }
            }
            // Removes the ".own" file kept beside the download. When the main file cannot be
            // deleted, the method returns false before this, and the ".own" file stays.
            if (System.IO.File.Exists(filepath + ".own"))
            {
                try
                {
                    System.IO.File.Delete(filepath + ".own");
                }
                catch
                {
                    MessageBox.Show("文件删除失败!");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Stops the download thread if it still runs and waits for its end, so that no second
        /// thread and no deletion meets it at the file. It reports its state through Invoke, so
        /// messages are pumped meanwhile.
        /// </summary>
        private void StopThread()
        {
            dlClass.IsStop = true;
            // When no thread was ever started, _Thread is null and this returns at once; an ended
            // thread joins at once.
            while (_Thread != null && !_Thread.Join(10))
            {
                Application.DoEvents();
            }
        }
        #endregion

        #region "右键菜单事件"

        //重新下载
        private void tsMenuItemReDownload_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user agrees to delete the downloaded file.
            if (MessageBox.Show("重新下载会删除已下载的文件，是否继续？", "提醒信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A failed delete leaves the row and its state untouched.
                if (!DeleteFile())
                    return;
                ShowState = 1;
                // The byte count is reset only after ShowState has drawn the resumed view, so that
                // view still shows the old progress.
                dlClass.CurrentBytes = 0;
                // StopThread, inside DeleteFile, left IsStop set, so it is cleared before the new
                // thread starts.
                dlClass.IsStop = false;
                DownLoad();
            }
        }
        //解压打开
        private void tsMenuItemDecompression_Click(object sender, EventArgs e)
        {
            try
            {
                // When the key is missing, key is null, and the exception is caught below, giving
                // the same message as a missing archiver.
                RegistryKey key = Registry.ClassesRoot.OpenSubKey("Applications\\WinRAR.exe\\shell\\open\\command");
                // The default value is read and its quotes removed. For example, a quoted program
                // path followed by "%1" becomes the bare path followed by %1, and the next step
                // cuts after the first "exe".
                string value = key.GetValue("").ToString().Trim().Replace("\"", "");
                if (value.Contains("WinRAR.exe"))
                {
                    value = value.Substring(0, value.IndexOf("exe") + 3);
                    // Only the folder is checked here. The archiver receives the full file path in
                    // quotes, so spaces in the path survive.
                    if (Directory.Exists(dlClass.FolderPath))
                    {
                        Process.Start(value, "\"" + dlClass.FolderPath + "\\" + dlClass.FileName + "\"");
                    }
                    else
                    {
                        MessageBox.Show("无法解压打开该文件，可能文件不存在！");
                    }
                }
                else
                {
                    MessageBox.Show("无法解压打开文件，请检查电脑有没有安装WINRAR压缩软件？");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("无法解压打开文件，请检查电脑有没有安装WINRAR压缩软件？");
            }
        }

        //打开
        private void tsMenuItemOpen_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(dlClass.FolderPath + "\\" + dlClass.FileName))
            {
                // The file is passed to explorer.exe, so the shell picks the program that opens
                // it.
                Process.Start("explorer.exe", dlClass.FolderPath + "\\" + dlClass.FileName);
            }
            else
            {
                MessageBox.Show("无法打开下载的文件！");
            }
        }

        //打开所在目录
        private void tsMenuItemOpenDirectory_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(dlClass.FolderPath))
            {
                Process.Start("explorer.exe", dlClass.FolderPath);
            }
            else
            {
                MessageBox.Show("无法打开该文件夹，可能文件夹不存在！");
            }
        }
        
        //删除任务
        private void tsMenuItemDelMission_Click(object sender, EventArgs e)
        {
            // Removes the saved record first. Dispose then raises Disposed, which sets IsStop and
            // unregisters the row without waiting for the thread.
            Download.DeleteItem(dlClass.FileName, dlClass.DownloadUrl, dlClass.FolderPath);
            this.Dispose();
        }

        //删除任务和文件
        private void tsMenuItemDelMissionAndFile_Click(object sender, EventArgs e)
        {
            // The result is not checked, so the task is removed even when the file could not be
            // deleted.
            DeleteFile();
            Download.DeleteItem(dlClass.FileName, dlClass.DownloadUrl, dlClass.FolderPath);
            this.Dispose();
        }
     
        //暂停下载
        private void tsMenuItemStopDownload_Click(object sender, EventArgs e)
        {
            // Only a running download pauses; finished and errored rows are left alone.
            if (ShowState == 0)
            {
                return;
            }
            else if (ShowState == 1)
            {
                // The view changes at once. The thread only sees IsStop and is not joined here; a
                // later resume waits for it in StopThread.
                ShowState = 0;
                dlClass.IsStop = true;
            }
          
        }

        //开始下载
        private void tsMenuItemStartDownload_Click(object sender, EventArgs e)
        {
            //停止下载--开始
            if (ShowState == 0)
            {
                // The paused thread is joined before DownLoad starts another, and IsStop is
                // cleared after the wait, since StopThread sets it.
                ShowState = 1;
                StopThread();
                dlClass.IsStop = false;
                DownLoad();
            }
        }

        //浏览下载页面
        private void tsMenuItemBrowserPage_Click(object sender, EventArgs e)
        {
            string urlFolder = this.DownloadUrl.Substring(0, this.DownloadUrl.LastIndexOf('/'));//文件夹路径
            if (urlFolder.Contains("http://"))
            {
                urlFolder = urlFolder.Replace("http://", "");
            }
            string[] urlParts = urlFolder.Split('/');
            string pageUrl = "";
            for (int partCount = urlParts.Length; partCount >= 1; partCount--)
            {
                pageUrl = "";
                for (int i = 0; i < partCount; i++)
                {
                    // The first part is the host, so it takes the scheme prefix, and each later
                    // part is joined with a slash.
                    pageUrl += (i == 0 ? "http://" : "/") + urlParts[i];
                }
                //判断文件夹是否存在:是否请求成功(有效网址)
                HttpWebRequest objRequest = null;
                HttpWebResponse objResponse = null;
                string contentType = "";

                try
                {
                    // Each request runs synchronously on the UI thread, and any failure is
                    // swallowed, which leaves contentType empty so the next shorter prefix is
                    // tried.
                    objRequest = (HttpWebRequest)HttpWebRequest.Create(pageUrl);
                    objResponse = (HttpWebResponse)objRequest.GetResponse();
                    contentType = objResponse.ContentType;
                    objResponse.Close();
                }
                catch { }
                // Only this exact Content-Type string stops the search. Otherwise the loop ends on
                // the host alone, the last prefix tried.
                if (contentType == "text/html; charset=utf-8")
                {
                    break;
                }
            }
            if (string.IsNullOrEmpty(pageUrl))
            {
                pageUrl = "http://" + urlParts[0];
            }
            // The chosen address is shown inside the main window rather than in an outside
            // browser.
            Task.MainForm.ShowDownloadPage(pageUrl);
        }
        
        //复制下载地址
        private void tsMenuItemCopyDownloadUrl_Click(object sender, EventArgs e)
        {
            // Copies the full download URL, the same string that the browse item trims.
            Clipboard.SetText(dlClass.DownloadUrl);
            MessageBox.Show("已复制到剪贴板", "下载", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        
        //文件属性
        private void tsMenuItemFileAttribute_Click(object sender, EventArgs e)
        {
            // Passes the full file path built the same way as in DeleteFile.
            FileProperties.Show(dlClass.FolderPath + "\\" + dlClass.FileName);
        }
        #endregion

        //删除
        private void pBoxClose_Click(object sender, EventArgs e)
        {
            // Yes removes the task and the file, No removes only the task, and Cancel does
            // nothing.
            DialogResult Result = MessageBox.Show("您确认要删除所选中的任务吗?\n如果想同时删除任务及文件,请按“是”按钮；\n如果只删除任务,请按“否”按钮；\n如果不想删除任务,请按“取消”按钮。", "下载", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
            if (Result != DialogResult.Cancel)
            {
                if (Result == DialogResult.Yes)
                {
                    // The delete result is not checked, so the task goes even when the file stays.
                    DeleteFile();
                }
                Download.DeleteItem(dlClass.FileName, dlClass.DownloadUrl, dlClass.FolderPath);
                this.Dispose();
            }
        }

        //暂停或开始
        private void pBoxStop_Click(object sender, EventArgs e)
        {
            //停止下载--开始
            if (ShowState == 0)
            {
                // One button toggles both ways: resuming waits for the old thread and starts a new
                // one, and pausing only sets the flag.
                ShowState = 1;
                StopThread();
                dlClass.IsStop = false;
                this.DownLoad();
            }
            else if (ShowState == 1)
            {
                ShowState = 0;
                dlClass.IsStop = true;
            }
        }

        //打开文件夹
        private void labOpenDir_Click(object sender, EventArgs e)
        {
            // The inline links reuse the menu handlers; those handlers ignore sender, so passing
            // null is enough.
            this.tsMenuItemOpenDirectory_Click(null, EventArgs.Empty);
        }

        //打开
        private void labOpen_Click(object sender, EventArgs e)
        {
            this.tsMenuItemOpen_Click(null, EventArgs.Empty);
        }

        //解压
        private void labJY_Click(object sender, EventArgs e)
        {
            this.tsMenuItemDecompression_Click(null, EventArgs.Empty);
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calls StateChange directly, so _showState keeps its old value, and the finished view
            // appears only if IsOver is set.
            StateChange(2);
        }
    }
}
