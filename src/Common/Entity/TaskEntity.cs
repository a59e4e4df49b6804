namespace Common.Entity
{
    /// <summary>
    /// 服务器推送的新闻任务
    /// </summary>
    public class TaskEntity
    {
        public bool GetNews;
        public string TaskType;
    }
}
