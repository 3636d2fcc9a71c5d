using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// 标题栏上的主页按钮：一个小房子。
    /// 平时只画图形，鼠标滑过或按下时画出渐变底色和圆角边框。
    /// </summary>
    public class HomeButton : Button
    {
        private Color _borderColor = Color.FromArgb(87, 144, 211);
        private Color _baseColor = Color.FromArgb(226, 239, 255);
        private eControlState _controlState;

        public HomeButton()
        {
            Width = 22;
            Height = 22;
            ForeColor = Color.FromArgb(67, 129, 193);
            BackColor = Color.Transparent;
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
            rect.Width -= 1;
            rect.Height -= 1;
            if (Enabled && ControlState != eControlState.Normal)
            {
                Color top = GraphicsManage.GetColor(_baseColor, 0, 26, 16, 6);
                Color bottom = GraphicsManage.GetColor(_baseColor, 0, -13, -8, -3);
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
            int midX = ClientRectangle.Width / 2;
            int midY = ClientRectangle.Height / 2;
            // 屋顶是一个三角形，下面是带门的屋身；22x22 时屋顶从 (5,11) 到 (11,5) 到 (17,11)
            using (Pen pen = new Pen(line, 2f))
            using (SolidBrush brush = new SolidBrush(line))
            {
                g.DrawLines(pen, new Point[] { new Point(midX - 6, midY), new Point(midX, midY - 6), new Point(midX + 6, midY) });
                g.DrawRectangle(pen, midX - 4, midY, 8, 6);
                g.FillRectangle(brush, midX - 1, midY + 2, 2, 4);
            }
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
