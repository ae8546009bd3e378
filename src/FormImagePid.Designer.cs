namespace AlteDor
{
    partial class FormImagePid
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImagePid));
            this.dataGridView_Pid = new System.Windows.Forms.DataGridView();
            this.ProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_add = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Del = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.wButton_exit = new AlteDor.WindButton();
            this.wButton_add = new AlteDor.WindButton();
            this.wButton_del = new AlteDor.WindButton();
            this.wButton_default = new AlteDor.WindButton();
            this.wButton_selfCheck = new AlteDor.WindButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Pid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Pid
            // 
            this.dataGridView_Pid.AllowUserToAddRows = false;
            this.dataGridView_Pid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Pid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            // Fixed heights that fit the 15 pt fonts: Mono neither sizes the headers itself nor
            // draws a cell's text that is taller than its row.
            this.dataGridView_Pid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dataGridView_Pid.ColumnHeadersHeight = 36;
            this.dataGridView_Pid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProductName,
            this.cid,
            this.ProductId});
            this.dataGridView_Pid.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView_Pid.Location = new System.Drawing.Point(14, 125);
            this.dataGridView_Pid.MultiSelect = false;
            this.dataGridView_Pid.Name = "dataGridView_Pid";
            this.dataGridView_Pid.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Pid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_Pid.RowHeadersWidth = 61;
            this.dataGridView_Pid.RowTemplate.Height = 32;
            this.dataGridView_Pid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Pid.Size = new System.Drawing.Size(510, 408);
            this.dataGridView_Pid.TabIndex = 0;
            this.dataGridView_Pid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Pid_CellDoubleClick);
            this.dataGridView_Pid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_Pid_CellMouseDown);
            this.dataGridView_Pid.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dataGridView_Pid_RowStateChanged);
            this.dataGridView_Pid.SelectionChanged += new System.EventHandler(this.dataGridView_Pid_SelectionChanged);
            // 
            // ProductName
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ProductName.DefaultCellStyle = dataGridViewCellStyle3;
            this.ProductName.HeaderText = "产品型号";
            this.ProductName.Name = "ProductName";
            this.ProductName.ReadOnly = true;
            this.ProductName.Width = 200;
            // 
            // cid
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cid.DefaultCellStyle = dataGridViewCellStyle4;
            this.cid.HeaderText = "客户CID";
            this.cid.Name = "cid";
            this.cid.ReadOnly = true;
            this.cid.Width = 120;
            // 
            // ProductId
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ProductId.DefaultCellStyle = dataGridViewCellStyle5;
            this.ProductId.HeaderText = "MID";
            this.ProductId.Name = "ProductId";
            this.ProductId.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Microsoft YaHei UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_add,
            this.ToolStripMenuItem_Del});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 68);
            this.contextMenuStrip1.Text = "添加";
            // 
            // ToolStripMenuItem_add
            // 
            this.ToolStripMenuItem_add.Name = "ToolStripMenuItem_add";
            this.ToolStripMenuItem_add.Size = new System.Drawing.Size(124, 32);
            this.ToolStripMenuItem_add.Text = "添加";
            this.ToolStripMenuItem_add.Click += new System.EventHandler(this.ToolStripMenuItem_add_Click);
            // 
            // ToolStripMenuItem_Del
            // 
            this.ToolStripMenuItem_Del.Name = "ToolStripMenuItem_Del";
            this.ToolStripMenuItem_Del.Size = new System.Drawing.Size(124, 32);
            this.ToolStripMenuItem_Del.Text = "删除";
            this.ToolStripMenuItem_Del.Click += new System.EventHandler(this.ToolStripMenuItem_Del_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(539, 125);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(495, 407);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // wButton_exit
            // 
            this.wButton_exit.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_exit.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_exit.DownColor = System.Drawing.Color.Tomato;
            this.wButton_exit.DownImage = null;
            this.wButton_exit.FlatAppearance.BorderSize = 0;
            this.wButton_exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_exit.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_exit.Location = new System.Drawing.Point(909, 2);
            this.wButton_exit.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_exit.MoveImage = null;
            this.wButton_exit.Name = "wButton_exit";
            this.wButton_exit.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_exit.NormalImage = null;
            this.wButton_exit.Size = new System.Drawing.Size(136, 52);
            this.wButton_exit.Square = false;
            this.wButton_exit.TabIndex = 39;
            this.wButton_exit.Text = "退出";
            this.wButton_exit.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.wButton_exit.UseVisualStyleBackColor = false;
            this.wButton_exit.Click += new System.EventHandler(this.wButton_exit_Click);
            // 
            // wButton_add
            // 
            this.wButton_add.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_add.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_add.DownColor = System.Drawing.Color.Tomato;
            this.wButton_add.DownImage = null;
            this.wButton_add.FlatAppearance.BorderSize = 0;
            this.wButton_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_add.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_add.Location = new System.Drawing.Point(13, 549);
            this.wButton_add.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_add.MoveImage = null;
            this.wButton_add.Name = "wButton_add";
            this.wButton_add.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_add.NormalImage = null;
            this.wButton_add.Size = new System.Drawing.Size(136, 51);
            this.wButton_add.Square = false;
            this.wButton_add.TabIndex = 38;
            this.wButton_add.Text = "添加";
            this.wButton_add.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.wButton_add.UseVisualStyleBackColor = false;
            this.wButton_add.Click += new System.EventHandler(this.wButton_add_Click);
            // 
            // wButton_del
            // 
            this.wButton_del.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_del.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_del.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_del.DownColor = System.Drawing.Color.Tomato;
            this.wButton_del.DownImage = null;
            this.wButton_del.FlatAppearance.BorderSize = 0;
            this.wButton_del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_del.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_del.Location = new System.Drawing.Point(155, 549);
            this.wButton_del.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_del.MoveImage = null;
            this.wButton_del.Name = "wButton_del";
            this.wButton_del.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_del.NormalImage = null;
            this.wButton_del.Size = new System.Drawing.Size(136, 51);
            this.wButton_del.Square = false;
            this.wButton_del.TabIndex = 37;
            this.wButton_del.Text = "删除";
            this.wButton_del.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.wButton_del.UseVisualStyleBackColor = false;
            this.wButton_del.Click += new System.EventHandler(this.wButton_del_Click);
            // 
            // wButton_default
            // 
            this.wButton_default.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_default.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_default.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_default.DownColor = System.Drawing.Color.Tomato;
            this.wButton_default.DownImage = null;
            this.wButton_default.FlatAppearance.BorderSize = 0;
            this.wButton_default.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_default.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_default.Location = new System.Drawing.Point(297, 549);
            this.wButton_default.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_default.MoveImage = null;
            this.wButton_default.Name = "wButton_default";
            this.wButton_default.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_default.NormalImage = null;
            this.wButton_default.Size = new System.Drawing.Size(136, 51);
            this.wButton_default.Square = false;
            this.wButton_default.TabIndex = 36;
            this.wButton_default.Text = "选为默认";
            this.wButton_default.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.wButton_default.UseVisualStyleBackColor = false;
            this.wButton_default.Click += new System.EventHandler(this.wButton_default_Click);
            // 
            // wButton_selfCheck
            // 
            this.wButton_selfCheck.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_selfCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_selfCheck.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_selfCheck.DownColor = System.Drawing.Color.Tomato;
            this.wButton_selfCheck.DownImage = null;
            this.wButton_selfCheck.FlatAppearance.BorderSize = 0;
            this.wButton_selfCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_selfCheck.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_selfCheck.Location = new System.Drawing.Point(698, 549);
            this.wButton_selfCheck.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_selfCheck.MoveImage = null;
            this.wButton_selfCheck.Name = "wButton_selfCheck";
            this.wButton_selfCheck.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_selfCheck.NormalImage = null;
            this.wButton_selfCheck.Size = new System.Drawing.Size(136, 51);
            this.wButton_selfCheck.Square = false;
            this.wButton_selfCheck.TabIndex = 35;
            this.wButton_selfCheck.Text = "自检";
            this.wButton_selfCheck.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.wButton_selfCheck.UseVisualStyleBackColor = false;
            this.wButton_selfCheck.Click += new System.EventHandler(this.wButton_selfCheck_Click);
            // 
            // FormImagePid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AlteDor.Properties.Resources.main_back_null;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1050, 676);
            this.Controls.Add(this.wButton_exit);
            this.Controls.Add(this.wButton_add);
            this.Controls.Add(this.wButton_del);
            this.Controls.Add(this.wButton_default);
            this.Controls.Add(this.wButton_selfCheck);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dataGridView_Pid);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormImagePid";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加产品型号";
            this.Load += new System.EventHandler(this.FormAddMouseImage_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormImagePid_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormImagePid_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormImagePid_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Pid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_Pid;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_add;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Del;
        private WindButton wButton_selfCheck;
        private WindButton wButton_default;
        private WindButton wButton_del;
        private WindButton wButton_add;
        private WindButton wButton_exit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductId;
    }
}
