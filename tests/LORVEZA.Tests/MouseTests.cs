/*
 * Each test starts a fresh LORVEZA_Mouse window through the Window helpers and then acts on it as
 * a user or the device would. Private handlers are invoked by reflection with Click, and modal
 * dialogs are answered by a WhenOpen callback registered before the click that opens them.
 * SimulatedMouse.Command sends the "dpi", "plug" and "unplug" events, and WaitFor and Pump run the
 * message loop so those events reach the window before the assertions. Results are read from
 * control texts, highlight pixels, the window's key list and the settings report that
 * ReadFromMouse fetches, whose key table starts at byte 18 with four bytes per key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.HID;
using HidApi;
using LORVEZA.Mouse;
using LORVEZA.小界面;
using Xunit;
using static LORVEZA.Tests.Window;

namespace LORVEZA.Tests
{
    /// <summary>
    /// The main window's jobs on the simulated mouse, through HIDCommonClass.
    /// </summary>
    [Collection("main window")]
    public class MouseTests
    {
        /// <summary>
        /// Key buttons in screen order. Each btnUSBn shows key index n-1 of MyMouseEntitysList and
        /// the report, except btnUSB6 and btnUSB7, which show indices 6 and 5, as the parser test
        /// bears out.
        /// </summary>
        private static readonly string[] Buttons = { "btnUSB1", "btnUSB2", "btnUSB3", "btnUSB4", "btnUSB5", "btnUSB6", "btnUSB7", "btnUSB8", "btnUSB9" };
        /// <summary>
        /// Texts the nine buttons show after a start or after Default, in Buttons order. The codes
        /// behind them by report index are 208, 209, 210, 212, 211, 219, 218, 213, 214.
        /// </summary>
        private static readonly string[] FactoryNames = { "左键", "右键", "中键", "前进", "后退", "DPI+", "DPI-", "向上滚动", "向下滚动" };

        /// <summary>
        /// The one HIDCommonClass instance every test reaches; its fields, such as MyCurrentVer and
        /// isLoadComm, keep their values from one test to the next.
        /// </summary>
        private static HIDCommonClass Hid { get { return DeviceInfo._findHidBll._myHid; } }

        private static string[] KeyTexts(LORVEZA_Mouse form)
        {
            return Buttons.Select(b => Get<ImageButton>(form, b).Text).ToArray();
        }

        private static bool OverlayInFront(LORVEZA_Mouse form)
        {
            // In a WinForms control collection, index 0 is the frontmost control and Count - 1 the
            // backmost. The no-driver picture therefore counts as covering the window unless it
            // sits at the very back: with 20 controls, index 19 gives false.
            return form.Controls.GetChildIndex(Get<PictureBox>(form, "NoFindDriver")) < form.Controls.Count - 1;
        }

        [Fact]
        public void StartsOnTheMouseWithItsFactorySettings()
        {
            LORVEZA_Mouse form = StartWithMouse();

            Assert.False(OverlayInFront(form));
            // The FW part comes from the mouse's FWver, one hex digit per part (see the last
            // test).
            Assert.Equal("驱动V1.3 ,FW2.1.3", Get<Label>(form, "labVer").Text);
            Assert.Equal(FactoryNames, KeyTexts(form));
            // Labels show the raw levels 2, 4, 6, 8 (written back by Default below) at 250 per
            // step, so raw 2 shows as 500.
            Assert.Equal(new[] { "500", "1000", "1500", "2000" }, new[] { 1, 2, 3, 4 }.Select(i => Get<Label>(form, "labDPIX" + i).Text));
            // Level index 3 is the factory current level, so the fourth label carries the
            // highlight image.
            Assert.Equal(new[] { false, false, false, true }, new[] { 1, 2, 3, 4 }.Select(i => Highlighted(Get<Label>(form, "labDPIX" + i))));
        }

        [Fact]
        public void TheDpiButtonOnTheMouseSelectsItsLevel()
        {
            LORVEZA_Mouse form = StartWithMouse();

            // Levels count from 0, so "dpi 1" selects the second level. The window learns of it
            // through its DPI event, hence the wait.
            SimulatedMouse.Command("dpi 1");
            Assert.True(WaitFor(() => form.MyAdvenced.CurrentDPILv == 1));

            Assert.Equal(new[] { false, true, false, false }, new[] { 1, 2, 3, 4 }.Select(i => Highlighted(Get<Label>(form, "labDPIX" + i))));
            // The trackbar takes the raw value of the selected level; the second level's factory
            // raw value is 4.
            Assert.Equal(4, Get<TrackBar>(form, "DPIX1").Value);
        }

        [Fact]
        public void EditingAKeyShowsItsNewFunctionButNeverTakesTheLastLeftClick()
        {
            LORVEZA_Mouse form = StartWithMouse();

            EditKeyToCopy(form, "btnUSB2");
            Assert.Equal("复制", Get<ImageButton>(form, "btnUSB2").Text);
            // Index 1 is the btnUSB2 key, and 225 is the code the hot-key entry 复制 stores.
            Assert.Equal(225, form.MyMouseEntitysList[1].USBID);

            string guard = null;
            WhenOpen<G91Message>(message => { guard = Get<Label>(message, "labText").Text; message.Close(); });
            // btnUSB2_MouseClick serves every key button, and the sender picks the key. btnUSB1
            // holds the only left click, so the handler shows the guard message instead of the key
            // dialog and the key keeps 左键.
            Click(form, "btnUSB2_MouseClick", Get<ImageButton>(form, "btnUSB1"));
            Assert.Equal("温馨提示，请至少保留一个左键！", guard);
            Assert.Equal("左键", Get<ImageButton>(form, "btnUSB1").Text);
        }

        [Fact]
        public void TheKeyDialogCancelLeavesTheKeyAsItWasAndOkKeepsTheStoredMacroMode()
        {
            LORVEZA_Mouse form = StartWithMouse();
            NewMouseEntity key = form.MyMouseEntitysList[2];
            // Nonzero extra bytes show that Cancel restores them as well as the code.
            key.byte1 = 1; key.byte2 = 2; key.byte3 = 3;
            WhenOpen<G91FuctionSetting>(dialog =>
            {
                Get<MyComoBoxEx>(dialog, "myComHot").SelectedIndex = 0;
                // The hot-key choice made just before Cancel must be dropped: the key keeps its
                // factory code 210 and its bytes 1, 2, 3.
                Click(dialog, "btnCanel_MouseUp", null);
            });
            Click(form, "btnUSB2_MouseClick", Get<ImageButton>(form, "btnUSB3"));
            Assert.Equal(new byte[] { 210, 1, 2, 3 }, new[] { key.USBID, key.byte1, key.byte2, key.byte3 });

            // Macro 5 needs a name entry for the dialog to show the key as bound to it.
            MacroNameList.myMouseMacroName.Add(new MacroNameStruct { MacroID = 5, Name = "连发" });
            // Code 254 with the macro number in byte1 binds the key to macro 5. Codes 253 and 255
            // also bind macros in the other tests, so OK without changes must keep 254 rather than
            // switch to another of them.
            key.USBID = 254;
            key.byte1 = key.USBHookID = 5;
            WhenOpen<G91FuctionSetting>(dialog => Click(dialog, "btnOk_MouseUp", null));
            Click(form, "btnUSB2_MouseClick", Get<ImageButton>(form, "btnUSB3"));
            Assert.Equal(new byte[] { 254, 5 }, new[] { key.USBID, key.byte1 });
        }

        [Fact]
        public void ApplyWritesTheSettingsToTheMouseAndSaysSo()
        {
            LORVEZA_Mouse form = StartWithMouse();
            EditKeyToCopy(form, "btnUSB3");
            // labDPIX2 selects level index 1, which Apply writes to report byte 8.
            Click(form, "labDPIX2_MouseDown", null);

            string notice = null;
            WhenOpen<G91Message>(message => { notice = Get<Label>(message, "labText").Text; message.Close(); });
            Click(form, "Apply_MouseClick", null);

            Assert.Equal("设置成功！", notice);
            byte[] stored = ReadFromMouse();
            Assert.Equal(1, stored[8]);
            // 18 + 2 * 4 = 26, the first byte of key index 2 (btnUSB3).
            Assert.Equal(225, stored[18 + 2 * 4]);
        }

        [Fact]
        public void OldFirmwareTakesTheKeyTableThatApplyWrites()
        {
            // "old" resets SimulatedMouse into its old-firmware mode.
            LORVEZA_Mouse form = StartWithMouse("old");
            EditKeyToCopy(form, "btnUSB3");

            WhenOpen<G91Message>(message => message.Close());
            Click(form, "Apply_MouseClick", null);

            byte[] stored = ReadFromMouse();
            // Keys 0 and 1 keep 208 and 209 while key 2 gets 225, so the mouse takes the whole
            // table Apply writes, not just the changed key.
            Assert.Equal(new byte[] { 208, 209, 225 }, new[] { stored[18], stored[18 + 4], stored[18 + 2 * 4] });
        }

        [Fact]
        public void CancelShowsTheMouseSettingsAgain()
        {
            LORVEZA_Mouse form = StartWithMouse();
            EditKeyToCopy(form, "btnUSB3");
            Click(form, "labDPIX1_MouseDown", null);

            // btnHY reads the settings back from the mouse, so both unapplied edits vanish: the
            // current level is 3 again and key 2 has code 210 again.
            Click(form, "btnHY_MouseClick", null);
            Assert.True(WaitFor(() => Get<ImageButton>(form, "btnUSB3").Text == "中键"));

            Assert.Equal(3, form.MyAdvenced.CurrentDPILv);
            Assert.Equal(210, form.MyMouseEntitysList[2].USBID);
        }

        [Fact]
        public void DefaultPutsTheFactorySettingsOnTheWindowAndApplyWritesThem()
        {
            LORVEZA_Mouse form = StartWithMouse();
            EditKeyToCopy(form, "btnUSB4");
            // Changed on the settings object so that Default has a changed DPI value to reset.
            form.MyAdvenced.DPIOne = 9;
            Click(form, "labDPIX1_MouseDown", null);

            Click(form, "btnRestore_MouseClick", null);
            Assert.Equal(FactoryNames, KeyTexts(form));
            Assert.Equal(new[] { "500", "1000", "1500", "2000" }, new[] { 1, 2, 3, 4 }.Select(i => Get<Label>(form, "labDPIX" + i).Text));
            Assert.True(Highlighted(Get<Label>(form, "labDPIX4")));

            WhenOpen<G91Message>(message => message.Close());
            Click(form, "Apply_MouseClick", null);
            byte[] stored = ReadFromMouse();
            // Bytes 3 to 8 hold the 0xa5 marker, the four raw DPI levels and the current level 3.
            Assert.Equal(new byte[] { 0xa5, 2, 4, 6, 8, 3 }, stored.Skip(3).Take(6));
            // Factory code of each key index. Indices 3 and 4 hold 212 and 211, and indices 5 and
            // 6 hold 219 and 218, so the codes do not ascend with the index.
            Assert.Equal(new byte[] { 208, 209, 210, 212, 211, 219, 218, 213, 214 }, Enumerable.Range(0, 9).Select(i => stored[18 + 4 * i]));
        }

        [Fact]
        public void UnplugClosesTheDialogsBehindTheOverlayAndPlugBringsTheSettingsBack()
        {
            LORVEZA_Mouse form = StartWithMouse();

            // Unplug is sent while the key dialog is open, and the Click below returns only once
            // the window's unplug handling has taken the dialog down.
            WhenOpen<G91FuctionSetting>(dialog => SimulatedMouse.Command("unplug"));
            Click(form, "btnUSB2_MouseClick", Get<ImageButton>(form, "btnUSB2"));
            Assert.True(form.MyFuction.IsDisposed || !form.MyFuction.Visible);
            Assert.True(OverlayInFront(form));

            SimulatedMouse.Command("plug");
            Assert.True(WaitFor(() => !OverlayInFront(form)));
            // isLoadComm stays true while the window reloads from the mouse after the plug; the
            // pump then lets the settings reports apply.
            Assert.True(WaitFor(() => !Hid.isLoadComm));
            Pump(800);
            Assert.Equal(FactoryNames, KeyTexts(form));
        }

        [Fact]
        public void AMousePluggedInAfterAStartWithoutOneIsFoundAndNoMouseIsNoOldMouse()
        {
            // Hid outlives each window, so its version is set back to One here.
            Hid.MyCurrentVer = HIDCommonClass.CurrentVer.One;   // as in a new process
            // "none" starts with no mouse attached.
            LORVEZA_Mouse form = Start("none");
            SetAutoUpdate(true);
            bool prompted = false;
            WhenOpen<LORVEZA.FW.G91UpdateShow>(prompt => { prompted = true; prompt.Close(); });
            // With auto-update on and no mouse, the firmware prompt G91UpdateShow must not open,
            // either now or after the plug.
            form.GetUPUserInfro();

            SimulatedMouse.Command("plug");
            Assert.True(WaitFor(() => !OverlayInFront(form)));
            Assert.True(WaitFor(() => !Hid.isLoadComm));
            Pump(800);
            Assert.Equal(FactoryNames, KeyTexts(form));
            Assert.Equal("驱动V1.3 ,FW2.1.3", Get<Label>(form, "labVer").Text);
            Assert.False(prompted);
        }

        [Fact]
        public void AKeyBoundToAMacroShowsTheMacroName()
        {
            LORVEZA_Mouse form = StartWithMouse();
            byte[] name = System.Text.Encoding.Unicode.GetBytes("连发");
            byte[] store = new byte[65];
            // A macro-name record: 07 04, macro 5, the name length in bytes (two UTF-16 characters
            // make 4), then the name from byte 5. Byte 0 stays 0.
            store[1] = 0x07; store[2] = 0x04; store[3] = 5; store[4] = (byte)name.Length;
            name.CopyTo(store, 5);
            Hid.SendToDevice64(store);
            byte[] settings = ReadFromMouse();
            // Turns the 15 01 reply into 15 02, so the edited table is sent back to the mouse.
            settings[2] = 0x02;
            // Key index 7 (btnUSB8) gets macro code 255, with macro 5 in its next byte.
            settings[18 + 4 * 7] = 255;
            settings[18 + 4 * 7 + 1] = 5;
            Hid.SendToDevice64(settings);

            // Unplug and plug make the window read its settings and macro names from the mouse
            // again.
            SimulatedMouse.Command("unplug");
            Pump(300);
            SimulatedMouse.Command("plug");
            Assert.True(WaitFor(() => Get<ImageButton>(form, "btnUSB8").Text == "连发"));
            Assert.Equal(5, form.MyMouseEntitysList[7].USBHookID);
        }
    

        [Fact]
        public void TheReportParserReadsBothMarkedBlocksAndTheKeyTableAfterTheLast()
        {
            // No mouse is attached, so no device report overwrites the one parsed below.
            LORVEZA_Mouse form = Start("none");
            MacroNameList.myMouseMacroName.Add(new MacroNameStruct { MacroID = 7, Name = "七号" });
            MacroNameList.myMouseMacroName.Add(new MacroNameStruct { MacroID = 8, Name = "八号" });
            byte[] report = new byte[65];
            // Bytes 1 to 17 are 15 01; then 0xa5 with DPI levels 1, 3, 5, 7, current level 2,
            // report rate 1 and height 0; then 0xa5 with four light values; then a last 0xa5
            // followed by 0x24. The key table starts at 18.
            byte[] head = { 0x15, 0x01, 0xa5, 1, 3, 5, 7, 2, 1, 0, 0xa5, 2, 3, 1, 1, 0xa5, 0x24 };
            head.CopyTo(report, 1);
            report[18] = 0xe1;                                      // Left: 复制
            report[18 + 20] = 0xb0;                                 // offset 20, DPI-: 音量+
            // Codes 253 and 254 both bind a macro, with its number in the key's second byte; the
            // names come from the entries added above.
            report[18 + 28] = 253; report[18 + 28 + 1] = 7;         // Up: macro 7
            report[18 + 32] = 254; report[18 + 32 + 1] = 8;         // Down: macro 8

            form.SynchronizationMouse(report);

            AdvencedSetting read = form.MyAdvenced;
            Assert.Equal(new[] { 1, 3, 5, 7, 2, 1, 0 }, new[] { read.DPIOne, read.DPITwo, read.DPIThree, read.DPIFour, read.CurrentDPILv, read.ReportRate, read.Height });
            Assert.Equal(new[] { 2, 3, 1, 1 }, new[] { read.LightLEDZA, read.LightLEDZB, read.LightLogo, read.HeightSwicth });
            // btnUSB7 shows key index 5, so 0xb0 at offset 20 appears as the seventh text while
            // MyMouseEntitysList holds it at index 5.
            Assert.Equal(new[] { "复制", "右键", "中键", "前进", "后退", "DPI+", "音量+", "七号", "八号" }, KeyTexts(form));
            // USBHookID is set only on the two macro keys; every other key keeps 0.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 0, 7, 8 }, form.MyMouseEntitysList.Select(k => k.USBHookID));
            Assert.Equal(new byte[] { 0xe1, 209, 210, 212, 211, 0xb0, 218, 253, 254 }, form.MyMouseEntitysList.Select(k => k.USBID));
        }

        [Fact]
        public void TheFirmwareVersionReadsOneHexDigitAPart()
        {
            LORVEZA_Mouse form = Start("none");
            Label version = Get<Label>(form, "labVer");

            // 0x213 splits into the hex digits 2, 1, 3.
            Hid.FWver = 0x213;
            form.InitEvent(HIDCommonClass.DeviceState.Stop, false);
            Assert.Equal("驱动V1.3 ,FW2.1.3", version.Text);

            // 0x12 has only two hex digits, so the first part is read as 0, giving 0, 1, 2.
            Hid.FWver = 0x12;
            form.InitEvent(HIDCommonClass.DeviceState.Stop, false);
            Assert.Equal("驱动V1.3 ,FW0.1.2", version.Text);
        }
    }
}
