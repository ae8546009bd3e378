using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace WindUSB
{
    /// <summary>
    /// One input report: its ID and the bytes after it.
    /// </summary>
    public class report : EventArgs
    {
        public byte reportID;
        public byte[] reportBuff;

        public report(byte _reportID, byte[] _reportBuff)
        {
            reportID = _reportID;
            reportBuff = _reportBuff;
        }
    }

    /// <summary>
    /// One HID collection of a device, found by a part of its path such as
    /// "vid_25a7&amp;pid_fa68&amp;col04". While it is open, its input reports are read on a
    /// background thread and handed to DataReceived there.
    /// </summary>
    public class USBEndPoint
    {
        public string Name;
        public string DevicePath = "";
        public event EventHandler DataReceived;
        private HidApi hid;

        public USBEndPoint(string name)
        {
            Name = name;
        }

        public bool IsOpened()
        {
            return hid != null;
        }

        /// <summary>
        /// True when the path names this collection; case is ignored, as Windows' paths vary in it.
        /// </summary>
        public bool Matches(string path)
        {
            return path.IndexOf(Name, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public bool Open(string path)
        {
            HidApi opened = HidApi.Open(path);
            if (opened == null)
            {
                return false;
            }
            hid = opened;
            DevicePath = path;
            if (hid.InputReportLength > 0)
            {
                Thread readThread = new Thread(ReadInputReports);
                readThread.IsBackground = true;
                readThread.Start(hid);
            }
            return true;
        }

        public void Close()
        {
            if (hid != null)
            {
                hid.Close();
                hid = null;
                DevicePath = "";
            }
        }

        public byte[] GetFeature(byte reportId, int length)
        {
            HidApi opened = hid;
            byte[] buffer = new byte[length];
            buffer[0] = reportId;
            if (opened == null || !opened.GetFeature(buffer))
            {
                return null;
            }
            return buffer;
        }

        public bool WriteFeature(byte[] bytes)
        {
            HidApi opened = hid;
            return opened != null && opened.SetFeature(bytes);
        }

        private void ReadInputReports(object state)
        {
            HidApi reader = (HidApi)state;
            byte[] data;
            // ReadInput returns null once this collection is closed, which ends the thread.
            while ((data = reader.ReadInput()) != null)
            {
                byte[] buff = new byte[data.Length - 1];
                Array.Copy(data, 1, buff, 0, buff.Length);
                EventHandler handler = DataReceived;
                if (handler != null)
                {
                    handler(this, new report(data[0], buff));
                }
            }
        }
    }

    public class USBDevice
    {
        public List<USBEndPoint> EndPoints = new List<USBEndPoint>();

        public bool IsOpened()
        {
            return EndPoints.Count > 0 && EndPoints.TrueForAll(endPoint => endPoint.IsOpened());
        }
    }

    /// <summary>
    /// The devices the program works with. Each AddDevice call adds one device, with one
    /// endpoint per name; UpdateDevices opens the endpoints whose collections are plugged in,
    /// closes the others and raises onUsbDeviceChanged.
    /// </summary>
    public class USBDeviceSet
    {
        public const int WM_DEVICECHANGE = 0x0219;

        public delegate void UsbDeviceChangedHandler();
        public event UsbDeviceChangedHandler onUsbDeviceChanged;

        public List<USBDevice> Devices = new List<USBDevice>();

        public void AddDevice(string[] endPointNames)
        {
            USBDevice device = new USBDevice();
            foreach (string name in endPointNames)
            {
                device.EndPoints.Add(new USBEndPoint(name));
            }
            Devices.Add(device);
        }

        public void UpdateDevices()
        {
            string[] paths = HidApi.GetDevicePaths();
            foreach (USBDevice device in Devices)
            {
                foreach (USBEndPoint endPoint in device.EndPoints)
                {
                    string path = Array.Find(paths, p => endPoint.Matches(p));
                    if (path == null)
                    {
                        endPoint.Close();
                    }
                    else if (!endPoint.IsOpened() || endPoint.DevicePath != path)
                    {
                        endPoint.Close();
                        endPoint.Open(path);
                    }
                }
            }

            UsbDeviceChangedHandler handler = onUsbDeviceChanged;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Windows sends WM_DEVICECHANGE to the windows when a device comes or goes.
        /// </summary>
        public void FindUsb(Message message)
        {
            if (message.Msg == WM_DEVICECHANGE)
            {
                UpdateDevices();
            }
        }

        /// <summary>
        /// The first device whose endpoints are all open, or null.
        /// </summary>
        public USBDevice GetUSBDevice()
        {
            return Devices.Find(device => device.IsOpened());
        }

        /// <summary>
        /// Reads feature report reportId from the given endpoint of the open device: the report
        /// with its ID in [0], or null when it cannot be read.
        /// </summary>
        public byte[] GetFeature(int endpointIndex, byte reportId, int length)
        {
            USBDevice device = GetUSBDevice();
            if (device == null || endpointIndex >= device.EndPoints.Count)
            {
                return null;
            }
            return device.EndPoints[endpointIndex].GetFeature(reportId, length);
        }

        /// <summary>
        /// Sends a feature report to the given endpoint of the open device; bytes[0] is its ID.
        /// </summary>
        public bool WriteFeature(int endpointIndex, byte[] bytes)
        {
            USBDevice device = GetUSBDevice();
            if (device == null || endpointIndex >= device.EndPoints.Count)
            {
                return false;
            }
            return device.EndPoints[endpointIndex].WriteFeature(bytes);
        }

        public static string ByteToASCII(byte[] bytes)
        {
            return Encoding.ASCII.GetString(bytes);
        }
    }
}
