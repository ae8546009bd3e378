/*
 * A borderless modal message box with one text line and an OK button, clipped to a rounded outline
 * that is rebuilt on every paint. Pressing the mouse on its background and dragging moves the
 * window. Clicking OK or pressing Enter sets DialogResult to OK, which closes the dialog when it
 * was opened with ShowDialog.
 */
using System.Drawing.Drawing2D;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlteDor.MessagBox
{
    public class FormMessageBox : System.Windows.Forms.Form
    {
        private Point movePoint;
        private System.ComponentModel.IContainer components = null;
        private WindButton wButton_OK;
        private System.Windows.Forms.Label label1;

       
        public FormMessageBox(string text)
        {
            this.InitializeComponent();
            // Replaces the designer's placeholder text.
            label1.Text = text;
            this.FormBorderStyle = FormBorderStyle.None;// 设置无边框和标题栏
        }

        #region 设置无边框禁用拖拽问题（需要在无边框窗体中添加按钮等控件后加入）
       
        private void wButton_OK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and becomes
            // ShowDialog's return value.
            this.DialogResult = DialogResult.OK;
        }
      
        #endregion

        #region 绘制圆角窗体
        public void SetWindowRegion(PaintEventArgs e)
        {
            GraphicsPath FormPath;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // The outline follows the current Width and Height, so a resize gets a matching shape
            // on the next paint.
            FormPath = GetRoundedRectPath(rect, 60);
            // The path and the region it replaces are released here; paints come often.
            Region oldRegion = this.Region;
            this.Region = new Region(FormPath);
            FormPath.Dispose();
            if (oldRegion != null) oldRegion.Dispose();
        }
        /// <summary>
        /// set window style
        /// </summary>
        /// <param name="rect">windows location and size</param>
        /// <param name="radius">windows round  radius</param>
        /// <returns></returns>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The radius argument is used as the arc box's side, so 60 gives corners of 30-pixel
            // radius.
            int diameter = radius;

            // For a 402x257 window the four 60x60 arc boxes sit at (0,0), (342,0), (342,197) and
            // (0,197); the arcs are added clockwise and CloseFigure joins them with straight
            // edges.
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            // top left arc  
            path.AddArc(arcRect, 180, 90);

            // top right arc  
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            // bottom right arc  
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // bottom left arc 
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            path.CloseFigure();
            return path;
        }
       
        #endregion

        private void FormMessageBox_Paint(object sender, PaintEventArgs e)
        {
            SetWindowRegion(e);
        }

        private void FormMessageBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Cursor position inside the form at the moment of the press; it is only caught on the
            // form's own background, not over the label or button.
            movePoint = new Point(e.X, e.Y);
        }

        private void FormMessageBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Moving by the cursor's offset from the press point keeps the grabbed spot under
                // the cursor.
                this.Location = new Point(this.Location.X + e.X - movePoint.X, this.Location.Y + e.Y - movePoint.Y);
            }
        }

        private void FormMessageBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The click handler ignores its arguments, so nulls are passed.
                this.wButton_OK_Click(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.wButton_OK = new WindButton();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // wButton_OK
            // 
            this.wButton_OK.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_OK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_OK.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_OK.DownColor = System.Drawing.Color.Tomato;
            this.wButton_OK.DownImage = null;
            this.wButton_OK.FlatAppearance.BorderSize = 0;
            this.wButton_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_OK.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_OK.Location = new System.Drawing.Point(126, 157);
            this.wButton_OK.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_OK.MoveImage = null;
            this.wButton_OK.Name = "wButton_OK";
            this.wButton_OK.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_OK.NormalImage = null;
            this.wButton_OK.Size = new System.Drawing.Size(136, 51);
            this.wButton_OK.Square = false;
            this.wButton_OK.TabIndex = 36;
            this.wButton_OK.Text = "确定";
            this.wButton_OK.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_OK.UseVisualStyleBackColor = false;
            this.wButton_OK.Click += new System.EventHandler(this.wButton_OK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(36, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(226, 24);
            this.label1.TabIndex = 37;
            this.label1.Text = "确定删除该产品吗？";
            // 
            // FormMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AlteDor.Properties.Resources.messagebox;
            this.ClientSize = new System.Drawing.Size(402, 257);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.wButton_OK);
            this.Name = "FormMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormMessageBox";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormMessageBox_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMessageBox_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormMessageBox_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormMessageBox_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
