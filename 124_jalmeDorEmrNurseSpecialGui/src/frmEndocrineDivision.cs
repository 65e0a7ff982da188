/*
 * Shows an endocrine-ward nursing record as a grid with one table row per display line: dated
 * vital signs, fluid intake and output, glucose, insulin, a user-named custom column and a wrapped
 * special-notes column. A reload runs through m_mthPerformSessionChanged, which clears the grid,
 * fetches and sorts the patient's transfer data, and inserts saved blank-row placeholders. It then
 * passes each item to m_objGetRecordsValueArr, which turns every stored revision into 32-slot row
 * arrays matching the columns built by m_mthInitDataTable. The fields m_dtmPreRecordDate and sign
 * carry state between conversions, so clearing must come before each reload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 内分泌科护理记录Form
    /// </summary>
    public class frmEndocrineDivision : frmRecordsBase
    {
        #region " Windows 窗体设计器生成的代码 "

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
        private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// Each cltDataGridDSTRichTextBox style binds by MappingName to the clsDSTRichTextBoxValue
        /// column of the same name created in m_mthInitDataTable. InitializeComponent adds the
        /// styles to dgtsStyles in declaration order, which puts m_dtcCUSTOM at zero-based position
        /// 24 within that AddRange list. That is the index the mouse handler and
        /// m_mthSetCustomColumn test for.
        /// </summary>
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
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCOMAFEELING;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcDEPENDING;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcINSULIN1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcINSULIN2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSPECIAL;
        /// <summary>
        /// Maps to the table column spelled "ExecuseSign", which the row builder fills from slot 30
        /// with the first signer's last name.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;
        /// <summary>
        /// Named "RecordDetail" in the constructor; the code here only ever clears its rows, in
        /// m_mthClearPatientRecordInfo.
        /// </summary>
        private System.Data.DataTable dtTempTable;
        /// <summary>
        /// Record date of the last revision turned into rows. The row builder compares against it
        /// to leave the date cell blank for later rows of the same day and the time cell blank for
        /// the same timestamp. It persists across the calls made for successive transfer items and
        /// is reset to DateTime.MinValue by m_mthClearRecordInfo, so the first row after a reload
        /// always shows both date and time.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// The revision currently being converted by m_objGetRecordsValueArr. Because it is a
        /// field, it still holds the last revision seen after the main loop ends, and the trailing
        /// loop reads its record date from there.
        /// </summary>
        private clsEndocrineDivisionVO objCurrent;
        /// <summary>
        /// Counts the display lines built for the current revision; only the line where it reaches
        /// 1 gets a signer name, and it is reset to 0 once that revision is finished.
        /// </summary>
        private int sign;


        /// <summary>
        /// Header text for the custom column. It is set from a loaded revision's non-empty
        /// CUSTOM_NAME while rows are built, or from the header dialog after
        /// m_mthSaveColumnNameToDB has wrapped it with line breaks.
        /// </summary>
        private string m_strCustomColumn = "";
        /// <summary>
        /// Raw name typed into the header dialog. m_mthSaveColumnNameToDB consumes it three
        /// characters at a time, so for names longer than three characters it holds only the final
        /// piece after a save.
        /// </summary>
        private string m_strTempColumnName = "";

        public frmEndocrineDivision()
        {
            //该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();
            dtTempTable = new DataTable("RecordDetail");
            // These are set after InitializeComponent, so they replace the form size and the
            // 790x557 grid size assigned by the designer code.
            this.Size = new System.Drawing.Size(816, 544);
            m_dtgRecordDetail.Size = new System.Drawing.Size(793, 500);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region " Windows 窗体设计器生成的代码 "

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEndocrineDivision));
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
            this.m_dtcCOMAFEELING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcDEPENDING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINSULIN1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINSULIN2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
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
            this.m_dtcINCONTENT,
            this.m_dtcINVOLUME,
            this.m_dtcOUTCONTENT,
            this.m_dtcOUTVOLUME,
            this.m_dtcGLUCOSE1,
            this.m_dtcGLUCOSE2,
            this.m_dtcGLUCOSE3,
            this.m_dtcGLUCOSE4,
            this.m_dtcCOMAFEELING,
            this.m_dtcDEPENDING,
            this.m_dtcINSULIN1,
            this.m_dtcINSULIN2,
            this.m_dtcCUSTOM,
            this.m_dtcSPECIAL,
            this.clmExecuteSign});
            // 
            // m_dtgRecordDetail
            // 
            this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Silver;
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(10, 73);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(790, 557);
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
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(175, 244);
            this.chkModifyWithoutMatk.Size = new System.Drawing.Size(14, 24);
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(136, 235);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Size = new System.Drawing.Size(791, 60);
            this.m_pnlNewBase.Visible = true;
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(789, 29);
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
            this.m_dtcCONSCIOUS.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCONSCIOUS.m_BlnGobleSet = true;
            this.m_dtcCONSCIOUS.m_BlnUnderLineDST = false;
            this.m_dtcCONSCIOUS.MappingName = "CONSCIOUS";
            this.m_dtcCONSCIOUS.Width = 50;
            // 
            // m_dtcPUPILDIAMETER1
            // 
            this.m_dtcPUPILDIAMETER1.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILDIAMETER1.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETER1.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETER1.MappingName = "PUPILDIAMETER1";
            this.m_dtcPUPILDIAMETER1.Width = 50;
            // 
            // m_dtcPUPILDIAMETER2
            // 
            this.m_dtcPUPILDIAMETER2.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILDIAMETER2.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETER2.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETER2.MappingName = "PUPILDIAMETER2";
            this.m_dtcPUPILDIAMETER2.Width = 50;
            // 
            // m_dtcPUPILLIGHT1
            // 
            this.m_dtcPUPILLIGHT1.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILLIGHT1.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHT1.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHT1.MappingName = "PUPILLIGHT1";
            this.m_dtcPUPILLIGHT1.Width = 50;
            // 
            // m_dtcPUPILLIGHT2
            // 
            this.m_dtcPUPILLIGHT2.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILLIGHT2.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHT2.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHT2.MappingName = "PUPILLIGHT2";
            this.m_dtcPUPILLIGHT2.Width = 50;
            // 
            // m_dtcTEMPERATURE
            // 
            this.m_dtcTEMPERATURE.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcTEMPERATURE.m_BlnGobleSet = true;
            this.m_dtcTEMPERATURE.m_BlnUnderLineDST = false;
            this.m_dtcTEMPERATURE.MappingName = "TEMPERATURE";
            this.m_dtcTEMPERATURE.Width = 50;
            // 
            // m_dtcPULSE
            // 
            this.m_dtcPULSE.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPULSE.m_BlnGobleSet = true;
            this.m_dtcPULSE.m_BlnUnderLineDST = false;
            this.m_dtcPULSE.MappingName = "PULSE";
            this.m_dtcPULSE.Width = 50;
            // 
            // m_dtcBREATHING
            // 
            this.m_dtcBREATHING.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBREATHING.m_BlnGobleSet = true;
            this.m_dtcBREATHING.m_BlnUnderLineDST = false;
            this.m_dtcBREATHING.MappingName = "BREATHING";
            this.m_dtcBREATHING.Width = 50;
            // 
            // m_dtcBLOODPRESS
            // 
            this.m_dtcBLOODPRESS.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBLOODPRESS.m_BlnGobleSet = true;
            this.m_dtcBLOODPRESS.m_BlnUnderLineDST = false;
            this.m_dtcBLOODPRESS.MappingName = "BLOODPRESS";
            this.m_dtcBLOODPRESS.Width = 50;
            // 
            // m_dtcBLOODOXYGEN
            // 
            this.m_dtcBLOODOXYGEN.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBLOODOXYGEN.m_BlnGobleSet = true;
            this.m_dtcBLOODOXYGEN.m_BlnUnderLineDST = false;
            this.m_dtcBLOODOXYGEN.MappingName = "BLOODOXYGEN";
            this.m_dtcBLOODOXYGEN.Width = 50;
            // 
            // m_dtcINCONTENT
            // 
            this.m_dtcINCONTENT.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINCONTENT.m_BlnGobleSet = true;
            this.m_dtcINCONTENT.m_BlnUnderLineDST = false;
            this.m_dtcINCONTENT.MappingName = "INCONTENT";
            this.m_dtcINCONTENT.Width = 50;
            // 
            // m_dtcINVOLUME
            // 
            this.m_dtcINVOLUME.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINVOLUME.m_BlnGobleSet = true;
            this.m_dtcINVOLUME.m_BlnUnderLineDST = false;
            this.m_dtcINVOLUME.MappingName = "INVOLUME";
            this.m_dtcINVOLUME.Width = 50;
            // 
            // m_dtcOUTCONTENT
            // 
            this.m_dtcOUTCONTENT.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTCONTENT.m_BlnGobleSet = true;
            this.m_dtcOUTCONTENT.m_BlnUnderLineDST = false;
            this.m_dtcOUTCONTENT.MappingName = "OUTCONTENT";
            this.m_dtcOUTCONTENT.Width = 50;
            // 
            // m_dtcOUTVOLUME
            // 
            this.m_dtcOUTVOLUME.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTVOLUME.m_BlnGobleSet = true;
            this.m_dtcOUTVOLUME.m_BlnUnderLineDST = false;
            this.m_dtcOUTVOLUME.MappingName = "OUTVOLUME";
            this.m_dtcOUTVOLUME.Width = 50;
            // 
            // m_dtcGLUCOSE1
            // 
            this.m_dtcGLUCOSE1.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE1.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE1.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE1.MappingName = "GLUCOSE1";
            this.m_dtcGLUCOSE1.Width = 50;
            // 
            // m_dtcGLUCOSE2
            // 
            this.m_dtcGLUCOSE2.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE2.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE2.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE2.MappingName = "GLUCOSE2";
            this.m_dtcGLUCOSE2.Width = 50;
            // 
            // m_dtcGLUCOSE3
            // 
            this.m_dtcGLUCOSE3.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE3.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE3.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE3.MappingName = "GLUCOSE3";
            this.m_dtcGLUCOSE3.Width = 50;
            // 
            // m_dtcGLUCOSE4
            // 
            this.m_dtcGLUCOSE4.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcGLUCOSE4.m_BlnGobleSet = true;
            this.m_dtcGLUCOSE4.m_BlnUnderLineDST = false;
            this.m_dtcGLUCOSE4.MappingName = "GLUCOSE4";
            this.m_dtcGLUCOSE4.Width = 50;
            // 
            // m_dtcCOMAFEELING
            // 
            this.m_dtcCOMAFEELING.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCOMAFEELING.m_BlnGobleSet = true;
            this.m_dtcCOMAFEELING.m_BlnUnderLineDST = false;
            this.m_dtcCOMAFEELING.MappingName = "COMAFEELING";
            this.m_dtcCOMAFEELING.Width = 50;
            // 
            // m_dtcDEPENDING
            // 
            this.m_dtcDEPENDING.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcDEPENDING.m_BlnGobleSet = true;
            this.m_dtcDEPENDING.m_BlnUnderLineDST = false;
            this.m_dtcDEPENDING.MappingName = "DEPENDING";
            this.m_dtcDEPENDING.Width = 50;
            // 
            // m_dtcINSULIN1
            // 
            this.m_dtcINSULIN1.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINSULIN1.m_BlnGobleSet = true;
            this.m_dtcINSULIN1.m_BlnUnderLineDST = false;
            this.m_dtcINSULIN1.MappingName = "INSULIN1";
            this.m_dtcINSULIN1.Width = 50;
            // 
            // m_dtcINSULIN2
            // 
            this.m_dtcINSULIN2.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINSULIN2.m_BlnGobleSet = true;
            this.m_dtcINSULIN2.m_BlnUnderLineDST = false;
            this.m_dtcINSULIN2.MappingName = "INSULIN2";
            this.m_dtcINSULIN2.Width = 50;
            // 
            // m_dtcCUSTOM
            // 
            this.m_dtcCUSTOM.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCUSTOM.m_BlnGobleSet = true;
            this.m_dtcCUSTOM.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM.MappingName = "CUSTOM";
            this.m_dtcCUSTOM.Width = 50;
            // 
            // m_dtcSPECIAL
            // 
            this.m_dtcSPECIAL.Font = new Font("宋体", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            // frmEndocrineDivision
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 648);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEndocrineDivision";
            this.Text = "护理记录（内分泌科）";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #region " Windows 窗体设计器生成的代码 "

        /// <summary>
        /// 初始化DataGrid的DataTable的结构，必须与DataGrid的TableStyle中定义的MappingName一致。
        /// 做为一个保护方法（Protected）,提供对DataTable的统一创建 
        /// </summary>
        /// <param name="p_dtbRecordTable"></param>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            // Column order is the contract with m_objGetRecordsValueArr, because LoadDataRow fills
            // columns by position. Slot 0 is RecordDate, 1 RecordType, 2 OpenDate, 3 ModifyDate, 4
            // RecordDateofDay and 5 RecordTime. Slots 6 to 29 are the rich-text values in the
            // order added here, 30 is ExecuseSign and 31 is CreateUserID. Inserting or moving a
            // column shifts every slot after it and must be mirrored in the row builder and in
            // m_objGetRecordMainContent.
            p_dtbRecordTable.Columns.Add("RecordDate");																//记录日期
            // RecordType is typed int. Blank placeholder rows put 100 into it, and rebuilt rows
            // put the EndocrineDivision track type value.
            DataColumn l_dtcValeu = new DataColumn("RecordType", typeof(int));
            p_dtbRecordTable.Columns.Add(l_dtcValeu);																    //记录档记录类型ID
            p_dtbRecordTable.Columns.Add("OpenDate");																//外部记录档打开序号
            p_dtbRecordTable.Columns.Add("ModifyDate");
            // The date, time and signature columns default to an empty string. LoadDataRow uses a
            // column's default for a null array element, so continuation lines that never set
            // these slots show nothing instead of DBNull.
            DataColumn dtcRecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");									//记录日期	
            dtcRecordDateofDay.DefaultValue = "";
            DataColumn dtcRecordTime = p_dtbRecordTable.Columns.Add("RecordTime");											//记录时间
            dtcRecordTime.DefaultValue = "";
            // Each clinical column holds a clsDSTRichTextBoxValue object carrying text, revision
            // markup and an optional text colour, rather than a plain string.
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));											//意识
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER1", typeof(clsDSTRichTextBoxValue));						//瞳孔左			
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER2", typeof(clsDSTRichTextBoxValue));						//瞳孔右
            p_dtbRecordTable.Columns.Add("PUPILLIGHT1", typeof(clsDSTRichTextBoxValue));							//光反射左
            p_dtbRecordTable.Columns.Add("PUPILLIGHT2", typeof(clsDSTRichTextBoxValue));							//光反射右				
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));							//体温
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));										//脉搏
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));									//呼吸
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));									//血压
            p_dtbRecordTable.Columns.Add("BLOODOXYGEN", typeof(clsDSTRichTextBoxValue));									//氧饱和度
            p_dtbRecordTable.Columns.Add("INCONTENT", typeof(clsDSTRichTextBoxValue));									//入液内容
            p_dtbRecordTable.Columns.Add("INVOLUME", typeof(clsDSTRichTextBoxValue));										//入液量
            p_dtbRecordTable.Columns.Add("OUTCONTENT", typeof(clsDSTRichTextBoxValue));									//出液内容
            p_dtbRecordTable.Columns.Add("OUTVOLUME", typeof(clsDSTRichTextBoxValue));									//出液量
            p_dtbRecordTable.Columns.Add("GLUCOSE1", typeof(clsDSTRichTextBoxValue));										//血糖1
            p_dtbRecordTable.Columns.Add("GLUCOSE2", typeof(clsDSTRichTextBoxValue));										//血糖2
            p_dtbRecordTable.Columns.Add("GLUCOSE3", typeof(clsDSTRichTextBoxValue));										//血糖3
            p_dtbRecordTable.Columns.Add("GLUCOSE4", typeof(clsDSTRichTextBoxValue));										//血糖4
            p_dtbRecordTable.Columns.Add("COMAFEELING", typeof(clsDSTRichTextBoxValue));									//手足麻木感
            p_dtbRecordTable.Columns.Add("DEPENDING", typeof(clsDSTRichTextBoxValue));									//视物模糊
            p_dtbRecordTable.Columns.Add("INSULIN1", typeof(clsDSTRichTextBoxValue));										//胰岛素用法
            p_dtbRecordTable.Columns.Add("INSULIN2", typeof(clsDSTRichTextBoxValue));										//胰岛素剂量
            p_dtbRecordTable.Columns.Add("CUSTOM", typeof(clsDSTRichTextBoxValue));										//自定义
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));										//特殊情况记录
            DataColumn dtcExecuseSign = p_dtbRecordTable.Columns.Add("ExecuseSign");										//操作员或签名图片						
            dtcExecuseSign.DefaultValue = "";
            // Slot 31 is not bound to any column style; m_objGetRecordMainContent reads it back as
            // the creating user's ID when a row is opened.
            p_dtbRecordTable.Columns.Add("CreateUserID");																//病程记录的创建者

            // The special-notes column is set read-only in the grid. Its text arrives already
            // split into 38-byte pieces, one piece per display line.
            m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;
            /// <summary>
            /// 设置DataGrid可显示，DataGrid表列样式中必须有此Column
            /// </summary>
            #region DataGridColumnStyle must include the bellow column

            base.m_mthSetControl(clmRecordDateofDay);															//日期	
            base.m_mthSetControl(clmCreateTime);																	//时间
            base.m_mthSetControl(m_dtcCONSCIOUS);																	//意识
            base.m_mthSetControl(m_dtcPUPILDIAMETER1);															//瞳孔左			
            base.m_mthSetControl(m_dtcPUPILDIAMETER2);															//瞳孔右
            base.m_mthSetControl(m_dtcPUPILLIGHT1);																//光反射左
            base.m_mthSetControl(m_dtcPUPILLIGHT2);																//光反射右			
            base.m_mthSetControl(m_dtcTEMPERATURE);																//体温
            base.m_mthSetControl(m_dtcPULSE);																		//脉搏
            base.m_mthSetControl(m_dtcBREATHING);																	//呼吸
            base.m_mthSetControl(m_dtcBLOODPRESS);																//血压
            base.m_mthSetControl(m_dtcBLOODOXYGEN);															    //氧饱和度
            base.m_mthSetControl(m_dtcINCONTENT);																	//入液内容
            base.m_mthSetControl(m_dtcINVOLUME);																	//入液量
            base.m_mthSetControl(m_dtcOUTCONTENT);																//出液内容
            base.m_mthSetControl(m_dtcOUTVOLUME);																	//出液量
            base.m_mthSetControl(m_dtcGLUCOSE1);																	//血糖1
            base.m_mthSetControl(m_dtcGLUCOSE2);																	//血糖2
            base.m_mthSetControl(m_dtcGLUCOSE3);																	//血糖3
            base.m_mthSetControl(m_dtcGLUCOSE4);																	//血糖4
            base.m_mthSetControl(m_dtcCOMAFEELING);																//手足麻木感
            base.m_mthSetControl(m_dtcDEPENDING);																	//视物模糊
            base.m_mthSetControl(m_dtcINSULIN1);																	//胰岛素用法
            base.m_mthSetControl(m_dtcINSULIN2);																	//胰岛素剂量
            base.m_mthSetControl(m_dtcCUSTOM);																	//自定义
            base.m_mthSetControl(m_dtcSPECIAL);																	//特殊情况记录
            base.m_mthSetControl(clmExecuteSign);																 //操作员或签名图片
            #endregion

            /// <summary>
            /// 设置DataGrid的自动换行，设置后需要在DataGrid的TabelStyle中的Column的标题加上回车，见标题的注释部分
            /// </summary>
            #region "Set DataGridColumnStyle automatic wrap,so DataGridColumnStyle HeadText must add "\r\n""

            clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            clmCreateTime.HeaderText = "\r\n\r\n  时间";
            m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";
            m_dtcPUPILDIAMETER1.HeaderText = " 瞳孔\r\n\r\n 直径\r\n  mm\r\n  左";
            m_dtcPUPILDIAMETER2.HeaderText = " 瞳孔\r\n\r\n 直径\r\n  mm\r\n  右";
            m_dtcPUPILLIGHT1.HeaderText = " 瞳孔\r\n\r\n 对光\r\n 反射\r\n  左";
            m_dtcPUPILLIGHT2.HeaderText = " 瞳孔\r\n\r\n 对光\r\n 反射\r\n  右";
            m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";
            m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
            m_dtcBLOODOXYGEN.HeaderText = "  血\r\n  氧\r\n  饱\r\n  和\r\n  度\r\n  %";
            m_dtcINCONTENT.HeaderText = "  入\r\n\r\n  内\r\n\r\n  容";
            m_dtcINVOLUME.HeaderText = "  入\r\n\r\n  量\r\n\r\n  ml";
            m_dtcOUTCONTENT.HeaderText = "  出\r\n\r\n  内\r\n\r\n  容";
            m_dtcOUTVOLUME.HeaderText = "  出\r\n\r\n  量\r\n\r\n  ml";
            m_dtcGLUCOSE1.HeaderText = " 血糖\r\n\r\n\r\n\r\nmmo/lL";
            m_dtcGLUCOSE2.HeaderText = " 血糖\r\n\r\n\r\n\r\nmmo/lL";
            m_dtcGLUCOSE3.HeaderText = " 血糖\r\n\r\n\r\n\r\nmmo/lL";
            m_dtcGLUCOSE4.HeaderText = " 血糖\r\n\r\n\r\n\r\nmmo/lL";
            m_dtcCOMAFEELING.HeaderText = " 手足\r\n\r\n\r\n\r\n麻木感";
            m_dtcDEPENDING.HeaderText = " 视物\r\n\r\n\r\n\r\n 模糊";
            m_dtcINSULIN1.HeaderText = "胰岛素\r\n\r\n\r\n\r\n 用法";
            m_dtcINSULIN2.HeaderText = "胰岛素\r\n\r\n\r\n\r\n 剂量U";
            // Starts from m_strCustomColumn, which is empty until a loaded revision carries a
            // custom name or the user names the column by double-clicking its header.
            m_dtcCUSTOM.HeaderText = m_strCustomColumn;
            m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
            #endregion
        }

        /// <summary>
        /// 维护患者记录时清空数据（清空当前DataGridView的CurrentCell，RowDataTable，各记录DataTable的行）
        /// 做为一个保护方法（Protected）
        /// </summary>	
        protected override void m_mthClearRecordInfo()
        {
            // MinValue matches no real record date, so the first row built after a clear shows
            // both its date and its time.
            m_dtmPreRecordDate = DateTime.MinValue;
            m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
        }
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            // Wraps a value in DST markup that carries the given modifier ID and name, drawn as
            // black text on white. The row builder uses it to mark a value that a later revision
            // of the same record changed.
            return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, System.Drawing.Color.Black, System.Drawing.Color.White);
        }

        /// <summary>
        /// 生成病程记录的domain对象
        /// </summary>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {			//为获取本类中记录类型构建,一个病历记录的domain
            return new clsRecordsDomain(enmRecordsType.EndocrineDivision);
        }
        /// <summary>
        /// 生成主记录类的vo对象
        /// </summary>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            clsTrackRecordContent l_objRecord = null;

            // Every record type ends up as a clsEndocrineDivisionVO. The switch matches only
            // EndocrineDivision, and the null check that follows builds the same VO for any other
            // value.
            switch ((enmDiseaseTrackType)p_intRecordType)
            {

                case enmDiseaseTrackType.EndocrineDivision:
                    l_objRecord = new clsEndocrineDivisionVO();
                    break;
            }
            if (l_objRecord == null)
            {
                l_objRecord = new clsEndocrineDivisionVO();
            }

            // Without a current patient the record cannot be keyed, so a message is shown and null
            // is returned before any date is parsed.
            if (base.m_ObjCurrentEmrPatient != null)
                l_objRecord.m_strInPatientID = this.m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            l_objRecord.m_dtmInPatientDate = this.m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // p_objDataArr is a grid row laid out as in m_mthInitDataTable. Slot 0 (RecordDate)
            // feeds the creation date, slot 2 OpenDate, slot 3 ModifyDate and slot 31 the creating
            // user. Those columns were added without a type, so the table stores them as strings,
            // which is why each date is cast to string before DateTime.Parse.
            l_objRecord.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            l_objRecord.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            l_objRecord.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            l_objRecord.m_strCreateUserID = (string)p_objDataArr[31];

            return l_objRecord;
        }

        /// <summary>
        /// 获取选中的病程记录档窗体
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <returns></returns>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            // Only EndocrineDivision maps to an editing form (frmEndocrineDivision_Con); every
            // other type returns null.
            switch ((enmDiseaseTrackType)p_intRecordType)
            {
                case enmDiseaseTrackType.EndocrineDivision:
                    return new frmEndocrineDivision_Con();
            }
            return null;
        }
        /// <summary>
        /// 病程记录档Form可以响应方法,修改任意记录后"我"可以自行销毁
        /// </summary>
        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            // After a sub-form closes with Yes, the whole grid is rebuilt from storage for the
            // current session instead of patching the edited rows. A full rebuild also recomputes
            // folding, red text and blank dates, all of which depend on neighbouring revisions.
            m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// 重载父类中定义的删除记录后的处理，子类可以根据需要重载
        /// </summary>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // A deletion also triggers a full reload of the current session rather than removing
            // individual rows, for the same neighbour-dependent reasons as an edit.
            m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// 修改自定义记录档
        /// </summary>
        /// <param name="p_intRecordType">自定义记录档类型</param>
        /// <param name="p_dtmCreateRecordTime">该记录的创建时间</param>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // The editing form is given the current patient and the record's creation time before
            // it is shown, so it can locate the record to modify.
            frmDiseaseTrackBase l_frmRecord = this.m_frmGetRecordForm(p_intRecordType);
            l_frmRecord.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            this.m_mthShowSubForm(l_frmRecord, p_intRecordType, true);
        }

        /// <summary>
        /// 清除该病人病程记录所有信息（CurrentCell，RowDataTable，各记录DataTable的行）
        /// 做为一个保护方法（Protected）
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            // Clears the grid rows, the spare table and the custom header, and resets
            // m_dtmPreRecordDate through m_mthClearRecordInfo. m_mthPerformSessionChanged calls
            // this first, so every reload starts with no rows and a date baseline of MinValue.
            m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
            this.m_mthClearRecordInfo();
            this.dtTempTable.Rows.Clear();
            m_dtcCUSTOM.HeaderText = "";
        }



        private void mniAppend_Click(object sender, System.EventArgs e)
        {
            // Adds a new record of the EndocrineDivision track type through the base form's add
            // path.
            this.m_mthAddNewRecord((int)enmDiseaseTrackType.EndocrineDivision);
        }

        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Turns one transfer item into grid rows. Each stored revision yields one or more
            // 32-slot arrays: the first carries date, time and the single-value fields, and
            // further lines carry extra intake and output items and special-note pieces. The
            // signer name goes on a revision's first line only. Revisions are skipped when folded
            // into the next one, values that a later revision changes get DST markup, and values
            // newly filled since the previous revision turn red. Returns null when the item has
            // neither revisions nor details, or after an error message.
            try
            {
                object[] l_objRowArr;
                ArrayList l_objRowArray = new ArrayList();
                ArrayList l_objDetailListArr = new ArrayList();
                int i = 0;
                int j = 0;
                bool blnIsNewDetail = false;		//表示当前记录是否迭代了m_objDetailListArr的内容
                // Set by the fold path and cleared after the following revision has been built;
                // the red-text checks consult it.
                bool l_blnIfInsertPreRecord = false;
                clsEndocrineDivision_DataInfo l_objEndocrineDivisionRecordArr = new clsEndocrineDivision_DataInfo();
                // The item must be a clsEndocrineDivision_DataInfo. Any other subtype fails this
                // cast and ends in the catch below, which shows the message and returns null.
                l_objEndocrineDivisionRecordArr = (clsEndocrineDivision_DataInfo)p_objTransDataInfo;
                if (l_objEndocrineDivisionRecordArr.m_objRecordArr == null && l_objEndocrineDivisionRecordArr.m_objDetailArr == null)
                    return null;

                /// <summary>
                /// 把每一行的病程记录档中的RecordDetail字符串分离，并将其存放至数组中
                /// </summary>				
                if (l_objEndocrineDivisionRecordArr.m_objRecordArr != null)
                {
                    string[] lc_strDetailArr = null;
                    string[] lc_strXmlArr = null;
                    string l_strDetailArr = "";
                    string l_strXmlArr = "";

                    // Builds l_objDetailListArr with one entry per revision, in the same order as
                    // m_objRecordArr, so entry n lines up with revision n.
                    for (int l_intRecordIndex = 0; l_intRecordIndex < l_objEndocrineDivisionRecordArr.m_objRecordArr.Length; l_intRecordIndex++)
                    {
                        clsEndocrineDivisionVO l_objEndocrine = l_objEndocrineDivisionRecordArr.m_objRecordArr[l_intRecordIndex];
                        object[] l_objDetail = new object[3];
                        l_strDetailArr = l_objEndocrine.m_strSPECIAL_VCHR;
                        l_strXmlArr = l_objEndocrine.m_strSPECIAL_XML;
                        // A non-empty custom name on any revision replaces the header. When
                        // several revisions carry one, the last non-empty name wins.
                        if (l_objEndocrine.m_strCUSTOM_NAME != "")
                        {

                            m_strCustomColumn = l_objEndocrine.m_strCUSTOM_NAME;
                            this.m_mthSetCustomColumnName();
                        }
                        // Splits the special-notes text and its markup into pieces of up to 38
                        // bytes, one display line each, producing matching text and XML arrays.
                        ctlRichTextBox.m_mthSplitXmlByBytes(l_strDetailArr, l_strXmlArr, 38,
                            out lc_strDetailArr, out lc_strXmlArr);
                        // Entry layout: [0] the text pieces, [1] the matching XML pieces, [2] the
                        // piece count.
                        l_objDetail[0] = lc_strDetailArr;
                        l_objDetail[1] = lc_strXmlArr;
                        l_objDetail[2] = lc_strDetailArr.Length;
                        l_objDetailListArr.Add(l_objDetail);
                    }
                }
                /// <summary>
                /// 获取m_objRecordArr的长度
                /// </summary>	
                if (l_objEndocrineDivisionRecordArr.m_objRecordArr != null)
                {
                    // j stays 0 when there are no revisions, so the main loop below is skipped
                    // entirely.
                    j = l_objEndocrineDivisionRecordArr.m_objRecordArr.Length;
                }
                /// <summary>
                /// 新增外一行
                /// </summary>
                int count = 0;
                int timeSpace;
                try
                {
                    // Setting "3001" for the current hjalriria gives the merge window in hours. If
                    // it is missing, not numeric, or the lookup throws, 6 is used.
                    timeSpace = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                        "3001",
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    timeSpace = 6;
                }
                // Every pass advances i exactly once, either on the fold path or inside the detail
                // loop. So i equals l_intRecordIndex at the top of each pass, and
                // l_objDetailListArr[i] is the current revision's special-note entry.
                for (int l_intRecordIndex = 0; l_intRecordIndex < j; l_intRecordIndex++)
                {
                    blnIsNewDetail = false;		//表示当前记录是否迭代了m_objDetailListArr的内容
                    // One slot per table column, in m_mthInitDataTable order; slots left null take
                    // the column default on load where one is defined.
                    l_objRowArr = new object[32];
                    this.objCurrent = l_objEndocrineDivisionRecordArr.m_objRecordArr[l_intRecordIndex];
                    // For the last revision there is no successor, so the comparisons below run
                    // against this freshly constructed VO instead of null.
                    clsEndocrineDivisionVO l_objNextRecord = new clsEndocrineDivisionVO();
                    if (l_intRecordIndex < j - 1)
                        l_objNextRecord = l_objEndocrineDivisionRecordArr.m_objRecordArr[l_intRecordIndex + 1];
                    // Null for the first revision, which therefore never gets red cells.
                    clsEndocrineDivisionVO l_objPreRecord = null;
                    if (l_intRecordIndex > 0)
                        l_objPreRecord = l_objEndocrineDivisionRecordArr.m_objRecordArr[l_intRecordIndex - 1];

                    // Fold test: the next revision belongs to the same record (same creation and
                    // open dates), and its modifier is the user who created the current one.
                    // Example with the default window of 6: current modified at 08:00, next at
                    // 10:30. TotalHours is 2.5, which truncates to 2, below 6, so the current
                    // revision is skipped and only the later one shows. With the next at 15:00, 7
                    // is not below 6 and both appear.
                    if (l_objNextRecord != null && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate
                        && l_objNextRecord.m_strModifyUserID.Trim() == this.objCurrent.m_strCreateUserID.Trim()
                        && l_objNextRecord.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan span = l_objNextRecord.m_dtmModifyDate - this.objCurrent.m_dtmModifyDate;
                        // The int cast truncates toward zero, so 5 hours 59 minutes counts as 5
                        // and still folds at a window of 6. A next revision with an earlier modify
                        // time gives a negative span, which is also below the window.
                        if ((int)span.TotalHours < timeSpace)
                        {
                            // This flag stays set until the next shown revision has been built, so
                            // only that revision skips the previous-revision check for red cells.
                            l_blnIfInsertPreRecord = true;
                            // i still advances on a fold so the special-note entries stay aligned
                            // with the revisions.
                            i++;
                            continue;
                        }
                    }
                    // A revision with no creation date gets no date, type or key slots, but its
                    // value cells are still built below.
                    if (this.objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        // Slots 0 to 3 and 31 are not bound to any column style; they are the keys
                        // m_objGetRecordMainContent reads back when a row is edited.
                        l_objRowArr[0] = objCurrent.m_dtmRecordDate;
                        l_objRowArr[1] = (int)enmDiseaseTrackType.EndocrineDivision;
                        l_objRowArr[2] = objCurrent.m_dtmOpenDate;
                        l_objRowArr[3] = objCurrent.m_dtmModifyDate;
                        l_objRowArr[31] = objCurrent.m_strCreateUserID;

                        //dtmPreRecordDate.Date用来获取时间的日期部分
                        if (this.objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                        {
                            l_objRowArr[4] = this.objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        //当前记录的时间小时与分钟并未定义为枚举常量
                        if (this.m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            l_objRowArr[5] = this.objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }
                    // Per-cell flag for red text. Each field block sets it from the previous
                    // revision and clears it again once the colour is applied.
                    bool l_blnIfInsertPreRecordDateTime = false;

                    // Every single-value field follows this pattern. The cell gets plain text with
                    // empty markup, or markup from m_strGetDSTTextXML when the next revision of
                    // the same record holds a different value. The text turns red when the
                    // previous revision of that record had the field empty and was not folded.
                    // Example with revisions A then B, this field empty in A and filled in B: A's
                    // cell gets markup naming A's modifier because B differs, and B's text is red
                    // because A was empty.
                    string lt_strText = objCurrent.m_strCONSCIOUS_RIGHT;				//意识
                    string lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strCONSCIOUS_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    // Skipped when l_blnIfInsertPreRecord is set, because the previous revision
                    // was then folded and never shown, so it is not a fair baseline for red text.
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strCONSCIOUS_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    clsDSTRichTextBoxValue l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {

                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    // Slot 6 is CONSCIOUS; the blocks that follow fill slots 7 to 15 in table
                    // order.
                    l_objRowArr[6] = l_objDSTValue;

                    // Each block compares only its own field in both neighbours, so one changed
                    // value marks or reddens that cell alone and leaves the others plain.
                    lt_strText = objCurrent.m_strPUPILDIAMETER1_RIGHT;							//瞳孔左直径
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strPUPILDIAMETER1_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strPUPILDIAMETER1_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {

                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[7] = l_objDSTValue;

                    lt_strText = objCurrent.m_strPUPILDIAMETER2_RIGHT;							//瞳孔右直径
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strPUPILDIAMETER2_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strPUPILDIAMETER2_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {

                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[8] = l_objDSTValue;

                    lt_strText = objCurrent.m_strPUPILLIGHT1_RIGHT;							//光反射左
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strPUPILLIGHT1_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strPUPILLIGHT1_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {

                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[9] = l_objDSTValue;

                    lt_strText = objCurrent.m_strPUPILLIGHT2_RIGHT;							//光反射右
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strPUPILLIGHT2_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strPUPILLIGHT2_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[10] = l_objDSTValue;

                    // Temperature, pulse, breathing, blood pressure and oxygen saturation follow
                    // in slots 11 to 15, each checked field by field like the cells above.
                    lt_strText = objCurrent.m_strTEMPERATURE_RIGHT;							//体温
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strTEMPERATURE_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strTEMPERATURE_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[11] = l_objDSTValue;

                    lt_strText = objCurrent.m_strPULSE_RIGHT;									//脉搏
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strPULSE_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strPULSE_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[12] = l_objDSTValue;

                    lt_strText = objCurrent.m_strBREATHING_RIGHT;								//呼吸
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strBREATHING_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strBREATHING_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[13] = l_objDSTValue;

                    lt_strText = objCurrent.m_strBLOODPRESS_RIGHT;								//血压
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strBLOODPRESS_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strBLOODPRESS_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[14] = l_objDSTValue;

                    lt_strText = objCurrent.m_strBLOODOXYGEN_RIGHT;							    //氧饱和度
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strBLOODOXYGEN_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strBLOODOXYGEN_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[15] = l_objDSTValue;

                    // Glucose goes to slots 20 to 23. Slots 16 to 19, intake and output, are
                    // filled line by line in the detail loop instead, because a revision can list
                    // several fluid items.
                    lt_strText = objCurrent.m_strGLUCOSE1_RIGHT;								//血糖1
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strGLUCOSE1_RIGHT != objCurrent.m_strGLUCOSE1_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strGLUCOSE1_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strGLUCOSE1_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[20] = l_objDSTValue;

                    lt_strText = objCurrent.m_strGLUCOSE2_RIGHT;								//血糖2
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strGLUCOSE2_RIGHT != objCurrent.m_strGLUCOSE2_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strGLUCOSE2_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strGLUCOSE2_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[21] = l_objDSTValue;

                    lt_strText = objCurrent.m_strGLUCOSE3_RIGHT;								//血糖3
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strGLUCOSE3_RIGHT != objCurrent.m_strGLUCOSE3_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strGLUCOSE3_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strGLUCOSE3_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[22] = l_objDSTValue;

                    lt_strText = objCurrent.m_strGLUCOSE4_RIGHT;								//血糖4
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strGLUCOSE4_RIGHT != objCurrent.m_strGLUCOSE4_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strGLUCOSE4_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strGLUCOSE4_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[23] = l_objDSTValue;

                    // Numbness, blurred vision and insulin usage and dose fill slots 24 to 27
                    // under the same rule.
                    lt_strText = objCurrent.m_strCOMAFEELING_RIGHT;								//手足麻木感
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strCOMAFEELING_RIGHT != objCurrent.m_strCOMAFEELING_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strCOMAFEELING_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strCOMAFEELING_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[24] = l_objDSTValue;

                    lt_strText = objCurrent.m_strDEPENDING_RIGHT;								//视物模糊
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strDEPENDING_RIGHT != objCurrent.m_strDEPENDING_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strDEPENDING_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strDEPENDING_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[25] = l_objDSTValue;

                    lt_strText = objCurrent.m_strINSULIN1_RIGHT;								//胰岛素用法
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strINSULIN1_RIGHT != objCurrent.m_strINSULIN1_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strINSULIN1_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strINSULIN1_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[26] = l_objDSTValue;

                    lt_strText = objCurrent.m_strINSULIN2_RIGHT;								//胰岛素剂量
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strINSULIN2_RIGHT != objCurrent.m_strINSULIN2_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strINSULIN2_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strINSULIN2_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    l_objRowArr[27] = l_objDSTValue;

                    // The custom value goes to slot 28; its header text comes separately from
                    // m_strCustomColumn.
                    lt_strText = objCurrent.m_strCUSTOM_RIGHT;								//自定义
                    lt_strXml = "<root />";
                    if (l_objNextRecord != null
                            && l_objNextRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && l_objNextRecord.m_strCUSTOM_RIGHT != objCurrent.m_strCUSTOM_RIGHT)
                    {
                        lt_strXml = this.m_strGetDSTTextXML(
                            objCurrent.m_strCUSTOM_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if (l_objPreRecord != null
                            && l_objPreRecord.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && l_objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                                    && string.IsNullOrEmpty(l_objPreRecord.m_strCUSTOM_RIGHT) && !l_blnIfInsertPreRecord)
                    {
                        l_blnIfInsertPreRecordDateTime = true;
                    }
                    l_objDSTValue = new clsDSTRichTextBoxValue();
                    l_objDSTValue.m_strText = lt_strText;
                    l_objDSTValue.m_strDSTXml = lt_strXml;
                    if (l_blnIfInsertPreRecordDateTime)
                    {
                        /// <summary>
                        /// 修改font color
                        /// </summary>
                        l_objDSTValue.m_clrTextColor = Color.Red;
                        l_blnIfInsertPreRecordDateTime = false;
                    }
                    // Slots 29 (special-note piece) and 30 (signer) are left for the detail loop,
                    // which also decides how many lines this revision takes.
                    l_objRowArr[28] = l_objDSTValue;

                    // Runs at most once per record because of the break, pairing the record with
                    // its special-note entry i. Folded revisions advance i past their own entry.
                    while (i < l_objDetailListArr.Count)
                    {
                        // Intake and output are stored as NAME/AMOUNT XML lists. m_suSplitXML
                        // returns null for empty text or when no AMOUNT element is found.
                        InOrOutItem[] l_InRecord = m_suSplitXML(this.objCurrent.m_strINTAKE_RIGHT);
                        InOrOutItem[] l_OutRecord = m_suSplitXML(this.objCurrent.m_strOUTPUT_RIGHT);

                        // One line per item of the longest list. Example: 2 intake items, 1 output
                        // item, 1 signer and 3 special-note pieces give 3 lines. The first line
                        // also carries the date, time and single-value cells already placed in
                        // l_objRowArr.
                        int maximumCount = Math.Max(
                                                Math.Max(
                                                    Math.Max((l_InRecord == null ? 0 : l_InRecord.Length),
                                                             (l_OutRecord == null ? 0 : l_OutRecord.Length)),
                                                    (this.objCurrent.objSignerArr == null ? 0 : this.objCurrent.objSignerArr.Length)),
                                                ((string[])((object[])l_objDetailListArr[i])[0]).Length);

                        // Lines past the end of a shorter list leave those slots empty, so a
                        // single output item appears on the first line only.
                        for (int l_intDetailIndex = 0; l_intDetailIndex < maximumCount; l_intDetailIndex++)
                        {
                            // Line n takes intake item n, with its name in slot 16 and its amount
                            // in slot 17.
                            if (l_InRecord != null && l_InRecord.Length > 0 && l_intDetailIndex < l_InRecord.Length)
                            {
                                lt_strText = l_InRecord[l_intDetailIndex].Name;											//入液本课定义	.
                                lt_strXml = "<root />";
                                l_objDSTValue = new clsDSTRichTextBoxValue();
                                l_objDSTValue.m_strText = lt_strText;
                                l_objDSTValue.m_strDSTXml = lt_strXml;
                                l_objRowArr[16] = l_objDSTValue;

                                lt_strText = l_InRecord[l_intDetailIndex].Amount;									//入液评分值
                                lt_strXml = "<root />";
                                l_objDSTValue = new clsDSTRichTextBoxValue();
                                l_objDSTValue.m_strText = lt_strText;
                                l_objDSTValue.m_strDSTXml = lt_strXml;
                                l_objRowArr[17] = l_objDSTValue;
                            }
                            // Output item n goes to slots 18 and 19 in the same way.
                            if (l_OutRecord != null && l_OutRecord.Length > 0 && l_intDetailIndex < l_OutRecord.Length)
                            {
                                lt_strText = l_OutRecord[l_intDetailIndex].Name;											//出液本课定义	.
                                lt_strXml = "<root />";
                                l_objDSTValue = new clsDSTRichTextBoxValue();
                                l_objDSTValue.m_strText = lt_strText;
                                l_objDSTValue.m_strDSTXml = lt_strXml;
                                l_objRowArr[18] = l_objDSTValue;

                                lt_strText = l_OutRecord[l_intDetailIndex].Amount;									//出液评分值	
                                lt_strXml = "<root />";
                                l_objDSTValue = new clsDSTRichTextBoxValue();
                                l_objDSTValue.m_strText = lt_strText;
                                l_objDSTValue.m_strDSTXml = lt_strXml;
                                l_objRowArr[19] = l_objDSTValue;
                            }
                            // sign counts the lines of this revision, so the signer name lands on
                            // the first line only.
                            sign++;
                            if (this.sign == 1 && this.objCurrent.objSignerArr != null && this.objCurrent.objSignerArr.Length > 0)
                            {
                                lt_strText = this.objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                // objSignerArr[0] is read only when the record has at least one
                                // signer. Only the first
                                // signer's last name is shown.
                                l_objRowArr[30] = lt_strText;
                            }
                            //---------------------------------------------
                            if (l_intDetailIndex < (((string[])((object[])l_objDetailListArr[i])[0]).Length))
                            {
                                // Line n takes special-note piece n with its matching markup, so a
                                // long note continues down the following lines of the same
                                // revision.
                                lt_strText = ((string[])((object[])l_objDetailListArr[i])[0])[l_intDetailIndex];
                                lt_strXml = ((string[])((object[])l_objDetailListArr[i])[1])[l_intDetailIndex];
                                l_objDSTValue = new clsDSTRichTextBoxValue();
                                l_objDSTValue.m_strText = lt_strText;
                                l_objDSTValue.m_strDSTXml = lt_strXml;
                                l_objRowArr[29] = l_objDSTValue;
                            }
                            //---------------------------------------------
                            l_objRowArray.Add(l_objRowArr);
                            // A new array for each line keeps every added row independent. Later
                            // lines start empty, so date, time and vital signs appear only on a
                            // revision's first line.
                            l_objRowArr = new object[32];
                        }
                        // Reset so the next revision's first line again receives its signer.
                        sign = 0;
                        // Becomes the baseline for the next revision's date and time blanking.
                        this.m_dtmPreRecordDate = this.objCurrent.m_dtmRecordDate;
                        i++;
                        blnIsNewDetail = true;
                        break;
                    }
                    // Path for a revision without its own special-note entry. It adds one line per
                    // signer, clears the date cell when the day matches the previous revision, and
                    // gives only the first line a signer name; with no signers it adds no line.
                    if (blnIsNewDetail == false && i == l_objDetailListArr.Count)
                    {
                        if (this.objCurrent.m_dtmRecordDate.Date.ToString() == this.m_dtmPreRecordDate.Date.ToString())
                        {
                            l_objRowArr[4] = null;
                        }
                        int l_intSignerCount = (this.objCurrent.objSignerArr == null ? 0 : this.objCurrent.objSignerArr.Length);
                        for (int k = 0; k < l_intSignerCount; k++)
                        {
                            //--------------------------------------------------------
                            if (this.objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (this.sign == 1)
                                {
                                    lt_strText = this.objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    l_objRowArr[30] = lt_strText;
                                }
                            }
                            //-------------------------------------------------------
                            l_objRowArray.Add(l_objRowArr);
                            l_objRowArr = new object[32];
                        }
                        // The baseline and the line counter are updated here just as on the main
                        // path.
                        this.m_dtmPreRecordDate = this.objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                    l_blnIfInsertPreRecord = false;
                }
                /// <summary>
                /// 多出的数组记录一一加入数据表
                /// </summary>
                while (l_objDetailListArr != null && (i < l_objDetailListArr.Count && l_objDetailListArr.Count > 0))
                {
                    // Walks the special-note pieces of entry i from index count, building a line
                    // for each through m_mthSetOtherDetail. The first piece also gets the time
                    // and, when the day differs from m_dtmPreRecordDate compared as yyyyMMdd
                    // strings, the date of objCurrent.
                    if (count < ((string[])((object[])l_objDetailListArr[i])[0]).Length)
                    {
                        for (int index = count; index < ((string[])((object[])l_objDetailListArr[i])[0]).Length; index++)
                        {
                            l_objRowArr = new object[32];
                            this.m_mthSetOtherDetail((object[])l_objDetailListArr[i], i, index, null, out l_objRowArr);
                            if (index == 0)
                            {
                                if (this.objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != this.m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    l_objRowArr[4] = this.objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                l_objRowArr[5] = this.objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        // Each entry is consumed once: i moves to the next entry and count resets
                        // so that entry starts at its first piece.
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        i++;
                        count = 0;
                    }
                }
                // Copies the ArrayList of rows into the jagged array the base form expects.
                // Revisions that produce no lines still yield an empty array rather than null.
                object[][] l_objReturnArr = new object[l_objRowArray.Count][];
                for (int k = 0; k < l_objRowArray.Count; k++)
                    l_objReturnArr[k] = (object[])l_objRowArray[k];

                return l_objReturnArr;
            }
            catch (Exception ee)
            {
                // Any failure during conversion is shown to the user and reported as null, which
                // m_mthPerformSessionChanged treats as no rows for this item.
                MessageBox.Show(ee.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds a fresh 32-slot row whose only filled slot is 29: the special-note piece at
        /// intRowOfCurrentDetail, taken from the entry's text and XML arrays.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail
                            , clsEndocrineDivisionVO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[32];
            string lc_strDetailArr = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string lc_strXmlArr = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue lc_objDSTValue = new clsDSTRichTextBoxValue();
            lc_objDSTValue.m_strText = lc_strDetailArr;
            lc_objDSTValue.m_strDSTXml = lc_strXmlArr;
            objOtherDetail[29] = lc_objDSTValue;
        }
        /// <summary>
        /// Acts only on a left double-click while a patient is loaded. The hit test turns the click
        /// point into a grid column index.
        /// </summary>
        private void m_dtgRecordDetail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_ObjCurrentEmrPatient == null)
                return;
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 2)
            {
                DataGrid.HitTestInfo myHitInfo = m_dtgRecordDetail.HitTest(e.X, e.Y);
                // 24 is m_dtcCUSTOM's position among the styles added in InitializeComponent. The
                // temporary name is cleared so no earlier dialog input carries over.
                if (myHitInfo.Column == 24)     //自定义列
                {
                    this.m_strTempColumnName = "";
                    this.m_mthSetCustomColumn(myHitInfo.Column);
                }
            }
        }
        /// <summary>
        /// 当双击自定义标题时出现对话框给用户设置标题。
        /// </summary>

        private void m_mthSetCustomColumn(int p_intColumn)
        {
            // The current header, with its line breaks removed, is offered to the dialog as the
            // starting name.
            string l_strBaseColumnIndex = m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n", "");
            frmSetCustomDataGridColumn frmSetCustomDataGridColumn = new frmSetCustomDataGridColumn(l_strBaseColumnIndex);
            this.m_strTempColumnName = "";
            // Only DialogResult.Yes accepts. Any other result returns at once, leaving the header
            // and the stored name unchanged.
            if (frmSetCustomDataGridColumn.ShowDialog() == DialogResult.Yes)
            {

                this.m_strTempColumnName = frmSetCustomDataGridColumn.m_StrSetName;
            }
            else
            {
                return;
            }

            if (p_intColumn == 24)
            {
                // m_strCustomColumn is passed by ref: the save routine first empties it, rebuilds
                // it as the wrapped header text, and that text is then applied to the column.
                m_mthSaveColumnNameToDB("CUSTOM_NAME", ref this.m_strCustomColumn);
                m_dtcCUSTOM.HeaderText = this.m_strCustomColumn;
            }
        }
        /// <summary>
        /// Formats m_strTempColumnName as header text and stores it through the service proxy under
        /// the given column key, the hjalriria ID and the patient's registration ID. Names of one
        /// to three characters get one character per line; longer names are cut into
        /// three-character lines, and the last line keeps 4 to 6 characters. An empty name is
        /// stored as an empty string.
        /// </summary>
        private void m_mthSaveColumnNameToDB(string p_strColumnIndex, ref string p_strColumnName)
        {
            // Cleared first because it is the caller's field passed by ref, and the text is
            // appended to it piece by piece.
            p_strColumnName = "";
            global::Emr.Nurse.Special.Gui.Inf_clsEndocrineDivision_Service_Modify inf_Service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Emr.Nurse.Special.Gui.Inf_clsEndocrineDivision_Service_Modify>();
            if (this.m_strTempColumnName != "")
            {
                int l_intLength = m_strTempColumnName.Length;
                if (l_intLength > 3)
                {
                    // Example with "ABCDEFGH": the text after three characters is "DEFGH" (5 > 3),
                    // so "ABC" and a line break are written and "DEFGH" remains. Its tail "GH" is
                    // 2 long, so the loop stops and "DEFGH" is appended.
                    while (this.m_strTempColumnName.Substring(3).Length > 3)
                    {
                        p_strColumnName = p_strColumnName + this.m_strTempColumnName.Substring(0, 3) + "\r\n";
                        this.m_strTempColumnName = this.m_strTempColumnName.Substring(3);
                    }
                    p_strColumnName = p_strColumnName + this.m_strTempColumnName;
                }
                else
                {
                    for (int l_intIndex = 0; l_intIndex < l_intLength; l_intIndex++)
                    {
                        // Each character goes on its own line, preceded by a break: "AB" becomes
                        // CRLF, "A", CRLF, "B".
                        p_strColumnName = p_strColumnName + "\r\n" + this.m_strTempColumnName.Substring(l_intIndex, 1);
                    }
                }
            }
            // The formatted text, line breaks included, is stored per hjalriria and registration.
            // The returned value is not checked.
            inf_Service.m_lngSetCustomColumnName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
            this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, p_strColumnIndex, p_strColumnName);
        }

        private void m_mthSetCustomColumnName()
        {

            // Reapplies the stored header text; the row builder calls this when a loaded revision
            // carries a custom name.
            this.m_dtcCUSTOM.HeaderText = this.m_strCustomColumn;
        }
        /// <summary>
        /// 当前选中的病人住院记录发生改变,首先清空当前病程记录窗体的信息,然后再刷新界面显示.
        /// </summary>
        /// <param name="p_objSelectedSession">新选中的病人住院信息</param>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            // Reload sequence for a selected stay: clear everything, copy the session's dates and
            // IDs onto the current patient, check read-only state and archive permission, then
            // fetch and sort the transfer data. Each item is then turned into rows. Any exception
            // is shown with its stack trace and leaves whatever rows were already loaded.
            try
            {
                if (this.m_dtgRecordDetail != null)
                    this.m_mthClearPatientRecordInfo();
                // Clearing runs even when no session or patient is given, so deselecting leaves an
                // empty grid.
                if (p_objSelectedSession == null || this.m_ObjCurrentEmrPatient == null)
                    return;

                m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);
                // The session's EMR and HIS dates and its registration ID are copied onto the
                // patient object. The blank-row query and m_mthSaveColumnNameToDB later read
                // m_strREGISTERID_CHR from it.
                this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
                this.m_mthIsReadOnly();
                // An archived case that the user may not read stops here after a message, leaving
                // the grid empty.
                if (!base.m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }
                long l_lngErrorCode;
                clsTransDataInfo[] p_objResultArr = null;
                l_lngErrorCode = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out p_objResultArr);
                // An error code of 0 or below, or no data, ends the reload silently with the grid
                // empty.
                if (l_lngErrorCode <= 0 || p_objResultArr == null) return;

                // Items are sorted by the base form before conversion. Rows are built in this
                // order, and date blanking compares each row with the one built before it.
                base.m_mthSortTransData(ref p_objResultArr);
                clsDiseaseTrackAddBlankDomain l_objDomain = new clsDiseaseTrackAddBlankDomain();
                DataTable l_objBlankRecords = null;
                // Saved blank rows for this registration; they are matched to transfer items by
                // open date in the loop below.
                l_objDomain.m_lngGetBlankRecordContent(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out l_objBlankRecords);
                for (int i = 0; i < p_objResultArr.Length; i++)
                {
                    /***********************************************
                    *增加放入已经加入的空白记录方法,至少加入一行记录
                    ***********************************************/
                    if (l_objBlankRecords != null && l_objBlankRecords.Rows.Count > 0)
                    {
                        // For the first blank-row entry whose opendate equals the item's open
                        // date, a placeholder row is added before the item's own rows. Slot 1 is
                        // set to 100, slot 2 takes column 2 of the blank row, and column 3 gives
                        // the total row count. Example: a count of 3 adds the placeholder plus 2
                        // empty rows, while 0 or 1 adds the placeholder alone.
                        foreach (DataRow row in l_objBlankRecords.Rows)
                        {
                            if (p_objResultArr[i].m_objRecordContent != null)
                            {
                                // Both sides are formatted to whole seconds, so sub-second
                                // differences are ignored. A value in "opendate" that does not
                                // parse as a date ends the whole reload in the catch.
                                if (p_objResultArr[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss").Equals(DateTime.Parse(row["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss")))
                                {
                                    object[] lrow = new object[5];
                                    lrow[1] = 100;
                                    lrow[2] = row[2].ToString();
                                    this.m_dtbRecords.Rows.Add(lrow);
                                    for (int j = 0; j < int.Parse(row[3].ToString()) - 1; j++)
                                    {
                                        m_dtbRecords.Rows.Add(new object[0]);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    if (i == 0)
                    {
                        clsEndocrineDivision_DataInfo l_objRecordDataInfo000 = (clsEndocrineDivision_DataInfo)p_objResultArr[0];
                        if (l_objRecordDataInfo000 != null && l_objRecordDataInfo000.m_objRecordArr != null)
                        {
                            clsEndocrineDivisionVO l_objEmric00 = l_objRecordDataInfo000.m_objRecordArr[0];
                        }

                    }
                    // Items that convert to null add nothing. Other items are bulk-loaded with
                    // notifications and constraint checks suspended between BeginLoadData and
                    // EndLoadData, and the grid scrolls to the newest row after each item.
                    object[][] l_objtemp = this.m_objGetRecordsValueArr(p_objResultArr[i]);
                    if (l_objtemp != null)
                    {
                        this.m_dtbRecords.BeginLoadData();
                        for (int j = 0; j < l_objtemp.Length; j++)
                            this.m_dtbRecords.LoadDataRow(l_objtemp[j], true);
                        this.m_dtbRecords.EndLoadData();
                        m_dtgRecordDetail.EnsureVisible(m_dtbRecords.Rows.Count - 1);

                    }
                }
                // An empty grid opens a new record automatically, unless the base flag
                // m_blnIfNewDeletedRecord is set.
                if (m_dtbRecords.Rows.Count == 0 && !m_blnIfNewDeletedRecord)
                {
                    this.m_mthAutoAddNewRecord();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        protected override void m_mthStartPrint()
        {
            // Forces landscape pages before the base form starts printing. The base call runs even
            // when this setup throws. A message containing "No Printers installed" shows a
            // printer-not-found notice, and any other message is shown as it is.
            try
            {
                if (m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    m_pdcPrintDocument.DefaultPageSettings = new System.Drawing.Printing.PageSettings();

                }
                m_pdcPrintDocument.DefaultPageSettings.Landscape = true;		//打印模式为横向
            }
            catch (Exception ex)
            {
                if (ex.Message.IndexOf("No Printers installed") >= 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
            base.m_mthStartPrint();
        }
        /// <summary>
        /// 自定义打印类
        /// </summary>
        /// <returns></returns>
        protected override infPrintRecord m_objGetPrintTool()
        {
            // Printing is handed to clsEndocrineDivision_PrintTool, which the base form drives
            // through infPrintRecord.
            return new clsEndocrineDivision_PrintTool();
        }

        private void m_dtgRecordDetail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // Selecting the whole row of the new current cell keeps one line highlighted as the
            // user moves through the grid.
            m_dtgRecordDetail.Select(m_dtgRecordDetail.CurrentCell.RowNumber);
        }

        #endregion
        #region 获取入量或者出量中子项的名称和评分值
        /// <summary>
        /// 获取入量或者出量中子项的名称和评分值
        /// </summary>
        /// <param name="p_strXML"></param>
        /// <returns></returns>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            // Reads a fragment of NAME/AMOUNT element pairs into items. A NAME starts a new item,
            // and the AMOUNT after it completes the item and adds it, so
            // "<NAME>x</NAME><AMOUNT>100</AMOUNT><NAME>y</NAME><AMOUNT>50</AMOUNT>" gives two
            // items. A NAME with no AMOUNT after it is dropped. Because InOrOutItem is a struct,
            // each Add stores a copy, so a second AMOUNT after one NAME adds another item with the
            // same name. Returns null for empty input or when no item is produced.
            InOrOutItem[] temp = null;
            if (string.IsNullOrEmpty(p_strXML))
                return null;
            //xml的读取
            XmlParserContext context = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.Unicode);
            // XmlNodeType.Element with a parser context makes the reader treat the string as a
            // fragment, so several top-level elements are allowed without a single root. Malformed
            // XML throws an XmlException, which the row builder's catch turns into a message.
            XmlTextReader reader
               = new XmlTextReader(p_strXML, XmlNodeType.Element, context);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            // With no resolver set, external entities and DTD references are not fetched while
            // reading.
            reader.XmlResolver = null;

            List<InOrOutItem> p_SplitLines = new List<InOrOutItem>();
            // Starts as a default item, so an AMOUNT that arrives before any NAME still has an
            // item to fill; its Name is then null.
            InOrOutItem inout = new InOrOutItem();


            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if (reader.Name == "NAME")
                        {
                            inout = new InOrOutItem();
                            // ReadString returns the element's text content, which becomes the
                            // item's name.
                            inout.Name = reader.ReadString();
                        }
                        else if (reader.Name == "AMOUNT")
                        {
                            inout.Amount = reader.ReadString();
                            p_SplitLines.Add(inout);
                        }
                        break;
                    default:
                        break;
                }
            }
            if (p_SplitLines.Count > 0)
            {
                temp = p_SplitLines.ToArray();
            }
            return temp;

        }
        #endregion
        /// <summary>
        /// A value type, so each item added to the list is independent of the working variable in
        /// m_suSplitXML, and changing that variable afterwards does not alter the stored items.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }
    }
}
