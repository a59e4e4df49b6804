// Stand-in for the user32 calls ReleaseCapture and SendMessage that this machine has no Windows
// for. SendMessage with WM_SYSCOMMAND and SC_MOVE|HTCAPTION (0x112/0xF011) drags the window under
// the cursor while the left button stays down, as Windows does for a caption.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public static class CommonClass
    {
        public const int WM_DEVICECHANGE = 0x0219;

        public static bool ReleaseCapture()
        {
            return true;
        }

        public static int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam)
        {
            Control control = Control.FromHandle(hWnd);
            if (control == null || Msg != 0x112 || wParam != 0xF011)
                return 0;
            Form form = control.FindForm() ?? control as Form;
            Point start = Cursor.Position;
            Point origin = form.Location;
            while (Control.MouseButtons == MouseButtons.Left && !form.IsDisposed)
            {
                Point now = Cursor.Position;
                form.Location = new Point(origin.X + now.X - start.X, origin.Y + now.Y - start.Y);
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return 1;
        }
    }
}
