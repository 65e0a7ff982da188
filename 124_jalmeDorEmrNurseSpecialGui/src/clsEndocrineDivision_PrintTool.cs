/*
 * Prints one patient's nursing record sheet: a title band with bed, name, sex, department and
 * inpatient number, a ruled grid of vital-sign, intake/output, glucose, insulin and free-text
 * columns, and one row per data line. Data comes from the records domain after m_mthSetPrintInfo,
 * or prebuilt through m_mthSetPrintContent(object). A job runs m_mthInitPrintTool, Begin, one page
 * call per page, then End. m_mthAddDataToGrid turns each record group into rows with
 * m_objGetRecordsValueArr and prints 16 rows per page, keeping record and row indexes in fields so
 * the next page resumes there. m_mthEndPrint stores first-print dates and resets the paging state.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using System.Collections.Generic;
using System.Xml;
using jalmeDor.Pub.PrintPreview;


namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 内分泌科内分泌护理记录单打印
    /// </summary>
    public class clsEndocrineDivision_PrintTool : infPrintRecord
    {
        /// <summary>
        /// Created in m_mthInitPrintContent for the record type of the endocrine menu;
        /// m_mthEndPrint uses the same instance to write first-print dates, so that write-back only
        /// happens after data was read through this object.
        /// </summary>
        clsRecordsDomain m_objRecordsDomain = null;
        /// <summary>
        /// Holds the patient header fields plus the loaded record arrays. It stays null until
        /// m_mthSetPrintInfo or m_mthSetPrintContent(object) runs, and most print methods read it
        /// without a null check, so one of those two must come first.
        /// </summary>
        clsPrintInfo_EndocrineDivision m_objPrintInfo = null;

        int intCaseRowCount = 0;
        string[] strCurrentCaseTextArr;
        string[] strCurrentCaseXmlArr;
        string[] strCurrentCaseCreateDateArr;

        /// <summary>
        /// Rows of the record group being printed, rebuilt by m_objGetRecordsValueArr for every
        /// group on every page call. Each row is an object[32]; m_blnPrintOneRowValueCS reads slots
        /// 4 to 30 of the row at m_intCurrentContentRow.
        /// </summary>
        object[][] objDataArr;

        private bool m_bSummaryRow;
        /// <summary>
        /// True when the data is read from the records domain. It decides whether m_objGetPrintInfo
        /// may load data on demand and whether m_mthEndPrint writes first-print dates back;
        /// m_mthSetPrintContent(object) sets it to false.
        /// </summary>
        bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Cleared once data is loaded or handed in, so m_objGetPrintInfo does not query again. It
        /// stays true when m_mthInitPrintContent returns early on an empty ID or an empty result.
        /// </summary>
        bool m_blnWantInit = true;
        /// <summary>
        /// Filled by m_objGetRecordsValueArr from the last version in a group with a non-empty
        /// custom name, and drawn as the heading of the 840 to 880 column each time a row prints.
        /// Being a field, it carries over to later groups until one supplies another name.
        /// </summary>
        private string strCustomName = "";//自定义项目名称
        private String m_strCanModifyTime = "";

        /// <summary>
        /// Record time of the last row built. m_objGetRecordsValueArr compares each version against
        /// it to decide whether the date and time cells are filled, so the field must hold the
        /// value from before a group whenever that group is rebuilt.
        /// </summary>
        DateTime m_dtmPreRecordDate;//上一行中记录的记录时间
        /// <summary>
        /// Last non-blank date string drawn. The first row of a page that has no date of its own
        /// shows this value, so every page starts with a date.
        /// </summary>
        private string strTempDate = String.Empty;
        /// <summary>
        /// Also sets the row's y position: the top of a row is 150 + (m_intCurrentPagePrintRow + 3)
        /// * 30 + 23. m_blnCheckPageChange zeroes it when a page is full.
        /// </summary>
        private int m_intCurrentPagePrintRow;//当前页真正打印的行数。
        /// <summary>
        /// Index into objDataArr of the next row to print. It is not reset at a page break, so a
        /// group split over two pages continues at the row where the first page stopped.
        /// </summary>
        private int m_intCurrentContentRow;//当前页显示内容的行数
        private int m_intMainCurrentPagePrintRow;//当前页真正打印的行数。
        /// <summary>
        /// Index into m_objPrintInfo.m_objTransDataArr of the record group being printed;
        /// m_mthAddDataToGrid starts each page call at this group and advances it after a group is
        /// fully printed.
        /// </summary>
        private int m_intMainCurrentContentRow;//当前页显示内容的行数
        /// <summary>
        /// Converted copy of the loaded records; m_mthInitPrintContent stores it into
        /// m_objPrintInfo.m_objPrintDataArr, where m_objGetPrintInfo treats null or empty as
        /// nothing to print.
        /// </summary>
        private jalmeDor.Emr.ValueObject.clsEndocrineDivision_DataInfo[] m_objPrintDataArr;//整个内分泌科内分泌护理记录单打印信息源
        private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext;
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;
        /// <summary>
        /// The four fonts, pen and brush are created by m_mthInitPrintTool and disposed by
        /// m_mthDisposePrintTools; all drawing methods expect them to exist, so the init call must
        /// come before any page is drawn.
        /// </summary>
        private Font m_fotTitleFont = null;
        private Font m_fotHeaderFont = null;
        private Font m_fotSmallFont = null;
        private Font m_fotTinyFont = null;
        private Pen m_GridPen = null;
        private SolidBrush m_slbBrush = null;
        /// <summary>
        /// Loop index over objDataArr in m_mthAddDataToGrid. It is set from m_intCurrentContentRow
        /// and incremented in step with it, since each printed row also advances
        /// m_intCurrentContentRow.
        /// </summary>
        private int m_intCurrentRecord = 0;
        private int m_intPosY = 280;
        int intTempDeltaY = 40;
        /// <summary>
        /// Page number drawn at the foot of each page; m_blnCheckPageChange adds one when a page
        /// fills, and m_mthInitPrintTool and m_mthEndPrintSub set it back to 1.
        /// </summary>
        int intNowPage = 1;//当前打印页
        private int m_intNowRowInOneRecord = 0;//用于判断每页是否是同一条记录
        private bool m_blnBeginPrintNewRecord = true;//是否开始打印内分泌护理记录单
        private string[][] m_strValueArr = null;
        bool blnBeginPrintNewRecord = true;
        int intNowRow = 1;
        /// <summary>
        /// Maps enmItemDefination values to the fixed points where m_mthPrintTitleInfo draws its
        /// labels and values.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting = null;

        private int m_intRowNumberForPrintData = 0;
        private int m_intRowNumberInValueArr = 0;
        private int m_intRowNumberInTempArr = 0;
        /// <summary>
        /// The version being converted in m_objGetRecordsValueArr. It is a field, so after the
        /// version loop the later code there still sees the last version's record time.
        /// </summary>
        jalmeDor.Emr.ValueObject.clsEndocrineDivisionVO objCurrent;
        /// <summary>
        /// Counts rows built for the current version so that only its first row gets the signer's
        /// name; m_objGetRecordsValueArr sets it back to 0 after each version, so it must be 0 when
        /// a version starts.
        /// </summary>
        private int sign;


        /// <summary>
        /// 内分泌科内分泌护理记录单打印初始化函数
        /// </summary>
        public clsEndocrineDivision_PrintTool()
        {
            // m_objGetRecordsValueArr reads this same hjalriria setting again as its hour window.
            m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 设置内分泌科内分泌护理记录单对应的患者
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            //业已取到
            m_blnIsFromDataSource = true;
            // Every field below falls back to an empty string, or DateTime.MinValue for the
            // admission date, when the patient is null. An empty inpatient ID then makes
            // m_mthInitPrintContent and m_mthAddDataToGrid skip all data.
            clsEmrPatient_VO objCurrentPatient = p_objPatient;
            m_objPrintInfo = new clsPrintInfo_EndocrineDivision();
            m_objPrintInfo.m_strInPatentID = objCurrentPatient != null ? objCurrentPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = objCurrentPatient != null ? objCurrentPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = objCurrentPatient != null ? objCurrentPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = objCurrentPatient != null ? objCurrentPatient.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_strBedName = objCurrentPatient != null ? objCurrentPatient.m_strCODE_CHR : "";
            m_objPrintInfo.m_strDeptName = objCurrentPatient != null ? objCurrentPatient.m_strDeptName : "";
            m_objPrintInfo.m_strAreaName = objCurrentPatient != null ? objCurrentPatient.m_strAreaName : "";
            // The opening date comes from the argument, not from the patient object, and is kept
            // even when the patient is null.
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            // The register ID is the key m_mthInitPrintContent queries by and m_mthEndPrint writes
            // first-print dates under.
            m_objPrintInfo.m_StrRegisterId = objCurrentPatient != null ? objCurrentPatient.m_strREGISTERID_CHR : "";
            // The HIS inpatient ID, not m_strInPatentID, is the number printed in the title band.
            m_objPrintInfo.m_strHISInPatientID = objCurrentPatient != null ? objCurrentPatient.m_strHISInPatientID : "";
            m_objPrintInfo.m_dtmHISInPatientDate = objCurrentPatient != null ? objCurrentPatient.m_dtmHISInDate : DateTime.MinValue;
        }

        /// <summary>
        /// 初始化内分泌科内分泌护理记录单打印信息
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Without patient info there is no register ID to query by; the method shows a message
            // and loads nothing.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // An empty inpatient ID returns quietly and leaves m_blnWantInit true, so a later
            // m_objGetPrintInfo call runs this method again.
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }

            // The domain is created anew on each load, for the record type tied to the endocrine
            // data sheet menu ID.
            m_objRecordsDomain = new clsRecordsDomain(clsLogonHeaderVoTool.s_enmGetRecordsType(clsLogonHeaderVoTool.c_strMenuIDForEndocrineDataSheetScreen));

            // Fills, by reference, the transfer records, their first-print dates and their
            // is-first-print flags for the register ID. The three arrays are index-aligned, and
            // m_mthEndPrint relies on that when it collects flags.
            long intRowsAffected = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0, ref   m_objPrintInfo.m_objTransDataArr, ref   m_objPrintInfo.m_dtmFirstPrintDateArr, ref   m_objPrintInfo.m_blnIsFirstPrintArr);

            // Zero or negative means no records; the method returns before conversion, so
            // m_objPrintDataArr keeps whatever it held and m_blnWantInit stays true.
            if (intRowsAffected <= 0)
            {
                return;
            }

            //将数据转换为打印格式
            m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);

            // Copying the converted array into the print info is what lets m_objGetPrintInfo
            // report data; without it that method returns null even after a successful query.
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            m_blnWantInit = false;
        }

        /// <summary>
        /// 可以直接调用此方法来设置需要打印的数据
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // The check compares the runtime type's simple name. A mismatch only shows a message;
            // the method then carries on to the cast below.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_EndocrineDivision")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // Marks the data as handed in, so m_objGetPrintInfo does not query and m_mthEndPrint
            // skips the first-print write-back.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_EndocrineDivision)p_objPrintContent;
            // Takes the already converted rows from the passed object; no conversion runs on this
            // path.
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            m_blnWantInit = false;
        }

        /// <summary>
        /// 获得内分泌科内分泌护理记录单打印信息
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            //业已取到
            if (this.m_blnIsFromDataSource)
            {
                // When data comes from the records domain, patient info is needed to know what to
                // load; the method returns null after the message.
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // Loads on the first call only; a successful load clears m_blnWantInit, so later
                // calls return the same object.
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            // Null or empty converted data returns null, for example when the query found no rows
            // or the inpatient ID was empty.
            if (m_objPrintInfo.m_objPrintDataArr == null || m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            return m_objPrintInfo;

        }

        /// <summary>
        /// 初始化内分泌科内分泌护理记录单打印所需要的工具
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // SimSun at 20 bold, 10.5, 12 and 9 points; the 9-point font is the one data cells
            // use, the 12-point one draws title fields and column headings.
            m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotSmallFont = new Font("SimSun", 12);
            m_fotTinyFont = new Font("SimSun", 9);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            // The page setting and the two helpers below are built on every init call, replacing
            // any earlier instances.
            m_objPageSetting = new clsPrintPageSettingForRecord();
            m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();


            // Only these three counters are reset here; the content row indexes, the page row
            // count and the Y position are reset by m_mthEndPrintSub, so each job depends on the
            // previous job's End call.
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }

        /// <summary>
        /// 释放内分泌科内分泌护理记录单打印工具
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // These objects exist only after m_mthInitPrintTool; calling this first throws on the
            // null fields.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 开始打印内分泌科内分泌护理记录单
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs; any other type makes the cast throw.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        ///打印单页内分泌科内分泌护理记录单
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs; it draws the whole page, frame and data,
            // in one call.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        //查询直接打印
        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            // The page settings argument is not passed on; the preview dialog drives the job
            // through the four events wired below.
            frmPrintPreviewDialogPF frmPreview = new frmPrintPreviewDialogPF();
            frmPreview.m_evtBeginPrint += new PrintEventHandler(frmPreview_m_evtBeginPrint);
            frmPreview.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            frmPreview.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            frmPreview.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            // Modal: the call returns only after the preview dialog closes, and all printing
            // happens through the event handlers meanwhile.
            frmPreview.ShowDialog();
        }

        //打开开始打印事件
        private void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            // Loads data on demand if no transfer records are loaded yet.
            m_mthBeginPrint(e);
        }
        //结束打印事件
        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            // Runs the first-print write-back and resets counters, so the next preview or print
            // starts again from the first record and page 1.
            m_mthEndPrint(e);
        }
        //打印对应事件
        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // Draws the data rows and page number; it also sets HasMorePages for the preview.
            m_mthAddDataToGrid(e);
        }
        //打印对应事件
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Draws the fixed parts of a page: title band, grid lines and column headings, in that
            // order, so headings are drawn over the lines.
            m_mthPrintTitleInfo(e);
            m_mthPrintRectangleInfo(e);
            m_mthPrintHeaderInfo(e);
        }

        /// <summary>
        /// 结束打印内分泌科内分泌护理记录单
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Data handed in through m_mthSetPrintContent(object), or a missing inpatient ID,
            // returns here after the counter reset in m_mthEndPrintSub.
            if (!this.m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                // Handed-in data or an empty inpatient ID skips the write-back, since no records
                // domain query supplied the flags.
                m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }
            else if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_blnIsFirstPrintArr != null)
            {
                // Collects the flag and opening date of each record group marked as printed for
                // the first time; cancelled jobs and missing flags skip this block.
                ArrayList objFlagArrList = new ArrayList();
                ArrayList objOpenDateList = new ArrayList();
                int intSettingIndex = -1;
                for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                {
                    if (m_objPrintInfo.m_blnIsFirstPrintArr[i])
                    {
                        objFlagArrList.Add(m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                        objOpenDateList.Add(m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                        // Ends as the index of the last first-time group; that group's first-print
                        // date is the one written for every collected group.
                        intSettingIndex = i;
                    }
                }
                // At least one first-time group is needed; otherwise nothing is written.
                if (intSettingIndex >= 0)
                {
                    // Writes one date for all collected groups under the register ID; flags and
                    // dates go as typed int and DateTime arrays, built by ArrayList.ToArray.
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId, (int[])objFlagArrList.ToArray(typeof(int)), (DateTime[])objOpenDateList.ToArray(typeof(DateTime)), m_objPrintInfo.m_dtmFirstPrintDateArr[intSettingIndex]);
                }
            }
            // Reset runs whether or not a write-back happened.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }


        #region 打印准备阶段
        /// <summary>
        /// 将TansDataInfoArr转换为打印使用的内容
        /// </summary>
        /// <param name="p_objTransDataArr"></param>
        /// <param name="p_dtmFirstPrintDate"></param>
        void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try
            {
                //将获取到的信息转换为绘图函数能接受的方式
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }
                // Allocated with one null slot per record, then replaced by the line below on
                // success.
                m_objPrintDataArr = new clsEndocrineDivision_DataInfo[p_objTransDataArr.Length];
                ArrayList objArrList = new ArrayList();
                objArrList.AddRange(p_objTransDataArr);
                // ToArray with a type needs every element to be a clsEndocrineDivision_DataInfo;
                // one element of another type throws, the catch writes the message to the console,
                // and the field keeps the array of nulls from above.
                m_objPrintDataArr = (clsEndocrineDivision_DataInfo[])objArrList.ToArray(typeof(clsEndocrineDivision_DataInfo));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return;
            }
        }

        /// <summary>
        /// 将护理文件按照新创建的顺序进行排序
        /// </summary>
        /// <param name="p_objTansDataInfoArr"></param>
        void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            ArrayList objArrList = new ArrayList(p_objTansDataInfoArr);
            objArrList.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])objArrList.ToArray(typeof(clsTransDataInfo));
        }
        #endregion

        #region 查询直接打印
        void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Loads only when no transfer records are present, so a job started after a load
            // reuses that data.
            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }
        }

        void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            try
            {
                // Defaults to no more pages; m_mthAddDataToGrid sets it true when a row does not
                // fit.
                p_objPrintPageArg.HasMorePages = false;
                // Frame first, then data, the same order as the preview's frame and content
                // events.
                m_mthPrintTitleInfo(p_objPrintPageArg);
                m_mthPrintRectangleInfo(p_objPrintPageArg);
                m_mthPrintHeaderInfo(p_objPrintPageArg);
                m_mthAddDataToGrid(p_objPrintPageArg);
            }
            catch (Exception ex)
            {
                // Any drawing or data error is shown with its stack trace; the page then ends with
                // whatever was drawn before the error.
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Resets every index m_mthAddDataToGrid resumes from, so the next job starts at the
            // first record group, its first row, row 0 of page 1.
            m_intCurrentRecord = 0;//当前打印第几条内分泌护理记录单
            intNowPage = 1;//当前页数
            blnBeginPrintNewRecord = true;//是否开始新的一页
            m_intRowNumberForPrintData = 0;
            //进行清理工作
            this.m_intCurrentContentRow = 0;
            this.m_intMainCurrentContentRow = 0;
            this.m_intCurrentPagePrintRow = 0;
            // The Y position is not read when rows are placed, which use m_intCurrentPagePrintRow
            // instead.
            m_intPosY = 370;//重置y位置
        }

        void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Collects the header values in one object; only bed, name, sex, department and HIS
            // inpatient ID are drawn from it below.
            clsEveryRecordPageInfo objEveryRecordPageInfo = new clsEveryRecordPageInfo();
            objEveryRecordPageInfo.strAge = m_objPrintInfo.m_strAge;
            objEveryRecordPageInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            objEveryRecordPageInfo.strBedNo = m_objPrintInfo.m_strBedName;
            objEveryRecordPageInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            objEveryRecordPageInfo.strSex = m_objPrintInfo.m_strSex;
            objEveryRecordPageInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            objEveryRecordPageInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            objEveryRecordPageInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            // The print time is filled only when an inpatient ID exists.
            objEveryRecordPageInfo.strPrintDate = m_objPrintInfo.m_strInPatentID != "" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";

            //标题
            e.Graphics.DrawString("护 理 记 录 单（分泌内科）", new Font("黑体", 18), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            // A 3-pixel rule across x 80 to 1080 at y 110 separates the title from the patient
            // fields at y 130.
            e.Graphics.DrawLine(new Pen(Brushes.Black, 3), 80, 110, 1080, 110);

            //床号
            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));

            //患者姓名
            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));

            //性别
            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));

            //科室
            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));

            //住院号
            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));

            return;


        }

        /// <summary>
        /// Centres text in a box x to x1 wide and y1 - y high, and LineLimit shows only whole
        /// lines. Text longer than iLimitLenth + 1 uses fotSmall with the box top at y + 1; exactly
        /// iLimitLenth + 1 characters use fotSmall at y + yOff; shorter text uses fotNormal at y +
        /// yOff. With limit 6 and yOff 15, "12345678" starts at y + 1 and "36.5" at y + 15.
        /// </summary>
        void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF rectTemp = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rectTemp0 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat objStringFormatTemp = new StringFormat();
            objStringFormatTemp.Alignment = StringAlignment.Center;
            objStringFormatTemp.FormatFlags = StringFormatFlags.LineLimit;
            // Starting longer text near the top of its 30-pixel cell gives it room for a second
            // line before LineLimit drops the rest.
            if ((strContent.Length > iLimitLenth))
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rectTemp, objStringFormatTemp);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rectTemp0, objStringFormatTemp);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rectTemp0, objStringFormatTemp);
            }

        }

        void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF rectTemp0 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat objStringFormatTemp = new StringFormat();
            objStringFormatTemp.Alignment = StringAlignment.Center;
            objStringFormatTemp.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rectTemp0, objStringFormatTemp);


        }

        /// <summary>
        /// 获取转换为DST的xml
        /// </summary>
        /// <param name="p_strText"></param>
        /// <param name="p_strModifyUserID"></param>
        /// <param name="p_strModifyUserName"></param>
        /// <returns></returns>
        string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            // Wraps the text in DST XML carrying the modifier's ID and name, black on white;
            // m_objGetRecordsValueArr uses it for a value a later version of the same record
            // changed.
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// Same three-way split as the PrintPageEventArgs overload, but both font arguments are
        /// ignored: every string draws in m_fotSmallFont with a black brush, so only the box top
        /// differs. With limit 0, a one-character label starts at y + yOff and any longer label at
        /// y + 1.
        /// </summary>
        void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            RectangleF rectTemp = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rectTemp0 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat objStringFormatTemp = new StringFormat();
            objStringFormatTemp.Alignment = StringAlignment.Center;
            objStringFormatTemp.FormatFlags = StringFormatFlags.LineLimit;
            if ((strContent.Length > iLimitLenth))
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    // With limit 0 in the heading calls, "瞳孔" (two characters) lands here and
                    // starts one pixel below y.
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectTemp, objStringFormatTemp);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectTemp0, objStringFormatTemp);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectTemp0, objStringFormatTemp);
            }

        }


        /// <summary>
        /// Headings are drawn at fixed x ranges that match the vertical lines in
        /// m_mthPrintRectangleInfo, so moving a column means changing both methods and the cell
        /// ranges in m_blnPrintOneRowValueCS.
        /// </summary>
        void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {

            // Date and time labels sit inside the first column, 40 to 120, on either side of its
            // diagonal line.
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);

            // Every call here passes y1 equal to y, so each box is zero pixels high and x to x1
            // wide; the line breaks in the labels stack characters vertically inside narrow
            // columns such as 120 to 140.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120f, 190, 140, 190, 0, 0, "意\n识", e.Graphics);

            // Pupil heading spans 140 to 220; diameter and light reaction split it at 180, and the
            // left/right labels at y 235 split each half again at 160 and 200.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 140, 157, 220, 157, 0, 0, "瞳孔", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 140, 180, 180, 180, 0, 0, "直径\n mm", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 180, 220, 180, 0, 0, "对光\n反射", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 140, 235, 160, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 160, 235, 180, 235, 0, 0, "右", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 235, 200, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 200, 235, 220, 235, 0, 0, "右", e.Graphics);

            // Temperature, pulse, respiration, blood pressure and oxygen headings occupy 40-pixel
            // columns from 220 to 430, blood pressure being 50 wide (340 to 390).
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 220, 157, 260, 157, 0, 0, "T\n\n\n℃", e.Graphics);//体温

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 260, 147, 300, 147, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);//心率

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 300, 157, 340, 157, 0, 0, "R\n\n次\n/\n分", e.Graphics);//呼吸

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 340, 157, 390, 157, 0, 0, "BP\n\nmm\nHg", e.Graphics);//血压

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 390, 157, 430, 157, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);//血氧

            // Intake spans 430 to 500 with content 430 to 470 and amount 470 to 500 below it;
            // output at 500 to 570 repeats that layout.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 430, 157, 500, 157, 0, 0, "入", e.Graphics);//输液 , 本次输入合计

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 430, 205, 470, 205, 0, 0, "内\n容", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 470, 205, 500, 205, 0, 0, "量\nml", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 500, 157, 570, 157, 0, 0, "出", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 500, 205, 540, 205, 0, 0, "内\n容", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 540, 205, 570, 205, 0, 0, "量\nml", e.Graphics);

            // Glucose spans 570 to 690 over four 30-pixel sub-columns; this overload draws it in
            // m_fotSmallFont despite the 8-point fonts passed.
            m_mthDrawMultiString(new Font("宋体", 8), new Font("宋体", 8), 0, 570, 155, 690, 155, 0, 0, "血糖(mmo/lL)", e.Graphics);//血糖

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 690, 170, 720, 170, 0, 0, "手足麻木感", e.Graphics);//手足麻木感

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 720, 180, 750, 180, 0, 0, "视物模糊", e.Graphics);//视物模糊

            // Insulin spans 750 to 840, split at 790 into the two sub-columns labelled usage and
            // dose.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 750, 157, 840, 157, 0, 0, "胰岛素", e.Graphics);// 胰岛素

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 750, 205, 790, 205, 0, 0, "用法", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 790, 205, 840, 205, 0, 0, "剂量", e.Graphics);




            // The 840 to 880 column gets its heading from strCustomName each time a row prints,
            // not here.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 880, 190, 1060, 190, 0, 0, "特殊情况记录", e.Graphics);

            // Signature column 1060 to 1130 closes the grid; its data cell is written by
            // m_blnPrintOneRowValueCS.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 190, 1130, 190, 0, 0, "护士\n签名", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 165, 1130, 165, 0, 0, "", e.Graphics);

        }

        void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            int iRowNum;
            //横线
            for (iRowNum = 0; iRowNum <= 20; iRowNum++)
            {
                if (iRowNum != 1 && iRowNum != 2)
                {
                    // Full-width lines from x 40 to 1130; the first data line is at y 270 (row 4)
                    // and the last at 750, leaving 16 data rows, the count m_blnCheckPageChange
                    // allows per page.
                    e.Graphics.DrawLine(m_GridPen, 40, 150 + 30 * iRowNum, 1130, 150 + 30 * iRowNum);

                }
                else
                {
                    if (iRowNum == 1)
                    {
                        // A diagonal from (120, 150) to (40, 270) splits the date/time heading
                        // cell, with date drawn above it and time below.
                        e.Graphics.DrawLine(m_GridPen, 120, 150, 40, 150 + 30 * (3 + iRowNum));
                        // Partial lines at y 180 only under the grouped headings: pupil to blood
                        // pressure (140 to 390), intake to glucose (430 to 690) and insulin (750
                        // to 840).
                        e.Graphics.DrawLine(m_GridPen, 140, 150 + 30 * iRowNum, 390, 150 + 30 * iRowNum);
                        e.Graphics.DrawLine(m_GridPen, 430, 150 + 30 * iRowNum, 690, 150 + 30 * iRowNum);
                        e.Graphics.DrawLine(m_GridPen, 750, 150 + 30 * iRowNum, 840, 150 + 30 * iRowNum);
                    }
                    else
                    {
                        // A line at y 220 under the pupil diameter and light headings only; the
                        // increment then skips row 3, so no line is drawn at y 240.
                        e.Graphics.DrawLine(m_GridPen, 140, 150 + 30 * iRowNum + 10, 220, 150 + 30 * iRowNum + 10);
                        iRowNum = iRowNum + 1;
                    }
                }
            }


            //竖线
            int iAdd = 600;
            // Full-height verticals run 600 pixels from y 150; sub-column lines start at 180 or
            // 220 so they do not cut through the group headings above them.
            e.Graphics.DrawLine(m_GridPen, 40, 150, 40, 150 + iAdd);
            e.Graphics.DrawLine(m_GridPen, 120, 150, 120, 150 + iAdd);
            e.Graphics.DrawLine(m_GridPen, 140, 150, 140, 150 + iAdd);
            e.Graphics.DrawLine(m_GridPen, 160, 220, 160, 150 + iAdd);//小竖线
            e.Graphics.DrawLine(m_GridPen, 180, 180, 180, 150 + iAdd);//小竖线
            e.Graphics.DrawLine(m_GridPen, 200, 220, 200, 150 + iAdd);//小竖线

            e.Graphics.DrawLine(m_GridPen, 220, 150, 220, 150 + iAdd);
            e.Graphics.DrawLine(m_GridPen, 260, 150, 260, 150 + iAdd);

            e.Graphics.DrawLine(m_GridPen, 300, 150, 300, 150 + iAdd);

            e.Graphics.DrawLine(m_GridPen, 340, 150, 340, 150 + iAdd);

            e.Graphics.DrawLine(m_GridPen, 390, 150, 390, 150 + iAdd);

            e.Graphics.DrawLine(m_GridPen, 430, 150, 430, 150 + iAdd);
            e.Graphics.DrawLine(m_GridPen, 470, 180, 470, 150 + iAdd);

            e.Graphics.DrawLine(m_GridPen, 500, 150, 500, 150 + iAdd);
            e.Graphics.DrawLine(m_GridPen, 540, 180, 540, 150 + iAdd);
            e.Graphics.DrawLine(m_GridPen, 570, 150, 570, 150 + iAdd);

            e.Graphics.DrawLine(m_GridPen, 600, 180, 600, 150 + iAdd);
            e.Graphics.DrawLine(m_GridPen, 630, 180, 630, 150 + iAdd);
            e.Graphics.DrawLine(m_GridPen, 660, 180, 660, 150 + iAdd);
            e.Graphics.DrawLine(m_GridPen, 690, 150, 690, 150 + iAdd);

            e.Graphics.DrawLine(m_GridPen, 720, 150, 720, 150 + iAdd);

            e.Graphics.DrawLine(m_GridPen, 750, 150, 750, 150 + iAdd);

            e.Graphics.DrawLine(m_GridPen, 790, 180, 790, 150 + iAdd);


            e.Graphics.DrawLine(m_GridPen, 840, 150, 840, 150 + iAdd);

            e.Graphics.DrawLine(m_GridPen, 880, 150, 880, 150 + iAdd);

            e.Graphics.DrawLine(m_GridPen, 1060, 150, 1060, 150 + iAdd);
            e.Graphics.DrawLine(m_GridPen, 1130, 150, 1130, 150 + iAdd);

            //单独线，血压
            int iAdd2;
            // Rows 4 to 19 each get a diagonal from (390, top) to (340, bottom) across the blood
            // pressure cell; the two halves of a "120/80" value are placed on either side of it.
            for (iAdd2 = 4; iAdd2 < 20; iAdd2++)
            {
                e.Graphics.DrawLine(m_GridPen, 390, 150 + 30 * iAdd2, 340, 150 + 30 * (iAdd2 + 1));
            }

        }

        void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            // Draws the page number, then resumes at the saved record group and row; each page
            // call walks groups until a row does not fit or all are printed.
            intNowRow = 1;
            int num = 760;

            //显示页码
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940, num + 10);

            // With no inpatient ID, only the frame and page number are drawn, and HasMorePages
            // stays false.
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }

            m_intCurrentRecord = 0;//当前的记录
            // Starts at the group where the previous page stopped; each element of
            // m_objTransDataArr must be a clsEndocrineDivision_DataInfo or the cast throws.
            for (int j = this.m_intMainCurrentContentRow; j < m_objPrintInfo.m_objTransDataArr.Length; j++)
            {
                clsEndocrineDivision_DataInfo objEndocrineDivisionDataInfoTemp = new clsEndocrineDivision_DataInfo();
                objEndocrineDivisionDataInfoTemp = (clsEndocrineDivision_DataInfo)m_objPrintInfo.m_objTransDataArr[j];
                // Saved before conversion, because m_objGetRecordsValueArr moves
                // m_dtmPreRecordDate forward. On a page break it is restored, so rebuilding the
                // same group on the next page gives the same date and time cells.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                // The group is rebuilt on every page call, and a null result, from no data or a
                // conversion error, skips it.
                objDataArr = m_objGetRecordsValueArr(objEndocrineDivisionDataInfoTemp);
                if (objDataArr != null)
                {
                    // Nonzero only when resuming a group that was cut off by a page break.
                    m_intCurrentRecord = this.m_intCurrentContentRow;
                    while (m_intCurrentRecord < objDataArr.Length)
                    {


                        enmReturnValue enmReturnTemp = m_blnPrintOneValueCS(e, m_intPosY);
                        if ((int)enmReturnTemp == -1)
                        {
                            e.HasMorePages = false;
                        }
                        else if (enmReturnTemp == enmReturnValue.Retry)
                        {
                            m_intRowNumberForPrintData = m_intCurrentRecord;
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            m_intPosY += 0;
                            e.HasMorePages = true;

                            m_intPosY = 280;
                            return;
                        }
                        else if (enmReturnTemp == enmReturnValue.Normal)
                        {
                            //不再打印内容
                            e.HasMorePages = false;
                            blnBeginPrintNewRecord = true;
                        }

                        m_intCurrentRecord++;

                    } //第i条记录打印完毕
                    // The group is complete, so the next group starts at its first row.
                    this.m_intCurrentContentRow = 0;

                }
                // Advances even for groups that produced no rows, so such groups are skipped
                // rather than retried.
                this.m_intMainCurrentContentRow++;


            }//所有打印记录均打印完毕
        }


        #endregion

        #region 具体打印内容
        /// <summary>
        /// Prints one row and, unless the page is full, resets the two row counters.
        /// </summary>
        enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {

            enmReturnValue p_objRetrurnValue = m_blnPrintOneRowValueCS(e);
            if (p_objRetrurnValue != enmReturnValue.Retry)
            {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }
            return p_objRetrurnValue;
        }

        /// <summary>
        /// 将对象值转换换为字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        string m_strConvertObjectValue(object obj)
        {
            // Null becomes an empty string; a rich-text value gives its text, with null text
            // treated as empty; other objects use ToString, as for the date and time strings in
            // slots 4 and 5 and the signer name in slot 30.
            string strReturn = "";
            if (obj == null)
            {
                strReturn = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objRichText = (clsDSTRichTextBoxValue)obj;
                // A value marked as under DST sets m_bSummaryRow.
                if (objRichText.m_blnUnderDST)
                {
                    m_bSummaryRow = true;
                }
                strReturn = objRichText.m_strText != null ? objRichText.m_strText : "";
            }
            else
            {
                strReturn = obj.ToString();
            }

            return strReturn;
        }

        bool m_blnCheckPageChange(PrintPageEventArgs e)
        {

            // Rows 0 to 15 fit on a page. When the count reaches 16, the next row call resets it,
            // raises the page number and returns true without drawing that row.
            if (m_intCurrentPagePrintRow > 15)
            {
                this.m_intCurrentPagePrintRow = 0;
                intNowPage += 1;//页码增加
                return true;
            }
            return false;
        }


        enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {

            string strContent;//内容

            CharacterRange[] p_objCharRange = new CharacterRange[1];
            p_objCharRange[0] = new CharacterRange(0, 0);

            RectangleF p_stuLayoutRect = new RectangleF(0, 0, 10000, 100);
            StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);

            // The page check comes first, so nothing of an overflowing row is drawn on the full
            // page.
            if (m_blnCheckPageChange(e) == true)
            {
                return enmReturnValue.Retry;
            }

            //内分泌科辅助检查、实验室检查和病生理自我控制练习记录 自定义项目名
            strCustomName = strCustomName.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 840, 190, 880, 190, 0, 0, strCustomName, e.Graphics);


            int x = 40;
            int x1 = 0;
            int y, y1, xOff, yOff;
            // Row 0 gives y 263 and y1 293; with yOff 15 a cell's text box starts at 278, inside
            // the band from 270 to 300. Row 15 gives y 713.
            y = 150 + (m_intCurrentPagePrintRow + 3) * 30 + 23;
            y1 = 150 + (m_intCurrentPagePrintRow + 4) * 30 + 23;
            xOff = 1;
            yOff = 15;



            //打印日期
            int iColumn = 4;
            //顺序要对
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                e.Graphics.DrawString(strContent, this.m_fotTinyFont, Brushes.Black, x + 6, y + 10);
                strTempDate = strContent;
            }

            //如果是交班后一页
            if (this.strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && strContent.Trim().Length == 0)
            {
                e.Graphics.DrawString(strTempDate, this.m_fotTinyFont, Brushes.Black, x + 6, y + 10);
            }

            //打印时间
            iColumn = 5;
            //顺序要对
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                e.Graphics.DrawString(strContent, this.m_fotTinyFont, Brushes.Black, x + 20, y + 25);
            }

            //意识
            x = 120;
            x1 = 140;
            xOff = 10;
            iColumn = 6;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                // Columns 6 to 13 use limit 6 in the tiny font: text of up to 7 characters starts
                // at y + 15, longer text at y + 1 to leave room for a second line.
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            //瞳孔直径
            x = 140;
            x1 = 160;
            xOff = 10;
            iColumn = 7;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                // Slots 7 and 8 hold the two pupil diameter fields and go under the diameter
                // heading's left and right cells, 140 to 160 and 160 to 180.
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            //瞳孔对光反射
            x = 160;
            x1 = 180;
            xOff = 10;
            iColumn = 8;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            //瞳孔对光反射2
            x = 180;
            x1 = 200;
            xOff = 10;
            iColumn = 9;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                // Slots 9 and 10 hold the two light reaction fields and go under the light
                // heading's left and right cells, 180 to 200 and 200 to 220.
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            //瞳孔对光反射3
            x = 200;
            x1 = 220;
            xOff = 10;
            iColumn = 10;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            x = 220;
            x1 = 260;
            xOff = 10;
            iColumn = 11;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                // Slot 11 is temperature, in the 220 to 260 column.
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            //心率
            x = 260;
            x1 = 300;
            xOff = 10;
            iColumn = 12;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }


            //呼吸
            x = 300;
            x1 = 340;
            xOff = 10;
            iColumn = 13;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            //血压
            x = 340;
            x1 = 390;
            iColumn = 14;
            // xOff is not reset in this block, so it keeps the 10 set above.
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);

            if (strContent != "")
            {
                // Systolic and diastolic are split on '/'. For "120/80", "120" is centred in 325
                // to 390 with its top at y + 9, and "80" in 347 to 390 at y + 23, on either side
                // of the cell diagonal.
                string[] strArr = strContent.Split('/');

                if (strArr.Length > 1)
                {
                    this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 4, x - 15, y + 4, x1, y1 + 4, xOff - 5, yOff - 10, strArr[0], e);
                    this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 4, x + 7, y + 4, x1, y1 + 4, xOff + 5, yOff + 4, strArr[1], e);
                }
                else
                {
                    // A value without '/' is centred in 335 to 390 with its top at y + 9.
                    this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x - 5, y + 4, x1, y1 + 4, xOff - 5, yOff - 10, strArr[0], e);
                }
            }


            //血氧
            x = 390;
            x1 = 430;
            iColumn = 15;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            //输液 入
            x = 430;
            x1 = 470;
            xOff = 10;
            iColumn = 16;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                // Slots 16 to 19 hold one intake or output item name and amount per row, filled
                // per row from the parsed intake and output XML.
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            x = 470;
            x1 = 500;
            xOff = 10;
            iColumn = 17;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            //输液 出
            x = 500;
            x1 = 540;
            xOff = 10;
            iColumn = 18;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }
            x = 540;
            x1 = 570;
            xOff = 10;
            iColumn = 19;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            //血糖

            x = 570;
            x1 = 600;
            xOff = 10;
            iColumn = 20;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                // Slots 20 to 23 are the four glucose fields, each in a 30-pixel cell from 570 to
                // 690.
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }
            x = 600;
            x1 = 630;
            xOff = 10;
            iColumn = 21;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }
            x = 630;
            x1 = 660;
            xOff = 10;
            iColumn = 22;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            x = 660;
            x1 = 690;
            xOff = 10;
            iColumn = 23;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            //手足麻木感
            x = 690;
            x1 = 720;
            iColumn = 24;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            //视物模糊
            x = 720;
            x1 = 750;
            iColumn = 25;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            //胰岛素
            x = 750;
            x1 = 790;
            xOff = 10;
            iColumn = 26;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                // Slots 26 and 27 hold the two insulin fields, under the usage (750 to 790) and
                // dose (790 to 840) headings.
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }

            //用法
            x = 790;
            x1 = 840;
            xOff = 10;
            iColumn = 27;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }


            //剂量
            x = 840;
            x1 = 880;
            iColumn = 28;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                // Slot 28 holds the custom item value and falls under the strCustomName heading
                // cell at 840 to 880.
                this.m_mthDrawMultiString(this.m_fotTinyFont, this.m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strContent, e);
            }


            m_bSummaryRow = false;
            //特殊情况记录
            x = 880;
            x1 = 1060;
            xOff = 1;
            iColumn = 29;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            string strContentXml = this.m_strGetXml(objDataArr[m_intCurrentContentRow][iColumn]);
            clsPrintRichTextContext objPrintRichTextContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            objPrintRichTextContext.m_mthSetContextWithAllCorrect(strContent, strContentXml);

            // Blank pieces are skipped, but the context is built regardless.
            if (strContent.Trim().Length != 0)
            {
                objPrintRichTextContext.m_mthPrintLine(180, x, y + yOff, e.Graphics);
            }


            //护士签名
            x = 1060;
            x1 = 1170;
            iColumn = 30;
            strContent = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][iColumn]);
            if (strContent.Trim().Length != 0)
            {
                // Names over 5 characters split over two lines in the signature cell: a
                // 7-character name prints 5 characters at y + 5 and 2 at y + 25.
                if (strContent.Length > 5)
                {
                    e.Graphics.DrawString(strContent.Substring(0, 5), m_fotTinyFont, m_slbBrush, x, y + yOff - 10);
                    e.Graphics.DrawString(strContent.Substring(5), m_fotTinyFont, m_slbBrush, x, y + yOff + 10);
                }
                else
                {
                    e.Graphics.DrawString(strContent, m_fotTinyFont, m_slbBrush, x, y + yOff);
                }
            }
            // Advancing the content row is what m_mthAddDataToGrid resumes from after a page
            // break; the page row sets the next row's y.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;
            return enmReturnValue.Normal;
        }

        /// <summary>
        /// Turns one record group into printable rows of object[32]. Slots 0 to 3 and 31 hold
        /// record metadata, 4 and 5 date and time, 6 to 15 and 20 to 28 the version's fields, 16 to
        /// 19 one intake or output item, 29 one special-text piece, 30 the signer. m_objRecordArr
        /// holds successive versions of records; a version superseded soon by the same user is
        /// dropped, changed fields get DST XML and newly filled fields turn red.
        /// </summary>
        object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            
            try
            {
                object[] obj;
                ArrayList objValueList = new ArrayList(), objDetailList = new ArrayList();
                int intRecordCount = 0, intDetailCount = 0;
                bool blnHaveCase = false, blnHaveDetail = false;
                int i;

                clsEndocrineDivision_DataInfo objDataInfo = new clsEndocrineDivision_DataInfo();
                // A group of another type makes the cast throw; the catch below shows the message
                // and returns null.
                objDataInfo = (clsEndocrineDivision_DataInfo)p_objTransDataInfo;

                // With neither versions nor details there is nothing to print, and
                // m_mthAddDataToGrid skips the group.
                if (objDataInfo.m_objRecordArr == null && objDataInfo.m_objDetailArr == null)
                {
                    return null;
                }
                else
                {
                    if (objDataInfo.m_objRecordArr != null)
                    {
                        string p_strFunctionRecordText = "";
                        string p_strFunctionRecordXml = "";

                        // First pass: one detail entry per version, in the same order, so
                        // intDetailPointer can walk the entries in step with the version loop.
                        for (i = 0; i < objDataInfo.m_objRecordArr.Length; i++)
                        {
                            clsEndocrineDivisionVO objColumnTemp = objDataInfo.m_objRecordArr[i];

                            object[] objCase = new object[3];

                            p_strFunctionRecordText = objColumnTemp.m_strSPECIAL_VCHR;
                            p_strFunctionRecordXml = objColumnTemp.m_strSPECIAL_XML;
                            // A later version's non-empty custom name replaces an earlier one, so
                            // the last one wins.
                            if (objColumnTemp.m_strCUSTOM_NAME != "")
                            {
                                strCustomName = objColumnTemp.m_strCUSTOM_NAME;
                            }

                            string[] strCaseText;
                            string[] strCaseXml;
                            // Cuts the special text and its XML into matching pieces with a limit
                            // of 22; each piece later fills slot 29 of one row.
                            ctlRichTextBox.m_mthSplitXmlByBytes(p_strFunctionRecordText, p_strFunctionRecordXml, 22, out strCaseText, out strCaseXml);
                            objCase[0] = strCaseText;
                            objCase[1] = strCaseXml;
                            // The piece count is stored with the pieces; it is one of the values
                            // that decide how many rows a version takes.
                            objCase[2] = strCaseText.Length;

                            objDetailList.Add(objCase);

                        }
                    }


                    if (objDataInfo.m_objRecordArr != null)
                        intRecordCount = objDataInfo.m_objRecordArr.Length;
                    int intDetailPointer = 0, intCasePointer = 0;
                    int hoursSale = 0;
                    #region 检验时间数的检测
                    try
                    {
                        // The hour window for dropping superseded versions; a missing or
                        // non-numeric setting makes int.Parse throw and the window falls back to 6
                        // hours.
                        hoursSale = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                    }
                    catch { hoursSale = 6; }
                    #endregion

                    //外层循环根据记录个数进行检查
                    for (i = 0; i < intRecordCount; i++)
                    {//开始外层循环

                        blnHaveCase = false;
                        obj = new object[32];
                        objCurrent = objDataInfo.m_objRecordArr[i];
                        // For the last version this is a fresh empty VO rather than null, so the
                        // null checks below pass and the comparisons run against its default
                        // values.
                        clsEndocrineDivisionVO objNextTrack = new clsEndocrineDivisionVO();//下一条记录
                        if (i < intRecordCount - 1)
                        {

                            objNextTrack = objDataInfo.m_objRecordArr[i + 1];
                        }
                        //获取上一条记录
                        clsEndocrineDivisionVO objPreTrack = null;
                        if (i > 0)
                        {
                            objPreTrack = objDataInfo.m_objRecordArr[i - 1];
                        }
                        //如果下一条记录的创建时间与本条相同
                        if (objNextTrack != null &&
                            objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {

                            TimeSpan ts = objNextTrack.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                            if ((int)ts.TotalHours < hoursSale)
                            {
                                // blnHaveDetail is not cleared again inside this call, so after
                                // the first dropped revision no later field is coloured red. A
                                // dropped revision adds no row but still moves intDetailPointer
                                // past its own entry.
                                blnHaveDetail = true;
                                intDetailPointer = intDetailPointer + 1;
                                continue;
                            }
                        }

                        //查询直接打印时间

                        if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                        {

                            obj[0] = objCurrent.m_dtmRecordDate;
                            obj[1] = clsLogonHeaderVoTool.s_enmGetRecordsType(clsLogonHeaderVoTool.c_strMenuIDForEndocrineDataSheetScreen);
                            obj[2] = objCurrent.m_dtmOpenDate;
                            obj[3] = objCurrent.m_dtmModifyDate;
                            obj[31] = objCurrent.m_strCreateUserID;

                            // The date cell is filled when the day differs from the previous row's
                            // day: rows at 08:00 and 14:00 on the same day give no date on the
                            // second row but time 14:00.
                            if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                            {
                                obj[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                            }

                            // Equal record times leave the time cell blank, so a version with the
                            // same time as the previous row shows no time.
                            if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                            {

                                obj[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");

                            }


                        }


                        bool blnIsFirstTime = false;
                        string str;
                        string strXml;

                        // The same pattern repeats for every field. The text comes from this
                        // version; the XML stays "<root />" unless the next version of the same
                        // record holds a different value, in which case DST XML names this
                        // version's modifier. The value is red when the previous version of the
                        // same record left the field empty and no version has been dropped yet in
                        // this call.
                        str = objCurrent.m_strCONSCIOUS_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        // The checks use objPreTrack, the earlier version in the array, even when
                        // that version was dropped.
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strCONSCIOUS_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        clsDSTRichTextBoxValue objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[6] = objValueTemp;



                        //瞳孔直径1
                        str = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strPUPILDIAMETER1_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[7] = objValueTemp;


                        //瞳孔直径2
                        str = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strPUPILDIAMETER2_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[8] = objValueTemp;

                        //对光反应1
                        str = objCurrent.m_strPUPILLIGHT1_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strPUPILLIGHT1_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[9] = objValueTemp;

                        //对光反应2
                        str = objCurrent.m_strPUPILLIGHT2_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strPUPILLIGHT2_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[10] = objValueTemp;


                        //体温
                        str = objCurrent.m_strTEMPERATURE_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strTEMPERATURE_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[11] = objValueTemp;


                        //脉搏
                        str = objCurrent.m_strPULSE_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strPULSE_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[12] = objValueTemp;

                        //呼吸
                        str = objCurrent.m_strBREATHING_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strBREATHING_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[13] = objValueTemp;

                        //血压
                        str = objCurrent.m_strBLOODPRESS_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strBLOODPRESS_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[14] = objValueTemp;

                        //血氧饱和度
                        str = objCurrent.m_strBLOODOXYGEN_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strBLOODOXYGEN_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[15] = objValueTemp;

                        //血糖1
                        str = objCurrent.m_strGLUCOSE1_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strGLUCOSE1_RIGHT != objCurrent.m_strGLUCOSE1_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strGLUCOSE1_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        // Glucose starts at slot 20 because slots 16 to 19 are filled row by row
                        // from the intake and output items.
                        obj[20] = objValueTemp;

                        //血糖2
                        str = objCurrent.m_strGLUCOSE2_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strGLUCOSE2_RIGHT != objCurrent.m_strGLUCOSE2_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strGLUCOSE2_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[21] = objValueTemp;


                        //血糖3
                        str = objCurrent.m_strGLUCOSE3_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strGLUCOSE3_RIGHT != objCurrent.m_strGLUCOSE3_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strGLUCOSE3_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[22] = objValueTemp;

                        //血糖4
                        str = objCurrent.m_strGLUCOSE4_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strGLUCOSE4_RIGHT != objCurrent.m_strGLUCOSE4_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE4_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strGLUCOSE4_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[23] = objValueTemp;
                        //手足麻木感
                        str = objCurrent.m_strCOMAFEELING_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strCOMAFEELING_RIGHT != objCurrent.m_strCOMAFEELING_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strCOMAFEELING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strCOMAFEELING_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[24] = objValueTemp;


                        //视物模糊
                        str = objCurrent.m_strDEPENDING_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strDEPENDING_RIGHT != objCurrent.m_strDEPENDING_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strDEPENDING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strDEPENDING_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        // Slot 25 takes the DEPENDING field, printed in the 720 to 750 column.
                        obj[25] = objValueTemp;
                        //胰岛素用法
                        str = objCurrent.m_strINSULIN1_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strINSULIN1_RIGHT != objCurrent.m_strINSULIN1_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strINSULIN1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strINSULIN1_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[26] = objValueTemp;
                        //胰岛素剂量
                        str = objCurrent.m_strINSULIN2_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strINSULIN2_RIGHT != objCurrent.m_strINSULIN2_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strINSULIN2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strINSULIN2_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        obj[27] = objValueTemp;

                        //自定义项目
                        str = objCurrent.m_strCUSTOM_RIGHT;
                        strXml = "<root />";
                        if (objNextTrack != null &&
                           objNextTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                           objNextTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                           objNextTrack.m_strCUSTOM_RIGHT != objCurrent.m_strCUSTOM_RIGHT)
                        {
                            strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                        }
                        if (objPreTrack != null &&
                            objPreTrack.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objPreTrack.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(objPreTrack.m_strCUSTOM_RIGHT) && !blnHaveDetail)
                        {//非第一次进行填写
                            blnIsFirstTime = true;
                        }

                        objValueTemp = new clsDSTRichTextBoxValue();
                        objValueTemp.m_strText = str;
                        objValueTemp.m_strDSTXml = strXml;
                        if (blnIsFirstTime)
                        {
                            objValueTemp.m_clrTextColor = Color.Red;
                            blnIsFirstTime = false;
                        }

                        // Slot 28 takes the custom item value, printed under the custom heading.
                        obj[28] = objValueTemp;
                        // Runs at most once per version because of the break at its end; it builds
                        // all rows of this version from its detail entry.
                        while (intDetailPointer < objDetailList.Count)
                        {    //开始存在需要打印的详细信息
                            object[] objCaseTemp = (object[])(objDetailList[intDetailPointer]);
                            InOrOutItem[] arrItems;
                            InOrOutItem[] arrOut;
                            // An empty intake string gives no items; otherwise the XML is parsed
                            // into name and amount pairs, and the output string below likewise.
                            if (objCurrent.m_strINTAKE_RIGHT == "")
                            {
                                arrItems = null;
                            }
                            else
                            {
                                arrItems = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                            }
                            if (objCurrent.m_strOUTPUT_RIGHT == "")
                            {
                                arrOut = null;
                            }
                            else
                            {
                                arrOut = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                            }
                            // Row count is the largest of intake items, output items, signers and
                            // text pieces. Example: 2 intake items, 1 output item, 1 signer and 3
                            // text pieces give 3 rows. The first row also carries the field values
                            // already in obj; later rows start as empty arrays. A count of 0 adds
                            // no row at all.
                            int len = Math.Max(Math.Max(Math.Max((arrItems == null ? 0 : arrItems.Length), (arrOut == null ? 0 : arrOut.Length)), (objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length)), ((string[])objCaseTemp[0]).Length);
                            for (int j = 0; j < len; j++)
                            {
                                // Rows past the end of a list leave that list's cells empty.
                                if (arrItems != null && arrItems.Length > 0 && j < arrItems.Length)
                                {
                                    str = arrItems[j].Name;
                                    strXml = "<root />";
                                    objValueTemp = new clsDSTRichTextBoxValue();
                                    objValueTemp.m_strText = str;
                                    objValueTemp.m_strDSTXml = strXml;
                                    obj[16] = objValueTemp;
                                    str = arrItems[j].Amount;
                                    strXml = "<root />";
                                    objValueTemp = new clsDSTRichTextBoxValue();
                                    objValueTemp.m_strText = str;
                                    objValueTemp.m_strDSTXml = strXml;
                                    obj[17] = objValueTemp;
                                }
                                if (arrOut != null && arrOut.Length > 0 && j < arrOut.Length)
                                {
                                    str = arrOut[j].Name;
                                    strXml = "<root />";
                                    objValueTemp = new clsDSTRichTextBoxValue();
                                    objValueTemp.m_strText = str;
                                    objValueTemp.m_strDSTXml = strXml;
                                    obj[18] = objValueTemp;
                                    str = arrOut[j].Amount;
                                    strXml = "<root />";
                                    objValueTemp = new clsDSTRichTextBoxValue();
                                    objValueTemp.m_strText = str;
                                    objValueTemp.m_strDSTXml = strXml;
                                    obj[19] = objValueTemp;
                                }

                                // sign counts the rows of the current record, so the first
                                // signer's name lands on the record's first row only. A record
                                // without signers leaves the signer cell empty.
                                sign = sign + 1;
                                if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                                    //用真实姓名替换这两个员工编号
                                {
                                    str = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;//护士
                                    obj[30] = str;

                                }
                                // Rows past the last text piece leave slot 29 empty.
                                if (j < ((String[])objCaseTemp[0]).Length)
                                { //打印当前的记录

                                    //为第一条记录

                                    str = ((string[])objCaseTemp[0])[j];
                                    strXml = ((string[])objCaseTemp[1])[j];
                                    objValueTemp = new clsDSTRichTextBoxValue();
                                    objValueTemp.m_strText = str;
                                    objValueTemp.m_strDSTXml = strXml;

                                    obj[29] = objValueTemp;

                                }

                                // The filled row is stored and a new empty row started, so the
                                // field values appear on the first row only.
                                objValueList.Add(obj);
                                obj = new object[32];
                            }

                            // Reset so the next version's first row gets its own signer name.
                            sign = 0;

                            // The next version's date and time cells are compared against this
                            // version's record time.
                            this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                            // Moves to the next version's detail entry; dropped versions advance
                            // the pointer too, which keeps it aligned with the version index.
                            intDetailPointer = intDetailPointer + 1;
                            blnHaveCase = true;
                            break;

                        }


                        if (!blnHaveCase && intDetailPointer == objDetailList.Count)
                        {//已经打印完所有的检查结果，接下来只打印记录

                            if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                            {
                                obj[4] = null;


                            }

                            int intSignCountOfRecord;
                            intSignCountOfRecord = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;

                            // One row per signer, with the first signer's name on the first row.
                            for (int j = 0; j < intSignCountOfRecord; j++)
                            {
                                if (objCurrent.objSignerArr != null)
                                {
                                    sign++;
                                    if (sign == 1)
                                        //用真实姓名替换这两个员工编号
                                    {
                                        str = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;//护士姓名
                                        obj[30] = str;

                                    }
                                }
                                objValueList.Add(obj);
                                obj = new object[32];
                            }

                            m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                            this.sign = 0;
                        }


                    }   //一条记录的查询时间已经结束
                    while (objDetailList != null && intDetailPointer < objDetailList.Count
                            && objDetailList.Count > 0)
                    {
                        if (intCasePointer < ((string[])((object[])objDetailList[intDetailPointer])[0]).Length)
                        {
                            for (int j = intCasePointer; j < ((string[])((object[])objDetailList[intDetailPointer])[0]).Length; j++)
                            {
                                object[] objCaseTemp = new object[32];
                                this.m_mthSetOtherDetail((object[])objDetailList[intDetailPointer], intDetailPointer, j, null, out objCaseTemp);
                                if (j == 0)
                                {
                                    if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                    {
                                        objCaseTemp[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                    }
                                    objCaseTemp[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                                }

                            }

                            m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;

                            intDetailPointer = intDetailPointer + 1;
                            intCasePointer = 0;
                        }
                    }
                    // The row list is copied into a jagged array; no rows gives a zero-length
                    // array, not null, and the printing loop then prints nothing for the group.
                    object[][] objReturnTemp = new object[(objValueList.Count)][];
                    for (i = 0; i < objValueList.Count; i++)
                    {
                        objReturnTemp[i] = (object[])objValueList[i];
                    }
                    return objReturnTemp;
                }
            }
            catch (Exception e)
            {
                // Any error during conversion shows its message and returns null, so the group is
                // skipped on this page.
                MessageBox.Show(e.Message);
                return null;
            }
        }
   
       
        /// <summary>
        /// Builds a row whose only filled slot is 29, from the text and XML piece at the given
        /// index of a detail entry.
        /// </summary>
        void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsEndocrineDivisionVO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[32];
            string str = ((String[])objDetail[0])[intRowOfCurrentDetail];
            string strXml = ((String[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue objValueTemp = new clsDSTRichTextBoxValue();
            objValueTemp.m_strText = str;
            objValueTemp.m_strDSTXml = strXml;

            objOtherDetail[29] = objValueTemp;

        }

        /// <summary>
        /// One intake or output line: the item name and its amount as parsed from the record's XML.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }
        /// <summary>
        /// Reads the XML as a fragment, so several top-level elements are allowed. Each NAME starts
        /// a new item and each AMOUNT completes the current one and adds it.
        /// "&lt;NAME&gt;a&lt;/NAME&gt;&lt;AMOUNT&gt;100&lt;/AMOUNT&gt;&lt;NAME&gt;b&lt;/NAME&gt;"
        /// yields one item, since the second NAME has no AMOUNT. An AMOUNT before any NAME adds an
        /// item with a null name.
        /// </summary>
        InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            InOrOutItem[] item = null;
            if (string.IsNullOrEmpty(p_strXML))
                return null;
            List<InOrOutItem> arrItems = new List<InOrOutItem>();
            XmlParserContext parserContext = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.Unicode);
            XmlTextReader xmlReader = new XmlTextReader(p_strXML, XmlNodeType.Element, parserContext);
            // With no resolver, external references in the XML are not fetched.
            xmlReader.XmlResolver = null;
            xmlReader.WhitespaceHandling = WhitespaceHandling.None;
            string strText = string.Empty;
            InOrOutItem Item = new InOrOutItem();
            while (xmlReader.Read())
            {
                XmlNodeType nType = xmlReader.NodeType;
                if (nType == XmlNodeType.Element)
                {
                    if (xmlReader.Name == "NAME")
                    {
                        Item = new InOrOutItem();
                        Item.Name = xmlReader.ReadString();
                    }
                    else if (xmlReader.Name == "AMOUNT")
                    {
                        Item.Amount = xmlReader.ReadString();
                        // The struct is added by value, so starting the next item with a new NAME
                        // does not change items already in the list.
                        arrItems.Add(Item);
                    }
                }
            }
            // No complete pairs returns null, not an empty array, which the row builder treats as
            // no items.
            if (arrItems.Count > 0)
            {
                item = arrItems.ToArray();
            }
            return item;
        }

        /// <summary>
        /// Gives the DST XML of a rich-text value for printing; null, other types and null XML all
        /// give "&lt;root /&gt;".
        /// </summary>
        string m_strGetXml(object obj)
        {
            if (obj == null)
            {
                return "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objRichText = (clsDSTRichTextBoxValue)obj;
                return objRichText.m_strDSTXml != null ? objRichText.m_strDSTXml : "<root />";
            }
            else
            {
                return "<root />";
            }
        }
        #endregion




        #region 数据结构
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
        /// Carries the title band values; m_mthPrintTitleInfo draws bed, name, sex, department and
        /// inpatient ID from it.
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
            public clsPrintPageSettingForRecord()
            {
            }
            /// <summary>
            /// Fixed page coordinates for title band items; the field values sit 50 or 60 pixels
            /// right of their labels on the line y 130. Items not listed return (400, 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName: return new PointF(500, 40);
                    case (int)enmItemDefination.Page_Name_Title: return new PointF(480, 65);
                    case (int)enmItemDefination.BedNo_Title: return new PointF(80, 130);
                    case (int)enmItemDefination.BedNo: return new PointF(130, 130);
                    case (int)enmItemDefination.Name_Title: return new PointF(190, 130);
                    case (int)enmItemDefination.Name: return new PointF(240, 130);
                    case (int)enmItemDefination.Sex_Title: return new PointF(340, 130);
                    case (int)enmItemDefination.Sex: return new PointF(390, 130);
                    case (int)enmItemDefination.Dept_Title: return new PointF(440, 130);
                    case (int)enmItemDefination.Dept: return new PointF(490, 130);
                    case (int)enmItemDefination.InPatientID_Title: return new PointF(600, 130);
                    case (int)enmItemDefination.InPatientID: return new PointF(660, 130);
                    default: return new PointF(400, 400);
                }
            }
        }

        /// <summary>
        /// Used only as integer keys for m_getCoordinatePoint; only the title, bed, name, sex,
        /// department and inpatient ID items have coordinates.
        /// </summary>
        enum enmItemDefination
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
            RecordSign2
        }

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
            ColumnsMark2 = 100,
            ColumnsMark3 = 120,
            ColumnsMark4 = 140,
            ColumnsMark5 = 160,
            ColumnsMark6 = 180,
            ColumnsMark7 = 220,
            ColumnsMark8 = 260,
            ColumnsMark9 = 300,
            ColumnsMark10 = 350,
            ColumnsMark11 = 390,
            ColumnsMark12 = 430,
            ColumnsMark13 = 460,
            ColumnsMark14 = 500,
            ColumnsMark15 = 530,
            ColumnsMark16 = 560,
            ColumnsMark17 = 590,
            ColumnsMark18 = 620,
            ColumnsMark19 = 650,
            ColumnsMark20 = 680,
            ColumnsMark21 = 710,
            ColumnsMark22 = 750,
            ColumnsMark23 = 800,
            ColumnsMark24 = 840,
            ColumnsMark25 = 1020

        }
        #endregion
    }
}
