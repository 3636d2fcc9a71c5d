/*
 * Paints a small rounded button with a vertical gradient, a translucent top highlight, a border
 * and a right-pointing chevron, and changes its look with the mouse and with Enabled. The mouse
 * handlers set ControlState, which repaints only when the value changes. OnPaint first calls
 * RenderBackgroundInternal for the body, then draws the chevron in a color derived from ForeColor
 * for the current state. RenderBackgroundInternal picks four gradient stops by state and builds a
 * ColorBlend from them. It gets the fill, highlight and border shapes from CreatePath, which reads
 * the _radius field. Every color property and Radius repaint when set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;

namespace DorsaVia
{
    public class GoRightButton : Button
    {
        /// <summary>
        /// States that the painting code reads. The mouse handlers set Normal, Hover and Pressed.
        /// </summary>
        public enum eControlState
        {
            Normal,
            Hover,
            Pressed,
            Focused,
        }

        #region Instance Fields
        /// <summary>
        /// Default colors for the border, for the base of the enabled gradient and for the disabled
        /// gradient. The DefaultValue attribute on each matching property repeats these values.
        /// </summary>
        private Color _borderColor = Color.FromArgb(87, 144, 211);
        private Color _baseColor = Color.FromArgb(226, 239, 255);
        private Color _disabledColor = Color.FromArgb(228, 238, 252);

        private eControlState _controlState = eControlState.Normal;
        /// <summary>
        /// Arc size for the rounded corners that CreatePath draws. The Radius setter keeps it at 4
        /// or more.
        /// </summary>
        private int _radius = 4;
        #endregion

        #region Editor
        /// <summary>
        /// This default matches the field initializer, so the designer does not serialize an
        /// unchanged value.
        /// </summary>
        [DefaultValue(typeof(Color), "228, 238, 252")]
        public Color DisabledColor
        {
            get { return _disabledColor; }
            set
            {
                _disabledColor = value;
                Invalidate();
            }
        }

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
        /// The setter compares before assigning, so repeated mouse events with the same state do
        /// not repaint.
        /// </summary>
        internal eControlState ControlState
        {
            get { return _controlState; }
            set
            {
                if (_controlState != value)
                {
                    _controlState = value;
                    Invalidate();
                }
            }
        }

        [DefaultValue(4)]
        public int Radius
        {
            get { return _radius; }
            set
            {
                // Values below 4 are raised to 4. For example, setting 2 stores 4.
                if (_radius != value)
                {
                    _radius = value < 4 ? 4 : value;
                    Invalidate();
                }
            }
        }
        #endregion

        #region Constructor
        public GoRightButton()
        {
            // The default size is 19x17. The chevron coordinates in OnPaint are measured from the
            // client edges.
            Width = 19;
            Height = 17;
            ForeColor = Color.FromArgb(67, 129, 193);
            BackColor = Color.Transparent;

            // UserPaint hands all drawing to OnPaint. The double-buffering flags reduce flicker,
            // and SupportsTransparentBackColor permits the Transparent BackColor.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion

        #region Override Method
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left click enters Pressed. Other buttons and the second press of a
            // double-click are ignored.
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
                // On release the state becomes Hover if the pointer is still inside and Normal if
                // it was dragged off.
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

            // The gradient background covers the full client area. The 0.05 value puts the second
            // gradient stop, and the highlight band, at 5% of the height.
            RenderBackgroundInternal(g, this.ClientRectangle, 0.05f, LinearGradientMode.Vertical);

            Color color;
            // Chevron color: plain ForeColor when enabled and not hovered (Pressed included), one
            // GetColor variant on hover and another when the control is disabled.
            if (Enabled)
            {
                if (ControlState == eControlState.Hover)
                {
                    color = GraphicsManage.GetColor(ForeColor, 0, -7, 30, 62);
                }
                else
                {
                    color = ForeColor;
                }
            }
            else
            {
                color = GraphicsManage.GetColor(ForeColor, 0, 81, 54, 7);
            }

            // Two 2-pixel lines meet at a tip 6 pixels from the right edge at half the height, and
            // run back to 6 pixels from the left, 4 pixels from the top and bottom. On the default
            // 19x17 control the tip is (13,8) and the ends are (6,4) and (6,13).
            Rectangle r = this.ClientRectangle;
            Pen p = new Pen(color, (float)2.0);
            g.DrawLine(p, r.Width - 6, r.Height / 2, r.X + 6, r.Y + 4);
            g.DrawLine(p, r.Width - 6, r.Height / 2, r.X + 6, r.Height - 4);
            p.Dispose();
        }

        /// <summary>
        /// Fills the rounded gradient body, lays a white highlight over its top band and then draws
        /// the border. basePosition places the second gradient stop and sets what share of the
        /// height (or width) the highlight covers. mode sets the gradient direction and which
        /// dimension the highlight uses.
        /// </summary>
        internal void RenderBackgroundInternal(Graphics g, Rectangle rect
            , float basePosition, LinearGradientMode mode)
        {
            // Shrinking the width and height by one keeps the right and bottom border stroke
            // inside the client area, because CreatePath is called here without its one-pixel
            // correction.
            rect.Width -= 1;
            rect.Height -= 1;

            // The two end colors given to the constructor are overridden by the
            // InterpolationColors assigned below.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent,
                Color.Transparent, mode))
            {
                #region prepare
                Color[] colors;
                #region State
                if (Enabled)
                {
                    // Hover and Normal use the same four colors with the end stops swapped, so the
                    // gradient runs in the opposite direction. Pressed keeps the base color across
                    // the two middle stops.
                    if (ControlState == eControlState.Hover)
                    {
                        colors = new Color[]{
                            GraphicsManage.GetColor(_baseColor, 0, -13, -8, -3),
                            GraphicsManage.GetColor(_baseColor, 0, 26, 16, 6),
                            _baseColor,
                            GraphicsManage.GetColor(_baseColor, 0, 35, 24, 9)
                        };
                    }
                    else if (ControlState == eControlState.Pressed)
                    {
                        colors = new Color[]{
                            GraphicsManage.GetColor(_baseColor, 0,-13, -8, -3),
                            _baseColor,
                            _baseColor,
                            GraphicsManage.GetColor(_baseColor, 0, 26, 16, 6)
                        };
                    }
                    else
                    {
                        colors = new Color[]{
                            GraphicsManage.GetColor(_baseColor, 0, 35, 24, 9),
                            GraphicsManage.GetColor(_baseColor, 0, 26, 16, 6),
                            _baseColor,
                            GraphicsManage.GetColor(_baseColor, 0, -13, -8 , -3)
                        };
                    }
                }
                else
                {
                    // A disabled control uses a gradient built from _disabledColor that ends in
                    // that color itself.
                    colors = new Color[]{
                        GraphicsManage.GetColor(_disabledColor, 0, 12, 6, -4),
                        GraphicsManage.GetColor(_disabledColor, 0, 11, 5, -4),
                        GraphicsManage.GetColor(_disabledColor, 0, 6, 3, -2),
                        _disabledColor
                    };
                }
                #endregion

                #region ColorBlend
                // The stops sit at 0, basePosition, basePosition + 0.55 and 1. With 0.05 from
                // OnPaint they are 0, 0.05, 0.6 and 1. f[0] keeps its default of 0, and ColorBlend
                // needs the first position to be 0 and the last to be 1. basePosition must
                // therefore keep the positions increasing and no greater than 1, which means at
                // most 0.45.
                ColorBlend cb = new ColorBlend();
                float[] f = new float[4];
                f[1] = basePosition;
                f[2] = basePosition + 0.55f;
                f[3] = 1f;
                cb.Positions = f;
                cb.Colors = colors;
                brush.InterpolationColors = cb;
                #endregion
                #endregion

                #region Roll
                using (GraphicsPath pathFilling = CreatePath(rect, false))
                {
                    g.FillPath(brush, pathFilling);
                }
                #endregion

                #region BackgroundCcolor
                // The highlight is skipped when the base color's alpha is 80 or less.
                if (_baseColor.A > 80)
                {
                    // The highlight covers the first basePosition share of the height, or of the
                    // width when the mode is not Vertical. The cast truncates, so a height of 40
                    // with 0.05 gives 2 pixels.
                    Rectangle rtop = rect;
                    if (mode == LinearGradientMode.Vertical)
                    {
                        rtop.Height = (int)(rtop.Height * basePosition);
                    }
                    else
                    {
                        rtop.Width = (int)(rect.Width * basePosition);
                    }

                    using (GraphicsPath path = CreatePath(rtop, false))
                    {
                        using (SolidBrush sbtop = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                        {
                            g.FillPath(sbtop, path);
                        }
                    }
                }
                #endregion

                #region DrawPath
                // The border is drawn last so that it sits on top of the fill and the highlight.
                using (GraphicsPath pathBorder = CreatePath(rect, false))
                {
                    using (Pen pen = new Pen(_borderColor))
                    {
                        g.DrawPath(pen, pathBorder);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Builds a rounded rectangle from four arcs of size _radius, going clockwise from the
        /// top-left. When correction is true, the right and bottom arcs move one pixel inward.
        /// Every call in this class passes false.
        /// </summary>
        private GraphicsPath CreatePath(Rectangle rect, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            int corr = correction ? 1 : 0;
            path.AddArc(rect.X, rect.Y, _radius, _radius, 180, 90);
            path.AddArc(rect.Right - _radius - corr, rect.Y, _radius, _radius, 270, 90);
            path.AddArc(rect.Right - _radius - corr, rect.Bottom - _radius - corr, _radius, _radius, 0, 90);
            path.AddArc(rect.X, rect.Bottom - _radius - corr, _radius, _radius, 90, 90);
            path.CloseFigure();
            return path;
        }
        #endregion
    }
}
