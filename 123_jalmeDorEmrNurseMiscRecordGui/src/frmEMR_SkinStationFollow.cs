/*
 * Shows a nurse's skin-condition follow-up chart as a grid. Its columns hold date, time,
 * pressure-sore site, normal, redness, blister and broken-skin sizes, remark and signer. The class
 * fills hooks of frmRecordsBase: m_mthInitDataTable defines a fourteen-column table,
 * m_mthGetTransDataInfoArr fetches stored data through the records domain, and
 * m_objGetRecordsValueArr turns each stored revision into one row array whose positions match that
 * column order. m_dtmPreRecordDate carries the last emitted row's record date between rows so the
 * day text appears once per day, and m_mthClearRecordInfo resets it. Adding or modifying opens
 * frmEMR_SkinStationFollowCon, and after a save or removal the whole patient session is reloaded.
 */
namespace jalmeDor.Emr.Nurse.MiscRecord.Gui
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;


	using jalmeDor;
	using jalmeDor.Emr.Base.Gui;
	using jalmeDor.Emr.ValueObject;
	using jalmeDor.Emr.Control;
	using Emr.Base.Gui;
	using jalmeDor.Base.Control;

	using System.Data;

	/// <summary>
	/// Record-list form for the skin follow-up chart; the grid, the bound table, the patient panel
	/// and the print document come from frmRecordsBase.
	/// </summary>
	public class frmEMR_SkinStationFollow : frmRecordsBase
	{
		#region Windows 窗体设计器生成的代码

		private IContainer components = null;

		/// <summary>
		/// Disposes the designer container when disposing is true, then lets the base form release
		/// its own resources.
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

		/// <summary>
		/// The order of the AddRange call sets the on-screen column order, which differs from the
		/// table's column order; each style finds its data by MappingName, not by position.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_dtcRecordDate_chr = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_dtcTime_chr = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_dtcResult_chr = new cltDataGridDSTRichTextBox();
			this.m_dtcSign_chr = new cltDataGridDSTRichTextBox();
			this.m_dtcRemark_chr = new cltDataGridDSTRichTextBox();
			this.m_dtcFormal_chr = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcFahong_chr = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcShuipao_chr = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcPoshuen_chr = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).BeginInit();
			this.m_pnlNewBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgtsStyles
			// 
			this.dgtsStyles.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																										  this.m_dtcRecordDate_chr,
																										  this.m_dtcTime_chr,
																										  this.m_dtcResult_chr,
																										  this.m_dtcFormal_chr,
																										  this.m_dtcFahong_chr,
																										  this.m_dtcShuipao_chr,
																										  this.m_dtcPoshuen_chr,
																										  this.m_dtcRemark_chr,
																										  this.m_dtcSign_chr});
			this.dgtsStyles.RowHeaderWidth = 15;
			// 
			// m_dtgRecordDetail
			// 
			this.m_dtgRecordDetail.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
			this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dtgRecordDetail.CaptionBackColor = System.Drawing.SystemColors.ActiveCaption;
			this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
			this.m_dtgRecordDetail.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(52)), ((System.Byte)(102)), ((System.Byte)(153)));
			this.m_dtgRecordDetail.HeaderForeColor = System.Drawing.SystemColors.Window;
			this.m_dtgRecordDetail.Location = new System.Drawing.Point(8, 73);
			this.m_dtgRecordDetail.Size = new System.Drawing.Size(804, 526);
			// 
			// mniAppend
			// 
			this.mniAppend.Click += new System.EventHandler(this.mniAppend_Click);
			// 
			// chkModifyWithoutMatk
			// 
			this.chkModifyWithoutMatk.Location = new System.Drawing.Point(46, 33);
			this.chkModifyWithoutMatk.Size = new System.Drawing.Size(103, 28);
			// 
			// m_cmdModifyPatientInfo
			// 
			this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(728, 36);
			// 
			// m_pnlNewBase
			// 
			this.m_pnlNewBase.Size = new System.Drawing.Size(802, 60);
			this.m_pnlNewBase.Visible = true;
			// 
			// m_ctlEmrPatientInfo
			// 
			this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
			this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
			this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
			this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(800, 29);
			// 
			// m_dtcRecordDate_chr
			// 
			this.m_dtcRecordDate_chr.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_dtcRecordDate_chr.Format = "";
			this.m_dtcRecordDate_chr.FormatInfo = null;
			this.m_dtcRecordDate_chr.MappingName = "RecordDate_Day";
			this.m_dtcRecordDate_chr.Width = 85;
			// 
			// m_dtcTime_chr
			// 
			this.m_dtcTime_chr.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_dtcTime_chr.Format = "";
			this.m_dtcTime_chr.FormatInfo = null;
			this.m_dtcTime_chr.MappingName = "Time_chr";
			this.m_dtcTime_chr.Width = 70;
			// 
			// m_dtcResult_chr
			// 
			this.m_dtcResult_chr.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_dtcResult_chr.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcResult_chr.m_BlnGobleSet = true;
			this.m_dtcResult_chr.m_BlnUnderLineDST = false;
			this.m_dtcResult_chr.MappingName = "Result_chr";
			this.m_dtcResult_chr.Width = 100;
			// 
			// m_dtcSign_chr
			// 
			this.m_dtcSign_chr.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_dtcSign_chr.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcSign_chr.m_BlnGobleSet = true;
			this.m_dtcSign_chr.m_BlnUnderLineDST = false;
			this.m_dtcSign_chr.MappingName = "Sign_chr";
			this.m_dtcSign_chr.Width = 100;
			// 
			// m_dtcRemark_chr
			// 
			this.m_dtcRemark_chr.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_dtcRemark_chr.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcRemark_chr.m_BlnGobleSet = true;
			this.m_dtcRemark_chr.m_BlnUnderLineDST = false;
			this.m_dtcRemark_chr.MappingName = "Remark_chr";
			this.m_dtcRemark_chr.Width = 170;
			// 
			// m_dtcFormal_chr
			// 
			this.m_dtcFormal_chr.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_dtcFormal_chr.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcFormal_chr.m_BlnGobleSet = true;
			this.m_dtcFormal_chr.m_BlnUnderLineDST = false;
			this.m_dtcFormal_chr.MappingName = "Formal_chr";
			this.m_dtcFormal_chr.Width = 60;
			// 
			// m_dtcFahong_chr
			// 
			this.m_dtcFahong_chr.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_dtcFahong_chr.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcFahong_chr.m_BlnGobleSet = true;
			this.m_dtcFahong_chr.m_BlnUnderLineDST = false;
			this.m_dtcFahong_chr.MappingName = "Fahong_chr";
			this.m_dtcFahong_chr.Width = 60;
			// 
			// m_dtcShuipao_chr
			// 
			this.m_dtcShuipao_chr.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_dtcShuipao_chr.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcShuipao_chr.m_BlnGobleSet = true;
			this.m_dtcShuipao_chr.m_BlnUnderLineDST = false;
			this.m_dtcShuipao_chr.MappingName = "Shuipao_chr";
			this.m_dtcShuipao_chr.Width = 60;
			// 
			// m_dtcPoshuen_chr
			// 
			this.m_dtcPoshuen_chr.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_dtcPoshuen_chr.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_dtcPoshuen_chr.m_BlnGobleSet = true;
			this.m_dtcPoshuen_chr.m_BlnUnderLineDST = false;
			this.m_dtcPoshuen_chr.MappingName = "Poshuen_chr";
			this.m_dtcPoshuen_chr.Width = 60;
			// 
			// frmEMR_SkinStationFollow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(820, 632);
			this.Name = "frmEMR_SkinStationFollow";
			this.Text = "皮肤情况跟踪表";
			((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
			this.m_pnlNewBase.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		

		/// <summary>
		/// Column styles whose MappingName values must match the column names created in
		/// m_mthInitDataTable, or the column shows nothing.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn m_dtcRecordDate_chr;
		private System.Windows.Forms.DataGridTextBoxColumn m_dtcTime_chr;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcResult_chr;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcSign_chr;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcRemark_chr;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcFormal_chr;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcFahong_chr;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcShuipao_chr;
		private jalmeDor.Emr.Control.cltDataGridDSTRichTextBox m_dtcPoshuen_chr;
		/// <summary>
		/// Record date of the last row emitted by m_objGetRecordsValueArr; DateTime.MinValue after
		/// a clear, so the first loaded row always shows its day.
		/// </summary>
		private DateTime m_dtmPreRecordDate;

		private string m_strCurrentOpenDate = "";
		private string m_strCreateUserID = "";

		#region override abstract property

		/// <summary>
		/// When no record is selected this shows a prompt and returns an empty string, so callers
		/// must treat an empty result as nothing selected.
		/// </summary>
		protected override string m_StrCurrentOpenDate
		{
			get
			{
				if (m_strCurrentOpenDate == "")
				{
					clsEmrPublicMethod.ShowInformationMessageBox("请先选择记录");
					return "";
				}

				return m_strCurrentOpenDate;
			}
		}

		#endregion

		protected override frmHRPBaseForm.enmApproveType m_EnmAppType
		{
			get
			{
				return frmHRPBaseForm.enmApproveType.Nurse;
			}
		}

		/// <summary>
		/// Returns the stored creator ID as the recorder for approval checks.
		/// </summary>
		protected override string m_StrRecorder_ID
		{
			get
			{
				return m_strCreateUserID;
			}
		}

		public frmEMR_SkinStationFollow()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

		}

		/// <summary>
		/// Starts a new record of the skin follow-up track type through the base form's add flow.
		/// </summary>
		private void mniAppend_Click(object sender, System.EventArgs e)
		{
			enmPrivilegeSF PrivilegeCurrent = ((enmPrivilegeSF)Enum.Parse(typeof(enmPrivilegeSF),this.GetType().Name.ToString()));
			this.m_mthAddNewRecord((Int32)enmDiseaseTrackType.SkinStationFollow);
		}

		/// <summary>
		/// The order of Columns.Add here defines the positions used by m_objGetRecordsValueArr: 0
		/// RecordDate, 1 RecordType, 2 OpenDate, 3 ModifyDate, 4 RecordDate_Day, 5 Time_chr, 6
		/// Result_chr, 7 Sign_chr, 8 CreateUserID, 9 Remark_chr, 10 Formal_chr, 11 Fahong_chr, 12
		/// Shuipao_chr, 13 Poshuen_chr. Adding or reordering a column means changing those indices
		/// too.
		/// </summary>
		protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
		{
			p_dtbRecordTable.Columns.Add("RecordDate");
			DataColumn newDataColumn = new DataColumn("RecordType",typeof(Int32));
			p_dtbRecordTable.Columns.Add(newDataColumn);
			p_dtbRecordTable.Columns.Add("OpenDate");
			p_dtbRecordTable.Columns.Add("ModifyDate");
			
			// An empty default makes rows that skip the day or time still show blank text instead
			// of a null cell.
			DataColumn column = p_dtbRecordTable.Columns.Add("RecordDate_Day");
			column.DefaultValue = "";
			
			column = p_dtbRecordTable.Columns.Add("Time_chr");
			column.DefaultValue = "";
			p_dtbRecordTable.Columns.Add("Result_chr",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("Sign_chr",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CreateUserID");

			p_dtbRecordTable.Columns.Add("Remark_chr",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("Formal_chr",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("Fahong_chr",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("Shuipao_chr",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("Poshuen_chr",typeof(clsDSTRichTextBoxValue));


			//绑定控件
			m_mthSetControl(m_dtcRecordDate_chr);
			m_mthSetControl(m_dtcTime_chr);
			m_mthSetControl(m_dtcResult_chr);
			m_mthSetControl(m_dtcFormal_chr);
			m_mthSetControl(m_dtcPoshuen_chr);
			m_mthSetControl(m_dtcFahong_chr);
			m_mthSetControl(m_dtcShuipao_chr);
			m_mthSetControl(m_dtcRemark_chr);
			m_mthSetControl(m_dtcSign_chr);


			// The leading line breaks push every header label down, so short and two-line headers
			// end up bottom-aligned.
			m_dtcRecordDate_chr.HeaderText = "\r\n\r\n\r\n监测日期";
			m_dtcTime_chr.HeaderText = "\r\n\r\n\r\n监测时间";
			m_dtcResult_chr.HeaderText = "\r\n\r\n\r\n压疮部位";
			m_dtcFormal_chr.HeaderText = "\r\n\r\n\r\n正常";
			m_dtcFahong_chr.HeaderText = "\r\n\r\n\r\n发红\r\n(cm)";
			m_dtcShuipao_chr.HeaderText = "\r\n\r\n\r\n水泡\r\n(cm)";
			m_dtcPoshuen_chr.HeaderText = "\r\n\r\n\r\n破损\r\n(cm)";

			m_dtcRemark_chr.HeaderText = "\r\n\r\n\r\n备注";
			m_dtcSign_chr.HeaderText = "\r\n\r\n\r\n执行签名";
		}		

		/// <summary>
		/// Resetting m_dtmPreRecordDate makes the next load show the day on its first row; the row
		/// index is moved to zero before the rows are removed.
		/// </summary>
		protected override void m_mthClearRecordInfo()
		{
			m_dtmPreRecordDate = DateTime.MinValue;
			m_dtgRecordDetail.CurrentRowIndex = 0;
			m_dtbRecords.Rows.Clear();
		}

		/// <summary>
		/// Wraps a value in revision-mark XML carrying the modifier's ID and name, drawn black on
		/// white.
		/// </summary>
		private string m_strGetDSTTextXML(string p_strText,string p_strModifyUserID,string p_strModifyUserName)
		{
			return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText,p_strModifyUserID,p_strModifyUserName,System.Drawing.Color.Black,System.Drawing.Color.White);
		}

		#region iRecordsType
		protected override clsRecordsDomain m_objGetRecordsDomain()
		{
			return new clsRecordsDomain(enmRecordsType.SkinStationFollow);
		}
		/// <summary>
		/// Falls back to a skin follow-up value for any record type. It reads positions 2, 3 and 8
		/// of the grid row, which are OpenDate, ModifyDate and CreateUserID; these columns were
		/// added without a type, so they hold text and are parsed back into dates.
		/// </summary>
		protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType,object[] p_objDataArr)
		{
			clsTrackRecordContent clsFillLogValue = null;
			enmDiseaseTrackType p_intRecordDisplayType = (enmDiseaseTrackType) (p_intRecordType);

			//护理行为和医嘱项目
			switch (p_intRecordDisplayType)
			{
				case enmDiseaseTrackType.SkinStationFollow:
					clsFillLogValue = new clsEMR_SkinStationFollowValue();
					break;

				default:
					break;
			}

			if (clsFillLogValue == null)
				clsFillLogValue = new clsEMR_SkinStationFollowValue();

			//先写入病人数据
			if (m_ObjCurrentEmrPatient != null)
				clsFillLogValue.m_strInPatientID = m_ObjCurrentEmrPatient.m_strHISInPatientID;
			else
			{
				// Without a current patient no content object is built, and the caller receives
				// null.
				clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
				return null;
			}

			int intIndex = m_dtgRecordDetail.CurrentCell.RowNumber;
			clsFillLogValue.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmHISInDate;
			clsFillLogValue.m_dtmCreateDate = DateTime.Parse((string)(p_objDataArr[2]));
			clsFillLogValue.m_dtmModifyDate = DateTime.Parse((string)(p_objDataArr[3]));
			clsFillLogValue.m_strCreateUserID = (string)(p_objDataArr[8]);

			if (m_ObjCurrentEmrPatient != null)
				clsFillLogValue.m_strRegisterID = m_ObjCurrentEmrPatient.m_strREGISTERID_CHR;

			return clsFillLogValue;
		}

		/// <summary>
		/// Only the skin follow-up track type has an editing form; any other type yields null.
		/// </summary>
		protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
		{
			enmDiseaseTrackType p_intRecordDisplayType = (enmDiseaseTrackType) (p_intRecordType);

			//护理行为和医嘱项目
			switch (p_intRecordDisplayType)
			{
				case enmDiseaseTrackType.SkinStationFollow:
					return new frmEMR_SkinStationFollowCon();

				default:
					return null;
			}
		}

		/// <summary>
		/// Rather than patching the table, the whole session is reloaded, so the new or changed row
		/// shows up in the same form the loader gives it.
		/// </summary>
		protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
		{
			m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession,0);
		}

		/// <summary>
		/// The record type and create time are not used; a full reload removes the deleted row.
		/// </summary>
		protected override void m_mthRemoveDataFromDataTable(int p_intRecordType,System.DateTime p_dtmCreateRecordTime)
		{
			m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession,0);
		}

		/// <summary>
		/// Opens the editing form for the chosen type, loads the patient and the record identified
		/// by its create time, and shows the form in modify mode.
		/// </summary>
		protected override void m_mthModifyRecord(int p_intRecordType,System.DateTime p_dtmCreateRecordTime)
		{
			enmPrivilegeSF PrivilegeCurrent = ((enmPrivilegeSF)Enum.Parse(typeof(enmPrivilegeSF),this.GetType().Name.ToString()));
			
			frmDiseaseTrackBase m_frmRecords = m_frmGetRecordForm(p_intRecordType);
			m_frmRecords.m_mthSetDiseaseTrackInfo(m_ObjCurrentEmrPatient,p_dtmCreateRecordTime);
			m_mthShowSubForm(m_frmRecords,p_intRecordType,true);
		}
		#endregion

		/// <summary>
		/// Moves focus to the last row, then clears the rows; m_mthClearRecordInfo clears them
		/// again and also resets the previous-date state.
		/// </summary>
		protected override void m_mthClearPatientRecordInfo()
		{
			base.m_mthSetDataGridLastRowFocus();
			m_dtgRecordDetail.CurrentRowIndex = 0;
			m_dtbRecords.Rows.Clear();
			m_mthClearRecordInfo();
		}

		protected override void m_mthGetTransDataInfoArr(out clsTransDataInfo[] p_objTansDataInfoArr)
		{
			m_objRecordsDomain.m_lngGetTransDataInfoArr(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR,out p_objTansDataInfoArr);
		}

		/// <summary>
		/// The stored records are expected to be revisions in order, with those of one logical row
		/// sharing a create date, so each one is compared with the next.
		/// </summary>
		protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
		{
			try
			{
				object[] Values;
				ArrayList al=new ArrayList();

				clsEMR_SkinStationFollowDataInfo clsSkinStationFollowData = null;

				clsSkinStationFollowData = p_objTransDataInfo as clsEMR_SkinStationFollowDataInfo ;

				if ((clsSkinStationFollowData == null) || (clsSkinStationFollowData.m_objRecordArr == null))
					return null;

				int intLoopNum = clsSkinStationFollowData.m_objRecordArr.Length;
				clsDSTRichTextBoxValue clsDSTTextValue;
				string strText,strDSTXml;
	
				int intTime = clsEmrPublicMethod.m_intEmrCanModifyTime;


				// Each iteration either builds one fourteen-slot row or skips the revision.
				for(int i=0; i < intLoopNum; i++)
				{
					Values = new object[14];

					clsEMR_SkinStationFollowValue objCurrentRe = clsSkinStationFollowData.m_objRecordArr[i];

					// For the last revision the comparisons below run against a newly constructed
					// value object, not a real neighbour.
					clsEMR_SkinStationFollowValue objNextRe = new clsEMR_SkinStationFollowValue();

					if(i < intLoopNum -1)
						objNextRe = clsSkinStationFollowData.m_objRecordArr[i +1];

						//当下一行的创建时间（Reuint_02生成行号的日期字段）=当前行的创建时间（Reuint_02生成行号的日期字段）
						//并且当下一行的修改者（Reuint_04操作者字段）
						//等于当前行的创建者（Reuint_03因此行才是行创建者的字段）
						//并且下一行的修改时间（Reuint_11字段）-当前行的修改时间（Reuint_11字段）小于更新时间间隔时就继续执行
						if(objNextRe != null 
							&& objNextRe.m_dtmCreateDate == objCurrentRe.m_dtmCreateDate 
							&& objNextRe.m_strModifyUserID.Trim() == objCurrentRe.m_strCreateUserID.Trim() )
						{
							// Example with a limit of 24: current modified at 08:00 and next at
							// 10:00 gives 2 hours, which is below 24, so the current revision is
							// hidden and only the later one shows. A gap of 30 hours keeps both.
							TimeSpan tspan = objNextRe.m_dtmModifyDate - objCurrentRe.m_dtmModifyDate;
							if(tspan.TotalHours < intTime)
								continue;
						}

						// Revisions with no create date get no date, type, timestamps or creator,
						// but their field values are still filled below.
						if(objCurrentRe.m_dtmCreateDate !=DateTime.MinValue)
						{
							Values[0] = objCurrentRe.m_dtmRecordDate;
							Values[1] = (int)(enmRecordsType.SkinStationFollow);
							Values[2] = objCurrentRe.m_dtmCreateDate;
							Values[3] = objCurrentRe.m_dtmModifyDate;
							// Rows on day D at 08:00 and 14:00 and then day D+1 show the day text
							// on the first and third rows only; the time column still shows on
							// every row.
							if(objCurrentRe.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString() )
								Values[4] = objCurrentRe.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
							Values[8] = objCurrentRe.m_strCreateUserID;
						}

						// Updated only for rows that were not skipped, because a skip jumps over
						// this line.
						m_dtmPreRecordDate = objCurrentRe.m_dtmRecordDate;
			
						if(objCurrentRe.m_dtmCreateDate !=DateTime.MinValue)
							Values[5] = objCurrentRe.m_dtmRecordDate.ToString("HH:mm");

							// Each text field below follows the same pattern. It gets revision
							// markup when the next revision shares its create date and holds a
							// different value for that field; otherwise it gets the empty root
							// element, which means plain text.
							strText = objCurrentRe.m_strPRESSBODY_RIGHT;
							strDSTXml = "<root />";
							//下一行的创建时间（Reuint_02字段）等于当前行的创建时间（Reuint_02字段）并且下一行的Reuint_05字段不等于当前行的Reuint_05字段，则这个字段内容修改过，需要用DST
							if(objNextRe != null && objNextRe.m_dtmCreateDate == objCurrentRe.m_dtmCreateDate && objNextRe.m_strPRESSBODY_RIGHT != objCurrentRe.m_strPRESSBODY_RIGHT)
								strDSTXml = m_strGetDSTTextXML(objCurrentRe.m_strPRESSBODY_RIGHT,objCurrentRe.m_strModifyUserID,objCurrentRe.m_strModifyUserName);

							clsDSTTextValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
							clsDSTTextValue.m_strText = strText;
							clsDSTTextValue.m_strDSTXml = strDSTXml;

							// Slot 6 is Result_chr, the pressure-sore site; slots 10 to 13 and 9
							// below are normal, redness, blister, broken skin and remark.
							Values[6] = clsDSTTextValue;

							strText = objCurrentRe.m_strFORMAL_RIGHT;
							strDSTXml = "<root />";
							if(objNextRe != null && objNextRe.m_dtmCreateDate == objCurrentRe.m_dtmCreateDate && objNextRe.m_strFORMAL_RIGHT != objCurrentRe.m_strFORMAL_RIGHT)
								strDSTXml = m_strGetDSTTextXML(objCurrentRe.m_strFORMAL_RIGHT,objCurrentRe.m_strModifyUserID,objCurrentRe.m_strModifyUserName);

							clsDSTTextValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
							clsDSTTextValue.m_strText = strText;
							clsDSTTextValue.m_strDSTXml = strDSTXml;

							Values[10] = clsDSTTextValue;

							strText = objCurrentRe.m_strFAHONG_RIGHT;
							strDSTXml = "<root />";
							if(objNextRe != null && objNextRe.m_dtmCreateDate == objCurrentRe.m_dtmCreateDate && objNextRe.m_strFAHONG_RIGHT != objCurrentRe.m_strFAHONG_RIGHT)
								strDSTXml = m_strGetDSTTextXML(objCurrentRe.m_strFAHONG_RIGHT,objCurrentRe.m_strModifyUserID,objCurrentRe.m_strModifyUserName);

							clsDSTTextValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
							clsDSTTextValue.m_strText = strText;
							clsDSTTextValue.m_strDSTXml = strDSTXml;

							Values[11] = clsDSTTextValue;

							strText =  objCurrentRe.m_strSHUIPAO_RIGHT;
							strDSTXml = "<root />";
							if(objNextRe != null && objNextRe.m_dtmCreateDate == objCurrentRe.m_dtmCreateDate && objNextRe.m_strSHUIPAO_RIGHT != objCurrentRe.m_strSHUIPAO_RIGHT)
								strDSTXml = m_strGetDSTTextXML(objCurrentRe.m_strSHUIPAO_RIGHT,objCurrentRe.m_strModifyUserID,objCurrentRe.m_strModifyUserName);

							clsDSTTextValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
							clsDSTTextValue.m_strText = strText;
							clsDSTTextValue.m_strDSTXml = strDSTXml;

							Values[12] = clsDSTTextValue;

							strText = objCurrentRe.m_strPOSHUEN_RIGHT;
							strDSTXml = "<root />";
							if(objNextRe != null && objNextRe.m_dtmCreateDate == objCurrentRe.m_dtmCreateDate && objNextRe.m_strPOSHUEN_RIGHT != objCurrentRe.m_strPOSHUEN_RIGHT)
								strDSTXml = m_strGetDSTTextXML(objCurrentRe.m_strPOSHUEN_RIGHT,objCurrentRe.m_strModifyUserID,objCurrentRe.m_strModifyUserName);

							clsDSTTextValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
							clsDSTTextValue.m_strText = strText;
							clsDSTTextValue.m_strDSTXml = strDSTXml;

							Values[13] = clsDSTTextValue;

							strText = objCurrentRe.m_strREMARK_RIGHT;
							strDSTXml = "<root />";
							if(objNextRe != null && objNextRe.m_dtmCreateDate == objCurrentRe.m_dtmCreateDate && objNextRe.m_strREMARK_RIGHT != objCurrentRe.m_strREMARK_RIGHT)
								strDSTXml = m_strGetDSTTextXML(objCurrentRe.m_strREMARK_RIGHT,objCurrentRe.m_strModifyUserID,objCurrentRe.m_strModifyUserName);

							clsDSTTextValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
							clsDSTTextValue.m_strText = strText;
							clsDSTTextValue.m_strDSTXml = strDSTXml;

							Values[9] = clsDSTTextValue;
							
							//执行签名
							if(objCurrentRe.objSignerArr != null)
							{
								strText = string.Empty;
								for(int j=0; j<objCurrentRe.objSignerArr.Length;j++)
									strText += objCurrentRe.objSignerArr[j].objEmployee.m_strGetTechnicalRankAndName + " ";

								strDSTXml = "<root />";

								clsDSTTextValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
								clsDSTTextValue.m_strText = strText;
								clsDSTTextValue.m_strDSTXml = strDSTXml;

								Values[7] = clsDSTTextValue;
							}
							else // 兼容5月1号以前的版本
							{
								// Without a signer list, the creator's last name is looked up
								// instead; if the lookup finds no employee, slot 7 stays null and
								// the sign cell is blank.
								clsEmrEmployeeBase_VO objEmpVo = null;

								clsEmrPublicMethod objEmrPublicMethod = new clsEmrPublicMethod();
								objEmrPublicMethod.m_lngGetEmpByID(objCurrentRe.m_strCreateUserID,out objEmpVo);
								if(objEmpVo != null)
								{
									strText = objEmpVo.m_strLASTNAME_VCHR;
									strDSTXml = "<root />";

									clsDSTTextValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
									clsDSTTextValue.m_strText = strText;
									clsDSTTextValue.m_strDSTXml = strDSTXml;

									Values[7] = clsDSTTextValue;
								}
								objEmrPublicMethod = null;
							}

					

					al.Add(Values);
				}

				// Copies the collected rows into the jagged array the base form expects; skipped
				// revisions leave no entry.
				object[][] obj = new object[al.Count][];

				for(int i=0;i<al.Count;i++)
				{
					obj[i] = (object[])al[i];
				}

				return obj;
			}
			catch(Exception exc)
			{
				// Any failure while building rows shows its message and returns null, so rows
				// built before the failure are discarded.
				System.Windows.Forms.MessageBox.Show(exc.Message);
				return null;
			}
		}		

		protected override infPrintRecord m_objGetPrintTool()
		{
			// A grid with no data source yields no print tool, so printing does not start.
			if (m_dtgRecordDetail.DataSource == null)
			{
				MessageBox.Show("沒有数据不能打印");
				return null;
			}
			else
			{
				clsSkinStationFollowPrintTool printerTool = new clsSkinStationFollowPrintTool();
				return printerTool;
			}
		}

		protected override void m_mthStartPrint()
		{
			// Direct print sends the document straight to the printer; otherwise the base form's
			// own print flow runs.
			if(m_blnDirectPrint)
				m_pdcPrintDocument.Print();
			else
				base.m_mthStartPrint ();
		}

	}
}
