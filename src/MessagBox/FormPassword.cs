/*
 * A borderless modal password prompt with a masked text box, OK and Cancel buttons, a rounded
 * outline rebuilt on every paint, and background dragging. The constructor stores the expected
 * password and swaps the button and label texts for Language.GetString results, passing each
 * designer text along with its key. OK, or Enter anywhere in the form, compares the trimmed input
 * with the stored password. A match closes with OK; a mismatch shows an error box and leaves the
 * prompt open. Cancel closes with Cancel.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlteDor.MessagBox
{
	public class FormPassword : System.Windows.Forms.Form
	{
		private Point movePoint;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox_password;
		private WindButton wButton_OK;
		private WindButton wButton_Cancel;
		/// <summary>
		/// The text the input must equal; it is set by the constructor and can be replaced through
		/// SetPassword.
		/// </summary>
		private string password = "";
		public FormPassword(string _password)
		{

			InitializeComponent();
			password = _password;
			this.wButton_Cancel.Text = Language.GetString("FormPassword_wButton_Cancel", this.wButton_Cancel.Text);
			this.wButton_OK.Text = Language.GetString("FormPassword_wButton_OK", this.wButton_OK.Text);
			this.label1.Text = Language.GetString("FormPassword_label1", this.label1.Text);
		}

		private void FormPassword_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				wButton_OK_Click(null, null);
			}
		}

		private void FormPassword_Load(object sender, System.EventArgs e)
		{
			// The border is removed when the form loads, not in the constructor.
			this.FormBorderStyle = FormBorderStyle.None;			
		}

		public void SetPassword(string _password)
		{
			password = _password;
		}

		private void wButton_OK_Click(object sender, System.EventArgs e)
		{			
			// Only the typed text is trimmed, so "  abc " matches a stored "abc".
			if (textBox_password.Text.Trim()==password)
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				// DialogResult is left unset, so the prompt stays open for another try.
				MessageDialog.Show(Language.GetString("FormPassword_PasswordError", "密码错误！"));
			}
		}

		#region 窗体拖拽
		private void FormPassword_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			movePoint = new Point(e.X, e.Y);
		}

		private void FormPassword_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.Location = new Point(this.Location.X + e.X - movePoint.X, this.Location.Y + e.Y - movePoint.Y);
			}
		}
		#endregion

		private void wButton_Cancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		#region 绘制圆角窗体
		public void SetWindowRegion(PaintEventArgs e)
		{           
			System.Drawing.Drawing2D.GraphicsPath FormPath;
			Rectangle rect = new System.Drawing.Rectangle(0, 0, this.Width, this.Height);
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
			// The arc box is radius pixels square, so 60 here gives 30-pixel corners.
			int diameter = radius;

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

		/// <summary>
		/// Each repaint rebuilds the rounded outline from the current size.
		/// </summary>
		private void FormPassword_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			SetWindowRegion(e);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPassword));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_password = new System.Windows.Forms.TextBox();
			this.wButton_Cancel = new WindButton();
			this.wButton_OK = new WindButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(27, 73);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(69, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "密码：";
			// 
			// textBox_password
			// 
			this.textBox_password.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.textBox_password.Location = new System.Drawing.Point(117, 70);
			this.textBox_password.Name = "textBox_password";
			this.textBox_password.PasswordChar = '*';
			this.textBox_password.Size = new System.Drawing.Size(217, 30);
			this.textBox_password.TabIndex = 0;
			// 
			// wButton_Cancel
			// 
			this.wButton_Cancel.BackColor = System.Drawing.Color.Turquoise;
			this.wButton_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.wButton_Cancel.BorderColor = System.Drawing.Color.Transparent;
			this.wButton_Cancel.DownColor = System.Drawing.Color.Tomato;
			this.wButton_Cancel.DownImage = null;
			this.wButton_Cancel.FlatAppearance.BorderSize = 0;
			this.wButton_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.wButton_Cancel.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.wButton_Cancel.Location = new System.Drawing.Point(40, 152);
			this.wButton_Cancel.MoveColor = System.Drawing.Color.LightSeaGreen;
			this.wButton_Cancel.MoveImage = null;
			this.wButton_Cancel.Name = "wButton_Cancel";
			this.wButton_Cancel.NormalColor = System.Drawing.Color.Turquoise;
			this.wButton_Cancel.NormalImage = null;
			this.wButton_Cancel.Size = new System.Drawing.Size(136, 51);
			this.wButton_Cancel.Square = false;
			this.wButton_Cancel.TabIndex = 34;
			this.wButton_Cancel.Text = "取消";
			this.wButton_Cancel.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
			this.wButton_Cancel.UseVisualStyleBackColor = false;
			this.wButton_Cancel.Click += new System.EventHandler(this.wButton_Cancel_Click);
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
			this.wButton_OK.Location = new System.Drawing.Point(198, 152);
			this.wButton_OK.MoveColor = System.Drawing.Color.LightSeaGreen;
			this.wButton_OK.MoveImage = null;
			this.wButton_OK.Name = "wButton_OK";
			this.wButton_OK.NormalColor = System.Drawing.Color.Turquoise;
			this.wButton_OK.NormalImage = null;
			this.wButton_OK.Size = new System.Drawing.Size(136, 51);
			this.wButton_OK.Square = false;
			this.wButton_OK.TabIndex = 33;
			this.wButton_OK.Text = "确定";
			this.wButton_OK.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
			this.wButton_OK.UseVisualStyleBackColor = false;
			this.wButton_OK.Click += new System.EventHandler(this.wButton_OK_Click);
			// 
			// FormPassword
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::AlteDor.Properties.Resources.messagebox;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(402, 257);
			this.Controls.Add(this.wButton_Cancel);
			this.Controls.Add(this.wButton_OK);
			this.Controls.Add(this.textBox_password);
			this.Controls.Add(this.label1);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "FormPassword";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "密码";
			this.Load += new System.EventHandler(this.FormPassword_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormPassword_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPassword_KeyDown);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormPassword_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormPassword_MouseMove);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
