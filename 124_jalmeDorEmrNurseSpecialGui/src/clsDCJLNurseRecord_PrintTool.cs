#region 应用命名空间
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Emr.Base.Gui;
#endregion

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    #region 待产记录护理记录单打印类
    /// <summary>
    /// Implements infPrintRecord. The calls this class needs run in this order: m_mthSetPrintInfo
    /// or the object overload of m_mthSetPrintContent, then m_mthInitPrintTool, then
    /// m_mthBeginPrint, m_mthPrintPage once per page while HasMorePages is true, m_mthEndPrint, and
    /// finally m_mthDisposePrintTools.
    /// </summary>
    internal class clsDCJLNurseRecord_PrintTool : infPrintRecord
    {
        #region 成员变量
        //记录正文打印所需结构
        enum enmRecordRectangleInfo
        {
            /// <summary>
            /// Grid geometry in page units: the grid top is at 150, the left edge at 40, the right
            /// edge at 1130 and each row is 30 high, so the 20 row lines run down to 150 + 20 × 30
            /// = 750. That matches the 600-high vertical lines drawn in m_mthPrintRectangleInfo.
            /// </summary>
            TopY = 150,
            LeftX = 40,
            RightX = 1130,
            RowStep = 30,
            /// <summary>
            /// Also drives paging: m_blnCheckPageChange breaks once more than RowLinesNum − 5 = 15
            /// rows are on a page. The first four row steps hold the column header, which leaves 16
            /// data rows between y = 270 and y = 750.
            /// </summary>
            RowLinesNum = 20,

            /// <summary>
            /// Added to every data-row y in m_blnPrintOneRowValueCS, and used as the vertical text
            /// offset of the signer column.
            /// </summary>
            VOffSet = 15,
            ColumnsNum = 20,
            /// <summary>
            /// Each mark is stored as its x position minus 40, and m_mthPrintRectangleInfo adds 40
            /// back. ColumnsMark1 therefore draws at x = 120 and ColumnsMark23 at x = 1060. The x
            /// ranges hard-coded in the header and row drawing (120–150, 150–180 and so on) line up
            /// with these positions, so a changed mark must be changed there too.
            /// </summary>
            ColumnsMark1 = 120 - 40,
            ColumnsMark2 = 150 - 40,
            ColumnsMark3 = 180 - 40,
            ColumnsMark4 = 210 - 40,
            ColumnsMark5 = 240 - 40,
            ColumnsMark6 = 270 - 40,
            ColumnsMark7 = 300 - 40,
            ColumnsMark8 = 330 - 40,
            ColumnsMark9 = 395 - 40,
            ColumnsMark10 = 435 - 40,
            ColumnsMark11 = 475 - 40,
            ColumnsMark12 = 505 - 40,
            ColumnsMark13 = 535 - 40,
            ColumnsMark14 = 565 - 40,
            ColumnsMark15 = 600 - 40,
            ColumnsMark16 = 635 - 40,
            ColumnsMark17 = 670 - 40,
            ColumnsMark18 = 705 - 40,
            ColumnsMark19 = 740 - 40,
            ColumnsMark20 = 775 - 40,
            ColumnsMark21 = 810 - 40,
            /// <summary>
            /// Puts a border at x = 845, between ColumnsMark21 (810) and ColumnsMark22 (880). This
            /// splits the last two of the five custom-heading cells that run from 705 to 880.
            /// </summary>
            ColumnsMark215 = 845 - 40,
            ColumnsMark22 = 880 - 40,
            ColumnsMark23 = 1060 - 40
        }
        //具体内容
        enum enmItemDefination
        {
            /// <summary>
            /// Keys passed to clsPrintPageSettingForRecord.m_getCoordinatePoint. The integer values
            /// serve only as lookup keys, so a new item needs a matching case there to get a
            /// position.
            /// </summary>
            InPatientID_Title = 0,		//住院号title
            InPatientID = 1,			//住院号内容
            InPatientDate_Title = 2,	//入院日期title
            InPatientDate = 3,			//入院日期内容

            Name_Title = 4,				//姓名title
            Name = 5,					//姓名内容
            Sex_Title = 6,				//性别title
            Sex = 7,					//性别内容

            BedNo_Title = 8,			//床号title
            BedNo = 9,					//床号内容
            Dept_Title = 10,			//科别title
            Dept = 11,					//科别内容

            Page_HjalririaName = 12,		//医院名称
            Page_Name_Title = 13,		//表格名称
            Page_Title = 14,			//页 码 title
            Page_Num = 15,				//页 码 num
            Page_Of = 16,				//页 码 of
            Page_Count = 17,			//页 码 count

            Print_Date_Title = 18,		//打印日期title
            Print_Date = 19,			//打印日期内容

            RecordDate = 20,			//日期
            RecordTime = 21,			//时间

            RecordContent = 22,			//病情及治疗护理措施
            RecordSign1 = 23,
            RecordSign2 = 24,
            /// <summary>
            /// RYZD and RYRQ place the two labels that m_mthPrintTitleInfo draws at x = 750 and x =
            /// 900 on the patient line at y = 130.
            /// </summary>
            RYZD = 25,
            RYZDZ = 26,
            RYRQ = 27,
            RYRQZ = 28
        }

        /// <summary>
        /// Set to true by m_mthSetPrintInfo and to false by the object overload of
        /// m_mthSetPrintContent. m_objGetPrintInfo loads lazily only while it is true, and
        /// m_mthEndPrint writes first-print dates back only while it is true.
        /// </summary>
        private bool m_blnIsFromDataSource = true;

        //数据域操作
        private clsRecordsDomain m_objRecordsDomain = null;
        /// <summary>
        /// Holds the patient header fields, the loaded transfer records and the parallel
        /// first-print dates and flags. Every drawing method reads from it, and m_mthBeginPrintSub
        /// dereferences it, so it must be set before any page is drawn.
        /// </summary>
        private clsPrintInfo_OrthopedicsNurseRecord m_objPrintInfo = null;

        #region 判断是否初始化
        /// <summary>
        /// Cleared once data is loaded or supplied. m_mthInitPrintContent leaves it set when it
        /// returns early, so a later m_objGetPrintInfo call tries the load again.
        /// </summary>
        private bool m_blnWantInit = true;
        #endregion
        #region 病程附加参数
        /// <summary>
        /// Headings for the five custom columns. They are seeded by the constructor, replaced in
        /// m_objGetRecordsValueArr by any record VO whose first custom name is non-empty, and
        /// stripped of CR-LF pairs in place when drawn.
        /// </summary>
        private string strCustomName1 = "";
        private string strCustomName2 = "";
        private string strCustomName3 = "";
        private string strCustomName4 = "";
        private string strCustomName5 = "";
        #endregion
        /// <summary>
        /// Read from system setting 3001 in the constructor. The same setting is parsed again as
        /// the merge window in hours in m_objGetRecordsValueArr.
        /// </summary>
        private string m_strCanModifyTime = "";
        private int intCaseRowCount = 0;
        private string[] strCurrentCaseTextArr;
        private string[] strCurrentCaseXmlArr;
        private string[] strCurrentCaseCreateDateArr;
        /// <summary>
        /// The rows of the transfer record being printed, as built by m_objGetRecordsValueArr. Each
        /// row is a 32-slot array that m_blnPrintOneRowValueCS reads by fixed index.
        /// </summary>
        private object[][] objDataArr;
        /// <summary>
        /// Raised by m_strConvertObjectValue when a converted value has m_blnUnderDST set. It is
        /// cleared in m_blnPrintOneRowValueCS just before the special-record slot is converted.
        /// </summary>
        private bool m_bSummaryRow = false;

        /// <summary>
        /// The typed copy of the transfer records produced by the private m_mthSetPrintContent and
        /// published on m_objPrintInfo.m_objPrintDataArr. m_objGetPrintInfo returns null while that
        /// array is null or empty.
        /// </summary>
        private jalmeDor.Emr.ValueObject.clsOrthopedicsNurseRecord_DataInfo[] m_objPrintDataArr;

        //打印工具
        private clsPrintRichTextContext m_objPrintContext;
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;
        /// <summary>
        /// The last non-blank date printed in the date column. When a page starts on a row with no
        /// date, m_blnPrintOneRowValueCS prints this value so the page's first row still shows a
        /// date.
        /// </summary>
        private string strTempDate = string.Empty;
        private int m_intPosY = 280;
        private int intTempDeltaY = 40;
        /// <summary>
        /// The page number drawn at the foot of each page. It starts at 1 and is raised by
        /// m_blnCheckPageChange when it breaks the page.
        /// </summary>
        private int intNowPage = 1;
        /// <summary>
        /// Date and time of the last VO turned into rows. m_objGetRecordsValueArr compares against
        /// it to blank a repeated date or time. m_mthAddDataToGrid restores it on a page break so
        /// that the record rebuilt on the next page gets the same blanks.
        /// </summary>
        private DateTime m_dtmPreRecordDate = new DateTime();
        /// <summary>
        /// Data rows already printed on the current page, from 0 to 16. It sets the next row's y
        /// position and triggers the page break.
        /// </summary>
        private int m_intCurrentPagePrintRow;
        /// <summary>
        /// Index into objDataArr of the next row to print. It is kept across a page break so
        /// printing resumes in the middle of a record, and it is reset to 0 when a record is
        /// finished.
        /// </summary>
        private int m_intCurrentContentRow;
        private int m_intMainCurrentPagePrintRow;
        /// <summary>
        /// Index into m_objPrintInfo.m_objTransDataArr of the record being printed. It advances
        /// only after a record is fully printed, so the next page starts again at the same record.
        /// </summary>
        private int m_intMainCurrentContentRow;


        private bool m_blnBeginPrintNewRecord = true;
        private bool blnBeginPrintNewRecord = true;

        /// <summary>
        /// These drawing objects are created by m_mthInitPrintTool and released by
        /// m_mthDisposePrintTools. Drawing before initialisation dereferences null.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        private Font m_fotTinyFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        /// <summary>
        /// Loop counter in m_mthAddDataToGrid. It starts at m_intCurrentContentRow and moves in
        /// step with it for every printed row.
        /// </summary>
        private int m_intCurrentRecord = 0;

        private int intNowRow = 1;
        //最低一条记录的行数
        private int m_intNowRowInOneRecord = 0;

        //值数组
        private string[][] m_strValueArr = null;

        //页边距设置
        private clsPrintPageSettingForRecord m_objPageSetting;

        /// <summary>
        /// Takes the row index at a page break and is reset to 0 by m_mthEndPrintSub.
        /// </summary>
        private int m_intRowNumberForPrintData = 0;

        /// <summary>
        /// Reset together with m_intRowNumberInTempArr by m_blnPrintOneValueCS after every row that
        /// does not end the page.
        /// </summary>
        private int m_intRowNumberInValueArr = 0;
        private int m_intRowNumberInTempArr = 0;
        #endregion 成员变量

        #region 嵌套类，记录打印页面设置
        /// <summary>
        /// Maps enmItemDefination keys to fixed positions in the title block. Every patient-line
        /// item shares y = 130 and differs only in x.
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// 获取指定内容的坐标
            /// </summary>
            /// <param name="p_intItemName"></param>
            /// <returns></returns>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // Items without a case land at (400,400). That includes Page_HjalririaName's
                // neighbours such as the page number and print date items.
                switch (p_intItemName)
                {
                    // The two title items sit at x = 500, at y = 40 and y = 65. Both are above the
                    // 3-unit rule that m_mthPrintTitleInfo draws at y = 110.
                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF(500, 40);
                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(500, 65);
                    //住院号
                    case (int)enmItemDefination.InPatientID_Title:
                        // Each value is drawn to the right of its title. The offset is 50 for bed,
                        // name, sex and department, and 60 for the inpatient number here.
                        return new PointF(600, 130);
                    case (int)enmItemDefination.InPatientID:
                        return new PointF(660, 130);
                    //姓名
                    case (int)enmItemDefination.Name_Title:
                        return new PointF(190, 130);
                    case (int)enmItemDefination.Name:
                        return new PointF(240, 130);
                    //性别
                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(340, 130);
                    case (int)enmItemDefination.Sex:
                        return new PointF(390, 130);
                    //科室
                    case (int)enmItemDefination.Dept_Title:
                        return new PointF(440, 130);
                    case (int)enmItemDefination.Dept:
                        return new PointF(490, 130);
                    //入院诊断、入院日期
                    case (int)enmItemDefination.RYZD:
                        return new PointF(750, 130);
                    case (int)enmItemDefination.RYZDZ:
                        return new PointF(780, 130);
                    case (int)enmItemDefination.RYRQ:
                        return new PointF(900, 130);
                    case (int)enmItemDefination.RYRQZ:
                        return new PointF(980, 130);
                    //床号
                    case (int)enmItemDefination.BedNo_Title:
                        // Bed number is the leftmost patient item at x = 80, level with the left
                        // end of the title rule.
                        return new PointF(80, 130);
                    case (int)enmItemDefination.BedNo:
                        return new PointF(130, 130);
                    default:
                        return new PointF(400, 400);
                }
            }
        } 
        #endregion

        #region 嵌套类，各列打印长度
        /// <summary>
        /// Holds per-column lengths. An instance is created in m_mthInitPrintTool with every field
        /// at 0.
        /// </summary>
        private class clsPrintLenth_ObsterNurseRecord_CS
        {
            public int m_intPrintLenth_Temperature;
            public int m_intPrintLenth_HeartRate;
            public int m_intPrintLenth_Breath;
            public int m_intPrintLenth_BloodPress;
            public int m_intPrintLenth_SpO2;
            public int m_intPrintLenth_In;
            public int m_intPrintLenth_Out;
            public int m_intPrintLenth_Breast;
            public int m_intPrintLenth_Lactation;
            public int m_intPrintLenth_Cornual;
            public int m_intPrintLenth_Uterotonic;
            public int m_intPrintLenth_WoundBelly;
            public int m_intPrintLenth_WoundPerineum;
            public int m_intPrintLenth_RecordContent;
            public int m_intPrintLenth_Custom;
        }
        #endregion

        #region 其它打印所用变量

        //每页页眉的病人信息
        class clsEveryRecordPageInfo
        {
            /// <summary>
            /// Filled afresh for each page by m_mthPrintTitleInfo from m_objPrintInfo, then drawn
            /// at the coordinates from m_objPageSetting.
            /// </summary>
            public string strPatientName;
            public string strSex;
            public string strAge;
            public string strBedNo;
            public string strAreaName;
            public string strDeptName;
            public string strInPatientID;
            public string inPatientDate;
            public string strPrintDate;
        }

        #endregion
        #region 构造函数
        /// <summary>
        /// Stores the five custom column headings, which m_objGetRecordsValueArr may later replace
        /// from record data. It also reads system setting 3001 for the ID held by
        /// clsGlobalValueTool.m_OblGlobalHjalriria.
        /// </summary>
        public clsDCJLNurseRecord_PrintTool(string p_strCustomName1, string p_strCustomName2, string p_strCustomName3, string p_strCustomName4, string p_strCustomName5)
        {
            this.strCustomName1 = p_strCustomName1;
            this.strCustomName2 = p_strCustomName2;
            this.strCustomName3 = p_strCustomName3;
            this.strCustomName4 = p_strCustomName4;
            this.strCustomName5 = p_strCustomName5;
            this.m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// Leaves the custom headings and m_strCanModifyTime empty. Empty headings draw as nothing
        /// until a record VO supplies names.
        /// </summary>
        public clsDCJLNurseRecord_PrintTool() { }
        #endregion
        #region infPrintRecord接口
        /// <summary>
        /// Copies header fields from the patient. It uses empty strings, and DateTime.MinValue for
        /// the HIS admission date, when the patient is null. A null patient leaves m_strInPatentID
        /// empty, and that later makes loading, write-back and row printing stop early.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            //打印时绑定数据源
            this.m_blnIsFromDataSource = true;

            clsEmrPatient_VO pObjPatient = p_objPatient;

            m_objPrintInfo = new clsPrintInfo_OrthopedicsNurseRecord();
            m_objPrintInfo.m_strInPatentID = (pObjPatient != null) ? pObjPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = (pObjPatient != null) ? pObjPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = (pObjPatient != null) ? pObjPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = (pObjPatient != null) ? pObjPatient.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_strBedName = (pObjPatient != null) ? pObjPatient.m_strCODE_CHR : "";
            m_objPrintInfo.m_strDeptName = (pObjPatient != null) ? pObjPatient.m_strDeptName : "";
            m_objPrintInfo.m_strAreaName = (pObjPatient != null) ? pObjPatient.m_strAreaName : "";
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_StrRegisterId = (pObjPatient != null) ? pObjPatient.m_strREGISTERID_CHR : "";
            m_objPrintInfo.m_strHISInPatientID =(pObjPatient != null) ? pObjPatient.m_strHISInPatientID : "";
            m_objPrintInfo.m_dtmHISInPatientDate =(pObjPatient != null) ? pObjPatient.m_dtmHISInDate : DateTime.MinValue;
        }
        /// <summary>
        /// Loads the patient's records through clsRecordsDomain and converts them for printing. It
        /// returns without clearing m_blnWantInit when the patient has no inpatient ID or when the
        /// load returns zero or less.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Requires m_mthSetPrintInfo first. Otherwise a message is shown and nothing loads.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }

            // Kept in a field because m_mthEndPrint uses this same domain object to write
            // first-print dates for the records loaded here.
            m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.DCJLNurseRecord);
            // Fills the transfer records, first-print dates and first-print flags by ref as
            // parallel arrays. m_mthEndPrint indexes them alike, and the private
            // m_mthSetPrintContent checks that the first two have equal length.
            if (m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0, 
                ref m_objPrintInfo.m_objTransDataArr,
                 ref m_objPrintInfo.m_dtmFirstPrintDateArr, ref m_objPrintInfo.m_blnIsFirstPrintArr) <= 0)
            {
                return;
            }

            // The object overload of m_mthSetPrintContent reads m_objPrintDataArr back from this
            // same print-info type, so the converted array is stored on it here.
            this.m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            m_blnWantInit = false;
        }
        /// <summary>
        /// Switches to caller-supplied data. The print info is taken as given,
        /// m_blnIsFromDataSource becomes false so m_mthEndPrint skips the first-print write-back,
        /// and m_objGetPrintInfo will not load.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_OrthopedicsNurseRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }

            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_OrthopedicsNurseRecord)p_objPrintContent;
            this.m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            m_blnWantInit = false;
        }
        /// <summary>
        /// Returns the print info, loading it first when it comes from the data source and has not
        /// loaded yet. Null means there is nothing to print: either no print info was set or no
        /// converted rows exist.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }

                if (m_blnWantInit)
                {
                    this.m_mthInitPrintContent();
                }
            }

            // Also reached for caller-supplied data. An empty converted array counts as nothing to
            // print.
            if (m_objPrintInfo.m_objPrintDataArr == null || m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }

            return m_objPrintInfo;
        }
        #endregion

        #region 初始化及释放内存方法
        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Creates the fonts, pen, brush, coordinate lookup and rich-text context that every
            // page uses. It must run before the first page and pairs with m_mthDisposePrintTools.
            m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotSmallFont = new Font("SimSun", 12);
            m_fotTinyFont = new Font("SimSun", 9);

            m_GridPen = new Pen(Color.Black, 1);

            m_slbBrush = new SolidBrush(Color.Black);

            m_objPageSetting = new clsPrintPageSettingForRecord();
            m_objPrintContext = new clsPrintRichTextContext(Color.Black, m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();

            // Only these three counters are reset here. The row and record positions are reset by
            // m_mthEndPrintSub, so a job that follows a finished job starts at the first record.
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;

        }

        /// <summary>
        /// 释放内存方法
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Requires m_mthInitPrintTool to have run, because the six objects are disposed
            // without null checks.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        #endregion 初始化及释放内存方法
        #region 打印内容方法
        /// <summary>
        /// 打印内容方法
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // Casts the argument to PrintEventArgs. m_mthBeginPrintSub then loads records if
            // nothing has been loaded yet.
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印页方法
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Draws one complete page through m_mthPrintPageSub. HasMorePages on the argument
            // tells the caller whether to call again.
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// Opens a preview dialog and routes its events to this object. Begin and end go to the
        /// print-job methods, the frame event draws the title, grid and header, and the content
        /// event fills rows, so a page there is drawn by two handlers.
        /// </summary>
        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            frmPrintPreviewDialogPF frmPreview = new frmPrintPreviewDialogPF();
            frmPreview.m_evtBeginPrint += new PrintEventHandler(this.frmPreview_m_evtBeginPrint);
            frmPreview.m_evtEndPrint += new PrintEventHandler(this.frmPreview_m_evtEndPrint);
            frmPreview.m_evtPrintContent += new PrintPageEventHandler(this.frmPreview_m_evtPrintContent);
            frmPreview.m_evtPrintFrame += new PrintPageEventHandler(this.frmPreview_m_evtPrintFrame);
            // ShowDialog blocks until the preview closes. Any printing started from it runs
            // through the four handlers wired above.
            frmPreview.ShowDialog();
        }
        private void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            this.m_mthBeginPrint(e);
        }
        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            this.m_mthEndPrint(e);
        }
        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // m_mthAddDataToGrid sets HasMorePages to true only at a page break, so paging from
            // the preview works the same way as through m_mthPrintPageSub.
            this.m_mthAddDataToGrid(e);
        }
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Same drawing order as m_mthPrintPageSub: title, then grid lines, then column labels.
            // The data rows are drawn by the content handler.
            this.m_mthPrintTitleInfo(e);
            this.m_mthPrintRectangleInfo(e);
            this.m_mthPrintHeaderInfo(e);
        }

        
        
        /// <summary>
        /// 结束打印方法
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Both early returns reset the page, row and record counters first, as the end of
            // this method does.
            if (!m_blnIsFromDataSource)
            {
                // Caller-supplied data skips the first-print write-back entirely.
                this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }

            // Write-back happens only when the job was not cancelled and the load produced flags.
            // The flags, transfer records and first-print dates are parallel arrays indexed alike.
            if (((PrintEventArgs)p_objPrintArg).Cancel == false && m_objPrintInfo.m_blnIsFirstPrintArr != null)
            {
                ArrayList lstRecordInfo = new ArrayList();	//记录序号
                ArrayList lstRecordCreateDate_DateTime = new ArrayList();	//记录时间

                int intFlag1 = -1;

                // Collects m_intFlag and the open date of every record flagged as first-printed,
                // and intFlag1 ends as the last flagged index. Example: flags false, true, true
                // collect records 1 and 2 and pass m_dtmFirstPrintDateArr[2] as the single date
                // for both.
                for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                {
                    if (m_objPrintInfo.m_blnIsFirstPrintArr[i])
                    {
                        lstRecordInfo.Add(m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                        lstRecordCreateDate_DateTime.Add(m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                        intFlag1 = i;
                    }
                }
                // Skipped when no record was flagged, because intFlag1 then stays at −1.
                if (intFlag1 >= 0)
                {
                    // The typed ToArray calls turn the collected lists into int[] and DateTime[]
                    // for the domain call, together with the date taken from the last flagged
                    // record.
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId, (int[])lstRecordInfo.ToArray(typeof(int)), (DateTime[])(lstRecordCreateDate_DateTime.ToArray(typeof(DateTime))), m_objPrintInfo.m_dtmFirstPrintDateArr[intFlag1]);
                }

            }
            this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }


        #endregion 打印内容方法
        #region 内部方法
        /// <summary>
        /// 将传入的值赋给打印所需的数组
        /// </summary>
        /// <param name="?"></param>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            // Converts the loaded transfer records into the typed array that the rest of the class
            // prints from.
            try
            {
                // A missing array or a length mismatch shows a message and leaves
                // m_objPrintDataArr as it was. m_mthInitPrintContent then publishes it as it is.
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }

                // The ArrayList copy lets ToArray produce a clsOrthopedicsNurseRecord_DataInfo[].
                // ToArray throws InvalidCastException if an element is not of that type, and the
                // catch below then leaves the freshly allocated array of nulls in
                // m_objPrintDataArr.
                m_objPrintDataArr = new clsOrthopedicsNurseRecord_DataInfo[p_objTransDataArr.Length];
                ArrayList objArrayList = new ArrayList();
                objArrayList.AddRange(p_objTransDataArr);
                m_objPrintDataArr = (clsOrthopedicsNurseRecord_DataInfo[])objArrayList.ToArray(typeof(clsOrthopedicsNurseRecord_DataInfo));
            }
            catch (Exception e)
            {
                // Conversion errors are written to the console, and the method returns normally.
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Sorts through ArrayList.Sort, which uses the elements' IComparable implementation and
        /// throws InvalidOperationException if they lack one. The sorted copy replaces the caller's
        /// array reference.
        /// </summary>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            ArrayList dataList = new ArrayList(p_objTansDataInfoArr);
            dataList.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])dataList.ToArray(typeof(clsTransDataInfo));
        }
        #endregion

        /// <summary>
        /// 开始打印第一页方法
        /// </summary>
        /// <param name="PrintArg"></param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Loads records at the start of the job when none have been loaded. It needs
            // m_objPrintInfo already set, so m_mthSetPrintInfo or the object overload of
            // m_mthSetPrintContent must come first.
            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                this.m_mthInitPrintContent();
            }
        }

        /// <summary>
        /// 开始打印后续页方法
        /// </summary>
        /// <param name="p_objPrintPageArg"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            try
            {
                // Defaults to no more pages. Only a page break inside m_mthAddDataToGrid turns
                // this back to true.
                p_objPrintPageArg.HasMorePages = false;

                // The title, grid lines and column header are redrawn on every page, and the data
                // rows are drawn last.
                this.m_mthPrintTitleInfo(p_objPrintPageArg);

                this.m_mthPrintRectangleInfo(p_objPrintPageArg);

                this.m_mthPrintHeaderInfo(p_objPrintPageArg);

                this.m_mthAddDataToGrid(p_objPrintPageArg);
            }
            catch (Exception ex)
            {
                // An exception ends the page with a message box showing the stack trace.
                // HasMorePages keeps whatever value it had at that point.
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 结束打印方法
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Returns every page, row and record position to the start, so the next job prints
            // from the first record on page 1.
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
            this.m_intRowNumberForPrintData = 0;
            m_intCurrentContentRow = 0;
            m_intMainCurrentContentRow = 0;
            this.m_intCurrentPagePrintRow = 0;
            this.m_intPosY = 370;
        }

        #region 打印第一页时需要用到的方法

        /// <summary>
        /// 打印页眉信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Builds the header values from m_objPrintInfo and draws the title, a thick rule and
            // the patient line. It runs on every page.
            clsEveryRecordPageInfo objTitleInfo = new clsEveryRecordPageInfo();
            objTitleInfo.strAge = m_objPrintInfo.m_strAge;
            objTitleInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            objTitleInfo.strBedNo = m_objPrintInfo.m_strBedName;
            objTitleInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            objTitleInfo.strSex = m_objPrintInfo.m_strSex;
            objTitleInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            // The printed inpatient number is the HIS one. m_strInPatentID is only tested for
            // being empty, here and in the load, write-back and row methods.
            objTitleInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;

            objTitleInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            // The print date stays empty when the patient has no inpatient ID.
            objTitleInfo.strPrintDate = (m_objPrintInfo.m_strInPatentID != "") ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";

            // The title text goes at (500, 65) from Page_Name_Title. The rule follows it: 3 units
            // wide, from x = 80 to x = 1080 at y = 110, which is 20 units above the patient line.
            e.Graphics.DrawString("护 理 记 录 单（待产记录）", new Font("黑体", 18f), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            e.Graphics.DrawLine(new Pen(Color.Black, 3), 80, 110, 1080, 110);

            // Each label is drawn together with its run of underscores. The value is then drawn
            // separately at its own coordinate from m_objPageSetting.
            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(objTitleInfo.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));

            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(objTitleInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));

            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(objTitleInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));

            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(objTitleInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));

            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(objTitleInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));

            e.Graphics.DrawString("入院诊断:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.RYZD));
            e.Graphics.DrawString("入院日期:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.RYRQ));
        }

        /// <summary>
        /// 在指定区域绘制子字符串
        /// </summary>
        /// <param name="p_fotNormalFont">正常显示字体</param>
        /// <param name="p_fotSmallFont">小号显示字体</param>
        /// <param name="p_intLimitLenth">原字符串上限,超过此长度显示小号字体</param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="x1">x</param>
        /// <param name="y1">y</param>
        /// <param name="xOff">显示位置微调</param>
        /// <param name="yOff">显示位置微调</param>
        /// <param name="str">子字符串</param>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // Strings longer than iLimitLenth + 1 use the small font at y + 1. A string exactly
            // one over the limit uses the small font at y + yOff, and anything else uses the
            // normal font at y + yOff. Example: with a limit of 6 and yOff 15 on a row at y = 263,
            // eight characters draw at 264 and seven or fewer at 278.
            RectangleF rtfmSmall = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rtfm = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            // Text is centred horizontally in the cell. LineLimit lays out only lines that fit
            // whole in the 30-high rectangle, so wrapped text that would spill below the row is
            // not drawn.
            StringFormat strFormatString = new StringFormat();
            strFormatString.Alignment = StringAlignment.Center;
            strFormatString.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rtfmSmall, strFormatString);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rtfm, strFormatString);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rtfm, strFormatString);
            }
        }

        /// <summary>
        /// Same centred, whole-lines-only layout with a single font and no length test.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF rtfm = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat strFormatString = new StringFormat();
            strFormatString.Alignment = StringAlignment.Center;
            strFormatString.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rtfm, strFormatString);
        }

        /// <summary>
        /// Wraps a value in DST XML tagged with the modifying user's ID and name, with black text
        /// on a white background. m_objGetRecordsValueArr uses it for values that the next VO of
        /// the same record changes.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }
        /// <summary>
        /// Header-label variant. Text longer than iLimitLenth + 1 uses fotNormal at y + 1, and
        /// anything shorter uses m_fotSmallFont at y + yOff. With the limit of 0 that callers pass,
        /// single-character labels such as T or P take the second path and longer ones the first.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            // Callers pass y1 equal to y, so both rectangles have zero height. Each label's
            // placement comes from its top y and the centring across x to x1.
            RectangleF rtfmSmall = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rtfm = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat strFormatString = new StringFormat();
            strFormatString.Alignment = StringAlignment.Center;
            strFormatString.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, fotNormal, Brushes.Black, rtfmSmall, strFormatString);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rtfm, strFormatString);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rtfm, strFormatString);
            }
        }
        /// <summary>
        /// 打印表格头
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            // The date label sits in the top-left and the time label in the bottom-right of the
            // corner cell. That cell is split by the diagonal that m_mthPrintRectangleInfo draws
            // from (120, 150) to (40, 270).
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);
            m_mthDrawMultiString(m_fotSmallFont,m_fotSmallFont, 0, 120, 157, 150, 157, 0, 0, "T", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 190, 150, 190, 0, 0, "℃", e.Graphics);
            // Labels are centred across a span of column borders. R spans 150 to 240, so its
            // centre at 195 falls in the middle of the 180–210 column. The upper band uses y = 157
            // and the unit row below the split line at 180 uses y = 190.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 157, 240, 157, 0, 0, "R", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 157, 180, 157, 0, 0, "P", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 190, 180, 190, 0, 0, "次/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 190, 210, 190, 0, 0, "次/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 210, 190, 240, 190, 0, 0, "次/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 210, 157, 240, 157, 0, 0, "BP", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 240, 190, 270, 190, 0, 0, "次/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 240, 157, 270, 157, 0, 0, "SPO2", e.Graphics);
            // The block from x = 270 to 475 has three header levels: group names at y = 157 above
            // the line at 180, sub-groups at 190 above the partial line at 220, and leaf labels at
            // 230. This matches ColumnsMark8 and ColumnsMark10 starting at y = 220 in
            // m_mthPrintRectangleInfo.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 280, 157, 395, 157, 0, 0, "宫缩", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 270, 190, 395, 190, 0, 0, "有", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 395, 190, 475, 190, 0, 0, "宫颈", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 270, 230, 300, 230, 0, 0, "无", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 300, 230, 330, 230, 0, 0, "强度", e.Graphics);
            // The one label with its own smaller font: a 9-point face passed as fotNormal. The
            // Graphics overload uses it because the text is longer than one character.
            m_mthDrawMultiString(new Font("SimSun", 9), new Font("SimSun", 9), 0, 330, 230, 395, 230, 0, 0, "持续/间歇(s/min)", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 395, 230, 435, 230, 0, 0, "扩张", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 435, 230, 475, 230, 0, 0, "评分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 475, 157, 505, 157, 0, 0, "先露高低", e.Graphics);
            // These labels put a newline after each character, stacking the text down the narrow
            // 30-wide columns.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 505, 175, 535, 175, 0, 0, "胎\n心\n次\n/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 535, 175, 565, 175, 0, 0, "胎\n膜", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 565, 175, 600, 175, 0, 0, "羊\n水\n性\n状", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 600, 175, 635, 175, 0, 0, "胎\n方\n位", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 635, 157, 670, 157, 0, 0, "检查方式", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 670, 157, 705, 157, 0, 0, "胎动次\n/h", e.Graphics);

            // Headings for the special-record column (880–1060) and the signer column (1060–1130).
            // The five custom headings between 705 and 880 are drawn per row by
            // m_blnPrintOneRowValueCS.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 880, 205, 1060, 205, 0, 0, "特殊情况记录", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 190, 1130, 190, 0, 0, "护士\n签名", e.Graphics);
        }
        /// <summary>
        /// 打印矩形表格区域
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            //列标记相对于左边界的偏移
            const int intColumnOffsetX = 40;
            for (int i = 0; i <= (int)enmRecordRectangleInfo.RowLinesNum; i++)
            {
                if (i != 1 && i != 2)
                {
                    e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, (int)enmRecordRectangleInfo.RightX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                }
                else if (i == 1)
                {
                    // Corner diagonal from the top-right (120, 150) to the bottom-left (40, 270)
                    // of the date/time cell, four row steps tall.
                    e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark1 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (3 + i));
                    // Partial lines at y = 180 under the upper header band, from x = 120 to 240
                    // and from x = 270 to 395. This leaves the other header cells merged
                    // vertically.
                    e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark1 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, (int)enmRecordRectangleInfo.ColumnsMark5 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                    e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark6 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, (int)enmRecordRectangleInfo.ColumnsMark9 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                }
                else if (i == 2)
                {
                    e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark7 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i + 10, (int)enmRecordRectangleInfo.ColumnsMark11 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i + 10);
                    i++;
                }
            }
            // 600 = RowLinesNum × RowStep, so the vertical lines end exactly on the last row line
            // at y = 750.
            int intRectangleBottomY = 600;
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark1 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark1 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark2 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark2 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark3 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark3 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark4 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark4 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark5 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark5 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark6 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark6 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            // Starts one row down at y = 180, so the group heading above stays one merged cell
            // across this border.
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark7 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep, (int)enmRecordRectangleInfo.ColumnsMark7 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            // ColumnsMark8 and ColumnsMark10 start at y = 220, below the partial line, so only the
            // lowest header band is split at these borders.
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark8 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * 2 + 10, (int)enmRecordRectangleInfo.ColumnsMark8 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark9 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark9 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark10 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * 2 + 10, (int)enmRecordRectangleInfo.ColumnsMark10 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark11 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark11 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark12 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark12 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark13 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark13 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark14 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark14 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark15 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark15 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark16 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark16 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark17 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark17 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark18 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark18 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark19 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark19 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark20 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark20 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark21 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark21 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark215 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark215 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark22 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark22 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);

            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark23 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.ColumnsMark23 + intColumnOffsetX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.RightX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.RightX, (int)enmRecordRectangleInfo.TopY + intRectangleBottomY);
        }
        #endregion

        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            intNowRow = 1;
            const int intPageNumRectangleBottomY = 760;
            // The page number is drawn before the empty-patient check, so even a page without rows
            // is numbered. 760 + 10 puts it just below the grid bottom at 750.
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940, intPageNumRectangleBottomY + 10);

            // No inpatient ID means nothing was loaded. The page then ends with only the frame and
            // the page number.
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }

            // Resumes at the record saved in m_intMainCurrentContentRow. The loop index and that
            // field advance together, so each holds the current record.
            m_intCurrentRecord = 0;
            for (int i = m_intMainCurrentContentRow; i < m_objPrintInfo.m_objTransDataArr.Length; i++)
            {
                clsOrthopedicsNurseRecord_DataInfo tmpDataInfo = new clsOrthopedicsNurseRecord_DataInfo();
                tmpDataInfo = (clsOrthopedicsNurseRecord_DataInfo)m_objPrintInfo.m_objTransDataArr[i];
                // Saved before m_objGetRecordsValueArr moves m_dtmPreRecordDate, so a page break
                // can put it back.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                // Rows are rebuilt from the record on every page that reaches it, including the
                // record resumed after a break.
                objDataArr = m_objGetRecordsValueArr(tmpDataInfo);
                if (objDataArr != null)
                {
                    // Starts at the row where the previous page broke off, or at 0 for a fresh
                    // record.
                    m_intCurrentRecord = m_intCurrentContentRow;
                    while (m_intCurrentRecord < objDataArr.Length)
                    {
                        // Each call prints one row, or returns Cancel without printing when the
                        // page is already full.
                        enmReturnValue result = this.m_blnPrintOneValueCS(e, m_intPosY);
                        if (result == enmReturnValue.Fail)
                        {
                            e.HasMorePages = false;
                        }
                        // Page full: the unprinted row and its record stay current.
                        // m_dtmPreRecordDate goes back to its value before the rebuild so the next
                        // page gets the same date and time blanks, and HasMorePages asks the
                        // caller for another page.
                        if (result == enmReturnValue.Cancel)
                        {
                            this.m_intRowNumberForPrintData = m_intCurrentRecord;
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            this.m_intPosY = 280;
                            e.HasMorePages = true;
                            return;
                        }

                        
                        // HasMorePages is false after each printed row, so it stays false unless a
                        // later row hits a page break.
                        if (result == enmReturnValue.Success)
                        {
                            e.HasMorePages = false;
                            blnBeginPrintNewRecord = true;
                        }

                         m_intCurrentRecord++;
                    }
                    // The record is finished, so the next record starts from its first row.
                    m_intCurrentContentRow = 0;


                }
                // Also advances for records whose rows came back null. Such a record is simply
                // skipped.
                m_intMainCurrentContentRow = m_intMainCurrentContentRow + 1;
            }


        }

        /// <summary>
        /// 打印一行记录,返回本行的打印结果
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_intBottomY"></param>
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            // Prints one row. Unless the page broke, it then clears the value-array and temp-array
            // row positions.
            enmReturnValue strValueLeft;
            strValueLeft = m_blnPrintOneRowValueCS(e);
            if (strValueLeft != enmReturnValue.Cancel)
            {
                this.m_intRowNumberInValueArr = 0;
                this.m_intRowNumberInTempArr = 0;
            }
            return strValueLeft;
        }

        /// <summary>
        /// Turns a row slot into text. Null gives an empty string, and a clsDSTRichTextBoxValue
        /// gives its text, or an empty string if that is null, while raising m_bSummaryRow when
        /// m_blnUnderDST is set. Any other object gives its ToString().
        /// </summary>
        private string m_strConvertObjectValue(object obj)
        {
            string strReturnValue = "";
            if (obj == null)
            {
                strReturnValue = "";
            }
            else
            {
                string strType = obj.GetType().Name;
                if (strType == "clsDSTRichTextBoxValue")
                {
                    clsDSTRichTextBoxValue objValue = (clsDSTRichTextBoxValue)obj;
                    if (objValue.m_blnUnderDST)
                    {
                        m_bSummaryRow = true; //此行为摘要行
                    }
                    strReturnValue = (objValue.m_strText != null) ? objValue.m_strText : "";
                }
                else
                {
                    strReturnValue = obj.ToString();
                }
            }
            return strReturnValue;

        }

        #region 自动换页方法
        /// <summary>
        /// Breaks the page once 16 rows are on it, meaning the counter is above 20 − 5 = 15. It
        /// resets the row count and raises the page number before returning true, so the caller
        /// must not print the row. Example: rows 0 to 15 print, and the 17th call returns true.
        /// </summary>
        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            if (this.m_intCurrentPagePrintRow > (int)enmRecordRectangleInfo.RowLinesNum - 5)
            {
                this.m_intCurrentPagePrintRow = 0;
                intNowPage++;
                return true;
            }
            else
            {
                return false;
            }

        }
        #endregion

        #region 从声明到打印一行文字的方法
        /// <summary>
        /// Prints row m_intCurrentContentRow of objDataArr on grid line m_intCurrentPagePrintRow,
        /// reading slots 4 to 31 and placing each by hard-coded x ranges. It returns Cancel before
        /// drawing when the page is full, and Success after advancing both counters.
        /// </summary>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
       
            string strValue;

            // The check comes first so nothing is drawn on a full page. The counters are raised
            // only after a successful row.
            if (this.m_blnCheckPageChange(e))
            {
                return enmReturnValue.Cancel;
            }

            // The custom headings are redrawn with every row, at y = 190 in the 35-wide cells from
            // 705 to 880. The CR-LF pairs are removed from the fields themselves.
            strCustomName1 = strCustomName1.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 705, 190, 740, 190, 0, 0, strCustomName1, e.Graphics);
            strCustomName2 = strCustomName2.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 740, 190, 775, 190, 0, 0, strCustomName2, e.Graphics);
            strCustomName3 = strCustomName3.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 775, 190, 810, 190, 0, 0, strCustomName3, e.Graphics);
            strCustomName4 = strCustomName4.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 810, 190, 845, 190, 0, 0, strCustomName4, e.Graphics);
            strCustomName5 = strCustomName5.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 845, 190, 880, 190, 0, 0, strCustomName5, e.Graphics);

            int x = 40;
            int x1 = 0;
            // Row top is y = 150 + (row + 3) × 30 + 15 + 8, so row 0 gives 263 and y1 = 293.
            // Adding yOff 15 puts row 0's text at 278, just below the header's bottom line at 270.
            // Each later row is 30 further down.
            int y = (int)enmRecordRectangleInfo.TopY + ((int)m_intCurrentPagePrintRow + 3) * (int)enmRecordRectangleInfo.RowStep + (int)enmRecordRectangleInfo.VOffSet + 8;
            int y1 = (int)enmRecordRectangleInfo.TopY + ((int)m_intCurrentPagePrintRow + 4) * (int)enmRecordRectangleInfo.RowStep + (int)enmRecordRectangleInfo.VOffSet + 8;
       
            int xOff = 1;
            int yOff = 15;

            int intCurrentColum = 4;
            // Slot 4 is the date string. It is drawn in the tiny font at (46, y + 10) and
            // remembered in strTempDate.
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                e.Graphics.DrawString(strValue, m_fotTinyFont, Brushes.Black, x + 6, y+10);
                strTempDate = strValue;
            }
            // A page whose first row has no date repeats the last date seen, so each page opens
            // with a date.
            if(strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && strValue.Trim().Length == 0)
            {
                e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, x + 6, y + 10);
            }

            intCurrentColum = 5;
            // Slot 5 is the time, placed further right and lower than the date at (60, y + 25).
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                e.Graphics.DrawString(strValue, m_fotTinyFont, Brushes.Black, x + 20, y + 25);
            }
            // Slots 6 to 13 go into the columns from 120–150 through 330–395. The tiny font is
            // passed in both roles, so the limit of 6 only chooses between y + 1 for strings over
            // 7 characters and y + yOff otherwise.
            x = 120;
            x1 = 150;
            xOff = 10;
            intCurrentColum = 6;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
                
            }
            x = 150;
            x1 = 180;
            xOff = 10;
            intCurrentColum = 7;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 180;
            x1 = 210;
            xOff = 10;
            intCurrentColum = 8;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 210;
            x1 = 240;
            xOff = 10;
            intCurrentColum = 9;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 240;
            x1 = 270;
            xOff = 10;
            intCurrentColum = 10;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }

            x = 270;
            x1 = 300;
            xOff = 10;
            intCurrentColum = 11;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 300;
            x1 = 330;
            xOff = 10;
            intCurrentColum = 12;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 330;
            x1 = 395;
            xOff = 10;
            intCurrentColum = 13;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 395;
            x1 = 435;
            intCurrentColum = 14;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            // Slot 14 may hold two parts separated by '/'. The first part draws in a box from x =
            // 380 at y + 9 (y + 4 plus yOff − 10) and the second from x = 402 at y + 23, with a
            // limit of 4. Without a slash the whole value draws from x = 390 at y + 9. This slot
            // is tested against "" rather than after Trim, so a whitespace-only value is drawn
            // too.
            if (strValue != "")
            {
                String[] strTime = strValue.Split('/');
                if (strTime.Length > 1)
                {
                    this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, x-15, y+4, x1, y1 + 4, xOff - 5, yOff - 10, strTime[0], e);
                    this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, x + 7, y + 4, x1, y1+4, xOff + 5, yOff + 4, strTime[1], e);
                }
                else
                {
                    this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x -5, y+4, x1, y1+4, xOff - 5, yOff - 10, strTime[0], e);
                }
                
            }
           
            // Slots 15 to 24 continue across the columns from 435 to 775 with the same font and
            // limit rules.
            x = 435;
            x1 = 475;
            xOff = 10;
            intCurrentColum = 15;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 475;
            x1 = 505;
            xOff = 10;
            intCurrentColum = 16;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 505;
            x1 = 535;
            xOff = 10;
            intCurrentColum = 17;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 535;
            x1 = 565;
            
            intCurrentColum = 18;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 565;
            x1 = 600;
            intCurrentColum = 19;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 600;
            x1 = 635;
            
            intCurrentColum = 20;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }

            x = 635;
            x1 = 670;
            
            intCurrentColum = 21;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 670;
            x1 = 705;
            
            intCurrentColum = 22;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 705;
            x1 = 740;
           
            intCurrentColum = 23;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 740;
            x1 = 775;
            
            intCurrentColum = 24;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            // Slots 25 to 29 carry the five custom values, drawn from x = 705 in 35-wide cells up
            // to 880.
            x = 705;
            x1 = 740;
            
            intCurrentColum = 25;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 740;
            x1 = 775;
            
            intCurrentColum = 26;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 775;
            x1 = 810;
            
            intCurrentColum = 27;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 810;
            x1 = 845;
            
            intCurrentColum = 28;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }
            x = 845;
            x1 = 880;   
           
            intCurrentColum = 29;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strValue, e);
            }

            // Cleared before slot 30 is converted, so after this row the flag reflects only that
            // slot's value.
            m_bSummaryRow = false;
            x = 880;
            x1 = 1060;
          
            // Slot 30 is this row's special-record text. It is printed through
            // clsPrintRichTextContext with the XML from m_strGetXml, and the 180 passed to
            // m_mthPrintLine equals the width of the 880–1060 column.
            intCurrentColum = 30;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            string strXml = m_strGetXml(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            clsPrintRichTextContext objRichTextContext = new clsPrintRichTextContext(Color.Black, new Font(string.Empty, 10));
            objRichTextContext.m_mthSetContextWithAllCorrect(strValue, strXml);
            if (strValue.Trim().Length != 0)
            {
                objRichTextContext.m_mthPrintLine(180, x, y + yOff, e.Graphics);
            }


            x = 1060;
            x1 = 1170;
            yOff = (int)enmRecordRectangleInfo.VOffSet;
            
            // Slot 31 is the signer name. More than 5 characters splits it into the first 5 at y +
            // 5 and the rest at y + 25; otherwise it prints as one line at y + 15. Example: a
            // 7-character name prints 5 characters, then 2 below.
            intCurrentColum = 31;
            strValue = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intCurrentColum]);
            if (strValue.Trim().Length != 0)
            {
                if (strValue.Length > 5)
                {
                    e.Graphics.DrawString(strValue.Substring(0, 5), m_fotTinyFont, m_slbBrush, x, y + 5);
                    e.Graphics.DrawString(strValue.Substring(5), m_fotTinyFont, m_slbBrush, x, y + 25);
                }
                else
                {
                    e.Graphics.DrawString(strValue, m_fotTinyFont, m_slbBrush, x, y + yOff);
                }
            }

            // Both counters advance only here, after a row is fully drawn.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;
            return enmReturnValue.Success;
        }

        
        #endregion 从声明到打印一行病程内容的方法

        /// <summary>
        /// The VO being turned into rows. It is kept in a field and read again after the VO loop in
        /// m_objGetRecordsValueArr.
        /// </summary>
        private clsOrthopedicsNurseRecord_VO objCurrent;
        /// <summary>
        /// Counts rows added for the current VO so that only the first one receives the signer name
        /// in slot 31. It is reset to 0 after each VO.
        /// </summary>
        private int sign;
        /// <summary>
        /// 从数据源中取值并转化为二维数据,每行对应一条记录
        /// </summary>
        /// <returns>二维数组</returns>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Builds print rows for one transfer record. It first splits each VO's special text
            // into chunks, then walks the VOs, skipping any VO followed within the merge window by
            // a matching VO. Each kept VO gives a first row with date, time, values and signer,
            // plus one further row per extra text chunk. Errors show a message box and return
            // null, which m_mthAddDataToGrid treats as a record with no rows.
            try
            {
                ArrayList lstAll = new ArrayList();
                ArrayList lstRecord = new ArrayList();
                int intRowCount = 0;
                bool mark5 = false;
                bool blnRecordAdded = false;

                clsOrthopedicsNurseRecord_DataInfo tmpInfo = new clsOrthopedicsNurseRecord_DataInfo();
                tmpInfo = (clsOrthopedicsNurseRecord_DataInfo)p_objTransDataInfo;
                // Null is returned only when both arrays are missing. With only m_objDetailArr
                // present, the result is an empty array.
                if (tmpInfo.m_objRecordArr == null && tmpInfo.m_objDetailArr == null)
                {
                    return null;
                }

                //记录列表
                if (tmpInfo.m_objRecordArr != null)
                {
                    string strSp_Right = "";
                    string strSp_Xml = "";
                    string[] strCaseTextArr = null;
                    string[] strCaseXmlArr = null;
                    //过长的文本记录
                    for (int i = 0; i < tmpInfo.m_objRecordArr.Length; i++)
                    {
                        // Adds one lstRecord entry per VO, in VO order: the special text and its
                        // XML split into chunks with a limit of 28, plus the chunk count.
                        // intRowCount later indexes this list in step with the VO index.
                        clsOrthopedicsNurseRecord_VO tmpVO = tmpInfo.m_objRecordArr[i];
                        object[] objRow = new object[3];
                        strSp_Right = tmpVO.m_strSPECIAL_RIGHT;
                        strSp_Xml = tmpVO.m_strSPECIAL_XML;
                        // A VO with a non-empty first custom name replaces all five headings, so
                        // the last such VO in the record decides them.
                        if (tmpVO.m_strCUSTOM1_NAME != "")
                        {
                            this.strCustomName1 = tmpVO.m_strCUSTOM1_NAME;
                            this.strCustomName2 = tmpVO.m_strCUSTOM2_NAME;
                            this.strCustomName3 = tmpVO.m_strCUSTOM3_NAME;
                            this.strCustomName4 = tmpVO.m_strCUSTOM4_NAME;
                            this.strCustomName5 = tmpVO.m_strCUSTOM5_NAME;
                        }
                        ctlRichTextBox.m_mthSplitXmlByBytes(strSp_Right, strSp_Xml, 28, out strCaseTextArr, out strCaseXmlArr);
                        objRow[0] = strCaseTextArr;
                        objRow[1] = strCaseXmlArr;
                        objRow[2] = strCaseTextArr.Length;
                        lstRecord.Add(objRow);
                    }
                }
                int intRowCountOfGeneral = 0;

                if (tmpInfo.m_objRecordArr != null)
                {
                    intRowCountOfGeneral = tmpInfo.m_objRecordArr.Length;
                }
                int intDetailBeginLine = 0;
                int intSplitMark = 0;
                try
                {
                    // The merge window in hours comes from system setting 3001. A missing or
                    // non-numeric value makes the parse throw, and the window falls back to 6.
                    intSplitMark = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intSplitMark = 6;
                }
                for (int i = 0; i < intRowCountOfGeneral; i++)
                {
                    blnRecordAdded = false;
                    // A fresh 32-slot row for each VO. Slots 0–5 hold dates, type and date/time
                    // text, slots 6–29 the observed values, slot 30 the special text and slot 31
                    // the signer.
                    object[] objAll = new object[32];
                    objCurrent = tmpInfo.m_objRecordArr[i];

                    // For the last VO, objNext is a new, empty VO rather than null, so the
                    // comparisons below run against its default field values.
                    clsOrthopedicsNurseRecord_VO objNext = new clsOrthopedicsNurseRecord_VO();
                    if (i < intRowCountOfGeneral - 1)
                    {
                        objNext = tmpInfo.m_objRecordArr[i + 1];
                    }
                    clsOrthopedicsNurseRecord_VO objPrevious = null;
                    if (i > 0)
                    {
                        objPrevious = tmpInfo.m_objRecordArr[i - 1];
                    }

                    //非最后一行就执行合并单元格判断
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        // Merge rule: a VO is skipped when the next one has the same create and
                        // open dates, was modified by this VO's creator, and was modified less
                        // than the window later, counted in whole hours. Example with a window of
                        // 6: a gap of 5.98 hours truncates to 5 and merges, while 6.0 hours does
                        // not. A negative gap also merges.
                        TimeSpan ts;
                        ts = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)ts.TotalHours < intSplitMark)
                        {
                            // mark5 stays set for the rest of this record once any VO merges,
                            // which turns off the red marking below for every later VO.
                            mark5 = true;
                            // The skipped VO still uses up its lstRecord entry, which keeps
                            // intRowCount equal to i.
                            intRowCount++;
                            continue;
                        }
                    }

                    // A VO without a create date gets no dates, type, creator or date/time text.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        objAll[0] = objCurrent.m_dtmRecordDate;
                        objAll[1] = (int)enmRecordsType.DCJLNurseRecord;
                        objAll[2] = objCurrent.m_dtmOpenDate;
                        objAll[3] = objCurrent.m_dtmModifyDate;
                        // Slot 30 starts as the creator's user ID and is overwritten with the
                        // first text chunk when the VO has one.
                        objAll[30] = objCurrent.m_strCreateUserID;

                        // Date text is set only when the calendar day differs from the previous
                        // VO's, and time text whenever the full timestamp differs. Example: two
                        // VOs on the same day at different times print the date once and both
                        // times.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            objAll[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objAll[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }
                     bool blnErrMark = false;
                    string strRecordValue;
                    string strXml;


                    strRecordValue = objCurrent.m_strCONSCIOUS_RIGHT;
                    strXml = "<root />";
                    // Each value slot follows one pattern. The XML defaults to an empty root. It
                    // becomes DST XML with this VO's value and modifier when the next VO shares
                    // its create and open dates but holds a different value. The text turns red
                    // when the previous VO shares them but had this field empty, unless a merge
                    // has happened.
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strCONSCIOUS_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue1 = new clsDSTRichTextBoxValue();
                    ctlValue1.m_strText = strRecordValue;
                    ctlValue1.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue1.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    // Slots 6 to 29 take the values in this fixed field order, and
                    // m_blnPrintOneRowValueCS reads them back by the same indexes.
                    objAll[6] = ctlValue1;

                    strRecordValue = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER1_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue2 = new clsDSTRichTextBoxValue();
                    ctlValue2.m_strText = strRecordValue;
                    ctlValue2.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue2.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[7] = ctlValue2;

                    strRecordValue = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER2_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue3 = new clsDSTRichTextBoxValue();
                    ctlValue3.m_strText = strRecordValue;
                    ctlValue3.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue3.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[8] = ctlValue3;

                    strRecordValue = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT1_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue4 = new clsDSTRichTextBoxValue();
                    ctlValue4.m_strText = strRecordValue;
                    ctlValue4.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue4.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[9] = ctlValue4;

                    strRecordValue = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT2_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue5 = new clsDSTRichTextBoxValue();
                    ctlValue5.m_strText = strRecordValue;
                    ctlValue5.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue5.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[10] = ctlValue5;

                    strRecordValue = objCurrent.m_strTEMPERATURE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strTEMPERATURE_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue6 = new clsDSTRichTextBoxValue();
                    ctlValue6.m_strText = strRecordValue;
                    ctlValue6.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue6.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[11] = ctlValue6;

                    strRecordValue = objCurrent.m_strPULSE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strPULSE_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue7 = new clsDSTRichTextBoxValue();
                    ctlValue7.m_strText = strRecordValue;
                    ctlValue7.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue7.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[12] = ctlValue7;

                    strRecordValue = objCurrent.m_strBREATHING_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strBREATHING_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue8 = new clsDSTRichTextBoxValue();
                    ctlValue8.m_strText = strRecordValue;
                    ctlValue8.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue8.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[13] = ctlValue8;

                    strRecordValue = objCurrent.m_strBLOODPRESS_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strBLOODPRESS_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue9 = new clsDSTRichTextBoxValue();
                    ctlValue9.m_strText = strRecordValue;
                    ctlValue9.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue9.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[14] = ctlValue9;

                    strRecordValue = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strBLOODOXYGEN_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue10 = new clsDSTRichTextBoxValue();
                    ctlValue10.m_strText = strRecordValue;
                    ctlValue10.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue10.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[15] = ctlValue10;

                    strRecordValue = objCurrent.m_strPAIN_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPAIN_RIGHT != objCurrent.m_strPAIN_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strPAIN_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue11 = new clsDSTRichTextBoxValue();
                    ctlValue11.m_strText = strRecordValue;
                    ctlValue11.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue11.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[16] = ctlValue11;

                    strRecordValue = objCurrent.m_strWOUNDDRESS_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strWOUNDDRESS_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue12 = new clsDSTRichTextBoxValue();
                    ctlValue12.m_strText = strRecordValue;
                    ctlValue12.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue12.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[17] = ctlValue12;

                    strRecordValue = objCurrent.m_strLIMBCOLOR_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strLIMBCOLOR_RIGHT != objCurrent.m_strLIMBCOLOR_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strLIMBCOLOR_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strLIMBCOLOR_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue13 = new clsDSTRichTextBoxValue();
                    ctlValue13.m_strText = strRecordValue;
                    ctlValue13.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue13.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[18] = ctlValue13;

                    strRecordValue = objCurrent.m_strLIMBFEEL_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strLIMBFEEL_RIGHT != objCurrent.m_strLIMBFEEL_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strLIMBFEEL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strLIMBFEEL_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue14 = new clsDSTRichTextBoxValue();
                    ctlValue14.m_strText = strRecordValue;
                    ctlValue14.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue14.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[19] = ctlValue14;

                    strRecordValue = objCurrent.m_strLIMBSWELL_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strLIMBSWELL_RIGHT != objCurrent.m_strLIMBSWELL_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strLIMBSWELL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strLIMBSWELL_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue15 = new clsDSTRichTextBoxValue();
                    ctlValue15.m_strText = strRecordValue;
                    ctlValue15.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue15.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[20] = ctlValue15;

                    strRecordValue = objCurrent.m_strCASTIMMOBILIZATION_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCASTIMMOBILIZATION_RIGHT != objCurrent.m_strCASTIMMOBILIZATION_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strCASTIMMOBILIZATION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strCASTIMMOBILIZATION_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue16 = new clsDSTRichTextBoxValue();
                    ctlValue16.m_strText = strRecordValue;
                    ctlValue16.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue16.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[21] = ctlValue16;

                    strRecordValue = objCurrent.m_strTRACTION_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strTRACTION_RIGHT != objCurrent.m_strTRACTION_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strTRACTION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strTRACTION_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue17 = new clsDSTRichTextBoxValue();
                    ctlValue17.m_strText = strRecordValue;
                    ctlValue17.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue17.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[22] = ctlValue17;

                    strRecordValue = objCurrent.m_strPOSTURE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPOSTURE_RIGHT != objCurrent.m_strPOSTURE_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strPOSTURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strPOSTURE_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue18 = new clsDSTRichTextBoxValue();
                    ctlValue18.m_strText = strRecordValue;
                    ctlValue18.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue18.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[23] = ctlValue18;

                    strRecordValue = objCurrent.m_strTUBE_RIGHT;
                    strXml = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strTUBE_RIGHT != objCurrent.m_strTUBE_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strTUBE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strTUBE_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue19 = new clsDSTRichTextBoxValue();
                    ctlValue19.m_strText = strRecordValue;
                    ctlValue19.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue19.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[24] = ctlValue19;

                    #region 自定义病历 1
                    // Slots 25 to 29 hold the five custom values that print under the headings
                    // taken from strCustomName1 to strCustomName5.
                    strRecordValue = objCurrent.m_strCUSTOM1_RIGHT;
                    strXml = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strCUSTOM1_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue20 = new clsDSTRichTextBoxValue();
                    ctlValue20.m_strText = strRecordValue;
                    ctlValue20.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue20.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[25] = ctlValue20;
                    #endregion

                    #region 自定义病历 2
                    strRecordValue = objCurrent.m_strCUSTOM2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strCUSTOM2_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue21 = new clsDSTRichTextBoxValue();
                    ctlValue21.m_strText = strRecordValue;
                    ctlValue21.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue21.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[26] = ctlValue21;
                    #endregion

                    #region 自定义病历 3
                    strRecordValue = objCurrent.m_strCUSTOM3_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM3_RIGHT != objCurrent.m_strCUSTOM3_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strCUSTOM3_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue22 = new clsDSTRichTextBoxValue();
                    ctlValue22.m_strText = strRecordValue;
                    ctlValue22.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue22.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[27] = ctlValue22;
                    #endregion

                    #region 自定义病历 4
                    strRecordValue = objCurrent.m_strCUSTOM4_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM4_RIGHT != objCurrent.m_strCUSTOM4_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM4_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strCUSTOM4_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue23 = new clsDSTRichTextBoxValue();
                    ctlValue23.m_strText = strRecordValue;
                    ctlValue23.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue23.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[28] = ctlValue23;
                    #endregion

                    #region 自定义病历 5
                    strRecordValue = objCurrent.m_strCUSTOM5_RIGHT;
                    strXml = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM5_RIGHT != objCurrent.m_strCUSTOM5_RIGHT)
                    {
                        strXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM5_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && String.IsNullOrEmpty(objPrevious.m_strCUSTOM5_RIGHT) && !mark5)
                    {
                        blnErrMark = true;
                    }
                    clsDSTRichTextBoxValue ctlValue24 = new clsDSTRichTextBoxValue();
                    ctlValue24.m_strText = strRecordValue;
                    ctlValue24.m_strDSTXml = strXml;
                    if (blnErrMark)
                    {
                        ctlValue24.m_clrTextColor = Color.Red;
                        blnErrMark = false;
                    }
                    objAll[29] = ctlValue24;
                    #endregion

                    //添加内容行数据
                    while (intRowCount < lstRecord.Count)
                    {
                        // The loop runs at most once per VO because of the break below. It takes
                        // the VO's lstRecord entry and emits one row per text chunk.
                        object[] objCaseRow = (object[])lstRecord[intRowCount];
                        string[] strCaseTexts = (string[])objCaseRow[0];
                        string[] strCaseXmls = (string[])objCaseRow[1];
                        int intCaseRowTotal = strCaseTexts.Length;
                        for (int intCaseRow = 0; intCaseRow < intCaseRowTotal; intCaseRow++)
                        {
                            // Only the first chunk row gets the signer, taken from the first entry
                            // of objSignerArr. The following rows carry nothing but slot 30.
                            sign++;
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                strRecordValue = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                objAll[31] = strRecordValue;
                            }
                            if (intCaseRow < strCaseTexts.Length)
                            {
                                strRecordValue = strCaseTexts[intCaseRow];
                                strXml = strCaseXmls[intCaseRow];

                                // Each chunk becomes a new rich-text value holding its own slice
                                // of the XML.
                                ctlValue24 = new clsDSTRichTextBoxValue();
                                ctlValue24.m_strText = strRecordValue;
                                ctlValue24.m_strDSTXml = strXml;

                                objAll[30] = ctlValue24;
                            }

                            // The filled row is added and a blank one started, so continuation
                            // rows leave the date, time and value slots empty.
                            lstAll.Add(objAll);
                            objAll = new object[32];
                        }
                        sign = 0;
                        // Updated after the rows are emitted, so the next VO compares its date and
                        // time with this one.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        // intRowCount pairs lstRecord entries with records by the record index i;
                        // a skipped record passes over its own entry above.
                        intRowCount++;
                        blnRecordAdded = true;
                        break;
                    }
                    //无内容行时只添加签名行
                    if (!blnRecordAdded && intRowCount == lstRecord.Count)
                    {
                        // Runs only when no chunk rows were added for this VO and lstRecord is
                        // used up. It emits one row per signer with the name on the first, and
                        // clears the date when the day repeats.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            objAll[4] = null;
                        }
                        int intSignerCount = (objCurrent.objSignerArr == null) ? 0 : objCurrent.objSignerArr.Length;
                        for (int intSigner = 0; intSigner < intSignerCount; intSigner++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {
                                    strRecordValue = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objAll[31] = strRecordValue;
                                }
                            }
                            lstAll.Add(objAll);
                            objAll = new object[32];
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                }
                //处理行数超过时间和时期行数的情况
                object[] objTemp;
                // Walks any lstRecord entries that the VO loop left, starting each at chunk
                // intDetailBeginLine. It builds a row per chunk through m_mthSetOtherDetail, with
                // the date and time on the first chunk.
                while (lstRecord != null && (intRowCount < lstRecord.Count && lstRecord.Count > 0))
                {
                    object[] objDetailRow = (object[])lstRecord[intRowCount];
                    if (intDetailBeginLine < ((string[])objDetailRow[0]).Length)
                    {
                        for (int intRowOfCurrentDetail = intDetailBeginLine; intRowOfCurrentDetail < ((string[])objDetailRow[0]).Length; intRowOfCurrentDetail++)
                        {
                            objTemp = new object[32];
                            this.m_mthSetOtherDetail(objDetailRow, intRowCount, intRowOfCurrentDetail, null, out objTemp);
                            if (intRowOfCurrentDetail == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objTemp[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objTemp[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intRowCount++;
                        intDetailBeginLine = 0;
                    }
                }
                // Copies the ArrayList into the jagged array that m_mthAddDataToGrid indexes by
                // row and slot.
                object[][] objOut = new object[lstAll.Count][];
                for (int i = 0; i < lstAll.Count; i++)
                {
                    objOut[i] = (object[])lstAll[i];
                }
                

                return objOut;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        

        /// <summary>
        /// Builds a 32-slot row from one chunk of a lstRecord entry, placing that chunk's text and
        /// XML as a rich-text value in slot 29.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsOrthopedicsNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[32];
            string strText = ((string[])(objDetail[0]))[intRowOfCurrentDetail];
            string strXml = ((string[])(objDetail[1]))[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue strOtherDetail = new clsDSTRichTextBoxValue();
            strOtherDetail.m_strText = strText;
            strOtherDetail.m_strDSTXml = strXml;
            objOtherDetail[29] = strOtherDetail;
        }

        /// <summary>
        /// Returns the DST XML of a rich-text value. It returns "&lt;root /&gt;" for null, for any
        /// other type, or when the XML is null, so the value handed to clsPrintRichTextContext is
        /// never null.
        /// </summary>
        string m_strGetXml(object obj)
        {
            string strReturnValue = "";
            if (obj == null)
            {
                strReturnValue = "<root />";
            }
            else
            {
                string strType = obj.GetType().Name;
                if (strType == "clsDSTRichTextBoxValue")
                {
                    clsDSTRichTextBoxValue objValue = (clsDSTRichTextBoxValue)obj;
                    strReturnValue = (objValue.m_strDSTXml != null) ? objValue.m_strDSTXml : "<root />";
                }
                else
                {
                    strReturnValue = "<root />";
                }
            }
            return strReturnValue;
        }

    }
    #endregion
}
