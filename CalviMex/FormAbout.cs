/*
 * Shows an About dialog with the logo, the program name from settings and the assembly version,
 * filled in on Load and closed by its OK button.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DorsaVia;

namespace CalviMex
{
    /// <summary>
    /// 关于窗口
    /// </summary>
    public partial class FormAbout : GForm
    {
        public FormAbout()
        {
            InitializeComponent();
        }

        void FormAbout_Load(object sender, EventArgs e)
        {
            this.pictureBox1.Image = global::CalviMex.Properties.Resources.Logo.ToBitmap();
            this.labName.Text = SysSetHelper.Instance.SoftName;
            // The version comes from the assembly that runs this code, not from settings.
            this.labVersion.Text = "版本：" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        void btnSure_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
