/*
 * Asks for confirmation, then empties the browser's history and site-visit stores; OK means both
 * were cleared, Cancel means nothing was touched.
 */
using System;
using System.Windows.Forms;
using DorsaVia;

namespace CalviMex
{
    /// <summary>
    /// 清除浏览记录：删除本浏览器保存的历史记录和网站访问记录
    /// </summary>
    public partial class FormDeleteInternetCache : GForm
    {
        public FormDeleteInternetCache()
        {
            InitializeComponent();
        }

        void btnSure_Click(object sender, EventArgs e)
        {
            // Both stores are cleared before the result is set, so a caller that sees OK knows
            // both deletions ran.
            SysData.History.DeleteALL();
            SysData.Site.DeleteALL();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
