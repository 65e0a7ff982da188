/*
 * Prints and previews a tabular orthopedics nursing record sheet for one patient, page by page,
 * through the System.Drawing.Printing begin, page and end events. Patient header data come from
 * m_mthSetPrintInfo, and the records are either loaded through clsRecordsDomain by
 * m_mthInitPrintContent or handed in ready-made through the public m_mthSetPrintContent. Each page
 * draws the title block, the fixed grid and the column headings; m_mthAddDataToGrid then turns one
 * record at a time into 30-slot rows with m_objGetRecordsValueArr and prints them with
 * m_blnPrintOneRowValueCS until sixteen rows fill the page. Paging state lives in instance fields
 * between page events (record index, row within the record, row on the page, page number, previous
 * record date), and m_mthInitPrintTool and m_mthEndPrintSub reset it. The expected order of calls
 * is: set info, init tools, begin print, one call per page, end print, dispose tools.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.IWcf;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// Summary description for clsOrthopedicsNurseRecord_PrintTool.
    /// </summary>
    public class clsOrthopedicsNurseRecord_PrintTool : infPrintRecord
    {
        /// <summary>
        /// 数据访问的类
        /// </summary>
        private clsRecordsDomain m_objRecordsDomain;

        /// <summary>
        /// True after m_mthSetPrintInfo and false after m_mthSetPrintContent(object). It decides
        /// whether m_objGetPrintInfo loads content lazily from the database and whether
        /// m_mthEndPrint writes first-print dates back and resets the paging counters.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Cleared only when content loads successfully or is supplied from outside. While it stays
        /// true, m_objGetPrintInfo calls m_mthInitPrintContent again, so a failed or empty load is
        /// retried on the next request instead of being remembered.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Headings for the two custom columns at x 780–830 and 830–880. The two-argument
        /// constructor sets them, and m_objGetRecordsValueArr overwrites both whenever an entry
        /// carries a non-empty first custom name; m_blnPrintOneRowValueCS redraws them with every
        /// row.
        /// </summary>
        private string strCustomName1 = "";
        private string strCustomName2 = "";
        private string m_strCanModifyTime = "";

        #region 打印信息

        #region 打印数据
        /// <summary>
        /// 用于打印的数据
        /// </summary>
        private clsPrintInfo_OrthopedicsNurseRecord m_objPrintInfo;

        private int intCaseRowCount;
        private string[] strCurrentCaseTextArr;
        private string[] strCurrentCaseXmlArr;
        private string[] strCurrentCaseCreateDateArr;
        /// <summary>
        /// Rows of the record being printed, as built by m_objGetRecordsValueArr. Slot layout of
        /// each 30-slot row: 0 record date, 1 record type, 2 open date, 3 modify date, 4 date text,
        /// 5 time text, 6–26 observation values, 27 one wrapped line of the special record, 28
        /// signer name, 29 creator ID.
        /// </summary>
        private object[][] objDataArr;

        /// <summary>
        /// 打印的文档总用 m_intPosY 来表明现在的偏移位置
        /// 该值的初始大小为
        /// </summary>
        private int m_intPosY = 280;


        /// <summary>
        /// 每一个护理模板总的高度
        /// </summary>
        private int intTempDeltaY = 40;

        /// <summary>
        /// Page number printed at the foot of each page; m_blnCheckPageChange advances it, and
        /// m_mthInitPrintTool and m_mthEndPrintSub set it back to 1.
        /// </summary>
        private int intNowPage = 1;

        /// <summary>
        /// Set by m_strConvertObjectValue when a slot value is flagged as under revision, and
        /// cleared by m_blnPrintOneRowValueCS after the observation columns of each row.
        /// </summary>
        private bool m_bSummaryRow;
        /// <summary>
        /// Record date of the last entry turned into rows. It persists across records and pages, so
        /// the first row of a record shows a date only when its day differs from the last entry of
        /// the previous record; m_mthAddDataToGrid restores it on a page break so a rebuilt record
        /// gives identical rows.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        #endregion

        #endregion

        #region 打印工具

        #region 表格所有的信息
        /// <summary>
        /// 记录一页上能够打印的行数
        /// </summary>
        private int m_intCurrentPagePrintRow;

        /// <summary>
        /// 当前内容打印到的行列信息
        /// </summary>
        private int m_intCurrentContentRow;
        private int m_intMainCurrentPagePrintRow;
        /// <summary>
        /// Index into m_objPrintInfo.m_objTransDataArr of the record to print next; a page break
        /// leaves it on the record that did not finish, and the next page resumes there.
        /// </summary>
        private int m_intMainCurrentContentRow;

        #endregion

        #region 对打印的记录的进度信息
        /// <summary>
        /// 用于打印的全部的数据
        /// </summary>
        private clsOrthopedicsNurseRecord_DataInfo[] m_objPrintDataArr;

        #endregion

        #region 基本信息
        private clsPrintRichTextContext m_objPrintContext;

        /// <summary>
        /// 打印时需要的长度集合
        /// </summary>
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;
        #endregion

        #region 内部枚举类型

        /// <summary>
        /// 界面设计枚举类型
        /// </summary>
        private enum enmRecordRectangleInfo
        {
            /// <summary>
            /// 表格得最上方位置
            /// </summary>
            TopY = 150,

            /// <summary>
            /// 表格得最左方位置
            /// </summary>
            LeftX = 40,

            /// <summary>
            /// 表格得最右方位置
            /// </summary>
            RightX = 1130,

            /// <summary>
            /// 每行间隔宽度
            /// </summary>
            RowStep = 30,

            /// <summary>
            /// 行数
            /// </summary>
            RowLinesNum = 20,

            /// <summary>
            /// 垂直偏移
            /// </summary>
            VOffSet = 15,

            /// <summary>
            /// 列数
            /// </summary>
            ColumnsNum = 20,

            /// <summary>
            /// 第一列结束点
            /// </summary>
            ColumnsMark1 = 80,

            /// <summary>
            /// 第二列结束点
            /// </summary>
            ColumnsMark2 = 110,

            /// <summary>
            /// 第三列结束点
            /// </summary>
            ColumnsMark3 = 140,

            /// <summary>
            /// 第四列结束点
            /// </summary>
            ColumnsMark4 = 170,

            /// <summary>
            /// 第五列结束点
            /// </summary>
            ColumnsMark5 = 200,

            /// <summary>
            /// 第六列结束点
            /// </summary>
            ColumnsMark6 = 230,

            /// <summary>
            /// 第七列结束点
            /// </summary>
            ColumnsMark7 = 280,

            /// <summary>
            /// 第八列结束点
            /// </summary>
            ColumnsMark8 = 320,


            /// <summary>
            /// 第九列结束点
            /// </summary>
            ColumnsMark9 = 360,

            /// <summary>
            /// 第十列结束点
            /// </summary>
            ColumnsMark10 = 430,

            /// <summary>
            /// 第十一列结束点
            /// </summary>
            ColumnsMark11 = 470,

            /// <summary>
            /// 第十二列结束点
            /// </summary>
            ColumnsMark12 = 500,

            /// <summary>
            /// 第十三列结束点
            /// </summary>
            ColumnsMark13 = 530,

            /// <summary>
            /// 第十四列结束点
            /// </summary>
            ColumnsMark14 = 560,

            /// <summary>
            /// 第十五点结束点
            /// </summary>
            ColumnsMark15 = 590,

            /// <summary>
            /// 第十六点结束点
            /// </summary>
            ColumnsMark16 = 620,

            /// <summary>
            /// 第十七点结束点
            /// </summary>
            ColumnsMark17 = 650,

            /// <summary>
            /// 第十八点结束点
            /// </summary>
            ColumnsMark18 = 680,

            /// <summary>
            /// 第十九点结束点
            /// </summary>
            ColumnsMark19 = 710,

            /// <summary>
            /// 第二十点结束点
            /// </summary>
            ColumnsMark20 = 740,

            /// <summary>
            /// 第二十一点结束点
            /// </summary>
            ColumnsMark21 = 790,

            /// <summary>
            /// 签名第一个
            /// </summary>
            ColumnsMark22 = 840,

            /// <summary>
            /// 签名第二个
            /// </summary>
            ColumnsMark23 = 1020,
        }

        #endregion

        #region 打印文本的样式
        /// <summary>
        /// Fonts, pen and brush are created in m_mthInitPrintTool and released in
        /// m_mthDisposePrintTools; they must exist before any page is drawn, because every drawing
        /// method reads them.
        /// </summary>
        private Font m_fotTitleFont;

        private Font m_fotHeaderFont;

        private Font m_fotSmallFont;

        private Font m_fotTinyFont;

        private Pen m_GridPen;

        private SolidBrush m_slbBrush;


        /// <summary>
        /// 当前打印到的记录数,从0开始
        /// 用于判断是否打印完全
        /// </summary>
        private int m_intCurrentRecord;

        /// <summary>
        /// 当前记录打印的行数
        /// </summary>
        private int m_intNowRowInOneRecord ;

        #endregion

        #endregion

        #region 打印回应的枚举信息


        /// <summary>
        /// 针对处置单中项目的定义说明
        /// </summary>
        private enum enmItemDefination
        {

            /// <summary>
            /// Only the header-row members and the two page title members have their own point in
            /// m_getCoordinatePoint; every other member falls through to the default point.
            /// </summary>
            InPatientID_Title,  // 住院号标题列
            InPatientID,        // 住院号数据列
            InPatientDate_Title,// 住院日期标题列
            InPatientDate,      // 住院日期数据列
            Name_Title,         // 姓名标题列
            Name,               // 姓名数据列
            Sex_Title,          // 性别标题列
            Sex,                // 性别数据列
            BedNo_Title,        // 床号列
            BedNo,              // 床号
            Dept_Title,         // 科室列
            Dept,               // 科室数据列
            Page_HjalririaName,  // 医院名称
            Page_Name_Title,    // 病历标题名称
            Page_Title,         // 页数标题列
            Page_Num,           // 页数第几页
            Page_Of,            // 共 页
            Page_Count,         // 共几页
            Print_Date_Title,   // 打印时间标题列
            Print_Date,         // 打印时间数据

            RecordDate,         // 记录日期
            RecordTime,         // 记录时间
            RecordContent,      // 记录内容
            RecordSign1,        // 记录签名一
            RecordSign2,        // 记录签名二
        }


        #endregion

        #region 打印回应的相关枚举类
        /// <summary>
        /// 每个打印报表行长度参数
        /// </summary>
        private class clsPrintLenth_ObsterNurseRecord_CS
        {
            /// <summary>
            /// 表格信息记录一行每一个节点值.
            /// </summary>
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

        /// <summary>
        /// 每一个打印记录页后面的给设计者的信息
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            /// <summary>
            /// Filled fresh for each page by m_mthPrintTitleInfo from m_objPrintInfo; the header
            /// values drawn are taken from this object.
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

        /// <summary>
        /// 打印的坐标信息记录
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// Maps an enmItemDefination value, passed as int, to a fixed page point. The header
            /// labels and their values share y 130, each value sitting 50 or 60 pixels right of its
            /// label, and the sheet title sits at (500, 65).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                switch (p_intItemName)
                {
                    #region 第一行相关项
                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF(500, 40);
                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(500, 65);

                    // Label and value points alternate along the header row, left to right: bed,
                    // name, sex, department, inpatient number.
                    case (int)enmItemDefination.BedNo_Title:
                        return new PointF(80, 130);

                    case (int)enmItemDefination.BedNo:
                        return new PointF(130, 130);

                    case (int)enmItemDefination.Name_Title:
                        return new PointF(190, 130);

                    case (int)enmItemDefination.Name:
                        return new PointF(240, 130);

                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(340, 130);

                    case (int)enmItemDefination.Sex:
                        return new PointF(390, 130);

                    case (int)enmItemDefination.Dept_Title:
                        return new PointF(440, 130);

                    case (int)enmItemDefination.Dept:
                        return new PointF(490, 130);

                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(600, 130);

                    case (int)enmItemDefination.InPatientID:
                        return new PointF(660, 130);
                    #endregion

                    // Any item without its own case, including the print date and page items, gets
                    // (400, 400).
                    default:
                        return new PointF(400, 400);
                }
            }
        }


        #endregion

        /// <summary>
        /// Sets the two custom column headings and reads system setting 3001 for the current
        /// hospital into m_strCanModifyTime; m_objGetRecordsValueArr parses the same setting as its
        /// revision hour limit.
        /// </summary>
        public clsOrthopedicsNurseRecord_PrintTool(string p_strCustomName1, string p_strCustomName2)
        {
            strCustomName1 = p_strCustomName1;
            strCustomName2 = p_strCustomName2;
            this.m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Leaves both custom headings empty, so the custom heading cells print nothing until a
        /// record supplies names.
        /// </summary>
        public clsOrthopedicsNurseRecord_PrintTool()
        {
        }


        /// <summary>
        /// 设置当前打印的病历简要信息，将从数据库中读取真正的护理病历数据
        /// </summary>
        /// <param name="p_objPatient">患者的基本信息</param>
        /// <param name="p_dtmOpenDate">开始日期</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime  p_dtmOpenDate)
        {
            // Selects database mode, so m_objGetPrintInfo and m_mthBeginPrintSub may call
            // m_mthInitPrintContent later.
            this.m_blnIsFromDataSource = true;
            clsEmrPatient_VO objPatient = p_objPatient;
            // A fresh info object replaces any earlier one, so transferred data and first-print
            // arrays from a previous patient no longer reach the print methods.
            this.m_objPrintInfo = new clsPrintInfo_OrthopedicsNurseRecord();
            // Every field falls back to an empty string when no patient is given. An empty
            // inpatient ID later makes m_mthInitPrintContent skip the query, m_mthEndPrint skip
            // its work and m_mthAddDataToGrid stop after the page number, which yields a blank
            // form with header, grid and headings only.
            this.m_objPrintInfo.m_strInPatentID = Convert.ToString(objPatient == null ? "" : objPatient.m_strINPATIENTID_CHR);
            this.m_objPrintInfo.m_strPatientName = Convert.ToString(objPatient == null ? "" : objPatient.m_strLASTNAME_VCHR);
            this.m_objPrintInfo.m_strSex = Convert.ToString(objPatient == null ? "" : objPatient.m_strSEX_CHR);
            this.m_objPrintInfo.m_strAge = Convert.ToString(objPatient == null ? "" : objPatient.m_strAGELONG_CHR);
            this.m_objPrintInfo.m_strBedName = Convert.ToString(objPatient == null ? "" : objPatient.m_strCODE_CHR);
            this.m_objPrintInfo.m_strDeptName = Convert.ToString(objPatient == null ? "" : objPatient.m_strDeptName);
            this.m_objPrintInfo.m_strAreaName = Convert.ToString(objPatient == null ? "" : objPatient.m_strAreaName);
            this.m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            // The register ID, not the inpatient ID, is the key passed to clsRecordsDomain for
            // both loading print data and updating first-print dates.
            this.m_objPrintInfo.m_StrRegisterId = Convert.ToString(objPatient == null ? "" : objPatient.m_strREGISTERID_CHR);
            this.m_objPrintInfo.m_strHISInPatientID = Convert.ToString(objPatient == null ? "" : objPatient.m_strHISInPatientID); 
            // Without a patient the HIS admission date becomes DateTime.MinValue.
            this.m_objPrintInfo.m_dtmHISInPatientDate = Convert.ToDateTime(objPatient == null ? DateTime.MinValue : objPatient.m_dtmHISInDate); 
        }

        /// <summary>
        /// 根据患者信息从数据库读取最近的一次打印历史记录
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // m_mthSetPrintInfo must run first; otherwise a message box is shown and nothing is
            // loaded.
            if (this.m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // With no inpatient ID no query is made and m_blnWantInit stays true.
            if (this.m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            // Kept in a field because m_mthEndPrint reuses the same domain object to write
            // first-print dates after the job.
            this.m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.OrthopedicsNurseRecord);

            // Fills three parallel arrays on the info object by reference: the transferred
            // records, each record's first-print date, and whether each record is printed for the
            // first time.
            long loResult = m_objRecordsDomain.m_lngGetPrintInfo(this.m_objPrintInfo.m_StrRegisterId, 0, ref this.m_objPrintInfo.m_objTransDataArr, ref this.m_objPrintInfo.m_dtmFirstPrintDateArr, ref this.m_objPrintInfo.m_blnIsFirstPrintArr);
            // A result of zero or less leaves m_blnWantInit true, so the content counts as not
            // loaded.
            if (loResult <= 0)
            {
                return;
            }
            // Converts the transferred records into the typed data array and stores it on the info
            // object, where m_objGetPrintInfo checks it and an external caller can pass it back
            // later through m_mthSetPrintContent(object).
            this.m_mthSetPrintContent(this.m_objPrintInfo.m_objTransDataArr, this.m_objPrintInfo.m_dtmFirstPrintDateArr);
            this.m_objPrintInfo.m_objPrintDataArr = this.m_objPrintDataArr;

            this.m_blnWantInit = false;
        }

        /// <summary>
        /// 从外部将打印历史记录传给类
        /// </summary>
        /// <param name="p_objPrintContent">类型为clsPrintInfo_OrthopedicsNurseRecord</param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // The check compares only the simple type name and reports a mismatch through a
            // message box.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_OrthopedicsNurseRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // External mode: m_objGetPrintInfo no longer queries the database, and the first-print
            // update in m_mthEndPrint is skipped.
            this.m_blnIsFromDataSource = false;

            this.m_objPrintInfo = (clsPrintInfo_OrthopedicsNurseRecord)p_objPrintContent;
            // Rows are printed from m_objPrintInfo.m_objTransDataArr, so the supplied object must
            // carry that array as well as m_objPrintDataArr; if the transferred array is null,
            // m_mthBeginPrintSub queries the database for it.
            this.m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;

            this.m_blnWantInit = false;
        }

        /// <summary>
        /// Returns the info object so a caller can store it or pass it to another print tool, or
        /// null when there is nothing to print.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            // In database mode content is loaded on the first request only; in external mode the
            // supplied object is returned as it is.
            if (this.m_blnIsFromDataSource)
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
            // A missing or empty data array gives null even when patient data are set, so callers
            // can take null as nothing to print.
            if (this.m_objPrintInfo.m_objPrintDataArr == null || this.m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            return this.m_objPrintInfo;
        }

        /// <summary>
        /// Must run before the first page: it creates the drawing resources and the coordinate
        /// table and resets the paging counters, so a second print or preview of the same object
        /// starts on page 1 with the first record.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            this.m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            this.m_fotHeaderFont = new Font("SimSun", 10.5f);
            this.m_fotSmallFont = new Font("SimSun", 12);
            this.m_fotTinyFont = new Font("SimSun", 9);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            // The coordinate table read by m_mthPrintTitleInfo for every header label.
            this.m_objPageSetting = new clsPrintPageSettingForRecord();

            this.m_objPrintContext = new clsPrintRichTextContext(Color.Black, this.m_fotSmallFont);
            this.m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();

            #region 全部打印项目初始化

            // Record index, row within the record, record to resume from and row on the page all
            // restart at zero.
            m_intCurrentRecord = 0;
            m_intCurrentContentRow = 0;
            m_intMainCurrentContentRow = 0;
            m_intCurrentPagePrintRow = 0;

            #endregion

            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }

        /// <summary>
        /// Releases the objects made in m_mthInitPrintTool; it dereferences them without a null
        /// check, so m_mthInitPrintTool must have run first.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            this.m_fotTitleFont.Dispose();
            this.m_fotHeaderFont.Dispose();
            this.m_fotSmallFont.Dispose();
            this.m_fotTinyFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        /// <summary>
        /// 打印前首先调用此方法 （此方法只调用一次）
        /// 单击打印按钮的时候调用
        /// </summary>
        /// <param name="p_objPrintArg">事件对象</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs; any other type makes the cast throw.
            this.m_mthBeginPrintSub(((PrintEventArgs)p_objPrintArg));
        }

        /// <summary>
        /// 打印每一页的时候调用此方法
        /// 单击打印按钮的时候调用
        /// </summary>
        /// <param name="p_objPrintArg">事件对象</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs; any other type makes the cast throw.
            this.m_mthPrintPageSub(((PrintPageEventArgs)p_objPrintArg));
        }
                
        /// <summary>
        /// 单击打印预览的时候调用此方法
        /// </summary>
        /// <param name="p_pstDefault">页面信息</param>
        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            // Preview path: the dialog raises begin, end, content and frame events, which are
            // routed to the same methods the direct print path uses, with the frame drawn by one
            // handler and the data rows by another.
            jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF frmPreview = new jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF();
            frmPreview.m_evtBeginPrint += new System.Drawing.Printing.PrintEventHandler(frmPreview_m_evtBeginPrint);
            frmPreview.m_evtEndPrint += new System.Drawing.Printing.PrintEventHandler(frmPreview_m_evtEndPrint);
            frmPreview.m_evtPrintContent += new System.Drawing.Printing.PrintPageEventHandler(frmPreview_m_evtPrintContent);
            frmPreview.m_evtPrintFrame += new System.Drawing.Printing.PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            (frmPreview).ShowDialog();
        }

        private void frmPreview_m_evtBeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.m_mthBeginPrint(e);
        }

        private void frmPreview_m_evtEndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.m_mthEndPrint(e);
        }

        private void frmPreview_m_evtPrintContent(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Draws only the data rows and the page number; the title, grid and headings for the
            // same page come through frmPreview_m_evtPrintFrame.
            this.m_mthAddDataToGrid(e);
        }

        private void frmPreview_m_evtPrintFrame(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Same order as m_mthPrintPageSub: title, grid lines, then headings drawn over the
            // grid.
            this.m_mthPrintTitleInfo(e);
            this.m_mthPrintRectangleInfo(e);
            this.m_mthPrintHeaderInfo(e);
        }

     
        /// <summary>
        /// 打印结束的时候调用此方法 （此方法调用一次）
        /// 单击打印按钮的时候调用
        /// </summary>
        /// <param name="p_objPrintArg">事件对象</param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // The first-print update and the paging reset both sit inside this branch. With
            // external data or an empty inpatient ID, m_mthEndPrintSub is not called, and the
            // counters keep their last values until m_mthInitPrintTool resets them.
            if (this.m_blnIsFromDataSource && this.m_objPrintInfo.m_strInPatentID != "")
            {
                // A cancelled job does not count as a first print, and a load that gave no
                // first-print flags skips the update.
                if (!((PrintEventArgs)p_objPrintArg).Cancel && this.m_objPrintInfo.m_blnIsFirstPrintArr != null)
                {
                    ArrayList listFlag = new ArrayList();
                    ArrayList listOpenDate = new ArrayList();
                    // Ends as the index of the last record flagged as a first print; the
                    // first-print date at that index is sent as the single date for all flagged
                    // records.
                    int intMianIndex = -1;
                    for (int i = 0; i < this.m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                    {
                        // Records printed before are left out, so only first-print records
                        // contribute a flag and open-date pair.
                        if (this.m_objPrintInfo.m_blnIsFirstPrintArr[i])
                        {
                            listFlag.Add(this.m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                            listOpenDate.Add(this.m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                            intMianIndex = i;
                        }
                    }
                    if (intMianIndex >= 0)
                    {
                        // Flags and open dates go as parallel arrays, one pair per first-printed
                        // record. Example: first-print flags true, false, true give two pairs,
                        // from records 0 and 2, and the date from m_dtmFirstPrintDateArr[2].
                        this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(this.m_objPrintInfo.m_StrRegisterId, (int[])listFlag.ToArray(typeof(int)), (DateTime[])listOpenDate.ToArray(typeof(DateTime)), this.m_objPrintInfo.m_dtmFirstPrintDateArr[intMianIndex]);
                    }
                }
                this.m_mthEndPrintSub(((PrintEventArgs)p_objPrintArg));
            }
        }

        #region 构造打印项目

        /// <summary>
        /// 根据从数据库读取的未打印的护理病历日志设置所有的打印项目
        /// </summary>
        /// <param name="p_objTransDataArr">未打印的护理病历日志数据</param>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try
            {
                // The transferred records and their first-print dates must be parallel arrays; a
                // null or a length mismatch shows a message and leaves m_objPrintDataArr
                // unchanged.
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }

                // Allocated first, so if the typed conversion below throws, the field keeps an
                // array of the right length with empty slots.
                m_objPrintDataArr = new clsOrthopedicsNurseRecord_DataInfo[p_objTransDataArr.Length];
                ArrayList tmpArrayList = new ArrayList();
                tmpArrayList.AddRange(p_objTransDataArr);
                // ArrayList.ToArray with a type throws InvalidCastException when any element is
                // not a clsOrthopedicsNurseRecord_DataInfo, so every transferred record must be of
                // that type for the copy to succeed.
                m_objPrintDataArr = (clsOrthopedicsNurseRecord_DataInfo[])tmpArrayList.ToArray(typeof(clsOrthopedicsNurseRecord_DataInfo));

            }
            catch (Exception e)
            {
                // The exception is only written to the console; no message box is shown.
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 对打印数据排序
        /// </summary>
        /// <param name="p_objTansDataInfoArr">打印数据</param>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // ArrayList.Sort orders the elements through their IComparable implementation.
            ArrayList arlTemp = new ArrayList((System.Collections.ICollection)p_objTansDataInfoArr);
            arlTemp.Sort(); //调用IComparable类

            // The sorted copy replaces the caller's array reference through the ref parameter.
            p_objTansDataInfoArr = (clsTransDataInfo[])arlTemp.ToArray(typeof(clsTransDataInfo));
        }

        #endregion

        #region 打印相关方法
        /// <summary>
        /// 打印前首先调用此方法 （此方法只调用一次）
        /// </summary>
        /// <param name="p_objPrintArg">事件对象</param>
        private void m_mthBeginPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
            // Loads from the database only when no transferred records exist yet, which covers
            // database mode when m_objGetPrintInfo was never called; externally supplied data
            // carrying the array are not reloaded.
            if (this.m_objPrintInfo.m_objTransDataArr == null)
            {
                this.m_mthInitPrintContent();
            }
        }

        /// <summary>
        /// 打印每一页的时候调用此方法
        /// </summary>
        /// <param name="p_objPrintPageArg">页面参数信息</param>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            try
            {
                // Defaults to a last page; m_mthAddDataToGrid sets it to true only when rows
                // remain for another page.
                p_objPrintPageArg.HasMorePages = false;

                //打印表格标题信息
                this.m_mthPrintTitleInfo(p_objPrintPageArg);

                //打印方框
                this.m_mthPrintRectangleInfo(p_objPrintPageArg);


                //打印表格表头信息
                this.m_mthPrintHeaderInfo(p_objPrintPageArg);

                //增加表格数据
                this.m_mthAddDataToGrid(p_objPrintPageArg);


            }
            catch (Exception ex)
            {
                // Any exception while drawing is shown with its stack trace; a throw before
                // m_mthAddDataToGrid sets HasMorePages leaves it false, so no further page is
                // requested.
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }

        }

        /// <summary>
        /// 打印结束的时候调用此方法 （此方法调用一次）
        /// 单击打印按钮的时候调用
        /// </summary>
        /// <param name="p_objPrintArg">事件对象</param>
        private void m_mthEndPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
            // Restores the paging counters to their starting values so a later print of the same
            // object starts from the first record on page 1.
            m_intCurrentRecord = 0;
            this.intNowPage = 1;
            this.blnBeginPrintNewRecord = true;
            this.m_intRowNumberForPrintData = 0;
            this.m_intCurrentContentRow = 0;
            this.m_intMainCurrentContentRow = 0;
            this.m_intCurrentPagePrintRow = 0;
            this.m_intPosY = 370;

        }

        /// <summary>
        /// 打印标题
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Collects the patient fields for the header block of this page.
            clsEveryRecordPageInfo objCurrentPageInfo = new clsEveryRecordPageInfo();

            objCurrentPageInfo.strAge = m_objPrintInfo.m_strAge;
            objCurrentPageInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            objCurrentPageInfo.strBedNo = m_objPrintInfo.m_strBedName;
            objCurrentPageInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            objCurrentPageInfo.strSex = m_objPrintInfo.m_strSex;
            objCurrentPageInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            // The number shown in the header is the HIS inpatient ID; m_strInPatentID decides only
            // whether a print time is filled in.
            objCurrentPageInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            objCurrentPageInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            objCurrentPageInfo.strPrintDate = m_objPrintInfo.m_strInPatentID != "" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";

            // The title goes to the Page_Name_Title point (500, 65), and a 3-pixel rule follows at
            // y 110 from x 80 to 1080.
            e.Graphics.DrawString("护 理 记 录 单（骨科）", new Font("黑体", 18),
               this.m_slbBrush,
               m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            e.Graphics.DrawLine(new Pen(Color.Black, 3), 80, 110, 1080, 110);

            //床号
            e.Graphics.DrawString("床号:____",
                      this.m_fotSmallFont,
                      this.m_slbBrush,
                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            // Each label ends in underscores and its value is drawn at a separate point to its
            // right, so the value lands on the underscores.
            e.Graphics.DrawString(objCurrentPageInfo.strBedNo,
                  this.m_fotSmallFont,
                  this.m_slbBrush,
                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));

            //姓名
            e.Graphics.DrawString("姓名:__________",
                      this.m_fotSmallFont,
                      this.m_slbBrush,
                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));

            e.Graphics.DrawString(objCurrentPageInfo.strPatientName,
                      this.m_fotSmallFont,
                      this.m_slbBrush,
                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));


            //性别
            e.Graphics.DrawString("性别:____",
                      this.m_fotSmallFont,
                      this.m_slbBrush,
                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));

            e.Graphics.DrawString(objCurrentPageInfo.strSex,
                      this.m_fotSmallFont,
                      this.m_slbBrush,
                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));

            //科室
            e.Graphics.DrawString("科室:______________",
                      this.m_fotSmallFont,
                      this.m_slbBrush,
                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));

            e.Graphics.DrawString(objCurrentPageInfo.strDeptName,
                      this.m_fotSmallFont,
                      this.m_slbBrush,
                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));


            //住院号
            e.Graphics.DrawString("住院号:_______",
                      this.m_fotSmallFont,
                      this.m_slbBrush,
                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));

            e.Graphics.DrawString(objCurrentPageInfo.strInPatientID,
                      this.m_fotSmallFont,
                      this.m_slbBrush,
                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));

        }

        /// <summary>
        /// 在指定区域内居中打印文字
        /// </summary>
        /// <param name="e"></param>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // Two layout boxes share width x1 − x and height y1 − y: the first starts one pixel
            // below y, the second yOff below y. Text is centred horizontally, and LineLimit keeps
            // lines that would only partly fit out of the box.
            RectangleF m_rtfStringArea = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF m_rtfStringArea2 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat m_stfMyStringFormat = new StringFormat();
            m_stfMyStringFormat.Alignment = StringAlignment.Center;
            m_stfMyStringFormat.FormatFlags = StringFormatFlags.LineLimit;

            // Length chooses font and box: longer than iLimitLenth + 1 uses fotSmall at y + 1;
            // exactly iLimitLenth + 1 uses fotSmall at y + yOff; otherwise fotNormal at y + yOff.
            // With the row callers (limit 6, yOff 15), a 4-character temperature sits at top + 15,
            // while a 9-character value starts at top + 1, leaving the full row height for wrapped
            // lines.
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent,
                      fotSmall,
                      this.m_slbBrush,
                      m_rtfStringArea,
                      m_stfMyStringFormat);
                }
                else
                {
                    e.Graphics.DrawString(strContent,
                      fotSmall,
                      this.m_slbBrush,
                      m_rtfStringArea2,
                      m_stfMyStringFormat);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent,
                                 fotNormal,
                                 this.m_slbBrush,
                                 m_rtfStringArea2,
                                 m_stfMyStringFormat);
            }
        }

        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // Single-font variant: always one box, offset by yOff, with the given font.
            RectangleF m_rtfStringArea = new RectangleF(x, y + yOff, x1 - x, y1 - y);

            StringFormat m_stfMyStringFormat = new StringFormat();
            m_stfMyStringFormat.Alignment = StringAlignment.Center;
            m_stfMyStringFormat.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent,
                                  fotNormal,
                                  this.m_slbBrush,
                                  m_rtfStringArea,
                                  m_stfMyStringFormat);
        }

        /// <summary>
        /// Builds revision-mark XML for a value with the modifying user's ID and name, black text
        /// on white; m_objGetRecordsValueArr attaches it to values that a later version of the same
        /// entry changed.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }


        /// <summary>
        /// 打印表格表头
        /// </summary>
        /// <param name="g"></param>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            // Same layout rules as the page overload, but both font arguments are ignored: text is
            // always m_fotSmallFont with a black brush.
            RectangleF m_rtfStringArea = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF m_rtfStringArea2 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat m_stfMyStringFormat = new StringFormat();
            m_stfMyStringFormat.Alignment = StringAlignment.Center;
            m_stfMyStringFormat.FormatFlags = StringFormatFlags.LineLimit;
            // Heading calls pass y equal to y1, so the box has zero height, and pass a limit of
            // zero, so a one-character heading such as a left/right label lands at y + yOff while
            // longer headings land at y + 1.
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent,
                      m_fotSmallFont,
                      Brushes.Black,
                      m_rtfStringArea,
                      m_stfMyStringFormat);
                }
                else
                {
                    g.DrawString(strContent,
                      m_fotSmallFont,
                      Brushes.Black,
                      m_rtfStringArea2,
                      m_stfMyStringFormat);
                }
            }
            else
            {
                g.DrawString(strContent,
                      m_fotSmallFont,
                      Brushes.Black,
                      m_rtfStringArea2,
                      m_stfMyStringFormat);
            }
        }

        /// <summary>
        /// 打印表格表头
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            //日期
            e.Graphics.DrawString("日期",
                  this.m_fotHeaderFont,
                  this.m_slbBrush,
                 50,
                  170);
            //时间
            e.Graphics.DrawString("时间",
                  this.m_fotHeaderFont,
                  this.m_slbBrush,
                 80,
                  240);
            //意识
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0, 120, 190, 150, 190, 0, 0, "意\n识", e.Graphics);
            
            //瞳孔
            m_mthDrawMultiString(m_fotSmallFont, this.m_fotSmallFont, 0, 150, 157, 270, 157, 0, 0, "瞳孔", e.Graphics);
           
            //直径mm
            m_mthDrawMultiString(m_fotSmallFont, this.m_fotSmallFont, 0, 150, 180, 210, 180, 0, 0, "直径\n mm", e.Graphics);
            //对光反射
            m_mthDrawMultiString(this.m_fotSmallFont,this.m_fotSmallFont, 0,210, 180, 270, 180, 0, 0, "对光\n反射", e.Graphics);
            
            //左
            m_mthDrawMultiString(this.m_fotSmallFont,this.m_fotSmallFont, 0, 150, 235, 180, 235, 0, 0,"左", e.Graphics);
           
            //右
   m_mthDrawMultiString(this.m_fotSmallFont,this.m_fotSmallFont, 0, 180, 235, 210, 235, 0, 0, "右", e.Graphics);
            //左
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0, 210, 235, 240, 235, 0, 0,"左", e.Graphics);
           
            //右
            m_mthDrawMultiString(this.m_fotSmallFont,this.m_fotSmallFont, 0, 240, 235, 270, 235, 0, 0, "右", e.Graphics);

            //生命体征

            //T
            m_mthDrawMultiString(this.m_fotSmallFont,
                this.m_fotSmallFont, 0, 270, 157, 320, 157, 0, 0, "T\n\n\n℃", e.Graphics);

            //P/HR
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont,0,320, 147, 360, 147, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);
            //R
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont,0, 360, 157, 400, 157, 0, 0, "R\n\n次\n/\n分", e.Graphics);
            //BP
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont,0, 400, 157, 470, 157, 0, 0, "BP\n\n\nmmHg", e.Graphics);
            //血氧饱和度
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont,0, 470, 157, 510, 157, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);
            
            
            //其他项目

            //疼痛
            m_mthDrawMultiString(this.m_fotSmallFont,this.m_fotSmallFont, 0, 510, 190, 540, 190, 0, 0, "疼\n痛", e.Graphics);

            //伤口敷料
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont,0, 540, 175, 570, 175, 0, 0, "伤\n口\n敷\n料", e.Graphics);
            //患肢颜色
            m_mthDrawMultiString(this.m_fotSmallFont,
                this.m_fotSmallFont, 0, 570, 175, 600, 175, 0, 0, "患\n肢\n颜\n色", e.Graphics);
            
            //患肢感觉
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont,0, 600, 175, 630, 175, 0, 0, "患\n肢\n感\n觉", e.Graphics);
            
            //患肢肿胀
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont,0, 630, 175, 660, 175, 0, 0, "患\n肢\n肿\n胀", e.Graphics);
            // Cast, traction, position and drainage-tube headings fill the 30-pixel columns from x
            // 660 to 780; the newlines stack characters vertically, and y rises with the character
            // count (4 at 175, 3 at 185, 2 at 190) so short headings sit lower in the cell.
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont,0, 660, 175, 690, 175, 0, 0, "石\n膏\n固\n定", e.Graphics);
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont,0, 690, 190, 720, 190, 0, 0, "牵\n引", e.Graphics);
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont,0, 720, 190, 750, 190, 0, 0, "体\n位", e.Graphics);
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont,0, 750, 185, 780, 185, 0, 0, "引\n流\n管", e.Graphics);

            // The special-record heading spans x 880–1060; the two custom columns between 780 and
            // 880 get their headings from m_blnPrintOneRowValueCS instead, because the names can
            // change while rows are built.
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0, 880, 205, 1060, 205, 0, 0, "特殊情况记录", e.Graphics);


            //护士签名
            m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont,0, 1060, 190, 1130, 190, 0, 0, "护士\n签名", e.Graphics);


        }


        /// <summary>
        /// 打印表格线条
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            //行线段
            int i;
            // Horizontal lines for i from 0 to 20 at TopY + 30·i. Indexes 1 to 3 are replaced by
            // partial lines that split the multi-level heading; from i = 4 the lines run full
            // width from y 270 to 750, giving the sixteen data rows that m_blnCheckPageChange
            // allows per page.
            for (i = 0; i <= (int)enmRecordRectangleInfo.RowLinesNum; i++)
            {
                // Index 0 is the full top border at y 150.
                if (i != 1 && i != 2)
                {
                    e.Graphics.DrawLine(m_GridPen,
                       (int)enmRecordRectangleInfo.LeftX,
                       (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i,
                     (int)enmRecordRectangleInfo.RightX,
                     (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                }
                else if (i == 1)
                {
                    // Diagonal across the date/time heading cell from (120, 150) to (40, 270),
                    // separating the two headings.
                    e.Graphics.DrawLine(m_GridPen,
                        120,
                        (int)enmRecordRectangleInfo.TopY,
                        (int)enmRecordRectangleInfo.LeftX,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (3 + (int)i));
                    // Partial line at y 180 from x 150 to 470, under the pupil group heading and
                    // the vital-sign headings.
                    e.Graphics.DrawLine(m_GridPen,
                      150,
                      (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i,
                      470,
                      (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                }
                else if (i == 2)
                {
                    // Partial line at y 220 (TopY + 60 + 10) across the pupil columns 150–270,
                    // under the diameter and light-reflex headings.
                    e.Graphics.DrawLine(m_GridPen,
                      150,
                      (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i + 10,
                      270,
                      (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i + 10);
                    // Skips i = 3, so no line is drawn at y 240; the loop's own increment then
                    // moves on to i = 4, the first full data line at y 270.
                    i++;
                }
            }

            // Column lines run 600 pixels down, from y 150 to 750, the bottom of the sixteenth
            // data row.
            int currentVHigh = 600;
            //列线段
            e.Graphics.DrawLine(m_GridPen,
                 (int)enmRecordRectangleInfo.LeftX,
                    (int)enmRecordRectangleInfo.TopY,
                 (int)enmRecordRectangleInfo.LeftX,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   120,
                   (int)enmRecordRectangleInfo.TopY,
                 120,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   150,
                   (int)enmRecordRectangleInfo.TopY,
                 150,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            // The inner pupil lines start lower than the others: x 180 and 240 from y 220 separate
            // left from right, and x 210 from y 180 separates diameter from light reflex.
            e.Graphics.DrawLine(m_GridPen,
                   180,
                   (int)enmRecordRectangleInfo.TopY + 70,
                 180,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   210,
                   (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep,
                 210,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   240,
                   (int)enmRecordRectangleInfo.TopY + 70,
                 240,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   270,
                    (int)enmRecordRectangleInfo.TopY,
                 270,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   320,
                    (int)enmRecordRectangleInfo.TopY,
                 320,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   360,
                    (int)enmRecordRectangleInfo.TopY,
                 360,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   400,
                    (int)enmRecordRectangleInfo.TopY,
                 400,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   470,
                    (int)enmRecordRectangleInfo.TopY,
                 470,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   510,
                    (int)enmRecordRectangleInfo.TopY,
                 510,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   540,
                    (int)enmRecordRectangleInfo.TopY,
                 540,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   570,
                    (int)enmRecordRectangleInfo.TopY,
                 570,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   600,
                    (int)enmRecordRectangleInfo.TopY,
                 600,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   630,
                    (int)enmRecordRectangleInfo.TopY,
                 630,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   660,
                    (int)enmRecordRectangleInfo.TopY,
                 660,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   690,
                    (int)enmRecordRectangleInfo.TopY,
                 690,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   720,
                    (int)enmRecordRectangleInfo.TopY,
                 720,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   750,
                    (int)enmRecordRectangleInfo.TopY,
                 750,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   780,
                    (int)enmRecordRectangleInfo.TopY,
                 780,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            // x 780–830 and 830–880 bound the two custom columns, 880–1060 the special-record
            // column, and 1060 up to RightX the signature column.
            e.Graphics.DrawLine(m_GridPen,
                   830,
                    (int)enmRecordRectangleInfo.TopY,
                 830,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   880,
                    (int)enmRecordRectangleInfo.TopY,
                 880,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   1060,
                    (int)enmRecordRectangleInfo.TopY,
                 1060,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            e.Graphics.DrawLine(m_GridPen,
                   (int)enmRecordRectangleInfo.RightX,
                 (int)enmRecordRectangleInfo.TopY,
                 (int)enmRecordRectangleInfo.RightX,
                 (int)enmRecordRectangleInfo.TopY + currentVHigh);

            // One diagonal per data row (i = 4 to 19) across the blood-pressure column, from (470,
            // row top) to (400, row bottom); the two parts of a value with '/' are drawn on either
            // side of it.
            for (i = 4; i < (int)enmRecordRectangleInfo.RowLinesNum; i++)
            {
                e.Graphics.DrawLine(m_GridPen,
             (int)enmRecordRectangleInfo.ColumnsMark11,
                    (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i,
                 400,
                 (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (i + 1));
            }
        }





        /// <summary>
        /// 增加数据项目
        /// </summary>
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            intNowRow = 1;
            int intPageRow = 760;

            // The page number is drawn at (940, 770) before the empty-patient check, so a blank
            // form still gets one.
            e.Graphics.DrawString("第 " + this.intNowPage.ToString() + " 页",
                 this.m_fotSmallFont,
                 this.m_slbBrush,
                 940,
                 intPageRow + 10);

            // With no inpatient ID the page keeps only its frame and number, and HasMorePages
            // stays as the caller set it.
            if (this.m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }

            // Reset on every page; it is set again from m_intCurrentContentRow before any row is
            // printed.
            this.m_intCurrentRecord = 0;

            // Starts at the record where the previous page stopped; rows are read from
            // m_objPrintInfo.m_objTransDataArr, not from m_objPrintDataArr.
            for (int i = this.m_intMainCurrentContentRow; i < this.m_objPrintInfo.m_objTransDataArr.Length; i++)
            {
                clsOrthopedicsNurseRecord_DataInfo objcurrent = new clsOrthopedicsNurseRecord_DataInfo();
                // Each transferred record must be a clsOrthopedicsNurseRecord_DataInfo; otherwise
                // the cast throws, and in the direct print path m_mthPrintPageSub catches and
                // shows it.
                objcurrent = (clsOrthopedicsNurseRecord_DataInfo)this.m_objPrintInfo.m_objTransDataArr[i];
                // Saved before the rows are rebuilt, because building advances m_dtmPreRecordDate;
                // on a page break it is put back so the next page rebuilds the same rows with the
                // same date and time blanks.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                // Rebuilt on every page for the resumed record. Row content can therefore depend
                // on m_dtmPreRecordDate and the custom names left by earlier builds. A null result
                // skips the record.
                objDataArr = this.m_objGetRecordsValueArr(objcurrent);
                if (objDataArr != null)
                {
                    // m_intCurrentContentRow is the row index that m_blnPrintOneRowValueCS reads
                    // and advances; m_intCurrentRecord moves in step with it so the loop ends
                    // after the last row. Both are nonzero only when a record is resumed on a new
                    // page.
                    this.m_intCurrentRecord = this.m_intCurrentContentRow;

                    while (m_intCurrentRecord < objDataArr.Length)
                    {
                        // Prints the row at m_intCurrentContentRow, or reports that the page is
                        // already full.
                        enmReturnValue objReturnValue = this.m_blnPrintOneValueCS(e, m_intPosY);
                        if (objReturnValue == enmReturnValue.Exception)
                        {
                            e.HasMorePages = false;
                        }
                        // A full page returns without advancing either row index, so the row that
                        // did not fit becomes the first row of the next page. Example: a 20-row
                        // record starting on an empty page prints rows 0–15, and page 2 resumes at
                        // row 16 in page row 0.
                        if (objReturnValue == enmReturnValue.AlreadyReachBase)//一些检验相关的东西打印后大于了要印的行数
                        {
                            this.m_intRowNumberForPrintData = this.m_intCurrentRecord;
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            this.m_intPosY = 280;
                            e.HasMorePages = true;
                            return;
                        }
                        // After each printed row HasMorePages is false, so the job ends unless a
                        // later row hits the page limit.
                        if (objReturnValue == enmReturnValue.OK)
                        {
                            e.HasMorePages = false;
                            this.blnBeginPrintNewRecord = true;//还可以打印
                        }
                        this.m_intCurrentRecord++;
                    }
                    // m_intCurrentContentRow is set back to zero for the next record.
                    this.m_intCurrentContentRow = 0;
                }
                // Moves to the next record only after all of this record's rows fit.
                this.m_intMainCurrentContentRow++;
            }
        }

        /// <summary>
        /// 打印护理行数据信息
        /// </summary>
        /// <param name="e">PrintPageEventArgs</param>
        /// <param name="p_intBottomY">y坐标</param>
        /// <returns>打印结果</returns>
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            // Wraps the row printer and passes its result on unchanged.
            enmReturnValue passResult = this.m_blnPrintOneRowValueCS(e);
            if (passResult != enmReturnValue.AlreadyReachBase)//意思是数据打印还没有超出规定行数
            {
                // After a row that fit, the two array-position counters are cleared; on a page
                // break they keep their values.
                this.m_intRowNumberInValueArr = 0;
                this.m_intRowNumberInTempArr = 0;
            }
            return passResult;
        }

        /// <summary>
        /// Turns a row slot into printable text: null gives an empty string, a
        /// clsDSTRichTextBoxValue gives its text or an empty string, and anything else uses
        /// ToString. The type is matched by simple name only. A value flagged as under revision
        /// also sets m_bSummaryRow.
        /// </summary>
        private string m_strConvertObjectValue(object obj)
        {
            string returnValue = "";
            if (obj == null)
            {
                returnValue = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objDST = (clsDSTRichTextBoxValue)obj;
                if (objDST.m_blnUnderDST)
                {
                    this.m_bSummaryRow = true;
                }
                returnValue = objDST.m_strText == null ? "" : objDST.m_strText;
            }
            else
            {
                returnValue = obj.ToString();
            }
            return returnValue;
        }


        /// <summary>
        /// 打印一页需要的最大行数
        /// </summary>
        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            // Sixteen rows fit on a page (counter 0 to 15). The check runs before a row is drawn:
            // on the seventeenth call the counter returns to 0, the page number advances and true
            // is returned, so that row is drawn at the top of the next page.
            if (m_intCurrentPagePrintRow > 15)
            {
                m_intCurrentPagePrintRow = 0;
                intNowPage++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 打印一行记录的数据
        /// </summary>
        /// <param name="e"></param>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            CharacterRange[] m_objCharacterRangeArr = new CharacterRange[1];
            m_objCharacterRangeArr[0] = new CharacterRange(0, 0);

            RectangleF m_rtfStringArea = new RectangleF(0f, 0f, 10000, 100);

            StringFormat m_stfMyStringFormat = new StringFormat(StringFormatFlags.LineLimit);


            // Checked before anything is drawn, so a row never straddles two pages.
            if (this.m_blnCheckPageChange(e))
            {
                return (enmReturnValue.AlreadyReachBase);//当前页行数溢出
            }

      
            // Line breaks are removed so each custom heading stays in one piece inside its heading
            // cell.
            strCustomName1 = strCustomName1.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 780, 190, 830, 190, 0, 0, strCustomName1, e.Graphics);
            strCustomName2 = strCustomName2.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 830, 190, 880, 190, 0, 0, strCustomName2, e.Graphics);


            // Row geometry: top = 150 + (pageRow + 3)·30 + 23 and bottom 30 lower. Example: page
            // row 0 gives 263–293 and page row 15 gives 713–743, against grid rows 270–300 and
            // 720–750; the per-column offsets below place the text inside the grid row.
            int intDrawLeft = 40, intDrawRight = 0, intDrawTop = 0, intDrawBottom = 0, offsetY1 = 23;
            int height;
            intDrawLeft = 40;
            intDrawRight = 0;

            intDrawTop = 150 + (m_intCurrentPagePrintRow + 3) * (int)enmRecordRectangleInfo.RowStep + offsetY1;
            intDrawBottom = 150 + (m_intCurrentPagePrintRow + 4) * (int)enmRecordRectangleInfo.RowStep + offsetY1;

            height = 1;
            // dis is the vertical offset used for single-line cell text and for the special-record
            // line.
            int dis = 15;

            #region 日期列和时间列
            //日期
            int intColumnTeam = 4;
            // Slot 4 holds the date text, filled only on the first row of an entry whose day
            // differs from the previous entry's.
            string strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                e.Graphics.DrawString(strText, this.m_fotTinyFont,
                   Brushes.Black,
                   intDrawLeft + 6,
                   intDrawTop + 10);
                // Remembered across rows and pages so it can be repeated at the top of a later
                // page.
                this.strTempDate = strText;
            }
            // On the first row of a page, a row without its own date repeats the last date seen,
            // so every page starts with a date even when a day continues from the previous page.
            if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0)
            {
                if (strText.Trim().Length == 0)//换页时要重组日期和时间
                {
                    e.Graphics.DrawString(strTempDate, this.m_fotTinyFont,
                      Brushes.Black,
                      intDrawLeft + 6,
                      intDrawTop + 10);
                }
            }

            //时间

            intColumnTeam = 5;
            // Slot 5 holds HH:mm, drawn lower and further right than the date in the same cell.
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                e.Graphics.DrawString(strText, this.m_fotTinyFont,
                Brushes.Black, intDrawLeft + 20,
                intDrawTop + 25);
            }
            #endregion

            #region  各个列设置值
            // Columns 6 to 26 follow one pattern: x bounds from the grid, a 6-character limit,
            // xOff 10 and yOff 15, and blank values are skipped. Each slot is drawn between the
            // same x bounds as its heading.
            intDrawLeft = 120;
            intDrawRight = 150;
            height = 10;
            //意识
            intColumnTeam = 6;

            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 150;
            intDrawRight = 180;
            height = 10;
            //瞳孔直径左
            intColumnTeam = 7;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 180;
            intDrawRight = 210;
            height = 10;
            //瞳孔直径右
            intColumnTeam = 8;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 210;
            intDrawRight = 240;
            height = 10;
            //瞳孔对光反射左
            intColumnTeam = 9;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 240;
            intDrawRight = 270;
            height = 10;
            //瞳孔对光反射右
            intColumnTeam = 10;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            // Slot 11, temperature, between x 270 and 320.
            intDrawLeft = 270;
            intDrawRight = 320;
            height = 10;
            //体温
            intColumnTeam = 11;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 320;
            intDrawRight = 360;
            height = 10;
            //心跳
            intColumnTeam = 12;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 360;
            intDrawRight = 400;
            height = 10;
            //呼吸
            intColumnTeam = 13;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 400;
            intDrawRight = 470;
            height = 10;
            //血压
            intColumnTeam = 14;
            // Slot 14, blood pressure, is split on '/'. With two parts the first is drawn high and
            // to the left (box from x 385, 5 below top + 4) and the second low and to the right
            // (box from x 407, 19 below top + 4), on either side of the grid diagonal. Example:
            // 120/80 puts 120 in the upper-left half and 80 in the lower-right half.
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            // Unlike the other columns this test does not trim, so a value of only spaces is still
            // split and drawn.
            if (strText != "")
            {
                string[] col = strText.Split('/');
                // A limit of 4 applies to each part: a part of 5 characters stays at its offset,
                // and a longer one moves up to one pixel below its box top.
                if (col.Length > 1)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, intDrawLeft - 15, intDrawTop + 4, intDrawRight, intDrawBottom + 4, height - 5, dis - 10, col[0], e);
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, intDrawLeft + 7, intDrawTop + 4, intDrawRight, intDrawBottom + 4, height + 5, dis + 4, col[1], e);
                }
                else
                {
                    // A value without '/' is drawn once near the top of the cell.
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft - 5, intDrawTop + 4, intDrawRight, intDrawBottom + 4, height - 5, dis - 10, col[0], e);
                }
            }

            intDrawLeft = 470;
            intDrawRight = 510;
            height = 10;
            //血氧饱和度
            intColumnTeam = 15;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 510;
            intDrawRight = 540;
            height = 10;
            //疼痛
            intColumnTeam = 16;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 540;
            intDrawRight = 570;
            height = 10;
            //伤口敷料
            intColumnTeam = 17;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 570;
            intDrawRight = 600;
            height = 10;
            //患肢颜色
            intColumnTeam = 18;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 600;
            intDrawRight = 630;
            height = 10;
            //患肢感觉
            intColumnTeam = 19;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 630;
            intDrawRight = 660;
            height = 10;
            //患肢肿胀
            intColumnTeam = 20;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 660;
            intDrawRight = 690;
            height = 10;
            //石膏固定
            intColumnTeam = 21;

            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 690;
            intDrawRight = 720;
            height = 10;
            //牵引

            intColumnTeam = 22;

            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 720;
            intDrawRight = 750;
            height = 10;
            //体位
            intColumnTeam = 23;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 750;
            intDrawRight = 780;
            height = 10;
            //引流管
            intColumnTeam = 24;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }


            // Slots 25 and 26 are the two custom columns whose headings come from strCustomName1
            // and strCustomName2.
            intDrawLeft = 780;
            intDrawRight = 830;
            height = 10;
            //其他1
            intColumnTeam = 25;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            intDrawLeft = 830;
            intDrawRight = 880;
            height = 10;
            //其他2

            intColumnTeam = 26;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intDrawLeft, intDrawTop, intDrawRight, intDrawBottom, height, dis, strText, e);
            }

            #endregion


            // Cleared after the observation columns; the special-record conversion below may set
            // it again.
            this.m_bSummaryRow = false;

            #region 特殊情况记录
            intDrawLeft = 880;
            intDrawRight = 1060;

            intColumnTeam = 27;
            // Slot 27 holds one wrapped line of the special record, with its text and XML, as
            // split by m_objGetRecordsValueArr.
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            string Content_Xml = this.m_strGetXml(objDataArr[m_intCurrentContentRow][intColumnTeam]);
           
            // A context local to this row, separate from the field made in m_mthInitPrintTool, is
            // loaded with the line's text and XML.
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            m_objPrintContext.m_mthSetContextWithAllCorrect(strText, Content_Xml);
            if (strText.Trim().Length != 0)
            {
                // Printed 180 pixels wide from x 880, dis below the row top, filling the
                // special-record column.
                m_objPrintContext.m_mthPrintLine(180, intDrawLeft, intDrawTop + dis, e.Graphics);

            }

            #endregion

            #region 签名

            intDrawLeft = 1060;
            intDrawRight = 1170;
            intColumnTeam = 28;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumnTeam]);
            // Slot 28 is filled only on an entry's first row.
            if (strText.Trim().Length != 0)
            {
                // Names over five characters are split across two lines: the first five at top + 5
                // and the rest at top + 25, so a seven-character name prints 5 then 2. Shorter
                // names print once at top + 15.
                if (strText.Length > 5)
                {

                    e.Graphics.DrawString(strText.Substring(0, 5),
                        this.m_fotTinyFont,
                        this.m_slbBrush,
                        intDrawLeft,
                        intDrawTop + 5);

                    e.Graphics.DrawString(strText.Substring(5),
                       this.m_fotTinyFont,
                       this.m_slbBrush,
                       intDrawLeft,
                      intDrawTop + 25);


                }
                else
                {
                    e.Graphics.DrawString(strText,
                        this.m_fotTinyFont,
                        this.m_slbBrush,
                        intDrawLeft,
                        intDrawTop + dis);
                }



            }
            #endregion

            // Both counters advance only for a printed row: the first is the index into
            // objDataArr, the second the position on the page that m_blnCheckPageChange tests.
            m_intCurrentContentRow++;

            m_intCurrentPagePrintRow++;

            return enmReturnValue.OK;

        }


        /// <summary>
        /// 从数据库中获取类好打印的护理数据
        /// </summary>
        /// <param name="p_objTransDataInfo">书写的护理数据对象</param>
        /// <returns></returns>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Flattens one record into print rows, each a 30-slot array laid out as the row
            // printer reads it. An entry can become several rows, one per wrapped line of its
            // special-record text. Returns null when the record has neither entries nor details,
            // or when building throws.
            object[] objOneRow;

            ArrayList arlRowList = new ArrayList();
            ArrayList arlDetail = new ArrayList();
            int intDetailCount = 0;
            int intRecordCount = 0;
            bool blnFlag = false;
            bool blnDetailAdded = false;

            try
            {
                clsOrthopedicsNurseRecord_DataInfo objR = new clsOrthopedicsNurseRecord_DataInfo();

                // The cast throws for other transferred types; the catch at the end then shows the
                // message and returns null, and m_mthAddDataToGrid skips the record.
                objR = (clsOrthopedicsNurseRecord_DataInfo)p_objTransDataInfo;

                if (objR.m_objRecordArr == null && objR.m_objDetailArr == null)
                {
                    return null;
                }

                if (objR.m_objRecordArr != null)
                {
                    string seleqRight = "";
                    string speciaRight = "";
                    // First pass: each entry's special-record text and XML are split into lines of
                    // width 28, and the line texts, line XML and line count are kept in arlDetail
                    // at the entry's own index.
                    for (int j = 0; j < objR.m_objRecordArr.Length; j++)
                    {
                        clsOrthopedicsNurseRecord_VO objRecord = objR.m_objRecordArr[j];
                        object[] objX1 = new object[3];
                        seleqRight = objRecord.m_strSPECIAL_RIGHT;
                        speciaRight = objRecord.m_strSPECIAL_XML;
                     
                        // A non-empty first custom name replaces both headings, so the last such
                        // entry in the record wins, and the values stay in the fields for later
                        // records.
                        if (objRecord.m_strCUSTOM1_NAME != "")
                        {
                            strCustomName1 = objRecord.m_strCUSTOM1_NAME;
                            strCustomName2 = objRecord.m_strCUSTOM2_NAME;
                        }
                        string[] strCaseCol = null;
                        string[] strCaseXml = null;
                        jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(seleqRight, speciaRight, 28, out strCaseCol, out strCaseXml);

                        objX1[0] = strCaseCol;
                        objX1[1] = strCaseXml;
                        objX1[2] = strCaseCol.Length;
                        arlDetail.Add(objX1);
                    }
                }

                if (objR.m_objRecordArr != null)//按时间点记录
                {
                    intRecordCount = objR.m_objRecordArr.Length;
                }

                int m_iNowdetailCount = 0;

                // Hour limit for folding revisions, parsed from system setting 3001 for the
                // current hospital; a value that does not parse falls back to 6.
                int intLimitHour = 6;
                // 获取时间限制， 如果当前的时间小于这个时间， 那么直接覆盖最后一个值的时间
                try
                {
                    intLimitHour = Int32.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intLimitHour = 6;
                }

                // Second pass: one or more rows per entry, in array order.
                for (int i = 0; i < intRecordCount; i++)
                {
                    blnDetailAdded = false;
                    objOneRow = new object[30];

                    // objCurrent is an instance field, so after the loop it still refers to the
                    // last entry visited, which the detail loop below reads for dates.
                    objCurrent = objR.m_objRecordArr[i];
                    // For the last entry objNext stays this newly constructed VO rather than null,
                    // and the comparisons below run against it.
                    clsOrthopedicsNurseRecord_VO objNext = new clsOrthopedicsNurseRecord_VO();

                    if (i < intRecordCount - 1)
                    {
                        objNext = objR.m_objRecordArr[i + 1];
                    }

                    clsOrthopedicsNurseRecord_VO objPrevious = null;

                    if (i > 0)
                    {
                        objPrevious = objR.m_objRecordArr[i - 1];
                    }

                    #region  处理添加个性化显示的数据

                    // An entry is folded into the next when both share creation and open dates,
                    // the next was modified by this entry's creator, and the two modification
                    // times are less than intLimitHour apart in whole hours.
                    if ((objNext != null)
                        && (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate)
                        && (objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim())
                        && (objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate))
                    {


                        // TotalHours is truncated by the int cast. Example with the default limit
                        // 6: 4 h 30 min gives 4 and the entry is skipped; 6 h 10 min gives 6 and
                        // it is printed.
                        TimeSpan ts = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;

                        if ((int)ts.TotalHours < intLimitHour)
                        {
                            // blnFlag is not reset within the method, so after the first fold no
                            // later entry of this record gets red text.
                            blnFlag = true;
                            continue;
                        }

                    }
                    // Entries whose creation date is DateTime.MinValue get no key slots, date or
                    // time.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {

                        objOneRow[0] = objCurrent.m_dtmRecordDate;
                        objOneRow[1] = enmRecordsType.OrthopedicsNurseRecord;
                        objOneRow[2] = objCurrent.m_dtmOpenDate;
                        objOneRow[3] = objCurrent.m_dtmModifyDate;
                        objOneRow[29] = objCurrent.m_strCreateUserID;

                        // Date text only when the day differs from the previous entry's, which may
                        // belong to an earlier record because m_dtmPreRecordDate is a field.
                        // Example: a second entry on the same day at a later time shows its time
                        // but no date.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objOneRow[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }


                        // Time text only when the full timestamp differs, so two entries with the
                        // same record time print the time once.
                        if (this.m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objOneRow[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }

                    }
                    #endregion
                    // Slots 6 to 26 each follow one pattern: the text is the entry's value; the
                    // XML becomes a revision mark with the modifying user when the next version of
                    // the same entry holds a different value; the text turns red when the previous
                    // version had this value empty and no fold has happened.
                    bool blnChange = false;

                    string strMyText;
                    string strMyXML;

                    // 意识
                    strMyText = objCurrent.m_strCONSCIOUS_RIGHT;
                    // Slot 6, consciousness, printed between x 120 and 150.
                    strMyXML = "<root />";
                    // Values are compared with string inequality, so a null and an empty value
                    // count as different and still produce a revision mark.
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    // string.IsNullOrEmpty means only a null or empty earlier value triggers red;
                    // an earlier value of spaces does not.
                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strCONSCIOUS_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    // A new value object per slot, because the row keeps a reference to each one.
                    clsDSTRichTextBoxValue objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    // blnChange is cleared here so the red flag does not carry into the next
                    // field.
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[6] = objCurrentValue;//意识


                    // 瞳孔直径左
                    strMyText = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    // Slot 7, left pupil diameter, printed between x 150 and 180.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER1_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[7] = objCurrentValue;//瞳孔直径


                    // 瞳孔直径右
                    strMyText = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    // Slot 8, right pupil diameter, printed between x 180 and 210.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER2_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[8] = objCurrentValue;//瞳孔直径



                    // 瞳孔对光反射左
                    strMyText = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    // Slot 9, left light reflex, printed between x 210 and 240.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT1_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[9] = objCurrentValue;



                    // 瞳孔对光反射右
                    strMyText = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    // Slot 10, right light reflex, printed between x 240 and 270, the last of the
                    // pupil group.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT2_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[10] = objCurrentValue;


                    //temperature 体温
                    strMyText = objCurrent.m_strTEMPERATURE_RIGHT;
                    // Slot 11, temperature, printed between x 270 and 320.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strTEMPERATURE_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[11] = objCurrentValue;//体温

                    //HeartRate 心率
                    strMyText = objCurrent.m_strPULSE_RIGHT;
                    // Slot 12, pulse or heart rate, printed between x 320 and 360 under the P/HR
                    // heading.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPULSE_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[12] = objCurrentValue;//心率


                    //Breath 呼吸
                    strMyText = objCurrent.m_strBREATHING_RIGHT;
                    // Slot 13, respiration, printed between x 360 and 400.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strBREATHING_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[13] = objCurrentValue;//呼吸

                    //BloodPress 血压
                    strMyText = objCurrent.m_strBLOODPRESS_RIGHT;
                    // Slot 14, blood pressure, printed between x 400 and 470 and split on '/' by
                    // the row printer.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strBLOODPRESS_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[14] = objCurrentValue;//血压


                    //SpO2 血氧饱和度
                    strMyText = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    // Slot 15, oxygen saturation, printed between x 470 and 510.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strBLOODOXYGEN_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[15] = objCurrentValue;//血氧饱和度

                    // 疼痛
                    strMyText = objCurrent.m_strPAIN_RIGHT;
                    // Slot 16, pain, printed between x 510 and 540.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPAIN_RIGHT != objCurrent.m_strPAIN_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPAIN_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[16] = objCurrentValue;//疼痛

                    // 伤口敷料
                    strMyText = objCurrent.m_strWOUNDDRESS_RIGHT;
                    // Slot 17, wound dressing, printed between x 540 and 570.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strWOUNDDRESS_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[17] = objCurrentValue;//伤口敷料



                    // 患肢颜色
                    strMyText = objCurrent.m_strLIMBCOLOR_RIGHT;
                    // Slot 18, limb colour, printed between x 570 and 600.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strLIMBCOLOR_RIGHT != objCurrent.m_strLIMBCOLOR_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strLIMBCOLOR_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strLIMBCOLOR_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[18] = objCurrentValue;//患肢颜色



                    // 患肢感觉
                    strMyText = objCurrent.m_strLIMBFEEL_RIGHT;
                    // Slot 19, limb sensation, printed between x 600 and 630.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strLIMBFEEL_RIGHT != objCurrent.m_strLIMBFEEL_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strLIMBFEEL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strLIMBFEEL_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[19] = objCurrentValue;//患肢感觉


                    // 患肢肿胀
                    strMyText = objCurrent.m_strLIMBSWELL_RIGHT;
                    // Slot 20, limb swelling, printed between x 630 and 660.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strLIMBSWELL_RIGHT != objCurrent.m_strLIMBSWELL_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strLIMBSWELL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strLIMBSWELL_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[20] = objCurrentValue;//患肢肿胀


                    // 石膏固定
                    strMyText = objCurrent.m_strCASTIMMOBILIZATION_RIGHT;
                    // Slot 21, cast fixation, printed between x 660 and 690.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCASTIMMOBILIZATION_RIGHT != objCurrent.m_strCASTIMMOBILIZATION_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strCASTIMMOBILIZATION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strCASTIMMOBILIZATION_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[21] = objCurrentValue;//石膏固定


                    // 牵引
                    strMyText = objCurrent.m_strTRACTION_RIGHT;
                    // Slot 22, traction, printed between x 690 and 720.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTRACTION_RIGHT != objCurrent.m_strTRACTION_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strTRACTION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strTRACTION_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[22] = objCurrentValue;//牵引


                    // 体位
                    strMyText = objCurrent.m_strPOSTURE_RIGHT;
                    // Slot 23, body position, printed between x 720 and 750.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPOSTURE_RIGHT != objCurrent.m_strPOSTURE_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strPOSTURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPOSTURE_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[23] = objCurrentValue;//体位


                    // 引流管
                    strMyText = objCurrent.m_strTUBE_RIGHT;
                    // Slot 24, drainage tube, printed between x 750 and 780.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTUBE_RIGHT != objCurrent.m_strTUBE_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strTUBE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strTUBE_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[24] = objCurrentValue;//引流管





                    // 自定义1
                    strMyText = objCurrent.m_strCUSTOM1_RIGHT;
                    // Slot 25, first custom column, printed between x 780 and 830 under
                    // strCustomName1.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strCUSTOM1_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[25] = objCurrentValue;//自定义1



                    // 自定义2
                    strMyText = objCurrent.m_strCUSTOM2_RIGHT;
                    // Slot 26, second custom column, printed between x 830 and 880 under
                    // strCustomName2.
                    strMyXML = "<root />";
                    if ((objNext != null)
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        strMyXML = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if ((objPrevious != null)
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strCUSTOM2_RIGHT)
                        && !blnFlag)
                    {
                        blnChange = true;
                    }


                    objCurrentValue = new clsDSTRichTextBoxValue();
                    objCurrentValue.m_strText = strMyText;
                    objCurrentValue.m_strDSTXml = strMyXML;
                    if (blnChange == true)
                    {

                        objCurrentValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnChange = false;
                    }


                    objOneRow[26] = objCurrentValue;//自定义2




                    #region 设置打印签名和病情

                    // Detail entries are taken by the entry's own index.
                    m_iNowdetailCount = i;
                    // The first-pass list holds one split entry per record entry, at matching
                    // indexes.
                    if (m_iNowdetailCount < arlDetail.Count)
                    {
                        // Each wrapped line becomes its own row: the first row also carries the
                        // observation slots, date, time and signer, and later rows carry only slot
                        // 27. Example: text split into 3 lines gives 3 rows, the last two blank
                        // except for the special record.
                        int intDetailRows = ((string[])((object[])arlDetail[m_iNowdetailCount])[0]).Length;
                        for (int k = 0; k < intDetailRows; k++)
                        {
                            // sign counts the rows of this entry; it is set back to zero after the
                            // entry so each entry starts again from the first row.
                            sign++;
                            // Only the first row of the entry gets the signer, read from
                            // objSignerArr[0]; an entry without signers prints no name.
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                strMyText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;

                                objOneRow[28] = strMyText;
                            }

                            if (k < ((string[])((object[])arlDetail[m_iNowdetailCount])[0]).Length)
                            {
                                strMyText = ((string[])((object[])arlDetail[m_iNowdetailCount])[0])[k];
                                strMyXML = ((string[])((object[])arlDetail[m_iNowdetailCount])[1])[k];
                                objCurrentValue = new clsDSTRichTextBoxValue();
                                objCurrentValue.m_strText = strMyText;
                                objCurrentValue.m_strDSTXml = strMyXML;
                                objOneRow[27] = objCurrentValue;
                            }

                            arlRowList.Add(objOneRow); /* 添加到记录行*/
                            // A fresh array is needed because the previous one now belongs to the
                            // row list.
                            objOneRow = new object[30];
                        }

                        sign = 0;
                        // Recorded after the entry so the next entry's date and time blanks
                        // compare against it.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        m_iNowdetailCount++;
                        blnDetailAdded = true;
                    }

                    if (!blnDetailAdded && m_iNowdetailCount == arlDetail.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objOneRow[4] = null;
                        }

                        int myrs = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int k = 0; k < myrs; k++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {

                                    strMyText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;

                                    objOneRow[28] = strMyText;


                                }
                            }

                            arlRowList.Add(objOneRow); /* 添加到记录行*/
                            objOneRow = new object[30];
                        }//循环处理签名的结束

                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }

                    #endregion
                }

                #region 循环处理病情

                // Emits the split lines of entries from m_iNowdetailCount onward as rows holding
                // only slot 27; the first line of each such entry also gets time, and a date on a
                // new day, from objCurrent.
                while (arlDetail != null && (m_iNowdetailCount < arlDetail.Count && arlDetail.Count > 0))
                {
                    //这个是用来循环处理病情多于一行的问题的
                    if (intDetailCount < ((string[])((object[])arlDetail[m_iNowdetailCount])[0]).Length)
                    {
                        for (int n = intDetailCount; n < ((string[])((object[])arlDetail[m_iNowdetailCount])[0]).Length; n++)
                        {
                            object[] objX2 = new object[30];
                            // Builds a row holding only line n of this entry's special record.
                            this.m_mthSetOtherDetail((object[])arlDetail[m_iNowdetailCount], m_iNowdetailCount, n, null, out objX2);
                            if (n == 0)
                            {

                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != (this.m_dtmPreRecordDate.Date.ToString("yyyyMMdd")))
                                {
                                    objX2[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objX2[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                            arlRowList.Add(objX2);
                        }
                        // Advanced per entry so the date comparison for the next entry uses this
                        // one.
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;

                        m_iNowdetailCount++;
                        intDetailCount = 0;

                    }
                }
                #endregion

                // The row list is copied into a jagged array for indexed access by the row
                // printer.
                object[][] obj2 = new object[arlRowList.Count][];
                for (int i = 0; i < arlRowList.Count; i++)
                {
                    obj2[i] = (object[])arlRowList[i];
                }
                return obj2;
            }
            catch (Exception ex)
            {
                // Any exception is shown in a message box and null is returned, so the record
                // prints no rows.
                MessageBox.Show(ex.Message);
                return null;
            }
        }


        /// <summary>
        /// 设置记录本上必须出现的相关项目内容
        /// </summary>
        /// <param name="objDetail">0记录病情内容 1记录病情内容的Xml格式描述</param>
        /// <param name="intCurrentDetail">从数据库中读取到的第几行病情</param>
        /// <param name="intRowOfCurrentDetail">病情在此行可编辑框中的行数</param>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsOrthopedicsNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            // Builds a 30-slot row holding only the special-record line, with its text from
            // objDetail[0] and its XML from objDetail[1] at the same line index.
            objOtherDetail = new object[30];
            string strText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strXML = ((string[])objDetail[1])[intRowOfCurrentDetail];

            clsDSTRichTextBoxValue objDSTValue2 = new clsDSTRichTextBoxValue();
            objDSTValue2.m_strText = strText;
            objDSTValue2.m_strDSTXml = strXML;
            objOtherDetail[27] = objDSTValue2;
        }

        private string m_strGetXml(object obj)
        {
            // A null slot, a value that is not a clsDSTRichTextBoxValue, or one without XML all
            // give the empty root document, so the rich-text context always receives XML.
            string returnValue = "";
            if (obj == null)
            {
                returnValue = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objDST = (clsDSTRichTextBoxValue)obj;
                returnValue = objDST.m_strDSTXml == null ? "<root />" : objDST.m_strDSTXml;
            }
            else
            {
                returnValue = "<root />";
            }
            return returnValue;
        }

        /// <summary>
        /// Last date printed in the date column; repeated on the first row of a page whose row has
        /// no date of its own.
        /// </summary>
        private string strTempDate = string.Empty;
        private bool m_blnBeginPrintNewRecord = true;
        private bool blnBeginPrintNewRecord = true;
        private int intNowRow = 1;
        private int m_intRowNumberForPrintData;
        private int m_intRowNumberInValueArr;
        private int m_intRowNumberInTempArr;
        /// <summary>
        /// Coordinate table created in m_mthInitPrintTool and read by m_mthPrintTitleInfo for every
        /// header label.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        private string[][] m_strValueArr;
        /// <summary>
        /// Entry being turned into rows; it keeps its value between loop passes and is read by the
        /// detail loop after the main loop.
        /// </summary>
        private clsOrthopedicsNurseRecord_VO objCurrent;
        /// <summary>
        /// Row count within the current entry while rows are built; it goes back to zero after each
        /// entry so the signer lands on that entry's first row.
        /// </summary>
        private int sign;
        #endregion
    }
}
