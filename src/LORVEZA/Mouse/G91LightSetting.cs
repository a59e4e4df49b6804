using CCWin;
using Common;

namespace LORVEZA.Mouse
{
    /// <summary>
    /// 灯光设置
    /// </summary>
    public class G91LightSetting : SkinMain
    {
        public G91LightSetting(AdvencedSetting MyAdvenced)
        {
        }
    }
}
