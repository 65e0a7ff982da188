/*
 * Prints the inpatient first-page record through the infPrintRecord interface, drawing in
 * millimetres on a PrintDocument's pages. Data arrives in one of two ways. From the database,
 * m_mthSetPrintInfo is followed by m_mthInitPrintContent, which m_objGetPrintInfo can also call
 * lazily. Ready-made content comes in through m_mthSetPrintContent instead, and both paths end in
 * m_mthSetPrintValue. A print job needs m_mthInitPrintTool for fonts and pens, m_mthPrintPage once
 * per page, m_mthEndPrint to rewind the print context, y position and first-page flag, and
 * m_mthDisposePrintTools to release the drawing objects. When an uncancelled print of database
 * data completes, the first print date is written back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病案首页打印工具类
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_cydavan : infPrintRecord
    {
        /// <summary>
        /// Domain object that loads the print info, the record collection, transfer data and the
        /// first print date, and that stores that date after printing. Every m_mthSetPrintInfo call
        /// creates a new one.
        /// </summary>
        clsInHjalririaMainRecordDomain_cydavan m_objRecordsDomain;
        // HIS数据
        clsPrintInfo_InHjalririaMainRecord m_objPrintInfo;
        // EMR数据
        clsInHjalririaMainRecord_Collection m_objCollection;
        /// <summary>
        /// Patient passed to the last m_mthSetPrintInfo call. Its register ID is also kept in
        /// m_strRegisterID for the later database calls.
        /// </summary>
        clsEmrPatient_VO m_objCurrentPatient;
        /// <summary>
        /// 设置当前是否为预览
        /// </summary>
        public bool m_BlnPreview { set { m_blnPreview = value; } }
        /// <summary>
        /// 设置当前文档是否为框架程序设置的伪文档
        /// </summary>
        public bool m_BlnIsDummy { set { m_blnIsDummy = value; } }

        /// <summary>
        /// 设置属性：出院病案首页是否修改过。
        /// 内容中包含“是否重新提交过”的标记。
        /// 如果没有修改，那么要把病人状态即所有病人的“是否重新提交过”变为1。
        /// </summary>
        public bool m_BlnNeedModifyFlag { set { m_blnNeedModifyFlag = value; } }

        bool m_blnIsDummy;//当前文档是否为框架程序设置的伪文档
        /// <summary>
        /// True while the data comes from the database. m_mthSetPrintContent clears it, which makes
        /// m_objGetPrintInfo skip lazy loading and m_mthEndPrint skip the first-print-date update.
        /// </summary>
        bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Stays set until content has been loaded, so m_objGetPrintInfo calls
        /// m_mthInitPrintContent at most once. Both loading methods clear it.
        /// </summary>
        bool m_blnWantInit = true;
        /// <summary>
        /// Defaults to preview, so m_mthPrintPage takes the single-pass path unless m_BlnPreview is
        /// set to false.
        /// </summary>
        bool m_blnPreview = true;
        bool m_blnNeedModifyFlag = true;//出院病案首页是否修改过。内容中包含“是否重新提交过”的标记。如果没有修改，那么要把病人状态即所有病人的“是否重新提交过”变为1。
        
        /// <summary>
        /// Flags copied from the record content in m_mthInitPrintContent. They stay "0" when no
        /// content has been loaded and are overwritten only when content exists.
        /// </summary>
        public string m_strOperation = "0";
        public string m_strBaby = "0";
        public string m_strChemotherapy = "0";

        /// <summary>
        /// Register ID of the current patient, or empty when the patient passed in is null. It is
        /// the key for loading records and for reading and storing the first print date.
        /// </summary>
        string m_strRegisterID = string.Empty;

        /// <summary>
        /// Print context that yields the form's lines one at a time. m_mthPrintPageSub pulls lines
        /// from it until none remain, and m_mthResetWhenEndPrint rewinds it for the next pass.
        /// </summary>
        clsPrintContext m_objPrintContext;
        /// <summary>
        /// Drawing objects are created in m_mthInitPrintTool and disposed in
        /// m_mthDisposePrintTools, so all page drawing must happen between those two calls.
        /// </summary>
        Font m_fotTitleFont;
        Font m_fotRetangleFont;
        Font m_fotHeaderFont;
        Font m_fotSmallFont;

        Pen m_GridPen;
        SolidBrush m_slbBrush;
        /// <summary>
        /// Gives the millimetre points of the header rows by index; this class uses indexes 2, 12
        /// and 13.
        /// </summary>
        clsPrintPageSettingForRecord m_objPageSetting;

        /// <summary>
        /// One field for each clsPrintLine type of the form.
        /// </summary>
        clsPrintLine1 m_objLine1;
        clsPrintLine130 m_objLine130;
        clsPrintLine2 m_objLine2;
        clsPrintLine131 m_objLine131;
        clsPrintLine132 m_objLine132;
        clsPrintLine4 m_objLine4;
        clsPrintLine3 m_objLine3;
        clsPrintLine5 m_objLine5;
        clsPrintLine133 m_objLine133;
        clsPrintLine6B m_objLine6B;
        clsPrintLine6 m_objLine6;
        clsPrintLine7 m_objLine7;
        clsPrintLine8 m_objLine8;
        clsPrintLine8a m_objLine8a;
        clsPrintLine8b m_objLine8b;
        clsPrintLine1111 m_objLine1111;
        clsPrintLine3333 m_objLine3333;
        clsPrintLine1222 m_objLine1222;
        clsPrintLine10 m_objLine10;
        clsPrintLine11 m_objLine11;
        clsPrintLine12 m_objLine12;
        clsPrintLine13 m_objLine13;
        clsPrintLine14 m_objLine14;
        clsPrintLine15 m_objLine15;
        clsPrintLine16 m_objLine16;
        clsPrintLine124 m_objLine124;
        clsPrintLine19 m_objLine19;
        clsPrintLine20 m_objLine20;
        clsPrintLine21 m_objLine21;
        clsPrintLine100 m_objLine100;
        clsPrintLine101 m_objLine101;
        clsPrintLine102 m_objLine102;
        clsPrintLine134 m_objLine134;
        clsPrintLine135 m_objLine135;
        clsPrintLine136 m_objLine136;
        clsPrintLine137 m_objLine137;
        clsPrintLine103 m_objLine103;
        clsPrintLine104 m_objLine104;
        clsPrintLine105 m_objLine105;
        clsPrintLine106 m_objLine106;
        clsPrintLine107 m_objLine107;
        clsPrintLine108 m_objLine108;
        clsPrintLine109 m_objLine109;
        clsPrintLine110 m_objLine110;
        clsPrintLine111 m_objLine111;
        clsPrintLine112 m_objLine112;
        clsPrintLine113 m_objLine113;
        clsPrintLine114 m_objLine114;
        clsPrintLine115 m_objLine115;
        clsPrintLine116 m_objLine116;
        clsPrintLine117 m_objLine117;
        clsPrintLine118 m_objLine118;
        clsPrintLine119 m_objLine119;
        clsPrintLine139 m_objLine139;
        clsPrintLine121 m_objLine121;
        clsPrintLine122 m_objLine122;
        clsPrintLine123 m_objLine123;
        clsPrintLine125 m_objLine125;
        clsPrintLine126 m_objLine126;
        clsPrintLine127 m_objLine127;
        clsPrintLine140 m_objLine140;
        clsPrintLine141 m_objLine141;
        clsPrintLine142 m_objLine142;
        clsPrintLine143 m_objLine143;
        clsPrintLine144 m_objLine144;
        clsPrintLine145 m_objLine145;
        clsPrintLine146 m_objLine146;
        clsPrintLine147 m_objLine147;
        clsPrintLine148 m_objLine148;

        clsPrintLine128 m_objLine128;
        clsPrintLine129 m_objLine129;

        clsPrintLine138 m_objLine138;

        /// <summary>
        /// Vertical position in millimetres for the next line. The value 41 puts the first page's
        /// body just under the rule drawn at 39 mm. Continuation pages start at 17, and
        /// m_mthResetWhenEndPrint restores 41.
        /// </summary>
        int m_intYPos = 41;
        /// <summary>
        /// Static, so one value is shared by every instance. Any value other than 1 makes each page
        /// carry the name and inpatient ID header.
        /// </summary>
        public static int m_intPages;
        /// <summary>
        /// True until the first page break. It gates the title block and the dummy first pass, and
        /// the reset sets it back.
        /// </summary>
        bool m_bolIfFirst = true;

        /// <summary>
        /// Static, so the flag from the last constructor that took one applies to every instance,
        /// including instances built with the parameterless constructor.
        /// </summary>
        static bool s_blnPrintTitle;

        #region 公共方法
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_blnPrintTitle"></param>
        public clsInHjalririaMainRecordPrintTool_cydavan(bool p_blnPrintTitle)
        {
            s_blnPrintTitle = p_blnPrintTitle;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsInHjalririaMainRecordPrintTool_cydavan()
        {
        }

        /// <summary>
        /// 设置打印函数需要的基本信息,通过读取病人的写入在数据库中的数据
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Marks the data as database-sourced and replaces any earlier print info and domain,
            // so a second call starts from fresh objects.
            m_blnIsFromDataSource = true;
            m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord();
            m_objRecordsDomain = new clsInHjalririaMainRecordDomain_cydavan();
            m_objCurrentPatient = p_objPatient;
            // The domain fills the print info for this patient and open date first. The transfer
            // data below then overrides some of its fields.
            m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate, ref m_objPrintInfo);
            //读取转科信息，给出院日期、出院科室、出院病房、进院科室、进院病房及“44转科科别”赋值
            clsInHjalririaMainTransDeptInstance l_objTransDeptInstance = null;
            // A null patient gives an empty register ID, which is still used for the transfer
            // lookup and for later loads.
            string l_registerID = p_objPatient == null ? "" : p_objPatient.m_strREGISTERID_CHR;
            m_strRegisterID = l_registerID;
            string l_transDeptName = "";  //转科科别（44项）
            // Fields are overridden only for a positive result with a non-null instance. Otherwise
            // the domain's values stay and the transfer department is left empty.
            long l_lngRes = m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(l_registerID, out l_objTransDeptInstance);
            if (l_lngRes > 0 && l_objTransDeptInstance != null)
            {
                //病人出院日期
                if (l_objTransDeptInstance.m_demOutPatientDate != DateTime.Parse("1900-1-1") && l_objTransDeptInstance.m_demOutPatientDate != DateTime.MinValue)
                    m_objPrintInfo.m_dtmOutHjalririaDate = l_objTransDeptInstance.m_demOutPatientDate;
                //出院科室
                m_objPrintInfo.m_strInHosptialSetionName = l_objTransDeptInstance.m_strInPatientDeptName;
                //出院病房
                m_objPrintInfo.m_strInSickRoomName = l_objTransDeptInstance.m_strInPatientBedName;
                //进院科室
                m_objPrintInfo.m_strOutHosptialSetionName = l_objTransDeptInstance.m_strOutPatientDeptName;
                //进院病房
                m_objPrintInfo.m_strOutSickRoomName = l_objTransDeptInstance.m_strOutPatientBedName;

                // With several transfer targets only the first is printed; for two departments,
                // just element 0 appears. A null or empty array leaves the item blank.
                if (l_objTransDeptInstance.m_strTransTargetDeptNameArr != null && l_objTransDeptInstance.m_strTransTargetDeptNameArr.Length > 0)
                    l_transDeptName = l_objTransDeptInstance.m_strTransTargetDeptNameArr[0];//这里只取第一个
            }
            m_objPrintInfo.m_strChangeDept = l_transDeptName;
        }

        /// <summary>
        /// 初始化打印内容,通过读取病人的写入在数据库中的数据
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before the null check, so even a call that stops here keeps
            // m_objGetPrintInfo from trying again.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // Records are loaded only when the print info has an inpatient ID, an admission date
            // and an open date. Otherwise the collection is cleared.
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue && m_objPrintInfo.m_dtmOpenDate != DateTime.MinValue)
            {
                // The open date is passed as text in 24-hour yyyy-MM-dd HH:mm:ss form, so 2 pm
                // becomes 14:00:00. A non-positive result ends the method here, before the days,
                // the flags and m_mthSetPrintValue are set.
                long l_lngRes = m_objRecordsDomain.m_lngGetAllInfo(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), out m_objCollection);
                if (l_lngRes <= 0)
                    return;
                //取首次打印时间
                string l_strFirstPrintTime = "";
                m_objRecordsDomain.m_strGetFirstPrintDate(m_strRegisterID, out l_strFirstPrintTime);
                DateTime l_dtmFirstPrintTime;
                // With no stored first print date, the current local time stands in. Either way
                // m_dtmFirstPrintTime gets a value on this path, and m_mthEndPrint checks that
                // value before storing the date.
                if (l_strFirstPrintTime == null || l_strFirstPrintTime.Trim() == "")
                    l_dtmFirstPrintTime = DateTime.Now;
                else
                    l_dtmFirstPrintTime = DateTime.Parse(l_strFirstPrintTime);
                m_objPrintInfo.m_dtmFirstPrintTime = l_dtmFirstPrintTime;
            }
            else
            {
                m_objCollection = null;
            }
            m_objPrintInfo.m_objCollection = m_objCollection;
            DateTime l_dtmOutHjalririaDate = m_objPrintInfo.m_dtmOutHjalririaDate;
            // A sentinel or missing discharge date means the patient has not left. The server's
            // current time then serves as the end date, so the day count runs up to now.
            if (l_dtmOutHjalririaDate == DateTime.Parse("1900-1-1") || l_dtmOutHjalririaDate == DateTime.MinValue)
            {
                clsGetCurrentTime l_objTimeServer = new clsGetCurrentTime();
                l_dtmOutHjalririaDate = l_objTimeServer.m_dtmDateTimeNow();
            }
            // The stay length is counted from the HIS admission date, not from m_dtmInPatientDate
            // checked above, and is stored as text.
            m_objPrintInfo.m_strInHjalririaDays = (clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate, l_dtmOutHjalririaDate)).ToString();

            // Without content, the three flags keep their earlier values.
            if (m_objPrintInfo.m_objCollection != null && m_objPrintInfo.m_objCollection.m_objContent != null)
            {
                m_strOperation = m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                m_strBaby = m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                m_strChemotherapy = m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;
            }
            m_mthSetPrintValue();//打印数据，UCPrintContext里
        }

        /// <summary>
        /// 设置打印函数需要的打印内容
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            // Only the type's simple name is compared. A mismatch shows a message box, and the
            // cast below then accepts or rejects the object.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InHjalririaMainRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // Content supplied this way is not treated as database data, so m_mthEndPrint will not
            // update the first print date for it.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_InHjalririaMainRecord)p_objPrintContent;
            m_objCollection = m_objPrintInfo.m_objCollection;
            m_mthSetPrintValue();
        }

        /// <summary>
        /// 取得病历正文修改属性
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // For database data, the content is loaded on the first call only.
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
            // Print info without an open date counts as no record and yields null.
            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                return null;
            }
            return m_objPrintInfo;
        }

        /// <summary>
        /// 打印初始化
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Font sizes are in points while drawing is in millimetres. The same objects serve
            // every page until m_mthDisposePrintTools runs.
            m_fotTitleFont = new Font("黑体", 12, FontStyle.Bold);
            m_fotHeaderFont = new Font("黑体", 14, FontStyle.Bold);
            m_fotRetangleFont = new Font("SimSun", 16);
            m_fotSmallFont = new Font("SimSun", 10.5F);
            m_GridPen = new Pen(Color.Black, (float)0.2);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
            // Resetting the flag here lets the title and the dummy first pass run again for a new
            // print job.
            m_bolIfFirst = true;
        }

        /// <summary>
        /// 打印结束
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Must follow m_mthInitPrintTool, because these fields are only assigned there.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotRetangleFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印每页
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            //printdocument类的标准printpage事件，用于接受或修改打印任务中每页打印的页面。
            PrintPageEventArgs e = (PrintPageEventArgs)p_objPrintArg;
            // Preview draws each page in a single pass. Printing adds the dummy first-page pass
            // below.
            if (m_blnPreview == true)
                m_mthPrintPageSub(e);
            else
            {
                // A dummy document's first page is drawn once and the surface is cleared to white
                // before the normal draw. The reset then rewinds m_intYPos and the print context,
                // so the second pass draws the same lines again.
                if (m_blnIsDummy && m_bolIfFirst)
                {
                    //打印和预览都可调用该函数
                    m_mthPrintPageSub(e);
                    e.Graphics.Clear(Color.White);
                    m_mthResetWhenEndPrint();
                }
                //打印函数，用于打印过程中或打印前的页面准备
                m_mthPrintPageSub(e);
            }
        }

        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // The reset runs first, so the print context and y position are rewound even when the
            // update below is skipped.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
            // The first print date is recorded only for database data that has an inpatient ID and
            // a loaded collection.
            if (!m_blnIsFromDataSource
                || m_objPrintInfo.m_strInPatentID == ""
                || m_objPrintInfo.m_objCollection == null)
                return;
            // A cancelled job leaves the stored first print date untouched.
            if (((PrintEventArgs)p_objPrintArg).Cancel == false)
            {
                if (m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue)
                {
                    //更新首次打印时间
                    long l_lngRes = m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID);

                    // Any non-zero result ends the method, and -40 also shows the not-permitted
                    // message.
                    if (l_lngRes != 0)
                    {
                        if (l_lngRes == -40)
                            clsEmrPublicMethod.s_mthShowNotPermitMessage();
                        return;//也没必要往下走了
                    }
                }
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Nothing is prepared when the job starts. State is set up by m_mthInitPrintTool and
        /// rewound when the job ends.
        /// </summary>
        void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Defaults to the last page; only a page break in the loop below asks for another.
            e.HasMorePages = false;
            GraphicsUnit Unit = e.Graphics.PageUnit;
            // All coordinates below are in millimetres. The caller's unit is restored at the end,
            // so other drawing on the same Graphics is unaffected.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter; //创建图形单位为mm
            // This header is drawn whenever the static page count differs from 1, on the first
            // page as well as later ones.
            if (m_intPages != 1)
            {
                m_mthPrintTitleInfoTwo(e);
            }
            // The title block and its closing rule at 39 mm appear only on the first page, and
            // only when the constructor asked for titles.
            if (m_bolIfFirst && s_blnPrintTitle)
            {
                m_mthPrintTitleInfo(e);
                e.Graphics.DrawLine(m_GridPen, 13, 39, 197, 39);
            }
            // Lines are drawn one at a time, and the context advances m_intYPos through the ref
            // argument.
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);
                // The page ends only when the context leaves the position at exactly 1000 and
                // lines remain. The next page resumes from 17 mm with the same context, so no line
                // is repeated.
                if (m_intYPos == 1000 && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    m_bolIfFirst = false;
                    m_intYPos = 17;
                    break;
                }
            }
            e.Graphics.PageUnit = Unit;
        }

        void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// Used both at job end and after the dummy first pass. It rewinds the context so lines
        /// print from the start again, and restores the first-page y position and flag.
        /// </summary>
        void m_mthResetWhenEndPrint()
        {
            m_objPrintContext.m_mthReset();
            m_intYPos = 41;
            m_bolIfFirst = true;
        }


        /// <summary>
        /// Draws the framed header: institution name and agency code, the form title, the payment
        /// mode box, health card number, admission count and record number.
        /// </summary>
        void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Horizontal offset subtracted from every x coordinate. At zero, the absolute
            // positions below are used as written.
            float l_CM = 0;
            Pen l_objPen = new Pen(Brushes.Black, (float)0.1);
            clsEveryRecordPageInfo l_objPageInfo = new clsEveryRecordPageInfo();
            if (m_objPrintInfo != null)
            {
                l_objPageInfo.m_strPatientHistoryNO = m_objPrintInfo.m_strHISInPatientID;
            }
            else
            {
                l_objPageInfo.m_strPatientHistoryNO = string.Empty;
            }
            // Without record content, all four header fields are blank, including the record
            // number set just above.
            if (m_objCollection != null && m_objCollection.m_objContent != null)
            {
                l_objPageInfo.m_strInsuranceNum = m_objCollection.m_objContent.m_strInsuranceNum;//健康卡号
                l_objPageInfo.m_strTimes = m_objPrintInfo != null ? m_objPrintInfo.m_strTimes : "";//入院次数
                l_objPageInfo.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;//医疗付款方式
            }
            else
            {
                l_objPageInfo.m_strInsuranceNum = "";
                l_objPageInfo.m_strTimes = "";
                l_objPageInfo.m_strModeOfPayment = "";
                l_objPageInfo.m_strPatientHistoryNO = "";
            }
            // Maps the payment mode name to its one-digit code for the box. An unknown name, like
            // 其它, becomes 9. An empty name skips the switch and prints nothing.
            string strType = l_objPageInfo.m_strModeOfPayment;
            if (strType.Length >= 1)
            {
                switch (strType)
                {
                    case "城镇职工基本医疗保险":
                        strType = "1";
                        break;
                    case "城镇居民基本医疗保险":
                        strType = "2";
                        break;
                    case "新型农村合作医疗":
                        strType = "3";
                        break;
                    case "贫困救助":
                        strType = "4";
                        break;
                    case "商业医疗保险":
                        strType = "5";
                        break;
                    case "全公费":
                        strType = "6";
                        break;
                    case "全自费":
                        strType = "7";
                        break;
                    case "其他社会保险":
                        strType = "8";
                        break;
                    case "其它":
                        strType = "9";
                        break;
                    default:
                        strType = "9";
                        break;
                }
            }
            GraphicsUnit Unit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter; //创建图形单位为mm
            SizeF hjalririaSize = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont);//医院名字
            SizeF titleSize = e.Graphics.MeasureString("住 院 病 案 首 页 ", m_fotHeaderFont);//住院病案首页
            PointF Title = m_objPageSetting.m_getCoordinatePoint(13);
            float positionX = Title.X;//住院病案首页距左侧的距离

            float xCenter = titleSize.Width / 2;//住院病案首页一半的宽度

            float xCenter1 = hjalririaSize.Width / 2;//医院名字一半的宽度
            // The top rule and two side lines frame a 27 mm tall block that starts 1 mm below row
            // point 12.
            e.Graphics.DrawLine(l_objPen, 13, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 197, m_objPageSetting.m_getCoordinatePoint(12).Y + 1);//横线
            e.Graphics.DrawLine(l_objPen, 13, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 13, m_objPageSetting.m_getCoordinatePoint(12).Y + 28);//左竖线
            e.Graphics.DrawLine(l_objPen, 197, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 197, m_objPageSetting.m_getCoordinatePoint(12).Y + 28);//右竖线
            e.Graphics.DrawString("医疗机构_______________________________", m_fotTitleFont, m_slbBrush, 33 - l_CM, m_objPageSetting.m_getCoordinatePoint(12).Y + 4);
            // The hjalriria name is drawn over the underline that starts after the label. The
            // agency code at 150 mm sits in the blanks of the bracketed label.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont, m_slbBrush, 56 - l_CM, m_objPageSetting.m_getCoordinatePoint(12).Y + 4);
            e.Graphics.DrawString("（组织机构代码：___________）", m_fotTitleFont, m_slbBrush, 120 - l_CM, m_objPageSetting.m_getCoordinatePoint(12).Y + 4);
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strAgencyID, m_fotTitleFont, m_slbBrush, 150 - l_CM, m_objPageSetting.m_getCoordinatePoint(12).Y + 4);
            e.Graphics.DrawString("中 医 住 院 病 案 首 页 ", m_fotHeaderFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(13));//标题
            e.Graphics.DrawString("医疗付费方式：", m_fotSmallFont, m_slbBrush, 15 - l_CM, m_objPageSetting.m_getCoordinatePoint(13).Y + 1);
            // The 3 mm box and the code are drawn at the same point, so the digit sits inside the
            // box.
            e.Graphics.DrawRectangle(new Pen(m_slbBrush, (float)0.1), 44 - l_CM, m_objPageSetting.m_getCoordinatePoint(13).Y + 1, 3, 3);
            e.Graphics.DrawString(strType, m_fotSmallFont, m_slbBrush, 44 - l_CM, m_objPageSetting.m_getCoordinatePoint(13).Y + 1);
            e.Graphics.DrawString("健康卡号：", m_fotSmallFont, m_slbBrush, 15 - l_CM, m_objPageSetting.m_getCoordinatePoint(2).Y);
            string l_strHealthNum = (m_objCollection != null && m_objCollection.m_objContent != null) ? m_objCollection.m_objContent.m_strHealthNum : "";
            e.Graphics.DrawString(l_strHealthNum, m_fotSmallFont, m_slbBrush, 39 - l_CM, m_objPageSetting.m_getCoordinatePoint(2).Y);
            // The count is drawn at 94 mm, inside the gap of the label that starts at 86 mm. The
            // record number likewise fills the underline after the label at 153 mm.
            e.Graphics.DrawString("第     次住院", m_fotSmallFont, m_slbBrush, 86 - l_CM, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(l_objPageInfo.m_strTimes, m_fotSmallFont, m_slbBrush, 94 - l_CM, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString("病案号：___________ ", m_fotSmallFont, m_slbBrush, 153 - l_CM, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(l_objPageInfo.m_strPatientHistoryNO, m_fotSmallFont, m_slbBrush, 169 - l_CM, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.PageUnit = Unit;
        }

        /// <summary>
        /// Continuation header: patient name and inpatient ID, drawn 22 mm above row point 2 and
        /// read directly from m_objPrintInfo.
        /// </summary>
        void m_mthPrintTitleInfoTwo(PrintPageEventArgs e)
        {
            float l_CM = 0;
            clsEveryRecordPageInfo l_objPageInfo = new clsEveryRecordPageInfo();
            GraphicsUnit Unit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter; //创建图形单位为mm
            e.Graphics.DrawString("姓名：", m_fotSmallFont, m_slbBrush, 10 - l_CM, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush, 20 - l_CM, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString("住院号：", m_fotSmallFont, m_slbBrush, 154 - l_CM, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, m_fotSmallFont, m_slbBrush, 169 - l_CM, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.PageUnit = Unit;
        }

        #endregion
    }
}
