/*
 * Shows and prints a row-per-entry nursing sheet for the current patient through frmRecordsBase
 * overrides. On a session change m_mthPerformSessionChanged empties the grid and the print
 * buffers, fetches and sorts the stored transfer items, and inserts blank placeholder rows whose
 * open date matches an item. It then loads into m_dtbRecords the 30-slot rows that
 * m_objGetRecordsValueArr builds for each item. That conversion hides revisions of one record
 * saved close together, colours fields that were empty in the previous revision, and splits
 * DISRECORD text over several rows. Its output also collects in RecordsArr and arlCustom, which
 * m_lngSubPrint turns into report tables; edits and deletions reload the whole session.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Nurse.Special.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Control;

using jalmeDor.Base.Global.Data;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// Everything shown per row comes from one slot array of 30 entries whose order is fixed by
    /// m_mthInitDataTable. The conversion, the record-content parser and the printer all index into
    /// it by number, so a column cannot be moved in one of these places alone.
    /// </summary>
    public class frmGastNurse : frmRecordsBase
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Bound to RecordDateofDay, slot 4 of a row array, which holds the record date as
        /// yyyy-MM-dd text and stays empty on DISRECORD continuation rows.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
        /// <summary>
        /// Bound to the RecordTime column, slot 5, which holds the record time as HH:mm text when
        /// the conversion writes it.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// Each m_dtc column renders a clsDSTRichTextBoxValue cell. In the row arrays TEMPERATURE
        /// sits in slot 6, and the following fields keep this declaration order through DISRECORD
        /// in slot 27.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPULSE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBREATHING;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTNBLOOD;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTNIQUID;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcORAL;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcURINE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcNASOTUBE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSHIT;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcYINLIU;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcFUTONG;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPAIN;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcDRESSING;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcABDOMINAL;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPAIQI;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcINOXYGEN;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM3;
        /// <summary>
        /// The one wide DST column, 250 pixels against 50 for the others. m_mthInitDataTable makes
        /// its editor read-only, and its text is spread over one grid row per split piece.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcDISRECORD;
        /// <summary>
        /// Maps to ExecuseSign, spelled that way in m_mthInitDataTable and in the print table as
        /// well, so the binding holds only while all three spellings match. It shows the signer
        /// surnames from slot 28.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;
        /// <summary>
        /// A separate table named RecordDetail that is emptied whenever the patient's records are
        /// cleared; the grid binds m_dtbRecords, not this table.
        /// </summary>
        private DataTable dtTempTable;
        /// <summary>
        /// Reference time for deciding whether a row shows its day and time text.
        /// m_mthClearRecordInfo resets it to DateTime.MinValue, and any real record date differs
        /// from that.
        /// </summary>
        private DateTime m_dtmPreRecordDate;

        #region 构造函数
        public frmGastNurse()
        {
            // Runs first, so the sizes set below replace the designer's grid size of 800x561 and
            // the form dimensions it set.
            InitializeComponent();
            // Named RecordDetail; m_mthClearPatientRecordInfo empties its rows each time the
            // patient's records are cleared.
            dtTempTable = new DataTable("RecordDetail");
            this.Size = new Size(816, 544);
            this.m_dtgRecordDetail.Size = new Size(793, 500);
        }
        #endregion

        /// <summary>
        /// Releases the designer container if one was created, then lets the base form dispose its
        /// own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates the 25 column styles and adds them to dgtsStyles in the same
        /// order as the table columns of m_mthInitDataTable, and binds each style by MappingName.
        /// It binds the grid to m_dtbRecords and wires CurrentCellChanged and the append menu item.
        /// Every DST column gets the same font with m_BlnGobleSet on and m_BlnUnderLineDST off, so
        /// they render alike and differ only in width.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVesselShrinkRecord));
            this.clmRecordDateofDay = new System.Windows.Forms.DataGridTextBoxColumn();
            this.clmCreateTime = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcTEMPERATURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPULSE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBREATHING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOODPRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCONSCIOUS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTNBLOOD = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTNIQUID = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcORAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcURINE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcNASOTUBE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSHIT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcYINLIU = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcFUTONG = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcDRESSING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcABDOMINAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPAIQI = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINOXYGEN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM3 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcDISRECORD = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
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
            this.m_dtcTEMPERATURE,
            this.m_dtcPULSE,
            this.m_dtcBREATHING,
            this.m_dtcBLOODPRESS,
            this.m_dtcCONSCIOUS,
            this.m_dtcTNBLOOD,
            this.m_dtcTNIQUID,
            this.m_dtcORAL,
            this.m_dtcURINE,
            this.m_dtcNASOTUBE,
            this.m_dtcSHIT,
            this.m_dtcYINLIU,
            this.m_dtcFUTONG,
            this.m_dtcPAIN,
            this.m_dtcDRESSING,
            this.m_dtcABDOMINAL,
            this.m_dtcPAIQI,
            this.m_dtcINOXYGEN,
            this.m_dtcCUSTOM1,
            this.m_dtcCUSTOM2,
            this.m_dtcCUSTOM3,
            this.m_dtcDISRECORD,
            this.clmExecuteSign});
            // 
            // m_dtgRecordDetail
            // 
            this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Silver;
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(10, 73);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(800, 561);
            this.m_dtgRecordDetail.CurrentCellChanged += new System.EventHandler(this.m_dtgRecordDetail_CurrentCellChanged);
            // 
            // mniAppend
            // 
            this.mniAppend.Click += new System.EventHandler(this.mniAppend_Click);
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Enabled = false;
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(153, 269);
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
            // m_dtcCONSCIOUS
            // 
            this.m_dtcCONSCIOUS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCONSCIOUS.m_BlnGobleSet = true;
            this.m_dtcCONSCIOUS.m_BlnUnderLineDST = false;
            this.m_dtcCONSCIOUS.MappingName = "CONSCIOUS";
            this.m_dtcCONSCIOUS.Width = 50;
            // 
            // m_dtcTNBLOOD
            // 
            this.m_dtcTNBLOOD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcTNBLOOD.m_BlnGobleSet = true;
            this.m_dtcTNBLOOD.m_BlnUnderLineDST = false;
            this.m_dtcTNBLOOD.MappingName = "TNBLOOD";
            this.m_dtcTNBLOOD.Width = 50;
            // 
            // m_dtcTNIQUID
            // 
            this.m_dtcTNIQUID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcTNIQUID.m_BlnGobleSet = true;
            this.m_dtcTNIQUID.m_BlnUnderLineDST = false;
            this.m_dtcTNIQUID.MappingName = "TNIQUID";
            this.m_dtcTNIQUID.Width = 50;
            // 
            // m_dtcORAL
            // 
            this.m_dtcORAL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcORAL.m_BlnGobleSet = true;
            this.m_dtcORAL.m_BlnUnderLineDST = false;
            this.m_dtcORAL.MappingName = "ORAL";
            this.m_dtcORAL.Width = 50;
            // 
            // m_dtcURINE
            // 
            this.m_dtcURINE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcURINE.m_BlnGobleSet = true;
            this.m_dtcURINE.m_BlnUnderLineDST = false;
            this.m_dtcURINE.MappingName = "URINE";
            this.m_dtcURINE.Width = 50;
            // 
            // m_dtcNASOTUBE
            // 
            this.m_dtcNASOTUBE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcNASOTUBE.m_BlnGobleSet = true;
            this.m_dtcNASOTUBE.m_BlnUnderLineDST = false;
            this.m_dtcNASOTUBE.MappingName = "NASOTUBE";
            this.m_dtcNASOTUBE.Width = 50;
            // 
            // m_dtcSHIT
            // 
            this.m_dtcSHIT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSHIT.m_BlnGobleSet = true;
            this.m_dtcSHIT.m_BlnUnderLineDST = false;
            this.m_dtcSHIT.MappingName = "SHIT";
            this.m_dtcSHIT.Width = 50;
            // 
            // m_dtcYINLIU
            // 
            this.m_dtcYINLIU.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcYINLIU.m_BlnGobleSet = true;
            this.m_dtcYINLIU.m_BlnUnderLineDST = false;
            this.m_dtcYINLIU.MappingName = "YINLIU";
            this.m_dtcYINLIU.Width = 50;
            // 
            // m_dtcFUTONG
            // 
            this.m_dtcFUTONG.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcFUTONG.m_BlnGobleSet = true;
            this.m_dtcFUTONG.m_BlnUnderLineDST = false;
            this.m_dtcFUTONG.MappingName = "FUTONG";
            this.m_dtcFUTONG.Width = 50;
            // 
            // m_dtcPAIN
            // 
            this.m_dtcPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPAIN.m_BlnGobleSet = true;
            this.m_dtcPAIN.m_BlnUnderLineDST = false;
            this.m_dtcPAIN.MappingName = "PAIN";
            this.m_dtcPAIN.Width = 50;
            // 
            // m_dtcDRESSING
            // 
            this.m_dtcDRESSING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcDRESSING.m_BlnGobleSet = true;
            this.m_dtcDRESSING.m_BlnUnderLineDST = false;
            this.m_dtcDRESSING.MappingName = "DRESSING";
            this.m_dtcDRESSING.Width = 50;
            // 
            // m_dtcABDOMINAL
            // 
            this.m_dtcABDOMINAL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcABDOMINAL.m_BlnGobleSet = true;
            this.m_dtcABDOMINAL.m_BlnUnderLineDST = false;
            this.m_dtcABDOMINAL.MappingName = "ABDOMINAL";
            this.m_dtcABDOMINAL.Width = 50;
            // 
            // m_dtcPAIQI
            // 
            this.m_dtcPAIQI.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPAIQI.m_BlnGobleSet = true;
            this.m_dtcPAIQI.m_BlnUnderLineDST = false;
            this.m_dtcPAIQI.MappingName = "PAIQI";
            this.m_dtcPAIQI.Width = 50;
            // 
            // m_dtcINOXYGEN
            // 
            this.m_dtcINOXYGEN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINOXYGEN.m_BlnGobleSet = true;
            this.m_dtcINOXYGEN.m_BlnUnderLineDST = false;
            this.m_dtcINOXYGEN.MappingName = "INOXYGEN";
            this.m_dtcINOXYGEN.Width = 50;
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
            // m_dtcCUSTOM3
            // 
            this.m_dtcCUSTOM3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCUSTOM3.m_BlnGobleSet = true;
            this.m_dtcCUSTOM3.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM3.MappingName = "CUSTOM3";
            this.m_dtcCUSTOM3.Width = 50;
            // 
            // m_dtcDISRECORD
            // 
            this.m_dtcDISRECORD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcDISRECORD.m_BlnGobleSet = true;
            this.m_dtcDISRECORD.m_BlnUnderLineDST = false;
            this.m_dtcDISRECORD.MappingName = "DISRECORD";
            this.m_dtcDISRECORD.Width = 250;
            // 
            // clmExecuteSign
            // 
            this.clmExecuteSign.Format = "";
            this.clmExecuteSign.FormatInfo = null;
            this.clmExecuteSign.MappingName = "ExecuseSign";
            this.clmExecuteSign.Width = 120;
            // 
            // frmGastNurse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 648);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGastNurse";
            this.Text = "胃肠手术护理";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 设置行式护理单行式表格

        /// <summary>
        /// 设置行式护理单行式表格
        /// </summary>
        /// <param name="p_dtbRecordTable">护理单所用表格</param>
        protected override void m_mthInitDataTable(System.Data.DataTable p_dtbRecordTable)
        {
            // Defines the 30 columns in the exact order of the row slots m_objGetRecordsValueArr
            // fills. Slots 0 to 3 hold the record, type, open and modify values, 4 and 5 the day
            // and time text, 6 to 27 the 22 DST fields, and 28 and 29 the signers and creator.
            // LoadDataRow places values by position, so adding or moving a column here shifts
            // every later slot.
            p_dtbRecordTable.Columns.Add("RecordDate");
            // Typed as int, so both the enum value written into slot 1 and the 100 used for
            // placeholder rows are stored as numbers.
            DataColumn RecordType = new DataColumn("RecordType", typeof(int));
            p_dtbRecordTable.Columns.Add(RecordType);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            // The empty default lets rows added with too few values, such as the bare rows added
            // after blank placeholders, show nothing instead of DBNull.
            DataColumn DateOfDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            DateOfDay.DefaultValue = "";
            DataColumn Time = p_dtbRecordTable.Columns.Add("RecordTime");
            Time.DefaultValue = "";
            // Typed as clsDSTRichTextBoxValue, so each cell keeps its text, DST XML and text
            // colour together for the DST column styles.
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
           p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));        
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));            
            p_dtbRecordTable.Columns.Add("TNBLOOD", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TNIQUID", typeof(clsDSTRichTextBoxValue));           
            p_dtbRecordTable.Columns.Add("ORAL", typeof(clsDSTRichTextBoxValue));            
            p_dtbRecordTable.Columns.Add("URINE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("NASOTUBE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SHIT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("YINLIU", typeof(clsDSTRichTextBoxValue));           
            p_dtbRecordTable.Columns.Add("FUTONG", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PAIN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("DRESSING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("ABDOMINAL", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PAIQI", typeof(clsDSTRichTextBoxValue)); 
            p_dtbRecordTable.Columns.Add("INOXYGEN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));           
            p_dtbRecordTable.Columns.Add("CUSTOM3", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("DISRECORD", typeof(clsDSTRichTextBoxValue));
            // Slot 28 of a row array. The name ExecuseSign must match clmExecuteSign's MappingName
            // and the print table column of the same name.
            DataColumn ExecuteSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            ExecuteSign.DefaultValue = ""; 
            // Slot 29 holds the creator ID, which m_objGetRecordMainContent reads back from the
            // selected row.
            p_dtbRecordTable.Columns.Add("CreateUserID");
            // DISRECORD cells cannot be typed into; their text comes from stored records already
            // split into pieces.
            this.m_dtcDISRECORD.m_RtbBase.m_BlnReadOnly = true;
            // Each column style passes through the base m_mthSetControl in display order before
            // its header text is set below.
            this.m_mthSetControl(this.clmRecordDateofDay);
            this.m_mthSetControl(this.clmCreateTime);
            this.m_mthSetControl(this.m_dtcTEMPERATURE);
            this.m_mthSetControl(this.m_dtcPULSE);
            this.m_mthSetControl(this.m_dtcBREATHING);
            this.m_mthSetControl(this.m_dtcBLOODPRESS);
            this.m_mthSetControl(this.m_dtcCONSCIOUS);
            this.m_mthSetControl(this.m_dtcTNBLOOD);
            this.m_mthSetControl(this.m_dtcTNIQUID);
            this.m_mthSetControl(this.m_dtcORAL);
            this.m_mthSetControl(this.m_dtcURINE);
            this.m_mthSetControl(this.m_dtcNASOTUBE);
            this.m_mthSetControl(this.m_dtcSHIT);
            this.m_mthSetControl(this.m_dtcYINLIU);
            this.m_mthSetControl(this.m_dtcFUTONG);
            this.m_mthSetControl(this.m_dtcPAIN);
            this.m_mthSetControl(this.m_dtcDRESSING);
            this.m_mthSetControl(this.m_dtcABDOMINAL);
            this.m_mthSetControl(this.m_dtcPAIQI);
            this.m_mthSetControl(this.m_dtcINOXYGEN);
            this.m_mthSetControl(this.m_dtcCUSTOM1);
            this.m_mthSetControl(this.m_dtcCUSTOM2);
            this.m_mthSetControl(this.m_dtcCUSTOM3);
            this.m_mthSetControl(this.m_dtcDISRECORD);
            this.m_mthSetControl(this.clmExecuteSign);
            // Headers use CRLF breaks and leading spaces to stack short labels vertically inside
            // the narrow 50-pixel columns.
            this.clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            this.clmCreateTime.HeaderText =      "\r\n\r\n  时间";
            this.m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            this.m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";
            this.m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            this.m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
            this.m_dtcCONSCIOUS.HeaderText ="  意\r\n\r\n\r\n\r\n  识";
            this.m_dtcTNBLOOD.HeaderText = "  输\r\n\r\n\r\n\r\n  液";
            this.m_dtcTNIQUID.HeaderText = "  输\r\n\r\n\r\n\r\n  血";
            this.m_dtcORAL.HeaderText = "  口\r\n\r\n\r\n\r\n  服";
            this.m_dtcURINE.HeaderText = "\r\n\r\n  尿";
            this.m_dtcNASOTUBE.HeaderText = "胃\r\n\r\n  管";
            this.m_dtcSHIT.HeaderText = "大\r\n\r\n 便";
            this.m_dtcYINLIU.HeaderText = "  腹\r\n  腔\r\n  引\r\n  流"; 
            this.m_dtcFUTONG.HeaderText = "  腹\r\n\r\n\r\n\r\n  痛";
            this.m_dtcPAIN.HeaderText = "  疼\r\n\r\n\r\n\r\n  痛";
            this.m_dtcDRESSING.HeaderText = "  敷\r\n\r\n\r\n\r\n  料";
            this.m_dtcABDOMINAL.HeaderText = "  腹\r\n\r\n\r\n\r\n  胀";
            this.m_dtcPAIQI.HeaderText = "  肛\r\n  门\r\n  排\r\n  气";
            this.m_dtcINOXYGEN.HeaderText = "  吸\r\n\r\n\r\n\r\n  氧";
            // The custom headers start empty and are replaced by m_mthSetCustomColumnName once
            // records carrying custom names have been read.
            this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
            this.m_dtcCUSTOM3.HeaderText = m_strCustomColumn3;
            this.m_dtcDISRECORD.HeaderText = "\r\n\r\n           病情记录"; 
            this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名"; 
        }

        #endregion

        /// <summary>
        /// 清除护理记录信息
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            // Resets the per-load state before a reload. Clearing RecordsArr and arlCustom here
            // keeps the appending done in m_objGetRecordsValueArr from mixing in rows of an
            // earlier patient or an earlier load.
            this.m_dtmPreRecordDate = DateTime.MinValue;
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
            this.RecordsArr = null;
            this.arlCustom = null;
        }

        /// <summary>
        /// 得到默认的DSTXML
        /// </summary>
        /// <param name="p_strText"></param>
        /// <param name="p_strModifyUserID"></param>
        /// <param name="p_strModifyUserName"></param>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            // Builds DST XML that tags p_strText with the given user in black on white, through
            // the shared clsXmlTool. The conversion uses it for a field whose value changes in the
            // next revision of the same record, tagged with the current revision's modify user.
            return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        #region 取得每次护理记录的数据

        /// <summary>
        /// 取得每次护理记录的数据
        /// </summary>
        /// <returns></returns>
        protected override clsRecordsDomain m_objGetRecordsDomain() 
        {
            // Supplies the base with a records domain of the GastNurse records type.
            return new clsRecordsDomain(enmRecordsType.GastNurse);
        }
        #endregion

        #region 获取当前护理单的数据VO

        /// <summary>
        /// 获取当前护理单的数据VO
        /// </summary>
        /// <param name="p_intRecordType">护理记录类型</param>
        /// <param name="p_objDataArr">数据数组</param>
        /// <returns>参数不合要求返回null</returns>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, Object[] p_objDataArr)
        {
            // Rebuilds a record key for the base from a grid row. The creation, open and modify
            // dates come from slots 0, 2 and 3, and the creator from slot 29. Whatever record type
            // is passed, a current patient yields a clsGastNurse_VO.
            clsTrackRecordContent l_objTrackRecordContent = null;
            enmDiseaseTrackType l_enmDiseaseTrackType = (enmDiseaseTrackType)p_intRecordType;
            if (l_enmDiseaseTrackType == enmDiseaseTrackType.GastNurse)  
            {
                l_objTrackRecordContent = new clsGastNurse_VO();
            }
            if (l_objTrackRecordContent == null)
                l_objTrackRecordContent = new clsGastNurse_VO();
            // Without a current patient the user is told so and null is returned before any slot
            // is read.
            if (this.m_ObjCurrentEmrPatient != null)
            {
                l_objTrackRecordContent.m_strInPatientID = (this.m_ObjCurrentEmrPatient as clsEmrPatientBaseInfo_VO).m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            // The admission date is read through the in-bed view of the same patient object, so
            // the current patient must also be a clsEmrInBedPatient_VO.
            l_objTrackRecordContent.m_dtmInPatientDate = (this.m_ObjCurrentEmrPatient as clsEmrInBedPatient_VO).m_dtmEMRInDate;

            // Slot 0 holds m_dtmRecordDate as written by the conversion. Each of these slots must
            // hold text that DateTime.Parse accepts, or the parse throws to the caller.
            l_objTrackRecordContent.m_dtmCreateDate = DateTime.Parse(p_objDataArr[0].ToString());
            l_objTrackRecordContent.m_dtmOpenDate = DateTime.Parse(p_objDataArr[2].ToString());
            l_objTrackRecordContent.m_dtmModifyDate = DateTime.Parse(p_objDataArr[3].ToString());
            l_objTrackRecordContent.m_strCreateUserID = p_objDataArr[29].ToString(); 
            return l_objTrackRecordContent;
        }
        #endregion

        #region 窗体载入

        /// <summary>
        /// 窗体载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmGastNurse_Load(object sender, EventArgs e)
        {
        }

        #endregion
        /// <summary>
        /// Header names of the three custom columns. They are overwritten from every record
        /// m_objGetRecordsValueArr reads, so the last record's names win, and they are also handed
        /// to the editing form.
        /// </summary>
        private string m_strCustomColumn1 = "";
        private string m_strCustomColumn2 = "";
        private string m_strCustomColumn3 = "";
        /// <summary>
        /// These three stay empty here and are passed on to frmGastNurse_Con together with the
        /// first three.
        /// </summary>
        private string m_strCustomColumn4 = "";
        private string m_strCustomColumn5 = "";
        private string m_strCustomColumn6 = "";
        private string m_strTempColumnName = "";
        #region 得到每行护理记录的子窗体

        /// <summary>
        /// 得到每行护理记录的子窗体
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <returns></returns>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            //开始转型
            enmDiseaseTrackType l_enmDiseaseTrackType = (enmDiseaseTrackType)p_intRecordType;

            // Only the GastNurse track type yields an editing form. It receives the six custom
            // column name fields as they stand after the most recent load.
            if (l_enmDiseaseTrackType == enmDiseaseTrackType.GastNurse) 
            {
                return new frmGastNurse_Con(m_strCustomColumn1, m_strCustomColumn2, m_strCustomColumn3, m_strCustomColumn4, m_strCustomColumn5, m_strCustomColumn6);
            }
            // Any other type gives null, so callers that use the result directly must pass a
            // GastNurse type.
            return null;
        }
        #endregion

        #region 当子窗体关闭后处理

        /// <summary>
        /// 当子窗体关闭后处理
        /// </summary>
        /// <param name="p_frmSubForm">子窗体</param>
        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            // The saved form is not merged into the table. Instead the whole session is reloaded
            // from the store at index 0, which recomputes folding, red marks, split rows and the
            // print buffers.
            m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        #endregion

        #region 删除每行护理记录

        /// <summary>
        /// 删除每行护理记录
        /// </summary>
        /// <param name="p_intRecordType">护理记录类型</param>
        /// <param name="p_dtmCreateRecordTime">创建时间</param>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Deletion reloads the session the same way, so the type and time arguments are not
            // used to locate a row.
            m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        #endregion

        #region 修改当前行的护理记录

        /// <summary>
        ///  修改当前行的护理记录
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <param name="p_dtmCreateRecordTime"></param>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Gets the GastNurse editing form for the row's type, points it at the patient and the
            // record's create time, and opens it through the base with true.
            frmDiseaseTrackBase l_frmSubForm = m_frmGetRecordForm(p_intRecordType);

            l_frmSubForm.m_mthSetDiseaseTrackInfo((clsEmrInBedPatient_VO)m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);

            //开始循环检查打开的表单是否已经打开
            this.m_mthShowSubForm(l_frmSubForm, p_intRecordType, true);
        }

        #endregion

        #region 清除当前病人的所有护理信息

        /// <summary>
        /// 清除当前病人的所有护理信息
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            // Empties everything the grid and the printer hold for the current patient; the call
            // to m_mthClearRecordInfo also resets RecordsArr, arlCustom and m_dtmPreRecordDate.
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
            this.m_mthClearRecordInfo();
            // The RecordDetail table is emptied together with the grid rows.
            this.dtTempTable.Rows.Clear();
            // Custom headers 1 and 2 return to empty until m_mthSetCustomColumnName runs on the
            // next load that has records.
            this.m_dtcCUSTOM1.HeaderText = "";
            this.m_dtcCUSTOM2.HeaderText = "";
        }

        #endregion

        #region 增加新行

        /// <summary>
        /// 增加新行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniAppend_Click(object sender, EventArgs e)
        {
            // Adds a record through the base, passing the GastNurse track type.
            m_mthAddNewRecord((int)enmDiseaseTrackType.GastNurse);          
        }

        #endregion

        #region 从数据信息中提取出DataTable可以读的方式
        /// <summary>
        /// Turns one transfer data item into grid rows. A first pass splits each record's DISRECORD
        /// into pieces and queues one custom-name triple per piece. A second pass walks the records
        /// in order, skips a revision when the next one belongs to the same record and follows soon
        /// enough, and builds one 30-slot row per shown record plus one row per extra DISRECORD
        /// piece. The rows are returned and appended to RecordsArr; any exception is shown and
        /// gives null.
        /// </summary>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // The row currently being built; any slot left unassigned stays null.
            object[] l_objResultArr;
            // Rows built so far in this call. Its Count also gives the offset of the current
            // record's triples in arlCustom, counted from l_intCustomBase.
            ArrayList l_objPageResultArr = new ArrayList(); //能放到一页上的结果
            // One entry per record, in record order: the split text pieces, the split XML pieces
            // and the piece count.
            ArrayList l_objPageDetailArr = new ArrayList();
            // arlCustom and RecordsArr collect across the calls of one load and are reset by
            // m_mthClearRecordInfo, so printing pairs entries in the same order.
            if (arlCustom == null)
            {
                arlCustom = new ArrayList();
            }
            // Triples already in arlCustom from earlier items of the same load; this call's
            // triples start at this index.
            int l_intCustomBase = arlCustom.Count;
            // Index into l_objPageDetailArr. It advances once per record, whether that record is
            // shown or folded, so in the second loop it always equals j.
            int l_intCount = 0;
            int l_intRecordCount = 0;
            // True from a folded record until the next shown record has been built; it suppresses
            // the red mark on that record.
            bool l_blnHasLinedRecord = false;
            try
            {
                clsGastNurse_DataInfo l_objGastNurseInfo = new clsGastNurse_DataInfo();
                // The cast throws for any other data info type; the catch below then shows the
                // message and returns null.
                l_objGastNurseInfo = (clsGastNurse_DataInfo)p_objTransDataInfo;
                // An item with neither records nor details yields null. With details but no
                // records the loops below run zero times, and an empty array is returned and
                // appended.
                if (l_objGastNurseInfo.m_objRecordArr == null && l_objGastNurseInfo.m_objDetailArr == null)
                {
                    return null;
                }
                if (l_objGastNurseInfo.m_objRecordArr != null)
                {
                    string l_strRecordDataStr = "";
                    string l_strRecordDataXml = "";
                    int i = 0;
                    for (i = 0; i < l_objGastNurseInfo.m_objRecordArr.Length; i++)
                    {
                        clsGastNurse_VO l_objRecordModel = l_objGastNurseInfo.m_objRecordArr[i] as clsGastNurse_VO;
                        object[] l_objCellContext = new object[3];
                        l_strRecordDataStr = l_objRecordModel.m_strDISRECORD_VCHR;
                        l_strRecordDataXml = l_objRecordModel.m_strDISRECORD_XML;
                        string[] l_strDataStrArr, l_strDataXmlArr;
                        // Splits the DISRECORD text and its XML together, using the limit 38
                        // passed to m_mthSplitXmlByBytes, one piece per grid row. A record whose
                        // text gives three pieces produces three rows.
                        jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(l_strRecordDataStr,l_strRecordDataXml,38, out l_strDataStrArr, out l_strDataXmlArr);

                        l_objCellContext[0] = l_strDataStrArr;
                        l_objCellContext[1] = l_strDataXmlArr;
                        // The piece count is what the folding step removes from arlCustom and what
                        // decides how many continuation rows follow.
                        l_objCellContext[2] = l_strDataStrArr.Length;
                        l_objPageDetailArr.Add(l_objCellContext);
                        // One name triple is added per piece, for every record read; those of
                        // records folded in the loop below are removed there.
                        for (int j = 0; j < l_strDataStrArr.Length; j++)
                        {
                            string[] l_strTempArr = new string[3];
                            // Line breaks are removed from the names that go to printing, while
                            // m_strCustomColumn1 to 3 below keep the raw names for the grid
                            // headers.
                            l_strTempArr[0] = l_objRecordModel.m_strCUSTOM1_NAME.Replace("\r\n", ""); 
                            l_strTempArr[1] = l_objRecordModel.m_strCUSTOM2_NAME.Replace("\r\n", ""); 
                            l_strTempArr[2] = l_objRecordModel.m_strCUSTOM3_NAME.Replace("\r\n", ""); 
                            arlCustom.Add(l_strTempArr);
                        }
                        this.m_strCustomColumn1 = l_objRecordModel.m_strCUSTOM1_NAME;
                        this.m_strCustomColumn2 = l_objRecordModel.m_strCUSTOM2_NAME;
                        this.m_strCustomColumn3 = l_objRecordModel.m_strCUSTOM3_NAME;
                        // Headers are set once, after the last record, from that record's custom
                        // names.
                        if (i == l_objGastNurseInfo.m_objRecordArr.Length - 1)
                        {
                            this.m_mthSetCustomColumnName();                            
                        }
                    }
                }
                if (l_objGastNurseInfo.m_objRecordArr != null)
                {
                    l_intRecordCount = l_objGastNurseInfo.m_objRecordArr.Length;
                }
                int l_intMinHours = 0;
                try
                {
                    // Folding threshold in hours, read from system setting 3001 for the current
                    // m_strHJALRIRIAID_CHR.
                    l_intMinHours = int.Parse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    // A value that fails to parse, or any error while reading it, falls back to 6
                    // hours.
                    l_intMinHours = 6;
                }

                // Second pass: builds at most one main row per record, in the order the records
                // arrive.
                for (int j = 0; j < l_intRecordCount; j++)
                {
                    l_objResultArr = new object[30];
                    this.objCurrent = l_objGastNurseInfo.m_objRecordArr[j] as clsGastNurse_VO;
                    // For the last record the next model stays a new empty VO instead of a
                    // following record, so the same-record checks below compare against that VO's
                    // default values.
                    clsGastNurse_VO l_objNextRecordModel = new clsGastNurse_VO();
                    if (j < l_intRecordCount - 1)
                    {
                        l_objNextRecordModel = l_objGastNurseInfo.m_objRecordArr[j + 1] as clsGastNurse_VO;
                    }
                    // The previous record regardless of folding; it is used only for the red mark.
                    clsGastNurse_VO l_objNearRecordModel = null;
                    if (j > 0)
                    {
                        l_objNearRecordModel = l_objGastNurseInfo.m_objRecordArr[j - 1] as clsGastNurse_VO;
                    }
                    // Folding rule: the next record has the same create and open dates, its
                    // modifier is this record's creator after trimming, and it was modified less
                    // than the threshold later. With 6 hours, revisions modified at 08:00 and
                    // 12:00 differ by 4 hours, so the 08:00 one is skipped and only the 12:00 one
                    // shows. At 15:00 the gap is 7 hours and both show.
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        // Next minus current; if the next revision carries an earlier modify time,
                        // the span is negative and still counts as below the threshold.
                        TimeSpan l_objDuringTime = l_objNextRecordModel.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if (l_objDuringTime.TotalHours < l_intMinHours)
                        {
                            // This stays true until the next shown record has been built, so only
                            // that record's cells are not coloured red.
                            l_blnHasLinedRecord = true;
                            // The folded record's name triples are dropped so names and rows stay paired.
                            arlCustom.RemoveRange(l_intCustomBase + l_objPageResultArr.Count, (int)((object[])l_objPageDetailArr[l_intCount])[2]);
                            // Worked example of the removal above: with base 0, a shown record of
                            // two pieces already gave rows 0 and 1, so a folded record of three
                            // pieces loses triples 2 to 4. The index still moves on so that the
                            // next record reads its own pieces.
                            l_intCount++;
                            continue;
                        }
                    }
                    // A record whose create date is DateTime.MinValue keeps slots 0 to 5 and 29
                    // null, so its row shows no date, time or creator.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        l_objResultArr[0] = objCurrent.m_dtmRecordDate;
                        l_objResultArr[1] = (int)enmDiseaseTrackType.GastNurse;
                        l_objResultArr[2] = objCurrent.m_dtmOpenDate;
                        l_objResultArr[3] = objCurrent.m_dtmModifyDate;
                        l_objResultArr[29] = objCurrent.m_strCreateUserID;
                        // Day text is written only when the record's day differs from the day of
                        // m_dtmPreRecordDate, with both days compared as strings.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            l_objResultArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        // Time text is written when the full date and time differ from
                        // m_dtmPreRecordDate.
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            l_objResultArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }
                    // Each field below follows one pattern. The text comes from the record's
                    // _RIGHT value and the XML is the plain default. DST XML is used when the next
                    // revision of the same record changes the value, and red text when the
                    // previous revision of the same record had the value empty.
                    bool l_blnRedColor = false;
                    string strText = objCurrent.m_strTEMPERATURE_RIGHT;
                    string strXml = "<root\t/>";
                    // The next revision counts as the same record when its create and open dates
                    // match; unlike the folding rule, the modifier is not compared here.
                    if(l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        // The tag carries this revision's modify user and the value as it stood
                        // before the next revision changed it.
                        strXml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    // Red marks a field that was empty in the previous revision of the same
                    // record. It does not apply to the record shown right after a folded one.
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strTEMPERATURE_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        // Only the flag is set here; the colour is applied once the value object
                        // exists.
                        l_blnRedColor = true;
                    }
                    // A fresh value object for every cell; the flag is cleared after use, so each
                    // field decides its colour on its own.
                    clsDSTRichTextBoxValue l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    // Slot 6 is TEMPERATURE; PULSE, BREATHING and the rest follow in slots 7 to
                    // 26, each built by the same steps.
                    l_objResultArr[6] = l_objValue;
                    
                    strText = objCurrent.m_strPULSE_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                       && string.IsNullOrEmpty(l_objNearRecordModel.m_strPULSE_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[7] = l_objValue;
                   
                    strText = objCurrent.m_strBREATHING_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                       && string.IsNullOrEmpty(l_objNearRecordModel.m_strBREATHING_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[8] = l_objValue;
                    
                    strText = objCurrent.m_strBLOODPRESS_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strBLOODPRESS_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[9] = l_objValue;

                    strText = objCurrent.m_strCONSCIOUS_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strCONSCIOUS_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[10] = l_objValue;
                    
                    strText = objCurrent.m_strTNBLOOD_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strTNBLOOD_RIGHT != objCurrent.m_strTNBLOOD_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strTNBLOOD_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strTNBLOOD_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[11] = l_objValue;

                    strText = objCurrent.m_strTNIQUID_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strTNIQUID_RIGHT != objCurrent.m_strTNIQUID_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strTNIQUID_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strTNIQUID_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[12] = l_objValue;
                   
                    strText = objCurrent.m_strORAL_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strORAL_RIGHT != objCurrent.m_strORAL_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strORAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strORAL_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[13] = l_objValue;
                    

                    strText = objCurrent.m_strURINE_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strURINE_RIGHT != objCurrent.m_strURINE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strURINE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strURINE_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[14] = l_objValue;
                  
                    strText = objCurrent.m_strNASOTUBE_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strNASOTUBE_RIGHT != objCurrent.m_strNASOTUBE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strNASOTUBE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strNASOTUBE_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[15] = l_objValue;

                    strText = objCurrent.m_strSHIT_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strSHIT_RIGHT != objCurrent.m_strSHIT_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strSHIT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strSHIT_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[16] = l_objValue;

                    strText = objCurrent.m_strYINLIU_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strYINLIU_RIGHT != objCurrent.m_strYINLIU_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strYINLIU_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strYINLIU_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[17] = l_objValue;

                    strText = objCurrent.m_strFUTONG_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strFUTONG_RIGHT != objCurrent.m_strFUTONG_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strFUTONG_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strFUTONG_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[18] = l_objValue;

                    strText = objCurrent.m_strPAIN_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strPAIN_RIGHT != objCurrent.m_strPAIN_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strPAIN_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[19] = l_objValue;

                    strText = objCurrent.m_strDRESSING_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strDRESSING_RIGHT != objCurrent.m_strDRESSING_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strDRESSING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strDRESSING_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[20] = l_objValue;

                    strText = objCurrent.m_strABDOMINAL_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strABDOMINAL_RIGHT != objCurrent.m_strABDOMINAL_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strABDOMINAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strABDOMINAL_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[21] = l_objValue;


                    strText = objCurrent.m_strPAIQI_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strPAIQI_RIGHT != objCurrent.m_strPAIQI_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPAIQI_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strPAIQI_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[22] = l_objValue;
                   
                    strText = objCurrent.m_strINOXYGEN_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strINOXYGEN_RIGHT != objCurrent.m_strINOXYGEN_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strINOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strINOXYGEN_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[23] = l_objValue;

                    // The three custom fields use the same pattern. Their headers come from the
                    // names read in the first pass, not from this record.
                    strText = objCurrent.m_strCUSTOM1_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strCUSTOM1_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[24] = l_objValue;

                    strText = objCurrent.m_strCUSTOM2_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strCUSTOM2_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[25] = l_objValue;
                    

                    strText = objCurrent.m_strCUSTOM3_RIGHT;
                    strXml = "<root\t/>";
                    if (l_objNextRecordModel != null && l_objNextRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && l_objNextRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && l_objNextRecordModel.m_strCUSTOM3_RIGHT != objCurrent.m_strCUSTOM3_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (l_objNearRecordModel != null && l_objNearRecordModel.m_dtmCreateDate == objCurrent.m_dtmCreateDate && l_objNearRecordModel.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(l_objNearRecordModel.m_strCUSTOM3_RIGHT) && l_blnHasLinedRecord == false)
                    {
                        l_blnRedColor = true;
                    }
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText; 
                    l_objValue.m_strDSTXml = strXml; 
                    if (l_blnRedColor == true)
                    {
                        l_objValue.m_clrTextColor = Color.Red;
                        l_blnRedColor = false;
                    }
                    l_objResultArr[26] = l_objValue;
                   

                    // Signer surnames are joined, each followed by a space; a version without signers
                    // gives an empty cell.
                    strText = "";
                    // The loop does not run when objSignerArr is null.
                    for (int k = 0; objCurrent.objSignerArr != null && k < objCurrent.objSignerArr.Length; k++)
                    {
                        strText += objCurrent.objSignerArr[k].objEmployee.m_strLASTNAME_VCHR + " ";
                    }
                    // Slot 28, shown in the ExecuseSign column.
                    l_objResultArr[28] = strText;

                    // The first DISRECORD piece shares the row with the fields. l_intCount
                    // advances for every record, folded or not.
                    strText = ((string[])((object[])l_objPageDetailArr[l_intCount])[0])[0];
                    strXml = ((string[])((object[])l_objPageDetailArr[l_intCount])[1])[0];
                    l_objValue = new clsDSTRichTextBoxValue();
                    l_objValue.m_strText = strText;
                    l_objValue.m_strDSTXml = strXml;
                    l_objResultArr[27] = l_objValue; 
                    // The main row is added before any continuation rows, so a record's remaining
                    // pieces sit directly under it.
                    l_objPageResultArr.Add(l_objResultArr);
                    if (((string[])((object[])l_objPageDetailArr[l_intCount])[0]).Length > 1)
                    {
                        for (int k = 1; k < ((string[])((object[])l_objPageDetailArr[l_intCount])[0]).Length; k++)
                        {
                            // Continuation rows are new 30-slot arrays with only slot 27 set;
                            // their date, type, signer and creator slots stay null.
                            l_objResultArr = new object[30];
                            strText = ((string[])((object[])l_objPageDetailArr[l_intCount])[0])[k];
                            strXml = ((string[])((object[])l_objPageDetailArr[l_intCount])[1])[k];
                            l_objValue = new clsDSTRichTextBoxValue();
                            l_objValue.m_strText = strText;
                            l_objValue.m_strDSTXml = strXml;
                            l_objResultArr[27] = l_objValue; 
                            l_objPageResultArr.Add(l_objResultArr);
                        }
                    }
                    // The fold flag is cleared only after a shown record, so red marking resumes
                    // from the record after it.
                    l_blnHasLinedRecord = false;
                    l_intCount++;
                }
                // Copies the rows into the jagged array that the caller feeds to LoadDataRow one
                // by one.
                object[][] l_objResultArr1 = new object[l_objPageResultArr.Count][];
                for (int j = 0; j < l_objPageResultArr.Count; j++)
                {
                    l_objResultArr1[j] = (object[])l_objPageResultArr[j];
                }
                // Each call appends its rows to RecordsArr, so after a session load it holds the
                // rows of every transfer data item. m_lngSubPrint reads it.
                if (this.RecordsArr != null)
                {
                    // Concatenates rather than replaces: older rows come first and this call's
                    // rows after them.
                    object[][] l_objAllArr = new object[this.RecordsArr.Length + l_objResultArr1.Length][];
                    this.RecordsArr.CopyTo(l_objAllArr, 0);
                    l_objResultArr1.CopyTo(l_objAllArr, this.RecordsArr.Length);
                    this.RecordsArr = l_objAllArr;
                }
                else
                {
                    this.RecordsArr = l_objResultArr1;
                }
                // Returns only this call's rows, while RecordsArr holds the rows of the whole
                // load.
                return l_objResultArr1;
            }
            catch (Exception ex)
            {
                // On any error the message is shown and null is returned. RecordsArr stays
                // unchanged, but triples added to arlCustom before the error remain, so the counts
                // differ and printing builds no detail tables.
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 设置获取每行表格的数据信息(包含页数、行数信息数据集)
        /// </summary>
        /// <param name="objOtherDetail"></param>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsGastNurse_VO objCurrent, out object[] objOtherDetail)
        {
            // Builds a 28-slot array whose slot 25 holds one piece of a split DISRECORD, taken by
            // intRowOfCurrentDetail from the text and XML arrays in objDetail.
            objOtherDetail = new object[28];
            string strText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue l_objValue = new clsDSTRichTextBoxValue();
            l_objValue.m_strText = strText;
            l_objValue.m_strDSTXml = strXml;
            objOtherDetail[25] = l_objValue;
        }

        #endregion
        private void m_mthSetCustomColumnName()
        {
            // Copies the stored custom names into the three custom column headers.
            this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
            this.m_dtcCUSTOM3.HeaderText = m_strCustomColumn3;
        }
        #region 当改变当前病人时执行此方法

        /// <summary>
        /// 当改变当前病人时执行此方法
        /// </summary>
        /// <param name="p_objSelectedSession">选中的病人会话信息</param>
        /// <param name="p_intIndex">病人在护理病人列表里的索引</param>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            // Reloads the grid for the selected session. It clears first, so an early return
            // leaves an empty sheet, then refreshes the patient object from the session, checks
            // archive access, and loads each transfer item after its matching blank placeholder
            // rows. RecordsArr and arlCustom must be emptied before the first conversion, because
            // every conversion appends to them.
            try
            {
                if (this.m_dtgRecordDetail != null)
                {
                    this.m_mthClearPatientRecordInfo();
                }

                // Nothing more is loaded when no session or no patient is selected.
                if (p_objSelectedSession == null || m_ObjCurrentEmrPatient == null)
                {
                    return;
                }
                // After the header shows the patient, the session's admission dates, HIS inpatient
                // ID and register ID are copied onto the patient object. m_objGetRecordMainContent
                // and the blank-content lookup read these copies later.
                m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);
                (m_ObjCurrentEmrPatient as clsEmrInBedPatient_VO).m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                (m_ObjCurrentEmrPatient as clsEmrInBedPatient_VO).m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                (m_ObjCurrentEmrPatient as clsEmrInBedPatient_VO).m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                (m_ObjCurrentEmrPatient as clsEmrPatientBaseInfo_VO).m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
                this.m_mthIsReadOnly();
                // When m_blnCanShowRecordContent refuses, a message is shown and the grid stays
                // empty.
                if (!m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }
                clsTransDataInfo[] l_arrTransDataInfo;
                // A result of zero or less, or a null array, ends the load with no rows and
                // without the automatic new record.
                long l_lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out l_arrTransDataInfo);
                if (l_lngRes <= 0 || l_arrTransDataInfo == null)
                {
                    return;
                }
                // Sorted through the base before the loop, so item rows and their placeholders
                // appear in the sorted order.
                m_mthSortTransData(ref l_arrTransDataInfo);
                clsDiseaseTrackAddBlankDomain l_objDomain = new clsDiseaseTrackAddBlankDomain();
                DataTable l_dtbRecordsBlank = null;
                // Blank content rows for the register ID; a null or empty table simply adds no
                // placeholders.
                l_objDomain.m_lngGetBlankRecordContent((this.m_ObjCurrentEmrPatient as clsEmrPatientBaseInfo_VO).m_strREGISTERID_CHR, out l_dtbRecordsBlank);
                for (int intIndex = 0; intIndex < l_arrTransDataInfo.Length; intIndex++)
                {
                    if (l_dtbRecordsBlank != null && l_dtbRecordsBlank.Rows.Count > 0)
                    {
                        foreach (DataRow l_drow in l_dtbRecordsBlank.Rows)
                        {
                            if (l_arrTransDataInfo[intIndex].m_objRecordContent != null)
                            {
                                // An item matches a blank row when its open date equals the row's
                                // opendate column to the second, with both formatted as yyyy-MM-dd
                                // HH:mm:ss.
                                if (l_arrTransDataInfo[intIndex].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(l_drow["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    object[] objRecordsBlank= new object[5];
                                    // Placeholder row: RecordType 100 in slot 1 and the blank
                                    // row's third column as text in slot 2. Rows.Add fills the
                                    // remaining columns with their defaults.
                                    objRecordsBlank[1] = 100;
                                    objRecordsBlank[2] =l_drow[2].ToString();
                                    this.m_dtbRecords.Rows.Add(objRecordsBlank);
                                    // The blank row's fourth column gives the total row count of
                                    // the block: with 3, the placeholder is followed by two empty
                                    // rows. A value int.Parse rejects ends the load in the catch
                                    // below.
                                    for(int i=0;i<int.Parse(l_drow[3].ToString())-1;i++)
                                    {
                                        m_dtbRecords.Rows.Add(new object[]{});
                                    }                                   
                                    // Only the first matching blank row is used for each item.
                                    break;
                                }
                            }
                        }
                    }
                    //---------------------------------- 特殊处理 开始  ----------------

                    if (intIndex == 0)
                    {
                        clsGastNurse_DataInfo l_objGastNurseInfo = (clsGastNurse_DataInfo)l_arrTransDataInfo[0];
                        if (l_objGastNurseInfo != null && l_objGastNurseInfo.m_objRecordArr != null)
                        {
                            clsGastNurse_VO l_objRecordModel = l_objGastNurseInfo.m_objRecordArr[0] as clsGastNurse_VO;
                        }
                    }

                    // The item's own rows follow its placeholders.
                    object[][] l_objResultArr = m_objGetRecordsValueArr(l_arrTransDataInfo[intIndex]);

                    //---------------------------------- 特殊处理 结束  ----------------
                    if (l_objResultArr != null)
                    {
                        // BeginLoadData suspends notifications, index maintenance and constraints
                        // while rows load; EndLoadData restores them.
                        this.m_dtbRecords.BeginLoadData();
                        for (int resultArrIndex = 0; resultArrIndex < l_objResultArr.Length; resultArrIndex++)
                        {
                            Object[] l_objRecordRow = l_objResultArr[resultArrIndex];
                            // Passing true accepts each loaded row, so rows read from the store
                            // are not marked as added.
                            this.m_dtbRecords.LoadDataRow(l_objRecordRow, true); 
                        }
                        this.m_dtbRecords.EndLoadData();
                        // Scrolls to the last row after each item is loaded.
                        this.m_dtgRecordDetail.EnsureVisible(this.m_dtbRecords.Rows.Count - 1);
                    }
                }
                // An empty sheet gets an automatic new record unless m_blnIfNewDeletedRecord is
                // set.
                if (m_dtbRecords.Rows.Count == 0 && !m_blnIfNewDeletedRecord)
                {
                    this.m_mthAutoAddNewRecord();
                }
            }
            catch (Exception ex)
            {
                // Any failure during the load shows the message and stack trace and leaves
                // whatever rows were already added.
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        #endregion

        #region 打印功能
        /// <summary>
        /// 打印
        /// </summary>
        /// <returns></returns>
        protected override long m_lngSubPrint()
        {
            // Builds the report data. Table1 gets one patient row, Table2 one row per run of
            // identical custom names, and Table3 one text row per RecordsArr entry. Placeholder
            // rows exist only in m_dtbRecords and never reach the report.
            System.Data.DataSet ds = new DataSet();//创建数据集存放数据，传入报表中

            // Without both a patient and a session nothing is printed, and 1 is still returned.
            if (this.m_ObjCurrentEmrPatient != null && this.m_ObjCurrentEmrPatientSession != null)
            {
                DataRow drowTable;//创建数据行存储单行数据
                //创建主表数据集，将数据行放入数据集，再放入数据集
                DataTable dtableParent = new DataTable();
                dtableParent.Columns.Add("Name");
                dtableParent.Columns.Add("Sex");
                dtableParent.Columns.Add("Age");
                dtableParent.Columns.Add("Dept");
                dtableParent.Columns.Add("BedNo");
                dtableParent.Columns.Add("InPatientID");

                drowTable = dtableParent.NewRow();

                // Name is read through the base-info view; sex, age and bed number through the
                // in-bed view of the same object.
                drowTable["Name"] = (this.m_ObjCurrentEmrPatient as clsEmrPatientBaseInfo_VO).m_strLASTNAME_VCHR;
                drowTable["Sex"] = (this.m_ObjCurrentEmrPatient as clsEmrInBedPatient_VO).m_strSEX_CHR;
                drowTable["Dept"] = this.m_ObjCurrentEmrPatientSession.m_strDeptName;
                drowTable["Age"] = (this.m_ObjCurrentEmrPatient as clsEmrInBedPatient_VO).m_strAGELONG_CHR;
                drowTable["BedNo"] = (this.m_ObjCurrentEmrPatient as clsEmrInBedPatient_VO).m_strCODE_CHR;
                drowTable["InPatientID"] = this.m_ObjCurrentEmrPatientSession.m_strEMRInpatientId;

                dtableParent.Rows.Add(drowTable);
                ds.Tables.Add(dtableParent);
                //创建主数据集，将主表数据集放入主数据集，再放入数据集
                DataTable dtableChildDetail = new DataTable();
                DataTable dtableChildDetail2 = new DataTable();
                // Detail tables are built only when every RecordsArr row has its custom-name
                // triple. Otherwise Table2 and Table3 are merged from empty tables with no
                // columns.
                if (arlCustom != null && RecordsArr != null && arlCustom.Count > 0 && RecordsArr.Length > 0 && arlCustom.Count == RecordsArr.Length)
                {
                    dtableChildDetail2.Columns.Add("CUSTOM1NAME");
                    dtableChildDetail2.Columns.Add("CUSTOM2NAME");
                    dtableChildDetail2.Columns.Add("CUSTOM3NAME");
                    dtableChildDetail2.Columns.Add("Custom");
                    dtableChildDetail.Columns.Add("RecordDate");
                    dtableChildDetail.Columns.Add("RecordType");
                    dtableChildDetail.Columns.Add("OpenDate");
                    dtableChildDetail.Columns.Add("ModifyDate");
                    dtableChildDetail.Columns.Add("RecordDateofDay");
                    dtableChildDetail.Columns.Add("RecordTime");
                    dtableChildDetail.Columns.Add("TEMPERATURE");
                    dtableChildDetail.Columns.Add("PULSE");
                    dtableChildDetail.Columns.Add("BREATHING");
                    dtableChildDetail.Columns.Add("BLOODPRESS");
                    dtableChildDetail.Columns.Add("CONSCIOUS");
                    dtableChildDetail.Columns.Add("TNBLOOD");
                    dtableChildDetail.Columns.Add("TNIQUID");
                    dtableChildDetail.Columns.Add("ORAL");
                    dtableChildDetail.Columns.Add("URINE");
                    dtableChildDetail.Columns.Add("NASOTUBE");
                    dtableChildDetail.Columns.Add("SHIT");
                    dtableChildDetail.Columns.Add("YINLIU");
                    dtableChildDetail.Columns.Add("FUTONG");
                    dtableChildDetail.Columns.Add("PAIN");
                    dtableChildDetail.Columns.Add("DRESSING");
                    dtableChildDetail.Columns.Add("ABDOMINAL");
                    dtableChildDetail.Columns.Add("PAIQI");
                    dtableChildDetail.Columns.Add("INOXYGEN");
                    dtableChildDetail.Columns.Add("CUSTOM1");
                    dtableChildDetail.Columns.Add("CUSTOM2");
                    dtableChildDetail.Columns.Add("CUSTOM3");
                    dtableChildDetail.Columns.Add("DISRECORD");
                    dtableChildDetail.Columns.Add("ExecuseSign");
                    dtableChildDetail.Columns.Add("CreateUserID");
                    dtableChildDetail.Columns.Add("CUSTOM1NAME");
                    dtableChildDetail.Columns.Add("CUSTOM2NAME");
                    dtableChildDetail.Columns.Add("CUSTOM3NAME");
                    dtableChildDetail.Columns.Add("Custom");

                    DataRow drowTableDetail;
                    string[] arrCustomStr = null, tempCustomStr = null;
                    object[] arrCellValue;
                    // Holds the RecordsArr index where the current run of equal custom names
                    // began; it is written into both tables as the link between them.
                    int intBs = 0;
                    // Example: rows 0 to 4 carry names A and rows 5 to 7 names B. Table2 then gets
                    // A with 0 and B with 5, and Table3 rows 0 to 4 get Custom 0 while rows 5 to 7
                    // get Custom 5.
                    for (int j = 0; j < arlCustom.Count; j++)
                    {
                        int n = 0;
                        arrCustomStr = arlCustom[j] as string[];
                        // The first triple always opens a run starting at 0.
                        if (j == 0)// 第一行
                        {
                            drowTableDetail = dtableChildDetail2.NewRow();
                            foreach (string al in arrCustomStr)
                            {
                                drowTableDetail[n] = al;
                                n++;
                            }
                            drowTableDetail[n] = intBs.ToString();
                            dtableChildDetail2.Rows.Add(drowTableDetail);
                        }
                        else // 获取本行和级数之前的一行 来比较
                        {
                            tempCustomStr = arlCustom[j - 1] as string[];
                            bool blnIsAdd = false;
                            // Compares this triple with the previous row's triple string by
                            // string; on the first difference the run restarts at j.
                            for (; n < arrCustomStr.Length; n++)
                            {
                                if (arrCustomStr[n] != tempCustomStr[n])
                                {
                                    blnIsAdd = true;
                                    intBs = j;
                                    // Setting n to the length ends the comparison loop after the
                                    // first difference.
                                    n = arrCustomStr.Length;
                                }
                            }
                            if (blnIsAdd == true)
                            {
                                // n is reset so the new Table2 row fills from column 0.
                                n = 0;
                                drowTableDetail = dtableChildDetail2.NewRow();
                                foreach (string al in arrCustomStr)
                                {
                                    drowTableDetail[n] = al;
                                    n++;
                                }
                                drowTableDetail[n] = intBs.ToString();
                                dtableChildDetail2.Rows.Add(drowTableDetail);
                            }
                        }
                        n = 0;
                        // The j-th RecordsArr row pairs with the j-th triple, in the order both
                        // were produced.
                        arrCellValue = RecordsArr[j];
                        drowTableDetail = dtableChildDetail.NewRow();
                        foreach (object demoObj in arrCellValue)
                        {
                            string strShow = "";
                            if (demoObj != null)
                            {
                                // Slots 6 to 27 hold clsDSTRichTextBoxValue cells, of which only
                                // the text is printed. The other slots print through ToString, and
                                // null cells print as empty text.
                                if ((6 <= n) && (n <= 27))//注意了，这两行数值是根据程序本身数据进行修改的
                                {
                                    clsDSTRichTextBoxValue l_objValue = demoObj as clsDSTRichTextBoxValue;
                                    strShow = l_objValue.m_strText;
                                }
                                else
                                {
                                    strShow = demoObj.ToString();
                                }
                            }
                            drowTableDetail[n] = strShow;
                            n++;
                        }
                        // After the 30 row values, columns 30 to 32 take the names and column 33
                        // takes the run index.
                        foreach (string al in arrCustomStr)
                        {
                            drowTableDetail[n] = al;
                            n++;
                        }
                        drowTableDetail[n] = intBs.ToString();
                        dtableChildDetail.Rows.Add(drowTableDetail);
                    }
                    ds.Tables.Add(dtableChildDetail2);
                    ds.Tables.Add(dtableChildDetail);
                }
                //创建打印工具类
                global::Base.Nurse.Report.clsCustomPrintTool tool = new global::Base.Nurse.Report.clsCustomPrintTool();
                // The report is looked up by this name.
                tool.ReportName = "frmGastNurseRecord";//报表名称

                DataSet dataSet = tool.DataSourceSchema;//因为只有一个DataSet，所以直接取之，此处DataSourceSchema为DataSet的模式

                // The tool is given its own schema DataSet, filled by merging the three tables
                // into Table1, Table2 and Table3.
                dataSet.Tables["Table1"].Merge(dtableParent);
                dataSet.Tables["Table2"].Merge(dtableChildDetail2);
                dataSet.Tables["Table3"].Merge(dtableChildDetail);

                //数据进行报表赋值
                if (RecordsArr != null && RecordsArr.Length >= 1)
                {
                    // Output happens only when RecordsArr holds at least one row; m_blnDirectPrint
                    // chooses immediate printing over a preview.
                    tool.DataSource = dataSet;
                    if (m_blnDirectPrint == true)
                    {
                        tool.DoPrint();  
                    }
                    else 
                    {
                        tool.DoPreview();
                    }
                }
                else
                {
                    // With no rows a message asks for data to be entered.
                    MessageBox.Show("请输入数据");
                }
            }
            // The result is 1 on every path, including the paths that print nothing.
            return 1;
        }


        #endregion

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            // Highlights the whole row that contains the current cell.
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
        }

        /// <summary>
        /// Result rows from the m_objGetRecordsValueArr calls since the last clear, which printing reads.
        /// </summary>
        object[][] RecordsArr = null;
        /// <summary>
        /// The record being converted. Every pass of the second loop in m_objGetRecordsValueArr
        /// sets it, and it keeps the last record read.
        /// </summary>
        clsGastNurse_VO objCurrent = null;
        /// <summary>
        /// One name triple per DISRECORD piece of every record shown, in order. Printing pairs entry
        /// j with RecordsArr[j] only when both counts match.
        /// </summary>
        ArrayList arlCustom = null;
    }
}
