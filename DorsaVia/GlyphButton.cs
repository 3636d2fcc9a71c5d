/*
 * Draws a button that shows only a glyph until the mouse is over it, and then adds a rounded
 * gradient background and a border. The mouse handlers move ControlState between Normal, Hover and
 * Pressed. Each change invalidates the control, so OnPaint redraws from the new state. OnPaint
 * picks the background and the glyph colour from that state and Enabled, then passes the colour
 * and the client centre to the subclass's DrawGlyph.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// 标题栏上只画一个图形的小按钮（HomeButton、DownButton、AddButton）的共同部分：
    /// 平时只画图形，鼠标滑过或按下时画出渐变底色和圆角边框。
    /// </summary>
    public abstract class GlyphButton : Button
    {
        /// <summary>
        /// Outline colour for hover and pressed; _baseColor is the colour both gradient ends are
        /// shifted from.
        /// </summary>
        private Color _borderColor = Color.FromArgb(87, 144, 211);
        private Color _baseColor = Color.FromArgb(226, 239, 255);
        private eControlState _controlState;

        protected GlyphButton()
        {
            ForeColor = Color.FromArgb(67, 129, 193);
            BackColor = Color.Transparent;
            // With double buffering the repaint after each state change does not flicker, and
            // ResizeRedraw keeps the glyph centred when the size changes.
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer,
                true);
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

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left click shows the pressed look; a double click (Clicks == 2) leaves
            // the state alone.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                ControlState = eControlState.Pressed;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // Releasing after dragging off the button ends in Normal rather than Hover.
                ControlState = ClientRectangle.Contains(e.Location) ? eControlState.Hover : eControlState.Normal;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle rect = ClientRectangle;
            // The one-pixel shrink keeps the pen's right and bottom edges inside the client area,
            // so a 22x22 button gets a 21x21 outline.
            rect.Width -= 1;
            rect.Height -= 1;
            if (Enabled && ControlState != eControlState.Normal)
            {
                // With base (226,239,255) the top colour is (252,255,255) after clamping and the
                // bottom colour is (213,231,252).
                Color top = GraphicsManage.GetColor(_baseColor, 0, 26, 16, 6);
                Color bottom = GraphicsManage.GetColor(_baseColor, 0, -13, -8, -3);
                // Pressed swaps the gradient ends so the darker colour is at the top and the
                // button looks pushed in.
                using (GraphicsPath path = GraphicsManage.CreatePath(rect, 4, RoundStyle.All, false))
                using (LinearGradientBrush brush = ControlState == eControlState.Pressed
                    ? new LinearGradientBrush(rect, bottom, top, LinearGradientMode.Vertical)
                    : new LinearGradientBrush(rect, top, bottom, LinearGradientMode.Vertical))
                using (Pen pen = new Pen(_borderColor))
                {
                    g.FillPath(brush, path);
                    g.DrawPath(pen, path);
                }
            }

            Color line;
            // With the default ForeColor (67,129,193), disabled gives (148,183,200) and hover
            // gives (60,159,255), with blue clamped at 255.
            if (!Enabled)
            {
                line = GraphicsManage.GetColor(ForeColor, 0, 81, 54, 7);
            }
            else if (ControlState == eControlState.Hover)
            {
                line = GraphicsManage.GetColor(ForeColor, 0, -7, 30, 62);
            }
            else
            {
                line = ForeColor;
            }
            DrawGlyph(g, line, ClientRectangle.Width / 2, ClientRectangle.Height / 2);
        }

        /// <summary>
        /// 以 line 颜色在中心点 (midX, midY) 周围画按钮的图形
        /// </summary>
        protected abstract void DrawGlyph(Graphics g, Color line, int midX, int midY);

        public enum eControlState
        {
            Normal = 0,
            Hover = 1,
            Pressed = 2,
            Focused = 3
        }
    }
}
