/*
 * A borderless, draggable yes/no confirmation dialog with rounded corners. The constructor sets
 * the question and the localized button captions; OK or Enter sets DialogResult to OK and Cancel
 * sets it to Cancel. Dragging and the window region work as in FormInputBox, with the region
 * rebuilt on each Paint.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace AlteDor
{
    public partial class FormMessageBoxYN : Form
    {
        //移动窗口
        Point movePoint;
        public FormMessageBoxYN(string text)
        {
            InitializeComponent();

            this.label1.Text = text;

            // Language.GetString is given a key together with the current designer caption; the
            // keys used are the ones named for the password form's buttons.
            this.wButton_Cancel.Text = Language.GetString("FormPassword_wButton_Cancel", this.wButton_Cancel.Text);
            this.wButton_OK.Text = Language.GetString("FormPassword_wButton_OK", this.wButton_OK.Text);
        }

        private void wButton_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void wButton_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FormMessageBoxYN_Load(object sender, EventArgs e)
        {
            // The border is removed at Load, so by the first Paint the Width and Height that
            // SetWindowRegion reads are already the borderless size.
            FormBorderStyle = FormBorderStyle.None;
        }

        //移动窗口
        private void FormMessageBoxYN_MouseDown(object sender, MouseEventArgs e)
        {
            movePoint = new Point(e.X, e.Y);
        }

        private void FormMessageBoxYN_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (null != movePoint)
                {
                    // Adds the cursor's movement since MouseDown to the form's position, which
                    // keeps the press point under the cursor.
                    Location = new Point((Location.X + e.X - movePoint.X), (Location.Y + e.Y - movePoint.Y));
                }
            }
        }

        /// <summary>
        /// 设置窗口区域和圆角
        /// </summary>
        /// <param name="e"></param>
        public void SetWindowRegion(PaintEventArgs e)
        {
            GraphicsPath FormPath;
            Rectangle form = new Rectangle(0, 0, this.Width, this.Height);
            FormPath = GetRoundedRectPath(form, 60);
            // The path and the region it replaces are released here; paints come often.
            Region oldRegion = this.Region;
            // The new region is assigned before the old one is disposed, so the form never holds a
            // disposed region.
            this.Region = new Region(FormPath);
            FormPath.Dispose();
            if (oldRegion != null) oldRegion.Dispose();
        }

        /// <summary>
        /// 获取圆角
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            // Each corner arc fits a 60×60 square moved to its corner, which on the 402×257 window
            // sits at X 0 or 342 and Y 0 or 197.
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            //向上转90度
            path.AddArc(arcRect, 180, 90);
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            //向下转90度
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            //闭合曲线
            path.CloseFigure();
            return path;
        }

        //绘制圆角
        private void FormMessageBoxYN_Paint(object sender, PaintEventArgs e)
        {
            SetWindowRegion(e);
        }

        //捕捉按下的是哪个键
        private void FormMessageBoxYN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {//return键

                // Only Enter is handled; it confirms the same way clicking OK does.
                this.wButton_OK_Click(null, null);
            }
        }
    }
}
