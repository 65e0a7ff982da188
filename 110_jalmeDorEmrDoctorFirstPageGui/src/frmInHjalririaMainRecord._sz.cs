using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_sz : frmHRPBaseForm, PublicFunction
    {
        //住院费用
        private void InitializeComponentPart5()
        {
            this.tabPage10.Controls.Add(this.label31);
            this.tabPage10.Controls.Add(this.label22);
            this.tabPage10.Controls.Add(this.label21);
            this.tabPage10.Controls.Add(this.txtSelfPay);
            this.tabPage10.Controls.Add(this.txtNormalServPay);
            this.tabPage10.Controls.Add(this.txtNormalOprationPay);
            this.tabPage10.Controls.Add(this.label20);
            this.tabPage10.Controls.Add(this.label19);
            this.tabPage10.Controls.Add(this.m_dtpCreateDate);
            this.tabPage10.Controls.Add(this.label12);
            this.tabPage10.Controls.Add(this.m_grbSingleDiseaseType);
            this.tabPage10.Controls.Add(this.txtTotalAmt);
            this.tabPage10.Controls.Add(this.m_txtSign);
            this.tabPage10.Controls.Add(this.m_cmdSign);
            this.tabPage10.Controls.Add(this.txtNurseLevelII);
            this.tabPage10.Controls.Add(this.txtLongDistanctConsultation);
            this.tabPage10.Controls.Add(this.txtBloodType);
            this.tabPage10.Controls.Add(this.txtPhysicalTherapyPay);
            this.tabPage10.Controls.Add(this.txtNonSurgTreatPay);
            this.tabPage10.Controls.Add(this.txtZhongcaoyaoAmt);
            this.tabPage10.Controls.Add(this.txtOtherAmt1);
            this.tabPage10.Controls.Add(this.label26);
            this.tabPage10.Controls.Add(this.txtNurseLevelI);
            this.tabPage10.Controls.Add(this.label25);
            this.tabPage10.Controls.Add(this.label35);
            this.tabPage10.Controls.Add(this.lblTotalAmt);
            this.tabPage10.Controls.Add(this.lblOtherAmt1);
            this.tabPage10.Controls.Add(this.txtNurseAmt);
            this.tabPage10.Controls.Add(this.lblSelfPay);
            this.tabPage10.Controls.Add(this.lblSpecialNurse);
            this.tabPage10.Controls.Add(this.lblICU);
            this.tabPage10.Controls.Add(this.label18);
            this.tabPage10.Controls.Add(this.lblInsuranceDesp1);
            this.tabPage10.Controls.Add(this.lblUnit26);
            this.tabPage10.Controls.Add(this.txtSpecialNurse);
            this.tabPage10.Controls.Add(this.lblUnit25);
            this.tabPage10.Controls.Add(this.txtICU);
            this.tabPage10.Controls.Add(this.lblLongDistanceConsultation);
            this.tabPage10.Controls.Add(this.lblNurseAmt);
            this.tabPage10.Controls.Add(this.lblNurseLevelIII);
            this.tabPage10.Controls.Add(this.lblNurseLevelI);
            this.tabPage10.Controls.Add(this.lblUnit24);
            this.tabPage10.Controls.Add(this.txtNurseLevelIII);
            this.tabPage10.Controls.Add(this.lblUnit23);
            this.tabPage10.Controls.Add(this.lblNurseLevelII);
            this.tabPage10.Controls.Add(this.lblUnit22);
            this.tabPage10.Controls.Add(this.lblUnit21);
            this.tabPage10.Controls.Add(this.txtTOPLevel);
            this.tabPage10.Controls.Add(this.lblNurseLevel);
            this.tabPage10.Controls.Add(this.lblUnit20);
            this.tabPage10.Controls.Add(this.lblUnit15);
            this.tabPage10.Controls.Add(this.lblConsultation);
            this.tabPage10.Controls.Add(this.txtConsultation);
            this.tabPage10.Controls.Add(this.lblCorpseCheck);
            this.tabPage10.Controls.Add(this.gpbCorpseCheck);
            this.tabPage10.Controls.Add(this.label6);
            this.tabPage10.Controls.Add(this.gpbLine3);
            this.tabPage10.Controls.Add(this.gpbBloodRh);
            this.tabPage10.Controls.Add(this.lblBloodRh);
            this.tabPage10.Controls.Add(this.lblBloodType);
            this.tabPage10.Controls.Add(this.lblBloodTypeDesp);
            this.tabPage10.ImageIndex = 5;
            this.tabPage10.Location = new System.Drawing.Point(4, 23);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(789, 498);
            this.tabPage10.TabIndex = 4;
            this.tabPage10.Text = "住院费用";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // m_cbxCp
            // 
            this.m_cbxCp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbxCp.FormattingEnabled = true;
            this.m_cbxCp.Items.AddRange(new object[] {
            "已执行",
            "变异退出",
            "不合符"});
            this.m_cbxCp.Location = new System.Drawing.Point(694, 317);
            this.m_cbxCp.Name = "m_cbxCp";
            this.m_cbxCp.Size = new System.Drawing.Size(55, 22);
            this.m_cbxCp.TabIndex = 10000063;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Location = new System.Drawing.Point(625, 322);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(63, 14);
            this.label59.TabIndex = 10000062;
            this.label59.Text = "执行情况";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Location = new System.Drawing.Point(442, 322);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(84, 14);
            this.label58.TabIndex = 10000061;
            this.label58.Text = "ICD10编码：";
            // 
            // txtCpICD10
            // 
            this.txtCpICD10.AccessibleDescription = "临床路径疾病名称";
            this.txtCpICD10.BackColor = System.Drawing.Color.White;
            this.txtCpICD10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCpICD10.ForeColor = System.Drawing.Color.Black;
            this.txtCpICD10.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCpICD10.Location = new System.Drawing.Point(526, 319);
            this.txtCpICD10.m_BlnIgnoreUserInfo = false;
            this.txtCpICD10.m_BlnPartControl = false;
            this.txtCpICD10.m_BlnReadOnly = false;
            this.txtCpICD10.m_BlnUnderLineDST = false;
            this.txtCpICD10.m_ClrDST = System.Drawing.Color.Red;
            this.txtCpICD10.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCpICD10.m_IntCanModifyTime = 6;
            this.txtCpICD10.m_IntPartControlLength = 0;
            this.txtCpICD10.m_IntPartControlStartIndex = 0;
            this.txtCpICD10.m_StrUserID = "";
            this.txtCpICD10.m_StrUserName = "";
            this.txtCpICD10.MaxLength = 8000;
            this.txtCpICD10.Multiline = false;
            this.txtCpICD10.Name = "txtCpICD10";
            this.txtCpICD10.Size = new System.Drawing.Size(93, 20);
            this.txtCpICD10.TabIndex = 10000060;
            this.txtCpICD10.Text = "";
            this.txtCpICD10.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.txtCpICD10.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // txtCpName
            // 
            this.txtCpName.AccessibleDescription = "";
            this.txtCpName.BackColor = System.Drawing.Color.White;
            this.txtCpName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCpName.ForeColor = System.Drawing.Color.Black;
            this.txtCpName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCpName.Location = new System.Drawing.Point(135, 319);
            this.txtCpName.m_BlnIgnoreUserInfo = false;
            this.txtCpName.m_BlnPartControl = false;
            this.txtCpName.m_BlnReadOnly = false;
            this.txtCpName.m_BlnUnderLineDST = false;
            this.txtCpName.m_ClrDST = System.Drawing.Color.Red;
            this.txtCpName.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCpName.m_IntCanModifyTime = 6;
            this.txtCpName.m_IntPartControlLength = 0;
            this.txtCpName.m_IntPartControlStartIndex = 0;
            this.txtCpName.m_StrUserID = "";
            this.txtCpName.m_StrUserName = "";
            this.txtCpName.MaxLength = 8000;
            this.txtCpName.Multiline = false;
            this.txtCpName.Name = "txtCpName";
            this.txtCpName.Size = new System.Drawing.Size(303, 20);
            this.txtCpName.TabIndex = 10000059;
            this.txtCpName.Text = "";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(3, 322);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(126, 14);
            this.label57.TabIndex = 10000058;
            this.label57.Text = "临床路径疾病名称:";
            // 
            // txtOtherAmt2
            // 
            this.txtOtherAmt2.BackColor = System.Drawing.Color.White;
            this.txtOtherAmt2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOtherAmt2.ForeColor = System.Drawing.Color.Black;
            this.txtOtherAmt2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOtherAmt2.Location = new System.Drawing.Point(509, 192);
            this.txtOtherAmt2.m_BlnIgnoreUserInfo = false;
            this.txtOtherAmt2.m_BlnPartControl = false;
            this.txtOtherAmt2.m_BlnReadOnly = true;
            this.txtOtherAmt2.m_BlnUnderLineDST = false;
            this.txtOtherAmt2.m_ClrDST = System.Drawing.Color.Red;
            this.txtOtherAmt2.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtOtherAmt2.m_IntCanModifyTime = 6;
            this.txtOtherAmt2.m_IntPartControlLength = 0;
            this.txtOtherAmt2.m_IntPartControlStartIndex = 0;
            this.txtOtherAmt2.m_StrUserID = "";
            this.txtOtherAmt2.m_StrUserName = "";
            this.txtOtherAmt2.MaxLength = 50;
            this.txtOtherAmt2.Multiline = false;
            this.txtOtherAmt2.Name = "txtOtherAmt2";
            this.txtOtherAmt2.ReadOnly = true;
            this.txtOtherAmt2.Size = new System.Drawing.Size(64, 20);
            this.txtOtherAmt2.TabIndex = 10000057;
            this.txtOtherAmt2.Text = "";
            this.txtOtherAmt2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(458, 195);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(49, 14);
            this.label44.TabIndex = 10000056;
            this.label44.Text = "其他费";
            // 
            // txtLinchuangzhenduan
            // 
            this.txtLinchuangzhenduan.BackColor = System.Drawing.Color.White;
            this.txtLinchuangzhenduan.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLinchuangzhenduan.ForeColor = System.Drawing.Color.Black;
            this.txtLinchuangzhenduan.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtLinchuangzhenduan.Location = new System.Drawing.Point(138, 62);
            this.txtLinchuangzhenduan.m_BlnIgnoreUserInfo = false;
            this.txtLinchuangzhenduan.m_BlnPartControl = false;
            this.txtLinchuangzhenduan.m_BlnReadOnly = true;
            this.txtLinchuangzhenduan.m_BlnUnderLineDST = false;
            this.txtLinchuangzhenduan.m_ClrDST = System.Drawing.Color.Red;
            this.txtLinchuangzhenduan.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtLinchuangzhenduan.m_IntCanModifyTime = 6;
            this.txtLinchuangzhenduan.m_IntPartControlLength = 0;
            this.txtLinchuangzhenduan.m_IntPartControlStartIndex = 0;
            this.txtLinchuangzhenduan.m_StrUserID = "";
            this.txtLinchuangzhenduan.m_StrUserName = "";
            this.txtLinchuangzhenduan.MaxLength = 50;
            this.txtLinchuangzhenduan.Multiline = false;
            this.txtLinchuangzhenduan.Name = "txtLinchuangzhenduan";
            this.txtLinchuangzhenduan.ReadOnly = true;
            this.txtLinchuangzhenduan.Size = new System.Drawing.Size(64, 20);
            this.txtLinchuangzhenduan.TabIndex = 10000055;
            this.txtLinchuangzhenduan.Text = "";
            this.txtLinchuangzhenduan.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtSurgeonDisposableMaterialPay
            // 
            this.txtSurgeonDisposableMaterialPay.AccessibleDescription = "手术用一次性医用材料费";
            this.txtSurgeonDisposableMaterialPay.BackColor = System.Drawing.Color.White;
            this.txtSurgeonDisposableMaterialPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSurgeonDisposableMaterialPay.ForeColor = System.Drawing.Color.Black;
            this.txtSurgeonDisposableMaterialPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSurgeonDisposableMaterialPay.Location = new System.Drawing.Point(625, 167);
            this.txtSurgeonDisposableMaterialPay.m_BlnIgnoreUserInfo = false;
            this.txtSurgeonDisposableMaterialPay.m_BlnPartControl = false;
            this.txtSurgeonDisposableMaterialPay.m_BlnReadOnly = true;
            this.txtSurgeonDisposableMaterialPay.m_BlnUnderLineDST = false;
            this.txtSurgeonDisposableMaterialPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtSurgeonDisposableMaterialPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSurgeonDisposableMaterialPay.m_IntCanModifyTime = 6;
            this.txtSurgeonDisposableMaterialPay.m_IntPartControlLength = 0;
            this.txtSurgeonDisposableMaterialPay.m_IntPartControlStartIndex = 0;
            this.txtSurgeonDisposableMaterialPay.m_StrUserID = "";
            this.txtSurgeonDisposableMaterialPay.m_StrUserName = "";
            this.txtSurgeonDisposableMaterialPay.MaxLength = 50;
            this.txtSurgeonDisposableMaterialPay.Multiline = false;
            this.txtSurgeonDisposableMaterialPay.Name = "txtSurgeonDisposableMaterialPay";
            this.txtSurgeonDisposableMaterialPay.ReadOnly = true;
            this.txtSurgeonDisposableMaterialPay.Size = new System.Drawing.Size(64, 20);
            this.txtSurgeonDisposableMaterialPay.TabIndex = 10000055;
            this.txtSurgeonDisposableMaterialPay.Text = "";
            this.txtSurgeonDisposableMaterialPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(20, 169);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(119, 14);
            this.label40.TabIndex = 10000053;
            this.label40.Text = "细胞因子类制品费";
            // 
            // txtCheatDisposableMaterialPay
            // 
            this.txtCheatDisposableMaterialPay.AccessibleDescription = "治疗用一次性医用材料费";
            this.txtCheatDisposableMaterialPay.BackColor = System.Drawing.Color.White;
            this.txtCheatDisposableMaterialPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCheatDisposableMaterialPay.ForeColor = System.Drawing.Color.Black;
            this.txtCheatDisposableMaterialPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCheatDisposableMaterialPay.Location = new System.Drawing.Point(379, 166);
            this.txtCheatDisposableMaterialPay.m_BlnIgnoreUserInfo = false;
            this.txtCheatDisposableMaterialPay.m_BlnPartControl = false;
            this.txtCheatDisposableMaterialPay.m_BlnReadOnly = true;
            this.txtCheatDisposableMaterialPay.m_BlnUnderLineDST = false;
            this.txtCheatDisposableMaterialPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtCheatDisposableMaterialPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCheatDisposableMaterialPay.m_IntCanModifyTime = 6;
            this.txtCheatDisposableMaterialPay.m_IntPartControlLength = 0;
            this.txtCheatDisposableMaterialPay.m_IntPartControlStartIndex = 0;
            this.txtCheatDisposableMaterialPay.m_StrUserID = "";
            this.txtCheatDisposableMaterialPay.m_StrUserName = "";
            this.txtCheatDisposableMaterialPay.MaxLength = 50;
            this.txtCheatDisposableMaterialPay.Multiline = false;
            this.txtCheatDisposableMaterialPay.Name = "txtCheatDisposableMaterialPay";
            this.txtCheatDisposableMaterialPay.ReadOnly = true;
            this.txtCheatDisposableMaterialPay.Size = new System.Drawing.Size(64, 20);
            this.txtCheatDisposableMaterialPay.TabIndex = 10000055;
            this.txtCheatDisposableMaterialPay.Text = "";
            this.txtCheatDisposableMaterialPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtCheckDisposableMaterialPay
            // 
            this.txtCheckDisposableMaterialPay.AccessibleDescription = "检查用一次性医用材料费";
            this.txtCheckDisposableMaterialPay.BackColor = System.Drawing.Color.White;
            this.txtCheckDisposableMaterialPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCheckDisposableMaterialPay.ForeColor = System.Drawing.Color.Black;
            this.txtCheckDisposableMaterialPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCheckDisposableMaterialPay.Location = new System.Drawing.Point(168, 192);
            this.txtCheckDisposableMaterialPay.m_BlnIgnoreUserInfo = false;
            this.txtCheckDisposableMaterialPay.m_BlnPartControl = false;
            this.txtCheckDisposableMaterialPay.m_BlnReadOnly = true;
            this.txtCheckDisposableMaterialPay.m_BlnUnderLineDST = false;
            this.txtCheckDisposableMaterialPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtCheckDisposableMaterialPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCheckDisposableMaterialPay.m_IntCanModifyTime = 6;
            this.txtCheckDisposableMaterialPay.m_IntPartControlLength = 0;
            this.txtCheckDisposableMaterialPay.m_IntPartControlStartIndex = 0;
            this.txtCheckDisposableMaterialPay.m_StrUserID = "";
            this.txtCheckDisposableMaterialPay.m_StrUserName = "";
            this.txtCheckDisposableMaterialPay.MaxLength = 50;
            this.txtCheckDisposableMaterialPay.Multiline = false;
            this.txtCheckDisposableMaterialPay.Name = "txtCheckDisposableMaterialPay";
            this.txtCheckDisposableMaterialPay.ReadOnly = true;
            this.txtCheckDisposableMaterialPay.Size = new System.Drawing.Size(64, 20);
            this.txtCheckDisposableMaterialPay.TabIndex = 10000055;
            this.txtCheckDisposableMaterialPay.Text = "";
            this.txtCheckDisposableMaterialPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtCytokinesPay
            // 
            this.txtCytokinesPay.AccessibleDescription = "细胞因子类制品费";
            this.txtCytokinesPay.BackColor = System.Drawing.Color.White;
            this.txtCytokinesPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCytokinesPay.ForeColor = System.Drawing.Color.Black;
            this.txtCytokinesPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCytokinesPay.Location = new System.Drawing.Point(138, 166);
            this.txtCytokinesPay.m_BlnIgnoreUserInfo = false;
            this.txtCytokinesPay.m_BlnPartControl = false;
            this.txtCytokinesPay.m_BlnReadOnly = true;
            this.txtCytokinesPay.m_BlnUnderLineDST = false;
            this.txtCytokinesPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtCytokinesPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCytokinesPay.m_IntCanModifyTime = 6;
            this.txtCytokinesPay.m_IntPartControlLength = 0;
            this.txtCytokinesPay.m_IntPartControlStartIndex = 0;
            this.txtCytokinesPay.m_StrUserID = "";
            this.txtCytokinesPay.m_StrUserName = "";
            this.txtCytokinesPay.MaxLength = 50;
            this.txtCytokinesPay.Multiline = false;
            this.txtCytokinesPay.Name = "txtCytokinesPay";
            this.txtCytokinesPay.ReadOnly = true;
            this.txtCytokinesPay.Size = new System.Drawing.Size(64, 20);
            this.txtCytokinesPay.TabIndex = 10000055;
            this.txtCytokinesPay.Text = "";
            this.txtCytokinesPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtClottingPay
            // 
            this.txtClottingPay.AccessibleDescription = "凝血因子类制品费";
            this.txtClottingPay.BackColor = System.Drawing.Color.White;
            this.txtClottingPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtClottingPay.ForeColor = System.Drawing.Color.Black;
            this.txtClottingPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtClottingPay.Location = new System.Drawing.Point(331, 140);
            this.txtClottingPay.m_BlnIgnoreUserInfo = false;
            this.txtClottingPay.m_BlnPartControl = false;
            this.txtClottingPay.m_BlnReadOnly = true;
            this.txtClottingPay.m_BlnUnderLineDST = false;
            this.txtClottingPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtClottingPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtClottingPay.m_IntCanModifyTime = 6;
            this.txtClottingPay.m_IntPartControlLength = 0;
            this.txtClottingPay.m_IntPartControlStartIndex = 0;
            this.txtClottingPay.m_StrUserID = "";
            this.txtClottingPay.m_StrUserName = "";
            this.txtClottingPay.MaxLength = 50;
            this.txtClottingPay.Multiline = false;
            this.txtClottingPay.Name = "txtClottingPay";
            this.txtClottingPay.ReadOnly = true;
            this.txtClottingPay.Size = new System.Drawing.Size(64, 20);
            this.txtClottingPay.TabIndex = 10000055;
            this.txtClottingPay.Text = "";
            this.txtClottingPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtGlobulinPay
            // 
            this.txtGlobulinPay.AccessibleDescription = "球蛋白类制品费";
            this.txtGlobulinPay.BackColor = System.Drawing.Color.White;
            this.txtGlobulinPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGlobulinPay.ForeColor = System.Drawing.Color.Black;
            this.txtGlobulinPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtGlobulinPay.Location = new System.Drawing.Point(509, 140);
            this.txtGlobulinPay.m_BlnIgnoreUserInfo = false;
            this.txtGlobulinPay.m_BlnPartControl = false;
            this.txtGlobulinPay.m_BlnReadOnly = true;
            this.txtGlobulinPay.m_BlnUnderLineDST = false;
            this.txtGlobulinPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtGlobulinPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtGlobulinPay.m_IntCanModifyTime = 6;
            this.txtGlobulinPay.m_IntPartControlLength = 0;
            this.txtGlobulinPay.m_IntPartControlStartIndex = 0;
            this.txtGlobulinPay.m_StrUserID = "";
            this.txtGlobulinPay.m_StrUserName = "";
            this.txtGlobulinPay.MaxLength = 50;
            this.txtGlobulinPay.Multiline = false;
            this.txtGlobulinPay.Name = "txtGlobulinPay";
            this.txtGlobulinPay.ReadOnly = true;
            this.txtGlobulinPay.Size = new System.Drawing.Size(64, 20);
            this.txtGlobulinPay.TabIndex = 10000055;
            this.txtGlobulinPay.Text = "";
            this.txtGlobulinPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtAlbuminsProductPay
            // 
            this.txtAlbuminsProductPay.AccessibleDescription = "白蛋白类制品费";
            this.txtAlbuminsProductPay.BackColor = System.Drawing.Color.White;
            this.txtAlbuminsProductPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAlbuminsProductPay.ForeColor = System.Drawing.Color.Black;
            this.txtAlbuminsProductPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAlbuminsProductPay.Location = new System.Drawing.Point(138, 140);
            this.txtAlbuminsProductPay.m_BlnIgnoreUserInfo = false;
            this.txtAlbuminsProductPay.m_BlnPartControl = false;
            this.txtAlbuminsProductPay.m_BlnReadOnly = true;
            this.txtAlbuminsProductPay.m_BlnUnderLineDST = false;
            this.txtAlbuminsProductPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtAlbuminsProductPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAlbuminsProductPay.m_IntCanModifyTime = 6;
            this.txtAlbuminsProductPay.m_IntPartControlLength = 0;
            this.txtAlbuminsProductPay.m_IntPartControlStartIndex = 0;
            this.txtAlbuminsProductPay.m_StrUserID = "";
            this.txtAlbuminsProductPay.m_StrUserName = "";
            this.txtAlbuminsProductPay.MaxLength = 50;
            this.txtAlbuminsProductPay.Multiline = false;
            this.txtAlbuminsProductPay.Name = "txtAlbuminsProductPay";
            this.txtAlbuminsProductPay.ReadOnly = true;
            this.txtAlbuminsProductPay.Size = new System.Drawing.Size(64, 20);
            this.txtAlbuminsProductPay.TabIndex = 10000055;
            this.txtAlbuminsProductPay.Text = "";
            this.txtAlbuminsProductPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtAntimicrobialDrugPay
            // 
            this.txtAntimicrobialDrugPay.AccessibleDescription = "抗菌药物费用";
            this.txtAntimicrobialDrugPay.BackColor = System.Drawing.Color.White;
            this.txtAntimicrobialDrugPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAntimicrobialDrugPay.ForeColor = System.Drawing.Color.Black;
            this.txtAntimicrobialDrugPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAntimicrobialDrugPay.Location = new System.Drawing.Point(331, 114);
            this.txtAntimicrobialDrugPay.m_BlnIgnoreUserInfo = false;
            this.txtAntimicrobialDrugPay.m_BlnPartControl = false;
            this.txtAntimicrobialDrugPay.m_BlnReadOnly = true;
            this.txtAntimicrobialDrugPay.m_BlnUnderLineDST = false;
            this.txtAntimicrobialDrugPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtAntimicrobialDrugPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAntimicrobialDrugPay.m_IntCanModifyTime = 6;
            this.txtAntimicrobialDrugPay.m_IntPartControlLength = 0;
            this.txtAntimicrobialDrugPay.m_IntPartControlStartIndex = 0;
            this.txtAntimicrobialDrugPay.m_StrUserID = "";
            this.txtAntimicrobialDrugPay.m_StrUserName = "";
            this.txtAntimicrobialDrugPay.MaxLength = 50;
            this.txtAntimicrobialDrugPay.Multiline = false;
            this.txtAntimicrobialDrugPay.Name = "txtAntimicrobialDrugPay";
            this.txtAntimicrobialDrugPay.ReadOnly = true;
            this.txtAntimicrobialDrugPay.Size = new System.Drawing.Size(64, 20);
            this.txtAntimicrobialDrugPay.TabIndex = 10000055;
            this.txtAntimicrobialDrugPay.Text = "";
            this.txtAntimicrobialDrugPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtImageDiagPay
            // 
            this.txtImageDiagPay.BackColor = System.Drawing.Color.White;
            this.txtImageDiagPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtImageDiagPay.ForeColor = System.Drawing.Color.Black;
            this.txtImageDiagPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtImageDiagPay.Location = new System.Drawing.Point(677, 34);
            this.txtImageDiagPay.m_BlnIgnoreUserInfo = false;
            this.txtImageDiagPay.m_BlnPartControl = false;
            this.txtImageDiagPay.m_BlnReadOnly = true;
            this.txtImageDiagPay.m_BlnUnderLineDST = false;
            this.txtImageDiagPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtImageDiagPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtImageDiagPay.m_IntCanModifyTime = 6;
            this.txtImageDiagPay.m_IntPartControlLength = 0;
            this.txtImageDiagPay.m_IntPartControlStartIndex = 0;
            this.txtImageDiagPay.m_StrUserID = "";
            this.txtImageDiagPay.m_StrUserName = "";
            this.txtImageDiagPay.MaxLength = 50;
            this.txtImageDiagPay.Multiline = false;
            this.txtImageDiagPay.Name = "txtImageDiagPay";
            this.txtImageDiagPay.ReadOnly = true;
            this.txtImageDiagPay.Size = new System.Drawing.Size(64, 20);
            this.txtImageDiagPay.TabIndex = 10000055;
            this.txtImageDiagPay.Text = "";
            this.txtImageDiagPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtMedicinePay
            // 
            this.txtMedicinePay.AccessibleDescription = "西药费";
            this.txtMedicinePay.BackColor = System.Drawing.Color.White;
            this.txtMedicinePay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMedicinePay.ForeColor = System.Drawing.Color.Black;
            this.txtMedicinePay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtMedicinePay.Location = new System.Drawing.Point(138, 114);
            this.txtMedicinePay.m_BlnIgnoreUserInfo = false;
            this.txtMedicinePay.m_BlnPartControl = false;
            this.txtMedicinePay.m_BlnReadOnly = true;
            this.txtMedicinePay.m_BlnUnderLineDST = false;
            this.txtMedicinePay.m_ClrDST = System.Drawing.Color.Red;
            this.txtMedicinePay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtMedicinePay.m_IntCanModifyTime = 6;
            this.txtMedicinePay.m_IntPartControlLength = 0;
            this.txtMedicinePay.m_IntPartControlStartIndex = 0;
            this.txtMedicinePay.m_StrUserID = "";
            this.txtMedicinePay.m_StrUserName = "";
            this.txtMedicinePay.MaxLength = 50;
            this.txtMedicinePay.Multiline = false;
            this.txtMedicinePay.Name = "txtMedicinePay";
            this.txtMedicinePay.ReadOnly = true;
            this.txtMedicinePay.Size = new System.Drawing.Size(64, 20);
            this.txtMedicinePay.TabIndex = 10000055;
            this.txtMedicinePay.Text = "";
            this.txtMedicinePay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtRecoveredPay
            // 
            this.txtRecoveredPay.AccessibleDescription = "康复费";
            this.txtRecoveredPay.BackColor = System.Drawing.Color.White;
            this.txtRecoveredPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRecoveredPay.ForeColor = System.Drawing.Color.Black;
            this.txtRecoveredPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtRecoveredPay.Location = new System.Drawing.Point(509, 88);
            this.txtRecoveredPay.m_BlnIgnoreUserInfo = false;
            this.txtRecoveredPay.m_BlnPartControl = false;
            this.txtRecoveredPay.m_BlnReadOnly = true;
            this.txtRecoveredPay.m_BlnUnderLineDST = false;
            this.txtRecoveredPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtRecoveredPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtRecoveredPay.m_IntCanModifyTime = 6;
            this.txtRecoveredPay.m_IntPartControlLength = 0;
            this.txtRecoveredPay.m_IntPartControlStartIndex = 0;
            this.txtRecoveredPay.m_StrUserID = "";
            this.txtRecoveredPay.m_StrUserName = "";
            this.txtRecoveredPay.MaxLength = 50;
            this.txtRecoveredPay.Multiline = false;
            this.txtRecoveredPay.Name = "txtRecoveredPay";
            this.txtRecoveredPay.ReadOnly = true;
            this.txtRecoveredPay.Size = new System.Drawing.Size(64, 20);
            this.txtRecoveredPay.TabIndex = 10000055;
            this.txtRecoveredPay.Text = "";
            this.txtRecoveredPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtProprietaryChiMediPay
            // 
            this.txtProprietaryChiMediPay.AccessibleDescription = "中成药费";
            this.txtProprietaryChiMediPay.BackColor = System.Drawing.Color.White;
            this.txtProprietaryChiMediPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtProprietaryChiMediPay.ForeColor = System.Drawing.Color.Black;
            this.txtProprietaryChiMediPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtProprietaryChiMediPay.Location = new System.Drawing.Point(509, 114);
            this.txtProprietaryChiMediPay.m_BlnIgnoreUserInfo = false;
            this.txtProprietaryChiMediPay.m_BlnPartControl = false;
            this.txtProprietaryChiMediPay.m_BlnReadOnly = true;
            this.txtProprietaryChiMediPay.m_BlnUnderLineDST = false;
            this.txtProprietaryChiMediPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtProprietaryChiMediPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtProprietaryChiMediPay.m_IntCanModifyTime = 6;
            this.txtProprietaryChiMediPay.m_IntPartControlLength = 0;
            this.txtProprietaryChiMediPay.m_IntPartControlStartIndex = 0;
            this.txtProprietaryChiMediPay.m_StrUserID = "";
            this.txtProprietaryChiMediPay.m_StrUserName = "";
            this.txtProprietaryChiMediPay.MaxLength = 50;
            this.txtProprietaryChiMediPay.Multiline = false;
            this.txtProprietaryChiMediPay.Name = "txtProprietaryChiMediPay";
            this.txtProprietaryChiMediPay.ReadOnly = true;
            this.txtProprietaryChiMediPay.Size = new System.Drawing.Size(64, 20);
            this.txtProprietaryChiMediPay.TabIndex = 10000055;
            this.txtProprietaryChiMediPay.Text = "";
            this.txtProprietaryChiMediPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtSurgeonPay
            // 
            this.txtSurgeonPay.AccessibleDescription = "手术费";
            this.txtSurgeonPay.BackColor = System.Drawing.Color.White;
            this.txtSurgeonPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSurgeonPay.ForeColor = System.Drawing.Color.Black;
            this.txtSurgeonPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSurgeonPay.Location = new System.Drawing.Point(331, 88);
            this.txtSurgeonPay.m_BlnIgnoreUserInfo = false;
            this.txtSurgeonPay.m_BlnPartControl = false;
            this.txtSurgeonPay.m_BlnReadOnly = true;
            this.txtSurgeonPay.m_BlnUnderLineDST = false;
            this.txtSurgeonPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtSurgeonPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSurgeonPay.m_IntCanModifyTime = 6;
            this.txtSurgeonPay.m_IntPartControlLength = 0;
            this.txtSurgeonPay.m_IntPartControlStartIndex = 0;
            this.txtSurgeonPay.m_StrUserID = "";
            this.txtSurgeonPay.m_StrUserName = "";
            this.txtSurgeonPay.MaxLength = 50;
            this.txtSurgeonPay.Multiline = false;
            this.txtSurgeonPay.Name = "txtSurgeonPay";
            this.txtSurgeonPay.ReadOnly = true;
            this.txtSurgeonPay.Size = new System.Drawing.Size(64, 20);
            this.txtSurgeonPay.TabIndex = 10000055;
            this.txtSurgeonPay.Text = "";
            this.txtSurgeonPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtAnesthesia
            // 
            this.txtAnesthesia.AccessibleDescription = "麻醉费";
            this.txtAnesthesia.BackColor = System.Drawing.Color.White;
            this.txtAnesthesia.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAnesthesia.ForeColor = System.Drawing.Color.Black;
            this.txtAnesthesia.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAnesthesia.Location = new System.Drawing.Point(677, 60);
            this.txtAnesthesia.m_BlnIgnoreUserInfo = false;
            this.txtAnesthesia.m_BlnPartControl = false;
            this.txtAnesthesia.m_BlnReadOnly = true;
            this.txtAnesthesia.m_BlnUnderLineDST = false;
            this.txtAnesthesia.m_ClrDST = System.Drawing.Color.Red;
            this.txtAnesthesia.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAnesthesia.m_IntCanModifyTime = 6;
            this.txtAnesthesia.m_IntPartControlLength = 0;
            this.txtAnesthesia.m_IntPartControlStartIndex = 0;
            this.txtAnesthesia.m_StrUserID = "";
            this.txtAnesthesia.m_StrUserName = "";
            this.txtAnesthesia.MaxLength = 50;
            this.txtAnesthesia.Multiline = false;
            this.txtAnesthesia.Name = "txtAnesthesia";
            this.txtAnesthesia.ReadOnly = true;
            this.txtAnesthesia.Size = new System.Drawing.Size(64, 20);
            this.txtAnesthesia.TabIndex = 10000055;
            this.txtAnesthesia.Text = "";
            this.txtAnesthesia.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtSurgeonTreatPay
            // 
            this.txtSurgeonTreatPay.AccessibleDescription = "手术治疗费";
            this.txtSurgeonTreatPay.BackColor = System.Drawing.Color.White;
            this.txtSurgeonTreatPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSurgeonTreatPay.ForeColor = System.Drawing.Color.Black;
            this.txtSurgeonTreatPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSurgeonTreatPay.Location = new System.Drawing.Point(138, 88);
            this.txtSurgeonTreatPay.m_BlnIgnoreUserInfo = false;
            this.txtSurgeonTreatPay.m_BlnPartControl = false;
            this.txtSurgeonTreatPay.m_BlnReadOnly = true;
            this.txtSurgeonTreatPay.m_BlnUnderLineDST = false;
            this.txtSurgeonTreatPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtSurgeonTreatPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSurgeonTreatPay.m_IntCanModifyTime = 6;
            this.txtSurgeonTreatPay.m_IntPartControlLength = 0;
            this.txtSurgeonTreatPay.m_IntPartControlStartIndex = 0;
            this.txtSurgeonTreatPay.m_StrUserID = "";
            this.txtSurgeonTreatPay.m_StrUserName = "";
            this.txtSurgeonTreatPay.MaxLength = 50;
            this.txtSurgeonTreatPay.Multiline = false;
            this.txtSurgeonTreatPay.Name = "txtSurgeonTreatPay";
            this.txtSurgeonTreatPay.ReadOnly = true;
            this.txtSurgeonTreatPay.Size = new System.Drawing.Size(64, 20);
            this.txtSurgeonTreatPay.TabIndex = 10000055;
            this.txtSurgeonTreatPay.Text = "";
            this.txtSurgeonTreatPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(75, 117);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(63, 14);
            this.label32.TabIndex = 10000053;
            this.label32.Text = "西 药 费";
            // 
            // txtLabDiagPay
            // 
            this.txtLabDiagPay.BackColor = System.Drawing.Color.White;
            this.txtLabDiagPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLabDiagPay.ForeColor = System.Drawing.Color.Black;
            this.txtLabDiagPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtLabDiagPay.Location = new System.Drawing.Point(509, 36);
            this.txtLabDiagPay.m_BlnIgnoreUserInfo = false;
            this.txtLabDiagPay.m_BlnPartControl = false;
            this.txtLabDiagPay.m_BlnReadOnly = true;
            this.txtLabDiagPay.m_BlnUnderLineDST = false;
            this.txtLabDiagPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtLabDiagPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtLabDiagPay.m_IntCanModifyTime = 6;
            this.txtLabDiagPay.m_IntPartControlLength = 0;
            this.txtLabDiagPay.m_IntPartControlStartIndex = 0;
            this.txtLabDiagPay.m_StrUserID = "";
            this.txtLabDiagPay.m_StrUserName = "";
            this.txtLabDiagPay.MaxLength = 50;
            this.txtLabDiagPay.Multiline = false;
            this.txtLabDiagPay.Name = "txtLabDiagPay";
            this.txtLabDiagPay.ReadOnly = true;
            this.txtLabDiagPay.Size = new System.Drawing.Size(64, 20);
            this.txtLabDiagPay.TabIndex = 10000055;
            this.txtLabDiagPay.Text = "";
            this.txtLabDiagPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(448, 113);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(63, 14);
            this.label34.TabIndex = 10000053;
            this.label34.Text = "中成药费";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(448, 88);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(63, 14);
            this.label30.TabIndex = 10000053;
            this.label30.Text = "康 复 费";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(266, 89);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(63, 14);
            this.label29.TabIndex = 10000053;
            this.label29.Text = "手 术 费";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(33, 65);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(105, 14);
            this.label24.TabIndex = 10000053;
            this.label24.Text = "临床诊断项目费";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(458, 167);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(161, 14);
            this.label43.TabIndex = 10000053;
            this.label43.Text = "手术用一次性医用材料费";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(611, 63);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(63, 14);
            this.label28.TabIndex = 10000053;
            this.label28.Text = "麻 醉 费";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(212, 167);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(161, 14);
            this.label42.TabIndex = 10000053;
            this.label42.Text = "治疗用一次性医用材料费";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 195);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(161, 14);
            this.label41.TabIndex = 10000053;
            this.label41.Text = "检查用一次性医用材料费";
            // 
            // txtBloodPay
            // 
            this.txtBloodPay.AccessibleDescription = "血费";
            this.txtBloodPay.BackColor = System.Drawing.Color.White;
            this.txtBloodPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBloodPay.ForeColor = System.Drawing.Color.Black;
            this.txtBloodPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtBloodPay.Location = new System.Drawing.Point(676, 138);
            this.txtBloodPay.m_BlnIgnoreUserInfo = false;
            this.txtBloodPay.m_BlnPartControl = false;
            this.txtBloodPay.m_BlnReadOnly = true;
            this.txtBloodPay.m_BlnUnderLineDST = false;
            this.txtBloodPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtBloodPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtBloodPay.m_IntCanModifyTime = 6;
            this.txtBloodPay.m_IntPartControlLength = 0;
            this.txtBloodPay.m_IntPartControlStartIndex = 0;
            this.txtBloodPay.m_StrUserID = "";
            this.txtBloodPay.m_StrUserName = "";
            this.txtBloodPay.MaxLength = 50;
            this.txtBloodPay.Multiline = false;
            this.txtBloodPay.Name = "txtBloodPay";
            this.txtBloodPay.ReadOnly = true;
            this.txtBloodPay.Size = new System.Drawing.Size(64, 20);
            this.txtBloodPay.TabIndex = 10000054;
            this.txtBloodPay.Text = "";
            this.txtBloodPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // txtChineseMediPay
            // 
            this.txtChineseMediPay.AccessibleDescription = "中医治疗费";
            this.txtChineseMediPay.BackColor = System.Drawing.Color.White;
            this.txtChineseMediPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtChineseMediPay.ForeColor = System.Drawing.Color.Black;
            this.txtChineseMediPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtChineseMediPay.Location = new System.Drawing.Point(677, 86);
            this.txtChineseMediPay.m_BlnIgnoreUserInfo = false;
            this.txtChineseMediPay.m_BlnPartControl = false;
            this.txtChineseMediPay.m_BlnReadOnly = true;
            this.txtChineseMediPay.m_BlnUnderLineDST = false;
            this.txtChineseMediPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtChineseMediPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtChineseMediPay.m_IntCanModifyTime = 6;
            this.txtChineseMediPay.m_IntPartControlLength = 0;
            this.txtChineseMediPay.m_IntPartControlStartIndex = 0;
            this.txtChineseMediPay.m_StrUserID = "";
            this.txtChineseMediPay.m_StrUserName = "";
            this.txtChineseMediPay.MaxLength = 50;
            this.txtChineseMediPay.Multiline = false;
            this.txtChineseMediPay.Name = "txtChineseMediPay";
            this.txtChineseMediPay.ReadOnly = true;
            this.txtChineseMediPay.Size = new System.Drawing.Size(64, 20);
            this.txtChineseMediPay.TabIndex = 10000054;
            this.txtChineseMediPay.Text = "";
            this.txtChineseMediPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(212, 141);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(119, 14);
            this.label39.TabIndex = 10000053;
            this.label39.Text = "凝血因子类制品费";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(408, 138);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(105, 14);
            this.label38.TabIndex = 10000053;
            this.label38.Text = "球蛋白类制品费";
            // 
            // txtPathologicalDiagPay
            // 
            this.txtPathologicalDiagPay.BackColor = System.Drawing.Color.White;
            this.txtPathologicalDiagPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPathologicalDiagPay.ForeColor = System.Drawing.Color.Black;
            this.txtPathologicalDiagPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPathologicalDiagPay.Location = new System.Drawing.Point(331, 192);
            this.txtPathologicalDiagPay.m_BlnIgnoreUserInfo = false;
            this.txtPathologicalDiagPay.m_BlnPartControl = false;
            this.txtPathologicalDiagPay.m_BlnReadOnly = true;
            this.txtPathologicalDiagPay.m_BlnUnderLineDST = false;
            this.txtPathologicalDiagPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtPathologicalDiagPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtPathologicalDiagPay.m_IntCanModifyTime = 6;
            this.txtPathologicalDiagPay.m_IntPartControlLength = 0;
            this.txtPathologicalDiagPay.m_IntPartControlStartIndex = 0;
            this.txtPathologicalDiagPay.m_StrUserID = "";
            this.txtPathologicalDiagPay.m_StrUserName = "";
            this.txtPathologicalDiagPay.MaxLength = 50;
            this.txtPathologicalDiagPay.Multiline = false;
            this.txtPathologicalDiagPay.Name = "txtPathologicalDiagPay";
            this.txtPathologicalDiagPay.ReadOnly = true;
            this.txtPathologicalDiagPay.Size = new System.Drawing.Size(64, 20);
            this.txtPathologicalDiagPay.TabIndex = 10000054;
            this.txtPathologicalDiagPay.Text = "";
            this.txtPathologicalDiagPay.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(37, 143);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(105, 14);
            this.label37.TabIndex = 10000053;
            this.label37.Text = "白蛋白类制品费";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(51, 91);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(91, 14);
            this.label27.TabIndex = 10000053;
            this.label27.Text = "手 术 治疗费";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(238, 115);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(91, 14);
            this.label33.TabIndex = 10000053;
            this.label33.Text = "抗菌药物费用";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(611, 138);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(63, 14);
            this.label36.TabIndex = 10000053;
            this.label36.Text = "血    费";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(586, 38);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(91, 14);
            this.label23.TabIndex = 10000053;
            this.label23.Text = "影像学诊断费";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(600, 88);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(77, 14);
            this.label31.TabIndex = 10000053;
            this.label31.Text = "中医治疗费";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(420, 38);
            this.label22.Name = "label22";
        }
    }
}
