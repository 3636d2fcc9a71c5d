using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DorsaVia;

namespace CalviMex
{
    /// <summary>
    /// One tab in TitleBar.MidPanel: the page icon, the title cut to the width, and a close
    /// button. TitleBar names it "PageLabel_" + id and wires the close button's Click itself.
    /// </summary>
    public class PageLabel : Control
    {
        /// <summary>
        /// 关闭按钮；其 Parent 即本标签页，TitleBar 从 Parent.Name 取出标签页编号
        /// </summary>
        public DorsaVia.DelButton delButton = new DorsaVia.DelButton();

        private string _documentTitle = "";
        private string _showText = "";
        private bool _gotFouceState = false;
        private Image _iconImage = CalviMex.Properties.Resources.file.ToBitmap();

        /// <summary>
        /// 200 px is the widest a tab gets, so AddPageLabel can place the add button before
        /// RefreshPageLabel sets the real width. The height fills the 26 px MidPanel.
        /// </summary>
        public PageLabel()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.Transparent;
            this.Size = new Size(200, 26);
            this.Controls.Add(this.delButton);
        }

        #region 属性
        /// <summary>
        /// 页面标题；Text 保存完整标题（标签页下拉列表读取），显示时按宽度截断
        /// </summary>
        public string DocumentTitle
        {
            get { return this._documentTitle; }
            set
            {
                this._documentTitle = value;
                this.Text = value;
                this.ChangeText();
                this.Invalidate();
            }
        }

        /// <summary>
        /// 是否为当前标签页，当前标签页画成选中状态
        /// </summary>
        public bool GotFouceState
        {
            get { return this._gotFouceState; }
            set
            {
                this._gotFouceState = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置网站图标
        /// </summary>
        public Image SetIconImage
        {
            set
            {
                this._iconImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置标签页宽度
        /// </summary>
        public int SetWidth
        {
            set { this.Width = value; }
        }
        #endregion

        #region ChangeText:按宽度截断标题
        /// <summary>
        /// The title gets the room between the icon and the close button. A title wider than
        /// that is cut to the longest prefix that fits with "..." after it.
        /// </summary>
        public void ChangeText()
        {
            int maxWidth = this.Width - 26 - this.delButton.Width - 8;
            if (TextRenderer.MeasureText(this._documentTitle, this.Font).Width <= maxWidth)
            {
                this._showText = this._documentTitle;
                return;
            }
            string temp = "";
            for (int i = 0; i < this._documentTitle.Length; i++)
            {
                string next = temp + this._documentTitle[i];
                if (TextRenderer.MeasureText(next + "...", this.Font).Width > maxWidth)
                    break;
                temp = next;
            }
            this._showText = temp + "...";
        }
        #endregion

        #region 绘制
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.delButton.Location = new Point(this.Width - this.delButton.Width - 6, (this.Height - this.delButton.Height) / 2 + 1);
        }

        /// <summary>
        /// A tab with rounded top corners. The current tab is taller and shades down to the
        /// colour of TitleBar.BottomPanel, so it joins the strip below it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int top = this._gotFouceState ? 1 : 3;
            Rectangle rect = new Rectangle(0, top, this.Width - 1, this.Height - top);
            Color colorTop = this._gotFouceState ? Color.FromArgb(250, 252, 255) : Color.FromArgb(236, 243, 252);
            Color colorBottom = this._gotFouceState ? Color.FromArgb(188, 220, 247) : Color.FromArgb(208, 226, 246);
            using (GraphicsPath path = GraphicsManage.CreatePath(rect, 8, RoundStyle.Top, false))
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, colorTop, colorBottom, LinearGradientMode.Vertical))
                {
                    g.FillPath(brush, path);
                }
                using (Pen pen = new Pen(Color.FromArgb(141, 178, 227)))
                {
                    g.DrawPath(pen, path);
                }
            }
            g.SmoothingMode = SmoothingMode.None;
            g.DrawImage(this._iconImage, new Rectangle(6, (this.Height - 16) / 2 + 1, 16, 16));
            Rectangle textRect = new Rectangle(26, top, this.Width - 26 - this.delButton.Width - 8, this.Height - top);
            TextRenderer.DrawText(g, this._showText, this.Font, textRect, this._gotFouceState ? Color.Black : Color.FromArgb(51, 102, 204),
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }
        #endregion
    }
}
