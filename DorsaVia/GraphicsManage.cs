/*
 * Shared drawing helpers. GetColor shifts each ARGB channel by an offset and clamps the result to
 * a byte. CreatePath builds a closed rectangle path in which each corner can be round or square.
 * GlyphButton uses both to paint its hover and pressed backgrounds.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DorsaVia
{
    /// <summary>
    /// 绘图公共方法：颜色偏移与圆角路径
    /// </summary>
    public static class GraphicsManage
    {
        /// <summary>
        /// 在颜色各通道上加上偏移量，结果限制在 0 到 255 之间。
        /// For example (226, 239, 255) plus (35, 24, 9) gives (255, 255, 255).
        /// </summary>
        public static Color GetColor(Color colorBase, int a, int r, int g, int b)
        {
            // The sums are taken as int before clamping, so negative offsets darken and
            // overflowing sums stop at 255 instead of wrapping; an alpha offset of 0 keeps the
            // base opacity.
            return Color.FromArgb(
                Clamp(colorBase.A + a),
                Clamp(colorBase.R + r),
                Clamp(colorBase.G + g),
                Clamp(colorBase.B + b));
        }

        /// <summary>
        /// 建立圆角路径。radius 是圆弧外接正方形的边长，style 指定哪些角为圆角；
        /// correction 为真时右边和下边各收进一个像素，用于画边框。
        /// </summary>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            // For rect (0,0,21,21), Right is 21; with correction the edges are drawn at 20
            // instead.
            int corr = correction ? 1 : 0;
            int right = rect.Right - corr;
            int bottom = rect.Bottom - corr;

            // A corner is round for All, for either side that contains it, and for its own
            // single-corner style; any other style leaves it square.
            bool topLeft = style == RoundStyle.All || style == RoundStyle.Top || style == RoundStyle.Left || style == RoundStyle.TopLeft;
            bool topRight = style == RoundStyle.All || style == RoundStyle.Top || style == RoundStyle.Right || style == RoundStyle.TopRight;
            bool bottomRight = style == RoundStyle.All || style == RoundStyle.Bottom || style == RoundStyle.Right || style == RoundStyle.BottomRight;
            bool bottomLeft = style == RoundStyle.All || style == RoundStyle.Bottom || style == RoundStyle.Left || style == RoundStyle.BottomLeft;

            // Corners are added clockwise from the top left; a square corner is a single point, so
            // the closing figure joins the corners with straight edges.
            if (topLeft)
            {
                // The arc's bounding square has side radius, so the curve's own radius is half of
                // it: radius 4 rounds by 2 pixels. The sweep from 180 to 270 degrees runs from the
                // left edge to the top edge.
                path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
            }
            else
            {
                path.AddLine(rect.X, rect.Y, rect.X, rect.Y);
            }
            if (topRight)
            {
                path.AddArc(right - radius, rect.Y, radius, radius, 270, 90);
            }
            else
            {
                path.AddLine(right, rect.Y, right, rect.Y);
            }
            if (bottomRight)
            {
                path.AddArc(right - radius, bottom - radius, radius, radius, 0, 90);
            }
            else
            {
                path.AddLine(right, bottom, right, bottom);
            }
            if (bottomLeft)
            {
                path.AddArc(rect.X, bottom - radius, radius, radius, 90, 90);
            }
            else
            {
                path.AddLine(rect.X, bottom, rect.X, bottom);
            }
            // Closing the figure draws the left edge, from the last corner back to the first.
            path.CloseFigure();
            return path;
        }

        private static int Clamp(int value)
        {
            return value < 0 ? 0 : (value > 255 ? 255 : value);
        }
    }
}
