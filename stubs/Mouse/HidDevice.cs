// Stand-in for the Windows HID calls (SetupDi/HidD device search, ReadFile/WriteFile on the
// device, RegisterDeviceNotification) that HIDCommonClass makes. This machine has neither Windows
// nor the mouse, so a connection here talks to the simulated mouse in SimulatedMouse.cs.
using System;
using System.Collections.Concurrent;

namespace HidApi
{
    public class HidDevice
    {
        private readonly BlockingCollection<byte[]> reports = new BlockingCollection<byte[]>();

        internal HidDevice(int productId, int versionNumber)
        {
            ProductId = productId;
            VersionNumber = versionNumber;
        }

        public int ProductId { get; private set; }

        public int VersionNumber { get; private set; }

        /// <summary>The mouse answering to these IDs, or null when none is plugged in.</summary>
        public static HidDevice Open(int vendorId, int productId)
        {
            return SimulatedMouse.Connect(vendorId, productId);
        }

        /// <summary>Device arrival and removal reach this window as WM_DEVICECHANGE.</summary>
        public static void RegisterDeviceNotification(IntPtr window)
        {
            SimulatedMouse.Notify(window);
        }

        public void Write(byte[] report)
        {
            SimulatedMouse.Receive(this, report);
        }

        /// <summary>Blocks for the next 65-byte input report; null once the device is gone.</summary>
        public byte[] Read()
        {
            try
            {
                return reports.Take();
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        public void Close()
        {
            SimulatedMouse.Disconnect(this);
        }

        internal void Answer(byte[] report)
        {
            try
            {
                reports.Add(report);
            }
            catch (InvalidOperationException)
            {
            }
        }

        internal void End()
        {
            reports.CompleteAdding();
        }
    }
}
