/*
 * Shows a patient's newborn nursing records in a grid and lets staff add, edit, reload and print
 * them, with three column headers the user can rename. When the inpatient session changes,
 * m_mthPerformSessionChanged clears the table, fetches and sorts the record data, inserts any
 * blank placeholder rows, and loads the rows that m_objGetRecordsValueArr builds from each record
 * set. That builder turns each record into 31-slot row arrays whose indices follow the column
 * order set in m_mthInitDataTable. It spreads the SPECIAL text over extra rows, and it marks or
 * annotates fields by comparing a record with its neighbours in the array. The fields
 * m_dtmPreRecordDate and the three custom names carry state between these calls, so date cells
 * show once per day and the headers, the saved names and the print tool stay in step. Adding or
 * editing goes through sub forms, and closing one with Yes or deleting a record reloads the whole
 * session.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;



namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 新生儿科护理记录单（主窗体）。
    /// </summary>
    public class frmNewBabyNurseRecord : jalmeDor.Emr.Base.Gui.frmRecordsBase
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bound to RecordDateofDay. It shows the date text, which is left blank when a record
        /// falls on the same day as the record loaded before it.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
        /// <summary>
        /// Bound to RecordTime, not to a creation time: it shows the HH:mm part of the record date.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// The 22 rich text columns from CONSCIOUS to CUSTOM3 are bound by MappingName to table
        /// columns of the same names. Their on-screen headings are set in m_mthInitDataTable and
        /// need not match these field names.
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
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPAIN;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcWOUNDDRESS;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcLIMBCOLOR;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcLIMBFEEL;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcLIMBSWELL;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCASTIMMOBILIZATION;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTRACTION;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPOSTURE;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTUBE;
        /// <summary>
        /// CUSTOM1 to CUSTOM3 take their headers from m_strCustomColumn1 to m_strCustomColumn3, and
        /// the user can rename them by double-clicking in the grid.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM1;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM2;
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM3;
        /// <summary>
        /// Bound to SPECIAL, which receives one slice of a record's SPECIAL text per grid row
        /// rather than the whole text.
        /// </summary>
        private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSPECIAL;
        /// <summary>
        /// Bound to ExecuseSign, spelled so in the table. It gets the first signer's last name on a
        /// record's first row.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;
        private DataTable dtTempTable;
        /// <summary>
        /// Current header text of CUSTOM1, including any line breaks added by
        /// m_mthSaveColumnNameToDB. It is filled from loaded records or from a rename, blanked for
        /// each patient, and handed to the print tool.
        /// </summary>
        private string m_strCustomColumn1 = "";		
		private string m_strCustomColumn2 = "";		
		private string m_strCustomColumn3 = "";
		/// <summary>
		/// Name typed in the rename dialog. m_mthSaveColumnNameToDB shortens it in place while
		/// wrapping it, so it is spent after one save.
		/// </summary>
		private string m_strTempColumnName = "";
		/// <summary>
		/// Record date of the last record written to the table. m_objGetRecordsValueArr compares
		/// each record with it to leave repeated date and time cells blank, and it carries over
		/// from one record set to the next until the table is cleared.
		/// </summary>
		private DateTime m_dtmPreRecordDate;
		
		/// <summary>
		/// The record being turned into rows. It is held in a field, so it keeps the last processed
		/// record after the loop in m_objGetRecordsValueArr ends.
		/// </summary>
		private jalmeDor.Emr.ValueObject.clsOrthopedicsNurseRecord_VO objCurrent;
		/// <summary>
		/// Counts the rows emitted for the current record so that only its first row gets the
		/// signer's name. It is reset to 0 after each record.
		/// </summary>
		private int sign=0;
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form's disposal runs in both the disposing and finalizing paths.
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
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
			this.m_dtcPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcWOUNDDRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcLIMBCOLOR = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcLIMBFEEL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcLIMBSWELL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCASTIMMOBILIZATION = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcTRACTION = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcPOSTURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcTUBE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCUSTOM3 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcSPECIAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewBabyNurseRecord));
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
																										  this.m_dtcPAIN,
																										  this.m_dtcWOUNDDRESS,
																										  this.m_dtcLIMBCOLOR,
																										  this.m_dtcLIMBFEEL,
																										  this.m_dtcLIMBSWELL,
																										  this.m_dtcCASTIMMOBILIZATION,
																										  this.m_dtcTRACTION,
																										  this.m_dtcPOSTURE,
																										  this.m_dtcTUBE,
																										  this.m_dtcCUSTOM1,
																										  this.m_dtcCUSTOM2,
																										  this.m_dtcCUSTOM3,
																										  this.m_dtcSPECIAL,
																										  this.clmExecuteSign});
			// 
			// m_dtgRecordDetail
			// 
			this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Gray;
			this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
			this.m_dtgRecordDetail.Location = new System.Drawing.Point(11, 73);
			this.m_dtgRecordDetail.Size = new System.Drawing.Size(797, 560);
			this.m_dtgRecordDetail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dtgRecordDetail_MouseDown);
			this.m_dtgRecordDetail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dtgRecordDetail_MouseUp);
			this.m_dtgRecordDetail.CurrentCellChanged += new System.EventHandler(this.m_dtgRecordDetail_CurrentCellChanged);
			// 
			// mniAppend
			// 
			this.mniAppend.Click += new System.EventHandler(this.mniAppend_Click);
			// 
			// chkModifyWithoutMatk
			// 
			this.chkModifyWithoutMatk.Location = new System.Drawing.Point(316, 250);
			// 
			// m_cmdModifyPatientInfo
			// 
			this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(312, 254);
			// 
			// m_pnlNewBase
			// 
			this.m_pnlNewBase.Size = new System.Drawing.Size(799, 60);
			this.m_pnlNewBase.Visible = true;
			// 
			// m_ctlEmrPatientInfo
			// 
			this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
			this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
			this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
			this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(797, 29);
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
			this.m_dtcCONSCIOUS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcCONSCIOUS.m_BlnGobleSet = true;
			this.m_dtcCONSCIOUS.m_BlnUnderLineDST = false;
			this.m_dtcCONSCIOUS.MappingName = "CONSCIOUS";
			this.m_dtcCONSCIOUS.Width = 50;
			// 
			// m_dtcPUPILDIAMETER1
			// 
			this.m_dtcPUPILDIAMETER1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcPUPILDIAMETER1.m_BlnGobleSet = true;
			this.m_dtcPUPILDIAMETER1.m_BlnUnderLineDST = false;
			this.m_dtcPUPILDIAMETER1.MappingName = "PUPILDIAMETER1";
			this.m_dtcPUPILDIAMETER1.Width = 50;
			// 
			// m_dtcPUPILDIAMETER2
			// 
			this.m_dtcPUPILDIAMETER2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcPUPILDIAMETER2.m_BlnGobleSet = true;
			this.m_dtcPUPILDIAMETER2.m_BlnUnderLineDST = false;
			this.m_dtcPUPILDIAMETER2.MappingName = "PUPILDIAMETER2";
			this.m_dtcPUPILDIAMETER2.Width = 50;
			// 
			// m_dtcPUPILLIGHT1
			// 
			this.m_dtcPUPILLIGHT1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcPUPILLIGHT1.m_BlnGobleSet = true;
			this.m_dtcPUPILLIGHT1.m_BlnUnderLineDST = false;
			this.m_dtcPUPILLIGHT1.MappingName = "PUPILLIGHT1";
			this.m_dtcPUPILLIGHT1.Width = 50;
			// 
			// m_dtcPUPILLIGHT2
			// 
			this.m_dtcPUPILLIGHT2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcPUPILLIGHT2.m_BlnGobleSet = true;
			this.m_dtcPUPILLIGHT2.m_BlnUnderLineDST = false;
			this.m_dtcPUPILLIGHT2.MappingName = "PUPILLIGHT2";
			this.m_dtcPUPILLIGHT2.Width = 50;
			// 
			// m_dtcTEMPERATURE
			// 
			this.m_dtcTEMPERATURE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcTEMPERATURE.m_BlnGobleSet = true;
			this.m_dtcTEMPERATURE.m_BlnUnderLineDST = false;
			this.m_dtcTEMPERATURE.MappingName = "TEMPERATURE";
			this.m_dtcTEMPERATURE.Width = 50;
			// 
			// m_dtcPULSE
			// 
			this.m_dtcPULSE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcPULSE.m_BlnGobleSet = true;
			this.m_dtcPULSE.m_BlnUnderLineDST = false;
			this.m_dtcPULSE.MappingName = "PULSE";
			this.m_dtcPULSE.Width = 50;
			// 
			// m_dtcBREATHING
			// 
			this.m_dtcBREATHING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcBREATHING.m_BlnGobleSet = true;
			this.m_dtcBREATHING.m_BlnUnderLineDST = false;
			this.m_dtcBREATHING.MappingName = "BREATHING";
			this.m_dtcBREATHING.Width = 50;
			// 
			// m_dtcBLOODPRESS
			// 
			this.m_dtcBLOODPRESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcBLOODPRESS.m_BlnGobleSet = true;
			this.m_dtcBLOODPRESS.m_BlnUnderLineDST = false;
			this.m_dtcBLOODPRESS.MappingName = "BLOODPRESS";
			this.m_dtcBLOODPRESS.Width = 50;
			// 
			// m_dtcBLOODOXYGEN
			// 
			this.m_dtcBLOODOXYGEN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcBLOODOXYGEN.m_BlnGobleSet = true;
			this.m_dtcBLOODOXYGEN.m_BlnUnderLineDST = false;
			this.m_dtcBLOODOXYGEN.MappingName = "BLOODOXYGEN";
			this.m_dtcBLOODOXYGEN.Width = 50;
			// 
			// m_dtcPAIN
			// 
			this.m_dtcPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcPAIN.m_BlnGobleSet = true;
			this.m_dtcPAIN.m_BlnUnderLineDST = false;
			this.m_dtcPAIN.MappingName = "PAIN";
			this.m_dtcPAIN.Width = 50;
			// 
			// m_dtcWOUNDDRESS
			// 
			this.m_dtcWOUNDDRESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcWOUNDDRESS.m_BlnGobleSet = true;
			this.m_dtcWOUNDDRESS.m_BlnUnderLineDST = false;
			this.m_dtcWOUNDDRESS.MappingName = "WOUNDDRESS";
			this.m_dtcWOUNDDRESS.Width = 50;
			// 
			// m_dtcLIMBCOLOR
			// 
			this.m_dtcLIMBCOLOR.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcLIMBCOLOR.m_BlnGobleSet = true;
			this.m_dtcLIMBCOLOR.m_BlnUnderLineDST = false;
			this.m_dtcLIMBCOLOR.MappingName = "LIMBCOLOR";
			this.m_dtcLIMBCOLOR.Width = 50;
			// 
			// m_dtcLIMBFEEL
			// 
			this.m_dtcLIMBFEEL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcLIMBFEEL.m_BlnGobleSet = true;
			this.m_dtcLIMBFEEL.m_BlnUnderLineDST = false;
			this.m_dtcLIMBFEEL.MappingName = "LIMBFEEL";
			this.m_dtcLIMBFEEL.Width = 50;
			// 
			// m_dtcLIMBSWELL
			// 
			this.m_dtcLIMBSWELL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcLIMBSWELL.m_BlnGobleSet = true;
			this.m_dtcLIMBSWELL.m_BlnUnderLineDST = false;
			this.m_dtcLIMBSWELL.MappingName = "LIMBSWELL";
			this.m_dtcLIMBSWELL.Width = 50;
			// 
			// m_dtcCASTIMMOBILIZATION
			// 
			this.m_dtcCASTIMMOBILIZATION.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcCASTIMMOBILIZATION.m_BlnGobleSet = true;
			this.m_dtcCASTIMMOBILIZATION.m_BlnUnderLineDST = false;
			this.m_dtcCASTIMMOBILIZATION.MappingName = "CASTIMMOBILIZATION";
			this.m_dtcCASTIMMOBILIZATION.Width = 50;
			// 
			// m_dtcTRACTION
			// 
			this.m_dtcTRACTION.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcTRACTION.m_BlnGobleSet = true;
			this.m_dtcTRACTION.m_BlnUnderLineDST = false;
			this.m_dtcTRACTION.MappingName = "TRACTION";
			this.m_dtcTRACTION.Width = 50;
			// 
			// m_dtcPOSTURE
			// 
			this.m_dtcPOSTURE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcPOSTURE.m_BlnGobleSet = true;
			this.m_dtcPOSTURE.m_BlnUnderLineDST = false;
			this.m_dtcPOSTURE.MappingName = "POSTURE";
			this.m_dtcPOSTURE.Width = 50;
			// 
			// m_dtcTUBE
			// 
			this.m_dtcTUBE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcTUBE.m_BlnGobleSet = true;
			this.m_dtcTUBE.m_BlnUnderLineDST = false;
			this.m_dtcTUBE.MappingName = "TUBE";
			this.m_dtcTUBE.Width = 50;
			// 
			// m_dtcCUSTOM1
			// 
			this.m_dtcCUSTOM1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcCUSTOM1.m_BlnGobleSet = true;
			this.m_dtcCUSTOM1.m_BlnUnderLineDST = false;
			this.m_dtcCUSTOM1.MappingName = "CUSTOM1";
			this.m_dtcCUSTOM1.Width = 50;
			// 
			// m_dtcCUSTOM2
			// 
			this.m_dtcCUSTOM2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcCUSTOM2.m_BlnGobleSet = true;
			this.m_dtcCUSTOM2.m_BlnUnderLineDST = false;
			this.m_dtcCUSTOM2.MappingName = "CUSTOM2";
			this.m_dtcCUSTOM2.Width = 50;
			// 
			// m_dtcCUSTOM3
			// 
			this.m_dtcCUSTOM3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcCUSTOM3.m_BlnGobleSet = true;
			this.m_dtcCUSTOM3.m_BlnUnderLineDST = false;
			this.m_dtcCUSTOM3.MappingName = "CUSTOM3";
			this.m_dtcCUSTOM3.Width = 50;
			// 
			// m_dtcSPECIAL
			// 
			this.m_dtcSPECIAL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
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
			// frmNewBabyNurseRecord
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(849, 645);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmNewBabyNurseRecord";
			this.Text = "新生儿科护理记录单（主窗体）";
			((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
			this.m_pnlNewBase.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public frmNewBabyNurseRecord()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// The grid's own table columns are not created here; they come from
			// m_mthInitDataTable.
			dtTempTable = new DataTable("RecordDetail");
		}


		protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
		{
			// Columns are added in a fixed order because every row array in this form is
			// positional: RecordDate 0, RecordType 1, OpenDate 2, ModifyDate 3, RecordDateofDay 4,
			// RecordTime 5, CONSCIOUS to CUSTOM3 6 to 27, SPECIAL 28, ExecuseSign 29 and
			// CreateUserID 30. Reordering them shifts these slots and breaks
			// m_objGetRecordsValueArr and m_objGetRecordMainContent.
			p_dtbRecordTable.Columns.Add("RecordDate");
			// RecordType is the only int column. The other plain columns are string columns, so
			// the DateTime values written to slots 0, 2 and 3 come back as strings, which is why
			// m_objGetRecordMainContent casts them to string and parses them.
			DataColumn dtcRecordType = new DataColumn("RecordType",typeof(int));
			p_dtbRecordTable.Columns.Add(dtcRecordType);
			p_dtbRecordTable.Columns.Add("OpenDate");
			p_dtbRecordTable.Columns.Add("ModifyDate");
			
			DataColumn dtcRecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
			// Empty-string defaults keep the date, time and sign cells blank on continuation rows.
			// Those rows pass null in these slots, and null is replaced by the column default.
			dtcRecordDateofDay.DefaultValue = "";
			DataColumn dtcRecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
			dtcRecordTime.DefaultValue = "";
			// Each clinical column stores a clsDSTRichTextBoxValue, which carries text, DST XML
			// and an optional text colour, rather than a plain string.
			p_dtbRecordTable.Columns.Add("CONSCIOUS",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("PUPILDIAMETER1",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("PUPILDIAMETER2",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("PUPILLIGHT1",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("PUPILLIGHT2",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("TEMPERATURE",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("PULSE",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("BREATHING",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("BLOODPRESS",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("BLOODOXYGEN",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("PAIN",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("WOUNDDRESS",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("LIMBCOLOR",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("LIMBFEEL",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("LIMBSWELL",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CASTIMMOBILIZATION",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("TRACTION",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("POSTURE",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("TUBE",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CUSTOM1",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CUSTOM2",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CUSTOM3",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("SPECIAL",typeof(clsDSTRichTextBoxValue));
			DataColumn dtcExecuteSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
			dtcExecuteSign.DefaultValue = "";
			p_dtbRecordTable.Columns.Add("CreateUserID");
			
			this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;

			// Every grid column is registered with the base class in the same order in which it
			// appears in the grid.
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
			base.m_mthSetControl(this.m_dtcPOSTURE);
			base.m_mthSetControl(this.m_dtcTUBE);
			base.m_mthSetControl(this.m_dtcCUSTOM1);
			base.m_mthSetControl(this.m_dtcCUSTOM2);
			base.m_mthSetControl(this.m_dtcCUSTOM3);
			base.m_mthSetControl(this.m_dtcSPECIAL);
			base.m_mthSetControl(this.clmExecuteSign);

			// The \r\n sequences and spaces stack each heading over several lines so it fits the
			// narrow columns. A heading need not match its field name: m_dtcCONSCIOUS, for one,
			// carries the 日龄 heading.
			this.clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
			this.clmCreateTime.HeaderText = "\r\n\r\n  时间";
			this.m_dtcCONSCIOUS.HeaderText = "  日\r\n\r\n\r\n\r\n  龄";
			this.m_dtcPUPILDIAMETER1.HeaderText = "  时\r\n\r\n\r\n\r\n  间";
			this.m_dtcPUPILDIAMETER2.HeaderText = " T\r\n\r\n ℃\r\n";
			this.m_dtcPUPILLIGHT1.HeaderText = " P\r\n\r\n 次/\r\n分";
			this.m_dtcPUPILLIGHT2.HeaderText = " R\r\n\r\n 次/\r\n分";
			this.m_dtcTEMPERATURE.HeaderText = " 喂养\r\n\r\n种类\r\n母\r\n乳";
			this.m_dtcPULSE.HeaderText = "  喂养\r\n\r\n种类\r\n人\r\n工";
			this.m_dtcBREATHING.HeaderText = " 喂养\r\n\r\n种类\r\n混\r\n合";
			this.m_dtcBLOODPRESS.HeaderText = "  喂养\r\n\r\n方式\r\n直\r\n立";
			this.m_dtcBLOODOXYGEN.HeaderText = "  喂养\r\n\r\n方式\r\n怀\r\n抱";
			this.m_dtcPAIN.HeaderText = "  喂养\r\n\r\n方式\r\n卧\r\n式";
			this.m_dtcWOUNDDRESS.HeaderText = "  反\r\n\r\n\r\n\r\n  应";
			this.m_dtcLIMBCOLOR.HeaderText = "  哭\r\n\r\n\r\n\r\n  声";
			this.m_dtcLIMBFEEL.HeaderText = "\r\n  皮\r\n  肤\r\n  颜\r\n  色\r\n";
			this.m_dtcLIMBSWELL.HeaderText = "\r\n  脐\r\n  部\r\n  情\r\n  况\r\n";
			this.m_dtcCASTIMMOBILIZATION.HeaderText = "\r\n  呕吐\r\n\r\n  无";
			this.m_dtcTRACTION.HeaderText = "\r\n  呕吐\r\n\r\n  有\r\n  次\r\n";
			this.m_dtcPOSTURE.HeaderText = "  大\r\n便\r\n次\r\n";
			this.m_dtcTUBE.HeaderText = "  小\r\n便\r\n次\r\n";
			// These copy whatever the custom names hold at this moment. m_mthSetCustomColumnName
			// and m_mthSetCustomColumn overwrite them once names are loaded or chosen.
			this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
			this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
			this.m_dtcCUSTOM3.HeaderText = m_strCustomColumn3;
			this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
			this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
		}

		#region jalmeDor.Emr.Base.Gui.frmRecordsBase 成员方法
		protected override void m_mthClearRecordInfo()
		{
			// DateTime.MinValue differs from any real record date in both day and time, so the
			// next record loaded gets both its date and its time cells filled.
			m_dtmPreRecordDate = DateTime.MinValue;
			this.m_dtgRecordDetail.CurrentRowIndex = 0;
			this.m_dtbRecords.Rows.Clear();
		}

		/// <summary>
		/// 取得可被解析的RichTextBox控件的XML
		/// </summary>
		/// <param name="p_strText"></param>
		/// <param name="p_strModifyUserID"></param>
		/// <param name="p_strModifyUserName"></param>
		/// <returns></returns>
		private string  m_strGetDSTTextXML(string p_strText ,string p_strModifyUserID,string p_strModifyUserName )
		{	
			// Wraps the value together with the modifying user's ID and name, in black on white,
			// so the cell's DST XML records who changed it.
			return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText ,p_strModifyUserID ,p_strModifyUserName,	Color.Black,Color.White);
		}

		protected override jalmeDor.Emr.Base.Gui.clsRecordsDomain m_objGetRecordsDomain()
		{
			// Supplies a records domain for the YeSpecialNurseRecord type.
			return new clsRecordsDomain(enmRecordsType.YeSpecialNurseRecord);
		}

		/// <summary>
		/// 根据整数取得相对应的各个记录单 (新生儿科护理记录单)
		/// </summary>
		/// <param name="RecordType"></param>
		/// <returns></returns>
		protected override jalmeDor.Emr.ValueObject.clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
		{
			jalmeDor.Emr.ValueObject.clsTrackRecordContent objReturn = null;
			enmDiseaseTrackType enuRecordType = (enmDiseaseTrackType)p_intRecordType;
			switch(enuRecordType)
			{
				case enmDiseaseTrackType.YeSpecialNurseRecord:
					objReturn = new jalmeDor.Emr.ValueObject.clsOrthopedicsNurseRecord_VO();
					break;
			}

			// Every record type ends up with a clsOrthopedicsNurseRecord_VO: the switch picks it
			// for YeSpecialNurseRecord, and this null check supplies it for any other value.
			if (objReturn == null)
			{
				objReturn = new jalmeDor.Emr.ValueObject.clsOrthopedicsNurseRecord_VO();
			}

			// No value object is built without a current patient: the user is told so and null is
			// returned.
			if (base.m_ObjCurrentEmrPatient != null)
			{
				objReturn.m_strInPatientID = ((jalmeDor.Emr.ValueObject.clsEmrPatientBaseInfo_VO)m_ObjCurrentEmrPatient).m_strINPATIENTID_CHR;
			}
			else
			{
				clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
				return null;
			}

			objReturn.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmEMRInDate;
			// The slots follow m_mthInitDataTable: 0 is RecordDate, 2 OpenDate, 3 ModifyDate and
			// 30 CreateUserID. The date slots hold strings, and DateTime.Parse reads them with the
			// current culture.
			objReturn.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
			objReturn.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
			objReturn.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
			objReturn.m_strCreateUserID = (string)p_objDataArr[30];
			return objReturn;
		}

		protected override jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
		{
			enmDiseaseTrackType enuRecordType = (enmDiseaseTrackType)p_intRecordType;
			switch(enuRecordType)
			{
				case enmDiseaseTrackType.YeSpecialNurseRecord:
					// Only YeSpecialNurseRecord has an editing form; any other type gets null.
					return new frmNewBabyNurseRecord_Con();
			}
			return null;
		}


		protected override void m_mthHandleSubFormClosedWithYes(jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase p_frmSubForm)
		{
			// Instead of patching single rows, a Yes close reloads the whole current session,
			// which also resets date tracking and the custom headers.
			m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession,0);
		}

		protected override void m_mthRemoveDataFromDataTable(int p_intRecordType,DateTime p_dtmCreateRecordTime)
		{
			// A deletion likewise reloads the current session instead of removing one row from the
			// table.
			this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession,0);
		}

		protected override void m_mthModifyRecord(int p_intRecordType,DateTime p_dtmCreateRecordTime)
		{
			// The form is chosen by record type and then told which record to load by its creation
			// time. The current patient must be a clsEmrInBedPatient_VO for the cast to succeed.
			jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase frmNewRecord = this.m_frmGetRecordForm(p_intRecordType);
			frmNewRecord.m_mthSetDiseaseTrackInfo(((clsEmrInBedPatient_VO)base.m_ObjCurrentEmrPatient),p_dtmCreateRecordTime);
			this.m_mthShowSubForm(frmNewRecord,p_intRecordType,true);
		}
	
		/// <summary>
		/// The headers and the custom names handed to the print tool are blanked so a previous
		/// patient's custom names do not linger. They stay blank until a loaded record supplies names.
		/// </summary>
		protected override void m_mthClearPatientRecordInfo()
		{
			this.m_dtgRecordDetail.CurrentRowIndex = 0;
			this.m_dtbRecords.Rows.Clear();
			// m_mthClearRecordInfo also resets m_dtmPreRecordDate, so after a patient switch the
			// first row shows its date again.
			this.m_mthClearRecordInfo();
			this.dtTempTable.Rows.Clear();
			m_strCustomColumn1 = "";
			m_strCustomColumn2 = "";
			m_strCustomColumn3 = "";
			this.m_dtcCUSTOM1.HeaderText = "";
			this.m_dtcCUSTOM2.HeaderText = "";
			this.m_dtcCUSTOM3.HeaderText = "";
		}

		private void mniAppend_Click(object sender,EventArgs e)
		{
			// Starts a new record of the one type this form handles.
			m_mthAddNewRecord((int)enmDiseaseTrackType.YeSpecialNurseRecord);
		}

		/// <summary>
		/// 将一个病人的《新生儿科护理记录单》记录转换为datarow对象数组
		/// </summary>
		/// <param name="p_objRecordDataInfo"></param>
		/// <returns></returns>
		protected override object[][] m_objGetRecordsValueArr(jalmeDor.Emr.ValueObject.clsTransDataInfo p_objTransDataInfo)
		{
			try
			{
				// Rows are collected here and copied to the jagged array at the end. One record
				// can yield several rows because its SPECIAL text is spread over lines.
				ArrayList objCurrentRecordValue = new ArrayList();
				ArrayList objDetail = new ArrayList();
				// Index into objDetail. objDetail has one entry per record in the same order, and
				// hidden records also advance this index, so it stays equal to the loop index i.
				int DetailCount = 0;//再細節一共有多少行
				int intExactShowRecordsCount = 0;
				bool blnHourEqual = false;
                bool isCopy=false;
				
				
				clsOrthopedicsNurseRecord_DataInfo objTransDataInfo = new clsOrthopedicsNurseRecord_DataInfo();
				// The argument must be a clsOrthopedicsNurseRecord_DataInfo. Any other type throws
				// an InvalidCastException, which the catch below turns into a message and a null
				// result.
				objTransDataInfo = (clsOrthopedicsNurseRecord_DataInfo)p_objTransDataInfo;
				
				if(objTransDataInfo.m_objRecordArr == null && objTransDataInfo.m_objDetailArr == null)
				{
					// A null result means this record set adds no rows; the caller skips it.
					return null;
				}
				if(objTransDataInfo.m_objRecordArr!=null)
				{
					#region 获取记录单内容
					string  strDSTText = "";
					string  strDSTXml = "";
					// First pass: one objDetail entry per record, holding the SPECIAL text split
					// into slices, the matching XML slices and the slice count.
					for(int i=0;i<objTransDataInfo.m_objRecordArr.Length;i++)
					{
						clsOrthopedicsNurseRecord_VO objOrthopedicsNurseRecord = objTransDataInfo.m_objRecordArr[i];
						object[] objSpecialArr = new object[3];
                        strDSTText = objOrthopedicsNurseRecord.m_strSPECIAL_VCHR;
                        strDSTXml = objOrthopedicsNurseRecord.m_strSPECIAL_XML;
						// Any record with a CUSTOM1 name other than "" overwrites all three custom
						// names and headers, so the last such record in the array decides them.
						if( objOrthopedicsNurseRecord.m_strCUSTOM1_NAME != "" )
						{
							m_strCustomColumn1 = objOrthopedicsNurseRecord.m_strCUSTOM1_NAME;
							m_strCustomColumn2 = objOrthopedicsNurseRecord.m_strCUSTOM2_NAME;
							m_strCustomColumn3 = objOrthopedicsNurseRecord.m_strCUSTOM3_NAME;
							this.m_mthSetCustomColumnName();
						}
						string[] strShowedTextArr = null;
						string[] strShowedXmlArr = null;
						// Splits the text and its DST XML together with a width of 38, keeping
						// each text slice paired with its XML slice. Each slice later becomes one
						// grid row in the SPECIAL column.
						ctlRichTextBox.m_mthSplitXmlByBytes(strDSTText,strDSTXml,38,out strShowedTextArr,out strShowedXmlArr);
						objSpecialArr[0] = strShowedTextArr;
						objSpecialArr[1] = strShowedXmlArr;
						objSpecialArr[2] = strShowedTextArr.Length;
						objDetail.Add(objSpecialArr );
					}
					#endregion
				}
				
				if(objTransDataInfo.m_objRecordArr!=null)
				{
					intExactShowRecordsCount=objTransDataInfo.m_objRecordArr.Length;
				}
				int intSpecialShowed = 0;

				#region 判断相同一列 医生修改的时候可能会变成主录 应该修改为 继录 显示继录列
				int intModifyButRecordType = 0;
				try
				{
					// Reads setting 3001 for the current m_OblGlobalHjalriria ID as an hour
					// threshold for hiding versions. A missing or non-numeric value falls back to
					// 6.
					intModifyButRecordType = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
				}
				catch
				{
					intModifyButRecordType = 6;
				}
				#endregion
					
				for(int i=0;i<intExactShowRecordsCount;i++)
				{
					isCopy = false;
					// 31 slots, one per table column, in the order set by m_mthInitDataTable.
					object[] objArr = new object[31];
					this.objCurrent = (clsOrthopedicsNurseRecord_VO)objTransDataInfo.m_objRecordArr[i];
					clsOrthopedicsNurseRecord_VO objPreModify = new clsOrthopedicsNurseRecord_VO();
					// For the last record, objPreModify stays a fresh VO rather than null, so the
					// comparisons below run against its default values.
					if ( i < intExactShowRecordsCount - 1 )
					{
						objPreModify = (clsOrthopedicsNurseRecord_VO)objTransDataInfo.m_objRecordArr[ i + 1 ];
					}
					clsOrthopedicsNurseRecord_VO objNextModify = null;
					// objNextModify is the entry before this one in the array; it is null for the
					// first record.
					if(i>0)
					{
						objNextModify = (clsOrthopedicsNurseRecord_VO)objTransDataInfo.m_objRecordArr[ i - 1];
					}
					// A record is hidden when the next array entry has the same creation and open
					// dates, was modified by this record's creator, and its modify time minus this
					// record's, truncated to whole hours, is below the threshold. With threshold 6
					// and this record modified at 10:00, 14:30 gives 4 (hidden), 17:00 gives 7
					// (shown) and 08:00 gives -2 (hidden).
					if(objPreModify != null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()&&
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
					{
						TimeSpan dateDiff = objPreModify.m_dtmModifyDate - objCurrent.m_dtmModifyDate;

						if((int)dateDiff.TotalHours < intModifyButRecordType)
						{
							// blnHourEqual keeps red marking off for the entry processed right
							// after this skipped one. Its SPECIAL entry is passed over.
							blnHourEqual = true;
							DetailCount++;
							// No row at all is emitted for a hidden record.
							continue;
						}
					}


					// A record with an unset creation date still produces rows, but without its
					// date, type, open, modify or user slots.
					if ( objCurrent.m_dtmCreateDate != DateTime.MinValue )
					{
                        objArr[0] = objCurrent.m_dtmRecordDate;
                        objArr[1] = (int)enmDiseaseTrackType.YeSpecialNurseRecord;
                        objArr[2] = objCurrent.m_dtmOpenDate;
                        objArr[3] = objCurrent.m_dtmModifyDate;
                        // Slot 29, the nurse sign, starts as the creator's ID and is replaced by
                        // the first signer's last name when there are signers. Slot 30 keeps the
                        // ID for m_objGetRecordMainContent.
                        objArr[29] = objCurrent.m_strCreateUserID;
                        objArr[30] = objCurrent.m_strCreateUserID;
                        // The date appears only when the day changes. For two records at 08:00 and
                        // 14:00 on one day, the second row shows a blank date and 14:00.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            objArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        // The time is left blank only when the record date equals the previous one
                        // exactly, to the tick.
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
					}
					
					

					#region 医生计算是否有修改未保存的记录单
					/// objArr 数组指示
					///  0 日期
					///  1 类型
					///  2 OpenDate
					///  3 ModifyDate
					///  4 详细的 日期 能显示在表上
					bool isParentrecord=false;

					// Each of the 22 fields in slots 6 to 27 follows the same pattern. The text
					// comes from the _RIGHT value, and the XML is an empty <root /> by default. It
					// becomes DST XML naming the modifier when the next array entry is the same
					// record (same create and open dates) with a different value in that field.
					string strDST = objCurrent.m_strCONSCIOUS_RIGHT;
					string strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strCONSCIOUS_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					// The field is shown in red when the later version of the same record has it
					// empty, but not when that version was skipped.
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strCONSCIOUS_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue CONSCIOUS = new clsDSTRichTextBoxValue();
					CONSCIOUS.m_strText = strDST;
					CONSCIOUS.m_strDSTXml = strXML;
					// isParentrecord is cleared after each use, so the red colour is applied to
					// one field at a time and must be set again for the next one.
					if(isParentrecord) 
					{
						CONSCIOUS.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					// CONSCIOUS goes into slot 6; each later field takes the next slot, up to
					// CUSTOM3 in slot 27.
					objArr[6] = CONSCIOUS;
					
					strDST = objCurrent.m_strPUPILDIAMETER1_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strPUPILDIAMETER1_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strPUPILDIAMETER1_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue PUPILDIAMETER1 = new clsDSTRichTextBoxValue();
					PUPILDIAMETER1.m_strText = strDST;
					PUPILDIAMETER1.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						PUPILDIAMETER1.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[7] = PUPILDIAMETER1;
					
					strDST = objCurrent.m_strPUPILDIAMETER2_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strPUPILDIAMETER2_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strPUPILDIAMETER2_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue PUPILDIAMETER2 = new clsDSTRichTextBoxValue();
					PUPILDIAMETER2.m_strText = strDST;
					PUPILDIAMETER2.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						PUPILDIAMETER2.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[8] = PUPILDIAMETER2;
					
					strDST = objCurrent.m_strPUPILLIGHT1_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strPUPILLIGHT1_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strPUPILLIGHT1_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue PUPILLIGHT1 = new clsDSTRichTextBoxValue();
					PUPILLIGHT1.m_strText = strDST;
					PUPILLIGHT1.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						PUPILLIGHT1.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[9] = PUPILLIGHT1;
					
					strDST = objCurrent.m_strPUPILLIGHT2_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strPUPILLIGHT2_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strPUPILLIGHT2_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue PUPILLIGHT2 = new clsDSTRichTextBoxValue();
					PUPILLIGHT2.m_strText = strDST;
					PUPILLIGHT2.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						PUPILLIGHT2.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}					
					objArr[10] = PUPILLIGHT2;
					
					strDST = objCurrent.m_strTEMPERATURE_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strTEMPERATURE_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strTEMPERATURE_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue TEMPERATURE = new clsDSTRichTextBoxValue();
					TEMPERATURE.m_strText = strDST;
					TEMPERATURE.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						TEMPERATURE.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[11] = TEMPERATURE;
					
					strDST = objCurrent.m_strPULSE_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strPULSE_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strPULSE_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue PULSE = new clsDSTRichTextBoxValue();
					PULSE.m_strText = strDST;
					PULSE.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						PULSE.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[12] = PULSE;
					
					strDST = objCurrent.m_strBREATHING_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strBREATHING_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strBREATHING_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue BREATHING = new clsDSTRichTextBoxValue();
					BREATHING.m_strText = strDST;
					BREATHING.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						BREATHING.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[13] = BREATHING;
					
					strDST = objCurrent.m_strBLOODPRESS_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strBLOODPRESS_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strBLOODPRESS_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue BLOODPRESS = new clsDSTRichTextBoxValue();
					BLOODPRESS.m_strText = strDST;
					BLOODPRESS.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						BLOODPRESS.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[14] = BLOODPRESS;
					
					strDST = objCurrent.m_strBLOODOXYGEN_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strBLOODOXYGEN_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strBLOODOXYGEN_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue BLOODOXYGEN = new clsDSTRichTextBoxValue();
					BLOODOXYGEN.m_strText = strDST;
					BLOODOXYGEN.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						BLOODOXYGEN.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[15] = BLOODOXYGEN;
					
					strDST = objCurrent.m_strPAIN_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strPAIN_RIGHT != objCurrent.m_strPAIN_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strPAIN_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strPAIN_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue PAIN = new clsDSTRichTextBoxValue();
					PAIN.m_strText = strDST;
					PAIN.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						PAIN.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[16] = PAIN;
					
					strDST = objCurrent.m_strWOUNDDRESS_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strWOUNDDRESS_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strWOUNDDRESS_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue WOUNDDRESS = new clsDSTRichTextBoxValue();
					WOUNDDRESS.m_strText = strDST;
					WOUNDDRESS.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						WOUNDDRESS.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[17] = WOUNDDRESS;
					
					strDST = objCurrent.m_strLIMBCOLOR_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strLIMBCOLOR_RIGHT != objCurrent.m_strLIMBCOLOR_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strLIMBCOLOR_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strLIMBCOLOR_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue LIMBCOLOR = new clsDSTRichTextBoxValue();
					LIMBCOLOR.m_strText = strDST;
					LIMBCOLOR.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						LIMBCOLOR.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[18] = LIMBCOLOR;
					
					strDST = objCurrent.m_strLIMBFEEL_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strLIMBFEEL_RIGHT != objCurrent.m_strLIMBFEEL_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strLIMBFEEL_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strLIMBFEEL_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue LIMBFEEL = new clsDSTRichTextBoxValue();
					LIMBFEEL.m_strText = strDST;
					LIMBFEEL.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						LIMBFEEL.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[19] = LIMBFEEL;
					
					strDST = objCurrent.m_strLIMBSWELL_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strLIMBSWELL_RIGHT != objCurrent.m_strLIMBSWELL_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strLIMBSWELL_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strLIMBSWELL_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue LIMBSWELL = new clsDSTRichTextBoxValue();
					LIMBSWELL.m_strText = strDST;
					LIMBSWELL.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						LIMBSWELL.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[20] = LIMBSWELL;
					
					strDST = objCurrent.m_strCASTIMMOBILIZATION_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strCASTIMMOBILIZATION_RIGHT != objCurrent.m_strCASTIMMOBILIZATION_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strCASTIMMOBILIZATION_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strCASTIMMOBILIZATION_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue CASTIMMOBILIZATION = new clsDSTRichTextBoxValue();
					CASTIMMOBILIZATION.m_strText = strDST;
					CASTIMMOBILIZATION.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						CASTIMMOBILIZATION.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[21] = CASTIMMOBILIZATION;
					
					strDST = objCurrent.m_strTRACTION_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strTRACTION_RIGHT != objCurrent.m_strTRACTION_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strTRACTION_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strTRACTION_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue TRACTION = new clsDSTRichTextBoxValue();
					TRACTION.m_strText = strDST;
					TRACTION.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						TRACTION.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[22] = TRACTION;
					
					strDST = objCurrent.m_strPOSTURE_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strPOSTURE_RIGHT != objCurrent.m_strPOSTURE_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strPOSTURE_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strPOSTURE_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue POSTURE = new clsDSTRichTextBoxValue();
					POSTURE.m_strText = strDST;
					POSTURE.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						POSTURE.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[23] = POSTURE;
					
					strDST = objCurrent.m_strTUBE_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strTUBE_RIGHT != objCurrent.m_strTUBE_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strTUBE_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strTUBE_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue TUBE = new clsDSTRichTextBoxValue();
					TUBE.m_strText = strDST;
					TUBE.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						TUBE.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[24] = TUBE;
					
					strDST = objCurrent.m_strCUSTOM1_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strCUSTOM1_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strCUSTOM1_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue CUSTOM1 = new clsDSTRichTextBoxValue();
					CUSTOM1.m_strText = strDST;
					CUSTOM1.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						CUSTOM1.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[25] = CUSTOM1;
					
					strDST = objCurrent.m_strCUSTOM2_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strCUSTOM2_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strCUSTOM2_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue CUSTOM2 = new clsDSTRichTextBoxValue();
					CUSTOM2.m_strText = strDST;
					CUSTOM2.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						CUSTOM2.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					objArr[26] = CUSTOM2;
					
					strDST = objCurrent.m_strCUSTOM3_RIGHT;
					strXML = "<root />";
					if(objPreModify!=null && objPreModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						objPreModify.m_dtmOpenDate == objCurrent.m_dtmOpenDate && 
						objPreModify.m_strCUSTOM3_RIGHT != objCurrent.m_strCUSTOM3_RIGHT)
					{
						strXML = m_strGetDSTTextXML(
							objCurrent.m_strCUSTOM3_RIGHT,
							objCurrent.m_strModifyUserID,
							objCurrent.m_strModifyUserName);
					}
					if (objNextModify != null && objNextModify.m_dtmCreateDate  == objCurrent.m_dtmCreateDate && 
						(string.IsNullOrEmpty(objNextModify.m_strCUSTOM3_RIGHT)) && !blnHourEqual)
					{
						isParentrecord = true;
					}

                   
					clsDSTRichTextBoxValue CUSTOM3 = new clsDSTRichTextBoxValue();
					CUSTOM3.m_strText = strDST;
					CUSTOM3.m_strDSTXml = strXML;
					if(isParentrecord) 
					{
						CUSTOM3.m_clrTextColor = Color.Red;
						isParentrecord = false;
					}
					// Slot 28, SPECIAL, is filled by the line loop that follows.
					objArr[27] = CUSTOM3;
					#endregion	

					// Runs at most once because of the break. It emits one row per SPECIAL slice
					// of this record: the first row carries all field values and the date, and
					// later rows carry only their slice.
					while(DetailCount < objDetail.Count)
					{
						// A record whose SPECIAL text splits into 3 slices gives 3 grid rows; one
						// that splits into a single slice gives one row.
						int intCureentSpecialRowCount = ((string[])((object[])objDetail[DetailCount])[0]).Length;
						for(int j=0;j<intCureentSpecialRowCount;j++)
						{
							sign++;
							// sign is 1 only on the first slice, so the signer's name goes on the
							// record's first row. Without signers, slot 29 keeps the creator ID.
							if(sign==1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
							{
								strDST = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;					
								objArr[29] = strDST;	
								
							}

							if(j<((string[])((object[])objDetail[DetailCount])[0]).Length)
							{
								strDST = ((string[])((object[])objDetail[DetailCount])[0])[j];
								strXML = ((string[])((object[])objDetail[DetailCount])[1])[j];
								clsDSTRichTextBoxValue SPECIAL = new clsDSTRichTextBoxValue();
                                SPECIAL.m_strText = strDST;
                                SPECIAL.m_strDSTXml = strXML;
								objArr[28] = SPECIAL;
							}
							// The filled array is stored and a fresh one is started, so
							// continuation rows are null in every slot except 28 and show the
							// columns' defaults.
							objCurrentRecordValue.Add( objArr );
							objArr = new object[31];
						}
                        sign = 0;
						// Updated once per record, so the next record's date and time are compared
						// with this record's.
						m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
						DetailCount++;
						isCopy = true;
						break;
					}
					if(!isCopy && DetailCount == objDetail.Count)
					{
						if ( objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString() )
						{
							objArr[4] = null;
						}
						
						int iSignerArrLength = (objCurrent.objSignerArr == null) ? 0 : objCurrent.objSignerArr.Length;
						for( int j = 0; j < iSignerArrLength; j ++ )
						{
							if(objCurrent.objSignerArr != null)
							{
								sign++;
								if(sign==1)
								{
									strDST = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;					
									objArr[29] = strDST;	
								}
							}
							objCurrentRecordValue.Add( objArr );
							objArr = new object[31];
						}
						m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
					}
					blnHourEqual = false;
				}

				while((objDetail != null) && (DetailCount < objDetail.Count && objDetail.Count > 0))
				{
					#region 细节显示内容
					#region 当细节需要多行展示时
					if(intSpecialShowed < ((string[])((object[])objDetail[DetailCount])[0]).Length)
					{
						for(int i=intSpecialShowed;i<((string[])((object[])objDetail[DetailCount])[0]).Length;i++)
						{
							object[] objArr = new object[30];
							m_mthSetOtherDetail((object[])objDetail[DetailCount],DetailCount ,i,null,out objArr);
							if(i==0)
							{
								if ( objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd") )
								{
									objArr[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
								}
									objArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
							}

						}	
						m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
						DetailCount++;
						intSpecialShowed = 0;	
					}
					#endregion
				}
				#endregion
				// Copies the collected rows into the jagged array that the caller loads row by
				// row.
				object[][] objReturnArr = new object[objCurrentRecordValue.Count][];
				for(int m=0;m<objCurrentRecordValue.Count;m++)
				{
					objReturnArr[m] = (object[])objCurrentRecordValue[m];
				}
				return objReturnArr;
			}
			catch(Exception ex)
			{
				// Any failure while building shows the message and returns null, so the caller
				// loads nothing for this record set.
				MessageBox.Show( ex.Message );
				return null;
			}
		}

		/// <summary>
		/// 取得附加行
		/// </summary>
		/// <param name="objDetail">作为模版的行</param>
		/// <param name="intCurrentDetail"></param>
		/// <param name="intRowOfCurrentDetail">作为模版细节的新细节附加行</param>
		/// <param name="objOtherDetail"></param>
		private void m_mthSetOtherDetail( object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsOrthopedicsNurseRecord_VO objCurrent, out object[] objOtherDetail )
		{
			// Builds a fresh row array that carries only the SPECIAL text and XML of slice
			// intRowOfCurrentDetail from an objDetail entry.
			objOtherDetail = new object[30];
			
			string strDST,strXML;

			#region 显示细节
			strDST = ((string[])objDetail[0])[intRowOfCurrentDetail];
			strXML = ((string[])objDetail[1])[intRowOfCurrentDetail];
			clsDSTRichTextBoxValue SPECIAL = new clsDSTRichTextBoxValue();
			SPECIAL.m_strText = strDST;
            SPECIAL.m_strDSTXml = strXML;
			objOtherDetail[27] = SPECIAL;

			#endregion
		}

		private void m_dtgRecordDetail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Without a loaded patient there is no register ID to save a renamed header under, so
			// clicks are ignored.
			if ( this.m_ObjCurrentEmrPatient == null )
			{
				return;
			}
			if ( e.Button == MouseButtons.Left )
			{
				if ( e.Clicks == 2 )
				{
					// HitTest gives the grid column index. 21, 22 and 23 are the positions of
					// CUSTOM1, CUSTOM2 and CUSTOM3 in the column list added to dgtsStyles.
					DataGrid.HitTestInfo ht = this.m_dtgRecordDetail.HitTest( e.X, e.Y );
                    if ( ht.Column == 21 || ht.Column == 22 || ht.Column == 23 )
					{
						m_strTempColumnName = "";
                        this.m_mthSetCustomColumn( ht.Column );
					}
				}
			}
		}

		private void m_mthSetCustomColumn( int p_intColumn )
		{
			// The dialog starts from the current header with its line breaks removed, so a wrapped
			// name such as ABC\r\nDEF is offered as ABCDEF.
			string strCurrentColumn = this.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n","");
			frmSetCustomDataGridColumn frmSetWindow = new frmSetCustomDataGridColumn(strCurrentColumn);
			m_strTempColumnName = "";
			// Only a Yes result goes on to save. Any other result leaves the names, the headers
			// and the stored value unchanged.
			if(frmSetWindow.ShowDialog( ) == DialogResult.Yes )
			{
				m_strTempColumnName = frmSetWindow.m_StrSetName;
			}
			else
			{
				return;
			}
			// The column index picks which stored name and header are rewritten, and the service
			// key names the matching custom column.
			if ( p_intColumn == 21 )
			{
				this.m_mthSaveColumnNameToDB( "CUSTOM1_NAME", ref this.m_strCustomColumn1 );
				this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
			}
			if ( p_intColumn == 22 )
			{
				this.m_mthSaveColumnNameToDB( "CUSTOM2_NAME", ref this.m_strCustomColumn2 );
				this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
			}
			if ( p_intColumn == 23 )
			{
				this.m_mthSaveColumnNameToDB( "CUSTOM3_NAME", ref this.m_strCustomColumn3 );
				this.m_dtcCUSTOM3.HeaderText = this.m_strCustomColumn3;
			}
		}

		private void m_mthSaveColumnNameToDB( string p_strColumnIndex, ref string p_strColumnName )
		{
			// The ref target is rebuilt from scratch. If m_strTempColumnName is empty it stays
			// empty, and the empty name is still sent to the service.
			p_strColumnName = "";
			global::Emr.Nurse.Special.Gui.Inf_clsNewBabyNurseRecord_Service_Modify objSet = clsServiceProxyFactory.Create<global::Emr.Nurse.Special.Gui.Inf_clsNewBabyNurseRecord_Service_Modify>();
			if ( m_strTempColumnName != "" )
			{
				int lngLength = m_strTempColumnName.Length;				
				// Names longer than 3 characters are cut into 3-character lines, and the last line
				// takes what remains once at most 6 characters are left. ABCDEFGH becomes
				// ABC\r\nDEFGH, and names of 4 to 6 characters stay on one line.
				if( lngLength > 3 )
				{
					while(m_strTempColumnName.Substring(3).Length>3)
					{
						p_strColumnName = p_strColumnName + m_strTempColumnName.Substring(0,3) + "\r\n";
						m_strTempColumnName = m_strTempColumnName.Substring(3);				
					}	
					p_strColumnName = p_strColumnName + m_strTempColumnName;	
				}
				else
				{
					// Names of 1 to 3 characters put each character on its own line, each preceded
					// by a break: AB becomes \r\nA\r\nB.
					for(int i = 0; i < lngLength ; i ++)
					{
						p_strColumnName = p_strColumnName + "\r\n" + m_strTempColumnName[i];
					}
				}
			}
			// Stored under the m_OblGlobalHjalriria ID, the current patient's register ID and the
			// column key passed in. The wrapped form with its breaks is what gets saved.
			objSet.m_lngSetCustomColumnName( clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, p_strColumnIndex, p_strColumnName );
		}

		private void m_mthSetCustomColumnName()
		{
			// Copies the three stored names, wrapped as they are, into the CUSTOM headers.
			this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
			this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
			this.m_dtcCUSTOM3.HeaderText = this.m_strCustomColumn3;
		}
		/// <summary>
		/// 切换住院记录时重新加载记录单内容
		/// </summary>
		/// <param name="p_objSelectedSession"></param>
		/// <param name="p_intIndex"></param>
		protected override void m_mthPerformSessionChanged( clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex )
		{
			try
			{
				
				if(m_dtgRecordDetail != null)
				{
					// The rows below are appended, so this clear must come first or rows from the
					// previous session would remain. It also resets the date tracking and the
					// custom names.
					this.m_mthClearPatientRecordInfo();
				}
				if (p_objSelectedSession == null || this.m_ObjCurrentEmrPatient == null)
				{
					// After the clear, a missing session or patient leaves the grid empty.
					return;
				}
				this.m_mthOnlySetPatientInfo(this.m_ObjCurrentEmrPatient);
				// The chosen session's admission and register data are copied into the current
				// patient before the access check. The placeholder lookup below keys on the
				// register ID set here.
				this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;				
				this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
				this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
				this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
				this.m_mthIsReadOnly();
				// When m_blnCanShowRecordContent refuses, the user is told and the grid stays
				// empty.
				if(!m_blnCanShowRecordContent())
				{
					clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
					return ;
				}
				clsTransDataInfo[] objData = null;
				long lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out objData);
				// A non-positive result or no data leaves the cleared grid as it is.
				if (lngRes <= 0 || objData==null)
				{
					return ;
				}
		
				// Order matters because m_dtmPreRecordDate carries across record sets: date cells
				// are blanked by comparison with the record loaded just before.
				this.m_mthSortTransData(ref objData);

				clsDiseaseTrackAddBlankDomain bll = new clsDiseaseTrackAddBlankDomain();
				DataTable dtAddBlank = null;
				// Placeholder entries for this register ID; each one is matched to a record set by
				// its open date.
				bll.m_lngGetBlankRecordContent(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR , out dtAddBlank);

                for (int i = 0; i < objData.Length; i++)
                {
                    if (dtAddBlank != null && dtAddBlank.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtAddBlank.Rows)
                        {
                            
                            
                                // Open dates are compared as yyyy-MM-dd HH:mm:ss text, so they
                                // must match to the second. An opendate value that DateTime.Parse
                                // cannot read throws and ends the load in the catch below.
                                if ((objData[i].m_objRecordContent != null) && (objData[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(dr["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss")))
                                {
                                    object[] objArr = new object[5];
                                    // The placeholder row has RecordType 100, and slot 2 takes the
                                    // blank entry's third column. Its other slots get the column
                                    // defaults.
                                    objArr[1] = 100;
                                    objArr[2] = dr[2].ToString();
                                    this.m_dtbRecords.Rows.Add(objArr);
                                    // Adds dr[3] - 1 empty rows after the marker, so the
                                    // placeholder spans dr[3] rows: 3 gives the marker plus 2
                                    // empty rows. A value of 1 or less adds none.
                                    for (int n = 0; n <= int.Parse(dr[3].ToString()) - 2; n++)
                                    {
                                        this.m_dtbRecords.Rows.Add(new object[] { });
                                    }
                                    // Only the first matching placeholder entry is used per record
                                    // set, and its rows come before that set's own rows.
                                    break;
                                }
                            
                        }
                    }

                    object[][] arrReturn = this.m_objGetRecordsValueArr(objData[i]);
                    // Record sets that produce null add no rows.
                    if (arrReturn != null)
                    {
                        // BeginLoadData suspends notifications and constraints while the rows
                        // load, and LoadDataRow with true marks each row unchanged.
                        this.m_dtbRecords.BeginLoadData();
                        for (int j = 0; j < arrReturn.Length; j++)
                        {
                            this.m_dtbRecords.LoadDataRow(arrReturn[j], true);
                        }
                        this.m_dtbRecords.EndLoadData();
                        // Scrolls the grid to the newest row after each record set.
                        this.m_dtgRecordDetail.EnsureVisible(this.m_dtbRecords.Rows.Count - 1);
                    }
                }
				// An empty result starts a new record automatically, unless
				// m_blnIfNewDeletedRecord is set.
				if (this.m_dtbRecords.Rows.Count == 0 && !this.m_blnIfNewDeletedRecord)
				{
					this.m_mthAutoAddNewRecord();
				}
			}
			catch(Exception ex)
			{
				// Errors are shown with the stack trace, and rows loaded up to that point stay in
				// the grid.
				System.Windows.Forms.MessageBox.Show( ex.Message + "\r\n" + ex.StackTrace );
			}
		}		
	
		protected override void m_mthStartPrint()
		{
			try
			{
				// Forces landscape page settings, creating them first if there are none.
				if (m_pdcPrintDocument.DefaultPageSettings == null)
				{
					m_pdcPrintDocument.DefaultPageSettings = new PageSettings();
				}
				m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
			}
			catch (Exception ex)
			{				
				// A missing printer gets a short message; any other error shows its own text.
				if (ex.Message.IndexOf("No Printers installed") >= 0)
				{					
					clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
				}
				else
				{ 
					MessageBox.Show(ex.Message);
				}
			}
			// The base print runs even after an error here, with whatever settings were applied.
			base.m_mthStartPrint();
		}

		
		protected override infPrintRecord m_objGetPrintTool()
		{
			// The current custom names, with their line breaks, are passed when the tool is built;
			// a later rename does not change a tool already built.
			string strColumn1 = this.m_strCustomColumn1;
			string strColumn2 = this.m_strCustomColumn2;
			string strColumn3 = this.m_strCustomColumn3;
			return new clsNewBabyNurseRecord_PrintTool(strColumn1,strColumn2,strColumn3);
		}

		#endregion

		private void m_dtgRecordDetail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// Selects the whole row of the current cell, so the record under the cursor is marked
			// as a full line.
			this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
		}
	}
}
