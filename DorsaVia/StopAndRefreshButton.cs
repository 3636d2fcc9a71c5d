/*
 * Owner-drawn WinForms button that shows either a stop cross or a refresh arrow, chosen by
 * ControlType, over a rounded gradient face. The mouse overrides move ControlState between Normal,
 * Hover and Pressed, and each change of state, color or type calls Invalidate so that OnPaint
 * redraws. OnPaint draws the background through RenderBackgroundInternal, which builds its rounded
 * outlines with CreatePath. It then draws the glyph in a color chosen from Enabled and
 * ControlState. The face and its border are painted in every state, and only the order of the
 * gradient colors changes with the state.
 */
namespace DorsaVia
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class StopAndRefreshButton : Button
    {
        private Color _borderColor = Color.FromArgb(190, 202, 223);
        private Color _baseColor = Color.FromArgb(226, 239, 255);
        private eControlState _controlState;
        private Color _disabledColor = Color.FromArgb(228, 238, 252);
        /// <summary>
        /// This field starts at Stop, the enum's zero value, so a new button shows the cross until
        /// ControlType is set.
        /// </summary>
        private eControlType _controlType;
        /// <summary>
        /// On the default 28-pixel height a value of 26 makes the top and bottom corner arcs nearly
        /// meet, so the outline is almost pill-shaped.
        /// </summary>
        private int _radius = 26;

        public StopAndRefreshButton()
        {
            Width = 32;
            Height = 28;
            ForeColor = Color.FromArgb(67, 129, 193);
            BackColor = Color.Transparent;
            SetStyle(
              ControlStyles.ResizeRedraw |
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.UserPaint |
              ControlStyles.OptimizedDoubleBuffer |
              ControlStyles.SupportsTransparentBackColor,
              true
            );
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left click counts; a double click or another mouse button leaves the
            // state unchanged.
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
                // If the mouse is released outside the client area after pressing, the state
                // returns to Normal instead of Hover.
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
            // The background is repainted after base.OnPaint, so the face and glyph that follow
            // sit on the control's background rather than on the base drawing.
            OnPaintBackground(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            RenderBackgroundInternal(g, ClientRectangle, 0.05f, LinearGradientMode.Vertical);
            Color foreColor;
            if (Enabled)
            {
                // Hover and disabled colors come from GraphicsManage.GetColor with fixed offsets
                // on ForeColor; other enabled states use ForeColor unchanged.
                if (ControlState == eControlState.Hover)
                    foreColor = GraphicsManage.GetColor(ForeColor, 0, -7, 30, 62);
                else
                    foreColor = ForeColor;
            }
            else foreColor = GraphicsManage.GetColor(ForeColor, 0, 81, 54, 7);
            // At the default 32×28 size the two strokes run (10,8)–(22,20) and (22,8)–(10,20).
            // Width and Height work as Right and Bottom here because ClientRectangle starts at
            // (0,0).
            if (_controlType == eControlType.Stop)//画“X”
            {
                Rectangle rect = ClientRectangle;
                Pen pen = new Pen(foreColor, 3);
                g.DrawLine(pen, rect.X + 10, rect.Y + 8, rect.Width - 10, rect.Height - 8);
                g.DrawLine(pen, rect.Width - 10, rect.Y + 8, rect.X + 10, rect.Height - 8);
                pen.Dispose();
            }
            else
            {
                Rectangle rect = ClientRectangle;
                // At 32×28 this leaves a 14×14 box at (9,7), and the arc below is drawn one pixel
                // to its left.
                rect.Inflate(-9, -7);
                Pen pen = new Pen(foreColor, 3);
                // GDI+ measures angles clockwise from the positive x axis, so the 270° sweep from
                // 10° to 280° leaves the upper-right quarter of the circle open.
                g.DrawArc(pen, rect.X - 1, rect.Y, rect.Width, rect.Height, 10, 270);
                pen.Dispose();
                SolidBrush brush = new SolidBrush(foreColor);

                //画箭头
                int triRight = ClientRectangle.Width - 7;
                int triTop = ClientRectangle.Height / 2 + 3;
                Point point1 = new Point(triRight, triTop - 3);
                Point point2 = new Point(triRight - 6, triTop - 3);
                Point point3 = new Point(triRight, triTop + 3);
                Point[] trianglePoints = { point1, point2, point3 };
                g.FillPolygon(brush, trianglePoints);
                brush.Dispose();
            }
        }

        internal void RenderBackgroundInternal(Graphics g, Rectangle rect, float basePosition, LinearGradientMode mode)
        {
            // Shrinking the rectangle by one pixel keeps the right and bottom edges of the 1-pixel
            // border inside the client area.
            rect.Width -= 1;
            rect.Height -= 1;
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                Color[] surroundColors;
                if (Enabled)
                {
                    // Normal reuses the Hover colors with the first and last entries swapped, and
                    // Pressed repeats _baseColor in the middle two stops.
                    if (ControlState == eControlState.Hover)
                        surroundColors = new Color[]
                        {
                            GraphicsManage.GetColor(_baseColor,0,-13,-8,-3),
                            GraphicsManage.GetColor(_baseColor,0,26,16,6),
                            _baseColor,
                            GraphicsManage.GetColor(_baseColor,0,35,24,9)
                        };
                    else if (ControlState == eControlState.Pressed)
                        surroundColors = new Color[]{
                            GraphicsManage.GetColor(_baseColor,0,-13,-8,-3),
                            _baseColor,_baseColor,GraphicsManage.GetColor(_baseColor,0,26,16,6)
                        };
                    else
                        surroundColors = new Color[]{
                            GraphicsManage.GetColor(_baseColor,0,35,24,9),GraphicsManage.GetColor(_baseColor,0,26,16,6),
                            _baseColor,GraphicsManage.GetColor(_baseColor,0,-13,-8,-3)
                        };
                }
                else surroundColors = new Color[]{
                    GraphicsManage.GetColor(_disabledColor,0,12,6,-4),GraphicsManage.GetColor(_disabledColor,0,11,5,-4),
                    GraphicsManage.GetColor(_disabledColor,0,6,3,-2),_disabledColor
                };
                ColorBlend colorBlend = new ColorBlend();
                // With basePosition 0.05 the stops are 0, 0.05, 0.60 and 1, so each color array
                // above must hold exactly four entries.
                colorBlend.Positions = new float[] { 0F, basePosition, basePosition + 0.55f, 1F };
                colorBlend.Colors = surroundColors;
                brush.InterpolationColors = colorBlend;
                // The face is filled in every state, including Normal and when disabled.
                using (GraphicsPath path = CreatePath(rect, false))
                {
                    g.FillPath(brush, path);
                }
                // The white top highlight is skipped when the base color has an alpha of 80 or
                // less. At the default 28-pixel height the band is (int)(27 × 0.05) = 1 pixel
                // tall.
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
                // The border is drawn in every state, along the same outline as the fill.
                using (GraphicsPath path = CreatePath(rect, false))
                    using (Pen pen = new Pen(_borderColor))
                        g.DrawPath(pen, path);
            }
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

        [DefaultValue(typeof(Color), "190, 202, 223")]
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
                if (_controlState != value)
                {
                    _controlState = value;
                    Invalidate();
                }
            }
            get { return _controlState; }
        }

        [DefaultValue(26)]
        public int Radius
        {
            set
            {
                if (_radius != value)
                {
                    // Values below 4 are raised to 4, so setting 0 stores 4.
                    _radius = value < 4 ? 4 : value;
                    Invalidate();
                }
            }
            get { return _radius; }
        }

        public eControlType ControlType
        {
            set
            {
                // Each assignment repaints the button, which switches between the cross and the
                // arrow right away.
                _controlType = value;
                Invalidate();
            }
            get { return _controlType; }
        }

        /// <summary>
        /// Builds a closed rounded rectangle from four 90° corner arcs, going clockwise from the
        /// top-left, each within a _radius by _radius box. correction pulls the right and bottom
        /// arcs in by one pixel; every call here passes false.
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

        public enum eControlType
        {
            Stop = 0,
            Refresh = 1
        }
    }

}
