namespace CalviMex
{
    partial class FormCopyScreen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormCopyScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormCopyScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "区域截图";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormCopyScreen_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormCopyScreen_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCopyScreen_KeyDown);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FormCopyScreen_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormCopyScreen_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormCopyScreen_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormCopyScreen_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
