/*
 * Builds and prints an inpatient main record page through the infPrintRecord interface. Data
 * arrives in one of two ways: from the database, via m_mthSetPrintInfo and then
 * m_mthInitPrintContent (run on demand by m_objGetPrintInfo), or as a ready object via
 * m_mthSetPrintContent. Both paths end in m_mthSetPrintValue. Printing follows the print-event
 * order: m_mthInitPrintTool creates the drawing resources, then m_mthBeginPrint runs, then
 * m_mthPrintPage runs once per page, then m_mthEndPrint. The pages share m_intYPos and
 * m_bolIfFirst with m_objPrintContext. After printing a database record, m_mthEndPrint stores the
 * first print date.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Pub.PrintPreview.Gui;


// 多病案首页 往病案首页里面加入内容
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecord_XJPrintTool_3 : infPrintRecord
    {
        /// <summary>
        /// Created by m_mthSetPrintInfo and used later by m_mthInitPrintContent and m_mthEndPrint,
        /// so on the database path m_mthSetPrintInfo must run first.
        /// </summary>
        private clsInHjalririaMainRecordDomain_XJ m_objRecordsDomain;
        private clsPrintInfo_InHjalririaMainRecord m_objPrintInfo;

        /// <summary>
        /// Record contents loaded for m_strRegisterID and the open date; set to null when the key
        /// fields needed to load it are missing.
        /// </summary>
        private clsInHjalririaMainRecord_Collection m_objCollection = null;
        private clsEmrPatient_VO m_objCurrentPatient = null;
        /// <summary>
        /// Write-only. When true, each m_mthPrintPage call prints one page and keeps paging; when
        /// false, the printer path in m_mthPrintPage is used.
        /// </summary>
        public bool m_BlnPreview
        {
            set { m_blnPreview = value; }
        }

        /// <summary>
        /// Only read on the non-preview path, where it causes a throwaway first render that is then
        /// cleared.
        /// </summary>
        public bool m_BlnIsDummy
        {
            set { m_blnIsDummy = value; }
        }

        /// <summary>
        /// Cleared by m_mthSetPrintContent. When false, m_objGetPrintInfo skips its on-demand load
        /// and m_mthEndPrint skips the first-print-date update.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Both content methods clear this, so m_objGetPrintInfo runs m_mthInitPrintContent at most
        /// once unless m_mthSetPrintInfo is called again; that call does not reset it.
        /// </summary>
        private bool m_blnWantInit = true;
        private bool m_blnIsDummy = false;
        private bool m_blnPreview = true;
        /// <summary>
        /// Default "0"; m_mthInitPrintContent overwrites this and the two fields below when the
        /// loaded record has content.
        /// </summary>
        public string m_strOperation = "0";
        public string m_strBaby = "0";
        public string m_strChemotherapy = "0";
        /// <summary>
        /// Empty when the patient is null. It is the key for loading the collection, reading the
        /// first print date and updating it.
        /// </summary>
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// Supplies the body lines that m_mthPrintPageSub draws one by one; m_mthResetWhenEndPrint
        /// rewinds it.
        /// </summary>
        private clsPrintContext m_objPrintContext = null;
        private Font m_fotTitleFont = null;
        private Font m_fotHjalririaFont = null;
        private Font m_fotChildFont = null;
        private Font m_fotRetangleFont = null;
        private Font m_fotHeaderFont = null;
        private Font m_fotSmallFont = null;
        private Pen m_GridPen = null;
        private SolidBrush m_slbBrush = null;
        private SolidBrush m_slbBrushBlue = null;
        private SolidBrush m_slbBrushRed = null;
        /// <summary>
        /// Gives page coordinates by index. The title block uses indexes 2, 14 and 15.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        private clsPrintLine1 m_objLine1 = null;
        private clsPrintLine2 m_objLine2 = null;
        private clsPrintLine3 m_objLine3 = null;
        private clsPrintLine4 m_objLine4 = null;
        private clsPrintLine5 m_objLine5 = null;
        private clsPrintLine5A m_objLine5A = null;
        private clsPrintLine5B m_objLine5B = null;
        private clsPrintLine6 m_objLine6 = null;
        private clsPrintLine7 m_objLine7 = null;
        private clsPrintLine8 m_objLine8 = null;
        private clsPrintLine8a m_objLine8a = null;
        private clsPrintLine9 m_objLine9 = null;
        private clsPrintLine10 m_objLine10 = null;
        private clsPrintLine1111 m_objLine1111 = null;
        private clsPrintLine3333 m_objLine3333 = null;
        private clsPrintLine1222 m_objLine1222 = null;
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
        private clsPrintLine119a m_objLine119a = null;
        private clsPrintLine119 m_objLine119 = null;
        private clsPrintLine120 m_objLine120 = null;
        private clsPrintLine121 m_objLine121 = null;
        private clsPrintLine122 m_objLine122 = null;
        private clsPrintLine123 m_objLine123 = null;
        private clsPrintLine124 m_objLine124 = null;
        private clsPrintLine125 m_objLine125 = null;
        private clsPrintLine128 m_objLine128 = null;
        private clsPrintLine129 m_objLine129 = null;

        /// <summary>
        /// The flag controls whether m_mthPrintPageSub draws the title block on the first page.
        /// </summary>
        public clsInHjalririaMainRecord_XJPrintTool_3(bool p_blnPrintTitle)
        {
            s_blnPrintTitle = p_blnPrintTitle;
        }

        public clsInHjalririaMainRecord_XJPrintTool_3()
        {
        }

        /// <summary>
        /// Builds new print info through the domain object, then overlays the patient's transfer
        /// data. For example, targets [A, B] with sources [X, Y] give m_strChangeDept "A(X) B(Y) ".
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;
            m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord();
            m_objRecordsDomain = new clsInHjalririaMainRecordDomain_XJ();
            m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate, ref m_objPrintInfo);
            m_objCurrentPatient = p_objPatient;

            clsInHjalririaMainTransDeptInstance instance = null;
            string s = p_objPatient != null ? p_objPatient.m_strREGISTERID_CHR : "";
            m_strRegisterID = s;
            string strChangeDeptInfo = "";
            // The transfer lookup is keyed by register ID; a result of 0 or less, or a null
            // instance, leaves the domain's values unchanged.
            long lngRes = m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(s, out instance);
            if (lngRes > 0 && instance != null)
            {
                // Both 1900-01-01 and DateTime.MinValue mean "no discharge date", so the date set
                // by the domain is kept in that case.
                if (instance.m_demOutPatientDate != new DateTime(1900, 1, 1) &&
                    instance.m_demOutPatientDate != DateTime.MinValue)
                {
                    m_objPrintInfo.m_dtmOutHjalririaDate = instance.m_demOutPatientDate;
                }
                m_objPrintInfo.m_strInHosptialSetionName = instance.m_strInPatientDeptName;
                m_objPrintInfo.m_strInSickRoomName = instance.m_strInPatientBedName;
                m_objPrintInfo.m_strOutHosptialSetionName = instance.m_strOutPatientDeptName;
                m_objPrintInfo.m_strOutSickRoomName = instance.m_strOutPatientBedName;
                // The ID arrays must have equal length. The loop runs over the target ID count but
                // reads the name arrays at the same index.
                if (instance.m_strTransSourceDeptIDArr != null && instance.m_strTransTargetDeptIDArr != null
                    && instance.m_strTransSourceDeptIDArr.Length == instance.m_strTransTargetDeptIDArr.Length)
                {
                    for (int i = 0; i < instance.m_strTransTargetDeptIDArr.Length; i++)
                    {
                        strChangeDeptInfo += instance.m_strTransTargetDeptNameArr[i] + "(" + instance.m_strTransSourceDeptNameArr[i] + ") ";
                    }
                }
            }
            // Always assigned, so the value is an empty string when no transfer was found.
            m_objPrintInfo.m_strChangeDept = strChangeDeptInfo;
        }

        private bool m_blnNeedModifyFlag = true;
        /// <summary>
        /// 为不正确的病案首页信息需要修改加标识
        /// </summary>
        public bool m_BlnNeedModifyFlag
        {
            set { m_blnNeedModifyFlag = value; }
        }
        /// <summary>
        /// Loads the record contents and derived values into m_objPrintInfo. It needs
        /// m_mthSetPrintInfo to have run first.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before the checks, so even a failed call stops m_objGetPrintInfo from trying
            // again.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(@"调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // Loading needs an inpatient ID, an admission date and an open date; otherwise the
            // collection is set to null and printing goes on with empty content.
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue &&
                m_objPrintInfo.m_dtmOpenDate != DateTime.MinValue)
            {
                // If the load returns 0 or less, the method returns before
                // m_objPrintInfo.m_objCollection, the hospital days and m_mthSetPrintValue are
                // set.
                long lngRes = m_objRecordsDomain.m_lngGetAllInfo(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), out m_objCollection);
                if (lngRes <= 0)
                {
                    return;
                }
                string strDate = "";
                m_objRecordsDomain.m_strGetFirstPrintDate(m_strRegisterID, out strDate);
                DateTime datePrintDate;
                // A null or blank stored date means the record has never been printed, so now is
                // used. Any other text goes through DateTime.Parse, which throws on text it cannot
                // read.
                if (strDate == null || strDate.Trim() == "")
                {
                    datePrintDate = DateTime.Now;
                }
                else
                {
                    datePrintDate = DateTime.Parse(strDate);
                }
                m_objPrintInfo.m_dtmFirstPrintTime = datePrintDate;
            }
            else
            {
                m_objCollection = null;
            }
            //病案首页内容
            m_objPrintInfo.m_objCollection = m_objCollection;


            // With no discharge date, the day count runs from the HIS admission date up to the
            // current time given by clsGetCurrentTime.
            DateTime dateOutDate = m_objPrintInfo.m_dtmOutHjalririaDate;
            if (dateOutDate == new DateTime(1900, 1, 1) || dateOutDate == DateTime.MinValue)
            {
                clsGetCurrentTime objCurrentTime = new clsGetCurrentTime();
                dateOutDate = objCurrentTime.m_dtmDateTimeNow();
            }
            m_objPrintInfo.m_strInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate,
                                                                                                dateOutDate).ToString();
            // The three flags are copied only when content exists; otherwise they keep their
            // previous values, "0" at first.
            if (m_objPrintInfo.m_objCollection != null && m_objPrintInfo.m_objCollection.m_objContent != null)
            {
                m_strOperation = m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                m_strBaby = m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                m_strChemotherapy = m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;
            }
            m_mthSetPrintValue();
        }

        /// <summary>
        /// Takes an already built print info object instead of reading the database. It marks the
        /// source as external, so no first print date is written later.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InHjalririaMainRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_InHjalririaMainRecord)p_objPrintContent;
            m_objCollection = m_objPrintInfo.m_objCollection;
            m_mthSetPrintValue();
        }

        /// <summary>
        /// On the database path, the first call loads the contents. The method returns null when
        /// the open date is DateTime.MinValue, which the caller takes to mean nothing to print.
        /// </summary>
        public Object m_objGetPrintInfo()
        {
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox(@"当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                if (m_blnWantInit) m_mthInitPrintContent();
            }
            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
                return null;
            return m_objPrintInfo;
        }

        /// <summary>
        /// Must run before printing, because the fields start null and the title and page code use
        /// these fonts, brushes and page settings. It also sets the first-page state.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 11, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 14, FontStyle.Bold);
            m_fotHjalririaFont = new Font("宋体", 15, FontStyle.Bold);
            m_fotChildFont = new System.Drawing.Font("黑体", 18);
            m_fotRetangleFont = new Font("SimSun", 16);
            m_fotSmallFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(System.Drawing.Color.Black, 0.2f);
            m_slbBrush = new SolidBrush(System.Drawing.Color.Black);
            m_slbBrushBlue = new SolidBrush(System.Drawing.Color.Blue);
            m_slbBrushRed = new SolidBrush(System.Drawing.Color.Red);
            m_objPageSetting = new clsPrintPageSettingForRecord();

            m_bolIfFirst = true;
        }

        /// <summary>
        /// Releases the resources made by m_mthInitPrintTool, so it must come after that call; the
        /// fields start null.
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
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        private bool m_bolIfFirst = true;
        /// <summary>
        /// In preview, each call draws one page, and m_mthPrintPageSub sets HasMorePages.
        /// Otherwise, a dummy first page is drawn, cleared to white and reset; then the page is
        /// drawn again, HasMorePages is forced false and the state is reset, so each call prints a
        /// single page.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs objPrintArg = (PrintPageEventArgs)p_objPrintArg;
            if (m_blnPreview)
            {
                m_mthPrintPageSub(objPrintArg);
            }
            else
            {
                if (m_blnIsDummy && m_bolIfFirst)
                {
                    m_mthPrintPageSub(objPrintArg);
                    // Clearing removes the throwaway pass, so only the second rendering stays on
                    // the page.
                    objPrintArg.Graphics.Clear(Color.White);
                    m_mthResetWhenEndPrint();
                   
                }
                m_mthPrintPageSub(objPrintArg);
                objPrintArg.HasMorePages = false;
                m_mthResetWhenEndPrint();
            }
        }

        /// <summary>
        /// Resets the print state first. It then writes the first print date only for a database
        /// record that has an inpatient ID and a loaded collection and was not cancelled.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg) 
        {
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objCollection == null)
            {
                return;
            }
            if (((PrintEventArgs)p_objPrintArg).Cancel)
            {
                return;
            }
            if (m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue)
            {
                long lngRes = m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID);
                if (lngRes <= 0)
                {
                    // A result of -40 shows the not-permitted message; any other failure returns
                    // without a message.
                    switch (lngRes)
                    {
                        case -40:
                            clsEmrPublicMethod.s_mthShowNotPermitMessage();
                            break;
                        default:
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Vertical position in millimetres: 35 at the top of the first page and 17 on continuation
        /// pages.
        /// </summary>
        private int m_intYPos = 35;
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// Draws in millimetres and restores the caller's unit at the end. The title is drawn only
        /// while m_bolIfFirst and s_blnPrintTitle are both true.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            e.HasMorePages = false;
            GraphicsUnit m_intTemp = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            if (m_bolIfFirst && s_blnPrintTitle)
            {
                m_mthPrintTitleInfo(e);
            }
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);
                // A page break happens only when m_mthPrintNextLine leaves m_intYPos at exactly
                // 1000 and lines remain. The next page then starts at 17, with m_bolIfFirst false,
                // so the title is not repeated.
                if (m_intYPos == 1000 && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    m_bolIfFirst = false;
                    m_intYPos = 17;
                    break;
                }
            }
            e.Graphics.PageUnit = m_intTemp;
        }


        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// Rewinds the context and restores the start position and first-page flag, so the next
        /// print job starts from the top with the title.
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            m_objPrintContext.m_mthReset();
            m_intYPos = 35;
            m_bolIfFirst = true;
        }


        #region 打印病案首页标题信息,即住院号、病案号等
        /// <summary>
        /// Draws the title block: the hjalriria name, a subtitle centred under it, and a row with
        /// payment mode, insurance number, admission count and the inpatient number label.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            #region 定义变量
            float fltX = 0.0f;
            #endregion

            #region 获取需要打印值
            clsEveryRecordPageInfo objInfo = new clsEveryRecordPageInfo();
            // The insurance number is empty when no patient was set through m_mthSetPrintInfo.
            objInfo.m_strInsuranceNum = m_objCurrentPatient == null ? string.Empty : m_objCurrentPatient.m_strINSURANCEID_VCHR;
            if (m_objCollection != null && m_objCollection.m_objContent != null)
            {
                objInfo.m_strTimes = this.m_objPrintInfo.m_strTimes;
                objInfo.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;
                objInfo.m_strPatientHistoryNO = m_objCollection.m_objContent.m_strPatientHistoryNO;
            }
            else //为空时赋默认值
            {
                objInfo.m_strTimes = "";
                objInfo.m_strModeOfPayment = "";
                objInfo.m_strPatientHistoryNO = "";
            }
            #endregion

            #region 对医疗付款方式进行转换计算

            string strPayment = objInfo.m_strModeOfPayment;
            // Only the first two characters decide the label, and unknown prefixes become "自费".
            // For example, "社会医疗保险" becomes "社会保险". Values shorter than two characters, including
            // empty, are printed unchanged.
            if (strPayment.Length >= 2)
            {
                switch (strPayment.Substring(0, 2))
                {
                    case "社会":
                        strPayment = "社会保险";
                        break;
                    case "商业":
                        strPayment = "商业保险";
                        break;
                    case "自费":
                        strPayment = "自费保险";
                        break;
                    case "公费":
                        strPayment = "公费医疗";
                        break;
                    case "大病":
                        strPayment = "大病统筹";
                        break;
                    case "其他":
                        strPayment = "其他";
                        break;
                    default:
                        strPayment = "自费";
                        break;
                }
            } 
            #endregion

            // The unit is saved and restored here as well, so this method keeps the caller's page
            // unit when called on its own.
            GraphicsUnit unit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            //标题
            SizeF m_flaStringSize = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            SizeF m_flaChildSize = e.Graphics.MeasureString("中西医住院病案首页", m_fotChildFont);

            // This centres the subtitle under the hjalriria name: name X + name width / 2 −
            // subtitle width / 2 + 3. For example, with X 20, name width 80 and subtitle width 60,
            // the result is 20 + 40 − 30 + 3 = 33.
            int iXPos = (int)(m_flaStringSize.Width / 2 + m_objPageSetting.m_getCoordinatePoint(14).X - (m_flaChildSize.Width / 2) + 3);
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(14));
            e.Graphics.DrawString("中西医住院病案首页", m_fotChildFont, m_slbBrush, iXPos, m_objPageSetting.m_getCoordinatePoint(15).Y);

            // These fonts are created on each call and used only in this row.
            Font titleFont = new Font("SimSun", 10);
            Font contentFont = new Font("SimSun", 10.5f, FontStyle.Bold);

            // The count is drawn at X 117, inside the blank gap of this label drawn at X 110.
            string strInHjalririaTimes = "第    次住院";
            e.Graphics.DrawString("医疗付款方式：", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(2));
            // fltX is 0, so every X is a fixed millimetre offset; all items share the Y of
            // coordinate point 2.
            e.Graphics.DrawString(strPayment, contentFont, m_slbBrushBlue, 40 - fltX, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString("医保号：", m_fotSmallFont, m_slbBrush, 68 - fltX, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(objInfo.m_strInsuranceNum, contentFont, m_slbBrush, 83 - fltX, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(strInHjalririaTimes, m_fotSmallFont, m_slbBrush, 110 - fltX, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(objInfo.m_strTimes, contentFont, m_slbBrush, 117 - fltX, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString("住院号：            ", m_fotSmallFont, m_slbBrush, 135 - fltX, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(objInfo.m_strPatientHistoryNO, contentFont, m_slbBrush, 150 - fltX, m_objPageSetting.m_getCoordinatePoint(2).Y);
            // The case number label is drawn with no value after it.
            e.Graphics.DrawString("病案号：            ", m_fotSmallFont, m_slbBrush, 175 - fltX, m_objPageSetting.m_getCoordinatePoint(2).Y);

            e.Graphics.PageUnit = unit;
        } 
        #endregion

    }
}
