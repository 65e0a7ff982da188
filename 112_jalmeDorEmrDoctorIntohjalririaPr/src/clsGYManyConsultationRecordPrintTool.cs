/*
 * Prints a multi-department consultation record through the infPrintRecord calls, with a fixed set
 * of nested section printers. Data arrives one of two ways: m_mthSetPrintInfo gathers the patient
 * header and m_mthInitPrintContent reads the record from the database, or
 * m_mthSetPrintContent(object) takes a prepared print package; m_blnIsFromDataSource records which
 * path ran. m_mthInitPrintTool must run before pages are drawn, because it creates the fonts and
 * the page setting the title uses. Each section printer draws from m_mthPrintNextLine, moves the y
 * position passed by reference and sets m_blnHaveMoreLine to say whether more remains.
 * m_mthEndPrint writes the first print time back only for records read from the database.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;

using jalmeDor.Emr.Doctor.Intohjalriria.Gui;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    public partial class clsGYManyConsultationRecordPrintTool : infPrintRecord
    {
        #region Fields 5-19
        /// <summary>
        /// 行距
        /// </summary>
        private const int m_intRecBaseX = 30;
        /// <summary>
        /// Created in m_mthInitPrintTool. Title printing reads its coordinates, so pages must not
        /// be drawn before that call.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        /// <summary>
        /// 数据访问层
        /// </summary>
        private clsDiseaseTrackDomain m_objRecordsDomain;
        /// <summary>
        /// 打印传入数据包
        /// </summary>
        /// <remarks>
        /// m_objPrintInfo在与数据库交互时只要InPatientID和OpenDate有用,其它都忽略
        /// </remarks>
        private clsPrintInfo_clsGYManyConsultationRecord m_objPrintInfo;
        /// <summary>
        /// 会诊记录的信息
        /// </summary>
        private clsGYManyConsultationRecord_VO m_objRecordContent;
        /// <summary>
        /// 前一次打印时间
        /// </summary>
        private DateTime dtmFirstPrintTime;

        /// <summary>
        /// True when the record was read by m_mthInitPrintContent. In that mode m_objGetPrintInfo
        /// re-reads it and m_mthEndPrint may store the first print date.
        /// m_mthSetPrintContent(object) clears it, which turns off both.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Cleared by both content setters and set again in m_objGetPrintInfo just before it
        /// re-initialises.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// 注册ID
        /// </summary>
        private string m_strRegisterID = string.Empty;

        /// <summary>
        /// When not null this must be a clsEmrInBedPatient_VO, because m_mthSetPrintInfo casts it
        /// to read the bed code, sex, age, inpatient ID and admission date.
        /// </summary>
        private clsEmrPatient_VO m_objPatient;

        /// <summary>
        /// 打印行上下文
        /// </summary>
        private clsPrintContext m_objPrintLineContext = new clsPrintContext();

        /// 打印内容标题字体
        private Font m_fotTitleFont;
        /// 打印内容页眉字体
        private Font m_fotHeaderFont;
        /// 打印史料抬头字体
        private Font m_fotHjalririaFont;
        /// 打印内容表体字体
        private Font m_fotChildFont;
        /// 打印内容小字体
        private Font m_fotSmallFont;
        /// 打印内容字体
        public static Font m_fotItemHead;
        /// 网格线的画笔
        private Pen m_GridPen;
        /// 画阴影色刷的
        private SolidBrush m_slbBrush;

        /// <summary>
        /// Page item keys. They are cast to int and matched against the switch in
        /// m_getCoordinatePoint.
        /// </summary>
        private enum enmItemDefination
        {
            InPatientID_Title,
            InPatientID,
            Name_Title,
            Name,
            Sex_Title,
            Sex,
            Age_Title,
            Age,
            Dept_Name_Title,
            Dept_Name,
            BedNo_Title,
            BedNo,
            InPatientDate_Title,
            InPatientDate,
            Page_HjalririaName,
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            NativePlace_Name_Title,
            NativePlace_Name,
            Print_Date_Title,
            Print_Date,
            Job_Title,
            Job,
            RecordDate,
            RecordTime,
            RecordContent,
            Married_Title,
            Married,
            RecordSign1,
            RecordSign2
        }

        public enum enmRectangleInfo
        {
            TopY = 150,

            LeftX = 40,

            RightX = 792,

            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1110
        }
    #endregion

        #region Constructors 25-34

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsGYManyConsultationRecordPrintTool()
        {
        }
        #endregion

        
        #region Methods 83-171

        /// <summary>
        /// 设置打印信息
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // This path puts the tool in database mode. A later m_mthSetPrintContent(object)
            // switches it off again.
            m_blnIsFromDataSource = true;
            m_objPatient = p_objPatient;
            // A new package is made on each call, so header values from an earlier patient do not
            // carry over.
            m_objPrintInfo = new clsPrintInfo_clsGYManyConsultationRecord();
            if (m_objPatient != null)
            {
                //床号，科室，病区时间段参数化
                string strBedName, strDeptName, strAreaName;
                clsMessageDomain objDomain = new clsMessageDomain();
                // Looks up bed, department and area for this registration as of the open date,
                // returned through the out parameters.
                objDomain.m_lngGetmessagebyid(m_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate, out strBedName, out strDeptName, out strAreaName);

                // The looked-up values are used only when all three are non-empty. If only the
                // area comes back empty, all three fall back to the patient object, and the bed
                // and department found are dropped.
                if (strBedName != "" && strDeptName != "" && strAreaName != "")
                {
                    // 床号
                    m_objPrintInfo.m_strBedName = strBedName;
                    m_objPrintInfo.m_strDeptName = strDeptName;
                    m_objPrintInfo.m_strAreaName = strAreaName;
                }
                else
                {
                    m_objPrintInfo.m_strBedName = ((clsEmrInBedPatient_VO)m_objPatient).m_strCODE_CHR;
                    m_objPrintInfo.m_strDeptName = m_objPatient.m_strDeptName;
                    m_objPrintInfo.m_strAreaName = m_objPatient.m_strAreaName;
                }
            }
            else
            {
                // 床号
                m_objPrintInfo.m_strBedName = "";
                m_objPrintInfo.m_strDeptName = "";
                m_objPrintInfo.m_strAreaName = "";
            }
            // With no patient this is empty. m_mthInitPrintContent then skips the database read
            // and m_mthEndPrint skips the first-print write.
            m_objPrintInfo.m_strInPatentID = m_objPatient != null ? ((clsEmrInBedPatient_VO)m_objPatient).m_strHISInPatientID : "";
            //姓名
            m_objPrintInfo.m_strPatientName = m_objPatient != null ? m_objPatient.m_strLASTNAME_VCHR : "";
            // 性别
            m_objPrintInfo.m_strSex = m_objPatient != null ? ((clsEmrInBedPatient_VO)m_objPatient).m_strSEX_CHR : "";
            // 年龄
            m_objPrintInfo.m_strAge = m_objPatient != null ? ((clsEmrInBedPatient_VO)m_objPatient).m_strAGELONG_CHR : "";
            // 入院日期
            m_objPrintInfo.m_dtmInPatientDate = m_objPatient != null ? ((clsEmrInBedPatient_VO)m_objPatient).m_dtmHISInDate : DateTime.MinValue;
            //View的
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            //住院号
            m_objPrintInfo.m_strHISInPatientID = m_objPatient != null ? ((clsEmrInBedPatient_VO)m_objPatient).m_strHISInPatientID: "";

            // Together with the open date, the registration ID is the key for both the record read
            // and the first-print update.
            m_strRegisterID = m_objPatient == null ? "" : m_objPatient.m_strREGISTERID_CHR;

            //增加打印水印信息 打印水印标记（在参数管理中配置3012）
            m_mthGetPrintMarkConfig();
        }

        /// <summary>
        /// 打印水印标记
        /// </summary>
        void m_mthGetPrintMarkConfig()
        {
            // The setting is read for the current hjalriria. Only the exact value "0" turns the
            // watermark off. m_blnIsPrintMark is static, so the result applies to every instance.
            string strPrintMarkConfig = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strPrintMarkConfig == "0")
            {
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }
        /// <summary>
        /// 初始化打印的内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            m_blnWantInit = false;

            // Without a package from m_mthSetPrintInfo the user is shown a message and nothing is
            // rebuilt; the previous record and line context stay in place.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // Filled by the read through its ref parameter and then cast to the consultation
            // record type.
            clsTrackRecordContent objMRecordsDomain = new clsTrackRecordContent();
            // 病程数据
            if (m_objPrintInfo.m_strInPatentID == "" ||
                m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                // With no inpatient ID or no open date nothing is read. A null record makes every
                // section printer end on its first call, so no section lines are drawn.
                m_objRecordContent = null;
            }
            else
            {
                // Kept in a field because m_mthEndPrint uses the same domain object to store the
                // first print date.
                m_objRecordsDomain = new clsDiseaseTrackDomain(enmDiseaseTrackType.GYManyConsultationRecord);
                // The open date is formatted to the second. m_mthEndPrint formats it the same way,
                // so the read and the update address the same record.
                long lngRes = m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref objMRecordsDomain);

                // On a failed read the content is cleared, so the rebuilt context prints no
                // record. The content read must be a clsGYManyConsultationRecord_VO, otherwise
                // this cast throws.
                m_objRecordContent = lngRes <= 0 ? null : (clsGYManyConsultationRecord_VO)objMRecordsDomain;
            }

            // The package carries the record, so callers of m_objGetPrintInfo and the section
            // printers, which unpack the package, see the same content.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;
            // Recomputes dtmFirstPrintTime from the record just read; m_mthEndPrint writes that
            // value.
            m_mthSetPrintValue();
            // The context receives the package's m_dtmFirstPrintDate. dtmFirstPrintTime is kept
            // separately for m_mthEndPrint.
            m_mthSetPrintContent(m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
            // Content read here counts as coming from the database even when an earlier
            // m_mthSetPrintContent(object) cleared the flag, so m_mthEndPrint stores its first
            // print date.
            m_blnIsFromDataSource = true;
        }
        /// <summary>
        /// Picks the time m_mthEndPrint will store: the record's saved first print date if it has
        /// one, otherwise the current time. For a never-printed record (date still
        /// DateTime.MinValue), or no record at all, it is the time of this call, so each reload
        /// moves it forward.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            dtmFirstPrintTime = DateTime.Now;

            if (m_objRecordContent != null && m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
            {
                dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
            }
        }

        /// <summary>
        /// 设置打印信息
        /// </summary>
        /// <param name="objPrintContent"></param>
        /// <returns></returns>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            // Only the runtime type's simple name is compared, so a derived type is rejected. A
            // null argument throws at GetType before any message is shown.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_clsGYManyConsultationRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }

            // Leaves database mode: m_objGetPrintInfo will return this package unchanged and
            // m_mthEndPrint will write nothing.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_clsGYManyConsultationRecord)p_objPrintContent;
            // The record comes from the package and may be null, in which case the section
            // printers draw nothing.
            m_objRecordContent = m_objPrintInfo.m_objRecordContent;
            m_mthSetPrintValue();

            // Builds a new line context from the package's record and first print date, replacing
            // any earlier one.
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }
        private void m_mthPrintMainRectangle(PrintPageEventArgs e)
        {
        }


        /// <summary>
        /// 获取打印内容
        /// </summary>
        /// <returns>病程打印信息类或者null</returns>
        public object m_objGetPrintInfo()
        {
            // The record is re-read only in database mode. In package mode the stored package is
            // returned as it is, which is null if no content was ever set.
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox(
                        "当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // Every call in database mode re-runs m_mthInitPrintContent. That re-queries the
                // record and replaces the line context, and the page printer relies on this after
                // its last page.
                m_blnWantInit = true;
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            return m_objPrintInfo;
        }

        /// <summary>
        /// 初始化打印设施
        /// </summary>
        /// <param name="p_objArg">可用于传入页面设置类实例</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Fonts are created again on each call. m_fotItemHead is static, so every instance
            // shares the font from the most recent call.
            m_fotTitleFont = new Font("宋体", 18, FontStyle.Bold);
            m_fotHeaderFont = new Font("宋体", 12, FontStyle.Bold);
            m_fotItemHead = new Font("宋体", 12, FontStyle.Bold);
            m_fotSmallFont = new Font("宋体", 12, FontStyle.Regular);

            m_fotHjalririaFont = new Font("宋体", 14, FontStyle.Bold);
            // m_fotChildFont (18 bold) draws the title; m_fotHjalririaFont (14 bold) measures the
            // name the title is centred against.
            m_fotChildFont = new Font("宋体", 18, FontStyle.Bold);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// 清除打印设施
        /// </summary>
        /// <param name="p_objArg">可用于传入页面设置类实例</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Calling this before m_mthInitPrintTool throws, because the fonts are still null.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            // Resets the y position so the next job begins at the first-page top of 205.
            m_intYPos = 205;
        }

        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg">打印消息包</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs; anything else throws InvalidCastException.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印一页
        /// </summary>
        /// <param name="p_objPrintArg">打印消息包</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Must be the current page's PrintPageEventArgs; all drawing goes through its
            // Graphics.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印结束
        /// </summary>
        /// <param name="p_objPrintArg">打印消息包</param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Nothing is stored for a record that came from a package, for a package without an
            // inpatient ID, or when no record was loaded.
            if (!m_blnIsFromDataSource ||
                m_objPrintInfo.m_strInPatentID == "" ||
                m_objPrintInfo.m_objRecordContent == null)
            {
                return;
            }

            // The date is written only when the job was not cancelled and the record has no first
            // print date yet. In database mode the reload after the last page set
            // dtmFirstPrintTime, so a never-printed record receives the time that reload ran.
            if (!(p_objPrintArg as PrintEventArgs).Cancel && m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
            {
                // Uses the same key as the read: the registration ID plus the open date formatted
                // to the second.
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
            }

            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 开始打印的函数
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {

        }

        /// <summary>
        /// 打印结束的函数
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        
        public static string sign4 = "";
        /// <summary>
        /// 打印水印信息的标记
        /// </summary>
        public static bool m_blnIsPrintMark = true;
        /// <summary>
        /// Shared by all instances. It is set to 0 at the start of each page and raised by the
        /// section printers when a block ends past the page limit or a rich-text line is printed.
        /// </summary>
        public static int count = 0;

        //打印页面格式类
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// 获取打印页面中设置项目的位置
            /// </summary>
            /// <param name="p_intItemName"></param>
            /// <returns></returns>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                //相对修正
                Font ItemTitle = new Font("宋体", 14, FontStyle.Bold);
                Font ItemHead = new Font("宋体", 18, FontStyle.Bold);

                // Items whose case subtracts fltRelativeShift sit 10 units left of the listed x.
                // For example, Page_HjalririaName resolves to (310, 70).
                float fltRelativeShift = 10;
                // Department, bed, native place, job and inpatient-ID items use their listed x
                // without the shift; for example, Dept_Name resolves to (210, 170) and Name to
                // (140, 285).
                switch (p_intItemName)
                {
                    //抬头信息
                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF(320 - fltRelativeShift, 70);
                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(320 - fltRelativeShift, 100);
                    //病人基本信息
                    case (int)enmItemDefination.Name_Title:
                        return new PointF(60 - fltRelativeShift, 285);
                    case (int)enmItemDefination.Name:
                        return new PointF(150 - fltRelativeShift, 285);
                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(235 - fltRelativeShift, 285);
                    case (int)enmItemDefination.Sex:
                        return new PointF(280 - fltRelativeShift, 285);
                    case (int)enmItemDefination.Age_Title:
                        return new PointF(320 - fltRelativeShift, 285);
                    case (int)enmItemDefination.Age:
                        return new PointF(365 - fltRelativeShift, 285);
                    case (int)enmItemDefination.Dept_Name_Title:
                        return new PointF(170, 170);
                    case (int)enmItemDefination.Dept_Name:
                        return new PointF(210, 170);
                    case (int)enmItemDefination.NativePlace_Name_Title:
                        return new PointF(410, 200);
                    case (int)enmItemDefination.NativePlace_Name:
                        return new PointF(460, 200);
                    case (int)enmItemDefination.BedNo_Title:
                        return new PointF(420, 170);
                    case (int)enmItemDefination.BedNo:
                        return new PointF(465, 170);
                    case (int)enmItemDefination.Job_Title:
                        return new PointF(520, 200);
                    case (int)enmItemDefination.Job:
                        return new PointF(570, 200);
                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(520, 285);
                    case (int)enmItemDefination.InPatientID:
                        return new PointF(580, 285);
                    case (int)enmItemDefination.InPatientDate_Title:
                        return new PointF(320 - fltRelativeShift, 220);
                    case (int)enmItemDefination.InPatientDate:
                        return new PointF(450 - fltRelativeShift, 220);
                    case (int)enmItemDefination.Married_Title:
                        return new PointF(690 - fltRelativeShift, 200);
                    case (int)enmItemDefination.Married:
                        return new PointF(745 - fltRelativeShift, 200);
                    default:
                        break;
                }
                // Any key without a case, such as Page_Title, Page_Num or the record fields, lands
                // at (400, 400).
                return new PointF(400, 400);
            }
        }
        #endregion

        /// <summary>
        /// Draws the consultation details block in one call: date and place, host, participants,
        /// the patient line, the two admission diagnoses and the requesting doctor's statement,
        /// moving p_intPosY down after each.
        /// </summary>
        private class clsPrint1 : clsGYManyConsultationRecordPrintTool.clsPrintCaseInfo
        {
            /// <summary>
            /// 打印文本时的换行
            /// </summary>
            /// <param name="fotNormal"></param>
            /// <param name="fotSmall"></param>
            /// <param name="iLimitLenth"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="x1"></param>
            /// <param name="y1"></param>
            /// <param name="xOff"></param>
            /// <param name="yOff"></param>
            /// <param name="strContent"></param>
            /// <param name="g"></param>
            void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
            {
                // Both boxes are x1 - x wide and left-aligned. Callers pass y1 equal to y, so the
                // boxes have zero height and only the width limits each line. rectFitem starts 1
                // below y and rectFitem1 starts yOff below y.
                RectangleF rectFitem = new RectangleF(x, y + 1, x1 - x, y1 - y);
                RectangleF rectFitem1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
                StringFormat strFormatRect = new StringFormat();
                strFormatRect.Alignment = StringAlignment.Near;
                strFormatRect.FormatFlags = StringFormatFlags.LineLimit;

                //半角变全角
                System.Text.Encoding gb = System.Text.Encoding.GetEncoding("gb2312");
                int i = 0;

                foreach (char c in strContent.ToCharArray())
                {
                    if (gb.GetByteCount(c.ToString()) == 2)
                    {
                        i++;
                    }
                }

                string strContent1 = strContent.PadRight(strContent.Length - i);

                // The font and box depend on the length compared with iLimitLenth. With a limit of
                // 6: 8 or more characters use fotSmall in rectFitem (y + 1); exactly 7 use
                // fotSmall in rectFitem1 (y + yOff); 6 or fewer use fotNormal in rectFitem1.
                // Callers here pass the same font twice, so only the offset changes. The prefix
                // "入院诊断：1." alone is 7 characters, so an empty first diagnosis is drawn 15 lower
                // than a filled one.
                if (strContent.Length > iLimitLenth)
                {
                    if (strContent.Length > iLimitLenth + 1)
                    {
                        g.DrawString(strContent1, fotSmall, Brushes.Black, rectFitem, strFormatRect);
                    }
                    else
                    {
                        g.DrawString(strContent1, fotSmall, Brushes.Black, rectFitem1, strFormatRect);
                    }
                }
                else
                {
                    g.DrawString(strContent1, fotNormal, Brushes.Black, rectFitem1, strFormatRect);
                }
            }

            /// <summary>
            /// 打印文本时的换行
            /// </summary>
            /// <param name="fotNormal"></param>
            /// <param name="fotSmall"></param>
            /// <param name="iLimitLenth"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="x1"></param>
            /// <param name="y1"></param>
            /// <param name="xOff"></param>
            /// <param name="yOff"></param>
            /// <param name="strContent"></param>
            /// <param name="g"></param>
            void m_mthDrawMultiString1(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
            {
                RectangleF rectFitem = new RectangleF(x, y + 1, x1 - x, y1 - y);
                RectangleF rectFitem1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
                StringFormat strFormatRect = new StringFormat();
                strFormatRect.Alignment = StringAlignment.Near;
                strFormatRect.FormatFlags = StringFormatFlags.LineLimit;

                if (strContent.Length > iLimitLenth)
                {
                    if (strContent.Length > iLimitLenth + 1)
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem, strFormatRect);
                    }
                    else
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem1, strFormatRect);
                    }
                }
                else
                {
                    g.DrawString(strContent, fotNormal, Brushes.Black, rectFitem1, strFormatRect);
                }
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no record the section ends at once; each section printer opens with this
                // guard.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Each call first moves up 10 from the y it receives.
                p_intPosY = p_intPosY - 10;
                //入院诊断1
                string strDiagnosis1 = string.IsNullOrEmpty(m_objContent.m_strCONTENT1_RIGHT) ? "" : m_objContent.m_strCONTENT1_RIGHT;
                //入院诊断2
                string strDiagnosis2 = string.IsNullOrEmpty(m_objContent.m_strCONTENT2_RIGHT) ? "" : m_objContent.m_strCONTENT2_RIGHT;
                //经治医师发言
                string strIllness = string.IsNullOrEmpty(m_objContent.m_strCONTENT3_RIGHT) ? "" : m_objContent.m_strCONTENT3_RIGHT;
                //会诊地点
                string m_strAddress = string.IsNullOrEmpty(m_objContent.m_strAddress_VCHR) ? "" : m_objContent.m_strAddress_VCHR;
                // The block is drawn only while m_blnIsFirstPrint is set; m_mthReset sets it again
                // for the next job.
                if (m_blnIsFirstPrint)
                {
                    //参加会诊人
                    clsEmrSigns_VO[] objSignerArr = null;
                    string m_signR = string.Empty;
                    string strC = string.Empty;
                    string m_Sign = string.Empty;
                    objSignerArr = m_objContent.objSignerArr;
                    // Signers are grouped by the list they came from. "lsvAttend" adds name and
                    // rank to the participants, "lsvCompere" adds name and rank to the host, and
                    // "lsvSign" adds the name alone. Other list names are ignored, and a null
                    // array leaves all three empty.
                    if (objSignerArr != null)
                    {
                        int intAttendCount = 0;
                        for (int i = 0; i < objSignerArr.Length; i++)
                        {
                            if (objSignerArr[i].controlName == "lsvAttend")
                            {
                                m_signR = m_signR + objSignerArr[i].objEmployee.m_strLASTNAME_VCHR + " " + objSignerArr[i].objEmployee.m_strTECHNICALRANK_CHR;
                                m_signR = m_signR + " ";
                                intAttendCount++;
                                // After the fifth participant a single " |" marker is appended.
                                // The later split puts the first five on the participants line and
                                // every further participant on one extra ruled line. With exactly
                                // five, the second piece is empty and no extra line is drawn.
                                if (intAttendCount == 5)
                                {
                                    m_signR += " |";
                                }
                            }
                            else if (objSignerArr[i].controlName == "lsvCompere")
                            {
                                strC = strC + objSignerArr[i].objEmployee.m_strLASTNAME_VCHR + " " + objSignerArr[i].objEmployee.m_strTECHNICALRANK_CHR;
                                strC = strC + " ";
                            }
                            else if (objSignerArr[i].controlName == "lsvSign")
                            {
                                m_Sign += objSignerArr[i].objEmployee.m_strLASTNAME_VCHR;
                                m_Sign += " ";
                            }
                        }
                    }
                    // The date shown is the record's creation date, not the open date that keys
                    // it.
                    p_objGrp.DrawString("会诊日期：   " + m_objContent.m_dtmCreateDate.ToString("yyyy年MM月dd日"), m_fotValueFont, Brushes.Black, m_intRecBaseX, p_intPosY);
                    p_objGrp.DrawString("会诊地点：", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                    // Each rule is drawn 15 below its text row, here from x 540 to 752 under the
                    // place.
                    p_objGrp.DrawLine(m_GridPen, 540, p_intPosY + 15, 752, p_intPosY + 15);
                    p_objGrp.DrawString(m_strAddress, m_fotValueFont, Brushes.Black, m_intRecBaseX + 490, p_intPosY);

                    // Qualified, so this step is the outer constant 30, not the inherited field 50
                    // that serves as the left x.
                    p_intPosY = p_intPosY + clsGYManyConsultationRecordPrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("主持人：", m_fotValueFont, Brushes.Black, m_intRecBaseX, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, 120, p_intPosY + 15, 752, p_intPosY + 15);
                    p_objGrp.DrawString(strC, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);
                    p_intPosY = p_intPosY + clsGYManyConsultationRecordPrintTool.m_intRecBaseX;
                    string[] m_strStringq = m_signR.Split('|');
                    p_objGrp.DrawString("参加者：", m_fotValueFont, Brushes.Black, m_intRecBaseX, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, 120, p_intPosY + 15, 752, p_intPosY + 15);
                    p_objGrp.DrawString(m_strStringq[0].ToString(), m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);
                    for (int i = 1; i < m_strStringq.Length; i++)
                    {
                        if (m_strStringq[i].ToString() != "")
                        {
                            p_intPosY = p_intPosY + clsGYManyConsultationRecordPrintTool.m_intRecBaseX;
                            p_objGrp.DrawLine(m_GridPen, 120, p_intPosY + 15, 752, p_intPosY + 15);
                            p_objGrp.DrawString(m_strStringq[i].ToString(), m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);
                        }
                    }

                    p_intPosY = p_intPosY + clsGYManyConsultationRecordPrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("患者姓名：    ", new Font("宋体", 12), Brushes.Black, m_intRecBaseX, p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strPatientName, new Font("宋体", 12), Brushes.Black, 140, p_intPosY);
                    p_objGrp.DrawString("性别：     ", new Font("宋体", 12), Brushes.Black, 235, p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strSex, new Font("宋体", 12), Brushes.Black, 280, p_intPosY);
                    p_objGrp.DrawString("年龄：     ", new Font("宋体",12), Brushes.Black, 320, p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strAge, new Font("宋体", 12), Brushes.Black, 365, p_intPosY);
                    p_objGrp.DrawString("住院号：     ", new Font("宋体", 12), Brushes.Black, 520, p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strInPatentID, new Font("宋体", 12), Brushes.Black, 580, p_intPosY);

                    p_intPosY = p_intPosY + clsGYManyConsultationRecordPrintTool.m_intRecBaseX;

                    //介绍病情
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 6, m_intRecBaseX, p_intPosY, 792, p_intPosY, 1, 15, "入院诊断：1." + strDiagnosis1, p_objGrp);
                    // The first diagnosis takes 10 plus 20 for each started block of 44
                    // characters, counting 8 extra for the prefix. A 50-character diagnosis gives
                    // ceil(58 / 44) = 2 blocks, so y moves down 50; an empty one moves it 30.
                    p_intPosY = p_intPosY + ((10+20 * (int)Math.Ceiling((strDiagnosis1.Length + 8) / 44.0)));

                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 6, m_intRecBaseX, p_intPosY, 792, p_intPosY, 1, 15, "          2." + strDiagnosis2, p_objGrp);
                    // The same sum without the extra 10, so an empty second diagnosis moves y down
                    // 20.
                    p_intPosY = p_intPosY + 20 * (int)Math.Ceiling((strDiagnosis2.Length + 8) / 44.0);


                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 6, m_intRecBaseX, p_intPosY, 792, p_intPosY, 1, 15, "申请科室经治医师发言（介绍病情及住院诊治经过、目前主要疑难问题）：" + strIllness, p_objGrp);
                    // The statement counts 32 extra characters for its long prefix and adds 20
                    // more. 100 characters give ceil(132 / 44) = 3 blocks, so y moves 20 + 60 =
                    // 80.
                    p_intPosY = p_intPosY + (20+ 20 * (int)Math.Ceiling((strIllness.Length+32) / 44.0));

                    // The section is finished unless its end plus 20 passes 1110. In that case it
                    // reports more lines and count goes up.
                    m_blnHaveMoreLine = false;
                    if (p_intPosY + 20 > 1110)
                    {
                        m_blnHaveMoreLine = true;
                        count++;
                    }
                }
            }
            /// <summary>
            /// Restores the first-call state and restarts the rich-text context so the next job
            /// draws the block again.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            private bool m_blnIsFirstPrint = true;
            private Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12, FontStyle.Regular);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            private clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();
            private Font m_fotRight = new Font("仿宋_GB2312", 18, FontStyle.Bold);

        }

        /// <summary>
        /// Prints the consultant remarks as rich text, one line per call, after a heading drawn on
        /// the first call. Because each call draws a single line, the page loop can break between
        /// lines of this section.
        /// </summary>
        private class clsPrint2 : clsGYManyConsultationRecordPrintTool.clsPrintCaseInfo
        {
            /// <summary>
            /// 打印文本时的换行
            /// </summary>
            /// <param name="fotNormal"></param>
            /// <param name="fotSmall"></param>
            /// <param name="iLimitLenth"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="x1"></param>
            /// <param name="y1"></param>
            /// <param name="xOff"></param>
            /// <param name="yOff"></param>
            /// <param name="strContent"></param>
            /// <param name="g"></param>
            void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
            {
                RectangleF rectFitem = new RectangleF(x, y + 1, x1 - x, y1 - y);
                RectangleF rectFitem1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
                StringFormat strFormatRect = new StringFormat();
                strFormatRect.Alignment = StringAlignment.Near;
                strFormatRect.FormatFlags = StringFormatFlags.LineLimit;

                if (strContent.Length > iLimitLenth)
                {
                    if (strContent.Length > iLimitLenth + 1)
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem, strFormatRect);
                    }
                    else
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem1, strFormatRect);
                    }
                }
                else
                {
                    g.DrawString(strContent, fotNormal, Brushes.Black, rectFitem1, strFormatRect);
                }
            }
            /// <summary>
            /// 打印文本时的换行
            /// </summary>
            /// <param name="fotNormal"></param>
            /// <param name="fotSmall"></param>
            /// <param name="iLimitLenth"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="x1"></param>
            /// <param name="y1"></param>
            /// <param name="xOff"></param>
            /// <param name="yOff"></param>
            /// <param name="strContent"></param>
            /// <param name="g"></param>
            void m_mthDrawMultiString1(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
            {
                RectangleF rectFitem = new RectangleF(x, y + 1, x1 - x, y1 - y);
                RectangleF rectFitem1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
                StringFormat strFormatRect = new StringFormat();
                strFormatRect.Alignment = StringAlignment.Near;
                strFormatRect.FormatFlags = StringFormatFlags.LineLimit;

                if (strContent.Length > iLimitLenth)
                {
                    if (strContent.Length > iLimitLenth + 1)
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem, strFormatRect);
                    }
                    else
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem1, strFormatRect);
                    }
                }
                else
                {
                    g.DrawString(strContent, fotNormal, Brushes.Black, rectFitem1, strFormatRect);
                }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // The 10 taken off here and the 30 added after each line give a net step of 20: a
                // later call that receives 550 draws at 540 and returns 570.
                p_intPosY = p_intPosY - 10;
                // This plain text is only tested for emptiness; drawing uses the record's
                // CONTENT4_RIGHT text with its XML.
                string m_strFouth = ctlRichTextBox.s_strGetRightText(m_objContent.m_strCONTENT4_VCHR, m_objContent.m_strCONTENT4_XML);
                if (m_blnIsFirstPrint)
                {
                    
                    p_objGrp.DrawString("会诊医师发言记录：（会诊者对诊疗的分析意见和下一步处理的意见）", m_fotValueFont, Brushes.Black, m_intRecBaseX, p_intPosY);
                    p_intPosY = p_intPosY + clsGYManyConsultationRecordPrintTool.m_intRecBaseX;

                    if (m_objContent != null)
                    {
                        // An empty remark ends the section after the heading alone.
                        if (string.IsNullOrEmpty(m_strFouth))
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    // Loaded once; later calls continue from where the rich-text context stopped.
                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strCONTENT4_RIGHT,
                        m_objContent == null ? "<root />" : m_objContent.m_strCONTENT4_XML);
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Each line is 722 wide and starts at x 60 (the base field 50 plus 10).
                    m_objPrintContext.m_mthPrintLine(722, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + clsGYManyConsultationRecordPrintTool.m_intRecBaseX;
                    count++;
                }
                // More lines are reported exactly while the rich-text context has one left, so
                // this section can continue onto a new page.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }


            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            private bool m_blnIsFirstPrint = true;
            private Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12, FontStyle.Regular);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            private clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();
            private Font m_fotRight = new Font("仿宋_GB2312", 18, FontStyle.Bold);

        }

        /// <summary>
        /// Draws the host's summary, after its label, as one block.
        /// </summary>
        private class clsPrint5 : clsGYManyConsultationRecordPrintTool.clsPrintCaseInfo
        {
            /// <summary>
            /// 打印文本时的换行
            /// </summary>
            /// <param name="fotNormal"></param>
            /// <param name="fotSmall"></param>
            /// <param name="iLimitLenth"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="x1"></param>
            /// <param name="y1"></param>
            /// <param name="xOff"></param>
            /// <param name="yOff"></param>
            /// <param name="strContent"></param>
            /// <param name="g"></param>
            void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
            {
                RectangleF rectFitem = new RectangleF(x, y + 1, x1 - x, y1 - y);
                RectangleF rectFitem1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
                StringFormat strFormatRect = new StringFormat();
                strFormatRect.Alignment = StringAlignment.Near;
                strFormatRect.FormatFlags = StringFormatFlags.LineLimit;

                if (strContent.Length > iLimitLenth)
                {
                    if (strContent.Length > iLimitLenth + 1)
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem, strFormatRect);
                    }
                    else
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem1, strFormatRect);
                    }
                }
                else
                {
                    g.DrawString(strContent, fotNormal, Brushes.Black, rectFitem1, strFormatRect);
                }
            }
            /// <summary>
            /// 打印文本时的换行
            /// </summary>
            /// <param name="fotNormal"></param>
            /// <param name="fotSmall"></param>
            /// <param name="iLimitLenth"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="x1"></param>
            /// <param name="y1"></param>
            /// <param name="xOff"></param>
            /// <param name="yOff"></param>
            /// <param name="strContent"></param>
            /// <param name="g"></param>
            void m_mthDrawMultiString1(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
            {
                RectangleF rectFitem = new RectangleF(x, y + 1, x1 - x, y1 - y);
                RectangleF rectFitem1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
                StringFormat strFormatRect = new StringFormat();
                strFormatRect.Alignment = StringAlignment.Near;
                strFormatRect.FormatFlags = StringFormatFlags.LineLimit;

                if (strContent.Length > iLimitLenth)
                {
                    if (strContent.Length > iLimitLenth + 1)
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem, strFormatRect);
                    }
                    else
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem1, strFormatRect);
                    }
                }
                else
                {
                    g.DrawString(strContent, fotNormal, Brushes.Black, rectFitem1, strFormatRect);
                }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                p_intPosY = p_intPosY - 10;
                string str = string.IsNullOrEmpty(m_objContent.m_strCONTENT7_RIGHT) ? "" : m_objContent.m_strCONTENT7_RIGHT;
                if (m_blnIsFirstPrint)
                {
                    
                    // Together with the 10 taken off above, the net shift before drawing is 5 up.
                    p_intPosY = p_intPosY + 5;

                    // The block is drawn only if its estimate, 30 plus 20 per started 44
                    // characters of the text alone, ends above 1110. At y 1000 a 100-character
                    // summary estimates 1000 + 30 + 60 = 1090 and is drawn; at y 1030 it estimates
                    // 1120 and nothing is drawn on this call.
                    if (clsGYManyConsultationRecordPrintTool.m_intRecBaseX + 20 * (int)Math.Ceiling(str.Length / 44.0) + p_intPosY < 1110)
                    {
                        m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 6, m_intRecBaseX, p_intPosY, 792, p_intPosY, 1, 15, "主持人的总结意见：" + str, p_objGrp);
                    }
                    // The advance also counts the 9-character label. A 36-character summary tests
                    // as one block above but advances 30 + 20 × ceil(45 / 44) = 70.
                    p_intPosY = p_intPosY + (clsGYManyConsultationRecordPrintTool.m_intRecBaseX + 20 * (int)Math.Ceiling((str.Length + 9) / 44.0));

                    m_blnHaveMoreLine = false;
                    // y moves even when nothing was drawn. If it has passed 1100 the section
                    // reports more, and since m_blnIsFirstPrint is still set, a later call tries
                    // the block again from the new position.
                    if (p_intPosY + 10 > 1110)
                    {
                        m_blnHaveMoreLine = true;
                        count++;
                    }
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            private bool m_blnIsFirstPrint = true;
            private Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12, FontStyle.Regular);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            private clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();
            private Font m_fotRight = new Font("仿宋_GB2312", 18, FontStyle.Bold);

        }

        /// <summary>
        /// Draws the recorder signature line: the ruled label, the "lsvSign" names over it, and the
        /// record's open date to the second on the right.
        /// </summary>
        private class clsPrint6 : clsGYManyConsultationRecordPrintTool.clsPrintCaseInfo
        {
            /// <summary>
            /// 打印文本时的换行
            /// </summary>
            /// <param name="fotNormal"></param>
            /// <param name="fotSmall"></param>
            /// <param name="iLimitLenth"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="x1"></param>
            /// <param name="y1"></param>
            /// <param name="xOff"></param>
            /// <param name="yOff"></param>
            /// <param name="strContent"></param>
            /// <param name="g"></param>
            void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
            {
                RectangleF rectFitem = new RectangleF(x, y + 1, x1 - x, y1 - y);
                RectangleF rectFitem1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
                StringFormat strFormatRect = new StringFormat();
                strFormatRect.Alignment = StringAlignment.Near;
                strFormatRect.FormatFlags = StringFormatFlags.LineLimit;

                if (strContent.Length > iLimitLenth)
                {
                    if (strContent.Length > iLimitLenth + 1)
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem, strFormatRect);
                    }
                    else
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem1, strFormatRect);
                    }
                }
                else
                {
                    g.DrawString(strContent, fotNormal, Brushes.Black, rectFitem1, strFormatRect);
                }
            }
            /// <summary>
            /// 打印文本时的换行
            /// </summary>
            /// <param name="fotNormal"></param>
            /// <param name="fotSmall"></param>
            /// <param name="iLimitLenth"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="x1"></param>
            /// <param name="y1"></param>
            /// <param name="xOff"></param>
            /// <param name="yOff"></param>
            /// <param name="strContent"></param>
            /// <param name="g"></param>
            void m_mthDrawMultiString1(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
            {
                RectangleF rectFitem = new RectangleF(x, y + 1, x1 - x, y1 - y);
                RectangleF rectFitem1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
                StringFormat strFormatRect = new StringFormat();
                strFormatRect.Alignment = StringAlignment.Near;
                strFormatRect.FormatFlags = StringFormatFlags.LineLimit;

                if (strContent.Length > iLimitLenth)
                {
                    if (strContent.Length > iLimitLenth + 1)
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem, strFormatRect);
                    }
                    else
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem1, strFormatRect);
                    }
                }
                else
                {
                    g.DrawString(strContent, fotNormal, Brushes.Black, rectFitem1, strFormatRect);
                }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                p_intPosY = p_intPosY - 10;
                if (m_blnIsFirstPrint)
                {
                    //参加会诊人
                    clsEmrSigns_VO[] objSignerArr = null;
                    string m_signR = string.Empty;
                    string strC = string.Empty;
                    string m_Sign = string.Empty;
                    objSignerArr = m_objContent.objSignerArr;
                    if (objSignerArr != null)
                    {
                        for (int i = 0; i < objSignerArr.Length; i++)
                        {
                            if (objSignerArr[i].controlName == "lsvAttend")
                            {
                                m_signR =m_signR+ objSignerArr[i].objEmployee.m_strLASTNAME_VCHR + @" " + objSignerArr[i].objEmployee.m_strTECHNICALRANK_CHR;
                                m_signR += " ";
                            }
                            else if (objSignerArr[i].controlName == "lsvCompere")
                            {
                                strC = strC + objSignerArr[i].objEmployee.m_strLASTNAME_VCHR + @" " + objSignerArr[i].objEmployee.m_strTECHNICALRANK_CHR;
                              strC += " ";
                            }
                            else if (objSignerArr[i].controlName == "lsvSign")
                            {
                                m_Sign += objSignerArr[i].objEmployee.m_strLASTNAME_VCHR;
                                m_Sign += " ";
                            }
                        }
                    }



                    // The names are drawn at x 150, over the underscores of the label that starts
                    // at x 50.
                    p_objGrp.DrawString("记录者签名：________________", m_fotValueFont, Brushes.Black, m_intRecBaseX, p_intPosY);
                    p_objGrp.DrawString(m_Sign, m_fotValueFont, Brushes.Black, m_intRecBaseX+100, p_intPosY);
                    p_objGrp.DrawString(m_objContent.m_dtmOpenDate.ToString("yyyy年MM月dd日 HH时mm分ss秒"), m_fotValueFont, Brushes.Black, m_intRecBaseX + 500, p_intPosY); 

                    // y is not moved after this single line. The section reports more only when y
                    // is already past 1100.
                    m_blnHaveMoreLine = false;
                    if (p_intPosY + 10 > 1110)
                    {
                        m_blnHaveMoreLine = true;
                        count++;
                    }
                }

            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            private bool m_blnIsFirstPrint = true;
            private Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12, FontStyle.Regular);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            private clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();
            private Font m_fotRight = new Font("仿宋_GB2312", 18, FontStyle.Bold);

        }

        private class clsNurseSign : clsGYManyConsultationRecordPrintTool.clsPrintCaseInfo
        {
            /// <summary>
            /// 打印文本时的换行
            /// </summary>
            /// <param name="fotNormal"></param>
            /// <param name="fotSmall"></param>
            /// <param name="iLimitLenth"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="x1"></param>
            /// <param name="y1"></param>
            /// <param name="xOff"></param>
            /// <param name="yOff"></param>
            /// <param name="strContent"></param>
            /// <param name="g"></param>
            void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
            {
                RectangleF rectFitem = new RectangleF(x, y + 1, x1 - x, y1 - y);
                RectangleF rectFitem1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
                StringFormat strFormatRect = new StringFormat();
                strFormatRect.Alignment = StringAlignment.Near;
                strFormatRect.FormatFlags = StringFormatFlags.LineLimit;

                if (strContent.Length > iLimitLenth)
                {
                    if (strContent.Length > iLimitLenth + 1)
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem, strFormatRect);
                    }
                    else
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectFitem1, strFormatRect);
                    }
                }
                else
                {
                    g.DrawString(strContent, fotNormal, Brushes.Black, rectFitem1, strFormatRect);
                }
            }


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                m_signVO = m_objContent.objSignerArr;
                string strSign1 = string.Empty;
                string strSign2 = string.Empty;
                string strSign3 = string.Empty;
                string strSign4 = string.Empty;
                
                if (m_signVO != null)
                    {
                        for (int i = 0; i < m_signVO.Length; i++)
                        {
                            if (m_signVO[i].controlName == "lsvSign1")
                            {
                                strSign1 +=m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                                strSign1 += " ";
                            }
                            else if (m_signVO[i].controlName == "lsvSign2")
                            {
                                strSign2 = strSign2 + m_signVO[i].objEmployee.m_strLASTNAME_VCHR ;
                                strSign2 += " ";
                            }
                            else if (m_signVO[i].controlName == "lsvSign3")
                            {
                                strSign3 += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                                strSign3 += " ";
                            }
                            else if (m_signVO[i].controlName == "lsvSign4")
                            {
                                strSign4 += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                                strSign4 += " ";
                            }
                        }
                    }
                    
                     // Moves y down 5; on the first call the section then ends.
                     p_intPosY = p_intPosY + 5;
                     if (m_blnIsFirstPrint)
                     {
                         m_blnHaveMoreLine = false;
                     }

            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            private bool m_blnIsFirstPrint = true;
            private Font m_fotSmallFont = new Font("宋体", 10.5F, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5F, FontStyle.Regular);
            private Pen m_GridPen = new Pen(Color.Black, 1);

            private clsEmrSigns_VO[] m_signVO;

        }

        /// <summary>
        /// Base of the section printers. It holds the record and the package unpacked from
        /// m_ObjPrintLineInfo.
        /// </summary>
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {
            /// <summary>
            /// Inside every section printer this hides the outer constant of the same name.
            /// Unqualified uses get 50, used as the left x, while the qualified
            /// clsGYManyConsultationRecordPrintTool.m_intRecBaseX still gives 30 for vertical
            /// steps.
            /// </summary>
            protected int m_intRecBaseX = 50;
            protected int m_intPatientInfoX = 70;
            protected clsGYManyConsultationRecord_VO m_objContent;
            protected clsPrintInfo_clsGYManyConsultationRecord m_objPrintInfo;

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    // Reading the property returns the more-lines flag, not the package that was
                    // set.
                    return m_blnHaveMoreLine;
                }
                set
                {
                    // A null value is ignored, and the previous record and package stay.
                    if (value == null)
                    {
                        return;
                    }
                    // Expects an object[] with the record at index 0 and the package at index 1.
                    // Other types throw InvalidCastException, while a null element just leaves
                    // that field null.
                    object[] objPrintPackage = (object[])value;
                    m_objContent = (clsGYManyConsultationRecord_VO)objPrintPackage[0];
                    m_objPrintInfo = (clsPrintInfo_clsGYManyConsultationRecord)objPrintPackage[1];
                }
            }
        }
    }
}
