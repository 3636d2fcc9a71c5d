/*
 * Static handlers behind a tabbed browser's menu commands. Most of them act on
 * SysShare.CurrentExe, read at call time, by sending it a MsgType with empty text. Others open a
 * new page through SysShare.AddWebBrowser, start processes or show dialogs. Both favorites imports
 * fill a DataTable named "CollectionTable" and pass it, with a still-open WaitForm, to
 * SysData.Collection.ImportCollectionData.
 */
using System;
using DorsaVia;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Management;
using Microsoft.Win32;
using System.IO;
using System.Runtime.InteropServices;
using System.Web;
using System.Xml;
using GalmeRia;
//主菜单类
namespace CalviMex
{
    //主菜单类
    public static class MainMenuClass
    {
        #region 视图
        [DllImport("User32.DLL")]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
        //FindWindowEx 
        [DllImport("User32.DLL")]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        private static int IDM_VIEWSOURCE = 0x0000085B;
        private static uint WM_COMMAND = 0x0111;
        /// <summary>
        /// 显示源文件
        /// </summary>
        /// <param name="Handle"></param>
        public static void ShowCode(IntPtr Handle)
        {
            // Asks the current page container to show its source; the request carries empty text,
            // and the Handle argument plays no part.
            SysShare.CurrentExe.SendMsg("", MsgType.ShowCode);

        }
        #endregion

        #region 文件
        /// <summary>
        /// 新建页
        /// </summary>
        public static void NewPage()
        {
            // Passes null where the other openers pass an address; CloseAll makes the same call
            // after clearing every page.
            SysShare.AddWebBrowser(null);
        }
        /// <summary>
        /// 新建窗口
        /// </summary>
        public static void CreateNewWindow()
        {
            //运行当前程序
            ProcessStartInfo procStartInfo = null;
            // Starts a second, separate process of this same executable with no command-line
            // arguments, so the new window shares no in-memory state with this one.
            procStartInfo = new ProcessStartInfo(Application.ExecutablePath);
            Process.Start(procStartInfo);
        }
        /// <summary>
        /// 复制当前页
        /// </summary>
        public static void CopyCurrentPage()
        {
            // Opens another page at the current page's URL and leaves the current page open.
            SysShare.AddWebBrowser(SysShare.CurrentExe.Url);
        }
        /// <summary>
        /// 主页
        /// </summary>
        public static void OpenHomePage()
        {
            // The address comes from the DefaultUrl setting on the SysSetHelper singleton.
            SysShare.AddWebBrowser(SysSetHelper.Instance.DefaultUrl);
        }
        /// <summary>
        /// 剪贴板网址
        /// </summary>
        public static void ClipboardUrl()
        {
            // Clipboard text is used as the address as it is; when the clipboard holds no text,
            // GetText returns an empty string.
            string _url = System.Windows.Forms.Clipboard.GetText();
            SysShare.AddWebBrowser(_url);
        }
        /// <summary>
        /// 打开文件
        /// </summary>
        public static void OpenFile()
        {
            OpenFileDialog _fileDig = new OpenFileDialog();
            // The filter alternates labels and patterns, and the dialog opens on the first pair.
            _fileDig.Filter = "HTML Files (*.htm,*.html)|*.html|Text Files (*.txt)|*.txt|GIF Files (*.gif)|*.gif|JPEG Files (*.jpg)|*.jpg|All Files (*.*)|*.*";
            if (_fileDig.ShowDialog() == DialogResult.OK)
            {
                // The chosen file path is sent to the current page as a URL, so it loads in that
                // page rather than in a new one.
                SysShare.CurrentExe.SendMsg(_fileDig.FileName, MsgType.OpenUrl);
            }
        }
        /// <summary>
        /// 退回到上一次关闭的页面
        /// </summary>
        public static void ComeBack()
        {
            // Nothing is opened when no recently closed address is stored; the user sees a notice
            // instead.
            if (string.IsNullOrEmpty(SysShare.EndCloseUrl))
            {
                System.Windows.Forms.MessageBox.Show("不存在最近关闭的页面地址！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SysShare.AddWebBrowser(SysShare.EndCloseUrl);
        }
        /// <summary>
        /// 页面另存为
        /// </summary>
        public static void PageSave()
        {
            // Like the other page and edit commands, this sends empty text with a MsgType and
            // leaves the work to the current page container.
            SysShare.CurrentExe.SendMsg("", MsgType.Save);
        }
        /// <summary>
        /// 页面属性
        /// </summary>
        public static void PageProperty()
        {
            SysShare.CurrentExe.SendMsg("", MsgType.Property);
        }
        /// <summary>
        /// 页面打印
        /// </summary>
        public static void PagePrint()
        {
            SysShare.CurrentExe.SendMsg("", MsgType.Print);
        }
        /// <summary>
        /// 脱机工作
        /// </summary>
        public static void Offline()
        {
            SysShare.CurrentExe.SendMsg("", MsgType.OffLine);
        }
        /// <summary>
        /// 页面设置
        /// </summary>
        public static void PageSetup()
        {
            SysShare.CurrentExe.SendMsg("", MsgType.PageSetup);
        }
        /// <summary>
        /// 打印预览
        /// </summary>
        public static void pagePrintPreview()
        {
            SysShare.CurrentExe.SendMsg("", MsgType.PrintPreview);
        }
        /// <summary>
        /// 关闭
        /// </summary>
        public static void CloseCurrentPage()
        {
            // Removes the page by the current container's ID; the meaning of the true flag lies in
            // DeleteCurrentPage.
            SysShare.DeleteCurrentPage(SysShare.CurrentExe.ID , true);
        }
        /// <summary>
        /// 全部关闭
        /// </summary>
        public static void CloseAll()
        {
            SysShare.DeleteAllPage();
            // After every page is removed, a new page is added so that the window has one page
            // open again.
            SysShare.AddWebBrowser(null);
        }
        /// <summary>
        /// 退出
        /// </summary>
        public static void Exit()
        {
            //关闭所有网页
            SysShare.DeleteAllPage();
            //关闭：经主窗体关闭，FormClosed 保存设置（Mono 的 Application.Exit 不触发 FormClosed）
            SysShare.mainForm.Close();
        }

        #endregion

        #region 工具
        /// <summary>
        /// 整屏截图
        /// </summary>
        public static void CopyScreenFull()
        {
            CopyScreen _copyScreen = new CopyScreen();
            // Captures the whole screen into a bitmap, then hands it to SaveBitmap on the same
            // CopyScreen instance.
            Bitmap _map = _copyScreen.GetScreenFullToBitmap();
            _copyScreen.SaveBitmap(_map);
        }
        /// <summary>
        /// 设置Internet
        /// </summary>
        public static void SetInternet()
        {
            Process proc = new Process();
            // rundll32 runs shell32's Control_RunDLL with inetcpl.cpl, which opens the Windows
            // Internet Options panel.
            proc.StartInfo = new ProcessStartInfo("rundll32.exe", "shell32.dll,Control_RunDLL   inetcpl.cpl");
            proc.Start();
        }
        /// <summary>
        /// 删除历史记录
        /// </summary>
        public static void DelHistory()
        {
            // Shown modally, so this method returns only after the dialog closes.
            FormDeleteInternetCache _frm = new FormDeleteInternetCache();
            _frm.ShowDialog();
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 剪贴
        /// </summary>
        public static void Cut()
        {
            SysShare.CurrentExe.SendMsg("", MsgType.Cut);
        }
        /// <summary>
        /// 复制网页
        /// </summary>
        public static void Copy()
        {
            SysShare.CurrentExe.SendMsg("", MsgType.Copy);
        }
        /// <summary>
        /// 粘贴网页
        /// </summary>
        public static void Paste()
        {
            SysShare.CurrentExe.SendMsg("", MsgType.Paste);
        }
        /// <summary>
        /// 全选网页
        /// </summary>
        public static void SelectAll()
        {
            SysShare.CurrentExe.SendMsg("", MsgType.SelectAll);
        }
        /// <summary>
        /// 查找
        /// </summary>
        public static void Find()
        {
            SysShare.CurrentExe.SendMsg("", MsgType.Find);
        }
        #endregion

        #region 收藏
        /// <summary>
        /// 将当前页加入到收藏夹中
        /// </summary>
        public static void CollectionAdd()
        {
            // Title and URL are read before the dialog opens, so the dialog starts with the values
            // of the page that is current at that moment.
            string _title = SysShare.CurrentExe.Title;
            string _url = SysShare.CurrentExe.Url;
            FormAddCollection _frm = new FormAddCollection(true, _title, _url);
            _frm.ShowDialog();
        }
        /// <summary>
        /// 将所有打开的网页添加到收藏夹
        /// </summary>
        public static void CollectionAddAll()
        {
            // Counts only pages that were actually written, so pages already saved do not count
            // toward the message.
            int _addCount = 0;
            string _url, _title;
            System.Data.DataTable _dt;
            foreach (exeContainer _exe in SysShare.exeList)
            {
                _url = _exe.Url;
                _title = _exe.Title;
                // Looks for an existing entry with exactly this address; for example, a URL
                // containing it's becomes the condition Address='it''s'.
                _dt = SysData.Collection.GetTable("Address='" + EscapeQuote(_url) + "'" , "");
                if (_dt.Rows.Count == 0)
                {
                    // New entries go under the root collection folder.
                    SysData.Collection.WriteItem(false, _title, _url, "", SysData.CollectionRootId);
                    _addCount++;
                }
            }
            //提示
            if (_addCount > 0)
            {
                System.Windows.Forms.MessageBox.Show("已将" + _addCount + "个网页添加到收藏夹中。", "系统提示");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("没有内容可添加到收藏夹中，可能这些网页之前已添加到收藏夹。", "系统提示");
            }
        }
        /// <summary>
        /// 转义条件中的单引号
        /// </summary>
        private static string EscapeQuote(string value)
        {
            // Doubling each single quote keeps the value inside the quoted filter; null is passed
            // through unchanged.
            return value == null ? value : value.Replace("'", "''");
        }
        //导入IE收藏夹
        public static void ImportIECollection()
        {
            //提示用户
            WaitForm _waitFrm = new WaitForm();
            _waitFrm.SetText = "正在导入IE收藏夹内容,请稍等......";
            // Show is non-modal, so the import below keeps running on this thread while the wait
            // text is visible.
            _waitFrm.Show();
            //取得IE收藏夹位置
            string _regKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";
            // The Favorites value under Shell Folders holds the path of the current user's
            // favorites folder.
            RegistryKey _regKey = Registry.CurrentUser.OpenSubKey(_regKeyPath, true);
            //取得收藏夹位置
            string _sourceFolder = _regKey.GetValue("Favorites").ToString();
            //将来源文件的内容存储至临时表
            System.Data.DataTable _tempTable = SysData.Collection.GetRows(0, "", "").Clone();
            _tempTable.TableName = "CollectionTable";
            //判断文件夹是否存在
            if (System.IO.Directory.Exists(_sourceFolder))
            {
                //更改文字说明
                _waitFrm.SetText = "正在导入IE收藏夹内容,共有" + _tempTable.Rows.Count + "条记等待处理，请稍等......";
                // Walks the favorites tree from the root collection id and appends every link and
                // folder to the same temporary table.
                addDirectoryFile(_sourceFolder, SysData.CollectionRootId, ref _tempTable);
                //插入系统数据库中
                SysData.Collection.ImportCollectionData(_tempTable, _waitFrm);
            }
        }
        /// <summary>
        /// 处理重导入的文件
        /// </summary>
        /// <param name="dirpath">文件夹路径</param>
        /// <param name="parentId">父节点文件夹ID</param>
        /// <param name="tempTable">数据表</param>
        private static void addDirectoryFile(string dirpath, string parentId, ref System.Data.DataTable tempTable)
        {
            // A missing folder adds nothing. Files are handled before subfolders, so a folder's
            // link rows come before the rows of its subfolders.
            if (System.IO.Directory.Exists(dirpath))
            {
                //取得子文件夹
                string[] tFolder = System.IO.Directory.GetDirectories(dirpath);
                //取得子文件
                string[] tFile = System.IO.Directory.GetFiles(dirpath);
                //遍历文档
                foreach (string theFile in tFile)
                {
                    //判断类型
                    if (theFile.Contains(".url"))
                    {
                        //添加文档
                        string theFilename = System.IO.Path.GetFileName(theFile);
                        System.IO.StreamReader urlStreamReader = new System.IO.StreamReader(theFile);
                        //读取所有内容
                        string fileContent = urlStreamReader.ReadToEnd();
                        // Splitting on '\n' alone leaves '\r' at the end of Windows lines, which
                        // is why each value is cut at '\r' afterwards.
                        string[] fLine = fileContent.Split('\n');
                        string contentRequest = "";
                        foreach (string fl in fLine)
                        {

                            // The first line starting with "URL=" wins (not BASEURL=); a file with
                            // no such line gives an empty address, and the entry is still written.
                            if (fl.StartsWith("URL="))
                            {
                                contentRequest = fl.Replace("URL=", "");
                                contentRequest = contentRequest.Split('\r')[0];
                                break;
                            }
                        }
                        //添加至系统临时表中
                        tempTable.Rows.Add(SysData.GetStringGuid(), theFilename.Replace(".url", ""), contentRequest, DateTime.Now, 1, false, "", parentId);
                    }

                }
                //遍历文件夹
                foreach (string theFolder in tFolder)
                {
                    // The folder name is the last part of the path, e.g. "C:\Fav\News" gives "News".
                    string theFoldername = System.IO.Path.GetFileName(theFolder);
                    //添加至临时表中
                    System.Data.DataRow _row = tempTable.NewRow();
                    // The new row's ID is read back after the row is added and passed as parentId
                    // to the recursive call, so entries in Favorites\News\x.url point to the News
                    // row.
                    _row["ID"] = SysData.GetStringGuid();
                    _row["Caption"] = "";
                    _row["Address"] = "";
                    _row["ParentId"] = parentId;
                    // Folder rows leave Caption and Address empty and carry their name in
                    // FolderName instead.
                    _row["FolderName"] = theFoldername;
                    _row["AccessTime"] = DateTime.Now;
                    _row["IsFolder"] = true;
                    tempTable.Rows.Add(_row);
                    //各子文件夹处理
                    addDirectoryFile(theFolder, _row["ID"].ToString(), ref tempTable);

                }

            }

        }
        /// <summary>
        /// 导入备份文件
        /// </summary>
        public static void ImportForFile()
        {
            OpenFileDialog fileDig = new OpenFileDialog();
            // Only .xml files are offered; the file is expected to come from a collection backup.
            fileDig.Filter = "(*.xml)|*.xml";
            if (fileDig.ShowDialog() == DialogResult.OK)
            {
                WaitForm _waitFrm = new WaitForm();
                _waitFrm.SetText = "正在导入收藏夹备份文件内容,请稍等......";
                _waitFrm.Show();
                // The table starts with no columns, so its schema must come from the XML file that
                // is read into it.
                DataTable _tempTable = new DataTable();
                _tempTable.TableName = "CollectionTable";
                try
                {
                    XmlReaderSettings _settings = new XmlReaderSettings();
                    // Prohibiting DTDs and clearing the resolver stops the reader from processing
                    // document types or fetching external resources; a file that contains a DTD
                    // throws and ends up in the catch below.
                    _settings.DtdProcessing = DtdProcessing.Prohibit;
                    _settings.XmlResolver = null;
                    using (XmlReader _reader = XmlReader.Create(fileDig.FileName, _settings))
                    {
                        _tempTable.ReadXml(_reader);
                    }
                }
                catch
                {
                    // On any read failure, the wait form is closed and disposed before the error
                    // message appears, and nothing is imported.
                    _waitFrm.Close();
                    _waitFrm.Dispose();
                    MessageBox.Show("导入收藏夹内容出错!请检查备份文件的内容是否有误!");
                    return;
                }
                // On success, the filled table and the still-open wait form go to
                // ImportCollectionData, the same step the IE import uses.
                SysData.Collection.ImportCollectionData(_tempTable, _waitFrm);
            }
        }
        #endregion
    }
}
