/*
 * Stand-in for the inf-wizard part of LibUsbDotNet (device enumeration, driver resources, INF
 * writer, driver installer), which no registry serves here. Written from FormDriverSetup's
 * calls. The USB devices it lists are the stand-in dongles of stubs/HidApi.cs, the same ones
 * the HID stand-in reports plugged in; installing a driver is Windows' work, so Wdi only
 * answers whether the package written for the device is in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using WindUSB;

namespace InfWizard.WizardClassHelpers
{
    [Flags]
    public enum DEIFlags
    {
        DICFG_Present = 0x0002,
        DICFG_AllClasses = 0x0004,
        // Only devices that no driver is bound to.
        Driverless = 0x0100,
        // Also devices whose driver is one of Windows' own services.
        IncludeWindowsServices = 0x0200,
    }

    public class DeviceEnumeratorInfo
    {
        public readonly DEIFlags Flags;
        public readonly IntPtr Handle;
        public readonly List<DeviceItem> DeviceList = new List<DeviceItem>();

        public DeviceEnumeratorInfo(DEIFlags flags, IntPtr handle)
        {
            Flags = flags;
            Handle = handle;
        }
    }

    public static class DeviceSelectionHelper
    {
        /// <summary>
        /// Fills info.DeviceList with the devices its flags let through. The dongles are bound
        /// to Windows' HID service, so they are never driverless.
        /// </summary>
        public static void EnumerateDevices(DeviceEnumeratorInfo info)
        {
            info.DeviceList.Clear();
            foreach (StandInDongle dongle in StandInDongle.All)
            {
                bool present = dongle.IsPlugged();
                const bool driverless = false;
                if (((info.Flags & DEIFlags.DICFG_Present) != 0 && !present) ||
                    ((info.Flags & DEIFlags.Driverless) != 0 && !driverless) ||
                    (info.Flags & DEIFlags.IncludeWindowsServices) == 0)
                {
                    continue;
                }
                DeviceItem item = new DeviceItem(dongle.Vid.ToUpper(), dongle.Pid.ToUpper(), dongle.DeviceId, driverless);
                item.DeviceDescription = dongle.Description;
                item.Manufacturer = dongle.Manufacturer;
                info.DeviceList.Add(item);
            }
        }
    }
}

namespace InfWizard
{
    /// <summary>
    /// One USB device and the driver package settings that the property grid edits.
    /// </summary>
    public class DeviceItem
    {
        public bool mDriverless;
        public string mDeviceId;
        private string vendorID;
        private string productID;
        private string deviceDescription = "";
        private string manufacturer = "";
        private string saveDirectory;
        private string baseFilename;
        private bool dirty;

        public DeviceItem(string vendorId, string productId, string deviceId, bool driverless)
        {
            vendorID = vendorId;
            productID = productId;
            mDeviceId = deviceId;
            mDriverless = driverless;
            saveDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usb_driver");
            baseFilename = "usb_device_" + vendorId + "_" + productId;
        }

        [Category("Device"), Description("USB vendor ID, 4 hex digits.")]
        public string VendorID
        {
            get { return vendorID; }
            set { vendorID = value; dirty = true; }
        }

        [Category("Device"), Description("USB product ID, 4 hex digits.")]
        public string ProductID
        {
            get { return productID; }
            set { productID = value; dirty = true; }
        }

        [Category("Device"), Description("The name Windows shows for the device.")]
        public string DeviceDescription
        {
            get { return deviceDescription; }
            set { deviceDescription = value ?? ""; dirty = true; }
        }

        [Category("Device")]
        public string Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value ?? ""; dirty = true; }
        }

        [Category("Package"), Description("The folder the driver package is written to.")]
        public string SaveDirectory
        {
            get { return saveDirectory; }
            set { saveDirectory = value ?? ""; dirty = true; }
        }

        [Category("Package"), Description("The package's file name, without extension.")]
        public string BaseFilename
        {
            get { return baseFilename; }
            set { baseFilename = value ?? ""; dirty = true; }
        }

        [Browsable(false)]
        public bool IsDirty
        {
            get { return dirty; }
        }

        public void ResetDirty()
        {
            dirty = false;
        }

        public string BuildInfHardwareID()
        {
            return @"USB\VID_" + vendorID.ToUpper() + "&PID_" + productID.ToUpper();
        }
    }

    /// <summary>
    /// A driver kind the wizard writes a package for: one of Windows' own drivers, named by the
    /// INF file that installs it and the section it needs.
    /// </summary>
    public class DriverResource
    {
        public readonly string DisplayName;
        public readonly string ClassName;
        public readonly string ClassGuid;
        public readonly string IncludeInf;
        public readonly string Needs;

        public DriverResource(string displayName, string className, string classGuid, string includeInf, string needs)
        {
            DisplayName = displayName;
            ClassName = className;
            ClassGuid = classGuid;
            IncludeInf = includeInf;
            Needs = needs;
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public static class DriverResManager
    {
        public static readonly List<DriverResource> ResourceList = new List<DriverResource>();

        public static void LoadResources()
        {
            ResourceList.Clear();
            ResourceList.Add(new DriverResource("WinUSB (Microsoft)", "USBDevice",
                "{88BAE032-5A81-49f0-BC3D-A4FF138216D6}", "winusb.inf", "WINUSB.NT"));
            ResourceList.Add(new DriverResource("HID (Microsoft)", "HIDClass",
                "{745a17a0-74d3-11d0-b6fe-00a0c90f57da}", "input.inf", "HID_Inst.NT"));
        }
    }

    public static class Wdi
    {
        /// <summary>
        /// True when the INF at infPath is there and installs hardwareId.
        /// </summary>
        public static bool InstallSetupPackage(string hardwareId, string infPath)
        {
            return File.Exists(infPath) &&
                   File.ReadAllText(infPath).IndexOf(hardwareId, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}

namespace InfWizard.InfWriters
{
    /// <summary>
    /// Writes the driver package of a device for one driver kind into the device's
    /// SaveDirectory, named after its BaseFilename.
    /// </summary>
    public class InfWriter
    {
        private readonly DeviceItem device;
        private readonly DriverResource resource;

        public InfWriter(DeviceItem _device, DriverResource _resource)
        {
            device = _device;
            resource = _resource;
        }

        public string GetDriverPathFilename(string extension)
        {
            return Path.Combine(device.SaveDirectory, device.BaseFilename + "." + extension);
        }

        /// <summary>
        /// Writes the INF file.
        /// </summary>
        public bool WriteStringFiles(ref List<string> messages)
        {
            string hardwareId = device.BuildInfHardwareID();
            StringBuilder inf = new StringBuilder();
            inf.AppendLine("; " + device.BaseFilename + ".inf: " + device.DeviceDescription);
            inf.AppendLine("[Version]");
            inf.AppendLine("Signature = \"$Windows NT$\"");
            inf.AppendLine("Class = " + resource.ClassName);
            inf.AppendLine("ClassGuid = " + resource.ClassGuid);
            inf.AppendLine("Provider = %ManufacturerName%");
            inf.AppendLine("DriverVer = " + DateTime.Now.ToString("MM/dd/yyyy") + ",1.0.0.0");
            inf.AppendLine();
            inf.AppendLine("[Manufacturer]");
            inf.AppendLine("%ManufacturerName% = Standard,NTx86,NTamd64");
            foreach (string platform in new[] { "NTx86", "NTamd64" })
            {
                inf.AppendLine();
                inf.AppendLine("[Standard." + platform + "]");
                inf.AppendLine("%DeviceName% = USB_Install, " + hardwareId);
            }
            inf.AppendLine();
            inf.AppendLine("[USB_Install]");
            inf.AppendLine("Include = " + resource.IncludeInf);
            inf.AppendLine("Needs = " + resource.Needs);
            inf.AppendLine();
            inf.AppendLine("[USB_Install.Services]");
            inf.AppendLine("Include = " + resource.IncludeInf);
            inf.AppendLine("Needs = " + resource.Needs + ".Services");
            inf.AppendLine();
            inf.AppendLine("[Strings]");
            inf.AppendLine("ManufacturerName = \"" + device.Manufacturer + "\"");
            inf.AppendLine("DeviceName = \"" + device.DeviceDescription + "\"");
            return WriteFile(GetDriverPathFilename("inf"), inf.ToString(), messages);
        }

        /// <summary>
        /// Writes the rest of the package: a script that installs the INF with pnputil.
        /// </summary>
        public bool WriteDataFiles(ref List<string> messages)
        {
            string script = "pnputil /add-driver \"" + device.BaseFilename + ".inf\" /install\r\n";
            return WriteFile(GetDriverPathFilename("bat"), script, messages);
        }

        private static bool WriteFile(string path, string text, List<string> messages)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, text);
                messages.Add("Writing " + path);
                return true;
            }
            catch (Exception e)
            {
                messages.Add("Failed to write " + path + ": " + e.Message);
                return false;
            }
        }
    }
}
