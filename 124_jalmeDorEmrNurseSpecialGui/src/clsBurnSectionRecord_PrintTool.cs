/*
 * Prints a burn-ward nursing record sheet for one patient through System.Drawing.Printing, as an
 * infPrintRecord. A caller first gives patient data with m_mthSetPrintInfo, or a finished
 * clsPrintInfo_BurnSection with m_mthSetPrintContent. m_mthInitPrintTool then creates the fonts
 * and pens, the print events call m_mthBeginPrint, m_mthPrintPage for each page and m_mthEndPrint,
 * and m_mthDisposePrintTools releases the GDI objects. Each page draws the title, the grid and the
 * column headers. m_mthAddDataToGrid then expands each stored record into 37-slot row arrays and
 * draws at most 16 rows per page. The paging counters are instance fields that carry over between
 * PrintPage calls and are reset by m_mthEndPrintSub.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Text;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Global.Data;
using System.Collections.Generic;
using System.Xml;
using jalmeDor.Emr.IWcf;
namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 手术护理记录单PrintTool类
    /// </summary>
    public class clsBurnSectionRecord_PrintTool : infPrintRecord
    {

        #region ---字段---

        /// <summary>
        /// 标识是否从数据库获得打印数据,如果为false则从界面设置获得
        /// </summary>
        private bool m_blnIsFromDataSource = true;

        /// <summary>
        /// 记录域类
        /// </summary>
        private clsRecordsDomain m_objRecordsDomain;

        /// <summary>
        /// 标识是否需要初始化数据
        /// </summary>
        private bool m_blnWantInit = true;

        /// <summary>
        /// 页面打印信息
        /// </summary>
        private clsPrintInfo_BurnSection m_objPrintInfo;

        // 自定义项
        string strCustomName1 = "";
        /// <summary>
        /// strCustomName, strCustomName1 and strCustomName2 hold the custom-treatment and two
        /// custom column names of the rows now being printed. m_mthAddDataToGrid compares them with
        /// the next entry's slots 34–36 and starts a new page when any differs. Those names are
        /// drawn into shared header cells, so one page must carry only one set of names.
        /// </summary>
        string strCustomName2 = "";
        string strCustomName = "";

        /// <summary>
        /// 能修改时间的天数
        /// </summary>
        private string m_strCanModifyTime = "";

        /// <summary>
        /// 当前体温单页的内容施行时间行
        /// </summary>
        private int intCaseRowCount;

        /// <summary>
        /// 当前体温单页的内容文本显示
        /// </summary>
        private string[] strCurrentCaseTextArr;

        /// <summary>
        /// 当前体温单页的内容XML文本
        /// </summary>
        private string[] strCurrentCaseXmlArr;

        /// <summary>
        /// 当前体温单页的内容修改时间
        /// </summary>
        private string[] strCurrentCaseCreateDateArr;

        /// <summary>
        /// 存放体温单数据的二维数组
        /// </summary>
        private object[][] objDataArr;
        #region CS特有
        /// <summary>
        /// 标记是否有总结行(主要用于打印)
        /// </summary>
        private bool m_bSummaryRow = false;



        /// <summary>
        /// 记录上一条记录的记录日期
        /// </summary>
        private DateTime m_dtmPreRecordDate = new DateTime();
        /// <summary>
        /// 标记是否需要进行重复值的检查(例如日期,创建人,签名,科目等等)
        /// </summary>
        private string strTempDate = string.Empty;


        #endregion

        #endregion

        #region ---属性和字段和结构和枚举---


        /// <summary>
        /// Page number shown at the foot of each page, starting at 1. m_blnCheckPageChange and the
        /// custom-name check in m_mthAddDataToGrid increase it. m_mthInitPrintTool and
        /// m_mthEndPrintSub put it back to 1 so the next print job numbers from the first page
        /// again.
        /// </summary>
        private int intNowPage = 1;
        /// <summary>
        /// 所有记录是否刚刚开始打印
        /// </summary>
        private bool m_blnBeginPrintNewRecord = true;
        /// <summary>
        /// 不区分记录的当前打印页
        /// </summary>
        private int m_intCurrentPagePrintRow = 0;
        /// <summary>
        /// 用于checkbox标记前m_intCurrentContentRow行已经完成打印
        /// </summary>
        private int m_intCurrentContentRow = 0;


        /// <summary>
        /// 记录当前的Y打印位置
        /// </summary>
        private int m_intPosY = 280;

        private int intTempDeltaY = 40;

        /// <summary>
        /// Set back to 1 at the start of every m_mthAddDataToGrid call, so it is per page and never
        /// carries between pages.
        /// </summary>
        private int intNowRow = 1;

        /// <summary>
        /// 行标识记录集合
        /// </summary>
        private int m_intMainCurrentPagePrintRow = 0;


        /// <summary>
        /// 内存中的体温单打印数据索引
        /// </summary>
        private clsBurnSectionNurseRecord_DataInfo[] m_objPrintDataArr;
        /// <summary>
        /// Rich-text print context built in m_mthInitPrintTool with the 12-point font. The content
        /// column in m_blnPrintOneRowValueCS builds its own context for each row instead of reusing
        /// this one.
        /// </summary>
        private clsPrintRichTextContext m_objPrintContext;

        /// <summary>
        /// Index into m_objPrintInfo.m_objTransDataArr of the record now being printed. It keeps
        /// its value between PrintPage calls, so a page break resumes on the same record, with
        /// m_intCurrentContentRow giving the row inside that record's expanded row array.
        /// </summary>
        private int m_intMainCurrentContentRow = 0;
        /// <summary>
        /// 体温单打印位数总长度
        /// </summary>
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;

        /// <summary>
        /// 是否打印数据标志
        /// </summary>
        private bool blnBeginPrintNewRecord = true;

        /// <summary>
        /// 打印字体
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// The 10.5-point header font draws the 日期 and 时间 labels, the 12-point small font draws
        /// title fields and column headers, and the 9-point tiny font draws row values. All of them
        /// are made in m_mthInitPrintTool and must exist before any page is drawn.
        /// </summary>
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        private Font m_fotTinyFont;

        /// <summary>
        /// 不同记录间的打印表格画笔
        /// </summary>
        private Pen m_GridPen;

        /// <summary>
        /// 统一使用黑色的画刷
        /// </summary>
        private SolidBrush m_slbBrush;

        /// <summary>
        /// 打印从第几条记录开始
        /// </summary>
        private int m_intCurrentRecord;
        /// <summary>
        /// 用于行结构打印的当前打印行标识
        /// </summary>
        private int m_intNowRowInOneRecord;

        /// <summary>
        /// 一个记录的行数组
        /// </summary>
        private string[][] m_strValueArr;

        /// <summary>
        /// 打印页面的布局信息
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;

        /// <summary>
        /// 用于记录当前检索记录数据的下标
        /// </summary>
        private int m_intRowNumberForPrintData;

        /// <summary>
        /// 当前记录内行数组的下标
        /// </summary>
        private int m_intRowNumberInValueArr;

        /// <summary>
        /// 当前记录内温度突出点暂存数组下标
        /// </summary>
        private int m_intRowNumberInTempArr;



        /// <summary>
        /// 护理记录单封装类
        /// </summary>
        private clsBurnSectionNurseRecord_VO objCurrent;

        /// <summary>
        /// 相当于签名人的标记 在打印的时候判断签名人时用到
        /// </summary>
        private int sign = 0;

        #endregion

        #region --构造函数--

        /// <summary>
        /// Keeps the three starting custom column names. It reads system setting "3001" for the id
        /// in clsGlobalValueTool.m_OblGlobalHjalriria and stores the string in m_strCanModifyTime.
        /// m_objGetRecordsValueArr reads the same setting again for its own use rather than taking
        /// this field.
        /// </summary>
        public clsBurnSectionRecord_PrintTool(string p_strCustomName1, string p_strCustomName2, string p_strCustomName)
        {
            this.strCustomName1 = p_strCustomName1;
            this.strCustomName2 = p_strCustomName2;
            this.strCustomName = p_strCustomName;
            this.m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// Leaves the custom names and m_strCanModifyTime at their empty-string initial values and
        /// reads no system setting.
        /// </summary>
        public clsBurnSectionRecord_PrintTool()
        {
        }
        #endregion
        #region --基类接口函数--

        /// <summary>
        /// 接口函数:根据当前患者信息设置打印信息
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        /// <returns></returns>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Marks the data as loaded from the database. That lets m_objGetPrintInfo load lazily,
            // and lets m_mthEndPrint write first-print dates back after a job that was not
            // cancelled.
            m_blnIsFromDataSource = true;

            clsEmrPatient_VO p_objPatientInfo = p_objPatient;
            this.m_objPrintInfo = new clsPrintInfo_BurnSection();
            // Every patient field falls back to an empty string (DateTime.MinValue for the HIS
            // admission date) when p_objPatient is null. An empty m_strInPatentID later makes
            // m_mthInitPrintContent load nothing and m_mthAddDataToGrid draw only the page number.
            this.m_objPrintInfo.m_strInPatentID = p_objPatientInfo != null ? p_objPatientInfo.m_strINPATIENTID_CHR : "";
            this.m_objPrintInfo.m_strPatientName = p_objPatientInfo != null ? p_objPatientInfo.m_strLASTNAME_VCHR : "";
            this.m_objPrintInfo.m_strSex = p_objPatientInfo != null ? p_objPatientInfo.m_strSEX_CHR : "";
            this.m_objPrintInfo.m_strAge = p_objPatientInfo != null ? p_objPatientInfo.m_strAGELONG_CHR : "";
            this.m_objPrintInfo.m_strBedName = p_objPatientInfo != null ? p_objPatientInfo.m_strCODE_CHR : "";
            this.m_objPrintInfo.m_strDeptName = p_objPatientInfo != null ? p_objPatientInfo.m_strDeptName : "";
            this.m_objPrintInfo.m_strAreaName = p_objPatientInfo != null ? p_objPatientInfo.m_strAreaName : "";
            this.m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            // The register id, not the inpatient id, is the key used later to fetch the records
            // and to update their first-print dates.
            this.m_objPrintInfo.m_StrRegisterId = p_objPatientInfo != null ? p_objPatientInfo.m_strREGISTERID_CHR : "";
            this.m_objPrintInfo.m_strHISInPatientID = p_objPatientInfo != null ? p_objPatientInfo.m_strHISInPatientID : "";
            // m_dtmOpenDate is stored exactly as passed. The title section reads
            // m_dtmInPatientDate, which this method does not set.
            this.m_objPrintInfo.m_dtmHISInPatientDate = p_objPatientInfo != null ? p_objPatientInfo.m_dtmHISInDate : DateTime.MinValue;
        }



        /// <summary>
        /// 接口函数:初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Precondition: m_mthSetPrintInfo must have run. Without it the method only shows a
            // message box and returns with m_blnWantInit still true.
            if (this.m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // With no patient there is nothing to load. m_blnWantInit stays true, so a later
            // m_objGetPrintInfo call tries again.
            if (this.m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }

            // The domain object is kept in a field because m_mthEndPrint uses the same instance to
            // write first-print dates after printing.
            this.m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.NurseSpecial);

            // Fills three parallel arrays on m_objPrintInfo by ref, keyed by register id: the
            // record data, each record's first-print date, and a flag telling whether this job is
            // its first print. m_mthEndPrint relies on these three arrays having matching indexes.
            long lngRes = this.m_objRecordsDomain.m_lngGetPrintInfo(this.m_objPrintInfo.m_StrRegisterId, 0,
                                    ref this.m_objPrintInfo.m_objTransDataArr,
                                    ref this.m_objPrintInfo.m_dtmFirstPrintDateArr,
                                    ref this.m_objPrintInfo.m_blnIsFirstPrintArr);

            // A result of zero or less is treated as nothing to print. The method returns before
            // converting, leaving m_objPrintDataArr unchanged and m_blnWantInit true.
            if (lngRes <= 0)
            {
                return;
            }

            // Converts the loaded records into the burn-record data array held in
            // m_objPrintDataArr. The helper rejects mismatched array lengths before doing any
            // work.
            this.m_mthSetPrintContent(this.m_objPrintInfo.m_objTransDataArr, this.m_objPrintInfo.m_dtmFirstPrintDateArr);

            // Copies the converted array into the print info, so the emptiness test in
            // m_objGetPrintInfo and any holder of the info object see the same data.
            this.m_objPrintInfo.m_objPrintDataArr = this.m_objPrintDataArr;

            // Loading is done once per set of patient info. m_mthSetPrintInfo does not set this
            // flag back, so a new patient needs a fresh tool or direct content.
            this.m_blnWantInit = false;
        }

        /// <summary>
        /// 接口函数:直接设置打印信息包括内容
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        /// <returns></returns>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Only a clsPrintInfo_BurnSection is accepted. Any other object, null included, shows
            // a message box and changes no state.
            if (!(p_objPrintContent is clsPrintInfo_BurnSection))
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }

            // Content supplied this way counts as not from the database, so m_mthEndPrint skips
            // the first-print date update.
            this.m_blnIsFromDataSource = false;

            this.m_objPrintInfo = (clsPrintInfo_BurnSection)p_objPrintContent;

            // The data array inside the info object becomes this tool's working array, and no
            // database load follows.
            this.m_objPrintDataArr = this.m_objPrintInfo.m_objPrintDataArr;

            this.m_blnWantInit = false;
        }

        /// <summary>
        /// 接口函数:获得设置好的打印信息(必须在设置打印信息和打印内容之后调用)
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // Lazy path for database mode: patient info is required, and records are fetched the
            // first time this is called.
            if (this.m_blnIsFromDataSource)
            {
                if (this.m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                if (this.m_blnWantInit)
                {
                    this.m_mthInitPrintContent();
                }
            }

            // Null is returned when there are no rows to print, in both database and
            // supplied-content mode. Otherwise the same info object is returned, not a copy.
            if (this.m_objPrintInfo.m_objPrintDataArr == null || this.m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }

            return this.m_objPrintInfo;
        }


        /// <summary>
        /// 接口函数:初始化打印工具
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(Object p_objArg)
        {
            // All four fonts use the SimSun family. The title font is 20 pt bold, but
            // m_mthPrintTitleInfo draws the heading with its own 黑体 18 font.
            this.m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            this.m_fotHeaderFont = new Font("SimSun", 10.5f);
            this.m_fotSmallFont = new Font("SimSun", 12);
            this.m_fotTinyFont = new Font("SimSun", 9);

            // The one-pixel black pen draws every grid line and the solid black brush draws most
            // text. Both must be released by m_mthDisposePrintTools after printing.
            this.m_GridPen = new Pen(Color.Black, 1);
            this.m_slbBrush = new SolidBrush(Color.Black);


            this.m_objPageSetting = new clsPrintPageSettingForRecord();

            this.m_objPrintContext = new clsPrintRichTextContext(Color.Black, m_fotSmallFont);
            // The length holder is created with every field at zero.
            this.m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();
            // Resets the record index, page number and new-record flag, so a tool reused for
            // another job starts from page 1 of the first record.
            this.m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }

        /// <summary>
        /// 接口函数:释放打印工具占用的资源
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(Object p_objArg)
        {
            // Requires m_mthInitPrintTool to have run first, since every field disposed here is
            // created there.
            this.m_fotTitleFont.Dispose();
            this.m_fotHeaderFont.Dispose();
            this.m_fotSmallFont.Dispose();
            this.m_fotTinyFont.Dispose();

            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }



        /// <summary>
        /// 接口函数:预备打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(Object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs; any other type makes the cast throw
            // InvalidCastException.
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 接口函数:开始打印一页的内容
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(Object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs. Each call draws one page and sets
            // HasMorePages to tell the caller whether to call again.
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 接口函数:直接打印整个打印机中已设置好的内容
        /// </summary>
        /// <param name="p_pstDefault">打印机的设置</param>
        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            // Shows frmPrintPreviewDialogPF as a modal dialog. Its begin, end, content and frame
            // events are routed to this tool's begin/end handling, m_mthAddDataToGrid, and the
            // title, grid and header drawing.
            frmPrintPreviewDialogPF frmPreview = new frmPrintPreviewDialogPF();
            frmPreview.m_evtBeginPrint += new PrintEventHandler(this.frmPreview_m_evtBeginPrint);
            frmPreview.m_evtEndPrint += new PrintEventHandler(this.frmPreview_m_evtEndPrint);
            frmPreview.m_evtPrintContent += new PrintPageEventHandler(this.frmPreview_m_evtPrintContent);
            frmPreview.m_evtPrintFrame += new PrintPageEventHandler(this.frmPreview_m_evtPrintFrame);
            // ShowDialog blocks until the preview is closed. Every print callback runs inside this
            // call, on the tool's shared paging fields.
            frmPreview.ShowDialog();
        }

        /// <summary>
        /// 接口函数:开始事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            this.m_mthBeginPrint(e);
        }

        /// <summary>
        /// 接口函数:结束事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            this.m_mthEndPrint(e);
        }

        /// <summary>
        /// 接口函数:内容打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // The preview's content pass draws only the data rows and page number. The frame comes
            // from the separate frame event, whereas m_mthPrintPageSub draws both in one call.
            this.m_mthAddDataToGrid(e);
        }

        /// <summary>
        /// 接口函数:打印画框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Frame pass: title and patient fields, then grid lines, then header labels, all at
            // fixed page coordinates.
            this.m_mthPrintTitleInfo(e);
            this.m_mthPrintRectangleInfo(e);
            this.m_mthPrintHeaderInfo(e);
        }

        /// <summary>
        /// 接口函数:终止打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(Object p_objPrintArg)
        {
            // When the content was supplied directly, or no patient is set, only the paging state
            // is reset. First-print dates are written only for data loaded from the database.
            if (!this.m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }

            // A cancelled job writes nothing back, so its records still count as not yet printed.
            if (!((PrintEventArgs)p_objPrintArg).Cancel)
            {
                if (this.m_objPrintInfo.m_blnIsFirstPrintArr != null)
                {
                    ArrayList lstFlagList = new ArrayList();
                    ArrayList lstOpenDateList = new ArrayList();
                    int intIndex = -1;
                    // For each record flagged as printed for the first time, its m_intFlag and its
                    // content open date are collected into parallel lists. intIndex ends on the
                    // last flagged record.
                    for (int i = 0; i < this.m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                    {
                        if (this.m_objPrintInfo.m_blnIsFirstPrintArr[i])
                        {
                            lstFlagList.Add(this.m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                            lstOpenDateList.Add(this.m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                            intIndex = i;
                        }
                    }
                    if (intIndex >= 0)
                    {
                        // One call updates all collected records, using that last flagged record's
                        // first-print date for every one. Example: flags [true, false, true] send
                        // records 0 and 2 with m_dtmFirstPrintDateArr[2].
                        this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(this.m_objPrintInfo.m_StrRegisterId, (int[])lstFlagList.ToArray(typeof(int)), (DateTime[])lstOpenDateList.ToArray(typeof(DateTime)), this.m_objPrintInfo.m_dtmFirstPrintDateArr[intIndex]);
                    }
                }
            }

            // Paging state is reset on both paths, so the next job starts at record 0, page 1.
            this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        #endregion
        #region --内部方法--

        /// <summary>
        /// 根据提供的参数设置打印内容(设置内存中的打印数据)
        /// </summary>
        /// <param name="p_objTransDataArr">转码后的基本数据</param>
        /// <param name="p_dtmFirstPrintDate">首次打印时间</param>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try
            {
                // Both arrays must exist and have the same length, because they are indexed in
                // parallel. Otherwise a message box is shown and m_objPrintDataArr keeps its
                // previous value.
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }
                this.m_objPrintDataArr = new clsBurnSectionNurseRecord_DataInfo[p_objTransDataArr.Length];
                ArrayList lstData = new ArrayList();
                lstData.AddRange(p_objTransDataArr);
                // ArrayList.ToArray with a type checks each element at runtime. An element that is
                // not a clsBurnSectionNurseRecord_DataInfo throws InvalidCastException, which the
                // catch below writes to the console, and m_objPrintDataArr stays as the
                // null-filled array made just above.
                this.m_objPrintDataArr = (clsBurnSectionNurseRecord_DataInfo[])lstData.ToArray(typeof(clsBurnSectionNurseRecord_DataInfo));

            }

            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }
        }

        /// <summary>
        /// 根据记录开始时间对读取后的基本数据排序
        /// </summary>
        /// <param name="p_objTansDataInfoArr">基本记录资料</param>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // ArrayList.Sort orders the elements through their own IComparable implementation.
            // Elements that do not implement it make Sort throw InvalidOperationException. The
            // sorted result replaces the caller's array through ref.
            ArrayList lstData = new ArrayList(p_objTansDataInfoArr);

            lstData.Sort();

            p_objTansDataInfoArr = (clsTransDataInfo[])lstData.ToArray(typeof(clsTransDataInfo));
        }

        /// <summary>
        /// 预备打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Loads records at job start only when none are loaded yet. Data already fetched, or
            // supplied directly with transfer data, is printed as is.
            if (this.m_objPrintInfo.m_objTransDataArr == null)
            {
                this.m_mthInitPrintContent();
            }
        }

        /// <summary>
        /// 进行打印
        /// </summary>
        /// <param name="p_objPrintPageArg"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            try
            {
                // Defaults to a single page. m_mthAddDataToGrid sets HasMorePages to true just
                // before returning when rows are left over.
                p_objPrintPageArg.HasMorePages = false;

                // The frame parts come first and the data rows last, so row text is drawn over the
                // finished grid.
                m_mthPrintTitleInfo(p_objPrintPageArg);

                this.m_mthPrintRectangleInfo(p_objPrintPageArg);

                this.m_mthPrintHeaderInfo(p_objPrintPageArg);

                this.m_mthAddDataToGrid(p_objPrintPageArg);
            }
            catch (Exception ee)
            {
                // Any exception is shown with its stack trace in a message box. HasMorePages is
                // only set true just before a successful return, so printing stops after this
                // page.
                clsEmrPublicMethod.ShowInformationMessageBox(ee.Message + "\r\n" + ee.StackTrace);
            }
        }

        /// <summary>
        /// 终止打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Sets the record, row and page counters back to the start so a later job begins at
            // the first record. m_intPosY gets 370 here, while the field initializer and page
            // overflow use 280.
            this.m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
            this.m_intRowNumberForPrintData = 0;
            this.m_intCurrentContentRow = 0;
            this.m_intMainCurrentContentRow = 0;
            this.m_intCurrentPagePrintRow = 0;
            this.m_intPosY = 370;
        }



        /// <summary>
        /// 打印标题部分
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Gathers the title values into a clsEveryRecordPageInfo. Only bed, name, sex,
            // department and inpatient number are drawn below.
            clsEveryRecordPageInfo objItemInfo = new clsEveryRecordPageInfo();

            objItemInfo.strAge = m_objPrintInfo.m_strAge;
            objItemInfo.strPatientName = this.m_objPrintInfo.m_strPatientName;
            objItemInfo.strBedNo = this.m_objPrintInfo.m_strBedName;
            objItemInfo.strAreaName = this.m_objPrintInfo.m_strAreaName;
            objItemInfo.strSex = this.m_objPrintInfo.m_strSex;
            objItemInfo.strDeptName = this.m_objPrintInfo.m_strDeptName;
            // The 住院号 field shows the HIS inpatient id, not m_strInPatentID.
            objItemInfo.strInPatientID = this.m_objPrintInfo.m_strHISInPatientID;
            objItemInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            // The print time is filled only when a patient is set; for a blank sheet it stays
            // empty.
            objItemInfo.strPrintDate = this.m_objPrintInfo.m_strInPatentID != "" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";

            #region 标题及其他内容

            //打印标题
            e.Graphics.DrawString("护 理 记 录 单（烧伤科）", new Font("黑体", 18), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            // Draws a 3-pixel rule under the title, from x 80 to 1080 at y 110, with a pen created
            // just for this call.
            e.Graphics.DrawLine(new Pen(Color.Black, 3f), 80f, 110f, 1080, 110f);
            //床号
            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(objItemInfo.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));

            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(objItemInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));

            e.Graphics.DrawString("姓别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(objItemInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));

            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(objItemInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));

            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(objItemInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));

            #endregion
        }




        /// <summary>
        /// 可自动压缩/合并行的字符串打印,拆分成左右两行写
        /// </summary>
        /// <param name="fotNormal">正常字体</param>
        /// <param name="fotSmall">自动压缩字体</param>
        /// <param name="iLimitLenth">需要进行压缩的长度</param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        /// <param name="xOff">压缩右偏量</param>
        /// <param name="yOff">压缩后下垂量</param>
        /// <param name="strContent">字符串内容</param>
        /// <param name="e">打印时间参数</param>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // rtfCutter starts 1 pixel below y and rtfTemp starts yOff below y. Both are x1-x wide
            // and y1-y high. xOff is not used in the layout.
            RectangleF rtfCutter = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rtfTemp = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat fmtLocal = new StringFormat();
            fmtLocal.Alignment = StringAlignment.Center;//垂直方向为居中 
            // Alignment centres each text line across the rectangle's width. LineLimit drops a
            // text line that would only partly fit in the rectangle's height.
            fmtLocal.FormatFlags = StringFormatFlags.LineLimit;// 显示的文本行大于控件中可以显示的最大行数时，将超出部分剪切掉。
            // Texts longer than iLimitLenth+1 go into the higher rtfCutter so wrapped lines fit
            // the row. Example with limit 6 and y 263, yOff 15: a 9-character value starts at y
            // 264, a 7-character one at 278 in the small font, and 6 or fewer characters at 278 in
            // the normal font.
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rtfCutter, fmtLocal);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rtfTemp, fmtLocal);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rtfTemp, fmtLocal);
            }
        }

        /// <summary>
        /// 手术核对情况打印
        /// </summary>
        /// <param name="fotNormal">正常字体</param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        /// <param name="xOff">压缩右偏量</param>
        /// <param name="yOff">压缩后下垂量</param>
        /// <param name="strContent">字符串内容</param>
        /// <param name="e">打印时间参数</param>
        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // Single-font variant that always uses rtfTemp, shifted down by yOff, with the same
            // centring and line limit.
            RectangleF rtfTemp = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat fmtLocal = new StringFormat();
            fmtLocal.Alignment = StringAlignment.Center;//垂直方向为居中
            fmtLocal.FormatFlags = StringFormatFlags.LineLimit;// 显示的文本行大于控件中可以显示的最大行数时，将超出部分剪切掉。

            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rtfTemp, fmtLocal);

        }

        /// <summary>
        /// Wraps the text in DST rich-text XML tagged with the modifying user's id and name, in
        /// black on white. m_objGetRecordsValueArr uses it for values that differ in the next
        /// version of the same record.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }



        /// <summary>
        /// 可自动进行压缩/合并的多行字符串打印
        /// </summary>
        /// <param name="fotNormal">正常字号</param>
        /// <param name="fotSmall">特殊长度时自动压缩字号</param>
        /// <param name="iLimitLenth">特殊长度</param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        /// <param name="xOff"></param>
        /// <param name="yOff"></param>
        /// <param name="strContent">字符串内容</param>
        /// <param name="g"></param>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            // Draws with m_fotSmallFont and Brushes.Black whatever fonts are passed, so the three
            // branches differ only in which rectangle is used. With iLimitLenth 0, any non-empty
            // label takes the first branch once its length passes 1.
            RectangleF rtfCutter = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rtfTemp = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat fmtLocal = new StringFormat();
            fmtLocal.Alignment = StringAlignment.Center;//垂直方向为居中 
            fmtLocal.FormatFlags = StringFormatFlags.LineLimit;// 显示的文本行大于控件中可以显示的最大行数时，将超出部分剪切掉。
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rtfCutter, fmtLocal);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rtfTemp, fmtLocal);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rtfTemp, fmtLocal);
            }
        }

        /// <summary>
        /// 打印表头项
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            // 日期 and 时间 sit on either side of the diagonal that m_mthPrintRectangleInfo draws
            // across the first header cell, from (120,150) to (40,270).
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);

            // Each call gives the column's left and right x and the same y for both y values, so
            // the label is centred in that column's width starting at y. The "\n" breaks stack the
            // characters vertically.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 190, 150, 190, 0, 0, "意\n识", e.Graphics);
            // Group headings such as 瞳孔 span several sub-columns, here x 150–270. The sub-headings
            // below them (直径 mm, 对光反射, then 左/右 pairs) use the narrower spans drawn by the grid's
            // partial lines.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 157, 270, 157, 0, 0, "瞳孔", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 180, 210, 180, 0, 0, "直径\n mm", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 210, 180, 270, 180, 0, 0, "对光\n反射", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 235, 180, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 235, 210, 235, 0, 0, "右", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 210, 235, 240, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 240, 235, 270, 235, 0, 0, "右", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 270, 157, 300, 157, 0, 0, "T\n\n\n℃", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 300, 147, 330, 147, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 330, 157, 360, 157, 0, 0, "R\n\n次\n/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 360, 157, 420, 157, 0, 0, "BP\n\nmm\nHg", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 420, 157, 450, 157, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);
            // 入 covers x 450–510 over the 内容 and 量 ml sub-columns, which row slots 16 and 17 fill.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 450, 157, 510, 157, 0, 0, "入", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 450, 205, 480, 205, 0, 0, "内容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 480, 205, 510, 205, 0, 0, "量\nml", e.Graphics);
            // 出 covers x 510–630 over content, colour, character and amount, which row slots 18 to
            // 21 fill.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 510, 157, 630, 157, 0, 0, "出", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 510, 205, 540, 205, 0, 0, "内容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 540, 205, 570, 205, 0, 0, "颜\n色", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 570, 205, 600, 205, 0, 0, "性\n状", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 600, 205, 630, 205, 0, 0, "量\nml", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 630, 157, 660, 157, 0, 0, "\n创\n面\n情\n况", e.Graphics);
            // 治疗 covers x 660–810. Its fifth sub-column at 780–810 has no fixed label; the row's
            // custom treatment name (slot 34) is drawn there at print time.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 660, 157, 810, 157, 0, 0, "治疗", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 660, 205, 690, 205, 0, 0, "暴\n露", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 690, 200, 720, 200, 0, 0, "半\n暴\n露", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 720, 205, 750, 205, 0, 0, "包\n扎", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 750, 205, 780, 205, 0, 0, "浸\n浴", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 810, 190, 840, 190, 0, 0, "疼\n痛", e.Graphics);
            // Columns 840–870 and 870–900 also have no fixed heading here; the rows' custom names
            // from slots 35 and 36 fill them.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 900, 205, 1060, 205, 0, 0, "特殊情况记录", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 190, 1130, 190, 0, 0, "护士\n签名", e.Graphics);
        }

        /// <summary>
        /// 打印框架中的线条信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            //行
            int i;
            // Horizontal lines every 30 pixels from y 150. i = 1 and 2 get partial lines only, and
            // i = 3 is skipped by the extra increment, so full-width lines sit at y 150 and 270 to
            // 750: a 4-row header band and 16 data rows.
            for (i = 0; i <= 20; i++)
            {
                if (i != 1 && i != 2)
                {
                    e.Graphics.DrawLine(m_GridPen, 40, 150 + 30 * i, 1130, 150 + 30 * i);
                }
                else//特单 2行 体温脉搏呼吸血压等
                {
                    if (i == 1)//2根线
                    {
                        // The diagonal through the header's first cell separates the 日期 and 时间
                        // labels. The three shorter lines at y 180 split the header under the 瞳孔,
                        // 入/出 and 治疗 group headings.
                        e.Graphics.DrawLine(m_GridPen, 120, 150, 40, 150 + 30 * (3 + i));
                        e.Graphics.DrawLine(m_GridPen, 150, 150 + 30 * i, 420, 150 + 30 * i);//瞳孔对光反射
                        e.Graphics.DrawLine(m_GridPen, 450, 150 + 30 * i, 630, 150 + 30 * i);//入
                        e.Graphics.DrawLine(m_GridPen, 660, 150 + 30 * i, 810, 150 + 30 * i);//治疗
                    }
                    else if (i == 2)//1~2根线
                    {
                        // A line at y 220 splits the pupil group into its 左/右 level. Incrementing
                        // i here skips the full line for i = 3 (y 240) as well.
                        e.Graphics.DrawLine(m_GridPen, 150, 150 + 30 * i + 10, 270, 150 + 30 * i + 10);
                        i++;
                    }
                }
            }


            // Every vertical line ends at y 750 (150 + 600), the bottom of the last data row.
            // Sub-column lines start at y 180 or 220 so they do not cut through their group
            // heading.
            int s = 600;
            //列
            e.Graphics.DrawLine(m_GridPen, 40, 150, 40, 150 + s);//
            e.Graphics.DrawLine(m_GridPen, 120, 150, 120, 150 + s);//意识标志
            e.Graphics.DrawLine(m_GridPen, 150, 150, 150, 150 + s);//瞳孔
            e.Graphics.DrawLine(m_GridPen, 180, 220, 180, 150 + s);//瞳孔 
            e.Graphics.DrawLine(m_GridPen, 210, 180, 210, 150 + s);//瞳孔 
            e.Graphics.DrawLine(m_GridPen, 240, 220, 240, 150 + s);//瞳孔 
            e.Graphics.DrawLine(m_GridPen, 270, 150, 270, 150 + s);//temp
            e.Graphics.DrawLine(m_GridPen, 300, 150, 300, 150 + s);//phr
            e.Graphics.DrawLine(m_GridPen, 330, 150, 330, 150 + s);//r
            e.Graphics.DrawLine(m_GridPen, 360, 150, 360, 150 + s);//bp
            e.Graphics.DrawLine(m_GridPen, 420, 150, 420, 150 + s);//血氧饱和度
            e.Graphics.DrawLine(m_GridPen, 450, 150, 450, 150 + s);//入-内容
            e.Graphics.DrawLine(m_GridPen, 480, 180, 480, 150 + s);//入-内容-量
            e.Graphics.DrawLine(m_GridPen, 510, 150, 510, 150 + s);//出-内容 
            e.Graphics.DrawLine(m_GridPen, 540, 180, 540, 150 + s);//出-内容-颜色
            e.Graphics.DrawLine(m_GridPen, 570, 180, 570, 150 + s);//出-内容-性状
            e.Graphics.DrawLine(m_GridPen, 600, 180, 600, 150 + s);//出-内容-量
            e.Graphics.DrawLine(m_GridPen, 630, 150, 630, 150 + s);//创面情况
            e.Graphics.DrawLine(m_GridPen, 660, 150, 660, 150 + s);//治疗
            e.Graphics.DrawLine(m_GridPen, 690, 180, 690, 150 + s);//治疗-暴露
            e.Graphics.DrawLine(m_GridPen, 720, 180, 720, 150 + s);//治疗-半暴露
            e.Graphics.DrawLine(m_GridPen, 750, 180, 750, 150 + s);//治疗-包扎
            e.Graphics.DrawLine(m_GridPen, 780, 180, 780, 150 + s);//治疗-浸浴
            e.Graphics.DrawLine(m_GridPen, 810, 150, 810, 150 + s);//疼痛
            e.Graphics.DrawLine(m_GridPen, 840, 150, 840, 150 + s);
            e.Graphics.DrawLine(m_GridPen, 870, 150, 870, 150 + s);
            e.Graphics.DrawLine(m_GridPen, 900, 150, 900, 150 + s);//整体三列
            e.Graphics.DrawLine(m_GridPen, 1060, 150, 1060, 150 + s);
            e.Graphics.DrawLine(m_GridPen, 1130, 150, 1130, 150 + s);



            // One diagonal per data row across the blood-pressure cell, from top-right (420) to
            // bottom-left (360). m_blnPrintOneRowValueCS writes the part before '/' above it and
            // the part after below it.
            for (i = 4; i < 20; i++)//血压栏的斜线
                e.Graphics.DrawLine(m_GridPen, 420, 150 + 30 * i, 360, 150 + 30 * (i + 1));
        }

        /// <summary>
        /// 将数据添加到打印面板上
        /// </summary>
        /// <param name="e"></param>
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            // Records and rows resume from the fields saved on the previous page. The page number
            // is drawn before the patient check, so even a blank sheet gets "第 1 页".
            intNowRow = 1;

            const int YEnd = 760;

            //设置页码
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940, YEnd + 10);
            if (this.m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }

            #region ---对从数据库读取的数据特殊处理---

            // Rows of each record are rebuilt from its transfer data on every page, so a record
            // split across pages is expanded again when printing resumes.
            this.m_intCurrentRecord = 0;

            for (int m = this.m_intMainCurrentContentRow; m < this.m_objPrintInfo.m_objTransDataArr.Length; m++)
            {
                // m_objGetRecordsValueArr moves m_dtmPreRecordDate forward. The value from before
                // the build is kept so a page break can restore it, and the rebuild on the next
                // page then produces the same date and time cells.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                objDataArr = m_objGetRecordsValueArr((clsBurnSectionNurseRecord_DataInfo)m_objPrintInfo.m_objTransDataArr[m]);

                if (objDataArr != null)
                {

                    // m_intCurrentRecord and m_intCurrentContentRow move together here, because a
                    // row that prints normally increments m_intCurrentContentRow and the loop
                    // increments m_intCurrentRecord. m_intCurrentRecord + 1 therefore looks one
                    // row ahead.
                    this.m_intCurrentRecord = this.m_intCurrentContentRow;
                    while (this.m_intCurrentRecord < objDataArr.Length)
                    {
                        enmReturnValue intResult = m_blnPrintOneValueCS(e, m_intPosY);
                        if (this.m_intCurrentRecord != objDataArr.Length - 1
                                && objDataArr[this.m_intCurrentRecord + 1][0] != null)
                        {
                            // Only the first row of an entry has slot 0 set, so the custom-name
                            // comparison runs only when the next row starts a new entry. On the
                            // record's first row the current names are taken from that row.
                            if (this.m_intCurrentRecord == 0 && objDataArr[this.m_intCurrentRecord][0] != null)
                            {
                                strCustomName = objDataArr[this.m_intCurrentRecord][34].ToString();
                                strCustomName1 = objDataArr[this.m_intCurrentRecord][35].ToString();
                                strCustomName2 = objDataArr[this.m_intCurrentRecord][36].ToString();
                            }
                            // A change in any of the three custom names ends the page after the
                            // current row. Example: names "A","B","C" followed by "A","D","C" end
                            // the page, add 1 to the page number and store the new names.
                            if (strCustomName != objDataArr[this.m_intCurrentRecord + 1][34].ToString() || strCustomName1 != objDataArr[this.m_intCurrentRecord + 1][35].ToString() || strCustomName2 != objDataArr[this.m_intCurrentRecord + 1][36].ToString())
                            {
                                intResult = enmReturnValue.Over;
                                this.m_intCurrentPagePrintRow = 0;
                                intNowPage = intNowPage + 1;
                                strCustomName = objDataArr[this.m_intCurrentRecord + 1][34].ToString();
                                strCustomName1 = objDataArr[this.m_intCurrentRecord + 1][35].ToString();
                                strCustomName2 = objDataArr[this.m_intCurrentRecord + 1][36].ToString();
                            }
                        }

                        if (intResult == enmReturnValue.Error)
                        {
                            e.HasMorePages = false;
                        }

                        // Page full or names changed: the record and row indexes are left for the
                        // next call. The previous date is restored, m_intPosY set to 280, and
                        // HasMorePages set to true.
                        if (intResult == enmReturnValue.Over)
                        {
                            this.m_intRowNumberForPrintData = this.m_intCurrentRecord;
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            this.m_intPosY = 280;
                            e.HasMorePages = true;
                            return;
                        }

                        // A normally printed row sets HasMorePages to false. If rows remain they
                        // continue on this page, and only an Over result sets it back to true.
                        if (intResult == enmReturnValue.Normal)
                        {
                            e.HasMorePages = false;
                            this.blnBeginPrintNewRecord = true;
                        }

                        this.m_intCurrentRecord++;
                    }
                    // Finished with this record, so the next record's rows start from its first
                    // row.
                    this.m_intCurrentContentRow = 0;
                }
                this.m_intMainCurrentContentRow++;
            }


            #endregion

        }


        /// <summary>
        /// 进行数据的打印(外观化后的打印方法)
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_intBottomY">行底部的Y点位置</param>
        /// <returns>返回是否出现错误或行满或正常打印完成</returns>
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            // 外观化后的打印方法,只是对打印行打印方法的一次调用
            enmReturnValue res = this.m_blnPrintOneRowValueCS(e);

            // 说明完成了一个完整记录数据的打印,需要重置打印中使用的辅助数据
            if (res != enmReturnValue.Over)
            {
                // When a row ends normally, the per-record helper indexes go back to 0. On Over
                // they stay as they are for the next page.
                this.m_intRowNumberInValueArr = 0;
                this.m_intRowNumberInTempArr = 0;
            }
            return res;
        }

        /// <summary>
        /// 将不同的类型信息转化为文本字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string m_strConvertObjectValue(Object obj)
        {
            // Null becomes an empty string and a clsDSTRichTextBoxValue gives its plain text, an
            // underlined (DST) value also setting m_bSummaryRow. Any other object goes through
            // ToString. The type is matched by simple class name.
            string strValue = "";
            if (obj == null)
            {
                strValue = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objDST = (clsDSTRichTextBoxValue)obj;

                if (objDST.m_blnUnderDST)
                {
                    this.m_bSummaryRow = true;
                }

                strValue = objDST.m_strText != null ? objDST.m_strText : "";
            }
            else
            {
                strValue = obj.ToString();
            }
            return strValue;
        }


        /// <summary>
        /// 行打印时检查是否已打印一页
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            // Rows on the current page are counted from 0, so the check passes after 16 rows
            // (0–15). It then resets the counter and adds 1 to the page number before the 17th row
            // is drawn, and that row is printed again on the next page.
            if (this.m_intCurrentPagePrintRow > 15)
            {
                //需要打印新的体温单
                this.m_intCurrentPagePrintRow = 0;
                intNowPage = intNowPage + 1;
                return true;
            }
            return false;
        }


        /// <summary>
        /// 打印行记录(外观化后的打印行方法)
        /// </summary>
        /// <param name="e"></param>
        /// <returns>返回是否出现错误或行满或正常打印完成</returns>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            string str = "";
            CharacterRange[] charRange = new CharacterRange[1];
            charRange[0] = new CharacterRange(0, 0);//是否是特殊的要下放标志

            RectangleF rtfTemp = new RectangleF(0, 0, 10000, 100);//默认控制定位高度
            StringFormat fmtLocal = new StringFormat(StringFormatFlags.LineLimit);//显示的文本行大于控件中可以显示的最大行数时，将超出部分剪切掉。

            #region 判断值的合法性,页面打印位置是否越界

            if (this.m_blnCheckPageChange(e))
            {
                // The row is not drawn and m_intCurrentContentRow is not advanced, so the same row
                // becomes the first row of the next page.
                return enmReturnValue.Over;
            }
            #endregion

            #region 自定义打印位置显示自定义的名称
            //治疗自定义项
            if (objDataArr[this.m_intCurrentContentRow][34] != null)
            {
                // Every row that carries custom names writes them into the header cells at y 190
                // (columns 780, 840 and 870). Later rows of the same entry have null in these
                // slots and draw nothing there.
                this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 780f, 190f, 810f, 190f, 0f, 0f, objDataArr[this.m_intCurrentContentRow][34].ToString(), e.Graphics);
            }
            //自定义项1
            if (objDataArr[this.m_intCurrentContentRow][35] != null)
            {
                this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 840f, 190f, 870f, 190f, 0f, 0f, objDataArr[this.m_intCurrentContentRow][35].ToString(), e.Graphics);
            }
            //自定义项2
            if (objDataArr[this.m_intCurrentContentRow][36] != null)
            {
                this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 870f, 190f, 900f, 190f, 0f, 0f, objDataArr[this.m_intCurrentContentRow][36].ToString(), e.Graphics);
            }
            #endregion

            #region 设定画笔打印位置I
            int _PrintPOSXStart = 40;
            int _PrintPOSXEnd = 0;
            // Row n's top reference is 150 + (n+3)·30 + 23 and its bottom reference is 30 pixels
            // lower. Example: row 0 gives 263 and 293, and with yOffset 15 the text box starts at
            // 278, inside the grid row 270–300. Row 15 gives 713 and 743.
            int _PrintPOSYEnd = 150 + (m_intCurrentPagePrintRow + 3) * 30 + 23;
            int _PrintPOSYStart = 150 + (m_intCurrentPagePrintRow + 4) * 30 + 23;
            //默认换行标志
            int _PrintStep = 1;
            int _YOffSet = 15;
            int _TempIndex = 4;

            #endregion

            #region 先打印日期时间和各项数值
            //日期
            _TempIndex = 4;
            // Slot 4 holds a formatted date only on a record's first row when its day differs from
            // the previous record's. strTempDate keeps the last date drawn.
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                e.Graphics.DrawString(str, m_fotTinyFont, Brushes.Black, _PrintPOSXStart + 6, _PrintPOSYEnd + 10);
                strTempDate = str;
            }
            // On a page's first row with no date of its own, the remembered date is drawn again,
            // so each continuation page shows which day its rows belong to.
            if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && str.Trim().Length == 0)
            {
                e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, _PrintPOSXStart + 6, _PrintPOSYEnd + 10);
            }
            //时间
            _TempIndex = 5;
            // Slot 5 holds the time as HH:mm. It is drawn 14 pixels right of and 15 pixels below
            // the date, in the lower half of the first column.
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                e.Graphics.DrawString(str, m_fotTinyFont, Brushes.Black, _PrintPOSXStart + 20, _PrintPOSYEnd + 25);
            }
            //意识
            _PrintPOSXStart = 120;
            _PrintPOSXEnd = 150;
            _PrintStep = 10;
            _TempIndex = 6;
            // Slots 6 to 15 map in order to the columns 意识, pupil diameter left/right, light
            // reflex left/right, T, P/HR, R, BP and SpO2. Each column is 30 pixels wide, except BP
            // at 60. Each uses limit 6 with the tiny font.
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);

            }
            _PrintPOSXStart = 150;
            _PrintPOSXEnd = 180;
            _PrintStep = 10;
            _TempIndex = 7;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            _PrintPOSXStart = 180;
            _PrintPOSXEnd = 210;
            _PrintStep = 10;
            _TempIndex = 8;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            _PrintPOSXStart = 210;
            _PrintPOSXEnd = 240;
            _PrintStep = 10;
            _TempIndex = 9;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            _PrintPOSXStart = 240;
            _PrintPOSXEnd = 270;
            _PrintStep = 10;
            _TempIndex = 10;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            _PrintPOSXStart = 270;
            _PrintPOSXEnd = 300;
            _PrintStep = 10;
            _TempIndex = 11;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            _PrintPOSXStart = 300;
            _PrintPOSXEnd = 330;
            _PrintStep = 10;
            _TempIndex = 12;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            _PrintPOSXStart = 330;
            _PrintPOSXEnd = 360;
            _PrintStep = 10;
            _TempIndex = 13;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);

            }

            _PrintPOSXStart = 360;
            _PrintPOSXEnd = 420;
            _TempIndex = 14;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str != "")
            {
                // A value with '/' is split. The first part is drawn at x 345–420 starting at y+5
                // and the second at x 367–420 starting at y+19, either side of the cell's
                // diagonal. Example: "120/80" gives "120" upper-left and "80" lower-right. A value
                // with no '/' is centred across x 355–420.
                string[] ss = str.Split('/');
                if (ss.Length > 1)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, _PrintPOSXStart - 15, _PrintPOSYEnd + 4, _PrintPOSXEnd, _PrintPOSYStart + 4, _PrintStep - 5, _YOffSet - 10, ss[0], e);
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, _PrintPOSXStart + 7, _PrintPOSYEnd + 4, _PrintPOSXEnd, _PrintPOSYStart + 4, _PrintStep + 5, _YOffSet + 4, ss[1], e);

                }
                else
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart - 5, _PrintPOSYEnd + 4, _PrintPOSXEnd, _PrintPOSYStart + 4, _PrintStep - 5, _YOffSet - 10, ss[0], e);

            }


            _PrintPOSXStart = 420;
            _PrintPOSXEnd = 450;
            _PrintStep = 10;
            _TempIndex = 15;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            _PrintPOSXStart = 450;
            _PrintPOSXEnd = 480;
            _PrintStep = 10;
            _TempIndex = 16;
            // Slots 16 and 17 are intake content and amount. m_objGetRecordsValueArr fills them
            // from one intake item per row, so several intake items take several rows.
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            _PrintPOSXStart = 480;
            _PrintPOSXEnd = 510;
            _PrintStep = 10;
            _TempIndex = 17;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);

            }

            _PrintPOSXStart = 510;
            _PrintPOSXEnd = 540;
            _PrintStep = 10;
            _TempIndex = 18;
            // Slots 18 to 21 are output content, colour, character and amount, filled one output
            // item per row in the same way as intake.
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            _PrintPOSXStart = 540;
            _PrintPOSXEnd = 570;
            _PrintStep = 10;
            _TempIndex = 19;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            _PrintPOSXStart = 570;
            _PrintPOSXEnd = 600;
            _PrintStep = 10;
            _TempIndex = 20;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            _PrintPOSXStart = 600;
            _PrintPOSXEnd = 630;
            _PrintStep = 10;
            _TempIndex = 21;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);

            }
            _PrintPOSXStart = 630;
            _PrintPOSXEnd = 660;
            _PrintStep = 10;
            _TempIndex = 22;
            // Slot 22 is 创面情况. Slots 23 to 27 are the five 治疗 sub-columns: exposure, half
            // exposure, dressing, bath and the custom treatment.
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            _PrintPOSXStart = 660;
            _PrintPOSXEnd = 690;
            _PrintStep = 10;
            _TempIndex = 23;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            _PrintPOSXStart = 690;
            _PrintPOSXEnd = 720;
            _PrintStep = 10;
            _TempIndex = 24;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            _PrintPOSXStart = 720;
            _PrintPOSXEnd = 750;
            _PrintStep = 10;
            _TempIndex = 25;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);

            }

            _PrintPOSXStart = 750;
            _PrintPOSXEnd = 780;
            _PrintStep = 10;
            _TempIndex = 26;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }
            _PrintPOSXStart = 780;
            _PrintPOSXEnd = 810;
            _PrintStep = 10;
            _TempIndex = 27;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }
            _PrintPOSXStart = 810;
            _PrintPOSXEnd = 840;
            _PrintStep = 10;
            _TempIndex = 28;
            // Slot 28 is 疼痛. Slots 29 and 30 fill the two columns whose headings come from custom
            // names 1 and 2.
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }
            _PrintPOSXStart = 840;
            _PrintPOSXEnd = 870;
            _PrintStep = 10;
            _TempIndex = 29;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }
            _PrintPOSXStart = 870;
            _PrintPOSXEnd = 900;
            _PrintStep = 10;
            _TempIndex = 30;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, _PrintPOSXStart, _PrintPOSYEnd, _PrintPOSXEnd, _PrintPOSYStart, _PrintStep, _YOffSet, str, e);
            }

            #endregion

            #region 下面是文字内容打印

            // Cleared before the content column, so a later m_strConvertObjectValue call sets it
            // only for this row's underlined values.
            m_bSummaryRow = false;

            _PrintPOSXStart = 900;
            _PrintPOSXEnd = 1060;
            //内容
            _TempIndex = 31;
            // The content column uses both the plain text and the DST XML of slot 31, one
            // pre-split line per row. It is printed with a width of 160, the 900–1060 span, at the
            // row's text offset. Empty text prints nothing.
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);

            string strContent = m_strGetXml(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            clsPrintRichTextContext objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            objPrintContext.m_mthSetContextWithAllCorrect(str, strContent);
            if (str.Trim().Length != 0)
            {
                objPrintContext.m_mthPrintLine(160, _PrintPOSXStart, _PrintPOSYEnd + _YOffSet, e.Graphics);
            }
            //签名1
            _PrintPOSXStart = 1060;
            _PrintPOSXEnd = 1170;
            _TempIndex = 32;
            str = m_strConvertObjectValue(objDataArr[this.m_intCurrentContentRow][_TempIndex]);
            if (str.Trim().Length != 0)
            {
                // A signature longer than 5 characters is split: the first 5 are drawn near the
                // row top and the rest 20 pixels lower. Example: "abcdefg" prints "abcde" above
                // "fg". A shorter name is drawn once at the middle offset.
                if (str.Length > 5)
                {
                    e.Graphics.DrawString(str.Substring(0, 5), m_fotTinyFont, m_slbBrush, _PrintPOSXStart, _PrintPOSYEnd + 5);
                    e.Graphics.DrawString(str.Substring(5), m_fotTinyFont, m_slbBrush, _PrintPOSXStart, _PrintPOSYEnd + 25);
                }
                else
                {
                    e.Graphics.DrawString(str, m_fotTinyFont, m_slbBrush, _PrintPOSXStart, _PrintPOSYEnd + _YOffSet);
                }
            }

            #endregion

            // Advancing both counters marks the row as done and counts it toward the 16-row page
            // limit.
            this.m_intCurrentContentRow++;
            this.m_intCurrentPagePrintRow++;
            return enmReturnValue.Normal;
        }
        #endregion

        #region -----CS的打印-----

        #region ---公共调用方法---
        /// <summary>
        /// 按行获取记录表中的数据
        /// </summary>
        /// <param name="p_objTransDataInfo">数据库中转码后的数据信息</param>
        /// <returns></returns>

        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            //拼接的数组
            object[] objValue;
            #region 定义变量
            // Builds the printable rows for one transfer record. Each row is a 37-slot object
            // array: 0–3 record metadata, 4–5 date and time, 6–30 column values, 31 one line of
            // special text, 32 signer, 33 creator id, 34–36 custom names.
            List<object[]> dataList;

            List<object[]> objEveryDetailValueArr;
            int intDetailNumber;
            int intRecordsNumber;

            bool bLag;
            bool bLag1;
            clsBurnSectionNurseRecord_DataInfo objTransData;
            Control.clsDSTRichTextBoxValue r;
            string str = "";
            string xml = "";
            string strRight = "";
            string strXmlRight = "";
            int xx;
            #endregion
            try
            {
                dataList = new List<object[]>();
                objEveryDetailValueArr = new List<object[]>();
                intDetailNumber = 0;
                intRecordsNumber = 0;

                bLag = false;
                bLag1 = false;


                objTransData = new clsBurnSectionNurseRecord_DataInfo();
                objTransData = (clsBurnSectionNurseRecord_DataInfo)p_objTransDataInfo;
                // No nursing rows and no detail rows means nothing to print; null is returned and
                // m_mthAddDataToGrid skips the record.
                if (objTransData.m_objRecordArr == null && objTransData.m_objDetailArr == null)
                {
                    return null;
                }
                if (objTransData.m_objRecordArr != null && objTransData.m_objRecordArr.Length > 0)
                {
                    clsBurnSectionNurseRecord_VO objTempValue = new clsBurnSectionNurseRecord_VO();
                    string[] _arrData = null;
                    string[] _arrXML = null;

                    for (Int32 intTemp = 0; intTemp < objTransData.m_objRecordArr.Length; intTemp++)
                    {
                        objTempValue = objTransData.m_objRecordArr[intTemp];


                        object[] objspecial = new object[3];
                        strRight = objTempValue.m_strSPECIAL_RIGHT;
                        strXmlRight = objTempValue.m_strSPECIAL_XML;
                        // Each record's special-situation text and its XML are split in step by
                        // the 24-byte limit of the rich-text helper. One entry per record, holding
                        // the lines, their XML and the line count, goes into
                        // objEveryDetailValueArr in record order.
                        ctlRichTextBox.m_mthSplitXmlByBytes(strRight, strXmlRight, 24, out _arrData, out _arrXML);
                        objspecial[0] = _arrData;
                        objspecial[1] = _arrXML;
                        objspecial[2] = _arrData.Length;
                        objEveryDetailValueArr.Add(objspecial);
                    }
                }
                if (objTransData.m_objRecordArr != null)
                {
                    intRecordsNumber = objTransData.m_objRecordArr.Length;
                }
                else
                {
                    intRecordsNumber = 0;
                }


                // temp2 only sets the first chunk index used for leftover special text further
                // down; it stays 0.
                int temp2 = 0;

                int intCheckTimeSpan = 0;
                try
                {
                    // The same "3001" setting is parsed as whole hours for the revision check
                    // below. A missing or non-numeric value falls back to 6.
                    intCheckTimeSpan = Int32.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intCheckTimeSpan = 6;
                }

                // intDetailNumber advances once for each record, whether the record is folded or
                // printed. Special-text entry k therefore stays paired with record k.
                for (int k = 0; k < intRecordsNumber; k++)
                {
                    bLag1 = false;
                    objValue = new object[37];
                    objCurrent = objTransData.m_objRecordArr[k];

                    // The last record has no successor, so it is compared with a freshly
                    // constructed VO. objPre stays null for the first record.
                    clsBurnSectionNurseRecord_VO objNext = new clsBurnSectionNurseRecord_VO();
                    if (k < intRecordsNumber - 1)
                    {
                        objNext = objTransData.m_objRecordArr[k + 1];
                    }
                    clsBurnSectionNurseRecord_VO objPre = null;
                    if (k > 0)
                    {
                        objPre = objTransData.m_objRecordArr[k - 1];
                    }
                    // Successive saves of the same entry are folded: same create date and open
                    // date, the next record modified by this one's creator, and less than the
                    // threshold in whole hours between modifications. Example: with 6, saves at
                    // 08:00 and 10:30 differ by 2 hours, so this record is skipped and only the
                    // later one is printed.
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan ts3 = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)ts3.TotalHours < intCheckTimeSpan)
                        {
                            // Once any record has been folded, bLag stays true for the rest of
                            // this call. That turns off the red marking below for every later
                            // record.
                            bLag = true;
                            intDetailNumber++;
                            continue;
                        }
                    }
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        // Metadata and custom names are filled only when the record has a real
                        // create date. Slot 1 holds the nurse-special record type code.
                        objValue[0] = objCurrent.m_dtmRecordDate;
                        objValue[1] = (int)enmRecordsType.NurseSpecial;   //记录类型
                        objValue[2] = objCurrent.m_dtmOpenDate;
                        objValue[3] = objCurrent.m_dtmModifyDate;
                        objValue[33] = objCurrent.m_strCreateUserID;
                        // 添加自定义项
                        objValue[34] = objCurrent.m_strTREATCUSTOM_NAME;
                        objValue[35] = objCurrent.m_strCUSTOM1_NAME;
                        objValue[36] = objCurrent.m_strCUSTOM2_NAME;
                        // The date cell is set only when the calendar day differs from the
                        // previously printed record's. Example: records at 08:00 and 14:00 on the
                        // same day leave the second date empty but set its time to "14:00".
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            objValue[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        // The time is set whenever the full date-time differs. Two records with
                        // the exact same record time share one time cell.
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objValue[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }

                    bool isFinish1 = false;


                    str = objCurrent.m_strCONSCIOUS_RIGHT;
                    xml = "<root />";
                    // If the next record is another version of the same entry (same create and
                    // open date) with a different value here, the text is wrapped in DST XML
                    // naming the modifying user. Otherwise the placeholder "<root />" is stored.
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    // If the previous version of the same entry had this value empty, and nothing
                    // has been folded in this call, the value is marked red as newly filled in.
                    if (objPre != null
                    && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCONSCIOUS_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    // The same three steps (value, DST XML against the next version, red flag
                    // against the previous version) repeat for each column down to slot 30. Only
                    // the source field and the target slot change.
                    objValue[6] = r;


                    str = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                   && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                   && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strPUPILDIAMETER1_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[7] = r;


                    str = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strPUPILDIAMETER2_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[8] = r;

                    str = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strPUPILLIGHT1_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[9] = r;

                    str = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strPUPILLIGHT2_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[10] = r;

                    str = objCurrent.m_strTEMPERATURE_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strTEMPERATURE_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[11] = r;

                    str = objCurrent.m_strPULSE_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strPULSE_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[12] = r;

                    str = objCurrent.m_strBREATHING_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strBREATHING_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[13] = r;

                    str = objCurrent.m_strBLOODPRESS_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                       && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strBLOODPRESS_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[14] = r;

                    str = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strBLOODOXYGEN_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[15] = r;

                    // Slot indexes jump from 15 to 22 here, because slots 16 to 21 are filled per
                    // item from the intake and output XML further down.
                    str = objCurrent.m_strWOUNDOF_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strWOUNDOF_RIGHT != objCurrent.m_strWOUNDOF_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strWOUNDOF_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strWOUNDOF_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[22] = r;

                    str = objCurrent.m_strTREATEXPOSURE_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTREATEXPOSURE_RIGHT != objCurrent.m_strTREATEXPOSURE_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strTREATEXPOSURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strTREATEXPOSURE_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[23] = r;

                    str = objCurrent.m_strTREATEXPOSURE1_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTREATEXPOSURE1_RIGHT != objCurrent.m_strTREATEXPOSURE1_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strTREATEXPOSURE1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strTREATEXPOSURE1_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[24] = r;

                    str = objCurrent.m_strTREATDRESS_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                   && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                       && objNext.m_strTREATDRESS_RIGHT != objCurrent.m_strTREATDRESS_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strTREATDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strTREATDRESS_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[25] = r;

                    str = objCurrent.m_strTREATBATH_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTREATBATH_RIGHT != objCurrent.m_strTREATBATH_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strTREATBATH_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strTREATBATH_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[26] = r;

                    // Slot 27 holds the value of the custom treatment column, whose heading comes
                    // from slot 34 (m_strTREATCUSTOM_NAME).
                    str = objCurrent.m_strTREATCUSTOM_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTREATCUSTOM_RIGHT != objCurrent.m_strTREATCUSTOM_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strTREATCUSTOM_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strTREATCUSTOM_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[27] = r;

                    str = objCurrent.m_strPAIN_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPAIN_RIGHT != objCurrent.m_strPAIN_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strPAIN_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[28] = r;

                    str = objCurrent.m_strCUSTOM1_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCUSTOM1_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[29] = r;


                    str = objCurrent.m_strCUSTOM2_RIGHT;
                    xml = "<root />";
                    if (objNext != null
                    && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        xml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                     && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                     && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCUSTOM2_RIGHT) && !bLag)
                    {
                        isFinish1 = true;
                    }
                    r = new Control.clsDSTRichTextBoxValue();
                    r.m_strText = str;
                    r.m_strDSTXml = xml;
                    if (isFinish1)
                    {
                        r.m_clrTextColor = Color.Red;
                        isFinish1 = false;
                    }
                    objValue[30] = r;


                    // Runs once per printed record, through the break at its end. It consumes
                    // exactly the special-text entry belonging to this record.
                    while (intDetailNumber < objEveryDetailValueArr.Count)
                    {
                        // Intake and output are XML lists of items; m_suSplitXML returns null when
                        // the text is empty or has no complete item.
                        clsBurnSectionRecord_PrintTool.InOrOutItem[] arrInTake = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        clsBurnSectionRecord_PrintTool.InOrOutItem[] arrOutPut = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);

                        // Rows needed for this record = the largest of intake item count, output
                        // item count, signer count and special-text line count. Example: 2 intake,
                        // 1 output, 1 signer and 3 text lines give 3 rows.
                        int intMax = System.Math.Max(System.Math.Max(System.Math.Max(arrInTake == null ? 0 : arrInTake.Length, arrOutPut == null ? 0 : arrOutPut.Length), objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length), ((string[])((object[])objEveryDetailValueArr[intDetailNumber])[0]).Length);
                        for (int intCurrentDetail = 0; intCurrentDetail < intMax; intCurrentDetail++)
                        {
                            // Only the first row carries the vital-sign and treatment values set
                            // above. Each later row starts as a blank 37-slot array, so it shows
                            // only its own intake, output and text line.
                            if (arrInTake != null && arrInTake.Length > 0)
                            {
                                if (intCurrentDetail < arrInTake.Length)
                                {
                                    str = arrInTake[intCurrentDetail].Name;
                                    xml = "<root />";
                                    r = new Control.clsDSTRichTextBoxValue();
                                    r.m_strText = str;
                                    r.m_strDSTXml = xml;
                                    objValue[16] = r;

                                    str = arrInTake[intCurrentDetail].Amount;
                                    xml = "<root />";
                                    r = new Control.clsDSTRichTextBoxValue();
                                    r.m_strText = str;
                                    r.m_strDSTXml = xml;
                                    objValue[17] = r;
                                }
                            }
                            if (arrOutPut != null && arrOutPut.Length > 0)
                            {
                                if (intCurrentDetail < arrOutPut.Length)
                                {
                                    str = arrOutPut[intCurrentDetail].Name;
                                    xml = "<root />";
                                    r = new Control.clsDSTRichTextBoxValue();
                                    r.m_strText = str;
                                    r.m_strDSTXml = xml;
                                    objValue[18] = r;

                                    str = arrOutPut[intCurrentDetail].Color;
                                    xml = "<root />";
                                    r = new Control.clsDSTRichTextBoxValue();
                                    r.m_strText = str;
                                    r.m_strDSTXml = xml;
                                    objValue[19] = r;

                                    str = arrOutPut[intCurrentDetail].XinZhuan;
                                    xml = "<root />";
                                    r = new Control.clsDSTRichTextBoxValue();
                                    r.m_strText = str;
                                    r.m_strDSTXml = xml;
                                    objValue[20] = r;

                                    str = arrOutPut[intCurrentDetail].Amount;
                                    xml = "<root />";
                                    r = new Control.clsDSTRichTextBoxValue();
                                    r.m_strText = str;
                                    r.m_strDSTXml = xml;
                                    objValue[21] = r;
                                }
                            }
                            // sign counts rows inside this record, so only the first row gets a
                            // signer. That row always shows the first signer's name, even when
                            // there are more signers.
                            sign = sign + 1;
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                /*
                                 * 只有是第一个签名人的时候才添加签名
                                 * */
                                str = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                objValue[32] = str;
                            }

                            // Text line i and its XML go into slot 31 of row i. Rows beyond the
                            // line count leave the content column empty.
                            if (intCurrentDetail < ((string[])((object[])objEveryDetailValueArr[intDetailNumber])[0]).Length)
                            {
                                str = ((string[])((object[])objEveryDetailValueArr[intDetailNumber])[0])[intCurrentDetail];
                                xml = ((string[])((object[])objEveryDetailValueArr[intDetailNumber])[1])[intCurrentDetail];
                                r = new Control.clsDSTRichTextBoxValue();
                                r.m_strText = str;
                                r.m_strDSTXml = xml;
                                objValue[31] = r;

                            }

                            dataList.Add(objValue);
                            objValue = new object[37];

                        }
                        sign = 0;   //重置签名标记
                        // This record's time becomes the reference for the date and time
                        // suppression on the next record, and is also kept across calls in the
                        // same field.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intDetailNumber = (intDetailNumber + 1);
                        bLag1 = true;
                        break;
                    }





                    // Fallback when no special-text entry was consumed for this record and all
                    // entries are used up. One row is added per signer, the first carrying the
                    // record's values and signer name, and the date cell is cleared when the day
                    // is unchanged.
                    if (bLag1 == false && intDetailNumber == objEveryDetailValueArr.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            objValue[4] = null;
                        }
                        int intmax = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int intCurrentDetail = 0; intCurrentDetail < intmax; intCurrentDetail++)
                        {

                            if (objCurrent.objSignerArr != null)
                            {
                                sign = sign + 1;
                                if (sign == 1)
                                {
                                    /*
                                     * 只有是第一个签名人的时候才添加签名
                                     * */
                                    str = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objValue[32] = str;
                                }
                            }

                            dataList.Add(objValue);
                            objValue = new object[37];

                        }
                        // A record with no signers adds no row in this branch but still becomes
                        // the previous-date reference.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                }
                if (objEveryDetailValueArr != null)
                {
                    // Handles special-text entries left after all records. Each remaining line
                    // goes into a fresh array with only slot 31 filled, and the first line also
                    // gets the last processed record's date (if its day changed) and time.
                    while (intDetailNumber < objEveryDetailValueArr.Count && objEveryDetailValueArr.Count > 0)
                    {
                        //整理没有护理记录的特殊情况记录
                        if (temp2 < ((string[])((object[])objEveryDetailValueArr[intDetailNumber])[0]).Length)
                        {
                            for (int i = temp2; i < ((string[])((object[])objEveryDetailValueArr[intDetailNumber])[0]).Length; i++)
                            {
                                object[] objValue1 = new object[37];
                                m_mthSetOtherDetail((object[])objEveryDetailValueArr[intDetailNumber], intDetailNumber, i, null, out objValue1);

                                if (i == 0)
                                {
                                    if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                    {
                                        objValue1[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                    }
                                    objValue1[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                                }

                            }
                            m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                            intDetailNumber = (intDetailNumber + 1);
                            temp2 = 0;

                        }
                    }
                }
                // Copies the list into a jagged array, which m_mthAddDataToGrid indexes by row and
                // then by slot.
                object[][] dataArr;
                dataArr = new object[dataList.Count][];
                for (xx = 0; xx < dataList.Count; xx++)
                {
                    dataArr[xx] = (object[])dataList[xx];
                }
                return dataArr;
            }
            catch (Exception ee)
            {
                // Any exception is shown in a message box and null is returned, so
                // m_mthAddDataToGrid moves past this record without printing it.
                MessageBox.Show(ee.Message);
                return null;
            }
        }

        /// <summary>
        /// 设置专科护理记录里面需要拼接的项
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="intCurrentDetail">当前护理项的下标</param>
        /// <param name="intRowOfCurrentDetail">当前护理项里的多行分割后的当行下标</param>
        /// <param name="objCurrent"></param>
        /// <param name="objOtherDetail">需要拼接的是数组</param>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsBurnSectionNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            // Returns a blank 37-slot row whose slot 31 holds line intRowOfCurrentDetail of a
            // special-text entry, with its matching XML in a DST value. The entry is laid out as
            // [string[] lines, string[] xml, count].
            objOtherDetail = new object[37];

            string strTemp = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strTempXML = ((string[])objDetail[1])[intRowOfCurrentDetail];
            Control.clsDSTRichTextBoxValue values = new Control.clsDSTRichTextBoxValue();
            values.m_strText = strTemp;
            values.m_strDSTXml = strTempXML;
            objOtherDetail[31] = values;
        }

        /// <summary>
        /// Reads a list of NAME/COLOR/XINZHUAN/AMOUNT elements. NAME starts a new item and AMOUNT
        /// completes it and adds it to the list. Example:
        /// "&lt;NAME&gt;a&lt;/NAME&gt;&lt;AMOUNT&gt;100&lt;/AMOUNT&gt;&lt;NAME&gt;b&lt;/NAME&gt;"
        /// yields one item, a/100, because b has no AMOUNT.
        /// </summary>
        private clsBurnSectionRecord_PrintTool.InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            clsBurnSectionRecord_PrintTool.InOrOutItem[] item = null;
            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }
            XmlParserContext context = new XmlParserContext(null, null, null, XmlSpace.None, Encoding.Unicode);
            // XmlNodeType.Element makes the reader accept a fragment, so several sibling elements
            // with no single root parse. Setting XmlResolver to null stops any external entity or
            // DTD from being fetched.
            XmlTextReader reader = new XmlTextReader(p_strXML, XmlNodeType.Element, context);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            reader.XmlResolver = null;

            List<clsBurnSectionRecord_PrintTool.InOrOutItem> list = new List<clsBurnSectionRecord_PrintTool.InOrOutItem>();
            string s = string.Empty;
            clsBurnSectionRecord_PrintTool.InOrOutItem temp = new clsBurnSectionRecord_PrintTool.InOrOutItem();
            while (reader.Read())
            {
                XmlNodeType nType = reader.NodeType;
                if (nType == XmlNodeType.Element)
                {
                    if (reader.Name == "NAME")
                    {
                        temp = new clsBurnSectionRecord_PrintTool.InOrOutItem();
                        // ReadString returns the element's text content and moves the reader past
                        // it, so the loop continues at the next sibling element.
                        temp.Name = reader.ReadString();
                    }
                    else if (reader.Name == "COLOR")
                    {
                        temp.Color = reader.ReadString();
                    }
                    else if (reader.Name == "XINZHUAN")
                    {
                        temp.XinZhuan = reader.ReadString();
                    }
                    else if (reader.Name == "AMOUNT")
                    {
                        temp.Amount = reader.ReadString();
                        // InOrOutItem is a struct, so Add stores a copy. Later writes to temp do
                        // not change items already in the list.
                        list.Add(temp);
                    }

                }
            }
            // No completed item gives null, not an empty array. Callers check for null before
            // reading the length.
            if (list.Count > 0)
            {
                item = list.ToArray();
            }
            return item;
        }

        /// <summary>
        /// Gives the DST XML of a rich-text value, or "&lt;root /&gt;" for null, for other types,
        /// or for a missing XML string. The content column passes the result to the print context
        /// together with the text.
        /// </summary>
        private string m_strGetXml(Object obj)
        {
            string strValue = "";
            if (obj == null)
            {
                strValue = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objDST = (clsDSTRichTextBoxValue)obj;
                strValue = objDST.m_strDSTXml != null ? objDST.m_strDSTXml : "<root />";
            }
            else
            {
                strValue = "<root />";
            }
            return strValue;
        }
        #endregion
        #region ---打印专用类---

        /// <summary>
        /// Holds integer print lengths per column; m_mthInitPrintTool creates one with every field
        /// at zero.
        /// </summary>
        private class clsPrintLenth_ObsterNurseRecord_CS
        {

            #region ---字段注析---

            /// <summary>
            /// 体温位长度
            /// </summary>
            public int m_intPrintLenth_Temperature;
            /// <summary>
            /// 脉搏位长度
            /// </summary>
            public int m_intPrintLenth_HeartRate;
            /// <summary>
            /// 呼吸位长度
            /// </summary>
            public int m_intPrintLenth_Breath;
            /// <summary>
            /// 血压位长度
            /// </summary>
            public int m_intPrintLenth_BloodPress;
            /// <summary>
            /// 血氧饱和度长度
            /// </summary>
            public int m_intPrintLenth_SpO2;
            /// <summary>
            /// 入量位长度
            /// </summary>
            public int m_intPrintLenth_In;
            /// <summary>
            /// 出量位长度
            /// </summary>
            public int m_intPrintLenth_Out;
            /// <summary>
            /// 乳房位长度
            /// </summary>
            public int m_intPrintLenth_Breast;
            /// <summary>
            /// 泌乳位长度
            /// </summary>
            public int m_intPrintLenth_Lactation;
            /// <summary>
            /// 官角位长度
            /// </summary>
            public int m_intPrintLenth_Cornual;
            /// <summary>
            /// 官缩情况
            /// </summary>
            public int m_intPrintLenth_Uterotonic;
            /// <summary>
            /// 腹创口情况
            /// </summary>
            public int m_intPrintLenth_WoundBelly;
            /// <summary>
            /// 会阴创口
            /// </summary>
            public int m_intPrintLenth_WoundPerineum;
            /// <summary>
            /// 记录内容
            /// </summary>
            public int m_intPrintLenth_RecordContent;
            /// <summary>
            /// 自定义项
            /// </summary>
            public int m_intPrintLenth_Custom;
            #endregion
        }

        /// <summary>
        /// 存放每页记录的信息的类
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            #region 成员变量


            /// <summary>
            /// 病人姓名
            /// </summary>
            public string strPatientName;

            /// <summary>
            /// 病人性别
            /// </summary>
            public string strSex;

            /// <summary>
            /// 病人年龄
            /// </summary>
            public string strAge;

            /// <summary>
            /// 床号
            /// </summary>
            public string strBedNo;

            /// <summary>
            /// Area name copied from the print info in m_mthPrintTitleInfo. It is not drawn in the
            /// title.
            /// </summary>
            public string strAreaName;

            /// <summary>
            /// 科室
            /// </summary>
            public string strDeptName;

            /// <summary>
            /// 住院号
            /// </summary>
            public string strInPatientID;

            /// <summary>
            /// 住院日期
            /// </summary>
            public string inPatientDate;

            /// <summary>
            /// 打印日期
            /// </summary>
            public string strPrintDate;

            #endregion
        }


        /// <summary>
        /// 页面打印布局设置类
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// 取得坐标点
            /// </summary>
            /// <param name="p_intItemName"></param>
            /// <returns></returns>
            public System.Drawing.PointF m_getCoordinatePoint(int p_intItemName)
            {
                // Maps an enmItemDefination value, passed as an int, to a fixed page point for the
                // title row. Title labels sit 50–60 pixels left of their values on y 130, and the
                // sheet heading is at (480,65).
                System.Drawing.PointF pointRes;
                enmItemDefination enuName = (enmItemDefination)p_intItemName;

                switch (enuName)
                {
                    case enmItemDefination.Page_HjalririaName:
                        pointRes = new PointF(500, 40);
                        break;
                    case enmItemDefination.Page_Name_Title:
                        pointRes = new PointF(480, 65);
                        break;
                    case enmItemDefination.BedNo_Title:
                        pointRes = new PointF(80, 130);
                        break;
                    case enmItemDefination.BedNo:
                        pointRes = new PointF(130, 130);
                        break;
                    case enmItemDefination.Name_Title:
                        pointRes = new PointF(190, 130);
                        break;
                    case enmItemDefination.Name:
                        pointRes = new PointF(240, 130);
                        break;
                    case enmItemDefination.Sex_Title:
                        pointRes = new PointF(340, 130);
                        break;
                    case enmItemDefination.Sex:
                        pointRes = new PointF(390, 130);
                        break;
                    case enmItemDefination.Dept_Title:
                        pointRes = new PointF(440, 130);
                        break;
                    case enmItemDefination.Dept:
                        pointRes = new PointF(490, 130);
                        break;
                    case enmItemDefination.InPatientID_Title:
                        pointRes = new PointF(600, 130);
                        break;
                    case enmItemDefination.InPatientID:
                        pointRes = new PointF(660, 130);
                        break;
                    default:
                        // Items without their own case, such as the print date or page count, fall
                        // back to (400,400).
                        pointRes = new PointF(400, 400);
                        break;
                }
                return pointRes;
            }

        }

        /// <summary>
        /// 出入量项目
        /// </summary>
        public struct InOrOutItem
        {
            /// <summary>
            /// One intake or output item read by m_suSplitXML. Intake rows use Name and Amount;
            /// output rows use all four fields.
            /// </summary>
            public string Name;
            public string Amount;
            public string Color;
            public string XinZhuan;
        }

        /// <summary>
        /// 打印项目定义
        /// </summary>
        private enum enmItemDefination : int
        {
            /// <summary>
            /// Position keys for m_getCoordinatePoint. Only the hospital name, sheet heading, bed,
            /// name, sex, department and inpatient id values have their own points.
            /// </summary>
            InPatientID_Title = 0,
            InPatientID = 1,
            InPatientDate_Title = 2,
            InPatientDate = 3,
            Name_Title = 4,
            Name = 5,
            Sex_Title = 6,
            Sex = 7,
            BedNo_Title = 8,
            BedNo = 9,
            Dept_Title = 10,
            Dept = 11,
            Page_HjalririaName = 12,
            Page_Name_Title = 13,
            Page_Title = 14,
            Page_Num = 15,
            Page_Of = 16,
            Page_Count = 17,
            Print_Date_Title = 18,
            Print_Date = 19,
            RecordDate = 20,
            RecordTime = 21,
            RecordContent = 22,
            RecordSign1 = 23,
            RecordSign2 = 24,
        }

        /// <summary>
        /// 表格框架位置定义
        /// </summary>
        private enum enmRecordRectangleInfo : int
        {
            /// <summary>
            /// TopY, LeftX, RightX and RowStep hold the same numbers that m_mthPrintRectangleInfo
            /// uses as literals: grid top 150, left 40, right 1130, row height 30.
            /// </summary>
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
            ColumnsMark7 = 260,
            ColumnsMark8 = 290,
            ColumnsMark9 = 320,
            ColumnsMark10 = 380,
            ColumnsMark11 = 410,
            ColumnsMark12 = 440,
            ColumnsMark13 = 470,
            ColumnsMark14 = 500,
            ColumnsMark15 = 530,
            ColumnsMark16 = 560,
            ColumnsMark17 = 590,
            ColumnsMark18 = 620,
            ColumnsMark19 = 650,
            ColumnsMark20 = 680,
            ColumnsMark21 = 710,
            ColumnsMark22 = 740,
            ColumnsMark23 = 770,
            ColumnsMark24 = 800,
            ColumnsMark25 = 830,
            ColumnsMark26 = 860,
            ColumnsMark27 = 1020,
        }
        #endregion
        #endregion

    }
}
