/*
 * Draws a small rounded button filled with one color and a white downward-pointing triangle, and
 * changes its look as the mouse hovers and presses. The mouse handlers set ControlState, and its
 * setter repaints only when the state really changes. OnPaint reads that state to pick the fill
 * color and gets the rounded outline from CreatePath. Setting BaseColor or ControlState repaints
 * the control, so callers never need to call Invalidate themselves.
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
    public class DropDownButton : Button
    {
        /// <summary>
        /// States that OnPaint reads. The mouse handlers below set Normal, Hover and Pressed.
        /// </summary>
        public enum eControlState
        {
            Normal,
            Hover,
            Pressed,
            Focused,
        }

        /// <summary>
        /// Fill color for the normal and pressed states. The hover color is derived from it again
        /// on every paint.
        /// </summary>
        private Color _baseColor = Color.FromArgb(129, 181, 235);
        private eControlState _controlState = eControlState.Normal;

        #region Editor
        /// <summary>
        /// This designer default matches the field initializer, so the property is not serialized
        /// while it is unchanged.
        /// </summary>
        [DefaultValue(typeof(Color), "129, 181, 235")]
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
        /// The setter compares before assigning, so repeated mouse events that carry the same state
        /// cause no extra repaint.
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
        #endregion

        #region Constructor
        public DropDownButton()
        {
            // The default 13x13 size equals the fixed 13-pixel arc size that CreatePath uses.
            Width = 13;
            Height = 13;
            ForeColor = Color.FromArgb(66, 137, 185);
            BackColor = Color.Transparent;

            // UserPaint lets OnPaint draw the whole control. Double buffering and
            // AllPaintingInWmPaint reduce flicker, SupportsTransparentBackColor permits the
            // Transparent BackColor, and ResizeRedraw repaints the control after a resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion

        #region Override Method
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left click enters Pressed. Other buttons, and the second press of a
            // double-click (Clicks == 2), leave the state as it is.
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
                // On release the state becomes Hover if the pointer is still over the control. If
                // the press started inside and the pointer was dragged off before release, the
                // state becomes Normal.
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
            Rectangle r = this.ClientRectangle;
            Color color = _baseColor;

            base.OnPaint(e);
            base.OnPaintBackground(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            #region DrawBackground
            // The path is built once from the full client rectangle and reused for both outlines
            // and the fill.
            GraphicsPath gPath = CreatePath(r);
            // Only Hover changes the color. Pressed and Normal both paint with BaseColor.
            if (ControlState == eControlState.Hover)
            {
                color = GraphicsManage.GetColor(_baseColor, 0, -31, 17, 20);
            }
            else
            {
                color = _baseColor;
            }
            using (Pen pen = new Pen(color))
            {
                g.DrawPath(pen, gPath);
            }
            r.Inflate(-1, -1);
            using (Pen pen = new Pen(color))
            {
                g.DrawPath(pen, gPath);
            }
            SolidBrush filling = new SolidBrush(color);
            g.FillPath(filling, gPath);
            #endregion

            #region DrawPointArrow
            // The triangle's tip sits at the horizontal center, 4 pixels above the bottom edge,
            // and its base lies 5 pixels higher and spans 8 pixels. On the default 13x13 control
            // the points are (6,9), (10,4) and (2,4).
            SolidBrush sb = new SolidBrush(Color.White);
            int arrowXLoc = this.ClientRectangle.Width / 2;
            int arrowYLoc = this.ClientRectangle.Height - 4;
            Point point1 = new Point(arrowXLoc, arrowYLoc);
            Point point2 = new Point(arrowXLoc + 4, arrowYLoc - 5);
            Point point3 = new Point(arrowXLoc - 4, arrowYLoc - 5);
            Point[] points = 
                    {
                        point1,
                        point2,
                        point3
                    };
            g.FillPolygon(sb, points);
            #endregion
        }

        /// <summary>
        /// Builds a rounded rectangle from four 13-pixel arcs, going clockwise from the top-left.
        /// The arc size does not depend on the control's size, and the right and bottom arcs are
        /// shifted one pixel further in.
        /// </summary>
        private GraphicsPath CreatePath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();
            int correction = 1;
            int radius = 13;
            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
            path.AddArc(rect.Right - radius - correction, rect.Y, radius, radius, 270, 90);
            path.AddArc(rect.Right - radius - correction, rect.Bottom - radius - correction, radius, radius, 0, 90);
            path.AddArc(rect.X, rect.Bottom - radius - correction, radius, radius, 90, 90);
            path.CloseFigure();
            return path;
        }
        #endregion
    }
}
