using CCWin;

namespace LORVEZA.FW
{
    /// <summary>
    /// 固件升级
    /// </summary>
    public class G91UpdateFW : SkinMain
    {
    }
}
