/*
 * Prints the renal-medicine nursing record sheet: a patient header, a fixed ruled grid with column
 * captions, and up to 16 data rows per page, either through a preview dialog or through a
 * caller-driven PrintDocument. Patient details come from m_mthSetPrintInfo, after which
 * m_mthInitPrintContent loads the records through clsRecordsDomain; alternatively,
 * m_mthSetPrintContent accepts a ready clsPrintInfo_RenalMedicine. m_mthInitPrintTool must create
 * the fonts, pens and layout helpers before any page is drawn, and m_mthDisposePrintTools releases
 * them. For each page, m_mthAddDataToGrid expands each record from the resume point into 33-slot
 * rows through m_objGetRecordsValueArr and draws them with m_blnPrintOneRowValueCS. Record index,
 * row index and page number live in fields, so the next page resumes where the last one stopped.
 * m_mthEndPrint writes first-print dates back when the job came from the data source and was not
 * cancelled, then resets those counters.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;

using jalmeDor.Pub.Utility;
using jalmeDor;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Control;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 肾内科护理记录单打印工具
    /// </summary>
    public class clsRenalMedicine_PrintTool : infPrintRecord
    {
        #region -Fields(字段)-
        /// <summary>
        /// Created in m_mthInitPrintContent and reused by m_mthEndPrint to store first-print dates
        /// for the records loaded through the same instance.
        /// </summary>
        clsRecordsDomain m_objRecordsDomain;

        /// <summary>
        /// Holds the patient header fields plus the loaded record arrays. Every print step reads
        /// it, so m_mthSetPrintInfo or the public m_mthSetPrintContent must run before printing.
        /// </summary>
        clsPrintInfo_RenalMedicine m_objPrintInfo;

        /// <summary>
        /// True after m_mthSetPrintInfo and false after the public m_mthSetPrintContent. It decides
        /// whether m_objGetPrintInfo loads data lazily and whether m_mthEndPrint writes first-print
        /// dates back.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Set to false once content has been loaded or supplied. A failed load in
        /// m_mthInitPrintContent leaves it true, so the next m_objGetPrintInfo call tries again.
        /// </summary>
        private bool m_blnWantInit = true;

        private int intCaseRowCount = 0;
        private string[] strCurrentCaseTextArr = null;
        private string[] strCurrentCaseXmlArr = null;
        private string[] strCurrentCaseCreateDateArr = null;
        /// <summary>
        /// Rows of the record currently being printed, as built by m_objGetRecordsValueArr. Each
        /// row is a 33-slot array whose slot numbers match the columns m_blnPrintOneRowValueCS
        /// draws: 4 is the date, 5 the time, 6 to 29 observations with intake and output, 30 a
        /// special-note line and 31 the signer.
        /// </summary>
        private object[][] objDataArr = null;
        /// <summary>
        /// Caption for the custom column. m_objGetRecordsValueArr keeps the last non-empty
        /// m_strCUSTOM_NAME it meets, and every printed row redraws it in the header cell from x
        /// 840 to 880.
        /// </summary>
        private string strCustomName = "";
        /// <summary>
        /// Filled once by the constructor from system setting "3001".
        /// </summary>
        private string m_strCanModifyTime = ""; //是否允许修改其他护士录入的记录的时间
        /// <summary>
        /// Set to true by m_strConvertObjectValue when a rich-text value has m_blnUnderDST set, and
        /// cleared just before slot 29 of each row is read.
        /// </summary>
        private bool m_bSummaryRow = false;       //是否为合计行

        /// <summary>
        /// m_objGetRecordsValueArr compares against this to leave the date or time slot empty when
        /// it repeats. m_mthAddDataToGrid restores it on a page break, so the record rebuilt on the
        /// next page yields the same slots.
        /// </summary>
        private DateTime m_dtmPreRecordDate;              //本次记录日期
        /// <summary>
        /// The first row of a new page repeats this remembered date when that row has no date of
        /// its own.
        /// </summary>
        private string strTempDate = string.Empty;//记录当前页的日期
        /// <summary>
        /// Reaches 16 after a full page. m_blnCheckPageChange then resets it and reports a break
        /// before a 17th row is drawn. It also fixes the vertical position of each row.
        /// </summary>
        private int m_intCurrentPagePrintRow;        //当前页面中已经打印了的行数
        /// <summary>
        /// Index within objDataArr of the next row to draw. It survives a page break, so the next
        /// page starts at the unprinted row, and it is zeroed when a record is finished.
        /// </summary>
        private int m_intCurrentContentRow;          //当前打印到clsLDREvery页的第几行
        private int m_intMainCurrentPagePrintRow;    //主页面中已经打印了的行数
        /// <summary>
        /// Index into m_objTransDataArr of the record being printed. It advances after each
        /// finished record and is kept unchanged on a page break.
        /// </summary>
        private int m_intMainCurrentContentRow;      //当前打印到clsLDRObject的第几页
        /// <summary>
        /// Set back to 280 on each page break and to 370 by m_mthEndPrintSub. It is passed to
        /// m_blnPrintOneValueCS as its bottom Y.
        /// </summary>
        private int m_intPosY = 280;

        private int intTempDeltaY = 40;

        //以下两个变量在换页时，主动赋值；
        private int intNowPage = 1;                  //纪录当前页
        private bool m_blnBeginPrintNewRecord = true;//开始打印新一页的内容。
        private bool blnBeginPrintNewRecord = true;


        /// <summary>
        /// Print rows derived from the transfer records. The same array is stored on
        /// m_objPrintInfo, whose emptiness decides whether m_objGetPrintInfo returns null.
        /// </summary>
        clsRenalMedicine_DataInfo[] m_objPrintDataArr;

        clsPrintRichTextContext m_objPrintContext;

        clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;
        /// <summary>
        /// The four fonts are created in m_mthInitPrintTool and disposed in m_mthDisposePrintTools.
        /// Drawing before the former would dereference null.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        private Font m_fotTinyFont;

        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        /// <summary>
        /// Row-loop counter in m_mthAddDataToGrid. It starts equal to m_intCurrentContentRow and
        /// advances with it, so the loop ends when the record's rows run out.
        /// </summary>
        private int m_intCurrentRecord;
        private int m_intNowRowInOneRecord;

        private string[][] m_strValueArr = null;

        clsPrintPageSettingForRecord m_objPageSetting;

        private int m_intRowNumberForPrintData = 0;
        private int m_intRowNumberInValueArr = 0;
        private int m_intRowNumberInTempArr = 0;

        /// <summary>
        /// The record being expanded. m_objGetRecordsValueArr sets it on each loop step, and it
        /// still holds the last record when the trailing block of that method runs.
        /// </summary>
        private clsRenalMedicineVO objCurrent;
        /// <summary>
        /// Counts sub-rows while a record is expanded, so the signer name lands only in the
        /// record's first row. It is reset to 0 after each record.
        /// </summary>
        private int sign;
        #endregion

        #region -Constructors(构造方法)-
        #region -clsRenalMedicine_PrintTool()-
        public clsRenalMedicine_PrintTool()
            : base()
        {
            // Reads system setting "3001" for the current hjalriria ID into m_strCanModifyTime.
            // m_objGetRecordsValueArr reads the same setting again, as an integer.
            m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #endregion  -Constructors-

        #region -Methed(方法)-
        #region -1.0对外接口相关方法-
        #region -m_mthSetPrintInfo(patient,dtmOpenDate)—
        /// <summary>
        /// 用于设置病区病程打印所需的病人基本资料，此函数必须在从数据源中调用
        /// 打印函数前调用。
        /// </summary>
        /// <param name="p_dtmOpenDate">发生日期</param>
        /// <param name="p_objPatient">病人信息</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;
            clsEmrPatient_VO p_objPatient2 = p_objPatient;

            m_objPrintInfo = new clsPrintInfo_RenalMedicine();

            // A null patient leaves every text field empty and the HIS admission date at
            // DateTime.MinValue. The empty m_strInPatentID then makes m_mthInitPrintContent return
            // early and m_mthAddDataToGrid draw only the page number.
            m_objPrintInfo.m_strInPatentID = p_objPatient2 != null ? p_objPatient2.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = p_objPatient2 != null ? p_objPatient2.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = p_objPatient2 != null ? p_objPatient2.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = p_objPatient2 != null ? p_objPatient2.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_strBedName = p_objPatient2 != null ? (p_objPatient2).m_strCODE_CHR : "";
            m_objPrintInfo.m_strDeptName = p_objPatient2 != null ? p_objPatient2.m_strDeptName : "";
            m_objPrintInfo.m_strAreaName = p_objPatient2 != null ? p_objPatient2.m_strAreaName : "";
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_StrRegisterId = p_objPatient2 != null ? p_objPatient2.m_strREGISTERID_CHR : "";
            m_objPrintInfo.m_strHISInPatientID = p_objPatient2 != null ? p_objPatient2.m_strHISInPatientID : "";
            m_objPrintInfo.m_dtmHISInPatientDate = p_objPatient2 != null ? p_objPatient2.m_dtmHISInDate : DateTime.MinValue;
        }

        #endregion

        #region -m_mthInitPrintContent()-
        /// <summary>
        /// 初始化病区病程的打印内容，从数据源中选择打印时，必须明确调用此函数
        /// </summary>
        /// <returns>无</returns>
        public void m_mthInitPrintContent()
        {
            // Without patient info there is nothing to query, so the method shows a message and
            // leaves m_blnWantInit true.
            if (m_objPrintInfo == null)
            {
                //提示数据出错，无法打印
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            //病人ID
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                // An empty inpatient ID means no data is loaded; m_blnWantInit stays true and
                // printing later produces a blank form with the header and grid only.
                return;
            }

            // The domain object is kept in a field because m_mthEndPrint uses this same instance
            // to write first-print dates.
            m_objRecordsDomain = new clsRecordsDomain((enmRecordsType)clsRenalParamter.RenalMedicine);

            clsTransDataInfo[] p_objTransDataArr = null;
            DateTime[] p_dtmFirstPrintDateArr = null;
            bool[] p_blnIsFirstPrint = null;

            // Loads every transfer record for the register ID together with arrays of first-print
            // dates and first-print flags. m_mthEndPrint indexes all three with the same i, so
            // entry i of each refers to the same record.
            Int64 p_intResult = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0
                                                                    , ref p_objTransDataArr
                                                                    , ref p_dtmFirstPrintDateArr
                                                                    , ref p_blnIsFirstPrint);

            // A non-positive result is treated as failure: nothing is stored and m_blnWantInit
            // stays true, so a later m_objGetPrintInfo call tries again.
            if (p_intResult <= 0)
            {
                return;
            }

            m_objPrintInfo.m_objTransDataArr = p_objTransDataArr;
            m_objPrintInfo.m_dtmFirstPrintDateArr = p_dtmFirstPrintDateArr;
            m_objPrintInfo.m_blnIsFirstPrintArr = p_blnIsFirstPrint;

            // Converts the transfer records into m_objPrintDataArr, which is then copied onto
            // m_objPrintInfo so m_objGetPrintInfo can test it for emptiness.
            this.m_mthSetPrintContent(p_objTransDataArr, p_dtmFirstPrintDateArr);

            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;

            //"获取打印内容"已处理,重置标志
            m_blnWantInit = false;
        }
        #endregion

        #region -m_mthSetPrintContent()—
        /// <summary>
        /// 用于设置病区病程的打印内容
        /// </summary>
        /// <param name="p_objPrintContent">打印内容对象</param>
        /// <returns>无</returns> 
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Compares the exact runtime type name, so only a clsPrintInfo_RenalMedicine itself is
            // accepted. Anything else shows a message and leaves all state unchanged.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_RenalMedicine")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }

            // Marks the content as supplied rather than loaded. This makes m_mthEndPrint skip the
            // first-print date update and m_objGetPrintInfo skip lazy loading.
            m_blnIsFromDataSource = false;

            m_objPrintInfo = (clsPrintInfo_RenalMedicine)p_objPrintContent;
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;

            //"获取打印内容"已处理,重置标志
            m_blnWantInit = false;
        }
        #endregion
        #region -m_objGetPrintInfo()- 用于获得病种小结打印所需的绑定病种相关数据信息

        /// <summary>
        /// 用于获得病种小结打印所需的绑定病种相关数据信息,此函数必须在执行完
        /// m_mthSetPrintInfo函数后调用
        /// </summary>
        /// <returns>无</returns>
        public object m_objGetPrintInfo()
        {
            // In the data-source case, loading happens here on first use, so a caller can ask for
            // the print info without calling m_mthInitPrintContent itself.
            if (m_blnIsFromDataSource) //从数据源打印情况下做如下处理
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

            //当病程打印为空时,返回空内容
            if (m_objPrintInfo.m_objPrintDataArr == null || m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                // Null means there is nothing to print, both after a failed load and for a record
                // set with no rows.
                return null;
            }

            return m_objPrintInfo;
        }

        #endregion

        #region -m_mthInitPrintTool(objArg)- 初始化打印环境

        /// <summary>
        /// 初始化打印环境，必须调用。
        /// </summary>
        /// <param name="p_objArg">打印传递的参数</param>
        /// <returns>无</returns>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Fonts, pen, brush and layout helpers are created here and read by every drawing
            // method, so this must run before the first page. m_mthDisposePrintTools releases the
            // fonts, pen and brush.
            m_fotTitleFont = new Font("SimSun", 20f, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotSmallFont = new Font("SimSun", 12f);
            m_fotTinyFont = new Font("SimSun", 9);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
            // The rich-text context is built with m_fotSmallFont, so it depends on the fonts
            // created just above.
            m_objPrintContext = new clsPrintRichTextContext(Color.Black, m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();
            // Resetting the record pointer and page number lets the same instance be reused for a
            // new job.
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }
        #endregion

        #region -m_mthDisposePrintTools(objArg)- 释放打印资源

        /// <summary>
        /// 释放打印资源，必须调用
        /// </summary>
        /// <param name="p_objArg">打印传递的参数</param>
        /// <returns>无</returns>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Calling this before m_mthInitPrintTool throws, because the fonts are still null.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();

            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        #endregion

        #region -m_mthBeginPrint(objArg)- 开始打印周期
        /// <summary>
        /// 开始打印，必须调用
        /// </summary>
        /// <param name="p_objPrintArg">打印开始的参数,object类型,使用PrintEventArgs</param>
        /// <returns>无</returns>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs; the cast throws otherwise.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        #endregion

        #region -m_mthPrintPage(objArg)- 打印页

        /// <summary>
        /// 打印页，必须调用
        /// </summary>
        /// <param name="p_objPrintArg">要打印的文档的内容,object类型,使用PrintPageEventArgs</param>
        /// <returns>无</returns>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            //此情况为用户自己单独调用PrintDocument
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印页，必须调用
        /// </summary>
        /// <param name="p_pstDefault">页面设置</param>
        /// <returns>无</returns>
        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            //当通过该DLL的预览功能时，打印页面
            frmPrintPreviewDialogPF p_objPreview = new frmPrintPreviewDialogPF();
            // The preview dialog raises these four events itself. Frame and content are drawn by
            // separate handlers here, while m_mthPrintPageSub draws both in one call for the
            // direct PrintDocument path.
            p_objPreview.m_evtBeginPrint += new PrintEventHandler(this.frmPreview_m_evtBeginPrint);
            p_objPreview.m_evtEndPrint += new PrintEventHandler(this.frmPreview_m_evtEndPrint);
            p_objPreview.m_evtPrintContent += new System.Drawing.Printing.PrintPageEventHandler(this.frmPreview_m_evtPrintContent);
            p_objPreview.m_evtPrintFrame += new PrintPageEventHandler(this.frmPreview_m_evtPrintFrame);
            // ShowDialog blocks until the preview is closed.
            p_objPreview.ShowDialog();
        }
        #endregion

        #region    -frmPreview_m_evtBeginPrint (sender,e)-
        private void frmPreview_m_evtBeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Routes the preview's start event into the same lazy-loading step used for direct
            // printing.
            this.m_mthBeginPrint(e);
        }
        #endregion

        #region    -frmPreview_m_evtEndPrint()-
        private void frmPreview_m_evtEndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Routes the preview's end event into m_mthEndPrint, so first-print dates and counter
            // resets follow the same rules as direct printing.
            this.m_mthEndPrint(e);
        }
        #endregion

        #region -frmPreview_m_evtPrintContent(sender,e)-
        private void frmPreview_m_evtPrintContent(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Only the data rows and page number are drawn here; the frame comes from the separate
            // frame event.
            this.m_mthAddDataToGrid(e);
        }
        #endregion

        #region -frmPreview_m_evtPrintFrame(sender,e)-

        /// <summary>
        /// Draws the static parts of a page in order: patient header, grid lines, then column
        /// captions.
        /// </summary>
        private void frmPreview_m_evtPrintFrame(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthPrintTitleInfo(e);
            m_mthPrintRectangleInfo(e);
            m_mthPrintHeaderInfo(e);
        }
        #endregion
        #region -m_mthEndPrint()-
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Supplied content or a form with no inpatient ID has no stored records to update, so
            // only the counters are reset.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }

            // A cancelled job leaves the first-print dates untouched.
            if (((PrintEventArgs)p_objPrintArg).Cancel == false)
            {
                if (m_objPrintInfo.m_blnIsFirstPrintArr != null)
                {
                    ArrayList p_aryFlag = new ArrayList();
                    ArrayList p_aryOpenDate = new ArrayList();
                    int p_intReferIndex = -1;
                    // Collects the flag and open date of each record whose first-print flag is
                    // set, and p_intReferIndex ends at the last such record. For example, flags
                    // {false, true, true} give two entries and an index of 2.
                    for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                    {
                        if (m_objPrintInfo.m_blnIsFirstPrintArr[i])
                        {
                            p_aryFlag.Add(m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                            p_aryOpenDate.Add(m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                            p_intReferIndex = i;
                        }
                    }

                    if (p_intReferIndex >= 0)
                    {
                        // One call updates all collected records, using the first-print date
                        // stored for the last flagged record.
                        m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId
                                                                    , (int[])p_aryFlag.ToArray(typeof(int))
                                                                    , (DateTime[])p_aryOpenDate.ToArray(typeof(DateTime))
                                                                    , m_objPrintInfo.m_dtmFirstPrintDateArr[p_intReferIndex]);
                    }
                }
            }

            // The counters are reset on every path, so the next job starts on page 1 at the first
            // record.
            this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }
        #endregion
        #endregion

        #region -2.0内部处理-
        #region -1.0处理打印内容-
        #region -m_mthSetPrintContent(p_objTransDataArr,p_dtmFirstPrintDate)-
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try
            {
                // The two arrays must be non-null and of equal length. Otherwise a message is
                // shown and m_objPrintDataArr keeps its previous value.
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }

                m_objPrintDataArr = new clsRenalMedicine_DataInfo[p_objTransDataArr.Length];
                ArrayList p_aryTemp = new ArrayList();
                for (int i = 0; i < p_objTransDataArr.Length; i++)
                {
                    p_aryTemp.Add(p_objTransDataArr[i]);
                }

                // ToArray with clsRenalMedicine_DataInfo requires every element to be of that
                // type. If one is not, the exception is written to the console and
                // m_objPrintDataArr stays as the array of nulls allocated above.
                m_objPrintDataArr = (clsRenalMedicine_DataInfo[])p_aryTemp.ToArray(typeof(clsRenalMedicine_DataInfo));
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
            }
        }
        #endregion

        #region -m_mthSortTransData(clsTransDataInfo p_objTansDataInfoArr)-
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // ArrayList.Sort without a comparer orders the elements by their own IComparable
            // implementation; the sorted copy then replaces the caller's array reference.
            ArrayList p_aryTemp = new ArrayList(p_objTansDataInfoArr);
            p_aryTemp.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])p_aryTemp.ToArray(typeof(clsTransDataInfo));
        }
        #endregion
        #endregion

        #region -2.0打印过程-

        #region -m_mthBeginPrintSub()-

        /// <summary>
        /// 用于描述打印开始前的确认打印参数及其他控件状态清理,一定要调用
        /// </summary>
        /// <param name="p_objPrintArg">打印时传递的参数</param>
        /// <returns>无</returns> 
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Loads data lazily when a job starts without prior loading. m_objPrintInfo itself
            // must already exist, so m_mthSetPrintInfo or m_mthSetPrintContent has to run first.
            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }
        }
        #endregion

        #region -m_mthPrintPageSub()-

        /// <summary>
        /// 分页打印函数，进行实际的打印内容操作。必须调用此函数进行打印输出
        /// </summary>
        /// <param name="p_objPrintPageArg">打印时传递的参数</param>
        /// <returns>无</returns> 
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            // Only m_mthAddDataToGrid sets HasMorePages back to true, on a page break, so a page
            // that finishes the data ends the job. Any exception is shown with its stack trace
            // instead of propagating, which leaves HasMorePages false and stops the job.
            try
            {
                //告诉打印机，处理结束
                p_objPrintPageArg.HasMorePages = false;

                //打印表头信息
                m_mthPrintTitleInfo(p_objPrintPageArg);

                //打印矩形框信息
                m_mthPrintRectangleInfo(p_objPrintPageArg);

                //打印固定标题信息
                m_mthPrintHeaderInfo(p_objPrintPageArg);

                //在表格里面添加数据
                this.m_mthAddDataToGrid(p_objPrintPageArg);
            }
            catch (Exception exp)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(exp.Message + "\r\n" + exp.StackTrace);
            }

        }
        #endregion

        #region -m_mthEndPrintSub()-

        /// <summary>
        /// 用于描述打印结束时的清理计数工作,当使用分页打印函数时应调用此函数结束一次打印工作
        /// </summary>
        /// <param name="p_objPrintArg">打印时传递的参数</param>
        /// <returns>无</returns> 
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            //回复当前的各页指针，确保下一次打印的正常进行
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
            m_intRowNumberForPrintData = 0;
            // Clearing the row and record pointers makes the next job start from the first record
            // instead of resuming mid-record.
            m_intCurrentContentRow = 0;
            m_intMainCurrentContentRow = 0;
            m_intCurrentPagePrintRow = 0;
            m_intPosY = 370;
        }

        #endregion


        #region -m_mthPrintTitleInfo-

        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Collects the header values into a page-info object. The print date is left empty
            // when there is no inpatient ID.
            clsEveryRecordPageInfo p_objPageInfo = new clsEveryRecordPageInfo();
            p_objPageInfo.strAge = m_objPrintInfo.m_strAge;
            p_objPageInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            p_objPageInfo.strBedNo = m_objPrintInfo.m_strBedName;
            p_objPageInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            p_objPageInfo.strSex = m_objPrintInfo.m_strSex;
            p_objPageInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            // The printed inpatient number comes from the HIS ID, not from m_strInPatentID, which
            // only decides whether data is printed at all.
            p_objPageInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            p_objPageInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            p_objPageInfo.strPrintDate = m_objPrintInfo.m_strInPatentID != "" ? System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";

            // Positions come from clsPrintPageSettingForRecord, keyed by enmItemDefination. The
            // title sits at (480, 65), and the 3-unit rule under it runs from x 80 to 1080 at y
            // 110.
            e.Graphics.DrawString(@"护 理 记 录 单（肾内科）", new Font("黑体", 18), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            e.Graphics.DrawLine(new Pen(Color.Black, 3), 80, 110, 1080, 110);
            // Each label is printed with underscores and its value is drawn over it at a separate
            // point. For example, the bed label is at (80, 130) and the bed value at (130, 130).
            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(p_objPageInfo.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));

            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(p_objPageInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));
            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(p_objPageInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));

            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(p_objPageInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));
            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(p_objPageInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
        }

        #endregion

        /// <summary>
        /// Centers text in the cell from (x, y) to (x1, y1) and picks font and offset by length.
        /// Above iLimitLenth + 1 characters it uses fotSmall at y + 1 so wrapped lines fit; at
        /// exactly iLimitLenth + 1 it uses fotSmall at y + yOff; otherwise fotNormal at y + yOff.
        /// With limit 6 and yOff 15, "36.5" goes at y + 15 and a 9-character value at y + 1.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF p_rfmNormal = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF p_rfmResult = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat p_stfAll = new StringFormat();
            p_stfAll.Alignment = StringAlignment.Center;
            // LineLimit keeps only whole lines that fit in the rectangle's height, so long values
            // are cut at a line boundary rather than mid-line.
            p_stfAll.FormatFlags = StringFormatFlags.LineLimit;

            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, p_rfmNormal, p_stfAll);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, p_rfmResult, p_stfAll);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, p_rfmResult, p_stfAll);
            }
        }
        /// <summary>
        /// Single-font variant: always draws the text centered at y + yOff.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF p_rfmNormal = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat p_stfAll = new StringFormat();
            p_stfAll.Alignment = StringAlignment.Center;
            p_stfAll.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, p_rfmNormal, p_stfAll);
        }
        /// <summary>
        /// 测试XML转化用
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            // Builds the rich-text DST XML for a value with the modifying user's ID and name, in
            // black on white. m_objGetRecordsValueArr attaches it to a cell whose value the next
            // save of the same record changes.
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// 用于在指定行指定列打印文本内容， 自动换行
        /// </summary>
        /// <param name="fotNormal">要使用的字体</param>
        /// <param name="fotSmall">要缩小的字体</param>
        /// <param name="iLimitLenth">滚动长度</param>
        /// <param name="x">左上角X坐标</param>
        /// <param name="y">左上角Y坐标</param>
        /// <param name="x1">右下角X坐标</param>
        /// <param name="y1">右下角Y坐标</param>
        /// <param name="xOff">文字在该窗口中的坐标偏移</param>
        /// <param name="yOff">文字在该窗口中的坐标偏移</param>
        /// <param name="strContent">文本内容</param>
        /// <param name="g">绘图对象</param>
        /// <returns>无</returns>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            // Applies the same length rules as the PrintPageEventArgs overload, but every branch
            // draws with m_fotSmallFont and a black brush. The header calls pass iLimitLenth 0, so
            // a one-character caption such as "左" is drawn at y + yOff, while longer captions are
            // drawn at y + 1.
            RectangleF p_rfmNormal = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF p_rfmResult = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat p_stfAll = new StringFormat();
            p_stfAll.Alignment = StringAlignment.Center;
            p_stfAll.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, p_rfmNormal, p_stfAll);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, p_rfmResult, p_stfAll);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, p_rfmResult, p_stfAll);
            }
        }
        #region -m_mthPrintHeaderInfo(PrintPageEventArgs e)-

        /// <summary>
        /// 用于描述打印联系单表头控件
        /// </summary>
        /// <param name="e">打印时传递的参数</param>
        /// <returns>无</returns> 
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            // Captions are placed by hand to match the grid in m_mthPrintRectangleInfo. Each call
            // passes the cell's left and right x with y1 equal to y, and "\n" stacks a caption's
            // characters for the narrow columns.
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, (float)50, (float)170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, (float)80, (float)240);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 120, 190, 140, 190, 0, 0, "意\n识", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 140, 157, 220, 157, 0, 0, "瞳孔", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 140, 180, 180, 180, 0, 0, "直径\n mm", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 180, 180, 220, 180, 0, 0, "对光\n反射", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 140, 235, 160, 235, 0, 0, "左", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 160, 235, 180, 235, 0, 0, "右", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 180, 235, 200, 235, 0, 0, "左", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 200, 235, 220, 235, 0, 0, "右", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 220, 157, 260, 157, 0, 0, "T\n\n\n℃", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 260, 147, 300, 147, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 300, 157, 340, 157, 0, 0, "R\n\n次\n/\n分", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 340, 157, 390, 157, 0, 0, "BP\n\nmm\nHg", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 390, 157, 430, 157, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);
            // "入" and "出" head the intake and output groups. Their content and amount sub-captions
            // start at y 205, below the split line at y 180, with dividers at x 470 and 540.
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 430, 157, 500, 157, 0, 0, "入", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 430, 205, 470, 205, 0, 0, "内\n容", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 470, 205, 500, 205, 0, 0, "量\nml", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 500, 157, 570, 157, 0, 0, "出", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 500, 205, 540, 205, 0, 0, "内\n容", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 540, 205, 570, 205, 0, 0, "量\nml", e.Graphics);

            this.m_mthDrawMultiString(
            new System.Drawing.Font("宋体", 6), new System.Drawing.Font("宋体", 6), 0, 570, 165, 600, 165, 0, 0, "尿路刺激征", e.Graphics);
            this.m_mthDrawMultiString(
           m_fotSmallFont, m_fotSmallFont, 0, 600, 170, 630, 170, 0, 0, "皮肤情况", e.Graphics);
            this.m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0, 630, 185, 660, 185, 0, 0, "水肿", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 660, 185, 690, 185, 0, 0, "乏力", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 690, 180, 720, 180, 0, 0, "体重kg", e.Graphics);

            this.m_mthDrawMultiString(new System.Drawing.Font("宋体", 8), new System.Drawing.Font("宋体", 8), 0, 720, 155, 750, 155, 0, 0, "吸氧L/min", e.Graphics);

            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 750, 185, 780, 185, 0, 0, "胸闷", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 780, 185, 810, 185, 0, 0, "气促", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 810, 170, 840, 170, 0, 0, "咳嗽咳痰", e.Graphics);



            // The gap from x 840 to 880 has no caption here; m_blnPrintOneRowValueCS writes the
            // custom column name into it on every row.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 880, 190, 1060, 190, 0, 0, "特殊情况记录", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 190, 1130, 190, 0, 0, "护士\n签名", e.Graphics);
        }
        #endregion

        #region -m_mthPrintRectangleInfo(PrintPageEventArgs e)-

        /// <summary>
        /// 用于描述矩形框带取打印数据信息
        /// </summary>
        /// <param name="e">打印时传递的参数</param>
        /// <returns>无</returns> 
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            int intStep = 30;

            //行数
            for (int i = 0; i <= 20; i++)
            {

                if (i != 1 && i != 2)
                {
                    e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY + intStep * i, (int)enmRecordRectangleInfo.RightX, (int)enmRecordRectangleInfo.TopY + intStep * i);
                }
                else if (i == 1)
                {
                    // This diagonal from (120, 150) to (40, 270) splits the date/time header cell;
                    // the "日期" and "时间" captions sit on either side of it.
                    e.Graphics.DrawLine(m_GridPen, 120, 150, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY + intStep * (3 + i));
                    // A partial line at y 180 separates the pupil and vital-sign group captions
                    // from their sub-captions; the segment from 430 to 570 does the same for
                    // intake and output.
                    e.Graphics.DrawLine(m_GridPen, 140, (int)enmRecordRectangleInfo.TopY + intStep * i, 390, (int)enmRecordRectangleInfo.TopY + intStep * i);
                    e.Graphics.DrawLine(m_GridPen, 430, (int)enmRecordRectangleInfo.TopY + intStep * i, 570, (int)enmRecordRectangleInfo.TopY + intStep * i);
                    e.Graphics.DrawLine(m_GridPen, 720, (int)enmRecordRectangleInfo.TopY + intStep * i + 12, 750, (int)enmRecordRectangleInfo.TopY + intStep * i + 12);
                }
                else if (i == 2)
                {
                    // Splits the pupil columns into their diameter and light-reaction captions
                    // above the left/right labels.
                    e.Graphics.DrawLine(m_GridPen, 140, (int)enmRecordRectangleInfo.TopY + intStep * i + 10, 220, (int)enmRecordRectangleInfo.TopY + intStep * i + 10);
                    // The extra increment skips i = 3, so no horizontal line is drawn at y 240;
                    // after the loop's own increment, the next line is i = 4 at y 270.
                    i++;
                }
            }


            //列数
            int intTotalRow = 600;
            // Vertical dividers run 600 units down from 150 to 750. Subcolumn dividers start
            // lower, at 180 or 220, so they stop under their group captions.
            e.Graphics.DrawLine(m_GridPen, 40, 150, 40, 150 + intTotalRow);

            e.Graphics.DrawLine(m_GridPen, 120, 150, 120, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 140, 150, 140, 150 + intTotalRow);

            e.Graphics.DrawLine(m_GridPen, 160, 220, 160, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 180, 180, 180, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 200, 220, 200, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 220, 150, 220, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 260, 150, 260, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 300, 150, 300, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 340, 150, 340, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 390, 150, 390, 150 + intTotalRow);

            e.Graphics.DrawLine(m_GridPen, 430, 150, 430, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 470, 180, 470, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 500, 150, 500, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 540, 180, 540, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 570, 150, 570, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 600, 150, 600, 150 + intTotalRow);


            e.Graphics.DrawLine(m_GridPen, 630, 150, 630, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 660, 150, 660, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 690, 150, 690, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 720, 150, 720, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 750, 150, 750, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 780, 150, 780, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 810, 150, 810, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 840, 150, 840, 150 + intTotalRow);

            e.Graphics.DrawLine(m_GridPen, 880, 150, 880, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 1060, 150, 1060, 150 + intTotalRow);
            e.Graphics.DrawLine(m_GridPen, 1130, 150, 1130, 150 + intTotalRow);

            // One diagonal per data row: j from 4 to 19 gives the 16 rows a page holds. Each runs
            // from (390, 150 + 30 × j) to (340, 150 + 30 × (j + 1)) across the BP cell, which
            // m_blnPrintOneRowValueCS fills as two halves.
            for (int j = 4; j < 20; j++)
            {
                e.Graphics.DrawLine(m_GridPen, 390, 150 + 30 * j, 340, 150 + 30 * (j + 1));
            }
        }

        #endregion

        #region -m_mthPrintRecordsInfo(PrintPageEventArgs e)-

        /// <summary>
        /// 表格添加数据
        /// </summary>
        /// <param name="e">打印时传递的参数</param>
        /// <returns>无</returns> 
        int intNowRow = 1;                       //用于记录当前打印的行数
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            intNowRow = 1;
            // Footer y = 150 + 30 × 21 − 20 = 760, so the page number is drawn at (940, 770) on
            // every page, even when there is no data.
            int FootY = 150 + 30 * 21 - 20;
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 60 * 15 + 40, FootY + 10);

            // Without an inpatient ID the page keeps only its frame and page number.
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }

            m_intCurrentRecord = 0;

            // Resumes at the record where the previous page stopped. The bound is the transfer
            // array, so m_objTransDataArr must already be loaded.
            for (int i = m_intMainCurrentContentRow; i < m_objPrintInfo.m_objTransDataArr.Length; i++)
            {
                clsRenalMedicine_DataInfo p_objTempDataArr = new clsRenalMedicine_DataInfo();
                p_objTempDataArr = (clsRenalMedicine_DataInfo)m_objPrintInfo.m_objTransDataArr[i];

                // m_objGetRecordsValueArr moves m_dtmPreRecordDate forward. The old value is kept
                // so that, on a page break, the same record can be rebuilt on the next page with
                // identical date and time slots.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                // The record is re-expanded on every page it appears on; only
                // m_intCurrentContentRow decides where drawing resumes.
                this.objDataArr = m_objGetRecordsValueArr(p_objTempDataArr);
                if (objDataArr != null)
                {
                    m_intCurrentRecord = m_intCurrentContentRow;
                    // Example: a record with 20 rows draws rows 0 to 15 on page 1. At row 16 the
                    // page check sees 16 > 15, advances to page 2 and returns PageChange. Page 2
                    // rebuilds the record and draws rows 16 to 19.
                    while (m_intCurrentRecord < objDataArr.Length)
                    {
                        enmReturnValue p_blnResult = m_blnPrintOneValueCS(e, m_intPosY);

                        if (p_blnResult == enmReturnValue.Error)
                        {
                            e.HasMorePages = false;
                        }

                        // On a page break the record and row pointers stay at the unprinted row,
                        // the date is restored, and HasMorePages asks the printer for another
                        // page, whose call resumes here.
                        if (p_blnResult == enmReturnValue.PageChange)
                        {
                            m_intRowNumberForPrintData = m_intCurrentRecord;
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            m_intPosY = 280;
                            e.HasMorePages = true;
                            return;
                        }

                        // RecordEnd comes back after each drawn row, so HasMorePages stays false
                        // unless a later break sets it.
                        if (p_blnResult == enmReturnValue.RecordEnd)
                        {
                            e.HasMorePages = false;
                            blnBeginPrintNewRecord = true;
                        }

                        m_intCurrentRecord++;
                    }

                    // The record is finished, so the next record starts at its first row.
                    m_intCurrentContentRow = 0;
                }
                m_intMainCurrentContentRow++;
            }
        }
        #endregion

        #region -m_blnPrintOneValueCS(int p_intCurrentValue,PrintPageEventArgs e)-

        /// <summary>
        /// 用于打印一个值（以及相应的标注）
        /// </summary>
        /// <param name="e">打印时传递的参数</param>
        /// <param name="p_intBottomY">底边Y</param>
        /// <returns>打印结果状态</returns> 
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {

            // Clears the value and temp row indices after every drawn row, but keeps them across a
            // page break.
            enmReturnValue p_enmReturnValue = m_blnPrintOneRowValueCS(e);

            if (p_enmReturnValue != enmReturnValue.PageChange)
            {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }

            return p_enmReturnValue;
        }
        #endregion

        #region -m_strConvertObjectValue(object obj)-
        /// <summary>
        /// Reduces a cell to display text. Null gives "", a clsDSTRichTextBoxValue gives its text
        /// (or "" when that is null) and may set m_bSummaryRow, and anything else uses ToString.
        /// The type is matched by exact name, so a derived type takes the ToString path.
        /// </summary>
        private string m_strConvertObjectValue(object obj)
        {
            clsDSTRichTextBoxValue p_objDST;
            String strTemp = "";
            if (obj == null)
            {
                strTemp = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                p_objDST = (clsDSTRichTextBoxValue)obj;
                if (p_objDST.m_blnUnderDST)
                {
                    m_bSummaryRow = true;
                }
                strTemp = (p_objDST.m_strText != null ? p_objDST.m_strText : "");
            }
            else
                strTemp = obj.ToString();
            return strTemp;
        }
        #endregion

        #region -m_blnCheckPageChange(PrintPageEventArgs e)-
        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            // The check runs before a row is drawn, so a page holds rows 0 to 15 and the 17th call
            // on a page breaks. It also advances intNowPage, which the next page's footer shows.
            if (m_intCurrentPagePrintRow > 15)
            {
                //换页过程
                m_intCurrentPagePrintRow = 0;

                //记录目前的总页数
                intNowPage++;

                return true;
            }
            return false;
        }
        #endregion


        #region -m_blnPrintOneRowValueCS(int p_intRow,PrintPageEventArgs e)-

        /// <summary>
        /// 用于打印一个Items中一个value的相关值格式。此函数较复杂。
        /// 开始打印表格信息，组织JAGGED数组并打印
        /// </summary>
        /// <param name="e">打印时传递的参数</param>
        /// <returns>是否换页enmReturnValue</returns> 
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            string strTemp;

            CharacterRange[] ChrRanges = new CharacterRange[1];
            ChrRanges[0] = new CharacterRange(0, 0);
            RectangleF p_rtgBoundLayout = new RectangleF(0, 0, 10000, 100);
            StringFormat strFormat = new StringFormat(StringFormatFlags.LineLimit);

            //检查换页
            if (m_blnCheckPageChange(e))
            {
                return enmReturnValue.PageChange;
            }

            //自定义列名
            strTemp = strCustomName;
            // Line breaks are removed so the custom caption fits in its 40-unit header cell. It is
            // redrawn with every row.
            strTemp = strTemp.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 840, 190, 880, 190, 0, 0, strTemp, e.Graphics);


            // Row geometry: with n rows already on the page, the text box spans yMax = 150 + (n +
            // 3) × 30 + 23 to y1 = yMax + 30. Row 0 gives 263 to 293 and row 15 gives 713 to 743,
            // inside the grid bottom at 750.
            int x = 40, x1 = 0, yMax = 150 + (this.m_intCurrentPagePrintRow + 3) * 30 + 23, y1 = 150 + (this.m_intCurrentPagePrintRow + 4) * 30 + 23;

            int k;

            //日期
            x = 40; k = 4;
            // Slot 4 holds a date only when it differs from the previous row's date; strTempDate
            // remembers the last date printed.
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                e.Graphics.DrawString(strTemp, m_fotTinyFont, Brushes.Black, x + 6, yMax + 10);
                strTempDate = strTemp;
            }
            // When the first row of a page has no date of its own, the remembered date is repeated
            // so every page starts dated.
            if (strTempDate.Trim().Length != 0)
            {
                if (m_intCurrentPagePrintRow == 0 && strTemp.Trim().Length == 0)
                {
                    e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, x + 6, yMax + 10);
                }
            }
            //时间
            k = 5;
            // Slot 5 is empty when the record time repeats the previous one.
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                e.Graphics.DrawString(strTemp, m_fotTinyFont, Brushes.Black, x + 20, yMax + 25);
            }
            // Slots 6 to 13 go into consecutive columns from x 120 to 340, each with limit 6 and
            // the text placed 15 units down.
            x = 120; x1 = 140;
            #region --各项观察数据--
            k = 6;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 140; x1 = 160;

            k = 7;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 160; x1 = 180;

            k = 8;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 180; x1 = 200;

            k = 9;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 200; x1 = 220;

            k = 10;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 220; x1 = 260;

            k = 11;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 260; x1 = 300;

            k = 12;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 300; x1 = 340;

            k = 13;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 340; x1 = 390;
            k = 14;
            // Slot 14 is split on '/'. The first part goes to the upper-left half of the cell and
            // the second to the lower-right, either side of the grid's diagonal. For example,
            // "120/80" prints "120" in the box from x 325 at yMax + 9 and "80" from x 347 at yMax
            // + 23.
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);

            if (strTemp != "")
            {
                string[] strReferenceValue = strTemp.Split(new char[] { '/' });
                if (strReferenceValue.Length > 1)
                {
                    // With limit 4, a half longer than 5 characters switches to the smaller-offset
                    // branch at y + 1.
                    this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, x - 15, yMax + 4, x1, y1 + 4, 10 - 5, 15 - 10, strReferenceValue[0], e);
                    this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, x + 7, yMax + 4, x1, y1 + 4, 10 + 5, 15 + 4, strReferenceValue[1], e);
                }
                else
                    this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x - 5, yMax + 4, x1, y1 + 4, 10 - 5, 15 - 10, strReferenceValue[0], e);
            }
            x = 390; x1 = 430;

            k = 15;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 430; x1 = 470;

            // Slot 15 sits between x 390 and 430. Slots 16 to 19 hold intake content, intake
            // amount, output content and output amount between x 430 and 570.
            k = 16;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 470; x1 = 500;

            k = 17;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 500; x1 = 540;

            k = 18;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 540; x1 = 570;

            k = 19;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 570; x1 = 600;

            // Slots 20 to 28 fill the 30-unit columns from x 570 to 840, in the order
            // m_objGetRecordsValueArr stores m_strIRRITATION_RIGHT through m_strCOUGHSPUTUM_RIGHT.
            k = 20;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }

            x = 600; x1 = 630;

            k = 21;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 630; x1 = 660;

            k = 22;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 660; x1 = 690;

            k = 23;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 690; x1 = 720;

            #endregion


            k = 24;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);

            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 720; x1 = 750;

            k = 25;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }

            x = 750; x1 = 780;
            k = 26;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);

            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 780; x1 = 810;

            k = 27;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);

            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }
            x = 810; x1 = 840;

            k = 28;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);

            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }

            x = 840; x1 = 880;
            // m_bSummaryRow is cleared before slot 29 is read, so after this row it reflects only
            // slots 29 to 31.
            m_bSummaryRow = false;
            k = 29;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);

            if (strTemp.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yMax, x1, y1, 10, 15, strTemp, e);
            }

            #region -特殊情况记录-
            // The special-note slot holds one pre-split line from m_objGetRecordsValueArr. It is
            // printed as rich text with its DST XML in the 180-unit column from x 880 to 1060.
            x = 880; x1 = 1060;
            k = 30;
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            // m_strGetXml falls back to "<root />" when the slot is empty or is not a rich-text
            // value.
            string strXML = this.m_strGetXml(objDataArr[m_intCurrentContentRow][k]);
            // A fresh rich-text context is created for each row's note line.
            clsPrintRichTextContext p_objPri = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            p_objPri.m_mthSetContextWithAllCorrect(strTemp, strXML);
            if (strTemp.Trim().Length != 0)
            {
                p_objPri.m_mthPrintLine(180, x, yMax + 15, e.Graphics);
            }
            #endregion

            k = 31;
            x = 1060; x1 = 1170;
            // Signatures longer than five characters are split over two lines; for example, seven
            // characters print as five at yMax + 5 and two at yMax + 25. Shorter ones print once
            // at yMax + 15.
            strTemp = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][k]);
            if (strTemp.Trim().Length != 0)
            {
                if (strTemp.Length > 5)
                {
                    e.Graphics.DrawString(strTemp.Substring(0, 5), m_fotTinyFont, m_slbBrush, x, yMax + 5);
                    e.Graphics.DrawString(strTemp.Substring(5), m_fotTinyFont, m_slbBrush, x, yMax + 25);
                }
                else
                {
                    e.Graphics.DrawString(strTemp, m_fotTinyFont, m_slbBrush, x, yMax + 15);
                }
            }

            // Both counters advance only after a row is drawn, which lets m_mthAddDataToGrid
            // resume at the right row after a break.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;

            return enmReturnValue.RecordEnd;
        }
        #endregion

        #region -m_objGetRecordsValueArr(p_objTransDataInfo)-
        /// <summary>
        /// Expands one transfer record into display rows. A first pass splits each content row's
        /// special note into lines; a second pass builds one or more 33-slot rows per content row
        /// from its observations, intake and output items, signers and note lines. Besides
        /// returning the rows, it moves m_dtmPreRecordDate, strCustomName and objCurrent, which the
        /// printing methods rely on.
        /// </summary>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            try
            {
                object[] objModelArr;

                ArrayList p_aryTemp = new ArrayList();
                ArrayList arrList = new ArrayList();

                int i = 0;
                int j = 0;

                bool updateDetail = false;
                bool blnDetailAdded = false;

                clsRenalMedicine_DataInfo p_objRecDataInfo = new clsRenalMedicine_DataInfo();
                p_objRecDataInfo = (clsRenalMedicine_DataInfo)p_objTransDataInfo;

                // A record with neither content nor detail rows yields null, and
                // m_mthAddDataToGrid then skips it.
                if (p_objRecDataInfo.m_objRecordArr == null && p_objRecDataInfo.m_objDetailArr == null)
                {
                    return null;
                }

                //process content
                if (p_objRecDataInfo.m_objRecordArr != null)
                {
                    string m_strTemp = "";
                    string m_strXML = "";
                    // Index k of arrList matches content row k, which the second pass relies on
                    // when it sets i = p_intRow.
                    for (int p_intRow = 0; p_intRow < p_objRecDataInfo.m_objRecordArr.Length; p_intRow++)
                    {
                        clsRenalMedicineVO p_objRecordContent = p_objRecDataInfo.m_objRecordArr[p_intRow];

                        object[] p_objItems = new object[3];

                        m_strTemp = p_objRecordContent.m_strSPECIAL_VCHR;
                        m_strXML = p_objRecordContent.m_strSPECIAL_XML;

                        // Later rows overwrite earlier ones, so the last non-empty custom name
                        // becomes the caption.
                        if (p_objRecordContent.m_strCUSTOM_NAME != "")
                        {
                            strCustomName = p_objRecordContent.m_strCUSTOM_NAME;
                        }

                        // Splits the note text and its XML together, so each line keeps its own
                        // formatting; 22 is the per-line size handed to m_mthSplitXmlByBytes.
                        ctlRichTextBox.m_mthSplitXmlByBytes(m_strTemp
                                                            , m_strXML
                                                            , 22
                                                            , out strCurrentCaseTextArr
                                                            , out strCurrentCaseXmlArr);

                        // Each arrList entry is {text lines, XML lines, line count}; the second
                        // pass reads slots 0 and 1.
                        p_objItems[0] = strCurrentCaseTextArr;
                        p_objItems[1] = strCurrentCaseXmlArr;
                        p_objItems[2] = strCurrentCaseTextArr.Length;

                        arrList.Add(p_objItems);
                    }
                }

            int p_intCharWidthHeightTemp = 0;
            try
            {
                // This is the same system setting (3001, per hjalriria) that the constructor reads.
                // Here it is taken as a whole number of hours. Two saves of one record by the same
                // nurse that are closer together than this collapse into one printed row.
                p_intCharWidthHeightTemp = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
            }
            catch
            {
                // A missing or non-numeric setting falls back to 6.
                p_intCharWidthHeightTemp = 6;
            }

                // With no content rows the second pass does nothing, and the method returns an
                // empty array rather than null.
                var p_intRecordArrCount = 0;

                if (p_objRecDataInfo.m_objRecordArr != null)
                {
                    p_intRecordArrCount = p_objRecDataInfo.m_objRecordArr.Length;
                }

                for (int p_intRow = 0; p_intRow < p_intRecordArrCount; p_intRow++)
                {
                    #region -组织针对打印内容行的java数组-
                    blnDetailAdded = false;
                    // The 33 slots are: 0 to 3 record keys, 4 date, 5 time, 6 to 29 cell values,
                    // 30 special-note line, 31 signer and 32 creating user.
                    objModelArr = new object[33];


                    objCurrent = p_objRecDataInfo.m_objRecordArr[p_intRow];
                    // For the last row, the next record is a fresh clsRenalMedicineVO rather than
                    // null, so the null tests below pass and the comparisons use its initial
                    // values.
                    clsRenalMedicineVO objForword = new clsRenalMedicineVO();
                    if (p_intRow < p_intRecordArrCount - 1)
                    {
                        objForword = p_objRecDataInfo.m_objRecordArr[p_intRow + 1];
                    }
                    // The previous record is null for the first row, which turns off red marking
                    // there.
                    clsRenalMedicineVO objBackword = null;
                    if (p_intRow > 0)
                    {
                        objBackword = p_objRecDataInfo.m_objRecordArr[p_intRow - 1];
                    }

                    //是否更新小计行
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        // When the next row is a later save of the same record within the
                        // configured hours, the current row is dropped and only the later one
                        // prints. A later save means same create date and open date, edited by
                        // this row's creator. With a setting of 6, saves at 08:00 and 11:30 differ
                        // by 3.5 h, truncated to 3 < 6, so the 08:00 row is skipped; 7 h apart,
                        // both print.
                        TimeSpan pts = objForword.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)pts.TotalHours < p_intCharWidthHeightTemp
                            /*保存时间间隔 实际间隔小于设定间隔不显示新的时间*/)
                        {
                            // updateDetail is never cleared in this method, so once a row has been
                            // collapsed, no later row of this record is marked red.
                            updateDetail = true;
                            continue;
                        }
                    }
                    //获得当前打印内容行的值

                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        // Key slots are filled only for rows with a creation date. Slots 0 to 3
                        // are not drawn, but they carry the record's identity.
                        objModelArr[0] = objCurrent.m_dtmRecordDate;//日期
                        objModelArr[1] = clsRenalParamter.RenalMedicine; //该参数是窗体
                        objModelArr[2] = objCurrent.m_dtmOpenDate;//RECORD_ID
                        objModelArr[3] = objCurrent.m_dtmModifyDate;//时间
                        objModelArr[32] = objCurrent.m_strCreateUserID;

                        // Date text is written only when the calendar day changes from
                        // m_dtmPreRecordDate, and time only when the full timestamp differs; two
                        // rows on the same day print the date once.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            objModelArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objModelArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }



                    }
                    #region -各观察项-
                    bool blnChanged = false;

                    // Every observation below follows one pattern. The text is the current value.
                    // Its XML becomes a DST mark with the modifier's ID and name when the next
                    // save of the same record has a different value. Its text colour is set to red
                    // when the previous save of the same record had that field empty and no row
                    // has been collapsed.
                    string strTextTemp = objCurrent.m_strCONSCIOUS_RIGHT;
                    string strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objBackword != null &&
                        objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objBackword.m_strCONSCIOUS_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }

                    clsDSTRichTextBoxValue p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }

                    objModelArr[6] = p_objDST2;

                    strTextTemp = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strPUPILDIAMETER1_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }
                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[7] = p_objDST2;

                    strTextTemp = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strPUPILDIAMETER2_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }
                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[8] = p_objDST2;


                    strTextTemp = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strPUPILLIGHT1_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }

                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[9] = p_objDST2;


                    strTextTemp = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strPUPILLIGHT2_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }

                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[10] = p_objDST2;

                    strTextTemp = objCurrent.m_strTEMPERATURE_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strTEMPERATURE_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }

                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[11] = p_objDST2;

                    strTextTemp = objCurrent.m_strPULSE_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strPULSE_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }
                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[12] = p_objDST2;

                    strTextTemp = objCurrent.m_strBREATHING_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strBREATHING_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }

                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[13] = p_objDST2;

                    strTextTemp = objCurrent.m_strBLOODPRESS_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strBLOODPRESS_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }

                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[14] = p_objDST2;

                    strTextTemp = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strBLOODOXYGEN_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }

                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[15] = p_objDST2;

                    strTextTemp = objCurrent.m_strIRRITATION_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strIRRITATION_RIGHT != objCurrent.m_strIRRITATION_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strIRRITATION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strIRRITATION_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }
                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    // Slot 20 follows the four intake and output slots 16 to 19, which are filled
                    // later, once per sub-row.
                    objModelArr[20] = p_objDST2;


                    strTextTemp = objCurrent.m_strSKIN_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strSKIN_RIGHT != objCurrent.m_strSKIN_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strSKIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strSKIN_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }
                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[21] = p_objDST2;
                    #endregion

                    strTextTemp = objCurrent.m_strEDEMA_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strEDEMA_RIGHT != objCurrent.m_strEDEMA_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strEDEMA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strEDEMA_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }
                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[22] = p_objDST2;

                    strTextTemp = objCurrent.m_strWEAK_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strWEAK_RIGHT != objCurrent.m_strWEAK_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strWEAK_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strWEAK_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }

                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[23] = p_objDST2;


                    strTextTemp = objCurrent.m_strWEIGHT_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strWEIGHT_RIGHT != objCurrent.m_strWEIGHT_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strWEIGHT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strWEIGHT_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }
                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[24] = p_objDST2;

                    strTextTemp = objCurrent.m_strOXYGEN_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strOXYGEN_RIGHT != objCurrent.m_strOXYGEN_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strOXYGEN_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }
                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[25] = p_objDST2;

                    strTextTemp = objCurrent.m_strFROWSTY_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strFROWSTY_RIGHT != objCurrent.m_strFROWSTY_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strFROWSTY_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strFROWSTY_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }
                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[26] = p_objDST2;

                    strTextTemp = objCurrent.m_strSHORTNESS_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strSHORTNESS_RIGHT != objCurrent.m_strSHORTNESS_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strSHORTNESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strSHORTNESS_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }
                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[27] = p_objDST2;

                    strTextTemp = objCurrent.m_strCOUGHSPUTUM_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strCOUGHSPUTUM_RIGHT != objCurrent.m_strCOUGHSPUTUM_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strCOUGHSPUTUM_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strCOUGHSPUTUM_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }
                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    objModelArr[28] = p_objDST2;

                    strTextTemp = objCurrent.m_strCUSTOM_RIGHT;
                    strXmlTemp = "<root />";
                    if (objForword != null &&
                        objForword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objForword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objForword.m_strCUSTOM_RIGHT != objCurrent.m_strCUSTOM_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strCUSTOM_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (objBackword != null &&
                    objBackword.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                    && objBackword.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                    && string.IsNullOrEmpty(objBackword.m_strCUSTOM_RIGHT) && updateDetail == false)
                    {
                        blnChanged = true;
                    }

                    p_objDST2 = new clsDSTRichTextBoxValue();
                    p_objDST2.m_strText = strTextTemp;
                    p_objDST2.m_strDSTXml = strXmlTemp;
                    if (blnChanged == true)
                    {
                        p_objDST2.m_clrTextColor = Color.Red;
                        blnChanged = false;
                    }
                    // Slot 29 is the custom column, captioned by strCustomName.
                    objModelArr[29] = p_objDST2;

                    // This runs at most once per record because of the break at the end. Each
                    // record that reaches it takes its own entry of arrList (the split special
                    // note).
                    i = p_intRow;
                    while (i < arrList.Count)
                    {
                        // Intake and output are parsed from NAME/AMOUNT XML pairs into item lists;
                        // a null or empty string gives null, which counts as zero rows.
                        InOrOutItem[] p_objInItems = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        InOrOutItem[] p_objOutItems = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);

                        // The record spans as many rows as its longest list among intake items,
                        // output items, signers and note lines. For example, 2 intake, 3 output, 1
                        // signer and 4 note lines give 4 rows. If all four are zero, no row is
                        // added.
                        int p_intMaxRow = Math.Max(Math.Max(Math.Max(p_objInItems == null ? 0 : p_objInItems.Length, p_objOutItems == null ? 0 : p_objOutItems.Length),
                                                            objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length),
                                                   ((string[])((object[])arrList[i])[0]).Length);

                        //处理内容
                        for (int l = 0; l < p_intMaxRow; l++)
                        {
                            #region 出入量

                            // Row l takes the l-th intake and output item when present. The first
                            // row also carries the date, time and observation slots set above;
                            // later rows start from a fresh array.
                            if (p_objInItems != null && p_objInItems.Length > 0 && l < p_objInItems.Length)
                            {
                                strTextTemp = p_objInItems[l].Name;
                                strXmlTemp = "<root />";
                                p_objDST2 = new clsDSTRichTextBoxValue();
                                p_objDST2.m_strText = strTextTemp;
                                p_objDST2.m_strDSTXml = strXmlTemp;
                                objModelArr[16] = p_objDST2;

                                strTextTemp = p_objInItems[l].Amount;
                                strXmlTemp = "<root />";
                                p_objDST2 = new clsDSTRichTextBoxValue();
                                p_objDST2.m_strText = strTextTemp;
                                p_objDST2.m_strDSTXml = strXmlTemp;
                                objModelArr[17] = p_objDST2;
                            }

                            if (p_objOutItems != null && p_objOutItems.Length > 0 && l < p_objOutItems.Length)
                            {
                                strTextTemp = p_objOutItems[l].Name;
                                strXmlTemp = "<root />";
                                p_objDST2 = new clsDSTRichTextBoxValue();
                                p_objDST2.m_strText = strTextTemp;
                                p_objDST2.m_strDSTXml = strXmlTemp;
                                objModelArr[18] = p_objDST2;

                                strTextTemp = p_objOutItems[l].Amount;
                                strXmlTemp = "<root />";
                                p_objDST2 = new clsDSTRichTextBoxValue();
                                p_objDST2.m_strText = strTextTemp;
                                p_objDST2.m_strDSTXml = strXmlTemp;
                                objModelArr[19] = p_objDST2;
                            }
                            #endregion

                            //记录人
                            sign++;
                            // The signer name goes only into the first row of the record.
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                strTextTemp = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR; //签名
                                objModelArr[31] = strTextTemp;
                            }

                            // While note lines remain, the l-th line fills slot 30.
                            if (l < ((string[])((object[])arrList[i])[0]).Length)
                            {
                                strTextTemp = ((string[])((object[])arrList[i])[0])[l];
                                strXmlTemp = ((string[])((object[])arrList[i])[1])[l];
                                p_objDST2 = new clsDSTRichTextBoxValue();
                                p_objDST2.m_strText = strTextTemp;
                                p_objDST2.m_strDSTXml = strXmlTemp;
                                objModelArr[30] = p_objDST2;
                            }
                            p_aryTemp.Add(objModelArr);
                            objModelArr = new object[33];
                        }
                        // Resetting sign and moving m_dtmPreRecordDate here lets the next record
                        // compare its date against this one.
                        sign = 0;
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        i++;
                        blnDetailAdded = true;
                        // Leaving after one pass keeps i at p_intRow + 1 for the checks after the
                        // loop.
                        break;
                    }

                    // Runs when no detail rows were added and i has reached the end of arrList. It
                    // blanks a same-day date and emits one row per signer, the first carrying the
                    // signer name and this record's slots; with no signers, it emits no row.
                    if (blnDetailAdded == false && i == arrList.Count)
                    {
                        //记住上一次记录时间，以便判断是否显示该记录时间
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            objModelArr[4] = null;
                        }

                        for (int n = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length, p = 0; p < n; p++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1 && objCurrent.objSignerArr != null)
                                {
                                    strTextTemp = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR; //签名
                                    objModelArr[31] = strTextTemp;
                                }
                            }
                            p_aryTemp.Add(objModelArr);
                            objModelArr = new object[33];
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                    #endregion
                }
                #region 修改
                int u;//计算 行数
                // Runs only when i ended below arrList.Count; when the last record went through
                // the detail loop, i equals arrList.Count and this block is skipped. It walks the
                // remaining note entries with objCurrent, building a slot-30 row per line with
                // date and time on the first, and advances m_dtmPreRecordDate.
                while (arrList != null && (i < arrList.Count && arrList.Count > 0))
                {
                    if (j < ((string[])((object[])arrList[i])[0]).Length)
                    {
                        object[] arrCase;
                        for (u = j; u < ((string[])((object[])arrList[i])[0]).Length; u++)
                        {
                            arrCase = new object[33];
                            //获得当前打印内容行的值                
                            m_mthSetOtherDetail((object[])(arrList[i]), i, u, objCurrent, out arrCase);

                            if (u == 0)
                            {
                                //记住上一次记录时间，以便判断是否显示该记录时间
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    arrCase[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                arrCase[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        i++;
                        j = 0;

                    }
                }
                #endregion
                // Copies the collected rows into the jagged array that m_mthAddDataToGrid indexes
                // as [row][slot].
                object[][] p_objItemArr = new object[p_aryTemp.Count][];
                for (i = 0; i < p_aryTemp.Count; i++)
                {
                    p_objItemArr[i] = (object[])p_aryTemp[i];
                }

                return p_objItemArr;
            }
            catch (Exception e)
            {
                // Any failure, including malformed intake or output XML, shows the message and
                // returns null, so the record prints no rows.
                MessageBox.Show(e.Message);
                return null;
            }
        }
        #endregion




        #region -m_mthSetOtherDetail()-
        /// <summary>
        /// Builds a row whose only filled slot is 30, holding line intRowOfCurrentDetail of a split
        /// special note with its XML. The index must be below the line count, or the array access
        /// throws.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail
                                        , int intCurrentDetail
                                        , int intRowOfCurrentDetail
                                        , clsRenalMedicineVO objCurrent
                                        , out object[] objOtherDetail)
        {
            objOtherDetail = new object[33];

            string strTest = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strXML = ((string[])objDetail[1])[intRowOfCurrentDetail];

            clsDSTRichTextBoxValue p_objDST2 = new clsDSTRichTextBoxValue();
            p_objDST2.m_strText = strTest;
            p_objDST2.m_strDSTXml = strXML;
            objOtherDetail[30] = p_objDST2;
        }
        #endregion

        /// <summary>
        /// Reads a fragment such as
        /// &lt;NAME&gt;a&lt;/NAME&gt;&lt;AMOUNT&gt;100&lt;/AMOUNT&gt;&lt;NAME&gt;b&lt;/NAME&gt;&lt;AMOUNT&gt;50&lt;/AMOUNT&gt;
        /// into two items, (a, 100) and (b, 50).
        /// </summary>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            InOrOutItem[] p_objResult = null;
            if (String.IsNullOrEmpty(p_strXML))
            {
                return null;
            }
            System.Xml.XmlParserContext pc = new System.Xml.XmlParserContext(null, null, null, System.Xml.XmlSpace.None, Encoding.Unicode);
            // Parsing in Element context accepts several sibling elements without a single root.
            // Whitespace nodes are skipped, and a null XmlResolver stops external resources from
            // being resolved.
            System.Xml.XmlTextReader xtr = new System.Xml.XmlTextReader(p_strXML, System.Xml.XmlNodeType.Element, pc);
            xtr.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
            xtr.XmlResolver = null;
            List<InOrOutItem> p_objArrayList = new List<InOrOutItem>();
            InOrOutItem p_objType = new InOrOutItem();
            while (xtr.Read())
            {
                switch (xtr.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        // A NAME element starts a new item and an AMOUNT element completes and
                        // appends it. Because InOrOutItem is a struct, Add stores a copy, so an
                        // AMOUNT without a new NAME appends another copy carrying the previous
                        // name.
                        if (xtr.Name == "NAME")
                        {
                            p_objType = new InOrOutItem();
                            p_objType.Name = xtr.ReadString();
                        }
                        else if (xtr.Name == "AMOUNT")
                        {
                            p_objType.Amount = xtr.ReadString();
                            p_objArrayList.Add(p_objType);
                        }
                        break;
                }
            }
            // When no pairs are found the result is null rather than an empty array, which the
            // caller's null checks treat as zero rows.
            if (p_objArrayList.Count > 0)
            {
                p_objResult = p_objArrayList.ToArray();
            }
            return p_objResult;
        }
        /// <summary>
        /// A value type, so each list entry is an independent copy of the working item.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }

        #region -m_strGetXml()-
        /// <summary>
        /// Returns the DST XML of a rich-text cell, or "&lt;root /&gt;" for null, for other types,
        /// or when the XML string is missing, so the rich-text printer always receives some XML
        /// text.
        /// </summary>
        private string m_strGetXml(object obj)
        {
            clsDSTRichTextBoxValue p_objDST;
            String strTemp = "";
            if (obj == null)
            {
                strTemp = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                p_objDST = (clsDSTRichTextBoxValue)obj;

                strTemp = (p_objDST.m_strDSTXml != null ? p_objDST.m_strDSTXml : "<root />");
            }
            else
                strTemp = "<root />";
            return strTemp;
        }
        #endregion

        #endregion
        #endregion
        #endregion -Methed-

        #region -Enumerations(枚举)-
        #region -enmItemDefination-
        /// <summary>
        /// 打印项目定义
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>住院号标题打印位置 </summary>
            InPatientID_Title,
            /// <summary>住院号打印位置 </summary>
            InPatientID,
            /// <summary>住院日期标题打印位置 </summary>
            InPatientDate_Title,
            /// <summary>住院日期打印位置 </summary>
            InPatientDate,
            /// <summary>姓名标题打印位置 </summary>
            Name_Title,
            /// <summary>姓名打印位置 </summary>
            Name,
            /// <summary>性别标题打印位置 </summary>
            Sex_Title,
            /// <summary>性别打印位置 </summary>
            Sex,
            /// <summary>床号标题打印位置 </summary>
            BedNo_Title,
            /// <summary>床号打印位置 </summary>
            BedNo,
            /// <summary>科室标题打印位置 </summary>
            Dept_Title,
            /// <summary>科室打印位置 </summary>
            Dept,
            /// <summary>医院名称打印位置 </summary>
            Page_HjalririaName,
            /// <summary>病历名称标题打印位置 </summary>
            Page_Name_Title,
            /// <summary>病历名称打印位置 </summary>
            Page_Title,
            /// <summary>页号打印位置 </summary>
            Page_Num,
            /// <summary>页标题打印位置 </summary>
            Page_Of,
            /// <summary>总页号打印位置 </summary>
            Page_Count,
            /// <summary>打印日期标题打印位置 </summary>
            Print_Date_Title,
            /// <summary>打印日期打印位置 </summary>
            Print_Date,

            RecordDate,//'日期
            RecordTime,//'时间

            RecordContent,//'记录内容

            RecordSign1,//'记录人签名

            RecordSign2,//'（卡达签名）

        }
        #endregion
        #region -enmRecordRectangleInfo-
        /// <summary>
        /// 表格框线参数
        /// </summary>
        private enum enmRecordRectangleInfo
        {
            /// <summary>距上边高度</summary>
            TopY = 150,
            /// <summary>距左边宽度</summary>
            LeftX = 40,
            /// <summary>
            /// TopY, LeftX and RightX bound the horizontal grid lines drawn in
            /// m_mthPrintRectangleInfo; RowStep equals the 30-unit row pitch used there.
            /// </summary>
            RightX = 1130,

            /// <summary>行高</summary>
            RowStep = 30,
            /// <summary>行数</summary>
            RowLinesNum = 20,

            VOffSet = 15,
            /// <summary>列数</summary>
            ColumnsNum = 20,
            /// <summary>列宽标志1</summary>
            ColumnsMark1 = 80,
            /// <summary>列宽标志2</summary>
            ColumnsMark2 = 100,
            /// <summary>列宽标志3</summary>
            ColumnsMark3 = 120,
            /// <summary>列宽标志4</summary>
            ColumnsMark4 = 140,
            /// <summary>列宽标志5</summary>
            ColumnsMark5 = 160,
            /// <summary>列宽标志6</summary>
            ColumnsMark6 = 180,
            /// <summary>列宽标志7</summary>
            ColumnsMark7 = 220,
            /// <summary>列宽标志8</summary>
            ColumnsMark8 = 260,
            /// <summary>列宽标志9</summary>
            ColumnsMark9 = 300,
            /// <summary>列宽标志10</summary>
            ColumnsMark10 = 350,
            /// <summary>列宽标志11</summary>
            ColumnsMark11 = 390,
            /// <summary>列宽标志12</summary>
            ColumnsMark12 = 430,
            /// <summary>列宽标志13</summary>
            ColumnsMark13 = 460,
            /// <summary>列宽标志14</summary>
            ColumnsMark14 = 500,
            /// <summary>列宽标志15</summary>
            ColumnsMark15 = 530,
            /// <summary>列宽标志16</summary>
            ColumnsMark16 = 560,
            /// <summary>列宽标志17</summary>
            ColumnsMark17 = 590,
            /// <summary>列宽标志18</summary>
            ColumnsMark18 = 620,
            /// <summary>列宽标志19</summary>
            ColumnsMark19 = 650,
            /// <summary>列宽标志20</summary>
            ColumnsMark20 = 680,
            /// <summary>列宽标志21</summary>
            ColumnsMark21 = 710,
            /// <summary>列宽标志22</summary>
            ColumnsMark22 = 740,
            /// <summary>列宽标志23</summary>
            ColumnsMark23 = 770,
            /// <summary>列宽标志24</summary>
            ColumnsMark24 = 800,
            /// <summary>列宽标志25</summary>
            ColumnsMark25 = 840,
            /// <summary>列宽标志26</summary>
            ColumnsMark26 = 1020,
        }
        #endregion
        #endregion

        #region -Embbed Class(嵌入类)-

        #region   -clsPistLenth_ObsterNurseRecord_CS-
        /// <summary>
        /// Holds one integer per column. m_mthInitPrintTool creates an instance, and every field
        /// starts at zero.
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
        #endregion

        /// <summary>
        /// Header values for one page, filled from m_objPrintInfo in m_mthPrintTitleInfo; the
        /// admission date is stored as preformatted text.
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


        #region -clsPrintPageSettingForRecord-
        private class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord() { }
            /// <summary>
            /// Maps an enmItemDefination value, passed as an int, to a fixed page point. The label
            /// row sits at y 130, with each value about 50 units right of its label.
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName://医院名称
                       return new PointF(500, 40f);
                    case (int)enmItemDefination.Page_Name_Title://表头名
                       return new PointF(480, 65f);
                    case (int)enmItemDefination.BedNo_Title://床号标题
                      return new PointF(80, 130f);
                    case (int)enmItemDefination.BedNo://床号
                       return new PointF(130, 130f);
                    case (int)enmItemDefination.Name_Title://姓名标题
                       return new PointF(190, 130f);
                    case (int)enmItemDefination.Name://姓名
                        return new PointF(240, 130f);
                    case (int)enmItemDefination.Sex_Title://性别标题
                        return new PointF(340, 130f);
                    case (int)enmItemDefination.Sex://性别
                        return new PointF(390, 130f);
                    case (int)enmItemDefination.Dept_Title://科室标题
                        return new PointF(440, 130f);
                    case (int)enmItemDefination.Dept://科室
                        return new PointF(490, 130f);
                    case (int)enmItemDefination.InPatientID_Title://住院号标题
                        return new PointF(600, 130f);
                    case (int)enmItemDefination.InPatientID://住院号
                        return new PointF(660, 130f);

                    // Items without a case here, such as RecordDate or Print_Date, all fall to the
                    // point (400, 400).
                    default:
                        return new PointF(400, 400f);
                }
            }
        }
        #endregion


        #endregion  -Embbed Class-
    }
}
