/*
 * Continues the form's control setup, positioning patient fields and the discharge-diagnosis tab
 * and wiring its grid and quality radio-button events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
	public partial class frmInHjalririaMainRecord_lormedex : frmHRPBaseForm, PublicFunction
	{
		/// <summary>
		/// Every control used here except listViewItem15 must already be constructed, since this
		/// method only assigns properties.
		/// </summary>
		private void InitializeComponentPart4()
		{
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem("");
            this.label16.Size = new System.Drawing.Size(119, 14);
            this.label16.TabIndex = 30013;
            this.label16.Text = "新生儿入院体重：";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(427, 70);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 14);
            this.label14.TabIndex = 30012;
            this.label14.Text = "千克";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_txtBabyBornWeight
            // 
            this.m_txtBabyBornWeight.AccessibleDescription = "新生儿出生体重";
            this.m_txtBabyBornWeight.Location = new System.Drawing.Point(359, 67);
            this.m_txtBabyBornWeight.MaxLength = 10;
            this.m_txtBabyBornWeight.Name = "m_txtBabyBornWeight";
            this.m_txtBabyBornWeight.Size = new System.Drawing.Size(62, 23);
            this.m_txtBabyBornWeight.TabIndex = 30011;
            // 
            // lblBabyBornWeight
            // 
            this.lblBabyBornWeight.AutoSize = true;
            this.lblBabyBornWeight.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBabyBornWeight.Location = new System.Drawing.Point(248, 70);
            this.lblBabyBornWeight.Name = "lblBabyBornWeight";
            this.lblBabyBornWeight.Size = new System.Drawing.Size(119, 14);
            this.lblBabyBornWeight.TabIndex = 30010;
            this.lblBabyBornWeight.Text = "新生儿出生体重：";
            this.lblBabyBornWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtHealthID
            // 
            this.txtHealthID.AccessibleDescription = "健康卡号";
            this.txtHealthID.BackColor = System.Drawing.Color.White;
            this.txtHealthID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHealthID.ForeColor = System.Drawing.Color.Black;
            this.txtHealthID.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtHealthID.Location = new System.Drawing.Point(69, 8);
            this.txtHealthID.m_BlnIgnoreUserInfo = false;
            this.txtHealthID.m_BlnPartControl = false;
            this.txtHealthID.m_BlnReadOnly = false;
            this.txtHealthID.m_BlnUnderLineDST = false;
            this.txtHealthID.m_ClrDST = System.Drawing.Color.Red;
            this.txtHealthID.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtHealthID.m_IntCanModifyTime = 6;
            this.txtHealthID.m_IntPartControlLength = 0;
            this.txtHealthID.m_IntPartControlStartIndex = 0;
            this.txtHealthID.m_StrUserID = "";
            this.txtHealthID.m_StrUserName = "";
            this.txtHealthID.MaxLength = 50;
            this.txtHealthID.Multiline = false;
            this.txtHealthID.Name = "txtHealthID";
            this.txtHealthID.Size = new System.Drawing.Size(141, 20);
            this.txtHealthID.TabIndex = 30008;
            this.txtHealthID.Text = "";
            // 
            // lblHealthCard
            // 
            this.lblHealthCard.AutoSize = true;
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
            this.m_txtOccupation.Location = new System.Drawing.Point(579, 36);
            this.m_txtOccupation.m_objTag = listViewItem15;
            this.m_txtOccupation.Name = "m_txtOccupation";
            this.m_txtOccupation.SelectedValue = "";
            this.m_txtOccupation.Size = new System.Drawing.Size(163, 23);
            this.m_txtOccupation.TabIndex = 29233;
            this.m_txtOccupation.Tag = listViewItem15;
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
            this.m_cboModeOfPayment.Location = new System.Drawing.Point(597, 7);
            this.m_cboModeOfPayment.Name = "m_cboModeOfPayment";
            this.m_cboModeOfPayment.Size = new System.Drawing.Size(145, 22);
            this.m_cboModeOfPayment.TabIndex = 30007;
            // 
            // m_txtMarried
            // 
            this.m_txtMarried.AccessibleDescription = "婚姻";
            this.m_txtMarried.Location = new System.Drawing.Point(180, 67);
            this.m_txtMarried.MaxLength = 10;
            this.m_txtMarried.Name = "m_txtMarried";
            this.m_txtMarried.Size = new System.Drawing.Size(62, 23);
            this.m_txtMarried.TabIndex = 40;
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
            this.m_txtCountry.Location = new System.Drawing.Point(422, 36);
            this.m_txtCountry.MaxLength = 20;
            this.m_txtCountry.Name = "m_txtCountry";
            this.m_txtCountry.Size = new System.Drawing.Size(110, 23);
            this.m_txtCountry.TabIndex = 25;
            // 
            // m_txtNationality
            // 
            this.m_txtNationality.AccessibleDescription = "国家";
            this.m_txtNationality.Location = new System.Drawing.Point(266, 36);
            this.m_txtNationality.MaxLength = 20;
            this.m_txtNationality.Name = "m_txtNationality";
            this.m_txtNationality.Size = new System.Drawing.Size(93, 23);
            this.m_txtNationality.TabIndex = 20;
            // 
            // m_dtpBirthDate
            // 
            this.m_dtpBirthDate.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.m_dtpBirthDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpBirthDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpBirthDate.Location = new System.Drawing.Point(69, 36);
            this.m_dtpBirthDate.Name = "m_dtpBirthDate";
            this.m_dtpBirthDate.Size = new System.Drawing.Size(141, 23);
            this.m_dtpBirthDate.TabIndex = 15;
            // 
            // tabPage7
            // 
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Controls.Add(this.dgDiagnosis3zhongyi);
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
            this.tabPage7.Controls.Add(this.txtRespNurse);
            this.tabPage7.Controls.Add(this.m_cmdRespNurse);
            this.tabPage7.Controls.Add(this.dtpQCTime);
            this.tabPage7.Controls.Add(this.txtAttendInForAdvancesStudyDt);
            this.tabPage7.Controls.Add(this.m_cmdAttendInForAdvancesStudyDt);
            this.tabPage7.Controls.Add(this.txtCoder);
            this.tabPage7.Controls.Add(this.txtInHjalririaDt);
            this.tabPage7.Controls.Add(this.txtQCNurse);
            this.tabPage7.Controls.Add(this.txtIntern);
            this.tabPage7.Controls.Add(this.txtDt);
            this.tabPage7.Controls.Add(this.txtQCDt);
            this.tabPage7.Controls.Add(this.txtSubDirectorDt);
            this.tabPage7.Controls.Add(this.txtDirectorDt);
            this.tabPage7.Controls.Add(this.gpbQuality);
            this.tabPage7.Controls.Add(this.lblQualityTitle);
            this.tabPage7.Controls.Add(this.lblQCDateTitle);
            this.tabPage7.Controls.Add(this.m_cmdQCNurse);
            this.tabPage7.Controls.Add(this.m_cmdQCDt);
            this.tabPage7.Controls.Add(this.m_cmdCoder);
            this.tabPage7.Controls.Add(this.m_cmdIntern);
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
            this.tabPage7.Controls.Add(this.txtSensitive);
            this.tabPage7.Controls.Add(this.label48);
            this.tabPage7.Controls.Add(this.txtInAgain);
            this.tabPage7.Controls.Add(this.groupBox1);
            this.tabPage7.Controls.Add(this.label47);
            this.tabPage7.Controls.Add(this.gpbSensitive);
            this.tabPage7.Controls.Add(this.label17);
            this.tabPage7.Controls.Add(this.m_txtPathologyDiagnosisID);
            this.tabPage7.Controls.Add(this.label13);
            this.tabPage7.Controls.Add(this.m_txtICDofPathologicalDiagn);
            this.tabPage7.Controls.Add(this.label11);
            this.tabPage7.Controls.Add(this.m_txtICDofScacheSource);
            this.tabPage7.Controls.Add(this.lblPathologyDiagnosisTitle);
            this.tabPage7.Controls.Add(this.txtPathologyDiagnosis);
            this.tabPage7.Controls.Add(this.txtScacheSource);
            this.tabPage7.Controls.Add(this.lblScacheSourceTitle);
            this.tabPage7.Controls.Add(this.lblSensitivetitle);
            this.tabPage7.Controls.Add(this.m_cboZYZBOutSeq);
            this.tabPage7.Controls.Add(this.label77);
            this.tabPage7.Controls.Add(this.txtMainDiagnosiszhongyi);
            this.tabPage7.Controls.Add(this.label75);
            this.tabPage7.Controls.Add(this.txtICD_10OfMainzhongyi);
            this.tabPage7.Controls.Add(this.m_cboMainSeqZYIn);
            this.tabPage7.Controls.Add(this.label76);
            this.tabPage7.Controls.Add(this.label74);
            this.tabPage7.Controls.Add(this.txtzhuzhengICD);
            this.tabPage7.Controls.Add(this.m_cboMainSeqZYZZIn);
            this.tabPage7.Controls.Add(this.txtzhuzheng);
            this.tabPage7.Controls.Add(this.label73);
            this.tabPage7.Controls.Add(this.label72);
            this.tabPage7.Controls.Add(this.m_cboZYZZOutSeq);
            this.tabPage7.Controls.Add(this.m_cboMainSeq);
            this.tabPage7.Controls.Add(this.label60);
            this.tabPage7.Controls.Add(this.label61);
            this.tabPage7.Controls.Add(this.dgDiagnosis3);
            this.tabPage7.Controls.Add(this.label9);
            this.tabPage7.Controls.Add(this.label5);
            this.tabPage7.Controls.Add(this.m_cboMainInStateseq);
            this.tabPage7.Controls.Add(this.txtICD_10OfMain);
            this.tabPage7.Controls.Add(this.label10);
            this.tabPage7.Controls.Add(this.lblConditionTitle);
            this.tabPage7.Controls.Add(this.txtMainDiagnosis);
            this.tabPage7.ImageIndex = 1;
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(789, 620);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "出院诊断";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // dgDiagnosis3zhongyi
            // 
            this.dgDiagnosis3zhongyi.AllowSorting = false;
            this.dgDiagnosis3zhongyi.BackgroundColor = System.Drawing.Color.White;
            this.dgDiagnosis3zhongyi.CaptionBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.dgDiagnosis3zhongyi.CaptionForeColor = System.Drawing.Color.Black;
            this.dgDiagnosis3zhongyi.CaptionText = "其它诊断";
            this.dgDiagnosis3zhongyi.DataMember = "";
            this.dgDiagnosis3zhongyi.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgDiagnosis3zhongyi.ForeColor = System.Drawing.Color.Black;
            this.dgDiagnosis3zhongyi.HeaderForeColor = System.Drawing.Color.White;
            this.dgDiagnosis3zhongyi.Location = new System.Drawing.Point(9, 55);
            this.dgDiagnosis3zhongyi.Name = "dgDiagnosis3zhongyi";
            this.dgDiagnosis3zhongyi.ParentRowsForeColor = System.Drawing.Color.White;
            this.dgDiagnosis3zhongyi.RowHeaderWidth = 40;
            this.dgDiagnosis3zhongyi.Size = new System.Drawing.Size(747, 116);
            this.dgDiagnosis3zhongyi.TabIndex = 30128;
            this.dgDiagnosis3zhongyi.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle3z});
            this.dgDiagnosis3zhongyi.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.dgDiagnosis3zhongyi.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // dataGridTableStyle3z
            // 
            this.dataGridTableStyle3z.DataGrid = this.dgDiagnosis3zhongyi;
            this.dataGridTableStyle3z.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.m_dgtbOtherDiaz,
            this.m_dgtbOtherDiaICDz,
            this.m_dtcOtherDiaResultz});
            this.dataGridTableStyle3z.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle3z.MappingName = "OtherDiagnosisz";
            // 
            // m_dgtbOtherDiaz
            // 
            this.m_dgtbOtherDiaz.Format = "";
            this.m_dgtbOtherDiaz.FormatInfo = null;
            this.m_dgtbOtherDiaz.HeaderText = "诊断内容";
            this.m_dgtbOtherDiaz.MappingName = "诊断内容";
            this.m_dgtbOtherDiaz.Width = 500;
            // 
            // m_dgtbOtherDiaICDz
            // 
            this.m_dgtbOtherDiaICDz.Format = "";
            this.m_dgtbOtherDiaICDz.FormatInfo = null;
            this.m_dgtbOtherDiaICDz.HeaderText = "ICD码";
            this.m_dgtbOtherDiaICDz.MappingName = "ICD码";
            this.m_dgtbOtherDiaICDz.Width = 75;
            // 
            // m_dtcOtherDiaResultz
            // 
            this.m_dtcOtherDiaResultz.Format = "";
            this.m_dtcOtherDiaResultz.FormatInfo = null;
            this.m_dtcOtherDiaResultz.HeaderText = "入院病情";
            this.m_dtcOtherDiaResultz.MappingName = "入院病情";
            this.m_dtcOtherDiaResultz.Width = 120;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(407, 468);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(49, 14);
            this.label56.TabIndex = 30127;
            this.label56.Text = "入院后";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(600, 469);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(35, 14);
            this.label53.TabIndex = 30126;
            this.label53.Text = "分钟";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(536, 469);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(35, 14);
            this.label54.TabIndex = 30125;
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
            this.txtOutMin.Location = new System.Drawing.Point(571, 465);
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
            this.txtOutMin.TabIndex = 30124;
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
            this.txtOutHour.Location = new System.Drawing.Point(507, 465);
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
            this.txtOutHour.TabIndex = 30123;
            this.txtOutHour.Text = "";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(485, 468);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(21, 14);
            this.label55.TabIndex = 30122;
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
            this.txtOutDay.Location = new System.Drawing.Point(456, 465);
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
            this.txtOutDay.TabIndex = 30121;
            this.txtOutDay.Text = "";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(364, 469);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(35, 14);
            this.label52.TabIndex = 30120;
            this.label52.Text = "分钟";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(300, 469);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(35, 14);
            this.label51.TabIndex = 30119;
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
            this.txtInMin.Location = new System.Drawing.Point(335, 465);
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
            this.txtInMin.TabIndex = 30118;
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
            this.txtInHour.Location = new System.Drawing.Point(271, 465);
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
            this.txtInHour.TabIndex = 30117;
            this.txtInHour.Text = "";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(249, 468);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(21, 14);
            this.label50.TabIndex = 30116;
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
            this.txtInDay.Location = new System.Drawing.Point(220, 465);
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
            this.txtInDay.TabIndex = 30083;
            this.txtInDay.Text = "";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label49.ForeColor = System.Drawing.Color.Black;
            this.label49.Location = new System.Drawing.Point(19, 469);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(203, 14);
            this.label49.TabIndex = 30115;
            this.label49.Text = "颅脑损伤患者昏迷时间：入院前";
            // 
            // txtRespNurse
            // 
            this.txtRespNurse.AccessibleDescription = "责任护士";
            this.txtRespNurse.Location = new System.Drawing.Point(275, 547);
            this.txtRespNurse.MaxLength = 50;
            this.txtRespNurse.Name = "txtRespNurse";
            this.txtRespNurse.ReadOnly = true;
            this.txtRespNurse.Size = new System.Drawing.Size(84, 23);
            this.txtRespNurse.TabIndex = 30114;
            // 
            // m_cmdRespNurse
            // 
            this.m_cmdRespNurse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdRespNurse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdRespNurse.Location = new System.Drawing.Point(183, 547);
            this.m_cmdRespNurse.Name = "m_cmdRespNurse";
            this.m_cmdRespNurse.Size = new System.Drawing.Size(92, 24);
            this.m_cmdRespNurse.TabIndex = 30090;
            this.m_cmdRespNurse.Text = "责任护士:";
            this.m_cmdRespNurse.UseVisualStyleBackColor = false;
            // 
            // dtpQCTime
            // 
            this.dtpQCTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dtpQCTime.Location = new System.Drawing.Point(622, 598);
            this.dtpQCTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YMDHMS;
            this.dtpQCTime.Mask = "0000年90月90日";
            this.dtpQCTime.Name = "dtpQCTime";
            this.dtpQCTime.Size = new System.Drawing.Size(128, 23);
            this.dtpQCTime.TabIndex = 30113;
            this.dtpQCTime.ValidatingType = typeof(System.DateTime);
            // 
            // txtAttendInForAdvancesStudyDt
            // 
            this.txtAttendInForAdvancesStudyDt.AccessibleDescription = "进修医师";
            this.txtAttendInForAdvancesStudyDt.Location = new System.Drawing.Point(100, 547);
            this.txtAttendInForAdvancesStudyDt.MaxLength = 50;
            this.txtAttendInForAdvancesStudyDt.Name = "txtAttendInForAdvancesStudyDt";
            this.txtAttendInForAdvancesStudyDt.Size = new System.Drawing.Size(80, 23);
            this.txtAttendInForAdvancesStudyDt.TabIndex = 30109;
            // 
            // m_cmdAttendInForAdvancesStudyDt
            // 
            this.m_cmdAttendInForAdvancesStudyDt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdAttendInForAdvancesStudyDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdAttendInForAdvancesStudyDt.ForeColor = System.Drawing.Color.Black;
            this.m_cmdAttendInForAdvancesStudyDt.Location = new System.Drawing.Point(16, 546);
            this.m_cmdAttendInForAdvancesStudyDt.Name = "m_cmdAttendInForAdvancesStudyDt";
            this.m_cmdAttendInForAdvancesStudyDt.Size = new System.Drawing.Size(84, 24);
            this.m_cmdAttendInForAdvancesStudyDt.TabIndex = 30088;
            this.m_cmdAttendInForAdvancesStudyDt.Text = "进修医师:";
            this.m_cmdAttendInForAdvancesStudyDt.UseVisualStyleBackColor = false;
            // 
            // txtCoder
            // 
            this.txtCoder.AccessibleDescription = "编码员";
            this.txtCoder.Location = new System.Drawing.Point(627, 546);
            this.txtCoder.Name = "txtCoder";
            this.txtCoder.ReadOnly = true;
            this.txtCoder.Size = new System.Drawing.Size(84, 23);
            this.txtCoder.TabIndex = 30108;
            // 
            // txtInHjalririaDt
            // 
            this.txtInHjalririaDt.AccessibleDescription = "住院医师";
            this.txtInHjalririaDt.Location = new System.Drawing.Point(683, 513);
            this.txtInHjalririaDt.Name = "txtInHjalririaDt";
            this.txtInHjalririaDt.ReadOnly = true;
            this.txtInHjalririaDt.Size = new System.Drawing.Size(84, 23);
            this.txtInHjalririaDt.TabIndex = 30107;
            // 
            // txtQCNurse
            // 
            this.txtQCNurse.AccessibleDescription = "质控护士";
            this.txtQCNurse.Location = new System.Drawing.Point(503, 598);
            this.txtQCNurse.Name = "txtQCNurse";
            this.txtQCNurse.ReadOnly = true;
            this.txtQCNurse.Size = new System.Drawing.Size(70, 23);
            this.txtQCNurse.TabIndex = 30112;
            // 
            // txtIntern
            // 
            this.txtIntern.AccessibleDescription = "实习医师";
            this.txtIntern.Location = new System.Drawing.Point(455, 546);
            this.txtIntern.MaxLength = 50;
            this.txtIntern.Name = "txtIntern";
            this.txtIntern.Size = new System.Drawing.Size(76, 23);
            this.txtIntern.TabIndex = 30111;
            // 
            // txtDt
            // 
            this.txtDt.AccessibleDescription = "主治医师";
            this.txtDt.Location = new System.Drawing.Point(513, 512);
            this.txtDt.Name = "txtDt";
            this.txtDt.ReadOnly = true;
            this.txtDt.Size = new System.Drawing.Size(76, 23);
            this.txtDt.TabIndex = 30110;
            // 
            // txtQCDt
            // 
            this.txtQCDt.AccessibleDescription = "质控医师";
            this.txtQCDt.Location = new System.Drawing.Point(340, 600);
            this.txtQCDt.Name = "txtQCDt";
            this.txtQCDt.ReadOnly = true;
            this.txtQCDt.Size = new System.Drawing.Size(76, 23);
            this.txtQCDt.TabIndex = 30104;
            // 
            // txtSubDirectorDt
            // 
            this.txtSubDirectorDt.AccessibleDescription = "主（副主）任医师";
            this.txtSubDirectorDt.Location = new System.Drawing.Point(342, 512);
            this.txtSubDirectorDt.Name = "txtSubDirectorDt";
            this.txtSubDirectorDt.ReadOnly = true;
            this.txtSubDirectorDt.Size = new System.Drawing.Size(76, 23);
            this.txtSubDirectorDt.TabIndex = 30105;
            // 
            // txtDirectorDt
            // 
            this.txtDirectorDt.AccessibleDescription = "科主任";
            this.txtDirectorDt.Location = new System.Drawing.Point(100, 513);
            this.txtDirectorDt.Name = "txtDirectorDt";
            this.txtDirectorDt.ReadOnly = true;
            this.txtDirectorDt.Size = new System.Drawing.Size(80, 23);
            this.txtDirectorDt.TabIndex = 30106;
            // 
            // gpbQuality
            // 
            this.gpbQuality.Controls.Add(this.rdbQuality3);
            this.gpbQuality.Controls.Add(this.rdbQuality2);
            this.gpbQuality.Controls.Add(this.rdbQuality1);
            this.gpbQuality.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpbQuality.ForeColor = System.Drawing.Color.Black;
            this.gpbQuality.Location = new System.Drawing.Point(92, 582);
            this.gpbQuality.Name = "gpbQuality";
            this.gpbQuality.Size = new System.Drawing.Size(160, 41);
            this.gpbQuality.TabIndex = 30095;
            this.gpbQuality.TabStop = false;
            // 
            // rdbQuality3
            // 
            this.rdbQuality3.Location = new System.Drawing.Point(107, 12);
            this.rdbQuality3.Name = "rdbQuality3";
            this.rdbQuality3.Size = new System.Drawing.Size(56, 20);
            this.rdbQuality3.TabIndex = 2;
            this.rdbQuality3.Text = "3.丙";
            this.rdbQuality3.CheckedChanged += new System.EventHandler(this.Quality_CheckedChanged);
            // 
            // rdbQuality2
            // 
            this.rdbQuality2.Location = new System.Drawing.Point(56, 12);
            this.rdbQuality2.Name = "rdbQuality2";
            this.rdbQuality2.Size = new System.Drawing.Size(56, 20);
            this.rdbQuality2.TabIndex = 1;
            this.rdbQuality2.Text = "2.乙";
            this.rdbQuality2.CheckedChanged += new System.EventHandler(this.Quality_CheckedChanged);
            // 
            // rdbQuality1
            // 
            this.rdbQuality1.Location = new System.Drawing.Point(0, 12);
            this.rdbQuality1.Name = "rdbQuality1";
            this.rdbQuality1.Size = new System.Drawing.Size(55, 20);
            this.rdbQuality1.TabIndex = 0;
            this.rdbQuality1.Text = "1.甲";
            this.rdbQuality1.CheckedChanged += new System.EventHandler(this.Quality_CheckedChanged);
            // 
            // lblQualityTitle
            // 
            this.lblQualityTitle.AutoSize = true;
            this.lblQualityTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQualityTitle.ForeColor = System.Drawing.Color.Black;
            this.lblQualityTitle.Location = new System.Drawing.Point(15, 600);
            this.lblQualityTitle.Name = "lblQualityTitle";
            this.lblQualityTitle.Size = new System.Drawing.Size(77, 14);
            this.lblQualityTitle.TabIndex = 30102;
            this.lblQualityTitle.Text = "*病案质量:";
            // 
            // lblQCDateTitle
            // 
            this.lblQCDateTitle.AutoSize = true;
            this.lblQCDateTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQCDateTitle.Location = new System.Drawing.Point(578, 604);
            this.lblQCDateTitle.Name = "lblQCDateTitle";
            this.lblQCDateTitle.Size = new System.Drawing.Size(42, 14);
            this.lblQCDateTitle.TabIndex = 30103;
            this.lblQCDateTitle.Text = "日期:";
            // 
            // m_cmdQCNurse
            // 
            this.m_cmdQCNurse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdQCNurse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdQCNurse.Location = new System.Drawing.Point(422, 597);
            this.m_cmdQCNurse.Name = "m_cmdQCNurse";
            this.m_cmdQCNurse.Size = new System.Drawing.Size(79, 24);
            this.m_cmdQCNurse.TabIndex = 30097;
            this.m_cmdQCNurse.Text = "*质控护士:";
            this.m_cmdQCNurse.UseVisualStyleBackColor = false;
            // 
            // m_cmdQCDt
            // 
            this.m_cmdQCDt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdQCDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdQCDt.ForeColor = System.Drawing.Color.Black;
            this.m_cmdQCDt.Location = new System.Drawing.Point(257, 599);
            this.m_cmdQCDt.Name = "m_cmdQCDt";
            this.m_cmdQCDt.Size = new System.Drawing.Size(79, 24);
            this.m_cmdQCDt.TabIndex = 30096;
            this.m_cmdQCDt.Text = "*质控医师:";
            this.m_cmdQCDt.UseVisualStyleBackColor = false;
            // 
            // m_cmdCoder
            // 
            this.m_cmdCoder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdCoder.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCoder.Location = new System.Drawing.Point(535, 546);
            this.m_cmdCoder.Name = "m_cmdCoder";
            this.m_cmdCoder.Size = new System.Drawing.Size(92, 24);
            this.m_cmdCoder.TabIndex = 30094;
            this.m_cmdCoder.Text = "编 码 员:";
            this.m_cmdCoder.UseVisualStyleBackColor = false;
            // 
            // m_cmdIntern
            // 
            this.m_cmdIntern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdIntern.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdIntern.Location = new System.Drawing.Point(365, 546);
            this.m_cmdIntern.Name = "m_cmdIntern";
            this.m_cmdIntern.Size = new System.Drawing.Size(92, 24);
            this.m_cmdIntern.TabIndex = 30092;
            this.m_cmdIntern.Text = "实习医师:";
            this.m_cmdIntern.UseVisualStyleBackColor = false;
            // 
            // m_cmdInHjalririaDt
            // 
            this.m_cmdInHjalririaDt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdInHjalririaDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdInHjalririaDt.Location = new System.Drawing.Point(591, 512);
            this.m_cmdInHjalririaDt.Name = "m_cmdInHjalririaDt";
            this.m_cmdInHjalririaDt.Size = new System.Drawing.Size(92, 24);
            this.m_cmdInHjalririaDt.TabIndex = 30093;
            this.m_cmdInHjalririaDt.Text = "*住院医师:";
            this.m_cmdInHjalririaDt.UseVisualStyleBackColor = false;
            // 
            // m_grpAccordWithDiagnosisTitle
            // 
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordClinicWithPathology);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordRadiateWithPathology);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordBeforeOperationWithAfter);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordInWithOut);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordWithOutHjalriria);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordWithOutHjalriria);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordInWithOutTitle);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordBeforeOperationWithAfterTitle);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordClinicWithPathologyTitle);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordRadiateWithPathologyTitle);
            this.m_grpAccordWithDiagnosisTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_grpAccordWithDiagnosisTitle.ForeColor = System.Drawing.Color.Black;
            this.m_grpAccordWithDiagnosisTitle.Location = new System.Drawing.Point(16, 576);
            this.m_grpAccordWithDiagnosisTitle.Name = "m_grpAccordWithDiagnosisTitle";
            this.m_grpAccordWithDiagnosisTitle.Size = new System.Drawing.Size(608, 43);
            this.m_grpAccordWithDiagnosisTitle.TabIndex = 30084;
            this.m_grpAccordWithDiagnosisTitle.TabStop = false;
            this.m_grpAccordWithDiagnosisTitle.Text = "诊断符合情况:0.未做 1.符合 2.不符合 3.不肯定";
            this.m_grpAccordWithDiagnosisTitle.Visible = false;
            // 
            // txtAccordClinicWithPathology
            // 
            this.txtAccordClinicWithPathology.BackColor = System.Drawing.Color.White;
            this.txtAccordClinicWithPathology.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAccordClinicWithPathology.ForeColor = System.Drawing.Color.White;
            this.txtAccordClinicWithPathology.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAccordClinicWithPathology.Location = new System.Drawing.Point(448, 19);
            this.txtAccordClinicWithPathology.m_BlnIgnoreUserInfo = false;
            this.txtAccordClinicWithPathology.m_BlnPartControl = false;
            this.txtAccordClinicWithPathology.m_BlnReadOnly = false;
            this.txtAccordClinicWithPathology.m_BlnUnderLineDST = false;
            this.txtAccordClinicWithPathology.m_ClrDST = System.Drawing.Color.Red;
            this.txtAccordClinicWithPathology.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAccordClinicWithPathology.m_IntCanModifyTime = 6;
            this.txtAccordClinicWithPathology.m_IntPartControlLength = 0;
            this.txtAccordClinicWithPathology.m_IntPartControlStartIndex = 0;
            this.txtAccordClinicWithPathology.m_StrUserID = "";
            this.txtAccordClinicWithPathology.m_StrUserName = "";
            this.txtAccordClinicWithPathology.MaxLength = 5;
            this.txtAccordClinicWithPathology.Multiline = false;
            this.txtAccordClinicWithPathology.Name = "txtAccordClinicWithPathology";
            this.txtAccordClinicWithPathology.Size = new System.Drawing.Size(28, 20);
            this.txtAccordClinicWithPathology.TabIndex = 7;
            this.txtAccordClinicWithPathology.Text = "";
            // 
            // txtAccordRadiateWithPathology
            // 
            this.txtAccordRadiateWithPathology.AccessibleDescription = "放射与病理";
            this.txtAccordRadiateWithPathology.BackColor = System.Drawing.Color.White;
            this.txtAccordRadiateWithPathology.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccordRadiateWithPathology.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAccordRadiateWithPathology.ForeColor = System.Drawing.Color.Black;
            this.txtAccordRadiateWithPathology.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAccordRadiateWithPathology.Location = new System.Drawing.Point(572, 19);
            this.txtAccordRadiateWithPathology.m_BlnIgnoreUserInfo = false;
            this.txtAccordRadiateWithPathology.m_BlnPartControl = false;
            this.txtAccordRadiateWithPathology.m_BlnReadOnly = false;
            this.txtAccordRadiateWithPathology.m_BlnUnderLineDST = false;
            this.txtAccordRadiateWithPathology.m_ClrDST = System.Drawing.Color.Red;
            this.txtAccordRadiateWithPathology.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAccordRadiateWithPathology.m_IntCanModifyTime = 6;
            this.txtAccordRadiateWithPathology.m_IntPartControlLength = 0;
            this.txtAccordRadiateWithPathology.m_IntPartControlStartIndex = 0;
            this.txtAccordRadiateWithPathology.m_StrUserID = "";
            this.txtAccordRadiateWithPathology.m_StrUserName = "";
            this.txtAccordRadiateWithPathology.MaxLength = 5;
            this.txtAccordRadiateWithPathology.Multiline = false;
            this.txtAccordRadiateWithPathology.Name = "txtAccordRadiateWithPathology";
            this.txtAccordRadiateWithPathology.Size = new System.Drawing.Size(28, 20);
            this.txtAccordRadiateWithPathology.TabIndex = 9;
            this.txtAccordRadiateWithPathology.Text = "";
            // 
            // txtAccordBeforeOperationWithAfter
            // 
            this.txtAccordBeforeOperationWithAfter.AccessibleDescription = "术前与术后";
            this.txtAccordBeforeOperationWithAfter.BackColor = System.Drawing.Color.White;
            this.txtAccordBeforeOperationWithAfter.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAccordBeforeOperationWithAfter.ForeColor = System.Drawing.Color.Black;
            this.txtAccordBeforeOperationWithAfter.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAccordBeforeOperationWithAfter.Location = new System.Drawing.Point(328, 19);
            this.txtAccordBeforeOperationWithAfter.m_BlnIgnoreUserInfo = false;
            this.txtAccordBeforeOperationWithAfter.m_BlnPartControl = false;
            this.txtAccordBeforeOperationWithAfter.m_BlnReadOnly = false;
            this.txtAccordBeforeOperationWithAfter.m_BlnUnderLineDST = false;
            this.txtAccordBeforeOperationWithAfter.m_ClrDST = System.Drawing.Color.Red;
            this.txtAccordBeforeOperationWithAfter.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAccordBeforeOperationWithAfter.m_IntCanModifyTime = 6;
            this.txtAccordBeforeOperationWithAfter.m_IntPartControlLength = 0;
            this.txtAccordBeforeOperationWithAfter.m_IntPartControlStartIndex = 0;
            this.txtAccordBeforeOperationWithAfter.m_StrUserID = "";
            this.txtAccordBeforeOperationWithAfter.m_StrUserName = "";
            this.txtAccordBeforeOperationWithAfter.MaxLength = 5;
            this.txtAccordBeforeOperationWithAfter.Multiline = false;
            this.txtAccordBeforeOperationWithAfter.Name = "txtAccordBeforeOperationWithAfter";
            this.txtAccordBeforeOperationWithAfter.Size = new System.Drawing.Size(28, 20);
            this.txtAccordBeforeOperationWithAfter.TabIndex = 5;
            this.txtAccordBeforeOperationWithAfter.Text = "";
            // 
            // txtAccordInWithOut
            // 
            this.txtAccordInWithOut.AccessibleDescription = "入院与出院";
            this.txtAccordInWithOut.BackColor = System.Drawing.Color.White;
            this.txtAccordInWithOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccordInWithOut.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAccordInWithOut.ForeColor = System.Drawing.Color.Black;
            this.txtAccordInWithOut.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAccordInWithOut.Location = new System.Drawing.Point(204, 19);
            this.txtAccordInWithOut.m_BlnIgnoreUserInfo = false;
            this.txtAccordInWithOut.m_BlnPartControl = false;
            this.txtAccordInWithOut.m_BlnReadOnly = false;
            this.txtAccordInWithOut.m_BlnUnderLineDST = false;
            this.txtAccordInWithOut.m_ClrDST = System.Drawing.Color.Red;
            this.txtAccordInWithOut.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAccordInWithOut.m_IntCanModifyTime = 6;
            this.txtAccordInWithOut.m_IntPartControlLength = 0;
            this.txtAccordInWithOut.m_IntPartControlStartIndex = 0;
            this.txtAccordInWithOut.m_StrUserID = "";
            this.txtAccordInWithOut.m_StrUserName = "";
            this.txtAccordInWithOut.MaxLength = 5;
            this.txtAccordInWithOut.Multiline = false;
            this.txtAccordInWithOut.Name = "txtAccordInWithOut";
            this.txtAccordInWithOut.Size = new System.Drawing.Size(28, 20);
            this.txtAccordInWithOut.TabIndex = 3;
            this.txtAccordInWithOut.Text = "";
            // 
            // txtAccordWithOutHjalriria
            // 
            this.txtAccordWithOutHjalriria.AccessibleDescription = "门诊与出院";
            this.txtAccordWithOutHjalriria.BackColor = System.Drawing.Color.White;
            this.txtAccordWithOutHjalriria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccordWithOutHjalriria.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAccordWithOutHjalriria.ForeColor = System.Drawing.Color.Black;
            this.txtAccordWithOutHjalriria.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAccordWithOutHjalriria.Location = new System.Drawing.Point(84, 19);
            this.txtAccordWithOutHjalriria.m_BlnIgnoreUserInfo = false;
            this.txtAccordWithOutHjalriria.m_BlnPartControl = false;
            this.txtAccordWithOutHjalriria.m_BlnReadOnly = false;
            this.txtAccordWithOutHjalriria.m_BlnUnderLineDST = false;
            this.txtAccordWithOutHjalriria.m_ClrDST = System.Drawing.Color.Red;
            this.txtAccordWithOutHjalriria.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAccordWithOutHjalriria.m_IntCanModifyTime = 6;
            this.txtAccordWithOutHjalriria.m_IntPartControlLength = 0;
            this.txtAccordWithOutHjalriria.m_IntPartControlStartIndex = 0;
            this.txtAccordWithOutHjalriria.m_StrUserID = "";
            this.txtAccordWithOutHjalriria.m_StrUserName = "";
            this.txtAccordWithOutHjalriria.MaxLength = 5;
            this.txtAccordWithOutHjalriria.Multiline = false;
            this.txtAccordWithOutHjalriria.Name = "txtAccordWithOutHjalriria";
            this.txtAccordWithOutHjalriria.Size = new System.Drawing.Size(28, 20);
            this.txtAccordWithOutHjalriria.TabIndex = 1;
            this.txtAccordWithOutHjalriria.Text = "";
            // 
            // lblAccordWithOutHjalriria
            // 
            this.lblAccordWithOutHjalriria.AutoSize = true;
            this.lblAccordWithOutHjalriria.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccordWithOutHjalriria.Location = new System.Drawing.Point(8, 23);
            this.lblAccordWithOutHjalriria.Name = "lblAccordWithOutHjalriria";
            this.lblAccordWithOutHjalriria.Size = new System.Drawing.Size(77, 14);
            this.lblAccordWithOutHjalriria.TabIndex = 0;
            this.lblAccordWithOutHjalriria.Text = "门诊与出院";
            // 
            // lblAccordInWithOutTitle
            // 
            this.lblAccordInWithOutTitle.AutoSize = true;
            this.lblAccordInWithOutTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccordInWithOutTitle.Location = new System.Drawing.Point(128, 23);
            this.lblAccordInWithOutTitle.Name = "lblAccordInWithOutTitle";
            this.lblAccordInWithOutTitle.Size = new System.Drawing.Size(77, 14);
            this.lblAccordInWithOutTitle.TabIndex = 2;
            this.lblAccordInWithOutTitle.Text = "入院与出院";
            // 
            // lblAccordBeforeOperationWithAfterTitle
            // 
            this.lblAccordBeforeOperationWithAfterTitle.AutoSize = true;
            this.lblAccordBeforeOperationWithAfterTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccordBeforeOperationWithAfterTitle.Location = new System.Drawing.Point(248, 23);
            this.lblAccordBeforeOperationWithAfterTitle.Name = "lblAccordBeforeOperationWithAfterTitle";
            this.lblAccordBeforeOperationWithAfterTitle.Size = new System.Drawing.Size(77, 14);
            this.lblAccordBeforeOperationWithAfterTitle.TabIndex = 4;
            this.lblAccordBeforeOperationWithAfterTitle.Text = "术前与术后";
            // 
            // lblAccordClinicWithPathologyTitle
            // 
            this.lblAccordClinicWithPathologyTitle.AutoSize = true;
            this.lblAccordClinicWithPathologyTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccordClinicWithPathologyTitle.Location = new System.Drawing.Point(372, 23);
            this.lblAccordClinicWithPathologyTitle.Name = "lblAccordClinicWithPathologyTitle";
            this.lblAccordClinicWithPathologyTitle.Size = new System.Drawing.Size(77, 14);
            this.lblAccordClinicWithPathologyTitle.TabIndex = 6;
            this.lblAccordClinicWithPathologyTitle.Text = "临床与病理";
            // 
            // lblAccordRadiateWithPathologyTitle
            // 
            this.lblAccordRadiateWithPathologyTitle.AutoSize = true;
            this.lblAccordRadiateWithPathologyTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccordRadiateWithPathologyTitle.Location = new System.Drawing.Point(492, 23);
            this.lblAccordRadiateWithPathologyTitle.Name = "lblAccordRadiateWithPathologyTitle";
            this.lblAccordRadiateWithPathologyTitle.Size = new System.Drawing.Size(77, 14);
            this.lblAccordRadiateWithPathologyTitle.TabIndex = 8;
            this.lblAccordRadiateWithPathologyTitle.Text = "放射与病理";
            // 
            // m_cmdDt
            // 
            this.m_cmdDt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDt.Location = new System.Drawing.Point(421, 511);
            this.m_cmdDt.Name = "m_cmdDt";
            this.m_cmdDt.Size = new System.Drawing.Size(92, 24);
            this.m_cmdDt.TabIndex = 30091;
            this.m_cmdDt.Text = "*主治医师:";
            this.m_cmdDt.UseVisualStyleBackColor = false;
            // 
            // lblSalveTitle
            // 
            this.lblSalveTitle.AutoSize = true;
            this.lblSalveTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalveTitle.ForeColor = System.Drawing.Color.Black;
            this.lblSalveTitle.Location = new System.Drawing.Point(648, 471);
            this.lblSalveTitle.Name = "lblSalveTitle";
            this.lblSalveTitle.Size = new System.Drawing.Size(35, 14);
            this.lblSalveTitle.TabIndex = 30098;
            this.lblSalveTitle.Text = "抢救";
            // 
            // m_cmdSubDirectorDt
            // 
            this.m_cmdSubDirectorDt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdSubDirectorDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSubDirectorDt.ForeColor = System.Drawing.Color.Black;
            this.m_cmdSubDirectorDt.Location = new System.Drawing.Point(183, 512);
            this.m_cmdSubDirectorDt.Name = "m_cmdSubDirectorDt";
            this.m_cmdSubDirectorDt.Size = new System.Drawing.Size(160, 24);
            this.m_cmdSubDirectorDt.TabIndex = 30089;
            this.m_cmdSubDirectorDt.Text = "*主任（副主任）医师:";
            this.m_cmdSubDirectorDt.UseVisualStyleBackColor = false;
            // 
            // txtSalveTimes
            // 
            this.txtSalveTimes.AccessibleDescription = "抢救";
            this.txtSalveTimes.BackColor = System.Drawing.Color.White;
            this.txtSalveTimes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSalveTimes.ForeColor = System.Drawing.Color.Black;
            this.txtSalveTimes.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSalveTimes.Location = new System.Drawing.Point(685, 469);
            this.txtSalveTimes.m_BlnIgnoreUserInfo = false;
            this.txtSalveTimes.m_BlnPartControl = false;
        }
	}
}
