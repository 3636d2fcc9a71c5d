/*
 * Holds shared static download state: an in-memory list of DownloadItem objects, a thread list, a
 * shutdown flag, and references to the main and download windows. Add builds an item, records new
 * downloads in the SysData Download table, and starts it. RemoveDownloadItem drops a matching item
 * unless shutdown has begun. RefreshMainForm reads the table and tells the main window whether any
 * download is still active, so MainForm must be set first.
 */
using System.Collections.Generic;
using System.Threading;
using static CalviMex.SysData;

namespace GalmeRia
{
    public class Task
    {
        #region 公共变量

        /// <summary>
        /// 下载内容列表
        /// </summary>
        public static List<DownloadItem> DownloadItemList = new List<DownloadItem>();

        public static List<Thread> DownloadThreadList = new List<Thread>();


        /// <summary>
        /// 结束程序，取消所有下载任务
        /// </summary>
        public static bool IsOff = false;

        /// <summary>
        /// 主程序引用接口
        /// </summary>
        private static IDownload _mainForm = null;
        public static IDownload MainForm
        {
            get
            {
                return _mainForm;
            }
            set
            {
                _mainForm = value;
            }
        }

        /// <summary>
        /// 下载窗口
        /// </summary>
        private static FormDownload _downloadForm = null;
        public static FormDownload DownloadForm
        {
            get
            {
                return _downloadForm;
            }
            set
            {
                _downloadForm = value;
            }
        }

        #endregion

        #region 公共函数

        /// <summary>
        /// Items match when file name, folder and URL are all equal, so a different instance with
        /// the same three values is removed; only the first match goes.
        /// </summary>
        public static void RemoveDownloadItem(DownloadItem removeItem)
        {
            if (IsOff)
            {
                return;
            }
            if (removeItem==null)
            {
                return;
            }
            foreach (DownloadItem downloadItem in DownloadItemList)
            {
                if (removeItem.FileName == downloadItem.FileName && removeItem.FolderPath == downloadItem.FolderPath && removeItem.DownloadUrl == downloadItem.DownloadUrl)
                {
                    DownloadItemList.Remove(downloadItem);
                    // Leaving the loop right after Remove is required, since continuing a foreach
                    // over a modified List throws InvalidOperationException.
                    break;
                }
            }
        }

        /// <summary>
        /// 刷新主窗口数据
        /// </summary>
        public static void RefreshMainForm()
        {
            if (MainForm == null)
            {
                return;
            }
            // Any row with DownloadState 1 and IsOver 0 counts as running; for example, rows (1,0)
            // and (1,1) give a count of 1, so Downloading is called.
            System.Data.DataTable dt = CalviMex.SysData.Download.GetTable("DownloadState=1 and IsOver=0");
            if (dt.Rows.Count > 0)
            {
                MainForm.Downloading();
            }
            else
            {
                MainForm.DownloadComplete();
            }
            dt.Dispose();
        }

        #endregion

        #region 添加下载

        /// <summary>
        /// Returns null when WriteItem refuses a new download, so callers must check for null
        /// before using the item.
        /// </summary>
        public static DownloadItem Add(string fileName, string downloadUrl, string folderPath, string downloadFileSize, int downloadState, bool isOver, long downloadBytes, long downloadTotalBytes)
        {
            DownloadItem downloader = new DownloadItem(fileName, downloadUrl, folderPath, downloadFileSize, downloadState, isOver,downloadBytes,downloadTotalBytes);
            // A new download (state 1) gets its row here, so UpdateItem and RefreshMainForm find
            // it; rows resumed from the table (state 0) have one already. Declining to restart one
            // already listed adds nothing.
            if (downloadState == 1 && !CalviMex.SysData.Download.WriteItem(fileName, downloadUrl, folderPath))
            {
                return null;
            }
            downloader.DownLoad();
            return downloader;
        }

        #endregion
    }
}
