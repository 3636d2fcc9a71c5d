/*
 * Lists recorded script errors in a three-column view, one row per error with page address, line
 * and message. The window keeps the error collection passed in, subscribes to its change event in
 * the constructor, rebuilds the whole list on Load and on each change, and unsubscribes when
 * closed.
 */
using System;
using System.Windows.Forms;
using DorsaVia;

namespace CalviMex
{
    /// <summary>
    /// 脚本错误窗口：列出ScriptErrorManager登记的脚本错误
    /// </summary>
    public partial class FormScriptError : GForm
    {
        private ScriptErrorNotifyCollection<ScriptErrorManager.ScriptError> _scriptErrors;

        internal FormScriptError(ScriptErrorNotifyCollection<ScriptErrorManager.ScriptError> scriptErrors)
        {
            InitializeComponent();
            this._scriptErrors = scriptErrors;
            this._scriptErrors.CollectionChanged += new EventHandler(this.scriptErrors_CollectionChanged);
        }

        void FormScriptError_Load(object sender, EventArgs e)
        {
            this.FillList();
        }

        void FormScriptError_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The collection outlives the window, so the handler is taken off or the closed
            // window would keep being refreshed.
            this._scriptErrors.CollectionChanged -= new EventHandler(this.scriptErrors_CollectionChanged);
        }

        void scriptErrors_CollectionChanged(object sender, EventArgs e)
        {
            this.FillList();
        }

        /// <summary>
        /// 按错误列表重新填充ListView
        /// </summary>
        private void FillList()
        {
            // BeginUpdate and EndUpdate bracket the rebuild so the view redraws once rather than
            // once per row.
            this.listView1.BeginUpdate();
            // The list is rebuilt from scratch each time, so removed errors disappear and none
            // show twice.
            this.listView1.Items.Clear();
            foreach (ScriptErrorManager.ScriptError error in this._scriptErrors)
            {
                ListViewItem item = new ListViewItem(error.Url.ToString());
                item.SubItems.Add(error.LineNumber.ToString());
                item.SubItems.Add(error.Description);
                this.listView1.Items.Add(item);
            }
            this.listView1.EndUpdate();
        }
    }
}
