/*
 * Drives pairing of a USB mouse through HID feature reports and shows the outcome on the main
 * form. StartPair writes a pairing request and starts a 200 ms timer. On each tick, TimerCallBack
 * polls a feature report; when the device answers with an address, it sends the CheckPid command
 * once. The PID then arrives as report 0x09 through the DataReceived event, and
 * usbHID_DataReceived stops the poll and checks it against AddPid.MouseImageFile. ShowPairingInfo
 * turns each PairResults value into label and button state, and plugging the device in re-enables
 * the button. SetParent must run before pairing, because it creates the button that StartPair
 * reads.
 */
using System;
using WindUSB;
using System.Windows.Forms;
using System.Drawing;

namespace AlteDor
{
    public class ApMousePair
    {
        /// <summary>
        /// Endpoint index used both for the pairing request written in StartPair and for the status
        /// poll in TimerCallBack.
        /// </summary>
        public const int WriteFeatureEPID = 2;
        public const int GetFeatureEPID = 2;
        private string[] UsbEndpointString = new string[] { "vid_25a7&pid_fa68&col04",
                                                          "vid_25a7&pid_fa68&col05",
                                                          "vid_25a7&pid_fa68&col06"};
        private FormMain parent = null;
        private USBDeviceSet usbDeviceSet = null;
        public MouseImage mouseImage = new MouseImage();
        public FormFactoryAPMouse formFactory = null;
        /// <summary>
        /// Polls the device every 200 ms while an attempt runs; as a Windows Forms timer, its ticks
        /// run on the UI thread.
        /// </summary>
        Timer pairingTimer = new Timer();
        Timer autoPairTimer = null;
        /// <summary>
        /// Counts poll ticks since StartPair; at five ticks per second escapedTime holds whole
        /// seconds, and 20 seconds ends the attempt.
        /// </summary>
        int pair_timer_count = 0;
        public int escapedTime = 0;
        /// <summary>
        /// Set once the address has been seen, so CheckPid goes out only once per attempt even
        /// though later polls keep reporting the same status.
        /// </summary>
        bool isCheckPid = false;
        private BackgroundLabel pairStateLabel = new BackgroundLabel("", new Font("微软雅黑", 20f), 320, 140, 460, 32);
        /// <summary>
        /// Hex address kept from the OK result so the later PID result can show both together.
        /// </summary>
        private string usbAddr = "";
        WindButton wButton_Pair = null;
        CheckBox checkBox_autoPair;
        /// <summary>
        /// Counts null reads since the last successful read; any non-null buffer resets it.
        /// </summary>
        int readCount = 0;

        public ApMousePair(USBDeviceSet _usbDeviceSet)
        {
            usbDeviceSet = _usbDeviceSet;
            formFactory = new FormFactoryAPMouse(usbDeviceSet, mouseImage);
            pairingTimer.Tick += new EventHandler(TimerCallBack);
            // Devices must be filled by AddDevice before the next line reaches into Devices[0].
            usbDeviceSet.AddDevice(UsbEndpointString);
            usbDeviceSet.Devices[0].EndPoints[1].DataReceived += usbHID_DataReceived;
            usbDeviceSet.onUsbDeviceChanged += onUsbDeviceChanged;

            PairingTimerInit();
            AutoPairInit();
        }

        public void SetParent(FormMain parent)
        {
            this.parent = parent;
            pairStateLabel.SetParent(parent);
            mouseImage.SetParent(parent);
            formFactory.SetParent(parent);

            // Controls are built only here because they are added to the parent form's Controls
            // collection.
            InitializeComponent();
        }

        //UI
        private void InitializeComponent()
        {
            this.wButton_Pair = new AlteDor.WindButton();
            this.wButton_Pair.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_Pair.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_Pair.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_Pair.DownColor = System.Drawing.Color.Tomato;
            this.wButton_Pair.DownImage = null;
            this.wButton_Pair.FlatAppearance.BorderSize = 0;
            this.wButton_Pair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_Pair.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_Pair.Location = new System.Drawing.Point(4, 111);
            this.wButton_Pair.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_Pair.MoveImage = null;
            this.wButton_Pair.Name = "wButton_Pair";
            this.wButton_Pair.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_Pair.NormalImage = null;
            this.wButton_Pair.Size = new System.Drawing.Size(280, 77);
            this.wButton_Pair.TabIndex = 31;
            this.wButton_Pair.Text = "对码(Enter)";
            this.wButton_Pair.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.wButton_Pair.UseVisualStyleBackColor = false;
            this.wButton_Pair.Click += new System.EventHandler(wButton_Pair_Click);
            parent.Controls.Add(this.wButton_Pair);

            this.checkBox_autoPair = new System.Windows.Forms.CheckBox();
            this.checkBox_autoPair.AutoSize = true;
            this.checkBox_autoPair.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_autoPair.Location = new System.Drawing.Point(12, 214);
            this.checkBox_autoPair.Name = "checkBox_autoPair";
            this.checkBox_autoPair.Size = new System.Drawing.Size(178, 24);
            this.checkBox_autoPair.TabIndex = 34;
            this.checkBox_autoPair.Text = "插入USB自动对码";
            this.checkBox_autoPair.UseVisualStyleBackColor = true;
            this.checkBox_autoPair.ForeColor = System.Drawing.Color.Blue;
            parent.Controls.Add(this.checkBox_autoPair);
        }

        private void wButton_Pair_Click(object sender, EventArgs e)
        {
            StartPair();
        }

        private void PairingTimerInit()
        {
            pairingTimer.Enabled = false;
            pairingTimer.Interval = 200;
            pair_timer_count = 0;
            isCheckPid = false;
        }

        public void TimerCallBack(object sender, EventArgs e)
        {
            // Stays None on an ordinary tick, which ShowPairingInfo renders as the countdown.
            PairResults  pair_state = PairResults.None;
            byte[] addr = new byte[4];
            byte[] buffer = usbDeviceSet.GetFeature(GetFeatureEPID, 7, 9);

            // Integer division: the 37th tick gives 37 / 5 = 7 seconds.
            escapedTime = ++pair_timer_count / 5;
            if (buffer != null)
            {
                readCount = 0;
                // Byte 1 must echo the 160 that StartPair sent; byte 2 carries the status.
                if (buffer[1] == 160)
                {
                    if (buffer[2] == 3 ||
                        buffer[2] == 11)
                    {
                        if (isCheckPid == false)
                        {
                            // Address bytes sit at offsets 5 to 8 and are shown in hex.
                            Array.Copy(buffer, 5, addr, 0, 4);
                            CheckPid();
                            pair_state = PairResults.OK;            //IC已应答对码，显示地址
                            isCheckPid = true;
                        }
                    }
                    else if (buffer[2] == 2)
                    {
                        // Status 2 ends the attempt at once as a failure, without waiting for the
                        // 20 second limit.
                        pair_timer_count = 0;
                        pairingTimer.Enabled = false;
                        pair_state = PairResults.Fail;          //对码超时，对码失败
                    }
                }
            }
            else
            {
                // The fourth null read in a row ends the attempt with ReadFail.
                if (++readCount > 3)
                {
                    StopPair();
                    pair_state = PairResults.ReadFail;
                }
            }

            // StopPair above has already zeroed escapedTime, so a ReadFail never turns into a
            // timeout Fail here. Only a None tick at 20 seconds or more does.
            if (pair_state==PairResults.None || pair_state == PairResults.ReadFail)
            {
                //定时器已超时，没有收到USB鼠标的回应，等待超时
                if (escapedTime >= 20)
                {
                    pair_timer_count = 0;
                    pairingTimer.Enabled = false;
                    pair_state = PairResults.Fail;
                }
            }
            //显示结果
            ShowPairingInfo(pair_state, ByteToHexString(addr));
        }

        /// <summary>
        /// Formats each byte as two uppercase hex digits followed by a space, so {0x1A, 0x02} gives
        /// "1A 02 " with a trailing space; null gives an empty string.
        /// </summary>
        internal static string ByteToHexString(byte[] p)
        {
            string str = string.Empty;
            if (p != null)
            {
                for (int i = 0; i < p.Length; i++)
                {
                    str = str + p[i].ToString("X2") + " ";
                }
            }
            return str;
        }

        public void StartPair()
        {
            // The disabled button doubles as a busy flag. While an attempt runs or no device is
            // present, clicks and the auto-pair timer are ignored.
            if (wButton_Pair.Enabled == false)
                return;

            pair_timer_count = 0;
            escapedTime = 0;
            // Stopping the auto-pair timer makes it fire once per plug-in rather than every 500
            // ms.
            autoPairTimer.Stop();
            pairingTimer.Enabled = true;
            isCheckPid = false;

            pairStateLabel.SetText("");
            wButton_Pair.Enabled = false;
            wButton_Pair.SetDefaultBackColor(false);
            // Payload is 7, 160, then the expected Cid and Pid from AddPid.MouseImageFile, padded
            // with zeros.
            usbDeviceSet.WriteFeature(WriteFeatureEPID, new byte[] {
                7,
                160,
                AddPid.MouseImageFile.Cid,
                AddPid.MouseImageFile.Pid,
                0,0,0,0});
        }
        
        /// <summary>
        /// Sums all bytes, keeps the low 8 bits and subtracts that from 0x55, wrapping in byte: a
        /// low byte of 0x60 gives -11, stored as 0xF5. A buffer ending in this value therefore sums
        /// to 0x55 modulo 256.
        /// </summary>
        public static byte GetCommandCRC(byte[] cmd)
        {
            int sum = 0;
            byte crc;
            for (int i = 0; i < cmd.Length; i++)
            {
                sum += cmd[i];
            }
            crc = (byte)(sum & 0xff);
            return (byte)(0x55 - crc);
        }

        private void CheckPid()
        {
            byte[] cmd = { 0x08, 0x04, 0x00, 0x01, 0xFC, 0x03, 0x00,
                            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            // cmd[14] is still zero while summing. 0x08+0x04+0x01+0xFC+0x03 = 268, whose low byte
            // 0x0C gives 0x55 - 0x0C = 0x49.
            cmd[14] = GetCommandCRC(cmd);
            // Written to endpoint 0, unlike the pairing request on endpoint 2.
            usbDeviceSet.WriteFeature(0, cmd);
        }

        /// <summary>
        /// Resets the attempt counters and stops the poll but leaves the button alone;
        /// ShowPairingInfo or onUsbDeviceChanged restores it.
        /// </summary>
        public void StopPair()
        {
            pair_timer_count = 0;
            escapedTime = 0;
            isCheckPid = false;
            pairingTimer.Enabled = false;
            pairingTimer.Stop();
        }
        //接收usb发出的PID，并显示到界面
        private void usbHID_DataReceived(object sender, EventArgs e)
        {
            report rep = (report)e;
            // Only report 0x09 with at least eight bytes is handled; any other report leaves the
            // poll running.
            if (rep.reportID == 0x09 && rep.reportBuff != null && rep.reportBuff.Length >= 8)
            {
                // Rebuilds the report as the ID followed by every buffer byte except the last,
                // plus a zero slot that adds nothing to the sum. The resulting check byte is
                // compared with the buffer's last byte.
                byte[] arr = new byte[rep.reportBuff.Length + 1];
                arr[0] = rep.reportID;
                Array.Copy(rep.reportBuff, 0, arr, 1, rep.reportBuff.Length - 1);
                arr[rep.reportBuff.Length] = 0;
                byte crc = GetCommandCRC(arr);
                byte cid = rep.reportBuff[5];
                byte pid = rep.reportBuff[6];
                byte pid_crc = rep.reportBuff[7];
                // Any report that passes the test above ends the attempt, whether or not it passes
                // the checks below.
                StopPair();
                if (crc == rep.reportBuff[rep.reportBuff.Length - 1])
                {
                    byte[] dest = new byte[3];
                    dest[0] = cid;
                    dest[1] = pid;
                    dest[2] = 0;
                    // The PID's own check byte covers cid and pid with the third slot zero.
                    dest[2] = GetCommandCRC(dest);

                    // Success needs both check bytes to match and cid and pid to equal the values
                    // requested in StartPair; every other case falls through to PID_Fail.
                    if (dest[2] == pid_crc && cid == AddPid.MouseImageFile.Cid && pid == AddPid.MouseImageFile.Pid)
                    {
                        // pid is shown in decimal.
                        ShowPairingInfo(PairResults.PID_OK, pid.ToString());
                        return;
                    }
                }
                ShowPairingInfo(PairResults.PID_Fail, pid.ToString());
                return;
            }
        }
        //显示此界面
        public void show()
        {
            pairStateLabel.Show();
            mouseImage.Show();
        }
        public void Update()
        {
            mouseImage.UpdateImage(false);
        }
        public void clear()
        {
            show();
        }

        private void AutoPairInit()
        {
            autoPairTimer = new System.Windows.Forms.Timer();
            autoPairTimer.Tick += new EventHandler(AutoPairTimerCallBack);
            autoPairTimer.Enabled = false;
            // Delay between plug-in and the automatic StartPair.
            autoPairTimer.Interval = 500;
        }

        public void AutoPairTimerCallBack(object sender, EventArgs e)
        {
            StartPair();
        }
        public void SetBackColor(Color color)
        {
            pairStateLabel.SetBackColor(color);
        }
        public void SetForeColor(Color color)
        {
            pairStateLabel.SetForeColor(color);
        }
        private void onUsbDeviceChanged()
        {
            // Ignored until SetParent has set the form, since the button and checkbox do not exist
            // before then.
            if (parent == null)
                return;

            var usbDevice = usbDeviceSet.GetUSBDevice();
            bool present = usbDevice != null;
            // Runs through parent.Invoke so the controls are changed on the form's UI thread.
            parent.Invoke(new Action(() =>
            {
                formFactory.UIEnable(present);
                pairStateLabel.SetText("");
                wButton_Pair.Text = "对码(Enter)";
                wButton_Pair.Enabled = present;

                if (present) 
                    wButton_Pair.SetDefaultBackColor(true);

                StopPair();
                if (present && checkBox_autoPair.Checked)
                {
                    // Stop then Start restarts the 500 ms delay if the device is plugged in again
                    // before it elapsed.
                    autoPairTimer.Stop();
                    autoPairTimer.Start();
                }
            }));
        }

        /// <summary>
        /// 显示对码状态
        /// </summary>
        private void ShowPairingInfo(PairResults result, string param)
        {
            if (parent == null)
                return;

            if (result == PairResults.None)
            {
                parent.Invoke(new Action(() =>
                {
                    // Remaining time is 20 minus elapsed seconds, held at 0; at escapedTime 7 the
                    // button reads "13 秒".
                    int time = escapedTime <= 20 ? (20 - escapedTime) : 0;
                    wButton_Pair.Text = time.ToString() + " " + "秒";
                }));
            }
            else if (result == PairResults.OK)
            {
                // Kept for the PID_OK or PID_Fail text shown when report 0x09 arrives.
                usbAddr = param;
                pairStateLabel.SetForeColor(Color.Green);
                pairStateLabel.SetText("地址接收完成，"+"正在读取PID……");
            }
            else if (result == PairResults.ReadFail)
            {
                pairStateLabel.SetForeColor(Color.Red);
                pairStateLabel.SetText("USB错误！");
                // StopPair has ended the poll, so the button is given back for another attempt.
                parent.Invoke(new Action(() =>
                {
                    wButton_Pair.Enabled = true;
                    wButton_Pair.SetBackColor(Color.Red);
                    wButton_Pair.Text = "对码(Enter)";
                }));
            }
            else if (result == PairResults.Fail)
            {
                // Fail covers both the device's status 2 and the 20 second timeout, and the stored
                // address is dropped.
                usbAddr = "";
                parent.Invoke(new Action(() =>
                {
                    wButton_Pair.Enabled = true;
                    wButton_Pair.SetBackColor(Color.Red);
                    wButton_Pair.Text ="配对超时！ ";
                    pairStateLabel.SetText("");
                }));
            }
            else if (result == PairResults.PID_OK)
            {
                pairStateLabel.SetForeColor(Color.Green);
                pairStateLabel.SetText("地址：" + usbAddr + "    " + "PID：" + param);
                parent.Invoke(new Action(() =>
                {
                    wButton_Pair.Enabled = true;
                    wButton_Pair.SetDefaultBackColor(true);
                    wButton_Pair.Text = "配对成功！" ;
                }));
            }
            else if (result == PairResults.PID_Fail)
            {
                pairStateLabel.SetForeColor(Color.Red);
                pairStateLabel.SetText("地址：" + usbAddr + "    " + "PID：" + param);
                parent.Invoke(new Action(() =>
                {
                    wButton_Pair.Enabled = true;
                    wButton_Pair.SetBackColor(Color.Red);
                    wButton_Pair.Text ="配对失败！";
                }));
            }
            else return;
        }
    }
}
