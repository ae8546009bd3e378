/*
 * A borderless factory-test window with rounded corners that the user drags by its background, and
 * whose buttons each send one fixed 8-byte feature report to the USB device set passed to the
 * constructor. The test buttons in groupBox1 are enabled or disabled on each activation according
 * to whether the first device's first endpoint is open. SetParent must be called before the
 * product button is used, because only that call supplies the FormMain handed to FormImagePid.
 */
using AlteDor.MessagBox;
using System;
using System.Drawing;
using System.Windows.Forms;
using WindUSB;

namespace AlteDor
{
    public partial class FormFactoryAPMouse : Form
    {
        /// <summary>
        /// Stays null until SetParent is called; it is only read when FormImagePid is created.
        /// </summary>
        FormMain parent;
        FormImagePid formImagePid;
        USBDeviceSet uSBDeviceSet;
        MouseImage mouseImage;

        public FormFactoryAPMouse(USBDeviceSet _uSBDeviceSet, MouseImage _mouseImage)
        {
            InitializeComponent();
            uSBDeviceSet = _uSBDeviceSet;
            mouseImage = _mouseImage;
            // With no border, the rounded region set on paint is the only outline the window has.
            this.FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// Load enables the test buttons unconditionally; Activated then narrows this to the real
        /// device state.
        /// </summary>
        private void FormFactory_Load(object sender, EventArgs e)
        {
            UIEnable(true);
        }
        private void FormFactory_Activated(object sender, EventArgs e)
        {
            // With no devices the Enabled state is left as it was, which after Load is true.
            if (uSBDeviceSet.Devices.Count > 0)
            {
                // Only the first endpoint of the first device is checked; any other devices in the
                // set are ignored.
                UIEnable(uSBDeviceSet.Devices[0].EndPoints[0].IsOpened());
            }
        }

        public void SetWindowRegion(PaintEventArgs e)
        {
            System.Drawing.Drawing2D.GraphicsPath FormPath;
            System.Drawing.Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);

            FormPath = GetRoundedRectPath(rect, 60);
            // The path and the region it replaces are released here; paints come often.
            Region oldRegion = this.Region;
            this.Region = new Region(FormPath);
            FormPath.Dispose();
            if (oldRegion != null) oldRegion.Dispose();
        }

        /// <summary>
        /// The radius argument is used as the arc diameter, so 60 gives corners of radius 30. For a
        /// 1050x676 form the 60x60 arc boxes sit at (0,0), (990,0), (990,616) and (0,616).
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // 左上角
            path.AddArc(arcRect, 180, 90);
            // 右上角
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            // 右下角
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            // 左下角
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            // Closing the figure adds the left edge from the last arc back to the first one.
            path.CloseFigure();
            return path;
        }

        private void FormFactory_Paint(object sender, PaintEventArgs e)
        {
            // Rebuilding the region on every paint keeps the corners matched to the current size.
            SetWindowRegion(e);
        }

        private void FormFactory_MouseLeave(object sender, EventArgs e)
        {

        }

        public void SetParent(FormMain parent)
        {
            this.parent = parent;
        }
        /// <summary>
        /// Only groupBox1 is switched, so product selection, driver setup and exit stay usable
        /// without an open device.
        /// </summary>
        public void UIEnable(bool enable)
        {
            groupBox1.Enabled = enable;
        }

        private void wButton_lowCarrier_Click(object sender, EventArgs e)
        {
            // Every test command is 8-byte feature report 7 on the pairing write endpoint. Only the
            // third byte changes between the 0xa3 buttons: 0 to 2 are low, mid and high carrier,
            // 3 to 6 are data carrier, and 7 to 10 are receive.
            uSBDeviceSet.WriteFeature(ApMousePair.WriteFeatureEPID, new byte[] { 7, 0xa3, 0, 0, 0, 0, 0, 0 });
        }

        private void wButton_midCarrier_Click(object sender, EventArgs e)
        {
            uSBDeviceSet.WriteFeature(ApMousePair.WriteFeatureEPID, new byte[] { 7, 0xa3, 1, 0, 0, 0, 0, 0 });
        }

        private void wButton_highCarrier_Click(object sender, EventArgs e)
        {
            uSBDeviceSet.WriteFeature(ApMousePair.WriteFeatureEPID, new byte[] { 7, 0xa3, 2, 0, 0, 0, 0, 0 });
        }

        private void wButton_mtk_Click(object sender, EventArgs e)
        {
            // This uses command byte 0xa1 instead of 0xa3, with the third byte zero; the button
            // starts hidden in the designer.
            uSBDeviceSet.WriteFeature(ApMousePair.WriteFeatureEPID, new byte[] { 7, 0xa1, 0, 0, 0, 0, 0, 0 });
        }

        private void wButton_lowData_Click(object sender, EventArgs e)
        {
            uSBDeviceSet.WriteFeature(ApMousePair.WriteFeatureEPID, new byte[] { 7, 0xa3, 3, 0, 0, 0, 0, 0 });

        }

        private void wButton_midData_Click(object sender, EventArgs e)
        {
            uSBDeviceSet.WriteFeature(ApMousePair.WriteFeatureEPID, new byte[] { 7, 0xa3, 4, 0, 0, 0, 0, 0 });

        }

        private void wButton_highData_Click(object sender, EventArgs e)
        {
            uSBDeviceSet.WriteFeature(ApMousePair.WriteFeatureEPID, new byte[] { 7, 0xa3, 5, 0, 0, 0, 0, 0 });

        }

        private void wButton_allData_Click(object sender, EventArgs e)
        {
            uSBDeviceSet.WriteFeature(ApMousePair.WriteFeatureEPID, new byte[] { 7, 0xa3, 6, 0, 0, 0, 0, 0 });
        }

        private void wButton_lowReceived_Click(object sender, EventArgs e)
        {
            uSBDeviceSet.WriteFeature(ApMousePair.WriteFeatureEPID, new byte[] { 7, 0xa3, 7, 0, 0, 0, 0, 0 });
        }

        private void wButton_midReceived_Click(object sender, EventArgs e)
        {
            uSBDeviceSet.WriteFeature(ApMousePair.WriteFeatureEPID, new byte[] { 7, 0xa3, 8, 0, 0, 0, 0, 0 });
        }

        private void wButton_highReceived_Click(object sender, EventArgs e)
        {
            uSBDeviceSet.WriteFeature(ApMousePair.WriteFeatureEPID, new byte[] { 7, 0xa3, 9, 0, 0, 0, 0, 0 });
        }

        private void wButton_allReceived_Click(object sender, EventArgs e)
        {
            uSBDeviceSet.WriteFeature(ApMousePair.WriteFeatureEPID, new byte[] { 7, 0xa3, 10, 0, 0, 0, 0, 0 });
        }

        private void wButton_setup_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once it closes.
            using (FormDriverSetup formDriverSetup = new FormDriverSetup())
                formDriverSetup.ShowDialog();
        }

        private void wButton_product_Click(object sender, EventArgs e)
        {
            // Any result other than OK leaves the form unchanged.
            if (MessageDialog.ShowPassword("brasalor") == DialogResult.OK)
            {
                formImagePid = new FormImagePid(parent, mouseImage);
                formImagePid.ShowDialog();
                // The dialog is disposed, but formImagePid still refers to it until the next
                // product click replaces it.
                formImagePid.Dispose();
            }
        }

        private void wButton_exit_Click(object sender, EventArgs e)
        {
            // The form is hidden rather than closed, so the same instance and its state are reused
            // when it is shown again. Ending the dialog through DialogResult hides it the same way
            // and, unlike Hide() under Mono, enables the main window again.
            DialogResult = DialogResult.Cancel;
        }

        private System.Drawing.Point movePoint;
        private void FormFactory_MouseDown(object sender, MouseEventArgs e)
        {
            // The press position is stored in client coordinates and serves as the drag anchor.
            movePoint = new System.Drawing.Point(e.X, e.Y);
        }

        private void FormFactory_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (movePoint != null)
                {
                    // The form moves by the cursor's offset from the anchor: a press at (100,50)
                    // followed by a move to (110,45) moves the form by (+10,-5). Because the form
                    // follows the cursor, the cursor comes back to the anchor in client terms
                    // after each move.
                    this.Location = new System.Drawing.Point(this.Location.X + e.X - movePoint.X, this.Location.Y + e.Y - movePoint.Y);
                }
            }
        }
    }
}
