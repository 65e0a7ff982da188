/*
 * Prints a nursing record sheet with System.Drawing: a title block with patient data, a ruled grid
 * with a header area and 15 data bands, and one band per printed line of nursing data. Header data
 * comes from m_mthSetPrintInfo. Records come either from clsRecordsDomain through
 * m_mthInitPrintContent or from a ready clsPrintInfo_NurseRecord_yx passed to the public
 * m_mthSetPrintContent, and m_blnIsFromDataSource remembers which path was taken. On each page
 * event the title, grid and column headings are drawn; then m_mthAddDataToGrid converts each
 * record with m_objGetRecordsValueArr into rows of 29 slots and draws them through
 * m_blnPrintOneRowValueCS. Paging cursors live in fields that survive between page events and are
 * cleared by m_mthEndPrintSub, and m_mthInitPrintTool must run before any drawing because it
 * creates the fonts, pen, brush and coordinate table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml;
using System.Drawing.Drawing2D;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 护理记录单打印工具
    /// </summary>
    public class clsNurseRecord_PrintTool_yx : infPrintRecord
    {
        //我们借用Recorddomain的GetPrintInfo方法， 所以需要一个实例
        clsRecordsDomain m_objRecordsDomain;
        clsPrintInfo_NurseRecord_yx m_objPrintInfo;  // 包含打印所需信息（病人信息、病程数据等）        
        private int intCaseRowCount;                //Xml字符串的行数
        private string[] strCurrentCaseTextArr;     //当前行的Xml行文
        private string[] strCurrentCaseXmlArr;      //当前行的Xml数组 实际上是程控类返回的
        private string[] strCurrentCaseCreateDateArr;// 当前行的创建日期
        /// <summary>
        /// Rows of the record being printed, rebuilt by m_mthAddDataToGrid through
        /// m_objGetRecordsValueArr. Each row is an object[29] indexed by
        /// enmNurseRecordDataSourceItemDefination_YX, and m_blnPrintOneRowValueCS reads the row at
        /// m_intCurrentContentRow.
        /// </summary>
        private object[][] objDataArr;              //存放在表中一行的数据 建一个表格来理解
        /// <summary>
        /// Raised by m_strConvertObjectValue whenever it converts a clsDSTRichTextBoxValue whose
        /// m_blnUnderDST is true.
        /// </summary>
        private bool m_bSummaryRow;         //该行是否带DST标记
        private string strDiagnose;  //护理记录的诊断

        /// <summary>
        /// Record time of the last row emitted by m_objGetRecordsValueArr. A row's date cell is
        /// filled only when its calendar day differs from this value, and its time cell only when
        /// the full timestamp differs. m_mthAddDataToGrid saves the value before converting a
        /// record and puts it back when that record breaks across a page. The record is converted
        /// again on the next page, so it has to compare against the same previous time.
        /// </summary>
        private DateTime m_dtmPreRecordDate;        //上一条记录的记录时间
        /// <summary>
        /// Rows already drawn on the current page. A row's y position is derived from it, and
        /// m_blnCheckPageChange sets it back to 0 when the page is full.
        /// </summary>
        private int m_intCurrentPagePrintRow;       //当前页已打印行数
        /// <summary>
        /// Index into objDataArr of the next row to print. It grows while a record prints and is
        /// reset to 0 after each record and in m_mthEndPrintSub; when a page ends it points at the
        /// first row of the next page.
        /// </summary>
        private int m_intCurrentContentRow;         //当前打印的数据行
        private int m_intMainCurrentPagePrintRow;
        /// <summary>
        /// Index into m_objPrintInfo.m_objTransDataArr of the record being printed. A page break
        /// inside a record does not advance it, so the next page event resumes with that same
        /// record. m_mthEndPrintSub sets it back to 0.
        /// </summary>
        private int m_intMainCurrentContentRow;     //当前打印的护理记录
        /// <summary>
        /// Records converted to clsNurseRecord_DataInfo_YX by the private m_mthSetPrintContent, or
        /// taken from the caller's print info. m_mthInitPrintContent copies it into
        /// m_objPrintInfo.m_objPrintDataArr, and m_objGetPrintInfo checks that array for emptiness.
        /// </summary>
        private clsNurseRecord_DataInfo_YX[] m_objPrintDataArr;
        private clsPrintRichTextContext m_objPrintContext;
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;

        /// <summary>
        /// The title, header, small and tiny fonts, the grid pen and the brush are created in
        /// m_mthInitPrintTool and released in m_mthDisposePrintTools. Every drawing method
        /// therefore needs m_mthInitPrintTool to have run first.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        private Font m_fotSmallFont2;
        private Font m_fotTinyFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        /// <summary>
        /// Within m_mthAddDataToGrid this counts through the rows of objDataArr. It starts at
        /// m_intCurrentContentRow and rises in step with it, one step per drawn row.
        /// </summary>
        private int m_intCurrentRecord;//已打印记录数
        private int m_intNowRowInOneRecord;
        private string[][] m_strValueArr;
        private clsPrintPageSettingForRecord m_objPageSetting;
        /// <summary>
        /// Holds the row index at which the last page break happened. It is set in
        /// m_mthAddDataToGrid and cleared by m_mthEndPrintSub.
        /// </summary>
        private int m_intRowNumberForPrintData;
        private int m_intRowNumberInValueArr;
        private int m_intRowNumberInTempArr;
        /// <summary>
        /// Entry of m_objRecordArr that m_objGetRecordsValueArr is converting. Because it is a
        /// field, it still holds the loop's last entry afterwards, and the overflow section of that
        /// method reads it.
        /// </summary>
        private clsNurseVO_YX objCurrent;
        /// <summary>
        /// Counts the rows emitted for the current entry inside m_objGetRecordsValueArr. The value
        /// 1 marks the first row, the only one that gets the signature, and the counter goes back
        /// to 0 after each entry.
        /// </summary>
        private int sign;

        // 每页可打印的数据行数
        private const int cint_ContentLine = 14;
        // 特殊情况记录每行的字节数
        private const int cint_RecordStringBytes = 34;

        /// <summary>
        /// p_strCustomName is stored as the diagnosis text printed in the page header. The
        /// parameterless constructor leaves strDiagnose null, and m_mthPrintTitleInfo then prints
        /// no diagnosis text.
        /// </summary>
        public clsNurseRecord_PrintTool_yx(string p_strCustomName)
            : this()
        {
            this.strDiagnose = p_strCustomName;
            // Reads the same system setting that m_objGetRecordsValueArr parses as its merge
            // window in hours, looked up with the global hjalriria ID. Here the raw text is kept.
            this.m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// m_mthEndPrint writes first-print dates back through clsRecordsDomain only while this is
        /// true. The public m_mthSetPrintContent sets it to false and m_mthSetPrintInfo sets it
        /// back to true.
        /// </summary>
        private bool m_blnIsFromDataSource = true;    //打印数据来源（True:数据库  false：需要打印的不可以修改的数据） 由m_blnWantInit判断调用后一个函数还是前一个函数

        /// <summary>
        /// m_objGetPrintInfo loads from the database only while this is true. A load in
        /// m_mthInitPrintContent that returns rows clears it, and so does the public
        /// m_mthSetPrintContent; no code in this class sets it back to true.
        /// </summary>
        private bool m_blnWantInit = true; // 是否需要初始化打印数据

        /// <summary>
        /// Headings of the two custom columns, 680–730 and 730–780. m_objGetRecordsValueArr
        /// overwrites both from each entry whose first custom name is not empty, so the last such
        /// entry wins. Every drawn row repeats them at y 190.
        /// </summary>
        private string strCustomName1 = "";
        private string strCustomName2 = "";
        private string m_strCanModifyTime = "";//可修改时间（用于比较是否是一次记录）
        /// <summary>
        /// Last non-empty date that was drawn. m_blnPrintOneRowValueCS repeats it on the first row
        /// of a page whose own date cell is blank, so each page starts with a date.
        /// </summary>
        private string strTempDate = string.Empty;
        private int m_intPosY = 280;
        private int intTempDeltaY = 40;
        /// <summary>
        /// Page number drawn at the top right by m_mthAddDataToGrid. m_blnCheckPageChange
        /// increments it, and m_mthInitPrintTool and m_mthEndPrintSub set it to 1.
        /// </summary>
        private int intNowPage = 1;
        private bool m_blnBeginPrintNewRecord = true;
        private bool blnBeginPrintNewRecord = true;
        private int intNowRow = 1;

        public clsNurseRecord_PrintTool_yx()
        {
        }

        #region 枚举定义

        /// <summary>
        /// 打印项目
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// These values are passed as int to clsPrintPageSettingForRecord.m_getCoordinatePoint.
            /// Only the bed, name, sex, age, diagnosis, department and inpatient ID items and the
            /// two page-title items have a case there. Any other item, such as InPatientDate or
            /// Print_Date, gets the default point (400, 400).
            /// </summary>
            InPatientID_Title = 0,
            InPatientID,
            InPatientDate_Title,
            InPatientDate,
            Name_Title,
            Name,
            Sex_Title,
            Sex,
            ageTitle,
            dia,
            age,
            BedNo_Title,
            BedNo,
            Dept_Title,
            Dept,
            Page_HjalririaName,  //医院名称
            Page_Name_Title,    //记录类型的名称
            Page_Title,         //页眉中的第几页
            Page_Num,
            Page_Of,            //页眉中的共几页
            Page_Count, 
            Print_Date_Title,
            Print_Date,
            RecordDate,
            RecordTime,
            RecordContent,
            RecordSign1,
            RecordSign2,
        }
        // 护理记录表格位置信息
        private enum enmRecordRectangleInfo
        {
			/// <summary>
			/// TopY, LeftX, RightX and RowStep hold the same numbers as the literals 150, 40, 1130
			/// and 30 that m_mthPrintRectangleInfo and m_blnPrintOneRowValueCS draw with.
			/// RowLinesNum 19 equals the upper bound of the horizontal-line loop.
			/// </summary>
			TopY = 150,
			LeftX = 40,
			RightX = 1130,
			RowStep = 30,
			RowLinesNum = 19,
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
			ColumnsMark10 = 350,
            ColumnsMark11 = 380,
			ColumnsMark12 = 410,
			ColumnsMark13 = 440,
			ColumnsMark14 = 470,
			ColumnsMark15 = 500,
            ColumnsMark16 = 530,
			ColumnsMark17 = 560,
			ColumnsMark18 = 590,
			ColumnsMark19 = 640,
			ColumnsMark20 = 690,
			ColumnsMark21 = 740,
			ColumnsMark22 = 1020,
		}

        #endregion

        /// <summary>
        /// 初始化打印工具,设置必须的参数
        /// </summary>
        /// <param name="p_objPatient">病人信息</param>
        /// <param name="p_dtmOpenDate">开始日期</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;	   //表示打印信息有效,需要从数据库中获取打印内容,所以之后调用m_objGetRecordPrintInfo函数

            // Every text field falls back to an empty string when p_objPatient is null. An empty
            // m_strInPatentID later makes m_mthInitPrintContent, m_mthEndPrint and
            // m_mthAddDataToGrid skip their data work.
            clsEmrPatient_VO emrPatient = p_objPatient;
            // A fresh print info object replaces any earlier one, together with whatever records
            // it held.
            m_objPrintInfo = new clsPrintInfo_NurseRecord_yx();
            m_objPrintInfo.m_strInPatentID = emrPatient != null ? emrPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = emrPatient != null ? emrPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = emrPatient != null ? emrPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = emrPatient != null ? emrPatient.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_strBedName = emrPatient != null ? emrPatient.m_strCODE_CHR : "";
            m_objPrintInfo.m_strDeptName = emrPatient != null ? emrPatient.m_strDeptName : "";
            m_objPrintInfo.m_strAreaName = emrPatient != null ? emrPatient.m_strAreaName : "";
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;

            // The register ID is the key passed to both m_lngGetPrintInfo and
            // m_lngUpdateFirstPrintDate.
            m_objPrintInfo.m_StrRegisterId = emrPatient != null ? emrPatient.m_strREGISTERID_CHR : "";

            // 添加_HIS住院号，_HIS入院时间
            m_objPrintInfo.m_strHISInPatientID = emrPatient != null ? emrPatient.m_strHISInPatientID : "";
            // The HIS inpatient ID set just above is the value m_mthPrintTitleInfo prints as 住院号.
            // With a null patient the HIS admission date stays DateTime.MinValue.
            m_objPrintInfo.m_dtmHISInPatientDate = emrPatient != null ? emrPatient.m_dtmHISInDate : DateTime.MinValue;
        }


        /// <summary>
        /// 初始化打印内容（只能用于未锁定的病历打印
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // 如果m_objPrintInfo == null说明用户没有设置m_objPrintInfo, 显示警告信息
            if (m_objPrintInfo == null)
            {
                // Returns without touching any state, so m_blnWantInit stays true.
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // An empty ID means no patient was given. Nothing is loaded and m_blnWantInit stays
            // true.
            if (m_objPrintInfo.m_strInPatentID == "")
                return;

            // The domain object is kept in a field because m_mthEndPrint uses the same instance to
            // write first-print dates.
            m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.NurseRecord_YX);
            // Fills three parallel arrays in m_objPrintInfo by reference: the records, their
            // first-print dates and their is-first-print flags. m_mthEndPrint relies on these
            // arrays sharing indexes.
            long lngRes = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0,
                                ref m_objPrintInfo.m_objTransDataArr,
                                ref m_objPrintInfo.m_dtmFirstPrintDateArr,
                                ref m_objPrintInfo.m_blnIsFirstPrintArr);
            // A result of zero or less stops here with m_blnWantInit still true, so the next
            // m_objGetPrintInfo call tries the load again.
            if (lngRes <= 0)
            {
                // 可能是空病历
                return;
            }
            // Converts the loaded records into m_objPrintDataArr. Arrays of unequal length are
            // rejected with a message box.
            m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, (m_objPrintInfo.m_dtmFirstPrintDateArr));
            // 每次打印前要刷新（可能病历发生了变化）
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            // Cleared only after a load that returned rows, so later m_objGetPrintInfo calls reuse
            // these records instead of loading again.
            m_blnWantInit = false;

        }

        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // The is test is also false for null, so a null argument gets the same message box and
            // leaves all state unchanged.
            if (!(p_objPrintContent is clsPrintInfo_NurseRecord_yx))
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // Marks the content as caller-supplied: m_objGetPrintInfo then skips database loading,
            // and m_mthEndPrint skips the first-print update.
            m_blnIsFromDataSource = false;  //两个public方法，m_blnIsFromDataSource区别来用于判断调用该方法后要调用哪个方法打印
            m_objPrintInfo = (clsPrintInfo_NurseRecord_yx)p_objPrintContent;
            // The tool prints exactly what the caller's object holds; its data array becomes the
            // tool's array.
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            m_blnWantInit = false;
            // 由用户自己给内容
        }

        /// <summary>
        /// 获取打印信息
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // Only database mode needs the patient info check and the lazy load. In
            // caller-supplied mode m_objPrintInfo was assigned by m_mthSetPrintContent, whose is
            // test rejects null.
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
            // Null or an empty data array returns null. This lets the caller tell that there is
            // nothing to print, for example after a load that found no records.
            if (m_objPrintInfo.m_objPrintDataArr == null || m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            else
            {
                return m_objPrintInfo;
            }

        }

        /// <summary>
        /// 初始化打印工具
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // These objects are created anew on every call. m_mthDisposePrintTools releases the
            // four fonts, the pen and the brush.
            m_fotTitleFont = new Font(new FontFamily("SimSun"), 20, FontStyle.Bold);
            m_fotHeaderFont = new Font(new FontFamily("SimSun"), 10.5f);
            m_fotSmallFont = new Font(new FontFamily("SimSun"), 11);
            m_fotTinyFont = new Font(new FontFamily("SimSun"), 9);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);

            // Supplies the fixed header coordinates that m_mthPrintTitleInfo uses.
            m_objPageSetting = new clsPrintPageSettingForRecord();

            m_objPrintContext = new clsPrintRichTextContext(Color.Black, m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();

            // Restarts the page count and the record counter. The record and row cursors used
            // while paging are reset by m_mthEndPrintSub instead.
            this.m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }

        /// <summary>
        /// 取消打印工具
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Each of these objects is created by m_mthInitPrintTool, so calling this method
            // before it would dereference null fields.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();

            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 开始打印时执行的方法
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {

            // The argument must be a PrintEventArgs; any other type makes the cast throw
            // InvalidCastException.
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        #region infPrintRecord接口方法实现
        /// <summary>
        /// 病程页面打印中
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {

            // The argument must be a PrintPageEventArgs. Each call draws one page and sets
            // HasMorePages for the print framework.
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        #endregion

        #region 打印

        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            // Opens a modal preview dialog and wires its events to this tool. Begin and end go to
            // m_mthBeginPrint and m_mthEndPrint, the frame event draws the fixed parts, and the
            // content event draws the data rows. ShowDialog blocks until the dialog closes.
            frmPrintPreviewDialogPF frm = new frmPrintPreviewDialogPF();
            frm.m_evtBeginPrint += new PrintEventHandler(frmPreview_m_evtBeginPrint);
            frm.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            frm.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            frm.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            frm.ShowDialog();
        }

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
            // Draws only the data rows; the frame handler below draws the rest of the page.
            m_mthAddDataToGrid(e);
        }

        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Uses the same order as m_mthPrintPageSub: title block, then grid, then column
            // headings on top of the grid.
            m_mthPrintTitleInfo(e);
            m_mthPrintRectangleInfo(e);
            m_mthPrintHeaderInfo(e);
        }

        /// <summary>
        /// 结束打印时执行的方法
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // 更新首次打印时间
            if (!m_blnIsFromDataSource ||
                m_objPrintInfo.m_strInPatentID == "")
            {
                m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }
            // A cancelled print records nothing. Otherwise the records flagged as printed for the
            // first time are collected with their flag and open date, in the order of
            // m_objTransDataArr.
            if (!((PrintEventArgs)p_objPrintArg).Cancel &&
                m_objPrintInfo.m_blnIsFirstPrintArr != null)
            {
                ArrayList flags = new ArrayList();
                ArrayList dates = new ArrayList();
                int idx = -1;
                for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; ++i)
                {
                    if (m_objPrintInfo.m_blnIsFirstPrintArr[i] == true)
                    {
                        flags.Add(m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                        dates.Add(m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                        // idx ends at the last flagged record, and that record's first-print date
                        // is the single date sent for every flagged record.
                        idx = i;
                    }
                }
                // With no flagged records nothing is written.
                if (idx >= 0)
                {
                    // Uses the domain object that m_mthInitPrintContent created.
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId,
                        (int[])flags.ToArray(typeof(int)),
                        (DateTime[])dates.ToArray(typeof(DateTime)),
                        m_objPrintInfo.m_dtmFirstPrintDateArr[idx]);
                }
            }
            // Resets the paging state for the next run. The early return at the top of this method
            // also resets it, before skipping the first-print update.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 将打印数据转存到打印工具
        /// </summary>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try
            {
                // All three conditions show the same message and leave m_objPrintDataArr as it
                // was.
                if (p_objTransDataArr == null ||
                    p_dtmFirstPrintDate == null ||
                    p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }
                m_objPrintDataArr = new clsNurseRecord_DataInfo_YX[p_objTransDataArr.Length];
                ArrayList al = new ArrayList();
                // ArrayList.ToArray(Type) casts every element. If any record is not a
                // clsNurseRecord_DataInfo_YX it throws InvalidCastException, the catch only writes
                // the message to the console, and m_objPrintDataArr stays the array of nulls
                // allocated just above.
                al.AddRange(p_objTransDataArr);
                m_objPrintDataArr = (clsNurseRecord_DataInfo_YX[])al.ToArray(typeof(clsNurseRecord_DataInfo_YX));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 按照记录时间和记录ID升序排列
        /// </summary>
        /// <param name="p_objTansDataInfoArr"></param>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // ArrayList.Sort compares elements through their IComparable implementation, so the
            // order comes from clsTransDataInfo itself. An element without that interface makes
            // Sort throw InvalidOperationException. The ref parameter receives a new, sorted
            // array.
            ArrayList array = new ArrayList(p_objTansDataInfoArr);
            array.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])array.ToArray(typeof(clsTransDataInfo));
        }


        /// <summary>
        /// 开始打印之前的操作
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Loads records lazily when none are present yet. m_objPrintInfo itself must already
            // be set, either by m_mthSetPrintInfo or by m_mthSetPrintContent.
            if (this.m_objPrintInfo.m_objTransDataArr == null)
            {
                this.m_mthInitPrintContent();
            }
        }

        /// <summary>
        /// 打印事件
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            try
            {
                // Starts as false, so only a page break signalled from m_mthAddDataToGrid asks for
                // another page.
                p_objPrintPageArg.HasMorePages = false;

                // 打印页眉
                m_mthPrintTitleInfo(p_objPrintPageArg);
                // 打印表格线
                m_mthPrintRectangleInfo(p_objPrintPageArg);
                // 打印表头信息
                m_mthPrintHeaderInfo(p_objPrintPageArg);
                // 打印护理记录
                m_mthAddDataToGrid(p_objPrintPageArg);
            }
            catch (Exception ex)
            {
                // Any drawing error is shown in a message box with its stack trace, and the print
                // job continues.
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Clears every cursor that m_mthAddDataToGrid and m_blnPrintOneRowValueCS keep between
            // page events, so the next run starts at the first record, first row and page 1.
            // m_mthEndPrint calls this on each of its paths.
            m_intCurrentRecord = 0;
            this.intNowPage = 1;
            this.blnBeginPrintNewRecord = true;
            
            m_intRowNumberForPrintData = 0;
            m_intCurrentContentRow = 0;
            m_intMainCurrentContentRow = 0;
            m_intCurrentPagePrintRow = 0;

            // A run restarts with 370, while a page break sets 280. m_mthAddDataToGrid passes this
            // value to m_blnPrintOneValueCS.
            m_intPosY = 370;
        }

        /// <summary>
        /// 打印病历头
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            //得到打印病历头信息
            clsEveryRecordPageInfo objEveryRecordPageInfo = new clsEveryRecordPageInfo();
            // Copies the header fields into a local holder. Of these, the bed, name, sex, age,
            // department and HIS inpatient ID are drawn below.
            objEveryRecordPageInfo.strAge = m_objPrintInfo.m_strAge;
            objEveryRecordPageInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            objEveryRecordPageInfo.strBedNo = m_objPrintInfo.m_strBedName;
            objEveryRecordPageInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            objEveryRecordPageInfo.strSex = m_objPrintInfo.m_strSex;
            objEveryRecordPageInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            objEveryRecordPageInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            objEveryRecordPageInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");

            // The print time is filled only when a patient ID is present.
            objEveryRecordPageInfo.strPrintDate = (m_objPrintInfo.m_strInPatentID != "") ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";

            // The sheet title is drawn in a new 18 pt font at the Page_Name_Title point (480, 65)
            // on every page.
            e.Graphics.DrawString("护 理 记 录 单", new Font("黑体", 18), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
 
            //病床号
            e.Graphics.DrawString("床号:____", this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            // Each label carries underscores as a blank line, and the value is drawn separately at
            // its own point from m_getCoordinatePoint so that it lands on that line. For example,
            // BedNo_Title is at (50, 130) and BedNo is at (100, 130).
            e.Graphics.DrawString(objEveryRecordPageInfo.strBedNo, this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));

            //病人姓名
            e.Graphics.DrawString("姓名:__________", this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strPatientName, this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));


            //病人性别
            e.Graphics.DrawString("性别:____", this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strSex, this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));


            //病人年龄
            e.Graphics.DrawString("年龄:____", this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.ageTitle));
            e.Graphics.DrawString(objEveryRecordPageInfo.strAge, this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.age));



            //某科室
            e.Graphics.DrawString("科室:__________", this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strDeptName, this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));



            //住院号
            e.Graphics.DrawString("住院号:_______", this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));

            e.Graphics.DrawString(objEveryRecordPageInfo.strInPatientID, this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));

            //备注
            Font cfont = new Font("", 8);
            Font cfont1 = new Font("", 8.5f);

            // Five fixed note lines are drawn under the grid, whose bottom edge is at y 720. They
            // sit at y 720, 735, 750, 765 and 780, and the first three list the health education
            // codes used in the 健康教育 column.
            e.Graphics.DrawString("备注1、健康教育填写代码(1)指导保持全身皮肤清洁；(2)检查注意事项指导；(3)饮食指导；(4)用药指导；(5)指导功能锻炼；(6)指导禁食，挂禁食牌；",
                cfont, m_slbBrush, 40, 720);
            e.Graphics.DrawString("      (7)指导留置留置针的注意事项；(8)指导多喝水；(9)指导松解衣服降温；(10)指导拍背排痰方法；(11)指导喂养方法，防止窒息；(12)指导配合雾化吸入方法；(13)指导", 
                cfont, m_slbBrush, 40, 735);
            e.Graphics.DrawString("      停留引流管注意事项；(14)指导保持伤口(敷料)干净；(15)指导臀部护理方法；(16)指导减轻疼痛的方法；(17)出院指导1.按时服药 2.不适随诊 3.保持居室通风，少去人多密集的地方。",
                cfont, m_slbBrush, 40, 750);
            e.Graphics.DrawString("      2、在同一栏内(同列)记录的内容，如与前一次记录相同时，可用√表示默认前一次记录,如不一致时，用文字表示",cfont1, m_slbBrush, 40, 765);
            e.Graphics.DrawString("      3、在 左/右内容在同一栏记录的情况下，如左、右侧记录内容相同时，则一个数字或一个词记录即可，如果不相同则分 左/右 记录", cfont1, m_slbBrush, 40, 780);

            //诊断
            RectangleF rc = new RectangleF(550,130,200,50);
            // The label sits at the dia point (500, 130), left of the text. A diagnosis shorter
            // than 50 characters is drawn as one line at (550, 130) in the small font. A longer
            // one wraps inside the 200 x 50 rectangle at that point in the 8 pt font, so a
            // 60-character diagnosis takes several short lines.
            e.Graphics.DrawString("诊断:", this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.dia));
            if (strDiagnose == null || strDiagnose.Length<50)
                e.Graphics.DrawString(strDiagnose, this.m_fotSmallFont, m_slbBrush, 550, 130);
            else
                e.Graphics.DrawString(strDiagnose, cfont, m_slbBrush,rc);
        }

        /// <summary>
        /// 在指定区域内居中绘制文字
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // rect starts 1 px below y and rect1 starts yOff below y; both span x to x1 with
            // height y1 − y. Text is centred horizontally, and LineLimit hides a last line that
            // only partly fits. With iLimitLenth 6, a 4-character value such as 36.5 uses
            // fotNormal in rect1, a 7-character value uses fotSmall in rect1, and 8 or more
            // characters use fotSmall in rect, the higher box. The data cells pass m_fotTinyFont
            // for both fonts, so for them only the position changes.
            RectangleF rect = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rect1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;

            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rect, strFormat);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rect1, strFormat);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rect1, strFormat);
            }
        }

        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // Single-font variant without the length test. It always draws in the box that starts
            // yOff below y.
            RectangleF rect1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rect1, strFormat);
        }

        /// <summary>
        /// 根据纯文本字符串生成DST格式的XML
        /// </summary>
        /// <param name="p_strText"></param>
        /// <param name="p_strModifyUserID"></param>
        /// <param name="p_strModifyUserName"></param>
        /// <returns></returns>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            // Wraps the text in DST markup that carries the modifier's ID and name, with black
            // text on white. m_objGetRecordsValueArr uses it for a value that the next entry of
            // the same record changed.
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// 在指定区域内居中绘制文字（表头用）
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
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            // Uses the same boxes and length logic as the PrintPageEventArgs overload, but all
            // three branches draw with m_fotSmallFont and Brushes.Black. With iLimitLenth 0, a
            // one-character text uses rect1 and anything longer uses rect, one pixel lower. The
            // header callers pass y1 equal to y, and GDI+ treats the resulting zero height as
            // unbounded, so every stacked line is shown.
            RectangleF rect = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rect1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;

            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rect, strFormat);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rect1, strFormat);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rect1, strFormat);
            }
        }

        /// <summary>
        /// 打印表头各列标题
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            // Column headings line up with the vertical lines of m_mthPrintRectangleInfo. Each
            // call gets the left and right edge of its column, for example 120 and 150 for T.
            // Blank lines inside the strings push the unit down the header cell.
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 157, 150, 157, 0, 0, "T\n\n\n℃", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 154, 180, 154, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 157, 210, 157, 0, 0, "R\n\n次\n/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 210, 157, 240, 157, 0, 0, "BP\n\nmm\nHg", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 240, 154, 270, 154, 0, 0, "SaO\n2\n\n%", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 270, 205, 300, 205, 0, 0, "意\n识", e.Graphics);
            // The intake heading spans 300–360 above the content sub-column 300–330; the divider
            // at 330 starts at y 187, below the heading. The output, feeding and oxygen headings
            // repeat this layout from 360, 420 and 480.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 300, 154, 360, 154, 0, 0, "入量\n(ml)", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 300, 205, 330, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 360, 154, 420, 154, 0, 0, "出量\n(ml)", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 360, 205, 390, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 420, 157, 480, 157, 0, 0, "喂养", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 420, 205, 450, 205, 0, 0, "方式", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 450, 205, 480, 205, 0, 0, "种类", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 480, 157, 540, 157, 0, 0, "吸氧", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 480, 205, 510, 205, 0, 0, "方式", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 510, 195, 540, 195, 0, 0, "流量\nL/\nmin", e.Graphics);
            m_mthDrawMultiString(new Font("宋体", 8), new Font("宋体", 8), 0, 540, 157, 570, 157, 0, 0, "咳\n\n\n嗽", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 570, 157, 600, 157, 0, 0, "补\n\n\n\n液", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 600, 157, 630, 157, 0, 0, "留\n\n置\n\n针", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 630, 157, 680, 157, 0, 0, "健\n康\n教\n育", e.Graphics);
            // The special-record heading spans 780–1060, and the signature heading fills 1060–1130
            // in two lines. The custom headings for 680–780 are drawn with each row by
            // m_blnPrintOneRowValueCS.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 780, 157, 1060, 157, 0, 0, "特殊情况记录", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 150, 1130, 150, 0, 0, "护士", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 165, 1130, 165, 0, 0, "签名", e.Graphics);
        }

        /// <summary>
        /// 根据对象类型转化对象成string
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string m_strConvertObjectValue(object obj)
        {
            // Null becomes an empty string. The DST check compares the runtime type name, so only
            // an object whose class is named exactly clsDSTRichTextBoxValue takes that branch. Any
            // other value, such as a DateTime or a number, is printed through ToString.
            string strValue = "";
            if (obj == null)
            {
                strValue = "";
            }
            else
            {
                if (obj.GetType().Name == "clsDSTRichTextBoxValue")
                {
                    clsDSTRichTextBoxValue DSTValue = (clsDSTRichTextBoxValue)obj;
                    if (DSTValue.m_blnUnderDST == true)
                        this.m_bSummaryRow = true;
                    strValue = DSTValue.m_strText != null ? DSTValue.m_strText : "";
                }
                else
                {
                    strValue = obj.ToString();
                }
            }
            return strValue;
        }



        /// <summary>
        /// 绘制线
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            // Horizontal lines run at y = 150 + 30·i. i = 0 draws the top edge, and i = 4..19 draw
            // the lines from 270 to 720, which gives 15 data bands of 30 px. i = 1 draws the
            // diagonal of the date/time corner cell and the short line at y 187 under the grouped
            // headings from 120 to 540. i = 2 and 3 draw nothing, which leaves the header area
            // 150–270 open.
            for (int i = 0; i <= 19; i++)
            {
                if (i == 0 || i > 3)
                {
                    e.Graphics.DrawLine(m_GridPen, 40, 150 + 30 * i, 1130, 150 + 30 * i);
                }
                else if (i == 1)
                {
                    e.Graphics.DrawLine(m_GridPen, 120, 150, 40, 150 + 30 * (3 + i));
                    e.Graphics.DrawLine(m_GridPen, 120, 150 + 30 * i + 7, 540, 150 + 30 * i + 7);
                }
            }
            // Every vertical line reaches y 720, that is 150 + 570, or 19 steps of 30. The lines
            // at 330, 390, 450 and 510 start at 187, so they divide only the sub-columns below the
            // grouped headings.
            e.Graphics.DrawLine(m_GridPen, 40, 150, 40, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 120, 150, 120, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 150, 150, 150, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 180, 150, 180, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 210, 150, 210, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 240, 150, 240, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 270, 150, 270, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 300, 150, 300, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 330, 150 + 37, 330, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 360, 150, 360, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 390, 150 + 37, 390, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 420, 150, 420, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 450, 150 + 37, 450, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 480, 150, 480, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 510, 150 + 37, 510, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 540, 150, 540, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 570, 150, 570, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 600, 150, 600, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 630, 150, 630, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 680, 150, 680, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 730, 150, 730, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 780, 150, 780, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 1060, 150, 1060, 150 + 570);
            e.Graphics.DrawLine(m_GridPen, 1130, 150, 1130, 150 + 570);
        }

        /// <summary>
        /// 打印一页数据
        /// </summary>
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            intNowRow = 1;
            // The page number is drawn before the patient ID check, so a run without a patient
            // still produces a numbered empty sheet.
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", this.m_fotSmallFont, m_slbBrush, 1080, 130);
            if (m_objPrintInfo.m_strInPatentID == "")
                return;
            #region 处理所有护理记录

            m_intCurrentRecord = 0;
            // 从当前病程处理，如果有需要打印的纪录，建立一个字符串数组，调用计算方法，并且清空数组
            for (int iCurrentClinicID = m_intMainCurrentContentRow; iCurrentClinicID < m_objPrintInfo.m_objTransDataArr.Length; ++iCurrentClinicID)
            {
                clsNurseRecord_DataInfo_YX curCliniDataInfo = new clsNurseRecord_DataInfo_YX();
                curCliniDataInfo = (clsNurseRecord_DataInfo_YX)m_objPrintInfo.m_objTransDataArr[iCurrentClinicID];
                // 把护理记录转换为打印数据
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                objDataArr = m_objGetRecordsValueArr(curCliniDataInfo);

                // A record with neither rows nor details converts to null, and so does a
                // conversion error after its message box. Such a record prints nothing.
                if (objDataArr != null)
                {
                    // 打印一条已经存在的病程数据，每页行数由cint_ContentLine控制
                    m_intCurrentRecord = this.m_intCurrentContentRow;
                    while (m_intCurrentRecord < objDataArr.Length)
                    {
                        enmReturnValue eRes = m_blnPrintOneValueCS(e, m_intPosY);

                        // 最后一页跳出循环
                        if (eRes == enmReturnValue.ErrorReturn)
                            e.HasMorePages = false;

                        // 本页数据已经打印完了（而且还有必要打印下一页）
                        if (eRes == enmReturnValue.ReDo)
                        {
                            this.m_intRowNumberForPrintData = m_intCurrentRecord;
                            // Restoring the previous time makes the repeated conversion on the
                            // next page produce the same date and time cells as this one did.
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            this.m_intPosY = 280;
                            // The page event returns here with m_intMainCurrentContentRow
                            // unchanged, so the next page starts with this same record.
                            e.HasMorePages = true;
                            return;
                        }

                        // 这种情况是打印了所有记录正好到页尾
                        if (eRes == enmReturnValue.ValidReturn)
                        {
                            // Each drawn row returns ValidReturn, so HasMorePages stays false
                            // unless a later row reaches a page break.
                            e.HasMorePages = false;
                            this.blnBeginPrintNewRecord = true;
                        }
                        m_intCurrentRecord++;
                    }
                    // The next record starts at its first row.
                    m_intCurrentContentRow = 0;
                }
                // Records that converted to null are passed over as well. After the last record
                // this index equals the array length, and later page events draw no rows until
                // m_mthEndPrintSub resets it.
                m_intMainCurrentContentRow++;
            }


            #endregion
        }

        /// <summary>
        /// 打印一行数据
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_intBottomY"></param>
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            // The two value-array counters are reset after every row except one that hit a page
            // break.
            enmReturnValue eRes = m_blnPrintOneRowValueCS(e);
            if (eRes != enmReturnValue.ReDo)
            {
                this.m_intRowNumberInValueArr = 0;
                this.m_intRowNumberInTempArr = 0;
            }
            return eRes;
        }

        /// <summary>
        /// 判断是否打印下一页
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            // The test is greater-than, so a page holds 15 rows, numbered 0 to 14. The call made
            // when 15 rows are down resets the counter, advances the page number and reports a
            // break. Row 14 starts at yStart 150 + 17·30 + 23 = 683, so its text falls in the last
            // grid band, 690–720.
            if (m_intCurrentPagePrintRow > cint_ContentLine)
            {
                m_intCurrentPagePrintRow = 0;
                intNowPage++;
                return true;
            }

            return false;
        }


        /// <summary>
        /// 打印本条记录的一行
        /// </summary>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {

            string strContent;

            // The page check comes before any drawing, so the row that triggers a break draws
            // nothing on this page and is drawn first on the next one.
            if (this.m_blnCheckPageChange(e))
            {
                return enmReturnValue.ReDo;
            }

            //去掉自定义项名称中的换行
            this.strCustomName1 = this.strCustomName1.Replace("\r\n", "");
            this.strCustomName2 = this.strCustomName2.Replace("\r\n", "");

            //1自定义项1
            this.m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0, 680, 190, 730, 190, 0, 0, strCustomName1, e.Graphics);
            //2自定义项2
            this.m_mthDrawMultiString(this.m_fotSmallFont, this.m_fotSmallFont, 0, 730, 190, 780, 190, 0, 0, strCustomName2, e.Graphics);

            int x = 40;
            int y = 0;
            //当前行的开始和结束y坐标
            int yStart = 150 + (this.m_intCurrentPagePrintRow + 3) * 30 + 23;
            int yEnd = 150 + (this.m_intCurrentPagePrintRow + 4) * 30 + 23;
            int xOff = 1;
            int yOff = 15;

            #region 日期、时间
            //日期
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.RecordDate_Content]);

            if (strContent.Trim().Length != 0)
            {
                e.Graphics.DrawString(strContent, this.m_fotTinyFont, System.Drawing.Brushes.Black, x + 6, yStart + 10);
                strTempDate = strContent;
            }
            
            // At the top of a page whose first date cell is blank, the last printed date is
            // repeated.
            if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && strContent.Trim().Length == 0)
            {
                e.Graphics.DrawString(strTempDate, this.m_fotTinyFont, System.Drawing.Brushes.Black, x + 6, yStart + 10);
            }

            //时间
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.RecordTime]);
            if (strContent.Trim().Length != 0)
                e.Graphics.DrawString(strContent, this.m_fotTinyFont, System.Drawing.Brushes.Black, x + 20, yStart + 25);
            #endregion

            #region 生命体征
            //体温
            x = 120;
            // For each cell below, x and y are the left and right edges of its column, and the
            // text is centred between them in the tiny font with limit 6. For example, a
            // temperature of 36.5 is drawn between 120 and 150 at yStart + 15.
            y = 150;
            xOff = 10;
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Temperature_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }

            //脉搏
            x = 150;
            y = 180;
            xOff = 10;
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.PulseBeat_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }

            //呼吸
            x = 180;
            y = 210;
            xOff = 10;
            // The respiration cell, 180–210, reads the Heartbeat_Content slot, which
            // m_objGetRecordsValueArr fills from m_strBREATHING_RIGHT.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Heartbeat_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }

            //血压
            x = 210;
            y = 240;
            xOff = 10;
            // Blood pressure is read from the BloodPressure slot, which is filled from
            // m_strBLOODPRESS_RIGHT.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.BloodPressure]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }

            //血氧
            x = 240;
            y = 270;
            xOff = 10;
            // The oxygen saturation cell, 240–270, reads Oxygen_Content, which is filled from
            // m_strBLOODOXYGEN_RIGHT.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Oxygen_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }

            //意识
            x = 270;
            y = 300;
            xOff = 10;
            // The consciousness cell, 270–300, reads Consciousness_Content, which is filled from
            // m_strCONSCIOUS_RIGHT.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Consciousness_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }
            #endregion

            #region 入量、出量
            //入量内容
            x = 300;
            y = 330;
            xOff = 10;
            // Intake content is stored in the Environment_Content slot, filled from
            // m_strINCONTENT_RIGHT, and drawn in the sub-column 300–330.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Environment_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }

            //入量
            x = 330;
            y = 360;
            xOff = 10;
            // The intake amount comes from the UntowardEvent_Content slot, filled from
            // m_strINVOLUME_RIGHT, and goes in 330–360.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.UntowardEvent_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }

            //出量内容
            x = 360;
            y = 390;
            xOff = 10;
            // Output content uses WoundBelly_Content, filled from m_strOUTCONTENT_RIGHT, in the
            // column 360–390.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.WoundBelly_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }

            //出量（切出"/"分两行打印）
            x = 390;
            y = 420;
            // The output amount uses WoundPerineum_Content, filled from m_strOUTVOLUME_RIGHT. xOff
            // keeps the 10 set above.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.WoundPerineum_Content]);
            if (strContent != "")
            {
                // A value with a slash is drawn as two parts. For 300/200, the 300 goes in the box
                // from 375 to 420 at yStart + 9, and the 200 goes in the box from 397 to 420 at
                // yStart + 23. Only the first two parts are drawn. Without a slash the value is
                // drawn from 385 to 420 at yStart + 9 with limit 6.
                string[] strSplit = strContent.Split('/');
                if (strSplit.Length > 1)
                {
                    this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, x - 15, yStart + 4, y, yEnd + 4, xOff - 5, yOff - 10, strSplit[0], e);
                    this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, x + 7, yStart + 4, y, yEnd + 4, xOff + 5, yOff + 4, strSplit[1], e);
                }
                else
                {
                    this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x - 5, yStart + 4, y, yEnd + 4, xOff - 5, yOff - 10, strSplit[0], e);
                }
            }
            #endregion

            #region 喂养
            //喂养方式
            x = 420;
            y = 450;
            // Feeding type and feeding kind come from the Breast_Content and Lactation_Content
            // slots, which are filled from m_strFEEDTYPE_RIGHT and m_strFEEDKIND_RIGHT.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Breast_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }

            //喂养种类
            x = 450;
            y = 480;
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Lactation_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }
            #endregion

            #region  吸氧
            //吸氧方式
            x = 480;
            y = 510;
            // Oxygen mode and oxygen flow come from Cornual_Content and Uterotonic_Content, which
            // are filled from m_strOINTYPE_RIGHT and m_strOINMUCH_RIGHT.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Cornual_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }

            //流量
            x = 510;
            y = 540;
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Uterotonic_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }
            #endregion

            #region 咳嗽、补液

            x = 540;
            y = 570;
            // The cough cell, 540–570, and the infusion cell, 570–600, read Cough_Content and
            // Infusion_Content.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Cough_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }


            x = 570;
            y = 600;
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Infusion_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }

            #endregion

            #region 留置针
            x = 600;
            y = 630;
            // The indwelling needle cell, 600–630, reads Needle_Content, which is filled from
            // m_strNEEDLE_RIGHT.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Needle_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }
            #endregion

            #region 健康教育
            x = 630;
            y = 680;
            // The health education cell uses the wider column 630–680, and its content is filled
            // from m_strHEATH_RIGHT.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Heath_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }
            #endregion

            #region 自定义项1
            x = 680;
            y = 730;
            // The custom value cells sit under the headings strCustomName1 and strCustomName2, in
            // 680–730 and 730–780.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Custom1_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }
            #endregion

            #region 自定义项2
            x = 730;
            y = 780;
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.Custom2_Content]);
            if (strContent.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, yStart, y, yEnd, xOff, yOff, strContent, e);
            }
            #endregion

            #region 特殊情况记录
            x = 780;
            //richtextbox处理部分

            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.RecordContent_Content]);
            // The special record is drawn with a new clsPrintRichTextContext for each row, fed the
            // row's text and its DST markup from m_strGetXml, which falls back to an empty root
            // element. Each row holds one piece of the split special record, and the line starts
            // at (780, yStart + 15).
            string strCaseXmlStr = this.m_strGetXml(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.RecordContent_Content]);
            clsPrintRichTextContext objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            objPrintContext.m_mthSetContextWithAllCorrect(strContent, strCaseXmlStr);

            if (strContent.Trim().Length != 0)
            {
                objPrintContext.m_mthPrintLine(500, x, yStart + yOff, e.Graphics);
            }
            #endregion

            #region 护士签名
            x = 1060;

            // The signature is filled only on the first row of an entry. A name over five
            // characters is split into the first five at yStart + 9 and the rest at yStart + 20,
            // both in 7 pt, so an 8-character text prints 5 characters and then 3. Shorter names
            // use 9 pt at yStart + 15.
            strContent = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][(int)enmNurseRecordDataSourceItemDefination_YX.RecordSign1]);
            if (strContent.Trim().Length != 0)
            {
                if (strContent.Length > 5)
                {
                    e.Graphics.DrawString(strContent.Substring(0, 5), new Font("", 7), m_slbBrush, x, yStart + 9);
                    e.Graphics.DrawString(strContent.Substring(5), new Font("", 7), m_slbBrush, x, yStart + 20);
                }
                else
                {
                    e.Graphics.DrawString(strContent, new Font("", 9), m_slbBrush, x, yStart + yOff);
                }
            }

            // Both counters advance only here, after the whole row is drawn; a page break returns
            // before this point.
            m_intCurrentContentRow++;
            this.m_intCurrentPagePrintRow++;

            #endregion

            return enmReturnValue.ValidReturn;
        }

        /// <summary>
        /// 把一条护理记录转换为打印行数据
        /// </summary>
        /// <param name="p_objTransDataInfo"></param>
        /// <returns></returns>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            try
            {
                // al collects the output rows. arl holds one element per entry of m_objRecordArr,
                // in the same order: the entry's special record split into lines, as texts, markup
                // pieces and line count. intRowCount_Cur walks arl in step with the entry loop
                // below, which keeps the arl index and the entry index aligned.
                ArrayList al = new ArrayList();
                ArrayList arl = new ArrayList();

                int intRowCount_Cur = 0;   //当前处理的特殊情况记录
                int intRowCount = 0;    //记录数

                bool bBlongToPreRow = false;    //一行的判断分2步，首先判断和上一行是不是同步创建的，如果是的话再判断其字段才能确定
                bool bContainRow = false;

                string[] strCaseTextArr = null;
                string[] strCaseXmlArr = null;

                clsNurseRecord_DataInfo_YX curNurseData = new clsNurseRecord_DataInfo_YX();
                curNurseData = (clsNurseRecord_DataInfo_YX)p_objTransDataInfo;
                // 如果recordarr与detailarr都为null,返回null
                if (curNurseData.m_objRecordArr == null && curNurseData.m_objDetailArr == null)
                    return null;


                #region 得到XML特殊情况记录
                // When only m_objDetailArr is present, every loop below is driven by
                // m_objRecordArr and finds nothing, so the result is a zero-length row array.
                if (curNurseData.m_objRecordArr != null)
                {
                    string strRecordContent = "";
                    string strXMLInfo = "";
                    for (int i = 0; i < curNurseData.m_objRecordArr.Length; ++i)
                    {
                        clsNurseVO_YX dataRecord = curNurseData.m_objRecordArr[i];
                        object[] strXMLRow = new object[3];

                        strRecordContent = dataRecord.m_strSPECIAL_VCHR;
                        strXMLInfo = dataRecord.m_strSPECIAL_XML;

                        //表头自定义
                        if (dataRecord.m_strCUSTOM1_NAME != "")
                        {
                            // Each entry with a non-empty first custom name overwrites both
                            // headings, so the last such entry sets them for the whole print.
                            this.strCustomName1 = dataRecord.m_strCUSTOM1_NAME;
                            this.strCustomName2 = dataRecord.m_strCUSTOM2_NAME;
                        }

                        // Splits the text and its markup by cint_RecordStringBytes. Each resulting
                        // piece becomes one printed row of the special-record column.
                        ctlRichTextBox.m_mthSplitXmlByBytes(strRecordContent, strXMLInfo, cint_RecordStringBytes,
                                    out strCaseTextArr, out strCaseXmlArr);

                        strXMLRow[0] = strCaseTextArr;
                        strXMLRow[1] = strCaseXmlArr;
                        strXMLRow[2] = strCaseTextArr.Length;
                        arl.Add(strXMLRow);
                    }
                }

                #endregion


                #region 判断数据库中纪录的数量
                if (curNurseData.m_objRecordArr != null)
                {
                    intRowCount = curNurseData.m_objRecordArr.Length;
                }

                #endregion
                #region 赋值

                int intRowCount_Temp = 0;

                int intEffictiveTime = 0;
                try
                {
                    // The setting is read as a whole number of hours for the merge test below. A
                    // missing or non-numeric value makes int.Parse throw, and the window falls
                    // back to 6 hours.
                    intEffictiveTime = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intEffictiveTime = 6;
                }


                for (int i = 0; i < intRowCount; ++i)
                {
                    bContainRow = false;
                    // Each output row has 29 slots indexed by
                    // enmNurseRecordDataSourceItemDefination_YX. Only the first row of an entry
                    // receives the date, time and measurements.
                    object[] obj = new object[29];

                    this.objCurrent = curNurseData.m_objRecordArr[i];

                    // For the last entry objNext is a newly constructed clsNurseVO_YX rather than
                    // null, so the tests below compare against its initial values.
                    clsNurseVO_YX objNext = new clsNurseVO_YX();
                    if (i < intRowCount - 1)
                    {
                        objNext = curNurseData.m_objRecordArr[i + 1];//得到记录的实体
                    }
                    // objPre stays null for the first entry, which therefore never gets the red
                    // marking.
                    clsNurseVO_YX objPre = null;
                    if (i > 0)
                        objPre = curNurseData.m_objRecordArr[i - 1];

                    #region 判断是否上一行修改而不是创建
                    // The current entry is dropped when the next one has the same creation and
                    // open date, was modified by the current entry's creator, and was modified
                    // less than the window later. TotalHours is truncated: with a 6-hour window,
                    // 5.5 hours gives 5 and merges, while exactly 6 hours does not. A negative
                    // span also merges.
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        //1.当相邻两项的“创建时间”相同
                        //2.修改人和创建人相同
                        //3.打开日期相同
                        TimeSpan tsTemp;
                        tsTemp = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)tsTemp.TotalHours < intEffictiveTime)
                        {
                            // The flag is not cleared for later entries in this call, so once an
                            // entry has been merged no later entry is marked red.
                            bBlongToPreRow = true;
                            // continue also skips the special-record section below, so
                            // intRowCount_Cur is advanced here and this row's arl entry is
                            // dropped with it.
                            intRowCount_Cur++;
                            continue;
                        }
                    }
                    #endregion

                    #region 记录日期、类型等

                    // An entry without a creation date gets no date, time, type or modification
                    // slots.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        obj[(int)enmNurseRecordDataSourceItemDefination_YX.RecordDate] = objCurrent.m_dtmRecordDate;
                        obj[(int)enmNurseRecordDataSourceItemDefination_YX.RecordType] = (int)enmRecordsType.NurseRecord_YX;
                        obj[(int)enmNurseRecordDataSourceItemDefination_YX.DateOpen] = objCurrent.m_dtmOpenDate;
                        obj[(int)enmNurseRecordDataSourceItemDefination_YX.DateModify] = objCurrent.m_dtmModifyDate;

                        // RecorderName receives the creator's user ID.
                        obj[(int)enmNurseRecordDataSourceItemDefination_YX.RecorderName] = objCurrent.m_strCreateUserID;
                        // Dates compare by calendar day and times by full timestamp. After a row
                        // at 08:00, an entry at 14:00 on the same day gets only the time cell. An
                        // entry with exactly the same timestamp gets neither cell.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        { obj[(int)enmNurseRecordDataSourceItemDefination_YX.RecordDate_Content] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd"); }
                        if (this.m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            obj[(int)enmNurseRecordDataSourceItemDefination_YX.RecordTime] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }
                    #endregion

                    #region 记录具体内容

                    // Every measurement below follows one pattern. The text is the current value.
                    // The markup is an empty root unless the next entry has the same creation and
                    // open date and a different value, in which case the current value is wrapped
                    // as DST markup with the current modifier. The text colour turns red when the
                    // previous entry has the same creation and open date and an empty value, and
                    // no merge has happened yet.
                    bool bUnderLine = false;
                    string strCurrCaseText1;
                    string strCurrCaseXml1 = "";
                    #region  主观性内容
                    //体温
                    strCurrCaseText1 = objCurrent.m_strTEMPERATURE_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strTEMPERATURE_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    clsDSTRichTextBoxValue objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    // Temperature goes to the Temperature_Content slot, which is drawn in the
                    // column 120–150.
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Temperature_Content] = objText1;



                    //脉搏

                    strCurrCaseText1 = objCurrent.m_strPULSE_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strPULSE_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    // Pulse goes to PulseBeat_Content, which is drawn in the column 150–180.
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.PulseBeat_Content] = objText1;

                    //呼吸
                    strCurrCaseText1 = objCurrent.m_strBREATHING_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strBREATHING_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    // Respiration is stored under Heartbeat_Content, the slot the respiration
                    // column reads.
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Heartbeat_Content] = objText1;

                    //血压
                    strCurrCaseText1 = objCurrent.m_strBLOODPRESS_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strBLOODPRESS_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.BloodPressure] = objText1;

                    //血氧
                    strCurrCaseText1 = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strBLOODOXYGEN_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Oxygen_Content] = objText1;

                    //意识
                    strCurrCaseText1 = objCurrent.m_strCONSCIOUS_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strCONSCIOUS_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Consciousness_Content] = objText1;

                    #endregion

                    #region 24小时记录
                    //入量的内容
                    strCurrCaseText1 = objCurrent.m_strINCONTENT_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strINCONTENT_RIGHT != objCurrent.m_strINCONTENT_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strINCONTENT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strINCONTENT_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    // Intake content is stored under Environment_Content, the slot drawn in the
                    // sub-column 300–330.
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Environment_Content] = objText1;

                    //入量
                    strCurrCaseText1 = objCurrent.m_strINVOLUME_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strINVOLUME_RIGHT != objCurrent.m_strINVOLUME_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strINVOLUME_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strINVOLUME_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.UntowardEvent_Content] = objText1;

                    //出量的内容
                    strCurrCaseText1 = objCurrent.m_strOUTCONTENT_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strOUTCONTENT_RIGHT != objCurrent.m_strOUTCONTENT_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strOUTCONTENT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strOUTCONTENT_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.WoundBelly_Content] = objText1;

                    //出量
                    strCurrCaseText1 = objCurrent.m_strOUTVOLUME_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strOUTVOLUME_RIGHT != objCurrent.m_strOUTVOLUME_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strOUTVOLUME_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strOUTVOLUME_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    // The output amount is stored under WoundPerineum_Content, which the printer
                    // splits at a slash into two parts.
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.WoundPerineum_Content] = objText1;

                    //喂养方式

                    strCurrCaseText1 = objCurrent.m_strFEEDTYPE_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strFEEDTYPE_RIGHT != objCurrent.m_strFEEDTYPE_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strFEEDTYPE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strFEEDTYPE_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Breast_Content] = objText1;

                    //喂养种类

                    strCurrCaseText1 = objCurrent.m_strFEEDKIND_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strFEEDKIND_RIGHT != objCurrent.m_strFEEDKIND_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strFEEDKIND_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strFEEDKIND_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Lactation_Content] = objText1;
                    // 吸氧方式
                    strCurrCaseText1 = objCurrent.m_strOINTYPE_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strOINTYPE_RIGHT != objCurrent.m_strOINTYPE_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strOINTYPE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strOINTYPE_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Cornual_Content] = objText1;
                    // 吸氧流量
                    strCurrCaseText1 = objCurrent.m_strOINMUCH_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strOINMUCH_RIGHT != objCurrent.m_strOINMUCH_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strOINMUCH_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strOINMUCH_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Uterotonic_Content] = objText1;
                    //咳嗽
                    strCurrCaseText1 = objCurrent.m_strCOUGH_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strCOUGH_RIGHT != objCurrent.m_strCOUGH_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strCOUGH_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strCOUGH_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Cough_Content] = objText1;

                    //补液的内容

                    strCurrCaseText1 = objCurrent.m_strINFUSION_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strINFUSION_RIGHT != objCurrent.m_strINFUSION_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strINFUSION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strINFUSION_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Infusion_Content] = objText1;
                    //留置针类型和数量

                    strCurrCaseText1 = objCurrent.m_strNEEDLE_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strNEEDLE_RIGHT != objCurrent.m_strNEEDLE_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strNEEDLE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strNEEDLE_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Needle_Content] = objText1;


                    #endregion

                    #region 健康教育

                    //健康教育内容
                    strCurrCaseText1 = objCurrent.m_strHEATH_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strHEATH_RIGHT != objCurrent.m_strHEATH_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strHEATH_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strHEATH_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    // Health education text goes to Heath_Content, which is drawn in the column
                    // 630–680.
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Heath_Content] = objText1;

                    #endregion

                    #region 自定义项1、2

                    //自定义项1
                    strCurrCaseText1 = objCurrent.m_strCUSTOM1_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strCUSTOM1_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Custom1_Content] = objText1;

                    //自定义项2
                    strCurrCaseText1 = objCurrent.m_strCUSTOM2_RIGHT;
                    strCurrCaseXml1 = "<root />";
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        strCurrCaseXml1 = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null &&
                        objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objPre.m_strCUSTOM2_RIGHT) &&
                        !bBlongToPreRow)
                    {
                        bUnderLine = true;
                    }
                    objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strCurrCaseText1;
                    objText1.m_strDSTXml = strCurrCaseXml1;
                    if (bUnderLine)
                    {
                        objText1.m_clrTextColor = Color.Red;
                        bUnderLine = false;
                    }
                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.Custom2_Content] = objText1;

                    #endregion

                    #region 签名及特殊情况记录
                    // Takes the arl element of this entry and emits one row per piece of its
                    // special record; the break makes the while run at most once. The first row
                    // keeps the date, time and measurements built above and gets the signature,
                    // while later rows are new arrays holding only their piece. If the split gave
                    // no pieces, this entry adds no row.
                    string strCurrSignName = "";
                    while (intRowCount_Cur < arl.Count)
                    {

                        object[] objRowValue = (object[])arl[intRowCount_Cur];  //记录的正文和XML文档
                        object[] objRowXML = (object[])arl[intRowCount_Cur];   //XML部分

                        int intXMLRowNum = ((string[])objRowValue[0]).Length;
                        for (int j = 0; j < intXMLRowNum; j++)
                        {
                            sign++;

                            if (sign == 1)
                            {
                                strCurrSignName = "";
                                // All signer last names are joined with single spaces; without
                                // signers the signature cell is an empty string.
                                if (objCurrent.objSignerArr != null)
                                {
                                    for (int iNameLenth = 0; iNameLenth < objCurrent.objSignerArr.Length; iNameLenth++)
                                    {
                                        strCurrSignName += objCurrent.objSignerArr[iNameLenth].objEmployee.m_strLASTNAME_VCHR.Trim() + " ";
                                    }
                                    strCurrSignName = strCurrSignName.Trim();
                                }

                                obj[(int)enmNurseRecordDataSourceItemDefination_YX.RecordSign1] = strCurrSignName;

                            }
                            //特殊情况记录
                            if (j < ((string[])objRowValue[0]).Length)
                            {
                                strCurrCaseText1 = ((string[])objRowValue[0])[j];
                                strCurrCaseXml1 = ((string[])objRowXML[1])[j];
                                clsDSTRichTextBoxValue objText2 = new clsDSTRichTextBoxValue();
                                objText2.m_strText = strCurrCaseText1;
                                objText2.m_strDSTXml = strCurrCaseXml1;
                                obj[(int)enmNurseRecordDataSourceItemDefination_YX.RecordContent_Content] = objText2;

                            }
                            // After each add, obj is replaced, so the following pieces do not
                            // repeat the first row's values.
                            al.Add(obj);



                            obj = new object[29];
                        }
                        // sign is cleared and the previous time moves to this entry before the
                        // next entry is compared.
                        sign = 0;
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intRowCount_Cur++;
                        bContainRow = true;
                        break;

                    }
                    // Runs only when no special-record element was left for this entry. It adds
                    // one row per signer, the first carrying the first signer's name, so an entry
                    // without signers adds no row. The date cell is cleared when the day matches
                    // the previous row's.
                    if (bContainRow==false&&intRowCount_Cur == arl.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            obj[(int)enmNurseRecordDataSourceItemDefination_YX.RecordDate_Content] = null;
                        }
                        int intSignCount = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;

                        for (int j = 0; j < intSignCount; j++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {
                                    strCurrSignName = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    obj[(int)enmNurseRecordDataSourceItemDefination_YX.RecordSign1] = strCurrSignName;
                                }
                            }

                            al.Add(obj);
                            obj = new object[29];
                        }
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                    #endregion

                    #endregion
                }

                #endregion

                #region 处理纸张不够的情况

                // 如果XML行数非常多,翻页，直到所有XML行数数据全部打印
                while (arl != null && intRowCount_Cur < arl.Count && arl.Count > 0)
                {
                    // Handles special-record elements that the loop above did not consume, reading
                    // objCurrent, which still holds the loop's last entry. For each piece,
                    // m_mthSetOtherDetail makes a row holding it. The first piece also gets that
                    // entry's time and, when the day differs, its date.
                    if (intRowCount_Temp < ((string[])((object[])arl[intRowCount_Cur])[0])
                        .Length)
                    {
                        for (int j = intRowCount_Temp;
                            j < ((string[])((object[])arl[intRowCount_Cur])[0])
                            .Length;
                            j++)
                        {
                            object[] objNewRow = new object[29];

                            m_mthSetOtherDetail((object[])arl[intRowCount_Cur], intRowCount_Cur, j, null,
                                out  objNewRow);
                            if (j == 0)
                            {
                                // Both sides are formatted as yyyyMMdd, so only the calendar day
                                // is compared.
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objNewRow[(int)enmNurseRecordDataSourceItemDefination_YX.RecordDate_Content] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objNewRow[(int)enmNurseRecordDataSourceItemDefination_YX.RecordTime] =
                                    objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        // The previous time moves to this entry, the cursor moves to the next
                        // element, and the inner start index goes back to 0.
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intRowCount_Cur++;
                        intRowCount_Temp = 0;
                    }
                }

                #endregion

                // With no rows the result is a zero-length array, not null, and m_mthAddDataToGrid
                // draws nothing for it.
                object[][] myValues = new object[al.Count][];
                for (int i = 0; i < al.Count; ++i)
                {
                    myValues[i] = (object[])al[i];
                }

                return myValues;
            }
            catch (Exception ex)
            {
                // Any conversion error shows a message box and returns null, so m_mthAddDataToGrid
                // skips this record.
                MessageBox.Show(ex.Message);
                return null;
            }



        }


        /// <summary>
        /// 根据特殊情况记录的某一行生成一行打印数据
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="intCurrentDetail"></param>
        /// <param name="intRowOfCurrentDetail"></param>
        /// <param name="objCurrent"></param>
        /// <param name="objOtherDetail"></param>
        private void m_mthSetOtherDetail(
            object[] objDetail,
            int intCurrentDetail,
            int intRowOfCurrentDetail,
            clsNurseVO_YX objCurrent,
            out  object[] objOtherDetail)
        {
            // The new row holds only the special-record piece at index intRowOfCurrentDetail,
            // taken from the text array at objDetail[0] and the markup array at objDetail[1]. All
            // other slots stay null, so the row shows no date, measurements or signature unless
            // the caller fills them. An index beyond either array throws IndexOutOfRangeException.
            objOtherDetail = new object[29];
          
            string strText1 = ((string[])objDetail[0])[intRowOfCurrentDetail];//intRowOfCurrentDetail记录了当前是第几行特殊情况记录
            string strXML1 = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue objText1 = new clsDSTRichTextBoxValue();
            objText1.m_strText = strText1;
            objText1.m_strDSTXml = strXML1;

            objOtherDetail[(int)enmNurseRecordDataSourceItemDefination_YX.RecordContent_Content] = objText1;
        }

        /// <summary>
        /// 得到XML的数组
        /// </summary>
        /// <param name="p_strXML"></param>
        /// <returns></returns>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            // Parses an XML fragment of NAME and AMOUNT elements into pairs: a NAME starts a new
            // item, and the following AMOUNT completes it and adds it. For
            // <NAME>a</NAME><AMOUNT>1</AMOUNT> the result is one item. An empty input, or one
            // without any AMOUNT, returns null rather than an empty array.
            InOrOutItem[] items = null;

            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }

            XmlParserContext context = new XmlParserContext(null, null, null, XmlSpace.None,
                                                            System.Text.Encoding.Unicode);
            // Reading with XmlNodeType.Element accepts a fragment with several top-level elements,
            // and setting XmlResolver to null stops the reader from resolving external resources.
            XmlTextReader xd = new XmlTextReader(p_strXML, XmlNodeType.Element, context);
            xd.WhitespaceHandling = WhitespaceHandling.None;
            xd.XmlResolver = null;

            List<InOrOutItem> arlTemp = new List<InOrOutItem>();

            InOrOutItem item = new InOrOutItem();
            while (xd.Read())
            {
                XmlNodeType type = xd.NodeType;
                // 处理不同类型的节点时进行的操作 
                switch (type)
                {
                    case XmlNodeType.Element:
                        if (xd.Name == "NAME")
                        {
                            item = new InOrOutItem();
                            // ReadString consumes the element's text and leaves the reader at its
                            // end tag, so the next Read continues after the element.
                            item.Name = xd.ReadString();
                        }
                        else if (xd.Name == "AMOUNT")
                        {
                            item.Amount = xd.ReadString();
                            // InOrOutItem is a struct, so Add stores a copy. An AMOUNT that
                            // follows without a new NAME adds another copy carrying the previous
                            // name.
                            arlTemp.Add(item);
                        }
                        break;
                }
            }

            if (arlTemp.Count > 0)
            {
                items = arlTemp.ToArray();
            }

            return items;
        }

        private string m_strGetXml(object obj)
        {
            // Returns the DST markup of a clsDSTRichTextBoxValue, matched by type name as in
            // m_strConvertObjectValue. Null, any other object or missing markup give an empty root
            // element, so the rich-text printer always receives well-formed XML.
            string strValue = "";
            if (obj == null)
            {
                strValue = "<root />";
            }
            else
            {
                if (obj.GetType().Name == "clsDSTRichTextBoxValue")
                {
                    clsDSTRichTextBoxValue DSTValue = (clsDSTRichTextBoxValue)obj;
                    strValue = DSTValue.m_strDSTXml != null ? DSTValue.m_strDSTXml : "<root />";
                }
                else
                {
                    strValue = "<root />";
                }
            }
            return strValue;
        }

        #endregion

        /// <summary>
        /// Name and amount pair produced by m_suSplitXML.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }

        #region 解析病程记录打印信息的各个项。
        /// <summary>
        /// Header values for one page, filled by m_mthPrintTitleInfo on every page.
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
        /// <summary>
        /// 护理记录单各项打印长度
        /// </summary>
        private class clsPrintLenth_ObsterNurseRecord_CS
        {
            public int m_intPrintLenth_Temperature;//体温
            public int m_intPrintLenth_HeartRate;//心率
            public int m_intPrintLenth_Breath;//呼吸
            public int m_intPrintLenth_BloodPress;//血压
            public int m_intPrintLenth_SpO2;//血氧
            public int m_intPrintLenth_In;//入量（内容）
            public int m_intPrintLenth_Out;//出量（内容）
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
        /// 打印护理记录单设置
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// Maps an enmItemDefination value to a fixed header point. The patient fields share
            /// the line y 130, each label followed by its value, for example Name_Title at 150 and
            /// Name at 200. The sheet title is at (480, 65), and any item without a case falls to
            /// (400, 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF(500, 40);
                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(480, 65);
                    case (int)enmItemDefination.BedNo_Title:
                        return new PointF(50, 130);
                    case (int)enmItemDefination.BedNo:
                        return new PointF(100, 130);
                    case (int)enmItemDefination.Name_Title:
                        return new PointF(150, 130);
                    case (int)enmItemDefination.Name:
                        return new PointF(200, 130);
                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(290, 130);
                    case (int)enmItemDefination.Sex:
                        return new PointF(340, 130);
                    case (int)enmItemDefination.ageTitle:
                        return new PointF(390, 130);
                    case (int)enmItemDefination.age:
                        return new PointF(430, 130);
                    case (int)enmItemDefination.dia:
                        return new PointF(500, 130);
                    case (int)enmItemDefination.Dept_Title:
                        return new PointF(765, 130);
                    case (int)enmItemDefination.Dept:
                        return new PointF(815, 130);
                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(920, 130);
                    case (int)enmItemDefination.InPatientID:
                        return new PointF(980, 130);

                    default: return new PointF(400, 400);
                }
            }
        }
        #endregion

    }
}
