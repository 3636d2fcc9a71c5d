/*
 * Opens the Windows shell's properties dialog for a file path by calling ShellExecuteEx with the
 * "properties" verb and a hand-built SHELLEXECUTEINFO.
 */
using System;
using System.Runtime.InteropServices;

namespace GalmeRia
{
    public class FileProperties
    {
        #region OpenProerties API
        /// <summary>
        /// With no CharSet given, the import is ANSI and resolves to ShellExecuteExA, which is why
        /// every string field in the struct is marshalled as LPStr.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecuteEx")]
        private static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);
        private const int SW_SHOW = 5;
        /// <summary>
        /// The shell needs this mask to look up the "properties" verb.
        /// </summary>
        private const uint SEE_MASK_INVOKEIDLIST = 12;

        /// <summary>
        /// 显示文件的属性对话框
        /// </summary>
        /// <param name="Filename"></param>
        public static void Show(string Filename)
        {
            SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
            // cbSize must hold the marshalled size of the struct, which Marshal.SizeOf supplies.
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "properties";
            info.lpFile = Filename;
            info.nShow = SW_SHOW;
            info.fMask = SEE_MASK_INVOKEIDLIST;
            ShellExecuteEx(ref info);
        }

        #endregion

        #region Struct rework
        /// <summary>
        /// Field order and types must match the native struct, since it is passed by reference
        /// field for field.
        /// </summary>
        public struct SHELLEXECUTEINFO
        {
            public int cbSize;
            public uint fMask;
            public IntPtr hwnd;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpVerb;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpParameters;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpDirectory;
            public int nShow;
            public IntPtr hInstApp;
            public IntPtr lpIDList;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpClass;
            public IntPtr hkeyClass;
            public uint dwHotKey;
            public IntPtr hIcon;
            public IntPtr hProcess;
        }

        #endregion
    }
}
