/*
 * Prints an inpatient record front page (the header reads "中 医 住 院 病 案 首 页") through the
 * infPrintRecord calls. Content comes from the database through m_mthSetPrintInfo followed by
 * m_mthInitPrintContent, which m_objGetPrintInfo also runs lazily, or from a caller's object
 * through m_mthSetPrintContent. A print job runs m_mthInitPrintTool to create fonts and pens, then
 * m_mthBeginPrint, m_mthPrintPage once per page, m_mthEndPrint, and finally
 * m_mthDisposePrintTools. Pages are drawn in millimetres by pulling lines from m_objPrintContext.
 * m_intYPos and m_bolIfFirst carry the page position between calls, and m_mthResetWhenEndPrint
 * rewinds them after each job.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 公有日志类型打印刷工具
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_2013ZYcs : infPrintRecord
    {

        /// <summary>
        /// 公有日志类型逻辑域对象指针
        /// </summary>
        private clsInHjalririaMainRecordDomain_XJ m_objRecordsDomain = null;
        /// <summary>
        /// 公有日志类型传值对象
        /// </summary>
        private clsPrintInfo_InHjalririaMainRecord m_objPrintInfo = null;
        /// <summary>
        /// 公有日志类型集合对象
        /// </summary>
        private clsInHjalririaMainRecord_Collection m_objCollection = null;
        /// <summary>
        /// 病人对象
        /// </summary>
        private clsEmrPatient_VO m_objCurrentPatient = null;
        /// <summary>
        /// 是否预览
        /// </summary>
        private bool m_blnPreview = true;
        /// <summary>
        /// 是否预览
        /// </summary>
        public bool m_BlnPreview
        {
            // Write-only. When true, m_mthPrintPage draws each page in one pass and skips the
            // dummy-print double pass.
            set { m_blnPreview = value; }
        }
        /// <summary>
        /// 是否为假打印
        /// </summary>
        private bool m_blnIsDummy;
        /// <summary>
        /// 是否为虚拟打印
        /// </summary>
        public bool m_BlnIsDummy
        {
            // Write-only. Takes effect only when preview is off: the first page is then rendered,
            // wiped and rendered again (see m_mthPrintPage).
            set { m_blnIsDummy = value; }
        }
        /// <summary>
        /// 数据源是否来自数据库
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// 打印内容
        /// </summary>
        private clsPrintContext m_objPrintContext = null;
        /// <summary>
        /// 是否需要调用初始化函数
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// 标题字体
        /// </summary>
        private Font m_fotTitleFont = null;
        /// <summary>
        /// 标题字体
        /// </summary>
        private Font m_fotRetangleFont = null;
        /// <summary>
        /// 表头字体
        /// </summary>
        private Font m_fotHeaderFont = null;
        /// <summary>
        /// 小字体
        /// </summary>
        private Font m_fotSmallFont = null;
        /// <summary>
        /// 表格线颜色
        /// </summary>
        private Pen m_GridPen = null;
        /// <summary>
        /// 字体颜色
        /// </summary>
        private SolidBrush m_slbBrush = null;
        /// <summary>
        /// 打印纸页面设置对象
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting = null;

        private clsPrintLine1 m_objLine1;
        private clsPrintLine130 m_objLine130;
        private clsPrintLine2 m_objLine2;
        private clsPrintLine131 m_objLine131;
        private clsPrintLine132 m_objLine132;
        private clsPrintLine4 m_objLine4;
        private clsPrintLine3 m_objLine3;
        private clsPrintLine5 m_objLine5;
        private clsPrintLine133 m_objLine133;
        private clsPrintLine6 m_objLine6;
        private clsPrintLine6a m_objLine6a;
        private clsPrintLine7 m_objLine7;
        private clsPrintLine8 m_objLine8;
        private clsPrintLine10 m_objLine10;
        private clsPrintLine99 m_objLine99;
        private clsPrintLine98 m_objLine98;
        private clsPrintLine11 m_objLine11;
        private clsPrintLine12 m_objLine12;
        private clsPrintLine13 m_objLine13;
        private clsPrintLine14 m_objLine14;
        private clsPrintLine15 m_objLine15;
        private clsPrintLine16 m_objLine16;
        private clsPrintLine124 m_objLine124;
        private clsPrintLine19 m_objLine19;
        private clsPrintLine20 m_objLine20;
        private clsPrintLine21 m_objLine21;
        private clsPrintLine100 m_objLine100;
        private clsPrintLine101 m_objLine101;
        private clsPrintLine102 m_objLine102;
        private clsPrintLine134 m_objLine134;
        private clsPrintLine135 m_objLine135;
        private clsPrintLine136 m_objLine136;
        private clsPrintLine137 m_objLine137;
        private clsPrintLine103 m_objLine103;
        private clsPrintLine104 m_objLine104;
        private clsPrintLine105 m_objLine105;
        private clsPrintLine106 m_objLine106;
        private clsPrintLine107 m_objLine107;
        private clsPrintLine108 m_objLine108;
        private clsPrintLine109 m_objLine109;
        private clsPrintLine110 m_objLine110;
        private clsPrintLine111 m_objLine111;
        private clsPrintLine112 m_objLine112;
        private clsPrintLine113 m_objLine113;
        private clsPrintLine114 m_objLine114;
        private clsPrintLine115 m_objLine115;
        private clsPrintLine116 m_objLine116;
        private clsPrintLine117 m_objLine117;
        private clsPrintLine118 m_objLine118;
        private clsPrintLine119 m_objLine119;
        private clsPrintLine139 m_objLine139;
        private clsPrintLine120 m_objLine120;
        private clsPrintLine121 m_objLine121;
        private clsPrintLine122 m_objLine122;
        private clsPrintLine123 m_objLine123;
        private clsPrintLine125 m_objLine125;
        private clsPrintLine126 m_objLine126;
        private clsPrintLine127 m_objLine127;
        private clsPrintLine140 m_objLine140;
        private clsPrintLine141 m_objLine141;
        private clsPrintLine142 m_objLine142;
        private clsPrintLine143 m_objLine143;
        private clsPrintLine144 m_objLine144;
        private clsPrintLine145 m_objLine145;
        private clsPrintLine146 m_objLine146;
        private clsPrintLine128 m_objLine128;
        private clsPrintLine129 m_objLine129;
        private clsPrintLine138 m_objLine138;

        /// <summary>
        /// 是否需要修改标志
        /// </summary>
        private bool m_blnNeedModifyFlag = true;

        ////记录数据字符串
        public string m_strOperation = "0";

        /// <summary>
        /// Starts at "0" and is overwritten from the loaded content in m_mthInitPrintContent only
        /// when the collection and its content are both present.
        /// </summary>
        public string m_strBaby = "0";

        /// <summary>
        /// Same rule as m_strBaby: stays "0" unless m_mthInitPrintContent finds content to copy
        /// from.
        /// </summary>
        public string m_strChemotherapy = "0";
        /// <summary>
        /// 住院登记号
        /// </summary>
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// 一次打印时的P纵坐标
        /// </summary>
        private int m_intYPos = 41;
        /// <summary>
        /// 是否为第一页
        /// </summary>
        private bool m_bolIfFirst = true;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_blnPrintTitle">是否打印表头</param>
        public clsInHjalririaMainRecordPrintTool_2013ZYcs(bool p_blnPrintTitle)
        {
            // Read in m_mthPrintPageSub together with m_bolIfFirst to decide whether page one gets
            // the full title block.
            s_blnPrintTitle = p_blnPrintTitle;
        }

        public clsInHjalririaMainRecordPrintTool_2013ZYcs()
        {
        }

        /// <summary>
        /// 打印的传值对象
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Marks the data as database-sourced so that m_objGetPrintInfo may lazily initialise
            // and m_mthEndPrint may record the first print date.
            m_blnIsFromDataSource = true;
            m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord();
            m_objRecordsDomain = new clsInHjalririaMainRecordDomain_XJ();
            m_objCurrentPatient = p_objPatient;
            // The domain fills the fresh print-info object by ref before the transfer details
            // below are layered on top of it.
            m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate, ref m_objPrintInfo);
            clsInHjalririaMainTransDeptInstance objDept = null;
            // A null patient leads to an empty register ID, and that empty ID is still passed to
            // the transfer lookup.
            string p_strRegisterID = p_objPatient == null ? "" : p_objPatient.m_strREGISTERID_CHR;
            m_strRegisterID = p_strRegisterID;
            string sDept = "";
            long lngRes = m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(p_strRegisterID, out objDept);
            // The department, bed and discharge fields are copied only when the lookup returns a
            // positive code and an object. Otherwise m_strChangeDept ends up as the empty string.
            if (lngRes > 0 && objDept != null )
            {
                // 1900-01-01 and DateTime.MinValue both mean "not discharged". In that case the
                // discharge date set by the domain is kept.
                if (objDept.m_demOutPatientDate != new DateTime(1900, 1, 1) && objDept.m_demOutPatientDate != DateTime.MinValue)
                {
                    m_objPrintInfo.m_dtmOutHjalririaDate = objDept.m_demOutPatientDate;
                }    
                m_objPrintInfo.m_strInHosptialSetionName = objDept.m_strInPatientDeptName;
                m_objPrintInfo.m_strInSickRoomName = objDept.m_strInPatientBedName;
                m_objPrintInfo.m_strOutHosptialSetionName = objDept.m_strOutPatientDeptName;
                m_objPrintInfo.m_strOutSickRoomName = objDept.m_strOutPatientBedName;
                // The transfer list is built only when the source and target area arrays both
                // exist and are the same length, so the index i lines up across them.
                if (objDept.m_strTransSourceAreaIDArr != null && objDept.m_strTransTargetAreaIDArr != null &&
                    objDept.m_strTransSourceAreaIDArr.Length == objDept.m_strTransTargetAreaIDArr.Length)
                {
                    // More than one target department name marks the stay as having a department
                    // change. This method sets the flag only to true.
                    if (objDept.m_strTransTargetDeptNameArr.Length > 1)
                    {
                        ChangeDept = true;
                    }
                    for (int i = 0; i < objDept.m_strTransTargetAreaIDArr.Length; i++)
                    {
                        // Each transfer becomes "area(stamp)," where the stamp is the first 13
                        // characters of the date text with hyphens removed. For example, a
                        // "yyyy-MM-dd HH:mm:ss" value becomes "yyyyMMdd HH". Every entry,
                        // including the last, ends with a comma.
                        sDept += objDept.m_strTransTargetAreaNameArr[i] + "(" + objDept.m_strTransAreaDateArr[i].Substring(0, 13).Replace("-", "") + "),";
                    }
                }
            }
            m_objPrintInfo.m_strChangeDept = sDept;
        }
        /// <summary>
        /// 是否需要修改标志
        /// </summary>
        public bool m_BlnNeedModifyFlag
        {
            set { m_blnNeedModifyFlag = value; }
        }

        /// <summary>
        /// 由系统初始化打印内容，此函数必须在设置了病史号之后调用
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared first, even on the error return below, so m_objGetPrintInfo does not call
            // this method again for the same data.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // If the inpatient ID or either date is missing, the collection is set to null.
            // Hjalriria days and print values are still computed below.
            if (this.m_objPrintInfo.m_strInPatentID == "" || this.m_objPrintInfo.m_dtmInPatientDate == DateTime.MinValue || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                this.m_objCollection = null;
            }
            else
            {
                // The open date is passed as text in "yyyy-MM-dd HH:mm:ss" form. A zero or
                // negative result returns at once, which skips the day count and
                // m_mthSetPrintValue.
                long lngRes = this.m_objRecordsDomain.m_lngGetAllInfo(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), out this.m_objCollection);
                if (lngRes <= 0)
                {
                    return;
                }

                string m_strPrintTime = "";
                m_objRecordsDomain.m_strGetFirstPrintDate(m_strRegisterID, out m_strPrintTime);
                DateTime m_dtmPrintTime;
                // With no stored first-print date, the current time is used. That leaves
                // m_dtmFirstPrintTime non-minimum, so m_mthEndPrint will go on to store the date.
                if (m_strPrintTime == null || m_strPrintTime.Trim() == "")
                    m_dtmPrintTime = DateTime.Now;
                else
                    m_dtmPrintTime = DateTime.Parse(m_strPrintTime);
                m_objPrintInfo.m_dtmFirstPrintTime = m_dtmPrintTime;

            }

            m_objPrintInfo.m_objCollection = m_objCollection;
            DateTime dtmOut = m_objPrintInfo.m_dtmOutHjalririaDate;
            // A missing discharge date (either sentinel) falls back to the current time, so the
            // stay length counts up to now.
            if (dtmOut == new DateTime(1900, 1, 1) || dtmOut == DateTime.MinValue)
            {
                clsGetCurrentTime m_objTime = new clsGetCurrentTime();
                dtmOut = m_objTime.m_dtmDateTimeNow();
            }
            // The day count starts from the HIS admission date, not from m_dtmInPatientDate, which
            // is checked above.
            m_objPrintInfo.m_strInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate, dtmOut).ToString();

            if (m_objPrintInfo.m_objCollection != null && (m_objPrintInfo.m_objCollection.m_objContent != null))
            {
                //操作示型
                this.m_strOperation = m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                //新生儿数量
                this.m_strBaby = m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                //化疗示型
                this.m_strChemotherapy = m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;

            }

            // Runs on both branches above, so values are pushed to the print lines even when no
            // collection was loaded.
            this.m_mthSetPrintValue();
        }

        /// <summary>
        /// 由外界初始化打印内容
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            // The check compares the simple type name only. On a mismatch it shows a message box
            // and then carries on to the cast below.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InHjalririaMainRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // Externally supplied data is never written back: m_mthEndPrint returns early when
            // this flag is false.
            this.m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_InHjalririaMainRecord)p_objPrintContent;
            m_objCollection = m_objPrintInfo.m_objCollection;
            m_mthSetPrintValue();
        }

        /// <summary>
        /// 返回传入数据
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {

            // Lazy initialisation applies only to database-sourced data. Externally supplied
            // content is returned as it was set.
            if (m_blnIsFromDataSource)
            {
                if (this.m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                if (m_blnWantInit)
                {
                    this.m_mthInitPrintContent();
                }
            }
            // A missing open date returns null instead of the object, whichever source filled it.
            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                return null;
            }
            return m_objPrintInfo;
        }

        /// <summary>
        /// 初始化打印设置
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Fonts, pen and brush are created once per job and freed in m_mthDisposePrintTools.
            // Sizes are in points, while drawing coordinates elsewhere are in millimetres.
            m_fotTitleFont = new Font("黑体", 12, FontStyle.Bold);
            m_fotHeaderFont = new Font("黑体", 14, FontStyle.Bold);
            m_fotRetangleFont = new Font("宋体", 16);
            m_fotSmallFont = new Font("宋体", 10.5f);
            m_GridPen = new Pen(Color.Black, 0.2f);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
            // Starting each job on the first page lets m_mthPrintPageSub draw the full title
            // block.
            m_bolIfFirst = true;

        }
        /// <summary>
        /// 释放打印设置对象
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // The fields start as null, so this must only run after m_mthInitPrintTool. The
            // page-setting object is not disposed here.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotRetangleFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        /// <summary>
        /// 开始打印的入口函数
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 打印页面
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs args = (PrintPageEventArgs)p_objPrintArg;
            // Preview draws each page once and does not use the dummy double pass.
            if (this.m_blnPreview)
            {
                this.m_mthPrintPageSub(args);
                return;
            }
            // Clear only wipes the drawing surface, so on the first page the reset rewinds what
            // the first pass consumed and the next pass draws the same lines again.
            if (m_blnIsDummy && m_bolIfFirst)
            {
                this.m_mthPrintPageSub(args);
                args.Graphics.Clear(Color.White);
                this.m_mthResetWhenEndPrint();
            }
            this.m_mthPrintPageSub(args);
        }

        /// <summary>
        /// 输出结束打印标志
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // The reset runs before any early return, so every job ends with the context rewound
            // and Y back at 41.
            this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
            // The first print date is stored only for database-sourced data that has an inpatient
            // ID and a loaded collection.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objCollection == null)
            {
                return;
            }
            // A cancelled job, or one with no first-print time, leaves the stored date untouched.
            if (((PrintEventArgs)p_objPrintArg).Cancel || m_objPrintInfo.m_dtmFirstPrintTime == DateTime.MinValue)
                return;
            long lngRes = this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID);
            if (lngRes <= 0)
            {
                // -40 shows the not-permitted message. Zero and every other non-positive code are
                // ignored without a message.
                switch (lngRes)
                {
                    case -40:
                        clsEmrPublicMethod.s_mthShowNotPermitMessage();
                        break;
                    case 0:
                        break;
                    default:
                        break;


                }
            }
        }

        /// <summary>
        /// 实际打印开始之前的初始化工作
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }
        /// <summary>
        /// 打印函数
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Defaults to a single page. Only the page-full case in the loop below asks for
            // another page.
            e.HasMorePages = false;
            GraphicsUnit ug = e.Graphics.PageUnit;
            // Millimetres are used for all drawing here, and the caller's unit is restored at the
            // end.
            e.Graphics.PageUnit = e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            // Any page count other than 1 prints the short name and inpatient-ID header.
            if (m_intPages != 1)
            {
                m_mthPrintTitleInfoTwo(e);
            }
            // The full title block and its rule at 39 mm, spanning the 13–197 mm margins, are
            // drawn only on the first page and only when the constructor asked for a title.
            if (m_bolIfFirst && s_blnPrintTitle)
            {
                this.m_mthPrintTitleInfo(e);
                e.Graphics.DrawLine(m_GridPen, 13, 39, 197, 39);
            }

            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                // The context advances m_intYPos by ref as it prints each line.
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);
                // A Y of exactly 1000 is the page-full signal. It breaks to a new page only if
                // lines remain; otherwise the loop ends and HasMorePages stays false.
                if (m_intYPos == 1000 && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    m_bolIfFirst = false;
                    // The next page resumes at 17 mm because continuation pages have no full title
                    // block.
                    m_intYPos = 17;
                    break;
                }
            }
            e.Graphics.PageUnit = ug;
        }

        /// <summary>
        /// 实际打印结束之后的中断工作
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            this.m_mthResetWhenEndPrint();
        }
        /// <summary>
        /// 打印完成之后重置一些参数
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            // Rewinds the print context so the next job or pass starts from its first line.
            // m_mthPrintPage depends on this for dummy prints.
            this.m_objPrintContext.m_mthReset();
            this.m_intYPos = 41;//以mm为单位
            this.m_bolIfFirst = true;
        }

        /// <summary>
        /// Draws the first-page title block: a frame, the institution name or labelled blanks, the
        /// record header, a payment-mode box, the card number, the admission count and the record
        /// number.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            float fltLine = 0;
            Pen p = new Pen(Brushes.Black, 0.1f);
            clsEveryRecordPageInfo m_objPrintEveryPage = new clsEveryRecordPageInfo();
            if (m_objPrintInfo != null)
            {
                // The record number shown on the title is the HIS inpatient ID.
                m_objPrintEveryPage.m_strPatientHistoryNO = m_objPrintInfo.m_strHISInPatientID;
            }
            else
            {
                m_objPrintEveryPage.m_strPatientHistoryNO = string.Empty;
            }
            // Without loaded content, all four header fields are blanked, including the record
            // number set just above.
            if (this.m_objCollection != null && m_objCollection.m_objContent != null)
            {
                m_objPrintEveryPage.m_strInsuranceNum = this.m_objCollection.m_objContent.m_strInsuranceNum;
                m_objPrintEveryPage.m_strTimes = this.m_objPrintInfo != null ? this.m_objPrintInfo.m_strTimes : "";
                m_objPrintEveryPage.m_strModeOfPayment = this.m_objCollection.m_objContent.m_strModeOfPayment;
            }
            else
            {
                m_objPrintEveryPage.m_strInsuranceNum = "";
                m_objPrintEveryPage.m_strTimes = "";
                m_objPrintEveryPage.m_strModeOfPayment = "";
                m_objPrintEveryPage.m_strPatientHistoryNO = "";

            }
            string mode = m_objPrintEveryPage.m_strModeOfPayment;
            // An empty mode stays empty and the box is left blank. Each listed payment category
            // maps to a digit from 1 to 8, and "其它" or any unlisted text becomes "9".
            if (mode.Length >= 1)
            {
                switch (mode)
                {
                    case "城镇职工基本医疗保险":
                        mode = "1";
                        break;
                    case "城镇居民基本医疗保险":
                        mode = "2";
                        break;
                    case "新型农村合作医疗":
                        mode = "3";
                        break;
                    case "贫困救助":
                        mode = "4";
                        break;
                    case "商业医疗保险":
                        mode = "5";
                        break;
                    case "全公费":
                        mode = "6";
                        break;
                    case "全自费":
                        mode = "7";
                        break;
                    case "其他社会保险":
                        mode = "8";
                        break;
                    case "其它":
                        mode = "9";
                        break;
                    default:
                        mode = "9";
                        break;
                }
            }

            GraphicsUnit pu = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            SizeF sze1 = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont);
            SizeF sze2 = e.Graphics.MeasureString("中 医 住 院 病 案 首 页", this.m_fotHeaderFont);
            PointF ptI = this.m_objPageSetting.m_getCoordinatePoint(13);
            float fltFive = ptI.X;
            float fltThree = sze2.Width / 2;
            float fltSix = sze1.Width / 2;
            // The frame is a top line at coordinate point 12 plus 1 mm across the 13–197 mm
            // margins, with two 26 mm verticals down its ends.
            e.Graphics.DrawLine(p, 13, this.m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 197, this.m_objPageSetting.m_getCoordinatePoint(12).Y + 1);
            e.Graphics.DrawLine(p, 13, this.m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 13, this.m_objPageSetting.m_getCoordinatePoint(12).Y + 27);
            e.Graphics.DrawLine(p, 197, this.m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 197, this.m_objPageSetting.m_getCoordinatePoint(12).Y + 27);
            // For this one enmHjalriria value, the real name is drawn in a larger font at a fixed
            // position. All other hjalririas get labelled blanks with the name and agency code
            // overlaid.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.义乌总院)
            {
                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, new System.Drawing.Font("华文新魏", 20.5f), Brushes.Black, 65, 16);
            }
            else
            {
                e.Graphics.DrawString("医疗机构______________________________", this.m_fotTitleFont, this.m_slbBrush, 15 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(12).Y + 4);
                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, this.m_fotTitleFont, this.m_slbBrush, 34 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(12).Y + 4);
                e.Graphics.DrawString("（卫生机构(组织)代码：______________________）", this.m_fotTitleFont, this.m_slbBrush, 95 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(12).Y + 4);
                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strAgencyID, this.m_fotTitleFont, this.m_slbBrush, 144 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(12).Y + 4);

            }
            e.Graphics.DrawString("中 医 住 院 病 案 首 页 ", this.m_fotHeaderFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(13));
            e.Graphics.DrawString("医疗付费方式：", this.m_fotSmallFont, this.m_slbBrush, 15 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(13).Y + 1);
            // A 3 × 3 mm box at x=44, with the payment digit drawn at the same origin so it sits
            // inside the box.
            e.Graphics.DrawRectangle(new Pen(this.m_slbBrush,.1f), 44 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(13).Y + 1,3,3);
            e.Graphics.DrawString(mode, this.m_fotSmallFont, this.m_slbBrush, 44 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(13).Y + 1);
            e.Graphics.DrawString("健康卡号：", this.m_fotSmallFont, this.m_slbBrush, 15 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(m_objPrintEveryPage.m_strInsuranceNum, this.m_fotSmallFont, this.m_slbBrush, 39 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(2).Y);
            // The admission count is drawn at x=94, inside the gap in the "第     次住院" label that
            // starts at x=86.
            e.Graphics.DrawString("第     次住院", this.m_fotSmallFont, this.m_slbBrush, 86 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(m_objPrintEveryPage.m_strTimes, this.m_fotSmallFont, this.m_slbBrush, 94 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString("病案号：___________ ", this.m_fotSmallFont, this.m_slbBrush, 153 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(m_objPrintEveryPage.m_strPatientHistoryNO, this.m_fotSmallFont, this.m_slbBrush, 169 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(2).Y);

            // The caller's unit is restored, so the caller's own unit handling is unaffected.
            e.Graphics.PageUnit = pu;

        }
        /// <summary>
        /// 打印表头
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfoTwo(PrintPageEventArgs e)
        {

            float fltLine = 0;
            clsEveryRecordPageInfo m_objPrintEveryPage = new clsEveryRecordPageInfo();


            GraphicsUnit pu = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            // The header line sits 22 mm above coordinate point 2's Y. Unlike the first-page
            // title, it reads the print info without a null check.
            e.Graphics.DrawString("姓名：", this.m_fotSmallFont, this.m_slbBrush, 10 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, this.m_fotSmallFont, this.m_slbBrush, 20 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString("住院号：", this.m_fotSmallFont, this.m_slbBrush, 154 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, this.m_fotSmallFont, this.m_slbBrush, 169 - fltLine, this.m_objPageSetting.m_getCoordinatePoint(2).Y - 22);

            e.Graphics.PageUnit = pu;



        }
    }
}
