/*
 * Draws a forward-navigation button whose face is a gradient shape, rounded on the right and
 * straight on the left, with a right-pointing chevron on top. The mouse handlers move ControlState
 * between Normal, Hover and Pressed, and its setter repaints only on a real change. OnPaint lays
 * down the background first. RenderBackgroundInternal then fills the state-dependent gradient, a
 * white gloss strip and the border, using CreatePath for each shape. Last, OnPaint strokes the
 * chevron in a color that also follows Enabled and ControlState.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace DorsaVia
{
    /// <summary>
    /// 前进按钮
    /// </summary>
    public class GoForwardButton : Button
    {
        public GoForwardButton()
        {
            // The chevron in OnPaint sits at fixed 14-pixel insets from each side, so at this
            // width it spans x 14 to 22.
            this.Width = 36;
            this.Height = 26;

            this.ForeColor = Color.FromArgb(67, 129, 193);
            this.BackColor = Color.Transparent;

            // UserPaint with AllPaintingInWmPaint routes all drawing to OnPaint, and ResizeRedraw
            // repaints the whole face on resize because every coordinate is taken from
            // ClientRectangle.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private Color _borderColor = Color.FromArgb(190, 202, 223);
        private Color _baseColor = Color.FromArgb(226, 239, 255);
        private Color _disabledColor = Color.FromArgb(228, 238, 252);
        /// <summary>
        /// Width and height of each corner arc box in CreatePath; at the default 26 the right end
        /// of the face comes out close to a half circle.
        /// </summary>
        private int _radius = 26;
        private GoForwardButton.eControlState _controlState;

        [DefaultValue(typeof(Color), "228, 238, 252")]
        public Color DisabledColor
        {
            get
            {
                return this._disabledColor;
            }
            set
            {
                // Unlike ControlState and Radius, the color setters repaint even when the value is
                // unchanged.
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

        [DefaultValue(typeof(Color), "190, 202, 223")]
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

        internal GoForwardButton.eControlState ControlState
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

        [DefaultValue(26)]
        public int Radius
        {
            get
            {
                return this._radius;
            }
            set
            {
                // The check compares the requested value but stores the clamped one: setting 2
                // while Radius is 4 passes the check, is raised back to 4, and repaints with
                // nothing changed.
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
            // Only a single left click presses; other buttons and double clicks (Clicks 2) leave
            // the state as it was.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                this.ControlState = GoForwardButton.eControlState.Pressed;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.ControlState = GoForwardButton.eControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving always resets to Normal, even while the button is held down.
            this.ControlState = GoForwardButton.eControlState.Normal;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // On a left release the state is Hover if the pointer is still over the control,
                // otherwise Normal.
                if (this.ClientRectangle.Contains(e.Location))
                {
                    this.ControlState = GoForwardButton.eControlState.Hover;
                    return;
                }
                this.ControlState = GoForwardButton.eControlState.Normal;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Running OnPaintBackground after base.OnPaint means the custom drawing below starts
            // from the control's transparent background.
            base.OnPaintBackground(e);

            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // With 0.05 the gradient stops fall at 0, 0.05, 0.6 and 1, and the gloss strip covers
            // 5% of the height.
            this.RenderBackgroundInternal(graphics, this.ClientRectangle, 0.05f,
                System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            // Only Hover and the disabled state change the chevron color, both through
            // GraphicsManage.GetColor on ForeColor; Normal and Pressed use ForeColor unchanged.
            Color color;
            if (this.Enabled)
            {
                if (this.ControlState == GoForwardButton.eControlState.Hover)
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
            Pen pen = new Pen(color, 3.0f);
            // Both 3-pixel strokes start at the tip near (Width - 14, Height / 2) and run left to
            // x 14, one up and one down. At 36 by 26 the arms end at (14, 6) and (14, 19), and the
            // lower stroke starts one pixel higher, at (22, 12), so the two strokes overlap at the
            // tip.
            graphics.DrawLine(pen, re.Width - 14, re.Height / 2, re.X + 14, re.Y + 6);
            graphics.DrawLine(pen, re.Width - 14, re.Height / 2 - 1, re.X + 14, re.Height - 7);
            pen.Dispose();
        }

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
        /// Fills the face with a four-stop gradient chosen by Enabled and ControlState, lays a
        /// translucent white strip over its first basePosition fraction, then outlines it with
        /// BorderColor. Every shape comes from CreatePath on the same shrunk rect, so fill, strip
        /// and border line up.
        /// </summary>
        internal void RenderBackgroundInternal(Graphics g, Rectangle rect, float basePosition,
                                              System.Drawing.Drawing2D.LinearGradientMode mode)
        {
            // Shrinking by one keeps the border pixels on the right and bottom edges inside
            // ClientRectangle; at 36 by 26 the path spans 35 by 25.
            rect.Width -= 1;
            rect.Height -= 1;
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                Color[] blendColors;
                // Hover and Normal swap the first and last of the same four colors, and Pressed
                // repeats BaseColor across the middle; the disabled state builds on DisabledColor
                // instead.
                if (this.Enabled)
                {
                    if (this.ControlState == GoForwardButton.eControlState.Hover)
                    {
                        blendColors = new Color[] {
                            GraphicsManage.GetColor(this._baseColor, 0, -13, -8, -3),
                            GraphicsManage.GetColor(this._baseColor, 0, 26, 16, 6) ,
                            this._baseColor,
                            GraphicsManage.GetColor(this._baseColor, 0, 35, 24, 9)
                        };
                    }
                    else if (this.ControlState == GoForwardButton.eControlState.Pressed)
                    {
                        blendColors = new Color[] {
                            GraphicsManage.GetColor(this._baseColor, 0, -13, -8, -3) ,
                            this._baseColor,
                            this._baseColor,
                            GraphicsManage.GetColor(this._baseColor, 0, 26, 16, 6)
                        };
                    }
                    else
                    {
                        blendColors = new Color[] {
                            GraphicsManage.GetColor(this._baseColor, 0, 35, 24, 9)  ,
                            GraphicsManage.GetColor(this._baseColor, 0, 26, 16, 6) ,
                            this._baseColor,
                            GraphicsManage.GetColor(this._baseColor, 0, -13, -8, -3)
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
                // The positions pair one-to-one with the four colors and must start at 0 and end
                // at 1; a basePosition above 0.45 would push the third stop past 1.
                blend.Positions = new float[] { 0f, basePosition, basePosition + 0.55f, 1f };
                blend.Colors = blendColors;
                brush.InterpolationColors = blend;
                using (System.Drawing.Drawing2D.GraphicsPath path = this.CreatePath(rect, false))
                {
                    g.FillPath(brush, path);
                }
                // The gloss strip is drawn only when the BaseColor alpha exceeds 80.
                if (this._baseColor.A > 80)
                {
                    Rectangle topRect = rect;
                    if (mode == System.Drawing.Drawing2D.LinearGradientMode.Vertical)
                    {
                        // For the 25-pixel path, 25 * 0.05 = 1.25 truncates to a 1-pixel strip at
                        // the top.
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

                // The border is drawn last, so it lies over both the gradient and the strip.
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

        /// <summary>
        /// Joins a top-right arc (270 to 360 degrees) and a bottom-right arc (0 to 90) with
        /// straight top and bottom edges, then adds a straight left edge and closes the figure. At
        /// 35 by 25 with radius 26 both arc boxes start at x 9, so the right end is nearly a half
        /// circle. The correction flag moves the right and bottom edges in by one pixel; every call
        /// here passes false.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath CreatePath(Rectangle rect, bool correction)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            int corr = correction ? 1 : 0;
            path.AddArc(rect.Right - this._radius - corr, rect.Y, this._radius, this._radius, 270f, 90f);
            path.AddArc(rect.Right - this._radius - corr, rect.Bottom - this._radius - corr, this._radius, this._radius, 0f, 90f);
            path.AddLine(rect.X, rect.Bottom - corr, rect.X, rect.Y);
            path.CloseFigure();
            return path;
        }

    }

}
