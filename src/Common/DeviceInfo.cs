/*
 * Holds process-wide static state: one FindHidBll, hence one mouse connection, plus path fields
 * that are null until other code assigns them.
 */
using Common.HID;

namespace Common
{
    /// <summary>
    /// 全局设备与文件夹信息
    /// </summary>
    public static class DeviceInfo
    {
        public static FindHidBll _findHidBll = new FindHidBll();
        public static string m_sXmlFolderDir;
        public static string m_sLanFolderDir;
        public static string m_sDataBaseFileDir;
        public static string m_sUpdataFolderDir;
        public static string m_sDefaultConfigFileDir;
        public static string m_sCurConfigFile;
    }
}
