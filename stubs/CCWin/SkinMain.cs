// Stand-in for CSkin's CCWin.SkinMain, the skinned borderless dialog base, which cannot be had
// here. It keeps only what the dialogs set: the background image, the move flag and the taskbar
// flag, on a plain borderless Form.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    public class SkinMain : Form
    {
        private Image skinBack;

        public SkinMain()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>Drawn as the form's background.</summary>
        public Image SkinBack
        {
            get { return skinBack; }
            set { skinBack = value; BackgroundImage = value; }
        }

        /// <summary>Whether the skin lets the window be dragged; the dialogs drag it themselves.</summary>
        public bool SkinMobile { get; set; }

        public bool SkinShowInTaskbar
        {
            get { return ShowInTaskbar; }
            set { ShowInTaskbar = value; }
        }
    }
}
