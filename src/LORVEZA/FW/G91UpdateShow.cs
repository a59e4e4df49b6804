using CCWin;

namespace LORVEZA.FW
{
    /// <summary>
    /// 老固件提示
    /// </summary>
    public class G91UpdateShow : SkinMain
    {
        public delegate void MyUpdateShow();
        public event MyUpdateShow CloaseAutoFW;
    }
}
