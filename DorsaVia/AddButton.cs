/*
 * Draws a plus sign as the button's glyph: two 2-pixel strokes, 8 pixels long each, crossing at
 * the midX, midY point handed to DrawGlyph, in the given line color.
 */
using System.Drawing;

namespace DorsaVia
{
    /// <summary>
    /// 标签栏上的新建标签页按钮：一个加号。
    /// </summary>
    public class AddButton : GlyphButton
    {
        public AddButton()
        {
            Width = 19;
            Height = 17;
        }

        protected override void DrawGlyph(Graphics g, Color line, int midX, int midY)
        {
            // 19x17 时横线从 (5,8) 到 (13,8)，竖线从 (9,4) 到 (9,12)
            using (Pen pen = new Pen(line, 2f))
            {
                g.DrawLine(pen, midX - 4, midY, midX + 4, midY);
                g.DrawLine(pen, midX, midY - 4, midX, midY + 4);
            }
        }
    }
}
