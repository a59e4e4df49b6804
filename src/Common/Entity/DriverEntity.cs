namespace Common.Entity
{
    /// <summary>
    /// 服务器上的驱动版本信息
    /// </summary>
    public class DriverEntity
    {
        /// <summary>
        /// 服务器上的版本比本地新
        /// </summary>
        public bool checkVar;
        public string Version;
        public string Notes;
        /// <summary>
        /// 驱动安装文件的完整地址
        /// </summary>
        public string FileUrl;
    }
}
