namespace AlteDor
{
    partial class FormDriverSetup
    {
        private const int DBT_DEVNODES_CHANGED = 0x0007;

        private System.Windows.Forms.DataGridView dataGridViewUsbList;

        private System.Windows.Forms.CheckBox checkBox_connected;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDriverSetup));
            this.dataGridViewUsbList = new System.Windows.Forms.DataGridView();
            this.VendorId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Manufacture = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Driverless = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox_connected = new System.Windows.Forms.CheckBox();
            this.groupBox_select = new System.Windows.Forms.GroupBox();
            this.checkBox_driverless = new System.Windows.Forms.CheckBox();
            this.button_next = new System.Windows.Forms.Button();
            this.propertyGrid_driverInfo = new System.Windows.Forms.PropertyGrid();
            this.button_prev = new System.Windows.Forms.Button();
            this.groupBox_sds = new System.Windows.Forms.GroupBox();
            this.comboBoxDriverResource = new System.Windows.Forms.ComboBox();
            this.textBox_result = new System.Windows.Forms.TextBox();
            this.button_setup = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsbList)).BeginInit();
            this.groupBox_select.SuspendLayout();
            this.groupBox_sds.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewUsbList
            // 
            this.dataGridViewUsbList.AllowUserToAddRows = false;
            this.dataGridViewUsbList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewUsbList.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewUsbList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewUsbList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VendorId,
            this.ProductId,
            this.Description,
            this.Manufacture,
            this.Driverless,
            this.DeviceId});
            this.dataGridViewUsbList.Location = new System.Drawing.Point(13, 66);
            this.dataGridViewUsbList.MultiSelect = false;
            this.dataGridViewUsbList.Name = "dataGridViewUsbList";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewUsbList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewUsbList.RowHeadersWidth = 60;
            this.dataGridViewUsbList.RowTemplate.Height = 23;
            this.dataGridViewUsbList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewUsbList.Size = new System.Drawing.Size(1294, 491);
            this.dataGridViewUsbList.TabIndex = 0;
            this.dataGridViewUsbList.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dataGridViewUsbList_RowStateChanged);
            this.dataGridViewUsbList.SelectionChanged += new System.EventHandler(this.dataGridViewUsbList_SelectionChanged);
            // 
            // VendorId
            // 
            this.VendorId.HeaderText = "Vendor ID";
            this.VendorId.Name = "VendorId";
            // 
            // ProductId
            // 
            this.ProductId.HeaderText = "Product ID";
            this.ProductId.Name = "ProductId";
            // 
            // Description
            // 
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.Width = 300;
            // 
            // Manufacture
            // 
            this.Manufacture.HeaderText = "Manufacture";
            this.Manufacture.Name = "Manufacture";
            this.Manufacture.Width = 200;
            // 
            // Driverless
            // 
            this.Driverless.HeaderText = "Driverless";
            this.Driverless.Name = "Driverless";
            // 
            // DeviceId
            // 
            this.DeviceId.HeaderText = "Device ID";
            this.DeviceId.Name = "DeviceId";
            this.DeviceId.Width = 400;
            // 
            // checkBox_connected
            // 
            this.checkBox_connected.AutoSize = true;
            this.checkBox_connected.Checked = true;
            this.checkBox_connected.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_connected.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_connected.Location = new System.Drawing.Point(6, 17);
            this.checkBox_connected.Name = "checkBox_connected";
            this.checkBox_connected.Size = new System.Drawing.Size(118, 23);
            this.checkBox_connected.TabIndex = 1;
            this.checkBox_connected.Text = "Connected";
            this.checkBox_connected.UseVisualStyleBackColor = true;
            this.checkBox_connected.CheckedChanged += new System.EventHandler(this.checkBox_connected_CheckedChanged);
            // 
            // groupBox_select
            // 
            this.groupBox_select.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_select.Controls.Add(this.checkBox_driverless);
            this.groupBox_select.Controls.Add(this.checkBox_connected);
            this.groupBox_select.Location = new System.Drawing.Point(13, 12);
            this.groupBox_select.Name = "groupBox_select";
            this.groupBox_select.Size = new System.Drawing.Size(289, 48);
            this.groupBox_select.TabIndex = 3;
            this.groupBox_select.TabStop = false;
            // 
            // checkBox_driverless
            // 
            this.checkBox_driverless.AutoSize = true;
            this.checkBox_driverless.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_driverless.Location = new System.Drawing.Point(150, 17);
            this.checkBox_driverless.Name = "checkBox_driverless";
            this.checkBox_driverless.Size = new System.Drawing.Size(128, 23);
            this.checkBox_driverless.TabIndex = 2;
            this.checkBox_driverless.Text = "Driverless";
            this.checkBox_driverless.UseVisualStyleBackColor = true;
            this.checkBox_driverless.CheckedChanged += new System.EventHandler(this.checkBox_driverless_CheckedChanged);
            // 
            // button_next
            // 
            this.button_next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_next.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_next.Location = new System.Drawing.Point(1161, 12);
            this.button_next.Name = "button_next";
            this.button_next.Size = new System.Drawing.Size(146, 48);
            this.button_next.TabIndex = 4;
            this.button_next.Text = "保存驱动";
            this.button_next.UseVisualStyleBackColor = true;
            this.button_next.Click += new System.EventHandler(this.button_next_Click);
            // 
            // propertyGrid_driverInfo
            // 
            this.propertyGrid_driverInfo.Location = new System.Drawing.Point(13, 66);
            this.propertyGrid_driverInfo.Name = "propertyGrid_driverInfo";
            this.propertyGrid_driverInfo.Size = new System.Drawing.Size(1294, 491);
            this.propertyGrid_driverInfo.TabIndex = 5;
            this.propertyGrid_driverInfo.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_driverInfo_PropertyValueChanged);
            // 
            // button_prev
            // 
            this.button_prev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_prev.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_prev.Location = new System.Drawing.Point(857, 12);
            this.button_prev.Name = "button_prev";
            this.button_prev.Size = new System.Drawing.Size(146, 48);
            this.button_prev.TabIndex = 6;
            this.button_prev.Text = "上一步";
            this.button_prev.UseVisualStyleBackColor = true;
            this.button_prev.Click += new System.EventHandler(this.button_prev_Click);
            // 
            // groupBox_sds
            // 
            this.groupBox_sds.Controls.Add(this.comboBoxDriverResource);
            this.groupBox_sds.Location = new System.Drawing.Point(13, 7);
            this.groupBox_sds.Name = "groupBox_sds";
            this.groupBox_sds.Size = new System.Drawing.Size(821, 53);
            this.groupBox_sds.TabIndex = 8;
            this.groupBox_sds.TabStop = false;
            this.groupBox_sds.Text = "Select Driver Source";
            this.groupBox_sds.Visible = false;
            // 
            // comboBoxDriverResource
            // 
            this.comboBoxDriverResource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDriverResource.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxDriverResource.FormattingEnabled = true;
            this.comboBoxDriverResource.Location = new System.Drawing.Point(7, 21);
            this.comboBoxDriverResource.Name = "comboBoxDriverResource";
            this.comboBoxDriverResource.Size = new System.Drawing.Size(808, 27);
            this.comboBoxDriverResource.TabIndex = 0;
            // 
            // textBox_result
            // 
            this.textBox_result.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_result.Location = new System.Drawing.Point(13, 67);
            this.textBox_result.Multiline = true;
            this.textBox_result.Name = "textBox_result";
            this.textBox_result.Size = new System.Drawing.Size(1294, 490);
            this.textBox_result.TabIndex = 9;
            // 
            // button_setup
            // 
            this.button_setup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_setup.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_setup.Location = new System.Drawing.Point(1009, 12);
            this.button_setup.Name = "button_setup";
            this.button_setup.Size = new System.Drawing.Size(146, 48);
            this.button_setup.TabIndex = 10;
            this.button_setup.Text = "立即安装";
            this.button_setup.UseVisualStyleBackColor = true;
            this.button_setup.Click += new System.EventHandler(this.button_setup_Click);
            // 
            // FormDriverSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1319, 569);
            this.Controls.Add(this.button_setup);
            this.Controls.Add(this.textBox_result);
            this.Controls.Add(this.button_prev);
            this.Controls.Add(this.button_next);
            this.Controls.Add(this.groupBox_select);
            this.Controls.Add(this.dataGridViewUsbList);
            this.Controls.Add(this.propertyGrid_driverInfo);
            this.Controls.Add(this.groupBox_sds);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDriverSetup";
            this.Text = "USB选择";
            this.Load += new System.EventHandler(this.FormDriverSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsbList)).EndInit();
            this.groupBox_select.ResumeLayout(false);
            this.groupBox_select.PerformLayout();
            this.groupBox_sds.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_select;
        private System.Windows.Forms.CheckBox checkBox_driverless;
        private System.Windows.Forms.DataGridViewTextBoxColumn VendorId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Manufacture;
        private System.Windows.Forms.DataGridViewTextBoxColumn Driverless;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceId;
        private System.Windows.Forms.Button button_next;
        private System.Windows.Forms.PropertyGrid propertyGrid_driverInfo;
        private System.Windows.Forms.Button button_prev;
        private System.Windows.Forms.GroupBox groupBox_sds;
        private System.Windows.Forms.ComboBox comboBoxDriverResource;
        private System.Windows.Forms.TextBox textBox_result;
        private System.Windows.Forms.Button button_setup;
    }
}
