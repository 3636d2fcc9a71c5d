using System;
using System.Windows.Forms;
using DorsaVia;

namespace CalviMex
{
    /// <summary>
    /// 启动时询问是否设为默认浏览器
    /// </summary>
    public partial class FormDefaultBrowserDialog : GForm
    {
        public FormDefaultBrowserDialog()
        {
            InitializeComponent();
        }

        void FormDefaultBrowserDialog_Load(object sender, EventArgs e)
        {
            this.labMessage.Text = SysSetHelper.Instance.SoftName + "目前不是您的默认浏览器，是否将其设为默认浏览器？";
            this.cbCheck.Checked = SysSetHelper.Instance.IsCheckDefaultBrowser;
        }

        void btnYes_Click(object sender, EventArgs e)
        {
            DefaultBrowser.SetDefaultBrowser();
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Close();
        }

        void btnNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.No;
            this.Close();
        }

        void FormDefaultBrowserDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stored however the dialog is closed; like the options window, it is written to disk
            // by the main window's Save at exit.
            SysSetHelper.Instance.IsCheckDefaultBrowser = this.cbCheck.Checked;
        }
    }
}
