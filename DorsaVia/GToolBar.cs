/*
 * A ToolStrip whose background and border are painted from three colors according to a style plan.
 * OnPaintBackground fills the background, then base.OnPaint draws the strip, and finally either a
 * full frame or a bottom line is drawn on top. Every appearance setter invalidates the control, so
 * a change shows immediately.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// 修改自 System.Windows.Forms.ToolStrip，用 BackColor1、BackColor2、BorderColor 按样式方案绘制
    /// </summary>
    public class GToolBar : ToolStrip
    {
        //样式选项枚举
        public enum mStylePlan : int
        {
            /// <summary>
            /// 从 BackColor1 到 BackColor2 的竖直渐变，四周画边框
            /// </summary>
            Novice = 0,
            /// <summary>
            /// Office 2007 式：上半部 BackColor1 渐变到 BackColor2，下半部 BackColor2，底部画边线
            /// </summary>
            Office2007 = 1,
            /// <summary>
            /// BackColor1 单色，底部画边线
            /// </summary>
            Color1 = 2,
        }

        /// <summary>
        /// Left at its default value, so a new toolbar uses Novice (0).
        /// </summary>
        mStylePlan _StylePlan;//样式方案
        /// <summary>
        /// These initial colors match the DefaultValue attributes below, so the designer treats
        /// them as unchanged and does not serialize them.
        /// </summary>
        Color _BorderColor = Color.FromArgb(141, 178, 227);
        Color _BackColor1 = Color.FromArgb(235, 242, 250);
        Color _BackColor2 = Color.FromArgb(199, 217, 241);

#region 属性
        /// <summary>
        /// 获取或设置工具栏样式方案
        /// </summary>
        [Category("外观"), Description("获取或设置工具栏样式方案")]
        public mStylePlan StylePlan
        {
            set { _StylePlan = value; Invalidate(); }
            get { return _StylePlan; }
        }

        /// <summary>
        ///  获得或设置控件的边框颜色
        /// </summary>
        [Category("外观")]
        [DefaultValue(typeof(Color), "141, 178, 227")]
        [Description("获得或设置控件的边框颜色")]
        public Color BorderColor
        {
            get { return this._BorderColor; }
            set { this._BorderColor = value; Invalidate(); }
        }

        /// <summary>
        ///  获得或设置控件的渐变背景颜色1
        /// </summary>
        [Category("外观")]
        [DefaultValue(typeof(Color), "235, 242, 250")]
        [Description("获得或设置控件的渐变背景颜色1")]
        public Color BackColor1
        {
            get { return this._BackColor1; }
            set { this._BackColor1 = value; Invalidate(); }
        }

        /// <summary>
        ///  获得或设置控件的渐变背景颜色2
        /// </summary>
        [Category("外观")]
        [DefaultValue(typeof(Color), "199, 217, 241")]
        [Description("获得或设置控件的渐变背景颜色2")]
        public Color BackColor2
        {
            get { return this._BackColor2; }
            set { this._BackColor2 = value; Invalidate(); }
        }
#endregion 属性

        //绘制边框
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base painting runs first so that the border drawn afterwards lies on top of it.
            base.OnPaint(e);
            using (Pen p = new Pen(_BorderColor))
            {
                if (_StylePlan == mStylePlan.Novice)
                {
                    // Novice frames all four sides; one is subtracted from the size because
                    // DrawRectangle covers one pixel beyond the given width and height.
                    e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                }
                else
                {
                    // Every other plan draws only a bottom rule along the last visible row.
                    e.Graphics.DrawLine(p, 0, this.Height - 1, this.Width, this.Height - 1);
                }
            }
        }

        //绘制背景
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // With a height of 1, the Office2007 top half would be 0 pixels tall, and a
            // LinearGradientBrush on an empty rectangle throws, so tiny sizes paint nothing.
            if (this.Width < 1 || this.Height < 2)
            {
                return;
            }
            Graphics g = e.Graphics;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            if (_StylePlan == mStylePlan.Novice)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, _BackColor1, _BackColor2, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            else if (_StylePlan == mStylePlan.Office2007)
            {
                // The top half uses integer division; for example, with height 30 the gradient
                // covers rows 0–14 and the solid fill shows from row 15.
                Rectangle top = new Rectangle(0, 0, this.Width, this.Height / 2);
                using (SolidBrush brush = new SolidBrush(_BackColor2))
                {
                    // The whole area is filled with BackColor2 first, so the lower half, including
                    // any odd leftover row, is solid before the gradient is painted over the top.
                    g.FillRectangle(brush, rect);
                }
                using (LinearGradientBrush brush = new LinearGradientBrush(top, _BackColor1, _BackColor2, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, top);
                }
            }
            else
            {
                // Color1, and any value outside the declared ones, gets a flat BackColor1 fill.
                using (SolidBrush brush = new SolidBrush(_BackColor1))
                {
                    g.FillRectangle(brush, rect);
                }
            }
        }
    }
}
