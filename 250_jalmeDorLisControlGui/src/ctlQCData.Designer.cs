namespace jalmeDor.Lis.Control.Gui
{
    partial class ctlQCData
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_dgvQCData = new System.Windows.Forms.DataGridView();
            this.colQCItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOppositeValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReflash = new System.Windows.Forms.DataGridViewButtonColumn();
            this.m_cmsQCData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tsmiInvalidData = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.m_txtDeviceSampleID = new System.Windows.Forms.TextBox();
            this.m_dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.m_cmdDataImpot = new PinkieControls.ButtonXP();
            this.m_cmdSave = new PinkieControls.ButtonXP();
            this.m_lblDeviceSampleID = new System.Windows.Forms.Label();
            this.m_dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvQCData)).BeginInit();
            this.m_cmsQCData.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_dgvQCData);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(708, 456);
            this.panel1.TabIndex = 0;
            // 
            // m_dgvQCData
            // 
            this.m_dgvQCData.AllowUserToAddRows = false;
            this.m_dgvQCData.AllowUserToDeleteRows = false;
            this.m_dgvQCData.AllowUserToResizeRows = false;
            this.m_dgvQCData.BackgroundColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvQCData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvQCData.ColumnHeadersHeight = 25;
            this.m_dgvQCData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvQCData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colQCItem,
            this.colDate,
            this.colOppositeValue,
            this.colX,
            this.colSD,
            this.colCV,
            this.colReflash});
            this.m_dgvQCData.ContextMenuStrip = this.m_cmsQCData;
            this.m_dgvQCData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvQCData.Location = new System.Drawing.Point(0, 0);
            this.m_dgvQCData.MultiSelect = false;
            this.m_dgvQCData.Name = "m_dgvQCData";
            this.m_dgvQCData.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_dgvQCData.RowHeadersVisible = false;
            this.m_dgvQCData.RowTemplate.Height = 23;
            this.m_dgvQCData.Size = new System.Drawing.Size(708, 456);
            this.m_dgvQCData.TabIndex = 0;
            this.m_dgvQCData.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvQCData_CellMouseClick);
            this.m_dgvQCData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvQCData_CellValueChanged);
            this.m_dgvQCData.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_dgvQCData_DataError);
            // 
            // colQCItem
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 192, 255);
            this.colQCItem.DefaultCellStyle = dataGridViewCellStyle2;
            this.colQCItem.Frozen = true;
            this.colQCItem.HeaderText = "项目";
            this.colQCItem.Name = "colQCItem";
            this.colQCItem.ReadOnly = true;
            this.colQCItem.Width = 90;
            // 
            // colDate
            // 
            this.colDate.HeaderText = "日期";
            this.colDate.Name = "colDate";
            // 
            // colOppositeValue
            // 
            this.colOppositeValue.HeaderText = "落点";
            this.colOppositeValue.Name = "colOppositeValue";
            this.colOppositeValue.ReadOnly = true;
            this.colOppositeValue.Visible = false;
            this.colOppositeValue.Width = 45;
            // 
            // colX
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Fuchsia;
            this.colX.DefaultCellStyle = dataGridViewCellStyle3;
            this.colX.HeaderText = "X";
            this.colX.Name = "colX";
            this.colX.ReadOnly = true;
            this.colX.Width = 60;
            // 
            // colSD
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Fuchsia;
            this.colSD.DefaultCellStyle = dataGridViewCellStyle4;
            this.colSD.HeaderText = "SD";
            this.colSD.Name = "colSD";
            this.colSD.ReadOnly = true;
            this.colSD.Width = 60;
            // 
            // colCV
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Fuchsia;
            this.colCV.DefaultCellStyle = dataGridViewCellStyle5;
            this.colCV.HeaderText = "CV";
            this.colCV.Name = "colCV";
            this.colCV.ReadOnly = true;
            this.colCV.Width = 60;
            // 
            // colReflash
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Blue;
            this.colReflash.DefaultCellStyle = dataGridViewCellStyle6;
            this.colReflash.HeaderText = "刷新";
            this.colReflash.Name = "colReflash";
            this.colReflash.ReadOnly = true;
            this.colReflash.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colReflash.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colReflash.Text = "刷新";
            this.colReflash.UseColumnTextForButtonValue = true;
            this.colReflash.Width = 45;
            // 
            // m_cmsQCData
            // 
            this.m_cmsQCData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiInvalidData});
            this.m_cmsQCData.Name = "m_cmsQCData";
            this.m_cmsQCData.Size = new System.Drawing.Size(123, 26);
            // 
            // m_tsmiInvalidData
            // 
            this.m_tsmiInvalidData.Name = "m_tsmiInvalidData";
            this.m_tsmiInvalidData.Size = new System.Drawing.Size(122, 22);
            this.m_tsmiInvalidData.Text = "作废数据";
            this.m_tsmiInvalidData.Click += new System.EventHandler(this.m_tsmiInvalidData_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.m_txtDeviceSampleID);
            this.panel2.Controls.Add(this.m_dtpStartDate);
            this.panel2.Controls.Add(this.m_cmdDataImpot);
            this.panel2.Controls.Add(this.m_cmdSave);
            this.panel2.Controls.Add(this.m_lblDeviceSampleID);
            this.panel2.Controls.Add(this.m_dtpEndDate);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 456);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(708, 54);
            this.panel2.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(666, 13);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(52, 28);
            this.button1.TabIndex = 14;
            this.button1.Text = "导出";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // m_txtDeviceSampleID
            // 
            this.m_txtDeviceSampleID.Location = new System.Drawing.Point(421, 16);
            this.m_txtDeviceSampleID.MaxLength = 20;
            this.m_txtDeviceSampleID.Name = "m_txtDeviceSampleID";
            this.m_txtDeviceSampleID.Size = new System.Drawing.Size(96, 23);
            this.m_txtDeviceSampleID.TabIndex = 11;
            // 
            // m_dtpStartDate
            // 
            this.m_dtpStartDate.CustomFormat = "yyyy-MM-dd";
            this.m_dtpStartDate.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.m_dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpStartDate.Location = new System.Drawing.Point(101, 16);
            this.m_dtpStartDate.Name = "m_dtpStartDate";
            this.m_dtpStartDate.Size = new System.Drawing.Size(96, 23);
            this.m_dtpStartDate.TabIndex = 7;
            // 
            // m_cmdDataImpot
            // 
            this.m_cmdDataImpot.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdDataImpot.DefaultScheme = true;
            this.m_cmdDataImpot.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdDataImpot.Hint = "";
            this.m_cmdDataImpot.Location = new System.Drawing.Point(520, 13);
            this.m_cmdDataImpot.Name = "m_cmdDataImpot";
            this.m_cmdDataImpot.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdDataImpot.Size = new System.Drawing.Size(70, 28);
            this.m_cmdDataImpot.TabIndex = 13;
            this.m_cmdDataImpot.Text = "接收数据";
            this.m_cmdDataImpot.Click += new System.EventHandler(this.m_cmdDataImpot_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdSave.DefaultScheme = true;
            this.m_cmdSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdSave.Hint = "";
            this.m_cmdSave.Location = new System.Drawing.Point(595, 13);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdSave.Size = new System.Drawing.Size(65, 28);
            this.m_cmdSave.TabIndex = 12;
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_lblDeviceSampleID
            // 
            this.m_lblDeviceSampleID.AutoSize = true;
            this.m_lblDeviceSampleID.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_lblDeviceSampleID.Location = new System.Drawing.Point(338, 20);
            this.m_lblDeviceSampleID.Name = "m_lblDeviceSampleID";
            this.m_lblDeviceSampleID.Size = new System.Drawing.Size(84, 14);
            this.m_lblDeviceSampleID.TabIndex = 10;
            this.m_lblDeviceSampleID.Text = "仪器标本号:";
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.CustomFormat = "yyyy-MM-dd";
            this.m_dtpEndDate.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.m_dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpEndDate.Location = new System.Drawing.Point(218, 16);
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(96, 23);
            this.m_dtpEndDate.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(198, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 14);
            this.label2.TabIndex = 8;
            this.label2.Text = "到";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(4, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "接收数据日期:";
            // 
            // ctlQCData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ctlQCData";
            this.Size = new System.Drawing.Size(708, 510);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvQCData)).EndInit();
            this.m_cmsQCData.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView m_dgvQCData;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker m_dtpStartDate;
        internal System.Windows.Forms.DateTimePicker m_dtpEndDate;
        private System.Windows.Forms.TextBox m_txtDeviceSampleID;
        private System.Windows.Forms.Label m_lblDeviceSampleID;
        private PinkieControls.ButtonXP m_cmdDataImpot;
        private PinkieControls.ButtonXP m_cmdSave;
        private System.Windows.Forms.ContextMenuStrip m_cmsQCData;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiInvalidData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQCItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOppositeValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSD;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCV;
        private System.Windows.Forms.DataGridViewButtonColumn colReflash;
        private System.Windows.Forms.Button button1;
    }
}
