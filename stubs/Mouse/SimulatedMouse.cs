// Stand-in for the mouse itself, a device these machines lack. It keeps its settings, key table
// and macros in memory and answers the protocol HIDCommonClass speaks (07, 0B, 0D, 0F, 15).
// G91_MOUSE: unset = plugged in with firmware 0x0213, none = not plugged, old = firmware 0x0105,
// boot = left in firmware-update mode. Lines on standard input: "dpi N" presses the DPI button
// (level N, 0-3), "unplug" and "plug" pull and put back the cable.
using System;
using System.Collections.Generic;
using System.Threading;
using Common;
using Common.HID;

namespace HidApi
{
    public static class SimulatedMouse
    {
        private static readonly object sync = new object();
        // Report bytes 3-53 of 15 01/15 02: a5 DPI1-4 Lv RR H a5 LEDZA LEDZB Logo HSw a5 24, 9x4 key bytes.
        private static byte[] settings;
        private static SortedDictionary<int, byte[]> macroNames;
        private static SortedDictionary<int, byte[]> macroSteps;
        private static List<byte> image;
        private static bool plugged;
        private static bool boot;
        private static int version;
        private static HidDevice connection;
        private static IntPtr window;
        private static Thread console;

        static SimulatedMouse()
        {
            Reset(Environment.GetEnvironmentVariable("G91_MOUSE"));
        }

        /// <summary>Factory state in the given G91_MOUSE mode, with no window registered yet.</summary>
        public static void Reset(string mode)
        {
            lock (sync)
            {
                settings = new byte[51];
                byte[] factory = { 0xa5, 2, 4, 6, 8, 3, 0, 0, 0xa5, 0, 1, 1, 0, 0xa5, 0x24 };
                Array.Copy(factory, settings, factory.Length);
                macroNames = new SortedDictionary<int, byte[]>();
                macroSteps = new SortedDictionary<int, byte[]>();
                plugged = mode != "none";
                boot = mode == "boot";
                version = mode == "old" ? 0x0105 : 0x0213;
                if (connection != null)
                    connection.End();
                connection = null;
                window = IntPtr.Zero;
            }
        }

        /// <summary>One standard-input line: "dpi N", "unplug" or "plug".</summary>
        public static void Command(string line)
        {
            string[] words = (line ?? string.Empty).Trim().Split(' ');
            lock (sync)
            {
                switch (words[0])
                {
                    case "dpi":
                        int level;
                        if (words.Length < 2 || !int.TryParse(words[1], out level) || level < 0 || level > 3 || connection == null)
                            return;
                        settings[5] = (byte)level;
                        connection.Answer(Report(new byte[] { 0x0B, 0x02, settings[1], settings[2], settings[3], settings[4], settings[5] }, null));
                        break;
                    case "unplug":
                        if (!plugged)
                            return;
                        plugged = false;
                        if (connection != null)
                            connection.End();
                        connection = null;
                        // lParam is 0 here; Windows points it at a DEV_BROADCAST_HDR for device
                        // arrival and removal.
                        FileIO.PostMessage(window, CommonClass.WM_DEVICECHANGE, 0x8004, 0);
                        break;
                    case "plug":
                        if (plugged)
                            return;
                        plugged = true;
                        FileIO.PostMessage(window, CommonClass.WM_DEVICECHANGE, 0x8000, 0);
                        break;
                }
            }
        }

        internal static HidDevice Connect(int vendorId, int productId)
        {
            lock (sync)
            {
                if (!plugged || vendorId != HIDCommonClass.VendorID
                    || productId != (boot ? HIDCommonClass.UpdateProductID : HIDCommonClass.ProductID))
                    return null;
                if (connection != null)
                    connection.End();
                connection = new HidDevice(productId, version);
                return connection;
            }
        }

        internal static void Disconnect(HidDevice device)
        {
            lock (sync)
            {
                device.End();
                if (connection == device)
                    connection = null;
            }
        }

        internal static void Notify(IntPtr handle)
        {
            lock (sync)
            {
                window = handle;
                if (console != null)
                    return;
                console = new Thread(delegate ()
                {
                    string line;
                    while ((line = Console.In.ReadLine()) != null)
                        Command(line);
                });
                console.IsBackground = true;
                console.Start();
            }
        }

        internal static void Receive(HidDevice device, byte[] report)
        {
            lock (sync)
            {
                if (device != connection)
                    return;
                switch (report[1] << 8 | report[2])
                {
                    case 0x1501:
                        device.Answer(Report(new byte[] { 0x15, 0x01 }, settings));
                        break;
                    case 0x1502:
                        Array.Copy(report, 3, settings, 0, settings.Length);
                        break;
                    case 0x0B01:
                        Array.Copy(report, 3, settings, 1, 7);
                        break;
                    case 0x0D01:
                        Array.Copy(report, 3, settings, 9, 3);
                        break;
                    case 0x0702:
                        if (macroNames.Count == 0)
                            device.Answer(Report(new byte[] { 0x07, 0x02, 0 }, null));
                        foreach (KeyValuePair<int, byte[]> macro in macroNames)
                            device.Answer(Report(new byte[] { 0x07, 0x02, (byte)macroNames.Count, (byte)macro.Key, (byte)macro.Value.Length }, macro.Value));
                        break;
                    case 0x0701:
                        byte[] steps;
                        if (!macroSteps.TryGetValue(report[3], out steps))
                            steps = new byte[0];
                        device.Answer(Report(new byte[] { 0x07, 0x01, report[3], (byte)steps.Length }, steps));
                        break;
                    case 0x0704:
                        macroNames[report[3]] = Slice(report, 5, report[4]);
                        break;
                    case 0x0705:
                        macroSteps[report[3]] = Slice(report, 5, report[4]);
                        break;
                    case 0x0706:
                        macroNames.Remove(report[3]);
                        macroSteps.Remove(report[3]);
                        break;
                    case 0x0F01:
                        image = new List<byte>();
                        break;
                    case 0x0F02:
                        if (image != null)
                            image.AddRange(Slice(report, 6, report[5]));
                        break;
                    case 0x0F03:
                        // The mouse restarts on the new image: the connection ends, and it comes
                        // back in normal mode with the image's version.
                        if (image != null && image.Count >= 2)
                            version = image[0] << 8 | image[1];
                        image = null;
                        boot = false;
                        connection.End();
                        connection = null;
                        break;
                    default:
                        // Firmware below 2.0 takes a report with no command as its key table, 9 x 4 bytes from byte 0.
                        if (version < 0x0200)
                            Array.Copy(report, 0, settings, 15, 36);
                        break;
                }
            }
        }

        /// <summary>An input report: the head from byte 1 on, then the tail.</summary>
        private static byte[] Report(byte[] head, byte[] tail)
        {
            byte[] report = new byte[65];
            Array.Copy(head, 0, report, 1, head.Length);
            if (tail != null)
                Array.Copy(tail, 0, report, 1 + head.Length, Math.Min(tail.Length, 64 - head.Length));
            return report;
        }

        private static byte[] Slice(byte[] report, int start, int length)
        {
            byte[] part = new byte[Math.Max(0, Math.Min(length, report.Length - start))];
            Array.Copy(report, start, part, 0, part.Length);
            return part;
        }
    }
}
