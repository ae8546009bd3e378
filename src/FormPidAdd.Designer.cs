using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace AlteDor
{
    partial class FormPidAdd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 一Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPidAdd));
            this.groupBox1 = new GroupBox();
            this.wButton_select = new WindButton();
            this.wButton_OK = new WindButton();
            this.wButton_cancel = new WindButton();
            this.textBox_Cid = new TextBox();
            this.label5 = new Label();
            this.textBox_productName = new TextBox();
            this.label3 = new Label();
            this.textBox_path = new TextBox();
            this.textBox_pid = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.wButton_exit = new WindButton();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.groupBox1.Controls.Add(this.wButton_select);
            this.groupBox1.Controls.Add(this.wButton_OK);
            this.groupBox1.Controls.Add(this.wButton_cancel);
            this.groupBox1.Controls.Add(this.textBox_Cid);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBox_productName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox_path);
            this.groupBox1.Controls.Add(this.textBox_pid);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(4, 112);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(557, 444);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // wButton_select
            // 
            this.wButton_select.BackColor = Color.Turquoise;
            this.wButton_select.BackgroundImageLayout = ImageLayout.Stretch;
            this.wButton_select.BorderColor = Color.Transparent;
            this.wButton_select.DownColor = Color.Tomato;
            this.wButton_select.DownImage = null;
            this.wButton_select.FlatAppearance.BorderSize = 0;
            this.wButton_select.FlatStyle = FlatStyle.Flat;
            this.wButton_select.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.wButton_select.Location = new System.Drawing.Point(435, 217);
            this.wButton_select.MoveColor = Color.LightSeaGreen;
            this.wButton_select.MoveImage = null;
            this.wButton_select.Name = "wButton_select";
            this.wButton_select.NormalColor = Color.Turquoise;
            this.wButton_select.NormalImage = null;
            this.wButton_select.Size = new System.Drawing.Size(84, 100);
            this.wButton_select.Square = false;
            this.wButton_select.TabIndex = 34;
            this.wButton_select.Text = "浏览…";
            this.wButton_select.TransparentColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.wButton_select.UseVisualStyleBackColor = false;
            this.wButton_select.Click += wButton_select_Click;
            // 
            // wButton_OK
            // 
            this.wButton_OK.BackColor = Color.Turquoise;
            this.wButton_OK.BackgroundImageLayout = ImageLayout.Stretch;
            this.wButton_OK.BorderColor = Color.Transparent;
            this.wButton_OK.DownColor = Color.Tomato;
            this.wButton_OK.DownImage = null;
            this.wButton_OK.FlatAppearance.BorderSize = 0;
            this.wButton_OK.FlatStyle = FlatStyle.Flat;
            this.wButton_OK.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.wButton_OK.Location = new System.Drawing.Point(322, 358);
            this.wButton_OK.MoveColor = Color.LightSeaGreen;
            this.wButton_OK.MoveImage = null;
            this.wButton_OK.Name = "wButton_OK";
            this.wButton_OK.NormalColor = Color.Turquoise;
            this.wButton_OK.NormalImage = null;
            this.wButton_OK.Size = new System.Drawing.Size(197, 65);
            this.wButton_OK.Square = false;
            this.wButton_OK.TabIndex = 33;
            this.wButton_OK.Text = "确定";
            this.wButton_OK.TransparentColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.wButton_OK.UseVisualStyleBackColor = false;
            this.wButton_OK.Click += wButton_OK_Click;
            // 
            // wButton_cancel
            // 
            this.wButton_cancel.BackColor = Color.Turquoise;
            this.wButton_cancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.wButton_cancel.BorderColor = Color.Transparent;
            this.wButton_cancel.DownColor = Color.Tomato;
            this.wButton_cancel.DownImage = null;
            this.wButton_cancel.FlatAppearance.BorderSize = 0;
            this.wButton_cancel.FlatStyle = FlatStyle.Flat;
            this.wButton_cancel.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.wButton_cancel.Location = new System.Drawing.Point(10, 358);
            this.wButton_cancel.MoveColor = Color.LightSeaGreen;
            this.wButton_cancel.MoveImage = null;
            this.wButton_cancel.Name = "wButton_cancel";
            this.wButton_cancel.NormalColor = Color.Turquoise;
            this.wButton_cancel.NormalImage = null;
            this.wButton_cancel.Size = new System.Drawing.Size(197, 65);
            this.wButton_cancel.Square = false;
            this.wButton_cancel.TabIndex = 32;
            this.wButton_cancel.Text = "取消";
            this.wButton_cancel.TransparentColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.wButton_cancel.UseVisualStyleBackColor = false;
            this.wButton_cancel.Click += wButton_cancel_Click;
            // 
            // textBox_Cid
            // 
            this.textBox_Cid.Location = new System.Drawing.Point(124, 39);
            this.textBox_Cid.Name = "textBox_Cid";
            this.textBox_Cid.Size = new System.Drawing.Size(395, 30);
            this.textBox_Cid.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new System.Drawing.Point(27, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 20);
            this.label5.TabIndex = 12;
            this.label5.Text = "客户CID：";
            // 
            // textBox_productName
            // 
            this.textBox_productName.Location = new System.Drawing.Point(124, 140);
            this.textBox_productName.Name = "textBox_productName";
            this.textBox_productName.Size = new System.Drawing.Size(395, 30);
            this.textBox_productName.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new System.Drawing.Point(17, 143);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "产品型号：";
            // 
            // textBox_path
            // 
            this.textBox_path.Location = new System.Drawing.Point(10, 217);
            this.textBox_path.Multiline = true;
            this.textBox_path.Name = "textBox_path";
            this.textBox_path.ReadOnly = true;
            this.textBox_path.Size = new System.Drawing.Size(419, 100);
            this.textBox_path.TabIndex = 3;
            // 
            // textBox_pid
            // 
            this.textBox_pid.Location = new System.Drawing.Point(124, 86);
            this.textBox_pid.Name = "textBox_pid";
            this.textBox_pid.Size = new System.Drawing.Size(395, 30);
            this.textBox_pid.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new System.Drawing.Point(6, 189);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "图片路径：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new System.Drawing.Point(67, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "MID：";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(567, 123);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(471, 433);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // wButton_exit
            // 
            this.wButton_exit.BackColor = Color.Turquoise;
            this.wButton_exit.BackgroundImageLayout = ImageLayout.Stretch;
            this.wButton_exit.BorderColor = Color.Transparent;
            this.wButton_exit.DownColor = Color.Tomato;
            this.wButton_exit.DownImage = null;
            this.wButton_exit.FlatAppearance.BorderSize = 0;
            this.wButton_exit.FlatStyle = FlatStyle.Flat;
            this.wButton_exit.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
            this.wButton_exit.Location = new System.Drawing.Point(913, 1);
            this.wButton_exit.MoveColor = Color.LightSeaGreen;
            this.wButton_exit.MoveImage = null;
            this.wButton_exit.Name = "wButton_exit";
            this.wButton_exit.NormalColor = Color.Turquoise;
            this.wButton_exit.NormalImage = null;
            this.wButton_exit.Size = new System.Drawing.Size(136, 52);
            this.wButton_exit.Square = false;
            this.wButton_exit.TabIndex = 40;
            this.wButton_exit.Text = "退出";
            this.wButton_exit.TransparentColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.wButton_exit.UseVisualStyleBackColor = false;
            this.wButton_exit.Click += wButton_exit_Click;
            // 
            // FormPidAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.main_back_null;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1050, 676);
            this.Controls.Add(this.wButton_exit);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPidAdd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "产品添加";
            this.Load += FormPidAdd_Load;
            this.Paint += FormPidAdd_Paint;
            this.MouseDown += FormPidAdd_MouseDown;
            this.MouseMove += FormPidAdd_MouseMove;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private GroupBox groupBox1;
        private TextBox textBox_path;
        private TextBox textBox_pid;
        private Label label2;
        private Label label1;
        private PictureBox pictureBox1;
        private TextBox textBox_productName;
        private Label label3;
        private TextBox textBox_Cid;
        private Label label5;
        private WindButton wButton_OK;
        private WindButton wButton_cancel;
        private WindButton wButton_select;
        private WindButton wButton_exit;
    }
}
