/*
 * Shows a patient's abdominal aneurysm nursing records in a grid of 23 column styles and prints
 * them as a report, adding to what frmRecordsBase provides. When a session is selected,
 * m_mthPerformSessionChanged clears all state, fetches the registration's transfer objects and
 * inserts placeholder rows for blank record content. It then passes each object to
 * m_objGetRecordsValueArr, which flattens revisions into 28-slot rows, hides a revision when the
 * next one of the same record by its creator follows within a configured number of hours, marks
 * values red, attaches modifier XML and spreads the special-record text over extra rows. Alongside
 * the grid that method fills arlCustom and RecordsArr with one entry per produced row, and
 * m_lngSubPrint pairs them by index. A sub form closed with Yes and a removal both trigger a full
 * reload through m_mthPerformSessionChanged.
 */
using System;
using System.Collections;
using System.Drawing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using System.Data;
using jalmeDor.Emr.Control;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Nurse.Special.Gui 
{
	/// <summary>
	/// Grid form for the abdominal aneurysm record type; its overrides supply the table schema, the
	/// row conversion, the sub form, the reload and the print data.
	/// </summary>
	public class frmAbdominalAneurysmRecord : frmRecordsBase
	{
		/// <summary>
		/// Plain text column bound to RecordDateofDay, which receives the yyyy-MM-dd day text built
		/// in m_objGetRecordsValueArr.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
		/// <summary>
		/// Plain text column bound to RecordTime, which receives the HH:mm time text.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
		/// <summary>
		/// Rich text column styles, one for each clsDSTRichTextBoxValue column added in
		/// m_mthInitDataTable; InitializeComponent binds each one by MappingName and sets it to 50
		/// pixels wide, except SPECIAL.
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
		private cltDataGridDSTRichTextBox m_dtcShit;
		private cltDataGridDSTRichTextBox m_dtcOUTCUSTOM1;
		private cltDataGridDSTRichTextBox m_dtcAbdominalPain;
		private cltDataGridDSTRichTextBox m_dtcAbdominalDistension;
		private cltDataGridDSTRichTextBox m_dtcDorsalisPedisPulse;
		private cltDataGridDSTRichTextBox m_dtcLimbTemperature;
		private cltDataGridDSTRichTextBox m_dtcDRESSING;
		private cltDataGridDSTRichTextBox m_dtcOxygen;
		private cltDataGridDSTRichTextBox m_dtcCUSTOM1;
		private cltDataGridDSTRichTextBox m_dtcCUSTOM2;
		/// <summary>
		/// Made read-only in m_mthInitDataTable; each of its cells holds one split piece of a
		/// revision's special-record text.
		/// </summary>
		private cltDataGridDSTRichTextBox m_dtcSPECIAL;
		/// <summary>
		/// Bound to the ExecuseSign column, which receives the signer surnames joined with spaces.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;
		/// <summary>
		/// Created in the constructor and emptied in m_mthClearPatientRecordInfo.
		/// </summary>
		private DataTable dtTempTable;
		/// <summary>
		/// Compared with each record date to decide whether the day and time cells are filled;
		/// m_mthClearRecordInfo resets it to DateTime.MinValue.
		/// </summary>
		private DateTime m_dtmPreRecordDate;
		/// <summary>
		/// The three user-named column headers; each revision read in m_objGetRecordsValueArr
		/// overwrites them, and m_frmGetRecordForm passes them to the sub form's constructor.
		/// </summary>
		string m_strCustomColumn1 = "";
		string m_strCustomColumn2 = "";
		string m_strOutCustomColumn = "";
		string m_strTempColumnName = "";
		/// <summary>
		/// One string[3] of custom column names per grid row produced since the last clear. Hidden
		/// revisions have their entries removed again, so the count matches the rows kept.
		/// </summary>
		ArrayList arlCustom;
		/// <summary>
		/// Every row array produced since the last clear, in load order; m_lngSubPrint reads it as
		/// the printed data.
		/// </summary>
		Object[][] RecordsArr;
		/// <summary>
		/// The revision being turned into a row in m_objGetRecordsValueArr; that method reassigns
		/// it on each pass of its second loop.
		/// </summary>
		clsAbdominalAneurysmRecord_VO objCurrent;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The sizes set after InitializeComponent replace the designer's values. For example, the
		/// grid's 800x561 becomes 793x500.
		/// </summary>
		public frmAbdominalAneurysmRecord()
		{
			InitializeComponent();
			dtTempTable = new DataTable("RecordDetail");
			this.Size = new System.Drawing.Size(816,544);
			this.m_dtgRecordDetail.Size = new System.Drawing.Size(793, 500);
		}
		/// <summary>
		/// Defines the 28 record columns in the fixed order that m_objGetRecordsValueArr fills by
		/// index: 0 to 5 for dates, type, day and time, 6 to 25 for rich text values, 26 for
		/// signers and 27 for the creator ID. It then registers the column styles and sets their
		/// headers. Moving a column here means changing the matching indexes in
		/// m_objGetRecordsValueArr, m_objGetRecordMainContent and m_lngSubPrint.
		/// </summary>
		protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
		{
			p_dtbRecordTable.Columns.Add("RecordDate");
			// RecordType is the only Int32 column; the columns added by name alone are string
			// columns.
			DataColumn col2 = new DataColumn("RecordType", System.Type.GetType("System.Int32"));
			p_dtbRecordTable.Columns.Add(col2);
			p_dtbRecordTable.Columns.Add("OpenDate");
			p_dtbRecordTable.Columns.Add("ModifyDate");
			DataColumn dtcRecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
			// Day, time and signer cells get empty text as their default instead of null.
			dtcRecordDateofDay.DefaultValue = "";
			DataColumn dtcRecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
			dtcRecordTime.DefaultValue = "";
			// These columns store clsDSTRichTextBoxValue objects, each carrying the cell text, its
			// DST XML and, when m_objGetRecordsValueArr sets one, a red text colour.
			p_dtbRecordTable.Columns.Add("TEMPERATURE",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("PULSE",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("BREATHING",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("BLOODPRESS",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CONSCIOUS",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("TNBLOOD",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("TNIQUID",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("ORAL",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("URINE",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("Shit",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("OUTCUSTOM1",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("AbdominalPain",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("AbdominalDistension",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("DorsalisPedisPulse",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("LimbTemperature",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("DRESSING",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("Oxygen",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CUSTOM1",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CUSTOM2",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("SPECIAL",typeof(clsDSTRichTextBoxValue));
			// The name ExecuseSign must match clmExecuteSign's MappingName and the print table
			// column of the same name.
			DataColumn dtcExecuteSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
			dtcExecuteSign.DefaultValue = "";
			p_dtbRecordTable.Columns.Add("CreateUserID");
			// The special-record column is display-only in the grid; its content comes from the
			// split pieces built in m_objGetRecordsValueArr.
			m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;

            base.m_mthSetControl(this.clmRecordDateofDay);
            base.m_mthSetControl(this.clmCreateTime);
            base.m_mthSetControl(this.m_dtcTEMPERATURE);
            base.m_mthSetControl(this.m_dtcPULSE);
            base.m_mthSetControl(this.m_dtcBREATHING);
            base.m_mthSetControl(this.m_dtcBLOODPRESS);
            base.m_mthSetControl(this.m_dtcCONSCIOUS);
            base.m_mthSetControl(this.m_dtcTNBLOOD);
            base.m_mthSetControl(this.m_dtcTNIQUID);
            base.m_mthSetControl(this.m_dtcORAL);
            base.m_mthSetControl(this.m_dtcURINE);
            base.m_mthSetControl(this.m_dtcShit);
            base.m_mthSetControl(this.m_dtcOUTCUSTOM1);
            base.m_mthSetControl(this.m_dtcAbdominalPain);
            base.m_mthSetControl(this.m_dtcAbdominalDistension);
            base.m_mthSetControl(this.m_dtcDorsalisPedisPulse);
            base.m_mthSetControl(this.m_dtcLimbTemperature);
            base.m_mthSetControl(this.m_dtcDRESSING);
            base.m_mthSetControl(this.m_dtcOxygen);
            base.m_mthSetControl(this.m_dtcCUSTOM1);
            base.m_mthSetControl(this.m_dtcCUSTOM2);
            base.m_mthSetControl(this.m_dtcSPECIAL);
            base.m_mthSetControl(this.clmExecuteSign);




			// Headers use embedded line breaks to stack short labels inside the narrow 50-pixel
			// columns.
			clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
			clmCreateTime.HeaderText = "\r\n\r\n  时间";
			m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
			m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";
			m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
			m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
			m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";
			m_dtcTNIQUID.HeaderText = "  输\r\n\r\n\r\n\r\n  液";
			m_dtcTNBLOOD.HeaderText = "  输\r\n\r\n\r\n\r\n  血";
			m_dtcORAL.HeaderText = "  口\r\n\r\n\r\n\r\n  服";
			m_dtcURINE.HeaderText = "  尿\r\n\r\n\r\n\r\n  管";
			// The three custom headers take whatever names are stored at this point;
			// m_mthSetCustomColumnName replaces them once records have been read.
			m_dtcOUTCUSTOM1.HeaderText = m_strOutCustomColumn;
			m_dtcShit.HeaderText = "  大\r\n\r\n\r\n\r\n  便";
			m_dtcAbdominalPain.HeaderText = "  腹\r\n\r\n\r\n\r\n  痛";
			m_dtcAbdominalDistension.HeaderText = "  腹\r\n\r\n\r\n\r\n  胀";
			m_dtcDorsalisPedisPulse.HeaderText = "  足\r\n  背\r\n  动\r\n  脉\r\n  搏\r\n  动";
			m_dtcLimbTemperature.HeaderText = "双下肢\r\n\n 皮肤\r\n\n 温度";
			m_dtcDRESSING.HeaderText = "  穿\r\n  刺\r\n  口\r\n  敷\r\n  料";
			m_dtcOxygen.HeaderText = "  吸\r\n  氧\r\n  升\r\n  /\r\n  分";
			m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
			m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
			m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
			clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
		}

		/// <summary>
		/// Resets the per-load state, so the next call to m_objGetRecordsValueArr starts arlCustom
		/// and RecordsArr from empty and their indexes line up with the grid again.
		/// </summary>
		protected override void m_mthClearRecordInfo()
		{
			this.m_dtmPreRecordDate = DateTime.MinValue;
			this.m_dtgRecordDetail.CurrentRowIndex = 0;
			this.m_dtbRecords.Rows.Clear();
			this.RecordsArr = null;
			this.arlCustom = null;
		}
		/// <summary>
		/// Builds a cell's DST XML from its text and the modifying user's ID and name, passing
		/// black and white as the colours to clsXmlTool.
		/// </summary>
		private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
		{
			return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, System.Drawing.Color.Black, System.Drawing.Color.White);
		}

		/// <summary>
		/// Supplies the domain object for the record type this form handles.
		/// </summary>
		protected override clsRecordsDomain m_objGetRecordsDomain()
		{
			return new clsRecordsDomain((enmRecordsType)enmDiseaseTrackType.AbdominalAneurysmRecord_CSRJL);
		}

		/// <summary>
		/// Yields a clsAbdominalAneurysmRecord_VO whenever a patient is loaded, because the switch
		/// and the null fallback create the same type; with no patient it shows a message and
		/// returns null. Dates are parsed from row slots 0, 2 and 3 and the creator from slot 27,
		/// following the column order of m_mthInitDataTable, and the casts need those slots to hold
		/// strings.
		/// </summary>
		protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
		{
			clsTrackRecordContent objContent = null;
			enmDiseaseTrackType enmTrackType = (enmDiseaseTrackType) p_intRecordType;
			switch(enmTrackType)
			{
				case enmDiseaseTrackType.AbdominalAneurysmRecord_CSRJL:
				{
					objContent = new clsAbdominalAneurysmRecord_VO();
					break;
				}
			}
			if (objContent == null)
			{
				objContent = new clsAbdominalAneurysmRecord_VO();
			}
			if (this.m_ObjCurrentEmrPatient != null)
			{
				objContent.m_strInPatientID = m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
			}
			else
			{
				clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
				return null;
			}
			objContent.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmEMRInDate;
			objContent.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
			objContent.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
			objContent.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
			objContent.m_strCreateUserID = (string)p_objDataArr[27];
			return objContent;
		}

		private void frmVesselShrinkRecord_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Only the abdominal aneurysm type gets a sub form; any other type yields null. The
		/// current custom column names go to the sub form's constructor.
		/// </summary>
		protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
		{
			enmDiseaseTrackType enmTrackType = (enmDiseaseTrackType) p_intRecordType;
			switch(enmTrackType)
			{
				case enmDiseaseTrackType.AbdominalAneurysmRecord_CSRJL:
				{
					return new frmAbdominalAneurysmRecord_Con(m_strOutCustomColumn,m_strCustomColumn1,m_strCustomColumn2);
				}
			}
			return null;
		}
		/// <summary>
		/// After the sub form is confirmed, the whole session is reloaded instead of patching one
		/// row. Hidden revisions, red marks and split rows all depend on neighbouring revisions,
		/// and arlCustom and RecordsArr must be rebuilt with the grid.
		/// </summary>
		protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
		{
			this.m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
		}
		/// <summary>
		/// Removal also reloads the whole session; the record type and create time arguments are
		/// not read here.
		/// </summary>
		protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
		{
			this.m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
		}

		/// <summary>
		/// Opens the sub form for an existing record, identified by its create time, and shows it
		/// through m_mthShowSubForm with true as the third argument.
		/// </summary>
		protected override void m_mthModifyRecord(int p_intRecordType, System.DateTime p_dtmCreateRecordTime)
		{
			frmDiseaseTrackBase frmSubForm = this.m_frmGetRecordForm(p_intRecordType);
			frmSubForm.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
			this.m_mthShowSubForm(frmSubForm, p_intRecordType, true);
		}

		/// <summary>
		/// Clears the grid rows, the per-load state of m_mthClearRecordInfo and the CUSTOM1 and
		/// CUSTOM2 headers. The OUTCUSTOM1 header keeps its text until m_mthSetCustomColumnName
		/// runs again.
		/// </summary>
		protected override void m_mthClearPatientRecordInfo()
		{
			this.m_dtgRecordDetail.CurrentRowIndex = 0;
			this.m_dtbRecords.Rows.Clear();
			m_mthClearRecordInfo();
			this.dtTempTable.Rows.Clear();
			m_dtcCUSTOM1.HeaderText = "";
			m_dtcCUSTOM2.HeaderText = "";
		}
		/// <summary>
		/// The append menu item starts a new record of this form's type.
		/// </summary>
		private void mniAppend_Click(object sender, System.EventArgs e)
		{
			this.m_mthAddNewRecord((int)enmDiseaseTrackType.AbdominalAneurysmRecord_CSRJL);
		}
		/// <summary>
		/// Turns one transfer object into grid rows. As side effects it appends to arlCustom and
		/// RecordsArr and replaces the custom column names. Returns null when both arrays are null
		/// or when any step throws.
		/// </summary>
		protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
		{
			try
			{
				Object[] objRow;
				// arlReturn collects this call's rows in display order; its count is also used to
				// locate arlCustom entries.
				ArrayList arlReturn = new ArrayList();
				// arlDetail holds one Object[3] per revision: the text pieces, the XML pieces and
				// the piece count.
				ArrayList arlDetail =new ArrayList();
				// arlCustom and RecordsArr collect across the calls of one load and are reset by
				// m_mthClearRecordInfo, so printing pairs entries in the same order.
				if (arlCustom == null)
				{
					arlCustom = new ArrayList();
				}
				// intCustomBase is where this call's entries in arlCustom begin, since earlier
				// objects of the same load have already added theirs.
				int intCustomBase = arlCustom.Count;
				int DetailCount = 0;
				int intRecordCount = 0;
				bool blnOneFormData = false;
				clsAbdominalAneurysmRecord_DataInfo objDataInfo = new clsAbdominalAneurysmRecord_DataInfo();
				objDataInfo = (clsAbdominalAneurysmRecord_DataInfo)p_objTransDataInfo;
				// Returning here leaves arlCustom and RecordsArr as they were.
				if((objDataInfo.m_objRecordArr==null)&&(objDataInfo.m_objDetailArr == null))
				{
					return null;
				}

				
				// First pass: the special text of every revision is split, including revisions
				// that will be hidden, so arlDetail[k] belongs to record k and DetailCount can
				// walk both lists together.
				if (objDataInfo.m_objRecordArr != null)
				{
					String strRecordSPECIAL_RIGHT="";//根据修改记录整理内容
					String strRecordSPECIAL_XML="";
					for(int i = 0; i<objDataInfo.m_objRecordArr.Length; i++)
					{
						clsAbdominalAneurysmRecord_VO objNew = objDataInfo.m_objRecordArr[i];
						Object[] objDetailNew =new Object[3];
						strRecordSPECIAL_RIGHT=objNew.m_strSPECIAL_RIGHT;
						strRecordSPECIAL_XML=objNew.m_strSPECIAL_XML;
						String[] strArrSPECIAL_RIGHT;
						String[] strArrSPECIAL_XML;
						// Splits the text and its XML into pieces, passing 38 as the limit; each
						// piece becomes one grid row. For example, text split into 3 pieces gives
						// one full row and two rows holding only the SPECIAL cell.
						jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(strRecordSPECIAL_RIGHT,strRecordSPECIAL_XML,38,out strArrSPECIAL_RIGHT, out strArrSPECIAL_XML);
						objDetailNew[0] = strArrSPECIAL_RIGHT; objDetailNew[1] = strArrSPECIAL_XML;
						objDetailNew[2] = strArrSPECIAL_RIGHT.Length;
						arlDetail.Add(objDetailNew);
						// One name triple is added per piece, so arlCustom gets exactly as many
						// entries as grid rows this revision will produce. Line breaks are removed
						// from the names first.
						for (int j = 0 ;j <strArrSPECIAL_RIGHT.Length; j++)
						{
							String[] sCustom = new String[3];
							sCustom[0] = objNew.m_strOUTCUSTOM1_NAME.Replace("\r\n","");
							sCustom[1] = objNew.m_strCUSTOM1_NAME.Replace("\r\n","");
							sCustom[2] = objNew.m_strCUSTOM2_NAME.Replace("\r\n","");
							arlCustom.Add(sCustom);
						}


						// The names of the last revision in the array are the ones kept, and only
						// after it are the headers updated.
						m_strOutCustomColumn = objNew.m_strOUTCUSTOM1_NAME;
						m_strCustomColumn1 = objNew.m_strCUSTOM1_NAME;
						m_strCustomColumn2 = objNew.m_strCUSTOM2_NAME;
						if (i == objDataInfo.m_objRecordArr.Length -1)
						{
							m_mthSetCustomColumnName();
						}
					}
					
				}


				if (objDataInfo.m_objRecordArr!= null)
					intRecordCount=objDataInfo.m_objRecordArr.Length;
				int iTimeRow = 0;

				try
				{
					// The hours window for hiding revisions comes from a system setting for the
					// current hjalriria. If the value is missing or not an integer, 6 hours is
					// used.
					iTimeRow = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
				}
				catch
				{
					iTimeRow = 6;
				}
				// Second pass: each revision becomes one row, plus one extra row for each further
				// special piece, unless it is hidden below.
				for(int index = 0;index<intRecordCount;index++)//绑定每行数据
				{
					// Each row is a new 28-slot array that matches the 28 columns of
					// m_mthInitDataTable; slots not set stay null.
					objRow = new Object[28];
					objCurrent = objDataInfo.m_objRecordArr[index];
					// For the last revision objNext is a new VO rather than an array element, so
					// the null checks below always pass and the comparisons run against that
					// object's initial values.
					clsAbdominalAneurysmRecord_VO objNext = new clsAbdominalAneurysmRecord_VO();
					if (index<intRecordCount-1)
					{
						objNext = objDataInfo.m_objRecordArr[index+1];
					}
					// objPre is the previous array element whether or not that element was hidden.
					clsAbdominalAneurysmRecord_VO objPre = null;
					if (index>0)
					{
						objPre = objDataInfo.m_objRecordArr[index-1];
					}
					
					// A revision is hidden when the next one belongs to the same record (same
					// create and open dates), was modified by the user who created this one, and
					// followed within iTimeRow hours. With iTimeRow 6, a gap from 08:00 to 13:30
					// is 5.5 hours, truncated to 5, so the earlier revision is hidden; from 08:00
					// to 14:10 the gap truncates to 6 and both are shown.
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_strModifyUserID.Trim()==objCurrent.m_strCreateUserID.Trim())&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate))
					{
						// The gap runs from this revision's modify time to the next one's; a
						// negative gap also counts as being under the limit.
						TimeSpan objSpan = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
						if ((int)objSpan.TotalHours < iTimeRow)
						{
							// blnOneFormData stays true until the next shown revision has been
							// built, so only that revision is spared the red marking below.
							blnOneFormData = true;
							// Removes the name triples the first pass added for this revision.
							// Each revision shown so far kept exactly as many entries in arlCustom
							// as it added rows to arlReturn, so intCustomBase + arlReturn.Count is
							// where this revision's entries start.
							arlCustom.RemoveRange(intCustomBase + arlReturn.Count, ((string[])((Object[])(arlDetail[DetailCount]))[0]).Length);
							// DetailCount still advances, so arlDetail stays aligned with the
							// record index.
							DetailCount++;
							continue;
						}
					}
					// Date, type and time cells are filled only for revisions with a set create
					// date; the field cells below are filled either way.
					if (objCurrent.m_dtmCreateDate != System.DateTime.MinValue)//true表示有必要添加数据入表
					{
						// Slots 0 to 3 and 27 carry the values that m_objGetRecordMainContent
						// later reads back from a grid row.
						objRow[0]= objCurrent.m_dtmRecordDate;
						objRow[1]= (int)enmDiseaseTrackType.AbdominalAneurysmRecord_CSRJL;
						objRow[2]= objCurrent.m_dtmOpenDate;
						objRow[3]= objCurrent.m_dtmModifyDate;
						objRow[27]= objCurrent.m_strCreateUserID;
						// The day check compares the Date parts as strings, so two times on the
						// same day are equal here but still differ in the full comparison below,
						// which decides the time cell.
						if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())//不同天的日期换行打印，同样天只打印时间
						{
							objRow[4]= objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
						}
						if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
						{
							objRow[5]= objCurrent.m_dtmRecordDate.ToString("HH:mm");
						}
					}
					// The nineteen field cells in slots 6 to 24 all follow the same steps: choose
					// the XML, decide the red mark, then store a new clsDSTRichTextBoxValue
					// holding the current text. blnErrorTXT is reset after each use so that one
					// field's mark never carries over to the next.
					bool blnErrorTXT = false;
					String strTemp;
					String strTempXML;
					// A cell's XML names this revision's modifier only when the next revision of
					// the same record holds a different value in this field; otherwise an empty
					// root element is stored.
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					// A value turns red when the previous entry of the same record had this field
					// empty. The revision shown right after a hidden one is not marked.
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strTEMPERATURE_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strTEMPERATURE_RIGHT;
					clsDSTRichTextBoxValue objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)//如果该项内容为空，需要检查该次记录是否与前次同一组（体温记录前若为空，需要判断是否同一组内容）
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[6]= objValueObject;//体温
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strPULSE_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strPULSE_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[7]=objValueObject;//脉搏
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strBREATHING_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strBREATHING_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[8]=objValueObject;//呼吸
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strBLOODPRESS_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strBLOODPRESS_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[9]=objValueObject;//血压
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strCONSCIOUS_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strCONSCIOUS_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[10]=objValueObject;//意识
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strTNBLOOD_RIGHT != objCurrent.m_strTNBLOOD_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strTNBLOOD_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strTNBLOOD_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strTNBLOOD_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[11]=objValueObject;//输血
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strTNIQUID_RIGHT != objCurrent.m_strTNIQUID_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strTNIQUID_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strTNIQUID_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strTNIQUID_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[12]=objValueObject;//输液
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strORAL_RIGHT != objCurrent.m_strORAL_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strORAL_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strORAL_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strORAL_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[13]=objValueObject;//口服
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strURINE_RIGHT != objCurrent.m_strURINE_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strURINE_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strURINE_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strURINE_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[14]=objValueObject;//尿管
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strSHIT_RIGHT != objCurrent.m_strSHIT_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strSHIT_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strSHIT_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strSHIT_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[15]=objValueObject;//大便
					// Slot 16 is the first user-named column, headed by m_strOutCustomColumn.
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strOUTCUSTOM1_RIGHT != objCurrent.m_strOUTCUSTOM1_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strOUTCUSTOM1_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strOUTCUSTOM1_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strOUTCUSTOM1_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[16]=objValueObject;//其他
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strAbdominalPain_RIGHT != objCurrent.m_strAbdominalPain_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strAbdominalPain_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strAbdominalPain_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strAbdominalPain_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[17]=objValueObject;//腹痛
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strAbdominalDistension_RIGHT != objCurrent.m_strAbdominalDistension_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strAbdominalDistension_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strAbdominalDistension_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strAbdominalDistension_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[18]=objValueObject;//腹胀
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strDorsalisPedisPulse_RIGHT != objCurrent.m_strDorsalisPedisPulse_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strDorsalisPedisPulse_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strDorsalisPedisPulse_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strDorsalisPedisPulse_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[19]=objValueObject;//足背动脉搏动
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strLimbTemperature_RIGHT != objCurrent.m_strLimbTemperature_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strLimbTemperature_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strLimbTemperature_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strLimbTemperature_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[20]=objValueObject;//双下肢皮肤温度
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strDRESSING_RIGHT != objCurrent.m_strDRESSING_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strDRESSING_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strDRESSING_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strDRESSING_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[21]=objValueObject;//穿刺口敷料
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strOxygen_RIGHT != objCurrent.m_strOxygen_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strOxygen_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strOxygen_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strOxygen_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[22]=objValueObject;//吸氧
					// Slots 23 and 24 are the other two user-named columns, headed by
					// m_strCustomColumn1 and m_strCustomColumn2.
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strCUSTOM1_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strCUSTOM1_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[23]=objValueObject;//自定义1
					if ((objNext != null)&&
						(objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						(objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT))
					{
						strTempXML = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT,objCurrent.m_strModifyUserID,objCurrent.m_strModifyUserName);
					}
					else
					{
						strTempXML = "<root\t/>";
					}
					if ((objPre != null)&&
						(objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate)&&
						(objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate)&&
						string.IsNullOrEmpty(objPre.m_strCUSTOM2_RIGHT)&&
						!blnOneFormData)
					{
						blnErrorTXT = true;
					}
					strTemp = objCurrent.m_strCUSTOM2_RIGHT;
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strTemp;
					objValueObject.m_strDSTXml = strTempXML;
					if (blnErrorTXT)
					{
						objValueObject.m_clrTextColor = Color.Red;
						blnErrorTXT = false;
					}
					objRow[24]=objValueObject;//自定义2
					// strTemp still holds the last field's text, so it is reset before the signer
					// names are joined.
					strTemp = "";
					// Signer surnames are joined with a trailing space. A record without signers
					// leaves the cell empty.
					for (int i = 0; objCurrent.objSignerArr != null && i <objCurrent.objSignerArr.Length; i++)//处理签名记录
					{
						strTemp += objCurrent.objSignerArr[i].objEmployee.m_strLASTNAME_VCHR +" ";
					}
					objRow[26]= strTemp;
					//BEGIN 处理特殊记录
					string strSPECIAL = ((string[])((Object[])(arlDetail[DetailCount]))[0])[0];
					string strSPECIALXML = ((string[])((Object[])(arlDetail[DetailCount]))[1])[0];
					objValueObject = new clsDSTRichTextBoxValue();
					objValueObject.m_strText = strSPECIAL;
					objValueObject.m_strDSTXml = strSPECIALXML;
					objRow[25] = objValueObject;
					arlReturn.Add(objRow);
					// Each further piece gets a new 28-slot row with only slot 25 set, so its
					// other cells stay null.
					if (((string[])((Object[])(arlDetail[DetailCount]))[0]).Length>1)
					{
						for (int iLoop = 1; iLoop < ((string[])((Object[])(arlDetail[DetailCount]))[0]).Length; iLoop++)
						{
							objRow = new Object[28];
							strSPECIAL = ((string[])((Object[])(arlDetail[DetailCount]))[0])[iLoop];
							strSPECIALXML = ((string[])((Object[])(arlDetail[DetailCount]))[1])[iLoop];
							objValueObject = new clsDSTRichTextBoxValue();
							objValueObject.m_strText = strSPECIAL;
							objValueObject.m_strDSTXml = strSPECIALXML;
							objRow[25] = objValueObject;
							arlReturn.Add(objRow);
						}
					}
					
					// Both counters move on only after a shown revision, which keeps DetailCount
					// equal to the index of the next revision.
					blnOneFormData = false;
					DetailCount++;
					//END 处理特殊记录
				}
				// Copies the rows into the jagged array returned to the caller.
				Object[][] objResult = new Object[arlReturn.Count][] ;
				
				for(int i = 0; i < arlReturn.Count; i++)
				{
					objResult[i] = (Object[])arlReturn[i];
				}
				// The rows are appended to RecordsArr. For example, 4 rows from a first object and
				// 3 from a second give a RecordsArr of length 7, matched by 7 name triples.
				if (RecordsArr != null)
				{
					Object[][] objAll = new Object[RecordsArr.Length + objResult.Length][];
					RecordsArr.CopyTo(objAll, 0);
					objResult.CopyTo(objAll, RecordsArr.Length);
					RecordsArr = objAll;
				}
				else
				{
					RecordsArr = objResult;
				}
				return objResult;
			}
			catch (Exception objError)
			{
				// Any failure shows its message and returns null, which m_mthPerformSessionChanged
				// treats as no rows for that object.
				MessageBox.Show(objError.Message);
				return null;
			}		
		}
		/// <summary>
		/// Builds a row in the same form as the extra special-text rows: a 28-slot array with only
		/// slot 25 set, taken from piece intRowOfCurrentDetail of objDetail's text and XML arrays.
		/// </summary>
		private void m_mthSetOtherDetail(Object[] objDetail,int intCurrentDetail,int intRowOfCurrentDetail,clsAbdominalAneurysmRecord_VO objCurrent,out Object[] objOtherDetail)
		{
			objOtherDetail = new Object[28];
			//BEGIN 处理特殊记录
			String strSPECIAL = ((string[])objDetail[0])[intRowOfCurrentDetail];
			String strSPECIALXML = ((string[])objDetail[1])[intRowOfCurrentDetail];
			clsDSTRichTextBoxValue objValueObject = new clsDSTRichTextBoxValue();
			objValueObject.m_strText = strSPECIAL;
			objValueObject.m_strDSTXml = strSPECIALXML;
			objOtherDetail[25] = objValueObject;

			//END 处理特殊记录

		}
		/// <summary>
		/// Copies the three stored custom names into the grid headers.
		/// </summary>
		private void m_mthSetCustomColumnName()
		{
			m_dtcOUTCUSTOM1.HeaderText = m_strOutCustomColumn;
			m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
			m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
		}
		/// <summary>
		/// Reloads everything for the selected session. State is cleared first so arlCustom,
		/// RecordsArr and the grid start empty, then the patient is updated from the session, and
		/// access is checked before any data is fetched.
		/// </summary>
		protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
		{
			try
			{
				if( null!=this.m_dtgRecordDetail)
					this.m_mthClearPatientRecordInfo();

				// With no session or no patient, the form stays cleared.
				if ((p_objSelectedSession == null) || (this.m_ObjCurrentEmrPatient == null))
				{
					return;
				}
				// The patient's in-date, HIS IDs and registration ID are replaced with the
				// selected session's before m_strREGISTERID_CHR is used for the blank-content
				// lookup below.
				this.m_mthOnlySetPatientInfo(this.m_ObjCurrentEmrPatient);
				this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
				this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
				this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
				this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
				m_mthIsReadOnly();
				// Read-only state is set first; if the record content may not be shown, a message
				// appears and the grid stays empty.
				if (!this.m_blnCanShowRecordContent())
				{
					clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
					return;
				}

				clsTransDataInfo[] objArrTransDataInfo;
				// Rows are loaded only when the domain call returns a positive result and an
				// array.
				long lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId,out objArrTransDataInfo);
				if ((lngRes > 0) && (objArrTransDataInfo != null))
				{
					// The base method sorts the transfer objects before rows are built, so grid
					// and print order follow that sort.
					base.m_mthSortTransData(ref objArrTransDataInfo);
					clsDiseaseTrackAddBlankDomain objBlank = new clsDiseaseTrackAddBlankDomain();
					DataTable dtResult;
					objBlank.m_lngGetBlankRecordContent(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR,out dtResult);
					object[] objRow;
					
					// Blank placeholders for a transfer object are added before its rows, so they
					// appear above it in the grid.
					for(int iCurrent=0;iCurrent<objArrTransDataInfo.Length;iCurrent++)
					{
						//省略空白日期数据
						if (dtResult!=null && dtResult.Rows.Count > 0)
						{
							// A blank entry matches when its opendate, formatted to the second,
							// equals the record's open date. A row with RecordType 100 and the
							// entry's third field is then added, followed by empty rows numbering
							// the entry's fourth field minus one; a count of 3 gives one marker
							// row and two empty rows. Only the first match is used.
							foreach(DataRow dr in dtResult.Rows)
							{
								if (objArrTransDataInfo[iCurrent].m_objRecordContent != null)
								{
									if (objArrTransDataInfo[iCurrent].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(dr["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
									{
										objRow = new Object[5];
										objRow[1] = 100;
										objRow[2] = dr[2].ToString();
										// These rows go only into the grid table, not into
										// RecordsArr or arlCustom, so they never reach the
										// printout.
										this.m_dtbRecords.Rows.Add(objRow);
										for (int i=0;i<int.Parse(dr[3].ToString()) -1;i++)
										{
											this.m_dtbRecords.Rows.Add(new object[0]);
										}
										break;
									}
								}
							}
						}
						if (iCurrent == 0)
						{
							clsAbdominalAneurysmRecord_DataInfo m_ch = (clsAbdominalAneurysmRecord_DataInfo)objArrTransDataInfo[0];
							if (m_ch != null && m_ch.m_objRecordArr != null)
							{
								clsAbdominalAneurysmRecord_VO mch = m_ch.m_objRecordArr[0];
							}
						
						}
						// Each transfer object is converted, and its rows are loaded in one
						// BeginLoadData/EndLoadData batch; the grid then scrolls to the last row.
						object[][] objArrRecord = this.m_objGetRecordsValueArr(objArrTransDataInfo[iCurrent]);
						if (objArrRecord != null)
						{
							this.m_dtbRecords.BeginLoadData();
							for(int i=0; i<objArrRecord.Length;i++)
							{
								this.m_dtbRecords.LoadDataRow(objArrRecord[i], true);
							}
							this.m_dtbRecords.EndLoadData();
							this.m_dtgRecordDetail.EnsureVisible(this.m_dtbRecords.Rows.Count - 1);

						}
					}
				}
				// If nothing was loaded and the base flag m_blnIfNewDeletedRecord is false, a new
				// record is started automatically.
				if ((this.m_dtbRecords.Rows.Count == 0) && (!this.m_blnIfNewDeletedRecord))
				{
					this.m_mthAutoAddNewRecord();
				}
			}
			catch (Exception objError)
			{
				// Any error during the reload shows its message and stack trace; rows loaded
				// before the failure remain in the grid.
				MessageBox.Show(objError.Message + "\r\n" + objError.StackTrace);
			}

		}

		/// <summary>
		/// Prints or previews a report built from three tables: the patient header (Table1), the
		/// custom column title groups (Table2) and the data rows (Table3). Nothing is printed
		/// without a patient and a session, and the return value is 1 in every case.
		/// </summary>
		protected override long m_lngSubPrint()
		{
			DataSet dsPrint = new DataSet();

			if (this.m_ObjCurrentEmrPatient != null && this.m_ObjCurrentEmrPatientSession != null)
			{
				DataRow row;
				// Patient header table with a single row.
				DataTable dtPatient = new DataTable();
				dtPatient.Columns.Add("Name");
				dtPatient.Columns.Add("Sex");
				dtPatient.Columns.Add("Age");
				dtPatient.Columns.Add("Dept");
				dtPatient.Columns.Add("BedNo");
				dtPatient.Columns.Add("InPatientID");
				row = dtPatient.NewRow();
				row["Name"] = m_ObjCurrentEmrPatient.m_strLASTNAME_VCHR;
				row["Sex"] = m_ObjCurrentEmrPatient.m_strSEX_CHR;
				row["Dept"] = m_ObjCurrentEmrPatientSession.m_strDeptName;
				row["Age"] = m_ObjCurrentEmrPatient.m_strAGELONG_CHR;
				row["BedNo"] = m_ObjCurrentEmrPatient.m_strCODE_CHR;
				row["InPatientID"] = m_ObjCurrentEmrPatientSession.m_strEMRInpatientId;
				dtPatient.Rows.Add(row);
				dsPrint.Tables.Add(dtPatient);

				DataTable dtData = new DataTable();
				DataTable dtTitle = new DataTable();
				//BEGIN 处理主要数据内容
				if (this.arlCustom != null && this.RecordsArr != null && this.arlCustom.Count>0&& this.RecordsArr.Length>0&&this.arlCustom.Count == this.RecordsArr.Length)
				{
					
					// Title and data rows are built only when both lists are non-empty and of
					// equal length, so that every produced row has its name triple; otherwise both
					// tables go to the report empty.
					dtTitle.Columns.Add("OUTCUSTOM1NAME");
					dtTitle.Columns.Add("CUSTOM1NAME");
					dtTitle.Columns.Add("CUSTOM2NAME");
					dtTitle.Columns.Add("Custom");


					// Columns 0 to 27 mirror the grid table; the last four carry each row's custom
					// names and its group index.
					dtData.Columns.Add("RecordDate");
					dtData.Columns.Add("RecordType");
					dtData.Columns.Add("OpenDate");
					dtData.Columns.Add("ModifyDate");
					dtData.Columns.Add("RecordDateofDay");
					dtData.Columns.Add("RecordTime");
					dtData.Columns.Add("TEMPERATURE");
					dtData.Columns.Add("PULSE");
					dtData.Columns.Add("BREATHING");
					dtData.Columns.Add("BLOODPRESS");
					dtData.Columns.Add("CONSCIOUS");
					dtData.Columns.Add("TNBLOOD");
					dtData.Columns.Add("TNIQUID");
					dtData.Columns.Add("ORAL");
					dtData.Columns.Add("URINE");
					dtData.Columns.Add("Shit");
					dtData.Columns.Add("OUTCUSTOM1");
					dtData.Columns.Add("AbdominalPain");
					dtData.Columns.Add("AbdominalDistension");
					dtData.Columns.Add("DorsalisPedisPulse");
					dtData.Columns.Add("LimbTemperature");
					dtData.Columns.Add("DRESSING");
					dtData.Columns.Add("Oxygen");
					dtData.Columns.Add("CUSTOM1");
					dtData.Columns.Add("CUSTOM2");
					dtData.Columns.Add("SPECIAL");
					dtData.Columns.Add("ExecuseSign");
					dtData.Columns.Add("CreateUserID");
					dtData.Columns.Add("OUTCUSTOM1NAME");
					dtData.Columns.Add("CUSTOM1NAME");
					dtData.Columns.Add("CUSTOM2NAME");
					dtData.Columns.Add("Custom");
					// iCustom is the index of the row where the current set of custom names began;
					// title rows and data rows both carry it in their Custom column.
					int iCustom = 0;
					for (int i = 0; i < this.arlCustom.Count; i++)
					{
						int j = 0;
						String[] arrCustom = (String[])arlCustom[i];
						// The first row always opens a title group, and a later row opens one only
						// when any of its three names differs from the previous row's. For
						// example, rows 0 to 3 named (A, B, C) and row 4 named (A, D, C) give
						// title rows with Custom 0 and 4; data rows 0 to 3 are tagged 0 and rows
						// from 4 on are tagged 4.
						if (i == 0)
						{
							row = dtTitle.NewRow();
							foreach (String s in arrCustom)
							{
								row[j] = s;
								j++;
							}
							row[j] = iCustom.ToString();
							dtTitle.Rows.Add(row);
						}
						else
						{
							String[] arrPreCustom = (String[])arlCustom[i-1];
							bool blnbChanged = false;
							for (;j<arrCustom.Length;j++)
							{
								if (arrCustom[j] != arrPreCustom[j])
								{
									blnbChanged = true;
									iCustom = i;
									// Setting j to the length ends the scan at the first name that
									// differs.
									j = arrCustom.Length;
								}
							}

							if (blnbChanged)
							{
								j = 0;
								row = dtTitle.NewRow();
								foreach (String s in arrCustom)
								{
									row[j] = s;
									j++;
								}
								row[j] = iCustom.ToString();
								dtTitle.Rows.Add(row);
							}
						}


						//添加数据
						j = 0;
						// RecordsArr[i] is paired with arlCustom[i], which is why the two lists
						// must stay aligned row for row.
						Object[] objRow = this.RecordsArr[i];
						row = dtData.NewRow();
						foreach (Object o in objRow)
						{
							string strData = "";
							if (o != null)
							{
								// Slots 6 to 25 hold clsDSTRichTextBoxValue objects, so only their
								// plain text is printed; other slots use ToString, and null cells
								// print as empty text.
								if (j >= 6 && j <= 25)
								{
									clsDSTRichTextBoxValue objValueObject = (clsDSTRichTextBoxValue)o;
									strData = objValueObject.m_strText;
								}
								else
								{
									strData = o.ToString();
								}
							}
							row[j] = strData;
							j++;
						}
						// After the 28 row slots j is 28, so the names fill columns 28 to 30 and
						// the group index goes into column 31.
						foreach (String s in arrCustom)
						{
							row[j] = s;
							j++;
						}
						row[j] = iCustom.ToString();
						dtData.Rows.Add(row);
					}
					dsPrint.Tables.Add(dtTitle);
					dsPrint.Tables.Add(dtData);
				}
				//END 处理主要数据内容
				global::Base.Nurse.Report.clsCustomPrintTool objPrintTool = new global::Base.Nurse.Report.clsCustomPrintTool();
				// The print tool's schema provides Table1 to Table3, and the three tables are
				// merged into them; tables that were not built merge empty.
				objPrintTool.ReportName = "AbdominalAneurysmRecordSet";
				DataSet dsPrinttemp = objPrintTool.DataSourceSchema;
				dsPrinttemp.Tables["Table1"].Merge(dtPatient);
				dsPrinttemp.Tables["Table2"].Merge(dtTitle);
				dsPrinttemp.Tables["Table3"].Merge(dtData);
				// Output needs at least one produced row; m_blnDirectPrint chooses printing over
				// preview.
				if (this.RecordsArr != null && this.RecordsArr.Length >= 1)//增加打印项目>=1的判断
				{
					objPrintTool.DataSource = dsPrinttemp;
					if (m_blnDirectPrint)
					{
						objPrintTool.DoPrint();
					}
					else
					{
						objPrintTool.DoPreview();
					}
				}
				else
				{
					MessageBox.Show("Error!No data in dataset");
				}
			}
			return 1;
		}

		private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// Selecting any cell highlights its whole row.
			this.m_dtgRecordDetail.Select( this.m_dtgRecordDetail.CurrentCell.RowNumber );
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer container's components before the base form disposes itself.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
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
			this.m_dtcShit = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcOUTCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcAbdominalPain = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcAbdominalDistension = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcDorsalisPedisPulse = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcLimbTemperature = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcDRESSING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcOxygen = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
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
            this.m_dtcTNIQUID,
            this.m_dtcORAL,
            this.m_dtcURINE,
            this.m_dtcShit,
            this.m_dtcOUTCUSTOM1,
            this.m_dtcAbdominalPain,
            this.m_dtcAbdominalDistension,
            this.m_dtcDorsalisPedisPulse,
            this.m_dtcLimbTemperature,
            this.m_dtcDRESSING,
            this.m_dtcOxygen,
            this.m_dtcCUSTOM1,
            this.m_dtcCUSTOM2,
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
            // m_dtcShit
            // 
            this.m_dtcShit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcShit.m_BlnGobleSet = true;
            this.m_dtcShit.m_BlnUnderLineDST = false;
            this.m_dtcShit.MappingName = "Shit";
            this.m_dtcShit.Width = 50;
            // 
            // m_dtcOUTCUSTOM1
            // 
            this.m_dtcOUTCUSTOM1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTCUSTOM1.m_BlnGobleSet = true;
            this.m_dtcOUTCUSTOM1.m_BlnUnderLineDST = false;
            this.m_dtcOUTCUSTOM1.MappingName = "OUTCUSTOM1";
            this.m_dtcOUTCUSTOM1.Width = 50;
            // 
            // m_dtcAbdominalPain
            // 
            this.m_dtcAbdominalPain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcAbdominalPain.m_BlnGobleSet = true;
            this.m_dtcAbdominalPain.m_BlnUnderLineDST = false;
            this.m_dtcAbdominalPain.MappingName = "AbdominalPain";
            this.m_dtcAbdominalPain.Width = 50;
            // 
            // m_dtcAbdominalDistension
            // 
            this.m_dtcAbdominalDistension.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcAbdominalDistension.m_BlnGobleSet = true;
            this.m_dtcAbdominalDistension.m_BlnUnderLineDST = false;
            this.m_dtcAbdominalDistension.MappingName = "AbdominalDistension";
            this.m_dtcAbdominalDistension.Width = 50;
            // 
            // m_dtcDorsalisPedisPulse
            // 
            this.m_dtcDorsalisPedisPulse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcDorsalisPedisPulse.m_BlnGobleSet = true;
            this.m_dtcDorsalisPedisPulse.m_BlnUnderLineDST = false;
            this.m_dtcDorsalisPedisPulse.MappingName = "DorsalisPedisPulse";
            this.m_dtcDorsalisPedisPulse.Width = 50;
            // 
            // m_dtcLimbTemperature
            // 
            this.m_dtcLimbTemperature.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcLimbTemperature.m_BlnGobleSet = true;
            this.m_dtcLimbTemperature.m_BlnUnderLineDST = false;
            this.m_dtcLimbTemperature.MappingName = "LimbTemperature";
            this.m_dtcLimbTemperature.Width = 50;
            // 
            // m_dtcDRESSING
            // 
            this.m_dtcDRESSING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcDRESSING.m_BlnGobleSet = true;
            this.m_dtcDRESSING.m_BlnUnderLineDST = false;
            this.m_dtcDRESSING.MappingName = "DRESSING";
            this.m_dtcDRESSING.Width = 50;
            // 
            // m_dtcOxygen
            // 
            this.m_dtcOxygen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOxygen.m_BlnGobleSet = true;
            this.m_dtcOxygen.m_BlnUnderLineDST = false;
            this.m_dtcOxygen.MappingName = "Oxygen";
            this.m_dtcOxygen.Width = 50;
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
            // frmAbdominalAneurysmRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 648);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAbdominalAneurysmRecord";
            this.Text = "腹主动脉瘤护理记录单";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
