/*
 * Prints the "death within 24 hours of admission" record through infPrintRecord: ward and patient
 * details, six narrative sections with their markup, a case-type row under one configuration, the
 * doctor signature, the record date and page numbers. A caller either passes a patient to
 * m_mthSetPrintInfo and lets m_objGetPrintInfo or m_mthInitPrintContent load the stored record by
 * register ID and open date, or hands an object that m_objGetPrintInfo returned earlier to
 * m_mthSetPrintContent. Either path calls m_mthSetPrintValue, which builds six clsPrintLine1
 * section printers inside a clsPrintContext. m_mthInitPrintTool must create the fonts and page
 * settings before m_mthPrintPage runs. m_mthPrintPage keeps the vertical position and page count
 * in fields from one page to the next. After a print that was not cancelled, m_mthEndPrint stores
 * the first-print time of a loaded record that has never been printed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
	/// <summary>
	/// 类名：入院２４小时内死亡记录打印工具
	/// <para>功能：入院２４小时内死亡记录打印工具</para>
	/// </summary>
	public class clsDeathRecordIn24HoursPrintTool : infPrintRecord
	{
		#region 构造函数
		/// <summary>
		/// Leaves every field at its default; m_mthInitPrintTool and one of the content-setting
		/// methods must run before a page can be drawn, because page printing dereferences the
		/// fonts, the page setting and the print context.
		/// </summary>
		public clsDeathRecordIn24HoursPrintTool()
		{
		}
		#endregion

		#region “页尾打印” 枚举变量申明

		/// <summary>
		/// Keys for clsPrintPageSettingForRecord.m_getCoordinatePoint, cast to int. Only some
		/// members have a case there; the rest, such as Company or Page_Num, fall to its default
		/// point (400,400).
		/// </summary>
		private enum enmItemDefination
		{
			Department_Title ,  Department ,
			Area_Title ,  Area ,
			Bed_Title , Bed ,
			InPatientID_Title , InPatientID , 
			Name_Title , Name ,
			Sex_Title ,  Sex , 
			Age_Title ,  Age ,   
			Occupation_Title ,Occupation ,
			Native_Title , Native ,
			Folk_Title ,  Folk ,
			IsMarried_Title,IsMarried ,
			Company_Title ,Company ,
			Company_Phone_Title ,Company_Phone ,
			Address_Title ,Address ,
			Address_Phone_Title ,Address_Phone ,

			SickTeller_Title , SickTeller,
			ID_Card_Title ,ID_Card,

			CardiogramID_Title , CardiogramID,
			XRayID_Title , XRayID,
			UltrasonicID_Title , UltrasonicID,
			MRIID_Title , MRIID,
			BrainID_Title , BrainID,

			Page_HjalririaName , Page_Name_Title , Page_Title , Page_Num , Page_Of , Page_Count , Print_Date_Title , Print_Date , 
		}

		/// <summary>
		/// Page geometry in printer units. The page-drawing code writes the same numbers (115, 40,
		/// 780, 1024) as literals, so editing these members alone moves nothing on the page.
		/// </summary>
		public enum enmRectangleInfo :int
		{
			TopY = 115 , LeftX = 40 , RightX = 780 ,  RowStep = 20 , SmallRowStep = 20 ,  ColumnsMark1 = 110 , BottomLineShift = 15 , BottomY = 1024
		}
		#endregion

		#region 内部变量
		/// <summary>
		/// Created only in m_mthInitPrintContent when an existing record is queried. m_mthEndPrint
		/// uses it only when record content is present from the data source, which happens only on
		/// that path.
		/// </summary>
		private clsDeathRecordIn24HoursDomain m_objRecordsDomain;
		//住院病程记录内容
		private clsPrintInfo_DeathRecordIn24Hours m_objPrintInfo;
		//数据库内容
		private clsEMR_DeathRecordIn24HoursValue m_objRecordContent;
		/// <summary>
		/// Built by m_mthSetPrintValue; m_mthPrintPageSub uses it without a null check, so content
		/// must be set before printing.
		/// </summary>
		private clsPrintContext m_objPrintContext;
		//指示该内容的打印信息是来自数据源（否则为手动打印）
		private bool m_blnIsFromDataSource = true;
		//表示是否需要调用函数m_mthInitPrintContent()
		private bool m_blnWantInit = true;
		//病人登记号
		private string m_strRegisterID = string.Empty;

		// 定义和使用的打印字体
		private Font m_fotTitleFont; // 标题字体16号
		/// <summary>
		/// These fonts, pens and the brush are created in m_mthInitPrintTool and released in
		/// m_mthDisposePrintTools, so drawing must fall between those two calls.
		/// </summary>
		private Font m_fotHeaderFont; // 头标题字体18号
		private Font m_fotSmallFont; // 小字体
		private Pen m_GridPen;
		private Pen m_LinePen;
		private SolidBrush m_slbBrush;

		/// <summary>
		/// Maps enmItemDefination members to fixed header coordinates.
		/// </summary>
		private clsPrintPageSettingForRecord m_objPageSetting;

		/// <summary>
		/// One printer per narrative section, in print order: chief complaint, admission condition,
		/// admission diagnosis, rescue course, cause of death, death diagnosis.
		/// </summary>
		private clsPrintLine1[] m_objLine1Arr;

		/// <summary>
		/// Current vertical drawing position. It carries over between pages of one job: page 1
		/// starts the body at 235, later pages start at 135, and it is reset to 115 after the last
		/// page.
		/// </summary>
		private int m_intYPos = 122;

		/// <summary>
		/// Page counter for the current job. It is raised when a page overflows and reset to 1 when
		/// the job's final page is done.
		/// </summary>
		private int m_intPages = 1;

		/// <summary>
		/// Either the record's stored first-print date or the time m_mthSetPrintValue ran. It is
		/// passed to every section printer and is the value m_mthEndPrint writes back.
		/// </summary>
		DateTime dtmFirstPrintTime;
		#endregion

		#region 实现infPrintRecord接口


		/// <summary>
		/// 外界打印信息指定于本打印工具
		/// </summary>
		/// <param name="p_objPatient">打印信息</param>
		/// <param name="p_dtmOpenDate">病程记录日期</param>
		public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
		{
			// Resetting both flags makes the next m_objGetPrintInfo reload the record for this
			// patient.
			m_blnIsFromDataSource = true;
			m_blnWantInit = true;
			clsEmrPatient_VO objPatient = p_objPatient;
			m_objPrintInfo = new clsPrintInfo_DeathRecordIn24Hours();
			if (objPatient != null)
			{

                string strBedName;
                string strDeptName;
                string strAreaName;
                clsMessageDomain objMessage = new clsMessageDomain();
                // Looks up the bed, department and area for the record's open date. Only when all
                // three come back non-empty do they replace the values held on the patient object.
                objMessage.m_lngGetmessagebyid(objPatient.m_strREGISTERID_CHR, p_dtmOpenDate, out strBedName, out strDeptName, out strAreaName);
                if (strBedName != "" && strDeptName != "" && strAreaName != "")
                {
                    m_objPrintInfo.m_strBedName = strBedName;
                    m_objPrintInfo.m_strDeptName = strDeptName;
                    m_objPrintInfo.m_strAreaName = strAreaName;
                }
                else
                {
                    m_objPrintInfo.m_strBedName = objPatient.m_strCODE_CHR;
                    m_objPrintInfo.m_strDeptName = objPatient.m_strDeptName;
                    m_objPrintInfo.m_strAreaName = objPatient.m_strAreaName;
                }
			}
			else
			{
				m_objPrintInfo.m_strBedName = "";
				m_objPrintInfo.m_strDeptName = "";
				m_objPrintInfo.m_strAreaName = "";
			}
			// With a null patient, every text field becomes an empty string and every date becomes
			// DateTime.MinValue. The empty inpatient ID later makes m_mthInitPrintContent treat
			// the record as new.
			m_objPrintInfo.m_strInPatentID = (objPatient == null ? "" : objPatient.m_strINPATIENTID_CHR);
			m_objPrintInfo.m_strPatientName = (objPatient == null ? "" : objPatient.m_strLASTNAME_VCHR);
			m_objPrintInfo.m_strSex = (objPatient == null ? "" : objPatient.m_strSEX_CHR);
			m_objPrintInfo.m_strAge = (objPatient == null ? "" : objPatient.m_strAGELONG_CHR);
			// The admission date and the HIS admission date are both filled from m_dtmHISInDate.
			m_objPrintInfo.m_dtmInPatientDate = (objPatient == null ? DateTime.MinValue : objPatient.m_dtmHISInDate);

			m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;

			m_objPrintInfo.m_strNative = (objPatient == null ? "" : objPatient.m_strNATIVEPLACE_VCHR);
			m_objPrintInfo.m_strOccupation = (objPatient == null ? "" : objPatient.m_strOCCUPATION_VCHR);
			m_objPrintInfo.m_strIsMarried = (objPatient == null ? "" : objPatient.m_strMARRIED_CHR);
			m_objPrintInfo.m_strFolk = (objPatient == null ? "" : objPatient.m_strRACE_VCHR);
			m_objPrintInfo.m_strCompany = (objPatient == null ? "" : objPatient.m_strEMPLOYER_VCHR);
			m_objPrintInfo.m_strCompanyPhone = (objPatient == null ? "" : objPatient.m_strOFFICEPHONE_VCHR);
			m_objPrintInfo.m_strAddress = (objPatient == null ? "" : objPatient.m_strHOMEADDRESS_VCHR);
			m_objPrintInfo.m_strAddressPhone = (objPatient == null ? "" : objPatient.m_strHOMEPHONE_VCHR);
			m_objPrintInfo.m_strIDCard = (objPatient == null ? "" : objPatient.m_strIDCARD_CHR);
			m_objPrintInfo.m_strHISInPatientID = (objPatient == null ? "" : objPatient.m_strHISInPatientID );
			m_objPrintInfo.m_dtmHISInDate = (objPatient == null ? DateTime.MinValue : objPatient.m_dtmHISInDate);
			// The register ID, together with the formatted open date, identifies the record both
			// when it is read and when its first-print date is updated.
			m_strRegisterID = objPatient == null ? "" : objPatient.m_strREGISTERID_CHR;
		}

		/// <summary>
		/// 初始化打印内容
		/// </summary>
		public void m_mthInitPrintContent()
		{
			// The flag is cleared before the null check, so an early return also stops
			// m_objGetPrintInfo from calling this method again.
			m_blnWantInit = false;
			if (m_objPrintInfo == null)
			{
				clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
				return;
			}
			// A record with no inpatient ID or no open date is treated as new and printed with
			// empty sections.
			if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)//该病程记录为全新记录
			{
				m_objRecordContent = null;
			}
			else
			{
				m_objRecordsDomain = new clsDeathRecordIn24HoursDomain();

				clsTrackRecordContent objRecord = new clsTrackRecordContent();
				// The open date is formatted "yyyy-MM-dd HH:mm:ss"; that text, with the register
				// ID, is the lookup key. m_mthEndPrint uses the same format.
				long lngRes = m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref objRecord);
				// On a failed read the record content is cleared, so the record prints with empty
				// fields.
				if (lngRes <= 0)
				{
					m_objRecordContent = null;
				}
				else
				{
					// The as-cast yields null if the returned object is of another type, which
					// prints the record blank.
					m_objRecordContent = objRecord as clsEMR_DeathRecordIn24HoursValue;
				}
			}
			// Storing the content on the print-info object lets a later m_mthSetPrintContent
			// rebuild the same printout from that object alone.
			m_objPrintInfo.m_objRecordContent = m_objRecordContent;

			m_mthSetPrintValue();
		}

		/// <summary>
		/// 用指定的打印内容进行打印
		/// </summary>
		/// <param name="p_objPrintContent">由m_objGetPrintInfo返回的对象</param>
		public void m_mthSetPrintContent(object p_objPrintContent)
		{
			// Manual mode: m_objGetPrintInfo will not reload from the database, and m_mthEndPrint
			// will not write a first-print date.
			m_blnWantInit = false;
			m_blnIsFromDataSource = false;
			// The argument must be a clsPrintInfo_DeathRecordIn24Hours. Any other type throws
			// InvalidCastException, and null throws NullReferenceException on the next line.
			m_objPrintInfo = (clsPrintInfo_DeathRecordIn24Hours)p_objPrintContent;
			m_objRecordContent = m_objPrintInfo.m_objRecordContent;
			m_mthSetPrintValue();
		}

		/// <summary>
		/// 返回本打印接口打印内容
		/// </summary>
		/// <returns></returns>
		public object m_objGetPrintInfo()
		{
			// In data-source mode the content is loaded lazily the first time it is asked for. In
			// manual mode the stored object is returned as it stands.
			if (m_blnIsFromDataSource)
			{
				if (m_objPrintInfo == null)
				{
					clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
					return null;
				}
				if (m_blnWantInit)
				{
					m_mthInitPrintContent();
				}
			}
			return m_objPrintInfo;
		}

		/// <summary>
		/// 初始化打印工具
		/// </summary>
		/// <param name="p_objArg"></param>
		public void m_mthInitPrintTool(object p_objArg)
		{
			// All text uses SimSun: 16pt bold for the record title, 18pt bold for the header and
			// 11pt for field text.
			m_fotTitleFont = new Font("SimSun" , 16 , FontStyle.Bold);
			m_fotHeaderFont = new Font("SimSun" , 18 , FontStyle.Bold);
			m_fotSmallFont = new Font("SimSun" , 11);
			m_GridPen = new Pen( Color.Black , 1 );
			m_LinePen = new Pen( Color.Gray , 0.5f );
			m_slbBrush = new SolidBrush( Color.Black );
			m_objPageSetting = new clsPrintPageSettingForRecord();
		}

		public void m_mthDisposePrintTools(object p_objArg)
		{
			m_fotTitleFont.Dispose();
			m_fotHeaderFont.Dispose();
			m_fotSmallFont.Dispose();
			m_GridPen.Dispose();
			m_slbBrush.Dispose();
		}

		/// <summary>
		/// The argument is cast to PrintEventArgs; any other type throws InvalidCastException.
		/// </summary>
		public void m_mthBeginPrint(object p_objPrintArg)
		{
			m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
		}

		public void m_mthPrintPage(object p_objPrintArg)
		{
			// The argument must be a PrintPageEventArgs; the page routine sets HasMorePages on it
			// to request another page.
			m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
		}

		public void m_mthEndPrint(object p_objPrintArg)
		{
			// Nothing is written back for manual content, a record without an inpatient ID or a
			// record with no loaded content.
			if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID==""|| null == m_objPrintInfo.m_objRecordContent)
			{
				return;
			}
			// Writes the date only once. A never-printed record gets the time its content was
			// prepared; a record that already has a date keeps it, because m_mthSetPrintValue
			// reused that date.
			if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
			{
				m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
			}
			m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
		}
		#endregion

		#region “页(打印)：头打印” 打印方法
		private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
		{
		}

		private void m_mthPrintPageSub(PrintPageEventArgs e)
		{
			// Defaults to a single page; only the overflow branch below asks for another.
			e.HasMorePages = false;
			m_mthPrintTitleInfo(e);

			Font fotNormalText = new Font("SimSun" , 12);

			// The patient details block appears only on page 1, and the body starts below it at
			// 235.
			if (m_intPages == 1)
			{
				m_intYPos = 235;
				m_mthPrintBasicInfo(e);

			}
			// The separator under the header is drawn on every page.
			e.Graphics.DrawLine( m_GridPen , 40 , 115 , 780 , 115 );

			// Each call prints one wrapped line of the current section and advances m_intYPos by
			// the section's row height.
			while( m_objPrintContext.m_BlnHaveMoreLine)
			{
				m_objPrintContext.m_mthPrintNextLine(ref m_intYPos , e.Graphics , fotNormalText );

				// Breaks only if content remains. At Y 1024 or more the page number goes at the
				// current Y, the body restarts at 135, and the method returns so the printing
				// system calls it again for the next page.
				if (m_intYPos >= 1024 && m_objPrintContext.m_BlnHaveMoreLine )//此页已打印满
				{
					e.HasMorePages = true;
					e.Graphics.DrawString( "第 "+m_intPages +" 页" ,new Font("SimSun" , 10) , Brushes.Black , 380 , m_intYPos );
					m_intPages++;
					m_intYPos = 135;
					return;
				}
			}
			//入院病例分型选择项
			if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SoltaNix)
			{
			    e.Graphics.DrawString("入院时病例分型： A 单纯普通型     B 单纯急症型     C 复杂疑难型     D 复杂危重型", new Font("SimSun", 11), Brushes.Black, 55, m_intYPos);
                if (m_objRecordContent != null)
                {
                    if (m_objRecordContent.m_strINMEDTYPE == "1")
                        e.Graphics.DrawString("√", new Font("", 20, FontStyle.Bold), Brushes.Black, 215, m_intYPos - 5);
                    if (m_objRecordContent.m_strINMEDTYPE == "2")
                        e.Graphics.DrawString("√", new Font("", 20, FontStyle.Bold), Brushes.Black, 345, m_intYPos - 5);
                    if (m_objRecordContent.m_strINMEDTYPE == "3")
                        e.Graphics.DrawString("√", new Font("", 20, FontStyle.Bold), Brushes.Black, 475, m_intYPos - 5);
                    if (m_objRecordContent.m_strINMEDTYPE == "4")
                        e.Graphics.DrawString("√", new Font("", 20, FontStyle.Bold), Brushes.Black, 605, m_intYPos - 5);
                }
			m_intYPos = m_intYPos +25;
			   }
			 // The signature and record-date lines follow the body at 30-unit steps. Without
			 // record content only their labels print.
			 m_intYPos = m_intYPos +30;
			e.Graphics.DrawString("医师签名:" , new Font("SimSun" , 12) , Brushes.Black , 480 , m_intYPos );
			if (m_objRecordContent != null)
			{
				e.Graphics.DrawString( m_objRecordContent.m_strDOCTORSIGNNAME , new Font("SimSun" , 12) , Brushes.Black , 567 , m_intYPos );
			}
			 m_intYPos = m_intYPos +30;
			e.Graphics.DrawString("记录日期:" , new Font("SimSun" , 12) , Brushes.Black , 480 , m_intYPos );
			if (m_objRecordContent != null)
			{
				e.Graphics.DrawString( m_objRecordContent.m_dtmRECORDDATE.ToString("yyyy年MM月dd日HH时mm分") , new Font("SimSun" , 12) , Brushes.Black , 567 , m_intYPos );
			}
			m_intYPos = m_intYPos +25;

			// Pins the page number to the bottom at 1024 unless the content already ran past it.
			// For example, a body ending at 600 still puts the number at 1024.
			if (m_intYPos < 1024)
			{
				m_intYPos = 1024;
			}
			e.Graphics.DrawString( "第 "+ m_intPages +" 页" ,new Font("SimSun" , 10) , Brushes.Black , 380 , m_intYPos );
			m_intYPos = m_intYPos +35;

			// Signature entries print in 6pt from x 40 downward, 10 units apart.
			Font fotSign = new Font("" , 6);
			while (m_objPrintContext.m_BlnHaveMoreSign)
			{
				m_objPrintContext.m_mthPrintNextSign(40 , m_intYPos , e.Graphics , fotSign );
				m_intYPos = m_intYPos +10;
			}
			// Rewinds every section so a later print with this tool starts again from the first
			// line.
			m_objPrintContext.m_mthReset();

			// Page count and position are reset only here, after the final page, so they persist
			// across the pages of one job.
			m_intPages = 1;
			m_intYPos = 115;
		}

		private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
		{
		}

		#endregion

		#region 辅助方法
		/// <summary>
		/// 设置打印信息
		/// </summary>
		private void m_mthSetPrintValue()
		{
			// The current time is used only when the record has no stored first-print date.
			dtmFirstPrintTime = DateTime.Now;
			
			if (null != m_objRecordContent && m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
			{
				dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
			}
			m_objLine1Arr = new clsPrintLine1[6];
			for (int i = 0; i < m_objLine1Arr.Length; i++)
			{
				m_objLine1Arr[i] = new clsPrintLine1();
			}
			// The printers are handed to the context in the order of this array, and that order
			// sets the order of the sections on the page.
			m_objPrintContext = new clsPrintContext(new clsPrintLineBase[] {
										   m_objLine1Arr[0],
										   m_objLine1Arr[1],
										   m_objLine1Arr[2],
										   m_objLine1Arr[3],
										   m_objLine1Arr[4],
										   m_objLine1Arr[5],});
			m_objPrintContext.m_ObjPrintSign = new clsPrintRecordSign();

			if (m_objRecordContent != null)
			{
				// Each section gets an array of text, markup XML, first-print time and title, in
				// the index order that the clsPrintLine1.m_ObjPrintLineInfo setter reads. The
				// titles begin with an ideographic space that Trim removes before they are
				// matched.
				m_objLine1Arr[0].m_ObjPrintLineInfo = new object[]{m_objRecordContent.m_strMAINDESCRIPTION,
						 m_objRecordContent.m_strMAINDESCRIPTIONXML,dtmFirstPrintTime ,
						 "　 主诉:" }; //第0行初始化  
				m_objLine1Arr[1].m_ObjPrintLineInfo = new object[]{m_objRecordContent.m_strINHJALRIRIAINSTANCE ,
						 m_objRecordContent.m_strINHJALRIRIAINSTANCEXML,dtmFirstPrintTime ,
						 "　 入院情况:" }; //第1行初始化  
				m_objLine1Arr[2].m_ObjPrintLineInfo = new object[]{m_objRecordContent.m_strINHJALRIRIADIAGNOSE1 ,
						 m_objRecordContent.m_strINHJALRIRIADIAGNOSE1XML,dtmFirstPrintTime ,
						 "　 入院诊断:" }; //第2行初始化  
				m_objLine1Arr[3].m_ObjPrintLineInfo = new object[]{m_objRecordContent.m_strSALVAGEINSTANCE ,
						 m_objRecordContent.m_strSALVAGEINSTANCEXML,dtmFirstPrintTime,
						 "　 抢救经过:" }; //第3行初始化  
				m_objLine1Arr[4].m_ObjPrintLineInfo = new object[]{m_objRecordContent.m_strDEATHCAUSATION1 ,
						 m_objRecordContent.m_strDEATHCAUSATION1XML,dtmFirstPrintTime,
						 "　 死亡原因:" }; //第4行初始化  
				m_objLine1Arr[5].m_ObjPrintLineInfo = new object[]{m_objRecordContent.m_strDEATHDIAGNOSE1 ,
						 m_objRecordContent.m_strDEATHDIAGNOSE1XML ,dtmFirstPrintTime,   
						 "　 死亡诊断:"}; //第5行初始化  
			}
			else 
			{
				// Without record content every section still prints its title, with empty text and
				// markup.
				m_objLine1Arr[0].m_ObjPrintLineInfo = new object[]{"", "",dtmFirstPrintTime, "　 主诉:" }; //第0行初始化
				m_objLine1Arr[1].m_ObjPrintLineInfo = new object[]{"", "",dtmFirstPrintTime, "　 入院情况:" }; //第1行初始化 
				m_objLine1Arr[2].m_ObjPrintLineInfo = new object[]{"", "",dtmFirstPrintTime,"　 入院诊断:" }; //第2行初始化
				m_objLine1Arr[3].m_ObjPrintLineInfo = new object[]{"", "",dtmFirstPrintTime,"　 抢救经过:" }; //第3行初始化
				m_objLine1Arr[4].m_ObjPrintLineInfo = new object[]{"", "",dtmFirstPrintTime,"　 死亡原因:" }; //第4行初始化
				m_objLine1Arr[5].m_ObjPrintLineInfo = new object[]{"", "",dtmFirstPrintTime,"　 死亡诊断:" }; //第5行初始化
			}
		}

		/// <summary>
		/// 打印病人基本信息
		/// </summary>
		private void m_mthPrintBasicInfo(PrintPageEventArgs e)
		{
			// Name, sex and age are placed through the page setting on row 120. The remaining
			// fields use fixed coordinates on rows 140 to 220, 20 units apart.
			e.Graphics.DrawString("姓名:", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
			e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));
			e.Graphics.DrawString("性别:", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
			e.Graphics.DrawString(m_objPrintInfo.m_strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));
			e.Graphics.DrawString("年龄:", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age_Title));
			e.Graphics.DrawString(m_objPrintInfo.m_strAge, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age));
			e.Graphics.DrawString("籍贯:" + m_objPrintInfo.m_strNative, m_fotSmallFont, m_slbBrush, 60, 140);
			e.Graphics.DrawString("民族:" + m_objPrintInfo.m_strFolk, m_fotSmallFont, m_slbBrush, 400, 140);
			e.Graphics.DrawString("婚否:" + m_objPrintInfo.m_strIsMarried, m_fotSmallFont, m_slbBrush, 600, 140);
			e.Graphics.DrawString("职业:" + m_objPrintInfo.m_strOccupation, m_fotSmallFont, m_slbBrush, 60, 160);
			e.Graphics.DrawString("单位:" + m_objPrintInfo.m_strCompany, m_fotSmallFont, m_slbBrush, 240, 160);
			e.Graphics.DrawString("电话:" + m_objPrintInfo.m_strCompanyPhone, m_fotSmallFont, m_slbBrush, 600, 160);
			e.Graphics.DrawString("住址:" + m_objPrintInfo.m_strAddress, m_fotSmallFont, m_slbBrush, 60, 180);
			e.Graphics.DrawString("电话:" + m_objPrintInfo.m_strAddressPhone, m_fotSmallFont, m_slbBrush, 600, 180);
			// The history-giver comes from the record content, so only the label prints without
			// it.
			if (m_objRecordContent != null)
			{
				e.Graphics.DrawString("病史陈述者:" + m_objRecordContent.m_strREPRESENTOR, m_fotSmallFont, m_slbBrush, 60, 200);
			}
			else
			{
				e.Graphics.DrawString("病史陈述者:", m_fotSmallFont, m_slbBrush, 60, 200);
			}
			e.Graphics.DrawString("身份证号码:" + m_objPrintInfo.m_strIDCard, m_fotSmallFont, m_slbBrush, 440, 200);

			string strDate;
			// The test reads m_dtmInPatientDate and the text shows m_dtmHISInDate.
			// m_mthSetPrintInfo fills both from the same patient field.
			if (m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
			{
				strDate = "入院日期: " + m_objPrintInfo.m_dtmHISInDate.ToString("yyyy年MM月dd日HH时mm分");
			}
			else
			{
				strDate = "入院日期:     年  月  日  时  分";
			}
			e.Graphics.DrawString(strDate, m_fotSmallFont, m_slbBrush, 60, 220);

			if (m_objRecordContent != null)
			{
				// The death time comes only from the record content. With none, a blank date
				// template prints instead.
				strDate = "死亡日期: " + m_objRecordContent.m_dtmDeadTime.ToString("yyyy年MM月dd日HH时mm分");
			}
			else
			{
				strDate = "死亡日期:     年  月  日  时  分";
			}
			e.Graphics.DrawString(strDate, m_fotSmallFont, m_slbBrush, 350, 220);
		}

		/// <summary>
		/// 打印标题信息
		/// </summary>
		private void m_mthPrintTitleInfo(PrintPageEventArgs e)
		{
			// The hospital name comes from global configuration, not from the print-info object.
			e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName));
			e.Graphics.DrawString("入院２４小时内死亡记录", m_fotTitleFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
			// The department label and the department name use the Area_Title and Area positions,
			// (60,100) and (105,100).
			e.Graphics.DrawString("科室：", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Area_Title));
			e.Graphics.DrawString(m_objPrintInfo.m_strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Area));
			e.Graphics.DrawString("床号:", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Bed_Title));
			e.Graphics.DrawString(m_objPrintInfo.m_strBedName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Bed));
			e.Graphics.DrawString("住院号：", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
			// The printed inpatient number is the HIS inpatient ID, not m_strInPatentID.
			e.Graphics.DrawString(m_objPrintInfo.m_strHISInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
		}

		/// <summary>
		/// Resolves an enmItemDefination value to a fixed point. For example, Name_Title gives
		/// (60,120) and Name gives (105,120); values with no case return (400,400).
		/// </summary>
		private class clsPrintPageSettingForRecord
		{
			
			public clsPrintPageSettingForRecord()
			{
			}
			
			public PointF m_getCoordinatePoint(int p_intItemName)
			{
				PointF pntCoordinate;
				switch (p_intItemName)
				{
						//标题
					case (int)enmItemDefination.Page_HjalririaName:// 医院名称
						pntCoordinate = new PointF(330 , 30);
						break;
					case (int)enmItemDefination.Page_Name_Title:// 记录名称
						pntCoordinate = new PointF(280 ,60);
						break;
					case (int)enmItemDefination.Department:
						pntCoordinate = new PointF(40 ,100);
						break;
					case (int)enmItemDefination.Department_Title:
						pntCoordinate = new PointF(120 ,100);
						break;
					case (int)enmItemDefination.Area:
						pntCoordinate = new PointF(105 , 100);
						break;
					case (int)enmItemDefination.Area_Title:
						pntCoordinate = new PointF(60 , 100);
						break;
					case (int)enmItemDefination.Bed:
						pntCoordinate = new PointF(505 , 100);
						break;
					case (int)enmItemDefination.Bed_Title:
						pntCoordinate = new PointF(465 , 100);
						break;
					case (int)enmItemDefination.InPatientID_Title:
						pntCoordinate = new PointF(635 , 100);
						break;
					case (int)enmItemDefination.InPatientID:
						pntCoordinate = new PointF(690 , 100);
						break;

					case (int)enmItemDefination.Name_Title:
						pntCoordinate = new PointF(60 , 120);
						break;
					case (int)enmItemDefination.Name:
						pntCoordinate = new PointF(105 , 120);
						break;
					case (int)enmItemDefination.Sex_Title:
						pntCoordinate = new PointF(195 , 120);
						break;
					case (int)enmItemDefination.Sex:
						pntCoordinate = new PointF(240 , 120);
						break;
					case (int)enmItemDefination.Age_Title:
						pntCoordinate = new PointF(275 , 120);
						break;
					case (int)enmItemDefination.Age:
						pntCoordinate = new PointF(320 , 120);
						break;
					case (int)enmItemDefination.Occupation:
						pntCoordinate = new PointF(380 , 100);
						break;
					case (int)enmItemDefination.Native_Title:
						pntCoordinate = new PointF(405 , 100);
						break;
					case (int)enmItemDefination.Native:
						pntCoordinate = new PointF(480 , 100);
						break;
					case (int)enmItemDefination.Folk_Title:
						pntCoordinate = new PointF(560 , 100);
						break;
					case (int)enmItemDefination.Folk:
						pntCoordinate = new PointF(610 , 100);
						break;
					case (int)enmItemDefination.IsMarried_Title:
						pntCoordinate = new PointF(690 , 100);
						break;
					case (int)enmItemDefination.IsMarried:
						pntCoordinate = new PointF(730 , 100);
						break;

					default:
						pntCoordinate = new PointF(400,400);
						break;
				}
				return pntCoordinate;
			}
		}

		/// <summary>
		/// 打印文本
		/// </summary>
		private class clsPrintLine1 : clsPrintLineBase
		{
			#region 申明打印类
			const int c_intTop1 = 190;
			const int c_intTop2 = 220;
			const int c_intTop3 = 250;
			const int c_intTop4 = 280;
			const int c_intTop5 = 310;
			const int c_intTop6 = 340;
			/// <summary>
			/// The row height: each printed line of a section moves the caller's Y down by this
			/// much.
			/// </summary>
			const int c_intOneRowHeight = 25;

			/// <summary>
			/// Holds one section's text and markup, drawn in black 12pt SimSun, and hands it out
			/// one wrapped line at a time.
			/// </summary>
			private clsPrintRichTextContext m_objDiagnose;
			#endregion
			public clsPrintLine1()
			{
				m_objDiagnose = new clsPrintRichTextContext(Color.Black , new Font("SimSun" , 12));
			}
			#region 申明内部变量
			/// <summary>
			/// The title is drawn only on the first call after construction or m_mthReset.
			/// </summary>
			private bool m_blnIsFirstPrint = true;
			private DateTime dtmFirstPrint;
			private string m_strTitle;
			/// <summary>
			/// Static, so it is shared by every section printer in the process, not just within one
			/// record.
			/// </summary>
			private static int s_intHeightMargin;
			private static int s_intMarginTemp = 0;
			#endregion
			#region 实现base的抽象方法
			/// <summary>
			/// On the first call the method draws the 11pt title at x 40, 5 units below the current
			/// Y, before printing any body line.
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY , Graphics p_objGrp , Font p_fntNormalText)
			{
				if (m_blnIsFirstPrint)
				{
					Font fntTemp = new Font("SimSun" , 11);
					Pen penLine = new Pen(Color.Gray , 0.5f);
					p_objGrp.DrawString(m_strTitle, fntTemp, Brushes.Black, 40, p_intPosY + 5);
					Rectangle rctPrintArea = new Rectangle(40, p_intPosY, 0, 0);
					switch (m_strTitle.Trim())
					{
						case "主诉:":
							{
							
								rctPrintArea.X = 70;
								rctPrintArea.X = rctPrintArea.X + 30;
							
								rctPrintArea.Y = rctPrintArea.Y + c_intOneRowHeight;
	                            rctPrintArea.Width = 780 - rctPrintArea.X - 30;
								// In the first five cases Height becomes -10 minus the shared
								// margin, which is always below 25. For example, starting from 0
								// the margin becomes 10, and the next section raises it to 20.
								// Height then falls back to the row height.
								if ((rctPrintArea.Height = 0 - 10 - s_intHeightMargin) < c_intOneRowHeight)
								{
									if (rctPrintArea.Height < 0)
									{
										s_intHeightMargin = Math.Abs(rctPrintArea.Height);
									}
									rctPrintArea.Height = c_intOneRowHeight;
								}
							}
							break;
						case "入院情况:":
							{
								rctPrintArea.X = rctPrintArea.X + 40;
								rctPrintArea.X = rctPrintArea.X + 50;
							
								rctPrintArea.Y = rctPrintArea.Y + c_intOneRowHeight;
								rctPrintArea.Width = 780 - rctPrintArea.X - 50;
								if ((rctPrintArea.Height = 0 - 10 - s_intHeightMargin) < c_intOneRowHeight)
								{
									if (rctPrintArea.Height < 0)
									{
										s_intHeightMargin = Math.Abs(rctPrintArea.Height);
									}
									rctPrintArea.Height = c_intOneRowHeight;
								}
							}
					
							break;
						case "入院诊断:":
							{
								rctPrintArea.X = rctPrintArea.X + 40;
								rctPrintArea.X = rctPrintArea.X + 50;
							
								rctPrintArea.Y = rctPrintArea.Y + c_intOneRowHeight;
								rctPrintArea.Width = 780 - rctPrintArea.X - 50;
								if ((rctPrintArea.Height = 0 - 10 - s_intHeightMargin) < c_intOneRowHeight)
								{
									if (rctPrintArea.Height < 0)
									{
										s_intHeightMargin = Math.Abs(rctPrintArea.Height);
									}
									rctPrintArea.Height = c_intOneRowHeight;
								}
							}
					
							break;
						case "抢救经过:":
							{
								rctPrintArea.X = rctPrintArea.X + 40;
								rctPrintArea.X = rctPrintArea.X + 50;
							
								rctPrintArea.Y = rctPrintArea.Y + c_intOneRowHeight;
								rctPrintArea.Width = 780 - rctPrintArea.X - 50;
								if ((rctPrintArea.Height = 0 - 10 - s_intHeightMargin) < c_intOneRowHeight)
								{
									if (rctPrintArea.Height < 0)
									{
										s_intHeightMargin = Math.Abs(rctPrintArea.Height);
									}
									rctPrintArea.Height = c_intOneRowHeight;
								}
							}
							break;
						case "死亡原因:":
							{
								rctPrintArea.X = rctPrintArea.X + 40;
								rctPrintArea.X = rctPrintArea.X + 50;
							
								rctPrintArea.Y = rctPrintArea.Y + c_intOneRowHeight;
								rctPrintArea.Width = 780 - rctPrintArea.X - 50;
								if ((rctPrintArea.Height = 0 - 10 - s_intHeightMargin) < c_intOneRowHeight)
								{
									if (rctPrintArea.Height < 0)
									{
										s_intHeightMargin = Math.Abs(rctPrintArea.Height);
									}
									rctPrintArea.Height = c_intOneRowHeight;
								}
							}
							break;
						case "死亡诊断:":
							{
								rctPrintArea.X = rctPrintArea.X + 40;
								rctPrintArea.X = rctPrintArea.X + 50;
							
								rctPrintArea.Y = rctPrintArea.Y + c_intOneRowHeight;
								rctPrintArea.Width = 780 - rctPrintArea.X - 50;
								// For the last section Height starts from 60 minus the shared
								// margin. A margin over 60 makes it negative and sets the margin
								// to its absolute value.
								if ((rctPrintArea.Height = 60 - s_intHeightMargin) < c_intOneRowHeight)
								{
									if (rctPrintArea.Height < 0)
									{
										s_intHeightMargin = Math.Abs(rctPrintArea.Height);
									}
									rctPrintArea.Height = c_intOneRowHeight;
								}
							}
							break;
						default:
							rctPrintArea.X = rctPrintArea.X + 90;
							rctPrintArea.Y = rctPrintArea.Y + 23;
							rctPrintArea.Width = 780 - rctPrintArea.X;

							
							rctPrintArea.Height = c_intOneRowHeight;
							
							break;
					}
					m_blnIsFirstPrint = false;
				}

				// Prints one line of body text. The chief complaint passes 670 and 105 as the
				// first two arguments and every other section passes 640 and 135. Y advances by 25
				// only if a line was printed.
				if (m_objDiagnose.m_BlnHaveNextLine())
				{
					if(m_strTitle.Trim() =="主诉:")
						m_objDiagnose.m_mthPrintLine(670, 105, p_intPosY + 5, p_objGrp);
					else
						m_objDiagnose.m_mthPrintLine(640, 135, p_intPosY + 5, p_objGrp);						
					p_intPosY = p_intPosY + c_intOneRowHeight;
				}
			

				// m_blnHaveMoreLine tells the print context whether this section needs more calls
				// before the next section starts.
				if (m_objDiagnose.m_BlnHaveNextLine())
				{
					m_blnHaveMoreLine = true ;
					return;
				}
				
				m_blnHaveMoreLine = false;
			}

			/// <summary>
			/// Restores the section to its first-call state so the title and the text print again
			/// from the start.
			/// </summary>
			public override void m_mthReset()
			{
				m_blnIsFirstPrint = true;
				m_blnHaveMoreLine = true;
				m_objDiagnose.m_mthRestartPrint();
			}

			/// <summary>
			/// 各项数据
			/// </summary>
			public override object m_ObjPrintLineInfo
			{
				get
				{
					return m_objPrintLineInfo;
				}
				set
				{
					// A null value is ignored. Otherwise it must be an object[] of text, XML,
					// DateTime and title; a different shape throws, and so does a null text, XML
					// or title element.
					if (value != null)
					{
						object[] objTemp = (object[])value;
						m_strTitle = objTemp[3].ToString() ;
						dtmFirstPrint = (DateTime)objTemp[2];
						m_objDiagnose.m_mthSetContextWithAllCorrect(objTemp[0].ToString(),objTemp[1].ToString());
						if (m_objDiagnose.m_ObjModifyUserArr != null)
						{
							for (int i = 0; i < m_objDiagnose.m_ObjModifyUserArr.Length; i++)
							{
								// Text from any modifying user coloured white is switched to
								// black, so it shows on white paper.
								if (m_objDiagnose.m_ObjModifyUserArr[i].m_clrText.ToArgb() == Color.White.ToArgb())
								{
									m_objDiagnose.m_ObjModifyUserArr[i].m_clrText = Color.Black;
								}
							}
						}
					}			
				}
				
			}
			#endregion

		}

		#endregion
	}
}
