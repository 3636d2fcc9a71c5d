/*
 * Shows the download rows in the download manager window and keeps them in step with the shared
 * Task registry and the SysData.Download store. On load it rebuilds the list from stored rows,
 * reattaching items still held in Task.DownloadItemList instead of creating duplicates. The add
 * button creates new items through Task.Add, and clearing disposes the rows and empties the store.
 * Closing only detaches the rows, so running items survive until the window opens again. After
 * adding or loading, the rows are renumbered from the newest down.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DorsaVia;
using CalviMex;

namespace GalmeRia
{
    public partial class FormDownload : GForm
    {
        public FormDownload()
        {
            InitializeComponent();
            // Registering itself lets other code reach the open window; FormDownload_FormClosed
            // sets it back to null.
            Task.DownloadForm = this;
        }
        /// <summary>
        /// 添加下载
        /// </summary>
        private void pBoxAdd_Click(object sender, EventArgs e)
        {
            FormSetDownload form = new FormSetDownload();
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The URL goes either to a WebBrowser navigation or to Task.Add; a null from
                // Task.Add adds no row.
                if (form.IsIEDownload)
                {
                    WebBrowser web = new WebBrowser();
                    web.Navigate(form.txtUrl.Text);
                }
                else
                {
                    DownloadItem newItem = Task.Add(form.txtFileName.Text, form.txtUrl.Text, form.ccbDownloadPath.Text, "", 1, false, 0, 1024);
                    if (newItem != null)
                        AddDownloadItem(newItem);
                }
            }
        }
        /// <summary>
        /// 添加 下载项目
        /// </summary>
        /// <param name="newItem"></param>
        public void AddDownloadItem(DownloadItem newItem)
        {
            newItem.Dock=DockStyle.Top;
            palList.Controls.Add(newItem);
            int Count = palList.Controls.Count;
            int Index = 0;
            // Walks the controls from last to first, so the most recently added row gets Index 1;
            // controls that are not DownloadItem are skipped and take no number. For example, rows
            // added as A, B, C get C=1, B=2, A=3.
            for (int i = Count; i > 0; i--)
            {
                DownloadItem item = palList.Controls[i - 1] as DownloadItem;
                if (item != null)
                {
                    Index++;
                    item.Index = Index;
                }
            }
        }
        /// <summary>
        /// 窗口加载
        /// </summary>
        private void FormDownload_Load(object sender, EventArgs e)
        {
            //连接本地数据库
            DataTable dt = SysData.Download.GetTable("");
            string FileName;//文件名称
            string DownloadUrl;//下载的url
            string FolderPath;//文件路径
            string FileSize;//文件大小 
            int State;//状态
            bool IsOver; //是否下载完成
            long CurrentBytes;//已下载的文件大小
            long TotalBytes;//总文件大小
            foreach (DataRow dr in dt.Rows)
            {
                FileName = dr["DownloadFileName"].ToString();
                DownloadUrl = dr["DownloadAddress"].ToString();
                FolderPath = dr["DownloadFolderPath"].ToString();
                FileSize = dr["DownloadFileSize"].ToString();
                // These casts require the columns to hold exactly int, bool and long; a null or
                // differently typed value throws InvalidCastException and stops the load.
                State = (int)dr["DownloadState"];
                IsOver = (bool)dr["IsOver"];
                CurrentBytes = (long)dr["DownloadByte"];
                TotalBytes = (long)dr["DownloadTotalByte"];
                bool Exist = false;
                //判断下载中是否已经有这一个 DownloadItem  如果有他就不再重复添加
                foreach (DownloadItem Dowitem in Task.DownloadItemList)
                {
                    // An item counts as the same download only when name, folder and URL all
                    // match. A live match is reused, so its running state is kept.
                    if (Dowitem.FileName == FileName &&
                        Dowitem.FolderPath == FolderPath &&
                        Dowitem.DownloadUrl == DownloadUrl)
                    {
                        Dowitem.Dock=DockStyle.Top;
                        palList.Controls.Add(Dowitem);
                        int showState = Dowitem.ShowState;
                        // Assigning ShowState its own value runs its setter again now that the
                        // item sits in this list.
                        Dowitem.ShowState = showState;
                        Exist = true;
                        break;
                    }
                }
                if (Exist == false)//如果没有他 将它 生成 DownloadItem 添加到下载列表中
                {
                    DownloadItem item = new DownloadItem(FileName, DownloadUrl, FolderPath, FileSize, State, IsOver, CurrentBytes, TotalBytes);
                    item.Dock=DockStyle.Top;
                    palList.Controls.Add(item);
                }
            }
            dt.Dispose();
            int Count = palList.Controls.Count;
            int Index = 0;
            for (int i = Count; i > 0; i--)
            {
                DownloadItem item = palList.Controls[i - 1] as DownloadItem;
                if (item != null)
                {
                    Index++;
                    item.Index = Index;
                }
            }
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void FormDownload_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Controls.Clear removes the rows without disposing them, so items still in
            // Task.DownloadItemList can be reattached on the next load.
            palList.Controls.Clear();
            Task.DownloadForm = null;
            Task.RefreshMainForm();
        }
        /// <summary>
        /// 清空下载列表 
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Goes from the end because disposing a control removes it from palList.Controls,
            // which would make a forward loop skip rows.
            int Count = palList.Controls.Count;
            for (int i = Count; i > 0; i--)
            {
                DownloadItem item = palList.Controls[i-1] as DownloadItem;
                if (item != null)
                {
                    item.Dispose();
                }
            }
            CalviMex.SysData.Download.DeleteALL();
        }
        /// <summary>
        /// 搜索文件
        /// </summary>
        private void pBoxSearch_Click(object sender, EventArgs e)
        {
            int Count = palList.Controls.Count;
            // The match ignores case: each search shows exactly the items whose name holds the
            // text, and an empty box shows everything.
            if (!string.IsNullOrEmpty(gTextBox1.Text))
            {
                for (int i = Count; i > 0; i--)
                {
                    DownloadItem item = palList.Controls[i - 1] as DownloadItem;
                    if (item != null)
                    {
                        // For example, the text "exe" matches Setup.EXE; rows that don't match are
                        // hidden, not removed.
                        item.Visible = item.FileName.ToLower().Contains(gTextBox1.Text.ToLower());
                    }
                }
            }
            else
            {
                for (int i = Count; i > 0; i--)
                {
                    DownloadItem item = palList.Controls[i - 1] as DownloadItem;
                    if (item != null)
                    {
                        item.Visible= true;
                    }
                }
            }
        }
        /// <summary>
        /// 下载设置事件
        /// </summary>
        private void pBoxDownloadSet_Click(object sender, EventArgs e)
        {
            FormOptions form = new FormOptions(1);
            form.ShowDialog(this);
        }
    }
}
