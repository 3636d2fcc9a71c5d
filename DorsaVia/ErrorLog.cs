using System;
using System.IO;
using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// 错误日志：把出错信息连同时间追加到程序目录下的 ErrorLog.txt。
    /// Write failures are swallowed so logging never throws to callers.
    /// </summary>
    public static class ErrorLog
    {
        public static void Write(string message)
        {
            try
            {
                string filePath = Path.Combine(Application.StartupPath, "ErrorLog.txt");
                File.AppendAllText(filePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
