/*
 * A small owner-drawn toggle button showing a pin icon, upright when pinned and tilted when not.
 * Each click flips IsPin, and mouse enter, leave, down and up move ControlState between Normal,
 * Hover and Pressed. Every state or colour change calls Invalidate so that OnPaint redraws.
 * OnPaint first lets RenderBackgroundInternal paint a rounded gradient plate, only while hovered
 * or pressed, plus an outline when hovered, pressed or IsSelect is true. It then draws the icon
 * with three pens in a colour picked from Enabled and the hover state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DorsaVia
{
    public class PinButton : Button
    {
        private Color _borderColor = Color.FromArgb(87, 144, 211);
        private Color _baseColor = Color.FromArgb(226, 239, 255);

        private Color _disabledColor = Color.FromArgb(228, 238, 252);

        private int _radius = 4;

        private bool _isPin = true;  //标示是按下还是抬起状态
        private eControlState _controlState;
        private bool _isSelect;

        /// <summary>
        /// Forces the outline to show even in the Normal state; see RenderBackgroundInternal.
        /// </summary>
        public bool IsSelect
        {
            get { return _isSelect; }
            set
            {
                _isSelect = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 该属性是Pin按钮的状态是抬起状态还是按下状态 true为按下状态,false为抬起状态
        /// </summary>
        public bool IsPin
        {
            get { return _isPin; }
            set
            {
                _isPin = value;
                Invalidate();
            }
        }


        /// <summary>
        /// 按钮不可用状态下的颜色
        /// </summary>
        [DefaultValue(typeof(Color), "228, 238, 252")]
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
        /// 右上角按键外边框颜色
        /// </summary>
        [DefaultValue(typeof(Color), "226, 239, 255")]
        public Color BaseColor
        {
            get { return _baseColor; }
            set
            {
                _baseColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 右上角按键边框颜色
        /// </summary>
        [DefaultValue(typeof(Color), "87, 144, 211")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取并设置状态
        /// </summary>
        internal eControlState ControlState
        {
            get { return _controlState; }
            set
            {
                // Invalidates only on a real change, so repeated mouse events with the same state
                // cause no extra repaint.
                if (_controlState != value)
                {
                    _controlState = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 右上角按键的半径
        /// </summary>
        [DefaultValue(4)]
        public int Radius
        {
            get { return _radius; }
            set
            {
                // Values below 4 are raised to 4: setting 2 stores 4.
                if (_radius != value)
                {
                    //限制半径不得小于4
                    _radius = value < 4 ? 4 : value;
                    this.Invalidate();
                }
            }
        }

        public PinButton()
        {
            Width = 20;
            Height = 20;
            this.ForeColor = Color.FromArgb(67, 129, 193);
            this.BackColor = Color.Transparent;
            // UserPaint with double buffering and AllPaintingInWmPaint lets OnPaint draw
            // everything in one pass without flicker; SupportsTransparentBackColor allows the
            // Transparent BackColor.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Toggles after base.OnClick, so Click handlers still see the old IsPin value.
            _isPin = !_isPin;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left click presses; double-clicks (Clicks 2) and other buttons leave
            // the state alone.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                ControlState = eControlState.Pressed;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ControlState = eControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ControlState = eControlState.Normal;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // If the pointer is released outside the button, the state falls back to Normal
                // instead of Hover.
                if (ClientRectangle.Contains(e.Location))
                {
                    ControlState = eControlState.Hover;
                }
                else
                {
                    ControlState = eControlState.Normal;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Passing 0.05 puts the gradient stops at 0, 0.05, 0.6 and 1.
            RenderBackgroundInternal(g, ClientRectangle, 0.05f, LinearGradientMode.Vertical);

            Color iconColor;

            if (this.Enabled)
            {
                // Hover uses one GraphicsManage.GetColor variant of ForeColor and disabled uses
                // another; otherwise the icon uses ForeColor itself.
                iconColor = ControlState == eControlState.Hover ? GraphicsManage.GetColor(ForeColor, 0, -7, 30, 62) : ForeColor;
            }
            else
            {
                iconColor = GraphicsManage.GetColor(ForeColor, 0, 81, 54, 7);
            }

            int midX, midY;
            Rectangle clientRect = this.ClientRectangle;
            using (Pen thickPen = new Pen(iconColor, 4f))
            using (Pen mediumPen = new Pen(iconColor, 2f))
            using (Pen thinPen = new Pen(iconColor, 1f))
            {
                if (_isPin)
                {
                    // Pinned icon on the default 20x20 client: midX is 10 and midY is 20/3+2 = 8.
                    // That gives a 4-pixel bar from (8,8) to (12,8), a 2-pixel bar from (6,10) to
                    // (14,10), and a 1-pixel needle from (10,11) down to (10,15).
                    midX = clientRect.Width / 2;
                    midY = clientRect.Height / 3 + 2;
                    g.DrawLine(thickPen, midX - 2, midY, midX + 2, midY);
                    g.DrawLine(mediumPen, midX - 4, midY + 2, midX + 4, midY + 2);
                    g.DrawLine(thinPen, midX, midY + 3, midX, midY + 7);
                }
                else
                {
                    midX = clientRect.Width / 2;
                    midY = clientRect.Height / 2;
                    // The unpinned icon is drawn diagonally. At 20x20, midX and midY are both 10,
                    // so the thick stroke runs (10,7) to (13,10), the medium one (7,7) to (13,13),
                    // and the needle (10,10) to (6,14).
                    g.DrawLine(thickPen, midX, midY / 2 + 2, midX + midX / 2 - 2, midY);
                    g.DrawLine(mediumPen, midX - 3, midY - 3, midX + 3, midY + 3);
                    g.DrawLine(thinPen, midX, midY, midX - 4, midY + 4);
                }
            }



        }

        internal void RenderBackgroundInternal(Graphics g, Rectangle rect, float basePosition, LinearGradientMode mode)
        {
            // Taking one pixel off the width and height keeps the outline's right and bottom lines
            // inside the client area.
            rect.Width -= 1;
            rect.Height -= 1;

            using (LinearGradientBrush rectBrush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                Color[] colors;
                if (this.Enabled)
                {
                    if (ControlState == eControlState.Pressed)
                    {//深色
                        // Pressed keeps baseColor across the middle two stops, a flatter look than
                        // the normal blend.
                        colors = new Color[] {
                            GraphicsManage.GetColor(_baseColor,0,-13,-8,-3),
                            _baseColor,
                            _baseColor,
                            GraphicsManage.GetColor(_baseColor,0,26,16,6)};
                    }
                    else
                    {//亮色
                        colors = new Color[]{
                            GraphicsManage.GetColor(_baseColor,0,-13,-8,-3),
                            GraphicsManage.GetColor(_baseColor,0,26,16,6),
                            _baseColor,
                            GraphicsManage.GetColor(_baseColor,0,35,24,9)};
                    }
                }
                else
                {//禁用状态
                    // Disabled uses DisabledColor variants regardless of ControlState.
                    colors = new Color[]{
                        GraphicsManage.GetColor(_disabledColor,0,12,6,-4), 
                        GraphicsManage.GetColor(_disabledColor,0,11,5,-4),
                        GraphicsManage.GetColor(_disabledColor,0,6,3,-2),
                        _disabledColor};
                }

                ColorBlend cb = new ColorBlend();
                // Stops sit at 0, basePosition, basePosition+0.55 and 1; a basePosition above 0.45
                // would push the third stop past 1.
                cb.Positions = new float[] { 0, basePosition, basePosition + 0.55f, 1f };
                cb.Colors = colors;
                rectBrush.InterpolationColors = cb;

                // In the Normal state nothing is filled, so the transparent background shows
                // through and only the icon, plus any IsSelect outline, is visible.
                if (ControlState == eControlState.Hover || ControlState == eControlState.Pressed)
                {
                    using (GraphicsPath path = CreatePath(rect, false))
                    {
                        g.FillPath(rectBrush, path);
                    }

                    if (_baseColor.A > 80)
                    {
                        Rectangle topRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            // With the 0.05 passed from OnPaint and a 19-pixel rect,
                            // (int)(19*0.05) is 0, so this highlight has no height at the default
                            // size.
                            topRect.Height = (int)(topRect.Height * basePosition);
                        }
                        else
                        {
                            topRect.Width = (int)(rect.Width * basePosition);
                        }
                        using (GraphicsPath path = CreatePath(topRect, false))
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                        {
                            g.FillPath(brush, path);
                        }
                    }
                }

                if (_isSelect || ControlState == eControlState.Hover || ControlState == eControlState.Pressed)
                {
                    using (GraphicsPath path = CreatePath(rect, false))
                    using (Pen pen = new Pen(_borderColor))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a rounded rectangle from four arcs whose bounding box is _radius by _radius, so
        /// _radius acts as the corner diameter. correction pulls the right and bottom arcs in by
        /// one pixel; every call here passes false.
        /// </summary>
        private GraphicsPath CreatePath(Rectangle rect, bool correction)
        {
            GraphicsPath pathRect = new GraphicsPath();
            int cor = (correction ? 1 : 0);
            // Arcs go clockwise from the top-left corner (180, 270, 0, 90 degrees), and AddArc
            // links each one to the previous arc with a straight edge.
            pathRect.AddArc(rect.X, rect.Y, _radius, _radius, 180, 90);
            pathRect.AddArc(rect.Right - _radius - cor, rect.Y, _radius, _radius, 270, 90);
            pathRect.AddArc(rect.Right - _radius - cor, rect.Bottom - _radius - cor, _radius, _radius, 0, 90);
            pathRect.AddArc(rect.X, rect.Bottom - _radius - cor, _radius, _radius, 90, 90);
            pathRect.CloseFigure();
            return pathRect;
        }

        /// <summary>
        /// The mouse handlers move the state between Normal, Hover and Pressed.
        /// </summary>
        public enum eControlState
        {
            Normal = 0,
            Hover = 1,
            Pressed = 2,
            Focused = 3
        }
    }
}
