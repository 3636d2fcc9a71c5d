/*
 * Declares the callbacks that the download code uses to tell the main window whether downloads are
 * running, and to show finished downloads.
 */
namespace GalmeRia
{
    public interface IDownload
    {
        /// <summary>
        /// 下载完成，显示下载窗口
        /// </summary>
        void ShowDownloadDialog(string fileName, string folderPath, bool isSucceed, System.Drawing.Icon icon);

        void Downloading();

        void DownloadComplete();

        /// <summary>
        /// 打开下载的原始页面
        /// </summary>
        void ShowDownloadPage(string Url);
    }
}
