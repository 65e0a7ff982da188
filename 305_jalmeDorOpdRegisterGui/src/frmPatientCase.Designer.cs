namespace jalmeDor.Opd.Register.Gui
{
    partial class frmPatientCase
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cobSection = new System.Windows.Forms.ComboBox();
            this.btnFindCase = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbDe = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.btnExpor = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpToDat = new System.Windows.Forms.DateTimePicker();
            this.lbTo = new System.Windows.Forms.Label();
            this.dtpFromDat = new System.Windows.Forms.DateTimePicker();
            this.dtgvPatientCase = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lalAmount = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblcy = new System.Windows.Forms.Label();
            this.lblzcy = new System.Windows.Forms.Label();
            this.lblxyf = new System.Windows.Forms.Label();
            this.lblcount = new System.Windows.Forms.Label();
            this.lbltotal = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cols1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cols2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cols3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cols4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cols5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cols6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cols7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cols8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cols9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cols10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cols11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cols12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cols13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvPatientCase)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cobSection
            // 
            this.cobSection.FormattingEnabled = true;
            this.cobSection.Location = new System.Drawing.Point(525, 9);
            this.cobSection.Name = "cobSection";
            this.cobSection.Size = new System.Drawing.Size(213, 31);
            this.cobSection.TabIndex = 0;
            // 
            // btnFindCase
            // 
            this.btnFindCase.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnFindCase.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFindCase.Location = new System.Drawing.Point(758, 9);
            this.btnFindCase.Name = "btnFindCase";
            this.btnFindCase.Size = new System.Drawing.Size(88, 28);
            this.btnFindCase.TabIndex = 13;
            this.btnFindCase.Text = "查询";
            this.btnFindCase.UseVisualStyleBackColor = false;
            this.btnFindCase.Click += new System.EventHandler(this.btnFindCase_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.rbDe);
            this.panel2.Controls.Add(this.rbAll);
            this.panel2.Controls.Add(this.btnExpor);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.dtpToDat);
            this.panel2.Controls.Add(this.lbTo);
            this.panel2.Controls.Add(this.dtpFromDat);
            this.panel2.Controls.Add(this.cobSection);
            this.panel2.Controls.Add(this.btnFindCase);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1275, 47);
            this.panel2.TabIndex = 17;
            // 
            // rbDe
            // 
            this.rbDe.AutoSize = true;
            this.rbDe.Checked = true;
            this.rbDe.Location = new System.Drawing.Point(1044, 14);
            this.rbDe.Name = "rbDe";
            this.rbDe.Size = new System.Drawing.Size(67, 28);
            this.rbDe.TabIndex = 20;
            this.rbDe.TabStop = true;
            this.rbDe.Text = "科室";
            this.rbDe.UseVisualStyleBackColor = true;
            this.rbDe.CheckedChanged += new System.EventHandler(this.rbDe_CheckedChanged);
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(983, 14);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(67, 28);
            this.rbAll.TabIndex = 19;
            this.rbAll.Text = "全院";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // btnExpor
            // 
            this.btnExpor.Location = new System.Drawing.Point(871, 9);
            this.btnExpor.Name = "btnExpor";
            this.btnExpor.Size = new System.Drawing.Size(87, 29);
            this.btnExpor.TabIndex = 18;
            this.btnExpor.Text = "导出";
            this.btnExpor.UseVisualStyleBackColor = true;
            this.btnExpor.Click += new System.EventHandler(this.btnExpor_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 24);
            this.label1.TabIndex = 17;
            this.label1.Text = "开始时间：";
            // 
            // dtpToDat
            // 
            this.dtpToDat.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpToDat.Location = new System.Drawing.Point(335, 12);
            this.dtpToDat.Name = "dtpToDat";
            this.dtpToDat.Size = new System.Drawing.Size(128, 29);
            this.dtpToDat.TabIndex = 16;
            // 
            // lbTo
            // 
            this.lbTo.AutoSize = true;
            this.lbTo.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTo.Location = new System.Drawing.Point(255, 13);
            this.lbTo.Name = "lbTo";
            this.lbTo.Size = new System.Drawing.Size(95, 23);
            this.lbTo.TabIndex = 15;
            this.lbTo.Text = "结束时间：";
            // 
            // dtpFromDat
            // 
            this.dtpFromDat.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpFromDat.Location = new System.Drawing.Point(109, 11);
            this.dtpFromDat.Name = "dtpFromDat";
            this.dtpFromDat.Size = new System.Drawing.Size(128, 29);
            this.dtpFromDat.TabIndex = 14;
            // 
            // dtgvPatientCase
            // 
            this.dtgvPatientCase.AllowUserToAddRows = false;
            this.dtgvPatientCase.AllowUserToDeleteRows = false;
            this.dtgvPatientCase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgvPatientCase.BackgroundColor = System.Drawing.SystemColors.ActiveBorder;
            this.dtgvPatientCase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgvPatientCase.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cols1,
            this.cols2,
            this.cols3,
            this.cols4,
            this.cols5,
            this.cols6,
            this.cols7,
            this.cols8,
            this.cols9,
            this.cols10,
            this.cols11,
            this.cols12,
            this.cols13});
            this.dtgvPatientCase.GridColor = System.Drawing.Color.LightGray;
            this.dtgvPatientCase.Location = new System.Drawing.Point(0, 47);
            this.dtgvPatientCase.MultiSelect = false;
            this.dtgvPatientCase.Name = "dtgvPatientCase";
            this.dtgvPatientCase.ReadOnly = true;
            this.dtgvPatientCase.RowTemplate.Height = 23;
            this.dtgvPatientCase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgvPatientCase.Size = new System.Drawing.Size(1272, 496);
            this.dtgvPatientCase.TabIndex = 18;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lalAmount);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.lblcy);
            this.panel1.Controls.Add(this.lblzcy);
            this.panel1.Controls.Add(this.lblxyf);
            this.panel1.Controls.Add(this.lblcount);
            this.panel1.Controls.Add(this.lbltotal);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 549);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1275, 54);
            this.panel1.TabIndex = 19;
            // 
            // lalAmount
            // 
            this.lalAmount.AutoSize = true;
            this.lalAmount.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lalAmount.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lalAmount.Location = new System.Drawing.Point(458, 15);
            this.lalAmount.Name = "lalAmount";
            this.lalAmount.Size = new System.Drawing.Size(53, 27);
            this.lalAmount.TabIndex = 11;
            this.lalAmount.Text = "0.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label8.Location = new System.Drawing.Point(350, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(152, 27);
            this.label8.TabIndex = 10;
            this.label8.Text = "合计优惠金额：";
            // 
            // lblcy
            // 
            this.lblcy.AutoSize = true;
            this.lblcy.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblcy.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblcy.Location = new System.Drawing.Point(1006, 16);
            this.lblcy.Name = "lblcy";
            this.lblcy.Size = new System.Drawing.Size(53, 27);
            this.lblcy.TabIndex = 9;
            this.lblcy.Text = "0.00";
            this.lblcy.Visible = false;
            // 
            // lblzcy
            // 
            this.lblzcy.AutoSize = true;
            this.lblzcy.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblzcy.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblzcy.Location = new System.Drawing.Point(822, 16);
            this.lblzcy.Name = "lblzcy";
            this.lblzcy.Size = new System.Drawing.Size(53, 27);
            this.lblzcy.TabIndex = 8;
            this.lblzcy.Text = "0.00";
            this.lblzcy.Visible = false;
            // 
            // lblxyf
            // 
            this.lblxyf.AutoSize = true;
            this.lblxyf.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblxyf.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblxyf.Location = new System.Drawing.Point(630, 16);
            this.lblxyf.Name = "lblxyf";
            this.lblxyf.Size = new System.Drawing.Size(53, 27);
            this.lblxyf.TabIndex = 7;
            this.lblxyf.Text = "0.00";
            this.lblxyf.Visible = false;
            // 
            // lblcount
            // 
            this.lblcount.AutoSize = true;
            this.lblcount.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblcount.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblcount.Location = new System.Drawing.Point(126, 15);
            this.lblcount.Name = "lblcount";
            this.lblcount.Size = new System.Drawing.Size(24, 27);
            this.lblcount.TabIndex = 6;
            this.lblcount.Text = "0";
            // 
            // lbltotal
            // 
            this.lbltotal.AutoSize = true;
            this.lbltotal.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbltotal.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbltotal.Location = new System.Drawing.Point(271, 16);
            this.lbltotal.Name = "lbltotal";
            this.lbltotal.Size = new System.Drawing.Size(53, 27);
            this.lbltotal.TabIndex = 5;
            this.lbltotal.Text = "0.00";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label6.Location = new System.Drawing.Point(911, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(132, 27);
            this.label6.TabIndex = 4;
            this.label6.Text = "合计中草药：";
            this.label6.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label5.Location = new System.Drawing.Point(723, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(132, 27);
            this.label5.TabIndex = 3;
            this.label5.Text = "合计中成药：";
            this.label5.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label3.Location = new System.Drawing.Point(43, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 27);
            this.label3.TabIndex = 1;
            this.label3.Text = "合计人数：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.Location = new System.Drawing.Point(194, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 27);
            this.label2.TabIndex = 0;
            this.label2.Text = "合计金额：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label4.Location = new System.Drawing.Point(534, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 27);
            this.label4.TabIndex = 2;
            this.label4.Text = "合计西药费：";
            this.label4.Visible = false;
            // 
            // cols1
            // 
            this.cols1.DataPropertyName = "name_vchr";
            this.cols1.HeaderText = "病人姓名";
            this.cols1.Name = "cols1";
            this.cols1.ReadOnly = true;
            // 
            // cols2
            // 
            this.cols2.DataPropertyName = "idcard_chr";
            this.cols2.HeaderText = "身份证号";
            this.cols2.Name = "cols2";
            this.cols2.ReadOnly = true;
            this.cols2.Width = 140;
            // 
            // cols3
            // 
            this.cols3.DataPropertyName = "birth_dat";
            this.cols3.HeaderText = "出生日期";
            this.cols3.Name = "cols3";
            this.cols3.ReadOnly = true;
            // 
            // cols4
            // 
            this.cols4.DataPropertyName = "sex_chr";
            this.cols4.HeaderText = "性别";
            this.cols4.Name = "cols4";
            this.cols4.ReadOnly = true;
            this.cols4.Width = 70;
            // 
            // cols5
            // 
            this.cols5.DataPropertyName = "insuranceid_vchr";
            this.cols5.HeaderText = "医保编号";
            this.cols5.Name = "cols5";
            this.cols5.ReadOnly = true;
            // 
            // cols6
            // 
            this.cols6.DataPropertyName = "paytypename_vchr";
            this.cols6.HeaderText = "病人类型";
            this.cols6.Name = "cols6";
            this.cols6.ReadOnly = true;
            // 
            // cols7
            // 
            this.cols7.DataPropertyName = "operdate_dat";
            this.cols7.HeaderText = "诊断时间";
            this.cols7.Name = "cols7";
            this.cols7.ReadOnly = true;
            this.cols7.Width = 120;
            // 
            // cols8
            // 
            this.cols8.DataPropertyName = "dictname_vchr";
            this.cols8.HeaderText = "病人来源";
            this.cols8.Name = "cols8";
            this.cols8.ReadOnly = true;
            // 
            // cols9
            // 
            this.cols9.DataPropertyName = "salesmanname_vchr";
            this.cols9.HeaderText = "业务员姓名";
            this.cols9.Name = "cols9";
            this.cols9.ReadOnly = true;
            this.cols9.Width = 120;
            // 
            // cols10
            // 
            this.cols10.DataPropertyName = "mobile_chr";
            this.cols10.HeaderText = "联系方式";
            this.cols10.Name = "cols10";
            this.cols10.ReadOnly = true;
            // 
            // cols11
            // 
            this.cols11.DataPropertyName = "item";
            this.cols11.HeaderText = "消费项目";
            this.cols11.Name = "cols11";
            this.cols11.ReadOnly = true;
            // 
            // cols12
            // 
            this.cols12.DataPropertyName = "totalsum_mny";
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.cols12.DefaultCellStyle = dataGridViewCellStyle1;
            this.cols12.HeaderText = "消费金额";
            this.cols12.Name = "cols12";
            this.cols12.ReadOnly = true;
            // 
            // cols13
            // 
            this.cols13.DataPropertyName = "Loveheartacctsum_Mny";
            this.cols13.HeaderText = "优惠金额";
            this.cols13.Name = "cols13";
            this.cols13.ReadOnly = true;
            // 
            // frmPatientCase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1275, 603);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dtgvPatientCase);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmPatientCase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "病人情况";
            this.Load += new System.EventHandler(this.frmPatienCase_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvPatientCase)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cobSection;
        internal System.Windows.Forms.Button btnFindCase;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dtgvPatientCase;
        internal System.Windows.Forms.DateTimePicker dtpToDat;
        private System.Windows.Forms.Label lbTo;
        internal System.Windows.Forms.DateTimePicker dtpFromDat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblcy;
        private System.Windows.Forms.Label lblzcy;
        private System.Windows.Forms.Label lblxyf;
        private System.Windows.Forms.Label lblcount;
        private System.Windows.Forms.Label lbltotal;
        private System.Windows.Forms.Button btnExpor;
        private System.Windows.Forms.RadioButton rbDe;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.Label lalAmount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cols1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cols2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cols3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cols4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cols5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cols6;
        private System.Windows.Forms.DataGridViewTextBoxColumn cols7;
        private System.Windows.Forms.DataGridViewTextBoxColumn cols8;
        private System.Windows.Forms.DataGridViewTextBoxColumn cols9;
        private System.Windows.Forms.DataGridViewTextBoxColumn cols10;
        private System.Windows.Forms.DataGridViewTextBoxColumn cols11;
        private System.Windows.Forms.DataGridViewTextBoxColumn cols12;
        private System.Windows.Forms.DataGridViewTextBoxColumn cols13;
    }
}
