namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_cydavan : jalmeDor.Emr.Base.Gui.frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction
    {

        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInHjalririaMainRecord_cydavan));

            this.txtNormalOprationPay.TabIndex = 10000162;
            this.txtNormalOprationPay.Text = "";

            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(246, 22);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(105, 14);
            this.label30.TabIndex = 10000158;
            this.label30.Text = "一般治疗操作费";
            
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(432, 2);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(105, 14);
            this.label31.TabIndex = 10000159;
            this.label31.Text = "一般医疗服务费";
            // 
            // txtTotalAmt
            // 
            this.txtTotalAmt.BackColor = System.Drawing.Color.White;
            this.txtTotalAmt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTotalAmt.ForeColor = System.Drawing.Color.Black;
            this.txtTotalAmt.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtTotalAmt.Location = new System.Drawing.Point(164, -1);
            this.txtTotalAmt.m_BlnIgnoreUserInfo = false;
            this.txtTotalAmt.m_BlnPartControl = false;
            this.txtTotalAmt.m_BlnReadOnly = true;
            this.txtTotalAmt.m_BlnUnderLineDST = false;
            this.txtTotalAmt.m_ClrDST = System.Drawing.Color.Red;
            this.txtTotalAmt.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtTotalAmt.m_IntCanModifyTime = 6;
            this.txtTotalAmt.m_IntPartControlLength = 0;
            this.txtTotalAmt.m_IntPartControlStartIndex = 0;
            this.txtTotalAmt.m_StrUserID = "";
            this.txtTotalAmt.m_StrUserName = "";
            this.txtTotalAmt.MaxLength = 50;
            this.txtTotalAmt.Multiline = false;
            this.txtTotalAmt.Name = "txtTotalAmt";
            this.txtTotalAmt.ReadOnly = true;
            this.txtTotalAmt.Size = new System.Drawing.Size(64, 20);
            this.txtTotalAmt.TabIndex = 10000147;
            this.txtTotalAmt.Text = "";
            // 
            // txtPhysicalTherapyPay
            // 
            this.txtPhysicalTherapyPay.AccessibleDescription = "临床物理治疗费";
            this.txtPhysicalTherapyPay.BackColor = System.Drawing.Color.White;
            this.txtPhysicalTherapyPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPhysicalTherapyPay.ForeColor = System.Drawing.Color.Black;
            this.txtPhysicalTherapyPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPhysicalTherapyPay.Location = new System.Drawing.Point(357, 59);
            this.txtPhysicalTherapyPay.m_BlnIgnoreUserInfo = false;
            this.txtPhysicalTherapyPay.m_BlnPartControl = false;
            this.txtPhysicalTherapyPay.m_BlnReadOnly = false;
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
            this.txtPhysicalTherapyPay.Size = new System.Drawing.Size(64, 20);
            this.txtPhysicalTherapyPay.TabIndex = 10000149;
            this.txtPhysicalTherapyPay.Text = "";
            // 
            // txtNonSurgTreatPay
            // 
            this.txtNonSurgTreatPay.BackColor = System.Drawing.Color.White;
            this.txtNonSurgTreatPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNonSurgTreatPay.ForeColor = System.Drawing.Color.Black;
            this.txtNonSurgTreatPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtNonSurgTreatPay.Location = new System.Drawing.Point(164, 59);
            this.txtNonSurgTreatPay.m_BlnIgnoreUserInfo = false;
            this.txtNonSurgTreatPay.m_BlnPartControl = false;
            this.txtNonSurgTreatPay.m_BlnReadOnly = false;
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
            this.txtNonSurgTreatPay.Size = new System.Drawing.Size(64, 20);
            this.txtNonSurgTreatPay.TabIndex = 10000150;
            this.txtNonSurgTreatPay.Text = "";
            // 
            // txtOtherAmt1
            // 
            this.txtOtherAmt1.BackColor = System.Drawing.Color.White;
            this.txtOtherAmt1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOtherAmt1.ForeColor = System.Drawing.Color.Black;
            this.txtOtherAmt1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOtherAmt1.Location = new System.Drawing.Point(712, 19);
            this.txtOtherAmt1.m_BlnIgnoreUserInfo = false;
            this.txtOtherAmt1.m_BlnPartControl = false;
            this.txtOtherAmt1.m_BlnReadOnly = false;
            this.txtOtherAmt1.m_BlnUnderLineDST = false;
            this.txtOtherAmt1.m_ClrDST = System.Drawing.Color.Red;
            this.txtOtherAmt1.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtOtherAmt1.m_IntCanModifyTime = 6;
            this.txtOtherAmt1.m_IntPartControlLength = 0;
            this.txtOtherAmt1.m_IntPartControlStartIndex = 0;
            this.txtOtherAmt1.m_StrUserID = "";
            this.txtOtherAmt1.m_StrUserName = "";
            this.txtOtherAmt1.MaxLength = 50;
            this.txtOtherAmt1.Multiline = false;
            this.txtOtherAmt1.Name = "txtOtherAmt1";
            this.txtOtherAmt1.Size = new System.Drawing.Size(64, 20);
            this.txtOtherAmt1.TabIndex = 10000151;
            this.txtOtherAmt1.Text = "";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.Location = new System.Drawing.Point(246, 62);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(105, 14);
            this.label32.TabIndex = 10000157;
            this.label32.Text = "临床物理治疗费";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.m_txtICDofSubsidiaryDiagnosis.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.m_txtICDofSubsidiaryDiagnosis.Leave += new System.EventHandler(this.QueryControls_Leave);
            this.m_txtICDofSubsidiaryDiagnosis.TextChanged += new System.EventHandler(this.txtICD_10OfMain_TextChanged);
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
            this.m_txtSubsidiaryDiagnosis.Leave += new System.EventHandler(this.QueryControls_Leave);
            this.m_txtSubsidiaryDiagnosis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosis_KeyDown);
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
            // frmInHjalririaMainRecord_cydavan
            // 
            this.AccessibleDescription = "住 院 病 案 首 页";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(873, 714);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.m_lblQueryTips);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmInHjalririaMainRecord_cydavan";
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
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
