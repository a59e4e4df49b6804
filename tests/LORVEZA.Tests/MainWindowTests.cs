/*
 * Checks the main window with no mouse plugged in: the overlay's z-order and fixed texts, how the
 * DPI labels and the one shared slider work together, and the help file it ships. With no device
 * involved, the tests set form.MyAdvenced directly and call handlers by name.
 */
using System.Linq;
using System.Windows.Forms;
using Common;
using Xunit;
using static LORVEZA.Tests.Window;

namespace LORVEZA.Tests
{
    /// <summary>
    /// xUnit runs classes in one collection one after another, not in parallel, which matters
    /// because they share static window and device state.
    /// </summary>
    [Collection("main window")]
    public class MainWindowTests
    {
        [Fact]
        public void StartsWithoutMouseBehindTheOverlayWithItsTexts()
        {
            LORVEZA_Mouse form = Start("none");

            Control overlay = Get<PictureBox>(form, "NoFindDriver");
            // A lower child index is nearer the front, so the loop requires exactly the close,
            // minimise and news controls above the overlay and every other control below it.
            int overlayIndex = form.Controls.GetChildIndex(overlay);
            string[] above = { "btnClose", "btnMin", "picNews" };
            foreach (Control control in form.Controls)
                Assert.Equal(System.Array.IndexOf(above, control.Name) >= 0, form.Controls.GetChildIndex(control) < overlayIndex);
            // Without a mouse the window is not shown.
            Assert.False(form.Visible);
            Assert.Equal("宏设置", Get<ImageButton>(form, "btnMacro").Text);
            Assert.Equal("报告率", Get<ImageButton>(form, "btnAdvanecd").Text);
            Assert.Equal("取消", Get<ImageButton>(form, "btnHY").Text);
            Assert.Equal("第四档", Get<Label>(form, "lab4").Text);
            Assert.Equal("按键设置", Get<Label>(form, "labKeysetting").Text);
        }

        [Fact]
        public void ChoosingADpiLevelMovesTheSliderAndHighlightsOnlyThatLevel()
        {
            LORVEZA_Mouse form = Start("none");
            form.MyAdvenced.DPIOne = 2;
            form.MyAdvenced.DPITwo = 5;
            form.MyAdvenced.DPIThree = 0;
            TrackBar slider = Get<TrackBar>(form, "DPIX1");
            string[] handlers = { "labDPIX1_MouseDown", "labDPIX2_MouseDown", "labDPIX3_MouseDown" };
            // Codes 2 and 5 put the slider at 2 and 5, while code 0 puts it at 10, the top
            // position.
            int[] positions = { 2, 5, 10 };

            for (int level = 0; level < 3; level++)
            {
                Click(form, handlers[level], Get<Label>(form, "lab" + (level + 1)));

                Assert.Equal(level, form.MyAdvenced.CurrentDPILv);
                Assert.Equal(positions[level], slider.Value);
                // Exactly one of the four value labels may be highlighted, the one for the level
                // just chosen.
                for (int label = 1; label <= 4; label++)
                    Assert.Equal(label == level + 1, Highlighted(Get<Label>(form, "labDPIX" + label)));
            }
        }

        [Fact]
        public void MovingTheSliderWritesTheCodeIntoTheChosenLevel()
        {
            LORVEZA_Mouse form = Start("none");
            // Selects the second level, so the slider writes into DPITwo.
            Click(form, "labDPIX2_MouseDown", null);
            TrackBar slider = Get<TrackBar>(form, "DPIX1");

            slider.Value = 4;
            Call(form, "DPIX1_Scroll", slider, System.EventArgs.Empty);
            Assert.Equal(4, form.MyAdvenced.DPITwo);
            Assert.Equal("1000", Get<Label>(form, "labDPIX2").Text);

            // Position 10 stores code 0, the reverse of the mapping in the previous test, and
            // shows 4000, the same text ValueToDPIvalue(10) gives.
            slider.Value = 10;
            Call(form, "DPIX1_Scroll", slider, System.EventArgs.Empty);
            Assert.Equal(0, form.MyAdvenced.DPITwo);
            Assert.Equal("4000", Get<Label>(form, "labDPIX2").Text);
            Assert.Equal("4000", form.ValueToDPIvalue(10));
        }
    
        [Fact]
        public void TheHelpButtonOpensTheShippedHelpDocument()
        {
            // pichelp_Click opens this path below the program's folder (Application.StartupPath when run).
            string help = System.IO.Path.GetDirectoryName(typeof(LORVEZA_Mouse).Assembly.Location) + @"//DataFile//HelpFile//G91Pro驱动使用说明.xps";

            // An XPS document is a ZIP package, so it starts with 'PK' and names its
            // FixedDocumentSequence.fdseq part in plain ASCII.
            byte[] document = System.IO.File.ReadAllBytes(help);
            Assert.Equal(new byte[] { (byte)'P', (byte)'K' }, document.Take(2));
            Assert.Contains("FixedDocumentSequence.fdseq", System.Text.Encoding.ASCII.GetString(document));
        }
    }
}
