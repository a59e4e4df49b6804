/*
 * Exercises the macro editor end to end: recording key steps, naming and saving, binding a saved
 * macro to a mouse key, reading a macro back and deleting it. Results are checked in three places.
 * They are the in-memory MacroNameList, the profile file read back through MyXML, and the
 * simulated mouse, which keeps names and steps by macro ID and the key table in its settings.
 * Press and Type reach the editor differently. Press calls the form's key handlers directly, while
 * Type feeds raw key messages to a control the way a keyboard would.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using HidApi;
using LORVEZA.Mouse;
using LORVEZA.小界面;
using Xunit;
using static LORVEZA.Tests.Window;

namespace LORVEZA.Tests
{
    /// <summary>
    /// The macro editor (宏设置).
    /// </summary>
    [Collection("main window")]
    public class MacroTests
    {
        /// <summary>Opens 宏设置, runs the action in it, then closes it.</summary>
        private static void InEditor(LORVEZA_Mouse form, Action<G91MacroEdit> action)
        {
            // The handler is registered before btnMacro_Click opens the editor, so the action runs
            // while it is open.
            WhenOpen<G91MacroEdit>(editor => { action(editor); editor.Close(); });
            Call(form, "btnMacro_Click", null, EventArgs.Empty);
        }

        private static void Press(G91MacroEdit editor, params Keys[] keys)
        {
            foreach (Keys key in keys)
            {
                // Each key gives two steps, a press and then a release.
                Call(editor, "G91MacroEdit_KeyDown", editor, new KeyEventArgs(key));
                Call(editor, "G91MacroEdit_KeyUp", editor, new KeyEventArgs(key));
            }
        }

        /// <summary>The key messages Windows sends the focused control: WM_KEYDOWN, WM_CHAR, WM_KEYUP.</summary>
        private static void Type(Control focused, params Keys[] keys)
        {
            foreach (Keys key in keys)
                foreach (int message in new[] { 0x100, 0x102, 0x101 })
                    Call(focused, "WndProc", Message.Create(focused.Handle, message, new IntPtr(message == 0x102 ? char.ToLower((char)key) : (int)key), IntPtr.Zero));
        }

        private static void Record(G91MacroEdit editor, string name, params Keys[] keys)
        {
            // The name is set before btnNew, which is where an empty name is refused, as the
            // notice test shows.
            Get<TextBox>(editor, "txtName").Text = name;
            Click(editor, "btnNew_MouseUp", null);
            Click(editor, "btnRecord_MouseUp", null);
            Press(editor, keys);
            Click(editor, "btnSave_MouseUp", null);
        }

        /// <summary>The macro directory as the mouse itself lists it now.</summary>
        private static List<MacroNameStruct> MouseDirectory()
        {
            // No macro recorded in these tests gets ID 99, so once this sentinel is gone the list
            // has been rebuilt from the mouse's answer.
            MacroNameList.myMouseMacroName.Clear();
            MacroNameList.myMouseMacroName.Add(new MacroNameStruct { MacroID = 99, Name = "?" });
            DeviceInfo._findHidBll._myHid.GetMacro();
            WaitFor(() => !MacroNameList.myMouseMacroName.Exists(m => m.MacroID == 99));
            // The simulated mouse answers 07 02 with one report per macro, so the pause lets the
            // later ones arrive after the first has replaced the list.
            Pump(700);
            return MacroNameList.myMouseMacroName.ToList();
        }

        /// <summary>Binds the key behind a button to the named macro and applies.</summary>
        private static void BindAndApply(LORVEZA_Mouse form, string button, string macro)
        {
            WhenOpen<G91FuctionSetting>(dialog =>
            {
                MyComoBoxEx macros = Get<MyComoBoxEx>(dialog, "myComMacro");
                macros.SelectedIndex = macros.Items.IndexOf(macro);
                Click(dialog, "btnOk_MouseUp", null);
            });
            // The shared click handler picks the key from its sender, so the target button is
            // passed as the sender.
            Click(form, "btnUSB2_MouseClick", Get<ImageButton>(form, button));
            // Apply brings up a message, which is registered for before the click and only closed.
            WhenOpen<G91Message>(message => message.Close());
            Click(form, "Apply_MouseClick", null);
        }

        [Fact]
        public void ANewRecordedMacroReachesTheMouseTheProfileAndTheKeyDialog()
        {
            LORVEZA_Mouse form = StartWithMouse();

            InEditor(form, editor => Record(editor, "连击", Keys.A, Keys.B));

            // The first macro on a mouse with no macros gets ID 1.
            Assert.Contains(MacroNameList.myMouseMacroName, m => m.MacroID == 1 && m.Name == "连击");
            KeyValuePair<MacroNameStruct, byte[]> saved = new MyXML().ReadConfig(DeviceInfo.m_sCurConfigFile, new AdvencedSetting(), new List<NewMouseEntity>()).Single();
            Assert.Equal("连击", saved.Key.Name);
            // Each saved step is four bytes, of which the first two are checked: 1 and the key for
            // the press, 2 and the key for the release, for A and then B.
            Assert.Equal(new byte[] { 1, (byte)Keys.A, 2, (byte)Keys.A, 1, (byte)Keys.B, 2, (byte)Keys.B }, saved.Value.Where((b, i) => i % 4 < 2));
            BindAndApply(form, "btnUSB8", "连击");
            Assert.Equal("连击", Get<ImageButton>(form, "btnUSB8").Text);
            byte[] stored = ReadFromMouse();
            // Settings begin at report byte 3 and the key table at settings byte 15, so byte 18
            // starts the first key entry and 4 * 7 skips to the eighth, btnUSB8's; its second byte
            // is the macro's ID 1.
            Assert.Equal(new byte[] { 255, 1 }, stored.Skip(18 + 4 * 7).Take(2));
            Assert.Equal(new[] { "连击" }, MouseDirectory().Select(m => m.Name));
        }

        [Fact]
        public void RecordingTakesTheTypedKeysAsStepsAndNotIntoTheName()
        {
            LORVEZA_Mouse form = StartWithMouse();
            string name = null;
            int steps = 0;

            InEditor(form, editor =>
            {
                TextBox box = Get<TextBox>(editor, "txtName");
                box.Text = "test1";
                Click(editor, "btnNew_MouseUp", null);
                Click(editor, "btnRecord_MouseUp", null);
                Type(box, Keys.A, Keys.B, Keys.C);
                name = box.Text;
                steps = Get<ListBox>(editor, "lstSteps").Items.Count;
            });

            Assert.Equal("test1", name);
            // Three typed keys give six steps, a press and a release each, while the name box
            // keeps its text.
            Assert.Equal(6, steps);
        }

        [Fact]
        public void AnEmptyNameOrASixteenthStepGetsANoticeAndNothingIsSaved()
        {
            LORVEZA_Mouse form = StartWithMouse();
            List<string> notices = new List<string>();

            InEditor(form, editor =>
            {
                WhenOpen<G91Message>(message => { notices.Add(Get<Label>(message, "labText").Text); message.Close(); });
                Get<TextBox>(editor, "txtName").Text = "";
                Click(editor, "btnNew_MouseUp", null);
                // The second name is two characters, within the 1 to 8 the first notice asks for.
                Get<TextBox>(editor, "txtName").Text = "长宏";
                Click(editor, "btnNew_MouseUp", null);
                Click(editor, "btnRecord_MouseUp", null);
                // Seven keys make 14 steps, and the KeyDown for H below is the 15th.
                Press(editor, Keys.A, Keys.B, Keys.C, Keys.D, Keys.E, Keys.F, Keys.G);
                Call(editor, "G91MacroEdit_KeyDown", editor, new KeyEventArgs(Keys.H));
                // H's release would be the 16th step, so the notice comes from that call and its
                // handler is set just before it.
                WhenOpen<G91Message>(message => { notices.Add(Get<Label>(message, "labText").Text); message.Close(); });
                Call(editor, "G91MacroEdit_KeyUp", editor, new KeyEventArgs(Keys.H));
                Assert.Equal(15, Get<ListBox>(editor, "lstSteps").Items.Count);
            });

            Assert.Equal(new[] { "请输入1到8个字的宏名！", "宏最多15步！" }, notices);
            // Neither attempt was saved, so nothing is listed locally or on the mouse.
            Assert.Empty(MacroNameList.myMouseMacroName);
            Assert.Empty(MouseDirectory());
        }

        [Fact]
        public void SelectingAMacroShowsItsStepsAsReadFromTheMouse()
        {
            LORVEZA_Mouse form = StartWithMouse();
            InEditor(form, editor => Record(editor, "两步", Keys.Q));
            // Refreshes the directory from the mouse so the editor lists the new macro at index 0.
            MouseDirectory();
            string[] shown = null;

            InEditor(form, editor =>
            {
                Get<MyComoBoxEx>(editor, "myComMacro").SelectedIndex = 0;
                ListBox steps = Get<ListBox>(editor, "lstSteps");
                // The steps come from the mouse after the selection, so the count is waited for.
                WaitFor(() => steps.Items.Count == 2);
                // The first four characters are the action word, a space and the key; the rest of
                // each line is not compared.
                shown = steps.Items.Cast<string>().Select(s => s.Substring(0, 4)).ToArray();
            });

            Assert.Equal(new[] { "按下 Q", "松开 Q" }, shown);
        }

        [Fact]
        public void DeleteDropsTheMacroFromTheMouseAndTheProfileAndPutsItsKeyBackOnTheFactoryFunction()
        {
            LORVEZA_Mouse form = StartWithMouse();
            InEditor(form, editor => Record(editor, "删我", Keys.Z));
            // Binding first puts the macro on the eighth key, so the delete has a key binding to
            // undo.
            BindAndApply(form, "btnUSB8", "删我");

            InEditor(form, editor =>
            {
                Get<MyComoBoxEx>(editor, "myComMacro").SelectedIndex = 0;
                Click(editor, "btnDelete_MouseUp", null);
            });

            // Scrolling up is that key's factory function; the label changes once the program has
            // handled the delete.
            Assert.True(WaitFor(() => Get<ImageButton>(form, "btnUSB8").Text == "向上滚动"));
            Assert.Empty(MacroNameList.myMouseMacroName);
            // Same offset as in the first test; 213, 0 is the factory entry, which replaces the
            // macro binding 255, 1.
            Assert.Equal(new byte[] { 213, 0 }, ReadFromMouse().Skip(18 + 4 * 7).Take(2));
            Assert.Empty(MouseDirectory());
            List<NewMouseEntity> profileKeys = new List<NewMouseEntity>();
            // ReadConfig must return no macros while filling the key list, whose eighth entry is
            // back on 213 as well.
            Assert.Empty(new MyXML().ReadConfig(DeviceInfo.m_sCurConfigFile, new AdvencedSetting(), profileKeys));
            Assert.Equal(213, profileKeys[7].USBID);
        }
    }
}
