/*
 * Draws a small star button that looks flat until the pointer reaches it. The rounded-rectangle
 * gradient face appears only in Hover or Pressed, and the border appears in those states or
 * whenever IsSelect is true. The mouse handlers drive ControlState, which repaints only on a real
 * change, while IsSelect and the color setters repaint on every assignment. OnPaint lays down the
 * background, calls RenderBackgroundInternal for the optional face and border, then fills a
 * ten-point star whose color follows Enabled and ControlState.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace DorsaVia
{
    /// <summary>
    /// 五角星按钮控件
    /// </summary>
    public class PentacleButton : Button
    {
        public PentacleButton()
        {
            // The star in OnPaint is built from quarters of the width and height, so at 21 by 21
            // each quarter is 5 pixels.
            this.Width = 21;
            this.Height = 21;

            this.ForeColor = Color.FromArgb(67, 129, 193);
            this.BackColor = Color.Transparent;

            // UserPaint with AllPaintingInWmPaint routes all drawing to OnPaint, and ResizeRedraw
            // repaints on resize because the star is scaled from ClientRectangle.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private Color _borderColor = Color.FromArgb(87, 144, 211);
        private Color _baseColor = Color.FromArgb(226, 239, 255);
        private Color _disabledColor = Color.FromArgb(228, 238, 252);

        /// <summary>
        /// The default equals the minimum the Radius setter allows, so the corner arc boxes are 4
        /// by 4.
        /// </summary>
        private int _radius = 4;
        private PentacleButton.eControlState _controlState;

        /// <summary>
        /// Setting this repaints even when the value is unchanged. RenderBackgroundInternal reads
        /// it to keep the border visible while the pointer is elsewhere, but it never brings back
        /// the gradient fill.
        /// </summary>
        public bool IsSelect
        {
            get
            {
                return this._isSelect;
            }
            set
            {
                this._isSelect = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// DefaultValue only tells the designer when to skip serializing, so it has to match the
        /// field initializer.
        /// </summary>
        [DefaultValue(typeof(Color), "228, 238, 252")]
        public Color DisabledColor
        {
            get
            {
                return this._disabledColor;
            }
            set
            {
                this._disabledColor = value;
                this.Invalidate();
            }
        }

        [DefaultValue(typeof(Color), "226, 239, 255")]
        public Color BaseColor
        {
            get
            {
                return this._baseColor;
            }
            set
            {
                this._baseColor = value;
                this.Invalidate();
            }
        }

        [DefaultValue(typeof(Color), "87, 144, 211")]
        public Color BorderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                this._borderColor = value;
                this.Invalidate();
            }
        }

        internal PentacleButton.eControlState ControlState
        {
            get
            {
                return this._controlState;
            }
            set
            {
                // The equality check keeps repeated assignments of the same state from causing
                // another repaint.
                if (this._controlState != value)
                {
                    this._controlState = value;
                    this.Invalidate();
                }
            }
        }

        [DefaultValue(4)]
        public int Radius
        {
            get
            {
                return this._radius;
            }
            set
            {
                // The check compares the requested value, so setting 1 while Radius is 4 passes
                // it, is clamped back to 4, and repaints with nothing changed.
                if (this._radius != value)
                {
                    this._radius = ((value >= 4) ? value : 4);
                    this.Invalidate();
                }
            }
        }


        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left click presses; other buttons and double clicks leave the state
            // alone.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                this.ControlState = PentacleButton.eControlState.Pressed;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.ControlState = PentacleButton.eControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Resetting to Normal removes the face, and also the border unless IsSelect is set.
            this.ControlState = PentacleButton.eControlState.Normal;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // On a left release the state becomes Hover if the pointer is still inside,
                // otherwise Normal, and this decides whether the face stays visible.
                if (this.ClientRectangle.Contains(e.Location))
                {
                    this.ControlState = PentacleButton.eControlState.Hover;
                    return;
                }
                this.ControlState = PentacleButton.eControlState.Normal;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Running OnPaintBackground after base.OnPaint makes the drawing start from the
            // transparent background; in Normal state without IsSelect, only that background and
            // the star show.
            base.OnPaintBackground(e);
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.RenderBackgroundInternal(graphics, this.ClientRectangle, 0.05f,
                System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            // Hover and the disabled state derive the star color from ForeColor through
            // GraphicsManage.GetColor; Normal and Pressed use ForeColor as it is.
            Color color;
            if (this.Enabled)
            {
                if (this.ControlState == PentacleButton.eControlState.Hover)
                {
                    color = GraphicsManage.GetColor(this.ForeColor, 0, -7, 30, 62);
                }
                else
                {
                    color = this.ForeColor;
                }
            }
            else
            {
                color = GraphicsManage.GetColor(this.ForeColor, 0, 81, 54, 7);
            }

            Rectangle re = this.ClientRectangle;
            // These quarter sizes serve as arm offsets, and integer division makes both 5 at the
            // default 21 by 21.
            int w = re.Width / 4;
            int h = re.Height / 4;

            Pen pen = new Pen(color, 1.0f);
            SolidBrush brush = new SolidBrush(color);
            // The ten points alternate outer tip and inner corner, going clockwise from the top.
            // At 21 by 21 they are (10,2), (13,7), (19,7), (14,11), (16,18), (10,15), (4,18),
            // (6,11), (2,7) and (7,7), giving tips at the top, right, lower right, lower left and
            // left.
            Point[] pts = new Point[] {new Point(re.Width / 2, 2),
                                   new Point(re.Width / 2 + w - 2, h+2),
                                   new Point((re.Width -2 ), h+2) , 
                                   new Point(re.Width / 2 + w - 1, 3 * h - 4),
                                   new Point(re.Width / 2 + w + 1, re.Height - 3),
                                   new Point(re.Width/2, re.Height-h-1),
                                   new Point(re.Width/2-w-1, re.Height - 3),
                                   new Point(re.Width/2 - w+1, 3 *h-4),
                                   new Point(2, h+2),
                                   new Point(w+2, h+2)};
            graphics.FillPolygon(brush, pts);
            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// 获取或设置是否选中按钮状态，以达到选项卡的效果
        /// </summary>
        private bool _isSelect = false;

        /// <summary>
        /// 按钮状态
        /// </summary>
        public enum eControlState
        {
            Normal,
            Hover,
            Pressed,
            Focused
        }

        /// <summary>
        /// Builds the gradient for every state but fills it, with the gloss strip, only in Hover or
        /// Pressed, and draws the border in those states or when _isSelect is set. Nothing is drawn
        /// in Normal state when the button is not selected.
        /// </summary>
        internal void RenderBackgroundInternal(Graphics g, Rectangle rect, float basePosition,
                                              System.Drawing.Drawing2D.LinearGradientMode mode)
        {
            // Shrinking by one keeps the border pixels on the right and bottom edges inside
            // ClientRectangle; at 21 by 21 the path covers 20 by 20.
            rect.Width -= 1;
            rect.Height -= 1;
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                Color[] blendColors;
                // Pressed gets its own colors. Every other enabled state shares one set, which
                // shows only in Hover because no other of those states reaches the fill below.
                if (this.Enabled)
                {
                    if (this.ControlState == PentacleButton.eControlState.Pressed)
                    {
                        blendColors = new Color[] {
                            GraphicsManage.GetColor(this._baseColor, 0, -13, -8, -3),
                            this._baseColor,
                            this._baseColor,
                            GraphicsManage.GetColor(this._baseColor, 0, 26, 16, 6)
                        };
                    }
                    else
                    {
                        blendColors = new Color[] {
                            GraphicsManage.GetColor(this._baseColor, 0, -13, -8, -3) ,
                            GraphicsManage.GetColor(this._baseColor, 0, 26, 16, 6) ,
                            this._baseColor,
                            GraphicsManage.GetColor(this._baseColor, 0, 35, 24, 9)
                        };
                    }
                }
                else
                {
                    blendColors = new Color[] {
                        GraphicsManage.GetColor(this._disabledColor, 0, 12, 6, -4) ,
                        GraphicsManage.GetColor(this._disabledColor, 0, 11, 5, -4),
                        GraphicsManage.GetColor(this._disabledColor, 0, 6, 3, -2) ,
                        this._disabledColor
                    };
                }
                System.Drawing.Drawing2D.ColorBlend blend = new System.Drawing.Drawing2D.ColorBlend();
                // With basePosition 0.05 the stops are 0, 0.05, 0.6 and 1, paired one-to-one with
                // the four colors; a basePosition above 0.45 would push the third stop past 1.
                blend.Positions = new float[] { 0f, basePosition, basePosition + 0.55f, 1f };
                blend.Colors = blendColors;
                brush.InterpolationColors = blend;
                if ((this.ControlState == PentacleButton.eControlState.Hover) || (this.ControlState == PentacleButton.eControlState.Pressed))
                {
                    using (System.Drawing.Drawing2D.GraphicsPath path = this.CreatePath(rect, false))
                    {
                        g.FillPath(brush, path);
                    }
                    // The white strip is laid only when the BaseColor alpha exceeds 80; for the
                    // 20-pixel path it is 20 * 0.05 = 1 pixel high.
                    if (this._baseColor.A > 80)
                    {
                        Rectangle topRect = rect;
                        if (mode == System.Drawing.Drawing2D.LinearGradientMode.Vertical)
                        {
                            topRect.Height = (int)(topRect.Height * basePosition);
                        }
                        else
                        {
                            topRect.Width = (int)(rect.Width * basePosition);
                        }
                        System.Drawing.Drawing2D.GraphicsPath topPath = this.CreatePath(topRect, false);
                        try
                        {
                            using (SolidBrush topBrush = new SolidBrush(Color.FromArgb(80, 0xff, 0xff, 0xff)))
                            {
                                g.FillPath(topBrush, topPath);
                            }
                        }
                        finally
                        {
                            if (topPath != null)
                            {
                                topPath.Dispose();
                            }
                        }
                    }
                }
                // The border is drawn after any fill so it lies on top, and it is the only part
                // that IsSelect alone can show.
                if (this._isSelect || (this.ControlState == eControlState.Hover) || (this.ControlState == eControlState.Pressed))
                {
                    System.Drawing.Drawing2D.GraphicsPath borderPath = this.CreatePath(rect, false);
                    try
                    {
                        using (Pen pen = new Pen(this._borderColor))
                        {
                            g.DrawPath(pen, borderPath);
                        }
                    }
                    finally
                    {
                        if (borderPath != null)
                        {
                            borderPath.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a rounded rectangle from four corner arcs of size _radius, clockwise from the
        /// top-left, with straight edges joining neighbouring arcs; CloseFigure links the last arc
        /// back to the first. At 20 by 20 with radius 4 the arc boxes sit at x 0 and 16, y 0 and
        /// 16. The correction flag moves the right and bottom arcs in by one pixel; every call here
        /// passes false.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath CreatePath(Rectangle rect, bool correction)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            int corr = correction ? 1 : 0;
            path.AddArc(rect.X, rect.Y, this._radius, this._radius, 180f, 90f);
            path.AddArc(rect.Right - this._radius - corr, rect.Y, this._radius, this._radius, 270f, 90f);
            path.AddArc(rect.Right - this._radius - corr, rect.Bottom - this._radius - corr, this._radius, this._radius, 0f, 90f);
            path.AddArc(rect.X, rect.Bottom - this._radius - corr, this._radius, this._radius, 90f, 90f);
            path.CloseFigure();
            return path;
        }
    }
}
