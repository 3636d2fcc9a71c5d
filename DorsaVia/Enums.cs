using System;

namespace DorsaVia
{
    /// <summary>
    /// 圆角样式：指定哪些角为圆角
    /// </summary>
    public enum RoundStyle
    {
        None = 0,
        All,
        Left,
        Right,
        Top,
        Bottom,
        BottomLeft,
        BottomRight,
        TopLeft,
        TopRight
    }

    /// <summary>
    /// 窗体控制按钮（关闭、最大化、最小化）的状态
    /// </summary>
    public enum GFormControlBoxState
    {
        Normal = 0,
        Hover,
        Pressed,
        /// <summary>
        /// 按下后鼠标移出按钮，但尚未松开
        /// </summary>
        PressedLeave
    }

    /// <summary>
    /// 鼠标操作
    /// </summary>
    public enum MouseOperate
    {
        Move,
        Down,
        Up,
        Leave
    }

    /// <summary>
    /// 混音器线路类型，值为 MIXERLINE_COMPONENTTYPE 常量
    /// </summary>
    public enum MixerLineComponeType
    {
        /// <summary>
        /// MIXERLINE_COMPONENTTYPE_DST_SPEAKERS
        /// </summary>
        SPEAKERS = 0x0 + 4,
        /// <summary>
        /// MIXERLINE_COMPONENTTYPE_SRC_WAVEOUT
        /// </summary>
        WAVEOUT = 0x1000 + 8,
        /// <summary>
        /// MIXERLINE_COMPONENTTYPE_SRC_MICROPHONE
        /// </summary>
        MICROPHONE = 0x1000 + 3
    }

    /// <summary>
    /// 声道
    /// </summary>
    public enum AudioSource
    {
        Left,
        Right,
        Stereo
    }

    /// <summary>
    /// 新窗口请求的标志（NWMF）
    /// </summary>
    [Flags]
    public enum UrlContext
    {
        None = 0x0,
        Unloading = 0x1,
        UserInitiated = 0x2,
        First = 0x4,
        OverrideKey = 0x8,
        ShowHelp = 0x10,
        HtmlDialog = 0x20,
        FromDialogChild = 0x40,
        UserRequested = 0x80,
        UserAllowed = 0x100
    }

    /// <summary>
    /// 系统音量改变时的委托
    /// </summary>
    /// <param name="volume">音量值（0-255）</param>
    public delegate void SystemVolumeChangeEventHandler(int volume);

    /// <summary>
    /// 系统静音状态改变时的委托
    /// </summary>
    /// <param name="mute">是否静音</param>
    public delegate void SystemVolumeMutedEventHandler(bool mute);
}
