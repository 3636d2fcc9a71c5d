/*
 * Declares the user32 and gdi32 entry points used for screen capture, plus the RECT layout that
 * GetWindowRect fills. No logic runs here. A caller owns every handle these calls return and must
 * give it back: a GetWindowDC handle through ReleaseDC, CreateDC and CreateCompatibleDC handles
 * through DeleteDC, and a compatible bitmap through DeleteObject.
 */
using System;
using System.Runtime.InteropServices;

namespace DorsaVia
{
    /// <summary>
    /// 窗口矩形（屏幕坐标）
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WindowRECT
    {
        /// <summary>
        /// Sequential layout in this field order matches the native RECT, so the four ints must not
        /// be reordered.
        /// </summary>
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>
    /// 截屏用到的 Windows API
    /// </summary>
    public static class APIFunction
    {
        #region user32
        [DllImport("user32.dll")]
        public static extern int GetForegroundWindow();

        /// <summary>
        /// Returns nonzero on success; lpRect then holds the window's outer bounds in screen
        /// coordinates.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowRect(int hWnd, ref WindowRECT lpRect);

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll")]
        public static extern bool PrintWindow(IntPtr hwnd, IntPtr hdcBlt, uint nFlags);
        #endregion

        #region gdi32
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        /// <summary>
        /// Returns the object that was selected into hdc before this call.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll")]
        public static extern int DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight,
            IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        #endregion
    }
}
