/*
 * Shows an inpatient's ENT nursing records as a grid. Each revision that is not hidden becomes
 * grid rows holding the care-item cells, a wrapped special-situation column and the nurse
 * signature. Loading starts in m_mthPerformSessionChanged, which clears the grid, checks read
 * permission, fetches and sorts the transfer data, inserts blank-record rows, and passes each
 * transfer item to m_objGetRecordsValueArr to turn its revision chain into 30-slot row arrays.
 * Those slots follow the column order built by m_mthInitDataTable, so the table layout, the row
 * arrays and the slots read back in m_objGetRecordMainContent must change together. Revisions
 * superseded within a configured number of hours are hidden, values that change in the next
 * revision carry DST XML, and values that were empty in the previous revision are shown in red.
 * m_dtmPreRecordDate and the field objCurrent carry state between revisions and across transfer
 * items, so the date and time cells appear only when they change.
 */
namespace jalmeDor.Emr.Nurse.Special.Gui
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Emr.Base.Gui;
    using jalmeDor.Emr.Control;
    using jalmeDor.Emr.ValueObject;

    /// <summary>
    /// 护理记录（五官科）
    /// </summary>
    public class frmFacialSecco : frmRecordsBase
    {
        #region 自定义变量 
        private IContainer components;                      // 设计器变量
        private DataGridTextBoxColumn clmRecordDateofDay;   // 记录日期【系统自动生成，主要导入序化报表用】
        private DataGridTextBoxColumn clmCreateTime;        // 创建时间【系统自动生成】
        private cltDataGridDSTRichTextBox m_dtcCONSCIOUS;            // 意识
        private cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER1;       // 瞳孔直径左
        private cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER2;       // 瞳孔直径右
        private cltDataGridDSTRichTextBox m_dtcPUPILLIGHT1;          // 瞳孔对光反射左
        private cltDataGridDSTRichTextBox m_dtcPUPILLIGHT2;          // 瞳孔对光反射右
        private cltDataGridDSTRichTextBox m_dtcTEMPERATURE;          // 体温
        private cltDataGridDSTRichTextBox m_dtcPULSE;                // 脉搏
        private cltDataGridDSTRichTextBox m_dtcBREATHING;            // 呼吸
        private cltDataGridDSTRichTextBox m_dtcBLOODPRESS;           // 血压
        private cltDataGridDSTRichTextBox m_dtcBLOODOXYGEN;          // 血氧
        private cltDataGridDSTRichTextBox m_dtcWOUNDPAIN;            // 伤口疼痛
        private cltDataGridDSTRichTextBox m_dtcWOUNDDRESS;           // 伤口敷料
        private cltDataGridDSTRichTextBox m_dtcASANA;                // 体位
        private cltDataGridDSTRichTextBox m_dtcBLEEDING;             // 出血
        private cltDataGridDSTRichTextBox m_dtcCONJUNCTIVAL;         // 结膜
        private cltDataGridDSTRichTextBox m_dtcBLOODSUGAR;           // 指尖血糖
        private cltDataGridDSTRichTextBox m_dtcDENTALCARE;           // 口腔护理
        private cltDataGridDSTRichTextBox m_dtcINHALATION;           // 雾化吸入
        private cltDataGridDSTRichTextBox m_dtcEYEDROPS;             // 滴眼
        private cltDataGridDSTRichTextBox m_dtcINTRANASAL;           // 滴鼻
        private cltDataGridDSTRichTextBox m_dtcCUSTOM;               // 自定义
        private cltDataGridDSTRichTextBox m_dtcSPECIAL;              // 特殊情况
        private DataGridTextBoxColumn clmExecuteSign;       // 护士签名
        /// <summary>
        /// Created in the constructor and emptied whenever the patient data is cleared.
        /// </summary>
        private DataTable dtTempTable = null;
        /// <summary>
        /// Record date of the last revision written to the grid. Each new revision is compared with
        /// it, so the date cell is filled only on a change of day and the time cell only when the
        /// full date-time differs. m_mthClearRecordInfo resets it to DateTime.MinValue, so the
        /// first row after a reload shows both.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// Revision currently being turned into rows by m_objGetRecordsValueArr. Because it is a
        /// field, it still points at the last handled revision after the main loop, and the
        /// leftover special-text loop reads its date and time from it.
        /// </summary>
        clsFacialSeccoVO objCurrent = null;
        /// <summary>
        /// Counts the rows emitted for the current revision, so only the first row gets the
        /// signer's name. It is reset to 0 after each revision.
        /// </summary>
        private int sign = 0;
        /// <summary>
        /// Header text of the user-named column. It is set from the CUSTOM_NAME of loaded revisions
        /// or by m_mthSaveColumnNameToDB after the rename dialog. Clearing the patient blanks only
        /// the header, not this value.
        /// </summary>
        private string m_strCustomColumn = "";
        /// <summary>
        /// Raw name typed in the rename dialog. m_mthSaveColumnNameToDB consumes it three
        /// characters at a time, so it is cut down while the wrapped name is built.
        /// </summary>
        private string m_strTempColumnName = "";
        #endregion

        #region 构造函数
        /// <summary>
        /// Builds the designer controls first and then replaces the designer sizes. The form
        /// becomes 816 by 544 and the grid 793 by 500, instead of the 800 by 564 grid set in
        /// InitializeComponent.
        /// </summary>
        public frmFacialSecco()
        {
            InitializeComponent();

            // dtTempTable is created only here and is emptied in m_mthClearPatientRecordInfo, so
            // it is not null once construction finishes.
            this.dtTempTable = new DataTable("RecordDetail");
            this.Size = new System.Drawing.Size(800 + 16, 470 + 74);
            m_dtgRecordDetail.Size = new System.Drawing.Size(780 + 13, 500);
        }

        #endregion

        /// <summary>
        /// Releases the designer container only on an explicit Dispose and only when the container
        /// exists, then passes the call on to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFacialSecco));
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
            this.m_dtcWOUNDPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcWOUNDDRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcASANA = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLEEDING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCONJUNCTIVAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOODSUGAR = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcDENTALCARE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINHALATION = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcEYEDROPS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINTRANASAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSPECIAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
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
            this.m_dtcWOUNDPAIN,
            this.m_dtcWOUNDDRESS,
            this.m_dtcASANA,
            this.m_dtcBLEEDING,
            this.m_dtcCONJUNCTIVAL,
            this.m_dtcBLOODSUGAR,
            this.m_dtcDENTALCARE,
            this.m_dtcINHALATION,
            this.m_dtcEYEDROPS,
            this.m_dtcINTRANASAL,
            this.m_dtcCUSTOM,
            this.m_dtcSPECIAL,
            this.clmExecuteSign});
            // 
            // m_dtgRecordDetail
            // 
            this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Silver;
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(10, 72);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(800, 564);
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
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(103, 290);
            this.chkModifyWithoutMatk.Size = new System.Drawing.Size(10, 10);
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(64, 276);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Size = new System.Drawing.Size(800, 60);
            this.m_pnlNewBase.Visible = true;
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(798, 29);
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
            // m_dtcWOUNDPAIN
            // 
            this.m_dtcWOUNDPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcWOUNDPAIN.m_BlnGobleSet = true;
            this.m_dtcWOUNDPAIN.m_BlnUnderLineDST = false;
            this.m_dtcWOUNDPAIN.MappingName = "WOUNDPAIN";
            this.m_dtcWOUNDPAIN.Width = 50;
            // 
            // m_dtcWOUNDDRESS
            // 
            this.m_dtcWOUNDDRESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcWOUNDDRESS.m_BlnGobleSet = true;
            this.m_dtcWOUNDDRESS.m_BlnUnderLineDST = false;
            this.m_dtcWOUNDDRESS.MappingName = "WOUNDDRESS";
            this.m_dtcWOUNDDRESS.Width = 50;
            // 
            // m_dtcASANA
            // 
            this.m_dtcASANA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcASANA.m_BlnGobleSet = true;
            this.m_dtcASANA.m_BlnUnderLineDST = false;
            this.m_dtcASANA.MappingName = "ASANA";
            this.m_dtcASANA.Width = 50;
            // 
            // m_dtcBLEEDING
            // 
            this.m_dtcBLEEDING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBLEEDING.m_BlnGobleSet = true;
            this.m_dtcBLEEDING.m_BlnUnderLineDST = false;
            this.m_dtcBLEEDING.MappingName = "BLEEDING";
            this.m_dtcBLEEDING.Width = 50;
            // 
            // m_dtcCONJUNCTIVAL
            // 
            this.m_dtcCONJUNCTIVAL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCONJUNCTIVAL.m_BlnGobleSet = true;
            this.m_dtcCONJUNCTIVAL.m_BlnUnderLineDST = false;
            this.m_dtcCONJUNCTIVAL.MappingName = "CONJUNCTIVAL";
            this.m_dtcCONJUNCTIVAL.Width = 50;
            // 
            // m_dtcBLOODSUGAR
            // 
            this.m_dtcBLOODSUGAR.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBLOODSUGAR.m_BlnGobleSet = true;
            this.m_dtcBLOODSUGAR.m_BlnUnderLineDST = false;
            this.m_dtcBLOODSUGAR.MappingName = "BLOODSUGAR";
            this.m_dtcBLOODSUGAR.Width = 50;
            // 
            // m_dtcDENTALCARE
            // 
            this.m_dtcDENTALCARE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcDENTALCARE.m_BlnGobleSet = true;
            this.m_dtcDENTALCARE.m_BlnUnderLineDST = false;
            this.m_dtcDENTALCARE.MappingName = "DENTALCARE";
            this.m_dtcDENTALCARE.Width = 50;
            // 
            // m_dtcINHALATION
            // 
            this.m_dtcINHALATION.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINHALATION.m_BlnGobleSet = true;
            this.m_dtcINHALATION.m_BlnUnderLineDST = false;
            this.m_dtcINHALATION.MappingName = "INHALATION";
            this.m_dtcINHALATION.Width = 50;
            // 
            // m_dtcEYEDROPS
            // 
            this.m_dtcEYEDROPS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcEYEDROPS.m_BlnGobleSet = true;
            this.m_dtcEYEDROPS.m_BlnUnderLineDST = false;
            this.m_dtcEYEDROPS.MappingName = "EYEDROPS";
            this.m_dtcEYEDROPS.Width = 50;
            // 
            // m_dtcINTRANASAL
            // 
            this.m_dtcINTRANASAL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINTRANASAL.m_BlnGobleSet = true;
            this.m_dtcINTRANASAL.m_BlnUnderLineDST = false;
            this.m_dtcINTRANASAL.MappingName = "INTRANASAL";
            this.m_dtcINTRANASAL.Width = 50;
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
            // frmFacialSecco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 646);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFacialSecco";
            this.Text = "护理记录（五官科）";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 定义表格结构（需调用方法，完成表格样式定义）
        /// </summary>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            // Column order here fixes the slot numbers used elsewhere: 0 RecordDate, 1 RecordType,
            // 2 OpenDate, 3 ModifyDate, 4 RecordDateofDay, 5 RecordTime, 6 to 26 the care items
            // from CONSCIOUS to CUSTOM, 27 SPECIAL, 28 ExecuseSign and 29 CreateUserID. That makes
            // thirty columns, matching the object[30] rows built in m_objGetRecordsValueArr.
            // Columns added by name alone have type string.
            p_dtbRecordTable.Columns.Add("RecordDate");
            // RecordType is typed Int32. It receives (int)enmDiseaseTrackType.FACIALSECCO for
            // record rows and 100 for the blank-record rows added during a session load.
            DataColumn m_dclRecordType = new DataColumn("RecordType", typeof(System.Int32));
            p_dtbRecordTable.Columns.Add(m_dclRecordType);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            DataColumn m_dclRecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            // The empty-string defaults are used when a loaded row passes null in these slots.
            // Continuation rows of a wrapped special text do that, so their date, time and
            // signature cells show blank.
            m_dclRecordDateofDay.DefaultValue = "";
            DataColumn m_dclRecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
            m_dclRecordTime.DefaultValue = "";
            // Each care column holds a clsDSTRichTextBoxValue, the per-cell object built in
            // m_objGetRecordsValueArr with text, DST XML and an optional red text color.
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILLIGHT1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILLIGHT2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODOXYGEN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("WOUNDPAIN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("WOUNDDRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("ASANA", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLEEDING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CONJUNCTIVAL", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODSUGAR", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("DENTALCARE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INHALATION", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("EYEDROPS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INTRANASAL", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM", typeof(clsDSTRichTextBoxValue));
            // SPECIAL receives one special-text piece per row, so a long entry spreads over
            // several consecutive rows.
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
            DataColumn m_dclExecuteSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            m_dclExecuteSign.DefaultValue = "";
            // CreateUserID is slot 29, which m_objGetRecordMainContent reads back to rebuild a
            // record from a grid row.
            p_dtbRecordTable.Columns.Add("CreateUserID");

            // 设置特殊情况记录为只读
            this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;
            // 设置列
            this.m_mthSetControl(this.clmRecordDateofDay);
            this.m_mthSetControl(this.clmCreateTime);
            this.m_mthSetControl(this.m_dtcCONSCIOUS);
            this.m_mthSetControl(this.m_dtcPUPILDIAMETER1);
            this.m_mthSetControl(this.m_dtcPUPILDIAMETER2);
            this.m_mthSetControl(this.m_dtcPUPILLIGHT1);
            this.m_mthSetControl(this.m_dtcPUPILLIGHT2);
            this.m_mthSetControl(this.m_dtcTEMPERATURE);
            this.m_mthSetControl(this.m_dtcPULSE);
            this.m_mthSetControl(this.m_dtcBREATHING);
            this.m_mthSetControl(this.m_dtcBLOODPRESS);
            this.m_mthSetControl(this.m_dtcBLOODOXYGEN);
            this.m_mthSetControl(this.m_dtcWOUNDPAIN);
            this.m_mthSetControl(this.m_dtcWOUNDDRESS);
            this.m_mthSetControl(this.m_dtcASANA);
            this.m_mthSetControl(this.m_dtcBLEEDING);
            this.m_mthSetControl(this.m_dtcCONJUNCTIVAL);
            this.m_mthSetControl(this.m_dtcBLOODSUGAR);
            this.m_mthSetControl(this.m_dtcDENTALCARE);
            this.m_mthSetControl(this.m_dtcINHALATION);
            this.m_mthSetControl(this.m_dtcEYEDROPS);
            this.m_mthSetControl(this.m_dtcINTRANASAL);
            this.m_mthSetControl(this.m_dtcCUSTOM);
            // The special-situation column was set read-only through m_RtbBase.m_BlnReadOnly just
            // above, so its pieces can be seen but not edited in place.
            this.m_mthSetControl(this.m_dtcSPECIAL);
            this.m_mthSetControl(this.clmExecuteSign);

            // 设置标题
            this.clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            this.clmCreateTime.HeaderText = "\r\n\r\n  时间";

            // The headers use CRLF breaks to stack short pieces vertically, so the 50-pixel
            // columns can show them. m_mthSetCustomColumn strips these breaks again before
            // offering a header for editing.
            this.m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";
            this.m_dtcPUPILDIAMETER1.HeaderText = " 瞳孔\r\n\r\n 直径\r\n  mm\r\n  左";
            this.m_dtcPUPILDIAMETER2.HeaderText = " 瞳孔\r\n\r\n 直径\r\n  mm\r\n  右";
            this.m_dtcPUPILLIGHT1.HeaderText = " 瞳孔\r\n\r\n 对光\r\n 反射\r\n  左";
            this.m_dtcPUPILLIGHT2.HeaderText = " 瞳孔\r\n\r\n 对光\r\n 反射\r\n  右";
            this.m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            this.m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n 次/\r\n 分";
            this.m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            this.m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
            this.m_dtcBLOODOXYGEN.HeaderText = "  血\r\n  氧\r\n  饱\r\n  和\r\n  度\r\n  %";
            this.m_dtcWOUNDPAIN.HeaderText = "  \r\n  伤\r\n  口\r\n  疼\r\n  痛";
            this.m_dtcWOUNDDRESS.HeaderText = "\r\n  伤\r\n  口\r\n  敷\r\n  料\r\n";
            this.m_dtcASANA.HeaderText = "\r\n  \r\n  体\r\n  体\r\n  \r\n";
            this.m_dtcBLEEDING.HeaderText = "\r\n  出\r\n  血\r\n  情\r\n  况\r\n";
            this.m_dtcCONJUNCTIVAL.HeaderText = "\r\n  \r\n  结\r\n  膜\r\n  \r\n";
            this.m_dtcBLOODSUGAR.HeaderText = "  \r\n 指尖\r\n 血糖\r\n mmol/l\r\n  ";
            this.m_dtcDENTALCARE.HeaderText = "  \r\n  口\r\n  腔\r\n  护\r\n  理";
            this.m_dtcINHALATION.HeaderText = "  \r\n  雾\r\n  化\r\n  吸\r\n  入";
            this.m_dtcEYEDROPS.HeaderText = "  \r\n\r\n  滴\r\n  眼\r\n  ";
            this.m_dtcINTRANASAL.HeaderText = "  \r\n\r\n  滴\r\n  鼻\r\n  ";
            // Holds whatever m_strCustomColumn contains at this point, which is empty unless a
            // load or a rename has already set it. Loading and renaming update the header again
            // later.
            this.m_dtcCUSTOM.HeaderText = this.m_strCustomColumn;
            // The leading spaces and breaks centre the title over the 250-pixel special-situation
            // column.
            this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }
        /// <summary>
        /// Resets the date tracker so the first loaded row shows its date and time, puts the grid
        /// cursor back on row 0 and empties the bound table.
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            this.m_dtmPreRecordDate = DateTime.MinValue;
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
        }
        /// <summary>
        /// Builds DST XML for a value through ctlRichTextBox.clsXmlTool.s_strMakeDSTXml, tagged
        /// with the given user ID and name and colored black on white. It is used only for values
        /// that differ in the next revision of the same record.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }
        //取内核对象实例
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            // Supplies the records domain for enmRecordsType.FACIALSECCO.
            return new clsRecordsDomain(enmRecordsType.FACIALSECCO);
        }
        /// <summary>
        /// 根据病种类型创建一个对应病种的病程对象，并初始化病种基本信息和登记信息值
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <param name="p_objDataArr"></param>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            // Rebuilds a record object from one grid row so the base class can act on the selected
            // line.
            clsTrackRecordContent m_objMainContent = null;
            enmDiseaseTrackType m_enmType = (enmDiseaseTrackType)p_intRecordType;
            switch (m_enmType)
            {
                case enmDiseaseTrackType.FACIALSECCO:
                    m_objMainContent = new clsFacialSeccoVO();
                    break;

                default:
                    break;
            }
            // The FACIALSECCO case and the fallback both create a clsFacialSeccoVO, so every
            // record type code yields one.
            if (m_objMainContent == null)
            {
                m_objMainContent = new clsFacialSeccoVO();
            }
            // Without a current patient the method shows a message and returns null before any
            // slot of the row is read.
            if (m_ObjCurrentEmrPatient != null)
            {
                m_objMainContent.m_strInPatientID = m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            m_objMainContent.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // Slots 0, 2, 3 and 29 of the row are RecordDate, OpenDate, ModifyDate and
            // CreateUserID, and RecordDate fills m_dtmCreateDate. Each slot is cast to string and
            // parsed, so the row must hold text there.
            m_objMainContent.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            m_objMainContent.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            m_objMainContent.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            m_objMainContent.m_strCreateUserID = (string)p_objDataArr[29];
            return m_objMainContent;
        }
        /// <summary>
        /// 打开对应病种录入窗体方法
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <returns></returns>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            // Only FACIALSECCO yields an entry form, frmFacialSecco_Con. Every other code returns
            // null.
            enmDiseaseTrackType m_enmType = (enmDiseaseTrackType)p_intRecordType;
            switch (m_enmType)
            {
                case enmDiseaseTrackType.FACIALSECCO:
                    return new frmFacialSecco_Con();
                default:
                    break;
            }
            return null;
        }
        /// <summary>
        /// 新增病程窗体关闭处理方法(同意),p_frmSubForm关闭的子窗体对象
        /// </summary>
        /// <param name="p_frmSubForm"></param>
        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            //重新调入会话病人数据
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// 列表中将对应行数据删除
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <param name="p_dtmCreateRecordTime"></param>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            //重新调入会话病人数据
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);

        }

        /// <summary>
        /// 上下文菜单-修改病程
        /// </summary>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Gets the entry form for the record type, hands it the current patient and the
            // record's creation time, then shows it through the base m_mthShowSubForm with the
            // last argument true.
            frmDiseaseTrackBase m_frmDiseaseTrackBase = this.m_frmGetRecordForm(p_intRecordType);

            m_frmDiseaseTrackBase.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            this.m_mthShowSubForm(m_frmDiseaseTrackBase, p_intRecordType, true);
        }
        //设置病人数据为空
        protected override void m_mthClearPatientRecordInfo()
        {
            // Resets the grid position and rows, the date tracker (through m_mthClearRecordInfo),
            // the temp table and the custom header text. m_strCustomColumn itself keeps its value.
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
            this.m_mthClearRecordInfo();
            this.dtTempTable.Rows.Clear();
            this.m_dtcCUSTOM.HeaderText = "";
        }
        /// <summary>
        /// 新增病程，选择病种
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniAppend_Click(object sender, System.EventArgs e)
        {
            this.m_mthAddNewRecord(252);
        }
        /// <summary>
        /// 获取记录详细内容
        /// </summary>
        /// <returns></returns>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            #region clsFacialSecco_DataInfo
            // Turns one transfer item's revision array into grid rows. Any exception is shown in a
            // message box and returns null, which the caller handles the same as having no rows to
            // load.
            try
            {
                ArrayList m_LobjRecordList = new ArrayList();
                ArrayList m_LobjDetail = new ArrayList();
                int m_intDetailIndex = 0;
                int m_intRecordIndex = 0;
                bool m_blnGetRecord = false;
                bool m_blnStop = false;
                string[] m_strArrayText = null;
                string[] m_strArrayXml = null;
                string m_strTempValue = null;
                string m_strXmlValue = null;
                //参数
                clsFacialSecco_DataInfo p_objFacialSecco_DataInfo = new clsFacialSecco_DataInfo();

                // The object created just above is replaced by a cast of the argument. A transfer
                // item of another type raises InvalidCastException, which the outer catch handles.
                p_objFacialSecco_DataInfo = (clsFacialSecco_DataInfo)p_objTransDataInfo;

                // Returns null only when both arrays are null. A null record array with a detail
                // array present still returns an empty row set.
                if (p_objFacialSecco_DataInfo.m_objRecordArr == null && p_objFacialSecco_DataInfo.m_objDetailArr == null)
                {
                    return null;
                }

                else
                {
                    if (p_objFacialSecco_DataInfo.m_objRecordArr != null)
                    {
                        #region 处理特殊情况（1）

                        string m_strTempRecordText = "";
                        string m_strTempRecordXML = "";
                        // First pass: it splits each revision's special text and XML into pieces,
                        // so m_LobjDetail holds one entry per revision, in the same order as
                        // m_objRecordArr. The second pass advances m_intDetailIndex once for every
                        // revision, hidden or shown, so it stays equal to the revision index.
                        for (int i = 0; i < p_objFacialSecco_DataInfo.m_objRecordArr.Length; i++)
                        {
                            clsFacialSeccoVO m_obj_TempFacialSeccoVO = p_objFacialSecco_DataInfo.m_objRecordArr[i];
                            object[] m_objRecorderInfo = new object[3];
                            m_strTempRecordText = m_obj_TempFacialSeccoVO.m_strSPECIAL_VCHR;
                            m_strTempRecordXML = m_obj_TempFacialSeccoVO.m_strSPECIAL_XML;
                            // The header follows the last revision with a non-empty CUSTOM_NAME,
                            // because each such revision overwrites m_strCustomColumn and
                            // refreshes the header.
                            if (m_obj_TempFacialSeccoVO.m_strCUSTOM_NAME != "")
                            {
                                this.m_strCustomColumn = m_obj_TempFacialSeccoVO.m_strCUSTOM_NAME;
                                this.m_mthSetCustomColumnName();
                            }
                            // Each piece returned by the split becomes its own grid row in slot
                            // 27. For example, text split into three pieces yields one full row
                            // and two rows that hold only special text.
                            ctlRichTextBox.m_mthSplitXmlByBytes(m_strTempRecordText, m_strTempRecordXML, 38, out m_strArrayText, out m_strArrayXml);
                            m_objRecorderInfo[0] = m_strArrayText;
                            m_objRecorderInfo[1] = m_strArrayXml;
                            m_objRecorderInfo[2] = m_strArrayText.Length;
                            m_LobjDetail.Add(m_objRecorderInfo);
                        }
                        #endregion
                    }
                    if (p_objFacialSecco_DataInfo.m_objRecordArr != null)
                        m_intRecordIndex = p_objFacialSecco_DataInfo.m_objRecordArr.Length;
                    int m_intRowOfCurrentDetail = 0;
                    int m_intRowCount = 0;
                    try
                    {
                        // Any failure to read or parse the setting falls back to 6. The value is
                        // compared with whole hours of the gap between revisions.
                        m_intRowCount = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                    }//读取护理记录时间间隔
                    catch
                    {
                        m_intRowCount = 6;
                    }
                    for (int m_intRecordIndex2 = 0; m_intRecordIndex2 < m_intRecordIndex; m_intRecordIndex2++)
                    {
                        m_blnGetRecord = false;
                        object[] m_objArray = new object[30];
                        // objCurrent is the field, not a local, so after the loop it still holds
                        // the last revision handled.
                        objCurrent = (clsFacialSeccoVO)p_objFacialSecco_DataInfo.m_objRecordArr[m_intRecordIndex2];

                        // For the last revision objNext stays a newly constructed VO rather than
                        // null, so the null checks below pass and the comparisons run against that
                        // fresh object.
                        clsFacialSeccoVO objNext = new clsFacialSeccoVO();
                        if (m_intRecordIndex2 < m_intRecordIndex - 1)
                        {
                            objNext = (clsFacialSeccoVO)p_objFacialSecco_DataInfo.m_objRecordArr[m_intRecordIndex2 + 1];
                        }
                        clsFacialSeccoVO objPre = null;
                        // objPre stays null for the first revision, which therefore never gets red
                        // text.
                        if (m_intRecordIndex2 > 0)
                        {
                            objPre = (clsFacialSeccoVO)p_objFacialSecco_DataInfo.m_objRecordArr[m_intRecordIndex2 - 1];
                        }
                        // A revision is hidden when the next one belongs to the same record (same
                        // creation and open time), was modified by this revision's creator, and
                        // was modified less than the interval later.
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            // Only whole hours of the gap count. With an interval of 6, a gap of
                            // 5.9 hours truncates to 5 and hides this revision, while a gap of 6.2
                            // truncates to 6 and keeps it.
                            TimeSpan m_timeSpan = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                            if ((int)m_timeSpan.TotalHours < m_intRowCount)//如果小于时间间隔时,不显示
                            {
                                // m_blnStop stays true until the next shown revision has been
                                // built, so only that revision gets no red marking.
                                m_blnStop = true;
                                // Advancing the detail index keeps m_LobjDetail in step with the
                                // revision index, even though this revision builds no rows.
                                m_intDetailIndex++;
                                continue;
                            }
                        }
                        // Date, type, open, modify and creator slots are filled only when the
                        // creation time is not DateTime.MinValue. Otherwise the row starts without
                        // them.
                        if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                        {
                            m_objArray[0] = objCurrent.m_dtmRecordDate;
                            m_objArray[1] = (int)enmDiseaseTrackType.FACIALSECCO;
                            m_objArray[2] = objCurrent.m_dtmOpenDate;
                            m_objArray[3] = objCurrent.m_dtmModifyDate;
                            m_objArray[29] = objCurrent.m_strCreateUserID;
                            // Dates are compared through their date part as text. A revision on
                            // the same day as the last shown row leaves the date cell blank.
                            if (objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                            {
                                m_objArray[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                            }
                            // The time is written whenever the full record time differs. For
                            // example, a previous row at 08:00 and this revision at 09:30 on the
                            // same day give a blank date cell and 09:30, while two revisions both
                            // at 09:30 that day give neither.
                            if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                            {
                                m_objArray[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        //意识	
                        bool m_blnDeleteColor = false;
                        // Slots 6 to 26 repeat one pattern per care item. The text comes from this
                        // revision's _RIGHT field, the XML defaults to an empty root, and the red
                        // color is decided against the previous revision.
                        m_strTempValue = objCurrent.m_strCONSCIOUS_RIGHT;

                        // The empty root carries no DST markup. It is kept when the next revision
                        // of the same record holds the same value, or when the next revision
                        // belongs to another record.
                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                        {
                            // When the next revision of the same record holds a different value,
                            // this value's XML is rebuilt by m_strGetDSTTextXML with this
                            // revision's modifying user ID and name.
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        // Red text marks a value that was empty in the previous revision of the
                        // same record, meaning it was newly filled in. It does not apply to the
                        // revision shown right after a skipped one.
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCONSCIOUS_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmCONSCIOUSValue = new clsDSTRichTextBoxValue();
                        clmCONSCIOUSValue.m_strText = m_strTempValue;
                        clmCONSCIOUSValue.m_strDSTXml = m_strXmlValue;
                        // The flag is cleared right after it is applied, so each care item decides
                        // its own color from false.
                        if (m_blnDeleteColor == true) { clmCONSCIOUSValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 6 is the CONSCIOUS column.
                        m_objArray[6] = clmCONSCIOUSValue;

                        //瞳孔直径左
                        m_strTempValue = objCurrent.m_strPUPILDIAMETER1_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        // string.IsNullOrEmpty treats a null and an empty earlier value alike, so
                        // either one marks the current value as newly filled.
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strPUPILDIAMETER1_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmPUPILDIAMETER1Value = new clsDSTRichTextBoxValue();
                        clmPUPILDIAMETER1Value.m_strText = m_strTempValue;
                        clmPUPILDIAMETER1Value.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmPUPILDIAMETER1Value.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 7 is PUPILDIAMETER1, filled by the same next and previous revision
                        // rules as slot 6.
                        m_objArray[7] = clmPUPILDIAMETER1Value;

                        //瞳孔直径右
                        m_strTempValue = objCurrent.m_strPUPILDIAMETER2_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strPUPILDIAMETER2_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmPUPILDIAMETER2Value = new clsDSTRichTextBoxValue();
                        clmPUPILDIAMETER2Value.m_strText = m_strTempValue;
                        clmPUPILDIAMETER2Value.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmPUPILDIAMETER2Value.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 8 is PUPILDIAMETER2.
                        m_objArray[8] = clmPUPILDIAMETER2Value;

                        //瞳孔对光反射左
                        m_strTempValue = objCurrent.m_strPUPILLIGHT1_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strPUPILLIGHT1_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmPUPILLIGHT1Value = new clsDSTRichTextBoxValue();
                        clmPUPILLIGHT1Value.m_strText = m_strTempValue;
                        clmPUPILLIGHT1Value.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmPUPILLIGHT1Value.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 9 is PUPILLIGHT1.
                        m_objArray[9] = clmPUPILLIGHT1Value;

                        //瞳孔对光反射右
                        m_strTempValue = objCurrent.m_strPUPILLIGHT2_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strPUPILLIGHT2_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmPUPILLIGHT2Value = new clsDSTRichTextBoxValue();
                        clmPUPILLIGHT2Value.m_strText = m_strTempValue;
                        clmPUPILLIGHT2Value.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmPUPILLIGHT2Value.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 10 is PUPILLIGHT2.
                        m_objArray[10] = clmPUPILLIGHT2Value;

                        //体温
                        m_strTempValue = objCurrent.m_strTEMPERATURE_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strTEMPERATURE_RIGHT) && m_blnStop == false)
                        {
                            // Example: the previous revision of this record left the temperature
                            // empty and this revision holds 37.2, so 37.2 is drawn red.
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmTEMPERATUREValue = new clsDSTRichTextBoxValue();
                        clmTEMPERATUREValue.m_strText = m_strTempValue;
                        clmTEMPERATUREValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmTEMPERATUREValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 11 is TEMPERATURE.
                        m_objArray[11] = clmTEMPERATUREValue;

                        //脉搏
                        m_strTempValue = objCurrent.m_strPULSE_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                        {
                            // Example: this revision records pulse 80 and the next revision of the
                            // same record records 88, so 80 gets DST XML tagged with this
                            // revision's modifying user. If both hold 80, the plain root stays.
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strPULSE_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmPULSEValue = new clsDSTRichTextBoxValue();
                        clmPULSEValue.m_strText = m_strTempValue;
                        clmPULSEValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmPULSEValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 12 is PULSE.
                        m_objArray[12] = clmPULSEValue;

                        //呼吸
                        m_strTempValue = objCurrent.m_strBREATHING_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strBREATHING_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmBREATHINGValue = new clsDSTRichTextBoxValue();
                        clmBREATHINGValue.m_strText = m_strTempValue;
                        clmBREATHINGValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmBREATHINGValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 13 is BREATHING.
                        m_objArray[13] = clmBREATHINGValue;

                        //血压
                        m_strTempValue = objCurrent.m_strBLOODPRESS_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                        {
                            // Values are compared as whole strings, so 120/80 against 120/ 80
                            // counts as a change and gets DST XML.
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strBLOODPRESS_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmBLOODPRESSValue = new clsDSTRichTextBoxValue();
                        clmBLOODPRESSValue.m_strText = m_strTempValue;
                        clmBLOODPRESSValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmBLOODPRESSValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 14 is BLOODPRESS.
                        m_objArray[14] = clmBLOODPRESSValue;

                        //血氧
                        m_strTempValue = objCurrent.m_strBLOODOXYGEN_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strBLOODOXYGEN_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmBLOODOXYGENValue = new clsDSTRichTextBoxValue();
                        clmBLOODOXYGENValue.m_strText = m_strTempValue;
                        clmBLOODOXYGENValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmBLOODOXYGENValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 15 is BLOODOXYGEN.
                        m_objArray[15] = clmBLOODOXYGENValue;

                        //伤口疼痛
                        m_strTempValue = objCurrent.m_strWOUNDPAIN_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strWOUNDPAIN_RIGHT != objCurrent.m_strWOUNDPAIN_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strWOUNDPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strWOUNDPAIN_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmWOUNDPAINValue = new clsDSTRichTextBoxValue();
                        clmWOUNDPAINValue.m_strText = m_strTempValue;
                        clmWOUNDPAINValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmWOUNDPAINValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 16 is WOUNDPAIN.
                        m_objArray[16] = clmWOUNDPAINValue;

                        //伤口敷料
                        m_strTempValue = objCurrent.m_strWOUNDDRESS_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strWOUNDDRESS_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmWOUNDDRESSValue = new clsDSTRichTextBoxValue();
                        clmWOUNDDRESSValue.m_strText = m_strTempValue;
                        clmWOUNDDRESSValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmWOUNDDRESSValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 17 is WOUNDDRESS.
                        m_objArray[17] = clmWOUNDDRESSValue;

                        //体位
                        m_strTempValue = objCurrent.m_strASANA_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strASANA_RIGHT != objCurrent.m_strASANA_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strASANA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strASANA_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmASANAValue = new clsDSTRichTextBoxValue();
                        clmASANAValue.m_strText = m_strTempValue;
                        clmASANAValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmASANAValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 18 is ASANA.
                        m_objArray[18] = clmASANAValue;

                        //出血
                        m_strTempValue = objCurrent.m_strBLEEDING_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLEEDING_RIGHT != objCurrent.m_strBLEEDING_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strBLEEDING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strBLEEDING_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmBLEEDINGValue = new clsDSTRichTextBoxValue();
                        clmBLEEDINGValue.m_strText = m_strTempValue;
                        clmBLEEDINGValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmBLEEDINGValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 19 is BLEEDING.
                        m_objArray[19] = clmBLEEDINGValue;

                        //结膜
                        m_strTempValue = objCurrent.m_strCONJUNCTIVAL_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCONJUNCTIVAL_RIGHT != objCurrent.m_strCONJUNCTIVAL_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strCONJUNCTIVAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCONJUNCTIVAL_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmCONJUNCTIVALValue = new clsDSTRichTextBoxValue();
                        clmCONJUNCTIVALValue.m_strText = m_strTempValue;
                        clmCONJUNCTIVALValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmCONJUNCTIVALValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 20 is CONJUNCTIVAL.
                        m_objArray[20] = clmCONJUNCTIVALValue;

                        //指尖血糖
                        m_strTempValue = objCurrent.m_strBLOODSUGAR_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODSUGAR_RIGHT != objCurrent.m_strBLOODSUGAR_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strBLOODSUGAR_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strBLOODSUGAR_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmBLOODSUGARValue = new clsDSTRichTextBoxValue();
                        clmBLOODSUGARValue.m_strText = m_strTempValue;
                        clmBLOODSUGARValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmBLOODSUGARValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 21 is BLOODSUGAR.
                        m_objArray[21] = clmBLOODSUGARValue;

                        //口腔护理
                        m_strTempValue = objCurrent.m_strDENTALCARE_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strDENTALCARE_RIGHT != objCurrent.m_strDENTALCARE_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strDENTALCARE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strDENTALCARE_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmDENTALCAREValue = new clsDSTRichTextBoxValue();
                        clmDENTALCAREValue.m_strText = m_strTempValue;
                        clmDENTALCAREValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmDENTALCAREValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 22 is DENTALCARE.
                        m_objArray[22] = clmDENTALCAREValue;

                        //雾化吸入
                        m_strTempValue = objCurrent.m_strINHALATION_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strINHALATION_RIGHT != objCurrent.m_strINHALATION_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strINHALATION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strINHALATION_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmINHALATIONValue = new clsDSTRichTextBoxValue();
                        clmINHALATIONValue.m_strText = m_strTempValue;
                        clmINHALATIONValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmINHALATIONValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 23 is INHALATION.
                        m_objArray[23] = clmINHALATIONValue;

                        //滴眼
                        m_strTempValue = objCurrent.m_strEYEDROPS_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strEYEDROPS_RIGHT != objCurrent.m_strEYEDROPS_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strEYEDROPS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strEYEDROPS_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmEYEDROPSValue = new clsDSTRichTextBoxValue();
                        clmEYEDROPSValue.m_strText = m_strTempValue;
                        clmEYEDROPSValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmEYEDROPSValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 24 is EYEDROPS.
                        m_objArray[24] = clmEYEDROPSValue;

                        //滴鼻
                        m_strTempValue = objCurrent.m_strINTRANASAL_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strINTRANASAL_RIGHT != objCurrent.m_strINTRANASAL_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strINTRANASAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strINTRANASAL_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmINTRANASALValue = new clsDSTRichTextBoxValue();
                        clmINTRANASALValue.m_strText = m_strTempValue;
                        clmINTRANASALValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmINTRANASALValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 25 is INTRANASAL.
                        m_objArray[25] = clmINTRANASALValue;

                        //自定义
                        m_strTempValue = objCurrent.m_strCUSTOM_RIGHT;

                        m_strXmlValue = "<root />";
                        //时间不等，新增处理
                        if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM_RIGHT != objCurrent.m_strCUSTOM_RIGHT)
                        {
                            m_strXmlValue = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCUSTOM_RIGHT) && m_blnStop == false)
                        {
                            m_blnDeleteColor = true;
                        }
                        clsDSTRichTextBoxValue clmCUSTOMValue = new clsDSTRichTextBoxValue();
                        clmCUSTOMValue.m_strText = m_strTempValue;
                        clmCUSTOMValue.m_strDSTXml = m_strXmlValue;
                        if (m_blnDeleteColor == true) { clmCUSTOMValue.m_clrTextColor = Color.Red; m_blnDeleteColor = false; }
                        // Slot 26 holds the value of the user-named column. Its header comes from
                        // m_strCustomColumn, not from this row.
                        m_objArray[26] = clmCUSTOMValue;

                        #region 处理特殊情况（2）
                        // Runs at most once per revision because of the break. It only chooses
                        // between emitting this revision's detail entry and the fallback below,
                        // which is used when no detail entry is left.
                        while (m_intDetailIndex < m_LobjDetail.Count)
                        {
                            // Emits one row per special-text piece. The first row carries the care
                            // cells built above and later rows carry only their piece in slot 27.
                            // If the split gave no pieces, no row is added for this revision,
                            // although the date tracker still moves.
                            for (int j = 0; j < ((string[])((object[])m_LobjDetail[m_intDetailIndex])[0]).Length; j++)
                            {
                                sign++;
                                // sign equals 1 only on the first row, so the first signer's last
                                // name lands once, in slot 28 (ExecuseSign). With no signers that
                                // cell takes its empty default.
                                if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                                {
                                    m_strTempValue = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    m_objArray[28] = m_strTempValue;
                                }
                                if (j < ((string[])(m_LobjDetail[m_intDetailIndex] as object[])[0]).Length)
                                {
                                    m_strTempValue = ((string[])((object[])m_LobjDetail[m_intDetailIndex])[0])[j];
                                    m_strXmlValue = ((string[])((object[])m_LobjDetail[m_intDetailIndex])[1])[j];
                                    clsDSTRichTextBoxValue clmSPECIALValue = new clsDSTRichTextBoxValue();
                                    clmSPECIALValue.m_strText = m_strTempValue;
                                    clmSPECIALValue.m_strDSTXml = m_strXmlValue;
                                    m_objArray[27] = clmSPECIALValue;
                                }
                                m_LobjRecordList.Add(m_objArray);
                                // A fresh array for each row keeps later rows from sharing the
                                // first row's cells.
                                m_objArray = new object[30];
                            }
                            sign = 0;
                            // Updating the tracker after the rows are emitted makes the next
                            // revision's date and time compare against this one.
                            this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                            m_intDetailIndex++;
                            m_blnGetRecord = true;
                            break;
                        }
                        // Fallback for a revision with no detail entry left. It emits one row per
                        // signer, puts the name on the first row, and clears the date when it
                        // falls on the tracked day. With no signers it adds nothing.
                        if (m_blnGetRecord == false && m_intDetailIndex == m_LobjDetail.Count)
                        {
                            if (objCurrent.m_dtmRecordDate.Date.ToString() == this.m_dtmPreRecordDate.Date.ToString())
                            {
                                m_objArray[4] = null;
                            }
                            // A null signer array counts as zero signers.
                            int m_intSerial = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                            for (int i = 0; i < m_intSerial; i++)
                            {
                                if (objCurrent.objSignerArr != null)
                                {
                                    sign++;
                                    if (sign == 1)
                                    {
                                        m_strTempValue = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                        m_objArray[28] = m_strTempValue;
                                    }
                                }

                                m_LobjRecordList.Add(m_objArray);
                                m_objArray = new object[30];
                            }
                            this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                            sign = 0;
                        }
                        #endregion
                        // A shown revision ends any run of hidden ones, so red marking is possible
                        // again for the next revision.
                        m_blnStop = false;
                    }

                    #region 多出自定义数据处理(2)
                    // Leftover loop for detail entries past the last one consumed by the main
                    // loop. Each entry starts at m_intRowOfCurrentDetail, and the date and time
                    // come from objCurrent, the last revision handled.
                    while (m_LobjDetail != null && m_intDetailIndex < m_LobjDetail.Count && m_LobjDetail.Count > 0)
                    {
                        if (m_intRowOfCurrentDetail < ((string[])((object[])m_LobjDetail[m_intDetailIndex])[0]).Length)
                        {
                            for (int i = m_intRowOfCurrentDetail; i < ((string[])((object[])m_LobjDetail[m_intDetailIndex])[0]).Length; i++)
                            {
                                object[] tempArray = new object[30];
                                //特殊情况特有的，当护士未点击“保存”添加特殊情况数据
                                this.m_mthSetOtherDetail((object[])m_LobjDetail[m_intDetailIndex], m_intDetailIndex, i, null, out tempArray);
                                // Only the first piece of an entry gets a time. It gets a date
                                // only when the day, compared as yyyyMMdd, differs from the
                                // tracked one.
                                if (i == 0)
                                {
                                    if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != this.m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                    {
                                        tempArray[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                    }
                                    tempArray[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                                }
                            }
                            // Moves on to the next entry and restarts at its first piece.
                            this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                            m_intDetailIndex++;
                            m_intRowOfCurrentDetail = 0;
                        }
                    }
                    #endregion
                    // Copies the list into the jagged array that the caller loads row by row.
                    object[][] retValue = new object[m_LobjRecordList.Count][];
                    for (int i = 0; i < m_LobjRecordList.Count; i++)
                    {
                        retValue[i] = m_LobjRecordList[i] as object[];
                    }

                    return retValue;
                }
            }
            catch (Exception e)
            {
                // Shows only the message, and the null result makes the caller skip this transfer
                // item.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return null;
            }
            #endregion
        }
        /// <summary>
        /// 设置特殊记录情况
        /// </summary>
        /// <param name="objDetail">构造一行数据</param>
        /// <param name="intCurrentDetail"></param>
        /// <param name="intRowOfCurrentDetail">详细记录中，明细行</param>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsFacialSeccoVO objCurrent, out object[] objOtherDetail)
        {
            // Builds a 30-slot row holding only the special-text piece at intRowOfCurrentDetail,
            // in slot 27. Every other slot stays null.
            objOtherDetail = new object[30];
            string m_strTempValue = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string m_strXmlValue = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue clmSPECIALValue = new clsDSTRichTextBoxValue();
            clmSPECIALValue.m_strText = m_strTempValue;
            clmSPECIALValue.m_strDSTXml = m_strXmlValue;
            objOtherDetail[27] = clmSPECIALValue;
        }
        /// <summary>
        /// 自定义栏目头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dtgRecordDetail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Ignores clicks until a patient is loaded, because saving a column name uses the
            // patient's registration ID.
            if (this.m_ObjCurrentEmrPatient == null)
            {
                return;
            }
            // Only a left double-click over column 22, which is m_dtcCUSTOM's position in the
            // column style list, opens the rename dialog.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                DataGrid.HitTestInfo ht = this.m_dtgRecordDetail.HitTest(e.X, e.Y);
                if (ht.Column == 22)
                {
                    this.m_strTempColumnName = "";
                    this.m_mthSetCustomColumn(ht.Column);
                }
            }
        }
        /// <summary>
        /// 自定义栏目头
        /// </summary>
        /// <param name="p_intColumn"></param>
        private void m_mthSetCustomColumn(int p_intColumn)
        {
            // The current header loses its CRLF breaks so the dialog shows it on one line.
            // m_mthSaveColumnNameToDB adds breaks again on save.
            string m_StrHeadText = this.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n", "");

            frmSetCustomDataGridColumn frmSetCustomColumn = new frmSetCustomDataGridColumn(m_StrHeadText);
            this.m_strTempColumnName = "";
            // Any dialog result other than Yes returns early, leaving the stored name and the
            // header untouched.
            if (frmSetCustomColumn.ShowDialog() == DialogResult.Yes)
            {
                this.m_strTempColumnName = frmSetCustomColumn.m_StrSetName;
            }
            else
            {
                return;
            }
            if (p_intColumn == 22)
            {
                // The save writes the wrapped name into m_strCustomColumn by reference, and the
                // header then shows it.
                this.m_mthSaveColumnNameToDB("CUSTOM_NAME", ref this.m_strCustomColumn);
                this.m_dtcCUSTOM.HeaderText = this.m_strCustomColumn;
            }
        }
        /// <summary>
        /// 保存读取自定义栏目名
        /// </summary>
        /// <param name="p_strColumnIndex"></param>
        /// <param name="p_strColumnName"></param>
        private void m_mthSaveColumnNameToDB(string p_strColumnIndex, ref string p_strColumnName)
        {
            // The output starts empty, so if no name was typed an empty name is sent to the
            // service.
            p_strColumnName = "";
            global::Emr.Nurse.Special.Gui.Inf_clsFacialSecco_Service_Modify m_objMediventPatientQuery = clsServiceProxyFactory.Create<global::Emr.Nurse.Special.Gui.Inf_clsFacialSecco_Service_Modify>();
            if (this.m_strTempColumnName != "")
            {
                int m_intTemp = this.m_strTempColumnName.Length;
                if (m_intTemp > 3)
                {
                    // Takes three characters per line while more than three remain after them. For
                    // example, ABCDEFGH gives ABC, then a break, then DEFGH, so the last line can
                    // hold up to six characters.
                    while (this.m_strTempColumnName.Substring(3).Length > 3)
                    {
                        p_strColumnName = p_strColumnName + this.m_strTempColumnName.Substring(0, 3) + "\r\n";
                        this.m_strTempColumnName = this.m_strTempColumnName.Substring(3);
                    }
                    p_strColumnName = p_strColumnName + this.m_strTempColumnName;
                }
                else
                {
                    // Names of one to three characters put each character on its own line after a
                    // leading break, so AB becomes a break, A, a break, B.
                    for (int i = 0; i < m_intTemp; i++)
                    {
                        p_strColumnName = p_strColumnName + "\r\n" + this.m_strTempColumnName[i];
                    }
                }
            }
            // The name is stored per hjalriria and registration, so each admission can carry its
            // own custom column title.
            m_objMediventPatientQuery.m_lngSetCustomColumnName(
            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
            this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR,
            p_strColumnIndex,
            p_strColumnName);
        }
        /// <summary>
        /// 设置自定义列名
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            // Applies m_strCustomColumn to the custom column header. It is called whenever a
            // loaded revision carries a custom column name.
            this.m_dtcCUSTOM.HeaderText = this.m_strCustomColumn;
        }
        /// <summary>
        /// 会话变化后，取数据并显示具体内容
        /// </summary>
        /// <param name="p_objSelectedSession"></param>
        /// <param name="p_intIndex"></param>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            try
            {
                // Clearing first means that a missing session or patient, a permission refusal or
                // a failed fetch all leave an empty grid.
                if (this.m_dtgRecordDetail != null)
                {
                    this.m_mthClearPatientRecordInfo();
                }

                if (p_objSelectedSession == null || this.m_ObjCurrentEmrPatient == null)
                {
                    return;
                }
                //为检验用数据集赋值
                m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);

                // The session's admission dates and IDs are copied onto the current patient before
                // the read-only and permission checks. The registration ID is used later for the
                // blank-record lookup and for the custom column save.
                this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
                this.m_mthIsReadOnly();
                //判断是否能读取病历内容，如果不可读取，则报错
                if (!this.m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }


                clsTransDataInfo[] m_objTransDataInfoArr = null;

                //获取数据列表
                long m_lngReturn = this.m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out m_objTransDataInfoArr);
                // A non-positive result or no data ends the load with the grid empty and no
                // automatic new record.
                if (m_lngReturn <= 0)
                {
                    return;
                }
                if (m_objTransDataInfoArr == null)
                {
                    return;
                }

                // The array is sorted in place by m_mthSortTransData before any rows are built.
                // The date and time suppression depends on that order.
                this.m_mthSortTransData(ref m_objTransDataInfoArr);

                clsDiseaseTrackAddBlankDomain clsdiseasedomain = new clsDiseaseTrackAddBlankDomain();
                DataTable dt = null;
                // Blank-record rows for this registration are fetched once and matched against
                // each transfer item below.
                clsdiseasedomain.m_lngGetBlankRecordContent(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out dt);

                for (int m_intTransDataInfoIndex = 0; m_intTransDataInfoIndex < m_objTransDataInfoArr.Length; m_intTransDataInfoIndex++)
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (m_objTransDataInfoArr[m_intTransDataInfoIndex].m_objRecordContent != null)
                            {
                                // A blank row whose open date matches this item's, to the second,
                                // is placed ahead of the item's own rows. It adds one row with 100
                                // in slot 1 and the blank row's third column in slot 2 (OpenDate),
                                // then its fourth-column count minus one empty rows. For example,
                                // a count of 3 gives the marked row plus 2 empty ones.
                                if (m_objTransDataInfoArr[m_intTransDataInfoIndex].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(dr["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    object[] m_objArray = new object[5];
                                    m_objArray[1] = 100;
                                    m_objArray[2] = (dr[2].ToString());
                                    this.m_dtbRecords.Rows.Add(m_objArray);
                                    for (int n = 0; n < int.Parse(dr[3].ToString()) - 1; n++)
                                    {
                                        this.m_dtbRecords.Rows.Add();
                                    }
                                    // Only the first matching blank row is used for each transfer
                                    // item.
                                    break;
                                }
                            }
                        }
                    }
                    if (m_intTransDataInfoIndex == 0)
                    {
                        clsFacialSecco_DataInfo m_objFacialSecco_DataInfo = (clsFacialSecco_DataInfo)m_objTransDataInfoArr[0];
                        if (m_objFacialSecco_DataInfo != null)
                        {
                            if (m_objFacialSecco_DataInfo.m_objRecordArr != null)
                            {
                                clsFacialSeccoVO m_objFacialSeccoVO = m_objFacialSecco_DataInfo.m_objRecordArr[0];
                            }
                        }
                    }
                    object[][] m_objRecordValueArr = null;
                    //根据数据集取出需要的值


                    m_objRecordValueArr = this.m_objGetRecordsValueArr(m_objTransDataInfoArr[m_intTransDataInfoIndex]);

                    if (m_objRecordValueArr != null)
                    {
                        // BeginLoadData suspends notifications, index upkeep and constraints for
                        // the batch. LoadDataRow with true accepts each row as unchanged, and the
                        // grid then scrolls to the last row.
                        this.m_dtbRecords.BeginLoadData();
                        for (int i = 0; i < m_objRecordValueArr.Length; i++)
                        {
                            this.m_dtbRecords.LoadDataRow(m_objRecordValueArr[i], true);
                        }
                        this.m_dtbRecords.EndLoadData();
                        this.m_dtgRecordDetail.EnsureVisible(this.m_dtbRecords.Rows.Count - 1);
                    }
                }
                // A patient with no rows at all gets a new record started automatically, unless
                // m_blnIfNewDeletedRecord is set.
                if (this.m_dtbRecords.Rows.Count == 0 && !this.m_blnIfNewDeletedRecord)
                {
                    this.m_mthAutoAddNewRecord();
                }
            }
            catch (Exception objEx)
            {
                // Any failure shows its message and stack trace. Rows already loaded stay in the
                // grid.
                MessageBox.Show(objEx.Message + "\r\n" + objEx.StackTrace);
            }
        }
        protected override void m_mthStartPrint()
        {
            try
            {
                // Printing is forced to landscape, and the default page settings are created first
                // when missing.
                if (this.m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    this.m_pdcPrintDocument.DefaultPageSettings = new System.Drawing.Printing.PageSettings();
                }
                this.m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
            }
            catch (Exception objEx)
            {
                // The exception text is searched for the no-printer message so a plainer notice
                // can be shown. The base print runs after either message.
                if (objEx.Message.IndexOf("No Printers installed") >= 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
                }
                else
                {
                    MessageBox.Show(objEx.Message);
                }
            }
            base.m_mthStartPrint();
        }
        protected override infPrintRecord m_objGetPrintTool()
        {
            // The printed layout comes from clsFacialSecco_PrintTool.
            return new clsFacialSecco_PrintTool();
        }
        private void m_dtgRecordDetail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            // Selecting the whole row of the current cell highlights the full record line as the
            // user moves between cells.
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
        }
    }
}
