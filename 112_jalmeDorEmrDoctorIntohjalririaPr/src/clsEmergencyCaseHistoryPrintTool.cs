/*
 * Prints an emergency observation case history as a paged form behind the infPrintRecord calls.
 * Print info comes from one of two paths. After m_mthSetPrintInfo, m_objGetPrintInfo loads the
 * record once through clsDiseaseTrackDomain; otherwise m_mthSetPrintContent takes a ready-made
 * print info object. Either path builds a clsPrintContext of nested section printers that share
 * the record and print info and advance a running y. Each page call draws the title and frame and
 * pulls section lines until y passes 1005. On the last page it prints signs and the page number,
 * then resets for another run. m_mthEndPrint writes the first print time back after a completed
 * print from the database.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.ValueObject;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// Keeps one print run's state in instance fields, so the y position and page number carry over
    /// from one page call to the next and an instance serves one document at a time.
    /// </summary>
    public class clsEmergencyCaseHistoryPrintTool : infPrintRecord
    {
        /// <summary>
        /// Used as the left frame x and as the vertical step most sections add per printed line.
        /// Nested sections reach it by its full name because clsPrintCaseInfo hides it with its own
        /// field of 60.
        /// </summary>
        private const int m_intRecBaseX = 30;
        #region 界面属性
        /// <summary>
        /// Created only by m_mthInitPrintContent when a record read is attempted; m_mthEndPrint
        /// relies on it to write the first print date.
        /// </summary>
        private clsDiseaseTrackDomain m_objRecordsDomain;
        private clsPrintInfo_EmergencyCaseHistory m_objPrintInfo;
        /// <summary>
        /// Null when no record was read or the read failed; every section then ends at once without
        /// drawing.
        /// </summary>
        private clsEmergencyCaseHistory_VO m_objRecordContent;  //数据库中实际读取的内容
        /// <summary>
        /// Time handed to the first-print write in m_mthEndPrint: the stored first print date when
        /// the record has one, otherwise the moment m_mthSetPrintValue ran.
        /// </summary>
        private DateTime dtmFirstPrintTime;
        #endregion

        #region 私有变量
        /// <summary>
        /// True when print info is built by m_mthSetPrintInfo and filled from the database;
        /// m_mthSetPrintContent clears it for supplied content.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Tells m_objGetPrintInfo to load on its next call; m_mthSetPrintInfo sets it and every
        /// load clears it.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Key that, together with the formatted open date, selects the record both for reading and
        /// for writing its first print date.
        /// </summary>
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// Shown in the footer; incremented at each page break and set back to 1 after the last
        /// page.
        /// </summary>
        private int m_intCurrentPage = 1;
        /// <summary>
        /// Running y of the next line, kept across page calls: 205 on the first page, 235 on later
        /// pages, and back to 205 after the last page and in m_mthDisposePrintTools.
        /// </summary>
        private int m_intYPos = 205;

        #endregion
        #region 打印环境变量
        /// <summary>
        /// Built anew by the private m_mthSetPrintContent; m_mthPrintPageSub reads it, so one of
        /// the two set-content paths must run before any page is printed.
        /// </summary>
        private clsPrintContext m_objPrintLineContext;
        private System.Drawing.Font m_fotTitleFont;
        private System.Drawing.Font m_fotHeaderFont;
        private System.Drawing.Font m_fotHjalririaFont;
        private System.Drawing.Font m_fotChildFont;
        /// <summary>
        /// Static, so one font object is shared by every instance and replaced on each
        /// m_mthInitPrintTool call.
        /// </summary>
        public static Font m_fotItemHead;

        private System.Drawing.Font m_fotSmallFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        #endregion
        /// <summary>
        /// Created in m_mthInitPrintTool; m_mthPrintTitleInfo needs it, so that call must come
        /// before the first page.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;

        /// <summary>
        /// Static, so the value read by the most recent m_mthGetPrintMarkConfig on any instance
        /// applies to all instances.
        /// </summary>
        public static Boolean m_blnIsPrintMark = true;

        public clsEmergencyCaseHistoryPrintTool()
            : base()
        {
        }

        /// <summary>
        /// Fills a fresh print info from the patient and arms a reload for the next
        /// m_objGetPrintInfo. Every field falls back to an empty string or DateTime.MinValue when
        /// the patient is null, which leaves the inpatient ID empty, so the later load prints no
        /// record content.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;

            m_objPrintInfo = new clsPrintInfo_EmergencyCaseHistory();

            m_objPrintInfo.m_strBedName = (p_objPatient != null ? p_objPatient.m_strCODE_CHR : "");
            m_objPrintInfo.m_strDeptName = (p_objPatient != null ? p_objPatient.m_strDeptName : "");
            m_objPrintInfo.m_strAreaName = (p_objPatient != null ? p_objPatient.m_strAreaName : "");
            m_objPrintInfo.m_strInPatentID = (p_objPatient != null ? p_objPatient.m_strINPATIENTID_CHR : "");
            m_objPrintInfo.m_strPatientName = (p_objPatient != null ? p_objPatient.m_strLASTNAME_VCHR : "");
            m_objPrintInfo.m_strSex = (p_objPatient != null ? p_objPatient.m_strSEX_CHR : "");
            m_objPrintInfo.m_strAge = (p_objPatient != null ? p_objPatient.m_strAGELONG_CHR : "");
            // The in-patient date and the HIS in date both take the patient's m_dtmHISInDate.
            m_objPrintInfo.m_dtmInPatientDate = (p_objPatient != null ? p_objPatient.m_dtmHISInDate : DateTime.MinValue);
            // The open date is kept as given; DateTime.MinValue here means m_mthInitPrintContent
            // reads no record.
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_dtmHISInDate = (p_objPatient != null ? p_objPatient.m_dtmHISInDate : DateTime.MinValue);
            m_objPrintInfo.m_strHISInPatientID = (p_objPatient != null ? p_objPatient.m_strHISInPatientID : "");
            m_objPrintInfo.m_strJob = (p_objPatient != null ? p_objPatient.m_strOCCUPATION_VCHR : "");
            m_objPrintInfo.m_strMinZu = (p_objPatient != null ? p_objPatient.m_strRACE_VCHR : "");
            m_objPrintInfo.m_strAddress = (p_objPatient != null ? p_objPatient.m_strHOMEADDRESS_VCHR : "");
            m_objPrintInfo.m_strHomePlace = (p_objPatient != null ? p_objPatient.m_strBIRTHPLACE_VCHR : "");
            m_objPrintInfo.m_strCellPhone = (p_objPatient != null ? p_objPatient.m_strTelNow : "");

            // The register ID, not the inpatient ID, keys the database read and write; the
            // inpatient ID only decides whether a read is tried.
            m_strRegisterID = p_objPatient == null ? "" : p_objPatient.m_strREGISTERID_CHR;

            // Refreshes the shared print mark flag each time a new patient is set.
            m_mthGetPrintMarkConfig();
        }

        /// <summary>
        /// 获取打印配置
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // The setting is looked up by its key and the current hjalriria ID held in
            // clsGlobalValueTool.
            string strSetParameters = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Only the exact string "0" turns the mark off; null, empty or any other value keeps
            // it on.
            if (strSetParameters == "0")
            {
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }

        /// <summary>
        /// Loads the record for the print info set by m_mthSetPrintInfo, fixes the first print time
        /// and builds the section list. It is normally reached through m_objGetPrintInfo, which
        /// calls it only while m_blnWantInit is true.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before any check so m_objGetPrintInfo triggers at most one load per
            // m_mthSetPrintInfo, even when print info is missing or the read below fails.
            m_blnWantInit = false;
            // Without print info there is no key for the read, so the method stops after the
            // message and leaves any earlier line context in place.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // The domain fills this object by ref; it is cast to the emergency case VO only after
            // a positive result.
            clsTrackRecordContent l_objContent = new clsTrackRecordContent();

            // An empty inpatient ID or an unset open date skips the database entirely and prints
            // no record content.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmOpenDate==DateTime.MinValue)
            {
                m_objRecordContent = null;
            }
            else
            {
                m_objRecordsDomain = new clsDiseaseTrackDomain(enmDiseaseTrackType.frmEmergencyCaseHistory);
                // The open date goes over as text in yyyy-MM-dd HH:mm:ss; m_mthEndPrint formats it
                // the same way, so the read and the later write address the same record.
                long lngRes = m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID,
                    m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref l_objContent);
                // On a failed read the content is null, so only the header, frame, signs and
                // footer print. The cast throws InvalidCastException if the domain hands back any
                // other content type.
                m_objRecordContent = lngRes <= 0 ? null : (clsEmergencyCaseHistory_VO)l_objContent;
            }

            // Stored on the print info so that the sections, which receive the print info, and
            // m_mthEndPrint see the same record object.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;
            m_mthSetPrintValue();
            // The line context gets the print info's m_dtmFirstPrintDate here, not
            // dtmFirstPrintTime.
            m_mthSetPrintContent(m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// Chooses the first print time: now by default, or the record's stored date when it has
        /// one. A record already printed once therefore carries its earlier date into every
        /// reprint.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            dtmFirstPrintTime = DateTime.Now;
            if (m_objRecordContent != null && m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
            {
                dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
            }
        }
        /// <summary>
        /// 用来设置打印内容
        /// </summary>
        /// <param name="p_objPrintContent">传入需要打印的内容，这个类包含病历内容</param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Cleared even when the type check below fails, so m_objGetPrintInfo will not load
            // afterwards.
            m_blnWantInit = false;
            // Compares the runtime type name only, so a subclass of the print info is refused; a
            // null argument throws at GetType.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_EmergencyCaseHistory")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // With this flag false, m_mthEndPrint skips the first-print date write and
            // m_objGetPrintInfo no longer loads. m_mthInitPrintContent does not pass through here,
            // so the flag stays true after it.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_EmergencyCaseHistory)p_objPrintContent;
            // The record comes from the supplied print info and may be null.
            m_objRecordContent = m_objPrintInfo.m_objRecordContent;
            m_mthSetPrintValue();
            this.m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// Draws the left, right and bottom edges of the content frame at x 30 and 782 down to y
        /// 1025; the top edge at y 220 is drawn by m_mthPrintTitleInfo.
        /// </summary>
        private void m_mthPrintMainRectangle(PrintPageEventArgs e)
        {
            e.Graphics.DrawLine(m_GridPen, m_intRecBaseX, 220, m_intRecBaseX, 1025);
            e.Graphics.DrawLine(m_GridPen, 782, 220, 782, 1025);
            e.Graphics.DrawLine(m_GridPen, 782, 1025, m_intRecBaseX, 1025);

        }

        /// <summary>
        /// Returns the print info for the caller to keep or pass back. From the data source it
        /// first runs the one pending load; for content given to m_mthSetPrintContent it returns
        /// that object unchanged.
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
                    this.m_mthInitPrintContent();
                }
            }
            return m_objPrintInfo;
        }

        /// <summary>
        /// Creates the fonts, pen, brush and page setting that the title, frame and footer drawing
        /// use, so it must run before the first page.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {

            m_fotTitleFont = new Font("宋体", 18f, FontStyle.Bold);
            m_fotHeaderFont = new Font("宋体", 12f, FontStyle.Bold);
            m_fotItemHead = new Font("宋体", 12f, FontStyle.Bold);
            m_fotSmallFont = new Font("宋体", 12);

            m_fotHjalririaFont = new Font("宋体", 14f, FontStyle.Bold);
            m_fotChildFont = new Font("宋体", 18f, FontStyle.Bold);
            m_GridPen = new Pen(System.Drawing.Color.Black, 1f);
            m_slbBrush = new SolidBrush(System.Drawing.Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// Disposes the title, header and small fonts, the grid pen and the brush, and returns the
        /// y position to its first-page start.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            m_intYPos = 205;
        }

        /// <summary>
        /// The argument is cast to PrintEventArgs; any other type throws InvalidCastException.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Expects the PrintPageEventArgs of the page being printed.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// After a real print from the data source, writes the first print date and then runs the
        /// end hook. Supplied content, an empty inpatient ID or a missing record returns early and
        /// skips both.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            if (!m_blnIsFromDataSource)
            {
                return;
            }

            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objRecordContent == null)
            {
                return;
            }
            // A cancelled job leaves the stored date unset, so the next completed print tries the
            // write again.
            if (!((PrintEventArgs)p_objPrintArg).Cancel)
            {
                // Only a record without a stored date is written, so the first completed print
                // wins. m_objRecordsDomain is set at this point because a record only exists after
                // m_mthInitPrintContent created the domain and read it.
                if (m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
                {
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID,
                    m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
                }
            }
            this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }
        #region 逻辑无关方法
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {


        }

        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {

        }

        /// <summary>
        /// Prints one page: title and frame every time, then section lines until none remain or y
        /// passes 1005. For example, a line that leaves y at 1020 with text still left prints the
        /// footer, sets HasMorePages and resumes at 235 on the next page with the same section.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            this.m_mthPrintTitleInfo(e);
            this.m_mthPrintMainRectangle(e);
            Font l_fotFont = new Font("宋体", 10f);
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, l_fotFont);
                // A section that cannot fit pushes y up by 500 without drawing, which lands past
                // this limit and forces the break here.
                if (m_intYPos > 1005)
                {
                    // If the line that crossed 1005 was the last, the loop ends and the signs and
                    // footer still go on this page.
                    if (m_objPrintLineContext.m_BlnHaveMoreLine)
                    {
                        this.m_mthPrintFoot(e);
                        e.HasMorePages = true;
                        m_intYPos = 235;
                        m_intCurrentPage++;
                        // Returning leaves the context and each section's progress untouched, so
                        // the next call continues where this page stopped.
                        return;
                    }
                }
            }
            // A 30 gap separates the last section from the signs, which print 15 apart at x 40
            // with no page check.
            m_intYPos += m_intRecBaseX;
            Font l_fotSignFont = new Font("", 6f);
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, e.Graphics, l_fotSignFont);
                m_intYPos += 15;
            }
            m_mthPrintFoot(e);
            // Context, y and page number are reset after the last page, so printing the same
            // content again starts from the first section on page 1 at y 205.
            m_objPrintLineContext.m_mthReset();
            m_intYPos = 205;
            m_intCurrentPage = 1;
        }


        /// <summary>
        /// Draws the page label at x 365 and the current page number in its gap at x 405, both 90
        /// above the bottom of the page bounds; a page 1169 high puts them at y 1079.
        /// </summary>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            float drawHDPos1X = 20;
            Font foo = new Font("宋体", 12);
            e.Graphics.DrawString("第      页", foo, Brushes.Black, 385 - drawHDPos1X, e.PageBounds.Height - 90);
            e.Graphics.DrawString(m_intCurrentPage.ToString(), foo, Brushes.Black, 425 - drawHDPos1X, e.PageBounds.Height - 90);
        }
        /// <summary>
        /// Draws the hjalriria name, the subtitle, the inpatient ID and bed number, and the top
        /// edge of the frame at y 220.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // The name and subtitle widths feed the centring value n below.
            SizeF text = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            SizeF text1;

            // galmevan uses the subtitle alone; every other hjalriria puts the department name in
            // brackets in front of it.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.galmevan)
            {
                text1 = e.Graphics.MeasureString("急诊留观病历", m_fotChildFont);
            }
            else
            {
                text1 = e.Graphics.MeasureString("（" + m_objPrintInfo.m_strDeptName + "）科急诊留观病历", m_fotChildFont);
            }

            // n centres the subtitle under the hjalriria name: the name's midpoint minus half the
            // subtitle width, plus 4. For example, a 200-wide name at x 330 and a 300-wide
            // subtitle give 100 + 330 − 150 + 4 = 284, drawn at 274 after the −10 below.
            int n = (int)(text.Width / 2 + m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, 0).X - text1.Width / 2 + 4);
            // For oblevel the name and subtitle are both drawn at a fixed x of 280, and n is not
            // applied.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.重康))
            {
                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush, 280, 120);
            }
            else
            {
                // m_getCoordinatePoint returns (330, 120) for the name whatever its second
                // argument, here the name length.
                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));
            }

            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.galmevan)
            {

                // The subtitle's y comes from Page_Name_Title, so it sits at 150, 30 below the
                // name.
                e.Graphics.DrawString("急诊留观病历", m_fotChildFont, m_slbBrush,
                  n - 10, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);
            }
            else
            {
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.重康))
                {
                    e.Graphics.DrawString("（" + m_objPrintInfo.m_strDeptName + "）科急诊留观病历", m_fotChildFont, m_slbBrush,
                    280, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);
                }
                else
                {
                    e.Graphics.DrawString("（" + m_objPrintInfo.m_strDeptName + "）科急诊留观病历", m_fotChildFont, m_slbBrush,
                    n - 10, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);
                }
            }


            // Items 0 and 1 are InPatientID_Title and InPatientID in enmItemDefination, putting
            // label and value at (630, 180) and (725, 180).
            e.Graphics.DrawString("留观住院号：     ", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(0, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(1, 0));

            // Items 10 and 11 are BedNo_Title and BedNo, at (680, 200) and (745, 200), just above
            // the frame top.
            e.Graphics.DrawString("床号：     ", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(10, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strBedName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(11, 0));

            e.Graphics.DrawLine(m_GridPen, m_intRecBaseX, 220, 782, 220);
        }
        #endregion

        /// <summary>
        /// Builds the line context that m_mthPrintPageSub reads, with a fresh printer object per
        /// section, the record-sign printer and the shared data. It must run again whenever the
        /// content changes, because each section object keeps its own progress.
        /// </summary>
        private void m_mthSetPrintContent(clsEmergencyCaseHistory_VO p_objContent, DateTime p_dtmFirstPrintDate)
        {
            // Array order is print order. galmevan without oblevel leaves out the treatment
            // section; every other case prints it last.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.galmevan && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.重康))
            {
                m_objPrintLineContext = new clsPrintContext(
                    new clsPrintLineBase[]
                    {
                        new clsPrintPatientBaseInfo(),//病人基本信息
                        new clsPrintComplaints(),//临时诊疗记录  主诉
                        new clsPrintMedicalHistory(),  //临时诊疗记录  现病史
                        new clsPrintPersonalHistory(), //既往史、个人史
                        new clsPrintBodyCheckReport(),//体格检查
                        new clsPrintAssistantCheckReport(),//辅助检查
                        new clsPrintSimpleDiagnose(), //简要诊断
                        new clsSimpleDiagnoseDoctorSign(),//医生签名                        
                        new clsPrintOutObservationTime(),//观察时间
                        new clsPrintOutObservationDiagnose(),//观察诊断
                        new clsOutObservationDiagnoseDoctorSign(),//医生签名  
                    }
                );
            }
            else
            {
                m_objPrintLineContext = new clsPrintContext(
                    new clsPrintLineBase[]
                    {
                        new clsPrintPatientBaseInfo(),//病人基本信息
                        new clsPrintComplaints(),//临时诊疗记录  主诉
                        new clsPrintMedicalHistory(),  //临时诊疗记录  现病史
                        new clsPrintPersonalHistory(), //既往史、个人史
                        new clsPrintBodyCheckReport(),//体格检查
                        new clsPrintAssistantCheckReport(),//辅助检查
                        new clsPrintSimpleDiagnose(), //简要诊断
                        new clsSimpleDiagnoseDoctorSign(),//医生签名                        
                        new clsPrintOutObservationTime(),//观察时间
                        new clsPrintOutObservationDiagnose(),//观察诊断
                        new clsOutObservationDiagnoseDoctorSign(),//医生签名  
                        new clsTreatMent(),//诊疗记录
                    }
                );
            }
            // The sign printer runs after all sections, in the loop at the end of
            // m_mthPrintPageSub.
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // clsPrintCaseInfo unpacks exactly this order: record content first, print info
            // second.
            m_objPrintLineContext.m_ObjPrintLineInfo = new Object[] { p_objContent, m_objPrintInfo };
            // The first print date goes to the context together with the content.
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }
        #region 打印坐标定义

        /// <summary>
        /// Fixed page positions for the header items, looked up by enmItemDefination value.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// 返回指定项目的起始坐标（此后某项计项目所属的文本应该打印在通过>此次返回的坐标，这样生成的页面最整齐）
            /// 问题：对于横向坐标的设置来讲，所谓的“ＭＭ”基本上是可以不需要的，但是对于纵向上的设置来讲，为了在矩形框上显示的
            /// 比较对称，项目内容的横坐标就不能仅仅根据项目名来定，这样就牵涉到了“ＭＭ”参数，而我们目前取得了办法是左右平衡。
            /// </summary>
            /// <param name="p_intItemName"></param>
            /// <returns></returns>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                // Returns a point by item value only; m_length plays no part in the result.
                Font fontMiddle = new Font("宋体", 14, FontStyle.Bold);
                Font fontBig = new Font("宋体", 18, FontStyle.Bold);

                // Most items subtract this 10 from their x; for example, Page_HjalririaName yields
                // (330, 120).
                float charWidth = 10;

                PointF pfVal;
                // Title items sit at y 120 and 150, the inpatient ID row at 180 and the other
                // patient items at 200.
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        pfVal = new PointF(340 - charWidth, 120);
                        break;
                    case (int)enmItemDefination.Page_Name_Title:
                        pfVal = new PointF(340 - charWidth, 150);
                        break;
                    case (int)enmItemDefination.Name_Title:
                        pfVal = new PointF(60 - charWidth, 200);
                        break;
                    case (int)enmItemDefination.Name:
                        pfVal = new PointF(145 - charWidth, 200);
                        break;
                    case (int)enmItemDefination.Sex_Title:
                        pfVal = new PointF(225 - charWidth, 200);
                        break;
                    case (int)enmItemDefination.Sex:
                        pfVal = new PointF(270 - charWidth, 200);
                        break;
                    case (int)enmItemDefination.Age_Title:
                        pfVal = new PointF(300 - charWidth, 200);
                        break;
                    case (int)enmItemDefination.Age:
                        pfVal = new PointF(350 - charWidth, 200);
                        break;


                    // Department, native place, job and bed items use absolute x values without
                    // the 10 subtraction.
                    case (int)enmItemDefination.Dept_Name_Title:
                        pfVal = new PointF(415.0F, 200.0F);
                        break;
                    case (int)enmItemDefination.Dept_Name:
                        pfVal = new PointF(460.0F, 200.0F);
                        break;


                    case (int)enmItemDefination.NativePlace_Name_Title:
                        pfVal = new PointF(410.0F, 200.0F);
                        break;
                    case (int)enmItemDefination.NativePlace_Name:
                        pfVal = new PointF(460.0F, 200.0F);
                        break;
                    case (int)enmItemDefination.InPatientID_Title:
                        pfVal = new PointF(640 - charWidth, 180);
                        break;
                    case (int)enmItemDefination.InPatientID:
                        pfVal = new PointF(735 - charWidth, 180);
                        break;
                    case (int)enmItemDefination.Job_Title:
                        pfVal = new PointF(520.0F, 200.0F);
                        break;
                    case (int)enmItemDefination.Job:
                        pfVal = new PointF(570.0F, 200.0F);
                        break;
                    case (int)enmItemDefination.BedNo_Title:
                        pfVal = new PointF(680.0F, 200.0F);
                        break;
                    case (int)enmItemDefination.BedNo:
                        pfVal = new PointF(745.0F, 200.0F);
                        break;
                    case (int)enmItemDefination.Married_Title:
                        pfVal = new PointF(690 - charWidth, 200);
                        break;
                    case (int)enmItemDefination.Married:
                        pfVal = new PointF(745 - charWidth, 200);
                        break;

                    // Any item without a case, such as Page_Title or RecordSign1, falls back to
                    // (400, 400).
                    default:
                        pfVal = new PointF(400, 400);
                        break;
                }
                return pfVal;
            }


        }
        #endregion
        #region 定义打印项目
        /// <summary>
        /// m_getCoordinatePoint switches on each member's numeric value, and m_mthPrintTitleInfo
        /// passes raw 0, 1, 10 and 11, so inserting or reordering members moves those header items.
        /// </summary>
        private enum enmItemDefination
        {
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
        /// LeftX, RightX and BottomY equal the frame lines drawn at x 30 and 782 and y 1025.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 190,
            LeftX = 30,
            RightX = 782,
            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1025,
        }
        #endregion
        #region 打印内容控制

        //主打印内容循环类
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {
            /// <summary>
            /// The line context hands each section the two-element array built in
            /// m_mthSetPrintContent. A null value leaves the earlier content in place, and any
            /// other shape throws at the casts.
            /// </summary>
            public override Object m_ObjPrintLineInfo
            {
                get
                {
                    return m_blnHaveMoreLine;
                }
                set
                {
                    if (value == null)
                        return;
                    Object[] l_ObjPrintInfo = (Object[])value;
                    m_objContent = (clsEmergencyCaseHistory_VO)l_ObjPrintInfo[0];
                    m_objPrintInfo = (clsPrintInfo_EmergencyCaseHistory)l_ObjPrintInfo[1];
                }
            }


            #region 内部变量
            protected clsEmergencyCaseHistory_VO m_objContent = null;
            protected clsPrintInfo_EmergencyCaseHistory m_objPrintInfo;
            #endregion
            /// <summary>
            /// Horizontal base of 60 for section text; it hides the outer 30, which the sections
            /// use by full name as their line step.
            /// </summary>
            protected int m_intRecBaseX = 60;
            protected int m_intPatientInfoX = 80;
        }
        //病人基本信息
        private class clsPrintPatientBaseInfo : clsPrintCaseInfo
        {
            private int m_intTimes;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12.0F));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new Pen(System.Drawing.Color.Black, 1.0F);
            private Boolean m_blnIsFirstPrint = true;
            /// <summary>
            /// Draws the whole patient block in one call. Bold labels sit at x 50 and 460, with
            /// values at 100 and 510 or further right after the longer labels.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no record every section stops here without drawing, so the page keeps only
                // header, frame, signs and footer.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Printed in a single call with no page check: a 30 gap, then rows 25 apart. From
                // 205 it ends at 360, or at 385 when the extra record-time row for galmevan is
                // printed.
                p_intPosY += clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                if (m_blnIsFirstPrint)
                {

                    p_objGrp.DrawString("姓名：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strPatientName, m_fotValueFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY);


                    p_objGrp.DrawString("职业：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strJob, m_fotValueFont, Brushes.Black, m_intRecBaseX + 450, p_intPosY);
                    p_intPosY += 25;

                    p_objGrp.DrawString("性别：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strSex, m_fotValueFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY);

                    p_objGrp.DrawString("民族：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strMinZu, m_fotValueFont, Brushes.Black, m_intRecBaseX + 450, p_intPosY);
                    p_intPosY += 25;

                    p_objGrp.DrawString("年龄：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strAge, m_fotValueFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY);

                    p_objGrp.DrawString("住址：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strAddress, m_fotValueFont, Brushes.Black, m_intRecBaseX + 450, p_intPosY);
                    p_intPosY += 25;


                    p_objGrp.DrawString("出生地：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strHomePlace, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);

                    p_objGrp.DrawString("联系电话：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strCellPhone, m_fotValueFont, Brushes.Black, m_intRecBaseX + 490, p_intPosY);

                    p_intPosY += 25;

                    p_objGrp.DrawString("病史陈述者：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawString(m_objContent.m_strHISTORYSTATEMENTMAN, m_fotValueFont, Brushes.Black, m_intRecBaseX + 120, p_intPosY);

                    // An unset stay time prints a blank date template instead of the minimum date.
                    string comeonTime = ((clsEmergencyCaseHistory_VO)m_objContent).m_dtmSTAYANDOBSERVATIONTIME == DateTime.MinValue ? "    年  月  日   时  分" : ((clsEmergencyCaseHistory_VO)m_objContent).m_dtmSTAYANDOBSERVATIONTIME.ToString("yyyy年MM月dd日 HH时mm分");

                    // galmevan labels the time differently and adds a row with the record's create
                    // date, left empty when unset.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.galmevan)
                    {
                        p_objGrp.DrawString("入观时间：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                        p_objGrp.DrawString(comeonTime, this.m_fotValueFont, Brushes.Black, m_intRecBaseX + 490, p_intPosY);

                        p_intPosY += 25;
                        p_objGrp.DrawString("记录时间：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                        // Reads the record through the print info, which holds the same record
                        // object the sections received.
                        p_objGrp.DrawString(m_objPrintInfo.m_objRecordContent.m_dtmCreateDate == DateTime.MinValue ? "" : m_objPrintInfo.m_objRecordContent.m_dtmCreateDate.ToString("yyyy年MM月dd日 HH时mm分"), m_fotValueFont, Brushes.Black, m_intRecBaseX + 80, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString("留观时间：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                        p_objGrp.DrawString(comeonTime, m_fotValueFont, Brushes.Black, m_intRecBaseX + 490, p_intPosY);
                    }


                    p_intPosY += 25;

                    // Ending here makes the block print once per run; m_mthReset turns it back on.
                    m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// Restores the starting state so the block prints again in a later run.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }


        }
        //主诉
        private class clsPrintComplaints : clsPrintCaseInfo
        {
            private int m_intTimes;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 12.0F));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0F);
            private Boolean m_blnIsFirstPrint = true;
            /// <summary>
            /// Prints the complaint heading on the first call, then one wrapped line of the
            /// complaint text per call at x 100 within width 652, moving y down 30 per line.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // When the next 30 step would pass the frame bottom at 1025, nothing is drawn and
                // y jumps by 500 to force a page break. For y 1000, 1030 exceeds 1025 and y
                // becomes 1500; the heading flag is untouched, so whichever part was due prints at
                // the top of the next page.
                if (p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("主诉：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        // Emptiness is judged on m_strCOMPLAINTS_RIGHT while the printed text
                        // comes from m_strCOMPLAINTS and its XML; when empty, the heading stands
                        // alone and a 30 gap follows.
                        if (string.IsNullOrEmpty(m_objContent.m_strCOMPLAINTS_RIGHT))
                        {
                            p_intPosY += clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }

                    // Text and XML go into the rich text context once per run, guarded by
                    // m_blnIsFirstPrint.
                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strCOMPLAINTS,
                        m_objContent == null ? "<root />" : m_objContent.m_strCOMPLAINTSXML);
                    m_blnIsFirstPrint = false;

                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(652, m_intRecBaseX + 40, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                    m_intTimes++;
                }
                // Sets whether this section still has lines left after the one just printed.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// Restarts the rich text context and re-arms the heading so a later run prints the
            /// section from its start.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }


        }
        //现病史
        private class clsPrintMedicalHistory : clsPrintCaseInfo
        {
            private int m_intTimes;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 12.0F));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0F);
            private Boolean m_blnIsFirstPrint = true;
            /// <summary>
            /// Present illness section with the complaint section's flow: same page push, emptiness
            /// judged on m_strMEDICALHISTORY_RIGHT, lines of m_strMEDICALHISTORY at x 100.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("现病史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(m_objContent.m_strMEDICALHISTORY_RIGHT))
                        {
                            p_intPosY += clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strMEDICALHISTORY,
                        m_objContent == null ? "<root />" : m_objContent.m_strMEDICALHISTORYXML);
                    m_blnIsFirstPrint = false;

                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(652, m_intRecBaseX + 40, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }


        }
        //既往史、个人史
        private class clsPrintPersonalHistory : clsPrintCaseInfo
        {
            private int m_intTimes;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 12.0F));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0F);
            private Boolean m_blnIsFirstPrint = true;
            /// <summary>
            /// Past and personal history with the complaint section's flow, except that wrapped
            /// lines start at x 110, 10 further right, after the longer heading.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("既往史、个人史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        // Emptiness is judged on m_strPERSONALHISTORY_RIGHT; the printed text is
                        // m_strPERSONALHISTORY with its XML.
                        if (string.IsNullOrEmpty(m_objContent.m_strPERSONALHISTORY_RIGHT))
                        {
                            p_intPosY += clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strPERSONALHISTORY,
                        m_objContent == null ? "<root />" : m_objContent.m_strPERSONALHISTORYXML);
                    m_blnIsFirstPrint = false;

                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(652, m_intRecBaseX + 50, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }


        }
        //体格检查
        private class clsPrintBodyCheckReport : clsPrintCaseInfo
        {
            private int m_intTimes;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 12.0F));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0F);
            private Boolean m_blnIsFirstPrint = true;
            /// <summary>
            /// Physical examination section with the complaint section's flow; emptiness is judged
            /// on m_strBODYCHECKREPORT_RIGHT and lines print at x 100.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("体格检查：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(m_objContent.m_strBODYCHECKREPORT_RIGHT))
                        {
                            p_intPosY += clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strBODYCHECKREPORT,
                        m_objContent == null ? "<root />" : m_objContent.m_strBODYCHECKREPORTXML);
                    m_blnIsFirstPrint = false;

                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(652, m_intRecBaseX + 40, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }


        }
        //辅助检查
        private class clsPrintAssistantCheckReport : clsPrintCaseInfo
        {
            private int m_intTimes;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 12.0F));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0F);
            private Boolean m_blnIsFirstPrint = true;
            /// <summary>
            /// Auxiliary examination section with the complaint section's flow; emptiness is judged
            /// on m_strASSISTANTCHECKREPORT_RIGHT and lines print at x 100.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("辅助检查：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(m_objContent.m_strASSISTANTCHECKREPORT_RIGHT))
                        {
                            p_intPosY += clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strASSISTANTCHECKREPORT,
                        m_objContent == null ? "<root />" : m_objContent.m_strASSISTANTCHECKREPORTXML);
                    m_blnIsFirstPrint = false;

                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(652, m_intRecBaseX + 40, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

        }
        //简要诊断
        private class clsPrintSimpleDiagnose : clsPrintCaseInfo
        {
            private int m_intTimes;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 12.0F));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0F);
            private Boolean m_blnIsFirstPrint = true;
            /// <summary>
            /// Diagnosis section with the complaint section's flow; emptiness is judged on
            /// m_strSIMPLEDIAGNOSE_RIGHT and lines print at x 100.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("初步诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(m_objContent.m_strSIMPLEDIAGNOSE_RIGHT))
                        {
                            p_intPosY += clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strSIMPLEDIAGNOSE,
                        m_objContent == null ? "<root />" : m_objContent.m_strSIMPLEDIAGNOSEXML);
                    m_blnIsFirstPrint = false;

                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(652, m_intRecBaseX + 40, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }


        }
        //医师签名
        private class clsSimpleDiagnoseDoctorSign : clsPrintCaseInfo
        {
            clsEmrSigns_VO[] m_signVO;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 12.0F));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", 10.5f);
            private Pen m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0F);
            private Boolean m_blnIsFirstPrint = true;

            /// <summary>
            /// Joins the m_strLASTNAME_VCHR of each signer whose control name is
            /// m_txtSimpleDocSign, each followed by a space, so two such signers A and B give "A B
            /// ". The row goes 30 below the current y at x 610 and 700, then y moves 25 more, with
            /// no page check.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                m_signVO = ((clsEmergencyCaseHistory_VO)m_objContent).objSignerArr;
                string p_sign = string.Empty;
                // A null signer list still prints the label, with an empty name after it.
                if (m_signVO != null)
                {
                    for (int i = 0; i < m_signVO.Length; i++)
                    {
                        if (m_signVO[i].controlName == "m_txtSimpleDocSign")//签名
                        {
                            p_sign += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            p_sign += " ";
                        }
                    }
                }
                if (m_blnIsFirstPrint)
                {
                    p_intPosY += clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("医师签名：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 550, p_intPosY);
                    p_objGrp.DrawString(p_sign, m_fotValueFont, Brushes.Black, m_intRecBaseX + 640, p_intPosY);
                    m_blnHaveMoreLine = false;
                    p_intPosY += 25;
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

        }
        //出观时间及转归
        private class clsPrintOutObservationTime : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 12.0F));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0F);
            /// <summary>
            /// Large font used only for the tick drawn over the chosen outcome.
            /// </summary>
            private System.Drawing.Font m_fotRight = new System.Drawing.Font("仿宋_GB2312", 22, FontStyle.Bold);
            private Boolean m_blnIsFirstPrint = true;
            /// <summary>
            /// Prints the leaving time and outcome in one row with no page check, then moves y down
            /// 25.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // An unset leaving time prints a blank date template; a set one prints with no
                // space between date and hour, unlike the stay time.
                string outtime = ((clsEmergencyCaseHistory_VO)m_objContent).m_dtmOUTOBSERVATIONTIME == DateTime.MinValue ? "    年  月  日 " : ((clsEmergencyCaseHistory_VO)m_objContent).m_dtmOUTOBSERVATIONTIME.ToString("yyyy年MM月dd日HH时mm分");

                string TRUNTO = ((clsEmergencyCaseHistory_VO)m_objContent).m_strTRUNTO;
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("出观时间：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawString(outtime, m_fotValueFont, Brushes.Black, m_intRecBaseX + 110, p_intPosY);

                    p_objGrp.DrawString("转归：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                    // Codes "1" to "4" each print their outcome word, a large tick 6 higher over
                    // it and the outcome detail after a colon. Any other code, null included,
                    // leaves only the heading.
                    if (TRUNTO == "1")
                    {
                        p_objGrp.DrawString("入院", m_fotValueFont, Brushes.Black, m_intRecBaseX + 450, p_intPosY);
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 450, p_intPosY - 6);
                        p_objGrp.DrawString("：" + ((clsEmergencyCaseHistory_VO)m_objContent).m_strTRUNTOValue, m_fotValueFont, Brushes.Black, m_intRecBaseX + 490, p_intPosY);
                    }
                    if (TRUNTO == "2")
                    {
                        p_objGrp.DrawString("转院", m_fotValueFont, Brushes.Black, m_intRecBaseX + 450, p_intPosY);
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 450, p_intPosY - 6);
                        p_objGrp.DrawString("：" + ((clsEmergencyCaseHistory_VO)m_objContent).m_strTRUNTOValue, m_fotValueFont, Brushes.Black, m_intRecBaseX + 490, p_intPosY);
                    }
                    if (TRUNTO == "3")
                    {
                        p_objGrp.DrawString("死亡", m_fotValueFont, Brushes.Black, m_intRecBaseX + 450, p_intPosY);
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 450, p_intPosY - 6);
                        p_objGrp.DrawString("：" + ((clsEmergencyCaseHistory_VO)m_objContent).m_strTRUNTOValue, m_fotValueFont, Brushes.Black, m_intRecBaseX + 490, p_intPosY);
                    }
                    if (TRUNTO == "4")
                    {
                        p_objGrp.DrawString("其它", m_fotValueFont, Brushes.Black, m_intRecBaseX + 450, p_intPosY);
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 450, p_intPosY - 6);
                        p_objGrp.DrawString("：" + ((clsEmergencyCaseHistory_VO)m_objContent).m_strTRUNTOValue, m_fotValueFont, Brushes.Black, m_intRecBaseX + 490, p_intPosY);
                    }
                    m_blnHaveMoreLine = false;
                    p_intPosY += 25;
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

        }
        //观察诊断
        private class clsPrintOutObservationDiagnose : clsPrintCaseInfo
        {
            private int m_intTimes;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 12.0F));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0F);
            private Boolean m_blnIsFirstPrint = true;
            /// <summary>
            /// Leaving diagnosis section with the complaint section's flow, but wrapped lines start
            /// at x 140.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("出观诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        // When empty only the heading is drawn and y stays where it was, so the
                        // following signature item starts from the same y.
                        if (string.IsNullOrEmpty(((clsEmergencyCaseHistory_VO)m_objContent).m_strOUTOBSERVATIONDIAGNOSE_RIGHT))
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
                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strOUTOBSERVATIONDIAGNOSE,
                        m_objContent == null ? "<root />" : m_objContent.m_strOUTOBSERVATIONDIAGNOSEXML);
                    m_blnIsFirstPrint = false;

                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(652, m_intRecBaseX + 80, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

        }
        //医师签名
        private class clsOutObservationDiagnoseDoctorSign : clsPrintCaseInfo
        {
            clsEmrSigns_VO[] m_signVO;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 12.0F));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", 10.5f);
            private Pen m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0F);
            private Boolean m_blnIsFirstPrint = true;

            /// <summary>
            /// Same as the first signature block, but only signers whose control name is
            /// m_txtOutObservationDigSign are joined.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                m_signVO = ((clsEmergencyCaseHistory_VO)m_objContent).objSignerArr;
                string p_sign = string.Empty;
                if (m_signVO != null)
                {
                    for (int i = 0; i < m_signVO.Length; i++)
                    {
                        if (m_signVO[i].controlName == "m_txtOutObservationDigSign")//签名
                        {
                            p_sign += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            p_sign += " ";
                        }
                    }
                }
                if (m_blnIsFirstPrint)
                {
                    p_intPosY += clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("医师签名：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 550, p_intPosY);
                    p_objGrp.DrawString(p_sign, m_fotValueFont, Brushes.Black, m_intRecBaseX + 640, p_intPosY);
                    m_blnHaveMoreLine = false;
                    p_intPosY += 25;
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

        }

        private class clsTreatMent : clsPrintCaseInfo
        {
            private int m_intTimes;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("宋体", 12.0F));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0F);
            private Boolean m_blnIsFirstPrint = true;
            /// <summary>
            /// Treatment section with the leaving diagnosis flow: an empty m_strTreatment leaves
            /// the heading alone with y unchanged; otherwise lines of the treatment text print at x
            /// 140.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Same 500 push as the other text sections when the next line would pass 1025.
                if (p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("诊疗经过：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(((clsEmergencyCaseHistory_VO)m_objContent).m_strTreatment))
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
                    m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strTreatment,
                        m_objContent == null ? "<root />" : m_objContent.m_strTreatmentXML);
                    m_blnIsFirstPrint = false;

                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(652, m_intRecBaseX + 80, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + clsEmergencyCaseHistoryPrintTool.m_intRecBaseX;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// Restarts the rich text context and re-arms the heading for a later run.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }


        }
        #endregion
    }
}
