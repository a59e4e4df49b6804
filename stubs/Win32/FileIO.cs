// Stand-in for the user32 calls (PostMessage, SystemParametersInfo, GetDoubleClickTime) that this
// machine has no Windows for. The wheel lines and double-click time live in memory, seeded from
// SystemInformation; a posted message reaches the WndProc of a window of this program.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Common
{
    public static class FileIO
    {
        private const int SPI_GETWHEELSCROLLLINES = 104;
        private const int SPI_SETWHEELSCROLLLINES = 105;
        private const int SPI_SETDOUBLECLICKTIME = 32;
        private static int wheelLines = SystemInformation.MouseWheelScrollLines;
        private static int doubleClickTime = SystemInformation.DoubleClickTime;

        /// <summary>Queues the message for the window's own thread; a handle that is no window of this program gets nothing.</summary>
        public static bool PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam)
        {
            Control target = Control.FromHandle(hWnd);
            if (target == null || target.IsDisposed)
                return false;
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            target.BeginInvoke(new MethodInvoker(delegate
            {
                object[] args = { Message.Create(hWnd, Msg, new IntPtr(wParam), new IntPtr(lParam)) };
                wndProc.Invoke(target, args);
            }));
            return true;
        }

        public static int SystemParametersInfo(int uAction, int uParam, ref int lpvParam, uint fuWinIni)
        {
            if (uAction == SPI_GETWHEELSCROLLLINES)
            {
                lpvParam = wheelLines;
                return 1;
            }
            return SystemParametersInfo(uAction, uParam, 0, fuWinIni);
        }

        public static int SystemParametersInfo(int uAction, int uParam, int lpvParam, uint fuWinIni)
        {
            switch (uAction)
            {
                case SPI_SETWHEELSCROLLLINES: wheelLines = uParam; return 1;
                case SPI_SETDOUBLECLICKTIME: doubleClickTime = uParam; return 1;
            }
            return 0;
        }

        public static int GetDoubleClickTime()
        {
            return doubleClickTime;
        }
    }
}
