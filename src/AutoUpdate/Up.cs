using Common.Entity;

namespace AutoUpdateServer
{
    /// <summary>
    /// 新闻检查
    /// </summary>
    public class Up
    {
        public TaskEntity CheckNews()
        {
            return new TaskEntity();
        }
    }
}
