/*
 * Gives the whole program one shared access point to a SysSet settings object. Instance creates
 * the helper lazily under a lock, and the private constructor creates the SysSet it wraps. Each
 * property reads or writes the SysSet member of the same name; ZoomPer also clamps the value it
 * stores. Save hands the values to SysSet.Save.
 */
namespace CalviMex
{
    public class SysSetHelper
    {
        /// <summary>
        /// The single settings object that every property forwards to; it is created once, in the
        /// private constructor.
        /// </summary>
        private SysSet _sysSet;

         /// <summary>
         /// Private, so that the only instance comes through Instance.
         /// </summary>
         private SysSetHelper()
        {
            _sysSet = new SysSet();
            
        }

         /// <summary>
         /// Lock object that guards the first creation of _instance.
         /// </summary>
         private static object _thisLock=new object();
         private static SysSetHelper _instance = null;
         public static SysSetHelper Instance
         {
             get
             {
                 // Double-checked locking: the outer test skips the lock once the helper exists,
                 // and the inner test keeps two threads that both saw null from each creating a
                 // helper.
                 if (_instance == null)
                 {
                     lock (_thisLock)
                     {
                         if (_instance == null)
                         {
                             _instance = new SysSetHelper();
                         }
                     }
                 }
                 return _instance;
             }
         }

         /// <summary>
         /// 脚本错误是否显示
         /// </summary>
         public bool ShowScriptErrors
         {
             set
             {
                 _sysSet.ShowScriptErrors = value;
             }
             get
             {
                 return _sysSet.ShowScriptErrors;
             }
         }

         /// <summary>
         /// CheckDirectory sets this to 0 when the data folder does not exist yet.
         /// </summary>
         public int RunCount
         {
             get { return _sysSet.RunCount; }
             set { _sysSet.RunCount = value; }
         }

         public bool IsMaximized
         {
             get { return _sysSet.IsMaximized; }
             set { _sysSet.IsMaximized = value; }
         }

         public string FormSize
         {
             get { return _sysSet.FormSize; }
             set { _sysSet.FormSize = value; }
         }

         public int FormTop
         {
             get { return _sysSet.FormTop; }
             set { _sysSet.FormTop = value; }
         }

         public int FormLeft
         {
             get { return _sysSet.FormLeft; }
             set { _sysSet.FormLeft = value; }
         }

         public bool IsPrivateMode
         {
             get { return _sysSet.IsPrivateMode; }
             set { _sysSet.IsPrivateMode = value; }
         }

         public bool IsSingleMode
         {
             get { return _sysSet.IsSingleMode; }
             set { _sysSet.IsSingleMode = value; }
         }

         public bool IsSoundOpen
         {
             get { return _sysSet.IsSoundOpen; }
             set { _sysSet.IsSoundOpen = value; }
         }

         /// <summary>
         /// Values are held between 50 and 200: setting 30 stores 50, 250 stores 200 and 120 stores
         /// 120. A value equal to the current one is skipped.
         /// </summary>
         public int ZoomPer
         {
             set
             {
                 if(value!=_sysSet.ZoomPer)
                 {
                     if (value < 50)
                     {
                         _sysSet.ZoomPer = 50;
                         return;
                     }
                     if (value > 200)
                     {
                         _sysSet.ZoomPer = 200;
                         return;
                     }

                     _sysSet.ZoomPer = value;
                 }
                 
             }
             get
             {
                 return _sysSet.ZoomPer;
             }
         }

         /// <summary>
         /// Strings pass through to SysSet unchanged, null included.
         /// </summary>
         public string Search
         {
             set { _sysSet.Search = value; }
             get { return _sysSet.Search; }
         }

         public string DefaultUrl
         {
             set { _sysSet.DefaultUrl = value; }
             get { return _sysSet.DefaultUrl; }
         }

         public bool ShowToolBarCollection
         {
             get { return _sysSet.ShowToolBarCollection; }
             set { _sysSet.ShowToolBarCollection = value; }
         }

         public bool ShowToolBarOften
         {
             get { return _sysSet.ShowToolBarOften; }
             set { _sysSet.ShowToolBarOften = value; }
         }

         public bool ShowToolBarOftenTools
         {
             get { return _sysSet.ShowToolBarOftenTools; }
             set { _sysSet.ShowToolBarOftenTools = value; }
         }


         public bool IsCheckDefaultBrowser
         {
             get { return _sysSet.IsCheckDefaultBrowser; }
             set { _sysSet.IsCheckDefaultBrowser = value; }
         }

         /// <summary>
         /// 监听开关
         /// </summary>
         public bool IsAutoDownload
         {
             get { return _sysSet.IsAutoDownload; }
             set { _sysSet.IsAutoDownload = value; }
         }

         /// <summary>
         /// 判断是否使用指定下载路径
         /// </summary>
         public bool IsSetDownloadFolder
         {
             get { return _sysSet.IsSetDownloadFolder; }
             set { _sysSet.IsSetDownloadFolder = value; }
         }

         /// <summary>
         /// 软件打开下载的文件
         /// </summary>
         public string DownloadProgram
         {
             get { return _sysSet.DownloadProgram; }
             set { _sysSet.DownloadProgram = value; }
         }

         public string DownloadFolder
         {
             get { return _sysSet.DownloadFolder; }
             set { _sysSet.DownloadFolder = value; }
         }

         /// <summary>
         /// 上次下载文件保存的位置
         /// </summary>
         public string LastDownloadFolder
         {
             get { return _sysSet.LastDownloadFolder; }
             set { _sysSet.LastDownloadFolder = value; }
         }

         /// <summary>
         /// Stored as given, with no range check here, unlike ZoomPer.
         /// </summary>
         public int DownloadTasks
         {
             get { return _sysSet.DownloadTasks; }
             set { _sysSet.DownloadTasks = value; }
         }

         public string SoftName
         {
             get { return _sysSet.SoftName; }
             set { _sysSet.SoftName = value; }
         }

         /// <summary>
         /// 网址树侧边开关
         /// </summary>
         public bool SideFrameIsLeft
         {
             get { return _sysSet.SideFrameIsLeft; }
             set { _sysSet.SideFrameIsLeft = value; }
         }

         public bool ShowBottomTools
         {
             get { return _sysSet.ShowBottomTools; }
             set { _sysSet.ShowBottomTools = value; }
         }


         /// <summary>
         /// Forwards to SysSet.Save; none of the property setters above call it.
         /// </summary>
         public void Save()
         {
             _sysSet.Save();
         }
    }
}
