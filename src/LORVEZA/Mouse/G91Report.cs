using CCWin;
using Common;
using System.Collections.Generic;

namespace LORVEZA.Mouse
{
    /// <summary>
    /// 报告率设置
    /// </summary>
    public class G91Report : SkinMain
    {
        public G91Report(AdvencedSetting MyAdvenced, List<NewMouseEntity> MyMouseEntitysList)
        {
        }
    }
}
