/*
 * Paints shaded button and caption backgrounds with GDI+. Each draw follows the same order: a
 * four-stop linear gradient derived from baseColor fills the shape, a white highlight covers the
 * part before basePosition when baseColor is fairly opaque, and an optional glass overlay from
 * GFormControlPaintEx covers the part after it. An optional two-line border (outer borderColor,
 * inner innerBorderColor) is drawn last so it sits on top. Rounded shapes come from
 * GraphicsManage.CreatePath, while RoundStyle.None uses plain rectangles. The two shorter
 * overloads only fill in defaults, and DrawCaptionBackground repeats the flow with fixed caption
 * colours for the highlight and the square fill.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace DorsaVia
{
    internal class GFormDrawManager
    {
        /// <summary>
        /// Defaults roundWidth to 8 and, through the next overload, basePosition to 0.45.
        /// </summary>
        internal static void ManagerBackgroundInternal(Graphics g, Rectangle rect, Color baseColor, Color borderColor,
            Color innerBorderColor, RoundStyle style, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
            ManagerBackgroundInternal(g, rect, baseColor, borderColor, innerBorderColor, style, 8, drawBorder, drawGlass, mode);
        }

        /// <summary>
        /// Defaults basePosition to 0.45, so the bright band ends just before the middle.
        /// </summary>
        internal static void ManagerBackgroundInternal(Graphics g, Rectangle rect, Color baseColor, Color borderColor,
                Color innerBorderColor, RoundStyle style, int roundWidth, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
            ManagerBackgroundInternal(g, rect, baseColor, borderColor, innerBorderColor, style, roundWidth, 0.45f, drawBorder, drawGlass, mode);
        }

        internal static void ManagerBackgroundInternal(Graphics g, Rectangle rect, Color baseColor, Color borderColor,
            Color innerBorderColor, RoundStyle style, int roundWidth, float basePosition, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
            // Shrinks the box by one pixel because a one-pixel pen outline reaches one pixel past
            // Width and Height; without this, the right and bottom border lines would fall outside
            // the given area. rect is a struct copy, so the caller's rectangle is untouched.
            if (drawBorder)
            {
                rect.Width -= 1;
                rect.Height -= 1;
            }

            // The Transparent end colours are overridden by the InterpolationColors blend set
            // below.
            using (LinearGradientBrush rectBrush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                // Four colours: a GraphicsManage.GetColor variant of baseColor at both ends,
                // another variant at basePosition, and baseColor itself just after it, giving a
                // sharp step near the middle.
                Color[] colors = new Color[]{
                        GraphicsManage.GetColor(baseColor, 0, 35,24,9), 
                        GraphicsManage.GetColor(baseColor, 0, 13,8,3),
                        baseColor,
                        GraphicsManage.GetColor(baseColor, 0, 35,24,9)};

                ColorBlend cb = new ColorBlend();
                // With the default 0.45 the stops are 0, 0.45, 0.5 and 1, so the colour jumps
                // between 45% and 50% of the way across. basePosition must stay at or below 0.95
                // for the positions to keep rising to 1.
                cb.Positions = new float[] { 0, basePosition, basePosition + 0.05f, 1f };
                cb.Colors = colors;
                rectBrush.InterpolationColors = cb;

                if (style != RoundStyle.None)
                {
                    // The path is disposed right after filling; each later step builds its own
                    // path, because the border step may work on a shrunk rect.
                    using (GraphicsPath path = GraphicsManage.CreatePath(rect, roundWidth, style, false))
                    {
                        g.FillPath(rectBrush, path);
                    }

                    // The highlight is skipped for mostly transparent bases (alpha 80 or less).
                    if (baseColor.A > 80)
                    {
                        Rectangle topRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            // Covers the first basePosition share of the height, truncated: a
                            // 30-pixel rect at 0.45 gives 13.5, so 13 pixels.
                            topRect.Height = (int)(topRect.Height * basePosition);
                        }
                        else
                        {
                            // Horizontal mode applies the same fraction to the width instead.
                            topRect.Width = (int)(rect.Width * basePosition);
                        }
                        // Uses RoundStyle.Top so only the upper corners are rounded, whatever
                        // style the full shape has.
                        using (GraphicsPath path = GraphicsManage.CreatePath(topRect, roundWidth, RoundStyle.Top, false))
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, 255, 255, 255)))
                        {
                            g.FillPath(brush, path);
                        }
                    }

                    if (drawGlass)
                    {
                        // Starts where the highlight ends and is twice the remaining length, so it
                        // runs past the far edge: height 30 at 0.45 gives Y+13.5 and height 33.
                        RectangleF glassRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            glassRect.Y = rect.Y + rect.Height * basePosition;
                            glassRect.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            glassRect.X = rect.X + rect.Width * basePosition;
                            glassRect.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }
                        // Rounded shapes pass 170 to DrawGlass, while square ones pass 200.
                        GFormControlPaintEx.DrawGlass(g, glassRect, 170, 0);
                    }

                    if (drawBorder)
                    {
                        // Draws the outer outline on the shrunk rect; Inflate(-1,-1) then moves in
                        // one pixel per side for the inner outline, giving a two-line border.
                        using (GraphicsPath path = GraphicsManage.CreatePath(rect, roundWidth, style, false))
                        using (Pen pen = new Pen(borderColor))
                        {
                            g.DrawPath(pen, path);
                        }

                        rect.Inflate(-1, -1);
                        using (GraphicsPath path = GraphicsManage.CreatePath(rect, roundWidth, style, false))
                        using (Pen pen = new Pen(innerBorderColor))
                        {
                            g.DrawPath(pen, path);
                        }
                    }
                }
                else
                {//不进行Round操作
                    // Square case: the same steps as above, using rectangles instead of paths.
                    g.FillRectangle(rectBrush, rect);
                    if (baseColor.A > 80)
                    {
                        Rectangle topRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            topRect.Height = (int)(topRect.Height * basePosition);
                        }
                        else
                        {
                            topRect.Width = (int)(rect.Width * basePosition);
                        }
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, 255, 255, 255)))
                        {
                            g.FillRectangle(brush, topRect);
                        }
                    }
                    // Square glass uses the same geometry as the rounded branch.
                    if (drawGlass)
                    {
                        RectangleF glassRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            glassRect.Y = rect.Y + rect.Height * basePosition;
                            glassRect.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            glassRect.X = rect.X + rect.Width * basePosition;
                            glassRect.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }
                        GFormControlPaintEx.DrawGlass(g, glassRect, 200, 0);
                    }
                    if (drawBorder)
                    {
                        using (Pen pen = new Pen(borderColor))
                        {
                            g.DrawRectangle(pen, rect);
                        }

                        // DrawRectangle also covers Width+1 pixels, so after the earlier one-pixel
                        // shrink and this inflate, the inner line sits just inside the outer one.
                        rect.Inflate(-1, -1);
                        using (Pen pen = new Pen(innerBorderColor))
                        {
                            g.DrawRectangle(pen, rect);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Same flow as ManagerBackgroundInternal, with two differences. The highlight is a fixed
        /// opaque light blue and, in vertical mode, always covers half the height regardless of
        /// basePosition. The square case ignores the gradient and fills a fixed colour.
        /// </summary>
        internal static void DrawCaptionBackground(Graphics g, Rectangle rect, Color baseColor, Color borderColor,
            Color innerBorderColor, RoundStyle style, int roundWidth, float basePosition, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
            if (drawBorder)
            {
                rect.Width -= 1;
                rect.Height -= 1;
            }

            using (LinearGradientBrush rectBrush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                Color[] colors = new Color[]{
                        GraphicsManage.GetColor(baseColor, 0, 35,24,9), 
                        GraphicsManage.GetColor(baseColor, 0, 13,8,3),
                        baseColor,
                        GraphicsManage.GetColor(baseColor, 0, 35,24,9)};

                // Same stop layout as ManagerBackgroundInternal; with basePosition 0.3 the stops
                // are 0, 0.3, 0.35 and 1.
                ColorBlend cb = new ColorBlend();
                cb.Positions = new float[] { 0, basePosition, basePosition + 0.05f, 1f };
                cb.Colors = colors;
                rectBrush.InterpolationColors = cb;

                if (style != RoundStyle.None)
                {
                    using (GraphicsPath path = GraphicsManage.CreatePath(rect, roundWidth, style, false))
                    {
                        g.FillPath(rectBrush, path);
                    }

                    if (baseColor.A > 80)
                    {
                        Rectangle topRect = rect;

                        if (mode == LinearGradientMode.Vertical)
                        {
                            // Half the height by integer division: 31 gives 15.
                            topRect.Height = rect.Height / 2;
                        }
                        else
                        {
                            topRect.Width = (int)(rect.Width * basePosition);
                        }

                        // Opaque fill, so unlike the main background, this highlight hides the
                        // gradient beneath it.
                        using (GraphicsPath path = GraphicsManage.CreatePath(topRect, roundWidth, RoundStyle.Top, false))
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(212, 233, 250)))
                        {
                            g.FillPath(brush, path);
                        }
                    }

                    if (drawGlass)
                    {
                        RectangleF glassRect = rect;

                        if (mode == LinearGradientMode.Vertical)
                        {
                            glassRect.Y = rect.Y + rect.Height * basePosition;
                            glassRect.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            glassRect.X = rect.X + rect.Width * basePosition;
                            glassRect.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }

                        GFormControlPaintEx.DrawGlass(g, glassRect, 170, 0);
                    }

                    if (drawBorder)
                    {
                        using (GraphicsPath path = GraphicsManage.CreatePath(rect, roundWidth, style, false))
                        using (Pen pen = new Pen(borderColor))
                        {
                            g.DrawPath(pen, path);
                        }

                        rect.Inflate(-1, -1);
                        using (GraphicsPath path = GraphicsManage.CreatePath(rect, roundWidth, style, false))
                        using (Pen pen = new Pen(innerBorderColor))
                        {
                            g.DrawPath(pen, path);
                        }
                    }
                }
                else
                {//不进行Round操作
                    // The using covers only this one FillRectangle; the gradient brush built above
                    // is not used in the square case.
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(188, 220, 247)))
                    g.FillRectangle(brush, rect);
                    if (baseColor.A > 80)
                    {
                        Rectangle topRect = rect;

                        if (mode == LinearGradientMode.Vertical)
                        {
                            topRect.Height = rect.Height / 2;
                        }
                        else
                        {
                            topRect.Width = (int)(rect.Width * basePosition);
                        }

                        // Same highlight colour as the rounded branch, drawn as a plain rectangle.
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(212, 233, 250)))
                        {
                            g.FillRectangle(brush, topRect);
                        }
                    }
                    // Glass still follows basePosition while the vertical highlight uses half the
                    // height, so the two can overlap or leave a gap (0.45 overlaps a half-height
                    // highlight).
                    if (drawGlass)
                    {
                        RectangleF glassRect = rect;

                        if (mode == LinearGradientMode.Vertical)
                        {
                            glassRect.Y = rect.Y + rect.Height * basePosition;
                            glassRect.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            glassRect.X = rect.X + rect.Width * basePosition;
                            glassRect.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }

                        GFormControlPaintEx.DrawGlass(g, glassRect, 200, 0);
                    }
                    if (drawBorder)
                    {
                        using (Pen pen = new Pen(borderColor))
                        {
                            g.DrawRectangle(pen, rect);
                        }

                        rect.Inflate(-1, -1);
                        using (Pen pen = new Pen(innerBorderColor))
                        {
                            g.DrawRectangle(pen, rect);
                        }
                    }
                }
            }
        }
    }
}
