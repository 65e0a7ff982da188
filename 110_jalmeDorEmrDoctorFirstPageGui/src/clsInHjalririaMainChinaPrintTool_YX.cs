/*
 * Builds and prints the inpatient front-page record for traditional and integrated Chinese-Western
 * medicine. m_mthSetPrintInfo loads patient and transfer data through the records domain.
 * m_mthInitPrintContent, or m_mthSetPrintContent with a ready object, fills the print info and its
 * collection, and m_objGetPrintInfo hands that state out, initialising it on first request. The
 * infPrintRecord methods then print: m_mthInitPrintTool creates fonts, pen and brush,
 * m_mthPrintPage draws the title blocks and pulls lines from the shared print context until a page
 * fills, and m_mthEndPrint resets that context and records the first print date. The vertical
 * position m_intYPos and the first-page flag m_bolIfFirst carry over between pages and are rewound
 * after each run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui 
{
    public partial class clsInHjalririaMainChinaPrintTool_YX : infPrintRecord 
    {
        /// <summary>
        /// Write-only switch read by m_mthPrintPage: when true each page is drawn once; when false
        /// a throwaway first pass may run, depending on m_BlnIsDummy.
        /// </summary>
        public bool m_BlnPreview 
        {
            set
            {
                m_blnPreview = value;

            }
        }
        /// <summary>
        /// Only has an effect when m_BlnPreview is false, and then only on the first page, where it
        /// triggers an extra drawing pass that is cleared away.
        /// </summary>
        public bool m_BlnIsDummy
        {
            set 
            {
                m_blnIsDummy = value;
            }
        }
        #region Members
        /// <summary>
        /// Created in m_mthSetPrintInfo and used by m_mthInitPrintContent and m_mthEndPrint, so
        /// those calls depend on m_mthSetPrintInfo having run first.
        /// </summary>
        private clsInHjalririaMainRecordDomainZX_yx m_objRecordsDomain;

        /// <summary>
        /// True after m_mthSetPrintInfo and false after m_mthSetPrintContent. When false,
        /// m_objGetPrintInfo skips its lazy load and m_mthEndPrint skips the first-print-date
        /// update.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        private clsPrintInfo_InHjalririaMainChina_yx m_objPrintInfo;
        private clsInHjalririaMainChina_YXCollection m_objCollection;
        private clsEmrPatient_VO m_objCurrentPatient;
        /// <summary>
        /// Cleared by both content paths, so m_objGetPrintInfo triggers m_mthInitPrintContent at
        /// most once per loaded patient.
        /// </summary>
        private bool m_blnWantInit = true;
        private bool m_blnIsDummy;
        /// <summary>
        /// These three flags start as "0" and are overwritten from the collection content in
        /// m_mthInitPrintContent when that content exists.
        /// </summary>
        public string m_strOperation = "0";
        public string m_strBaby = "0";
        public string m_strChemotherapy = "0";
        private string m_strRegisterID = string.Empty;
        private bool m_blnPreview = true;
        private bool m_blnNeedModifyFlag = true;
        
        #endregion

        #region Preview Init 

        /// <summary>
        /// Starts the database path: it creates a fresh print info, lets the records domain fill it
        /// from the patient and open date, then overlays ward, discharge and transfer details read
        /// by register ID.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient,DateTime p_dtmOpenDate)
        {
            string m_strOtherTran = "";
            string m_strTRANDEPTDATE = "";
            string m_strTRANSTARGETDEPTNAME = "";
            string m_strTRANSTARGETARENAME = "";
            m_objCurrentPatient = p_objPatient;
            m_blnIsFromDataSource = true;
            m_objPrintInfo = new clsPrintInfo_InHjalririaMainChina_yx();

            m_objRecordsDomain = new clsInHjalririaMainRecordDomainZX_yx();
            // The domain writes into the newly created object through the ref parameter, so the
            // transfer values set below land on top of its values.
            m_objRecordsDomain.m_mthSetPrintInfo(p_objPatient, p_dtmOpenDate, ref m_objPrintInfo);

            clsInHjalririaMainTransDeptInstance m_objTransInstance = null;
            // A null patient gives an empty register ID. That ID is also kept for the later
            // collection, first-print-date and update queries.
            string strRegisterID = p_objPatient == null ? "" : p_objPatient.m_strREGISTERID_CHR;
            this.m_strRegisterID = strRegisterID;
            long lngRes = m_objRecordsDomain.m_lngGetInHjalririaMainTransDeptInstance(strRegisterID, out m_objTransInstance);
            // The transfer instance is used only on a positive result with a non-null object.
            // Otherwise the four transfer strings stay empty and are written out as empty below.
            if (lngRes > 0 && m_objTransInstance != null)
            {
                // Both 1900-01-01 and DateTime.MinValue mean no discharge date, so in either case
                // the discharge date set by the domain is left unchanged.
                if (m_objTransInstance.m_demOutPatientDate != new DateTime(1900, 1, 1) && 
                    m_objTransInstance.m_demOutPatientDate != DateTime.MinValue)
                {
                    m_objPrintInfo.m_dtmOutHjalririaDate = m_objTransInstance.m_demOutPatientDate;
                }
                m_objPrintInfo.m_strInHosptialSetionName = m_objTransInstance.m_strInPatientDeptName;
                m_objPrintInfo.m_strInSickRoomName = m_objTransInstance.m_strInPatientAreaName;
                m_objPrintInfo.m_strOutHosptialSetionName = m_objTransInstance.m_strOutPatientDeptName;
                m_objPrintInfo.m_strOutSickRoomName = m_objTransInstance.m_strOutPatientAreaName;
                if (m_objTransInstance.m_strTransTargetDeptNameArr != null && m_objTransInstance.m_strTransTargetDeptNameArr.Length > 0)
                {
                    // The first transfer fills the date, department and area of the single "1"
                    // slot, and each later department name is appended with a trailing comma.
                    // Example: departments A, B, C give ChangeDept1 "A" and ChangeDept "B,C,".
                    for (int intIdx = 0; intIdx < m_objTransInstance.m_strTransTargetAreaIDArr.Length; intIdx++)
                    {
                        if (intIdx == 0)
                        {
                            m_strTRANDEPTDATE = m_objTransInstance.m_strTransDeptDateArr[intIdx].ToString();
                            m_strTRANSTARGETDEPTNAME = m_objTransInstance.m_strTransTargetDeptNameArr[intIdx].ToString();
                            m_strTRANSTARGETARENAME = m_objTransInstance.m_strTransTargetAreaNameArr[intIdx].ToString();
                        }
                        else
                        {
                            m_strOtherTran = m_strOtherTran + m_objTransInstance.m_strTransTargetDeptNameArr[intIdx] + ",";
                            
                        }
                    }
                }
                
               
            }
            // These four fields are assigned even when no transfer was found, which resets them to
            // empty strings.
            m_objPrintInfo.m_strChangedate1 = m_strTRANDEPTDATE;
            m_objPrintInfo.m_strChangeDept1 = m_strTRANSTARGETDEPTNAME;
            m_objPrintInfo.m_strChangearea1 = m_strTRANSTARGETARENAME;
            m_objPrintInfo.m_strChangeDept = m_strOtherTran;
        }

        public bool m_BlnNeedModifyFlag
        {
            set 
            {
                m_blnNeedModifyFlag = value;
            }
        }

        /// <summary>
        /// Loads the record collection for the register ID and open date, sets the first print time
        /// and inpatient days, and copies the three flags. It needs m_mthSetPrintInfo to have run
        /// first; otherwise it shows a message and returns.
        /// </summary>
        public void m_mthInitPrintContent() 
        {
            // Cleared before any check, so even an early return stops m_objGetPrintInfo from
            // calling this again.
            m_blnWantInit = false ;
            long m_lngRes;
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // With no inpatient ID or a missing admission or open date, no query is made. The
            // collection becomes null and the first print time stays unset, so m_mthEndPrint will
            // not record a print date.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmInPatientDate == DateTime.MinValue || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objCollection = null;
            }
            else
            {
                // The open date is passed as a 24-hour "yyyy-MM-dd HH:mm:ss" string.
                m_lngRes = m_objRecordsDomain.m_lngGetAllInfo(this.m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), out m_objCollection);
                // A failed load returns before the collection is attached, before the day count is
                // computed and before m_mthSetPrintValue runs.
                if (m_lngRes <= 0)
                {
                    return;
                }
                string m_strFirstPrintDate = "";
                m_objRecordsDomain.m_strGetFirstPrintDate(this.m_strRegisterID, out m_strFirstPrintDate);
                DateTime m_dtmFirstPrintTime;
                // When no first print date is stored, the current time stands in. A stored value
                // goes through DateTime.Parse, which throws if the text is not a valid date.
                if (m_strFirstPrintDate == null || m_strFirstPrintDate.Trim() == "")
                {
                    m_dtmFirstPrintTime = System.DateTime.Now;
                }
                else
                {
                    m_dtmFirstPrintTime = DateTime.Parse(m_strFirstPrintDate);
                }
                m_objPrintInfo.m_dtmFirstPrintTime = m_dtmFirstPrintTime;
            }
            m_objPrintInfo.m_objCollection = m_objCollection;

            DateTime m_dtmTempOut = m_objPrintInfo.m_dtmOutHjalririaDate;
            // A patient still in hospital, with a 1900-01-01 or MinValue discharge date, is
            // counted up to the current time from clsGetCurrentTime.
            if (m_dtmTempOut == new DateTime(1900, 1, 1) || m_dtmTempOut == DateTime.MinValue)
            {
                clsGetCurrentTime m_objGetCurrentTime = new clsGetCurrentTime();
                m_dtmTempOut = m_objGetCurrentTime.m_dtmDateTimeNow();
            }
            m_objPrintInfo.m_strInHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInPatientDate, m_dtmTempOut).ToString();
            // Without collection content the three flags keep whatever values they had before.
            if (m_objPrintInfo.m_objCollection != null && m_objPrintInfo.m_objCollection.m_objContent != null)
            {
                m_strOperation = m_objPrintInfo.m_objCollection.m_objContent.m_strOperation;
                m_strBaby = m_objPrintInfo.m_objCollection.m_objContent.m_strBaby;
                m_strChemotherapy = m_objPrintInfo.m_objCollection.m_objContent.m_strChemotherapy;
            }
            m_mthSetPrintValue();
        }

        /// <summary>
        /// Accepts a print info object, such as one returned earlier by m_objGetPrintInfo, and
        /// prints from it without going to the database. Any other type shows a message and leaves
        /// the state as it was.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false ;
            if (!(p_objPrintContent is clsPrintInfo_InHjalririaMainChina_yx))
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // Switching off the data-source mode here also keeps m_mthEndPrint from writing a
            // first print date for this content.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_InHjalririaMainChina_yx)p_objPrintContent;

            m_objCollection = m_objPrintInfo.m_objCollection;

            m_mthSetPrintValue();

        }

        /// <summary>
        /// Returns the current print info. In database mode it runs the initial load on first use,
        /// and it returns null when the open date is unset.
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
            // Even after a successful load, a MinValue open date makes the caller receive null.
            if (m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                return null;
            }
            return m_objPrintInfo;
        }

        #endregion
        #region Print Init
        /// <summary>
        /// Start position for the first page's lines, just below the title rule drawn at 39 mm.
        /// m_mthResetWhenEndPrint restores it, and later pages start at 17 instead.
        /// </summary>
        private int m_intYPos = 41;
        // Tools
        private clsPrintContext m_objPrintContext;
        private Font m_fotTitleFont;
        private Font m_fotRetangleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;

        private Pen m_GridPen;

        private SolidBrush m_slbBrush;

        private clsPrintPageSettingForRecord m_objPageSetting;

       
        private clsPrintLine1 m_objLine1;
        private clsPrintLine2 m_objLine2;
        private clsPrintLine3 m_objLine3;
        private clsPrintLine4 m_objLine4;
        private clsPrintLine5 m_objLine5;
        private clsPrintLine6 m_objLine6;
        private clsPrintLine6a m_objLine6a;
        private clsPrintLine7 m_objLine7;
        private clsPrintLine7a m_objLine7a;
        private clsPrintLine8 m_objLine8;
        private clsPrintLine8a m_objLine8a;
        private clsPrintLine9 m_objLine9;
        private clsPrintLine10 m_objLine10;
        private clsPrintLine11a m_objLine11a;
        private clsPrintLine11b m_objLine11b;
        private clsPrintLine11c m_objLine11c;
        private clsPrintLine11 m_objLine11;
        private clsPrintLine12 m_objLine12;
        private clsPrintLine13 m_objLine13;
        private clsPrintLine14 m_objLine14;
        private clsPrintLine15 m_objLine15;
        private clsPrintLine16 m_objLine16;
        private clsPrintLine17a m_objLine17a;
        private clsPrintLine17 m_objLine17;
        private clsPrintLine18 m_objLine18;
        private clsPrintLine19 m_objLine19;
        private clsPrintLine20 m_objLine20;
        private clsPrintLine21 m_objLine21;
        private clsPrintLine119 m_objLine119;
        private clsPrintLine120 m_objLine120;
        private clsPrintLine121 m_objLine121;
        private clsPrintLine122a m_objLine122a;
        private clsPrintLine122 m_objLine122;
        private clsPrintLine123 m_objLine123;
        private clsPrintLine123a m_objLine123a;
        private clsPrintLine124 m_objLine124;
        private clsPrintLine125 m_objLine125;
        private clsPrintLine126 m_objLine126;
        private clsPrintLine127 m_objLine127;
        private clsPrintLine128 m_objLine128;
        private clsPrintLine129 m_objLine129;


        #endregion
        #region Print Code

        /// <summary>
        /// True until the first page break. It decides whether the title block is drawn and whether
        /// the dummy pass in m_mthPrintPage runs.
        /// </summary>
        private bool m_bolIfFirst = true;

        /// <summary>
        /// The flag decides whether the first page gets the hjalriria title block.
        /// </summary>
        public clsInHjalririaMainChinaPrintTool_YX(bool p_blnPrintTitle)
        {
            s_blnPrintTitle = p_blnPrintTitle;
        }
        public clsInHjalririaMainChinaPrintTool_YX()
        { 

        }
        #region infPrintRecord 成员

        /// <summary>
        /// Must run before any page is drawn, because the page and title methods use these fonts,
        /// pen, brush and page-setting coordinates. It also marks the next page as the first.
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
        /// Releases the drawing tools. m_mthInitPrintTool has to run again before the next print
        /// job, because it creates new ones.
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
            // The argument must be a PrintEventArgs; any other type makes the cast throw.
            PrintEventArgs p_PrintArg = (PrintEventArgs)p_objPrintArg;
            m_mthBeginPrintSub(p_PrintArg);
        }
        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs e = (PrintPageEventArgs)p_objPrintArg;

            // In preview each call draws one page. The printer path may add a hidden first pass.
            if (m_blnPreview)
            {
                m_mthPrintPageSub(e);
            }
            else
            {
                // The first pass advances the print context, m_intYPos and m_bolIfFirst, so on the
                // first page the reset after the clear rewinds them and the second call redraws
                // the same lines.
                if (m_blnIsDummy && m_bolIfFirst)
                {
                     m_mthPrintPageSub(e);
                     
                     e.Graphics.Clear(Color.White);
                     m_mthResetWhenEndPrint();
                }
                
                // This is the pass that reaches the output. For a dummy first page it starts again
                // from the rewound position.
                m_mthPrintPageSub(e);
            }
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
            PrintEventArgs p_Print = (PrintEventArgs)p_objPrintArg;
            m_mthEndPrintSub(p_Print);

            // Only a run loaded from the database, with an inpatient ID and a loaded collection,
            // goes on to record the first print date.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objCollection == null)
            {
                return;
            }

            // The date is updated only when the print job was not cancelled and a first print time
            // was set during initialisation.
            if (p_Print.Cancel == false && m_objPrintInfo.m_dtmFirstPrintTime != DateTime.MinValue)
            {
                long m_lngRes = m_objRecordsDomain.m_lngUpdateFirstPrintDate(this.m_strRegisterID);
                if (m_lngRes <= 0)
                {
                    // A result of -40 shows the not-permitted message; any other failure returns
                    // silently.
                    switch (m_lngRes)
                    {
                        case -40:
                        {
                            clsEmrPublicMethod.s_mthShowNotPermitMessage();
                            return;
                        }
                        default:
                        {
                            return;
                        }
                    }
                }
            }

        }

        #endregion

        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Defaults to a single page. HasMorePages becomes true only when the loop below breaks
            // to a new page.
            e.HasMorePages = false;
            GraphicsUnit PreGraphicsUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            // Whenever m_intPages is not 1, the name and inpatient-number header is drawn on this
            // page, the first page included.
            if (m_intPages != 1)
                m_mthPrintTitleInfoTwo(e);
            // The full title block and its rule at 39 mm appear only on the first page, and only
            // when the title flag is set, for example by the constructor that takes it.
            if (m_bolIfFirst && s_blnPrintTitle)
            {
                m_mthPrintTitleInfo(e);
                e.Graphics.DrawLine(m_GridPen, 13, 39, 197, 39);
            }

            // Each call prints one line and moves m_intYPos forward by reference. The loop ends
            // when the context reports no more lines.
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                
                     m_objPrintContext.m_mthPrintNextLine(ref  m_intYPos, e.Graphics, m_fotSmallFont);
                     // A page breaks only when the position equals exactly 1000 while lines
                     // remain. The next page then begins at 17 and is no longer first. This return
                     // leaves the page unit in millimetres.
                     if (m_intYPos == 1000 && m_objPrintContext.m_BlnHaveMoreLine)
                     {
                         {
                             e.HasMorePages = true;
                             m_bolIfFirst = false;
                             m_intYPos = 17;
                             return;
                         }
                     }
                 
            
            }
              e.Graphics.PageUnit = PreGraphicsUnit;
        }


        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();
        }
        /// <summary>
        /// Rewinds the shared print context and the page state so the same lines can be drawn again
        /// from the top. It is used after the dummy pass and at the end of every print run.
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            m_objPrintContext.m_mthReset();

            m_intYPos = 41;
            m_bolIfFirst = true;
        }
        #endregion

        #region Title
        /// <summary>
        /// Draws the first-page header: the centred hospital name, the form title, the payment mode
        /// code box, the insurance number, the admission count, the bed number and the case number.
        /// Positions are in millimetres, taken from the page settings or given as fixed values.
        /// </summary>
        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            
            float m_fltMoveX = 0;
            clsEveryRecordPageInfo m_objOtherInfo = new clsEveryRecordPageInfo();

            if (m_objPrintInfo != null)
            {
                m_objOtherInfo.m_strPatientHistoryNO = m_objPrintInfo.m_strHISInPatientID;
                m_objOtherInfo.m_strbedNO = m_objPrintInfo.m_strBedName;
            }
            else
            {
                m_objOtherInfo.m_strbedNO = string.Empty;
                m_objOtherInfo.m_strPatientHistoryNO = string.Empty;
            }

            // When there is no collection content, the case number and bed number are blanked as
            // well, even if the print info holds them.
            if (m_objCollection != null && m_objCollection.m_objContent != null)
            {
                m_objOtherInfo.m_strInsuranceNum = m_objCollection.m_objContent.m_strInsuranceNum;
                m_objOtherInfo.m_strTimes = m_objPrintInfo != null ? m_objPrintInfo.m_strTimes : "";
                m_objOtherInfo.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;
            }
            else
            {
                m_objOtherInfo.m_strInsuranceNum = "";
                m_objOtherInfo.m_strTimes = "";
                m_objOtherInfo.m_strModeOfPayment = "";
                m_objOtherInfo.m_strPatientHistoryNO = "";
                m_objOtherInfo.m_strbedNO = "";
            }

            string strModeOfPayment = m_objOtherInfo.m_strModeOfPayment;
            // The first two characters of the payment text pick a code from 1 to 6, and unknown
            // text maps to 6. Text shorter than two characters is printed unchanged, including an
            // empty string.
            if (strModeOfPayment.Length>=2)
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

            GraphicsUnit PreGraphicsUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            // Both widths are measured after the unit switch, so they are in millimetres and match
            // the coordinates used for centring.
            SizeF m_StrHjalririaSize = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont);
            SizeF m_StrTitleSize = e.Graphics.MeasureString("中医、中西医结合住院病案首页", m_fotHeaderFont);
            float HT_X;
            PointF m_pntReal = m_objPageSetting.m_getCoordinatePoint(14);
            // Centres the hjalriria name over the title. Example: title at x 60 mm, 90 mm wide,
            // name 50 mm wide gives 60 + 45 - 25 = 80 mm.
            HT_X = m_pntReal.X + m_StrTitleSize.Width / 2 - m_StrHjalririaSize.Width / 2;
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont, m_slbBrush,
                HT_X, m_objPageSetting.m_getCoordinatePoint(13).Y);
            e.Graphics.DrawString("中医、中西医结合住院病案首页", m_fotHeaderFont, m_slbBrush, 
                m_objPageSetting.m_getCoordinatePoint(14));
            e.Graphics.DrawString("医疗付款方式：", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(3));
            // A 3 mm square at x 44, y 28 frames the single payment code, which is drawn at the
            // same x.
            e.Graphics.DrawRectangle(new Pen(m_slbBrush, 0.1f), 44 - m_fltMoveX, 28, 3, 3);
            e.Graphics.DrawString(strModeOfPayment, m_fotSmallFont, m_slbBrush, 44 - m_fltMoveX, m_objPageSetting.m_getCoordinatePoint(3).Y);
            e.Graphics.DrawString("基本医疗保险卡号：", m_fotSmallFont, m_slbBrush, 18 - m_fltMoveX, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(m_objOtherInfo.m_strInsuranceNum, m_fotSmallFont, m_slbBrush, 50 - m_fltMoveX, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString("其他医疗保险卡号：", m_fotSmallFont, m_slbBrush, 88 - m_fltMoveX, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString("第     次住院", m_fotSmallFont, m_slbBrush, 76 - m_fltMoveX, m_objPageSetting.m_getCoordinatePoint(3).Y);
            e.Graphics.DrawString(m_objOtherInfo.m_strTimes, m_fotSmallFont, m_slbBrush, 84 - m_fltMoveX, m_objPageSetting.m_getCoordinatePoint(3).Y);
            e.Graphics.DrawString("病案号：___________ ", m_fotSmallFont, m_slbBrush, 153 - m_fltMoveX, m_objPageSetting.m_getCoordinatePoint(3).Y);
            e.Graphics.DrawString(m_objOtherInfo.m_strPatientHistoryNO, m_fotSmallFont, m_slbBrush, 169 - m_fltMoveX, m_objPageSetting.m_getCoordinatePoint(3).Y);  // 病案号
            e.Graphics.DrawString("床号", m_fotSmallFont, m_slbBrush, 110 - m_fltMoveX, m_objPageSetting.m_getCoordinatePoint(3).Y);
            e.Graphics.DrawString(m_objOtherInfo.m_strbedNO, m_fotSmallFont, m_slbBrush, 122 - m_fltMoveX, m_objPageSetting.m_getCoordinatePoint(3).Y);  //床号

            e.Graphics.PageUnit = PreGraphicsUnit;
        }
        /// <summary>
        /// Draws the patient name and inpatient number in a band 22 units above the row of
        /// coordinate point 2. It reads m_objPrintInfo directly, so print info must be loaded
        /// before a page reaches this call.
        /// </summary>
        private void m_mthPrintTitleInfoTwo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            float m_fltMoveX = 0;
            clsEveryRecordPageInfo m_objOtherInfo = new clsEveryRecordPageInfo();

            GraphicsUnit PreGraphicsUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            e.Graphics.DrawString("姓名：", m_fotSmallFont, m_slbBrush, 10 - m_fltMoveX, m_objPageSetting.m_getCoordinatePoint(2).Y-22);
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName , m_fotSmallFont, m_slbBrush, 20 - m_fltMoveX, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString("住院号：", m_fotSmallFont, m_slbBrush, 154 - m_fltMoveX, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, m_fotSmallFont, m_slbBrush, 169 - m_fltMoveX, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);  // 住院号

            e.Graphics.PageUnit = PreGraphicsUnit;
        }
        #endregion
    }

}
