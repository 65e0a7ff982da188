using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    partial class ctlInhabitantHealthRecordsList
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlInhabitantHealthRecordsList));
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.m_dgvInhabitantHealthRecordsList = new global::ControlLibrary.ctlRowMergeView();
            this.m_colCommunityName_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colINHABITANTCODE_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colINHABITANTNAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colEXTENDID_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colPatientCardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSEX_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colBIRTHDATE_DAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colNATIONALITY_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colNATION_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colFATHERNAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colFATHERCODE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colMOTHERNAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colMOTHERCODE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colWORKPLACE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colWORKDATE_DAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colRESIDENTCARD_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colPHONENUMBER_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHOMEPHONE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLINKMANNAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLINKMANPHONENUMBER_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colBLOODTYPE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colRHFEMININE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCULTURE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCAREER_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colMARRIAGE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCENSUSTYPE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colMEMBERTYPE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colRESIDENTTYPE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colBIDECASE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colADDRESSPROVINCE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colADDRESSCITY_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colADDRESSCOUNTY_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colADDRESSVILLAGE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colADDRESSHAMLET_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colADDRESSDOORPLATE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colREGISTADDRESS_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colFEETYPE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colGENETICDISEASEHISTORY_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDEFORMITYCASE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colEMAILADDRESS_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colPOSTALCODE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCREATEUNIT_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCREATEDOCTORNAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCREATEDATE_DAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colPINGZHONG_INT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colENTRYPERSONNAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colARCHIVESSTATUS_INT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.m_listAllergic = new System.Windows.Forms.ListView();
            this.colSEQID_INT = new System.Windows.Forms.ColumnHeader();
            this.colCommunityName_vchr = new System.Windows.Forms.ColumnHeader();
            this.colINHABITANTCODE_CHR = new System.Windows.Forms.ColumnHeader();
            this.colINHABITANTNAME_VCHR = new System.Windows.Forms.ColumnHeader();
            this.colPATIENTCARDID_CHR = new System.Windows.Forms.ColumnHeader();
            this.colSEX_VCHR = new System.Windows.Forms.ColumnHeader();
            this.colHOMEADDRESS_VCHR = new System.Windows.Forms.ColumnHeader();
            this.colALLERGICREMEDY_VCHR = new System.Windows.Forms.ColumnHeader();
            this.colALLERGICDATE_DAT = new System.Windows.Forms.ColumnHeader();
            this.colREMARK_VCHR = new System.Windows.Forms.ColumnHeader();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.m_listDisease = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader89 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader90 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader91 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader93 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader94 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader98 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader99 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader100 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader101 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader102 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader103 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader104 = new System.Windows.Forms.ColumnHeader();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.m_listOperationHistory = new System.Windows.Forms.ListView();
            this.collngSEQID_INT = new System.Windows.Forms.ColumnHeader();
            this.columnHeader133 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader134 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader135 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader137 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader138 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader142 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader143 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader144 = new System.Windows.Forms.ColumnHeader();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.m_lsvWoundHistory = new System.Windows.Forms.ListView();
            this.m_lngSEQID_INT = new System.Windows.Forms.ColumnHeader();
            this.columnHeader177 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader178 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader179 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader181 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader182 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader186 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader187 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader188 = new System.Windows.Forms.ColumnHeader();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.m_listBloodHistory = new System.Windows.Forms.ListView();
            this.colSEQID = new System.Windows.Forms.ColumnHeader();
            this.columnHeader221 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader222 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader223 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader225 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader232 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader233 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader234 = new System.Windows.Forms.ColumnHeader();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.m_lsvFamilyHistory = new System.Windows.Forms.ListView();
            this.m_colSEQID = new System.Windows.Forms.ColumnHeader();
            this.columnHeader265 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader266 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader267 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader269 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader271 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader274 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader275 = new System.Windows.Forms.ColumnHeader();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.m_lsvHabitRecord = new System.Windows.Forms.ListView();
            this.SeqId = new System.Windows.Forms.ColumnHeader();
            this.columnHeader353 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader354 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader355 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader357 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader358 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader362 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader363 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader364 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader365 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader366 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.m_cmbBelongToCS = new System.Windows.Forms.ComboBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvInhabitantHealthRecordsList)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tabControl1.Location = new System.Drawing.Point(0, 48);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1005, 567);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage1.Controls.Add(this.m_dgvInhabitantHealthRecordsList);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(997, 537);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本资料";
            // 
            // m_dgvInhabitantHealthRecordsList
            // 
            this.m_dgvInhabitantHealthRecordsList.AllowUserToAddRows = false;
            this.m_dgvInhabitantHealthRecordsList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.m_dgvInhabitantHealthRecordsList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvInhabitantHealthRecordsList.BackgroundColor = System.Drawing.Color.Beige;
            this.m_dgvInhabitantHealthRecordsList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvInhabitantHealthRecordsList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.m_dgvInhabitantHealthRecordsList.ColumnHeadersHeight = 35;
            this.m_dgvInhabitantHealthRecordsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvInhabitantHealthRecordsList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colCommunityName_vchr,
            this.m_colINHABITANTCODE_CHR,
            this.m_colINHABITANTNAME_VCHR,
            this.m_colEXTENDID_VCHR,
            this.m_colPatientCardID,
            this.m_colSEX_VCHR,
            this.m_colBIRTHDATE_DAT,
            this.m_colNATIONALITY_VCHR,
            this.m_colNATION_VCHR,
            this.m_colFATHERNAME_VCHR,
            this.m_colFATHERCODE_VCHR,
            this.m_colMOTHERNAME_VCHR,
            this.m_colMOTHERCODE_VCHR,
            this.m_colWORKPLACE_VCHR,
            this.m_colWORKDATE_DAT,
            this.m_colRESIDENTCARD_VCHR,
            this.m_colPHONENUMBER_VCHR,
            this.m_colHOMEPHONE_VCHR,
            this.m_colLINKMANNAME_VCHR,
            this.m_colLINKMANPHONENUMBER_VCHR,
            this.m_colBLOODTYPE_VCHR,
            this.m_colRHFEMININE_VCHR,
            this.m_colCULTURE_VCHR,
            this.m_colCAREER_VCHR,
            this.m_colMARRIAGE_VCHR,
            this.m_colCENSUSTYPE_VCHR,
            this.m_colMEMBERTYPE_VCHR,
            this.m_colRESIDENTTYPE_VCHR,
            this.m_colBIDECASE_VCHR,
            this.m_colADDRESSPROVINCE_VCHR,
            this.m_colADDRESSCITY_VCHR,
            this.m_colADDRESSCOUNTY_VCHR,
            this.m_colADDRESSVILLAGE_VCHR,
            this.m_colADDRESSHAMLET_VCHR,
            this.m_colADDRESSDOORPLATE_VCHR,
            this.Column39,
            this.m_colREGISTADDRESS_VCHR,
            this.m_colFEETYPE_VCHR,
            this.m_colGENETICDISEASEHISTORY_VCHR,
            this.m_colDEFORMITYCASE_VCHR,
            this.m_colEMAILADDRESS_VCHR,
            this.m_colPOSTALCODE_VCHR,
            this.m_colCREATEUNIT_VCHR,
            this.m_colCREATEDOCTORNAME_VCHR,
            this.m_colCREATEDATE_DAT,
            this.m_colPINGZHONG_INT,
            this.m_colENTRYPERSONNAME_VCHR,
            this.m_colARCHIVESSTATUS_INT});
            this.m_dgvInhabitantHealthRecordsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvInhabitantHealthRecordsList.Location = new System.Drawing.Point(3, 3);
            this.m_dgvInhabitantHealthRecordsList.m_mthMergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.m_dgvInhabitantHealthRecordsList.m_mthMergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("m_dgvInhabitantHealthRecordsList.m_mthMergeColumnNames")));
            this.m_dgvInhabitantHealthRecordsList.MultiSelect = false;
            this.m_dgvInhabitantHealthRecordsList.Name = "m_dgvInhabitantHealthRecordsList";
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvInhabitantHealthRecordsList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvInhabitantHealthRecordsList.RowHeadersVisible = false;
            this.m_dgvInhabitantHealthRecordsList.RowHeadersWidth = 15;
            this.m_dgvInhabitantHealthRecordsList.RowTemplate.Height = 23;
            this.m_dgvInhabitantHealthRecordsList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvInhabitantHealthRecordsList.Size = new System.Drawing.Size(991, 531);
            this.m_dgvInhabitantHealthRecordsList.TabIndex = 1;
            // 
            // m_colCommunityName_vchr
            // 
            this.m_colCommunityName_vchr.DataPropertyName = "m_strCommunityName_vchr";
            this.m_colCommunityName_vchr.HeaderText = "所属社区";
            this.m_colCommunityName_vchr.Name = "m_colCommunityName_vchr";
            this.m_colCommunityName_vchr.ReadOnly = true;
            this.m_colCommunityName_vchr.Width = 80;
            // 
            // m_colINHABITANTCODE_CHR
            // 
            this.m_colINHABITANTCODE_CHR.DataPropertyName = "m_strINHABITANTCODE_CHR";
            this.m_colINHABITANTCODE_CHR.HeaderText = "居民编号";
            this.m_colINHABITANTCODE_CHR.Name = "m_colINHABITANTCODE_CHR";
            this.m_colINHABITANTCODE_CHR.ReadOnly = true;
            this.m_colINHABITANTCODE_CHR.Width = 130;
            // 
            // m_colINHABITANTNAME_VCHR
            // 
            this.m_colINHABITANTNAME_VCHR.DataPropertyName = "m_strINHABITANTNAME_VCHR";
            this.m_colINHABITANTNAME_VCHR.HeaderText = "居民姓名";
            this.m_colINHABITANTNAME_VCHR.Name = "m_colINHABITANTNAME_VCHR";
            this.m_colINHABITANTNAME_VCHR.ReadOnly = true;
            this.m_colINHABITANTNAME_VCHR.Width = 80;
            // 
            // m_colEXTENDID_VCHR
            // 
            this.m_colEXTENDID_VCHR.DataPropertyName = "m_strEXTENDID_VCHR";
            this.m_colEXTENDID_VCHR.HeaderText = "旧档案号";
            this.m_colEXTENDID_VCHR.Name = "m_colEXTENDID_VCHR";
            this.m_colEXTENDID_VCHR.ReadOnly = true;
            this.m_colEXTENDID_VCHR.Width = 150;
            // 
            // m_colPatientCardID
            // 
            this.m_colPatientCardID.DataPropertyName = "m_strPatientCardID";
            this.m_colPatientCardID.HeaderText = "诊疗卡号";
            this.m_colPatientCardID.Name = "m_colPatientCardID";
            this.m_colPatientCardID.ReadOnly = true;
            this.m_colPatientCardID.Width = 120;
            // 
            // m_colSEX_VCHR
            // 
            this.m_colSEX_VCHR.DataPropertyName = "M_strSEX_VCHR";
            this.m_colSEX_VCHR.HeaderText = "性    别";
            this.m_colSEX_VCHR.Name = "m_colSEX_VCHR";
            this.m_colSEX_VCHR.ReadOnly = true;
            this.m_colSEX_VCHR.Width = 80;
            // 
            // m_colBIRTHDATE_DAT
            // 
            this.m_colBIRTHDATE_DAT.DataPropertyName = "m_dtmBIRTHDATE_DAT";
            this.m_colBIRTHDATE_DAT.HeaderText = "出生日期";
            this.m_colBIRTHDATE_DAT.Name = "m_colBIRTHDATE_DAT";
            this.m_colBIRTHDATE_DAT.ReadOnly = true;
            // 
            // m_colNATIONALITY_VCHR
            // 
            this.m_colNATIONALITY_VCHR.DataPropertyName = "m_strNATIONALITY_VCHR";
            this.m_colNATIONALITY_VCHR.HeaderText = "国籍";
            this.m_colNATIONALITY_VCHR.Name = "m_colNATIONALITY_VCHR";
            this.m_colNATIONALITY_VCHR.ReadOnly = true;
            this.m_colNATIONALITY_VCHR.Width = 50;
            // 
            // m_colNATION_VCHR
            // 
            this.m_colNATION_VCHR.DataPropertyName = "m_strNATION_VCHR";
            this.m_colNATION_VCHR.HeaderText = "民族";
            this.m_colNATION_VCHR.Name = "m_colNATION_VCHR";
            this.m_colNATION_VCHR.ReadOnly = true;
            this.m_colNATION_VCHR.Width = 50;
            // 
            // m_colFATHERNAME_VCHR
            // 
            this.m_colFATHERNAME_VCHR.DataPropertyName = "m_strFATHERNAME_VCHR";
            this.m_colFATHERNAME_VCHR.HeaderText = "父亲姓名";
            this.m_colFATHERNAME_VCHR.Name = "m_colFATHERNAME_VCHR";
            this.m_colFATHERNAME_VCHR.ReadOnly = true;
            this.m_colFATHERNAME_VCHR.Width = 80;
            // 
            // m_colFATHERCODE_VCHR
            // 
            this.m_colFATHERCODE_VCHR.DataPropertyName = "m_strFATHERCODE_VCHR";
            this.m_colFATHERCODE_VCHR.HeaderText = "父亲编号";
            this.m_colFATHERCODE_VCHR.Name = "m_colFATHERCODE_VCHR";
            this.m_colFATHERCODE_VCHR.ReadOnly = true;
            this.m_colFATHERCODE_VCHR.Width = 110;
            // 
            // m_colMOTHERNAME_VCHR
            // 
            this.m_colMOTHERNAME_VCHR.DataPropertyName = "m_strMOTHERNAME_VCHR";
            this.m_colMOTHERNAME_VCHR.HeaderText = "母亲姓名";
            this.m_colMOTHERNAME_VCHR.Name = "m_colMOTHERNAME_VCHR";
            this.m_colMOTHERNAME_VCHR.ReadOnly = true;
            this.m_colMOTHERNAME_VCHR.Width = 80;
            // 
            // m_colMOTHERCODE_VCHR
            // 
            this.m_colMOTHERCODE_VCHR.DataPropertyName = "m_strMOTHERCODE_VCHR";
            this.m_colMOTHERCODE_VCHR.HeaderText = "母亲编号";
            this.m_colMOTHERCODE_VCHR.Name = "m_colMOTHERCODE_VCHR";
            this.m_colMOTHERCODE_VCHR.ReadOnly = true;
            this.m_colMOTHERCODE_VCHR.Width = 110;
            // 
            // m_colWORKPLACE_VCHR
            // 
            this.m_colWORKPLACE_VCHR.DataPropertyName = "M_strWORKPLACE_VCHR";
            this.m_colWORKPLACE_VCHR.HeaderText = "工作单位";
            this.m_colWORKPLACE_VCHR.Name = "m_colWORKPLACE_VCHR";
            this.m_colWORKPLACE_VCHR.ReadOnly = true;
            this.m_colWORKPLACE_VCHR.Width = 200;
            // 
            // m_colWORKDATE_DAT
            // 
            this.m_colWORKDATE_DAT.DataPropertyName = "m_dtmWORKDATE_DAT";
            this.m_colWORKDATE_DAT.HeaderText = "工作日期";
            this.m_colWORKDATE_DAT.Name = "m_colWORKDATE_DAT";
            this.m_colWORKDATE_DAT.ReadOnly = true;
            // 
            // m_colRESIDENTCARD_VCHR
            // 
            this.m_colRESIDENTCARD_VCHR.DataPropertyName = "m_strRESIDENTCARD_VCHR";
            this.m_colRESIDENTCARD_VCHR.HeaderText = "居住证号";
            this.m_colRESIDENTCARD_VCHR.Name = "m_colRESIDENTCARD_VCHR";
            this.m_colRESIDENTCARD_VCHR.ReadOnly = true;
            // 
            // m_colPHONENUMBER_VCHR
            // 
            this.m_colPHONENUMBER_VCHR.DataPropertyName = "m_strPHONENUMBER_VCHR";
            this.m_colPHONENUMBER_VCHR.HeaderText = "本人电话";
            this.m_colPHONENUMBER_VCHR.Name = "m_colPHONENUMBER_VCHR";
            this.m_colPHONENUMBER_VCHR.ReadOnly = true;
            this.m_colPHONENUMBER_VCHR.Width = 110;
            // 
            // m_colHOMEPHONE_VCHR
            // 
            this.m_colHOMEPHONE_VCHR.DataPropertyName = "m_strHOMEPHONE_VCHR";
            this.m_colHOMEPHONE_VCHR.HeaderText = "家庭电话";
            this.m_colHOMEPHONE_VCHR.Name = "m_colHOMEPHONE_VCHR";
            this.m_colHOMEPHONE_VCHR.ReadOnly = true;
            this.m_colHOMEPHONE_VCHR.Width = 110;
            // 
            // m_colLINKMANNAME_VCHR
            // 
            this.m_colLINKMANNAME_VCHR.DataPropertyName = "m_strLINKMANNAME_VCHR";
            this.m_colLINKMANNAME_VCHR.HeaderText = "联系人";
            this.m_colLINKMANNAME_VCHR.Name = "m_colLINKMANNAME_VCHR";
            this.m_colLINKMANNAME_VCHR.ReadOnly = true;
            this.m_colLINKMANNAME_VCHR.Width = 80;
            // 
            // m_colLINKMANPHONENUMBER_VCHR
            // 
            this.m_colLINKMANPHONENUMBER_VCHR.DataPropertyName = "m_strLINKMANPHONENUMBER_VCHR";
            this.m_colLINKMANPHONENUMBER_VCHR.HeaderText = "联系人电话";
            this.m_colLINKMANPHONENUMBER_VCHR.Name = "m_colLINKMANPHONENUMBER_VCHR";
            this.m_colLINKMANPHONENUMBER_VCHR.ReadOnly = true;
            this.m_colLINKMANPHONENUMBER_VCHR.Width = 110;
            // 
            // m_colBLOODTYPE_VCHR
            // 
            this.m_colBLOODTYPE_VCHR.DataPropertyName = "m_strBLOODTYPE_VCHR";
            this.m_colBLOODTYPE_VCHR.HeaderText = "血型";
            this.m_colBLOODTYPE_VCHR.Name = "m_colBLOODTYPE_VCHR";
            this.m_colBLOODTYPE_VCHR.ReadOnly = true;
            // 
            // m_colRHFEMININE_VCHR
            // 
            this.m_colRHFEMININE_VCHR.DataPropertyName = "m_strRHFEMININE_VCHR";
            this.m_colRHFEMININE_VCHR.HeaderText = "RH血型";
            this.m_colRHFEMININE_VCHR.Name = "m_colRHFEMININE_VCHR";
            this.m_colRHFEMININE_VCHR.ReadOnly = true;
            this.m_colRHFEMININE_VCHR.Width = 110;
            // 
            // m_colCULTURE_VCHR
            // 
            this.m_colCULTURE_VCHR.DataPropertyName = "m_strCULTURE_VCHR";
            this.m_colCULTURE_VCHR.HeaderText = "文化程度";
            this.m_colCULTURE_VCHR.Name = "m_colCULTURE_VCHR";
            this.m_colCULTURE_VCHR.ReadOnly = true;
            this.m_colCULTURE_VCHR.Width = 200;
            // 
            // m_colCAREER_VCHR
            // 
            this.m_colCAREER_VCHR.DataPropertyName = "m_strCAREER_VCHR";
            this.m_colCAREER_VCHR.HeaderText = "职    业";
            this.m_colCAREER_VCHR.Name = "m_colCAREER_VCHR";
            this.m_colCAREER_VCHR.ReadOnly = true;
            this.m_colCAREER_VCHR.Width = 200;
            // 
            // m_colMARRIAGE_VCHR
            // 
            this.m_colMARRIAGE_VCHR.DataPropertyName = "m_strMARRIAGE_VCHR";
            this.m_colMARRIAGE_VCHR.HeaderText = "婚姻状况";
            this.m_colMARRIAGE_VCHR.Name = "m_colMARRIAGE_VCHR";
            this.m_colMARRIAGE_VCHR.ReadOnly = true;
            // 
            // m_colCENSUSTYPE_VCHR
            // 
            this.m_colCENSUSTYPE_VCHR.DataPropertyName = "m_strCENSUSTYPE_VCHR";
            this.m_colCENSUSTYPE_VCHR.HeaderText = "户口类型";
            this.m_colCENSUSTYPE_VCHR.Name = "m_colCENSUSTYPE_VCHR";
            this.m_colCENSUSTYPE_VCHR.ReadOnly = true;
            // 
            // m_colMEMBERTYPE_VCHR
            // 
            this.m_colMEMBERTYPE_VCHR.DataPropertyName = "m_strMEMBERTYPE_VCHR";
            this.m_colMEMBERTYPE_VCHR.HeaderText = "居民类型";
            this.m_colMEMBERTYPE_VCHR.Name = "m_colMEMBERTYPE_VCHR";
            this.m_colMEMBERTYPE_VCHR.ReadOnly = true;
            // 
            // m_colRESIDENTTYPE_VCHR
            // 
            this.m_colRESIDENTTYPE_VCHR.DataPropertyName = "m_strRESIDENTTYPE_VCHR";
            this.m_colRESIDENTTYPE_VCHR.HeaderText = "常住类型";
            this.m_colRESIDENTTYPE_VCHR.Name = "m_colRESIDENTTYPE_VCHR";
            this.m_colRESIDENTTYPE_VCHR.ReadOnly = true;
            // 
            // m_colBIDECASE_VCHR
            // 
            this.m_colBIDECASE_VCHR.DataPropertyName = "m_strBIDECASE_VCHR";
            this.m_colBIDECASE_VCHR.HeaderText = "居住情况";
            this.m_colBIDECASE_VCHR.Name = "m_colBIDECASE_VCHR";
            this.m_colBIDECASE_VCHR.ReadOnly = true;
            // 
            // m_colADDRESSPROVINCE_VCHR
            // 
            this.m_colADDRESSPROVINCE_VCHR.DataPropertyName = "m_strADDRESSPROVINCE_VCHR";
            this.m_colADDRESSPROVINCE_VCHR.HeaderText = "省";
            this.m_colADDRESSPROVINCE_VCHR.Name = "m_colADDRESSPROVINCE_VCHR";
            this.m_colADDRESSPROVINCE_VCHR.ReadOnly = true;
            this.m_colADDRESSPROVINCE_VCHR.Width = 80;
            // 
            // m_colADDRESSCITY_VCHR
            // 
            this.m_colADDRESSCITY_VCHR.DataPropertyName = "m_strADDRESSCITY_VCHR";
            this.m_colADDRESSCITY_VCHR.HeaderText = "市";
            this.m_colADDRESSCITY_VCHR.Name = "m_colADDRESSCITY_VCHR";
            this.m_colADDRESSCITY_VCHR.ReadOnly = true;
            this.m_colADDRESSCITY_VCHR.Width = 80;
            // 
            // m_colADDRESSCOUNTY_VCHR
            // 
            this.m_colADDRESSCOUNTY_VCHR.DataPropertyName = "m_strADDRESSCOUNTY_VCHR";
            this.m_colADDRESSCOUNTY_VCHR.HeaderText = "区";
            this.m_colADDRESSCOUNTY_VCHR.Name = "m_colADDRESSCOUNTY_VCHR";
            this.m_colADDRESSCOUNTY_VCHR.ReadOnly = true;
            this.m_colADDRESSCOUNTY_VCHR.Width = 80;
            // 
            // m_colADDRESSVILLAGE_VCHR
            // 
            this.m_colADDRESSVILLAGE_VCHR.DataPropertyName = "m_strADDRESSVILLAGE_VCHR";
            this.m_colADDRESSVILLAGE_VCHR.HeaderText = "街";
            this.m_colADDRESSVILLAGE_VCHR.Name = "m_colADDRESSVILLAGE_VCHR";
            this.m_colADDRESSVILLAGE_VCHR.ReadOnly = true;
            // 
            // m_colADDRESSHAMLET_VCHR
            // 
            this.m_colADDRESSHAMLET_VCHR.DataPropertyName = "m_strADDRESSHAMLET_VCHR";
            this.m_colADDRESSHAMLET_VCHR.HeaderText = "居委";
            this.m_colADDRESSHAMLET_VCHR.Name = "m_colADDRESSHAMLET_VCHR";
            this.m_colADDRESSHAMLET_VCHR.ReadOnly = true;
            // 
            // m_colADDRESSDOORPLATE_VCHR
            // 
            this.m_colADDRESSDOORPLATE_VCHR.DataPropertyName = "m_strADDRESSDOORPLATE_VCHR";
            this.m_colADDRESSDOORPLATE_VCHR.HeaderText = "路(街)";
            this.m_colADDRESSDOORPLATE_VCHR.Name = "m_colADDRESSDOORPLATE_VCHR";
            this.m_colADDRESSDOORPLATE_VCHR.ReadOnly = true;
            // 
            // Column39
            // 
            this.Column39.DataPropertyName = "m_strADDRESSDOORPLATE_VCHR";
            this.Column39.HeaderText = "门牌号";
            this.Column39.Name = "Column39";
            this.Column39.ReadOnly = true;
            // 
            // m_colREGISTADDRESS_VCHR
            // 
            this.m_colREGISTADDRESS_VCHR.DataPropertyName = "m_strREGISTADDRESS_VCHR";
            this.m_colREGISTADDRESS_VCHR.HeaderText = "户口地址";
            this.m_colREGISTADDRESS_VCHR.Name = "m_colREGISTADDRESS_VCHR";
            this.m_colREGISTADDRESS_VCHR.ReadOnly = true;
            this.m_colREGISTADDRESS_VCHR.Width = 350;
            // 
            // m_colFEETYPE_VCHR
            // 
            this.m_colFEETYPE_VCHR.DataPropertyName = "m_strFEETYPE_VCHR";
            this.m_colFEETYPE_VCHR.HeaderText = "医保承担";
            this.m_colFEETYPE_VCHR.Name = "m_colFEETYPE_VCHR";
            this.m_colFEETYPE_VCHR.ReadOnly = true;
            this.m_colFEETYPE_VCHR.Width = 160;
            // 
            // m_colGENETICDISEASEHISTORY_VCHR
            // 
            this.m_colGENETICDISEASEHISTORY_VCHR.DataPropertyName = "m_strGENETICDISEASEHISTORY_VCHR";
            this.m_colGENETICDISEASEHISTORY_VCHR.HeaderText = "遗传病史";
            this.m_colGENETICDISEASEHISTORY_VCHR.Name = "m_colGENETICDISEASEHISTORY_VCHR";
            this.m_colGENETICDISEASEHISTORY_VCHR.ReadOnly = true;
            this.m_colGENETICDISEASEHISTORY_VCHR.Width = 150;
            // 
            // m_colDEFORMITYCASE_VCHR
            // 
            this.m_colDEFORMITYCASE_VCHR.DataPropertyName = "m_strDEFORMITYCASE_VCHR";
            this.m_colDEFORMITYCASE_VCHR.HeaderText = "残疾情况";
            this.m_colDEFORMITYCASE_VCHR.Name = "m_colDEFORMITYCASE_VCHR";
            this.m_colDEFORMITYCASE_VCHR.ReadOnly = true;
            this.m_colDEFORMITYCASE_VCHR.Width = 130;
            // 
            // m_colEMAILADDRESS_VCHR
            // 
            this.m_colEMAILADDRESS_VCHR.DataPropertyName = "m_strEMAILADDRESS_VCHR";
            this.m_colEMAILADDRESS_VCHR.HeaderText = "电子邮箱";
            this.m_colEMAILADDRESS_VCHR.Name = "m_colEMAILADDRESS_VCHR";
            this.m_colEMAILADDRESS_VCHR.ReadOnly = true;
            this.m_colEMAILADDRESS_VCHR.Width = 110;
            // 
            // m_colPOSTALCODE_VCHR
            // 
            this.m_colPOSTALCODE_VCHR.DataPropertyName = "m_strPOSTALCODE_VCHR";
            this.m_colPOSTALCODE_VCHR.HeaderText = "邮政编码";
            this.m_colPOSTALCODE_VCHR.Name = "m_colPOSTALCODE_VCHR";
            this.m_colPOSTALCODE_VCHR.ReadOnly = true;
            this.m_colPOSTALCODE_VCHR.Width = 80;
            // 
            // m_colCREATEUNIT_VCHR
            // 
            this.m_colCREATEUNIT_VCHR.DataPropertyName = "m_strCREATEUNIT_VCHR";
            this.m_colCREATEUNIT_VCHR.HeaderText = "建档单位";
            this.m_colCREATEUNIT_VCHR.Name = "m_colCREATEUNIT_VCHR";
            this.m_colCREATEUNIT_VCHR.ReadOnly = true;
            this.m_colCREATEUNIT_VCHR.Width = 220;
            // 
            // m_colCREATEDOCTORNAME_VCHR
            // 
            this.m_colCREATEDOCTORNAME_VCHR.DataPropertyName = "m_strCREATEDOCTORNAME_VCHR";
            this.m_colCREATEDOCTORNAME_VCHR.HeaderText = "建档医生";
            this.m_colCREATEDOCTORNAME_VCHR.Name = "m_colCREATEDOCTORNAME_VCHR";
            this.m_colCREATEDOCTORNAME_VCHR.ReadOnly = true;
            this.m_colCREATEDOCTORNAME_VCHR.Width = 80;
            // 
            // m_colCREATEDATE_DAT
            // 
            this.m_colCREATEDATE_DAT.DataPropertyName = "m_dtmCREATEDATE_DAT";
            this.m_colCREATEDATE_DAT.HeaderText = "建档日期";
            this.m_colCREATEDATE_DAT.Name = "m_colCREATEDATE_DAT";
            this.m_colCREATEDATE_DAT.ReadOnly = true;
            // 
            // m_colPINGZHONG_INT
            // 
            this.m_colPINGZHONG_INT.DataPropertyName = "m_intPINGZHONG_INT";
            this.m_colPINGZHONG_INT.HeaderText = "平安钟";
            this.m_colPINGZHONG_INT.Name = "m_colPINGZHONG_INT";
            this.m_colPINGZHONG_INT.ReadOnly = true;
            this.m_colPINGZHONG_INT.Width = 80;
            // 
            // m_colENTRYPERSONNAME_VCHR
            // 
            this.m_colENTRYPERSONNAME_VCHR.DataPropertyName = "m_strENTRYPERSONNAME_VCHR";
            this.m_colENTRYPERSONNAME_VCHR.HeaderText = "录入人";
            this.m_colENTRYPERSONNAME_VCHR.Name = "m_colENTRYPERSONNAME_VCHR";
            this.m_colENTRYPERSONNAME_VCHR.ReadOnly = true;
            this.m_colENTRYPERSONNAME_VCHR.Width = 80;
            // 
            // m_colARCHIVESSTATUS_INT
            // 
            this.m_colARCHIVESSTATUS_INT.DataPropertyName = "M_strARCHIVESSTATUS_INT";
            this.m_colARCHIVESSTATUS_INT.HeaderText = "档案状态";
            this.m_colARCHIVESSTATUS_INT.Name = "m_colARCHIVESSTATUS_INT";
            this.m_colARCHIVESSTATUS_INT.ReadOnly = true;
            this.m_colARCHIVESSTATUS_INT.Width = 80;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage2.Controls.Add(this.m_listAllergic);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(997, 537);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "药物过敏史";
            // 
            // m_listAllergic
            // 
            this.m_listAllergic.AccessibleDescription = "药物过敏史";
            this.m_listAllergic.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSEQID_INT,
            this.colCommunityName_vchr,
            this.colINHABITANTCODE_CHR,
            this.colINHABITANTNAME_VCHR,
            this.colPATIENTCARDID_CHR,
            this.colSEX_VCHR,
            this.colHOMEADDRESS_VCHR,
            this.colALLERGICREMEDY_VCHR,
            this.colALLERGICDATE_DAT,
            this.colREMARK_VCHR});
            this.m_listAllergic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listAllergic.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_listAllergic.ForeColor = System.Drawing.Color.Black;
            this.m_listAllergic.FullRowSelect = true;
            this.m_listAllergic.GridLines = true;
            this.m_listAllergic.HideSelection = false;
            this.m_listAllergic.Location = new System.Drawing.Point(3, 3);
            this.m_listAllergic.MultiSelect = false;
            this.m_listAllergic.Name = "m_listAllergic";
            this.m_listAllergic.Size = new System.Drawing.Size(991, 531);
            this.m_listAllergic.TabIndex = 2;
            this.m_listAllergic.UseCompatibleStateImageBehavior = false;
            this.m_listAllergic.View = System.Windows.Forms.View.Details;
            // 
            // colSEQID_INT
            // 
            this.colSEQID_INT.DisplayIndex = 9;
            this.colSEQID_INT.Text = "序号";
            this.colSEQID_INT.Width = 0;
            // 
            // colCommunityName_vchr
            // 
            this.colCommunityName_vchr.DisplayIndex = 0;
            this.colCommunityName_vchr.Text = "所属社区";
            this.colCommunityName_vchr.Width = 80;
            // 
            // colINHABITANTCODE_CHR
            // 
            this.colINHABITANTCODE_CHR.DisplayIndex = 1;
            this.colINHABITANTCODE_CHR.Text = "居民编号";
            this.colINHABITANTCODE_CHR.Width = 110;
            // 
            // colINHABITANTNAME_VCHR
            // 
            this.colINHABITANTNAME_VCHR.DisplayIndex = 2;
            this.colINHABITANTNAME_VCHR.Text = "居民姓名";
            this.colINHABITANTNAME_VCHR.Width = 80;
            // 
            // colPATIENTCARDID_CHR
            // 
            this.colPATIENTCARDID_CHR.DisplayIndex = 3;
            this.colPATIENTCARDID_CHR.Text = "诊疗卡号";
            this.colPATIENTCARDID_CHR.Width = 90;
            // 
            // colSEX_VCHR
            // 
            this.colSEX_VCHR.DisplayIndex = 4;
            this.colSEX_VCHR.Text = "性别";
            // 
            // colHOMEADDRESS_VCHR
            // 
            this.colHOMEADDRESS_VCHR.DisplayIndex = 5;
            this.colHOMEADDRESS_VCHR.Text = "家庭地址";
            this.colHOMEADDRESS_VCHR.Width = 310;
            // 
            // colALLERGICREMEDY_VCHR
            // 
            this.colALLERGICREMEDY_VCHR.DisplayIndex = 6;
            this.colALLERGICREMEDY_VCHR.Text = "过敏药物";
            this.colALLERGICREMEDY_VCHR.Width = 110;
            // 
            // colALLERGICDATE_DAT
            // 
            this.colALLERGICDATE_DAT.DisplayIndex = 7;
            this.colALLERGICDATE_DAT.Text = "过敏时间";
            this.colALLERGICDATE_DAT.Width = 100;
            // 
            // colREMARK_VCHR
            // 
            this.colREMARK_VCHR.DisplayIndex = 8;
            this.colREMARK_VCHR.Text = "备注";
            this.colREMARK_VCHR.Width = 170;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage3.Controls.Add(this.m_listDisease);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(997, 537);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "疾病史";
            // 
            // m_listDisease
            // 
            this.m_listDisease.AccessibleDescription = "疾病历史";
            this.m_listDisease.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader89,
            this.columnHeader90,
            this.columnHeader91,
            this.columnHeader93,
            this.columnHeader94,
            this.columnHeader98,
            this.columnHeader99,
            this.columnHeader100,
            this.columnHeader101,
            this.columnHeader102,
            this.columnHeader103,
            this.columnHeader104});
            this.m_listDisease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listDisease.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_listDisease.FullRowSelect = true;
            this.m_listDisease.GridLines = true;
            this.m_listDisease.HideSelection = false;
            this.m_listDisease.Location = new System.Drawing.Point(0, 0);
            this.m_listDisease.MultiSelect = false;
            this.m_listDisease.Name = "m_listDisease";
            this.m_listDisease.Size = new System.Drawing.Size(997, 537);
            this.m_listDisease.TabIndex = 3;
            this.m_listDisease.UseCompatibleStateImageBehavior = false;
            this.m_listDisease.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "序号";
            this.columnHeader2.Width = 0;
            // 
            // columnHeader89
            // 
            this.columnHeader89.Text = "所属社区";
            this.columnHeader89.Width = 80;
            // 
            // columnHeader90
            // 
            this.columnHeader90.Text = "居民编号";
            this.columnHeader90.Width = 130;
            // 
            // columnHeader91
            // 
            this.columnHeader91.Text = "居民姓名";
            this.columnHeader91.Width = 80;
            // 
            // columnHeader93
            // 
            this.columnHeader93.Text = "诊疗卡号";
            this.columnHeader93.Width = 110;
            // 
            // columnHeader94
            // 
            this.columnHeader94.Text = "性别";
            this.columnHeader94.Width = 80;
            // 
            // columnHeader98
            // 
            this.columnHeader98.Text = "疾病名称";
            this.columnHeader98.Width = 120;
            // 
            // columnHeader99
            // 
            this.columnHeader99.Text = "疾病编码";
            this.columnHeader99.Width = 80;
            // 
            // columnHeader100
            // 
            this.columnHeader100.Text = "患病时间";
            this.columnHeader100.Width = 110;
            // 
            // columnHeader101
            // 
            this.columnHeader101.Text = "治愈日期";
            this.columnHeader101.Width = 110;
            // 
            // columnHeader102
            // 
            this.columnHeader102.Text = "治疗效果";
            this.columnHeader102.Width = 130;
            // 
            // columnHeader103
            // 
            this.columnHeader103.Text = "确诊医院";
            this.columnHeader103.Width = 180;
            // 
            // columnHeader104
            // 
            this.columnHeader104.Text = "备注";
            this.columnHeader104.Width = 100;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage4.Controls.Add(this.m_listOperationHistory);
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(997, 537);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "手术史";
            // 
            // m_listOperationHistory
            // 
            this.m_listOperationHistory.AccessibleDescription = "手术史";
            this.m_listOperationHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.collngSEQID_INT,
            this.columnHeader133,
            this.columnHeader134,
            this.columnHeader135,
            this.columnHeader137,
            this.columnHeader138,
            this.columnHeader142,
            this.columnHeader143,
            this.columnHeader144});
            this.m_listOperationHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listOperationHistory.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_listOperationHistory.FullRowSelect = true;
            this.m_listOperationHistory.GridLines = true;
            this.m_listOperationHistory.HideSelection = false;
            this.m_listOperationHistory.Location = new System.Drawing.Point(0, 0);
            this.m_listOperationHistory.MultiSelect = false;
            this.m_listOperationHistory.Name = "m_listOperationHistory";
            this.m_listOperationHistory.Size = new System.Drawing.Size(997, 537);
            this.m_listOperationHistory.TabIndex = 3;
            this.m_listOperationHistory.UseCompatibleStateImageBehavior = false;
            this.m_listOperationHistory.View = System.Windows.Forms.View.Details;
            // 
            // collngSEQID_INT
            // 
            this.collngSEQID_INT.Text = "序号";
            this.collngSEQID_INT.Width = 0;
            // 
            // columnHeader133
            // 
            this.columnHeader133.Text = "所属社区";
            this.columnHeader133.Width = 80;
            // 
            // columnHeader134
            // 
            this.columnHeader134.Text = "居民编号";
            this.columnHeader134.Width = 130;
            // 
            // columnHeader135
            // 
            this.columnHeader135.Text = "居民姓名";
            this.columnHeader135.Width = 100;
            // 
            // columnHeader137
            // 
            this.columnHeader137.Text = "诊疗卡号";
            this.columnHeader137.Width = 130;
            // 
            // columnHeader138
            // 
            this.columnHeader138.Text = "性别";
            this.columnHeader138.Width = 80;
            // 
            // columnHeader142
            // 
            this.columnHeader142.Text = "手术名称";
            this.columnHeader142.Width = 150;
            // 
            // columnHeader143
            // 
            this.columnHeader143.Text = "手术时间";
            this.columnHeader143.Width = 120;
            // 
            // columnHeader144
            // 
            this.columnHeader144.Text = "地点";
            this.columnHeader144.Width = 310;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage5.Controls.Add(this.m_lsvWoundHistory);
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(997, 537);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "外伤史";
            // 
            // m_lsvWoundHistory
            // 
            this.m_lsvWoundHistory.AccessibleDescription = "外伤史";
            this.m_lsvWoundHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lngSEQID_INT,
            this.columnHeader177,
            this.columnHeader178,
            this.columnHeader179,
            this.columnHeader181,
            this.columnHeader182,
            this.columnHeader186,
            this.columnHeader187,
            this.columnHeader188});
            this.m_lsvWoundHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvWoundHistory.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvWoundHistory.FullRowSelect = true;
            this.m_lsvWoundHistory.GridLines = true;
            this.m_lsvWoundHistory.HideSelection = false;
            this.m_lsvWoundHistory.Location = new System.Drawing.Point(0, 0);
            this.m_lsvWoundHistory.MultiSelect = false;
            this.m_lsvWoundHistory.Name = "m_lsvWoundHistory";
            this.m_lsvWoundHistory.Size = new System.Drawing.Size(997, 537);
            this.m_lsvWoundHistory.TabIndex = 3;
            this.m_lsvWoundHistory.UseCompatibleStateImageBehavior = false;
            this.m_lsvWoundHistory.View = System.Windows.Forms.View.Details;
            // 
            // m_lngSEQID_INT
            // 
            this.m_lngSEQID_INT.DisplayIndex = 8;
            this.m_lngSEQID_INT.Width = 0;
            // 
            // columnHeader177
            // 
            this.columnHeader177.DisplayIndex = 0;
            this.columnHeader177.Text = "所属社区";
            this.columnHeader177.Width = 80;
            // 
            // columnHeader178
            // 
            this.columnHeader178.DisplayIndex = 1;
            this.columnHeader178.Text = "居民编号";
            this.columnHeader178.Width = 130;
            // 
            // columnHeader179
            // 
            this.columnHeader179.DisplayIndex = 2;
            this.columnHeader179.Text = "居民姓名";
            this.columnHeader179.Width = 100;
            // 
            // columnHeader181
            // 
            this.columnHeader181.DisplayIndex = 3;
            this.columnHeader181.Text = "诊疗卡号";
            this.columnHeader181.Width = 100;
            // 
            // columnHeader182
            // 
            this.columnHeader182.DisplayIndex = 4;
            this.columnHeader182.Text = "性别";
            this.columnHeader182.Width = 90;
            // 
            // columnHeader186
            // 
            this.columnHeader186.DisplayIndex = 5;
            this.columnHeader186.Text = "外伤名称";
            this.columnHeader186.Width = 130;
            // 
            // columnHeader187
            // 
            this.columnHeader187.DisplayIndex = 6;
            this.columnHeader187.Text = "外伤时间";
            this.columnHeader187.Width = 110;
            // 
            // columnHeader188
            // 
            this.columnHeader188.DisplayIndex = 7;
            this.columnHeader188.Text = "备注";
            this.columnHeader188.Width = 120;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage6.Controls.Add(this.m_listBloodHistory);
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(997, 537);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "输血史";
            // 
            // m_listBloodHistory
            // 
            this.m_listBloodHistory.AccessibleDescription = "输血史";
            this.m_listBloodHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSEQID,
            this.columnHeader221,
            this.columnHeader222,
            this.columnHeader223,
            this.columnHeader225,
            this.columnHeader232,
            this.columnHeader233,
            this.columnHeader234});
            this.m_listBloodHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBloodHistory.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_listBloodHistory.FullRowSelect = true;
            this.m_listBloodHistory.GridLines = true;
            this.m_listBloodHistory.HideSelection = false;
            this.m_listBloodHistory.Location = new System.Drawing.Point(0, 0);
            this.m_listBloodHistory.MultiSelect = false;
            this.m_listBloodHistory.Name = "m_listBloodHistory";
            this.m_listBloodHistory.Size = new System.Drawing.Size(997, 537);
            this.m_listBloodHistory.TabIndex = 3;
            this.m_listBloodHistory.UseCompatibleStateImageBehavior = false;
            this.m_listBloodHistory.View = System.Windows.Forms.View.Details;
            // 
            // colSEQID
            // 
            this.colSEQID.DisplayIndex = 7;
            this.colSEQID.Text = "序号";
            this.colSEQID.Width = 0;
            // 
            // columnHeader221
            // 
            this.columnHeader221.DisplayIndex = 0;
            this.columnHeader221.Text = "所属社区";
            this.columnHeader221.Width = 100;
            // 
            // columnHeader222
            // 
            this.columnHeader222.DisplayIndex = 1;
            this.columnHeader222.Text = "居民编号";
            this.columnHeader222.Width = 130;
            // 
            // columnHeader223
            // 
            this.columnHeader223.DisplayIndex = 2;
            this.columnHeader223.Text = "居民姓名";
            this.columnHeader223.Width = 90;
            // 
            // columnHeader225
            // 
            this.columnHeader225.DisplayIndex = 3;
            this.columnHeader225.Text = "诊疗卡号";
            this.columnHeader225.Width = 100;
            // 
            // columnHeader232
            // 
            this.columnHeader232.DisplayIndex = 4;
            this.columnHeader232.Text = "输血原因";
            this.columnHeader232.Width = 190;
            // 
            // columnHeader233
            // 
            this.columnHeader233.DisplayIndex = 5;
            this.columnHeader233.Text = "输血时间";
            this.columnHeader233.Width = 180;
            // 
            // columnHeader234
            // 
            this.columnHeader234.DisplayIndex = 6;
            this.columnHeader234.Text = "地点";
            this.columnHeader234.Width = 310;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage7.Controls.Add(this.m_lsvFamilyHistory);
            this.tabPage7.Location = new System.Drawing.Point(4, 26);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(997, 537);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "家族史";
            // 
            // m_lsvFamilyHistory
            // 
            this.m_lsvFamilyHistory.AccessibleDescription = "家族史";
            this.m_lsvFamilyHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_colSEQID,
            this.columnHeader265,
            this.columnHeader266,
            this.columnHeader267,
            this.columnHeader269,
            this.columnHeader271,
            this.columnHeader274,
            this.columnHeader275});
            this.m_lsvFamilyHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvFamilyHistory.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvFamilyHistory.FullRowSelect = true;
            this.m_lsvFamilyHistory.GridLines = true;
            this.m_lsvFamilyHistory.HideSelection = false;
            this.m_lsvFamilyHistory.Location = new System.Drawing.Point(0, 0);
            this.m_lsvFamilyHistory.MultiSelect = false;
            this.m_lsvFamilyHistory.Name = "m_lsvFamilyHistory";
            this.m_lsvFamilyHistory.Size = new System.Drawing.Size(997, 537);
            this.m_lsvFamilyHistory.TabIndex = 3;
            this.m_lsvFamilyHistory.UseCompatibleStateImageBehavior = false;
            this.m_lsvFamilyHistory.View = System.Windows.Forms.View.Details;
            // 
            // m_colSEQID
            // 
            this.m_colSEQID.Width = 0;
            // 
            // columnHeader265
            // 
            this.columnHeader265.Text = "所属社区";
            this.columnHeader265.Width = 100;
            // 
            // columnHeader266
            // 
            this.columnHeader266.Text = "居民编号";
            this.columnHeader266.Width = 130;
            // 
            // columnHeader267
            // 
            this.columnHeader267.Text = "居民姓名";
            this.columnHeader267.Width = 100;
            // 
            // columnHeader269
            // 
            this.columnHeader269.Text = "诊疗卡号";
            this.columnHeader269.Width = 100;
            // 
            // columnHeader271
            // 
            this.columnHeader271.Text = "性别";
            this.columnHeader271.Width = 80;
            // 
            // columnHeader274
            // 
            this.columnHeader274.Text = "关系";
            this.columnHeader274.Width = 130;
            // 
            // columnHeader275
            // 
            this.columnHeader275.Text = "疾病名称";
            this.columnHeader275.Width = 200;
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage8.Controls.Add(this.m_lsvHabitRecord);
            this.tabPage8.Location = new System.Drawing.Point(4, 26);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(997, 537);
            this.tabPage8.TabIndex = 8;
            this.tabPage8.Text = "生活习惯";
            // 
            // m_lsvHabitRecord
            // 
            this.m_lsvHabitRecord.AccessibleDescription = "行为习惯";
            this.m_lsvHabitRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.SeqId,
            this.columnHeader353,
            this.columnHeader354,
            this.columnHeader355,
            this.columnHeader357,
            this.columnHeader358,
            this.columnHeader362,
            this.columnHeader363,
            this.columnHeader364,
            this.columnHeader365,
            this.columnHeader366});
            this.m_lsvHabitRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvHabitRecord.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvHabitRecord.FullRowSelect = true;
            this.m_lsvHabitRecord.GridLines = true;
            this.m_lsvHabitRecord.HideSelection = false;
            this.m_lsvHabitRecord.Location = new System.Drawing.Point(0, 0);
            this.m_lsvHabitRecord.MultiSelect = false;
            this.m_lsvHabitRecord.Name = "m_lsvHabitRecord";
            this.m_lsvHabitRecord.Size = new System.Drawing.Size(997, 537);
            this.m_lsvHabitRecord.TabIndex = 3;
            this.m_lsvHabitRecord.UseCompatibleStateImageBehavior = false;
            this.m_lsvHabitRecord.View = System.Windows.Forms.View.Details;
            // 
            // SeqId
            // 
            this.SeqId.DisplayIndex = 10;
            this.SeqId.Text = "行为习惯";
            this.SeqId.Width = 0;
            // 
            // columnHeader353
            // 
            this.columnHeader353.DisplayIndex = 0;
            this.columnHeader353.Text = "所属社区";
            this.columnHeader353.Width = 100;
            // 
            // columnHeader354
            // 
            this.columnHeader354.DisplayIndex = 1;
            this.columnHeader354.Text = "居民编号";
            this.columnHeader354.Width = 130;
            // 
            // columnHeader355
            // 
            this.columnHeader355.DisplayIndex = 2;
            this.columnHeader355.Text = "居民姓名";
            this.columnHeader355.Width = 100;
            // 
            // columnHeader357
            // 
            this.columnHeader357.DisplayIndex = 3;
            this.columnHeader357.Text = "诊疗卡号";
            this.columnHeader357.Width = 110;
            // 
            // columnHeader358
            // 
            this.columnHeader358.DisplayIndex = 4;
            this.columnHeader358.Text = "性别";
            this.columnHeader358.Width = 90;
            // 
            // columnHeader362
            // 
            this.columnHeader362.DisplayIndex = 5;
            this.columnHeader362.Text = "习惯类型";
            this.columnHeader362.Width = 120;
            // 
            // columnHeader363
            // 
            this.columnHeader363.DisplayIndex = 6;
            this.columnHeader363.Text = "习惯名称";
            this.columnHeader363.Width = 160;
            // 
            // columnHeader364
            // 
            this.columnHeader364.DisplayIndex = 7;
            this.columnHeader364.Text = "开始时间";
            this.columnHeader364.Width = 110;
            // 
            // columnHeader365
            // 
            this.columnHeader365.DisplayIndex = 8;
            this.columnHeader365.Text = "结束时间";
            this.columnHeader365.Width = 110;
            // 
            // columnHeader366
            // 
            this.columnHeader366.DisplayIndex = 9;
            this.columnHeader366.Text = "备注";
            this.columnHeader366.Width = 150;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "请选择档案所属社区";
            // 
            // m_cmbBelongToCS
            // 
            this.m_cmbBelongToCS.AccessibleDescription = "社区居委";
            this.m_cmbBelongToCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbBelongToCS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_cmbBelongToCS.FormattingEnabled = true;
            this.m_cmbBelongToCS.Location = new System.Drawing.Point(143, 10);
            this.m_cmbBelongToCS.Name = "m_cmbBelongToCS";
            this.m_cmbBelongToCS.Size = new System.Drawing.Size(114, 22);
            this.m_cmbBelongToCS.TabIndex = 0;
            this.m_cmbBelongToCS.SelectedIndexChanged += new System.EventHandler(this.m_cmbBelongToCS_SelectedIndexChanged);
            // 
            // ctlInhabitantHealthRecordsList
            // 
            this.AccessibleDescription = "居民健康档案列表";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.Controls.Add(this.m_cmbBelongToCS);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl1);
            this.Name = "ctlInhabitantHealthRecordsList";
            this.Size = new System.Drawing.Size(1007, 618);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvInhabitantHealthRecordsList)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        internal ListView m_listAllergic;
        internal ControlLibrary.ctlRowMergeView m_dgvInhabitantHealthRecordsList;
        private ColumnHeader colCommunityName_vchr;
        private ColumnHeader colINHABITANTCODE_CHR;
        private ColumnHeader colINHABITANTNAME_VCHR;
        private ColumnHeader colPATIENTCARDID_CHR;
        private ColumnHeader colSEX_VCHR;
        private ColumnHeader colALLERGICREMEDY_VCHR;
        private ColumnHeader colALLERGICDATE_DAT;
        private ColumnHeader colREMARK_VCHR;
        private TabPage tabPage3;
        internal ListView m_listDisease;
        private ColumnHeader columnHeader89;
        private ColumnHeader columnHeader90;
        private ColumnHeader columnHeader91;
        private ColumnHeader columnHeader93;
        private ColumnHeader columnHeader94;
        private ColumnHeader columnHeader98;
        private ColumnHeader columnHeader99;
        private ColumnHeader columnHeader100;
        private ColumnHeader columnHeader101;
        private ColumnHeader columnHeader102;
        private ColumnHeader columnHeader103;
        private ColumnHeader columnHeader104;
        private TabPage tabPage4;
        internal ListView m_listOperationHistory;
        private ColumnHeader columnHeader133;
        private ColumnHeader columnHeader134;
        private ColumnHeader columnHeader135;
        private ColumnHeader columnHeader137;
        private ColumnHeader columnHeader138;
        private ColumnHeader columnHeader142;
        private ColumnHeader columnHeader143;
        private ColumnHeader columnHeader144;
        private TabPage tabPage5;
        internal ListView m_lsvWoundHistory;
        private ColumnHeader columnHeader177;
        private ColumnHeader columnHeader178;
        private ColumnHeader columnHeader179;
        private ColumnHeader columnHeader181;
        private ColumnHeader columnHeader182;
        private ColumnHeader columnHeader186;
        private ColumnHeader columnHeader187;
        private ColumnHeader columnHeader188;
        private TabPage tabPage6;
        internal ListView m_listBloodHistory;
        private ColumnHeader columnHeader221;
        private ColumnHeader columnHeader222;
        private ColumnHeader columnHeader223;
        private ColumnHeader columnHeader225;
        private ColumnHeader columnHeader232;
        private ColumnHeader columnHeader233;
        private ColumnHeader columnHeader234;
        private TabPage tabPage7;
        internal ListView m_lsvFamilyHistory;
        private ColumnHeader columnHeader265;
        private ColumnHeader columnHeader266;
        private ColumnHeader columnHeader267;
        private ColumnHeader columnHeader269;
        private ColumnHeader columnHeader271;
        private ColumnHeader columnHeader274;
        private ColumnHeader columnHeader275;
        private TabPage tabPage8;
        internal ListView m_lsvHabitRecord;
        private ColumnHeader columnHeader353;
        private ColumnHeader columnHeader354;
        private ColumnHeader columnHeader355;
        private ColumnHeader columnHeader357;
        private ColumnHeader columnHeader358;
        private ColumnHeader columnHeader362;
        private ColumnHeader columnHeader363;
        private ColumnHeader columnHeader364;
        private ColumnHeader columnHeader365;
        private ColumnHeader columnHeader366;
        private Label label1;
        internal ComboBox m_cmbBelongToCS;
        private ColumnHeader colHOMEADDRESS_VCHR;
        private ColumnHeader colSEQID_INT;
        private ColumnHeader columnHeader2;
        private ColumnHeader collngSEQID_INT;
        private ColumnHeader m_lngSEQID_INT;
        private ColumnHeader colSEQID;
        private ColumnHeader m_colSEQID;
        private ColumnHeader SeqId;
        private DataGridViewTextBoxColumn m_colCommunityName_vchr;
        private DataGridViewTextBoxColumn m_colINHABITANTCODE_CHR;
        private DataGridViewTextBoxColumn m_colINHABITANTNAME_VCHR;
        private DataGridViewTextBoxColumn m_colEXTENDID_VCHR;
        private DataGridViewTextBoxColumn m_colPatientCardID;
        private DataGridViewTextBoxColumn m_colSEX_VCHR;
        private DataGridViewTextBoxColumn m_colBIRTHDATE_DAT;
        private DataGridViewTextBoxColumn m_colNATIONALITY_VCHR;
        private DataGridViewTextBoxColumn m_colNATION_VCHR;
        private DataGridViewTextBoxColumn m_colFATHERNAME_VCHR;
        private DataGridViewTextBoxColumn m_colFATHERCODE_VCHR;
        private DataGridViewTextBoxColumn m_colMOTHERNAME_VCHR;
        private DataGridViewTextBoxColumn m_colMOTHERCODE_VCHR;
        private DataGridViewTextBoxColumn m_colWORKPLACE_VCHR;
        private DataGridViewTextBoxColumn m_colWORKDATE_DAT;
        private DataGridViewTextBoxColumn m_colRESIDENTCARD_VCHR;
        private DataGridViewTextBoxColumn m_colPHONENUMBER_VCHR;
        private DataGridViewTextBoxColumn m_colHOMEPHONE_VCHR;
        private DataGridViewTextBoxColumn m_colLINKMANNAME_VCHR;
        private DataGridViewTextBoxColumn m_colLINKMANPHONENUMBER_VCHR;
        private DataGridViewTextBoxColumn m_colBLOODTYPE_VCHR;
        private DataGridViewTextBoxColumn m_colRHFEMININE_VCHR;
        private DataGridViewTextBoxColumn m_colCULTURE_VCHR;
        private DataGridViewTextBoxColumn m_colCAREER_VCHR;
        private DataGridViewTextBoxColumn m_colMARRIAGE_VCHR;
        private DataGridViewTextBoxColumn m_colCENSUSTYPE_VCHR;
        private DataGridViewTextBoxColumn m_colMEMBERTYPE_VCHR;
        private DataGridViewTextBoxColumn m_colRESIDENTTYPE_VCHR;
        private DataGridViewTextBoxColumn m_colBIDECASE_VCHR;
        private DataGridViewTextBoxColumn m_colADDRESSPROVINCE_VCHR;
        private DataGridViewTextBoxColumn m_colADDRESSCITY_VCHR;
        private DataGridViewTextBoxColumn m_colADDRESSCOUNTY_VCHR;
        private DataGridViewTextBoxColumn m_colADDRESSVILLAGE_VCHR;
        private DataGridViewTextBoxColumn m_colADDRESSHAMLET_VCHR;
        private DataGridViewTextBoxColumn m_colADDRESSDOORPLATE_VCHR;
        private DataGridViewTextBoxColumn Column39;
        private DataGridViewTextBoxColumn m_colREGISTADDRESS_VCHR;
        private DataGridViewTextBoxColumn m_colFEETYPE_VCHR;
        private DataGridViewTextBoxColumn m_colGENETICDISEASEHISTORY_VCHR;
        private DataGridViewTextBoxColumn m_colDEFORMITYCASE_VCHR;
        private DataGridViewTextBoxColumn m_colEMAILADDRESS_VCHR;
        private DataGridViewTextBoxColumn m_colPOSTALCODE_VCHR;
        private DataGridViewTextBoxColumn m_colCREATEUNIT_VCHR;
        private DataGridViewTextBoxColumn m_colCREATEDOCTORNAME_VCHR;
        private DataGridViewTextBoxColumn m_colCREATEDATE_DAT;
        private DataGridViewTextBoxColumn m_colPINGZHONG_INT;
        private DataGridViewTextBoxColumn m_colENTRYPERSONNAME_VCHR;
        private DataGridViewTextBoxColumn m_colARCHIVESSTATUS_INT;
    }
}
