namespace DorsaVia
{
    /// <summary>
    /// 主窗体（CalviMex）与页面进程（zenrilia）之间 WM_COPYDATA 消息的类型。
    /// 两边按名称（Enum.Parse）解析，再按值分支；页面进程用 Message_* 名称。
    /// </summary>
    public enum MsgType
    {
        #region 页面进程 -> 主窗体
        /// <summary>
        /// 页面标题改变
        /// </summary>
        RefreshPageLabel,
        /// <summary>
        /// 页面地址改变，刷新标签页图标
        /// </summary>
        SetPageLabelIcon,
        /// <summary>
        /// 刷新导航栏：地址@End@能否后退@End@能否前进@End@ReadyState@End@
        /// </summary>
        RefreshNavigate,
        /// <summary>
        /// 显示或隐藏状态栏进度（True/False）
        /// </summary>
        ShowProgress,
        /// <summary>
        /// 状态栏进度改变：最大值@当前值@是否完成
        /// </summary>
        ProgressChanged,
        /// <summary>
        /// 状态栏文本改变
        /// </summary>
        SetStatusBar,
        /// <summary>
        /// 页面窗口句柄
        /// </summary>
        SubHandle,
        /// <summary>
        /// 在新标签页打开地址
        /// </summary>
        AddWebBrowser,
        /// <summary>
        /// 切换全屏
        /// </summary>
        FullScreen,
        /// <summary>
        /// 脚本错误：地址@End@错误@End@行号@End@
        /// </summary>
        ScriptError,
        /// <summary>
        /// 交给下载管理下载
        /// </summary>
        DownLoad,
        #endregion

        #region 主窗体 -> 页面进程
        /// <summary>
        /// 打开地址
        /// </summary>
        Navigate,
        /// <summary>
        /// 后退
        /// </summary>
        GoBackCmd,
        /// <summary>
        /// 前进
        /// </summary>
        GoForwardCmd,
        /// <summary>
        /// 刷新
        /// </summary>
        RefreshCmd,
        /// <summary>
        /// 按内容（Refresh/Stop）执行的导航命令
        /// </summary>
        NavigateCmd,
        /// <summary>
        /// 按内容（Refresh/Stop）执行的命令
        /// </summary>
        DoCommand,
        /// <summary>
        /// 缩放比例
        /// </summary>
        PageZoom,
        /// <summary>
        /// 单标签模式（True/False）
        /// </summary>
        SingleMode,
        /// <summary>
        /// 隐私模式（True/False）
        /// </summary>
        PrivateMode,
        /// <summary>
        /// 另存为
        /// </summary>
        Save,
        /// <summary>
        /// 页面属性
        /// </summary>
        Property,
        /// <summary>
        /// 打印
        /// </summary>
        Print,
        /// <summary>
        /// 打印预览
        /// </summary>
        PrintPreview,
        /// <summary>
        /// 页面设置
        /// </summary>
        PageSetup,
        /// <summary>
        /// 脱机浏览
        /// </summary>
        OffLine,
        /// <summary>
        /// 剪切
        /// </summary>
        Cut,
        /// <summary>
        /// 复制
        /// </summary>
        Copy,
        /// <summary>
        /// 粘贴
        /// </summary>
        Paste,
        /// <summary>
        /// 全选
        /// </summary>
        SelectAll,
        /// <summary>
        /// 查找
        /// </summary>
        Find,
        /// <summary>
        /// 查看源文件
        /// </summary>
        ShowCode,
        /// <summary>
        /// 打开地址
        /// </summary>
        GoUrl,
        /// <summary>
        /// 打开文件
        /// </summary>
        OpenUrl,
        /// <summary>
        /// 刷新
        /// </summary>
        MSG_EXE_REFRESH,
        /// <summary>
        /// 停止
        /// </summary>
        MSG_EXE_STOP,
        #endregion

        #region 页面进程（subForm）使用的名称
        Message_TitleChanged,
        Message_Navigated,
        Message_Navigate,
        Message_Busied,
        Message_PercentChanged,
        Message_StateStringChanged,
        Message_Form,
        Message_OpenWindow,
        Message_FullScreen,
        Message_ScriptError,
        Message_EndDownloadFile,

        Message_Navi,
        Message_Back,
        Message_Fro,
        Message_Refresh,
        Message_Stop,
        Message_Percent,
        Message_ModeChanged,
        Message_PrivateModeChanged,
        Message_SaveAs,
        Message_PageProperty,
        Message_Print,
        Message_PrintPreview,
        Message_PageSetup,
        Message_ToOfflineReading,
        Message_Cut,
        Message_Copy,
        Message_Paste,
        Message_SelectAll,
        Message_Find,
        Message_ShowSource,
        #endregion
    }
}
