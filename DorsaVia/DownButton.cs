/*
 * Fills a downward triangle as the glyph: an 8-pixel top edge 2 pixels above the midX, midY point
 * and an apex 3 pixels below it, in the line color.
 */
using System.Drawing;

namespace DorsaVia
{
    /// <summary>
    /// 标题栏上的标签列表按钮：一个向下的三角。
    /// </summary>
    public class DownButton : GlyphButton
    {
        public DownButton()
        {
            Width = 22;
            Height = 22;
        }

        protected override void DrawGlyph(Graphics g, Color line, int midX, int midY)
        {
            // 22x22 时三角形的顶点为 (7,9)、(15,9)、(11,14)
            using (SolidBrush brush = new SolidBrush(line))
            {
                g.FillPolygon(brush, new Point[] { new Point(midX - 4, midY - 2), new Point(midX + 4, midY - 2), new Point(midX, midY + 3) });
            }
        }
    }
}
