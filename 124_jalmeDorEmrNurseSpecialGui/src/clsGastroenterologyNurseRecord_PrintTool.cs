/*
 * Prints a nursing record sheet as a fixed-coordinate table with a patient header, grid lines,
 * two-level column headings and 16 data rows per page. Data comes from the database through
 * m_mthSetPrintInfo and m_mthInitPrintContent, or as a ready print-info object passed to the
 * public m_mthSetPrintContent. m_mthInitPrintTool must run first, because it creates the fonts,
 * pen, brush and coordinate table that all drawing uses. For each page, m_mthAddDataToGrid turns
 * one stored record at a time into row arrays with m_objGetRecordsValueArr and draws them with
 * m_blnPrintOneRowValueCS. Record, row and page cursors live in fields so the next page resumes
 * mid-record, and m_mthEndPrint records first-print dates and rewinds them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using jalmeDor.Emr.ValueObject;
namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 消化内科护理记录单打印工具。
    /// </summary>
    public class clsGastroenterologyNurseRecord_PrintTool : Emr.Base.Gui.infPrintRecord
    {
        #region 成员变量
        /// <summary>
        /// 记录业务逻辑类。
        /// </summary>
        private Emr.Base.Gui.clsRecordsDomain m_objRecordsDomain = null;
        /// <summary>
        /// 打印信息。
        /// </summary>
        private Emr.ValueObject.clsPrintInfo_GastroenterologyNurseRecord m_objPrintInfo;
        int intCaseRowCount;
        string[] strCurrentCaseTextArr;
        string[] strCurrentCaseXmlArr;
        string[] strCurrentCaseCreateDateArr;
        object[][] objDataArr;
        /// <summary>
        /// True after m_mthSetPrintInfo and false after the public m_mthSetPrintContent. It decides
        /// whether m_objGetPrintInfo may load from the database and whether m_mthEndPrint writes
        /// first-print dates back.
        /// </summary>
        bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Starts true and turns false once content has been loaded or handed in. A load that
        /// returns early leaves it true, so the next m_objGetPrintInfo call tries again.
        /// </summary>
        bool m_blnWantInit = true;
        /// <summary>
        /// Text drawn in the heading cell between x 860 and 900 on every row pass. The constructor
        /// sets it, and m_objGetRecordsValueArr overwrites it with the custom column name of any
        /// record that carries a non-empty one, so the last such record read wins.
        /// </summary>
        string strCustomName = "";
        /// <summary>
        /// Set to true by m_strConvertObjectValue whenever a converted rich value reports
        /// m_blnUnderDST. Cleared in m_blnPrintOneRowValueCS before the special-record column of
        /// each row.
        /// </summary>
        bool m_bSummaryRow;
        /// <summary>
        /// 上一条记录的记录日期。
        /// </summary>
        private DateTime m_dtmPreRecordDate = DateTime.MinValue;
        /// <summary>
        /// Rows already drawn on the current page, from 0 to 16. m_blnPrintOneRowValueCS computes
        /// the row's y position from it, and m_blnCheckPageChange resets it once it passes 15.
        /// </summary>
        int m_intCurrentPagePrintRow;
        /// <summary>
        /// Index of the next row to draw inside objDataArr for the current record. It survives a
        /// page break, so the next page resumes in the middle of the record, and it is reset to 0
        /// when a record is finished.
        /// </summary>
        int m_intCurrentContentRow;

        int m_intMainCurrentPagePrintRow;
        /// <summary>
        /// Index into m_objTransDataArr of the record being printed. m_mthAddDataToGrid starts its
        /// loop here on every page, and only m_mthEndPrintSub sets it back to 0.
        /// </summary>
        int m_intMainCurrentContentRow;
        string m_strCanModifyTime = "";
        /// <summary>
        /// 当前打印的文档内容。
        /// </summary>
        private Emr.ValueObject.clsGastroenterologyNurseRecord_DataInfo[] m_objPrintDataArr;
        /// <summary>
        /// 打印上下文。
        /// </summary>
        private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = null;
        #region 打印字体
        /// <summary>
        /// 标题字体。
        /// </summary>
        private Font m_fotTitleFont = null;
        /// <summary>
        /// 头部字体。
        /// </summary>
        private Font m_fotHeaderFont = null;
        /// <summary>
        /// 微小字体。
        /// </summary>
        private Font m_fotSmallFont = null;

        /// <summary>
        /// 9-point SimSun font used for every data cell, for the date and time, and for the
        /// signature.
        /// </summary>
        private Font m_fotTinyFont = null; 
        /// <summary>
        /// 表格画笔。
        /// </summary>
        private Pen m_GridPen = null;
        /// <summary>
        /// 附录文字画刷。
        /// </summary>
        private SolidBrush m_slbBrush = null;
        #endregion
        /// <summary>
        /// 页面打印行数。
        /// </summary>
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;
        /// <summary>
        /// 当前打印记录的索引。
        /// </summary>
        private int m_intCurrentRecord = 0;
        /// <summary>
        /// 记录打印时当前记录中的行索引。
        /// </summary>
        private int m_intNowRowInOneRecord = 0;
        /// <summary>
        /// 每项内容打印字符数组。
        /// </summary>
        private string[][] m_strValueArr;
        /// <summary>
        /// 打印页打印格式设置对象。
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        /// <summary>
        /// 暂存标记。
        /// </summary>
        private int m_intRowNumberForPrintData;
        /// <summary>
        /// 记录的多行文本在m_strValueArr中的行标。
        /// </summary>
        private int m_intRowNumberInValueArr;
        /// <summary>
        /// 记录的多行文本在m_strTempArr中的行标。
        /// </summary>
        private int m_intRowNumberInTempArr;
        /// <summary>
        /// Page number drawn at the bottom of each page. It starts at 1 and m_blnCheckPageChange
        /// advances it when a page fills.
        /// </summary>
        int intNowPage = 1;
        int intNowRow = 1;
        /// <summary>
        /// The record version currently being converted in the main loop of
        /// m_objGetRecordsValueArr.
        /// </summary>
        private clsGastroenterologyNurseRecord_VO objCurrent;
        int intTempDeltaY = 40;
        #region 签名记录打印
        /// <summary>
        /// 签名索引标记。
        /// </summary>
        int sign;
        #endregion
        /// <summary>
        /// Last non-empty date drawn in the date column. It is repeated on the first row of a new
        /// page when that row has no date of its own, so every page shows the date it continues.
        /// </summary>
        string strTempDate = string.Empty;
        /// <summary>
        /// Reset to 280 at each page break and to 370 by m_mthEndPrintSub. It is passed to
        /// m_blnPrintOneValueCS as its p_intBottomY argument.
        /// </summary>
        int m_intPosY = 280;
        bool m_blnBeginPrintNewRecord = true;
        /// <summary>
        /// Set back to true after each row that is drawn successfully, and also by
        /// m_mthInitPrintTool and m_mthEndPrintSub.
        /// </summary>
        bool blnBeginPrintNewRecord = true;
        #endregion

        #region 结果集
        /// <summary>
        /// 打印页打印格式设置。
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// Maps an enmItemDefination value, passed as int, to the fixed page point where that
            /// header item is drawn. Example: BedNo_Title gives (80,130) and BedNo gives (130,130),
            /// so the value sits 50 units right of its label on the same baseline.
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                PointF objPointF;
                switch (p_intItemName)
                {
                    case ((int)enmItemDefination.Page_HjalririaName):
                        objPointF = new PointF(500, 40);
                        break;

                    case ((int)enmItemDefination.Page_Name_Title):
                        objPointF = new PointF(480, 65);
                        break;
                    case ((int)enmItemDefination.BedNo_Title):
                        objPointF = new PointF(80, 130);
                        break;
                    case ((int)enmItemDefination.BedNo):
                        objPointF = new PointF(130, 130);
                        break;
                    case ((int)enmItemDefination.Name_Title):
                        objPointF = new PointF(190, 130);
                        break;
                    case ((int)enmItemDefination.Name):
                        objPointF = new PointF(240, 130);
                        break;
                    case ((int)enmItemDefination.Sex_Title):
                        objPointF = new PointF(340, 130);
                        break;
                    case ((int)enmItemDefination.Sex):
                        objPointF = new PointF(390, 130);
                        break;
                    case ((int)enmItemDefination.Dept_Title):
                        objPointF = new PointF(440, 130);
                        break;
                    case ((int)enmItemDefination.Dept):
                        objPointF = new PointF(490, 130);
                        break;
                    case ((int)enmItemDefination.InPatientID_Title):
                        objPointF = new PointF(600, 130);
                        break;
                    case ((int)enmItemDefination.InPatientID):
                        objPointF = new PointF(660, 130);
                        break;
                    // Items without a case of their own, such as the page number or print date
                    // entries, fall back to (400,400).
                    default:
                        objPointF = new PointF(400, 400);
                        break;
                }
                return objPointF;
            }
        }

        /// <summary>
        /// Per-column print length limits, all held in int fields. m_mthInitPrintTool creates one
        /// with every limit at its default of zero.
        /// </summary>
        private class clsPrintLenth_ObsterNurseRecord_CS
        {
            /// <summary>
            /// 体温栏字符串打印Lenth限制。
            /// </summary>
            public int m_intPrintLenth_Temperature;
            /// <summary>
            /// 心率/脉搏栏打印Lenth限制。
            /// </summary>
            public int m_intPrintLenth_HeartRate;
            /// <summary>
            /// 呼吸栏打印Lenth限制。
            /// </summary>
            public int m_intPrintLenth_Breath;
            /// <summary>
            /// 血压栏打印字符串Lenth限制。
            /// </summary>
            public int m_intPrintLenth_BloodPress;
            /// <summary>
            /// 氧饱和度栏打印字符串Lenth限制。
            /// </summary>
            public int m_intPrintLenth_SpO2;
            /// <summary>
            /// 输入内容栏打印字符串的Lenth限制。
            /// </summary>
            public int m_intPrintLenth_In;
            /// <summary>
            /// 输出内容栏打印字符串的Lenth限制。
            /// </summary>
            public int m_intPrintLenth_Out;
            /// <summary>
            /// 乳房栏打印字符串的Lenth限制。
            /// </summary>
            public int m_intPrintLenth_Breast;
            /// <summary>
            /// 下奶栏打印字符串的Lenth限制。
            /// </summary>
            public int m_intPrintLenth_Lactation;
            /// <summary>
            /// 宫角打印字符串的Lenth限制。
            /// </summary>
            public int m_intPrintLenth_Cornual;
            /// <summary>
            /// 宫缩素打印字符串的Lenth限制。
            /// </summary>
            public int m_intPrintLenth_Uterotonic;
            /// <summary>
            /// 腹部伤口打印字符串的Lenth限制。
            /// </summary>
            public int m_intPrintLenth_WoundBelly;
            /// <summary>
            /// 会阴伤口打印字符串的Lenth限制。
            /// </summary>
            public int m_intPrintLenth_WoundPerineum;
            /// <summary>
            /// 记录内容栏打印字符串的Lenth限制。
            /// </summary>
            public int m_intPrintLenth_RecordContent;
            /// <summary>
            /// 自定义内容打印字符串的Lenth限制。
            /// </summary>
            public int m_intPrintLenth_Custom;
        }
        #endregion
        /// <summary>
        /// Builds the tool with the text for the custom heading cell. A record's own custom name
        /// may replace it later while rows are built.
        /// </summary>
        public clsGastroenterologyNurseRecord_PrintTool(string p_strCustomName)
        {
            this.strCustomName = p_strCustomName;
            // Reads setting "3001" for this hjalriria. m_objGetRecordsValueArr reads the same
            // setting as the merge window in hours.
            m_strCanModifyTime = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        /// <summary>
        /// Leaves the custom heading empty until a record supplies a name.
        /// </summary>
        public clsGastroenterologyNurseRecord_PrintTool()
        { }
        #region 常量
        /// <summary>
        /// One intake or output entry parsed by m_suSplitXML. Name comes from a NAME element and
        /// Amount from the AMOUNT element that follows it.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }

        /// <summary>
        /// 简化代码，记录每条记录的信息（因为查看时传参困难，所以动态添加此属性）
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            /// <summary>
            /// 打印记录的病人姓名。
            /// </summary>
            public string strPatientName;
            /// <summary>
            /// 打印记录的病人性别。
            /// </summary>
            public string strSex;
            /// <summary>
            /// 打印记录的病人年龄。
            /// </summary>
            public string strAge;
            /// <summary>
            /// 打印记录的病人床号。
            /// </summary>
            public string strBedNo;
            /// <summary>
            /// 打印记录的病人病区。
            /// </summary>
            public string strAreaName;
            /// <summary>
            /// 打印记录的病人科室。
            /// </summary>
            public string strDeptName;
            /// <summary>
            /// 打印记录的病人编号。
            /// </summary>
            public string strInPatientID;
            /// <summary>
            /// 打印记录的病人入院日期。
            /// </summary>
            public string inPatientDate;
            /// <summary>
            /// 打印记录的打印日期。
            /// </summary>
            public string strPrintDate;
        }

        /// <summary>
        /// 打印项目定义。
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// 住院号标题。
            /// </summary>
            InPatientID_Title,
            /// <summary>
            /// 住院号
            /// </summary>
            InPatientID,
            /// <summary>
            /// 入院日期标题。
            /// </summary>
            InPatientDate_Title,
            /// <summary>
            /// 入院日期
            /// </summary>
            InPatientDate,
            /// <summary>
            /// 姓名标题。
            /// </summary>
            Name_Title,
            /// <summary>
            /// 姓名。
            /// </summary>
            Name,
            /// <summary>
            /// 性别标题。
            /// </summary>
            Sex_Title,
            /// <summary>
            /// 性别。
            /// </summary>
            Sex,
            /// <summary>
            /// 床号标题。
            /// </summary>
            BedNo_Title,
            /// <summary>
            /// 床号。
            /// </summary>
            BedNo,
            /// <summary>
            /// 科别标题。
            /// </summary>
            Dept_Title,
            /// <summary>
            /// 科别。
            /// </summary>
            Dept,
            /// <summary>
            /// 页面医院名称。
            /// </summary>
            Page_HjalririaName,
            /// <summary>
            /// 页面姓名标题。
            /// </summary>
            Page_Name_Title,
            /// <summary>
            /// 页面姓名第几页标题。
            /// </summary>
            Page_Title,
            /// <summary>
            /// 页面姓名第几页。
            /// </summary>
            Page_Num,
            /// <summary>
            /// 页面姓名共页标题。
            /// </summary>
            Page_Of,
            /// <summary>
            /// 页面姓名共几页。
            /// </summary>
            Page_Count,
            /// <summary>
            /// 打印日期标题。
            /// </summary>
            Print_Date_Title,
            /// <summary>
            /// 打印日期。
            /// </summary>
            Print_Date,
            /// <summary>
            /// 记录日期。
            /// </summary>
            RecordDate,
            /// <summary>
            /// 记录时间。
            /// </summary>
            RecordTime,
            /// <summary>
            /// 记录内容。
            /// </summary>
            RecordContent,
            /// <summary>
            /// 记录署名1。
            /// </summary>
            RecordSign1,
            /// <summary>
            /// 记录署名2。
            /// </summary>
            RecordSign2
        }
        /// <summary>
        /// 记录打印表格定义。
        /// </summary>
        private enum enmRecordRectangleInfo
        { // 表格的行列线
            /// <summary>
            /// 上边距。
            /// </summary>
            TopY = 150,
            /// <summary>
            /// 左边距。
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// 右边距。
            /// </summary>
            RightX = 1130,//A4纸960
            /// <summary>
            ///行起始坐标的步长。
            /// </summary>
            RowStep = 30,
            /// <summary>
            /// Index of the last horizontal line m_mthPrintRectangleInfo draws. The lines run from
            /// 0 to 20 at TopY + RowStep × i, so the last one falls at y 750.
            /// </summary>
            RowLinesNum = 20,
            VOffSet = 15/*分隔记录中多行文本的相对行起始坐标的偏移量*/,
            ColumnsNum = 20,

            /// <summary>
            ///日期列。
            /// </summary>
            ColumnsMark1 = 80,
            /// <summary>
            ///时间列。
            /// </summary>
            ColumnsMark2 = 100,
            /// <summary>
            ///意识列。
            /// </summary>
            ColumnsMark3 = 120,
            /// <summary>
            ///瞳孔列左边部分。
            /// </summary>
            ColumnsMark4 = 140,
            /// <summary>
            ///瞳孔对光反射的左边部分。
            /// </summary>
            ColumnsMark5 = 160,
            /// <summary>
            ///瞳孔大小列。
            /// </summary>
            ColumnsMark6 = 180,
            /// <summary>
            ///瞳孔对光反射的右边部分。
            /// </summary>
            ColumnsMark7 = 220,
            /// <summary>
            ///瞳孔列右边部分。
            /// </summary>
            ColumnsMark8 = 250,
            /// <summary>
            ///体温列。
            /// </summary>
            ColumnsMark9 = 280,
            /// <summary>
            ///心/脉列。
            /// </summary>
            ColumnsMark10 = 350,
            /// <summary>
            ///呼吸列。
            /// </summary>
            ColumnsMark11 = 380,
            /// <summary>
            ///血压列。
            /// </summary>
            ColumnsMark12 = 420,
            /// <summary>
            ///血氧饱和度列。
            /// </summary>
            ColumnsMark13 = 450,
            /// <summary>
            ///入列左边部分。
            /// </summary>
            ColumnsMark14 = 490,
            /// <summary>
            ///入列右边部分（出列左边部分）。
            /// </summary>
            ColumnsMark15 = 520,
            /// <summary>
            ///出列右边部分。
            /// </summary>
            ColumnsMark16 = 550,
            /// <summary>
            ///恶心列。
            /// </summary>
            ColumnsMark17 = 580,
            /// <summary>
            ///腹胀列。
            /// </summary>
            ColumnsMark18 = 610,
            /// <summary>
            ///腹痛列。
            /// </summary>
            ColumnsMark19 = 640,
            /// <summary>
            ///头晕列。
            /// </summary>
            ColumnsMark20 = 670,
            /// <summary>
            ///呕吐列左边部分。
            /// </summary>
            ColumnsMark21 = 700,
            /// <summary>
            ///呕吐颜色列右边部分（呕吐性质列左边部分）。
            /// </summary>
            ColumnsMark22 = 730,
            /// <summary>
            ///呕吐性质列右边部分（呕吐量列左边部分）。
            /// </summary>
            ColumnsMark23 = 760,
            /// <summary>
            ///呕吐量列右边部分。
            /// </summary>
            ColumnsMark24 = 790,
            /// <summary>
            ///大便列左边部分。
            /// </summary>
            ColumnsMark25 = 820,
            /// <summary>
            ///大便列右边部分（颜色部分）。
            /// </summary>
            ColumnsMark26 = 860,
            /// <summary>
            ///记录内容。
            /// </summary>
            ColumnsMark27 = 1020,
        }
        #endregion

        /// <summary>
        /// 设置打印信息。
        /// </summary>
        public void m_mthSetPrintInfo(Emr.ValueObject.clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Marks this run as database-backed. That makes m_objGetPrintInfo load lazily and lets
            // m_mthEndPrint write first-print dates.
            m_blnIsFromDataSource = true;
            Emr.ValueObject.clsEmrPatient_VO objPatient = p_objPatient;
            m_objPrintInfo = new Emr.ValueObject.clsPrintInfo_GastroenterologyNurseRecord();
            // With a null patient every text field becomes an empty string and the HIS admission
            // date becomes DateTime.MinValue. The empty inpatient ID then makes
            // m_mthInitPrintContent and m_mthAddDataToGrid return without data.
            m_objPrintInfo.m_strInPatentID = objPatient == null ? "" : objPatient.m_strINPATIENTID_CHR;
            m_objPrintInfo.m_strPatientName = objPatient == null ? "" : objPatient.m_strLASTNAME_VCHR;
            m_objPrintInfo.m_strSex = objPatient == null ? "" : objPatient.m_strSEX_CHR;
            m_objPrintInfo.m_strAge = objPatient == null ? "" : objPatient.m_strAGELONG_CHR;
            m_objPrintInfo.m_strBedName = objPatient == null ? "" : objPatient.m_strCODE_CHR;
            m_objPrintInfo.m_strDeptName = objPatient == null ? "" : objPatient.m_strDeptName;
            m_objPrintInfo.m_strAreaName = objPatient == null ? "" : objPatient.m_strAreaName;

            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_StrRegisterId = objPatient == null ? "" : objPatient.m_strREGISTERID_CHR;
            m_objPrintInfo.m_strHISInPatientID = objPatient == null ? "" : objPatient.m_strHISInPatientID;
            m_objPrintInfo.m_dtmHISInPatientDate = objPatient == null ? DateTime.MinValue : objPatient.m_dtmHISInDate;
        }
        /// <summary>
        /// 初始化打印信息。
        /// </summary>
        public void m_mthInitPrintContent()
        {
            #region 数据检查
            // m_mthSetPrintInfo is a precondition, because without it there is no register ID to
            // load by. In that case the method shows a message and stops.
            if (m_objPrintInfo == null)
            {
                Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // A blank inpatient ID loads nothing and leaves m_blnWantInit true.
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            #endregion

            // 文档业务。
            m_objRecordsDomain = new Emr.Base.Gui.clsRecordsDomain(Emr.ValueObject.enmRecordsType.GastroenterologyNurseRecord);
            // 读取打印信息。
            long lngRes = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0, ref m_objPrintInfo.m_objTransDataArr, ref m_objPrintInfo.m_dtmFirstPrintDateArr, ref m_objPrintInfo.m_blnIsFirstPrintArr);
            // 操作失败。
            if (lngRes <= 0)
            {
                // A result of zero or less from m_lngGetPrintInfo returns before content is set up
                // and leaves m_blnWantInit true, so a later m_objGetPrintInfo tries again.
                return;
            }
            // 设置打印信息。
            m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);
            // 设置附加打印内容
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            // 不再初始化
            m_blnWantInit = false;
        }
        /// <summary>
        /// 设置打印数值。
        /// </summary>
        /// <param name="p_objPrintContent">打印对象。</param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // The runtime type is checked by name only. After the message the method still goes on
            // to the cast below, which throws InvalidCastException for any other type.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_GastroenterologyNurseRecord")
            {
                Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // Switches to handed-in mode. Nothing is loaded from the database, and m_mthEndPrint
            // skips writing first-print dates.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (Emr.ValueObject.clsPrintInfo_GastroenterologyNurseRecord)p_objPrintContent;
            // The prepared row data is taken from the object itself, so nothing needs to be loaded
            // before printing.
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            // 不再初始化
            m_blnWantInit = false;
        }
        /// <summary>
        /// 返回打印信息。
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // Only database mode may load here. In handed-in mode the object passed to
            // m_mthSetPrintContent is returned as long as it holds print data.
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // Loading is attempted only while no load has succeeded yet; see m_blnWantInit.
                if (m_blnWantInit)
                {
                    // 在未初始化的情况下初始化打印信息。
                    m_mthInitPrintContent();
                }
            }
            // A null or empty data array returns null instead of the info object, which tells the
            // caller there is nothing to print.
            if (m_objPrintInfo.m_objPrintDataArr == null || m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            return m_objPrintInfo;
        }


        /// <summary>
        /// Must run before any print or preview pass. It creates every font, the pen, the brush,
        /// the coordinate table and the print context that the drawing methods use, and it rewinds
        /// the record and page cursors.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // 字体。
            this.m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            // Heading font for the date and time labels. The 12-point m_fotSmallFont is used for
            // the column headings and the patient header values.
            this.m_fotHeaderFont = new Font("SimSun", 10.5f);
            this.m_fotSmallFont = new Font("SimSun", 12);
            this.m_fotTinyFont = new Font("SimSun", 9);

            // 画笔。
            this.m_GridPen = new Pen(Color.Black, 1);
            // One black brush serves all text drawn through m_slbBrush; it is released in
            // m_mthDisposePrintTools.
            this.m_slbBrush = new SolidBrush(Color.Black);
            // 页面打印格式设置对象。
            this.m_objPageSetting = new clsPrintPageSettingForRecord();
            // 打印上下文。
            this.m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, m_fotSmallFont);
            this.m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();
            // Rewinds the cursors so a reused tool starts at the first record on page 1.
            // m_mthEndPrintSub performs the fuller reset after each run.
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }

        /// <summary>
        /// 资源释放。
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Requires m_mthInitPrintTool to have run, since the fonts, pen and brush are null
            // before it. The print context and page setting are left as they are.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 开始打印。
        /// </summary>
        /// <param name="p_objPrintArg">打印参数。</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // Casts without checking, so the argument must be the PrintEventArgs of the BeginPrint
            // event.
            m_mthBeginPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 打印页面。
        /// </summary>
        /// <param name="p_objPrintArg">打印参数。</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Casts the argument to PrintPageEventArgs and draws one full page: frame, headings
            // and data.
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印预览时提供的printpageEventHandler方法
        /// </summary>
        /// <param name="p_pstDefault"></param>
        public void m_mthPrintPage(System.Drawing.Printing.PageSettings p_pstDefault)
        {
            // Preview path. The dialog raises its own begin, end, content and frame events, and
            // each is routed to the methods the real print uses, so preview and print draw the
            // same page.
            jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF printDocPreview = new jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF();
            // Begin and end reuse m_mthBeginPrint and m_mthEndPrint. Whenever the dialog raises
            // its end event, the cursors are rewound and first-print dates are written just as
            // after a print.
            printDocPreview.m_evtBeginPrint += new System.Drawing.Printing.PrintEventHandler(this.frmPreview_m_evtBeginPrint);
            printDocPreview.m_evtEndPrint += new System.Drawing.Printing.PrintEventHandler(this.frmPreview_m_evtEndPrint);
            printDocPreview.m_evtPrintContent += new System.Drawing.Printing.PrintPageEventHandler(this.frmPreview_m_evtPrintContent);
            // Frame and content are wired separately. The frame handler draws the title, grid and
            // headings, and the content handler draws the data rows and page number.
            printDocPreview.m_evtPrintFrame += new System.Drawing.Printing.PrintPageEventHandler(this.frmPreview_m_evtPrintFrame);
            printDocPreview.ShowDialog();
        }

        private void frmPreview_m_evtBeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            m_mthBeginPrint(e);
        }

        private void frmPreview_m_evtEndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            m_mthEndPrint(e);
        }

        /// <summary>
        /// Draws only the data rows and page number; HasMorePages is decided inside
        /// m_mthAddDataToGrid.
        /// </summary>
        private void frmPreview_m_evtPrintContent(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthAddDataToGrid(e);
        }

        private void frmPreview_m_evtPrintFrame(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthPrintTitleInfo(e);
            m_mthPrintRectangleInfo(e);
            m_mthPrintHeaderInfo(e);
        }

        /// <summary>
        /// 结束打印。
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            #region 数据检查
            // Handed-in content, or a database run without an inpatient ID, only rewinds the
            // cursors.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                m_mthEndPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
                return;
            }
            #endregion
            #region 打印后设置打印标志
            // A cancelled print writes nothing back, so the records keep their first-print status
            // for the next real print.
            if (!((System.Drawing.Printing.PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_blnIsFirstPrintArr != null)
            {
                ArrayList arrFlag = new ArrayList();
                ArrayList arrOpenDate = new ArrayList();
                // Remembers the last index marked as a first print. Its date in
                // m_dtmFirstPrintDateArr is the single date sent for every collected record.
                int intIndex = -1;
                for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                {
                    // Example: flags false, true, true collect the flag and open date of items 1
                    // and 2, and intIndex ends at 2.
                    if (m_objPrintInfo.m_blnIsFirstPrintArr[i])
                    {
                        arrFlag.Add(m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                        arrOpenDate.Add(m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);

                        intIndex = i;
                    }
                }
                if (intIndex >= 0)
                {
                    // Sends the register ID, the collected flags and open dates, and one shared
                    // first-print date in a single update.
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId, (int[])arrFlag.ToArray(typeof(int)), (System.DateTime[])arrOpenDate.ToArray(typeof(System.DateTime)), m_objPrintInfo.m_dtmFirstPrintDateArr[intIndex]);
                }
            }
            #endregion
            // Always runs last so the next print or preview starts again from the first record and
            // page.
            m_mthEndPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }
        #region 设置打印内容
        /// <summary>
        /// 设置并处理打印内容。
        /// </summary>
        /// <param name="p_objTransDataArr">打印内容。</param>
        /// <param name="p_dtmFirstPrintDate">每一项初次打印的时间。</param>
        private void m_mthSetPrintContent(Emr.ValueObject.clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            // Any exception, including an InvalidCastException from the conversion below, is
            // written to the console. m_objPrintDataArr is then left as the null-filled array
            // created just before the conversion.
            try
            {
                #region 数据检查
                // Both arrays must exist and hold one first-print date per record. Otherwise a
                // message is shown and m_objPrintDataArr keeps its previous value.
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }
                #endregion
                // 初始化数据。
                m_objPrintDataArr = new Emr.ValueObject.clsGastroenterologyNurseRecord_DataInfo[p_objTransDataArr.Length];
                // 转为集合
                ArrayList arrResult = new ArrayList();
                // Passes through an ArrayList so that ToArray can cast each element to
                // clsGastroenterologyNurseRecord_DataInfo. An element of any other type makes
                // ToArray throw.
                arrResult.AddRange(p_objTransDataArr);
                // 转为数组。
                m_objPrintDataArr = (Emr.ValueObject.clsGastroenterologyNurseRecord_DataInfo[])arrResult.ToArray(typeof(Emr.ValueObject.clsGastroenterologyNurseRecord_DataInfo));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Orders the array in place through ArrayList.Sort, which relies on the elements'
        /// IComparable implementation. Elements without one make Sort throw
        /// InvalidOperationException.
        /// </summary>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // 集合排序。
            ArrayList arrSort = new ArrayList(p_objTansDataInfoArr);
            arrSort.Sort();
            p_objTansDataInfoArr = (Emr.ValueObject.clsTransDataInfo[])arrSort.ToArray(typeof(Emr.ValueObject.clsTransDataInfo));
        }
        #endregion
        #region 打印过程
        #region 开始打印
        /// <summary>
        /// 打印前的相关处理。
        /// </summary>
        /// <param name="p_objPrintArg">打印参数。</param>
        private void m_mthBeginPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
            // Loads from the database only when no transfer data is present yet, so content handed
            // in earlier is not reloaded. m_objPrintInfo must already be set.
            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }
        }
        #endregion

        #region 页面打印
        /// <summary>
        /// 打印页面。
        /// </summary>
        /// <param name="p_objPrintPageArg"></param>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs p_objPrintPageArg)
        {
            // Any drawing error is shown with its stack trace in a message box instead of ending
            // the print job.
            try
            {
                // Cleared first so that only a page break found in m_mthAddDataToGrid asks for
                // another page.
                p_objPrintPageArg.HasMorePages = false;
                m_mthPrintTitleInfo(p_objPrintPageArg);
                m_mthPrintRectangleInfo(p_objPrintPageArg);
                m_mthPrintHeaderInfo(p_objPrintPageArg);
                // Data rows are drawn last, so their text lies over the grid lines and headings
                // drawn before it.
                m_mthAddDataToGrid(p_objPrintPageArg);
            }
            catch (Exception ex)
            {
                jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        #endregion
        #region 结束打印
        /// <summary>
        /// 打印后的相关处理。
        /// </summary>
        /// <param name="p_objPrintArg">打印参数。</param>
        private void m_mthEndPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
            #region 数据恢复
            // Resets every cursor that m_mthAddDataToGrid and m_blnPrintOneRowValueCS advance, so
            // a second print with the same tool begins again with record 0 on page 1.
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
            m_intRowNumberForPrintData = 0;
            m_intCurrentContentRow = 0;
            // Without this reset the next run would begin at the record where the last one ended.
            m_intMainCurrentContentRow = 0;
            m_intCurrentPagePrintRow = 0;
            m_intPosY = 370;
            #endregion
        }
        #endregion

        #region 打印Title
        /// <summary>
        /// 打印Title的相关信息。
        /// </summary>
        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // 打印的文字项。
            clsEveryRecordPageInfo strPageInfoForPrint = new clsEveryRecordPageInfo();
            strPageInfoForPrint.strAge = m_objPrintInfo.m_strAge;
            strPageInfoForPrint.strPatientName = m_objPrintInfo.m_strPatientName;
            strPageInfoForPrint.strBedNo = m_objPrintInfo.m_strBedName;
            strPageInfoForPrint.strAreaName = m_objPrintInfo.m_strAreaName;
            strPageInfoForPrint.strSex = m_objPrintInfo.m_strSex;
            strPageInfoForPrint.strDeptName = m_objPrintInfo.m_strDeptName;
            // The inpatient number printed is the HIS one, not m_strInPatentID, which is used for
            // the empty-data checks.
            strPageInfoForPrint.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            strPageInfoForPrint.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            strPageInfoForPrint.strPrintDate = m_objPrintInfo.m_strInPatentID != "" ? System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";
            // Sheet title in an 18-point 黑体 font, created on each call, at the Page_Name_Title
            // point (480,65).
            e.Graphics.DrawString("护 理 记 录 单（消化内科）", new Font("黑体", 18), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            // Thick 3-unit line across the page at y 110, below the title.
            e.Graphics.DrawLine(new Pen(Color.Black, 3), 80, 110, 1080, 110);
            // Each label carries a run of underscores as its blank. The value is drawn separately
            // at its own point over that blank.
            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(strPageInfoForPrint.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));

            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(strPageInfoForPrint.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));

            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(strPageInfoForPrint.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));

            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(strPageInfoForPrint.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));

            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(strPageInfoForPrint.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
        }
        #endregion

        /// <summary>
        /// Draws one cell's text centred across x to x1 with LineLimit, so only whole lines show.
        /// Text longer than iLimitLenth+1 characters uses fotSmall in a box starting 1 unit below
        /// y. Exactly iLimitLenth+1 characters uses fotSmall at y+yOff, and shorter text uses
        /// fotNormal at y+yOff. Example with the limit 6 and yOff 15 used for data cells: "36.5" (4
        /// characters) sits 15 below y, while a 9-character value starts 1 below y, leaving room
        /// for a second line.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The box height is y1 - y, which is one row (30) for data cells.
            RectangleF rtMulti = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rtMulti1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat fmtMulti = new StringFormat();
            fmtMulti.Alignment = StringAlignment.Center;
            fmtMulti.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rtMulti, fmtMulti);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rtMulti1, fmtMulti);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rtMulti1, fmtMulti);
            }
        }
        /// <summary>
        /// Variant without a length test; it always draws at y+yOff, centred across x to x1.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, System.Drawing.Printing.PrintPageEventArgs e)
        {
            RectangleF rtMulti1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat fmtMulti = new StringFormat();
            fmtMulti.Alignment = StringAlignment.Center;
            fmtMulti.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rtMulti1, fmtMulti);
        }
        /// <summary>
        /// Wraps a value in DST XML that carries the modifying user's ID and name, with black text
        /// on white. It is used for values that differ in the next version of the same record.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// Graphics overload used for the column headings. It applies the same length test as the
        /// page overload but always draws in m_fotSmallFont with a black brush, whatever fonts are
        /// passed. The headings pass limit 0 and y1 equal to y, so a heading longer than one
        /// character starts 1 unit below y, and a single character sits at y+yOff.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            RectangleF rtMulti = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rtMulti1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat fmtMulti = new StringFormat();
            fmtMulti.Alignment = StringAlignment.Center;
            fmtMulti.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, this.m_fotSmallFont, Brushes.Black, rtMulti, fmtMulti);
                }
                else
                {
                    g.DrawString(strContent, this.m_fotSmallFont, Brushes.Black, rtMulti1, fmtMulti);
                }
            }
            else
            {
                g.DrawString(strContent, this.m_fotSmallFont, Brushes.Black, rtMulti1, fmtMulti);
            }
        }

        /// <summary>
        /// 打印表格头部信息。
        /// </summary>
        private void m_mthPrintHeaderInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            //第一列标题
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            // The two labels sit on either side of the diagonal drawn from (120,150) to (40,270)
            // in m_mthPrintRectangleInfo: 日期 above and left of it, 时间 below and right of it.
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);

            //第二列标题
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 190, 140, 190, 0, 0, "意\n识", e.Graphics);
            // Spanning headings such as 瞳孔, 入, 出, 呕吐 and 大便 are centred over the full group width
            // at y 157. Their sub-headings sit on the second level at y 180 or 205, under the
            // partial lines drawn at y 180.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 140, 157, 220, 157, 0, 0, "瞳孔", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 140, 180, 180, 180, 0, 0, "直径\n mm", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 180, 220, 180, 0, 0, "对光\n反射", e.Graphics);
            // 左 and 右 label the left and right sub-columns, 20 units each, below the line at y
            // 220.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 140, 235, 160, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 160, 235, 180, 235, 0, 0, "右", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 235, 200, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 200, 235, 220, 235, 0, 0, "右", e.Graphics);

            // Single-column headings stack their text vertically with embedded line breaks.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 220, 157, 260, 157, 0, 0, "T\n\n\n℃", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 260, 147, 290, 147, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 290, 157, 320, 157, 0, 0, "R\n\n次\n/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 320, 157, 390, 157, 0, 0, "BP\n\nmm\nHg", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 390, 157, 420, 157, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 420, 157, 490, 157, 0, 0, "入", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 420, 205, 460, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 460, 205, 490, 205, 0, 0, "量\nml", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 490, 157, 560, 157, 0, 0, "出", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 490, 205, 530, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 530, 205, 560, 205, 0, 0, "量\nml", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 560, 190, 590, 190, 0, 0, "恶\n心", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 590, 190, 620, 190, 0, 0, "腹\n胀", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 620, 190, 650, 190, 0, 0, "腹\n痛", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 650, 190, 680, 190, 0, 0, "头\n晕", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 680, 157, 770, 157, 0, 0, "呕吐", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 680, 205, 710, 205, 0, 0, "色", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 710, 205, 740, 205, 0, 0, "性质", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 740, 205, 770, 205, 0, 0, "量\nml", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 770, 157, 830, 157, 0, 0, "大便", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 770, 205, 800, 205, 0, 0, "色", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 800, 205, 830, 205, 0, 0, "量\ng", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 830, 175, 860, 175, 0, 0, "皮\n肤\n粘\n膜", e.Graphics);

            // The custom column (860–900) gets no heading here. Its name is drawn by
            // m_blnPrintOneRowValueCS from strCustomName.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 900, 205, 1060, 205, 0, 0, "特殊情况记录", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 190, 1130, 190, 0, 0, "护士\n签名", e.Graphics);
        }

        /// <summary>
        /// 画表格的行列线。
        /// </summary>
        private void m_mthPrintRectangleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            int i;
            for (i = 0; i <= (int)enmRecordRectangleInfo.RowLinesNum; i++)
            {
                if (i != 1 && i != 2)
                {
                    e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, (int)enmRecordRectangleInfo.RightX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                }
                else if (i == 1)
                {
                    // Diagonal across the date/time heading cell, from (120,150) down to (40,270),
                    // the bottom of the heading.
                    e.Graphics.DrawLine(m_GridPen, 120, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (3 + i));
                    // Short lines at y 180 under the spanning headings only: 140–390, 420–560 and
                    // 680–830.
                    e.Graphics.DrawLine(m_GridPen, 140, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, 390, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                    e.Graphics.DrawLine(m_GridPen, 420, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, 560, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                    e.Graphics.DrawLine(m_GridPen, 680, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, 830, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                }
                else if (i == 2)
                {
                    // Line at y 220 (60 + 10 below the top), drawn only under the pupil diameter
                    // and light headings, from 140 to 220.
                    e.Graphics.DrawLine(m_GridPen, 140, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i + 10, 220, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i + 10);
                    // Skips i = 3 (y 240), so no line is drawn inside the heading between y 220
                    // and 270.
                    i++;
                }
            }
            // Every vertical line ends at TopY + 600 = 750, the last horizontal line (20 rows of
            // 30).
            int intLenth = 20 * 30;
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 120, (int)enmRecordRectangleInfo.TopY, 120, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 140, (int)enmRecordRectangleInfo.TopY, 140, (int)enmRecordRectangleInfo.TopY + intLenth);

            // Sub-column dividers start below TopY. Those at 160 and 200 start at y 220, below the
            // left/right labels, and the one at 180 starts at y 180, below the pupil heading. The
            // dividers at 460, 530, 710, 740 and 800 likewise start at 180.
            e.Graphics.DrawLine(m_GridPen, 160, 220, 160, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 180, 180, 180, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 200, 220, 200, (int)enmRecordRectangleInfo.TopY + intLenth);

            e.Graphics.DrawLine(m_GridPen, 220, (int)enmRecordRectangleInfo.TopY, 220, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 260, (int)enmRecordRectangleInfo.TopY, 260, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 290, (int)enmRecordRectangleInfo.TopY, 290, (int)enmRecordRectangleInfo.TopY + intLenth);

            e.Graphics.DrawLine(m_GridPen, 320, (int)enmRecordRectangleInfo.TopY, 320, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 390, (int)enmRecordRectangleInfo.TopY, 390, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 420, (int)enmRecordRectangleInfo.TopY, 420, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 460, 180, 460, (int)enmRecordRectangleInfo.TopY + intLenth);

            e.Graphics.DrawLine(m_GridPen, 490, (int)enmRecordRectangleInfo.TopY, 490, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 530, 180, 530, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 560, (int)enmRecordRectangleInfo.TopY, 560, (int)enmRecordRectangleInfo.TopY + intLenth);

            e.Graphics.DrawLine(m_GridPen, 590, (int)enmRecordRectangleInfo.TopY, 590, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 620, (int)enmRecordRectangleInfo.TopY, 620, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 650, (int)enmRecordRectangleInfo.TopY, 650, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 680, (int)enmRecordRectangleInfo.TopY, 680, (int)enmRecordRectangleInfo.TopY + intLenth);

            e.Graphics.DrawLine(m_GridPen, 710, 180, 710, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 740, 180, 740, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 770, (int)enmRecordRectangleInfo.TopY, 770, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 800, 180, 800, (int)enmRecordRectangleInfo.TopY + intLenth);

            e.Graphics.DrawLine(m_GridPen, 830, (int)enmRecordRectangleInfo.TopY, 830, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 860, (int)enmRecordRectangleInfo.TopY, 860, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, 900, (int)enmRecordRectangleInfo.TopY, 900, (int)enmRecordRectangleInfo.TopY + intLenth);

            e.Graphics.DrawLine(m_GridPen, 1060, (int)enmRecordRectangleInfo.TopY, 1060, (int)enmRecordRectangleInfo.TopY + intLenth);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.RightX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.RightX, (int)enmRecordRectangleInfo.TopY + intLenth);
            // One diagonal per data row, j = 4 to 19, in the blood pressure column, from the top
            // right (390, 150+30j) to the bottom left (320, 180+30j). m_blnPrintOneRowValueCS puts
            // the two parts of a split value on either side of it.
            for (int j = 4; j < 20; j++)
            {
                e.Graphics.DrawLine(m_GridPen, 390, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * j, 320, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (j + 1));
            }

        }
        /// <summary>
        /// 添加记录项。
        /// </summary>
        /// <param name="e">打印工具。</param>
        private void m_mthAddDataToGrid(System.Drawing.Printing.PrintPageEventArgs e)
        {
            intNowRow = 1;
            // Bottom of the table area. The page number is drawn 10 below it at x 940 on every
            // page, before the empty-ID check.
            int intBottomY = 760;
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940, intBottomY + 10);
            #region 数据检查
            // With no inpatient ID the page holds only the frame and page number.
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            #endregion
            m_intCurrentRecord = 0;
            // Resumes at the record where the previous page stopped. Each record is rebuilt into
            // rows here because objDataArr holds only one record at a time.
            for (int i = m_intMainCurrentContentRow; i < m_objPrintInfo.m_objTransDataArr.Length; i++)
            {
                clsGastroenterologyNurseRecord_DataInfo objRecordDataInfo = new clsGastroenterologyNurseRecord_DataInfo();
                objRecordDataInfo = (clsGastroenterologyNurseRecord_DataInfo)m_objPrintInfo.m_objTransDataArr[i];
                // Saved before m_objGetRecordsValueArr advances m_dtmPreRecordDate. A page break
                // can then restore it, so the next page rebuilds this record with the same date
                // and time suppression.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                objDataArr = m_objGetRecordsValueArr(objRecordDataInfo);
                // A record with no content, or one whose conversion failed, is skipped and counted
                // as done.
                if (objDataArr == null)
                {
                    m_intMainCurrentContentRow++;
                    continue;
                }
                // Starts at the row where the previous page stopped inside this record, or at 0
                // for a fresh record.
                m_intCurrentRecord = m_intCurrentContentRow;

                // m_intCurrentRecord and m_intCurrentContentRow advance together; the row drawn is
                // objDataArr[m_intCurrentContentRow].
                while (m_intCurrentRecord < objDataArr.Length)
                {

                    Emr.Base.Gui.enmReturnValue intReturnValue = m_blnPrintOneValueCS(e, m_intPosY);
                    if (intReturnValue == Emr.Base.Gui.enmReturnValue.Error)
                    {
                        e.HasMorePages = false;
                    }
                    // The page is full, and m_blnCheckPageChange has already reset the row counter
                    // and advanced the page number. Nothing is drawn for this row and
                    // m_intCurrentContentRow does not advance, so the next page draws it as its
                    // first row.
                    if (intReturnValue == Emr.Base.Gui.enmReturnValue.BambooError)//如果当前行超过云池行
                    {
                        m_intRowNumberForPrintData = m_intCurrentRecord;
                        m_dtmPreRecordDate = dtmPreRecordDate;
                        this.m_intPosY = 280;
                        e.HasMorePages = true;
                        return;

                    }
                    else if (intReturnValue == Emr.Base.Gui.enmReturnValue.Succeed)
                    {
                        // Each drawn row clears HasMorePages and only a page break sets it, so the
                        // job ends when the last record finishes without filling the page.
                        e.HasMorePages = false;
                        blnBeginPrintNewRecord = true;
                    }
                    m_intCurrentRecord++;
                }
                // The record is finished, so the next record starts at its first row.
                m_intCurrentContentRow = 0;
                m_intMainCurrentContentRow++;
            }
        }

        /// <summary>
        /// Draws one row. Unless a page break was hit, it also clears the multi-line row indexes
        /// m_intRowNumberInValueArr and m_intRowNumberInTempArr.
        /// </summary>
        private Emr.Base.Gui.enmReturnValue m_blnPrintOneValueCS(System.Drawing.Printing.PrintPageEventArgs e, int p_intBottomY)
        {
            Emr.Base.Gui.enmReturnValue bn = m_blnPrintOneRowValueCS(e);
            if (bn != Emr.Base.Gui.enmReturnValue.BambooError)
            {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }
            return bn;
        }

        /// <summary>
        /// 转换为打印对象。
        /// </summary>
        /// <param name="obj">记录对象。</param>
        /// <returns>打印对象。</returns>
        private string m_strConvertObjectValue(object obj)
        {
            string res = "";
            if (obj == null)
            {
                res = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                jalmeDor.Emr.Control.clsDSTRichTextBoxValue objRecord = (jalmeDor.Emr.Control.clsDSTRichTextBoxValue)obj;
                // A rich value under DST flags the current row through m_bSummaryRow. Only its
                // plain text is returned, so its colour and XML are not used by callers of this
                // method.
                if (objRecord.m_blnUnderDST)
                {
                    m_bSummaryRow = true;
                }
                res = objRecord.m_strText == null ? "" : objRecord.m_strText;
            }
            else
            {
                // Dates, ints and strings go through ToString. The rich-value test above compares
                // the type name, not the type itself.
                res = obj.ToString();
            }
            return res;
        }

        /// <summary>
        /// 检查当前打印页是否过满，以决定是否换页。
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool m_blnCheckPageChange(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // A page holds 16 data rows (0 to 15). Example: after the 16th row the counter is 16,
            // so the next call resets it to 0, advances intNowPage and reports BambooError before
            // anything is drawn.
            if (m_intCurrentPagePrintRow > 15)
            {
                m_intCurrentPagePrintRow = 0;
                intNowPage++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 打印一行记录。
        /// </summary>
        /// <param name="e"></param>
        private Emr.Base.Gui.enmReturnValue m_blnPrintOneRowValueCS(System.Drawing.Printing.PrintPageEventArgs e)
        {
            string p_strValue;
            CharacterRange[] cr = new CharacterRange[1];
            cr[0] = new CharacterRange(0, 0);
            RectangleF layoutRectanglef = new RectangleF(0, 0, 10000, 100 - 0);
            StringFormat format = new StringFormat(StringFormatFlags.LineLimit);
            // Checked before any drawing, so a full page never gets part of a row.
            if (m_blnCheckPageChange(e))
            {
                return Emr.Base.Gui.enmReturnValue.BambooError;
            }
            // Line breaks are removed before the name is drawn in the 860–900 heading cell, which
            // is redrawn at the same place for every row.
            strCustomName = strCustomName.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 860, 190, 900, 190, 0, 0, strCustomName, e.Graphics);

            int intX1 = 40;
            int intX2 = 0;
            // Row top: 150 + (row + 3) × 30 + 23. Example: row 0 gives 263 and row 15 gives 713,
            // so with the offsets below the text lands in the data band from y 270 to 750.
            int intY1 = 150 + (m_intCurrentPagePrintRow + 3) * 30 + 23;
            // One row (30) lower. The cell height passed to m_mthDrawMultiString is intY2 - intY1
            // = 30.
            int intY2 = 150 + (m_intCurrentPagePrintRow + 4) * 30 + 23;
            int xOff = 1;
            int yOff = 15;
            int i = 4;
            // Slot 4 holds the date string only when the record's day differs from the previous
            // record's; see m_objGetRecordsValueArr.
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                e.Graphics.DrawString(p_strValue, m_fotTinyFont, Brushes.Black, intX1 + 6, intY1 + 10);
                // Remembered so it can be repeated at the top of the next page.
                strTempDate = p_strValue;
            }
            // The first row of a page without its own date repeats the last printed date.
            if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && p_strValue.Trim().Length == 0)
            {
                e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, intX1 + 6, intY1 + 10);
            }
            i = 5;
            // Slot 5, the time, is set only when the record time differs from the previous
            // record's. It is drawn lower and 20 to the right of the date, in the same cell.
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                e.Graphics.DrawString(p_strValue, m_fotTinyFont, Brushes.Black, intX1 + 20, intY1 + 25);
            }
            // Slots 6 to 13 fill 20- to 40-unit cells from x 120 to 320 with limit 6. The 9-point
            // font is passed for both sizes, so only the vertical position changes with length.
            intX1 = 120; intX2 = 140;
            xOff = 10;
            i = 6;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 140; intX2 = 160;
            xOff = 10;
            i = 7;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 160; intX2 = 180;
            xOff = 10;
            i = 8;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 180; intX2 = 200;
            xOff = 10;
            i = 9;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 200; intX2 = 220;
            xOff = 10;
            i = 10;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 220; intX2 = 260;
            xOff = 10;
            i = 11;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 260; intX2 = 290;
            xOff = 10;
            i = 12;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 290; intX2 = 320;
            xOff = 10;
            i = 13;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 320; intX2 = 390;
            i = 14;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            // Blood pressure is split at '/', and the two parts go on either side of the column's
            // diagonal. Example: "120/80" centres "120" across 305–390 at 9 below the row top, and
            // "80" across 327–390 at 23 below. A value without '/' is drawn whole across 315–390.
            if (p_strValue != "")
            {
                string[] strArr = p_strValue.Split('/');
                if (strArr.Length > 1)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, intX1 - 15, intY1 + 4, intX2, intY2 + 4, xOff - 5, yOff - 10, strArr[0], e);
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, intX1 + 7, intY1 + 4, intX2, intY2 + 4, xOff + 5, yOff + 4, strArr[1], e);
                }
                else
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1 - 5, intY1 + 4, intX2, intY2 + 4, xOff - 5, yOff - 10, strArr[0], e);
                }
            }
            intX1 = 390; intX2 = 420;
            xOff = 10;
            i = 15;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            // Slots 16 to 19 hold the intake name and amount and the output name and amount,
            // filled per row from the parsed intake and output XML.
            intX1 = 420; intX2 = 460;
            xOff = 10;
            i = 16;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 460; intX2 = 490;
            xOff = 10;
            i = 17;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 490; intX2 = 530;
            xOff = 10;
            i = 18;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 530; intX2 = 560;
            xOff = 10;
            i = 19;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            // Slots 20 to 23 hold nausea, bloating, abdominal pain and dizziness, each in a
            // 30-unit cell.
            intX1 = 560; intX2 = 590;
            xOff = 10;
            i = 20;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 590; intX2 = 620;
            xOff = 10;
            i = 21;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 620; intX2 = 650;
            xOff = 10;
            i = 22;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 650; intX2 = 680;
            xOff = 10;
            i = 23;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            // Slots 24 to 26 hold vomit colour, nature and volume, 27 and 28 stool colour and
            // volume, 29 skin and mucosa, and 30 the custom column.
            intX1 = 680; intX2 = 710;
            xOff = 10;
            i = 24;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 710; intX2 = 740;
            xOff = 10;
            i = 25;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 740; intX2 = 770;
            xOff = 10;
            i = 26;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 770; intX2 = 800;
            xOff = 10;
            i = 27;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 800; intX2 = 830;
            xOff = 10;
            i = 28;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 830; intX2 = 860;
            xOff = 10;
            i = 29;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            intX1 = 860; intX2 = 900;
            xOff = 10;
            i = 30;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX1, intY1, intX2, intY2, xOff, yOff, p_strValue, e);
            }
            // Cleared before the special-record column; the conversion below may set it again.
            m_bSummaryRow = false;

            intX1 = 900; intX2 = 1060;
            xOff = 6;
            i = 31;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            // Slot 31 is a rich text line. Its DST XML is read alongside its text so the print
            // context can reproduce its marks.
            string strXml = m_strGetXml(objDataArr[m_intCurrentContentRow][i]);
            // A new print context is built for each row from the line's text and XML through
            // m_mthSetContextWithAllCorrect. The 160 passed to m_mthPrintLine equals the distance
            // between the lines at 900 and 1060.
            jalmeDor.Base.Control.clsPrintRichTextContext objContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10));
            objContext.m_mthSetContextWithAllCorrect(p_strValue, strXml);
            if (p_strValue.Trim().Length != 0)
            {
                // Only non-empty lines are printed, 15 below the row top at x 900.
                objContext.m_mthPrintLine(160, intX1, intY1 + yOff, e.Graphics);
            }
            intX1 = 1060; intX2 = 1170;
            i = 32;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][i]);
            if (p_strValue.Trim().Length != 0)
            {
                // Signature names longer than 5 characters are split: the first 5 at 5 below the
                // row top and the rest at 25 below. Example: a 7-character name prints 5
                // characters, then 2.
                if (p_strValue.Length > 5)
                {
                    e.Graphics.DrawString(p_strValue.Substring(0, 5), m_fotTinyFont, m_slbBrush, intX1, intY1 + 5);
                    e.Graphics.DrawString(p_strValue.Substring(5), m_fotTinyFont, m_slbBrush, intX1, intY1 + 25);
                }
                else
                {
                    e.Graphics.DrawString(p_strValue, m_fotTinyFont, m_slbBrush, intX1, intY1 + yOff);
                }
            }

            // Both counters advance only after a row has been fully drawn.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;
            return Emr.Base.Gui.enmReturnValue.Succeed;
        }
        #endregion
        /// <summary>
        /// 将数据转换成适合呈现的数据。
        /// </summary>
        /// <param name="p_objTransDataInfo"></param>
        /// <returns></returns>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Any exception shows a message box and returns null, which makes m_mthAddDataToGrid
            // skip the record.
            try
            {
                object[] rowValue;
                ArrayList rowValuelist = new ArrayList();
                ArrayList detaillst = new ArrayList();
                int clinicalRecordsNum = 0;
                int detailsNum = 0;
                bool endRow = false;
                bool crossRow = false;
                clsGastroenterologyNurseRecord_DataInfo p_objDataInfo = new clsGastroenterologyNurseRecord_DataInfo();
                p_objDataInfo = (clsGastroenterologyNurseRecord_DataInfo)p_objTransDataInfo;
                // Nothing to print in either array, so null is returned and the caller skips the
                // record.
                if (p_objDataInfo.m_objRecordArr == null && p_objDataInfo.m_objDetailArr == null)
                {
                    return null;
                }
                if (p_objDataInfo.m_objRecordArr != null)
                {
                    string p_strSpecialRight;
                    string p_strSpecialXml;
                    string[] strTextArr;
                    string[] strXmlArr;
                    p_strSpecialRight = "";
                    p_strSpecialXml = "";
                    // First pass: one detaillst entry per record version, in order, holding the
                    // text lines, XML lines and line count of its special-record text. Entry i
                    // therefore belongs to m_objRecordArr[i].
                    for (int i = 0; i < p_objDataInfo.m_objRecordArr.Length; i++)
                    {
                        clsGastroenterologyNurseRecord_VO objDetailValue = p_objDataInfo.m_objRecordArr[i];
                        object[] detailrowvalue = new object[3];

                        p_strSpecialRight = objDetailValue.m_strSPECIAL_RIGHT;
                        p_strSpecialXml = objDetailValue.m_strSPECIAL_XML;
                        // A record's custom column name replaces strCustomName whenever it is not
                        // an empty string, so the last such record read wins.
                        if (objDetailValue.m_strCUSTOM_NAME != "")
                        {
                            this.strCustomName = objDetailValue.m_strCUSTOM_NAME;
                        }
                        // Splits the special-record text and its XML into parallel line arrays,
                        // passing 24 to ctlRichTextBox.m_mthSplitXmlByBytes. Each line later fills
                        // slot 31 of one printed row, with the XML line at the same index.
                        jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(p_strSpecialRight, p_strSpecialXml, 24, out strTextArr, out strXmlArr);

                        detailrowvalue[0] = strTextArr;
                        detailrowvalue[1] = strXmlArr;
                        detailrowvalue[2] = strTextArr.Length;
                        detaillst.Add(detailrowvalue);
                    }
                }
                if (p_objDataInfo.m_objRecordArr != null)
                {
                    detailsNum = p_objDataInfo.m_objRecordArr.Length;
                }
                int t = 0;
                int intHour = 0;
                // Merge window in hours, from setting 3001. A value that does not parse as an int
                // gives 6.
                try
                {
                    intHour = int.Parse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intHour = 6;
                }
                // Second pass: one or more rows per record version. clinicalRecordsNum advances
                // once per version, whether it is skipped or printed, so it equals i at the top of
                // each iteration and indexes that version's detaillst entry.
                for (int i = 0; i < detailsNum; i++)
                {
                    endRow = false;
                    // 34 slots: 0–3 keys, 4 date, 5 time, 6–15 and 20–30 observation columns,
                    // 16–19 intake and output, 31 special text line, 32 signer, 33 creator ID.
                    rowValue = new object[34];
                    objCurrent = p_objDataInfo.m_objRecordArr[i];
                    // For the last version objNext is a newly constructed record rather than null.
                    clsGastroenterologyNurseRecord_VO objNext = new clsGastroenterologyNurseRecord_VO();
                    if (i < detailsNum - 1)
                    {
                        objNext = p_objDataInfo.m_objRecordArr[i + 1];
                    }
                    clsGastroenterologyNurseRecord_VO objPrevious = null;
                    if (i > 0)
                    {
                        objPrevious = p_objDataInfo.m_objRecordArr[i - 1];
                    }
                    // A version superseded by the next one is skipped. Both must have the same
                    // creation time and open date, the next must be modified by the current
                    // version's creator, and there must be fewer whole hours between their modify
                    // times than the window. Example with a 6-hour window: 08:00 and 13:30 differ
                    // by 5.5 hours, truncated to 5, so the current version is skipped; 08:00 and
                    // 14:10 give 6, so both are printed.
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan sp = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)sp.TotalHours < intHour)
                        {
                            // Once set, crossRow stays true for the rest of this call, which turns
                            // off the red marks below for every later version.
                            crossRow = true;
                            clinicalRecordsNum++;
                            continue;
                        }
                    }
                    // Versions with a creation time fill the key, date and time slots; without one
                    // the row carries observations only.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        rowValue[0] = objCurrent.m_dtmRecordDate;
                        rowValue[1] = (int)Emr.ValueObject.enmRecordsType.GastroenterologyNurseRecord;
                        rowValue[2] = objCurrent.m_dtmOpenDate;
                        rowValue[3] = objCurrent.m_dtmModifyDate;
                        rowValue[33] = objCurrent.m_strCreateUserID;
                        // The date is shown only when the day changes from the previous printed
                        // version. Example: previous at 08:00 and current at 10:30 on the same day
                        // give no date, only the time 10:30.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            rowValue[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        // The time is shown whenever the full date-time differs, so consecutive
                        // versions with the same recorded time print the time once.
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            rowValue[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }
                    // isBeyond is reused for every column and cleared after use, so one column's
                    // mark does not carry into the next.
                    bool isBeyond = false;
                    string strText6 = objCurrent.m_strCONSCIOUS_RIGHT;
                    string strXml6 = "<root />";
                    // Same pattern for each column from 6 to 30. The text is the current version's
                    // value. If the next version of the same record holds a different value, the
                    // XML is DST XML with the modifying user, otherwise "<root />". If the
                    // previous version of the same record had this field empty and no merge has
                    // happened in this call, the value is marked red.
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strXml6 = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCONSCIOUS_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj6 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj6.m_strText = strText6;
                    rtObj6.m_strDSTXml = strXml6;
                    if (isBeyond)
                    {
                        rtObj6.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[6] = rtObj6;

                    string strText7 = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    string strXml7 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        strXml7 = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER1_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj7 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj7.m_strText = strText7;
                    rtObj7.m_strDSTXml = strXml7;
                    if (isBeyond)
                    {
                        rtObj7.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[7] = rtObj7;

                    string strText8 = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    string strXml8 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        strXml8 = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER2_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj8 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj8.m_strText = strText8;
                    rtObj8.m_strDSTXml = strXml8;
                    if (isBeyond)
                    {
                        rtObj8.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[8] = rtObj8;

                    string strText9 = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    string strXml9 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        strXml9 = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT1_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj9 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj9.m_strText = strText9;
                    rtObj9.m_strDSTXml = strXml9;
                    if (isBeyond)
                    {
                        rtObj9.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[9] = rtObj9;

                    string strText10 = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    string strXml10 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        strXml10 = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT2_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj10 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj10.m_strText = strText10;
                    rtObj10.m_strDSTXml = strXml10;
                    if (isBeyond)
                    {
                        rtObj10.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[10] = rtObj10;

                    string strText11 = objCurrent.m_strTEMPERATURE_RIGHT;
                    string strXml11 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strXml11 = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strTEMPERATURE_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj11 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj11.m_strText = strText11;
                    rtObj11.m_strDSTXml = strXml11;
                    if (isBeyond)
                    {
                        rtObj11.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[11] = rtObj11;

                    string strText12 = objCurrent.m_strPULSE_RIGHT;
                    string strXml12 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strXml12 = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPULSE_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj12 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj12.m_strText = strText12;
                    rtObj12.m_strDSTXml = strXml12;
                    if (isBeyond)
                    {
                        rtObj12.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[12] = rtObj12;

                    string strText13 = objCurrent.m_strBREATHING_RIGHT;
                    string strXml13 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strXml13 = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strBREATHING_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj13 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj13.m_strText = strText13;
                    rtObj13.m_strDSTXml = strXml13;
                    if (isBeyond)
                    {
                        rtObj13.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[13] = rtObj13;

                    // Blood pressure text is kept whole here and split at '/' only when it is
                    // printed.
                    string strText14 = objCurrent.m_strBLOODPRESS_RIGHT;
                    string strXml14 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strXml14 = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strBLOODPRESS_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj14 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj14.m_strText = strText14;
                    rtObj14.m_strDSTXml = strXml14;
                    if (isBeyond)
                    {
                        rtObj14.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[14] = rtObj14;

                    string strText15 = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    string strXml15 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strXml15 = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strBLOODOXYGEN_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj15 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj15.m_strText = strText15;
                    rtObj15.m_strDSTXml = strXml15;
                    if (isBeyond)
                    {
                        rtObj15.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[15] = rtObj15;

                    string strText16 = objCurrent.m_strNAUSEA_RIGHT;
                    string strXml16 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strNAUSEA_RIGHT != objCurrent.m_strNAUSEA_RIGHT)
                    {
                        strXml16 = m_strGetDSTTextXML(objCurrent.m_strNAUSEA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strNAUSEA_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj16 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj16.m_strText = strText16;
                    rtObj16.m_strDSTXml = strXml16;
                    if (isBeyond)
                    {
                        rtObj16.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    // Nausea goes to slot 20, not 16, because slots 16 to 19 are kept for intake
                    // and output.
                    rowValue[20] = rtObj16;

                    string strText17 = objCurrent.m_strBLOATING_RIGHT;
                    string strXml17 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOATING_RIGHT != objCurrent.m_strBLOATING_RIGHT)
                    {
                        strXml17 = m_strGetDSTTextXML(objCurrent.m_strBLOATING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strBLOATING_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj17 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj17.m_strText = strText17;
                    rtObj17.m_strDSTXml = strXml17;
                    if (isBeyond)
                    {
                        rtObj17.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[21] = rtObj17;

                    string strText18 = objCurrent.m_strVENTRALPAIN_RIGHT;
                    string strXml18 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strVENTRALPAIN_RIGHT != objCurrent.m_strVENTRALPAIN_RIGHT)
                    {
                        strXml18 = m_strGetDSTTextXML(objCurrent.m_strVENTRALPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strVENTRALPAIN_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj18 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj18.m_strText = strText18;
                    rtObj18.m_strDSTXml = strXml18;
                    if (isBeyond)
                    {
                        rtObj18.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[22] = rtObj18;

                    string strText19 = objCurrent.m_strDIZZINESS_RIGHT;
                    string strXml19 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strDIZZINESS_RIGHT != objCurrent.m_strDIZZINESS_RIGHT)
                    {
                        strXml19 = m_strGetDSTTextXML(objCurrent.m_strDIZZINESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strDIZZINESS_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj19 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj19.m_strText = strText19;
                    rtObj19.m_strDSTXml = strXml19;
                    if (isBeyond)
                    {
                        rtObj19.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[23] = rtObj19;

                    string strText20 = objCurrent.m_strVOMITINGCOLOR_RIGHT;
                    string strXml20 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strVOMITINGCOLOR_RIGHT != objCurrent.m_strVOMITINGCOLOR_RIGHT)
                    {
                        strXml20 = m_strGetDSTTextXML(objCurrent.m_strVOMITINGCOLOR_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strVOMITINGCOLOR_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj20 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj20.m_strText = strText20;
                    rtObj20.m_strDSTXml = strXml20;
                    if (isBeyond)
                    {
                        rtObj20.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[24] = rtObj20;

                    string strText21 = objCurrent.m_strVOMITINGNATURE_RIGHT;
                    string strXml21 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strVOMITINGNATURE_RIGHT != objCurrent.m_strVOMITINGNATURE_RIGHT)
                    {
                        strXml21 = m_strGetDSTTextXML(objCurrent.m_strVOMITINGNATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strVOMITINGNATURE_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj21 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj21.m_strText = strText21;
                    rtObj21.m_strDSTXml = strXml21;
                    if (isBeyond)
                    {
                        rtObj21.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[25] = rtObj21;

                    string strText22 = objCurrent.m_strVOMITINGVOLUME_RIGHT;
                    string strXml22 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strVOMITINGVOLUME_RIGHT != objCurrent.m_strVOMITINGVOLUME_RIGHT)
                    {
                        strXml22 = m_strGetDSTTextXML(objCurrent.m_strVOMITINGVOLUME_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strVOMITINGVOLUME_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj22 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj22.m_strText = strText22;
                    rtObj22.m_strDSTXml = strXml22;
                    if (isBeyond)
                    {
                        rtObj22.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[26] = rtObj22;

                    string strText23 = objCurrent.m_strSTOOLCOLOR_RIGHT;
                    string strXml23 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strSTOOLCOLOR_RIGHT != objCurrent.m_strSTOOLCOLOR_RIGHT)
                    {
                        strXml23 = m_strGetDSTTextXML(objCurrent.m_strSTOOLCOLOR_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strSTOOLCOLOR_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj23 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj23.m_strText = strText23;
                    rtObj23.m_strDSTXml = strXml23;
                    if (isBeyond)
                    {
                        rtObj23.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[27] = rtObj23;

                    string strText24 = objCurrent.m_strSTOOLVOLUME_RIGHT;
                    string strXml24 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strSTOOLVOLUME_RIGHT != objCurrent.m_strSTOOLVOLUME_RIGHT)
                    {
                        strXml24 = m_strGetDSTTextXML(objCurrent.m_strSTOOLVOLUME_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strSTOOLVOLUME_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj24 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj24.m_strText = strText24;
                    rtObj24.m_strDSTXml = strXml24;
                    if (isBeyond)
                    {
                        rtObj24.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[28] = rtObj24;

                    string strText25 = objCurrent.m_strMUCOCUTANEOUS_RIGHT;
                    string strXml25 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strMUCOCUTANEOUS_RIGHT != objCurrent.m_strMUCOCUTANEOUS_RIGHT)
                    {
                        strXml25 = m_strGetDSTTextXML(objCurrent.m_strMUCOCUTANEOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strMUCOCUTANEOUS_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj25 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj25.m_strText = strText25;
                    rtObj25.m_strDSTXml = strXml25;
                    if (isBeyond)
                    {
                        rtObj25.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[29] = rtObj25;

                    // The custom field fills slot 30, printed under the strCustomName heading.
                    string strText26 = objCurrent.m_strCUSTOM_RIGHT;
                    string strXml26 = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM_RIGHT != objCurrent.m_strCUSTOM_RIGHT)
                    {
                        strXml26 = m_strGetDSTTextXML(objCurrent.m_strCUSTOM_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCUSTOM_RIGHT) && !crossRow)
                    {
                        isBeyond = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj26 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    rtObj26.m_strText = strText26;
                    rtObj26.m_strDSTXml = strXml26;
                    if (isBeyond)
                    {
                        rtObj26.m_clrTextColor = Color.Red;
                        isBeyond = false;
                    }
                    rowValue[30] = rtObj26;

                    // Builds the printed rows of this version. The break at the end makes the body
                    // run once per version.
                    while (clinicalRecordsNum < detaillst.Count)
                    {
                        // Intake and output XML are parsed into name/amount pairs; each is null
                        // when its XML is empty or has no pair.
                        InOrOutItem[] in_array = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT), out_array = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                        // The row count is the largest of the intake pairs, output pairs, signers
                        // and special-text lines. Example: 2 intake, 1 output, 1 signer and 3 text
                        // lines give 3 rows, with intake on rows 0–1, output on row 0 and text on
                        // rows 0–2. If all four counts are 0, the version adds no row.
                        for (int j = 0, len = Math.Max(Math.Max(Math.Max((in_array == null ? 0 : in_array.Length), (out_array == null ? 0 : out_array.Length)), (objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length)), ((string[])(((object[])detaillst[clinicalRecordsNum])[0])).Length); j < len; j++)
                        {
                            // Row j takes the j-th intake pair when one exists; rows past the end
                            // of the list leave slots 16 and 17 empty.
                            if (in_array != null && in_array.Length > 0 && j < in_array.Length)
                            {
                                strText6 = in_array[j].Name;
                                strXml6 = "<root />";

                                rtObj6 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                                rtObj6.m_strText = strText6;
                                rtObj6.m_strDSTXml = strXml6;
                                rowValue[16] = rtObj6;

                                strText6 = in_array[j].Amount;
                                strXml6 = "<root />";

                                rtObj6 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                                rtObj6.m_strText = strText6;
                                rtObj6.m_strDSTXml = strXml6;
                                rowValue[17] = rtObj6;
                            }
                            if (out_array != null && out_array.Length > 0 && j < out_array.Length)
                            {
                                strText6 = out_array[j].Name;
                                strXml6 = "<root />";

                                rtObj6 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                                rtObj6.m_strText = strText6;
                                rtObj6.m_strDSTXml = strXml6;
                                rowValue[18] = rtObj6;

                                strText6 = out_array[j].Amount;
                                strXml6 = "<root />";

                                rtObj6 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                                rtObj6.m_strText = strText6;
                                rtObj6.m_strDSTXml = strXml6;
                                rowValue[19] = rtObj6;
                            }
                            // sign counts the rows of this version, so only the first row gets the
                            // first signer's surname.
                            sign++;
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                strText6 = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                rowValue[32] = strText6;
                            }
                            // Row j takes line j of this version's special text, with its XML
                            // line, into slot 31.
                            if (j < ((string[])(((object[])detaillst[clinicalRecordsNum])[0])).Length)
                            {
                                strText6 = ((string[])(((object[])detaillst[clinicalRecordsNum])[0]))[j];
                                strXml6 = ((string[])(((object[])detaillst[clinicalRecordsNum])[1]))[j];

                                rtObj6 = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                                rtObj6.m_strText = strText6;
                                rtObj6.m_strDSTXml = strXml6;
                                rowValue[31] = rtObj6;
                            }
                            // The observation, date and time slots were filled once before the
                            // loop, so only the first row carries them. The array is replaced
                            // after each add, and later rows hold only intake, output, text and
                            // signer slots.
                            rowValuelist.Add(rowValue);
                            rowValue = new object[34];
                        }
                        // Reset per version. m_dtmPreRecordDate advances so that the next
                        // version's date and time are compared against this one.
                        sign = 0;
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        clinicalRecordsNum++;
                        endRow = true;
                        break;//记录一行结束

                    }
                    if (!endRow && clinicalRecordsNum == detaillst.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            rowValue[4] = null;
                        }
                        int signnum = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int j = 0; j < signnum; j++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {
                                    strText6 = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    rowValue[32] = strText6;
                                }
                            }
                            rowValuelist.Add(rowValue);
                            rowValue = new object[34];
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                }

                object[] obj;
                while (detaillst != null && clinicalRecordsNum < detaillst.Count && detaillst.Count > 0)
                {
                    if (t < ((string[])(((object[])detaillst[clinicalRecordsNum])[0])).Length)
                    {
                        for (int j = t; j < ((string[])(((object[])detaillst[clinicalRecordsNum])[0])).Length; j++)
                        {
                            obj = new object[30];
                            m_mthSetOtherDetail((object[])detaillst[clinicalRecordsNum], clinicalRecordsNum, j, null, out obj);
                            if (j == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {

                                    obj[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                obj[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }

                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        clinicalRecordsNum++;
                        t = 0;

                    }
                }
                // Copies the row list into the jagged array that m_mthAddDataToGrid walks row by
                // row.
                object[][] rowvar = new object[rowValuelist.Count][];
                for (int i = 0; i < rowValuelist.Count; i++)
                {
                    rowvar[i] = (object[])rowValuelist[i];
                }
                return rowvar;


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Wraps one special-text line and its XML as a rich value in slot 27 of a new 30-slot
        /// array; the other slots stay null.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, Emr.ValueObject.clsGastroenterologyNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[30];
            string strText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strXml = ((string[])objDetail[1])[intRowOfCurrentDetail];

            jalmeDor.Emr.Control.clsDSTRichTextBoxValue rtObj = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
            rtObj.m_strText = strText;
            rtObj.m_strDSTXml = strXml;
            objOtherDetail[27] = rtObj;
        }
        /// <summary>
        /// Reads an intake or output XML fragment into name/amount pairs. A NAME element starts a
        /// new pair, and the AMOUNT after it completes the pair and adds it, so a NAME without an
        /// AMOUNT is dropped. Example:
        /// &lt;NAME&gt;A&lt;/NAME&gt;&lt;AMOUNT&gt;500&lt;/AMOUNT&gt;&lt;NAME&gt;B&lt;/NAME&gt;
        /// yields one pair, A/500. Empty input, or input with no AMOUNT, gives null.
        /// </summary>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            InOrOutItem[] res = null;
            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }
            // Parsing as an element fragment lets the string hold several top-level elements
            // without a single root.
            System.Xml.XmlParserContext context = new System.Xml.XmlParserContext(null, null, null, System.Xml.XmlSpace.None, System.Text.Encoding.Unicode);
            System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(p_strXML,
               System.Xml.XmlNodeType.Element, context);
            reader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
            // With no resolver, external references in the fragment are not fetched.
            reader.XmlResolver = null;
            System.Collections.Generic.List<InOrOutItem> list = new System.Collections.Generic.List<InOrOutItem>();
            string strContent = string.Empty;
            InOrOutItem iOObj = new InOrOutItem();
            while (reader.Read())
            {
                System.Xml.XmlNodeType nType = reader.NodeType;
                switch (nType)
                {
                    case System.Xml.XmlNodeType.Element:
                        if (reader.Name == "NAME")
                        {
                            iOObj = new InOrOutItem();
                            // ReadString consumes the element's text content, so the next Read
                            // moves past this element.
                            iOObj.Name = reader.ReadString();
                        }
                        else if (reader.Name == "AMOUNT")
                        {
                            // An AMOUNT completes the pair started by the last NAME. A second
                            // AMOUNT without a new NAME adds the same name again with the new
                            // amount.
                            iOObj.Amount = reader.ReadString();
                            list.Add(iOObj);
                        }
                        break;
                    default:
                        break;
                }
            }
            if (list.Count > 0)
            {
                res = list.ToArray();
            }
            return res;
        }
        /// <summary>
        /// 转换为Xml。
        /// </summary>
        /// <param name="obj">记录值。</param>
        /// <returns>Xml。</returns>
        private string m_strGetXml(object obj)
        {
            // Falls back to "<root />" for null, for a value that is not rich, or for a rich value
            // without XML, so the print context always receives an XML string.
            string res = "";
            if (obj == null)
            {
                res = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                jalmeDor.Emr.Control.clsDSTRichTextBoxValue objRecord = (jalmeDor.Emr.Control.clsDSTRichTextBoxValue)obj;
                res = objRecord.m_strDSTXml == null ? "<root />" : objRecord.m_strDSTXml;
            }
            else
            {
                res = "<root />";
            }
            return res;
        }

    }


}
