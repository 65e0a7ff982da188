namespace jalmeDor.Opd.Charge.Gui
{
    partial class frmOpChargeReturnApply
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
            this.lsvComfirm = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblInvo = new System.Windows.Forms.Label();
            this.lblLevel = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblApplyEmp = new System.Windows.Forms.Label();
            this.lblApplyDate = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTotalMny = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lsvComfirm
            // 
            this.lsvComfirm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lsvComfirm.FullRowSelect = true;
            this.lsvComfirm.Location = new System.Drawing.Point(10, 153);
            this.lsvComfirm.Name = "lsvComfirm";
            this.lsvComfirm.Size = new System.Drawing.Size(736, 264);
            this.lsvComfirm.TabIndex = 14;
            this.lsvComfirm.UseCompatibleStateImageBehavior = false;
            this.lsvComfirm.View = System.Windows.Forms.View.Details;
            this.lsvComfirm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthFunKey);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "级别";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "结果";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "审核人";
            this.columnHeader3.Width = 130;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "审核时间";
            this.columnHeader4.Width = 180;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "退费原因";
            this.columnHeader5.Width = 200;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "发票号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(377, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "状态：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 8;
            this.label3.Text = "申请人：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(348, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 14);
            this.label4.TabIndex = 10;
            this.label4.Text = "申请时间：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label5.Location = new System.Drawing.Point(12, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 14);
            this.label5.TabIndex = 12;
            this.label5.Text = "退费原因：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(203, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 14);
            this.label6.TabIndex = 2;
            this.label6.Text = "级别：";
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(355, 426);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(127, 38);
            this.btnSend.TabIndex = 16;
            this.btnSend.Text = "发送退票申请(F1)";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            this.btnSend.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthFunKey);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(487, 426);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(127, 38);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "确定(F2)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthFunKey);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(619, 426);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(127, 38);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "关闭(F4)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthFunKey);
            // 
            // lblInvo
            // 
            this.lblInvo.AutoSize = true;
            this.lblInvo.Location = new System.Drawing.Point(75, 19);
            this.lblInvo.Name = "lblInvo";
            this.lblInvo.Size = new System.Drawing.Size(0, 14);
            this.lblInvo.TabIndex = 1;
            // 
            // lblLevel
            // 
            this.lblLevel.AutoSize = true;
            this.lblLevel.ForeColor = System.Drawing.Color.Blue;
            this.lblLevel.Location = new System.Drawing.Point(244, 19);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(0, 14);
            this.lblLevel.TabIndex = 3;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(421, 19);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 14);
            this.lblStatus.TabIndex = 5;
            // 
            // lblApplyEmp
            // 
            this.lblApplyEmp.AutoSize = true;
            this.lblApplyEmp.Location = new System.Drawing.Point(75, 48);
            this.lblApplyEmp.Name = "lblApplyEmp";
            this.lblApplyEmp.Size = new System.Drawing.Size(0, 14);
            this.lblApplyEmp.TabIndex = 9;
            // 
            // lblApplyDate
            // 
            this.lblApplyDate.AutoSize = true;
            this.lblApplyDate.Location = new System.Drawing.Point(417, 48);
            this.lblApplyDate.Name = "lblApplyDate";
            this.lblApplyDate.Size = new System.Drawing.Size(0, 14);
            this.lblApplyDate.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(533, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 14);
            this.label7.TabIndex = 6;
            this.label7.Text = "发票总金额：";
            // 
            // lblTotalMny
            // 
            this.lblTotalMny.AutoSize = true;
            this.lblTotalMny.Location = new System.Drawing.Point(617, 19);
            this.lblTotalMny.Name = "lblTotalMny";
            this.lblTotalMny.Size = new System.Drawing.Size(0, 14);
            this.lblTotalMny.TabIndex = 7;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(223, 426);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(127, 38);
            this.btnRefresh.TabIndex = 15;
            this.btnRefresh.Text = "刷新(F5)";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthFunKey);
            // 
            // txtRemark
            // 
            this.txtRemark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtRemark.Location = new System.Drawing.Point(15, 97);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(731, 46);
            this.txtRemark.TabIndex = 19;
            this.txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthFunKey);
            // 
            // frmOpChargeReturnApply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(758, 476);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblTotalMny);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblApplyDate);
            this.Controls.Add(this.lblApplyEmp);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblLevel);
            this.Controls.Add(this.lblInvo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lsvComfirm);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOpChargeReturnApply";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "门诊发票退费申请单";
            this.Load += new System.EventHandler(this.frmOpChargeReturnComfirm_Load);
            this.Shown += new System.EventHandler(this.frmOpChargeReturnApply_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthFunKey);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lsvComfirm;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblInvo;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblApplyEmp;
        private System.Windows.Forms.Label lblApplyDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTotalMny;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TextBox txtRemark;
    }
}
