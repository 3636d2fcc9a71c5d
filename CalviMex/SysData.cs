/*
 * Holds the program-wide shared objects: one instance of each data-table class, the data directory
 * path, and helpers that create keys and escape SQL text. CheckDirectory creates the folder tree
 * under DataDirectory. The table classes call GetStringGuid and SqlText when they build their
 * statements.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CalviMex
{
    static public class SysData
    {
        /// <summary>
        /// These instances are created when SysData is first used and are shared by every caller.
        /// </summary>
        static public HistoryInstance History = new HistoryInstance();
        static public SiteInstance Site = new SiteInstance();
        static public CollectionInstance Collection = new CollectionInstance();
        static public string CollectionRootId = "0000000000000000";

        static public IconInstance Icon = new IconInstance();
        

        static public DownloadInstance Download=new DownloadInstance ();


        /// <summary>
        /// 存储数据的目录
        /// </summary>
        private static string _dataDirectory=System.Windows.Forms.Application.StartupPath + "\\Data\\";
        /// <summary>
        /// Setting null or an empty string makes the next read fall back to the Data folder under
        /// the startup path. Any other value must end in a backslash, because CheckDirectory
        /// appends subfolder names to it directly.
        /// </summary>
        public static string DataDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(_dataDirectory))
                {
                    
                    _dataDirectory = Application.StartupPath + "\\Data\\";
                }
                return _dataDirectory;
            }
            set
            {
                _dataDirectory = value;
            }
        }

        /// <summary>
        /// 检查目录下的必要目录是否存在，若不存在，则创建目录
        /// </summary>
        public static void CheckDirectory()
        {
            if (!Directory.Exists(DataDirectory))
            {
                SysSetHelper.Instance.RunCount = 0;//首次运行主程序
                Directory.CreateDirectory(DataDirectory);
            }

            string dir = DataDirectory + "TP\\";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            dir = dir + "favicon\\";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        #region Guid变换标志
        /// <summary>
        /// 获取Guid字符串
        /// </summary>
        /// <returns></returns>
        public static string GetStringGuid()
        {
            // Multiplies (byte + 1) over all 16 Guid bytes, so each factor lies between 1 and 256,
            // then subtracts the current tick count. The result is printed as lowercase hex of at
            // most 16 digits.
            Byte[] guidByteArray = Guid.NewGuid().ToByteArray();
            Int64 sum = 1;
            foreach (Byte guidByte in guidByteArray)
            {
                sum *= (guidByte + 1);
            }

            return String.Format("{0:x}", sum - DateTime.Now.Ticks);
        }

        /// <summary>
        /// 获取数字Guid
        /// </summary>
        /// <returns></returns>
        public static long GetNumberGuid()
        {
            byte[] buffer = Guid.NewGuid().ToByteArray();
            return BitConverter.ToInt64(buffer, 0);
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static string SqlText(string value)
        {
            // Doubles each single quote, so it's becomes it''s inside a quoted literal. A null
            // value stays null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
