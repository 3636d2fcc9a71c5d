/*
 * Paints a GForm's minimize, maximize and close boxes on a panel and hands its mouse input to a
 * FullScreenControlBoxManager built for that form and this panel, which holds each box's rectangle
 * and state. OnPaint reads those rectangles and states back and draws through the form's own box
 * drawing methods, so these boxes match the ones on the caption. Moves and leaves are always
 * forwarded; presses and releases are forwarded only for the left button.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// 全屏时浮动显示的标题面板：右上角画关闭、最大化（还原）、最小化按钮，
    /// 鼠标操作交给 FullScreenControlBoxManager 处理。
    /// </summary>
    public class CaptionPanel : Panel
    {
        private GForm _gForm;
        private FullScreenControlBoxManager _controlBoxManager;

        public CaptionPanel(GForm gForm)
        {
            _gForm = gForm;
            _controlBoxManager = new FullScreenControlBoxManager(gForm, this);
            // The top strip, as high as the form's caption, is left free for the boxes and the
            // menu; docked controls go below it.
            Padding = new Padding(0, gForm.CaptionHeight, 0, 0);
            // ResizeRedraw repaints the whole panel on a resize rather than only the newly exposed
            // strip.
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Bottom-left on minimize, none on maximize and bottom-right on close round the strip
            // the same way GForm rounds its own three boxes.
            _gForm.DrawMinimizeBox(g, _controlBoxManager.MinimizeBoxRect, _controlBoxManager.MinimizeBoxState, RoundStyle.BottomLeft);
            _gForm.DrawMaximizeBox(g, _controlBoxManager.MaximizeBoxRect, _controlBoxManager.MaximizeBoxState, RoundStyle.None);
            _gForm.DrawCloseBox(g, _controlBoxManager.CloseBoxRect, _controlBoxManager.CloseBoxState, RoundStyle.BottomRight);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            _controlBoxManager.ProcessMouseOperate(e.Location, MouseOperate.Move);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                _controlBoxManager.ProcessMouseOperate(e.Location, MouseOperate.Down);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                _controlBoxManager.ProcessMouseOperate(e.Location, MouseOperate.Up);
            }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            _controlBoxManager.ProcessMouseOperate(Point.Empty, MouseOperate.Leave);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The panel created the manager in its constructor, so it disposes it here.
                _controlBoxManager.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
