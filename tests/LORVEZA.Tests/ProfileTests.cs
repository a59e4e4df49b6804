/*
 * The main window keeps its settings in XML profiles under MyXML.XMLFolderDir and records the
 * current profile's file name in a data file that ReadDataBase reads. The tests drive the window
 * and its G91ConfigSetting dialog (New, Use, Delete), then read the files straight back with
 * MyXML. ReadConfig fills a settings object and a key list and returns the stored macros as name
 * and step pairs. Window.Start deletes the profile folder unless keepProfiles is set, so a first
 * start with the mouse writes 配置_1.xml from the mouse. The last test calls the MyXML writers
 * directly, with no window.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Common;
using HidApi;
using LORVEZA.Mouse;
using LORVEZA.小界面;
using Xunit;
using static LORVEZA.Tests.Window;

namespace LORVEZA.Tests
{
    /// <summary>
    /// Profiles: the files the main window writes and the 配置 dialog.
    /// </summary>
    [Collection("main window")]
    public class ProfileTests
    {
        /// <summary>
        /// Only its folder paths and its file reading and writing methods are used.
        /// </summary>
        private static readonly MyXML Xml = new MyXML();

        private static string Profile(string name)
        {
            return Path.Combine(Xml.XMLFolderDir, name);
        }

        /// <summary>
        /// ReadConfig fills the setting it is given, so a caller passes one in to inspect the DPI
        /// values read along with the keys.
        /// </summary>
        private static List<NewMouseEntity> KeysOf(string name, AdvencedSetting setting = null)
        {
            List<NewMouseEntity> keys = new List<NewMouseEntity>();
            Xml.ReadConfig(Profile(name), setting ?? new AdvencedSetting(), keys);
            return keys;
        }

        private static void Apply(LORVEZA_Mouse form)
        {
            // The message that follows Apply is modal, so it is closed as soon as it opens.
            WhenOpen<G91Message>(message => message.Close());
            Click(form, "Apply_MouseClick", null);
        }

        /// <summary>Opens 配置 and runs the action in it before it closes.</summary>
        private static void InConfig(LORVEZA_Mouse form, System.Action<G91ConfigSetting> action)
        {
            // The action runs inside the modal dialog, and closing the dialog is what lets the
            // Click below return.
            WhenOpen<G91ConfigSetting>(dialog => { action(dialog); dialog.Close(); });
            Click(form, "btnMouseSetting_MouseClick", null);
        }

        private static void Choose(G91ConfigSetting dialog, string name)
        {
            MyComoBoxEx list = Get<MyComoBoxEx>(dialog, "myComConfig");
            // Items show names without .xml, and the current one carries a suffix, as in "配置_2
            // (当前)", hence StartsWith on the bare name. With no match FindIndex gives -1, which
            // clears the selection.
            list.SelectedIndex = list.Items.Cast<string>().ToList().FindIndex(item => item.StartsWith(Path.GetFileNameWithoutExtension(name)));
        }

        [Fact]
        public void TheFirstStartWritesTheProfileFromTheMouseAndALaterStartKeepsIt()
        {
            LORVEZA_Mouse form = StartWithMouse();

            // After the first start, profile 1 is current and holds the factory key codes and raw
            // DPI 8 for the fourth level.
            Assert.Equal("配置_1.xml", Xml.ReadDataBase(Xml.DataBaseFileDir));
            AdvencedSetting setting = new AdvencedSetting();
            Assert.Equal(new byte[] { 208, 209, 210, 212, 211, 219, 218, 213, 214 }, KeysOf("配置_1.xml", setting).Select(k => k.USBID));
            Assert.Equal(8, setting.DPIFour);

            EditKeyToCopy(form, "btnUSB3");
            Apply(form);
            // keepProfiles leaves the folder in place, so this start finds 配置_1.xml already there
            // instead of writing a new one.
            StartWithMouse(null, true);
            Assert.Equal(225, KeysOf("配置_1.xml")[2].USBID);
        }

        [Fact]
        public void ApplySavesTheKeysAndSettingsInTheCurrentProfile()
        {
            LORVEZA_Mouse form = StartWithMouse();
            EditKeyToCopy(form, "btnUSB9");
            Click(form, "labDPIX2_MouseDown", null);

            Apply(form);

            AdvencedSetting setting = new AdvencedSetting();
            Assert.Equal(225, KeysOf("配置_1.xml", setting)[8].USBID);
            // labDPIX2 made level index 1 current, and Apply stores it with the keys.
            Assert.Equal(1, setting.CurrentDPILv);
        }

        [Fact]
        public void AMacroReadFromTheMouseLandsInTheCurrentProfile()
        {
            LORVEZA_Mouse form = StartWithMouse();
            byte[] name = Encoding.Unicode.GetBytes("连发");
            byte[] store = new byte[65] ;
            // Name record for macro 3 (07 04, id, byte length, UTF-16 name). It is followed by the
            // steps record 07 05, id, step byte count 8, and the eight step bytes checked below.
            new byte[] { 0x07, 0x04, 3, (byte)name.Length }.Concat(name).ToArray().CopyTo(store, 1);
            DeviceInfo._findHidBll._myHid.SendToDevice64(store);
            byte[] steps = new byte[65];
            new byte[] { 0x07, 0x05, 3, 8, 1, 0x41, 0, 50, 2, 0x41, 0, 20 }.CopyTo(steps, 1);
            DeviceInfo._findHidBll._myHid.SendToDevice64(steps);

            SimulatedMouse.Command("unplug");
            Pump(300);
            SimulatedMouse.Command("plug");
            // The macro lands in the file as an element with ID="3"; waiting on the file text
            // avoids timing the reread after the plug.
            Assert.True(WaitFor(() => File.ReadAllText(Profile("配置_1.xml")).Contains("ID=\"3\"")));

            // Single requires exactly one macro in the profile.
            KeyValuePair<MacroNameStruct, byte[]> macro = Xml.ReadConfig(Profile("配置_1.xml"), new AdvencedSetting(), new List<NewMouseEntity>()).Single();
            Assert.Equal("连发", macro.Key.Name);
            Assert.Equal(new byte[] { 1, 0x41, 0, 50, 2, 0x41, 0, 20 }, macro.Value);
        }

        [Fact]
        public void NewSavesTheWindowAsTheNextProfileAndMarksIt()
        {
            LORVEZA_Mouse form = StartWithMouse();
            EditKeyToCopy(form, "btnUSB3");
            string[] listed = null;

            InConfig(form, dialog =>
            {
                // New saves the window's state, including the unapplied 复制 on key 2, as 配置_2 and
                // makes it current, while 配置_1 keeps 210.
                Click(dialog, "btnNew_MouseUp", null);
                listed = Get<MyComoBoxEx>(dialog, "myComConfig").Items.Cast<string>().ToArray();
            });

            Assert.Equal(new[] { "配置_1", "配置_2 (当前)" }, listed);
            Assert.Equal(225, KeysOf("配置_2.xml")[2].USBID);
            Assert.Equal(210, KeysOf("配置_1.xml")[2].USBID);
        }

        [Fact]
        public void UseWritesTheChosenProfileToTheMouseAndTheWindowShowsIt()
        {
            LORVEZA_Mouse form = StartWithMouse();
            EditKeyToCopy(form, "btnUSB3");
            InConfig(form, dialog => Click(dialog, "btnNew_MouseUp", null));
            MacroNameList.myMouseMacroName.Add(new MacroNameStruct { MacroID = 4, Name = "宏四" });
            // A profile macro record: id, 0, the UTF-16 name, then the step bytes. The last test
            // uses the same layout.
            ArrayList record = new ArrayList { (byte)4, (byte)0 };
            record.AddRange(Encoding.Unicode.GetBytes("宏四"));
            record.AddRange(new byte[] { 1, 0x42, 0, 10, 2, 0x42, 0, 10 });
            Xml.UpdateProfileMacro(Profile("配置_2.xml"), record, 4);
            // Switching to 配置_1 first makes the later switch to 配置_2 a real change that the window
            // must show.
            InConfig(form, dialog => { Choose(dialog, "配置_1.xml"); Click(dialog, "btnUse_MouseUp", null); });
            Assert.True(WaitFor(() => Get<ImageButton>(form, "btnUSB3").Text == "中键"));

            InConfig(form, dialog => { Choose(dialog, "配置_2.xml"); Click(dialog, "btnUse_MouseUp", null); });

            Assert.True(WaitFor(() => Get<ImageButton>(form, "btnUSB3").Text == "复制"));
            Assert.Equal("配置_2.xml", Xml.ReadDataBase(Xml.DataBaseFileDir));
            Assert.EndsWith("配置_2.xml", DeviceInfo.m_sCurConfigFile);
            // Using the profile also registers its macro names.
            Assert.Contains(MacroNameList.myMouseMacroName, m => m.MacroID == 4 && m.Name == "宏四");
        }

        [Fact]
        public void DeleteRemovesAnotherProfileButRefusesTheCurrentOne()
        {
            LORVEZA_Mouse form = StartWithMouse();
            // After New, 配置_2 is the current profile, so the first delete below is refused and the
            // second removes 配置_1.
            InConfig(form, dialog => Click(dialog, "btnNew_MouseUp", null));
            string refusal = null;
            // WhenOpen acts only once, on the first message, which is the refusal.
            WhenOpen<G91Message>(message => { refusal = Get<System.Windows.Forms.Label>(message, "labText").Text; message.Close(); });

            InConfig(form, dialog =>
            {
                Choose(dialog, "配置_2.xml");
                Click(dialog, "btnDelete_MouseUp", null);
                Choose(dialog, "配置_1.xml");
                Click(dialog, "btnDelete_MouseUp", null);
            });

            Assert.Equal("当前使用的配置不能删除！", refusal);
            Assert.True(File.Exists(Profile("配置_2.xml")));
            Assert.False(File.Exists(Profile("配置_1.xml")));
            Assert.Equal(new[] { "配置_2.xml" }, Xml.GetProfileList(Xml.DataBaseFileDir));
        }

        [Fact]
        public void ADeletedFirstProfileComesBackWithoutTakingOverTheCurrentOne()
        {
            LORVEZA_Mouse form = StartWithMouse();
            InConfig(form, dialog => Click(dialog, "btnNew_MouseUp", null));
            InConfig(form, dialog => { Choose(dialog, "配置_1.xml"); Click(dialog, "btnDelete_MouseUp", null); });

            // btnHY rereads the mouse and writes 配置_1.xml again without making it current.
            Click(form, "btnHY_MouseClick", null);
            Assert.True(WaitFor(() => File.Exists(Profile("配置_1.xml"))));
            EditKeyToCopy(form, "btnUSB3");
            Apply(form);

            Assert.Equal("配置_2.xml", Xml.ReadDataBase(Xml.DataBaseFileDir));
            Assert.Equal(225, KeysOf("配置_2.xml")[2].USBID);
            Assert.Equal(210, KeysOf("配置_1.xml")[2].USBID);
        }

        [Fact]
        public void ModifyConfigKeepsTheMacroRecordsAndAMacroIsReplacedNotAddedTwice()
        {
            // No window is started here, so the folder may not exist yet.
            Directory.CreateDirectory(Xml.XMLFolderDir);
            string path = Profile("配置_9.xml");
            // Nine keys with the codes 208 to 216.
            List<NewMouseEntity> keys = Enumerable.Range(0, 9).Select(i => new NewMouseEntity { USBID = (byte)(208 + i) }).ToList();
            Xml.WriteConfigDetail(path, Xml.InitConfigArray(new AdvencedSetting()), keys);
            MacroNameList.myMouseMacroName.Clear();
            MacroNameList.myMouseMacroName.Add(new MacroNameStruct { MacroID = 2, Name = "A" });
            // Two records for macro 2, the second with three more step bytes; the profile must end
            // up with only the second.
            Xml.UpdateProfileMacro(path, new ArrayList { (byte)2, (byte)0, (byte)'A', (byte)0, (byte)1 }, 2);
            Xml.UpdateProfileMacro(path, new ArrayList { (byte)2, (byte)0, (byte)'A', (byte)0, (byte)1, (byte)0x41, (byte)0, (byte)5 }, 2);

            keys[0].USBID = 225;
            // ModifyConfig rewrites the keys and settings, and the macro record must survive it.
            Xml.ModifyConfig(path, keys, new AdvencedSetting { DPIOne = 7 });

            AdvencedSetting setting = new AdvencedSetting();
            List<NewMouseEntity> read = new List<NewMouseEntity>();
            KeyValuePair<MacroNameStruct, byte[]> macro = Xml.ReadConfig(path, setting, read).Single();
            // The steps are the record after id, 0 and the two name bytes 'A', 0.
            Assert.Equal(new byte[] { 1, 0x41, 0, 5 }, macro.Value);
            Assert.Equal(225, read[0].USBID);
            Assert.Equal(7, setting.DPIOne);
        }
    }
}
