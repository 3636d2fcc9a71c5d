/*
 * A Windows Forms button that paints itself: a rounded, gradient-filled background and two small
 * side-by-side rectangles, one filled to mark the chosen side. The mouse overrides set
 * ControlState, and its setter invalidates only when the state changes, which makes OnPaint run
 * again. OnPaint calls RenderBackgroundInternal, which picks a four-stop gradient from the Enabled
 * flag and the state, and uses CreatePath for the rounded fill and outline. Every public property
 * setter also invalidates, so changes show at once. The shaded colors come from
 * GraphicsManage.GetColor, called with fixed offsets.
 */
#region Included Namespaces

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

#endregion//Using Directives

namespace DorsaVia
{
    public class ChangeSideButton : Button
    {
        /// <summary>
        /// Mouse handlers write these states and both paint methods read them to choose colors,
        /// fill and border.
        /// </summary>
        public enum eControlState
        {
            Normal,
            Hover,
            Pressed,
            Focused
        }

        private eControlState _controlState;
        private Color _borderColor = Color.FromArgb(87, 144, 211);
        private Color _baseColor = Color.FromArgb(226, 239, 255);
        private Color _disabledColor = Color.FromArgb(228, 238, 252);
        private int _radius = 4;
        /// <summary>
        /// Read by OnPaint to choose which of the two small rectangles is filled.
        /// </summary>
        private bool _isLeft = true;
        /// <summary>
        /// When true, RenderBackgroundInternal draws the border even in the Normal state.
        /// </summary>
        private bool _isSelect = false;

        public bool IsLeft
        {
            set { _isLeft = value; Invalidate(); }
            get { return _isLeft; }
        }

        public bool IsSelect
        {
            set { _isSelect = value; Invalidate(); }
            get { return _isSelect; }
        }

        [DefaultValue(typeof(Color), "228, 238, 252")]
        public Color DisabledColor
        {
            get { return this._disabledColor; }
            set { this._disabledColor = value; Invalidate(); }
        }

        [DefaultValue(typeof(Color), "226, 239, 255")]
        public Color BaseColor
        {
            get { return this._baseColor; }
            set { this._baseColor = value; Invalidate(); }
        }

        [DefaultValue(typeof(Color), "87, 144, 211")]
        public Color BorderColor
        {
            get { return this._borderColor; }
            set { this._borderColor = value; Invalidate(); }
        }

        internal eControlState ControlState
        {
            get { return this._controlState; }
            // Repeated mouse events that report the current state cause no extra repaint.
            set { if (this._controlState != value) { this._controlState = value; Invalidate(); } }
        }

        [DefaultValue(4)]
        public int Radius
        {
            get { return _radius; }
            // Values below 4 are stored as 4, so setting 2 stores 4 and still repaints.
            set { if (_radius != value) { _radius = (value < 4) ? 4 : value; Invalidate(); } }
        }

        public ChangeSideButton():base()
        {            
            Width = 20; Height = 20;
            this.ForeColor = Color.FromArgb(67, 129, 193);
            BackColor = Color.Transparent;
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
        }
                
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left click enters Pressed; other buttons and double clicks leave the
            // state unchanged.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                this.ControlState = eControlState.Pressed;
            }            
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.ControlState= eControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.ControlState = eControlState.Normal;
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // The release point decides the next state: Hover if the pointer is still over the
                // control, otherwise Normal.
                if (ClientRectangle.Contains(e.Location))
                { this.ControlState = eControlState.Hover; }
                else
                { this.ControlState = eControlState.Normal; }
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            // The background is painted first, so corners that the rounded path leaves uncovered,
            // and the whole area in the Normal state, show it.
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;            
            // A base position of 0.05 gives gradient stops at 0, 0.05, 0.60 and 1.
            RenderBackgroundInternal(g, this.ClientRectangle, 0.05f, LinearGradientMode.Vertical);            

            Color foreColor;
            if (Enabled)
            {
                if (ControlState == eControlState.Hover)
                {
                    foreColor = GraphicsManage.GetColor(ForeColor, 0, -7, 30, 62);
                }
                else
                {
                    foreColor = ForeColor;
                }
            }
            else
            {
                foreColor = GraphicsManage.GetColor(ForeColor, 0, 81, 54, 7);
            }

            Rectangle rect = this.ClientRectangle;
            // With the default 20x20 size each box is 5 wide and 9 high: the left box spans x 5 to
            // 10, the right box x 10 to 15, and both span y 5 to 14.
            Pen pen = new Pen(foreColor, 1.0f);
            SolidBrush brush = new SolidBrush(foreColor);
            // When _isLeft is true the right box is filled and the left box is only outlined; when
            // false the left box is filled.
            if (_isLeft)
            {                
                g.DrawRectangle(pen,5 , 5, rect.Width / 4, rect.Height / 2 - 1);
                g.DrawRectangle(pen, 5 + rect.Width / 4, 5, rect.Width / 4, rect.Height / 2 - 1);
                g.FillRectangle(brush, 5 + rect.Width / 4, 5, rect.Width / 4, rect.Height / 2 - 1);
            }
            else
            {                
                g.FillRectangle(brush, 5, 5, rect.Width / 4, rect.Height / 2 - 1);
                g.DrawRectangle(pen, 5, 5, rect.Width / 4, rect.Height / 2 - 1);
                g.DrawRectangle(pen, 5 + rect.Width / 4, 5, rect.Width / 4, rect.Height / 2 - 1);
            }
            // Disposed by hand because they are not in using blocks.
            pen.Dispose();
            brush.Dispose();
        }

        internal void RenderBackgroundInternal(Graphics g, Rectangle rect,
        float basePosition, LinearGradientMode mode)
        {
            // The rect is shrunk by one pixel so that an outline drawn at Right and Bottom stays
            // inside the client area; a 20x20 client becomes 19x19.
            rect.Width -= 1;
            rect.Height -= 1;
            // Both colors are placeholders; InterpolationColors below replaces them with the
            // four-stop blend.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect,
            Color.Transparent, Color.Transparent, mode))
            {
                Color[] colors;
                if (this.Enabled)
                {
                    if (ControlState == eControlState.Pressed)
                    {
                        // The two middle stops are equal, so the pressed look has a flat band from
                        // 0.05 to 0.60.
                        colors = new Color[]
                        {
                            GraphicsManage.GetColor(_baseColor,0,-13,-8,-3),
                            _baseColor,                            
                            _baseColor,
                            GraphicsManage.GetColor(_baseColor,0,26,16,6)
                        };
                    }
                    else
                    {
                        colors = new Color[]
                        {
                            GraphicsManage.GetColor(_baseColor,0,-13,-8,-3),
                            GraphicsManage.GetColor(_baseColor,0,26,16,6) ,
                            _baseColor, 
                            GraphicsManage.GetColor(_baseColor,0,35,24,9)
                        };                      
                    }

                }
                else
                {
                    colors = new Color[]
                    {
                        GraphicsManage.GetColor(_disabledColor,0,12,6,-4) ,
                        GraphicsManage.GetColor(_disabledColor,0,11,5,-4) ,
                        GraphicsManage.GetColor(_disabledColor,0,6,3,-2),
                        _disabledColor                        
                    };
                }

                // Colors and Positions both hold four entries, so each color lines up with one
                // stop.
                ColorBlend blend = new ColorBlend();
                blend.Positions = new float[]
                    {
                        0.0f,
                        basePosition,
                        basePosition + 0.55f,
                        1f
                    };
                blend.Colors = colors;
                brush.InterpolationColors = blend;
                
                // The gradient is filled only when the state is Hover or Pressed.
                if (ControlState == eControlState.Hover || ControlState == eControlState.Pressed)
                {
                    using (GraphicsPath path = CreatePath(rect, false))
                        g.FillPath(brush, path);
                    // draw glassy effect
                    if (this._baseColor.A > 80)
                    {
                        Rectangle lightRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                            lightRect.Height = (int)(lightRect.Height * basePosition);
                        else
                            lightRect.Width = (int)(rect.Width * basePosition);
                        using (GraphicsPath path = CreatePath(lightRect, false))
                        using (SolidBrush lightBrush = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                            g.FillPath(lightBrush, path);
                    }                                       
                    
                }                

                // The border shows when the button is selected or when the mouse is over it or
                // pressing it.
                if (_isSelect ||
                    ControlState == eControlState.Hover || ControlState == eControlState.Pressed)
                {
                    using (GraphicsPath path = CreatePath(rect, false))
                    using (Pen pen = new Pen(_borderColor))
                        g.DrawPath(pen, path);
                }
            }
        }

        /// <summary>
        /// Builds a closed rounded rectangle from four corner arcs, going clockwise from top-left
        /// (180, 270, 0 and 90 degrees); CloseFigure joins them with straight edges. Each arc's
        /// bounding box is _radius by _radius. When correction is true, the right and bottom arcs
        /// move in by one pixel; every call in this class passes false.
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
    }
}
