using CCWin;

namespace FL600
{
    /// <summary>
    /// 新闻列表
    /// </summary>
    public class G91FrmMessageList : SkinMain
    {
    }
}
