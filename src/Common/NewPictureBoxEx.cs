/*
 * Picture box whose constructor turns on transparent back color support and optimized double
 * buffering.
 */
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 支持透明背景的图片控件
    /// </summary>
    public class NewPictureBoxEx : PictureBox
    {
        public NewPictureBoxEx()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
