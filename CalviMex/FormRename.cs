/*
 * Shows a small dialog for editing a stored item's caption and writes the trimmed text back to the
 * history store, the collection store, or both, depending on the data tag. The constructor only
 * keeps the identifying values and the Load handler puts the current caption in the box. OK saves
 * and closes with DialogResult.OK, while Cancel closes with DialogResult.Cancel and saves nothing.
 */
#region Using directives

using System;
using System.Windows.Forms;

using DorsaVia;
using System.Management;
#endregion

namespace CalviMex
{
    public partial class FormRename : GForm
    {
        string _Id = "";
        string _Address = "";
        string _Caption = "";
        string _DataTag = "";
        bool _IsFolder = false;
        public FormRename(string Id, string addr, string caption,string datatag,bool isfolder)
        {
            _Id = Id;
            _Address = addr;
            _Caption = caption;
            _DataTag = datatag;
            _IsFolder = isfolder;
            //组件初始化开始
            //Initialize Components
            InitializeComponent();
            //组件初始化完成

          
        }

        void FormRename_Load(object sender, EventArgs e)
        {
            this.textBox1.Text = this._Caption;
        }

        //取消按钮
        void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        void btnSure_Click(object sender, EventArgs e)
        {
            // The tag is tested with Contains, not equality, so a tag holding both words updates
            // both stores.
            if (this._DataTag.Contains("Often"))
            {
                // Single quotes in the address are doubled for the filter text, so O'Brien becomes
                // 'O''Brien'.
                SysData.History.UpdateCaption(this.textBox1.Text.Trim(), "Address='" + (this._Address ?? "").Replace("'", "''") + "'");
            }
            if (this._DataTag.Contains("Collection"))
            {
                SysData.Collection.UpdateItem(this._Id, this.textBox1.Text.Trim());
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
       
    }
}
