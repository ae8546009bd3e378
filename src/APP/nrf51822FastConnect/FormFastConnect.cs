using System.Windows.Forms;
using WindUSB;

namespace AlteDor.APP.nrf51822FastConnect
{
    /// <summary>
    /// The fast-connect application's own window, built with it; it holds the USB set and the
    /// application it belongs to.
    /// </summary>
    public partial class FormFastConnect : Form
    {
        USBDeviceSet usbDeviceSet;
        NRFFastConnect fastConnect;

        public FormFastConnect(USBDeviceSet _usbDeviceSet, NRFFastConnect _fastConnect)
        {
            InitializeComponent();
            usbDeviceSet = _usbDeviceSet;
            fastConnect = _fastConnect;
        }
    }
}
