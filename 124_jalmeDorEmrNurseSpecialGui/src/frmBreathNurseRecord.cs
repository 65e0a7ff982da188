/*
 * Displays a respiratory nursing record sheet as a grid: the form turns stored record revisions
 * into 30-value rows and loads them into m_dtbRecords. When the session changes,
 * m_mthPerformSessionChanged clears the grid and copies the session onto the current patient. It
 * then fetches transfer data by register ID, inserts matching blank rows, and loads the rows that
 * m_objGetRecordsValueArr builds for each transfer item. That builder hides quick successive
 * edits, marks values that a later revision changed, colours newly filled values red, and spreads
 * intake, output and long special text over extra rows. The slot order of each row must follow the
 * column order created in m_mthInitDataTable. A double-click on the custom column renames it, and
 * the wrapped name is saved through a service and handed to the print tool.
 */
using System;
using System.Collections ;
using System.Collections.Generic;
using System.Data ;
using System.Diagnostics ;
using System.Drawing ;
using System.Drawing.Printing ;
using System.Windows.Forms ;
using System.ComponentModel;
using System.Xml;

using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;

using Emr.Nurse.Special.Gui;



namespace jalmeDor.Emr.Nurse.Special.Gui
{
	//呼吸科护理记录单
	public class frmBreathNurseRecord : frmRecordsBase
	{
		// 成员变量
		        #region
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Column styles are listed in the order they are added to dgtsStyles in
		/// InitializeComponent. Each MappingName matches a DataTable column created in
		/// m_mthInitDataTable. That order makes style index 22 the custom column tested in
		/// m_dtgRecordDetail_MouseDown.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
		private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
		/// <summary>
		/// The rich-text columns show clsDSTRichTextBoxValue cells, each holding text, DST XML and
		/// an optional text colour, as built in m_objGetRecordsValueArr.
		/// </summary>
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER1;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER2;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPUPILLIGHT1;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPUPILLIGHT2;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPULSE;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBREATHING;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBREATHINGIS;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcBLOODOXYGEN;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcINCONTENT;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcINVOLUME;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOUTCONTENT;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOUTVOLUME;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCOUGH;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCHESTPAIN;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCYANOSIS;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcOXYGEN;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPOSTURE;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSPECIAL;
		private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;

		/// <summary>
		/// Created in the constructor and emptied in m_mthClearPatientRecordInfo.
		/// </summary>
		private DataTable dtTempTable;
		/// <summary>
		/// Holds the RecordDate of the last record turned into rows. The row builder compares
		/// against it to leave out a repeated day or time. Clearing resets it to DateTime.MinValue,
		/// so the first row after a reload normally shows both.
		/// </summary>
		private DateTime m_dtmPreRecordDate;
		/// <summary>
		/// The record being converted. It is held as a field so the trailing loop in
		/// m_objGetRecordsValueArr can still read the last record after the main loop ends.
		/// </summary>
		private clsBreathNurseRecord_VO objCurrent;
		/// <summary>
		/// Counts rows emitted for one record, so the signer's name goes only on the first of them.
		/// It is set back to 0 after each record.
		/// </summary>
		private int sign;

		/// <summary>
		/// Header text of the custom column. It comes from a loaded record's non-empty CUSTOM_NAME,
		/// or from the rename dialog after line breaks are inserted. It is also passed to the print
		/// tool.
		/// </summary>
		private string m_strCustomColumn = "";
		/// <summary>
		/// Raw name returned by the rename dialog. m_mthSaveColumnNameToDB shortens it while
		/// wrapping, so it does not keep the value the user entered.
		/// </summary>
		private string m_strTempColumnName = "";
        #endregion
		
		//构造函数
        public frmBreathNurseRecord()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            	dtTempTable = new DataTable ("RecordDetail");
				// These sizes replace the form and grid sizes that the designer code in
				// InitializeComponent has just applied.
				Size = new Size(816,544);
				m_dtgRecordDetail.Size = new Size(793,500);
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Designer layout. The order of the AddRange call fixes each column's display index, and
		/// each MappingName must equal a column name added in m_mthInitDataTable.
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
			this.m_dtcBREATHINGIS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcBLOODPRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcBLOODOXYGEN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcINCONTENT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcINVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcOUTCONTENT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcOUTVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCOUGH = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCHESTPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCYANOSIS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcOXYGEN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcPOSTURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCUSTOM = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcSPECIAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBreathNurseRecord));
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
			this.m_dtcBREATHINGIS,
			this.m_dtcBLOODPRESS,
			this.m_dtcBLOODOXYGEN,
			this.m_dtcINCONTENT,
			this.m_dtcINVOLUME,
			this.m_dtcOUTCONTENT,
			this.m_dtcOUTVOLUME,
			this.m_dtcCOUGH,
			this.m_dtcCHESTPAIN,
			this.m_dtcCYANOSIS,
			this.m_dtcOXYGEN,
			this.m_dtcPOSTURE,
			this.m_dtcCUSTOM,
			this.m_dtcSPECIAL,
			this.clmExecuteSign});
			// 
			// m_dtgRecordDetail
			// 
			this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Gray;
			this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
			this.m_dtgRecordDetail.Location = new System.Drawing.Point(10, 72);
			this.m_dtgRecordDetail.Size = new System.Drawing.Size(799, 527);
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
			this.chkModifyWithoutMatk.Location = new System.Drawing.Point(235, 356);
			// 
			// m_cmdModifyPatientInfo
			// 
			this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(272, 327);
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
			// m_dtcBREATHINGIS
			// 
			this.m_dtcBREATHINGIS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcBREATHINGIS.m_BlnGobleSet = true;
			this.m_dtcBREATHINGIS.m_BlnUnderLineDST = false;
			this.m_dtcBREATHINGIS.MappingName = "BREATHINGIS";
			this.m_dtcBREATHINGIS.Width = 50;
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
			// m_dtcCOUGH
			// 
			this.m_dtcCOUGH.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcCOUGH.m_BlnGobleSet = true;
			this.m_dtcCOUGH.m_BlnUnderLineDST = false;
			this.m_dtcCOUGH.MappingName = "COUGH";
			this.m_dtcCOUGH.Width = 50;
			// 
			// m_dtcCHESTPAIN
			// 
			this.m_dtcCHESTPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcCHESTPAIN.m_BlnGobleSet = true;
			this.m_dtcCHESTPAIN.m_BlnUnderLineDST = false;
			this.m_dtcCHESTPAIN.MappingName = "CHESTPAIN";
			this.m_dtcCHESTPAIN.Width = 50;
			// 
			// m_dtcCYANOSIS
			// 
			this.m_dtcCYANOSIS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcCYANOSIS.m_BlnGobleSet = true;
			this.m_dtcCYANOSIS.m_BlnUnderLineDST = false;
			this.m_dtcCYANOSIS.MappingName = "CYANOSIS";
			this.m_dtcCYANOSIS.Width = 50;
			// 
			// m_dtcOXYGEN
			// 
			this.m_dtcOXYGEN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcOXYGEN.m_BlnGobleSet = true;
			this.m_dtcOXYGEN.m_BlnUnderLineDST = false;
			this.m_dtcOXYGEN.MappingName = "OXYGEN";
			this.m_dtcOXYGEN.Width = 50;
			// 
			// m_dtcPOSTURE
			// 
			this.m_dtcPOSTURE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcPOSTURE.m_BlnGobleSet = true;
			this.m_dtcPOSTURE.m_BlnUnderLineDST = false;
			this.m_dtcPOSTURE.MappingName = "POSTURE";
			this.m_dtcPOSTURE.Width = 50;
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
			// frmBreathNurseRecord
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(841, 611);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmBreathNurseRecord";
			this.Text = "呼吸科护理记录单(主窗体)";
			((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
			this.m_pnlNewBase.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion


        // 实体方法
        #region
		
		//初始化数据集
		protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
		{
			// 基本数据项
			p_dtbRecordTable.Columns.Add ("RecordDate");
			// Column order here is the row layout. m_objGetRecordsValueArr fills object[30] arrays
			// by position: 0 RecordDate, 1 RecordType, 2 OpenDate, 3 ModifyDate, 4 day, 5 time, 6
			// to 26 observation and intake/output cells, 27 SPECIAL, 28 ExecuseSign, 29
			// CreateUserID. Inserting or moving a column shifts every index there and in
			// m_objGetRecordMainContent.
			DataColumn dtcRecordType = new DataColumn ("RecordType", typeof (Int32));
			p_dtbRecordTable.Columns.Add (dtcRecordType);
			p_dtbRecordTable.Columns.Add ("OpenDate");
			p_dtbRecordTable.Columns.Add ("ModifyDate");
			// The day, time and signature columns carry an empty-string default. Continuation rows
			// built in m_objGetRecordsValueArr leave slots 4, 5 and 28 null.
			DataColumn dtcRecordDateofDay = p_dtbRecordTable.Columns.Add ("RecordDateofDay");
			dtcRecordDateofDay.DefaultValue = "";
			DataColumn dtcRECORDTIME = p_dtbRecordTable.Columns.Add ("RecordTime");
			dtcRECORDTIME.DefaultValue = "";
			// Observation columns hold clsDSTRichTextBoxValue objects, matching what the rich-text
			// column styles receive from m_objGetRecordsValueArr.
			p_dtbRecordTable.Columns.Add("CONSCIOUS",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("PUPILDIAMETER1",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("PUPILDIAMETER2",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("PUPILLIGHT1",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("PUPILLIGHT2",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("TEMPERATURE",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("PULSE",typeof(clsDSTRichTextBoxValue));
			
			p_dtbRecordTable.Columns.Add("BREATHING",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("BREATHINGIS",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("BLOODPRESS",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("BLOODOXYGEN",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("INCONTENT",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("INVOLUME",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("OUTCONTENT",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("OUTVOLUME",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("COUGH",typeof(clsDSTRichTextBoxValue));
			
			p_dtbRecordTable.Columns.Add("CHESTPAIN",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CYANOSIS",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("OXYGEN",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("POSTURE",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CUSTOM",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("SPECIAL",typeof(clsDSTRichTextBoxValue));
			DataColumn dtcSIGN = p_dtbRecordTable.Columns.Add ("ExecuseSign");
			dtcSIGN.DefaultValue = "";
			p_dtbRecordTable.Columns.Add ("CreateUserID");
			// The special-situation column is read-only in the grid. Its text comes from each
			// record's SPECIAL fields, split into 38-byte lines by the row builder.
			this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;
			m_mthSetControl(this.clmRecordDateofDay);
			m_mthSetControl(this.clmCreateTime);
			m_mthSetControl(this.m_dtcCONSCIOUS);
			m_mthSetControl(this.m_dtcPUPILDIAMETER1);
			m_mthSetControl(this.m_dtcPUPILDIAMETER2);
			m_mthSetControl(this.m_dtcPUPILLIGHT1);
			m_mthSetControl(this.m_dtcPUPILLIGHT2);
			m_mthSetControl(this.m_dtcTEMPERATURE);
			m_mthSetControl(this.m_dtcPULSE);
			m_mthSetControl(this.m_dtcBREATHING);
			m_mthSetControl(this.m_dtcBREATHINGIS);
			m_mthSetControl(this.m_dtcBLOODPRESS);
			m_mthSetControl(this.m_dtcBLOODOXYGEN);
			m_mthSetControl(this.m_dtcINCONTENT);
			m_mthSetControl(this.m_dtcINVOLUME);
			m_mthSetControl(this.m_dtcOUTCONTENT);
			m_mthSetControl(this.m_dtcOUTVOLUME);
			m_mthSetControl(this.m_dtcCOUGH);
			m_mthSetControl(this.m_dtcCHESTPAIN);
			m_mthSetControl(this.m_dtcCYANOSIS);
			m_mthSetControl(this.m_dtcOXYGEN);
			m_mthSetControl(this.m_dtcPOSTURE);
			m_mthSetControl(this.m_dtcCUSTOM);
			m_mthSetControl(this.m_dtcSPECIAL);
			m_mthSetControl(this.clmExecuteSign);
// Header texts use CRLF breaks and leading spaces to stack short labels vertically in the 50-pixel
// columns. The custom header takes m_strCustomColumn as it stands when this method runs.
this.clmRecordDateofDay.HeaderText = "\r\n"+ "\r\n"+"   日期";
this.clmCreateTime.HeaderText = "\r\n"+"\r\n"+"  时间";
this.m_dtcCONSCIOUS.HeaderText = "  意"+"\r\n"+"\r\n"+"\r\n"+"\r\n"+"  识";
this.m_dtcPUPILDIAMETER1.HeaderText = " 瞳孔"+"\r\n"+"\r\n"+" 直径"+"\r\n"+"  mm"+"\r\n"+"  左";
this.m_dtcPUPILDIAMETER2.HeaderText = " 瞳孔"+"\r\n"+"\r\n"+" 直径"+"\r\n"+"  mm"+"\r\n"+"  右";
this.m_dtcPUPILLIGHT1.HeaderText = " 瞳孔"+"\r\n"+"\r\n"+" 对光"+"\r\n"+" 反射"+"\r\n"+"  左";
this.m_dtcPUPILLIGHT2.HeaderText = " 瞳孔"+"\r\n"+"\r\n"+" 对光"+"\r\n"+" 反射"+"\r\n"+"  右";
this.m_dtcTEMPERATURE.HeaderText = "  T"+"\r\n"+"\r\n"+"\r\n"+"\r\n"+"  ℃";
this.m_dtcPULSE.HeaderText = "  P/"+"\r\n"+"  HR"+"\r\n"+"\r\n"+"  次/"+"\r\n"+"  分";

this.m_dtcBREATHING.HeaderText = "  R"+"\r\n"+"\r\n"+"  次"+"\r\n"+"  /"+"\r\n"+"  分";
this.m_dtcBREATHINGIS.HeaderText = "  R"+"\r\n"+"\r\n"+" 呼吸"+"\r\n"+"\r\n"+" 困难";
this.m_dtcBLOODPRESS.HeaderText = "  Bp"+"\r\n"+"\r\n"+"\r\n"+"\r\n"+" mmHg";
this.m_dtcBLOODOXYGEN.HeaderText = "  血"+"\r\n"+"  氧"+"\r\n"+"  饱"+"\r\n"+"  和"+"\r\n"+"  度"+"\r\n"+"  %";
this.m_dtcINCONTENT.HeaderText = "  入"+"\r\n"+"\r\n"+"  内"+"\r\n"+"\r\n"+"  容";
this.m_dtcINVOLUME.HeaderText = "  入"+"\r\n"+"\r\n"+"  量"+"\r\n"+"\r\n"+"  ml";
this.m_dtcOUTCONTENT.HeaderText = "  出"+"\r\n"+"\r\n"+"  内"+"\r\n"+"\r\n"+"  容";
this.m_dtcOUTVOLUME.HeaderText = "  出"+"\r\n"+"\r\n"+"  量"+"\r\n"+"\r\n"+"  ml";
this.m_dtcCOUGH.HeaderText = " 咳嗽/"+"\r\n"+"\r\n"+"\r\n"+"\r\n"+" 咳痰";

this.m_dtcCHESTPAIN.HeaderText = "  胸"+"\r\n"+"\r\n"+"\r\n"+"\r\n"+"  痛";
this.m_dtcCYANOSIS.HeaderText = "  发"+"\r\n"+"\r\n"+"\r\n"+"\r\n"+"  绀";
this.m_dtcOXYGEN.HeaderText = " 吸氧"+"\r\n"+"\r\n"+"  L/"+"\r\n"+"\r\n"+" min";
this.m_dtcPOSTURE.HeaderText = "  体"+"\r\n"+"\r\n"+"\r\n"+"\r\n"+"  位";
this.m_dtcCUSTOM.HeaderText = m_strCustomColumn;
this.m_dtcSPECIAL.HeaderText = "\r\n"+"\r\n       "+"    特殊情况记录";
this.clmExecuteSign.HeaderText = "\r\n"+"\r\n    "+"护士签名";
		}
		
		/// <summary>
		/// Resetting m_dtmPreRecordDate matters because m_objGetRecordsValueArr compares each
		/// record with it. After a clear, the first loaded row gets its day and time filled in.
		/// </summary>
		protected override void m_mthClearRecordInfo ()
		{
			//清空原来记录的界面
			m_dtmPreRecordDate = DateTime.MinValue;
			m_dtgRecordDetail.CurrentRowIndex = 0;
			m_dtbRecords.Rows.Clear ();

		}
		
		/// <summary>
		/// Wraps a value into DST XML tagged with the modifying user's ID and name, passing black
		/// and white as the colours. It is used for cells whose value a later revision of the same
		/// record changed.
		/// </summary>
		private string m_strGetDSTTextXML (string p_strText ,string p_strModifyUserID ,string p_strModifyUserName )
		{
			return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText,p_strModifyUserID,p_strModifyUserName,Color.Black,Color.White);
		}
		
		
		// 以下几个函数都是连续反射用
		//记录业务数据库集合
		protected override clsRecordsDomain m_objGetRecordsDomain ()
		{
			return new clsRecordsDomain (enmRecordsType.clsBreathNurseRecord_VO);
		}
		
		/// <summary>
		/// Rebuilds a record header from one grid row. p_objDataArr is indexed like the DataTable:
		/// [0] RecordDate, [2] OpenDate, [3] ModifyDate and [29] CreateUserID. The three date slots
		/// must hold parseable strings, or DateTime.Parse throws.
		/// </summary>
		protected override clsTrackRecordContent m_objGetRecordMainContent (int p_intRecordType, object[] p_objDataArr)
		{
			clsTrackRecordContent objRecord = null;
			enmDiseaseTrackType enmRecordType = (enmDiseaseTrackType) p_intRecordType;
			switch (enmRecordType)
			{
				case enmDiseaseTrackType.clsBreathNurseRecord_VO :
					objRecord = new clsBreathNurseRecord_VO ();
					break;
			}
			// A record type other than the one in the switch still gets a clsBreathNurseRecord_VO.
			if (objRecord == null)
			{
				objRecord = new clsBreathNurseRecord_VO ();
			}

			//设置基本数据
			if (m_ObjCurrentEmrPatient != null)
			{
				// The current patient must cast to clsEmrPatientBaseInfo_VO here and to
				// clsEmrInBedPatient_VO just below, otherwise the casts throw.
				objRecord.m_strInPatientID = ((clsEmrPatientBaseInfo_VO) m_ObjCurrentEmrPatient).m_strINPATIENTID_CHR;
			}
			else
			{
				clsEmrPublicMethod.ShowInformationMessageBox ("当前病人为空!");
				return null;
			}

			objRecord.m_dtmInPatientDate = ((clsEmrInBedPatient_VO) m_ObjCurrentEmrPatient).m_dtmEMRInDate;

			objRecord.m_dtmCreateDate = DateTime.Parse ((string) p_objDataArr[0]);
			objRecord.m_dtmOpenDate = DateTime.Parse ((string) p_objDataArr[2]);
			objRecord.m_dtmModifyDate = DateTime.Parse ((string) p_objDataArr[3]);
			objRecord.m_strCreateUserID = (string) p_objDataArr[29];
			return objRecord;
		}
	
		/// <summary>
		/// Only the breathing record type maps to an edit form; any other type returns null.
		/// </summary>
		protected override frmDiseaseTrackBase m_frmGetRecordForm (int p_intRecordType)
		{
			enmDiseaseTrackType enmRecordType = (enmDiseaseTrackType) p_intRecordType;

			switch (enmRecordType)
			{
				case enmDiseaseTrackType.clsBreathNurseRecord_VO :
					return new frmBreathNurseRecord_Con ();
			}
			return null;
		}
		
		//编辑窗口确认关闭后重新加载记录
		protected override void m_mthHandleSubFormClosedWithYes (frmDiseaseTrackBase p_frmSubForm)
		{
			// Instead of patching single rows, the grid is rebuilt through
			// m_mthPerformSessionChanged, which clears and reloads every row of the session.
			m_mthPerformSessionChanged (m_ObjCurrentEmrPatientSession, 0);
		}
	
		//病历删除后从DataTable数据表中删除记录
		protected override void m_mthRemoveDataFromDataTable (int p_intRecordType, DateTime p_dtmCreateRecordTime)
		{
			
			// Deletion also rebuilds every row through a full session reload.
			m_mthPerformSessionChanged (m_ObjCurrentEmrPatientSession, 0);
			
			
		}
	
		protected override void m_mthModifyRecord (int p_intRecordType, DateTime p_dtmCreateRecordTime)
		{
			// Expects m_frmGetRecordForm to return a form for p_intRecordType. The form is given
			// the current in-bed patient and the record's creation time before it is shown.
			frmDiseaseTrackBase frmTemp = m_frmGetRecordForm (p_intRecordType);
			frmTemp.m_mthSetDiseaseTrackInfo ((clsEmrInBedPatient_VO) m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
			m_mthShowSubForm (frmTemp,p_intRecordType,true);

		}	
		#endregion
		//
		// 方法
		#region
		//刷新病人，护士换病人 
		protected override void m_mthClearPatientRecordInfo ()
		{
			// Besides the grid rows, this empties dtTempTable and blanks the custom header.
			// m_strCustomColumn itself keeps its value until a loaded record with a non-empty
			// CUSTOM_NAME replaces it.
			m_dtgRecordDetail.CurrentRowIndex = 0;
			m_dtbRecords.Rows.Clear ();

			//清空原来病人
			this.m_mthClearRecordInfo ();
			dtTempTable.Rows.Clear();

			//护士的表头
			this.m_dtcCUSTOM.HeaderText = "";
		}

		private void mniAppend_Click(object sender, System.EventArgs e)
		{
			m_mthAddNewRecord (227);
		}
		//取出记录数据，转换成二维数组加载到dstBreath中
		protected override object[][] m_objGetRecordsValueArr (clsTransDataInfo p_objTransDataInfo)
		{
			// Converts one transfer item into grid rows in two passes. The first splits every
			// record's special text into 38-byte lines; the second walks the records in order and
			// emits one or more object[30] rows per shown record. Any exception is shown in a
			// message box and null is returned, which m_mthPerformSessionChanged treats as no
			// rows.
			try
			{
				// arlRecords collects finished rows. arlDetails holds one entry per record, in
				// record order: split text lines, matching DST XML lines, and the line count.
				// intCurrentDetail indexes arlDetails and moves in step with the record index,
				// hidden records included.
				ArrayList arlRecords = new ArrayList ();
				ArrayList arlDetails = new ArrayList ();
				int intCurrentDetail = 0;
				int intDetailCount = 0;
				bool blnSkip = false;
				bool blnHasSkippedRecord = false;
				
				clsBreathNurseRecord_DataInfo objBreath = new clsBreathNurseRecord_DataInfo ();
				objBreath = (clsBreathNurseRecord_DataInfo) p_objTransDataInfo;
				// The cast above requires a clsBreathNurseRecord_DataInfo. Null is returned here
				// only when both arrays are null.
				if (objBreath.m_objRecordArr == null && objBreath.m_objDetailArr == null)
				{
					return null;
				}
				
				#region 处理多行数据
				if (objBreath.m_objRecordArr != null)
				{
					string[] strDetailValue;
					string[] strDetailDST;
					string strContext = "";
					string strDst = "";
					for (int i=0;i<objBreath.m_objRecordArr.Length;i++)
					{
						clsBreathNurseRecord_VO objRecord = objBreath.m_objRecordArr[i];
						object[] objDetailRowValue = new object[3];
						
						strContext = objRecord.m_strSPECIAL_VCHR;
						strDst =  objRecord.m_strSPECIAL_XML ;
						
						// Each record with a non-empty CUSTOM_NAME sets the custom header, so the
						// last such record in the array decides it.
						if (objRecord.m_strCUSTOM_NAME != "")	
						{
							m_strCustomColumn = objRecord.m_strCUSTOM_NAME;
							m_mthSetCustomColumnName();
						}
						
						// Splits the special text and its DST XML by a 38-byte width into two
						// parallel arrays. Their length sets how many special lines the record
						// contributes to its rows.
						jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes (
							strContext, strDst, 38,
							out strDetailValue, out strDetailDST);
						objDetailRowValue[0] = strDetailValue;
						objDetailRowValue[1] = strDetailDST;
						objDetailRowValue[2] = strDetailValue.Length;

						arlDetails.Add (objDetailRowValue);
					}
					
				}
				#endregion
				
				#region 
				if (objBreath.m_objRecordArr != null)
				{
					intDetailCount = objBreath.m_objRecordArr.Length;
				}

				int intHasDetailShowIndex=0;
				
				// Hours window for merging quick successive edits. The setting is read per
				// hjalriria, and any failure, such as a missing or non-numeric value, falls back
				// to 6.
				int intModifySpan = 6;//修改记录的时间间隔
				try
				{
					intModifySpan = Int32.Parse (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue(
						"3001", //连续显示病历内容的时间值
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
				}
				catch
				{
					intModifySpan = 6;
				}
				
				for (int i=0;i<intDetailCount;i++)
				{
					blnSkip = false;
					// Each shown row is an object[30] laid out like the DataTable columns.
					object[] objRowData = new object[30];

					objCurrent = objBreath.m_objRecordArr[i];
					//下一条记录
					
					clsBreathNurseRecord_VO objNext = new clsBreathNurseRecord_VO ();
					// On the last record objNext stays a newly constructed VO instead of a
					// following record. On the first record objPre stays null.
					if (i < intDetailCount-1)
					{
						objNext = objBreath.m_objRecordArr[i+1];
					}
					clsBreathNurseRecord_VO objPre = null;
					if (i > 0)
					{
						objPre = objBreath.m_objRecordArr[i-1];
					}

					//同一记录短时间内的连续修改只显示最后一次
					if (objNext != null 
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate 
						&& objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
					{
						// A revision is hidden when the next one belongs to the same record (equal
						// CreateDate and OpenDate), was modified by this revision's creator, and
						// came fewer than intModifySpan whole hours later. With the default 6,
						// edits at 08:00 and 11:30 differ by 3.5 h, cast to 3, so the 08:00
						// revision is hidden. Edits at 08:00 and 14:10 give 6, which is not below
						// 6, so both show.
						TimeSpan intModifySpace = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
						if ((int)intModifySpace.TotalHours < intModifySpan)
						{
							// This flag stays true until the next shown revision has been built,
							// so only that revision's cells are spared the red colouring.
							blnHasSkippedRecord = true;
							// The detail index still advances, so arlDetails stays aligned with
							// the record index.
							intCurrentDetail ++;
							continue;
						}
					}

					// Header slots are filled only for records with a creation date. Slot 4 holds
					// the day only when it differs from the previous record's day, and slot 5
					// holds the time only when the full timestamp differs. So two records at 08:00
					// and 14:00 on one day show the day once and both times.
					if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
					{
						objRowData[0] = objCurrent.m_dtmRecordDate;

						objRowData[1] = (Int32)enmDiseaseTrackType.clsBreathNurseRecord_VO;
						objRowData[2] = objCurrent.m_dtmOpenDate;
						objRowData[3] = objCurrent.m_dtmModifyDate;
						objRowData[29] = objCurrent.m_strCreateUserID;
						if (objCurrent.m_dtmRecordDate.Date.ToString () != m_dtmPreRecordDate.Date.ToString())
						{
							objRowData[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
						}
						if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
						{
							objRowData[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
						}
					}
					
					// Every observation cell follows one pattern. DST stays "<root />" unless the
					// next revision of the same record holds a different value; then this value is
					// marked with its modifier. Text turns red when the previous revision of the
					// same record had this field null or empty and no revision was hidden just
					// before. Example: revisions A (pulse empty), B (80) and C (88) give A a
					// marked empty value, B's 80 in red and marked, and C's 88 plain if the
					// following record differs.
					bool blnChanged = false;
					string strContext = objCurrent.m_strCONSCIOUS_RIGHT;
					string strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strCONSCIOUS_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					clsDSTRichTextBoxValue objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						// The flag is cleared after each use, so the next field starts uncoloured.
						blnChanged = false;
					}
					
					objRowData[6] = objTemp;
					
					strContext = objCurrent.m_strPUPILDIAMETER1_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
					{						
						strDst = m_strGetDSTTextXML (objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strPUPILDIAMETER1_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[7] = objTemp;
					
					strContext = objCurrent.m_strPUPILDIAMETER2_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
					{						
						strDst = m_strGetDSTTextXML (objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strPUPILDIAMETER2_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[8] = objTemp;
					
					strContext = objCurrent.m_strPUPILLIGHT1_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strPUPILLIGHT1_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[9] = objTemp;
					strContext = objCurrent.m_strPUPILLIGHT2_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strPUPILLIGHT2_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[10] = objTemp;
					strContext = objCurrent.m_strTEMPERATURE_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strTEMPERATURE_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[11] = objTemp;
					strContext = objCurrent.m_strPULSE_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strPULSE_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[12] = objTemp;
					strContext = objCurrent.m_strBREATHING_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strBREATHING_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[13] = objTemp;
					strContext = objCurrent.m_strBREATHINGIS_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strBREATHINGIS_RIGHT != objCurrent.m_strBREATHINGIS_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strBREATHINGIS_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strBREATHINGIS_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[14] = objTemp;
					strContext = objCurrent.m_strBLOODPRESS_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strBLOODPRESS_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[15] = objTemp;
					strContext = objCurrent.m_strBLOODOXYGEN_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strBLOODOXYGEN_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[16] = objTemp;
					strContext = objCurrent.m_strCOUGH_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strCOUGH_RIGHT != objCurrent.m_strCOUGH_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strCOUGH_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strCOUGH_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					// COUGH goes to slot 21, not 17. Slots 17 to 20 are left for the intake and
					// output pairs filled in the loop below.
					objRowData[21] = objTemp;
					strContext = objCurrent.m_strCHESTPAIN_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strCHESTPAIN_RIGHT != objCurrent.m_strCHESTPAIN_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strCHESTPAIN_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strCHESTPAIN_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[22] = objTemp;
					strContext = objCurrent.m_strCYANOSIS_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strCYANOSIS_RIGHT != objCurrent.m_strCYANOSIS_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strCYANOSIS_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strCYANOSIS_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[23] = objTemp;
					strContext = objCurrent.m_strOXYGEN_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strOXYGEN_RIGHT != objCurrent.m_strOXYGEN_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strOXYGEN_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strOXYGEN_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[24] = objTemp;
					strContext = objCurrent.m_strPOSTURE_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strPOSTURE_RIGHT != objCurrent.m_strPOSTURE_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strPOSTURE_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strPOSTURE_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[25] = objTemp;
					strContext = objCurrent.m_strCUSTOM_RIGHT;
					strDst = "<root />";
					if ((objNext  != null )
						&& objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strCUSTOM_RIGHT != objCurrent.m_strCUSTOM_RIGHT)
					{	
						strDst = m_strGetDSTTextXML (objCurrent.m_strCUSTOM_RIGHT, objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if ((objPre  != null )
						&& objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strCUSTOM_RIGHT)
						&& !blnHasSkippedRecord
						)
					{
						blnChanged = true;
					}
					objTemp = new clsDSTRichTextBoxValue ();
					objTemp.m_strText = strContext;
					objTemp.m_strDSTXml = strDst;
					
					if (blnChanged)
					{
						objTemp.m_clrTextColor = Color.Red;
						blnChanged = false;
					}
					
					objRowData[26] = objTemp;
					// intCurrentDetail equals the record index here, so the body is entered for
					// every shown record and leaves through break after one pass. It expands the
					// record into as many rows as the longest of its intake items, output items,
					// signers and special lines.
					while (intCurrentDetail < arlDetails.Count)
					{
						//入
						
						InOrOutItem[] InItemArr = this.m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
						InOrOutItem[] OutItemArr = this.m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
						
						int intMax = Math.Max(Math.Max(Math.Max(InItemArr == null ? 0 : InItemArr.Length ,OutItemArr == null ? 0 : OutItemArr.Length ),objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length),((string[])((object[])arlDetails[intCurrentDetail])[0]).Length);
						
						for (int j = 0; j < intMax; j ++)
						{
							// Slots 17 and 18 are set only while j is inside the intake array;
							// past its end they stay null on continuation rows.
							if(InItemArr != null && InItemArr.Length > 0 && j < InItemArr.Length)
							{
								//入
								strContext = InItemArr[j].Name;
								strDst = "<root />";
								objTemp = new clsDSTRichTextBoxValue ();
								objTemp.m_strText = strContext;
								objTemp.m_strDSTXml = strDst;
								objRowData[17] = objTemp;
								
								strContext = InItemArr[j].Amount;
								strDst = "<root />";
								objTemp = new clsDSTRichTextBoxValue ();
								objTemp.m_strText = strContext;
								objTemp.m_strDSTXml = strDst;
								objRowData[18] = objTemp;
							}
							
							if(OutItemArr != null && OutItemArr.Length > 0 && j < OutItemArr.Length)
							{
								//出
								strContext = OutItemArr[j].Name;
								strDst = "<root />";
								objTemp = new clsDSTRichTextBoxValue ();
								objTemp.m_strText = strContext;
								objTemp.m_strDSTXml = strDst;
								objRowData[19] = objTemp;
								
								strContext = OutItemArr[j].Amount;
								strDst = "<root />";
								objTemp = new clsDSTRichTextBoxValue ();
								objTemp.m_strText = strContext;
								objTemp.m_strDSTXml = strDst;
								objRowData[20] = objTemp;
							}
							
							// sign is 1 only on the record's first row, so only that row gets the
							// first signer's last name in slot 28.
							sign++;
							if(sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
							{
								strContext = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
								objRowData[28] = strContext;
							}
							
							// Special line j and its DST XML go into slot 27 while lines remain.
							if (j < ((string[])((object[])arlDetails[intCurrentDetail])[0]).Length)
							{
								strContext = ((string[])((object[])arlDetails[intCurrentDetail])[0])[j];
								strDst = ((string[])((object[])arlDetails[intCurrentDetail])[1])[j];

								objTemp = new clsDSTRichTextBoxValue ();
								objTemp.m_strText = strContext;
								objTemp.m_strDSTXml = strDst;
								
								objRowData[27] = objTemp;
							}
							// Each finished row is stored and a fresh array is started, so
							// continuation rows hold only the slots set on the next pass.
							arlRecords.Add (objRowData);
							objRowData = new object[30];
						}
						
						sign = 0;
						// Updated only after the rows are built, so the day/time comparisons above
						// see the previous record.
						m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
						intCurrentDetail ++;
						blnSkip = true;
						break;	
					}
						
					// Reached only when the loop above did not run. It emits one row per signer,
					// puts the first signer's last name on the first row, and clears the day slot
					// when the day repeats.
					if (!blnSkip && intCurrentDetail == arlDetails.Count)
					{
						if (objCurrent.m_dtmRecordDate.Date.ToString () == m_dtmPreRecordDate.Date.ToString())
						{
							objRowData[4] = null;
						}
						//多签名

						int intSignCount = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
						for(int intTempTemp = 0; intTempTemp < intSignCount;intTempTemp ++)
						{
							//多签名
							if (objCurrent.objSignerArr != null)
							{
								sign++;
								if(sign == 1)
								{
									strContext = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
									objRowData[28] = strContext;
								}
							}
							arlRecords.Add (objRowData);
							objRowData = new object[30];
						}
						m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
						sign = 0;
					}
					blnHasSkippedRecord = false;
				}

				// Consumes detail entries left after the main loop. For an entry with text lines,
				// each pass advances intCurrentDetail by one, sets m_dtmPreRecordDate from
				// objCurrent and resets intHasDetailShowIndex to 0.
				while (arlDetails != null && intCurrentDetail < arlDetails.Count && arlDetails.Count > 0)//加这两个条件是因为如果有item过长的，会出现死循环
				{
					if (intHasDetailShowIndex < ((string[])((object[])arlDetails[intCurrentDetail])[0]).Length)
					{
						for (int j = intHasDetailShowIndex; j < ((string[])((object[])arlDetails[intCurrentDetail])[0]).Length; j ++)
						{
							object[] objRowData = new object[30];
							this.m_mthSetOtherDetail ((object[]) arlDetails[intCurrentDetail], intCurrentDetail, j, null, out objRowData);
							if (j == 0)
							{
								if (objCurrent.m_dtmRecordDate.ToString ("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
								{
									objRowData[4] = objCurrent.m_dtmRecordDate.Date.ToString ("yyyy-MM-dd");
								}
								objRowData[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
							}
						}
						
						m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;

						intCurrentDetail ++;
						
						intHasDetailShowIndex = 0;
					}
					}

				// The rows are copied from the ArrayList into a jagged array in the same order.
				object[][] arrResult = new object[arlRecords.Count][];
				for (int i = 0; i < arlRecords.Count; i ++)
				{
					arrResult[i] = (object[]) arlRecords[i];
				}

				return arrResult;
			}
				#endregion
				
			catch (Exception e)
			{
				MessageBox.Show (e.Message);
				return null;
			}
		}

		/// <summary>
		/// Builds a row holding only the special line at intRowOfCurrentDetail in slot 27. Text and
		/// DST XML come from the parallel arrays of one arlDetails entry; every other slot is null.
		/// </summary>
		private void m_mthSetOtherDetail (object[] objDetail,
			int intCurrentDetail,
			int intRowOfCurrentDetail,
			clsBreathNurseRecord_VO objCurrent,
			out object[] objOtherDetail)
		{
			objOtherDetail = new object[30];
			
		   //对于每个单元格
			string strContext = ((string[]) objDetail[0])[intRowOfCurrentDetail];
			string strDST = ((string[]) objDetail[1])[intRowOfCurrentDetail];

			clsDSTRichTextBoxValue objTemp = new clsDSTRichTextBoxValue ();
			objTemp.m_strText = strContext;
			objTemp.m_strDSTXml = strDST;
			objOtherDetail[27] = objTemp;
		}
                
		/// <summary>
		/// Only a left double-click on display column 22, the custom column in dgtsStyles order,
		/// opens the rename dialog. Nothing happens while no patient is loaded.
		/// </summary>
		private void m_dtgRecordDetail_MouseDown(object sender, MouseEventArgs e)
		{
			//用病人id不为空判断病人是否为空
			if (m_ObjCurrentEmrPatient == null)
			{
				return;
			}
			
			if (e.Button == MouseButtons.Left && e.Clicks == 2)
			{
				DataGrid.HitTestInfo t_dgtInfo = this.m_dtgRecordDetail.HitTest (e.X, e.Y);
				if (
					(t_dgtInfo.Column == 22)				   
					)
				{
					m_strTempColumnName = "";
				
					m_mthSetCustomColumn (t_dgtInfo.Column);
				}
			}
			
		}
		
		//设置自定义列
		private void m_mthSetCustomColumn (int p_intColumn)
		{
			// The current header is passed to the dialog with its CRLF breaks removed, so the name
			// appears on one line.
			string strHeaderText = this.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n","");
			
			frmSetCustomDataGridColumn frmTemp = new frmSetCustomDataGridColumn (strHeaderText);
			m_strTempColumnName = "";
			// Any result other than Yes cancels, leaving the header and the stored name unchanged.
			if (frmTemp.ShowDialog () == DialogResult.Yes)
			{
				m_strTempColumnName = frmTemp.m_StrSetName;
			}
			else
			{
				return;
			}

			// Only column 22 has a stored name. The wrapped name comes back into m_strCustomColumn
			// through the ref argument and then becomes the header.
			if (p_intColumn == 22)
			{
				this.m_mthSaveColumnNameToDB ("CUSTOM_NAME", ref m_strCustomColumn);
				this.m_dtcCUSTOM.HeaderText = m_strCustomColumn;
			}
			

		}

		/// <summary>
		/// Wraps m_strTempColumnName for the header and sends it to the service. p_strColumnName is
		/// cleared first, so an empty dialog name stores and returns an empty header.
		/// </summary>
		private void m_mthSaveColumnNameToDB (string p_strColumnIndex, ref string p_strColumnName)
		{
			p_strColumnName = "";
			Inf_clsBreathNurseRecorc_Service_Modify objModify = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBreathNurseRecorc_Service_Modify>();
			
			//换行
			if (m_strTempColumnName != "")
			{
				int leng = m_strTempColumnName.Length;
				
				// Names longer than 3 characters are cut into 3-character lines while more than 6
				// characters remain, and the last 4 to 6 characters form the final line. Example:
				// ABCDEFG becomes ABC, a break, then DEFG; ABCDEF stays on one line.
				if (leng > 3)
				{
					while ((m_strTempColumnName.Substring(3)).Length>3)
					{
						p_strColumnName = p_strColumnName + m_strTempColumnName.Substring(0,3) + "\r\n";
						m_strTempColumnName = m_strTempColumnName.Substring(3);
					}
					p_strColumnName = p_strColumnName + m_strTempColumnName;
				}
				else
				{
					// Names of 1 to 3 characters are stacked one character per line, each preceded
					// by a break: AB becomes a break, A, a break, B.
					for (int i = 0; i < leng; i ++)
					{
						p_strColumnName = p_strColumnName + "\r\n" + m_strTempColumnName[i];
					}
				}
			}

				// The wrapped name is stored per hjalriria and registration under p_strColumnIndex.
				objModify.m_lngSetCustomColumnName (
					jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR ,
					((clsEmrPatientBaseInfo_VO) m_ObjCurrentEmrPatient).m_strREGISTERID_CHR,
					p_strColumnIndex,
					p_strColumnName);
			
		}

		private void m_mthSetCustomColumnName ()
		{
			this.m_dtcCUSTOM.HeaderText = m_strCustomColumn;
		}
		/// <summary>
		/// Rebuilds the whole grid for a session. It clears the grid, copies the session's dates,
		/// HIS inpatient ID and register ID onto the current patient, and checks read-only state
		/// and archive permission. It then fetches and sorts transfer data and loads the rows. Any
		/// exception is shown with its stack trace and loading stops.
		/// </summary>
		protected override void m_mthPerformSessionChanged (clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
		{
			try
			{
				if (this.m_dtgRecordDetail != null)
				{
					this.m_mthClearPatientRecordInfo ();
				}

				// Clearing happens before this check, so a null session or patient leaves an empty
				// grid.
				if (p_objSelectedSession == null||m_ObjCurrentEmrPatient == null)
				{
					return;
				}

				m_mthOnlySetPatientInfo (m_ObjCurrentEmrPatient);
				((clsEmrInBedPatient_VO) m_ObjCurrentEmrPatient).m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
				((clsEmrInBedPatient_VO) m_ObjCurrentEmrPatient).m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
				((clsEmrInBedPatient_VO) m_ObjCurrentEmrPatient).m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
				((clsEmrPatientBaseInfo_VO) m_ObjCurrentEmrPatient).m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;

				this.m_mthIsReadOnly();
				// When the archived record may not be viewed, the grid stays empty after the
				// message.
				if (!base.m_blnCanShowRecordContent())
				{
					clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
					return;
				}

				clsTransDataInfo[] arrTransData;
				long lngRes = this.m_objRecordsDomain.m_lngGetTransDataInfoArr (p_objSelectedSession.m_strRegisterId,
								out arrTransData);
				// A non-positive result or a null array ends loading with an empty grid, without
				// an automatic new record.
				if (lngRes <= 0 || arrTransData == null)
				{
					return;
				}
				
				m_mthSortTransData (ref arrTransData);
				
					
				clsDiseaseTrackAddBlankDomain objBlankDomain = new clsDiseaseTrackAddBlankDomain ();
				//获取空白表
				DataTable dtbBlank = null;
				// Blank-record rows for the register ID are fetched once. Their row[2] text and
				// row[3] count are used below when a row's opendate matches a transfer item.
				objBlankDomain.m_lngGetBlankRecordContent (((clsEmrPatientBaseInfo_VO) m_ObjCurrentEmrPatient).m_strREGISTERID_CHR , out dtbBlank);
				
				for (int i = 0 ; i < arrTransData.Length ;i ++)
				{
					if (dtbBlank != null && dtbBlank.Rows.Count >0)
					{
						foreach(DataRow row in dtbBlank.Rows)
						{
							if(arrTransData[i].m_objRecordContent!=null)
							{
								// A blank row belongs to a transfer item when its opendate equals
								// the item's OpenDate to the second. The match adds one row with
								// RecordType 100 and row[2] in the OpenDate slot, then row[3]
								// minus 1 empty rows, and stops at the first match. With row[3] of
								// 4, this adds 4 rows in all.
								if(arrTransData[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(row["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
								{
									
									object[] objValues = new object[5];
									objValues[1] = 100;
									objValues[2] = row[2].ToString();

									m_dtbRecords.Rows.Add (objValues);
									for (int j = 0; j < Int32.Parse(row[3].ToString()) -1; j ++)
									{
										m_dtbRecords.Rows.Add (new object[0]);
									}

									break;
								}
							}
						}				
					}
					if (i == 0)
					{
						clsBreathNurseRecord_DataInfo objRecords = (clsBreathNurseRecord_DataInfo) arrTransData[0];
						if (objRecords != null)
						{
							if (objRecords.m_objRecordArr != null)
							{
								clsBreathNurseRecord_VO objTemp = objRecords.m_objRecordArr[0];
							}
						}
					}
					// The item's rows are loaded after any blank rows for the same item.
					// m_dtmPreRecordDate carries over between items, so a day repeated across
					// items is not shown again.
					object[][] arrValues = m_objGetRecordsValueArr (arrTransData[i]);
					if (arrValues != null)
					{
						m_dtbRecords.BeginLoadData();
						for (int j = 0; j < arrValues.Length; j ++)
						{
							m_dtbRecords.LoadDataRow (arrValues[j], true);
						}
						m_dtbRecords.EndLoadData ();

						// Scrolls to the last row after each item is loaded.
						m_dtgRecordDetail.EnsureVisible (m_dtbRecords.Rows.Count - 1);
					}
				}
				// With no rows at all and the new-deleted-record flag not set, a new record is
				// added automatically.
				if (m_dtbRecords.Rows.Count == 0 && !m_blnIfNewDeletedRecord)
				{
					this.m_mthAutoAddNewRecord ();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show (ex.Message + "\r\n" + ex.StackTrace);
			}
			
		}
		#endregion

		#region 打印
		/// <summary>
		/// Forces landscape before the base starts printing. If no printer is installed, the
		/// exception text is matched and a shorter message is shown, but base.m_mthStartPrint is
		/// still called.
		/// </summary>
		protected override void m_mthStartPrint()
		{
			try
			{
				if (m_pdcPrintDocument.DefaultPageSettings == null)
				{
					m_pdcPrintDocument.DefaultPageSettings = new PageSettings();
				}
				m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
			}
			catch(Exception ex)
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
        protected override infPrintRecord m_objGetPrintTool()
        {
            // The print tool receives the custom header as stored, CRLF breaks included.
            string p = this.m_strCustomColumn;
            return new clsBreathNurseRecord_PrintTool(p);
        }
		#endregion

		private void m_dtgRecordDetail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{

		}

		private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// Selecting the current row highlights the whole row whenever the current cell moves.
			m_dtgRecordDetail.Select(m_dtgRecordDetail.CurrentCell.RowNumber);
		}

		
		/// <summary>
		/// Parses an intake or output XML fragment into NAME/AMOUNT pairs in document order. Null
		/// is returned for null or empty input and when no AMOUNT element is found.
		/// </summary>
		private InOrOutItem[] m_suSplitXML(string p_strXML)
		{
			InOrOutItem[] intArr = null;
			if (string.IsNullOrEmpty( p_strXML ) == true)
			{
				return null;
			}

			//加载XML文件
			XmlParserContext xmlContext = new XmlParserContext(null, null, null, XmlSpace.None,System.Text.Encoding.Unicode);
			// Reading in element fragment mode lets the text hold several sibling elements without
			// a single root.
			XmlTextReader xmlReader = new XmlTextReader(  p_strXML, XmlNodeType.Element, xmlContext);

			//去除空白
			xmlReader.WhitespaceHandling = WhitespaceHandling.None;

			List<InOrOutItem> lstValue = new List<InOrOutItem>();
			InOrOutItem item = new InOrOutItem();
			while (xmlReader.Read())
			{
				XmlNodeType nodeType = xmlReader.NodeType;

				if (nodeType == XmlNodeType.Element)
				{
					// A NAME starts a new item and an AMOUNT completes it. InOrOutItem is a
					// struct, so Add stores a copy, and an AMOUNT without a fresh NAME repeats the
					// previous name.
					if (xmlReader.Name == "NAME") 
					{
						item = new InOrOutItem();
						item.Name = xmlReader.ReadString();
					}
					else if(xmlReader.Name == "AMOUNT")
					{
						item.Amount = xmlReader.ReadString();
						lstValue.Add(item);
					}
				}
			}
			
			if (lstValue.Count > 0)
			{
				intArr = lstValue.ToArray();
			}
			return intArr;
		}

		/// <summary>
		/// One intake or output entry read from the XML. Name stays null when an AMOUNT arrives
		/// before any NAME.
		/// </summary>
		public struct InOrOutItem
		{
			public string Name;
			public string Amount;
		}

	}

	
}
