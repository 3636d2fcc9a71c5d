/*
 * Captures screen or window contents as GDI+ bitmaps and saves bitmaps to image files. GetWindow
 * renders one window through a memory device context, while the integer GetScreenArea overload
 * copies pixels from a display device context into a new bitmap. The full-screen Bitmap method and
 * the window-rectangle and foreground-window methods only work out a region and pass it to that
 * overload. Every capture method releases the device contexts and Graphics objects it creates
 * before returning, and the returned image belongs to the caller. Both SaveBitmap overloads choose
 * the image format from the file name's extension; one of them asks for the path through a dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace DorsaVia
{
    /// <summary>
    /// 抓取屏幕
    /// </summary>
    public class CopyScreen
    {
        #region Methods

        /// <summary>
        /// 抓取指定窗口图像
        /// </summary>
        /// <param name="hWnd">指定窗口句柄</param>
        /// <returns></returns>
        public Bitmap GetWindow(IntPtr hWnd)
        {
            //用窗口句柄，获取窗口DC
            
            IntPtr hscrdc = APIFunction.GetWindowDC(hWnd);

            //获取窗口的大小
            Control ctl = Control.FromHandle(hWnd);

            // Control.FromHandle returns null for a handle that has no WinForms control behind it,
            // so hWnd must belong to a control in this process. Width and Height are the control's
            // outer size, which matches the window DC.
            IntPtr hbitmap = APIFunction.CreateCompatibleBitmap(hscrdc, ctl.Width, ctl.Height); 
            IntPtr hmemdc = APIFunction.CreateCompatibleDC(hscrdc);
            // The bitmap must be selected into the memory DC before PrintWindow, so that the
            // window's drawing lands in it.
            APIFunction.SelectObject(hmemdc, hbitmap);

            APIFunction.PrintWindow(hWnd, hmemdc, 0);//位图数据
            // FromHbitmap has to run before DeleteObject below. Otherwise it would read a GDI
            // bitmap that no longer exists.
            Bitmap bmp = Bitmap.FromHbitmap(hbitmap);

            //释放
            APIFunction.ReleaseDC(hWnd, hscrdc); //释放窗口DC
            // Each handle is freed by the call that pairs with how it was obtained: ReleaseDC for
            // the window DC, DeleteDC for the created memory DC.
            APIFunction.DeleteDC(hmemdc); //删除用过的对象
            APIFunction.DeleteObject(hbitmap); //FromHbitmap 已复制位图

            return bmp;
        }

        /// <summary>
        /// 抓取屏幕的指定部分
        /// </summary>
        /// <param name="left">截取区域左上角在屏幕上的横坐标</param>
        /// <param name="top">截取区域左上角在屏幕上的纵坐标</param>
        /// <param name="width">截取的宽度</param>
        /// <param name="height">截取的高度</param>
        /// <returns></returns>
        public Bitmap GetScreenArea(int left, int top, int width, int height)//指示需要截屏的范围
        {
            //创建显示器的设备环境
            IntPtr handle = APIFunction.CreateDC("DISPLAY", null, null, (System.IntPtr)0);
            //从一个指定的设备环境（传递一个设备环境的句柄）生成一个新的Graphics对象
            Graphics graph = Graphics.FromHdc(handle);
            //在指定位图上下文中，显示内容的大小范围
            Bitmap bmp = new Bitmap(width, height, graph);
            // bmp takes its resolution from the display Graphics. A width or height of zero or
            // less makes the Bitmap constructor above throw ArgumentException.
            Graphics bmpGraphics = Graphics.FromImage(bmp);
            // Example: left=100, top=50, width=200, height=100 copies display pixels x 100–299, y
            // 50–149 into bitmap pixels 0–199, 0–99.
            IntPtr bmpHdc = bmpGraphics.GetHdc();
            // Both HDCs stay locked until ReleaseHdc, and neither Graphics object may be used for
            // GDI+ drawing while its HDC is held.
            IntPtr graphHdc = graph.GetHdc();
            //将源设备上指定大小的区域复制到目标设备上
            APIFunction.BitBlt(bmpHdc, 0, 0,
                width, height,
                graphHdc,
                left, top,
                13369376); //SRCCOPY：直接复制源区域
            // The HDCs are released before their Graphics objects are disposed. The display DC is
            // deleted last because graph was built on it.
            bmpGraphics.ReleaseHdc(bmpHdc);
            graph.ReleaseHdc(graphHdc);
            bmpGraphics.Dispose();
            graph.Dispose();
            APIFunction.DeleteDC(handle);

            return bmp;
        }

        /// <summary>
        /// 抓取屏幕的指定部分
        /// </summary>
        /// <param name="Rect">指定区域矩形</param>
        /// <returns></returns>
        public Bitmap GetScreenArea(Rectangle Rect)//截取屏幕任意部位的图像（用图像显示）
        {
            // CopyFromScreen draws into a temporary image, which is then copied into a new Bitmap.
            // This lets the temporary image and its Graphics be disposed before returning.
            Image myImage = new Bitmap(Rect.Width, Rect.Height);//初始化
            Graphics gh = Graphics.FromImage(myImage);//设置虚拟画布
            gh.CopyFromScreen(Rect.X, Rect.Y, 0, 0, Rect.Size);//设置截屏范围及起始点坐标
            Bitmap bb = new Bitmap(myImage);
            gh.Dispose();
            myImage.Dispose();
            return bb;
        }

        #region 截屏(全屏2种方法)
        //特别推荐使得P/Invoke（平台调用）
        /// <summary>
        /// 获取全屏截图为Bitmap(推荐)
        /// </summary>
        /// <returns></returns>
        public Bitmap GetScreenFullToBitmap()
        {
            //抓取并保存的图片
            return this.GetScreenArea(0, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
        }

        /// <summary>
        /// 获取全屏截图为Image(合理，直接用)
        /// </summary>
        /// <returns></returns>
        public Image GetScreenFullToImage()
        {
            // Only the primary screen is captured, starting at (0,0), the primary screen's
            // top-left corner. Unlike the Rectangle overload, the Image itself is returned
            // undisposed, so the caller must dispose it.
            Image myImage = new Bitmap(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);//初始化
            Graphics g = Graphics.FromImage(myImage);//设置虚拟画布	
            g.CopyFromScreen(new Point(0, 0), new Point(0, 0), System.Windows.Forms.Screen.PrimaryScreen.Bounds.Size);//设置截屏范围及起始点坐标
            g.Dispose();
            return myImage;
        }
        #endregion
        /// <summary>
        /// 截图指定窗口大小的图像
        /// </summary>
        /// <param name="hwnd"></param>
        /// <returns></returns>
        public Bitmap GetScreenFromHandle(int hwnd)//截取屏幕任意部位的图像（用句柄指定）
        {
            //获取句柄窗口区域大小
            WindowRECT rc = new WindowRECT();
            //获取窗口矩形，返回Rect指定
            APIFunction.GetWindowRect(hwnd, ref rc);

            //获取窗口大小的图像
            return this.GetScreenArea(rc.left, rc.top, rc.right - rc.left, rc.bottom - rc.top);
        }

        /// <summary>
        /// 获取当前活动窗口截图
        /// </summary>
        /// <returns></returns>
        public Bitmap GetScreenFromActiveWindow()
        {
            // GetScreenFromHandle reads the window's screen rectangle and copies that part of the
            // display. For example, left 10, top 20, right 310, bottom 220 gives a 300×200 capture
            // taken at (10,20), including anything drawn over the window.
            int hwnd= APIFunction.GetForegroundWindow();//获取当前窗口句柄
            return GetScreenFromHandle(hwnd);
        }

        /// <summary>
        /// 弹出对话框并将位图按所选格式保存到指定位置
        /// </summary>
        /// <returns></returns>
        public String SaveBitmap(Bitmap bmp)
        {
            // The format comes from the file name that is typed or chosen, not from the selected
            // filter entry.
            SaveFileDialog savedialog = new SaveFileDialog();
            savedialog.Filter=@"位图文件 (*.bmp)|*.bmp|jpg文件 (*.jpg)|*.jpg|gif文件 (*.gif)|*.gif|tiff文件 (*.tiff)|*.tiff|emf文件 (*.emf)|*.emf|图标文件 (*.ico)|*.ico|wmf文件 (*.wmf)|*.wmf|png文件 (*.png)|*.png";
            savedialog.DefaultExt = "*.bmp";
            // Cancel returns an empty string. Exceptions from Save are not caught here, unlike in
            // the overload that takes a path.
            if (savedialog.ShowDialog() == DialogResult.OK)
            {
                // The extension is the last four characters, or ".tiff" when the name ends with
                // it. Matching is case-sensitive, so "shot.PNG" or "shot.jpeg" reach default and
                // return "" without saving.
                String lastName = savedialog.FileName.EndsWith(".tiff") ? ".tiff" : savedialog.FileName.Substring(savedialog.FileName.Length - 4, 4);
                switch (lastName)
                {
                    case ".bmp":
                        bmp.Save(savedialog.FileName, ImageFormat.Bmp);
                        break;
                    case ".gif":
                        bmp.Save(savedialog.FileName, ImageFormat.Gif);
                        break;
                    case ".jpg":
                        bmp.Save(savedialog.FileName, ImageFormat.Jpeg);
                        break;
                    case ".emf":
                        bmp.Save(savedialog.FileName, ImageFormat.Emf);
                        break;
                    case ".ico":
                        bmp.Save(savedialog.FileName, ImageFormat.Icon);
                        break;
                    case ".wmf":
                        bmp.Save(savedialog.FileName, ImageFormat.Wmf);
                        break;
                    case ".png":
                        bmp.Save(savedialog.FileName, ImageFormat.Png);
                        break;
                    case ".tiff":
                        bmp.Save(savedialog.FileName, ImageFormat.Tiff);
                        break;
                    default:
                        return "";
                }
                // The full path is returned only after a matched format was saved.
                return savedialog.FileName;//返回文件的路径名
            }
            return "";
        }
        /// <summary>
        /// 将要截取的位图保存在指定路径下
        /// </summary>
        /// <param name="bmp">要保存的位图</param>
        /// <param name="filepath">按指定的后缀名保存的文件路径</param>
        /// <returns></returns>
        public bool SaveBitmap(Bitmap bmp,String filepath)
        {
            // Stays false unless a listed extension matched and Save completed.
            bool save=false;
            try
            {
                // Same extension rule as the dialog overload. A path shorter than four characters
                // makes Substring throw; the catch below swallows that, leaving false.
                String lastName = filepath.EndsWith(".tiff") ? ".tiff" : filepath.Substring(filepath.Length - 4, 4);
                switch (lastName)
                {
                    case ".bmp":
                        bmp.Save(filepath, ImageFormat.Bmp);
                        break;
                    case ".gif":
                        bmp.Save(filepath, ImageFormat.Gif);
                        break;
                    case ".jpg":
                        bmp.Save(filepath, ImageFormat.Jpeg);
                        break;
                    case ".emf":
                        bmp.Save(filepath, ImageFormat.Emf);
                        break;
                    case ".ico":
                        bmp.Save(filepath, ImageFormat.Icon);
                        break;
                    case ".wmf":
                        bmp.Save(filepath, ImageFormat.Wmf);
                        break;
                    case ".png":
                        bmp.Save(filepath, ImageFormat.Png);
                        break;
                    case ".tiff":
                        bmp.Save(filepath, ImageFormat.Tiff);
                        break;
                    default:
                        save = false;
                        return save;

                }
                // Reached only when a case matched and Save returned without throwing. Any
                // exception skips this line and the method returns false.
                save = true;
            }
            catch
            {

            }
            return save;

        }
        #endregion
    }

}
