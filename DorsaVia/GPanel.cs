/*
 * A Panel that can paint its background as a vertical gradient from white at the top to BackColor
 * at the bottom. Turning GradualBackColor on or off repaints at once, and when it is off the stock
 * background painting is used.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// 修改自 System.Windows.Forms.Panel：可用从白色到 BackColor 的竖直渐变作背景
    /// </summary>
    public class GPanel : Panel
    {
        private bool _gradualBackColor;

        public GPanel()
        {
            // ResizeRedraw repaints the whole gradient on every resize instead of only the exposed
            // strips, which would leave visible bands; double buffering with all painting in
            // WM_PAINT avoids flicker.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// 获取或设置是否使用渐变背景色
        /// </summary>
        [Category("外观"), DefaultValue(false), Description("获取或设置是否使用渐变背景色")]
        public bool GradualBackColor
        {
            get { return _gradualBackColor; }
            set
            {
                _gradualBackColor = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // A zero width or height skips the gradient, because LinearGradientBrush throws for an
            // empty rectangle; that case falls through to the base painting.
            if (_gradualBackColor && Width > 0 && Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Color.White, BackColor, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
            else
            {
                base.OnPaintBackground(e);
            }
        }
    }
}
