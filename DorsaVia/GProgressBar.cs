/*
 * A progress bar painted entirely by the control. It draws a skin background, then a fill anchored
 * at the left whose width is proportional to Value within Minimum..Maximum, then an inner and an
 * outer border, all in colors from a GProgressBarSkin.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// 修改自 System.Windows.Forms.ProgressBar：用 GProgressBarSkin 的颜色自绘
    /// </summary>
    public class GProgressBar : ProgressBar
    {
        private GProgressBarSkin _skin = new GProgressBarSkin();

        public GProgressBar()
        {
            // UserPaint routes all drawing through OnPaint in place of the system-drawn bar.
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw,
                true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = ClientRectangle;
            // Below 3 pixels there is no room for the two one-pixel frames and a fill, so nothing
            // is drawn.
            if (rect.Width < 3 || rect.Height < 3)
            {
                return;
            }

            //底色
            using (SolidBrush brush = new SolidBrush(_skin.ProgressBack))
            {
                g.FillRectangle(brush, rect);
            }

            //进度：上浅下深的渐变
            int range = Maximum - Minimum;
            // The fill spans the width inside the one-pixel frame, and the long cast keeps (width
            // − 2) × (Value − Minimum) from overflowing int. For example, width 102 with Minimum
            // 0, Maximum 200 and Value 50 gives 100 × 50 / 200 = 25 pixels; a zero range draws no
            // fill.
            int width = range > 0 ? (int)((long)(rect.Width - 2) * (Value - Minimum) / range) : 0;
            if (width > 0)
            {
                Rectangle fore = new Rectangle(1, 1, width, rect.Height - 2);
                using (LinearGradientBrush brush = new LinearGradientBrush(fore,
                    GraphicsManage.GetColor(_skin.ProgressFore, 0, 80, 25, 0), _skin.ProgressFore, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, fore);
                }
            }

            //内边框和边框
            using (Pen pen = new Pen(_skin.ProgressInnerBorder))
            {
                // The borders are drawn after the fill so the fill cannot cover them; the −3 and
                // −1 sizes account for DrawRectangle spanning one extra pixel on the right and
                // bottom.
                g.DrawRectangle(pen, 1, 1, rect.Width - 3, rect.Height - 3);
            }
            using (Pen pen = new Pen(_skin.ProgressBorder))
            {
                g.DrawRectangle(pen, 0, 0, rect.Width - 1, rect.Height - 1);
            }
        }
    }
}
