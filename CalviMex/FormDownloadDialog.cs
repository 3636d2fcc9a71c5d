/*
 * Shows a small borderless, always-on-top notice for one finished download. The constructor stores
 * the file name, folder and success flag, widens the form to fit the name, and shapes the window
 * from the bitmap that GetDialogBmp paints. It then sets the status text and colour. GetDialogBmp
 * draws a rounded outline from DialogPath plus a cross over panelExit. The link labels open the
 * file, its folder or a download task form, and clicking panelExit closes the dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DorsaVia;
using GalmeRia;

namespace CalviMex
{
    public partial class FormDownloadDialog : Form
    {
        string FileName;
        string FolderPath;
        bool IsSucceed;
        public FormDownloadDialog(string filename, string folderpath, bool issucceed, Icon fileicon)
        {
            InitializeComponent();
            this.FileName = filename;
            this.FolderPath = folderpath;
            this.IsSucceed = issucceed;

            // The name is measured with the label's own font, so the width test below matches what
            // the label will draw.
            Graphics mg = this.CreateGraphics();
            Size newsize = mg.MeasureString(FileName, labFileName.Font).ToSize();
            mg.Dispose();
            // The form keeps 30 px free to the right of the name. At width 250 with the label at
            // 48, names up to 172 px fit, while a 200 px name widens the form to 278. This must
            // run before GetDialogBmp, which sizes its bitmap from the current Width.
            if (newsize.Width > this.Width - labFileName.Left - 30)
            {
                this.Width = newsize.Width + labFileName.Left + 30;
            }
            new BitmapRegion();
            BitmapRegion.CreateControlRegion(this, GetDialogBmp());
            // A missing icon falls back to the generic application icon.
            if (fileicon == null)
                pBoxFileIcon.Image = SystemIcons.Application.ToBitmap();
            else
                pBoxFileIcon.Image = fileicon.ToBitmap();

            labFileName.Text = FileName;
            // A failed download disables the open link, because there is no file to open, but the
            // folder link stays usable.
            if (IsSucceed)
            {
                labState.Text = "下载完成";
                labState.ForeColor = Color.RoyalBlue;
                labOpen.Enabled = true;
            }
            else
            {
                labState.Text = "下载错误";
                labState.ForeColor = Color.Red;
                labOpen.Enabled = false;
            }
        }
        #region 绘制背景图片
        //绘制窗体背景
        Bitmap GetDialogBmp()
        {
            Bitmap bmp = new Bitmap(this.Width, this.Height);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
            // Yellow is the form's TransparencyKey, so the area around the outline is filled with
            // the colour the form treats as see-through.
            g.Clear(Color.Yellow);
            // The 2 px inset keeps the 1 px border pen inside the bitmap.
            Rectangle rect = new Rectangle(2, 2, this.Width - 4, this.Height - 4);
            LinearGradientBrush br = new LinearGradientBrush(rect, Color.White,
                 Color.FromArgb(217, 241, 255), LinearGradientMode.Vertical);
            Pen pen_board = new Pen(Color.FromArgb(69, 128, 177));
            GraphicsPath dPath = DialogPath(rect, 16);

            g.FillPath(br, dPath);
            g.DrawPath(pen_board, dPath);
            Pen penCrossFlag = new Pen(Color.FromArgb(94, 137, 166), 2f);
            // The two diagonals across panelExit's bounds paint the close mark. The transparent
            // 8x8 panel over them is what receives the click.
            g.DrawLine(penCrossFlag, panelExit.Left, panelExit.Top, panelExit.Right, panelExit.Bottom);
            g.DrawLine(penCrossFlag, panelExit.Left, panelExit.Bottom, panelExit.Right, panelExit.Top);
            g.Dispose();
            br.Dispose();
            pen_board.Dispose();
            dPath.Dispose();
            penCrossFlag.Dispose();
            return bmp;
        }
        #endregion
        private void panelExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 绘制窗体路径和关闭标志路径

        /// <summary>
        /// Each arc's bounding box is radius pixels square, so each corner curve spans radius
        /// pixels. The body's bottom sits 15 px above rect.Bottom, and the two lines after the
        /// third arc add a downward tail. For a 250x90 form the rect is 2,2,246,86, so the body
        /// ends at y 73 and the tail tip is at x 227, y 88. GraphicsPath joins consecutive segments
        /// with straight lines.
        /// </summary>
        GraphicsPath DialogPath(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
            path.AddArc(rect.Right - radius, rect.Bottom - radius - 15, radius, radius, 0, 90);
            path.AddLine(rect.Right - radius - 5, rect.Bottom - 15, rect.Right - radius - 5, rect.Bottom);
            path.AddLine(rect.Right - radius - 5, rect.Bottom, rect.Right - radius - 15, rect.Bottom - 15);
            path.AddArc(rect.X, rect.Bottom - radius - 15, radius, radius, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Builds a closed twelve-point outline of an X centred in rect, with each arm reaching 4
        /// px from the centre on both axes.
        /// </summary>
        GraphicsPath CloseFlagPath(Rectangle rect)
        {
            PointF center = new PointF(rect.X + rect.Width / 2f, rect.Y + rect.Height / 2f);
            GraphicsPath path = new GraphicsPath();
            path.AddLine(center.X, center.Y - 1, center.X - 1, center.Y - 4);
            path.AddLine(center.X - 1, center.Y - 4, center.X - 4, center.Y - 4);
            path.AddLine(center.X - 4, center.Y - 4, center.X - 1, center.Y);
            path.AddLine(center.X - 1, center.Y, center.X - 4, center.Y + 4);
            path.AddLine(center.X - 4, center.Y + 4, center.X - 1, center.Y + 4);
            path.AddLine(center.X - 1, center.Y + 4, center.X, center.Y + 1);
            path.AddLine(center.X, center.Y + 1, center.X + 1, center.Y + 4);
            path.AddLine(center.X + 1, center.Y + 4, center.X + 4, center.Y + 4);
            path.AddLine(center.X + 4, center.Y + 4, center.X + 1, center.Y);
            path.AddLine(center.X + 1, center.Y, center.X + 4, center.Y - 4);
            path.AddLine(center.X + 4, center.Y - 4, center.X + 1, center.Y - 4);
            path.CloseFigure();
            return path;
        }
        #endregion
        private void labOpen_Click(object sender, EventArgs e)
        {
            // The quotes keep a path containing spaces as a single argument to Explorer.
            if (System.IO.File.Exists(FolderPath + "\\" + FileName))
            {
                System.Diagnostics.Process.Start("explorer.exe", "\"" + FolderPath + "\\" + FileName + "\"");
            }
            else
            {
                MessageBox.Show("无法打开下载的文件！");
            }
        }

        private void labOpenDir_Click(object sender, EventArgs e)
        {
            if (System.IO.Directory.Exists(FolderPath))
            {
                System.Diagnostics.Process.Start("explorer.exe", "\"" + FolderPath + "\"");
            }
            else
            {
                MessageBox.Show("无法打开该文件夹，可能文件夹不存在！");
            }
        }

        private void labQueryTask_Click(object sender, EventArgs e)
        {
            // Each click opens a new, non-modal FormDownload, and this dialog stays open.
            FormDownload frm = new FormDownload();
            frm.Show();
        }
    }
}
