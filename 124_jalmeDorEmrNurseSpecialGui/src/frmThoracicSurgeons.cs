/*
 * Shows a thoracic-surgery nursing record sheet as a grid on top of frmRecordsBase, turning each
 * saved record's versions into one or more display rows. On a session change,
 * m_mthPerformSessionChanged clears the grid, loads and sorts the record data, inserts marker rows
 * for blank records and passes each data block through m_objGetRecordsValueArr. That method builds
 * 33-slot row arrays that line up with the columns m_mthInitDataTable adds. It hides edits saved
 * close together, marks changed values with revision XML or red text, and spreads intake and
 * output items, the signer and split special-situation text over several rows. Editing happens in
 * a separate form and always ends in a full reload, and the two custom column headers can be
 * renamed by double click and saved through a service.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Xml;
using System.Diagnostics;
using System.Collections.Generic;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using Emr.Nurse.Special.Gui;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
	/// <summary>
	/// The base class drives this form through the overridden hooks below. InitializeComponent adds
	/// the 28 column styles declared here to the grid in the same order, and that order gives the
	/// grid column indices the mouse handler tests.
	/// </summary>
	public class frmThoracicSurgeons : frmRecordsBase
	{
		#region 声明成员

		/// <summary>
		/// Plain text columns bound to RecordDateofDay and RecordTime. The converter leaves these
		/// empty on rows that repeat the previous record's day or time.
		/// </summary>
		private DataGridTextBoxColumn clmRecordDateofDay;
		private DataGridTextBoxColumn clmCreateTime;
		private cltDataGridDSTRichTextBox m_dtcCONSCIOUS;//意识
		private cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER1;//瞳孔直径1
		private cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER2;//瞳孔直径2
		private cltDataGridDSTRichTextBox m_dtcPUPILLIGHT1;//瞳孔对光反射1
		private cltDataGridDSTRichTextBox m_dtcPUPILLIGHT2;//瞳孔对光反射2
		private cltDataGridDSTRichTextBox m_dtcTEMPERATURE;//体温
		private cltDataGridDSTRichTextBox m_dtcPULSE;//脉搏
		private cltDataGridDSTRichTextBox m_dtcBREATHING;//呼吸
		private cltDataGridDSTRichTextBox m_dtcBLOODPRESS;//血压
		private cltDataGridDSTRichTextBox m_dtcBLOODOXYGEN;//血氧饱和度
		private cltDataGridDSTRichTextBox m_dtcINCONTENT;//入量内容
		private cltDataGridDSTRichTextBox m_dtcINVOLUME;//入量量
		private cltDataGridDSTRichTextBox m_dtcOUTCONTENT;//出量内容
		private cltDataGridDSTRichTextBox m_dtcOUTCOLOR;//出量颜色
		private cltDataGridDSTRichTextBox m_dtcOUTXINZHUAN;//出量性状
		private cltDataGridDSTRichTextBox m_dtcOUTVOLUME;//出量量
		private cltDataGridDSTRichTextBox m_dtcCATHETER1;//伤口疼痛
		private cltDataGridDSTRichTextBox m_dtcCATHETER2;//伤口敷料
		private cltDataGridDSTRichTextBox m_dtcCATHETER3;//胸部症状
		private cltDataGridDSTRichTextBox m_dtcCATHETER4;//排痰护理
		private cltDataGridDSTRichTextBox m_dtcCATHETER5;//胸腔水封式引流瓶
		private cltDataGridDSTRichTextBox m_dtcCATHETER6;//受压皮肤情况
		private cltDataGridDSTRichTextBox m_dtcCUSTOM1;//自定义
		private cltDataGridDSTRichTextBox m_dtcCUSTOM2;//自定义
		private cltDataGridDSTRichTextBox m_dtcSPECIAL;//特殊情况
		/// <summary>
		/// Text column bound to ExecuseSign. It receives the first signer's last name on the first
		/// row of each record.
		/// </summary>
		private DataGridTextBoxColumn clmExecuteSign;

		private DataTable dtTempTable;//临时表
		/// <summary>
		/// Header text for the CUSTOM1 column. It comes either from CUSTOM1_NAME of loaded records
		/// or from the line-broken name built by m_mthSaveColumnNameToDB, and it stays empty until
		/// one of these happens.
		/// </summary>
		private string m_strCustomColumn1="";//自定义记录单列名
		private string m_strCustomColumn2="";//自定义记录单列名 
		/// <summary>
		/// Record date of the last record turned into rows. The converter compares against it to
		/// blank a repeated day or time. It keeps its value across the data blocks of one load, so
		/// suppression also spans blocks, and resetting it to DateTime.MinValue makes the first
		/// loaded record show its date.
		/// </summary>
		private DateTime m_dtmPreRecordDate;//前一记录时间
		/// <summary>
		/// Name typed in the rename dialog. m_mthSaveColumnNameToDB consumes it in three-character
		/// pieces, so afterwards it holds only the last piece.
		/// </summary>
		private string m_strTempColumnName="";//临时存放要设置的记录单列名

		/// <summary>
		/// The record being converted. The main loop of m_objGetRecordsValueArr and its trailing
		/// block share it, and the trailing block reads whatever value the loop left last.
		/// </summary>
		private clsThoracicSurgeons_VO objCurrent;
		/// <summary>
		/// Counts the rows emitted for the current record so that only the first row gets the
		/// signer name. It is reset to 0 after every record.
		/// </summary>
		private int sign = 0;

		#endregion

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent must run first so the grid exists before it is resized. The sizes
		/// set here replace the designer sizes.
		/// </summary>
		public frmThoracicSurgeons()
		{
			InitializeComponent();
			this.dtTempTable = new System.Data.DataTable("RecordDetail");//临时表
			this.Size = new System.Drawing.Size(816,544);
			this.m_dtgRecordDetail.Size = new System.Drawing.Size(793,500);
		}
		
		/// <summary>
		/// Adds the table columns in exactly the order of the 33-slot row arrays that
		/// m_objGetRecordsValueArr builds and m_objGetRecordMainContent reads back: 0 RecordDate, 1
		/// RecordType, 2 OpenDate, 3 ModifyDate, 4 and 5 day and time text, 6 to 30 the rich-text
		/// fields, 31 signer, 32 CreateUserID. Columns added without a type hold strings, so slots
		/// 0, 2, 3 and 32 are read back as strings. Inserting or moving a column shifts every index
		/// used elsewhere in this class.
		/// </summary>
		protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
		{
			p_dtbRecordTable.Columns.Add("RecordDate");
			DataColumn dtrCol = new DataColumn("RecordType",typeof(int));
			p_dtbRecordTable.Columns.Add(dtrCol);
			p_dtbRecordTable.Columns.Add("OpenDate");
			p_dtbRecordTable.Columns.Add("ModifyDate");
			DataColumn dtrRecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
			dtrRecordDateofDay.DefaultValue = "";
			DataColumn dtrRecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
			dtrRecordTime.DefaultValue = "";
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
			p_dtbRecordTable.Columns.Add("INCONTENT",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("INVOLUME",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("OUTCONTENT",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("OUTCOLOR",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("OUTXINZHUAN",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("OUTVOLUME",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CATHETER1",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CATHETER2",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CATHETER3",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CATHETER4",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CATHETER5",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CATHETER6",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CUSTOM1",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("CUSTOM2",typeof(clsDSTRichTextBoxValue));
			p_dtbRecordTable.Columns.Add("SPECIAL",typeof(clsDSTRichTextBoxValue));
			DataColumn dtrExecuteSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
			dtrExecuteSign.DefaultValue = "";
			p_dtbRecordTable.Columns.Add("CreateUserID");
			// The special-situation column is shown read-only in the grid.
			this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly=true;
			// Every column style, including the plain text ones, goes through the base class's
			// m_mthSetControl in grid order.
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
			m_mthSetControl(m_dtcINCONTENT);
			m_mthSetControl(m_dtcINVOLUME);
			m_mthSetControl(m_dtcOUTCONTENT);
			m_mthSetControl(m_dtcOUTCOLOR);
			m_mthSetControl(m_dtcOUTXINZHUAN);
			m_mthSetControl(m_dtcOUTVOLUME);
			m_mthSetControl(m_dtcCATHETER1);
			m_mthSetControl(m_dtcCATHETER2);
			m_mthSetControl(m_dtcCATHETER3);
			m_mthSetControl(m_dtcCATHETER4);
			m_mthSetControl(m_dtcCATHETER5);
			m_mthSetControl(m_dtcCATHETER6);
			m_mthSetControl(m_dtcCUSTOM1);
			m_mthSetControl(m_dtcCUSTOM2);
			m_mthSetControl(m_dtcSPECIAL);
			m_mthSetControl(clmExecuteSign);

			// The headers use \r\n breaks to stack their text so it fits the narrow columns, most
			// of which are 50 pixels wide in InitializeComponent.
			clmRecordDateofDay.HeaderText="\r\n\r\n   日期";
			clmCreateTime.HeaderText = "\r\n\r\n  时间";
			m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";
			m_dtcPUPILDIAMETER1.HeaderText = " 瞳孔\r\n\r\n 直径\r\n  mm\r\n  左";
			m_dtcPUPILDIAMETER2.HeaderText = " 瞳孔\r\n\r\n 直径\r\n  mm\r\n  右";
			m_dtcPUPILLIGHT1.HeaderText = " 瞳孔\r\n\r\n 对光\r\n 反射\r\n  左";
			m_dtcPUPILLIGHT2.HeaderText = " 瞳孔\r\n\r\n 对光\r\n 反射\r\n  右";
			m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
			m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";
			m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
			m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
			m_dtcBLOODOXYGEN.HeaderText = "  血\r\n  氧\r\n  饱\r\n  和\r\n  度\r\n  %";
			m_dtcINCONTENT.HeaderText = "  入\r\n\r\n  \r\n\r\n 内容";
			m_dtcINVOLUME.HeaderText = "  入\r\n\r\n  量\r\n\r\n  ml";
			m_dtcOUTCONTENT.HeaderText = "  出\r\n\r\n\r\n\r\n 内容";
			m_dtcOUTCOLOR.HeaderText = "  出\r\n\r\n\r\n\r\n 颜色";
			m_dtcOUTXINZHUAN.HeaderText = "  出\r\n\r\n\r\n\r\n 性状";
			m_dtcOUTVOLUME.HeaderText = "  出\r\n\r\n  量\r\n\r\n  ml";
			m_dtcCATHETER1.HeaderText = "  \r\n  伤\r\n  口\r\n  疼\r\n  痛\r\n";
			m_dtcCATHETER2.HeaderText = "  \r\n  伤\r\n  口\r\n  敷\r\n  料\r\n\r\n";
			m_dtcCATHETER3.HeaderText = "  \r\n  \r\n 胸部\r\n 症状\r\n  \r\n\r\n";
			m_dtcCATHETER4.HeaderText = "  \r\n  排\r\n  痰\r\n  护\r\n  理\r\n\r\n";
			m_dtcCATHETER5.HeaderText = " 胸\r\n 腔水\r\n 闭柱\r\n 式波\r\n 引动\r\n 流\r\n 瓶";
			m_dtcCATHETER6.HeaderText = "\r\n\r\n 受压\r\n 皮肤\r\n 情况\r\n";
			// The custom headers take the current field values. These are empty on first
			// initialisation and are replaced by m_mthSetCustomColumnName once records carrying
			// names are loaded.
			m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
			m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
			m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
			clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
		}
        
		/// <summary>
		/// Resets the grid position, the rows and the previous-date marker. Because
		/// m_dtmPreRecordDate returns to MinValue, the next load starts day and time suppression
		/// afresh.
		/// </summary>
		protected override void m_mthClearRecordInfo()
        {
            this.m_dtmPreRecordDate = DateTime.MinValue;
			this.m_dtgRecordDetail.CurrentRowIndex = 0;
			this.m_dtbRecords.Rows.Clear();
		}

		/// <summary>
		/// Wraps a value as revision XML attributed to the given modifying user, drawn black on
		/// white. The converter calls it only for a value that the next version of the same entry
		/// changed.
		/// </summary>
		private string m_strGetDSTTextXML(string p_strText,string p_strModifyUserID,string p_strModifyUserName)
		{
			return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText,p_strModifyUserID,p_strModifyUserName,Color.Black,Color.White);
		}

		/// <summary>
		/// Hands the base class a records domain for the ThoracicSurgeons sheet type.
		/// </summary>
		protected override clsRecordsDomain m_objGetRecordsDomain()
		{
			return new clsRecordsDomain(enmRecordsType.ThoracicSurgeons); //胸外科护理记录
		}
        
		/// <summary>
		/// Rebuilds the main record object from one grid row's values for the base class. Both
		/// branches create the same VO type. With no current patient it shows a message and returns
		/// null. Otherwise the create, open and modify times are parsed from the string slots 0, 2
		/// and 3, and the creator ID comes from slot 32, so the row must carry date text in those
		/// slots.
		/// </summary>
		protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType,object[] p_objDataArr)
		{

			clsTrackRecordContent objRet = null;
			enmDiseaseTrackType recordType = (enmDiseaseTrackType)Enum.Parse(typeof(enmDiseaseTrackType),p_intRecordType.ToString());
			if(recordType == enmDiseaseTrackType.ThoracicSurgeons)//非注：胸外科护理记录
			{
				objRet = new clsThoracicSurgeons_VO();
			}
			if(objRet == null)
			{
                objRet = new clsThoracicSurgeons_VO();
			}
			#region 增加Session和住院病人信息
			if(m_ObjCurrentEmrPatient != null)
			{
				objRet.m_strInPatientID = m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;				
			}
			else
			{
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
				return null;
			}
			objRet.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmEMRInDate;
			objRet.m_dtmCreateDate	= DateTime.Parse((string)p_objDataArr[0]);	//记录时间
			objRet.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);	//打开记录单时间
			objRet.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);//在此记录单的最后编辑时间
			objRet.m_strCreateUserID= (string)p_objDataArr[32];	//记录医生ID
			#endregion
			return objRet;
		}
		
		/// <summary>
		/// Returns the edit form for the ThoracicSurgeons type and null for any other type.
		/// </summary>
		protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType){
			enmDiseaseTrackType recordType = (enmDiseaseTrackType)Enum.Parse(typeof(enmDiseaseTrackType),p_intRecordType.ToString());
			 if(recordType == enmDiseaseTrackType.ThoracicSurgeons)//非注胸外科护理记录
			{
				return new frmThoracicSurgeons_Con();
			} 
			return null;
		}
		/// <summary>
		/// After the edit form closes with Yes, the whole session is reloaded at index 0 instead of
		/// patching the table. This recomputes merged versions, colours and row splits from the
		/// stored data.
		/// </summary>
		protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
		{
			//保存完后刷新界面
			m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession,0);
		}

		/// <summary>
		/// Deletion likewise reloads the whole session, so the table is rebuilt from what remains
		/// stored.
		/// </summary>
		protected override void m_mthRemoveDataFromDataTable(int p_intRecordType,DateTime p_dtmCreateRecordTime){
			//删除后刷新界面
			m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession,0);
		}
		/// <summary>
		/// The record type decides which editor m_frmGetRecordForm returns. The current patient and
		/// creation time are loaded into that form before m_mthShowSubForm shows it, and a Yes
		/// close then triggers the reload above.
		/// </summary>
		protected override void m_mthModifyRecord(int p_intRecordType,DateTime p_dtmCreateRecordTime){
			
			frmDiseaseTrackBase frm = this.m_frmGetRecordForm(p_intRecordType);
			frm.m_mthSetDiseaseTrackInfo(m_ObjCurrentEmrPatient,p_dtmCreateRecordTime);
            m_mthShowSubForm(frm,p_intRecordType,true);
		}

		/// <summary>
		/// 清除病人记录信息
		/// </summary>
		protected override void m_mthClearPatientRecordInfo()
		{
		    // Clears the grid here, then m_mthClearRecordInfo clears the rows again and resets the
		    // previous-date marker. The custom headers are blanked so the next patient's names
		    // come only from that patient's own records.
		    this.m_dtgRecordDetail.CurrentRowIndex = 0;
			this.m_dtbRecords.Rows.Clear();
			this.m_mthClearRecordInfo();
            dtTempTable.Rows.Clear();
			this.m_dtcCUSTOM1.HeaderText="";
			this.m_dtcCUSTOM2.HeaderText="";
		}
		
		/// <summary>
		/// The Append menu item asks the base class to add a new record of the ThoracicSurgeons
		/// type.
		/// </summary>
		private void mniAppend_Click(object sender, System.EventArgs e)
		{
            this.m_mthAddNewRecord((int)enmDiseaseTrackType.ThoracicSurgeons);
		}

		/// <summary>
		/// Converts one block of saved record versions into grid rows in two passes. The first pass
		/// makes one lstMain entry per version, holding its special text split into lines, so the
		/// lstMain index equals the record index and intCurrentDetail must advance for every
		/// record, shown or skipped. The second pass skips versions merged into the next one, fills
		/// the field slots, and emits one row per line of the longest of intake, output, signers
		/// and special text. Returns null when there is no data or after an error is shown.
		/// </summary>
		protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
		{
			try
			{
				object[] objRetValue;
				ArrayList lstMain = new ArrayList();
				ArrayList lstDetail= new ArrayList();//存储页面显示的各行
                jalmeDor.Emr.ValueObject.clsThoracicSurgeons_DataInfo objTransDataInfo = new jalmeDor.Emr.ValueObject.clsThoracicSurgeons_DataInfo(); //护理记录详细数据
				objTransDataInfo = (jalmeDor.Emr.ValueObject.clsThoracicSurgeons_DataInfo)p_objTransDataInfo;
				int intCurrentDetail = 0;//游标 指向特殊情况列表中当前记录
                int intCount = 0;//数据库中取出来的记录条数
                #region 护理记录详细数据
                // With both arrays null there is nothing to show, and the caller skips a null
                // result.
                if(objTransDataInfo.m_objRecordArr == null && objTransDataInfo.m_objDetailArr == null )
				{
					return null;
				}

				if(objTransDataInfo.m_objRecordArr != null)
				{
                    String strSpecial = "";
                    String strSpecialXml = "";
					// Each version adds {text lines, XML lines, line count} to lstMain. A record
					// with a non-empty CUSTOM1_NAME also sets both custom headers, so the last
					// such record in the block decides the names.
					for(int i=0;i<objTransDataInfo.m_objRecordArr.Length;i++)
					{  
						objRetValue = new object[3];

                        strSpecial = objTransDataInfo.m_objRecordArr[i].m_strSPECIAL_RIGHT;
                        strSpecialXml = objTransDataInfo.m_objRecordArr[i].m_strSPECIAL_XML; 
                        if (objTransDataInfo.m_objRecordArr[i].m_strCUSTOM1_NAME!="")
                        {
                            m_strCustomColumn1 = objTransDataInfo.m_objRecordArr[i].m_strCUSTOM1_NAME;
                            m_strCustomColumn2 = objTransDataInfo.m_objRecordArr[i].m_strCUSTOM2_NAME;
                            m_mthSetCustomColumnName();
                        }
                        string[] strMergeText = null;
                        string[] strMergeXml = null;
                        // The helper splits the special text and its XML by byte count into two
                        // parallel arrays, one element per grid row. Later code reads both arrays
                        // with the same index.
                        ctlRichTextBox.m_mthSplitXmlByBytes(strSpecial, strSpecialXml, 38, out strMergeText, out strMergeXml);
						objRetValue[0] = strMergeText;
						objRetValue[1] = strMergeXml;
						objRetValue[2] = strMergeText.Length;
						lstMain.Add(objRetValue);
					}
				}
				
				if(objTransDataInfo.m_objRecordArr != null)
				{
					intCount = objTransDataInfo.m_objRecordArr.Length;//记录数
				}
				// intCurrentDetailSpecial stays 0, so the trailing block starts every leftover
				// entry at its first line.
				int intCurrentDetailSpecial=0;
				//特殊情况游标
                // 合并修改记录的时间间隔参数 默认是6(如果没有做相应的参数设置)
                int intRecCountPerDay;
                try
                {
                    // The number of hours within which successive edits are merged is read from
                    // the system setting keyed 3001. Any failure to read or parse it, including a
                    // null value, falls back to 6.
                    intRecCountPerDay = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intRecCountPerDay = 6;
                }
                //以下代码按记录行循环           
				bool isFound = false;
				bool blnShown = false;
                // The neighbour checks below expect versions of one entry to sit next to each
                // other. For the last record pobjNext is a fresh empty VO, and for the first
                // record pobjPrev is null.
                for (int intRecordIndex = 0; intRecordIndex < intCount; intRecordIndex++)
                {
                    blnShown = false;
					objRetValue = new object[33];
                    #region 主护理记录信息
                    objCurrent = objTransDataInfo.m_objRecordArr[intRecordIndex];
					
					clsThoracicSurgeons_VO pobjNext = new clsThoracicSurgeons_VO() ;

					if (intRecordIndex < intCount-1)
						pobjNext =	objTransDataInfo.m_objRecordArr[intRecordIndex+1] ;
					
					clsThoracicSurgeons_VO pobjPrev = null ;
					
					if (intRecordIndex > 0 )
						pobjPrev =	objTransDataInfo.m_objRecordArr[intRecordIndex-1] ;
					
					// 以下情形跳过修改保存的记录  
					if( pobjNext != null                           //存在下一记录
						&& pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate //下一记录时间和本记录时间相同 
						&& pobjNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()    //最后编辑人是本记录人
						&& pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate )
					{
						TimeSpan r = pobjNext.m_dtmModifyDate-objCurrent.m_dtmModifyDate ;
						int intMaxTotalHour = (int)r.TotalHours;
						
						if (intMaxTotalHour < intRecCountPerDay)
						{
							// isFound keeps the version shown right after this skipped one
							// from being drawn red.
							isFound = true ;
							// A skipped version still consumes its lstMain entry, which keeps the
							// record and lstMain indices aligned.
							intCurrentDetail++ ;
							continue ;
						}
					}	
					
					// A version with an unset create time gets no key, day or time slots, but its
					// field cells are still filled below.
					if (objCurrent.m_dtmCreateDate != DateTime.MinValue)   
					{   
					
						objRetValue[0] = objCurrent.m_dtmRecordDate;
						objRetValue[1] = (int)enmDiseaseTrackType.ThoracicSurgeons; //非注护理记录类型
						objRetValue[2] = objCurrent.m_dtmOpenDate;
						objRetValue[3] = objCurrent.m_dtmModifyDate;
						objRetValue[32] = (string)objCurrent.m_strCreateUserID;
                        // The day text appears only when the calendar day differs from the
                        // previous record's. The time check below compares the full date and time,
                        // so a second entry on the same day shows its time without a date.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objRetValue[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        //进行时间过滤，函数m_mthDataTableDatePartCompare只返回相等时间部分，框架目前不支持首次加载即排好序
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objRetValue[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
					}
                    // Every clinical field follows this pattern. The cell holds plain text with
                    // empty XML, or revision XML when the next version of the same entry holds a
                    // different value. Example: if version A has an empty pulse, version B has 80,
                    // and both are shown, then A's cell carries revision XML for its empty value
                    // and B's 80 is drawn red.
                    bool isModified = false;
                    string scontent = objCurrent.m_strCONSCIOUS_RIGHT;
                    string sxml = "<root />";
					if(pobjNext != null                           //存在下一记录
						&& pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate 
						&& pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate 
						&& pobjNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    
					// Red marks a value that the previous version of the same entry left empty. It
					// is not drawn red when that previous version was skipped by the merge rule.
					if(pobjPrev != null      &&  pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate 
						&& pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate  
						&& string.IsNullOrEmpty(pobjPrev.m_strCONSCIOUS_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    clsDSTRichTextBoxValue dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        // The flag is set only by the checks and never cleared by them, so it is
                        // reset here to keep it from colouring the next field.
                        isModified = false;
                    }
                    // Slot 6 is the CONSCIOUS column. The following blocks fill slots 7 to 15 in
                    // column order: pupils, temperature, pulse, breathing, blood pressure and
                    // oxygen.
                    objRetValue[6] = dstValue;

                    scontent = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strPUPILDIAMETER1_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[7] = dstValue;

                    scontent = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strPUPILDIAMETER2_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[8] = dstValue;

                    scontent = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strPUPILLIGHT1_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[9] = dstValue;

                    scontent = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strPUPILLIGHT2_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[10] = dstValue;

                    scontent = objCurrent.m_strTEMPERATURE_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strTEMPERATURE_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[11] = dstValue;

                    scontent = objCurrent.m_strPULSE_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strPULSE_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[12] = dstValue;

                    scontent = objCurrent.m_strBREATHING_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strBREATHING_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[13] = dstValue;

                    scontent = objCurrent.m_strBLOODPRESS_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strBLOODPRESS_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[14] = dstValue;

                    scontent = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strBLOODOXYGEN_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[15] = dstValue;

                    // The catheter and custom fields jump to slots 22 to 29 because slots 16 to 21
                    // are filled row by row from the intake and output XML further down.
                    scontent = objCurrent.m_strCATHETER1_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strCATHETER1_RIGHT != objCurrent.m_strCATHETER1_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strCATHETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strCATHETER1_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[22] = dstValue;

                    scontent = objCurrent.m_strCATHETER2_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strCATHETER2_RIGHT != objCurrent.m_strCATHETER2_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strCATHETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strCATHETER2_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[23] = dstValue;

                    scontent = objCurrent.m_strCATHETER3_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strCATHETER3_RIGHT != objCurrent.m_strCATHETER3_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strCATHETER3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strCATHETER3_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[24] = dstValue;

                    scontent = objCurrent.m_strCATHETER4_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strCATHETER4_RIGHT != objCurrent.m_strCATHETER4_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strCATHETER4_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strCATHETER4_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[25] = dstValue;

                    scontent = objCurrent.m_strCATHETER5_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strCATHETER5_RIGHT != objCurrent.m_strCATHETER5_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strCATHETER5_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strCATHETER5_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[26] = dstValue;

                    scontent = objCurrent.m_strCATHETER6_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strCATHETER6_RIGHT != objCurrent.m_strCATHETER6_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strCATHETER6_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strCATHETER6_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[27] = dstValue;

                    scontent = objCurrent.m_strCUSTOM1_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strCUSTOM1_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[28] = dstValue;

                    scontent = objCurrent.m_strCUSTOM2_RIGHT;
                    sxml = "<root />";
                    if (pobjNext != null && pobjNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && pobjNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        sxml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (pobjPrev != null && pobjPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && pobjPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(pobjPrev.m_strCUSTOM2_RIGHT) && !isFound)
                    {
                        isModified = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = scontent;
                    dstValue.m_strDSTXml = sxml;
                    if (isModified)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        isModified = false;
                    }
                    objRetValue[29] = dstValue;
                    #endregion

                    #region 特殊情况多行显示
                    // The break at the end makes this loop run at most once. It emits this
                    // record's rows only while an lstMain entry remains for the record.
                    while (intCurrentDetail < lstMain.Count)
					{
                        // Intake and output are stored as XML fragments and parsed by
                        // m_suSplitXML. Either result may be null, which counts as zero items.
                        jalmeDor.Emr.Nurse.Special.Gui.frmThoracicSurgeons.InOrOutItem[] inItems = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        jalmeDor.Emr.Nurse.Special.Gui.frmThoracicSurgeons.InOrOutItem[] outItems = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                        // The row count is the largest of intake items, output items, signers and
                        // special lines. Example: 2 intake, 3 output, 1 signer and 1 special line
                        // give 3 rows. Row 0 holds the fields, the first intake and output, the
                        // signer and the special line. Row 1 holds the second intake and output,
                        // and row 2 holds only the third output. If all four counts are zero, the
                        // record adds no row.
                        int count = Math.Max(Math.Max(Math.Max(inItems == null ? 0 : inItems.Length, outItems == null ? 0 : outItems.Length), objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length), ((String[])((object[])lstMain[intCurrentDetail])[0]).Length);
                        for (int i = 0; i < count; i++)
                        {
                            if (inItems != null && inItems.Length > 0 &&  i < inItems.Length)
                            {
                                scontent = inItems[i].Name;
                                sxml = "<root />";
                                dstValue = new clsDSTRichTextBoxValue();
                                dstValue.m_strText = scontent;
                                dstValue.m_strDSTXml = sxml;
                                objRetValue[16] = dstValue;

                                scontent = inItems[i].Amount;
                                sxml = "<root />";
                                dstValue = new clsDSTRichTextBoxValue();
                                dstValue.m_strText = scontent;
                                dstValue.m_strDSTXml = sxml;
                                objRetValue[17] = dstValue;
                            }

                            if (outItems != null && outItems.Length > 0 &&  i < outItems.Length)
                            {
                                scontent = outItems[i].Name;
                                sxml = "<root />";
                                dstValue = new clsDSTRichTextBoxValue();
                                dstValue.m_strText = scontent;
                                dstValue.m_strDSTXml = sxml;
                                objRetValue[18] = dstValue;

                                scontent = outItems[i].Color;
                                sxml = "<root />";
                                dstValue = new clsDSTRichTextBoxValue();
                                dstValue.m_strText = scontent;
                                dstValue.m_strDSTXml = sxml;
                                objRetValue[19] = dstValue;

                                scontent = outItems[i].XinZhuan;
                                sxml = "<root />";
                                dstValue = new clsDSTRichTextBoxValue();
                                dstValue.m_strText = scontent;
                                dstValue.m_strDSTXml = sxml;
                                objRetValue[20] = dstValue;

                                scontent = outItems[i].Amount;
                                sxml = "<root />";
                                dstValue = new clsDSTRichTextBoxValue();
                                dstValue.m_strText = scontent;
                                dstValue.m_strDSTXml = sxml;
                                objRetValue[21] = dstValue;
                            }

                            // sign counts this record's rows, so the signer's last name is placed
                            // only on the first row.
                            sign++;
                            if (sign == 1 && this.objCurrent.objSignerArr != null && this.objCurrent.objSignerArr.Length > 0)
                            {
                                scontent = (this.objCurrent.objSignerArr[0]).objEmployee.m_strLASTNAME_VCHR;
                                objRetValue[31] = scontent;
                            }

                            // Rows past the last special line leave slot 30 empty. Each line keeps
                            // the XML piece the split produced for it.
                            if (i < ((String[])((object[])lstMain[intCurrentDetail])[0]).Length)
                            {
                                scontent = ((String[])((object[])lstMain[intCurrentDetail])[0])[i];
                                sxml = ((String[])((object[])lstMain[intCurrentDetail])[1])[i];
                                dstValue = new clsDSTRichTextBoxValue();
                                dstValue.m_strText = scontent;
                                dstValue.m_strDSTXml = sxml;
                                objRetValue[30] = dstValue;
                            }

                            // The filled array is stored and a fresh one is started, so only the
                            // first row carries the key slots, day, time and field values.
                            lstDetail.Add(objRetValue);
                            objRetValue = new object[33];
                        }
                        sign = 0;

                        // The marker moves on only after the rows are emitted, so the next
                        // record's day and time are compared with this record's.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intCurrentDetail++;
                        blnShown = true;

                        break;
					}

                    // This branch runs only when no lstMain entry is left for this record. It adds
                    // one row per signer, with the first row carrying the name, and blanks the day
                    // when it matches the previous record. With no signers it adds nothing.
                    if (!blnShown && intCurrentDetail == lstMain.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objRetValue[4] = null;
                        }

                        int j = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int i = 0; i < j; i++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {
                                    scontent = (this.objCurrent.objSignerArr[0]).objEmployee.m_strLASTNAME_VCHR;
                                    objRetValue[31] = scontent;
                                }
                            }

                            lstDetail.Add(objRetValue);
                            objRetValue = new object[33];
                        }

                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                    // isFound applies only to the record directly after a skipped one, so it is
                    // cleared for the next iteration.
                    isFound = false;
                    #endregion
				}
				#endregion

				#region 非注 解决保存后创建时间为DateTime.MinValue，特殊情况超出详细记录行数，体温可能一值为null
				// Walks the lstMain entries the main loop did not reach. For each special line,
				// m_mthSetOtherDetail builds a row with only that line's text. On the first line
				// the row also gets the time of objCurrent, the last record the loop visited, and
				// gets its day only when the day is new.
				while (lstMain != null && intCurrentDetail < lstMain.Count && lstMain.Count > 0)
				{
					if (intCurrentDetailSpecial < ((String[])((object[])lstMain[intCurrentDetail])[0]).Length)
					{
						for(int i = intCurrentDetailSpecial;i < ((String[])((object[])lstMain[intCurrentDetail])[0]).Length;i++)
						{
							objRetValue = new object[33];
							this.m_mthSetOtherDetail((object[]) lstMain[intCurrentDetail],intCurrentDetail,i,null,out objRetValue);
                            if (i == 0)
							{	
								//非注：避免跨天数显示
								if(objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != this.m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
								{
									objRetValue[4] =  objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
								}

								objRetValue[5] =  objCurrent.m_dtmRecordDate.ToString("HH:mm");
							}

						}
						this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
						intCurrentDetail ++;
						intCurrentDetailSpecial = 0;
					} 
				}
				#endregion

				// lstDetail holds the rows in display order. The caller loads each row array as
				// one DataTable row.
				object[][] objRetArr = new object[lstDetail.Count][];
				for(int i=0; i < lstDetail.Count; i++)
				{
					objRetArr[i] = (object[])lstDetail[i];
				}
				return objRetArr;
			}
			catch(Exception err)
			{
                // Any failure is shown and yields null, so the caller loads nothing for this block
                // and moves on to the next one.
                System.Windows.Forms.MessageBox.Show(err.Message);
				return null;
			}
		}


		/// <summary>
		/// 生成一行只含特殊情况内容的数据
		/// </summary>
		/// <param name="objDetail">特殊情况拆分后的文本和XML</param>
		/// <param name="intCurrentDetail">objDetail中的第几行</param>
		/// <param name="intRowOfCurrentDetail">循环中的索引</param>
		/// <param name="objCurrent">当前记录</param>
		/// <param name="objOtherDetail">要赋上值的一行</param>
		private void m_mthSetOtherDetail(object[] objDetail,int intCurrentDetail,int intRowOfCurrentDetail,
            clsThoracicSurgeons_VO objCurrent,
			out object[] objOtherDetail)
		{
			// Only slot 30 is filled, with the chosen line's text and XML, so the row shows
			// nothing but that special-situation line.
			objOtherDetail = new object[33];

			String strMergeText = ((String[])objDetail[0])[intRowOfCurrentDetail];
			String strMergeXml = ((String[])objDetail[1])[intRowOfCurrentDetail];
			clsDSTRichTextBoxValue dstValue = new clsDSTRichTextBoxValue();
			dstValue.m_strText = strMergeText;
			dstValue.m_strDSTXml = strMergeXml;
			objOtherDetail[30] = dstValue;
			
		 }

		/// <summary>
		/// Requires a current patient. A left double click on grid column 24 or 25, which the style
		/// order in InitializeComponent makes CUSTOM1 and CUSTOM2, starts renaming that column.
		/// Clicks on other columns are ignored.
		/// </summary>
		private void m_dtgRecordDetail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.m_ObjCurrentEmrPatient==null)
			{
				return;
			}
			//双击非固定列行自定义命名DataGrid当前列列标题
			if(e.Button == MouseButtons.Left && e.Clicks == 2)
			{
				DataGrid.HitTestInfo mousePt = this.m_dtgRecordDetail.HitTest(e.X,e.Y);
				if(mousePt.Column == 24 || mousePt.Column == 25 )
				{
					//清空
					m_strTempColumnName="";
					//根据列索引设置
					m_mthSetCustomColumn(mousePt.Column);
				}
			}
		}

		/// <summary>
		/// Pre-fills the dialog with the current header text with its line breaks removed. Only a
		/// Yes result continues: the name is formatted and saved, then shown as the header of the
		/// matching custom column.
		/// </summary>
		private void m_mthSetCustomColumn(int p_intColumn)
		{
			//保存
			string pstrColumnName = (m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText).Replace("\r\n","");
			frmSetCustomDataGridColumn setCustomDataGridColumn = new frmSetCustomDataGridColumn(pstrColumnName);
			//清空
			m_strTempColumnName="";
			if(setCustomDataGridColumn.ShowDialog()== DialogResult.Yes)
			{
				m_strTempColumnName = setCustomDataGridColumn.m_StrSetName;
			}
			else
			{
				return;
			}
			if(p_intColumn == 24)
			{
				m_mthSaveColumnNameToDB("CUSTOM1_NAME",ref m_strCustomColumn1);
				m_dtcCUSTOM1.HeaderText=m_strCustomColumn1;
			}
			if(p_intColumn == 25)
			{
				m_mthSaveColumnNameToDB("CUSTOM2_NAME",ref m_strCustomColumn2);
				m_dtcCUSTOM2.HeaderText=m_strCustomColumn2;
			}
		}

		/// <summary>
		/// Formats m_strTempColumnName into a stacked header and saves it under p_strColumnIndex
		/// for the patient's register ID. A name longer than 3 characters loses 3-character lines
		/// while more than 3 characters would remain, so ABCDEFG becomes ABC, newline, DEFG, and up
		/// to 6 characters stay on one line. A name of 1 to 3 characters gets a break before each
		/// character, so AB becomes newline A newline B. An empty name saves an empty header.
		/// </summary>
		private void m_mthSaveColumnNameToDB(string p_strColumnIndex,ref string p_strColumnName)
		{
			p_strColumnName="";
			Inf_clsThoracicSurgeons_Service_Modify serviceDomain =clsServiceProxyFactory.Create<Inf_clsThoracicSurgeons_Service_Modify>();
			if(m_strTempColumnName!= "")
			{
				int iLength = m_strTempColumnName.Length;
				if(iLength > 3)
				{
					// The loop consumes the field as it goes, so after the loop the field holds
					// only the last line.
					while(m_strTempColumnName.Substring(3).Length > 3)
					{
						p_strColumnName = p_strColumnName + m_strTempColumnName.Substring(0,3)+"\r\n";
						m_strTempColumnName = m_strTempColumnName.Substring(3);
					}
					p_strColumnName = p_strColumnName +  m_strTempColumnName;
				}
				else
				{
					for(int i=0;i<iLength;i++)
					{
						p_strColumnName= p_strColumnName + "\r\n" + m_strTempColumnName[i].ToString();
					}
				}
			}
			
			//保存到数据库
			serviceDomain.m_lngSetCustomColumnName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,m_ObjCurrentEmrPatient.m_strREGISTERID_CHR,p_strColumnIndex,p_strColumnName);
		}

		/// <summary>
		/// Copies the two stored names into the headers. It is called whenever a loaded record
		/// carries custom names.
		/// </summary>
		private void m_mthSetCustomColumnName()
		{
			m_dtcCUSTOM1.HeaderText=m_strCustomColumn1;
			m_dtcCUSTOM2.HeaderText=m_strCustomColumn2;
		}

		/// <summary>
		/// Reloads the grid for one session. It clears the grid and stops on a null session or
		/// patient. It then copies the session's dates, HIS ID and register ID onto the patient,
		/// applies read-only state and checks viewing rights. Finally it fetches, sorts and loads
		/// each data block. Every return after the clear leaves an empty grid, and exceptions are
		/// shown with their stack trace.
		/// </summary>
		protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
		{
			try
			{
				if(m_dtgRecordDetail != null)
				{
					this.m_mthClearPatientRecordInfo();

				}
				if(p_objSelectedSession == null)
				{
					return;
				}

				if(m_ObjCurrentEmrPatient == null)
				{
					return ;
				}
				#region 加载时间/session相关
				this.m_mthOnlySetPatientInfo(this.m_ObjCurrentEmrPatient);
				m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
				m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
				m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;

				m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
				m_mthIsReadOnly();//非注：体温单只有病人列表查看的时候才不可修改，病历浏览的时候都修改不了，和病程一样，直接屏蔽浏览界面上的MENU
				#endregion

				if(!this.m_blnCanShowRecordContent())//判断是否可以查阅
				{
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
					return;
				}
				#region 加载记录
				clsTransDataInfo[] objTransDataInfoArr = null;
				// A result of 0 or less, or no data, ends the load and leaves the grid empty.
				long lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out objTransDataInfoArr);
				if(lngRes <= 0 || objTransDataInfoArr == null)
				{
					return;
				}
			
				m_mthSortTransData(ref objTransDataInfoArr);
				#region 按显示顺序把记录填入DataTable
				DataTable dtBlank = null;

				//列出所有空白记录:将空白记录加载到datatable中
				clsDiseaseTrackAddBlankDomain objBlankDomain = new clsDiseaseTrackAddBlankDomain();
				// Blank records for the register ID come back as a table. The code below reads
				// only its opendate column and its columns 2 and 3.
				objBlankDomain.m_lngGetBlankRecordContent(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out dtBlank);

			
				for(int i=0;i<objTransDataInfoArr.Length;i++)
				{	
					if(dtBlank != null && dtBlank.Rows.Count > 0 )	//非注：解决编辑病人信息时，当前记录单仅出现一次
					{
						//非注：对床位医嘱等显示底色根据数据库标志位判断
						foreach(DataRow dr in dtBlank.Rows)
						{
							if(objTransDataInfoArr[i].m_objRecordContent != null)
							{
								// If a block's main record has the same open date as a blank
								// record, to the second, a marker row is added first. It has type
								// 100 and the blank record's column 2 value in the OpenDate slot,
								// followed by the column 3 value minus one empty rows. A value of
								// 3 gives one marker and two empty rows. The break stops the
								// search at the first match.
								if(objTransDataInfoArr[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(dr["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
								{
									object[] dt=new object[5];
									dt[1]=100;
									dt[2]=dr[2].ToString();
									m_dtbRecords.Rows.Add(dt);//非注：保证一个空白项一行
									for(int j = 0;j<Int32.Parse(dr[3].ToString())-1;j++)
									{
										m_dtbRecords.Rows.Add(new object[0]);//非注：保证后一行的出量有内容
									}
									break;
								}
							}
						}
					}
					 
					object[][] objValue = m_objGetRecordsValueArr(objTransDataInfoArr[i]);
					if(objValue != null)
					{
						// Rows are loaded between BeginLoadData and EndLoadData, then the grid
						// scrolls so the last row is visible.
						m_dtbRecords.BeginLoadData();
						for(int j=0;j<objValue.Length;j++)
						m_dtbRecords.LoadDataRow(objValue[j],true);
						m_dtbRecords.EndLoadData();
						m_dtgRecordDetail.EnsureVisible(m_dtbRecords.Rows.Count-1);
					}
				}
				#endregion

				#region 如果没有内容 且不是因为新增后删除最后一行导致 自动新增一行
                // An empty result adds a new record automatically unless the emptiness came from
                // deleting a record that had just been added.
                if (m_dtbRecords.Rows.Count == 0 && !m_blnIfNewDeletedRecord) m_mthAutoAddNewRecord();
				#endregion

				#endregion
			}
			catch(Exception err)
			{
                System.Windows.Forms.MessageBox.Show(err.Message + "\r\n" + err.StackTrace);//针对开发测试
			}
		}

		/// <summary>
		/// Switches the page to landscape before the base print runs. A failure here is reported,
		/// with a printer-not-found message when the error text mentions no installed printers, and
		/// the base print call still runs afterwards.
		/// </summary>
		protected override void m_mthStartPrint()
        {
            try
            {
                if (m_pdcPrintDocument.DefaultPageSettings == null)
                    m_pdcPrintDocument.DefaultPageSettings = new System.Drawing.Printing.PageSettings();
                m_pdcPrintDocument.DefaultPageSettings.Landscape = true;

            }
            catch (Exception err)
            {
                if (err.Message.IndexOf("No Printers installed") >= 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(err.Message);
                }
            }
			base.m_mthStartPrint();
		}
        /// <summary>
        /// The print layout for this sheet comes from clsThoracicSurgeons_PrintTool.
        /// </summary>
        protected override jalmeDor.Emr.Base.Gui.infPrintRecord m_objGetPrintTool()
        {
             return new jalmeDor.Emr.Nurse.Special.Gui.clsThoracicSurgeons_PrintTool();
        }

        private void m_dtgRecordDetail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		/// <summary>
		/// Keeps the whole row selected whenever the current cell moves.
		/// </summary>
		private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
		{
			m_dtgRecordDetail.Select(m_dtgRecordDetail.CurrentCell.RowNumber);
		}

        #region 出入量XML处理

        /// <summary>
        /// Serialises a list view into repeated elements named after p_strType in upper case, each
        /// holding NAME, COLOR, XINZHUAN and AMOUNT taken from the sub-items in order. The list
        /// view named m_lsvIntakeInfo writes only NAME and AMOUNT, from sub-items 0 and 1. A null
        /// view, an empty view or one with fewer than two columns gives an empty string. Example:
        /// an intake row Water, 200 with type in gives
        /// &lt;IN&gt;&lt;NAME&gt;Water&lt;/NAME&gt;&lt;AMOUNT&gt;200&lt;/AMOUNT&gt;&lt;/IN&gt;, the
        /// tags m_suSplitXML reads back.
        /// </summary>
        private string m_strGetXML(ListView p_lsvInfo, string p_strType)
        {
            if (p_lsvInfo == null || p_lsvInfo.Items.Count == 0 || p_lsvInfo.Columns.Count < 2)
            {
                return string.Empty;
            }
            bool isSkip = false;
            if (p_lsvInfo.Name == "m_lsvIntakeInfo")
            {
                isSkip = true;
            }
            StringBuilder pstrXML = new StringBuilder(20);
            int index = 0;
            for (int i = 0; i < p_lsvInfo.Items.Count; i++)
            {
                index = 0;
                pstrXML.Append("<");
                pstrXML.Append(p_strType.ToUpper());
                pstrXML.Append(">");

                pstrXML.Append("<NAME>");
                pstrXML.Append(p_lsvInfo.Items[i].SubItems[index].Text);
                pstrXML.Append("</NAME>");
                index++;

                if (!isSkip)
                {
                    pstrXML.Append("<COLOR>");
                    pstrXML.Append(p_lsvInfo.Items[i].SubItems[index].Text);
                    pstrXML.Append("</COLOR>");
                    index++;
                }

                if (!isSkip)
                {
                    pstrXML.Append("<XINZHUAN>");
                    pstrXML.Append(p_lsvInfo.Items[i].SubItems[index].Text);
                    pstrXML.Append("</XINZHUAN>");
                    index++;
                }

                pstrXML.Append("<AMOUNT>");
                pstrXML.Append(p_lsvInfo.Items[i].SubItems[index].Text);
                pstrXML.Append("</AMOUNT>");

                pstrXML.Append("</");
                pstrXML.Append(p_strType.ToUpper());
                pstrXML.Append(">");

            }
            return pstrXML.ToString();
        }

        /// <summary>
        /// Parses an intake or output fragment into items. Each NAME starts a new item, COLOR and
        /// XINZHUAN fill the current one, and AMOUNT completes it and appends it. An item without
        /// AMOUNT is therefore dropped, and the name of the wrapping element does not matter. Null
        /// or empty input, or no completed item, gives null, which callers treat as zero items.
        /// </summary>
        private jalmeDor.Emr.Nurse.Special.Gui.frmThoracicSurgeons.InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            jalmeDor.Emr.Nurse.Special.Gui.frmThoracicSurgeons.InOrOutItem[] items = null;
            if (string.IsNullOrEmpty(p_strXML)) { return null; };

            // Reading in element-fragment mode lets the string hold several top-level elements
            // without a single root. DTDs are rejected and no resolver is set, so no external
            // resources are fetched.
            XmlParserContext context = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.Unicode);
            XmlTextReader reader = new XmlTextReader(p_strXML, XmlNodeType.Element, context);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            reader.DtdProcessing = DtdProcessing.Prohibit;
            reader.XmlResolver = null;
            List<jalmeDor.Emr.Nurse.Special.Gui.frmThoracicSurgeons.InOrOutItem> inTems = new List<jalmeDor.Emr.Nurse.Special.Gui.frmThoracicSurgeons.InOrOutItem>();
            jalmeDor.Emr.Nurse.Special.Gui.frmThoracicSurgeons.InOrOutItem item = new jalmeDor.Emr.Nurse.Special.Gui.frmThoracicSurgeons.InOrOutItem();

            while (reader.Read())
            {
                XmlNodeType xntType = reader.NodeType;
                switch (xntType)
                {
                    case XmlNodeType.Element:             // Element
                        if (reader.Name == "NAME")
                        {
                            item = new jalmeDor.Emr.Nurse.Special.Gui.frmThoracicSurgeons.InOrOutItem();
                            // ReadString returns the element's text content and moves the reader
                            // past it.
                            item.Name = reader.ReadString();
                        }
                        else if (reader.Name == "COLOR")
                        {
                            item.Color = reader.ReadString();
                        }
                        else if (reader.Name == "XINZHUAN")
                        {
                            item.XinZhuan = reader.ReadString();
                        }
                        else if (reader.Name == "AMOUNT")
                        {
                            item.Amount = reader.ReadString();
                            inTems.Add(item);
                        }
                        break;
                }
            }

            if (inTems.Count > 0)
            {
                items = inTems.ToArray();
            }
            return items;
        }

        /// <summary>
        /// One intake or output line. Intake items leave Color and XinZhuan null, and the converter
        /// reads only Name and Amount for them.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
            public string Color;
            public string XinZhuan;
        }
        #endregion

		/// <summary>
		/// Disposes the designer container when disposing is true, then lets the base class release
		/// the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer code. The order in GridColumnStyles.AddRange fixes the column indices, with 24
		/// and 25 being the custom columns the mouse handler tests. Each MappingName ties a style
		/// to a DataTable column added in m_mthInitDataTable, and changing one without the other
		/// leaves that column blank.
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
			this.m_dtcINCONTENT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcINVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcOUTCONTENT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcOUTCOLOR = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcOUTXINZHUAN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcOUTVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCATHETER1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCATHETER2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCATHETER3 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCATHETER4 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCATHETER5 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCATHETER6 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.m_dtcSPECIAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
			this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmThoracicSurgeons));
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
			this.m_dtcINCONTENT,
			this.m_dtcINVOLUME,
			this.m_dtcOUTCONTENT,
			this.m_dtcOUTCOLOR,
			this.m_dtcOUTXINZHUAN,
			this.m_dtcOUTVOLUME,
			this.m_dtcCATHETER1,
			this.m_dtcCATHETER2,
			this.m_dtcCATHETER3,
			this.m_dtcCATHETER4,
			this.m_dtcCATHETER5,
			this.m_dtcCATHETER6,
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
			this.m_dtgRecordDetail.Size = new System.Drawing.Size(803, 568);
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
			this.chkModifyWithoutMatk.Location = new System.Drawing.Point(156, 272);
			// 
			// m_cmdModifyPatientInfo
			// 
			this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(186, 267);
			// 
			// m_pnlNewBase
			// 
			this.m_pnlNewBase.Size = new System.Drawing.Size(803, 60);
			this.m_pnlNewBase.Visible = true;
			// 
			// m_ctlEmrPatientInfo
			// 
			this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
			this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
			this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
			this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(801, 29);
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
			// m_dtcOUTCOLOR
			// 
			this.m_dtcOUTCOLOR.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcOUTCOLOR.m_BlnGobleSet = true;
			this.m_dtcOUTCOLOR.m_BlnUnderLineDST = false;
			this.m_dtcOUTCOLOR.MappingName = "OUTCOLOR";
			this.m_dtcOUTCOLOR.Width = 50;
			// 
			// m_dtcOUTXINZHUAN
			// 
			this.m_dtcOUTXINZHUAN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcOUTXINZHUAN.m_BlnGobleSet = true;
			this.m_dtcOUTXINZHUAN.m_BlnUnderLineDST = false;
			this.m_dtcOUTXINZHUAN.MappingName = "OUTXINZHUAN";
			this.m_dtcOUTXINZHUAN.Width = 50;
			// 
			// m_dtcOUTVOLUME
			// 
			this.m_dtcOUTVOLUME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcOUTVOLUME.m_BlnGobleSet = true;
			this.m_dtcOUTVOLUME.m_BlnUnderLineDST = false;
			this.m_dtcOUTVOLUME.MappingName = "OUTVOLUME";
			this.m_dtcOUTVOLUME.Width = 50;
			// 
			// m_dtcCATHETER1
			// 
			this.m_dtcCATHETER1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcCATHETER1.m_BlnGobleSet = true;
			this.m_dtcCATHETER1.m_BlnUnderLineDST = false;
			this.m_dtcCATHETER1.MappingName = "CATHETER1";
			this.m_dtcCATHETER1.Width = 50;
			// 
			// m_dtcCATHETER2
			// 
			this.m_dtcCATHETER2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcCATHETER2.m_BlnGobleSet = true;
			this.m_dtcCATHETER2.m_BlnUnderLineDST = false;
			this.m_dtcCATHETER2.MappingName = "CATHETER2";
			this.m_dtcCATHETER2.Width = 50;
			// 
			// m_dtcCATHETER3
			// 
			this.m_dtcCATHETER3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcCATHETER3.m_BlnGobleSet = true;
			this.m_dtcCATHETER3.m_BlnUnderLineDST = false;
			this.m_dtcCATHETER3.MappingName = "CATHETER3";
			this.m_dtcCATHETER3.Width = 50;
			// 
			// m_dtcCATHETER4
			// 
			this.m_dtcCATHETER4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcCATHETER4.m_BlnGobleSet = true;
			this.m_dtcCATHETER4.m_BlnUnderLineDST = false;
			this.m_dtcCATHETER4.MappingName = "CATHETER4";
			this.m_dtcCATHETER4.Width = 50;
			// 
			// m_dtcCATHETER5
			// 
			this.m_dtcCATHETER5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcCATHETER5.m_BlnGobleSet = true;
			this.m_dtcCATHETER5.m_BlnUnderLineDST = false;
			this.m_dtcCATHETER5.MappingName = "CATHETER5";
			this.m_dtcCATHETER5.Width = 50;
			// 
			// m_dtcCATHETER6
			// 
			this.m_dtcCATHETER6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtcCATHETER6.m_BlnGobleSet = true;
			this.m_dtcCATHETER6.m_BlnUnderLineDST = false;
			this.m_dtcCATHETER6.MappingName = "CATHETER6";
			this.m_dtcCATHETER6.Width = 50;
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
			// frmThoracicSurgeons
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(824, 653);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmThoracicSurgeons";
			this.Text = "护理记录（心胸外科）";
			((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
			this.m_pnlNewBase.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
    }
}
