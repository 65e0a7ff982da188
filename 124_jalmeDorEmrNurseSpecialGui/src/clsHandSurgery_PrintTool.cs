/*
 * Lays out and prints the hand-surgery nursing record sheet with System.Drawing.Printing: a
 * patient header, a fixed grid with column captions, up to 16 data rows per page and a page
 * number. Content comes either from clsRecordsDomain, through m_mthSetPrintInfo and then
 * m_mthInitPrintContent, or as a ready clsPrintInfo_HandSurgery passed to
 * m_mthSetPrintContent(object). On each page, m_mthAddDataToGrid turns each stored record into
 * 27-slot row arrays with m_objGetRecordsValueArr and hands the rows one at a time to
 * m_blnPrintOneRowValueCS. Cursor fields carry the resume point from one page event to the next,
 * so calls must run in this order: init tool, begin print, pages, end print, dispose.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;



using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// Implements infPrintRecord for the hand-surgery sheet. One instance holds the fonts, the
    /// loaded records and the paging cursor, and every page event reads and moves that same cursor.
    /// The pages of a job must therefore be requested in order, and m_mthEndPrint must run before
    /// the instance prints again from the first record.
    /// </summary>
    public class clsHandSurgery_PrintTool : infPrintRecord
    {
        /// <summary>
        /// Created in m_mthInitPrintContent and kept so that m_mthEndPrint can write first-print
        /// dates back through the same object. It stays null when the content came in through
        /// m_mthSetPrintContent(object), and m_mthEndPrint skips the write-back in that mode.
        /// </summary>
        private clsRecordsDomain m_objRecordsDomain;

       

        
        #region Private
        
        #region members

       
        /// <summary>
        /// Holds the patient header fields plus the record arrays and the first-print bookkeeping.
        /// It is filled by m_mthSetPrintInfo and m_mthInitPrintContent, or replaced as a whole by
        /// m_mthSetPrintContent(object). The title, row-filling and end-of-print code all
        /// dereference it, so one of the two setters must run first.
        /// </summary>
        private clsPrintInfo_HandSurgery m_objPrintInfo;
        private int intCaseRowCount;
        //当前病历各行显示内容
        string[] strCurrentCaseTextArr;
        //当期病历各行Xml内容
        string[] strCurrentCaseXmlArr;
        String[] strCurrentCaseCreateDateArr;


        /// <summary>
        /// 打印内容
        /// </summary>        
        object[][] objDataArr;
        /// <summary>
        /// 是否从数据库读取
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// 监测值内容
        /// </summary>
        private string strCustomName1 = "";
        /// <summary>
        /// 监测值内容
        /// </summary>
        private string strCustomName2 = "";
        private bool m_bSummaryRow = false;
        /// <summary>
        /// 上一条记录的记录时间
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// 可修改时间
        /// </summary>
        private string m_strCanModifyTime = "";
        /// <summary>
        /// 表示时点
        /// </summary>
        private string strTempDate = string.Empty;
        /// <summary>
        /// 引用表样各项字体
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// These fonts, the grid pen and the brush are created in m_mthInitPrintTool and disposed
        /// in m_mthDisposePrintTools. The drawing methods use them directly, so no page can be
        /// drawn before the first call or after the second.
        /// </summary>
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        private Font m_fotTinyFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Index of the objDataArr row being printed inside m_mthAddDataToGrid. It is set from
        /// m_intCurrentContentRow at the start of each record and advances by one per drawn row, in
        /// step with that field, so the two stay equal while a record prints.
        /// </summary>
        private int m_intCurrentRecord = 0;
        private int m_intNowRowInOneRecord = 0;

        /// <summary>
        /// Number of rows already drawn on the current page, from 0 to 16. It sets the vertical
        /// position of the next row. m_blnCheckPageChange starts a new page once it passes 15,
        /// which gives 16 data rows per page, filling the grid cells between y 270 and 750.
        /// </summary>
        private int m_intCurrentPagePrintRow;
        /// <summary>
        /// Row within the current record's objDataArr that prints next. It survives a page break,
        /// so the next page resumes a long record at the row that did not fit. It goes back to 0
        /// when a record finishes or printing ends.
        /// </summary>
        private int m_intCurrentContentRow;
        //主循环每处理一条记录,行号+1

        private int m_intMainCurrentPagePrintRow;
        /// <summary>
        /// Index into m_objPrintInfo.m_objTransDataArr of the record to resume from.
        /// m_mthAddDataToGrid starts its loop here on every page and advances it only after all of
        /// a record's rows are drawn, so finished records are not converted again on later pages.
        /// </summary>
        private int m_intMainCurrentContentRow;

        private int m_intPosY = 280;
        private int intTempDeltaY = 40;

        /// <summary>
        /// Page number printed at the bottom of the page. m_mthInitPrintTool and m_mthEndPrintSub
        /// set it to 1, and m_blnCheckPageChange raises it when a row overflows.
        /// </summary>
        private int intNowPage = 1;
        private bool m_blnBeginPrintNewRecord = true;
        private bool blnBeginPrintNewRecord = true;
        private int intNowRow = 1;

        /// <summary>
        /// Records converted by m_mthSetPrintContent. They are copied into
        /// m_objPrintInfo.m_objPrintDataArr, and a null or empty array there makes
        /// m_objGetPrintInfo report that there is nothing to print.
        /// </summary>
        clsHandSurgery_DataInfo[] m_objPrintDataArr;

        /// <summary>
        /// 当前处理的记录
        /// </summary>
        private clsHandSurgeryVO objCurrent;
        /// <summary>
        /// Counts the rows emitted for the current revision in m_objGetRecordsValueArr. Only the
        /// row where it reaches 1 gets the signer's name in slot 25. It is set back to 0 after each
        /// revision, so the next revision starts fresh.
        /// </summary>
        private int sign;


        /// <summary>
        /// 打印页面内容引擎
        /// </summary>
        private clsPrintRichTextContext m_objPrintContext;

        /// <summary>
        /// True until records are loaded or supplied. While it is true in database mode,
        /// m_objGetPrintInfo calls m_mthInitPrintContent. A failed load leaves it true, so the next
        /// request tries again.
        /// </summary>
        private bool m_blnWantInit = true;

        /// <summary>
        /// 打印临时保护
        /// </summary>
        private string[][] m_strValueArr;

        /// <summary>
        /// Maps enmItemDefination values to fixed page positions for the title block. It is created
        /// in m_mthInitPrintTool, and m_mthPrintTitleInfo needs it.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;

        private int m_intRowNumberForPrintData;//几行数据
        private int m_intRowNumberInValueArr;//当前行所在列
        private int m_intRowNumberInTempArr;//当前共要打印几列
        
        #endregion






        #region internal function

        public clsHandSurgery_PrintTool()
        {
            // Reads system setting 3001 for the id held in
            // clsGlobalValueTool.m_OblGlobalHjalriria. m_objGetRecordsValueArr reads the same
            // setting again on its own and parses it as an hour count.
            m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        
        /// <summary>
        /// 设置打印病人基本信息
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>

        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient,DateTime p_dtmOpenDate)
        {
            // Switching to database mode lets m_objGetPrintInfo load on demand and lets
            // m_mthEndPrint record first-print dates. Each call makes a new
            // clsPrintInfo_HandSurgery, which drops any records loaded earlier.
            m_blnIsFromDataSource = true;
            m_objPrintInfo = new clsPrintInfo_HandSurgery();
            // With no patient, every field falls back to an empty string and the HIS admission
            // date falls back to DateTime.MinValue. An empty m_strInPatentID later makes loading,
            // row filling and the first-print write-back do nothing, so only the blank form
            // prints.
            m_objPrintInfo.m_strInPatentID = p_objPatient!=null?p_objPatient.m_strINPATIENTID_CHR:"";
            m_objPrintInfo.m_strPatientName = p_objPatient != null ? p_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = p_objPatient != null ? p_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = p_objPatient != null ? p_objPatient.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_strBedName = p_objPatient != null ? p_objPatient.m_strCODE_CHR : "";
            m_objPrintInfo.m_strDeptName = p_objPatient != null ? p_objPatient.m_strDeptName : "";
            m_objPrintInfo.m_strAreaName = p_objPatient != null ? p_objPatient.m_strAreaName : "";
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_StrRegisterId = p_objPatient!=null?p_objPatient.m_strREGISTERID_CHR:"";
            m_objPrintInfo.m_strHISInPatientID = p_objPatient != null ? p_objPatient.m_strHISInPatientID : "";
            m_objPrintInfo.m_dtmHISInPatientDate = p_objPatient != null ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;
        }
        
        public void m_mthInitPrintContent()
        {
            // Loading needs the register id that m_mthSetPrintInfo stores. Without it, this call
            // only shows a message and leaves everything unloaded.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(@"调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            // The domain is typed for hand-surgery records and is kept in a field for the later
            // first-print update in m_mthEndPrint.
            m_objRecordsDomain = new clsRecordsDomain(jalmeDor.Emr.ValueObject.enmRecordsType.HandSurgery);
            // Fills the transfer records, first-print dates and first-print flags of
            // m_objPrintInfo in place through ref. These arrays are matched by index in
            // m_mthSetPrintContent, which rejects them when the first two differ in length, and
            // again in m_mthEndPrint.
            long lngRes = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0,
                ref m_objPrintInfo.m_objTransDataArr,
                ref m_objPrintInfo.m_dtmFirstPrintDateArr,
                ref m_objPrintInfo.m_blnIsFirstPrintArr);
            // A zero or negative result means nothing was loaded. Returning here leaves
            // m_blnWantInit true, so m_objGetPrintInfo retries on its next call.
            if (lngRes <= 0)
            {
                return;
            }
            // Conversion has to happen before the copy on the next line, because that copy reads
            // the field this call fills.
            m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);
            m_objPrintInfo.m_objPrintDataArr = this.m_objPrintDataArr;
            // Only reached after a successful load and conversion.
            this.m_blnWantInit = false;
        }
        
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // The check compares the runtime type's simple class name, so only an object whose
            // class has exactly that name passes.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_HandSurgery")
            {
                clsEmrPublicMethod.ShowInformationMessageBox(@"参数错误");
            }
            // Supplied content turns off database mode: m_objGetPrintInfo will not load, and
            // m_mthEndPrint will not write first-print dates. Rows then come from the object's
            // m_objPrintDataArr and m_objTransDataArr as given.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_HandSurgery)p_objPrintContent;
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            this.m_blnWantInit = false;
        }
       
        public object m_objGetPrintInfo()
        {
            // In database mode, content is loaded lazily on the first request. In supplied mode,
            // the object set by m_mthSetPrintContent is returned as it is.
            if (m_blnIsFromDataSource)
            {
                if (this.m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox(@"当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                if (this.m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            // Null means there are no converted records, so callers can treat it as nothing to
            // print.
            if (m_objPrintInfo.m_objPrintDataArr == null || m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            return this.m_objPrintInfo;
        }
                
        public void m_mthInitPrintTool(object p_objArg)
        {
            // SimSun at 20 pt bold, 10.5 pt, 12 pt and 9 pt. The 12 pt font draws most captions,
            // the title fields and the page number; 10.5 pt draws the date and time captions; 9 pt
            // draws the cell values, the date, the time and the signature.
            m_fotTitleFont = new Font("SimSun", 20.0f, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotSmallFont = new Font("SimSun", 12f);
            m_fotTinyFont = new Font("SimSun", 9f);
            m_GridPen = new Pen(Color.Black, 1.0f);
            m_slbBrush = new SolidBrush(Color.Black);

            // m_mthPrintTitleInfo depends on the page-setting object created here, so this method
            // must run before any page is drawn.
            m_objPageSetting = new clsPrintPageSettingForRecord();
            m_objPrintContext = new clsPrintRichTextContext(Color.Black, this.m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();
            // Resets the row index, the page number and the new-record flag. It does not reset
            // m_intMainCurrentContentRow or m_intCurrentContentRow; only m_mthEndPrintSub clears
            // those.
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }
        //释放打印工具
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes what m_mthInitPrintTool created. Calling it before that method runs would
            // dereference null fields.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument is cast to PrintEventArgs, so passing any other type throws
            // InvalidCastException.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Draws one full page (title, grid, captions and rows) and leaves HasMorePages to
            // m_mthAddDataToGrid.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            // Opens the preview dialog and routes its events here. Begin and end go to
            // m_mthBeginPrint and m_mthEndPrint, the frame event draws the title, grid and
            // captions, and the content event fills the rows, so a preview pass runs the same
            // cursor logic as a direct print.
            jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF frmPreview = new jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF();
            frmPreview.m_evtBeginPrint += new PrintEventHandler(frmPreview_m_evtBeginPrint);
            frmPreview.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            frmPreview.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            frmPreview.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            // ShowDialog blocks until the preview is closed.
            frmPreview.ShowDialog();
        }

        private void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            this.m_mthBeginPrint(e);
        }
        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            m_mthEndPrint(e);
        }
        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            m_mthAddDataToGrid(e);
        }
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Draws the frame parts in the same order as m_mthPrintPageSub; the rows arrive
            // separately through the content event.
            m_mthPrintTitleInfo(e);
            m_mthPrintRectangleInfo(e);
            m_mthPrintHeaderInfo(e);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Supplied content or a blank patient skips the first-print update and only resets the
            // cursor.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID=="")
            {
                m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }
            // A cancelled job marks no record as printed.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_blnIsFirstPrintArr != null)
            {
                ArrayList lstFlag = new ArrayList();
                ArrayList lstModifyDate = new ArrayList();
                int intlocation = -1;
                for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                {

                    // Collects the flag and open date of every record printed for the first time;
                    // intlocation ends at the last such index. Example: flags false, true, true
                    // give two entries and use m_dtmFirstPrintDateArr[2] as the stored date.
                    if (m_objPrintInfo.m_blnIsFirstPrintArr[i])
                    {
                        lstFlag.Add(m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                        lstModifyDate.Add(m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                        intlocation = i;
                    }
                }
                if (intlocation >= 0)
                {
                    // A single call updates all newly printed records with one first-print date,
                    // taken from the last of them.
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(
                        m_objPrintInfo.m_StrRegisterId,
                        (int[])lstFlag.ToArray(typeof(int)),
                        (DateTime[])lstModifyDate.ToArray(typeof(DateTime)),
                        m_objPrintInfo.m_dtmFirstPrintDateArr[intlocation]);
                }
            }
            // The reset runs in both paths, so the next print or preview starts again at record 0
            // on page 1.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }


        /// <summary>
        /// 设置打印病历内容
        /// </summary>
        /// <param name="p_objTransDataArr"></param>
        /// <param name="p_dtmFirstPrintDate"></param>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try
            {
                // The transfer records and their first-print dates must both be non-null and of
                // equal length. Otherwise a message is shown and m_objPrintDataArr keeps its
                // previous value.
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }
                // This array of nulls is replaced a few lines down. If the typed conversion
                // throws, this array is what stays in the field.
                m_objPrintDataArr = new clsHandSurgery_DataInfo[p_objTransDataArr.Length];


                // ArrayList.ToArray(typeof(clsHandSurgery_DataInfo)) requires every element to be
                // a clsHandSurgery_DataInfo and otherwise throws InvalidCastException, which the
                // catch below writes to the console.
                ArrayList temp = new ArrayList();
                temp.AddRange(p_objTransDataArr);
                this.m_objPrintDataArr = (clsHandSurgery_DataInfo[])temp.ToArray(typeof(clsHandSurgery_DataInfo));

            }
            catch (Exception err)
            {
                // Errors only reach the console; the caller carries on and copies whatever
                // m_objPrintDataArr holds.
                Console.WriteLine(err.Message);
            }
        }
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // ArrayList.Sort orders the elements by their IComparable implementation and throws
            // InvalidOperationException if they cannot be compared. The sorted copy replaces the
            // caller's array through ref.
            ArrayList lstRes = new ArrayList(p_objTansDataInfoArr);
            lstRes.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])lstRes.ToArray(typeof(clsTransDataInfo));
        }
        #endregion

        #region private function
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Records are loaded here only when no transfer data exists yet; m_objPrintInfo itself
            // must already be set.
            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }

        }
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            try
            {

                // Defaults to a single page; m_mthAddDataToGrid raises it when a row does not fit.
                p_objPrintPageArg.HasMorePages = false;
                m_mthPrintTitleInfo(p_objPrintPageArg);
                m_mthPrintRectangleInfo(p_objPrintPageArg);
                m_mthPrintHeaderInfo(p_objPrintPageArg);
                m_mthAddDataToGrid(p_objPrintPageArg);

            }
            catch (Exception err)
            {
                // Any exception while drawing is shown with its stack trace and ends that page
                // without being rethrown.
                clsEmrPublicMethod.ShowInformationMessageBox(err.Message + "\r\n" + err.StackTrace);
            }
        }

        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Clears the cursor fields that carry state between pages, so a later print, or a
            // print after a preview, starts from the first record on page 1.
            this.m_intCurrentRecord = 0;
            this.intNowPage = 1;
            this.blnBeginPrintNewRecord = true;
            this.m_intRowNumberForPrintData = 0;//针对打印没数据清零
           
            this.m_intCurrentContentRow = 0;
            this.m_intMainCurrentContentRow = 0;
            this.m_intCurrentPagePrintRow = 0;
            this.m_intPosY = 370;

        }
        #endregion

        #endregion

        #region private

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
        /// Per-page copy of the header strings, filled in m_mthPrintTitleInfo; only the bed, name,
        /// sex, department and inpatient id are drawn.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            public string strPatientName;
            public string strSex;
            public string strAge;
            public string strBedNo;
            public string strAreaName;
            public string strDeptName;
            public string strInPatientID;
            public string inPatientDate;
            public string strPrintDate;
        }
        private class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// Returns the fixed position of a title item. Each value sits to the right of its
            /// caption on the same line: for example, the bed caption is at (80,130) and the bed
            /// value at (130,130). Items without a case, such as Page_Num or Print_Date, fall back
            /// to (400,400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                PointF objPosition;
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName: objPosition = new PointF(500.0f, 40.0f); break;
                    case (int)enmItemDefination.Page_Name_Title: objPosition = new PointF(500.0f, 65.0f); break;

                    case (int)enmItemDefination.BedNo_Title: objPosition = new PointF(80.0f, 130.0f); break;
                    case (int)enmItemDefination.BedNo: objPosition = new PointF(130.0f, 130.0f); break;
                    case (int)enmItemDefination.Name_Title: objPosition = new PointF(190.0f, 130.0f); break;
                    case (int)enmItemDefination.Name: objPosition = new PointF(240.0f, 130.0f); break;
                    case (int)enmItemDefination.Sex_Title: objPosition = new PointF(340.0f, 130.0f); break;
                    case (int)enmItemDefination.Sex: objPosition = new PointF(390.0f, 130.0f); break;
                    case (int)enmItemDefination.Dept_Title: objPosition = new PointF(440.0f, 130.0f); break;
                    case (int)enmItemDefination.Dept: objPosition = new PointF(490.0f, 130.0f); break;
                    case (int)enmItemDefination.InPatientID_Title: objPosition = new PointF(600.0f, 130.0f); break;
                    case (int)enmItemDefination.InPatientID: objPosition = new PointF(660.0f, 130.0f); break;
                    default: objPosition = new PointF(400.0f, 400.0f); break;
                }
                return objPosition;
            }
        }
        enum enmRecordRectangleInfo
        {
            /// <summary>
            /// Grid geometry in page units. m_blnPrintOneRowValueCS takes TopY, RowStep, LeftX and
            /// VOffSet from here. The line drawing in m_mthPrintRectangleInfo uses the same values
            /// as literals (x from 40 to 1130, rows 30 apart from y 150), so a change has to be
            /// made in both places.
            /// </summary>
            TopY = 150,//top 150
            LeftX = 40,
            RightX = 1130,
            RowStep = 30,
            RowLinesNum = 20,//Row Lines Num
            VOffSet = 15,//Vertical offset
            ColumnsNum = 20,
            ColumnsMark2 = 80,
            ColumnsMark3 = 120,
            ColumnsMark4 = 170,
            ColumnsMark5 = 220,
            ColumnsMark6 = 260,
            ColumnsMark7 = 310,
            ColumnsMark8 = 350,
            ColumnsMark9 = 390,
            ColumnsMark10 = 430,
            ColumnsMark11 = 470,
            ColumnsMark12 = 510,
            ColumnsMark13 = 550,
            ColumnsMark14 = 590,
            ColumnsMark15 = 630,
            ColumnsMark16 = 670,
            ColumnsMark17 = 710,
            ColumnsMark18 = 750,
            ColumnsMark19 = 790,
            ColumnsMark20 = 830,
            ColumnsMark21 = 1020,

        }
        /// <summary>
        /// 打印项目定义
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// These values are passed as int to clsPrintPageSettingForRecord.m_getCoordinatePoint.
            /// Only the title, bed, name, sex, department and inpatient id items have their own
            /// positions there.
            /// </summary>
            InPatientID_Title = 0,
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
            RecordSign2
        }
        #region 方法
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // Centers strContent horizontally between x and x1; LineLimit keeps only lines that
            // fit the rectangle. Text longer than iLimitLenth + 1 uses fotSmall at y + 1, text of
            // exactly iLimitLenth + 1 uses fotSmall at y + yOff, and shorter text uses fotNormal
            // at y + yOff. With the row values' limit of 6 and yOff of 15, "36.8" starts 15 below
            // y0, while an 8-character value starts 1 below it.
            RectangleF rtDrawRegion = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rtDrawRegion1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat fmtString = new StringFormat();
            fmtString.Alignment = StringAlignment.Center;
            fmtString.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rtDrawRegion, fmtString);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rtDrawRegion1, fmtString);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rtDrawRegion1, fmtString);
            }
        }
        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // Single-font form: it always centers the text between x and x1, starting yOff below
            // y.
            RectangleF rtDrawRegion = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat fmtString = new StringFormat();
            fmtString.Alignment = StringAlignment.Center;
            fmtString.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rtDrawRegion, fmtString);
        }
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            // Wraps the text as DST markup with the modifying user's id and name, in black on
            // white. m_objGetRecordsValueArr uses it for a value that the next revision of the
            // same entry changed.
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }
        //打印多行打印字符串
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            // Every branch draws with m_fotSmallFont and a black brush, whatever fonts are passed;
            // the length test only picks between the rectangle at y + 1 and the one at y + yOff.
            // The header and custom-name calls pass a limit of 0 and a yOff of 0, so any caption
            // of two or more characters starts 1 below y.
            RectangleF rtDrawRegion = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rtDrawRegion1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat fmtString = new StringFormat();
            fmtString.Alignment = StringAlignment.Center;
            fmtString.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rtDrawRegion, fmtString);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rtDrawRegion1, fmtString);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rtDrawRegion1, fmtString);
            }
        }
        /// <summary>
        /// 打印护理记录单表头信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            // The date and time captions sit on either side of the diagonal drawn across the x 40
            // to 120 corner: the date in the upper-left triangle at (50,170) and the time in the
            // lower-right at (80,240).
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170f);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240f);
            // Each caption is placed in the same x range as its column, between vertical rules
            // drawn by m_mthPrintRectangleInfo (for example 120 to 160 for the consciousness
            // column). Embedded line breaks stack short pieces so they fit the 40 to 50 unit
            // columns.
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)120, 190, (float)160, 190, (float)0, (float)0, "意\n识", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)160, 157, (float)210, 157, (float)0, (float)0, "T\n\n\n℃", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)210, 147, (float)260, 147, (float)0, (float)0, "P/\nHR\n\n次/\n分", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)260, 157, (float)300, 157, (float)0, (float)0, "R\n\n次\n/\n分", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)300, 157, (float)350, 157, (float)0, (float)0, "BP\n\n\nmmHg", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)350, 157, (float)390, 157, (float)0, (float)0, "血\n氧\n饱\n和\n度\n%", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)390, 185, (float)430, 185, (float)0, (float)0, "伤口疼痛", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)430, 185, (float)470, 185, (float)0, (float)0, "伤口\n敷料", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)470, 185, (float)510, 185, (float)0, (float)0, "患肢\n颜色", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)510, 185, (float)550, 185, (float)0, (float)0, "患肢感觉", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)550, 185, (float)590, 185, (float)0, (float)0, "患肢肿胀", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)590, 185, (float)630, 185, (float)0, (float)0, "指压反应S", e.Graphics);
            // This caption spans x 630 to 710 above the short rule at y 180. The two sub-captions
            // below it fill 630 to 670 and 670 to 710, where the vertical rule at x 670 starts at
            // 180.
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)630, 157, (float)710, 157, (float)0, (float)0, "石膏固定", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)630, 205, (float)670, 205, (float)0, (float)0, "松紧", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)670, 205, (float)710, 205, (float)0, (float)0, "在位", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)710, 195, (float)750, 195, (float)0, (float)0, "体位", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)750, 185, (float)790, 185, (float)0, (float)0, "切口放血", e.Graphics);
            // The 790 to 870 range gets no caption here; m_blnPrintOneRowValueCS draws the custom
            // column names there instead.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)870, 205, (float)1060, 205, (float)0, (float)0, "特殊情况记录", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, (float)1060, 190, (float)1130, 190, (float)0, (float)0, "护士\n签名", e.Graphics);
        }

        /// <summary>
        /// 打印坐标方格线
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            // Draws the horizontal rules at y = 150 + 30r for r from 0 to 20, handling the header
            // band separately so that merged header cells stay open.
            for (int r = 0; r <= (int)enmRecordRectangleInfo.RowLinesNum; r++)
            {
                // Rows 1, 2 and 3 get no full-width rule. Row 1 draws only the corner diagonal and
                // short rules, and row 2 bumps r so the loop's own increment skips row 3. Full
                // rules therefore appear at y 150 and from 270 to 750, leaving a 120-unit header
                // band.
                if (r != 1 && r != 2)//防止左右合并
                {
                    e.Graphics.DrawLine(m_GridPen, 40, 150 + 30 * r, 1130, 150 + 30 * r);
                }
                else if (r == 1) //防止左右合并
                {
                    // Draws a diagonal from (120,150) to (40,270) that splits the date/time
                    // corner, plus short rules at y 180 across x 160 to 350 and x 630 to 710.
                    e.Graphics.DrawLine(m_GridPen, 120, 150, 40, 150 + 30 * (3 + r));
                    e.Graphics.DrawLine(m_GridPen, 160, 150 + 30 * r, 350, 150 + 30 * r);
                    e.Graphics.DrawLine(m_GridPen, 630, 150 + 30 * r, 710, 150 + 30 * r);
                }
                else if (r == 2)//防止左右合并
                {
                    r = r + 1;
                }
            }
            // Vertical rules run 600 units, from y 150 down to 750, the bottom full rule. Each x
            // matches a column edge used for the captions and row values.
            int height = 600;
            e.Graphics.DrawLine(m_GridPen, 40, 150, 40, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 120, 150, 120, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 160, 150, 160, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 210, 150, 210, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 260, 150, 260, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 300, 150, 300, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 350, 150, 350, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 390, 150, 390, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 430, 150, 430, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 470, 150, 470, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 510, 150, 510, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 550, 150, 550, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 590, 150, 590, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 630, 150, 630, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 670, 180, 670, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 710, 150, 710, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 750, 150, 750, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 790, 150, 790, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 830, 150, 830, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 870, 150, 870, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 1060, 150, 1060, 150 + height);
            e.Graphics.DrawLine(m_GridPen, 1130, 150, 1130, 150 + height);
            //新的斜线
            for (int i = 4; i < 20; i++)
            {
                // Draws one diagonal per data row in the blood-pressure column, from its top-right
                // corner (350, 150 + 30i) to its bottom-left corner (300, 150 + 30(i+1)). i from 4
                // to 19 covers the 16 data rows, and the row code puts the first pressure value
                // above this line and the second below it.
                e.Graphics.DrawLine(m_GridPen, 350, 150 + 30 * i, 300, 150 + 30 * (i + 1));
            }
        }
        /// <summary>
        /// 打印记录单表头基本信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Copies the header strings out of m_objPrintInfo on each page; the inpatient id shown
            // is the HIS id, not m_strInPatentID.
            clsEveryRecordPageInfo objPageInfo = new clsEveryRecordPageInfo();
            objPageInfo.strAge = m_objPrintInfo.m_strAge;
            objPageInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            objPageInfo.strBedNo = m_objPrintInfo.m_strBedName;
            objPageInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            objPageInfo.strSex = m_objPrintInfo.m_strSex;
            objPageInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            objPageInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            objPageInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            objPageInfo.strPrintDate = (m_objPrintInfo.m_strInPatentID != "") ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";

            // The title sits at the Page_Name_Title point (500,65), followed by a 3-unit-wide rule
            // at y 110 and a line of caption/value pairs at y 130. Each caption carries
            // underscores that form a line for its value, which is drawn at the next point.
            e.Graphics.DrawString("护 理 记 录 单（手外科）", new Font("黑体", 18f), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            e.Graphics.DrawLine(new Pen(Color.Black, 3), 80, 110, 1080, 110);
            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(objPageInfo.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));
            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(objPageInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));
            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(objPageInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));
            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(objPageInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));
            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(objPageInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
        }
        #region 记录单用
        /// <summary>
        /// 打印记录内容及页码
        /// </summary>
        /// <param name="e"></param>
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            // Draws the page number, then prints rows from the saved resume point until the page
            // is full or all records are done. Every record from m_intMainCurrentContentRow on is
            // converted again by m_objGetRecordsValueArr on each page that reaches it, so the
            // record that broke a page is rebuilt on the next page and resumes at
            // m_intCurrentContentRow.
            intNowRow = 1;
            int intPageNumY = 760;
            // The page number goes at (940,770), below the grid bottom at 750.
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940f, (float)(intPageNumY + 10));
            // Blank patient: the page keeps its title, grid, captions and page number but gets no
            // rows.
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            m_intCurrentRecord = 0;
            for (int intRecordIndex = m_intMainCurrentContentRow; intRecordIndex < m_objPrintInfo.m_objTransDataArr.Length; intRecordIndex++)
            {
                clsHandSurgery_DataInfo objHandSurgeryData = new clsHandSurgery_DataInfo();
                objHandSurgeryData = (clsHandSurgery_DataInfo)m_objPrintInfo.m_objTransDataArr[intRecordIndex];
                // m_dtmPreRecordDate is the record time of the last revision emitted. It is saved
                // before conversion changes it, so a page break can restore it and the
                // reconversion on the next page fills the date and time cells the same way.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                // objDataArr holds this record's rows, 27 slots each, and is what
                // m_blnPrintOneRowValueCS reads. Null means conversion failed or the record had no
                // arrays; the record is then skipped, while the main index still advances.
                objDataArr = m_objGetRecordsValueArr(objHandSurgeryData);
                if (objDataArr != null)
                {
                    // Starts at the saved row, which is 0 unless the previous page cut this
                    // record.
                    m_intCurrentRecord = m_intCurrentContentRow;
                    while (m_intCurrentRecord < objDataArr.Length)
                    {
                        enmReturnValue enmRes = m_blnPrintOneValueCS(e, m_intPosY);
                        if ((int)enmRes == -1)
                        {
                            e.HasMorePages = false;
                        }
                        // The row did not fit: the main index and row index stay as they are, the
                        // previous-record time is restored, and another page is requested.
                        // Example: a record with 20 rows that starts at the top of a page prints
                        // rows 0 to 15; the 17th call breaks, and the next page resumes at row 16.
                        if (enmRes == enmReturnValue.IsNeedNewPage)
                        {
                            m_intRowNumberForPrintData = m_intCurrentRecord;
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            m_intPosY = 280;
                            e.HasMorePages = true;
                            return;
                        }
                        // A drawn row clears HasMorePages. It stays false after the last record,
                        // which ends the job.
                        if (enmRes == enmReturnValue.Yes)
                        {
                            e.HasMorePages = false;
                            blnBeginPrintNewRecord = true;
                        }
                        m_intCurrentRecord++;
                    }
                    // The next record starts at its first row.
                    m_intCurrentContentRow = 0;
                }
                // Advances even when objDataArr was null, so a record that fails conversion is
                // passed over on this page and on later pages.
                m_intMainCurrentContentRow++;
            }
        }
        /// <summary>
        /// 打印记录单一行
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_intBottomY"></param>
        /// <returns></returns>
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            // Delegates to m_blnPrintOneRowValueCS and clears the two column counters after every
            // outcome except a page break.
            enmReturnValue intReturnValue = m_blnPrintOneRowValueCS(e);
            if (intReturnValue != enmReturnValue.IsNeedNewPage)
            {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }
            return intReturnValue;
        }
        /// <summary>
        /// 转换数据时使用
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string m_strConvertObjectValue(object obj)
        {
            // Turns a row slot into display text. Null becomes an empty string; a
            // clsDSTRichTextBoxValue gives its m_strText, or an empty string when that is null;
            // anything else uses ToString, so the date string in slot 4 passes through unchanged.
            // The type test compares the simple class name.
            string strResult = "";
            if (obj == null)
            {
                strResult = "";
            }
            else
            {
                if (obj.GetType().Name == "clsDSTRichTextBoxValue")
                {
                    clsDSTRichTextBoxValue Tempobj = (clsDSTRichTextBoxValue)obj;
                    if (Tempobj.m_blnUnderDST)
                    {
                        m_bSummaryRow = true;
                    }
                    strResult = ((clsDSTRichTextBoxValue)obj).m_strText != null ? ((clsDSTRichTextBoxValue)obj).m_strText : "";
                }
                else
                {
                    strResult = obj.ToString();
                }
            }
            return strResult;
        }
        /// <summary>
        /// 检查页面是否能打印下新的一行
        /// </summary>
        /// <returns></returns>
        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            // With more than 15 rows already on the page, this resets the counter, advances the
            // page number and reports a break. The caller must stop and wait for the next page
            // event, because the counter is already 0 for that page.
            if (m_intCurrentPagePrintRow > 15)
            {
                m_intCurrentPagePrintRow = 0;
                intNowPage++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 打印一行内容,1：调用成功 2：需要换页
        /// </summary>           
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            // Draws one row, objDataArr[m_intCurrentContentRow], across the grid. The page check
            // comes first, so no part of a row is drawn on a page it does not fit. Each column
            // then reads its fixed slot, skips blank values and draws within that column's x
            // range.
            string drawString;


            if (m_blnCheckPageChange(e))
            {
                return enmReturnValue.IsNeedNewPage;
            }

            // The two custom column names are redrawn on every row at the same spot, between x 790
            // and 870 just below the top of the header, with CR-LF removed. They show whatever the
            // latest converted record set.
            strCustomName1 = strCustomName1.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 790f, 190f, 830f, 790f, 0f, 0f, strCustomName1, e.Graphics);
            strCustomName2 = strCustomName2.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 830f, 190f, 870f, 830f, 0f, 0f, strCustomName2, e.Graphics);
            #region 参数定义
            int iLeftX = (int)enmRecordRectangleInfo.LeftX;
            int iRightX = 0;

            int y0 = 0;
            int y1 = 0;
            //行距离为30
            y0 = (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (m_intCurrentPagePrintRow + 3) + (int)enmRecordRectangleInfo.RowStep - 7;
            // Row n's band starts 7 above its cell: y0 = 150 + 30(n+4) - 7 and y1 = y0 + 30. Row 0
            // gives y0 = 263 for the cell from 270 to 300; row 15 gives y0 = 713 for the cell from
            // 720 to 750.
            y1 = (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (m_intCurrentPagePrintRow + 4) + (int)enmRecordRectangleInfo.RowStep - 7;

            int iChangeNum = 1;
            int iYOff = (int)enmRecordRectangleInfo.VOffSet;
            int j = 4;
            #endregion

            #region 编辑每一个控件上的值...
            #region 时间部分
           
            j = 4; /* 时间点 */

            // Slot 4 is the date text, filled only when the day differs from the previous record.
            // It is drawn at x 46, 10 below y0, and remembered so it can be repeated at the top of
            // a page.
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {

                e.Graphics.DrawString(drawString, m_fotTinyFont, Brushes.Black,
                    (float)(iLeftX + 6), (float)(y0 + 10));
                // strTempDate keeps the last date drawn, across rows and pages.
                strTempDate = drawString;
            }
            //处理同一患者在一天内有两个或一处病历以上的时点
            if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && drawString.Trim().Length == 0)
            {
                // The first row on a page that has no date of its own repeats the last drawn date,
                // so a continued page shows which day its first row belongs to.
                e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black,
                (float)(iLeftX + 6), (float)(y0 + 10));
            }
            j = 5; /* 时间 */
            // Slot 5 is the HH:mm time, drawn at x 60, 25 below y0, which puts it under the date.
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                e.Graphics.DrawString(drawString, m_fotTinyFont, Brushes.Black,
          (float)(iLeftX + 20), (float)(y0 + 25));
            }

            #endregion
            #region 意识
            // The measurement columns from here to the second custom item share one pattern. Slot
            // j is drawn centered between iLeftX and iRightX in the 9 pt font: values of up to 7
            // characters start 15 below y0, and longer values start 1 below y0, so they use the
            // upper part of the cell.
            iLeftX = 120;
            iRightX = 160;
            iChangeNum = 10;
            j = 6; /* 意识 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion

            #region 体温
            iLeftX = 160;
            iRightX = 210;
            iChangeNum = 10;
            j = 7; /* 体温 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion

            #region 脉搏/心率
            iLeftX = 210;
            iRightX = 260;
            iChangeNum = 10;
            j = 8; /* 脉搏/心率 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion

            #region 呼吸
            iLeftX = 260;
            iRightX = 300;
            iChangeNum = 10;
            j = 9; /* 呼吸 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion

            #region 血压
            iLeftX = 300;
            iRightX = 350;
            // Blood pressure is split on '/' and drawn to match the cell's diagonal. For "120/80",
            // the first part is centered in x 285 to 350 about 9 below y0, and the second in x 307
            // to 350 about 23 below y0, giving upper left and lower right. Parts after the second
            // are not drawn, and a value without '/' is centered in x 295 to 350.
            j = 10; /* 血压值 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString != "")
            {
                string[] strS = drawString.Split('/');
                if (strS.Length > 1)
                {
                    //收缩压在左上
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, (float)(iLeftX - 15), (float)(y0 + 4), (float)iRightX, (float)(y1 + 4), (float)(iChangeNum - 5), (float)(iYOff - 10), strS[0], e);
                    //舒张压在右下
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, (float)(iLeftX + 7), (float)(y0 + 4), (float)iRightX, (float)(y1 + 4), (float)(iChangeNum + 5), (float)(iYOff + 4), strS[1], e);
                }
                else
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)(iLeftX - 5), (float)(y0 + 4), (float)iRightX, (float)(y1 + 4), (float)(iChangeNum - 5), (float)(iYOff - 10), strS[0], e);
                }
            }
            #endregion

            #region SpO2
            iLeftX = 350;
            iRightX = 390;
            iChangeNum = 10;
            j = 11; /* 血氧饱和度 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion
            #region 伤口疼痛
            iLeftX = 390;
            iRightX = 430;
            iChangeNum = 10;
            j = 12; /* 伤口疼痛 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion
            #region 伤口敷料
            iLeftX = 430;
            iRightX = 470;
            iChangeNum = 10;
            j = 13; /* 伤口敷料 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion
            #region 患肢颜色
            iLeftX = 470;
            iRightX = 510;
            j = 14; /* 患肢颜色 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion
            #region 患肢感觉
            iLeftX = 510;
            iRightX = 550;
            j = 15; /* 患肢感觉 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion
            #region 患肢肿胀
            iLeftX = 550;
            iRightX = 590;
            j = 16; /* 患肢肿胀 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion
            #region 指压反应
            iLeftX = 590;
            iRightX = 630;
            j = 17; /* 指压反应 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion
            #region 石膏1
            iLeftX = 630;
            iRightX = 670;
            j = 18; /* 石膏松紧 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion
            #region 石膏2
            iLeftX = 670;
            iRightX = 710;
            j = 19; /* 石膏在位 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion
            #region 体位
            iLeftX = 710;
            iRightX = 750;
            j = 20; /* 体位 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion
            #region 切口放血
            iLeftX = 750;
            iRightX = 790;
            j = 21; /* 切口放血 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion

            #region 自定义项1
            iLeftX = 790;
            iRightX = 830;
            j = 22; /* 自定义项1 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }
            #endregion

            #region 自定义项2
            iLeftX = 830;
            iRightX = 870;
            j = 23; /* 自定义项2 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, (float)iLeftX, (float)y0, (float)iRightX, (float)y1, (float)iChangeNum, (float)iYOff, drawString, e);
            }

            #endregion


            #region 小结计算CS&AS...
            m_bSummaryRow = false;

            #endregion

            #region 特殊情况记录
            // Slot 24 holds one slice of the special-situation text with its markup;
            // m_objGetRecordsValueArr splits the text with ctlRichTextBox.m_mthSplitXmlByBytes and
            // 24. The text and markup go into a fresh clsPrintRichTextContext and print from x
            // 870, 15 below y0; 190 matches the column width from 870 to 1060.
            iLeftX = 870;
            iRightX = 1060;
            j = 24;  /* 特殊情况记录 */
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            // m_strGetXml returns "<root />" when the slot has no markup, so the context always
            // receives both text and markup.
            string strSpecXml = this.m_strGetXml(objDataArr[m_intCurrentContentRow][j]);
            clsPrintRichTextContext objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            objPrintContext.m_mthSetContextWithAllCorrect(drawString, strSpecXml);
            if (drawString.Trim().Length != 0)
            {
                objPrintContext.m_mthPrintLine(190, iLeftX, y0 + iYOff, e.Graphics);
            }

            #endregion
            #region 护士签名

            iLeftX = 1060;
            iRightX = 1170;
            j = 25;  /* 护士签名 */
            // Slot 25 is the signer name, present only on a revision's first row.
            drawString = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (drawString.Trim().Length != 0)
            {
                // Names over 5 characters are split: the first 5 go 5 below y0 and the rest 25
                // below, on two lines within the row. Shorter names sit 15 below y0.
                if (drawString.Length > 5)
                {
                    e.Graphics.DrawString(drawString.Substring(0, 5), m_fotTinyFont, m_slbBrush, (float)iLeftX, (float)(y0 + 5));
                    e.Graphics.DrawString(drawString.Substring(5), m_fotTinyFont, m_slbBrush, (float)iLeftX, (float)(y0 + 25));
                }
                else
                {
                    e.Graphics.DrawString(drawString, m_fotTinyFont, m_slbBrush, (float)iLeftX, (float)(y0 + iYOff));
                }
            }

            #endregion
            #endregion

            // Both counters advance only after the whole row is drawn. m_intCurrentContentRow is
            // the resume point kept across pages and is reset when a record finishes and in
            // m_mthEndPrintSub.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;
            return enmReturnValue.Yes;
        }

          #endregion
        /// <summary>
        /// 将一组记录信息转换为object数组,仅取需要打印的部分内容
        /// </summary>
        /// <param name="p_objTransDataInfo"></param>
        /// <returns></returns>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            #region Fields
            // Flattens one clsHandSurgery_DataInfo into printable rows of 27 slots: 0 record time,
            // 1 record type, 2 open date, 3 modify date, 4 date text, 5 time text, 6 to 23
            // measurements as clsDSTRichTextBoxValue, 24 a slice of special-situation text, 25
            // signer name, 26 creator id. Each revision yields one row per slice, and the first
            // row carries its measurements. It reads and moves m_dtmPreRecordDate and sets
            // objCurrent, strCustomName1/2 and sign as it goes.
            object[] arrHandSurgeryItem;

            ArrayList lstResult = new ArrayList();
            ArrayList lstSpec = new ArrayList();

            int intSpecRecordCount = 0;
            bool blnSameTime = false;
            bool blnBegin = false;
            string strData;
            string strXml = "";

            clsHandSurgery_DataInfo tempHandSurgeryData;

            #endregion
            try
            {
                tempHandSurgeryData = new clsHandSurgery_DataInfo();
                tempHandSurgeryData = (clsHandSurgery_DataInfo)p_objTransDataInfo;
                #region 数据转换
                #region 判断影响该处理的值
                // Null is returned only when both arrays are null. A record with details but no
                // revisions yields an empty row array, which prints nothing.
                if (tempHandSurgeryData.m_objRecordArr == null & tempHandSurgeryData.m_objDetailArr == null)
                {
                    return null;
                }
                #endregion
                #region 处理特殊部分
                // Prepares one lstSpec entry per revision, in revision order: the special text and
                // its markup split into parallel slices by ctlRichTextBox.m_mthSplitXmlByBytes
                // with 24, plus the slice count. Index k of lstSpec therefore belongs to revision
                // k, and the start counter below relies on that.
                if (tempHandSurgeryData.m_objRecordArr != null)
                {
                    string[] strDataValue = null;
                    string[] strXMLValue = null;
                    for (int intCurrentIndex = 0; intCurrentIndex < tempHandSurgeryData.m_objRecordArr.Length; intCurrentIndex++)
                    {
                        clsHandSurgeryVO objRecord = tempHandSurgeryData.m_objRecordArr[intCurrentIndex];
                        object[] arrItemValue = new object[3];
                        strData = objRecord.m_strSPECIAL_VCHR;
                        strXml = objRecord.m_strSPECIAL_XML;
                        // The custom column captions come from the revisions. Every revision with
                        // a non-empty first custom name overwrites both captions, so the last such
                        // revision wins.
                        if (objRecord.m_strCUSTOM1_NAME != "")
                        {
                            strCustomName1 = objRecord.m_strCUSTOM1_NAME;
                            strCustomName2 = objRecord.m_strCUSTOM2_NAME;
                        }
                       
                        //处理特殊情况记录
                        ctlRichTextBox.m_mthSplitXmlByBytes(strData, strXml, 24, out strDataValue, out strXMLValue);
                        arrItemValue[0] = (object)strDataValue;
                        arrItemValue[1] = (object)strXMLValue;
                        arrItemValue[2] = (object)strDataValue.Length;
                        lstSpec.Add(arrItemValue);
                    }
                }
                #endregion
                #region 记录条数
                if (tempHandSurgeryData.m_objRecordArr != null)
                {
                    intSpecRecordCount = tempHandSurgeryData.m_objRecordArr.Length;
                }
                // start is the next lstSpec entry to use. It moves forward once per revision,
                // whether that revision is skipped or printed, which keeps it aligned with
                // tempRecordCount.
                int start = 0;
                int intStartRow = 0;
                int intCanModifyHours = 0;
                try
                {
                    // Setting 3001 is read as a whole number of hours; if it cannot be parsed, 6
                    // is used.
                    intCanModifyHours = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intCanModifyHours = 6;
                }

                #endregion
                #region 处理没有特殊情况记录以外部分
                // Walks the revisions in array order, comparing each with its neighbours;
                // revisions of one entry are recognised by equal create and open dates.
                for (int tempRecordCount = 0; tempRecordCount < intSpecRecordCount; tempRecordCount++)
                {
                    blnBegin = false;
                    // 27 slots per row, indexed as listed for this method; slots left unset stay
                    // null and print blank.
                    arrHandSurgeryItem = new object[27];
                    objCurrent = tempHandSurgeryData.m_objRecordArr[tempRecordCount];
                    // For the last revision, objNext is a new, empty clsHandSurgeryVO rather than
                    // null, so the comparisons below run against its default values.
                    clsHandSurgeryVO objNext = new clsHandSurgeryVO();
                    if (tempRecordCount < intSpecRecordCount - 1)
                    {
                        objNext = tempHandSurgeryData.m_objRecordArr[tempRecordCount + 1];
                    }
                    // objPrev stays null for the first revision, so nothing on that revision is
                    // marked red.
                    clsHandSurgeryVO objPrev = null;
                    if (tempRecordCount > 0)
                    {
                        objPrev = tempHandSurgeryData.m_objRecordArr[tempRecordCount - 1];
                    }
                    //创建人在可修改时间内再次修改的记录只打印修改后的内容
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        // A revision is dropped when the next one belongs to the same entry, was
                        // modified by this revision's creator, and came less than
                        // intCanModifyHours later, counted in whole hours. Example with 6: modify
                        // times 08:00 and 10:30 differ by 2.5 hours, truncated to 2, so only the
                        // later revision prints. Dropping a revision also consumes its lstSpec
                        // entry through start.
                        TimeSpan tsModify = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)tsModify.TotalHours < intCanModifyHours)
                        {
                            // Once set, blnSameTime stays true for the rest of this call, and
                            // while it is true no value is marked red.
                            blnSameTime = true;
                            start = start + 1;
                            continue;
                        }
                    }
                    // Revisions without a create date get no time, date, type or creator slots,
                    // but they still get measurement and special-text rows.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        arrHandSurgeryItem[0] = objCurrent.m_dtmRecordDate;
                        arrHandSurgeryItem[1] = (int)enmRecordsType.HandSurgery;
                        arrHandSurgeryItem[2] = objCurrent.m_dtmOpenDate;
                        arrHandSurgeryItem[3] = objCurrent.m_dtmModifyDate;
                        arrHandSurgeryItem[26] = objCurrent.m_strCreateUserID;    //新加上签名

                        // The date text goes in only when the calendar day differs from the
                        // previous emitted revision; the time text goes in when the full timestamp
                        // differs. Example: a previous revision at 09:00 and this one at 14:00 on
                        // the same day give an empty slot 4 and "14:00" in slot 5.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            arrHandSurgeryItem[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            arrHandSurgeryItem[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }

                    //同一记录的下一次修改
                    bool blnSameAsNext = objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate;
                    //同一记录的上一次修改
                    bool blnSameAsPrev = objPrev != null && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate;

                    #region 处理每一个数据....
                    #region 意识状态
                    // Each measurement below follows the same steps. The text comes from this
                    // revision. If the next revision of the same entry holds a different value,
                    // the markup records this revision's modifier via m_strGetDSTTextXML;
                    // otherwise it is "<root />". If the previous revision of the same entry had
                    // this value empty and no revision has been dropped yet in this call, the
                    // value is colored red.
                    blnBegin = false;
                    // Slot 6 feeds the column at x 120 to 160.
                    strData = objCurrent.m_strCONSCIOUS_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //标红
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strCONSCIOUS_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                    
                        clsDSTRichTextBoxValue FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[6] = FirstValue;
                    #endregion
                    #region 体温1
                    blnBegin = false;
                    // Slot 7 feeds the column at x 160 to 210.
                    strData = objCurrent.m_strTEMPERATURE_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strTEMPERATURE_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                   
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[7] = FirstValue;
                    #endregion
                    #region 心率
                    blnBegin = false;
                    // Slot 8 feeds the column at x 210 to 260.
                    strData = objCurrent.m_strPULSE_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strPULSE_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                   
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[8] = FirstValue;
                    #endregion
                    #region 呼吸
                    blnBegin = false;
                    // Slot 9 feeds the column at x 260 to 300.
                    strData = objCurrent.m_strBREATHING_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strBREATHING_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                   
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[9] = FirstValue;
                    #endregion
                    #region 血压
                    blnBegin = false;
                    // Slot 10 feeds the split blood-pressure cell at x 300 to 350, where the text
                    // is cut on '/'.
                    strData = objCurrent.m_strBLOODPRESS_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strBLOODPRESS_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                   
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[10] = FirstValue;
                    #endregion
                    #region SpO2
                    blnBegin = false;
                    // Slot 11 feeds the column at x 350 to 390.
                    strData = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strBLOODOXYGEN_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                    
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[11] = FirstValue;
                    #endregion
                    #region 伤口疼痛
                    blnBegin = false;
                    // Slot 12 feeds the column at x 390 to 430.
                    strData = objCurrent.m_strWOUNDPAIN_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strWOUNDPAIN_RIGHT != objCurrent.m_strWOUNDPAIN_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strWOUNDPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strWOUNDPAIN_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                    
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[12] = FirstValue;
                    #endregion
                    #region 伤口敷料
                    blnBegin = false;
                    // Slot 13 feeds the column at x 430 to 470.
                    strData = objCurrent.m_strWOUNDDRESS_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strWOUNDDRESS_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                    
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[13] = FirstValue;
                    #endregion
                    #region 患肢颜色
                    blnBegin = false;
                    // Slot 14 feeds the column at x 470 to 510.
                    strData = objCurrent.m_strLIMBCOLOR_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strLIMBCOLOR_RIGHT != objCurrent.m_strLIMBCOLOR_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strLIMBCOLOR_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strLIMBCOLOR_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                   
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[14] = FirstValue;
                    #endregion
                    #region 患肢感觉
                    blnBegin = false;
                    // Slot 15 feeds the column at x 510 to 550.
                    strData = objCurrent.m_strLIMBFEEL_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strLIMBFEEL_RIGHT != objCurrent.m_strLIMBFEEL_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strLIMBFEEL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strLIMBFEEL_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                    
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[15] = FirstValue;
                    #endregion

                    #region 患肢肿胀
                    blnBegin = false;
                    // Slot 16 feeds the column at x 550 to 590.
                    strData = objCurrent.m_strLIMBSWELL_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strLIMBSWELL_RIGHT != objCurrent.m_strLIMBSWELL_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strLIMBSWELL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strLIMBSWELL_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                    
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[16] = FirstValue;
                    #endregion
                    #region 指压反应
                    blnBegin = false;
                    // Slot 17 feeds the column at x 590 to 630.
                    strData = objCurrent.m_strPRESSURE_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strPRESSURE_RIGHT != objCurrent.m_strPRESSURE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPRESSURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strPRESSURE_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                   
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[17] = FirstValue;
                    #endregion
                    #region 石膏1
                    blnBegin = false;
                    // Slot 18 feeds the left plaster sub-column at x 630 to 670.
                    strData = objCurrent.m_strPLASTERCAST1_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strPLASTERCAST1_RIGHT != objCurrent.m_strPLASTERCAST1_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPLASTERCAST1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strPLASTERCAST1_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                    
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[18] = FirstValue;
                    #endregion

                    #region 石膏2
                    blnBegin = false;
                    // Slot 19 feeds the right plaster sub-column at x 670 to 710.
                    strData = objCurrent.m_strPLASTERCAST2_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strPLASTERCAST2_RIGHT != objCurrent.m_strPLASTERCAST2_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPLASTERCAST2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strPLASTERCAST2_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                   
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[19] = FirstValue;
                    #endregion
                    #region 患肢位置

                    blnBegin = false;
                    // Slot 20 feeds the column at x 710 to 750.
                    strData = objCurrent.m_strASANA_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strASANA_RIGHT != objCurrent.m_strASANA_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strASANA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strASANA_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                  
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[20] = FirstValue;
                    #endregion
                    #region 切口放血
                    blnBegin = false;
                    // Slot 21 feeds the column at x 750 to 790.
                    strData = objCurrent.m_strINCISION_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strINCISION_RIGHT != objCurrent.m_strINCISION_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strINCISION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strINCISION_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                    
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[21] = FirstValue;
                    #endregion
                    #region 自定义项1
                    blnBegin = false;
                    // Slot 22 feeds the first custom column at x 790 to 830, whose caption is
                    // strCustomName1.
                    strData = objCurrent.m_strCUSTOM1_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strCUSTOM1_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                    
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[22] = FirstValue;
                    #endregion
                    #region 自定义项2
                    blnBegin = false;
                    // Slot 23 feeds the second custom column at x 830 to 870, whose caption is
                    // strCustomName2.
                    strData = objCurrent.m_strCUSTOM2_RIGHT;
                    strXml = @"<root />";
                    if (blnSameAsNext && objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (blnSameAsPrev && string.IsNullOrEmpty(objPrev.m_strCUSTOM2_RIGHT) && !blnSameTime)
                    {
                        blnBegin = true;
                    }
                    
                        FirstValue = new clsDSTRichTextBoxValue();
                        FirstValue.m_strText = strData;
                        FirstValue.m_strDSTXml = strXml;
                        if (blnBegin)
                        {
                            FirstValue.m_clrTextColor = Color.Red;
                            blnBegin = false;
                        }
                        arrHandSurgeryItem[23] = FirstValue;
                    #endregion
                    #endregion
                    
                    #region 特殊情况
                    // Emits this revision's rows from lstSpec[start]: one row per special-text
                    // slice, with the measurements, date, time and signer only on the first,
                    // because a fresh 27-slot array follows each added row. The loop body ends in
                    // break, so it handles at most one entry per revision, and setting blnBegin to
                    // true records that it did. An entry with zero slices makes this revision emit
                    // no rows.
                    while (start < lstSpec.Count)
                    {
                        int intStartRecord = ((string[])((object[])lstSpec[start])[0]).Length;
                        for (int j = 0; j < intStartRecord; j++)
                        {
                            sign = sign + 1;
                            // The signer name goes only on the slice where sign first reaches 1,
                            // and only when the revision has signers; otherwise slot 25 stays
                            // empty.
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                strData = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                arrHandSurgeryItem[25] = (object)strData;
                            }
                            if (j < ((string[])((object[])lstSpec[start])[0]).Length)
                            {
                                strData = ((string[])((object[])lstSpec[start])[0])[j];
                                strXml = ((string[])((object[])lstSpec[start])[1])[j];
                                FirstValue = new clsDSTRichTextBoxValue();
                                FirstValue.m_strText = strData;
                                FirstValue.m_strDSTXml = strXml;
                                arrHandSurgeryItem[24] = FirstValue;
                            }
                            // The filled array is added before a fresh one replaces it, so each
                            // list entry is a separate row.
                            lstResult.Add(arrHandSurgeryItem);
                            arrHandSurgeryItem = new object[27];
                        }
                        sign = 0;
                        // Later revisions compare against this revision's time when filling their
                        // date and time cells.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        start = start + 1;
                        blnBegin = true;
                        break;
                    }
                    #endregion
                    // Taken only when no lstSpec entry was left for this revision. One row is then
                    // emitted per signer, with the name on the first row, and nothing at all when
                    // objSignerArr is null or empty.
                    if (!blnBegin && start == lstSpec.Count)
                    {
                        // A revision on the same day as the previous one loses its date text, so
                        // only the first row of a day shows the date.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            arrHandSurgeryItem[4] = null;
                        }
                        int intRowTotal = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int i = 0; i < intRowTotal; i++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign = sign + 1;
                                if (sign == 1)
                                {
                                    strData = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    arrHandSurgeryItem[25] = (object)strData;
                                }
                            }
                            lstResult.Add(arrHandSurgeryItem);
                            arrHandSurgeryItem = new object[27];
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                }
                #endregion
                while (lstSpec != null && start < lstSpec.Count && lstSpec.Count > 0)
                {

                    if (intStartRow < ((string[])((object[])lstSpec[start])[0]).Length)
                    {
                        for (int j = intStartRow; j < ((string[])((object[])lstSpec[start])[0]).Length; j++)
                        {
                            object[] strOtherDetail = new object[27];
                            m_mthSetOtherDetail((object[])lstSpec[start], start, j, null, out strOtherDetail);
                            if (j == 0) //第一条记录
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    strOtherDetail[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                strOtherDetail[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        start = start + 1;
                        intStartRow = 0;
                    }
                }
                #endregion
                // Copies the rows into a jagged array in emission order; an empty list gives a
                // zero-length array.
                object[][] tempArr = new object[lstResult.Count][];
                for (int tempInt = 0; tempInt < lstResult.Count; tempInt++)
                {
                    tempArr[tempInt] = (object[])lstResult[tempInt];
                }
                return tempArr;
            }
            catch (Exception err)
            {
                // Any failure is shown in a message box and null is returned, which makes
                // m_mthAddDataToGrid skip this record.
                MessageBox.Show(err.Message);
                return null;
            }
        }
        /// <summary>
        /// 生成只含特殊情况记录的一行
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="intCurrentDetail"></param>
        /// <param name="intRowOfCurrentDetail"></param>
        /// <param name="objCurrent"></param>
        /// <param name="objOtherDetail"></param>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsHandSurgeryVO objCurrent, out object[] objOtherDetail)
        {
            // Builds a row with only slot 24 set, from slice intRowOfCurrentDetail of the text and
            // markup arrays in objDetail; every other slot is null and prints blank.
            objOtherDetail = new object[27];
            string temp = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string tempXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue tempValue = new clsDSTRichTextBoxValue();
            tempValue.m_strText = temp;
            tempValue.m_strDSTXml = tempXml;
            objOtherDetail[24] = tempValue;
        }
        private string m_strGetXml(object obj)
        {
            // Returns the markup that goes with m_strConvertObjectValue's text for the special
            // column: the value's m_strDSTXml, or "<root />" when the object is null, is not a
            // clsDSTRichTextBoxValue by simple class name, or has no markup.
            string strResult = "";
            if (obj == null)
            {
                strResult = "<root />";
            }
            else
            {
                if (obj.GetType().Name == "clsDSTRichTextBoxValue")
                {
                    clsDSTRichTextBoxValue Tempobj = (clsDSTRichTextBoxValue)obj;
                    strResult = Tempobj.m_strDSTXml != null ? Tempobj.m_strDSTXml : "<root />";
                }
                else
                {
                    strResult = "<root />";
                }
            }
            return strResult;
        }
        #endregion
        #endregion
    }
}
