namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    partial class frmRptInHisBillIncome
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.m_ctlHjalririaSelected = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.m_dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.m_dateTimePickerBegin = new System.Windows.Forms.DateTimePicker();
            this.cmbInhosStatus = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_ctlSelectReportType = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.m_dateTimePickerPEnd = new System.Windows.Forms.DateTimePicker();
            this.m_dateTimePickerPBegin = new System.Windows.Forms.DateTimePicker();
            this.m_CbCharge = new System.Windows.Forms.CheckBox();
            this.m_CbPatienCharge = new System.Windows.Forms.CheckBox();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.m_CbPatienCharge);
            this.pnlQueryBox.Controls.Add(this.m_CbCharge);
            this.pnlQueryBox.Controls.Add(this.m_dateTimePickerPEnd);
            this.pnlQueryBox.Controls.Add(this.m_dateTimePickerPBegin);
            this.pnlQueryBox.Controls.Add(this.label5);
            this.pnlQueryBox.Controls.Add(this.m_ctlSelectReportType);
            this.pnlQueryBox.Controls.Add(this.cmbInhosStatus);
            this.pnlQueryBox.Controls.Add(this.label4);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.m_ctlHjalririaSelected);
            this.pnlQueryBox.Controls.Add(this.m_dateTimePickerEnd);
            this.pnlQueryBox.Controls.Add(this.m_dateTimePickerBegin);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(263, 591);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dateTimePickerBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dateTimePickerEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_ctlHjalririaSelected, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label4, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.cmbInhosStatus, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_ctlSelectReportType, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label5, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dateTimePickerPBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dateTimePickerPEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_CbCharge, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_CbPatienCharge, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.Location = new System.Drawing.Point(154, 476);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label3.Location = new System.Drawing.Point(9, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 20);
            this.label3.TabIndex = 18;
            this.label3.Text = "医院：";
            // 
            // m_ctlHjalririaSelected
            // 
            this.m_ctlHjalririaSelected.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_ctlHjalririaSelected.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.m_ctlHjalririaSelected.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.m_ctlHjalririaSelected.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_ctlHjalririaSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ctlHjalririaSelected.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_ctlHjalririaSelected.FormattingEnabled = true;
            this.m_ctlHjalririaSelected.Location = new System.Drawing.Point(9, 119);
            this.m_ctlHjalririaSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ctlHjalririaSelected.Name = "m_ctlHjalririaSelected";
            this.m_ctlHjalririaSelected.SelectedHjalririaId = "";
            this.m_ctlHjalririaSelected.SelectedHjalririaName = "";
            this.m_ctlHjalririaSelected.Size = new System.Drawing.Size(244, 26);
            this.m_ctlHjalririaSelected.TabIndex = 17;
            // 
            // m_dateTimePickerEnd
            // 
            this.m_dateTimePickerEnd.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerEnd.Location = new System.Drawing.Point(9, 231);
            this.m_dateTimePickerEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dateTimePickerEnd.Name = "m_dateTimePickerEnd";
            this.m_dateTimePickerEnd.Size = new System.Drawing.Size(244, 26);
            this.m_dateTimePickerEnd.TabIndex = 16;
            // 
            // m_dateTimePickerBegin
            // 
            this.m_dateTimePickerBegin.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dateTimePickerBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerBegin.Location = new System.Drawing.Point(9, 190);
            this.m_dateTimePickerBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dateTimePickerBegin.Name = "m_dateTimePickerBegin";
            this.m_dateTimePickerBegin.Size = new System.Drawing.Size(244, 26);
            this.m_dateTimePickerBegin.TabIndex = 15;
            // 
            // cmbInhosStatus
            // 
            this.cmbInhosStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInhosStatus.FormattingEnabled = true;
            this.cmbInhosStatus.Items.AddRange(new object[] {
            "在院",
            "离院",
            "全部"});
            this.cmbInhosStatus.Location = new System.Drawing.Point(14, 427);
            this.cmbInhosStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbInhosStatus.Name = "cmbInhosStatus";
            this.cmbInhosStatus.Size = new System.Drawing.Size(151, 28);
            this.cmbInhosStatus.TabIndex = 20;
            this.cmbInhosStatus.SelectedIndexChanged += new System.EventHandler(this.cmbInhosStatus_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 394);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 19;
            this.label4.Text = "在院状态：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label5.Location = new System.Drawing.Point(9, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.TabIndex = 22;
            this.label5.Text = "查询类别：";
            // 
            // m_ctlSelectReportType
            // 
            this.m_ctlSelectReportType.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_ctlSelectReportType.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.m_ctlSelectReportType.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.m_ctlSelectReportType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_ctlSelectReportType.DropDownHeight = 205;
            this.m_ctlSelectReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ctlSelectReportType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_ctlSelectReportType.FormattingEnabled = true;
            this.m_ctlSelectReportType.IntegralHeight = false;
            this.m_ctlSelectReportType.Items.AddRange(new object[] {
            "医院费用分类核算",
            "部门费用分类核算",
            "专业组费用分类核算",
            "执行科室费用分类核算",
            "开单科室费用分类核算",
            "主管医生费用分类核算",
            "开单医生费用分类核算",
            "病人费用分类核算",
            "开单医生默认科室费用分类",
            "开单医生项目例数统计"});
            this.m_ctlSelectReportType.Location = new System.Drawing.Point(9, 44);
            this.m_ctlSelectReportType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ctlSelectReportType.MaxDropDownItems = 10;
            this.m_ctlSelectReportType.Name = "m_ctlSelectReportType";
            this.m_ctlSelectReportType.SelectedHjalririaId = "";
            this.m_ctlSelectReportType.SelectedHjalririaName = "";
            this.m_ctlSelectReportType.Size = new System.Drawing.Size(244, 26);
            this.m_ctlSelectReportType.TabIndex = 21;
            // 
            // m_dateTimePickerPEnd
            // 
            this.m_dateTimePickerPEnd.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dateTimePickerPEnd.Enabled = false;
            this.m_dateTimePickerPEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerPEnd.Location = new System.Drawing.Point(9, 353);
            this.m_dateTimePickerPEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dateTimePickerPEnd.Name = "m_dateTimePickerPEnd";
            this.m_dateTimePickerPEnd.Size = new System.Drawing.Size(244, 26);
            this.m_dateTimePickerPEnd.TabIndex = 24;
            // 
            // m_dateTimePickerPBegin
            // 
            this.m_dateTimePickerPBegin.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dateTimePickerPBegin.Enabled = false;
            this.m_dateTimePickerPBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerPBegin.Location = new System.Drawing.Point(9, 309);
            this.m_dateTimePickerPBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dateTimePickerPBegin.Name = "m_dateTimePickerPBegin";
            this.m_dateTimePickerPBegin.Size = new System.Drawing.Size(244, 26);
            this.m_dateTimePickerPBegin.TabIndex = 23;
            // 
            // m_CbCharge
            // 
            this.m_CbCharge.AutoSize = true;
            this.m_CbCharge.Checked = true;
            this.m_CbCharge.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CbCharge.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_CbCharge.Location = new System.Drawing.Point(9, 156);
            this.m_CbCharge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_CbCharge.Name = "m_CbCharge";
            this.m_CbCharge.Size = new System.Drawing.Size(126, 24);
            this.m_CbCharge.TabIndex = 25;
            this.m_CbCharge.Text = "费用发生日期：";
            this.m_CbCharge.UseVisualStyleBackColor = true;
            this.m_CbCharge.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // m_CbPatienCharge
            // 
            this.m_CbPatienCharge.AutoSize = true;
            this.m_CbPatienCharge.Location = new System.Drawing.Point(9, 273);
            this.m_CbPatienCharge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_CbPatienCharge.Name = "m_CbPatienCharge";
            this.m_CbPatienCharge.Size = new System.Drawing.Size(126, 24);
            this.m_CbPatienCharge.TabIndex = 26;
            this.m_CbPatienCharge.Text = "病人结算日期：";
            this.m_CbPatienCharge.UseVisualStyleBackColor = true;
            this.m_CbPatienCharge.CheckedChanged += new System.EventHandler(this.m_CbPatienCharge_CheckedChanged);
            // 
            // frmRptInHisBillIncome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1344, 917);
            this.ConditionPanelSize = new System.Drawing.Size(274, 909);
            this.FooterPanelSize = new System.Drawing.Size(1062, 0);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "frmRptInHisBillIncome";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Text = "住院费用分类核算报表";
            this.Load += new System.EventHandler(this.frmRptInHisBillIncome_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Label label3;
        internal jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected m_ctlHjalririaSelected;
        internal System.Windows.Forms.DateTimePicker m_dateTimePickerEnd;
        internal System.Windows.Forms.DateTimePicker m_dateTimePickerBegin;
        internal System.Windows.Forms.ComboBox cmbInhosStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        internal jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected m_ctlSelectReportType;
        internal System.Windows.Forms.CheckBox m_CbPatienCharge;
        internal System.Windows.Forms.CheckBox m_CbCharge;
        internal System.Windows.Forms.DateTimePicker m_dateTimePickerPEnd;
        internal System.Windows.Forms.DateTimePicker m_dateTimePickerPBegin;
    }
}
