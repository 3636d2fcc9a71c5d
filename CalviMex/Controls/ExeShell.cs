/*
 * An empty user control: it only creates a component container and sets font-based auto scaling,
 * and Dispose releases that container before disposing the base control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalviMex.Controls
{
    public class ExeShell : UserControl
    {
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
        public ExeShell()
        {
            InitializeComponent();
        }
    }
}
