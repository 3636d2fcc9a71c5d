/*
 * Draws a button as a gradient tab with square left corners, rounded right corners and a filled
 * right-pointing triangle, in place of the standard Button look. The mouse overrides move an
 * internal state between Normal, Hover and Pressed, and each change invalidates the control.
 * OnPaint then reads that state and Enabled to choose the arrow color and, through
 * RenderBackgroundInternal, the gradient colors. The outline shared by the fill, highlight and
 * border comes from CreatePath, whose corner curves depend on Radius. The color and Radius
 * properties invalidate when set, so edits repaint at once.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace DorsaVia
{
    /// <summary>
    /// 跳转按钮  【Windows】
    /// </summary>
    public class GotoButton : System.Windows.Forms.Button
    {
        //枚举字段
        public enum eControlState
        {
            Normal,
            Hover,
            Pressed,
            Focused
        }

        #region 变量
        /// <summary>
        /// The DefaultValue attributes on the matching properties repeat these initial values in
        /// decimal (0xbe, 0xca, 0xdf is 190, 202, 223). The two must stay in step, or the designer
        /// will treat the defaults as changed values and serialize them.
        /// </summary>
        private Color _borderColor = Color.FromArgb(0xbe, 0xca, 0xdf);//边缘颜色

        private Color _baseColor = Color.FromArgb(0xe2, 0xef, 0xff);//基础颜色

        private Color _disabledColor = Color.FromArgb(0xe4, 0xee, 0xfc);//禁用时的颜色

        /// <summary>
        /// Changed only by the mouse overrides, through the ControlState setter, and read by
        /// OnPaint and RenderBackgroundInternal.
        /// </summary>
        private eControlState _controlState = eControlState.Normal;//控件的状态
        #endregion

        #region  公共方法
        /// <summary>
        /// Disabled Color
        /// 禁用时的颜色
        /// </summary>
        [DefaultValue(typeof(Color), "228, 238, 252")]
        public Color DisabledColor
        {
            get { return this._disabledColor; }
            set
            {
                this._disabledColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Base Color
        /// 基础颜色
        /// </summary>
        [DefaultValue(typeof(Color), "226, 239, 255")]
        public Color BaseColor
        {
            get { return this._baseColor; }
            set
            {
                this._baseColor = value;
                this.Invalidate();
            }
        }



        /// <summary>
        /// Border Color
        /// 边缘颜色
        /// </summary>
        [DefaultValue(typeof(Color), "190, 202, 223")]
        public Color BorderColor
        {
            get { return this._borderColor; }
            set
            {
                this._borderColor = value;
                this.Invalidate();
            }
        }


        /// <summary>
        /// Control State
        /// 控件状态
        /// </summary>
        internal eControlState ControlState
        {
            get { return this._controlState; }
            set
            {
                // Skipping when unchanged avoids a repaint for each repeated mouse event that sets
                // the same state.
                if (this._controlState != value)
                {
                    this._controlState = value;
                    this.Invalidate();
                }
            }
        }



        private int _radius = 6;
        /// <summary>
        /// 圆角半径
        /// </summary>
        [DefaultValue(6)]
        public int Radius
        {
            get { return this._radius; }
            set
            {
                if (this._radius != value)
                {
                    // Values under 4 are raised to 4, so setting 2 stores 4. The inequality test
                    // above compares the raw value, so setting 2 while 4 is already stored still
                    // invalidates once.
                    this._radius = value < 4 ? 4 : value;
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region 构造方法
        public GotoButton()
        {
            // The arrow drawn in OnPaint is a fixed 10×12 pixels whatever the size; only its
            // position follows the client area.
            this.Width = 28;
            this.Height = 27;
            this.ForeColor = Color.FromArgb(0x43, 0x81, 0xc1);
            this.BackColor = Color.Transparent;

            // UserPaint hands all drawing to OnPaint. ResizeRedraw repaints on resize because the
            // outline and arrow position come from ClientRectangle. AllPaintingInWmPaint with
            // OptimizedDoubleBuffer paints through a buffer to reduce flicker. Transparent back
            // color support lets the parent show around the rounded corners.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion

        #region 重写方法
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Only a single left click presses. The second press of a double-click has Clicks 2
            // and leaves the state unchanged.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                this.ControlState = eControlState.Pressed;
            }
        }

        /// <summary>
        /// 鼠标进入
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            // Base handlers run first so MouseEnter and MouseLeave subscribers still fire before
            // the repaint state changes.
            base.OnMouseEnter(e);

            this.ControlState = eControlState.Hover;
        }


        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            this.ControlState = eControlState.Normal;
        }

        /// <summary>
        /// 鼠标弹起
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // On release the state follows the pointer position: Hover if it is still inside
                // the client area, Normal if it was released outside.
                if (this.ClientRectangle.Contains(e.Location))
                {
                    this.ControlState = eControlState.Hover;
                }
                else
                {
                    this.ControlState = eControlState.Normal;
                }
            }
        }
        #endregion

        #region  【Windows】绘制
        /// <summary>
        /// 绘制背景和箭头
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The background is repainted after base.OnPaint, so the custom drawing below is laid
            // over the background rather than over the base button's drawing.
            base.OnPaint(e);

            base.OnPaintBackground(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // 0.05 places the second gradient stop 5% along the vertical gradient; see the blend
            // positions in RenderBackgroundInternal.
            this.RenderBackgroundInternal(g, this.ClientRectangle, 0.05f, LinearGradientMode.Vertical);
            Color color;
            if (this.Enabled)
            {
                if (this.ControlState == eControlState.Hover)
                {
                    // GraphicsManage.GetColor derives the hover and disabled arrow colors from
                    // ForeColor. Normal and Pressed use ForeColor unchanged.
                    color = GraphicsManage.GetColor(this.ForeColor, 0, -7, 30, 62);
                }
                else
                {
                    color = this.ForeColor;
                }
            }
            else
            {
                color = GraphicsManage.GetColor(this.ForeColor, 0, 0x51, 0x36, 7);
            }
            SolidBrush brush = new SolidBrush(color);
            // With the default 28×27 size, x=19 and y=13. That gives a tip at (19,13) and back
            // corners (9,7) and (9,19): an arrow pointing right, with its tip 5 pixels right of
            // center.
            int x = (this.ClientRectangle.Width / 2) + 5;
            int y = this.ClientRectangle.Height / 2;
            Point point = new Point(x, y);
            Point point2 = new Point(x - 10, y - 6);
            Point point3 = new Point(x - 10, y + 6);
            Point[] points = new Point[] { point, point2, point3 };
            g.FillPolygon(brush, points);
            brush.Dispose();
        }

        /// <summary>
        /// 背景的相关信息绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="basePosition"></param>
        /// <param name="mode"></param>
        internal void RenderBackgroundInternal(Graphics g, Rectangle rect, float basePosition, LinearGradientMode mode)
        {
            // Shrinking by one keeps the right and bottom outline pixels inside the client area;
            // the border drawn at Right and Bottom would otherwise be clipped.
            rect.Width -= 1;
            rect.Height -= 1;
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                Color[] colors;
                if (this.Enabled)
                {
                    if (this.ControlState == eControlState.Hover)
                    {
                        // Hover and Normal use the same four derived colors with the first and
                        // last swapped, so the gradient's ends flip between the two states.
                        // Pressed instead keeps the base color across the middle band.
                        colors = new Color[] {  GraphicsManage.GetColor(this._baseColor, 0, -13, -8, -3),
                                                            GraphicsManage.GetColor(this._baseColor, 0, 0x1a, 0x10, 6),
                                                            this._baseColor,
                                                            GraphicsManage.GetColor(this._baseColor, 0, 0x23, 0x18, 9) };
                    }
                    else if (this.ControlState==eControlState.Pressed)
                    {
                        colors = new Color[] {  GraphicsManage.GetColor(this._baseColor, 0, -13, -8, -3),
                                                            this._baseColor, 
                                                            this._baseColor, 
                                                            GraphicsManage.GetColor(this._baseColor, 0, 0x1a, 0x10, 6) };
                    }
                    else
                    {
                        colors = new Color[] {  GraphicsManage.GetColor(this._baseColor, 0, 0x23, 0x18, 9),
                                                            GraphicsManage.GetColor(this._baseColor, 0, 0x1a, 0x10, 6), 
                                                                 this._baseColor, 
                                                                 GraphicsManage.GetColor(this._baseColor, 0, -13, -8, -3) };
                    }
                }
                else
                {
                    colors = new Color[] {  GraphicsManage.GetColor(this._disabledColor, 0, 12, 6, -4),
                                                        GraphicsManage.GetColor(this._disabledColor, 0, 11, 5, -4), 
                                                            GraphicsManage.GetColor(this._disabledColor, 0, 6, 3, -2), 
                                                        this._disabledColor };
                }
                ColorBlend blend = new ColorBlend();
                // With basePosition 0.05 the stops are 0, 0.05, 0.60 and 1. Every colors array
                // above has four entries to match, as ColorBlend requires equal counts.
                blend.Positions = new float[] { 0f, basePosition, basePosition + 0.55f, 1f };
                blend.Colors = colors;
                brush.InterpolationColors = blend;
                using (GraphicsPath path = this.CreatePath(rect, false))
                {
                    g.FillPath(brush, path);
                }
                // The translucent white strip is drawn only when the base color's alpha exceeds
                // 80. For the default 28×27 control, rect is 27×26, so the strip height is
                // (int)(26 × 0.05) = 1 pixel.
                if (this._baseColor.A > 80)
                {
                    Rectangle topRect = rect;
                    if (mode == LinearGradientMode.Vertical)
                    {
                        topRect.Height = (int)(topRect.Height * basePosition);
                    }
                    else
                    {
                        // For a horizontal gradient the strip runs down the left side, sized by
                        // width instead of height.
                        topRect.Width = (int)(rect.Width * basePosition);
                    }
                    GraphicsPath topPath = this.CreatePath(topRect, false);
                    try
                    {
                        using (SolidBrush topBrush = new SolidBrush(Color.FromArgb(80, 0xff, 0xff, 0xff)))
                        {
                            g.FillPath(topBrush, topPath);
                        }
                    }
                    finally
                    {
                        if (topPath != null)
                        {
                            topPath.Dispose();
                        }
                    }
                }
                // The border is drawn last, so it sits on top of the fill and the highlight.
                GraphicsPath borderPath = this.CreatePath(rect, false);
                try
                {
                    using (Pen pen = new Pen(this._borderColor))
                    {
                        g.DrawPath(pen, borderPath);
                    }
                }
                finally
                {
                    if (borderPath != null)
                    {
                        borderPath.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Radius is passed as the width and height of each arc's bounding square, so the curve's
        /// actual radius is half of Radius. The two arcs form the top-right and bottom-right
        /// corners. The connecting segment, the added line and CloseFigure give straight bottom,
        /// left and top edges, so the left corners stay square. When correction is true it pulls
        /// the right and bottom edges in by one pixel; every call in this file passes false.
        /// </summary>
        private GraphicsPath CreatePath(Rectangle rect, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            int corr = correction ? 1 : 0;
            path.AddArc(((rect.Right - this._radius) - corr), rect.Y, this._radius, this._radius, 270f, 90f);
            path.AddArc(((rect.Right - this._radius) - corr), ((rect.Bottom - this._radius) - corr), this._radius, this._radius, 0f, 90f);
            path.AddLine(rect.X, (rect.Bottom - corr), rect.X, rect.Y);
            path.CloseFigure();
            return path;
        }
        #endregion
    }
}
