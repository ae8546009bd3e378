namespace AlteDor
{
    partial class FormFactoryAPMouse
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.wButton_allReceived = new AlteDor.WindButton();
            this.wButton_highReceived = new AlteDor.WindButton();
            this.wButton_midReceived = new AlteDor.WindButton();
            this.wButton_lowReceived = new AlteDor.WindButton();
            this.wButton_allData = new AlteDor.WindButton();
            this.wButton_highData = new AlteDor.WindButton();
            this.wButton_midData = new AlteDor.WindButton();
            this.wButton_lowData = new AlteDor.WindButton();
            this.wButton_mtk = new AlteDor.WindButton();
            this.wButton_highCarrier = new AlteDor.WindButton();
            this.wButton_midCarrier = new AlteDor.WindButton();
            this.wButton_lowCarrier = new AlteDor.WindButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.wButton_product = new AlteDor.WindButton();
            this.wButton_setup = new AlteDor.WindButton();
            this.wButton_exit = new AlteDor.WindButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.wButton_allReceived);
            this.groupBox1.Controls.Add(this.wButton_highReceived);
            this.groupBox1.Controls.Add(this.wButton_midReceived);
            this.groupBox1.Controls.Add(this.wButton_lowReceived);
            this.groupBox1.Controls.Add(this.wButton_allData);
            this.groupBox1.Controls.Add(this.wButton_highData);
            this.groupBox1.Controls.Add(this.wButton_midData);
            this.groupBox1.Controls.Add(this.wButton_lowData);
            this.groupBox1.Controls.Add(this.wButton_mtk);
            this.groupBox1.Controls.Add(this.wButton_highCarrier);
            this.groupBox1.Controls.Add(this.wButton_midCarrier);
            this.groupBox1.Controls.Add(this.wButton_lowCarrier);
            this.groupBox1.Location = new System.Drawing.Point(12, 138);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(749, 382);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // wButton_allReceived
            // 
            this.wButton_allReceived.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_allReceived.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_allReceived.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_allReceived.DownColor = System.Drawing.Color.Tomato;
            this.wButton_allReceived.DownImage = null;
            this.wButton_allReceived.FlatAppearance.BorderSize = 0;
            this.wButton_allReceived.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_allReceived.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_allReceived.Location = new System.Drawing.Point(514, 290);
            this.wButton_allReceived.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_allReceived.MoveImage = null;
            this.wButton_allReceived.Name = "wButton_allReceived";
            this.wButton_allReceived.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_allReceived.NormalImage = null;
            this.wButton_allReceived.Size = new System.Drawing.Size(218, 72);
            this.wButton_allReceived.Square = false;
            this.wButton_allReceived.TabIndex = 38;
            this.wButton_allReceived.Text = "全频段接收";
            this.wButton_allReceived.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_allReceived.UseVisualStyleBackColor = false;
            this.wButton_allReceived.Visible = false;
            this.wButton_allReceived.Click += new System.EventHandler(this.wButton_allReceived_Click);
            // 
            // wButton_highReceived
            // 
            this.wButton_highReceived.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_highReceived.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_highReceived.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_highReceived.DownColor = System.Drawing.Color.Tomato;
            this.wButton_highReceived.DownImage = null;
            this.wButton_highReceived.FlatAppearance.BorderSize = 0;
            this.wButton_highReceived.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_highReceived.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_highReceived.Location = new System.Drawing.Point(514, 203);
            this.wButton_highReceived.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_highReceived.MoveImage = null;
            this.wButton_highReceived.Name = "wButton_highReceived";
            this.wButton_highReceived.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_highReceived.NormalImage = null;
            this.wButton_highReceived.Size = new System.Drawing.Size(218, 72);
            this.wButton_highReceived.Square = false;
            this.wButton_highReceived.TabIndex = 37;
            this.wButton_highReceived.Text = "高频接收";
            this.wButton_highReceived.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_highReceived.UseVisualStyleBackColor = false;
            this.wButton_highReceived.Click += new System.EventHandler(this.wButton_highReceived_Click);
            // 
            // wButton_midReceived
            // 
            this.wButton_midReceived.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_midReceived.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_midReceived.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_midReceived.DownColor = System.Drawing.Color.Tomato;
            this.wButton_midReceived.DownImage = null;
            this.wButton_midReceived.FlatAppearance.BorderSize = 0;
            this.wButton_midReceived.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_midReceived.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_midReceived.Location = new System.Drawing.Point(514, 116);
            this.wButton_midReceived.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_midReceived.MoveImage = null;
            this.wButton_midReceived.Name = "wButton_midReceived";
            this.wButton_midReceived.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_midReceived.NormalImage = null;
            this.wButton_midReceived.Size = new System.Drawing.Size(218, 72);
            this.wButton_midReceived.Square = false;
            this.wButton_midReceived.TabIndex = 36;
            this.wButton_midReceived.Text = "中频接收";
            this.wButton_midReceived.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_midReceived.UseVisualStyleBackColor = false;
            this.wButton_midReceived.Click += new System.EventHandler(this.wButton_midReceived_Click);
            // 
            // wButton_lowReceived
            // 
            this.wButton_lowReceived.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_lowReceived.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_lowReceived.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_lowReceived.DownColor = System.Drawing.Color.Tomato;
            this.wButton_lowReceived.DownImage = null;
            this.wButton_lowReceived.FlatAppearance.BorderSize = 0;
            this.wButton_lowReceived.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_lowReceived.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_lowReceived.Location = new System.Drawing.Point(514, 29);
            this.wButton_lowReceived.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_lowReceived.MoveImage = null;
            this.wButton_lowReceived.Name = "wButton_lowReceived";
            this.wButton_lowReceived.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_lowReceived.NormalImage = null;
            this.wButton_lowReceived.Size = new System.Drawing.Size(218, 72);
            this.wButton_lowReceived.Square = false;
            this.wButton_lowReceived.TabIndex = 35;
            this.wButton_lowReceived.Text = "低频接收";
            this.wButton_lowReceived.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_lowReceived.UseVisualStyleBackColor = false;
            this.wButton_lowReceived.Click += new System.EventHandler(this.wButton_lowReceived_Click);
            // 
            // wButton_allData
            // 
            this.wButton_allData.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_allData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_allData.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_allData.DownColor = System.Drawing.Color.Tomato;
            this.wButton_allData.DownImage = null;
            this.wButton_allData.FlatAppearance.BorderSize = 0;
            this.wButton_allData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_allData.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_allData.Location = new System.Drawing.Point(280, 290);
            this.wButton_allData.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_allData.MoveImage = null;
            this.wButton_allData.Name = "wButton_allData";
            this.wButton_allData.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_allData.NormalImage = null;
            this.wButton_allData.Size = new System.Drawing.Size(218, 72);
            this.wButton_allData.Square = false;
            this.wButton_allData.TabIndex = 37;
            this.wButton_allData.Text = "全频数据载波";
            this.wButton_allData.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_allData.UseVisualStyleBackColor = false;
            this.wButton_allData.Click += new System.EventHandler(this.wButton_allData_Click);
            // 
            // wButton_highData
            // 
            this.wButton_highData.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_highData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_highData.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_highData.DownColor = System.Drawing.Color.Tomato;
            this.wButton_highData.DownImage = null;
            this.wButton_highData.FlatAppearance.BorderSize = 0;
            this.wButton_highData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_highData.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_highData.Location = new System.Drawing.Point(280, 203);
            this.wButton_highData.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_highData.MoveImage = null;
            this.wButton_highData.Name = "wButton_highData";
            this.wButton_highData.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_highData.NormalImage = null;
            this.wButton_highData.Size = new System.Drawing.Size(218, 72);
            this.wButton_highData.Square = false;
            this.wButton_highData.TabIndex = 36;
            this.wButton_highData.Text = "高频数据载波";
            this.wButton_highData.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_highData.UseVisualStyleBackColor = false;
            this.wButton_highData.Click += new System.EventHandler(this.wButton_highData_Click);
            // 
            // wButton_midData
            // 
            this.wButton_midData.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_midData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_midData.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_midData.DownColor = System.Drawing.Color.Tomato;
            this.wButton_midData.DownImage = null;
            this.wButton_midData.FlatAppearance.BorderSize = 0;
            this.wButton_midData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_midData.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_midData.Location = new System.Drawing.Point(280, 116);
            this.wButton_midData.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_midData.MoveImage = null;
            this.wButton_midData.Name = "wButton_midData";
            this.wButton_midData.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_midData.NormalImage = null;
            this.wButton_midData.Size = new System.Drawing.Size(218, 72);
            this.wButton_midData.Square = false;
            this.wButton_midData.TabIndex = 35;
            this.wButton_midData.Text = "中频数据载波";
            this.wButton_midData.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_midData.UseVisualStyleBackColor = false;
            this.wButton_midData.Click += new System.EventHandler(this.wButton_midData_Click);
            // 
            // wButton_lowData
            // 
            this.wButton_lowData.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_lowData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_lowData.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_lowData.DownColor = System.Drawing.Color.Tomato;
            this.wButton_lowData.DownImage = null;
            this.wButton_lowData.FlatAppearance.BorderSize = 0;
            this.wButton_lowData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_lowData.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_lowData.Location = new System.Drawing.Point(280, 29);
            this.wButton_lowData.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_lowData.MoveImage = null;
            this.wButton_lowData.Name = "wButton_lowData";
            this.wButton_lowData.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_lowData.NormalImage = null;
            this.wButton_lowData.Size = new System.Drawing.Size(218, 72);
            this.wButton_lowData.Square = false;
            this.wButton_lowData.TabIndex = 34;
            this.wButton_lowData.Text = "低频数据载波";
            this.wButton_lowData.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_lowData.UseVisualStyleBackColor = false;
            this.wButton_lowData.Click += new System.EventHandler(this.wButton_lowData_Click);
            // 
            // wButton_mtk
            // 
            this.wButton_mtk.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_mtk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_mtk.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_mtk.DownColor = System.Drawing.Color.Tomato;
            this.wButton_mtk.DownImage = null;
            this.wButton_mtk.FlatAppearance.BorderSize = 0;
            this.wButton_mtk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_mtk.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_mtk.Location = new System.Drawing.Point(47, 290);
            this.wButton_mtk.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_mtk.MoveImage = null;
            this.wButton_mtk.Name = "wButton_mtk";
            this.wButton_mtk.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_mtk.NormalImage = null;
            this.wButton_mtk.Size = new System.Drawing.Size(218, 72);
            this.wButton_mtk.Square = false;
            this.wButton_mtk.TabIndex = 36;
            this.wButton_mtk.Text = "进入MTK模式";
            this.wButton_mtk.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_mtk.UseVisualStyleBackColor = false;
            this.wButton_mtk.Visible = false;
            this.wButton_mtk.Click += new System.EventHandler(this.wButton_mtk_Click);
            // 
            // wButton_highCarrier
            // 
            this.wButton_highCarrier.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_highCarrier.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_highCarrier.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_highCarrier.DownColor = System.Drawing.Color.Tomato;
            this.wButton_highCarrier.DownImage = null;
            this.wButton_highCarrier.FlatAppearance.BorderSize = 0;
            this.wButton_highCarrier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_highCarrier.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_highCarrier.Location = new System.Drawing.Point(47, 203);
            this.wButton_highCarrier.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_highCarrier.MoveImage = null;
            this.wButton_highCarrier.Name = "wButton_highCarrier";
            this.wButton_highCarrier.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_highCarrier.NormalImage = null;
            this.wButton_highCarrier.Size = new System.Drawing.Size(218, 72);
            this.wButton_highCarrier.Square = false;
            this.wButton_highCarrier.TabIndex = 35;
            this.wButton_highCarrier.Text = "高频定频";
            this.wButton_highCarrier.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_highCarrier.UseVisualStyleBackColor = false;
            this.wButton_highCarrier.Click += new System.EventHandler(this.wButton_highCarrier_Click);
            // 
            // wButton_midCarrier
            // 
            this.wButton_midCarrier.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_midCarrier.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_midCarrier.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_midCarrier.DownColor = System.Drawing.Color.Tomato;
            this.wButton_midCarrier.DownImage = null;
            this.wButton_midCarrier.FlatAppearance.BorderSize = 0;
            this.wButton_midCarrier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_midCarrier.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_midCarrier.Location = new System.Drawing.Point(47, 116);
            this.wButton_midCarrier.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_midCarrier.MoveImage = null;
            this.wButton_midCarrier.Name = "wButton_midCarrier";
            this.wButton_midCarrier.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_midCarrier.NormalImage = null;
            this.wButton_midCarrier.Size = new System.Drawing.Size(218, 72);
            this.wButton_midCarrier.Square = false;
            this.wButton_midCarrier.TabIndex = 34;
            this.wButton_midCarrier.Text = "中频定频";
            this.wButton_midCarrier.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_midCarrier.UseVisualStyleBackColor = false;
            this.wButton_midCarrier.Click += new System.EventHandler(this.wButton_midCarrier_Click);
            // 
            // wButton_lowCarrier
            // 
            this.wButton_lowCarrier.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_lowCarrier.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_lowCarrier.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_lowCarrier.DownColor = System.Drawing.Color.Tomato;
            this.wButton_lowCarrier.DownImage = null;
            this.wButton_lowCarrier.FlatAppearance.BorderSize = 0;
            this.wButton_lowCarrier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_lowCarrier.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_lowCarrier.Location = new System.Drawing.Point(47, 29);
            this.wButton_lowCarrier.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_lowCarrier.MoveImage = null;
            this.wButton_lowCarrier.Name = "wButton_lowCarrier";
            this.wButton_lowCarrier.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_lowCarrier.NormalImage = null;
            this.wButton_lowCarrier.Size = new System.Drawing.Size(218, 72);
            this.wButton_lowCarrier.Square = false;
            this.wButton_lowCarrier.TabIndex = 33;
            this.wButton_lowCarrier.Text = "低频定频";
            this.wButton_lowCarrier.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_lowCarrier.UseVisualStyleBackColor = false;
            this.wButton_lowCarrier.Click += new System.EventHandler(this.wButton_lowCarrier_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.wButton_product);
            this.groupBox2.Controls.Add(this.wButton_setup);
            this.groupBox2.Location = new System.Drawing.Point(767, 138);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(251, 382);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // wButton_product
            // 
            this.wButton_product.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_product.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_product.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_product.DownColor = System.Drawing.Color.Tomato;
            this.wButton_product.DownImage = null;
            this.wButton_product.FlatAppearance.BorderSize = 0;
            this.wButton_product.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_product.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_product.Location = new System.Drawing.Point(18, 29);
            this.wButton_product.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_product.MoveImage = null;
            this.wButton_product.Name = "wButton_product";
            this.wButton_product.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_product.NormalImage = null;
            this.wButton_product.Size = new System.Drawing.Size(218, 72);
            this.wButton_product.Square = false;
            this.wButton_product.TabIndex = 37;
            this.wButton_product.Text = "型号选择";
            this.wButton_product.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_product.UseVisualStyleBackColor = false;
            this.wButton_product.Click += new System.EventHandler(this.wButton_product_Click);
            // 
            // wButton_setup
            // 
            this.wButton_setup.BackColor = System.Drawing.Color.Turquoise;
            this.wButton_setup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wButton_setup.BorderColor = System.Drawing.Color.Transparent;
            this.wButton_setup.DownColor = System.Drawing.Color.Tomato;
            this.wButton_setup.DownImage = null;
            this.wButton_setup.FlatAppearance.BorderSize = 0;
            this.wButton_setup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wButton_setup.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wButton_setup.Location = new System.Drawing.Point(18, 116);
            this.wButton_setup.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_setup.MoveImage = null;
            this.wButton_setup.Name = "wButton_setup";
            this.wButton_setup.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_setup.NormalImage = null;
            this.wButton_setup.Size = new System.Drawing.Size(218, 72);
            this.wButton_setup.Square = false;
            this.wButton_setup.TabIndex = 36;
            this.wButton_setup.Text = "驱动安装";
            this.wButton_setup.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_setup.UseVisualStyleBackColor = false;
            this.wButton_setup.Visible = false;
            this.wButton_setup.Click += new System.EventHandler(this.wButton_setup_Click);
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
            this.wButton_exit.Location = new System.Drawing.Point(910, 3);
            this.wButton_exit.MoveColor = System.Drawing.Color.LightSeaGreen;
            this.wButton_exit.MoveImage = null;
            this.wButton_exit.Name = "wButton_exit";
            this.wButton_exit.NormalColor = System.Drawing.Color.Turquoise;
            this.wButton_exit.NormalImage = null;
            this.wButton_exit.Size = new System.Drawing.Size(136, 52);
            this.wButton_exit.Square = false;
            this.wButton_exit.TabIndex = 38;
            this.wButton_exit.Text = "退出";
            this.wButton_exit.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.wButton_exit.UseVisualStyleBackColor = false;
            this.wButton_exit.Click += new System.EventHandler(this.wButton_exit_Click);
            // 
            // FormFactoryAPMouse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AlteDor.Properties.Resources.main_back_null;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1050, 676);
            this.Controls.Add(this.wButton_exit);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "FormFactoryAPMouse";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "工厂模式";
            this.Activated += new System.EventHandler(this.FormFactory_Activated);
            this.Load += new System.EventHandler(this.FormFactory_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormFactory_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormFactory_MouseDown);
            this.MouseLeave += new System.EventHandler(this.FormFactory_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormFactory_MouseMove);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private WindButton wButton_lowCarrier;
        private WindButton wButton_midCarrier;
        private WindButton wButton_highCarrier;
        private WindButton wButton_mtk;
        private WindButton wButton_lowData;
        private WindButton wButton_midData;
        private WindButton wButton_highData;
        private WindButton wButton_allData;
        private WindButton wButton_lowReceived;
        private WindButton wButton_midReceived;
        private WindButton wButton_highReceived;
        private WindButton wButton_allReceived;
        private WindButton wButton_setup;
        private WindButton wButton_product;
        private WindButton wButton_exit;
    }
}
