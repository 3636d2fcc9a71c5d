using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.IO;
using Microsoft.Win32;

namespace CalviMex
{
    /// <summary>
    /// 设置默认浏览器
    /// </summary>
    public class DefaultBrowser
    {
        /// <summary>
        /// 获取当前默认浏览器名称
        /// </summary>
        /// <returns></returns>
        public static string  GetDefaultBrowerName()
        {
             string RegStr = @"http\shell\open\command";
                string BrowserName = string.Empty;
            try
            {
                RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(RegStr);
                // A missing key makes regKey null, and the NullReferenceException lands in the
                // catch below, so the caller gets an empty string.
                BrowserName = regKey.GetValue("").ToString();
                regKey.Close();
            }
            catch
            {
                BrowserName = "";
            }
            if (!string.IsNullOrEmpty(BrowserName))
            {
                // Keeps the text from the last backslash on, so the result starts with that
                // backslash, and removes the %1 argument placeholder. A value with no backslash
                // is kept whole.
                BrowserName = BrowserName.Substring(Math.Max(0, BrowserName.LastIndexOf("\\"))).Replace("%1", "");
            }
            return BrowserName;
        }
        /// <summary>
        /// 设置默认浏览器
        /// </summary>
        public static void SetDefaultBrowser()
        {
            // The helper is looked for only in the folder of the running executable.
            string RegFile = Application.StartupPath + "\\ZLReg.exe";
            if (File.Exists(RegFile))
            {
                try
                {
                    // Starts the tool without waiting for it, so whether it set the default is not
                    // reported back here.
                    Process.Start(new ProcessStartInfo(RegFile));
                }
                catch (Exception Err)
                {
                    MessageBox.Show("调用ZLReg.exe文件出错:\n" + Err.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                MessageBox.Show("无法找到ZLReg.exe文件,请检查安装目录,查看文件是否存在!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
