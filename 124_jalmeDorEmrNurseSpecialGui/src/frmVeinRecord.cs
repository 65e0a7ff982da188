/*
 * Shows one patient's nursing records of this kind in a grid of vital-sign and limb columns, with
 * the special-situation text spread over extra rows. m_mthPerformSessionChanged drives loading: it
 * clears all state, fetches the session's record sets and adds blank placeholder rows. It then
 * passes each set through m_objGetRecordsValueArr, whose 28-slot row arrays land in m_dtbRecords
 * by column position as laid out in m_mthInitDataTable. That conversion hides entries the same
 * user re-saved within a configured number of hours, colours newly filled values red, and attaches
 * DST XML where a later entry changed a value. It also appends to RecordsArr and arlCustom, two
 * parallel lists that m_lngSubPrint turns into report tables, so both are reset per session and
 * must stay the same length.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Emr.Base.Gui ;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// Overrides the frmRecordsBase hooks for table layout, record loading, sub-form creation and
    /// printing. Every grid row is an object[28] whose slot order matches the column order added in
    /// m_mthInitDataTable.
    /// </summary>
    public class frmVeinRecord : jalmeDor.Emr.Base.Gui.frmRecordsBase
    {
        #region Init

        /// <summary>
        /// Grid column bound to "RecordDateofDay" (slot 4). m_objGetRecordsValueArr fills it only
        /// when the record's day differs from m_dtmPreRecordDate.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
        /// <summary>
        /// Bound to "RecordTime" (slot 5), which holds the record time as HH:mm.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// Each cltDataGridDSTRichTextBox column shows a clsDSTRichTextBoxValue cell. Its
        /// MappingName must equal a column added in m_mthInitDataTable, from TEMPERATURE (slot 6)
        /// through SPECIAL (slot 25).
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPULSE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBREATHING;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTNBLOOD;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTNQUID;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcORAL;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcURINE;
        /// <summary>
        /// OUTCUSTOM1/OUTCUSTOM2 and CUSTOM1..CUSTOM3 have no fixed header. Their headers come from
        /// the name fields of the loaded records through m_mthSetCustomColumnName.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOUTCUSTOM1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOUTCUSTOM2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPUFF;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSKINTEMP;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcLIMBLEFT;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcLIMBRIGHT;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcFOURSPULSE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM3;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM1;
        /// <summary>
        /// Holds the special-situation text. One record's text can fill several consecutive grid
        /// rows, and m_mthInitDataTable makes its editor read-only.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSPECIAL;
        /// <summary>
        /// Bound to "ExecuseSign" (slot 26): the signers' last names, each followed by a space.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;
        private DataTable dtTempTable;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Compared against each record date to decide whether the date and time cells are filled.
        /// m_mthClearRecordInfo resets it to DateTime.MinValue.
        /// </summary>
        private System.DateTime m_dtmPreRecordDate;
        /// <summary>
        /// Header texts for the custom columns: 1 is OUTCUSTOM1, 2 is OUTCUSTOM2, 3 is CUSTOM1, 4
        /// is CUSTOM2 and 5 is CUSTOM3. Each load overwrites them with the names of the last record
        /// it converts, and all six are passed to frmVeinRecord_Con.
        /// </summary>
        private string m_strCustomColumn1 = "";
        private string m_strCustomColumn2 = "";
        private string m_strCustomColumn3 = "";
        private string m_strCustomColumn4 = "";
        private string m_strCustomColumn5 = "";
        private string m_strCustomColumn6 = "";
        /// <summary>
        /// One string[5] of custom column names (with line breaks removed) per grid row produced.
        /// It is kept parallel to RecordsArr, so printing can pair row i with the names in force
        /// for it.
        /// </summary>
        private System.Collections.ArrayList arlCustom;
        /// <summary>
        /// The rows returned by the m_objGetRecordsValueArr calls since the last clear, kept for printing.
        /// </summary>
        private object[][] RecordsArr;
        private string m_strTempColumnName = "";
        /// <summary>
        /// The record m_objGetRecordsValueArr is converting in its current loop pass. It is kept as
        /// a field, not a local.
        /// </summary>
        private jalmeDor.Emr.ValueObject.clsVeinRecord_VO objCurrent;
        /// <summary>
        /// Releases the designer component container when disposing, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer setup. It registers the column styles on dgtsStyles in display order, binds
        /// each style to a table column by MappingName, wires the grid's CurrentCellChanged and the
        /// append menu's Click, and sizes the form. Any renamed column in m_mthInitDataTable must
        /// also be renamed in its MappingName here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(jalmeDor.Emr.Nurse.Special.Gui.frmVesselShrinkRecord));
            this.clmRecordDateofDay = new System.Windows.Forms.DataGridTextBoxColumn();
            this.clmCreateTime = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcTEMPERATURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPULSE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBREATHING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOODPRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCONSCIOUS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTNBLOOD = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTNQUID = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcORAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcURINE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPUFF = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSKINTEMP = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcLIMBLEFT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcLIMBRIGHT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcFOURSPULSE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM3 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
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
            this.m_dtcTEMPERATURE,
            this.m_dtcPULSE,
            this.m_dtcBREATHING,
            this.m_dtcBLOODPRESS,
            this.m_dtcCONSCIOUS,
            this.m_dtcTNBLOOD,
            this.m_dtcTNQUID,
            this.m_dtcORAL,
            this.m_dtcURINE,
            this.m_dtcOUTCUSTOM1,
            this.m_dtcOUTCUSTOM2,
            this.m_dtcPUFF,
            this.m_dtcSKINTEMP,
            this.m_dtcLIMBLEFT,
            this.m_dtcLIMBRIGHT,
            this.m_dtcFOURSPULSE,
            this.m_dtcCUSTOM1,
            this.m_dtcCUSTOM2,
            this.m_dtcCUSTOM3,
            this.m_dtcSPECIAL,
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
            // m_dtcTNQUID
            // 
            this.m_dtcTNQUID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcTNQUID.m_BlnGobleSet = true;
            this.m_dtcTNQUID.m_BlnUnderLineDST = false;
            this.m_dtcTNQUID.MappingName = "TNQUID";
            this.m_dtcTNQUID.Width = 50;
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
            // m_dtcOUTCUSTOM1
            // 
            this.m_dtcOUTCUSTOM1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTCUSTOM1.m_BlnGobleSet = true;
            this.m_dtcOUTCUSTOM1.m_BlnUnderLineDST = false;
            this.m_dtcOUTCUSTOM1.MappingName = "OUTCUSTOM1";
            this.m_dtcOUTCUSTOM1.Width = 50;
            // 
            // m_dtcOUTCUSTOM2
            // 
            this.m_dtcOUTCUSTOM2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTCUSTOM2.m_BlnGobleSet = true;
            this.m_dtcOUTCUSTOM2.m_BlnUnderLineDST = false;
            this.m_dtcOUTCUSTOM2.MappingName = "OUTCUSTOM2";
            this.m_dtcOUTCUSTOM2.Width = 50;
            // 
            // m_dtcPUFF
            // 
            this.m_dtcPUFF.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUFF.m_BlnGobleSet = true;
            this.m_dtcPUFF.m_BlnUnderLineDST = false;
            this.m_dtcPUFF.MappingName = "PUFF";
            this.m_dtcPUFF.Width = 50;
            // 
            // m_dtcSKINTEMP
            // 
            this.m_dtcSKINTEMP.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSKINTEMP.m_BlnGobleSet = true;
            this.m_dtcSKINTEMP.m_BlnUnderLineDST = false;
            this.m_dtcSKINTEMP.MappingName = "SKINTEMP";
            this.m_dtcSKINTEMP.Width = 50;
            // 
            // m_dtcLIMBLEFT
            // 
            this.m_dtcLIMBLEFT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcLIMBLEFT.m_BlnGobleSet = true;
            this.m_dtcLIMBLEFT.m_BlnUnderLineDST = false;
            this.m_dtcLIMBLEFT.MappingName = "LIMBLEFT";
            this.m_dtcLIMBLEFT.Width = 50;
            // 
            // m_dtcLIMBRIGHT
            // 
            this.m_dtcLIMBRIGHT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcLIMBRIGHT.m_BlnGobleSet = true;
            this.m_dtcLIMBRIGHT.m_BlnUnderLineDST = false;
            this.m_dtcLIMBRIGHT.MappingName = "LIMBRIGHT";
            this.m_dtcLIMBRIGHT.Width = 50;
            // 
            // m_dtcFOURSPULSE
            // 
            this.m_dtcFOURSPULSE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcFOURSPULSE.m_BlnGobleSet = true;
            this.m_dtcFOURSPULSE.m_BlnUnderLineDST = false;
            this.m_dtcFOURSPULSE.MappingName = "FOURSPULSE";
            this.m_dtcFOURSPULSE.Width = 50;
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
            // frmVeinRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 648);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmVeinRecord";
            this.Text = "深静脉血栓护理记录单";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Overrided Methods<CONTROL event and other>

        /// <summary>
        /// Builds the designer layout first, then overrides the form and grid sizes it set, because
        /// these later assignments win.
        /// </summary>
        public frmVeinRecord()
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            // A separate table named "RecordDetail"; m_mthClearPatientRecordInfo empties it with
            // the other per-session state.
            this.dtTempTable = new DataTable("RecordDetail");
            // Replaces the designer's 825x648 client size with an 816x544 outer size, and shrinks
            // the grid to 793x500 to match.
            this.Size = new Size(816, 544);
            this.m_dtgRecordDetail.Size = new Size(793, 500);
        }

        #endregion

        #region Overrided Methods

        /// <summary>
        /// Defines the 28 columns of the record table in the exact order of the object[28] slots
        /// built by m_objGetRecordsValueArr. Rows are loaded by position, so inserting or
        /// reordering a column here shifts every value into the wrong column. It then registers
        /// each grid column style with the base form and sets the header texts.
        /// </summary>
        protected override void m_mthInitDataTable(System.Data.DataTable p_dtbRecordTable)
        {
            // 添加一行 每行的datarow
            p_dtbRecordTable.Columns.Add("RecordDate");
            // Typed Int32 because slot 1 carries the record type number: the VeinRecord value for
            // real rows and 100 for the placeholder rows added in m_mthPerformSessionChanged.
            DataColumn RecordType = new DataColumn("RecordType", typeof(Int32));//记录类型
            p_dtbRecordTable.Columns.Add(RecordType);
            // Slots 2 and 3 hold the open and modify dates. m_objGetRecordMainContent reads them
            // back as strings and parses them with DateTime.Parse.
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            // Empty-string defaults keep the date and time cells blank on continuation rows, which
            // leave slots 4 and 5 null.
            DataColumn RecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");//每行显示的时间
            RecordDateofDay.DefaultValue = "";
            DataColumn RecordTime = p_dtbRecordTable.Columns.Add("RecordTime");//每行显示日期
            RecordTime.DefaultValue = "";
            // Slots 6 to 25 are typed as clsDSTRichTextBoxValue so the rich-text column styles can
            // render text, colour and DST XML together. m_lngSubPrint also relies on exactly this
            // slot range when it extracts m_strText.
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TNBLOOD", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TNQUID", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("ORAL", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("URINE", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCUSTOM1", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCUSTOM2", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUFF", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SKINTEMP", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("LIMBLEFT", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("LIMBRIGHT", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("FOURSPULSE", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM3", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            // Slot 26 gets an empty default so a continuation row, which sets only slot 25, shows
            // a blank signature cell.
            DataColumn ExecuseSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            ExecuseSign.DefaultValue = "";
            // Slot 27 holds the creating user's ID. m_objGetRecordMainContent reads it from
            // p_objDataArr[27].
            p_dtbRecordTable.Columns.Add("CreateUserID");
            //设置表体显示内容
            m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;
            // Each grid column style is handed to the base form's m_mthSetControl, in the same
            // order as the columns.
            base.m_mthSetControl(this.clmRecordDateofDay);
            base.m_mthSetControl(this.clmCreateTime);
            base.m_mthSetControl(this.m_dtcTEMPERATURE);
            base.m_mthSetControl(this.m_dtcPULSE);
            base.m_mthSetControl(this.m_dtcBREATHING);
            base.m_mthSetControl(this.m_dtcBLOODPRESS);
            base.m_mthSetControl(this.m_dtcCONSCIOUS);
            base.m_mthSetControl(this.m_dtcTNBLOOD);
            base.m_mthSetControl(this.m_dtcTNQUID);
            base.m_mthSetControl(this.m_dtcORAL);
            base.m_mthSetControl(this.m_dtcURINE);
            base.m_mthSetControl(this.m_dtcOUTCUSTOM1);
            base.m_mthSetControl(this.m_dtcOUTCUSTOM2);
            base.m_mthSetControl(this.m_dtcPUFF);
            base.m_mthSetControl(this.m_dtcSKINTEMP);
            base.m_mthSetControl(this.m_dtcLIMBLEFT);
            base.m_mthSetControl(this.m_dtcLIMBRIGHT);
            base.m_mthSetControl(this.m_dtcFOURSPULSE);
            base.m_mthSetControl(this.m_dtcCUSTOM1);
            base.m_mthSetControl(this.m_dtcCUSTOM2);
            base.m_mthSetControl(this.m_dtcCUSTOM3);
            base.m_mthSetControl(this.m_dtcSPECIAL);
            base.m_mthSetControl(this.clmExecuteSign);

            // Header texts use embedded line breaks and leading spaces to stack the labels
            // vertically in the tall header.
            this.clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            this.clmCreateTime.HeaderText = "\r\n\r\n  时间";
            this.m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            this.m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";
            this.m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            this.m_dtcBLOODPRESS.HeaderText ="  Bp\r\n\r\n\r\n\r\n mmHg";
            this.m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";
            this.m_dtcTNBLOOD.HeaderText = "  输\r\n\r\n\r\n\r\n  液";
            this.m_dtcTNQUID.HeaderText = "  输\r\n\r\n\r\n\r\n  血";
            this.m_dtcORAL.HeaderText = "  口\r\n\r\n\r\n\r\n  服";
            this.m_dtcURINE.HeaderText = "\r\n\r\n  尿";                
            // The custom headers take whatever the m_strCustomColumn fields hold at this point.
            // They are replaced when records load and m_mthSetCustomColumnName runs.
            this.m_dtcOUTCUSTOM1.HeaderText = this.m_strCustomColumn1;
            this.m_dtcOUTCUSTOM2.HeaderText = this.m_strCustomColumn2;
            this.m_dtcPUFF.HeaderText =   " 肿\r\n\r\n\r\n\r\n  胀";
            this.m_dtcSKINTEMP.HeaderText = "  患\r\n  肢\r\n  皮\r\n  下\r\n  温\r\n  度";
            this.m_dtcLIMBLEFT.HeaderText = " \r\n\r\n  左";
            this.m_dtcLIMBRIGHT.HeaderText = " \r\n\r\n  右";
            this.m_dtcFOURSPULSE.HeaderText =  " 足\r\n  背\r\n  动\r\n  脉\r\n  搏\r\n  动";
            this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn3;
            this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn4;
            this.m_dtcCUSTOM3.HeaderText = this.m_strCustomColumn5;
            this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            this.clmExecuteSign.HeaderText ="\r\n\r\n    护士签名";
        }

        /// <summary>
        /// Resets the date baseline and the grid position, then empties the bound record table.
        /// m_mthClearPatientRecordInfo calls this as part of its fuller reset.
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            // DateTime.MinValue makes the next record's date differ from the baseline, so its date
            // and time cells are filled.
            this.m_dtmPreRecordDate = DateTime.MinValue ;
            // The row index is moved to 0 before the rows are cleared, so the grid is not left
            // pointing past the end of an emptied table.
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
        }
        /// <summary>
        /// Wraps a field value into the DST XML form that the rich-text cell renders. It records
        /// the modifying user's ID and name with black text on white.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            // Delegates entirely to clsXmlTool.s_strMakeDSTXml; the two colours are fixed for
            // every field.
            return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName
            , System.Drawing.Color.Black, System.Drawing.Color.White);
        }


        /// <summary>
        /// Gives the base form a records domain tied to the VeinRecord records type. The loading
        /// code calls m_lngGetTransDataInfoArr on m_objRecordsDomain.
        /// </summary>
        protected override jalmeDor.Emr.Base.Gui.clsRecordsDomain m_objGetRecordsDomain()
        {                  
            return new jalmeDor.Emr.Base.Gui.clsRecordsDomain(jalmeDor.Emr.ValueObject.enmRecordsType.VeinRecord);
        }

        /// <summary>
        /// Builds the record content object for a grid row. It maps the row array back to dates and
        /// the creator using the slot layout from m_mthInitDataTable.
        /// </summary>
        protected override jalmeDor.Emr.ValueObject.clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {

            jalmeDor.Emr.ValueObject.clsTrackRecordContent objRecordContent = null;

            // The integer record type is cast to enmDiseaseTrackType. Only VeinRecord is handled
            // by name; any other value falls through and is caught by the null check below.
            jalmeDor.Emr.ValueObject.enmDiseaseTrackType enmRecordType = (jalmeDor.Emr.ValueObject.enmDiseaseTrackType)(p_intRecordType);

            switch (enmRecordType)
            {
                case jalmeDor.Emr.ValueObject.enmDiseaseTrackType.VeinRecord:
                    objRecordContent = new jalmeDor.Emr.ValueObject.clsVeinRecord_VO();
                    break;
                default:
                    break;
            }

            // Whatever the record type, the result is a clsVeinRecord_VO, so the caller never gets
            // null here for an unknown type.
            if (objRecordContent == null)
            {
                objRecordContent = new jalmeDor.Emr.ValueObject.clsVeinRecord_VO();
            }

            // Without a current patient there is nothing to attach the record to, so an
            // information box is shown and null is returned before any row data is read.
            if (this.m_ObjCurrentEmrPatient != null)
            {
                objRecordContent.m_strInPatientID = this.m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }

            objRecordContent.m_dtmInPatientDate = this.m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // Slots 0, 2 and 3 are cast to string and parsed. A non-string value in them throws an
            // InvalidCastException, and text that cannot be parsed throws a FormatException.
            objRecordContent.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            objRecordContent.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            objRecordContent.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            // Slot 27 is the CreateUserID column, the last of the 28.
            objRecordContent.m_strCreateUserID = (string)(p_objDataArr[27]);

            return objRecordContent;
        }

      
        /// <summary>
        /// 窗体加载窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmVeinRecord_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Creates the edit sub-form for a record type. For VeinRecord it is a frmVeinRecord_Con
        /// that receives the current custom column names, so the sub-form shows the same headers as
        /// the grid.
        /// </summary>
        protected override jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            jalmeDor.Emr.ValueObject.enmDiseaseTrackType enmRecordType = (jalmeDor.Emr.ValueObject.enmDiseaseTrackType)(p_intRecordType);

            switch (enmRecordType)
            {
                case jalmeDor.Emr.ValueObject.enmDiseaseTrackType.VeinRecord:
                    return new frmVeinRecord_Con(m_strCustomColumn1, m_strCustomColumn2, m_strCustomColumn3, m_strCustomColumn4, m_strCustomColumn5, m_strCustomColumn6);
                default:
                    // Any other record type yields null; m_mthModifyRecord uses the result without
                    // checking it.
                    return null;
            }

        }

        /// <summary>
        /// After a sub-form is closed with Yes, the whole session is reloaded from storage rather
        /// than the edited row being patched.
        /// </summary>
        protected override void m_mthHandleSubFormClosedWithYes(jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase p_frmSubForm)
        {
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// Deleting also reloads the full session, so the merge, red-marking and row-splitting
        /// rules are applied again from scratch.
        /// </summary>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, System.DateTime p_dtmCreateRecordTime)
        {
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// Opens an existing record for viewing or editing. It loads the record identified by the
        /// patient and create time into the sub-form, then shows it through the base form's
        /// m_mthShowSubForm with true as the last argument.
        /// </summary>
        protected override void m_mthModifyRecord(int p_intRecordType, System.DateTime p_dtmCreateRecordTime)
        {
            //选中记录，查看记录内容
            jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase frmTemp = m_frmGetRecordForm(p_intRecordType);

            // The create time identifies which record the sub-form loads.
            frmTemp.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);

            this.m_mthShowSubForm(frmTemp, p_intRecordType, true);
        }

        /// <summary>
        /// Full per-session reset, run by m_mthPerformSessionChanged before each load.
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
            this.m_mthClearRecordInfo();
            // The order matters only in that RecordsArr and arlCustom must both be reset together.
            // m_objGetRecordsValueArr appends to both on every call, and printing needs them to
            // stay the same length.
            this.dtTempTable.Rows.Clear();
            // Setting RecordsArr to null makes the next m_objGetRecordsValueArr call start it
            // fresh instead of concatenating.
            this.RecordsArr = null;
            // A new empty list; m_objGetRecordsValueArr would also create one if it found null.
            this.arlCustom = new System.Collections.ArrayList();
            // Only the CUSTOM2 and CUSTOM3 headers are blanked here. The other custom headers keep
            // their text until m_mthSetCustomColumnName runs on the next load.
            this.m_dtcCUSTOM2.HeaderText = "";
            this.m_dtcCUSTOM3.HeaderText = "";
        }

        /// <summary>
        /// Handler wired to mniAppend.Click in InitializeComponent.
        /// </summary>
        private void mniAppend_Click(object sender, System.EventArgs e)
        {
            // Passes the fixed value 306 to the base form's m_mthAddNewRecord.
            m_mthAddNewRecord(306);
        }

        /// <summary>
        /// Converts one record set into grid rows. Each shown record gives one main row, plus one
        /// extra row for each additional piece of its special-situation text. It skips entries the
        /// same user re-saved within the configured hours, and sets DST XML and red colouring per
        /// field by comparing each record with its neighbours. The rows are returned and also
        /// appended to RecordsArr. Any exception is shown in a message box and the result is null.
        /// </summary>
        protected override object[][] m_objGetRecordsValueArr(jalmeDor.Emr.ValueObject.clsTransDataInfo p_objTransDataInfo)
        {
            try
            {
                // arlValue collects the finished row arrays in output order; its Count is also the
                // number of rows produced so far.
                System.Collections.ArrayList arlValue = new System.Collections.ArrayList();
                // arlOther gets one entry per record, in record order: the special text pieces,
                // their XML pieces and the piece count.
                System.Collections.ArrayList arlOther = new System.Collections.ArrayList();
                // Each call appends to arlCustom and RecordsArr. After a session load they hold
                // every record set passed in, and printing uses them.
                if (this.arlCustom == null)
                    this.arlCustom = new System.Collections.ArrayList();
                // The index in arlCustom where this call's entries begin. Because earlier calls'
                // entries stay in the list, removals must be offset by it.
                int intCustomBase = this.arlCustom.Count;
                // Index into arlOther. It advances once per record on both the skipped and the
                // shown path, so it always equals the loop index i.
                int intDetailLength = 0;
                int intRecordsLength = 0;
                // True only for the record right after a skipped one; it is reset at the end of
                // each shown record.
                bool blnContinue = false;
                jalmeDor.Emr.ValueObject.clsVeinRecord_DataInfo objContent = new jalmeDor.Emr.ValueObject.clsVeinRecord_DataInfo();

                // An input of another clsTransDataInfo type throws an InvalidCastException here,
                // which the catch below turns into a message box and a null result.
                objContent = (jalmeDor.Emr.ValueObject.clsVeinRecord_DataInfo)p_objTransDataInfo;
                // With neither records nor details there is nothing to convert. Null tells the
                // caller to add no rows, and RecordsArr is left unchanged.
                if (objContent.m_objRecordArr == null && objContent.m_objDetailArr == null)
                {
                    return null;
                }

                // First pass: split every record's special text and add that many custom-name
                // entries, before any record is merged away. The second pass removes the entries
                // of skipped records.
                if (objContent.m_objRecordArr != null)
                {
                    string m_strSpecailContentRight = "";
                    string m_strSpecailContentXml = "";
                    for (int Record = 0; Record < objContent.m_objRecordArr.Length; Record++)
                    {
                        jalmeDor.Emr.ValueObject.clsVeinRecord_VO objRecord = objContent.m_objRecordArr[Record];
                        // Slot 0 is the text pieces, slot 1 the matching XML pieces and slot 2 the
                        // piece count, read back later by the skip path and the row builder.
                        object[] objSpecial = new object[3];

                        m_strSpecailContentRight = objRecord.m_strSPECIAL_RIGHT;
                        m_strSpecailContentXml = objRecord.m_strSPECIAL_XML;
                        string[] arrRight = null;
                        string[] arrXml = null;
                        // Splits the special text and its XML into parallel arrays, with 38 passed
                        // as the split size. Each piece later becomes its own grid row in slot 25.
                        jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(m_strSpecailContentRight, m_strSpecailContentXml, 38, out arrRight, out arrXml);
                        objSpecial[0] = arrRight;
                        objSpecial[1] = arrXml;
                        // The piece count is the number of grid rows this record will produce. The
                        // skip path removes exactly this many arlCustom entries.
                        objSpecial[2] = arrRight.Length;
                        arlOther.Add(objSpecial);
                        // One custom-name entry per piece keeps arlCustom in step with the grid
                        // rows. For example, a record split into 3 pieces adds 3 identical
                        // entries.
                        for (int k = 0; k < arrRight.Length; k++)
                        {
                            string[] objCustom = new string[5];
                            objCustom[0] = objRecord.m_strOUTCUSTOM1_NAME.Replace("\r\n","");
                            objCustom[1] = objRecord.m_strOUTCUSTOM2_NAME.Replace("\r\n", "");
                            objCustom[2] = objRecord.m_strCUSTOM1_NAME.Replace("\r\n", "");
                            objCustom[3] = objRecord.m_strCUSTOM2_NAME.Replace("\r\n", "");
                            objCustom[4] = objRecord.m_strCUSTOM3_NAME.Replace("\r\n", "");
                            this.arlCustom.Add(objCustom);
                        }
                        // Overwritten for every record, so after the loop the headers reflect the
                        // last record's names.
                        m_strCustomColumn1 = objRecord.m_strOUTCUSTOM1_NAME;
                        m_strCustomColumn2 = objRecord.m_strOUTCUSTOM2_NAME;
                        m_strCustomColumn3 = objRecord.m_strCUSTOM1_NAME;
                        m_strCustomColumn4 = objRecord.m_strCUSTOM2_NAME;
                        m_strCustomColumn5 = objRecord.m_strCUSTOM3_NAME;

                        // Headers are updated once, after the last record, from the names just
                        // stored.
                        if (Record == objContent.m_objRecordArr.Length - 1)
                        {
                            this.m_mthSetCustomColumnName();
                        }
                    }
                }
                if (objContent.m_objRecordArr != null)
                {
                    intRecordsLength = objContent.m_objRecordArr.Length;
                }
                // Merge window in hours. It defaults to 6 when the setting lookup or the parse
                // throws.
                int hour = 0;
              
                try
                {
                    // The merge window in hours comes from system setting "3001" for the current
                    // hjalriria.
                    hour = int.Parse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    hour = 6;
                }

                // Second pass: build rows. For each record, objNext is the following entry in the
                // array and objPrevious the one before it, or null for the first.
                for (int i = 0; i < intRecordsLength; i++)
                {
                    // Holds one value per table column. Slots left null (such as date and time on
                    // some rows) take the column defaults or stay empty.
                    object[] objValue = new object[28]; //需与上面一致
                    this.objCurrent = objContent.m_objRecordArr[i];
                    // For the last record objNext stays a fresh, empty clsVeinRecord_VO rather
                    // than null. Its default dates are compared against the current record's, and
                    // here it is never null.
                    jalmeDor.Emr.ValueObject.clsVeinRecord_VO objNext = new jalmeDor.Emr.ValueObject.clsVeinRecord_VO();
                    if (i < intRecordsLength - 1)
                    {
                        objNext = objContent.m_objRecordArr[i + 1];
                    }
                    jalmeDor.Emr.ValueObject.clsVeinRecord_VO objPrevious = null;
                    if (i > 0)
                    {
                        objPrevious = objContent.m_objRecordArr[i - 1];
                    }
                    // Candidate for hiding. The next entry has the same create and open dates, and
                    // its modifier is the current entry's creator (compared after Trim).
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_strModifyUserID.Trim() == this.objCurrent.m_strCreateUserID.Trim()) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate))
                    {
                        TimeSpan span = objNext.m_dtmModifyDate - this.objCurrent.m_dtmModifyDate;
                        // TotalHours is truncated before comparing. With hour = 6, a gap from
                        // 08:00 to 12:30 is 4.5 h, truncated to 4 and below 6, so the current
                        // entry is hidden. A gap from 08:00 to 14:00 gives exactly 6, which is not
                        // below 6, so it is shown.
                        if ((int)span.TotalHours < hour)
                        {
                            blnContinue = true;
                            // The skipped version adds no row. Its detail entry is passed over
                            // and its custom names are dropped. blnContinue keeps the red
                            // marking below off for the version shown after the hidden one.
                            this.arlCustom.RemoveRange(intCustomBase + arlValue.Count, (int)((object[])arlOther[intDetailLength])[2]);
                            // Skipping this record's arlOther entry keeps intDetailLength equal to
                            // the loop index.
                            intDetailLength++;
                            continue;
                        }
                    }
                    // A record whose create date is DateTime.MinValue gets no key, date or time
                    // slots, only field values.
                    if (this.objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        // Slots 0 to 3 are the record date, type, open date and modify date,
                        // matching the first columns in m_mthInitDataTable.
                        objValue[0] = this.objCurrent.m_dtmRecordDate;
                        objValue[1] = (int)jalmeDor.Emr.ValueObject.enmDiseaseTrackType.VeinRecord;
                        objValue[2] = this.objCurrent.m_dtmOpenDate;
                        objValue[3] = this.objCurrent.m_dtmModifyDate;                       
                        objValue[27] = this.objCurrent.m_strCreateUserID;


                        // The days are compared as strings. The date cell is filled only when the
                        // record's day differs from m_dtmPreRecordDate, which is DateTime.MinValue
                        // after each clear.
                        if (this.objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objValue[4] = this.objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }

                        // Unlike the day check, this compares full date-times, so the time cell is
                        // filled whenever the exact moment differs from the baseline.
                        if (this.m_dtmPreRecordDate != this.objCurrent.m_dtmRecordDate)
                        {
                            objValue[5] = this.objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }

                    // Set per field when red colouring applies. Each block resets it after use so
                    // the flag never carries into the next field.
                    bool blnUnderLine = false;
                    //-------------Temperature---------------

                    string strValue = this.objCurrent.m_strTEMPERATURE_RIGHT;
                    // Placeholder XML used when no later entry of the same record changed this
                    // field.
                    string strXml = "<root	/>";
                    // When the next entry of the same record (same create and open dates) holds a
                    // different value, this value gets DST XML carrying the current modifier's ID
                    // and name.
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strTEMPERATURE_RIGHT != this.objCurrent.m_strTEMPERATURE_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strTEMPERATURE_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    // If the previous version of the same record had this field empty, the value
                    // is shown in red. Red marking is not applied when that previous version was
                    // merged away.
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strTEMPERATURE_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    // Each field gets its own clsDSTRichTextBoxValue holding the text, the XML and
                    // an optional colour.
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    // Slot 6 is TEMPERATURE. The fields that follow fill slots 7 to 24 in column
                    // order, each with the same three steps: text, XML from the next entry, red
                    // colour from the previous one.
                    objValue[6] = objTemp;

                    //-------------Pulse-------------------------
                    strValue = this.objCurrent.m_strPULSE_RIGHT;
                    // Slot 7, PULSE: same comparison with the next and previous entries as
                    // TEMPERATURE.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strPULSE_RIGHT != this.objCurrent.m_strPULSE_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPULSE_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strPULSE_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[7] = objTemp;

                    //-------------Breathing-------------------------
                    strValue = this.objCurrent.m_strBREATHING_RIGHT;
                    // Slot 8, BREATHING.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strBREATHING_RIGHT != this.objCurrent.m_strBREATHING_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strBREATHING_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strBREATHING_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[8] = objTemp;

                    //-------------bloodpress-------------------------
                    strValue = this.objCurrent.m_strBLOODPRESS_RIGHT;
                    // Slot 9, BLOODPRESS.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strBLOODPRESS_RIGHT != this.objCurrent.m_strBLOODPRESS_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strBLOODPRESS_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strBLOODPRESS_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[9] = objTemp;

                    //-------------CONSCIOUS-------------------------
                    strValue = this.objCurrent.m_strCONSCIOUS_RIGHT;
                    // Slot 10, CONSCIOUS.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strCONSCIOUS_RIGHT != this.objCurrent.m_strCONSCIOUS_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strCONSCIOUS_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strCONSCIOUS_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[10] = objTemp;

                    //-------------TNBLOOD-------------------------
                    strValue = this.objCurrent.m_strTNBLOOD_RIGHT;
                    // Slot 11, TNBLOOD; the value comes from m_strTNBLOOD_RIGHT.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strTNBLOOD_RIGHT != this.objCurrent.m_strTNBLOOD_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strTNBLOOD_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strTNBLOOD_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[11] = objTemp;

                    //-------------TNQUID-------------------------
                    strValue = this.objCurrent.m_strTNQUID_RIGHT;
                    // Slot 12, TNQUID.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strTNQUID_RIGHT != this.objCurrent.m_strTNQUID_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strTNQUID_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strTNQUID_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[12] = objTemp;

                    //-------------ORAL-------------------------
                    strValue = this.objCurrent.m_strORAL_RIGHT;
                    // Slot 13, ORAL.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strORAL_RIGHT != this.objCurrent.m_strORAL_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strORAL_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strORAL_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[13] = objTemp;

                    //-------------URINE-------------------------
                    strValue = this.objCurrent.m_strURINE_RIGHT;
                    // Slot 14, URINE.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strURINE_RIGHT != this.objCurrent.m_strURINE_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strURINE_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strURINE_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[14] = objTemp;


                    //-------------OUTCUSTOM1-------------------------

                    strValue = this.objCurrent.m_strOUTCUSTOM1_RIGHT;
                    // Slot 15, OUTCUSTOM1, whose header text comes from the records' OUTCUSTOM1
                    // name.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strOUTCUSTOM1_RIGHT != this.objCurrent.m_strOUTCUSTOM1_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strOUTCUSTOM1_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);                       
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strOUTCUSTOM1_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[15] = objTemp;

                    //-------------OUTCUSTOM2-------------------------
                    strValue = this.objCurrent.m_strOUTCUSTOM2_RIGHT;
                    // Slot 16, OUTCUSTOM2.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strOUTCUSTOM2_RIGHT != this.objCurrent.m_strOUTCUSTOM2_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strOUTCUSTOM2_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);                       
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strOUTCUSTOM2_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[16] = objTemp;

                    //-------------PUFF-------------------------
                    strValue = this.objCurrent.m_strPUFF_RIGHT;
                    // Slot 17, PUFF.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strPUFF_RIGHT != this.objCurrent.m_strPUFF_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPUFF_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strPUFF_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[17] = objTemp;

                    //-------------SKINTEMP-------------------------
                    strValue = this.objCurrent.m_strSKINTEMP_RIGHT;
                    // Slot 18, SKINTEMP.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strSKINTEMP_RIGHT != this.objCurrent.m_strSKINTEMP_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strSKINTEMP_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);

                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strSKINTEMP_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[18] = objTemp;

                    //-------------LIMBLEFT-------------------------
                    strValue = this.objCurrent.m_strLIMBLEFT_RIGHT;
                    // Slot 19, LIMBLEFT.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strLIMBLEFT_RIGHT != this.objCurrent.m_strLIMBLEFT_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strLIMBLEFT_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strLIMBLEFT_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[19] = objTemp;

                    //-------------LIMBRIGHT-------------------------
                    strValue = this.objCurrent.m_strLIMBRIGHT_RIGHT;
                    // Slot 20, LIMBRIGHT.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strLIMBRIGHT_RIGHT != this.objCurrent.m_strLIMBRIGHT_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strLIMBRIGHT_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strLIMBRIGHT_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[20] = objTemp;

                    //-------------FOURSPULSE-------------------------
                    strValue = this.objCurrent.m_strFOURSPULSE_RIGHT;
                    // Slot 21, FOURSPULSE, the last fixed observation column before the three
                    // custom ones.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strFOURSPULSE_RIGHT != this.objCurrent.m_strFOURSPULSE_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strFOURSPULSE_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strFOURSPULSE_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[21] = objTemp;

                    //-------------CUSTOM2-------------------------
                    strValue = this.objCurrent.m_strCUSTOM1_RIGHT;
                    // Slot 22 is the CUSTOM1 column and is filled from m_strCUSTOM1_RIGHT.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strCUSTOM1_RIGHT != this.objCurrent.m_strCUSTOM1_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strCUSTOM1_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strCUSTOM1_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[22] = objTemp;

                    //-------------CUSTOM3-------------------------
                    strValue = this.objCurrent.m_strCUSTOM2_RIGHT;
                    // Slot 23 is the CUSTOM2 column and is filled from m_strCUSTOM2_RIGHT.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strCUSTOM2_RIGHT != this.objCurrent.m_strCUSTOM2_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strCUSTOM2_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strCUSTOM2_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[23] = objTemp;

                    //-------------CUSTOM3-------------------------
                    strValue = this.objCurrent.m_strCUSTOM3_RIGHT;
                    // Slot 24 is the CUSTOM3 column and is filled from m_strCUSTOM3_RIGHT.
                    strXml = "<root	/>";
                    if ((objNext != null) && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        (objNext.m_strCUSTOM3_RIGHT != this.objCurrent.m_strCUSTOM3_RIGHT))
                    {
                        strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strCUSTOM3_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                    }
                    if ((objPrevious != null) && (objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate) && (objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate) &&
                        string.IsNullOrEmpty(objPrevious.m_strCUSTOM3_RIGHT) && !blnContinue)
                    {
                        blnUnderLine = true;
                    }
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    if (blnUnderLine)
                    {
                        objTemp.m_clrTextColor = Color.Red;
                        blnUnderLine = false;
                    }
                    objValue[24] = objTemp;

                    //-------------签名-------------------------
                    strValue = "";
                    // A null signer array leaves the signature empty. Otherwise each signer's last
                    // name is appended with a trailing space, so two signers A and B give "A B ".
                    for (int j = 0; this.objCurrent.objSignerArr != null && j < this.objCurrent.objSignerArr.Length; j++)
                    {
                        strValue = strValue + this.objCurrent.objSignerArr[j].objEmployee.m_strLASTNAME_VCHR + " ";
                    }

                    // Slot 26 is ExecuseSign, stored as a plain string rather than a rich-text
                    // value.
                    objValue[26] = strValue;

                    //-------------特殊情况记录-------------------------
                    strValue = ((string[])((object[])(arlOther)[intDetailLength])[0])[0];
                    // The main row carries only the first special-text piece, with its matching
                    // XML piece.
                    strXml = ((string[])((object[])(arlOther)[intDetailLength])[1])[0];
                    objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objTemp.m_strText = strValue;
                    objTemp.m_strDSTXml = strXml;
                    objValue[25] = objTemp;

                    // The main row is added before its continuation rows, so a record's rows stay
                    // contiguous and in piece order.
                    arlValue.Add(objValue);

                    // Each extra special-text piece becomes a separate row with only slot 25 set.
                    // For a record split into 3 pieces, this adds 2 rows after the main row.
                    if (((string[])((object[])(arlOther)[intDetailLength])[0]).Length > 1)
                    {
                        for (int k = 1; k < ((string[])((object[])(arlOther)[intDetailLength])[0]).Length; k++)
                        {
                            // A fresh array each time, so continuation rows never share slots with
                            // the main row.
                            objValue = new object[28]; //需与上面一致

                            strValue = ((string[])((object[])(arlOther)[intDetailLength])[0])[k];
                            strXml = ((string[])((object[])(arlOther)[intDetailLength])[1])[k];
                            objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                            objTemp.m_strText = strValue;
                            objTemp.m_strDSTXml = strXml;
                            objValue[25] = objTemp;
                            arlValue.Add(objValue);
                        }
                    }
                    // The row after a shown record is never treated as following a hidden one.
                    blnContinue = false;
                    // Advances to the next record's arlOther entry, in step with i.
                    intDetailLength++;
                }

                // The ArrayList is copied into a jagged array because the base form expects
                // object[][].
                object[][] objReturnValue = new object[arlValue.Count][];
                for (int i = 0; i < arlValue.Count; i++)
                {
                    objReturnValue[i] = (object[])arlValue[i];
                }
                // The first call since a clear starts RecordsArr. Later calls in the same session
                // load concatenate onto it, so RecordsArr ends up holding every row of every
                // record set, in load order.
                if (this.RecordsArr == null)
                    this.RecordsArr = objReturnValue;
                else
                {
                    // Builds a new array of combined length: old rows first, then this call's rows
                    // at offset RecordsArr.Length.
                    object[][] objAll = new object[this.RecordsArr.Length + objReturnValue.Length][];
                    this.RecordsArr.CopyTo(objAll, 0);
                    objReturnValue.CopyTo(objAll, this.RecordsArr.Length);
                    this.RecordsArr = objAll;
                }

                // Only this call's rows are returned. The caller loads them into the grid, while
                // RecordsArr keeps the running total for printing.
                return objReturnValue;
            }
            catch (Exception ex)
            {
                // Any failure, including a bad cast or an index out of range in the split arrays,
                // shows only the exception message and returns null, so the caller adds no rows
                // for this set.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return null;
            }
        }

        private void m_mthSetOtherDetail(object[] objDetail ,int intCurrentDetail, int intRowOfCurrentDetail,jalmeDor.Emr.ValueObject.clsVeinRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[28];

            string strValue = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            jalmeDor.Emr.Control.clsDSTRichTextBoxValue objTemp = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
            objTemp.m_strText = strValue;
            objTemp.m_strDSTXml = strXml;
            objOtherDetail[25] = objTemp;
        }

        /// <summary>
        /// Copies the five stored custom names into the matching column headers.
        /// m_objGetRecordsValueArr calls it after the last record of a set.
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            this.m_dtcOUTCUSTOM1.HeaderText = m_strCustomColumn1;
            this.m_dtcOUTCUSTOM2.HeaderText = m_strCustomColumn2;
            this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn3;
            this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn4;
            this.m_dtcCUSTOM3.HeaderText = m_strCustomColumn5;
        }

        /// <summary>
        /// Reloads everything for the selected session. It clears the grid and the print lists,
        /// updates the patient's session details, checks read permission, fetches and sorts the
        /// record sets, then for each set adds blank placeholder rows followed by its converted
        /// rows. Any exception is shown with its stack trace. p_intIndex is not read here.
        /// </summary>
        protected override void m_mthPerformSessionChanged(jalmeDor.Emr.ValueObject.clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {

            try
            {
                // Clearing comes first, even when the session turns out to be null, so no previous
                // patient's rows or print data remain.
                if (this.m_dtgRecordDetail != null)
                {
                    this.m_mthClearPatientRecordInfo();
                }

                // With no session or no patient the form is left empty.
                if ((p_objSelectedSession == null) || (this.m_ObjCurrentEmrPatient == null))
                {
                    return;
                }

                base.m_mthOnlySetPatientInfo(this.m_ObjCurrentEmrPatient);
                // The patient object is updated from the session before the permission check and
                // the record fetch, which use its register ID.
                this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;

                // m_mthIsReadOnly runs before the m_blnCanShowRecordContent check. When that check
                // fails, an information box is shown and nothing is loaded.
                this.m_mthIsReadOnly();
                if (!this.m_blnCanShowRecordContent())
                {
                    jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }
                jalmeDor.Emr.ValueObject.clsTransDataInfo[] arrTrans = null;

                // Record sets are fetched by the session's register ID. A result of 0 or less, or
                // a null array, ends the load with the grid empty.
                long lngRes = this.m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out arrTrans);
                if (lngRes <= 0 || arrTrans == null)
                {
                    return;
                }
                //记录时间排序
                this.m_mthSortTransData(ref arrTrans);

                // Blank-record definitions for the patient's register ID. Each one can place a
                // header row and some empty rows before a matching record set.
                jalmeDor.Emr.Base.Gui.clsDiseaseTrackAddBlankDomain objBlankDomian = new jalmeDor.Emr.Base.Gui.clsDiseaseTrackAddBlankDomain();
                DataTable dtBlank = new DataTable();
                objBlankDomian.m_lngGetBlankRecordContent(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out dtBlank);

                // Record sets are processed in sorted order; placeholder rows are added before
                // each set's own rows.
                for (int intIndex = 0; intIndex < arrTrans.Length; intIndex++)
                {
                    //写入相应数量的空行
                    if (dtBlank != null && dtBlank.Rows.Count > 0)
                    {
                        foreach (DataRow drTemp in dtBlank.Rows)
                        {
                            if (arrTrans[intIndex].m_objRecordContent != null)
                            {
                                // Open dates are compared as text formatted to whole seconds, so
                                // differences below a second are ignored. An opendate value that
                                // DateTime.Parse cannot read throws, and the catch below reports
                                // it.
                                if (arrTrans[intIndex].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(drTemp["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    // A short 5-slot array fills only the first columns. The rest
                                    // take their defaults or stay null.
                                    object[] objValue = new object[5];
                                    // Type 100 marks this row as a placeholder rather than a
                                    // VeinRecord row.
                                    objValue[1] = 100;
                                    objValue[2] = drTemp[2].ToString();//HIS OPENDATE
                                    m_dtbRecords.Rows.Add(objValue);
                                    // Adds drTemp[3] minus one empty rows after the header row. A
                                    // value of 3 gives 3 rows in all, and 0 or 1 gives the header
                                    // row alone.
                                    for (int intTemp = 0; intTemp < int.Parse(drTemp[3].ToString()) - 1; intTemp++)
                                    {
                                        m_dtbRecords.Rows.Add();
                                    }
                                    // Only the first matching blank definition is used for each
                                    // record set.
                                    break;
                                }
                            }
                        }
                    }

                    if (intIndex == 0)
                    {
                        jalmeDor.Emr.ValueObject.clsVeinRecord_DataInfo objValue = (jalmeDor.Emr.ValueObject.clsVeinRecord_DataInfo)arrTrans[0];
                        if (objValue != null)
                        {
                            if (objValue.m_objRecordArr != null)
                            {
                                jalmeDor.Emr.ValueObject.clsVeinRecord_VO objRecord = objValue.m_objRecordArr[0];
                            }
                        }
                    }
                    // Conversion also appends to RecordsArr and arlCustom, so these lists grow in
                    // the same order as the grid rows.
                    object[][] objRecords = this.m_objGetRecordsValueArr(arrTrans[intIndex]);

                    if (objRecords != null)
                    {
                        // Notifications and constraint checks are suspended while the batch loads,
                        // and EndLoadData restores them.
                        this.m_dtbRecords.BeginLoadData();

                        for (int i = 0; i < objRecords.Length; i++)
                        {
                            // Each array fills the columns by position, and the true argument
                            // accepts the changes as the row is loaded.
                            this.m_dtbRecords.LoadDataRow(objRecords[i], true);
                        }
                        this.m_dtbRecords.EndLoadData();

                        this.m_dtgRecordDetail.EnsureVisible(this.m_dtbRecords.Rows.Count - 1);
                    }
                }

                // When the session has no rows at all, a new record is started automatically
                // unless the base flag m_blnIfNewDeletedRecord is set.
                if (this.m_dtbRecords.Rows.Count == 0 && !m_blnIfNewDeletedRecord)
                {
                    this.m_mthAutoAddNewRecord();
                }
            }
            catch (Exception ex)
            {

                // Errors are reported with the stack trace and the form keeps whatever rows were
                // loaded before the failure.
                System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds three report tables from the loaded data and previews or prints them: patient
        /// details, custom-name groups, and one row per grid row with its custom names. It always
        /// returns 1, whether or not anything was printed.
        /// </summary>
        protected override long m_lngSubPrint()
        {
            DataSet dstPrint = new DataSet();
            // Without both a patient and a session nothing is built or printed.
            if ((this.m_ObjCurrentEmrPatient != null) && (this.m_ObjCurrentEmrPatientSession != null))
            {
                // A single row of patient details, merged into the report schema's "Table1".
                DataTable dtbPatientInfo = new DataTable();
                dtbPatientInfo.Columns.Add("Name");
                dtbPatientInfo.Columns.Add("Sex");
                dtbPatientInfo.Columns.Add("Age");
                dtbPatientInfo.Columns.Add("Dept");
                dtbPatientInfo.Columns.Add("BedNo");
                dtbPatientInfo.Columns.Add("InPatientID");

                DataRow drRow = dtbPatientInfo.NewRow();
                drRow["Name"] = this.m_ObjCurrentEmrPatient.m_strLASTNAME_VCHR;
                drRow["Sex"] = this.m_ObjCurrentEmrPatient.m_strSEX_CHR;
                drRow["Dept"] = this.m_ObjCurrentEmrPatientSession.m_strDeptName;
                drRow["Age"] = this.m_ObjCurrentEmrPatient.m_strAGELONG_CHR;
                drRow["BedNo"] = this.m_ObjCurrentEmrPatient.m_strCODE_CHR;
                drRow["InPatientID"] = this.m_ObjCurrentEmrPatientSession.m_strEMRInpatientId;

                dtbPatientInfo.Rows.Add(drRow);
                dstPrint.Tables.Add(dtbPatientInfo);

                // Both tables start with no columns. They stay that way unless the check below
                // passes, and they are still merged into the schema.
                DataTable dtbValue = new DataTable();
                DataTable dtbCustom = new DataTable();

                // Requires RecordsArr and arlCustom to be non-empty and equal in length, because
                // row i of one is paired with entry i of the other. Continuation rows count on
                // both sides, so the lengths match only when every row and its names were kept
                // together.
                if (this.arlCustom != null && this.RecordsArr != null && this.arlCustom.Count > 0 && this.RecordsArr.Length > 0 && this.arlCustom.Count == this.RecordsArr.Length)
                {
                    //Custom
                    dtbCustom.Columns.Add("OUTCUSTOM1NAME");
                    dtbCustom.Columns.Add("OUTCUSTOM2NAME");
                    dtbCustom.Columns.Add("CUSTOM1NAME");
                    dtbCustom.Columns.Add("CUSTOM2NAME");
                    dtbCustom.Columns.Add("CUSTOM3NAME");
                    dtbCustom.Columns.Add("Custom");

                    //Value
                    dtbValue.Columns.Add("RecordDate");
                    dtbValue.Columns.Add("RecordType");
                    dtbValue.Columns.Add("OpenDate");
                    dtbValue.Columns.Add("ModifyDate");
                    dtbValue.Columns.Add("RecordDateofDay");
                    dtbValue.Columns.Add("RecordTime");
                    dtbValue.Columns.Add("TEMPERATURE");
                    dtbValue.Columns.Add("PULSE");
                    dtbValue.Columns.Add("BREATHING");
                    dtbValue.Columns.Add("BLOODPRESS");
                    dtbValue.Columns.Add("CONSCIOUS");
                    dtbValue.Columns.Add("TNBLOOD");
                    dtbValue.Columns.Add("TNQUID");
                    dtbValue.Columns.Add("ORAL");
                    dtbValue.Columns.Add("URINE");
                    dtbValue.Columns.Add("OUTCUSTOM1");
                    dtbValue.Columns.Add("OUTCUSTOM2");
                    dtbValue.Columns.Add("PUFF");
                    dtbValue.Columns.Add("SKINTEMP");
                    dtbValue.Columns.Add("LIMBLEFT");
                    dtbValue.Columns.Add("LIMBRIGHT");
                    dtbValue.Columns.Add("FOURSPULSE");
                    dtbValue.Columns.Add("CUSTOM1");
                    dtbValue.Columns.Add("CUSTOM2");
                    dtbValue.Columns.Add("CUSTOM3");
                    dtbValue.Columns.Add("SPECIAL");
                    dtbValue.Columns.Add("ExecuseSign");
                    dtbValue.Columns.Add("CreateUserID");
                    dtbValue.Columns.Add("OUTCUSTOM1NAME");
                    dtbValue.Columns.Add("OUTCUSTOM2NAME");
                    dtbValue.Columns.Add("CUSTOM1NAME");
                    dtbValue.Columns.Add("CUSTOM2NAME");
                    dtbValue.Columns.Add("CUSTOM3NAME");
                    dtbValue.Columns.Add("Custom");

                    string[] strTemp;
                    // Index of the first row of the current custom-name group. Each value row
                    // carries it so the report can tie rows to the header set in force for them.
                    int intCustom = 0;

                    // For each grid row, a custom-name row is added when it starts a new group and
                    // a value row is always added. For the name sets A, A, B, the name rows are
                    // added at 0 and 2, and the value rows get the group indexes 0, 0 and 2.
                    for (int intIndex = 0; intIndex < this.arlCustom.Count; intIndex++)
                    {
                        int intTemp = 0;
                        strTemp = (string[])this.arlCustom[intIndex];

                        // The first row always opens group 0.
                        if (intIndex == 0)
                        {
                            drRow = dtbCustom.NewRow();
                            foreach (string strTm in strTemp)
                            {
                                drRow[intTemp] = strTm;
                                intTemp++;
                            }
                            drRow[intTemp] = intCustom.ToString();
                            dtbCustom.Rows.Add(drRow);
                        }
                        else
                        {
                            // Each name set is compared with the previous row's, name by name.
                            string[] strTemp2 = (string[])this.arlCustom[intIndex - 1];
                            bool blnIfSave = false;
                            for (; intTemp < strTemp.Length; intTemp++)
                            {
                                if (strTemp[intTemp] != strTemp2[intTemp])
                                {
                                    blnIfSave = true;
                                    intCustom = intIndex;
                                    // Setting intTemp to the array length ends the comparison at
                                    // the first differing name.
                                    intTemp = strTemp.Length;
                                }
                            }
                            // A changed name set starts a new group whose index is the current
                            // row, written after the five names.
                            if (blnIfSave)
                            {
                                intTemp = 0;
                                drRow = dtbCustom.NewRow();
                                foreach (string strTm in strTemp)
                                {
                                    drRow[intTemp] = strTm;
                                    intTemp++;
                                }

                                drRow[intTemp] = intCustom.ToString();

                                dtbCustom.Rows.Add(drRow);
                            }
                        }

                        //Value
                        intTemp = 0;
                        // The value row for this index comes from RecordsArr at the same position
                        // as its custom names.
                        object[] objtmpAr = this.RecordsArr[intIndex];


                        drRow = dtbValue.NewRow();
                        foreach (object Record in objtmpAr)
                        {
                            string RecordValue = "";
                            if (Record != null)
                            {
                                // Slots 6 to 25 hold clsDSTRichTextBoxValue objects, so only their
                                // text is printed. Other non-null slots print as ToString(), and
                                // null slots, such as those on continuation rows, print as empty.
                                if (6 <= intTemp && intTemp <= 25)
                                {
                                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue objValue = (jalmeDor.Emr.Control.clsDSTRichTextBoxValue)Record;
                                    RecordValue = objValue.m_strText;
                                }
                                else
                                {
                                    RecordValue = Record.ToString();
                                }
                            }

                            drRow[intTemp] = RecordValue;
                            intTemp++;
                        }

                        // The row's own five custom names follow the 28 values, then the group
                        // index goes in the last column.
                        foreach (string strTm in strTemp)
                        {
                            drRow[intTemp] = strTm;
                            intTemp++;
                        }
                        drRow[intTemp] = intCustom.ToString();
                        dtbValue.Rows.Add(drRow);
                    }

                    dstPrint.Tables.Add(dtbCustom);
                    dstPrint.Tables.Add(dtbValue);
                }


                // The report tool is bound by the report name "frmVeinRecord". Its
                // DataSourceSchema supplies tables named "Table1" to "Table3".
                global::Base.Nurse.Report.clsCustomPrintTool myPrintTool = new global::Base.Nurse.Report.clsCustomPrintTool();
                myPrintTool.ReportName = "frmVeinRecord";

                DataSet dstXSD = myPrintTool.DataSourceSchema;
                // The built tables are merged into the schema's tables instead of being used
                // directly.
                dstXSD.Tables["Table1"].Merge(dtbPatientInfo);
                dstXSD.Tables["Table2"].Merge(dtbCustom);
                dstXSD.Tables["Table3"].Merge(dtbValue);

                // Preview or print happens only when at least one row was loaded. Otherwise the
                // schema is filled but never shown.
                if (this.RecordsArr != null && this.RecordsArr.Length >= 1)
                {
                    myPrintTool.DataSource = dstXSD;

                    // The base flag m_blnDirectPrint chooses between sending to the printer and
                    // opening a preview.
                    if (this.m_blnDirectPrint)
                    {
                        myPrintTool.DoPrint();
                    }
                    else
                    {
                        myPrintTool.DoPreview();
                    }
                }

            }
            // The return value does not reflect whether a report was produced.
            return 1;
        }
        #endregion //END of Overrides Methods


        /// <summary>
        /// Handler wired to the grid's CurrentCellChanged in InitializeComponent.
        /// </summary>
        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            // Selects the whole row of the clicked cell, so a row stays highlighted as the user
            // moves between cells.
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
        }
    }
}
