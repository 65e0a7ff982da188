using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Emr.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject; 

namespace jalmeDor.Emr.Nurse.Special.Gui
{
	/// <summary>
	/// frmOrthopedicsNurseRecord 的摘要说明。
	/// </summary>
	public class frmOrthopedicsNurseRecord : jalmeDor.Emr.Base.Gui.frmRecordsBase
	{
     
		/// <summary>
		/// Designer container; Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Date and time text columns, bound to RecordDateofDay and RecordTime.
		/// m_objGetRecordsValueArr fills them only when the value differs from the previously
		/// emitted record.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
		private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;

      /// <summary>
      /// One rich-text column per observation. Each cell holds a clsDSTRichTextBoxValue whose text,
      /// DST mark XML and colour come from m_objGetRecordsValueArr. The order in which
      /// InitializeComponent adds these columns fixes their grid positions, and MouseDown relies on
      /// that order for CUSTOM1 (21) and CUSTOM2 (22).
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
      /// The two user-named columns. Their headers come from the held custom names instead of fixed
      /// text.
      /// </summary>
      private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM1;
      private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcCUSTOM2;
      /// <summary>
      /// Made read-only in m_mthInitDataTable and 250 wide. Each grid row shows one piece of the
      /// split special-situation text here.
      /// </summary>
      private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSPECIAL;
      /// <summary>
      /// Shows the first signer's last name, which is placed in slot 28 of the first row emitted
      /// for a record.
      /// </summary>
      private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;

      ///自定义列名
      private string m_strCustomColumn1 = "";
      /// <summary>
      /// Together with m_strCustomColumn1 above, this holds header text with line breaks already
      /// inserted. It is filled from loaded records or from the naming dialog, blanked when the
      /// patient is cleared, and passed to the print tool.
      /// </summary>
      private string m_strCustomColumn2 = "";
      /// <summary>
      /// Raw name typed in the dialog. m_mthSaveColumnNameToDB shortens it while wrapping it into
      /// lines, so it does not keep the typed value after a save.
      /// </summary>
      private string m_strTempColumnName = "";

      private System.Data.DataTable dtTempTable;
      /// <summary>
      /// Record time of the last record turned into rows. The next record shows its date only if
      /// its day differs, and its time only if the full timestamp differs. Clearing resets it to
      /// DateTime.MinValue, so the first record of a load shows both.
      /// </summary>
      private DateTime m_dtmPreRecordDate;
      /// <summary>
      /// The record currently being converted. It is a field so that the pass after the main loop
      /// can still read the last record's time.
      /// </summary>
      private clsOrthopedicsNurseRecord_VO objCurrent;
      /// <summary>
      /// Counts the rows emitted for one record so that only the first gets the signer name; it is
      /// reset to 0 after each record.
      /// </summary>
      private int sign;

		public frmOrthopedicsNurseRecord()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			dtTempTable = new DataTable("RecordDetail");

			// These sizes replace the ones set in InitializeComponent (the grid is 797x560 there),
			// so changing the designer values alone does not change the opened form.
			this.Size = new Size(816,544) ;
			this.m_dtgRecordDetail.Size = new Size(793,500);
		}

		/// <summary>
		/// 清除正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal and only when the
			// container exists; base disposal runs in every case.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Creates the 25 column styles and adds them to dgtsStyles in a fixed order: date, time,
		/// the 19 observation columns, CUSTOM1, CUSTOM2, SPECIAL and the signature. Each
		/// MappingName must equal a column name added in m_mthInitDataTable, including the spelling
		/// ExecuseSign, or that column shows no data. The grid is bound to m_dtbRecords, and the
		/// CurrentCellChanged, MouseDown and MouseUp handlers are wired here.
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
			this.m_dtcSPECIAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrthopedicsNurseRecord));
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
			// m_dtcPAIN
			// 
			this.m_dtcPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcPAIN.m_BlnGobleSet = true;
			this.m_dtcPAIN.m_BlnUnderLineDST = false;
			this.m_dtcPAIN.MappingName = "PAIN";
			this.m_dtcPAIN.Width = 50;
			// 
			// m_dtcWOUNDDRESS
			// 
			this.m_dtcWOUNDDRESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcWOUNDDRESS.m_BlnGobleSet = true;
			this.m_dtcWOUNDDRESS.m_BlnUnderLineDST = false;
			this.m_dtcWOUNDDRESS.MappingName = "WOUNDDRESS";
			this.m_dtcWOUNDDRESS.Width = 50;
			// 
			// m_dtcLIMBCOLOR
			// 
			this.m_dtcLIMBCOLOR.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcLIMBCOLOR.m_BlnGobleSet = true;
			this.m_dtcLIMBCOLOR.m_BlnUnderLineDST = false;
			this.m_dtcLIMBCOLOR.MappingName = "LIMBCOLOR";
			this.m_dtcLIMBCOLOR.Width = 50;
			// 
			// m_dtcLIMBFEEL
			// 
			this.m_dtcLIMBFEEL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcLIMBFEEL.m_BlnGobleSet = true;
			this.m_dtcLIMBFEEL.m_BlnUnderLineDST = false;
			this.m_dtcLIMBFEEL.MappingName = "LIMBFEEL";
			this.m_dtcLIMBFEEL.Width = 50;
			// 
			// m_dtcLIMBSWELL
			// 
			this.m_dtcLIMBSWELL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcLIMBSWELL.m_BlnGobleSet = true;
			this.m_dtcLIMBSWELL.m_BlnUnderLineDST = false;
			this.m_dtcLIMBSWELL.MappingName = "LIMBSWELL";
			this.m_dtcLIMBSWELL.Width = 50;
			// 
			// m_dtcCASTIMMOBILIZATION
			// 
			this.m_dtcCASTIMMOBILIZATION.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcCASTIMMOBILIZATION.m_BlnGobleSet = true;
			this.m_dtcCASTIMMOBILIZATION.m_BlnUnderLineDST = false;
			this.m_dtcCASTIMMOBILIZATION.MappingName = "CASTIMMOBILIZATION";
			this.m_dtcCASTIMMOBILIZATION.Width = 50;
			// 
			// m_dtcTRACTION
			// 
			this.m_dtcTRACTION.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcTRACTION.m_BlnGobleSet = true;
			this.m_dtcTRACTION.m_BlnUnderLineDST = false;
			this.m_dtcTRACTION.MappingName = "TRACTION";
			this.m_dtcTRACTION.Width = 50;
			// 
			// m_dtcPOSTURE
			// 
			this.m_dtcPOSTURE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcPOSTURE.m_BlnGobleSet = true;
			this.m_dtcPOSTURE.m_BlnUnderLineDST = false;
			this.m_dtcPOSTURE.MappingName = "POSTURE";
			this.m_dtcPOSTURE.Width = 50;
			// 
			// m_dtcTUBE
			// 
			this.m_dtcTUBE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcTUBE.m_BlnGobleSet = true;
			this.m_dtcTUBE.m_BlnUnderLineDST = false;
			this.m_dtcTUBE.MappingName = "TUBE";
			this.m_dtcTUBE.Width = 50;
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
			// frmOrthopedicsNurseRecord
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(849, 645);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmOrthopedicsNurseRecord";
			this.Text = "骨科护理记录单（主窗体）";
			((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
			this.m_pnlNewBase.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// 初始化数据表
		/// </summary>
		/// <param name="p_dtbRecordTable">数据表</param>
		protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
		{
			// Adds the 30 table columns in the order the row arrays use: 0 RecordDate, 1
			// RecordType, 2 OpenDate, 3 ModifyDate, 4 date text, 5 time text, 6 to 26 the
			// observation and custom values, 27 SPECIAL, 28 ExecuseSign, 29 CreateUserID.
			// Inserting or moving a column shifts every index used in m_objGetRecordsValueArr and
			// m_objGetRecordMainContent.
			DataColumn dc ;
			// Columns added by name only are string columns. The DateTime values placed in slots
			// 0, 2 and 3 are therefore stored as text, and m_objGetRecordMainContent parses them
			// back.
			p_dtbRecordTable.Columns.Add ("RecordDate") ;
			dc = new DataColumn ("RecordType",typeof(int)) ;
			p_dtbRecordTable.Columns.Add (dc);

			p_dtbRecordTable.Columns.Add ("OpenDate");
			p_dtbRecordTable.Columns.Add ("ModifyDate");
			dc = p_dtbRecordTable.Columns.Add ("RecordDateofDay");
			// Empty defaults fill these text cells in rows added with short or empty value arrays,
			// such as the blank placeholder rows.
			dc.DefaultValue = "";
			dc = p_dtbRecordTable.Columns.Add ("RecordTime");
			dc.DefaultValue = "";

			// The 22 rich-text columns hold clsDSTRichTextBoxValue objects, matching the DST
			// column styles that display them.
			p_dtbRecordTable.Columns.Add ("CONSCIOUS",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("PUPILDIAMETER1",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("PUPILDIAMETER2",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("PUPILLIGHT1",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("PUPILLIGHT2",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("TEMPERATURE",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("PULSE",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("BREATHING",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("BLOODPRESS",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("BLOODOXYGEN",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("PAIN",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("WOUNDDRESS",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("LIMBCOLOR",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("LIMBFEEL",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("LIMBSWELL",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("CASTIMMOBILIZATION",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("TRACTION",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("POSTURE",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("TUBE",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("CUSTOM1",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("CUSTOM2",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add ("SPECIAL",typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
			dc = p_dtbRecordTable.Columns.Add ("ExecuseSign"); 
			dc.DefaultValue = "";

			p_dtbRecordTable.Columns.Add ("CreateUserID");

			// Sets the SPECIAL column's editor to read-only.
			m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;

			base.m_mthSetControl(clmRecordDateofDay);
			base.m_mthSetControl(clmCreateTime);
			base.m_mthSetControl(m_dtcCONSCIOUS);
			base.m_mthSetControl(m_dtcPUPILDIAMETER1);
			base.m_mthSetControl(m_dtcPUPILDIAMETER2);
			base.m_mthSetControl(m_dtcPUPILLIGHT1);
			base.m_mthSetControl(m_dtcPUPILLIGHT2);
			base.m_mthSetControl(m_dtcTEMPERATURE);
			base.m_mthSetControl(m_dtcPULSE);
			base.m_mthSetControl(m_dtcBREATHING);
			base.m_mthSetControl(m_dtcBLOODPRESS);
			base.m_mthSetControl(m_dtcBLOODOXYGEN);
			base.m_mthSetControl(m_dtcPAIN);
			base.m_mthSetControl(m_dtcWOUNDDRESS);
			base.m_mthSetControl(m_dtcLIMBCOLOR);
			base.m_mthSetControl(m_dtcLIMBFEEL);
			base.m_mthSetControl(m_dtcLIMBSWELL);
			base.m_mthSetControl(m_dtcCASTIMMOBILIZATION);
			base.m_mthSetControl(m_dtcTRACTION);
			base.m_mthSetControl(m_dtcPOSTURE);
			base.m_mthSetControl(m_dtcTUBE);
			base.m_mthSetControl(m_dtcCUSTOM1);
			base.m_mthSetControl(m_dtcCUSTOM2);
			base.m_mthSetControl(m_dtcSPECIAL);
			base.m_mthSetControl(clmExecuteSign);

			// Headers are multi-line strings. The \r\n breaks stack the short labels in the narrow
			// 50-wide columns.
			clmRecordDateofDay .HeaderText = "\r\n\r\n   日期";
			clmCreateTime.HeaderText = "\r\n\r\n  时间";
			m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";
			m_dtcPUPILDIAMETER1.HeaderText = " 瞳孔\r\n\r\n 直径\r\n  mm\r\n  左";
			m_dtcPUPILDIAMETER2.HeaderText = " 瞳孔\r\n\r\n 直径\r\n  mm\r\n  右";
			m_dtcPUPILLIGHT1.HeaderText = " 瞳孔\r\n\r\n 对光\r\n 反射\r\n  左";
			m_dtcPUPILLIGHT2.HeaderText = " 瞳孔\r\n\r\n 对光\r\n 反射\r\n  右";
			m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
			m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n 次/\r\n 分";
			m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
			m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
			m_dtcBLOODOXYGEN.HeaderText = "  血\r\n  氧\r\n  饱\r\n  和\r\n  度\r\n  %";
			m_dtcPAIN.HeaderText = "  疼\r\n\r\n\r\n\r\n  痛";
			m_dtcWOUNDDRESS.HeaderText = "\r\n  伤\r\n  口\r\n  敷\r\n  料\r\n";
			m_dtcLIMBCOLOR.HeaderText = "\r\n  患\r\n  肢\r\n  颜\r\n  色\r\n";
			m_dtcLIMBFEEL.HeaderText = "\r\n  患\r\n  肢\r\n  感\r\n  觉\r\n";
			m_dtcLIMBSWELL.HeaderText = "\r\n  患\r\n  肢\r\n  肿\r\n  胀\r\n";
			m_dtcCASTIMMOBILIZATION.HeaderText = "\r\n  石\r\n  膏\r\n  固\r\n  定\r\n";
			m_dtcTRACTION.HeaderText = "  牵\r\n\r\n\r\n\r\n  引";
			m_dtcPOSTURE.HeaderText = "  体\r\n\r\n\r\n\r\n  位";
			m_dtcTUBE.HeaderText = "  引\r\n\r\n  流\r\n\r\n  管";
			// The custom headers take the names held at this moment. m_mthSetCustomColumnName
			// replaces them when records carrying a CUSTOM1 name are loaded.
			m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
			m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
			m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
			clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
		}

		/// <summary>
		/// 初始化控件
		/// </summary>
		protected override void m_mthClearRecordInfo()
		{
			// Resetting m_dtmPreRecordDate makes the next load print the date and time on its
			// first row.
			m_dtmPreRecordDate = DateTime.MinValue;
			m_dtgRecordDetail.CurrentRowIndex = 0 ;
			m_dtbRecords.Rows.Clear();
		}

		/// <summary>
		/// 得到DST文本编码后的字符串
		/// </summary>
		/// <param name="p_strText">文本</param>
		/// <param name="p_strModifyUserID">修改用户ID</param>
		/// <param name="p_strModifyUserName">修改用户姓名</param>
		/// <returns>结果</returns>
		private string m_strGetDSTTextXML(string p_strText , string p_strModifyUserID,string p_strModifyUserName)
		{
			// Wraps the text in DST XML tagged with the modifier's ID and name, in black on white.
			// It is used to mark a cell value that the next record of the same group changed.
			return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText,p_strModifyUserID ,p_strModifyUserName, Color.Black, Color.White) ;
		}
		protected override jalmeDor.Emr.Base.Gui.clsRecordsDomain m_objGetRecordsDomain ()
		{
			// Supplies the record domain for the orthopedic nurse special record type.
			return new jalmeDor.Emr.Base.Gui.clsRecordsDomain (enmRecordsType.NurseSpecialOrthopedicsRecord) ;
		}
		protected override jalmeDor.Emr.ValueObject.clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType,object[] p_objDataArr)
		{
			// Builds the record key behind a grid row from its value array: creation, open and
			// modify times from slots 0, 2 and 3, and the creator from slot 29, as placed by
			// m_objGetRecordsValueArr. Both branches create the same object type.
			clsTrackRecordContent objContent = null ;
			enmDiseaseTrackType enmRecord = (enmDiseaseTrackType)p_intRecordType ;
			if (enmRecord== enmDiseaseTrackType.NurseSpecialOrthopedicsRecord)
			{
				objContent = new clsOrthopedicsNurseRecord_VO() ;
			}
			if (objContent==null)
				objContent = new clsOrthopedicsNurseRecord_VO() ;

			if (m_ObjCurrentEmrPatient != null)
			{
				objContent .m_strInPatientID = ((clsEmrPatientBaseInfo_VO)m_ObjCurrentEmrPatient).m_strINPATIENTID_CHR ;
			}
			else
			{
				// Without a current patient, the user is told so and null is returned before any
				// slot of the array is read.
				clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!") ;
				return null ;
			}
			objContent .m_dtmInPatientDate = ((clsEmrInBedPatient_VO)m_ObjCurrentEmrPatient).m_dtmEMRInDate ;

			// Only the first row of a record carries these slots. Continuation and blank rows
			// leave them unset, and parsing an unset slot throws.
			objContent.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);//createdate
			objContent.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);//opendate
			objContent.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);//modifydate
			objContent.m_strCreateUserID = (string)p_objDataArr[29];

			return objContent ;
		}

		protected override jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase m_frmGetRecordForm (int p_intRecordType)
		{
			// Returns the editing form for the orthopedic record type and null for any other type.
			enmDiseaseTrackType enmRecord = (enmDiseaseTrackType)p_intRecordType ;
			if (enmRecord== enmDiseaseTrackType.NurseSpecialOrthopedicsRecord)
			{
				return new frmOrthopedicsNurseRecord_Con() ;
			}

			return null ;
		}
		protected override void m_mthHandleSubFormClosedWithYes(jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase p_frmSubForm)
		{
			// Closing an edit form with Yes reloads the whole session instead of patching one row.
			// This also recalculates folding, colours and date suppression, which depend on
			// neighbouring records.
			this.m_mthPerformSessionChanged (m_ObjCurrentEmrPatientSession,0) ;
		}
		protected override  void m_mthRemoveDataFromDataTable(int p_intRecordType,DateTime p_dtmCreateRecordTime)
		{
			// Removal also reloads everything, because a row's content depends on its neighbours;
			// the type and time arguments are not read.
			this.m_mthPerformSessionChanged (m_ObjCurrentEmrPatientSession,0) ;
		}

		protected override  void m_mthModifyRecord(int p_intRecordType,DateTime p_dtmCreateRecordTime)
		{
			// Opens the editing form on the record identified by its creation time, for the
			// current in-bed patient.
			jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase frm = this.m_frmGetRecordForm (p_intRecordType) ;
			frm.m_mthSetDiseaseTrackInfo ((jalmeDor.Emr.ValueObject.clsEmrInBedPatient_VO)m_ObjCurrentEmrPatient,p_dtmCreateRecordTime) ;
			this.m_mthShowSubForm (frm,p_intRecordType, true);
		}

		protected override  void m_mthClearPatientRecordInfo ()
		{
			// Empties the grid table and the temporary table, and resets the previous-date marker
			// through m_mthClearRecordInfo.
			m_dtgRecordDetail.CurrentRowIndex = 0 ;
			m_dtbRecords.Rows.Clear()  ;
			this.m_mthClearRecordInfo ();
			dtTempTable.Rows.Clear();
			// The headers and the custom names that the print tool reads are blanked so the next
			// patient shows no previous custom names until its records supply new ones.
			m_strCustomColumn1 = "";
			m_strCustomColumn2 = "";
			m_dtcCUSTOM1.HeaderText = "";
			m_dtcCUSTOM2.HeaderText = "";
		}
		private void mniAppend_Click(object sender, System.EventArgs e)
		{
			// Starts a new orthopedic record through the base form when the Append menu item is
			// clicked.
			this.m_mthAddNewRecord (((int)enmDiseaseTrackType.NurseSpecialOrthopedicsRecord));
		}
		protected override object[][] m_objGetRecordsValueArr (jalmeDor.Emr.ValueObject.clsTransDataInfo p_objTransDataInfo)
		{
			try
			{
				// Turns one record group into grid rows in two main steps. First, each record's
				// special text is split into pieces and stored in arrllist as {texts, xmls,
				// count}. Then each record not folded into the next one becomes one row per piece,
				// and the first of those rows also carries all observation values. dr collects the
				// rows, and intCurrentDetail indexes arrllist in step with the records. Any
				// exception is shown in a message box and null is returned.
				ArrayList dr = new ArrayList();
				ArrayList arrllist = new ArrayList();
				int intCurrentDetail = 0;
				int intDetailCount = 0;
				bool blnNeedContinue = false;
				bool IsIdenticalObject = false;
				object[] objDetail ;

				clsOrthopedicsNurseRecord_DataInfo tmpdata = new clsOrthopedicsNurseRecord_DataInfo();
				// The cast throws for any other data-info type; the catch turns that into a
				// message and a null result.
				tmpdata = (clsOrthopedicsNurseRecord_DataInfo)p_objTransDataInfo;
				// Null is returned only when both arrays are null. A group with details but no
				// records yields an empty array.
				if (tmpdata.m_objRecordArr==null)
				{
					if (tmpdata.m_objDetailArr==null)
					{
						return null;
					}
				}
				if (tmpdata.m_objRecordArr!=null)
				{
					if (tmpdata.m_objRecordArr.Length>0)
					{
						string objRight = "";
						string objDet = "";

						// Each record's SPECIAL text and its XML are split by m_mthSplitXmlByBytes
						// with 38 as the width, so entry i of arrllist belongs to record i.
						for(int i=0;i<tmpdata.m_objRecordArr.Length;i++)
						{
							objDetail = new object[3];

							objRight = ((clsOrthopedicsNurseRecord_VO)tmpdata.m_objRecordArr[i]).m_strSPECIAL_VCHR;
							objDet = ((clsOrthopedicsNurseRecord_VO)tmpdata.m_objRecordArr[i]).m_strSPECIAL_XML;
							// A record with a non-empty CUSTOM1 name sets both custom names and
							// headers, and the last such record in the group wins. A CUSTOM2 name
							// is taken only from records that also have a CUSTOM1 name.
							if (((clsOrthopedicsNurseRecord_VO)tmpdata.m_objRecordArr[i]).m_strCUSTOM1_NAME != "")
							{
								m_strCustomColumn1 = ((clsOrthopedicsNurseRecord_VO)tmpdata.m_objRecordArr[i]).m_strCUSTOM1_NAME;
								m_strCustomColumn2 = ((clsOrthopedicsNurseRecord_VO)tmpdata.m_objRecordArr[i]).m_strCUSTOM2_NAME;
								m_mthSetCustomColumnName();
							}
							string[] text;
							string[] img;
							jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(objRight,objDet, 38,out text,out img) ;
							objDetail[0]= text; 
							objDetail[1]= img;
							objDetail[2]=text.Length;

							arrllist.Add(objDetail);
						}
					}
				}
				if (tmpdata.m_objRecordArr!=null)
				{
					intDetailCount = tmpdata.m_objRecordArr.Length;
				}
				int i2 =0;
				int intRowsPerPage = 0;
				try
				{
					// System setting 3001 for the current hjalriria is read as an integer, and a
					// missing or non-numeric value falls back to 6. Below, this number is compared
					// with a gap measured in hours.
					intRowsPerPage = int.Parse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001",jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));//行数
				}
				catch
				{
					intRowsPerPage = 6;
				}
			 
				
				// objNext defaults to an empty record object, so the last record is compared
				// against that object; objPre stays null for the first record.
				clsOrthopedicsNurseRecord_VO objNext;//下一条数据
				for(int i=0;i<intDetailCount;i++)
				{
					blnNeedContinue = false;
					objDetail = new object[30];
					objCurrent = (clsOrthopedicsNurseRecord_VO)tmpdata.m_objRecordArr[i] ;

					//判读是本行上否需要合并
					objNext = new clsOrthopedicsNurseRecord_VO();
					if(i<intDetailCount-1)
					{
						objNext = (clsOrthopedicsNurseRecord_VO)tmpdata.m_objRecordArr[i+1];
					}
					clsOrthopedicsNurseRecord_VO objPre = null ;//前一条数据
					if (i>0)
					{
						objPre = (clsOrthopedicsNurseRecord_VO)tmpdata.m_objRecordArr[i-1];
					}

					// A record is folded into the next one and produces no rows of its own when
					// all of these hold: the next record has the same creation and open times, it
					// was modified by the user who created this one, and it was modified less than
					// intRowsPerPage hours later. With the fallback of 6, modify times of 08:00
					// and 13:30 give 5.5 hours, so this record is skipped; 08:00 and 14:30 give
					// 6.5 hours, so both are kept. intCurrentDetail still advances past the
					// skipped record's split entry, and IsIdenticalObject stays true for the next
					// record.
					if (objNext!=null) 
						if (objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate
							&& objNext.m_strModifyUserID.Trim()==objCurrent.m_strCreateUserID.Trim()
							&& objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate )
						{
							TimeSpan ts = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
							if (ts.TotalHours<intRowsPerPage)
							{
								IsIdenticalObject = true;
								intCurrentDetail ++;
								continue;
							}
						}

					// Key slots 0 to 3 and 29 are filled only for a record with a real creation
					// time; m_objGetRecordMainContent reads them back.
					if (objCurrent.m_dtmCreateDate!=DateTime.MinValue)
					{
						objDetail[0] = objCurrent.m_dtmRecordDate;
						objDetail[1] = (int)enmDiseaseTrackType.NurseSpecialOrthopedicsRecord ;
						objDetail[2] = objCurrent.m_dtmOpenDate;
						objDetail[3] = objCurrent.m_dtmModifyDate ;
						objDetail[29] = objCurrent.m_strCreateUserID;

						// Date text appears only when the day differs from the previously emitted
						// record, and time text only when the full timestamp differs. If the
						// previous record was at 14:00 and this one is at 18:00 on the same day,
						// only 18:00 shows; for a record at 08:00 on the next day, both show.
						if (objCurrent.m_dtmRecordDate.Date.ToString()!= m_dtmPreRecordDate.Date.ToString() )
						{
							objDetail[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd") ;
						}
						if (m_dtmPreRecordDate!=objCurrent.m_dtmRecordDate)
						{
							objDetail[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm") ;							
						}
					}

					// Each of the 21 value columns below follows one pattern. The cell text is the
					// current value. The DST XML stays an empty root unless the next record of the
					// same creation and open group holds a different value, in which case the
					// current value is marked with this record's modifier. The red rule is
					// described in the comment below.
					bool boolNeedModifyColor = false;
					//Conscious
					string text= objCurrent.m_strCONSCIOUS_RIGHT;
					string img = "<root />";
					if (objNext!=null&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strCONSCIOUS_RIGHT!=objCurrent.m_strCONSCIOUS_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					// The text turns red when the previous record in the same create/open group
					// had this field empty. When that previous record was folded into this one,
					// IsIdenticalObject keeps this from applying.
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strCONSCIOUS_RIGHT) 
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					// The colour flag is cleared right after use, so it cannot carry over to the
					// next column.
					clsDSTRichTextBoxValue objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					// Slots 6 to 26 follow the table's column order from CONSCIOUS to CUSTOM2.
					objDetail[6] = objView;


					//PUPILDIAMETER1
					text= objCurrent.m_strPUPILDIAMETER1_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strPUPILDIAMETER1_RIGHT!=objCurrent.m_strPUPILDIAMETER1_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strPUPILDIAMETER1_RIGHT)
						&& !IsIdenticalObject )  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[7] = objView;


					//PUPILDIAMETER2
					text= objCurrent.m_strPUPILDIAMETER2_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strPUPILDIAMETER2_RIGHT!=objCurrent.m_strPUPILDIAMETER2_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strPUPILDIAMETER2_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[8] = objView;


					//PUPILLIGHT1
					text= objCurrent.m_strPUPILLIGHT1_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strPUPILLIGHT1_RIGHT!=objCurrent.m_strPUPILLIGHT1_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strPUPILLIGHT1_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[9] = objView;


					//PUPILLIGHT2
					text= objCurrent.m_strPUPILLIGHT2_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate  &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strPUPILLIGHT2_RIGHT!=objCurrent.m_strPUPILLIGHT2_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strPUPILLIGHT2_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[10] = objView;


					//TEMPERATURE
					text= objCurrent.m_strTEMPERATURE_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strTEMPERATURE_RIGHT!=objCurrent.m_strTEMPERATURE_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strTEMPERATURE_RIGHT)
						&& !IsIdenticalObject )  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[11] = objView;


					//PULSE
					text= objCurrent.m_strPULSE_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strPULSE_RIGHT!=objCurrent.m_strPULSE_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strPULSE_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[12] = objView;


					//BREATHING
					text= objCurrent.m_strBREATHING_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strBREATHING_RIGHT!=objCurrent.m_strBREATHING_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strBREATHING_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[13] = objView;


					//BLOODPRESS
					text= objCurrent.m_strBLOODPRESS_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strBLOODPRESS_RIGHT!=objCurrent.m_strBLOODPRESS_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strBLOODPRESS_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[14] = objView;


					//BLOODOXYGEN
					text= objCurrent.m_strBLOODOXYGEN_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strBLOODOXYGEN_RIGHT!=objCurrent.m_strBLOODOXYGEN_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strBLOODOXYGEN_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[15] = objView;


					//PAIN
					text= objCurrent.m_strPAIN_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strPAIN_RIGHT!=objCurrent.m_strPAIN_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strPAIN_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strPAIN_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[16] = objView;


					//WOUNDDRESS
					text= objCurrent.m_strWOUNDDRESS_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strWOUNDDRESS_RIGHT!=objCurrent.m_strWOUNDDRESS_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strWOUNDDRESS_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[17] = objView;


					//LIMBCOLOR
					text= objCurrent.m_strLIMBCOLOR_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate&&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strLIMBCOLOR_RIGHT!=objCurrent.m_strLIMBCOLOR_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strLIMBCOLOR_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strLIMBCOLOR_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[18] = objView;


					//LIMBFEEL
					text= objCurrent.m_strLIMBFEEL_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strLIMBFEEL_RIGHT!=objCurrent.m_strLIMBFEEL_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strLIMBFEEL_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strLIMBFEEL_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[19] = objView;


					//LIMBSWELL
					text= objCurrent.m_strLIMBSWELL_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strLIMBSWELL_RIGHT!=objCurrent.m_strLIMBSWELL_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strLIMBSWELL_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strLIMBSWELL_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[20] = objView;


					//CASTIMMOBILIZATION
					text= objCurrent.m_strCASTIMMOBILIZATION_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strCASTIMMOBILIZATION_RIGHT!=objCurrent.m_strCASTIMMOBILIZATION_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strCASTIMMOBILIZATION_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strCASTIMMOBILIZATION_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[21] = objView;


					//TRACTION
					text= objCurrent.m_strTRACTION_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strTRACTION_RIGHT!=objCurrent.m_strTRACTION_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strTRACTION_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strTRACTION_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[22] = objView;


					//POSTURE
					text= objCurrent.m_strPOSTURE_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strPOSTURE_RIGHT!=objCurrent.m_strPOSTURE_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strPOSTURE_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strPOSTURE_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[23] = objView;


					//TUBE
					text= objCurrent.m_strTUBE_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strTUBE_RIGHT!=objCurrent.m_strTUBE_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strTUBE_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strTUBE_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[24] = objView;


					//CUSTOM1
					text= objCurrent.m_strCUSTOM1_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strCUSTOM1_RIGHT!=objCurrent.m_strCUSTOM1_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate 
						&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strCUSTOM1_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					// CUSTOM1 and CUSTOM2 values land in slots 25 and 26, under whatever headers
					// the group set.
					objDetail[25] = objView;


					//CUSTOM2
					text= objCurrent.m_strCUSTOM2_RIGHT;
					img = "<root />";
					if ((objNext!=null)&&objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate &&objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& objNext.m_strCUSTOM2_RIGHT!=objCurrent.m_strCUSTOM2_RIGHT)
					{
						img = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPre!=null&&objPre.m_dtmCreateDate==objCurrent.m_dtmCreateDate&&objPre.m_dtmOpenDate==objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objPre.m_strCUSTOM2_RIGHT)
						&& !IsIdenticalObject)  
					{
						boolNeedModifyColor = true;
					}
					objView = new clsDSTRichTextBoxValue();
					objView.m_strText = text;
					objView.m_strDSTXml = img;
					if (boolNeedModifyColor)
					{
						objView.m_clrTextColor = Color.Red;
						boolNeedModifyColor = false;
					}
					objDetail[26] = objView;

					// The break makes this loop run at most once per record, emitting one row per
					// special-text piece of the current split entry. The first row keeps all
					// values built above, plus the first signer's last name in slot 28. Each later
					// row is a fresh array holding only its piece in slot 27, so the long text
					// continues down the grid beneath the record. For example, a text split into
					// three pieces gives three rows, with date, time and values only in the first.
					while( (arrllist!=null) && (intCurrentDetail<arrllist.Count))
					{
						for(int i3 = 0;i3<((string[])((object[])arrllist[intCurrentDetail])[0]).Length;i3++)
						{
							sign = sign+1;
							if (sign==1 && ((clsTrackRecordContent)objCurrent).objSignerArr != null && ((clsTrackRecordContent)objCurrent).objSignerArr.Length > 0)
							{
								text = (((clsTrackRecordContent)objCurrent).objSignerArr[0].objEmployee).m_strLASTNAME_VCHR;
								objDetail[28] = text; 
							}
							if( i3<((string[])((object[])arrllist[intCurrentDetail])[0]).Length)
							{
								text =((string[])((object[])arrllist[intCurrentDetail])[0])[i3];
								img = ((string[])((object[])arrllist[intCurrentDetail])[1])[i3];
								objView = new clsDSTRichTextBoxValue();
								objView.m_strText = text;
								objView.m_strDSTXml = img;
								objDetail[27] = objView;
							}
							dr.Add(objDetail);
							objDetail = new object[30];
						}
						// After the record is emitted, sign is reset and its record time becomes
						// the reference for date and time suppression. blnNeedContinue skips the
						// signer-only branch below.
						sign = 0;
						m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
						intCurrentDetail ++;
						blnNeedContinue = true;
						break;
					}
					// This branch runs only when no split entry remains for this record. It adds
					// one row per signer, with the first signer's last name in the first row; a
					// record with no signers adds no row.
					if (!blnNeedContinue&&intCurrentDetail==arrllist.Count)
					{
						if (objCurrent.m_dtmRecordDate.Date.ToString()== m_dtmPreRecordDate.Date.ToString() )
						{
							objDetail[4] = null;
						}
							
						for(int j=0;j<(((clsTrackRecordContent)objCurrent).objSignerArr == null?0:((clsTrackRecordContent)objCurrent).objSignerArr.Length);j++)
						{
							if (((clsTrackRecordContent)objCurrent).objSignerArr !=null)
							{
								sign = sign+1;
								if (sign==1)
								{
									text = (((clsTrackRecordContent)objCurrent).objSignerArr[0].objEmployee).m_strLASTNAME_VCHR;
									objDetail[28] = text; 
								}
							}
							dr.Add(objDetail);
							objDetail = new object[30];
						}
						m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
						sign = 0;
					}
					// It is cleared after any record that was not folded, so the red-colour
					// suppression applies only to the record that follows a folded one.
					IsIdenticalObject = false;
				}

				
				object[] objOtherDetail;
				// Each pass of the main loop advances intCurrentDetail by one, so when every
				// record produced one split entry, no entry is left here. Any remaining entries
				// are walked piece by piece with m_mthSetOtherDetail, taking the date and time
				// from the last record held in objCurrent.
				while ((arrllist!=null)&&(intCurrentDetail < arrllist.Count&&arrllist.Count>0))
				{
					if (i2<((string[])((object[])arrllist[intCurrentDetail])[0]).Length)
					{
						for (int i5=i2;i5<((string[])((object[])arrllist[intCurrentDetail])[0]).Length;i5++)
						{
							objOtherDetail = new object[30];
							this.m_mthSetOtherDetail(((object[])arrllist[intCurrentDetail]),intCurrentDetail,i5,null,out objOtherDetail);
							if (i5==0)
							{
								if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
								{
									objOtherDetail[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd") ;
								}
								objOtherDetail[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm") ;
							}
						}
						m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
						intCurrentDetail++;
						i2 = 0;
					}
				}
				// Copies the collected rows into the jagged array the base form expects; an empty
				// dr gives an empty array, not null.
				object[][] arrDetail = new object[dr.Count][] ;
				for(int i4=0;i4<dr.Count;i4++)
				{
					arrDetail[i4] = (object[])dr[i4];
				}
				return arrDetail;
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message);
				return null ;
			}
		}
		private void m_mthSetOtherDetail(object[] objDetail,int intCurrentDetail,int intRowOfCurrentDetail,clsOrthopedicsNurseRecord_VO objCurrent ,out object[] objOtherDetail)
		{
			// Builds a fresh 30-slot row holding only piece intRowOfCurrentDetail of a split
			// entry, placed in slot 27 (SPECIAL).
			objOtherDetail = new object[30];

			string text = ((string[])objDetail[0])[intRowOfCurrentDetail];
			string img = ((string[])objDetail[1])[intRowOfCurrentDetail];
			
			clsDSTRichTextBoxValue objView = new clsDSTRichTextBoxValue();
			objView.m_strText = text;
			objView.m_strDSTXml = img;
			objOtherDetail[27] = objView;
  	}
		private void m_dtgRecordDetail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (m_ObjCurrentEmrPatient == null)
			{
				return ;
			}
			//设置自定义列名
			if(e.Button == MouseButtons.Left && e.Clicks == 2)
			{
				System.Windows.Forms.DataGrid.HitTestInfo hitTest = this.m_dtgRecordDetail.HitTest(e.X, e.Y);

				// Positions 21 and 22 in the column-style order are CUSTOM1 and CUSTOM2. A
				// double-click on either column opens the naming dialog.
				if (hitTest.Column == 21 || hitTest.Column == 22)
				{
					m_strTempColumnName = "";
					m_mthSetCustomColumn(hitTest.Column);
				}
			}
		}
		/// <summary>
		/// 设置自定义列名
		/// </summary>
		/// <param name="p_intColumn">列</param>
		private void m_mthSetCustomColumn(int p_intColumn)
		{
			// The current header, with its line breaks removed, is offered as the starting name in
			// the dialog.
			string columnName = this.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n","");
			jalmeDor.Emr.Base.Gui.frmSetCustomDataGridColumn f = new jalmeDor.Emr.Base.Gui.frmSetCustomDataGridColumn(columnName);
			m_strTempColumnName = "";
			// Only a Yes result saves; any other result leaves the name and header unchanged. A
			// Yes with an empty name saves an empty name and shows an empty header.
			if (f.ShowDialog() == DialogResult.Yes)
			{
				m_strTempColumnName = f.m_StrSetName;
			}
			else
			{
				return;
			}
			//保存到数据库
			if (p_intColumn == 21)
			{
				// m_mthSaveColumnNameToDB rebuilds the held name through ref, so the header shows
				// the same wrapped form that was saved.
				m_mthSaveColumnNameToDB("CUSTOM1_NAME",ref m_strCustomColumn1);
				this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
			}
			if (p_intColumn == 22)
			{
				m_mthSaveColumnNameToDB("CUSTOM2_NAME",ref m_strCustomColumn2);
				this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
			}

		}
		/// <summary>
		/// 保存自定义的列名到数据库
		/// </summary>
		/// <param name="p_strColumnIndex">在数据库里的列名</param>
		/// <param name="p_strColumnName">列名</param>
		private void m_mthSaveColumnNameToDB(string p_strColumnIndex,ref string p_strColumnName)
		{
			// The name is wrapped for a narrow header. A name of four to six characters stays on
			// one line. Longer names are cut into three-character lines until at most six
			// characters remain for the last line: ABCDEFGHIJ becomes ABC, DEF, GHIJ. Names of one
			// to three characters get a line break before each character, so AB becomes
			// \r\nA\r\nB. An empty name is saved as empty.
			p_strColumnName = "";
			global::Emr.Nurse.Special.Gui.Inf_clsOrthopedicsNurseRecord_Service_Modify pro = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Emr.Nurse.Special.Gui.Inf_clsOrthopedicsNurseRecord_Service_Modify>();
			if (m_strTempColumnName != "")
			{
				//设置显示列表时的列名
				int Lenth = m_strTempColumnName.Length;
				if (Lenth>3)
				{
					while (m_strTempColumnName.Substring(3).Length>3)
					{
						p_strColumnName = p_strColumnName + m_strTempColumnName.Substring(0,3) + "\r\n";
						m_strTempColumnName = m_strTempColumnName.Substring(3);
					}
					p_strColumnName = p_strColumnName + m_strTempColumnName;
				}
				else
				{
					for(int i=0;i<Lenth;i++)
					{
						p_strColumnName = p_strColumnName + "\r\n" + m_strTempColumnName.Substring(i,1);						
					} 
				}
			}
			// The name is saved with its line breaks against the hjalriria and the current
			// patient's register ID, so custom names belong to one registration. MouseDown has
			// already returned when there is no current patient.
			pro.m_lngSetCustomColumnName(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,((clsEmrPatientBaseInfo_VO)m_ObjCurrentEmrPatient).m_strREGISTERID_CHR,p_strColumnIndex,p_strColumnName);
		}
		/// <summary>
		/// 设置自定义列名到datagrid
		/// </summary>
		private void m_mthSetCustomColumnName()
		{
			// Copies both held names to the headers; it is called while records are being loaded.
			this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
			this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
		}

		protected override void m_mthPerformSessionChanged (jalmeDor.Emr.ValueObject.clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
		{
			try
			{
				// The grid is cleared first. The session's in-date, HIS ID and register ID are
				// then copied onto the current patient, because later steps read them from there:
				// the blank lookup, m_objGetRecordMainContent and the custom-name save.
				if (m_dtgRecordDetail != null)
				{
					m_mthClearPatientRecordInfo ()  ;
				}

				if (p_objSelectedSession== null || m_ObjCurrentEmrPatient == null )
					return ;
				this.m_mthOnlySetPatientInfo (m_ObjCurrentEmrPatient) ;
				((clsEmrInBedPatient_VO)m_ObjCurrentEmrPatient).m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate ;
				((clsEmrInBedPatient_VO)m_ObjCurrentEmrPatient).m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId ;
				((clsEmrInBedPatient_VO)m_ObjCurrentEmrPatient).m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate ;
				((clsEmrPatientBaseInfo_VO)m_ObjCurrentEmrPatient).m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId ;
				this.m_mthIsReadOnly();
            
				// An archived record that the user may not read stops the load here and leaves the
				// grid empty.
				if (!this.m_blnCanShowRecordContent())
				{
					jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限") ;
					return ;
				}

				jalmeDor.Emr.ValueObject.clsTransDataInfo[] objTransDataInfoArr ;
				long lngRes = this.m_objRecordsDomain .m_lngGetTransDataInfoArr (p_objSelectedSession.m_strRegisterId,out objTransDataInfoArr) ;
				// A failed fetch or missing data leaves the grid empty and skips the automatic new
				// record.
				if (lngRes<=0 || objTransDataInfoArr == null)
					return ;
				// The groups go through m_mthSortTransData before conversion. Their order matters
				// because m_dtmPreRecordDate carries over from one group to the next.
				m_mthSortTransData (ref objTransDataInfoArr) ;

				System.Data.DataTable dtBlankInfo;
				clsDiseaseTrackAddBlankDomain objDiseaseTrackAddBlankDomain= new clsDiseaseTrackAddBlankDomain();
				objDiseaseTrackAddBlankDomain.m_lngGetBlankRecordContent(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR,out dtBlankInfo);

				for(int i=0;i<objTransDataInfoArr.Length;i++)
				{
					// If a group's open time, compared to the second, equals a blank entry's
					// opendate, placeholder rows are inserted before the group's own rows. The
					// first is marked with type 100 and holds the blank entry's third field in the
					// OpenDate slot; empty rows follow until drBlank[3] rows have been added. A
					// value of 4 adds the marked row plus 3 empty ones. Only the first matching
					// blank entry is used.
					if (dtBlankInfo!=null && dtBlankInfo.Rows.Count>0)
					{
						foreach (System.Data.DataRow drBlank in dtBlankInfo.Rows)
						{
							if (objTransDataInfoArr[i].m_objRecordContent!=null)
							{
								if (objTransDataInfoArr[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(drBlank["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
								{
									object[] objDetailBlank = new object[5] ;
									objDetailBlank[1] = 100 ;
									objDetailBlank[2] = drBlank[2].ToString() ;
									this.m_dtbRecords.Rows.Add (objDetailBlank) ;
									for (int j=0;j< int.Parse(drBlank[3].ToString())-1;j++)
									{
										this.m_dtbRecords.Rows.Add(new object[]{}) ;
									}
									break ;
								}
							}
						}
					}
					if (i==0)
					{
						clsOrthopedicsNurseRecord_DataInfo tmpdata = (clsOrthopedicsNurseRecord_DataInfo)objTransDataInfoArr[0];
						if (tmpdata!=null)
						{
							if (tmpdata.m_objRecordArr != null)
							{
								clsOrthopedicsNurseRecord_VO objtmp = tmpdata.m_objRecordArr[0];
							}
						}
					}
					// Each group's rows are appended with LoadDataRow, with changes accepted.
					// BeginLoadData and EndLoadData bracket the bulk load, and the grid then
					// scrolls to the last row.
					object[][] objValueArr2 = m_objGetRecordsValueArr(objTransDataInfoArr[i]);
					if (objValueArr2!=null)
					{
						m_dtbRecords.BeginLoadData();
						for (int j=0;j< objValueArr2.Length;j++)
						{
							m_dtbRecords.LoadDataRow (objValueArr2[j], true) ;
						}
						m_dtbRecords.EndLoadData();
						m_dtgRecordDetail.EnsureVisible(m_dtbRecords.Rows.Count-1);
					}
				}
				// An empty sheet gets a new record started automatically, unless
				// m_blnIfNewDeletedRecord is set.
				if ( m_dtbRecords .Rows.Count == 0 && !m_blnIfNewDeletedRecord)
				{
					this.m_mthAutoAddNewRecord();
				}
			}
			catch(Exception exp)
			{
				// Any failure during the reload is shown with its stack trace, and rows already
				// loaded stay in the grid.
				MessageBox.Show(exp.Message + "\r\n" + exp.StackTrace);
			}
		}

		/// <summary>
		/// 打印记录
		/// </summary>
		protected override void m_mthStartPrint()
		{
			try
			{
				// The sheet prints landscape. A missing printer is detected by the exception text
				// and reported with a short message, and other errors are shown with their own
				// text. Printing is handed to the base in every case.
				if (m_pdcPrintDocument.DefaultPageSettings == null)
				{
					m_pdcPrintDocument.DefaultPageSettings = new System.Drawing.Printing.PageSettings() ;
				}
				m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
			}
			catch(Exception exp)
			{
				if (exp.Message.IndexOf("No Printers installed")>=0)
				{
					clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！") ;
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(exp.Message) ;
				}
			}
			base.m_mthStartPrint ();
		}

		protected override jalmeDor.Emr.Base.Gui.infPrintRecord m_objGetPrintTool ()
		{
			// The print tool receives the custom names as held now, including their inserted line
			// breaks.
			string strCustomerColumn1 = this.m_strCustomColumn1;
			string strCustomerColumn2 = this.m_strCustomColumn2;
			return new  clsOrthopedicsNurseRecord_PrintTool (strCustomerColumn1,strCustomerColumn2 );
		}

		private void m_dtgRecordDetail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
        
		private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// Selecting the row of the current cell highlights the whole row each time the cell
			// focus moves.
			m_dtgRecordDetail.Select (m_dtgRecordDetail.CurrentCell.RowNumber)  ;
		}
	}
}
