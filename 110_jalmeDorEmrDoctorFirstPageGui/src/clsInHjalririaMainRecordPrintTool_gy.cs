/*
 * Prints an inpatient record front page through the infPrintRecord interface. Data arrives in one
 * of two ways: m_mthSetPrintInfo loads patient and transfer data, and m_mthInitPrintContent later
 * loads the record collection; or m_mthSetPrintContent takes a ready print-info object.
 * m_mthInitPrintTool must create the fonts, pens and page settings before printing. m_mthPrintPage
 * then draws the header and pulls lines from the print context, while m_intYPos and m_bolIfFirst
 * carry state across pages. m_mthEndPrint resets that state and, on the data-source path, records
 * the first print time.
 */
using System;
using jalmeDor.Base.Global.Info;

using jalmeDor.Emr.Base.Gui;                //写该命名空间是为了找到 infPrintRecord
using jalmeDor.Emr.ValueObject;            //写该命名空间是为了找到 clsEmrPatient_VO 
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_gy
         : infPrintRecord
    {
        /// <summary>
        /// Created in m_mthSetPrintInfo. It loads print info, transfer data, the record collection
        /// and the first print time, and at the end of a print it writes the first print date back.
        /// </summary>
        private clsInHjalririaMainRecordDomain m_objRecordsDomain = null;
        /// <summary>
        /// Built by m_mthSetPrintInfo or passed in by m_mthSetPrintContent, and returned by
        /// m_objGetPrintInfo.
        /// </summary>
        private clsPrintInfo_InHjalririaMainRecord m_objPrintInfo = null;
        /// <summary>
        /// Stays null when the print info lacks an inpatient ID, an admission date or an open date.
        /// </summary>
        private clsInHjalririaMainRecord_Collection m_objCollection = null;
        private clsEmrPatient_VO m_objCurrentPatient = null;
        /// <summary>
        /// Write-only. When true, m_mthPrintPage draws each page once with no dummy pass.
        /// </summary>
        public bool m_BlnPreview { set { m_blnPreview = value; } }
        /// <summary>
        /// Write-only. Used only when not previewing: with it set, the first page is drawn twice.
        /// </summary>
        public bool m_BlnIsDummy { set { m_blnIsDummy = value; } }
        private bool m_blnIsDummy = false;
        /// <summary>
        /// True after m_mthSetPrintInfo and false after m_mthSetPrintContent. It decides whether
        /// m_objGetPrintInfo loads content on demand and whether m_mthEndPrint writes the first
        /// print date.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// These three keep "0" unless m_mthInitPrintContent finds record content to copy them
        /// from.
        /// </summary>
        public string m_strOperation = "0";
        public string m_strBaby = "0";
        public string m_strChemotherapy = "0";
        /// <summary>
        /// Both init methods clear it, so m_objGetPrintInfo triggers m_mthInitPrintContent at most
        /// once per tool.
        /// </summary>
        private bool m_blnWantInit = true;

        /// <summary>
        /// m_mthPrintPageSub pulls lines from it until it reports none left. m_mthResetWhenEndPrint
        /// rewinds it.
        /// </summary>
        private clsPrintContext m_objPrintContext = null;

        //字体
        private Font m_fotTitleFont = null;
        /// <summary>
        /// Created in m_mthInitPrintTool and disposed in m_mthDisposePrintTools. The drawing
        /// methods dereference them, so the init call must come first.
        /// </summary>
        private Font m_fotRetangleFont = null;
        private Font m_fotHeaderFont = null;
        private Font m_fotSmallFont = null;

        //画笔与笔刷
        private Pen m_GridPen = null;
        private SolidBrush m_slbBrush = null;

        //   ***页面尺寸设置***

        private clsPrintPageSettingForRecord m_objPageSetting = null;

        //   ***逐行打印语句***

        private string m_strRegisterID = string.Empty;
        private clsPrintLine1 m_objLine1 = null;
        private clsPrintLine2 m_objLine2 = null;
        private clsPrintLine3 m_objLine3 = null;
        private clsPrintLine4 m_objLine4 = null;
        private clsPrintLine5 m_objLine5 = null;
        private clsPrintLine6 m_objLine6 = null;
        private clsPrintLine7 m_objLine7 = null;
        private clsPrintLine8 m_objLine8 = null;
        private clsPrintLine8a m_objLine8a = null;
        private clsPrintLine9 m_objLine9 = null;
        private clsPrintLine10 m_objLine10 = null;
        private clsPrintLine11 m_objLine11 = null;
        private clsPrintLine12 m_objLine12 = null;
        private clsPrintLine13 m_objLine13 = null;
        private clsPrintLine14 m_objLine14 = null;
        private clsPrintLine15 m_objLine15 = null;
        private clsPrintLine16 m_objLine16 = null;
        private clsPrintLine17 m_objLine17 = null;
        private clsPrintLine18 m_objLine18 = null;
        private clsPrintLine19 m_objLine19 = null;
        private clsPrintLine20 m_objLine20 = null;
        private clsPrintLine21 m_objLine21 = null;
        private clsPrintLine100 m_objLine100 = null;
        private clsPrintLine101 m_objLine101 = null;
        private clsPrintLine102 m_objLine102 = null;
        private clsPrintLine103 m_objLine103 = null;
        private clsPrintLine104 m_objLine104 = null;
        private clsPrintLine105 m_objLine105 = null;
        private clsPrintLine106 m_objLine106 = null;
        private clsPrintLine107 m_objLine107 = null;
        private clsPrintLine108 m_objLine108 = null;
        private clsPrintLine109 m_objLine109 = null;
        private clsPrintLine110 m_objLine110 = null;
        private clsPrintLine111 m_objLine111 = null;
        private clsPrintLine112 m_objLine112 = null;
        private clsPrintLine113 m_objLine113 = null;
        private clsPrintLine114 m_objLine114 = null;
        private clsPrintLine115 m_objLine115 = null;
        private clsPrintLine116 m_objLine116 = null;
        private clsPrintLine117 m_objLine117 = null;
        private clsPrintLine118 m_objLine118 = null;
        private clsPrintLine119 m_objLine119 = null;
        private clsPrintLine120 m_objLine120 = null;
        private clsPrintLine121 m_objLine121 = null;
        private clsPrintLine122 m_objLine122 = null;
        private clsPrintLine123 m_objLine123 = null;
        private clsPrintLine124 m_objLine124 = null;
        private clsPrintLine125 m_objLine125 = null;
        private clsPrintLine126 m_objLine126 = null;
        private clsPrintLine127 m_objLine127 = null;
        private clsPrintLine128 m_objLine128 = null;
        private clsPrintLine129 m_objLine129 = null;
        private bool m_blnPreview = true;
        private bool m_blnNeedModifyFlag = true;
        public bool m_BlnNeedModifyFlag
        {
            set
            {
                m_blnNeedModifyFlag = value;
            }
        }

        //   ***变量***
        private int m_intYPos = 41;
        /// <summary>
        /// True until the first page overflows. It gates the title block and the dummy double draw.
        /// </summary>
        private bool m_bolIfFirst = true;

        //********************  构造函数  *******************

        public clsInHjalririaMainRecordPrintTool_gy(bool p_blnPrintTitle)
        {
            // m_mthPrintPageSub reads this to decide whether the first page gets the hospital
            // name, heading and payment row.
            s_blnPrintTitle = p_blnPrintTitle;
        }
        public clsInHjalririaMainRecordPrintTool_gy()
        { }

        //********************  实现接口的函数  *******************

        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Marks the data-source path, so m_objGetPrintInfo may lazily init and m_mthEndPrint
            // may write the first print date.
            m_blnIsFromDataSource = true;
            m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord();
            m_objRecordsDomain = new clsInHjalririaMainRecordDomain();
            m_objCurrentPatient = p_objPatient;
            try
            {
                // The domain fills m_objPrintInfo by ref. An exception is only shown in a message
                // box, and the method carries on with whatever m_objPrintInfo then holds.
                m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate, ref m_objPrintInfo);
            }
            catch (Exception objE)
            {
                MessageBox.Show(objE.Message);
            }
            //获取住院主目录部分
            clsInHjalririaMainTransDeptInstance objInHjalririaMainTransDeptInstance = null;
            // A null patient gives an empty register ID, which is still used for the transfer
            // query and later loads.
            string strRegisterID = p_objPatient == null ? "" : p_objPatient.m_strREGISTERID_CHR;
            m_strRegisterID = strRegisterID;
            string strChangeDept = "";  //转科
            // The transfer fields are copied only when the result is positive and an instance
            // comes back. Otherwise the values set by the domain call stay.
            long lngRes = m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(strRegisterID, out objInHjalririaMainTransDeptInstance);
            if (lngRes > 0 && objInHjalririaMainTransDeptInstance != null)
            {
                // Both 1900-01-01 and DateTime.MinValue mean no discharge date, so the earlier
                // value is kept.
                if (objInHjalririaMainTransDeptInstance.m_demOutPatientDate != new DateTime(1900, 1, 1) &&
                    objInHjalririaMainTransDeptInstance.m_demOutPatientDate != DateTime.MinValue)
                {
                    m_objPrintInfo.m_dtmOutHjalririaDate = objInHjalririaMainTransDeptInstance.m_demOutPatientDate;
                }
                m_objPrintInfo.m_strInHosptialSetionName = objInHjalririaMainTransDeptInstance.m_strInPatientDeptName;                //入院科室
                m_objPrintInfo.m_strInSickRoomName = objInHjalririaMainTransDeptInstance.m_strInPatientBedName;              //病室
                m_objPrintInfo.m_strOutHosptialSetionName = objInHjalririaMainTransDeptInstance.m_strOutPatientDeptName;      //出院科室
                m_objPrintInfo.m_strOutSickRoomName = objInHjalririaMainTransDeptInstance.m_strOutPatientBedName;              //病室
                // Only the first transfer target is printed. A null or empty array leaves the
                // department blank.
                if (objInHjalririaMainTransDeptInstance.m_strTransTargetDeptNameArr != null &&
                    objInHjalririaMainTransDeptInstance.m_strTransTargetDeptNameArr.Length > 0)
                {
                    strChangeDept = objInHjalririaMainTransDeptInstance.m_strTransTargetDeptNameArr[0];
                }
            }
            // Written even when the query fails, so an earlier value is always replaced, by an
            // empty string if nothing was found.
            m_objPrintInfo.m_strChangeDept = strChangeDept;
        }

        public void m_mthInitPrintContent()
        {
            // Cleared before the null check, so a failed call still stops m_objGetPrintInfo from
            // retrying it.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            //获取病历信息
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmInPatientDate == DateTime.MinValue
                || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                // With no ID or dates there is no record to load. The rest still runs: the stay
                // length is computed and m_mthSetPrintValue is called.
                m_objCollection = null;
            }
            else
            {
                long lngRes = 0;
                // The open date is sent as text with a 24-hour clock, together with the register
                // ID saved by m_mthSetPrintInfo.
                lngRes = m_objRecordsDomain.m_lngGetAllInfo(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), out m_objCollection);
                if (lngRes <= 0)
                {
                    // A failed load leaves early. The collection is not attached, the stay days
                    // and flags are not set, and m_mthSetPrintValue is skipped.
                    return;
                }
                string strTimes = "";
                m_objRecordsDomain.m_strGetFirstPrintDate(m_strRegisterID, out strTimes);
                DateTime dtmFirstPrintTime;
                // With no stored first print time, the current time is used. Any other text goes
                // through DateTime.Parse, which throws if it cannot be read.
                if (strTimes == null || strTimes.Trim() == "")
                {
                    dtmFirstPrintTime = DateTime.Now;
                }
                else
                {
                    dtmFirstPrintTime = DateTime.Parse(strTimes);
                }
                m_objPrintInfo.m_dtmFirstPrintTime = dtmFirstPrintTime;
            }
            m_objPrintInfo.m_objCollection = m_objCollection;

            //计算住院天数
            DateTime dtmOutHopital = m_objPrintInfo.m_dtmOutHjalririaDate;
            // A patient not yet discharged has the stay counted up to the current time from
            // clsGetCurrentTime.
            if (dtmOutHopital == new DateTime(1900, 1, 1) || dtmOutHopital == DateTime.MinValue)//如果出院日期为初始化日期
            {
                clsGetCurrentTime objGetCurrentTime = new clsGetCurrentTime();
                dtmOutHopital = objGetCurrentTime.m_dtmDateTimeNow();
            }
            // Counts from the HIS admission date, not the m_dtmInPatientDate checked above.
            m_objPrintInfo.m_strInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate, dtmOutHopital).ToString();

            //拿到是否手术,是否婴儿,是否化疗
            if (m_objPrintInfo.m_objCollection != null && m_objPrintInfo.m_objCollection.m_objContent != null)
            {
                m_strOperation = m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                m_strBaby = m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                m_strChemotherapy = m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;
            }

            // Both init paths end here, once m_objPrintInfo and m_objCollection are in place.
            m_mthSetPrintValue();
        }

        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            // The check compares the runtime type's short name, so a subclass of
            // clsPrintInfo_InHjalririaMainRecord is rejected too.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InHjalririaMainRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // Set only after the check passes, so a rejected argument leaves the previous source
            // mode untouched.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_InHjalririaMainRecord)p_objPrintContent;
            m_objCollection = m_objPrintInfo.m_objCollection;
            m_mthSetPrintValue();
        }

        /// <summary>
        /// 获取m_objPrintInfo对象
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // Lazy loading happens only on the data-source path. After m_mthSetPrintContent, the
            // passed object is returned as is.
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
            // A missing open date means there is no record to print, so callers get null.
            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
                return null;
            return m_objPrintInfo;
        }

        /// <summary>
        /// Must run before any page is printed. Calling it again also puts the tool back on its
        /// first page.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            //   ***定义具体用途所使用的字体***
            m_fotTitleFont = new Font("黑体", 15);
            m_fotHeaderFont = new Font("黑体", 18, FontStyle.Bold);
            m_fotRetangleFont = new Font("SimSun", 16);
            m_fotSmallFont = new Font("SimSun", 10.5f);

            //   ***定义画笔及笔刷***
            m_GridPen = new Pen(Color.Black, 0.2f);
            m_slbBrush = new SolidBrush(Color.Black);

            //   ***初始化页面尺寸参数***
            m_objPageSetting = new clsPrintPageSettingForRecord();
            m_bolIfFirst = true;
        }

        /// <summary>
        /// Releases what m_mthInitPrintTool created. Another print needs m_mthInitPrintTool again
        /// first.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            //   ***释放字体***
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotRetangleFont.Dispose();
            m_fotSmallFont.Dispose();

            //   ***释放画笔与笔刷***
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs, or the cast throws.
            m_mthBeginPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 您必须为每个要打印的页调用此方法。
        /// </summary>
        /// <param name="p_objPrintArg"> 类型为PrintPageEventArgs </param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            System.Drawing.Printing.PrintPageEventArgs objPrintPageArg = (System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg;
            // Preview draws each page once, with no dummy pass.
            if (m_blnPreview)
            {
                m_mthPrintPageSub(objPrintPageArg);
            }
            else
            {
                // The first page is drawn once, wiped to white and drawn again, so only the second
                // pass shows. The reset between them rewinds m_intYPos and the print context, so
                // the second pass draws the same lines.
                if (m_blnIsDummy && m_bolIfFirst)
                {
                    m_mthPrintPageSub(objPrintPageArg);
                    objPrintPageArg.Graphics.Clear(Color.White);
                    m_mthResetWhenEndPrint();
                }
                m_mthPrintPageSub(objPrintPageArg);
            }
        }
        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="p_objPrintArg"> 类型为PrintEventArgs </param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // The reset runs first, so even a cancelled print or an early return leaves the
            // context and position ready for the next run.
            m_mthEndPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
            // Only data-source prints with an inpatient ID and a loaded collection record the
            // first print date.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objCollection == null)
            {
                return;
            }
            if (!((System.Drawing.Printing.PrintEventArgs)p_objPrintArg).Cancel)  //打印没有被取消
            {
                // m_mthInitPrintContent sets this to the stored time or the current time whenever
                // a collection loads.
                if (m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue)  //如果能拿到第一次打印时间
                {
                    long lngRes = m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID);
                    if (lngRes <= 0)
                    {
                        // Every non-positive case ends the method. Only -40 also shows the
                        // no-permission message.
                        switch (lngRes)
                        {
                            case -40://如果没有权限
                                clsEmrPublicMethod.s_mthShowNotPermitMessage();
                                break;
                            case 0:
                                break;
                            default:
                                return;
                        }
                    }
                }
            }
        }

        //----------------------------函数区域----------------------------

        //    ***函数：开始打印...***
        private void m_mthBeginPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        { }

        //    ***函数：开始具体打印页...***
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            //一般情况下无须有第二页
            e.HasMorePages = false;
            // All coordinates below are in millimetres. The caller's unit is restored after the
            // last line.
            GraphicsUnit objOldUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;


            // Unless m_intPages is 1, every page gets the name and inpatient ID strip.
            if (m_intPages != 1)
            {
                //打印头表格和病人信息表格
                m_mthPrintTitleInfoTwo(e);      // 打印头信息2
            }

            // The title block appears only while m_bolIfFirst is true, and only when
            // s_blnPrintTitle asks for it.
            if (m_bolIfFirst && s_blnPrintTitle)  //仅在第一页打印标题
            {
                m_mthPrintTitleInfo(e);      // 打印头信息
                e.Graphics.DrawLine(m_GridPen, 13, 39, 197, 39);
            }
            // Each call draws one line and advances m_intYPos by ref.
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);
                // When the context signals a full page (1000) and lines remain, another page is
                // requested and drawing resumes at 17 mm. A full page with nothing left ends the
                // loop normally.
                if (m_intYPos == 1000 && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    m_bolIfFirst = false;
                    m_intYPos = 17;
                    return;
                }
            }
            e.Graphics.PageUnit = objOldUnit;
        }

        //    ***函数：结束打印...***
        private void m_mthEndPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();
        }

        //    ***函数：打印完后的重置***
        private void m_mthResetWhenEndPrint()
        {
            // Rewinding the context and position lets the same content be drawn again, by the real
            // pass after a dummy pass or by the next print.
            m_objPrintContext.m_mthReset();
            m_intYPos = 41;
            m_bolIfFirst = true;
        }

        /// <summary>
        /// 打印第一页的表格部分
        /// </summary>
        /// <param name="e">打印事件</param>
        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            float fltNextTextWidth = 0;
            // Collects the four header values: history number, insurance number, admission count
            // and payment mode.
            clsEveryRecordPageInfo objPatientInfo = new clsEveryRecordPageInfo();
            if (m_objPrintInfo != null)
            {
                objPatientInfo.m_strPatientHistoryNO = m_objPrintInfo.m_strHISInPatientID;   //病历号
            }
            else
            {
                objPatientInfo.m_strPatientHistoryNO = string.Empty;
            }
            // Without record content all four fields are blank, including the history number
            // already set above.
            if (m_objCollection != null && m_objCollection.m_objContent != null)
            {
                objPatientInfo.m_strInsuranceNum = m_objCollection.m_objContent.m_strInsuranceNum;          //保险号
                objPatientInfo.m_strTimes = m_objPrintInfo != null ? m_objPrintInfo.m_strTimes : "";                                      //住院次数
                objPatientInfo.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;        //医疗付款方式
            }
            else
            {
                objPatientInfo.m_strInsuranceNum = "";
                objPatientInfo.m_strTimes = "";
                objPatientInfo.m_strModeOfPayment = "";
                objPatientInfo.m_strPatientHistoryNO = "";
            }
            //--------//
            //医疗付款方式：按付款方式的前两个字换算为编号

            string strModeOfPayment = objPatientInfo.m_strModeOfPayment;
            // A text shorter than two characters is printed unchanged. Otherwise the first two
            // characters map to a code from 1 to 5, and "其它" or any unmatched prefix becomes 6.
            // For example, a mode starting "自费" prints as "3".
            if (strModeOfPayment.Length >= 2)
            {
                switch (strModeOfPayment.Substring(0, 2))
                {
                    case "社会":
                        strModeOfPayment = "1";
                        break;
                    case "商业":
                        strModeOfPayment = "2";
                        break;
                    case "自费":
                        strModeOfPayment = "3";
                        break;
                    case "公费":
                        strModeOfPayment = "4";
                        break;
                    case "大病":
                        strModeOfPayment = "5";
                        break;
                    case "其它":
                        strModeOfPayment = "6";
                        break;
                    default:
                        strModeOfPayment = "6";
                        break;
                }

            }
            GraphicsUnit objOldUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            // Measured in millimetres because the page unit was switched just above.
            SizeF objHjalririaNameSize = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont);
            SizeF textMesaureSize = e.Graphics.MeasureString("住 院 病 案 首 页 ※", m_fotHeaderFont);
            float fltLeftPos;
            // This centres the hjalriria name over the heading. For example, a heading at X 60 mm
            // that is 80 mm wide and a name 50 mm wide give 60 + 40 - 25 = 75 mm.
            fltLeftPos = m_objPageSetting.m_getCoordinatePoint(13).X + textMesaureSize.Width / 2 - objHjalririaNameSize.Width / 2;
            //   ***打印医院名***
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont, m_slbBrush, fltLeftPos, m_objPageSetting.m_getCoordinatePoint(12).Y);
            //   ***打印文件头***
            e.Graphics.DrawString("住 院 病 案 首 页 ※", m_fotHeaderFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(13));

            //   ***打印附加项***
            e.Graphics.DrawString("医疗付款方式：", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(2));
            // fltNextTextWidth stays 0, so these x offsets are fixed millimetre positions. The 3
            // mm box at (44, 33) frames the payment code drawn next at the same x.
            e.Graphics.DrawRectangle(new Pen(m_slbBrush, 0.1f), 44 - fltNextTextWidth, 33, 3, 3);
            e.Graphics.DrawString(strModeOfPayment, m_fotSmallFont, m_slbBrush, 44 - fltNextTextWidth, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString("医保号：", m_fotSmallFont, m_slbBrush, 55 - fltNextTextWidth, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(objPatientInfo.m_strInsuranceNum, m_fotSmallFont, m_slbBrush, 69 - fltNextTextWidth, m_objPageSetting.m_getCoordinatePoint(2).Y);
            // The label leaves a gap, and the admission count is drawn into it at x 114.
            e.Graphics.DrawString("第     次住院", m_fotSmallFont, m_slbBrush, 106 - fltNextTextWidth, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(objPatientInfo.m_strTimes, m_fotSmallFont, m_slbBrush, 114 - fltNextTextWidth, m_objPageSetting.m_getCoordinatePoint(2).Y);
            // The history number is drawn over the underscored blank at x 169.
            e.Graphics.DrawString("病案号：___________ ", m_fotSmallFont, m_slbBrush, 153 - fltNextTextWidth, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(objPatientInfo.m_strPatientHistoryNO, m_fotSmallFont, m_slbBrush, 169 - fltNextTextWidth, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.PageUnit = objOldUnit;
        }

        /// <summary>
        /// 打印第二页的表格部分
        /// </summary>
        /// <param name="e">打印事件</param>
        private void m_mthPrintTitleInfoTwo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The strip sits 22 mm above the payment row and shows the name and inpatient ID from
            // m_objPrintInfo.
            float fltNextTextWidth = 0;
            clsEveryRecordPageInfo objPatientInfo = new clsEveryRecordPageInfo();
            GraphicsUnit objOldUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            e.Graphics.DrawString("姓名：", m_fotSmallFont, m_slbBrush, 10 - fltNextTextWidth, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush, 20 - fltNextTextWidth, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString("住院号：", m_fotSmallFont, m_slbBrush, 154 - fltNextTextWidth, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, m_fotSmallFont, m_slbBrush, 169 - fltNextTextWidth, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.PageUnit = objOldUnit;
        }
    }
}
