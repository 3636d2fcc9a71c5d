/*
 * Appends entries to two text logs in the Data folder under the startup path. ErrorLog writes a
 * separator, then the timestamp, then the message. CheckLog writes the message first, with the
 * timestamp last. Each timestamp's milliseconds come from a second DateTime.Now call. Any failure,
 * such as a missing Data folder, is silently ignored.
 */
using System;
using System.Security.Policy;
using System.Windows.Forms;
using System.IO;

namespace CalviMex
{
    public class WriteInfo
    {
        public static void ErrorLog(string errorString)
        {
            try
            {
                string FilePath = Application.StartupPath + "\\Data\\ErrorLog.Txt";
                StreamWriter sw;
                if (!File.Exists(FilePath))
                {
                    sw = File.CreateText(FilePath);
                    sw.Close();
                }

                // Opens in append mode using the system's default ANSI code page.
                sw = new StreamWriter(FilePath, true, System.Text.Encoding.Default);
                sw.WriteLine("================================");
                sw.WriteLine("日期:" + DateTime.Now+" : "+System.DateTime.Now.Millisecond);
                sw.WriteLine("错误信息:");
                sw.WriteLine(errorString);
                sw.Close();
            }
            catch (Exception ex)
            {
               
            }
        }
        public static void CheckLog(string checkMessage)
        {
            try
            {
                string FilePath = Application.StartupPath + "\\Data\\CheckLog.Txt";
                StreamWriter sw;
                if (!File.Exists(FilePath))
                {
                    sw = File.CreateText(FilePath);
                    sw.Close();
                }

                sw = new StreamWriter(FilePath, true, System.Text.Encoding.Default);
                sw.WriteLine("================================");
                sw.WriteLine("信息:");
                sw.WriteLine(checkMessage);
                sw.WriteLine("执行时间:" + DateTime.Now + " : " + System.DateTime.Now.Millisecond);
                sw.Close();
            }
            catch { }
        }
    }
}
