/*
 * Title-bar button of 22x22 that draws a house (roof, body outline and filled door) around the
 * centre point GlyphButton passes in.
 */
using System.Drawing;

namespace DorsaVia
{
    /// <summary>
    /// 标题栏上的主页按钮：一个小房子。
    /// </summary>
    public class HomeButton : GlyphButton
    {
        public HomeButton()
        {
            Width = 22;
            Height = 22;
        }

        protected override void DrawGlyph(Graphics g, Color line, int midX, int midY)
        {
            // 屋顶是一个三角形，下面是带门的屋身；22x22 时屋顶从 (5,11) 到 (11,5) 到 (17,11)
            using (Pen pen = new Pen(line, 2f))
            using (SolidBrush brush = new SolidBrush(line))
            {
                g.DrawLines(pen, new Point[] { new Point(midX - 6, midY), new Point(midX, midY - 6), new Point(midX + 6, midY) });
                // The body hangs 6 pixels below the roof line and is 8 wide, inside the roof's
                // 12-pixel span; the 2x4 door ends on its bottom edge.
                g.DrawRectangle(pen, midX - 4, midY, 8, 6);
                g.FillRectangle(brush, midX - 1, midY + 2, 2, 4);
            }
        }
    }
}
