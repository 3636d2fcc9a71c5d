/*
 * Paints a small rounded button with a gradient body, a top highlight and a border, and draws an
 * icon of thin lines on top in the border color. The mouse handlers set ControlState, which
 * repaints only when the value changes. OnPaint calls RenderBackgroundInternal first and then
 * draws the icon lines. When the control is enabled and the state is hover or pressed,
 * RenderBackgroundInternal also draws a thick ForeColor ring around the body. For that ring it
 * temporarily changes the _radius field that CreatePath reads, so the ring must be drawn and the
 * field restored before any other path is built.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;

namespace DorsaVia
{
    public class SideButton : Button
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
        /// Default border, base-gradient and disabled-gradient colors. The DefaultValue on each
        /// matching property repeats these values.
        /// </summary>
        private Color _borderColor = Color.FromArgb(28, 102, 193);
        private Color _baseColor = Color.FromArgb(226, 239, 255);
        private Color _disabledColor = Color.FromArgb(228, 238, 252);

        private eControlState _controlState = eControlState.Normal;
        /// <summary>
        /// Arc size that CreatePath reads. RenderBackgroundInternal briefly overwrites it while it
        /// draws the ring.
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

        [DefaultValue(typeof(Color), "28, 102, 193")]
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
        /// The setter compares first, so repeated mouse events with the same state cause no
        /// repaint.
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
                if (_radius != value)
                {
                    // Values below 4 are raised to 4, so setting 1 stores 4.
                    _radius = value < 4 ? 4 : value;
                    Invalidate();
                }
            }
        }
        #endregion

        #region Constructor
        public SideButton()
        {
            // The default size is 21x20. The icon coordinates in OnPaint are offsets from an inset
            // of this rectangle.
            Width = 21;
            Height = 20;
            ForeColor = Color.FromArgb(147, 182, 230);
            BackColor = Color.Transparent;
            // UserPaint with double buffering leaves all drawing to OnPaint.
            // SupportsTransparentBackColor permits the Transparent BackColor.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion

        #region Override Method
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left click enters Pressed. Other buttons and the second press of a
            // double-click leave the state unchanged.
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

            // The background, and the ring when it applies, go down first so the icon lines land
            // on top of them.
            RenderBackgroundInternal(g, this.ClientRectangle, 0.05f, LinearGradientMode.Vertical);

            // The icon lines use the client rectangle inset by 2 on each side, which is
            // (2,2,17,16) on the default 21x20 control. That gives a horizontal line at y=7 from
            // x=2 to 17 and a vertical line at x=9 from y=7 to 16. It also gives three short lines
            // from x=4 to 7 at y=10, 12 and 14.
            Rectangle rect = this.ClientRectangle;
            rect.Inflate(-2, -2);
            Pen p = new Pen(_borderColor);

            g.DrawLine(p, rect.X, rect.Y + 5, rect.Width, rect.Y + 5);
            g.DrawLine(p, rect.X + 7, rect.Y + 5, rect.X + 7, rect.Height);

            g.DrawLine(p, rect.X + 2, rect.Y + 8, rect.X + 5, rect.Y + 8);
            g.DrawLine(p, rect.X + 2, rect.Y + 10, rect.X + 5, rect.Y + 10);
            g.DrawLine(p, rect.X + 2, rect.Y + 12, rect.X + 5, rect.Y + 12);
            p.Dispose();
        }

        /// <summary>
        /// Draws the optional focus ring, the rounded gradient body, the top highlight and the
        /// border, in that order. basePosition places the second gradient stop and sets the
        /// highlight's share of the height or width. mode chooses the gradient direction.
        /// </summary>
        internal void RenderBackgroundInternal(Graphics g, Rectangle rect, float basePosition, LinearGradientMode mode)
        {
            // Shrinking by one keeps the ring's right and bottom stroke within the client area,
            // because CreatePath is called without its correction.
            rect.Width -= 1;
            rect.Height -= 1;

            // The brush's two end colors are overridden by the InterpolationColors assigned below.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                #region prepare
                Color[] colors;
                #region State
                if (Enabled)
                {
                    // Hover and Normal share four colors with the end stops swapped, so the
                    // shading flips direction. Pressed holds the base color across the two middle
                    // stops.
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
                // The stops sit at 0, basePosition, basePosition + 0.55 and 1, which is 0, 0.05,
                // 0.6 and 1 with the value from OnPaint. ColorBlend needs the first position to be
                // 0 and the last to be 1, so basePosition may be at most 0.45.
                ColorBlend cb = new ColorBlend();
                float[] f = new float[4];
                f[1] = basePosition;
                f[2] = basePosition + 0.55f;
                f[3] = 1f;
                cb.Positions = f;
                cb.Colors = colors;
                brush.InterpolationColors = cb;
                #endregion

                // CreatePath takes no radius argument, so the only way to change its arc size is
                // to swap the shared field. The original value is saved here first.
                int radius = _radius;
                // Only an enabled control in Hover or Pressed gets the ring: a 3-pixel ForeColor
                // stroke around the full rectangle, drawn before the body is inset.
                if (this.Enabled && (ControlState == eControlState.Hover || ControlState == eControlState.Pressed))
                {
                    // The ring always uses a radius of 10. The field is set back to Radius before
                    // the fill, border and highlight are built, so those use Radius.
                    _radius = 10;
                    using (GraphicsPath pathFocus = CreatePath(rect, false))
                    {
                        using (Pen selectionpen = new Pen(ForeColor, 3f))
                        {
                            g.DrawPath(selectionpen, pathFocus);
                        }
                    }
                }

                _radius = radius;
                // The body, highlight and border are inset 2 more pixels so they sit inside the
                // ring. On the default 21x20 control, the rectangle shrunk to 20x19 becomes
                // (2,2,16,15) here.
                rect.Inflate(-2, -2);
                #endregion

                #region Roll
                using (GraphicsPath pathFilling = CreatePath(rect, false))
                {
                    g.FillPath(brush, pathFilling);
                }
                #endregion

                #region BackgroundCcolor
                // The highlight is skipped when the base color's alpha is 80 or less. Otherwise it
                // covers the top basePosition share of the inset rectangle, with the size
                // truncated to whole pixels.
                if (_baseColor.A > 80)
                {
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
                // The border is drawn last, on the inset rectangle, so it lies over the fill and
                // the highlight and inside the ring.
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
        /// Builds a rounded rectangle from four arcs of the current _radius, going clockwise from
        /// the top-left. The result therefore depends on whether the caller has changed the field.
        /// When correction is true, the right and bottom arcs move one pixel inward. Every call in
        /// this class passes false.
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
