/*
 * A flat button that paints a rounded, vertically graded face with a one-pixel border and centered
 * single-line text. Mouse events move a private state between Normal, Hover and Pressed, and each
 * change invalidates the control. OnPaint picks the gradient's top and bottom colors from that
 * state, or from the disabled color when Enabled is false. It then fills and outlines a path built
 * from RoundStyle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// 圆角渐变的平面按钮，文字居中
    /// </summary>
    public class GButton : Button
    {
        /// <summary>
        /// 圆角样式，取 RoundStyle 中相同名称的值
        /// </summary>
        public enum eRoundStyle
        {
            /// <summary>
            /// Each value equals its RoundStyle counterpart, so OnPaint can cast straight from one
            /// enum to the other.
            /// </summary>
            None = (int)DorsaVia.RoundStyle.None,
            All = (int)DorsaVia.RoundStyle.All,
            Left = (int)DorsaVia.RoundStyle.Left,
            Right = (int)DorsaVia.RoundStyle.Right,
            Top = (int)DorsaVia.RoundStyle.Top,
            Bottom = (int)DorsaVia.RoundStyle.Bottom
        }

        private enum eControlState
        {
            Normal,
            Hover,
            Pressed
        }

        private static readonly Color _baseColor = Color.FromArgb(226, 239, 255);
        private static readonly Color _borderColor = Color.FromArgb(116, 156, 221);
        private static readonly Color _disabledColor = Color.FromArgb(228, 238, 252);
        /// <summary>
        /// Corner radius passed to GraphicsManage.CreatePath for every corner the style rounds.
        /// </summary>
        private const int _radius = 6;

        private eControlState _controlState;
        private eRoundStyle _roundStyle = eRoundStyle.All;

        /// <summary>
        /// 获取或设置按钮的圆角样式
        /// </summary>
        [Category("外观"), DefaultValue(typeof(eRoundStyle), "All"), Description("获取或设置按钮的圆角样式")]
        public eRoundStyle RoundStyle
        {
            get { return _roundStyle; }
            set
            {
                _roundStyle = value;
                Invalidate();
            }
        }

        private eControlState ControlState
        {
            get { return _controlState; }
            set
            {
                // Repaints only on a real change, so setting the same state again costs no redraw.
                if (_controlState != value)
                {
                    _controlState = value;
                    Invalidate();
                }
            }
        }

        public GButton()
        {
            ForeColor = Color.FromArgb(51, 102, 204);
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer,
                true);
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
            // Only a single left click presses the button; a press with Clicks above 1 leaves the
            // state as it was.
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
                // Releasing inside returns to Hover and outside to Normal; for example, dragging
                // off the button before letting go leaves it Normal.
                ControlState = ClientRectangle.Contains(e.Location) ? eControlState.Hover : eControlState.Normal;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Painting the background after base.OnPaint covers the standard button drawing before
            // the custom face goes on.
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle rect = ClientRectangle;
            // Shrunk by one pixel in each direction so the outline's right and bottom lines fall
            // inside the client area.
            rect.Width -= 1;
            rect.Height -= 1;
            Color top, bottom;
            if (!Enabled)
            {
                top = GraphicsManage.GetColor(_disabledColor, 0, 12, 6, -4);
                bottom = _disabledColor;
            }
            else if (ControlState == eControlState.Pressed)
            {
                // Pressed uses the hover offsets with their signs reversed, so its gradient runs
                // the opposite way.
                top = GraphicsManage.GetColor(_baseColor, 0, -13, -8, -3);
                bottom = GraphicsManage.GetColor(_baseColor, 0, 26, 16, 6);
            }
            else if (ControlState == eControlState.Hover)
            {
                top = GraphicsManage.GetColor(_baseColor, 0, 35, 24, 9);
                bottom = GraphicsManage.GetColor(_baseColor, 0, -26, -16, -6);
            }
            else
            {
                // Normal shares the hover top color but ends on the base color itself.
                top = GraphicsManage.GetColor(_baseColor, 0, 35, 24, 9);
                bottom = _baseColor;
            }

            DorsaVia.RoundStyle style = (DorsaVia.RoundStyle)_roundStyle;
            using (GraphicsPath path = GraphicsManage.CreatePath(rect, _radius, style, false))
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, top, bottom, LinearGradientMode.Vertical))
                {
                    g.FillPath(brush, path);
                }
                // A disabled button draws its outline in a shifted border color.
                using (Pen pen = new Pen(Enabled ? _borderColor : GraphicsManage.GetColor(_borderColor, 0, 60, 50, 20)))
                {
                    g.DrawPath(pen, path);
                }
            }

            // Text is laid out over the full client area, not the shrunk rectangle, and turns gray
            // when the button is disabled.
            TextRenderer.DrawText(g, Text, Font, ClientRectangle,
                Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
