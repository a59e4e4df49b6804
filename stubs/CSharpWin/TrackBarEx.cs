// Stand-in for CSharpWin's TrackBarEx, a skinned TrackBar, which cannot be had here. The colour
// table is only constructed and assigned by the designer code, so it carries no colours.
using System.Windows.Forms;

namespace CSharpWin
{
    public class TrackBarColorTable
    {
    }

    public class TrackBarEx : TrackBar
    {
        public TrackBarEx()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public TrackBarColorTable ColorTable { get; set; }
    }
}
