/*
 * Prints a death case discussion record on a fixed paper form with System.Drawing.Printing. Each
 * page gets a patient header and a grid, followed by body sections: death time and reason,
 * diagnoses, discussion time and place, attendees, speech notes and the host's verdict, then
 * signatures and a page number. The record reaches the printer in one of two ways. Either
 * m_mthSetPrintInfo runs and a later m_objGetPrintInfo loads the record from the database, or
 * m_mthSetPrintContent(object) takes a ready clsPrintInfo_DeathCaseDiscussRecord. Both paths build
 * a clsPrintContext whose section objects share one object[] holding the record content and the
 * print info. A print job then calls m_mthInitPrintTool, m_mthBeginPrint, m_mthPrintPage once per
 * page and m_mthEndPrint, which may write the first print date back to the database.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;

using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// 死亡病例讨论记录单打印工具
    /// 功能：可以直接打印作为数据源的DeathDiscussRecord或
    /// DeathDiscussRecord打印的PageSetting预览打印
    /// 当从数据库加载的DeathDiscussRecord作为打印数据源时,需首先用m_mthSetPrintInfo进行初始化
    /// </summary>
    public class clsDeathDiscussPrintTool_solreto : infPrintRecord
    {
        #region 枚举――――用于描画打印面板
        /// <summary>
        /// Static, so it is shared by every instance and read directly by the nested section
        /// classes. m_mthGetPrintMarkConfig sets it on each m_mthSetPrintInfo call. When it is
        /// true, the death reason and diagnosis sections call m_mthSetContextWithCorrectBefore
        /// instead of m_mthSetContextWithAllCorrect.
        /// </summary>
        public static bool m_blnIsPrintMark = true;
        /// <summary>
        /// 打印场景
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// Members are cast to int and used as keys for
            /// clsPrintPageSettingForRecord.m_getCoordinatePoint. Members with no case there, such
            /// as Page_Title, Print_Date or RecordSign1, fall to the default point (400, 400).
            /// </summary>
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

        /// <summary>
        /// 打印场景
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// Only TopY, LeftX, RightX and BottomY are read in this code, and they mark the form
            /// frame: x from 40 to 792, y from 190 to 1025. The section classes hard-code y values
            /// between 225 and 410 inside this frame, so moving these corners means moving those
            /// numbers as well.
            /// </summary>
            TopY = 190,
            LeftX = 40,
            RightX = 792,
            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            /// <summary>
            /// BottomY also sets the page-break limits. clsSpeakRecord breaks when y + 80 exceeds
            /// it, clsVerdict breaks when y + 30 does, and the recorder name is drawn at BottomY -
            /// 30.
            /// </summary>
            BottomY = 1025
        }
        #endregion

        /// <summary>
        /// Besides being a margin, this is used as a vertical step of 30. The first section adds it
        /// to the start y, text sections advance by it per line, and the page loop adds it before
        /// the signatures. Nested section classes reach it only as
        /// clsDeathDiscussPrintTool_solreto.m_intRecBaseX, because their own inherited
        /// m_intRecBaseX field of 60 hides it.
        /// </summary>
        private const int m_intRecBaseX = 30;//边距偏移值

        #region Field
        /// <summary>
        /// 病历数据表的域
        /// </summary>
        private clsDiseaseTrackDomain m_objRecordsDomain;

        /// <summary>
        /// 死亡病例讨论记录单封装的打印信息实体
        /// </summary>
        private clsPrintInfo_DeathCaseDiscussRecord m_objPrintInfo;

        /// <summary>
        /// 死亡病例讨论记录的记录内容
        /// </summary>
        private clsDeadCaseDiscussRecord_VO m_objRecordContent;

        /// <summary>
        /// 病人基本信息表值对象
        /// </summary>
        private clsEmrPatient_VO m_objPatient;

        /// <summary>
        /// 死亡病例讨论记录首次打印的时间
        /// 规则：如果之前已经打印过,则取记录中的首次打印日期,否则为系统时间
        /// </summary>
        private DateTime dtmFirstPrintTime;

        /// <summary>
        /// 当从数据库读取数据源时标志
        /// </summary>
        private bool m_blnIsFromDataSource = true;

        /// <summary>
        /// 当打印开始时执行初始化标志
        /// </summary>
        private bool m_blnWantInit = true;

        /// <summary>
        /// Holds the value passed to m_mthSetOutDateValue and stays DateTime.MinValue until then.
        /// </summary>
        private DateTime m_dtmOutDate = DateTime.MinValue;
        /// <summary>
        /// Filled from the patient's register ID in m_mthSetPrintInfo. Together with the open date,
        /// formatted as yyyy-MM-dd HH:mm:ss, it is the key both for loading the record and for
        /// updating its first print date.
        /// </summary>
        private string m_strRegisterID = string.Empty;

        /// <summary>
        /// Built by the private m_mthSetPrintContent overload. It must exist before m_mthPrintPage
        /// is called, because m_mthPrintPageSub uses it directly. So either m_objGetPrintInfo
        /// (through m_mthInitPrintContent) or m_mthSetPrintContent(object) has to run first.
        /// </summary>
        private clsPrintContext m_objPrintLineContext;
        /// <summary>
        /// 打印标题的字体
        /// </summary>
        private Font m_fotTitleFont;

        /// <summary>
        /// 打印文书头其他标题的字体
        /// </summary>
        private Font m_fotHeaderFont;

        /// <summary>
        /// 打印医院名称的字体
        /// </summary>
        private Font m_fotHjalririaFont;

        /// <summary>
        /// 打印副标题的字体
        /// </summary>
        private Font m_fotChildFont;
        /// <summary>
        /// 打印数据项标题的字体
        /// </summary>
        public static Font m_fotItemHead;
        /// <summary>
        /// Static like m_fotItemHead, so an m_mthInitPrintTool call on any instance replaces the
        /// font that all instances see. It is used only for the 9-point bed text when the global
        /// value is enmHjalriria.Yygd.
        /// </summary>
        public static Font m_fotItemHead_bed;

        /// <summary>
        /// 打印表格中数据填写部分的小字体
        /// </summary>
        private Font m_fotSmallFont;

        /// <summary>
        /// 打印格线的画笔
        /// </summary>
        private Pen m_GridPen;

        /// <summary>
        /// 打印标题的颜色
        /// </summary>
        private SolidBrush m_slbBrush;

        /// <summary>
        /// 打印页面设置对象
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;

        /// <summary>
        /// 当前页页码
        /// </summary>
        private int m_intCurrentPage = 1;

        /// <summary>
        /// 每次打印时的纵坐标
        /// </summary>
        private int m_intYPos = 205;
        #endregion

        #region Constructor
        /// <summary>
        /// 死亡病例讨论记录单打印工具构造函数
        /// </summary>
        public clsDeathDiscussPrintTool_solreto()
        {
        }

        /// <summary>
        /// 设置打印信息
        /// </summary>
        /// <param name="p_objPatient">病人基本信息实体</param>
        /// <param name="p_dtmOpenDate">记录打开时间</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Both flags are set so that the next m_objGetPrintInfo call reloads the record
            // through m_mthInitPrintContent, even if m_mthSetPrintContent(object) was used earlier
            // on this instance.
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;
            m_objPatient = p_objPatient;
            // A fresh print info object replaces any earlier one, so header values from a previous
            // patient do not carry over.
            m_objPrintInfo = new clsPrintInfo_DeathCaseDiscussRecord();
            if (m_objPatient != null)
            {
                string strBedName;
                string strBedDept;
                string strBedArea;
                clsMessageDomain objMessageDomain = new clsMessageDomain();
                // Looks up bed, department and area for this register ID as they were at the
                // record's open date.
                objMessageDomain.m_lngGetmessagebyid(m_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate, out strBedName, out strBedDept, out strBedArea);
                // The looked-up values are used only when all three are non-empty. If any one is
                // empty, all three come from the patient object instead, so the header never mixes
                // sources.
                if (strBedName != "" && strBedDept != "" && strBedArea != "")
                {
                    m_objPrintInfo.m_strBedName = strBedName;
                    m_objPrintInfo.m_strDeptName = strBedDept;
                    m_objPrintInfo.m_strAreaName = strBedArea;
                }
                else
                {
                    m_objPrintInfo.m_strBedName = m_objPatient.m_strCODE_CHR;
                    m_objPrintInfo.m_strDeptName = m_objPatient.m_strDeptName;
                    m_objPrintInfo.m_strAreaName = m_objPatient.m_strAreaName;
                }
            }
            else
            {
                // With no patient, every header string is empty and both dates stay at
                // DateTime.MinValue. The empty m_strInPatentID later makes m_mthInitPrintContent
                // skip the database load.
                m_objPrintInfo.m_strBedName = "";
                m_objPrintInfo.m_strDeptName = "";
                m_objPrintInfo.m_strAreaName = "";
            }
            m_objPrintInfo.m_strInPatentID = m_objPatient != null ? m_objPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = m_objPatient != null ? m_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = m_objPatient != null ? m_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = m_objPatient != null ? m_objPatient.m_strAGELONG_CHR : "";
            // The header's admission date and m_dtmHISInDate are both taken from the same patient
            // field, m_dtmHISInDate.
            m_objPrintInfo.m_dtmInPatientDate = m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_dtmHISInDate = m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_strHISInPatientID = m_objPatient != null ? m_objPatient.m_strHISInPatientID : "";
            m_strRegisterID = m_objPatient == null ? "" : m_objPatient.m_strREGISTERID_CHR;

            //判断病历中心是否启用修错痕迹功能
            m_mthGetPrintMarkConfig();

        }
        /// <summary>
        /// Because m_blnIsPrintMark is static, the setting read here applies to every instance
        /// until the next m_mthSetPrintInfo call on any of them.
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // Reads system setting 3012 for the current global hjalriria ID. Only the exact string
            // "0" turns mark printing off; any other returned value turns it on.
            string strValue = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strValue == "0")
            {
                m_blnIsPrintMark = false;
                return;
            }
            m_blnIsPrintMark = true;
        }
        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before the checks, so m_objGetPrintInfo triggers this method at most once
            // per m_mthSetPrintInfo call, even when it returns early.
            m_blnWantInit = false;
            // Without m_mthSetPrintInfo there is nothing to key a load on, so the user is told and
            // nothing is built. m_objPrintLineContext keeps whatever it held before.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // Passed by ref to the loader. After a successful load it holds the record, which is
            // then cast to clsDeadCaseDiscussRecord_VO.
            clsTrackRecordContent objRecord = new clsTrackRecordContent();
            //从数据库加载死亡病例讨论记录数据
            if (m_objPrintInfo.m_strInPatentID == "" ||
                 m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                // A missing inpatient ID or an unset open date means no record can be keyed. Each
                // body section stops at once on null content, so only the header, frame and footer
                // print.
                m_objRecordContent = null;
            }
            else
            {
                // The domain object is kept in a field because m_mthEndPrint reuses it to write
                // the first print date. It is created only on this branch.
                m_objRecordsDomain = new clsDiseaseTrackDomain(enmDiseaseTrackType.DeadCaseDiscuss);
                // The record is identified by register ID plus the open date as text, to the
                // second.
                long lngRes = m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref objRecord);
                // A failed load leaves the content empty, so the sections print nothing.
                if (lngRes <= 0) m_objRecordContent = null;
                else m_objRecordContent = (clsDeadCaseDiscussRecord_VO)objRecord;
            }
            // The loaded content is also stored in the print info, so callers of m_objGetPrintInfo
            // and m_mthEndPrint see the same record.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;

            // The order matters. m_mthSetPrintValue reads the m_objRecordContent set above, and
            // the context built next receives the print info that now holds that record.
            m_mthSetPrintValue();
            // The context gets the print info's m_dtmFirstPrintDate. dtmFirstPrintTime, computed
            // just before, is read only by m_mthEndPrint.
            m_mthSetPrintContent(m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
            m_blnIsFromDataSource = true;
        }

        /// <summary>
        /// 设置首次打印时间
        /// 记录之前已打印过时取记录中的首次打印日期,否则取当前时间
        /// </summary>
        private void m_mthSetPrintValue()
        {

            // Example: a record already printed keeps its stored first print date. A record whose
            // m_dtmFirstPrintDate is DateTime.MinValue, or a missing record, gets the time at
            // which the content was prepared, not the time printing ends.
            dtmFirstPrintTime = DateTime.Now;

            if (m_objRecordContent != null)
            {
                if (m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
                {
                    dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
                }
            }

        }

        /// <summary>
        /// 单独设置出院日期
        /// </summary>
        /// <param name="p_dtmOutDate">出院日期</param>
        public void m_mthSetOutDateValue(DateTime p_dtmOutDate)
        {
            m_dtmOutDate = p_dtmOutDate;
        }
        /// <summary>
        /// 标准会话工具打印支持
        /// </summary>
        /// <param name="p_objPrintContent">打印内容</param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Clearing m_blnWantInit here, and m_blnIsFromDataSource below, stops
            // m_objGetPrintInfo from reloading from the database and stops m_mthEndPrint from
            // writing a first print date for caller-supplied content.
            m_blnWantInit = false;
            // The type is matched by its simple name only. A wrong type shows a message and leaves
            // the previous print info and line context in place.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_DeathCaseDiscussRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_DeathCaseDiscussRecord)(p_objPrintContent);
            // The record content comes from the supplied object, so a null m_objRecordContent
            // there makes every body section print nothing.
            m_objRecordContent = m_objPrintInfo.m_objRecordContent;

            m_mthSetPrintValue();
            //初始化病程记录的打印内容
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);

        }
        #endregion

        #region 方法实现

        /// <summary>
        /// Draws the outer frame and the header row: a rule at y 225 (TopY + 35) and nine short
        /// dividers between x 128 and 665. These separate the labels and values that
        /// m_getCoordinatePoint places at y 200. It runs on every page, so each page gets the
        /// frame.
        /// </summary>
        private void m_mthPrintMainRectangle(PrintPageEventArgs e)
        {
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.BottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.BottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.BottomY, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.BottomY);

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY + 35, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY + 35);

            // The offsets are measured from LeftX 40, and these dividers span only the header row,
            // y 190 to 225.
            e.Graphics.DrawLine(m_GridPen, 40 + 88, 190, 40 + 88, 190 + 35);
            e.Graphics.DrawLine(m_GridPen, 40 + 180, 190, 40 + 180, 190 + 35);

            e.Graphics.DrawLine(m_GridPen, 40 + 235, 190, 40 + 235, 190 + 35);
            e.Graphics.DrawLine(m_GridPen, 40 + 280, 190, 40 + 280, 190 + 35);
            e.Graphics.DrawLine(m_GridPen, 40 + 335, 190, 40 + 335, 190 + 35);

            e.Graphics.DrawLine(m_GridPen, 40 + 425, 190, 40 + 425, 190 + 35);
            e.Graphics.DrawLine(m_GridPen, 40 + 475, 190, 40 + 475, 190 + 35);
            e.Graphics.DrawLine(m_GridPen, 40 + 540, 190, 40 + 540, 190 + 35);
            e.Graphics.DrawLine(m_GridPen, 40 + 625, 190, 40 + 625, 190 + 35);
        }

        /// <summary>
        /// 标准会话工具打印支持
        /// </summary>
        /// <returns>当前打印内容</returns>
        public object m_objGetPrintInfo()
        {

            //当读取数据源时，打印内容封装
            if (m_blnIsFromDataSource)
            {
                //第一次获取时一定要先调用m_mthSetPrintInfo() 方法
                //然后在此方法中调用m_mthInitPrintContent()方法先初化化，以获取数据源
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // m_blnWantInit is set by m_mthSetPrintInfo and cleared by m_mthInitPrintContent.
                // The database is therefore read once per m_mthSetPrintInfo call, however often
                // this method is called.
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }

            }

            // On the caller-supplied path this returns the object given to
            // m_mthSetPrintContent(object) unchanged. It is null if neither setter has run.
            return m_objPrintInfo;
        }

        /// <summary>
        /// 会话工具包括打印字体和画笔初始化
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Every call creates new fonts, pen, brush and page setting object. m_mthPrintPage
            // depends on this having run, because the title code measures and draws with these
            // fields.
            m_fotTitleFont = new Font("宋体", 18f, FontStyle.Bold);
            m_fotHeaderFont = new Font("宋体", 12f, FontStyle.Bold);
            // m_fotItemHead is static, so this assignment also changes the label font for every
            // other instance.
            m_fotItemHead = new Font("宋体", 12f, FontStyle.Bold);
            m_fotItemHead_bed = new Font("宋体", 9f);
            m_fotSmallFont = new Font("宋体", 12f);
            m_fotHjalririaFont = new Font("宋体", 14f, FontStyle.Bold);
            m_fotChildFont = new Font("宋体", 18f, FontStyle.Bold);
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// 销毁打印时使用的字体和画笔
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            // Resetting m_intYPos to 205 lets the next job start at the top even if the last one
            // stopped mid-page.
            m_intYPos = 205;
        }


        /// <summary>
        /// 开始打印
        /// 初始化打印代码
        /// 由调用者调用
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs or a derived type, otherwise the cast throws
            // InvalidCastException. The private handler it calls has an empty body.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Expects the PrintPageEventArgs of one PrintPage event. The printing framework keeps
            // raising that event while m_mthPrintPageSub leaves HasMorePages true.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }


        /// <summary>
        /// 结束打印
        /// 如果从数据库读取数据时,保存首次打印时间到数据库当中
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Skips the database for caller-supplied content, for records without an inpatient ID
            // and when no record was loaded. When content is present on the database path,
            // m_mthInitPrintContent has already created m_objRecordsDomain, so the update below
            // has a domain to use.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objRecordContent == null)
            {
                return;
            }
            //如果打印成功且记录单尚无首次打印时间，那么更新数据库中对应的记录单的首次打印时间
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
            {
                // The value written is dtmFirstPrintTime, set when the content was prepared, and
                // it goes to the same register ID and open-date key used for loading.
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
            }
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 开始打印
        /// 由调用者调用
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// 结束打印
        /// 由调用者调用
        /// </summary>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// 打印页
        /// 由调用者调用
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // The title block and frame are drawn again on every page before the body continues
            // from m_intYPos.
            m_mthPrintTitleInfo(e);
            m_mthPrintMainRectangle(e);

            Font fotNormalText = new Font("宋体", 10.0f);    //普通字体（非粗体）

            //打印记录正文
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                // Each call draws one step and advances m_intYPos by ref. Which section is asked
                // to draw is handled inside clsPrintContext.
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, fotNormalText);

                // Page break: once y passes 1005 and lines remain, the page gets its footer, the
                // job asks for another page, and the next page resumes at 235, just under the
                // header row. Example: a speech line that leaves y at 1010 triggers the break.
                // clsSpeakRecord and clsVerdict also force a break by adding 500 to y when they
                // are too close to BottomY.
                if (m_intYPos > 1005 && m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    m_mthPrintFoot(e);
                    e.HasMorePages = true;
                    m_intYPos = 235;
                    m_intCurrentPage++;
                    return;
                }
            }

            //签名域打印开始的坐标
            m_intYPos += m_intRecBaseX;
            Font fotSmallText = new Font("", 6.0f);  //小字体
            // Signatures start 30 below the last body line and are drawn one per 15-unit row at
            // LeftX, with no page-break check.
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign((int)enmRectangleInfo.LeftX, m_intYPos, e.Graphics, fotSmallText);
                m_intYPos += 15;
            }
            // On the last page the footer is drawn, then the context, y and page number are reset.
            // A later preview or a second job on this instance therefore starts again at page 1, y
            // 205.
            m_mthPrintFoot(e);
            m_objPrintLineContext.m_mthReset();
            m_intYPos = 205;
            m_intCurrentPage = 1;

        }

        /// <summary>
        /// Draws the page label and the current number separately. The label starts at x 365 and
        /// the number at x 405 so the number falls in the blank space inside the label. Both sit 90
        /// units above the page bottom; for example, with PageBounds.Height 1169 both are drawn at
        /// y 1079.
        /// </summary>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            //打印页码
            float pintxint = 20;
            Font fot = new Font("宋体", 12f);
            e.Graphics.DrawString("第      页", fot, Brushes.Black, 385 - pintxint, e.PageBounds.Height - 90);
            e.Graphics.DrawString(m_intCurrentPage.ToString(), fot, Brushes.Black, 425 - pintxint, e.PageBounds.Height - 90);
        }

        /// <summary>
        /// 打印标题
        /// </summary>
        /// <param name="e">打印事件参数</param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {

            // The name and the department subtitle are measured first so that the subtitle can be
            // centered under the name.
            SizeF fSize = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            SizeF fSize2 = e.Graphics.MeasureString("（" + m_objPrintInfo.m_strDeptName + "）死亡病例讨论记录", m_fotChildFont);

            // Centers the subtitle under the hjalriria name, whose center is its x plus half its
            // width. Example: a name at 330 that is 200 wide has its center at 430. A 300-wide
            // subtitle then starts at 430 - 150 + 4 = 284 and is drawn at 274 after the -10.
            int intLeft = (int)(fSize.Width / 2 + m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, 0).X - fSize2.Width / 2 + 4);

            // The name is drawn at the fixed Page_HjalririaName point, (330, 120).
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));
            // The subtitle takes the computed left edge and the y of Page_Name_Title, which is
            // 150.
            e.Graphics.DrawString("（" + m_objPrintInfo.m_strDeptName + "）死亡病例讨论记录", m_fotChildFont, m_slbBrush, intLeft - 10, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);

            //打印数据项标题
            //病人姓名
            e.Graphics.DrawString("病人姓名    ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title, 0));
            // Labels use the bold m_fotItemHead and values the regular m_fotSmallFont. Each pair's
            // positions come from m_getCoordinatePoint, all at y 200 inside the header row drawn
            // by m_mthPrintMainRectangle.
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name, 0));


            //性别
            e.Graphics.DrawString("性别     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex, 0));

            //年龄
            e.Graphics.DrawString("年龄     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age_Title, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strAge, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age, 0));

            //床号
            e.Graphics.DrawString("床号     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title, 0));

            // For enmHjalriria.Yygd the bed text uses the 9-point m_fotItemHead_bed instead of the
            // 12-point value font.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Yygd)
            {
                e.Graphics.DrawString(m_objPrintInfo.m_strBedName, m_fotItemHead_bed, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo, 0));
            }
            else
            {
                e.Graphics.DrawString(m_objPrintInfo.m_strBedName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo, 0));
            }

            //入院时间
            e.Graphics.DrawString("入院日期     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title, 0));
            // The admission date occupies the InPatientID slots, at x 580 for the label and 665
            // for the value, formatted as year, month and day. A record with no patient shows
            // DateTime.MinValue in the same format.
            e.Graphics.DrawString(m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日"), m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID, 0));
        }

        /// <summary>
        /// 设置死亡病例讨论记录的打印内容
        /// </summary>
        /// <param name="p_objContent">死亡病例讨论记录的记录内容</param>
        /// <param name="p_dtmFirstPrintDate">首次打印时间</param>
        private void m_mthSetPrintContent(clsDeadCaseDiscussRecord_VO p_objContent,DateTime p_dtmFirstPrintDate)
        {
            // The sections are listed top to bottom in the order their fixed grid coordinates
            // expect: death time and reason near y 225 to 255, diagnoses 255 to 285, discussion
            // time 285 to 315, attendees 315 to 345, then the flowing speech and verdict text. A
            // new context is built on each call, so any earlier progress is discarded.
            m_objPrintLineContext = new clsPrintContext(new clsPrintLineBase[] {
                new clsDeathDiscussPrintTool_solreto.clsPrintDeathDate(),
                new clsDeathDiscussPrintTool_solreto.clsInHjalririaDiagnose(),
                new clsDeathDiscussPrintTool_solreto.clsPrintDiscussDate(),
                new clsDeathDiscussPrintTool_solreto.clsPrintDiscussMember(),
                new clsDeathDiscussPrintTool_solreto.clsSpeakRecord(),
                new clsDeathDiscussPrintTool_solreto.clsVerdict()
            });
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // Every section receives this same two-item array through its m_ObjPrintLineInfo
            // setter: index 0 is the record content and index 1 is the print info.
            m_objPrintLineContext.m_ObjPrintLineInfo = new object[2] { p_objContent, m_objPrintInfo };

            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        #endregion

        #region 构造类
        /// <summary>
        /// 用于取得打印面板单元的坐标
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// 取得数据项的显示坐标
            /// </summary>
            /// <param name="p_intItemName">数据项标题</param>
            /// <returns>数据项显示坐标</returns>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                Font fotItemHead = new Font("宋体", 14f, FontStyle.Bold);       //种题字体
                Font fotTitle = new Font("宋体", 18f, FontStyle.Bold);         //标题
                // intPintx moves most items 10 units left. The Dept_Name, NativePlace, BedNo and
                // Job points are not shifted. Example: Name_Title becomes (60 - 10, 200) = (50,
                // 200).
                float intPintx = 10;

                PointF fptValue;
                // Returns a fixed point for each item. Examples: Name is (140, 200), Age is (385,
                // 200), BedNo_Title is (470, 200) and InPatientID is (665, 200). Items with no
                // case get (400, 400).
                switch (p_intItemName)
                {
                    //医院名称
                    case (int)enmItemDefination.Page_HjalririaName:
                        fptValue = new PointF(340 - intPintx, 120);
                        break;
                    //标题名称
                    case (int)enmItemDefination.Page_Name_Title:
                        fptValue = new PointF(340 - intPintx, 150);
                        break;

                    //病人姓名
                    case (int)enmItemDefination.Name_Title:
                        fptValue = new PointF(60 - intPintx, 200);
                        break;
                    case (int)enmItemDefination.Name:
                        fptValue = new PointF(150 - intPintx, 200);
                        break;

                    //性别
                    case (int)enmItemDefination.Sex_Title:
                        fptValue = new PointF(235 - intPintx, 200);
                        break;
                    case (int)enmItemDefination.Sex:
                        fptValue = new PointF(295 - intPintx, 200);
                        break;

                    //年龄
                    case (int)enmItemDefination.Age_Title:
                        fptValue = new PointF(340 - intPintx, 200);
                        break;
                    case (int)enmItemDefination.Age:
                        fptValue = new PointF(395 - intPintx, 200);
                        break;

                    //科别
                    case (int)enmItemDefination.Dept_Name_Title:
                        // Some of these points overlap others in the header row; for example,
                        // Job_Title and BedNo both use x 520. The title code draws none of
                        // Dept_Name, NativePlace_Name, Job or Married.
                        fptValue = new PointF(380, 200);
                        break;
                    case (int)enmItemDefination.Dept_Name:
                        fptValue = new PointF(430, 200);
                        break;

                    //籍贯
                    case (int)enmItemDefination.NativePlace_Name_Title:
                        fptValue = new PointF(410, 200);
                        break;
                    case (int)enmItemDefination.NativePlace_Name:
                        fptValue = new PointF(460, 200);
                        break;

                    //床号
                    case (int)enmItemDefination.BedNo_Title:
                        fptValue = new PointF(470, 200);
                        break;
                    case (int)enmItemDefination.BedNo:
                        fptValue = new PointF(520, 200);
                        break;

                    //职业
                    case (int)enmItemDefination.Job_Title:
                        fptValue = new PointF(520, 200);
                        break;
                    case (int)enmItemDefination.Job:
                        fptValue = new PointF(570, 200);
                        break;

                    //入院时间
                    case (int)enmItemDefination.InPatientID_Title:
                        fptValue = new PointF(590 - intPintx, 200);
                        break;
                    case (int)enmItemDefination.InPatientID:
                        fptValue = new PointF(675 - intPintx, 200);
                        break;

                    //婚否
                    case (int)enmItemDefination.Married_Title:
                        fptValue = new PointF(690 - intPintx, 200);
                        break;
                    case (int)enmItemDefination.Married:
                        fptValue = new PointF(745 - intPintx, 200);
                        break;

                    //默认情况
                    default:
                        fptValue = new PointF(400, 400);
                        break;

                }
                return fptValue;
            }



        }


        #region 打印死亡病历讨论记录内容
        #region 打印死亡病例讨论记录部分
        /// <summary>
        /// 记录主体部分打印内容类
        /// </summary>
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {
            /// <summary>
            /// 死亡病例讨论记录的记录内容
            /// </summary>
            protected clsDeadCaseDiscussRecord_VO m_objContent;
            protected clsPrintInfo_DeathCaseDiscussRecord m_objPrintInfo;
            /// <summary>
            /// Hides the outer class's m_intRecBaseX of 30. Inside the sections an unqualified
            /// m_intRecBaseX is 60 and is used as an x offset, while the class-qualified outer
            /// value is used as a y step.
            /// </summary>
            protected int m_intRecBaseX = 60;//边距偏移值
            protected int m_intPatientInfoX = 70;//抬头信息偏移值

            /// <summary>
            /// The getter returns base.m_blnHaveMoreLine, not the data that was set.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_blnHaveMoreLine;
                }
                set
                {
                    // A null value leaves the previously set content and print info in place.
                    if (value == null)
                    {
                        return;
                    }
                    // Expects the object[2] built by m_mthSetPrintContent; any other layout throws
                    // on the casts below.
                    object[] objValue = (object[])value;
                    m_objContent = (clsDeadCaseDiscussRecord_VO)objValue[0];
                    m_objPrintInfo = (clsPrintInfo_DeathCaseDiscussRecord)objValue[1];
                }
            }
        }

        /// <summary>
        /// 死亡时间、死亡原因打印
        /// </summary>
        private class clsPrintDeathDate : clsPrintCaseInfo
        {
            /// <summary>
            /// 打印字体类型
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            private Font m_fotSmallFont = new Font("宋体", 12f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12f, FontStyle.Regular);
            private Pen m_GridPen = new Pen(Color.Black, 1f);

            /// <summary>
            /// 当前行号
            /// </summary>
            private int intLine;

            /// <summary>
            /// 首次打印标志【因为是实时打印】
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Draws horizontal rules at y 255, 285, 315, 380 and 410 and the column dividers for
            /// the rows between 315 and 410.
            /// </summary>
            private void m_mthPrintMainRectangle(Graphics p_objGrp)
            {
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY + 65, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY + 65);
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY + 95, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY + 95);
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY + 125, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY + 125);
                p_objGrp.DrawLine(m_GridPen, 40 + 88, 315, 40 + 88, 380);
                p_objGrp.DrawLine(m_GridPen, 40 + 602, 350, (int)enmRectangleInfo.RightX, 350);
                p_objGrp.DrawLine(m_GridPen, 40 + 88, 350, 40 + 482, 350);
                p_objGrp.DrawLine(m_GridPen, 40 + 482, 315, 40 + 482, 380);
                p_objGrp.DrawLine(m_GridPen, 40 + 602, 315, 40 + 602, 380);
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, 380, (int)enmRectangleInfo.RightX, 380);
                p_objGrp.DrawLine(m_GridPen, 40 + 88, 365, 40 + 88, 410);
                p_objGrp.DrawLine(m_GridPen, 40 + 210, 380, 40 + 210, 410);
                p_objGrp.DrawLine(m_GridPen, 40 + 300, 380, 40 + 300, 410);
                p_objGrp.DrawLine(m_GridPen, 40 + 390, 380, 40 + 390, 410);
                p_objGrp.DrawLine(m_GridPen, 40 + 482, 380, 40 + 482, 410);
                p_objGrp.DrawLine(m_GridPen, 40 + 565, 380, 40 + 565, 410);
                p_objGrp.DrawLine(m_GridPen, 40 + 652, 380, 40 + 652, 410);
                p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, 410, (int)enmRectangleInfo.RightX, 410);
            }

            /// <summary>
            /// On the first call this draws the death time row's labels, date and dividers and
            /// loads the reason text into the context. Each call, including the first, then prints
            /// one reason line beside them, 14 units below the previous one.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //空白信息退出
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    intLine = 0;

                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY + 65, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY + 65);


                    // Adds the outer 30 to y. Example: the page loop starts at 205, so this row's
                    // text sits at 235, between the header rule at 225 and this row's rule at 255.
                    p_intPosY = p_intPosY + clsDeathDiscussPrintTool_solreto.m_intRecBaseX;

                    //死亡时间
                    String strDeathDate = (m_objContent.m_dtmDeadDate == DateTime.MinValue ? string.Empty : m_objContent.m_dtmDeadDate.ToString("yyyy年MM月dd日 HH时"));
                    String strDeadReason = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objContent.m_strDeadReason, m_objContent.m_strDeadReasonXML);
                    int inttext = strDeadReason.Length;

                    // The x positions come from the section field of 60: label at 50, date at 130,
                    // reason label at 350 and reason column from 430. The vertical dividers use
                    // fixed y 225 to 255.
                    p_objGrp.DrawString("死亡时间", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 225, m_intRecBaseX + 68, 255);
                    p_objGrp.DrawString(strDeathDate, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 280, 225, m_intRecBaseX + 280, 255);
                    p_objGrp.DrawString("死亡原因", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 290, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 370, 225, m_intRecBaseX + 370, 255);

                    /*
                     * 判断是否需要打印修改痕迹，即是否启用修改痕迹功能
                     */

                    if (clsDeathDiscussPrintTool_solreto.m_blnIsPrintMark == true)
                    {
                        // The mark branch also passes the record's first print date to the
                        // context. The other branch passes only text and XML.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : strDeadReason, m_objContent == null ? "<root />" : m_objContent.m_strDeadReasonXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : strDeadReason, m_objContent == null ? "<root />" : m_objContent.m_strDeadReasonXML);
                    }

                    // Cleared so that later calls skip the drawing and only continue the text.
                    // m_mthReset sets it back for the next job.
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Each reason line is drawn from x 430 with width 362 (792 - 430), 8 units
                    // above y.
                    m_objPrintContext.m_mthPrintLine((int)enmRectangleInfo.RightX - (m_intRecBaseX + 370), m_intRecBaseX + 370, p_intPosY - 8, p_objGrp);
                    p_intPosY += 14;

                    intLine++;
                }
                // At most two reason lines are printed. After the second line the section ends
                // even if the context still holds text.
                if (intLine >= 2)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                // When the reason runs out before the limit, the section leaves 14 extra units
                // below it.
                m_blnHaveMoreLine = false;
                p_intPosY += 14;
            }

            /// <summary>
            /// Restarts the text context and turns the first-print flag back on, so the next job
            /// draws the row and its grid again.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        #endregion
        /// <summary>
        /// 死亡诊断、病理诊断打印
        /// </summary>
        private class clsInHjalririaDiagnose : clsPrintCaseInfo
        {
            /// <summary>
            /// 打印字体类型
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            private clsPrintRichTextContext m_objPrintContext2 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            private Font m_fotSmallFont = new Font("宋体", 12f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12f, FontStyle.Regular);
            private Pen m_GridPen = new Pen(Color.Black, 1f);
            /// <summary>
            /// 当前行号
            /// </summary>
            private int intLine;
            private int intLine2;
            /// <summary>
            /// 首次打印标志【因为是实时打印】
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Prints the diagnosis row: two texts side by side, each flowing in its own context,
            /// sharing the single line count intLine.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //空白信息退出
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    intLine = 0;
                    intLine2 = 0;
                    // The rule at y 285 closes this row from below; the next section's text starts
                    // under it.
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, 285, (int)enmRectangleInfo.RightX, 285);
                    //死亡诊断
                    string strDead;
                    // Newlines become spaces so the text flows as one paragraph in its narrow
                    // column.
                    strDead = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objContent.m_strDeadDiagnose,m_objContent.m_strDeadDiagnoseXML).Replace("\n", " ");
                    int intdead = strDead.Length;
                    // The label wording depends on the global enmHjalriria value; Yygd gets a
                    // different label from all other values.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Yygd)
                    {
                        p_objGrp.DrawString("死亡诊断", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString("最后诊断", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    }

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 250, m_intRecBaseX + 68, 285);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 300, 256, m_intRecBaseX + 300, 285);

                    //病理诊断
                  String strInDia =ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objContent.m_strInHjalririaDiagnose,m_objContent.m_strInHjalririaDiagnoseXML).Replace("\n", " ");
                    int intIn = strInDia.Length;
                    p_objGrp.DrawString("病理诊断", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 300, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 380, 255, m_intRecBaseX + 380, 285);
                    /*
                     * 判断是否显示修改痕迹
                     */
                    if (clsDeathDiscussPrintTool_solreto.m_blnIsPrintMark == true)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : strDead, m_objContent == null ? "<root />" : m_objContent.m_strDeadDiagnoseXML, m_objContent.m_dtmFirstPrintDate);
                        m_objPrintContext2.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : strInDia, m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaDiagnoseXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : strDead, m_objContent == null ? "<root />" : m_objContent.m_strDeadDiagnoseXML);
                        m_objPrintContext2.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : strInDia, m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaDiagnoseXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                // While either context has text, both receive a print call at the same y.
                if (m_objPrintContext.m_BlnHaveNextLine() || m_objPrintContext2.m_BlnHaveNextLine())
                {
                    // Left column: x 130, width 220. Right column: x 450, width 342 (792 - 450).
                    m_objPrintContext.m_mthPrintLine(220, m_intRecBaseX + 70, p_intPosY - 8, p_objGrp);//死亡诊断
                    m_objPrintContext2.m_mthPrintLine((int)enmRectangleInfo.RightX-(m_intRecBaseX + 390) , m_intRecBaseX +390, p_intPosY - 8, p_objGrp);//病理诊断
                    p_intPosY += 14;
                   
                    intLine++;
                }
                // As in the death row, there are at most two lines. Example: a diagnosis needing
                // three lines shows only its first two.
                if (intLine >= 2)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_objPrintContext.m_BlnHaveNextLine() || m_objPrintContext2.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }

                m_blnHaveMoreLine = false;
                // When both texts run out before the limit, the row ends 16 units lower.
                p_intPosY += 16; 
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        /// <summary>
        /// 讨论时间打印
        /// </summary>
        private class clsPrintDiscussDate : clsPrintCaseInfo
        {
            /// <summary>
            /// 打印字体类型
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12f, FontStyle.Bold));
            private Font m_fotSmallFont = new Font("宋体", 12f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12f, FontStyle.Regular);
            private Pen m_GridPen = new Pen(Color.Black, 1f);
            private StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);
            /// <summary>
            /// 首次打印标志【因为是实时打印】
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// On first use this prints the whole discussion row in one call: date, shortened
            /// place, and host with rank. It then marks the section finished.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //空白信息退出
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, 315, (int)enmRectangleInfo.RightX, 315);
                    //讨论日期
                    String strDiscussDate = (m_objContent.m_dtmDiscussDate == DateTime.MinValue ? string.Empty : m_objContent.m_dtmDiscussDate.ToString("yyyy年MM月dd日"));
                    //讨论地点
                    String strDiscussAddress = m_objContent.m_strDiscussAddress;
                    // The place is cut to its first 10 characters to fit the column. Example: a
                    // 14-character place prints only its first 10.
                    if (strDiscussAddress.Length > 10)
                    {
                        strDiscussAddress = strDiscussAddress.Substring(0,10);
                        
                    }
                    // The x positions come from the section's 60: date label at 50, date at 130,
                    // place label at 260, place text at fixed x 350, host label at 495 and host
                    // name at 655.
                    p_objGrp.DrawString("讨论时间", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 275, m_intRecBaseX + 68, 315);
                    p_objGrp.DrawString(strDiscussDate, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 190, 285, m_intRecBaseX + 190, 315);
                    p_objGrp.DrawString("讨论地点", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 200, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 290, 285, m_intRecBaseX + 290, 315);
                    // The layout box starts at (350, y), is 490 wide and y + 30 high. FitBlackBox
                    // lets glyph parts extend past that box.
                    RectangleF rtfPrint1 = new RectangleF(350, p_intPosY, 490f, p_intPosY + clsDeathDiscussPrintTool_solreto.m_intRecBaseX);
                    p_objGrp.DrawString(strDiscussAddress, m_fotValueFont, Brushes.Black, rtfPrint1, m_sfmPrint);


                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 430, 285, m_intRecBaseX + 430, 315);

                    clsEmrEmployeeBase_VO objEmp = new clsEmrEmployeeBase_VO();
                    //主持人
                    clsEmrPublicMethod objMethod = new clsEmrPublicMethod();
                    // The host is looked up by employee number. The printed text is the last name,
                    // a space and the technical rank.
                    objMethod.m_lngGetEmpByNO(m_objContent.m_strCompereID, ref objEmp);
                    string strEmpName = objEmp.m_strLASTNAME_VCHR + " " + objEmp.m_strTechnicalRank;
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Yygd)
                    {
                        p_objGrp.DrawString("主持人、职称", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 435, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString("主持人姓名、职务", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 435, p_intPosY);
                    }

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 590, 285, m_intRecBaseX + 590, 315);

                    p_objGrp.DrawString(strEmpName, m_fotValueFont, Brushes.Black, m_intRecBaseX + 595, p_intPosY);
                    // One call completes the row: the section marks itself done and advances y by
                    // the outer 30.
                    m_blnHaveMoreLine = false;
                    p_intPosY += clsDeathDiscussPrintTool_solreto.m_intRecBaseX;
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
        /// 讨论成员打印
        /// </summary>
        private class clsPrintDiscussMember : clsPrintCaseInfo
        {
            /// <summary>
            /// 打印字体类型
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12f, FontStyle.Bold));
            private Font m_fotSmallFont = new Font("宋体", 11f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12f, FontStyle.Regular);
            private Pen m_GridPen = new Pen(Color.Black, 1f);
            /// <summary>
            /// 首次打印标志【因为是实时打印】
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Prints the attendee row once, with all attendees on one line joined by slashes.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, 345, (int)enmRectangleInfo.RightX, 345);

                    // For enmHjalriria.Rmyy the label leaves out the position wording.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Rmyy)
                    {
                        p_objGrp.DrawString("参加讨论者", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 20, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString("参加讨论者、职务", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 20, p_intPosY);
                    }

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 315, m_intRecBaseX + 68, 345);
                    int intConcent = m_objContent.m_strAttendeeIDArr.Length;

                    StringBuilder strCons=new StringBuilder();

                    clsEmrEmployeeBase_VO objEmp = new clsEmrEmployeeBase_VO();
                   clsEmrPublicMethod objMethod = new clsEmrPublicMethod();
                    // Example: three IDs give name1 rank1/name2 rank2/name3 rank3, a single ID
                    // gets no slash, and an empty array prints an empty value.
                    for (int i = 0; i < intConcent; i++)
                    {
                        objMethod.m_lngGetEmpByNO(m_objContent.m_strAttendeeIDArr[i], ref objEmp);
                        strCons.Append(objEmp == null ? "" : objEmp.m_strLASTNAME_VCHR + " " + objEmp.m_strTechnicalRank);
                        if (intConcent > 1 && (i + 1) != intConcent)
                        {
                            strCons.Append("/");
                        }
                    }

                    // The whole list is drawn at x 140 as a single line, with no wrapping or width
                    // limit.
                    p_objGrp.DrawString(strCons.ToString(), m_fotValueFont, Brushes.Black, m_intRecBaseX + 80, p_intPosY);
                    m_blnHaveMoreLine = false;
                    p_intPosY += clsDeathDiscussPrintTool_solreto.m_intRecBaseX;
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
        /// 发言记录打印
        /// </summary>
        private class clsSpeakRecord : clsPrintCaseInfo
        {
            /// <summary>
            /// 打印字体类型
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12f, FontStyle.Regular));
            private Font m_fotSmallFont = new Font("宋体", 12f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12f, FontStyle.Regular);
            private Font m_fotReMarkFont = new Font("宋体", 10f, FontStyle.Bold);
            private Pen m_GridPen = new Pen(Color.Black, 1f);
            /// <summary>
            /// 首次打印标志【因为是实时打印】
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            private int m_intTimes;

            /// <summary>
            /// Prints the heading and two hint lines once, then the speech text one line per call.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Forces a page break when fewer than 80 units remain above BottomY, because
                // adding 500 pushes y past the 1005 limit in the page loop. Example: at y 950, 950
                // + 80 = 1030 > 1025, so y becomes 1450. The page ends and this section resumes at
                // 235 on the next page. Since this check runs before the first-print block, the
                // heading moves to the new page if it was not yet drawn.
                if ((p_intPosY + 80) > (int)enmRectangleInfo.BottomY)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    //发言记要
                    string strSpeakRecordText = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objContent.m_strSpeakRecord, m_objContent.m_strSpeakRecordXML);
                    // The heading is drawn at x 40. The two hint lines are drawn in 10-point bold
                    // at x 50, and each is followed by a step of 25 (30 - 5).
                    p_objGrp.DrawString("发言记要：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 20, p_intPosY);
                    p_objGrp.DrawString("           （重点记录诊断意见，死亡原因分析，抢救措施意见，经验总结、国内外对本病在诊治上的先进成", m_fotReMarkFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY + 3);
                    p_intPosY += clsDeathDiscussPrintTool_solreto.m_intRecBaseX - 5;
                    p_objGrp.DrawString("             果和方法等。记录时一般死亡病历综述，复杂疑难病历，猝死者，死因不明者要分列记录各人发言）", m_fotReMarkFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_intPosY += clsDeathDiscussPrintTool_solreto.m_intRecBaseX - 5;
                    if (m_objContent != null)
                    {
                        // An empty speech ends the section after the heading and hints, so nothing
                        // more is printed for it.
                        if (string.IsNullOrEmpty(strSpeakRecordText))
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

                    // Emptiness is judged on the text returned by s_strGetRightText, but the
                    // context receives the raw m_strSpeakRecord with its XML. This section uses
                    // the all-correct form whatever m_blnIsPrintMark is.
                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strSpeakRecord, m_objContent == null ? "<root />" : m_objContent.m_strSpeakRecordXML);
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Speech lines span width 752 from x 50 and advance 30 each.
                    m_objPrintContext.m_mthPrintLine((int)enmRectangleInfo.RightX - 40, m_intRecBaseX - 10, p_intPosY, p_objGrp);
                    p_intPosY += clsDeathDiscussPrintTool_solreto.m_intRecBaseX;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        //主持人总结意见打印
        private class clsVerdict : clsPrintCaseInfo
        {
            /// <summary>
            /// 打印字体类型
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12f, FontStyle.Regular));
            private Font m_fotSmallFont = new Font("宋体", 12f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12f, FontStyle.Regular);
            private Pen m_GridPen = new Pen(Color.Black, 1f);
            /// <summary>
            /// 首次打印标志【因为是实时打印】
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            private int m_intTimes;
            
            /// <summary>
            /// Prints a rule and the host's verdict, then, once the text is finished, the recorder
            /// name near the bottom of the frame.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // The same forced break as clsSpeakRecord, with a 30-unit margin. Example: at y
                // 1000, 1000 + 30 = 1030 > 1025, so y jumps to 1500 and the verdict starts on the
                // next page.
                if ((p_intPosY + clsDeathDiscussPrintTool_solreto.m_intRecBaseX) > (int)enmRectangleInfo.BottomY)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // The rule is drawn at the current y, so its position follows wherever the
                    // speech text ended.
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY, (int)enmRectangleInfo.RightX, p_intPosY);
                    p_intPosY += 5;

                    p_objGrp.DrawString("主持人总结意见:", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    string strSpeakRecord = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objContent.m_strVerdict,m_objContent.m_strVerdictXML);

                    p_intPosY += 25;
                    if (m_objContent != null)
                    {
                        // An empty verdict ends the section here, before the recorder line below
                        // is reached.
                        if (string.IsNullOrEmpty(strSpeakRecord))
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

                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strVerdict, m_objContent == null ? "<root />" : m_objContent.m_strVerdictXML);
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine((int)enmRectangleInfo.RightX - 40, m_intRecBaseX - 10, p_intPosY, p_objGrp);
                    p_intPosY += clsDeathDiscussPrintTool_solreto.m_intRecBaseX;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }

                //记录人
                string strRecordName = m_objContent.m_strRecorderName;
                // The recorder line sits at fixed y 995 (BottomY - 30), with the label at x 592
                // and the name at x 682. It goes on whichever page the verdict ends, regardless of
                // the current y.
                p_objGrp.DrawString("记录人:", m_fotSmallFont, Brushes.Black, 592, (int)enmRectangleInfo.BottomY - 30);
                p_objGrp.DrawString(strRecordName, m_fotValueFont, Brushes.Black, 682, (int)enmRectangleInfo.BottomY - 30);



                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

        }
        #endregion
        #endregion
    }
}
