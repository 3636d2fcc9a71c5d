/*
 * Status strip that, once StylePlan is CustomStyle, replaces the default background with a
 * vertical two-color gradient and outlines itself with a one-pixel border; in WindowStyle it
 * paints as a plain StatusStrip. OnPaintBackground fills the gradient first, then OnPaint lets the
 * base draw the items before adding the border on top. The color setters only store values, so a
 * change shows on the next repaint.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace DorsaVia
{
    /// <summary>
    /// 修改自 System.Windows.Forms.StatusStrip
    /// </summary>
    public class GStatusStrip : StatusStrip
    {
        //构造方法
        public GStatusStrip()
        {
        }

        //样式选项枚举
        public enum mStylePlan : int
        {
            WindowStyle = 0,
            CustomStyle = 1,
        }

        /// <summary>
        /// Left at its default of WindowStyle, so the custom painting stays off until StylePlan is
        /// set.
        /// </summary>
        mStylePlan _StylePlan;//样式方案

#region 属性
        /// <summary>
        /// 获取或设置状态栏样式方案
        /// </summary>
        [Category("外观"), Description("获取或设置状态栏样式方案")]
        public mStylePlan StylePlan
        {
            set { _StylePlan = value; }
            get { return _StylePlan; }
        }

        Color _BorderColor = Color.RoyalBlue;
        /// <summary>
        ///  获得或设置控件的边框颜色
        /// </summary>
        [Category("外观")]
        [DefaultValue(typeof(Color), "RoyalBlue")]
        [Description("获得或设置控件的边框颜色")]
        public Color BorderColor
        {
            get { return this._BorderColor; }
            set { this._BorderColor = value; }
        }

        Color _BackColor1 = Color.White;
        /// <summary>
        ///  获得或设置控件的渐变背景颜色1
        /// </summary>
        [Category("外观")]
        [DefaultValue(typeof(Color), "#ffffff")]
        [Description("获得或设置控件的渐变背景颜色1")]
        public Color BackColor1
        {
            get { return this._BackColor1; }
            set { this._BackColor1 = value; }
        }

        Color _BackColor2 = Color.FromArgb(187, 221, 255);
        /// <summary>
        ///  获得或设置控件的渐变背景颜色2
        /// </summary>
        [Category("外观")]
        [DefaultValue(typeof(Color), "#BBDDFF")]
        [Description("获得或设置控件的渐变背景颜色2")]
        public Color BackColor2
        {
            get {  return this._BackColor2; }
            set{ this._BackColor2 = value; }
        }
#endregion 属性

        //绘制背景事件
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base draws the items first, so the border below lands on top of them.
            base.OnPaint(e);
            if (_StylePlan == mStylePlan.CustomStyle)
            {
                // Confines the border drawing to the area being repainted.
                e.Graphics.SetClip(e.ClipRectangle);
                Graphics g = e.Graphics;
                Pen p = new Pen(_BorderColor);
                // Width - 1 and Height - 1 put the right and bottom strokes of the one-pixel pen
                // on the last visible column and row, which also covers the strip the gradient
                // fill leaves unpainted.
                g.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);

                p.Dispose();
            }
        }

        //重绘背景事件
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (_StylePlan == mStylePlan.CustomStyle)
            {
                Graphics g = e.Graphics;
                Rectangle temRectF = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                // BackColor1 is the top color and BackColor2 the bottom; the rectangle must be at
                // least 2 by 2, since a zero-sized rectangle makes this brush constructor throw.
                LinearGradientBrush temLinear = new LinearGradientBrush(temRectF, _BackColor1, _BackColor2, LinearGradientMode.Vertical);
                g.FillRectangle(temLinear, 0, 0, this.Width - 1, this.Height - 1);
                temLinear.Dispose();
            }
            else
            {
                base.OnPaintBackground(e);
            }
        }

        
    }
}
