/*
 * Runs a step-by-step driver setup wizard over the machine's device list. tabIndex picks the step:
 * 0 shows the device grid with its filters, 1 shows the selected device's settings in the property
 * grid with the driver source list, and 2 shows the result text. UpdateUsbList refills the grid at
 * load, when a filter box changes, and when Windows reports that device nodes changed. The
 * selected device, driver resource and InfWriter are shared fields, and CreateDriverData must run
 * before CreateDriverSetupFiles or SetupDriver, because both read mCurrentInfWriter. Installation
 * runs on a worker thread and reports back on the UI thread.
 */
using DynamicProps;
using InfWizard;
using InfWizard.InfWriters;
using InfWizard.WizardClassHelpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace AlteDor
{
    public partial class FormDriverSetup : Form
    {
        /// <summary>
        /// Upper bound for tabIndex; SwitchDriverSetupTab never moves it past this value or below
        /// 0.
        /// </summary>
        private const int MaxTabCount = 3;

        private List<DeviceItem> mDeviceList;
        /// <summary>
        /// Follows the grid's selected row, taken from the row's Tag, and is null when no row is
        /// selected.
        /// </summary>
        private DeviceItem mCurrentDeviceItem;
        private DriverResource mCurrentDriverResource;
        private int tabIndex;
        /// <summary>
        /// Built by CreateDriverData for the current device and resource; file writing and
        /// installation both read it.
        /// </summary>
        private InfWriter mCurrentInfWriter;
        /// <summary>
        /// Holds the current device so the property grid can edit it through a dynamic descriptor.
        /// </summary>
        private readonly DynamicPropWrapper mDeviceConfigGridWrapper = new DynamicPropWrapper();

        /// <summary>
        /// Signature used to marshal the worker thread's install result back through Invoke.
        /// </summary>
        private delegate void GenericStateDelegate(object state);

        public FormDriverSetup()
        {
            InitializeComponent();

            // A step of 0 leaves tabIndex unchanged and only applies the first step's layout.
            SwitchDriverSetupTab(0);
        }

        /// <summary>
        /// The sign of step matters, not its size: any positive value advances one step, any
        /// negative value goes back one step, and 0 just redraws the current step.
        /// </summary>
        private void SwitchDriverSetupTab(int step)
        {
            if(step > 0)
            {
                if(tabIndex < MaxTabCount)    
                {
                    tabIndex++;
                }
            }else if(step < 0)
            {
                if(tabIndex > 0)
                {
                    tabIndex--;
                }
            }

            if(tabIndex == 0)
            {
                dataGridViewUsbList.Visible = true;
                propertyGrid_driverInfo.Visible = false;
                textBox_result.Visible = false;
                groupBox_sds.Visible = false;
                groupBox_select.Visible = true;
            }else if(tabIndex == 1)
            {
                dataGridViewUsbList.Visible = false;
                propertyGrid_driverInfo.Visible = true;
                textBox_result.Visible = false;
                groupBox_sds.Visible = true;
                groupBox_select.Visible = false;
            }else if(tabIndex == 2)
            {
                dataGridViewUsbList.Visible = false;
                propertyGrid_driverInfo.Visible = false;
                textBox_result.Visible = true;
                groupBox_sds.Visible = false;
                groupBox_select.Visible = false;
            }

            // This runs on every step, so the install button follows the grid selection even when
            // the grid is hidden.
            button_setup.Enabled = dataGridViewUsbList.SelectedRows.Count > 0;
        }

        /// <summary>
        /// DICFG_AllClasses and IncludeWindowsServices are always set; Present is added for
        /// connected-only, and Driverless for driverless-only.
        /// </summary>
        private List<DeviceItem> GetUsbList(bool connnectedOnly, bool driverLessOnly)
        {
            List<DeviceItem> devList;
            DEIFlags flags = DEIFlags.DICFG_AllClasses;
            if (connnectedOnly)
            {
                flags |= DEIFlags.DICFG_Present;
            }
            if (driverLessOnly)
            {
                flags |= DEIFlags.Driverless;
            }
            flags |= DEIFlags.IncludeWindowsServices;

            // The form's window handle is given to the enumerator.
            DeviceEnumeratorInfo devInfo = new DeviceEnumeratorInfo(flags, this.Handle);
            devList = devInfo.DeviceList;

            DeviceSelectionHelper.EnumerateDevices(devInfo);
            return devList;
        }


        public void UpdateUsbList()
        {
            //update usb list for new added device

            mDeviceList = GetUsbList(checkBox_connected.Checked, checkBox_driverless.Checked);

            // Holds the newly enumerated items that match a row already in the grid. The
            // comparison uses the VID, PID and device ID text, so the row keeps the new item
            // object rather than the old one.
            List < DeviceItem > orginDeviceItemList = new List<DeviceItem>();
            List<DeviceItem> devAddList = new List<DeviceItem>();

            bool found = false;
            foreach (DeviceItem item in mDeviceList)
            {
                
                found = false;
                for(int k=0;k < dataGridViewUsbList.RowCount; k++)
                {
                    if (dataGridViewUsbList.Rows[k].Cells[(int)UsbColumIndex.USB_COLUM_VID].Value.ToString() == item.VendorID &&
                        dataGridViewUsbList.Rows[k].Cells[(int)UsbColumIndex.USB_COLUM_PID].Value.ToString() == item.ProductID &&
                        dataGridViewUsbList.Rows[k].Cells[(int)UsbColumIndex.USB_COLUM_DEVICE_ID].Value.ToString() == item.mDeviceId)
                    {
                        orginDeviceItemList.Add(item);
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    devAddList.Add(item);
                }
                
            }

            // If nothing is new and every existing row found a match, the grid is left as it is,
            // which keeps the user's selection. For example, with rows A and B and an enumeration
            // of A, B and C, C goes to devAddList and the grid is rebuilt. With an enumeration of
            // A alone, RowCount 2 differs from 1, so B is dropped by the rebuild.
            if(devAddList.Count == 0 && dataGridViewUsbList.RowCount == orginDeviceItemList.Count)
            {
                return;
            }

            // Rebuilds the grid with known devices first and new ones after them, and stores each
            // item in its row's Tag for the selection handlers.
            dataGridViewUsbList.Rows.Clear();

            foreach (DeviceItem item in orginDeviceItemList)
            {
                int index = dataGridViewUsbList.Rows.Add(new object[] { item.VendorID, item.ProductID, item.DeviceDescription, item.Manufacturer, item.mDriverless, item.mDeviceId });
                dataGridViewUsbList.Rows[index].Tag = item;
                item.ResetDirty();
            }

            foreach (DeviceItem item in devAddList)
            {
                int index = dataGridViewUsbList.Rows.Add(new object[] { item.VendorID, item.ProductID, item.DeviceDescription, item.Manufacturer, item.mDriverless, item.mDeviceId });
                dataGridViewUsbList.Rows[index].Tag = item;
                item.ResetDirty();

                // New rows are shown in coral only when some earlier rows survived, so a first
                // fill or a list with no overlap gets no highlight.
                if (orginDeviceItemList.Count > 0)
                {
                    dataGridViewUsbList.Rows[index].DefaultCellStyle.BackColor = Color.Coral;
                }

            }
            // Clearing and refilling rows can change the selection, so the current device is read
            // again from the grid.
            if (dataGridViewUsbList.SelectedRows.Count > 0)
            {
                mCurrentDeviceItem = (DeviceItem)dataGridViewUsbList.SelectedRows[0].Tag;
            }
            //end update usb list for new added device
        }

        /// <summary>
        /// Windows' device-change messages reach FindUsb here, as they reach FormMain's.
        /// </summary>
        protected override void DefWndProc(ref Message message)
        {
            FindUsb(message);
            base.DefWndProc(ref message);
        }

        /// <summary>
        /// Only WM_DEVICECHANGE with wParam DBT_DEVNODES_CHANGED starts a refresh; every other
        /// message passes through untouched.
        /// </summary>
        public void FindUsb(Message message)
        {
            if (message.Msg == WindUSB.USBDeviceSet.WM_DEVICECHANGE)
            {
                if (message.WParam.ToInt32() == DBT_DEVNODES_CHANGED)
                {
                    UpdateUsbList();
                }
            }
        }
        /// <summary>
        /// Selects the first resource when there is one. With no resources, SelectedItem stays
        /// null, and the next and install handlers then skip building the writer.
        /// </summary>
        private void LoadDriverSource()
        {
            //load default driver resource architecture
            comboBoxDriverResource.Items.Clear();
            foreach (DriverResource resHelper in DriverResManager.ResourceList)
            {
                comboBoxDriverResource.Items.Add(resHelper);
            }
            if (comboBoxDriverResource.Items.Count > 0)
            {
                comboBoxDriverResource.SelectedIndex = 0;
            }

        }

        private void FormDriverSetup_Load(object sender, EventArgs e)
        {
            UpdateUsbList();
            // Resources are loaded here, but the combo box is only filled on reaching step 1 or on
            // pressing install.
            DriverResManager.LoadResources();
        }

        private void dataGridViewUsbList_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Row headers show a 1-based position, so the first row reads 1.
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        private void checkBox_connected_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUsbList();
        }

        private void checkBox_driverless_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUsbList();            
        }

        private void button_next_Click(object sender, EventArgs e)
        {
            // The step moves first, and the branches below act on the step just reached.
            SwitchDriverSetupTab((int)TabDirection.DIRECTION_NEXT);

            if (tabIndex == (int)TabDrvSetup.STAGE_DRIVER_INFO)
            {
                                        
                if (mCurrentDeviceItem != null)
                {
                    // Lets the property grid edit the selected device; the next button's state is
                    // then checked against the device's required fields.
                    mDeviceConfigGridWrapper.Instance = mCurrentDeviceItem;
                    propertyGrid_driverInfo.SelectedObject = mDeviceConfigGridWrapper.DynamicDescriptor;

                    propertyGrid_driverInfo_UpdateNext();

                    //load driver resources
                    LoadDriverSource();
                    
                }
            }else if(tabIndex == (int)TabDrvSetup.STAGE_DRIVER_CREATE)
            {
                // save config to the files
                if (comboBoxDriverResource.SelectedItem != null)    
                {
                    
                    // The writer must exist before files are written, since CreateDriverSetupFiles
                    // uses mCurrentInfWriter.
                    CreateDriverData();
                    CreateDriverSetupFiles();
                }
                
            }
        }

        private void CreateDriverSetupFiles()
        {
            List<string> msgList = new List<string>();
            bool ret = false;

            ret = mCurrentInfWriter.WriteStringFiles(ref msgList);
            // The &= on bool still runs WriteDataFiles when WriteStringFiles fails, so all
            // messages are collected and success needs both calls to return true.
            ret &= mCurrentInfWriter.WriteDataFiles(ref msgList);

            for (int i = 0; i < msgList.Count; i++)
            {
                // Text is appended and never cleared, so output from repeated runs builds up.
                textBox_result.Text += (msgList[i] + "\r\n");
            }

            if (ret)
            {
                textBox_result.Text += "\r\n\r\n驱动生成成功！";
            }
        }

        private void button_prev_Click(object sender, EventArgs e)
        {
            SwitchDriverSetupTab((int)TabDirection.DIRECTION_PREVIOUSE);

            if (tabIndex == (int)TabDrvSetup.STAGE_DRIVER_SELECT)
            {
                // The settings step may have disabled next, so it is turned back on when returning
                // to device selection.
                button_next.Enabled = true;
            }
            
        }

        private void dataGridViewUsbList_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewUsbList.SelectedRows.Count > 0)
            {
                mCurrentDeviceItem = (DeviceItem)dataGridViewUsbList.SelectedRows[0].Tag;
            }
            else
            {
                mCurrentDeviceItem = null;
            }

            button_setup.Enabled = dataGridViewUsbList.SelectedRows.Count > 0;
        }

        
        private void propertyGrid_driverInfo_UpdateNext()
        {
            if (mCurrentDeviceItem != null)
            {
                // Next is allowed only when the save directory, base file name and description are
                // all non-empty; with no current device, the button is left as it is.
                if (mCurrentDeviceItem.SaveDirectory.Length > 0 && mCurrentDeviceItem.BaseFilename.Length > 0 && mCurrentDeviceItem.DeviceDescription.Length > 0)
                {
                    button_next.Enabled = true;
                }
                else
                {
                    button_next.Enabled = false;
                }

            }
        }

        private void propertyGrid_driverInfo_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            propertyGrid_driverInfo_UpdateNext();
        }

        /// <summary>
        /// Runs on the UI thread through Invoke, so it can update the text box and show a message
        /// box.
        /// </summary>
        private void InstallSetupPackageCompleteFn(object state)
        {
            bool installOk = (bool)state;

            if (installOk)
            {
                textBox_result.Text += "\r\n\r\n驱动安装成功！";
            }
            else
            {
                textBox_result.Text += "\r\n\r\n驱动安装失败！";
            }

            if (installOk)
            {
                MessageBox.Show("驱动安装成功！", "提示");
            }
            else
            {
                MessageBox.Show("驱动安装失败！", "提示");
            }
        }

        private void CreateDriverData()
        {
            // The as cast gives null when the selected item is not a DriverResource.
            mCurrentDriverResource = comboBoxDriverResource.SelectedItem as DriverResource;
            mCurrentInfWriter = new InfWriter(mCurrentDeviceItem, mCurrentDriverResource);
        }
        private void InstallSetupPackageFn(object state)
        {

            Thread.Sleep(0);
            // Runs on the worker thread and installs using the device's hardware ID and the path
            // of the writer's "inf" file.
            bool installOk = Wdi.InstallSetupPackage(mCurrentDeviceItem.BuildInfHardwareID(), mCurrentInfWriter.GetDriverPathFilename("inf"));

            // Controls may only be touched on the UI thread, so the result goes through Invoke.
            // The worker waits there until the completion handler and its message box have
            // finished.
            Invoke(new GenericStateDelegate(InstallSetupPackageCompleteFn), new object[] { installOk });
            
        }

        private void SetupDriver()
        {            
            // Each click starts its own thread; the null argument is ignored by
            // InstallSetupPackageFn.
            Thread mySpawnedThread = new Thread(new ParameterizedThreadStart(InstallSetupPackageFn));
            mySpawnedThread.Start(null);
        }

        private void button_setup_Click(object sender, EventArgs e)
        {
            // Installing straight from the first step needs the sources loaded. The InfWriter is
            // built here for the device selected now. Setup files are not generated on this path.
            if(comboBoxDriverResource.SelectedItem == null)
            {
                LoadDriverSource();
            }

            // If no resources exist, the selection stays null even after loading, and nothing is
            // installed.
            if(comboBoxDriverResource.SelectedItem != null)
            {
                CreateDriverData();
                SetupDriver();
            }
        }
    }
}
