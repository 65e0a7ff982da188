/*
 * Draws a cardiovascular nursing record sheet onto System.Drawing.Printing pages for one patient,
 * as an infPrintRecord implementation. Patient header data comes from m_mthSetPrintInfo, and
 * m_mthInitPrintContent then fetches the records through clsRecordsDomain; the other route is to
 * hand in a ready clsPrintInfo_Cardiovascular through m_mthSetPrintContent(object).
 * m_mthInitPrintTool must run before any page is drawn, because it creates the fonts, pen, brush
 * and layout helper that the drawing methods use. On each page the title, the fixed grid and the
 * column headings are drawn first. m_mthAddDataToGrid then turns one record at a time into 38-slot
 * row arrays through m_objGetRecordsValueArr and draws them through m_blnPrintOneRowValueCS. The
 * position across pages lives in instance fields (record index, row within the record, row within
 * the page, page number), which m_mthEndPrintSub resets; m_mthEndPrint may also write first-print
 * dates back when the data came from the database.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

//心血管专科护理记录打印工具类
namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// Instances keep per-run paging state in fields, so one instance serves one print job at a
    /// time. The public infPrintRecord methods are the entry points, and the private methods below
    /// them do the drawing and data conversion.
    /// </summary>
    public class clsCardiovascular_PrintTool : infPrintRecord
    {

        /// <summary>
        /// 记录领域类
        /// </summary>
        private clsRecordsDomain m_objRecordsDomain;

        /// <summary>
        /// 打印记录信息
        /// </summary>
        private clsPrintInfo_Cardiovascular m_objPrintInfo;

        /// <summary>
        /// 打印关键字定义枚举
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// These values are passed as int to clsPrintPageSettingForRecord.m_getCoordinatePoint.
            /// Only the header items, Page_HjalririaName and Page_Name_Title have their own
            /// positions there; any other value lands at the fallback point (400, 400).
            /// </summary>
            InPatientID_Title = 0,      //住院号标题
            InPatientID = 1,            //住院号
            InPatientDate_Title = 2,    //入院日期标题
            InPatientDate = 3,          //入院日期
            Name_Title = 4,             //姓名标题
            Name = 5,                   //姓名
            Sex_Title = 6,              //性别标题
            Sex = 7,                    //性别
            BedNo_Title = 8,            //床号标题
            BedNo = 9,                  //床号
            Dept_Title = 10,            //科别标题
            Dept = 11,                  //科别

            Page_HjalririaName = 12,     //医院名
            Page_Name_Title = 13,       //病人姓名标题
            Page_Title = 14,            //用于多页打印时的总体标题和签名等信息
            Page_Num = 15,              //RichText中的(Num) , 页号 当前页数
            Page_Of = 16,               //of
            Page_Count = 17,            //RichText中的{Count} , 总页数
            Print_Date_Title = 18,      //打印日期标题
            Print_Date = 19,            //打印日期

            RecordDate = 20,            //日期
            RecordTime = 21,            //时间

            RecordContent = 22,
            RecordSign1 = 23,           //记录者
            RecordSign2 = 24            //复核者
        }

        /// <summary>
        /// 打印内容的行数
        /// </summary>
        private int intCaseRowCount = 0;        

        /// <summary>
        /// 临时存储当前行打印数据
        /// </summary>
        private string[] strCurrentCaseTextArr = null;

        /// <summary>
        /// 临时存储当前行打印数据
        /// </summary>
        private string[] strCurrentCaseXmlArr = null;

        /// <summary>
        /// 临时存储当前行打印数据
        /// </summary>
        private string[] strCurrentCaseCreateDateArr = null;

        /// <summary>
        /// 存储被转换后的记录值集合
        /// </summary>
        private object[][] objDataArr;

        /// <summary>
        /// 当前所打印的内容数据为小结数据
        /// </summary>
        private bool m_bSummaryRow = false;

        #region 打印数据
        //数据打印方式为:
        //按页打印页眉页脚各位置内容
        //对每一条记录
        //  打印其记录 
        //  直到该页已经没有行打印或者达到可打印的最大行数

        /// <summary>
        /// 记录上一条数据的打印时间
        /// </summary>
        private DateTime m_dtmPreRecordDate = System.DateTime.MinValue;

        /// <summary>
        /// 值为2:当一行数据没有打印完毕,但已经到达了页底
        /// 下一页打印的起始打印行
        /// </summary>
        private int m_intCurrentPagePrintRow = 0;

        /// <summary>
        /// 值为2:打印内容时跳页后的起始连续次数
        /// </summary>
        private int m_intCurrentContentRow = 0;

        /// <summary>
        /// 值为2:打印内容时跳页后的起始打印记录
        /// </summary>
        private int m_intMainCurrentContentRow = 0;

        /// <summary>
        /// 值为3:当一行数据没有打印完毕,但已经到达了页底
        /// 下一页打印的起始行
        /// 最外层GDI的检点
        /// </summary>
        private int m_intMainCurrentPagePrintRow = 0;

        /// <summary>
        /// 打印统一数据集合
        /// </summary>
        private clsCardiovascular_DataInfo[] m_objPrintDataArr;

        /// <summary>
        /// 打印上下文对象
        /// </summary>
        private clsPrintRichTextContext m_objPrintContext = null;
        

        #endregion

        #region 打印工具属性定义
        /// <summary>
        /// 打印设置
        /// </summary>
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth = null;

        /// <summary>
        /// One intake or output entry, read by m_suSplitXML from the XML in m_strINTAKE_RIGHT or
        /// m_strOUTPUT_RIGHT. Name fills the content sub-column and Amount the ml sub-column of its
        /// group. Because it is a struct, the list keeps each entry's own values even though
        /// m_suSplitXML keeps filling one variable.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }

        /// <summary>
        /// 打印字体
        /// </summary>
        private Font m_fotTitleFont = null;
        /// <summary>
        /// Sizes are title 20 pt bold, header 10.5 pt, small 12 pt for the patient header and
        /// column headings, and tiny 9 pt for cell values. All are created in m_mthInitPrintTool
        /// and disposed in m_mthDisposePrintTools, so they are null before the first call and
        /// unusable after the second.
        /// </summary>
        private Font m_fotHeaderFont = null;
        private Font m_fotSmallFont = null;
        private Font m_fotTinyFont = null;


        /// <summary>
        /// 网格打印笔
        /// </summary>
        private Pen m_GridPen = null;

        /// <summary>
        /// 网格打印将用到的划刷
        /// </summary>
        private SolidBrush m_slbBrush = null;
        #endregion

        #region 打印内容中用到的属性定义

        /// <summary>
        /// 当前已经打印出的记录的数量
        /// </summary>
        private int m_intCurrentRecord;

        /// <summary>
        /// 表示打印一条记录时当前是第几行
        /// </summary>
        private int m_intNowRowInOneRecord;

        /// <summary>
        /// 字符串数组的数组，是本界面的主要数据源
        /// </summary>
        private string[][] m_strValueArr;

        /// <summary>
        /// 页面设置
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;

        /// <summary>
        /// m_intRowNumberForPrintData receives the row index at a page break in m_mthAddDataToGrid.
        /// m_blnPrintOneValueCS sets the other two to zero after each row that does not break the
        /// page, and m_mthEndPrintSub also clears the first one.
        /// </summary>
        private int m_intRowNumberForPrintData;
        private int m_intRowNumberInValueArr;
        private int m_intRowNumberInTempArr;

        /// <summary>
        /// 当前处理的记录
        /// </summary>
        private clsCardiovascular_VO objCurrent;

        /// <summary>
        /// 签名计数
        /// </summary>
        private int sign;

        /// <summary>
        /// m_blnIsFromDataSource is true after m_mthSetPrintInfo and false after
        /// m_mthSetPrintContent(object). It decides whether m_objGetPrintInfo may fetch data and
        /// whether m_mthEndPrint writes first-print dates. m_blnWantInit stays true until content
        /// has loaded, so m_objGetPrintInfo fetches again only while no load has succeeded.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        private bool m_blnWantInit = true;

        /// <summary>
        /// 自定义列名
        /// </summary>
        private string strCustomName = "";
        private string m_strCanModifyTime = "";
        /// <summary>
        /// Holds the last non-blank date text drawn in the date column. m_blnPrintOneRowValueCS
        /// repeats it on the first row of a new page when that row has no date of its own.
        /// </summary>
        private string strTempDate = string.Empty;
        private int m_intPosY = 280;
        private int intTempDeltaY = 40;
        /// <summary>
        /// Page number drawn at the foot of each page. It starts at 1 and rises at each page break
        /// in m_blnCheckPageChange; m_mthInitPrintTool and m_mthEndPrintSub put it back to 1.
        /// </summary>
        private int intNowPage = 1;
        private bool m_blnBeginPrintNewRecord = true;
        private bool blnBeginPrintNewRecord = true;
        private int intNowRow = 1;
        #endregion
        #region 主界面中用到的类
        /// <summary>
        /// 这个类保存每一个页的护士自定义名
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// 现在将界面中的每个项目被获得的元素放入到这个结构中
            /// </summary>
            /// <param name="p_intItemName"></param>
            /// <returns></returns>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // Keeps no state: each call builds a new PointF from the switch, so page positions
                // can only be changed here.
                PointF flt = new PointF();
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        flt = new PointF(500, 40);
                        break;
                    // The sheet title position; m_mthPrintTitleInfo draws the 18 pt title here,
                    // above the thick rule at y = 110.
                    case (int)enmItemDefination.Page_Name_Title:
                        flt = new PointF(480, 65);
                        break;
                    // Header-line pairs all share y = 130. Each title string is drawn at the title
                    // point and its value 50 units further right (60 for the in-patient ID). For
                    // example, the bed title is at (80, 130) and the bed number at (130, 130).
                    case (int)enmItemDefination.BedNo_Title:
                        flt = new PointF(80, 130);
                        break;
                    case (int)enmItemDefination.BedNo:
                        flt = new PointF(130, 130);
                        break;
                    case (int)enmItemDefination.Name_Title:
                        flt = new PointF(190, 130);
                        break;
                    case (int)enmItemDefination.Name:
                        flt = new PointF(240, 130);
                        break;
                    case (int)enmItemDefination.Sex_Title:
                        flt = new PointF(340, 130);
                        break;
                    case (int)enmItemDefination.Sex:
                        flt = new PointF(390, 130);
                        break;
                    case (int)enmItemDefination.Dept_Title:
                        flt = new PointF(440, 130);
                        break;
                    case (int)enmItemDefination.Dept:
                        flt = new PointF(490, 130);
                        break;
                    case (int)enmItemDefination.InPatientID_Title:
                        flt = new PointF(600, 130);
                        break;
                    case (int)enmItemDefination.InPatientID:
                        flt = new PointF(660, 130);
                        break;
                    // Unlisted values, including Page_Num, Page_Count and Print_Date, fall back to
                    // (400, 400), which lies inside the grid area.
                    default:
                        flt = new PointF(400, 400);
                        break;
                }
                return flt;
            }
        }

        #region 记录单打印---新样式打印时所用到的类和枚举值
        /// <summary>
        /// Holds one integer per named column; m_mthInitPrintTool creates it with every field at
        /// its default of 0.
        /// </summary>
        private class clsPrintLenth_ObsterNurseRecord_CS
        {
            /// <summary>
            /// 体温
            /// </summary>
            public int m_intPrintLenth_Temperature;
            /// <summary>
            /// 心率
            /// </summary>
            public int m_intPrintLenth_HeartRate;
            /// <summary>
            /// 呼吸
            /// </summary>
            public int m_intPrintLenth_Breath;
            /// <summary>
            /// 血压
            /// </summary>
            public int m_intPrintLenth_BloodPress;
            /// <summary>
            /// 血氧饱和度
            /// </summary>
            public int m_intPrintLenth_SpO2;
            /// <summary>
            /// 入量
            /// </summary>
            public int m_intPrintLenth_In;
            /// <summary>
            /// 出量
            /// </summary>
            public int m_intPrintLenth_Out;
            /// <summary>
            /// 乳房局部
            /// </summary>
            public int m_intPrintLenth_Breast;
            /// <summary>
            /// 泌乳情况
            /// </summary>
            public int m_intPrintLenth_Lactation;
            /// <summary>
            /// 宫底
            /// </summary>
            public int m_intPrintLenth_Cornual;
            /// <summary>
            /// 子宫
            /// </summary>
            public int m_intPrintLenth_Uterotonic;
            /// <summary>
            /// 腹部伤口
            /// </summary>
            public int m_intPrintLenth_WoundBelly;
            /// <summary>
            /// 会阴伤口
            /// </summary>
            public int m_intPrintLenth_WoundPerineum;
            /// <summary>
            /// 产妇及新生儿情况
            /// </summary>
            public int m_intPrintLenth_RecordContent;
            /// <summary>
            /// 特殊情况
            /// </summary>
            public int m_intPrintLenth_Custom;
        }

        /// <summary>
        /// Layout constants whose values match the literals used when drawing: top edge 150, left
        /// edge 40, right edge 1130, 30 units per row, and 20 as the last horizontal-line index in
        /// m_mthPrintRectangleInfo.
        /// </summary>
        enum enmRecordRectangleInfo
        {
            TopY = 150,
            LeftX = 40,
            RightX = 1130,
            RowStep = 30,
            RowLinesNum = 20,
            VOffSet = 15,
            ColumnsNum = 20,
            ColumnsMark1 = 80,
            ColumnsMark2 = 100,

            ColumnsMark3 = 120,
            ColumnsMark4 = 140,
            ColumnsMark5 = 160,
            ColumnsMark6 = 180,
            ColumnsMark7 = 210,
            ColumnsMark8 = 240,
            ColumnsMark9 = 270,
            ColumnsMark10 = 310,
            ColumnsMark11 = 340,
            ColumnsMark12 = 370,
            ColumnsMark13 = 400,
            ColumnsMark14 = 430,
            ColumnsMark15 = 460,
            ColumnsMark16 = 490,
            ColumnsMark17 = 520,
            ColumnsMark18 = 550,
            ColumnsMark19 = 580,
            ColumnsMark20 = 610,
            ColumnsMark21=640,
            ColumnsMark22=670,
            ColumnsMark23=700,
            ColumnsMark24=730,
            ColumnsMark25=760,
            ColumnsMark26=790,
            ColumnsMark27=820,
            ColumnsMark28=850,
            ColumnsMark29=880,
            ColumnsMark30=910,     
            ColumnsMark31=1020,
        }

        /// <summary>
        /// 这个类保存打印时每一页的信息
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            /// <summary>
            /// Per-page header values, filled fresh from m_objPrintInfo on every call to
            /// m_mthPrintTitleInfo. The name, sex, bed, department and in-patient ID fields are the
            /// ones drawn on the header line.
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

        #endregion

        /// <summary>
        /// Reading the setting here dereferences clsGlobalValueTool.m_OblGlobalHjalriria, so that
        /// global must be set before the tool is constructed.
        /// </summary>
        public clsCardiovascular_PrintTool()
        {
            // Setting "3001" for this hjalriria; m_objGetRecordsValueArr reads it again as the
            // merge window in hours.
            m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #region 公共接口            -- infPrintRecord
        /// <summary>
        ///  打印时的病人和就诊信息
        ///  应用程序打印时先调用m_mthSetPrintInfo设置病人相关信息，
        ///   然后调用m_mthInitPrintContent来初始化打印内容。（此时首页会被设置过）
        ///  否则只调用m_mthSetPrintContent.(首页没有被设置）
        /// </summary>
        /// <param name="p_objPatient">病人信息</param>
        /// <param name="p_dtmOpenDate">就诊日期</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Marks the tool as database-backed; m_mthInitPrintContent, m_objGetPrintInfo and
            // m_mthEndPrint all branch on this flag. A new clsPrintInfo_Cardiovascular is created,
            // so any content given earlier through m_mthSetPrintContent(object) is replaced.
            m_blnIsFromDataSource = true;
            clsEmrPatient_VO m_objPatient = p_objPatient;
            m_objPrintInfo = new clsPrintInfo_Cardiovascular();
            // A null patient gives empty strings for every text field and DateTime.MinValue for
            // the HIS admission date. The empty m_strInPatentID then makes m_mthInitPrintContent
            // return without fetching and makes m_mthAddDataToGrid print only headings and page
            // numbers.
            m_objPrintInfo.m_strInPatentID = (m_objPatient != null ? m_objPatient.m_strINPATIENTID_CHR : "");
            m_objPrintInfo.m_strPatientName = (m_objPatient != null ? m_objPatient.m_strLASTNAME_VCHR : "");
            m_objPrintInfo.m_strSex = (m_objPatient != null ? m_objPatient.m_strSEX_CHR : "");
            m_objPrintInfo.m_strAge = (m_objPatient != null ? m_objPatient.m_strAGELONG_CHR : "");
            m_objPrintInfo.m_strBedName = (m_objPatient != null ? m_objPatient.m_strCODE_CHR : "");
            m_objPrintInfo.m_strDeptName = (m_objPatient != null ? m_objPatient.m_strDeptName : "");
            m_objPrintInfo.m_strAreaName = (m_objPatient != null ? m_objPatient.m_strAreaName : "");
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;

            // The register ID is the key passed to clsRecordsDomain.m_lngGetPrintInfo and
            // m_lngUpdateFirstPrintDate. The in-patient ID is copied twice: into m_strInPatentID,
            // used as the "has a patient" test, and into m_strHISInPatientID, the value drawn in
            // the header.
            m_objPrintInfo.m_StrRegisterId = (m_objPatient != null ? m_objPatient.m_strREGISTERID_CHR : "");
            m_objPrintInfo.m_strHISInPatientID = (m_objPatient != null ? m_objPatient.m_strINPATIENTID_CHR : "");
            m_objPrintInfo.m_dtmHISInPatientDate = (m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue);
        }

        /// <summary>
        /// 如果在m_mthSetPrintInfo中设置的病人就诊信息，则通过此方法初始化打印内容
        /// 注意此时首页会被设置过
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Precondition: m_mthSetPrintInfo must have run first. Otherwise a message box is
            // shown and nothing is loaded.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // With no in-patient ID there is nothing to fetch. Returning here leaves m_blnWantInit
            // true and the data arrays untouched.
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }

            //获取打印数据集
            m_objRecordsDomain = new clsRecordsDomain((enmRecordsType)clsGlobalRecordsDefine.m_intRECORDS_PATHOLOGICAL_CARDIOVASCULAR);      //设置记录的类型
            // Fetches records for the register ID, passing
            // clsLocalInfoXMLTool.m_IntPrintRecordNumber as the count argument. Three parallel
            // arrays are filled by reference: the records, their first-print dates and their
            // first-print flags. m_mthEndPrint later reads the flags and dates by the same index
            // as the records, so the three must stay aligned.
            long lngRes = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId,
                  clsLocalInfoXMLTool.m_IntPrintRecordNumber,
                  ref m_objPrintInfo.m_objTransDataArr,
                  ref m_objPrintInfo.m_dtmFirstPrintDateArr,
                  ref m_objPrintInfo.m_blnIsFirstPrintArr);
            // A result of zero or less counts as failure. No content is set and m_blnWantInit
            // stays true, so the next m_objGetPrintInfo call tries again.
            if (lngRes <= 0)
            {
                return;
            }

            //设定打印内容
            m_mthSetPrintContent(this.m_objPrintInfo.m_objTransDataArr, this.m_objPrintInfo.m_dtmFirstPrintDateArr);
            // Copies the converted array back into the print info, because m_objGetPrintInfo tests
            // m_objPrintInfo.m_objPrintDataArr rather than the field.
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            // Reached only after a successful fetch; from here on, m_objGetPrintInfo returns the
            // loaded info without fetching again.
            m_blnWantInit = false;
        }

        /// <summary>
        /// 当记录种病历内容已经是从数据库中获得时，应用程序通过此方法直接将结果添加的打印对象内
        /// 此时病历内容表内存有相应的病历内容和mis_md01表内容和org表的所需要的信息
        /// </summary>
        /// <param name="p_objPrintContent">从病历内容表类型的继承类，打印类中的方法已经完全包含了转换方法</param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            //类型判断
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_Cardiovascular")
            {
                // Reached when the runtime type name is not exactly clsPrintInfo_Cardiovascular,
                // so a subclass is rejected too. On rejection the current content is kept.
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // Content supplied this way is treated as not database-backed, so m_mthEndPrint only
            // resets counters and writes no first-print dates.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_Cardiovascular)p_objPrintContent;
            // Uses the caller's already converted array as it is; m_mthSetPrintInfo and the fetch
            // step are bypassed.
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            m_blnWantInit = false;
        }

        /// <summary>
        /// 获取打印信息
        /// 当从病历内容获取时，首先设定病人信息，然后再通过次方法获取打印内容
        /// 当m_mthSetPrintContent设置打印内容时，直接通过该方法返回打印内容
        /// </summary>
        public object m_objGetPrintInfo()
        {
            // In database mode the first call loads content lazily. In supplied-content mode the
            // object given to m_mthSetPrintContent is returned directly.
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
            // A missing or empty data array yields null, which tells the caller there is nothing
            // to print even when patient info is set.
            if (m_objPrintInfo.m_objPrintDataArr == null || m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            return m_objPrintInfo;
        }

        /// <summary>
        /// 初始化打印工具
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Creates every GDI object the drawing methods need and resets the page counters. It
            // must run before BeginPrint or any PrintPage call; m_mthDisposePrintTools releases
            // the fonts, pen and brush made here.
            m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotSmallFont = new Font("SimSun", 12);
            m_fotTinyFont = new Font("SimSun", 9);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
            // Default rich-text context in black 12 pt. The special-record column builds its own
            // context for each row.
            m_objPrintContext = new clsPrintRichTextContext(Color.Black, m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();
            // A print run starts from record 0 on page 1. The other paging indexes start at 0 or
            // were cleared by m_mthEndPrintSub at the end of the previous run.
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }
        /// <summary>
        /// 从病历内容中打印时：释放打印工具
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes the six objects made in m_mthInitPrintTool, so that method must have run
            // first. After this call the tool needs m_mthInitPrintTool again before it can print.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 打印该记录类型的信息之前要设置的内容
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs; the cast throws InvalidCastException for
            // anything else.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印单页的方法
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs. Each call draws one complete page and
            // sets HasMorePages to request the next one.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 单页打印预览
        /// 专门为发放单页时的预览打印设计
        /// </summary>
        /// <param name="p_pstDefault"></param>
        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            // Opens a preview whose events route back into this tool. Begin and end print go to
            // the same handlers used for real printing. The frame and content events split each
            // page into its fixed parts and its data rows.
            jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF dlgPreview = new jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF();
            dlgPreview.m_evtBeginPrint += new System.Drawing.Printing.PrintEventHandler(frmPreview_m_evtBeginPrint);
            dlgPreview.m_evtEndPrint += new System.Drawing.Printing.PrintEventHandler(frmPreview_m_evtEndPrint);
            dlgPreview.m_evtPrintContent += new System.Drawing.Printing.PrintPageEventHandler(frmPreview_m_evtPrintContent);
            dlgPreview.m_evtPrintFrame += new System.Drawing.Printing.PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            // ShowDialog returns only after the preview window is closed.
            dlgPreview.ShowDialog();
        }

        private void frmPreview_m_evtBeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            m_mthBeginPrint(e);
        }

        private void frmPreview_m_evtEndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            m_mthEndPrint(e);
        }

        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // Draws only the data rows and the page number; the frame handler below draws the rest
            // of the page.
            m_mthAddDataToGrid(e);
        }

        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Same order as m_mthPrintPageSub: title, grid lines, then column headings, so the
            // headings are drawn over the grid.
            m_mthPrintTitleInfo(e);
            m_mthPrintRectangleInfo(e);
            m_mthPrintHeaderInfo(e);
        }

        /// <summary>
        /// 打印该记录类型的信息完全结束后，要设置和执行的内容。例如保存信息等
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            //只有当为实时调用状态才做更新操作
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                // The paging counters are reset on this path as well before returning.
                m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }

            // A cancelled job writes nothing back but still resets the paging counters below.
            if (!((PrintEventArgs)p_objPrintArg).Cancel)
            {
                //看看哪些记录已有过至少一次的打印了
                if (this.m_objPrintInfo.m_blnIsFirstPrintArr != null)
                {
                    // Two parallel lists collect the m_intFlag and the record open date of every
                    // record flagged as printed for the first time. Both lists are passed together
                    // to m_lngUpdateFirstPrintDate.
                    ArrayList lstFlags = new ArrayList();
                    ArrayList lstCreateDates = new ArrayList();
                    int intAtLeastPrintOne = -1;
                    for (int i = 0; i < this.m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                    {
                        // m_blnIsFirstPrintArr is indexed in step with m_objTransDataArr, so index
                        // i picks the matching record.
                        if (this.m_objPrintInfo.m_blnIsFirstPrintArr[i])
                        {
                            lstFlags.Add(this.m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                            lstCreateDates.Add(this.m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                            // Keeps the last flagged index; its first-print date is the one
                            // written for every flagged record. Example: flags [false, true, true]
                            // give lists of two entries and use m_dtmFirstPrintDateArr[2].
                            intAtLeastPrintOne = i;
                        }
                    }
                    if (intAtLeastPrintOne >= 0)
                    {
                        // Runs only when at least one record was flagged. ArrayList.ToArray with
                        // an element type turns the boxed values into typed int[] and DateTime[]
                        // arrays.
                        this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(this.m_objPrintInfo.m_StrRegisterId, (int[])lstFlags.ToArray(typeof(int)), (DateTime[])lstCreateDates.ToArray(typeof(DateTime)), this.m_objPrintInfo.m_dtmFirstPrintDateArr[intAtLeastPrintOne]);
                    }
                }
            }

            // Reset so that a later print run starts again from the first record on page 1.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        #endregion

        #region 内建方法
        /// <summary>
        /// 内部方法，设置名字、时间、所有签名的结构和文件路径
        /// </summary>
        /// <param name="p_objTransDataArr"></param>
        /// <param name="p_dtmFirstPrintDate"></param>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try
            {
                // Both arrays must exist and have the same length. Otherwise a message box is
                // shown and m_objPrintDataArr keeps its previous value.
                if (null == p_objTransDataArr
                    || null == p_dtmFirstPrintDate
                    || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }

                // The array is first sized to the input length and then replaced by a typed copy.
                // ArrayList.ToArray(typeof(clsCardiovascular_DataInfo)) needs every element to be
                // that type; if one is not, the exception is caught below and the fresh array of
                // nulls remains.
                this.m_objPrintDataArr = new clsCardiovascular_DataInfo[p_objTransDataArr.Length];
                ArrayList lstTempTransDataArr = new ArrayList();
                lstTempTransDataArr.AddRange(p_objTransDataArr);
                this.m_objPrintDataArr = (clsCardiovascular_DataInfo[])lstTempTransDataArr.ToArray(typeof(clsCardiovascular_DataInfo));
            }
            catch (Exception exc)
            {
                // Errors here are only written to the console. The caller carries on and stores
                // whatever m_objPrintDataArr holds.
                Console.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// 内部方法，将打印数据排序
        /// </summary>
        /// <param name="p_objTansDataInfoArr"></param>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // ArrayList.Sort uses each element's IComparable implementation, so the order is
            // whatever clsTransDataInfo defines. The sorted copy replaces the caller's array
            // through ref.
            ArrayList lstTans = new ArrayList(p_objTansDataInfoArr);
            lstTans.Sort();
            //按排序好的再得到数组形式
            p_objTansDataInfoArr = (clsTransDataInfo[])lstTans.ToArray(typeof(clsTransDataInfo));
        }

        /// <summary>
        /// 这个方法体是BeginPrint事件的开始方法体
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Loads data lazily when printing starts without a prior load. m_objPrintInfo must be
            // non-null here, because it is dereferenced first.
            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }

        }

        /// <summary>
        /// 这个方法体是PrintPage事件的开始方法体
        /// </summary>
        /// <param name="p_objPrintPageArg"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            try
            {
                //该记录已经是单页记录，所以设置到连续打印结束
                p_objPrintPageArg.HasMorePages = false;
                //打印首页
                m_mthPrintTitleInfo(p_objPrintPageArg);
                //打印单元格
                m_mthPrintRectangleInfo(p_objPrintPageArg);
                //打印每一列的含义
                m_mthPrintHeaderInfo(p_objPrintPageArg);

                // HasMorePages was set to false first. Only a page break inside m_mthAddDataToGrid
                // sets it back to true, so only a page break asks the printer for another page;
                // title, grid and headings are redrawn on every page.
                m_mthAddDataToGrid(p_objPrintPageArg);
            }
            catch (Exception ex)
            {
                // Any drawing error is shown with its stack trace instead of reaching the print
                // controller. HasMorePages keeps whatever value it had when the error occurred.
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 这个方法体是打印该记录种的一业或多页病历信息完全结束之前要做的操作
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            //打印时调用的临时变量
            this.m_intCurrentRecord = 0;
            // Clears every paging position so the next BeginPrint starts at record 0, row 0, page
            // 1.
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
            m_intRowNumberForPrintData = 0;
            this.m_intCurrentContentRow = 0;
            this.m_intMainCurrentContentRow = 0;
            this.m_intCurrentPagePrintRow = 0;
            //表格从指定的坐标点开始打印
            m_intPosY = 370;
        }

        //设置打印的各种信息
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            //基础信息值对象
            clsEveryRecordPageInfo m_objEveryRecordPageInfo = new clsEveryRecordPageInfo();
            // Copies patient values from m_objPrintInfo into a fresh per-page object on every
            // page, so changes to the print info between pages show on the next page.
            m_objEveryRecordPageInfo.strAge = m_objPrintInfo.m_strAge;
            m_objEveryRecordPageInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            m_objEveryRecordPageInfo.strBedNo = m_objPrintInfo.m_strBedName;
            m_objEveryRecordPageInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            m_objEveryRecordPageInfo.strSex = m_objPrintInfo.m_strSex;
            m_objEveryRecordPageInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            m_objEveryRecordPageInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            m_objEveryRecordPageInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            // The print time is filled in only when a patient is set; otherwise it stays empty.
            m_objEveryRecordPageInfo.strPrintDate = m_objPrintInfo.m_strInPatentID != "" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";

            // The title is drawn with its own 18 pt font at the Page_Name_Title point.
            e.Graphics.DrawString(
                "护理记录单（心血管内科）",
                new System.Drawing.Font("黑体", 18),
                this.m_slbBrush,
                this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            // A 3-unit-wide rule across the page at y = 110, between the title and the header line
            // at y = 130. The grid top is at y = 150.
            e.Graphics.DrawLine(new Pen(Color.Black, 3), 80, 110, 1080, 110);

            // Each header field is drawn as a title with a blank of underscores, then its value at
            // the next enmItemDefination point. Values are empty strings when no patient was set.
            e.Graphics.DrawString("床号:____", m_fotSmallFont, this.m_slbBrush,
                    this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(m_objEveryRecordPageInfo.strBedNo, m_fotSmallFont, this.m_slbBrush,
                    this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));
            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, this.m_slbBrush,
                    this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(m_objEveryRecordPageInfo.strPatientName, m_fotSmallFont, this.m_slbBrush,
                    this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));
            e.Graphics.DrawString("性别:____", m_fotSmallFont, this.m_slbBrush,
                    this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(m_objEveryRecordPageInfo.strSex, m_fotSmallFont, this.m_slbBrush,
                    this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));
            e.Graphics.DrawString("科室:______________", m_fotSmallFont, this.m_slbBrush,
                    this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(m_objEveryRecordPageInfo.strDeptName, m_fotSmallFont, this.m_slbBrush,
                    this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));
            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, this.m_slbBrush,
                    this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(m_objEveryRecordPageInfo.strInPatientID, m_fotSmallFont, this.m_slbBrush,
                    this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
        }

        /// <summary>
        /// 用于每行切换页面的时候都要打印
        /// </summary>
        /// <param name="x">精确到开始绘制字符串的左上角的x坐标</param>
        /// <param name="y">精确到开始绘制字符串的左上角的y坐标</param>
        /// <param name="x1">精确到开始绘制字符串的右下角的x坐标</param>
        /// <param name="y1">精确到开始绘制字符串的右下角的y坐标</param>
        /// <param name="iLimitLenth">打印误差计算</param>
        /// <param name="e">画布</param>
        /// <param name="fotNormal">第一次打印所用到的字体大小(误差较大)</param>
        /// <param name="fotSmall">第二次打印所用到的字体大小(误差范围小)</param>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // rectNorm starts 1 unit below y and rectSmall starts yOff units below y; both are x1
            // - x wide and y1 - y high. With LineLimit set, only lines that fit wholly inside the
            // rectangle are drawn.
            RectangleF rectNorm = new RectangleF(x, y + 1 + 0, x1 - x, y1 - y);
            RectangleF rectSmall = new RectangleF(x, y + yOff, x1 - x, y1 - y);

            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;
            // Text longer than iLimitLenth uses fotSmall. Text one character over the limit keeps
            // the yOff position; two or more over moves up to rectNorm. Example with limit 6 and
            // yOff 15: "36.5" (4 characters) uses fotNormal at y + 15, a 7-character text uses
            // fotSmall at y + 15, and an 8-character text uses fotSmall at y + 1.
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, this.m_slbBrush, rectNorm, strFormat);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, this.m_slbBrush, rectSmall, strFormat);
                }
            }
            else
            {
                // Text within the limit is centred between x and x1 in fotNormal.
                e.Graphics.DrawString(strContent, fotNormal, this.m_slbBrush, rectSmall, strFormat);
            }
        }

        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // Single-font variant: it draws at y + yOff, centred, with no length test.
            RectangleF rectSmall = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, this.m_slbBrush, rectSmall, strFormat);
        }
        /// <summary>
        /// 将某一内容组合为Xml格式
        /// </summary>
        /// <param name="p_strText"></param>
        /// <returns></returns>
        private string m_strGetDSTTextXML(string p_strText,string p_strModifyUserID,string p_strModifyUserName)
        {
            // Wraps a value, together with the modifying user's ID and name, into DST rich-text
            // XML with black text on white. The result goes into m_strDSTXml of cell values.
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText,p_strModifyUserID , p_strModifyUserName, Color.Black, Color.White);
        }

        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            // Graphics variant used for the column headings. Every branch draws in m_fotSmallFont
            // with Brushes.Black, whatever fonts are passed; the branches differ only in the
            // rectangle.
            RectangleF rectNorm = new RectangleF(x, y + 1 + 0, x1 - x, y1 - y);
            RectangleF rectSmall = new RectangleF(x, y + yOff, x1 - x, y1 - y);

            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;
            // With the limit 0 and yOff 0 used by the heading calls, text of two or more
            // characters is drawn one unit lower, at y + 1. A one-character or empty text is drawn
            // at y.
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectNorm, strFormat);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectSmall, strFormat);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectSmall, strFormat);
            }
        }
        #endregion

        /// <summary>
        /// 打印每行中每列的含义
        /// </summary>
        /// <param name="e">PrintEventArgs</param>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            // Headings are placed by absolute coordinates that must agree with the grid lines in
            // m_mthPrintRectangleInfo and the cell positions in m_blnPrintOneRowValueCS. Moving a
            // column means changing all three places.
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            // The date label sits top-left and the time label bottom-right of the first header
            // cell, on either side of the diagonal from (120, 150) to (40, 270).
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);

            {
                // The heading calls pass y1 equal to y, so the layout rectangle has zero height,
                // which GDI+ treats as unbounded. This lets the '\n'-separated lines of each
                // heading stack downward from y.
                m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 190, 140, 190, 0, 0, "意\n识", e.Graphics);
            }

            // The pupil group spans x 140..220. At y = 180 it splits into diameter (140..180) and
            // light reflex (180..220), and each of those splits again at y = 220 into left and
            // right 20-unit columns.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 140, 157, 220, 157, 0, 0, "瞳孔", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 140, 180, 180, 180, 0, 0, "直径\n mm", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 180, 220, 180, 0, 0, "对光\n反射", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 140, 235, 160, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 160, 235, 180, 235, 0, 0, "右", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 235, 200, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 200, 235, 220, 235, 0, 0, "右", e.Graphics);

            
            // Vital-sign columns: temperature 220..250, pulse/heart rate 250..280, respiration
            // 280..310, blood pressure 310..350 and oxygen saturation 350..380. Each label is
            // stacked vertically, with blank lines for spacing.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 220, 157, 250, 157, 0, 0, "T\n\n\n℃", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 250, 147, 280, 147, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 280, 157, 310, 157, 0, 0, "R\n\n次\n/\n分", e.Graphics);

            
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 310, 157, 350, 157, 0, 0, "BP\n\nmm\nHg", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 350, 157, 380, 157, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);

            // The intake group spans 380..440 and the output group 440..500. Each splits at x 410
            // or 470 into a content column and an ml amount column, filled per row from slots
            // 16..19.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 380, 157, 440, 157, 0, 0, "入", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 380, 205, 410, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 410, 205, 440, 205, 0, 0, "量\nml", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 440, 157, 500, 157, 0, 0, "出", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 440, 205, 470, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 470, 205, 500, 205, 0, 0, "量\nml", e.Graphics);

            // The symptom group spans 500..800 in 8 pt type. Its ten 30-unit sub-columns start
            // below y = 180, and each sub-label has its own y between 179 and 210.
            Font fotOther8 = new Font("宋体", 8);
            m_mthDrawMultiString(fotOther8, fotOther8, 0, 500, 155, 800, 155, 0, 0, "不适症状", e.Graphics);
            m_mthDrawMultiString(fotOther8, fotOther8, 0, 500, 179, 530, 179, 0, 0, "心前区疼痛", e.Graphics);

            #region colum*****更改colum 中微移动部分
            ////////////column 16
            Font fotOther86 = new Font("宋体", 8);
            // Sub-headings for 530..800 in 30-unit steps; together with the one at 500..530 they
            // line up with row slots 20..29.
            m_mthDrawMultiString(fotOther86, fotOther86, 0, 530, 195, 560, 195, 0, 0, "放射痛", e.Graphics);


            ////////////column 17
            Font fotOther87 = new Font("宋体", 8);
            m_mthDrawMultiString(fotOther87, fotOther87, 0, 560, 210, 590, 210, 0, 0, "心悸", e.Graphics);
            


            ////////////colum 18
            Font fotOther88 = new Font("宋体", 8);
            m_mthDrawMultiString(fotOther88, fotOther88, 0, 590, 210, 620, 210, 0, 0, "头晕", e.Graphics);
            


            ////////////column 19
            Font fotOther89 = new Font("宋体", 8);
            m_mthDrawMultiString(fotOther89, fotOther89, 0, 620, 210, 650, 210, 0, 0, "头痛", e.Graphics);
            

            
            ////////////column 20
            Font fotOther810 = new Font("宋体", 8);
            m_mthDrawMultiString(fotOther810, fotOther810, 0, 650, 210, 680, 210, 0, 0, "胸闷", e.Graphics);
            

            
            ////////////column 21
            Font fotOther811 = new Font("宋体", 8);
            m_mthDrawMultiString(fotOther811, fotOther811, 0, 680, 210, 710, 210, 0, 0, "恶心", e.Graphics);
            

            
            ////////////column 22
            Font fotOther812 = new Font("宋体", 8);
            m_mthDrawMultiString(fotOther812, fotOther812, 0, 710, 210, 740, 210, 0, 0, "呕吐", e.Graphics);
            

            
            ////////////column 23
            Font fotOther813 = new Font("宋体", 8);
            m_mthDrawMultiString(fotOther813, fotOther813, 0, 740, 210, 770, 210, 0, 0, "气促", e.Graphics);
            

            ////////////column 24
            Font fotOther814 = new Font("宋体", 8);
            m_mthDrawMultiString(fotOther814, fotOther814, 0, 770, 180, 800, 180, 0, 0, "咳嗽咳痰", e.Graphics);
            
           
            ////////////column 25
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 800, 205, 830, 205, 0, 0, "体位", e.Graphics);

            
            ////////////column 26
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 830, 180, 860, 180, 0, 0, "吸氧\nL/min", e.Graphics);

            ////////////column 27
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 860, 170, 890, 170, 0, 0, "皮肤情况", e.Graphics);
            

            
            ////////////column 28
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 890, 190, 920, 190, 0, 0, "水肿", e.Graphics);

            
            ////////////column 29 复合体1
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 950, 190, 1060, 190, 0, 0, "特殊情况记录", e.Graphics);

            ////////////column 30 复合体2
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 190, 1130, 190, 0, 0, "护士\n签名", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 165, 1130, 165, 0, 0, "", e.Graphics);
            #endregion
        }

        /// <summary>
        /// 打印一系列单元格
        /// </summary>
        /// <param name="e">PrintEventArgs</param>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            #region new row line change 

            // Horizontal lines run at y = 150 + 30·i for i = 0..20, that is from 150 to 750. i = 1
            // and 2 draw only partial header lines and i = 3 is skipped, so the header block runs
            // from 150 to 270. Lines for i = 4..20 bound the 16 data rows of 30 units each.
            for (int i = 0; i <= 20; i++)
            {
                //横线
                //细项的打印与繁杂项
                if (i != 1 && i != 2)
                {
                    // Full-width lines from x 40 to 1130.
                    e.Graphics.DrawLine(m_GridPen, 40, 150 + 30 * i, 1130, 150 + 30 * i);
                }
                else if (i == 1)
                {
                    // The diagonal across the date/time header cell, from (120, 150) to (40, 270).
                    // The end point is 150 + 30·(3+1) = 270, the bottom edge of the header.
                    e.Graphics.DrawLine(m_GridPen, 120, 150 , 40, 150 + 30 * (3+i));
                    // Partial lines at y = 180, from x 140 to 350 and from 380 to 860.
                    e.Graphics.DrawLine(m_GridPen, 140, 150 + 30 * i, 350, 150 + 30 * i);
                    e.Graphics.DrawLine(m_GridPen, 380, 150 + 30 * i, 860, 150 + 30 * i);

                    e.Graphics.DrawLine(m_GridPen, 560, 150 + 30 * i, 620, 150 + 30 * i);
                }
                else if (i == 2)
                {
                    //打印长度调整
                    e.Graphics.DrawLine(m_GridPen, 140, 150 + 30 * i + 10, 220, 150 + 30 * i + 10);
                    // i = 2 draws only the pupil left/right split at y = 220 (150 + 60 + 10). The
                    // extra increment skips i = 3, so no line is drawn at y = 240.
                    i++;
                }

            }

            //0-20二十行
            int RowStep = 600;

            //按照格列的划分进行网格打印
            
            //竖线

            e.Graphics.DrawLine(m_GridPen, 40, 150, 40, 150 + RowStep);

            // All vertical lines end at 150 + 600 = 750, the bottom of row 16. Lines starting at
            // 180 or 220 are sub-columns under a group heading; lines starting at 150 are
            // full-height column edges.
            e.Graphics.DrawLine(m_GridPen, 120, 150, 120, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 140, 150, 140, 150 + RowStep);

            // The left/right pupil splits start at y = 220, below the diameter and light-reflex
            // labels.
            e.Graphics.DrawLine(m_GridPen, 160, 220, 160, 150 + RowStep);

            e.Graphics.DrawLine(m_GridPen, 180, 180, 180, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 200, 220, 200, 150 + RowStep);

            e.Graphics.DrawLine(m_GridPen, 220, 150, 220, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 250, 150, 250, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 280, 150, 280, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 310, 150, 310, 150 + RowStep);

            e.Graphics.DrawLine(m_GridPen, 350, 150, 350, 150 + RowStep);

            e.Graphics.DrawLine(m_GridPen, 380, 150, 380, 150 + RowStep);
            // The content/amount splits in the intake and output groups start at y = 180, under
            // their group label, as do the symptom sub-columns further on.
            e.Graphics.DrawLine(m_GridPen, 410, 180, 410, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 440, 150, 440, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 470, 180, 470, 150 + RowStep);

            e.Graphics.DrawLine(m_GridPen, 500, 150, 500, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 530, 180, 530, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 560, 180, 560, 150 + RowStep);

            e.Graphics.DrawLine(m_GridPen, 590, 180, 590, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 620, 180, 620, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 650, 180, 650, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 680, 180, 680, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 710, 180, 710, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 740, 180, 740, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 770, 180, 770, 150 + RowStep);


            // From x 800 every column is full height: posture, oxygen, skin, edema, the custom
            // column 920..950, special record 950..1060 and signature 1060..1130.
            e.Graphics.DrawLine(m_GridPen, 800, 150, 800, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 830, 150, 830, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 860, 150, 860, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 890, 150, 890, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 920, 150, 920, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 950, 150, 950, 150 + RowStep);

            e.Graphics.DrawLine(m_GridPen, 1060, 150, 1060, 150 + RowStep);
            e.Graphics.DrawLine(m_GridPen, 1130, 150, 1130, 150 + RowStep);
            
            //血压栏的斜线
            for (int i = 4; i < 20; i++)
            {
                // One diagonal per data row in the blood-pressure column, from its top-right to
                // its bottom-left corner. i = 4 draws (350, 270) to (310, 300) and i = 19 draws
                // (350, 720) to (310, 750). m_blnPrintOneRowValueCS places the two halves of an
                // "a/b" value on either side of it.
                e.Graphics.DrawLine(m_GridPen, 350, 150 + 30 * i, 310, 150 + 30 * (i + 1));
            }



            #endregion
        }

        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            intNowRow = 1;
            // The page number goes 10 units below this line, at (940, 770), just under the grid
            // bottom at 750. It is drawn before any content, so blank and partial pages are
            // numbered too.
            int intBottomY = 760;
            //页码
            e.Graphics.DrawString("第 " + intNowPage + " 页", m_fotSmallFont, this.m_slbBrush, 940, intBottomY + 10);

            //若打印对象为空，则只打印页眉和页脚
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                // Without a patient the page stays a blank form: frame, headings and page number
                // only.
                return;
            }

            //获取准备打印的信息
            m_intCurrentRecord = 0;

            // Resumes at the record where the previous page broke. i and
            // m_intMainCurrentContentRow start equal and advance together, so the field names the
            // record being printed.
            for (int i = m_intMainCurrentContentRow; i < m_objPrintInfo.m_objTransDataArr.Length; i++)
            {
                clsCardiovascular_DataInfo outrecord = new clsCardiovascular_DataInfo();
                outrecord = (clsCardiovascular_DataInfo)m_objPrintInfo.m_objTransDataArr[i];
                // Each page converts the current record again, and conversion moves
                // m_dtmPreRecordDate forward. The value from before conversion is kept so that a
                // page break can restore it, and the next page then suppresses the same dates and
                // times.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                // Turns one record into printable rows of 38 slots. A null result means an empty
                // record or a conversion error, and the record is skipped.
                objDataArr = m_objGetRecordsValueArr(outrecord);
                if (objDataArr != null)
                {
                    // Starts at the row where a page break left off inside this record, or at 0
                    // for a fresh record. m_intCurrentRecord counts the loop while
                    // m_blnPrintOneRowValueCS advances m_intCurrentContentRow, so the two stay
                    // equal.
                    m_intCurrentRecord = m_intCurrentContentRow;
                    while (m_intCurrentRecord < objDataArr.Length)
                    {

                        // Draws one row in the band given by m_intCurrentPagePrintRow. If the page
                        // already holds 16 rows, it reports ChangePage before drawing.
                        enmReturnValue intRes = m_blnPrintOneValueCS(e, m_intPosY);

                        if (intRes == enmReturnValue.Empty)
                        {
                            e.HasMorePages = false;
                        }

                        // On a page break the row is left unprinted and the method returns with
                        // both indexes intact. The next PrintPage call re-enters this record at
                        // the same row.
                        if (intRes == enmReturnValue.ChangePage)
                        {
                            this.m_intRowNumberForPrintData = m_intCurrentRecord;
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            m_intPosY = 280;
                            e.HasMorePages = true;
                            return;
                        }
                        else if (intRes == enmReturnValue.NoMorePage)
                        {
                            // A drawn row keeps HasMorePages false; only a later page break can
                            // make it true.
                            e.HasMorePages = false;
                            blnBeginPrintNewRecord = true;
                        }
                        m_intCurrentRecord += 1;
                    }
                    // The next record starts from its first row.
                    m_intCurrentContentRow = 0;
                }
                // Advanced only after every row of the record is drawn. When the loop ends, all
                // records fit on the page and HasMorePages stays false, which ends the job.
                m_intMainCurrentContentRow++;
            }
        }

        /// <summary>
        /// 打印单行记录
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_intBottomY"></param>
        /// <returns></returns>
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            // Clears the two row-number fields after each row that did not break the page; after a
            // break they keep their values.
            enmReturnValue objRes = m_blnPrintOneRowValueCS(e);
            if (objRes != enmReturnValue.ChangePage)
            {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }
            return objRes;
        }

        private string m_strConvertObjectValue(object obj)
        {
            // Gives the display text for one row slot. Null becomes an empty string, a
            // clsDSTRichTextBoxValue gives its m_strText (null also becoming empty), and anything
            // else uses ToString().
            string txt = "";
            if (null == obj)
            {
                txt = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue passValueStruct = (clsDSTRichTextBoxValue)obj;
                if (passValueStruct.m_blnUnderDST)
                {
                    // A value marked m_blnUnderDST sets m_bSummaryRow; m_blnPrintOneRowValueCS
                    // clears it again after the custom column.
                    this.m_bSummaryRow = true;
                }
                txt = (null != passValueStruct.m_strText) ? passValueStruct.m_strText : "";
            }
            else//判断其类型
            {
                // Other types, such as the date and time strings in slots 4 and 5 or a signer name
                // in slot 36, come through ToString unchanged.
                txt = obj.ToString();
            }
            return txt;
        }

        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            // Allows row indexes 0..15 on a page, matching the 16 grid rows from y 270 to 750. At
            // 16 the counter returns to 0, the page number goes up, and ChangePage is reported
            // before any of the row is drawn.
            if (m_intCurrentPagePrintRow > 15)
            {
                m_intCurrentPagePrintRow = 0;
                intNowPage++;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 打印数据时调用的打印方法
        /// </summary>
        /// <returns></returns>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            string strText;
            CharacterRange[] charfrmts = new CharacterRange[1];
            charfrmts[0] = new CharacterRange(0, 0);
            RectangleF layoutRect = new RectangleF(0, 0, 10000, 100);
            StringFormat strfrmt = new StringFormat();
            strfrmt.FormatFlags = StringFormatFlags.LineLimit;

            // Checked before any drawing, so a row is not split across pages; the whole row is
            // drawn on the next page.
            if (m_blnCheckPageChange(e))
            {
                return enmReturnValue.ChangePage;
            }

            // The custom column heading is the last non-empty m_strCUSTOM_NAME seen during
            // conversion, with line breaks removed. It is drawn again for every row into the
            // heading cell 920..950 at y = 190.
            strCustomName = strCustomName.Replace("\r\n","");
            m_mthDrawMultiString(m_fotSmallFont,m_fotSmallFont, 0, 920, 190, 950, 190, 0, 0, strCustomName, e.Graphics);

            #region 有调整内容
            int ColLeft_Div_One = 0;
            //左边标志线
            int ColRight=0;
            // Row band for the current page row: ColTop = 150 + (row + 3)·30 + 23. Row 0 gives 263
            // to 293 and row 15 gives 713 to 743, so with the +10..+25 offsets used below, the
            // text lands inside grid rows 270..300 through 720..750.
            int ColTop = 150 + (m_intCurrentPagePrintRow + 3) * 30 + 23;
            int ColBottom = 150 + (m_intCurrentPagePrintRow + 4) * 30 + 23;

            #region lot of columns

            ////////////column 1 日期、时间
            
            int partPosX = 40;
            int partNextPosX = 0;
            // Slots 0..3 and 37 hold raw values that are not drawn here; drawing starts at slot 4,
            // the date text.
            int objDataArrOffset = 4;

            // Row arrays can hold nulls in any slot. m_strConvertObjectValue turns them into empty
            // strings, so empty cells are skipped.
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                // Date text in the tiny font at (46, ColTop + 10), remembered in strTempDate so it
                // can be repeated on the next page.
                e.Graphics.DrawString(strText, m_fotTinyFont, Brushes.Black, partPosX + 6, ColTop + 10);
                strTempDate = strText;
            }

            // On the first row of a page with no date of its own, the last date drawn is repeated,
            // so a page that continues a day shows that day at its top.
            if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && strText.Trim().Length == 0)
            {
                e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, partPosX + 6, ColTop + 10);
            }
            objDataArrOffset++;

            // Slot 5 is the time, drawn lower and further right (x 60, ColTop + 25), below the
            // date in the same cell.
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                e.Graphics.DrawString(strText, m_fotTinyFont, Brushes.Black, partPosX + 20, ColTop + 25);
            }

            #endregion
            #region colummm
            partPosX = 120;
            partNextPosX = 140;



            ////////////column 3
            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            // Slots 6..10 fill the consciousness column (120..140) and the four pupil columns
            // (140..220), one 20-unit column per slot. Each goes through the length-switching
            // m_mthDrawMultiString with limit 6 and yOff 15.
            objDataArrOffset = 6;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                // Both font arguments are m_fotTinyFont, so the length test only moves the text.
                // Text of up to 7 characters sits at ColTop + 15; 8 or more characters sit at
                // ColTop + 1 and may wrap within the 30-unit band.
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }

            ////////////column 4
            partPosX = 140;
            partNextPosX = 160;
            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 7;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);
            
            if (strText.Trim().Length != 0)
            {
                 m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }


            ////////////column 5
            partPosX = 160;
            partNextPosX = 180;
            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 8;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }

            ////////////column 6
            partPosX = 180;
            partNextPosX = 200;

            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 9;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);


            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }

            ////////////column 7
            partPosX = 200;
            partNextPosX = 220;

            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 10;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);


            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }


            ////////////column 8
            partPosX = 220;
            // Slots 11..13 are temperature, pulse and respiration, each in a 30-unit column
            // starting at x 220.
            partNextPosX = 250;

            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 11;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }
           
            ////////////column 9
            partPosX = 250;
            partNextPosX = 280;

            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 12;

            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }
            
            ////////////column 10
            partPosX = 280;
            partNextPosX = 310;

            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 13;

            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }
            
            ////////////column 11 血压
            partPosX = 310;
            partNextPosX = 350;

            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            // Blood pressure (slot 14) is split on '/' so that the two numbers sit on either side
            // of the diagonal drawn by m_mthPrintRectangleInfo.
            objDataArrOffset = 14;

            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);
           
            if (strText != "")
            {
                // Example "120/80": "120" is centred in x 295..350 at ColTop + 9, and "80" in x
                // 317..350 at ColTop + 23, upper-left and lower-right of the diagonal. With limit
                // 4, a part longer than 4 characters switches to the same tiny font at a different
                // y.
                string[] strTempArr = strText.Split('/');
                if (strTempArr.Length > 1)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, ColLeft_Div_One - 15, ColTop + 4, ColRight, ColBottom + 4, 10 - 5, 15 - 10, strTempArr[0], e);
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, ColLeft_Div_One + 7, ColTop + 4, ColRight, ColBottom + 4, 10 + 5, 15 + 4, strTempArr[1], e);
                }
                else 
                {
                     // A value without '/' is drawn once, centred in x 305..350 at ColTop + 9.
                     m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One - 5, ColTop + 4, ColRight, ColBottom + 4, 10 - 5, 15 - 10, strTempArr[0], e);
                }
            }

            ////////column 12
            partPosX = 350;
            partNextPosX = 380;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            // Slot 15, oxygen saturation, goes in x 350..380.
            objDataArrOffset = 15;

            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }


            ////////////column 13
            partPosX = 380;
            partNextPosX = 410;

            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            // Slots 16..19 are intake content, intake amount, output content and output amount.
            // m_objGetRecordsValueArr fills them per expansion row from the intake and output XML.
            objDataArrOffset = 16;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }

            ////////////column 14
            partPosX = 410;
            partNextPosX = 440;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 17;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);


            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }

            ////////////column 15
            partPosX = 440;
            partNextPosX = 470;

            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 18;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }
            

            ////////////column 16
            partPosX = 470;
            partNextPosX = 500;

            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 19;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);


            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }
           

            ////////////column 17
            partPosX = 500;
            partNextPosX = 530;

            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            // Slots 20..33 run left to right through 30-unit columns from x 500 to 920, under the
            // symptom, posture, oxygen, skin and edema headings. They are filled from
            // m_strGLUCOSE1_RIGHT through m_strGLUCOSE14_RIGHT, in that order.
            objDataArrOffset = 20;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);
            
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }
            

            ////////////column 18
            partPosX = 530;
            partNextPosX = 560;

            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 21;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);


            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }

            ////////////column 19
            partPosX = 560;
            partNextPosX = 590;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 22;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }

            ////////////column 20
            partPosX = 590;
            partNextPosX = 620;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 23;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }

            ////////////colum 21
            partPosX = 620;
            partNextPosX = 650;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 24;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }


            ////////////column 22
            partPosX = 650;
            partNextPosX = 680;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 25;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }

            
            ////////////column 23
            partPosX = 680;
            partNextPosX = 710;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 26;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }

            
            ////////////column 24
            partPosX = 710;
            partNextPosX = 740;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 27;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }


            ////////////column 25
            partPosX = 740;
            partNextPosX = 770;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 28;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }
            

            ////////////column 26
            partPosX = 770;
            partNextPosX = 800;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 29;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }
            

            ////////////column 27
            partPosX = 800;
            partNextPosX = 830;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 30;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }
           

            ////////////column 28
            partPosX = 830;
            partNextPosX = 860;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 31;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }

            
            ////////////column 29
            partPosX = 860;
            partNextPosX = 890;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 32;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }
           
            ////////////column 30
            partPosX = 890;
            partNextPosX = 920;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            objDataArrOffset = 33;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }
            

            ////////////column 31 自定义列
            partPosX = 920;
            partNextPosX = 950;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            // Slot 34, from m_strCUSTOM_RIGHT, goes under the custom heading at 920..950.
            objDataArrOffset = 34;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);

            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, ColLeft_Div_One, ColTop, ColRight, ColBottom, 10, 15, strText, e);
            }

            // Cleared after slot 34. Slot 35 below can set it again, and it is then cleared at
            // this point in the next row.
            m_bSummaryRow = false;

            ////////////column 32 特殊情况记录
            partPosX = 950;
            partNextPosX = 1060;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            
            // Slot 35 holds one split piece of the special-situation text together with its DST
            // XML. m_strGetXml supplies "<root />" when no XML is present.
            objDataArrOffset = 35;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);
            string m_strXml = m_strGetXml(objDataArr[m_intCurrentContentRow][objDataArrOffset]);
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            m_objPrintContext.m_mthSetContextWithAllCorrect(strText, m_strXml);
            if (strText.Trim().Length != 0)
            {
                m_objPrintContext.m_mthPrintLine(110, ColLeft_Div_One, ColTop + 15, e.Graphics);
            }

            #region small information row element 1 2 3
            #region side component

            ////////////column 33 护士签名
            partPosX = 1060;
            partNextPosX = 1170;


            ColLeft_Div_One = partPosX;
            ColRight = partNextPosX;
            // Slot 36 is the signer name, which conversion sets only on the first expansion row of
            // each record.
            objDataArrOffset = 36;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][objDataArrOffset]);


            if (strText.Trim().Length != 0)
            {
                // Names over 5 characters are split into two lines. For example, a 7-character
                // name prints its first 5 characters at ColTop + 5 and the last 2 at ColTop + 25;
                // shorter names print once at ColTop + 15.
                if (strText.Length > 5)
                {
                    e.Graphics.DrawString(strText.Substring(0, 5), m_fotTinyFont, this.m_slbBrush, ColLeft_Div_One, ColTop + 5);
                    e.Graphics.DrawString(strText.Substring(5), m_fotTinyFont, this.m_slbBrush, ColLeft_Div_One, ColTop + 25);
                }
                else
                {
                    e.Graphics.DrawString(strText, m_fotTinyFont, this.m_slbBrush, ColLeft_Div_One, ColTop + 15);
                }
            }

            #endregion
            #endregion
            #endregion
            #endregion
            // Advances both the row within the record and the row within the page, so the next
            // call draws one 30-unit band lower.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;
            // Reports a drawn row; this method returns only ChangePage or NoMorePage.
            return enmReturnValue.NoMorePage;
        }
        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="p_objTransDataInfo"></param>
        /// <returns></returns>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Expands one record set into printable rows. Each source record becomes one or more
            // 38-slot rows: the first row carries date, time and single-value observations, and
            // every row carries one level of intake, output and special-text piece, with the
            // signer on the first. Conversion reads and updates m_dtmPreRecordDate, strCustomName,
            // sign and objCurrent, so its result depends on what was converted before.
            try
            {
                ArrayList objRecordsList = new ArrayList();                   //存取所有要打印的行
                ArrayList objSummaryCountList = new ArrayList();              //存取对应于每个列分解后的列数

                // Indexes objSummaryCountList. It is set to the loop index i when a record reaches
                // the row expansion, so a merged record does not shift it.
                int blnFindRow = 0;
                int RecordsCount = 0;                                 //描述记录的数量
                // Set when any record is merged into its successor and not cleared within this
                // call. From then on, no later value is coloured red.
                bool isLostCurrentBp = false;
                clsCardiovascular_DataInfo m_objTransRecords = new clsCardiovascular_DataInfo();
                m_objTransRecords = (clsCardiovascular_DataInfo)p_objTransDataInfo;
                // A data object with neither records nor details gives null, which
                // m_mthAddDataToGrid treats as nothing to print for it.
                if (m_objTransRecords.m_objRecordArr == null && m_objTransRecords.m_objDetailArr == null)
                {
                    return null;
                }

                //首先取得所有的记录所能分解出的字段所有可能的最大值
                if (m_objTransRecords.m_objRecordArr != null)
                {
                    string p_strContentXml = "";
                    string p_strContent = "";
                    string[] p_strTempArr = null;
                    string[] p_strTempXMlArr = null;

                    // Builds one objSummaryCountList entry per record, at the same index: [0]
                    // holds the text pieces, [1] the matching XML pieces and [2] the piece count.
                    for (int inLoop = 0; inLoop < m_objTransRecords.m_objRecordArr.Length; inLoop++)
                    {
                        var outForValue = m_objTransRecords.m_objRecordArr[inLoop];

                        //病历处理前的原始数据
                        object[] objItemRecord = new object[3];

                        //病历内容细节描述
                        p_strContentXml = outForValue.m_strSPECIAL_XML;
                        p_strContent = outForValue.m_strSPECIAL_VCHR;
                        // Empty custom names do not overwrite an earlier one, so the heading shows
                        // the last non-empty name among this object's records.
                        if (outForValue.m_strCUSTOM_NAME != "")
                        {
                            strCustomName = outForValue.m_strCUSTOM_NAME;//保留最后一个自定义值作为当前值
                        }
                        // Splits the special-situation text and its XML in step, with 12 as the
                        // size argument, so that piece k of the text matches piece k of the XML.
                        ctlRichTextBox.m_mthSplitXmlByBytes(p_strContent, p_strContentXml, 12, out p_strTempArr, out p_strTempXMlArr);

                        objItemRecord[0] = p_strTempArr;
                        objItemRecord[1] = p_strTempXMlArr;
                        objItemRecord[2] = p_strTempArr.Length;
                        objSummaryCountList.Add(objItemRecord);
                    }
                }

                //取得记录数量的大小
                if (m_objTransRecords.m_objRecordArr != null)
                {
                    // RecordsCount equals objSummaryCountList.Count whenever m_objRecordArr
                    // exists, since both come from the same array.
                    RecordsCount = m_objTransRecords.m_objRecordArr.Length;
                }
                //行数已经固定
                int detailRow = 0;
                int detailColumn = 0;
                try
                {
                    // int.Parse throws on a missing or non-numeric setting value, and the catch
                    // then substitutes 6.
                    detailColumn = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    // Fallback of 6 hours for the merge test below.
                    detailColumn = 6;
                }

                #region 取得所有填加到打印队列的记录
                // Records are processed and their rows appended in array order, so m_objRecordArr
                // must already be in print order.
                for (int i = 0; i < RecordsCount; ++i)
                {
                    bool blnFindNext = false;
                    //存取其中一行的记录，38列为1行
                    object[] builderObjArr = new object[38]; 
                    objCurrent = m_objTransRecords.m_objRecordArr[i];
                    // For the last record objNext stays a fresh, empty clsCardiovascular_VO rather
                    // than null, and the tests below compare it field by field like a real
                    // successor.
                    clsCardiovascular_VO objNext = new clsCardiovascular_VO();
                    if (i < RecordsCount - 1)
                    {
                        objNext = m_objTransRecords.m_objRecordArr[i + 1];
                    }

                    clsCardiovascular_VO objPrevious = null;
                    if (i > 0)
                    {
                        objPrevious = m_objTransRecords.m_objRecordArr[i - 1];
                    }
                    // Merge test: the current record is skipped, and only the later one prints,
                    // when the next record shares its creation and open dates, was modified by
                    // this record's creator, and has a modify time less than detailColumn whole
                    // hours later. Example with detailColumn 6: 08:00 and 13:30 differ by 5.5,
                    // truncated to 5, so they merge; 08:00 and 14:10 differ by 6 and do not. A
                    // next record modified earlier also merges, because the difference is
                    // negative.
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && (int)((TimeSpan)(objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate)).TotalHours < detailColumn)
                    {
                        isLostCurrentBp = true;
                        continue;
                    }

                    // Records with an unset creation date get no date, time, type or creator
                    // slots; their observation slots are still filled below.
                    if (objCurrent.m_dtmCreateDate != System.DateTime.MinValue)
                    {
                        //记录日期
                        builderObjArr[0] = objCurrent.m_dtmRecordDate;
                        //类型标志
                        builderObjArr[1] = 256;
                        // Slots 0..3 and 37 carry the record date, the type value, the open date,
                        // the modify date and the creator ID.
                        builderObjArr[2] = objCurrent.m_dtmOpenDate;

                        builderObjArr[3] = objCurrent.m_dtmModifyDate;

                        builderObjArr[37] = objCurrent.m_strCreateUserID;

                        // Date text is set only when the calendar day differs from the previous
                        // record's; time text is set whenever the full timestamp differs. Example:
                        // a previous record at 08:00 and this one at 10:00 on the same day give no
                        // date but the time "10:00". A record compared against the initial
                        // DateTime.MinValue gets both.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            //记录日期
                            builderObjArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }

                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            //记录时间
                            builderObjArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }

                    // The same pattern repeats for each single-value slot 6..15 and 20..34. The
                    // value is wrapped in clsDSTRichTextBoxValue, given DST XML if the next record
                    // with the same creation and open dates holds a different value, and coloured
                    // red if the previous such record held none and no merge has happened.
                    bool isNow = false;
                    //意识右值 6
                    string strItem = objCurrent.m_strCONSCIOUS_RIGHT;
                    string strXml = "<root />";
                    // When the next record shares creation and open dates but differs in this
                    // field, this value is tagged with this record's modifier ID and name.
                    // Otherwise the XML stays "<root />".
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    // Red marks a value that appears where the previous record with the same
                    // creation and open dates had it empty. Once any record has been merged,
                    // isLostCurrentBp turns this off for the rest of the call.
                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strCONSCIOUS_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    clsDSTRichTextBoxValue m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    // Slot 6 is drawn in the consciousness column, 120..140.
                    builderObjArr[6] = m_DSTConscideousRight;
                    
                    //瞳孔直径1右值 7
                    strItem = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                          && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                          && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                          && string.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER1_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[7] = m_DSTConscideousRight;
                    
                    //瞳孔直径2右值 8
                    strItem = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER2_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[8] = m_DSTConscideousRight;

                    //对光反射1右值 9
                    strItem = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null 
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT1_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[9] = m_DSTConscideousRight;

                    //对光反射2右值 10
                    strItem = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null 
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT2_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[10] = m_DSTConscideousRight;

                    //体温右值 11
                    strItem = objCurrent.m_strTEMPERATURE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strTEMPERATURE_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[11] = m_DSTConscideousRight;

                    //脉搏右值 12
                    strItem = objCurrent.m_strPULSE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPULSE_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[12] = m_DSTConscideousRight;

                    //呼吸右值 13
                    strItem = objCurrent.m_strBREATHING_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strBREATHING_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[13] = m_DSTConscideousRight;

                    //血压右值 14
                    strItem = objCurrent.m_strBLOODPRESS_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strBLOODPRESS_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[14] = m_DSTConscideousRight;

                    //血氧右值 15
                    strItem = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strBLOODOXYGEN_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[15] = m_DSTConscideousRight;

                    //血糖（末梢）1右值 20
                    strItem = objCurrent.m_strGLUCOSE1_RIGHT;
                    // After slot 15 the numbering jumps to 20; slots 16..19 are left for the
                    // intake and output expansion below.
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strGLUCOSE1_RIGHT != objCurrent.m_strGLUCOSE1_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strGLUCOSE1_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[20] = m_DSTConscideousRight;

                    //血糖（末梢）2右值 21
                    strItem = objCurrent.m_strGLUCOSE2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strGLUCOSE2_RIGHT != objCurrent.m_strGLUCOSE2_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strGLUCOSE2_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[21] = m_DSTConscideousRight;

                    //血糖（末梢）3右值 22
                    strItem = objCurrent.m_strGLUCOSE3_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strGLUCOSE3_RIGHT != objCurrent.m_strGLUCOSE3_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strGLUCOSE3_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[22] = m_DSTConscideousRight;

                    //血糖（末梢）4右值 23
                    strItem = objCurrent.m_strGLUCOSE4_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strGLUCOSE4_RIGHT != objCurrent.m_strGLUCOSE4_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE4_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strGLUCOSE4_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[23] = m_DSTConscideousRight;

                    //血糖（末梢）5右值 24
                    strItem = objCurrent.m_strGLUCOSE5_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strGLUCOSE5_RIGHT != objCurrent.m_strGLUCOSE5_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE5_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strGLUCOSE5_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[24] = m_DSTConscideousRight;

                    //血糖（末梢）6右值 25
                    strItem = objCurrent.m_strGLUCOSE6_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strGLUCOSE6_RIGHT != objCurrent.m_strGLUCOSE6_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE6_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strGLUCOSE6_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[25] = m_DSTConscideousRight;

                    //血糖（末梢）7右值 26
                    strItem = objCurrent.m_strGLUCOSE7_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strGLUCOSE7_RIGHT != objCurrent.m_strGLUCOSE7_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE7_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strGLUCOSE7_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red; 
                        isNow = false;
                    }
                    builderObjArr[26] = m_DSTConscideousRight;

                    //血糖（末梢）8右值 27
                    strItem = objCurrent.m_strGLUCOSE8_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strGLUCOSE8_RIGHT != objCurrent.m_strGLUCOSE8_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE8_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strGLUCOSE8_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[27] = m_DSTConscideousRight;

                    //血糖（末梢）9右值 28
                    strItem = objCurrent.m_strGLUCOSE9_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strGLUCOSE9_RIGHT != objCurrent.m_strGLUCOSE9_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE9_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strGLUCOSE9_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }


                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red; 
                        isNow = false;
                    }
                    builderObjArr[28] = m_DSTConscideousRight;

                    //血糖（末梢）10右值 29
                    strItem = objCurrent.m_strGLUCOSE10_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strGLUCOSE10_RIGHT != objCurrent.m_strGLUCOSE10_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE10_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strGLUCOSE10_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[29] = m_DSTConscideousRight;

                    //血糖（末梢）11右值 30
                    strItem = objCurrent.m_strGLUCOSE11_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strGLUCOSE11_RIGHT != objCurrent.m_strGLUCOSE11_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE11_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strGLUCOSE11_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[30] = m_DSTConscideousRight;

                    //血糖（末梢）12右值 31
                    strItem = objCurrent.m_strGLUCOSE12_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strGLUCOSE12_RIGHT != objCurrent.m_strGLUCOSE12_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE12_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strGLUCOSE12_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[31] = m_DSTConscideousRight;

                    //血糖（末梢）13右值 32
                    strItem = objCurrent.m_strGLUCOSE13_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strGLUCOSE13_RIGHT != objCurrent.m_strGLUCOSE13_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE13_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strGLUCOSE13_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[32] = m_DSTConscideousRight;

                    //血糖（末梢）14右值 33
                    strItem = objCurrent.m_strGLUCOSE14_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strGLUCOSE14_RIGHT != objCurrent.m_strGLUCOSE14_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE14_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strGLUCOSE14_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red;
                        isNow = false;
                    }
                    builderObjArr[33] = m_DSTConscideousRight;

                    //自定义右值 34
                    strItem = objCurrent.m_strCUSTOM_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM_RIGHT != objCurrent.m_strCUSTOM_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objPrevious != null
                        && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strCUSTOM_RIGHT)
                        && !isLostCurrentBp)
                    {
                        isNow = true;
                    }

                    m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                    m_DSTConscideousRight.m_strText = strItem;
                    m_DSTConscideousRight.m_strDSTXml = strXml;
                    if (isNow)
                    {
                        m_DSTConscideousRight.m_clrTextColor = Color.Red; 
                        isNow = false;
                    }
                    // Slot 34 completes the single-value part of the first row. Everything after
                    // this depends on how many levels the record expands to.
                    builderObjArr[34] = m_DSTConscideousRight;

                    //入量、出量、签名和特殊情况记录按行展开
                    blnFindRow = i;
                    // blnFindRow = i points at this record's entry in objSummaryCountList. Since
                    // the list holds one entry per record, the loop body runs once and ends with
                    // break.
                    while (blnFindRow < objSummaryCountList.Count)
                    {
                        // Intake and output XML are parsed into NAME/AMOUNT pairs; null or empty
                        // XML gives null, which is treated as zero entries.
                        var p_objInItemsList       = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        var p_objOutItemsList      = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                        // The row count for this record is the largest of the intake entries,
                        // output entries, signers and special-text pieces. Example: 2 intake, 1
                        // output, 1 signer and 3 pieces give 3 rows. Row 0 holds the vitals,
                        // intake 1, output 1, the signer and piece 1; row 1 holds intake 2 and
                        // piece 2; row 2 holds piece 3. If all four counts are zero, the record
                        // adds no row, vitals included.
                        var p_intMaxLevel          = Math.Max(Math.Max(Math.Max(p_objInItemsList == null ? 0 : p_objInItemsList.Length, p_objOutItemsList == null ? 0 : p_objOutItemsList.Length), objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length), ((string[])((object[])objSummaryCountList[blnFindRow])[0]).Length);
                        for (var p_intItemLevel = 0; p_intItemLevel < p_intMaxLevel; p_intItemLevel++)
                        {
                            // Each list fills its slot pair only while it still has an entry for
                            // this level, so shorter lists leave later rows blank in their
                            // columns.
                            if (p_objInItemsList != null && p_objInItemsList.Length > 0 && p_intItemLevel < p_objInItemsList.Length)
                            {
                                strItem = p_objInItemsList[p_intItemLevel].Name;
                                strXml = "<root />";
                                m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                                m_DSTConscideousRight.m_strText = strItem;
                                m_DSTConscideousRight.m_strDSTXml = strXml;
                                builderObjArr[16] = m_DSTConscideousRight;

                                strItem = p_objInItemsList[p_intItemLevel].Amount;
                                strXml = "<root />";
                                m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                                m_DSTConscideousRight.m_strText = strItem;
                                m_DSTConscideousRight.m_strDSTXml = strXml;
                                builderObjArr[17] = m_DSTConscideousRight;
                            }

                            if (p_objOutItemsList != null && p_objOutItemsList.Length > 0 && p_intItemLevel < p_objOutItemsList.Length)
                            {
                                strItem = p_objOutItemsList[p_intItemLevel].Name;
                                strXml = "<root />";
                                m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                                m_DSTConscideousRight.m_strText = strItem;
                                m_DSTConscideousRight.m_strDSTXml = strXml;
                                builderObjArr[18] = m_DSTConscideousRight;

                                strItem = p_objOutItemsList[p_intItemLevel].Amount;
                                strXml = "<root />";
                                m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                                m_DSTConscideousRight.m_strText = strItem;
                                m_DSTConscideousRight.m_strDSTXml = strXml;
                                builderObjArr[19] = m_DSTConscideousRight;
                            }

                            // sign counts levels within the record, so the first signer's name is
                            // written on level 0 only. Further signers raise the row count, but
                            // their names are not placed in any slot.
                            sign++;
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                strItem = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                builderObjArr[36] = strItem;
                            }

                            // The special-text piece for this level, paired with the XML piece at
                            // the same index.
                            if (p_intItemLevel < ((string[])((object[])objSummaryCountList[blnFindRow])[0]).Length)
                            {
                                strItem = ((string[])((object[])objSummaryCountList[blnFindRow])[0])[p_intItemLevel];
                                strXml = ((string[])((object[])objSummaryCountList[blnFindRow])[1])[p_intItemLevel];

                                m_DSTConscideousRight = new clsDSTRichTextBoxValue();
                                m_DSTConscideousRight.m_strText = strItem;
                                m_DSTConscideousRight.m_strDSTXml = strXml;
                                builderObjArr[35] = m_DSTConscideousRight;
                            }
                            // The row is stored and a fresh array started, so rows after the first
                            // carry only level-specific slots: no date, time or vitals.
                            objRecordsList.Add(builderObjArr);
                            //重置
                            builderObjArr = new object[38];
                        }
                        // Reset per record so the next record's first level gets its signer.
                        // m_dtmPreRecordDate then moves to this record's date for the next
                        // record's date and time tests.
                        sign = 0;
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        blnFindRow++;
                        blnFindNext = true;
                        break;
                    }
                    // This branch runs only when blnFindRow is not below
                    // objSummaryCountList.Count, that is, when this record had no entry to expand.
                    if (blnFindNext == false)
                    {
                        if (blnFindRow == objSummaryCountList.Count)
                        {
                            // Clears the date when this record falls on the same day as the
                            // previous one, then adds one row per signer, with the first signer's
                            // name on the first of those rows.
                            if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                            {
                                //记录日期
                                builderObjArr[4] = null;
                            }
                            for (int p_intLoop = 0; p_intLoop < (objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length); p_intLoop++)
                            {
                                //设置添加其他详细内容
                                if (objCurrent.objSignerArr != null)
                                {
                                    sign++;
                                    if (sign == 1)
                                    {
                                        //签名
                                        strItem = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                        builderObjArr[36] = strItem;
                                    }
                                }
                                objRecordsList.Add(builderObjArr);
                                //重置
                                builderObjArr = new object[38];
                            }
                            m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                            sign = 0;
                        }
                    }
                }
                #endregion

                // Walks the objSummaryCountList entries from blnFindRow onward. For each piece it
                // builds a row holding only slot 35, with date and time stamped on piece 0.
                while (objSummaryCountList != null && (blnFindRow < objSummaryCountList.Count && objSummaryCountList.Count > 0))
                {
                    if (detailRow < ((string[])((object[])objSummaryCountList[blnFindRow])[0]).Length)
                    {
                        for (int jRowEveryColValue = detailRow; jRowEveryColValue < ((string[])((object[])objSummaryCountList[blnFindRow])[0]).Length; jRowEveryColValue++)
                        {
                            object[] objOtherDetail = new object[38];
                            m_mthSetOtherDetail((object[])objSummaryCountList[blnFindRow], blnFindRow, jRowEveryColValue, null, out objOtherDetail);
                            if (jRowEveryColValue == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    //记录日期
                                    objOtherDetail[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                //记录时间
                                objOtherDetail[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        blnFindRow++;
                        detailRow = 0;
                    }
                }
                // Copies the rows into a jagged array; each element is the same 38-slot array that
                // was added, not a copy.
                object[][] objComplexRecordList = new object[objRecordsList.Count][];
                for (int i = 0; i < objRecordsList.Count; i++)
                {
                    objComplexRecordList[i] = (object[])objRecordsList[i];
                }
                return objComplexRecordList;
            }
            catch (Exception ex)
            {
                // Any exception, including malformed intake or output XML from m_suSplitXML, is
                // shown in a message box and makes the whole record convert to null.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsCardiovascular_VO objCurrent, out object[] objOtherDetail)
        {
            // Builds a 38-slot row in which only slot 35 is set, from piece intRowOfCurrentDetail
            // of the text and XML arrays in objDetail. Every other slot stays null, which prints
            // as empty.
            objOtherDetail = new object[38];
            string strItem = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strXml = ((string[])objDetail[1])[intRowOfCurrentDetail];

            clsDSTRichTextBoxValue m_DSTConscideousRight = new clsDSTRichTextBoxValue();
            m_DSTConscideousRight.m_strText = strItem;
            m_DSTConscideousRight.m_strDSTXml = strXml;
            objOtherDetail[35] = m_DSTConscideousRight;
        }

        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            // Returns null for null or empty input and for XML with no AMOUNT element, so callers
            // must treat null as zero entries.
            InOrOutItem[] ret = null;
            if (String.IsNullOrEmpty(p_strXML))
            {
                return null;
            }
            // Reads the string as an XML fragment (XmlNodeType.Element), so several sibling
            // NAME/AMOUNT elements are accepted without a single root.
            XmlParserContext ctxXmlParser = new XmlParserContext(null, null, null, XmlSpace.None, Encoding.Unicode);
            XmlTextReader readerXmlStr = new XmlTextReader(p_strXML, XmlNodeType.Element, ctxXmlParser);
            readerXmlStr.WhitespaceHandling = WhitespaceHandling.None;
            readerXmlStr.DtdProcessing = DtdProcessing.Ignore;
            // DTDs are ignored and no external resources are resolved.
            readerXmlStr.XmlResolver = null;
            List<InOrOutItem> lstInOrOutItems = new List<InOrOutItem>();
            InOrOutItem inOrOutItem = new InOrOutItem();
            while (readerXmlStr.Read())
            {
                switch (readerXmlStr.NodeType)
                {
                    case XmlNodeType.Element:
                        // NAME starts a new entry and AMOUNT completes and stores it; elements
                        // with other names are passed over. Example:
                        // <NAME>A</NAME><AMOUNT>200</AMOUNT><NAME>B</NAME><AMOUNT>50</AMOUNT>
                        // gives two entries. An AMOUNT with no NAME before it stores an entry with
                        // the previous name, or a null name if none came first.
                        if (readerXmlStr.Name == "NAME")
                        {
                            inOrOutItem = new InOrOutItem();
                            inOrOutItem.Name = readerXmlStr.ReadString();
                        }
                        else if (readerXmlStr.Name == "AMOUNT")
                        {
                            // ReadString reads the element's text content, and the struct is
                            // copied into the list at Add.
                            inOrOutItem.Amount = readerXmlStr.ReadString();
                            lstInOrOutItems.Add(inOrOutItem);
                        }
                        break;
                }
            }
            // An empty list turns into null rather than an empty array, which matches the null
            // checks at the call sites.
            if (lstInOrOutItems.Count > 0)
            {
                ret = lstInOrOutItems.ToArray();
            }
            return ret;
        }

        private string m_strGetXml(object obj)
        {
            string txt = "";
            if (null == obj)
            {
                // Null, non-rich-text values and a null m_strDSTXml all give the empty-root
                // document "<root />", so the rich-text context receives some XML in every case.
                txt = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue passValueStruct = (clsDSTRichTextBoxValue)obj;
                txt = (null != passValueStruct.m_strDSTXml) ? passValueStruct.m_strDSTXml : "<root />";
            }
            else
            {
                txt = "<root />";
            }
            return txt;
        }
    }
}
