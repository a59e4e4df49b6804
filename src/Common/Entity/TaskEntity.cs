namespace Common.Entity
{
    /// <summary>
    /// 服务器推送的新闻任务：TaskType "1" 文字，"2" 图片
    /// </summary>
    public class TaskEntity
    {
        public bool GetNews;
        public string TaskType;
        public string Title;
        public string Text;
        /// <summary>
        /// 图片的完整地址
        /// </summary>
        public string PictureUrl;
    }
}
