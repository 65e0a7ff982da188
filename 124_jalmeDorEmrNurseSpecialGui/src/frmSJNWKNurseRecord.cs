/*
 * Shows one patient's nurse record sheet as a DataGrid with one row per printed line, and handles
 * adding, editing, custom column naming and printing through the frmRecordsBase hooks it
 * overrides. When a session is chosen, m_mthPerformSessionChanged clears the grid, fetches the
 * patient's record batches and passes each one to m_objGetRecordsValueArr. That method turns
 * records into 31-slot row arrays in the column order set by m_mthInitDataTable. Along the way it
 * drops close revisions by the same user, marks changed or newly filled values, and splits the
 * SPECIAL text into one row per line. Five shared fields hold the custom column names, which the
 * grid headers, the database and the print tool all read.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using static jalmeDor.Base.Control.ctlRichTextBox;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using Emr.Nurse.Special.Gui;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// The grid m_dtgRecordDetail, the table m_dtbRecords, the style dgtsStyles and the panel
    /// controls are not declared in this class, so they come from frmRecordsBase, which also calls
    /// the overridden m_mth hooks below.
    /// </summary>
    public class frmSJNWKNurseRecord : frmRecordsBase
    {
        /// <summary>
        /// Disposes the designer container only on an explicit dispose; base.Dispose runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid's column styles and binds m_dtgRecordDetail to m_dtbRecords. Each
        /// MappingName must equal a column name created in m_mthInitDataTable, spelling included,
        /// or that grid column shows nothing. The order passed to AddRange fixes the visible column
        /// indices that m_dtgRecordDetail_MouseDown and m_mthSetCustomColumn rely on: 0 is the
        /// date, 1 the time, 2 to 18 the fixed value columns, 19 to 23 CUSTOM1 to CUSTOM5, 24
        /// SPECIAL and 25 the signature.
        /// </summary>
        private void InitializeComponent()
        {
            this.clmRecordDateofDay = new DataGridTextBoxColumn();
            this.clmCreateTime = new DataGridTextBoxColumn();
            this.m_dtcCONSCIOUS = new cltDataGridDSTRichTextBox();
            this.m_dtcPUPILDIAMETER1 = new cltDataGridDSTRichTextBox();
            this.m_dtcPUPILDIAMETER2 = new cltDataGridDSTRichTextBox();
            this.m_dtcPUPILLIGHT1 = new cltDataGridDSTRichTextBox();
            this.m_dtcPUPILLIGHT2 = new cltDataGridDSTRichTextBox();
            this.m_dtcTEMPERATURE = new cltDataGridDSTRichTextBox();
            this.m_dtcPULSE = new cltDataGridDSTRichTextBox();
            this.m_dtcBREATHING = new cltDataGridDSTRichTextBox();
            this.m_dtcBLOODPRESS = new cltDataGridDSTRichTextBox();
            this.m_dtcBLOODOXYGEN = new cltDataGridDSTRichTextBox();
            this.m_dtcPAIN = new cltDataGridDSTRichTextBox();
            this.m_dtcWOUNDDRESS = new cltDataGridDSTRichTextBox();
            this.m_dtcLIMBCOLOR = new cltDataGridDSTRichTextBox();
            this.m_dtcLIMBFEEL = new cltDataGridDSTRichTextBox();
            this.m_dtcLIMBSWELL = new cltDataGridDSTRichTextBox();
            this.m_dtcCASTIMMOBILIZATION = new cltDataGridDSTRichTextBox();
            this.m_dtcTRACTION = new cltDataGridDSTRichTextBox();
            this.m_dtcPOSTURE = new cltDataGridDSTRichTextBox();
            this.m_dtcTUBE = new cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM1 = new cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM2 = new cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM3 = new cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM4 = new cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM5 = new cltDataGridDSTRichTextBox();
            this.m_dtcSPECIAL = new cltDataGridDSTRichTextBox();
            this.clmExecuteSign = new DataGridTextBoxColumn();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDCJLNurseRecord));
            ((global::System.ComponentModel.ISupportInitialize)this.m_dtgRecordDetail).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.m_dtbRecords).BeginInit();
            this.m_pnlNewBase.SuspendLayout();
            base.SuspendLayout();
            this.dgtsStyles.GridColumnStyles.AddRange(new global::System.Windows.Forms.DataGridColumnStyle[]
            {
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
                this.m_dtcPAIN,
                this.m_dtcWOUNDDRESS,
                this.m_dtcLIMBCOLOR,
                this.m_dtcLIMBFEEL,
                this.m_dtcLIMBSWELL,
                this.m_dtcCASTIMMOBILIZATION,
                this.m_dtcTRACTION,
                this.m_dtcCUSTOM1,
                this.m_dtcCUSTOM2,
                this.m_dtcCUSTOM3,
                this.m_dtcCUSTOM4,
                this.m_dtcCUSTOM5,
                this.m_dtcSPECIAL,
                this.clmExecuteSign
            });
            this.m_dtgRecordDetail.BackgroundColor = Color.Gray;
            this.m_dtgRecordDetail.BorderStyle = BorderStyle.Fixed3D;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new Point(11, 73);
            this.m_dtgRecordDetail.Size = new Size(797, 560);
            this.m_dtgRecordDetail.CurrentCellChanged += new EventHandler(this.m_dtgRecordDetail_CurrentCellChanged);
            this.m_dtgRecordDetail.MouseUp += new MouseEventHandler(this.m_dtgRecordDetail_MouseUp);
            this.m_dtgRecordDetail.MouseDown += new MouseEventHandler(this.m_dtgRecordDetail_MouseDown);
            this.mniAppend.Click += new EventHandler(this.mniAppend_Click);
            this.chkModifyWithoutMatk.Location = new Point(316, 250);
            this.m_cmdModifyPatientInfo.Location = new Point(312, 254);
            this.m_pnlNewBase.Size = new Size(799, 60);
            this.m_pnlNewBase.Visible = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new Size(797, 29);
            this.clmRecordDateofDay.Format = "";
            this.clmRecordDateofDay.FormatInfo = null;
            this.clmRecordDateofDay.MappingName = "RecordDateofDay";
            this.clmRecordDateofDay.Width = 80;
            this.clmCreateTime.Format = "";
            this.clmCreateTime.FormatInfo = null;
            this.clmCreateTime.MappingName = "RecordTime";
            this.clmCreateTime.Width = 60;
            this.m_dtcCONSCIOUS.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcCONSCIOUS.m_BlnGobleSet = true;
            this.m_dtcCONSCIOUS.m_BlnUnderLineDST = false;
            this.m_dtcCONSCIOUS.MappingName = "CONSCIOUS";
            this.m_dtcCONSCIOUS.Width = 50;
            this.m_dtcPUPILDIAMETER1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcPUPILDIAMETER1.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETER1.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETER1.MappingName = "PUPILDIAMETER1";
            this.m_dtcPUPILDIAMETER1.Width = 50;
            this.m_dtcPUPILDIAMETER2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcPUPILDIAMETER2.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETER2.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETER2.MappingName = "PUPILDIAMETER2";
            this.m_dtcPUPILDIAMETER2.Width = 50;
            this.m_dtcPUPILLIGHT1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcPUPILLIGHT1.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHT1.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHT1.MappingName = "PUPILLIGHT1";
            this.m_dtcPUPILLIGHT1.Width = 50;
            this.m_dtcPUPILLIGHT2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcPUPILLIGHT2.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHT2.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHT2.MappingName = "PUPILLIGHT2";
            this.m_dtcPUPILLIGHT2.Width = 50;
            this.m_dtcTEMPERATURE.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcTEMPERATURE.m_BlnGobleSet = true;
            this.m_dtcTEMPERATURE.m_BlnUnderLineDST = false;
            this.m_dtcTEMPERATURE.MappingName = "TEMPERATURE";
            this.m_dtcTEMPERATURE.Width = 50;
            this.m_dtcPULSE.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcPULSE.m_BlnGobleSet = true;
            this.m_dtcPULSE.m_BlnUnderLineDST = false;
            this.m_dtcPULSE.MappingName = "PULSE";
            this.m_dtcPULSE.Width = 70;
            this.m_dtcBREATHING.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcBREATHING.m_BlnGobleSet = true;
            this.m_dtcBREATHING.m_BlnUnderLineDST = false;
            this.m_dtcBREATHING.MappingName = "BREATHING";
            this.m_dtcBREATHING.Width = 70;
            this.m_dtcBLOODPRESS.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcBLOODPRESS.m_BlnGobleSet = true;
            this.m_dtcBLOODPRESS.m_BlnUnderLineDST = false;
            this.m_dtcBLOODPRESS.MappingName = "BLOODPRESS";
            this.m_dtcBLOODPRESS.Width = 50;
            this.m_dtcBLOODOXYGEN.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcBLOODOXYGEN.m_BlnGobleSet = true;
            this.m_dtcBLOODOXYGEN.m_BlnUnderLineDST = false;
            this.m_dtcBLOODOXYGEN.MappingName = "BLOODOXYGEN";
            this.m_dtcBLOODOXYGEN.Width = 50;
            this.m_dtcPAIN.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcPAIN.m_BlnGobleSet = true;
            this.m_dtcPAIN.m_BlnUnderLineDST = false;
            this.m_dtcPAIN.MappingName = "PAIN";
            this.m_dtcPAIN.Width = 50;
            this.m_dtcWOUNDDRESS.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcWOUNDDRESS.m_BlnGobleSet = true;
            this.m_dtcWOUNDDRESS.m_BlnUnderLineDST = false;
            this.m_dtcWOUNDDRESS.MappingName = "WOUNDDRESS";
            this.m_dtcWOUNDDRESS.Width = 50;
            this.m_dtcLIMBCOLOR.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcLIMBCOLOR.m_BlnGobleSet = true;
            this.m_dtcLIMBCOLOR.m_BlnUnderLineDST = false;
            this.m_dtcLIMBCOLOR.MappingName = "LIMBCOLOR";
            this.m_dtcLIMBCOLOR.Width = 50;
            this.m_dtcLIMBFEEL.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcLIMBFEEL.m_BlnGobleSet = true;
            this.m_dtcLIMBFEEL.m_BlnUnderLineDST = false;
            this.m_dtcLIMBFEEL.MappingName = "LIMBFEEL";
            this.m_dtcLIMBFEEL.Width = 50;
            this.m_dtcLIMBSWELL.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcLIMBSWELL.m_BlnGobleSet = true;
            this.m_dtcLIMBSWELL.m_BlnUnderLineDST = false;
            this.m_dtcLIMBSWELL.MappingName = "LIMBSWELL";
            this.m_dtcLIMBSWELL.Width = 50;
            this.m_dtcCASTIMMOBILIZATION.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcCASTIMMOBILIZATION.m_BlnGobleSet = true;
            this.m_dtcCASTIMMOBILIZATION.m_BlnUnderLineDST = false;
            this.m_dtcCASTIMMOBILIZATION.MappingName = "CASTIMMOBILIZATION";
            this.m_dtcCASTIMMOBILIZATION.Width = 50;
            this.m_dtcTRACTION.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcTRACTION.m_BlnGobleSet = true;
            this.m_dtcTRACTION.m_BlnUnderLineDST = false;
            this.m_dtcTRACTION.MappingName = "TRACTION";
            this.m_dtcTRACTION.Width = 50;
            this.m_dtcPOSTURE.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcPOSTURE.m_BlnGobleSet = true;
            this.m_dtcPOSTURE.m_BlnUnderLineDST = false;
            this.m_dtcPOSTURE.MappingName = "POSTURE";
            this.m_dtcPOSTURE.Width = 50;
            this.m_dtcTUBE.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcTUBE.m_BlnGobleSet = true;
            this.m_dtcTUBE.m_BlnUnderLineDST = false;
            this.m_dtcTUBE.MappingName = "TUBE";
            this.m_dtcTUBE.Width = 50;
            this.m_dtcCUSTOM1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcCUSTOM1.m_BlnGobleSet = true;
            this.m_dtcCUSTOM1.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM1.MappingName = "CUSTOM1";
            this.m_dtcCUSTOM1.Width = 50;
            this.m_dtcCUSTOM2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcCUSTOM2.m_BlnGobleSet = true;
            this.m_dtcCUSTOM2.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM2.MappingName = "CUSTOM2";
            this.m_dtcCUSTOM2.Width = 50;
            this.m_dtcCUSTOM3.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcCUSTOM3.m_BlnGobleSet = true;
            this.m_dtcCUSTOM3.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM3.MappingName = "CUSTOM3";
            this.m_dtcCUSTOM3.Width = 50;
            this.m_dtcCUSTOM4.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcCUSTOM4.m_BlnGobleSet = true;
            this.m_dtcCUSTOM4.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM4.MappingName = "CUSTOM4";
            this.m_dtcCUSTOM4.Width = 50;
            this.m_dtcCUSTOM5.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcCUSTOM5.m_BlnGobleSet = true;
            this.m_dtcCUSTOM5.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM5.MappingName = "CUSTOM5";
            this.m_dtcCUSTOM5.Width = 50;
            this.m_dtcSPECIAL.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.m_dtcSPECIAL.m_BlnGobleSet = true;
            this.m_dtcSPECIAL.m_BlnUnderLineDST = false;
            this.m_dtcSPECIAL.MappingName = "SPECIAL";
            this.m_dtcSPECIAL.Width = 250;
            this.clmExecuteSign.Format = "";
            this.clmExecuteSign.FormatInfo = null;
            this.clmExecuteSign.MappingName = "ExecuseSign";
            this.clmExecuteSign.Width = 120;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(849, 645);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "frmSJNWKNurseRecord";
            this.Text = "神经内外科护理记录单（主窗体）";
            ((global::System.ComponentModel.ISupportInitialize)this.m_dtgRecordDetail).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.m_dtbRecords).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs the designer setup first, because the sizes set below and every later hook depend
        /// on the controls it creates.
        /// </summary>
        public frmSJNWKNurseRecord()
        {
            this.InitializeComponent();
            // dtTempTable has to exist before m_mthClearPatientRecordInfo runs, because that
            // method clears its rows on every session change.
            this.dtTempTable = new DataTable("RecordDetail");
            // These values replace the designer's ClientSize of 849×645 and grid size of 797×560;
            // this line sets the outer Size of the form, while the designer set the client area.
            base.Size = new Size(816, 544);
            this.m_dtgRecordDetail.Size = new Size(793, 500);
        }

        /// <summary>
        /// Defines the record table's columns. Their order is the position contract for every row
        /// array built in m_objGetRecordsValueArr and read back in m_objGetRecordMainContent: 0
        /// RecordDate, 1 RecordType, 2 OpenDate, 3 ModifyDate, 4 day, 5 time, 6 to 27 value cells,
        /// 28 SPECIAL, 29 ExecuseSign and 30 CreateUserID. Inserting a column shifts every later
        /// index in those methods.
        /// </summary>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            // A column added by name alone holds strings, so the DateTime values placed in slots
            // 0, 2 and 3 are stored as text. m_objGetRecordMainContent therefore casts them to
            // string and parses them back.
            p_dtbRecordTable.Columns.Add("RecordDate");
            // RecordType is the only int column; loaded rows store 286 here and blank-record
            // marker rows store 100.
            DataColumn column = new DataColumn("RecordType", typeof(int));
            p_dtbRecordTable.Columns.Add(column);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            DataColumn column2 = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            // The empty-string defaults here and on RecordTime and ExecuseSign let rows added with
            // fewer values, such as the filler rows from m_mthPerformSessionChanged, show blank
            // text in the date, time and signature columns instead of DBNull.
            column2.DefaultValue = "";
            DataColumn column3 = p_dtbRecordTable.Columns.Add("RecordTime");
            column3.DefaultValue = "";
            // Each value cell holds a clsDSTRichTextBoxValue that carries the text, its DST XML
            // and an optional text color. m_objGetRecordsValueArr builds one of these per field.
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
            p_dtbRecordTable.Columns.Add("PAIN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("WOUNDDRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("LIMBCOLOR", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("LIMBFEEL", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("LIMBSWELL", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CASTIMMOBILIZATION", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TRACTION", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM3", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM4", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM5", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
            DataColumn column4 = p_dtbRecordTable.Columns.Add("ExecuseSign");
            column4.DefaultValue = "";
            p_dtbRecordTable.Columns.Add("CreateUserID");
            // Each SPECIAL cell holds one piece of a record's text after splitting, and the editor
            // of that column is set read-only.
            this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;
            // Each grid column goes through the base m_mthSetControl before its header text is
            // assigned below.
            base.m_mthSetControl(this.clmRecordDateofDay);
            base.m_mthSetControl(this.clmCreateTime);
            base.m_mthSetControl(this.m_dtcCONSCIOUS);
            base.m_mthSetControl(this.m_dtcPUPILDIAMETER1);
            base.m_mthSetControl(this.m_dtcPUPILDIAMETER2);
            base.m_mthSetControl(this.m_dtcPUPILLIGHT1);
            base.m_mthSetControl(this.m_dtcPUPILLIGHT2);
            base.m_mthSetControl(this.m_dtcTEMPERATURE);
            base.m_mthSetControl(this.m_dtcPULSE);
            base.m_mthSetControl(this.m_dtcBREATHING);
            base.m_mthSetControl(this.m_dtcBLOODPRESS);
            base.m_mthSetControl(this.m_dtcBLOODOXYGEN);
            base.m_mthSetControl(this.m_dtcPAIN);
            base.m_mthSetControl(this.m_dtcWOUNDDRESS);
            base.m_mthSetControl(this.m_dtcLIMBCOLOR);
            base.m_mthSetControl(this.m_dtcLIMBFEEL);
            base.m_mthSetControl(this.m_dtcLIMBSWELL);
            base.m_mthSetControl(this.m_dtcCASTIMMOBILIZATION);
            base.m_mthSetControl(this.m_dtcTRACTION);
            base.m_mthSetControl(this.m_dtcCUSTOM1);
            base.m_mthSetControl(this.m_dtcCUSTOM2);
            base.m_mthSetControl(this.m_dtcCUSTOM3);
            base.m_mthSetControl(this.m_dtcCUSTOM4);
            base.m_mthSetControl(this.m_dtcCUSTOM5);
            base.m_mthSetControl(this.m_dtcSPECIAL);
            base.m_mthSetControl(this.clmExecuteSign);
            // Header texts use embedded \r\n breaks to stack words or single characters vertically
            // in narrow columns. m_mthSetCustomColumn strips these breaks before it offers a
            // header for editing.
            this.clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            this.clmCreateTime.HeaderText = "\r\n\r\n  时间";
            this.m_dtcCONSCIOUS.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            this.m_dtcPUPILDIAMETER1.HeaderText = "  P\r\n\r\n\r\n\r\n  次/min";
            this.m_dtcPUPILDIAMETER2.HeaderText = " R\r\n\r\n\r\n\r\n  次/min";
            this.m_dtcPUPILLIGHT1.HeaderText = " BP\r\n\r\n\r\n\r\n  mmHg";
            this.m_dtcPUPILLIGHT2.HeaderText = " SPO2\r\n\r\n\r\n%";
            this.m_dtcTEMPERATURE.HeaderText = " 宫缩\r\n\r\n  无";
            this.m_dtcPULSE.HeaderText = "  宫缩\r\n\r\n  有\r\n  强度";
            this.m_dtcBREATHING.HeaderText = " 宫缩\r\n\r\n  有\r\n持续/间歇\r\n(s/min)";
            this.m_dtcBLOODPRESS.HeaderText = "  宫颈\r\n\r\n  扩张";
            this.m_dtcBLOODOXYGEN.HeaderText = "  宫颈\r\n\r\n  评分";
            this.m_dtcPAIN.HeaderText = " 先 \r\n 露\r\n 高\r\n 低";
            this.m_dtcWOUNDDRESS.HeaderText = " 胎\r\n 心\r\n 次\r\n /\r\n 分";
            this.m_dtcLIMBCOLOR.HeaderText = "\r\n  胎\r\n  膜\r\n";
            this.m_dtcLIMBFEEL.HeaderText = "  羊\r\n  水\r\n  性\r\n  状";
            this.m_dtcLIMBSWELL.HeaderText = " 胎\r\n 方\r\n 位";
            this.m_dtcCASTIMMOBILIZATION.HeaderText = "  检\r\n  查\r\n  方\r\n  式";
            this.m_dtcTRACTION.HeaderText = "  胎\r\n  动\r\n  /\r\n  次";
            this.m_dtcPOSTURE.HeaderText = "  大\r\n便\r\n次\r\n";
            this.m_dtcTUBE.HeaderText = "  小\r\n便\r\n次\r\n";
            // The custom headers come from the five m_strCustomColumn fields, which are still
            // empty here unless a load has already filled them. m_mthSetCustomColumnName applies
            // them again once a record supplies names.
            this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
            this.m_dtcCUSTOM3.HeaderText = this.m_strCustomColumn3;
            this.m_dtcCUSTOM4.HeaderText = this.m_strCustomColumn4;
            this.m_dtcCUSTOM5.HeaderText = this.m_strCustomColumn5;
            this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }

        /// <summary>
        /// Resets m_dtmPreRecordDate to DateTime.MinValue, so the first row of the next load shows
        /// both its date and its time unless its own record date is MinValue. The row index is
        /// moved to 0 before the rows are cleared.
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            this.m_dtmPreRecordDate = DateTime.MinValue;
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
        }

        /// <summary>
        /// Wraps a cell's text in DST XML attributed to the given modify user and drawn black on
        /// white. It is used for values that a later revision of the same record changed.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// Supplies the records domain for ORTHOPEDICS_NURSERECORD_DETAIL, the one record type this
        /// form's hooks handle.
        /// </summary>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            return new clsRecordsDomain(enmRecordsType.ORTHOPEDICS_NURSERECORD_DETAIL);
        }

        /// <summary>
        /// Rebuilds a record header from a grid row's values, matching the column order of
        /// m_mthInitDataTable: slot 0 becomes the create date, slot 2 the open date, slot 3 the
        /// modify date and slot 30 the creator ID. Every record type yields a
        /// clsOrthopedicsNurseRecord_VO. Without a current patient, the method shows a message and
        /// returns null.
        /// </summary>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            clsTrackRecordContent objContent = null;
            // The int record type is cast to enmDiseaseTrackType so it can be compared with
            // ORTHOPEDICS_NURSERECORD_DETAIL.
            enmDiseaseTrackType enmType = (enmDiseaseTrackType)p_intRecordType;
            if (enmType == enmDiseaseTrackType.ORTHOPEDICS_NURSERECORD_DETAIL)
            {
                objContent = new clsOrthopedicsNurseRecord_VO();
            }
            if (objContent == null)
            {
                objContent = new clsOrthopedicsNurseRecord_VO();
            }
            if (base.m_ObjCurrentEmrPatient != null)
            {
                objContent.m_strInPatientID = base.m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            // The in-patient date comes from the patient object, which m_mthPerformSessionChanged
            // updates from the selected session.
            objContent.m_dtmInPatientDate = base.m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // Slot 0 holds RecordDate, which m_objGetRecordsValueArr fills from m_dtmRecordDate,
            // not from m_dtmCreateDate. The create date rebuilt here is therefore the record date
            // of that row.
            objContent.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            objContent.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            objContent.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            objContent.m_strCreateUserID = (string)p_objDataArr[30];
            return objContent;
        }

        /// <summary>
        /// Returns the edit form for ORTHOPEDICS_NURSERECORD_DETAIL and null for any other type.
        /// m_mthModifyRecord passes the result straight to m_mthSetDiseaseTrackInfo.
        /// </summary>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            enmDiseaseTrackType enmType = (enmDiseaseTrackType)p_intRecordType;
            if (enmType != enmDiseaseTrackType.ORTHOPEDICS_NURSERECORD_DETAIL)
            {
                return null;
            }
            return new frmSJNWKNurseRecord_Con();
        }

        /// <summary>
        /// After the edit form closes with Yes, the whole session is reloaded from the store.
        /// Merging, red marking and line splitting are therefore redone on fresh data instead of
        /// being patched into the existing rows.
        /// </summary>
        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            this.m_mthPerformSessionChanged(base.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// Removing a record also reloads the whole session; p_intRecordType and
        /// p_dtmCreateRecordTime are not used to find a row.
        /// </summary>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            this.m_mthPerformSessionChanged(base.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// Opens the edit form for the current patient's record with the given create time, then
        /// shows it through the base m_mthShowSubForm with the record type.
        /// </summary>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            frmDiseaseTrackBase frmSub = this.m_frmGetRecordForm(p_intRecordType);
            frmSub.m_mthSetDiseaseTrackInfo(base.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            base.m_mthShowSubForm(frmSub, p_intRecordType, true);
        }

        /// <summary>
        /// Clears rows and the temporary table and blanks the custom headers and the five
        /// m_strCustomColumn fields that the print tool reads.
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
            // m_mthClearRecordInfo also resets m_dtmPreRecordDate, so hiding of repeated dates and
            // times starts over for the next patient.
            this.m_mthClearRecordInfo();
            this.dtTempTable.Rows.Clear();
            this.m_dtcCUSTOM1.HeaderText = "";
            this.m_dtcCUSTOM2.HeaderText = "";
            this.m_dtcCUSTOM3.HeaderText = "";
            this.m_dtcCUSTOM4.HeaderText = "";
            this.m_dtcCUSTOM5.HeaderText = "";
            // These fields feed m_objGetPrintTool, so a print between this clear and the next load
            // receives empty custom headers.
            this.m_strCustomColumn1 = "";
            this.m_strCustomColumn2 = "";
            this.m_strCustomColumn3 = "";
            this.m_strCustomColumn4 = "";
            this.m_strCustomColumn5 = "";
        }

        /// <summary>
        /// The Append menu item adds a new record of the one type this form handles, through the
        /// base m_mthAddNewRecord.
        /// </summary>
        private void mniAppend_Click(object sender, EventArgs e)
        {
            this.m_mthAddNewRecord((int)enmDiseaseTrackType.ORTHOPEDICS_NURSERECORD_DETAIL);
        }

        /// <summary>
        /// Turns one clsOrthopedicsNurseRecord_DataInfo batch into grid row arrays. A first pass
        /// splits each record's SPECIAL text into lines and picks up the custom column names. A
        /// second pass walks the records in order, drops those replaced by a close revision, and
        /// emits one row per SPECIAL line, with the field values on the first row. Returns null
        /// when both the record and detail arrays are null. On any exception it shows a message and
        /// also returns null.
        /// </summary>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            try
            {
                ArrayList arlRows = new ArrayList();
                ArrayList arlSpecial = new ArrayList();
                int intSpecialIndex = 0;
                int intRecordCount = 0;
                bool blnMerged = false;
                bool blnSpecialAdded = false;
                string strText = "";
                string strXml = "";
                string[] strTextArr = null;
                string[] strXmlArr = null;
                clsOrthopedicsNurseRecord_DataInfo objDataInfo = new clsOrthopedicsNurseRecord_DataInfo();
                // The cast replaces the object created on the line above. A batch of another
                // clsTransDataInfo subtype throws here and ends in the catch below.
                objDataInfo = (clsOrthopedicsNurseRecord_DataInfo)p_objTransDataInfo;
                if (objDataInfo.m_objRecordArr == null && objDataInfo.m_objDetailArr == null)
                {
                    return null;
                }
                if (objDataInfo.m_objRecordArr != null)
                {
                    for (int i = 0; i < objDataInfo.m_objRecordArr.Length; i++)
                    {
                        clsOrthopedicsNurseRecord_VO objRecord = objDataInfo.m_objRecordArr[i];
                        // Each arlSpecial entry is [text lines, XML lines, line count], one per
                        // record, in array order. In the second pass, intSpecialIndex advances
                        // exactly once per record, whether that record is merged or emitted, so
                        // entry intSpecialIndex always belongs to record j.
                        object[] objSpecial = new object[3];
                        strText = objRecord.m_strSPECIAL_VCHR;
                        strXml = objRecord.m_strSPECIAL_XML;
                        // A record whose CUSTOM1_NAME is not the empty string sets all five names,
                        // even if some of them are empty. When several records qualify, the last
                        // one wins; records with an empty CUSTOM1_NAME leave the earlier names in
                        // place.
                        if (objRecord.m_strCUSTOM1_NAME != "")
                        {
                            this.m_strCustomColumn1 = objRecord.m_strCUSTOM1_NAME;
                            this.m_strCustomColumn2 = objRecord.m_strCUSTOM2_NAME;
                            this.m_strCustomColumn3 = objRecord.m_strCUSTOM3_NAME;
                            this.m_strCustomColumn4 = objRecord.m_strCUSTOM4_NAME;
                            this.m_strCustomColumn5 = objRecord.m_strCUSTOM5_NAME;
                            this.m_mthSetCustomColumnName();
                        }
                        // Splits the SPECIAL text and its XML in step, using the width 38 passed
                        // to clsXmlTool. strTextArr.Length becomes the number of grid rows this
                        // record occupies in the second pass.
                        clsXmlTool.m_mthSplitXmlByBytes(strText, strXml, 38, out strTextArr, out strXmlArr);
                        objSpecial[0] = strTextArr;
                        objSpecial[1] = strXmlArr;
                        objSpecial[2] = strTextArr.Length;
                        arlSpecial.Add(objSpecial);
                    }
                }
                // When only the detail array is present, intRecordCount stays 0 and arlSpecial
                // stays empty, so the method returns an empty array rather than null.
                if (objDataInfo.m_objRecordArr != null)
                {
                    intRecordCount = objDataInfo.m_objRecordArr.Length;
                }
                int intStartRow = 0;
                int intMergeHours = 0;
                try
                {
                    // Merge window in hours comes from system setting "3001" for the current
                    // hjalriria. A missing or non-numeric value, or any failure while reading it,
                    // falls back to 6.
                    intMergeHours = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intMergeHours = 6;
                }
                for (int j = 0; j < intRecordCount; j++)
                {
                    blnSpecialAdded = false;
                    // 31 slots, one for each column of m_mthInitDataTable, in the same order.
                    object[] objRow = new object[31];
                    this.objCurrent = objDataInfo.m_objRecordArr[j];
                    // The last record has no following record, so objNext is a freshly constructed
                    // record, and the next-record comparisons below run against its initial
                    // values.
                    clsOrthopedicsNurseRecord_VO objNext = new clsOrthopedicsNurseRecord_VO();
                    if (j < intRecordCount - 1)
                    {
                        objNext = objDataInfo.m_objRecordArr[j + 1];
                    }
                    // objPrevious stays null for the first record, which keeps red marking off for
                    // it.
                    clsOrthopedicsNurseRecord_VO objPrevious = null;
                    if (j > 0)
                    {
                        objPrevious = objDataInfo.m_objRecordArr[j - 1];
                    }
                    // A record is dropped when the next one has the same create and open dates,
                    // was modified by the user who created this one, and was modified less than
                    // intMergeHours whole hours later. The int cast truncates TotalHours: with the
                    // default of 6, modify times of 08:00 and 13:30 give 5 and merge, while 08:00
                    // and 14:00 give 6 and do not. A negative gap also passes the test.
                    if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_strModifyUserID.Trim() == this.objCurrent.m_strCreateUserID.Trim() && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && (int)(objNext.m_dtmModifyDate - this.objCurrent.m_dtmModifyDate).TotalHours < intMergeHours)
                    {
                        // blnMerged carries over into the next iteration and keeps that record
                        // from marking any field red. It is reset once a record is emitted.
                        blnMerged = true;
                        // Skips the dropped record's SPECIAL entry so the index stays on the entry
                        // of the next record.
                        intSpecialIndex++;
                    }
                    else
                    {
                        // The header slots are filled only when the create date is set. A record
                        // whose create date is DateTime.MinValue still emits value cells, but no
                        // dates, type or creator.
                        if (this.objCurrent.m_dtmCreateDate != DateTime.MinValue)
                        {
                            objRow[0] = this.objCurrent.m_dtmRecordDate;
                            // 286 is the RecordType stored for loaded rows, while the blank-record
                            // marker rows added in m_mthPerformSessionChanged use 100.
                            objRow[1] = 286;
                            objRow[2] = this.objCurrent.m_dtmOpenDate;
                            objRow[3] = this.objCurrent.m_dtmModifyDate;
                            objRow[30] = this.objCurrent.m_strCreateUserID;
                            // The date appears only on the first row of each calendar day, and the
                            // time only when the full record date-time changes. Records on one day
                            // at 08:00 and 10:00 give the second row a time but no date; a further
                            // record at 10:00 gets neither. m_dtmPreRecordDate is a field, so this
                            // carries across batches until a clear resets it.
                            if (this.objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                            {
                                objRow[4] = this.objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                            }
                            if (this.m_dtmPreRecordDate != this.objCurrent.m_dtmRecordDate)
                            {
                                objRow[5] = this.objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        // Each of the 22 value fields below follows the same pattern and writes to
                        // slots 6 to 27 in the order of m_mthInitDataTable.
                        bool blnMarkRed = false;
                        strText = this.objCurrent.m_strCONSCIOUS_RIGHT;
                        strXml = "<root />";
                        // When the next revision of the same record, with the same create and open
                        // dates, holds a different value, this value is wrapped in DST XML
                        // attributed to this record's modify user. Otherwise the plain "<root />"
                        // XML is kept.
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strCONSCIOUS_RIGHT != this.objCurrent.m_strCONSCIOUS_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strCONSCIOUS_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        // The value turns red when the previous revision of the same record had
                        // this field null or empty. For example, a previous empty value followed
                        // by "37" turns "37" red. The check does not look at the current value,
                        // and it is skipped for the record right after a merge.
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCONSCIOUS_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        clsDSTRichTextBoxValue objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            // blnMarkRed is cleared after each use so that one field's mark does
                            // not spill into the next field.
                            blnMarkRed = false;
                        }
                        // Slot 6 is CONSCIOUS. The following blocks fill PUPILDIAMETER1 through
                        // TRACTION in slots 7 to 22, using the same next and previous rules.
                        objRow[6] = objValue;
                        strText = this.objCurrent.m_strPUPILDIAMETER1_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strPUPILDIAMETER1_RIGHT != this.objCurrent.m_strPUPILDIAMETER1_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPUPILDIAMETER1_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER1_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[7] = objValue;
                        strText = this.objCurrent.m_strPUPILDIAMETER2_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strPUPILDIAMETER2_RIGHT != this.objCurrent.m_strPUPILDIAMETER2_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPUPILDIAMETER2_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER2_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[8] = objValue;
                        strText = this.objCurrent.m_strPUPILLIGHT1_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strPUPILLIGHT1_RIGHT != this.objCurrent.m_strPUPILLIGHT1_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPUPILLIGHT1_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT1_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[9] = objValue;
                        strText = this.objCurrent.m_strPUPILLIGHT2_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strPUPILLIGHT2_RIGHT != this.objCurrent.m_strPUPILLIGHT2_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPUPILLIGHT2_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT2_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[10] = objValue;
                        strText = this.objCurrent.m_strTEMPERATURE_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strTEMPERATURE_RIGHT != this.objCurrent.m_strTEMPERATURE_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strTEMPERATURE_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strTEMPERATURE_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[11] = objValue;
                        strText = this.objCurrent.m_strPULSE_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strPULSE_RIGHT != this.objCurrent.m_strPULSE_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPULSE_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPULSE_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[12] = objValue;
                        strText = this.objCurrent.m_strBREATHING_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strBREATHING_RIGHT != this.objCurrent.m_strBREATHING_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strBREATHING_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strBREATHING_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[13] = objValue;
                        strText = this.objCurrent.m_strBLOODPRESS_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strBLOODPRESS_RIGHT != this.objCurrent.m_strBLOODPRESS_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strBLOODPRESS_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strBLOODPRESS_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[14] = objValue;
                        strText = this.objCurrent.m_strBLOODOXYGEN_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strBLOODOXYGEN_RIGHT != this.objCurrent.m_strBLOODOXYGEN_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strBLOODOXYGEN_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strBLOODOXYGEN_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[15] = objValue;
                        strText = this.objCurrent.m_strPAIN_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strPAIN_RIGHT != this.objCurrent.m_strPAIN_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strPAIN_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPAIN_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[16] = objValue;
                        strText = this.objCurrent.m_strWOUNDDRESS_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strWOUNDDRESS_RIGHT != this.objCurrent.m_strWOUNDDRESS_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strWOUNDDRESS_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strWOUNDDRESS_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[17] = objValue;
                        strText = this.objCurrent.m_strLIMBCOLOR_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strLIMBCOLOR_RIGHT != this.objCurrent.m_strLIMBCOLOR_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strLIMBCOLOR_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strLIMBCOLOR_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[18] = objValue;
                        strText = this.objCurrent.m_strLIMBFEEL_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strLIMBFEEL_RIGHT != this.objCurrent.m_strLIMBFEEL_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strLIMBFEEL_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strLIMBFEEL_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[19] = objValue;
                        strText = this.objCurrent.m_strLIMBSWELL_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strLIMBSWELL_RIGHT != this.objCurrent.m_strLIMBSWELL_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strLIMBSWELL_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strLIMBSWELL_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[20] = objValue;
                        strText = this.objCurrent.m_strCASTIMMOBILIZATION_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strCASTIMMOBILIZATION_RIGHT != this.objCurrent.m_strCASTIMMOBILIZATION_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strCASTIMMOBILIZATION_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCASTIMMOBILIZATION_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[21] = objValue;
                        strText = this.objCurrent.m_strTRACTION_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strTRACTION_RIGHT != this.objCurrent.m_strTRACTION_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strTRACTION_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strTRACTION_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[22] = objValue;
                        // The five CUSTOM fields follow the same rules and land in slots 23 to 27,
                        // under headers taken from the names read in the first pass.
                        strText = this.objCurrent.m_strCUSTOM1_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM1_RIGHT != this.objCurrent.m_strCUSTOM1_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strCUSTOM1_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCUSTOM1_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[23] = objValue;
                        strText = this.objCurrent.m_strCUSTOM2_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM2_RIGHT != this.objCurrent.m_strCUSTOM2_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strCUSTOM2_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCUSTOM2_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[24] = objValue;
                        strText = this.objCurrent.m_strCUSTOM3_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM3_RIGHT != this.objCurrent.m_strCUSTOM3_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strCUSTOM3_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCUSTOM3_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[25] = objValue;
                        strText = this.objCurrent.m_strCUSTOM4_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM4_RIGHT != this.objCurrent.m_strCUSTOM4_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strCUSTOM4_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCUSTOM4_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        objRow[26] = objValue;
                        strText = this.objCurrent.m_strCUSTOM5_RIGHT;
                        strXml = "<root />";
                        if (objNext != null && objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM5_RIGHT != this.objCurrent.m_strCUSTOM5_RIGHT)
                        {
                            strXml = this.m_strGetDSTTextXML(this.objCurrent.m_strCUSTOM5_RIGHT, this.objCurrent.m_strModifyUserID, this.objCurrent.m_strModifyUserName);
                        }
                        if (objPrevious != null && objPrevious.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCUSTOM5_RIGHT) && !blnMerged)
                        {
                            blnMarkRed = true;
                        }
                        objValue = new clsDSTRichTextBoxValue();
                        objValue.m_strText = strText;
                        objValue.m_strDSTXml = strXml;
                        if (blnMarkRed)
                        {
                            objValue.m_clrTextColor = Color.Red;
                            blnMarkRed = false;
                        }
                        // Slot 27 is the last value slot; the SPECIAL lines go to slot 28 and the
                        // signer to slot 29.
                        objRow[27] = objValue;
                        // Emits one row per SPECIAL line of this record's entry. The first row
                        // carries the date, time, header and value slots already filled, and each
                        // later row is a fresh array that holds only its SPECIAL line. A record
                        // whose text splits into zero lines adds no row, but still advances
                        // m_dtmPreRecordDate and the index.
                        if (intSpecialIndex < arlSpecial.Count)
                        {
                            int intLineCount = ((string[])((object[])arlSpecial[intSpecialIndex])[0]).Length;
                            for (int k = 0; k < intLineCount; k++)
                            {
                                // sign counts the rows within one record, so the first signer's
                                // last name is written only on the record's first row. A record
                                // with no signers leaves slot 29 empty.
                                this.sign++;
                                if (this.sign == 1 && this.objCurrent.objSignerArr != null && this.objCurrent.objSignerArr.Length > 0)
                                {
                                    strText = this.objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objRow[29] = strText;
                                }
                                if (k < ((string[])((object[])arlSpecial[intSpecialIndex])[0]).Length)
                                {
                                    strText = ((string[])((object[])arlSpecial[intSpecialIndex])[0])[k];
                                    strXml = ((string[])((object[])arlSpecial[intSpecialIndex])[1])[k];
                                    objValue = new clsDSTRichTextBoxValue();
                                    objValue.m_strText = strText;
                                    objValue.m_strDSTXml = strXml;
                                    objRow[28] = objValue;
                                }
                                // The filled array is added and then replaced with a new one, so
                                // later lines never overwrite the first row.
                                arlRows.Add(objRow);
                                objRow = new object[31];
                            }
                            this.sign = 0;
                            // Remembered so the next record can decide whether to show its date
                            // and time.
                            this.m_dtmPreRecordDate = this.objCurrent.m_dtmRecordDate;
                            intSpecialIndex++;
                            blnSpecialAdded = true;
                        }
                        // Runs only when this record used no SPECIAL entry and every entry is
                        // already used. It adds one row per signer, with the signer's last name on
                        // the first; a record without signers adds no row here.
                        if (!blnSpecialAdded && intSpecialIndex == arlSpecial.Count)
                        {
                            // The date slot is cleared when this record falls on the same day as
                            // the previous emitted one, matching the suppression rule above.
                            if (this.objCurrent.m_dtmRecordDate.Date.ToString() == this.m_dtmPreRecordDate.Date.ToString())
                            {
                                objRow[4] = null;
                            }
                            int intSignerCount = (this.objCurrent.objSignerArr == null) ? 0 : this.objCurrent.objSignerArr.Length;
                            for (int l = 0; l < intSignerCount; l++)
                            {
                                if (this.objCurrent.objSignerArr != null)
                                {
                                    this.sign++;
                                    if (this.sign == 1)
                                    {
                                        strText = this.objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                        objRow[29] = strText;
                                    }
                                }
                                arlRows.Add(objRow);
                                objRow = new object[31];
                            }
                            this.m_dtmPreRecordDate = this.objCurrent.m_dtmRecordDate;
                            this.sign = 0;
                        }
                        // Resets the merge flag so that only the record right after a merged one
                        // skips red marking.
                        blnMerged = false;
                    }
                }
                while (arlSpecial != null && intSpecialIndex < arlSpecial.Count && arlSpecial.Count > 0)
                {
                    if (intStartRow < ((string[])((object[])arlSpecial[intSpecialIndex])[0]).Length)
                    {
                        for (int m = intStartRow; m < ((string[])((object[])arlSpecial[intSpecialIndex])[0]).Length; m++)
                        {
                            object[] objOther = new object[30];
                            this.m_mthSetOtherDetail((object[])arlSpecial[intSpecialIndex], intSpecialIndex, m, null, out objOther);
                            if (m == 0)
                            {
                                if (this.objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != this.m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objOther[4] = this.objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objOther[5] = this.objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        this.m_dtmPreRecordDate = this.objCurrent.m_dtmRecordDate;
                        intSpecialIndex++;
                        intStartRow = 0;
                    }
                }
                // Copies the collected rows into the jagged array that m_mthPerformSessionChanged
                // loads one row at a time.
                object[][] objResult = new object[arlRows.Count][];
                for (int n = 0; n < arlRows.Count; n++)
                {
                    objResult[n] = (object[])arlRows[n];
                }
                return objResult;
            }
            catch (Exception ex)
            {
                // Only the exception message is shown and null is returned, so the caller skips
                // this batch and goes on with the rest.
                global::System.Windows.Forms.MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a new 30-slot array that holds one line of a SPECIAL entry, its text and DST XML,
        /// at index 27, and returns it through objOtherDetail.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsOrthopedicsNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[30];
            string strText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strDSTXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue objValue = new clsDSTRichTextBoxValue();
            objValue.m_strText = strText;
            objValue.m_strDSTXml = strDSTXml;
            objOtherDetail[27] = objValue;
        }

        /// <summary>
        /// A left double-click on one of the five custom columns opens the rename dialog; these are
        /// grid indices 19 to 23, which are CUSTOM1 to CUSTOM5 in AddRange order. Nothing happens
        /// without a current patient, because saving the name needs that patient's register ID.
        /// </summary>
        private void m_dtgRecordDetail_MouseDown(object sender, MouseEventArgs e)
        {
            if (base.m_ObjCurrentEmrPatient == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                DataGrid.HitTestInfo hitTestInfo = this.m_dtgRecordDetail.HitTest(e.X, e.Y);
                // HitTest reports the visible column index, which follows the order of the column
                // styles added in InitializeComponent.
                if (hitTestInfo.Column == 19 || hitTestInfo.Column == 20 || hitTestInfo.Column == 21 || hitTestInfo.Column == 22 || hitTestInfo.Column == 23)
                {
                    this.m_strTempColumnName = "";
                    this.m_mthSetCustomColumn(hitTestInfo.Column);
                }
            }
        }

        /// <summary>
        /// Asks for a new name for the custom column at p_intColumn, seeded with its current header
        /// with the line breaks removed, then saves the wrapped name and shows it. Only
        /// DialogResult.Yes goes on; any other result returns without touching the header, the
        /// field or the database.
        /// </summary>
        private void m_mthSetCustomColumn(int p_intColumn)
        {
            // The header is read from the first table style at the same index that HitTest
            // returned.
            string strHeader = this.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n", "");
            frmSetCustomDataGridColumn frmSet = new frmSetCustomDataGridColumn(strHeader);
            this.m_strTempColumnName = "";
            if (frmSet.ShowDialog() == DialogResult.Yes)
            {
                this.m_strTempColumnName = frmSet.m_StrSetName;
            }
            else
            {
                return;
            }
            // Each index maps to its own stored key and field. The field is passed by ref, so the
            // wrapped name lands directly in the value that the header and the print tool read.
            if (p_intColumn == 19)
            {
                this.m_mthSaveColumnNameToDB("CUSTOM1_NAME", ref this.m_strCustomColumn1);
                this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            }
            if (p_intColumn == 20)
            {
                this.m_mthSaveColumnNameToDB("CUSTOM2_NAME", ref this.m_strCustomColumn2);
                this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
            }
            if (p_intColumn == 21)
            {
                this.m_mthSaveColumnNameToDB("CUSTOM3_NAME", ref this.m_strCustomColumn3);
                this.m_dtcCUSTOM3.HeaderText = this.m_strCustomColumn3;
            }
            if (p_intColumn == 22)
            {
                this.m_mthSaveColumnNameToDB("CUSTOM4_NAME", ref this.m_strCustomColumn4);
                this.m_dtcCUSTOM4.HeaderText = this.m_strCustomColumn4;
            }
            if (p_intColumn == 23)
            {
                this.m_mthSaveColumnNameToDB("CUSTOM5_NAME", ref this.m_strCustomColumn5);
                this.m_dtcCUSTOM5.HeaderText = this.m_strCustomColumn5;
            }
        }

        /// <summary>
        /// Formats m_strTempColumnName into a wrapped header, writes it back through
        /// p_strColumnName, and saves it for the current hjalriria and the patient's register ID.
        /// m_strTempColumnName is consumed while formatting. An empty name saves an empty string,
        /// which clears the column's name.
        /// </summary>
        private void m_mthSaveColumnNameToDB(string p_strColumnIndex, ref string p_strColumnName)
        {
            // The ref field is cleared first and rebuilt piece by piece, so it already holds the
            // new value by the time the service call below runs.
            p_strColumnName = "";
            Inf_clsDCJLNurseRecord_Service_Modify objServ = clsServiceProxyFactory.Create<Inf_clsDCJLNurseRecord_Service_Modify>();
            if (this.m_strTempColumnName != "")
            {
                int length = this.m_strTempColumnName.Length;
                // A longer name is cut into 3-character lines while more than 3 characters would
                // remain after the cut; the rest, up to 6 characters, forms the last line.
                // "ABCDEFGH" becomes "ABC\r\nDEFGH", and a 4-character "ABCD" stays on one line.
                if (length > 3)
                {
                    while (this.m_strTempColumnName.Substring(3).Length > 3)
                    {
                        p_strColumnName = p_strColumnName + this.m_strTempColumnName.Substring(0, 3) + "\r\n";
                        this.m_strTempColumnName = this.m_strTempColumnName.Substring(3);
                    }
                    p_strColumnName += this.m_strTempColumnName;
                }
                else
                {
                    // A name of 1 to 3 characters puts each character on its own line, each
                    // preceded by a break, so "AB" becomes "\r\nA\r\nB".
                    for (int i = 0; i < length; i++)
                    {
                        p_strColumnName = p_strColumnName + "\r\n" + this.m_strTempColumnName[i].ToString();
                    }
                }
            }
            // Saved under the current hjalriria and the patient's register ID, keyed by
            // p_strColumnIndex, for example CUSTOM1_NAME.
            objServ.m_lngSetCustomColumnName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, p_strColumnIndex, p_strColumnName);
        }

        /// <summary>
        /// Copies the five stored names into the custom column headers. m_objGetRecordsValueArr
        /// calls it whenever a record supplies names.
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
            this.m_dtcCUSTOM3.HeaderText = this.m_strCustomColumn3;
            this.m_dtcCUSTOM4.HeaderText = this.m_strCustomColumn4;
            this.m_dtcCUSTOM5.HeaderText = this.m_strCustomColumn5;
        }

        /// <summary>
        /// Reloads everything for the selected session. It clears the grid, updates the patient
        /// from the session, checks the read-only state and the archive permission, fetches and
        /// sorts the session's batches by register ID, and loads each batch, preceded by any
        /// blank-record marker rows. Every path closes the waiting indicator, including an
        /// exception, which is shown with its stack trace.
        /// </summary>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            try
            {
                // Clearing also empties the custom names before the load sets them again from the
                // records.
                if (this.m_dtgRecordDetail != null)
                {
                    this.m_mthClearPatientRecordInfo();
                }
                // Without a session or a patient, the grid stays cleared and only the waiting
                // indicator is closed.
                if (p_objSelectedSession == null || base.m_ObjCurrentEmrPatient == null)
                {
                    global::Pub.Class.PubTool.s_mthCloseWaiting();
                }
                else
                {
                    // The session's dates, HIS ID and register ID are copied onto the current
                    // patient before anything below reads the register ID.
                    this.m_mthOnlySetPatientInfo(base.m_ObjCurrentEmrPatient);
                    base.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                    base.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                    base.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                    base.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
                    this.m_mthIsReadOnly();
                    // A case that is archived, where the current user lacks permission to view it,
                    // shows a message and loads nothing.
                    if (!base.m_blnCanShowRecordContent())
                    {
                        global::Pub.Class.PubTool.s_mthCloseWaiting();
                        clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    }
                    else
                    {
                        clsTransDataInfo[] objTransDataArr = null;
                        long lngRes = this.m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out objTransDataArr);
                        // A non-positive result or missing data closes the waiting indicator and
                        // leaves the grid empty. The automatic new record further down is not
                        // added in this case.
                        if (lngRes <= 0L || objTransDataArr == null)
                        {
                            global::Pub.Class.PubTool.s_mthCloseWaiting();
                        }
                        else
                        {
                            base.m_mthSortTransData(ref objTransDataArr);
                            clsDiseaseTrackAddBlankDomain objBlankDomain = new clsDiseaseTrackAddBlankDomain();
                            DataTable dtbBlank = null;
                            // The blank-record table is read once for the register ID and then
                            // checked against every batch.
                            objBlankDomain.m_lngGetBlankRecordContent(base.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out dtbBlank);
                            for (int i = 0; i < objTransDataArr.Length; i++)
                            {
                                if (dtbBlank != null && dtbBlank.Rows.Count > 0)
                                {
                                    foreach (DataRow dataRow in dtbBlank.Rows)
                                    {
                                        // A blank entry matches a batch when its opendate equals
                                        // the batch's open date to the second, compared as
                                        // formatted text. Only the first match per batch is used.
                                        if (objTransDataArr[i].m_objRecordContent != null && objTransDataArr[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(dataRow["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                        {
                                            // The marker row fills only the first five columns,
                                            // with RecordType 100 and the blank entry's third
                                            // column as OpenDate; the other columns take their
                                            // defaults.
                                            object[] item = new object[]
                                            {
                                                null,
                                                100,
                                                dataRow[2].ToString(),
                                                null,
                                                null
                                            };
                                            this.m_dtbRecords.Rows.Add(item);
                                            // Adds count minus one empty rows after the marker,
                                            // where the count comes from the blank entry's fourth
                                            // column. A count of 3 gives the marker plus 2 empty
                                            // rows, and a count of 1 or less gives the marker
                                            // only.
                                            for (int j = 0; j < int.Parse(dataRow[3].ToString()) - 1; j++)
                                            {
                                                this.m_dtbRecords.Rows.Add(new object[0]);
                                            }
                                            break;
                                        }
                                    }
                                }
                                // A batch for which m_objGetRecordsValueArr returns null adds no
                                // rows, but the loop continues with the next batch.
                                object[][] objValuesArr = this.m_objGetRecordsValueArr(objTransDataArr[i]);
                                if (objValuesArr != null)
                                {
                                    this.m_dtbRecords.BeginLoadData();
                                    for (int k = 0; k < objValuesArr.Length; k++)
                                    {
                                        // Passing true makes LoadDataRow accept changes as it
                                        // loads, so loaded rows are not left in the Added state.
                                        // BeginLoadData and EndLoadData bracket the batch.
                                        this.m_dtbRecords.LoadDataRow(objValuesArr[k], true);
                                    }
                                    this.m_dtbRecords.EndLoadData();
                                    // Scrolls to the last row after each batch.
                                    this.m_dtgRecordDetail.EnsureVisible(this.m_dtbRecords.Rows.Count - 1);
                                }
                            }
                            // An empty sheet gets a new record automatically, unless
                            // m_blnIfNewDeletedRecord is set.
                            if (this.m_dtbRecords.Rows.Count == 0 && !this.m_blnIfNewDeletedRecord)
                            {
                                this.m_mthAutoAddNewRecord();
                            }
                            global::Pub.Class.PubTool.s_mthCloseWaiting();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                global::Pub.Class.PubTool.s_mthCloseWaiting();
                global::System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Switches the print document to landscape before the base print runs. A failure while
        /// reaching the page settings is reported, with a dedicated message when the exception text
        /// contains "No Printers installed". Printing then still continues to base.m_mthStartPrint.
        /// </summary>
        protected override void m_mthStartPrint()
        {
            try
            {
                if (this.m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    this.m_pdcPrintDocument.DefaultPageSettings = new global::System.Drawing.Printing.PageSettings();
                }
                this.m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
            }
            catch (Exception ex)
            {
                if (ex.Message.IndexOf("No Printers installed") >= 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
                }
                else
                {
                    global::System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            base.m_mthStartPrint();
        }

        /// <summary>
        /// Hands the print tool the five custom names as they stand at this moment, with the same
        /// \r\n breaks used in the grid headers.
        /// </summary>
        protected override infPrintRecord m_objGetPrintTool()
        {
            string strCustomColumn = this.m_strCustomColumn1;
            string strCustomColumn2 = this.m_strCustomColumn2;
            string strCustomColumn3 = this.m_strCustomColumn3;
            string strCustomColumn4 = this.m_strCustomColumn4;
            string strCustomColumn5 = this.m_strCustomColumn5;
            return new clsDCJLNurseRecord_PrintTool(strCustomColumn, strCustomColumn2, strCustomColumn3, strCustomColumn4, strCustomColumn5);
        }

        private void m_dtgRecordDetail_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Selects the whole row of the current cell, so each cell move highlights its row.
        /// </summary>
        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
        }

        private IContainer components;

        private DataGridTextBoxColumn clmRecordDateofDay;

        private DataGridTextBoxColumn clmCreateTime;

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

        private cltDataGridDSTRichTextBox m_dtcPAIN;

        private cltDataGridDSTRichTextBox m_dtcWOUNDDRESS;

        private cltDataGridDSTRichTextBox m_dtcLIMBCOLOR;

        private cltDataGridDSTRichTextBox m_dtcLIMBFEEL;

        private cltDataGridDSTRichTextBox m_dtcLIMBSWELL;

        private cltDataGridDSTRichTextBox m_dtcCASTIMMOBILIZATION;

        private cltDataGridDSTRichTextBox m_dtcTRACTION;

        private cltDataGridDSTRichTextBox m_dtcPOSTURE;

        private cltDataGridDSTRichTextBox m_dtcTUBE;

        private cltDataGridDSTRichTextBox m_dtcCUSTOM1;

        private cltDataGridDSTRichTextBox m_dtcCUSTOM2;

        private cltDataGridDSTRichTextBox m_dtcCUSTOM3;

        private cltDataGridDSTRichTextBox m_dtcCUSTOM4;

        private cltDataGridDSTRichTextBox m_dtcCUSTOM5;

        private cltDataGridDSTRichTextBox m_dtcSPECIAL;

        private DataGridTextBoxColumn clmExecuteSign;

        /// <summary>
        /// Custom column header text, already wrapped with \r\n breaks. It is set from loaded
        /// records or by a rename, cleared together with the patient, and read by the print tool.
        /// </summary>
        private string m_strCustomColumn1 = "";

        private string m_strCustomColumn2 = "";

        private string m_strCustomColumn3 = "";

        private string m_strCustomColumn4 = "";

        private string m_strCustomColumn5 = "";

        /// <summary>
        /// Created in the constructor and cleared together with the patient's records.
        /// </summary>
        private DataTable dtTempTable;

        /// <summary>
        /// Record date-time of the last emitted record, used to hide repeated dates and times. It
        /// is DateTime.MinValue after a clear.
        /// </summary>
        private DateTime m_dtmPreRecordDate;

        /// <summary>
        /// The record currently being converted in m_objGetRecordsValueArr. Because it is a field,
        /// it still holds the last record after the loop ends.
        /// </summary>
        private clsOrthopedicsNurseRecord_VO objCurrent;

        /// <summary>
        /// Counts the rows within one record's output so the signer appears only on the first row;
        /// it is reset to 0 after each record.
        /// </summary>
        private int sign;

        /// <summary>
        /// Name typed in the rename dialog, waiting for m_mthSaveColumnNameToDB, which consumes it
        /// while wrapping.
        /// </summary>
        private string m_strTempColumnName = "";
    }
}
