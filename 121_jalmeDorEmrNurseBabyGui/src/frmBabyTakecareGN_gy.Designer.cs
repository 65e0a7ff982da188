namespace jalmeDor.Emr.Nurse.Baby.Gui
{
    partial class frmBabyTakecareGN_gy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBabyTakecareGN_gy));
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtT = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtHR = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtR = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtFeedTime = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_txtStool = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtPee = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_txtSpew = new System.Windows.Forms.TextBox();
            this.m_txtTakecare = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSign = new System.Windows.Forms.TextBox();
            this.m_cmbsign = new System.Windows.Forms.Button();
            this.m_cmdOK = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_pnlNewBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_trvCreateDate
            // 
            this.m_trvCreateDate.LineColor = System.Drawing.Color.Black;
            this.m_trvCreateDate.Location = new System.Drawing.Point(113, -25);
            this.m_trvCreateDate.Size = new System.Drawing.Size(212, 22);
            this.m_trvCreateDate.Visible = false;
            // 
            // lblCreateDateTitle
            // 
            this.lblCreateDateTitle.Location = new System.Drawing.Point(15, 11);
            // 
            // m_dtpCreateDate
            // 
            this.m_dtpCreateDate.Location = new System.Drawing.Point(86, 8);
            // 
            // chkModifyWithoutMatk
            // 
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(448, -139);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Location = new System.Drawing.Point(10, -35);
            this.m_pnlNewBase.Size = new System.Drawing.Size(785, 23);
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(783, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 14);
            this.label1.TabIndex = 10000006;
            this.label1.Text = "T:";
            // 
            // m_txtT
            // 
            this.m_txtT.AccessibleDescription = "T";
            this.m_txtT.Location = new System.Drawing.Point(59, 39);
            this.m_txtT.Name = "m_txtT";
            this.m_txtT.Size = new System.Drawing.Size(67, 23);
            this.m_txtT.TabIndex = 10000007;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(151, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 10000008;
            this.label2.Text = "HR:";
            // 
            // m_txtHR
            // 
            this.m_txtHR.AccessibleDescription = "HR";
            this.m_txtHR.Location = new System.Drawing.Point(185, 39);
            this.m_txtHR.Name = "m_txtHR";
            this.m_txtHR.Size = new System.Drawing.Size(69, 23);
            this.m_txtHR.TabIndex = 10000009;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(266, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 14);
            this.label3.TabIndex = 10000010;
            this.label3.Text = "R:";
            // 
            // m_txtR
            // 
            this.m_txtR.AccessibleDescription = "R";
            this.m_txtR.Location = new System.Drawing.Point(298, 38);
            this.m_txtR.Name = "m_txtR";
            this.m_txtR.Size = new System.Drawing.Size(79, 23);
            this.m_txtR.TabIndex = 10000011;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(396, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 10000012;
            this.label4.Text = "喂养次数:";
            // 
            // m_txtFeedTime
            // 
            this.m_txtFeedTime.AccessibleDescription = "喂养次数";
            this.m_txtFeedTime.Location = new System.Drawing.Point(472, 39);
            this.m_txtFeedTime.Name = "m_txtFeedTime";
            this.m_txtFeedTime.Size = new System.Drawing.Size(79, 23);
            this.m_txtFeedTime.TabIndex = 10000013;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 14);
            this.label5.TabIndex = 10000014;
            this.label5.Text = "大便:";
            // 
            // m_txtStool
            // 
            this.m_txtStool.AccessibleDescription = "大便";
            this.m_txtStool.Location = new System.Drawing.Point(59, 73);
            this.m_txtStool.Name = "m_txtStool";
            this.m_txtStool.Size = new System.Drawing.Size(67, 23);
            this.m_txtStool.TabIndex = 10000015;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(137, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 14);
            this.label6.TabIndex = 10000016;
            this.label6.Text = "小便:";
            // 
            // m_txtPee
            // 
            this.m_txtPee.AccessibleDescription = "小便";
            this.m_txtPee.Location = new System.Drawing.Point(185, 74);
            this.m_txtPee.Name = "m_txtPee";
            this.m_txtPee.Size = new System.Drawing.Size(94, 23);
            this.m_txtPee.TabIndex = 10000017;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(299, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 14);
            this.label7.TabIndex = 10000018;
            this.label7.Text = "呕吐:";
            // 
            // m_txtSpew
            // 
            this.m_txtSpew.AccessibleDescription = "呕吐";
            this.m_txtSpew.Location = new System.Drawing.Point(341, 73);
            this.m_txtSpew.Name = "m_txtSpew";
            this.m_txtSpew.Size = new System.Drawing.Size(79, 23);
            this.m_txtSpew.TabIndex = 10000019;
            // 
            // m_txtTakecare
            // 
            this.m_txtTakecare.AccessibleDescription = "护理记录";
            this.m_txtTakecare.BackColor = System.Drawing.Color.White;
            this.m_txtTakecare.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTakecare.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtTakecare.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtTakecare.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtTakecare.Location = new System.Drawing.Point(32, 148);
            this.m_txtTakecare.m_BlnIgnoreUserInfo = false;
            this.m_txtTakecare.m_BlnPartControl = false;
            this.m_txtTakecare.m_BlnReadOnly = false;
            this.m_txtTakecare.m_BlnUnderLineDST = false;
            this.m_txtTakecare.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtTakecare.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtTakecare.m_IntCanModifyTime = 6;
            this.m_txtTakecare.m_IntPartControlLength = 0;
            this.m_txtTakecare.m_IntPartControlStartIndex = 0;
            this.m_txtTakecare.m_StrUserID = "";
            this.m_txtTakecare.m_StrUserName = "";
            this.m_txtTakecare.MaxLength = 8000;
            this.m_txtTakecare.Name = "m_txtTakecare";
            this.m_txtTakecare.Size = new System.Drawing.Size(491, 82);
            this.m_txtTakecare.TabIndex = 10000075;
            this.m_txtTakecare.Text = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 119);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 14);
            this.label8.TabIndex = 10000076;
            this.label8.Text = "护理记录:";
            // 
            // txtSign
            // 
            this.txtSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSign.Enabled = false;
            this.txtSign.Location = new System.Drawing.Point(189, 252);
            this.txtSign.Name = "txtSign";
            this.txtSign.Size = new System.Drawing.Size(157, 23);
            this.txtSign.TabIndex = 10000080;
            // 
            // m_cmbsign
            // 
            this.m_cmbsign.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmbsign.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmbsign.Location = new System.Drawing.Point(121, 248);
            this.m_cmbsign.Name = "m_cmbsign";
            this.m_cmbsign.Size = new System.Drawing.Size(64, 32);
            this.m_cmbsign.TabIndex = 10000079;
            this.m_cmbsign.Text = "签名";
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOK.Location = new System.Drawing.Point(366, 248);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(64, 32);
            this.m_cmdOK.TabIndex = 10000077;
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.Location = new System.Drawing.Point(459, 248);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(64, 32);
            this.m_cmdCancel.TabIndex = 10000078;
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // frmBabyTakecareGN_gy
            // 
            this.AccessibleDescription = "新生儿护理记录";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(561, 295);
            this.Controls.Add(this.txtSign);
            this.Controls.Add(this.m_cmbsign);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.m_txtTakecare);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.m_txtSpew);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.m_txtPee);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_txtStool);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.m_txtFeedTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_txtR);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_txtHR);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_txtT);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBabyTakecareGN_gy";
            this.Text = "新生儿护理";
            this.Load += new System.EventHandler(this.frmBadySectLyBirthNurseRecord_GDRec_Load_1);
            this.Controls.SetChildIndex(this.m_txtT, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.m_dtpCreateDate, 0);
            this.Controls.SetChildIndex(this.lblCreateDateTitle, 0);
            this.Controls.SetChildIndex(this.m_trvCreateDate, 0);
            this.Controls.SetChildIndex(this.m_cmdModifyPatientInfo, 0);
            this.Controls.SetChildIndex(this.m_pnlNewBase, 0);
            this.Controls.SetChildIndex(this.chkModifyWithoutMatk, 0);
            this.Controls.SetChildIndex(this.m_txtHR, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.m_txtR, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.m_txtFeedTime, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.m_txtStool, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.m_txtPee, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.m_txtSpew, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.m_txtTakecare, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.m_cmdCancel, 0);
            this.Controls.SetChildIndex(this.m_cmdOK, 0);
            this.Controls.SetChildIndex(this.m_cmbsign, 0);
            this.Controls.SetChildIndex(this.txtSign, 0);
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtT;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_txtHR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_txtR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox m_txtFeedTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox m_txtStool;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox m_txtPee;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox m_txtSpew;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtTakecare;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSign;
        private System.Windows.Forms.Button m_cmbsign;
        private System.Windows.Forms.Button m_cmdOK;
        private System.Windows.Forms.Button m_cmdCancel;
    }
}
