/*
 * Shows a patient's vessel-shrink nursing records in a grid and prints them through a custom
 * report. On a session change, m_mthPerformSessionChanged clears the grid and its caches, loads
 * and sorts the patient's transfer data, inserts blank-record rows, and hands each transfer object
 * to m_objGetRecordsValueArr. That method turns the object into 28-slot row arrays in the column
 * order built by m_mthInitDataTable, hides revisions that were superseded quickly, and marks
 * changed or newly filled values with DST XML or red text. It also spreads the special-situation
 * text over several rows and appends to the shared RecordsArr and arlCustom lists. m_lngSubPrint
 * later reads those two lists, which must stay aligned at one entry per grid row, while editing
 * and deleting go through sub forms after which the whole grid is reloaded.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using Base.Nurse.Report;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 普外科护理记录（动静脉内萎缩）
    /// </summary>
    public class frmVesselShrinkRecord : frmRecordsBase
    {
        #region 控件  

        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bound to RecordDateofDay (row slot 4), which is filled only when the day differs from
        /// m_dtmPreRecordDate's day.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
        /// <summary>
        /// Bound to the RecordTime column (row slot 5), which holds an HH:mm string only when the
        /// record time differs from m_dtmPreRecordDate.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// This column and the rich text columns after it, up to m_dtcSPECIAL, bind by MappingName
        /// to the clsDSTRichTextBoxValue columns of the same names, which are row slots 6 through
        /// 25.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private cltDataGridDSTRichTextBox m_dtcPULSE;
        private cltDataGridDSTRichTextBox m_dtcBREATHING;
        private cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private cltDataGridDSTRichTextBox m_dtcTNBLOOD;
        private cltDataGridDSTRichTextBox m_dtcTNIQUID;
        private cltDataGridDSTRichTextBox m_dtcORAL;
        private cltDataGridDSTRichTextBox m_dtcURINE;
        /// <summary>
        /// The two OUTCUSTOM headers are not fixed: they come from m_strCustomColumn1 and
        /// m_strCustomColumn2, which hold the names carried by the loaded records.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcOUTCUSTOM1;
        private cltDataGridDSTRichTextBox m_dtcOUTCUSTOM2;
        private cltDataGridDSTRichTextBox m_dtcLIMBSWELLING;
        private cltDataGridDSTRichTextBox m_dtcTREMBLE;
        private cltDataGridDSTRichTextBox m_dtcPAIN;
        private cltDataGridDSTRichTextBox m_dtcDRESSING;
        /// <summary>
        /// The four CUSTOM headers come from m_strCustomColumn3 through m_strCustomColumn6.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcCUSTOM1;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM2;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM3;
        private cltDataGridDSTRichTextBox m_dtcCUSTOM4;
        /// <summary>
        /// Read-only column that holds one split line of the special-situation text per grid row,
        /// so one record can span several rows.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcSPECIAL;
        /// <summary>
        /// Its MappingName is "ExecuseSign", spelled as in the data table column, and it shows the
        /// space-separated signer names from row slot 26.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;
        #endregion

        /// <summary>
        /// Created in the constructor with the table name "RecordDetail" and emptied in
        /// m_mthClearPatientRecordInfo.
        /// </summary>
        private DataTable dtTempTable;
        /// <summary>
        /// Reset to DateTime.MinValue by m_mthClearRecordInfo, so a record compared against it
        /// shows both its date and its time.
        /// </summary>
        private DateTime m_dtmPreRecordDate;			//记录该记录集前一次的表格中的时间值
        /// <summary>
        /// Holds one string[6] of custom column names for each grid row produced by
        /// m_objGetRecordsValueArr. Rows of hidden revisions are removed, so the index of each
        /// entry matches the same index in RecordsArr. m_lngSubPrint relies on that match.
        /// </summary>
        private ArrayList arlCustom;
        /// <summary>
        /// Accumulates the row arrays of every m_objGetRecordsValueArr call since the last
        /// m_mthClearPatientRecordInfo, for printing.
        /// </summary>
        private Object[][] RecordsArr;
        /// <summary>
        /// The record being converted in the current loop pass of m_objGetRecordsValueArr.
        /// </summary>
        private clsVesselShrinkRecord_VO objCurrent;
        /// <summary>
        /// Column1 and Column2 feed the OUTCUSTOM1/OUTCUSTOM2 headers; Column3 to Column6 feed
        /// CUSTOM1 to CUSTOM4. After a load they hold the names of the last record processed.
        /// </summary>
        private string m_strCustomColumn1 = "";
        private string m_strCustomColumn2 = "";
        private string m_strCustomColumn3 = "";
        private string m_strCustomColumn4 = "";
        private string m_strCustomColumn5 = "";
        private string m_strCustomColumn6 = "";
        private string m_strTempColumnName = "";

        #region 构造函数


        public frmVesselShrinkRecord()
        {
            InitializeComponent();
            // Named "RecordDetail"; the shown code only clears its rows.
            dtTempTable = new System.Data.DataTable("RecordDetail");
            // Set after InitializeComponent, so these sizes replace the designer's, for example
            // the grid shrinks from 800x561 to 793x500.
            this.Size = new System.Drawing.Size(816, 544);
            m_dtgRecordDetail.Size = new System.Drawing.Size(793, 500);
        }
        
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, then lets the base form dispose through
            // base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Adds the column styles in the same order as the table columns and binds each by
        /// MappingName. A MappingName that does not exactly match a column name from
        /// m_mthInitDataTable leaves that grid column without data. Also wires the cell-change and
        /// Append menu handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVesselShrinkRecord));
            this.clmRecordDateofDay = new System.Windows.Forms.DataGridTextBoxColumn();
            this.clmCreateTime = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcTEMPERATURE = new cltDataGridDSTRichTextBox();
            this.m_dtcPULSE = new cltDataGridDSTRichTextBox();
            this.m_dtcBREATHING = new cltDataGridDSTRichTextBox();
            this.m_dtcBLOODPRESS = new cltDataGridDSTRichTextBox();
            this.m_dtcCONSCIOUS = new cltDataGridDSTRichTextBox();
            this.m_dtcTNBLOOD = new cltDataGridDSTRichTextBox();
            this.m_dtcTNIQUID = new cltDataGridDSTRichTextBox();
            this.m_dtcORAL = new cltDataGridDSTRichTextBox();
            this.m_dtcURINE = new cltDataGridDSTRichTextBox();
            this.m_dtcOUTCUSTOM1 = new cltDataGridDSTRichTextBox();
            this.m_dtcOUTCUSTOM2 = new cltDataGridDSTRichTextBox();
            this.m_dtcLIMBSWELLING = new cltDataGridDSTRichTextBox();
            this.m_dtcTREMBLE = new cltDataGridDSTRichTextBox();
            this.m_dtcPAIN = new cltDataGridDSTRichTextBox();
            this.m_dtcDRESSING = new cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM1 = new cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM2 = new cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM3 = new cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM4 = new cltDataGridDSTRichTextBox();
            this.m_dtcSPECIAL = new cltDataGridDSTRichTextBox();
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
            this.m_dtcOUTCUSTOM1,
            this.m_dtcOUTCUSTOM2,
            this.m_dtcLIMBSWELLING,
            this.m_dtcTREMBLE,
            this.m_dtcPAIN,
            this.m_dtcDRESSING,
            this.m_dtcCUSTOM1,
            this.m_dtcCUSTOM2,
            this.m_dtcCUSTOM3,
            this.m_dtcCUSTOM4,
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
            // m_dtcLIMBSWELLING
            // 
            this.m_dtcLIMBSWELLING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcLIMBSWELLING.m_BlnGobleSet = true;
            this.m_dtcLIMBSWELLING.m_BlnUnderLineDST = false;
            this.m_dtcLIMBSWELLING.MappingName = "LIMBSWELLING";
            this.m_dtcLIMBSWELLING.Width = 50;
            // 
            // m_dtcTREMBLE
            // 
            this.m_dtcTREMBLE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcTREMBLE.m_BlnGobleSet = true;
            this.m_dtcTREMBLE.m_BlnUnderLineDST = false;
            this.m_dtcTREMBLE.MappingName = "TREMBLE";
            this.m_dtcTREMBLE.Width = 50;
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
            // m_dtcCUSTOM4
            // 
            this.m_dtcCUSTOM4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCUSTOM4.m_BlnGobleSet = true;
            this.m_dtcCUSTOM4.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM4.MappingName = "CUSTOM4";
            this.m_dtcCUSTOM4.Width = 50;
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
            // frmVesselShrinkRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 648);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmVesselShrinkRecord";
            this.Text = "普外科护理记录（动静脉内萎缩）";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// 列表初始化并添加列样式
        /// </summary>
        /// <param name="p_dtbRecordTable"></param>
        protected override void m_mthInitDataTable(System.Data.DataTable p_dtbRecordTable)
        {
            // Columns are added in exactly the order of the 28 slots that m_objGetRecordsValueArr
            // fills and that m_objGetRecordMainContent and m_lngSubPrint read by index. Inserting
            // or moving a column shifts every slot number used there.
            p_dtbRecordTable.Columns.Add("RecordDate");
            // Typed as int; blank-record rows added in m_mthPerformSessionChanged put 100 here,
            // while loaded records put the VesselShrinkRecord value.
            DataColumn recordTypeColumn = new DataColumn("RecordType", typeof(int));
            p_dtbRecordTable.Columns.Add(recordTypeColumn);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            // Both day and time default to an empty string, so rows that leave slots 4 and 5 null
            // (continuation rows, repeated dates) show blank cells.
            DataColumn parentColumn = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            parentColumn.DefaultValue = "";
            DataColumn timeColumn = p_dtbRecordTable.Columns.Add("RecordTime");
            timeColumn.DefaultValue = "";
            // These twenty columns, slots 6 to 25, hold clsDSTRichTextBoxValue objects carrying
            // the text, DST XML and optional color; m_lngSubPrint reads m_strText from each of
            // them.
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TNBLOOD", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TNIQUID", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("ORAL", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("URINE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCUSTOM2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("LIMBSWELLING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TREMBLE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PAIN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("DRESSING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM3", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM4", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
            // Slot 26; defaults to empty for rows with no signer string.
            DataColumn DialyNursingSignColumn = p_dtbRecordTable.Columns.Add("ExecuseSign");
            DialyNursingSignColumn.DefaultValue = "";
            // Slot 27, read back as the creator ID by m_objGetRecordMainContent.
            p_dtbRecordTable.Columns.Add("CreateUserID");

            // The special-situation column cannot be edited in the grid, since its cells are
            // fragments of split text.
            this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;
            this.m_mthSetControl(clmRecordDateofDay);
            this.m_mthSetControl(clmCreateTime);
            this.m_mthSetControl(m_dtcTEMPERATURE);
            this.m_mthSetControl(m_dtcPULSE);
            this.m_mthSetControl(m_dtcBREATHING);
            this.m_mthSetControl(m_dtcBLOODPRESS);
            this.m_mthSetControl(m_dtcCONSCIOUS);
            this.m_mthSetControl(m_dtcTNBLOOD);
            this.m_mthSetControl(m_dtcTNIQUID);
            this.m_mthSetControl(m_dtcORAL);
            this.m_mthSetControl(m_dtcURINE);
            this.m_mthSetControl(m_dtcOUTCUSTOM1);
            this.m_mthSetControl(m_dtcOUTCUSTOM2);
            this.m_mthSetControl(m_dtcLIMBSWELLING);
            this.m_mthSetControl(m_dtcTREMBLE);
            this.m_mthSetControl(m_dtcPAIN);
            this.m_mthSetControl(m_dtcDRESSING);
            this.m_mthSetControl(m_dtcCUSTOM1);
            this.m_mthSetControl(m_dtcCUSTOM2);
            this.m_mthSetControl(m_dtcCUSTOM3);
            this.m_mthSetControl(m_dtcCUSTOM4);
            this.m_mthSetControl(m_dtcSPECIAL);
            this.m_mthSetControl(clmExecuteSign);

            // Header texts use CRLF and spaces to stack short labels vertically in the tall header
            // row.
            clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            clmCreateTime.HeaderText = "\r\n\r\n  时间";
            m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";
            m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
            m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";
            m_dtcTNBLOOD.HeaderText = "  输\r\n\r\n\r\n\r\n  液";
            m_dtcTNIQUID.HeaderText = "  输\r\n\r\n\r\n\r\n  血";
            m_dtcORAL.HeaderText = "  口\r\n\r\n\r\n\r\n  服";
            m_dtcURINE.HeaderText = "\r\n\r\n  尿";
            // At this point the custom names may still be empty; m_mthSetCustomColumnName
            // refreshes these headers once records are loaded.
            m_dtcOUTCUSTOM1.HeaderText = m_strCustomColumn1;
            m_dtcOUTCUSTOM2.HeaderText = m_strCustomColumn2;
            m_dtcLIMBSWELLING.HeaderText = "  患\r\n  肢\r\n  肿\r\n  胀";
            m_dtcTREMBLE.HeaderText = "  内\r\n  患\r\n  处\r\n  震\r\n  荡\r\n  感";
            m_dtcPAIN.HeaderText = "  疼\r\n\r\n\r\n\r\n  痛";
            m_dtcDRESSING.HeaderText = "  敷\r\n\r\n\r\n\r\n  料";
            m_dtcCUSTOM1.HeaderText = m_strCustomColumn3;
            m_dtcCUSTOM2.HeaderText = m_strCustomColumn4;
            m_dtcCUSTOM3.HeaderText = m_strCustomColumn5;
            m_dtcCUSTOM4.HeaderText = m_strCustomColumn6;
            m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }

        /// <summary>
        /// 清除界面及内存中该页面的缓存记录
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            // MinValue makes the next loaded record differ from the previous date, so its date and
            // time are shown.
            this.m_dtmPreRecordDate = DateTime.MinValue;
            // The current row is moved to 0 before the rows are removed.
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();			//删除数据表格中的记录
        }

        /// <summary>
        /// 生产不是XML字符串的XML字符串
        /// </summary>
        /// <param name="p_strText"></param>
        /// <returns></returns>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID,
                                          string p_strModifyUserName)
        {
            // Wraps plain text in DST XML tagged with the modifying user's ID and name, drawn
            // black on white.
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText,
                                                             p_strModifyUserID,
                                                             p_strModifyUserName,
                                                             System.Drawing.Color.Black,
                                                             System.Drawing.Color.White);
        }

        /// <summary>
        /// Supplies a records domain bound to the VesselShrinkRecord records type.
        /// </summary>
        protected override jalmeDor.Emr.Base.Gui.clsRecordsDomain m_objGetRecordsDomain()
        {
            return new jalmeDor.Emr.Base.Gui.clsRecordsDomain(enmRecordsType.VesselShrinkRecord);
        }

        /// <summary>
        /// Rebuilds a record header from a grid row array laid out in the 28-slot order of
        /// m_mthInitDataTable.
        /// </summary>
        protected override jalmeDor.Emr.ValueObject.clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            clsTrackRecordContent objRecord = null;
            // Only VesselShrinkRecord creates the VO in the switch, and any other type falls back
            // to the same class, so every non-null result is a clsVesselShrinkRecord_VO.
            switch ((enmDiseaseTrackType)p_intRecordType)
            {
                case (enmDiseaseTrackType.VesselShrinkRecord):
                    objRecord = new clsVesselShrinkRecord_VO() as clsTrackRecordContent;
                    break;
            }
            if (objRecord == null)
                objRecord = new clsVesselShrinkRecord_VO();//需实例化相应数据实体类

            // 设置病人相关信息
            if (m_ObjCurrentEmrPatient != null)
            {
                // Without a current patient a message is shown and null is returned before any
                // slot is read.
                objRecord.m_strInPatientID = this.m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            // The inpatient date comes from the patient object, which m_mthPerformSessionChanged
            // fills from the selected session.
            objRecord.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmEMRInDate;   //更改为Session信息
            // 设置项目公共属性
            objRecord.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
                
            // Slot 0 (the record date written by m_objGetRecordsValueArr), slot 2 (OpenDate) and
            // slot 3 (ModifyDate) are cast to string and parsed, so they must hold date strings.
            objRecord.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);

            objRecord.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);

            // Slot 27 is the CreateUserID column.
            objRecord.m_strCreateUserID = (string)p_objDataArr[27];

            return objRecord;
        }

        private void frmVesselShrinkRecord_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Maps a record type to its editor form.
        /// </summary>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            switch ((enmDiseaseTrackType)p_intRecordType)
            {
                case enmDiseaseTrackType.VesselShrinkRecord:
                    // The six current custom names are passed on, so the editor uses the same
                    // column names as the grid headers.
                    return new frmVesselShrinkRecord_Con(m_strCustomColumn1, m_strCustomColumn2, m_strCustomColumn3, 
                        m_strCustomColumn4, m_strCustomColumn5, m_strCustomColumn6);
                // Any other record type gets no editor form.
                default:
                    return null;
            }
        }

        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            // Instead of patching rows, the whole session is reloaded, which first clears
            // RecordsArr and arlCustom so they stay aligned.
            m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // A removed record is not deleted row by row; the full reload rebuilds the grid and
            // the print caches.
            m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Opens the editor for the record created at p_dtmCreateRecordTime for the current
            // patient and shows it as a modify operation.
            frmDiseaseTrackBase objSubForm = m_frmGetRecordForm(p_intRecordType);
            objSubForm.m_mthSetDiseaseTrackInfo((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            m_mthShowSubForm(objSubForm, p_intRecordType, true);
        }

        protected override void m_mthClearPatientRecordInfo()
        {
            // Empties the grid, the print caches and the custom-name list together; leaving
            // RecordsArr or arlCustom filled would misalign the next load and stop m_lngSubPrint's
            // count check from matching.
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
            m_mthClearRecordInfo();
             this.dtTempTable.Rows.Clear();          
            RecordsArr = null;
            arlCustom = new ArrayList();
            // Only the CUSTOM1 and CUSTOM2 headers are blanked here; the other custom headers keep
            // their text until the next load sets them.
            this.m_dtcCUSTOM1.HeaderText = "";
            this.m_dtcCUSTOM2.HeaderText = "";
        }

        #region Function Button 时间

        private void mniAppend_Click(object sender, System.EventArgs e)
        {
            // Starts a new record of the vessel-shrink type through the base form.
            this.m_mthAddNewRecord((int)enmDiseaseTrackType.VesselShrinkRecord);
        }

        #endregion

        /// <summary>
        /// 根据得到的数据返回记录的列表
        /// </summary>
        /// <param name="p_objTransDataInfo"></param>
        /// <returns></returns>
        protected override Object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Converts one transfer object into grid rows in two passes. The first pass splits
            // each record's special text and records custom names per line. The second pass builds
            // one main row per shown revision plus one extra row for each further special-text
            // line.
            try
            {
                object[] objRow;
                ArrayList arlHaveData = new ArrayList();
                ArrayList arlDetail = new ArrayList();
                if (arlCustom == null)
                    arlCustom = new ArrayList();
                // arlCustom keeps entries from earlier calls in the same load, so this call's
                // entries start at intCustomBase.
                int intCustomBase = arlCustom.Count;
                // Indexes arlDetail; it goes up by one on both the hidden and the shown path, so
                // it always equals i in the main loop.
                int intPosition = 0;
                int intRecordLen = 0;
                // Set when a revision is hidden and cleared after the next shown one; while set,
                // no red marking is applied.
                bool IsParent = false;

                clsVesselShrinkRecord_DataInfo m_objTransData = new clsVesselShrinkRecord_DataInfo();
                // A transfer object of another subclass throws on this cast; the catch below shows
                // the message and returns null.
                m_objTransData = (clsVesselShrinkRecord_DataInfo)p_objTransDataInfo;

                // With neither array set nothing is produced; the caller then adds no rows.
                if (m_objTransData.m_objRecordArr == null && m_objTransData.m_objDetailArr == null)
                {
                    return null;
                }

                // First pass: splits every record's special text before any row is built, because
                // the main loop must know how many lines each record takes.
                if (m_objTransData.m_objRecordArr != null)
                {
                    string m_strSPECIAL_RIGHT = "", m_strSPECIAL_XML = "";
                    for (int i = 0; i < m_objTransData.m_objRecordArr.Length; i++)
                    {
                        clsVesselShrinkRecord_VO m_DSTRecord1Arr = m_objTransData.m_objRecordArr[i];
                        object[] obj = new object[3];
                                                
                        m_strSPECIAL_RIGHT = m_DSTRecord1Arr.m_strSPECIAL_RIGHT;
                        m_strSPECIAL_XML = m_DSTRecord1Arr.m_strSPECIAL_XML;
                        string[] strWords;
                        string[] strXMLWordss;
                        // Splits the text and its XML into parallel line arrays using the width
                        // argument 38; the two output arrays line up index for index.
                        ctlRichTextBox.m_mthSplitXmlByBytes(m_strSPECIAL_RIGHT, m_strSPECIAL_XML, 38, out strWords, out strXMLWordss);

                        // Each arlDetail entry holds the text lines, the XML lines and the line
                        // count; the removal step in the main loop uses the count.
                        obj[0] = strWords;
                        obj[1] = strXMLWordss;
                        obj[2] = strWords.Length;
                        arlDetail.Add(obj);

                        // One name set per split line keeps arlCustom at one entry per grid row.
                        // For example, text split into 3 lines adds 3 identical name sets.
                        for (int j = 0; j < strWords.Length; j++)
                        {
                            string[] customArr = new string[6];
                            // Line breaks are stripped so m_lngSubPrint compares names
                            // consistently, while the headers keep the original text.
                            customArr[0] = m_DSTRecord1Arr.m_strOUTCUSTOM1_NAME.Replace("\r\n", "");
                            customArr[1] = m_DSTRecord1Arr.m_strOUTCUSTOM2_NAME.Replace("\r\n", "");
                            customArr[2] = m_DSTRecord1Arr.m_strCUSTOM1_NAME.Replace("\r\n", "");
                            customArr[3] = m_DSTRecord1Arr.m_strCUSTOM2_NAME.Replace("\r\n", "");
                            customArr[4] = m_DSTRecord1Arr.m_strCUSTOM3_NAME.Replace("\r\n", "");
                            customArr[5] = m_DSTRecord1Arr.m_strCUSTOM4_NAME.Replace("\r\n", "");
                            arlCustom.Add(customArr);
                        }

                        // These are overwritten for each record, so after the loop they hold the
                        // names of the last record in the array.
                        m_strCustomColumn1 = m_DSTRecord1Arr.m_strOUTCUSTOM1_NAME;
                        m_strCustomColumn2 = m_DSTRecord1Arr.m_strOUTCUSTOM2_NAME;
                        m_strCustomColumn3 = m_DSTRecord1Arr.m_strCUSTOM1_NAME;
                        m_strCustomColumn4 = m_DSTRecord1Arr.m_strCUSTOM2_NAME;
                        m_strCustomColumn5 = m_DSTRecord1Arr.m_strCUSTOM3_NAME;
                        m_strCustomColumn6 = m_DSTRecord1Arr.m_strCUSTOM4_NAME;

                        // Headers are refreshed once, after the last record's names are stored.
                        if (i == m_objTransData.m_objRecordArr.Length - 1)
                        { 
                            m_mthSetCustomColumnName();
                        }
                    }
                }

                // With only m_objDetailArr set, intRecordLen stays 0 and an empty array is
                // returned and still appended to RecordsArr.
                if (m_objTransData.m_objRecordArr != null)
                {
                    intRecordLen = m_objTransData.m_objRecordArr.Length;
                }

                int intHour = 0;
                try
                {
                    // Window in hours, read from system setting "3001" for the current hjalriria.
                    // It falls back to 6 when reading or parsing the setting fails.
                    intHour = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intHour = 6;
                }

                // Second pass: each revision is compared with its neighbours in m_objRecordArr, so
                // that array's order decides which revision counts as next or previous.
                for (int i = 0; i < intRecordLen; i++)
                {
                    // Sized to the 28 columns of m_mthInitDataTable; unset slots stay null.
                    objRow = new object[28];
                    objCurrent = m_objTransData.m_objRecordArr[i];

                    //获取下一条记录
                    clsVesselShrinkRecord_VO objTemp = new clsVesselShrinkRecord_VO();
                    // objTemp starts as a newly created VO and is replaced only when a next record
                    // exists. It is therefore never null, and for the last record the
                    // next-revision checks compare against that new object.
                    if (i < intRecordLen - 1)
                    {
                        objTemp = m_objTransData.m_objRecordArr[i + 1];
                    }

                    //如果不是第一个记录，就获取它上一次的记录
                    clsVesselShrinkRecord_VO objBeforeTemp = null;
                    // The first record has no previous revision, so it never gets red marking.
                    if (i > 0)
                    {
                        objBeforeTemp = m_objTransData.m_objRecordArr[i - 1];
                    }


                    //如果下一条记录与当前记录是同一份记录且由同一人修改，并且修改间隔小于设定的小时数，则不显示当前记录
                    if (objTemp != null)
                    {
                        // The current revision is hidden when the next one has the same create and
                        // open dates, was modified by the current one's creator, and the truncated
                        // hour gap is below intHour. For example, with intHour 6, 08:00 then 13:30
                        // gives 5.5, truncated to 5, so it is hidden; 08:00 then 14:20 gives 6, so
                        // it is shown.
                        if (objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objTemp.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() &&
                            objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                           System.TimeSpan ts = objTemp.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                            if ((int)ts.TotalHours < intHour)
                            {
                                // IsParent keeps the revision shown after this hidden one from
                                // being painted red.
                                IsParent = true; 
                                // The hidden revision's custom-name sets are removed, and
                                // intPosition is advanced here because continue skips the
                                // increment at the bottom of the loop.
                                arlCustom.RemoveRange(intCustomBase + arlHaveData.Count, (int)((object[])arlDetail[intPosition])[2]);
                                intPosition = intPosition + 1;
                                continue;
                            }
                        }
                    }


                    //如果创建时间为最小时间，说明是插入的记录，不用显示记录时间
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        // Slot 0 carries the record date into RecordDate;
                        // m_objGetRecordMainContent reads it back as the create date.
                        objRow[0] = objCurrent.m_dtmRecordDate;//供打印使用
                        objRow[1] = (int)enmDiseaseTrackType.VesselShrinkRecord;

                        objRow[2] = objCurrent.m_dtmOpenDate;
                        objRow[3] = objCurrent.m_dtmModifyDate;
                        objRow[27] = objCurrent.m_strCreateUserID;

                        // The day is written only when its date string differs from
                        // m_dtmPreRecordDate's day, formatted as yyyy-MM-dd.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objRow[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        //如果记录时间与上次时间不同，显示记录时间
                        if (this.m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            // The time is written when the full timestamp differs from
                            // m_dtmPreRecordDate, formatted as HH:mm.
                            objRow[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }
                    // Shared by all field blocks below; each block resets it right after coloring,
                    // so one field's marking never carries to the next.
                    bool blnIsRed = false;

                    //温度                   
                    string strRightHtml = objCurrent.m_strTEMPERATURE_RIGHT;
                    // Default DST literal kept when no later revision of the same record changed
                    // this field.
                    string strDSTXml = "<root	/>";
                        
                    // When the next revision belongs to the same record (same create and open
                    // dates) and holds a different value, the current value gets DST XML built
                    // from its own modifier ID and name.
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }                   

                    // Red marks a value whose previous revision of the same record left the field
                    // null or empty, unless a hidden revision came just before this one.
                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strTEMPERATURE_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    clsDSTRichTextBoxValue vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    // Temperature goes to slot 6, matching the TEMPERATURE column.
                    objRow[6] = vauleTemp;

                    //脉搏                   
                    strRightHtml = objCurrent.m_strPULSE_RIGHT;
                    // The blocks from here to CUSTOM4 repeat the temperature steps for one field
                    // each; only the VO property and slot change: PULSE 7, BREATHING 8, BLOODPRESS
                    // 9, CONSCIOUS 10, TNBLOOD 11, TNIQUID 12, ORAL 13, URINE 14, OUTCUSTOM1 15,
                    // OUTCUSTOM2 16, LIMBSWELLING 17, TREMBLE 18, PAIN 19, DRESSING 20, CUSTOM1 21
                    // to CUSTOM4 24.
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strPULSE_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[7] = vauleTemp;

                    //呼吸                   
                    strRightHtml = objCurrent.m_strBREATHING_RIGHT;
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束


                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strBREATHING_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[8] = vauleTemp;

                    //血压                   
                    strRightHtml = objCurrent.m_strBLOODPRESS_RIGHT;
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strBLOODPRESS_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[9] = vauleTemp;

                    //神志                   
                    strRightHtml = objCurrent.m_strCONSCIOUS_RIGHT;
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strCONSCIOUS_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[10] = vauleTemp;

                    //输液                   
                    strRightHtml = objCurrent.m_strTNBLOOD_RIGHT;
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strTNBLOOD_RIGHT != objCurrent.m_strTNBLOOD_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strTNBLOOD_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strTNBLOOD_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[11] = vauleTemp;

                    //输血                   
                    strRightHtml = objCurrent.m_strTNIQUID_RIGHT;
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strTNIQUID_RIGHT != objCurrent.m_strTNIQUID_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strTNIQUID_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strTNIQUID_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[12] = vauleTemp;

                    //口服                   
                    strRightHtml = objCurrent.m_strORAL_RIGHT;
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strORAL_RIGHT != objCurrent.m_strORAL_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strORAL_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strORAL_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[13] = vauleTemp;

                    //尿                   
                    strRightHtml = objCurrent.m_strURINE_RIGHT;
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strURINE_RIGHT != objCurrent.m_strURINE_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strURINE_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strURINE_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[14] = vauleTemp;

                    //自定义出量1                   
                    strRightHtml = objCurrent.m_strOUTCUSTOM1_RIGHT;
                    // Slot 15 shows under the header taken from m_strCustomColumn1; slot 16 below
                    // uses m_strCustomColumn2.
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strOUTCUSTOM1_RIGHT != objCurrent.m_strOUTCUSTOM1_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strOUTCUSTOM1_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strOUTCUSTOM1_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[15] = vauleTemp;

                    //自定义出量2                   
                    strRightHtml = objCurrent.m_strOUTCUSTOM2_RIGHT;
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strOUTCUSTOM2_RIGHT != objCurrent.m_strOUTCUSTOM2_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strOUTCUSTOM2_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strOUTCUSTOM2_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[16] = vauleTemp;

                    //患肢肿胀
                    strRightHtml = objCurrent.m_strLIMBSWELLING_RIGHT;
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strLIMBSWELLING_RIGHT != objCurrent.m_strLIMBSWELLING_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strLIMBSWELLING_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strLIMBSWELLING_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[17] = vauleTemp;

                    //内患处震荡感
                    strRightHtml = objCurrent.m_strTREMBLE_RIGHT;
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strTREMBLE_RIGHT != objCurrent.m_strTREMBLE_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strTREMBLE_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strTREMBLE_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[18] = vauleTemp;

                    //疼痛
                    strRightHtml = objCurrent.m_strPAIN_RIGHT;
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strPAIN_RIGHT != objCurrent.m_strPAIN_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strPAIN_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strPAIN_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[19] = vauleTemp;

                    //敷料
                    strRightHtml = objCurrent.m_strDRESSING_RIGHT;
                    strDSTXml = "<root	/>";

                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strDRESSING_RIGHT != objCurrent.m_strDRESSING_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strDRESSING_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strDRESSING_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[20] = vauleTemp;

                    //自定义内容1
                    strRightHtml = objCurrent.m_strCUSTOM1_RIGHT;
                    // CUSTOM1 to CUSTOM4 fill slots 21 to 24, under headers from
                    // m_strCustomColumn3 to m_strCustomColumn6.
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strCUSTOM1_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[21] = vauleTemp;

                    //自定义内容2
                    strRightHtml = objCurrent.m_strCUSTOM2_RIGHT;
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strCUSTOM2_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[22] = vauleTemp;

                    //自定义内容3
                    strRightHtml = objCurrent.m_strCUSTOM3_RIGHT;
                    strDSTXml = "<root	/>";
                    
                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strCUSTOM3_RIGHT != objCurrent.m_strCUSTOM3_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM3_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strCUSTOM3_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[23] = vauleTemp;

                    //自定义内容4
                    strRightHtml = objCurrent.m_strCUSTOM4_RIGHT;
                    strDSTXml = "<root	/>";

                    if (objTemp != null && objTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objTemp.m_strCUSTOM4_RIGHT != objCurrent.m_strCUSTOM4_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM4_RIGHT,
                                                                objCurrent.m_strModifyUserID,
                                                                objCurrent.m_strModifyUserName);
                        }
                    }//此处代码结束

                    if (objBeforeTemp != null && objBeforeTemp.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objBeforeTemp.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (string.IsNullOrEmpty(objBeforeTemp.m_strCUSTOM4_RIGHT) && !IsParent)
                            blnIsRed = true;
                    }
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    if (blnIsRed)
                    {
                        vauleTemp.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsRed = false;
                    }
                    objRow[24] = vauleTemp;



                    //签名

                    strRightHtml = "";
                    // Each signer's last name is followed by a space, so two signers give "A B ";
                    // a null signer array leaves an empty string.
                    for (int j = 0; objCurrent.objSignerArr != null && j < objCurrent.objSignerArr.Length; j++)
                    {
                        strRightHtml = strRightHtml + objCurrent.objSignerArr[j].objEmployee.m_strLASTNAME_VCHR + " ";
                    }

                    // Slot 26 is the ExecuseSign column.
                    objRow[26] = strRightHtml;



                    //特殊情况记录
                    string[] strWordsArr = (string[])((object[])arlDetail[intPosition])[0];
                    // intPosition equals i here, so this reads the split lines of the current
                    // record; the first line goes into the main row at slot 25.
                    string[] strXMLSARr = (string[])((object[])arlDetail[intPosition])[1];
                    strRightHtml = strWordsArr[0];
                    strDSTXml = strXMLSARr[0];
                    vauleTemp = new clsDSTRichTextBoxValue();
                    vauleTemp.m_strText = strRightHtml;
                    vauleTemp.m_strDSTXml = strDSTXml;
                    objRow[25] = vauleTemp;
                    // The main row is added before its continuation rows, keeping the row order in
                    // step with the name sets added for this record in the first pass.
                    arlHaveData.Add(objRow);

                    //将其他数据添加到表格中
                    if (strWordsArr.Length > 1)
                    {
                        // Each further line becomes a row with only slot 25 set. For example, 3
                        // lines give the main row plus 2 rows whose other cells are blank.
                        for (int j = 1; j < strWordsArr.Length; j++)
                        {
                            objRow = new object[28];

                            strRightHtml = strWordsArr[j];
                            strDSTXml = strXMLSARr[j];

                            vauleTemp = new clsDSTRichTextBoxValue();
                            vauleTemp.m_strText = strRightHtml;
                            vauleTemp.m_strDSTXml = strDSTXml;
                            objRow[25] = vauleTemp;

                            arlHaveData.Add(objRow);
                        }
                    }
                  
                    // Cleared after the first shown revision, so only the revision right after one
                    // or more hidden ones skips red marking.
                    IsParent = false;
                    intPosition = intPosition + 1;

                }

                // Copies the collected rows into the jagged array the base form and RecordsArr
                // use.
                object[][] returnObjArr = new object[arlHaveData.Count][];

                for (int i = 0; i < arlHaveData.Count; i++)
                {
                    returnObjArr[i] = (object[])arlHaveData[i];
                }

                // Kept for m_lngSubPrint, which copies these rows into the report by slot index.
                // The rows of every call are collected until the patient record info is cleared.
                if (RecordsArr == null)
                    RecordsArr = returnObjArr;
                else
                {
                    // Appends this call's rows after those of earlier calls in the same load, in
                    // load order.
                    Object[][] objAll = new Object[RecordsArr.Length + returnObjArr.Length][];
                    RecordsArr.CopyTo(objAll, 0);
                    returnObjArr.CopyTo(objAll, RecordsArr.Length);
                    RecordsArr = objAll;
                }

                return returnObjArr;
            }
            catch (Exception ex)
            {
                // Any failure shows its message and returns null, so the caller loads no rows for
                // this transfer object.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsVesselShrinkRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[28];
            
            //特殊情况记录
            string strRightHtml = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strDSTXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue vauleTemp = new clsDSTRichTextBoxValue();
            vauleTemp.m_strText = strRightHtml;
            vauleTemp.m_strDSTXml = strDSTXml;
            objOtherDetail[25] = vauleTemp;

        }

        private void m_mthSetCustomColumnName()
        {
            // Copies the six stored names into the four CUSTOM and two OUTCUSTOM headers in slot
            // order.
            m_dtcOUTCUSTOM1.HeaderText = m_strCustomColumn1;
            m_dtcOUTCUSTOM2.HeaderText = m_strCustomColumn2;
            m_dtcCUSTOM1.HeaderText = m_strCustomColumn3;
            m_dtcCUSTOM2.HeaderText = m_strCustomColumn4;
            m_dtcCUSTOM3.HeaderText = m_strCustomColumn5;
            m_dtcCUSTOM4.HeaderText = m_strCustomColumn6;
        }

        /// <summary>
        /// (重载父类,增加表格更新)切换病人
        /// </summary>
        /// <param name="objSelectedSession"></param>
        /// <returns></returns>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            // Reloads everything for the selected session: it clears state, checks access, fetches
            // and sorts the transfer data, then adds each object's blank-record rows before that
            // object's record rows.
            try
            {
                #region 表格刷新

                if (m_dtgRecordDetail != null)
                {
                    // Clearing comes first so the grid, RecordsArr and arlCustom start empty even
                    // if the method returns early below.
                    m_mthClearPatientRecordInfo();
                }

                #endregion

                // Without a session or current patient the grid stays empty.
                if (p_objSelectedSession == null || m_ObjCurrentEmrPatient == null)
                {
                    return;
                }

                // The session's EMR and HIS admission data and register ID are copied onto the
                // patient, because later lookups and m_objGetRecordMainContent read them from
                // there.
                m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);
                m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
                // Read-only state is set before the archive permission check, which can stop the
                // load.
                m_mthIsReadOnly();
                // An archived record the user cannot view ends the load with a message and an
                // empty grid.
                if (!m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }

                // 取记录的 VO 实体数组
                clsTransDataInfo[] objTransDataInfo;
                // A result of 0 or less or a null array leaves the grid empty.
                long lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out objTransDataInfo);

                if (lngRes <= 0 || objTransDataInfo == null)
                {
                    return;
                }
                // Sorted before loading, so rows appear in that order.
                this.m_mthSortTransData(ref objTransDataInfo);

                //获取空白页
                clsDiseaseTrackAddBlankDomain objblankDomain = new clsDiseaseTrackAddBlankDomain();
                DataTable p_dtbGetBlank;
                // Blank-record rows for this register ID; each is matched to a transfer object by
                // open date below.
                objblankDomain.m_lngGetBlankRecordContent(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out p_dtbGetBlank);

                // 将该病人住院期间的所有记录内容加载到界面中
                for (int i = 0; i < objTransDataInfo.Length; i++)
                {
                    if (p_dtbGetBlank != null && p_dtbGetBlank.Rows.Count > 0)
                    {
                        foreach (DataRow row in p_dtbGetBlank.Rows)
                        {
                            if (objTransDataInfo[i].m_objRecordContent != null)
                            {
                                // Open dates are compared as strings to the second, so a
                                // difference below one second still matches.
                                if (objTransDataInfo[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(row["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    object[] objnew = new object[5];
                                    // RecordType 100 marks the blank-record row, and slot 2 takes
                                    // the open date from the third column of the blank row.
                                    objnew[1] = 100;
                                    objnew[2] = row[2].ToString();
                                    m_dtbRecords.Rows.Add(objnew);
                                    // The fourth column is parsed as the total row count. For
                                    // example, "4" gives the marker row plus 3 empty rows; "1"
                                    // gives only the marker row.
                                    for (int k = 0; k < (int.Parse(row[3].ToString()) - 1); k++)
                                    {                                        
                                        m_dtbRecords.Rows.Add(new object[] { });
                                    }
                                    // Only the first matching blank row is used for each transfer
                                    // object.
                                    break;
                                }
                            }
                        }
                    }                   
                    if (i == 0)
                    {
                        clsVesselShrinkRecord_DataInfo obj = (clsVesselShrinkRecord_DataInfo)objTransDataInfo[0];
                        if (obj != null && obj.m_objRecordArr != null)
                        {
                            clsVesselShrinkRecord_VO newobj = obj.m_objRecordArr[0];
                        }
                    }
                    // 将该记录中的所有数据加载到表格中
                    Object[][] objRecordArr = m_objGetRecordsValueArr(objTransDataInfo[i]);
                    if (objRecordArr != null)
                    {
                        // Notifications stay suspended while rows load; with no primary key set in
                        // m_mthInitDataTable, LoadDataRow appends each array as a new row and
                        // accepts it.
                        m_dtbRecords.BeginLoadData();
                        for (int j = 0; j < objRecordArr.Length; j++)
                        {                            
                            m_dtbRecords.LoadDataRow(objRecordArr[j], true);
                        }
                        m_dtbRecords.EndLoadData();
                        // Scrolls to the last row after each transfer object is loaded.
                        m_dtgRecordDetail.EnsureVisible(m_dtbRecords.Rows.Count - 1);
                    }
                }
                // An empty grid starts a new record automatically unless m_blnIfNewDeletedRecord
                // is set.
                if (m_dtbRecords.Rows.Count == 0 && m_blnIfNewDeletedRecord == false)
                {
                    m_mthAutoAddNewRecord();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown with their stack trace; rows loaded before the failure remain.
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        protected override long m_lngSubPrint()
        {
            // Builds a data set for the report: one patient row, a table of custom-name changes,
            // and one detail row per cached grid row. It then prints directly or previews,
            // depending on m_blnDirectPrint.
            DataSet objSourceDataSet = new DataSet();
            // Without a patient and session nothing is shown or printed, but 1 is still returned.
            if (m_ObjCurrentEmrPatient != null && m_ObjCurrentEmrPatientSession != null)
            {
                DataTable dtPatientInfo = new DataTable();
                dtPatientInfo.Columns.Add("Name");
                dtPatientInfo.Columns.Add("Sex");
                dtPatientInfo.Columns.Add("Age");
                dtPatientInfo.Columns.Add("Dept");
                dtPatientInfo.Columns.Add("BedNo");
                dtPatientInfo.Columns.Add("InPatientID");

                DataRow newPatientInfo = dtPatientInfo.NewRow();
                newPatientInfo["Name"] = m_ObjCurrentEmrPatient.m_strLASTNAME_VCHR;
                newPatientInfo["Sex"] = m_ObjCurrentEmrPatient.m_strSEX_CHR;
                newPatientInfo["Dept"] = m_ObjCurrentEmrPatientSession.m_strDeptName;
                newPatientInfo["Age"] = m_ObjCurrentEmrPatient.m_strAGELONG_CHR;
                newPatientInfo["BedNo"] = m_ObjCurrentEmrPatient.m_strCODE_CHR;
                newPatientInfo["InPatientID"] = m_ObjCurrentEmrPatientSession.m_strEMRInpatientId;
                dtPatientInfo.Rows.Add(newPatientInfo);

                objSourceDataSet.Tables.Add(dtPatientInfo);

                DataTable dtDoctorMark = new DataTable();
                DataTable dtCustomTable = new DataTable();               
                // The name and detail tables are filled only when arlCustom and RecordsArr have
                // the same non-zero length, one name set per row. Otherwise both tables stay
                // without columns and the report gets only patient info.
                if (arlCustom != null && RecordsArr != null && arlCustom.Count > 0 && RecordsArr.Length > 0 && arlCustom.Count == RecordsArr.Length)
                {
                    // Six name columns plus "Custom", which holds the row index where that name
                    // set starts.
                    dtCustomTable.Columns.Add("OUTCUSTOM1NAME");
                    dtCustomTable.Columns.Add("OUTCUSTOM2NAME");
                    dtCustomTable.Columns.Add("CUSTOM1NAME");
                    dtCustomTable.Columns.Add("CUSTOM2NAME");
                    dtCustomTable.Columns.Add("CUSTOM3NAME");
                    dtCustomTable.Columns.Add("CUSTOM4NAME");
                    dtCustomTable.Columns.Add("Custom");


                    // Thirty-five columns: the 28 row slots in grid order, then the six names,
                    // then the "Custom" mark.
                    dtDoctorMark.Columns.Add("RecordDate");
                    dtDoctorMark.Columns.Add("RecordType");
                    dtDoctorMark.Columns.Add("OpenDate");
                    dtDoctorMark.Columns.Add("ModifyDate");
                    dtDoctorMark.Columns.Add("RecordDateofDay"); 
                    dtDoctorMark.Columns.Add("RecordTime");
                    dtDoctorMark.Columns.Add("TEMPERATURE");//体温
                    dtDoctorMark.Columns.Add("PULSE");//脉搏
                    dtDoctorMark.Columns.Add("BREATHING");//呼吸
                    dtDoctorMark.Columns.Add("BLOODPRESS");//血压
                    dtDoctorMark.Columns.Add("CONSCIOUS");//神志
                    dtDoctorMark.Columns.Add("TNBLOOD");//输液
                    dtDoctorMark.Columns.Add("TNIQUID");//输血
                    dtDoctorMark.Columns.Add("ORAL");//口服
                    dtDoctorMark.Columns.Add("URINE");//尿
                    dtDoctorMark.Columns.Add("OUTCUSTOM1");//自定义出量1
                    dtDoctorMark.Columns.Add("OUTCUSTOM2");//自定义出量2
                    dtDoctorMark.Columns.Add("LIMBSWELLING");//患肢肿胀
                    dtDoctorMark.Columns.Add("TREMBLE");//内患处震荡感
                    dtDoctorMark.Columns.Add("PAIN");//疼痛
                    dtDoctorMark.Columns.Add("DRESSING");//敷料
                    dtDoctorMark.Columns.Add("CUSTOM1");
                    dtDoctorMark.Columns.Add("CUSTOM2");
                    dtDoctorMark.Columns.Add("CUSTOM3");
                    dtDoctorMark.Columns.Add("CUSTOM4");
                    dtDoctorMark.Columns.Add("SPECIAL"); //特殊情况记录                 
                    dtDoctorMark.Columns.Add("ExecuseSign");//护士签名
                    dtDoctorMark.Columns.Add("CreateUserID");
                    dtDoctorMark.Columns.Add("OUTCUSTOM1NAME");
                    dtDoctorMark.Columns.Add("OUTCUSTOM2NAME");
                    dtDoctorMark.Columns.Add("CUSTOM1NAME");
                    dtDoctorMark.Columns.Add("CUSTOM2NAME");
                    dtDoctorMark.Columns.Add("CUSTOM3NAME");
                    dtDoctorMark.Columns.Add("CUSTOM4NAME");
                    dtDoctorMark.Columns.Add("Custom");

                    DataRow newCustom;
                    // Index of the first row of the current name set; each detail row stores it to
                    // group rows under their headers.
                    int mark = 0;
                    string[] customArr;
                    for (int i = 0; i < arlCustom.Count; i++)
                    {
                        int j = 0;
                        customArr = (string[])arlCustom[i];

                        // The first row always starts a group with mark 0.
                        if (i == 0)
                        {
                            newCustom = dtCustomTable.NewRow();
                            foreach (string m_strObj in customArr)
                            {
                                newCustom[j] = m_strObj;
                                j++;
                            }
                            newCustom[j] = mark.ToString();                            
                            dtCustomTable.Rows.Add(newCustom);
                        }
                        else
                        {
                            string[] previouscustomArr = (string[])arlCustom[i - 1];
                            bool Ismark = false;
                            for (; j < customArr.Length; j++)
                            {
                                // The first differing name sets mark to i, and the loop ends by
                                // moving j to the end.
                                if (customArr[j] != previouscustomArr[j])
                                {
                                    Ismark = true;
                                    mark = i;
                                    j = customArr.Length;
                                }
                            }
                            if (Ismark)
                            {
                                j = 0;
                                newCustom = dtCustomTable.NewRow();
                                foreach (string m_strObj in customArr)
                                {
                                    newCustom[j] = m_strObj;
                                    j++;
                                }
                                newCustom[j] = mark.ToString();
                                dtCustomTable.Rows.Add(newCustom);
                            }
                        }

                        // j is reset so the detail row is filled from column 0.
                        j = 0;

                        Object[] arr = RecordsArr[i];

                        DataRow newMark = dtDoctorMark.NewRow();
                        foreach (Object o in arr)
                        {
                            string s = "";
                            if (o != null)
                            {
                                // Slots 6 to 25 hold clsDSTRichTextBoxValue objects, so only their
                                // plain text is printed; other slots use ToString, and null slots
                                // become empty strings.
                                if (j >= 6 && j <= 25)
                                {
                                    clsDSTRichTextBoxValue m_clsvalue = (clsDSTRichTextBoxValue)o;
                                    s = m_clsvalue.m_strText;
                                }
                                else
                                {
                                    s = o.ToString();
                                }
                            }
                            newMark[j] = s;
                            j++;
                        }

                        // The six names fill columns 28 to 33 after the 28 row slots.
                        foreach (string m_strObj in customArr)
                        {
                            newMark[j] = m_strObj;
                            j++;
                        }
                        
                        // Column 34 gets the group mark; with sets A, A, B the detail rows get 0,
                        // 0 and 2.
                        newMark[j] = mark.ToString();
                        dtDoctorMark.Rows.Add(newMark);
                    }
                    objSourceDataSet.Tables.Add(dtCustomTable);
                    objSourceDataSet.Tables.Add(dtDoctorMark);
                }

                // The report named frmVesselShrinkRecord supplies a schema whose Table1, Table2
                // and Table3 receive the patient, name and detail tables.
                clsCustomPrintTool f = new clsCustomPrintTool();
                f.ReportName = @"frmVesselShrinkRecord";
                DataSet myDS = f.DataSourceSchema;
                myDS.Tables["Table1"].Merge(dtPatientInfo);
                myDS.Tables["Table2"].Merge(dtCustomTable);
                myDS.Tables["Table3"].Merge(dtDoctorMark);

                // Printing or previewing needs at least one cached row; otherwise a prompt to
                // enter data is shown.
                if (RecordsArr != null && RecordsArr.Length >= 1)
                {
                    f.DataSource = myDS;
                    if (m_blnDirectPrint)
                    {
                        f.DoPrint();
                    }
                    else
                    {
                        f.DoPreview();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("请输入数据");
                }
            }
            // Returns 1 on every path.
            return 1;
        }

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // Selects the whole row of the cell the user moved to.
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
        }
    }
}
