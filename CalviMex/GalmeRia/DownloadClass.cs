/*
 * Downloads one URL into a folder on a worker thread. Data goes into the final name plus ".own",
 * and that temp file is renamed to the plain name only once every announced byte has arrived.
 * DownloadFile drives the whole run: it resumes from the temp file's length with an HTTP range
 * request, streams 1 KB chunks, and reports progress and speed through SetUI. It sets State to 1
 * while running, 0 when stopped through IsStop, 2 when done and 3 on failure, and each ending
 * stores the counts in SysData.Download. ProgressValue and CalculateFileSize turn byte counts into
 * bar values and size text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DorsaVia;
using CalviMex;

namespace GalmeRia
{
    /// <summary>
    /// One instance serves one row: the four controls given to the constructor are the only UI it
    /// touches. MyItem must be set before DownloadFile runs, because the State setter writes
    /// through to it.
    /// </summary>
    public class DownloadClass
    {
        #region 私有字段
        /// <summary>
        /// Polled after every chunk, so setting it from another thread ends the loop at the next
        /// chunk boundary and keeps the temp file.
        /// </summary>
        bool _isStop;
        string _FileName;
        string _DownloadUrl;//下载的URL
        string _FolderPath;
        int _State;
        /// <summary>
        /// Includes the bytes already in the temp file from an earlier run, not only this run's.
        /// </summary>
        long _CurrentBytes;//已下载的文件大小
        /// <summary>
        /// On a resumed run this is the resume offset plus the response length, not the response
        /// length alone.
        /// </summary>
        long _TotalBytes;//下载文件总共大小
        string _FileSize;
        bool _IsOver;//下载是否完成
        DownloadItem _MyItem;//下载项
        ProgressBar _ProGressBar;//进度栏
        Label _Lab;//文本标签
        GPictureBox _pbStop;//暂停按钮
        GPictureBox _pbOver;//跳到下载完成后打开文件按钮
        #endregion

        #region 公开属性
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                _FileName = value;
            }
        }
        /// <summary>
        /// 下载的url
        /// </summary>
        public string DownloadUrl
        {
            get
            {
                return _DownloadUrl;
            }
            set
            {
                _DownloadUrl = value;
            }
        }
        /// <summary>
        /// 文件存储的路径
        /// </summary>
        public string FolderPath
        {
            get { return _FolderPath; }
            set { _FolderPath = value; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public int State
        {
            get { return _State; }
            // Mirrors the value into MyItem.ShowState, so assigning it while MyItem is null throws
            // a NullReferenceException.
            set 
            {
                _State = value;
                MyItem.ShowState = value;
            }
        }
        /// <summary>
        /// 下载的文件是否完成
        /// </summary>
        public bool IsOver
        {
            get
            {
                return _IsOver; 
            }
            set
            {
                _IsOver = value;
            }
        }
        /// <summary>
        /// 总共的文件大小
        /// </summary>
        public long TotalBytes
        {
            get
            {
                return _TotalBytes;
            }
            set
            {
                _TotalBytes = value;
            }
        }
        /// <summary>
        /// 总文件大小
        /// </summary>
        public string FileSize
        {
            get
            {
                return _FileSize;
            }
            set
            {
                _FileSize = value;
            }
        }
        /// <summary>
        /// 已下载的文件大小
        /// </summary>
        public long CurrentBytes
        {
            get
            {
                return _CurrentBytes;
            }
            set
            {
                _CurrentBytes = value;
            }
        }
        /// <summary>
        /// 停止
        /// </summary>
        public bool IsStop
        {
            get { return _isStop; }
            set { _isStop = value; }
        }
        public DownloadItem MyItem
        {
            get { return _MyItem; }
            set { _MyItem = value; }
        }
        #endregion 
        #region 构造函数
        /// <summary>
        /// The progress bar may be null, which only skips the bar updates. The label may not be
        /// null, since SetUI reads it on every update.
        /// </summary>
        public DownloadClass(ProgressBar ProGressBar, Label Lab,GPictureBox pbStop,GPictureBox pbOver)
        {
            _ProGressBar = ProGressBar;
            _Lab = Lab;
            _pbStop = pbStop;
            _pbOver=pbOver;
        }
        #endregion 
        #region 公共方法
        /// <summary>
        /// 下载的主方法
        /// </summary>
        public void DownloadFile()
        {
            State = 1;
            // Partial data lives under the final name plus .own, so a half-done file never sits
            // under the real name.
            string tmpPath = FolderPath + "\\" + FileName+".own";
            FileStream fStream = null;
            HttpWebResponse wResponse = null;
            try
            {
                HttpWebRequest wRequest = (HttpWebRequest)HttpWebRequest.Create(DownloadUrl);
                long startBytes = 0;
                if (File.Exists(tmpPath))
                {
                    // File.OpenWrite keeps the existing bytes and starts at position 0, so seeking
                    // forward by the length from Current moves the write position to the end,
                    // where new bytes append.
                    fStream = File.OpenWrite(tmpPath);
                    startBytes = fStream.Length;
                    fStream.Seek(startBytes, SeekOrigin.Current);
                }
                else
                {
                    fStream = new FileStream(tmpPath, FileMode.Create);
                    startBytes = 0;
                }
                // The count starts from what the temp file holds, which the stored count may not
                // match (a task deleted and added again, or a temp file removed).
                CurrentBytes = startBytes;
                // Asks the server for the bytes from startBytes to the end; with 0 this requests
                // the whole body.
                wRequest.AddRange(startBytes);
                wResponse = (HttpWebResponse)wRequest.GetResponse();
                if (startBytes == 0)
                {
                    TotalBytes = wResponse.ContentLength;
                }
                else
                {
                    // The response then holds only the rest: 400 bytes on disk plus a
                    // ContentLength of 600 give a total of 1000.
                    TotalBytes = CurrentBytes + wResponse.ContentLength;
                }

                // On a fresh start ContentLength is -1 when the server sends no length, so an
                // unknown size lands here along with an empty one. The run then ends with state 3
                // before anything is written.
                if (!(TotalBytes > 0))
                {
                    SetUI(delegate { _Lab.Text = "下载的文件大小为0字节,无法下载!"; });
                    SetUI(delegate { _pbStop.Visible = false; });
                    SetUI(delegate { _pbOver.Image = CalviMex.Properties.Resources.error; });
                    
                    IsOver = false;
                    SysData.Download.UpdateItem(FileName, DownloadUrl, FolderPath, FileSize, IsOver, 0,0, 3);
                    Task.RefreshMainForm();
                    Task.MainForm.ShowDownloadDialog(FileName, FolderPath, false, null);
                    wResponse.Close();
                    fStream.Close();
                    State = 3;
                    return;
                }
                FileSize = CalculateFileSize(TotalBytes);
                if (_ProGressBar != null)
                {
                    // Maximum and Value both go through ProgressValue so that they use the same
                    // unit.
                    SetUI(delegate { _ProGressBar.Maximum = ProgressValue(TotalBytes); });
                }
                System.IO.Stream Stream = wResponse.GetResponseStream();
                byte[] downBuffer = new byte[1024];
                // The first chunk is read before the loop and each later one at its bottom; a Read
                // that returns 0 marks the end of the body.
                int iByteSize = Stream.Read(downBuffer, 0, downBuffer.Length);
                DateTime dtBefore = System.DateTime.Now;
                long OldSsjd = 0;
                string Ssjd = "0字节";
                string sysfz = "未知";
                while (iByteSize > 0)
                {
                    CurrentBytes += iByteSize;
                    OldSsjd += iByteSize;
                    Application.DoEvents();
                    
                    fStream.Write(downBuffer, 0, iByteSize);
                    if (_ProGressBar != null)
                    {
                        SetUI(delegate { _ProGressBar.Value = ProgressValue(CurrentBytes); });
                    }
                    iByteSize = Stream.Read(downBuffer, 0, downBuffer.Length);
                    string gsdx = CalculateFileSize(CurrentBytes);
                    //每2秒统计一次速度
                    if ((System.DateTime.Now - dtBefore).Seconds >= 2)
                    {
                        //1秒中多少字节
                        long perSecond = OldSsjd / 2;
                        // The bytes counted in OldSsjd since the last report are divided by 2,
                        // treating the window as two seconds; OldSsjd and dtBefore are then reset
                        // together.
                        Ssjd = CalculateFileSize(perSecond);
                        //剩余多少秒

                        int SY = (int)((TotalBytes - CurrentBytes) / perSecond);
                        // SY is the remaining seconds at that rate, split into hours, minutes and
                        // seconds. For example, 3725 gives 1小时2分钟5秒, 125 gives 2分钟5秒, and 3605
                        // drops the zero minutes to give 1小时5秒.
                        if (SY <= 0)
                        {
                            sysfz = "未知";
                        }
                        else
                        {
                            sysfz = (SY % 60) + "秒";
                            int minutes = SY / 60;
                            if (minutes > 0)
                            {
                                int hours=minutes/60;
                                if (hours > 0)
                                {
                                    sysfz = hours + "小时" + (minutes % 60 > 0 ? (minutes % 60) + "分钟" : "") +sysfz ;
                                }
                                else
                                {
                                    sysfz = minutes+"分钟" + sysfz;
                                }

                            }
                        }
                        SetUI(delegate { _Lab.Text = "速度: " + Ssjd + "(" + gsdx + "/" + FileSize + ")" + " 剩余时间:" + sysfz; });
                        dtBefore = System.DateTime.Now;
                        OldSsjd = 0;
                    }
                    Application.DoEvents();
                    // Checked after each chunk is written, so a stop leaves every byte received so
                    // far in the temp file and stores the counts with state 0.
                    if (IsStop)
                    {
                        SetUI(delegate { _Lab.Text = "暂停下载 大小：" + FileSize + "已下载：" + gsdx; });
                        IsOver = false;
                        SysData.Download.UpdateItem(FileName, DownloadUrl, FolderPath, FileSize, IsOver, CurrentBytes, TotalBytes, 0);
                        wResponse.Close();
                        fStream.Close();
                        Stream.Close();
                        Task.RefreshMainForm();
                        State = 0;
                        return;
                    }
                }
                // A dropped connection can end the body early too: fewer bytes than announced is a
                // failure, not a whole file.
                if (CurrentBytes < TotalBytes)
                {
                    throw new IOException("连接在文件下载完之前断开");
                }
                // The streams are closed before the rename, so the temp file is no longer held
                // open when it is moved.
                wResponse.Close();
                fStream.Close();
                Stream.Close();
                // The whole file takes the place of one of the same name, as a restart asked for.
                string filePath = FolderPath + "\\" + FileName;
                // File.Delete does nothing when no such file exists, so a first download moves
                // straight into place.
                File.Delete(filePath);
                File.Move(tmpPath, filePath);
                SetUI(delegate { _Lab.Text = "完成 大小:" + FileSize; });
                IsOver = true;
                // State 2 and the full counts are saved only after the rename succeeds; a failing
                // delete or move goes to the catch instead.
                SysData.Download.UpdateItem(FileName,DownloadUrl, FolderPath, FileSize, IsOver,CurrentBytes,TotalBytes, 2);
                Task.RefreshMainForm();
                Task.MainForm.ShowDownloadDialog(FileName, FolderPath, true, null);
                State = 2;
            }
            catch (Exception ex)
            {
                // The temp file and the connection are let go, so a retry can open them again.
                if (fStream != null)
                {
                    fStream.Close();
                }
                if (wResponse != null)
                {
                    wResponse.Close();
                }
                SetUI(delegate { _Lab.Text = "下载错误:" + ex.Message; });
                IsOver = false;
                // The counts stored with state 3 are CurrentBytes and TotalBytes as they stood
                // when the exception was thrown, and the temp file stays on disk.
                SysData.Download.UpdateItem(FileName,DownloadUrl,FolderPath,FileSize,IsOver,CurrentBytes,TotalBytes,3);
                Task.RefreshMainForm();
                Task.MainForm.ShowDownloadDialog(FileName, FolderPath, false, null);
                State = 3;
            }
        }
        /// <summary>
        /// Queues a change of the row's controls, in order, to the thread that made them. The
        /// download runs on its own thread; Win32 hands such calls to the UI thread itself, Mono
        /// does not, and its paints then race with them. A row with no window yet is set directly.
        /// </summary>
        private void SetUI(MethodInvoker set)
        {
            if (_Lab.IsHandleCreated && _Lab.InvokeRequired)
            {
                // The handle check comes first, because BeginInvoke cannot be used before a handle
                // exists; in that case the change runs on the calling thread.
                _Lab.BeginInvoke(set);
            }
            else
            {
                set();
            }
        }
        /// <summary>
        /// A byte count as a progress bar value. ProgressBar takes int, so for a total above
        /// int.MaxValue both the total and the count go in KB.
        /// </summary>
        public int ProgressValue(long Bytes)
        {
            // For example, a total of 3,000,000,000 bytes exceeds int.MaxValue, so the maximum
            // becomes 2,929,687 and 1,048,576 bytes read become 1024. A 500 MB total stays in
            // bytes.
            return (int)(TotalBytes > int.MaxValue ? Bytes / 1024 : Bytes);
        }
        /// <summary>
        /// 计算文件的大小
        /// </summary>
        public string CalculateFileSize(long Bytes)
        {
            // Each unit is rounded to two places before the checks, and the largest unit that
            // reaches 1 wins: 1536 bytes give 1.5KB, 1,572,864 give 1.5MB and 500 give 500字节.
            // Rounding can lift a value into the next unit, as 1,048,570 bytes give 1MB. ToString
            // follows the current culture, so the decimal mark may be a comma.
            string Size = "";
            double KB = Math.Round(Bytes / 1024.0, 2);
            double MB = Math.Round(Bytes / 1024.0 / 1024.0, 2);
            double GB = Math.Round(Bytes / 1024.0 / 1024.0 / 1024.0, 2);
            if (GB >= 1)
            {
                Size = GB.ToString() + "GB";
            }
            else if (MB >= 1)
            {
                Size = MB.ToString() + "MB";
            }
            else if (KB >= 1)
            {
                Size = KB.ToString() + "KB";
            }
            else
            {
                Size = Bytes.ToString() + "字节";
            }
            return Size;
        }
        #endregion
    }
}
