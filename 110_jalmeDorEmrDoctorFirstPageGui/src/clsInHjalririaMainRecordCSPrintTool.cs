/*
 * Prints the inpatient front page of a hjalriria medical record through the infPrintRecord
 * print-job methods. Content comes either from the data source, via m_mthSetPrintInfo and then
 * m_mthInitPrintContent (which m_objGetPrintInfo can run lazily), or from a ready
 * clsPrintInfo_InHjalririaMainRecord passed to m_mthSetPrintContent. On success, both paths end in
 * m_mthSetPrintValue. A print job calls m_mthInitPrintTool to build fonts and brushes,
 * m_mthPrintPage for each page, m_mthEndPrint to reset page state and, for data-source records,
 * store the first print date, and then m_mthDisposePrintTools. The pages share the vertical
 * position m_intYPos and the first-page flag m_bolIfFirst, and m_mthResetWhenEndPrint restores
 * both.
 */
using System;
using jalmeDor.Emr.ValueObject;
using System.Drawing;
using jalmeDor.Base.Global.Info;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordCSPrintTool : infPrintRecord
    {
        /// <summary>
        /// Created anew by each m_mthSetPrintInfo call and used afterwards to load content and to
        /// update the first print date, so those data-source steps depend on m_mthSetPrintInfo
        /// having run first.
        /// </summary>
        private clsInHjalririaMainRecordDomain m_objRecordsDomain = null;
        /// <summary>
        /// The object that both content paths fill; m_objGetPrintInfo returns it only while its
        /// open date is not DateTime.MinValue.
        /// </summary>
        private clsPrintInfo_InHjalririaMainRecord m_objPrintInfo = null;
        private clsInHjalririaMainRecord_Collection m_objCollection = null;
        private clsEmrPatient_VO m_objCurrentPatient = null;
        /// <summary>
        /// When true and not previewing, m_mthPrintPage draws the first page once, wipes it white
        /// and draws it again.
        /// </summary>
        private bool m_blnIsDummy = false;
        /// <summary>
        /// Write-only; when true, m_mthPrintPage lets the print context break lines over several
        /// pages, otherwise each job prints a single page.
        /// </summary>
        public bool m_BlnPreview
        {
            set { m_blnPreview = value; }
        }

        public bool m_BlnIsDummy
        {
            set { m_blnIsDummy = value; }
        }


        /// <summary>
        /// Set true by m_mthSetPrintInfo and false by m_mthSetPrintContent; it decides whether
        /// m_objGetPrintInfo may load content lazily and whether m_mthEndPrint writes the first
        /// print date.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// m_objGetPrintInfo runs m_mthInitPrintContent only while this is still true; both content
        /// methods clear it.
        /// </summary>
        private bool m_blnWantInit = true;

        /// <summary>
        /// These three flags default to "0" and are replaced by the content's values when
        /// m_mthInitPrintContent ends with a collection.
        /// </summary>
        public string m_strOperation = "0";
        public string m_strBaby = "0";
        
        public string m_strChemotherapy = "0";

        //----------------------------------------------------print

        private clsPrintContext m_objPrintContext = null;

        //--------------------------一组打印用的资源
        private Font m_fotTitleFont //报表标题字体
        = null;

        private Font m_fotRetangleFont //报表外框矩形字体
        = null;
        private Font m_fotHeaderFont //报表标题字体
        = null;

        private Font m_fotSmallFont  //报表正文字体
            = null;

        /// <summary>
        /// The 0.2 width is in millimetres because drawing happens with PageUnit set to Millimeter;
        /// it draws the rule under the title.
        /// </summary>
        private Pen m_GridPen = null; // 背景表格笔触

        private SolidBrush m_slbBrush = null; // 画笔笔刷
        private clsPrintPageSettingForRecord m_objPageSetting = null;

        /// <summary>
        /// Taken from the patient in m_mthSetPrintInfo, empty when the patient is null, and used as
        /// the key for every later data-source call.
        /// </summary>
        string m_strRegisterID = string.Empty;

        ///打印头
        private clsPrintLine1 m_objLine1 = null;
        private clsPrintLine2 m_objLine2 = null;
        private clsPrintLine3 m_objLine3 = null;
        private clsPrintLine4 m_objLine4 = null;
        private clsPrintLine5 m_objLine5 = null;
        private clsPrintLine6 m_objLine6 = null;
        private clsPrintLine7 m_objLine7 = null;
        private clsPrintLine8 m_objLine8 = null;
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

        /// <summary>
        /// Top of the next line in millimetres: 53 on the first page, just below the title rule at
        /// 51, and 29 on continuation pages.
        /// </summary>
        private int m_intYPos = 53;
        /// <summary>
        /// True until the first page break; together with s_blnPrintTitle it decides whether the
        /// title block is drawn.
        /// </summary>
        private bool m_bolIfFirst = true;

        #region 构造函数和析构函数

        /// <summary>
        /// p_blnPrintTitle decides whether the first page gets the hjalriria title block.
        /// </summary>
        public clsInHjalririaMainRecordCSPrintTool(bool p_blnPrintTitle)
        {
            // Stores the caller's choice of whether the first page gets the title block.
            s_blnPrintTitle = p_blnPrintTitle;
        }

        public clsInHjalririaMainRecordCSPrintTool()
        {
        }

        #endregion

        /// <summary>
        /// Loads the base print info for the patient and open date, then overlays ward, bed,
        /// discharge date and the department transfer text from the transfer record.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;
            m_objCurrentPatient = p_objPatient;

            m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord();
            m_objRecordsDomain = new clsInHjalririaMainRecordDomain();

            m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate, ref m_objPrintInfo);

            clsInHjalririaMainTransDeptInstance objTransInstance = null;
            // A null patient gives an empty register ID, and the lookups below run with it.
            string strRegisterID = p_objPatient != null ? p_objPatient.m_strREGISTERID_CHR : "";
            m_strRegisterID = strRegisterID;
            string strChangeDept = "";
            long lngRes = m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(strRegisterID, out objTransInstance);
            // The transfer data is applied only when the lookup reports success and returns an
            // instance; otherwise the fields keep what m_mthSetPrintInfo on the domain put there.
            if (lngRes > 0 && objTransInstance != null)
            {
                // Both 1900-01-01 and DateTime.MinValue mean no discharge, so the existing date is
                // kept.
                if (objTransInstance.m_demOutPatientDate != new DateTime(1900, 1, 1) && objTransInstance.m_demOutPatientDate != DateTime.MinValue)
                {
                    m_objPrintInfo.m_dtmOutHjalririaDate = objTransInstance.m_demOutPatientDate;
                }
                m_objPrintInfo.m_strInHosptialSetionName = objTransInstance.m_strInPatientAreaName;
                m_objPrintInfo.m_strInSickRoomName = objTransInstance.m_strInPatientBedName;
                m_objPrintInfo.m_strOutHosptialSetionName = objTransInstance.m_strOutPatientAreaName;
                m_objPrintInfo.m_strOutSickRoomName = objTransInstance.m_strOutPatientBedName;
                // Transfer text is built only when both ID arrays exist and have the same length;
                // the name and date arrays are read with the same index.
                if (objTransInstance.m_strTransSourceDeptIDArr != null && objTransInstance.m_strTransTargetDeptIDArr != null
                    && objTransInstance.m_strTransSourceDeptIDArr.Length == objTransInstance.m_strTransTargetDeptIDArr.Length)
                {
                    for (int i = 0; i < objTransInstance.m_strTransTargetDeptIDArr.Length; i++)
                    {
                        // Each transfer is appended as "name(date) " with a trailing space. The
                        // date is at most the first ten characters with hyphens removed.
                        strChangeDept += objTransInstance.m_strTransTargetDeptNameArr[i] + "(" +
                            objTransInstance.m_strTransDeptDateArr[i].Substring(0, Math.Min(10, objTransInstance.m_strTransDeptDateArr[i].Length)).Replace("-", "") + ") ";
                    }
                }
            }
            // Always assigned, so an earlier value is replaced, with an empty string when there
            // are no transfers.
            m_objPrintInfo.m_strChangeDept = strChangeDept;
        }

        public bool m_BlnNeedModifyFlag
        {
            set { m_blnNeedModifyFlag = value; }
        }

        /// <summary>
        /// Loads the record collection, first print date, discharge date and day count into the
        /// print info, then hands off to m_mthSetPrintValue.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before any check, so even a failed call stops m_objGetPrintInfo from running
            // this again.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // Without an inpatient ID, admission date or open date there is no collection to load,
            // but the discharge date and day count below are still computed.
            if (m_objPrintInfo.m_strInPatentID == ""
                || m_objPrintInfo.m_dtmInPatientDate == DateTime.MinValue
                || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                this.m_objCollection = null;
            }
            else
            {
                long lngRes = 0;
                lngRes = m_objRecordsDomain.m_lngGetAllInfo(m_strRegisterID, this.m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), out m_objCollection);
                // On failure the method stops here, so the print info gets no collection and
                // m_mthSetPrintValue is not called.
                if (lngRes <= 0)
                {
                    return;
                }

                string strFirstPrintDate = "";
                m_objRecordsDomain.m_strGetFirstPrintDate(m_strRegisterID, out strFirstPrintDate);
                DateTime dtmFirstPrintDate;
                // With no stored first print date, the current time is used; m_dtmFirstPrintTime
                // is then not MinValue, so m_mthEndPrint will write it.
                if (strFirstPrintDate == null || strFirstPrintDate.Trim() == "")
                {
                    dtmFirstPrintDate = DateTime.Now;
                }
                else
                {
                    dtmFirstPrintDate = DateTime.Parse(strFirstPrintDate);
                }
                m_objPrintInfo.m_dtmFirstPrintTime = dtmFirstPrintDate;
            }

            m_objPrintInfo.m_objCollection = this.m_objCollection;

            DateTime dtmTemp;
            // Any failure, including a null collection or content, falls back to 1900-01-01; the
            // assignment below then replaces a discharge date taken earlier from the transfer
            // record.
            try
            {
                dtmTemp = DateTime.Parse(m_objPrintInfo.m_objCollection.m_objContent.m_strOutPatientDate);
            }
            catch
            {
                dtmTemp = DateTime.Parse("1900-01-01 00:00:00");
            }

            m_objPrintInfo.m_dtmOutHjalririaDate = dtmTemp;
            // With no discharge date, the stay is counted up to now. So a patient admitted ten
            // days ago who is still in hjalriria gets 10 days, as computed by
            // s_intCalInHjalririaDays.
            if (dtmTemp == new DateTime(1900,1,1) || dtmTemp == DateTime.MinValue)//如果出院日期没有找到记录
            {
                clsGetCurrentTime objTimeTool = new clsGetCurrentTime();
                dtmTemp = objTimeTool.m_dtmDateTimeNow();//用当前日期
            }
            // The day count starts from the HIS admission date, not from m_dtmInPatientDate.
            m_objPrintInfo.m_strInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate,dtmTemp).ToString();

            if (this.m_objPrintInfo.m_objCollection != null)
            {
                this.m_strOperation = this.m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                this.m_strBaby = this.m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                this.m_strChemotherapy = this.m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;
            }

            m_mthSetPrintValue();
        }

        /// <summary>
        /// Takes print info built elsewhere instead of loading it from the data source.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            // The message does not stop the method; for an unrelated type the cast below throws
            // InvalidCastException, and a null argument throws NullReferenceException at GetType.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InHjalririaMainRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_InHjalririaMainRecord)p_objPrintContent;
            // The title block later reads insurance number and payment mode from this collection.
            this.m_objCollection = this.m_objPrintInfo.m_objCollection;
            m_mthSetPrintValue();
        }

        /// <summary>
        /// Returns the print info, running m_mthInitPrintContent first when the data-source path
        /// has not yet loaded it.
        /// </summary>
        public object m_objGetPrintInfo()
        {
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

            // A print info whose open date is unset is returned as null rather than as an empty
            // record.
            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                return null;
            }

            return m_objPrintInfo;
        }

        /// <summary>
        /// Must run before printing or disposing, since the drawing methods use these fonts, pen
        /// and brush; it also marks the next page as the first.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("黑体", 15);
            m_fotHeaderFont = new Font("黑体", 18, FontStyle.Bold);
            m_fotRetangleFont = new Font("SimSun", 16);
            m_fotSmallFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 0.2f);
            m_slbBrush = new SolidBrush(Color.Black);

            m_objPageSetting = new clsPrintPageSettingForRecord();
            m_bolIfFirst = true;

        }

        /// <summary>
        /// Expects m_mthInitPrintTool to have run, otherwise the first Dispose call meets a null
        /// field.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotRetangleFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// In preview the print context decides the page breaks; when printing, the page is drawn
        /// once and the job is ended.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs e = (PrintPageEventArgs)p_objPrintArg;
            if (m_blnPreview)
            {
                this.m_mthPrintPageSub(e);
            }
            else
            {
                // The extra pass runs the whole first page, clears it to white and resets position
                // and context, so the real pass below starts again from the top.
                if (m_blnIsDummy && m_bolIfFirst)
                {
                    this.m_mthPrintPageSub(e);
                    e.Graphics.Clear(Color.White);
                    this.m_mthResetWhenEndPrint();
                }
                this.m_mthPrintPageSub(e);

                // Forced to false even when lines remain, so a non-preview job has one page; the
                // reset prepares the next job.
                e.HasMorePages = false;
                this.m_mthResetWhenEndPrint();
            }
        }

        /// <summary>
        /// Resets page state, then for loaded records that printed without cancel, stores the first
        /// print date.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || this.m_objPrintInfo.m_objCollection == null)
            {
                return;
            }

            // A result of -40 shows the not-permitted message; every result ends the method.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue)
            {
                long lngRes = this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID);
                switch (lngRes)
                {
                    case -40:
                        clsEmrPublicMethod.s_mthShowNotPermitMessage();
                        break;
                    case 0:
                        break;
                    default:
                        return;
                }
            }

        }

        #region 私有方法

        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        { }
        /// <summary>
        /// Draws lines from the print context until it runs out or reports a full page.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            e.HasMorePages = false;
            GraphicsUnit thisUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            // The title and its rule at 51 mm appear only on the first page, which is why
            // m_intYPos starts at 53.
            if (m_bolIfFirst && s_blnPrintTitle)
            {
                m_mthPrintTitleInfo(e);
                e.Graphics.DrawLine(m_GridPen, 13, 51, 197, 51);
            }

            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);
                // When the context leaves m_intYPos at 1000 and lines remain, the page ends; the
                // next page begins at 29 without a title.
                if (m_intYPos == 1000 && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    m_bolIfFirst = false;
                    m_intYPos = 29;
                    return;
                }
            }

            e.Graphics.PageUnit = thisUnit;
        }
        
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();
        }
        /// <summary>
        /// Rewinds the print context and restores the first-page position and flag so a new pass or
        /// job starts from the top.
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            m_objPrintContext.m_mthReset();
            m_intYPos = 53;
            m_bolIfFirst = true;
        }

        /// <summary>
        /// Draws the hospital name, heading, payment mode code, insurance number, admission count
        /// and case number across the top of the first page.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            float fltOffSet = 0;

            clsEveryRecordPageInfo objInfo = new clsEveryRecordPageInfo();

            if (m_objCollection != null && m_objCollection.m_objContent != null)
            {
                objInfo.m_strInsuranceNum = m_objCollection.m_objContent.m_strInsuranceNum;
                objInfo.m_strTimes = m_objPrintInfo.m_strTimes;
                objInfo.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;
                objInfo.m_strPatientHistoryNO = m_objPrintInfo.m_strHISInPatientID;
            }
            else
            {
                objInfo.m_strInsuranceNum = "";
                objInfo.m_strTimes = "";
                objInfo.m_strModeOfPayment = "";
                objInfo.m_strPatientHistoryNO = "";
            }

            string strTempMOP = objInfo.m_strModeOfPayment;
            // Each recognised two-character prefix maps to a digit from 1 to 6, and any other
            // prefix to "0"; a value shorter than two characters is printed as it is, so an empty
            // one prints nothing.
            if (strTempMOP.Length >= 2)
            {
                switch (strTempMOP.Substring(0, 2))
                {
                    case "社会": strTempMOP = "1"; break;
                    case "商业": strTempMOP = "2"; break;
                    case "自费": strTempMOP = "3"; break;
                    case "公费": strTempMOP = "4"; break;
                    case "大病": strTempMOP = "5"; break;
                    case "其他": strTempMOP = "6"; break;
                    default: strTempMOP = "0"; break;
                }
            }
            GraphicsUnit g = e.Graphics.PageUnit;

            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, this.m_fotTitleFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(12));
            e.Graphics.DrawString("住 院 病 案 首 页 ※", this.m_fotHeaderFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(13));
            e.Graphics.DrawString("医疗付款方式：", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(2));

            // A 3 mm box at (44, 45) mm holds the payment code; fltOffSet is 0, so the x values
            // are absolute millimetres.
            e.Graphics.DrawRectangle(new Pen(this.m_slbBrush, 0.1f), 44 - fltOffSet, 45, 3, 3);
            e.Graphics.DrawString(strTempMOP, this.m_fotSmallFont, this.m_slbBrush, 44 - fltOffSet, this.m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString("医保号：", this.m_fotSmallFont, this.m_slbBrush, 55 - fltOffSet, this.m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(objInfo.m_strInsuranceNum, this.m_fotSmallFont, this.m_slbBrush, 69 - fltOffSet, this.m_objPageSetting.m_getCoordinatePoint(2).Y);

            e.Graphics.DrawString("第     次住院", this.m_fotSmallFont, this.m_slbBrush, 106 - fltOffSet, this.m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(objInfo.m_strTimes, this.m_fotSmallFont, this.m_slbBrush, 114 - fltOffSet, this.m_objPageSetting.m_getCoordinatePoint(2).Y);
            // The patient number below is drawn at x 169 over the blank line in this label.
            e.Graphics.DrawString("病案号：___________ ", this.m_fotSmallFont, this.m_slbBrush, 153 - fltOffSet, this.m_objPageSetting.m_getCoordinatePoint(2).Y);

            e.Graphics.DrawString(objInfo.m_strPatientHistoryNO, this.m_fotSmallFont, this.m_slbBrush, 169 - fltOffSet, this.m_objPageSetting.m_getCoordinatePoint(2).Y);

            e.Graphics.PageUnit = g;

        }
        #endregion
    }
}
