/*
 * Talks to the mouse with 65-byte HID reports: byte 0 is the report ID and bytes 1–2 are a command
 * pair such as 15 02. ExitfindMyDeviceMouse opens the device and starts a reader thread. Each
 * report read is posted to the main window's thread and routed by Dispatch to the macro, settings
 * or DPI events. A completed macro directory chains into a settings read. Plug events arrive
 * through OnDeviceChange, and device states go out through RaiseInit's queue. frmMainHandle must
 * be set before opening.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HidApi;

namespace Common.HID
{
    /// <summary>
    /// 鼠标HID通讯：打开设备、收发65字节报告，并在主窗口线程上发出事件
    /// </summary>
    public class HIDCommonClass
    {
        public const int VendorID = 0x258A;
        public const int ProductID = 0x1007;
        public const int UpdateProductID = 0x1008;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        public delegate void InitUI(DeviceState type, bool IsAppUp);
        public delegate void MacroDataSave(ArrayList MyMacroArrayList, int MacroID);
        public delegate void GetSynchronization(byte[] InputBuff);
        public delegate void DPIStateSyn(byte[] InBuff);

        public event InitUI Init_event;
        public event MacroDataSave MacroDataSave_Event;
        public event GetSynchronization GetSynchronization_Event;
        public event DPIStateSyn DPIStateSyn_Event;

        public enum DeviceState { Null, Stop, Slow, One }
        public enum CurrentVer { One, Two }

        public int FWver;
        public CurrentVer MyCurrentVer;
        public bool endthreadMouse;
        public bool isMouseUpdate;
        public bool isLoadComm;
        /// <summary>
        /// Device notifications are registered on this window, and reports and Init events are
        /// posted to its thread.
        /// </summary>
        public IntPtr frmMainHandle;

        private HidDevice device;

        /// <summary>
        /// 鼠标是否已打开（固件升级前检查）
        /// </summary>
        public bool IsOpen
        {
            get { return device != null; }
        }
        private readonly List<MacroNameStruct> macroDirectory = new List<MacroNameStruct>();
        private readonly Queue<MethodInvoker> pendingInit = new Queue<MethodInvoker>();
        private bool raisingInit;

        /// <summary>
        /// 查找并打开鼠标（正常模式或升级模式），找到时返回true并发出Init_event
        /// </summary>
        public bool ExitfindMyDeviceMouse()
        {
            Close();
            HidDevice.RegisterDeviceNotification(frmMainHandle);
            HidDevice found = HidDevice.Open(VendorID, ProductID) ?? HidDevice.Open(VendorID, UpdateProductID);
            if (found == null)
                return false;
            FWver = found.VersionNumber;
            // Version 0x0150, for example, is old firmware (One); 0x0200 or higher is Two.
            MyCurrentVer = FWver >= 0x0200 ? CurrentVer.Two : CurrentVer.One;
            isLoadComm = true;
            device = found;
            // The thread gets this device object rather than the field, so it keeps reading that
            // object until Read returns null.
            Thread reader = new Thread(() => ReadReports(found));
            reader.IsBackground = true;
            reader.Start();

            // An update-mode device reports Slow. Otherwise Two firmware reports Null and old
            // firmware reports One.
            DeviceState state = found.ProductId == UpdateProductID ? DeviceState.Slow
                : MyCurrentVer == CurrentVer.Two ? DeviceState.Null : DeviceState.One;
            bool isAppUp = isMouseUpdate;
            RaiseOnWindow(delegate { RaiseInit(state, isAppUp); });
            return true;
        }

        /// <summary>
        /// 读取宏目录（07 02）
        /// </summary>
        public void GetMacro()
        {
            byte[] writedata = new byte[65];
            writedata[1] = 0x07;
            writedata[2] = 0x02;
            SendToDevice64(writedata);
        }

        /// <summary>
        /// Copies the field once so a concurrent Close cannot null it between the check and the
        /// write. With no device the report is dropped, and byte 0 of a fresh array is report ID 0.
        /// </summary>
        public void SendToDevice64(byte[] writedata)
        {
            HidDevice current = device;
            if (current != null)
                current.Write(writedata);
        }

        /// <summary>
        /// 以reportId为第0字节发送一个报告
        /// </summary>
        public void SendToDevice64(byte[] writedata, bool wait, byte reportId)
        {
            writedata[0] = reportId;
            SendToDevice64(writedata);
        }

        /// <summary>
        /// 写入全部设置（15 02），排列与主界面“应用”相同：DPI块、灯光块、按键表
        /// </summary>
        public void SendSettings(AdvencedSetting setting, List<NewMouseEntity> keys)
        {
            // Layout: bytes 1–2 command, 3 A5, 4–10 DPI block, 11 A5, 12–15 light block, 16 A5, 17
            // fixed 24, keys from 18. DoubleClick and WheelSpeed are not sent.
            byte[] writedata = new byte[65];
            writedata[1] = 0x15;
            writedata[2] = 0x02;
            writedata[3] = 0xa5;
            writedata[4] = (byte)setting.DPIOne;
            writedata[5] = (byte)setting.DPITwo;
            writedata[6] = (byte)setting.DPIThree;
            writedata[7] = (byte)setting.DPIFour;
            writedata[8] = (byte)setting.CurrentDPILv;
            writedata[9] = (byte)setting.ReportRate;
            writedata[10] = (byte)setting.Height;
            writedata[11] = 0xa5;
            writedata[12] = (byte)setting.LightLEDZA;
            writedata[13] = (byte)setting.LightLEDZB;
            writedata[14] = (byte)setting.LightLogo;
            writedata[15] = (byte)setting.HeightSwicth;
            writedata[16] = 0xa5;
            writedata[17] = 0x24;
            // From byte 18 the remaining 47 bytes hold 11 keys (18–61); a twelfth key would index
            // 65 and throw.
            PutKeys(writedata, 18, keys);
            SendToDevice64(writedata);
        }

        /// <summary>
        /// 按键表：从index起每键4字节（功能码、byte1–byte3），顺序同按键列表
        /// </summary>
        public static void PutKeys(byte[] writedata, int index, List<NewMouseEntity> keys)
        {
            // No key count is written. Starting at 18, the second key fills 22–25, and keys past
            // the array end throw IndexOutOfRangeException.
            foreach (NewMouseEntity temp in keys)
            {
                writedata[index] = temp.USBID;
                writedata[index + 1] = temp.byte1;
                writedata[index + 2] = temp.byte2;
                writedata[index + 3] = temp.byte3;
                index += 4;
            }
        }

        /// <summary>
        /// 老固件写DPI块（0B 01）：四档DPI、当前档、报告率、高度
        /// </summary>
        public void SendDPI(AdvencedSetting setting)
        {
            byte[] writedata = new byte[65];
            writedata[1] = 0x0B;
            writedata[2] = 0x01;
            writedata[3] = (byte)setting.DPIOne;
            writedata[4] = (byte)setting.DPITwo;
            writedata[5] = (byte)setting.DPIThree;
            writedata[6] = (byte)setting.DPIFour;
            writedata[7] = (byte)setting.CurrentDPILv;
            writedata[8] = (byte)setting.ReportRate;
            writedata[9] = (byte)setting.Height;
            SendToDevice64(writedata);
        }

        /// <summary>
        /// 读取设置（15 01），回应经 GetSynchronization_Event 发出
        /// </summary>
        public void ReadSettings()
        {
            byte[] writedata = new byte[65];
            writedata[1] = 0x15;
            writedata[2] = 0x01;
            SendToDevice64(writedata);
        }

        /// <summary>
        /// 写入一个宏：名字（07 04 id 长度 名字）与步骤（07 05 id 字节数 步骤）
        /// </summary>
        public void SendMacro(int id, string name, byte[] steps)
        {
            // The name and the steps go in two reports, name first. Each field has 60 bytes
            // (5–64), so more than 30 name characters or more than 60 step bytes make CopyTo
            // throw.
            byte[] nameBytes = Changecode(name);
            byte[] writename = new byte[65];
            writename[1] = 0x07;
            writename[2] = 0x04;
            writename[3] = (byte)id;
            writename[4] = (byte)nameBytes.Length;
            nameBytes.CopyTo(writename, 5);
            SendToDevice64(writename);
            byte[] writesteps = new byte[65];
            writesteps[1] = 0x07;
            writesteps[2] = 0x05;
            writesteps[3] = (byte)id;
            writesteps[4] = (byte)steps.Length;
            steps.CopyTo(writesteps, 5);
            SendToDevice64(writesteps);
        }

        public byte[] Changecode(string name)
        {
            // Encodes as UTF-16 little-endian: "AB" becomes 41 00 42 00. Dispatch decodes macro
            // names the same way.
            return Encoding.Unicode.GetBytes(name);
        }

        public void OnDeviceChange(Message m)
        {
            switch (m.WParam.ToInt32())
            {
                case DBT_DEVICEARRIVAL:
                    // An arrival triggers a search only when nothing is open, so a further device
                    // plugged in does not replace the current one.
                    if (device == null)
                        ExitfindMyDeviceMouse();
                    break;
                case DBT_DEVICEREMOVECOMPLETE:
                    // The notice is not matched to this mouse. Any removal while a device is open
                    // closes it and raises Stop at once on the calling thread, without posting.
                    if (device != null)
                    {
                        Close();
                        RaiseInit(DeviceState.Stop, isMouseUpdate);
                    }
                    break;
            }
        }

        private void Close()
        {
            HidDevice current = device;
            device = null;
            MyCurrentVer = CurrentVer.Two; // 没有打开的鼠标不算老固件
            if (current != null)
                current.Close();
        }

        private void ReadReports(HidDevice source)
        {
            byte[] report;
            while ((report = source.Read()) != null)
            {
                // A per-iteration copy is needed because report is one variable shared by all loop
                // passes. Capturing report itself would let a later Read change what an earlier
                // posted delegate dispatches.
                byte[] received = report;
                RaiseOnWindow(delegate { Dispatch(received); });
            }
        }

        /// <summary>
        /// Init_event handlers open modal windows (firmware update, old-firmware prompt); an event
        /// raised meanwhile waits until the running handler returns, so the states arrive in order.
        /// </summary>
        private void RaiseInit(DeviceState state, bool isAppUp)
        {
            // For example, a Slow handler shows a modal window and a Stop is raised inside it. The
            // Stop is queued, this call returns at once, and the Stop runs after the Slow handler
            // returns. Init_event is read when the item runs, not when it is queued.
            pendingInit.Enqueue(delegate { if (Init_event != null) Init_event(state, isAppUp); });
            if (raisingInit)
                return;
            raisingInit = true;
            try
            {
                while (pendingInit.Count > 0)
                    pendingInit.Dequeue()();
            }
            finally
            {
                // The reset sits in finally so a throwing handler does not leave later raises
                // stuck; items still queued run on the next raise.
                raisingInit = false;
            }
        }

        private void RaiseOnWindow(MethodInvoker action)
        {
            Control window = Control.FromHandle(frmMainHandle);
            // BeginInvoke posts without waiting, so the reader thread is not blocked by UI
            // handlers. With no live window the action runs on the current thread, which for
            // reports is the reader thread.
            if (window != null && !window.IsDisposed)
                window.BeginInvoke(action);
            else
                action();
        }

        private void Dispatch(byte[] report)
        {
            switch (report[1] << 8 | report[2])
            {
                case 0x0702:
                    // 07 02 total id len name: the directory is complete once total entries came.
                    int total = report[3];
                    // Each report carries the total, so with total 3 the list is published after
                    // the third entry. Total 0 adds no entry and publishes immediately.
                    if (total > 0)
                        macroDirectory.Add(new MacroNameStruct { MacroID = report[4], Name = Encoding.Unicode.GetString(report, 6, report[5]) });
                    if (macroDirectory.Count >= total)
                    {
                        MacroNameList.myMouseMacroName.Clear();
                        MacroNameList.myMouseMacroName.AddRange(macroDirectory);
                        macroDirectory.Clear();
                        // Chains into a settings read, so a GetMacro round ends with a
                        // GetSynchronization_Event.
                        ReadSettings();
                    }
                    break;
                case 0x0701:
                    ArrayList data = new ArrayList();
                    // Byte 3 is the macro ID, byte 4 the step count, and steps start at byte 5;
                    // the list holds boxed bytes.
                    for (int i = 0; i < report[4]; i++)
                        data.Add(report[5 + i]);
                    if (MacroDataSave_Event != null)
                        MacroDataSave_Event(data, report[3]);
                    break;
                case 0x1501:
                    if (GetSynchronization_Event != null)
                        GetSynchronization_Event(report);
                    break;
                case 0x0B02:
                    if (DPIStateSyn_Event != null)
                        DPIStateSyn_Event(report);
                    break;
            }
        }
    }
}
