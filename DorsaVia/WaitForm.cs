/*
 * Borderless, topmost "please wait" window centred on the screen. It shows one docked label, and
 * OnPaint draws a one-pixel border that the form's one-pixel Padding keeps clear of the label.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// 耗时操作时显示的“请稍等”小窗口
    /// </summary>
    public class WaitForm : Form
    {
        private Label labText;

        public WaitForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置提示文字并立即重绘：调用者在界面线程上做耗时工作，窗口等不到正常的重绘
        /// </summary>
        public string SetText
        {
            set
            {
                labText.Text = value;
                this.Refresh();
            }
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                // The form is painted as soon as it becomes visible, for the same reason as
                // SetText.
                this.Refresh();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(new GFormColorList().Border))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
        }

        private void InitializeComponent()
        {
            this.labText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labText
            // 
            this.labText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labText.ForeColor = System.Drawing.Color.FromArgb(51, 102, 204);
            this.labText.Location = new System.Drawing.Point(1, 1);
            this.labText.Name = "labText";
            this.labText.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.labText.Size = new System.Drawing.Size(358, 58);
            this.labText.TabIndex = 0;
            this.labText.Text = "请稍等......";
            this.labText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(230, 238, 249);
            this.ClientSize = new System.Drawing.Size(360, 60);
            this.Controls.Add(this.labText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WaitForm";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请稍等";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
