namespace AlteDor
{
    partial class FormSetting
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
            this.checkBox_auto = new System.Windows.Forms.CheckBox();
            this.checkBox_white = new System.Windows.Forms.CheckBox();
            this.checkBox_dpi = new System.Windows.Forms.CheckBox();
            this.label_zoom = new System.Windows.Forms.Label();
            this.wButton_OK = new AlteDor.WindButton();
            this.SuspendLayout();
            // 
            // checkBox_auto
            // 
            this.checkBox_auto.AutoSize = true;
            this.checkBox_auto.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_auto.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_auto.Location = new System.Drawing.Point(51, 30);
            this.checkBox_auto.Name = "checkBox_auto";
            this.checkBox_auto.Size = new System.Drawing.Size(120, 25);
            this.checkBox_auto.TabIndex = 1;
            this.checkBox_auto.Text = "自动模式";
            this.checkBox_auto.CheckedChanged += new System.EventHandler(this.checkBox_auto_CheckedChanged);
            // 
            // checkBox_white
            // 
            this.checkBox_white.AutoSize = true;
            this.checkBox_white.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_white.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_white.Location = new System.Drawing.Point(51, 70);
            this.checkBox_white.Name = "checkBox_white";
            this.checkBox_white.Size = new System.Drawing.Size(120, 25);
            this.checkBox_white.TabIndex = 2;
            this.checkBox_white.Text = "白色模式";
            this.checkBox_white.CheckedChanged += new System.EventHandler(this.checkBox_white_CheckedChanged);
            // 
            // checkBox_dpi
            // 
            this.checkBox_dpi.AutoSize = true;
            this.checkBox_dpi.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_dpi.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_dpi.Location = new System.Drawing.Point(51, 110);
            this.checkBox_dpi.Name = "checkBox_dpi";
            this.checkBox_dpi.Size = new System.Drawing.Size(120, 25);
            this.checkBox_dpi.TabIndex = 3;
            this.checkBox_dpi.Text = "DPI模式";
            this.checkBox_dpi.CheckedChanged += new System.EventHandler(this.checkBox_dpi_CheckedChanged);
            // 
            // label_zoom
            // 
            this.label_zoom.AutoSize = true;
            this.label_zoom.BackColor = System.Drawing.Color.Transparent;
            this.label_zoom.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_zoom.Location = new System.Drawing.Point(51, 150);
            this.label_zoom.Name = "label_zoom";
            this.label_zoom.Size = new System.Drawing.Size(80, 25);
            this.label_zoom.TabIndex = 4;
            this.label_zoom.Text = "缩放：";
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
            this.wButton_OK.Location = new System.Drawing.Point(133, 190);
            this.wButton_OK.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_OK.MoveImage = null;
            this.wButton_OK.Name = "wButton_OK";
            this.wButton_OK.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_OK.NormalImage = null;
            this.wButton_OK.Size = new System.Drawing.Size(136, 51);
            this.wButton_OK.Square = false;
            this.wButton_OK.TabIndex = 5;
            this.wButton_OK.Text = "确定";
            this.wButton_OK.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_OK.UseVisualStyleBackColor = false;
            this.wButton_OK.Click += new System.EventHandler(this.wButton_OK_Click);
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AlteDor.Properties.Resources.messagebox;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(402, 257);
            this.Controls.Add(this.wButton_OK);
            this.Controls.Add(this.label_zoom);
            this.Controls.Add(this.checkBox_dpi);
            this.Controls.Add(this.checkBox_white);
            this.Controls.Add(this.checkBox_auto);
            this.DoubleBuffered = true;
            this.Name = "FormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormSetting_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormSetting_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormSetting_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBox_auto;
        private System.Windows.Forms.CheckBox checkBox_white;
        private System.Windows.Forms.CheckBox checkBox_dpi;
        private System.Windows.Forms.Label label_zoom;
        private AlteDor.WindButton wButton_OK;
    }
}
