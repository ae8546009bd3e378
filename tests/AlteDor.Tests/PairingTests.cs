/*
 * Drives the main window's pairing flow, its engineer window and the nRF fast-connect panel on the
 * shared UI thread that Ui runs, with the USB receiver's behaviour set through the dongle settings
 * file that Ui.SetDongles writes. Each test first calls Open, directly or through OpenFastConnect,
 * and Dispose undoes what Open and OpenFastConnect set up. Tests press buttons, send keys or
 * device-change messages, or call private handlers by reflection, then wait for the texts of
 * buttons and labels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AlteDor.APP.nrf51822FastConnect;
using WindUSB;
using Xunit;

namespace AlteDor.Tests
{
    /// <summary>
    /// Pairing, the engineer window and nRF fast connect, against the dongle stand-in.
    /// </summary>
    public class PairingTests : IDisposable
    {
        /// <summary>
        /// Window opened by Open; Dispose hands it to Ui.Close, which stops its timers and
        /// endpoints and fails the test if the UI thread raised any error.
        /// </summary>
        FormMain main;
        /// <summary>
        /// Set only by OpenFastConnect and null otherwise, so Dispose closes these endpoints only
        /// after a fast-connect test.
        /// </summary>
        USBDeviceSet fastConnectUsb;

        /// <summary>
        /// Builds the receiver settings text: plugged becomes receiver=, mouse is inserted as given
        /// (so it may hold several lines or an empty value), the address is fixed, and searchMs and
        /// answers fill their own keys; Receiver(MatchingMouse, 600) gives receiver=1, the two
        /// mouse lines, the address, receiver_search_ms=600 and receiver_answers=1.
        /// </summary>
        static string Receiver(string mouse, int searchMs = 0, int answers = 1, int plugged = 1)
        {
            return "receiver=" + plugged + "\n" + mouse + "\nmouse_address=11 22 33 44\nreceiver_search_ms=" + searchMs +
                   "\nreceiver_answers=" + answers + "\n";
        }

        /// <summary>
        /// Same CID and PID as the default product Open writes, so pairing with this mouse is
        /// expected to succeed.
        /// </summary>
        const string MatchingMouse = "mouse_cid=5\nmouse_pid=7";

        void Open(string dongles)
        {
            // The default product: CID 5, PID 7.
            File.WriteAllText(AddPid.MouseImageFile.GetConfigFIleName(), "CID-5_PID-7_M1.png\r\n");
            Ui.SetDongles(dongles);
            // The stand-in reads its settings every 300 ms and tells the open windows when a
            // dongle comes or goes; a change left over from another test must not reach this one.
            System.Threading.Thread.Sleep(700);
            // The form is built and shown inside Ui.Do so its handle belongs to the thread running
            // the message loop.
            main = Ui.Do(() => { FormMain form = new FormMain(); form.Show(); return form; });
            // Tests act only once the background bitmap exists, a sign the window has finished
            // loading.
            Ui.WaitFor(() => main.backgroudBitmap != null);
        }

        public void Dispose()
        {
            Ui.Close(main);
            if (fastConnectUsb != null)
            {
                Ui.CloseEndPoints(fastConnectUsb);
            }
            File.Delete(AddPid.MouseImageFile.GetConfigFIleName());
        }

        WindButton PairButton
        {
            get { return Ui.Do(() => (WindButton)main.Controls["wButton_Pair"]); }
        }

        string PairState()
        {
            // pairStateLabel is a private field of main.application, read by reflection; after a
            // reply it reads "地址：address     PID：pid".
            return Ui.Do(() => Ui.Get<BackgroundLabel>(main.application, "pairStateLabel").Text);
        }

        void WaitForButton(string text, int milliseconds = 5000)
        {
            // Polls every 20 ms through Ui.WaitFor, which fails the test once the time runs out.
            Ui.WaitFor(() => main.Controls["wButton_Pair"].Text == text, milliseconds);
        }

        void DeviceChange()
        {
            // Hands a WM_DEVICECHANGE message straight to the form's DefWndProc, so the window
            // rereads its devices inside this call and the assertions after it need not wait.
            Message change = Message.Create(IntPtr.Zero, USBDeviceSet.WM_DEVICECHANGE, new IntPtr(7), IntPtr.Zero);
            Ui.Do(() => Ui.Call(main, "DefWndProc", change));
        }

        [Fact]
        public void PairButtonCountsDownThenShowsAddressAndMatchingPid()
        {
            // A 600 ms search keeps the countdown text visible long enough for the first wait to
            // catch it.
            Open(Receiver(MatchingMouse, 600));
            Ui.Do(() => PairButton.PerformClick());

            WaitForButton("20 秒");
            WaitForButton("配对成功！");
            Assert.Equal("地址：11 22 33 44     PID：7", PairState());
            Assert.True(Ui.Do(() => PairButton.Enabled));
        }

        [Fact]
        public void EnterKeyStartsPairing()
        {
            Open(Receiver(MatchingMouse));
            Ui.Do(() =>
            {
                // 0x0100 is WM_KEYDOWN; both the command-key path and the KeyUp handler get the
                // press, as a real Enter would reach them.
                Message key = Message.Create(main.Handle, 0x0100, new IntPtr((int)Keys.Enter), IntPtr.Zero);
                Ui.Call(main, "ProcessCmdKey", key, Keys.Enter);
                Ui.Call(main, "FormMain_KeyUp", main, new KeyEventArgs(Keys.Return));
            });

            WaitForButton("配对成功！");
        }

        [Fact]
        public void MouseWithAnotherPidFailsThePairing()
        {
            // PID 8 differs from the default 7, yet the address and PID are still expected on the
            // label.
            Open(Receiver("mouse_cid=5\nmouse_pid=8"));
            Ui.Do(() => PairButton.PerformClick());

            WaitForButton("配对失败！");
            Assert.Equal("地址：11 22 33 44     PID：8", PairState());
        }

        [Fact]
        public void NoMouseTimesOut()
        {
            // An empty CID value makes no mouse answer, so only the timeout can end the pairing.
            Open(Receiver("mouse_cid="));
            Ui.Do(() => PairButton.PerformClick());

            // The expected text keeps its trailing space.
            WaitForButton("配对超时！ ");
        }

        [Fact]
        public void UnpluggedReceiverDisablesTheButtonAndTheEngineerPanel()
        {
            Open(Receiver(MatchingMouse));
            Assert.True(Ui.Do(() => PairButton.Enabled));

            // Unplugging alone changes nothing until DeviceChange makes the window reread its
            // devices.
            Ui.SetDongles(Receiver(MatchingMouse, plugged: 0));
            DeviceChange();
            Assert.False(Ui.Do(() => PairButton.Enabled));
            // groupBox1 lives on the engineer window, reached through application.formFactory even
            // though that window is not shown.
            Assert.False(Ui.Do(() => ((GroupBox)Ui.Get(main.application.formFactory, "groupBox1")).Enabled));
        }

        [Fact]
        public void PluggingTheReceiverInPairsWhenAutoPairIsChecked()
        {
            Open(Receiver(MatchingMouse, plugged: 0));
            Ui.Do(() => ((CheckBox)main.Controls["checkBox_autoPair"]).Checked = true);
            // Waits 700 ms, over two 300 ms reading rounds, so the plug-in below arrives as a
            // change of its own after the box is checked.
            System.Threading.Thread.Sleep(700);

            // The stand-in tells the windows of the change, as Windows would.
            Ui.SetDongles(Receiver(MatchingMouse));
            // No click and no DeviceChange here: the notice and the auto pairing must come from
            // the window itself.
            WaitForButton("配对成功！");
        }

        [Fact]
        public void PidReportWithABadChecksumFails()
        {
            Open(Receiver(MatchingMouse));
            // The checksum byte comes from ApMousePair.GetCommandCRC over three bytes; the test
            // expects the application to reject this reply.
            byte[] reply = { 0x04, 0x00, 0x01, 0xFC, 0x03, 5, 7, ApMousePair.GetCommandCRC(new byte[] { 5, 7, 0 }), 0, 0, 0, 0, 0, 0 };
            // Calls the private handler directly with a null sender, skipping the USB read path.
            Ui.Do(() => Ui.Call(main.application, "usbHID_DataReceived", null, new report(9, reply)));

            WaitForButton("配对失败！");
        }

        [Fact]
        public void FourFailedReadsShowAUsbErrorAndGiveTheButtonBack()
        {
            // With answers at 0 the receiver never replies to reads.
            Open(Receiver(MatchingMouse, answers: 0));
            Ui.Do(() => PairButton.PerformClick());

            Ui.WaitFor(() => Ui.Get<BackgroundLabel>(main.application, "pairStateLabel").Text == "USB错误！");
            Assert.True(Ui.Do(() => PairButton.Enabled));
        }

        [Fact]
        public void ReceiverStillSearchingAfterTwentySecondsTimesOut()
        {
            Open(Receiver(MatchingMouse, 600000));
            Ui.Do(() =>
            {
                // All 100 timer callbacks run inside one UI call, 100 × 200 ms = 20 s without
                // waiting, so the text can be checked at once without WaitFor.
                PairButton.PerformClick();
                // 100 polls of 200 ms.
                for (int i = 0; i < 100; i++)
                {
                    main.application.TimerCallBack(null, EventArgs.Empty);
                }
            });

            Assert.Equal("配对超时！ ", Ui.Do(() => PairButton.Text));
        }

        [Fact]
        public void EngineerWindowSendsTheTwelveRfCommandsAndHides()
        {
            Open(Receiver(MatchingMouse));
            // Posted so the test thread does not wait on the click; the engineer window is then
            // awaited separately.
            Ui.Post(() => Ui.Click(main, "wButton_Engineer"));
            FormFactoryAPMouse factory = Ui.WaitForForm<FormFactoryAPMouse>();
            // The main window's USB set, where each engineer command is expected to land and is
            // read back with GetFeature.
            USBDeviceSet usb = Ui.Get<USBDeviceSet>(main, "usbDeviceSet");
            string[] buttons = { "wButton_lowCarrier", "wButton_midCarrier", "wButton_highCarrier", "wButton_lowData", "wButton_midData",
                                 "wButton_highData", "wButton_allData", "wButton_lowReceived", "wButton_midReceived",
                                 "wButton_highReceived", "wButton_allReceived" };

            for (int i = 0; i < buttons.Length; i++)
            {
                // Ui.Do waits for the call, so the lambda sees the current i; lowCarrier is
                // expected to send 0 in the third byte and allReceived 10.
                Ui.Do(() => Ui.Call(Ui.Get(factory, buttons[i]), "OnClick", EventArgs.Empty));
                Assert.Equal(new byte[] { 7, 0xa3, (byte)i, 0, 0, 0, 0, 0, 0 }, Ui.Do(() => usb.GetFeature(2, 7, 9)));
            }
            // wButton_mtk is the twelfth command and is checked only by its second byte.
            Ui.Do(() => Ui.Call(Ui.Get(factory, "wButton_mtk"), "OnClick", EventArgs.Empty));
            Assert.Equal(0xa1, Ui.Do(() => usb.GetFeature(2, 7, 9))[1]);

            Ui.Do(() => Ui.Click(factory, "wButton_exit"));
            // IsOpen also requires visibility, so a hidden window counts as closed.
            Assert.False(Ui.IsOpen(factory));
        }

        /// <summary>
        /// Opens the main window with an nRF device in the settings, then builds an NRFFastConnect
        /// on its own USBDeviceSet on the UI thread, parented to main; UpdateDevices runs only
        /// after the panel exists. The set is kept in fastConnectUsb so Dispose closes its
        /// endpoints.
        /// </summary>
        NRFFastConnect OpenFastConnect(string fastConnectName, string deviceName, out USBDeviceSet usb)
        {
            Open("nrf=1\nnrf_fast_connect_name=" + fastConnectName + "\nnrf_device_name=" + deviceName + "\n");
            USBDeviceSet set = new USBDeviceSet();
            NRFFastConnect fastConnect = Ui.Do(() =>
            {
                NRFFastConnect app = new NRFFastConnect(set);
                app.SetParent(main);
                set.UpdateDevices();
                return app;
            });
            usb = fastConnectUsb = set;
            return fastConnect;
        }

        static Color BackColor(NRFFastConnect fastConnect, string label)
        {
            // Reads the label's private backgroundBrush by reflection.
            return Ui.Do(() => Ui.Get<SolidBrush>(Ui.Get(fastConnect, label), "backgroundBrush").Color);
        }

        static string Text(NRFFastConnect fastConnect, string label)
        {
            return Ui.Do(() => Ui.Get<BackgroundLabel>(fastConnect, label).Text);
        }

        [Fact]
        public void FastConnectNamesShowGreenWhenEqualAndNotConnectedWhenUnplugged()
        {
            USBDeviceSet usb;
            NRFFastConnect fastConnect = OpenFastConnect("MOUSE-01", "MOUSE-01", out usb);

            // CurrentNameLabel shows nrf_device_name, as the differing-names test confirms with
            // MOUSE-02.
            Ui.WaitFor(() => Text(fastConnect, "CurrentNameLabel") == "MOUSE-01");
            Assert.Equal("MOUSE-01", Text(fastConnect, "PrevSetNameLabel"));
            Assert.Equal(Color.Green, BackColor(fastConnect, "CurrentNameLabel"));
            // The connection state follows the name, in a report of its own.
            Ui.WaitFor(() => fastConnect.isConnected);

            // UpdateDevices is called directly, so the labels have changed when it returns.
            Ui.SetDongles("nrf=0\n");
            Ui.Do(() => usb.UpdateDevices());
            Assert.Equal("未连接！", Text(fastConnect, "CurrentNameLabel"));
            Assert.Equal(Color.Red, BackColor(fastConnect, "PrevSetNameLabel"));
        }

        [Fact]
        public void FastConnectNamesShowRedWhenTheyDiffer()
        {
            USBDeviceSet usb;
            NRFFastConnect fastConnect = OpenFastConnect("MOUSE-01", "MOUSE-02", out usb);

            Ui.WaitFor(() => Text(fastConnect, "CurrentNameLabel") == "MOUSE-02");
            Assert.Equal(Color.Red, BackColor(fastConnect, "CurrentNameLabel"));
            Assert.Equal(Color.Red, BackColor(fastConnect, "PrevSetNameLabel"));
        }

        [Fact]
        public void ShortFastConnectReportIsDropped()
        {
            USBDeviceSet usb;
            // An empty device name leaves the panel showing 未连接！.
            NRFFastConnect fastConnect = OpenFastConnect("MOUSE-01", "", out usb);
            Ui.WaitFor(() => Text(fastConnect, "CurrentNameLabel") == "未连接！");

            // A two-byte report is expected to be dropped, leaving the label unchanged.
            Ui.Do(() => Ui.Call(fastConnect, "usbHID_DataReceived", null, new report(9, new byte[] { 0xC0, 0xC9 })));
            Assert.Equal("未连接！", Text(fastConnect, "CurrentNameLabel"));
        }
    }
}
