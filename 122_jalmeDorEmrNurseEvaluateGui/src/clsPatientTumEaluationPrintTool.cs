/*
 * Prints a two-page fall-risk assessment sheet for one patient with GDI+, laying up to four
 * assessment records side by side as date columns. m_mthSetPrintInfo gathers the header fields and
 * the print-mark setting, and m_mthInitPrintContent, which m_objGetPrintInfo reaches lazily,
 * fetches the records and builds a clsPrintContext from eight private line printers that each draw
 * one fixed block once. m_mthInitPrintTool must create the shared fonts, pen, brush and
 * page-setting object before the first page event. Each page event draws the header and the
 * page-one grid, then asks the context for lines until the shared Y cursor passes the bottom
 * limit, which starts page two. m_mthEndPrint stores the first-print time when the job was not
 * cancelled and the loaded record had none.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Emr.ValueObject;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Nurse.Evaluate.Gui
{
    /// <summary>
    /// 打印工具类
    /// </summary>
    public class clsPatientTumEaluationPrintTool:infPrintRecord
    {
        /// <summary>
        /// Only calls the base constructor. All setup happens later in m_mthSetPrintInfo and
        /// m_mthInitPrintTool, so a new instance cannot print until both have run.
        /// </summary>
        public clsPatientTumEaluationPrintTool()
            : base()
        {
        }
        /// <summary>
        /// This field is static, so every instance shares it. m_mthGetPrintMarkConfig rewrites it
        /// on each m_mthSetPrintInfo call.
        /// </summary>
        public static bool m_blnIsPrintMark = true;     // 是否打印Mark
        /// <summary>
        /// Gap added to the Y cursor between the last line block and the signature lines in
        /// m_mthPrintPageSub. The nested line printers declare their own m_intRecBaseX of 60, which
        /// hides this constant inside them.
        /// </summary>
        private const int m_intRecBaseX = 30;     // 病情记录标题基线

        /// <summary>
        /// Created only in m_mthInitPrintContent, when the patient has an inpatient ID and an open
        /// date. The guard in m_mthEndPrint only reaches it after that load has produced a record,
        /// so the object exists whenever it is used there.
        /// </summary>
        private clsDiseaseTrackDomain m_objRecordsDomain;
        /// <summary>
        /// Holds the header fields and the loaded record. It is built by m_mthSetPrintInfo or
        /// handed in through the public m_mthSetPrintContent. Most print methods read it without a
        /// null check, so one of those two must run first.
        /// </summary>
        private clsPrintInfo_PatientTumEaluationValue m_objPrintInfo;
        /// <summary>
        /// Single record read by open date. It only supplies the first-print date to
        /// m_mthSetPrintValue and the presence check in m_mthEndPrint; it is not drawn itself.
        /// </summary>
        private clsPatientTumEaluation_Arr m_objRecordContent;
        /// <summary>
        /// Its first four entries become the four date columns. Only m_mthInitPrintContent fills
        /// it, and it is filled by ref from the service call.
        /// </summary>
        private List<clsPatientTumEaluation_Arr> m_objRecordContentlist;
        private clsEmrPatient_VO m_objPatient;
        /// <summary>
        /// Key for the record read, the list read and the first-print update. It is empty when
        /// m_mthSetPrintInfo got a null patient.
        /// </summary>
        private string m_strRegisterID;
        private string m_strInPatientDate;
        /// <summary>
        /// Time that m_mthEndPrint writes on a first print. m_mthSetPrintValue sets it to the
        /// current time, or to the record's stored first-print date when it has one.
        /// </summary>
        DateTime dtmFirstPrintTime;
        /// <summary>
        /// Null until the private m_mthSetPrintContent overload builds it. m_mthPrintPageSub prints
        /// nothing while it is null.
        /// </summary>
        private clsPrintContext m_objPrintLineContext;// 打印上下文指针
        /// <summary>
        /// True when content is read from the database, and false after content is handed to the
        /// public m_mthSetPrintContent. It gates both the lazy load in m_objGetPrintInfo and the
        /// first-print update in m_mthEndPrint.
        /// </summary>
        private bool m_blnIsFromDataSource = true;       //是否从数据源读取
        /// <summary>
        /// Makes m_objGetPrintInfo run the database load at most once. m_mthSetPrintInfo never sets
        /// it back to true, so a later patient on the same instance needs an explicit
        /// m_mthInitPrintContent call.
        /// </summary>
        private bool m_blnWantInit = true;

        Font m_fotTitleFont;
        Font m_fotHeaderFont;
        /// <summary>
        /// Measures and draws the hjalriria name. The title is centred on this font's measured
        /// width of that name.
        /// </summary>
        Font m_fotHjalririaFont;
        /// <summary>
        /// 18-point bold font for the table-1 or table-2 title. The title's measured width in this
        /// font feeds the centring sum.
        /// </summary>
        Font m_fotChildFont;
        /// <summary>
        /// Static, so each m_mthInitPrintTool call replaces the label font for every instance.
        /// </summary>
        public static Font m_fotItemHead;
        /// <summary>
        /// Plain 12-point font for the patient values in the header row.
        /// </summary>
        Font m_fotSmallFont;
        /// <summary>
        /// One-unit black pen for the page-one grid. Each line printer keeps its own pen for what
        /// it draws.
        /// </summary>
        Pen m_GridPen;
        /// <summary>
        /// Brush for all header text. The line printers draw with Brushes.Black instead.
        /// </summary>
        SolidBrush m_slbBrush;
        /// <summary>
        /// Identifies each header text item. m_mthPrintTitleInfo casts a member to int, and
        /// m_getCoordinatePoint switches on that int.
        /// </summary>
        private enum enmItemDefination
        {
            InPatientID_Title,        //病人住院号
            InPatientID,
            Name_Title,               //姓名
            Name,
            Sex_Title,                 //性别
            Sex,
            Age_Title,                //年龄
            Age,
            Dept_Name_Title,         //病区
            Dept_Name,
            BedNo_Title,             //床号
            BedNo,
            Page_HjalririaName,              //表头医院名称
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            NativePlace_Name_Title,            //籍贯
            NativePlace_Name,
            Print_Date_Title,          //打印日期
            Print_Date,
            Job_Title,
            Job, 
            RecordDate,              //病情记录日期
            RecordTime  ,              //病情记录时间
            RecordContent,            //病情记录内容
            Married_Title,                     //  是否婚姻
            Married,
            RecordSign1,
            RecordSign2,
        }
        /// <summary>
        /// Layout constants in the page units of the print Graphics, read by casting to int. TopY
        /// 120 to BottomY 1130 bounds the sheet vertically, and LeftX 40 to RightX 792 bounds it
        /// horizontally. For example, the starting cursor is TopY + 2 × RowStep + intStepSum1 = 120
        /// + 50 + 35 = 205.
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// Header rows hang off TopY. The hjalriria name is at y 60, the title at 90, the
            /// patient row at 130 and the grid top at 150.
            /// </summary>
            TopY = 120,
            LeftX = 40,
            RightX = 792,
            /// <summary>
            /// Both row constants are 25. RowStep is used for the cursor start, and SmallRowStep
            /// for grid lines and item rows.
            /// </summary>
            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35,                     //第一列跟第二列相隔的间距
            CheckShift = 15,                 //思路，为了打印√式表格用。
            BottomLineShift = 15,//最低80个宽度不打印(衣椅桌4角),防止压线
            /// <summary>
            /// m_mthPrintPageSub breaks to a new page once the cursor passes BottomY − 20 = 1110.
            /// The grids end at BottomY − 110 = 1020 on page one and at BottomY − 127 = 1003 on
            /// page two.
            /// </summary>
            BottomY = 1130,                                //底部Y坐标 
            /// <summary>
            /// Height of the page-one date header row. The first grid row is 35 tall, and
            /// clsPrintPGDate backs the cursor up by this amount to draw inside it.
            /// </summary>
            intStepSum1 = 35,                            //执行高度
            intStepSum2 = 34
        }

        /// <summary>
        /// One-based page counter. m_mthPrintPageSub increments it on a page break and resets it to
        /// 1 after the last page. m_mthPrintMainRectangle draws only on page 1, and
        /// m_mthPrintTitleInfo picks the table-2 title on page 2.
        /// </summary>
        private int m_intCurrentPage = 1;//现有页数
        /// <summary>
        /// Shared Y cursor, passed by ref into every line printer. It starts at 120 + 25 × 2 + 35 =
        /// 205, and page two restarts 30 lower at 235.
        /// </summary>
        private int m_intYPos = (int)enmRectangleInfo.TopY + (int)enmRectangleInfo.RowStep * 2 + (int)enmRectangleInfo.intStepSum1;//Y坐标

        #region 自定义打印设置类
        /// <summary>
        /// 护理记录自定义打印纸张设置
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// Returns fixed header positions. The hjalriria name goes at (330, 60), the title row
            /// at y 90 and the patient row at y 130. sPoint moves some fields 10 to the left. Items
            /// without a case fall to (400, 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName,int m_length)
            {
                Font fotHjalriria = new Font("宋体", 14f, FontStyle.Bold);   // 医院名称字体
                Font fotHead = new Font("宋体", 18f, FontStyle.Bold);       //表头字体       
                // Most cases subtract this. The native place, bed number and job cases leave it
                // out, so their X values are exactly 40 plus the offset.
                float sPoint = 10;
                PointF pitNameCood;
                // Each case compares the incoming int with one enum member cast to int. The result
                // is a fresh PointF, so callers may keep it without affecting later calls.
                switch ((int)p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        // m_mthPrintTitleInfo centres the title on this X plus half the measured
                        // hjalriria-name width.
                        pitNameCood = new PointF(340 - sPoint, (int)enmRectangleInfo.TopY - 60);
                        break;
                    case (int)enmItemDefination.Page_Name_Title:                                 //表头
                        // m_mthPrintTitleInfo takes only the Y of 90 from this case and computes
                        // its own centred X.
                        pitNameCood = new PointF(340 - sPoint, (int)enmRectangleInfo.TopY - 30);
                        break;
                    case (int)enmItemDefination.Name_Title:                                 //姓名
                        // The name label is at x 40 + 20 − 10 = 50 and its value at 95, both on
                        // the y 130 row. Label and value pairs on this row sit 40 to 65 units
                        // apart, for example sex at 175 and 215, and age at 250 and 290.
                        pitNameCood = new PointF(40 + 20 - sPoint, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.Name:
                        pitNameCood = new PointF(40 + 65 - sPoint, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.Sex_Title:                                  //性别
                        pitNameCood = new PointF(40 + 145 - sPoint, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.Sex:
                        pitNameCood = new PointF(40 + 185 - sPoint, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.Age_Title:                                          //年龄
                        pitNameCood = new PointF(40 + 220 - sPoint, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.Age:
                        pitNameCood = new PointF(40 + 260 - sPoint, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.Dept_Name_Title:                                    //病区
                        pitNameCood = new PointF(40 + 355 - sPoint, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.Dept_Name:
                        pitNameCood = new PointF(40 + 395 - sPoint, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.NativePlace_Name_Title:                                          //籍贯
                        // m_mthPrintTitleInfo asks for none of the native place, job or marriage
                        // items. Their X ranges overlap the department and bed positions used on
                        // the same row.
                        pitNameCood = new PointF(40 + 370, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.NativePlace_Name:
                        pitNameCood = new PointF(40 + 420, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.BedNo_Title:                                            //床号
                        pitNameCood = new PointF(40 + 525, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.BedNo:
                        pitNameCood = new PointF(40 + 565, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.Job_Title:                                              //职业
                        pitNameCood = new PointF(40 + 480, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.Job:
                        pitNameCood = new PointF(40 + 530, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.InPatientID_Title:                                                                     //住院号
                        // The inpatient ID label is at 660 and its value at 725, which leaves 67
                        // units before the right edge at 792.
                        pitNameCood = new PointF(40 + 630 - sPoint, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.InPatientID:                                                                     //住院号值
                        pitNameCood = new PointF(40 + 695 - sPoint, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.Married_Title:                                                                     //婚姻状况
                        pitNameCood = new PointF(40 + 655 - sPoint, (int)enmRectangleInfo.TopY + 10);
                        break;
                    case (int)enmItemDefination.Married:
                        pitNameCood = new PointF(40 + 705 - sPoint, (int)enmRectangleInfo.TopY + 10);
                        break;
                    default:
                        pitNameCood = new PointF(400, 400);
                        break;
                }
                return pitNameCood;
            }
        }
        #endregion
        /// <summary>
        /// 设置打印信息
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        public void m_mthSetPrintInfo(
            clsEmrPatient_VO p_objPatient,
            DateTime p_dtmOpenDate)
        {
            // Set first, so content handed in earlier through m_mthSetPrintContent no longer
            // blocks the lazy load or the first-print update.
            m_blnIsFromDataSource = true;
            m_objPatient = p_objPatient;
            // A fresh info object drops any record loaded for a previous patient. Its record stays
            // unset until m_mthInitPrintContent runs.
            m_objPrintInfo = new clsPrintInfo_PatientTumEaluationValue();
            if (m_objPatient != null)
            {
                string strBedName = "";
                string strDeptName = "";
                string strAreaName = "";
                clsMessageDomain objMessageDomain = new clsMessageDomain();
                // Looks up bed, department and area for the register ID as of the open date,
                // returning them through out parameters.
                objMessageDomain.m_lngGetmessagebyid(m_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate, out strBedName, out strDeptName, out strAreaName);
                // All three must be non-empty to be used. If any one is empty, all three come from
                // the patient object instead, so the printed values never mix the two sources.
                if (strBedName != "" && strDeptName != "" && strAreaName != "")
                {
                    m_objPrintInfo.m_strBedName = strBedName;
                    m_objPrintInfo.m_strDeptName = strDeptName;
                    m_objPrintInfo.m_strAreaName = strAreaName;
                }
                else
                {
                    // In this fallback the patient's m_strCODE_CHR is printed as the bed number.
                    m_objPrintInfo.m_strBedName = m_objPatient.m_strCODE_CHR;
                    m_objPrintInfo.m_strDeptName = m_objPatient.m_strDeptName;
                    m_objPrintInfo.m_strAreaName = m_objPatient.m_strAreaName;
                }
            }
            else
            {
                // With no patient, every header string is empty and both dates are
                // DateTime.MinValue. The empty inpatient ID later makes m_mthInitPrintContent skip
                // the database read.
                m_objPrintInfo.m_strBedName = "";
                m_objPrintInfo.m_strDeptName = "";
                m_objPrintInfo.m_strAreaName = "";
            }

            // Each field repeats the null test, so a null patient yields empty strings and
            // MinValue dates instead of an exception.
            m_objPrintInfo.m_strInPatentID = m_objPatient != null ? m_objPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = m_objPatient != null ? m_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = m_objPatient != null ? m_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = m_objPatient != null ? m_objPatient.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_dtmInPatientDate = m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            // The open date is kept even with no patient. Together with the register ID, it keys
            // the record read and the first-print update.
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_strCellPhone = m_objPatient != null ? m_objPatient.m_strCONTACTPERSONPHONE_VCHR : ""; // 联系人电话
            m_objPrintInfo.m_dtmHISInDate = m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_strHISInPatientID = m_objPatient != null ? m_objPatient.m_strHISInPatientID : "";
            // Empty for a null patient. Both database reads and the first-print update then run
            // with an empty key.
            m_strRegisterID = m_objPatient != null ? m_objPatient.m_strREGISTERID_CHR : "";

            // Called last, so every patient change also refreshes the static print-mark flag from
            // the system setting.
            m_mthGetPrintMarkConfig();
        }
        /// <summary>
        /// 获取打印水印
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // Setting 3012 is looked up for the hjalriria ID held by the global hjalriria object,
            // which must already be loaded.
            string strVal = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Only the exact string "0" turns the mark off. Any other value, including null or an
            // empty result, leaves it on.
            if (strVal == "0")
            {
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }

        /// <summary>
        /// 根据病人等信息从数据库获取填充相关数据对象
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before any early return, so m_objGetPrintInfo attempts the load only once
            // even when it fails here.
            m_blnWantInit = false;
            // A context built by an earlier load is dropped, so a failed load prints no record.
            m_objPrintLineContext = null;
            // Enforces the calling order: m_mthSetPrintInfo must have built m_objPrintInfo first.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // A non-null object is passed by ref. The reference that comes back must be a
            // clsPatientTumEaluation_Arr, or the cast further down throws.
            clsTrackRecordContent objRecordContent = new clsTrackRecordContent();

            // Without an inpatient ID or an open date, no database call is made. The record is
            // null, and the list field is passed to the private overload as it stands.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objRecordContent = null;
            }
            else
            {
                // Data access object for records of this tracking type. m_mthEndPrint reuses it
                // for the first-print update.
                m_objRecordsDomain = new clsDiseaseTrackDomain(enmDiseaseTrackType.PatientTumEaluation);
               
                // The open date is formatted to seconds as the record key, together with the
                // register ID. m_mthEndPrint formats it the same way, so both address the same
                // record.
                long lngRec = m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref objRecordContent);
                global::Emr.Nurse.Evaluate.Svc.Inf_clsPatientTumEaluationServ objPatientTumEaluationServ = clsServiceProxyFactory.Create<global::Emr.Nurse.Evaluate.Svc.Inf_clsPatientTumEaluationServ>();
                // The four printed columns come from this list, fetched by hjalriria and register
                // ID, not by open date. The single record read above only supplies the first-print
                // date and the stop conditions below. Both reads run before either result is
                // checked.
                objPatientTumEaluationServ.m_lngGetRecordContentPrintTool(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_strRegisterID, ref m_objRecordContentlist);
                // A result of zero or below counts as no record. The method returns without
                // rebuilding the context.
                if (lngRec <= 0)
                {
                    return;
                }
                // A null list also ends the load here, even when the single record was read
                // successfully.
                if (m_objRecordContentlist == null)
                {
                    return;
                }
                // Kept on the instance so m_mthSetPrintValue can read the stored first-print date.
                m_objRecordContent = (clsPatientTumEaluation_Arr)objRecordContent;
            }

            // Stored on the info object so m_mthEndPrint can see whether a record exists and
            // whether it already has a first-print date.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;        //病情记录
            // Sets dtmFirstPrintTime, which m_mthEndPrint writes back after a first print.
            m_mthSetPrintValue();        //增加保存第一次打印时间功能
            // Builds the print context. The first-print date it receives comes from the info
            // object, not from dtmFirstPrintTime.
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objRecordContentlist, m_objPrintInfo.m_dtmFirstPrintDate);
            m_blnIsFromDataSource = true;
        }

        private void m_mthSetPrintValue()
        {
            // The default is the moment the content is prepared, not the moment the job ends.
            dtmFirstPrintTime = DateTime.Now;
            // Example: a record whose first-print date is DateTime.MinValue gets the current time,
            // which m_mthEndPrint then saves. A record that already has a date keeps it, so a
            // reprint does not move it.
            if (m_objRecordContent != null && m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue) dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
        }


        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objPrintContext"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Cleared before the type check, so even rejected input stops m_objGetPrintInfo from
            // loading from the database.
            m_blnWantInit = false;
            // Compares the runtime type's simple name, so a subclass of
            // clsPrintInfo_PatientTumEaluationValue is rejected, and a null argument throws a
            // NullReferenceException on GetType.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_PatientTumEaluationValue")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }

            // This marks the content as handed in rather than read here. m_mthEndPrint skips the
            // first-print-date update while this flag is false.
            m_blnIsFromDataSource = false;
            // From here on, m_objGetPrintInfo returns this object unchanged, because
            // m_blnIsFromDataSource is now false.
            m_objPrintInfo = (clsPrintInfo_PatientTumEaluationValue)p_objPrintContent;
            // The record inside the handed-in object drives m_mthSetPrintValue. The printed
            // columns still come from m_objRecordContentlist, which only m_mthInitPrintContent
            // fills.
            m_objRecordContent = m_objPrintInfo.m_objRecordContent;
            m_mthSetPrintValue();       //增加保存第一次打印时间功能
            // If that list is still null, the private overload returns early and the print context
            // stays as it was.
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent,m_objRecordContentlist,m_objPrintInfo.m_dtmFirstPrintDate);
        }

        #region 打印病情记录框架
        /// <summary>
        /// 打印病情记录右侧的框架
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintMainRectangle(PrintPageEventArgs e)
        {
            //病情记录限定尺寸设置
            if (m_intCurrentPage == 1)
            {
                // Page-one verticals. The outer edges at x 40 and 792 run from y 150 to 1020. The
                // item/option divider at x 140 runs from 216 to 864, stopping above the
                // total-score rows. The date block starts at x 552, and its inner dividers at 612,
                // 672 and 732 begin at y 179, below the date label; all of these end at 914.
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY + 30, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.BottomY - 110);//最左边的竖线
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 100, (int)enmRectangleInfo.TopY + 96, (int)enmRectangleInfo.LeftX + 100, (int)enmRectangleInfo.BottomY - 266);//中间的竖线
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX - 240, (int)enmRectangleInfo.TopY + 30, (int)enmRectangleInfo.RightX - 240, (int)enmRectangleInfo.BottomY - 216); //右侧日期的大竖线
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX - 180, (int)enmRectangleInfo.TopY + 59, (int)enmRectangleInfo.RightX - 180, (int)enmRectangleInfo.BottomY - 216); //右侧日期的小竖线1   
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX - 120, (int)enmRectangleInfo.TopY + 59, (int)enmRectangleInfo.RightX - 120, (int)enmRectangleInfo.BottomY - 216); //右侧日期的小竖线2
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX - 60, (int)enmRectangleInfo.TopY + 59, (int)enmRectangleInfo.RightX - 60, (int)enmRectangleInfo.BottomY - 216); //右侧日期的小竖线3 
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY + 30, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.BottomY - 110);//最右边的竖线
                // The top edge at y 150 spans the full width and joins the tops of the outer
                // verticals.
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY + 30, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY + 30);//最上边的横线

                // Starts at 120 + 25 × 2 + 10 = 180, the line under the date heading. This first
                // line spans only the date block, from x 552 to 792.
                int intY2 = (int)enmRectangleInfo.TopY + (int)enmRectangleInfo.RowStep * 2 + 10;                           //开始绘制点Y坐标（左上角处）
                // i runs from 0 to 29. Row 0 is the 35-tall header, then 29 rows of 25 follow, so
                // line i sits at 215 + (i − 1) × 25 and the last one lands at 915.
                for (int i = 0; i <= 29; i++)
                {
                    if (i == 0)
                    {
                        e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX - 240, intY2, (int)enmRectangleInfo.RightX, intY2);//右侧日期的第1行横线    
                        intY2 = intY2 + (int)enmRectangleInfo.intStepSum1;
                    }
                    else
                    {
                        // Skipped indexes leave no line inside the multi-line items drawn by
                        // clsPrintDieDao. For example, i = 10 falls at y 440, between the two text
                        // lines of the daily-living item at 420 and 445. Indexes 14 and 15 sit
                        // inside disease history, 17 to 19 inside clinical symptoms, 22 and 23
                        // inside medication, and 25 inside safety education.
                        switch (i)
                        {
                            case 10:
                                break;
                            case 14:
                                break;
                            case 15:
                                break;
                            case 17:
                                break;
                            case 18:
                                break;
                            case 19:
                                break;
                            case 22:
                                break;
                            case 23:
                                break;
                            case 25:
                                break;
                            default:
                                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intY2, (int)enmRectangleInfo.RightX, intY2);//左侧每行的横线 
                                break;
                        }
                        // The cursor advances even on skipped indexes, so the lines that are drawn
                        // stay on the 25-unit grid.
                        intY2 = intY2 + (int)enmRectangleInfo.SmallRowStep;
                    }
                }
                // The bottom edge at 1020 closes the outer verticals. The inner dividers stop
                // higher, at 914.
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.BottomY - 110, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.BottomY - 110);//底下的横线
                intY2 += (int)enmRectangleInfo.SmallRowStep;
            }
        }

        #endregion


        #region 打印过程处理
        /// <summary>
        /// 获取要打印的信息
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // When content was handed in, the stored object is returned untouched and no load
            // happens.
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // Loads on the first request only, because m_mthInitPrintContent clears
                // m_blnWantInit.
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            // May return an info object with no record when the load found none. Null comes back
            // only when m_mthSetPrintInfo never ran in data-source mode.
            return m_objPrintInfo;
        }
        /// <summary>
        /// 初始化打印工具
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Creates the GDI objects that m_mthPrintTitleInfo and m_mthPrintMainRectangle draw
            // with, so it must run before the first page event. p_objArg is not read.
            m_fotTitleFont = new Font("宋体", 18f, FontStyle.Bold);
            m_fotHeaderFont = new Font("宋体", 12f, FontStyle.Bold);
            // m_fotItemHead is static, so this replaces the header-label font used by every
            // instance.
            m_fotItemHead = new Font("宋体", 12, FontStyle.Bold);
            m_fotSmallFont = new Font("宋体", 12f);
            m_fotHjalririaFont = new Font("宋体", 14f, FontStyle.Bold);
            m_fotChildFont = new Font("宋体", 18f, FontStyle.Bold);
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
            // m_mthPrintTitleInfo reads every header position through this object; without it the
            // title call throws.
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }


        /// <summary>
        /// 在打印结束后回收相关资源
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Frees the title, header and small fonts, the grid pen and the brush. After this,
            // m_mthInitPrintTool must run again before another job.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            // Puts the Y cursor back to 205, so the next job starts at the top even if the last
            // one stopped partway down a page.
            m_intYPos = (int)enmRectangleInfo.TopY + (int)enmRectangleInfo.RowStep * 2 + (int)enmRectangleInfo.intStepSum1;
        }

        /// <summary>
        /// 打印页面设置
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;

        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // Casts to PrintEventArgs; any other argument type throws InvalidCastException.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印页面
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Casts to PrintPageEventArgs, the type needed to reach the Graphics and set
            // HasMorePages.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印结束
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Writes nothing when content was handed in, when there is no inpatient ID, or when no
            // record was loaded. m_objPrintInfo must not be null when this runs.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objRecordContent == null)
            {
                return;
            }
            // Writes only for a job that was not cancelled, and only while the loaded record has
            // no first-print date, so the stored date is set by the first completed print.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)        //第一次打印
            {
                // The key text uses the same format as in m_mthInitPrintContent, so the update
                // targets the record that was read.
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
            }
            // The early return above also skips this call.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        } 

        #endregion


        #region 实际的打印处理
        /// <summary>
        /// 开始打印子函数，由主打印函数调用
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
           
        }

        /// <summary>
        /// 结束打印子函数，由主打印函数调用
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {

        }

        /// <summary>
        /// 病情记录区打印函数，由主打印函数调用
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // A null context means the load failed or never ran. The page stays blank and
            // HasMorePages keeps its default of false, so the job ends after this page.
            if (m_objPrintLineContext == null)
            {
                return;
            }
            // The header and the grid call run on every page event before any lines. The grid call
            // draws only when m_intCurrentPage is 1, and page two's grid comes from a line block.
            m_mthPrintTitleInfo(e);       //打印表格上方的三各文本信息      

           m_mthPrintMainRectangle(e);        //打印病情记录右侧的框架
            Font fotSmall = new Font("宋体", 10f);

            // Each call hands the shared cursor to the context by ref, and the blocks advance it
            // by their own heights.
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, fotSmall);

                // Page-break test: the cursor is past 1110 while more remains. With all blocks
                // drawn, page one runs 205 → 195 after the date row → 870 after the 17 items → 920
                // after total and signature → 1580 after the notice, whose extra 500 forces the
                // break.
                if (m_intYPos > (int)enmRectangleInfo.BottomY - 20 && m_objPrintLineContext.m_BlnHaveMoreLine)   //如果还有信息未打印
                {
                    m_mthPrintFoot(e);
                    e.HasMorePages = true;
                    // Page two restarts at 205 + 30 = 235. clsPrintPage2PGDate then backs up 73 to
                    // draw its header at 162.
                    m_intYPos = (int)enmRectangleInfo.TopY + (int)enmRectangleInfo.RowStep * 2 + (int)enmRectangleInfo.intStepSum1 + 30;
                    // Makes m_mthPrintTitleInfo choose the table-2 title and stops
                    // m_mthPrintMainRectangle from drawing.
                    m_intCurrentPage++;
                    // Returning keeps the context's position, so the next page event resumes with
                    // the next block.
                    return;
                }
            }
            // Leaves a 30-unit gap before the signature lines. On a full page two, that is 1012 +
            // 30 = 1042.
            m_intYPos += m_intRecBaseX;
            Font fotCursive = new Font("", 6f);      //小一点可能话就不会超出界外，Mark机器上的都要超出一点。
            // Signature lines are printed 15 apart from x 40, all on the current page with no
            // break check.
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, e.Graphics, fotCursive);
                m_intYPos += 15;
            }
            // The footer is drawn only once the lines are finished or a break occurs, so it always
            // comes after the page's content.
            m_mthPrintFoot(e);
             m_objPrintLineContext.m_mthReset();       //意思是一个病人打印完后第二个病人打印前重新设置一个新的打印所在的页码 
            // The cursor goes back to 205 and the page back to 1, together with the context reset,
            // so printing the same content again starts on a fresh page one.
            m_intYPos = (int)enmRectangleInfo.TopY + (int)enmRectangleInfo.RowStep * 2 + (int)enmRectangleInfo.intStepSum1;
            m_intCurrentPage = 1;
        }
      
      
        /// <summary>
        /// 打印页脚，第X页 共X页
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            // Both strings move 20 to the left: the label to 365 and the number to 405, 30 units
            // above the bottom edge of the page.
            float fltSinglePageShift = 20f;//现在改为打印单页
            Font fotItemName = new Font("宋体", 12f);
            // The spaces in the label leave room for the number, which is drawn separately into
            // the gap.
            e.Graphics.DrawString("第      页"
                , fotItemName
                , Brushes.Black
                , 385- fltSinglePageShift
                , e.PageBounds.Height - 30);

            e.Graphics.DrawString(m_intCurrentPage.ToString() 
                , fotItemName
                , Brushes.Black
                , 425 - fltSinglePageShift
                , e.PageBounds.Height - 30);
        }

        /// <summary>
        /// 打印表格上方的两行信息，分别是标题信息
        /// 
        /// 室别等
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Page 1 prints table 1 and page 2 prints table 2. Any other page number keeps table
            // 1.
            string strTitle="病人跌倒危险因素评估表1";
            if (m_intCurrentPage == 2)
            {
                strTitle = "病人跌倒危险因素评估表2";
            }
            // Both widths are measured with the fonts used to draw them, so the centring follows
            // the rendered text rather than the character counts.
            SizeF NameSize = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            SizeF TitleSize = e.Graphics.MeasureString(strTitle, m_fotChildFont);
            // This centres the title under the hjalriria name: half the name width, plus the name's
            // X of 330, minus half the title width, plus 4. For a name 200 wide and a title 300
            // wide: 100 + 330 − 150 + 4 = 284, and the title is drawn at 274 after the −10 below.
            int intCodeStart=(int)(NameSize.Width / 2 + m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName,0).X - TitleSize.Width / 2 + 4);
            ////打印医院名称          
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR
                , m_fotHjalririaFont
                , m_slbBrush
                , m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));
             
                
            //打印病情记录
            e.Graphics.DrawString(strTitle
                , m_fotChildFont
                , m_slbBrush
                , intCodeStart-10
                , m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);
            //打印姓名
            e.Graphics.DrawString("姓名：    "
                , m_fotItemHead
                , m_slbBrush
                , m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title, 0));
            // Values use the plain 12-point font, while labels use the bold item-head font. Each
            // value has its own fixed position, so the labels' trailing spaces do not shift it.
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name, 0));

            e.Graphics.DrawString("性别：     "
                , m_fotItemHead
                , m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex, 0));

            e.Graphics.DrawString("年龄：     "
                , m_fotItemHead
                , m_slbBrush
                , m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age_Title, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strAge, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age, 0));

            e.Graphics.DrawString("病区：     "
                , m_fotItemHead
                , m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Name_Title, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Name, 0));

            e.Graphics.DrawString("床号：     "
                , m_fotItemHead
                , m_slbBrush
                , m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strBedName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo, 0));

            e.Graphics.DrawString("住院号：     "
                , m_fotItemHead
                , m_slbBrush
                , m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title, 0));
            // The inpatient ID is the last header field, at x 725 on the y 130 row. An empty ID
            // prints nothing.
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID, 0));
        }
        /// <summary>
        /// 打印具体内容
        /// </summary>
        /// <param name="p_objContent"></param>
        /// <param name="fltYPos"></param>
        /// <param name="fltXPos"></param>
        private void m_mthSetPrintContent(clsPatientTumEaluation_Arr p_objContent, List<clsPatientTumEaluation_Arr> p_objContentList,DateTime p_dtmFirstPrintDate)
        {
            // A null list leaves any existing context in place and returns. The no-ID path of
            // m_mthInitPrintContent can arrive here after that method cleared the context, and
            // then nothing prints.
            if (p_objContentList == null)
            {
                return;
            }
             // Block order here is print order. Page one gets its date header, 17 scored items,
             // total and signature, and the notice text; page two gets its grid, date header, 26
             // care measures and signature. Each block draws in a single call and then reports no
             // more lines.
             m_objPrintLineContext = new clsPrintContext(new clsPrintLineBase[] {
                 new clsPrintPGDate(),
                 new clsPrintDieDao(),
                 new clsPrintZongfenSign(),
                 new clsPrintShenXia(),
                 new m_mthPrintNextMainRectangle(),
                 new clsPrintPage2PGDate(),
                 new clsPrintPage2DieDao(),
                 new clsPrintPage2Sign(),
                });
             // Supplies the signature lines that m_mthPrintPageSub prints after all blocks.
             m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();            //签名栏   

            // Four slots, one per date column. Slots beyond the list length stay null, and the
            // printers leave those columns empty.
            object[] data=new object[4];
            data[0]=null;
            data[1]=null;
            data[2]=null;
            data[3]=null;
            
            //对同一页的数据赋值
            if(p_objContentList.Count>=1)
            {
                // Only the first four list entries are used; a fifth or later record is not
                // printed.
                data[0]=p_objContentList.ToArray()[0];
            }
            if(p_objContentList.Count>=2)
            {
                data[1]=p_objContentList.ToArray()[1];
            }
            if(p_objContentList.Count>=3)
            {
                data[2]=p_objContentList.ToArray()[2];
            }
            if(p_objContentList.Count>=4)
            {
                data[3]=p_objContentList.ToArray()[3];
            }
            // The clsPrintCaseInfo setter casts the value it receives to this four-element array.
            m_objPrintLineContext.m_ObjPrintLineInfo = data;       //同一页的数据传进去一个对象        
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;  //保存第一次打印时间
        }



        /// <summary>
        /// 病人跌倒/坠床评估单病情记录
        /// </summary>
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {
            /// <summary>
            /// Column records, left to right. m_objContent0 decides whether a block draws at all,
            /// so a null first slot blanks every block.
            /// </summary>
            protected clsPatientTumEaluation_Arr m_objContent0;
            protected clsPatientTumEaluation_Arr m_objContent1;
            protected clsPatientTumEaluation_Arr m_objContent2;
            protected clsPatientTumEaluation_Arr m_objContent3; 

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    // Reading returns the more-lines flag, not the stored records.
                    return m_blnHaveMoreLine;
                }
                set
                {
                    // A null value leaves the previously stored records in place.
                    if (value == null)
                    {
                        return;
                    }
                    // Requires at least four elements, each either null or a
                    // clsPatientTumEaluation_Arr, or the cast throws.
                    object[] data = (object[])value; 
                    m_objContent0 = (clsPatientTumEaluation_Arr)data[0];
                    m_objContent1 = (clsPatientTumEaluation_Arr)data[1];
                    m_objContent2 = (clsPatientTumEaluation_Arr)data[2];
                    m_objContent3 = (clsPatientTumEaluation_Arr)data[3];  
                }
            }
            /// <summary>
            /// Hides the outer class's 30. Inside the printers, x offsets are built from 60: for
            /// example, 60 − 23 = 37 for item names, 60 + 80 = 140 for options, and 60 + 200 = 260
            /// for row labels.
            /// </summary>
            protected int m_intRecBaseX = 60;        // 病情记录项目名称基线
            protected int m_intPatientInfoX = 70;      // 病人信息显示用基线X，包括所用科室、床号、席位、职务等
        }
        /// <summary>
        /// 病情记录区的跌倒评分及日期
        /// </summary>
        private class clsPrintPGDate : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10f));
            Font m_fotMarkFont = new Font("黑体", 12f);
            Font m_fotItemNameFont = new Font("宋体", 10f);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);
            /// <summary>
            /// m_mthReset sets it back to true, and the drawing below runs only while it is true.
            /// </summary>
            private bool m_blnIsFirstPrint = true;     // 是否第一次打印
            clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no first record, the block reports itself done without drawing or moving
                // the cursor.
                if (m_objContent0 == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Moves the cursor 35 up, from 205 to 170, to draw inside the header row that the
                // grid reserves above the first item line.
                p_intPosY = p_intPosY - (int)enmRectangleInfo.intStepSum1;  //开始的页面Y

                // Centres each date vertically inside its 17-unit rectangle.
                m_sfmPrint.LineAlignment = StringAlignment.Center;
                string strGrade = "";
                string strSaveDate1 = "";
                string strSaveDate2 = "";
                if (m_objContent0 != null)
                {
                    // A date formatted as yyyy-MM-dd is split in two. The first four characters
                    // (the year) go on the upper line, and everything from index 5 (MM-dd) goes on
                    // the lower line, dropping the dash at index 4.
                    strGrade = m_objContent0.m_dtmRecordDate.ToString("yyyy-MM-dd");
                    strSaveDate1 = strGrade.Remove(4);
                    strSaveDate2 = strGrade.Substring(5);
                }

                string strGrade1 = "";
                string strSaveDate11 = "";
                string strSaveDate12 = "";
                // Missing columns keep empty strings and draw nothing visible.
                if (m_objContent1 != null)
                {
                    strGrade1 = m_objContent1.m_dtmRecordDate.ToString("yyyy-MM-dd");
                    strSaveDate11 = strGrade1.Remove(4);
                    strSaveDate12 = strGrade1.Substring(5);
                }

                string strGrade2 = "";
                string strSaveDate21 = "";
                string strSaveDate22 = "";
                if (m_objContent2 != null)
                {
                    strGrade2 = m_objContent2.m_dtmRecordDate.ToString("yyyy-MM-dd");
                    strSaveDate21 = strGrade2.Remove(4);
                    strSaveDate22 = strGrade2.Substring(5);
                }

                string strGrade3 = "";
                string strSaveDate31 = "";
                string strSaveDate32 = "";
                if (m_objContent3 != null)
                {
                    strGrade3 = m_objContent3.m_dtmRecordDate.ToString("yyyy-MM-dd");
                    strSaveDate31 = strGrade3.Remove(4);
                    strSaveDate32 = strGrade3.Substring(5);
                }

                if (m_blnIsFirstPrint)     //只有在第一次打印的时候打印三个值
                {
                    // Heading at x 60 + 210 = 270, y 180, to the left of the date-block divider at
                    // 552.
                    p_objGrp.DrawString("评   估"                                       
                                , m_fotMarkFont
                                , Brushes.Black
                                , m_intRecBaseX + 210                                   
                                , p_intPosY + 10);

                    // Date label at x 642, y 160, above the header line at 180.
                    p_objGrp.DrawString("日   期"                                       
                       , m_fotMarkFont
                       , Brushes.Black
                       , (int)enmRectangleInfo.RightX - 150                              
                       , p_intPosY - 10);

                    // Year row: rectangles 60 wide starting at x 552, 612, 672 and 732, matching
                    // the four date columns, at y 182.
                    p_objGrp.DrawString(strSaveDate1    
                      , m_fotItemNameFont
                      , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 240, p_intPosY + 12,  60, 17)
                      , m_sfmPrint);
                    p_objGrp.DrawString(strSaveDate11    
                        , m_fotItemNameFont
                        , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 180, p_intPosY + 12, 60, 17)
                        , m_sfmPrint);  
                    p_objGrp.DrawString(strSaveDate21
                        , m_fotItemNameFont
                        , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 120, p_intPosY + 12, 60, 17)
                        , m_sfmPrint);    
                     p_objGrp.DrawString(strSaveDate31
                        , m_fotItemNameFont
                        , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 60, p_intPosY + 12, 60, 17)
                        , m_sfmPrint);


                    // The month-day row is 16 lower, at y 198, still inside the 35-tall header
                    // row.
                    p_objGrp.DrawString(strSaveDate2
                        , m_fotItemNameFont
                        , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 240, p_intPosY + 28, 60, 17)
                        , m_sfmPrint);
                    p_objGrp.DrawString(strSaveDate12
                        , m_fotItemNameFont
                        , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 180, p_intPosY + 28, 60, 17)
                        , m_sfmPrint);
                    p_objGrp.DrawString(strSaveDate22
                      , m_fotItemNameFont
                      , Brushes.Black
                      , new RectangleF((int)enmRectangleInfo.RightX - 120, p_intPosY + 28, 60, 17)
                      , m_sfmPrint);
                    p_objGrp.DrawString(strSaveDate32
                        , m_fotItemNameFont
                        , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 60, p_intPosY + 28, 60, 17)
                        , m_sfmPrint);

                    // Marks the block done after one call and leaves the cursor at 195, where
                    // clsPrintDieDao adds 25 before its first item.
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 25;
                }
            }

            /// <summary>
            /// Re-arms the block so the next print from the same context draws it again.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        /// <summary>
        /// 病情记录区的项目名称
        /// </summary>
        private class clsPrintDieDao : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 10f));
            Font m_fotMarkFont = new Font("黑体", 12f);
            Font m_fotItemNameFont = new Font("宋体", 12f);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);
            private bool m_blnIsFirstPrint = true;
            clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent0 == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // The first item row is at 195 + 25 = 220, just below the grid line at 215.
                p_intPosY = p_intPosY + (int)enmRectangleInfo.SmallRowStep;
                m_sfmPrint.LineAlignment = StringAlignment.Center;
                string strGrade = "";
                string strGrade1 = "";
                string strGrade2 = "";
                string strGrade3 = "";
                string strItemName = "";
                string strItemName10 = "";
                string strItemName11 = "";
                string strItemName20 = "";
                string strItemName21 = "";
                
                // j runs over the 17 scored items in printed order. Each branch sets the label,
                // the option text and the four column marks.
                for (int j = 0; j < 17; j++)
                {
                    if (j == 0)
                    {
                        strItemName = "跌倒史";
                        strItemName10 = "①无（0分）；②有（5分）"; 
                        // Scans 43 content entries, so every record must hold at least 43 or
                        // indexing throws. The ID is matched in column 0's array, and the other
                        // columns read their mark at that same index, so all four records must
                        // store items in the same order. When an ID repeats, the last match wins.
                        for(int k=0;k<43;k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtDieDaoS")
			                {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
			                }
                             if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtDieDaoS")
			                {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
			                }
                             if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtDieDaoS")
			                {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
			                }
                             if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtDieDaoS")
			                {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
			                }
                            
                        }
                    }
                    else if (j == 1)
                    {
                        strItemName = "情绪异常";
                        strItemName10 = "①无（0分）；②有（1分）";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtQingXu")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtQingXu")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtQingXu")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtQingXu")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 2)
                    {
                        strItemName = "知觉异常";
                        strItemName10 = "①无（0分）；②有（1分）";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFenvelioJue")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFenvelioJue")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFenvelioJue")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFenvelioJue")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 3)
                    {
                        strItemName = "视力异常";
                        strItemName10 = "①无（0分）；②有（1分）";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtShiLi")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtShiLi")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtShiLi")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtShiLi")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 4)
                    {
                        strItemName = "听力异常";
                        strItemName10 = "①无（0分）；②有（1分）";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtTingLi")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtTingLi")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtTingLi")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtTingLi")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 5)
                    {
                        strItemName = "使用辅助工具";
                        strItemName10 = "①无（0分）；②有（1分）";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFuZhuGJ")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFuZhuGJ")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFuZhuGJ")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFuZhuGJ")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 6)
                    {
                        strItemName = "肢体活动异常";
                        strItemName10 = "①无（0分）；②有（2分）";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFenvelioTiHD")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFenvelioTiHD")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFenvelioTiHD")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFenvelioTiHD")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 7)
                    {
                        strItemName = "步态";
                        strItemName10 = "①稳定（0分）；②不稳定（2分）";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtBuTai")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtBuTai")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtBuTai")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtBuTai")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 8)
                    {
                        strItemName = "日常生活能力";
                        strItemName10 = "①可自理（0分）；②部分自理（1分）";
                        // Daily living has a third option printed on a second line, which the j ==
                        // 8 layout below draws.
                        strItemName11= "③不能自理（1分）"; 
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtShenHouLL")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtShenHouLL")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtShenHouLL")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtShenHouLL")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 9)
                    {
                        strItemName = "排泄情况";
                        strItemName10 = "①能控制（0分）；②不能控制（1分）";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtPaiXie")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtPaiXie")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtPaiXie")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtPaiXie")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 10)
                    {
                        strItemName = "睡眠情况";
                        strItemName10 = "①正常（0分）；②异常（1分）";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtShuiMian")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtShuiMian")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtShuiMian")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtShuiMian")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 11)
                    {
                        strItemName = "病史";
                        // Disease history spans three option lines. The j == 11 layout draws them
                        // and puts the label on the middle line.
                        strItemName10 = "①脑血管（1分）;②心血管（1分）;③糖尿病（1分）;";
                        strItemName11 = "④癫痫（1分）;⑤精神症状（1分）;⑥痴呆（1分）;";
                        strItemName20 = "⑦帕金森病（1分）;⑧其他（1分）";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtBingShi")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtBingShi")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtBingShi")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtBingShi")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 12)
                    {
                        strItemName = "临床症状";
                        // Clinical symptoms is the only item that fills all four option strings.
                        strItemName10 = "①眩晕（1分）;②肢体麻痹（1分）;③呼吸困难（1分)";
                        strItemName11 = "④疼痛（1分）;⑤乏力（1分）;⑥高（低）血压（1分）";
                        strItemName20 = "⑦心律失常（1分）;⑧贫血（1分）;⑨骨质疏松（1分）";
                        strItemName21 = "⑩其他（1分）;";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtLingChuan")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtLingChuan")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtLingChuan")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtLingChuan")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 13)
                    {
                        strItemName = "停留管道";
                        strItemName10 = "①无（0分）；②有（1分）";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtTingLiuGD")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtTingLiuGD")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtTingLiuGD")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtTingLiuGD")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 14)
                    {
                        strItemName = "服药情况";
                        // These options are worth 0.5 points each. Marks are printed as the stored
                        // text, with no arithmetic applied.
                        strItemName10 = "①中枢神经药（0.5分）;②心血管药（0.5分）;";
                        strItemName11 = "③脱水药（0.5分）;④降压药（0.5分）;";
                        strItemName20 = "⑤镇痛药(0.5分);⑥镇静药(0.5分);⑦其他(0.5分)";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFuYaoQK")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFuYaoQK")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFuYaoQK")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtFuYaoQK")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 15)
                    {
                        // The j == 15 layout draws two fixed halves of this label instead, so
                        // strItemName is not printed for this item.
                        strItemName = "病人接受安全教育状况";
                        strItemName10 = "①接受（0分）;②部分接受（0.5分）;③不接受（1分）";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtJieShouJY")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtJieShouJY")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtJieShouJY")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtJieShouJY")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    else if (j == 16)
                    {
                        strItemName = "家属支持状况";
                        strItemName10 = "①配合（0分）;②部分配合（0.5分）;③不配合（1分）";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtJiaShuZC")
                            {
                                strGrade = m_objContent0.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent1 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtJiaShuZC")
                            {
                                strGrade1 = m_objContent1.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent2 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtJiaShuZC")
                            {
                                strGrade2 = m_objContent2.m_objContentArr[k].m_strMARK;
                            }
                            if (m_objContent3 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_txtJiaShuZC")
                            {
                                strGrade3 = m_objContent3.m_objContentArr[k].m_strMARK;
                            }

                        }
                    }
                    // Multi-line items add their extra lines to the cursor inside their own
                    // branch, and every item then adds one further 25-unit row below.
                    if (m_blnIsFirstPrint)
                    {

                        // Daily living: the label and first option sit at the row's Y, the third
                        // option 25 lower, and the marks on the first line. The item adds 25
                        // extra, so it takes 50 in total.
                        if (j == 8)      //第九行，也是中间项目字体太大写成两行。
                        {
                            p_objGrp.DrawString(strItemName
                            , m_fotItemNameFont
                            , Brushes.Black
                            , m_intRecBaseX - 23
                            , p_intPosY);
                            p_objGrp.DrawString(strItemName10
                          , m_fotItemNameFont
                          , Brushes.Black
                          , m_intRecBaseX + 80
                          , p_intPosY);
                            p_objGrp.DrawString(strItemName11
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX + 80
                              , p_intPosY + 25);
                            // Marks use 80-wide rectangles starting at the date columns x 552,
                            // 612, 672 and 732, centred vertically in a 20-unit height.
                            p_objGrp.DrawString(strGrade
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 240, p_intPosY, 80, 20)
                             , m_sfmPrint);

                            p_objGrp.DrawString(strGrade1
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 180, p_intPosY, 80, 20)
                             , m_sfmPrint);

                            p_objGrp.DrawString(strGrade2
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 120, p_intPosY, 80, 20)
                             , m_sfmPrint);

                            p_objGrp.DrawString(strGrade3
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 60, p_intPosY, 80, 20)
                             , m_sfmPrint);
                            p_intPosY = p_intPosY + (int)enmRectangleInfo.SmallRowStep;
                        }
                        else if ( j == 11 )
                        {
                            // Disease history: the label sits on the middle line (Y + 25), and the
                            // options at Y, Y + 25 and Y + 50. The extra 50 plus the common 25
                            // makes 75.
                            p_objGrp.DrawString(strItemName
                            , m_fotItemNameFont
                            , Brushes.Black
                            , m_intRecBaseX - 23
                            , p_intPosY + (int)enmRectangleInfo.SmallRowStep);
                            //第一行
                            p_objGrp.DrawString(strItemName10
                          , m_fotItemNameFont
                          , Brushes.Black
                          , m_intRecBaseX + 80
                          , p_intPosY);
                            p_objGrp.DrawString(strItemName11
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX + 80
                             , p_intPosY + (int)enmRectangleInfo.SmallRowStep);   

                            p_objGrp.DrawString(strItemName20
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX + 80
                                , p_intPosY + (int)enmRectangleInfo.SmallRowStep*2);            
                            
                            p_objGrp.DrawString(strGrade
                            , m_fotItemNameFont
                            , Brushes.Black
                            , new RectangleF((int)enmRectangleInfo.RightX - 240, p_intPosY, 80, 20)
                            , m_sfmPrint);

                            p_objGrp.DrawString(strGrade1
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 180, p_intPosY, 80, 20)
                             , m_sfmPrint);

                            p_objGrp.DrawString(strGrade2
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 120, p_intPosY, 80, 20)
                             , m_sfmPrint);

                            p_objGrp.DrawString(strGrade3
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 60, p_intPosY, 80, 20)
                             , m_sfmPrint);
                            p_intPosY = p_intPosY + (int)enmRectangleInfo.SmallRowStep * 2;   
                        }

                        else if (j == 12)
                        {
                            // Clinical symptoms: four option lines from Y to Y + 75, with the
                            // label on the second line. It takes 100 in total.
                            p_objGrp.DrawString(strItemName
                            , m_fotItemNameFont
                            , Brushes.Black
                            , m_intRecBaseX - 23
                            , p_intPosY + (int)enmRectangleInfo.SmallRowStep);
                            //第一行
                            p_objGrp.DrawString(strItemName10
                          , m_fotItemNameFont
                          , Brushes.Black
                          , m_intRecBaseX + 80
                          , p_intPosY);
                            p_objGrp.DrawString(strItemName11
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX + 80
                             , p_intPosY + (int)enmRectangleInfo.SmallRowStep);

                            p_objGrp.DrawString(strItemName20
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX + 80
                                , p_intPosY + (int)enmRectangleInfo.SmallRowStep * 2);

                            p_objGrp.DrawString(strItemName21
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX + 80
                                , p_intPosY + (int)enmRectangleInfo.SmallRowStep * 3);

                            p_objGrp.DrawString(strGrade
                            , m_fotItemNameFont
                            , Brushes.Black
                            , new RectangleF((int)enmRectangleInfo.RightX - 240, p_intPosY, 80, 20)
                            , m_sfmPrint);

                            p_objGrp.DrawString(strGrade1
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 180, p_intPosY, 80, 20)
                             , m_sfmPrint);

                            p_objGrp.DrawString(strGrade2
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 120, p_intPosY, 80, 20)
                             , m_sfmPrint);

                            p_objGrp.DrawString(strGrade3
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 60, p_intPosY, 80, 20)
                             , m_sfmPrint);
                            p_intPosY = p_intPosY + (int)enmRectangleInfo.SmallRowStep * 3;
                        }

                        else if (j == 14)
                        {
                            // Medication uses the same three-line layout as disease history and
                            // takes 75 in total.
                            p_objGrp.DrawString(strItemName
                            , m_fotItemNameFont
                            , Brushes.Black
                            , m_intRecBaseX - 23
                            , p_intPosY + (int)enmRectangleInfo.SmallRowStep);
                            //第一行
                            p_objGrp.DrawString(strItemName10
                          , m_fotItemNameFont
                          , Brushes.Black
                          , m_intRecBaseX + 80
                          , p_intPosY);
                            p_objGrp.DrawString(strItemName11
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX + 80
                             , p_intPosY + (int)enmRectangleInfo.SmallRowStep);

                            p_objGrp.DrawString(strItemName20
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX + 80
                                , p_intPosY + (int)enmRectangleInfo.SmallRowStep * 2);

                            p_objGrp.DrawString(strGrade
                            , m_fotItemNameFont
                            , Brushes.Black
                            , new RectangleF((int)enmRectangleInfo.RightX - 240, p_intPosY, 80, 20)
                            , m_sfmPrint);

                            p_objGrp.DrawString(strGrade1
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 180, p_intPosY, 80, 20)
                             , m_sfmPrint);

                            p_objGrp.DrawString(strGrade2
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 120, p_intPosY, 80, 20)
                             , m_sfmPrint);

                            p_objGrp.DrawString(strGrade3
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 60, p_intPosY, 80, 20)
                             , m_sfmPrint);
                            p_intPosY = p_intPosY + (int)enmRectangleInfo.SmallRowStep * 2;
                        }

                        else if ( j == 15)
                        {
                            // Safety education: the label is split over two lines at Y and Y + 25,
                            // with the option text between them at Y + 15. It takes 50 in total.
                            p_objGrp.DrawString("病人接受安全"
                            , m_fotItemNameFont
                            , Brushes.Black
                            , m_intRecBaseX - 23
                            , p_intPosY);
                            p_objGrp.DrawString("教育状况"
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX - 23
                                , p_intPosY + (int)enmRectangleInfo.SmallRowStep);
                         
                            //隔行            
                            p_objGrp.DrawString(strItemName10
                          , m_fotItemNameFont
                          , Brushes.Black
                          , m_intRecBaseX + 80
                          , p_intPosY + (int)enmRectangleInfo.SmallRowStep-10);

                            p_objGrp.DrawString(strGrade
                            , m_fotItemNameFont
                            , Brushes.Black
                            , new RectangleF((int)enmRectangleInfo.RightX - 240, p_intPosY, 80, 20)
                            , m_sfmPrint);

                            p_objGrp.DrawString(strGrade1
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 180, p_intPosY, 80, 20)
                             , m_sfmPrint);
                            p_objGrp.DrawString(strGrade2
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 120, p_intPosY, 80, 20)
                             , m_sfmPrint);
                            p_objGrp.DrawString(strGrade3
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 60, p_intPosY, 80, 20)
                             , m_sfmPrint);
                            p_intPosY = p_intPosY + (int)enmRectangleInfo.SmallRowStep;
                        }
                        else
                        {
                            // Single-line items: the label is at x 37 and the options start on the
                            // divider at x 140.
                            p_objGrp.DrawString(strItemName
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX - 23
                                , p_intPosY);
                            p_objGrp.DrawString(strItemName10
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX + 80
                                , p_intPosY);
                            p_objGrp.DrawString(strGrade
                                , m_fotItemNameFont
                                , Brushes.Black
                                , new RectangleF((int)enmRectangleInfo.RightX - 240, p_intPosY, 80, 20)
                                , m_sfmPrint);

                            p_objGrp.DrawString(strGrade1
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 180, p_intPosY, 80, 20)
                             , m_sfmPrint);

                            p_objGrp.DrawString(strGrade2
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 120, p_intPosY, 80, 20)
                             , m_sfmPrint);

                            p_objGrp.DrawString(strGrade3
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 60, p_intPosY, 80, 20)
                             , m_sfmPrint);
                        }
                        // Set after every item. The block still draws all 17 items, because the
                        // loop runs to the end within this one call.
                        m_blnHaveMoreLine = false;
                        // Trace: 17 rows of 25 plus the extra 25, 50, 75, 50 and 25 of the
                        // multi-line items take the cursor from 220 to 870.
                        p_intPosY = p_intPosY + (int)enmRectangleInfo.SmallRowStep;
                    }


                    // Marks are cleared per item, so a record without the next item's ID shows an
                    // empty cell instead of the previous mark. The option strings are not cleared,
                    // but each multi-line branch sets every string it draws.
                    strGrade = "";
                    strGrade1 = "";
                    strGrade2 = "";
                    strGrade3 = "";
                }

            }
       
            /// <summary>
            /// Re-arms the block so it draws again after the context reset.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        /// <summary>
        /// 病情记录区的总分和签名
        /// </summary>
        private class clsPrintZongfenSign : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 10f));
            Font m_fotMarkFont = new Font("黑体", 12f);
            Font m_fotItemNameFont = new Font("宋体", 12f);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);
            private bool m_blnIsFirstPrint = true;
            clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent0 == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                m_sfmPrint.LineAlignment = StringAlignment.Center;
                string strGrade = "";
                if (m_objContent0 != null)
                {
                    // The total is the stored m_strSUMMARK text, printed as is, not summed from
                    // the item marks.
                    strGrade = m_objContent0.m_strSUMMARK;         //评估总分
                }
                string strGrade1 = "";
                if (m_objContent1 != null)
                {
                    strGrade1 = m_objContent1.m_strSUMMARK;         //评估总分
                }
                string strGrade2 = "";
                if (m_objContent2 != null)
                {
                    strGrade2 = m_objContent2.m_strSUMMARK;         //评估总分
                }
                string strGrade3 = "";
                if (m_objContent3 != null)
                {
                    strGrade3 = m_objContent3.m_strSUMMARK;         //评估总分
                }

                string strSaveDate1 = "";
                if (m_objContent0 != null)
                {
                    // Index 0 is read without a length check, so each present record must have at
                    // least one signer with an employee. The first signer goes here, and
                    // clsPrintPage2Sign reads the second.
                    strSaveDate1 = m_objContent0.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;         //护士签名
                }
                string strSaveDate11 = "";
                if (m_objContent1 != null)
                {
                    strSaveDate11 = m_objContent1.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;         //护士签名
                }
                string strSaveDate21 = "";
                if (m_objContent2 != null)
                {
                    strSaveDate21 = m_objContent2.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;         //护士签名
                }
                string strSaveDate31 = "";
                if (m_objContent3 != null)
                {
                    strSaveDate31 = m_objContent3.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;         //护士签名
                }

                if (m_blnIsFirstPrint)     //只有在第一次打印的时候打印二个值
                {
                    // Label at x 260. On a full page one the score row is at 870, just below the
                    // item/option divider's end at 864.
                    p_objGrp.DrawString("评估总分"                                       //第一行 
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX + 200
                                , p_intPosY);
                    p_objGrp.DrawString(strGrade
                      , m_fotItemNameFont
                      , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 240, p_intPosY, 80, 20)
                      , m_sfmPrint);

                    p_objGrp.DrawString(strGrade1
                  , m_fotItemNameFont
                  , Brushes.Black
                  , new RectangleF((int)enmRectangleInfo.RightX - 180, p_intPosY, 80, 20)
                  , m_sfmPrint);
                    p_objGrp.DrawString(strGrade2
                 , m_fotItemNameFont
                 , Brushes.Black
                 , new RectangleF((int)enmRectangleInfo.RightX - 120, p_intPosY, 80, 20)
                 , m_sfmPrint);
                    p_objGrp.DrawString(strGrade3
                 , m_fotItemNameFont
                 , Brushes.Black
                 , new RectangleF((int)enmRectangleInfo.RightX - 60, p_intPosY, 80, 20)
                 , m_sfmPrint);

                    
                    // The signature row is 25 lower, at 895.
                    p_intPosY = p_intPosY + (int)enmRectangleInfo.SmallRowStep;    
                    p_objGrp.DrawString("护士签名"                                       //第二行 
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX + 200
                                , p_intPosY);
                    p_objGrp.DrawString(strSaveDate1
                       , m_fotItemNameFont
                       , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 240, p_intPosY, 80, 20)
                       , m_sfmPrint);

                    p_objGrp.DrawString(strSaveDate11
                  , m_fotItemNameFont
                  , Brushes.Black
                  , new RectangleF((int)enmRectangleInfo.RightX - 180, p_intPosY, 80, 20)
                  , m_sfmPrint);
                    p_objGrp.DrawString(strSaveDate21
                 , m_fotItemNameFont
                 , Brushes.Black
                 , new RectangleF((int)enmRectangleInfo.RightX - 120, p_intPosY, 80, 20)
                 , m_sfmPrint);
                    p_objGrp.DrawString(strSaveDate31
                 , m_fotItemNameFont
                 , Brushes.Black
                 , new RectangleF((int)enmRectangleInfo.RightX - 60, p_intPosY, 80, 20)
                 , m_sfmPrint);

                    // Ends at 920, where the notice block begins.
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + (int)enmRectangleInfo.SmallRowStep;
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        /// <summary>
        /// 病情记录区的申明栏
        /// </summary>
        private class clsPrintShenXia : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 10f));
            Font m_fotMarkFont = new Font("黑体", 12f);
            Font m_fotItemNameFont = new Font("宋体", 12f);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);
            private bool m_blnIsFirstPrint = true;
            clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent0 == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                m_sfmPrint.LineAlignment = StringAlignment.Center;

                if (m_blnIsFirstPrint)     //只有在第一次打印的时候打印二个值
                {
                    p_objGrp.DrawString("    病人有以上情况，极容易发生跌倒。为了病人安全，我们将做好一系列的安全防护措施，请"                                       //第一行 
                    , m_fotItemNameFont
                    , Brushes.Black
                    , m_intRecBaseX
                    , p_intPosY);
                    p_intPosY = p_intPosY + 20;    
                    p_objGrp.DrawString("您及您的家属配合我们的工作，做好安全防护，保障病人安全。"
                    , m_fotItemNameFont
                    , Brushes.Black
                    , m_intRecBaseX
                    , p_intPosY);
                    p_intPosY = p_intPosY + 20;    
                    // Blank prompts leave room for a handwritten signature, relationship and date.
                    p_objGrp.DrawString("    病人(家属)签名："
                    , m_fotItemNameFont
                    , Brushes.Black
                    , m_intRecBaseX+300
                    , p_intPosY);
                    p_intPosY = p_intPosY + 20;    
                    p_objGrp.DrawString("(家属)与病人的关系："
                    , m_fotItemNameFont
                    , Brushes.Black
                    , m_intRecBaseX + 300
                    , p_intPosY);
                    p_intPosY = p_intPosY + 20;    
                    p_objGrp.DrawString("             日 期："
                    , m_fotItemNameFont
                    , Brushes.Black
                    , m_intRecBaseX + 300
                    , p_intPosY);
                    p_intPosY = p_intPosY + 20;    
                    p_objGrp.DrawString("注：1、70岁以上病人及专业护士评估有高危因素的病人需要填写表1。"
                    , m_fotItemNameFont
                    , Brushes.Black
                    , m_intRecBaseX
                    , p_intPosY);
                    p_intPosY = p_intPosY + 20;    
                    p_objGrp.DrawString("    2、病人评分中分5分及以上为发生跌倒高危因素，需继续填写和落实表2的护理措施。"
                    , m_fotItemNameFont
                    , Brushes.Black
                    , m_intRecBaseX
                    , p_intPosY);
                    p_intPosY = p_intPosY + 20;    
                    p_objGrp.DrawString("    3、对病情有变化或使用特殊药物的病人要作追踪评估。"
                    , m_fotItemNameFont
                    , Brushes.Black
                    , m_intRecBaseX
                    , p_intPosY);
                    p_intPosY = p_intPosY + 20;    
                    p_objGrp.DrawString("    4、患者一周后在次评估，病情好转则不需要在次评估，若病情变化则随时评估。"
                    , m_fotItemNameFont
                    , Brushes.Black
                    , m_intRecBaseX
                    , p_intPosY);
                     
                    // The 500 pushes the cursor from 1080 to 1580, past the 1110 limit checked in
                    // m_mthPrintPageSub.
                    p_intPosY = p_intPosY + 500;                   //留500的空间，使后续内容转到下一页
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        /// <summary>
        /// Draws the page-two grid as a line block, so it appears only after the page break, and
        /// leaves the cursor unchanged.
        /// </summary>
        private class m_mthPrintNextMainRectangle: clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 10f));
            Font m_fotMarkFont = new Font("黑体", 12f);
            Font m_fotItemNameFont = new Font("宋体", 12f);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);

            private bool m_blnIsFirstPrint = true;
            clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent0 == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                m_sfmPrint.LineAlignment = StringAlignment.Center;

                if (m_blnIsFirstPrint)     //只有在第一次打印的时候打印二个值
                {
                    // Page-two verticals run from y 150 to 1003, and the date-block dividers start
                    // at 178. The date block is four 80-wide columns at x 472, 552, 632 and 712,
                    // ending at 792. There is no item/option divider on this page.
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY + 30, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.BottomY - 127);//最左边的竖线
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX - 320, (int)enmRectangleInfo.TopY + 30, (int)enmRectangleInfo.RightX - 320, (int)enmRectangleInfo.BottomY - 127);//右侧日期的大竖线
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX - 240, (int)enmRectangleInfo.TopY + 58, (int)enmRectangleInfo.RightX - 240, (int)enmRectangleInfo.BottomY - 127); //右侧日期的小竖线1
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX - 160, (int)enmRectangleInfo.TopY + 58, (int)enmRectangleInfo.RightX - 160, (int)enmRectangleInfo.BottomY - 127); //右侧日期的小竖线2   
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX - 80, (int)enmRectangleInfo.TopY + 58, (int)enmRectangleInfo.RightX - 80, (int)enmRectangleInfo.BottomY - 127); //右侧日期的小竖线3
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY + 30, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.BottomY - 127);//最右边的竖线
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY + 30, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY + 30);//最上边的横线

                    // Starts at 120 + 25 × 2 + 10 = 180, as on page one, but the header row here
                    // is only 25 tall.
                    int intY22 = (int)enmRectangleInfo.TopY + (int)enmRectangleInfo.SmallRowStep * 2 + 10;                              //开始绘制点Y坐标（左上角处）
                    // i runs from 0 to 33, so after the header, line i sits at 205 + (i − 1) × 25
                    // and the last one lands at 1005.
                    for (int i = 0; i <= 33; i++)
                    {
                        if (i == 0)
                        {
                            p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX - 320, intY22, (int)enmRectangleInfo.RightX, intY22);//右侧日期的第1行横线    
                            intY22 = intY22 + (int)enmRectangleInfo.SmallRowStep;
                        }
                        else
                        {
                            // Skipped lines fall inside the two-line care measures. i = 2 at 230
                            // splits the first measure's lines at 212 and 232; 4, 6 and 12 serve
                            // measures 2, 3 and 8; and 27 at 855 serves measure 22, drawn at 837
                            // and 857.
                            switch (i)
                            {
                                case 2:
                                    break;
                                case 4:
                                    break;
                                case 6:
                                    break;
                                case 12:
                                    break;
                                case 27:
                                    break;
                                default:
                                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intY22, (int)enmRectangleInfo.RightX, intY22);//左侧每行的横线 
                                    break;
                            }
                            intY22 = intY22 + (int)enmRectangleInfo.SmallRowStep;
                        }
                    }

                    // The grid is drawn in one call; the block then reports no more lines.
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        /// <summary>
        /// 护理措施跌倒评分及日期
        /// </summary>
        private class clsPrintPage2PGDate : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10f));
            Font m_fotMarkFont = new Font("黑体", 12f);
            Font m_fotItemNameFont = new Font("宋体", 10f);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);
            private bool m_blnIsFirstPrint = true;     // 是否第一次打印
            clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent0 == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                m_sfmPrint.LineAlignment = StringAlignment.Center;
                string strSaveDate1 = "";
                if (m_objContent0 != null)
                {
                    // The full yyyy-MM-dd date fits on one line, because these columns are 80
                    // wide.
                    strSaveDate1 = m_objContent0.m_dtmRecordDate.ToString("yyyy-MM-dd");
                }
                string strSaveDate11 = "";
                if (m_objContent1 != null)
                {
                    strSaveDate11 = m_objContent1.m_dtmRecordDate.ToString("yyyy-MM-dd");
                }
                string strSaveDate21 = "";
                if (m_objContent2 != null)
                {
                    strSaveDate21 = m_objContent2.m_dtmRecordDate.ToString("yyyy-MM-dd");
                }
                string strSaveDate31 = "";
                if (m_objContent3 != null)
                {
                    strSaveDate31 = m_objContent3.m_dtmRecordDate.ToString("yyyy-MM-dd");
                }

                // Backs up 35 + 25 + 13 = 73, from 235 to 162, so the heading sits in the header
                // row above the first grid line at 180.
                p_intPosY = p_intPosY - (int)enmRectangleInfo.intStepSum1 - (int)enmRectangleInfo.RowStep - 13;  //开始的页面Y

                if (m_blnIsFirstPrint)     //只有在第一次打印的时候打印三个值
                {
                    // Heading at x 60 + 160 = 220, y 172.
                    p_objGrp.DrawString("护 理 措 施"
                                , m_fotMarkFont
                                , Brushes.Black
                                , m_intRecBaseX + 160                                   
                                , p_intPosY + 10);

                    // Date label at x 592, y 162.
                    p_objGrp.DrawString("日    期"                                       //日   期 
                       , m_fotMarkFont
                       , Brushes.Black
                       , (int)enmRectangleInfo.RightX - 200                              //592 
                       , p_intPosY );


                    // Dates at y 182, in rectangles starting at x 472, 552, 632 and 712.
                    p_objGrp.DrawString(strSaveDate1                            //1    填写的日期值
                      , m_fotItemNameFont
                      , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 320, p_intPosY + 20, 80, 20)
                      , m_sfmPrint);
                    p_objGrp.DrawString(strSaveDate11                           //二    填写的日期值 
                        , m_fotItemNameFont
                        , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 240, p_intPosY + 20, 80, 20)
                        , m_sfmPrint);
                    p_objGrp.DrawString(strSaveDate21                            //三  填写日期值
                        , m_fotItemNameFont
                        , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 160, p_intPosY + 20, 80, 20)
                        , m_sfmPrint);
                    p_objGrp.DrawString(strSaveDate31                          //四  填写的日期值
                        , m_fotItemNameFont
                        , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 80, p_intPosY + 20, 80, 20)
                        , m_sfmPrint);
                    m_blnHaveMoreLine = false;
                    // Leaves the cursor at 187. clsPrintPage2DieDao adds 25, so the first measure
                    // starts at 212.
                    p_intPosY = p_intPosY + 25;
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        /// <summary>
        /// 护理措施项目名称
        /// </summary>
        private class clsPrintPage2DieDao : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 10f));
            Font m_fotMarkFont = new Font("黑体", 12f);
            Font m_fotItemNameFont = new Font("宋体", 12f);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);
            private bool m_blnIsFirstPrint = true;
            clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent0 == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                  p_intPosY = p_intPosY + (int)enmRectangleInfo.SmallRowStep;
                m_sfmPrint.LineAlignment = StringAlignment.Center;
                string strGrade = "";
                string strGrade1 = "";
                string strGrade2 = "";
                string strGrade3 = "";
                string strItemName = "";
                string strItemName10 = "";

                // Covers 26 care measures. A column gets a tick when that record's entry for the
                // checkbox ID has a checked value whose text after the first character trims to
                // "1".
                for (int j = 0; j < 26; j++)
                {
                    if (j == 0)
                    {
                        strItemName = "1、告知病人/家人/陪护有关病人跌倒的危险、预防跌倒";
                        strItemName10 = "   的重要性及跌倒的严重性；教导有关适当的安全措施。";
                        for (int k = 0; k < 43; k++)
                        {
                            // Unlike the scored items, each column matches the ID in its own
                            // record's array, so the records need not share item order. Each must
                            // still hold 43 entries, and a matched entry's m_strCHECKEDID must be
                            // non-null and at least one character long, or Substring throws.
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_ckbHuLi1" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim()=="1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "m_ckbHuLi1" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "m_ckbHuLi1" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "m_ckbHuLi1" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 1)
                    {
                        strItemName = "2、病房光线充足。将病床调至适合病人身高之高度；将常";
                        strItemName10 = "   用物品放置于病人床前。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "m_ckbHuLi2" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "m_ckbHuLi2" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "m_ckbHuLi2" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "m_ckbHuLi2" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 2)
                    {
                        strItemName = "3、呼吸器放于易取位置及提醒使用方法，如突然感到身体";
                        strItemName10 = "   不适/索取尿壶、便盆/有需要时。";
                        for (int k = 0; k < 43; k++)
                        {
                            // Checkbox IDs are not numbered in step with the measures. Measure 3
                            // uses checkBox1, measure 13 uses checkBox12, and measures 18 to 26
                            // count down from checkBox34 to checkBox26.
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox1" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox1" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox1" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox1" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 3)
                    {
                        strItemName = "4、病人在床上休息时，应锁起床栏及置病床于最低位置。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox2" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox2" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox2" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox2" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 4)
                    {
                        strItemName = "5、协助病人在床上使用便盆/床边使用便盆椅。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox3" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox3" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox3" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox3" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 5)
                    {
                        strItemName = "6、尽量避免让病人单独留在厕所及浴室，上厕所不要锁门。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox4" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox4" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox4" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox4" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 6)
                    {
                        strItemName = "7、需要时约束病人的肢体活动。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox5" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox5" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox5" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox5" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 7)
                    {
                        strItemName = "8、指导病人起床要慢，要有足够扶持才移动，劝谕病人勿";
                        strItemName10 = "   使用移动物体作扶手。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox6" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox6" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox6" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox6" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 8)
                    {
                        strItemName = "9、指导病人有关转变位置的技巧及适当使用助行器。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox7" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox7" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox7" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox7" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 9)
                    {
                        strItemName = "10、病人穿戴适中的衣裤、鞋袜；鼓励病人穿着防滑鞋。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox8" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox8" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox8" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox8" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 10)
                    {
                        strItemName = "11、坐着穿裤子。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox9" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox9" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox9" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox9" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 11)
                    {
                        strItemName = "12、锁好固定病床/轮椅轮子。床尾摇杆用后及时复位。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox10" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox10" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox10" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox10" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 12)
                    {
                        strItemName = "13、发现家具、助行器、床栏等性能不好，及时通知维修。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox12" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox12" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox12" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox12" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 13)
                    {
                        strItemName = "14、反复提醒病人适当的安全措施。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox13" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox13" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox13" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox13" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 14)
                    {
                        strItemName = "15、鼓励家人探视，以舒缓病人的紧张及忧虑。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox14" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox14" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox14" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox14" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 15)
                    {
                        strItemName = "16、加强监督并质控陪护者对病人的陪护工作质量。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox15" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox15" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox15" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox15" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 16)
                    {
                        strItemName = "17、加强巡视。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox16" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox16" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox16" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox16" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 17)
                    {
                        strItemName = "18、鼓励病人使用适当的视听器材。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox34" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox34" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox34" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox34" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                     else if (j == 18)
                    {
                        strItemName = "19、嘱病人有人陪伴下，方可行动。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox33" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox33" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox33" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox33" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 19)
                    {
                        strItemName = "20、劝谕病人下床前，先在床上坐起，无不适才下床。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox32" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox32" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox32" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox32" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 20)
                    {
                        strItemName = "21、观察病人有否出现药物副作用的情况。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox31" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox31" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox31" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox31" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 21)
                    {
                        strItemName = "22、指导病人/陪护/家属留意所服药物的副作用、症状和处";
                        strItemName10 = "   理方法。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox30" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox30" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox30" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox30" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 22)
                    {
                        strItemName = "23、指导适当分配睡眠时间。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox29" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox29" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox29" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox29" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 23)
                    {
                        strItemName = "24、训练膀胱功能及大便习惯。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox28" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox28" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox28" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox28" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    else if (j == 24)
                    {
                        strItemName = "25、必要时上尿套。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox27" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox27" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox27" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox27" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                     else if (j == 25)
                    {
                        strItemName = "26、床头（尾）挂“防跌倒”标志牌。";
                        for (int k = 0; k < 43; k++)
                        {
                            if (m_objContent0 != null && m_objContent0.m_objContentArr[k].m_strITEMID == "checkBox26" && m_objContent0.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade = "√";
                            }
                            if (m_objContent1 != null && m_objContent1.m_objContentArr[k].m_strITEMID == "checkBox26" && m_objContent1.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade1 = "√";
                            }
                            if (m_objContent2 != null && m_objContent2.m_objContentArr[k].m_strITEMID == "checkBox26" && m_objContent2.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade2 = "√";
                            }
                            if (m_objContent3 != null && m_objContent3.m_objContentArr[k].m_strITEMID == "checkBox26" && m_objContent3.m_objContentArr[k].m_strCHECKEDID.Substring(1).Trim() == "1")
                            {
                                strGrade3 = "√";
                            }
                        }
                    }
                    if (m_blnIsFirstPrint)
                    {

                        // The two-line measures are 1, 2, 3, 8 and 22 (j = 0, 1, 2, 7, 21). Their
                        // text sits at Y and Y + 20, the ticks are centred at Y + 10, and each
                        // adds 25 extra.
                        if (j == 0||j==1||j==7||j==2||j==21)      //两行显示的项目
                        {
                            p_objGrp.DrawString(strItemName
                            , m_fotItemNameFont
                            , Brushes.Black
                            , m_intRecBaseX - 23
                            , p_intPosY);

                             p_objGrp.DrawString(strItemName10
                             , m_fotItemNameFont
                             , Brushes.Black
                             , m_intRecBaseX - 23
                             , p_intPosY + 20);
                            
                            p_objGrp.DrawString(strGrade
                             , m_fotItemNameFont
                             , Brushes.Black
                             , new RectangleF((int)enmRectangleInfo.RightX - 320,  p_intPosY+10, 80, 20)
                             , m_sfmPrint);

                            p_objGrp.DrawString(strGrade1
                            , m_fotItemNameFont
                            , Brushes.Black
                            , new RectangleF((int)enmRectangleInfo.RightX - 240, p_intPosY+10, 80, 20)
                            , m_sfmPrint);

                            p_objGrp.DrawString(strGrade2
                            , m_fotItemNameFont
                            , Brushes.Black
                            , new RectangleF((int)enmRectangleInfo.RightX - 160, p_intPosY+10, 80, 20)
                            , m_sfmPrint);

                            p_objGrp.DrawString(strGrade3
                            , m_fotItemNameFont
                            , Brushes.Black
                            , new RectangleF((int)enmRectangleInfo.RightX - 80,  p_intPosY+10, 80, 20)
                            , m_sfmPrint);
                            p_intPosY = p_intPosY + 25;
                        }
                        else
                        {
                            // Single-line measures print only strItemName. strItemName10 is
                            // cleared after every measure, so no continuation text carries over.
                            p_objGrp.DrawString(strItemName
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX - 23
                                , p_intPosY);
                            p_objGrp.DrawString(strGrade
                                , m_fotItemNameFont
                                , Brushes.Black
                                , new RectangleF((int)enmRectangleInfo.RightX - 320, p_intPosY, 80, 20)
                                , m_sfmPrint);

                            p_objGrp.DrawString(strGrade1
                            , m_fotItemNameFont
                            , Brushes.Black
                            , new RectangleF((int)enmRectangleInfo.RightX - 240, p_intPosY, 80, 20)
                            , m_sfmPrint);

                            p_objGrp.DrawString(strGrade2
                            , m_fotItemNameFont
                            , Brushes.Black
                            , new RectangleF((int)enmRectangleInfo.RightX - 160, p_intPosY, 80, 20)
                            , m_sfmPrint);

                            p_objGrp.DrawString(strGrade3
                            , m_fotItemNameFont
                            , Brushes.Black
                            , new RectangleF((int)enmRectangleInfo.RightX - 80, p_intPosY, 80, 20)
                            , m_sfmPrint);
                        }
                        m_blnHaveMoreLine = false;
                        // Trace: 26 rows of 25, plus 25 for each of the five two-line measures,
                        // take the cursor from 212 to 987.
                        p_intPosY = p_intPosY + 25;
                    }
                    strItemName = "";
                    strItemName10 = "";
                    strGrade = "";
                    strGrade1 = "";
                    strGrade2 = "";
                    strGrade3 = "";
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        /// <summary>
        /// 护士签名
        /// </summary>
        private class clsPrintPage2Sign : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 10f));
            Font m_fotMarkFont = new Font("黑体", 12f);
            Font m_fotItemNameFont = new Font("宋体", 12f);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);
            private bool m_blnIsFirstPrint = true;
            clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent0 == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                m_sfmPrint.LineAlignment = StringAlignment.Center;
                string strSaveDate1 = "";
                // Reads the second signer behind a length check, so a record with a single signer
                // leaves its cell empty.
                if (m_objContent0 != null && m_objContent0.objSignerArr.Length >= 2)
                {
                    strSaveDate1 = m_objContent0.objSignerArr[1].objEmployee.m_strLASTNAME_VCHR;         //护士签名
                }
                string strSaveDate11 = "";
                if ( m_objContent1 != null && m_objContent1.objSignerArr.Length >= 2)
                {
                    strSaveDate11 = m_objContent1.objSignerArr[1].objEmployee.m_strLASTNAME_VCHR;         //护士签名
                }
                string strSaveDate21 = "";
                if (m_objContent2 != null && m_objContent2.objSignerArr.Length >= 2)
                {
                    strSaveDate21 = m_objContent2.objSignerArr[1].objEmployee.m_strLASTNAME_VCHR;         //护士签名
                }
                string strSaveDate31 = "";
                if (m_objContent3 != null && m_objContent3.objSignerArr.Length >= 2)
                {
                    strSaveDate31 = m_objContent3.objSignerArr[1].objEmployee.m_strLASTNAME_VCHR;         //护士签名
                }

                if (m_blnIsFirstPrint)     //只有在第一次打印的时候打印
                {
                    // On a full page two this row is at 987, between the grid lines at 980 and
                    // 1005. The label is at x 260 and the names fill the four 80-wide columns.
                    p_objGrp.DrawString("护士签名"
                                , m_fotItemNameFont
                                , Brushes.Black
                                , m_intRecBaseX + 200                                   
                                , p_intPosY);

                    p_objGrp.DrawString(strSaveDate1
                        , m_fotItemNameFont
                        , Brushes.Black
                         , new RectangleF((int)enmRectangleInfo.RightX - 320, p_intPosY, 80, 20)
                        , m_sfmPrint);

                    p_objGrp.DrawString(strSaveDate11
                      , m_fotItemNameFont
                      , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 240, p_intPosY, 80, 20)
                      , m_sfmPrint);
                    p_objGrp.DrawString(strSaveDate21
                        , m_fotItemNameFont
                        , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 160, p_intPosY, 80, 20)
                        , m_sfmPrint);
                    p_objGrp.DrawString(strSaveDate31
                        , m_fotItemNameFont
                        , Brushes.Black
                        , new RectangleF((int)enmRectangleInfo.RightX - 80, p_intPosY, 80, 20)
                        , m_sfmPrint);
                   
                    
                    m_blnHaveMoreLine = false;
                    // Ends at 1012. Once the context reports no more lines, m_mthPrintPageSub adds
                    // 30 and prints the signature lines from 1042.
                    p_intPosY = p_intPosY + 25;
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }      
           #endregion
        }
}
