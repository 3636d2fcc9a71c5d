/*
 * Draws a button with a magnifier glyph over a gradient, using the same mouse-driven ControlState
 * handling as CloseButton, where each state change invalidates the control. OnPaint calls
 * RenderBackgroundInternal, which fills and outlines the shape from CreatePath in every state. It
 * picks the gradient stops by enabled and mouse state. OnPaint then draws a circle and a handle in
 * a colour derived from ForeColor. The outline has rounded corners on the right and a straight,
 * square-cornered left edge.
 */
namespace DorsaVia
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using DorsaVia;
    ///<summary>
    ///一个圆圈里面放个放大镜的按钮
    ///</summary>
    public class QueryButton : Button
    {
        /// <summary>
        /// 绘制按钮的状态
        /// </summary>
        public enum eControlState
        {
            /// <summary>
            /// 默认状态
            /// </summary>
            Normal,
            /// <summary>
            /// 鼠标滑过状态
            /// </summary>
            Hover,
            /// <summary>
            /// 按下状态
            /// </summary>
            Pressed,
            /// <summary>
            /// 激活状态
            /// </summary>
            Focused
        }

        /// <summary>
        /// Starts as Normal; unlike CloseButton, this button still gets a full fill and border in
        /// Normal.
        /// </summary>
        private eControlState _controlState;
        /// <summary>
        /// 控件状态
        /// </summary>
        internal eControlState ControlState
        {
            get { return _controlState; }
            set
            {
                // Only a real change repaints, so repeated assignments of the same state do not
                // trigger a redraw.
                if (_controlState != value)
                {
                    _controlState = value;
                    this.Invalidate();
                }
            }
        }


        /// <summary>
        /// Drawn around the outline in every state, not only on hover.
        /// </summary>
        private Color _borderColor = Color.FromArgb(190, 202, 223);
        /// <summary>
        /// 按钮边框颜色
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Color), "190, 202, 223")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                this.Invalidate();
            }
        }


        /// <summary>
        /// Gradient source while enabled; an alpha above 80 also adds the white highlight band.
        /// </summary>
        private Color _baseColor = Color.FromArgb(226, 239, 255);
        /// <summary>
        /// 基础颜色
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Color), "226, 239, 255")]
        public Color BaseColor
        {
            get { return _baseColor; }
            set
            {
                _baseColor = value;
                this.Invalidate();
            }
        }

        private Color _disabledColor = Color.FromArgb(228, 238, 252);
        /// <summary>
        /// 禁止状态时的颜色
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Color), "228, 238, 252")]
        public Color DisabledColor
        {
            get { return _disabledColor; }
            set
            {
                _disabledColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Used as the bounding-box size of the two right-hand corner arcs, so the default of 6
        /// gives a visible corner radius of 3.
        /// </summary>
        private int _radius = 6;
        /// <summary>
        /// 圆角的半径
        /// </summary>
        [System.ComponentModel.DefaultValue(6)]
        public int Radius
        {
            get { return _radius; }
            set
            {
                // Values below 4 become 4. The check compares the raw value, so assigning 2 while
                // the radius is 4 stores 4 again and still invalidates.
                if (_radius != value)
                {
                    _radius = value < 4 ? 4 : value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public QueryButton()
        {
            // At 28 × 27 the handle drawn in OnPaint runs from (17, 16) to (22, 21), just below
            // and to the right of the circle.
            this.Width = 28;
            this.Height = 27;
            this.ForeColor = Color.FromArgb(67, 129, 193);
            this.BackColor = Color.Transparent;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor
                | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left click presses; double-clicks and other buttons leave the state
            // unchanged.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                this.ControlState = eControlState.Pressed;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.ControlState = eControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.ControlState = eControlState.Normal;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The release can arrive outside the control while the mouse is captured, so the state
            // returns to Hover only when the pointer is still inside.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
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

        /// <summary>
        /// 重绘控件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Repainting the background over the base output leaves only the custom drawing
            // visible.
            base.OnPaintBackground(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // A basePosition of 0.05 puts the gradient stops at 0, 0.05, 0.6 and 1 from top to
            // bottom.
            RenderBackgroundInternal(g, this.ClientRectangle, 0.05F, System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            // 控件中心绘制放大镜
            Color frontColor;
            if (this.Enabled)
            {
                if (ControlState == eControlState.Hover)
                {
                    // The hover and disabled glyph colours are both derived from ForeColor through
                    // GraphicsManage.GetColor, each with its own offsets.
                    frontColor = GraphicsManage.GetColor(ForeColor, 0, -7, 30, 62);
                }
                else
                {
                    frontColor = ForeColor;
                }
            }
            else //禁止状态
            {
                frontColor = GraphicsManage.GetColor(ForeColor, 0, 81, 54, 7);
            }

            Rectangle rect = this.ClientRectangle;
            using (Pen p = new Pen(frontColor, 2))
            {
                // The circle is fixed at (6, 6) with a 12-pixel diameter, spanning 6 to 18 on both
                // axes at any control size, while the handle below is anchored to the bottom-right
                // corner.
                g.DrawEllipse(p, 6, 6, 12, 12);
            }
            using (Pen p = new Pen(frontColor, 3))
            {
                // The handle is a 5-pixel diagonal that starts 11 pixels in from the right and
                // bottom edges.
                g.DrawLine(p, rect.Width - 11, rect.Height - 11, rect.Width - 6, rect.Height - 6);
            }
        }


        /// <summary>
        /// 绘制背景色
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="basePosition"></param>
        /// <param name="mode"></param>
        internal void RenderBackgroundInternal(Graphics g, Rectangle rect, float basePosition, System.Drawing.Drawing2D.LinearGradientMode mode)
        {
            // Taking one pixel off the local copy keeps the right and bottom border strokes inside
            // the client area.
            rect.Width -= 1;
            rect.Height -= 1;
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                Color[] colors;
                if (this.Enabled)
                {
                    // Normal uses the Hover stop colours with the first and last swapped, and
                    // Pressed repeats BaseColor at the two middle stops for a flatter blend.
                    if (ControlState == eControlState.Hover)
                    {
                        colors = new Color[]{ 
                        GraphicsManage.GetColor(_baseColor, 0, -13, -8, -3),
                    GraphicsManage.GetColor(_baseColor, 0, 26, 16, 6),
                    this._baseColor,
                    GraphicsManage.GetColor(_baseColor, 0, 35, 24, 9)};
                    }
                    else if (ControlState == eControlState.Pressed)
                    {
                        colors = new Color[]{ 
                        GraphicsManage.GetColor(_baseColor, 0, -13, -8, -3),
                        _baseColor,
                        _baseColor,
                        GraphicsManage.GetColor(_baseColor, 0, 26, 16, 6)};
                    }
                    else
                    {
                        colors = new Color[]{ 
                        GraphicsManage.GetColor(_baseColor, 0, 35, 24, 9),
                        GraphicsManage.GetColor(_baseColor, 0, 26, 16, 6),
                        _baseColor,
                        GraphicsManage.GetColor(_baseColor, 0, -13, -8, -3)};
                    }
                }
                else
                {
                    colors = new Color[]{ 
                    GraphicsManage.GetColor(_disabledColor, 0, 12, 6, -4), 
                    GraphicsManage.GetColor(_disabledColor, 0, 11, 5, -4), 
                    GraphicsManage.GetColor(_disabledColor, 0, 6, 3, -2), 
                    _disabledColor};
                }

                System.Drawing.Drawing2D.ColorBlend colorBlend = new System.Drawing.Drawing2D.ColorBlend();
                // The positions pair one-to-one with the four colours and must start at 0 and end
                // at 1; a basePosition above 0.45 would push the third stop past the last.
                float[] positions = new float[4];
                positions[1] = basePosition;
                positions[2] = basePosition + 0.55F;
                positions[3] = 1F;
                colorBlend.Positions = positions;
                colorBlend.Colors = colors;
                brush.InterpolationColors = colorBlend;
                // Unlike CloseButton, the fill and border are drawn in every state, including
                // Normal and disabled.
                using (System.Drawing.Drawing2D.GraphicsPath basePath = CreatePath(rect, false))
                {
                    g.FillPath(brush, basePath);
                }

                // The band covers the top basePosition share of the rectangle. At the default size
                // the shrunken height is 26, and 26 × 0.05 = 1.3 truncates to a 1-pixel band.
                if (_baseColor.A > 80)
                {
                    Rectangle rectTransparentArea = rect;
                    if (mode == System.Drawing.Drawing2D.LinearGradientMode.Vertical)
                    {
                        rectTransparentArea.Height = (int)(rectTransparentArea.Height * basePosition);
                    }
                    else
                    {
                        rectTransparentArea.Width = (int)(rect.Width * basePosition);
                    }
                    using (System.Drawing.Drawing2D.GraphicsPath path = CreatePath(rectTransparentArea, false))
                    {
                        using (SolidBrush brushTransparent = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                        {
                            g.FillPath(brushTransparent, path);
                        }
                    }
                }
                using (System.Drawing.Drawing2D.GraphicsPath outer = CreatePath(rect, false))
                {
                    using (Pen borderPen = new Pen(_borderColor))
                    {
                        g.DrawPath(borderPen, outer);
                    }
                }
            }
        }

        /// <summary>
        /// 建立画笔的轨迹，可指定是否剔除掉矩正一个像素的偏差，为了重绘时图像（线段）不丢失
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="correction"></param>
        /// <returns></returns>
        private System.Drawing.Drawing2D.GraphicsPath CreatePath(Rectangle rect, bool correction)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // correction pulls the right and bottom edges in by one pixel; each call in this class
            // passes false.
            int corr = correction ? 1 : 0;
            // Only the right corners get arcs, top-right from 270° and bottom-right from 0°.
            // GraphicsPath joins the bottom arc to the start of the explicit line, which then runs
            // up the left edge. CloseFigure joins the top-left point back to the first arc along
            // the top.
            path.AddArc(rect.Right - this._radius - corr, rect.Y, this._radius, this._radius, 270, 90);
            path.AddArc(rect.Right - this._radius - corr, rect.Bottom - this._radius - corr, this._radius, this._radius, 0, 90);
            path.AddLine(rect.X, rect.Bottom - corr, rect.X, rect.Y);
            path.CloseFigure();
            // The caller disposes the returned path; every call site here wraps it in using.
            return path;
        }
    }
}
