/*
 * Drives the firmware-update windows against the simulated mouse and checks what they show and
 * what firmware the mouse ends up running. Each test starts the main window in one simulated mode
 * and registers a WhenOpen handler before the start or click that brings up a window. It then
 * asserts on what that handler captured. The simulated mouse takes an image through its 0F
 * reports, and on the last one it drops the connection and comes back with the image's first two
 * bytes as its version. The new version therefore shows only after the program reconnects, which
 * is why those checks wait. The shared "main window" collection keeps these tests from running in
 * parallel with the other classes over the same static device state.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common;
using HidApi;
using LORVEZA.FW;
using LORVEZA.小界面;
using Xunit;
using static LORVEZA.Tests.Window;

namespace LORVEZA.Tests
{
    /// <summary>
    /// Firmware update (升级固件), the update mode and the old-firmware prompt.
    /// </summary>
    [Collection("main window")]
    public class FirmwareTests
    {
        /// <summary>Presses 升级 in the update window, closes the notice it shows and returns it.</summary>
        private static string Update(G91UpdateFW window)
        {
            // Stays null when no message window opens, so a caller can tell a silent click from
            // one that gave a notice.
            string notice = null;
            // The handler has to be set before the click, since the notice opens as a result of
            // it; it keeps the text and closes the message.
            WhenOpen<G91Message>(message => { notice = Get<Label>(message, "labText").Text; message.Close(); });
            Click(window, "btnUpdate_MouseUp", null);
            return notice;
        }

        [Fact]
        public void UpdatingShowsBothVersionsRunsToTheEndAndTheWindowShowsTheNewFirmware()
        {
            LORVEZA_Mouse form = StartWithMouse();
            string[] versions = null;
            string notice = null;
            ProgressBar progress = null;

            // 0x0213 is the simulated mouse's default firmware, shown as FW2.1.3, and the labels
            // are read before updating, so labNow must still show it.
            WhenOpen<G91UpdateFW>(window =>
            {
                versions = new[] { Get<Label>(window, "labNow").Text, Get<Label>(window, "labNew").Text };
                notice = Update(window);
                progress = Get<ProgressBar>(window, "progressUpdate");
                window.Close();
            });
            Click(form, "btnUpdatefw_MouseClick", null);

            Assert.Equal(new[] { "当前固件：FW2.1.3", "新固件：FW2.1.4" }, versions);
            // A bar at its maximum means the update ran to its end rather than stopping part way.
            Assert.Equal(progress.Maximum, progress.Value);
            Assert.Equal("固件升级完成！", notice);
            // The label changes only after the simulated mouse restarts on the new image and the
            // program reconnects, hence the wait.
            Assert.True(WaitFor(() => Get<Label>(form, "labVer").Text == "驱动V1.3 ,FW2.1.4"));
            // After that reconnect the program must be out of update mode again.
            Assert.False(DeviceInfo._findHidBll._myHid.isMouseUpdate);
        }

        [Fact]
        public void WithoutAMouseOrAnImageTheUpdateSaysSoAndSendsNothing()
        {
            // 'none' leaves the simulated mouse unplugged, so the update has no device to open.
            LORVEZA_Mouse form = Start("none");
            string notice = null;
            WhenOpen<G91UpdateFW>(window => { notice = Update(window); window.Close(); });
            Click(form, "btnUpdatefw_MouseClick", null);
            Assert.Equal("未检测到鼠标！", notice);

            form = StartWithMouse();
            // Moves the first .bin image in the update folder aside; the finally block puts it
            // back so later tests still find it.
            string image = Directory.GetFiles(DeviceInfo.m_sUpdataFolderDir, "*.bin")[0];
            File.Move(image, image + ".away");
            try
            {
                WhenOpen<G91UpdateFW>(window => { notice = Update(window); window.Close(); });
                Click(form, "btnUpdatefw_MouseClick", null);
            }
            finally
            {
                File.Move(image + ".away", image);
            }
            Assert.Equal("没有找到固件文件！", notice);
            // The replug reconnects the mouse, and its version must still be 0x0213 because
            // nothing was flashed.
            SimulatedMouse.Command("unplug");
            // PostMessage queues the removal for the window's thread, so pumping lets it be
            // handled before the arrival is posted.
            Pump(300);
            SimulatedMouse.Command("plug");
            Assert.True(WaitFor(() => !DeviceInfo._findHidBll._myHid.isLoadComm));
            Assert.Equal(0x0213, DeviceInfo._findHidBll._myHid.FWver);
        }

        [Fact]
        public void AMouseInUpdateModeOpensTheUpdateWindowAndComesBackWithItsSettings()
        {
            // Registered before the start, because in boot mode the simulated mouse answers only
            // to the update product ID and the update window opens during start-up.
            bool opened = false;
            WhenOpen<G91UpdateFW>(window => { opened = true; Update(window); window.Close(); });

            LORVEZA_Mouse form = StartWithMouse("boot");

            Assert.True(opened);
            // The mouse comes back in normal mode after the update, and the key labels fill only
            // once its settings are read.
            Assert.True(WaitFor(() => Get<ImageButton>(form, "btnUSB1").Text == "左键"));
            // In WinForms child index 0 is the front, so the last index puts the no-mouse overlay
            // behind every other control.
            Assert.Equal(form.Controls.Count - 1, form.Controls.GetChildIndex(Get<PictureBox>(form, "NoFindDriver")));
            Assert.Equal("驱动V1.3 ,FW2.1.4", Get<Label>(form, "labVer").Text);
            // The version is taken from the first two bytes of the flashed image.
            Assert.Equal(0x0214, DeviceInfo._findHidBll._myHid.FWver);
        }

        [Fact]
        public void OldFirmwareAsksForAnUpdateWhoseCloseEndsTheProgram()
        {
            // 'old' makes the simulated mouse report firmware 0x0105, and that is what brings up
            // the update prompt.
            LORVEZA_Mouse form = StartWithMouse("old");
            bool ended = false;
            string mainWindowHandler = null;
            WhenOpen<G91UpdateShow>(prompt =>
            {
                // Delegate.Method gives the last method on the invocation list; its name shows
                // which main-window handler was attached.
                mainWindowHandler = ((Delegate)FieldInfoOf(prompt).GetValue(prompt)).Method.Name;
                // Clearing the event's backing field takes the main window's handler off, so
                // cancelling cannot end the test run, and the test's own handler records the call
                // instead.
                FieldInfoOf(prompt).SetValue(prompt, null);
                prompt.CloaseAutoFW += () => ended = true;
                Click(prompt, "btnCanel_MouseUp", null);
            });

            // The unplug and plug reconnect the old-firmware mouse while the prompt handler is
            // waiting.
            SimulatedMouse.Command("unplug");
            Pump(300);
            SimulatedMouse.Command("plug");
            Assert.True(WaitFor(() => ended));
            Assert.Equal("MyUpdateShow_MyCloaseAutoFW", mainWindowHandler);
            // Cancelling hides the prompt; the main window keeps its reference to it.
            Assert.False(form.MyUpdateShow.Visible);
        }

        [Fact]
        public void OldFirmwareUpdatedFromThePromptClosesItWithoutEndingTheProgram()
        {
            LORVEZA_Mouse form = StartWithMouse("old");
            bool ended = false;
            WhenOpen<G91UpdateShow>(prompt =>
            {
                // As above, the main window's handler is removed, so an unwanted end of the
                // program would show only as ended becoming true.
                FieldInfoOf(prompt).SetValue(prompt, null);
                prompt.CloaseAutoFW += () => ended = true;
                // The update window opens from the prompt's update button, so its handler is
                // registered inside, before that click.
                WhenOpen<G91UpdateFW>(window => { Update(window); window.Close(); });
                Click(prompt, "btnUpdate_MouseUp", null);
            });

            SimulatedMouse.Command("unplug");
            Pump(300);
            SimulatedMouse.Command("plug");
            // The prompt must be hidden but not disposed, and the mouse must be reporting the
            // flashed 0x0214.
            Assert.True(WaitFor(() => form.MyUpdateShow != null && form.MyUpdateShow.IsDisposed == false && !form.MyUpdateShow.Visible && DeviceInfo._findHidBll._myHid.FWver == 0x0214));
            Assert.False(ended);
        }

        /// <summary>The prompt's event field: the main window's handler (ExitDriver) is taken off it in tests.</summary>
        private static System.Reflection.FieldInfo FieldInfoOf(G91UpdateShow prompt)
        {
            // A field-like C# event keeps its handlers in a private field of the same name, so
            // this finds the backing delegate.
            return typeof(G91UpdateShow).GetField("CloaseAutoFW", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        }
    }
}
