/*
 * A borderless, always-on-top popup whose shape follows its background bitmap, which shows briefly
 * and then hides itself. ShowForm shows it and starts a 1.5 second timer, and the timer's tick
 * stops the timer and hides the form. Clicking the small exit panel in the top right hides it
 * sooner. The form is only hidden, never closed, so the same instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalviMex.Properties;

namespace CalviMex
{
    public class FormPrivateDialog1 : Form
    {
        public FormPrivateDialog1()
        {
            InitializeComponent();

            new BitmapRegion();
            // Passes the same bitmap that InitializeComponent sets as BackgroundImage, so the
            // window's outline matches the picture drawn on it.
            BitmapRegion.CreateControlRegion(this, Resources.PrivateDialog1);

            #region 定时器的使用
            // The timer stays off until ShowForm. The Tick handler is attached once here, so
            // showing the form repeatedly never stacks handlers.
            timer.Enabled = false;
            timer.Interval = 1500;
            timer.Stop();
            timer.Tick += new EventHandler(timer_Tick);
            #endregion
        }

        private Timer timer = new Timer();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelExit = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelExit
            // 
            this.panelExit.BackColor = System.Drawing.Color.Transparent;
            this.panelExit.Location = new System.Drawing.Point(335, 14);
            this.panelExit.Name = "panelExit";
            this.panelExit.Size = new System.Drawing.Size(18, 18);
            this.panelExit.TabIndex = 0;
            this.panelExit.Click += new System.EventHandler(this.panelExit_Click);
            // 
            // FormPrivateDialog1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::CalviMex.Properties.Resources.PrivateDialog1;
            this.ClientSize = new System.Drawing.Size(369, 91);
            this.Controls.Add(this.panelExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPrivateDialog1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormPrivateDialog1";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Yellow;
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 显示订制对话窗口
        /// </summary>
        public void ShowForm()
        {
            Show();
            timer.Enabled = true;
            timer.Start();
        }

        #endregion
        private Panel panelExit;

        private void timer_Tick(object sender, System.EventArgs e)
        {
            // Stopping first makes each ShowForm produce a single hide.
            timer.Stop();
            timer.Enabled = false;
            Hide();
        }
        private void panelExit_Click(object sender, System.EventArgs e)
        {
            Hide();
        }
    }
}
