namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    partial class frmInHjalririaMainRecord_lormedex
    {

        /// <summary>
        /// 设置初始化
        /// </summary>
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInHjalririaMainRecord_lormedex));
            //
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(45, 62);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(119, 14);
            this.label33.TabIndex = 10000156;
            this.label33.Text = "非手术治疗项目费";
            // 
            // lblTotalAmt
            // 
            this.lblTotalAmt.AutoSize = true;
            this.lblTotalAmt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalAmt.Location = new System.Drawing.Point(31, 2);
            this.lblTotalAmt.Name = "lblTotalAmt";
            this.lblTotalAmt.Size = new System.Drawing.Size(133, 14);
            this.lblTotalAmt.TabIndex = 10000152;
            this.lblTotalAmt.Text = "住院费用总计（元）";
            // 
            // lblOtherAmt1
            // 
            this.lblOtherAmt1.AutoSize = true;
            this.lblOtherAmt1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOtherAmt1.Location = new System.Drawing.Point(650, 22);
            this.lblOtherAmt1.Name = "lblOtherAmt1";
            this.lblOtherAmt1.Size = new System.Drawing.Size(63, 14);
            this.lblOtherAmt1.TabIndex = 10000155;
            this.lblOtherAmt1.Text = "其他费用";
            // 
            // txtNurseAmt
            // 
            this.txtNurseAmt.BackColor = System.Drawing.Color.White;
            this.txtNurseAmt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNurseAmt.ForeColor = System.Drawing.Color.Black;
            this.txtNurseAmt.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtNurseAmt.Location = new System.Drawing.Point(535, 19);
            this.txtNurseAmt.m_BlnIgnoreUserInfo = false;
            this.txtNurseAmt.m_BlnPartControl = false;
            this.txtNurseAmt.m_BlnReadOnly = false;
            this.txtNurseAmt.m_BlnUnderLineDST = false;
            this.txtNurseAmt.m_ClrDST = System.Drawing.Color.Red;
            this.txtNurseAmt.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtNurseAmt.m_IntCanModifyTime = 6;
            this.txtNurseAmt.m_IntPartControlLength = 0;
            this.txtNurseAmt.m_IntPartControlStartIndex = 0;
            this.txtNurseAmt.m_StrUserID = "";
            this.txtNurseAmt.m_StrUserName = "";
            this.txtNurseAmt.MaxLength = 50;
            this.txtNurseAmt.Multiline = false;
            this.txtNurseAmt.Name = "txtNurseAmt";
            this.txtNurseAmt.Size = new System.Drawing.Size(64, 20);
            this.txtNurseAmt.TabIndex = 10000148;
            this.txtNurseAmt.Text = "";
            // 
            // lblSelfPay
            // 
            this.lblSelfPay.AutoSize = true;
            this.lblSelfPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelfPay.Location = new System.Drawing.Point(267, 2);
            this.lblSelfPay.Name = "lblSelfPay";
            this.lblSelfPay.Size = new System.Drawing.Size(84, 14);
            this.lblSelfPay.TabIndex = 10000153;
            this.lblSelfPay.Text = "自 付 金 额";
            // 
            // lblNurseAmt
            // 
            this.lblNurseAmt.AutoSize = true;
            this.lblNurseAmt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNurseAmt.Location = new System.Drawing.Point(459, 22);
            this.lblNurseAmt.Name = "lblNurseAmt";
            this.lblNurseAmt.Size = new System.Drawing.Size(77, 14);
            this.lblNurseAmt.TabIndex = 10000154;
            this.lblNurseAmt.Text = "护  理  费";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(103, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 597;
            this.label8.Text = "附属诊断";
            this.label8.Visible = false;
            // 
            // m_txtICDofSubsidiaryDiagnosis
            // 
            this.m_txtICDofSubsidiaryDiagnosis.AccessibleDescription = "附属诊断ICD码";
            this.m_txtICDofSubsidiaryDiagnosis.BackColor = System.Drawing.Color.White;
            this.m_txtICDofSubsidiaryDiagnosis.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtICDofSubsidiaryDiagnosis.ForeColor = System.Drawing.Color.Black;
            this.m_txtICDofSubsidiaryDiagnosis.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtICDofSubsidiaryDiagnosis.Location = new System.Drawing.Point(507, 51);
            this.m_txtICDofSubsidiaryDiagnosis.m_BlnIgnoreUserInfo = false;
            this.m_txtICDofSubsidiaryDiagnosis.m_BlnPartControl = false;
            this.m_txtICDofSubsidiaryDiagnosis.m_BlnReadOnly = false;
            this.m_txtICDofSubsidiaryDiagnosis.m_BlnUnderLineDST = false;
            this.m_txtICDofSubsidiaryDiagnosis.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtICDofSubsidiaryDiagnosis.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtICDofSubsidiaryDiagnosis.m_IntCanModifyTime = 6;
            this.m_txtICDofSubsidiaryDiagnosis.m_IntPartControlLength = 0;
            this.m_txtICDofSubsidiaryDiagnosis.m_IntPartControlStartIndex = 0;
            this.m_txtICDofSubsidiaryDiagnosis.m_StrUserID = "";
            this.m_txtICDofSubsidiaryDiagnosis.m_StrUserName = "";
            this.m_txtICDofSubsidiaryDiagnosis.MaxLength = 8000;
            this.m_txtICDofSubsidiaryDiagnosis.Multiline = false;
            this.m_txtICDofSubsidiaryDiagnosis.Name = "m_txtICDofSubsidiaryDiagnosis";
            this.m_txtICDofSubsidiaryDiagnosis.Size = new System.Drawing.Size(93, 24);
            this.m_txtICDofSubsidiaryDiagnosis.TabIndex = 3;
            this.m_txtICDofSubsidiaryDiagnosis.Text = "";
            this.m_txtICDofSubsidiaryDiagnosis.Visible = false;
            this.m_txtICDofSubsidiaryDiagnosis.TextChanged += new System.EventHandler(this.txtICD_10OfMain_TextChanged);
            this.m_txtICDofSubsidiaryDiagnosis.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.m_txtICDofSubsidiaryDiagnosis.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // m_txtSubsidiaryDiagnosis
            // 
            this.m_txtSubsidiaryDiagnosis.AccessibleDescription = "附属诊断";
            this.m_txtSubsidiaryDiagnosis.BackColor = System.Drawing.Color.White;
            this.m_txtSubsidiaryDiagnosis.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtSubsidiaryDiagnosis.ForeColor = System.Drawing.Color.Black;
            this.m_txtSubsidiaryDiagnosis.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtSubsidiaryDiagnosis.Location = new System.Drawing.Point(182, 51);
            this.m_txtSubsidiaryDiagnosis.m_BlnIgnoreUserInfo = false;
            this.m_txtSubsidiaryDiagnosis.m_BlnPartControl = false;
            this.m_txtSubsidiaryDiagnosis.m_BlnReadOnly = false;
            this.m_txtSubsidiaryDiagnosis.m_BlnUnderLineDST = false;
            this.m_txtSubsidiaryDiagnosis.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtSubsidiaryDiagnosis.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtSubsidiaryDiagnosis.m_IntCanModifyTime = 6;
            this.m_txtSubsidiaryDiagnosis.m_IntPartControlLength = 0;
            this.m_txtSubsidiaryDiagnosis.m_IntPartControlStartIndex = 0;
            this.m_txtSubsidiaryDiagnosis.m_StrUserID = "";
            this.m_txtSubsidiaryDiagnosis.m_StrUserName = "";
            this.m_txtSubsidiaryDiagnosis.MaxLength = 8000;
            this.m_txtSubsidiaryDiagnosis.Multiline = false;
            this.m_txtSubsidiaryDiagnosis.Name = "m_txtSubsidiaryDiagnosis";
            this.m_txtSubsidiaryDiagnosis.Size = new System.Drawing.Size(242, 24);
            this.m_txtSubsidiaryDiagnosis.TabIndex = 0;
            this.m_txtSubsidiaryDiagnosis.Text = "";
            this.m_txtSubsidiaryDiagnosis.Visible = false;
            this.m_txtSubsidiaryDiagnosis.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.m_txtSubsidiaryDiagnosis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosis_KeyDown);
            this.m_txtSubsidiaryDiagnosis.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // m_lblQueryTips
            // 
            this.m_lblQueryTips.AutoSize = true;
            this.m_lblQueryTips.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_lblQueryTips.Location = new System.Drawing.Point(10, 68);
            this.m_lblQueryTips.Name = "m_lblQueryTips";
            this.m_lblQueryTips.Size = new System.Drawing.Size(119, 14);
            this.m_lblQueryTips.TabIndex = 1000000001;
            this.m_lblQueryTips.Text = "按F9显示查询编码";
            this.m_lblQueryTips.Visible = false;
            // 
            // m_cmdCommit
            //  提交按钮设置 
            // 
            this.m_cmdCommit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdCommit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCommit.Location = new System.Drawing.Point(636, 30);
            this.m_cmdCommit.Name = "m_cmdCommit";
            this.m_cmdCommit.Size = new System.Drawing.Size(64, 28);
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
            // frmInHjalririaMainRecord_lormedex
            // 
            this.AccessibleDescription = "住 院 病 案 首 页";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(873, 714);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.m_lblQueryTips);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmInHjalririaMainRecord_lormedex";
            this.Text = "中医住院病案首页";
            this.Load += new System.EventHandler(this.frmInHjalririaMainRecord_cydavan_Load);
            this.Controls.SetChildIndex(this.m_lblQueryTips, 0);
            this.Controls.SetChildIndex(this.tabControl2, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.m_pnlNewBase, 0);
            this.Controls.SetChildIndex(this.m_cmdModifyPatientInfo, 0);
            this.Controls.SetChildIndex(this.chkModifyWithoutMatk, 0);
            this.m_pnlNewBase.ResumeLayout(false);
            this.m_pnlNewBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgOperation)).EndInit();
            this.gpbLine3.ResumeLayout(false);
            this.gpbLine3.PerformLayout();
            this.m_grbSingleDiseaseType.ResumeLayout(false);
            this.gpbCorpseCheck.ResumeLayout(false);
            this.gpbBloodRh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgChangeDept2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel48.ResumeLayout(false);
            this.panel48.PerformLayout();
            this.m_gbFenxing.ResumeLayout(false);
            this.panel47.ResumeLayout(false);
            this.panel47.PerformLayout();
            this.panel46.ResumeLayout(false);
            this.panel46.PerformLayout();
            this.panel45.ResumeLayout(false);
            this.panel45.PerformLayout();
            this.panel44.ResumeLayout(false);
            this.panel44.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDiagnosis3zhongyi)).EndInit();
            this.gpbQuality.ResumeLayout(false);
            this.m_grpAccordWithDiagnosisTitle.ResumeLayout(false);
            this.m_grpAccordWithDiagnosisTitle.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpbSensitive.ResumeLayout(false);
            this.gpbSensitive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDiagnosis3)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgChemotherapy)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.gpbChemotherapyRule.ResumeLayout(false);
            this.gpbChemotherapyMode.ResumeLayout(false);
            this.m_gbM.ResumeLayout(false);
            this.m_gbN.ResumeLayout(false);
            this.m_gbT.ResumeLayout(false);
            this.m_gbZhongliu.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
