/*
 * A borderless, rounded dialog for adding a product entry: the user enters a CID, a PID and a
 * model name, and picks an image file that is previewed on the right. OK runs a fixed chain of
 * checks, stores the CID on AddPid.MouseImageFile and hands the image path, PID and trimmed name
 * to mouseImageCopy, whose result picks the dialog result. The caller must pass the owning
 * FormImagePid through SetParent before OK is pressed, because the duplicate-PID check reads its
 * products list. Paint reshapes the window each time, and the mouse handlers let the user drag it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AlteDor
{
    public partial class FormPidAdd : Form
    {
        private FormImagePid parent = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog = new OpenFileDialog();
        /// <summary>
        /// Remembers the folder of the last chosen file so the next browse opens there.
        /// </summary>
        private string DefaultFileDirectory = @"c:\";

        public FormPidAdd()
        {
            this.InitializeComponent();
            openFileDialog.Filter = "图片文件|*.bmp;*.jpg;*.png|所有文件|*.*";
            LoadMultiLanguage();
        }

        /// <summary>
        /// label1 is not passed through Language.GetString, so it keeps its designer text.
        /// </summary>
        private void LoadMultiLanguage()
        {
            wButton_cancel.Text = Language.GetString("FormPidAdd_wButton_cancel", wButton_cancel.Text);
            wButton_OK.Text = Language.GetString("FormPidAdd_wButton_OK", wButton_OK.Text);
            wButton_select.Text = Language.GetString("FormPidAdd_wButton_select", wButton_select.Text);
            wButton_exit.Text = Language.GetString("FormPidAdd_wButton_exit", wButton_exit.Text);
            label5.Text = Language.GetString("FormPidAdd_label5", label5.Text);
            label3.Text = Language.GetString("FormPidAdd_label3", label3.Text);
            label2.Text = Language.GetString("FormPidAdd_label2", label2.Text);
        }

        public void SetParent(FormImagePid parent)
        {
            this.parent = parent;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any exception from loading, such as a missing file or an unreadable format, yields
        /// false. The loaded image is disposed at once so that its file is released.
        /// </summary>
        public bool IsRealImage(string path)
        {
            try
            {
                System.Drawing.Image.FromFile(path).Dispose();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private void button_open_Click(object sender, EventArgs e)
        {

        }

        private void button_cancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A CID already set on AddPid.MouseImageFile is shown and locked; a CID of 0 leaves the
        /// box editable.
        /// </summary>
        private void FormPidAdd_Load(object sender, EventArgs e)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            if (AddPid.MouseImageFile.Cid == 0)
            {
                textBox_Cid.Enabled = true;
            }
            else
            {
                textBox_Cid.Text = AddPid.MouseImageFile.Cid.ToString();
                textBox_Cid.Enabled = false;
            }
        }

        /// <summary>
        /// Checks run in order, and the first failure shows a message and returns without closing.
        /// CID and PID must each parse as an integer in 0 to 255; empty or non-numeric text throws
        /// inside Convert.ToInt32 and is caught. The PID is compared as the parsed value's string,
        /// so "007" is checked as "7".
        /// </summary>
        private void wButton_OK_Click(object sender, EventArgs e)
        {
            int pid, cid;
            try
            {
                cid = Convert.ToInt32(textBox_Cid.Text.Trim());
                if (cid > 255 || cid < 0)
                {
                    MessageBox.Show("CID超出范围，应为0~255", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch 
            {
                MessageBox.Show("CID输入不正确，只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                pid = Convert.ToInt32(textBox_pid.Text.Trim());
                if (pid > 255 || pid < 0)
                {
                    MessageBox.Show("PID超出范围，应为0~255", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch
            {
                MessageBox.Show("PID输入不正确，只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            foreach (var product in parent.products)
            {
                if (product.Pid == pid.ToString())
                {
                    MessageBox.Show("该产品ID已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            if (textBox_productName.Text.Trim() == "")
            {
                MessageBox.Show("请输入产品型号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The invalid-character test reads the untrimmed text, while the emptiness test above
            // and the copy below use the trimmed text.
            if (Path.GetInvalidFileNameChars().Any(p => textBox_productName.Text.Contains(p)))
            {
                MessageBox.Show("产品型号含有非法字符！不得含有：< > / \\ | : \" * ? ", "提示", 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (textBox_path.Text.Trim() == "")
            {
                MessageBox.Show("请选择相应图片！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The CID is stored before the copy, so it stays set even when mouseImageCopy returns
            // false.
            AddPid.MouseImageFile.Cid = (byte)cid;
            // Setting DialogResult closes the modal dialog with OK on a successful copy, otherwise
            // with Cancel.
            if (AddPid.MouseImageFile.mouseImageCopy(textBox_path.Text, pid.ToString(),
                    textBox_productName.Text.Trim()))
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.Cancel;

        }

        private void wButton_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void wButton_select_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Keeps everything up to and including the last backslash, e.g. "D:\img\a.png"
                // gives "D:\img\".
                int index = openFileDialog.FileName.LastIndexOf('\\') + 1;
                DefaultFileDirectory = openFileDialog.FileName.Substring(0, index);
                // The folder is updated before the image check, so even a rejected file moves the
                // next browse there.
                openFileDialog.InitialDirectory = DefaultFileDirectory;
                if (IsRealImage(openFileDialog.FileName))
                {
                    textBox_path.Text = openFileDialog.FileName;
                    pictureBox1.Image = AddPid.MouseImageFile.GetImage(openFileDialog.FileName);
                }
                else
                    MessageBox.Show("该文件不是图片！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        public void SetWindowRegion(System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Drawing2D.GraphicsPath FormPath;
            System.Drawing.Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // The radius argument is used as the arc box size, so each corner is a 60 by 60 arc, a
            // radius of 30.
            FormPath = GetRoundedRectPath(rect, 60);
            // The path and the region it replaces are released here; paints come often.
            System.Drawing.Region oldRegion = this.Region;
            this.Region = new System.Drawing.Region(FormPath);
            FormPath.Dispose();
            if (oldRegion != null) oldRegion.Dispose();
        }

        /// <summary>
        /// Adds four 90-degree arcs clockwise from the top-left, moving one square box of side
        /// radius to each corner. For a 1050 by 676 form and radius 60, the top-right box starts at
        /// X 990 and the bottom boxes at Y 616.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(System.Drawing.Rectangle rect, int radius)
        {
            int diameter = radius;
            System.Drawing.Rectangle arcRect = new System.Drawing.Rectangle(rect.Location, new System.Drawing.Size(diameter, diameter));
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
            //闭合曲线
            path.CloseFigure();
            return path;
        }


        /// <summary>
        /// Runs on every paint so the rounded region follows the current Width and Height.
        /// </summary>
        private void FormPidAdd_Paint(object sender, PaintEventArgs e)
        {
            SetWindowRegion(e);
        }

        /// <summary>
        /// Cursor position in client coordinates at the moment the button went down.
        /// </summary>
        Point movePoint;
        private void FormPidAdd_MouseDown(object sender, MouseEventArgs e)
        {
            movePoint = new Point(e.X, e.Y);
        }

        private void FormPidAdd_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)  //窗体移动，点击左键按下并移动
            {
                // Shifts the form by the cursor's offset from the press point, e.g. pressed at
                // (100,50) and now at (110,55) moves it by (10,5).
                Location = new Point(Location.X + e.X - movePoint.X, Location.Y + e.Y - movePoint.Y);
            }
        }


        private void wButton_exit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
