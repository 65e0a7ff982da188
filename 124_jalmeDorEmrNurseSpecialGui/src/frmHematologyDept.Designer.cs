namespace jalmeDor.Emr.Nurse.Special.Gui
{
    partial class frmHematologyDept
    {
        private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
        private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPUPILLIGHT1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPUPILLIGHT2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPULSE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBREATHING;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODOXYGEN;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcINCONTENT;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcINVOLUME;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOUTCONTENT;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOUTVOLUME;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE3;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE4;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE5;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE6;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE7;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE8;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcGLUCOSE9;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSPECIAL;
        private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.clmRecordDateofDay = new System.Windows.Forms.DataGridTextBoxColumn();
            this.clmCreateTime = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcCONSCIOUS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPUPILDIAMETER1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPUPILDIAMETER2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPUPILLIGHT1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPUPILLIGHT2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTEMPERATURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPULSE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBREATHING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOODPRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOODOXYGEN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINCONTENT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTCONTENT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE3 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE4 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE5 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE6 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE7 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE8 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcGLUCOSE9 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSPECIAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHematologyDept));
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).BeginInit();
            this.m_pnlNewBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgtsStyles
            // 
            this.dgtsStyles.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.clmRecordDateofDay,
            this.clmCreateTime,
            this.m_dtcCONSCIOUS,
            this.m_dtcPUPILDIAMETER1,
            this.m_dtcPUPILDIAMETER2,
            this.m_dtcPUPILLIGHT1,
            this.m_dtcPUPILLIGHT2,
            this.m_dtcTEMPERATURE,
            this.m_dtcPULSE,
            this.m_dtcBREATHING,
            this.m_dtcBLOODPRESS,
            this.m_dtcBLOODOXYGEN,
            this.m_dtcINCONTENT,
            this.m_dtcINVOLUME,
            this.m_dtcOUTCONTENT,
            this.m_dtcOUTVOLUME,
            this.m_dtcGLUCOSE1,
            this.m_dtcGLUCOSE2,
            this.m_dtcGLUCOSE3,
            this.m_dtcGLUCOSE4,
            this.m_dtcGLUCOSE5,
            this.m_dtcGLUCOSE6,
            this.m_dtcGLUCOSE7,
            this.m_dtcGLUCOSE8,
            this.m_dtcGLUCOSE9,
            this.m_dtcCUSTOM,
            this.m_dtcSPECIAL,
            this.clmExecuteSign});
            // 
            // m_dtgRecordDetail
            // 
            this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Silver;
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(11, 73);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(797, 527);
            this.m_dtgRecordDetail.CurrentCellChanged += new System.EventHandler(this.m_dtgRecordDetail_CurrentCellChanged);
            this.m_dtgRecordDetail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dtgRecordDetail_MouseUp);
            this.m_dtgRecordDetail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dtgRecordDetail_MouseDown);
            // 
            // mniAppend
            // 
            this.mniAppend.Click += new System.EventHandler(this.mniAppend_Click);
            // 
            // chkModifyWithoutMatk
            // 
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(155, 224);
            this.chkModifyWithoutMatk.Size = new System.Drawing.Size(88, 35);
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(174, 208);
            this.m_cmdModifyPatientInfo.Size = new System.Drawing.Size(69, 41);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Size = new System.Drawing.Size(798, 60);
            this.m_pnlNewBase.Visible = true;
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(796, 29);
            // 
            // clmRecordDateofDay
            // 
            this.clmRecordDateofDay.Format = "";
            this.clmRecordDateofDay.FormatInfo = null;
            this.clmRecordDateofDay.MappingName = "RecordDateofDay";
            this.clmRecordDateofDay.Width = 80;
            // 
            // clmCreateTime
            // 
            this.clmCreateTime.Format = "";
            this.clmCreateTime.FormatInfo = null;
            this.clmCreateTime.MappingName = "RecordTime";
            this.clmCreateTime.Width = 60;
            // 
            // m_dtcCONSCIOUS
            // 
            this.m_dtcCONSCIOUS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCONSCIOUS.m_BlnGobleSet = true;
            this.m_dtcCONSCIOUS.m_BlnUnderLineDST = false;
            this.m_dtcCONSCIOUS.MappingName = "CONSCIOUS";
            this.m_dtcCONSCIOUS.Width = 50;
            // 
            // m_dtcPUPILDIAMETER1
            // 
            this.m_dtcPUPILDIAMETER1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILDIAMETER1.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETER1.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETER1.MappingName = "PUPILDIAMETER1";
            this.m_dtcPUPILDIAMETER1.Width = 50;
            // 
            // m_dtcPUPILDIAMETER2
            // 
            this.m_dtcPUPILDIAMETER2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILDIAMETER2.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETER2.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETER2.MappingName = "PUPILDIAMETER2";
            this.m_dtcPUPILDIAMETER2.Width = 50;
            // 
            // m_dtcPUPILLIGHT1
            // 
            this.m_dtcPUPILLIGHT1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILLIGHT1.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHT1.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHT1.MappingName = "PUPILLIGHT1";
            this.m_dtcPUPILLIGHT1.Width = 50;
            // 
            // m_dtcPUPILLIGHT2
            // 
            this.m_dtcPUPILLIGHT2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILLIGHT2.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHT2.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHT2.MappingName = "PUPILLIGHT2";
            this.m_dtcPUPILLIGHT2.Width = 50;
            // 
            // m_dtcTEMPERATURE
            // 
            this.m_dtcTEMPERATURE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcTEMPERATURE.m_BlnGobleSet = true;
            this.m_dtcTEMPERATURE.m_BlnUnderLineDST = false;
            this.m_dtcTEMPERATURE.MappingName = "TEMPERATURE";
            this.m_dtcTEMPERATURE.Width = 50;
            // 
            // m_dtcPULSE
            // 
            this.m_dtcPULSE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPULSE.m_BlnGobleSet = true;
            this.m_dtcPULSE.m_BlnUnderLineDST = false;
            this.m_dtcPULSE.MappingName = "PULSE";
            this.m_dtcPULSE.Width = 50;
            // 
            // m_dtcBREATHING
            // 
            this.m_dtcBREATHING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBREATHING.m_BlnGobleSet = true;
            this.m_dtcBREATHING.m_BlnUnderLineDST = false;
            this.m_dtcBREATHING.MappingName = "BREATHING";
            this.m_dtcBREATHING.Width = 50;
            // 
            // m_dtcBLOODPRESS
            // 
            this.m_dtcBLOODPRESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBLOODPRESS.m_BlnGobleSet = true;
            this.m_dtcBLOODPRESS.m_BlnUnderLineDST = false;
            this.m_dtcBLOODPRESS.MappingName = "BLOODPRESS";
            this.m_dtcBLOODPRESS.Width = 50;
            // 
            // m_dtcBLOODOXYGEN
            // 
            this.m_dtcBLOODOXYGEN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBLOODOXYGEN.m_BlnGobleSet = true;
            this.m_dtcBLOODOXYGEN.m_BlnUnderLineDST = false;
            this.m_dtcBLOODOXYGEN.MappingName = "BLOODOXYGEN";
            this.m_dtcBLOODOXYGEN.Width = 50;
            // 
            // m_dtcINCONTENT
            // 
            this.m_dtcINCONTENT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINCONTENT.m_BlnGobleSet = true;
            this.m_dtcINCONTENT.m_BlnUnderLineDST = false;
            this.m_dtcINCONTENT.MappingName = "INCONTENT";
            this.m_dtcINCONTENT.Width = 50;
            // 
            // m_dtcINVOLUME
            // 
            this.m_dtcINVOLUME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINVOLUME.m_BlnGobleSet = true;
            this.m_dtcINVOLUME.m_BlnUnderLineDST = false;
            this.m_dtcINVOLUME.MappingName = "INVOLUME";
            this.m_dtcINVOLUME.Width = 50;
            // 
            // m_dtcOUTCONTENT
            // 
            this.m_dtcOUTCONTENT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTCONTENT.m_BlnGobleSet = true;
            this.m_dtcOUTCONTENT.m_BlnUnderLineDST = false;
            this.m_dtcOUTCONTENT.MappingName = "OUTCONTENT";
            this.m_dtcOUTCONTENT.Width = 50;
            // 
            // m_dtcOUTVOLUME
            // 
            this.m_dtcOUTVOLUME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTVOLUME.m_BlnGobleSet = true;
            this.m_dtcOUTVOLUME.m_BlnUnderLineDST = false;
            this.m_dtcOUTVOLUME.MappingName = "OUTVOLUME";
            this.m_dtcOUTVOLUME.Width = 50;
            // 
            // m_dtcGLUCOSE1
            // 
            this.m_dtcGLUCOSE1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE1.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE1.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE1.MappingName = "GLUCOSE1";
            this.m_dtcGLUCOSE1.Width = 50;
            // 
            // m_dtcGLUCOSE2
            // 
            this.m_dtcGLUCOSE2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE2.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE2.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE2.MappingName = "GLUCOSE2";
            this.m_dtcGLUCOSE2.Width = 50;
            // 
            // m_dtcGLUCOSE3
            // 
            this.m_dtcGLUCOSE3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE3.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE3.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE3.MappingName = "GLUCOSE3";
            this.m_dtcGLUCOSE3.Width = 50;
            // 
            // m_dtcGLUCOSE4
            // 
            this.m_dtcGLUCOSE4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE4.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE4.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE4.MappingName = "GLUCOSE4";
            this.m_dtcGLUCOSE4.Width = 50;
            // 
            // m_dtcGLUCOSE5
            // 
            this.m_dtcGLUCOSE5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE5.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE5.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE5.MappingName = "GLUCOSE5";
            this.m_dtcGLUCOSE5.Width = 50;
            // 
            // m_dtcGLUCOSE6
            // 
            this.m_dtcGLUCOSE6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE6.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE6.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE6.MappingName = "GLUCOSE6";
            this.m_dtcGLUCOSE6.Width = 50;
            // 
            // m_dtcGLUCOSE7
            // 
            this.m_dtcGLUCOSE7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE7.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE7.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE7.MappingName = "GLUCOSE7";
            this.m_dtcGLUCOSE7.Width = 50;
            // 
            // m_dtcGLUCOSE8
            // 
            this.m_dtcGLUCOSE8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE8.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE8.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE8.MappingName = "GLUCOSE8";
            this.m_dtcGLUCOSE8.Width = 50;
            // 
            // m_dtcGLUCOSE9
            // 
            this.m_dtcGLUCOSE9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE9.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE9.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE9.MappingName = "GLUCOSE9";
            this.m_dtcGLUCOSE9.Width = 50;
            // 
            // m_dtcCUSTOM
            // 
            this.m_dtcCUSTOM.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCUSTOM.m_BlnGobleSet = true;
            this.m_dtcCUSTOM.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM.MappingName = "CUSTOM";
            this.m_dtcCUSTOM.Width = 50;
            // 
            // m_dtcSPECIAL
            // 
            this.m_dtcSPECIAL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSPECIAL.m_BlnGobleSet = true;
            this.m_dtcSPECIAL.m_BlnUnderLineDST = false;
            this.m_dtcSPECIAL.MappingName = "SPECIAL";
            this.m_dtcSPECIAL.Width = 250;
            // 
            // clmExecuteSign
            // 
            this.clmExecuteSign.Format = "";
            this.clmExecuteSign.FormatInfo = null;
            this.clmExecuteSign.MappingName = "ExecuseSign";
            this.clmExecuteSign.Width = 120;
            // 
            // frmHematologyDept
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 612);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmHematologyDept";
            this.Text = "血液科护理记录单";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
