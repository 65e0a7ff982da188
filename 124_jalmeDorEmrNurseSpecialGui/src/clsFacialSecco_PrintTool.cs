/*
 * Loads a patient's nursing observation records through clsRecordsDomain, flattens each entry into
 * 30-slot print rows and draws them on a fixed grid of 16 data rows per page, with a title block,
 * column captions and a page number. Callers first give the patient with m_mthSetPrintInfo, or
 * hand back a prepared clsPrintInfo_FacialSecco through m_mthSetPrintContent, and
 * m_mthInitPrintTool must create the fonts and layout helpers before any page is drawn. For each
 * page the frame (title, grid lines, captions) is drawn first. m_mthAddDataToGrid then walks the
 * entries, building one entry's rows at a time with m_objGetRecordsValueArr and drawing them with
 * m_blnPrintOneRowValueCS until the page is full. Position across pages lives in fields (entry
 * index, row index, rows on page, page number, last record date). m_mthEndPrintSub resets most of
 * them after the job, and m_mthEndPrint also writes first-print dates back for entries printed for
 * the first time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;

using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// Implements infPrintRecord for this sheet. The interface members receive event args as object
    /// and pass them on to typed handlers, and m_mthPrintPage(PageSettings) offers the same drawing
    /// through its own preview dialog. The order the code needs is: patient or content set, then
    /// m_mthInitPrintTool, then begin, pages and end, then m_mthDisposePrintTools.
    /// </summary>
    public class clsFacialSecco_PrintTool : infPrintRecord
    {
        #region "Variables"

        /// <summary>
        /// Created only by m_mthInitPrintContent for the FACIALSECCO record type. m_mthEndPrint
        /// reuses this instance to store first-print dates, and it reaches that call only for
        /// content loaded from the data source.
        /// </summary>
        private clsRecordsDomain m_objRecordsDomain;
        private clsPrintInfo_FacialSecco m_objPrintInfo;
        private int intCaseRowCount;
        private string[] strCurrentCaseTextArr;
        private string[] strCurrentCaseXmlArr;
        private string[] strCurrentCaseCreateDateArr;


        /// <summary>
        /// Rows of the entry being printed, rebuilt by m_objGetRecordsValueArr each time
        /// m_mthAddDataToGrid visits an entry. Each row has 30 slots: 0–3 record date, record type,
        /// open date and modify date; 4 date text; 5 time text; 6–26 item values as
        /// clsDSTRichTextBoxValue; 27 one line of the special record; 28 signer name; 29 creator
        /// ID.
        /// </summary>
        private object[][] objDataArr;
        /// <summary>
        /// Set by m_strConvertObjectValue whenever a converted rich-text value has m_blnUnderDST
        /// set, and cleared partway through each drawn row.
        /// </summary>
        private bool m_bSummaryRow;
        /// <summary>
        /// Record date of the last record turned into rows. It decides whether a row shows a date
        /// (the day changed) and a time (the date-time changed), and it carries over from one entry
        /// to the next. On a page break it is put back to its value from before the entry, so the
        /// rebuilt rows match.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// Rows drawn on the current page, counted from 0, which also fixes each row's y position.
        /// Once it passes 15, that is after 16 rows, m_blnCheckPageChange resets it and turns the
        /// page.
        /// </summary>
        private int m_intCurrentPagePrintRow;
        /// <summary>
        /// Index into objDataArr of the next row to draw. It survives a page break, so the next
        /// page continues inside the same entry, and it goes back to 0 when an entry is finished or
        /// the job ends.
        /// </summary>
        private int m_intCurrentContentRow;
        private int m_intMainCurrentPagePrintRow;
        /// <summary>
        /// Index into m_objPrintInfo.m_objTransDataArr of the entry to start from on the next page.
        /// It is advanced when an entry is finished and reset by m_mthEndPrintSub.
        /// </summary>
        private int m_intMainCurrentContentRow;
        private clsFacialSecco_DataInfo[] m_objPrintDataArr;
        private clsPrintRichTextContext m_objPrintContext;
        /// <summary>
        /// Plain holder of int fields, created in m_mthInitPrintTool.
        /// </summary>
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;
        /// <summary>
        /// Fonts created in m_mthInitPrintTool. The 10.5-point font is used for the date and time
        /// captions, the 12-point font for the patient line, other captions, the page number and
        /// the custom caption, the 9-point font for row cells, and the 5-point font for one
        /// caption.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        private Font m_fotTinyFont;
        private Font m_fotTiny;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Loop cursor in m_mthAddDataToGrid. It starts at m_intCurrentContentRow and rises with it
        /// by one per drawn row, so the two stay equal within an entry.
        /// </summary>
        private int m_intCurrentRecord;
        private int m_intNowRowInOneRecord;
        private string[][] m_strValueArr;
        /// <summary>
        /// Gives the fixed title-block positions; created in m_mthInitPrintTool, so drawing before
        /// that call throws.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        private int m_intRowNumberForPrintData;
        private int m_intRowNumberInValueArr;
        private int m_intRowNumberInTempArr;
        /// <summary>
        /// Record being converted by m_objGetRecordsValueArr. Because it is a field, after the
        /// record loop it still holds the entry's last record, which the later date and signer code
        /// reads.
        /// </summary>
        private clsFacialSeccoVO objCurrent;
        /// <summary>
        /// Counts rows emitted for one record so that only the first row gets the signer name. It
        /// is reset to 0 after each record.
        /// </summary>
        private int sign;



        /// <summary>
        /// True when content is loaded through m_mthSetPrintInfo and the data source, false when a
        /// prepared clsPrintInfo_FacialSecco is handed in. m_objGetPrintInfo and m_mthEndPrint both
        /// branch on it.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Stays true until content has been loaded or handed in. While true, m_objGetPrintInfo
        /// retries the load, so a failed or empty load is attempted again on the next call.
        /// </summary>
        private bool m_blnWantInit = true;

        /// <summary>
        /// Caption of the custom item column, taken from the last record in an entry that has a
        /// non-empty m_strCUSTOM_NAME. It is drawn into the header cell at 830–880 each time a row
        /// is drawn.
        /// </summary>
        private string strCustomName = "";
        private string m_strCanModifyTime = "";
        /// <summary>
        /// Last date text drawn in the date column. It is repeated on the first row of a page whose
        /// own row carries no date.
        /// </summary>
        private string strTempDate = string.Empty;
        /// <summary>
        /// Passed to m_blnPrintOneValueCS as its bottom-y argument; set to 280 on a page break and
        /// to 370 after a job.
        /// </summary>
        private int m_intPosY = 280;
        private int intTempDeltaY = 40;
        /// <summary>
        /// Page number printed at the bottom. It starts at 1, is raised by m_blnCheckPageChange,
        /// and is reset by m_mthInitPrintTool and after each job.
        /// </summary>
        private int intNowPage = 1;
        private bool m_blnBeginPrintNewRecord = true;
        private bool blnBeginPrintNewRecord = true;
        private int intNowRow = 1;


        public clsFacialSecco_PrintTool()
        {
            // Reads setting 3001 for the current hjalriria. The same setting is parsed as the merge
            // window in hours when rows are built.
            m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion

        #region "Set print content"
        /// <summary>
        /// Stores the patient header data for a load from the data source and marks the tool as
        /// data-source driven. A null patient gives empty strings and DateTime.MinValue, so
        /// m_mthInitPrintContent later sees an empty inpatient ID and loads nothing.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;
            clsEmrPatient_VO objPatient = p_objPatient;
            m_objPrintInfo = new clsPrintInfo_FacialSecco();
            m_objPrintInfo.m_strInPatentID = objPatient == null ? "" : objPatient.m_strINPATIENTID_CHR;
            m_objPrintInfo.m_strPatientName = objPatient == null ? "" : objPatient.m_strLASTNAME_VCHR;
            m_objPrintInfo.m_strSex = objPatient == null ? "" : objPatient.m_strSEX_CHR;
            m_objPrintInfo.m_strAge = objPatient == null ? "" : objPatient.m_strAGELONG_CHR;
            m_objPrintInfo.m_strBedName = objPatient == null ? "" : objPatient.m_strCODE_CHR;
            m_objPrintInfo.m_strDeptName = objPatient == null ? "" : objPatient.m_strDeptName;
            m_objPrintInfo.m_strAreaName = objPatient == null ? "" : objPatient.m_strAreaName;
            // The open date is only stored; m_mthInitPrintContent queries by m_StrRegisterId.
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_StrRegisterId = objPatient == null ? "" : objPatient.m_strREGISTERID_CHR;
            m_objPrintInfo.m_strHISInPatientID = objPatient == null ? "" : objPatient.m_strHISInPatientID;
            m_objPrintInfo.m_dtmHISInPatientDate = objPatient == null ? DateTime.MinValue : objPatient.m_dtmHISInDate;
        }

        /// <summary>
        /// Loads the records for the patient given to m_mthSetPrintInfo and turns them into
        /// m_objPrintDataArr. Without patient info it shows a message and stops. It stops silently
        /// on an empty inpatient ID or on a load result of 0 or less, and in those cases
        /// m_blnWantInit stays true, so m_objGetPrintInfo tries again later.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            // A new domain object is made on each load, and it is the one m_mthEndPrint later uses
            // for the first-print update.
            m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.FACIALSECCO);
            // Fills three arrays in place on m_objPrintInfo: transfer entries, their first-print
            // dates and the is-first-print flags. m_mthSetPrintContent and m_mthEndPrint read them
            // by a shared index.
            long lngRes = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0, ref m_objPrintInfo.m_objTransDataArr, ref m_objPrintInfo.m_dtmFirstPrintDateArr, ref m_objPrintInfo.m_blnIsFirstPrintArr);
            if (lngRes <= 0)
            {
                return;
            }
            // The private overload rejects the data unless both arrays exist and have the same
            // length, and shows a message in that case.
            m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);
            // Stored back on the print info so that m_objGetPrintInfo can return an object
            // carrying its rows, which m_mthSetPrintContent(object) can later accept as it is.
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            m_blnWantInit = false;
        }

        /// <summary>
        /// Accepts a print info object produced earlier, for example by m_objGetPrintInfo, and
        /// switches to printing it without a load from the data source. The type is checked by
        /// class name, and a message is shown when it does not match.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_FacialSecco")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // Marking content as supplied makes m_objGetPrintInfo skip loading and m_mthEndPrint
            // skip the first-print update.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_FacialSecco)p_objPrintContent;
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            m_blnWantInit = false;
        }

        /// <summary>
        /// Returns the print info with its rows. When the content comes from the data source and
        /// has not been loaded yet, it is loaded first. It returns null when nothing can be
        /// printed: no patient was given, or m_objPrintDataArr is missing or empty.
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
            // A skipped load, for example after an empty inpatient ID, also ends here, because no
            // rows were stored.
            if (m_objPrintInfo.m_objPrintDataArr == null ||
                m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            return m_objPrintInfo;
        }

        #endregion







        #region "infPrintRecord接口实现"

        /// <summary>
        /// Creates the fonts, pen, brush, rich-text context and layout helpers used by the drawing
        /// methods, and resets the record cursor and page number. It must run before any page is
        /// drawn and before m_mthDisposePrintTools.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotSmallFont = new Font("SimSun", 12);
            m_fotTinyFont = new Font("SimSun", 9);
            m_fotTiny = new Font("SimSun", 5);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);

            m_objPageSetting = new clsPrintPageSettingForRecord();

            // Shared rich-text context with the 12-point font; the special record column builds
            // its own context for each row instead.
            m_objPrintContext = new clsPrintRichTextContext(Color.Black, m_fotSmallFont);

            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();

            m_intCurrentRecord = 0;

            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }

        /// <summary>
        /// Disposes the fonts, pen and brush created by m_mthInitPrintTool. It has no null checks,
        /// so calling it without a prior init throws.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// Interface entry points: the host passes its event args as object, and these cast them to
        /// PrintEventArgs or PrintPageEventArgs. Any other type throws InvalidCastException.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// A page drawn this way gets its frame and its rows in one call through m_mthPrintPageSub.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        #endregion

        /// <summary>
        /// Shows the preview dialog. The dialog raises separate events for the frame and for the
        /// content of each page, and the handlers below route them to the same drawing methods that
        /// m_mthPrintPageSub uses. Begin and end go through the public m_mthBeginPrint and
        /// m_mthEndPrint, so paging state is set up and reset as in the interface path.
        /// </summary>
        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            frmPrintPreviewDialogPF frmPreview = new frmPrintPreviewDialogPF();
            frmPreview.m_evtBeginPrint += frmPreview_m_evtBeginPrint;
            frmPreview.m_evtEndPrint += frmPreview_m_evtEndPrint;
            frmPreview.m_evtPrintContent += frmPreview_m_evtPrintContent;
            frmPreview.m_evtPrintFrame += frmPreview_m_evtPrintFrame;

            // ShowDialog blocks until the dialog closes; the event handlers run during that time.
            frmPreview.ShowDialog();
        }

        void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            m_mthBeginPrint(e);
        }

        void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            m_mthEndPrint(e);
        }

        void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            m_mthAddDataToGrid(e);
        }

        /// <summary>
        /// Frame order: title block, then grid lines, then the column captions drawn inside the
        /// grid's header band.
        /// </summary>
        void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            m_mthPrintTitleInfo(e);
            m_mthPrintRectangleInfo(e);
            m_mthPrintHeaderInfo(e);
        }

        /// <summary>
        /// Ends a print job. For data-source content that was not cancelled, it writes first-print
        /// dates back for entries flagged as printed for the first time. In every case it then
        /// resets the paging state through m_mthEndPrintSub.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Supplied content, or an empty inpatient ID, has no loaded domain object to update,
            // so only the reset runs.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }
            // Cancel is read from the end-print args, so a cancelled job records no first-print
            // dates.
            if (!((PrintEventArgs)p_objPrintArg).Cancel &&
                m_objPrintInfo.m_blnIsFirstPrintArr != null)
            {
                System.Collections.ArrayList objIntColumnValueArr = new System.Collections.ArrayList();
                System.Collections.ArrayList objDateColumnValueArr = new System.Collections.ArrayList();
                int intFirstCase = -1;
                // Collects m_intFlag and the record open date of each entry flagged as a first
                // print, and intFirstCase ends at the last such index. Example: flags [true,
                // false, true] collect entries 0 and 2, and intFirstCase is 2.
                for (int iCounter = 0; iCounter < m_objPrintInfo.m_blnIsFirstPrintArr.Length; iCounter++)
                {
                    if (m_objPrintInfo.m_blnIsFirstPrintArr[iCounter])
                    {
                        objIntColumnValueArr.Add(m_objPrintInfo.m_objTransDataArr[iCounter].m_intFlag);
                        objDateColumnValueArr.Add(m_objPrintInfo.m_objTransDataArr[iCounter].m_objRecordContent.m_dtmOpenDate);
                        intFirstCase = iCounter;
                    }
                }
                if (intFirstCase >= 0)
                {
                    // All collected entries are updated in one call with the first-print date of
                    // the last flagged entry. ArrayList.ToArray with int and DateTime gives the
                    // typed arrays the call takes.
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId, (int[])objIntColumnValueArr.ToArray(typeof(int)), (DateTime[])objDateColumnValueArr.ToArray(typeof(DateTime)), m_objPrintInfo.m_dtmFirstPrintDateArr[intFirstCase]);
                }
            }
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        #region " private methods "

        #region "打印数据预处理"

        /// <summary>
        /// Checks that the transfer entries and the first-print dates are both present and the same
        /// length, then copies the entries into m_objPrintDataArr. An exception during the copy is
        /// written to the console, and at that point m_objPrintDataArr already holds the newly
        /// allocated array with empty slots.
        /// </summary>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try
            {
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null ||
                    p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }
                m_objPrintDataArr = new clsFacialSecco_DataInfo[p_objTransDataArr.Length];
                System.Collections.ArrayList alPrintDataArr = new System.Collections.ArrayList();
                alPrintDataArr.AddRange(p_objTransDataArr);

                // ToArray with the element type builds a typed array, so every entry has to be a
                // clsFacialSecco_DataInfo or the call throws.
                m_objPrintDataArr = (clsFacialSecco_DataInfo[])alPrintDataArr.ToArray(typeof(clsFacialSecco_DataInfo));

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Sorts the entries in their default IComparable order and replaces the caller's array
        /// through ref. Entries that cannot be compared make ArrayList.Sort throw.
        /// </summary>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            System.Collections.ArrayList alTemp = new System.Collections.ArrayList(p_objTansDataInfoArr);
            alTemp.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])alTemp.ToArray(typeof(clsTransDataInfo));
        }
        #endregion

        #region "Print Sub"

        /// <summary>
        /// Loads content at job start when no transfer entries exist yet. m_objPrintInfo must
        /// already be set, because it is dereferenced here.
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }
        }

        /// <summary>
        /// Draws one whole page. HasMorePages starts false, and only m_mthAddDataToGrid sets it
        /// true when the page fills. An exception is shown in a message box with its stack trace,
        /// and the page ends with HasMorePages as last set.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            try
            {
                p_objPrintPageArg.HasMorePages = false;
                m_mthPrintTitleInfo(p_objPrintPageArg);
                m_mthPrintRectangleInfo(p_objPrintPageArg);
                m_mthPrintHeaderInfo(p_objPrintPageArg);
                m_mthAddDataToGrid(p_objPrintPageArg);
            }
            catch (Exception e)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(e.Message + "\r\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Resets paging state after a job, so the next job starts at entry 0, row 0 and page 1.
        /// </summary>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {

            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
            m_intRowNumberForPrintData = 0;
            m_intCurrentContentRow = 0;
            m_intMainCurrentContentRow = 0;
            m_intCurrentPagePrintRow = 0;
            m_intPosY = 370;
        }

        #endregion

        #region "Print layout"

        /// <summary>
        /// Draws the sheet title, a heavy rule under it and the patient line. Each label, with
        /// underscores as a blank, is drawn at its title point, and the value is drawn at a
        /// separate point, both from clsPrintPageSettingForRecord. Only bed, name, sex, department
        /// and HIS inpatient ID are drawn.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            clsEveryRecordPageInfo objTempInfo = new clsEveryRecordPageInfo();
            objTempInfo.strAge = m_objPrintInfo.m_strAge;
            objTempInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            objTempInfo.strBedNo = m_objPrintInfo.m_strBedName;
            objTempInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            objTempInfo.strSex = m_objPrintInfo.m_strSex;
            objTempInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            // The inpatient number shown is the HIS one, not m_strInPatentID.
            objTempInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            objTempInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            objTempInfo.strPrintDate = m_objPrintInfo.m_strInPatentID != "" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";
            // The title uses its own 18-point font created on each call. Page_Name_Title places it
            // at (500, 65).
            e.Graphics.DrawString("护 理 记 录 单（五官科）", new Font("黑体", 18), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));

            // Three-pixel rule at y=110 from x=80 to x=1080, between the title at y=65 and the
            // patient line at y=130.
            e.Graphics.DrawLine(new Pen(Color.Black, 3), 80, 110, 1080, 110);

            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(objTempInfo.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));
            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(objTempInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));
            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(objTempInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));
            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(objTempInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));
            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(objTempInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
        }

        /// <summary>
        /// Draws centred text in the box from (x, y) to (x1, y1), choosing the font and top edge by
        /// length against iLimitLenth. Example with limit 6, y=263 and yOff=15: a 5-character value
        /// uses fotNormal with its top at 278; exactly 7 characters use fotSmall at 278; 8 or more
        /// use fotSmall at 264, one pixel below y, which gives wrapped lines nearly the whole cell.
        /// LineLimit keeps a partly fitting last line from being drawn.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth,
            float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF rctSmall = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rctNormal = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rctSmall, format);
                    return;
                }
                e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rctNormal, format);
                return;
            }
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rctNormal, format);
        }

        /// <summary>
        /// Single-font version: centred text in a box of width x1−x and height y1−y whose top is
        /// moved down by yOff.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF rctNormal = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rctNormal, format);
        }

        /// <summary>
        /// Wraps a value into rich-text XML made by s_strMakeDSTXml with the modifying user's ID
        /// and name, black on white. m_objGetRecordsValueArr uses it to mark a value that a later
        /// version of the same record changed.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// Graphics-based version used for the header captions and the custom column caption. It
        /// draws in black and chooses the top edge the same way as the other overload. With a limit
        /// of 0, as its callers pass, a one-character caption such as a side label stays at y+yOff,
        /// while any longer caption, for example a two-character one, starts at y+1.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth,
                    float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            RectangleF rctSmall = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rctNormal = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rctSmall, format);
                    return;
                }
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rctNormal, format);
                return;
            }
            g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rctNormal, format);
        }

        /// <summary>
        /// Draws the column captions inside the header band between y=150 and y=270. Each call
        /// passes the left and right x of a grid column, so every caption centres between the
        /// vertical lines drawn by m_mthPrintRectangleInfo. Newlines inside a caption stack it for
        /// narrow columns.
        /// </summary>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            // The date and time captions sit on either side of the corner diagonal that runs from
            // (120,150) to (40,270).
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 190, 150, 190, 0, 0, "意\n识", e.Graphics);
            // The pupil block spans 150–270 and is split at y=180 into two 60-pixel halves, each
            // split again into two 30-pixel side columns below y=220.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 157, 270, 157, 0, 0, "瞳孔", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 180, 210, 180, 0, 0, "直径\n mm", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 210, 180, 270, 180, 0, 0, "对光\n反射", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 235, 180, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 235, 210, 235, 0, 0, "右", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 210, 235, 240, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 240, 235, 270, 235, 0, 0, "右", e.Graphics);

            // The vital-sign captions start at different heights (147 or 157) so that their
            // stacked lines fit the 30 to 70 pixel wide columns.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 270, 157, 320, 157, 0, 0, "T\n\n\n℃", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 320, 147, 360, 147, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 360, 157, 400, 157, 0, 0, "R\n\n次\n/\n分", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 400, 157, 470, 157, 0, 0, "BP\n\n\nmmHg", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 470, 157, 510, 157, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 510, 175, 540, 175, 0, 0, "伤口疼痛", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 540, 175, 570, 175, 0, 0, "伤口敷料", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 570, 185, 600, 185, 0, 0, "体位", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 600, 175, 630, 175, 0, 0, "出血情况", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 630, 185, 660, 185, 0, 0, "结膜", e.Graphics);
            // The caption for the column at 660–690 uses the 5-point font; its unit is drawn
            // separately at a fixed point below it.
            m_mthDrawMultiString(m_fotTiny, m_fotTiny, 0, 660, 155, 690, 155, 0, 0, "指尖血糖", e.Graphics);
            e.Graphics.DrawString("mmol\n/l", m_fotSmallFont, m_slbBrush, 658, 228);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 690, 175, 720, 175, 0, 0, "口腔护理", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 720, 175, 750, 175, 0, 0, "雾化吸入", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 750, 195, 790, 195, 0, 0, "滴眼", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 790, 195, 830, 195, 0, 0, "滴鼻", e.Graphics);

            // The column at 830–880 has no fixed caption; m_blnPrintOneRowValueCS draws
            // strCustomName there.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 880, 195, 1060, 195, 0, 0, "特殊情况记录", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 190, 1130, 190, 0, 0, "护士\n签名", e.Graphics);
        }

        /// <summary>
        /// Draws the grid: horizontal lines every 30 pixels from y=150 to y=750, the header band
        /// (150–270) divided only where sub-captions need it, the vertical column lines, and one
        /// diagonal per data row in the 400–470 column.
        /// </summary>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            for (int i = 0; i <= 20; i++)
            {
                // Indexes 1 and 2 draw header sub-lines instead of full-width lines, and index 2
                // also skips index 3. The next full line is therefore at y=270, the top of the 16
                // data rows that end at y=750.
                if (i != 1 && i != 2)
                {
                    //横线
                    e.Graphics.DrawLine(m_GridPen, 40, 150 + 30 * i, 1130, 150 + 30 * i);
                }
                else if (i == 1)
                {
                    // Corner diagonal of the date and time header cell, from (120,150) down to
                    // (40,270).
                    e.Graphics.DrawLine(m_GridPen, 120, 150, 40, 150 + 30 * (3 + i));
                    // Splits the 150–470 header area at y=180 under the captions that span several
                    // columns.
                    e.Graphics.DrawLine(m_GridPen, 150, 150 + 30 * i, 470, 150 + 30 * i);
                }

                else if (i == 2)
                {
                    // Line at y=220 across 150–270 under the pupil sub-captions; the i++ makes the
                    // loop pass over index 3.
                    e.Graphics.DrawLine(m_GridPen, 150, 150 + 30 * i + 10, 270, 150 + 30 * i + 10);
                    i++;
                }
            }
            // 600 pixels, 20 steps of 30 from y=150, so the vertical lines end at y=750 together
            // with the last horizontal line.
            int intHeigth = 30 * 20;
            e.Graphics.DrawLine(m_GridPen, 40, 150, 40, 150 + intHeigth);//起始线
            e.Graphics.DrawLine(m_GridPen, 120, 150, 120, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 150, 150, 150, 150 + intHeigth);
            // Lines at x=180 and x=240 start at y=220 and the line at x=210 starts at y=180, which
            // leaves the spanning pupil captions above them uncut.
            e.Graphics.DrawLine(m_GridPen, 180, 220, 180, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 210, 180, 210, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 240, 220, 240, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 270, 150, 270, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 320, 150, 320, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 360, 150, 360, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 400, 150, 400, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 470, 150, 470, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 510, 150, 510, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 540, 150, 540, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 570, 150, 570, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 600, 150, 600, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 630, 150, 630, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 660, 150, 660, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 690, 150, 690, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 720, 150, 720, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 750, 150, 750, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 790, 150, 790, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 830, 150, 830, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 880, 150, 880, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 1060, 150, 1060, 150 + intHeigth);
            e.Graphics.DrawLine(m_GridPen, 1130, 150, 1130, 150 + intHeigth);
            // One diagonal per data row, from the top right to the bottom left of the 400–470
            // cell. m_blnPrintOneRowValueCS places the two parts of a value split at '/' on either
            // side of it.
            for (int i = 4; i < 20; i++)
            {
                e.Graphics.DrawLine(m_GridPen, 470, 150 + 30 * i, 400, 150 + 30 * (i + 1));
            }
        }

        /// <summary>
        /// Draws the data rows of one page. It writes the page number, then walks the entries from
        /// m_intMainCurrentContentRow, rebuilding each entry's rows and drawing from
        /// m_intCurrentContentRow on. When a row does not fit, it keeps the position, sets
        /// HasMorePages and returns. Otherwise each finished entry hands over to the next one at
        /// its first row. An empty inpatient ID prints only the page number.
        /// </summary>
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            intNowRow = 1;
            // The page number's baseline is 760+10=770, below the grid's last line at y=750.
            int posy = (790 - 30);
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页",
                m_fotSmallFont, m_slbBrush, new PointF(960 - 20, (float)(posy + 10)));

            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            m_intCurrentRecord = 0;
            // Resumes at the entry and row where the previous page stopped. Both counters live in
            // fields; the row counter restarts with each new entry, and both are reset in
            // m_mthEndPrintSub.
            for (int iCounter = m_intMainCurrentContentRow; iCounter < m_objPrintInfo.m_objTransDataArr.Length; iCounter++)
            {
                clsFacialSecco_DataInfo objValue = new clsFacialSecco_DataInfo();

                // Each transfer entry must be a clsFacialSecco_DataInfo, or this cast throws and
                // m_mthPrintPageSub catches the exception.
                objValue = (clsFacialSecco_DataInfo)m_objPrintInfo.m_objTransDataArr[iCounter];
                // m_objGetRecordsValueArr moves m_dtmPreRecordDate forward. The value from before
                // the build is kept so that a page break can restore it and the next page rebuilds
                // the same rows.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                objDataArr = m_objGetRecordsValueArr(objValue);

                if (objDataArr != null)
                {
                    // Starts at the row where the previous page stopped, or at 0 for a fresh
                    // entry.
                    m_intCurrentRecord = m_intCurrentContentRow;
                    while (m_intCurrentRecord < objDataArr.Length)
                    {
                        // Each call draws at most one row; a full page is reported back instead of
                        // drawn.
                        enmReturnValue enmContinue = m_blnPrintOneValueCS(e, m_intPosY);

                        if (enmContinue == enmReturnValue.Erro)
                        {
                            e.HasMorePages = false;
                        }

                        if (enmContinue == enmReturnValue.RetryNext)
                        {
                            //当前页已满,记录下一行,下次从记录的行开始打印
                            m_intRowNumberForPrintData = m_intCurrentRecord;
                            // With the date restored, the rebuild on the next page leaves out the
                            // same dates and times as this page did.
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            m_intPosY = 280;
                            // m_intCurrentContentRow and m_intMainCurrentContentRow are left
                            // unchanged, so the next page re-enters this entry at the row that was
                            // not drawn.
                            e.HasMorePages = true;
                            return;
                        }

                        // Exit is what a drawn row returns, so the loop goes on with the next row.
                        // HasMorePages stays false unless a later row finds the page full.
                        if (enmContinue == enmReturnValue.Exit)
                        {
                            e.HasMorePages = false;
                            blnBeginPrintNewRecord = true;
                        }
                        m_intCurrentRecord++;
                    }
                    // Entry finished: the next entry starts at its first row.
                    m_intCurrentContentRow = 0;
                }
                // This also runs for an entry whose build returned null, which is then passed over
                // with nothing drawn.
                m_intMainCurrentContentRow++;
            }
        }

        /// <summary>
        /// Draws one row and then clears the row-number scratch fields, except when the row was
        /// deferred to the next page.
        /// </summary>
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            enmReturnValue blnContinue = m_blnPrintOneRowValueCS(e);
            if (blnContinue != enmReturnValue.RetryNext)
            {
                //变量使用后请先清空
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }
            return blnContinue;
        }

        #endregion

        /// <summary>
        /// Turns a row slot into plain text. Null gives an empty string. A clsDSTRichTextBoxValue
        /// gives its text, with null text as empty, and sets m_bSummaryRow when m_blnUnderDST is
        /// set. Anything else uses ToString, for example the date and time strings in slots 4 and 5
        /// and the signer name in slot 28.
        /// </summary>
        private string m_strConvertObjectValue(object obj)
        {
            string strReturn = "";
            if (obj == null)
            {
                strReturn = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objValue = (clsDSTRichTextBoxValue)obj;
                if (objValue.m_blnUnderDST)
                {
                    m_bSummaryRow = true;
                }
                strReturn = objValue.m_strText == null ? "" : objValue.m_strText;
            }
            else
            {
                strReturn = obj.ToString();
            }
            return strReturn;
        }



        /// <summary>
        /// Page-full test run before each row. With 16 rows already drawn, the counter is 16, which
        /// is greater than 15, so it resets the counter, raises the page number and reports true;
        /// the waiting row is then drawn at the top of the next page. The test runs only when
        /// another row is waiting, so exactly 16 rows end the job on one page.
        /// </summary>
        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            if (m_intCurrentPagePrintRow > 15)
            {
                m_intCurrentPagePrintRow = 0;
                intNowPage++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Draws the row objDataArr[m_intCurrentContentRow] at page row m_intCurrentPagePrintRow,
        /// column by column, then advances both counters. It returns RetryNext without drawing when
        /// the page is full, and Exit otherwise. Text cells go through m_mthDrawMultiString between
        /// the column's grid lines, and blank values are skipped.
        /// </summary>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            string strTemp;

            CharacterRange[] ranges = new CharacterRange[1];
            ranges[0] = new CharacterRange(0, 0);
            RectangleF layoutRect = new RectangleF(0, 0, 10000, 100);
            StringFormat format = new StringFormat(StringFormatFlags.LineLimit);

            if (m_blnCheckPageChange(e))
            {
                return enmReturnValue.RetryNext;
            }


            // Line breaks are removed so that the custom caption fits its header cell. It is
            // redrawn with every row, always at the same place.
            strCustomName = strCustomName.Replace("\r\n", "");
           m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 830, 190, 880, 190, 0, 0, strCustomName, e.Graphics);




            int x = 40;//左
            int x1 = 0;//右
            // Cell band for this row: page row 0 gives posy = 150 + 3×30 + 23 = 263 and posy1 =
            // 293, and row 15 gives 713 and 743. Each drawing call below adds its own offset to
            // reach the grid row, which spans 270–300 for row 0.
            int posy = 150 + (m_intCurrentPagePrintRow + 3) * 30 + 23;
            int posy1 = 150 + (m_intCurrentPagePrintRow + 4) * 30 + 23;
            int ptx = 1;//初始偏移左右
            int pty = 15;  //偏移高度
            int j = 4; //日期
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            // A date is present only where m_objGetRecordsValueArr found a new day. It is drawn at
            // (46, posy+10) and remembered in strTempDate.
            if (strTemp.Trim().Length != 0)
            {
                e.Graphics.DrawString(strTemp, m_fotTinyFont, Brushes.Black, x + 6, posy + 10);
                strTempDate = strTemp;
            }
            // On the first row of a page that has no date of its own, the remembered date is
            // repeated, so every page begins with a date.
            if (strTempDate.Trim().Length != 0)
            {
                if (m_intCurrentPagePrintRow == 0)
                {
                    if (strTemp.Trim().Length == 0)
                    {
                        e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, x + 6, posy + 10);
                    }
                }
            }

            // Time text, present where the record date-time changed, is drawn lower in the cell at
            // (60, posy+25).
            j = 5;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                e.Graphics.DrawString(strTemp, m_fotTinyFont, Brushes.Black, x + 20, posy + 25);
            }

            x = 120;
            x1 = 150;
            ptx = 10;

            // Slots 6 to 26 each go between the grid lines of their column: slot 6 at 120–150,
            // slots 7–10 in 30-pixel steps across 150–270, and so on up to slot 26 at 830–880. ptx
            // is passed as xOff and pty=15 as yOff.
            j = 6;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                // The item cells pass the tiny font as both fonts, so length only moves the top
                // edge: up to 7 characters start at posy+15 and longer values start at posy+1.
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 150;
            x1 = 180;
            ptx = 10;
            j = 7;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 180;
            x1 = 210;
            ptx = 10;
            j = 8;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 210;
            x1 = 240;
            ptx = 10;
            j = 9;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 240;
            x1 = 270;
            ptx = 10;
            j = 10;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 270;
            x1 = 320;
            ptx = 10;
            j = 11;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 320;
            x1 = 360;
            ptx = 10;
            j = 12;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 360;
            x1 = 400;
            ptx = 10;
            j = 13;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 400;
            x1 = 470;
            // Slot 14 is split at '/'. With two or more parts, the first is drawn up and to the
            // left and the second down and to the right of the cell's diagonal. Example for page
            // row 0 (posy 263): '120/80' puts '120' in a box from x=385 with its top at 272, and
            // '80' in a box from x=407 with its top at 286. Without '/' the whole text is centred
            // from x=395 with its top at 272.
            j = 14;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp != "")
            {                
                string[] tempStr = strTemp.Split('/');
                if (tempStr.Length > 1)
                {
                    // With a limit of 4, a part longer than 5 characters moves to the y+1 box, one
                    // pixel under posy+4.
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, x - 15, posy + 4, x1, posy1 + 4, ptx - 5, pty - 10, tempStr[0], e);
                   
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, x + 7, posy + 4, x1, posy1 + 4, ptx + 5, pty + 4, tempStr[1], e);
                }
                else
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x - 5, posy + 4, x1, posy1 + 4, ptx - 5, pty - 10, tempStr[0], e);
                }

            }

            x = 470;
            x1 = 510;
            ptx = 10;
            j = 15;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 510;
            x1 = 540;
            ptx = 10;
            j = 16;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 540;
            x1 = 570;
            ptx = 10;
            j = 17;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 570;
            x1 = 600;
            j = 18;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 600;
            x1 = 630;
            j = 19;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 630;
            x1 = 660;
            j = 20;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 660;
            x1 = 690;
            j = 21;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 690;
            x1 = 720;
            j = 22;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 720;
            x1 = 750;
            j = 23;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 750;
            x1 = 790;
            j = 24;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 790;
            x1 = 830;
            j = 25;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                // Slot 26 is the custom item, drawn in the column whose caption is strCustomName.
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            x = 830;
            x1 = 880;
            j = 26;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, posy, x1, posy1, ptx, pty, strTemp, e);
            }

            // Cleared after the item columns; converting slot 27 below can set it again.
            m_bSummaryRow = false;


            x = 880;
            x1 = 1060;
            j = 27;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            string strTemp1 = m_strGetXml(objDataArr[m_intCurrentContentRow][j]);
            clsPrintRichTextContext prtContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            prtContext.m_mthSetContextWithAllCorrect(strTemp, strTemp1);
            if (strTemp.Trim().Length != 0)
            {
                prtContext.m_mthPrintLine(180, x, posy + pty, e.Graphics);
            }


            // Signer name in slot 28. More than 5 characters are split into the first 5 at posy+5
            // and the rest at posy+25, so 7 characters give lines of 5 and 2. Shorter names sit at
            // posy+15.
            x = 1060;
            x1 = 1170;
            j = 28;
            strTemp = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTemp.Trim().Length != 0)
            {
                if (strTemp.Length > 5)
                {
                    e.Graphics.DrawString(strTemp.Substring(0, 5), m_fotTinyFont, m_slbBrush, x, posy + 5);
                    e.Graphics.DrawString(strTemp.Substring(5), m_fotTinyFont, m_slbBrush, x, posy + 25);
                }
                else
                    e.Graphics.DrawString(strTemp, m_fotTinyFont, m_slbBrush, x, posy + pty);
            }




            // Both counters advance together: the next call reads the next row of objDataArr and
            // draws it one grid row lower.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;
            return enmReturnValue.Exit;
        }



        #region "Additional Functions"

        /// <summary>
        /// Builds the print rows for one entry. Each record's special text is split into lines and
        /// kept in objCaseDetail. The records are then walked in order: a version edited soon after
        /// by the same person is dropped, and each kept record gives one row per special-text line,
        /// with date, time, item values and signer on its first row. m_dtmPreRecordDate carries the
        /// last record date, so repeated dates and times stay blank. It returns null when the entry
        /// has neither records nor details, or when an exception occurs.
        /// </summary>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            try
            {
                object[] objValue;
                System.Collections.ArrayList alCollection = new System.Collections.ArrayList();
                System.Collections.ArrayList objCaseDetail = new System.Collections.ArrayList();
                int intValArrRowCount = 0;

                bool blnIsOneRecord = false;
                bool blnShowCaseInfo = false;
                clsFacialSecco_DataInfo objValueInfo = new clsFacialSecco_DataInfo();
                objValueInfo = (clsFacialSecco_DataInfo)p_objTransDataInfo;

                // An entry that has only m_objDetailArr passes this check but has no records to
                // walk, so it yields an empty row array.
                if (objValueInfo.m_objRecordArr == null && objValueInfo.m_objDetailArr == null)
                {
                    return null;
                }

                //获取详细记录
                if (objValueInfo.m_objRecordArr != null)
                {
                    string strRecord = "";
                    string strSignXml = "";
                    for (int iCounter = 0; iCounter < objValueInfo.m_objRecordArr.Length; iCounter++)
                    {
                        clsFacialSeccoVO objFilNursRec = objValueInfo.m_objRecordArr[iCounter];
                        object[] objRecordDetail = new object[3];
                        strRecord = objFilNursRec.m_strSPECIAL_VCHR;
                        strSignXml = objFilNursRec.m_strSPECIAL_XML;
                        // The custom caption is overwritten by every record that has one, so the
                        // last named record wins.
                        if (objFilNursRec.m_strCUSTOM_NAME != "")
                        {
                            strCustomName = objFilNursRec.m_strCUSTOM_NAME;
                        }
                        string[] strTextArr = null;
                        string[] strXmlArr = null;
                        // The special text and its XML are split with 38 passed as the limit. The
                        // length of the text array is the number of rows the record will take, and
                        // a split that yields no lines adds no row for the record.
                        ctlRichTextBox.m_mthSplitXmlByBytes(strRecord, strSignXml, 38, out strTextArr, out strXmlArr);

                        // Detail layout: [0] text lines, [1] matching XML lines, [2] line count.
                        // There is one detail per record, in record order, which lets the loop
                        // below pair them by index.
                        objRecordDetail[0] = strTextArr;
                        objRecordDetail[1] = strXmlArr;
                        objRecordDetail[2] = strTextArr.Length;
                        objCaseDetail.Add(objRecordDetail);

                    }
                }
                //记录的行数
                if (objValueInfo.m_objRecordArr != null)
                {
                    intValArrRowCount = objValueInfo.m_objRecordArr.Length;
                }
                else
                {
                    intValArrRowCount = 0;
                }

                int iALCCount = 0;
                int iIntexerlValue = 0;

                //读取数据库的审计时间设定
                int iCanModifyTime = 0;

                // Merge window in hours, read from setting 3001. A missing or non-numeric value
                // falls back to 6.
                try
                {
                    iCanModifyTime = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    iCanModifyTime = 6;
                }

                bool blnAudit = false;
                // Each pass either drops the record as merged into the next one or emits its rows.
                // Either way iALCCount rises by one, which keeps it equal to the record's index in
                // objCaseDetail.
                for (int iCounter = 0; iCounter < intValArrRowCount; iCounter++)
                {
                    blnShowCaseInfo = false;
                    // A fresh 30-slot row for this record; slots that are never assigned stay null
                    // and print as blank.
                    objValue = new object[30];
                    objCurrent = (clsFacialSeccoVO)objValueInfo.m_objRecordArr[iCounter];
                    // For the last record objNext is a newly built clsFacialSeccoVO rather than
                    // null, so the comparisons below run against that object.
                    clsFacialSeccoVO objNext = new clsFacialSeccoVO();
                    if (iCounter < intValArrRowCount - 1)
                        objNext = (clsFacialSeccoVO)objValueInfo.m_objRecordArr[iCounter + 1];
                    clsFacialSeccoVO objPrev = null;
                    // The first record has no predecessor, so it is never marked red.
                    if (iCounter > 0)
                        objPrev = (clsFacialSeccoVO)objValueInfo.m_objRecordArr[iCounter - 1];
                    //当前记录行小于记录时的记录行数-1时获取下一行的值
                    //当当前记录行的CREATE_DATE与下行一致且当前记录行的CREATE_USERID与下行一致且OPEN_DATE一致时获取两个时间间隔
                    //并且当间隔小于设置的审计时间时记录信息为一条记录
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        //修改的时间差
                        TimeSpan tsReturn = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        // Merge rule: the next version has the same create date and open date, was
                        // modified by this version's creator, and was modified less than the
                        // window later, counted in whole hours. Example with a window of 6:
                        // modifications at 08:10 and 13:50 are 5.67 hours apart, truncated to 5,
                        // so the earlier version is dropped and only the later one prints. At
                        // 08:10 and 14:20 (6.17, truncated to 6) both are kept.
                        if ((int)(tsReturn).TotalHours < iCanModifyTime)
                        {
                            // Once set, blnIsOneRecord stays true for the rest of this entry,
                            // which turns off the red marking for every later record in it.
                            blnIsOneRecord = true;
                            iALCCount++;
                            continue;
                        }
                    }

                    //当时间不为空时记录信息
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        //记录时间
                        objValue[0] = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate;
                        // Slot 1 always holds the FACIALSECCO record type as an int.
                        objValue[1] = (int)enmRecordsType.FACIALSECCO;
                        //记录开单时间
                        objValue[2] = ((clsTrackRecordContent)objCurrent).m_dtmOpenDate;
                        //记录修改时间
                        objValue[3] = ((clsTrackRecordContent)objCurrent).m_dtmModifyDate;
                        //记录创建人ＩＤ
                        objValue[29] = ((clsTrackRecordContent)objCurrent).m_strCreateUserID;
                        //专科护理时间第一个和其他有变化时记录时间
                        if (((clsTrackRecordContent)objCurrent).m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            objValue[4] = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate.Date.ToString("yyyy-MM-dd");//日期
                        }
                        // The time appears whenever the full date-time differs. Example: 08:00 and
                        // then 12:00 on the same day shows only the time on the second record, and
                        // two records at the same minute and second show the time once.
                        if (m_dtmPreRecordDate != ((clsTrackRecordContent)objCurrent).m_dtmRecordDate)
                        {
                            objValue[5] = (((clsTrackRecordContent)objCurrent)).m_dtmRecordDate.ToString("HH:mm");//时间
                        }
                    }
                    blnAudit = false;
                    string strTemp;
                    // Every item slot from 6 to 26 follows the same rule. The text comes from this
                    // version. The XML carries the modifying user when the next version of the
                    // same record (same create and open date) holds a different value, and is
                    // '<root />' otherwise. The text is red when the previous version had the
                    // value empty and no merge has happened in this entry.
                    string strXml = "<root />";
                    //意识Right
                    strTemp = objCurrent.m_strCONSCIOUS_RIGHT;
                    // Example for any item: three versions hold '', '80' and '88' in turn. The
                    // middle one gets modifier XML, because its next version differs, and red
                    // text, because its previous value was empty. The last gets '<root />' and
                    // black text, because its predecessor was not empty.
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strCONSCIOUS_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    clsDSTRichTextBoxValue objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    // Slot 6 is the first item column (120–150 on the page); the blocks below fill
                    // slots 7 to 26 in the same column order.
                    objValue[6] = objRightValue;
                    //瞳孔直径1
                    strTemp = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strPUPILDIAMETER1_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[7] = objRightValue;
                    //瞳孔直径2
                    strTemp = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strPUPILDIAMETER2_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[8] = objRightValue;
                    //对光反射1
                    strTemp = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strPUPILLIGHT1_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[9] = objRightValue;
                    //对光反射2
                    strTemp = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strPUPILLIGHT2_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[10] = objRightValue;
                    //体温
                    strTemp = objCurrent.m_strTEMPERATURE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strTEMPERATURE_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[11] = objRightValue;
                    //脉搏
                    strTemp = objCurrent.m_strPULSE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strPULSE_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[12] = objRightValue;
                    //呼吸
                    strTemp = objCurrent.m_strBREATHING_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strBREATHING_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[13] = objRightValue;
                    //血压
                    strTemp = objCurrent.m_strBLOODPRESS_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strBLOODPRESS_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    // Slot 14 is later printed split at '/' on either side of the cell's diagonal.
                    objValue[14] = objRightValue;
                    //血氧饱和度
                    strTemp = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strBLOODOXYGEN_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[15] = objRightValue;
                    //伤口疼痛
                    strTemp = objCurrent.m_strWOUNDPAIN_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strWOUNDPAIN_RIGHT != objCurrent.m_strWOUNDPAIN_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strWOUNDPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strWOUNDPAIN_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[16] = objRightValue;
                    //伤口敷料
                    strTemp = objCurrent.m_strWOUNDDRESS_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strWOUNDDRESS_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[17] = objRightValue;
                    //体位
                    strTemp = objCurrent.m_strASANA_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strASANA_RIGHT != objCurrent.m_strASANA_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strASANA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strASANA_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[18] = objRightValue;
                    //出血情况
                    strTemp = objCurrent.m_strBLEEDING_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLEEDING_RIGHT != objCurrent.m_strBLEEDING_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBLEEDING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strBLEEDING_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[19] = objRightValue;
                    //结膜
                    strTemp = objCurrent.m_strCONJUNCTIVAL_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCONJUNCTIVAL_RIGHT != objCurrent.m_strCONJUNCTIVAL_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCONJUNCTIVAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strCONJUNCTIVAL_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[20] = objRightValue;
                    //指尖血糖
                    strTemp = objCurrent.m_strBLOODSUGAR_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODSUGAR_RIGHT != objCurrent.m_strBLOODSUGAR_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODSUGAR_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strBLOODSUGAR_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[21] = objRightValue;
                    //口腔护理
                    strTemp = objCurrent.m_strDENTALCARE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strDENTALCARE_RIGHT != objCurrent.m_strDENTALCARE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strDENTALCARE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strDENTALCARE_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[22] = objRightValue;
                    //雾化护理
                    strTemp = objCurrent.m_strINHALATION_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strINHALATION_RIGHT != objCurrent.m_strINHALATION_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strINHALATION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strINHALATION_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[23] = objRightValue;
                    //滴眼
                    strTemp = objCurrent.m_strEYEDROPS_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strEYEDROPS_RIGHT != objCurrent.m_strEYEDROPS_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strEYEDROPS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strEYEDROPS_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[24] = objRightValue;
                    //滴鼻
                    strTemp = objCurrent.m_strINTRANASAL_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strINTRANASAL_RIGHT != objCurrent.m_strINTRANASAL_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strINTRANASAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strINTRANASAL_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    objValue[25] = objRightValue;
                    //自定义项目
                    strTemp = objCurrent.m_strCUSTOM_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM_RIGHT != objCurrent.m_strCUSTOM_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //上一行的CREATE_DATE与当前记录一致并且上一行为空时标记
                    if (objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strCUSTOM_RIGHT) && !blnIsOneRecord)
                    {
                        blnAudit = true;
                    }
                    objRightValue = new clsDSTRichTextBoxValue();
                    objRightValue.m_strText = strTemp;
                    objRightValue.m_strDSTXml = strXml;
                    if (blnAudit)
                    {
                        objRightValue.m_clrTextColor = Color.Red;
                        blnAudit = false;
                    }
                    // Slot 26 is the custom item, printed under strCustomName.
                    objValue[26] = objRightValue;

                    //处理记录行
                    while (iALCCount < objCaseDetail.Count)
                    {
                        // Consumes exactly one case-detail entry per kept record (see the break
                        // below); a dropped version passes over its own entry, so iALCCount pairs
                        // records and entries by record index. One row is emitted per note line.
                        // The item values and date sit on the first row only, because objValue is
                        // replaced after each add.
                        int iLengthCaseDetail = ((string[])((object[])objCaseDetail[iALCCount])[0]).Length;
                        for (int jCounter = 0; jCounter < iLengthCaseDetail; jCounter++)
                        {
                            //只是记录签名
                            sign++;
                            // sign counts rows within this entry; only the first row gets the
                            // first signer's name. An entry without signers leaves it empty.
                            if (sign == 1 && ((clsTrackRecordContent)objCurrent).objSignerArr != null && ((clsTrackRecordContent)objCurrent).objSignerArr.Length > 0)
                            {
                                //护士签名
                                strTemp = ((clsTrackRecordContent)objCurrent).objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                // The first signer's employee m_strLASTNAME_VCHR goes to slot 28
                                // of the record's first row only.
                                objValue[28] = strTemp;
                            }
                            //读取病情的中间部分
                            if (jCounter < ((string[])((object[])objCaseDetail[iALCCount])[0]).Length)
                            {
                                //记录row的文本部分和Xml部分
                                strTemp = ((string[])((object[])objCaseDetail[iALCCount])[0])[jCounter];
                                strXml = ((string[])((object[])objCaseDetail[iALCCount])[1])[jCounter];
                                clsDSTRichTextBoxValue objTemp = new clsDSTRichTextBoxValue();
                                objTemp.m_strText = strTemp;
                                objTemp.m_strDSTXml = strXml;
                                // Slot 27 gets this line's text and its XML line, which are
                                // printed together by the rich-text context.
                                objValue[27] = objTemp;
                            }
                            alCollection.Add(objValue);
                            objValue = new object[30];
                        }
                        sign = 0;
                        // Stores the printed record's date, so the next record's date and time are
                        // compared against it. Dropped versions never reach here.
                        m_dtmPreRecordDate = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate;
                        iALCCount++;
                        blnShowCaseInfo = true;
                        // The break limits the loop to one detail per record, so the while acts as
                        // a guarded if.
                        break;
                    }
                    //如果iALCCount==objCaseDetail.Count并且blnShowCaseInfo==false时设置时间为null;并且换行
                    if (!blnShowCaseInfo && iALCCount == objCaseDetail.Count)
                    {
                        //同一天时不再重复日期
                        if (((clsTrackRecordContent)objCurrent).m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            objValue[4] = null;
                        }
                        // In this branch one row is added per signer: the first carries the signer
                        // name and the later ones are empty. A record with no signers adds no row.
                        int intSignerCount = ((clsTrackRecordContent)objCurrent).objSignerArr == null ? 0 : ((clsTrackRecordContent)objCurrent).objSignerArr.Length;
                        for (int kCounter = 0; kCounter < intSignerCount; kCounter++)
                        {
                            if (((clsTrackRecordContent)objCurrent).objSignerArr != null)
                            {
                                //只是记录签名
                                sign++;
                                if (sign == 1)
                                {
                                    //护士签名
                                    strTemp = ((clsTrackRecordContent)objCurrent).objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objValue[28] = strTemp;
                                }
                            }
                            alCollection.Add(objValue);
                            objValue = new object[30];
                        }
                        m_dtmPreRecordDate = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate;
                        sign = 0;
                    }
                }
                //赋予每行
                while (objCaseDetail != null && iALCCount < objCaseDetail.Count && objCaseDetail.Count > 0)
                {
                    if (iIntexerlValue < ((string[])((object[])objCaseDetail[iALCCount])[0]).Length)
                    {
                        for (int jCounter = iIntexerlValue; jCounter < ((string[])((object[])objCaseDetail[iALCCount])[0]).Length; jCounter++)
                        {
                            object[] objOther = new object[30];
                            m_mthSetOtherDetail((object[])objCaseDetail[iALCCount], iALCCount, jCounter, null, out objOther);
                            if (jCounter == 0)
                            {
                                if (((clsTrackRecordContent)objCurrent).m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objOther[4] = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate.ToString("yyyy-MM-dd");//日期
                                }
                                objOther[5] = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate.ToString("HH:mm");//时间
                            }
                        }
                        m_dtmPreRecordDate = ((clsTrackRecordContent)objCurrent).m_dtmRecordDate;
                        iALCCount++;
                        iIntexerlValue = 0;
                    }
                }
                // Copies the collected rows into a jagged array in record order. An entry with no
                // records returns an empty array rather than null.
                object[][] objReturnValue = new object[alCollection.Count][];
                for (int iCounter = 0; iCounter < alCollection.Count; iCounter++)
                {
                    objReturnValue[iCounter] = (object[])alCollection[iCounter];
                }
                return objReturnValue;
            }
            catch (Exception ex)
            {
                // The error is shown and null is returned, which m_mthAddDataToGrid treats as an
                // entry with nothing to print.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a 30-slot row holding only slot 27: the text and XML of line
        /// intRowOfCurrentDetail of a detail laid out as [text lines, XML lines, count].
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsFacialSeccoVO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[30];
            string strValue = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strValueXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue objTemp = new clsDSTRichTextBoxValue();
            objTemp.m_strText = strValue;
            objTemp.m_strDSTXml = strValueXml;
            objOtherDetail[27] = objTemp;
        }

        /// <summary>
        /// Returns the rich-text XML of a slot, or '&lt;root /&gt;' for null, for any other type or
        /// for missing XML. The rich-text context therefore always gets XML to go with the text
        /// from m_strConvertObjectValue.
        /// </summary>
        private string m_strGetXml(object obj)
        {
            string strReturn = "";
            if (obj == null)
            {
                strReturn = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objValue = (clsDSTRichTextBoxValue)obj;
                strReturn = objValue.m_strDSTXml == null ? "<root />" : objValue.m_strDSTXml;
            }
            else
            {
                strReturn = "<root />";
            }
            return strReturn;
        }
        #endregion
        #endregion





        private class clsPrintLenth_ObsterNurseRecord_CS
        {
            public int m_intPrintLenth_Temperature;
            public int m_intPrintLenth_HeartRate;
            public int m_intPrintLenth_Breath;
            public int m_intPrintLenth_BloodPress;
            public int m_intPrintLenth_SpO2;
            public int m_intPrintLenth_In;
            public int m_intPrintLenth_Out;

            public int m_intPrintLenth_Breast;
            public int m_intPrintLenth_Lactation;
            public int m_intPrintLenth_Cornual;
            public int m_intPrintLenth_Uterotonic;
            public int m_intPrintLenth_WoundBelly;
            public int m_intPrintLenth_WoundPerineum;

            public int m_intPrintLenth_RecordContent;
            public int m_intPrintLenth_Custom;
        }


        /// <summary>
        /// Maps an enmItemDefination key to the fixed page point of a title-block item, and keys
        /// not listed fall back to (400, 400). All patient fields use y=130, which puts them on one
        /// line under the rule at y=110.
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF(500, 40);
                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(500, 65);
                    case (int)enmItemDefination.BedNo_Title:
                        return new PointF(80, 130);
                    case (int)enmItemDefination.BedNo:
                        return new PointF(130, 130);
                    case (int)enmItemDefination.Name_Title:
                        return new PointF(190, 130);
                    case (int)enmItemDefination.Name:
                        return new PointF(240, 130);
                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(340, 130);
                    case (int)enmItemDefination.Sex:
                        return new PointF(390, 130);
                    case (int)enmItemDefination.Dept_Title:
                        return new PointF(440, 130);
                    case (int)enmItemDefination.Dept:
                        return new PointF(490, 130);
                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(600, 130);
                    case (int)enmItemDefination.InPatientID:
                        return new PointF(660, 130);
                }
                return new PointF(400, 400);
            }
        }

        /// <summary>
        /// Keys for m_getCoordinatePoint, cast to int. Only the twelve title-block keys in its
        /// switch have their own point.
        /// </summary>
        private enum enmItemDefination
        {
            InPatientID_Title,
            InPatientID,
            InPatientDate_Title,
            InPatientDate,
            Name_Title,
            Name,
            Sex_Title,
            Sex,
            BedNo_Title,
            BedNo,
            Dept_Title,
            Dept,
            Page_HjalririaName,
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            Print_Date_Title,
            Print_Date,
            RecordDate,
            RecordTime,
            RecordContent,
            RecordSign1,
            RecordSign2,
        }

        /// <summary>
        /// TopY, LeftX, RightX, RowStep and RowLinesNum match the grid that m_mthPrintRectangleInfo
        /// draws: top at 150, edges at 40 and 1130, 30-pixel rows, and 20 steps down to 750.
        /// </summary>
        private enum enmRecordRectangleInfo
        {
            TopY = 150,
            LeftX = 40,
            RightX = 1130,
            RowStep = 30,
            RowLinesNum = 20,
            VOffSet = 15,
            ColumnsNum = 20,
            ColumnsMark1 = 80,
            ColumnsMark2 = 110,
            ColumnsMark3 = 140,
            ColumnsMark4 = 170,
            ColumnsMark5 = 200,
            ColumnsMark6 = 230,
            ColumnsMark7 = 280,
            ColumnsMark8 = 320,
            ColumnsMark9 = 360,
            ColumnsMark10 = 430,
            ColumnsMark11 = 470,
            ColumnsMark12 = 500,
            ColumnsMark13 = 530,
            ColumnsMark14 = 560,
            ColumnsMark15 = 590,
            ColumnsMark16 = 620,
            ColumnsMark17 = 650,
            ColumnsMark18 = 680,
            ColumnsMark19 = 710,
            ColumnsMark20 = 750,
            ColumnsMark21 = 790,
            ColumnsMark22 = 840,
            ColumnsMark23 = 1020,
        }

        /// <summary>
        /// Per-page holder that m_mthPrintTitleInfo fills from m_objPrintInfo before drawing the
        /// title block.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            #region "Variable"
            public string strPatientName;
            public string strSex;
            public string strAge;
            public string strBedNo;
            public string strAreaName;
            public string strDeptName;
            public string strInPatientID;
            public string inPatientDate;
            public string strPrintDate;

            #endregion
        }

    }
}
