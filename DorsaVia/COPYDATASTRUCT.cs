using System;
using System.Runtime.InteropServices;

namespace DorsaVia
{
    /// <summary>
    /// WM_COPYDATA 消息携带的数据结构，字段顺序与 Windows 的 COPYDATASTRUCT 相同：
    /// dwData、cbData、lpData。主窗体与子进程都用它传递 "id;MsgType;内容" 文本。
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        /// <summary>
        /// dwData：发送方窗口的句柄
        /// </summary>
        public IntPtr handle;

        /// <summary>
        /// cbData：data 按系统默认代码页编码后的字节数，含结尾的 0
        /// </summary>
        public int len;

        /// <summary>
        /// lpData：消息文本
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string data;
    }
}
