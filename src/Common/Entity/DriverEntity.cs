namespace Common.Entity
{
    /// <summary>
    /// 服务器上的驱动版本信息
    /// </summary>
    public class DriverEntity
    {
        public bool checkVar;
    }
}
