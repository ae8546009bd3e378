/*
 * Opens the driver setup wizard from the engineer window and drives its list, driver-info and
 * result steps through named private controls and handlers. The package files land in a temporary
 * folder that each test starts without. The wizard's device list is filled by
 * DeviceSelectionHelper.EnumerateDevices, and its setup result comes from Wdi.InstallSetupPackage,
 * which succeeds only when the written INF exists and contains the device's hardware ID.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InfWizard;
using Xunit;

namespace AlteDor.Tests
{
    /// <summary>
    /// The driver setup wizard, opened as the engineer window's 驱动安装 opens it.
    /// </summary>
    public class DriverSetupTests : IDisposable
    {
        readonly FormMain main;
        readonly FormDriverSetup wizard;
        readonly string saveDirectory = Path.Combine(Path.GetTempPath(), "altedor-driver-test");

        public DriverSetupTests()
        {
            // A package left over from an earlier run would make the first setup attempt succeed,
            // because Wdi checks only that the INF exists and names the hardware ID.
            if (Directory.Exists(saveDirectory))
            {
                Directory.Delete(saveDirectory, true);
            }
            Ui.SetDongles("receiver=1\nnrf=0\n");
            main = Ui.Do(() => { FormMain form = new FormMain(); form.Show(); return form; });
            Ui.Post(() => Ui.Call(Ui.Get(main.application.formFactory, "wButton_setup"), "OnClick", EventArgs.Empty));
            wizard = Ui.WaitForForm<FormDriverSetup>();
        }

        public void Dispose()
        {
            Ui.Do(() => wizard.Close());
            Ui.Close(main);
        }

        T Control<T>(string name)
        {
            return Ui.Get<T>(wizard, name);
        }

        /// <summary>
        /// Each row becomes its first two cells joined by a colon, which the assertions expect as
        /// vendor and product, as in "25A7:FA68".
        /// </summary>
        string[] Devices()
        {
            return Ui.Do(() => Control<DataGridView>("dataGridViewUsbList").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value).ToArray());
        }

        void Click(string button)
        {
            Ui.Do(() => Control<Button>(button).PerformClick());
        }

        DeviceItem Device
        {
            get { return Ui.Get<DeviceItem>(wizard, "mCurrentDeviceItem"); }
        }

        /// <summary>
        /// Setting a property on the DeviceItem directly does not raise the PropertyGrid's event,
        /// so the handler is called by hand to make the wizard re-check its buttons.
        /// </summary>
        void Edit(Action<DeviceItem> change)
        {
            Ui.Do(() =>
            {
                change(Device);
                Ui.Call(wizard, "propertyGrid_driverInfo_PropertyValueChanged", null, null);
            });
        }

        [Fact]
        public void WizardWritesTheDriverPackageAndInstallsIt()
        {
            Assert.Equal(new[] { "25A7:FA68" }, Devices());
            // Setup after a visit to the driver-info step builds its writer too; no package yet.
            Click("button_next");
            Click("button_prev");
            Ui.Do(() => Control<Button>("button_setup").PerformClick());
            // With no package written yet, the check finds no INF and the wizard reports failure.
            Assert.Equal("驱动安装失败！", Ui.CloseMessage("MessageBoxForm"));

            Click("button_next");
            Assert.True(Ui.Do(() => Control<PropertyGrid>("propertyGrid_driverInfo").Visible));
            Assert.Equal("2.4G Receiver", Device.DeviceDescription);

            // Moves the package into the test folder; the file name stays the default usb_device_
            // + vendor + _ + product, here usb_device_25A7_FA68.
            Edit(device => device.SaveDirectory = saveDirectory);
            Edit(device => device.DeviceDescription = "");
            Assert.False(Ui.Do(() => Control<Button>("button_next").Enabled));
            Edit(device => device.DeviceDescription = "Mouse Receiver");
            Assert.True(Ui.Do(() => Control<Button>("button_next").Enabled));

            Click("button_next");
            string result = Ui.Do(() => Control<TextBox>("textBox_result").Text);
            string inf = Path.Combine(saveDirectory, "usb_device_25A7_FA68.inf");
            Assert.Contains(inf, result);
            Assert.EndsWith("驱动生成成功！", result);
            // The hardware ID line comes from BuildInfHardwareID: USB\VID_ plus the upper-cased
            // vendor, &PID_ plus the upper-cased product.
            Assert.Contains(@"%DeviceName% = USB_Install, USB\VID_25A7&PID_FA68", File.ReadAllText(inf));
            Assert.Contains("DeviceName = \"Mouse Receiver\"", File.ReadAllText(inf));

            Ui.Do(() => Control<Button>("button_setup").PerformClick());
            Assert.Equal("驱动安装成功！", Ui.CloseMessage("MessageBoxForm"));
            // Removing the INF makes the same setup click fail again, and the failure is also
            // appended to the result text.
            File.Delete(inf);
            Ui.Do(() => Control<Button>("button_setup").PerformClick());
            Assert.Equal("驱动安装失败！", Ui.CloseMessage("MessageBoxForm"));
            Assert.EndsWith("驱动安装失败！", Ui.Do(() => Control<TextBox>("textBox_result").Text));
        }

        [Fact]
        public void ConnectedAndDriverlessFilterTheList()
        {
            Ui.Do(() => Control<CheckBox>("checkBox_connected").Checked = false);
            Assert.Equal(new[] { "25A7:FA68", "0451:1AB4" }, Devices());

            Ui.Do(() => Control<CheckBox>("checkBox_driverless").Checked = true);
            // EnumerateDevices treats every listed device as bound to a driver, so the driverless
            // filter drops them all.
            Assert.Empty(Devices());
        }

        [Fact]
        public void StepsStayWithinTheWizardAndBackToTheListEnablesNext()
        {
            Click("button_prev");
            // Going back from the first step leaves the index at 0.
            Assert.Equal(0, Ui.Get<int>(wizard, "tabIndex"));

            Click("button_next");
            Edit(device => device.BaseFilename = "");
            Assert.False(Ui.Do(() => Control<Button>("button_next").Enabled));
            Click("button_prev");
            Assert.True(Ui.Do(() => Control<DataGridView>("dataGridViewUsbList").Visible));
            Assert.True(Ui.Do(() => Control<Button>("button_next").Enabled));

            for (int i = 0; i < 5; i++)
            {
                Ui.Do(() => Ui.Call(wizard, "SwitchDriverSetupTab", (int)TabDirection.DIRECTION_NEXT));
            }
            // Five forward steps stop at the last step, index 3.
            Assert.Equal(3, Ui.Get<int>(wizard, "tabIndex"));
        }
    }
}
