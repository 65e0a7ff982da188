/*
 * Shows one patient's records of this type as rows in a DataGrid and lets the user rename five
 * custom column headers. When a session is chosen, m_mthPerformSessionChanged clears the grid and
 * fetches the session's transfer data by register id. It adds placeholder rows for blank records
 * and passes each transfer item to m_objGetRecordsValueArr, which turns the item's revisions into
 * 31-slot row arrays for m_dtbRecords. Each shown revision gives one grid row per piece of its
 * split special text; the 22 field cells go on the first row. Loading relies on state shared
 * across calls: m_dtmPreRecordDate, the custom header strings and the sign counter.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.Base.Gui;
using static jalmeDor.Base.Control.ctlRichTextBox;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using Emr.Nurse.Special.Gui;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
	public class frmDCJLNurseRecord : frmRecordsBase
	{
        /// <summary>
        /// Header text for the five custom columns. A load copies it from a record whose CUSTOM1
        /// name is not empty, the rename dialog sets it, and m_mthClearPatientRecordInfo empties
        /// it. m_objGetPrintTool passes it to the print tool with its "\r\n" breaks kept.
        /// </summary>
        private string m_strCustomColumn1="";
        private string m_strCustomColumn2="";
        private string m_strCustomColumn3="";
        private string m_strCustomColumn4="";
        private string m_strCustomColumn5="";
        /// <summary>
        /// Name typed into the rename dialog. m_mthSaveColumnNameToDB reads it and cuts it down
        /// while it builds the broken header, so it is left shortened after each save.
        /// </summary>
        private string m_strTempColumnName = "";

		/// <summary>
		/// Date and time text columns; MouseDown relies on their place in the style list because it
		/// reads hit-test column numbers.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
		private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// Rich-text grid columns bind to m_dtbRecords through MappingName, and the grid shows them
        /// in the order InitializeComponent adds them.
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
		private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;
		/// <summary>
		/// Created in the constructor; the shown code only clears its rows.
		/// </summary>
		private System.Data.DataTable dtTempTable;

		/// <summary>
		/// Record date of the last revision that added rows, used to print the date and time only
		/// when they change. It is MinValue after a clear, so the first row of a load always shows
		/// its date. It is not reset between transfer items in one load, so a record starting on
		/// the same day as the one before shows no date.
		/// </summary>
		private DateTime m_dtmPreRecordDate;
		/// <summary>
		/// Revision being built in m_objGetRecordsValueArr; set on each pass of the main loop and
		/// read again by the loop that follows it.
		/// </summary>
		private clsOrthopedicsNurseRecord_VO objCurrent = null;
		/// <summary>
		/// Counts the rows added for the current revision so that only the first one gets the
		/// signer's name; it is set back to 0 after each revision.
		/// </summary>
		private int sign = 0;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Designer setup runs first, and the sizes set after it replace the designer's form and
		/// grid sizes.
		/// </summary>
		public frmDCJLNurseRecord()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// The table name "RecordDetail" is the only setup this table gets here.
			this.dtTempTable = new DataTable("RecordDetail");
			this.Size = new Size(816, 544);
			this.m_dtgRecordDetail.Size = new Size(793, 500);
		}

		/// <summary>
		/// Columns are added in a fixed order because LoadDataRow fills them by position. Slots 0–3
		/// hold record date, type, open date and modify date; 4–5 hold date and time text; 6–27
		/// hold the 22 field cells; 28 holds special text; 29 holds the signer; and 30 holds the
		/// creating user id. The 31 columns match the object[31] arrays built by
		/// m_objGetRecordsValueArr and the indexes read by m_objGetRecordMainContent.
		/// </summary>
		protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
		{
			p_dtbRecordTable.Columns.Add("RecordDate");
			// RecordType is typed Int32, and m_mthPerformSessionChanged stores 100 in it for
			// blank-record placeholder rows.
			DataColumn tempCol = new DataColumn("RecordType",typeof(System.Int32));
			p_dtbRecordTable.Columns.Add(tempCol);
			p_dtbRecordTable.Columns.Add("OpenDate");
			p_dtbRecordTable.Columns.Add("ModifyDate");

			// The default "" makes date and time cells show blank, not null, when a row array
			// leaves slots 4 and 5 unset.
			DataColumn tempCol0 = p_dtbRecordTable.Columns.Add("RecordDateofDay");
			tempCol0.DefaultValue = "";
			DataColumn tempCol1 = p_dtbRecordTable.Columns.Add("RecordTime");
			tempCol1.DefaultValue="";
            // The field columns hold clsDSTRichTextBoxValue objects, which carry the text, the
            // revision XML and an optional colour.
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
			
			// The default "" gives unsigned rows a blank signer cell.
			DataColumn dtcExecuteSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
			dtcExecuteSign.DefaultValue="";
            p_dtbRecordTable.Columns.Add("CreateUserID");

			// Special text is made read-only in the grid cell; its content comes only from the
			// loaded records.
			this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly=true;
			
			
			// Each grid column is passed to the base m_mthSetControl, including the two plain text
			// columns and the signer column.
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
            m_mthSetControl(m_dtcPAIN);
            m_mthSetControl(m_dtcWOUNDDRESS);
            m_mthSetControl(m_dtcLIMBCOLOR);
            m_mthSetControl(m_dtcLIMBFEEL);
            m_mthSetControl(m_dtcLIMBSWELL);
            m_mthSetControl(m_dtcCASTIMMOBILIZATION);
            m_mthSetControl(m_dtcTRACTION);
            m_mthSetControl(m_dtcCUSTOM1);
            m_mthSetControl(m_dtcCUSTOM2);
            m_mthSetControl(m_dtcCUSTOM3);
            m_mthSetControl(m_dtcCUSTOM4);
            m_mthSetControl(m_dtcCUSTOM5);
            m_mthSetControl(m_dtcSPECIAL);
			m_mthSetControl(clmExecuteSign);
			
			// Leading "\r\n" pairs push header text down so short headers line up with the
			// multi-line ones.
			clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
			clmCreateTime.HeaderText = "\r\n\r\n  时间";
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
            // Custom headers are empty when the table is first built and get their text once
            // m_objGetRecordsValueArr finds stored names.
            this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
            this.m_dtcCUSTOM3.HeaderText = m_strCustomColumn3;
            this.m_dtcCUSTOM4.HeaderText = m_strCustomColumn4;
            this.m_dtcCUSTOM5.HeaderText = m_strCustomColumn5;
			this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
			clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
		}

		/// <summary>
		/// Resetting m_dtmPreRecordDate to MinValue makes the next load print the date on its first
		/// row.
		/// </summary>
		protected override void m_mthClearRecordInfo()
		{
			m_dtmPreRecordDate = DateTime.MinValue;
			m_dtgRecordDetail.CurrentRowIndex = 0;
			m_dtbRecords.Rows.Clear();
		}
		/// <summary>
		/// Wraps text in revision XML tagged with the given user id and name, drawn black on white.
		/// </summary>
		private string m_strGetDSTTextXML(string p_strText,string p_strModifyUserID,string p_strModifyUserName)
		{
			return clsXmlTool.s_strMakeDSTXml(p_strText,p_strModifyUserID,p_strModifyUserName,Color.Black,Color.White);
		}
		/// <summary>
		/// The domain object fixes which record type the base class loads and saves.
		/// </summary>
		protected override clsRecordsDomain m_objGetRecordsDomain()
		{
			return new clsRecordsDomain(enmRecordsType.DCJLNurseRecord);
		}
		/// <summary>
		/// Builds the main-content object for a grid row from its data array. Both branches create
		/// the same VO type. If no patient is loaded, it shows a message and returns null. Slots 0,
		/// 2 and 3 must hold text that DateTime.Parse accepts, and slot 30 must not be null;
		/// otherwise an exception is thrown.
		/// </summary>
		protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType,object[] p_objDataArr)
		{
			clsTrackRecordContent p_objMainContent = null;
			enmDiseaseTrackType enmTrackRecordType = (enmDiseaseTrackType)p_intRecordType;

			if(enmTrackRecordType == enmDiseaseTrackType.DCJLNurseRecord)
			{
				p_objMainContent = new clsOrthopedicsNurseRecord_VO();
			}

			if(p_objMainContent == null)
			{
				p_objMainContent = new clsOrthopedicsNurseRecord_VO();
			}
			if(m_ObjCurrentEmrPatient!=null)
			{
				p_objMainContent.m_strInPatientID=m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
			}
			else 
			{
				clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
				return null;
			}
			p_objMainContent.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmEMRInDate;
			p_objMainContent.m_dtmCreateDate = DateTime.Parse(p_objDataArr[0].ToString());
			p_objMainContent.m_dtmOpenDate = DateTime.Parse(p_objDataArr[2].ToString());
			p_objMainContent.m_dtmModifyDate = DateTime.Parse(p_objDataArr[3].ToString());
			p_objMainContent.m_strCreateUserID = p_objDataArr[30].ToString();

			return p_objMainContent;
		}

		/// <summary>
		/// Returns the sub-form for this record type and null for any other type. m_mthModifyRecord
		/// uses the result without a null check, so it must only be called with this type.
		/// </summary>
		protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
		{
			enmDiseaseTrackType enmTrackRecordType = (enmDiseaseTrackType) p_intRecordType;

			if(enmTrackRecordType == enmDiseaseTrackType.DCJLNurseRecord)
			{
				return new frmDCJLNurseRecord_Con();
			}
			return null;
		}
		
		/// <summary>
		/// After a sub-form closes with Yes, the whole session is reloaded instead of patching
		/// single rows, so the row layout, red marks and placeholder rows are rebuilt from the
		/// stored data.
		/// </summary>
		protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
		{
			m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession,0);
		}

		/// <summary>
		/// Removing a record also reloads the whole session instead of deleting its rows, because
		/// one record can span several grid rows.
		/// </summary>
		protected override void m_mthRemoveDataFromDataTable(int p_intRecordType,DateTime p_dtmCreateRecordTime)
		{
			m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession,0);
		}

		/// <summary>
		/// Opens the edit sub-form on the record created at the given time and shows it through the
		/// base method with its last argument set to true.
		/// </summary>
		protected override void m_mthModifyRecord(int p_intRecordType,DateTime p_dtmCreateRecordTime)
		{
			frmDiseaseTrackBase p_frmSubForm = m_frmGetRecordForm(p_intRecordType);
			p_frmSubForm.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient,p_dtmCreateRecordTime);
			m_mthShowSubForm(p_frmSubForm,p_intRecordType,true);
		}

		/// <summary>
		/// 清除已有病人的病历内容
		/// </summary>
		protected override void m_mthClearPatientRecordInfo()
		{
			// m_dtbRecords is also cleared inside m_mthClearRecordInfo; clearing it here first
			// keeps the order of the reset steps the same.
			m_dtgRecordDetail.CurrentRowIndex = 0;
			m_dtbRecords.Rows.Clear();
			m_mthClearRecordInfo();
			this.dtTempTable.Rows.Clear();

            // Each chained assignment empties both the stored name and the header, so a patient
            // without stored names does not keep the previous patient's headers.
            this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1 = "";
            this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2 = "";
            this.m_dtcCUSTOM3.HeaderText = m_strCustomColumn3 = "";
            this.m_dtcCUSTOM4.HeaderText = m_strCustomColumn4 = "";
            this.m_dtcCUSTOM5.HeaderText = m_strCustomColumn5 = "";

		}
		
		/// <summary>
		/// Menu handler that starts a new record of this type through the base class.
		/// </summary>
		private void mniAppend_Click(object sender, System.EventArgs e)
		{
			m_mthAddNewRecord((int)enmDiseaseTrackType.DCJLNurseRecord);
		}
		
		/// <summary>
		/// Turns one transfer item into grid rows. First it splits each revision's special text
		/// into pieces, one group per revision, in revision order. Then it walks the revisions and
		/// skips any that a quick re-edit replaced. For each shown revision it builds the date,
		/// time and 22 field cells, adds one row per special-text piece, and returns all rows as a
		/// jagged array. Any exception is shown in a message box and null is returned.
		/// </summary>
		protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
		{
			try
			{
				// One object[3] per revision: the text pieces, the matching XML pieces and the
				// piece count. Its index matches the revision index, which GroupTempIndex tracks.
				ArrayList dtGroupCol = new ArrayList();
				// Rows in output order; each is an object[31] laid out like m_dtbRecords.
				ArrayList detailList = new ArrayList();
				// Index of the next special-text group. It moves forward once for each revision,
				// whether that revision is skipped or shown.
				int GroupTempIndex = 0;
				int currentRow = 0;
				bool bolIsBeginNewGroupByCell = false;
				// Set when a revision is skipped as a quick re-edit; it stops red marking on the
				// next shown revision and is cleared after that revision.
				bool bolEditByNurse = false;
				clsOrthopedicsNurseRecord_DataInfo objTransData = new clsOrthopedicsNurseRecord_DataInfo();
				objTransData = (clsOrthopedicsNurseRecord_DataInfo)p_objTransDataInfo;
				// Null is returned only if both arrays are null; a null detail array alone still
				// lets the revisions load.
				if (objTransData.m_objRecordArr == null && objTransData.m_objDetailArr == null)
				{
					return null;
				}
				if (objTransData.m_objRecordArr != null)
				{
					string p_str1 = "";					
					string p_str2 ="";
					for (int i = 0; i < objTransData.m_objRecordArr.Length; i++)
					{
						clsOrthopedicsNurseRecord_VO rv = objTransData.m_objRecordArr[i];
						object[] detail = new object[3];
						p_str1 = rv.m_strSPECIAL_VCHR;
						p_str2 = rv.m_strSPECIAL_XML;
						// Any revision with a non-empty CUSTOM1 name sets all five custom names
						// and headers, so the last such revision in the array sets the headers.
						if (rv.m_strCUSTOM1_NAME != "")
						{
							m_strCustomColumn1 = rv.m_strCUSTOM1_NAME;
							m_strCustomColumn2 = rv.m_strCUSTOM2_NAME;
							m_strCustomColumn3 = rv.m_strCUSTOM3_NAME;
							m_strCustomColumn4 = rv.m_strCUSTOM4_NAME;
							m_strCustomColumn5 = rv.m_strCUSTOM5_NAME;

							m_mthSetCustomColumnName();
						}
						string[] strTextArr = null;
						string[] strXmlArr = null;
						// Splits the special text and its XML into matching piece arrays, passing
						// 38 as the limit. Each piece later becomes its own grid row.
						jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(p_str1,p_str2,38,out strTextArr,out strXmlArr);
						detail[0] = strTextArr;
						detail[1] = strXmlArr;
						// Slot 2 stores the piece count.
						detail[2] = strTextArr.Length;
						dtGroupCol.Add(detail);
					}

				}
			
				// The loop count comes from the revision array; detail entries play no part in it.
				if (objTransData.m_objRecordArr != null)
				{
					currentRow = objTransData.m_objRecordArr.Length;
				}

				// Start piece for the loop that runs after the main loop; it stays 0 in the shown
				// code.
				int currentRowIndex=0;//当前明细指针
				int intNurSpecicalRecordDefaultHours = 0;
				try
				{
					// The folding window in hours comes from system setting 3001 for the current
					// hjalriria. A missing or non-numeric value falls back to 6.
					intNurSpecicalRecordDefaultHours = int.Parse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001",jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
				}
				catch
				{
					intNurSpecicalRecordDefaultHours = 6;
				}

				//判断拼接出记录的条数以及每页record的显示
				for (int rowIndex = 0; rowIndex < currentRow; rowIndex++)
				{

					// Cleared on each pass so the fallback block can see whether this revision's
					// group added rows.
					bolIsBeginNewGroupByCell = false;
					//每获取一条row便创建一个row用来存储列数值
					object[] temCurrentValueArr = new object[31];
					objCurrent = objTransData.m_objRecordArr[rowIndex];
					// The last revision has no successor, so objNext stays a new empty VO. The
					// null checks below then pass, and the comparisons run against that VO's
					// default values.
					clsOrthopedicsNurseRecord_VO objNext = new clsOrthopedicsNurseRecord_VO();
					if ((rowIndex) < (currentRow - 1))
					{
						objNext = objTransData.m_objRecordArr[rowIndex + 1];
					}
					// The first revision has no prior one, so red marking cannot happen on it.
					clsOrthopedicsNurseRecord_VO objPrior = null;
					if (rowIndex > 0)
					{
						objPrior = objTransData.m_objRecordArr[rowIndex - 1];
					}
					// A revision is hidden when the next one belongs to the same record (same
					// create and open dates) and was saved by the user who created this one.
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
						&&	objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate )
					{
						// The difference is cut to whole hours. With the default of 6, edits 5.5
						// hours apart give (int)5.5 = 5 < 6, so the earlier revision is hidden.
						// Edits exactly 6 hours apart give 6 < 6, which is false, so both show.
						TimeSpan span = (objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate);
						if ((int)span.TotalHours < intNurSpecicalRecordDefaultHours)
						{
							// This flag stays true until the next shown revision has been built,
							// so only that revision gets no red text.
							bolEditByNurse = true;
							// Moving the group index past a hidden revision drops its special-text
							// pieces too, which keeps groups matched to revisions.
							GroupTempIndex++;
							continue;
						}
					}
					// Rows from a revision with no create date get no date, type, open date or
					// modify date slots.
					if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
					{
						//记录日期
						temCurrentValueArr[0] =objCurrent.m_dtmRecordDate;
						//记录类型
						temCurrentValueArr[1] = (int)enmDiseaseTrackType.DCJLNurseRecord;
						//为详细记录定义RecordID列,用于判断是否增加详细记录
						temCurrentValueArr[2] = objCurrent.m_dtmOpenDate;
						temCurrentValueArr[3] = objCurrent.m_dtmModifyDate;
						temCurrentValueArr[30] = objCurrent.m_strCreateUserID;
						//判断最新的时间和上一条记录的是否为同一天，如果是，则显示时间，如果不为同一天则首先显示日期再显示时间
						if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
						{
							temCurrentValueArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
						}
						//为记录时间赋值
						if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
						{
							temCurrentValueArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
						}
					}            
					// Each of the 22 fields repeats the pattern below with its own VO property and
					// slot. The XML starts as an empty root, revision XML is made when the value
					// changes, and red marks a value that was empty in the prior revision.
					bool blnred = false;
					string strCurrentText;
					string strCurrentXml="<root />";
					// When the next revision of the same record holds a different value, this
					// value is wrapped with its modifying user's id and name. A value that stays
					// the same keeps the empty root.
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCONSCIOUS_RIGHT!= objCurrent.m_strCONSCIOUS_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					// Red marks a value that was empty in the prior revision of the same record,
					// unless the revision just before this one was hidden as a quick re-edit.
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strCONSCIOUS_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					strCurrentText = objCurrent.m_strCONSCIOUS_RIGHT;
					clsDSTRichTextBoxValue p_objDSTCurrentValue1 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue1.m_strText = strCurrentText;
					p_objDSTCurrentValue1.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue1.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					// Slot 6 fills the CONSCIOUS column because LoadDataRow matches slots to
					// columns by position.
					temCurrentValueArr[6] = p_objDSTCurrentValue1;
					
					// Resetting the flag and XML before each field keeps one field's state from
					// spilling into the next.
					blnred = false;
					strCurrentText = objCurrent.m_strPUPILDIAMETER1_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILDIAMETER1_RIGHT!= objCurrent.m_strPUPILDIAMETER1_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strPUPILDIAMETER1_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue2 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue2.m_strText = strCurrentText;
					p_objDSTCurrentValue2.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue2.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					// Slots 7 through 22 follow the column order of m_mthInitDataTable, one
					// property per slot.
					temCurrentValueArr[7] = p_objDSTCurrentValue2;
					
					blnred = false;
					strCurrentText = objCurrent.m_strPUPILDIAMETER2_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILDIAMETER2_RIGHT!= objCurrent.m_strPUPILDIAMETER2_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strPUPILDIAMETER2_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue3 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue3.m_strText = strCurrentText;
					p_objDSTCurrentValue3.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue3.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[8] = p_objDSTCurrentValue3;
					
					blnred = false;
					strCurrentText = objCurrent.m_strPUPILLIGHT1_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILLIGHT1_RIGHT!= objCurrent.m_strPUPILLIGHT1_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strPUPILLIGHT1_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue4 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue4.m_strText = strCurrentText;
					p_objDSTCurrentValue4.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue4.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[9] = p_objDSTCurrentValue4;
					

					
					blnred = false;
					strCurrentText = objCurrent.m_strPUPILLIGHT2_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILLIGHT2_RIGHT!= objCurrent.m_strPUPILLIGHT2_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strPUPILLIGHT2_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue5 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue5.m_strText = strCurrentText;
					p_objDSTCurrentValue5.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue5.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[10] = p_objDSTCurrentValue5;
					
					blnred = false;
					strCurrentText = objCurrent.m_strTEMPERATURE_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strTEMPERATURE_RIGHT!= objCurrent.m_strTEMPERATURE_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strTEMPERATURE_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue6 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue6.m_strText = strCurrentText;
					p_objDSTCurrentValue6.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue6.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[11] = p_objDSTCurrentValue6;
					
					blnred = false;
					strCurrentText = objCurrent.m_strPULSE_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPULSE_RIGHT!= objCurrent.m_strPULSE_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strPULSE_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue7 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue7.m_strText = strCurrentText;
					p_objDSTCurrentValue7.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue7.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[12] = p_objDSTCurrentValue7;
					
					blnred = false;
					strCurrentText = objCurrent.m_strBREATHING_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBREATHING_RIGHT!= objCurrent.m_strBREATHING_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strBREATHING_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue8 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue8.m_strText = strCurrentText;
					p_objDSTCurrentValue8.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue8.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[13] = p_objDSTCurrentValue8;
					
					blnred = false;
					strCurrentText = objCurrent.m_strBLOODPRESS_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODPRESS_RIGHT!= objCurrent.m_strBLOODPRESS_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strBLOODPRESS_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue9 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue9.m_strText = strCurrentText;
					p_objDSTCurrentValue9.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue9.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[14] = p_objDSTCurrentValue9;
					
					blnred = false;
					strCurrentText = objCurrent.m_strBLOODOXYGEN_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODOXYGEN_RIGHT!= objCurrent.m_strBLOODOXYGEN_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strBLOODOXYGEN_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue10 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue10.m_strText = strCurrentText;
					p_objDSTCurrentValue10.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue10.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[15] = p_objDSTCurrentValue10;
					
					blnred = false;
					strCurrentText = objCurrent.m_strPAIN_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPAIN_RIGHT!= objCurrent.m_strPAIN_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strPAIN_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strPAIN_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue11 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue11.m_strText = strCurrentText;
					p_objDSTCurrentValue11.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue11.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[16] = p_objDSTCurrentValue11;
					
					blnred = false;
					strCurrentText = objCurrent.m_strWOUNDDRESS_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strWOUNDDRESS_RIGHT!= objCurrent.m_strWOUNDDRESS_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strWOUNDDRESS_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue12 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue12.m_strText = strCurrentText;
					p_objDSTCurrentValue12.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue12.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[17] = p_objDSTCurrentValue12;
					
					blnred = false;
					strCurrentText = objCurrent.m_strLIMBCOLOR_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strLIMBCOLOR_RIGHT!= objCurrent.m_strLIMBCOLOR_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strLIMBCOLOR_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strLIMBCOLOR_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue13 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue13.m_strText = strCurrentText;
					p_objDSTCurrentValue13.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue13.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[18] = p_objDSTCurrentValue13;
					
					blnred = false;
					strCurrentText = objCurrent.m_strLIMBFEEL_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strLIMBFEEL_RIGHT!= objCurrent.m_strLIMBFEEL_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strLIMBFEEL_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strLIMBFEEL_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue14 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue14.m_strText = strCurrentText;
					p_objDSTCurrentValue14.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue14.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[19] = p_objDSTCurrentValue14;
					
					blnred = false;
					strCurrentText = objCurrent.m_strLIMBSWELL_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strLIMBSWELL_RIGHT!= objCurrent.m_strLIMBSWELL_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strLIMBSWELL_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strLIMBSWELL_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue15 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue15.m_strText = strCurrentText;
					p_objDSTCurrentValue15.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue15.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[20] = p_objDSTCurrentValue15;
					
					blnred = false;
					strCurrentText = objCurrent.m_strCASTIMMOBILIZATION_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCASTIMMOBILIZATION_RIGHT!= objCurrent.m_strCASTIMMOBILIZATION_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strCASTIMMOBILIZATION_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strCASTIMMOBILIZATION_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue16 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue16.m_strText = strCurrentText;
					p_objDSTCurrentValue16.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue16.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[21] = p_objDSTCurrentValue16;
					
					blnred = false;
					strCurrentText = objCurrent.m_strTRACTION_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strTRACTION_RIGHT!= objCurrent.m_strTRACTION_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strTRACTION_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strTRACTION_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue17 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue17.m_strText = strCurrentText;
					p_objDSTCurrentValue17.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue17.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[22] = p_objDSTCurrentValue17;
					
					blnred = false;
					strCurrentText = objCurrent.m_strCUSTOM1_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM1_RIGHT!= objCurrent.m_strCUSTOM1_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strCUSTOM1_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue18 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue18.m_strText = strCurrentText;
					p_objDSTCurrentValue18.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue18.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					// The custom fields take slots 23–27, matching CUSTOM1–CUSTOM5 in the table.
					temCurrentValueArr[23] = p_objDSTCurrentValue18;
					
					blnred = false;
					strCurrentText = objCurrent.m_strCUSTOM2_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM2_RIGHT!= objCurrent.m_strCUSTOM2_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strCUSTOM2_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue19 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue19.m_strText = strCurrentText;
					p_objDSTCurrentValue19.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue19.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[24] = p_objDSTCurrentValue19;
					
					blnred = false;
					strCurrentText = objCurrent.m_strCUSTOM3_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM3_RIGHT!= objCurrent.m_strCUSTOM3_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM3_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strCUSTOM3_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue20 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue20.m_strText = strCurrentText;
					p_objDSTCurrentValue20.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue20.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[25] = p_objDSTCurrentValue20;
					
					blnred = false;
					strCurrentText = objCurrent.m_strCUSTOM4_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM4_RIGHT!= objCurrent.m_strCUSTOM4_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM4_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strCUSTOM4_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue21 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue21.m_strText = strCurrentText;
					p_objDSTCurrentValue21.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue21.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					temCurrentValueArr[26] = p_objDSTCurrentValue21;
					
					blnred = false;
					strCurrentText = objCurrent.m_strCUSTOM5_RIGHT;
					strCurrentXml="<root />";
					if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM5_RIGHT!= objCurrent.m_strCUSTOM5_RIGHT)
					{
						strCurrentXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM5_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					if (objPrior != null && objPrior.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrior.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrior.m_strCUSTOM5_RIGHT)
						&&	!bolEditByNurse ) 
					{
						blnred = true;
					}
					clsDSTRichTextBoxValue p_objDSTCurrentValue22 = new clsDSTRichTextBoxValue();
					p_objDSTCurrentValue22.m_strText = strCurrentText;
					p_objDSTCurrentValue22.m_strDSTXml = strCurrentXml;
					if (blnred )
					{
						p_objDSTCurrentValue22.m_clrTextColor = System.Drawing.Color.Red;
						blnred = false;
					}
					// Slot 27 is the last field slot; slot 28 is filled per special-text piece
					// below.
					temCurrentValueArr[27] = p_objDSTCurrentValue22;
					
					//生成第一行
					while (GroupTempIndex < dtGroupCol.Count)
					{
						// One row is added per special-text piece. A revision whose text splits
						// into 3 pieces adds 3 rows: the first holds the header and field cells,
						// and the other two hold only their piece.
						for (int i = 0; i < ((string[])((object[])dtGroupCol[GroupTempIndex])[0]).Length; i ++)
						{
							sign ++;

							// Only the first row gets the first signer's last name, and only when
							// signers exist.
							if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
							{
								strCurrentText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
							
								temCurrentValueArr[29] = strCurrentText;
							}
							// The loop bound already keeps i below the piece count, so this block
							// runs on every pass.
							if (i < ((string[])((object[])dtGroupCol[GroupTempIndex])[0]).Length)
							{
								strCurrentText = ((string[])((object[])dtGroupCol[GroupTempIndex])[0])[i];
								strCurrentXml = ((string[])((object[])dtGroupCol[GroupTempIndex])[1])[i];
							
								clsDSTRichTextBoxValue p_objDSTCurrentValue = new clsDSTRichTextBoxValue();
								p_objDSTCurrentValue.m_strText = strCurrentText;
								p_objDSTCurrentValue.m_strDSTXml = strCurrentXml;
								// Slot 28 fills the SPECIAL column.
								temCurrentValueArr[28] = p_objDSTCurrentValue;
							}
							detailList.Add(temCurrentValueArr);
							// A new array after each add means the row already in detailList is
							// not changed, and later rows start empty.
							temCurrentValueArr = new object[31];
						}
						// The date and the sign counter are updated once per revision, after all
						// its rows, so the date test for the next revision compares against this
						// one.
						sign = 0;
						m_dtmPreRecordDate = objCurrent.m_dtmRecordDate ;

						GroupTempIndex++;

						// Marking the group as used stops the fallback block below from adding
						// more rows for this revision. If the split gave no pieces, this revision
						// adds no row.
						bolIsBeginNewGroupByCell = true;
						break;
					}
					// Runs only when every group is already used and this revision took none.
					if (!bolIsBeginNewGroupByCell && GroupTempIndex == dtGroupCol.Count)
					{
						// Clears the date text when the day matches the previous revision's.
						if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
						{
							temCurrentValueArr[4] = null;	    		
						}
						// One row is added per signer, and only the first carries a name. With no
						// signers the revision adds no row.
						int p_intSignerCount = objCurrent.objSignerArr==null?0:objCurrent.objSignerArr.Length;
						for (int intSign=0; intSign<p_intSignerCount;intSign++)
						{
							if (objCurrent.objSignerArr != null)
							{
								sign ++;

								if (sign == 1)
								{
									strCurrentText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
								
									temCurrentValueArr[29] = strCurrentText;
								}
							}
							detailList.Add (temCurrentValueArr);
							temCurrentValueArr = new object[31];
						}
						m_dtmPreRecordDate = objCurrent.m_dtmRecordDate ;
						sign = 0;
					}
					// The quick-re-edit flag affects only the one shown revision that follows a
					// hidden one.
					bolEditByNurse = false;
				}
				// Uses any groups left after the main loop. It builds arrays through
				// m_mthSetOtherDetail and sets date and time on piece 0 from objCurrent, the last
				// revision handled.
				while (dtGroupCol != null && GroupTempIndex < dtGroupCol.Count && dtGroupCol.Count > 0)
				{
					if (currentRowIndex<((string[])((object[])dtGroupCol[GroupTempIndex])[0]).Length)
					{
						for (int i = currentRowIndex; i < ((string[]) ((object[]) dtGroupCol[GroupTempIndex])[0]).Length; i++)
						{
							object[] temCurrentValueArr = new object[30];
							m_mthSetOtherDetail((object[])dtGroupCol[GroupTempIndex],GroupTempIndex,i,null,out temCurrentValueArr);
							if (i ==0)
							{
								if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
								{
									temCurrentValueArr[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
								}
								temCurrentValueArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm") ;
							}
						}
						m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
						GroupTempIndex ++;
						currentRowIndex=0;
					}
				}


				// Copies the ArrayList into the jagged array that the caller loads row by row.
				object[][] rowdata = new object[detailList.Count][];
				for (int i = 0; i < detailList.Count; i++)
				{
					rowdata[i] = (object[]) detailList[i];
				}
				return rowdata;
			}
			catch(Exception e)
			{
				// Only the message is shown, and null makes the caller skip this transfer item.
				System.Windows.Forms.MessageBox.Show(e.Message);
				return null;
			}
		}

		/// <summary>
		/// Builds a 30-slot array holding one special-text piece, with the text and XML at the
		/// given piece index. The piece goes in slot 27. The objCurrent argument is not read.
		/// </summary>
		private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsOrthopedicsNurseRecord_VO objCurrent, out object[] objOtherDetail)
		{
			objOtherDetail = new object[30];
			string strCurrentText=((string[])objDetail[0])[intRowOfCurrentDetail];
			string strCurrentXml=((string[])objDetail[1])[intRowOfCurrentDetail];
			clsDSTRichTextBoxValue p_objDSTCurrentValue = new clsDSTRichTextBoxValue();
			p_objDSTCurrentValue.m_strText = strCurrentText;
			p_objDSTCurrentValue.m_strDSTXml = strCurrentXml;
			objOtherDetail[27] = p_objDSTCurrentValue; 
		}

		private void m_dtgRecordDetail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // Without a loaded patient the rename cannot be saved, because the save needs the
            // patient's register id.
            if (m_ObjCurrentEmrPatient == null)
                return;

			// Only a left double-click opens the rename dialog; the button is compared by its enum
			// name.
			if (e.Button.ToString() == "Left" && e.Clicks ==2)
			{
				DataGrid.HitTestInfo hitInfo = this.m_dtgRecordDetail.HitTest(e.X, e.Y);

				// Hit-test columns 19 to 23 are the ones m_mthSetCustomColumn maps to CUSTOM1
				// through CUSTOM5.
				if (hitInfo.Column == 19 || hitInfo.Column == 20 || hitInfo.Column == 21 || hitInfo.Column == 22 || hitInfo.Column == 23)
				{
					m_strTempColumnName = "";
					m_mthSetCustomColumn(hitInfo.Column);
				}
			}
		}

		/// <summary>
		/// Opens the rename dialog for one custom column and saves and shows the new name. Cancel
		/// or any result other than Yes returns with the old header and stored name unchanged.
		/// </summary>
		private void m_mthSetCustomColumn(int p_intColumn)
		{
			// The dialog's starting text is the current header with its line breaks removed, so
			// "ABC\r\nDEF" appears as "ABCDEF".
			string strHeaderText = ((DataGridColumnStyle)this.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn]).HeaderText.Replace("\r\n","");
			frmSetCustomDataGridColumn frmShow = new frmSetCustomDataGridColumn(strHeaderText);
			m_strTempColumnName = "";
			if (frmShow.ShowDialog() == DialogResult.Yes)
			{
				m_strTempColumnName = frmShow.m_StrSetName;
			}
			else
			{
				return;
			}

			// Each column number maps to one CUSTOMn_NAME field and one header.
			// m_mthSaveColumnNameToDB rewrites the stored name through ref before the header
			// copies it.
			if (p_intColumn == 19)
			{
				m_mthSaveColumnNameToDB("CUSTOM1_NAME",ref m_strCustomColumn1);
				this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
			}
			if (p_intColumn == 20)
			{
				m_mthSaveColumnNameToDB("CUSTOM2_NAME",ref m_strCustomColumn2);
				this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
			}
			if (p_intColumn == 21)
			{
				m_mthSaveColumnNameToDB("CUSTOM3_NAME",ref m_strCustomColumn3);
				this.m_dtcCUSTOM3.HeaderText = m_strCustomColumn3;
			}
			if (p_intColumn == 22)
			{
				m_mthSaveColumnNameToDB("CUSTOM4_NAME",ref m_strCustomColumn4);
				this.m_dtcCUSTOM4.HeaderText = m_strCustomColumn4;
			}
			if (p_intColumn == 23)
			{
				m_mthSaveColumnNameToDB("CUSTOM5_NAME",ref m_strCustomColumn5);
				this.m_dtcCUSTOM5.HeaderText = m_strCustomColumn5;
			}
		}

		/// <summary>
		/// Turns m_strTempColumnName into a header string with line breaks and sends it to the
		/// service under the given field name. The ref string is cleared first, so an empty name
		/// saves and shows an empty header.
		/// </summary>
		private void m_mthSaveColumnNameToDB(string p_strColumnIndex,ref string p_strColumnName)
		{
			p_strColumnName = "";

			Inf_clsDCJLNurseRecord_Service_Modify ws = clsServiceProxyFactory.Create<Inf_clsDCJLNurseRecord_Service_Modify>();
			if (m_strTempColumnName != "")
			{
				int intLen = m_strTempColumnName.Length;
				// Names longer than 3 characters are cut into 3-character pieces split by "\r\n".
				// The loop stops when 3 or fewer characters would remain after the next piece, so
				// the last piece holds 4 to 6 characters. Trace with "ABCDEFGH": "ABC\r\n" is
				// added, leaving "DEFGH"; "GH" is too short to cut, so the result is
				// "ABC\r\nDEFGH".
				if (intLen > 3)
				{
					while(m_strTempColumnName.Substring(3).Length>3)
					{
						p_strColumnName = p_strColumnName + m_strTempColumnName.Substring(0,3)+"\r\n";
						m_strTempColumnName = m_strTempColumnName.Substring(3);
					}
					p_strColumnName = p_strColumnName + m_strTempColumnName;
				}
				else
				{
					// Names of 1 to 3 characters are stacked one character per line, each after a
					// break. For example, "ABC" becomes "\r\nA\r\nB\r\nC", so the header reads
					// down the column.
					for (int i = 0; i < intLen ; i++)
					{
						p_strColumnName = p_strColumnName + "\r\n" + m_strTempColumnName[i].ToString();
					}
				}
			}
			// The name is stored under the hjalriria id, the register id and the CUSTOMn_NAME field
			// given by the caller.
			ws.m_lngSetCustomColumnName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,m_ObjCurrentEmrPatient.m_strREGISTERID_CHR,p_strColumnIndex,p_strColumnName);
		}

		/// <summary>
		/// Copies the five stored names into the custom headers. It is called while records load so
		/// headers match the names found.
		/// </summary>
		private void m_mthSetCustomColumnName()
		{
			this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
			this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
			this.m_dtcCUSTOM3.HeaderText = m_strCustomColumn3;
			this.m_dtcCUSTOM4.HeaderText = m_strCustomColumn4;
			this.m_dtcCUSTOM5.HeaderText = m_strCustomColumn5;
		}

		/// <summary>
		/// Reloads the grid for the chosen session. It clears old rows first, stops if the session
		/// or patient is missing, and copies the session's ids and dates onto the patient. It then
		/// checks read-only mode and archive access, fetches and sorts the transfer items, and adds
		/// each item's rows after any placeholder rows. Exceptions are shown with their stack
		/// trace.
		/// </summary>
		protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
		{
			try
			{
				// Clearing happens before the null checks, so picking an empty session still
				// leaves an empty grid with blank custom headers.
				if (this.m_dtgRecordDetail != null)
				{
					this.m_mthClearPatientRecordInfo();
				}
				if (p_objSelectedSession == null || this.m_ObjCurrentEmrPatient == null)
				{
					return;
				}

				this.m_mthOnlySetPatientInfo(this.m_ObjCurrentEmrPatient);

				// The patient takes the session's dates and ids before loading, because later
				// steps read the register id and EMR date from the patient.
				this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
				this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
				this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
				this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
                this.m_mthIsReadOnly();
				// An archived record the user may not view shows a message and leaves the grid
				// empty.
				if (!m_blnCanShowRecordContent())
				{
					clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
					return;
				}
				
                clsTransDataInfo[] p_objInfoArr;
                long lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out p_objInfoArr);

                // A result of 0 or below, or no data, ends the load with the grid empty and does
                // not auto-add a record.
                if (lngRes <= 0 || p_objInfoArr == null)
                {
                    return;
                }
                // Items are sorted before loading because rows are added in loop order and
                // m_dtmPreRecordDate expects records in sequence.
                m_mthSortTransData(ref p_objInfoArr);
				clsDiseaseTrackAddBlankDomain objobj=new clsDiseaseTrackAddBlankDomain();
				DataTable tblTempTable;
				// Blank-record rows for this register id are fetched once and checked against
				// every transfer item.
				objobj.m_lngGetBlankRecordContent(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR,out tblTempTable);
                for (int i = 0; i < p_objInfoArr.Length; i++)
				{
					if (tblTempTable!=null && tblTempTable.Rows.Count > 0)
					{
						foreach (DataRow dr in tblTempTable.Rows)
						{
                            if (p_objInfoArr[i].m_objRecordContent != null)
                            {
                                // Open dates are compared as text to the second, so two times that
                                // differ only in milliseconds still match.
                                if (p_objInfoArr[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(dr["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    object[] objrow = new object[5];
                                    // A placeholder row has type 100 in slot 1 and the blank row's
                                    // third column in the OpenDate slot.
                                    objrow[1] = 100;
                                    objrow[2] = dr[2].ToString();
                                    m_dtbRecords.Rows.Add(objrow);
                                    // The fourth column gives the total height of the placeholder.
                                    // A value of 3 adds the marked row plus 2 empty rows, which
                                    // come before the item's own rows.
                                    for (int j = 0; j < int.Parse(dr[3].ToString()) - 1; j++)
                                    {
                                        m_dtbRecords.Rows.Add(new object[0]);
                                    }
                                    // Only the first matching blank row is used for each item.
                                    break;
                                }
                            }
						}
					}

                    object[][] rowdata = this.m_objGetRecordsValueArr(p_objInfoArr[i]);
					if (rowdata!=null)
					{
						// BeginLoadData and EndLoadData bracket the batch; LoadDataRow with true
						// accepts each row as unchanged.
						m_dtbRecords.BeginLoadData();
						for (int j = 0; j < rowdata.Length; j++)
						{
							m_dtbRecords.LoadDataRow(rowdata[j], true);
						}
						m_dtbRecords.EndLoadData();
						// Scrolls to the last row after each item, so the newest rows are in view
						// when loading ends.
						m_dtgRecordDetail.EnsureVisible(m_dtbRecords.Rows.Count-1);
					}
				}

				// When nothing loaded and no record was just deleted, a new record is started
				// automatically.
				if (m_dtbRecords.Rows.Count == 0 && !this.m_blnIfNewDeletedRecord)
				{
					m_mthAutoAddNewRecord();
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
			}
		}

		/// <summary>
		/// Sets landscape pages before the base print runs. A missing printer gets its own message,
		/// and base.m_mthStartPrint runs even when this setup fails.
		/// </summary>
		protected override void m_mthStartPrint()
		{
			try
			{
				if (m_pdcPrintDocument.DefaultPageSettings == null)
				{
					m_pdcPrintDocument.DefaultPageSettings = new System.Drawing.Printing.PageSettings();
				}
				m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
			}
			catch (Exception exp)
			{
				// The printer error is found by matching text in the exception message.
				if (exp.Message.IndexOf("No Printers installed") >= 0)
				{
					jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
				}
				else
				{
					MessageBox.Show(exp.Message);
				}
			}

			base.m_mthStartPrint();
		}

		/// <summary>
		/// The print tool gets the custom names as they are at this moment, with their "\r\n"
		/// breaks, so printed headers match the grid.
		/// </summary>
		protected override infPrintRecord m_objGetPrintTool()
		{
            string _CustomColumn1 = m_strCustomColumn1;
            string _CustomColumn2 = m_strCustomColumn2;
            string _CustomColumn3 = m_strCustomColumn3;
            string _CustomColumn4 = m_strCustomColumn4;
            string _CustomColumn5 = m_strCustomColumn5;
			return new clsDCJLNurseRecord_PrintTool(_CustomColumn1,_CustomColumn2,_CustomColumn3,_CustomColumn4,_CustomColumn5);
		}

		private void m_dtgRecordDetail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{			
		}

		/// <summary>
		/// Selects the whole row of the current cell, so a row is highlighted even when only one
		/// cell is clicked.
		/// </summary>
		private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
		{
			this.m_dtgRecordDetail.Select(m_dtgRecordDetail.CurrentCell.RowNumber);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the base class disposes the rest.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup: the style list sets the grid's column order, MappingName binds each
		/// style to a table column, and the three grid events and the menu click are wired here.
		/// The constructor replaces the grid size set here.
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
			this.m_dtcCUSTOM4 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCUSTOM5 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcSPECIAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDCJLNurseRecord));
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
				this.m_dtcCUSTOM1,
				this.m_dtcCUSTOM2,
				this.m_dtcCUSTOM3,
				this.m_dtcCUSTOM4,
				this.m_dtcCUSTOM5,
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
			this.m_dtcPULSE.Width = 70;
			// 
			// m_dtcBREATHING
			// 
			this.m_dtcBREATHING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcBREATHING.m_BlnGobleSet = true;
			this.m_dtcBREATHING.m_BlnUnderLineDST = false;
			this.m_dtcBREATHING.MappingName = "BREATHING";
			this.m_dtcBREATHING.Width = 70;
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
			// m_dtcCUSTOM5
			// 
			this.m_dtcCUSTOM5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcCUSTOM5.m_BlnGobleSet = true;
			this.m_dtcCUSTOM5.m_BlnUnderLineDST = false;
			this.m_dtcCUSTOM5.MappingName = "CUSTOM5";
			this.m_dtcCUSTOM5.Width = 50;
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
			// frmDCJLNurseRecord
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(849, 645);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmDCJLNurseRecord";
			this.Text = "待产护理记录单（主窗体）";
			((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
			this.m_pnlNewBase.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
