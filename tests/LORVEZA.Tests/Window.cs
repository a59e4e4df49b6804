using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Common.HID;
using HidApi;
using LORVEZA;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LORVEZA.Tests
{
    /// <summary>
    /// Starts the main window as the program does and reaches its controls and handlers.
    /// </summary>
    static class Window
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// A fresh main window on a mouse in the given G91_MOUSE mode, shown (Load runs) and then
        /// hidden by the program itself. The mouse is one static object, so the earlier windows'
        /// handlers are taken off it first.
        /// </summary>
        public static LORVEZA_Mouse Start(string mode)
        {
            foreach (string name in new[] { "Init_event", "MacroDataSave_Event", "GetSynchronization_Event", "DPIStateSyn_Event" })
                typeof(HIDCommonClass).GetField(name, All).SetValue(DeviceInfo._findHidBll._myHid, null);
            SimulatedMouse.Reset(mode);
            MacroNameList.myMouseMacroName.Clear();
            string xml = new MyXML().XMLFolderDir;
            if (Directory.Exists(xml))
                Directory.Delete(xml, true);
            LORVEZA_Mouse form = new LORVEZA_Mouse();
            form.Show();
            Pump(300);
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, All).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, All).Invoke(owner, args);
        }

        /// <summary>A handler with its (sender, MouseEventArgs) form.</summary>
        public static void Click(object owner, string handler, object sender)
        {
            Call(owner, handler, sender, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        public static void Pump(int milliseconds)
        {
            WaitFor(() => false, milliseconds);
        }

        /// <summary>Runs the message loop until the condition holds; false when time ran out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 8000)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (condition())
                    return true;
                System.Threading.Thread.Sleep(10);
            }
            return condition();
        }

        /// <summary>Whether a label shows the highlighted level image (an03).</summary>
        public static bool Highlighted(Label label)
        {
            return ((Bitmap)label.Image).GetPixel(0, 0).ToArgb() == Color.FromArgb(0x1e, 0x90, 0xc8).ToArgb();
        }
    }
}
