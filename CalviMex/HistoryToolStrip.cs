/*
 * Builds a tool strip with one fixed image button and a separator, then appends one button per row
 * read from SysData.History, ordered by AccessCount descending. The parameterless constructor adds
 * only the fixed items. The MainForm constructor stores the form before calling LoadItem, which
 * needs it to set button text and to attach the form's MouseUp and Click handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace CalviMex
{
    public class HistoryToolStrip:ToolStrip
    {
        /// <summary>
        /// 集成到calvimex主窗体中的常用访问工具条
        /// </summary>
         private MainForm mainForm;
         public ToolStripButton tsBtnOften = new ToolStripButton();
		private ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();

		public HistoryToolStrip():base()
        {
            InitializeComponent();
        }
		public HistoryToolStrip(MainForm mform)
           : this()
        {
            mainForm = mform;
            LoadItem();
        }
        /// <summary>
        /// init
        /// </summary>
        private void InitializeComponent()
        {
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator15";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			
            // 
            // tsBtnOften
            // 
            this.tsBtnOften.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnOften.Image = global::CalviMex.Properties.Resources.IcoOftenTool.ToBitmap();
            this.tsBtnOften.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnOften.Name = "tsBtnOften";
            this.tsBtnOften.Size = new System.Drawing.Size(23, 22);
            this.tsBtnOften.Text = "最常访问";
            this.BackColor = Color.FromArgb(230, 238, 249);
            this.Dock = DockStyle.None;
			
            this.Items.AddRange(new ToolStripItem[] { 
                                this.tsBtnOften,
                                this.toolStripSeparator1
                                });
            this.Location = new Point(109, 0);
            this.Size = new Size(41,25);
        }

        /// <summary>
        /// 加载最常访问按钮
        /// </summary>
        private void LoadItem()
        {
            // The "s" format writes the cutoff as 1900-01-01T00:00:00, and 20 is passed as the row
            // count.
            DataTable resultTable = SysData.History.GetRows(20, "AccessTime>='" + DateTime.Parse("1900-1-1").ToString("s") + "'", "AccessCount DESC");
			foreach (DataRow DR in resultTable.Rows)
			{

                 ToolStripButton tButton = new ToolStripButton();
                    tButton.Width = 100;
                   // With AutoSize off, the width of 100 set above stays fixed whatever the
                   // caption length.
                   tButton.AutoSize = false;
                   tButton.ImageAlign = ContentAlignment.MiddleLeft;
                                tButton.TextAlign =ContentAlignment.MiddleLeft;                 
                     tButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    tButton.ToolTipText = DR["Caption"].ToString() + "\n" + DR["Address"].ToString();
                    // Tag holds the row's address, and AccessibleName marks the button as one of
                    // these often-visited buttons.
                    tButton.Tag = DR["Address"].ToString();
                    tButton.Image = WebSiteLogo.GetWebSiteImage(DR["Address"].ToString());
                    mainForm.ModifyButtonText(tButton, DR["Caption"].ToString());
                    tButton.AccessibleName = "Often";
                    tButton.MouseUp+=new MouseEventHandler(mainForm.tButton_MouseUp);
                    tButton.Click+=new EventHandler(mainForm.ToolButton_Click);
                    this.Items.Add(tButton);
            }
            resultTable.Dispose();
        }
    }
}
