/*
 * A borderless, draggable prompt dialog with rounded corners that returns a line of text. OK or
 * Enter runs the optional CheckInputValue. Only when that check accepts the text, or is absent, is
 * the text stored in newValue and DialogResult set to OK; Cancel sets DialogResult to Cancel. Each
 * Paint rebuilds the window region from GetRoundedRectPath.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlteDor
{
    public partial class FormInputBox : Form
    {
        /// <summary>
        /// 输入内容
        /// </summary>
        public delegate bool CheckValue(string value);
        /// <summary>
        /// Optional validator; if it returns false the dialog stays open and newValue is left
        /// unchanged.
        /// </summary>
        public CheckValue CheckInputValue = null;

        public string newValue = "";

        //移动窗口
        Point movePoint;

        public FormInputBox(string text, string initValue)
        {
            InitializeComponent();
            // With no border, Width and Height equal the 402×257 client area that the rounded
            // region is cut from.
            FormBorderStyle = FormBorderStyle.None;

            this.label_text.Text = text;
            this.textBox_value.Text = initValue;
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
            // The radius argument is used as the side of each corner square. For the 402×257
            // window with 60, the squares sit at X 0 or 342 and Y 0 or 197. Because GDI+ angles
            // run clockwise from the positive X axis, the arcs go top-left, top-right,
            // bottom-right, bottom-left.
            int diameter = radius;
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
        private void FormInputBox_Paint(object sender, PaintEventArgs e)
        {
            SetWindowRegion(e);
        }

        //移动窗口
        private void FormInputBox_MouseDown(object sender, MouseEventArgs e)
        {
            movePoint = new Point(e.X, e.Y);
        }

        private void FormInputBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (null != movePoint)
                {
                    // Moves the form by the cursor's offset from the press point: pressed at
                    // (10,10) and now at (15,12), the form shifts 5 right and 2 down, which puts
                    // the press point back under the cursor.
                    Location = new Point((Location.X + e.X - movePoint.X), (Location.Y + e.Y - movePoint.Y));
                }
            }
        }

        private void wButton_OK_Click(object sender, EventArgs e)
        {
            if (null != CheckInputValue && false == CheckInputValue(this.textBox_value.Text))
            {
                return;
            }

            newValue = this.textBox_value.Text;
            DialogResult = DialogResult.OK;
        }

        private void wButton_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        //捕捉按下的是哪个键
        private void FormInputBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {//return键
                // KeyPreview, set in the designer, lets the form see Enter before the focused text
                // box; the OK handler ignores its arguments, so nulls are passed.
                this.wButton_OK_Click(null, null);
            }
        }
    }
}
