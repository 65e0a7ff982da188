/*
 * Shows a patient's general surgery nursing records as a multi-row grid, lets the user rename two
 * custom columns, and prints the records in landscape. m_mthPerformSessionChanged clears the grid,
 * loads the data objects for the selected session's register ID, inserts blank placeholder rows,
 * and turns each data object into rows through m_objGetRecordsValueArr, whose object[31] slot
 * order must match the columns added in m_mthInitDataTable. That conversion folds versions saved
 * close together by the same user, gives values changed in the next version DST XML, turns newly
 * filled values red, and spreads one version over several rows for intake items, output items,
 * signers and SPECIAL text lines. m_dtmPreRecordDate carries across conversions so a repeated day
 * or time is left blank; m_mthClearRecordInfo resets it. The two custom header texts come from
 * record data or a double-click rename, are saved through a service, and are handed to the print
 * tool.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using System.Xml;
using Emr.Nurse.Special.Gui;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// Record-list form for the general surgery nursing record type; the overrides below supply the
    /// table layout, the conversion of data objects into grid rows, the editing form lookup, the
    /// custom-column handling and the print tool.
    /// </summary>
    public class frmGeneralSurgeryNurseRecord : frmRecordsBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
        private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// Rich-text column styles for the observation, intake, output and SPECIAL columns; their
        /// cells hold clsDSTRichTextBoxValue objects built in m_objGetRecordsValueArr, each
        /// carrying text, DST XML and, where set, a red text colour.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER1;
        private cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER2;
        private cltDataGridDSTRichTextBox m_dtcPUPILLIGHT1;
        private cltDataGridDSTRichTextBox m_dtcPUPILLIGHT2;
        private cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private cltDataGridDSTRichTextBox m_dtcPULSE;
        private cltDataGridDSTRichTextBox m_dtcBREATHING;
        private cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private cltDataGridDSTRichTextBox m_dtcBLOODOXYGEN;
        private cltDataGridDSTRichTextBox m_dtcINCONTENT;
        private cltDataGridDSTRichTextBox m_dtcINVOLUME;
        private cltDataGridDSTRichTextBox m_dtcOUTCONTENT;
        private cltDataGridDSTRichTextBox m_dtcOUTCOLOR;
        private cltDataGridDSTRichTextBox m_dtcOUTXINZHUAN;
        private cltDataGridDSTRichTextBox m_dtcOUTVOLUME;
        private cltDataGridDSTRichTextBox m_dtcWOUNDPAIN;
        private cltDataGridDSTRichTextBox m_dtcWOUNDDRESS;
        private cltDataGridDSTRichTextBox m_dtcABDOMINAL;
        private cltDataGridDSTRichTextBox m_dtcPOSTURE;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM1;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM2;
        private cltDataGridDSTRichTextBox m_dtcSPECIAL;
        private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;
        private DataTable dtTempTable;
        /// <summary>
        /// Record time of the last version turned into rows. The next version's date cell stays
        /// blank when it falls on the same day, and its time cell stays blank when the full
        /// timestamp is equal; it persists across calls to m_objGetRecordsValueArr and is set back
        /// to DateTime.MinValue on clear.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// Version being converted in m_objGetRecordsValueArr; kept as a field so the loop after
        /// the main loop still sees the last version.
        /// </summary>
        private clsGeneralSurgeryNurseRecord_VO objCurrent;
        /// <summary>
        /// Row counter within one version's output; only the row where it reaches 1 gets the first
        /// signer's last name, and it goes back to 0 after each version.
        /// </summary>
        private int sign;

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not from a finalizer, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The order given to GridColumnStyles.AddRange fixes the grid column indexes that the hit
        /// test in MouseDown relies on, and each MappingName must equal a column name added in
        /// m_mthInitDataTable, spelling ExecuseSign included.
        /// </summary>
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
            this.m_dtcOUTCOLOR = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTXINZHUAN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcWOUNDPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcWOUNDDRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcABDOMINAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPOSTURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSPECIAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGeneralSurgeryNurseRecord));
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
            this.m_dtcOUTCOLOR,
            this.m_dtcOUTXINZHUAN,
            this.m_dtcOUTVOLUME,
            this.m_dtcWOUNDPAIN,
            this.m_dtcWOUNDDRESS,
            this.m_dtcABDOMINAL,
            this.m_dtcPOSTURE,
            this.m_dtcCUSTOM1,
            this.m_dtcCUSTOM2,
            this.m_dtcSPECIAL,
            this.clmExecuteSign});
            // 
            // m_dtgRecordDetail
            // 
            this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Gray;
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(10, 73);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(806, 492);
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
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(134, 439);
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(153, 424);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Size = new System.Drawing.Size(806, 60);
            this.m_pnlNewBase.Visible = true;
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(804, 29);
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
            // m_dtcOUTCOLOR
            // 
            this.m_dtcOUTCOLOR.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTCOLOR.m_BlnGobleSet = true;
            this.m_dtcOUTCOLOR.m_BlnUnderLineDST = false;
            this.m_dtcOUTCOLOR.MappingName = "OUTCOLOR";
            this.m_dtcOUTCOLOR.Width = 50;
            // 
            // m_dtcOUTXINZHUAN
            // 
            this.m_dtcOUTXINZHUAN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTXINZHUAN.m_BlnGobleSet = true;
            this.m_dtcOUTXINZHUAN.m_BlnUnderLineDST = false;
            this.m_dtcOUTXINZHUAN.MappingName = "OUTXINZHUAN";
            this.m_dtcOUTXINZHUAN.Width = 50;
            // 
            // m_dtcOUTVOLUME
            // 
            this.m_dtcOUTVOLUME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTVOLUME.m_BlnGobleSet = true;
            this.m_dtcOUTVOLUME.m_BlnUnderLineDST = false;
            this.m_dtcOUTVOLUME.MappingName = "OUTVOLUME";
            this.m_dtcOUTVOLUME.Width = 50;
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
            // m_dtcABDOMINAL
            // 
            this.m_dtcABDOMINAL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcABDOMINAL.m_BlnGobleSet = true;
            this.m_dtcABDOMINAL.m_BlnUnderLineDST = false;
            this.m_dtcABDOMINAL.MappingName = "ABDOMINAL";
            this.m_dtcABDOMINAL.Width = 50;
            // 
            // m_dtcPOSTURE
            // 
            this.m_dtcPOSTURE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPOSTURE.m_BlnGobleSet = true;
            this.m_dtcPOSTURE.m_BlnUnderLineDST = false;
            this.m_dtcPOSTURE.MappingName = "POSTURE";
            this.m_dtcPOSTURE.Width = 50;
            // 
            // m_dtcCUSTOM1
            // 
            this.m_dtcCUSTOM1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCUSTOM1.m_BlnGobleSet = true;
            this.m_dtcCUSTOM1.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM1.MappingName = "CUSTOM1";
            this.m_dtcCUSTOM1.Width = 50;
            // 
            // m_dtcCUSTOM2
            // 
            this.m_dtcCUSTOM2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCUSTOM2.m_BlnGobleSet = true;
            this.m_dtcCUSTOM2.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM2.MappingName = "CUSTOM2";
            this.m_dtcCUSTOM2.Width = 50;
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
            // frmGeneralSurgeryNurseRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 577);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGeneralSurgeryNurseRecord";
            this.Text = "普通外科护理记录单（主窗体）";
            this.Load += new System.EventHandler(this.frmGeneralSurgeryNurseRecord_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public frmGeneralSurgeryNurseRecord()
        {
            InitializeComponent();
            dtTempTable = new DataTable("RecordDetail");
            // These sizes, set after InitializeComponent, replace the designer values, so the grid
            // ends up 793x500 rather than 806x492.
            this.Size = new Size(816, 544);
            m_dtgRecordDetail.Size = new Size(793, 500);
        }
        /// <summary>
        /// Header texts for the two custom columns. They start empty, are set during conversion
        /// from the last record with a non-empty CUSTOM1_NAME or by a rename, and are passed to the
        /// print tool; a patient clear blanks the headers but leaves these fields as they are.
        /// </summary>
        string m_strCustomColumn1 = "";
        string m_strCustomColumn2 = "";
        /// <summary>
        /// Name typed in the rename dialog; m_mthSaveColumnNameToDB reads and consumes it.
        /// </summary>
        string m_strTempColumnName = "";
        /// <summary>
        /// Builds the record table's 31 columns. Their order is the slot order of every object[31]
        /// row built in m_objGetRecordsValueArr: 0-3 record date, type, open and modify dates, 4-5
        /// the shown date and time, 6-27 the observation, intake and output columns, 28 SPECIAL, 29
        /// the signer and 30 the creating user's ID. Adding or moving a column here shifts all of
        /// those indexes.
        /// </summary>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            p_dtbRecordTable.Columns.Add("RecordDate");
            // RecordType is typed int; record rows put the record type enum here, and the blank
            // placeholder rows in m_mthPerformSessionChanged put 100.
            DataColumn RecordType = new DataColumn("RecordType", typeof(int));
            p_dtbRecordTable.Columns.Add(RecordType);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");

            // With "" as default, rows added without values, such as the empty rows after a blank
            // placeholder, show empty date and time cells instead of DBNull.
            DataColumn RecordDate = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            RecordDate.DefaultValue = "";
            DataColumn RecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
            RecordTime.DefaultValue = "";
            //意识
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));
            //瞳孔左
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER1", typeof(clsDSTRichTextBoxValue));
            //瞳孔右
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER2", typeof(clsDSTRichTextBoxValue));
            //对光反应左
            p_dtbRecordTable.Columns.Add("PUPILLIGHT1", typeof(clsDSTRichTextBoxValue));
            //对光反应右
            p_dtbRecordTable.Columns.Add("PUPILLIGHT2", typeof(clsDSTRichTextBoxValue));
            //体温
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            //脉搏
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            //呼吸
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            //血压
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
            //血氧饱和度
            p_dtbRecordTable.Columns.Add("BLOODOXYGEN", typeof(clsDSTRichTextBoxValue));
            //入内容
            p_dtbRecordTable.Columns.Add("INCONTENT", typeof(clsDSTRichTextBoxValue));
            //入量
            p_dtbRecordTable.Columns.Add("INVOLUME", typeof(clsDSTRichTextBoxValue));
            //出内容
            p_dtbRecordTable.Columns.Add("OUTCONTENT", typeof(clsDSTRichTextBoxValue));
            //出颜色
            p_dtbRecordTable.Columns.Add("OUTCOLOR", typeof(clsDSTRichTextBoxValue));
            //出性状
            p_dtbRecordTable.Columns.Add("OUTXINZHUAN", typeof(clsDSTRichTextBoxValue));
            //出量
            p_dtbRecordTable.Columns.Add("OUTVOLUME", typeof(clsDSTRichTextBoxValue));
            //伤口疼痛
            p_dtbRecordTable.Columns.Add("WOUNDPAIN", typeof(clsDSTRichTextBoxValue));
            //伤口敷料
            p_dtbRecordTable.Columns.Add("WOUNDDRESS", typeof(clsDSTRichTextBoxValue));
            //腹部症状
            p_dtbRecordTable.Columns.Add("ABDOMINAL", typeof(clsDSTRichTextBoxValue));
            //体位
            p_dtbRecordTable.Columns.Add("POSTURE", typeof(clsDSTRichTextBoxValue));
            //自定义1
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));
            //自定义2
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));
            //特殊情况
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
            //签名
            DataColumn ExecuteSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            ExecuteSign.DefaultValue = "";
            // CreateUserID has no grid column style, so it is hidden but stays in slot 30, where
            // m_objGetRecordMainContent reads it back.
            p_dtbRecordTable.Columns.Add("CreateUserID");
            // SPECIAL cannot be edited in the grid; its cells are filled from the record's split
            // SPECIAL text during conversion.
            m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;

            m_mthSetControl(clmRecordDateofDay);
            m_mthSetControl(clmCreateTime);
            m_mthSetControl(m_dtcCONSCIOUS);
            m_mthSetControl(m_dtcPUPILDIAMETER1);
            m_mthSetControl(m_dtcPUPILDIAMETER2);
            m_mthSetControl(m_dtcPUPILLIGHT1);
            m_mthSetControl(m_dtcPUPILLIGHT2);
            m_mthSetControl(m_dtcTEMPERATURE);
            m_mthSetControl(m_dtcPULSE);
            m_mthSetControl(m_dtcBREATHING);
            m_mthSetControl(m_dtcBLOODPRESS);
            m_mthSetControl(m_dtcBLOODOXYGEN);
            m_mthSetControl(m_dtcINCONTENT);
            m_mthSetControl(m_dtcINVOLUME);
            m_mthSetControl(m_dtcOUTCONTENT);
            m_mthSetControl(m_dtcOUTCOLOR);
            m_mthSetControl(m_dtcOUTXINZHUAN);
            m_mthSetControl(m_dtcOUTVOLUME);
            m_mthSetControl(m_dtcWOUNDPAIN);
            m_mthSetControl(m_dtcWOUNDDRESS);
            m_mthSetControl(m_dtcABDOMINAL);
            m_mthSetControl(m_dtcPOSTURE);
            m_mthSetControl(m_dtcCUSTOM1);
            m_mthSetControl(m_dtcCUSTOM2);
            m_mthSetControl(m_dtcSPECIAL);
            m_mthSetControl(clmExecuteSign);

            // Header texts use \r\n to stack words into tall multi-line headers;
            // m_mthSetCustomColumn strips these breaks before showing a header for renaming.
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
            m_dtcINCONTENT.HeaderText = "  入\r\n\r\n  \r\n\r\n 内容";
            m_dtcINVOLUME.HeaderText = "  入\r\n\r\n  量\r\n\r\n  ml";
            m_dtcOUTCONTENT.HeaderText = "  出\r\n\r\n\r\n\r\n 内容";
            m_dtcOUTCOLOR.HeaderText = "  出\r\n\r\n\r\n\r\n 颜色";
            m_dtcOUTXINZHUAN.HeaderText = "  出\r\n\r\n\r\n\r\n 性状";
            m_dtcOUTVOLUME.HeaderText = "  出\r\n\r\n  量\r\n\r\n  ml";
            m_dtcWOUNDPAIN.HeaderText = "  伤\r\n  口\r\n  疼\r\n  痛\r\n\r\n";
            m_dtcWOUNDDRESS.HeaderText = "  伤\r\n  口\r\n  敷\r\n  料\r\n\r\n";
            m_dtcABDOMINAL.HeaderText = " 腹部\r\n\r\n\r\n\r\n 症状\r\n\r\n";
            m_dtcPOSTURE.HeaderText = "  体\r\n\r\n\r\n\r\n  位\r\n";
            // On first table setup these fields are still empty, so the custom headers stay blank
            // until record data or a rename fills them.
            m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
            m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";

            clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }

        /// <summary>
        /// With m_dtmPreRecordDate at MinValue, the first row of the next load shows its date and
        /// time unless its own record date is MinValue too.
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            m_dtmPreRecordDate = DateTime.MinValue;
            m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
        }
        /// <summary>
        /// Builds DST XML for a value that a later version of the same record changed, attributing
        /// it to the given modifier with black text on white; only the field blocks in
        /// m_objGetRecordsValueArr call it.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// Selects the records domain by the GeneralSurgeryNurseRecord records type.
        /// </summary>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            return new clsRecordsDomain(enmRecordsType.GeneralSurgeryNurseRecord);
        }

        /// <summary>
        /// Rebuilds a record key object from one grid row's values: slot 0 is parsed as create
        /// date, 2 as open date, 3 as modify date and 30 gives the creating user's ID, the slots
        /// m_objGetRecordsValueArr fills. Every record type gets a clsGeneralSurgeryNurseRecord_VO,
        /// since the default case is replaced below. DateTime.Parse throws if one of those slots is
        /// empty or not a date.
        /// </summary>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            clsTrackRecordContent objTrackMainContent = null;
            enmDiseaseTrackType recordType = (enmDiseaseTrackType)p_intRecordType;
            switch (recordType)
            {
                case enmDiseaseTrackType.GeneralSurgeryNurseRecord:    
                    objTrackMainContent = new clsGeneralSurgeryNurseRecord_VO();       
                    break;               
                default:
                    break;
            }
            if (objTrackMainContent == null)
            {
                objTrackMainContent = new clsGeneralSurgeryNurseRecord_VO();
            }          
            // Without a current patient it shows a message and returns null before any row value
            // is read.
            if (m_ObjCurrentEmrPatient != null)
            {
                objTrackMainContent.m_strInPatientID = m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            // The inpatient date is the HIS admission date, which m_mthPerformSessionChanged
            // copies from the selected session.
            objTrackMainContent.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmHISInDate;
            objTrackMainContent.m_dtmCreateDate = DateTime.Parse(p_objDataArr[0].ToString());
            objTrackMainContent.m_dtmOpenDate = DateTime.Parse(p_objDataArr[2].ToString());
            objTrackMainContent.m_dtmModifyDate = DateTime.Parse(p_objDataArr[3].ToString());
            // The cast needs slot 30 to hold a string; the first row of each shown version gets
            // m_strCreateUserID there.
            objTrackMainContent.m_strCreateUserID = (string)p_objDataArr[30];
            
            return objTrackMainContent;
        }

        private void frmGeneralSurgeryNurseRecord_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Maps a record type to its editing form; any type other than GeneralSurgeryNurseRecord
        /// gives null.
        /// </summary>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            enmDiseaseTrackType recordType = (enmDiseaseTrackType)p_intRecordType;
            switch (recordType)
            {               
                case enmDiseaseTrackType.GeneralSurgeryNurseRecord:                
                    return new frmGeneralSurgeryNurseRecord_Con();              
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// After the editing form closes with Yes, the whole session is reloaded instead of
        /// patching single rows, so versions, folding, colours and blank rows are all rebuilt.
        /// </summary>
        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// Removal also reloads the whole session; the type and create time play no part.
        /// </summary>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// Gets the editing form for the type, loads the current patient's record with that create
        /// time into it and shows it through the base with true as the third argument.
        /// </summary>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            frmDiseaseTrackBase objSubForm = m_frmGetRecordForm(p_intRecordType);
            objSubForm.m_mthSetDiseaseTrackInfo(m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            this.m_mthShowSubForm(objSubForm, p_intRecordType, true);
        }

        /// <summary>
        /// Empties the grid table (m_mthClearRecordInfo also resets m_dtmPreRecordDate) and blanks
        /// both custom headers; conversion sets them again only when a record carries a non-empty
        /// CUSTOM1_NAME.
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            m_dtgRecordDetail.CurrentRowIndex = 0;
            m_dtbRecords.Rows.Clear();
            m_mthClearRecordInfo();
            dtTempTable.Rows.Clear();
            m_dtcCUSTOM1.HeaderText = "";            
            m_dtcCUSTOM2.HeaderText = "";
        }

        /// <summary>
        /// The Append menu starts a new record of this form's type.
        /// </summary>
        private void mniAppend_Click(object sender, System.EventArgs e)
        {
            m_mthAddNewRecord(Convert.ToInt32(enmDiseaseTrackType.GeneralSurgeryNurseRecord));
        }

        /// <summary>
        /// Turns one data object into grid rows. A first pass splits each record's SPECIAL text and
        /// stores one listHelper entry per record, so currentDetail moves in step with the record
        /// index. A second pass walks the versions in array order, drops versions superseded within
        /// the merge interval, fills one object[31] per shown version and expands it into several
        /// rows for intake, output, signers and SPECIAL lines. Any exception shows its message and
        /// returns null, which the caller treats as no rows.
        /// </summary>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            try
            {
                ArrayList arrList = new ArrayList();
                ArrayList listHelper = new ArrayList();
                int intArrayCount = 0;
                int currentDetail = 0;
                bool isAdded = false;
                bool isFirstGroup = false;
                clsGeneralSurgeryNurseRecord_DataInfo p_objData = new clsGeneralSurgeryNurseRecord_DataInfo();
                // The cast throws for any other DataInfo type; the catch below turns that into a
                // message and a null result.
                p_objData = (clsGeneralSurgeryNurseRecord_DataInfo)p_objTransDataInfo;

                // Null only when both arrays are null; a null record array with details present
                // yields an empty result instead.
                if (p_objData.m_objRecordArr == null && p_objData.m_objDetailArr == null)
                {
                    return null;
                }
                if (p_objData.m_objRecordArr != null)
                {
                    string strText = "";
                    string strXml = "";
                    for (int i = 0; i < p_objData.m_objRecordArr.Length; i++)
                    {
                        clsGeneralSurgeryNurseRecord_VO drRecord = p_objData.m_objRecordArr[i];
                        object[] itemDetail = new object[3];
                        strText = drRecord.m_strSPECIAL_RIGHT;
                        strXml = drRecord.m_strSPECIAL_XML;
                        // Each record with a non-empty CUSTOM1_NAME overwrites the names, so the
                        // last one in array order sets both headers, CUSTOM2 included even when
                        // its own name is empty.
                        if (drRecord.m_strCUSTOM1_NAME != "")
                        {
                            m_strCustomColumn1 = drRecord.m_strCUSTOM1_NAME;
                            m_strCustomColumn2 = drRecord.m_strCUSTOM2_NAME;
                            m_mthSetCustomColumnName();     
                        }
                        string[] strRows;
                        string[] strXmls;
                        // Splits the SPECIAL text and its XML into parallel row arrays, passing 38
                        // as the split argument; the resulting row count is one of the inputs that
                        // decide how many grid rows the version needs.
                        ctlRichTextBox.m_mthSplitXmlByBytes(strText, strXml, 38, out strRows, out strXmls); 
                        itemDetail[0] = strRows;
                        itemDetail[1] = strXmls;
                        // Entry layout: [0] text rows, [1] XML rows, [2] row count; later code
                        // reads [0] and [1] with the same row index j.
                        itemDetail[2] = strRows.Length;
                        listHelper.Add(itemDetail);
                    }
                }
                if (p_objData.m_objRecordArr != null)
                {
                    // intArrayCount stays 0 when the record array is null, so the main loop does
                    // not run.
                    intArrayCount = p_objData.m_objRecordArr.Length;
                }
                int intSafeInterval = 0;
                try
                {
                    // The merge interval in hours comes from system setting "3001" for the current
                    // hjalriria. If the lookup or the int.Parse throws, 6 is used.
                    intSafeInterval = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intSafeInterval = 6;
                }
                // One pass per version in array order; folding and red marking look only at the
                // immediate neighbours i-1 and i+1.
                for (int i = 0; i < intArrayCount; i++)
                {
                    isAdded = false;
                    // Each row is a fresh object[31]; slots left null become empty cells.
                    object[] objValueArr = new object[31];
                    objCurrent = p_objData.m_objRecordArr[i];
                    // For the last version objNextRecord is a new, empty VO rather than null, so
                    // the neighbour tests below run against its default field values instead of
                    // being skipped.
                    clsGeneralSurgeryNurseRecord_VO objNextRecord = new clsGeneralSurgeryNurseRecord_VO();
                    if (i < intArrayCount - 1)
                    {
                        objNextRecord = p_objData.m_objRecordArr[i + 1];
                    }
                    clsGeneralSurgeryNurseRecord_VO objPreRecord = null;
                    if (i > 0)
                    {
                        objPreRecord = p_objData.m_objRecordArr[i - 1];
                    }
                    // Fold test: the next version has the same create and open dates, was modified
                    // by the user who created this one, and was modified less than intSafeInterval
                    // whole hours later. With 6: 08:00 then 13:30 is 5.5 hours, cast to 5, so this
                    // version is dropped; 08:00 then 14:10 is 6.17, cast to 6, so both are shown.
                    // A negative gap also counts as below the interval.
                    if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan ts = objNextRecord.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)ts.TotalHours < intSafeInterval)
                        {
                            // isFirstGroup stays true until the next shown version has been
                            // built. It is part of every red-marking test below.
                            isFirstGroup = true;
                            currentDetail++;
                            continue;
                        }
                    }
                    // The header slots are filled only when the version has a create date;
                    // otherwise the row carries field values alone.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        objValueArr[0] = objCurrent.m_dtmRecordDate;
                        objValueArr[1] = enmDiseaseTrackType.GeneralSurgeryNurseRecord;
                        objValueArr[2] = objCurrent.m_dtmOpenDate;
                        objValueArr[3] = objCurrent.m_dtmModifyDate;
                        objValueArr[30] = objCurrent.m_strCreateUserID;
                        
                        // Date and time are tested separately: the date slot is filled when the
                        // day differs from the previous shown version's day, the time slot when
                        // the full timestamp differs. Versions at 08:00 and 10:00 on one day show
                        // the date once and both times; a second version with an identical
                        // timestamp shows neither.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            objValueArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objValueArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }                      
                    }
                    // Each following block treats one observation field the same way and writes
                    // slots 6 to 15, then 22 to 27; the intake and output slots 16-21 and SPECIAL
                    // slot 28 are filled per row further down.
                    bool isColor = false;
                    {
                        string strText = objCurrent.m_strCONSCIOUS_RIGHT;
                        string strXml = "<root />";
                        // When the next version of the same record holds a different value for
                        // this field, the shown value gets DST XML naming this version's modifier;
                        // otherwise it keeps the plain <root /> XML.
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        // Red text: the previous element is a version of the same record whose
                        // value for this field was empty, and that previous element was not
                        // folded. A field left blank in one shown version and filled in the next
                        // one therefore shows red.
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strCONSCIOUS_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        // isColor is cleared after use so the next field's block starts without
                        // red.
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[6] = MyColValue;
                    }
                    {
                        // Each field is tested on its own, so one version can have some cells red,
                        // some with DST XML and the rest plain.
                        string strText = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strPUPILDIAMETER1_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[7] = MyColValue;
                    }
                    {
                        string strText = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strPUPILDIAMETER2_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[8] = MyColValue;
                    }
                    {
                        string strText = objCurrent.m_strPUPILLIGHT1_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strPUPILLIGHT1_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[9] = MyColValue;
                    }
                    {
                        string strText = objCurrent.m_strPUPILLIGHT2_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strPUPILLIGHT2_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[10] = MyColValue;
                    }
                    {
                        // Values are compared as strings, so 36.5 and 36.50 count as a change and
                        // get DST XML.
                        string strText = objCurrent.m_strTEMPERATURE_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strTEMPERATURE_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[11] = MyColValue;
                    }
                    {
                        string strText = objCurrent.m_strPULSE_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strPULSE_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[12] = MyColValue;
                    }
                    {
                        string strText = objCurrent.m_strBREATHING_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strBREATHING_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[13] = MyColValue;
                    }
                    {
                        string strText = objCurrent.m_strBLOODPRESS_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strBLOODPRESS_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[14] = MyColValue;
                    }
                    {
                        string strText = objCurrent.m_strBLOODOXYGEN_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strBLOODOXYGEN_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[15] = MyColValue;
                    }
                    {
                        // Slot 22 follows slot 15 because slots 16-21 are left for the intake and
                        // output cells filled per row below.
                        string strText = objCurrent.m_strWOUNDPAIN_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strWOUNDPAIN_RIGHT != objCurrent.m_strWOUNDPAIN_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strWOUNDPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strWOUNDPAIN_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[22] = MyColValue;
                    }
                    {
                        string strText = objCurrent.m_strWOUNDDRESS_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strWOUNDDRESS_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[23] = MyColValue;
                    }                    
                    {
                        string strText = objCurrent.m_strABDOMINAL_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strABDOMINAL_RIGHT != objCurrent.m_strABDOMINAL_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strABDOMINAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strABDOMINAL_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[24] = MyColValue;
                    }
                    {
                        string strText = objCurrent.m_strPOSTURE_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strPOSTURE_RIGHT != objCurrent.m_strPOSTURE_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strPOSTURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strPOSTURE_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[25] = MyColValue;
                    }
                    {
                        // CUSTOM1 and CUSTOM2 values go to slots 26 and 27, under whatever header
                        // names were last set from record data or a rename.
                        string strText = objCurrent.m_strCUSTOM1_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strCUSTOM1_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[26] = MyColValue;
                    }
                    {
                        string strText = objCurrent.m_strCUSTOM2_RIGHT;
                        string strXml = "<root />";
                        if (objNextRecord != null
                        && objNextRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextRecord.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        if (objPreRecord != null
                            && objPreRecord.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objPreRecord.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreRecord.m_strCUSTOM2_RIGHT)
                            && !isFirstGroup)
                        {
                            isColor = true;
                        }
                        clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                        MyColValue.m_strText = strText;
                        MyColValue.m_strDSTXml = strXml;
                        if (isColor)
                        {
                            MyColValue.m_clrTextColor = System.Drawing.Color.Red;
                            isColor = false;
                        }
                        objValueArr[27] = MyColValue;
                    }

                    // This loop body always ends in break, so it handles at most one detail entry
                    // per record. A folded record has already moved currentDetail past its entry.
                    while (currentDetail < listHelper.Count)
                    {
                        // Intake and output XML are parsed into item arrays; a null result (empty
                        // text or no items) counts as zero items in the row count below.
                        frmGeneralSurgeryNurseRecord.InOrOutItem[] aInItems = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        frmGeneralSurgeryNurseRecord.InOrOutItem[] aOutItems = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                        
                        // Row count is the largest of intake items, output items, signers and
                        // SPECIAL lines. With 2 intake items, 3 output items, 1 signer and 4
                        // SPECIAL lines the version gets 4 rows: rows 0-1 carry intake cells, 0-2
                        // output cells, 0-3 one SPECIAL line each. If all four counts are 0 no row
                        // is added, but the version still becomes the date reference below.
                        for (int j = 0; j < Math.Max(Math.Max(Math.Max(aInItems == null ? 0 : aInItems.Length, aOutItems == null ? 0 : aOutItems.Length), objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length), ((string[])((object[])listHelper[currentDetail])[0]).Length); j++)
                        {
                            // Intake cells: name to slot 16 and amount to slot 17, for rows inside
                            // the intake list.
                            if (aInItems != null && aInItems.Length > 0 && j < aInItems.Length)
                            {                               
                                {
                                    string strText = aInItems[j].Name;
                                    string strXml = "<root />";
                                    clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                                    MyColValue.m_strText = strText;
                                    MyColValue.m_strDSTXml = strXml;
                                    objValueArr[16] = MyColValue;
                                }
                                {
                                    string strText = aInItems[j].Amount;
                                    string strXml = "<root />";
                                    clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                                    MyColValue.m_strText = strText;
                                    MyColValue.m_strDSTXml = strXml;
                                    objValueArr[17] = MyColValue;
                                }                            
                            }
                            // Output cells: name, colour, XINZHUAN and amount go to slots 18-21.
                            if (aOutItems != null && aOutItems.Length > 0 && j < aOutItems.Length)
                            { 
                                {
                                    string strText = aOutItems[j].Name;
                                    string strXml = "<root />";
                                    clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                                    MyColValue.m_strText = strText;
                                    MyColValue.m_strDSTXml = strXml;
                                    objValueArr[18] = MyColValue;
                                }
                                {
                                    string strText = aOutItems[j].Color;
                                    string strXml = "<root />";
                                    clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                                    MyColValue.m_strText = strText;
                                    MyColValue.m_strDSTXml = strXml;
                                    objValueArr[19] = MyColValue;
                                }
                                {
                                    string strText = aOutItems[j].XinZhuan;
                                    string strXml = "<root />";
                                    clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                                    MyColValue.m_strText = strText;
                                    MyColValue.m_strDSTXml = strXml;
                                    objValueArr[20] = MyColValue;
                                }
                                {
                                    string strText = aOutItems[j].Amount;
                                    string strXml = "<root />";
                                    clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                                    MyColValue.m_strText = strText;
                                    MyColValue.m_strDSTXml = strXml;
                                    objValueArr[21] = MyColValue;
                                }                               
                            }
                            // Only the version's first row gets the first signer's last name in
                            // slot 29; later rows leave the signature empty even when there are
                            // more signers.
                            sign++;
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                objValueArr[29] = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                            }
                            // Row j takes line j of this version's SPECIAL text and the matching
                            // XML line.
                            if (j < ((string[])((object[])listHelper[currentDetail])[0]).Length)
                            {
                                {
                                    string strText = ((string[])((object[])listHelper[currentDetail])[0])[j];
                                    string strXml = ((string[])((object[])listHelper[currentDetail])[1])[j];
                                    clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
                                    MyColValue.m_strText = strText;
                                    MyColValue.m_strDSTXml = strXml;
                                    objValueArr[28] = MyColValue;
                                }                               
                            }
                            // The first row added carries the dates and observation cells; the
                            // fresh array below gives later rows only their per-row cells.
                            arrList.Add(objValueArr);

                            objValueArr = new object[31];
                        }
                        // Reset so the next version's first row again gets its signer.
                        sign = 0;
                       
                        // This version's record time becomes the reference for hiding the next
                        // version's date and time.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        currentDetail++;
                        isAdded = true;
                        break;
                    }
                    if (!isAdded && currentDetail == listHelper.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            objValueArr[4] = null; //日期隐藏
                        }
                        int iLength = (objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length);
                        for (int iSigner = 0; iSigner < iLength; iSigner++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {
                                    objValueArr[29] = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                }
                            }
                            arrList.Add(objValueArr);
                            objValueArr = new object[31];
                        }                        
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                    isFirstGroup = false;
                }

                int j1 = 0;
                while (listHelper != null && ( currentDetail < listHelper.Count && listHelper.Count > 0))
                {
                    if (j1 < ((string[])((object[])listHelper[currentDetail])[0]).Length)
                    {
                        for (int j = j1; j < ((string[])((object[])listHelper[currentDetail])[0]).Length; j++)
                        {
                            object[] objValueArrHelper = new object[31];
                            m_mthSetOtherDetail((object[])listHelper[currentDetail], currentDetail, j, null, out objValueArrHelper);
                            if (j == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objValueArrHelper[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objValueArrHelper[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        currentDetail++;
                        j1 = 0;
                    }
                }

                // Copies the collected rows into the jagged array the caller loads row by row; an
                // empty list gives a zero-length array, not null.
                object[][] objResultValueArr = new object[arrList.Count][];
                for (int i = 0; i < arrList.Count; i++)
                {
                    objResultValueArr[i] = (object[])arrList[i];
                }
                return objResultValueArr;
            }
            catch (System.Exception ex)
            {
                // The error is shown and swallowed; the caller gets null and adds no rows for this
                // data object.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return null;               
            }                      
        }

        /// <summary>
        /// Builds a row whose only filled slot is 28, holding line intRowOfCurrentDetail of one
        /// listHelper entry with its XML.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsGeneralSurgeryNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[31];
            string strText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue MyColValue = new clsDSTRichTextBoxValue();
            MyColValue.m_strText = strText;
            MyColValue.m_strDSTXml = strXml;
            
            objOtherDetail[28] = MyColValue;
        }


        /// <summary>
        /// Only reacts while a patient is loaded, because a rename is saved under that patient's
        /// register ID.
        /// </summary>
        private void m_dtgRecordDetail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_ObjCurrentEmrPatient == null)
            {
                return;
            }
            // A left double-click is recognised from the Clicks count of the mouse-down event.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                DataGrid.HitTestInfo MyHit = m_dtgRecordDetail.HitTest(e.X, e.Y);
                // In the column-style order set in InitializeComponent, index 22 is the CUSTOM1
                // style and 23 the CUSTOM2 style.
                if (MyHit.Column == 22 || MyHit.Column == 23)
                {
                    m_strTempColumnName = "";
                    m_mthSetCustomColumn(MyHit.Column);
                }
            }
        }
        /// <summary>
        /// Reads the clicked column's header from the grid's first table style, strips the \r\n
        /// breaks added by wrapping, and offers the flat name in the rename dialog. Only
        /// DialogResult.Yes goes on; the new name is then wrapped, saved and applied to that
        /// column's header.
        /// </summary>
        private void m_mthSetCustomColumn(int p_intColumn)
        {
            string strColumnName = m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText;
            strColumnName = strColumnName.Replace("\r\n", "");            
            frmSetCustomDataGridColumn frmSetCustomDataGridColumn = new frmSetCustomDataGridColumn(strColumnName);
            m_strTempColumnName = "";
            if (frmSetCustomDataGridColumn.ShowDialog() == DialogResult.Yes)
            {
                m_strTempColumnName = frmSetCustomDataGridColumn.m_StrSetName;
            }
            else
            {
                return;
            }
            if (p_intColumn == 22)
            {
                // The field is passed by ref so the save method writes the wrapped header text
                // straight into m_strCustomColumn1, which the print tool later receives.
                m_mthSaveColumnNameToDB("CUSTOM1_NAME", ref m_strCustomColumn1);   
                m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            }
            if (p_intColumn == 23)
            {
                m_mthSaveColumnNameToDB("CUSTOM2_NAME", ref m_strCustomColumn2);
                m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
            }
        }
        /// <summary>
        /// Wraps the name held in m_strTempColumnName into a multi-line header, writes it to
        /// p_strColumnName, and stores it per hjalriria and register ID. m_strTempColumnName is
        /// consumed by the wrap. An empty name stores an empty header.
        /// </summary>
        private void m_mthSaveColumnNameToDB(string p_strColumnIndex, ref string p_strColumnName)
        {
            // The output starts empty, so the old header text is fully replaced.
            p_strColumnName = "";
            // A new service proxy is created for every save.
            Inf_clsGeneralSurgeryNurseRecord_Service_Modify Inf_clsGeneralSurgeryNurseRecord_Service_Modify = clsServiceProxyFactory.Create<Inf_clsGeneralSurgeryNurseRecord_Service_Modify>();

            if (m_strTempColumnName != "")
            {
                int intLen = m_strTempColumnName.Length;
                // Names longer than 3 characters are cut into 3-character lines while more than 3
                // characters would remain, so the last line holds 4 to 6: ABCDEFGH becomes
                // ABC\r\nDEFGH, ABCDEFGHIJ becomes ABC\r\nDEF\r\nGHIJ, and ABCD stays on one line.
                if (intLen > 3)
                {
                    while (m_strTempColumnName.Substring(3).Length > 3)
                    {
                        p_strColumnName += m_strTempColumnName.Substring(0, 3) + "\r\n";
                        m_strTempColumnName = m_strTempColumnName.Substring(3);
                    }
                    p_strColumnName += m_strTempColumnName;
                }
                else
                {
                    // Names of 1 to 3 characters put each character on its own line after a
                    // leading break, so AB becomes \r\nA\r\nB.
                    for (int i = 0; i < intLen; i++)
                    {
                        p_strColumnName += "\r\n" + m_strTempColumnName[i];
                    }
                }
            }            
            // Stores the wrapped text under the current hjalriria ID, the patient's register ID
            // and the column key, CUSTOM1_NAME or CUSTOM2_NAME.
            Inf_clsGeneralSurgeryNurseRecord_Service_Modify.m_lngSetCustomColumnName(
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                m_ObjCurrentEmrPatient.m_strREGISTERID_CHR,
                p_strColumnIndex,
                p_strColumnName);
        }

        /// <summary>
        /// Copies both stored names to the headers; conversion calls it when a record supplies
        /// custom names.
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            m_dtcCUSTOM2.HeaderText = m_strCustomColumn2; 
        }
        /// <summary>
        /// Reloads the grid for the chosen session: clear, update the patient from the session,
        /// check read permission, fetch and sort the data objects, then for each one add its blank
        /// placeholder rows followed by its converted rows. If nothing was loaded, a new record is
        /// started unless m_blnIfNewDeletedRecord is set.
        /// </summary>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            clsTransDataInfo[] objTransDataInfo = null;
            long lngRes = 0;
            try
            {
                if (m_dtgRecordDetail != null)
                {
                    // Clearing first also resets m_dtmPreRecordDate and the custom headers, so the
                    // new load starts fresh.
                    m_mthClearPatientRecordInfo();
                }
                if (p_objSelectedSession == null || m_ObjCurrentEmrPatient == null)
                {
                    return;
                }
                m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);                
                // The patient object is updated from the session before anything reads it; the
                // register ID set here is used by the blank-row lookup and by custom column saves.
                m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;       
                m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
                m_mthIsReadOnly();
                // Archived records the user may not read stop the load after the message, leaving
                // the grid empty.
                if (!m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }

                lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out objTransDataInfo);

                // A non-positive result or no data returns with an empty grid, before the
                // automatic new record at the end is reached.
                if (lngRes <= 0 || objTransDataInfo == null)
                {
                    return;
                }
                // The sort order fixes the order of record blocks and blank rows in the grid, and
                // the date hiding in m_objGetRecordsValueArr runs across blocks in that order.
                m_mthSortTransData(ref objTransDataInfo);

                clsDiseaseTrackAddBlankDomain objDiseaseTrackAddBlankDomain = new clsDiseaseTrackAddBlankDomain();
                DataTable dtbBlankRecordTable = null;
                // Blank rows are read once for the register ID; a null or empty table skips the
                // placeholder step.
                lngRes = objDiseaseTrackAddBlankDomain.m_lngGetBlankRecordContent(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out dtbBlankRecordTable);
                {
                    object[][] objValueArr;
                    for (int l = 0; l < objTransDataInfo.Length; l++)
                    {
                        // The blank table is scanned for every data object, before that object's
                        // own rows are added.
                        if (dtbBlankRecordTable != null && dtbBlankRecordTable.Rows.Count > 0)
                        {
                            foreach (DataRow row in dtbBlankRecordTable.Rows)
                            {
                                if (objTransDataInfo[l].m_objRecordContent != null)
                                {
                                    // A blank entry belongs before a data object when both open
                                    // dates match to the second after formatting as yyyy-MM-dd
                                    // HH:mm:ss. The match adds a row with 100 in the RecordType
                                    // slot and row[2] in the OpenDate slot, then row[3] minus 1
                                    // empty rows, so row[3] = 3 gives three rows in all; break
                                    // stops after the first match.
                                    if (objTransDataInfo[l].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(row["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                    {
                                        object[] objTempCol = new object[5];
                                        objTempCol[1] = 100;
                                        objTempCol[2] = row[2].ToString();
                                        m_dtbRecords.Rows.Add(objTempCol);
                                        for (int k = 0; k < int.Parse(row[3].ToString()) - 1; k++)
                                        {
                                            m_dtbRecords.Rows.Add();
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        if (l == 0)
                        {
                            clsGeneralSurgeryNurseRecord_DataInfo objWaigeRecord = (clsGeneralSurgeryNurseRecord_DataInfo)objTransDataInfo[0];
                            if (objWaigeRecord != null && objWaigeRecord.m_objRecordArr != null)
                            {
                                clsGeneralSurgeryNurseRecord_VO objM_RecordTrackContent = objWaigeRecord.m_objRecordArr[0];
                            }
                        }
                        // Each data object's converted rows are appended after any placeholder
                        // rows added for it.
                        objValueArr = m_objGetRecordsValueArr(objTransDataInfo[l]);
                        if (objValueArr != null)
                        {
                            // BeginLoadData and EndLoadData suspend notifications, index upkeep
                            // and constraints while rows load; LoadDataRow with true accepts each
                            // row so it is not left as a pending change.
                            m_dtbRecords.BeginLoadData();
                            for (int i = 0; i < objValueArr.Length; i++)
                            {
                                m_dtbRecords.LoadDataRow(objValueArr[i], true);
                            }
                            m_dtbRecords.EndLoadData();
                            // Scrolls the grid to the last row after each data object is loaded.
                            this.m_dtgRecordDetail.EnsureVisible((m_dtbRecords.Rows.Count - 1));
                        }
                    }
                }

                if (m_dtbRecords.Rows.Count == 0 && !m_blnIfNewDeletedRecord)
                {
                    m_mthAutoAddNewRecord();
                }
            }
            catch (System.Exception ex)
            {
                // Any exception shows its message and stack trace; rows loaded before it stay in
                // the grid.
                System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }


        #region 打印
        /// <summary>
        /// 普通外科护理记录单
        /// 开始打印
        /// </summary>
        protected override void m_mthStartPrint() {
            // Forces landscape on the document's default page settings, creating them if absent,
            // before the base printing runs; the base print is called even when this setup fails.
            try
            {
                if (m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    m_pdcPrintDocument.DefaultPageSettings = new System.Drawing.Printing.PageSettings();
                }
                //外科护理记录单横着打印
                m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
            }
            catch (System.Exception ex)
            {
                // A missing printer is recognised only by the exception message containing "No
                // Printers installed"; any other error shows its message as is.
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
        /// 普通外科护理记录单 打印
        /// </summary>
        protected override infPrintRecord m_objGetPrintTool()
        {
            // The print tool gets the current wrapped custom header texts, \r\n breaks included.
            string p_strColumnName1 = m_strCustomColumn1;
            string p_strColumnName2 = m_strCustomColumn2;
            return new clsGeneralSurgeryNurseRecord_PrintTool(p_strColumnName1, p_strColumnName2);
        }

        #endregion


        private void m_dtgRecordDetail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // Whenever the current cell moves, the whole row is selected so the highlight follows
            // the row.
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
        }
        /// <summary>
        /// Serialises a ListView into repeated elements named by p_strType in upper case, each
        /// holding NAME and AMOUNT and, unless the list is named m_lsvIntakeInfo, COLOR and
        /// XINZHUAN between them; this is the layout m_suSplitXML reads. Subitems are read in
        /// order: name, then colour and XINZHUAN for non-intake lists, then amount. A null or empty
        /// list, or one with fewer than two columns, gives "".
        /// </summary>
        private string m_strGetXML(ListView p_lsvInfo, string p_strType)
        {
            if (p_lsvInfo == null || p_lsvInfo.Items.Count == 0 || p_lsvInfo.Columns.Count < 2)
            {
                return string.Empty;
            }
            bool IsIn = false;
            // The list's Name picks the layout, so any list not named m_lsvIntakeInfo needs four
            // subitems per item.
            if (p_lsvInfo.Name == "m_lsvIntakeInfo")
            {
                IsIn = true;
            }

            StringBuilder sbReturnXml = new StringBuilder(20);

            int intOtherShowIndex = 0;
            for (int i = 0; i < p_lsvInfo.Items.Count; i++)
            {
                intOtherShowIndex = 0;

                sbReturnXml.Append("<");
                sbReturnXml.Append(p_strType.ToUpper());
                sbReturnXml.Append(">");

                sbReturnXml.Append("<NAME>");
                sbReturnXml.Append(p_lsvInfo.Items[i].SubItems[intOtherShowIndex].Text);
                sbReturnXml.Append("</NAME>");
                intOtherShowIndex++;
                if (!IsIn)
                {
                    sbReturnXml.Append("<COLOR>");
                    sbReturnXml.Append(p_lsvInfo.Items[i].SubItems[intOtherShowIndex].Text);
                    sbReturnXml.Append("</COLOR>");
                    intOtherShowIndex++;
                }
                if (!IsIn)
                {
                    sbReturnXml.Append("<XINZHUAN>");
                    sbReturnXml.Append(p_lsvInfo.Items[i].SubItems[intOtherShowIndex].Text);
                    sbReturnXml.Append("</XINZHUAN>");
                    intOtherShowIndex++;
                }
                sbReturnXml.Append("<AMOUNT>");
                sbReturnXml.Append(p_lsvInfo.Items[i].SubItems[intOtherShowIndex].Text);
                sbReturnXml.Append("</AMOUNT>");

                sbReturnXml.Append("</");
                sbReturnXml.Append(p_strType.ToUpper());
                sbReturnXml.Append(">");
            }
            return sbReturnXml.ToString();
        }
        /// <summary>
        /// One intake or output line as parsed from XML; intake items leave Color and XinZhuan
        /// null.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
            public string Color;
            public string XinZhuan;
        }
        /// <summary>
        /// Reads the XML fragment element by element: NAME starts a new item, COLOR and XINZHUAN
        /// fill it, and AMOUNT appends it, so an item without AMOUNT is dropped and wrapping
        /// element names are ignored. Returns null for null or empty input or when no AMOUNT was
        /// found.
        /// </summary>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            InOrOutItem[] p_saReturnItems = null;
            if (string.IsNullOrEmpty(p_strXML)) return null;
            // Parsing in Element context lets the text hold several top-level elements, as
            // m_strGetXML writes one per item.
            XmlParserContext xmlPContext = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.Unicode);
            XmlTextReader xmlReader = new XmlTextReader(p_strXML, XmlNodeType.Element, xmlPContext);
            xmlReader.WhitespaceHandling = WhitespaceHandling.None;
            // With no XmlResolver, external references in the text are not resolved.
            xmlReader.XmlResolver = null;
            System.Collections.Generic.List<InOrOutItem> l_alValues = new System.Collections.Generic.List<InOrOutItem>();
            InOrOutItem l_objValue = new InOrOutItem();
            while (xmlReader.Read())
            {
                XmlNodeType nType = xmlReader.NodeType;
                if (nType == XmlNodeType.Element)
                {
                    if (xmlReader.Name == "NAME")
                    {
                        l_objValue = new InOrOutItem();
                        // ReadString returns the element's text content and moves the reader past
                        // it.
                        l_objValue.Name = xmlReader.ReadString();
                    }
                    else if (xmlReader.Name == "COLOR")
                    {
                        l_objValue.Color = xmlReader.ReadString();
                    }
                    else if (xmlReader.Name == "XINZHUAN")
                    {
                        l_objValue.XinZhuan = xmlReader.ReadString();
                    }
                    else if (xmlReader.Name == "AMOUNT")
                    {
                        l_objValue.Amount = xmlReader.ReadString();
                        // InOrOutItem is a struct, so Add stores a copy; a later AMOUNT without a
                        // new NAME appends another copy with the same name and the new amount.
                        l_alValues.Add(l_objValue);
                    }
                }
            }
            if (l_alValues.Count > 0)
            {
                p_saReturnItems = l_alValues.ToArray();
            }
            return p_saReturnItems;
        }
    }
}
