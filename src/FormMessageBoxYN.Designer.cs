namespace AlteDor
{
    partial class FormMessageBoxYN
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
            this.label1 = new System.Windows.Forms.Label();
            this.wButton_Cancel = new WindButton();
            this.wButton_OK = new WindButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(53, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(226, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "确定删除该产品吗？";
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
            this.wButton_Cancel.Location = new System.Drawing.Point(57, 155);
            this.wButton_Cancel.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_Cancel.MoveImage = null;
            this.wButton_Cancel.Name = "wButton_Cancel";
            this.wButton_Cancel.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_Cancel.NormalImage = null;
            this.wButton_Cancel.Size = new System.Drawing.Size(136, 51);
            this.wButton_Cancel.Square = false;
            this.wButton_Cancel.TabIndex = 36;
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
            this.wButton_OK.Location = new System.Drawing.Point(215, 155);
            this.wButton_OK.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_OK.MoveImage = null;
            this.wButton_OK.Name = "wButton_OK";
            this.wButton_OK.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_OK.NormalImage = null;
            this.wButton_OK.Size = new System.Drawing.Size(136, 51);
            this.wButton_OK.Square = false;
            this.wButton_OK.TabIndex = 35;
            this.wButton_OK.Text = "确定";
            this.wButton_OK.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_OK.UseVisualStyleBackColor = false;
            this.wButton_OK.Click += new System.EventHandler(this.wButton_OK_Click);
            // 
            // FormMessageBoxYN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AlteDor.Properties.Resources.messagebox;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(402, 257);
            this.Controls.Add(this.wButton_Cancel);
            this.Controls.Add(this.wButton_OK);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "FormMessageBoxYN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "删除产品";
            this.Load += new System.EventHandler(this.FormMessageBoxYN_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormMessageBoxYN_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMessageBoxYN_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormMessageBoxYN_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormMessageBoxYN_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private WindButton wButton_Cancel;
        private WindButton wButton_OK;
    }
}
