using CCWin;
using Common.Entity;

namespace AutoUpdate
{
    /// <summary>
    /// 驱动更新提示
    /// </summary>
    public class G91AutoUpdateHit : SkinMain
    {
        public DriverEntity ServerDriver { get; set; }
    }
}
