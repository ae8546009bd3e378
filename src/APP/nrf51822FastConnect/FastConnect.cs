/*
 * Shows on the main form two names read from a USB HID receiver: its stored fast-connect name and
 * the name of the device it is currently linked to. Both labels turn green when the two names
 * match and red otherwise. The constructor registers three HID collections with the device set and
 * subscribes to its connect/disconnect event and to reports on one endpoint. On connect,
 * onUsbDeviceChanged reads the stored name with a feature read, then sends feature writes with
 * commands 2 and 3. Incoming 0x09 reports are checksum-checked in usbHID_DataReceived and update
 * the current name or the link state. NRFFile gives the path of a config.ini beside the
 * executable, creating it empty when absent.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using AlteDor.MessagBox;
using WindUSB;

namespace AlteDor.APP.nrf51822FastConnect
{
    public class NRFFastConnect
    {
        /// <summary>
        /// Endpoint index passed to the device set's feature calls; reads and writes both use 2.
        /// </summary>
        public const int WriteFeatureEPID = 2;
        public const int GetFeatureEPID = 2;
        private FormMain parent;
        public FormFastConnect formFastConnect;
        /// <summary>
        /// Set only by 0xC1 status reports in usbHID_DataReceived; it stays false until the first
        /// one arrives.
        /// </summary>
        public bool isConnected;
        public WindUSB.USBDeviceSet usbDeviceSet;

        //插入Feature EndPoint的名称，后续就可以通过通过该名称对端点进行访问
        private string[] UsbEndpointString = new string[3]
        {
            "vid_0451&pid_1ab4&mi_01&col02",  //EP1  写Feature
            "vid_0451&pid_1ab4&mi_01&col05",  //EP2  读Feature返回值  + 反馈写Feature状态
            "vid_0451&pid_1ab4&mi_01&col06",  //EP3  反馈Interrupt数据
        };

        // 显示
        BackgroundLabel TipPrevSetNameLabel = new BackgroundLabel("快连:", new System.Drawing.Font("微软雅黑", 32F, System.Drawing.FontStyle.Regular), 20, 140, 130, 72);
        BackgroundLabel TipCurrentNameLabel = new BackgroundLabel("设备:", new System.Drawing.Font("微软雅黑", 32F, System.Drawing.FontStyle.Regular), 20, 220, 130, 72);
        /// <summary>
        /// Value labels sit at x 160, to the right of the tip labels at x 20, on the same rows: 140
        /// for the fast-connect name and 220 for the linked device.
        /// </summary>
        BackgroundLabel PrevSetNameLabel = new BackgroundLabel("", new System.Drawing.Font("微软雅黑", 32F, System.Drawing.FontStyle.Regular), 160, 140, 800, 72);
        BackgroundLabel CurrentNameLabel = new BackgroundLabel("", new System.Drawing.Font("微软雅黑", 32F, System.Drawing.FontStyle.Regular), 160, 220, 800, 72);

        // 鼠标连接设备名称
        public string FastConnectName = "";
        /// <summary>
        /// Filled from 0xC0 reports; shown in CurrentNameLabel and compared with the fast-connect
        /// name.
        /// </summary>
        public string ConnectedDeviceName = "";

        // 构造函数
        public NRFFastConnect(WindUSB.USBDeviceSet _uSBDeviceSet)
        {
            this.usbDeviceSet = _uSBDeviceSet;
            this.formFastConnect = new FormFastConnect(this.usbDeviceSet, this);

            //添加USB端点——用于设备访问时发挥作用
            this.usbDeviceSet.AddDevice(UsbEndpointString);

            this.usbDeviceSet.onUsbDeviceChanged += onUsbDeviceChanged;// 注册设备链接/断开
            // Devices[0] and its EndPoints[1] must exist once AddDevice has run, or the indexers
            // throw here during construction.
            this.usbDeviceSet.Devices[0].EndPoints[1].DataReceived += usbHID_DataReceived;// 注册数据响应

        }

        /// <summary>
        /// Attaches the four labels to the form and keeps the form for the Invoke calls in both USB
        /// handlers; onUsbDeviceChanged ignores every event until this has run.
        /// </summary>
        public void SetParent(FormMain parent)
        {
            this.PrevSetNameLabel.SetParent(parent);
            this.CurrentNameLabel.SetParent(parent);
            this.TipPrevSetNameLabel.SetParent(parent);
            this.TipCurrentNameLabel.SetParent(parent);

            this.parent = parent;
        }

        public void show()
        {
            this.PrevSetNameLabel.Show();
            this.CurrentNameLabel.Show();
            this.TipPrevSetNameLabel.Show();
            this.TipCurrentNameLabel.Show();
        }

        public void clear()
        {
            this.show();
        }

        /// <summary>
        /// Builds a 21-byte feature report: byte 0 is report ID 0x06, byte 1 the command, and the
        /// other 19 bytes stay zero.
        /// </summary>
        public void CheckDevice(byte cmd)
        {
            byte[] buff = new byte[21];
            buff[0] = 0x06;
            buff[1] = cmd;

            this.usbDeviceSet.WriteFeature(NRFFastConnect.WriteFeatureEPID, buff);
        }

        public bool GetFastConnectName()
        {
            // Asks for 21 bytes of feature report 0x06. A null result means nothing was read and
            // the method returns false without touching the label.
            byte[] re_buff = this.usbDeviceSet.GetFeature(NRFFastConnect.GetFeatureEPID, 0x06, 21);

            if (re_buff != null)
            {
                if (re_buff[0] == 0x06)
                {
                    if (re_buff[1] == 0x01)
                    {
                        // Layout when byte 0 is 0x06 and byte 1 is 0x01: byte 2 holds the name
                        // length and the name starts at byte 3, so 06 01 03 41 42 43 yields "ABC".
                        int len = re_buff[2];
                        byte[] byte_name = new byte[len];
                        Array.Copy(re_buff, 3, byte_name, 0, len);

                        this.FastConnectName = USBDeviceSet.ByteToASCII(byte_name);
                    }
                }

                // Runs on the form's thread through Invoke. Any non-null buffer reaches here, so
                // with a different status byte the label shows the previous FastConnectName and
                // the method still returns true.
                this.parent.Invoke(new Action(() =>
                {
                    this.PrevSetNameLabel.SetText(this.FastConnectName);


                }
                ));
                return true;
            }
            return false;
        }

        // 鼠标连接字符传响应
        void onUsbDeviceChanged()
        {
            // Without a parent form the labels aren't attached and Invoke has no target, so the
            // event is dropped.
            if (this.parent == null)
            {
                return;
            }
            if (this.usbDeviceSet.GetUSBDevice() != null)
            {
                // 连接
                this.GetFastConnectName();
                // The name is read first, then commands 2 and 3 are written in that order.
                this.CheckDevice(2);
                this.CheckDevice(3);
            }
            else
            {
                // 断开
                this.FastConnectName = "";

                // On disconnect both labels show red "未连接！", and the stored name is cleared so a
                // later read starts from empty.
                this.PrevSetNameLabel.SetBackColor(Color.Red);
                this.PrevSetNameLabel.SetText("未连接！");

                this.CurrentNameLabel.SetBackColor(Color.Red);
                this.CurrentNameLabel.SetText("未连接！");
            }
        }

        // USB 数据响应
        void usbHID_DataReceived(object sender, EventArgs e)
        {
            // Assumes every event argument on this endpoint is a report; any other EventArgs type
            // makes the cast throw.
            WindUSB.report rp = (WindUSB.report)e;
            if (rp.reportID == 0x09)
            {
                if (rp.reportBuff != null)
                {
                    if (rp.reportBuff.Length >= 3)
                    {
                        // DataBuff holds the report ID followed by every report byte except the
                        // last, plus one spare zero at the end.
                        byte[] DataBuff = new byte[rp.reportBuff.Length + 1];

                        DataBuff[0] = rp.reportID;
                        Array.Copy(rp.reportBuff, 0, DataBuff, 1, rp.reportBuff.Length - 1);

                        // The checksum is the XOR of the report ID and every report byte except
                        // the last, which holds the expected value. The spare zero byte at the
                        // end of DataBuff doesn't change an XOR. For ID 0x09 and bytes C1 01 01,
                        // the last byte must be 0xC8.
                        if (this.GetCheckSum(DataBuff) == rp.reportBuff[rp.reportBuff.Length - 1])
                        {
                            // 0xC0 layout: byte 1 is the name length and the name starts at byte
                            // 2. For C0 02 58 59 plus the checksum, the name is "XY".
                            if (rp.reportBuff[0] == 0xC0)
                            {
                                // 获取设备名称
                                int len = rp.reportBuff[1];
                                byte[] byte_name = new byte[len];
                                Array.Copy(rp.reportBuff, 2, byte_name, 0, len);

                                this.ConnectedDeviceName = USBDeviceSet.ByteToASCII(byte_name);

                                this.parent.Invoke(new Action(() =>
                                {
                                    this.CurrentNameLabel.SetText(this.ConnectedDeviceName);
                                    // The comparison uses the label texts. When the stored name is
                                    // empty or still shows "未连接！", the colours go red.
                                    if (this.CurrentNameLabel.Text == this.PrevSetNameLabel.Text)
                                    {
                                        this.CurrentNameLabel.SetBackColor(Color.Green);
                                        this.PrevSetNameLabel.SetBackColor(Color.Green);
                                    }
                                    else
                                    {
                                        this.CurrentNameLabel.SetBackColor(Color.Red);
                                        this.PrevSetNameLabel.SetBackColor(Color.Red);
                                    }

                                }
                                ));
                            }
                            else if (rp.reportBuff[0] == 0xC1)
                            {
                                // 连接状态
                                if (rp.reportBuff[1] == 0x01)
                                {
                                    // For a 0xC1 report with byte 1 equal to 0x01, byte 2 is the
                                    // link flag: 0x01 means linked and leaves the labels alone,
                                    // any other value marks the current device as not connected.
                                    if (rp.reportBuff[2] == 0x01)
                                    {
                                        this.isConnected = true;
                                    }
                                    else
                                    {
                                        this.isConnected = false;

                                        this.CurrentNameLabel.SetBackColor(Color.Red);
                                        this.CurrentNameLabel.SetText("未连接！");
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// XOR of every byte. An empty array gives 0, and a trailing zero leaves the result
        /// unchanged.
        /// </summary>
        private byte GetCheckSum(byte[] value)
        {
            byte sum = 0;
            for (int i = 0; i < value.Length; i++)
            {
                sum ^= value[i];
            }
            return sum;
        }
    }



    /// <summary>
    /// Resolves config.ini in the program's base directory.
    /// </summary>
    class NRFFile
    {
        //获取当前 exe 目录
        public static string GetFIleDirectory()
        {
            string path;

            path = AppDomain.CurrentDomain.BaseDirectory;
            return path;
        }

        //获取配置文件路径
        public static string GetConfigFIleName()
        {
            string filename = GetFIleDirectory() + "\\config.ini";
            if (!System.IO.File.Exists(filename))
            {
                // The stream from Create is disposed at once, so only an empty file is left and
                // nothing holds it open.
                using (System.IO.File.Create(filename))
                {

                }
            }
            return filename;
        }
    }
}
