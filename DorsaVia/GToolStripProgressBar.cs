using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// 状态栏上的进度条。ToolStripProgressBar 自己创建所承载的 ProgressBar，
    /// 不能换成 GProgressBar，因此保持系统进度条的外观。
    /// </summary>
    public class GToolStripProgressBar : ToolStripProgressBar
    {
    }
}
