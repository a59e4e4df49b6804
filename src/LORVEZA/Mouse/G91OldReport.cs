using Common;
using System.Collections.Generic;

namespace LORVEZA.Mouse
{
    /// <summary>
    /// 老固件的报告率设置
    /// </summary>
    public class G91OldReport : G91Report
    {
        public G91OldReport(AdvencedSetting MyAdvenced, List<NewMouseEntity> MyMouseEntitysList)
            : base(MyAdvenced, MyMouseEntitysList)
        {
        }
    }
}
