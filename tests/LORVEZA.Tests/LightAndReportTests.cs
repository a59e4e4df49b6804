/*
 * Opens the lighting and report-rate dialogs from the main window, sets their combo boxes, and
 * checks both the values kept in form.MyAdvenced and what the simulated mouse stores. The byte
 * offsets read from the mouse follow the layout of its 15 01 answer, where settings begin at byte
 * 3. Bytes 12-14 are zone A, zone B and logo, and byte 9 is the report rate.
 */
using System.Linq;
using Common;
using LORVEZA.Mouse;
using Xunit;
using static LORVEZA.Tests.Window;

namespace LORVEZA.Tests
{
    /// <summary>
    /// The lighting dialog (the animated picture) and the report-rate dialog (报告率).
    /// </summary>
    [Collection("main window")]
    public class LightAndReportTests
    {
        /// <summary>
        /// Only sets selections; the cancel test shows nothing reaches the window or the mouse
        /// until OK is clicked.
        /// </summary>
        private static void SetLevels(G91LightSetting dialog, int zoneA, int zoneB, int logo)
        {
            Get<MyComoBoxEx>(dialog, "myComZoneA").SelectedIndex = zoneA;
            Get<MyComoBoxEx>(dialog, "myComZoneB").SelectedIndex = zoneB;
            Get<MyComoBoxEx>(dialog, "myComLogo").SelectedIndex = logo;
        }

        [Fact]
        public void LightingOkStoresTheLevelsOnTheWindowAndTheMouse()
        {
            LORVEZA_Mouse form = StartWithMouse();

            // pic_Click opens the dialog, so the handler is registered first and does its work
            // while the dialog is open.
            WhenOpen<G91LightSetting>(dialog => { SetLevels(dialog, 3, 2, 0); Click(dialog, "btnOk_MouseUp", null); });
            Call(form, "pic_Click", null, System.EventArgs.Empty);

            Assert.Equal(new[] { 3, 2, 0 }, new[] { form.MyAdvenced.LightLEDZA, form.MyAdvenced.LightLEDZB, form.MyAdvenced.LightLogo });
            // Report bytes 12-14 are settings bytes 9-11, so 3, 2, 0 replace the factory 0, 1, 1
            // there.
            Assert.Equal(new byte[] { 3, 2, 0 }, ReadFromMouse().Skip(12).Take(3));
        }

        [Fact]
        public void LightingCancelOrCloseChangesNothing()
        {
            LORVEZA_Mouse form = StartWithMouse();

            // Both ways out are tried in turn with the same levels, and neither may store them.
            foreach (string leave in new[] { "btnCanel_MouseUp", "btnClose" })
            {
                WhenOpen<G91LightSetting>(dialog =>
                {
                    SetLevels(dialog, 3, 3, 3);
                    if (leave == "btnClose")
                        dialog.Close();
                    else
                        Click(dialog, leave, null);
                });
                Call(form, "pic_Click", null, System.EventArgs.Empty);
            }

            // 0, 1, 1 are the factory lighting levels the simulated mouse starts with.
            Assert.Equal(new[] { 0, 1, 1 }, new[] { form.MyAdvenced.LightLEDZA, form.MyAdvenced.LightLEDZB, form.MyAdvenced.LightLogo });
            Assert.Equal(new byte[] { 0, 1, 1 }, ReadFromMouse().Skip(12).Take(3));
        }

        [Fact]
        public void ReportRateOpensOnTheCurrentRateAndOkStoresTheNewOneWithTheRest()
        {
            LORVEZA_Mouse form = StartWithMouse();
            int shown = -1;

            WhenOpen<G91Report>(dialog =>
            {
                MyComoBoxEx rates = Get<MyComoBoxEx>(dialog, "myComReport");
                shown = rates.SelectedIndex;
                rates.SelectedIndex = 3;
                Click(dialog, "btnOk_MouseUp", null);
            });
            Call(form, "btnAdvanecd_Click", null, System.EventArgs.Empty);

            // Index 0 matches the factory report-rate byte, settings byte 6.
            Assert.Equal(0, shown);
            Assert.Equal(3, form.MyAdvenced.ReportRate);
            byte[] stored = ReadFromMouse();
            // Settings bytes 0-15 after OK: only byte 6 changed, from 0 to 3, and the rest keep
            // their factory values.
            Assert.Equal(new byte[] { 0xa5, 2, 4, 6, 8, 3, 3, 0, 0xa5, 0, 1, 1, 0, 0xa5, 0x24, 208 }, stored.Skip(3).Take(16));
            // The main window's own report-rate box follows the dialog; index 3 shows as 125Hz.
            Assert.Equal("125Hz", Get<MyComoBoxEx>(form.MySettingRP, "myComReport").Text);
        }

        [Fact]
        public void OldFirmwareWritesTheReportRateThroughTheDpiBlock()
        {
            LORVEZA_Mouse form = StartWithMouse("old");

            WhenOpen<G91Report>(dialog => { Get<MyComoBoxEx>(dialog, "myComReport").SelectedIndex = 2; Click(dialog, "btnOk_MouseUp", null); });
            Call(form, "btnAdvanecd_Click", null, System.EventArgs.Empty);

            // Old firmware gets the old report dialog object and no new one.
            Assert.IsType<G91OldReport>(form.MyOldSettingRP);
            Assert.Null(form.MySettingRP);
            // Byte 9 is settings byte 6, which a 0B 01 DPI write fills from its report byte 8.
            Assert.Equal(2, ReadFromMouse()[9]);
        }
    }
}
