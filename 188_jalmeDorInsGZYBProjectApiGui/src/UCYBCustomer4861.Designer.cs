namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class UCYBCustomer4861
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
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtEbill = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpEbillEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtpEbillBeginTime = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.dgvEbillResult = new System.Windows.Forms.DataGridView();
            this.Column66 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column67 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column68 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column69 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column70 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel9 = new System.Windows.Forms.Panel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.dgvEbillOther = new System.Windows.Forms.DataGridView();
            this.Column71 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column72 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column73 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column74 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column75 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column76 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column77 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column78 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column79 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column80 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column81 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column82 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dgvEbill = new System.Windows.Forms.DataGridView();
            this.ebillstruts = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column64 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column65 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEbillResult)).BeginInit();
            this.panel9.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEbillOther)).BeginInit();
            this.panel8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEbill)).BeginInit();
            this.SuspendLayout();
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.txtEbill);
            this.panel6.Controls.Add(this.label7);
            this.panel6.Controls.Add(this.button2);
            this.panel6.Controls.Add(this.button3);
            this.panel6.Controls.Add(this.label5);
            this.panel6.Controls.Add(this.dtpEbillEndTime);
            this.panel6.Controls.Add(this.dtpEbillBeginTime);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(986, 50);
            this.panel6.TabIndex = 2;
            // 
            // txtEbill
            // 
            this.txtEbill.Location = new System.Drawing.Point(426, 14);
            this.txtEbill.Name = "txtEbill";
            this.txtEbill.Size = new System.Drawing.Size(130, 23);
            this.txtEbill.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(374, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 17);
            this.label7.TabIndex = 8;
            this.label7.Text = "发票号：";
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(653, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 32);
            this.button2.TabIndex = 7;
            this.button2.Text = "上  传";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.Location = new System.Drawing.Point(572, 8);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 32);
            this.button3.TabIndex = 6;
            this.button3.Text = "查 询";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(204, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 17);
            this.label5.TabIndex = 5;
            this.label5.Text = "~";
            // 
            // dtpEbillEndTime
            // 
            this.dtpEbillEndTime.Location = new System.Drawing.Point(223, 14);
            this.dtpEbillEndTime.Name = "dtpEbillEndTime";
            this.dtpEbillEndTime.Size = new System.Drawing.Size(134, 23);
            this.dtpEbillEndTime.TabIndex = 4;
            // 
            // dtpEbillBeginTime
            // 
            this.dtpEbillBeginTime.Location = new System.Drawing.Point(69, 14);
            this.dtpEbillBeginTime.Name = "dtpEbillBeginTime";
            this.dtpEbillBeginTime.Size = new System.Drawing.Size(134, 23);
            this.dtpEbillBeginTime.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "结算日期：";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.groupBox6);
            this.panel7.Controls.Add(this.panel9);
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Controls.Add(this.splitter3);
            this.panel7.Controls.Add(this.groupBox5);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 50);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(986, 535);
            this.panel7.TabIndex = 5;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.dgvEbillResult);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(471, 40);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(515, 386);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "票据信息";
            // 
            // dgvEbillResult
            // 
            this.dgvEbillResult.AllowUserToAddRows = false;
            this.dgvEbillResult.AllowUserToDeleteRows = false;
            this.dgvEbillResult.AllowUserToResizeRows = false;
            this.dgvEbillResult.BackgroundColor = System.Drawing.Color.White;
            this.dgvEbillResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEbillResult.ColumnHeadersHeight = 30;
            this.dgvEbillResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvEbillResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column66,
            this.Column67,
            this.Column68,
            this.Column69,
            this.Column70});
            this.dgvEbillResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEbillResult.Location = new System.Drawing.Point(3, 19);
            this.dgvEbillResult.Name = "dgvEbillResult";
            this.dgvEbillResult.RowHeadersVisible = false;
            this.dgvEbillResult.RowTemplate.Height = 23;
            this.dgvEbillResult.Size = new System.Drawing.Size(509, 364);
            this.dgvEbillResult.TabIndex = 2;
            // 
            // Column66
            // 
            this.Column66.DataPropertyName = "med_chrgitm_type";
            this.Column66.HeaderText = "项目编号";
            this.Column66.Name = "Column66";
            // 
            // Column67
            // 
            this.Column67.DataPropertyName = "med_chrgitm_name";
            this.Column67.HeaderText = "项目名称";
            this.Column67.Name = "Column67";
            // 
            // Column68
            // 
            this.Column68.DataPropertyName = "cnt";
            this.Column68.HeaderText = "数量";
            this.Column68.Name = "Column68";
            // 
            // Column69
            // 
            this.Column69.DataPropertyName = "amt";
            this.Column69.HeaderText = "金额";
            this.Column69.Name = "Column69";
            // 
            // Column70
            // 
            this.Column70.DataPropertyName = "dscr";
            this.Column70.HeaderText = "说明/备注";
            this.Column70.Name = "Column70";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.groupBox7);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(471, 426);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(515, 109);
            this.panel9.TabIndex = 4;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.dgvEbillOther);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Location = new System.Drawing.Point(0, 0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(515, 109);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "其他信息";
            // 
            // dgvEbillOther
            // 
            this.dgvEbillOther.AllowUserToAddRows = false;
            this.dgvEbillOther.AllowUserToDeleteRows = false;
            this.dgvEbillOther.AllowUserToResizeRows = false;
            this.dgvEbillOther.BackgroundColor = System.Drawing.Color.White;
            this.dgvEbillOther.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEbillOther.ColumnHeadersHeight = 30;
            this.dgvEbillOther.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvEbillOther.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column71,
            this.Column72,
            this.Column73,
            this.Column74,
            this.Column75,
            this.Column76,
            this.Column77,
            this.Column78,
            this.Column79,
            this.Column80,
            this.Column81,
            this.Column82});
            this.dgvEbillOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEbillOther.Location = new System.Drawing.Point(3, 19);
            this.dgvEbillOther.Name = "dgvEbillOther";
            this.dgvEbillOther.RowHeadersVisible = false;
            this.dgvEbillOther.RowTemplate.Height = 23;
            this.dgvEbillOther.Size = new System.Drawing.Size(509, 87);
            this.dgvEbillOther.TabIndex = 2;
            // 
            // Column71
            // 
            this.Column71.DataPropertyName = "mdtrt_id";
            this.Column71.HeaderText = "就诊id";
            this.Column71.Name = "Column71";
            // 
            // Column72
            // 
            this.Column72.DataPropertyName = "setl_id";
            this.Column72.HeaderText = "结算id";
            this.Column72.Name = "Column72";
            // 
            // Column73
            // 
            this.Column73.DataPropertyName = "hosp_type_code";
            this.Column73.HeaderText = "医保医疗机构类型";
            this.Column73.Name = "Column73";
            // 
            // Column74
            // 
            this.Column74.DataPropertyName = "insutype";
            this.Column74.HeaderText = "险种类型";
            this.Column74.Name = "Column74";
            // 
            // Column75
            // 
            this.Column75.DataPropertyName = "psn_no";
            this.Column75.HeaderText = "人员编号";
            this.Column75.Name = "Column75";
            // 
            // Column76
            // 
            this.Column76.DataPropertyName = "pool_payamt";
            this.Column76.HeaderText = "医保基金统筹支付金额";
            this.Column76.Name = "Column76";
            // 
            // Column77
            // 
            this.Column77.DataPropertyName = "oth_pay";
            this.Column77.HeaderText = "其他基金支付金额";
            this.Column77.Name = "Column77";
            // 
            // Column78
            // 
            this.Column78.DataPropertyName = "acct_pay";
            this.Column78.HeaderText = "个人帐户支付金额";
            this.Column78.Name = "Column78";
            // 
            // Column79
            // 
            this.Column79.DataPropertyName = "cash_payamt";
            this.Column79.HeaderText = "个人现金支付金额";
            this.Column79.Name = "Column79";
            // 
            // Column80
            // 
            this.Column80.DataPropertyName = "psn_selfpay_amt";
            this.Column80.HeaderText = "个人自付金额";
            this.Column80.Name = "Column80";
            // 
            // Column81
            // 
            this.Column81.DataPropertyName = "psn_ownpay_fee";
            this.Column81.HeaderText = "个人自费金额";
            this.Column81.Name = "Column81";
            // 
            // Column82
            // 
            this.Column82.DataPropertyName = "memo";
            this.Column82.HeaderText = "备注";
            this.Column82.Name = "Column82";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblSuccess);
            this.panel8.Controls.Add(this.label8);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(471, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(515, 40);
            this.panel8.TabIndex = 3;
            // 
            // lblSuccess
            // 
            this.lblSuccess.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblSuccess.ForeColor = System.Drawing.Color.Red;
            this.lblSuccess.Location = new System.Drawing.Point(82, 8);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(390, 24);
            this.lblSuccess.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(6, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 21);
            this.label8.TabIndex = 3;
            this.label8.Text = "上传状态";
            // 
            // splitter3
            // 
            this.splitter3.Location = new System.Drawing.Point(468, 0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(3, 535);
            this.splitter3.TabIndex = 1;
            this.splitter3.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.dgvEbill);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(468, 535);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "票据数据";
            // 
            // dgvEbill
            // 
            this.dgvEbill.AllowUserToAddRows = false;
            this.dgvEbill.AllowUserToDeleteRows = false;
            this.dgvEbill.AllowUserToResizeRows = false;
            this.dgvEbill.BackgroundColor = System.Drawing.Color.White;
            this.dgvEbill.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEbill.ColumnHeadersHeight = 30;
            this.dgvEbill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvEbill.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ebillstruts,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.Column64,
            this.Column65});
            this.dgvEbill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEbill.Location = new System.Drawing.Point(3, 19);
            this.dgvEbill.Name = "dgvEbill";
            this.dgvEbill.RowHeadersVisible = false;
            this.dgvEbill.RowTemplate.Height = 23;
            this.dgvEbill.Size = new System.Drawing.Size(462, 513);
            this.dgvEbill.TabIndex = 1;
            // 
            // ebillstruts
            // 
            this.ebillstruts.FalseValue = "F";
            this.ebillstruts.HeaderText = "";
            this.ebillstruts.IndeterminateValue = "F";
            this.ebillstruts.Name = "ebillstruts";
            this.ebillstruts.TrueValue = "T";
            this.ebillstruts.Width = 30;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "setl_id";
            this.dataGridViewTextBoxColumn9.HeaderText = "结算 ID ";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "mdtrt_id";
            this.dataGridViewTextBoxColumn10.HeaderText = "就诊 ID";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            // 
            // Column64
            // 
            this.Column64.DataPropertyName = "chrg_bchno";
            this.Column64.HeaderText = "收费批次号";
            this.Column64.Name = "Column64";
            // 
            // Column65
            // 
            this.Column65.DataPropertyName = "e_bills_no";
            this.Column65.HeaderText = "电子票据号";
            this.Column65.Name = "Column65";
            // 
            // UCYBCustomer4861
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel6);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UCYBCustomer4861";
            this.Size = new System.Drawing.Size(986, 585);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEbillResult)).EndInit();
            this.panel9.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEbillOther)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEbill)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel6;
        internal System.Windows.Forms.TextBox txtEbill;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.DateTimePicker dtpEbillEndTime;
        internal System.Windows.Forms.DateTimePicker dtpEbillBeginTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox groupBox6;
        internal System.Windows.Forms.DataGridView dgvEbillResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column66;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column67;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column68;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column69;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column70;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.GroupBox groupBox7;
        internal System.Windows.Forms.DataGridView dgvEbillOther;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column71;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column72;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column73;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column74;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column75;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column76;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column77;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column78;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column79;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column80;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column81;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column82;
        private System.Windows.Forms.Panel panel8;
        internal System.Windows.Forms.Label lblSuccess;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.GroupBox groupBox5;
        internal System.Windows.Forms.DataGridView dgvEbill;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ebillstruts;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column64;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column65;
    }
}
