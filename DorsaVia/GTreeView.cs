/*
 * Paints hot and focused nodes of a TreeView itself and leaves every other node to the default
 * drawing. The constructor turns on OwnerDrawAll with hot tracking, so each node passes through
 * OnDrawNode, which sends hot or focused nodes to DrawSelectNode. That method fills a vertical
 * gradient, adds a border when the node is hot but not focused, and then draws the icon and text.
 * HotNode is written both by OnMouseMove and by DrawSelectNode.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DorsaVia
{
    /// <summary>
    /// 树控件扩展
    /// </summary>
    public class GTreeView : TreeView
    {
        private GTreeNode _HotNode=null;
        private System.Drawing.Color _SelectedBackColor1 = Color.FromArgb(103, 178, 230);
        private System.Drawing.Color _SelectedBackColor2 = Color.FromArgb(31, 86, 153);
        private System.Drawing.Color _MouseEnterBackColor = Color.FromArgb(255, 236, 181);
        private System.Drawing.Color _MouseEnterBorderColor = Color.FromArgb(229, 195, 101);
        /// <summary>
        /// Pixels of indent per tree level: with 22, a node at Level 2 starts its icon 44 px from
        /// the left of its bounds.
        /// </summary>
        private int nodeSpace = 22;
        public GTreeView()
            :base()
        {
            // With OwnerDrawAll, no node is painted by the control unless OnDrawNode sets
            // DrawDefault.
            DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            HotTracking = true;
            this.LabelEdit = true;
        }
        /// <summary>
        /// 当前鼠标悬停的节点
        /// </summary>
        public GTreeNode HotNode { get { return _HotNode; } }
        /// <summary>
        /// 节点彼此之间的距离
        /// </summary>
        public int NodeSpace { get { return nodeSpace; } set { nodeSpace = value; } }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The node under the mouse is taken here too, as a TreeView that draws no hot state
            // (Mono's) would otherwise leave HotNode unset.
            GTreeNode node = this.GetNodeAt(e.Location) as GTreeNode;
            // Over empty space GetNodeAt returns null, so HotNode keeps the last node that was
            // under the mouse.
            if (node != null)
                _HotNode = node;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
          
            // Empty bounds are skipped; a LinearGradientBrush cannot be built from a zero-sized
            // rectangle.
            if (e.Bounds.IsEmpty) return;  
            if ((e.State & TreeNodeStates.Hot) == TreeNodeStates.Hot ||
                (e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused)
                DrawSelectNode(e);
            else
                e.DrawDefault = true;
        }

        private void DrawSelectNode(DrawTreeNodeEventArgs e)
        {
           
            int drawX = 0;
            // Root nodes get a fixed 3 px margin instead of Level times nodeSpace, which would be
            // 0.
            if (e.Node.Level == 0)
                drawX = 3;
            else
                drawX = e.Node.Level *nodeSpace;
           
            Color backcolor1 = this.BackColor;
            Color backcolor2 = this.BackColor;     
            Color forecolor = this.ForeColor;
            bool isMouseEnter = false;
            int drawImageIndex = e.Node.ImageIndex;
            if ((e.State & TreeNodeStates.Hot) == TreeNodeStates.Hot)
                 _HotNode = e.Node as GTreeNode;
            // Hot plus focused must be tested first, or the hot-only branch below would catch
            // those nodes too.
            if ((e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused 
                && (e.State & TreeNodeStates.Hot) == TreeNodeStates.Hot)
            {
                backcolor1 = _SelectedBackColor1;
                backcolor2 =_SelectedBackColor2;
                drawImageIndex = e.Node.SelectedImageIndex;
                forecolor = Color.Orange;
            }
            else if ((e.State & TreeNodeStates.Hot) == TreeNodeStates.Hot)
            {
                backcolor1 = Color.White;
                backcolor2 = _MouseEnterBackColor;   
                forecolor = Color.Blue;
                isMouseEnter = true;
            }
            else if ((e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused)
            {
                backcolor1 = _SelectedBackColor1;
                backcolor2 = _SelectedBackColor2;
                drawImageIndex = e.Node.SelectedImageIndex;
                forecolor = Color.White;
            }
            using (Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, backcolor1, backcolor2, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(b, e.Bounds);
            }
            if (isMouseEnter)
            {
                Pen pen = new Pen(_MouseEnterBorderColor);
                e.Graphics.DrawRectangle(pen, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
                pen.Dispose();
            }
           
            if (this.ImageList != null && e.Node.ImageIndex >= 0)  //是否显示图标
            {
                // Vertical offset centres on the font height, not the image: with bounds 20 px
                // high and a 12 px font, (20 - 12) / 2 - 1 puts the icon 3 px down.
                e.Graphics.DrawImage(this.ImageList.Images[drawImageIndex], e.Bounds.X + drawX, e.Bounds.Y
             + Convert.ToInt32((e.Bounds.Height - this.Font.GetHeight()) / 2 - 1));
                // The text is moved 19 px right to clear the icon.
                drawX = drawX + 19;
        }
            SolidBrush textBrush = new SolidBrush(forecolor);
            // The same centring plus 1 px places text 5 px down in the 20 px example.
            e.Graphics.DrawString(e.Node.Text, this.Font, textBrush, e.Bounds.X + drawX, e.Bounds.Y
                 + Convert.ToInt32((e.Bounds.Height - this.Font.GetHeight()) / 2 + 1));  
            textBrush.Dispose();
        }
    }
}
