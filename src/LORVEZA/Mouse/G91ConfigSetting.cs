using CCWin;

namespace LORVEZA.Mouse
{
    /// <summary>
    /// 配置文件管理
    /// </summary>
    public class G91ConfigSetting : SkinMain
    {
        public LORVEZA.小界面.G91Message MyShowMessage;
    }
}
