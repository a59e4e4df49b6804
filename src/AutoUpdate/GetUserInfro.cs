using System.Collections.Generic;
using Common.Entity;

namespace AutoUpdate
{
    /// <summary>
    /// 本地驱动信息与服务器版本检查
    /// </summary>
    public class GetUserInfro
    {
        public void GetCustomInfro()
        {
        }

        public List<string> LoadNowDriverInfro()
        {
            return new List<string>();
        }

        public DriverEntity CheckNewSoftVersion()
        {
            return new DriverEntity();
        }
    }
}
