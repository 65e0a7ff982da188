namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    partial class frmPublicLog
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RadioButton rdbByBanDate;
        private System.Windows.Forms.RadioButton rdbByRecDate;
        private System.Windows.Forms.GroupBox groupBox1;
        internal jalmeDor.Opd.Control.ctlTextBoxFind ctbDocList;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label1;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPublicLog));
            this.rdbByBanDate = new System.Windows.Forms.RadioButton();
            this.rdbByRecDate = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ctbDocList = new jalmeDor.Opd.Control.ctlTextBoxFind();
            this.pnlQueryBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.ctbDocList);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.dtpEnd);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.dtpStart);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.groupBox1);

            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(183, 415);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.groupBox1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpStart, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctbDocList, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.Location = new System.Drawing.Point(80, 357);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Size = new System.Drawing.Size(89, 34);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // rdbByBanDate
            // 
            this.rdbByBanDate.AutoSize = true;
            this.rdbByBanDate.Location = new System.Drawing.Point(6, 54);
            this.rdbByBanDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbByBanDate.Name = "rdbByBanDate";
            this.rdbByBanDate.Size = new System.Drawing.Size(97, 24);
            this.rdbByBanDate.TabIndex = 9;
            this.rdbByBanDate.TabStop = true;
            this.rdbByBanDate.Text = "按结算时间";
            this.rdbByBanDate.UseVisualStyleBackColor = true;
            // 
            // rdbByRecDate
            // 
            this.rdbByRecDate.AutoSize = true;
            this.rdbByRecDate.Checked = true;
            this.rdbByRecDate.Location = new System.Drawing.Point(7, 26);
            this.rdbByRecDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbByRecDate.Name = "rdbByRecDate";
            this.rdbByRecDate.Size = new System.Drawing.Size(97, 24);
            this.rdbByRecDate.TabIndex = 8;
            this.rdbByRecDate.TabStop = true;
            this.rdbByRecDate.Text = "按收费时间";
            this.rdbByRecDate.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbByRecDate);
            this.groupBox1.Controls.Add(this.rdbByBanDate);
            this.groupBox1.Location = new System.Drawing.Point(11, 13);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(169, 88);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询方式";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(17, 220);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(153, 26);
            this.dtpEnd.TabIndex = 81;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 189);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 80;
            this.label2.Text = "结束日期:";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy年MM月dd日";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(17, 140);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(153, 26);
            this.dtpStart.TabIndex = 79;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 78;
            this.label1.Text = "开始日期:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 276);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 82;
            this.label3.Text = "开票人：";
            // 
            // ctbDocList
            // 
            this.ctbDocList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctbDocList.intHeight = 203;
            this.ctbDocList.IsEnterShow = true;
            this.ctbDocList.isHide = 3;
            this.ctbDocList.isTxt = 1;
            this.ctbDocList.isUpOrDn = 0;
            this.ctbDocList.isValuse = 3;
            this.ctbDocList.Location = new System.Drawing.Point(17, 309);
            this.ctbDocList.m_IsHaveParent = false;
            this.ctbDocList.m_strParentName = "";
            this.ctbDocList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctbDocList.Name = "ctbDocList";
            this.ctbDocList.nextCtl = null;
            this.ctbDocList.Size = new System.Drawing.Size(152, 40);
            this.ctbDocList.TabIndex = 88;
            this.ctbDocList.txtValuse = "";
            this.ctbDocList.VsLeftOrRight = 1;
            // 
            // frmPublicLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 651);
            this.ConditionPanelSize = new System.Drawing.Size(192, 643);
            this.FooterPanelSize = new System.Drawing.Size(896, 0);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "frmPublicLog";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Text = "行政事业性收费日志";
            this.Load += new System.EventHandler(this.frmPublicLog_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
