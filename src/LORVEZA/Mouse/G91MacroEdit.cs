using CCWin;
using Common;
using System.Collections.Generic;

namespace LORVEZA.Mouse
{
    /// <summary>
    /// 宏编辑
    /// </summary>
    public class G91MacroEdit : SkinMain
    {
        public LORVEZA.小界面.G91Message MyShowMessage;

        public G91MacroEdit(List<NewMouseEntity> MyMouseEntitysList, AdvencedSetting MyAdvenced)
        {
        }
    }
}
