namespace GalmeRia
{
    partial class FormStopDownload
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labMessage = new System.Windows.Forms.Label();
            this.timerState = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labMessage
            // 
            this.labMessage.AutoEllipsis = true;
            this.labMessage.BackColor = System.Drawing.Color.Transparent;
            this.labMessage.Location = new System.Drawing.Point(20, 44);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(320, 40);
            this.labMessage.TabIndex = 0;
            this.labMessage.Text = "正在暂停下载任务，请稍候……";
            // 
            // timerState
            // 
            this.timerState.Interval = 200;
            this.timerState.Tick += new System.EventHandler(this.timerState_Tick);
            // 
            // FormStopDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderWidth = 3;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(360, 100);
            this.CloseBoxSize = new System.Drawing.Size(40, 20);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.labMessage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStopDownload";
            this.Opacity = 0.95D;
            this.Radius = 16;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "暂停下载";
            this.Load += new System.EventHandler(this.FormStopDownload_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labMessage;
        private System.Windows.Forms.Timer timerState;
    }
}
