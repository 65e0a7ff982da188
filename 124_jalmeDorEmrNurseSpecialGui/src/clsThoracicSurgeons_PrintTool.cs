/*
 * Prints a thoracic-surgery nursing record sheet: patient details, a ruled grid with fixed column
 * headings, and 16 data rows per page. Printing is driven either by the infPrintRecord calls or by
 * a preview dialog's events. Patient details come from m_mthSetPrintInfo and records are loaded by
 * m_mthInitPrintContent; alternatively, a complete print object is handed in through
 * m_mthSetPrintContent(object). On each page, m_mthAddDataToGrid has m_objGetRecordsValueArr
 * flatten every record group into 33-slot rows and prints them one at a time through
 * m_blnPrintOneRowValueCS. Paging counters persist between page callbacks, so m_mthInitPrintTool
 * must come before drawing and m_mthEndPrint resets the state at the end.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 心胸外科护理记录单打印工具
    /// </summary>
    public class clsThoracicSurgeons_PrintTool : jalmeDor.Emr.Base.Gui.infPrintRecord
    {
        #region "私有、公有属性"

        bool m_blnIsFromDataSource = true;              //打印信息是UC内部取的还是外部设置的
        bool m_blnWantInit = true;                      //UC是否需要初始化打印信息
        /// <summary>
        /// Created only by m_mthInitPrintContent. m_mthEndPrint uses it again to write first-print
        /// dates, and it does so only on the database path where this object exists.
        /// </summary>
        private clsRecordsDomain m_objRecordsDomain;
        /// <summary>
        /// Holds the patient header fields and the record-group arrays. Every drawing and paging
        /// method reads it, so either m_mthSetPrintInfo or m_mthSetPrintContent(object) must run
        /// before any printing callback.
        /// </summary>
        private clsPrintInfo_ThoracicSurgeons m_objPrintInfo;
        //第二种方式：内部取值，外部调用，即打印工具自己处理
        int intCaseRowCount = 0;
        /// <summary>
        /// Receive the special-record text and its XML, split into lines by
        /// ctlRichTextBox.m_mthSplitXmlByBytes. The two arrays are index-aligned, so text line m
        /// matches XML line m. Each split overwrites these fields, and the arrays are then kept by
        /// reference in the case list of m_objGetRecordsValueArr.
        /// </summary>
        string[] strCurrentCaseTextArr = null;
        string[] strCurrentCaseXmlArr = null;
        string[] strCurrentCaseCreateDateArr = null;
        /// <summary>
        /// Rows of the record group currently being printed, rebuilt on every page by
        /// m_mthAddDataToGrid. Each row is an object[33] whose slot index selects the grid column:
        /// 4 is date, 5 is time, 6 to 29 are observations, 30 is special text and 31 is the signer.
        /// </summary>
        object[][] objDataArr = null;
        /// <summary>
        /// Headings of the two custom columns. They are taken from the last record in a converted
        /// group whose m_strCUSTOM1_NAME is not empty, and the row printer redraws them with each
        /// row after removing line breaks.
        /// </summary>
        string strCustomName1 = "";
        string strCustomName2 = "";
        //是否是总结、小结行
        bool m_bSummaryRow = false;
        /// <summary>
        /// Keeps the raw value of setting 3001 read in the constructor. m_objGetRecordsValueArr
        /// reads and parses the same setting again on its own when it needs the hour limit.
        /// </summary>
        string m_strCanModifyTime = "";
        /// <summary>
        /// m_objGetRecordsValueArr compares each record's timestamp with this field to decide
        /// whether a row shows its date and time, and moves it forward after each record.
        /// m_mthAddDataToGrid restores it when a page overflows, so that the rebuilt rows carry the
        /// same date and time cells.
        /// </summary>
        private DateTime m_dtmPreRecordDate = new DateTime();             //记录某条的创建时间,主要用在判断是否创建时间相同,不同处理方式不一样
        //当前页的打印行号
        int m_intCurrentPagePrintRow = 0;
        //本次打印开始处content的行号
        int m_intCurrentContentRow = 0;
        //本次打印开始处content的行号
        int m_intMainCurrentPagePrintRow = 0;
        //本次打印开始处content的行号
        int m_intMainCurrentContentRow = 0;

        /// <summary>
        /// Converted record groups. On the database path, m_mthInitPrintContent shares this same
        /// array with m_objPrintInfo.m_objPrintDataArr, and m_objGetPrintInfo treats a null or
        /// empty array as nothing to print.
        /// </summary>
        clsThoracicSurgeons_DataInfo[] m_objPrintDataArr;        //打印内容

        //一些打印工具。
        private clsPrintRichTextContext m_objPrintContext;
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;
        /// <summary>
        /// The fonts, grid pen and brush below are created by m_mthInitPrintTool and released by
        /// m_mthDisposePrintTools, so all drawing has to happen between those two calls.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        private Font m_fotTinyFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Set to 280 at declaration and after each page overflow, and to 370 by m_mthEndPrintSub.
        /// m_mthAddDataToGrid passes it along with each row, while row positions themselves are
        /// computed from m_intCurrentPagePrintRow.
        /// </summary>
        private int m_intPosY = 280;
        private int intTempDeltaY = 40;
        /// <summary>
        /// Last non-empty date that was printed. When the first row of a page carries no date of
        /// its own, this value is printed in its place, so every page starts with a date even when
        /// a day continues from the previous page.
        /// </summary>
        private string strTempDate = string.Empty;
        /// <summary>
        /// Page number printed in the footer. m_blnCheckPageChange increments it when a page fills,
        /// before the next page is drawn. m_mthInitPrintTool and m_mthEndPrintSub set it back to 1.
        /// </summary>
        private int intNowPage = 1;
        /// <summary>
        /// Index of the row being printed within objDataArr. m_mthAddDataToGrid keeps it in step
        /// with m_intCurrentContentRow, which is the index the row printer actually reads.
        /// </summary>
        private int m_intCurrentRecord = 0;
        private int m_intNowRowInOneRecord = 0;
        private string[][] m_strValueArr = null;
        private bool m_blnBeginPrintNewRecord = true;
        private bool blnBeginPrintNewRecord = true;
        /// <summary>
        /// Maps enmItemDefination ordinals to title-area coordinates. See
        /// clsPrintPageSettingForRecord for the table.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        /// <summary>
        /// Reset to 1 at the start of every page by m_mthAddDataToGrid.
        /// </summary>
        private int intNowRow = 1;

        //当前处理的主表记录
        private clsThoracicSurgeons_VO objCurrent;
        //签名人计数
        private int sign = 0;

        #region "========================================= 私有变量 ========================================="

        //行号
        int m_intRowNumberForPrintData = 0;
        /// <summary>
        /// Both of these counters are cleared by m_blnPrintOneValueCS after every row that fitted
        /// on the page.
        /// </summary>
        int m_intRowNumberInValueArr = 0;
        int m_intRowNumberInTempArr = 0;


        #endregion

        #endregion
        #region "========================================= 构造函数 ========================================="
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsThoracicSurgeons_PrintTool()
        {
            // Reads setting "3001" for the current hjalriria. The same key is parsed as an hour
            // limit in m_objGetRecordsValueArr.
            m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #region "========================================= 公共函数 ========================================="
        /// <summary>
        /// 设置打印人员和住院号
        /// </summary>
        /// <param name="p_objPatient">当前病人对象</param>
        /// <param name="p_dtmOpenDate">开单日期</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Marks the content as coming from the database. This makes m_objGetPrintInfo load it
            // lazily and allows m_mthEndPrint to write first-print dates.
            this.m_blnIsFromDataSource = true;
            clsEmrPatient_VO objPatient = p_objPatient;
            m_objPrintInfo = new clsPrintInfo_ThoracicSurgeons();
            // Every patient field falls back to an empty string when p_objPatient is null. An
            // empty m_strInPatentID later makes m_mthInitPrintContent load nothing, and
            // m_mthAddDataToGrid then prints only the frame and the page number.
            m_objPrintInfo.m_strInPatentID = (objPatient != null ? objPatient.m_strINPATIENTID_CHR : "");
            m_objPrintInfo.m_strPatientName = (objPatient != null ? objPatient.m_strLASTNAME_VCHR : "");
            m_objPrintInfo.m_strSex = (objPatient != null ? objPatient.m_strSEX_CHR : "");
            m_objPrintInfo.m_strAge = (objPatient != null ? objPatient.m_strAGELONG_CHR : "");
            m_objPrintInfo.m_strBedName = (objPatient != null ? objPatient.m_strCODE_CHR : "");
            m_objPrintInfo.m_strDeptName = (objPatient != null ? objPatient.m_strDeptName : "");
            m_objPrintInfo.m_strAreaName = (objPatient != null ? objPatient.m_strAreaName : "");
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;

            // The register ID, not the inpatient ID, is the key passed to both m_lngGetPrintInfo
            // and m_lngUpdateFirstPrintDate.
            m_objPrintInfo.m_StrRegisterId = (objPatient != null ? objPatient.m_strREGISTERID_CHR : "");
            m_objPrintInfo.m_strHISInPatientID = (objPatient != null ? objPatient.m_strHISInPatientID : "");
            // Without a patient, the HIS admission date is DateTime.MinValue.
            m_objPrintInfo.m_dtmHISInPatientDate = (objPatient != null ? objPatient.m_dtmHISInDate : DateTime.MinValue);
        }

        /// <summary>
        /// 此函数用于指示控件获取打印内容。通常在UC内部存在数据源
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // m_mthSetPrintInfo must run first. Otherwise a message box is shown and nothing is
            // loaded.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // An empty inpatient ID returns silently and leaves m_blnWantInit true, so
            // m_objGetPrintInfo will call this method again on its next request.
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            // Fills m_objPrintInfo's record-group, first-print-date and first-print-flag arrays
            // for the register ID through the ref parameters. The 0 argument is passed unchanged
            // to the domain call.
            m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.Special_Thoracic_Surgeons);
            long lngRes = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0, ref m_objPrintInfo.m_objTransDataArr, ref m_objPrintInfo.m_dtmFirstPrintDateArr, ref m_objPrintInfo.m_blnIsFirstPrintArr);
            // A result of zero or less also leaves m_blnWantInit true, so a later
            // m_objGetPrintInfo retries the load.
            if (lngRes <= 0)
            {
                return;
            }
            // Converts the fetched groups into m_objPrintDataArr and shares that array with
            // m_objPrintInfo. Initialisation is marked done only after this succeeds.
            m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            this.m_blnWantInit = false;
        }
        /// <summary>
        /// 设置打印内容。通常在UC外部存在数据源
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Compares the runtime type's simple name as a string, so an instance of a class
            // derived from clsPrintInfo_ThoracicSurgeons is rejected as well.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_ThoracicSurgeons")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // From here on, the supplied object is printed as it is: m_objGetPrintInfo does not
            // reload it, and m_mthEndPrint writes no first-print dates for it.
            this.m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_ThoracicSurgeons)p_objPrintContent;
            this.m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            this.m_blnWantInit = false;
        }

        /// <summary>
        /// 取得打印内容
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // On the database path, the content is loaded the first time it is requested. On the
            // external path, m_objPrintInfo is returned exactly as it was supplied.
            if (this.m_blnIsFromDataSource)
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

            // A null or empty record-group array returns null, which tells the caller there is
            // nothing to print.
            if (m_objPrintInfo.m_objPrintDataArr == null || m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            return m_objPrintInfo;
        }

        #region "打印接口函数"
        /// <summary>
        /// 初始化打印工具
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Fonts, pen, brush and helper objects are created fresh for each job.
            // m_mthDisposePrintTools releases the fonts, pen and brush, so another drawing pass
            // needs this method to run again first.
            m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotSmallFont = new Font("SimSun", 12);
            m_fotTinyFont = new Font("SimSun", 9);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
            m_objPrintContext = new clsPrintRichTextContext(Color.Black, m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();

            // Starts the job at the first record and page 1. The row and group counters are
            // cleared by m_mthEndPrintSub when the previous job ends.
            m_intCurrentRecord = 0;
            intNowPage = 1;
            this.blnBeginPrintNewRecord = true;
        }
        /// <summary>
        /// 销毁打印工具
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Releases the GDI objects made by m_mthInitPrintTool. Nothing can be drawn again
            // until that method has run again.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        /// <summary>
        /// 在打印每页时调用
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // Casts to PrintEventArgs, so the caller must pass the arguments of a BeginPrint
            // event.
            this.m_mthBeginPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 实施打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Casts to PrintPageEventArgs. This path draws the frame and the rows of one page in a
            // single callback.
            this.m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Opens a preview dialog and connects its four events to this tool. The frame event draws
        /// the title, grid and headings, and the content event draws the rows and page number, so
        /// one page is assembled from two separate callbacks.
        /// </summary>
        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            frmPrintPreviewDialogPF frmPreview = new frmPrintPreviewDialogPF();
            frmPreview.m_evtBeginPrint += new System.Drawing.Printing.PrintEventHandler(this.frmPreview_m_evtBeginPrint);
            frmPreview.m_evtEndPrint += new System.Drawing.Printing.PrintEventHandler(this.frmPreview_m_evtEndPrint);
            frmPreview.m_evtPrintContent += new System.Drawing.Printing.PrintPageEventHandler(this.frmPreview_m_evtPrintContent);
            frmPreview.m_evtPrintFrame += new System.Drawing.Printing.PrintPageEventHandler(this.frmPreview_m_evtPrintFrame);
            // ShowDialog blocks until the dialog closes, and all printing for this path happens
            // inside the connected event handlers.
            frmPreview.ShowDialog();
            
        }
        /// <summary>
        /// These handlers forward the dialog's begin and end events to the same infPrintRecord
        /// methods used by the direct print path, so the paging state is loaded and reset the same
        /// way.
        /// </summary>
        private void frmPreview_m_evtBeginPrint(Object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            m_mthBeginPrint(e);
        }
        private void frmPreview_m_evtEndPrint(Object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            m_mthEndPrint(e);
        }
        private void frmPreview_m_evtPrintContent(Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthAddDataToGrid(e);
        }
        /// <summary>
        /// Draws the same three frame parts, in the same order, that m_mthPrintPageSub draws before
        /// the rows.
        /// </summary>
        private void frmPreview_m_evtPrintFrame(Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthPrintTitleInfo(e);
            m_mthPrintRectangleInfo(e);
            m_mthPrintHeaderInfo(e);
        }
        /// <summary>
        /// 在打印每页之后调用此函数。此函数的任务是修改一次性打印标志
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // First-print dates are recorded only when the data came from the database and a
            // patient is set. Externally supplied content never updates them, and only the
            // paging state is reset.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                this.m_mthEndPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
                return;
            }

            // A cancelled job writes no dates, but it still goes through the paging reset at the
            // end.
            if (!((System.Drawing.Printing.PrintEventArgs)p_objPrintArg).Cancel)
            {
                if (m_objPrintInfo.m_blnIsFirstPrintArr != null)
                {
                    System.Collections.ArrayList objFlagArr = new System.Collections.ArrayList();
                    System.Collections.ArrayList objOpenDateArr = new System.Collections.ArrayList();
                    int intIndex = -1;
                    // Collects the flag and open date of every group printed for the first time,
                    // and intIndex ends at the last such group. Example: flags false, true, true
                    // give two entries, for groups 1 and 2, with intIndex 2.
                    for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                    {
                        if (m_objPrintInfo.m_blnIsFirstPrintArr[i])
                        {
                            objFlagArr.Add(m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                            objOpenDateArr.Add(m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                            intIndex = i;
                        }
                    }
                    if (intIndex >= 0)
                    {
                        // One first-print date, taken from the last first-time group, is written
                        // for all of the collected groups together.
                        m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId, (int[])objFlagArr.ToArray(typeof(int))
                                                                       , (DateTime[])objOpenDateArr.ToArray(typeof(DateTime)), m_objPrintInfo.m_dtmFirstPrintDateArr[intIndex]);
                    }
                }
            }
            // The paging state is reset on every path, so the next job or preview starts again
            // from page 1.
            this.m_mthEndPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }
        #endregion

        #endregion
        #region "========================================= 私有/内部函数 ========================================="
        
        /// <summary>
        /// 把从数据库中取出的护理记录转换为打印工具需要的格式
        /// </summary>
        /// <param name="p_objTransDataArr"></param>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try
            {

                // Both arrays must exist and have equal lengths. Otherwise a message is shown and
                // m_objPrintDataArr keeps its previous value.
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }
                //申请空间
                m_objPrintDataArr = new clsThoracicSurgeons_DataInfo[p_objTransDataArr.Length];
                // ToArray with a type throws InvalidCastException if any element is not a
                // clsThoracicSurgeons_DataInfo. In that case the catch leaves m_objPrintDataArr as
                // the freshly allocated array, in which every slot is null.
                ArrayList arrList = new ArrayList();
                arrList.AddRange(p_objTransDataArr);
                m_objPrintDataArr = (clsThoracicSurgeons_DataInfo[])arrList.ToArray(typeof(clsThoracicSurgeons_DataInfo));
            }
            catch (Exception exc)
            {
                // Errors go only to the console. The caller receives no signal and continues with
                // whatever m_objPrintDataArr holds.
                Console.WriteLine(exc.Message);
            }
        }
        /// <summary>
        /// 把TransReord 中的记录按照日期时间先后排序
        /// </summary>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // ArrayList.Sort orders the elements through their own IComparable implementation, so
            // the order depends on how clsTransDataInfo compares. The sorted copy replaces the
            // caller's array through ref.
            ArrayList arrList = new ArrayList(p_objTansDataInfoArr);
            arrList.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])arrList.ToArray(typeof(clsTransDataInfo));
        }

        #region "========================================= 打印相关函数 ========================================="
        private void m_mthBeginPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
            // Loads content at job start only when no record groups are present yet.
            // m_objPrintInfo itself must already be set at this point.
            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }
        }
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs p_objPrintPageArg)
        {
            // HasMorePages starts false on every page. m_mthAddDataToGrid sets it to true only
            // when a row does not fit, so the job ends with the page on which the last row fits.
            try
            {
                //初始化HasMorePages
                p_objPrintPageArg.HasMorePages = false;
                //打印病人基本信息（封皮信息）
                m_mthPrintTitleInfo(p_objPrintPageArg);
                //画框线
                m_mthPrintRectangleInfo(p_objPrintPageArg);
                //打印表头
                m_mthPrintHeaderInfo(p_objPrintPageArg);
                //打印记录行
                m_mthAddDataToGrid(p_objPrintPageArg);
            }
            catch (Exception e)
            {
                // Any drawing error is shown together with its stack trace and ends this page.
                // HasMorePages keeps whatever value it had before the error.
                clsEmrPublicMethod.ShowInformationMessageBox(e.Message + "\r\n" + e.StackTrace);
                return;
            }
        }

        private void m_mthEndPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
            //恢复打印初始状态
            this.m_intCurrentRecord = 0;
            // Restores the paging counters so that a repeated print or preview starts again from
            // the first group, the first row and page 1.
            this.intNowPage = 1;
            this.blnBeginPrintNewRecord = true;
            this.m_intRowNumberForPrintData = 0;
            this.m_intCurrentContentRow = 0;
            this.m_intMainCurrentContentRow = 0;
            this.m_intCurrentPagePrintRow = 0;
            this.m_intPosY = 370;
        }
        #endregion

        #region "========================================= 打印患者信息函数 ========================================="
        /// <summary>
        /// 打印护理记录单位置
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Copies the header fields from m_objPrintInfo, then draws the sheet title, a 3-point
            // rule and five label/value pairs. Every position except the rule comes from
            // m_objPageSetting, looked up by enmItemDefination ordinal.
            clsEveryRecordPageInfo clsTitleInfo = new clsEveryRecordPageInfo();
            clsTitleInfo.strAge = m_objPrintInfo.m_strAge;
            clsTitleInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            clsTitleInfo.strBedNo = m_objPrintInfo.m_strBedName;
            clsTitleInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            clsTitleInfo.strSex = m_objPrintInfo.m_strSex;
            clsTitleInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            clsTitleInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            // Uses m_dtmInPatientDate, not the HIS admission date. The print timestamp stays blank
            // when no patient is set.
            clsTitleInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            clsTitleInfo.strPrintDate = m_objPrintInfo.m_strInPatentID != "" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";

            // Ordinal 13 is Page_Name_Title, which gives the point (480, 65). The rule below it
            // runs at y 110 from x 80 to 1080.
            e.Graphics.DrawString("护 理 记 录 单（心胸外科）", new Font("黑体", 18), m_slbBrush, m_objPageSetting.m_getCoordinatePoint(13));
            e.Graphics.DrawLine(new Pen(Color.Black, 3), 80, 110, 1080, 110);
            //床号
            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(8));
            // Each label is drawn with underscores, and its value is drawn separately at the next
            // ordinal on the same y of 130. Example: the bed label at ordinal 8 sits at (80, 130)
            // and the bed value at ordinal 9 at (130, 130).
            e.Graphics.DrawString(clsTitleInfo.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(9));
            //姓名
            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(4));
            e.Graphics.DrawString(clsTitleInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(5));
            //性别
            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(6));
            e.Graphics.DrawString(clsTitleInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(7));
            //科室
            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(10));
            e.Graphics.DrawString(clsTitleInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(11));
            //住院号
            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(0));
            // The inpatient-number value is the HIS inpatient ID, drawn at ordinal 1, which is
            // (660, 130).
            e.Graphics.DrawString(clsTitleInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(1));
        }

        #endregion

        #region "========================================= 打印表格函数 ========================================="


        /// <summary>
        /// Centres strContent between x and x1 and chooses the font and top edge by length. Up to
        /// iLimitLenth characters use fotNormal at y + yOff; exactly one more uses fotSmall at y +
        /// yOff; anything longer uses fotSmall at y + 1 so that wrapped lines fit in the cell.
        /// Example with limit 6 and yOff 15: "36.5" starts at y + 15, and an 8-character note
        /// starts at y + 1. LineLimit lays out only whole lines.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal,Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent,PrintPageEventArgs e)
        {
            RectangleF rect = new RectangleF((float)x, (float)y + 1, (float)x1 - (float)x, (float)y1 - (float)y);
            RectangleF rect1 = new RectangleF((float)x, (float)y + yOff, (float)x1 - (float)x, (float)y1 - (float)y);
            System.Drawing.StringFormat f = new System.Drawing.StringFormat();
            f.Alignment = StringAlignment.Center;
            f.FormatFlags = System.Drawing.StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rect, f);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rect1, f);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rect1, f);
            }
        }
        /// <summary>
        /// Single-font variant. It always centres the text between x and x1, with its top at y +
        /// yOff.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {

            RectangleF rect1 = new RectangleF((float)x, (float)y + yOff, (float)x1 - (float)x, (float)y1 - (float)y);
            System.Drawing.StringFormat f = new System.Drawing.StringFormat();
            f.Alignment = StringAlignment.Center;
            f.FormatFlags = System.Drawing.StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rect1, f);

        }

        /// <summary>
        /// Wraps a value as DST XML carrying the modifying user's ID and name, with black and white
        /// as the two colours, for the rich-text printer.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }
        /// <summary>
        /// Uses the same length rule as the PrintPageEventArgs overload, but all three branches
        /// draw with m_fotSmallFont and Brushes.Black whatever fonts are passed. With the limit of
        /// 0 used for headings, a one-character label takes rect1 and a longer one takes rect, one
        /// point lower.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent,Graphics g)
        {
            RectangleF rect = new RectangleF((float)x, (float)y + 1, (float)x1 - (float)x, (float)y1 - (float)y);
            RectangleF rect1 = new RectangleF((float)x, (float)y + yOff, (float)x1 - (float)x, (float)y1 - (float)y);
            System.Drawing.StringFormat f = new System.Drawing.StringFormat();
            f.Alignment = StringAlignment.Center;
            f.FormatFlags = System.Drawing.StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rect, f);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rect1, f);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rect1, f);
            }
        }

        #endregion

        #region "========================================= 打印表头打印函数 ========================================="
        /// <summary>
        /// Draws the fixed column headings between y 147 and 240. Each label is centred between an
        /// x pair that matches the vertical rules of m_mthPrintRectangleInfo, for example 390 to
        /// 460 for blood pressure. The embedded \n stacks characters vertically so they fit in
        /// narrow columns.
        /// </summary>
        void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            #region "表头"
            // The date and time headings sit on either side of the corner diagonal that runs from
            // (120, 150) to (40, 270).
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);


            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 190, 170, 190, 0, 0, "意\n识", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 170, 157, 290, 157, 0, 0, "瞳孔", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 170, 180, 230, 180, 0, 0, "直径\n mm", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 230, 180, 290, 180, 0, 0, "对光\n反射", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 170, 235, 200, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 200, 235, 230, 235, 0, 0, "右", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 230, 235, 260, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 260, 235, 290, 235, 0, 0, "右", e.Graphics);

            // Empty \n lines separate the symbol from its unit, so each vital-sign label spreads
            // over the tall header cell.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 290, 157, 330, 157, 0, 0, "T\n\n\n℃", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 330, 147, 360, 147, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 360, 157, 390, 157, 0, 0, "R\n\n次\n/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 390, 157, 460, 157, 0, 0, "BP\n\nmm\nHg", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 460, 157, 490, 157, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 490, 157, 550, 157, 0, 0, "入", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 490, 205, 520, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 520, 205, 550, 205, 0, 0, "量\nml", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 550, 157, 670, 157, 0, 0, "出", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 550, 205, 580, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 580, 205, 610, 205, 0, 0, "颜\n色", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 610, 205, 640, 205, 0, 0, "性状", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 640, 205, 670, 205, 0, 0, "量\nml", e.Graphics);


            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 670, 157, 700, 157, 0, 0, "\n伤\n口\n疼\n痛\n", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 700, 157, 730, 157, 0, 0, "\n伤\n口\n敷\n料\n", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 730, 157, 760, 157, 0, 0, "\n胸\n部\n症\n状\n", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 760, 157, 790, 157, 0, 0, "\n排\n痰\n护\n理\n", e.Graphics);
            // These two labels are centred within ranges that overlap the 790 to 820 column, so
            // they print as two side-by-side stacks of characters inside that one column.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 774, 155, 820, 155, 0, 0, "胸\n腔\n闭\n式\n引\n流", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 804, 150, 820, 150, 0, 0, "\n瓶\n水\n柱\n波\n动", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 820, 185, 860, 185, 0, 0, "受压\n皮肤\n情况", e.Graphics);

            // The custom headings at 860 to 920 are not drawn here. m_blnPrintOneRowValueCS draws
            // them with every row because their text comes from the record data.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 920, 205, 1060, 205, 0, 0, "特殊情况记录", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 190, 1130, 190, 0, 0, "护士\n签名", e.Graphics);
            #endregion
        }
        #endregion

        #region "========================================= 打印表格矩形 ========================================="
        /// <summary>
        /// 打印表格矩形
        /// </summary>
        /// <param name="e"></param>
        void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            // Full-width rules are drawn at y = 150 + 30·i. For i = 1 and 2 partial rules are
            // drawn instead, and the i++ in the i = 2 branch skips i = 3. The heading block
            // therefore spans 150 to 270, and 16 data rows lie between 270 and 750, matching the
            // page limit in m_blnCheckPageChange.
            for (int i = 0; i <= 20; i++)
            {
                if ((i != 1) && (i != 2))
                {
                    e.Graphics.DrawLine(m_GridPen, 40, 150 + 30 * i, 1130, 150 + 30 * i);
                }
                else
                {
                    if (i == 1)
                    {
                        // The corner diagonal splits the date/time heading cell. The two partial
                        // rules at y 180 run from 170 to 460 and from 490 to 670.
                        e.Graphics.DrawLine(m_GridPen, 120, 150, 40, 150 + 30 * (3 + i));
                        e.Graphics.DrawLine(m_GridPen, 170, 150 + 30 * (i), 460, 150 + 30 * (i));
                        e.Graphics.DrawLine(m_GridPen, 490, 150 + 30 * (i), 670, 150 + 30 * (i));
                    }
                    else if (i == 2)
                    {
                        // A rule at y 220 under the diameter and light-reaction sub-headings. The
                        // i++ then makes the loop continue at i = 4, the rule at y 270.
                        e.Graphics.DrawLine(m_GridPen, 170, 150 + 30 * (i) + 10, 290, 150 + 30 * (i) + 10);
                        i++;
                    }
                }
            }
            // Vertical rules run down to 150 + 600 = 750. Sub-column rules start lower, at 180 or
            // 220, so they stop at the group heading above them.
            int straightlinelength = 30 * 20;
            e.Graphics.DrawLine(m_GridPen, 40, 150, 40, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 120, 150, 120, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 170, 150, 170, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 200, 220, 200, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 230, 180, 230, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 260, 220, 260, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 290, 150, 290, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 330, 150, 330, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 360, 150, 360, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 390, 150, 390, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 460, 150, 460, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 490, 150, 490, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 520, 180, 520, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 550, 150, 550, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 580, 180, 580, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 610, 180, 610, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 640, 180, 640, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 670, 150, 670, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 700, 150, 700, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 730, 150, 730, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 760, 150, 760, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 790, 150, 790, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 820, 150, 820, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 860, 150, 860, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 890, 150, 890, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 920, 150, 920, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 1060, 150, 1060, 150 + straightlinelength);
            e.Graphics.DrawLine(m_GridPen, 1130, 150, 1130, 150 + straightlinelength);

            // Draws one diagonal per data row in the blood-pressure column, from (460, y) down to
            // (390, y + 30). The row printer places the two parts of a value such as 120/80 above
            // and below it.
            for (int i = 4; i < 20; i++)
            {
                e.Graphics.DrawLine(m_GridPen, 460, 150 + 30 * i, 390, 150 + 30 * (i + 1));
            }
        }
        #endregion

        /// <summary>
        /// Prints rows from the saved position until the page fills or the groups run out. Each
        /// page converts every group again from m_intMainCurrentContentRow onward and starts the
        /// first one at row m_intCurrentContentRow. Example: a 20-row group at the top of a page
        /// prints rows 0 to 15; row 16 gets NOT_DONE, HasMorePages is set, and the next page
        /// converts the same group again and resumes at row 16.
        /// </summary>
        void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            intNowRow = 1;
            // The footer base is 150 + 600 + 10 = 760, and the page number is drawn 10 below it at
            // x 940.
            int intFooterHeight = 150 + 30 * 20 + 10;
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940, intFooterHeight + 10);
            // With no patient set, only the frame and the page number appear on the page.
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            m_intCurrentRecord = 0;
            // Walks m_objTransDataArr, not m_objPrintDataArr, and casts each entry.
            // m_intMainCurrentContentRow advances together with m, so an overflow resumes at the
            // group being printed.
            for (int m = m_intMainCurrentContentRow; m < m_objPrintInfo.m_objTransDataArr.Length; m++)
            {                
                clsThoracicSurgeons_DataInfo objRecordInfo = new clsThoracicSurgeons_DataInfo();
                objRecordInfo = (clsThoracicSurgeons_DataInfo)m_objPrintInfo.m_objTransDataArr[m];
                // Saved before conversion because m_objGetRecordsValueArr moves m_dtmPreRecordDate
                // forward. On overflow the saved value is put back, so the next page rebuilds this
                // group with the same date and time cells.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                //objDataArr中存储的是该记录下所有打印行的内容
                objDataArr = m_objGetRecordsValueArr(objRecordInfo);
                if (objDataArr != null)
                {
                    // Resumes at the row where the previous page stopped. m_intCurrentContentRow
                    // is 0 for every group after the first one handled on a page.
                    m_intCurrentRecord = m_intCurrentContentRow;
                    while (m_intCurrentRecord < objDataArr.Length)
                    {
                        enmReturnValue returnReturnValue = m_blnPrintOneValueCS(e, m_intPosY);

                        // An INVALID result clears HasMorePages, and printing continues with the
                        // next row.
                        if (returnReturnValue == enmReturnValue.INVALID)
                        {
                            e.HasMorePages = false;
                        }
                        // The unprinted row stays at m_intCurrentContentRow, which was not
                        // advanced, so the next page prints it first.
                        if (returnReturnValue == enmReturnValue.NOT_DONE)
                        {
                            //保存行号
                            this.m_intRowNumberForPrintData = m_intCurrentRecord;
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            m_intPosY = 280;
                            e.HasMorePages = true;
                            return;
                        }

                        // HasMorePages is cleared after every printed row, so only an overflow
                        // leaves it true when this method returns.
                        if (returnReturnValue == enmReturnValue.DONE)
                        {
                            e.HasMorePages = false;
                            this.blnBeginPrintNewRecord = true;
                        }
                        m_intCurrentRecord++;
                    }
                    // The next group starts from its first row.
                    m_intCurrentContentRow = 0;
                }
                m_intMainCurrentContentRow++;
            }
        }



        /// <summary>
        /// 打印记录行
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_intBottomY"></param>
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            // Prints one row, then clears the two row-position counters unless the page
            // overflowed.
            enmReturnValue intReturnValue;
            intReturnValue = m_blnPrintOneRowValueCS(e);

            //处理行号
            if (intReturnValue != enmReturnValue.NOT_DONE)
            {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }
            return intReturnValue;
        }
        /// <summary>
        /// Turns a row slot into display text. Null gives an empty string. A clsDSTRichTextBoxValue
        /// gives its m_strText, or empty if that is null, and sets m_bSummaryRow when m_blnUnderDST
        /// is set. Anything else uses ToString, so the plain date, time and signer strings print
        /// exactly as stored. The type is matched by its simple name.
        /// </summary>
        private string m_strConvertObjectValue(object obj)
        {
            string str = "";
            if (obj == null)
            {
                str = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objContent = (clsDSTRichTextBoxValue)obj;
                if (objContent.m_blnUnderDST)
                {
                    m_bSummaryRow = true;
                }
                str = objContent.m_strText != null ? objContent.m_strText : "";
            }
            else
            {
                str = obj.ToString();
            }

            return str;
        }
        /// <summary>
        /// Allows 16 rows per page, with the counter running from 0 to 15. The 17th call resets the
        /// counter, advances the page number and reports a page change before anything of that row
        /// is drawn.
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

        #region A4纵向需要
        /// <summary>
        /// A4纵向
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            // Draws row objDataArr[m_intCurrentContentRow] across all columns and then advances
            // the content and page-row counters. When the page is full it returns NOT_DONE without
            // drawing. The row top is y = 150 + (row + 3)·30 + 23, so page row 0 spans 263 to 293
            // and, with yOff 15, its text starts at 278 inside the ruled cell from 270 to 300.
            string strText;
            CharacterRange[] arrCharacterRange = new CharacterRange[1];
            arrCharacterRange[0] = new CharacterRange(0, 0);
            RectangleF rectF = new RectangleF(0, 0, 10000, 100);
            StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);

            #region "逻辑处理"
            if (m_blnCheckPageChange(e))
            {
                return enmReturnValue.NOT_DONE;
            }
            #endregion
            //在头部去不掉的地方统一转
            strCustomName1 = strCustomName1.Replace("\r\n", "");
            // The custom headings are redrawn at the same place with every row. Whatever group was
            // converted last therefore decides what they show.
            strCustomName2 = strCustomName2.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 860, 190, 890, 190, 0, 0, strCustomName1, e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 890, 190, 920, 190, 0, 0, strCustomName2, e.Graphics);

            // x and x1 are the current cell's left and right edges and are set again before each
            // column. y1 is always one row step below y.
            int x = 40;
            int x1 = 0;
            int y = 150 + (m_intCurrentPagePrintRow + 3) * 30 + 23;
            int y1 = 150 + (m_intCurrentPagePrintRow + 4) * 30 + 23;
            int xOff = 1;
            int yOff = 15;




            int iColumn = 4;
            // Each column reads slot iColumn of the current row through m_strConvertObjectValue.
            // Text that is empty or only whitespace is skipped, so empty cells draw nothing.
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //日期
            if (strText.Trim().Length != 0)
            {
                e.Graphics.DrawString(strText, m_fotTinyFont, Brushes.Black, x + 6, y + 10);
                strTempDate = strText;
            }
            // At the top of a page, a row without a date prints the last date seen, so each page
            // shows a date even when a day continues from the previous page.
            if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && (strText.Trim().Length == 0))
            {
                e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, x + 6, y + 10);
            }
            

            iColumn = 5;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
  
            //时间
            if (strText.Trim().Length != 0)
            {
                // The time is drawn 14 points to the right of and 15 points below the date
                // position, in the lower part of the date/time cell.
                e.Graphics.DrawString(strText, m_fotTinyFont, Brushes.Black, x + 20, y + 25);
            }
            
            
            x = 120;
            x1 = 170;
            xOff = 10;

            iColumn = 6;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            
                //意识
                if (strText.Trim().Length != 0)
                {
                    // Columns 6 to 29 pass the tiny font for both size choices, so the limit of 6
                    // only moves longer text up. Up to seven characters start at y + 15, and eight
                    // or more start at y + 1.
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
                }
            x = 170;
            x1 = 200;
            xOff = 10;


            iColumn = 7;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //瞳孔直径左
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 200;
            x1 = 230;
            xOff = 10;
            iColumn = 8;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //瞳孔直径右
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }

            x = 230;
            x1 = 260;
            xOff = 10;
            iColumn = 9;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //对光反射左
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 260;
            x1 = 290;
            xOff = 10;
            iColumn = 10;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //对光反射右
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 290;
            x1 = 330;
            xOff = 10;
            iColumn = 11;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //T摄氏度
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 330;
            x1 = 360;
            xOff = 10;
            iColumn = 12;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //脉搏
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 360;
            x1 = 390;
            xOff = 10;
            iColumn = 13;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //呼吸R
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 390;
            x1 = 460;
            iColumn = 14;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //血压mmhg
            if (strText != "")
            {
                // A value with a slash is split in two. The first part is centred in 375 to 460
                // with its top at y + 9, above the diagonal; the second is centred in 397 to 460
                // with its top at y + 23, below it. For 120/80, "120" prints upper left and "80"
                // lower right. Parts after the second are not printed. A value without a slash is
                // centred once in 385 to 460, with its top at y + 9.
                string[] strTemp =  strText.Split('/');
                if (strTemp.Length > 1)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, x - 15, y + 4, x1, y1 + 4, xOff - 5, yOff - 10, strTemp[0], e);
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont,4, x + 7, y+4, x1, y1+4, xOff + 5, yOff + 4, strTemp[1], e);
                }
                else
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x - 5, y + 4, x1, y1 + 4, xOff - 5, yOff - 10, strTemp[0], e);
                }
            }

            x = 460;
            x1 = 490;
            iColumn = 15;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //血氧饱和度%
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            // Slots 16 to 21 hold single intake and output items, filled one per row during
            // conversion. The second and later rows of a record can therefore carry only these
            // items and special text.
            x = 490;
            x1 = 520;
            iColumn = 16;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //入内容
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 520;
            x1 = 550;
            iColumn = 17;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //入量ml
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 550;
            x1 = 580;
            iColumn = 18;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //出内容
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 580;
            x1 = 610;
            iColumn = 19;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //出颜色
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 610;
            x1 = 640;
            iColumn = 20;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //出性状
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 640;
            x1 = 670;
            iColumn = 21;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //出量ml
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }


            x = 670;
            x1 = 700;
            xOff = 10;
            iColumn = 22;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //伤口疼痛
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 700;
            x1 = 730;
            xOff = 10;
            iColumn = 23;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //伤口敷料
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 730;
            x1 = 760;
            xOff = 10;
            iColumn = 24;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //胸部症状
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 760;
            x1 = 790;
            xOff = 10;
            iColumn = 25;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //排痰护理
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 790;
            x1 = 820;
            xOff = 10;
            iColumn = 26;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //引流
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 820;
            x1 = 860;
            xOff = 10;
            iColumn = 27;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //受压皮肤情况
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 860;
            x1 = 890;
            iColumn = 28;
            // Slots 28 and 29 hold the custom values, printed under the custom headings drawn at
            // the start of this method.
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //自定义1
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            x = 890;
            x1 = 920;
            iColumn = 29;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            //自定义2
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            #region "特殊记录"
            // m_bSummaryRow is cleared just before the special column is converted, so after this
            // row it reflects only that column's m_blnUnderDST flag.
            m_bSummaryRow = false;
            x = 920;
            x1 = 1060;
            iColumn = 30;
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            // m_strGetXml returns "<root />" when the slot has no DST XML, so the rich-text
            // context always receives some XML next to the text.
            string strXml = m_strGetXml(objDataArr[m_intCurrentContentRow][iColumn]);
            clsPrintRichTextContext objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            objPrintContext.m_mthSetContextWithAllCorrect(strText, strXml);

            if (strText.Trim().Length != 0)
            {
                // A new context is built for each row with a size-10 font. m_mthPrintLine receives
                // 160 and the start point (920, y + 15).
                objPrintContext.m_mthPrintLine(160, x, y + yOff, e.Graphics);
            }
            #endregion
            //护士签名

            x = 1060;
            x1 = 1170;
            iColumn = 31;
            // The signer slot holds a plain surname string rather than a rich-text value, so it is
            // converted through ToString.
            strText = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strText.Trim().Length != 0)
            {
                // Names longer than five characters are split over two lines, at y + 5 and y + 25.
                // Shorter names print once at y + 15.
                if (strText.Length > 5)
                {
                    e.Graphics.DrawString(strText.Substring(0, 5), m_fotTinyFont, m_slbBrush, x, y + 5);
                    e.Graphics.DrawString(strText.Substring(5), m_fotTinyFont, m_slbBrush, x, y + 25);
                }
                else
                {
                    e.Graphics.DrawString(strText, m_fotTinyFont, m_slbBrush, x, y + yOff);
                }   
            }

            // Only a completed row advances both counters. An overflow returns earlier, so the
            // same row is retried on the next page.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;
            return enmReturnValue.DONE;
        }

        #endregion

        /// <summary>
        /// 从数据库取出的各个记录内容转换为打印工具需要的string[]数组
        /// </summary>
        /// <param name="p_objTransDataInfo"></param>
        /// <returns></returns>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Flattens one record group into 33-slot rows. Each main record gives as many rows as
            // its longest part among intake items, output items, signers and special-text lines. A
            // record's first row carries its date, time and observations; later rows carry only
            // items and text lines. m_dtmPreRecordDate carries over between calls, so the date and
            // time cells depend on the group converted before. Errors show a message box and
            // return null.
            try
            {
                object[] dataReel;
                ArrayList objRecordList = new ArrayList();
                //主表集合变量
                ArrayList objCaseArr = new ArrayList();
                //已处理的主表个数
                int intRecordXHaveAdd = 0;
                //主表的个数
                int intCaseCount = 0;
                //是否找到打印记录开始行
                bool blnIsFindStartPrintRow = false;
                bool blnHaveCase = false;
                clsThoracicSurgeons_DataInfo objData = new clsThoracicSurgeons_DataInfo();
                objData = (clsThoracicSurgeons_DataInfo)p_objTransDataInfo;
                // Returns null only when both arrays are null. An empty record array produces zero
                // rows instead.
                if (objData.m_objRecordArr == null && objData.m_objDetailArr == null)
                {
                    return null;
                }
                //主表记录转换
                if (objData.m_objRecordArr != null)
                {
                    //主表   
                    string strRecordRight = "";
                    string strRecordXml = "";
                    // First pass: for every main record, store its special text split by
                    // m_mthSplitXmlByBytes with the argument 38, as {text lines, XML lines, line
                    // count}. objCaseArr ends up with one entry per record, in record order.
                    for (int i = 0; i < objData.m_objRecordArr.Length; i++)
                    {
                        clsThoracicSurgeons_VO objThisRecord = objData.m_objRecordArr[i];
                        dataReel = new object[3];
                        //创建时要保证比主表大小相同
                        strRecordRight = objThisRecord.m_strSPECIAL_RIGHT;
                        strRecordXml = objThisRecord.m_strSPECIAL_XML;
                        // Both custom headings are taken together from the last record whose
                        // m_strCUSTOM1_NAME is not empty.
                        if (objThisRecord.m_strCUSTOM1_NAME != "")
                        {
                            strCustomName1 = objThisRecord.m_strCUSTOM1_NAME;
                            strCustomName2 = objThisRecord.m_strCUSTOM2_NAME;
                        }
                        ctlRichTextBox.m_mthSplitXmlByBytes(strRecordRight, strRecordXml, 38, out strCurrentCaseTextArr, out  strCurrentCaseXmlArr);
                        dataReel[0] = strCurrentCaseTextArr;
                        dataReel[1] = strCurrentCaseXmlArr;
                        // The count slot repeats the length of the text array. The conversion
                        // below reads the array length directly.
                        dataReel[2] = strCurrentCaseTextArr.Length;
                        objCaseArr.Add(dataReel);
                    }
                }
                

                #region "记录或明细LIST个数"
                if (objData.m_objRecordArr != null)
                {
                    intCaseCount = objData.m_objRecordArr.Length;
                }         
                #endregion


                #region " 主表数据装换 "
                int intNow = 0;
                int intMax = 0;
                try
                {
                    // The modify window in hours comes from setting 3001 for the current
                    // hjalriria. A value that does not parse as an integer falls back to 6.
                    intMax = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intMax = 6;
                }
                // Every iteration, whether skipped or not, advances intRecordXHaveAdd exactly
                // once, so it equals i at the start of each pass. This pairs record i with case
                // entry i.
                for (int i = 0; i < intCaseCount; i++)
                {
                    blnIsFindStartPrintRow = false;
                    dataReel = new object[33];
                    // objCurrent is a field, so the last record converted stays available after
                    // the loop, where the pass for leftover entries reads its date.
                    objCurrent = objData.m_objRecordArr[i];

                    // For the last record, objNext is a new, empty VO rather than null, so the
                    // comparisons below run against its default values.
                    clsThoracicSurgeons_VO objNext = new clsThoracicSurgeons_VO();
                    if (i < intCaseCount - 1)
                    {
                        objNext = objData.m_objRecordArr[i + 1];
                    }
                    clsThoracicSurgeons_VO objPrevious = null;
                    if (i > 0)
                    {
                        objPrevious = objData.m_objRecordArr[i - 1];
                    }

                    #region "当两条记录的创建日期、创作者、时间、开单日期都相同就只打印一次"
                    //记录改变原则：该发送内容发生变化或者修改日期距创建日期大于设定小时数算是有修改
                    //为防止出现过在数据库中有记录相同项，却未存储相应的内容问题，这里进行判断
                    //比如记录A与B发送时间和开单日期相同，但A的发送内容都有值，B的发送内容没有值
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        // A record is dropped when the next one has the same create date and open
                        // date, was modified by this record's creator, and was modified less than
                        // intMax whole hours later. Only the later version prints. Example with
                        // intMax 6: modified at 08:00 and then 10:30 gives 2 hours, so the first
                        // is dropped; 08:00 and then 15:00 gives 7, so both print. The dropped
                        // record still uses up its case entry.
                        TimeSpan span = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)span.TotalHours < intMax)
                        {
                            // blnHaveCase stays true for the rest of this call. Once any record
                            // has been dropped, no later cell in the group is coloured red.
                            blnHaveCase = true;
                            intRecordXHaveAdd++;
                            continue;
                        }
                    }
                    #endregion

                    #region "创建人,1次/天显示：YYYY-MM-dd"

                    // Records with no create date get no date, time or key slots. Their row starts
                    // from the observation columns.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        // Slots 0 to 3 and 32 hold keys that are never drawn: record date, record
                        // type, open date, modify date and creator. The row printer reads only
                        // slots 4 to 31.
                        dataReel[0] = objCurrent.m_dtmRecordDate;
                        dataReel[1] = (int)enmRecordsType.Special_Thoracic_Surgeons;
                        dataReel[2] = objCurrent.m_dtmOpenDate;
                        dataReel[3] = objCurrent.m_dtmModifyDate;
                        dataReel[32] = objCurrent.m_strCreateUserID;

                        //每天显示的日期
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            // The date is shown only when the record's day differs from the day of
                            // m_dtmPreRecordDate, and the time whenever the full timestamp
                            // differs. Example: a previous record at 08:00 and this one at 10:00
                            // on the same day give an empty date cell and the time "10:00".
                            dataReel[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            dataReel[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");

                        }
                    }

                    #endregion

                    #region "内容"
                    // Every observation field below follows the same pattern: DST XML when this
                    // version differs from the next one of the same entry, "<root />" otherwise,
                    // and red text when the previous version of the same entry had the field empty
                    // and no record has been dropped.
                    bool blnShowRed = false;
                    string strText = objCurrent.m_strCONSCIOUS_RIGHT;
                    string strXML = ("<root />");
                    // Reaching this point with a next record of the same create and open date
                    // means that record was modified by someone else, or intMax hours or more
                    // later. Both versions then print, and the changed fields of this version
                    // carry DST XML naming the modifying user.
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }

                    // Looks backward: a field that was empty in the previous version of the same
                    // entry is coloured red in this version, whatever its value is now.
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCONSCIOUS_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    clsDSTRichTextBoxValue objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        // blnShowRed is cleared after use, so the next field starts uncoloured.
                        blnShowRed = false;
                    }
                    // Slot 6 takes m_strCONSCIOUS_RIGHT. Slots 7 to 15 take the two PUPILDIAMETER,
                    // two PUPILLIGHT, TEMPERATURE, PULSE, BREATHING, BLOODPRESS and BLOODOXYGEN
                    // fields in that order, matching the header columns from 120 to 490.
                    dataReel[6] = objTempValue;

                    strText = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }

                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER1_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[7] = objTempValue;

                    strText = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER2_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[8] = objTempValue;

                    strText = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT1_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[9] = objTempValue;

                    strText = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT2_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[10] = objTempValue;

                    strText = objCurrent.m_strTEMPERATURE_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strTEMPERATURE_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[11] = objTempValue;


                    strText = objCurrent.m_strPULSE_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strPULSE_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }
                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[12] = objTempValue;

                    strText = objCurrent.m_strBREATHING_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strBREATHING_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[13] = objTempValue;

                    strText = objCurrent.m_strBLOODPRESS_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strBLOODPRESS_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[14] = objTempValue;

                    strText = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strBLOODOXYGEN_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[15] = objTempValue;

                    strText = objCurrent.m_strCATHETER1_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strCATHETER1_RIGHT != objCurrent.m_strCATHETER1_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strCATHETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCATHETER1_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    // The six CATHETER fields fill slots 22 to 27, which print in the columns
                    // between x 670 and 860. Slots 16 to 21 are left for the intake and output
                    // pass further down.
                    dataReel[22] = objTempValue;

                    strText = objCurrent.m_strCATHETER2_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strCATHETER2_RIGHT != objCurrent.m_strCATHETER2_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strCATHETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCATHETER2_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[23] = objTempValue;

                    strText = objCurrent.m_strCATHETER3_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strCATHETER3_RIGHT != objCurrent.m_strCATHETER3_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strCATHETER3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCATHETER3_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }
                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[24] = objTempValue;

                    strText = objCurrent.m_strCATHETER4_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strCATHETER4_RIGHT != objCurrent.m_strCATHETER4_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strCATHETER4_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCATHETER4_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[25] = objTempValue;

                    strText = objCurrent.m_strCATHETER5_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strCATHETER5_RIGHT != objCurrent.m_strCATHETER5_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strCATHETER5_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCATHETER5_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[26] = objTempValue;

                    strText = objCurrent.m_strCATHETER6_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strCATHETER6_RIGHT != objCurrent.m_strCATHETER6_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strCATHETER6_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCATHETER6_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[27] = objTempValue;

                    strText = objCurrent.m_strCUSTOM1_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCUSTOM1_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    // The custom values go to slots 28 and 29, under the two headings taken from
                    // the record data.
                    dataReel[28] = objTempValue;

                    strText = objCurrent.m_strCUSTOM2_RIGHT;
                    strXML = ("<root />");
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        if (objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                        {
                            strXML = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPrevious.m_strCUSTOM2_RIGHT) && !blnHaveCase)
                    {
                        blnShowRed = true;
                    }

                    objTempValue = new clsDSTRichTextBoxValue();
                    objTempValue.m_strText = strText;
                    objTempValue.m_strDSTXml = strXML;
                    if (blnShowRed)
                    {
                        objTempValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnShowRed = false;
                    }
                    dataReel[29] = objTempValue;
                    #endregion
                    // The loop body runs at most once because of the break. It pairs this record
                    // with the next unconsumed objCaseArr entry; a skipped record consumes its own
                    // entry when it is skipped.
                    while (intRecordXHaveAdd < objCaseArr.Count)
                    {
                        #region "入/出,外加任意量入和出都有多个时取最大的那个"
                        //任意量入
                        InOrOutItem[] objEveryIntakeArr = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        //任意量出
                        InOrOutItem[] objEveryOutputArr = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                        int intMaxRow = Math.Max(Math.Max(Math.Max(objEveryIntakeArr == null ? 0 : objEveryIntakeArr.Length, objEveryOutputArr == null ? 0 : objEveryOutputArr.Length), objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length), ((string[])((object[])objCaseArr[intRecordXHaveAdd])[0]).Length);

                        for (int m = 0; m < intMaxRow; m++)
                        {
                            // Intake items fill only name and amount, in slots 16 and 17. Output
                            // items fill name, colour, XinZhuan and amount, in slots 18 to 21.
                            if (objEveryIntakeArr != null && objEveryIntakeArr.Length > 0 && m < objEveryIntakeArr.Length)
                            {
                                strText = objEveryIntakeArr[m].Name;
                                strXML = ("<root />");
                                objTempValue = new clsDSTRichTextBoxValue();
                                objTempValue.m_strText = strText;
                                objTempValue.m_strDSTXml = strXML;
                                dataReel[16] = objTempValue;

                                strText = objEveryIntakeArr[m].Amount;
                                strXML = ("<root />");
                                objTempValue = new clsDSTRichTextBoxValue();
                                objTempValue.m_strText = strText;
                                objTempValue.m_strDSTXml = strXML;
                                dataReel[17] = objTempValue;
                            }
                            if (objEveryOutputArr != null && objEveryOutputArr.Length > 0 && m < objEveryOutputArr.Length)
                            {
                                strText = objEveryOutputArr[m].Name;
                                strXML = ("<root />");
                                objTempValue = new clsDSTRichTextBoxValue();
                                objTempValue.m_strText = strText;
                                objTempValue.m_strDSTXml = strXML;
                                dataReel[18] = objTempValue;

                                strText = objEveryOutputArr[m].Color;
                                strXML = ("<root />");
                                objTempValue = new clsDSTRichTextBoxValue();
                                objTempValue.m_strText = strText;
                                objTempValue.m_strDSTXml = strXML;
                                dataReel[19] = objTempValue;

                                strText = objEveryOutputArr[m].XinZhuan;
                                strXML = ("<root />");
                                objTempValue = new clsDSTRichTextBoxValue();
                                objTempValue.m_strText = strText;
                                objTempValue.m_strDSTXml = strXML;
                                dataReel[20] = objTempValue;

                                strText = objEveryOutputArr[m].Amount;
                                strXML = ("<root />");
                                objTempValue = new clsDSTRichTextBoxValue();
                                objTempValue.m_strText = strText;
                                objTempValue.m_strDSTXml = strXML;
                                dataReel[21] = objTempValue;

                            }
                            #region "显示签名人"

                            // sign counts the rows of this record, so only the first row receives
                            // the first signer's m_strLASTNAME_VCHR, even when there are several
                            // signers.
                            sign++;
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                strText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                dataReel[31] = strText;
                            }
                            #endregion
                            // Text line m of this record's case entry goes into slot 30, together
                            // with its matching XML line.
                            if (m < ((string[])((object[])objCaseArr[intRecordXHaveAdd])[0]).Length)
                            {
                                strText = ((string[])((object[])objCaseArr[intRecordXHaveAdd])[0])[m];
                                strXML = ((string[])((object[])objCaseArr[intRecordXHaveAdd])[1])[m];
                                
                                objTempValue = new clsDSTRichTextBoxValue();
                                objTempValue.m_strText = strText;
                                objTempValue.m_strDSTXml = strXML;
                                dataReel[30] = objTempValue;
                            }
                            // The finished row is stored and a fresh empty array replaces it. This
                            // is why the later rows of a record hold nothing except their own
                            // items.
                            objRecordList.Add(dataReel);

                            dataReel = new object[33];
                        }
                        sign = 0;
                        // m_dtmPreRecordDate now holds this record's timestamp, which the next
                        // record's date and time test compares against.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intRecordXHaveAdd++;
                        blnIsFindStartPrintRow = true;
                        #endregion
                        break;
                    }

                    // Runs only when no case entry was left for this record. It applies the same
                    // date suppression and adds one row per signer; the first row carries the
                    // first signer's surname and the observations built above.
                    if (!blnIsFindStartPrintRow && intRecordXHaveAdd == objCaseArr.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            dataReel[4] = null;
                        }
                        int intSignerCount = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int m = 0; m < intSignerCount; m++)
                        {
                            #region "显示签名人"
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {
                                    strText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    dataReel[31] = strText;
                                }
                            }
                            #endregion
                            objRecordList.Add(dataReel);
                            dataReel = new object[33];
                        }
                        // Updates the same date state and signer counter as the main path, so the
                        // next record's date and time test stays consistent.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                }
                #endregion
                #region "处理转换时的遗漏"
                while (objCaseArr != null && intRecordXHaveAdd < objCaseArr.Count && objCaseArr.Count > 0)
                {
                    if (intNow < ((string[])((object[])objCaseArr[intRecordXHaveAdd])[0]).Length)
                    {
                        for (int intCurrent = intNow; intCurrent < ((string[])((object[])objCaseArr[intRecordXHaveAdd])[0]).Length; intCurrent++)
                        {
                            dataReel = new object[33];
                            m_mthSetOtherDetail((object[])objCaseArr[intRecordXHaveAdd], intRecordXHaveAdd, intCurrent, null, out dataReel);
                            if (intCurrent == 0)
                            {
                                //每天一次打印日期
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    dataReel[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }

                                //打印时间
                                dataReel[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intRecordXHaveAdd++;
                        intNow = 0;
                    }
                }
                #endregion

                //assign to array
                object[][] dataDoubleReelArr = new object[objRecordList.Count][];
                // Copies the row list into a jagged array, where each element is one printable
                // row.
                for (int i = 0; i < objRecordList.Count; i++)
                {
                    dataDoubleReelArr[i] = (object[])objRecordList[i];
                }
                return dataDoubleReelArr;
            }
            catch (Exception ex)
            {
                // Shows the error and returns null. m_mthAddDataToGrid then skips the group.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds an otherwise empty 33-slot row whose only content is line intRowOfCurrentDetail
        /// of a case entry. The text comes from slot 0 and the XML from slot 1 of that entry, and
        /// both go into column 30.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsThoracicSurgeons_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[33];
            string strText;
            string strXML;
            strText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            strXML = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue objTempValue = new clsDSTRichTextBoxValue();
            objTempValue.m_strText = strText;
            objTempValue.m_strDSTXml = strXML;
            objOtherDetail[30] = objTempValue;
        }
        /// <summary>
        /// 解析任意量入/出的XML
        /// </summary>
        /// <param name="p_strXML"></param>
        /// <returns></returns>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            // Parses intake or output XML as a sequence of elements. NAME starts a new item, COLOR
            // and XINZHUAN fill it in, and AMOUNT completes it and adds it to the list. Because
            // InOrOutItem is a struct, Add stores a copy, so anything read after AMOUNT never
            // reaches the stored item. Example: NAME a, AMOUNT 1, NAME b, COLOR c, AMOUNT 2 gives
            // two items, a/1 and b/c/2.
            InOrOutItem[] objTransferArr = null;
            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }
            // Reading with XmlNodeType.Element accepts several top-level elements instead of
            // requiring one root element. DTDs are refused and whitespace nodes are skipped.
            XmlParserContext context = new XmlParserContext(null, null, null, XmlSpace.None, Encoding.Unicode);
            XmlTextReader reader = new XmlTextReader(p_strXML, XmlNodeType.Element, context);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            reader.DtdProcessing = DtdProcessing.Prohibit;
            List<InOrOutItem> objList = new List<InOrOutItem>();
            string txt = string.Empty;
            InOrOutItem objItem = new InOrOutItem();
            while (reader.Read())
            {
                XmlNodeType type = reader.NodeType;
                switch (type)
                {
                    case XmlNodeType.Element:
                        if (reader.Name == "NAME")
                        {
                            objItem = new InOrOutItem();
                            // ReadString returns the element's text content and moves the reader
                            // past it.
                            objItem.Name = reader.ReadString();
                        }
                        else if (reader.Name == "COLOR")
                        {
                            objItem.Color = reader.ReadString();
                        }
                        else if (reader.Name == "XINZHUAN")
                        {
                            objItem.XinZhuan = reader.ReadString();
                        }
                        else if (reader.Name == "AMOUNT")
                        {
                            objItem.Amount = reader.ReadString();
                            // An item is kept only when its AMOUNT element arrives. A NAME without
                            // a following AMOUNT is dropped when the next NAME or the end of input
                            // is reached.
                            objList.Add(objItem);
                        }
                        break;
                    case XmlNodeType.EndElement:
                        break;
                    case XmlNodeType.Text:
                        break;
                }
            }
            // An empty list becomes null rather than an empty array. Null, empty or AMOUNT-less
            // input therefore all return null, which the callers check for.
            if (objList.Count > 0)
            {
                objTransferArr = objList.ToArray();
            }
            return objTransferArr;
        }
        /// <summary>
        /// Returns the DST XML of a slot, or "&lt;root /&gt;" for null, for non-rich values and for
        /// a null XML string.
        /// </summary>
        private string m_strGetXml(object obj)
        {
            string str = "";
            if (obj == null)
            {
                str = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objContent = (clsDSTRichTextBoxValue)obj;
                str = objContent.m_strDSTXml != null ? objContent.m_strDSTXml : "<root />";
            }
            else
            {
                str = "<root />";
            }

            return str;
        }

        /// <summary>
        /// 任意量入/出的一项
        /// </summary>
        public struct InOrOutItem
        {
            /// <summary>
            /// Name and Amount are printed for both intake and output items. Color and XinZhuan are
            /// printed only for output items.
            /// </summary>
            public string Name;
            public string Amount;
            public string Color;
            public string XinZhuan;
        }

        #region "========================================= 枚举定义 ========================================="
        /// <summary>
        /// 定义打印信息枚举
        /// </summary>
        private enum enmItemDefination
        {
            //无关个人隐私信息
            InPatientID_Title,
            /// <summary>
            /// Print positions are looked up by the member's ordinal, so inserting or reordering
            /// members shifts the integer used by every caller. InPatientID_Title is 0, Name_Title
            /// 4, BedNo_Title 8, Dept_Title 10 and Page_Name_Title 13.
            /// </summary>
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
            //页眉
            Page_HjalririaName,
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            Print_Date_Title,
            Print_Date,
            //住院病历记录单的可变区域
            //普通内容长度256英文字符或128中文
            RecordDate,
            RecordTime,
            RecordContent,
            RecordSign1,
            RecordSign2
        }

        /// <summary>
        /// TopY, LeftX, RightX, RowStep and RowLinesNum have the same values as the grid literals
        /// in m_mthPrintRectangleInfo: top 150, x from 40 to 1130, 30 per row and 20 row steps.
        /// </summary>
        enum enmRecordRectangleInfo
        {
            TopY = 150,
            LeftX = 40,
            RightX = 1130,
            RowStep = 30,
            RowLinesNum = 20,
            VOffSet = 15,
            //竖坐标线
            ColumnsNum = 20,        //竖线的条数
            ColumnsMark1 = 80,           //第一个坐标坐标的位置
            ColumnsMark2 = 130,
            ColumnsMark3 = 160,
            ColumnsMark4 = 190,
            ColumnsMark5 = 220,
            ColumnsMark6 = 250,
            ColumnsMark7 = 290,
            ColumnsMark8 = 320,
            ColumnsMark9 = 350,
            ColumnsMark10 = 420,
            ColumnsMark11 = 450,
            ColumnsMark12 = 480,
            ColumnsMark13 = 510,
            ColumnsMark14 = 540,
            ColumnsMark15 = 570,
            ColumnsMark16 = 600,
            ColumnsMark17 = 630,
            ColumnsMark18 = 660,
            ColumnsMark19 = 690,
            ColumnsMark20 = 720,
            ColumnsMark21 = 750,
            ColumnsMark22 = 780,
            ColumnsMark23 = 820,
            ColumnsMark24 = 850,
            ColumnsMark25 = 880,
            ColumnsMark26 = 1020

        }
        #endregion

        /// <summary>
        /// 定义内嵌类 用于存储记录类型的打印位置
        /// </summary>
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

        private class clsEveryRecordPageInfo
        {
            /// <summary>
            /// Of these fields, m_mthPrintTitleInfo draws the bed number, name, sex, department and
            /// inpatient ID.
            /// </summary>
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

        /// <summary>
        /// 定义内嵌类 用于存储记录类型的打印位置
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// Converts the integer to enmItemDefination by ordinal and looks up its point. Any
            /// member without a case, such as the page-number items, lands at (400, 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                return this.m_getCoordinatePoint((enmItemDefination)System.Enum.ToObject(typeof(enmItemDefination), p_intItemName));
            }
            private PointF m_getCoordinatePoint(enmItemDefination p_intItemName)
            {
                switch (p_intItemName)
                {

                    // All patient fields share y 130, on a single line between the title rule at y
                    // 110 and the grid top at y 150.
                    case enmItemDefination.Page_HjalririaName: return new PointF(500, 40);       //医院名称坐标
                    case enmItemDefination.Page_Name_Title: return new PointF(480, 65);            //表单标题坐标
                    case enmItemDefination.BedNo_Title: return new PointF(80, 130);            //床号标题
                    case enmItemDefination.BedNo: return new PointF(130, 130);            //床号
                    case enmItemDefination.Name_Title: return new PointF(190, 130);            //姓名标题
                    case enmItemDefination.Name: return new PointF(240, 130);            //姓名
                    case enmItemDefination.Sex_Title: return new PointF(340, 130);            //性别标题
                    case enmItemDefination.Sex: return new PointF(390, 130);            //性别
                    case enmItemDefination.Dept_Title: return new PointF(440, 130);            //科室标题
                    case enmItemDefination.Dept: return new PointF(490, 130);            //科室
                    case enmItemDefination.InPatientID_Title: return new PointF(600, 130);            //住院号标题
                    case enmItemDefination.InPatientID: return new PointF(660, 130);            //住院号
                    default: return new PointF(400, 400);
                }
            }
        }
        #endregion
    }
}
