/*
 * Back-navigation button that paints itself as a tab rounded on the left, with a vertical gradient
 * fill, an optional white highlight band, a border and a three-pixel '<' chevron. Mouse handlers
 * move ControlState between Normal, Hover and Pressed, and the setter invalidates only on a real
 * change, so OnPaint redraws with that state's gradient stops and chevron color. OnPaint calls
 * RenderBackgroundInternal, which builds every outline through CreatePath, and then draws the
 * chevron over the result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace DorsaVia
{
    public class GoBackButton : System.Windows.Forms.Button
    {
        public enum eControlState
        {
            Normal = 0,
            Hover = 1,
            Pressed = 2,
            Focused = 3
        }

        private eControlState _controlState;        

        Color _borderColor = Color.FromArgb(190, 202, 223);
        /// <summary>
        ///     Gets or sets the [border color] of this object.
        /// </summary>
        /// <value>
        ///     Returns the button's border color.
        /// </value>
        [DefaultValue(typeof(Color), "190, 202, 223")]
        public Color BorderColor
        {
            get { return _borderColor;}
            set { _borderColor = value; Invalidate();}        
        }

        /// <summary>
        /// Supplies the enabled gradient: the other stops are derived from it through
        /// GraphicsManage.GetColor, and its alpha also decides whether the highlight band is drawn.
        /// </summary>
        Color _baseColor = Color.FromArgb(226, 239, 255);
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

        Color _disabledColor = Color.FromArgb(228, 238, 252);
        /// <summary>
        ///     Gets or sets the [disabled color] of this object.
        /// </summary>
        /// <value>
        ///     Returns the button's disabled color.
        /// </value>
        [DefaultValue(typeof(Color), "228, 238, 252")]
        public Color DisabledColor
        {
            get { return _disabledColor; }
            set { _disabledColor = value; Invalidate();}        
        }

        // radius for the button's border
        int _radius = 26;
        /// <summary>
        ///     Gets or sets the button's border radius. A positive [nonnegative] integer value.
        /// </summary>
        /// <value>
        ///     Returns the button's border radius.
        /// </value>
        [DefaultValue(26)]
        public int Radius
        {
            get { return _radius; }
            set
            {
                if (_radius != value)
                {
                    // Values under 4 become 4; the value serves as each arc's width and height, so
                    // 26 on a 26-pixel-high button makes the left end almost a half circle.
                    _radius = value < 4 ? 4 : value;                       
                    this.Invalidate();
                }
            }
        }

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

        /// <summary>
        /// Initializes a new instance of DorsaVia.GoBackButton.
        /// </summary>
        public GoBackButton()
        {
            Width = 36;
            Height = 26;
            ForeColor = Color.FromArgb(67, 129, 193);
            BackColor = Color.Transparent;
            // UserPaint hands the drawing to OnPaint; ResizeRedraw repaints the whole control on
            // resize, which the size-dependent outline and chevron rely on; AllPaintingInWmPaint
            // with OptimizedDoubleBuffer reduces flicker; SupportsTransparentBackColor allows the
            // transparent BackColor.
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer,
                true);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left click presses the button; a double click (Clicks of 2) or another
            // mouse button leaves the state unchanged.
            if (e.Button == MouseButtons.Left & e.Clicks == 1)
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
            if (e.Button == MouseButtons.Left & e.Clicks == 1)
            {
                // Releasing over the button returns to Hover; releasing after dragging off it
                // returns to Normal.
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
            // Painting the background after the base paint covers the standard button face, so
            // only the custom shape and chevron drawn below remain visible.
            base.OnPaintBackground(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            RenderBackgroundInternal(g, this.ClientRectangle, 0.05f, LinearGradientMode.Vertical);
            Color line = Color.Empty;  // 线条颜色
            if (this.Enabled)
            {
                if (ControlState == eControlState.Hover)
                {
                    // On hover the chevron color comes from ForeColor through
                    // GraphicsManage.GetColor with fixed arguments; the disabled branch uses
                    // another fixed set.
                    line = GraphicsManage.GetColor(this.ForeColor, 0, -7, 30, 62);
                }
                else
                {
                    line = this.ForeColor;
                }
            }
            else
            {
                line = GraphicsManage.GetColor(this.ForeColor, 0, 81, 54, 7);
            }
            Rectangle rect = ClientRectangle;
            Pen pen = new Pen(line, 3);
            // The two strokes meet at a tip near x = 14 at mid-height: for the default 36 by 26
            // size, the first runs from (14, 13) to (22, 6) and the second from (14, 12) to (22,
            // 19), forming a '<'.
            g.DrawLine(pen, rect.X + 14, rect.Height / 2, rect.Width - 14, rect.Y + 6);
            g.DrawLine(pen, rect.X + 14, rect.Height / 2 - 1, rect.Width - 14, rect.Height - 7);
            pen.Dispose();
        }

        /// <summary>
        /// Draw a control background internal
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rect">Drawing area</param>
        /// <param name="basePosition">Change position for draw linear gradient</param>
        /// <param name="mode">Gradient mode</param>
        internal void RenderBackgroundInternal(Graphics g, Rectangle rect, float basePosition, LinearGradientMode mode)
        {
            // Shrinking by one pixel keeps the border pen's right and bottom strokes inside the
            // control; Rectangle is a struct, so the caller's value is unchanged.
            rect.Width -= 1;
            rect.Height -= 1;

            // The end colors given here are not what is drawn, because assigning
            // InterpolationColors below replaces them with the four-stop blend.
            using (LinearGradientBrush br = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                Color[] baseColorArray;
                // 背景色
                if (this.Enabled)
                {
                    if (ControlState == eControlState.Hover)
                    {
                        // Hover uses the same three derived colors as Normal but swaps the first
                        // and last, reversing the ends of the ramp.
                        baseColorArray = new Color[]
                {
                    GraphicsManage.GetColor(_baseColor, 0, -13, -8, -3), 
                    GraphicsManage.GetColor(_baseColor, 0, 26, 16, 6), 
                    _baseColor, 
                    GraphicsManage.GetColor(_baseColor, 0, 35, 24, 9)
                };
                    }
                    else if (ControlState == eControlState.Pressed)
                    {
                        // Pressed keeps BaseColor from the second stop through the third.
                        baseColorArray = new Color[]
                {
                    GraphicsManage.GetColor(_baseColor, 0, -13, -8, -3), 
                    _baseColor, 
                    _baseColor, 
                    GraphicsManage.GetColor(_baseColor, 0, 26, 16, 6)
                };
                    }
                    else
                    {
                        baseColorArray = new Color[]
                {
                    GraphicsManage.GetColor(_baseColor, 0, 35, 24, 9), 
                    GraphicsManage.GetColor(_baseColor, 0, 26, 16, 6), 
                    _baseColor, 
                    GraphicsManage.GetColor(_baseColor, 0, -13, -8, -3)
                };
                    }
                }
                else
                {
                    // Disabled ignores ControlState and builds all four stops from DisabledColor,
                    // ending on DisabledColor itself.
                    baseColorArray = new Color[]
                {
                    GraphicsManage.GetColor(_disabledColor, 0, 12, 6, -4), 
                    GraphicsManage.GetColor(_disabledColor, 0, 11, 5, -4), 
                    GraphicsManage.GetColor(_disabledColor, 0, 6, 3, -2), 
                    _disabledColor
                };
                }

                ColorBlend blend = new ColorBlend();

                // Positions must rise from 0 to 1 and match the four colors, so basePosition has
                // to stay between 0 and 0.45; the 0.05 passed by OnPaint gives 0, 0.05, 0.6 and 1.
                blend.Positions = new float[] { 0.0f, basePosition, basePosition + 0.55f, 1.0f };
                blend.Colors = baseColorArray;

                br.InterpolationColors = blend;
                using (GraphicsPath path = CreatePath(rect, false))
                {
                    g.FillPath(br, path);
                }

                // overlay
                if (_baseColor.A > 80)
                {
                    // This band is drawn only when BaseColor's alpha exceeds 80, so a mostly
                    // transparent base gets no white overlay.
                    Rectangle overlayRect = rect;
                    if (mode == LinearGradientMode.Vertical)
                    {
                        // The band covers the leading fraction along the gradient direction: at
                        // the default height the rect is 25 high, and 25 * 0.05 = 1.25 truncates
                        // to 1 pixel.
                        overlayRect.Height = (int)(overlayRect.Height * basePosition);
                    }
                    else
                    {
                        overlayRect.Width = (int)(rect.Width * basePosition);
                    }
                    using (GraphicsPath path = CreatePath(overlayRect, false))
                    using (SolidBrush overlay = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                    {
                        g.FillPath(overlay, path);
                    }
                }
                // 画线条
                using (GraphicsPath path = CreatePath(rect, false))
                using (Pen border = new Pen(_borderColor))
                {
                    // The border is stroked last, on the same outline as the fill, so it stays on
                    // top of the gradient and the band.
                    g.DrawPath(border, path);
                }
            }
        }

        /// <summary>
        /// Builds the tab outline from a top-left quarter arc, the straight right edge and a
        /// bottom-left quarter arc, then closes it; the caller disposes the path. For the default
        /// rect of 35 by 25 with radius 26, the arcs end at (0, 13) and (0, 12), leaving a
        /// one-pixel left edge.
        /// </summary>
        private GraphicsPath CreatePath(Rectangle rect, bool correction)
        {
            // create border round path
            GraphicsPath path = new GraphicsPath();

            // With correction false, corr is 0 and the path follows rect exactly.
            int corr = correction == true ? 1 : 0;

            path.AddArc(rect.X, rect.Y, _radius, _radius, 180, 90);
            // GraphicsPath joins consecutive segments, so the top and bottom edges come from the
            // links between this line and the two arcs.
            path.AddLine(rect.Right - corr, rect.Y, rect.Right - corr, rect.Bottom - corr);
            path.AddArc(rect.X, rect.Bottom - this._radius - corr, _radius, _radius, 90, 90);
            path.CloseFigure();


            return path;
        }
    }
}
