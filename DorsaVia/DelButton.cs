/*
 * Draws a small round delete button: a thin cross in ForeColor when idle, and a filled BaseColor
 * disc with a white cross while the mouse is over or pressing it. The mouse overrides move
 * ControlState between Normal, Hover and Pressed. Each real change invalidates the control, so
 * OnPaint reads the new state and redraws. CreatePath supplies the rounded outline used for the
 * filled look.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace DorsaVia {
    public class DelButton : Button {
        private Color _baseColor = Color.FromArgb(226, 56, 56);
        private eControlState _controlState;

        /// <summary>
        /// The DefaultValue matches the field initializer, so the designer treats that red as the
        /// default and does not write it out.
        /// </summary>
        [DefaultValue(typeof(Color), "226, 56, 56")]
        public Color BaseColor {
            get { return this._baseColor; }
            set { this._baseColor = value; this.Invalidate(); }
        }

        internal eControlState ControlState {
            get { return this._controlState; }
            set {
                // Invalidating only on a real change keeps repeated mouse events over the button
                // from forcing needless repaints.
                if (this._controlState != value) {
                    this._controlState = value;
                    this.Invalidate();
                }
            }
        }

        public DelButton() {
            this.Width = 12;
            this.Height = 12;
            this.ForeColor = Color.FromArgb(66, 137, 185);
            this.BackColor = Color.Transparent;
            // UserPaint hands all drawing to OnPaint, ResizeRedraw repaints on any size change,
            // and double buffering avoids flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Not selectable, so arrow keys step past it and Enter never presses it by focus.
            this.SetStyle(ControlStyles.Selectable, false);
        }
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            // Only a single left click marks Pressed; the second press of a double click (Clicks
            // is 2) leaves the state as it is.
            if (e.Button == MouseButtons.Left && e.Clicks == 1) this.ControlState = eControlState.Pressed;
        }

        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            this.ControlState = eControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            this.ControlState = eControlState.Normal;
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Clicks == 1) {
                // Releasing over the button goes back to Hover; releasing after dragging off it
                // goes back to Normal.
                if (this.ClientRectangle.Contains(e.Location)) this.ControlState = eControlState.Hover;
                else this.ControlState = eControlState.Normal;
            }
        }

        /// <summary>
        /// Focused is never assigned by the mouse handlers, and OnPaint draws anything other than
        /// Hover or Pressed with the idle look.
        /// </summary>
        public enum eControlState {
            Normal,
            Hover,
            Pressed,
            Focused
        }

        protected override void OnPaint(PaintEventArgs e) {
            Rectangle clientRectangle = this.ClientRectangle;
            Color c = this._baseColor;
            base.OnPaint(e);
            base.OnPaintBackground(e);
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            GraphicsPath gp = CreatePath(clientRectangle);
            Pen p;
            // Hover and Pressed share one look: the rounded path is outlined and filled in
            // BaseColor, then a thin white cross is drawn on top.
            if (ControlState == eControlState.Hover || ControlState == eControlState.Pressed) {
                using (p = new Pen(c)) {
                    graphics.DrawPath(p, gp);
                }
                clientRectangle.Inflate(-1, -1);
                using (p = new Pen(c)) {
                    graphics.DrawPath(p, gp);
                }
                SolidBrush brush = new SolidBrush(c);
                graphics.FillPath(brush, gp);
                brush.Dispose();

                p = new Pen(Color.White, 1.0F);
                graphics.DrawLine(p, clientRectangle.X + 2, clientRectangle.Y + 2, clientRectangle.Width - 2, clientRectangle.Height - 2);
                graphics.DrawLine(p, clientRectangle.X + clientRectangle.Width - 2, clientRectangle.Y + 2, clientRectangle.X + 2, clientRectangle.Y + clientRectangle.Height - 3);
            }
            else {
                // Idle look: there is no fill, only a 2-pixel cross in ForeColor. For a 12 by 12
                // button the rectangle shrinks to (1,1,10,10), so the lines run from (2,2) to
                // (9,9) and from (9,2) to (2,9).
                clientRectangle.Inflate(-1, -1);
                p = new Pen(this.ForeColor, 2.0F);
                graphics.DrawLine(p, clientRectangle.X + 1, clientRectangle.Y + 1, clientRectangle.Width - 1, clientRectangle.Height - 1);
                graphics.DrawLine(p, clientRectangle.X + clientRectangle.Width - 2, clientRectangle.Y + 1, clientRectangle.X + 1, clientRectangle.Y + clientRectangle.Height - 2);
            }
            // p holds the last pen either branch created, so this one Dispose covers it; the pens
            // in the using blocks are already disposed.
            p.Dispose();
            gp.Dispose();
        }

        /// <summary>
        /// With the default 12 by 12 size and a corner diameter of 12, the four arcs sit almost on
        /// top of each other, so the path is close to a circle.
        /// </summary>
        private GraphicsPath CreatePath(Rectangle rect) {
            GraphicsPath gp = new GraphicsPath();
            int edgeWidth = 1;
            int cornorRadius = 12;
            gp.AddArc(rect.X, rect.Y, cornorRadius, cornorRadius, 180, 90);
            gp.AddArc(rect.Right - cornorRadius - edgeWidth, rect.Y, cornorRadius, cornorRadius, 270, 90);
            gp.AddArc(rect.Right - cornorRadius - edgeWidth, rect.Bottom - cornorRadius - edgeWidth, cornorRadius, cornorRadius, 0, 90);
            gp.AddArc(rect.X, rect.Bottom - cornorRadius - edgeWidth, cornorRadius, cornorRadius, 90, 90);
            gp.CloseFigure();
            return gp;
        }
    }
}
