/*
 * Reads the local driver settings file and compares its version with the server's driver.xml.
 * GetCustomInfro must run first: it fills driverInfo with the trimmed text of each top-level
 * element, in file order. CheckNewSoftVersion then takes the last value as the server base URL and
 * the second value as the local version. Fetch is the shared download helper, also used for the
 * installer and the news file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Common.Entity;

namespace AutoUpdate
{
    /// <summary>
    /// 本地驱动信息（DataFile/DriverInfo.xml：名称、版本、客户、自动更新标志、服务器地址）与服务器版本检查
    /// </summary>
    public class GetUserInfro
    {
        private List<string> driverInfo = new List<string>();

        public void GetCustomInfro()
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(GetUserInfro).Assembly.Location), "DataFile", "DriverInfo.xml");
            // A missing file leaves an empty list. CheckNewSoftVersion then builds the relative
            // URL driver.xml, Fetch fails on it, and checkVar stays false.
            driverInfo = File.Exists(file) ? XElement.Load(file).Elements().Select(e => e.Value.Trim()).ToList() : new List<string>();
        }

        /// <summary>
        /// 按文件顺序返回各值：最后一个是服务器地址，倒数第二个是自动更新标志
        /// </summary>
        public List<string> LoadNowDriverInfro()
        {
            return driverInfo;
        }

        /// <summary>
        /// 读取服务器的 driver.xml；版本比本地新时 checkVar 为 true。服务器连不上时 checkVar 为 false。
        /// </summary>
        public DriverEntity CheckNewSoftVersion()
        {
            DriverEntity driver = new DriverEntity();
            string address = driverInfo.LastOrDefault();
            byte[] data = Fetch(address + "driver.xml");
            if (data == null)
                return driver;
            try
            {
                XElement server = XElement.Load(new MemoryStream(data));
                driver.Version = (string)server.Element("Version");
                driver.Notes = (string)server.Element("Notes");
                driver.FileUrl = address + (string)server.Element("File");
                // Compares numerically per component, so 1.2.10 beats 1.2.9. A missing or
                // malformed version, or fewer than two local values, throws and lands in the
                // catch.
                driver.checkVar = Version.Parse(driver.Version) > Version.Parse(driverInfo[1]);
            }
            catch (Exception ex)
            {
                driver.checkVar = false;
            }
            return driver;
        }

        /// <summary>
        /// 下载一个地址的内容，失败时返回 null
        /// </summary>
        public static byte[] Fetch(string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // The five-second limit applies to getting the response, and a null Proxy skips
                // the system proxy. HTTP error statuses also throw, so every failure returns null.
                request.Timeout = 5000;
                request.Proxy = null;
                using (WebResponse response = request.GetResponse())
                using (MemoryStream body = new MemoryStream())
                {
                    response.GetResponseStream().CopyTo(body);
                    return body.ToArray();
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
