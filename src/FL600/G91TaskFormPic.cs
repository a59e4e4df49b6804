using CCWin;
using Common.Entity;

namespace FL600
{
    /// <summary>
    /// 新闻窗口
    /// </summary>
    public class G91TaskFormPic : SkinMain
    {
        public TaskEntity taskEntity { get; set; }
    }
}
