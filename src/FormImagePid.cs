/*
 * Shows the product entries returned by MouseImageFile.LoadAllProduct in a grid and the selected
 * entry's image beside it. Users can add, delete or mark an entry as the default. The products
 * list and the grid rows share indices, because LoadProducts rebuilds both in the same order;
 * selection and lookups rely on this. Add and delete require a password dialog and reload the list
 * afterwards. Setting a default writes the entry's file name through
 * MouseImageFile.WriteConfigFile and refreshes the MouseImage. The window is borderless, gets a
 * rounded region on every paint, and can be dragged with the left button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using AlteDor.AddPid;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using AlteDor.MessagBox;

namespace AlteDor
{
    public partial class FormImagePid : Form
    {
        FormMain parent;
        /// <summary>
        /// Told to refresh after a new default entry is written.
        /// </summary>
        MouseImage mouseImage;
        /// <summary>
        /// Entry i matches grid row i until the next LoadProducts.
        /// </summary>
        public List<ImageInfo> products = new List<ImageInfo>();

        public FormImagePid(FormMain _parent, MouseImage _mouseImage)
        {
            InitializeComponent();
            parent = _parent;
            mouseImage = _mouseImage;
            LoadMultiLanguage();
        }

        private void LoadMultiLanguage()
        { 
             wButton_add.Text = Language.GetString("FormImagePid_wButton_add", wButton_add.Text);
             wButton_del.Text = Language.GetString("FormImagePid_wButton_del", wButton_del.Text);
             wButton_default.Text = Language.GetString("FormImagePid_wButton_default", wButton_default.Text);
             wButton_selfCheck.Text = Language.GetString("FormImagePid_wButton_selfCheck", wButton_selfCheck.Text);
             wButton_exit.Text = Language.GetString("FormImagePid_wButton_exit", wButton_exit.Text);

             dataGridView_Pid.Columns[0].HeaderText = Language.GetString("FormImagePid_dataGridView_Pid_C0", dataGridView_Pid.Columns[0].HeaderText);
             dataGridView_Pid.Columns[1].HeaderText = Language.GetString("FormImagePid_dataGridView_Pid_C1", dataGridView_Pid.Columns[1].HeaderText);
        }
        /// <summary>
        /// Client point where the mouse was pressed; MouseMove offsets the window from it.
        /// </summary>
        Point movePoint;

        /// <summary>
        /// The region is rebuilt from the current Width and Height, so it follows any resize.
        /// </summary>
        public void SetWindowRegion(PaintEventArgs e)
        {
            GraphicsPath FormPath;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            FormPath = GetRoundedRectPath(rect, 60);

            // The path and the region it replaces are released here; paints come often.
            Region oldRegion = this.Region;
            this.Region = new Region(FormPath);
            FormPath.Dispose();
            if (oldRegion != null) oldRegion.Dispose();
        }

        /// <summary>
        /// The radius argument is used as the arc diameter, so 60 gives corners of radius 30; the
        /// four arcs are joined by straight edges.
        /// </summary>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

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
            // 闭合
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// The previous image stays shown unless the list is empty; otherwise only a selection
        /// change replaces it.
        /// </summary>
        private void LoadProducts()
        {
            products = MouseImageFile.LoadAllProduct();
            dataGridView_Pid.Rows.Clear();
            for (int i = 0; i < products.Count; i++)
            {
                dataGridView_Pid.Rows.Add(new object[] { products[i].productName, products[i].Cid, products[i].Pid });
            }

            if (products.Count == 0)
            {
                pictureBox1.Image = null;
            }
        }

        private void dataGridView_Pid_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Row headers are 1-based: row index 0 shows "1".
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        private void FormAddMouseImage_Load(object sender, EventArgs e)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            LoadProducts();
        }

        private void dataGridView_Pid_SelectionChanged(object sender, EventArgs e)
        {
            // The bound check keeps the row index inside products before it is used to pick the
            // image file.
            if (dataGridView_Pid.CurrentRow != null && dataGridView_Pid.CurrentRow.Index >= 0 && dataGridView_Pid.CurrentRow.Index < products.Count)
            {
                pictureBox1.Image = MouseImageFile.GetImage(products[dataGridView_Pid.CurrentRow.Index].fileName);
            }
        }

        private void dataGridView_Pid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            
            // Header cells have index -1 and are ignored; selecting the clicked row makes the
            // menu's delete act on that row.
            if ((e.Button == MouseButtons.Right)
                && (e.RowIndex >= 0)
                && (e.ColumnIndex >= 0))
            {
                this.dataGridView_Pid.Rows[e.RowIndex].Selected = true;
                this.dataGridView_Pid.CurrentCell = this.dataGridView_Pid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                contextMenuStrip1.Show(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
            }
        }

        private void AddPid()
        {
            if (MessageDialog.ShowPassword("brasalor") != DialogResult.OK)
            {
                return;   //非法验证退出
            }
            FormPidAdd formPidAdd = new FormPidAdd();
            formPidAdd.SetParent(this);
            // After a successful add, the grid is reloaded and the current cell moves to the last
            // row, which also changes the selection and so the image.
            if (formPidAdd.ShowDialog() == DialogResult.OK)
            {
                LoadProducts();
                if (dataGridView_Pid.Rows.Count > 0)
                {
                    dataGridView_Pid.CurrentCell = dataGridView_Pid.Rows[dataGridView_Pid.Rows.Count - 1].Cells[0];
                }
            }
        }

        private void ToolStripMenuItem_add_Click(object sender, EventArgs e)
        {
            AddPid();
        }

        /// <summary>
        /// Returns the first entry whose CID, PID and product name all equal the given strings, or
        /// null.
        /// </summary>
        private ImageInfo GetImageInfo(string cid, string pid, string productName)
        {
            ImageInfo info = null;
            for (int i = 0; i < products.Count; i++)
            {
                if (cid == products[i].Cid && pid == products[i].Pid && products[i].productName == productName)
                {
                    info = products[i];
                    break;
                }
            }
            return info;
        }

        private void ToolStripMenuItem_Del_Click(object sender, EventArgs e)
        {
            // Works only with exactly one selected row; its cell values are read before the
            // password prompt.
            if ((dataGridView_Pid.Rows.Count > 0) && (dataGridView_Pid.SelectedRows != null)
                && (dataGridView_Pid.SelectedRows.Count == 1))
            {
                string cid = dataGridView_Pid.SelectedRows[0].Cells[1].Value.ToString();
                string pid = dataGridView_Pid.SelectedRows[0].Cells[2].Value.ToString();
                string productModel = dataGridView_Pid.SelectedRows[0].Cells[0].Value.ToString();
                
                if (MessageDialog.ShowPassword("brasalor") != DialogResult.OK)
                {
                    return;   //非法验证退出
                }

                string deletetxt = Language.GetString("FormImagePid_DeleteOK", "确定删除该产品型号?");
                string productModelTxt = Language.GetString("FormImagePid_ProductModel", "产品型号：");
                if ( MessageDialog.Show(deletetxt + "\r\n     CID：" + cid + "\r\n     PID：" + pid + "\r\n"
                    + productModelTxt + productModel, 2) == DialogResult.OK)
                {
                    ImageInfo info = GetImageInfo(cid, pid, productModel);
                    if (info != null)
                    {
                        // Only the image file is removed; the grid is then rebuilt from
                        // MouseImageFile.
                        File.Delete(info.fileName);
                    }
                    LoadProducts();
                }
            }
        }

        /// <summary>
        /// The arguments are never read, so the default button can call this with nulls.
        /// </summary>
        private void dataGridView_Pid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView_Pid.SelectedRows.Count == 1)
            {
                int i = dataGridView_Pid.SelectedRows[0].Index;
                string cid = dataGridView_Pid.Rows[i].Cells[1].Value.ToString();
                string pid = dataGridView_Pid.Rows[i].Cells[2].Value.ToString();
                string productModel = dataGridView_Pid.Rows[i].Cells[0].Value.ToString();
                ImageInfo info = GetImageInfo(cid, pid, productModel);

                if (info != null)
                {
                    // Only the part after the last directory separator is written, e.g. "C:\img\M1.jpg"
                    // gives "M1.jpg".
                    MouseImageFile.WriteConfigFile(info.fileName.Substring(info.fileName.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                    // The MouseImage reloads its picture once the new default file name is
                    // written.
                    mouseImage.UpdateImage(true);
                }
            }
        }

        private void button_check_Click(object sender, EventArgs e)
        {
            MouseImageFile.CheckProductFileName();
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_add_Click(null, null);
        }

        private void button_del_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_Del_Click(null, null);
        }

        private void button_select_Click(object sender, EventArgs e)
        {
            dataGridView_Pid_CellDoubleClick(null, null);
        }

        /// <summary>
        /// Leaves the grid as it is; it is not reloaded afterwards.
        /// </summary>
        private void wButton_selfCheck_Click(object sender, EventArgs e)
        {
            MouseImageFile.CheckProductFileName();
        }

        private void wButton_default_Click(object sender, EventArgs e)
        {
            // Takes the same path as double-clicking a row.
            dataGridView_Pid_CellDoubleClick(null, null);
        }

        private void wButton_del_Click(object sender, EventArgs e)
        {
            // Same path as the context menu: password, then confirmation.
            ToolStripMenuItem_Del_Click(null, null);
        }

        private void wButton_add_Click(object sender, EventArgs e)
        {
            this.AddPid();
        }

        private void wButton_exit_Click(object sender, EventArgs e)
        {
            // Ending the dialog closes it; the engineer window builds a new list on each opening.
            DialogResult = DialogResult.Cancel;
        }

        private void FormImagePid_Paint(object sender, PaintEventArgs e)
        {
            SetWindowRegion(e);
        }

        private void FormImagePid_MouseDown(object sender, MouseEventArgs e)
        {
            movePoint = new Point(e.X, e.Y);
        }

        private void FormImagePid_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Pressing at (100,20) and moving to (130,25) shifts the window 30 right and 5
                // down; the cursor keeps the same client point.
                this.Location = new Point(this.Location.X + e.X - movePoint.X, this.Location.Y + e.Y - movePoint.Y);
            }
        }

        private void wButton_change_Click(object sender, EventArgs e)
        {

        }

    }
}
