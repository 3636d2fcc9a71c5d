/*
 * Draws a small button with an X glyph whose look follows a mouse-driven state. The mouse
 * overrides move ControlState between Normal, Hover and Pressed. Every state or appearance
 * property change invalidates the control so that OnPaint runs again. OnPaint first calls
 * RenderBackgroundInternal for the rounded gradient fill and border, which appear only while the
 * button is hovered, pressed or selected. It then draws the X in a colour chosen from ForeColor
 * according to the enabled and hover state. CreatePath supplies the rounded outline used for every
 * fill and border.
 */
namespace DorsaVia
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using DorsaVia;

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public class CloseButton : Button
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
        /// Backing field for ControlState; it starts as Normal, the enum's first value, so a new
        /// button paints with no fill or border.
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
                // Only a real change repaints, so setting the same state twice does not trigger a
                // second repaint.
                if (_controlState != value)
                {
                    _controlState = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// When true, RenderBackgroundInternal draws the border even in the Normal state, though
        /// the gradient fill still needs Hover or Pressed.
        /// </summary>
        private bool _isSelect;
        /// <summary>
        /// 是否被高亮选择显示
        /// </summary>
        public bool IsSelect
        {
            get { return _isSelect; }
            set
            {
                // Unlike ControlState, this repaints on every assignment, even when the value is
                // unchanged.
                _isSelect = value;
                this.Invalidate();
            }
        }

        private Color _borderColor = Color.FromArgb(87, 144, 211);
        /// <summary>
        /// 按钮边框颜色
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Color), "87, 144, 211")]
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
        /// Source for all four gradient stops while enabled; its alpha also decides whether the
        /// white highlight band is drawn (only above 80).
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

        /// <summary>
        /// Replaces BaseColor as the gradient source while the control is disabled.
        /// </summary>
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
        /// Used as the width and height of each corner arc's bounding box in CreatePath, so the
        /// visible corner radius is half this value.
        /// </summary>
        private int _radius = 4;
        /// <summary>
        /// 圆角的半径
        /// </summary>
        [System.ComponentModel.DefaultValue(4)]
        public int Radius
        {
            get { return _radius; }
            set
            {
                // The comparison uses the raw value before clamping: with the radius at 4, setting
                // 2 passes the check, stores 4 again and still invalidates.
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
        public CloseButton()
        {
            // A 20 × 20 client area puts the centre of the X at (10, 10).
            this.Width = 20;
            this.Height = 20;
            this.ForeColor = Color.FromArgb(67, 129, 193);
            this.BackColor = Color.Transparent;
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer routes all drawing
            // through OnPaint into a buffer, and ResizeRedraw repaints on resize so the centred X
            // follows the new size.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor
                | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left click presses; other buttons and the second click of a
            // double-click leave the state as it was.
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
            // returns to Hover only if the pointer is still inside the client rectangle.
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
            // Painting the background after base.OnPaint covers whatever the base button drew, so
            // the custom drawing below starts from the background.
            base.OnPaintBackground(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // A basePosition of 0.05 puts the gradient stops at 0, 0.05, 0.6 and 1, running top to
            // bottom in vertical mode.
            RenderBackgroundInternal(g, this.ClientRectangle, 0.05F, System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            // 控件中心绘制X
            Color frontColor;
            if (this.Enabled)
            {
                if (ControlState == eControlState.Hover)
                {
                    // The hover colour and the disabled colour below are both derived from
                    // ForeColor through GraphicsManage.GetColor, each with its own offsets.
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
            Pen pen = new Pen(frontColor, 3);
            // Integer halves: a 20 × 20 button gives (10, 10), so the strokes run from (6, 6) to
            // (14, 14) and from (14, 6) to (6, 14). The X keeps this fixed 8-pixel span at any
            // size.
            int x = rect.Width / 2;
            int y = rect.Height / 2;
            g.DrawLine(pen, x - 4, y - 4, x + 4, y + 4);
            g.DrawLine(pen, x + 4, y - 4, x - 4, y + 4);
            pen.Dispose();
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
            // Shrinking the local copy by one pixel keeps the right and bottom border strokes
            // inside the client area; ClientRectangle itself is untouched because Rectangle is a
            // value type.
            rect.Width -= 1;
            rect.Height -= 1;
            // The Transparent end colours are overridden once InterpolationColors is assigned
            // below.
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                Color[] colors;
                if (this.Enabled)
                {
                    // Pressed uses a flatter blend with BaseColor at the two middle stops. Every
                    // other enabled state uses four distinct stops, which are seen only in Hover
                    // because Normal draws no fill.
                    if (ControlState == eControlState.Pressed)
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
                        GraphicsManage.GetColor(_baseColor, 0, -13, -8, -3),
                    GraphicsManage.GetColor(_baseColor, 0, 26, 16, 6),
                    this._baseColor,
                    GraphicsManage.GetColor(_baseColor, 0, 35, 24, 9)};
                    }
                }
                else
                {
                    // All disabled stops are derived from DisabledColor, and the blend ends on
                    // DisabledColor unchanged.
                    colors = new Color[]{ 
                    GraphicsManage.GetColor(_disabledColor, 0, 12, 6, -4), 
                    GraphicsManage.GetColor(_disabledColor, 0, 11, 5, -4), 
                    GraphicsManage.GetColor(_disabledColor, 0, 6, 3, -2), 
                    _disabledColor};
                }

                System.Drawing.Drawing2D.ColorBlend colorBlend = new System.Drawing.Drawing2D.ColorBlend();
                // The four positions pair with the four colours and must run in order from 0 to 1.
                // With the default 0.05 they are 0, 0.05, 0.6 and 1, so basePosition must stay
                // within 0 to 0.45 to keep the third stop from passing the last.
                float[] positions = new float[4];
                positions[1] = basePosition;
                positions[2] = basePosition + 0.55F;
                positions[3] = 1F;
                colorBlend.Positions = positions;
                colorBlend.Colors = colors;
                brush.InterpolationColors = colorBlend;
                // The fill and highlight band are drawn only while hovered or pressed; in Normal
                // the background shows through around the X.
                if (ControlState == eControlState.Hover || ControlState == eControlState.Pressed)
                {
                    using (System.Drawing.Drawing2D.GraphicsPath basePath = CreatePath(rect, false))
                    {
                        g.FillPath(brush, basePath);
                    }

                    // The band covers the leading basePosition share of the rectangle. For the
                    // default 20-pixel button the shrunken height is 19, and 19 × 0.05 = 0.95
                    // truncates to 0.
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
                }
                // IsSelect adds the border without the fill, so a selected button in Normal shows
                // only an outline.
                if (_isSelect || ControlState == eControlState.Hover || ControlState == eControlState.Pressed)
                {
                    using (System.Drawing.Drawing2D.GraphicsPath outer = CreatePath(rect, false))
                    {
                        using (Pen borderPen = new Pen(_borderColor))
                        {
                            g.DrawPath(borderPen, outer);
                        }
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
            // correction pulls the right and bottom arcs in by one pixel; every call in this class
            // passes false.
            int corr = correction ? 1 : 0;
            // Each arc's bounding box is _radius square, going clockwise from the top-left corner
            // at 180° through 270°, 0° and 90°. GraphicsPath joins consecutive arcs with straight
            // edges, and CloseFigure adds the left side.
            path.AddArc(rect.X, rect.Y, this._radius, this._radius, 180, 90);
            path.AddArc(rect.Right - this._radius - corr, rect.Y, this._radius, this._radius, 270, 90);
            path.AddArc(rect.Right - this._radius - corr, rect.Bottom - this._radius - corr, this._radius, this._radius, 0, 90);
            path.AddArc(rect.X, rect.Bottom - this._radius - corr, this._radius, this._radius, 90, 90);
            path.CloseFigure();
            // The caller owns the returned path and disposes it, as each call site here does with
            // using.
            return path;
        }
    }
}
