/*
 * Sets layout, captions, list items and event wiring for patient-detail fields and the form's
 * diagnosis, surgery and cost tab pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_sz : jalmeDor.Emr.Base.Gui.frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction
    {
        /// <summary>
        /// Each control field must already be constructed before this runs; the one ListViewItem
        /// serves as both the occupation box's tags.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            // 
            // lblHealthCard
            // 
            this.lblHealthCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHealthCard.ForeColor = System.Drawing.Color.Black;
            this.lblHealthCard.Location = new System.Drawing.Point(-2, 11);
            this.lblHealthCard.Name = "lblHealthCard";
            this.lblHealthCard.Size = new System.Drawing.Size(70, 14);
            this.lblHealthCard.TabIndex = 30009;
            this.lblHealthCard.Text = "健康卡号:";
            this.lblHealthCard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_txtOccupation
            // 
            this.m_txtOccupation.AccessibleDescription = "职业";
            this.m_txtOccupation.DisplayMember = "";
            this.m_txtOccupation.IsEnterShow = true;
            this.m_txtOccupation.Location = new System.Drawing.Point(604, 36);
            this.m_txtOccupation.m_objTag = listViewItem1;
            this.m_txtOccupation.Name = "m_txtOccupation";
            this.m_txtOccupation.SelectedValue = "";
            this.m_txtOccupation.Size = new System.Drawing.Size(138, 23);
            this.m_txtOccupation.TabIndex = 29233;
            this.m_txtOccupation.Tag = listViewItem1;
            // 
            // m_cboModeOfPayment
            // 
            this.m_cboModeOfPayment.AccessibleDescription = "医疗付款方式";
            this.m_cboModeOfPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboModeOfPayment.FormattingEnabled = true;
            this.m_cboModeOfPayment.Items.AddRange(new object[] {
            "",
            "城镇职工基本医疗保险",
            "城镇居民基本医疗保险",
            "新型农村合作医疗",
            "贫困救助",
            "商业医疗保险",
            "全公费",
            "全自费",
            "其他社会保险",
            "其他"});
            this.m_cboModeOfPayment.Location = new System.Drawing.Point(600, 7);
            this.m_cboModeOfPayment.Name = "m_cboModeOfPayment";
            this.m_cboModeOfPayment.Size = new System.Drawing.Size(145, 22);
            this.m_cboModeOfPayment.TabIndex = 30007;
            // 
            // m_txtNation
            // 
            this.m_txtNation.AccessibleDescription = "民族";
            this.m_txtNation.Location = new System.Drawing.Point(45, 67);
            this.m_txtNation.MaxLength = 50;
            this.m_txtNation.Name = "m_txtNation";
            this.m_txtNation.Size = new System.Drawing.Size(74, 23);
            this.m_txtNation.TabIndex = 35;
            // 
            // m_txtCountry
            // 
            this.m_txtCountry.AccessibleDescription = "省(市)";
            this.m_txtCountry.Location = new System.Drawing.Point(440, 36);
            this.m_txtCountry.MaxLength = 20;
            this.m_txtCountry.Name = "m_txtCountry";
            this.m_txtCountry.Size = new System.Drawing.Size(102, 23);
            this.m_txtCountry.TabIndex = 25;
            // 
            // m_txtNationality
            // 
            this.m_txtNationality.AccessibleDescription = "国家";
            this.m_txtNationality.Location = new System.Drawing.Point(312, 36);
            this.m_txtNationality.MaxLength = 20;
            this.m_txtNationality.Name = "m_txtNationality";
            this.m_txtNationality.Size = new System.Drawing.Size(58, 23);
            this.m_txtNationality.TabIndex = 20;
            // 
            // m_dtpBirthDate
            // 
            this.m_dtpBirthDate.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.m_dtpBirthDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpBirthDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpBirthDate.Location = new System.Drawing.Point(69, 36);
            this.m_dtpBirthDate.Name = "m_dtpBirthDate";
            this.m_dtpBirthDate.Size = new System.Drawing.Size(187, 23);
            this.m_dtpBirthDate.TabIndex = 15;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.m_cboSubsidiaryDiagnosisSEQ);
            this.tabPage7.Controls.Add(this.m_cboMainSeq);
            this.tabPage7.Controls.Add(this.label60);
            this.tabPage7.Controls.Add(this.label61);
            this.tabPage7.Controls.Add(this.label56);
            this.tabPage7.Controls.Add(this.label53);
            this.tabPage7.Controls.Add(this.label54);
            this.tabPage7.Controls.Add(this.txtOutMin);
            this.tabPage7.Controls.Add(this.txtOutHour);
            this.tabPage7.Controls.Add(this.label55);
            this.tabPage7.Controls.Add(this.txtOutDay);
            this.tabPage7.Controls.Add(this.label52);
            this.tabPage7.Controls.Add(this.label51);
            this.tabPage7.Controls.Add(this.txtInMin);
            this.tabPage7.Controls.Add(this.txtInHour);
            this.tabPage7.Controls.Add(this.label50);
            this.tabPage7.Controls.Add(this.txtInDay);
            this.tabPage7.Controls.Add(this.label49);
            this.tabPage7.Controls.Add(this.label48);
            this.tabPage7.Controls.Add(this.txtInAgain);
            this.tabPage7.Controls.Add(this.groupBox1);
            this.tabPage7.Controls.Add(this.label47);
            this.tabPage7.Controls.Add(this.txtRespNurse);
            this.tabPage7.Controls.Add(this.m_cmdRespNurse);
            this.tabPage7.Controls.Add(this.gpbSensitive);
            this.tabPage7.Controls.Add(this.label17);
            this.tabPage7.Controls.Add(this.m_txtPathologyDiagnosisID);
            this.tabPage7.Controls.Add(this.label13);
            this.tabPage7.Controls.Add(this.m_txtICDofPathologicalDiagn);
            this.tabPage7.Controls.Add(this.dtpQCTime);
            this.tabPage7.Controls.Add(this.txtAttendInForAdvancesStudyDt);
            this.tabPage7.Controls.Add(this.m_cmdAttendInForAdvancesStudyDt);
            this.tabPage7.Controls.Add(this.dgDiagnosis3);
            this.tabPage7.Controls.Add(this.label11);
            this.tabPage7.Controls.Add(this.label9);
            this.tabPage7.Controls.Add(this.label5);
            this.tabPage7.Controls.Add(this.m_cboSubInStateseq);
            this.tabPage7.Controls.Add(this.m_cboMainInStateseq);
            this.tabPage7.Controls.Add(this.txtCoder);
            this.tabPage7.Controls.Add(this.txtInHjalririaDt);
            this.tabPage7.Controls.Add(this.txtQCNurse);
            this.tabPage7.Controls.Add(this.txtIntern);
            this.tabPage7.Controls.Add(this.txtDt);
            this.tabPage7.Controls.Add(this.txtQCDt);
            this.tabPage7.Controls.Add(this.txtSubDirectorDt);
            this.tabPage7.Controls.Add(this.txtDirectorDt);
            this.tabPage7.Controls.Add(this.gpbQuality);
            this.tabPage7.Controls.Add(this.label8);
            this.tabPage7.Controls.Add(this.lblMasterDiagnose);
            this.tabPage7.Controls.Add(this.m_txtICDofScacheSource);
            this.tabPage7.Controls.Add(this.m_txtICDofSubsidiaryDiagnosis);
            this.tabPage7.Controls.Add(this.txtICD_10OfMain);
            this.tabPage7.Controls.Add(this.txtSensitive);
            this.tabPage7.Controls.Add(this.label10);
            this.tabPage7.Controls.Add(this.lblQualityTitle);
            this.tabPage7.Controls.Add(this.lblConditionTitle);
            this.tabPage7.Controls.Add(this.lblQCDateTitle);
            this.tabPage7.Controls.Add(this.m_txtSubsidiaryDiagnosis);
            this.tabPage7.Controls.Add(this.txtMainDiagnosis);
            this.tabPage7.Controls.Add(this.m_cmdQCNurse);
            this.tabPage7.Controls.Add(this.m_cmdQCDt);
            this.tabPage7.Controls.Add(this.m_cmdCoder);
            this.tabPage7.Controls.Add(this.m_cmdIntern);
            this.tabPage7.Controls.Add(this.lblPathologyDiagnosisTitle);
            this.tabPage7.Controls.Add(this.txtPathologyDiagnosis);
            this.tabPage7.Controls.Add(this.txtScacheSource);
            this.tabPage7.Controls.Add(this.lblScacheSourceTitle);
            this.tabPage7.Controls.Add(this.lblSensitivetitle);
            this.tabPage7.Controls.Add(this.m_cmdInHjalririaDt);
            this.tabPage7.Controls.Add(this.m_grpAccordWithDiagnosisTitle);
            this.tabPage7.Controls.Add(this.m_cmdDt);
            this.tabPage7.Controls.Add(this.lblSalveTitle);
            this.tabPage7.Controls.Add(this.m_cmdSubDirectorDt);
            this.tabPage7.Controls.Add(this.txtSalveTimes);
            this.tabPage7.Controls.Add(this.lblTims2);
            this.tabPage7.Controls.Add(this.m_cmdDirectorDt);
            this.tabPage7.Controls.Add(this.lblSuccessTitle);
            this.tabPage7.Controls.Add(this.lblTimes3);
            this.tabPage7.Controls.Add(this.txtSalveSuccess);
            this.tabPage7.ImageIndex = 1;
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(789, 498);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "出院诊断";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // m_cboSubsidiaryDiagnosisSEQ
            // 
            this.m_cboSubsidiaryDiagnosisSEQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboSubsidiaryDiagnosisSEQ.FormattingEnabled = true;
            this.m_cboSubsidiaryDiagnosisSEQ.Items.AddRange(new object[] {
            "治愈",
            "好转",
            "未愈",
            "死亡",
            "其他"});
            this.m_cboSubsidiaryDiagnosisSEQ.Location = new System.Drawing.Point(725, 29);
            this.m_cboSubsidiaryDiagnosisSEQ.Name = "m_cboSubsidiaryDiagnosisSEQ";
            this.m_cboSubsidiaryDiagnosisSEQ.Size = new System.Drawing.Size(55, 22);
            this.m_cboSubsidiaryDiagnosisSEQ.TabIndex = 30049;
            this.m_cboSubsidiaryDiagnosisSEQ.Visible = false;
            // 
            // m_cboMainSeq
            // 
            this.m_cboMainSeq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboMainSeq.FormattingEnabled = true;
            this.m_cboMainSeq.Items.AddRange(new object[] {
            "治愈",
            "好转",
            "未愈",
            "死亡",
            "其他"});
            this.m_cboMainSeq.Location = new System.Drawing.Point(726, 3);
            this.m_cboMainSeq.Name = "m_cboMainSeq";
            this.m_cboMainSeq.Size = new System.Drawing.Size(55, 22);
            this.m_cboMainSeq.TabIndex = 30050;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label60.Location = new System.Drawing.Point(653, 32);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(70, 14);
            this.label60.TabIndex = 30047;
            this.label60.Text = "*出院情况";
            this.label60.Visible = false;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label61.Location = new System.Drawing.Point(653, 6);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(70, 14);
            this.label61.TabIndex = 30048;
            this.label61.Text = "*出院情况";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(399, 299);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(49, 14);
            this.label56.TabIndex = 30046;
            this.label56.Text = "入院后";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(592, 300);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(35, 14);
            this.label53.TabIndex = 30045;
            this.label53.Text = "分钟";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(528, 300);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(35, 14);
            this.label54.TabIndex = 30044;
            this.label54.Text = "小时";
            // 
            // txtOutMin
            // 
            this.txtOutMin.AccessibleDescription = "";
            this.txtOutMin.BackColor = System.Drawing.Color.White;
            this.txtOutMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutMin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOutMin.ForeColor = System.Drawing.Color.Black;
            this.txtOutMin.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOutMin.Location = new System.Drawing.Point(563, 296);
            this.txtOutMin.m_BlnIgnoreUserInfo = false;
            this.txtOutMin.m_BlnPartControl = false;
            this.txtOutMin.m_BlnReadOnly = false;
            this.txtOutMin.m_BlnUnderLineDST = false;
            this.txtOutMin.m_ClrDST = System.Drawing.Color.Red;
            this.txtOutMin.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtOutMin.m_IntCanModifyTime = 6;
            this.txtOutMin.m_IntPartControlLength = 0;
            this.txtOutMin.m_IntPartControlStartIndex = 0;
            this.txtOutMin.m_StrUserID = "";
            this.txtOutMin.m_StrUserName = "";
            this.txtOutMin.MaxLength = 5;
            this.txtOutMin.Multiline = false;
            this.txtOutMin.Name = "txtOutMin";
            this.txtOutMin.Size = new System.Drawing.Size(28, 20);
            this.txtOutMin.TabIndex = 30043;
            this.txtOutMin.Text = "";
            // 
            // txtOutHour
            // 
            this.txtOutHour.AccessibleDescription = "";
            this.txtOutHour.BackColor = System.Drawing.Color.White;
            this.txtOutHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutHour.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOutHour.ForeColor = System.Drawing.Color.Black;
            this.txtOutHour.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOutHour.Location = new System.Drawing.Point(499, 296);
            this.txtOutHour.m_BlnIgnoreUserInfo = false;
            this.txtOutHour.m_BlnPartControl = false;
            this.txtOutHour.m_BlnReadOnly = false;
            this.txtOutHour.m_BlnUnderLineDST = false;
            this.txtOutHour.m_ClrDST = System.Drawing.Color.Red;
            this.txtOutHour.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtOutHour.m_IntCanModifyTime = 6;
            this.txtOutHour.m_IntPartControlLength = 0;
            this.txtOutHour.m_IntPartControlStartIndex = 0;
            this.txtOutHour.m_StrUserID = "";
            this.txtOutHour.m_StrUserName = "";
            this.txtOutHour.MaxLength = 5;
            this.txtOutHour.Multiline = false;
            this.txtOutHour.Name = "txtOutHour";
            this.txtOutHour.Size = new System.Drawing.Size(28, 20);
            this.txtOutHour.TabIndex = 30042;
            this.txtOutHour.Text = "";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(477, 299);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(21, 14);
            this.label55.TabIndex = 30041;
            this.label55.Text = "天";
            // 
            // txtOutDay
            // 
            this.txtOutDay.AccessibleDescription = "门诊与出院";
            this.txtOutDay.BackColor = System.Drawing.Color.White;
            this.txtOutDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutDay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOutDay.ForeColor = System.Drawing.Color.Black;
            this.txtOutDay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOutDay.Location = new System.Drawing.Point(448, 296);
            this.txtOutDay.m_BlnIgnoreUserInfo = false;
            this.txtOutDay.m_BlnPartControl = false;
            this.txtOutDay.m_BlnReadOnly = false;
            this.txtOutDay.m_BlnUnderLineDST = false;
            this.txtOutDay.m_ClrDST = System.Drawing.Color.Red;
            this.txtOutDay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtOutDay.m_IntCanModifyTime = 6;
            this.txtOutDay.m_IntPartControlLength = 0;
            this.txtOutDay.m_IntPartControlStartIndex = 0;
            this.txtOutDay.m_StrUserID = "";
            this.txtOutDay.m_StrUserName = "";
            this.txtOutDay.MaxLength = 5;
            this.txtOutDay.Multiline = false;
            this.txtOutDay.Name = "txtOutDay";
            this.txtOutDay.Size = new System.Drawing.Size(28, 20);
            this.txtOutDay.TabIndex = 30040;
            this.txtOutDay.Text = "";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(356, 300);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(35, 14);
            this.label52.TabIndex = 30039;
            this.label52.Text = "分钟";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(292, 300);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(35, 14);
            this.label51.TabIndex = 30038;
            this.label51.Text = "小时";
            // 
            // txtInMin
            // 
            this.txtInMin.AccessibleDescription = "";
            this.txtInMin.BackColor = System.Drawing.Color.White;
            this.txtInMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInMin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInMin.ForeColor = System.Drawing.Color.Black;
            this.txtInMin.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtInMin.Location = new System.Drawing.Point(327, 296);
            this.txtInMin.m_BlnIgnoreUserInfo = false;
            this.txtInMin.m_BlnPartControl = false;
            this.txtInMin.m_BlnReadOnly = false;
            this.txtInMin.m_BlnUnderLineDST = false;
            this.txtInMin.m_ClrDST = System.Drawing.Color.Red;
            this.txtInMin.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtInMin.m_IntCanModifyTime = 6;
            this.txtInMin.m_IntPartControlLength = 0;
            this.txtInMin.m_IntPartControlStartIndex = 0;
            this.txtInMin.m_StrUserID = "";
            this.txtInMin.m_StrUserName = "";
            this.txtInMin.MaxLength = 5;
            this.txtInMin.Multiline = false;
            this.txtInMin.Name = "txtInMin";
            this.txtInMin.Size = new System.Drawing.Size(28, 20);
            this.txtInMin.TabIndex = 30037;
            this.txtInMin.Text = "";
            // 
            // txtInHour
            // 
            this.txtInHour.AccessibleDescription = "";
            this.txtInHour.BackColor = System.Drawing.Color.White;
            this.txtInHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInHour.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInHour.ForeColor = System.Drawing.Color.Black;
            this.txtInHour.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtInHour.Location = new System.Drawing.Point(263, 296);
            this.txtInHour.m_BlnIgnoreUserInfo = false;
            this.txtInHour.m_BlnPartControl = false;
            this.txtInHour.m_BlnReadOnly = false;
            this.txtInHour.m_BlnUnderLineDST = false;
            this.txtInHour.m_ClrDST = System.Drawing.Color.Red;
            this.txtInHour.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtInHour.m_IntCanModifyTime = 6;
            this.txtInHour.m_IntPartControlLength = 0;
            this.txtInHour.m_IntPartControlStartIndex = 0;
            this.txtInHour.m_StrUserID = "";
            this.txtInHour.m_StrUserName = "";
            this.txtInHour.MaxLength = 5;
            this.txtInHour.Multiline = false;
            this.txtInHour.Name = "txtInHour";
            this.txtInHour.Size = new System.Drawing.Size(28, 20);
            this.txtInHour.TabIndex = 30036;
            this.txtInHour.Text = "";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(241, 299);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(21, 14);
            this.label50.TabIndex = 30035;
            this.label50.Text = "天";
            // 
            // txtInDay
            // 
            this.txtInDay.AccessibleDescription = "";
            this.txtInDay.BackColor = System.Drawing.Color.White;
            this.txtInDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInDay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInDay.ForeColor = System.Drawing.Color.Black;
            this.txtInDay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtInDay.Location = new System.Drawing.Point(212, 296);
            this.txtInDay.m_BlnIgnoreUserInfo = false;
            this.txtInDay.m_BlnPartControl = false;
            this.txtInDay.m_BlnReadOnly = false;
            this.txtInDay.m_BlnUnderLineDST = false;
            this.txtInDay.m_ClrDST = System.Drawing.Color.Red;
            this.txtInDay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtInDay.m_IntCanModifyTime = 6;
            this.txtInDay.m_IntPartControlLength = 0;
            this.txtInDay.m_IntPartControlStartIndex = 0;
            this.txtInDay.m_StrUserID = "";
            this.txtInDay.m_StrUserName = "";
            this.txtInDay.MaxLength = 5;
            this.txtInDay.Multiline = false;
            this.txtInDay.Name = "txtInDay";
            this.txtInDay.Size = new System.Drawing.Size(28, 20);
            this.txtInDay.TabIndex = 10;
            this.txtInDay.Text = "";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label49.ForeColor = System.Drawing.Color.Black;
            this.label49.Location = new System.Drawing.Point(11, 300);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(203, 14);
            this.label49.TabIndex = 30034;
            this.label49.Text = "颅脑损伤患者昏迷时间：入院前";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label48.ForeColor = System.Drawing.Color.Black;
            this.label48.Location = new System.Drawing.Point(310, 273);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(42, 14);
            this.label48.TabIndex = 30033;
            this.label48.Text = "目的:";
            // 
            // txtInAgain
            // 
            this.txtInAgain.AccessibleDescription = "药物过敏";
            this.txtInAgain.BackColor = System.Drawing.Color.White;
            this.txtInAgain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInAgain.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInAgain.ForeColor = System.Drawing.Color.Black;
            this.txtInAgain.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtInAgain.Location = new System.Drawing.Point(359, 268);
            this.txtInAgain.m_BlnIgnoreUserInfo = false;
            this.txtInAgain.m_BlnPartControl = false;
            this.txtInAgain.m_BlnReadOnly = false;
            this.txtInAgain.m_BlnUnderLineDST = false;
            this.txtInAgain.m_ClrDST = System.Drawing.Color.Red;
            this.txtInAgain.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtInAgain.m_IntCanModifyTime = 6;
            this.txtInAgain.m_IntPartControlLength = 0;
            this.txtInAgain.m_IntPartControlStartIndex = 0;
            this.txtInAgain.m_StrUserID = "";
            this.txtInAgain.m_StrUserName = "";
            this.txtInAgain.MaxLength = 8000;
            this.txtInAgain.Multiline = false;
            this.txtInAgain.Name = "txtInAgain";
            this.txtInAgain.Size = new System.Drawing.Size(393, 22);
            this.txtInAgain.TabIndex = 30032;
            this.txtInAgain.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.m_rdbIn31Yes);
            this.groupBox1.Controls.Add(this.m_rdbIn31No);
            this.groupBox1.Location = new System.Drawing.Point(195, 263);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(105, 30);
            this.groupBox1.TabIndex = 30031;
            this.groupBox1.TabStop = false;
            // 
            // m_rdbIn31Yes
            // 
            this.m_rdbIn31Yes.AutoSize = true;
            this.m_rdbIn31Yes.Location = new System.Drawing.Point(45, 11);
            this.m_rdbIn31Yes.Name = "m_rdbIn31Yes";
            this.m_rdbIn31Yes.Size = new System.Drawing.Size(35, 16);
            this.m_rdbIn31Yes.TabIndex = 30026;
            this.m_rdbIn31Yes.Text = "有";
            this.m_rdbIn31Yes.UseVisualStyleBackColor = true;
            // 
            // m_rdbIn31No
            // 
            this.m_rdbIn31No.AccessibleDescription = "无过敏";
            this.m_rdbIn31No.AutoSize = true;
            this.m_rdbIn31No.Checked = true;
            this.m_rdbIn31No.Location = new System.Drawing.Point(6, 11);
            this.m_rdbIn31No.Name = "m_rdbIn31No";
            this.m_rdbIn31No.Size = new System.Drawing.Size(35, 16);
            this.m_rdbIn31No.TabIndex = 30025;
            this.m_rdbIn31No.TabStop = true;
            this.m_rdbIn31No.Text = "无";
            this.m_rdbIn31No.UseVisualStyleBackColor = true;
            this.m_rdbIn31No.CheckedChanged += new System.EventHandler(this.m_rdbIn31No_CheckedChanged);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label47.ForeColor = System.Drawing.Color.Black;
            this.label47.Location = new System.Drawing.Point(7, 276);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(189, 14);
            this.label47.TabIndex = 30030;
            this.label47.Text = "是否有出院31天内再住院计划";
            // 
            // txtRespNurse
            // 
            this.txtRespNurse.AccessibleDescription = "责任护士";
            this.txtRespNurse.Location = new System.Drawing.Point(269, 424);
            this.txtRespNurse.MaxLength = 50;
            this.txtRespNurse.Name = "txtRespNurse";
            this.txtRespNurse.ReadOnly = true;
            this.txtRespNurse.Size = new System.Drawing.Size(84, 23);
            this.txtRespNurse.TabIndex = 30029;
            // 
            // gpbSensitive
            // 
            this.gpbSensitive.BackColor = System.Drawing.Color.Transparent;
            this.gpbSensitive.Controls.Add(this.m_rdbYes);
            this.gpbSensitive.Controls.Add(this.m_rdbNo);
            this.gpbSensitive.Location = new System.Drawing.Point(417, 231);
            this.gpbSensitive.Name = "gpbSensitive";
            this.gpbSensitive.Size = new System.Drawing.Size(105, 28);
            this.gpbSensitive.TabIndex = 30027;
            this.gpbSensitive.TabStop = false;
            // 
            // m_rdbYes
            // 
            this.m_rdbYes.AutoSize = true;
            this.m_rdbYes.Location = new System.Drawing.Point(43, 9);
            this.m_rdbYes.Name = "m_rdbYes";
            this.m_rdbYes.Size = new System.Drawing.Size(35, 16);
            this.m_rdbYes.TabIndex = 30026;
            this.m_rdbYes.Text = "有";
            this.m_rdbYes.UseVisualStyleBackColor = true;
            // 
            // m_rdbNo
            // 
            this.m_rdbNo.AccessibleDescription = "无过敏";
            this.m_rdbNo.AutoSize = true;
            this.m_rdbNo.Checked = true;
            this.m_rdbNo.Location = new System.Drawing.Point(6, 9);
            this.m_rdbNo.Name = "m_rdbNo";
            this.m_rdbNo.Size = new System.Drawing.Size(35, 16);
            this.m_rdbNo.TabIndex = 30025;
            this.m_rdbNo.TabStop = true;
            this.m_rdbNo.Text = "无";
            this.m_rdbNo.UseVisualStyleBackColor = true;
            this.m_rdbNo.CheckedChanged += new System.EventHandler(this.m_rdbNo_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(587, 188);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 14);
            this.label17.TabIndex = 30024;
            this.label17.Text = "病 理 号：";
            // 
            // m_txtPathologyDiagnosisID
            // 
            this.m_txtPathologyDiagnosisID.AccessibleDescription = "病理号";
            this.m_txtPathologyDiagnosisID.BackColor = System.Drawing.Color.White;
            this.m_txtPathologyDiagnosisID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPathologyDiagnosisID.ForeColor = System.Drawing.Color.Black;
            this.m_txtPathologyDiagnosisID.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtPathologyDiagnosisID.Location = new System.Drawing.Point(663, 185);
            this.m_txtPathologyDiagnosisID.m_BlnIgnoreUserInfo = false;
            this.m_txtPathologyDiagnosisID.m_BlnPartControl = false;
            this.m_txtPathologyDiagnosisID.m_BlnReadOnly = false;
            this.m_txtPathologyDiagnosisID.m_BlnUnderLineDST = false;
            this.m_txtPathologyDiagnosisID.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtPathologyDiagnosisID.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtPathologyDiagnosisID.m_IntCanModifyTime = 6;
            this.m_txtPathologyDiagnosisID.m_IntPartControlLength = 0;
            this.m_txtPathologyDiagnosisID.m_IntPartControlStartIndex = 0;
            this.m_txtPathologyDiagnosisID.m_StrUserID = "";
            this.m_txtPathologyDiagnosisID.m_StrUserName = "";
            this.m_txtPathologyDiagnosisID.MaxLength = 8000;
            this.m_txtPathologyDiagnosisID.Multiline = false;
            this.m_txtPathologyDiagnosisID.Name = "m_txtPathologyDiagnosisID";
            this.m_txtPathologyDiagnosisID.Size = new System.Drawing.Size(87, 20);
            this.m_txtPathologyDiagnosisID.TabIndex = 3;
            this.m_txtPathologyDiagnosisID.Text = "";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(432, 187);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 14);
            this.label13.TabIndex = 30022;
            this.label13.Text = "疾病编码：";
            // 
            // m_txtICDofPathologicalDiagn
            // 
            this.m_txtICDofPathologicalDiagn.AccessibleDescription = "病理诊断ICD码";
            this.m_txtICDofPathologicalDiagn.BackColor = System.Drawing.Color.White;
            this.m_txtICDofPathologicalDiagn.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtICDofPathologicalDiagn.ForeColor = System.Drawing.Color.Black;
            this.m_txtICDofPathologicalDiagn.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtICDofPathologicalDiagn.Location = new System.Drawing.Point(509, 184);
            this.m_txtICDofPathologicalDiagn.m_BlnIgnoreUserInfo = false;
            this.m_txtICDofPathologicalDiagn.m_BlnPartControl = false;
            this.m_txtICDofPathologicalDiagn.m_BlnReadOnly = false;
            this.m_txtICDofPathologicalDiagn.m_BlnUnderLineDST = false;
            this.m_txtICDofPathologicalDiagn.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtICDofPathologicalDiagn.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtICDofPathologicalDiagn.m_IntCanModifyTime = 6;
            this.m_txtICDofPathologicalDiagn.m_IntPartControlLength = 0;
            this.m_txtICDofPathologicalDiagn.m_IntPartControlStartIndex = 0;
            this.m_txtICDofPathologicalDiagn.m_StrUserID = "";
            this.m_txtICDofPathologicalDiagn.m_StrUserName = "";
            this.m_txtICDofPathologicalDiagn.MaxLength = 8000;
            this.m_txtICDofPathologicalDiagn.Multiline = false;
            this.m_txtICDofPathologicalDiagn.Name = "m_txtICDofPathologicalDiagn";
            this.m_txtICDofPathologicalDiagn.Size = new System.Drawing.Size(74, 20);
            this.m_txtICDofPathologicalDiagn.TabIndex = 3;
            this.m_txtICDofPathologicalDiagn.Text = "";
            this.m_txtICDofPathologicalDiagn.TextChanged += new System.EventHandler(this.txtICD_10OfMain_TextChanged);
            this.m_txtICDofPathologicalDiagn.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.m_txtICDofPathologicalDiagn.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // dtpQCTime
            // 
            this.dtpQCTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dtpQCTime.Location = new System.Drawing.Point(614, 466);
            this.dtpQCTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateTimeToMinuteFormat;
            this.dtpQCTime.Mask = "0000年90月90日";
            this.dtpQCTime.Name = "dtpQCTime";
            this.dtpQCTime.Size = new System.Drawing.Size(128, 23);
            this.dtpQCTime.TabIndex = 30020;
            this.dtpQCTime.ValidatingType = typeof(System.DateTime);
            // 
            // txtAttendInForAdvancesStudyDt
            // 
            this.txtAttendInForAdvancesStudyDt.AccessibleDescription = "进修医师";
            this.txtAttendInForAdvancesStudyDt.Location = new System.Drawing.Point(94, 424);
            this.txtAttendInForAdvancesStudyDt.MaxLength = 50;
            this.txtAttendInForAdvancesStudyDt.Name = "txtAttendInForAdvancesStudyDt";
            this.txtAttendInForAdvancesStudyDt.Size = new System.Drawing.Size(80, 23);
            this.txtAttendInForAdvancesStudyDt.TabIndex = 749;
            // 
            // dgDiagnosis3
            // 
            this.dgDiagnosis3.AllowSorting = false;
            this.dgDiagnosis3.BackgroundColor = System.Drawing.Color.White;
            this.dgDiagnosis3.CaptionBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.dgDiagnosis3.CaptionForeColor = System.Drawing.Color.Black;
            this.dgDiagnosis3.CaptionText = "其它诊断";
            this.dgDiagnosis3.DataMember = "";
            this.dgDiagnosis3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgDiagnosis3.ForeColor = System.Drawing.Color.Black;
            this.dgDiagnosis3.HeaderForeColor = System.Drawing.Color.White;
            this.dgDiagnosis3.Location = new System.Drawing.Point(11, 55);
            this.dgDiagnosis3.Name = "dgDiagnosis3";
            this.dgDiagnosis3.ParentRowsForeColor = System.Drawing.Color.White;
            this.dgDiagnosis3.RowHeaderWidth = 40;
            this.dgDiagnosis3.Size = new System.Drawing.Size(739, 120);
            this.dgDiagnosis3.TabIndex = 30019;
            this.dgDiagnosis3.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle3});
            this.dgDiagnosis3.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.dgDiagnosis3.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // dataGridTableStyle3
            // 
            this.dataGridTableStyle3.AllowSorting = false;
            this.dataGridTableStyle3.DataGrid = this.dgDiagnosis3;
            this.dataGridTableStyle3.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.m_dgtbOtherDia,
            this.m_dgtbOtherDiaICD,
            this.m_dtcOtherDiaResult});
            this.dataGridTableStyle3.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle3.MappingName = "OtherDiagnosis";
            // 
            // m_dgtbOtherDia
            // 
            this.m_dgtbOtherDia.Format = "";
            this.m_dgtbOtherDia.FormatInfo = null;
            this.m_dgtbOtherDia.HeaderText = "诊断内容";
            this.m_dgtbOtherDia.MappingName = "诊断内容";
            this.m_dgtbOtherDia.Width = 500;
            // 
            // m_dgtbOtherDiaICD
            // 
            this.m_dgtbOtherDiaICD.Format = "";
            this.m_dgtbOtherDiaICD.FormatInfo = null;
            this.m_dgtbOtherDiaICD.HeaderText = "ICD码";
            this.m_dgtbOtherDiaICD.MappingName = "ICD码";
            this.m_dgtbOtherDiaICD.Width = 75;
            // 
            // m_dtcOtherDiaResult
            // 
            this.m_dtcOtherDiaResult.Format = "";
            this.m_dtcOtherDiaResult.FormatInfo = null;
            this.m_dtcOtherDiaResult.HeaderText = "入院病情";
            this.m_dtcOtherDiaResult.MappingName = "入院病情";
            this.m_dtcOtherDiaResult.Width = 120;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(588, 216);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 14);
            this.label11.TabIndex = 30018;
            this.label11.Text = "疾病编码：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(309, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 14);
            this.label9.TabIndex = 30018;
            this.label9.Text = "*疾病编码：";
            this.label9.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(309, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 14);
            this.label5.TabIndex = 30018;
            this.label5.Text = "*疾病编码：";
            // 
            // m_cboSubInStateseq
            // 
            this.m_cboSubInStateseq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboSubInStateseq.FormattingEnabled = true;
            this.m_cboSubInStateseq.Items.AddRange(new object[] {
            "有",
            "临床未确定",
            "情况不明",
            "无"});
            this.m_cboSubInStateseq.Location = new System.Drawing.Point(571, 29);
            this.m_cboSubInStateseq.Name = "m_cboSubInStateseq";
            this.m_cboSubInStateseq.Size = new System.Drawing.Size(77, 22);
            this.m_cboSubInStateseq.TabIndex = 750;
            this.m_cboSubInStateseq.Visible = false;
            // 
            // m_cboMainInStateseq
            // 
            this.m_cboMainInStateseq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboMainInStateseq.FormattingEnabled = true;
            this.m_cboMainInStateseq.Items.AddRange(new object[] {
            "有",
            "临床未确定",
            "情况不明",
            "无"});
            this.m_cboMainInStateseq.Location = new System.Drawing.Point(570, 3);
            this.m_cboMainInStateseq.Name = "m_cboMainInStateseq";
            this.m_cboMainInStateseq.Size = new System.Drawing.Size(78, 22);
            this.m_cboMainInStateseq.TabIndex = 750;
            // 
            // txtCoder
            // 
            this.txtCoder.AccessibleDescription = "编码员";
            this.txtCoder.Location = new System.Drawing.Point(621, 423);
            this.txtCoder.Name = "txtCoder";
            this.txtCoder.ReadOnly = true;
            this.txtCoder.Size = new System.Drawing.Size(84, 23);
            this.txtCoder.TabIndex = 749;
            // 
            // txtInHjalririaDt
            // 
            this.txtInHjalririaDt.AccessibleDescription = "住院医师";
            this.txtInHjalririaDt.Location = new System.Drawing.Point(677, 390);
            this.txtInHjalririaDt.Name = "txtInHjalririaDt";
            this.txtInHjalririaDt.ReadOnly = true;
            this.txtInHjalririaDt.Size = new System.Drawing.Size(84, 23);
            this.txtInHjalririaDt.TabIndex = 749;
            // 
            // txtQCNurse
            // 
            this.txtQCNurse.AccessibleDescription = "质控护士";
            this.txtQCNurse.Location = new System.Drawing.Point(495, 466);
            this.txtQCNurse.Name = "txtQCNurse";
            this.txtQCNurse.ReadOnly = true;
            this.txtQCNurse.Size = new System.Drawing.Size(70, 23);
            this.txtQCNurse.TabIndex = 749;
            // 
            // txtIntern
            // 
            this.txtIntern.AccessibleDescription = "实习医师";
            this.txtIntern.Location = new System.Drawing.Point(449, 423);
            this.txtIntern.MaxLength = 50;
            this.txtIntern.Name = "txtIntern";
            this.txtIntern.Size = new System.Drawing.Size(76, 23);
            this.txtIntern.TabIndex = 749;
            // 
            // txtDt
            // 
            this.txtDt.AccessibleDescription = "主治医师";
            this.txtDt.Location = new System.Drawing.Point(507, 389);
            this.txtDt.Name = "txtDt";
            this.txtDt.ReadOnly = true;
            this.txtDt.Size = new System.Drawing.Size(76, 23);
            this.txtDt.TabIndex = 749;
            // 
            // txtQCDt
            // 
            this.txtQCDt.AccessibleDescription = "质控医师";
            this.txtQCDt.Location = new System.Drawing.Point(332, 468);
            this.txtQCDt.Name = "txtQCDt";
            this.txtQCDt.ReadOnly = true;
            this.txtQCDt.Size = new System.Drawing.Size(76, 23);
            this.txtQCDt.TabIndex = 749;
            // 
            // txtSubDirectorDt
            // 
            this.txtSubDirectorDt.AccessibleDescription = "主（副主）任医师";
            this.txtSubDirectorDt.Location = new System.Drawing.Point(336, 389);
            this.txtSubDirectorDt.Name = "txtSubDirectorDt";
            this.txtSubDirectorDt.ReadOnly = true;
            this.txtSubDirectorDt.Size = new System.Drawing.Size(76, 23);
            this.txtSubDirectorDt.TabIndex = 749;
            // 
            // txtDirectorDt
            // 
            this.txtDirectorDt.AccessibleDescription = "科主任";
            this.txtDirectorDt.Location = new System.Drawing.Point(94, 390);
            this.txtDirectorDt.Name = "txtDirectorDt";
            this.txtDirectorDt.ReadOnly = true;
            this.txtDirectorDt.Size = new System.Drawing.Size(80, 23);
            this.txtDirectorDt.TabIndex = 749;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(7, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 14);
            this.label8.TabIndex = 597;
            this.label8.Text = "*出院诊断";
            this.label8.Visible = false;
            // 
            // m_txtICDofScacheSource
            // 
            this.m_txtICDofScacheSource.AccessibleDescription = "损伤中毒外部因素ICD码";
            this.m_txtICDofScacheSource.BackColor = System.Drawing.Color.White;
            this.m_txtICDofScacheSource.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtICDofScacheSource.ForeColor = System.Drawing.Color.Black;
            this.m_txtICDofScacheSource.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtICDofScacheSource.Location = new System.Drawing.Point(664, 209);
            this.m_txtICDofScacheSource.m_BlnIgnoreUserInfo = false;
            this.m_txtICDofScacheSource.m_BlnPartControl = false;
            this.m_txtICDofScacheSource.m_BlnReadOnly = false;
            this.m_txtICDofScacheSource.m_BlnUnderLineDST = false;
            this.m_txtICDofScacheSource.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtICDofScacheSource.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtICDofScacheSource.m_IntCanModifyTime = 6;
            this.m_txtICDofScacheSource.m_IntPartControlLength = 0;
            this.m_txtICDofScacheSource.m_IntPartControlStartIndex = 0;
            this.m_txtICDofScacheSource.m_StrUserID = "";
            this.m_txtICDofScacheSource.m_StrUserName = "";
            this.m_txtICDofScacheSource.MaxLength = 8000;
            this.m_txtICDofScacheSource.Multiline = false;
            this.m_txtICDofScacheSource.Name = "m_txtICDofScacheSource";
            this.m_txtICDofScacheSource.Size = new System.Drawing.Size(83, 20);
            this.m_txtICDofScacheSource.TabIndex = 3;
            this.m_txtICDofScacheSource.Text = "";
            this.m_txtICDofScacheSource.TextChanged += new System.EventHandler(this.m_txtICDofScacheSource_TextChanged);
            this.m_txtICDofScacheSource.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.m_txtICDofScacheSource.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // m_txtICDofSubsidiaryDiagnosis
            // 
            this.m_txtICDofSubsidiaryDiagnosis.AccessibleDescription = "附属诊断ICD码";
            this.m_txtICDofSubsidiaryDiagnosis.BackColor = System.Drawing.Color.White;
            this.m_txtICDofSubsidiaryDiagnosis.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtICDofSubsidiaryDiagnosis.ForeColor = System.Drawing.Color.Black;
            this.m_txtICDofSubsidiaryDiagnosis.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtICDofSubsidiaryDiagnosis.Location = new System.Drawing.Point(392, 29);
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
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(492, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 14);
            this.label10.TabIndex = 619;
            this.label10.Text = "*入院病情";
            this.label10.Visible = false;
            // 
            // m_txtSubsidiaryDiagnosis
            // 
            this.m_txtSubsidiaryDiagnosis.AccessibleDescription = "附属诊断";
            this.m_txtSubsidiaryDiagnosis.BackColor = System.Drawing.Color.White;
            this.m_txtSubsidiaryDiagnosis.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtSubsidiaryDiagnosis.ForeColor = System.Drawing.Color.Black;
            this.m_txtSubsidiaryDiagnosis.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtSubsidiaryDiagnosis.Location = new System.Drawing.Point(80, 29);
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
            this.m_txtSubsidiaryDiagnosis.Size = new System.Drawing.Size(220, 24);
            this.m_txtSubsidiaryDiagnosis.TabIndex = 0;
            this.m_txtSubsidiaryDiagnosis.Text = "";
            this.m_txtSubsidiaryDiagnosis.Visible = false;
            this.m_txtSubsidiaryDiagnosis.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.m_txtSubsidiaryDiagnosis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosis_KeyDown);
            this.m_txtSubsidiaryDiagnosis.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.panel5);
            this.tabPage8.Controls.Add(this.dtgOperation);
            this.tabPage8.ImageIndex = 6;
            this.tabPage8.Location = new System.Drawing.Point(4, 23);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(789, 498);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "手术资料记录";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel5.Controls.Add(this.radioButton2);
            this.panel5.Controls.Add(this.radioButton1);
            this.panel5.Location = new System.Drawing.Point(79, 7);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(200, 22);
            this.panel5.TabIndex = 30005;
            // 
            // radioButton2
            // 
            this.radioButton2.AccessibleDescription = "手术情况>>无";
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton2.Location = new System.Drawing.Point(50, 1);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(40, 18);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "无";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AccessibleDescription = "手术情况>>有";
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton1.Location = new System.Drawing.Point(6, 1);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(40, 18);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "有";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.m_cbxCp);
            this.tabPage10.Controls.Add(this.label59);
            this.tabPage10.Controls.Add(this.label58);
            this.tabPage10.Controls.Add(this.txtCpICD10);
            this.tabPage10.Controls.Add(this.txtCpName);
            this.tabPage10.Controls.Add(this.label57);
            this.tabPage10.Controls.Add(this.txtOtherAmt2);
            this.tabPage10.Controls.Add(this.label44);
            this.tabPage10.Controls.Add(this.txtLinchuangzhenduan);
            this.tabPage10.Controls.Add(this.txtSurgeonDisposableMaterialPay);
            this.tabPage10.Controls.Add(this.label40);
            this.tabPage10.Controls.Add(this.txtCheatDisposableMaterialPay);
            this.tabPage10.Controls.Add(this.txtCheckDisposableMaterialPay);
            this.tabPage10.Controls.Add(this.txtCytokinesPay);
            this.tabPage10.Controls.Add(this.txtClottingPay);
            this.tabPage10.Controls.Add(this.txtGlobulinPay);
            this.tabPage10.Controls.Add(this.txtAlbuminsProductPay);
            this.tabPage10.Controls.Add(this.txtAntimicrobialDrugPay);
            this.tabPage10.Controls.Add(this.txtImageDiagPay);
            this.tabPage10.Controls.Add(this.txtMedicinePay);
            this.tabPage10.Controls.Add(this.txtRecoveredPay);
            this.tabPage10.Controls.Add(this.txtProprietaryChiMediPay);
            this.tabPage10.Controls.Add(this.txtSurgeonPay);
            this.tabPage10.Controls.Add(this.txtAnesthesia);
            this.tabPage10.Controls.Add(this.txtSurgeonTreatPay);
            this.tabPage10.Controls.Add(this.label32);
            this.tabPage10.Controls.Add(this.txtLabDiagPay);
            this.tabPage10.Controls.Add(this.label34);
            this.tabPage10.Controls.Add(this.label30);
            this.tabPage10.Controls.Add(this.label29);
            this.tabPage10.Controls.Add(this.label24);
            this.tabPage10.Controls.Add(this.label43);
            this.tabPage10.Controls.Add(this.label28);
            this.tabPage10.Controls.Add(this.label42);
            this.tabPage10.Controls.Add(this.label41);
            this.tabPage10.Controls.Add(this.txtBloodPay);
            this.tabPage10.Controls.Add(this.txtChineseMediPay);
            this.tabPage10.Controls.Add(this.label39);
            this.tabPage10.Controls.Add(this.label38);
            this.tabPage10.Controls.Add(this.txtPathologicalDiagPay);
            this.tabPage10.Controls.Add(this.label37);
            this.tabPage10.Controls.Add(this.label27);
            this.tabPage10.Controls.Add(this.label33);
            this.tabPage10.Controls.Add(this.label36);
            this.tabPage10.Controls.Add(this.label23);
        }
    }
}
