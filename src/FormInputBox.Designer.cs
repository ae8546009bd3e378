namespace AlteDor
{
    partial class FormInputBox
    {
        private System.ComponentModel.IContainer components = null;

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
            this.wButton_Cancel = new WindButton();
            this.wButton_OK = new WindButton();
            this.textBox_value = new System.Windows.Forms.TextBox();
            this.label_text = new System.Windows.Forms.Label();
            this.SuspendLayout();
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
            this.wButton_Cancel.Location = new System.Drawing.Point(51, 166);
            this.wButton_Cancel.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_Cancel.MoveImage = null;
            this.wButton_Cancel.Name = "wButton_Cancel";
            this.wButton_Cancel.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_Cancel.NormalImage = null;
            this.wButton_Cancel.Size = new System.Drawing.Size(136, 51);
            this.wButton_Cancel.Square = false;
            this.wButton_Cancel.TabIndex = 38;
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
            this.wButton_OK.Location = new System.Drawing.Point(209, 166);
            this.wButton_OK.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_OK.MoveImage = null;
            this.wButton_OK.Name = "wButton_OK";
            this.wButton_OK.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_OK.NormalImage = null;
            this.wButton_OK.Size = new System.Drawing.Size(136, 51);
            this.wButton_OK.Square = false;
            this.wButton_OK.TabIndex = 37;
            this.wButton_OK.Text = "确定";
            this.wButton_OK.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_OK.UseVisualStyleBackColor = false;
            this.wButton_OK.Click += new System.EventHandler(this.wButton_OK_Click);
            // 
            // textBox_value
            // 
            this.textBox_value.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_value.Location = new System.Drawing.Point(51, 78);
            this.textBox_value.Name = "textBox_value";
            this.textBox_value.Size = new System.Drawing.Size(294, 30);
            this.textBox_value.TabIndex = 35;
            // 
            // label_text
            // 
            this.label_text.AutoSize = true;
            this.label_text.BackColor = System.Drawing.Color.Transparent;
            this.label_text.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_text.Location = new System.Drawing.Point(45, 25);
            this.label_text.Name = "label_text";
            this.label_text.Size = new System.Drawing.Size(68, 31);
            this.label_text.TabIndex = 36;
            this.label_text.Text = "提示:";
            // 
            // FormInputBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AlteDor.Properties.Resources.messagebox;
            this.ClientSize = new System.Drawing.Size(402, 257);
            this.Controls.Add(this.wButton_Cancel);
            this.Controls.Add(this.wButton_OK);
            this.Controls.Add(this.textBox_value);
            this.Controls.Add(this.label_text);
            this.KeyPreview = true;
            this.Name = "FormInputBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormInputBox";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormInputBox_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormInputBox_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormInputBox_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormInputBox_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WindButton wButton_Cancel;
        private WindButton wButton_OK;
        private System.Windows.Forms.TextBox textBox_value;
        private System.Windows.Forms.Label label_text;
    }
}
