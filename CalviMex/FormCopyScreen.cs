using System;
using System.Drawing;
using System.Windows.Forms;
using DorsaVia;

namespace CalviMex
{
    /// <summary>
    /// 区域截图：全屏显示截好的屏幕图像，拖出矩形后双击或回车保存该区域，Esc或右键退出
    /// </summary>
    public partial class FormCopyScreen : Form
    {
        /// <summary>
        /// 拖动起点
        /// </summary>
        private Point _startPoint;
        /// <summary>
        /// 是否正在拖动
        /// </summary>
        private bool _isDrawing = false;
        /// <summary>
        /// 选中区域（窗体坐标，与背景图像素一一对应）
        /// </summary>
        private Rectangle _area = Rectangle.Empty;

        public FormCopyScreen()
        {
            InitializeComponent();
        }

        void FormCopyScreen_Load(object sender, EventArgs e)
        {
            // The background is the primary screen captured from (0, 0), so the form covers
            // exactly that screen and each form pixel matches an image pixel.
            this.Bounds = Screen.PrimaryScreen.Bounds;
        }

        void FormCopyScreen_MouseDown(object sender, MouseEventArgs e)
        {
            // A press inside the selected area keeps it, so the double-click that saves it does
            // not start a new one.
            if (e.Button == MouseButtons.Left && e.Clicks == 1 && !this._area.Contains(e.Location))
            {
                this._isDrawing = true;
                this._startPoint = e.Location;
                this._area = Rectangle.Empty;
                this.Invalidate();
            }
        }

        void FormCopyScreen_MouseMove(object sender, MouseEventArgs e)
        {
            if (this._isDrawing)
            {
                this._area = Rectangle.FromLTRB(Math.Min(this._startPoint.X, e.X), Math.Min(this._startPoint.Y, e.Y),
                    Math.Max(this._startPoint.X, e.X), Math.Max(this._startPoint.Y, e.Y));
                this.Invalidate();
            }
        }

        void FormCopyScreen_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this._isDrawing = false;
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.Close();
            }
        }

        void FormCopyScreen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.SaveArea();
            }
        }

        void FormCopyScreen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                this.SaveArea();
            }
        }

        void FormCopyScreen_Paint(object sender, PaintEventArgs e)
        {
            if (this._area.Width > 0 && this._area.Height > 0)
            {
                // The outline is drawn just outside the area, so it never shows in the saved image.
                e.Graphics.DrawRectangle(Pens.Red, this._area.X - 1, this._area.Y - 1, this._area.Width + 1, this._area.Height + 1);
            }
        }

        /// <summary>
        /// 从背景图中截出选中区域，用CopyScreen弹出保存对话框保存，然后关闭
        /// </summary>
        private void SaveArea()
        {
            if (this._area.Width <= 0 || this._area.Height <= 0)
            {
                return;
            }
            Bitmap bmp = new Bitmap(this._area.Width, this._area.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(this.BackgroundImage, new Rectangle(0, 0, this._area.Width, this._area.Height), this._area, GraphicsUnit.Pixel);
            }
            // Hidden first: the form is top-most and full screen and would cover the save dialog.
            this.Hide();
            new CopyScreen().SaveBitmap(bmp);
            bmp.Dispose();
            this.Close();
        }
    }
}
