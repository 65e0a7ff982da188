/*
 * Prints an inpatient front-page record through the infPrintRecord print interface. Content comes
 * from one of two paths. The first is m_mthSetPrintInfo followed by m_mthInitPrintContent, which
 * m_objGetPrintInfo can run lazily, and which loads from the database domain object. The second is
 * m_mthSetPrintContent, which takes a ready clsPrintInfo_InHjalririaMainRecord. Both paths finish
 * in m_mthSetPrintValue. Printing expects m_mthInitPrintTool first, then m_mthPrintPage once per
 * page, then m_mthEndPrint and m_mthDisposePrintTools. Across pages, m_intYPos, m_bolIfFirst and
 * m_objPrintContext carry the position, and m_mthEndPrint and m_mthResetWhenEndPrint restore them.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 病案首页打印工具
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_talvibex : infPrintRecord
    {
        #region 成员变量

        private clsInHjalririaMainRecordDomain_talvibex m_objRecordsDomain;
        private clsPrintInfo_InHjalririaMainRecord m_objPrintInfo;
        private clsInHjalririaMainRecord_Collection m_objCollection;
        private clsEmrPatient_VO m_objCurrentPatient;
        /// <summary>
        /// Stays true until m_mthSetPrintContent supplies content directly. It decides whether
        /// m_objGetPrintInfo loads lazily and whether m_mthEndPrint records the first print date.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Both content paths clear this, so m_objGetPrintInfo triggers m_mthInitPrintContent at
        /// most once after m_mthSetPrintInfo.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// With preview off, makes m_mthPrintPage render the first page twice, wiping and resetting
        /// between the two passes.
        /// </summary>
        private bool m_blnIsDummy = false;
        /// <summary>
        /// These setters are write-only, so callers can change the mode flags but cannot read them
        /// back through them.
        /// </summary>
        public bool m_BlnPreview { set { m_blnPreview = value; } }
        public bool m_BlnIsDummy { set { m_blnIsDummy = value; } }

        /// <summary>手术统计</summary>
        public string m_strOperation = "0";
        /// <summary>分娩统计</summary>
        public string m_strBaby = "0";
        /// <summary>器官移植、化疗统计</summary>
        public string m_strChemotherapy = "0";

        /// <summary>
        /// Produces the body one line at a time and keeps its own progress across pages;
        /// m_mthResetWhenEndPrint rewinds it.
        /// </summary>
        private clsPrintContext m_objPrintContext;
        private string m_strRegisterID = string.Empty;
        private bool m_blnPreview = true;
        private bool m_blnNeedModifyFlag = true;
        /// <summary>
        /// The fonts, pen and brush are created in m_mthInitPrintTool and released in
        /// m_mthDisposePrintTools. Drawing before the first call or after the second fails.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotRetangleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        Pen m_GridPen;
        SolidBrush m_slbBrush;

        private clsPrintPageSettingForRecord m_objPageSetting;
        /// <summary>
        /// Vertical position in millimetres. 41 puts the first body line just under the title rule
        /// drawn at 39; later pages restart at 17.
        /// </summary>
        private int m_intYPos = 41;//页面行起始坐标
        /// <summary>
        /// True only while the first page is printing; the title block and its rule are drawn only
        /// then.
        /// </summary>
        private bool m_bolIfFirst = true;//是不是打印首页。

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
        private clsPrintLine7 m_objLine7;
        private clsPrintLine8 m_objLine8;
        private clsPrintLine10 m_objLine10;
        private clsPrintLine11 m_objLine11;
        private clsPrintLine12 m_objLine12;
        private clsPrintLine13 m_objLine13;
        private clsPrintLine15 m_objLine15;
        private clsPrintLine14 m_objLine14;
        private clsPrintLine16 m_objLine16;
        private clsPrintLine124 m_objLine124;
        private clsPrintLine17 m_objLine17;
        private clsPrintLine19 m_objLine19;
        private clsPrintLine20 m_objLine20;
        private clsPrintLine21 m_objLine21;
        private clsPrintLine100 m_objLine100;
        private clsPrintLine101 m_objLine101;
        private clsPrintLine102 m_objLine102;
        private clsPrintLine102a m_objLine102a;
        private clsPrintLine102b m_objLine102b;
        private clsPrintLine134 m_objLine134;
        private clsPrintLine134a m_objLine134a;
        private clsPrintLine135 m_objLine135;
        private clsPrintLine136 m_objLine136;
        private clsPrintLine137 m_objLine137;
        private clsPrintLine103 m_objLine103;
        private clsPrintLine104 m_objLine104;
        private clsPrintLine105 m_objLine105;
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
        private clsPrintLine147 m_objLine147;
        private clsPrintLine148 m_objLine148;
        private clsPrintLine128 m_objLine128;
        private clsPrintLine129 m_objLine129;
        private clsPrintLine150 m_objLine150;
        private clsPrintLine151 m_objLine151;
        private clsPrintLine152 m_objLine152;
        private clsPrintLine153 m_objLine153;
        private clsPrintLine154 m_objLine154;
        private clsPrintLine155 m_objLine155;
        private clsPrintLine156 m_objLine156;
        private clsPrintLine157 m_objLine157;
        private clsPrintLine158 m_objLine158;
        private clsPrintLine159 m_objLine159;
        private clsPrintLine138 m_objLine138;

        #endregion

        /// <summary>
        /// The flag decides whether the first page gets the title block in m_mthPrintPageSub.
        /// </summary>
        public clsInHjalririaMainRecordPrintTool_talvibex(bool p_blnPrintTitle)
        {
            s_blnPrintTitle = p_blnPrintTitle;
        }
        public clsInHjalririaMainRecordPrintTool_talvibex()
        {

        }
        /// <summary>
        /// 设置打印数据
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Marks the content as database-sourced, so the lazy load and the first-print-date
            // update apply.
            m_blnIsFromDataSource = true;
            m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord();
            m_objRecordsDomain = new clsInHjalririaMainRecordDomain_talvibex();
            m_objCurrentPatient = p_objPatient;
            // The domain object fills the new print info through the ref parameter; the transfer
            // lookup below then overrides some of its fields.
            m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate, ref m_objPrintInfo);

            clsInHjalririaMainTransDeptInstance objInstance = null;
            // A null patient yields an empty registration ID, and every later domain lookup in
            // this class reuses that value.
            string m_strInpatientNo = p_objPatient == null ? "" : p_objPatient.m_strREGISTERID_CHR;
            m_strRegisterID = m_strInpatientNo;
            string m_strChangeDept = "";
            //如果是经院转科这儿一定可以查出来
            long m_lngRes = m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(m_strInpatientNo, out objInstance);
            if (m_lngRes > 0 && objInstance != null)
            {
                // Both 1900-01-01 and DateTime.MinValue mean "no discharge date", so the discharge
                // date already in the print info is kept.
                if (objInstance.m_demOutPatientDate != new DateTime(1900, 1, 1) && objInstance.m_demOutPatientDate != DateTime.MinValue)
                {
                    m_objPrintInfo.m_dtmOutHjalririaDate = objInstance.m_demOutPatientDate;
                }
                m_objPrintInfo.m_strInHosptialSetionName = objInstance.m_strInPatientDeptName;
                m_objPrintInfo.m_strInSickRoomName = objInstance.m_strInPatientBedName;
                m_objPrintInfo.m_strOutHosptialSetionName = objInstance.m_strOutPatientDeptName;
                m_objPrintInfo.m_strOutSickRoomName = objInstance.m_strOutPatientBedName;
                if (objInstance.m_strTransTargetDeptNameArr != null && objInstance.m_strTransTargetDeptNameArr.Length > 0)
                {
                    // Each target department is joined with a trailing space; for example, targets
                    // "A" and "B" give "A B ".
                    for (int i = 0; i < objInstance.m_strTransTargetDeptNameArr.Length; i++)
                    {
                        m_strChangeDept = m_strChangeDept + objInstance.m_strTransTargetDeptNameArr[i] + " ";
                    }
                    if (objInstance.m_strTransTargetDeptNameArr.Length > 0)
                        ChangeDept = true;
                }
            }
            // This is assigned even when no transfer was found, leaving an empty string.
            m_objPrintInfo.m_strChangeDept = m_strChangeDept;

        }

        public bool m_BlnNeedModifyFlag { set { m_blnNeedModifyFlag = value; } }
        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // This is cleared before the null check, so even a failed call stops m_objGetPrintInfo
            // from retrying initialisation.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // A missing inpatient ID, admission date or open date skips the database load. The
            // stay length and print values are still computed, with no collection.
            if ((m_objPrintInfo.m_strInPatentID == "") || (m_objPrintInfo.m_dtmInPatientDate == DateTime.MinValue) || (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue))
            {
                m_objCollection = null;
            }
            else
            {
                // The domain receives the open date as text in the "yyyy-MM-dd HH:mm:ss" format.
                long m_lngRes = m_objRecordsDomain.m_lngGetAllInfo(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), out m_objCollection);

                // A non-positive result returns before stay days, statistics and
                // m_mthSetPrintValue are touched, so those keep whatever they held before.
                if (m_lngRes <= 0)
                {
                    return;
                }

                string strFirstPrintDate = "";
                m_objRecordsDomain.m_strGetFirstPrintDate(m_strRegisterID, out strFirstPrintDate);
                DateTime dtmFirstPrintTime;
                // A record never printed before takes the current time as its first print time. A
                // stored value must be text that DateTime.Parse accepts, or the call throws.
                if (strFirstPrintDate == null || strFirstPrintDate.Trim() == "")
                {
                    dtmFirstPrintTime = DateTime.Now;
                }
                else
                {
                    dtmFirstPrintTime = DateTime.Parse(strFirstPrintDate);
                }
                // m_mthEndPrint checks this value: only a non-MinValue time leads to the
                // first-print-date update.
                m_objPrintInfo.m_dtmFirstPrintTime = dtmFirstPrintTime;
            }
            m_objPrintInfo.m_objCollection = m_objCollection;

            DateTime objTime = m_objPrintInfo.m_dtmOutHjalririaDate;
            // This uses the same two "no date" values. For a patient still in hjalriria, the stay
            // length is counted up to the current time. For example, admitted 3 days ago with no
            // discharge gives "3" or "4", depending on s_intCalInHjalririaDays.
            if (objTime == new DateTime(1900, 1, 1) || objTime == DateTime.MinValue)
            {
                clsGetCurrentTime objOperation = new clsGetCurrentTime();
                objTime = objOperation.m_dtmDateTimeNow();
            }
            // The stay is counted from the HIS admission date, not from m_dtmInPatientDate tested
            // above.
            m_objPrintInfo.m_strInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate, objTime).ToString();


            // Without loaded content, the three statistics keep their previous values, which are
            // "0" on a fresh instance.
            if (m_objPrintInfo.m_objCollection != null && m_objPrintInfo.m_objCollection.m_objContent != null)
            {
                m_strOperation = m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                m_strBaby = m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                m_strChemotherapy = m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;
            }

            m_mthSetPrintValue();
        }
        /// <summary>
        /// 这里的参数直接传clsPrintInfo_InHjalririaMainRecord类的实例
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InHjalririaMainRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // From here on, m_objGetPrintInfo hands back this same object and m_mthEndPrint skips
            // the database update.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_InHjalririaMainRecord)p_objPrintContent;
            m_objCollection = m_objPrintInfo.m_objCollection;
            m_mthSetPrintValue();
        }
        /// <summary>
        /// 如果前面设置时使用SetPrintInfo初始化的,这里就应该返回比如PrintRecordValue类的实例,否则如果设置的时候使用的是SetPrintContent函数的,那么这里要返回的就是传入的那个参数
        /// </summary>
        public object m_objGetPrintInfo()
        {
            // In the database path, content is loaded on first request if m_mthInitPrintContent
            // has not run yet.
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

            // In both paths, a record without an open date is reported as having no printable
            // content.
            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                return null;
            }

            return m_objPrintInfo;
        }
        /// <summary>
        /// 初始化打印工具比如初始化打印格式信息
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("黑体", 12, FontStyle.Bold);
            m_fotHeaderFont = new Font("黑体", 14, FontStyle.Bold);
            m_fotRetangleFont = new Font("宋体", 16);
            m_fotSmallFont = new Font("宋体", 10.5f);

            // The 0.2-wide pen draws the body rules, measured in millimetres because drawing
            // switches PageUnit first.
            m_GridPen = new Pen(Color.Black, 0.2f);
            m_slbBrush = new SolidBrush(Color.Black);

            m_objPageSetting = new clsPrintPageSettingForRecord();

            // Restarts pagination so the next job begins with the title page.
            m_bolIfFirst = true;
        }
        /// <summary>
        /// 打印结束时的释放设置信息的工作
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Must follow m_mthInitPrintTool; the objects stay disposed until it is called again.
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
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 打印一页
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs objPrintArg = ((PrintPageEventArgs)p_objPrintArg);
            // In preview, each call renders the current page once and returns.
            if (m_blnPreview)
            {
                m_mthPrintPageSub(objPrintArg);
                return;
            }
            else if (m_blnIsDummy && m_bolIfFirst)
            {
                m_mthPrintPageSub(objPrintArg);
                objPrintArg.Graphics.Clear(Color.White);
                m_mthResetWhenEndPrint();
            }
            // A normal print also reaches here, rendering the page once.
            m_mthPrintPageSub(objPrintArg);
        }
        /// <summary>
        /// 结束打印
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // The reset runs first, so the next job starts on the first page whatever happens
            // below.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);

            // Only database-sourced records that have an inpatient ID and loaded content record a
            // first print date.
            if ((m_blnIsFromDataSource == false) || (m_objPrintInfo.m_strInPatentID == "") || (m_objPrintInfo.m_objCollection == null))
            {
                return;
            }

            // A cancelled job leaves the stored first print date unchanged.
            if (((PrintEventArgs)p_objPrintArg).Cancel == false && m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue)
            {
                long m_lngRes = m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID);
                if (m_lngRes <= 0)
                {
                    switch (m_lngRes)
                    {
                        // -40 shows the not-permitted message; every other non-positive result
                        // returns silently.
                        case -40:
                            clsEmrPublicMethod.s_mthShowNotPermitMessage();
                            break;
                        case 0:
                            break;
                        default:
                            break;
                    }
                    return;
                }
            }
        }
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {

        }
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // The page is assumed to be the last; only the page-break branch below sets
            // HasMorePages to true.
            e.HasMorePages = false;

            GraphicsUnit objOldUnit = e.Graphics.PageUnit;

            // All coordinates that follow, including those in the title methods, are millimetres.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            // Any page other than number 1 gets the name and inpatient-number header, subject to
            // the FYStart check inside m_mthPrintTitleInfoTwo.
            if (m_intPages != 1)
            {
                m_mthPrintTitleInfoTwo(e);
            }

            if (m_bolIfFirst && s_blnPrintTitle)
            {
                m_mthPrintTitleInfo(e);
                e.Graphics.DrawLine(m_GridPen, 13, 39, 197, 39);
            }

            // Each call to m_mthPrintNextLine draws one line and moves m_intYPos by reference.
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);
                // A Y of exactly 1000 while lines remain is the page-break signal. For example,
                // when it occurs, the next page is requested, the title is turned off, and the
                // next page starts at 17. The return exits before the page unit is restored.
                if ((m_intYPos == 1000) && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    m_bolIfFirst = false;
                    m_intYPos = 17;
                    return;
                }
            }

            e.Graphics.PageUnit = objOldUnit;
        }
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();
        }
        /// <summary>
        /// End of print and the dummy pass both use this method to rewind the context and restore
        /// the first-page start at Y 41.
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            m_objPrintContext.m_mthReset();
            m_intYPos = 41;
            m_bolIfFirst = true;
        }

        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // fltMove is 0, so every x value below is the literal millimetre position.
            float fltMove = 0f;

            Pen RetanglePen = new Pen(Brushes.Black, 0.1f);

            clsEveryRecordPageInfo objEveryRecordPageInfo = new clsEveryRecordPageInfo();

            if (m_objPrintInfo != null)
            {
                // The case number shown on the page is the HIS inpatient ID, not m_strInPatentID.
                objEveryRecordPageInfo.m_strPatientHistoryNO = m_objPrintInfo.m_strHISInPatientID;
            }
            else
            {
                objEveryRecordPageInfo.m_strPatientHistoryNO = string.Empty;
            }
            if (m_objCollection != null && m_objCollection.m_objContent != null)
            {
                objEveryRecordPageInfo.m_strInsuranceNum = m_objCollection.m_objContent.m_strInsuranceNum;
                objEveryRecordPageInfo.m_strTimes = m_objPrintInfo != null ? m_objPrintInfo.m_strTimes : "";
                objEveryRecordPageInfo.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;
            }
            else
            {
                objEveryRecordPageInfo.m_strInsuranceNum = "";
                objEveryRecordPageInfo.m_strTimes = "";
                objEveryRecordPageInfo.m_strModeOfPayment = "";
                // With no loaded content, this else branch also blanks the case number set above,
                // even when print info exists.
                objEveryRecordPageInfo.m_strPatientHistoryNO = "";

            }
            string str = objEveryRecordPageInfo.m_strModeOfPayment;
            //处理医疗付费方式
            //医疗保险计算规则：城镇职工基本医疗保险1/城镇居民基本医疗保险2/新型农村合作医疗3/贫困救助4/商业医疗保险5/全公费6/全自费7/其他社会保险8/其它9
            if (str.Length >= 1)
            {
                switch (str)
                {

                    case "城镇职工基本医疗保险":
                        str = "1";
                        break;
                    case "城镇居民基本医疗保险":
                        str = "2";
                        break;
                    case "新型农村合作医疗":
                        str = "3";
                        break;
                    case "贫困救助":
                        str = "4";
                        break;
                    case "商业医疗保险":
                        str = "5";
                        break;
                    case "全公费":
                        str = "6";
                        break;
                    case "全自费":
                        str = "7";
                        break;
                    case "其他社会保险":
                        str = "8";
                        break;
                    case "其它":
                        str = "9";
                        break;
                    default:
                        str = "9";
                        break;
                }
            }

            GraphicsUnit objOldUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            SizeF fltTitleWidth = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont);
            SizeF fltFormWidth = e.Graphics.MeasureString("住 院 病 案 首 页 ", m_fotHeaderFont);
            PointF objHeaderTopLeft = m_objPageSetting.m_getCoordinatePoint((int)enmSection.Page);
            float txt1Location = objHeaderTopLeft.X + (float)fltFormWidth.Width / 2;
            float txt2Location = (float)fltTitleWidth.Width / 2;
            // These lines draw a frame with the top rule 1 mm below TitleLine1 from x 13 to 197.
            // The two sides run 26 mm down, and there is no bottom line.
            e.Graphics.DrawLine(RetanglePen, 13, m_objPageSetting.m_getCoordinatePoint((int)enmSection.TitleLine1).Y + 1, 197, m_objPageSetting.m_getCoordinatePoint((int)enmSection.TitleLine1).Y + 1);
            e.Graphics.DrawLine(RetanglePen, 13, m_objPageSetting.m_getCoordinatePoint((int)enmSection.TitleLine1).Y + 1, 13, m_objPageSetting.m_getCoordinatePoint((int)enmSection.TitleLine1).Y + 27);
            e.Graphics.DrawLine(RetanglePen, 197, m_objPageSetting.m_getCoordinatePoint((int)enmSection.TitleLine1).Y + 1, 197, m_objPageSetting.m_getCoordinatePoint((int)enmSection.TitleLine1).Y + 27);

            //医院名称
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR,
                     m_fotTitleFont, m_slbBrush, (81) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.TitleLine1).Y + 4);
            //组织机构代码
            e.Graphics.DrawString("组织机构代码：",
         m_fotSmallFont, m_slbBrush, (15) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.TitleLine1).Y + 4);
            //编码
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strAgencyID,
            m_fotSmallFont, m_slbBrush, (42) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.TitleLine1).Y + 4);
            //住院病案首页
            e.Graphics.DrawString("住 院 病 案 首 页 ",
            m_fotHeaderFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmSection.Page));

            //医疗付费方式
            e.Graphics.DrawString("医疗付费方式：", m_fotSmallFont, m_slbBrush, (15) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.Page).Y + 1);
            // A 3 by 3 mm box at x 44; the payment code is drawn at the same point, inside it.
            e.Graphics.DrawRectangle(new Pen(m_slbBrush, 0.1f), (44) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.Page).Y + 1, 3, 3);
            e.Graphics.DrawString(str, m_fotSmallFont, m_slbBrush, (44) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.Page).Y + 1);
            //健康卡号
            e.Graphics.DrawString("健康卡号：",
                m_fotSmallFont, m_slbBrush, (15) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.Line2).Y);
            // The health card number is left blank when no content was loaded.
            e.Graphics.DrawString((m_objCollection == null || m_objCollection.m_objContent == null) ? "" : m_objCollection.m_objContent.m_strHealthNum,
            m_fotSmallFont, m_slbBrush, (39) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.Line2).Y);
            //第 次住院
            e.Graphics.DrawString("第     次住院",
            m_fotSmallFont, m_slbBrush, (86) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.Line2).Y);
            // The admission count is drawn at x 94, in the gap inside the "第     次住院" label.
            e.Graphics.DrawString(objEveryRecordPageInfo.m_strTimes,
            m_fotSmallFont, m_slbBrush, (94) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.Line2).Y);
            //病案号             
            e.Graphics.DrawString("病案号：___________ ",
            m_fotSmallFont, m_slbBrush, (153) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.Line2).Y);

            e.Graphics.DrawString(objEveryRecordPageInfo.m_strPatientHistoryNO,
            m_fotSmallFont, m_slbBrush, (169) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.Line2).Y);

            e.Graphics.PageUnit = objOldUnit;
        }
        private void m_mthPrintTitleInfoTwo(PrintPageEventArgs e)
        {
            // The name and inpatient-number header is skipped when m_intPages equals FYStart.
            if (m_intPages != FYStart)
            {
                float fltMove = 0f;

                clsEveryRecordPageInfo objEveryRecordPageInfo = new clsEveryRecordPageInfo();

                GraphicsUnit objOldUnit = e.Graphics.PageUnit;
                e.Graphics.PageUnit = GraphicsUnit.Millimeter;

                // The header sits 22 mm above the Line2 position used on the first page.
                e.Graphics.DrawString("姓名：",
               m_fotSmallFont, m_slbBrush, (10) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.Line2).Y - 22);
                e.Graphics.DrawString(m_objPrintInfo.m_strPatientName,
                m_fotSmallFont, m_slbBrush, (20) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.Line2).Y - 22);

                e.Graphics.DrawString("住院号：",
                m_fotSmallFont, m_slbBrush, (154) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.Line2).Y - 22);
                e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID,
                m_fotSmallFont, m_slbBrush, (169) - fltMove, m_objPageSetting.m_getCoordinatePoint((int)enmSection.Line2).Y - 22);

                e.Graphics.PageUnit = objOldUnit;
            }
        }
    }
}
