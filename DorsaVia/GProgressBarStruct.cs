/*
 * Holds four blend bytes in the field order of the Win32 BLENDFUNCTION structure, and provides a
 * method that assigns all four in one call.
 */
using System.Windows.Forms;

namespace DorsaVia
{
    internal struct GProgressBarStruct
    {
        //当该变量为AC_SRC_OVER指示源数据图象通常在源背景上绘制，BlendFlags属性必须为0
        internal byte BlendOp;

        //AlphaFormat为0，保留为它的BlendFlags属性
        internal byte BlendFlags;

        //源和目标影像透明度等级,值0到128时为透明,超过128为不透明
        internal byte SourceConstantAlpha;

        //AlphaFormat属性:AC_SRC_ALPHA指示应该替代Alpha通道的每象素的存取方式BlendFlags and SourceConstantAlpha，
        //通常为32位的Image设置为AC_SRC_ALPHA，其它的为0
        internal byte AlphaFormat;

        //值初始化
        internal void BLENDFUNCTION(byte op, byte flags, byte alpha, byte format)
        {
            // Arguments map by position, so pass them as operation, flags, constant alpha, then
            // format.
            this.BlendOp = op;
            this.BlendFlags = flags;
            this.SourceConstantAlpha = alpha;
            this.AlphaFormat = format;
        }
    }
}
