/*
 * Fetches news.xml from the driver's server and hands out at most one unseen task per CheckNews
 * call. The constructor reads the driver settings and keeps the server address only when
 * auto-update is on. CheckNews compares server tasks by Id with the local News.xml store and takes
 * the first new one. It makes that task's picture URL absolute, appends the task to the store,
 * saves it and returns it. StoredNews reads the store back in saved order.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AutoUpdate;
using Common;
using Common.Entity;

namespace AutoUpdateServer
{
    /// <summary>
    /// 新闻检查：服务器的 news.xml 中第一条本地 News.xml 里还没有的任务
    /// </summary>
    public class Up
    {
        private readonly string address;

        /// <summary>
        /// 服务器地址取自驱动信息；自动更新标志不为 1 时不访问服务器
        /// </summary>
        public Up()
        {
            GetUserInfro info = new GetUserInfro();
            info.GetCustomInfro();
            List<string> values = info.LoadNowDriverInfro();
            // Needs at least two values, the second-to-last exactly "1" and a non-empty last one.
            // Otherwise address stays null and CheckNews never goes online.
            if (values.Count > 1 && values[values.Count - 2] == "1" && !string.IsNullOrEmpty(values[values.Count - 1]))
                address = values[values.Count - 1];
        }

        /// <summary>
        /// 本地保存的新闻，按收到的先后
        /// </summary>
        public static List<TaskEntity> StoredNews()
        {
            string file = StoreFile();
            return File.Exists(file) ? XElement.Load(file).Elements("Task").Select(ToTask).ToList() : new List<TaskEntity>();
        }

        public TaskEntity CheckNews()
        {
            byte[] data = address != null ? GetUserInfro.Fetch(address + "news.xml") : null;
            if (data == null)
                return new TaskEntity();
            string file = StoreFile();
            XElement local = File.Exists(file) ? XElement.Load(file) : new XElement("News");
            foreach (XElement task in XElement.Load(new MemoryStream(data)).Elements("Task"))
            {
                // Tasks lacking an Id compare equal as null, so once one is stored, later Id-less
                // tasks are skipped too.
                if (local.Elements("Task").Any(t => (string)t.Attribute("Id") == (string)task.Attribute("Id")))
                    continue;
                if ((string)task.Attribute("Picture") != null)
                    task.SetAttributeValue("Picture", address + (string)task.Attribute("Picture"));
                local.Add(task);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                local.Save(file);
                return ToTask(task);
            }
            return new TaskEntity();
        }

        private static string StoreFile()
        {
            return Path.Combine(DeviceInfo.m_sXmlFolderDir, "News.xml");
        }

        private static TaskEntity ToTask(XElement task)
        {
            return new TaskEntity
            {
                GetNews = true,
                TaskType = (string)task.Attribute("Type"),
                Title = (string)task.Attribute("Title"),
                Text = (string)task.Attribute("Text"),
                PictureUrl = (string)task.Attribute("Picture")
            };
        }
    }
}
