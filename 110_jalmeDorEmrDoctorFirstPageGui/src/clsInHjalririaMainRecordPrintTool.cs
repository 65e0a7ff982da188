/*
 * Prints the inpatient record front page ("住院病案首页") through the infPrintRecord print callbacks.
 * Print data arrives in one of two ways. m_mthSetPrintInfo builds it from a patient and open date,
 * and m_mthInitPrintContent then loads the record collection and first-print date from the domain
 * object. Or m_mthSetPrintContent takes a ready clsPrintInfo_InHjalririaMainRecord from the
 * caller. During a print job, m_mthInitPrintTool creates the fonts and pens, m_mthPrintPage is
 * called once per page, m_mthEndPrint rewinds the print context and may record the first-print
 * date, and m_mthDisposePrintTools frees the drawing objects. m_intYPos and m_bolIfFirst carry the
 * vertical position and first-page state from one page call to the next.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

using jalmeDor.Emr.ValueObject;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 归档病历打印工具类
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool : infPrintRecord
    {
        //构造函数
        public clsInHjalririaMainRecordPrintTool(bool p_blnPrintTitle)
        {
            // Only when true does the first page get the hjalriria title block.
            s_blnPrintTitle = p_blnPrintTitle;
        }

        /// <summary>
        /// Sets no fields, so the title-printing flag keeps whatever value it already has.
        /// </summary>
        public clsInHjalririaMainRecordPrintTool()
        {
        }
        //---------------------------------------域----------------------------------------//
        //病历操作对象,方法等
        private clsInHjalririaMainRecordDomain m_objRecordsDomain;

        //封装的打印信息,由此从数据库中读出病历,保存在m_objCollection;也可以由此判断是否需要从数据库读取数据
        private clsPrintInfo_InHjalririaMainRecord m_objPrintInfo;

        //病历信息,可以由m_objPrintInfo.m_objCollection返回,亦可以设置此字段,并将此字段值赋予m_objPrintInfo.m_objCollection
        private clsInHjalririaMainRecord_Collection m_objCollection;

        private clsEmrPatient_VO m_objCurrentPatient;

        private bool m_blnIsDummy;

        private bool m_blnIsFromDataSource = true;     //true表示是从数据库中读取打印信息,false表示由外部函数控制读取(WantInit===false)
        /// <summary>
        /// Stays true until m_mthInitPrintContent or m_mthSetPrintContent runs. While it is true,
        /// m_objGetPrintInfo runs the initialisation lazily in data-source mode.
        /// </summary>
        private bool m_blnWantInit = true;

        //指定是否预览,如果先预览后打印,这个法必须写成public,再提供一个预览方法
        //这样做是为了当是要预览时可以详细地显示需要打印的病历内容
        public bool m_BlnPreview
        {
            // Write-only. When true, m_mthPrintPage draws each page once and skips the dummy-pass
            // logic.
            set
            {
                m_blnPreview = value;
            }
        }

        //是否是显示窗口,如果是显示框,那么就不指定打印机,否则是直接打印,指明p_objPrintSetting.PrinterName
        public bool m_BlnIsDummy
        {
            // Write-only. Only takes effect when preview is off and the first page is being drawn.
            set
            {
                m_blnIsDummy = value;
            }
        }
        /// <summary>
        /// These three default to "0" and are overwritten from the record content in
        /// m_mthInitPrintContent, but only when that content exists.
        /// </summary>
        public string m_strOperation = "0";
        public string m_strBaby = "0";
        public string m_strChemotherapy = "0";
        public bool m_BlnNeedModifyFlag
        {
            set { m_blnNeedModifyFlag = value; }
        }


        //打印上下文
        private clsPrintContext m_objPrintContext;

        //当前病人就诊号,Just For Convenient
        private string m_strRegisterID = string.Empty;

        /// <summary>
        /// These drawing objects are created in m_mthInitPrintTool and disposed in
        /// m_mthDisposePrintTools, so that initialisation has to run before any page is drawn.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotRetangleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        private bool m_blnPreview = true;
        private bool m_blnNeedModifyFlag = true;
        /// <summary>
        /// Vertical position in millimetres, passed by ref to the print context. It starts at 41,
        /// just below the title rule drawn at 39. Continuation pages restart at 17, and
        /// m_mthResetWhenEndPrint sets it back to 41.
        /// </summary>
        private int m_intYPos = 41;//定义一个是否已为第一张纸的判断

        /// <summary>
        /// Cleared when a page overflows so that later pages skip the title block.
        /// m_mthResetWhenEndPrint and m_mthInitPrintTool set it back to true.
        /// </summary>
        private bool m_bolIfFirst = true;

        //页面打印参数
        private clsPrintPageSettingForRecord m_objPageSetting;

        //打印行
        private clsPrintLine1 m_objLine1;
        private clsPrintLine2 m_objLine2;
        private clsPrintLine3 m_objLine3;
        private clsPrintLine4 m_objLine4;
        private clsPrintLine5 m_objLine5;
        private clsPrintLine6 m_objLine6;
        private clsPrintLine7 m_objLine7;
        private clsPrintLine8 m_objLine8;
        private clsPrintLine9 m_objLine9;
        private clsPrintLine10 m_objLine10;
        private clsPrintLine11 m_objLine11;
        private clsPrintLine12 m_objLine12;
        private clsPrintLine13 m_objLine13;
        private clsPrintLine14 m_objLine14;
        private clsPrintLine15 m_objLine15;
        private clsPrintLine16 m_objLine16;
        private clsPrintLine17 m_objLine17;
        private clsPrintLine18 m_objLine18;
        private clsPrintLine19 m_objLine19;
        private clsPrintLine20 m_objLine20;
        private clsPrintLine21 m_objLine21;
        private clsPrintLine100 m_objLine100;
        private clsPrintLine101 m_objLine101;
        private clsPrintLine102 m_objLine102;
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
        private clsPrintLine120 m_objLine120;
        private clsPrintLine121 m_objLine121;
        private clsPrintLine122 m_objLine122;
        private clsPrintLine123 m_objLine123;
        private clsPrintLine124 m_objLine124;
        private clsPrintLine125 m_objLine125;
        private clsPrintLine126 m_objLine126;
        private clsPrintLine127 m_objLine127;
        private clsPrintLine128 m_objLine128;
        private clsPrintLine129 m_objLine129;
        //---------------------------------------数据传输信元(公有方法)----------------------------------------//
        /// <summary>
        /// previous interface member
        /// 得到做好一切准备的住院病历打印信息
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Data-source mode lets m_objGetPrintInfo initialise lazily and lets m_mthEndPrint
            // write the first-print date back.
            m_blnIsFromDataSource = true;
            m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord();

            m_objRecordsDomain = new clsInHjalririaMainRecordDomain();

            //将传入的病人信息保留,后续读取标题时需要使用
            m_objCurrentPatient = p_objPatient;
            // The domain object fills the new print-info object through the ref parameter before
            // the transfer details are layered on top.
            m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate, ref m_objPrintInfo);

            clsInHjalririaMainTransDeptInstance l_e = null;
            string l_strChangeDept = "";
            // A null patient gives an empty register ID, which is also kept for the later queries.
            string l_strRegisterID = (p_objPatient != null) ? p_objPatient.m_strREGISTERID_CHR : "";
            this.m_strRegisterID = l_strRegisterID;
            // The transfer record is applied only when the call returns a positive result and
            // actually yields an instance.
            long l_lngInHjalririaMainTransDeptInstance = this.m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(l_strRegisterID, out l_e);
            if (l_lngInHjalririaMainTransDeptInstance > 0 && l_e != null)
            {
                // 1900-01-01 and DateTime.MinValue both count as "no discharge date". In that case
                // the discharge date the domain already set is left unchanged.
                if (!(l_e.m_demOutPatientDate == new DateTime(1900, 01, 01)) && !(l_e.m_demOutPatientDate == DateTime.MinValue))
                {
                    this.m_objPrintInfo.m_dtmOutHjalririaDate = l_e.m_demOutPatientDate;
                }
                this.m_objPrintInfo.m_strInHosptialSetionName = l_e.m_strInPatientDeptName;
                this.m_objPrintInfo.m_strInSickRoomName = l_e.m_strInPatientBedName;
                this.m_objPrintInfo.m_strOutHosptialSetionName = l_e.m_strOutPatientDeptName;
                this.m_objPrintInfo.m_strOutSickRoomName = l_e.m_strOutPatientBedName;
                if (l_e.m_strTransTargetDeptNameArr != null && l_e.m_strTransTargetDeptNameArr.Length > 0)
                {
                    // Only the first transfer target department name is printed.
                    l_strChangeDept = l_e.m_strTransTargetDeptNameArr[0];
                }
            }
            // Always assigned, so it is an empty string when there is no transfer record or no
            // target department.
            this.m_objPrintInfo.m_strChangeDept = l_strChangeDept;
        }
        //---------------------------------------数据交换信元(公有方法)-----------------------------------------//
        /// <summary>
        /// 对象实例化时或者外部控制参数改变之后初始化上下文和相关打印字段
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before the checks, so even after an early return m_objGetPrintInfo will not
            // retry the initialisation.
            m_blnWantInit = false;

            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            
            // The database is queried only when the patient ID is non-empty and both the admission
            // date and open date are set. Otherwise the collection is cleared.
            if (m_objPrintInfo.m_strInPatentID != "" &&
                m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue &&
                m_objPrintInfo.m_dtmOpenDate != DateTime.MinValue)
            {
                //根据打印信息从数据库中获取打印数据
                long l_lngRes = m_objRecordsDomain.m_lngGetAllInfo(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), out m_objCollection);

                // On failure the method returns before the collection is copied into the print
                // info, before the stay length is computed, and before m_mthSetPrintValue runs.
                if (l_lngRes <= 0)
                {
                    return;
                }

                //Return FirstPrintDate From Database
                string l_strFirstPrintDate = "";
                m_objRecordsDomain.m_strGetFirstPrintDate(m_strRegisterID, out l_strFirstPrintDate);

                DateTime l_dtmFirstPrintTime;
                // When no first-print date is stored, the current time is used. That makes
                // m_dtmFirstPrintTime non-MinValue, so m_mthEndPrint will store a date after a
                // completed job.
                if (l_strFirstPrintDate == null || l_strFirstPrintDate.Trim() == "")
                {
                    l_dtmFirstPrintTime = DateTime.Now;
                }
                else
                {
                    // DateTime.Parse uses the current culture and throws FormatException on text
                    // it cannot read.
                    l_dtmFirstPrintTime = DateTime.Parse(l_strFirstPrintDate);
                }

                m_objPrintInfo.m_dtmFirstPrintTime = l_dtmFirstPrintTime;
            }
            else
            {
                m_objCollection = null;
            }

            //将病历信息放到打印包中
            m_objPrintInfo.m_objCollection = m_objCollection;

            DateTime l_dtmOutHjalririaDate = m_objPrintInfo.m_dtmOutHjalririaDate;
            // A discharge date of 1900-01-01 or MinValue means the patient is still in hjalriria,
            // so the stay is counted up to the current time.
            if (l_dtmOutHjalririaDate == new DateTime(1900, 1, 1) || l_dtmOutHjalririaDate == DateTime.MinValue)
            {
                clsGetCurrentTime l_objGetCurrentTime = new clsGetCurrentTime();
                l_dtmOutHjalririaDate = l_objGetCurrentTime.m_dtmDateTimeNow();
            }
            // The stay is counted from the HIS admission date to the discharge date, or to the
            // current time when there is no discharge date.
            m_objPrintInfo.m_strInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate,l_dtmOutHjalririaDate).ToString();

            // Without record content the three flags keep their previous values, which are "0" on
            // a fresh instance.
            if (m_objPrintInfo.m_objCollection != null && m_objPrintInfo.m_objCollection.m_objContent != null)
            {
                this.m_strOperation = m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                this.m_strBaby = m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                this.m_strChemotherapy = m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;

            }

            m_mthSetPrintValue();//初始化打印内容(点击预览时为第一次)
        }

        /// <summary>
        /// 将外界提供的打印病历设置到工具类中,并从病历转换为打印信息
        /// 满足需要从客户端直接提供所需打印的病历的要求
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;

            // Only the runtime type name is compared, not the namespace. On a mismatch a message
            // is shown and execution carries on to the cast.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InHjalririaMainRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }

            // Caller-supplied mode: m_objGetPrintInfo will not initialise, and m_mthEndPrint will
            // not write the first-print date.
            m_blnIsFromDataSource = false;

            //强制类型转换
            m_objPrintInfo = (clsPrintInfo_InHjalririaMainRecord)p_objPrintContent;

            // Keeps the local collection in step with the supplied print info, because the title
            // drawing reads m_objCollection directly.
            m_objCollection = m_objPrintInfo.m_objCollection;

            //是由客户提供打印内容,那么对非法的打印内容处理应该由客户端负责
            m_mthSetPrintValue();
        }

        public object m_objGetPrintInfo()
        {
            // In data-source mode the first call runs m_mthInitPrintContent. Later calls return
            // the object that is already built.
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox(
                        "当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }

                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            // An unset open date means there is no record to print, so callers receive null
            // instead of empty print info.
            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                return null;
            }
            return m_objPrintInfo;
        }
        //---------------------------------------打印辅助函数信元----------------------------------------//

        //初始化需要打印的图像,线型等
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Font sizes are in points. The pen width below is in page units, which are
            // millimetres while the pages draw.
            m_fotTitleFont = new Font("黑体",15);
            m_fotHeaderFont = new Font("黑体",18,FontStyle.Bold);
            m_fotRetangleFont = new Font("SimSun", 16f);
            m_fotSmallFont = new Font("SimSun", 10.5F);
            m_GridPen = new Pen(Color.Black, 0.2F);
            m_slbBrush = new SolidBrush(Color.Black);

            m_objPageSetting = new clsPrintPageSettingForRecord();

            // Each new job starts on a first page, so the title block is drawn again.
            m_bolIfFirst = true;
        }
        //清除打印工具类(释放)
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes exactly the six objects created in m_mthInitPrintTool.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotRetangleFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        //每次打印前重新设值
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // Casts the untyped interface argument to PrintEventArgs before forwarding it.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印页
        /// </summary>
        /// <param name="e"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs l_e = (PrintPageEventArgs)p_objPrintArg;

            // In preview mode each call draws the page once and returns.
            if (m_blnPreview)
            {
                m_mthPrintPageSub(l_e);
                return;
            }

            // For a dummy job's first page, the page is drawn once and wiped to white, then the
            // context, Y position and first-page flag are rewound. The call below therefore draws
            // the same page again from the start. Any HasMorePages value set by the wiped pass is
            // overwritten, because m_mthPrintPageSub clears it first.
            if (m_blnIsDummy && m_bolIfFirst)
            {
                m_mthPrintPageSub(l_e);
                l_e.Graphics.Clear(System.Drawing.Color.White);
                m_mthResetWhenEndPrint();
            }

            //已经规定好了一页只打印一种病程指导菜单的对应的病程,所以这里不需要对数组分组
            m_mthPrintPageSub(l_e);
        }
        
        //打印结束之后释放资源和最新的病人信息作相应的更新
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // The reset happens before the early-return checks, so every job ends with the context
            // rewound, Y at 41 and the first-page flag set.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);

            // The first-print date is not stored when the content was supplied by the caller, when
            // there is no patient ID, or when no record was loaded.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == ""||m_objPrintInfo.m_objCollection == null)
            {
                return;
            }

            // A cancelled job leaves the stored first-print date unchanged.
            if (!((PrintEventArgs)p_objPrintArg).Cancel)
            {
                // After a successful initialisation this is either the stored date or the time of
                // that call, so in practice it is non-MinValue.
                if (m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue)
                {
                    long l_lngRes = m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID);
                    if (l_lngRes <= 0)
                    {
                        switch (l_lngRes)
                        {
                            // A result of -40 shows the not-permitted message. Any other
                            // non-positive result is passed over without notice.
                            case -40:
                                clsEmrPublicMethod.s_mthShowNotPermitMessage();
                                break;
                        }
                    }
                }
            }
        }
        //---------------------------------------打印辅助函数实现----------------------------------------//
        #region 私有成员函数

        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            
        }
        /// <summary>
        /// 每一页的打印实现
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Defaults to a single page and is set to true only when the content overflows.
            e.HasMorePages = false;
            // The original unit is restored at the end of the method. The early return on overflow
            // skips that restore, so the unit stays in millimetres for that page.
            GraphicsUnit l_enumPrintGraphicUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            // Whenever m_intPages is not 1, each page also gets the name and inpatient-number
            // header from m_mthPrintTitleInfoTwo.
            if (m_intPages != 1)
            {
                m_mthPrintTitleInfoTwo(e);
            }
            // The title block and the rule at y = 39 mm (x 13 to 197) appear only on the first
            // page and only when title printing was requested.
            if (m_bolIfFirst && s_blnPrintTitle == true)
            {
                m_mthPrintTitleInfo(e);
                e.Graphics.DrawLine(m_GridPen, 13, 39 ,197, 39 );
            }
            
            // Each call prints one line and advances m_intYPos through the ref parameter.
            while(m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);

                // The page ends only when Y is exactly 1000 and lines remain. The next page
                // resumes at 17 mm with no title block, because m_bolIfFirst is now false.
                if (m_intYPos == 1000 && m_objPrintContext.m_BlnHaveMoreLine)//这里标记同一种病程菜单中超出1000给打印的文本
                {
                    e.HasMorePages = true;
                    m_bolIfFirst = false;
                    m_intYPos = 17;
                    return;
                }
            }
            e.Graphics.PageUnit = l_enumPrintGraphicUnit;
        }

        /// <summary>
        /// 结束打印时的所有上下文环境;
        /// 目标是初始化m_objCurrentPrintCongtext,将m_objPrintCongtext中绑定的病程通知打印完了的置假;
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// 打印完成后重置变量信息
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            // Rewinds the context to its first line and restores the first-page Y of 41.
            m_objPrintContext.m_mthReset();
            m_intYPos = 41;
            m_bolIfFirst = true ;
        }

        /// <summary>
        /// 打印病程标题部分
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            //5毫米=0.5厘米
            //相距5毫米
            float l_gth5 = 0F;
            // Collects the header values. Every field falls back to an empty string so the drawing
            // calls below always receive text.
            clsEveryRecordPageInfo l_s = new clsEveryRecordPageInfo();
            if (m_objPrintInfo != null)
            {
                l_s.m_strPatientHistoryNO = m_objPrintInfo.m_strHISInPatientID;
            }
            else
            {
                l_s.m_strPatientHistoryNO = string.Empty;
            }

            // Without record content all four fields are blanked, including the history number set
            // just above.
            if (m_objCollection != null && m_objCollection.m_objContent != null)
            {
                l_s.m_strInsuranceNum = m_objCollection.m_objContent.m_strInsuranceNum;
                l_s.m_strTimes = m_objPrintInfo != null ? m_objPrintInfo.m_strTimes : "";
                l_s.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;
            }
            else
            {
                l_s.m_strInsuranceNum = "";
                l_s.m_strTimes = "";
                l_s.m_strModeOfPayment = "";
                l_s.m_strPatientHistoryNO = "";
            }

            // The first two characters of the payment mode are mapped to a code from 1 to 6, and
            // anything unmatched becomes 6. For example, "自费医疗" becomes "3". Text shorter than two
            // characters is printed unchanged, so an empty mode prints nothing in the box.
            string l_strNumber = l_s.m_strModeOfPayment;
            if (l_strNumber.Length >= 2)
            {
                switch (l_strNumber.Substring(0, 2))
                {
                    case "社会"://社会基本医疗保险
                        l_strNumber = "1";
                        break;
                    case "商业":
                        l_strNumber = "2";
                        break;
                    case "自费":
                        l_strNumber = "3";
                        break;
                    case "公费":
                        l_strNumber = "4";
                        break;
                    case "大病":
                        l_strNumber = "5";
                        break;
                    case "其它":
                        l_strNumber = "6";
                        break;
                    default:
                        l_strNumber = "6";
                        break;
                }
            }
            //医院名称
            GraphicsUnit l_enumPrintGraphicUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            Pen l_pLine  = new Pen(Brushes.Black,(float)0.1);
            //医院名称
            SizeF l_sizeF = e.Graphics.MeasureString(
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont);
            //住院病例首页
            SizeF l_sizeHeaderF = e.Graphics.MeasureString("住 院 病 案 首 页 ※", m_fotHeaderFont);
            float l_floTitleInfoX;

            // Centres the hjalriria name over the page title: title X plus half the title width
            // minus half the name width. With a title at 60 mm that is 80 mm wide and a name 50 mm
            // wide, the name starts at 60 + 40 - 25 = 75 mm.
            l_floTitleInfoX = m_objPageSetting.m_getCoordinatePoint(13).X + l_sizeHeaderF.Width / 2 - l_sizeF.Width / 2;

            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.
                m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont, m_slbBrush, l_floTitleInfoX, m_objPageSetting.m_getCoordinatePoint(12).Y);
            //住院病案首页
            e.Graphics.DrawString("住 院 病 案 首 页 ※", m_fotHeaderFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(13));

            //----------左边的编号----------
            e.Graphics.DrawString("医疗付款方式：", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(2));
            // A 3 mm box at x 44, y 33 mm. The payment code is drawn at the same x so that it sits
            // inside the box.
            e.Graphics.DrawRectangle(new Pen(m_slbBrush, 0.1f), 44f - l_gth5, 33f, 3f, 3f);
            e.Graphics.DrawString(l_strNumber, m_fotSmallFont, m_slbBrush, 44f - l_gth5, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString("医保号：", m_fotSmallFont, m_slbBrush, 55f - l_gth5, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(l_s.m_strInsuranceNum, m_fotSmallFont, m_slbBrush, 69f - l_gth5, m_objPageSetting.m_getCoordinatePoint(2).Y);
            // The admission count is drawn at 114 mm, inside the blank gap of "第     次住院".
            e.Graphics.DrawString("第     次住院", m_fotSmallFont, m_slbBrush, 106f - l_gth5, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(l_s.m_strTimes, m_fotSmallFont, m_slbBrush, 114f - l_gth5, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString("病案号：___________ ", m_fotSmallFont, m_slbBrush, 153f - l_gth5, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(l_s.m_strPatientHistoryNO, m_fotSmallFont, m_slbBrush, 169f - l_gth5, m_objPageSetting.m_getCoordinatePoint(2).Y);
            // Puts back the caller's page unit so that later drawing in m_mthPrintPageSub is
            // unaffected.
            e.Graphics.PageUnit = l_enumPrintGraphicUnit;
        }

        /// <summary>
        /// Header for pages when m_intPages is not 1: patient name and inpatient number, 22 mm
        /// above the payment row. It reads m_objPrintInfo without a null check, so print info must
        /// already be set.
        /// </summary>
        private void m_mthPrintTitleInfoTwo(PrintPageEventArgs e)
        {
            //5毫米=0.5厘米
            //相距5毫米
            float l_gth5 = 0F;
            Pen l_pLine = new Pen(Brushes.Black, (float)0.1);
            clsEveryRecordPageInfo l_s = new clsEveryRecordPageInfo();

            GraphicsUnit l_enumPrintGraphicUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            //----------左边的编号----------
            e.Graphics.DrawString("姓名：", m_fotSmallFont, m_slbBrush, 10f - l_gth5, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush, 20f - l_gth5, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);

            //----------右边的编号----------
            e.Graphics.DrawString("住院号：", m_fotSmallFont, m_slbBrush, 154f - l_gth5, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, m_fotSmallFont, m_slbBrush, 169f - l_gth5, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.PageUnit = l_enumPrintGraphicUnit;
        }
            #endregion
    }
}
