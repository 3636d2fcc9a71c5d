namespace CalviMex
{
    partial class FormSoundDialog1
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
            this.panelExit = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelExit
            // 
            this.panelExit.BackColor = System.Drawing.Color.Transparent;
            this.panelExit.Location = new System.Drawing.Point(356, 8);
            this.panelExit.Name = "panelExit";
            this.panelExit.Size = new System.Drawing.Size(19, 19);
            this.panelExit.TabIndex = 0;
            this.panelExit.Click += new System.EventHandler(this.panelExit_Click);
            // 
            // FormSoundDialog1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::CalviMex.Properties.Resources.SoundDialog1;
            this.ClientSize = new System.Drawing.Size(383, 68);
            this.Controls.Add(this.panelExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSoundDialog1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormSoundDialog1";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Yellow;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelExit;
    }
}
