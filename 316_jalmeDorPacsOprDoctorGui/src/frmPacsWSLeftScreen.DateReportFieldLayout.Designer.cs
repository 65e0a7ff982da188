using jalmeDor;
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public partial class frmPacsWSLeftScreen : jalmeDor.Base.Gui.frmMDI_Child_Base
    {

        #region Windows 窗体设计器生成的代码
        /// <summary>
        ///控件初始化
        /// </summary>
        private void InitializeComponentPart4()
        {
            #region m_dtpExamineDate
            this.m_dtpExamineDate.Location = new System.Drawing.Point(90, 106);
            this.m_dtpExamineDate.Name = "m_dtpExamineDate";
            this.m_dtpExamineDate.Size = new System.Drawing.Size(156, 26);
            this.m_dtpExamineDate.TabIndex = 15;
            this.m_dtpExamineDate.Visible = false;
            this.m_dtpExamineDate.ValueChanged += new System.EventHandler(this.m_dtpExamineDate_ValueChanged);
            this.m_dtpExamineDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            #endregion

            #region m_txtLayerThickness
            this.m_txtLayerThickness.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtLayerThickness.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtLayerThickness.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtLayerThickness.Location = new System.Drawing.Point(180, 195);
            this.m_txtLayerThickness.MaxLength = 20;
            this.m_txtLayerThickness.Name = "m_txtLayerThickness";
            this.m_txtLayerThickness.Size = new System.Drawing.Size(69, 26);
            this.m_txtLayerThickness.TabIndex = 20;
            this.m_txtLayerThickness.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            #endregion

            #region lblLayerHeight
            this.lblLayerHeight.AutoSize = true;
            this.lblLayerHeight.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLayerHeight.Location = new System.Drawing.Point(129, 198);
            this.lblLayerHeight.Name = "lblLayerHeight";
            this.lblLayerHeight.Size = new System.Drawing.Size(51, 20);
            this.lblLayerHeight.TabIndex = 52;
            this.lblLayerHeight.Text = "层厚：";
            #endregion

            #region lblCheckDate
            this.lblCheckDate.AutoSize = true;
            this.lblCheckDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCheckDate.Location = new System.Drawing.Point(11, 109);
            this.lblCheckDate.Name = "lblCheckDate";
            this.lblCheckDate.Size = new System.Drawing.Size(79, 20);
            this.lblCheckDate.TabIndex = 53;
            this.lblCheckDate.Text = "登记日期：";
            #endregion

            #region m_txtInHjalririaID
            this.m_txtInHjalririaID.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtInHjalririaID.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtInHjalririaID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtInHjalririaID.Location = new System.Drawing.Point(263, 42);
            this.m_txtInHjalririaID.Name = "m_txtInHjalririaID";
            this.m_txtInHjalririaID.ReadOnly = true;
            this.m_txtInHjalririaID.Size = new System.Drawing.Size(100, 26);
            this.m_txtInHjalririaID.TabIndex = 6;
            this.m_txtInHjalririaID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            #endregion

            #region m_txtSex
            this.m_txtSex.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtSex.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtSex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtSex.Location = new System.Drawing.Point(624, 9);
            this.m_txtSex.Name = "m_txtSex";
            this.m_txtSex.ReadOnly = true;
            this.m_txtSex.Size = new System.Drawing.Size(90, 26);
            this.m_txtSex.TabIndex = 3;
            this.m_txtSex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            #endregion

            #region m_txtClinicExamine
            this.m_txtClinicExamine.AllowDrop = true;
            this.m_txtClinicExamine.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtClinicExamine.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtClinicExamine.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtClinicExamine.Location = new System.Drawing.Point(90, 137);
            this.m_txtClinicExamine.Multiline = true;
            this.m_txtClinicExamine.Name = "m_txtClinicExamine";
            this.m_txtClinicExamine.Size = new System.Drawing.Size(802, 52);
            this.m_txtClinicExamine.TabIndex = 18;
            #endregion

            #region m_txtBed
            this.m_txtBed.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtBed.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtBed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtBed.Location = new System.Drawing.Point(624, 42);
            this.m_txtBed.Name = "m_txtBed";
            this.m_txtBed.ReadOnly = true;
            this.m_txtBed.Size = new System.Drawing.Size(90, 26);
            this.m_txtBed.TabIndex = 8;
            this.m_txtBed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            #endregion

            #region m_txtAge
            this.m_txtAge.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtAge.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAge.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAge.Location = new System.Drawing.Point(802, 9);
            this.m_txtAge.Name = "m_txtAge";
            this.m_txtAge.ReadOnly = true;
            this.m_txtAge.Size = new System.Drawing.Size(90, 26);
            this.m_txtAge.TabIndex = 4;
            this.m_txtAge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            #endregion

            #region m_txtDept
            this.m_txtDept.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDept.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDept.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtDept.Location = new System.Drawing.Point(447, 42);
            this.m_txtDept.Name = "m_txtDept";
            this.m_txtDept.ReadOnly = true;
            this.m_txtDept.Size = new System.Drawing.Size(90, 26);
            this.m_txtDept.TabIndex = 7;
            this.m_txtDept.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            #endregion

            #region m_txtExamineName
            this.m_txtExamineName.AllowDrop = true;
            this.m_txtExamineName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtExamineName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtExamineName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtExamineName.Location = new System.Drawing.Point(90, 74);
            this.m_txtExamineName.MaxLength = 70;
            this.m_txtExamineName.Name = "m_txtExamineName";
            this.m_txtExamineName.Size = new System.Drawing.Size(271, 26);
            this.m_txtExamineName.TabIndex = 9;
            this.m_txtExamineName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            #endregion

            #region m_txtName
            this.m_txtName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtName.Location = new System.Drawing.Point(447, 9);
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.ReadOnly = true;
            this.m_txtName.Size = new System.Drawing.Size(90, 26);
            this.m_txtName.TabIndex = 2;
            this.m_txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            #endregion

            #region m_txtPatientNo
            this.m_txtPatientNo.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtPatientNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPatientNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtPatientNo.Location = new System.Drawing.Point(90, 42);
            this.m_txtPatientNo.Name = "m_txtPatientNo";
            this.m_txtPatientNo.ReadOnly = true;
            this.m_txtPatientNo.Size = new System.Drawing.Size(100, 26);
            this.m_txtPatientNo.TabIndex = 5;
            this.m_txtPatientNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            #endregion

            #region lblInPatientNo
            this.lblInPatientNo.AutoSize = true;
            this.lblInPatientNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInPatientNo.Location = new System.Drawing.Point(198, 46);
            this.lblInPatientNo.Name = "lblInPatientNo";
            this.lblInPatientNo.Size = new System.Drawing.Size(65, 20);
            this.lblInPatientNo.TabIndex = 48;
            this.lblInPatientNo.Text = "住院号：";
            #endregion

            #region lblRptID
            this.lblRptID.AutoSize = true;
            this.lblRptID.BackColor = System.Drawing.Color.Transparent;
            this.lblRptID.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRptID.Location = new System.Drawing.Point(8, 13);
            this.lblRptID.Name = "lblRptID";
            this.lblRptID.Size = new System.Drawing.Size(79, 20);
            this.lblRptID.TabIndex = 61;
            this.lblRptID.Text = "报告单号：";
            #endregion

            #region lblName
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.Location = new System.Drawing.Point(368, 13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(79, 20);
            this.lblName.TabIndex = 46;
            this.lblName.Text = "病人姓名：";
            #endregion

            #region lblPatientNo
            this.lblPatientNo.AutoSize = true;
            this.lblPatientNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPatientNo.Location = new System.Drawing.Point(22, 46);
            this.lblPatientNo.Name = "lblPatientNo";
            this.lblPatientNo.Size = new System.Drawing.Size(65, 20);
            this.lblPatientNo.TabIndex = 47;
            this.lblPatientNo.Text = "门诊号：";
            #endregion

            #region lblLayerDistance
            this.lblLayerDistance.AutoSize = true;
            this.lblLayerDistance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLayerDistance.Location = new System.Drawing.Point(298, 198);
            this.lblLayerDistance.Name = "lblLayerDistance";
            this.lblLayerDistance.Size = new System.Drawing.Size(51, 20);
            this.lblLayerDistance.TabIndex = 63;
            this.lblLayerDistance.Text = "层距：";
            #endregion

            #region lblCheckArea
            this.lblCheckArea.AutoSize = true;
            this.lblCheckArea.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCheckArea.Location = new System.Drawing.Point(8, 78);
            this.lblCheckArea.Name = "lblCheckArea";
            this.lblCheckArea.Size = new System.Drawing.Size(79, 20);
            this.lblCheckArea.TabIndex = 35;
            this.lblCheckArea.Text = "检查部位：";
            #endregion

            #region lblSex
            this.lblSex.AutoSize = true;
            this.lblSex.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSex.Location = new System.Drawing.Point(571, 13);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(51, 20);
            this.lblSex.TabIndex = 29;
            this.lblSex.Text = "性别：";
            #endregion

            #region lblBedNo
            this.lblBedNo.AutoSize = true;
            this.lblBedNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBedNo.Location = new System.Drawing.Point(571, 46);
            this.lblBedNo.Name = "lblBedNo";
            this.lblBedNo.Size = new System.Drawing.Size(51, 20);
            this.lblBedNo.TabIndex = 38;
            this.lblBedNo.Text = "床号：";
            #endregion

            #region lblDept
            this.lblDept.AutoSize = true;
            this.lblDept.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDept.Location = new System.Drawing.Point(396, 46);
            this.lblDept.Name = "lblDept";
            this.lblDept.Size = new System.Drawing.Size(51, 20);
            this.lblDept.TabIndex = 39;
            this.lblDept.Text = "科室：";
            #endregion

            #region lblAge
            this.lblAge.AutoSize = true;
            this.lblAge.BackColor = System.Drawing.Color.Transparent;
            this.lblAge.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAge.Location = new System.Drawing.Point(748, 13);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(51, 20);
            this.lblAge.TabIndex = 41;
            this.lblAge.Text = "年龄：";
            #endregion

            #region lblAduitDoctor
            this.lblAduitDoctor.AutoSize = true;
            this.lblAduitDoctor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAduitDoctor.Location = new System.Drawing.Point(543, 78);
            this.lblAduitDoctor.Name = "lblAduitDoctor";
            this.lblAduitDoctor.Size = new System.Drawing.Size(79, 20);
            this.lblAduitDoctor.TabIndex = 44;
            this.lblAduitDoctor.Text = "审核医师：";
            #endregion

            #region lblReportDoctor
            this.lblReportDoctor.AutoSize = true;
            this.lblReportDoctor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReportDoctor.Location = new System.Drawing.Point(720, 78);
            this.lblReportDoctor.Name = "lblReportDoctor";
            this.lblReportDoctor.Size = new System.Drawing.Size(79, 20);
            this.lblReportDoctor.TabIndex = 45;
            this.lblReportDoctor.Text = "报告医师：";
            #endregion

            #region label1
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(720, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 62;
            this.label1.Text = "成像序列：";
            this.label1.Visible = false;
            #endregion

            #region lblDiagnosis
            this.lblDiagnosis.AutoSize = true;
            this.lblDiagnosis.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDiagnosis.Location = new System.Drawing.Point(7, 137);
            this.lblDiagnosis.Name = "lblDiagnosis";
            this.lblDiagnosis.Size = new System.Drawing.Size(79, 20);
            this.lblDiagnosis.TabIndex = 49;
            this.lblDiagnosis.Text = "临床诊断：";
            #endregion

            #region label7
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(720, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 20);
            this.label7.TabIndex = 76;
            this.label7.Text = "范例病历：";
            #endregion

            #region label4
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(246, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 70;
            this.label4.Text = "报告日期：";
            #endregion

            #region m_pnlTRMB
            this.m_pnlTRMB.Controls.Add(this.panel_JCJL);
            this.m_pnlTRMB.Controls.Add(this.m_btnRptPrint);
            this.m_pnlTRMB.Controls.Add(this.m_btnRptCancel);
            this.m_pnlTRMB.Controls.Add(this.m_btnRptRequisition);
            this.m_pnlTRMB.Controls.Add(this.m_btnRptReject);
            this.m_pnlTRMB.Controls.Add(this.m_btnRptCalculator);
            this.m_pnlTRMB.Controls.Add(this.m_btnRptSubmit);
            this.m_pnlTRMB.Controls.Add(this.m_btnRptExit);
            this.m_pnlTRMB.Controls.Add(this.m_btnRptSave);
            this.m_pnlTRMB.Controls.Add(this.m_btnRptAudit);
            this.m_pnlTRMB.Controls.Add(this.m_btnRptClear);
            this.m_pnlTRMB.Controls.Add(this.m_btnRptPreview);
            this.m_pnlTRMB.Controls.Add(this.m_btnRptLogin);
            this.m_pnlTRMB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlTRMB.Location = new System.Drawing.Point(0, 640);
            this.m_pnlTRMB.Name = "m_pnlTRMB";
            this.m_pnlTRMB.Size = new System.Drawing.Size(1040, 36);
            this.m_pnlTRMB.TabIndex = 0;
            #endregion

            #region panel_JCJL
            this.panel_JCJL.BackColor = System.Drawing.Color.White;
            this.panel_JCJL.Controls.Add(this.label_JCJL);
            this.panel_JCJL.Location = new System.Drawing.Point(967, 3);
            this.panel_JCJL.Name = "panel_JCJL";
            this.panel_JCJL.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.panel_JCJL.Size = new System.Drawing.Size(120, 32);
            this.panel_JCJL.TabIndex = 433;
            #endregion

            #region label_JCJL
            this.label_JCJL.AutoSize = true;
            this.label_JCJL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_JCJL.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_JCJL.Location = new System.Drawing.Point(0, 6);
            this.label_JCJL.Name = "label_JCJL";
            this.label_JCJL.Size = new System.Drawing.Size(93, 19);
            this.label_JCJL.TabIndex = 0;
            this.label_JCJL.Text = "互认平台状态";
            #endregion
            
            #region m_btnRptPrint
            this.m_btnRptPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnRptPrint.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_btnRptPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRptPrint.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRptPrint.Location = new System.Drawing.Point(406, 3);
            this.m_btnRptPrint.Name = "m_btnRptPrint";
            this.m_btnRptPrint.Size = new System.Drawing.Size(72, 32);
            this.m_btnRptPrint.TabIndex = 432;
            this.m_btnRptPrint.Text = "打印(&P)";
            this.m_btnRptPrint.UseVisualStyleBackColor = false;
            this.m_btnRptPrint.Click += new System.EventHandler(this.m_btnRptPrint_Click);
            this.m_btnRptPrint.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnRptPrint.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            #endregion

            #region m_btnRptCancel
            this.m_btnRptCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnRptCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_btnRptCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRptCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRptCancel.Location = new System.Drawing.Point(569, 3);
            this.m_btnRptCancel.Name = "m_btnRptCancel";
            this.m_btnRptCancel.Size = new System.Drawing.Size(72, 32);
            this.m_btnRptCancel.TabIndex = 431;
            this.m_btnRptCancel.Text = "作废(&J)";
            this.m_btnRptCancel.UseVisualStyleBackColor = false;
            this.m_btnRptCancel.Click += new System.EventHandler(this.m_btnRptCancel_Click);
            this.m_btnRptCancel.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnRptCancel.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            #endregion

            #region m_btnRptRequisition
            this.m_btnRptRequisition.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnRptRequisition.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_btnRptRequisition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRptRequisition.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRptRequisition.Location = new System.Drawing.Point(729, 3);
            this.m_btnRptRequisition.Name = "m_btnRptRequisition";
            this.m_btnRptRequisition.Size = new System.Drawing.Size(72, 32);
            this.m_btnRptRequisition.TabIndex = 430;
            this.m_btnRptRequisition.Text = "申请单";
            this.m_btnRptRequisition.UseVisualStyleBackColor = false;
            this.m_btnRptRequisition.Click += new System.EventHandler(this.m_btnRptRequisition_Click);
            this.m_btnRptRequisition.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnRptRequisition.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            #endregion

            #region m_btnRptReject
            this.m_btnRptReject.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnRptReject.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_btnRptReject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRptReject.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRptReject.Location = new System.Drawing.Point(889, 3);
            this.m_btnRptReject.Name = "m_btnRptReject";
            this.m_btnRptReject.Size = new System.Drawing.Size(72, 32);
            this.m_btnRptReject.TabIndex = 429;
            this.m_btnRptReject.Text = "退审";
            this.m_btnRptReject.UseVisualStyleBackColor = false;
            this.m_btnRptReject.Click += new System.EventHandler(this.m_btnRptReject_Click);
            this.m_btnRptReject.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnRptReject.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            #endregion

            #region m_btnRptCalculator
            this.m_btnRptCalculator.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnRptCalculator.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_btnRptCalculator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRptCalculator.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRptCalculator.Location = new System.Drawing.Point(809, 3);
            this.m_btnRptCalculator.Name = "m_btnRptCalculator";
            this.m_btnRptCalculator.Size = new System.Drawing.Size(72, 32);
            this.m_btnRptCalculator.TabIndex = 428;
            this.m_btnRptCalculator.Text = "计算器";
            this.m_btnRptCalculator.UseVisualStyleBackColor = false;
            this.m_btnRptCalculator.Click += new System.EventHandler(this.m_btnRptCalculator_Click);
            this.m_btnRptCalculator.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnRptCalculator.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            #endregion

            #region m_btnRptSubmit
            this.m_btnRptSubmit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnRptSubmit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_btnRptSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRptSubmit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRptSubmit.Location = new System.Drawing.Point(246, 3);
            this.m_btnRptSubmit.Name = "m_btnRptSubmit";
            this.m_btnRptSubmit.Size = new System.Drawing.Size(72, 32);
            this.m_btnRptSubmit.TabIndex = 427;
            this.m_btnRptSubmit.Text = "提交";
            this.m_btnRptSubmit.UseVisualStyleBackColor = false;
            this.m_btnRptSubmit.Click += new System.EventHandler(this.m_btnRptSubmit_Click);
            this.m_btnRptSubmit.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnRptSubmit.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            #endregion

            #region m_btnRptExit
            this.m_btnRptExit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnRptExit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_btnRptExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRptExit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRptExit.Location = new System.Drawing.Point(86, 3);
            this.m_btnRptExit.Name = "m_btnRptExit";
            this.m_btnRptExit.Size = new System.Drawing.Size(72, 32);
            this.m_btnRptExit.TabIndex = 426;
            this.m_btnRptExit.Text = "退出";
            this.m_btnRptExit.UseVisualStyleBackColor = false;
            this.m_btnRptExit.Click += new System.EventHandler(this.m_btnRptExit_Click);
            this.m_btnRptExit.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnRptExit.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            #endregion

            #region m_btnRptSave
            this.m_btnRptSave.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnRptSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_btnRptSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRptSave.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRptSave.Location = new System.Drawing.Point(166, 3);
            this.m_btnRptSave.Name = "m_btnRptSave";
            this.m_btnRptSave.Size = new System.Drawing.Size(72, 32);
            this.m_btnRptSave.TabIndex = 425;
            this.m_btnRptSave.Text = "保存(&S)";
            this.m_btnRptSave.UseVisualStyleBackColor = false;
            this.m_btnRptSave.Click += new System.EventHandler(this.m_btnRptSave_Click);
            this.m_btnRptSave.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnRptSave.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            #endregion

            #region m_btnRptAudit
            this.m_btnRptAudit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnRptAudit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_btnRptAudit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRptAudit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRptAudit.Location = new System.Drawing.Point(326, 3);
            this.m_btnRptAudit.Name = "m_btnRptAudit";
            this.m_btnRptAudit.Size = new System.Drawing.Size(72, 32);
            this.m_btnRptAudit.TabIndex = 424;
            this.m_btnRptAudit.Text = "审核(&I)";
            this.m_btnRptAudit.UseVisualStyleBackColor = false;
            this.m_btnRptAudit.Click += new System.EventHandler(this.m_btnRptAudit_Click);
            this.m_btnRptAudit.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnRptAudit.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            #endregion

            #region m_btnRptClear
            this.m_btnRptClear.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnRptClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_btnRptClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRptClear.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRptClear.Location = new System.Drawing.Point(649, 3);
            this.m_btnRptClear.Name = "m_btnRptClear";
            this.m_btnRptClear.Size = new System.Drawing.Size(72, 32);
            this.m_btnRptClear.TabIndex = 423;
            this.m_btnRptClear.Text = "清空(&F)";
            this.m_btnRptClear.UseVisualStyleBackColor = false;
            this.m_btnRptClear.Click += new System.EventHandler(this.m_btnRptClear_Click);
            this.m_btnRptClear.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnRptClear.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            #endregion

            #region m_btnRptPreview
            this.m_btnRptPreview.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnRptPreview.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_btnRptPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRptPreview.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRptPreview.Location = new System.Drawing.Point(486, 3);
            this.m_btnRptPreview.Name = "m_btnRptPreview";
            this.m_btnRptPreview.Size = new System.Drawing.Size(75, 32);
            this.m_btnRptPreview.TabIndex = 422;
            this.m_btnRptPreview.Text = "打印预览";
            this.m_btnRptPreview.UseVisualStyleBackColor = false;
            this.m_btnRptPreview.Click += new System.EventHandler(this.m_btnRptPreview_Click);
            this.m_btnRptPreview.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnRptPreview.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            #endregion

            #region m_btnRptLogin
            this.m_btnRptLogin.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnRptLogin.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_btnRptLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRptLogin.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRptLogin.Location = new System.Drawing.Point(6, 3);
            this.m_btnRptLogin.Name = "m_btnRptLogin";
            this.m_btnRptLogin.Size = new System.Drawing.Size(72, 32);
            this.m_btnRptLogin.TabIndex = 421;
            this.m_btnRptLogin.Text = "登录";
            this.m_btnRptLogin.UseVisualStyleBackColor = false;
            this.m_btnRptLogin.Click += new System.EventHandler(this.m_btnRptLogin_Click);
            this.m_btnRptLogin.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnRptLogin.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            #endregion

            #region m_pnlTR_Left
            this.m_pnlTR_Left.Controls.Add(this.m_ctlBlackImageList);
            this.m_pnlTR_Left.Controls.Add(this.m_pnlTRLT);
            this.m_pnlTR_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pnlTR_Left.Location = new System.Drawing.Point(3, 3);
            this.m_pnlTR_Left.Name = "m_pnlTR_Left";
            this.m_pnlTR_Left.Size = new System.Drawing.Size(280, 676);
            this.m_pnlTR_Left.TabIndex = 3;
            #endregion

            #region m_ctlBlackImageList
            this.m_ctlBlackImageList.AutoScroll = true;
            this.m_ctlBlackImageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlBlackImageList.Location = new System.Drawing.Point(0, 48);
            this.m_ctlBlackImageList.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.m_ctlBlackImageList.Name = "m_ctlBlackImageList";
            this.m_ctlBlackImageList.Size = new System.Drawing.Size(280, 628);
            this.m_ctlBlackImageList.TabIndex = 326;
            #endregion

            #region m_pnlTRLT
            this.m_pnlTRLT.Controls.Add(this.m_lblPacsImage);
            this.m_pnlTRLT.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlTRLT.Location = new System.Drawing.Point(0, 0);
            this.m_pnlTRLT.Margin = new System.Windows.Forms.Padding(0);
            this.m_pnlTRLT.Name = "m_pnlTRLT";
            this.m_pnlTRLT.Padding = new System.Windows.Forms.Padding(3);
            this.m_pnlTRLT.Size = new System.Drawing.Size(280, 48);
            this.m_pnlTRLT.TabIndex = 2;
            #endregion

            #region m_lblPacsImage
            this.m_lblPacsImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblPacsImage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblPacsImage.Location = new System.Drawing.Point(3, 3);
            this.m_lblPacsImage.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblPacsImage.Name = "m_lblPacsImage";
            this.m_lblPacsImage.Size = new System.Drawing.Size(274, 42);
            this.m_lblPacsImage.TabIndex = 80;
            this.m_lblPacsImage.Text = "报告单图像:";
            this.m_lblPacsImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            #endregion
            
            #region mnuExamineDescPopup
            this.mnuExamineDescPopup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuExamineDescDelete,
            this.menuItem2,
            this.mnuExamineDescCopy,
            this.mnuExamineDescCut,
            this.mnuExamineDescPaste,
            this.menuItem1,
            this.mnuUpside,
            this.mnuDownpside,
            this.m_mniSpecialSymbol,
            this.m_mniSpecalSymbolManage,
            this.mnuMiniTemplate,
            this.menu_Template,
            this.menuItem3,
            this.mniShowEMR,
            this.mniShowHistoryReport,
            this.m_mniShowLISReport,
            this.mniShowHisReport});

            #endregion
            
            #region mnuExamineDescDelete
            this.mnuExamineDescDelete.Index = 0;
            this.mnuExamineDescDelete.Text = "删除(&D)";
            this.mnuExamineDescDelete.Click += new System.EventHandler(this.mnuExamineDescDelete_Click);
            #endregion

            #region menuItem2
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "-";
            #endregion

            #region mnuExamineDescCopy
            this.mnuExamineDescCopy.Index = 2;
            this.mnuExamineDescCopy.Text = "复制(&C)";
            this.mnuExamineDescCopy.Click += new System.EventHandler(this.mnuExamineDescCopy_Click);
            #endregion

            #region mnuExamineDescCut
            this.mnuExamineDescCut.Index = 3;
            this.mnuExamineDescCut.Text = "剪切(&T)";
            this.mnuExamineDescCut.Click += new System.EventHandler(this.mnuExamineDescCut_Click);
            #endregion

            #region mnuExamineDescPaste
            this.mnuExamineDescPaste.Index = 4;
            this.mnuExamineDescPaste.Text = "粘贴(&P)";
            this.mnuExamineDescPaste.Click += new System.EventHandler(this.mnuExamineDescPaste_Click);
            #endregion

            #region menuItem1
            this.menuItem1.Index = 5;
            this.menuItem1.Text = "-";
            #endregion
            
            #region mnuUpside
            this.mnuUpside.Index = 6;
            this.mnuUpside.Text = "上标";
            this.mnuUpside.Click += new System.EventHandler(this.mnuUpside_Click);
            #endregion
            
            #region mnuDownpside
            this.mnuDownpside.Index = 7;
            this.mnuDownpside.Text = "下标";
            this.mnuDownpside.Click += new System.EventHandler(this.mnuDownpside_Click);
            #endregion

            #region m_mniSpecialSymbol
            this.m_mniSpecialSymbol.Index = 8;
            this.m_mniSpecialSymbol.Text = "特殊符号";
            this.m_mniSpecialSymbol.Click += new System.EventHandler(this.m_mniSpecialSymbol_Click);
            #endregion

            #region m_mniSpecalSymbolManage
            this.m_mniSpecalSymbolManage.Index = 9;
            this.m_mniSpecalSymbolManage.Text = "特殊符号维护";
            this.m_mniSpecalSymbolManage.Click += new System.EventHandler(this.m_mniSpecalSymbolManage_Click);
            #endregion
            
            #region mnuMiniTemplate
            this.mnuMiniTemplate.Index = 10;
            this.mnuMiniTemplate.Text = "最小元素集模板";
            this.mnuMiniTemplate.Click += new System.EventHandler(this.mnuMiniTemplate_Click);
            #endregion
            
            #region menu_Template
            this.menu_Template.Index = 11;
            this.menu_Template.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemusetemp,
            this.menu_CreatTemplate,
            this.menu_changeTemplate});
            this.menu_Template.Text = "模板";
            #endregion

            #region menuItemusetemp
            this.menuItemusetemp.Index = 0;
            this.menuItemusetemp.Text = "应用模板";
            this.menuItemusetemp.Click += new System.EventHandler(this.m_mniUsedTemp_Click);
            #endregion
            
            #region menu_CreatTemplate
            this.menu_CreatTemplate.Index = 1;
            this.menu_CreatTemplate.Text = "生成模板";
            this.menu_CreatTemplate.Click += new System.EventHandler(this.m_mniCreatedTemp_Click);
            #endregion

            #region menu_changeTemplate
            this.menu_changeTemplate.Index = 2;
            this.menu_changeTemplate.Text = "模板维护";
            this.menu_changeTemplate.Click += new System.EventHandler(this.m_mniMaintentemp_Click);
            #endregion
            
            #region menuItem3
            this.menuItem3.Index = 12;
            this.menuItem3.Text = "-";
            #endregion
            
            #region mniShowEMR
            this.mniShowEMR.Index = 13;
            this.mniShowEMR.Text = "住院病历";
            this.mniShowEMR.Click += new System.EventHandler(this.mniShowEMR_Click);
            #endregion

            #region mniShowHistoryReport
            this.mniShowHistoryReport.Index = 14;
            this.mniShowHistoryReport.Text = "历史报告";
            this.mniShowHistoryReport.Click += new System.EventHandler(this.mniShowHistoryReport_Click);
            #endregion

            #region m_mniShowLISReport
            this.m_mniShowLISReport.Index = 15;
            this.m_mniShowLISReport.Text = "检验报告";
            this.m_mniShowLISReport.Click += new System.EventHandler(this.mniShowHisReport_Click);
            #endregion
            #region mniShowHisReport
            this.mniShowHisReport.Index = 16;
            this.mniShowHisReport.Text = "门诊病历";
            #endregion
            #region m_bgwClearDisc
            this.m_bgwClearDisc.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwClearDisc_DoWork);
            #endregion

            #region m_bgwSelectRecord
            this.m_bgwSelectRecord.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwSelectRecord_DoWork);
            this.m_bgwSelectRecord.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwSelectRecord_RunWorkerCompleted);
            #endregion

            #region m_bgwLoadReportImages
            this.m_bgwLoadReportImages.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwLoadReportImages_DoWork);
            this.m_bgwLoadReportImages.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwLoadReportImages_RunWorkerCompleted);
            #endregion

            #region frmPacsWSLeftScreen

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1334, 712);
            this.Controls.Add(this.m_ctcMain);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmPacsWSLeftScreen";
            this.Text = "影像工作站";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPacsWSLeftScreen_FormClosed);
            this.Load += new System.EventHandler(this.frmPacsWSLeftScreen_Load);
            this.m_ctcMain.ResumeLayout(false);
            this.m_tbpSelect.ResumeLayout(false);
            this.m_pnlTS_Main.ResumeLayout(false);
            this.m_pnlTS_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvPatientInfo)).EndInit();
            this.m_pnlTSMR.ResumeLayout(false);
            this.m_ctcImagesSerials.ResumeLayout(false);
            this.m_tbpSerialsData.ResumeLayout(false);
            this.m_tbpSerialsData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvImagesSerials)).EndInit();
            this.m_tbpImagesPreview.ResumeLayout(false);
            this.m_tlpPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_picPreviewD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picPreviewC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picPreviewB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picPreviewA)).EndInit();
            this.m_pnlPreview.ResumeLayout(false);
            this.m_pnlTS_Bottom.ResumeLayout(false);
            this.m_gboImageInfo.ResumeLayout(false);
            this.m_gboDiagnosticReference.ResumeLayout(false);
            this.m_gboExamineDescSimple.ResumeLayout(false);
            this.m_pnlTS_Top.ResumeLayout(false);
            this.m_pnlTS_Top.PerformLayout();
            this.m_tbpReport.ResumeLayout(false);
            this.m_pnlTR_Main.ResumeLayout(false);
            this.m_pnlTRMF.ResumeLayout(false);
            this.m_pnlRptMain.ResumeLayout(false);
            this.m_tlpReportImage.ResumeLayout(false);
            this.m_pnlBoneAgeReport.ResumeLayout(false);
            this.m_tlpBoneAgeRptDetail.ResumeLayout(false);
            this.m_tlpBoneAgeRptDetail.PerformLayout();
            this.m_pnlBARPB.ResumeLayout(false);
            this.m_pnlReportImagesMenu.ResumeLayout(false);
            this.m_pnlReportImagesMenu.PerformLayout();
            this.m_pnlView.ResumeLayout(false);
            this.m_tlpReportExamine.ResumeLayout(false);
            this.m_pnlMenu2.ResumeLayout(false);
            this.m_pnlMenu2.PerformLayout();
            this.m_pnlTRMT.ResumeLayout(false);
            this.m_pnlTRMT.PerformLayout();
            this.m_pnlTRMB.ResumeLayout(false);
            this.panel_JCJL.ResumeLayout(false);
            this.panel_JCJL.PerformLayout();
            this.m_pnlTR_Left.ResumeLayout(false);
            this.m_pnlTRLT.ResumeLayout(false);
            this.ResumeLayout(false);

            #endregion
            #endregion
        }
    }
}
