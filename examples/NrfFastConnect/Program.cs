using System;
using System.Windows.Forms;
using AlteDor;
using AlteDor.APP.nrf51822FastConnect;
using WindUSB;

namespace NrfFastConnectExample
{
    /// <summary>
    /// Hosts the nRF51822 fast-connect application on the main window, as the program would:
    /// its own USB set, updated when the window opens and whenever Windows reports a device
    /// change.
    /// </summary>
    static class Program
    {
        class DeviceChangeFilter : IMessageFilter
        {
            public USBDeviceSet usbDeviceSet;

            public bool PreFilterMessage(ref Message message)
            {
                usbDeviceSet.FindUsb(message);
                return false;
            }
        }

        [STAThread]
        static void Main()
        {
            FormMain formMain = new FormMain();
            USBDeviceSet usbDeviceSet = new USBDeviceSet();
            NRFFastConnect fastConnect = new NRFFastConnect(usbDeviceSet);
            fastConnect.SetParent(formMain);

            formMain.Shown += (sender, e) =>
            {
                fastConnect.show();
                usbDeviceSet.UpdateDevices();
            };
            Application.AddMessageFilter(new DeviceChangeFilter { usbDeviceSet = usbDeviceSet });
            Application.Run(formMain);
        }
    }
}
