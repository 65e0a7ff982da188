namespace jalmeDor.Opd.Pharmacy.Gui
{
    partial class frmPartMedPackagePrint
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPartMedPackagePrint));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_btnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btnExit = new System.Windows.Forms.ToolStripButton();
            this.m_dgvDetailInfo = new jalmeDor.Base.Control.ctlDataGridView_EnterAsTab();
            this.m_cbxAll = new System.Windows.Forms.CheckBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_dgvMedName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvItemSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtdosage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvDosageUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvProductor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvfrequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvTotalQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvTotalUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvTotalMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvAssistCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLotno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDetailInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btnPrint,
            this.toolStripSeparator2,
            this.m_btnExit});
            this.toolStrip1.Location = new System.Drawing.Point(1, 33);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(994, 51);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("m_btnPrint.Image")));
            this.m_btnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_btnPrint.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(118, 48);
            this.m_btnPrint.Text = "打印药袋(&P)";
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 51);
            // 
            // m_btnExit
            // 
            this.m_btnExit.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_btnExit.Image = ((System.Drawing.Image)(resources.GetObject("m_btnExit.Image")));
            this.m_btnExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_btnExit.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.Size = new System.Drawing.Size(115, 48);
            this.m_btnExit.Text = "关闭窗口(&C)";
            this.m_btnExit.Click += new System.EventHandler(this.m_btnExit_Click);
            // 
            // m_dgvDetailInfo
            // 
            this.m_dgvDetailInfo.AllowUserToAddRows = false;
            this.m_dgvDetailInfo.AllowUserToDeleteRows = false;
            this.m_dgvDetailInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Linen;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            this.m_dgvDetailInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvDetailInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvDetailInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvDetailInfo.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvDetailInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvDetailInfo.ColumnHeadersHeight = 62;
            this.m_dgvDetailInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvDetailInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.m_dgvMedName,
            this.m_dgvItemSpec,
            this.m_dgvtxtdosage,
            this.m_dgvDosageUnit,
            this.m_dgvProductor,
            this.m_dgvUsage,
            this.m_dgvfrequence,
            this.m_dgvDays,
            this.m_dgvTotalQuantity,
            this.m_dgvTotalUnit,
            this.m_dgvPrice,
            this.m_dgvTotalMoney,
            this.m_dgvAssistCode,
            this.colLotno});
            this.m_dgvDetailInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvDetailInfo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvDetailInfo.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_dgvDetailInfo.Location = new System.Drawing.Point(1, 84);
            this.m_dgvDetailInfo.Margin = new System.Windows.Forms.Padding(6);
            this.m_dgvDetailInfo.Name = "m_dgvDetailInfo";
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvDetailInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvDetailInfo.RowHeadersVisible = false;
            this.m_dgvDetailInfo.RowHeadersWidth = 70;
            this.m_dgvDetailInfo.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_dgvDetailInfo.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.m_dgvDetailInfo.RowTemplate.Height = 40;
            this.m_dgvDetailInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvDetailInfo.Size = new System.Drawing.Size(994, 404);
            this.m_dgvDetailInfo.TabIndex = 4;
            this.m_dgvDetailInfo.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvDetailInfo_ColumnHeaderMouseClick);
            // 
            // m_cbxAll
            // 
            this.m_cbxAll.AutoSize = true;
            this.m_cbxAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.m_cbxAll.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.m_cbxAll.Location = new System.Drawing.Point(352, 11);
            this.m_cbxAll.Name = "m_cbxAll";
            this.m_cbxAll.Size = new System.Drawing.Size(119, 28);
            this.m_cbxAll.TabIndex = 5;
            this.m_cbxAll.Text = "打印汇总单";
            this.m_cbxAll.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle4.NullValue = false;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn1.FalseValue = "F";
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "全选";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn1.TrueValue = "T";
            this.dataGridViewTextBoxColumn1.Width = 45;
            // 
            // m_dgvMedName
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_dgvMedName.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_dgvMedName.HeaderText = "药品名称";
            this.m_dgvMedName.Name = "m_dgvMedName";
            this.m_dgvMedName.ReadOnly = true;
            this.m_dgvMedName.Width = 220;
            // 
            // m_dgvItemSpec
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_dgvItemSpec.DefaultCellStyle = dataGridViewCellStyle6;
            this.m_dgvItemSpec.HeaderText = "项目规格";
            this.m_dgvItemSpec.Name = "m_dgvItemSpec";
            this.m_dgvItemSpec.ReadOnly = true;
            this.m_dgvItemSpec.Width = 180;
            // 
            // m_dgvtxtdosage
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_dgvtxtdosage.DefaultCellStyle = dataGridViewCellStyle7;
            this.m_dgvtxtdosage.HeaderText = "剂量";
            this.m_dgvtxtdosage.Name = "m_dgvtxtdosage";
            this.m_dgvtxtdosage.ReadOnly = true;
            this.m_dgvtxtdosage.Width = 80;
            // 
            // m_dgvDosageUnit
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_dgvDosageUnit.DefaultCellStyle = dataGridViewCellStyle8;
            this.m_dgvDosageUnit.HeaderText = "单位";
            this.m_dgvDosageUnit.Name = "m_dgvDosageUnit";
            this.m_dgvDosageUnit.ReadOnly = true;
            this.m_dgvDosageUnit.Width = 80;
            // 
            // m_dgvProductor
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_dgvProductor.DefaultCellStyle = dataGridViewCellStyle9;
            this.m_dgvProductor.HeaderText = "生产厂家";
            this.m_dgvProductor.Name = "m_dgvProductor";
            this.m_dgvProductor.ReadOnly = true;
            this.m_dgvProductor.Width = 150;
            // 
            // m_dgvUsage
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_dgvUsage.DefaultCellStyle = dataGridViewCellStyle10;
            this.m_dgvUsage.HeaderText = "用法";
            this.m_dgvUsage.Name = "m_dgvUsage";
            this.m_dgvUsage.ReadOnly = true;
            this.m_dgvUsage.Width = 80;
            // 
            // m_dgvfrequence
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_dgvfrequence.DefaultCellStyle = dataGridViewCellStyle11;
            this.m_dgvfrequence.HeaderText = "频率";
            this.m_dgvfrequence.Name = "m_dgvfrequence";
            this.m_dgvfrequence.ReadOnly = true;
            this.m_dgvfrequence.Width = 80;
            // 
            // m_dgvDays
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_dgvDays.DefaultCellStyle = dataGridViewCellStyle12;
            this.m_dgvDays.HeaderText = "天数";
            this.m_dgvDays.Name = "m_dgvDays";
            this.m_dgvDays.ReadOnly = true;
            this.m_dgvDays.Width = 80;
            // 
            // m_dgvTotalQuantity
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Format = "t";
            dataGridViewCellStyle13.NullValue = null;
            this.m_dgvTotalQuantity.DefaultCellStyle = dataGridViewCellStyle13;
            this.m_dgvTotalQuantity.HeaderText = "总数";
            this.m_dgvTotalQuantity.Name = "m_dgvTotalQuantity";
            this.m_dgvTotalQuantity.ReadOnly = true;
            this.m_dgvTotalQuantity.Width = 80;
            // 
            // m_dgvTotalUnit
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_dgvTotalUnit.DefaultCellStyle = dataGridViewCellStyle14;
            this.m_dgvTotalUnit.HeaderText = "单位";
            this.m_dgvTotalUnit.Name = "m_dgvTotalUnit";
            this.m_dgvTotalUnit.ReadOnly = true;
            this.m_dgvTotalUnit.Width = 80;
            // 
            // m_dgvPrice
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.m_dgvPrice.DefaultCellStyle = dataGridViewCellStyle15;
            this.m_dgvPrice.HeaderText = "单价";
            this.m_dgvPrice.Name = "m_dgvPrice";
            this.m_dgvPrice.ReadOnly = true;
            this.m_dgvPrice.Width = 120;
            // 
            // m_dgvTotalMoney
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.m_dgvTotalMoney.DefaultCellStyle = dataGridViewCellStyle16;
            this.m_dgvTotalMoney.HeaderText = "金额";
            this.m_dgvTotalMoney.Name = "m_dgvTotalMoney";
            this.m_dgvTotalMoney.ReadOnly = true;
            this.m_dgvTotalMoney.Width = 120;
            // 
            // m_dgvAssistCode
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_dgvAssistCode.DefaultCellStyle = dataGridViewCellStyle17;
            this.m_dgvAssistCode.HeaderText = "编码";
            this.m_dgvAssistCode.Name = "m_dgvAssistCode";
            this.m_dgvAssistCode.ReadOnly = true;
            this.m_dgvAssistCode.Width = 220;
            // 
            // colLotno
            // 
            this.colLotno.HeaderText = "批号";
            this.colLotno.Name = "colLotno";
            this.colLotno.ReadOnly = true;
            this.colLotno.Width = 200;
            // 
            // frmPartMedPackagePrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(996, 489);
            this.Controls.Add(this.m_cbxAll);
            this.Controls.Add(this.m_dgvDetailInfo);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximumSize = new System.Drawing.Size(1920, 1030);
            this.MinimumSize = new System.Drawing.Size(32, 50);
            this.Name = "frmPartMedPackagePrint";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.Text = "选择药品药袋打印窗口";
            this.Load += new System.EventHandler(this.frmPartMedPackagePrint_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPartMedPackagePrint_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDetailInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_btnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_btnExit;
        internal jalmeDor.Base.Control.ctlDataGridView_EnterAsTab m_dgvDetailInfo;
        private System.Windows.Forms.CheckBox m_cbxAll;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvMedName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvItemSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtdosage;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvDosageUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvProductor;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvUsage;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvfrequence;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvTotalQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvTotalUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvTotalMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvAssistCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLotno;
    }
}
