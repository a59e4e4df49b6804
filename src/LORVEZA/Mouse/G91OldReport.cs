/*
 * Keeps the base report-rate dialog and changes only how the device is written: the saved rate
 * goes out through SendDPI alone, not with the key table.
 */
using Common;
using System.Collections.Generic;

namespace LORVEZA.Mouse
{
    /// <summary>
    /// 老固件的报告率设置：只有写入鼠标的方式不同
    /// </summary>
    public class G91OldReport : G91Report
    {
        /// <summary>
        /// Passes both arguments to the base constructor, which fills the combo box and selects the
        /// current rate.
        /// </summary>
        public G91OldReport(AdvencedSetting MyAdvenced, List<NewMouseEntity> MyMouseEntitysList)
            : base(MyAdvenced, MyMouseEntitysList)
        {
        }

        /// <summary>
        /// 老固件只写DPI块（0B 01），报告率在其中
        /// </summary>
        protected override void WriteReportRate()
        {
            DeviceInfo._findHidBll._myHid.SendDPI(MyAdvenced);
        }
    }
}
