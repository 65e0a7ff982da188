/*
 * Shows a patient's paediatric nursing records as a grid, one row per shown record version and per
 * line of its special-situation text. On a session change, m_mthPerformSessionChanged clears the
 * grid, fetches the registration's transfer data, adds blank filler rows and passes each transfer
 * object to m_objGetRecordsValueArr, which builds 25-slot rows matching the columns declared in
 * m_mthInitDataTable. Comparing neighbouring versions of one record decides which versions are
 * hidden, which values carry modifier XML and which turn red. Double-clicking a custom column
 * renames it, and the wrapped name is saved and passed to the print tool.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
	/// <summary>
	/// 儿科护理记录主窗体
	/// </summary>
	public class frmPaediatricsNurseRecord : frmRecordsBase
	{
		private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;
		private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
		private cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
		private cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
		private cltDataGridDSTRichTextBox m_dtcPULSE;
		private cltDataGridDSTRichTextBox m_dtcBREATHING;
		private cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
		private cltDataGridDSTRichTextBox m_dtcBLOODOXYGEN;
		private cltDataGridDSTRichTextBox m_dtcDIET;
		private cltDataGridDSTRichTextBox m_dtcOXYGENWAY;
		private cltDataGridDSTRichTextBox m_dtcOXYGENFLOW;
		private cltDataGridDSTRichTextBox m_dtcCOUGH;
		private cltDataGridDSTRichTextBox m_dtcEXPECTORATION;
		private cltDataGridDSTRichTextBox m_dtcSTOOLCHARACTER;
		private cltDataGridDSTRichTextBox m_dtcSTOOLVIEWS;
		private cltDataGridDSTRichTextBox m_dtcSTOOLVOLUME;
		/// <summary>
		/// Sits at display index 16 in the style order set in InitializeComponent, and m_dtcCUSTOM2
		/// sits at 17. The double-click handler finds both columns by those numbers, so reordering
		/// the styles breaks renaming.
		/// </summary>
		private cltDataGridDSTRichTextBox m_dtcCUSTOM1;
		private cltDataGridDSTRichTextBox m_dtcCUSTOM2;
		/// <summary>
		/// Holds one split piece of the special-situation text per grid row. m_mthInitDataTable
		/// makes its editor read-only.
		/// </summary>
		private cltDataGridDSTRichTextBox m_dtcSPECIAL;
		private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;
		private DataTable dtTempTable;
		/// <summary>
		/// Record date of the last emitted row. It carries across every transfer object in one load
		/// and decides whether the next row repeats the date and time. m_mthClearRecordInfo resets
		/// it to DateTime.MinValue, so each fresh load compares against that.
		/// </summary>
		private DateTime m_dtmPreRecordDate;
		/// <summary>
		/// The record version being turned into rows. It is set inside the main loop of
		/// m_objGetRecordsValueArr and still read by the trailing loop after it.
		/// </summary>
		private ValueObject.clsPaediatricsNurseRecord_VO objCurrent;
		/// <summary>
		/// Counts the rows emitted for the current version. Only the row where it reaches 1 gets
		/// the signer's last name, and it returns to 0 after each version, so the name appears once
		/// per record.
		/// </summary>
		private int sign;
		private System.ComponentModel.IContainer components;
		
		string m_strCustomColumn1="";//设置自定义列名(上)
		string m_strCustomColumn2="";//设置自定义列名(下)
		string m_strTempColumnName="";//设置自定义列名临时变量，因为要换行

		/// <summary>
		/// constructor
		/// </summary>
		public frmPaediatricsNurseRecord()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			dtTempTable = new DataTable("RecordDetail");
			
			// These sizes are set after InitializeComponent, so they replace the client size and
			// grid size that the designer code assigns.
			this.Size = new System.Drawing.Size(816,544);
			this.m_dtgRecordDetail.Size=new System.Drawing.Size(793,500);
		}

		/// <summary>
		/// 初始化DataGrid的Columns的信息
		/// </summary>
		/// <param name="p_dtbRecordTable">对DataGrid的列的解释表</param>
		protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
		{
			// Column order must match the slot indices used by m_objGetRecordsValueArr and
			// m_objGetRecordMainContent. Slot 0 is RecordDate, 1 RecordType, 2 OpenDate, 3
			// ModifyDate, 4 date text and 5 time text. Slots 6 to 21 run from CONSCIOUS to
			// CUSTOM2, 22 is SPECIAL, 23 ExecuseSign and 24 CreateUserID, 25 slots in all.
			p_dtbRecordTable.Columns.Add("RecordDate");
			// Typed as int, unlike the plain columns around it, which default to string.
			DataColumn colRecordType = new DataColumn("RecordType", typeof(int));
			p_dtbRecordTable.Columns.Add(colRecordType);
			p_dtbRecordTable.Columns.Add("OpenDate");
			p_dtbRecordTable.Columns.Add("ModifyDate");

			DataColumn columnRecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
			// A null in a loaded row array takes the column default, so rows that skip the date or
			// time slot show an empty string instead.
			columnRecordDateofDay.DefaultValue = "";
			DataColumn columnRecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
			columnRecordTime.DefaultValue = "";
				
			// Observation and special columns hold clsDSTRichTextBoxValue objects carrying text,
			// DST XML and an optional text colour.
			p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("BLOODOXYGEN", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("DIET", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("OXYGENWAY", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("OXYGENFLOW", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("COUGH", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("EXPECTORATION", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("STOOLCHARACTER", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("STOOLVIEWS", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("STOOLVOLUME", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
			DataColumn columnExecuseSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
			columnExecuseSign.DefaultValue = "";
			p_dtbRecordTable.Columns.Add("CreateUserID");
			
			// Special text is only displayed here; m_objGetRecordsValueArr fills it from the
			// stored record, already split into pieces.
			m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;

			this.m_mthSetControl(clmRecordDateofDay);
			this.m_mthSetControl(clmCreateTime);
			this.m_mthSetControl(m_dtcCONSCIOUS);
			this.m_mthSetControl(m_dtcTEMPERATURE);
			this.m_mthSetControl(m_dtcPULSE);
			this.m_mthSetControl(m_dtcBREATHING);
			this.m_mthSetControl(m_dtcBLOODPRESS);
			this.m_mthSetControl(m_dtcBLOODOXYGEN);
			this.m_mthSetControl(m_dtcDIET);
			this.m_mthSetControl(m_dtcOXYGENWAY);
			this.m_mthSetControl(m_dtcOXYGENFLOW);
			this.m_mthSetControl(m_dtcCOUGH);
			this.m_mthSetControl(m_dtcEXPECTORATION);
			this.m_mthSetControl(m_dtcSTOOLCHARACTER);
			this.m_mthSetControl(m_dtcSTOOLVIEWS);
			this.m_mthSetControl(m_dtcSTOOLVOLUME);
			this.m_mthSetControl(m_dtcCUSTOM1);
			this.m_mthSetControl(m_dtcCUSTOM2);
			this.m_mthSetControl(m_dtcSPECIAL);
			this.m_mthSetControl(clmExecuteSign);
			
			// The CRLF runs stack header text vertically in the narrow 50-pixel columns and push
			// short headers down to line up with the taller ones.
			clmRecordDateofDay.HeaderText= "\r\n\r\n   日期";
			clmCreateTime.HeaderText="\r\n\r\n  时间";
			m_dtcCONSCIOUS.HeaderText= "  意\r\n\r\n\r\n\r\n  识";
			m_dtcTEMPERATURE.HeaderText="  T\r\n\r\n\r\n\r\n  ℃";
			m_dtcPULSE.HeaderText="  P/\r\n  HR\r\n\r\n 次/\r\n 分";
			m_dtcBREATHING.HeaderText="  R\r\n\r\n  次\r\n  /\r\n  分";
			m_dtcBLOODPRESS.HeaderText="  Bp\r\n\r\n\r\n\r\n mmHg";
			m_dtcBLOODOXYGEN.HeaderText="  血\r\n  氧\r\n  饱\r\n  和\r\n  度\r\n  %";
			m_dtcDIET.HeaderText=" \r\n\r\n 饮食\r\n\r\n";
			m_dtcOXYGENWAY.HeaderText=" 吸氧\r\n\r\n\r\n\r\n 方式";
			m_dtcOXYGENFLOW.HeaderText=" 吸氧\r\n\r\n 流量\r\n  L/\r\n min";
			m_dtcCOUGH.HeaderText="  咳\r\n\r\n\r\n\r\n  嗽";
			m_dtcEXPECTORATION.HeaderText="  吐\r\n\r\n\r\n\r\n  痰";
			m_dtcSTOOLCHARACTER.HeaderText=" 大便\r\n\r\n\r\n\r\n 性质";
			m_dtcSTOOLVIEWS.HeaderText=" 大便\r\n\r\n\r\n\r\n 次数";
			m_dtcSTOOLVOLUME.HeaderText=" 大便\r\n\r\n\r\n\r\n  量";
			
			// Custom headers start from the stored names, which stay empty until a load or a
			// rename fills them.
			m_dtcCUSTOM1.HeaderText=m_strCustomColumn1;
			m_dtcCUSTOM2.HeaderText=m_strCustomColumn2;
			m_dtcSPECIAL.HeaderText="\r\n\r\n           特殊情况记录";
			clmExecuteSign.HeaderText="\r\n\r\n    护士签名";
		}
		/// <summary>
		/// 当切换窗体的时候清除RecordInfo
		/// 在m_mthClearPatientRecordInfo方法的前边
		/// </summary>
		protected override void m_mthClearRecordInfo()
		{
			// With MinValue here, the first row of the next load never inherits a previous
			// patient's date grouping.
			m_dtmPreRecordDate=DateTime.MinValue;
			m_dtgRecordDetail.CurrentRowIndex = 0;
			m_dtbRecords.Rows.Clear();
		}
		/// <summary>
		/// 将文本转化为DSTXml
		/// </summary>
		/// <param name="p_strText"></param>
		/// <param name="p_strModifyUserID">记录的修改者ID</param>
		/// <param name="p_strModifyUserName">记录修改者的姓名</param>
		/// <returns></returns>
		private string m_strGetDSTTextXML(string p_strText , string p_strModifyUserID , string p_strModifyUserName)
		{
			// Wraps plain text in DST XML tagged with the modifier's ID and name, black on white.
			// m_objGetRecordsValueArr uses it for values that a later version of the same record
			// changes.
			return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText , p_strModifyUserID , p_strModifyUserName , Color.Black , Color.White);
		}
		/// <summary>
		/// 得recordsDomain实例.
		/// </summary>
		/// <returns>clsRecordsDomain实例</returns>
		protected override clsRecordsDomain m_objGetRecordsDomain()
		{
			return new clsRecordsDomain(Emr.ValueObject.enmRecordsType.Nurse_Pediatricsnurse_Record);
		}
		/// <summary>
		/// 找出保存病程内容主体的value object
		/// </summary>
		/// <param name="p_intRecordType">=病程的RecordType</param>
		/// <param name="p_objDataArr">=DataRow.ItemArray</param>
		/// <returns></returns>
		protected override ValueObject.clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
		{			
			ValueObject.clsTrackRecordContent objRecord = null;
			ValueObject.enmDiseaseTrackType enmRecordType = (ValueObject.enmDiseaseTrackType)p_intRecordType;
			
			// The matching type and the fallback both create the same VO type, so every record
			// type yields a paediatric nursing VO.
			if(enmRecordType == ValueObject.enmDiseaseTrackType.Nurse_Pediatricsnurse_Record)
			{
				objRecord = new ValueObject.clsPaediatricsNurseRecord_VO();
			}
			
			#region 抽象方法，如果没有对应的回访记录VO，那么就创建基类VO
			if(objRecord == null)
			{
				objRecord = new ValueObject.clsPaediatricsNurseRecord_VO();	//空回访记录
			}
			#endregion

			// With no current patient the user is told, and null is returned before any row data
			// is read.
			if(this.m_ObjCurrentEmrPatient != null)
			{
				objRecord.m_strInPatientID = this.m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
			}
			else
			{
				clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
				return null;
			}
			objRecord.m_dtmInPatientDate = this.m_ObjCurrentEmrPatient.m_dtmEMRInDate;
			// The array is a grid row laid out by m_mthInitDataTable: slots 0, 2 and 3 hold the
			// record, open and modify dates as text, and slot 24 holds the creator ID. A missing
			// or unparsable date makes this line throw.
			objRecord.m_dtmCreateDate = DateTime.Parse(p_objDataArr[0].ToString());	//0=m_dtmRecord_DAT
			objRecord.m_dtmOpenDate = DateTime.Parse(p_objDataArr[2].ToString());		//2=m_dtmOpen_DAT
			objRecord.m_dtmModifyDate = DateTime.Parse(p_objDataArr[3].ToString());	//3=m_dtmModify_DAT
			objRecord.m_strCreateUserID  = (string)p_objDataArr[24];
			return objRecord;
		}
		/// <summary>
		/// 得到创建特定病程类型form的方法.
		/// 如果RecordType不被认识,返回null
		/// </summary>
		/// <param name="p_intRecordType">病程类型</param>
		/// <returns>Form--以Form子类型的方式返回</returns>
		protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
		{
			// Only the paediatric nursing type gets an editor form; any other type returns null.
			ValueObject.enmDiseaseTrackType enmRecordType = (ValueObject.enmDiseaseTrackType)p_intRecordType;
			
			if(enmRecordType == ValueObject.enmDiseaseTrackType.Nurse_Pediatricsnurse_Record)
				return new frmPaediatricsNurseRecord_Con();
			
			return null;
		}
		/// <summary>
		/// 子窗体保存数据后,选择了确要关闭后要执行的操作
		/// </summary>
		/// <param name="p_frmSubForm">打开而且被操作的子窗体</param>
		protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
		{
			// The argument is not used; the whole grid is rebuilt by reloading the current session
			// at index 0.
			this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
		}

		/// <summary>
		/// 删除病程
		/// </summary>
		/// <param name="p_intRecordType">病程类型</param>
		/// <param name="p_dtmCreateRecordTime">病程创建时间</param>
		protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
		{
			// Instead of removing one row, the whole grid is rebuilt by reloading the current
			// session at index 0.
			this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
		}
		/// <summary>
		/// 修改病程
		/// </summary>
		/// <param name="p_intRecordType">病程类型</param>
		/// <param name="p_dtmCreateRecordTime">病程创建时间</param>
		protected override void m_mthModifyRecord(int p_intRecordType , DateTime p_dtmCreateRecordTime)
		{
			// The editor form is given the current patient and the record's creation time, then
			// handed to the base class to show.
			frmDiseaseTrackBase frmSubForm = this.m_frmGetRecordForm(p_intRecordType);
			frmSubForm.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
			base.m_mthShowSubForm( frmSubForm , p_intRecordType , true);
		}

		/// <summary>
		/// 清除全部datagridtable的状态
		/// </summary>
		protected override void m_mthClearPatientRecordInfo()
		{
			this.m_dtgRecordDetail.CurrentRowIndex = 0;
			this.m_dtbRecords.Rows.Clear();
			// This also resets m_dtmPreRecordDate, so the next load starts date and time grouping
			// afresh.
			this.m_mthClearRecordInfo();
			dtTempTable.Rows.Clear();
			
			// The headers and the m_strCustomColumn fields that the print tool reads are blanked
			// until loading replaces them.
			m_strCustomColumn1="";
			m_strCustomColumn2="";
			m_dtcCUSTOM1.HeaderText="";
			m_dtcCUSTOM2.HeaderText="";
		}
		private void mniAppend_Click(object sender, System.EventArgs e)
		{
			// Uses the same type value that m_objGetRecordsValueArr writes into slot 1 of each
			// loaded row.
			this.m_mthAddNewRecord(226);
		}

		/// <summary>
		/// 根据TransDataInfo对象组建Records数据值对象.
		/// </summary>
		/// <param name="p_objTransDataInfo">由记录查询Domain返回的 Value Object.</param>
		/// <returns>返回按照DataTable->Column的RecordValue.</returns>
		protected override object[][] m_objGetRecordsValueArr(ValueObject.clsTransDataInfo p_objTransDataInfo)
		{
			// First pass splits each version's special text into pieces. Second pass either hides
			// a version that was merged into the next one, or emits one row per special piece,
			// with the first row carrying dates, observations and signer. Any exception is shown
			// in a message box and null is returned, so that transfer object adds no rows.
			try
			{
				ArrayList arlAll = new ArrayList();//放置所有的value
				// Each entry is object[3]: the split text pieces, their matching XML pieces, and
				// the piece count. There is one entry per record version, in array order.
				ArrayList arlSpit = new ArrayList();//放置xml解析开的
				// intSplit indexes the next unconsumed arlSpit entry; intSPLIT is the number of
				// record versions.
				int intSplit=0;
				int intSPLIT=0;
				// Set by a hidden version and cleared once the next shown version has been built.
				bool blnModify=false;
				// Records whether the special-text loop emitted rows for the current version.
				bool blnCombine=false;
				string[] strSplitTextArr = null;
				string[] strSplitXmlArr = null;
						
				ValueObject.clsPaediatricsNurseRecord_DataInfo objTransData = new ValueObject.clsPaediatricsNurseRecord_DataInfo();
				// The cast throws for any other transfer type, and the catch below turns that into
				// a message and a null result.
				objTransData = (ValueObject.clsPaediatricsNurseRecord_DataInfo)p_objTransDataInfo;
				// When only the detail array exists, intSPLIT stays 0 and an empty array is
				// returned.
				if(objTransData.m_objRecordArr == null && objTransData.m_objDetailArr == null)
				{
					return null;
				}
				
				if(objTransData.m_objRecordArr != null)
				{
					string m_strSPECIAL_TEMP="";
					string m_strSpecialXml="";
					
					for(int i=0;i<objTransData.m_objRecordArr.Length;i++)
					{
						ValueObject.clsPaediatricsNurseRecord_VO objTemp=new ValueObject.clsPaediatricsNurseRecord_VO();
						objTemp=objTransData.m_objRecordArr[i];
												
						object[] objSpecialArr = new object[3];
						m_strSPECIAL_TEMP = objTemp.m_strSPECIAL_VCHR;//特殊事件
						m_strSpecialXml = objTemp.m_strSPECIAL_XML;
						
						// A version with a non-empty first custom name overwrites both stored
						// names and both headers, so the last such version in the array wins.
						if(objTemp.m_strCUSTOM1_NAME!="")
						{
							m_strCustomColumn1 = objTemp.m_strCUSTOM1_NAME;
							m_strCustomColumn2 = objTemp.m_strCUSTOM2_NAME;
							m_mthSetCustomColumnName();
						}
						
						// Splits the special text and its XML into parallel piece arrays, passing
						// 38 as the limit. Each piece later becomes one grid row.
						jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(m_strSPECIAL_TEMP ,m_strSpecialXml , 38 ,  out strSplitTextArr , out strSplitXmlArr);
						objSpecialArr[0] = strSplitTextArr;
						objSpecialArr[1] = strSplitXmlArr;
						objSpecialArr[2] = strSplitTextArr.Length;
					arlSpit.Add(objSpecialArr);
					}
				}
			
				if(objTransData.m_objRecordArr != null)
				{
					intSPLIT = objTransData.m_objRecordArr.Length;
				}
				int temp=0;
			
				int intTimeLimit=0;
				try
				{
					// The merge window in hours comes from system setting 3001 for the current
					// hjalriria. If reading or parsing it fails, 6 is used.
					intTimeLimit = int.Parse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001",jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
				}
				catch
				{
					intTimeLimit = 6;
				}
			
				for(int intRecord = 0; intRecord < intSPLIT; intRecord++)
				{
					blnCombine=false;
					object[] objValueArr = new object[25];
					// Comparisons only see neighbours in array order, so versions of one record
					// are linked only when they are adjacent.
					objCurrent = objTransData.m_objRecordArr[intRecord];
					ValueObject.clsPaediatricsNurseRecord_VO objNext = new ValueObject.clsPaediatricsNurseRecord_VO();
				
					// For the last version objNext stays the newly created VO rather than null, so
					// the null checks below pass and the comparisons run against that new object.
					if(intRecord<intSPLIT-1)
					{
						objNext = objTransData.m_objRecordArr[intRecord+1];
					}
				
					ValueObject.clsPaediatricsNurseRecord_VO objBefore=null;
					if(intRecord>0)
					{
						objBefore = objTransData.m_objRecordArr[intRecord-1];
					}

					// A version is hidden when the next one has the same create and open dates,
					// was modified by this version's creator, and was modified less than the limit
					// later, counted in whole hours. With the default of 6, modify times of 08:00
					// and 11:30 give 3.5 hours, truncated to 3, so the 08:00 version is hidden.
					// Times of 08:00 and 15:00 give 7, so both versions show.
					if(objNext != null
						&& (objNext.m_dtmCreateDate==objCurrent.m_dtmCreateDate
						&& objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
						&& objNext.m_dtmOpenDate==objCurrent.m_dtmOpenDate))
					{
						TimeSpan ts = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
						if((int)ts.TotalHours < intTimeLimit)
						{
							// blnModify keeps the red marking below off for the record shown
							// right after this hidden one. Its arlSpit entry is passed over.
							blnModify = true;
							intSplit++;
							continue;
						}
					}
				
					// Dates and creator are filled only for versions that have a create date; slot
					// 1 gets the record type value.
					if(objCurrent.m_dtmCreateDate != DateTime.MinValue)
					{
						objValueArr[0] = objCurrent.m_dtmRecordDate;
						objValueArr[1] = 226;
						objValueArr[2] = objCurrent.m_dtmOpenDate;
						objValueArr[3] = objCurrent.m_dtmModifyDate;
						objValueArr[24] = objCurrent.m_strCreateUserID;
						
						// The date is written only when the day differs from the previous emitted
						// row, and the time only when the full timestamp differs. Rows at 08:00
						// and 14:00 on one day show the date once and both times. A second version
						// with the same record date shows neither.
						if(objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
						{
							objValueArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
						}
						
						if(m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
						{
							objValueArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
						}
					}
				
					// The same pattern repeats for each field in slots 6 to 21. The value's XML
					// names the modifier only when the next version of the same record changes
					// that field; otherwise it is the empty root.
					bool blnSignSpace=false;
					string strText = objCurrent.m_strCONSCIOUS_RIGHT;
					string strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strCONSCIOUS_RIGHT!=objCurrent.m_strCONSCIOUS_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					// The value is drawn red when the previous version of the same record left
					// this field empty, meaning it was filled in later. This is suppressed when
					// that previous version was merged.
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strCONSCIOUS_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					clsDSTRichTextBoxValue objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						// Cleared after use so the next field starts uncoloured.
						blnSignSpace=false;
					}
					objValueArr[6]=objdst;
				
					strText = objCurrent.m_strTEMPERATURE_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strTEMPERATURE_RIGHT!=objCurrent.m_strTEMPERATURE_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strTEMPERATURE_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[7]=objdst;
					
					strText = objCurrent.m_strPULSE_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strPULSE_RIGHT!=objCurrent.m_strPULSE_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strPULSE_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[8]=objdst;
				
					strText = objCurrent.m_strBREATHING_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strBREATHING_RIGHT!=objCurrent.m_strBREATHING_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strBREATHING_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[9]=objdst;
				
					strText = objCurrent.m_strBLOODPRESS_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strBLOODPRESS_RIGHT!=objCurrent.m_strBLOODPRESS_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strBLOODPRESS_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[10]=objdst;
				
					strText = objCurrent.m_strBLOODOXYGEN_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strBLOODOXYGEN_RIGHT!=objCurrent.m_strBLOODOXYGEN_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strBLOODOXYGEN_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[11]=objdst;
				
					strText = objCurrent.m_strDIET_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strDIET_RIGHT!=objCurrent.m_strDIET_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strDIET_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strDIET_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[12]=objdst;
				
					strText = objCurrent.m_strOXYGENWAY_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strOXYGENWAY_RIGHT!=objCurrent.m_strOXYGENWAY_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strOXYGENWAY_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strOXYGENWAY_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[13]=objdst;
				
					strText = objCurrent.m_strOXYGENFLOW_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strOXYGENFLOW_RIGHT!=objCurrent.m_strOXYGENFLOW_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strOXYGENFLOW_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strOXYGENFLOW_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[14]=objdst;
				
					strText = objCurrent.m_strCOUGH_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strCOUGH_RIGHT!=objCurrent.m_strCOUGH_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strCOUGH_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strCOUGH_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[15]=objdst;
				
					strText = objCurrent.m_strEXPECTORATION_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strEXPECTORATION_RIGHT!=objCurrent.m_strEXPECTORATION_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strEXPECTORATION_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strEXPECTORATION_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[16]=objdst;
				
					strText = objCurrent.m_strSTOOLCHARACTER_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strSTOOLCHARACTER_RIGHT!=objCurrent.m_strSTOOLCHARACTER_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strSTOOLCHARACTER_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strSTOOLCHARACTER_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[17]=objdst;
				
					strText = objCurrent.m_strSTOOLVIEWS_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strSTOOLVIEWS_RIGHT!=objCurrent.m_strSTOOLVIEWS_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strSTOOLVIEWS_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strSTOOLVIEWS_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[18]=objdst;
				
					strText = objCurrent.m_strSTOOLVOLUME_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strSTOOLVOLUME_RIGHT!=objCurrent.m_strSTOOLVOLUME_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strSTOOLVOLUME_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strSTOOLVOLUME_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[19]=objdst;
				
					// The two custom fields follow the same pattern; their headers come from the
					// stored custom names.
					strText = objCurrent.m_strCUSTOM1_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strCUSTOM1_RIGHT!=objCurrent.m_strCUSTOM1_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strCUSTOM1_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[20]=objdst;
				
					strText = objCurrent.m_strCUSTOM2_RIGHT;
					strXml="<root />";
					if(objNext != null
						&& (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& objNext.m_strCUSTOM2_RIGHT!=objCurrent.m_strCUSTOM2_RIGHT))
					{
						strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT , objCurrent.m_strModifyUserID , objCurrent.m_strModifyUserName);
					}
					if(objBefore != null && (objBefore.m_dtmCreateDate == objCurrent.m_dtmCreateDate
						&& objBefore.m_dtmOpenDate == objCurrent.m_dtmOpenDate
						&& string.IsNullOrEmpty(objBefore.m_strCUSTOM2_RIGHT)
						&& !blnModify))
					{
						blnSignSpace = true;
					}
					objdst= new clsDSTRichTextBoxValue();
					objdst.m_strText=strText;
					objdst.m_strDSTXml=strXml;
					if(blnSignSpace)
					{
						objdst.m_clrTextColor = Color.Red;
						blnSignSpace=false;
					}
					objValueArr[21]=objdst;
				
					// Runs at most once, ending with break. A version with three special pieces
					// yields three rows: the first holds dates, observations and signer, and the
					// other two hold only their special piece.
					while(intSplit<intSPLIT)
					{				
						// intSplit counts entries consumed from arlSpit. Hidden records pass
						// over their own entry, so it stays in step with intRecord.
						for(int j = 0;j<((string[])((object[])arlSpit[intSplit])[0]).Length;j++)
						{
							sign++;
							// The signer name goes on the first row only, and only when the
							// version has signers; the first signer in the array is used.
							if(sign==1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
							{
								strText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
								objValueArr[23] = strText;
							}
							if(j<((string[])((object[])arlSpit[intSplit])[0]).Length)
							{
								strText = ((string[])((object[])arlSpit[intSplit])[0])[j];
								strXml = ((string[])((object[])arlSpit[intSplit])[1])[j];
								objdst= new clsDSTRichTextBoxValue();
								objdst.m_strText=strText;
								objdst.m_strDSTXml=strXml;
								objValueArr[22]=objdst;
							}
							
							
							// A fresh array is started after each add, so later pieces carry only
							// the SPECIAL slot, with the other slots left null.
							arlAll.Add(objValueArr);
							objValueArr = new object[25];
							
						}			
						sign=0;
						// Storing the date here lets the next version's date and time decisions
						// compare against this one.
						m_dtmPreRecordDate=objCurrent.m_dtmRecordDate;							
						intSplit++;
						blnCombine = true;
						break;
					}
				
					// Reached only when the special-text loop emitted nothing and every arlSpit
					// entry is consumed. It emits one row per signer, with the name on the first
					// row, and clears the date slot when the day repeats; a version with no
					// signers adds no row.
					if(!blnCombine && intSplit == intSPLIT)
					{
						if(objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
						{
							objValueArr[4] = null;
						}
						
						int num= (objCurrent.objSignerArr==null?0:objCurrent.objSignerArr.Length);
						for(int z=0;z<num;z++)
						{
							if(objCurrent.objSignerArr!=null)
							{
								sign++;
								if(sign==1)
								{	
									strText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
									objValueArr[23] = strText;
								}
							}
						
							arlAll.Add(objValueArr);
							objValueArr = new object[25];
						}
					
						m_dtmPreRecordDate=objCurrent.m_dtmRecordDate;
						sign=0;
					}
					// Cleared so red marking resumes for the versions after the one that followed
					// a merge.
					blnModify = false;
				}

				// Handles arlSpit entries still unconsumed after the main loop, starting from
				// piece temp, which is 0. Each piece goes through m_mthSetOtherDetail, and the
				// first piece gets objCurrent's date and time.
				while(arlSpit!=null && intSplit<intSPLIT && arlSpit.Count>0)
				{				
					if(temp<((string[])((object[])arlSpit[intSplit])[0]).Length)
					{
						for(int j = temp;j<((string[])((object[])arlSpit[intSplit])[0]).Length;j++)
						{
							object[] objOtherDetail = new object[25];
							m_mthSetOtherDetail((object[])arlSpit[intSplit] , intSplit , j , null ,out objOtherDetail);
							
							if(j==0)
							{
								if(objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
								{
									objOtherDetail[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
								}					
								objOtherDetail[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
							}
						}
						m_dtmPreRecordDate=objCurrent.m_dtmRecordDate;
						intSplit++;
						temp=0;
					}
				}

				// Copies the collected rows into the jagged array that is loaded into the table.
				// An empty list gives an empty array, not null.
				object[][] objValue = new object[arlAll.Count][];
				for(int i = 0;i<arlAll.Count;i++)
				{
					objValue[i] = (object[])(arlAll[i]);
				}
				return objValue;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return null;
			}
		}
		/// <summary>
		/// Builds a row holding only the SPECIAL slot, taken from one piece of an arlSpit entry;
		/// the other slots stay null.
		/// </summary>
		private void m_mthSetOtherDetail(object[] objDetail , int intCurrentDetail , int intRowOfCurrentDetail , ValueObject.clsPaediatricsNurseRecord_VO objCurrent , out object[] objOtherDetail)
		{
				objOtherDetail = new object[25];
				string strText = ((string[])objDetail[0])[intRowOfCurrentDetail];
				string strXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
				clsDSTRichTextBoxValue objdst= new clsDSTRichTextBoxValue();
				objdst.m_strText=strText;
				objdst.m_strDSTXml=strXml;
				objOtherDetail[22]=objdst;
		}
		/// <summary>
		/// 双击自定义列设置列名
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dtgRecordDetail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Ignored when there is no patient, since renaming saves against the current patient's
			// registration.
			if(this.m_ObjCurrentEmrPatient == null)
			{
				return;
			}
			#region 双击设置自定义列名
			// Clicks == 2 on a left MouseDown catches the second press of a double-click.
			if(e.Button == MouseButtons.Left && e.Clicks == 2)
			{
				DataGrid.HitTestInfo firstHit = this.m_dtgRecordDetail.HitTest(e.X, e.Y);
				// 16 and 17 are the CUSTOM1 and CUSTOM2 positions in the style order. HitTest
				// gives -1 outside any column, which matches neither.
				if(firstHit.Column == 16 || firstHit.Column == 17)
				{
					m_strTempColumnName="";
					m_mthSetCustomColumn(firstHit.Column);
				}
			}
			#endregion
		}
	
		/// <summary>
		/// 双击设置病历单列名
		/// </summary>
		/// <param name="p_intColumn"></param>
		private void m_mthSetCustomColumn(int p_intColumn)
		{
			// The current header, with its CRLF breaks removed, prefills the dialog so a wrapped
			// name is edited as one line.
			string strColumnName = m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n","");
			frmSetCustomDataGridColumn frmSetColumn = new frmSetCustomDataGridColumn(strColumnName);
			m_strTempColumnName="";
			// Only a Yes result continues; any other result leaves the name and header unchanged.
			if(frmSetColumn.ShowDialog()==DialogResult.Yes)
			{
				m_strTempColumnName = frmSetColumn.m_StrSetName;
			}
			else
			{
				return;
			}
			// The field is passed by ref, so the wrapped name lands directly in the field that the
			// header, the print tool and later loads use.
			if(p_intColumn == 16)
			{
				m_mthSaveColumnNameToDB("CUSTOM1_NAME" , ref m_strCustomColumn1);		
				m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
			}
			if(p_intColumn == 17)
			{
				m_mthSaveColumnNameToDB("CUSTOM2_NAME" , ref m_strCustomColumn2);
				m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
			}
		}

		/// <summary>
		/// 设置自定义列名
		/// </summary>
		/// <param name="p_strColumnIndex">列编号</param>
		/// <param name="p_strColumnName">列名称</param>
		private void m_mthSaveColumnNameToDB(string p_strColumnIndex , ref string p_strColumnName)
		{
			// The target is emptied first, so confirming an empty name saves and shows an empty
			// header.
			p_strColumnName="";
			global::Emr.Nurse.Special.Gui.Inf_clsPaediatricsNurseRecord_Service_Modify service;
			service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Emr.Nurse.Special.Gui.Inf_clsPaediatricsNurseRecord_Service_Modify>();
			
			if(m_strTempColumnName!="")
			{
				// Wraps the name for the header. For more than 3 characters, 3-character lines are
				// cut while more than 3 characters remain after the first 3, and the rest, 4 to 6
				// characters, forms the last line: 7 characters become 3 + 4, and 8 become 3 + 5.
				// For 3 or fewer, each character goes on its own line after a leading CRLF, so
				// "AB" becomes CRLF, A, CRLF, B.
				int intTempColumnLength=m_strTempColumnName.Length;
				if(intTempColumnLength>3)
				{
					while(m_strTempColumnName.Substring(3).Length>3)
					{
						p_strColumnName += m_strTempColumnName.Substring(0,3) + "\r\n";
						// This loop shortens m_strTempColumnName itself.
						m_strTempColumnName=m_strTempColumnName.Substring(3);
					}
					p_strColumnName += m_strTempColumnName;
				}
				else
				{
					for(int i=0;i<intTempColumnLength;i++)
					{
						p_strColumnName += "\r\n" + m_strTempColumnName[i];
					}
				}
			}
			// Names are saved per hjalriria and registration ID, so each admission keeps its own
			// custom headers.
			service.m_lngSetCustomColumnName(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR , this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR , p_strColumnIndex , p_strColumnName);
		}

		/// <summary>
		/// Copies both stored names to the custom column headers; called when a loaded version
		/// carries custom names.
		/// </summary>
		private void m_mthSetCustomColumnName()
		{
			m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
			m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
			
		}

		/// <summary>
		/// 处理session改变后窗体的显示情况.
		/// 先删除前一个session, 再添加当前session
		/// </summary>
		/// <param name="p_objSelectedSession">选择的session信息</param>
		/// <param name="p_intIndex">选择的session的Index</param>
		protected override void m_mthPerformSessionChanged(jalmeDor.Emr.ValueObject.clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
		{
			try
			{
				// Clearing happens before the null checks, so choosing an empty session still
				// leaves an empty grid.
				if(this.m_dtgRecordDetail != null)
				{
					this.m_mthClearPatientRecordInfo();	//清除患者信息
				}
				if(p_objSelectedSession == null || this.m_ObjCurrentEmrPatient == null)
				{
					return;
				}
				// The patient takes the chosen session's HIS and EMR admission data and
				// registration ID; the loads below use that registration ID.
				this.m_mthOnlySetPatientInfo(this.m_ObjCurrentEmrPatient);
				this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
				this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
				this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
				this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
				this.m_mthIsReadOnly();	//判断是否只读
				// Archived records without view permission stop here, leaving the grid empty.
				if(!base.m_blnCanShowRecordContent())
				{
					clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
					return;
				}
				ValueObject.clsTransDataInfo[] objTempArr = null;
				// Only a positive result with data continues. Otherwise the grid stays empty and
				// no new record is started automatically.
				long lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId , out objTempArr);

				if(lngRes > 0 && objTempArr != null)
				{
					// Sorting comes before the rows are built because date and time grouping
					// through m_dtmPreRecordDate depends on row order.
					this.m_mthSortTransData(ref objTempArr);
					jalmeDor.Emr.Base.Gui.clsDiseaseTrackAddBlankDomain objBlank = new clsDiseaseTrackAddBlankDomain();
					DataTable dtbBlank = null;
					objBlank.m_lngGetBlankRecordContent(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR , out dtbBlank);

					for(int i = 0 ; i < objTempArr.Length ; i++)	//各个病程
					{
						//多加的空行
						if(dtbBlank != null && dtbBlank.Rows.Count > 0)
						{
							foreach(DataRow rowBlank in dtbBlank.Rows)
							{
								// A blank entry matches a transfer object when their open dates
								// agree to the second, and only the first match is used. The first
								// added row gets RecordType 100 and takes its OpenDate slot from
								// the blank row's column 2. Then rowBlank[3] - 1 empty rows
								// follow, all placed before that object's own rows: a count of 3
								// adds the marked row plus 2 empty ones.
								if(objTempArr[i].m_objRecordContent != null && (objTempArr[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(rowBlank["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss")))
								{
									//设置回车次数
									object[] arrBlank = new object[5];
									arrBlank[1] = 100;
									arrBlank[2] = rowBlank[2].ToString();
									m_dtbRecords.Rows.Add(arrBlank);
									for(int j = 0 ; j < (int.Parse(rowBlank[3].ToString()) - 1) ; j++)	//向表格中扩入number - 1的行
									{
										m_dtbRecords.Rows.Add(new object[0]);
									}
									break;
								}
							}
						}

						if(i==0)
						{
							ValueObject.clsPaediatricsNurseRecord_DataInfo objTempDataInfo = (ValueObject.clsPaediatricsNurseRecord_DataInfo)objTempArr[0];
							if(objTempDataInfo != null && objTempDataInfo.m_objRecordArr != null)
							{
								ValueObject.clsPaediatricsNurseRecord_VO objFirstRecord = objTempDataInfo.m_objRecordArr[0];
							}
						}
						object[][] objRecordsValueArr = m_objGetRecordsValueArr(objTempArr[i]);//得到value object
						if(objRecordsValueArr != null)
						{
							// BeginLoadData suspends notifications and constraints during the bulk
							// load. LoadDataRow with true accepts each row as unchanged, and the
							// grid then scrolls to the last row.
							this.m_dtbRecords.BeginLoadData();
							for(int j = 0 ; j < objRecordsValueArr.Length ; j++)
							{
								this.m_dtbRecords.LoadDataRow(objRecordsValueArr[j] , true);
							}
							this.m_dtbRecords.EndLoadData();
							this.m_dtgRecordDetail.EnsureVisible(m_dtbRecords.Rows.Count - 1);
						}
					}
					// An empty grid starts a new record automatically unless
					// m_blnIfNewDeletedRecord is set.
					if(this.m_dtbRecords.Rows.Count == 0 && !m_blnIfNewDeletedRecord)
					{
						this.m_mthAutoAddNewRecord();
					}
				}
			}
			catch(Exception E)
			{
				MessageBox.Show(E.Message + "\r\n" + E.StackTrace);
			}
		}

		/// <summary>
		/// 启动页面布局
		/// </summary>
		protected override void m_mthStartPrint()
		{
			try
			{
				// The page is forced to landscape for the wide grid. The base print start below
				// runs even when this setup throws.
				if(this.m_pdcPrintDocument.DefaultPageSettings == null)
				{
					m_pdcPrintDocument.DefaultPageSettings = new System.Drawing.Printing.PageSettings();
				}
				m_pdcPrintDocument.DefaultPageSettings.Landscape=true;
			}
			catch(Exception e)
			{
				// A missing printer is detected from the exception text and gets its own message.
				if(e.Message.IndexOf("No Printers installed") >= 0)
				{
					clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
				}
				else
				{
					MessageBox.Show(e.Message);
				}
			}

			base.m_mthStartPrint();
		}
		/// <summary>
		/// 得到打印文件Print实例.
		/// </summary>
		/// <returns></returns>
		protected override infPrintRecord m_objGetPrintTool()
		{
			// The print tool receives the stored names in their wrapped, CRLF-broken form, as last
			// loaded or saved.
			string strColumn1 = m_strCustomColumn1;//通过已保存的数据,得到列名称
			string strColumn2 = m_strCustomColumn2;//通过已保存的数据,得到列名称
			
			return new clsPaediatricsNurseRecord_PrintTool(strColumn1,strColumn2);
		}
		private void m_dtgRecordDetail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// Selecting the current cell's row highlights the whole row on every cell move.
			m_dtgRecordDetail.Select(m_dtgRecordDetail.CurrentCell.RowNumber);
		}
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit dispose, before the base
			// class cleans up.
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.clmRecordDateofDay = new System.Windows.Forms.DataGridTextBoxColumn();
			this.clmCreateTime = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_dtcCONSCIOUS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcTEMPERATURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcPULSE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcBREATHING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcBLOODPRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcBLOODOXYGEN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcDIET = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcOXYGENWAY = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcOXYGENFLOW = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCOUGH = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcEXPECTORATION = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcSTOOLCHARACTER = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcSTOOLVIEWS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcSTOOLVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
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
            this.m_dtcCONSCIOUS,
            this.m_dtcTEMPERATURE,
            this.m_dtcPULSE,
            this.m_dtcBREATHING,
            this.m_dtcBLOODPRESS,
            this.m_dtcBLOODOXYGEN,
            this.m_dtcDIET,
            this.m_dtcOXYGENWAY,
            this.m_dtcOXYGENFLOW,
            this.m_dtcCOUGH,
            this.m_dtcEXPECTORATION,
            this.m_dtcSTOOLCHARACTER,
            this.m_dtcSTOOLVIEWS,
            this.m_dtcSTOOLVOLUME,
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
			this.m_dtgRecordDetail.Location = new System.Drawing.Point(13, 69);
			this.m_dtgRecordDetail.Size = new System.Drawing.Size(803, 564);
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
			this.chkModifyWithoutMatk.Location = new System.Drawing.Point(572, 360);
			this.chkModifyWithoutMatk.Size = new System.Drawing.Size(88, 18);
			// 
			// m_cmdModifyPatientInfo
			// 
			this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(604, 416);
			// 
			// m_pnlNewBase
			// 
			this.m_pnlNewBase.Location = new System.Drawing.Point(12, 3);
			this.m_pnlNewBase.Size = new System.Drawing.Size(805, 60);
			this.m_pnlNewBase.Visible = true;
			// 
			// m_ctlEmrPatientInfo
			// 
			this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
			this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
			this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
			this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(803, 29);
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
			// m_dtcDIET
			// 
			this.m_dtcDIET.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcDIET.m_BlnGobleSet = true;
			this.m_dtcDIET.m_BlnUnderLineDST = false;
			this.m_dtcDIET.MappingName = "DIET";
			this.m_dtcDIET.Width = 50;
			// 
			// m_dtcOXYGENWAY
			// 
			this.m_dtcOXYGENWAY.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcOXYGENWAY.m_BlnGobleSet = true;
			this.m_dtcOXYGENWAY.m_BlnUnderLineDST = false;
			this.m_dtcOXYGENWAY.MappingName = "OXYGENWAY";
			this.m_dtcOXYGENWAY.Width = 50;
			// 
			// m_dtcOXYGENFLOW
			// 
			this.m_dtcOXYGENFLOW.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcOXYGENFLOW.m_BlnGobleSet = true;
			this.m_dtcOXYGENFLOW.m_BlnUnderLineDST = false;
			this.m_dtcOXYGENFLOW.MappingName = "OXYGENFLOW";
			this.m_dtcOXYGENFLOW.Width = 50;
			// 
			// m_dtcCOUGH
			// 
			this.m_dtcCOUGH.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcCOUGH.m_BlnGobleSet = true;
			this.m_dtcCOUGH.m_BlnUnderLineDST = false;
			this.m_dtcCOUGH.MappingName = "COUGH";
			this.m_dtcCOUGH.Width = 50;
			// 
			// m_dtcEXPECTORATION
			// 
			this.m_dtcEXPECTORATION.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcEXPECTORATION.m_BlnGobleSet = true;
			this.m_dtcEXPECTORATION.m_BlnUnderLineDST = false;
			this.m_dtcEXPECTORATION.MappingName = "EXPECTORATION";
			this.m_dtcEXPECTORATION.Width = 50;
			// 
			// m_dtcSTOOLCHARACTER
			// 
			this.m_dtcSTOOLCHARACTER.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcSTOOLCHARACTER.m_BlnGobleSet = true;
			this.m_dtcSTOOLCHARACTER.m_BlnUnderLineDST = false;
			this.m_dtcSTOOLCHARACTER.MappingName = "STOOLCHARACTER";
			this.m_dtcSTOOLCHARACTER.Width = 50;
			// 
			// m_dtcSTOOLVIEWS
			// 
			this.m_dtcSTOOLVIEWS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcSTOOLVIEWS.m_BlnGobleSet = true;
			this.m_dtcSTOOLVIEWS.m_BlnUnderLineDST = false;
			this.m_dtcSTOOLVIEWS.MappingName = "STOOLVIEWS";
			this.m_dtcSTOOLVIEWS.Width = 50;
			// 
			// m_dtcSTOOLVOLUME
			// 
			this.m_dtcSTOOLVOLUME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcSTOOLVOLUME.m_BlnGobleSet = true;
			this.m_dtcSTOOLVOLUME.m_BlnUnderLineDST = false;
			this.m_dtcSTOOLVOLUME.MappingName = "STOOLVOLUME";
			this.m_dtcSTOOLVOLUME.Width = 50;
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
			// frmPaediatricsNurseRecord
			// 
			this.ClientSize = new System.Drawing.Size(849, 645);
			this.Name = "frmPaediatricsNurseRecord";
			this.Text = "儿科护理记录单(主窗体)";
			((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
			this.m_pnlNewBase.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
