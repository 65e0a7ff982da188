namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    partial class frmRptOutpatientBillIncome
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.label3 = new System.Windows.Forms.Label();
            this.m_dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.m_dateTimePickerBegin = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.m_ctlSelectReportType = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.m_dateTimePickerPEnd = new System.Windows.Forms.DateTimePicker();
            this.m_dateTimePickerPBegin = new System.Windows.Forms.DateTimePicker();
            this.m_CbCharge = new System.Windows.Forms.CheckBox();
            this.m_CbPatienCharge = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();

            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.txtDept);
            this.pnlQueryBox.Controls.Add(this.m_CbPatienCharge);
            this.pnlQueryBox.Controls.Add(this.m_CbCharge);
            this.pnlQueryBox.Controls.Add(this.m_dateTimePickerPEnd);
            this.pnlQueryBox.Controls.Add(this.m_dateTimePickerPBegin);
            this.pnlQueryBox.Controls.Add(this.label5);
            this.pnlQueryBox.Controls.Add(this.m_ctlSelectReportType);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.m_dateTimePickerEnd);
            this.pnlQueryBox.Controls.Add(this.m_dateTimePickerBegin);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlQueryBox.Size = new System.Drawing.Size(329, 559);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dateTimePickerBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dateTimePickerEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_ctlSelectReportType, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label5, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dateTimePickerPBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dateTimePickerPEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_CbCharge, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_CbPatienCharge, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtDept, 0);

            //btnQuery
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);

            this.btnQuery.Location = new System.Drawing.Point(184, 343);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);

            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 107);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 24);
            this.label3.TabIndex = 18;
            this.label3.Text = "科室：";
            // 
            // m_dateTimePickerEnd
            // 
            this.m_dateTimePickerEnd.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerEnd.Location = new System.Drawing.Point(11, 301);
            this.m_dateTimePickerEnd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_dateTimePickerEnd.Name = "m_dateTimePickerEnd";
            this.m_dateTimePickerEnd.Size = new System.Drawing.Size(304, 31);
            this.m_dateTimePickerEnd.TabIndex = 16;
            // 
            // m_dateTimePickerBegin
            // 
            this.m_dateTimePickerBegin.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dateTimePickerBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerBegin.Location = new System.Drawing.Point(11, 243);
            this.m_dateTimePickerBegin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_dateTimePickerBegin.Name = "m_dateTimePickerBegin";
            this.m_dateTimePickerBegin.Size = new System.Drawing.Size(304, 31);
            this.m_dateTimePickerBegin.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 16);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 24);
            this.label5.TabIndex = 22;
            this.label5.Text = "查询类别：";
            // 
            // m_ctlSelectReportType
            // 
            this.m_ctlSelectReportType.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_ctlSelectReportType.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.m_ctlSelectReportType.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.m_ctlSelectReportType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_ctlSelectReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ctlSelectReportType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlSelectReportType.FormattingEnabled = true;
            this.m_ctlSelectReportType.Items.AddRange(new object[] {
            "执行科室费用类别核算",
            "开单科室费用类别核算"});
            this.m_ctlSelectReportType.Location = new System.Drawing.Point(15, 44);
            this.m_ctlSelectReportType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_ctlSelectReportType.Name = "m_ctlSelectReportType";
            this.m_ctlSelectReportType.SelectedHjalririaId = "";
            this.m_ctlSelectReportType.SelectedHjalririaName = "";
            this.m_ctlSelectReportType.Size = new System.Drawing.Size(300, 28);
            this.m_ctlSelectReportType.TabIndex = 21;
            // 
            // m_dateTimePickerPEnd
            // 
            this.m_dateTimePickerPEnd.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dateTimePickerPEnd.Enabled = false;
            this.m_dateTimePickerPEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerPEnd.Location = new System.Drawing.Point(11, 450);
            this.m_dateTimePickerPEnd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_dateTimePickerPEnd.Name = "m_dateTimePickerPEnd";
            this.m_dateTimePickerPEnd.Size = new System.Drawing.Size(304, 31);
            this.m_dateTimePickerPEnd.TabIndex = 24;
            this.m_dateTimePickerPEnd.Visible = false;
            // 
            // m_dateTimePickerPBegin
            // 
            this.m_dateTimePickerPBegin.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dateTimePickerPBegin.Enabled = false;
            this.m_dateTimePickerPBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerPBegin.Location = new System.Drawing.Point(11, 393);
            this.m_dateTimePickerPBegin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_dateTimePickerPBegin.Name = "m_dateTimePickerPBegin";
            this.m_dateTimePickerPBegin.Size = new System.Drawing.Size(304, 31);
            this.m_dateTimePickerPBegin.TabIndex = 23;
            this.m_dateTimePickerPBegin.Visible = false;
            // 
            // m_CbCharge
            // 
            this.m_CbCharge.AutoSize = true;
            this.m_CbCharge.Checked = true;
            this.m_CbCharge.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CbCharge.Location = new System.Drawing.Point(11, 194);
            this.m_CbCharge.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_CbCharge.Name = "m_CbCharge";
            this.m_CbCharge.Size = new System.Drawing.Size(122, 28);
            this.m_CbCharge.TabIndex = 25;
            this.m_CbCharge.Text = "结算日期：";
            this.m_CbCharge.UseVisualStyleBackColor = true;
            this.m_CbCharge.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // m_CbPatienCharge
            // 
            this.m_CbPatienCharge.AutoSize = true;
            this.m_CbPatienCharge.Location = new System.Drawing.Point(11, 348);
            this.m_CbPatienCharge.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_CbPatienCharge.Name = "m_CbPatienCharge";
            this.m_CbPatienCharge.Size = new System.Drawing.Size(158, 28);
            this.m_CbPatienCharge.TabIndex = 26;
            this.m_CbPatienCharge.Text = "病人结算日期：";
            this.m_CbPatienCharge.UseVisualStyleBackColor = true;
            this.m_CbPatienCharge.Visible = false;
            this.m_CbPatienCharge.CheckedChanged += new System.EventHandler(this.m_CbPatienCharge_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(941, 539);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(210, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "正在查询，请稍等...";
            this.label1.Visible = false;
            // 
            // txtDept
            // 
            this.txtDept.blEmptyDefaultString = true;
            this.txtDept.BorderColor = System.Drawing.Color.FromArgb(205,205,205);
            this.txtDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDept.BorderWidth = 1;
            this.txtDept.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDept.DisplayMember = "";
            this.txtDept.EmptyTextTip = null;
            this.txtDept.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtDept.IsEnterShow = true;
            this.txtDept.Location = new System.Drawing.Point(15, 136);
            this.txtDept.m_objTag = listViewItem1;
            this.txtDept.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDept.Name = "txtDept";
            this.txtDept.SelectedValue = "";
            this.txtDept.Size = new System.Drawing.Size(300, 29);
            this.txtDept.TabIndex = 352;
            this.txtDept.Tag = listViewItem1;

            // 
            // frmRptOutpatientBillIncome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1680, 1055);
            this.ConditionPanelSize = new System.Drawing.Size(343, 1055);
            this.Controls.Add(this.label1);
            this.FooterPanelSize = new System.Drawing.Size(1337, 0);
            this.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.Name = "frmRptOutpatientBillIncome";
            this.Text = "门诊费用类别核算报表";
            this.Load += new System.EventHandler(this.frmRptInHisBillIncome_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.DateTimePicker m_dateTimePickerEnd;
        internal System.Windows.Forms.DateTimePicker m_dateTimePickerBegin;
        private System.Windows.Forms.Label label5;
        internal jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected m_ctlSelectReportType;
        internal System.Windows.Forms.CheckBox m_CbPatienCharge;
        internal System.Windows.Forms.CheckBox m_CbCharge;
        internal System.Windows.Forms.DateTimePicker m_dateTimePickerPEnd;
        internal System.Windows.Forms.DateTimePicker m_dateTimePickerPBegin;
        private System.Windows.Forms.Label label1;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtDept;
    }
}
