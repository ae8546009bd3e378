/*
 * Stand-in for Windows' HID API (setupapi, hid, kernel32) and for the two USB dongles that
 * these machines lack: the 2.4G receiver (vid_25a7&pid_fa68) and the nRF51822 dongle
 * (vid_0451&pid_1ab4). Off Windows the build compiles this file in place of
 * src/WindUSB/HidApi.cs, with the same members.
 *
 * What is plugged in, and what the dongles answer, comes from a small settings file named by the
 * ALTEDOR_DONGLES environment variable (key=value lines; see stubs/dongles.ini). The file is
 * read on every request, so a change shows at once; when a change plugs a dongle in or out, the
 * open windows get WM_DEVICECHANGE / DBT_DEVNODES_CHANGED, as Windows would send it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace WindUSB
{
    public class HidApi
    {
        private StandInDongle dongle;
        private int collection;
        private readonly BlockingCollection<byte[]> inputReports = new BlockingCollection<byte[]>();

        public int InputReportLength { get; private set; }

        static HidApi()
        {
            StandInSettings.WatchPluggedDongles();
        }

        public static string[] GetDevicePaths()
        {
            List<string> paths = new List<string>();
            foreach (StandInDongle dongle in StandInDongle.All)
            {
                if (dongle.IsPlugged())
                {
                    for (int i = 0; i < dongle.Collections.Length; i++)
                    {
                        paths.Add(dongle.GetPath(i));
                    }
                }
            }
            return paths.ToArray();
        }

        public static HidApi Open(string path)
        {
            foreach (StandInDongle dongle in StandInDongle.All)
            {
                for (int i = 0; i < dongle.Collections.Length; i++)
                {
                    if (dongle.IsPlugged() && dongle.GetPath(i) == path)
                    {
                        HidApi hid = new HidApi();
                        hid.dongle = dongle;
                        hid.collection = i;
                        hid.InputReportLength = dongle.InputLengths[i];
                        dongle.Attach(hid);
                        return hid;
                    }
                }
            }
            return null;
        }

        public bool GetFeature(byte[] buffer)
        {
            return dongle.IsPlugged() && dongle.GetFeature(collection, buffer);
        }

        public bool SetFeature(byte[] buffer)
        {
            return dongle.IsPlugged() && dongle.SetFeature(collection, buffer);
        }

        public byte[] ReadInput()
        {
            byte[] report;
            try
            {
                report = inputReports.Take();
            }
            catch (InvalidOperationException)
            {
                // Taking from a completed collection: the handle was closed.
                return null;
            }
            return report;
        }

        public void Close()
        {
            dongle.Detach(this);
            inputReports.CompleteAdding();
        }

        internal int Collection
        {
            get { return collection; }
        }

        internal void QueueInput(byte[] report)
        {
            if (!inputReports.IsAddingCompleted)
            {
                inputReports.Add(report);
            }
        }
    }

    /// <summary>
    /// The settings file named by ALTEDOR_DONGLES. A missing file or variable means nothing is
    /// plugged in.
    /// </summary>
    internal static class StandInSettings
    {
        public const string VARIABLE = "ALTEDOR_DONGLES";
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVNODES_CHANGED = 0x0007;
        private static System.Threading.Timer watchTimer;
        private static string lastPlugged;

        public static Dictionary<string, string> Read()
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            string fileName = Environment.GetEnvironmentVariable(VARIABLE);
            if (string.IsNullOrEmpty(fileName))
            {
                return settings;
            }
            try
            {
                string[] lines;
                // Shared for writing too, so an editor or a test can save it meanwhile.
                using (StreamReader reader = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                {
                    lines = reader.ReadToEnd().Split('\n');
                }
                foreach (string line in lines)
                {
                    int index = line.IndexOf('=');
                    if (index > 0 && !line.StartsWith("#"))
                    {
                        settings[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                    }
                }
            }
            catch (IOException)
            {
                // Missing, or being written just now: read as empty until the next request.
            }
            return settings;
        }

        public static string Get(string key, string defaultValue)
        {
            string value;
            return Read().TryGetValue(key, out value) ? value : defaultValue;
        }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return int.TryParse(Get(key, ""), out value) ? value : defaultValue;
        }

        /// <summary>
        /// Polls the file and tells the open windows when a dongle is plugged in or out.
        /// </summary>
        public static void WatchPluggedDongles()
        {
            lastPlugged = PluggedState();
            watchTimer = new System.Threading.Timer(state =>
            {
                string plugged = PluggedState();
                if (plugged != lastPlugged)
                {
                    lastPlugged = plugged;
                    TellOpenWindows();
                }
            }, null, 300, 300);
        }

        private static string PluggedState()
        {
            StringBuilder state = new StringBuilder();
            foreach (StandInDongle dongle in StandInDongle.All)
            {
                state.Append(dongle.IsPlugged() ? '1' : '0');
            }
            return state.ToString();
        }

        private static void TellOpenWindows()
        {
            try
            {
                if (Application.OpenForms.Count == 0)
                {
                    return;
                }
                Form first = Application.OpenForms[0];
                first.BeginInvoke(new Action(() =>
                {
                    // Mono keeps its message queue behind the internal XplatUI.PostMessage.
                    Assembly forms = typeof(Form).Assembly;
                    Type msgType = forms.GetType("System.Windows.Forms.Msg");
                    MethodInfo postMessage = forms.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage",
                        BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null,
                        new Type[] { typeof(IntPtr), msgType, typeof(IntPtr), typeof(IntPtr) }, null);
                    foreach (Form form in Application.OpenForms)
                    {
                        postMessage.Invoke(null, new object[] { form.Handle, Enum.ToObject(msgType, WM_DEVICECHANGE),
                            new IntPtr(DBT_DEVNODES_CHANGED), IntPtr.Zero });
                    }
                }));
            }
            catch (InvalidOperationException)
            {
                // The window went away meanwhile; the windows that stay are told next time.
            }
        }
    }

    /// <summary>
    /// One dongle: its collections, where its input reports go, and how it answers.
    /// </summary>
    internal abstract class StandInDongle
    {
        public static readonly StandInDongle[] All = { new StandInReceiver(), new StandInNrfDongle() };

        public string Vid;
        public string Pid;
        public string Description;
        public string Manufacturer;
        public string SettingKey;
        public string[] Collections;
        public int[] InputLengths;
        private readonly List<HidApi> handles = new List<HidApi>();

        public bool IsPlugged()
        {
            return StandInSettings.Get(SettingKey, "0") == "1";
        }

        public string GetPath(int collection)
        {
            return @"\\?\hid#vid_" + Vid + "&pid_" + Pid + Collections[collection] +
                   "#7&1a2b3c4d&0&000" + collection + "#{4d1e55b2-f16f-11cf-88cb-001111000030}";
        }

        public string DeviceId
        {
            get { return @"USB\VID_" + Vid.ToUpper() + "&PID_" + Pid.ToUpper() + @"\5&2C3D4E5F&0&1"; }
        }

        public void Attach(HidApi hid)
        {
            lock (handles)
            {
                handles.Add(hid);
            }
        }

        public void Detach(HidApi hid)
        {
            lock (handles)
            {
                handles.Remove(hid);
            }
        }

        /// <summary>
        /// Hands an input report to every open handle of the collection, as Windows does.
        /// </summary>
        protected void SendInput(int collection, byte[] report)
        {
            byte[] padded = new byte[InputLengths[collection]];
            Array.Copy(report, padded, Math.Min(report.Length, padded.Length));
            lock (handles)
            {
                foreach (HidApi hid in handles)
                {
                    if (hid.Collection == collection)
                    {
                        hid.QueueInput((byte[])padded.Clone());
                    }
                }
            }
        }

        public abstract bool GetFeature(int collection, byte[] buffer);
        public abstract bool SetFeature(int collection, byte[] buffer);
    }

    /// <summary>
    /// The 2.4G receiver. Collection col06 takes report 7: sub-command 160 starts pairing, the
    /// RF test commands are kept and read back. While pairing, report 7 reads as under way (state
    /// 1) for receiver_search_ms, then state 3 with the mouse's address in bytes 5..8 when a mouse
    /// is set, or state 2 when none is. Collection col04 takes the report 8 PID query, answered by
    /// input report 9 on col05 with the mouse's CID and PID.
    /// </summary>
    internal class StandInReceiver : StandInDongle
    {
        private const int COL04 = 0, COL05 = 1, COL06 = 2;
        private byte[] lastReport7 = new byte[] { 7 };
        private bool pairing;
        private readonly Stopwatch pairingTime = new Stopwatch();

        public StandInReceiver()
        {
            Vid = "25a7";
            Pid = "fa68";
            Description = "2.4G Receiver";
            Manufacturer = "(Standard system devices)";
            SettingKey = "receiver";
            Collections = new[] { "&col04", "&col05", "&col06" };
            InputLengths = new[] { 0, 15, 0 };
        }

        private static bool HasMouse()
        {
            return StandInSettings.Get("mouse_cid", "") != "";
        }

        private static bool Answers()
        {
            return StandInSettings.Get("receiver_answers", "1") != "0";
        }

        private bool MousePaired()
        {
            return pairing && HasMouse() &&
                   pairingTime.ElapsedMilliseconds >= StandInSettings.GetInt("receiver_search_ms", 1500);
        }

        public override bool GetFeature(int collection, byte[] buffer)
        {
            if (!Answers() || collection != COL06 || buffer[0] != 7)
            {
                return false;
            }
            Array.Clear(buffer, 1, buffer.Length - 1);
            if (!pairing)
            {
                Array.Copy(lastReport7, buffer, Math.Min(lastReport7.Length, buffer.Length));
                return true;
            }
            buffer[1] = 160;
            if (pairingTime.ElapsedMilliseconds < StandInSettings.GetInt("receiver_search_ms", 1500))
            {
                buffer[2] = 1;
            }
            else if (HasMouse())
            {
                buffer[2] = 3;
                string[] address = StandInSettings.Get("mouse_address", "00 00 00 00").Split(' ');
                for (int i = 0; i < 4 && 5 + i < buffer.Length && i < address.Length; i++)
                {
                    buffer[5 + i] = Convert.ToByte(address[i], 16);
                }
            }
            else
            {
                buffer[2] = 2;
            }
            return true;
        }

        public override bool SetFeature(int collection, byte[] buffer)
        {
            if (!Answers())
            {
                return false;
            }
            if (collection == COL06 && buffer[0] == 7)
            {
                lastReport7 = (byte[])buffer.Clone();
                pairing = buffer.Length > 1 && buffer[1] == 160;
                pairingTime.Restart();
                return true;
            }
            if (collection == COL04 && buffer[0] == 8)
            {
                if (buffer[buffer.Length - 1] == Checksum(buffer, buffer.Length - 1) && MousePaired())
                {
                    SendPidReport();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 0x55 less the low byte of the sum of the first count bytes.
        /// </summary>
        private static byte Checksum(byte[] bytes, int count)
        {
            int sum = 0;
            for (int i = 0; i < count; i++)
            {
                sum += bytes[i];
            }
            return (byte)(0x55 - (sum & 0xff));
        }

        private void SendPidReport()
        {
            byte cid = (byte)StandInSettings.GetInt("mouse_cid", 0);
            byte pid = (byte)StandInSettings.GetInt("mouse_pid", 0);
            byte[] report = new byte[InputLengths[COL05]];
            byte[] head = { 9, 0x04, 0x00, 0x01, 0xFC, 0x03, cid, pid };
            Array.Copy(head, report, head.Length);
            report[8] = Checksum(new byte[] { cid, pid }, 2);
            report[report.Length - 1] = Checksum(report, report.Length - 1);
            SendInput(COL05, report);
        }
    }

    /// <summary>
    /// The nRF51822 dongle. Feature report 6 on col06 reads as [6, 1, length, fast-connect name];
    /// writing report 6 with command 2 or 3 there is answered by input report 9 on col05:
    /// 0xC0 with the connected device's name, or 0xC1 0x01 with 1 when a device is connected and
    /// 0 when none is, each ending in the XOR of the bytes before it.
    /// </summary>
    internal class StandInNrfDongle : StandInDongle
    {
        private const int COL05 = 1, COL06 = 2;

        public StandInNrfDongle()
        {
            Vid = "0451";
            Pid = "1ab4";
            Description = "nRF51822 Dongle";
            Manufacturer = "(Standard system devices)";
            SettingKey = "nrf";
            Collections = new[] { "&mi_01&col02", "&mi_01&col05", "&mi_01&col06" };
            InputLengths = new[] { 0, 21, 0 };
        }

        public override bool GetFeature(int collection, byte[] buffer)
        {
            if (collection != COL06 || buffer[0] != 6)
            {
                return false;
            }
            byte[] name = Encoding.ASCII.GetBytes(StandInSettings.Get("nrf_fast_connect_name", ""));
            int length = Math.Min(name.Length, buffer.Length - 3);
            Array.Clear(buffer, 1, buffer.Length - 1);
            buffer[1] = 1;
            buffer[2] = (byte)length;
            Array.Copy(name, 0, buffer, 3, length);
            return true;
        }

        public override bool SetFeature(int collection, byte[] buffer)
        {
            if (collection != COL06 || buffer[0] != 6 || buffer.Length < 2)
            {
                return false;
            }
            string deviceName = StandInSettings.Get("nrf_device_name", "");
            byte[] report = new byte[InputLengths[COL05]];
            report[0] = 9;
            if (buffer[1] == 2)
            {
                byte[] name = Encoding.ASCII.GetBytes(deviceName);
                int length = Math.Min(name.Length, report.Length - 4);
                report[1] = 0xC0;
                report[2] = (byte)length;
                Array.Copy(name, 0, report, 3, length);
            }
            else if (buffer[1] == 3)
            {
                report[1] = 0xC1;
                report[2] = 0x01;
                report[3] = (byte)(deviceName != "" ? 1 : 0);
            }
            else
            {
                return true;
            }
            for (int i = 0; i < report.Length - 1; i++)
            {
                report[report.Length - 1] ^= report[i];
            }
            SendInput(COL05, report);
            return true;
        }
    }
}
