/*
 * Provides shared file helpers: paths under the program's DataFile folder or the user's
 * application-data folder, the language table, and the profile store. The store is a database XML
 * whose Profile elements name config files kept beside it; its Current attribute marks the active
 * one. Each config file holds Settings, Keys and Macros. InitConfigArray fixes the settings order
 * that SettingsElement writes and ReadConfig reads back by index. ModifyConfig and
 * UpdateProfileMacro rewrite parts of a config file without losing the rest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// 文件夹、语言文件与配置文件（XML）操作
    /// </summary>
    public class MyXML
    {
        public static List<string> liCurrentLan = new List<string>();
        public static string fontname = "微软雅黑";
        public static float fontsize = 10;

        private static readonly string ProgramDir = Path.GetDirectoryName(typeof(MyXML).Assembly.Location);
        /// <summary>
        /// Per-user root under the roaming application-data folder; the User* paths build on it.
        /// </summary>
        private static readonly string UserDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LORVEZA");

        public string XMLFolderDir { get { return Path.Combine(ProgramDir, "DataFile", "XML"); } }
        public string LanFolderDir { get { return Path.Combine(ProgramDir, "DataFile", "Language"); } }
        public string UpdateFolderDir { get { return Path.Combine(ProgramDir, "DataFile", "Update"); } }
        public string HelpFileFolderDir { get { return Path.Combine(ProgramDir, "DataFile", "HelpFile"); } }
        public string DataBaseFileDir { get { return Path.Combine(XMLFolderDir, "DataBase.xml"); } }
        public string UserXMLFolderDir { get { return Path.Combine(UserDir, "XML"); } }
        /// <summary>
        /// Language files are read from the program folder even for the user variant.
        /// </summary>
        public string UserLanFolderDir { get { return LanFolderDir; } }
        public string UserUpdateFolderDir { get { return Path.Combine(UserDir, "Update"); } }
        public string UserHelpFileFolderDir { get { return Path.Combine(UserDir, "HelpFile"); } }
        public string UserDataBaseFileDir { get { return Path.Combine(UserXMLFolderDir, "DataBase.xml"); } }

        /// <summary>
        /// Windows NT 6（Vista）及以上使用用户文件夹
        /// </summary>
        public bool StIsHighSystemVersion()
        {
            OperatingSystem os = Environment.OSVersion;
            // Version 5.1 gives false and 6.1 gives true.
            return os.Platform == PlatformID.Win32NT && os.Version.Major >= 6;
        }

        public void CopyFolder(string from, string to)
        {
            // Recursive copy that overwrites same-named files in the target; a missing source
            // folder throws.
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            foreach (string folder in Directory.GetDirectories(from))
                CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
        }

        public static bool IsConnectInternet()
        {
            // True when any network interface is up; no server is contacted.
            return NetworkInterface.GetIsNetworkAvailable();
        }

        #region 语言
        /// <summary>
        /// 列出语言文件，载入当前界面语言的文件，没有时载入zh-CN
        /// </summary>
        public List<string> GetLanguageList()
        {
            List<string> languages = Directory.GetFiles(LanFolderDir, "*.xml").Select(Path.GetFileNameWithoutExtension).ToList();
            // With UI culture en-US, en-US.xml is used when listed. Otherwise zh-CN.xml is used,
            // and it must exist or Load throws.
            string current = languages.Contains(CultureInfo.CurrentUICulture.Name) ? CultureInfo.CurrentUICulture.Name : "zh-CN";
            XElement root = XElement.Load(Path.Combine(LanFolderDir, current + ".xml"));
            // Absent attributes keep the previous values, which may come from an earlier call.
            fontname = (string)root.Attribute("fontname") ?? fontname;
            fontsize = (float?)root.Attribute("fontsize") ?? fontsize;
            List<XElement> texts = root.Elements("Text").ToList();
            // The table is sized to the highest index plus one: indexes 0, 1 and 5 give six
            // entries, with 2–4 empty. A Text without index throws, and a repeated index keeps the
            // last value.
            int count = texts.Count == 0 ? 0 : texts.Max(t => (int)t.Attribute("index")) + 1;
            liCurrentLan.Clear();
            liCurrentLan.AddRange(Enumerable.Repeat(string.Empty, count));
            foreach (XElement text in texts)
                liCurrentLan[(int)text.Attribute("index")] = text.Value;
            return languages;
        }
        #endregion

        #region 配置文件
        /// <summary>
        /// 数据库已列出该配置时返回true；否则确保数据库文件存在并返回false
        /// </summary>
        public bool CreateConfigXML(string db, string name)
        {
            // The database file is created only here, with an empty Current.
            if (File.Exists(db))
                return GetProfileList(db).Contains(name);
            Directory.CreateDirectory(Path.GetDirectoryName(db));
            new XElement("DataBase", new XAttribute("Current", "")).Save(db);
            return false;
        }

        public void CreateDataBaseXML(string db, string name, bool isExist)
        {
            // Passing CreateConfigXML's result here adds each name once.
            if (isExist)
                return;
            XElement root = XElement.Load(db);
            root.Add(new XElement("Profile", name));
            // The first profile added becomes the current one.
            if (string.IsNullOrEmpty((string)root.Attribute("Current")))
                root.SetAttributeValue("Current", name);
            root.Save(db);
        }

        /// <summary>
        /// 设置值的固定顺序
        /// </summary>
        public ArrayList InitConfigArray(AdvencedSetting setting)
        {
            // ReadConfig reads these back by position, so this order must match its indexes 0–12.
            return new ArrayList { setting.DPIOne, setting.DPITwo, setting.DPIThree, setting.DPIFour, setting.CurrentDPILv,
                setting.ReportRate, setting.Height, setting.HeightSwicth, setting.LightLEDZA, setting.LightLEDZB,
                setting.LightLogo, setting.DoubleClick, setting.WheelSpeed };
        }

        public void WriteConfigDetail(string path, ArrayList values, List<NewMouseEntity> keys)
        {
            // Replaces the whole file and starts with no macros.
            new XElement("Config", SettingsElement(values), KeysElement(keys), new XElement("Macros")).Save(path);
        }

        /// <summary>
        /// 改写设置与按键，保留宏记录
        /// </summary>
        public void ModifyConfig(string path, List<NewMouseEntity> keys, AdvencedSetting setting)
        {
            // The old Macros element is carried into the new document, so saved macros survive a
            // settings change.
            XElement macros = File.Exists(path) ? XElement.Load(path).Element("Macros") : null;
            new XElement("Config", SettingsElement(InitConfigArray(setting)), KeysElement(keys), macros ?? new XElement("Macros")).Save(path);
        }

        /// <summary>
        /// 替换或添加编号为id的宏记录（ID、0x00、名字字节、宏数据）；宏名另存一份，读回时用来分开名字与数据
        /// </summary>
        public void UpdateProfileMacro(string path, ArrayList record, int id)
        {
            XElement root = XElement.Load(path);
            XElement macros = root.Element("Macros");
            // Removing first makes this a replace. Every Macro element needs an ID attribute or
            // the cast throws.
            macros.Elements("Macro").Where(m => (int)m.Attribute("ID") == id).Remove();
            // Find returns a default struct when the ID is unknown, so the name falls back to
            // empty.
            string name = MacroNameList.myMouseMacroName.Find(m => m.MacroID == id).Name ?? "";
            // Bytes are stored as space-separated decimals, such as 5 0 65 0 9. Any value above
            // 255 throws in Convert.ToByte.
            macros.Add(new XElement("Macro", new XAttribute("ID", id), new XAttribute("Name", name),
                string.Join(" ", record.Cast<object>().Select(b => Convert.ToByte(b).ToString()))));
            root.Save(path);
        }

        /// <summary>
        /// 去掉编号为id的宏记录
        /// </summary>
        public void DeleteProfileMacro(string path, int id)
        {
            XElement root = XElement.Load(path);
            root.Element("Macros").Elements("Macro").Where(m => (int)m.Attribute("ID") == id).Remove();
            root.Save(path);
        }

        /// <summary>
        /// 读回配置文件：设置值与按键写入参数，返回宏（ID与名字）及其数据
        /// </summary>
        public List<KeyValuePair<MacroNameStruct, byte[]>> ReadConfig(string path, AdvencedSetting setting, List<NewMouseEntity> keys)
        {
            XElement root = XElement.Load(path);
            // Fewer than 13 values make the indexing below throw.
            int[] values = root.Element("Settings").Elements("Value").Select(v => (int)v).ToArray();
            setting.DPIOne = values[0]; setting.DPITwo = values[1]; setting.DPIThree = values[2]; setting.DPIFour = values[3];
            setting.CurrentDPILv = values[4]; setting.ReportRate = values[5]; setting.Height = values[6]; setting.HeightSwicth = values[7];
            setting.LightLEDZA = values[8]; setting.LightLEDZB = values[9]; setting.LightLogo = values[10];
            setting.DoubleClick = values[11]; setting.WheelSpeed = values[12];
            // The key list is replaced. MouseIndex and USBText are not stored, so they come back
            // as defaults.
            keys.Clear();
            foreach (XElement key in root.Element("Keys").Elements("Key"))
                keys.Add(new NewMouseEntity
                {
                    USBID = (byte)(int)key.Attribute("USBID"), byte1 = (byte)(int)key.Attribute("byte1"), byte2 = (byte)(int)key.Attribute("byte2"),
                    byte3 = (byte)(int)key.Attribute("byte3"), USBHookID = (byte)(int)key.Attribute("USBHookID"), USBName = (string)key.Attribute("USBName")
                });
            List<KeyValuePair<MacroNameStruct, byte[]>> macros = new List<KeyValuePair<MacroNameStruct, byte[]>>();
            foreach (XElement macro in root.Element("Macros").Elements("Macro"))
            {
                MacroNameStruct name = new MacroNameStruct { MacroID = (int)macro.Attribute("ID"), Name = (string)macro.Attribute("Name") };
                byte[] record = macro.Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(byte.Parse).ToArray();
                // Skips the ID, the 0x00 and the name bytes. For Name "AB" (4 bytes), record 5 0
                // 65 0 66 0 9 9 leaves 9 9. The split relies on the stored Name matching the name
                // bytes in the record.
                macros.Add(new KeyValuePair<MacroNameStruct, byte[]>(name, record.Skip(2 + Encoding.Unicode.GetByteCount(name.Name)).ToArray()));
            }
            return macros;
        }

        public void SetCurrentProfile(string db, string name)
        {
            XElement root = XElement.Load(db);
            // Does not check that the name is listed in the database.
            root.SetAttributeValue("Current", name);
            root.Save(db);
        }

        /// <summary>
        /// 从数据库中去掉配置并删除其文件
        /// </summary>
        public void DeleteProfile(string db, string name)
        {
            XElement root = XElement.Load(db);
            // Current is left unchanged, so it can still name the deleted profile.
            root.Elements("Profile").Where(p => p.Value == name).Remove();
            root.Save(db);
            // The profile's config file is the name itself, inside the database's folder.
            File.Delete(Path.Combine(Path.GetDirectoryName(db), name));
        }

        /// <summary>
        /// 当前配置文件名
        /// </summary>
        public string ReadDataBase(string db)
        {
            // Null when the attribute is missing; empty right after CreateConfigXML made the file.
            return (string)XElement.Load(db).Attribute("Current");
        }

        public List<string> GetProfileList(string db)
        {
            return XElement.Load(db).Elements("Profile").Select(p => p.Value).ToList();
        }

        private static XElement SettingsElement(ArrayList values)
        {
            return new XElement("Settings", values.Cast<object>().Select(v => new XElement("Value", v)));
        }

        private static XElement KeysElement(List<NewMouseEntity> keys)
        {
            // A null USBName is saved as empty, so ReadConfig returns "" instead of null.
            return new XElement("Keys", keys.Select(k => new XElement("Key",
                new XAttribute("USBID", k.USBID), new XAttribute("byte1", k.byte1), new XAttribute("byte2", k.byte2),
                new XAttribute("byte3", k.byte3), new XAttribute("USBHookID", k.USBHookID), new XAttribute("USBName", k.USBName ?? ""))));
        }
        #endregion

        /// <summary>
        /// NewsTask的一轮（与主界面 Reflectiondll 的一次轮询相同）：有新任务时在界面线程上打开它
        /// </summary>
        public void CheckNews(Form owner)
        {
            // Runs on the calling thread, including the network request, and rereads the driver
            // settings on each call. Invoke then waits while the owner's thread runs ShowTask.
            Common.Entity.TaskEntity task = new AutoUpdateServer.Up().CheckNews();
            if (task.GetNews)
                owner.Invoke(new EventHandler(delegate { FL600.G91TaskForm.ShowTask(task); }));
        }
    }
}
