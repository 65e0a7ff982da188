/*
 * Prints a newborn nursing record sheet with System.Drawing: a title block, a ruled grid with
 * column captions, and one row for each line of each kept version's special note, 16 data rows to
 * a page. m_mthSetPrintInfo sets the patient, and m_objGetPrintInfo or m_mthBeginPrint then loads
 * the records through clsRecordsDomain. The public m_mthSetPrintContent instead takes ready
 * content and turns off the first-print write-back. m_mthInitPrintTool must create the fonts and
 * pens before any page is drawn. m_mthAddDataToGrid resumes from counters kept in fields between
 * page calls, and m_mthEndPrint writes first-print dates back and resets those counters.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Emr.ValueObject;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Control;
using System.Collections;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// Implements infPrintRecord, so a print host can drive it through m_mthBeginPrint,
    /// m_mthPrintPage and m_mthEndPrint, passing PrintEventArgs or PrintPageEventArgs as object.
    /// m_mthPrintPage(PageSettings) runs its own preview dialog instead. All paging state lives in
    /// instance fields, so one instance can follow only one print job at a time.
    /// </summary>
    public class clsNewbornNurseRecord_PrintTool : infPrintRecord
    {
        
        #region 属性
        /// <summary>
        /// Created only by m_mthInitPrintContent. m_mthEndPrint reuses it to write first-print
        /// dates back, which it does only when the content was loaded from the data source.
        /// </summary>
        clsRecordsDomain m_objRecordsDomain;
        /// <summary>
        /// Holds the patient header fields and the loaded arrays: transfer records, first-print
        /// dates, first-print flags and m_objPrintDataArr. m_mthSetPrintInfo and the public
        /// m_mthSetPrintContent replace it, and most drawing methods read it without a null check.
        /// </summary>
        clsPrintInfo_NewbornNurseRecord m_objPrintInfo;
        private int intCaseRowCount;
        /// <summary>
        /// Filled by m_mthSplitXmlByBytes for each version in m_objGetRecordsValueArr; their
        /// references are stored into listSummary before the next call assigns them again.
        /// </summary>
        private string[] strCurrentCaseTextArr;
        private string[] strCurrentCaseXmlArr;
        private string[] strCurrentCaseCreateDateArr;
        /// <summary>
        /// Rows of the record being printed, rebuilt by m_objGetRecordsValueArr inside
        /// m_mthAddDataToGrid and read by m_blnPrintOneRowValueCS. In each 34-cell row, cell 4 is
        /// the date, 5 the time, 6 to 30 the fields, 31 one note line and 32 the signer.
        /// </summary>
        private object[][] objDataArr;
        /// <summary>
        /// Raised by m_strConvertObjectValue when a converted cell is marked m_blnUnderDST, and
        /// cleared before each row's note column is read.
        /// </summary>
        private bool m_bSummaryRow;
        /// <summary>
        /// Record date of the last version turned into rows. m_objGetRecordsValueArr compares
        /// against it, leaving the date cell blank on the same day and the time cell blank for the
        /// same moment. m_mthAddDataToGrid puts it back to its pre-build value when a record breaks
        /// across pages.
        /// </summary>
        private DateTime m_dtmPreRecordDate;


        /// <summary>
        /// Data rows already drawn on the current page, counted from 0. Each row's Y position is
        /// derived from it, and m_blnCheckPageChange starts a new page once it exceeds 15, so a
        /// page holds 16 rows.
        /// </summary>
        int m_intCurrentPagePrintRow;
        /// <summary>
        /// Index of the next row of objDataArr to draw; m_blnPrintOneRowValueCS reads it and
        /// advances it after each drawn row.
        /// </summary>
        int m_intCurrentContentRow;

        int m_intMainCurrentPagePrintRow;
        /// <summary>
        /// Index into m_objPrintInfo.m_objTransDataArr of the record being printed. It survives
        /// between page calls so the next page resumes at the same record, and m_mthEndPrintSub
        /// resets it.
        /// </summary>
        int m_intMainCurrentContentRow;
        /// <summary>
        /// Typed copy of the loaded records, built by the private m_mthSetPrintContent and stored
        /// back into m_objPrintInfo.m_objPrintDataArr. m_objGetPrintInfo returns null when that
        /// array is empty.
        /// </summary>
        clsNewbornNurseRecord_DataInfo[] m_objPrintDataArr;
        clsPrintRichTextContext m_objPrintContext;
        clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;
        /// <summary>
        /// These fonts, the pen and the brush are created in m_mthInitPrintTool and disposed in
        /// m_mthDisposePrintTools. Every drawing method assumes they already exist.
        /// </summary>
        Font m_fotTitleFont;
        Font m_fotHeaderFont;
        Font m_fotSmallFont;
        Font m_fotTinyFont;
        Pen m_GridPen;
        SolidBrush m_slbBrush;

        //用于打印数据得到的行数的属性
        int m_intCurrentRecord;//正在打印的记录（第几行数据）
        int m_intNowRowInOneRecord;//每行数据所行的打印的行数

        //病区参数中设置的护士可修改护理记录时限
        string m_strCanModifyTime = "";
        /// <summary>
        /// True while records come from clsRecordsDomain. In that mode m_objGetPrintInfo may load
        /// them and m_mthEndPrint writes first-print dates back. The public m_mthSetPrintContent
        /// sets it false, and m_mthSetPrintInfo sets it true again.
        /// </summary>
        bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Cleared once content is loaded or supplied. A load that returns zero or less leaves it
        /// true, so the next m_objGetPrintInfo call tries again.
        /// </summary>
        bool m_blnWantInit = true;

        string[][] m_strValueArr;

        /// <summary>
        /// Coordinate table for the title block, created in m_mthInitPrintTool and read by
        /// m_mthPrintTitleInfo.
        /// </summary>
        clsPrintPageSettingForRecord m_objPageSetting;

        //用于打印数据特定的属性，取得要打印的内容数组并会记每个内容的分割。
        private int m_intRowNumberForPrintData;
        /// <summary>
        /// Reset to zero by m_blnPrintOneValueCS after every row that did not cause a page break.
        /// </summary>
        private int m_intRowNumberInValueArr;
        private int m_intRowNumberInTempArr;//每个内容分割后的数组中的行数－－
        /// <summary>
        /// Version being turned into rows by m_objGetRecordsValueArr. It is assigned at the top of
        /// every pass through the main loop, dropped versions included, so afterwards it holds the
        /// record's last version.
        /// </summary>
        clsNewbornNurseRecord_VO objCurrent;
        /// <summary>
        /// 第一组表格的坐标
        /// </summary>
        int m_intPosY = 280;
        int intTempDeltaY = 40;
        /// <summary>
        /// Page number printed under the grid. m_blnCheckPageChange increments it on a page break,
        /// and m_mthEndPrintSub and m_mthInitPrintTool reset it to 1.
        /// </summary>
        int intNowPage = 1;
        bool m_blnBeginPrintNewRecord = true;
        bool blnBeginPrintNewRecord = true;
        int intNowRow = 1;
        //每一行的计数
        int sign;
        /// <summary>
        /// Last non-empty date string drawn in the date column. It carries across pages, so the
        /// first row of a page can repeat it when that row's own date cell is blank.
        /// </summary>
        string strTempDate = string.Empty;
        /// <summary>
        /// Item codes passed as int to clsPrintPageSettingForRecord.m_getCoordinatePoint. Only
        /// codes with a case there get their own position; any other code falls to the default
        /// point (400, 400).
        /// </summary>
        enum enmItemDefination
        {
            InPatientID_Title = 0,//住院号标题
            InPatientID = 1,//住院号
            InPatientDate_Title = 2,//入院时间标题
            InPatientDate = 3,//入院时间
            Name_Title = 4,//姓名标题
            Name = 5,//姓名
            Sex_Title = 6,//性别标题
            Sex = 7,//性别
            BedNo_Title = 8,//床号标题
            BedNo = 9,//床号
            Dept_Title = 10,//科室标题
            Dept = 11,//科室
            Page_HjalririaName = 12,//页头医院名称
            Page_Name_Title = 13,//页头记录表名称标题
            Page_Title = 14,//第第页几页前面的"第"
            Page_Num = 15,//第几页
            Page_Of = 16,//共多少页中的"共"
            Page_Count = 17,//多少页中总共页数
            Print_Date_Title = 18,//打印日期标题
            Print_Date = 19,//打印日期
            RecordDate = 20,//记录时间的日期
            RecordTime = 21,//记录时间的时间
            RecordContent = 22,//记录时间的内容
            RecordSign1 = 23,//记录时间的签名
            RecordSign2 = 24
                //记录时间的签名
        }

        /// <summary>
        /// Grid geometry in page units. With TopY 150, RowStep 30 and RowLinesNum 20, the grid runs
        /// from y 150 to 150 + 20 × 30 = 750. The first four steps, 150 to 270, hold the column
        /// captions, which leaves 16 data rows.
        /// </summary>
        private enum enmRecordRectangleInfo
        {
            TopY = 150,  //线所在的Y坐标，从这里起每行下移30个像素
            LeftX = 40, //线所在的最左边的X坐标
            RightX = 1150,  //线所在的最右边的X坐标
            RowStep = 30,  //每行的步进数
            RowLinesNum = 20,  //横线的总数
            VOffSet = 15,  //文本偏移

            ColumnsNum = 20,  //纵线的总数
            /// <summary>
            /// Of these marks, only ColumnsMark1 (80), ColumnsMark11 (400) and ColumnsMark14 (500)
            /// are read, all by the coordinate table. The grid lines and caption spans use literal
            /// x values.
            /// </summary>
            ColumnsMark1 = 80,
            ColumnsMark2 = 110,
            ColumnsMark3 = 140,
            ColumnsMark4 = 170,
            ColumnsMark5 = 200,
            ColumnsMark6 = 230,
            ColumnsMark7 = 260,
            ColumnsMark8 = 290,
            ColumnsMark9 = 320,
            ColumnsMark10 = 360,
            ColumnsMark11 = 400,
            ColumnsMark12 = 430,
            ColumnsMark13 = 470,
            ColumnsMark14 = 500,
            ColumnsMark15 = 540,
            ColumnsMark16 = 580,
            ColumnsMark17 = 620,
            ColumnsMark18 = 670,
            ColumnsMark19 = 700,
            ColumnsMark20 = 730,
            ColumnsMark21 = 760,
            ColumnsMark22 = 790,
            ColumnsMark23 = 820,
            ColumnsMark24 = 870,
            ColumnsMark25 = 900,
            ColumnsMark26 = 930,
            ColumnsMark27 = 1040,
           
        }

        #endregion

        #region 变量


        /// <summary>
        /// Captions drawn over the two custom columns, 910 to 940 and 940 to 970, once for every
        /// printed row. The constructor seeds them, and m_objGetRecordsValueArr overwrites both
        /// from any version whose m_strCUSTOM1_NAME is not empty.
        /// </summary>
        string strCustomName1 = "";
        string strCustomName2 = "";


        #endregion

        #region 构造函数

        /// <summary>
        /// Reads system setting "3001" for
        /// clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR into m_strCanModifyTime.
        /// m_objGetRecordsValueArr reads the same setting again as its hour limit for dropping
        /// edited versions.
        /// </summary>
        public clsNewbornNurseRecord_PrintTool(string p_strCustomName1, string p_strCustomName2)
        {
            strCustomName1 = p_strCustomName1;
            strCustomName2 = p_strCustomName2;
            m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// Leaves m_strCanModifyTime and both custom captions at their empty-string initial values
        /// until a record supplies caption names.
        /// </summary>
        public clsNewbornNurseRecord_PrintTool()
        {
           
        }
        #endregion



        #region 提供给外面的生成数据结构的方法
        //参数有 床号 科室名称 姓名 住院号 性别 年龄
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // A null patient leaves every text empty and the HIS admission date at
            // DateTime.MinValue. The empty inpatient ID then stops both loading and row printing.
            // m_blnWantInit is set here, so m_objGetPrintInfo loads the newly set patient.
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;
            clsEmrPatient_VO emrPatient = p_objPatient;

            // A new info object replaces the previous one, and with it any arrays loaded for the
            // previous patient.
            m_objPrintInfo = new clsPrintInfo_NewbornNurseRecord();
            m_objPrintInfo.m_strInPatentID = emrPatient != null ? emrPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = emrPatient != null ? emrPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = emrPatient != null ? emrPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = emrPatient != null ? emrPatient.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_strBedName = emrPatient != null ? emrPatient.m_strCODE_CHR : "";
            m_objPrintInfo.m_strDeptName = emrPatient != null ? emrPatient.m_strDeptName : "";
            m_objPrintInfo.m_strAreaName = emrPatient != null ? emrPatient.m_strAreaName : "";
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            // The register ID is the key that m_mthInitPrintContent loads by and that
            // m_mthEndPrint writes first-print dates back under.
            m_objPrintInfo.m_StrRegisterId = emrPatient != null ? emrPatient.m_strREGISTERID_CHR : "";
            // The HIS inpatient ID is the number the title block prints after 住院号; m_strInPatentID
            // above is only tested for emptiness.
            m_objPrintInfo.m_strHISInPatientID = emrPatient != null ? emrPatient.m_strHISInPatientID : "";
            m_objPrintInfo.m_dtmHISInPatientDate = emrPatient != null ? emrPatient.m_dtmHISInDate : DateTime.MinValue;

        }
        #endregion

        #region 准备数据和关闭资源
        /// <summary>
        /// Loads the registered patient's records and converts them for printing. Without a prior
        /// m_mthSetPrintInfo it only shows a message. With an empty inpatient ID it returns without
        /// loading.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // An empty inpatient ID means no patient, and the row printer and m_mthEndPrint also
            // stop on it.
            if (m_objPrintInfo.m_strInPatentID == "") return;
            // The domain object is created for the newborn record type on every load and kept in
            // the field for the write-back at the end of printing.
            m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.NewbornNurseRecord);
            // The register ID selects the records. The call fills the transfer records, their
            // first-print dates and their first-print flags in m_objPrintInfo by reference.
            long lngRes = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0, ref m_objPrintInfo.m_objTransDataArr,
                ref m_objPrintInfo.m_dtmFirstPrintDateArr, ref m_objPrintInfo.m_blnIsFirstPrintArr);
            // On zero or less, m_objPrintDataArr is not rebuilt and m_blnWantInit stays true.
            if (lngRes <= 0) return;
            m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);
            // Copied into m_objPrintInfo because m_objGetPrintInfo tests the array there, and the
            // public setter reads it back from there.
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            m_blnWantInit = false;
        }
        //提供给外面用的设置方法而内部使用m_mthSetPrintContent
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // The check compares only the simple class name of the argument.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_NewbornNurseRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // Supplied mode: m_objGetPrintInfo no longer loads, and m_mthEndPrint skips the
            // first-print write-back.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_NewbornNurseRecord)p_objPrintContent;
            // The supplied object also needs m_objTransDataArr, because m_mthAddDataToGrid
            // iterates that array rather than m_objPrintDataArr, and m_mthBeginPrintSub loads from
            // the database when it is null.
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            m_blnWantInit = false;
        }
        /// <summary>
        /// Returns the info object when it holds printable records, otherwise null. In data-source
        /// mode it requires m_mthSetPrintInfo first and loads at most once per patient. In supplied
        /// mode it returns the supplied object without loading.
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
            // A failed or empty load also ends here, so a caller can treat null as nothing to
            // print.
            if (m_objPrintInfo.m_objPrintDataArr == null || m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            return m_objPrintInfo;

        }
        /// <summary>
        /// Must run before any drawing. It creates the fonts, pen, brush and coordinate table used
        /// by every draw call, and resets the record index, the page number and the new-record
        /// flag. The remaining paging counters are reset only by m_mthEndPrintSub.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 20F, FontStyle.Bold); //设置字体。黑体 SimSun
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotSmallFont = new Font("SimSun", 12F);
            m_fotTinyFont = new Font("SimSun", 9F);
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);

            m_objPageSetting = new clsPrintPageSettingForRecord(); //设置打印用的坐标
            m_objPrintContext = new clsPrintRichTextContext(Color.Black, this.m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();

            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }

        /// <summary>
        /// Releases what m_mthInitPrintTool created. Calling it before that throws, because the
        /// fields are still null.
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

        #region 打印函数实现
        /// <summary>
        /// The argument must be a PrintEventArgs; the cast throws otherwise.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// The argument must be a PrintPageEventArgs. One call draws one page and decides
        /// HasMorePages.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        #endregion

        #region 各个接口对应打印的方法
        /// <summary>
        /// Shows the module's preview dialog modally and wires its begin, end, content and frame
        /// events to this instance. The frame event draws the title, grid and captions, and the
        /// content event draws the data rows, so a complete page needs both.
        /// </summary>
        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            frmPrintPreviewDialogPF previewDialog = new frmPrintPreviewDialogPF();
            // The handlers are attached to a fresh dialog on each call, so repeated previews do
            // not accumulate handlers on one dialog.
            previewDialog.m_evtBeginPrint += new PrintEventHandler(frmPreview_m_evtBeginPrint);
            previewDialog.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            previewDialog.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            previewDialog.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            previewDialog.ShowDialog();
        }

        private void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            this.m_mthBeginPrint(e);
        }

        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            this.m_mthEndPrint(e);
        }

        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // Data rows and page number only; the frame comes from the PrintFrame event.
            this.m_mthAddDataToGrid(e);
        }

        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Same order as m_mthPrintPageSub: title, then grid lines, then the column captions
            // drawn inside the grid.
            this.m_mthPrintTitleInfo(e);
            this.m_mthPrintRectangleInfo(e);
            this.m_mthPrintHeaderInfo(e);
        }

        #endregion

        #region Print方法的回调函数

        bool blnPrintFrame = false;
        /// <summary>
        /// Writes the first print date back for records printed for the first time, then resets the
        /// paging state. It skips the write-back when the content was supplied through
        /// m_mthSetPrintContent(object) or the inpatient ID is empty, and then only resets the
        /// paging state.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            //objArg是PrintEventArgs类型
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }
            //更改标志位，和任何修改一样影响病历质量。这是不合理的，是个历史遗留问题。
            if (!((PrintEventArgs)p_objPrintArg).Cancel

               && m_objPrintInfo.m_blnIsFirstPrintArr != null)//如果打印成功
            {
                // IDs and open dates are collected in parallel lists, so position k in one list
                // matches position k in the other in the update call.
                ArrayList listDocumentID = new ArrayList();
                ArrayList listRecordDate = new ArrayList();
                int intValidIDIndex = -1;
                // Flags, transfer records and first-print dates share indexes. Example: flags
                // false, true, true send records 1 and 2, with the first-print date taken from
                // index 2, the last flagged one.
                for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                {
                    if (m_objPrintInfo.m_blnIsFirstPrintArr[i])
                    {
                        listDocumentID.Add(m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                        listRecordDate.Add(m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                        intValidIDIndex = i;
                    }
                }

                // Nothing is written when no record is printed for the first time.
                if (intValidIDIndex >= 0)
                {//偷用m_objPrintInfo.m_dtmFirstPrintDateArr的第一个时间值设置首次打印时间，将近来就可设。
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId,
                        (int[])listDocumentID.ToArray(typeof(int)),
                        (DateTime[])listRecordDate.ToArray(typeof(DateTime)), m_objPrintInfo.m_dtmFirstPrintDateArr[intValidIDIndex]);
                }
            }
            // Runs on both paths, so the next job starts at page 1 with the first record.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 记录类型和记录的赋值
        /// </summary>
        /// <param name="p_objTransDataArr">记录的数组</param>
        /// <param name="p_dtmFirstPrintDate">首次打印时间的数组</param>
	    private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try
            {
                // Both arrays must be non-null and of equal length; the dates are only checked for
                // length. On failure a message is shown and m_objPrintDataArr keeps its previous
                // value.
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }

                m_objPrintDataArr = new clsNewbornNurseRecord_DataInfo[p_objTransDataArr.Length];

                ArrayList objTempArr = new ArrayList();
                objTempArr.AddRange(p_objTransDataArr);

                // ArrayList.ToArray with a type casts every element, so an element that is not a
                // clsNewbornNurseRecord_DataInfo throws InvalidCastException, which the catch only
                // writes to the console.
                m_objPrintDataArr = (clsNewbornNurseRecord_DataInfo[])objTempArr.ToArray(typeof(clsNewbornNurseRecord_DataInfo));
            }
            catch (Exception objEx)
            {
                Console.WriteLine(objEx.Message);
            }
        }

        /// <summary>
        /// 按照创建时间排序
        /// </summary>
        /// <param name="p_objTansDataInfoArr"></param>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // ArrayList.Sort uses each element's own IComparable implementation, so the order is
            // whatever clsTransDataInfo defines. The ref parameter then receives a new, sorted
            // array.
            ArrayList listTransDataInfoTemp = new ArrayList(p_objTansDataInfoArr);
            listTransDataInfoTemp.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])listTransDataInfoTemp.ToArray(typeof(clsTransDataInfo));
        }

        /// <summary>
        /// Loads only when no transfer records are loaded yet, so content supplied through the
        /// public setter, or loaded earlier, is kept. m_objPrintInfo must not be null here.
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {

            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }
        }

        /// <summary>
        /// Draws one full page in the fixed order title, grid, captions and data rows. HasMorePages
        /// starts false, so only m_mthAddDataToGrid can request another page. An exception is shown
        /// in a message box together with its stack trace.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            try
            {
                p_objPrintPageArg.HasMorePages = false;
                this.m_mthPrintTitleInfo(p_objPrintPageArg);
                this.m_mthPrintRectangleInfo(p_objPrintPageArg);
                this.m_mthPrintHeaderInfo(p_objPrintPageArg);
                this.m_mthAddDataToGrid(p_objPrintPageArg);

            }
            catch (Exception objEx)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(objEx.Message + "\r\n" + objEx.StackTrace);
            }
        }

        /// <summary>
        /// Puts the record, row and page counters back to the start, so a reprint or another
        /// preview pass begins at page 1 with the first record. m_dtmPreRecordDate and strTempDate
        /// are not changed here.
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

        #region 输出护理记录单表头信息
        /// <summary>
        /// Draws the sheet title, a 3-unit-thick rule at y 110 from x 80 to 1080, and label/value
        /// pairs on the line at y 130. Each label carries underscores, and its value is drawn at
        /// its own x over them; for example 床号 sits at x 80 and the bed name at x 130.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            clsEveryRecordPageInfo objCurrnetRowInfo = new clsEveryRecordPageInfo();
            objCurrnetRowInfo.strAge = m_objPrintInfo.m_strAge;
            objCurrnetRowInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            objCurrnetRowInfo.strBedNo = m_objPrintInfo.m_strBedName;
            objCurrnetRowInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            objCurrnetRowInfo.strSex = m_objPrintInfo.m_strSex;
            objCurrnetRowInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            objCurrnetRowInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            objCurrnetRowInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            objCurrnetRowInfo.strPrintDate = m_objPrintInfo.m_strInPatentID != "" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";

            // Page_Name_Title resolves to (500, 65) in clsPrintPageSettingForRecord.
            e.Graphics.DrawString("护 理 记 录 单（新生儿）", new System.Drawing.Font("黑体", 18), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            e.Graphics.DrawLine(new Pen(Color.Black, 3F), 80, 110, 1080, 110);
            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(objCurrnetRowInfo.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));
            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(objCurrnetRowInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));
            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(objCurrnetRowInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));
            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(objCurrnetRowInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));
            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(objCurrnetRowInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
        }

        /// <summary>
        /// Centres text across the cell from x to x1 in a box y1 - y high. Text longer than
        /// iLimitLenth + 1 characters uses fotSmall from y + 1; exactly iLimitLenth + 1 uses
        /// fotSmall from y + yOff; shorter text uses fotNormal from y + yOff. Row cells pass limit
        /// 6 and offset 15: "36.5" starts at y + 15, while an 8-character value starts at y + 1 and
        /// can wrap within the full 30-unit height.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF r = new RectangleF(x, y + 1, x1 - x, y1 - y);

            RectangleF r1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat p_objStringFormat = new StringFormat();
            p_objStringFormat.Alignment = StringAlignment.Center;
            // LineLimit makes GDI+ lay out only lines that fit entirely inside the layout box.
            p_objStringFormat.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, r, p_objStringFormat);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, r1, p_objStringFormat);
                }

            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, r1, p_objStringFormat);
            }


        }
        /// <summary>
        /// Single-font variant: it always starts at y + yOff, with the same centring and whole-line
        /// rule.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF r = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat p_objStringFormat = new StringFormat();
            p_objStringFormat.Alignment = StringAlignment.Center;
            p_objStringFormat.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, r, p_objStringFormat);
        }

        /// <summary>
        /// Wraps a value with the modifying user's ID and name into DST XML through
        /// ctlRichTextBox.clsXmlTool, passing black and white as the two colours.
        /// m_objGetRecordsValueArr uses it for a field whose value changes in the next version of
        /// the same record.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }
        /// <summary>
        /// Chooses the rectangle the same way as the overload above, but always draws in
        /// m_fotSmallFont with a black brush, whatever fonts are passed. The caption calls pass
        /// limit 0 and y1 equal to y, so the box height is zero. A one-character caption such as 左
        /// starts at y + yOff, which is y here, and longer ones start at y + 1.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            RectangleF r = new RectangleF(x, y + 1, x1 - x, y1 - y);

            RectangleF r1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat p_objStringFormat = new StringFormat();
            p_objStringFormat.Alignment = StringAlignment.Center;
            p_objStringFormat.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, this.m_fotSmallFont, System.Drawing.Brushes.Black, r, p_objStringFormat);
                }
                else
                {
                    g.DrawString(strContent, this.m_fotSmallFont, System.Drawing.Brushes.Black, r1, p_objStringFormat);
                }

            }
            else
            {
                g.DrawString(strContent, this.m_fotSmallFont, System.Drawing.Brushes.Black, r1, p_objStringFormat);
            }

        }
        
        /// <summary>
        /// Draws the column captions inside the grid from m_mthPrintRectangleInfo, each centred
        /// over the x span of its column. For example, 瞳孔 spans 150 to 270 over 直径 (150 to 210) and
        /// 对光反射 (210 to 270), each split into 左 and 右 at 30-unit steps. "\n" stacks characters
        /// vertically in the narrow columns. The custom column captions at 910 to 970 are drawn per
        /// row by m_blnPrintOneRowValueCS.
        /// </summary>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            // 日期 and 时间 sit on opposite sides of the diagonal that m_mthPrintRectangleInfo draws
            // through the 40 to 120 caption cell.
            e.Graphics.DrawString("日期", this.m_fotHeaderFont, m_slbBrush, 50, 170);
            e.Graphics.DrawString("时间", this.m_fotHeaderFont, m_slbBrush, 80, 240);
            // 意 and 识 are stacked in the 120 to 150 column, starting at y 190.
            this.m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0, 120, 190, 150, 190, 0, 0, "意\n识", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,150,157,270,157, 0, 0, "瞳孔", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0, 150, 180, 210, 180, 0, 0, "直径\n mm", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0, 210, 180, 270, 180, 0, 0, "对光\n反射", e.Graphics);

            this.m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0,150,235, 180, 235, 0, 0, "左", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0,180,235, 210, 235, 0, 0, "右", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0,210,235, 240, 235, 0, 0, "左", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0,240,235,270,235, 0, 0, "右", e.Graphics);


            // T, P/HR and R have no sub-columns, so their captions start near the top of the
            // caption area and blank lines push the units lower.
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,270,157, 300, 157, 0, 0, "T\n\n\n℃", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,300,147,330,147, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,330,157, 360, 157, 0, 0, "R\n\n次\n/\n分", e.Graphics);
            //血氧饱和度
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,360,157,400, 157, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);
            //入
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0, 400, 157, 470, 157, 0, 0, "入", e.Graphics);
            // 入 and 出 each head a content sub-column and an amount sub-column, matching row cells
            // 15 and 16 and cells 17 and 18.
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0, 400, 200, 440, 200, 0, 0, "内\n容", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0, 440, 200, 470, 200, 0, 0, "量\nml", e.Graphics);
            //出
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,470,157,540, 157, 0, 0, "出", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,470,200,510, 200, 0, 0, "内\n容", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,510,200,540, 200, 0, 0, "量\nml", e.Graphics);

            // Feeding (540 to 620), oxygen (620 to 710) and incubator (710 to 770) each divide at
            // the sub-column lines that start at y 180.
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,540,157,620, 157, 0, 0, "喂养", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,540,200,580, 200, 0, 0, "方\n式", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,580,200,620, 200, 0, 0, "类\n型", e.Graphics);

            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,620,157,710, 157, 0, 0, "吸氧", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,620,200,660, 200, 0, 0, "方\n式", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,660,200,710, 200, 0, 0, "流量\n\nL/min", e.Graphics);


            this.m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0, 710, 157, 770, 157, 0, 0, "温箱", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0, 710, 190, 740, 190, 0, 0, "箱\n温\n℃", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0, 740, 190, 770, 190, 0, 0, "湿\n度\n%", e.Graphics);

            // 光疗及护理 is centred over 770 to 865, above its three sub-columns at 770 to 800, 800 to
            // 830 and 830 to 860.
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,770,157,865,157, 0, 0, "光疗及护理", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,770,200,800, 200, 0, 0, "光\n疗", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,800,190,830, 190, 0, 0, "眼\n部\n保\n护", e.Graphics);
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,830,190,860, 190, 0, 0, "会\n阴\n保\n护", e.Graphics);

            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,860,175,910, 175, 0, 0, "脐\n部\n情\n况", e.Graphics);
            // 特殊情况记录 covers 970 to 1080, where each row prints one line of the special note
            // through clsPrintRichTextContext.
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,970,205,1080, 205, 0, 0, "特殊情况记录", e.Graphics);


            //护士签名
            this.m_mthDrawMultiString(this.m_fotSmallFont , this.m_fotSmallFont, 0,1080,190,1150, 190, 0, 0, "护士\n签名", e.Graphics);
        }

        /// <summary>
        /// Draws the grid. Full-width horizontal lines run at y = 150 + 30 × i. For i = 1 and i = 2
        /// it draws partial caption rules instead, and the i++ inside the i = 2 branch also skips i
        /// = 3. Full lines therefore appear at y 150, 270, 300 and so on up to 750, leaving the
        /// caption area from 150 to 270 and 16 data rows below it.
        /// </summary>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            for (int i = 0; i <= 20; i++)
            {

                //通过实验基本可推断每行30的高度用起来最舒服 

                if (i != 1 && i != 2)
                {
                    e.Graphics.DrawLine(m_GridPen, 40, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, (int)enmRecordRectangleInfo.RightX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                }
                else if (i == 1)
                {
                    // Diagonal from (120, 150) to (40, 270) across the date/time caption cell; 3 +
                    // i with i = 1 puts its lower end at 150 + 30 × 4.
                    e.Graphics.DrawLine(m_GridPen, 120, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (3 + (int)i));
                    // Rules at y 180 under the group captions, spanning the pupil through blood
                    // oxygen columns and the intake through nursing columns.
                    e.Graphics.DrawLine(m_GridPen, 150, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, 360, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                    e.Graphics.DrawLine(m_GridPen, 400, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, 860, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                }
                else if (i == 2)
                {
                    // Rule at y 150 + 60 + 10 = 220 under 直径 and 对光反射 and above their 左 and 右
                    // cells; the i++ that follows skips y 240.
                    e.Graphics.DrawLine(m_GridPen, 150, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i + 10, 270, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i + 10);
                    i++;
                }
            }

            // 20 row steps of 30 give 600, so every vertical line ends at y 750.
            int recordrowsLine = (int)enmRecordRectangleInfo.RowLinesNum * (int)enmRecordRectangleInfo.RowStep;//画出来的表格要延伸多少行2's 
            // Sub-column dividers start at y 180, below the group captions; the pupil left/right
            // dividers start lower, at 220.
            int intSubTopY = (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep;
            int intPupilTopY = (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * 2 + 10;
            //左侧行的设定,主要是添加一些细节

            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 120, (int)enmRecordRectangleInfo.TopY, 120, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 150, (int)enmRecordRectangleInfo.TopY, 150, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            // x 180 and x 240 divide left from right under the two pupil captions, and x 210
            // divides diameter from light reflex from y 180 down.
            e.Graphics.DrawLine(m_GridPen, 180, intPupilTopY, 180, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 210, intSubTopY, 210, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 240, intPupilTopY, 240, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 270, (int)enmRecordRectangleInfo.TopY, 270, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 300, (int)enmRecordRectangleInfo.TopY, 300, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 330, (int)enmRecordRectangleInfo.TopY, 330, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 360, (int)enmRecordRectangleInfo.TopY, 360, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 400, (int)enmRecordRectangleInfo.TopY, 400, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 440, intSubTopY, 440, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 470, (int)enmRecordRectangleInfo.TopY, 470, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 510, intSubTopY, 510, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 540, (int)enmRecordRectangleInfo.TopY, 540, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 580, intSubTopY, 580, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 620, (int)enmRecordRectangleInfo.TopY, 620, (int)enmRecordRectangleInfo.TopY + recordrowsLine);

            e.Graphics.DrawLine(m_GridPen, 660, intSubTopY, 660, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 710, (int)enmRecordRectangleInfo.TopY, 710, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 740, intSubTopY, 740, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 770, (int)enmRecordRectangleInfo.TopY, 770, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 800, intSubTopY, 800, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 830, intSubTopY, 830, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 860, (int)enmRecordRectangleInfo.TopY, 860, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            // Lines at 910, 940 and 970 bound the two custom columns; 970 to 1080 holds the note
            // and 1080 to 1150 the signature.
            e.Graphics.DrawLine(m_GridPen, 910, (int)enmRecordRectangleInfo.TopY, 910, (int)enmRecordRectangleInfo.TopY + recordrowsLine);

            e.Graphics.DrawLine(m_GridPen, 940, (int)enmRecordRectangleInfo.TopY, 940, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 970, (int)enmRecordRectangleInfo.TopY, 970, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, 1080, (int)enmRecordRectangleInfo.TopY, 1080, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.RightX, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.RightX, (int)enmRecordRectangleInfo.TopY + recordrowsLine);
        }

        #endregion

        #region 向Grid中添加数据
        /// <summary>
        /// Draws the page number, then data rows starting at the record where the previous page
        /// stopped. Every record is rebuilt into rows on each visit, so a record split across pages
        /// is rebuilt on the next page, and printing resumes at its saved row index. The method
        /// returns as soon as a row does not fit, after setting HasMorePages.
        /// </summary>
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            intNowRow = 1;
            int intrectanglebottom = 760;
            // The page number is drawn below the grid, whose bottom is taken as 760, before the
            // patient check, so a sheet without a patient still shows 第 1 页.
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940, intrectanglebottom + 10);
            if (m_objPrintInfo.m_strInPatentID == "") return;
            m_intCurrentRecord = 0;
            //遍历每行数据
            for (int i = this.m_intMainCurrentContentRow; i < m_objPrintInfo.m_objTransDataArr.Length; i++)
            {

                // Each transfer record must be a clsNewbornNurseRecord_DataInfo; the cast throws
                // otherwise.
                clsNewbornNurseRecord_DataInfo objCurrectRecordInfo = new clsNewbornNurseRecord_DataInfo();
                objCurrectRecordInfo = (clsNewbornNurseRecord_DataInfo)m_objPrintInfo.m_objTransDataArr[i];

                // Building the rows moves m_dtmPreRecordDate forward, so its earlier value is kept
                // here. On a page break it is restored, and the rebuild on the next page blanks
                // the same date and time cells that this page did.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                objDataArr = this.m_objGetRecordsValueArr(objCurrectRecordInfo);
                if (objDataArr != null)
                {
                    // m_intCurrentContentRow indexes objDataArr and survives between PrintPage
                    // calls. After a page break the same record is rebuilt and printing continues
                    // at the row that did not fit. It is reset in m_mthEndPrintSub and when
                    // moving on to the next record.
                    m_intCurrentRecord = m_intCurrentContentRow;
                    while (m_intCurrentRecord < objDataArr.Length)
                    {
                        //分割或不分割的都在这里进行打印等操作
                        enmReturnValue enmReturnValue = m_blnPrintOneValueCS(e, m_intPosY);

                        if ((int)enmReturnValue == -1)//失败
                        {
                            e.HasMorePages = false;
                        }

                        // Page break: the unprinted row index and the pre-build date are saved,
                        // and the method returns with HasMorePages true, so the host calls again
                        // for the next page.
                        if (enmReturnValue == enmReturnValue.ReturnValueTwo)//打印部分
                        {
                            m_intRowNumberForPrintData = m_intCurrentRecord;
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            m_intPosY = 280;
                            e.HasMorePages = true;
                            return;
                        }
                        else if (enmReturnValue == enmReturnValue.ReturnValueOne)//打印完成
                        {
                            // Set false after every drawn row. A later break sets it true again,
                            // so the last row of the last record leaves it false and ends the job.
                            e.HasMorePages = false;
                            blnBeginPrintNewRecord = true;

                        }

                        // Kept in step with m_intCurrentContentRow, which the row printer advances
                        // by itself.
                        m_intCurrentRecord++;
                    }
                    // Advanced only once every row of the record is printed. A null objDataArr
                    // advances it in the else branch below.
                    m_intCurrentContentRow = 0;
                    m_intMainCurrentContentRow++;
                }
                else
                {
                    m_intMainCurrentContentRow++;
                    continue;
                }

            }
            return;

        }

        /// <summary>
        /// 打印记录到边界为止
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_intBottomY">当前的Y值</param>
        /// <returns></returns>
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            // Passes the row printer's result through; the two row counters below survive only
            // across a page break.
            enmReturnValue p_enmReturnValue
                 = m_blnPrintOneRowValueCS(e);
            if (p_enmReturnValue != enmReturnValue.ReturnValueTwo)
            {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }

            return p_enmReturnValue;
        }

        /// <summary>
        /// Turns a row cell into the text to draw. Null becomes an empty string. A
        /// clsDSTRichTextBoxValue, matched by simple class name, gives its m_strText, or an empty
        /// string when that is null. Anything else uses ToString. The date, time and signer cells
        /// hold plain strings.
        /// </summary>
        private string m_strConvertObjectValue(object obj)
        {
            string value = "";
            if (obj == null)
            {
                value = "";
            }
            else
                if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue p_objDSTRichTextBoxValue = (clsDSTRichTextBoxValue)obj;
                if (p_objDSTRichTextBoxValue.m_blnUnderDST)
                {
                    m_bSummaryRow = true;
                }
                value = (p_objDSTRichTextBoxValue.m_strText != null) ? p_objDSTRichTextBoxValue.m_strText : "";
            }
            else
            {
                value = obj.ToString();
            }
            return value;

        }

        /// <summary>
        /// 检查一页是否已经不够用了需要换页
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            // Checked before each row. With 16 rows already drawn the counter is 16, which exceeds
            // 15, so it resets the counter, advances the page number and reports a break. Example:
            // a 20-row record starting at the top of a page prints rows 0 to 15; the call for row
            // 16 reports the break, and page 2 begins with row 16.
            if (m_intCurrentPagePrintRow >15)
            {
                m_intCurrentPagePrintRow = 0;
                intNowPage++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Draws the objDataArr row at m_intCurrentContentRow into page row
        /// m_intCurrentPagePrintRow, unless the page is full. Each non-empty cell is drawn between
        /// fixed x bounds that match the captions, and both counters advance at the end.
        /// </summary>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            string p_strValue;


            CharacterRange[] stringRanges = new CharacterRange[1];
            stringRanges[0] = new CharacterRange(0, 0);


            RectangleF layoutRectangle = new RectangleF(0, 0, 10000, 100);

            StringFormat p_objStingFormat = new StringFormat(StringFormatFlags.LineLimit);

            if (m_blnCheckPageChange(e))
            {
                return enmReturnValue.ReturnValueTwo;
            }

            // Line breaks are removed before the custom captions are drawn at y 190. They are
            // drawn again in the same place for every row.
            strCustomName1 = strCustomName1.Replace("\r\n", "");
            this.m_mthDrawMultiString(m_fotSmallFont, this.m_fotSmallFont, 0, 910,190, 940, 190, 0, 0, strCustomName1, e.Graphics);
            strCustomName2 = strCustomName2.Replace("\r\n", "");
            this.m_mthDrawMultiString(m_fotSmallFont, this.m_fotSmallFont, 0, 940,190, 970, 190, 0, 0, strCustomName2, e.Graphics);

            int x =(int) enmRecordRectangleInfo.LeftX;
            int x1 = 0;
            // The cell top is 150 + 30 × (page row + 3) + 23, and the bottom is 30 below it. Page
            // row 0 gives 263 to 293; page row 2 gives 150 + 150 + 23 = 323 to 353. Cell text then
            // adds VOffSet 15.
            int y = (int)enmRecordRectangleInfo.TopY + ((int)enmRecordRectangleInfo.RowStep) * (m_intCurrentPagePrintRow+3) + 23;
            int y1 = (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (m_intCurrentPagePrintRow + 4) + 23;
            int xOff = (int)enmRecordRectangleInfo.VOffSet;
            int index = 4;

            // Cell 4 holds the date string, filled only on a new day. It is drawn in the tiny font
            // at (46, y + 10), so page row 0 puts it at y 273.
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    e.Graphics.DrawString(p_strValue, this.m_fotTinyFont, System.Drawing.Brushes.Black, x + 6, y + 10);
                    strTempDate = p_strValue;//暂存时间
                }
                //当前记录的记录时间为空。上一行的没显示（行数不够写不下，换行），再显示一遍
                if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && p_strValue.Trim().Length == 0)
                {
                    e.Graphics.DrawString(strTempDate, this.m_fotTinyFont, System.Drawing.Brushes.Black, x + 6, y + 10);
                }
            }
            index = 5;
            // Cell 5 holds the HH:mm time, drawn lower and further right in the same cell at (60,
            // y + 25).
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    
                    e.Graphics.DrawString(p_strValue, this.m_fotTinyFont, System.Drawing.Brushes.Black, x + 20, y + 25);
                }
            }
            #region 设置坐标
            x = 120;
            x1 = 150;
            #endregion
            // Cells 6 to 30 follow one pattern: centred between x and x1 with limit 6 and offset
            // 15. Cell 6 is the 意识 column at 120 to 150; cells 7 and 8 are the pupil diameters,
            // and cells 9 and 10 the light reflexes, left before right.
            index = 6;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 150;
            x1 = 180;
            #endregion
            index = 7;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 180;
            x1 = 210;
            #endregion
            index = 8;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 210;
            x1 = 240;
            #endregion
            index = 9;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 240;
            x1 = 270;
            #endregion
            index = 10;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 270;
            x1 = 300;
            #endregion
            // Cells 11 to 14 fill the T, P/HR, R and blood oxygen columns between x 270 and 400.
            index = 11;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 300;
            x1 = 330;
            #endregion
            index = 12;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 330;
            x1 = 360;
            #endregion
            index = 13;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 360;
            x1 = 400;
            #endregion
            index = 14;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 400;
            x1 = 440;
            #endregion
            // Cells 15 to 18 fill the intake and output content and amount columns between x 400
            // and 540.
            index = 15;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 440;
            x1 = 470;
            #endregion
            index = 16;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 470;
            x1 = 510;
            #endregion
            index = 17;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 510;
            x1 = 540;
            #endregion
            index = 18;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 540;
            x1 = 580;
            #endregion
            // Cells 19 to 22 fill feeding way and type and oxygen way and flow, between x 540 and
            // 710.
            index = 19;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 580;
            x1 = 620;
            #endregion
            index = 20;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 620;
            x1 = 660;
            #endregion
            index = 21;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 660;
            x1 = 710;
            #endregion
            index = 22;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 710;
            x1 = 740;
            #endregion
            // Cells 23 and 24 fill the incubator temperature and humidity columns between x 710
            // and 770.
            index = 23;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 740;
            x1 = 770;
            #endregion
            index = 24;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 770;
            x1 = 800;
            #endregion
            // Cells 25 to 28 fill phototherapy, eye protection, perineum protection and the navel
            // column, between x 770 and 910.
            index = 25;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 800;
            x1 = 830;
            #endregion
            index = 26;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 830;
            x1 = 860;
            #endregion
            index = 27;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 860;
            x1 = 910;
            #endregion
            index = 28;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 910;
            x1 = 940;
            #endregion
            // Cells 29 and 30 fill the two custom columns, whose captions come from strCustomName1
            // and strCustomName2.
            index = 29;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            x = 940;
            x1 = 970;
            #endregion
            index = 30;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, 10, (int)enmRecordRectangleInfo.VOffSet, p_strValue, e);
                }
            }
            #region 设置坐标
            // Cleared before the note cell is read; m_strConvertObjectValue raises it again when
            // that cell is marked m_blnUnderDST.
            m_bSummaryRow = false;//先设置为false，再判断值
            x = 970;
            x1 = 1080;
            #endregion
            index = 31;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            // Cell 31 carries one note line with its DST XML, and m_strGetXml falls back to "<root
            // />" when there is none.
            string p_strValueXml = this.m_strGetXml(objDataArr[m_intCurrentContentRow][index]);
            // A fresh context for each row, built with a 10-point font whose family name is empty,
            // receives the line's text and XML before printing.
            clsPrintRichTextContext p_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("", 10F));
            p_objPrintContext.m_mthSetContextWithAllCorrect(p_strValue, p_strValueXml);
            if (p_strValue.Trim().Length != 0)
            {
                // The note line starts at x 970 and y + 15, the same vertical offset the other
                // cells use.
                p_objPrintContext.m_mthPrintLine(180, x, y + xOff, e.Graphics);
            }
            #region 设置坐标
            x = 1080;
            x1 = 1190;
            #endregion
            index = 32;
            p_strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][index]);
            {
                if (p_strValue.Trim().Length != 0)
                {
                    // Cell 32 is the signer's name, present only on a version's first row. Names
                    // longer than 5 characters are split: a 7-character name prints 5 characters
                    // at y + 5 and 2 at y + 25, and shorter names print at y + 15.
                    if (p_strValue.Length > 5)
                    {
                        e.Graphics.DrawString(p_strValue.Substring(0, 5), this.m_fotTinyFont, m_slbBrush, x, y + 5);
                        e.Graphics.DrawString(p_strValue.Substring(5), this.m_fotTinyFont, m_slbBrush, x, y + 25);
                    }
                    else
                    {
                        e.Graphics.DrawString(p_strValue, this.m_fotTinyFont, m_slbBrush, x, y + xOff);
                    }
                }
            }
            // Both counters advance only after a full row is drawn, which lets a page break retry
            // the same row on the next page.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;

            return enmReturnValue.ReturnValueOne;
        }

        /// <summary>
        /// //对数据分组，主要是对人工修饰记录时分组
        /// </summary>
        /// <param name="p_objTransDataInfo"></param>
        /// <returns></returns>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Turns a record's versions (m_objRecordArr) into rows of 34 cells. A version edited
            // by its creator within the hour limit is dropped in favour of the next version.
            // Changed fields carry DST XML, and newly filled fields turn red. Each kept version
            // gives one row per line of its special note, with the field values and the signer on
            // the first row.
            try
            {
                ArrayList list = new ArrayList();
                ArrayList listSummary = new ArrayList();
                int intRow = 0;
                int intNormalLength = 0;
                bool blnContainThisRecord = false;
                bool blnSummaryPrinted = false;
                clsNewbornNurseRecord_DataInfo p_objNewbornNurseRecordPrintInfo = new clsNewbornNurseRecord_DataInfo();
                p_objNewbornNurseRecordPrintInfo = (clsNewbornNurseRecord_DataInfo)p_objTransDataInfo;
                // A record without versions yields null, and m_mthAddDataToGrid moves on to the
                // next record.
                if (p_objNewbornNurseRecordPrintInfo.m_objRecordArr == null && p_objNewbornNurseRecordPrintInfo.m_objRecordArr == null)
                {
                    return null;
                }
                object[] o_objRecord;
                if (p_objNewbornNurseRecordPrintInfo.m_objRecordArr != null)
                {
                    // 先统计人工修饰数据
                    string strRAWDATA_RIGHT = "";
                    string strSPECIAL_XML = "";
                    // Pass 1 splits every version's special note with m_mthSplitXmlByBytes at 28,
                    // keeping text lines and XML lines in step. listSummary therefore holds one
                    // entry per version, at that version's index.
                    for (int i = 0; i < p_objNewbornNurseRecordPrintInfo.m_objRecordArr.Length; i++)
                    {
                        clsNewbornNurseRecord_VO objRcrd = p_objNewbornNurseRecordPrintInfo.m_objRecordArr[i];
                        o_objRecord = new object[3];
                        strRAWDATA_RIGHT = objRcrd.m_strSPECIAL_RIGHT;
                        strSPECIAL_XML = objRcrd.m_strSPECIAL_XML;
                        // Every version that has a custom name overwrites both captions, so the
                        // last such version built so far decides the custom captions printed.
                        if (objRcrd.m_strCUSTOM1_NAME != "")
                        {
                            strCustomName1=objRcrd.m_strCUSTOM1_NAME;
                            strCustomName2=objRcrd.m_strCUSTOM2_NAME;
                        }
                        ctlRichTextBox.m_mthSplitXmlByBytes(strRAWDATA_RIGHT, strSPECIAL_XML, 28,
                            out strCurrentCaseTextArr, out strCurrentCaseXmlArr);

                        o_objRecord[0] = strCurrentCaseTextArr;
                        o_objRecord[1] = strCurrentCaseXmlArr;
                        o_objRecord[2] = this.strCurrentCaseTextArr.Length;
                        listSummary.Add(o_objRecord);
                    }
                }

                if (p_objNewbornNurseRecordPrintInfo.m_objRecordArr != null)
                    intNormalLength = p_objNewbornNurseRecordPrintInfo.m_objRecordArr.Length;


                int m_intRow = 0;
                int m_intMinHour = 0;
                try
                {
                    // Same setting "3001" that the constructor reads, parsed here as whole hours.
                    // Any parse failure, such as an empty or non-numeric value, falls back to 6.
                    m_intMinHour = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    m_intMinHour = 6;
                }

                // At the top of each pass intRow equals i, because every pass advances it exactly
                // once: either when it drops the version or after it emits the version's note
                // rows.
                for (int i = 0; i < intNormalLength; i++)
                {
                    blnSummaryPrinted = false;


                    //开始打印正常数据
                    o_objRecord = new object[34];
                    objCurrent = p_objNewbornNurseRecordPrintInfo.m_objRecordArr[i];

                    // For the last version, the next version is an empty new object rather than
                    // null, so the objNext != null tests below pass and the field comparisons
                    // decide.
                    clsNewbornNurseRecord_VO objNext = new clsNewbornNurseRecord_VO();
                    if (i < intNormalLength - 1)
                        objNext = p_objNewbornNurseRecordPrintInfo.m_objRecordArr[i + 1];

                    // The first version has no previous version, so none of its fields turn red.
                    clsNewbornNurseRecord_VO objPre = null;
                    if (i > 0)
                        objPre = p_objNewbornNurseRecordPrintInfo.m_objRecordArr[i - 1];

                    //若下一条记录为同一条记录的修改，则暂时不处理当前记录而直接执行下一次循环.并进入下次循环
                    if (objNext != null)
                    {
                        // Drop rule: same creation and open time, the next version modified by
                        // this version's creator, and a gap between modify times under the limit.
                        // Example with a limit of 6: edits at 08:00 and 10:00, a 2-hour gap, print
                        // only the later one; edits at 08:00 and 15:00, a 7-hour gap, print both.
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                            && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                            && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)//修改时间在设定的时限内不打印第首次的记录而只显示最后一次修改的记录
                        {
                            TimeSpan dValue = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                            if (dValue.TotalHours < m_intMinHour)
                            {
                                // Once set, the flag stays true for the rest of this record, so no
                                // later version gets red marking.
                                blnContainThisRecord = true;
                                intRow++;
                                continue;
                            }
                        }
                    }

                    // A version whose creation date is DateTime.MinValue gets no date, time or key
                    // cells.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        o_objRecord[0] = objCurrent.m_dtmRecordDate;
                        o_objRecord[1] = (int)enmRecordsType.NewbornNurseRecord;
                        o_objRecord[2] = objCurrent.m_dtmOpenDate;
                        o_objRecord[3] = objCurrent.m_dtmModifyDate;
                        o_objRecord[33] = objCurrent.m_strCreateUserID;
                        // Dates are compared as day strings: the date cell is filled only on a new
                        // day, the time cell whenever the full timestamp differs. Example: a
                        // previous version at 08:00 and this one at 10:00 on the same day leave
                        // the date blank and show 10:00. Before any version has been built the
                        // field holds DateTime's default, so the first version gets both.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            o_objRecord[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");

                        }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            o_objRecord[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }

                    clsDSTRichTextBoxValue p_objDSTRichTextBoxValue;
                    bool blnModifyColor = false;
                    string strValue;
                    string strDSTXML;


                    strValue = objCurrent.m_strCONSCIOUS_RIGHT;

                    // Each field below follows this pattern: XML stays "<root />" unless the next
                    // version of the same record holds a different value, and in that case the
                    // current value is wrapped in DST XML naming this version's modifier.
                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    // Red marks a field that was empty in the previous version of the same record
                    // and is now filled. blnModifyColor is cleared after each use, so it never
                    // carries over to the next field.
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strCONSCIOUS_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    // From cell 6 on, the cell order matches the column order that
                    // m_blnPrintOneRowValueCS draws.
                    o_objRecord[6] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strPUPILDIAMETERLEFT_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETERLEFT_RIGHT != objCurrent.m_strPUPILDIAMETERLEFT_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETERLEFT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPUPILDIAMETERLEFT_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[7] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strPUPILDIAMETERRIGHT_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETERRIGHT_RIGHT != objCurrent.m_strPUPILDIAMETERRIGHT_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETERRIGHT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPUPILDIAMETERRIGHT_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[8] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strPUPILLIGHTREFLEXLEFT_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHTREFLEXLEFT_RIGHT != objCurrent.m_strPUPILLIGHTREFLEXLEFT_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHTREFLEXLEFT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPUPILLIGHTREFLEXLEFT_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[9] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strPUPILLIGHTREFLEXRIGHT_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHTREFLEXRIGHT_RIGHT != objCurrent.m_strPUPILLIGHTREFLEXRIGHT_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHTREFLEXRIGHT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPUPILLIGHTREFLEXRIGHT_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[10] = p_objDSTRichTextBoxValue;

                    // Vital signs go to cells 11 to 14: temperature, pulse, breathing and blood
                    // oxygen.
                    strValue = objCurrent.m_strTEMPERATURE_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strTEMPERATURE_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[11] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strPULSE_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPULSE_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[12] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strBREATHING_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strBREATHING_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[13] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strBLOODOXYGEN_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strBLOODOXYGEN_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[14] = p_objDSTRichTextBoxValue;

                    // Intake and output content and amounts go to cells 15 to 18.
                    strValue = objCurrent.m_strINCONTENT_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strINCONTENT_RIGHT != objCurrent.m_strINCONTENT_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strINCONTENT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strINCONTENT_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[15] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strINAMOUNT_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strINAMOUNT_RIGHT != objCurrent.m_strINAMOUNT_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strINAMOUNT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strINAMOUNT_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[16] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strOUTCONTENT_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strOUTCONTENT_RIGHT != objCurrent.m_strOUTCONTENT_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strOUTCONTENT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strOUTCONTENT_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[17] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strOUTAMOUNT_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strOUTAMOUNT_RIGHT != objCurrent.m_strOUTAMOUNT_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strOUTAMOUNT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strOUTAMOUNT_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[18] = p_objDSTRichTextBoxValue;

                    // Feeding, oxygen and incubator values go to cells 19 to 24, in the caption
                    // order.
                    strValue = objCurrent.m_strFEEDWAY_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strFEEDWAY_RIGHT != objCurrent.m_strFEEDWAY_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strFEEDWAY_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strFEEDWAY_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[19] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strFEEDTYPE_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strFEEDTYPE_RIGHT != objCurrent.m_strFEEDTYPE_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strFEEDTYPE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strFEEDTYPE_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[20] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strOXYGENWAY_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strOXYGENWAY_RIGHT != objCurrent.m_strOXYGENWAY_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strOXYGENWAY_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strOXYGENWAY_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[21] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strOXYGENFLOW_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strOXYGENFLOW_RIGHT != objCurrent.m_strOXYGENFLOW_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strOXYGENFLOW_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strOXYGENFLOW_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[22] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strBOXTEMPERATURE_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBOXTEMPERATURE_RIGHT != objCurrent.m_strBOXTEMPERATURE_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strBOXTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strBOXTEMPERATURE_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[23] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strBOXHUMIDITY_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBOXHUMIDITY_RIGHT != objCurrent.m_strBOXHUMIDITY_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strBOXHUMIDITY_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strBOXHUMIDITY_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[24] = p_objDSTRichTextBoxValue;

                    // Phototherapy, eye protection, perineum protection and navel values go to
                    // cells 25 to 28.
                    strValue = objCurrent.m_strPHOTOTHERAPY_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPHOTOTHERAPY_RIGHT != objCurrent.m_strPHOTOTHERAPY_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strPHOTOTHERAPY_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPHOTOTHERAPY_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[25] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strEYESPROTECT_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strEYESPROTECT_RIGHT != objCurrent.m_strEYESPROTECT_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strEYESPROTECT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strEYESPROTECT_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[26] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strPERINEUMPROTECT_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPERINEUMPROTECT_RIGHT != objCurrent.m_strPERINEUMPROTECT_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strPERINEUMPROTECT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPERINEUMPROTECT_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[27] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strNAVELINSTANCE_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strNAVELINSTANCE_RIGHT != objCurrent.m_strNAVELINSTANCE_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strNAVELINSTANCE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strNAVELINSTANCE_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[28] = p_objDSTRichTextBoxValue;

                    // The two custom values go to cells 29 and 30, under the captions set in pass
                    // 1.
                    strValue = objCurrent.m_strCUSTOM1_RIGHT;
                    
                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strCUSTOM1_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[29] = p_objDSTRichTextBoxValue;

                    strValue = objCurrent.m_strCUSTOM2_RIGHT;

                    strDSTXML = "<root />";
                    if (objNext != null
                        && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        strDSTXML = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strCUSTOM2_RIGHT) && !blnContainThisRecord)
                    {
                        blnModifyColor = true;
                    }
                    p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                    p_objDSTRichTextBoxValue.m_strText = strValue;
                    p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                    if (blnModifyColor)
                    {
                        p_objDSTRichTextBoxValue.m_clrTextColor = Color.Red;
                        blnModifyColor = false;
                    }
                    o_objRecord[30] = p_objDSTRichTextBoxValue;

                    // Runs at most once per entry because of the break, pairing this entry with
                    // summary intRow and emitting one row per special-note line. Dropped entries
                    // also advance intRow, so each entry is paired with its own summary.
                    while (intRow < listSummary.Count)
                    {
                        for (int j = 0; j < ((string[])((object[])listSummary[intRow])[0]).Length; j++)
                        {
                            sign ++;
                            // sign counts this version's rows. Only the first row gets the first
                            // signer's name in cell 32, and every later row starts as a fresh
                            // array that holds only its note line.
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                strValue = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                o_objRecord[32] = strValue;
                                
                            }
                            if (j < ((string[])((object[])listSummary[intRow])[0]).Length)
                            {
                                strValue = ((string[])((object[])listSummary[intRow])[0])[j];
                                strDSTXML = ((string[])((object[])listSummary[intRow])[1])[j];
                                p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

                                p_objDSTRichTextBoxValue.m_strText = strValue;
                                p_objDSTRichTextBoxValue.m_strDSTXml = strDSTXML;

                                o_objRecord[31] = p_objDSTRichTextBoxValue;
                            }
                            // If the note splits into no lines, no row is added for this version
                            // at all, including its field values.
                            list.Add(o_objRecord);

                            //创建一个新的一行
                            o_objRecord = new object[34];

                        }
                        // Reset so that the next version's first row takes its signer again.
                        sign = 0;


                        // Later versions compare their date and time against this one.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intRow++;
                        // Marks this version as handled, so the signer-only branch below does not
                        // run for it.
                        blnSummaryPrinted = true;
                        break;
                    }
                    // Taken when no summary entry is left for this version. It clears the date
                    // cell on the same day and adds one row per signer, the first carrying the
                    // first signer's name; without signers no row is added.
                    if (!blnSummaryPrinted && intRow == listSummary.Count)//人工修饰记录已处理完，余下还有若干行时

                    {


                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            o_objRecord[4] = null;
                        }
                        for (int k = 0; k < (objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length); k++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign ++;
                                if (sign == 1)
                                {
                                    strValue = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    o_objRecord[32] = strValue;
                                  
                                }
                            }
                            list.Add(o_objRecord);
                            o_objRecord = new object[34];

                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                }

                //剩余的记录打印完成
                while (listSummary != null && intRow < listSummary.Count && listSummary.Count > 0)
                {

                    if (m_intRow < ((string[])((object[])listSummary[intRow])[0]).Length)
                    {
                        for (int i = m_intRow; i < ((string[])((object[])listSummary[intRow])[0]).Length; i++)
                        {
                            o_objRecord = new object[34];

                            m_mthSetOtherDetail((object[])listSummary[intRow], intRow, i, null, out o_objRecord);

                            int intIndex = 4;
                            if (i == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    o_objRecord[intIndex] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                o_objRecord[intIndex + 1] = objCurrent.m_dtmRecordDate.ToString("HH:mm");

                            }


                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                       
                        intRow++;
                        m_intRow = 0;
                    }
                }

                //将m_listValue列表转换成数组
                object[][] returnArr = new object[list.Count][];
                // The row list becomes the jagged array that the printer indexes by row and then
                // by cell, 0 to 33.
                for (int i = 0; i < list.Count; i++)
                {
                    returnArr[i] = (object[])list[i];
                }
                return returnArr;
            }
            catch (Exception objEx)
            {
                // Any failure while building shows its message and returns null, and
                // m_mthAddDataToGrid then skips this record and continues with the next.
                MessageBox.Show(objEx.Message);
                return null;
            }
        }

        //获取除与第一列（0） 内容外的其它资料，除创建日期外，其它的赋予null值
        /// <summary>
        /// 获取日期的时间的值
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="intCurrentDetail"></param>
        /// <param name="intRowOfCurrentDetail"></param>
        /// <returns></returns>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail,
            clsNewbornNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            // Builds a blank 34-cell row whose only filled cell, 31, holds one note line and its
            // XML, both taken at intRowOfCurrentDetail from the entry's parallel text and XML
            // arrays.
            objOtherDetail = new object[34];

            string strValue = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strDstXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue p_objDSTRichTextBoxValue = new clsDSTRichTextBoxValue();

            p_objDSTRichTextBoxValue.m_strText = strValue;
            p_objDSTRichTextBoxValue.m_strDSTXml = strDstXml;
            objOtherDetail[31] = p_objDSTRichTextBoxValue;


        }
        #endregion

        /// <summary>
        /// XML counterpart of m_strConvertObjectValue. It returns a clsDSTRichTextBoxValue's
        /// m_strDSTXml, and "&lt;root /&gt;" for null, for a null XML string or for any other type,
        /// so the rich-text context always receives a document.
        /// </summary>
        private string m_strGetXml(object obj)
        {
            string value = "";
            if (obj == null)
            {
                value = "<root />";
            }
            else
                if (obj.GetType().Name == "clsDSTRichTextBoxValue")
                {
                    clsDSTRichTextBoxValue p_objDSTRichTextBoxValue = (clsDSTRichTextBoxValue)obj;
                    value = (p_objDSTRichTextBoxValue.m_strDSTXml != null) ? p_objDSTRichTextBoxValue.m_strDSTXml : "<root />";
                }
                else
                {
                    value = "<root />";
                }
            return value;

        }
        #region 打印过程使用的辅助类及枚举


        /// <summary>
        /// Per-column length fields, all ints that keep their default of 0 unless assigned.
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
            public clsPrintLenth_ObsterNurseRecord_CS()
            { }
        }

        /// <summary>
        /// Page header values collected by m_mthPrintTitleInfo before it draws.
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
            public clsEveryRecordPageInfo()
            { }
        }



        /// <summary>
        /// Fixed positions for the title block. Label/value pairs share y 130: bed 80/130, name
        /// 190/240, sex 340/390, department 440/490 and inpatient number 600/660. The two
        /// page-heading items sit at x 500, at y 40 and y 65.
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {

            }
            /// <summary>
            /// Takes an enmItemDefination value cast to int; codes without a case fall to the
            /// default point (400, 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                PointF p_pftReturnCoordinate;
                switch (p_intItemName)
                {
                    case 12:
                        p_pftReturnCoordinate = new PointF((int)enmRecordRectangleInfo.ColumnsMark14, 40);
                        break;
                    case 13:
                        p_pftReturnCoordinate = new PointF((int)enmRecordRectangleInfo.ColumnsMark14, 65);
                        break;
                    case 8:
                        p_pftReturnCoordinate = new PointF((int)enmRecordRectangleInfo.ColumnsMark1, 130);
                        break;
                    case 9:
                        p_pftReturnCoordinate = new PointF(130, 130);
                        break;
                    case 4:
                        p_pftReturnCoordinate = new PointF(190, 130);
                        break;
                    case 5:
                        p_pftReturnCoordinate = new PointF(240, 130);
                        break;
                    case 6:
                        p_pftReturnCoordinate = new PointF(340, 130);
                        break;
                    case 7:
                        p_pftReturnCoordinate = new PointF(390, 130);
                        break;
                    case 10:
                        p_pftReturnCoordinate = new PointF(440, 130);
                        break;
                    case 11:
                        p_pftReturnCoordinate = new PointF(490, 130);
                        break;
                    case 0:
                        p_pftReturnCoordinate = new PointF(600, 130);
                        break;
                    case 1:
                        p_pftReturnCoordinate = new PointF(660, 130);
                        break;

                    default:
                        p_pftReturnCoordinate = new PointF((int)enmRecordRectangleInfo.ColumnsMark11, 400);
                        break;
                }
                return p_pftReturnCoordinate;
            }
        }
        #endregion

    }
}
