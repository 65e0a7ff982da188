namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    partial class frmOutpatientSortDetail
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
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlHospSelected = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.label6 = new System.Windows.Forms.Label();
            this.cboDetail = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rdbChargeDate = new System.Windows.Forms.RadioButton();
            this.rdbInvoDate = new System.Windows.Forms.RadioButton();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.rdbInvoDate);
            this.pnlQueryBox.Controls.Add(this.rdbChargeDate);
            this.pnlQueryBox.Controls.Add(this.cboDetail);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.dtpEnd);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.dtpStart);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.ctlHospSelected);
            this.pnlQueryBox.Controls.Add(this.label6);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(265, 510);
            this.pnlQueryBox.Controls.SetChildIndex(this.label6, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctlHospSelected, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpStart, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.cboDetail, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.rdbChargeDate, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.rdbInvoDate, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.Location = new System.Drawing.Point(146, 457);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(21, 387);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(229, 26);
            this.dtpEnd.TabIndex = 83;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 356);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 82;
            this.label2.Text = "结束日期:";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy年MM月dd日";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(21, 296);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(229, 26);
            this.dtpStart.TabIndex = 81;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 266);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 80;
            this.label1.Text = "开始日期:";
            // 
            // ctlHospSelected
            // 
            this.ctlHospSelected.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ctlHospSelected.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.ctlHospSelected.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.ctlHospSelected.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctlHospSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlHospSelected.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlHospSelected.FormattingEnabled = true;
            this.ctlHospSelected.Location = new System.Drawing.Point(21, 53);
            this.ctlHospSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlHospSelected.Name = "ctlHospSelected";
            this.ctlHospSelected.SelectedHjalririaId = "";
            this.ctlHospSelected.SelectedHjalririaName = "";
            this.ctlHospSelected.Size = new System.Drawing.Size(229, 24);
            this.ctlHospSelected.TabIndex = 79;
            this.ctlHospSelected.SelectedIndexChanged += new System.EventHandler(this.ctlHospSelected_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(13, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 78;
            this.label6.Text = "医院名称:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDetail
            // 
            this.cboDetail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDetail.FormattingEnabled = true;
            this.cboDetail.Items.AddRange(new object[] {
            "全部",
            "社保",
            "社区医保",
            "银行卡"});
            this.cboDetail.Location = new System.Drawing.Point(21, 129);
            this.cboDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboDetail.Name = "cboDetail";
            this.cboDetail.Size = new System.Drawing.Size(229, 28);
            this.cboDetail.TabIndex = 86;
            this.cboDetail.SelectedIndexChanged += new System.EventHandler(this.cboDetail_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 87;
            this.label3.Text = "明细分类：";
            // 
            // rdbChargeDate
            // 
            this.rdbChargeDate.AutoSize = true;
            this.rdbChargeDate.Checked = true;
            this.rdbChargeDate.Location = new System.Drawing.Point(21, 206);
            this.rdbChargeDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbChargeDate.Name = "rdbChargeDate";
            this.rdbChargeDate.Size = new System.Drawing.Size(83, 24);
            this.rdbChargeDate.TabIndex = 88;
            this.rdbChargeDate.TabStop = true;
            this.rdbChargeDate.Text = "日结日期";
            this.rdbChargeDate.UseVisualStyleBackColor = true;
            this.rdbChargeDate.CheckedChanged += new System.EventHandler(this.rdbChargeDate_CheckedChanged);
            // 
            // rdbInvoDate
            // 
            this.rdbInvoDate.AutoSize = true;
            this.rdbInvoDate.Location = new System.Drawing.Point(155, 206);
            this.rdbInvoDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbInvoDate.Name = "rdbInvoDate";
            this.rdbInvoDate.Size = new System.Drawing.Size(83, 24);
            this.rdbInvoDate.TabIndex = 89;
            this.rdbInvoDate.Text = "发票日期";
            this.rdbInvoDate.UseVisualStyleBackColor = true;
            this.rdbInvoDate.CheckedChanged += new System.EventHandler(this.rdbInvoDate_CheckedChanged);
            // 
            // frmOutpatientSortDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1157, 749);
            this.ConditionPanelSize = new System.Drawing.Size(274, 735);
            this.FooterPanelSize = new System.Drawing.Size(871, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmOutpatientSortDetail";
            this.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Text = "门诊明细分类报表";
            this.Load += new System.EventHandler(this.frmOutpatientSortDetail_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cboDetail;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected ctlHospSelected;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.RadioButton rdbInvoDate;
        internal System.Windows.Forms.RadioButton rdbChargeDate;
    }
}
