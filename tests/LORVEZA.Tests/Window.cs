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

[assembly: Xunit.CollectionBehavior(Xunit.CollectionBehavior.CollectionPerAssembly, DisableTestParallelization = true)]

namespace LORVEZA.Tests
{
    /// <summary>All tests share one collection, so this runs once after the last of them.</summary>
    public class TrayIconCleanup : IDisposable
    {
        public void Dispose()
        {
            Window.RemoveTrayIcon();
        }
    }

    [Xunit.CollectionDefinition("main window")]
    public class MainWindowCollection : Xunit.ICollectionFixture<TrayIconCleanup>
    {
    }

    /// <summary>
    /// Starts the main window as the program does and reaches its controls and handlers.
    /// </summary>
    static class Window
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static LORVEZA_Mouse last;

        /// <summary>
        /// Takes the last window's tray icon and its owned dialogs down while X is still there;
        /// left to their finalizers they fail once the display is gone and hold up the end of the run.
        /// </summary>
        public static void RemoveTrayIcon()
        {
            if (last != null)
            {
                Get<NotifyIcon>(last, "MG627Driver").Dispose();
                foreach (Form owned in last.OwnedForms)
                    owned.Dispose();
            }
            last = null;
        }

        /// <summary>
        /// A fresh main window on a mouse in the given G91_MOUSE mode, shown (Load runs) and then
        /// hidden by the program itself. The mouse is one static object, so the earlier windows'
        /// handlers are taken off it first.
        /// </summary>
        public static LORVEZA_Mouse Start(string mode, bool keepProfiles = false)
        {
            foreach (string name in new[] { "Init_event", "MacroDataSave_Event", "GetSynchronization_Event", "DPIStateSyn_Event" })
                typeof(HIDCommonClass).GetField(name, All).SetValue(DeviceInfo._findHidBll._myHid, null);
            SimulatedMouse.Reset(mode);
            MacroNameList.myMouseMacroName.Clear();
            string xml = new MyXML().XMLFolderDir;
            if (Directory.Exists(xml) && !keepProfiles)
                Directory.Delete(xml, true);
            RemoveTrayIcon();
            SetAutoUpdate(false);
            DeviceInfo.m_sCurConfigFile = null;
            LORVEZA_Mouse form = last = new LORVEZA_Mouse();
            form.Show();
            Pump(300);
            return form;
        }

        /// <summary>A window with the mouse plugged in, once both settings reports of the start have arrived.</summary>
        public static LORVEZA_Mouse StartWithMouse(string mode = null, bool keepProfiles = false)
        {
            LORVEZA_Mouse form = Start(mode, keepProfiles);
            WaitFor(() => !DeviceInfo._findHidBll._myHid.isLoadComm && DeviceInfo.m_sCurConfigFile != null);
            Pump(800);
            return form;
        }

        /// <summary>Opens the key dialog from a key button and picks the hot-key entry 复制 (225), then OK.</summary>
        public static void EditKeyToCopy(LORVEZA_Mouse form, string button)
        {
            WhenOpen<LORVEZA.Mouse.G91FuctionSetting>(dialog =>
            {
                Get<MyComoBoxEx>(dialog, "myComHot").SelectedIndex = 0;
                Click(dialog, "btnOk_MouseUp", null);
            });
            Click(form, "btnUSB2_MouseClick", Get<ImageButton>(form, button));
        }

        /// <summary>The settings report the mouse answers to 15 01 right now.</summary>
        public static byte[] ReadFromMouse()
        {
            byte[] answer = null;
            HIDCommonClass.GetSynchronization handler = report => answer = report;
            DeviceInfo._findHidBll._myHid.GetSynchronization_Event += handler;
            DeviceInfo._findHidBll._myHid.ReadSettings();
            WaitFor(() => answer != null);
            DeviceInfo._findHidBll._myHid.GetSynchronization_Event -= handler;
            Pump(700);
            return answer;
        }

        /// <summary>Runs the action on the first open T, once one opens (a modal dialog blocks the caller).</summary>
        public static void WhenOpen<T>(Action<T> action) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T open = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (open == null)
                    return;
                timer.Stop();
                action(open);
            };
            timer.Start();
        }

        /// <summary>
        /// Sets the auto-update flag in the program's DriverInfo.xml; tests start with it off, so
        /// that no window asks the update server unless a test means it to.
        /// </summary>
        public static void SetAutoUpdate(bool on)
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(LORVEZA_Mouse).Assembly.Location), "DataFile", "DriverInfo.xml");
            System.Xml.Linq.XElement info = System.Xml.Linq.XElement.Load(file);
            info.Element("AutoUpdate").Value = on ? "1" : "0";
            info.Save(file);
        }

        public static T Get<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, All) == null)
                type = type.BaseType;
            return (T)type.GetField(name, All).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            Type type = owner.GetType();
            while (type.GetMethod(name, All) == null)
                type = type.BaseType;
            type.GetMethod(name, All).Invoke(owner, args);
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
