namespace AlteDor
{
    partial class FormAbout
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
            this.label_name = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.wButton_OK = new AlteDor.WindButton();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.BackColor = System.Drawing.Color.Transparent;
            this.label_name.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_name.Location = new System.Drawing.Point(51, 50);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(200, 31);
            this.label_name.TabIndex = 1;
            this.label_name.Text = "Пара мыши";
            // 
            // label_version
            // 
            this.label_version.AutoSize = true;
            this.label_version.BackColor = System.Drawing.Color.Transparent;
            this.label_version.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_version.Location = new System.Drawing.Point(51, 100);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(120, 25);
            this.label_version.TabIndex = 2;
            this.label_version.Text = "版本：";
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
            this.wButton_OK.Location = new System.Drawing.Point(133, 166);
            this.wButton_OK.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_OK.MoveImage = null;
            this.wButton_OK.Name = "wButton_OK";
            this.wButton_OK.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_OK.NormalImage = null;
            this.wButton_OK.Size = new System.Drawing.Size(136, 51);
            this.wButton_OK.Square = false;
            this.wButton_OK.TabIndex = 3;
            this.wButton_OK.Text = "确定";
            this.wButton_OK.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_OK.UseVisualStyleBackColor = false;
            this.wButton_OK.Click += new System.EventHandler(this.wButton_OK_Click);
            // 
            // FormAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AlteDor.Properties.Resources.messagebox;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(402, 257);
            this.Controls.Add(this.wButton_OK);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.label_name);
            this.DoubleBuffered = true;
            this.Name = "FormAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormAbout_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormAbout_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormAbout_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_version;
        private AlteDor.WindButton wButton_OK;
    }
}
