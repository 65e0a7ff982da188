/*
 * Prints a newborn nursing record sheet as a ruled grid, either through the infPrintRecord calls
 * or through a preview dialog that it opens itself. m_mthSetPrintInfo stores the patient header
 * data. Record data is then either fetched once through clsRecordsDomain or handed in whole
 * through m_mthSetPrintContent(object). On each page the title, grid and column header are drawn
 * first. m_mthAddDataToGrid then turns each record into rows of 31 cell values with
 * m_objGetRecordsValueArr and draws up to 16 rows. The paging counters and the previous record
 * date stay in fields between page calls, so m_mthInitPrintTool must run before printing and
 * m_mthEndPrint resets them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// Callers use m_mthSetPrintInfo or m_mthSetPrintContent(object) first. They then call
    /// m_mthInitPrintTool, m_mthBeginPrint, one m_mthPrintPage(object) per page while HasMorePages
    /// is true, m_mthEndPrint and m_mthDisposePrintTools. The fonts, pen, brush and coordinate
    /// table used by every drawing method exist only between the tool setup and disposal calls.
    /// </summary>
    public class clsNewBabyNurseRecord_PrintTool : infPrintRecord
    {
        #region 内部变量

        /// <summary>
        /// True while content comes from the database path set up by m_mthSetPrintInfo;
        /// m_mthSetPrintContent(object) clears it. It decides whether m_objGetPrintInfo may fetch
        /// on demand and whether m_mthEndPrint writes first-print dates back through
        /// m_objRecordsDomain.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Created by m_mthInitPrintContent for the YeSpecialNurseRecord type and used again by
        /// m_mthEndPrint to write first-print dates. That write-back therefore depends on a fetch
        /// having run in this same instance.
        /// </summary>
        private clsRecordsDomain m_objRecordsDomain = null;

        /// <summary>
        /// 打印时需要的保存信息
        /// </summary>
        private clsPrintInfo_OrthopedicsNurseRecord m_objPrintInfo = null;
        
        /// <summary>
        /// 记录需要打印的总行数
        /// </summary>
        private int intCaseRowCount = 0;

        /// <summary>
        /// 当前病历主要内容字符串数组，长度等于行数
        /// </summary>
        string[] strCurrentCaseTextArr = null;
        /// <summary>
        /// 当前病历XML字符串数组，长度等于行数
        /// </summary>
        string[] strCurrentCaseXmlArr = null;
        /// <summary>
        /// 当前病历c创建时间数组，长度等于行数
        /// </summary>
        string[] strCurrentCaseCreateDateArr = null;
        /// <summary>
        /// 从数据库读取的病历内容数组,对于一个存储体，其个数等于intCaseRowCount，对于病程，其个数等于病程的的结点数
        /// </summary>
        object[][] objDataArr = null;
        /// <summary>
        /// 判断当前行是否是总结
        /// </summary>
        bool m_bSummaryRow = false;

        /// <summary>
        /// 判断上一条记录日期
        /// </summary>
        DateTime m_dtmPreRecordDate; 

        /// <summary>
        /// 当前页已经打印的行数
        /// </summary>
        int m_intCurrentPagePrintRow = 0;

        /// <summary>
        /// 当前将要打印的内容行
        /// </summary>
        int m_intCurrentContentRow = 0;

        int m_intMainCurrentPagePrintRow = 0;

        /// <summary>
        /// 前一页打印完毕时,此次打印将要打印的行数
        /// </summary>
        int m_intMainCurrentContentRow = 0;

        /// <summary>
        /// 打印数据
        /// </summary>
        clsOrthopedicsNurseRecord_DataInfo[] m_objPrintDataArr = null;

        /// <summary>
        /// 上下文
        /// </summary>
        clsPrintRichTextContext m_objPrintContext = null;
        /// <summary>
        /// Created afresh by each m_mthInitPrintTool call; all of its length values start at zero.
        /// </summary>
        clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth = null;
        #region 打印用的一些属性

        /// <summary>
        /// 标题字体
        /// </summary>
        Font m_fotTitleFont = null;
        /// <summary>
        /// 表头字体
        /// </summary>
        Font m_fotHeaderFont = null;
        /// <summary>
        /// 内容字体
        /// </summary>
        Font m_fotSmallFont = null;
        /// <summary>
        /// 小字字体
        /// </summary>
        Font m_fotTinyFont = null;
        /// <summary>
        /// 线条(黑色)
        /// </summary>
        Pen m_GridPen = null;
        /// <summary>
        /// 刷子黑色
        /// </summary>
        SolidBrush m_slbBrush = null;

        #endregion

        #region 用于标记正在打印的记录

        /// <summary>
        /// 用于临时记录当前数据数组下标
        /// </summary>
        int m_intCurrentRecord = 0;
        /// <summary>
        /// 为了判断换到下一条记录
        /// </summary>
        int m_intNowRowInOneRecord = 0;

        #endregion

        #region 打印时用于记录数据的数组

        string[][] m_strValueArr;

        #endregion

        #region 打印页面的一些设置

        /// <summary>
        /// 该类主要用于打印病历记录项目数据时的设置
        /// </summary>
        clsPrintPageSettingForRecord m_objPageSetting = null;

        #endregion

        #region 打印时保存行的一些信息

        /// <summary>
        /// 基础行数，用于换页时的记录行数
        /// </summary>
        int m_intRowNumberForPrintData = 0;
        /// <summary>
        /// 打印记录数目,在每行对应的数组中的下标
        /// </summary>
        int m_intRowNumberInValueArr = 0;
        /// <summary>
        /// 从数据库得到的数值长度
        /// </summary>
        int m_intRowNumberInTempArr = 0;

        #endregion

        /// <summary>
        /// 当前正在转换的记录
        /// </summary>
        clsOrthopedicsNurseRecord_VO objCurrent = null;
        /// <summary>
        /// 签名计数
        /// </summary>
        int sign = 0;

        /// <summary>
        /// 自定义列名称
        /// </summary>
        string strCustomName1 = "";
        /// <summary>
        /// Heading texts for the second and third custom columns (x 740 to 790 and 790 to 880).
        /// Like strCustomName1, they start from the constructor arguments. m_objGetRecordsValueArr
        /// overwrites them from any stored version whose first custom name is not empty, so the
        /// printed headings follow the last such version converted.
        /// </summary>
        string strCustomName2 = "";
        string strCustomName3 = "";

        /// <summary>
        /// Filled by the three-argument constructor from system setting "3001", keyed by
        /// clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR. m_objGetRecordsValueArr
        /// reads the same setting separately and parses it as a whole number of hours.
        /// </summary>
        string m_strCanModifyTime = "";

        /// <summary>
        /// 最近一次打印的日期
        /// </summary>
        string strTempDate = string.Empty;

        #endregion

        #region IPrintRecord Member

        /// <summary>
        /// Stores the three custom column headings exactly as given; line breaks in them are
        /// stripped only when they are drawn. The setting read here is kept as a string and does
        /// not feed the hour threshold, which the row conversion reads for itself.
        /// </summary>
        public clsNewBabyNurseRecord_PrintTool(string p_strCustomName1, string p_strCustomName2, string p_strCustomName3)
        {
            strCustomName1 = p_strCustomName1;
            strCustomName2 = p_strCustomName2;
            strCustomName3 = p_strCustomName3;
            m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR); 
        }
        /// <summary>
        /// Leaves the custom headings and m_strCanModifyTime empty. The headings then show text
        /// only after a converted version supplies a non-empty first custom name.
        /// </summary>
        public clsNewBabyNurseRecord_PrintTool()
        {

        }

        /// <summary>
        /// 设置以及选中病历的相应信息
        /// </summary>
        /// <param name="p_objPatient">选中病人的基本信息</param>
        /// <param name="p_dtmOpenDate">选中病历的打开时间</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Marks the database path, so a later m_objGetPrintInfo call or job start may query
            // records for this patient.
            m_blnIsFromDataSource = true;
            clsEmrPatient_VO p_objCurPatient = p_objPatient;
            // A fresh print-info object replaces any earlier one, so arrays fetched for a previous
            // patient are no longer reached through m_objPrintInfo.
            m_objPrintInfo = new clsPrintInfo_OrthopedicsNurseRecord();

            // Each text field falls back to an empty string when no patient is given. An empty
            // m_strInPatentID later makes m_mthInitPrintContent return without a query, and makes
            // m_mthAddDataToGrid print only the page number.
            m_objPrintInfo.m_strInPatentID = (p_objCurPatient == null) ? "" : p_objCurPatient.m_strINPATIENTID_CHR;
            m_objPrintInfo.m_strPatientName = (p_objCurPatient == null) ? "" : p_objCurPatient.m_strLASTNAME_VCHR;
            m_objPrintInfo.m_strSex = (p_objCurPatient == null) ? "" : p_objCurPatient.m_strSEX_CHR;
            m_objPrintInfo.m_strAge = (p_objCurPatient == null) ? "" : p_objCurPatient.m_strAGELONG_CHR;
            m_objPrintInfo.m_strBedName = (p_objCurPatient == null) ? "" : p_objCurPatient.m_strCODE_CHR;
            m_objPrintInfo.m_strDeptName = (p_objCurPatient == null) ? "" : p_objCurPatient.m_strDeptName;
            m_objPrintInfo.m_strAreaName = (p_objCurPatient == null) ? "" : p_objCurPatient.m_strAreaName;
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_StrRegisterId = p_objCurPatient == null ? "" : p_objCurPatient.m_strREGISTERID_CHR;
            //加入HIS端的信息
            m_objPrintInfo.m_strHISInPatientID = p_objCurPatient == null ? "" : p_objCurPatient.m_strHISInPatientID;
            // Without a patient the HIS admission date becomes DateTime.MinValue rather than null,
            // because DateTime is a value type.
            m_objPrintInfo.m_dtmHISInPatientDate = p_objCurPatient == null ? DateTime.MinValue : p_objCurPatient.m_dtmHISInDate;
        }

        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Without print info there is no registration ID to query by, so the user is told
            // which call must come first and nothing changes.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // No inpatient ID means no query. m_blnWantInit stays true, so m_objGetPrintInfo will
            // try again on every call.
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }

            // Queries by registration ID with the newborn record type chosen in the constructor
            // call. The three ref arrays come back on m_objPrintInfo: transfer data, first-print
            // dates and first-print flags. m_mthSetPrintContent and m_mthEndPrint index them in
            // parallel by position.
            m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.YeSpecialNurseRecord);
            long lngRes = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0,
                ref m_objPrintInfo.m_objTransDataArr, ref m_objPrintInfo.m_dtmFirstPrintDateArr,
                ref m_objPrintInfo.m_blnIsFirstPrintArr);

            //记录不存在，直接返回
            if (lngRes <= 0)
            {
                // A zero or negative result means no records. m_blnWantInit stays true and
                // m_objPrintDataArr keeps whatever it held before.
                return;
            }
            // Converts the fetched transfer data into m_objPrintDataArr, then publishes that array
            // on m_objPrintInfo, so that m_objGetPrintInfo sees data and returns the object
            // instead of null.
            m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            // Clearing the flag stops m_objGetPrintInfo from querying again for this print info.
            m_blnWantInit = false;
        }

        /// <summary>
        /// True until a fetch succeeds or content is handed in. m_objGetPrintInfo fetches only
        /// while this is true and the database path is active.
        /// </summary>
        bool m_blnWantInit = true;

        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Anything other than the print-info type is rejected with a message, and all fields
            // stay as they were.
            if (!(p_objPrintContent is clsPrintInfo_OrthopedicsNurseRecord))
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // Handed-in content is printed as it stands: no database query is made, and
            // m_mthEndPrint skips the first-print date update for it.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_OrthopedicsNurseRecord)p_objPrintContent;
            // Takes the data array reference from the handed-in object instead of rebuilding it
            // from transfer data.
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            m_blnWantInit = false;
        }

        public object m_objGetPrintInfo()
        {
            // Only the database path can fetch on demand; handed-in content is returned as given.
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
            // Returns null when there are no print rows, whether the fetch found nothing or the
            // handed-in object carried none, so a caller can treat null as nothing to print.
            if (m_objPrintInfo.m_objPrintDataArr == null || m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            return m_objPrintInfo;
        }
        #region 页面打印准备用的设置

        /// <summary>
        /// 打印的时候初始化一些工具
        /// </summary>
        /// <param name="p_objArg">将要传入的参数</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Fonts, pen and brush are created for each print job and released by
            // m_mthDisposePrintTools. The title, grid and row methods read these fields, so this
            // call must come before any page is drawn.
            m_fotTitleFont = new Font("SimSun", 20f, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotSmallFont = new Font("SimSun", 12f);
            m_fotTinyFont = new Font("SimSun", 9f);
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
            //设置统一的内容格式
            m_objPrintContext = new clsPrintRichTextContext(Color.Black, m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();
            // Restarts record tracking at 0 and the page counter at 1, the same start values that
            // m_mthEndPrintSub restores after a job.
            m_intCurrentRecord = 0;
            intNowPage = 1;

            blnBeginPrintNewRecord = true;

        }

        /// <summary>
        /// 打印的时候将分配的资源还给系统
        /// </summary>
        /// <param name="p_objArg">将要传入的参数</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Releases the six GDI objects created in m_mthInitPrintTool. m_objPrintContext was
            // built around m_fotSmallFont and must not draw after this point. Calling this before
            // m_mthInitPrintTool throws NullReferenceException on the first field.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 每一次开始打印时都调用的的函数
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs; any other type throws InvalidCastException at
            // this cast.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印页面内容的时候调用的函数
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Casts the argument to PrintPageEventArgs and draws one whole page. The HasMorePages
            // value left on the argument tells the print loop whether to call again.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);

        }

        #endregion

        /// <summary>
        /// 在预览窗口中打印
        /// </summary>
        /// <param name="p_pstDefault"></param>
        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            // Opens a modal preview whose events drive the same methods as the interface calls.
            // Here the frame and the rows arrive as two separate events: the frame event draws
            // title, grid and header, and the content event draws rows. ShowDialog blocks until
            // the dialog is closed.
            jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF frmPreview = new jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF();
            frmPreview.m_evtBeginPrint += new PrintEventHandler(frmPreview_m_evtBeginPrint);
            frmPreview.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            frmPreview.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            frmPreview.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            frmPreview.ShowDialog();

        }

        #region 事件


        private void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            m_mthBeginPrint(e);
        }

        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            m_mthEndPrint(e);
        }

        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // Row drawing for the preview goes straight to m_mthAddDataToGrid. It sets
            // HasMorePages itself while rows are printed, and it prints the page number even when
            // there are no rows.
            m_mthAddDataToGrid(e);
        }

        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // The same three frame steps as m_mthPrintPageSub, in the same order, but without the
            // data rows.
            m_mthPrintTitleInfo(e);
            m_mthPrintRectangleInfo(e);
            m_mthPrintHeaderInfo(e);

        }
        /// <summary>
        /// 每次打印完时调用函数
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Content handed in through m_mthSetPrintContent(object), or a patient without an ID,
            // records no print date. The paging counters are still reset before this early
            // return.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }
            //如果是从数据库打印，就修改记录的首次打印时间
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_blnIsFirstPrintArr != null)
            {
                // Collects the flag and open date of every record marked as first print.
                // intOpenDate ends at the last marked index, and that record's first-print date is
                // then written for the whole batch. Example: flags [true, false, true] send the
                // flags and open dates of records 0 and 2 together with m_dtmFirstPrintDateArr[2].
                System.Collections.ArrayList arlFlags = new System.Collections.ArrayList();
                System.Collections.ArrayList arlOpenDates = new System.Collections.ArrayList();
                int intOpenDate = -1;
                for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                {
                    if (m_objPrintInfo.m_blnIsFirstPrintArr[i])
                    {
                        arlFlags.Add(m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                        arlOpenDates.Add(m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                        intOpenDate = i;
                    }
                }
                // If intOpenDate is still -1, no record was marked and the database is not called.
                if (intOpenDate >= 0)
                {
                    // Relies on m_objRecordsDomain from m_mthInitPrintContent. A cancelled job
                    // (Cancel true) skips this whole block but still resets the counters below.
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId,
                        (int[])arlFlags.ToArray(typeof(int)), (DateTime[])arlOpenDates.ToArray(typeof(DateTime)),
                        m_objPrintInfo.m_dtmFirstPrintDateArr[intOpenDate]);
                }
            }
            // The counters are reset after the write-back, so the next job starts at the first
            // record of page 1.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        #endregion





        /// <summary>
        /// 对从服务器获取的数据进行处理，将其装入m_objPrintDataArr数组中
        /// </summary>
        /// <param name="p_objTransDataArr">从服务器获取的数据</param>
        /// <param name="p_dtmFirstPrintDate">首次打印时间</param>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try //如果转换的时候出现异常，就不再转换
            {
                // The transfer data and first-print dates must pair up one to one. A null array or
                // a length mismatch shows a message and leaves m_objPrintDataArr as it was.
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }
                // The array sized here is replaced right away by the converted copy. If
                // ArrayList.ToArray throws because an element is not a
                // clsOrthopedicsNurseRecord_DataInfo, the catch writes the message to the console
                // and this array of nulls remains.
                m_objPrintDataArr = new clsOrthopedicsNurseRecord_DataInfo[p_objTransDataArr.Length];
                System.Collections.ArrayList arlPrintData = new System.Collections.ArrayList();
                arlPrintData.AddRange(p_objTransDataArr);
                m_objPrintDataArr = (clsOrthopedicsNurseRecord_DataInfo[])arlPrintData.ToArray(typeof(clsOrthopedicsNurseRecord_DataInfo));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 给对clsTransDataInfo数组重新排序
        /// </summary>
        /// <param name="p_objTansDataInfoArr">要排序的数组</param>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // The order comes from the elements' own comparison; ArrayList.Sort throws
            // InvalidOperationException if they do not implement IComparable. The ref parameter
            // receives a new array, so the caller's variable points to the sorted copy.
            System.Collections.ArrayList arlTransData = new System.Collections.ArrayList(p_objTansDataInfoArr);
            arlTransData.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])arlTransData.ToArray(typeof(clsTransDataInfo));
        }

        /// <summary>
        /// 在开始打印之前进行一些准备活动
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Fetches at job start when nothing has been fetched yet. m_objPrintInfo must already
            // be set, or this line throws NullReferenceException.
            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }
        }

        /// <summary>
        /// 打印页面的具体内容
        /// </summary>
        /// <param name="p_objPrintPageArg"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            // Any exception is shown in a message box with its stack trace. HasMorePages is false
            // at every point where an exception can surface, so a failure ends the job instead of
            // repeating the page.
            try
            {
                //默认为此页打印完成后就不再打印下一页内容
                p_objPrintPageArg.HasMorePages = false;
                //打印标题
                m_mthPrintTitleInfo(p_objPrintPageArg);
                //打印表格
                m_mthPrintRectangleInfo(p_objPrintPageArg);
                //打印表格表头信息
                m_mthPrintHeaderInfo(p_objPrintPageArg);

                // Draws the rows and decides paging. It is the only step here that can set
                // HasMorePages to true.
                m_mthAddDataToGrid(p_objPrintPageArg);
            }
            catch (Exception ex)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 每次打印完毕后调用的函数
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Returns every paging counter to its start, so a reprint or the next preview pass
            // begins with the first record on page 1 at the top row. m_intPosY goes to 370 here
            // but to 280 on a page break.
            m_intCurrentRecord = 0;
            intNowPage = 1;

            blnBeginPrintNewRecord = true;
            m_intRowNumberForPrintData = 0;
            m_intCurrentContentRow = 0;
            m_intMainCurrentContentRow = 0;
            m_intCurrentPagePrintRow = 0;
            m_intPosY = 370;
        }

        /// <summary>
        /// 打印页头——包括一些信息和标题
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            #region 页脚头 和 页脚尾信息

            // The header values are copied into a new object on every call, so a changed
            // m_objPrintInfo shows up on the next page that is drawn.
            clsEveryRecordPageInfo objPageInfo = new clsEveryRecordPageInfo();

            objPageInfo.strAge = m_objPrintInfo.m_strAge;

            objPageInfo.strPatientName = m_objPrintInfo.m_strPatientName;

            objPageInfo.strBedNo = m_objPrintInfo.m_strBedName;

            objPageInfo.strAreaName = m_objPrintInfo.m_strAreaName;

            objPageInfo.strSex = m_objPrintInfo.m_strSex;

            objPageInfo.strDeptName = m_objPrintInfo.m_strDeptName;

            objPageInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;

            //为打印入院日期
            objPageInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");

            objPageInfo.strPrintDate = m_objPrintInfo.m_strInPatentID == "" ? "" : DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            #endregion
            // The title is drawn at the Page_Name_Title point (500, 65). A rule 3 units thick runs
            // from x 80 to 1080 at y 110, above the patient line at y 130.
            e.Graphics.DrawString("护 理 记 录 单（新生儿科）", new Font("黑体", 18f),m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            e.Graphics.DrawLine(new Pen(Color.Black, 3), 80, 110, 1080, 110);
            // Each label is drawn with an underscore blank, then its value at a separate point on
            // the same line. Example: the bed label starts at x 80 and the bed value at x 130, so
            // the value sits over the blank.
            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(objPageInfo.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));
            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(objPageInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));
            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(objPageInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));
            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            // The department value starts at x 490 and runs into the inpatient ID label at x 600
            // if it is longer than the blank.
            e.Graphics.DrawString(objPageInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));
            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(objPageInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
            // The admission diagnosis and admission date are printed as labels with blanks only;
            // no value text follows them on this line.
            e.Graphics.DrawString("入院诊断:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.RYZD));
            e.Graphics.DrawString("入院日期:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.RYRQ));

        }
        /// <summary>
        /// Vertical position kept across pages. It starts at 280, goes back to 280 on every page
        /// break and to 370 when a job ends. m_mthAddDataToGrid passes it to m_blnPrintOneValueCS.
        /// </summary>
        int m_intPosY = 280;
        int intTempDeltaY = 40;
        /// <summary>
        /// Page number printed at the foot of each page. m_blnCheckPageChange increases it on each
        /// break, and m_mthInitPrintTool and m_mthEndPrintSub set it back to 1.
        /// </summary>
        int intNowPage = 1;
        bool m_blnBeginPrintNewRecord = true;//是否开始打印一条新的记录
        /// <summary>
        /// Set to true at tool setup, at job end and after every printed row.
        /// </summary>
        bool blnBeginPrintNewRecord = true;//是否开始打印一条新的记录
        /// <summary>
        /// Set back to 1 at the start of every page by m_mthAddDataToGrid.
        /// </summary>
        int intNowRow = 1;//打印行数跟踪 

        /// <summary>
        /// 打印指定宽度的字符串
        /// </summary>
        /// <param name="fotNormal"></param>
        /// <param name="fotSmall"></param>
        /// <param name="iLimitLenth"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        /// <param name="xOff"></param>
        /// <param name="yOff"></param>
        /// <param name="strContent"></param>
        /// <param name="e"></param>
        private void m_mthDrawMultiString(
            Font fotNormal, Font fotSmall, int iLimitLenth,
            float x, float y, float x1, float y1,
            float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {

            // Two layout boxes of the same size, one starting 1 unit below y and the other yOff
            // below y. The horizontal position comes from x, x1 and the centring alone.
            RectangleF rectPrintValue = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rectPrintValueCenter = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat sfCenter = new StringFormat();
            sfCenter.Alignment = StringAlignment.Center;
            // LineLimit lays out only whole lines that fit the box, so text too long for a cell is
            // cut at a line boundary rather than drawn half.
            sfCenter.FormatFlags = StringFormatFlags.LineLimit;

            // Example with limit 6 and yOff 15, as the data cells use: "36.5" (4 characters) is
            // drawn in fotNormal starting 15 below y. Seven characters switch to fotSmall, still
            // 15 below. Eight or more use fotSmall from 1 below y, which leaves room for a second
            // line.
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rectPrintValue, sfCenter);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rectPrintValueCenter, sfCenter);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rectPrintValueCenter, sfCenter);
            }

        }

        /// <summary>
        /// 打印指定宽度的字符串
        /// </summary>
        /// <param name="fotNormal"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        /// <param name="xOff"></param>
        /// <param name="yOff"></param>
        /// <param name="strContent"></param>
        /// <param name="e"></param>
        private void m_mthDrawMultiString(
            Font fotNormal,
            float x, float y, float x1, float y1,
            float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {

            // The single-font overload has no length test and always uses the box offset by yOff.
            RectangleF rectPrintValueCenter = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat sfCenter = new StringFormat();
            sfCenter.Alignment = StringAlignment.Center;
            sfCenter.FormatFlags = StringFormatFlags.LineLimit;

            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rectPrintValueCenter, sfCenter);

        }

        /// <summary>
        /// 获取带有文本内容的dst_text_xml
        /// </summary>
        /// <param name="p_strText">文本内容</param>
        /// <param name="p_strModifyUserID">修改人编号</param>
        /// <param name="p_strModifyUserName">修改人姓名</param>
        /// <returns></returns>
        string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return
                ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }



        /// <summary>
        /// 打印指定宽度的字符串
        /// </summary>
        /// <param name="fotNormal"></param>
        /// <param name="fotSmall"></param>
        /// <param name="iLimitLenth"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        /// <param name="xOff"></param>
        /// <param name="yOff"></param>
        /// <param name="strContent"></param>
        /// <param name="g"></param>
        private void m_mthDrawMultiString(
            Font fotNormal, Font fotSmall, int iLimitLenth,
            float x, float y, float x1, float y1,
            float xOff, float yOff, string strContent, Graphics g)
        {

            RectangleF rectPrintValue = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rectPrintValueCenter = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat sfCenter = new StringFormat();
            sfCenter.Alignment = StringAlignment.Center;
            sfCenter.FormatFlags = StringFormatFlags.LineLimit;

            // Whatever fonts are passed in, this overload draws with m_fotSmallFont and
            // Brushes.Black. The length test only chooses between the box starting 1 below y and
            // the box starting yOff below y.
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectPrintValue, sfCenter);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectPrintValueCenter, sfCenter);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectPrintValueCenter, sfCenter);
            }

        }



        /// <summary>
        /// 打印标题上面表格的表头内容
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            #region Header

            // Header labels sit at fixed page coordinates. "日期" and "时间" fall on either side of
            // the diagonal that m_mthPrintRectangleInfo draws across the first cell from (120,
            // 150) to (40, 270).
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);
            // These calls pass equal top and bottom values and limit 0, so each text is centred
            // between its two x values in a zero-height box. A label longer than one character
            // starts 1 unit below the given y; a single character such as "T" starts at y itself.
            // Embedded line breaks stack the characters in the narrow columns.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 190, 150, 190, 0, 0, "日\n龄", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 157, 240, 157, 0, 0, "T", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 190, 180, 190, 0, 0, "时\n间", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 190, 210, 190, 0, 0, "℃", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 210, 190, 240, 190, 0, 0, "次/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 210, 157, 240, 157, 0, 0, "P", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 240, 190, 270, 190, 0, 0, "次/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 240, 157, 270, 157, 0, 0, "R", e.Graphics);
            // The feeding group uses two header tiers. Its title sits on top; below it are kind (x
            // 270 to 360) and method (x 360 to 450), and three 30-wide leaves sit under each.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 280, 157, 410, 157, 0, 0, "喂养方式", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 270, 190, 360, 190, 0, 0, "种类", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 360, 190, 450, 190, 0, 0, "方式", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 270, 230, 300, 230, 0, 0, "母\n乳", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 300, 230, 330, 230, 0, 0, "人\n工", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 330, 230, 360, 230, 0, 0, "混\n合", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 360, 230, 390, 230, 0, 0, "直\n立", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 390, 230, 420, 230, 0, 0, "怀\n抱", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 420, 230, 450, 230, 0, 0, "卧\n式", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 450, 175, 480, 175, 0, 0, "反\n应", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 480, 175, 510, 175, 0, 0, "哭\n声", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 510, 175, 540, 175, 0, 0, "皮\n肤\n颜\n色", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 540, 175, 570, 175, 0, 0, "脐\n部\n情\n况", e.Graphics);
            // The vomiting group at x 570 to 630 splits into a column for none and a column for
            // present, with the count label under the second. This matches the partial rules drawn
            // at y 180 and 220.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 570, 157, 630, 157, 0, 0, "呕吐", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 570, 180, 600, 180, 0, 0, "无", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 600, 190, 630, 190, 0, 0, "有", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 600, 230, 630, 230, 0, 0, "次", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 630, 190, 660, 190, 0, 0, "大\n便\n次", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 660, 185, 690, 185, 0, 0, "小\n便\n次", e.Graphics);
            // Columns 690 to 880 get their headings from the custom names drawn with each row, not
            // from this method.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 880, 205, 1060, 205, 0, 0, "特殊情况记录", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 190, 1130, 190, 0, 0, "护士\n签名", e.Graphics);
            #endregion
        }

        /// <summary>
        /// 绘制表格的主要内容
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            // Horizontal rules for indexes 0 to 20, spaced 30 apart from y 150. Index 0 and
            // indexes 4 to 20 span the full width, 40 to 1130. Index 1 draws the corner diagonal
            // and the short rules at y 180. Index 2 draws rules at y 220 and then bumps the
            // counter, so index 3 is never drawn and the loop resumes at 4 (y 270), the first body
            // line.
            int intfor1;
            for (intfor1 = 0; intfor1 <= (int)enmRecordRectangleInfo.RowLinesNum; intfor1++)
            {
                if (intfor1 != 1 && intfor1 != 2)
                {
                    e.Graphics.DrawLine(m_GridPen,
                        (int)enmRecordRectangleInfo.LeftX,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * intfor1,
                        (int)enmRecordRectangleInfo.RightX,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * intfor1);
                }
                else if (intfor1 == 1)//这是一个特例
                {
                    // The diagonal runs from (120, 150) to (40, 270), 3 + 1 steps down, splitting
                    // the date and time cell across the whole header height.
                    e.Graphics.DrawLine(m_GridPen,
                        120,
                        (int)enmRecordRectangleInfo.TopY,
                        (int)enmRecordRectangleInfo.LeftX,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (3 + intfor1));
                    // Second-tier rules at y 180 appear only under grouped headings: x 180 to 450
                    // and 570 to 630.
                    e.Graphics.DrawLine(m_GridPen,
                        180,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * intfor1,
                        450,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * intfor1);
                    e.Graphics.DrawLine(m_GridPen,
                        570,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * intfor1,
                        630,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * intfor1);
                }
                else if (intfor1 == 2)
                {
                    // Third-tier rules at y 150 + 60 + 10 = 220 sit under the feeding kind and
                    // method and under the vomiting present column.
                    e.Graphics.DrawLine(m_GridPen,
                        270,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * intfor1 + 10,
                        450,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * intfor1 + 10);
                    e.Graphics.DrawLine(m_GridPen,
                        600,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * intfor1 + 10,
                        630,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * intfor1 + 10);
                    intfor1++;
                }
            }

            // The body height is 30 × 20 = 600, so vertical lines run from y 150 to 750.
            int m_intContentRectangle_Height = (int)enmRecordRectangleInfo.RowStep * (int)enmRecordRectangleInfo.RowLinesNum;
            int intTop = (int)enmRecordRectangleInfo.TopY;
            int intBottom = intTop + m_intContentRectangle_Height;
            //种类、方式以及呕吐下的细分列从第二、三行开始
            int intSecondRowTop = intTop + (int)enmRecordRectangleInfo.RowStep;
            int intThirdRowTop = intTop + (int)enmRecordRectangleInfo.RowStep * 2 + 10;

            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.LeftX, intTop, (int)enmRecordRectangleInfo.LeftX, intBottom);
            e.Graphics.DrawLine(m_GridPen, 120, intTop, 120, intBottom);
            e.Graphics.DrawLine(m_GridPen, 150, intTop, 150, intBottom);
            e.Graphics.DrawLine(m_GridPen, 180, intTop, 180, intBottom);
            e.Graphics.DrawLine(m_GridPen, 210, intTop, 210, intBottom);
            e.Graphics.DrawLine(m_GridPen, 240, intTop, 240, intBottom);
            e.Graphics.DrawLine(m_GridPen, 270, intTop, 270, intBottom);
            // Leaf separators of a grouped heading start at the tier where that heading splits:
            // 300, 330, 390 and 420 from y 220, and 360 and 600 from y 180. Every other vertical
            // line spans the full height.
            e.Graphics.DrawLine(m_GridPen, 300, intThirdRowTop, 300, intBottom);
            e.Graphics.DrawLine(m_GridPen, 330, intThirdRowTop, 330, intBottom);
            e.Graphics.DrawLine(m_GridPen, 360, intSecondRowTop, 360, intBottom);
            e.Graphics.DrawLine(m_GridPen, 390, intThirdRowTop, 390, intBottom);
            e.Graphics.DrawLine(m_GridPen, 420, intThirdRowTop, 420, intBottom);
            e.Graphics.DrawLine(m_GridPen, 450, intTop, 450, intBottom);
            e.Graphics.DrawLine(m_GridPen, 480, intTop, 480, intBottom);
            e.Graphics.DrawLine(m_GridPen, 510, intTop, 510, intBottom);
            e.Graphics.DrawLine(m_GridPen, 540, intTop, 540, intBottom);
            e.Graphics.DrawLine(m_GridPen, 570, intTop, 570, intBottom);
            e.Graphics.DrawLine(m_GridPen, 600, intSecondRowTop, 600, intBottom);
            e.Graphics.DrawLine(m_GridPen, 630, intTop, 630, intBottom);
            e.Graphics.DrawLine(m_GridPen, 660, intTop, 660, intBottom);
            e.Graphics.DrawLine(m_GridPen, 690, intTop, 690, intBottom);
            e.Graphics.DrawLine(m_GridPen, 740, intTop, 740, intBottom);
            e.Graphics.DrawLine(m_GridPen, 790, intTop, 790, intBottom);
            e.Graphics.DrawLine(m_GridPen, 880, intTop, 880, intBottom);
            e.Graphics.DrawLine(m_GridPen, 1060, intTop, 1060, intBottom);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.RightX, intTop, (int)enmRecordRectangleInfo.RightX, intBottom);//最后一列的特征线

        }

        /// <summary>
        /// 将从服务器获取的病历添加到表格中
        /// </summary>
        /// <param name="e">打印的相应参数</param>
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            // The per-page row tracker is reset, then the page number is printed at (940, 770),
            // below the grid bottom at 750. This happens even when no data follows.
            intNowRow = 1;
            int Y = 550 + 200 + 10;
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940, Y + 10);
            // Without an inpatient ID the page gets only the frame and the page number.
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            m_intCurrentRecord = 0;
            // Resumes at the record where the previous page stopped. m_intMainCurrentContentRow
            // advances only after all of a record's rows are printed, so a record cut by a page
            // break is converted again on the next page. Example: 20 rows on a fresh page print
            // rows 0 to 15. The next call sees 16 rows on the page and returns NewPage. Page 2
            // then converts the same record again and prints rows 16 to 19.
            for (int i = m_intMainCurrentContentRow; i < m_objPrintInfo.m_objTransDataArr.Length; i++)
            {
                clsOrthopedicsNurseRecord_DataInfo objTransInfo = new clsOrthopedicsNurseRecord_DataInfo();
                // Every transfer entry must be a clsOrthopedicsNurseRecord_DataInfo; otherwise the
                // cast throws and m_mthPrintPageSub reports it.
                objTransInfo = (clsOrthopedicsNurseRecord_DataInfo)m_objPrintInfo.m_objTransDataArr[i];
                // m_objGetRecordsValueArr moves m_dtmPreRecordDate forward while it converts.
                // Keeping the value from before the conversion lets a page break restore it, so
                // the repeated conversion on the next page blanks the same date and time cells.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                // Null, from an empty record or a conversion error, means this record prints
                // nothing and the loop moves on to the next one.
                objDataArr = m_objGetRecordsValueArr(objTransInfo);
                //记录当前页已经打印的行数
                if (objDataArr != null)
                {
                    // m_intCurrentRecord and m_intCurrentContentRow advance together, one step per
                    // printed row; the row method reads objDataArr at m_intCurrentContentRow.
                    m_intCurrentRecord = (int)m_intCurrentContentRow;
                    while (m_intCurrentRecord < objDataArr.Length)
                    {
                        enmReturnValue enmValue = m_blnPrintOneValueCS(e, m_intPosY);

                        if (enmValue == enmReturnValue.End)
                        {
                            e.HasMorePages = false;
                        }

                        // On a break neither index advances, so the unprinted row becomes the
                        // first row on the next page.
                        if (enmValue == enmReturnValue.NewPage)
                        {
                            // Remembers the row index at the break, restores the previous-date
                            // marker and puts the y tracker back to its page start before asking
                            // for another page.
                            m_intRowNumberForPrintData = m_intCurrentRecord;
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            m_intPosY = 280;
                            //换页
                            e.HasMorePages = true;
                            return;

                        }
                        else if (enmValue == enmReturnValue.NewRecord)
                        {

                            // After each printed row HasMorePages is reset to false. It stays
                            // false once all records are drawn, which ends the job.
                            e.HasMorePages = false;
                            blnBeginPrintNewRecord = true;
                        }

                        m_intCurrentRecord++;
                    }
                    // The next record starts at its own first row.
                    m_intCurrentContentRow = 0;
                }
                // Counts finished records, so a later page does not reconvert them.
                m_intMainCurrentContentRow++;
            }
        }

        /// <summary>
        /// 打印记录的一项
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_intBottomY"></param>
        /// <returns></returns>
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            // Draws one row or reports a page break. Unless a break occurred, it clears the two
            // per-row index fields.
            enmReturnValue enmEndValue = m_blnPrintOneRowValueCS(e);

            if (enmEndValue != enmReturnValue.NewPage)
            {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }
            return enmEndValue;
        }

        /// <summary>
        /// 将从数据库获取的病历转换为字符串
        /// </summary>
        /// <param name="obj">要转换的对象</param>
        /// <returns></returns>
        private string m_strConvertObjectValue(object obj)
        {
            // Null becomes an empty string. A rich text value gives its plain text, with a null
            // text read as empty. Anything else gives its ToString. The match is on the exact type
            // name, so a type derived from clsDSTRichTextBoxValue takes the ToString branch.
            string strRetrun = "";
            if (obj == null)
            {
                strRetrun = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue txtValue = (clsDSTRichTextBoxValue)obj;
                // A rich text value flagged m_blnUnderDST sets m_bSummaryRow;
                // m_blnPrintOneRowValueCS clears that flag just before it reads the special-record
                // slot.
                if (txtValue.m_blnUnderDST)
                {
                    m_bSummaryRow = true;
                }
                strRetrun = txtValue.m_strText != null ? txtValue.m_strText : "";
            }
            else
            {
                strRetrun = obj.ToString();
            }
            return strRetrun;

        }

        /// <summary>
        /// 检测页面是否需要换页
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            // More than 15 rows on the page means 16 have been drawn, which fills the body. The
            // counter restarts and the page number goes up before the caller is told to break.
            if (m_intCurrentPagePrintRow > 15)
            {
                m_intCurrentPagePrintRow = 0;
                intNowPage += 1;
                return true;
            }

            return false;
        }


        /// <summary>
        /// 打印某一组值,每次打印数组的一个下标的一个值
        /// </summary>
        /// <param name="e">打印函数打印相应的参数</param>
        /// <returns></returns>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            string strContent;
            CharacterRange[] cr = new CharacterRange[1];
            cr[0] = new CharacterRange(0, 0);

            RectangleF rectContent = new RectangleF(0, 0, 10000, 100);


            StringFormat sfContent = new StringFormat(StringFormatFlags.LineLimit);

            // The page check runs before anything is drawn, so a break leaves the current row
            // whole for the next page.
            if (m_blnCheckPageChange(e))
            {
                return enmReturnValue.NewPage;
            }


            #region 打印通用内容

            // The custom headings are drawn with every row rather than with the frame, so a page
            // that prints no rows shows these three columns without headings. Removing line breaks
            // also rewrites the stored names.
            strCustomName1 = strCustomName1.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 690, 190, 740, 190, 0, 0, strCustomName1, e.Graphics);
            strCustomName2 = strCustomName2.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 740, 190, 790, 190, 0, 0, strCustomName2, e.Graphics);
            strCustomName3 = strCustomName3.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 790, 190, 880, 190, 0, 0, strCustomName3, e.Graphics);

            #endregion

            #region 打印每一列

            int X = (int)enmRecordRectangleInfo.LeftX;
            int X1 = 0;
            // Row slots start three steps below the grid top, plus 23. Row 0 gives head 150 + 90 +
            // 23 = 263 and tail 293; row 15 gives 713 and 743, just inside the bottom rule at 750.
            int head = (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (m_intCurrentPagePrintRow + 3) + 23;
            int tail = (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (m_intCurrentPagePrintRow + 4) + 23;
            int angel = 1;
            // high is the 15-unit vertical offset passed as yOff to most cells.
            int high = (int)enmRecordRectangleInfo.VOffSet;
            int column = 4;//日期

            // Slot 4 holds the date text, which is set only when the day differs from the previous
            // version's. A printed date is remembered in strTempDate.
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                e.Graphics.DrawString(strContent, m_fotTinyFont, Brushes.Black, X + 6, head + 10);
                strTempDate = strContent;
            }
            // A blank date on the first row of a page repeats the last printed date, so every page
            // opens with a date even when a record continues from the page before.
            if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0&&strContent.Trim().Length == 0)
            {
                e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, X + 6, head + 10);
            }
            column = 5;//时间
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                // The time from slot 5 is drawn lower in the same cell at (60, head + 25), below
                // the diagonal.
                e.Graphics.DrawString(strContent, m_fotTinyFont, Brushes.Black, X + 20, head + 25);
            }

            angel = 10;

            // Slots 6 to 13 go one to one into 30-wide columns from x 120 to 360, under the
            // headings "日龄", "时间", "℃", "P", "R" and the three feeding kind leaves. A blank value
            // is skipped; any other value is centred with limit 6.
            X = 120;
            X1 = 150;
            column = 6;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 150;
            X1 = 180;
            column = 7;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 180;
            X1 = 210;
            column = 8;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 210;
            X1 = 240;
            column = 9;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 240;
            X1 = 270;
            column = 10;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 270;
            X1 = 300;
            column = 11;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 300;
            X1 = 330;
            column = 12;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 330;
            X1 = 360;
            column = 13;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 360;
            X1 = 390;
            column = 14;
            // Slot 14 is split on '/'. With two or more parts, the first part is centred in 345 to
            // 390 from head + 9 and the second in 367 to 390 from head + 23; a part of more than 5
            // characters moves up to head + 5, and parts after the second are not drawn. Without a
            // slash, the text is centred in 355 to 390 from head + 9. A value of only spaces still
            // passes this test.
            string[] tempArr = null;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent!="")
            {
                tempArr = strContent.Split('/');
                if (tempArr.Length>1)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, X - 15, head + 4, X1, tail + 4, angel - 5, high - 10, tempArr[0], e);
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, X + 7, head + 4, X1, tail + 4, angel + 5, high + 4, tempArr[1], e);
                }
                else
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X - 5, head + 4, X1, tail + 4, angel - 5, high - 10, tempArr[0], e);
                }
            }

            // Slots 15 to 24 continue the 30-wide layout from x 390 to 690, under the other
            // feeding method leaves, reaction, crying, skin colour, umbilicus, the two vomiting
            // columns and the stool and urine counts.
            X = 390;
            X1 = 420;
            column = 15;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 420;
            X1 = 450;
            column = 16;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 450;
            X1 = 480;
            column = 17;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 480;
            X1 = 510;
            column = 18;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 510;
            X1 = 540;
            column = 19;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 540;
            X1 = 570;
            column = 20;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 570;
            X1 = 600;
            column = 21;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 600;
            X1 = 630;
            column = 22;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 630;
            X1 = 660;
            column = 23;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 660;
            X1 = 690;
            column = 24;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            // Slots 25, 26 and 27 fill the wider custom columns at 690 to 740, 740 to 790 and 790
            // to 880, under the names drawn at the top of this method.
            X = 690;
            X1 = 740;
            column = 25;//自定义列1
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 740;
            X1 = 790;
            column = 26;//自定义列2
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            X = 790;
            X1 = 880;
            column = 27;//自定义列3
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, X, head, X1, tail, angel, high, strContent, e);
            }

            // Cleared before slot 28 is read, so that only the conversion below decides the flag
            // for this row.
            m_bSummaryRow = false;
            X = 880;
            X1 = 1060;
            column = 28;//特殊情况记录
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            // Slot 28 holds one wrapped line of the special record. Its text and DST XML go to a
            // rich text context with a 10-point font and an empty family name. m_mthPrintLine gets
            // 180, which is the cell width 1060 − 880, together with x 880 and y head + 15.
            string dstXml = m_strGetXml(objDataArr[m_intCurrentContentRow][column]);
            clsPrintRichTextContext m_objPrintContext_DST =
                new clsPrintRichTextContext(Color.Black,
                    new Font("", 10f));
            m_objPrintContext_DST.m_mthSetContextWithAllCorrect(strContent, dstXml);
            if (strContent.Trim().Length != 0)
            {
                m_objPrintContext_DST.m_mthPrintLine(180, X, head + high, e.Graphics);
            }
            X = 1060;
            // Slot 29 holds the signer's name, and only on the first row of a version. Names
            // longer than 5 characters are split: the first five at head + 5, the rest at head +
            // 25. Shorter names go at head + 15.
            column = 29;//总结签名
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][column]);
            if (strContent.Trim().Length != 0)
            {
                if (strContent.Length > 5)
                {
                    e.Graphics.DrawString(strContent.Substring(0, 5), m_fotTinyFont, m_slbBrush, X, head + 5);
                    e.Graphics.DrawString(strContent.Substring(5), m_fotTinyFont, m_slbBrush, X, head + 25);
                }
                else
                {
                    e.Graphics.DrawString(strContent, m_fotTinyFont, m_slbBrush, X, head + high);
                }
            }
            
            // Both counters advance only after a whole row is drawn; the caller keeps
            // m_intCurrentRecord in step with m_intCurrentContentRow.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;
            #endregion
            // A drawn row always reports NewRecord, and a break reports NewPage.
            return enmReturnValue.NewRecord;
        }

        #endregion


        /// <summary>
        /// 将数据库取出的病历信息转换成各项的值的集合
        /// </summary>
        /// <param name="p_objTransDataInfo">要转换的对象</param>
        /// <returns></returns>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Builds the printable rows for one transfer entry. Each stored version becomes a
            // 31-slot row: slots 0 to 3 hold record date, record type, open date and modify date;
            // 4 and 5 the date and time texts; 6 to 27 the rich text cell values; 28 a line of the
            // special record; 29 the signer; 30 the creator ID. Each further wrapped line of the
            // special record becomes its own row holding only slot 28.
            try
            {
                object[] value = new object[31];
                //用于临时存放总的数组转的成一维数组，然后每30个为一行加入结果集
                System.Collections.ArrayList arlAll = new System.Collections.ArrayList();
                //用于临时存放为了打印查分XML而得到的集合
                //其中每一项是object[3] = {string[],string[],int},他们分别表示对应下标的内容字符串，XML字符串，以及数组长度
                System.Collections.ArrayList arlXmlDetail = new System.Collections.ArrayList();
                //用于记录转入arl数据的下标
                int intNo = 0;
                int intAllCount = 0;
                //用于判断是否有子记录转入进来，因为记录集合至少需要一行（即使没有子要素）
                bool blnIsAdd = false;
                bool blnIsrecordAdd = false;
                string strContent = "";
                string strXml = "";
                clsDSTRichTextBoxValue dstValue = null;
                //用于转换参数
                clsOrthopedicsNurseRecord_DataInfo objTransOLInfo = new clsOrthopedicsNurseRecord_DataInfo();
                objTransOLInfo = (clsOrthopedicsNurseRecord_DataInfo)p_objTransDataInfo;

                // Both arrays null: no rows, and the caller prints nothing for this entry.
                if (objTransOLInfo.m_objRecordArr == null && objTransOLInfo.m_objDetailArr == null)
                {
                    return null;
                }
                //如果有子数组，就将数组数据转入til
                if (objTransOLInfo.m_objRecordArr != null)
                {
                    string strRight = "";
                    strXml = "";
                    // One detail entry is added per stored version, in the same order, so the
                    // index intNo tracks i in the loop below.
                    for (int i = 0; i < objTransOLInfo.m_objRecordArr.Length; i++)
                    {
                        clsOrthopedicsNurseRecord_VO objTemp = objTransOLInfo.m_objRecordArr[i];
                        object[] objArrTemp = new object[3];
                        strRight = objTemp.m_strSPECIAL_RIGHT;
                        strXml = objTemp.m_strSPECIAL_XML;
                        // A version with a non-empty first custom name replaces all three custom
                        // headings, even with empty second or third names.
                        if (objTemp.m_strCUSTOM1_NAME != "")
                        {
                            strCustomName1 = objTemp.m_strCUSTOM1_NAME;
                            strCustomName2 = objTemp.m_strCUSTOM2_NAME;
                            strCustomName3 = objTemp.m_strCUSTOM3_NAME;
                        }
                        // Wraps the special text together with its XML at width 28. The text and
                        // XML line arrays land in the class fields and are stored with their count
                        // as an object[3].
                        ctlRichTextBox.m_mthSplitXmlByBytes(strRight, strXml, 28, out strCurrentCaseTextArr, out strCurrentCaseXmlArr);
                        objArrTemp[0] = strCurrentCaseTextArr;
                        objArrTemp[1] = strCurrentCaseXmlArr;
                        objArrTemp[2] = strCurrentCaseTextArr.Length;
                        //把拆分的数组存到一维数组里面
                        arlXmlDetail.Add(objArrTemp);
                    }
                }

                //暂时将记录总数记到intAllCount中
                if (objTransOLInfo.m_objRecordArr != null)
                {
                    // Without a version array the count stays 0 and no row is built.
                    intAllCount = objTransOLInfo.m_objRecordArr.Length;
                }
                // intNowPrintRow stays 0 throughout, so the red-text test below is met only when
                // the hour threshold is 0 or negative.
                int intNowPrintRow = 0;
                int intSummaryLine = 0;
                try
                {

                    // Setting "3001" is read as whole hours; a missing or non-numeric value makes
                    // int.Parse throw, and 6 is used instead.
                    intSummaryLine = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intSummaryLine = 6;
                }

                for (int i = 0; i < intAllCount; i++)
                {
                    blnIsrecordAdd = false;
                    value = new object[31];
                    // compare is the next version or, for the last one, a new empty object, so
                    // compare is never null below; former is null for the first version.
                    objCurrent = objTransOLInfo.m_objRecordArr[i];
                    clsOrthopedicsNurseRecord_VO compare = new clsOrthopedicsNurseRecord_VO();
                    if (i < intAllCount - 1)
                    {
                        compare = objTransOLInfo.m_objRecordArr[i + 1];
                    }
                    clsOrthopedicsNurseRecord_VO former = null;
                    if (i > 0)
                    {
                        former = objTransOLInfo.m_objRecordArr[i - 1];
                    }
                    // Two versions with the same create and open dates are edits of one entry. If
                    // the next edit came fewer than intSummaryLine hours later, with the hours
                    // truncated, this version is dropped and its detail entry skipped so intNo
                    // stays aligned. Example with 6: edits at 08:00 and 12:30 differ by 4.5,
                    // truncated to 4, so the 08:00 version is not printed. At 08:00 and 15:00 the
                    // gap is 7, not below 6, so both print.
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan ts = compare.m_dtmModifyDate - objCurrent.m_dtmModifyDate;            
                        
                        if ((int)ts.TotalHours < intSummaryLine)
                        {
                            intNo++;
                            continue;
                        }
                    }
                    // Header slots are filled only for a version with a real create date;
                    // otherwise slots 0 to 5 and 30 stay null.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {

                        value[0] = objCurrent.m_dtmRecordDate;
                        value[1] = (int)enmRecordsType.NursingNewbornRecord;
                        value[2] = objCurrent.m_dtmOpenDate;
                        value[3] = objCurrent.m_dtmModifyDate;
                        value[30] = objCurrent.m_strCreateUserID;
                        // The date text appears only on the first version of a new day, compared
                        // with m_dtmPreRecordDate. The time text appears unless the full timestamp
                        // equals the previous one. Example: versions at 09:00 and 14:00 on the
                        // same day give the date plus 09:00, then only 14:00.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                             value[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                         if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                         {
                             value[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }
                    // Slots 6 to 27 all follow one pattern. The cell text starts with an empty
                    // "<root />" XML. If the next version of the same entry holds a different
                    // value, it gets DST XML built from this version's text and modifying user
                    // instead. The text turns red when the previous version of the same entry was
                    // empty in that field and the threshold test holds.
                    bool blnRed = false;

                    strContent = objCurrent.m_strCONSCIOUS_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        // Example: a field changed between two edits of one entry keeps the older
                        // text with DST XML naming that edit's modifying user; an unchanged field
                        // keeps "<root />".
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strCONSCIOUS_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    // Slot 6 lands in the 120 to 150 column, the first one after date and time.
                    value[6] = dstValue;

                    strContent = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strPUPILDIAMETER1_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[7] = dstValue;

                    strContent = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strPUPILDIAMETER2_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    // Slot 8 lands in the 180 to 210 column under "℃".
                    value[8] = dstValue;


                    strContent = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                       strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strPUPILLIGHT1_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[9] = dstValue;


                    strContent = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strPUPILLIGHT2_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[10] = dstValue;

                    strContent = objCurrent.m_strTEMPERATURE_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strTEMPERATURE_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    // Slot 11 lands in the 270 to 300 column, the first leaf of the feeding kind
                    // group.
                    value[11] = dstValue;

                    strContent = objCurrent.m_strPULSE_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strPULSE_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[12] = dstValue;

                    strContent = objCurrent.m_strBREATHING_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strBREATHING_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[13] = dstValue;

                    strContent = objCurrent.m_strBLOODPRESS_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                       strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strBLOODPRESS_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    // Slot 14 is the one m_blnPrintOneRowValueCS splits on '/' into two stacked
                    // parts in the 360 to 390 column.
                    value[14] = dstValue;

                    strContent = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strBLOODOXYGEN_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[15] = dstValue;

                    strContent = objCurrent.m_strPAIN_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strPAIN_RIGHT != objCurrent.m_strPAIN_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strPAIN_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[16] = dstValue;

                    strContent = objCurrent.m_strWOUNDDRESS_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strWOUNDDRESS_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    // Slot 17 lands in the 450 to 480 column under "反\n应".
                    value[17] = dstValue;

                    strContent = objCurrent.m_strLIMBCOLOR_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strLIMBCOLOR_RIGHT != objCurrent.m_strLIMBCOLOR_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strLIMBCOLOR_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strLIMBCOLOR_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[18] = dstValue;


                    strContent = objCurrent.m_strLIMBFEEL_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strLIMBFEEL_RIGHT != objCurrent.m_strLIMBFEEL_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strLIMBFEEL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strLIMBFEEL_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[19] = dstValue;

                    strContent = objCurrent.m_strLIMBSWELL_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strLIMBSWELL_RIGHT != objCurrent.m_strLIMBSWELL_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strLIMBSWELL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strLIMBSWELL_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[20] = dstValue;

                    strContent = objCurrent.m_strCASTIMMOBILIZATION_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strCASTIMMOBILIZATION_RIGHT != objCurrent.m_strCASTIMMOBILIZATION_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCASTIMMOBILIZATION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strCASTIMMOBILIZATION_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    // Slots 21 and 22 land in the two vomiting columns, 570 to 600 and 600 to 630.
                    value[21] = dstValue;

                    strContent = objCurrent.m_strTRACTION_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strTRACTION_RIGHT != objCurrent.m_strTRACTION_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strTRACTION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strTRACTION_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[22] = dstValue;

                    strContent = objCurrent.m_strPOSTURE_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strPOSTURE_RIGHT != objCurrent.m_strPOSTURE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPOSTURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strPOSTURE_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[23] = dstValue;

                    strContent = objCurrent.m_strTUBE_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strTUBE_RIGHT != objCurrent.m_strTUBE_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strTUBE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strTUBE_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[24] = dstValue;

                    strContent = objCurrent.m_strCUSTOM1_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strCUSTOM1_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    // Slots 25 to 27 land in the three custom columns, whose headings come from
                    // the custom names set earlier in this method.
                    value[25] = dstValue;

                    strContent = objCurrent.m_strCUSTOM2_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strCUSTOM2_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[26] = dstValue;

                    strContent = objCurrent.m_strCUSTOM3_RIGHT;
                    strXml = "<root />";
                    if (compare != null && compare.m_dtmCreateDate == objCurrent.m_dtmCreateDate && compare.m_dtmOpenDate == objCurrent.m_dtmOpenDate && compare.m_strCUSTOM3_RIGHT != objCurrent.m_strCUSTOM3_RIGHT)
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (former != null && former.m_dtmCreateDate == objCurrent.m_dtmCreateDate && former.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(former.m_strCUSTOM3_RIGHT) && intSummaryLine <= intNowPrintRow && !blnIsrecordAdd)
                    {
                        blnRed = true;
                    }
                    dstValue = new clsDSTRichTextBoxValue();
                    dstValue.m_strText = strContent;
                    dstValue.m_strDSTXml = strXml;
                    if (blnRed)
                    {
                        dstValue.m_clrTextColor = Color.Red;
                        blnRed = false;
                    }
                    value[27] = dstValue;
                    //如果有子数组且子数组没有移动结束

                    while (intNo < arlXmlDetail.Count)
                    {
                        // One row is added per wrapped line of the special record. The first
                        // line's row also carries the header and cell slots built above, plus the
                        // first signer's name. Later rows are new arrays holding only slot 28. If
                        // wrapping yields no lines, this version adds no row.
                        int intCaseTotalRow = ((string[])((object[])arlXmlDetail[intNo])[0]).Length;

                        for (int j = 0; j < intCaseTotalRow; j++)
                        {
                            sign++;
                            // sign counts the lines within this version and is reset to 0
                            // afterwards, so only the first line gets the signer. A version with
                            // no signers leaves slot 29 empty.
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                strContent = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                value[29] = strContent;
                            }
                            
                                if (j < ((string[])((object[])arlXmlDetail[intNo])[0]).Length)
                                {
                                    strContent = ((string[])((object[])arlXmlDetail[intNo])[0])[j];
                                    strXml = ((string[])((object[])arlXmlDetail[intNo])[1])[j];
                                    dstValue = new clsDSTRichTextBoxValue();
                                    dstValue.m_strText = strContent;
                                    dstValue.m_strDSTXml = strXml;
                                    value[28] = dstValue;
                                }
                         
                                arlAll.Add(value);
                                value = new object[31];
                            
                        }
                        sign = 0;
                        // The previous-date marker moves to this version. It drives date and time
                        // blanking for the next version and carries into the next conversion
                        // unless m_mthAddDataToGrid restores it.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intNo++;
                        blnIsrecordAdd = true;
                        break;
                    }
                    // Runs only when no detail entry was left for this version. A same-day date is
                    // cleared, and one row is added per signer, the first carrying the name; with
                    // no signers no row is added.
                    if (!blnIsrecordAdd && intNo == arlXmlDetail.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            value[4] =null;
                        }
                        
                        int intObjsignCount = 0;
                        if (objCurrent.objSignerArr != null)
                        {
                            intObjsignCount = objCurrent.objSignerArr.Length;
                        }

                        for (int signindex = 0; signindex < intObjsignCount; signindex++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;                           
                                if (sign == 1)
                                {
                                    strContent = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    value[29] = strContent;
                                }
                            }
                            arlAll.Add(value);
                            value = new object[31];
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                }
                /////////////////////////
                //补全整个存储体
                /////////////////////////

                int intCaseSpace = 0;
                // Entries still unconsumed after the main loop are walked here. Each wrapped line
                // is built into a 30-slot array by m_mthSetOtherDetail, the first line stamped
                // with the date (on a new day) and the time. The previous-date marker then moves
                // to the current version.
                while (arlXmlDetail != null && intNo < arlXmlDetail.Count && arlXmlDetail.Count > 0)
                {

                    if (intCaseSpace < ((string[])((object[])arlXmlDetail[intNo])[0]).Length)
                    {
                        for (int j = intCaseSpace; j < ((string[])((object[])arlXmlDetail[intNo])[0]).Length; j++)
                        {
                            object[] objArrOther = new object[30];
                            m_mthSetOtherDetail((object[])arlXmlDetail[intNo], intNo,
                                j, null, out objArrOther);
                            if (j == 0)
                            {

                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objArrOther[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objArrOther[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");


                            }

                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intNo++;

                        intCaseSpace = 0;
                    }



                }

                //将arlAll转成数组
                object[][] objRecordsValueArr = new object[arlAll.Count][];
                // Copies the row references into a jagged array in the order they were built; rows
                // from the main loop have 31 slots.
                for (int i = 0; i < arlAll.Count; i++)
                {
                    objRecordsValueArr[i] = (object[])arlAll[i];
                }
                return objRecordsValueArr;
            }
            catch (Exception ex)
            {
                // Any exception is shown in a message box and null is returned, so the caller
                // prints nothing for this entry and moves on.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a 30-slot array holding only the wrapped line at intRowOfCurrentDetail, in slot
        /// 27, as a rich text value with that line's XML. The row index must fall inside both line
        /// arrays, or an IndexOutOfRangeException follows.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail,
            int intRowOfCurrentDetail, clsOrthopedicsNurseRecord_VO objCurrent,
            out object[] objOtherDetail)
        {
            objOtherDetail = new object[30];
            string strContent = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue objTemp = new clsDSTRichTextBoxValue();
            objTemp.m_strText = strContent;
            objTemp.m_strDSTXml = strXml;
            objOtherDetail[27] = objTemp;
        }

        /// <summary>
        /// 对从数据库获取的XML进行转换为可以读取的字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string m_strGetXml(object obj)
        {
            // Does for the XML what m_strConvertObjectValue does for the text. Rich text values
            // give their DST XML. Null, other types or a null XML all give an empty "<root />"
            // document, so the rich text context always receives an XML string.
            string strReturn = "";
            if (obj == null)
            {
                strReturn = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue txtValue = (clsDSTRichTextBoxValue)obj;
                strReturn = txtValue.m_strDSTXml != null ? txtValue.m_strDSTXml : "<root />";
            }
            else
            {
                strReturn = "<root />";
            }
            return strReturn;

        }

        

        /// <summary>
        /// 记录打印细节，可以使每行变得更统一
        /// </summary>
        private class clsPrintLenth_ObsterNurseRecord_CS
        {
            #region 打印长度

            /// <summary>
            /// 记录体温比较常量
            /// </summary>
            public int m_intPrintLenth_Temperature = 0;

            /// <summary>
            /// 记录心律比较常量
            /// </summary>
            public int m_intPrintLenth_HeartRate = 0;

            /// <summary>
            /// 呼吸
            /// </summary>
            public int m_intPrintLenth_Breath = 0;

            /// <summary>
            /// 血压
            /// </summary>
            public int m_intPrintLenth_BloodPress = 0;

            /// <summary>
            /// 血氧
            /// </summary>
            public int m_intPrintLenth_SpO2 = 0;

            /// <summary>
            /// 入量
            /// </summary>
            public int m_intPrintLenth_In = 0;

            /// <summary>
            /// 出量
            /// </summary>
            public int m_intPrintLenth_Out = 0;

            /// <summary>
            /// 乳房
            /// </summary>
            public int m_intPrintLenth_Breast = 0;

            /// <summary>
            /// 恶露
            /// </summary>
            public int m_intPrintLenth_Lactation = 0;

            /// <summary>
            /// 宫底
            /// </summary>
            public int m_intPrintLenth_Cornual = 0;

            /// <summary>
            /// 宫缩药
            /// </summary>
            public int m_intPrintLenth_Uterotonic = 0;

            /// <summary>
            /// 腹部伤口
            /// </summary>
            public int m_intPrintLenth_WoundBelly = 0;

            /// <summary>
            /// 会阴伤口
            /// </summary>
            public int m_intPrintLenth_WoundPerineum = 0;

            /// <summary>
            /// 记录其他事宜
            /// </summary>
            public int m_intPrintLenth_RecordContent = 0;

            /// <summary>
            /// 自定义项目
            /// </summary>
            public int m_intPrintLenth_Custom = 0;

            #endregion
        }

        /// <summary>
        /// 每天的记录单打印所要用到的病人信息
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            /// <summary>
            /// 姓名
            /// </summary>
            public string strPatientName;

            /// <summary>
            /// 性别
            /// </summary>
            public string strSex;

            /// <summary>
            /// 年龄
            /// </summary>
            public string strAge;

            /// <summary>
            /// 床号
            /// </summary>
            public string strBedNo;

            /// <summary>
            /// 区域
            /// </summary>
            public string strAreaName;

            /// <summary>
            /// 科室
            /// </summary>
            public string strDeptName;

            /// <summary>
            /// 病历号
            /// </summary>
            public string strInPatientID;

            /// <summary>
            /// 入院日期，由于病历单打印的时候就应为入院日期
            /// </summary>
            public string inPatientDate;

            /// <summary>
            /// 打印日期
            /// </summary>
            public string strPrintDate;
        }

        #region 辅助类的变量定义

        /// <summary>
        /// 打印页面上各项目的坐标设置
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// 获取指定项目的打印坐标
            /// </summary>
            /// <param name="p_intItemName">项目(enmItemDefination)</param>
            /// <returns></returns>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // Maps an enmItemDefination value to a fixed page point. Items not listed, such as
                // Page_Title, fall back to (400, 400). Example: BedNo_Title maps to (80, 130) and
                // BedNo to (130, 130), the label and its value on the patient line.
                PointF m_fReturnPoint;
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        m_fReturnPoint = new PointF(500f, 40f);
                        break;
                    case (int)enmItemDefination.Page_Name_Title:
                        m_fReturnPoint = new PointF(500f, 65f);
                        break;
                    case (int)enmItemDefination.BedNo_Title:
                        m_fReturnPoint = new PointF(80f, 130f);
                        break;
                    case (int)enmItemDefination.BedNo:
                        m_fReturnPoint = new PointF(130f, 130f);
                        break;
                    case (int)enmItemDefination.Name_Title:
                        m_fReturnPoint = new PointF(190f, 130f);
                        break;
                    case (int)enmItemDefination.Name:
                        m_fReturnPoint = new PointF(240f, 130f);
                        break;
                    case (int)enmItemDefination.Sex_Title:
                        m_fReturnPoint = new PointF(340f, 130f);
                        break;
                    case (int)enmItemDefination.Sex:
                        m_fReturnPoint = new PointF(390f, 130f);
                        break;
                    case (int)enmItemDefination.Dept_Title:
                        m_fReturnPoint = new PointF(440f, 130f);
                        break;
                    case (int)enmItemDefination.Dept:
                        m_fReturnPoint = new PointF(490f, 130f);
                        break;
                    // The admission diagnosis and date labels sit at x 750 and 900 on the patient
                    // line. RYZDZ and RYRQZ have their own points at 780 and 980.
                    case (int)enmItemDefination.RYZD:
                        m_fReturnPoint = new PointF(750f, 130f);
                        break;
                    case (int)enmItemDefination.RYZDZ:
                        m_fReturnPoint = new PointF(780f, 130f);
                        break;
                    case (int)enmItemDefination.RYRQ:
                        m_fReturnPoint = new PointF(900f, 130f);
                        break;
                    case (int)enmItemDefination.RYRQZ:
                        m_fReturnPoint = new PointF(980f, 130f);
                        break;
                    // The inpatient ID label and value are at x 600 and 660, between the
                    // department at 490 and the diagnosis label at 750.
                    case (int)enmItemDefination.InPatientID_Title:
                        m_fReturnPoint = new PointF(600f, 130f);
                        break;
                    case (int)enmItemDefination.InPatientID:
                        m_fReturnPoint = new PointF(660f, 130f);
                        break;
                    default:
                        m_fReturnPoint = new PointF(400f, 400f);
                        break;
                }
                return m_fReturnPoint;
            }
        }

        /// <summary>
        /// 对于打印的各项进行标记的枚举
        /// </summary>
        private enum enmItemDefination
        {
            #region 页首
            /// <summary>
            /// 入院证号标签
            /// </summary>
            InPatientID_Title,

            /// <summary>
            /// 入院证号
            /// </summary>
            InPatientID,

            /// <summary>
            /// 入院时间标签
            /// </summary>
            InPatientDate_Title,

            /// <summary>
            /// 入院时间
            /// </summary>
            InPatientDate,

            /// <summary>
            /// 姓名标签
            /// </summary>
            Name_Title,

            /// <summary>
            /// 姓名
            /// </summary>
            Name,

            /// <summary>
            /// 性别标签
            /// </summary>
            Sex_Title,

            /// <summary>
            /// 性别
            /// </summary>
            Sex,

            /// <summary>
            /// 床号标签
            /// </summary>
            BedNo_Title,

            /// <summary>
            /// 床号
            /// </summary>
            BedNo,

            /// <summary>
            /// 科室标签
            /// </summary>
            Dept_Title,

            /// <summary>
            /// 科室
            /// </summary>
            Dept,

            #endregion

            #region 页眉

            /// <summary>
            /// 页眉的医院信息
            /// </summary>
            Page_HjalririaName,

            /// <summary>
            /// 记录单名称
            /// </summary>
            Page_Name_Title,

            /// <summary>
            /// 页眉的标题
            /// </summary>
            Page_Title,

            /// <summary>
            /// 当前页标签
            /// </summary>
            Page_Num,

            /// <summary>
            /// 第..页
            /// </summary>
            Page_Of,

            /// <summary>
            /// 当前页的值
            /// </summary>
            Page_Count,

            #endregion

            #region 页脚

            /// <summary>
            /// 打印日期标签
            /// </summary>
            Print_Date_Title,

            /// <summary>
            /// 打印日期
            /// </summary>
            Print_Date,
            #endregion
            #region 打印项

            /// <summary>
            /// 记录日期
            /// </summary>
            RecordDate,

            /// <summary>
            /// 记录时间
            /// </summary>
            RecordTime,

            /// <summary>
            /// 记录内容
            /// </summary>
            RecordContent,

            /// <summary>
            /// 记录签名项
            /// </summary>
            RecordSign1,

            /// <summary>
            /// 记录签名项
            /// </summary>
            RecordSign2,

            #endregion

            /// <summary>
            /// These members follow all the others, so they take the next numbers in order;
            /// m_getCoordinatePoint matches them by value through the int casts.
            /// </summary>
            RYZD,
            RYZDZ,
            RYRQ,
            RYRQZ,
        }

        /// <summary>
        /// 表格标记
        /// </summary>
        private enum enmRecordRectangleInfo
        {
            /// <summary>
            /// 数据开始打印的Y坐标
            /// </summary>
            TopY = 150,

            /// <summary>
            /// 数据打印开始X坐标
            /// </summary>
            LeftX = 40,

            /// <summary>
            /// 行的右部
            /// </summary>
            RightX = 1130,

            /// <summary>
            /// 行间距
            /// </summary>
            RowStep = 30,

            /// <summary>
            /// 行数目
            /// </summary>
            RowLinesNum = 20,

            /// <summary>
            /// 线条的垂直偏移位置
            /// </summary>
            VOffSet = 15,

            /// <summary>
            /// 横线的列数目
            /// </summary>
            ColumnsNum = 20,

            /// <summary>
            /// 列分割标志1
            /// </summary>
            ColumnsMark1 = 80,

            /// <summary>
            /// 列分割线标志2
            /// </summary>
            ColumnsMark2 = 110,

            /// <summary>
            /// 列分割线标志3
            /// </summary>
            ColumnsMark3 = 140,

            /// <summary>
            /// 列分割线标志4
            /// </summary>
            ColumnsMark4 = 170,

            /// <summary>
            /// 列分割线标志5
            /// </summary>
            ColumnsMark5 = 200,

            /// <summary>
            /// 列分割线标志6
            /// </summary>
            ColumnsMark6 = 230,

            /// <summary>
            /// 列分割线标志7
            /// </summary>
            ColumnsMark7 = 260,

            /// <summary>
            /// 列分割线标志8
            /// </summary>
            ColumnsMark8 = 290,

            /// <summary>
            /// 列分割线标志9
            /// </summary>
            ColumnsMark9 = 320,

            /// <summary>
            /// 列分割线标志10
            /// </summary>
            ColumnsMark10 = 350,

            /// <summary>
            /// 列分割线标志11
            /// </summary>
            ColumnsMark11 = 380,

            /// <summary>
            /// 列分割线标志12
            /// </summary>
            ColumnsMark12 = 410,

            /// <summary>
            /// 列分割线标志13
            /// </summary>
            ColumnsMark13 = 440,

            /// <summary>
            /// 列分割线标志14
            /// </summary>
            ColumnsMark14 = 470,

            /// <summary>
            /// 列分割线标志15
            /// </summary>
            ColumnsMark15 = 500,

            /// <summary>
            /// 列分割线标志16
            /// </summary>
            ColumnsMark16 = 530,

            /// <summary>
            /// 列分割线标志17
            /// </summary>
            ColumnsMark17 = 560,

            /// <summary>
            /// 列分割线标志18
            /// </summary>
            ColumnsMark18 = 590,

            /// <summary>
            /// 列分割线标志19
            /// </summary>
            ColumnsMark19 = 620,

            /// <summary>
            /// 列分割线标志20
            /// </summary>
            ColumnsMark20 = 650,

            /// <summary>
            /// 列分割线标志21
            /// </summary>
            ColumnsMark21 = 700,

            /// <summary>
            /// 列分割线标志21.5
            /// </summary>
            ColumnsMark215 = 750,

            /// <summary>
            /// 列分割线标志22
            /// </summary>
            ColumnsMark22 = 840,

            /// <summary>
            /// 列分割线标志23
            /// </summary>
            ColumnsMark23 = 1020,

        }

        #endregion
    }
}
