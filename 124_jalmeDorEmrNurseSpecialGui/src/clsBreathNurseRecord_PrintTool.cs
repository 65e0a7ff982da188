/*
 * Prints a breathing-ward nursing record sheet for one patient with GDI+, on a fixed grid with 16
 * data rows per page. The data comes from one of two places. Either m_mthSetPrintInfo is called
 * and m_mthInitPrintContent then loads records from the records domain, lazily through
 * m_objGetPrintInfo or m_mthBeginPrint, or a prepared print-info object is handed to
 * m_mthSetPrintContent. m_mthInitPrintTool must run before any page is drawn, because every
 * drawing method uses the fonts, brush and page-setting object it creates. Each page draws title,
 * grid and captions, then m_mthAddDataToGrid expands records into rows and resumes on the next
 * page from saved indexes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml;

using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// All paging state lives in instance fields shared by the drawing methods, so one instance
    /// handles one job at a time. A new job starts cleanly only after m_mthEndPrint has reset the
    /// record, row and page counters.
    /// </summary>
    public class clsBreathNurseRecord_PrintTool : infPrintRecord
    {
        #region 宏变量定义
        /// <summary>
        /// Created by m_mthInitPrintContent and used again by m_mthEndPrint to write first-print
        /// dates back. It is not created when the content arrives through
        /// m_mthSetPrintContent(object), which is why m_mthEndPrint checks m_blnIsFromDataSource
        /// before touching it.
        /// </summary>
        private clsRecordsDomain m_objRecordsDomain = null;

        /// <summary>
        /// Instantiated in m_mthInitPrintTool; each of its integer fields starts at zero.
        /// </summary>
        private clsBreathNurseRecord_PrintTool.clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;

        //定义递交给外部程序的参数
        private clsPrintInfo_BreathNurseRecord m_objPrintInfo = null;
        //当前病人病历的需打印记录数
        private clsBreathNurseRecord_DataInfo[] m_objPrintDataArr = null;

        //主体内容打印(需分页打印)的位置指针
        private int intCaseRowCount = 0;

        #region 当前病历的ByVal
        string[] strCurrentCaseTextArr = null;
        string[] strCurrentCaseXmlArr = null;
        string[] strCurrentCaseCreateDateArr = null;
        #endregion

        #region 当前正在打印的ByVal
        /// <summary>
        /// 打印内容的二维数组
        /// </summary>
        private object[][] objDataArr = null;
        #endregion

        #region 创建打印类工具ByVale

        /// <summary>
        /// Raised by m_strConvertObjectValue whenever a converted cell carries m_blnUnderDST.
        /// m_blnPrintOneRowValueCS clears it after the fixed columns, and the special-notes
        /// conversion after that may raise it again.
        /// </summary>
        private bool m_bSummaryRow = false;
        /// <summary>
        /// Holds the record date of the last entry turned into rows. m_objGetRecordsValueArr
        /// compares each entry against it: the date cell stays empty when the day repeats, and the
        /// time cell stays empty when the exact timestamp repeats. It then advances the value.
        /// Because a record is rebuilt on every page it appears on, m_mthAddDataToGrid saves and
        /// restores this value around a page break.
        /// </summary>
        private DateTime m_dtmPreRecordDate = DateTime.MinValue;

        /// <summary>
        /// True after m_mthSetPrintInfo and false after m_mthSetPrintContent(object). While true,
        /// m_objGetPrintInfo may load data on demand and m_mthEndPrint writes first-print dates
        /// back to the domain.
        /// </summary>
        private bool m_blnIsFromDataSource = true;

        /// <summary>
        /// Counts the rows drawn on the current page, from 0 up to 16. The vertical position of
        /// each row is computed from it, and m_blnCheckPageChange wraps it to zero when the page is
        /// full.
        /// </summary>
        private int m_intCurrentPagePrintRow = 0;
        /// <summary>
        /// Index of the next row to draw within objDataArr. When a page fills it keeps pointing at
        /// the undrawn row; it returns to zero once all rows of a record are drawn.
        /// </summary>
        private int m_intCurrentContentRow = 0;
        private int m_intMainCurrentPagePrintRow = 0;
        /// <summary>
        /// Index into m_objPrintInfo.m_objTransDataArr of the record being printed. The page loop
        /// starts from it, so a new page resumes on the record that overflowed the previous one.
        /// </summary>
        private int m_intMainCurrentContentRow = 0;

        #endregion

        /// <summary>
        /// Set true by m_mthSetPrintInfo. It becomes false only after a successful load or after
        /// m_mthSetPrintContent(object), so a skipped or failed load is tried again on the next
        /// m_objGetPrintInfo call.
        /// </summary>
        bool m_blnWantInit = true;

        //打印辅助控件
        private clsPrintRichTextContext m_objPrintContext;

        //当前处理的记录
        private clsBreathNurseRecord_VO objCurrent;
        //签名计数
        private int intCurrentSign;

        //自定义列的名称
        private string strCustomName = "";
        /// <summary>
        /// Keeps the raw text of system setting 3001. m_objGetRecordsValueArr reads the same
        /// setting again and parses it as a whole number of hours.
        /// </summary>
        private string m_strCanModifyTime = "";
        //上一次打印的日期信息
        private string strTempDate = string.Empty;

        /// <summary>
        /// Passed to m_blnPrintOneValueCS. It is set to 280 at a page break and to 370 when a job
        /// ends.
        /// </summary>
        int m_intPosY = 280;
        int intTempDeltaY = 40;

        //当前页数
        int intNowPage = 1;

        private bool m_blnBeginPrintNewRecord = true;
        private bool blnBeginPrintNewRecord = true;
        private int intNowRow = 1;

        /// <summary>
        /// The name passed here becomes the caption of the custom column until a record supplies
        /// its own non-empty m_strCUSTOM_NAME. Setting 3001 is read once here as text, using the id
        /// held in clsGlobalValueTool.m_OblGlobalHjalriria.
        /// </summary>
        public clsBreathNurseRecord_PrintTool(string p_strCustomName)
        {
            this.strCustomName = p_strCustomName;
            m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Leaves strCustomName empty, so the custom column caption stays blank unless a record
        /// supplies a name.
        /// </summary>
        public clsBreathNurseRecord_PrintTool()
        { }



        #endregion

        #region 接口实现函数
        /// <summary>
        /// Starts a database-backed job. It copies the patient's identity fields into a fresh
        /// print-info object and marks the content as needing a load. A null patient gives empty
        /// strings, and DateTime.MinValue for the HIS admission date. The register id copied here
        /// is the key m_mthInitPrintContent loads by, and an empty inpatient id makes every later
        /// step skip the data.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;

            clsEmrPatient_VO l_objPatient = p_objPatient;
            // A new object on each call, so arrays loaded for an earlier patient are no longer
            // reachable through m_objPrintInfo.
            m_objPrintInfo = new clsPrintInfo_BreathNurseRecord();
            //基本字符独立打印
            m_objPrintInfo.m_strInPatentID = l_objPatient != null ? l_objPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = l_objPatient != null ? l_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = l_objPatient != null ? l_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = l_objPatient != null ? l_objPatient.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_strBedName = l_objPatient != null ? l_objPatient.m_strCODE_CHR : "";
            m_objPrintInfo.m_strDeptName = l_objPatient != null ? l_objPatient.m_strDeptName : "";
            m_objPrintInfo.m_strAreaName = l_objPatient != null ? l_objPatient.m_strAreaName : "";
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_StrRegisterId = l_objPatient != null ? l_objPatient.m_strREGISTERID_CHR : "";
            //基本字符独立打印--HIS住院号 和 HIS住院日期
            m_objPrintInfo.m_strHISInPatientID = l_objPatient != null ? l_objPatient.m_strHISInPatientID : "";
            m_objPrintInfo.m_dtmHISInPatientDate = (l_objPatient != null) ? l_objPatient.m_dtmHISInDate : DateTime.MinValue;
        }

        /// <summary>
        /// Loads every breathing nursing record for the register id and converts them for printing.
        /// It requires m_mthSetPrintInfo first and shows a message otherwise. It returns quietly
        /// when the inpatient id is empty or when the domain call returns zero or less; in both
        /// cases m_blnWantInit stays true.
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


            m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.BreathNurseRecord);
            // The ref arguments fill three parallel arrays: the transfer records, their
            // first-print dates and their first-print flags. m_mthEndPrint later walks the flags
            // by the same index to pick records and dates.
            long l_lngRes = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId,
                                                                 0,
                                                                 ref m_objPrintInfo.m_objTransDataArr,
                                                                 ref m_objPrintInfo.m_dtmFirstPrintDateArr,
                                                                 ref m_objPrintInfo.m_blnIsFirstPrintArr);
            // A zero or negative result counts as no data and shows no message, so the caller sees
            // this only through m_objGetPrintInfo returning null.
            if (l_lngRes <= 0)
            {
                return;
            }

            // When m_mthSetPrintContent rejects the arrays, m_objPrintDataArr keeps its earlier
            // value, and the next line still copies that value into the print info.
            m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;

            // Cleared only on this path, after data has actually been loaded and converted.
            m_blnWantInit = false;

        }

        /// <summary>
        /// Accepts print info prepared elsewhere, for example the object returned by
        /// m_objGetPrintInfo, and switches the tool out of database mode. No lazy load and no
        /// first-print update happen for this content. The check compares the simple runtime type
        /// name, so even a derived class raises the message, and a null argument throws at GetType.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_BreathNurseRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }

            m_blnIsFromDataSource = false;
            // Execution reaches this cast even after the message above, so an object of another
            // type stops here.
            m_objPrintInfo = (clsPrintInfo_BreathNurseRecord)p_objPrintContent;

            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;


            m_blnWantInit = false;
        }

        /// <summary>
        /// Returns the print info only when it holds at least one converted record, and null
        /// otherwise, so null tells the caller there is nothing to print. In database mode it loads
        /// on demand first. If m_mthSetPrintInfo was never called, it shows a message and returns
        /// null.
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

            // After a skipped or failed load, m_objPrintDataArr is still null, so the result is
            // null rather than an empty sheet.
            if (m_objPrintInfo.m_objPrintDataArr == null ||
                m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            else
            {
                return m_objPrintInfo;
            }
        }

        #endregion

        #region 私有函数实现
        #region 宏变量
        /// <summary>
        /// Created by m_mthInitPrintTool and released by m_mthDisposePrintTools. Every drawing
        /// method assumes these fonts, the pen and the brush exist.
        /// </summary>
        private Font m_fotTitleFont, m_fotHeaderFont, m_fotSmallFont, m_fotTinyFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        //当前打印记录的打印数组指针
        private int m_intCurrentRecord;
        //某一条打印记录中当前打印的行
        private int m_intNowRowInOneRecord;
        //打印日期的二维数组(组成 m_strValueArr第一维)
        private string[][] m_strValueArr;

        //打印页面的参数类
        private clsPrintPageSettingForRecord m_objPageSetting;

        //每一条打印记录被分割成的打印行数
        private int m_intRowNumberForPrintData = 0;
        //m_strValueArr 当前行数
        private int m_intRowNumberInValueArr = 0;
        //temp当前行数
        private int m_intRowNumberInTempArr = 0;
        #endregion
        #region 初始化工具
        /// <summary>
        /// Must run before the first page, because title, grid, captions and rows all draw with the
        /// objects made here and read positions from m_objPageSetting. It resets the page number to
        /// 1 but leaves the record and row indexes alone. Those start at zero from their
        /// initialisers and are reset by m_mthEndPrintSub after each job.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // The 9 pt font draws every data cell. The 12 pt font draws the patient line and the
            // column captions. The 10.5 pt font draws the date and time captions.
            m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotSmallFont = new Font("SimSun", 12f);
            m_fotTinyFont = new Font("SimSun", 9f);
            m_GridPen = new Pen(Color.Black, 1.0f);
            m_slbBrush = new SolidBrush(Color.Black);

            m_objPageSetting = new clsPrintPageSettingForRecord();

            //初始化打印辅助控件
            this.m_objPrintContext = new clsPrintRichTextContext(Color.Black, m_fotSmallFont);
            //计算每个单元的打印长度
            this.m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();

            m_intCurrentRecord = 0;
            //每个病人打印记录从第一页开始打印
            intNowPage = 1;
            //声明打印记录开始的新页
            blnBeginPrintNewRecord = true;

        }

        #endregion

        #region 环境擦除
        /// <summary>
        /// Releases the GDI+ objects created by m_mthInitPrintTool. Calling it before that method
        /// throws NullReferenceException on the null fields. After it, m_mthInitPrintTool must run
        /// again before anything more is printed.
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

        #endregion

        #region 用户调用打印函数
        /// <summary>
        /// 用户开始打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs; any other type fails this cast.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }


        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs. The drawing for one page happens in
            // m_mthPrintPageSub.
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 预览打印
        /// </summary>
        /// <param name="p_pstDefault"></param>
        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            // Preview path. The dialog raises begin, frame, content and end events, and the
            // handlers below pass them to the same methods the direct print path uses, so the
            // paging state advances the same way. m_mthInitPrintTool must already have run, since
            // the frame and content handlers draw with its fonts.
            frmPrintPreviewDialogPF l_frmPreview = new frmPrintPreviewDialogPF();

            // The handlers are attached to a dialog created on each call, so repeated previews do
            // not pile up handlers on a shared object.
            l_frmPreview.m_evtBeginPrint += new PrintEventHandler(frmPreview_m_evtBeginPrint);
            l_frmPreview.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            l_frmPreview.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            l_frmPreview.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            // ShowDialog blocks until the preview window is closed.
            l_frmPreview.ShowDialog();
        }

        /// <summary>
        /// 预览打印，响应开始打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            // Shares the direct path's begin logic, so preview loads the records lazily in the
            // same way.
            m_mthBeginPrint(e);
        }

        /// <summary>
        /// 预览打印，响应结束打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            // Routes to m_mthEndPrint, so the first-print update and the counter reset run
            // whenever the dialog reports an end of printing.
            m_mthEndPrint(e);
        }

        /// <summary>
        /// 预览打印，响应内容打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // Content is drawn separately from the frame. m_mthAddDataToGrid sets HasMorePages on
            // these arguments, and that is what drives further preview pages.
            m_mthAddDataToGrid(e);
        }

        /// <summary>
        /// 预览打印，响应打印模板打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Same order as m_mthPrintPageSub: title, then grid lines, then column captions.
            m_mthPrintTitleInfo(e);
            m_mthPrintRectangleInfo(e);
            m_mthPrintHeaderInfo(e);
        }
        #endregion

        #region 页面打印方法
        /// <summary>
        /// Runs once when a job ends. For a database-backed job that was not cancelled, it reports
        /// the records printed for the first time to the domain. After that it always resets the
        /// paging state. On the database path it relies on m_mthInitPrintContent having created
        /// m_objRecordsDomain.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            //更改首次打印日期
            if (m_blnIsFromDataSource && m_objPrintInfo.m_strInPatentID != "")
            {
                if (!((PrintEventArgs)p_objPrintArg).Cancel &&
                    m_objPrintInfo.m_blnIsFirstPrintArr != null)
                {
                    ArrayList l_lstFlag = new ArrayList();
                    ArrayList l_lstOpenDate = new ArrayList();
                    int l_intIndex = -1;
                    // Collects the flag and open date of every record marked as printed for the
                    // first time. Example: flags true, false, true gather entries 0 and 2, and
                    // l_intIndex ends at 2.
                    for (int l_intLoop = 0; l_intLoop < m_objPrintInfo.m_blnIsFirstPrintArr.Length; l_intLoop++)
                    {
                        if (m_objPrintInfo.m_blnIsFirstPrintArr[l_intLoop] == true)
                        {
                            l_lstFlag.Add(m_objPrintInfo.m_objTransDataArr[l_intLoop].m_intFlag);
                            l_lstOpenDate.Add(m_objPrintInfo.m_objTransDataArr[l_intLoop].m_objRecordContent.m_dtmOpenDate);
                            l_intIndex = l_intLoop;
                        }
                    }

                    // l_intIndex stays -1 when no entry is flagged, and then nothing is written.
                    if (l_intIndex >= 0)
                    {
                        // A single call covers all flagged records. The first-print date sent is
                        // the one stored for the last flagged entry, so with entries 0 and 2 it is
                        // the date of entry 2.
                        m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId,
                                                          (int[])l_lstFlag.ToArray(typeof(int)),
                                                          (DateTime[])l_lstOpenDate.ToArray(typeof(DateTime)),
                                                          m_objPrintInfo.m_dtmFirstPrintDateArr[l_intIndex]);
                    }
                }

            }
            // The page and row counters are reset after every job, whatever the data source.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }
        //在此函数中,将所有的要打印的TransDataInfo转换为clsBreathNurseRecord_DataInfo类型数组
        //对m_objPrintDataArr成员进行赋值
        private void m_mthSetPrintContent(
            clsTransDataInfo[] p_objTransDataArr,
            DateTime[] p_dtmFirstPrintDate)
        {
            // Converts the transfer records to the breathing-record type. Both arrays must be
            // non-null and of equal length. Otherwise a message is shown and m_objPrintDataArr
            // keeps its previous value.
            try
            {
               

                if (p_objTransDataArr == null ||
                    p_dtmFirstPrintDate == null ||
                    p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }

                // The array is allocated before the typed conversion. If ToArray throws
                // InvalidCastException, the catch leaves this same-length array of nulls in place.
                m_objPrintDataArr = new clsBreathNurseRecord_DataInfo[p_objTransDataArr.Length];
                ArrayList l_lstPrintData = new ArrayList();
                l_lstPrintData.AddRange(p_objTransDataArr);

                // ArrayList.ToArray(Type) builds a typed array, so every element must be a
                // clsBreathNurseRecord_DataInfo.
                m_objPrintDataArr = (clsBreathNurseRecord_DataInfo[])l_lstPrintData.ToArray(typeof(clsBreathNurseRecord_DataInfo));
                
            }
            catch (Exception l_excError)
            {
                // Errors only reach the console; the caller gets no return value or message.
                System.Console.WriteLine(l_excError.Message);
            }
            
        }
        //
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // ArrayList.Sort relies on each element's IComparable implementation, and an element
            // without one makes Sort throw InvalidOperationException. The sorted copy replaces the
            // caller's array through the ref parameter.
            ArrayList l_lstTransData = new ArrayList(p_objTansDataInfoArr);
            l_lstTransData.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])l_lstTransData.ToArray(typeof(clsTransDataInfo));
        }
        //模板数据绑定
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Loads records only when none are present, so a job started again with data already
            // loaded reuses it. m_objPrintInfo must be set, or this line throws.
            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }
        }

        //打印模板
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            try
            {
                // Cleared first, so that only m_mthAddDataToGrid, which sets it true when rows
                // remain, can ask for another page.
                p_objPrintPageArg.HasMorePages = false;

                m_mthPrintTitleInfo(p_objPrintPageArg);
                m_mthPrintRectangleInfo(p_objPrintPageArg);
                m_mthPrintHeaderInfo(p_objPrintPageArg);
                m_mthAddDataToGrid(p_objPrintPageArg);
                
            }
            catch (Exception l_excError)
            {
                // An error on a page is shown with its stack trace and ends that page;
                // HasMorePages keeps whatever value it had when the error occurred.
                clsEmrPublicMethod.ShowInformationMessageBox(l_excError.Message + "\r\n" + l_excError.StackTrace);
            }

        }

        #region 打印后事件
        /// <summary>
        /// 界面打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Returns the record and row indexes to zero and the page number to 1, so the next job
            // or preview starts with the first record at the top of page 1.
            m_intCurrentRecord = 0;
            //第一页开始打印
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
            m_intRowNumberForPrintData = 0;
            m_intCurrentContentRow = 0;
            m_intMainCurrentContentRow = 0;
            m_intCurrentPagePrintRow = 0;
            m_intPosY = 370;
        }

        #endregion

        #region 打印标题信息
        //记录标题小节部分
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            //标题栏中每一个记录单的一行包括的数据
            clsEveryRecordPageInfo l_staEveryPageRowInfo = new clsEveryRecordPageInfo();
            // The header copies its values from m_objPrintInfo on every page. The inpatient number
            // it shows is m_strHISInPatientID, not m_strInPatentID.
            l_staEveryPageRowInfo.strAge = m_objPrintInfo.m_strAge;
            l_staEveryPageRowInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            l_staEveryPageRowInfo.strBedNo = m_objPrintInfo.m_strBedName;
            l_staEveryPageRowInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            l_staEveryPageRowInfo.strSex = m_objPrintInfo.m_strSex;
            l_staEveryPageRowInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            l_staEveryPageRowInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;

            l_staEveryPageRowInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            // The print timestamp stays empty for a sheet without a patient id.
            l_staEveryPageRowInfo.strPrintDate = (m_objPrintInfo.m_strInPatentID != "") ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";

            // The title's position comes from the page-setting table. The 3-unit rule beneath it
            // spans x 80 to 1080 at y 110, above the patient line at y 130 and the grid top at y
            // 150.
            e.Graphics.DrawString("护 理 记 录 单（呼吸科）", new Font("黑体", 18),
                m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));

            e.Graphics.DrawLine(new Pen(Color.Black, 3f), 80, 110, 1080, 110);

            // Each field draws a label padded with underscores, then the value at a point 50 units
            // to the right (60 for the inpatient number), so the value lands on the underline.
            // Example: the bed label is at x 80 and the bed value at x 130.
            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(l_staEveryPageRowInfo.strBedNo, m_fotSmallFont, m_slbBrush,
                 m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));

            e.Graphics.DrawString("姓名:"+"__________", m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(l_staEveryPageRowInfo.strPatientName, m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));

            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(l_staEveryPageRowInfo.strSex, m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));

            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(l_staEveryPageRowInfo.strDeptName, m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));

            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(l_staEveryPageRowInfo.strInPatientID, m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
        }

        //通用多行处理函数
        //用于单行字符数小于40个汉字的打印
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // Draws one centred cell value. Text longer than iLimitLenth+1 characters goes into a
            // rectangle starting at y+1, so its wrapped lines fill the cell from the top. Exactly
            // iLimitLenth+1 characters use fotSmall at y+yOff, and shorter text uses fotNormal at
            // y+yOff. Example with limit 6 and yOff 15: an 8-character value starts at y+1, and
            // one of 7 or fewer starts at y+15.
            RectangleF l_rcBoundMulti;
            RectangleF l_rcBoundSingle;
            StringFormat l_sftFormat;

            l_rcBoundMulti = new RectangleF(x, y + 1, x1 - x, y1 - y);
            l_rcBoundSingle = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            l_sftFormat = new StringFormat();
            l_sftFormat.Alignment = StringAlignment.Center;
            // LineLimit keeps only lines that fit fully inside the rectangle's height, so a long
            // value in a 30-unit row is cut at whole lines and does not spill into the next row.
            l_sftFormat.FormatFlags = StringFormatFlags.LineLimit;

            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {

                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, l_rcBoundMulti, l_sftFormat);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, l_rcBoundSingle, l_sftFormat);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, l_rcBoundSingle, l_sftFormat);
            }
        }

        //通用多行处理函数(字符数超过20个时使用)
        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // Always draws at y+yOff in a single font, with the same centring and whole-line
            // clipping as the other overloads.
            RectangleF l_rcBoundMulti;
            StringFormat l_sftFormat;

            l_rcBoundMulti = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            l_sftFormat = new StringFormat();
            l_sftFormat.Alignment = StringAlignment.Center;
            l_sftFormat.FormatFlags = StringFormatFlags.LineLimit;

            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, l_rcBoundMulti, l_sftFormat);
        }

        //取得文本对应的DST格式XML
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID,
            string p_strModifyUserName)
        {
            // Wraps plain text in the rich-text box's DST XML, tagged with the modifying user's id
            // and name and coloured black on white. The result travels with the cell value as its
            // m_strDSTXml.
            string l_strRtfXML = ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID,
                p_strModifyUserName, Color.Black, Color.White);
            return l_strRtfXML;
        }

        /// <summary>
        /// Follows the same length rules as the PrintPageEventArgs overload, but draws every branch
        /// in m_fotSmallFont with a black brush. The captions call it with limit 0 and y1 equal to
        /// y, which gives a zero-height rectangle. GDI+ applies no vertical limit for a zero
        /// height, so labels containing \n stack downward from y.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            RectangleF l_rcBoundMulti;
            RectangleF l_rcBoundSingle;
            StringFormat l_sftFormat;

            l_rcBoundMulti = new RectangleF(x, y + 1, x1 - x, y1 - y);
            l_rcBoundSingle = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            l_sftFormat = new StringFormat();
            l_sftFormat.Alignment = StringAlignment.Center;
            l_sftFormat.FormatFlags = StringFormatFlags.LineLimit;

            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {

                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, l_rcBoundMulti, l_sftFormat);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, l_rcBoundSingle, l_sftFormat);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, l_rcBoundSingle, l_sftFormat);
            }
        }
        #endregion

        #region 打印表格框架
        //打印表格标题
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            // Captions are placed by hand to match the vertical lines drawn in
            // m_mthPrintRectangleInfo, so moving a column means changing both methods. "日期" and
            // "时间" sit on either side of the diagonal that splits the merged first header cell.
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);

            //切割栏位
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 190, 140, 190, 0, 0, "意\n识", e.Graphics);
            // The pupil group spans x 140 to 220. Diameter and light reaction take 40 units each,
            // and each splits into 20-unit left and right columns on the lowest header line.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 140, 157, 220, 157, 0, 0, "瞳孔", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 140, 180, 180, 180, 0, 0, "直径\n mm", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 180, 220, 180, 0, 0, "对光\n反射", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 140, 235, 160, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 160, 235, 180, 235, 0, 0, "右", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 235, 200, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 200, 235, 220, 235, 0, 0, "右", e.Graphics);
            

            //切割体温脉搏栏位
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 220, 157, 260, 157, 0, 0, "T\n\n\n℃", e.Graphics);
            //20050921调整脉搏字独立一行
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 260, 147, 300, 147, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);

            //切割呼吸栏位
            m_mthDrawMultiString(m_fotSmallFont,m_fotSmallFont, 0,300,157,390,157,0,0,"R", e.Graphics);
            //20050921调整呼吸字独立一行
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 300, 157, 340, 157, 0, 0, "\n\n次\n/\n分", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 340, 157, 390, 157, 0, 0, "\n\n呼吸\n困难", e.Graphics);

            //切割血压
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 390, 157, 460, 157, 0, 0, "BP\n\nmm\nHg", e.Graphics);

            //切割血氧饱和度
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 460, 157, 500, 157, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);

            //切割入量
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 500, 157, 580, 157, 0, 0, "入", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 500, 205, 550, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 550, 205, 580, 205, 0, 0, "量\nml", e.Graphics);

            //切割出量
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 580, 157, 660, 157, 0, 0, "出", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 580, 205, 630, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 630, 205, 660, 205, 0, 0, "量\nml", e.Graphics);

            //切割咳嗽咳痰
            m_mthDrawMultiString(new Font("宋体", 8f), new Font("宋体", 8f), 0, 660, 150, 710, 150, 0, 0, "咳嗽/", e.Graphics);
            m_mthDrawMultiString(new Font("宋体", 8f), new Font("宋体", 8f), 0, 660, 165, 710, 165, 0, 0, "咳痰", e.Graphics);

            //切割胸痛发绀 
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 710, 205, 730, 205, 0, 0, "胸\n痛", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 730, 205, 750, 205, 0, 0, "发\n绀", e.Graphics);

            
            //切割吸氧体位
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 750, 157, 790, 157, 0, 0, "吸氧\n\n L/\nmin", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 790, 205, 840, 205, 0, 0, "体位", e.Graphics);

            //切割特殊情况记录和签名
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 900, 157, 1060, 157, 0, 0, "特殊情况记录", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 150, 1130, 150, 0, 0, "护士", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 165, 1130, 165, 0, 0, "签名", e.Graphics);
        }

        //设置表格线型,行高为30,从40到1130
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            // Draws the fixed grid. Horizontal lines run every 30 units from y 150 to 750. The top
            // four rows, 150 to 270, are merged into a header band, and the 16 data rows lie below
            // it. Vertical lines all end at y 750; sub-columns inside a group start lower, at 180
            // or 220.
            int l_intRowLoop;

            for (l_intRowLoop = 0; l_intRowLoop <= 20; l_intRowLoop++)
            {
                // Indexes 1 and 2 draw only partial header lines. Every other index draws a full
                // line from x 40 to 1130.
                if (l_intRowLoop != 1 && l_intRowLoop != 2)
                {
                    e.Graphics.DrawLine(m_GridPen, 40, 150 + 30 * l_intRowLoop, 1130, 150 + 30 * l_intRowLoop);
                }
                else
                {
                    //2005-10-9 for 护理记录单打印表格不合理的情况
                    if (l_intRowLoop == 1)
                    {
                        //面积合并，合并竖线
                        e.Graphics.DrawLine(m_GridPen, 120, 150, 40, 150 + 30 * (l_intRowLoop + 3));
                        // The line at y 180 is drawn in three pieces, leaving gaps at 40–140,
                        // 460–500 and 710–750, where a caption spans the full header height.
                        e.Graphics.DrawLine(m_GridPen, 140, 150 + 30 * l_intRowLoop, 460, 150 + 30 * l_intRowLoop);
                        e.Graphics.DrawLine(m_GridPen, 500, 150 + 30 * l_intRowLoop, 710, 150 + 30 * l_intRowLoop);
                        e.Graphics.DrawLine(m_GridPen, 750, 150 + 30 * l_intRowLoop, 1130, 150 + 30 * l_intRowLoop);
                    }
                    //面积合并，合并横线
                    else if(l_intRowLoop == 2)
                    {
                        // A short line at y 220 runs only under the pupil group, from 140 to 220,
                        // separating its captions from the left and right labels.
                        e.Graphics.DrawLine(m_GridPen, 140, 150 + 30 * l_intRowLoop + 10, 220, 150 + 30 * l_intRowLoop + 10);
                        // Skips index 3, so nothing is drawn at y 240, and the next full line is y
                        // 270, the top of the first data row.
                        l_intRowLoop++;
                    }
                }
            }

            //20行*30=600
            int l_intLengthLoop = 20 * 30;

            //打印内部的列指示线条
            e.Graphics.DrawLine(m_GridPen, 40, 150, 40, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 120, 150, 120, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 140, 150, 140, 150 + l_intLengthLoop);
            // The lines at 160 and 200 start at 220 and split only the left/right cells. The line
            // at 180 starts at 180 and separates diameter from light reaction. The lines at 340,
            // 550 and 630 start at 180, below their group captions.
            e.Graphics.DrawLine(m_GridPen, 160, 220, 160, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 180, 180, 180, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 200, 220, 200, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 220, 150, 220, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 260, 150, 260, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 300, 150, 300, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 340, 180, 340, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 390, 150, 390, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 460, 150, 460, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 500, 150, 500, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 550, 180, 550, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 580, 150, 580, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 630, 180, 630, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 660, 150, 660, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 710, 150, 710, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 730, 150, 730, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 750, 150, 750, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 790, 150, 790, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 840, 150, 840, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 900, 150, 900, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 1060, 150, 1060, 150 + l_intLengthLoop);
            e.Graphics.DrawLine(m_GridPen, 1130, 150, 1130, 150 + l_intLengthLoop);
            
            //血压列的斜线
            for (int c = 4; c < 20; c++)
            {
                // One slash per data row in the blood pressure column, from top right to bottom
                // left; c from 4 to 19 covers y 270 to 750. m_blnPrintOneRowValueCS prints the two
                // pressures on either side of it.
                e.Graphics.DrawLine(m_GridPen, 460, 150 + 30 * c, 390, 150 + 30 * (c + 1));
            }
        }


        #endregion

        //将记录的数组数据打印到表格
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            // Prints as many rows as fit on the current page, starting at record
            // m_intMainCurrentContentRow and its row m_intCurrentContentRow. Each record is
            // expanded by m_objGetRecordsValueArr every time it is visited, including again on the
            // next page when it was cut off. On overflow it saves its position and sets
            // HasMorePages. Otherwise it runs to the last record and leaves HasMorePages false.
            intNowRow = 1;
            int l_intBottomY = 760;



            // The page number is drawn before any data check, so even a sheet without data shows
            // its number at y 770, below the grid.
            e.Graphics.DrawString("第 " + intNowPage.ToString()+" 页", m_fotSmallFont, 
                m_slbBrush, 940, (float)(l_intBottomY + 10));

            // Without a patient id only the frame and the page number are printed.
            if (m_objPrintInfo.m_strInPatentID == "")
                return;

            m_intCurrentRecord = 0;
            // Iterates m_objPrintInfo.m_objTransDataArr. Each element must be a
            // clsBreathNurseRecord_DataInfo or the cast below throws, and m_mthPrintPageSub then
            // reports the error.
            for (int i = m_intMainCurrentContentRow; i < m_objPrintInfo.m_objTransDataArr.Length; i++)
            {
                //获取一条打印记录
                clsBreathNurseRecord_DataInfo l_objDataInfo = new clsBreathNurseRecord_DataInfo();
                l_objDataInfo = (clsBreathNurseRecord_DataInfo)m_objPrintInfo.m_objTransDataArr[i];

                // Saved before the rebuild below, which advances m_dtmPreRecordDate. Restoring it
                // on overflow lets the next page rebuild this record with the same date and time
                // cells.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                //整理出此条记录中要打印的主体内容
                objDataArr = this.m_objGetRecordsValueArr(l_objDataInfo);

                // A null result, meaning no entries or a conversion error, skips the record
                // without printing anything; the record index still advances below.
                if (objDataArr != null)
                {
                    // Starts from m_intCurrentContentRow, which is non-zero only when resuming a
                    // record cut off by the previous page. m_blnPrintOneRowValueCS advances that
                    // field itself, keeping it in step with the loop variable.
                    for (m_intCurrentRecord = m_intCurrentContentRow; m_intCurrentRecord < objDataArr.Length; m_intCurrentRecord++)
                    {
                        enmReturnValue l_enmReturn = m_blnPrintOneValueCS(e, m_intPosY);
                        if (l_enmReturn == enmReturnValue.Failed)
                        {
                            e.HasMorePages = false;
                        }

                        // The row limit is reached. The undrawn row stays in
                        // m_intCurrentContentRow and the record in m_intMainCurrentContentRow, so
                        // the next page call resumes exactly there.
                        if (l_enmReturn == enmReturnValue.OutOfRowLimit)
                        {
                            //记录该行数据的打印位置
                            m_intRowNumberForPrintData = m_intCurrentRecord;
                            m_dtmPreRecordDate = dtmPreRecordDate;

                            m_intPosY = 280;
                            e.HasMorePages = true;
                            
                            return;
                        }

                        // Each drawn row clears HasMorePages, so the flag is true only when the
                        // method returns through the overflow branch above.
                        if (l_enmReturn == enmReturnValue.Successful)
                        {
                            e.HasMorePages = false;
                            blnBeginPrintNewRecord = true;

                        }
                    }

                    // Reset so that the next record starts at its first row.
                    m_intCurrentContentRow = 0;
                }
                //记录该条记录已经打印
                m_intMainCurrentContentRow++;
            }
        }

        //一个记录条目的具体输出实现.
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {

            // Prints one row. Unless the page was full, it then clears the two value-array
            // counters.
            enmReturnValue l_enmReturn = new enmReturnValue();
            l_enmReturn = m_blnPrintOneRowValueCS(e);
            //仅用于区分是打印记录的第一行，还是上一行不够长，第二行才进入此循环的
            if (l_enmReturn != enmReturnValue.OutOfRowLimit)
            {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }
            return l_enmReturn;
        }


        //把当前对象的值转化为字符串;如果是DST对象,还将关联是否是总结行
        private string m_strConvertObjectValue(object obj)
        {
            // Returns the display text of a cell: empty for null, the m_strText of a DST value
            // (empty when that is null), and ToString for anything else. Cells built by
            // m_objGetRecordsValueArr are DST values, strings for date, time and signer, or null.
            clsDSTRichTextBoxValue l_objRtfValue;
            string l_strRtfValue = "";

            if (obj == null)
            {
                l_strRtfValue = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                l_objRtfValue = (clsDSTRichTextBoxValue)obj;
                if (l_objRtfValue.m_blnUnderDST)
                {
                    m_bSummaryRow = true;
                }
                l_strRtfValue = l_objRtfValue.m_strText != null ? l_objRtfValue.m_strText : "";
            }
            else
            {
                l_strRtfValue = obj.ToString();
            }
            return l_strRtfValue;
        }

        private bool m_blnCheckPageChange(PrintPageEventArgs e)

        {
            #region 假如已经打印满了16行，那么需要添加新页
            // Called before each row is drawn. After 16 rows, numbered 0 to 15, the 17th call
            // resets the counter and increments the page number, and the caller returns without
            // drawing, so that row moves to the next page. The page number is therefore already
            // increased when the next page's footer is drawn.
            if (m_intCurrentPagePrintRow > 15)
            {
                //页面数目+1
                m_intCurrentPagePrintRow = 0;
                intNowPage++;
                return true;
            }
            return false;
            #endregion
        }

        /// <summary>
        /// 打印一行数据
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            // Draws row m_intCurrentContentRow of objDataArr into grid row
            // m_intCurrentPagePrintRow. Each column reads a fixed index of the row array: 4 date,
            // 5 time, 6 to 16 observations, 17 to 20 intake and output, 21 to 26 further
            // observations and the custom column, 27 special notes, 28 signer. A column is drawn
            // only when its text is not blank.
            string l_strRtfValue;
            CharacterRange[] l_chrRange;
            RectangleF l_rctLimitRange = new RectangleF(0, 0, 10000, 100);
            StringFormat l_stfFormat = new StringFormat(StringFormatFlags.LineLimit);

            l_chrRange = new CharacterRange[1];

            l_chrRange[0] = new CharacterRange(0, 0);

            //假如已经打印了相应的行数，那么需要进入下一页打印
            if (m_blnCheckPageChange(e))
                return enmReturnValue.OutOfRowLimit;


            //自定义列的表头
            strCustomName = strCustomName.Replace("\r\n", "");
            // The custom column caption is drawn here, once per row, rather than with the other
            // captions. strCustomName is only taken from the records while m_objGetRecordsValueArr
            // runs. Line breaks are removed first so that the name stays on one caption line.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 840, 190, 900, 190, 0, 0, strCustomName, e.Graphics);


            //日期时间列
            int Left = 40;
            int Right = 120;

            int l_intPosX = (int)enmRecordRectangleInfo.LeftX;

            // Top of the row's cell band. Data rows begin three grid rows below y 150, plus 23.
            // Example: page row 0 gives 150 + 90 + 23 = 263 and lblPosY1 = 293, and text drawn at
            // lblPosY+15 = 278 lands in the first data row, 270 to 300.
            int lblPosY = 150 + (m_intCurrentPagePrintRow + 3) * 30 + 23;
            int lblPosY1 = 150 + (m_intCurrentPagePrintRow + 3 + 1) * 30 + 23;
            int chrSize = 1;
            int offY = 15;

            //日期信息
            int valueCurrWidthLimit = 4;
            // Index 4 is filled only when the day differs from the previous entry's, so most rows
            // leave it blank.
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                e.Graphics.DrawString(l_strRtfValue, m_fotTinyFont, Brushes.Black, l_intPosX + 6, lblPosY + 10);
                // Remembered so that a page whose first row has no date can repeat it.
                strTempDate = l_strRtfValue;
            }
            //新一页的第一行没有日期时，打印上一次的日期信息
            if (strTempDate.Trim().Length != 0 &&
                m_intCurrentPagePrintRow == 0 &&
                l_strRtfValue.Trim().Length == 0)
            {
                // Example: a day's rows run onto a second page and its first row carries no date
                // cell. The date printed last is repeated there, so every page shows the day its
                // first row belongs to.
                e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, l_intPosX + 6, lblPosY + 10);
            }

            
            
            

            //时间
            valueCurrWidthLimit = 5;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                // The time goes 15 units below the date and slightly to the right, in the same
                // 40–120 column.
                e.Graphics.DrawString(l_strRtfValue, m_fotTinyFont, Brushes.Black, l_intPosX + 20, lblPosY + 25);
            }

            //意识
            Left =(int)enmRecordRectangleInfo.ColumnsMark3;
            Right = (int)enmRecordRectangleInfo.ColumnsMark4;
            chrSize = 10;
            valueCurrWidthLimit = 6;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                // All observation cells pass limit 6 and the 9 pt font for both sizes. A value of
                // 7 characters or fewer is drawn at lblPosY+15, and a longer one wraps from
                // lblPosY+1 within the 30-unit row.
                m_mthDrawMultiString(m_fotTinyFont,m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //瞳孔直径 左
            Left = (int)enmRecordRectangleInfo.ColumnsMark4;
            Right = (int)enmRecordRectangleInfo.ColumnsMark5;
            chrSize = 10;
            valueCurrWidthLimit = 7;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //瞳孔直径 右
            Left = (int)enmRecordRectangleInfo.ColumnsMark5;
            Right = (int)enmRecordRectangleInfo.ColumnsMark6;
            chrSize = 10;
            valueCurrWidthLimit = 8;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //对光反射 左
            Left = (int)enmRecordRectangleInfo.ColumnsMark6;
            // The split at x 200 between left and right light reaction has no enum member, so it
            // is written as a number. It matches the vertical line drawn at x 200.
            Right = 200;
            chrSize = 10;
            valueCurrWidthLimit = 9;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //对光反射 右
            Left = 200;
            Right = (int)enmRecordRectangleInfo.ColumnsMark7;
            chrSize = 10;
            valueCurrWidthLimit = 10;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }
            //体温
            Left = (int)enmRecordRectangleInfo.ColumnsMark7;
            Right = (int)enmRecordRectangleInfo.ColumnsMark8;
            chrSize = 10;
            valueCurrWidthLimit = 11;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //脉搏/心率
            Left =(int)enmRecordRectangleInfo.ColumnsMark8;
            Right = (int)enmRecordRectangleInfo.ColumnsMark9;
            chrSize = 10;
            valueCurrWidthLimit = 12;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //呼吸
            Left =(int)enmRecordRectangleInfo.ColumnsMark9;
            Right = 340;
            chrSize = 10;
            valueCurrWidthLimit = 13;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }
            //呼吸困难
            Left = 340;
            Right = 390;
            chrSize = 10;

            valueCurrWidthLimit = 14;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }
            //血压
            
            Left = 390;
            Right = (int)enmRecordRectangleInfo.ColumnsMark12;
            chrSize = 10;
            valueCurrWidthLimit = 15;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);

            //按斜线拆分为收缩压和舒张压

            if (l_strRtfValue != "")
            {
                // A value such as 120/80 is split on '/'. "120" is drawn higher and further left,
                // with the rectangle from x 375 and text at lblPosY+9. "80" is drawn lower and to
                // the right, from x 397 at lblPosY+23. This places the two numbers above and below
                // the column's slash. Parts after the second are not drawn.
                string[] l_strRtfValueTemp = l_strRtfValue.Split('/');
                if (l_strRtfValueTemp.Length > 1)
                {
                    m_mthDrawMultiString(m_fotTinyFont, 
                        m_fotTinyFont, 
                        4, 
                        Left-0xf, 
                        lblPosY + 4,
                        Right, 
                        lblPosY1+4, 
                        chrSize -5, 
                        offY -10, 
                        l_strRtfValueTemp[0], e);
                    m_mthDrawMultiString(m_fotTinyFont, 
                        m_fotTinyFont, 
                        4, 
                        Left+0x7, 
                        lblPosY + 4,
                        Right, 
                        lblPosY1+4, 
                        chrSize +5, 
                        offY +4, 
                        l_strRtfValueTemp[1], e);
                }
                else
                {
                    // Without a slash, the whole value is drawn once in the upper position, with
                    // limit 6.
                    m_mthDrawMultiString(m_fotTinyFont, 
                        m_fotTinyFont, 
                        6, 
                        Left-0x5, 
                        lblPosY + 4,
                        Right, 
                        lblPosY1+4, 
                        chrSize -5, 
                        offY -10, 
                        l_strRtfValueTemp[0], e);
                }
            }
                
            

            //血氧饱和度
            Left = (int)enmRecordRectangleInfo.ColumnsMark12;
            Right = 500;
            chrSize = 10;
            valueCurrWidthLimit = 16;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //入量 内容
            Left = 500;
            Right = 550;
            chrSize = 10;
            valueCurrWidthLimit = 17;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //入量 量
            Left = 550;
            Right = 580;
            chrSize = 10;
            valueCurrWidthLimit = 18;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //出量 内容
            Left = 580;
            Right = 630;
            chrSize = 10;
            valueCurrWidthLimit = 19;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //出量 量
            Left = 630;
            Right = 660;
            chrSize = 10;
            valueCurrWidthLimit = 20;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //咳嗽/咳痰
            Left = 660;
            Right = (int)enmRecordRectangleInfo.ColumnsMark19;
            chrSize = 10;
            valueCurrWidthLimit = 21;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //胸痛
            Left = (int)enmRecordRectangleInfo.ColumnsMark19;
            Right = 730;
            chrSize = 10;
            valueCurrWidthLimit = 22;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //发绀
            Left = 730;
            Right = (int)enmRecordRectangleInfo.ColumnsMark20;
            chrSize = 10;
            valueCurrWidthLimit = 23;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //吸氧
            Left = (int)enmRecordRectangleInfo.ColumnsMark20;
            Right = 790;
            chrSize = 10;
            valueCurrWidthLimit = 24;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //体位
            Left = 790;
            Right = 840;
            chrSize = 10;
            valueCurrWidthLimit = 25;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }

            //自定义列
            Left = 840;
            Right = 900;
            chrSize = 10;
            valueCurrWidthLimit = 26;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, Left, lblPosY, Right, lblPosY1, chrSize, offY, l_strRtfValue, e);
            }
            
            // Cleared after the fixed columns; the special-notes conversion just below may raise
            // the flag again.
            m_bSummaryRow = false;

            
            //特殊情况记录,需要使用RTF
            Left = 900;
            Right = 1060;
            chrSize = 10;
            valueCurrWidthLimit = 27;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            string l_strXML = m_strGetXml(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            
            clsPrintRichTextContext l_objContext=new clsPrintRichTextContext(Color.Black,new Font("",10));
            l_objContext.m_mthSetContextWithAllCorrect(l_strRtfValue, l_strXML);
            if (l_strRtfValue.Trim().Length != 0)
            {
                l_objContext.m_mthPrintLine(160, Left, lblPosY + offY, e.Graphics);
            }

            //护士签名
            Left = 1060;
            Right =1170;
            chrSize = 10;
            valueCurrWidthLimit = 28;
            l_strRtfValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][valueCurrWidthLimit]);
            if (l_strRtfValue.Trim().Length != 0)
            {
                // Names longer than 5 characters are broken after the fifth character: the first
                // part is drawn at lblPosY+5 and the rest at lblPosY+25. A name of 5 characters or
                // fewer sits at lblPosY+15.
                if (l_strRtfValue.Length > 5)
                {
                    e.Graphics.DrawString(l_strRtfValue.Substring(0, 5), 
                        m_fotTinyFont, 
                        m_slbBrush, 
                        Left, 
                        lblPosY + offY - 10);
                    e.Graphics.DrawString(l_strRtfValue.Substring(5),
                        m_fotTinyFont,
                        m_slbBrush,
                        Left,
                        lblPosY + offY + 10);
                }
                else
                {
                    e.Graphics.DrawString(l_strRtfValue, m_fotTinyFont, m_slbBrush, Left, lblPosY + offY - 0);
                }
            }

            // Both counters advance only after a row is drawn. A page break returns before this
            // point, so the same row is drawn at the top of the next page.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;

            return enmReturnValue.Successful;
        }

        //将一条打印记录整理为逐行打印的二维数组
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Expands one transfer record into printable rows, each an object[30] indexed by
            // column. It splits every entry's special notes into lines and skips entries that
            // match the next one inside the merge window. It then fills each kept entry's first
            // row with date, time and observations, and adds rows for the remaining intake, output
            // and note lines. It updates m_dtmPreRecordDate and may change strCustomName. On any
            // exception it shows a message and returns null.
            try
            {
                ArrayList l_lstValueDate = new ArrayList();


                ArrayList l_lstDetailTempAll = new ArrayList();
                int l_intRecordsNum;
                bool l_blnRecordIfAdd;

                clsBreathNurseRecord_DataInfo l_objDataInfo = new clsBreathNurseRecord_DataInfo();
                l_objDataInfo = (clsBreathNurseRecord_DataInfo)p_objTransDataInfo;

                // With neither entries nor details there is nothing to print, and null is
                // returned.
                if (l_objDataInfo.m_objRecordArr == null &&
                    l_objDataInfo.m_objDetailArr == null)
                {
                    return null;
                }

                object[] l_objVO;

                //记录的列表
                clsBreathNurseRecord_VO l_objRecord = new clsBreathNurseRecord_VO();

                if (l_objDataInfo.m_objRecordArr != null)
                {
                    string l_strSPECIAL_TEXT = "";				//病人 特殊情况记录文本
                    string l_strSPECIAL_XML = "";				//病人 特殊情况记录XML
                    string[] l_strSplitTextArr = null;
                    string[] l_strSplitXmlArr = null;


                    #region 拆分每个记录的特殊情况记录
                    // One detail item is added per entry, in entry order, so l_lstDetailTempAll[i]
                    // belongs to m_objRecordArr[i] and is later indexed through intDetailCount.
                    for (int l_intRecordLoop = 0; l_intRecordLoop < l_objDataInfo.m_objRecordArr.Length; l_intRecordLoop++)
                    {
                        object[] l_objDetail = new object[3];
                        l_objRecord = l_objDataInfo.m_objRecordArr[l_intRecordLoop];

                        l_strSPECIAL_TEXT = l_objRecord.m_strSPECIAL_RIGHT;
                        l_strSPECIAL_XML = l_objRecord.m_strSPECIAL_XML;

                        // Each entry with a non-empty custom name overwrites the shared caption,
                        // so the last such entry processed decides the caption that is drawn.
                        if (l_objRecord.m_strCUSTOM_NAME != "")
                        {
                            this.strCustomName = l_objRecord.m_strCUSTOM_NAME;
                        }

                        // Splits the note text and its XML into parallel line arrays with a limit
                        // of 24, one line per printed row of the notes column. Slot 2 keeps the
                        // line count.
                        ctlRichTextBox.m_mthSplitXmlByBytes(l_strSPECIAL_TEXT, l_strSPECIAL_XML, 24, out l_strSplitTextArr, out l_strSplitXmlArr);
                        l_objDetail[0] = l_strSplitTextArr;
                        l_objDetail[1] = l_strSplitXmlArr;
                        l_objDetail[2] = l_strSplitTextArr.Length;
                        l_lstDetailTempAll.Add(l_objDetail);
                    }
                    #endregion
                }

                //记录的个数
                if (l_objDataInfo.m_objRecordArr != null)
                {
                    l_intRecordsNum = l_objDataInfo.m_objRecordArr.Length;
                }
                else
                {
                    l_intRecordsNum = 0;
                }

                int intDetailCount = 0;
                int intCurrentDetail = 0;
                int intMergerTimeRange = 0;
                try
                {
                    // Setting 3001 is parsed as a whole number of hours for merging. Text that is
                    // missing or cannot be parsed falls back to 6.
                    intMergerTimeRange = Int32.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001",
                                                                                                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intMergerTimeRange = 6;
                }


                // Becomes true at the first merged entry and stays true for the rest of this call,
                // which turns off red marking for every later entry.
                bool blnIfDisplayCanOverrunTime = false;

                for (int loopRecordIndex = 0; loopRecordIndex < l_intRecordsNum; loopRecordIndex++)
                //循环每一个记录
                {
                    l_blnRecordIfAdd = false;
                    //每个记录有30列
                    l_objVO = new object[30];

                    //赋当前值
                    objCurrent = l_objDataInfo.m_objRecordArr[loopRecordIndex];
                    // For the last entry, objNext is a new, empty object rather than null, so the
                    // comparisons below run against its default values.
                    clsBreathNurseRecord_VO objNext = new clsBreathNurseRecord_VO();
                    if (loopRecordIndex < (l_intRecordsNum - 1))
                    {
                        objNext = l_objDataInfo.m_objRecordArr[loopRecordIndex + 1];
                    }
                    clsBreathNurseRecord_VO objLast = null;
                    if (loopRecordIndex > 0)
                    {
                        objLast = l_objDataInfo.m_objRecordArr[loopRecordIndex - 1];
                    }
                    // An entry is dropped in favour of the next one when four things hold. Both
                    // share creation and open dates, the next was modified by this entry's
                    // creator, and their modification times are less than intMergerTimeRange whole
                    // hours apart. Example with 6: a gap of 5 hours 59 minutes truncates to 5 and
                    // merges, while exactly 6 hours does not.
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        //当合并时间点小于系统设定的小时数时
                        TimeSpan tsTimeSpan = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)tsTimeSpan.TotalHours < intMergerTimeRange)
                        {
                            blnIfDisplayCanOverrunTime = true;
                            intDetailCount++;
                            continue;
                        }
                    }


                    // Date fields are filled only for entries whose creation date is not the
                    // minimum DateTime value.
                    if (objCurrent.m_dtmCreateDate != Convert.ToDateTime("0001-01-01"))
                    {
                        // Indexes 0 to 3 and 29 carry raw values in the row; they are not among
                        // the columns the row printer draws.
                        l_objVO[0] = objCurrent.m_dtmRecordDate;
                        l_objVO[1] = 227;
                        l_objVO[2] = objCurrent.m_dtmOpenDate;
                        l_objVO[3] = objCurrent.m_dtmModifyDate;
                        l_objVO[29] = objCurrent.m_strCreateUserID;

                        // The comparison uses the date part only. Example: the previous entry was
                        // the same day at 08:00 and this one is at 10:00, so index 4 stays null
                        // and index 5 gets 10:00. A repeated exact timestamp leaves both empty,
                        // and a new day fills both. The first entry of a job always fills both,
                        // since the saved value starts at MinValue.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())//格式改变
                        {

                            l_objVO[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            l_objVO[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }
                    bool blnSetStringRed = false;
                    string l_strLastValue = "";
                    string l_strLastXML = "<root />";
                    #region 1. 病人神志
                    // Every observation block follows this pattern. The XML stays <root /> unless
                    // the next entry, with the same creation and open dates, holds a different
                    // value for this field; then the current value is wrapped as DST XML with the
                    // modifier's id and name. The text is marked red when the previous entry, with
                    // the same dates, had this field empty and no merge has yet happened in this
                    // call.
                    l_strLastValue = objCurrent.m_strCONSCIOUS_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strCONSCIOUS_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }

                    

                    clsDSTRichTextBoxValue l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[6] = l_objRtfValue;
                    #endregion

                    #region 2. 瞳孔直径1
                    // Index 7 is drawn in the left pupil-diameter cell, x 140 to 160.
                    l_strLastValue = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strPUPILDIAMETER1_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[7] = l_objRtfValue;
                    #endregion

                    #region 3. 瞳孔直径2
                    // Index 8 is drawn in the right pupil-diameter cell, x 160 to 180.
                    l_strLastValue = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strPUPILDIAMETER2_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[8] = l_objRtfValue;
                    #endregion

                    #region 4. 对光反射1
                    // Index 9 is drawn in the left light-reaction cell, x 180 to 200.
                    l_strLastValue = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strPUPILLIGHT1_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[9] = l_objRtfValue;
                    #endregion

                    #region 5. 对光反射2
                    // Index 10 is drawn in the right light-reaction cell, x 200 to 220.
                    l_strLastValue = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strPUPILLIGHT2_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[10] = l_objRtfValue;
                    #endregion

                    #region 6. 体温
                    // Index 11 is drawn in the temperature cell, x 220 to 260.
                    l_strLastValue = objCurrent.m_strTEMPERATURE_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strTEMPERATURE_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[11] = l_objRtfValue;
                    #endregion

                    #region 7. 脉搏
                    // Index 12 is drawn in the pulse or heart-rate cell, x 260 to 300.
                    l_strLastValue = objCurrent.m_strPULSE_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strPULSE_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[12] = l_objRtfValue;
                    #endregion

                    #region 8. 呼吸
                    // Index 13 is drawn in the respiration-rate cell, x 300 to 340.
                    l_strLastValue = objCurrent.m_strBREATHING_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strBREATHING_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[13] = l_objRtfValue;
                    #endregion

                    #region 9. 呼吸困难
                    // Index 14 is drawn in the breathing-difficulty cell, x 340 to 390.
                    l_strLastValue = objCurrent.m_strBREATHINGIS_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBREATHINGIS_RIGHT != objCurrent.m_strBREATHINGIS_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strBREATHINGIS_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strBREATHINGIS_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[14] = l_objRtfValue;
                    #endregion

                    #region 10. 血压
                    // Index 15 is drawn in the blood pressure cell, x 390 to 460, where the
                    // printer splits it at '/'.
                    l_strLastValue = objCurrent.m_strBLOODPRESS_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strBLOODPRESS_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[15] = l_objRtfValue;
                    #endregion

                    #region 11. 血氧饱和度
                    // Index 16 is drawn in the oxygen-saturation cell, x 460 to 500.
                    l_strLastValue = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strBLOODOXYGEN_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[16] = l_objRtfValue;
                    #endregion

                    #region 12. 咳嗽/咳痰
                    // Indexes 17 to 20 are skipped here because the intake and output loop fills
                    // them. Cough goes to index 21, drawn from x 660 to 710.
                    l_strLastValue = objCurrent.m_strCOUGH_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCOUGH_RIGHT != objCurrent.m_strCOUGH_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strCOUGH_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strCOUGH_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[21] = l_objRtfValue;
                    #endregion

                    #region 13. 胸痛
                    // Index 22 is drawn in the chest-pain cell, x 710 to 730.
                    l_strLastValue = objCurrent.m_strCHESTPAIN_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCHESTPAIN_RIGHT != objCurrent.m_strCHESTPAIN_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strCHESTPAIN_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strCHESTPAIN_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[22] = l_objRtfValue;
                    #endregion

                    #region 14. 发绀
                    // Index 23 is drawn in the cyanosis cell, x 730 to 750.
                    l_strLastValue = objCurrent.m_strCYANOSIS_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCYANOSIS_RIGHT != objCurrent.m_strCYANOSIS_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strCYANOSIS_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strCYANOSIS_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[23] = l_objRtfValue;
                    #endregion

                    #region 15. 吸氧
                    // Index 24 is drawn in the oxygen cell, x 750 to 790.
                    l_strLastValue = objCurrent.m_strOXYGEN_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strOXYGEN_RIGHT != objCurrent.m_strOXYGEN_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strOXYGEN_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strOXYGEN_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[24] = l_objRtfValue;
                    #endregion

                    #region 16. 病人体位
                    // Index 25 is drawn in the posture cell, x 790 to 840.
                    l_strLastValue = objCurrent.m_strPOSTURE_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPOSTURE_RIGHT != objCurrent.m_strPOSTURE_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strPOSTURE_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strPOSTURE_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[25] = l_objRtfValue;
                    #endregion

                    #region 18. 自定义护理
                    // Index 26 is drawn in the custom column, x 840 to 900, under the caption
                    // taken from strCustomName.
                    l_strLastValue = objCurrent.m_strCUSTOM_RIGHT;
                    l_strLastXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM_RIGHT != objCurrent.m_strCUSTOM_RIGHT)
                    {
                        l_strLastXML = m_strGetDSTTextXML(objCurrent.m_strCUSTOM_RIGHT,
                               objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objLast != null
                        && objLast.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objLast.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objLast.m_strCUSTOM_RIGHT)
                        && blnIfDisplayCanOverrunTime == false)
                    {
                        blnSetStringRed = true;
                    }
                    l_objRtfValue = new clsDSTRichTextBoxValue();
                    l_objRtfValue.m_strText = l_strLastValue;
                    l_objRtfValue.m_strDSTXml = l_strLastXML;
                    if (blnSetStringRed)
                    {
                        l_objRtfValue.m_clrTextColor = Color.Red;
                        //重置当前条目的颜色值
                        blnSetStringRed = false;
                    }
                    //在容器里存储这个区域的数值
                    l_objVO[26] = l_objRtfValue;
                    #endregion

                    // This loop body runs at most once per record, because it ends with break. It
                    // runs only while special-note entries remain. Each pass consumes one entry,
                    // and a skipped record consumes its own, so entries stay matched to record
                    // index.
                    while (intDetailCount < l_lstDetailTempAll.Count)
                    {
                        #region 17. 出入量,分裂文本
                        //取值，用于拆分
                        InOrOutItem[] ConsumptionInCS = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        // Both lists are parsed from XML stored in the entry. A null or empty
                        // field gives null, which counts as zero lines below.
                        InOrOutItem[] ConsumptionOutCS = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);

                        //逐行进行输出工作,根据不同条件取值;当某列值满行不足时,自动赋NULL/空值
                        int intDetailNumMax = Math.Max(
                            Math.Max(
                                Math.Max(
                                        ConsumptionInCS == null ? 0 : ConsumptionInCS.Length,
                                        ConsumptionOutCS == null ? 0 : ConsumptionOutCS.Length),
                                        objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length),
                                    ((string[])((object[])l_lstDetailTempAll[intDetailCount])[0]).Length);
                        // The line count is the largest of intake items, output items, signers and
                        // note lines. Example: 2 intakes, no outputs, 1 signer and 3 note lines
                        // give 3 rows. Row 0 also carries the date, time and observations set
                        // above, row 1 holds the second intake and note line, and row 2 only the
                        // third note line.
                        for (int intLineLoop = 0; intLineLoop < intDetailNumMax; intLineLoop++)
                        {
                            #region 入字段输出
                            // Lines beyond the intake list leave indexes 17 and 18 null, which
                            // print as empty cells.
                            if (ConsumptionInCS != null &&
                                ConsumptionInCS.Length > 0 &&
                                intLineLoop < ConsumptionInCS.Length)
                            {
                                //入量的名称
                                string l_strSaltSolutionValue2 = ConsumptionInCS[intLineLoop].Name;
                                string l_strSaltSolutionValueXML2 = "<root />";
                                clsDSTRichTextBoxValue l_objRtfValue2 = new clsDSTRichTextBoxValue();
                                l_objRtfValue2.m_strText = l_strSaltSolutionValue2;
                                l_objRtfValue2.m_strDSTXml = l_strSaltSolutionValueXML2;
                                l_objVO[17] = l_objRtfValue2;

                                //入量的量
                                string l_strSaltSolutionValueAmount2 = ConsumptionInCS[intLineLoop].Amount;
                                string l_strSaltSolutionValueXMLAmount2 = "<root />";
                                clsDSTRichTextBoxValue l_objRtfValueAmount2 = new clsDSTRichTextBoxValue();
                                l_objRtfValueAmount2.m_strText = l_strSaltSolutionValueAmount2;
                                l_objRtfValueAmount2.m_strDSTXml = l_strSaltSolutionValueXMLAmount2;
                                l_objVO[18] = l_objRtfValueAmount2;
                            }
                            #endregion


                            #region 出字段输出
                            // Lines beyond the output list leave indexes 19 and 20 null in the
                            // same way.
                            if (ConsumptionOutCS != null &&
                                ConsumptionOutCS.Length > 0 &&
                                intLineLoop < ConsumptionOutCS.Length)
                            {
                                //出量的名称
                                string l_strBloodValue2 = ConsumptionOutCS[intLineLoop].Name;
                                string l_strBloodValueXML2 = "<root />";
                                clsDSTRichTextBoxValue l_objRtfValue2 = new clsDSTRichTextBoxValue();
                                l_objRtfValue2.m_strText = l_strBloodValue2;
                                l_objRtfValue2.m_strDSTXml = l_strBloodValueXML2;
                                l_objVO[19] = l_objRtfValue2;

                                //出量的量
                                string l_strBloodValueAmount2 = ConsumptionOutCS[intLineLoop].Amount;
                                string l_strBloodValueXMLAmount2 = "<root />";
                                clsDSTRichTextBoxValue l_objRtfValueAmount2 = new clsDSTRichTextBoxValue();
                                l_objRtfValueAmount2.m_strText = l_strBloodValueAmount2;
                                l_objRtfValueAmount2.m_strDSTXml = l_strBloodValueXMLAmount2;
                                l_objVO[20] = l_objRtfValueAmount2;
                            }
                            #endregion


                            #region 签名输出
                            // The signer's name goes only on the first line, where the counter
                            // reaches 1. A record with no entry in objSignerArr prints its lines
                            // without a name.
                            intCurrentSign++;
                            if (intCurrentSign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                // Only the first signer's m_strLASTNAME_VCHR is printed, although
                                // the signer count still counts toward the number of rows.
                                string l_strValue2 = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                l_objVO[28] = l_strValue2;
                            }
                            #endregion

                            #region 输出
                            // Note lines beyond the split count leave index 27 null.
                            // m_strConvertObjectValue turns that into empty text and m_strGetXml
                            // into <root />.
                            if (intLineLoop < ((string[])((object[])l_lstDetailTempAll[intDetailCount])[0]).Length)
                            {
                                string l_strValue = ((string[])((object[])l_lstDetailTempAll[intDetailCount])[0])[intLineLoop];
                                string l_strXML = ((string[])((object[])l_lstDetailTempAll[intDetailCount])[1])[intLineLoop];
                                l_objRtfValue = new clsDSTRichTextBoxValue();
                                l_objRtfValue.m_strText = l_strValue;
                                l_objRtfValue.m_strDSTXml = l_strXML;
                                l_objVO[27] = l_objRtfValue;
                            }

                            // A fresh array after each add means only the first row carries the
                            // observations. Later rows hold just the item, note and signer cells
                            // set for them.
                            l_lstValueDate.Add(l_objVO);
                            l_objVO = new object[30];
                            #endregion

                        }
                        // Reset so that the next entry's first row receives its signer.
                        intCurrentSign = 0;
                        // Advanced only for entries that produced rows, so a merged entry never
                        // affects the date comparison of the entries after it.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intDetailCount++;//移动到下一个明细
                        l_blnRecordIfAdd = true;
                        break;//任务结束,跳至下一个记录的输出
                        #endregion
                    }

                    // Applies only when no note item was left for this entry. It adds one row per
                    // signer, with the name on the first row only, and adds no row at all when
                    // there are no signers.
                    if (l_blnRecordIfAdd == false && intDetailCount == l_lstDetailTempAll.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            l_objVO[4] = null;
                        }

                        for (int i = 0;
                            i < (objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length);
                            i++)
                        {
                            //签名部分的操作
                            if (objCurrent.objSignerArr != null)
                            {
                                intCurrentSign++;
                                if (intCurrentSign == 1)
                                {
                                    string l_strValue2 = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    l_objVO[28] = l_strValue2;
                                }
                            }
                            l_lstValueDate.Add(l_objVO);
                            l_objVO = new object[30];
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intCurrentSign = 0;
                    }
                }

                #region 剩余的特殊情况记录明细
                while (l_lstDetailTempAll != null && (l_lstDetailTempAll.Count > 0 && intDetailCount < l_lstDetailTempAll.Count))
                {


                    if (intCurrentDetail < ((string[])((object[])l_lstDetailTempAll[intDetailCount])[0]).Length)
                    {
                        for (int loopLine = intCurrentDetail; loopLine < ((string[])((object[])l_lstDetailTempAll[intDetailCount])[0]).Length; loopLine++)
                        //逐行进行输出工作,
                        {
                            l_objVO = new object[30];
                            m_mthSetOtherDetail((object[])l_lstDetailTempAll[intDetailCount], intDetailCount,
                                loopLine, null, out l_objVO);

                            if (loopLine == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    l_objVO[4] =
                                   objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                l_objVO[5] =
                                    objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;

                        intDetailCount++;//移动到下一个明细
                        intCurrentDetail = 0;
                    }

                }
                #endregion
                // Converts the row list to a jagged array. An entry set that produced no rows
                // returns an empty array, and m_mthAddDataToGrid then prints nothing for it and
                // moves on.
                object[][] l_objValueArr = new object[l_lstValueDate.Count][];
                for (int intLoop = 0; intLoop < l_lstValueDate.Count; intLoop++)
                {
                    l_objValueArr[intLoop] = (object[])l_lstValueDate[intLoop];
                }
                return l_objValueArr;
            }
            catch (Exception l_excError)
            {
                // Any failure, such as a cast error or an XML parse error, shows the message and
                // returns null, so the page loop skips this record.
                System.Windows.Forms.MessageBox.Show(l_excError.Message);
                return null;
            }

        }

        //将特殊情况记录的一行放入打印行
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsBreathNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            // Builds a row holding only the note line at index 27, together with its matching XML
            // line from the parallel array.
            objOtherDetail = new object[30];

            //引入子Item项
            string l_strValue = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string l_strXML = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue l_objRtfValue = new clsDSTRichTextBoxValue();
            l_objRtfValue.m_strText = l_strValue;
            l_objRtfValue.m_strDSTXml = l_strXML;
            objOtherDetail[27] = l_objRtfValue;


        }


        //拆分出入量的名称和数量两部分
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            // Reads intake or output XML as a fragment of NAME and AMOUNT elements and pairs them
            // in order. A NAME starts a new item, and the AMOUNT after it completes and adds that
            // item. Example: <NAME>A</NAME><AMOUNT>100</AMOUNT><NAME>B</NAME><AMOUNT>50</AMOUNT>
            // gives two items. Returns null for empty input or when no AMOUNT was found.
            InOrOutItem[] l_objDataArr = null;

            if (String.IsNullOrEmpty(p_strXML)) return null;

            //1.设置从xml文本中读取流
            XmlParserContext l_objContext = new XmlParserContext(null, null, null, XmlSpace.None, Encoding.Unicode);
            // The Element node type lets the reader accept several top-level elements. Malformed
            // XML throws XmlException, which reaches the catch in m_objGetRecordsValueArr.
            XmlTextReader l_objReader = new XmlTextReader(p_strXML, XmlNodeType.Element, l_objContext);
            l_objReader.WhitespaceHandling = WhitespaceHandling.None;
            // With no resolver, external references in the text are not fetched.
            l_objReader.XmlResolver = null;

            List<InOrOutItem> l_lstData = new List<InOrOutItem>();
            // InOrOutItem is a struct, so Add stores a copy. A NAME with no AMOUNT after it is
            // never added, and an AMOUNT with no new NAME before it reuses the previous name.
            InOrOutItem l_objData = new InOrOutItem();

            while (l_objReader.Read())
            {
                switch (l_objReader.NodeType)
                {
                    case XmlNodeType.Element:        //节点类型为元素（如"<item>"）

                        //读取出名称
                        if (l_objReader.Name == "NAME")
                        {
                            l_objData = new InOrOutItem();
                            l_objData.Name = l_objReader.ReadString();
                        }
                        //读取数量
                        else if (l_objReader.Name == "AMOUNT")
                        {
                            l_objData.Amount = l_objReader.ReadString();
                            l_lstData.Add(l_objData);
                        }
                        break;
                }
            }

            //2.对收集到的值进行添加记录的工作
            if (l_lstData.Count > 0)
            {
                l_objDataArr = l_lstData.ToArray();
            }
            return l_objDataArr;
        }


        //取得对应单元格的XML
        private string m_strGetXml(object obj)
        {
            // Returns the DST XML that goes with a cell for rich-text printing. It falls back to
            // the empty document <root /> for null, for a cell that is not a DST value, or for a
            // missing XML string.
            clsDSTRichTextBoxValue l_objRtfValue;
            string l_strRtfValue = "";

            if (obj == null)
            {
                l_strRtfValue = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                l_objRtfValue = (clsDSTRichTextBoxValue)obj;
                l_strRtfValue = l_objRtfValue.m_strDSTXml != null ? l_objRtfValue.m_strDSTXml : "<root />";
            }
            else
            {
                l_strRtfValue = "<root />";
            }

            return l_strRtfValue;
        }
        #endregion
        #endregion
        #region 专用宏结构定义
        //各单元的打印长度
        class clsPrintLenth_ObsterNurseRecord_CS
        {
            /// <summary>
            /// new int() is the default int, so each field starts at 0.
            /// </summary>
            public int m_intPrintLenth_Temperature= new int();
            public int m_intPrintLenth_HeartRate= new int();
            public int m_intPrintLenth_Breath= new int();
            public int m_intPrintLenth_BloodPress= new int();
            public int m_intPrintLenth_SpO2= new int();
            public int m_intPrintLenth_In= new int();
            public int m_intPrintLenth_Out= new int();
            public int m_intPrintLenth_Breast= new int();
            public int m_intPrintLenth_Lactation= new int();
            public int m_intPrintLenth_Cornual= new int();
            public int m_intPrintLenth_Uterotonic= new int();
            public int m_intPrintLenth_WoundBelly= new int();
            public int m_intPrintLenth_WoundPerineum= new int();
            public int m_intPrintLenth_RecordContent= new int();
            public int m_intPrintLenth_Custom= new int();
        }

        /// <summary>
        /// 每一个记录单页信息的变量集合
        /// </summary>
        class clsEveryRecordPageInfo
        {
            /// <summary>
            /// Filled for each page by m_mthPrintTitleInfo from m_objPrintInfo.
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

        ///	<summary>
        ///	记录单页打印参数定义
        ///	</summary>
        class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            ///  自定义打印页面布局
            /// </summary>
            /// <param name="p_intItemName">记录条目</param>
            /// <returns></returns>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // Maps an enmItemDefination value to a fixed drawing point. The patient labels sit
                // at y 130, just below the title rule at y 110. Any item without a case, such as
                // the page-number members, gets (400,400).
                switch (p_intItemName)
                {
                    //病区名称
                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF(500, 40);
                    //护理记录单
                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(480, 65);

                    //床号
                    case (int)enmItemDefination.BedNo_Title:
                        return new PointF(80, 130);
                    case (int)enmItemDefination.BedNo:
                        return new PointF(130, 130);
                    //姓名
                    case (int)enmItemDefination.Name_Title:
                        return new PointF(190, 130);
                    case (int)enmItemDefination.Name:
                        return new PointF(240, 130);
                    //性别
                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(340, 130);
                    case (int)enmItemDefination.Sex:
                        return new PointF(390, 130);
                    //科室
                    case (int)enmItemDefination.Dept_Title:
                        return new PointF(440, 130);
                    case (int)enmItemDefination.Dept:
                        return new PointF(490, 130);
                    //住院号
                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(600, 130);
                    case (int)enmItemDefination.InPatientID:
                        return new PointF(660, 130);

                    default:
                        return new PointF(400, 400);
                }
            }
        }

        ///	<summary>
        ///	出入量从记录中取出来进行拆分得到的临时结构
        ///	</summary>
        public struct InOrOutItem
        {
            /// <summary>
            /// 名称
            /// </summary>
            public string Name;
            /// <summary>
            /// 数量
            /// </summary>
            public string Amount;
        }

        ///	<summary>
        ///	页面上各打印条目的定义
        ///	</summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// The members take default values counting up from 0, and serve only as keys for
            /// m_getCoordinatePoint.
            /// </summary>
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
            RecordSign2
        }

        ///	<summary>
        ///	记录单主体　表格矩阵信息配置
        ///	</summary>
        private enum enmRecordRectangleInfo
        {
            /// <summary>
            /// TopY, LeftX, RightX and RowStep equal the numbers hard-coded in
            /// m_mthPrintRectangleInfo: 150, 40, 1130 and 30. The row printer uses LeftX and
            /// several ColumnsMark values as cell edges, so those must stay equal to the x
            /// positions of the drawn vertical lines.
            /// </summary>
            TopY = 150,
            LeftX = 40,
            RightX = 1130,
            RowStep = 30,

            RowLinesNum = 20,
            VOffSet = 15,
            ColumnsNum = 20,
            ColumnsMark1 = 80,
            ColumnsMark2 = 100,
            /// <summary>
            /// ColumnsMark3 to ColumnsMark9, x 120 to 300, bound the consciousness, pupil,
            /// temperature and pulse cells.
            /// </summary>
            ColumnsMark3 = 120,
            ColumnsMark4 = 140,
            ColumnsMark5 = 160,
            ColumnsMark6 = 180,
            ColumnsMark7 = 220,
            ColumnsMark8 = 260,
            ColumnsMark9 = 300,
            ColumnsMark10 = 350,
            ColumnsMark11 = 420,
            /// <summary>
            /// 460 is the right edge of blood pressure and the left edge of oxygen saturation.
            /// </summary>
            ColumnsMark12 = 460,
            ColumnsMark13 = 510,
            ColumnsMark14 = 540,
            ColumnsMark15 = 590,
            ColumnsMark16 = 620,
            ColumnsMark17 = 670,
            ColumnsMark18 = 690,
            /// <summary>
            /// 710 separates cough from chest pain.
            /// </summary>
            ColumnsMark19 = 710,
            /// <summary>
            /// 750 separates cyanosis from oxygen.
            /// </summary>
            ColumnsMark20 = 750,
            ColumnsMark21 = 800,
            ColumnsMark22 = 860,
            ColumnsMark23 = 1020
        }
        #endregion
        }
}
