/*
 * Owner-drawn WinForms button that paints a circle with a right-pointing chevron over a rounded
 * gradient face. The mouse overrides move ControlState between Normal, Hover and Pressed, and each
 * change of state, color or selection calls Invalidate so that OnPaint redraws. OnPaint draws the
 * background through RenderBackgroundInternal, which builds its rounded outlines with CreatePath.
 * It then draws the glyph in a color chosen from Enabled and ControlState. The gradient fill
 * appears only while the button is hovered or pressed, and the border appears in those states or
 * when IsSelect is true, so an idle button shows just the glyph.
 */
namespace DorsaVia
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class HistoryButton : Button
    {
        private Color _borderColor = Color.FromArgb(87, 144, 211);
        private Color _baseColor = Color.FromArgb(226, 239, 255);
        /// <summary>
        /// Only the ControlState setter writes this field, and that setter repaints the button.
        /// </summary>
        private eControlState _controlState;
        private Color _disabledColor = Color.FromArgb(228, 238, 252);
        /// <summary>
        /// Sets the width and height of each corner arc's bounding box in CreatePath; the Radius
        /// setter keeps it at 4 or above.
        /// </summary>
        private int _radius = 4;
        /// <summary>
        /// When true, RenderBackgroundInternal draws the border even in the Normal state, but it
        /// adds no fill.
        /// </summary>
        private bool _isSelect;

        public bool IsSelect
        {
            get { return _isSelect; }
            set
            {
                // Every assignment repaints the button, even if the value has not changed.
                _isSelect = value;
                Invalidate();
            }
        }

        public HistoryButton()
        {

            Width = 21;
            Height = 21;
            ForeColor = Color.FromArgb(67, 129, 193);
            BackColor = Color.Transparent;
            // UserPaint hands all drawing to OnPaint, double buffering avoids flicker on the
            // frequent hover repaints, and ResizeRedraw repaints the whole face after a resize.
            SetStyle(
              ControlStyles.ResizeRedraw |
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.UserPaint |
              ControlStyles.OptimizedDoubleBuffer |
              ControlStyles.SupportsTransparentBackColor,
              true
            );
        }

        [DefaultValue(typeof(Color), "228, 238, 252")]
        public Color DisabledColor
        {
            set
            {
                _disabledColor = value;
                Invalidate();
            }
            get { return _disabledColor; }
        }

        [DefaultValue(typeof(Color), "226, 239, 255")]
        public Color BaseColor
        {
            set
            {
                _baseColor = value;
                Invalidate();
            }
            get { return _baseColor; }
        }

        [DefaultValue(typeof(Color), "87, 144, 211")]
        public Color BorderColor
        {
            set
            {
                _borderColor = value;
                Invalidate();
            }
            get { return _borderColor; }
        }

        internal eControlState ControlState
        {
            set
            {
                // The button repaints only on a real change, so repeated mouse events in the same
                // state do not trigger redraws.
                if (_controlState != value)
                {
                    _controlState = value;
                    Invalidate();
                }
            }
            get { return _controlState; }
        }

        [DefaultValue(4)]
        public int Radius
        {
            set
            {
                if (_radius != value)
                {
                    // Values below 4 are raised to 4; for example, setting 2 stores 4.
                    _radius = value < 4 ? 4 : value;
                    Invalidate();
                }
            }
            get { return _radius; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left click counts; a double click (Clicks 2) or another mouse button
            // leaves the state unchanged.
            if (e.Button == MouseButtons.Left && e.Clicks == 1) ControlState = eControlState.Pressed;
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            ControlState = eControlState.Hover;
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            ControlState = eControlState.Normal;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if ((e.Button == MouseButtons.Left) && (e.Clicks == 1))
            {
                // If the mouse is released outside the client area, for example after dragging off
                // the button, the state returns to Normal instead of Hover.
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
            // The background is repainted after base.OnPaint, so the layers that follow sit on the
            // control's background rather than on the base drawing.
            OnPaintBackground(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // With basePosition 0.05 the gradient's inner stops fall at 5% and 60% of the height.
            RenderBackgroundInternal(g, ClientRectangle, 0.05f, LinearGradientMode.Vertical);
            Color foreColor;
            // Hover and disabled colors are derived from ForeColor through GraphicsManage.GetColor
            // with fixed offsets; other enabled states use ForeColor unchanged.
            if (Enabled)
            {
                if (ControlState == eControlState.Hover)
                    foreColor = GraphicsManage.GetColor(ForeColor, 0, -7, 30, 62);
                else
                    foreColor = ForeColor;
            }
            else foreColor = GraphicsManage.GetColor(ForeColor, 0, 81, 54, 7);
            Rectangle rect = ClientRectangle;
            // On the default 21×21 client this gives a 13×13 circle at (4,4).
            rect.Inflate(-4, -4);
            Pen pen = new Pen(foreColor, 2);
            g.DrawEllipse(pen, rect);
            // Both strokes start at (width/2 + 2, height/2), which is (12,10) at 21×21. They run
            // to (9,7) and (8,13), forming a chevron that points right inside the circle.
            g.DrawLine(pen, ClientRectangle.Width / 2 + 2, ClientRectangle.Height / 2, ClientRectangle.Width / 2 - 1, ClientRectangle.Height / 2 - 3);
            g.DrawLine(pen, ClientRectangle.Width / 2 + 2, ClientRectangle.Height / 2, ClientRectangle.Width / 2 - 2, ClientRectangle.Height / 2 + 3);
            pen.Dispose();
        }
        //绘制背景
        internal void RenderBackgroundInternal(Graphics g, Rectangle rect, float basePosition, LinearGradientMode mode)
        {
            // Shrinking the rectangle by one pixel keeps the right and bottom edges of the 1-pixel
            // border inside the client area.
            rect.Width -= 1;
            rect.Height -= 1;
            // The brush's start and end colors are overridden once InterpolationColors is assigned
            // below.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                Color[] surroundColors;
                if (Enabled)
                {
                    // Pressed repeats _baseColor in the two middle stops, which gives a flatter
                    // gradient than the other enabled states.
                    if (ControlState == eControlState.Pressed)
                        surroundColors = new Color[]{
                            GraphicsManage.GetColor(_baseColor,0,-13,-8,-3),_baseColor,_baseColor,GraphicsManage.GetColor(_baseColor,0,26,16,6)
                        };
                    else
                        surroundColors = new Color[]{
                            GraphicsManage.GetColor(_baseColor,0,-13,-8,-3),GraphicsManage.GetColor(_baseColor,0,26,16,6),
                            _baseColor,GraphicsManage.GetColor(_baseColor,0,35,24,9)
                        };
                }
                else surroundColors = new Color[]{ GraphicsManage.GetColor(_disabledColor,0,12,6,-4),GraphicsManage.GetColor(_disabledColor,0,11,5,-4),
                    GraphicsManage.GetColor(_disabledColor,0,6,3,-2),_disabledColor
                };
                ColorBlend colorBlend = new ColorBlend();
                // With basePosition 0.05 the stops are 0, 0.05, 0.60 and 1. There is one stop per
                // entry of surroundColors, so every branch above must supply exactly four colors.
                colorBlend.Positions = new float[] { 0F, basePosition, basePosition + 0.55f, 1F };
                colorBlend.Colors = surroundColors;
                brush.InterpolationColors = colorBlend;
                // The Normal and Focused states get no fill, so the background painted earlier
                // shows through.
                if (ControlState == eControlState.Hover || ControlState == eControlState.Pressed)
                {
                    using (GraphicsPath path = CreatePath(rect, false))
                    {
                        g.FillPath(brush, path);
                    }
                    // The white top highlight is skipped when the base color has an alpha of 80 or
                    // less. At 21×21 the band is (int)(20 × 0.05) = 1 pixel tall.
                    if (_baseColor.A > 80)
                    {
                        Rectangle topRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                            topRect.Height = (int)(topRect.Height * basePosition);
                        else
                            topRect.Width = (int)(rect.Width * basePosition);
                        using (GraphicsPath path = CreatePath(topRect, false))
                            using (SolidBrush b = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                                g.FillPath(b, path);
                    }
                }
                // The border is drawn for the selected, hovered and pressed states alike, using
                // the same outline as the fill.
                if (_isSelect || ControlState == eControlState.Hover || ControlState == eControlState.Pressed)
                    using (GraphicsPath path = CreatePath(rect, false))
                        using (Pen pen = new Pen(_borderColor))
                            g.DrawPath(pen, path);

            }
        }

        /// <summary>
        /// Builds a closed rounded rectangle from four 90° arcs, one per corner, going clockwise
        /// from the top-left. Each arc's bounding box is _radius by _radius, and correction pulls
        /// the right and bottom arcs in by one pixel; every call here passes false.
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

        public enum eControlState
        {
            Normal = 0,
            Hover = 1,
            Pressed = 2,
            Focused = 3
        }
    }
}
