/*
 * Fills the ellipse inscribed in a rectangle with a white radial highlight whose alpha fades from
 * a center value to an edge value, giving forms and controls a glass-like sheen.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DorsaVia
{
    /// <summary>
    /// 窗体及控件的附加绘制效果
    /// </summary>
    public static class GFormControlPaintEx
    {
        /// <summary>
        /// 绘制玻璃高光：在 rect 内的椭圆上由中心的白色（alphaCenter）渐变到边缘（alphaSurround）。
        /// </summary>
        public static void DrawGlass(Graphics g, RectangleF rect, int alphaCenter, int alphaSurround)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(rect);
                using (PathGradientBrush brush = new PathGradientBrush(path))
                {
                    brush.CenterColor = Color.FromArgb(alphaCenter, 255, 255, 255);
                    // A single surround color is applied to every boundary point of the ellipse,
                    // so the whole rim shares one alpha; Color.FromArgb throws for alpha outside
                    // 0–255.
                    brush.SurroundColors = new Color[] { Color.FromArgb(alphaSurround, 255, 255, 255) };
                    // The gradient center is the rectangle's midpoint; for example, rect (10, 20,
                    // 100, 40) centers at (60, 40).
                    brush.CenterPoint = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                    g.FillPath(brush, path);
                }
            }
        }
    }
}
