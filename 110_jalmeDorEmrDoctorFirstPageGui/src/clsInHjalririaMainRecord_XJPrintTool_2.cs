/*
 * Prints a patient's hjalriria main record first page through the infPrintRecord callbacks. The
 * content comes from one of two sources. The database path runs m_mthSetPrintInfo and then
 * m_mthInitPrintContent, which m_objGetPrintInfo can also start on demand. Otherwise a caller
 * passes a ready clsPrintInfo_InHjalririaMainRecord to m_mthSetPrintContent. For printing,
 * m_mthInitPrintTool builds fonts and page settings, m_mthPrintPage draws the title block and then
 * pulls lines from m_objPrintContext, and m_mthEndPrint resets state and may store the first print
 * date. The fields m_intYPos and m_bolIfFirst carry state between page callbacks and are reset to
 * 35 and true after each job.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Emr.Base.Gui;
using System.Drawing.Printing;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecord_XJPrintTool_2 : infPrintRecord
    {
        /// <summary>
        /// Created in m_mthSetPrintInfo and used to load the record, read the first print date and
        /// update it, all keyed by m_strRegisterID.
        /// </summary>
        private clsInHjalririaMainRecordDomain_XJ m_objRecordsDomain;

        /// <summary>
        /// Holds everything that gets printed and is null until m_mthSetPrintInfo or
        /// m_mthSetPrintContent runs, which m_mthInitPrintContent and m_objGetPrintInfo check.
        /// </summary>
        private clsPrintInfo_InHjalririaMainRecord m_objPrintInfo;

        /// <summary>
        /// Stays null when the inpatient ID or a date is missing; the title block then prints empty
        /// times, payment mode and history number.
        /// </summary>
        private clsInHjalririaMainRecord_Collection m_objCollection;

        private clsEmrPatient_VO m_objCurrentPatient;

        /// <summary>
        /// When true and not previewing, the first page is drawn once, cleared to white and drawn
        /// again from the start.
        /// </summary>
        private bool m_blnIsDummy;

        /// <summary>
        /// Source of the body lines, read until m_BlnHaveMoreLine is false and reset by
        /// m_mthResetWhenEndPrint.
        /// </summary>
        private clsPrintContext m_objPrintContext;

        /// <summary>
        /// These drawing objects exist only after m_mthInitPrintTool, so it must run before any
        /// page is printed.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotHjalririaFont;
        private Font m_fotChildFont;
        private Font m_fotRetangleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        private SolidBrush m_slbBrushBlue;
        private SolidBrush m_slbBrushRed;

        /// <summary>
        /// Supplies page coordinates by index; the title block uses indexes 2, 14 and 15.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;

        private clsPrintLine1 m_objLine1;
        private clsPrintLine2 m_objLine2;
        private clsPrintLine3 m_objLine3;
        private clsPrintLine4 m_objLine4;
        private clsPrintLine5 m_objLine5;
        private clsPrintLine5A m_objLine5A;
        private clsPrintLine5B m_objLine5B;
        private clsPrintLine6 m_objLine6;
        private clsPrintLine7 m_objLine7;
        private clsPrintLine8 m_objLine8;
        private clsPrintLine9 m_objLine9;
        private clsPrintLine10 m_objLine10;
        private clsPrintLine1111 m_objLine1111;
        private clsPrintLine3333 m_objLine3333;
        private clsPrintLine1222 m_objLine1222;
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
        private clsPrintLine119 m_objLine119;
        private clsPrintLine120 m_objLine120;
        private clsPrintLine121 m_objLine121;
        private clsPrintLine122 m_objLine122;
        private clsPrintLine123 m_objLine123;
        private clsPrintLine124 m_objLine124;
        private clsPrintLine125 m_objLine125;
        private clsPrintLine128 m_objLine128;
        private clsPrintLine129 m_objLine129;
        /// <summary>
        /// Write-only; when true, m_mthPrintPage draws straight through with no dummy pass and no
        /// reset.
        /// </summary>
        public bool m_BlnPreview
        {
            set
            {
                m_blnPreview = value;
            }
        }

        public bool m_BlnIsDummy
        {
            set
            {
                m_blnIsDummy = value;
            }
        }

        /// <summary>
        /// True means the content was loaded from the database; it drives the on-demand load in
        /// m_objGetPrintInfo and the first print date update in m_mthEndPrint.
        /// </summary>
        private bool m_blnIsFromDataSource = true;

        /// <summary>
        /// Cleared by m_mthInitPrintContent and m_mthSetPrintContent, so m_objGetPrintInfo loads
        /// from the database only while it is still true.
        /// </summary>
        private bool m_blnWantInit = true; //每次在打印前首先初始化一下打印内容: 从病例数据中取出数据等 

        /// <summary>
        /// These flags default to "0" and are overwritten from the record content in
        /// m_mthInitPrintContent when content exists.
        /// </summary>
        public string m_strOperation = "0";
        public string m_strBaby = "0";
        public string m_strChemotherapy = "0";

        /// <summary>
        /// Taken from the patient's REGISTERID in m_mthSetPrintInfo, empty for a null patient, and
        /// passed to every domain call.
        /// </summary>
        private string m_strRegisterID = string.Empty;
        private bool m_blnPreview = true;

        private bool m_blnNeedModifyFlag = true;

        #region constructor

        /// <summary>
        /// Vertical position in millimetres for the next body line: 35 on the first page, 17 on
        /// later pages, and 1000 marks a full page in m_mthPrintPageSub.
        /// </summary>
        private int m_intYPos = 35;

        /// <summary>
        /// True while the first page is printed; the title block is drawn only then, and the flag
        /// is cleared when a page overflows.
        /// </summary>
        private bool m_bolIfFirst = true;

        /// <summary>
        /// s_blnPrintTitle decides whether the title block is drawn on the first page.
        /// </summary>
        public clsInHjalririaMainRecord_XJPrintTool_2(bool p_blnPrintTitle)
        {
            s_blnPrintTitle = p_blnPrintTitle;
        }

        public clsInHjalririaMainRecord_XJPrintTool_2()
        {
        }
        #endregion
        #region 打印信息

        /// <summary>
        /// 指定打印信息
        /// </summary>
        /// <param name="p_objPatient">打印病人</param>
        /// <param name="p_dtmOpenDate">打开时的服务器时间（从这个时间张开到这个时间关闭之可以打印）</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, 
                                                DateTime p_dtmOpenDate)
        {
            // Marks the content as database-sourced, so m_objGetPrintInfo loads it on demand and
            // m_mthEndPrint may write the first print date.
            m_blnIsFromDataSource = true;

            m_objPrintInfo = new clsPrintInfo_InHjalririaMainRecord();

            m_objRecordsDomain = new clsInHjalririaMainRecordDomain_XJ();

            // The domain fills the new print info through the ref parameter.
            m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate, ref m_objPrintInfo);
            
            m_objCurrentPatient = p_objPatient;
            
            clsInHjalririaMainTransDeptInstance l_objInHjalririaMainTransDeptInstance = null;
            
            string s_strSearchID = (p_objPatient != null) ? p_objPatient.m_strREGISTERID_CHR : "";

            m_strRegisterID = s_strSearchID;

            string strCHANGEDEPT = "";
            long lngRes = m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(s_strSearchID, out l_objInHjalririaMainTransDeptInstance);

            // The discharge date is copied only if it is neither 1900-01-01 nor DateTime.MinValue,
            // since both are treated as no date.
            if (lngRes > 0 && l_objInHjalririaMainTransDeptInstance != null)
            {
                // 出院时间
                if (l_objInHjalririaMainTransDeptInstance.m_demOutPatientDate != new DateTime(1900,1,1) 
                    && l_objInHjalririaMainTransDeptInstance.m_demOutPatientDate != DateTime.MinValue)
                {
                    m_objPrintInfo.m_dtmOutHjalririaDate = l_objInHjalririaMainTransDeptInstance.m_demOutPatientDate;
                }
                 //科室转换信息

                m_objPrintInfo.m_strInHosptialSetionName = l_objInHjalririaMainTransDeptInstance.m_strInPatientDeptName;
                m_objPrintInfo.m_strInSickRoomName = l_objInHjalririaMainTransDeptInstance.m_strInPatientBedName;
                m_objPrintInfo.m_strOutHosptialSetionName = l_objInHjalririaMainTransDeptInstance.m_strOutPatientDeptName;
                m_objPrintInfo.m_strOutSickRoomName = l_objInHjalririaMainTransDeptInstance.m_strOutPatientBedName;

                // Transfer text is built only when both ID arrays exist and match in length, with
                // each transfer written as "target(source) ". Example: B to A, then A to C gives
                // "A(B) C(A) ".
                if (l_objInHjalririaMainTransDeptInstance.m_strTransSourceDeptIDArr != null && l_objInHjalririaMainTransDeptInstance.m_strTransTargetDeptIDArr != null &&
                    l_objInHjalririaMainTransDeptInstance.m_strTransSourceDeptIDArr.Length == l_objInHjalririaMainTransDeptInstance.m_strTransTargetDeptIDArr.Length)
                {
                    for (int i = 0; i < l_objInHjalririaMainTransDeptInstance.m_strTransTargetDeptIDArr.Length; i++)
                    {
                        strCHANGEDEPT = strCHANGEDEPT + l_objInHjalririaMainTransDeptInstance.m_strTransTargetDeptNameArr[i] + "(" +
                                                        l_objInHjalririaMainTransDeptInstance.m_strTransSourceDeptNameArr[i] + ") ";
                    }
                }
            }
            // Left empty when there is no transfer instance or no valid transfers.
            m_objPrintInfo.m_strChangeDept = strCHANGEDEPT;
        }

        public bool m_BlnNeedModifyFlag
        {
            set
            {
                m_blnNeedModifyFlag = value;
            }
        }

        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            m_blnWantInit = false;
            // m_mthSetPrintInfo must be called first; without it a message is shown and nothing is
            // loaded.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            long l_lngRes = 0;
            // Without an inpatient ID or both dates, no content is loaded and no first print date
            // is set, but the hjalriria days are still computed.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmInPatientDate == DateTime.MinValue ||
                m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objCollection = null;
            }
            else
            {
                // The open date is sent as "yyyy-MM-dd HH:mm:ss". On failure it returns early, so
                // the collection is not attached, the days are not computed and m_mthSetPrintValue
                // does not run.
                l_lngRes = m_objRecordsDomain.m_lngGetAllInfo(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"),out m_objCollection);
                if (l_lngRes <= 0)
                {
                    return;
                }
                string l_strDate = "";
                m_objRecordsDomain.m_strGetFirstPrintDate(m_strRegisterID, out l_strDate);

                // With no stored first print date, the current time is used. This keeps
                // m_dtmFirstPrintTime off MinValue, which m_mthEndPrint requires before it updates
                // the date.
                if (l_strDate == null || l_strDate.Trim() == "")
                {
                    m_objPrintInfo.m_dtmFirstPrintTime = DateTime.Now;
                }
                else
                {
                    // DateTime.Parse throws if the stored text is not a readable date.
                    m_objPrintInfo.m_dtmFirstPrintTime = DateTime.Parse(l_strDate);
                }
            }

            m_objPrintInfo.m_objCollection = m_objCollection;

            DateTime l_dtmCurDateTime = m_objPrintInfo.m_dtmOutHjalririaDate;
            // With no discharge date, days are counted up to the time returned by
            // clsGetCurrentTime, so a patient still in hjalriria gets a running count.
            if (l_dtmCurDateTime == new DateTime(1900, 1, 1) || 
                l_dtmCurDateTime == DateTime.MinValue)
            {
                clsGetCurrentTime l_objGetCurrentTime = new clsGetCurrentTime();
                l_dtmCurDateTime = l_objGetCurrentTime.m_dtmDateTimeNow();
            }
            // Days are counted from the HIS in-patient date, not from m_dtmInPatientDate, to the
            // discharge date or the current time.
            m_objPrintInfo.m_strInHjalririaDays =
                clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate, l_dtmCurDateTime).ToString();

            // The flags change only when content exists; otherwise they keep their earlier values.
            if (m_objPrintInfo.m_objCollection != null && m_objPrintInfo.m_objCollection.m_objContent != null)
            {                
                m_strOperation = m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                m_strBaby = m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                m_strChemotherapy = m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;
            }

            // Runs last, so it sees the collection, dates, days and flags already set.
            m_mthSetPrintValue();
        }

        /// <summary>
        /// 设置打印信息
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            // The type is checked by its simple name only.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InHjalririaMainRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }

            // Caller-supplied content is never reloaded by m_objGetPrintInfo and never triggers
            // the first print date update.
            m_blnIsFromDataSource = false;

            m_objPrintInfo = (clsPrintInfo_InHjalririaMainRecord)p_objPrintContent;
            m_objCollection = m_objPrintInfo.m_objCollection; //转换一下

            m_mthSetPrintValue();
        }

        /// <summary>
        /// 获取打印信息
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
            // Returns null whenever the open date was never set, whatever the source of the
            // content.
            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                return null;
            }
            return m_objPrintInfo;
        }
        #endregion


        #region 运行内容

        /// <summary>
        /// Must run before printing; it also puts m_bolIfFirst back to true so the next job starts
        /// with the title block.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 11, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 14, FontStyle.Bold);
            m_fotHjalririaFont = new Font("宋体", 15, FontStyle.Bold);
            m_fotChildFont = new Font("黑体", 18);
            m_fotRetangleFont = new Font("SimSun", 16);
            m_fotSmallFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 0.2F);
            m_slbBrush = new SolidBrush(Color.Black);
            m_slbBrushBlue = new SolidBrush(Color.Blue);
            m_slbBrushRed = new SolidBrush(Color.Red);
            m_objPageSetting = new clsPrintPageSettingForRecord();

          

            m_bolIfFirst = true;
        }

        /// <summary>
        /// Releases drawing objects after printing; m_mthInitPrintTool must run again before the
        /// next print.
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
            m_mthBeginPrintSub((PrintEventArgs)(p_objPrintArg));
        }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs e = (PrintPageEventArgs)(p_objPrintArg);
            // Preview keeps the HasMorePages value from m_mthPrintPageSub, so a preview can run
            // over several pages; state is reset later by m_mthEndPrint.
            if (m_blnPreview)
            {
                m_mthPrintPageSub(e);
                return;
            }

            // Dummy pass: content is drawn and then wiped, and state is reset so the real draw
            // below starts again from the first line at 35.
            if (m_blnIsDummy && m_bolIfFirst)
            {
                m_mthPrintPageSub(e);
                e.Graphics.Clear(Color.White);
                m_mthResetWhenEndPrint();
            }

            // Outside preview, HasMorePages is forced to false, so only this one page is printed
            // even if m_mthPrintPageSub asked for more.
            m_mthPrintPageSub(e);
            e.HasMorePages = false;

          
            m_mthResetWhenEndPrint();
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
            m_mthEndPrintSub((PrintEventArgs)(p_objPrintArg));
            // Stops for caller-supplied content, an empty inpatient ID or a missing collection,
            // after the reset in m_mthEndPrintSub.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objCollection == null)
            {
                return;
            }
            // The first print date is stored only if the job was not cancelled and
            // m_dtmFirstPrintTime was set in m_mthInitPrintContent.
            if (!((PrintEventArgs)(p_objPrintArg)).Cancel && m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue)
            {
                long l_lngRes = m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID);
                if (l_lngRes <= 0)
                {
                    // -40 shows the not-permitted message; other results lead to no further
                    // action.
                    if (l_lngRes == -40)
                    {
                        clsEmrPublicMethod.s_mthShowNotPermitMessage();
                        return;
                    }
                    else if (l_lngRes == 0)
                    {
                        return;
                    }
                }
            }
        }

        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// Draws in millimetres, adding the title block only on the first page. It then prints
        /// lines until none are left or m_intYPos comes back as exactly 1000 with lines remaining.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            e.HasMorePages = false;
            GraphicsUnit l_OldUnit = e.Graphics.PageUnit;
                   e.Graphics.PageUnit = GraphicsUnit.Millimeter;
                   if (m_bolIfFirst && s_blnPrintTitle)
                   {
                       m_mthPrintTitleInfo(e);
                   }


                   while (m_objPrintContext.m_BlnHaveMoreLine)
                   {
                       m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotSmallFont);
                       if (m_intYPos == 1000 && m_objPrintContext.m_BlnHaveMoreLine)
                       {
                           e.HasMorePages = true;
                           m_bolIfFirst = false;
                           // A new page starts 17 mm down; the early return leaves the page unit
                           // in millimetres for this page.
                           m_intYPos = 17; //从新的一页开始打印
                           return;
                       }
                   }

                   // Restores the caller's page unit once every line has fitted.
                   e.Graphics.PageUnit = l_OldUnit;
        }

        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();

        }

        /// <summary>
        /// Rewinds the line source and returns to first-page state, so the next pass starts at 35
        /// mm with the title block.
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            m_objPrintContext.m_mthReset();
            m_intYPos = 35;

            m_bolIfFirst = true;
        }

        #endregion
        #region 每页打印的公共信息

        /// <summary>
        /// Draws the header: hjalriria name, the centred subtitle, then payment mode, insurance
        /// number, admission count and history number on one row at point 2's Y.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
           
            float pageTranferXValue = 0;
            clsEveryRecordPageInfo l_objEveryPageInfo = new clsEveryRecordPageInfo();
            // A null patient prints an empty insurance number.
            l_objEveryPageInfo.m_strInsuranceNum =(m_objCurrentPatient == null) ? string.Empty : m_objCurrentPatient.m_strINSURANCEID_VCHR;
            if ((m_objCollection != null) && (m_objCollection.m_objContent != null))
            {
                l_objEveryPageInfo.m_strTimes = m_objPrintInfo.m_strTimes;
                l_objEveryPageInfo.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;
                l_objEveryPageInfo.m_strPatientHistoryNO = m_objCollection.m_objContent.m_strPatientHistoryNO;
            }
            else
            {
                l_objEveryPageInfo.m_strTimes = "";
                l_objEveryPageInfo.m_strModeOfPayment = "";
                l_objEveryPageInfo.m_strPatientHistoryNO = "";
            }
            string strModeOfPayment = l_objEveryPageInfo.m_strModeOfPayment;
            // The payment mode is mapped by its first two characters; for example, a value
            // starting with 社会 becomes 社会保险, an unknown prefix becomes 自费, and values shorter than
            // two characters print unchanged.
            if (strModeOfPayment.Length >= 2)
            {
                switch (strModeOfPayment.Substring(0,2))
                {
                    case "社会":
                        strModeOfPayment = "社会保险";
                        break;
                    case "商业":
                        strModeOfPayment = "商业保险";
                        break;
                    case "自费":
                        strModeOfPayment = "自费保险";
                        break;
                    case "公费":
                        strModeOfPayment = "公费医疗";
                        break;
                    case "大病":
                        strModeOfPayment = "大病统筹";
                        break;
                    case "其他":
                        strModeOfPayment = "其他";
                        break;
                    default:
                        strModeOfPayment = "自费";
                        break;
                }
            }
            GraphicsUnit l_OldUnit = e.Graphics.PageUnit;
                   // The subtitle is measured in millimetres so the centring below uses the same
                   // unit as the coordinates.
                   e.Graphics.PageUnit = GraphicsUnit.Millimeter;
                   SizeF l_szHjalriria = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
                   SizeF l_szChild = e.Graphics.MeasureString("中医住院病案首页", m_fotChildFont);

                   // Centres the subtitle under the hjalriria name, in millimetres: hjalriria x +
                   // half its width − half the subtitle width + 4. Example: x 50, name width 80,
                   // subtitle width 60 give 50 + 40 − 30 + 4 = 64.
                   int intXPos1 = (int)(l_szHjalriria.Width / 2f + m_objPageSetting.m_getCoordinatePoint(14).X - l_szChild.Width / 2 + 4);

                   e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(14));
                   e.Graphics.DrawString("中医住院病案首页", m_fotChildFont, m_slbBrush, intXPos1, m_objPageSetting.m_getCoordinatePoint(15).Y);
          

                   // These fonts are created on every header draw; l_fotTemp2 prints the values
                   // beside each label.
                   Font l_fotTemp1 = new Font("SimSun", 10);
                   Font l_fotTemp2 = new Font("SimSun", 10.5f, FontStyle.Bold); 
                               e.Graphics.DrawString("医疗付款方式：", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(2));
                               // Values use fixed X positions in millimetres (40, 85, 134, 179);
                               // with pageTranferXValue at 0 they are not shifted.
                               e.Graphics.DrawString(strModeOfPayment, l_fotTemp2, m_slbBrushBlue, (40 - pageTranferXValue), m_objPageSetting.m_getCoordinatePoint(2).Y);

                               //医保号
                               e.Graphics.DrawString("医保号：", m_fotSmallFont, m_slbBrush, (70 - pageTranferXValue), m_objPageSetting.m_getCoordinatePoint(2).Y);
                               e.Graphics.DrawString(l_objEveryPageInfo.m_strInsuranceNum, l_fotTemp2, m_slbBrush, (85 - pageTranferXValue), m_objPageSetting.m_getCoordinatePoint(2).Y);

                               //第  次住院（修改医保号长度后右移）
                               e.Graphics.DrawString("第     次住院", m_fotSmallFont, m_slbBrush, (126 - pageTranferXValue), m_objPageSetting.m_getCoordinatePoint(2).Y);
                               // The admission count at 134 mm falls into the blank gap of the
                               // label drawn at 126 mm.
                               e.Graphics.DrawString(l_objEveryPageInfo.m_strTimes, l_fotTemp2, m_slbBrush, (134 - pageTranferXValue), m_objPageSetting.m_getCoordinatePoint(2).Y);

                               //病案号(修改医保号长度后右移)
                               e.Graphics.DrawString("病案号：            ", m_fotSmallFont, m_slbBrush, (163 - pageTranferXValue), m_objPageSetting.m_getCoordinatePoint(2).Y);
                               // The history number at 179 mm is drawn over the trailing spaces of
                               // the label drawn at 163 mm.
                               e.Graphics.DrawString(l_objEveryPageInfo.m_strPatientHistoryNO, l_fotTemp2, m_slbBrush, (179 - pageTranferXValue), m_objPageSetting.m_getCoordinatePoint(2).Y);
                   
                   // Restores the page unit that was in force before the header was drawn.
                   e.Graphics.PageUnit = l_OldUnit;

        }

        #endregion

       
        
    }
}
