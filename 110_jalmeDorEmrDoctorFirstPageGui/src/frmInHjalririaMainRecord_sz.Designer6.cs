/*
 * Finishes form setup: read-only fee boxes, labels and buttons are configured, then suspended
 * layouts resume.
 */
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
	public partial class frmInHjalririaMainRecord_sz : jalmeDor.Emr.Base.Gui.frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction
	{
	    private void InitializeComponentPart6()
	    {
	        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInHjalririaMainRecord_sz));
            this.label22.Size = new System.Drawing.Size(91, 14);
            this.label22.TabIndex = 10000053;
            this.label22.Text = "实验室诊断费";
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(250, 193);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 14);
            this.label21.TabIndex = 10000053;
            this.label21.Text = "病理诊断费";
            // 
            // txtSelfPay
            // 
            this.txtSelfPay.BackColor = System.Drawing.Color.White;
            this.txtSelfPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSelfPay.ForeColor = System.Drawing.Color.Black;
            this.txtSelfPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSelfPay.Location = new System.Drawing.Point(331,10  );
            this.txtSelfPay.m_BlnIgnoreUserInfo = false;
            this.txtSelfPay.m_BlnPartControl = false;
            this.txtSelfPay.m_BlnReadOnly = true;
            this.txtSelfPay.m_BlnUnderLineDST = false;
            this.txtSelfPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtSelfPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSelfPay.m_IntCanModifyTime = 6;
            this.txtSelfPay.m_IntPartControlLength = 0;
            this.txtSelfPay.m_IntPartControlStartIndex = 0;
            this.txtSelfPay.m_StrUserID = "";
            this.txtSelfPay.m_StrUserName = "";
            this.txtSelfPay.MaxLength = 50;
            this.txtSelfPay.Multiline = false;
            this.txtSelfPay.Name = "txtSelfPay";
            this.txtSelfPay.ReadOnly = true;
            this.txtSelfPay.Size = new System.Drawing.Size(64, 20);
            this.txtSelfPay.TabIndex = 10000052;
            this.txtSelfPay.Text = "";
            this.txtSelfPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtNormalServPay
            // 
            this.txtNormalServPay.BackColor = System.Drawing.Color.White;
            this.txtNormalServPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNormalServPay.ForeColor = System.Drawing.Color.Black;
            this.txtNormalServPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtNormalServPay.Location = new System.Drawing.Point(509, 10);
            this.txtNormalServPay.m_BlnIgnoreUserInfo = false;
            this.txtNormalServPay.m_BlnPartControl = false;
            this.txtNormalServPay.m_BlnReadOnly = true;
            this.txtNormalServPay.m_BlnUnderLineDST = false;
            this.txtNormalServPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtNormalServPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtNormalServPay.m_IntCanModifyTime = 6;
            this.txtNormalServPay.m_IntPartControlLength = 0;
            this.txtNormalServPay.m_IntPartControlStartIndex = 0;
            this.txtNormalServPay.m_StrUserID = "";
            this.txtNormalServPay.m_StrUserName = "";
            this.txtNormalServPay.MaxLength = 50;
            this.txtNormalServPay.Multiline = false;
            this.txtNormalServPay.Name = "txtNormalServPay";
            this.txtNormalServPay.ReadOnly = true;
            this.txtNormalServPay.Size = new System.Drawing.Size(64, 20);
            this.txtNormalServPay.TabIndex = 10000052;
            this.txtNormalServPay.Text = "";
            txtNormalServPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtNormalOprationPay
            // 
            this.txtNormalOprationPay.BackColor = System.Drawing.Color.White;
            this.txtNormalOprationPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNormalOprationPay.ForeColor = System.Drawing.Color.Black;
            this.txtNormalOprationPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtNormalOprationPay.Location = new System.Drawing.Point(676, 8);
            this.txtNormalOprationPay.m_BlnIgnoreUserInfo = false;
            this.txtNormalOprationPay.m_BlnPartControl = false;
            this.txtNormalOprationPay.m_BlnReadOnly = true;
            this.txtNormalOprationPay.m_BlnUnderLineDST = false;
            this.txtNormalOprationPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtNormalOprationPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtNormalOprationPay.m_IntCanModifyTime = 6;
            this.txtNormalOprationPay.m_IntPartControlLength = 0;
            this.txtNormalOprationPay.m_IntPartControlStartIndex = 0;
            this.txtNormalOprationPay.m_StrUserID = "";
            this.txtNormalOprationPay.m_StrUserName = "";
            this.txtNormalOprationPay.MaxLength = 50;
            this.txtNormalOprationPay.Multiline = false;
            this.txtNormalOprationPay.Name = "txtNormalOprationPay";
            this.txtNormalOprationPay.ReadOnly = true;
            this.txtNormalOprationPay.Size = new System.Drawing.Size(64, 20);
            this.txtNormalOprationPay.TabIndex = 10000052;
            this.txtNormalOprationPay.Text = "";
            txtNormalOprationPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);

            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(572, 13);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(105, 14);
            this.label20.TabIndex = 10000050;
            this.label20.Text = "一般治疗操作费";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(406, 13);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(105, 14);
            this.label19.TabIndex = 10000050;
            this.label19.Text = "一般医疗服务费";

			// m_dtpCreateDate
			// 
			this.m_dtpCreateDate.CustomFormat = "yyyy年MM月dd日 HH:mm";
            this.m_dtpCreateDate.Enabled = false;
			this.m_dtpCreateDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.m_dtpCreateDate.Location = new System.Drawing.Point(83, 353);
			this.m_dtpCreateDate.Name = "m_dtpCreateDate";
			this.m_dtpCreateDate.Size = new System.Drawing.Size(176, 23);
			this.m_dtpCreateDate.TabIndex = 10000048;
            this.label12.AutoSize = true;
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(6, 360);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(77, 14);
			this.label12.TabIndex = 10000047;
			this.label12.Text = "记录时间：";

            this.m_grbSingleDiseaseType.Controls.Add(this.m_rdbSingleDiseaseTypeN);
            this.m_grbSingleDiseaseType.Controls.Add(this.m_rdbSingleDiseaseTypeY);
            this.m_grbSingleDiseaseType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_grbSingleDiseaseType.Location = new System.Drawing.Point(266, 244);
            this.m_grbSingleDiseaseType.Name = "m_grbSingleDiseaseType";
            this.m_grbSingleDiseaseType.Size = new System.Drawing.Size(94, 37);
            this.m_grbSingleDiseaseType.TabIndex = 10000046;
            this.m_grbSingleDiseaseType.TabStop = false;
            
            this.m_rdbSingleDiseaseTypeN.AccessibleDescription = "是否单病种>>否";
                        this.m_rdbSingleDiseaseTypeN.Checked = true;
            this.m_rdbSingleDiseaseTypeN.Location = new System.Drawing.Point(48, 8);
            this.m_rdbSingleDiseaseTypeN.Name = "m_rdbSingleDiseaseTypeN";
            this.m_rdbSingleDiseaseTypeN.Size = new System.Drawing.Size(56, 24);
            this.m_rdbSingleDiseaseTypeN.TabIndex = 1;
            this.m_rdbSingleDiseaseTypeN.TabStop = true;
            this.m_rdbSingleDiseaseTypeN.Text = "否";
            this.m_rdbSingleDiseaseTypeN.CheckedChanged += new System.EventHandler(this.m_rdbSingleDiseaseType_CheckedChanged);
            // 
            // m_rdbSingleDiseaseTypeY
            // 
            this.m_rdbSingleDiseaseTypeY.AccessibleDescription = "是否单病种>>是";
            this.m_rdbSingleDiseaseTypeY.Location = new System.Drawing.Point(5, 8);
            this.m_rdbSingleDiseaseTypeY.Name = "m_rdbSingleDiseaseTypeY";
            this.m_rdbSingleDiseaseTypeY.Size = new System.Drawing.Size(56, 24);
            this.m_rdbSingleDiseaseTypeY.TabIndex = 0;
            this.m_rdbSingleDiseaseTypeY.Text = "是";
            this.m_rdbSingleDiseaseTypeY.CheckedChanged += new System.EventHandler(this.m_rdbSingleDiseaseType_CheckedChanged);

            // 
            // m_txtSign
            // 
            this.m_txtSign.AccessibleDescription = "";
			this.m_txtSign.Location = new System.Drawing.Point(567, 354);
			this.m_txtSign.Name = "m_txtSign";
			this.m_txtSign.ReadOnly = true;
			this.m_txtSign.Size = new System.Drawing.Size(179, 23);
			this.m_txtSign.TabIndex = 10000045;
			this.m_txtSign.Visible = false;
			// 
			// m_cmdSign
			// 
			this.m_cmdSign.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.m_cmdSign.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_cmdSign.Location = new System.Drawing.Point(495, 355);
			this.m_cmdSign.Name = "m_cmdSign";
			this.m_cmdSign.Size = new System.Drawing.Size(72, 24);
			this.m_cmdSign.TabIndex = 10000044;
			this.m_cmdSign.Text = "签名:";
			this.m_cmdSign.UseVisualStyleBackColor = false;
			this.m_cmdSign.Visible = false;
            this.txtPhysicalTherapyPay.AccessibleDescription = "临床物理治疗费";
            this.txtPhysicalTherapyPay.BackColor = System.Drawing.Color.White;
            this.txtPhysicalTherapyPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPhysicalTherapyPay.ForeColor = System.Drawing.Color.Black;
            this.txtPhysicalTherapyPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPhysicalTherapyPay.Location = new System.Drawing.Point(509, 62);
            this.txtPhysicalTherapyPay.m_BlnIgnoreUserInfo = false;
            this.txtPhysicalTherapyPay.m_BlnPartControl = false;
            this.txtPhysicalTherapyPay.m_BlnReadOnly = true;
            this.txtPhysicalTherapyPay.m_BlnUnderLineDST = false;
            this.txtPhysicalTherapyPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtPhysicalTherapyPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtPhysicalTherapyPay.m_IntCanModifyTime = 6;
            this.txtPhysicalTherapyPay.m_IntPartControlLength = 0;
            this.txtPhysicalTherapyPay.m_IntPartControlStartIndex = 0;
            this.txtPhysicalTherapyPay.m_StrUserID = "";
            this.txtPhysicalTherapyPay.m_StrUserName = "";
            this.txtPhysicalTherapyPay.MaxLength = 50;
            this.txtPhysicalTherapyPay.Multiline = false;
            this.txtPhysicalTherapyPay.Name = "txtPhysicalTherapyPay";
            this.txtPhysicalTherapyPay.ReadOnly = true;
            this.txtPhysicalTherapyPay.Size = new System.Drawing.Size(64, 20);
            this.txtPhysicalTherapyPay.TabIndex = 17;
            this.txtPhysicalTherapyPay.Text = "";
            this.txtPhysicalTherapyPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtNonSurgTreatPay
            // 
            this.txtNonSurgTreatPay.BackColor = System.Drawing.Color.White;
            this.txtNonSurgTreatPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNonSurgTreatPay.ForeColor = System.Drawing.Color.Black;
            this.txtNonSurgTreatPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtNonSurgTreatPay.Location = new System.Drawing.Point(331, 62);
            this.txtNonSurgTreatPay.m_BlnIgnoreUserInfo = false;
            this.txtNonSurgTreatPay.m_BlnPartControl = false;
            this.txtNonSurgTreatPay.m_BlnReadOnly = true;
            this.txtNonSurgTreatPay.m_BlnUnderLineDST = false;
            this.txtNonSurgTreatPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtNonSurgTreatPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtNonSurgTreatPay.m_IntCanModifyTime = 6;
            this.txtNonSurgTreatPay.m_IntPartControlLength = 0;
            this.txtNonSurgTreatPay.m_IntPartControlStartIndex = 0;
            this.txtNonSurgTreatPay.m_StrUserID = "";
            this.txtNonSurgTreatPay.m_StrUserName = "";
            this.txtNonSurgTreatPay.MaxLength = 50;
            this.txtNonSurgTreatPay.Multiline = false;
            this.txtNonSurgTreatPay.Name = "txtNonSurgTreatPay";
            this.txtNonSurgTreatPay.ReadOnly = true;
            this.txtNonSurgTreatPay.Size = new System.Drawing.Size(64, 20);
            this.txtNonSurgTreatPay.TabIndex = 17;
            this.txtNonSurgTreatPay.Text = "";
            this.txtNonSurgTreatPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtZhongcaoyaoAmt
            // 
            this.txtZhongcaoyaoAmt.AccessibleDescription = "中草药费";
            this.txtZhongcaoyaoAmt.BackColor = System.Drawing.Color.White;
            this.txtZhongcaoyaoAmt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZhongcaoyaoAmt.ForeColor = System.Drawing.Color.Black;
            this.txtZhongcaoyaoAmt.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZhongcaoyaoAmt.Location = new System.Drawing.Point(677, 112);
            this.txtZhongcaoyaoAmt.m_BlnIgnoreUserInfo = false;
            this.txtZhongcaoyaoAmt.m_BlnPartControl = false;
            this.txtZhongcaoyaoAmt.m_BlnReadOnly = true;
            this.txtZhongcaoyaoAmt.m_BlnUnderLineDST = false;
            this.txtZhongcaoyaoAmt.m_ClrDST = System.Drawing.Color.Red;
            this.txtZhongcaoyaoAmt.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZhongcaoyaoAmt.m_IntCanModifyTime = 6;
            this.txtZhongcaoyaoAmt.m_IntPartControlLength = 0;
            this.txtZhongcaoyaoAmt.m_IntPartControlStartIndex = 0;
            this.txtZhongcaoyaoAmt.m_StrUserID = "";
            this.txtZhongcaoyaoAmt.m_StrUserName = "";
            this.txtZhongcaoyaoAmt.MaxLength = 50;
            this.txtZhongcaoyaoAmt.Multiline = false;
            this.txtZhongcaoyaoAmt.Name = "txtZhongcaoyaoAmt";
            this.txtZhongcaoyaoAmt.ReadOnly = true;
            this.txtZhongcaoyaoAmt.Size = new System.Drawing.Size(64, 20);
            this.txtZhongcaoyaoAmt.TabIndex = 17;
            this.txtZhongcaoyaoAmt.Text = "";
            this.txtZhongcaoyaoAmt.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(406, 63);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(105, 14);
            this.label26.TabIndex = 29120;
            this.label26.Text = "临床物理治疗费";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(208, 63);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(119, 14);
            this.label25.TabIndex = 29120;
            this.label25.Text = "非手术治疗项目费";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label35.Location = new System.Drawing.Point(611, 113);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(63, 14);
            this.label35.TabIndex = 29120;
            this.label35.Text = "中草药费";

            this.label18.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(14, 434);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(732, 21);
            this.label18.TabIndex = 29206;
            this.label18.Text = "（二）凡可由医院信息系统提供住院费用清单的，住院病案首页中可不填写“住院费用”。";

            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(219, 258);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 14);
            this.label6.TabIndex = 29142;
            this.label6.Text = "单病种";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

	        this.m_lblQueryTips.AutoSize = true;
            this.m_lblQueryTips.ForeColor = System.Drawing.SystemColors.ActiveCaption;
	        this.m_lblQueryTips.Location = new System.Drawing.Point(9, 598);
	        this.m_lblQueryTips.Name = "m_lblQueryTips";
	        this.m_lblQueryTips.Size = new System.Drawing.Size(119, 14);
	        this.m_lblQueryTips.TabIndex = 1000000001;
	        this.m_lblQueryTips.Text = "按F9显示查询编码";
	        this.m_lblQueryTips.Visible = false;
            // 
	        // m_cmdCommit
	        // 
	        this.m_cmdCommit.BackColor = System.Drawing.Color.FromArgb(0, 0xec, 0xe9, 0xd8);
	        this.m_cmdCommit.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0x86)));
	        this.m_cmdCommit.Location = new System.Drawing.Point(0x27c, 30);
	        this.m_cmdCommit.Name = "m_cmdCommit";
	        this.m_cmdCommit.Size = new System.Drawing.Size(0x40, 0x1c);
	        this.m_cmdCommit.TabIndex = 1000000000;
	        this.m_cmdCommit.Text = "提交";
	        this.m_cmdCommit.UseVisualStyleBackColor = false;
	        this.m_cmdCommit.Visible = false;
	        this.m_cmdCommit.Click += new System.EventHandler(this.m_cmdCommit_Click);
	        // 
	        // button1
	        // 
	        this.button1.Location = new System.Drawing.Point(-9, 120);
	        this.button1.Name = "button1";
	        this.button1.Size = new System.Drawing.Size(0, 0);
	        this.button1.TabIndex = 29066;
	        this.button1.Text = "button1";
	        this.button1.UseVisualStyleBackColor = true;
	        // 
	        // m_timShowTips
	        // 
	        this.m_timShowTips.Interval = 500;
	        this.m_timShowTips.Tick += new System.EventHandler(this.m_timShowTips_Tick);

			// 
			// frmInHjalririaMainRecord_sz
			// 
			this.AccessibleDescription = "住 院 病 案 首 页";
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(873, 666);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.m_lblQueryTips);
            this.Controls.Add( this.txtPatientHistoryNO );
            this.Controls.Add(this.tabControl2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmInHjalririaMainRecord_sz";
			this.Text = "住院病案首页";
			this.Load += new System.EventHandler(this.frmInHjalririaMainRecord_sz_Load);
            this.Controls.SetChildIndex(this.tabControl2, 0);
            this.Controls.SetChildIndex(this.txtPatientHistoryNO, 0);
            this.Controls.SetChildIndex(this.m_lblQueryTips, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.m_pnlNewBase, 0);
            this.Controls.SetChildIndex( this.m_cmdModifyPatientInfo, 0 );
            this.Controls.SetChildIndex( this.chkModifyWithoutMatk, 0 );
            this.m_pnlNewBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgChangeDept2)).EndInit();
            this.gpbQuality.ResumeLayout(false);
			this.gpbCorpseCheck.ResumeLayout(false);
            this.gpbCorpseCheck.PerformLayout();
            this.gpbBloodRh.ResumeLayout(false);
            this.m_grpAccordWithDiagnosisTitle.ResumeLayout(false);
            this.m_grpAccordWithDiagnosisTitle.PerformLayout();
            this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
			this.tabControl2.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
			this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
			this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpbSensitive.ResumeLayout(false);
            this.gpbSensitive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDiagnosis3)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();

            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.m_grbSingleDiseaseType.ResumeLayout(false);

			this.ResumeLayout(false);
			this.PerformLayout();
	    }
	}
}
