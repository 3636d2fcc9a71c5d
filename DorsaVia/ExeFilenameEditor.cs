/*
 * Supplies a modal property-grid editor that lets the user pick a single .exe file and stores its
 * full path as the property value. If the editor service is missing or the dialog is cancelled,
 * the incoming value comes back unchanged.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;

namespace DorsaVia
{
    /// <summary>
    /// 为编辑提供一个可执行文件类型的文件打开框
    /// </summary>
    public class ExeFilenameEditor : UITypeEditor
    {
        /// <summary>
        /// Modal makes the property grid show an ellipsis button that calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService svc = provider.GetService(
            typeof(IWindowsFormsEditorService)) as
            IWindowsFormsEditorService;

            if (svc != null)
            {
                //打开文件	
                OpenFileDialog fDialog = new OpenFileDialog();
                fDialog.Filter = "可执行程序 (*.exe)|*.exe";
                fDialog.Multiselect = false;

                if (fDialog.ShowDialog() == DialogResult.OK)
                {
                    value = fDialog.FileName;
                }
                fDialog.Dispose();
                return value;
            }
            return value;
        }
    }
}
