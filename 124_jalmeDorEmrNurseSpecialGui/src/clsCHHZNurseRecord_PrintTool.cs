/*
 * Lays out and prints a postpartum nursing record sheet with System.Drawing.Printing, either from
 * records loaded for the patient set by m_mthSetPrintInfo or from an info object handed to
 * m_mthSetPrintContent. m_mthInitPrintTool must create the fonts and brush before any page is
 * drawn. For each page, the frame methods draw the title, grid and column headings, and
 * m_mthAddDataToGrid turns each record into 32-slot rows through m_objGetRecordsValueArr and draws
 * up to 16 of them with m_blnPrintOneRowValueCS. Record and row counters kept in fields let the
 * next page resume where the last one stopped. m_mthEndPrintSub resets those counters, and
 * m_mthEndPrint also writes first-print dates back.
 */
namespace jalmeDor.Emr.Nurse.Special.Gui {
    using jalmeDor.Emr.Base.Gui;
    using jalmeDor.Emr.ValueObject;
    using jalmeDor.Emr.Control;
    using jalmeDor.Base.Global.Info;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using jalmeDor.Pub.PrintPreview;
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Global.Data;
    /// <summary>
    /// 护理记录单打印处理工具
    /// </summary>
    public class clsCHHZNurseRecord_PrintTool :infPrintRecord {
        /// <summary>
        /// Created in m_mthInitPrintContent and used again in m_mthEndPrint to store first-print
        /// dates, so it is only set when the data comes from the database path.
        /// </summary>
        private clsRecordsDomain m_objRecordsDomain ;
        /// <summary>
        /// 元素名称
        /// </summary>
        private enum enmItemDefination:int  {
            InPatientID_Title = 0, InPatientID=1,
            InPatientDate_Title=2,InPatientDate=3,
            Name_Title=4,Name=5,
            Sex_Title = 6, Sex = 7,
            BedNo_Title=8,BedNo=9,
            Dept_Title=10,Dept=11,

           
            Page_HjalririaName = 12, Page_Name_Title = 13, Page_Title=14, Page_Num=15, Page_Of=16, Page_Count=17,
            Print_Date_Title=18, Print_Date=19,
            RecordDate=20,RecordTime=21,
            RecordContent=22,
            RecordSign1=23,RecordSign2=24,
            RYZD = 25, RYZDZ = 26,
            RYRQ = 27, RYRQZ = 28,
        }
        /// 打印信息
        private jalmeDor.Emr.ValueObject.clsPrintInfo_OrthopedicsNurseRecord m_objPrintInfo;
        //--Print Data -------------------------
        int intCaseRowCount;
        String [] strCurrentCaseTextArr;
        String [] strCurrentCaseXmlArr;
        String[] strCurrentCaseCreateDateArr;
        /// <summary>
        /// Rows of the record currently being printed. m_mthAddDataToGrid fills it from
        /// m_objGetRecordsValueArr, and m_blnPrintOneRowValueCS reads row m_intCurrentContentRow
        /// from it. Each row has 32 slots, and a slot may be null, a string or a
        /// clsDSTRichTextBoxValue.
        /// </summary>
        object [][] objDataArr;
        /// <summary>
        /// m_mthSetPrintInfo sets this to true and m_mthSetPrintContent(object) sets it to false.
        /// It decides whether m_objGetPrintInfo loads records lazily and whether m_mthEndPrint
        /// writes first-print dates back.
        /// </summary>
        private bool m_blnIsFromDataSource =true;

        /// <summary>
        /// Layout figures in page units. TopY 150, LeftX 40, RightX 1130 and RowStep 30 are the
        /// same top edge, side edges and row pitch that m_mthPrintRectangleInfo draws with literal
        /// numbers.
        /// </summary>
        private enum enmRecordRectangleInfo {
            TopY=150,LeftX=40,RightX=1130,RowStep=30,RowLinesNum=20,VOffSet=15,
            //各列列线
            ColumnsNum=20,
            ColumnsMark1=80,ColumnsMark2=110,ColumnsMark3=150,ColumnsMark4=190,ColumnsMark5=230,ColumnsMark6=270,
            ColumnsMark7=310,ColumnsMark8=350,ColumnsMark9=390,ColumnsMark10=430,ColumnsMark11=480,ColumnsMark12=410,
            ColumnsMark13=440,ColumnsMark14=470,ColumnsMark15=500,ColumnsMark16=530,ColumnsMark17=560,
            ColumnsMark18 = 590,
            ColumnsMark19=540,ColumnsMark20=530,
            ColumnsMark21=590,ColumnsMark215=650,ColumnsMark216=710, 
            ColumnsMark22=840,
            ColumnsMark23 = 1020
        }

        /// <summary>
        /// 自定义列名(页头)
        /// </summary>
        private string strCustomName1="";
        /// <summary>
        /// The four custom column headings. The constructor sets them, m_objGetRecordsValueArr
        /// overwrites all four from any entry whose CUSTOM1 name is not empty, and
        /// m_blnPrintOneRowValueCS draws them into the header cells between x 570 and 880.
        /// </summary>
        private string strCustomName2 = "";
        private string strCustomName3 = "";
        private string strCustomName4 = "";

        /// <summary>
        /// Stays true until records have been loaded or supplied, so m_objGetPrintInfo runs the
        /// database load at most once per successful load.
        /// </summary>
        private bool m_blnWantInit = true;

        /// <summary>
        /// Set by m_strConvertObjectValue when a converted value has m_blnUnderDST set. It is
        /// cleared after the custom columns of each printed row.
        /// </summary>
        private bool m_bSummaryRow = false;

        /// <summary>
        /// Filled only by the four-argument constructor from system setting "3001" for the current
        /// m_OblGlobalHjalriria id. m_objGetRecordsValueArr reads the same setting as an hour
        /// count.
        /// </summary>
        private string m_strCanModifyTime = "";

        /// <summary>
        /// Last non-blank date printed in the date column. When a page's first row has no date of
        /// its own, this value is printed again so every page shows the day it starts in.
        /// </summary>
        private string strTempDate = string.Empty;

        /// <summary>
        /// Record date of the last entry turned into rows. m_objGetRecordsValueArr compares against
        /// it to decide whether to fill the date slot (4) and the time slot (5), so a date appears
        /// only when the day changes. m_mthAddDataToGrid saves and restores it around page breaks.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// Rows already drawn on the current page. A row's top is 150 + (n + 3) * 30 + 23, so n
        /// runs 0..15. When it passes 15, m_blnCheckPageChange zeroes it and starts a new page.
        /// </summary>
        private int m_intCurrentPagePrintRow=0;
        /// <summary>
        /// Index into objDataArr of the next row to draw. It is reset to 0 when moving to the next
        /// record, so a record split by a page break resumes at this row.
        /// </summary>
        private int m_intCurrentContentRow=0;

        private int m_intMainCurrentPagePrintRow=0;
        /// <summary>
        /// Index into m_objPrintInfo.m_objTransDataArr of the record being printed. Each page's
        /// loop in m_mthAddDataToGrid starts here.
        /// </summary>
        private int m_intMainCurrentContentRow=0;

        /// <summary>
        /// Typed record list built by the private m_mthSetPrintContent or taken from a supplied
        /// info object. It is copied into m_objPrintInfo.m_objPrintDataArr, and m_objGetPrintInfo
        /// returns null while that copy is null or empty.
        /// </summary>
        private jalmeDor.Emr.ValueObject.clsOrthopedicsNurseRecord_DataInfo[] m_objPrintDataArr = null;
        /// <summary>
        /// Created in m_mthInitPrintTool with black text in the 12-point font.
        /// </summary>
        private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = null;
        //有关打印字符宽度和高度
        private clsPrintLenth_ObsterNurseRecord_CS  m_objPrintLenth;
        /// <summary>
        /// Plain holder of per-column print widths. m_mthInitPrintTool creates one and leaves every
        /// field at 0.
        /// </summary>
        private class clsPrintLenth_ObsterNurseRecord_CS {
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
        ///  打印Tool内所有对象的实现和释放
        /// </summary>
        //--------字体--------
        private Font m_fotTitleFont = null;
        /// <summary>
        /// Like m_fotTitleFont, these are null until m_mthInitPrintTool creates them (header 10.5
        /// pt, small 12 pt, tiny 9 pt) and are disposed in m_mthDisposePrintTools, so drawing
        /// outside that window throws.
        /// </summary>
        private Font m_fotHeaderFont = null;
        private Font m_fotSmallFont = null;
        private Font m_fotTinyFont = null;
        //--------画笔--------
        private Pen m_GridPen=null;
        //--------笔刷--------
        private SolidBrush m_slbBrush=null;
        //--------属性--------
        private int m_intCurrentRecord = 0;//记录所有数据的工具条目数
        /// <summary>
        /// Passed to m_blnPrintOneValueCS as its bottom coordinate. It is set to 280 at each page
        /// break and to 370 by m_mthEndPrintSub.
        /// </summary>
        private int m_intPosY = 280;
        private int m_intNowRowInOneRecord = 0;//当前条目中第几行
        private int intTempDeltaY = 40;//血糖线的高度
        private string[][] m_strValueArr;
        /// <summary>
        /// Supplies the fixed header coordinates. It is created in m_mthInitPrintTool.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        /// <summary>
        /// Page number drawn at the foot of each page. It is 1 after m_mthInitPrintTool and
        /// m_mthEndPrintSub, and m_blnCheckPageChange increments it before the next page draws it.
        /// </summary>
        private int intNowPage = 1;
        /// <summary>
        /// Takes the row index at which a page break happened. m_mthEndPrintSub resets it.
        /// </summary>
        private int m_intRowNumberForPrintData=0;
        /// <summary>
        /// Cleared together with m_intRowNumberInTempArr whenever m_blnPrintOneValueCS finishes a
        /// row with any result other than LackRow.
        /// </summary>
        private int m_intRowNumberInValueArr=0;
        private int m_intRowNumberInTempArr=0;

        private bool m_blnBeginPrintNewRecord=true;
        private bool blnBeginPrintNewRecord = true;
        /// <summary>
        /// Set back to 1 at the start of every m_mthAddDataToGrid call.
        /// </summary>
        private int intNowRow = 1;

        /// <summary>
        /// Entry being converted in m_objGetRecordsValueArr. It is kept in a field, so after the
        /// entry loop it still refers to the last entry of the record.
        /// </summary>
        private clsOrthopedicsNurseRecord_VO objCurrent;
        /// <summary>
        /// Counts rows emitted for the current entry so that the signer's name goes only on the
        /// first one (sign == 1). It is reset to 0 after each entry.
        /// </summary>
        private int sign;

        /// <summary>
        /// Keeps the four custom headings and reads setting "3001" for the current
        /// m_OblGlobalHjalriria id into m_strCanModifyTime.
        /// </summary>
        public clsCHHZNurseRecord_PrintTool(string p_strCustomName1, string p_strCustomName2, string p_strCustomName3, string p_strCustomName4) {
            this.strCustomName1 = p_strCustomName1;
            this.strCustomName2 = p_strCustomName2;
            this.strCustomName3 = p_strCustomName3;
            this.strCustomName4 = p_strCustomName4;
            m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// With this constructor the custom headings and m_strCanModifyTime keep their "" initial
        /// values until records supply headings.
        /// </summary>
        public clsCHHZNurseRecord_PrintTool ( ) {
        }
        /// <summary>
        /// 打印信息初始化
        /// </summary>
        /// <param name="p_objPatient">当前病人</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient,DateTime p_dtmOpenDate)
        {
            // Marks the source as the database and replaces any earlier info object. With a null
            // patient, every string becomes "" and the HIS admission date becomes
            // DateTime.MinValue. An empty inpatient id then makes m_mthInitPrintContent return
            // early and m_mthAddDataToGrid draw only the frame and page number.
            m_blnIsFromDataSource = true;
            clsEmrPatient_VO objEmrPatientVO = p_objPatient;
            m_objPrintInfo = new clsPrintInfo_OrthopedicsNurseRecord();
            m_objPrintInfo.m_strInPatentID = objEmrPatientVO != null ? objEmrPatientVO.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = objEmrPatientVO != null ? objEmrPatientVO.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = objEmrPatientVO != null ? objEmrPatientVO.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = objEmrPatientVO != null ? objEmrPatientVO.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_strBedName = objEmrPatientVO != null ? objEmrPatientVO.m_strCODE_CHR : "";
            m_objPrintInfo.m_strDeptName = objEmrPatientVO != null ? objEmrPatientVO.m_strDeptName : "";
            m_objPrintInfo.m_strAreaName = objEmrPatientVO != null ? objEmrPatientVO.m_strAreaName : "";
            // The open date comes from the caller, not from the patient object.
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;

            m_objPrintInfo.m_StrRegisterId = objEmrPatientVO != null ? objEmrPatientVO.m_strREGISTERID_CHR : "";
            m_objPrintInfo.m_strHISInPatientID = objEmrPatientVO != null ? objEmrPatientVO.m_strHISInPatientID : "";
            m_objPrintInfo.m_dtmHISInPatientDate = objEmrPatientVO != null ? objEmrPatientVO.m_dtmHISInDate : DateTime.MinValue;
        }

        /// <summary>
        /// Loads the patient's records through clsRecordsDomain and converts them for printing.
        /// m_mthSetPrintInfo must have run first. On success m_blnWantInit becomes false; on every
        /// early return it stays as it was, so m_objGetPrintInfo tries again on its next call.
        /// </summary>
        public void m_mthInitPrintContent() {
            if (m_objPrintInfo == null) {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            //如果是空的话,肯定无数据，没制作病程书写，则直接返回
            if (m_objPrintInfo.m_strInPatentID == "") {
                return;
            }
            // Kept in a field because m_mthEndPrint later uses the same domain object to store
            // first-print dates.
            m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.CHHZNurseInfo);
            // The ref arguments fill three parallel arrays inside m_objPrintInfo: the records,
            // their first-print dates and their is-first-print flags. The count returned decides
            // whether anything is printed.
            long lngInfoCount = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0, ref m_objPrintInfo.m_objTransDataArr, ref m_objPrintInfo.m_dtmFirstPrintDateArr, ref m_objPrintInfo.m_blnIsFirstPrintArr);
            if (lngInfoCount <= 0) {
                return;
            }
            // Checks that the record and date arrays have equal length and builds
            // m_objPrintDataArr from the records.
            m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);

            // Publishes the converted list on the info object; m_objGetPrintInfo tests this copy
            // to decide whether there is anything to print.
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            m_blnWantInit = false;
        }
        /// <summary>
        /// Prints from a supplied info object instead of the database. With m_blnIsFromDataSource
        /// false, m_mthEndPrint skips the first-print update. Any argument other than a
        /// clsPrintInfo_OrthopedicsNurseRecord shows a parameter error and is ignored.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent) {
            // The type is matched by its simple name, so a derived class is rejected as well. A
            // null argument throws a NullReferenceException at GetType.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_OrthopedicsNurseRecord") {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            m_blnIsFromDataSource = false;
            // The supplied object is used as is; its m_objPrintDataArr becomes the working list,
            // and m_objRecordsDomain stays unset.
            m_objPrintInfo = (clsPrintInfo_OrthopedicsNurseRecord)p_objPrintContent;
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            m_blnWantInit = false;
        }
        /// <summary>
        /// Returns the info object that the print pipeline reads, or null when there is nothing to
        /// print. On the database path it runs the load first if needed. On the supplied path it
        /// only checks the list that came with the object.
        /// </summary>
        public object m_objGetPrintInfo() {
            if (m_blnIsFromDataSource) {
                if (m_objPrintInfo == null) {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                //如果参数是空的，则首先查询数据
                if (m_blnWantInit) {
                    m_mthInitPrintContent();
                }
            }
            //判断，如果没有数据,则返回null
            if (m_objPrintInfo.m_objPrintDataArr == null || m_objPrintInfo.m_objPrintDataArr.Length == 0) {
                return null;
            }
            return m_objPrintInfo;
        }

        /// <summary>
        /// Must run before any page is drawn, because every draw method uses the fonts, pen, brush
        /// and page setting created here. The argument is not read. Only the record counter, page
        /// number and new-record flag are reset here; the other row counters are reset by
        /// m_mthEndPrintSub.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg) {
            m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotSmallFont = new Font("SimSun", 12);
            m_fotTinyFont = new Font("SimSun", 9);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
            m_objPrintContext = new clsPrintRichTextContext(Color.Black, m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();

            //--------属性--------
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }
        /// <summary>
        /// Releases the fonts, pen and brush created by m_mthInitPrintTool. Calling it before that
        /// method throws a NullReferenceException on the first null font.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg) {
            //字体
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();
            //画笔
            m_GridPen.Dispose();
            //笔刷
            m_slbBrush.Dispose();
        }
        /// <summary>
        /// The argument must be a PrintEventArgs, or the cast throws an InvalidCastException.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg) {
            m_mthBeginPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// The argument must be a PrintPageEventArgs. Each call draws one whole page: frame,
        /// headings and data.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg) {
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Opens the preview dialog modally with its four events wired to this tool. The dialog
        /// raises the frame event for the title, grid and headings and the content event for the
        /// rows, and the end event resets the counters through m_mthEndPrint.
        /// </summary>
        public void m_mthPrintPage(System.Drawing.Printing.PageSettings p_pstDefault) {
            frmPrintPreviewDialogPF dlgPreview = new frmPrintPreviewDialogPF();
            dlgPreview.m_evtBeginPrint += new PrintEventHandler(frmPreview_m_evtBeginPrint);
            dlgPreview.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            dlgPreview.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            dlgPreview.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            dlgPreview.ShowDialog();
        }

        private void frmPreview_m_evtBeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            m_mthBeginPrint(e);
        }
        private void frmPreview_m_evtEndPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            m_mthEndPrint(e);
        }
        private void frmPreview_m_evtPrintContent(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            m_mthAddDataToGrid(e);
        }
        /// <summary>
        /// Draws the same frame that m_mthPrintPageSub draws, without data; the dialog's content
        /// event adds the rows separately.
        /// </summary>
        private void frmPreview_m_evtPrintFrame(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            m_mthPrintTitleInfo(e);
            m_mthPrintRectangleInfo(e);
            m_mthPrintHeaderInfo(e);
        }
        /// <summary>
        /// Runs after a print job. Every path ends in m_mthEndPrintSub, which resets the counters.
        /// Only database-loaded data with a patient id can also write first-print dates, and only
        /// when the job was not cancelled.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg) {
            //只有由DataSource构造的数据才需要更新首次打印时间
            if (m_blnIsFromDataSource == false || m_objPrintInfo.m_strInPatentID == "") {
                m_mthEndPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
                return;
            }
            //如果打印没有取消并且m_blnIfFristPrint数组部位空,说明存在首次打印的记录
            if (((System.Drawing.Printing.PrintEventArgs)p_objPrintArg).Cancel == false && m_objPrintInfo.m_blnIsFirstPrintArr != null) {
                //创建两个相应首次打印并且其Flag部位0的,记录其需要更新的行数
                ArrayList arlFlag = new ArrayList();
                ArrayList arlOpenDate = new ArrayList();
                int intUpdateDateTime = -1;
                for (int intCount = 0; intCount < m_objPrintInfo.m_blnIsFirstPrintArr.Length; intCount++) {
                    if (m_objPrintInfo.m_blnIsFirstPrintArr[intCount] == true) {
                        arlFlag.Add(m_objPrintInfo.m_objTransDataArr[intCount].m_intFlag);
                        arlOpenDate.Add(m_objPrintInfo.m_objTransDataArr[intCount].m_objRecordContent.m_dtmOpenDate);
                        // Ends as the index of the last flagged record, whose first-print date is
                        // used for the whole batch. Example: flags [true, false, true] give
                        // two-element arrays from records 0 and 2 and the date
                        // m_dtmFirstPrintDateArr[2].
                        intUpdateDateTime = intCount;
                    }
                }
                // When no record is flagged the index stays -1 and the database is not called.
                if (intUpdateDateTime >= 0) {
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId, (int[])arlFlag.ToArray(typeof(int)), (DateTime[])arlOpenDate.ToArray(typeof(DateTime)), m_objPrintInfo.m_dtmFirstPrintDateArr[intUpdateDateTime]);
                }
            }
            m_mthEndPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// Builds m_objPrintDataArr from the loaded records after checking that the records and
        /// first-print dates are both present and of equal length. A mismatch shows a message and
        /// leaves the list unchanged.
        /// </summary>
        private void m_mthSetPrintContent(jalmeDor.Emr.ValueObject.clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate) {
            try {
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length) {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }
                // This array of nulls stays in place if the copy below throws.
                m_objPrintDataArr = new jalmeDor.Emr.ValueObject.clsOrthopedicsNurseRecord_DataInfo[p_objTransDataArr.Length];
                ArrayList arlPrintArr = new ArrayList();
                arlPrintArr.AddRange(p_objTransDataArr);
                // ArrayList.ToArray(Type) needs every element to be a
                // clsOrthopedicsNurseRecord_DataInfo, or it throws an InvalidCastException. That
                // exception is written to the console, leaving the array of nulls from the
                // previous step.
                m_objPrintDataArr = (jalmeDor.Emr.ValueObject.clsOrthopedicsNurseRecord_DataInfo[])arlPrintArr.ToArray(typeof(jalmeDor.Emr.ValueObject.clsOrthopedicsNurseRecord_DataInfo));
            } catch (Exception e) {
                System.Console.WriteLine(e.Message);
            }
        }
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr) {
            //有些含有子类的元素在排序的时候由于为null而导致出错
            ArrayList arlTemp = new ArrayList(p_objTansDataInfoArr);
            arlTemp.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])arlTemp.ToArray(typeof(clsTransDataInfo));
        }
        //------------
        private void m_mthBeginPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg) {
            // Loads records only when none are present yet. m_objPrintInfo must already exist, or
            // this dereference throws.
            if (m_objPrintInfo.m_objTransDataArr == null) {
                m_mthInitPrintContent();
            }
        }
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs p_objPrintPageArg) {
            try {
                // Cleared first so that only m_mthAddDataToGrid, by finding more rows than fit,
                // can request another page.
                p_objPrintPageArg.HasMorePages = false;
                m_mthPrintTitleInfo(p_objPrintPageArg);
                m_mthPrintRectangleInfo(p_objPrintPageArg);
                m_mthPrintHeaderInfo(p_objPrintPageArg);
                m_mthAddDataToGrid(p_objPrintPageArg);
            } catch (Exception ex) {
                // Any drawing error is shown with its stack trace, and this page ends with no
                // further page requested.
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        private void m_mthEndPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg) {
            //--------属性--------
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
            m_intRowNumberForPrintData = 0;
            m_intCurrentContentRow = 0;
            m_intMainCurrentContentRow = 0;
            m_intCurrentPagePrintRow = 0;
            m_intPosY = 370;
        }

        #region 坐标和间距
        /// <summary>
        /// 打印标题等信息
        /// </summary>
        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e) {
            // Gathers the header values from m_objPrintInfo for this page. The inpatient number
            // shown is the HIS one, and a print time is formed only when a patient id is present.
            clsEveryRecordPageInfo objEveryRecordPageInfo = new clsEveryRecordPageInfo();
            objEveryRecordPageInfo.strAge = m_objPrintInfo.m_strAge;
            objEveryRecordPageInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            objEveryRecordPageInfo.strBedNo = m_objPrintInfo.m_strBedName;
            objEveryRecordPageInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            objEveryRecordPageInfo.strSex = m_objPrintInfo.m_strSex;
            objEveryRecordPageInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            objEveryRecordPageInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            objEveryRecordPageInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            objEveryRecordPageInfo.strPrintDate = m_objPrintInfo.m_strInPatentID != "" ? System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";

            // The title font is created on each call and the title is drawn at Page_Name_Title,
            // (500, 65).
            e.Graphics.DrawString("护 理 记 录 单（产后患者）", new Font("黑体", 18), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            // A 3-unit rule from x 80 to 1080 at y 110 separates the title from the patient line.
            e.Graphics.DrawLine(new Pen(Color.Black, 3), 80, 110, 1080, 110);
            // Each label carries underscores as a blank line, and its value is drawn at the next
            // key's point. For example BedNo_Title is at (80, 130) and BedNo at (130, 130), so the
            // bed number starts 50 units to the right.
            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));

            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));

            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));

            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));

            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));

            // Admission diagnosis and date are drawn as labels with blank lines only; no value is
            // printed for them.
            e.Graphics.DrawString("入院诊断:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.RYZD));
            e.Graphics.DrawString("入院日期:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.RYRQ));
        }
        /// <summary>
        /// 在指定区域内居中打印字符串
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, System.Drawing.Printing.PrintPageEventArgs e) {
            // Centers strContent horizontally in the box from (x, y) to (x1, y1), and LineLimit
            // drops a line that would not fit whole. The length decides font and top edge against
            // iLimitLenth. With limit 6: "36.5" or "120/80" use fotNormal at y + yOff; a
            // 7-character value uses fotSmall at y + yOff; 8 or more use fotSmall at y + 1. The
            // callers here pass the same tiny font for both, so only the top edge changes.
            RectangleF rctText = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rctText1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat objformat = new StringFormat();
            objformat.Alignment = StringAlignment.Center;
            objformat.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth) {

                if (strContent.Length > (iLimitLenth + 1)) {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rctText, objformat);
                } else {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rctText1, objformat);
                }
            } else {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rctText1, objformat);
            }


        }

        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, System.Drawing.Printing.PrintPageEventArgs e) {
            // Always draws in fotNormal with the top edge at y + yOff, centered between x and x1.
            RectangleF rctText1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat objformat = new StringFormat();
            objformat.Alignment = StringAlignment.Center;
            objformat.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rctText1, objformat);
        }

        /// <summary>
        /// Builds DST markup for a field value with the modifying user's id and name, black text on
        /// white. m_objGetRecordsValueArr uses it for a value that a later version of the same
        /// entry changed.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName) {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }




        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g) {
            // Uses m_fotSmallFont and Brushes.Black in all three branches, so the font arguments
            // do not affect the result; only the top edge varies with the length. With iLimitLenth
            // 0, a one-character label such as "T" is placed at y + yOff, and a longer one such as
            // "mmHg" at y + 1.
            RectangleF rctText = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rctText1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat objformat = new StringFormat();
            objformat.Alignment = StringAlignment.Center;
            objformat.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth) {

                if (strContent.Length > (iLimitLenth + 1)) {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rctText, objformat);
                } else {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rctText1, objformat);
                }
            } else {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rctText1, objformat);
            }


        }
        /// <summary>
        /// 打印表头,点表示第一个字的位置
        /// </summary>
        private void m_mthPrintHeaderInfo(System.Drawing.Printing.PrintPageEventArgs e) {
            // Headings sit inside the header block between y 150 and 270. "日期" and "时间" fall on
            // either side of the diagonal that m_mthPrintRectangleInfo draws in the first column's
            // header cell.
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 120 + 50);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 120 + 120);

            // The calls below pass y equal to y1, a zero-height box, which GDI+ lays out without a
            // height limit, so the stacked one-character-per-line labels extend downward. Each
            // column's x range matches the vertical grid lines at 120, 150, 190, 230, 270, 310,
            // 350, 390, 430 and 470.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 120 + 37, 150, 120 + 37, 0, 0, "T", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 120 + 70, 150, 120 + 70, 0, 0, "℃", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 120 + 37, 190, 120 + 37, 0, 0, "P", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 120 + 70, 190, 120 + 70, 0, 0, "次\r\n/分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 190, 120 + 37, 230, 120 + 37, 0, 0, "R", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 190, 120 + 70, 230, 120 + 70, 0, 0, "次\r\n/\r\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 230, 120 + 70, 270, 120 + 70, 0, 0, "mmHg", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 230, 120 + 37, 270, 120 + 37, 0, 0, "BP", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 270, 120 + 70, 310, 120 + 70, 0, 0, "%", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 270, 120 + 37, 310, 120 + 37, 0, 0, "spo2", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 310, 120 + 37, 350, 120 + 37, 0, 0, "意\n识", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 350, 120 + 37, 390, 120 + 37, 0, 0, "宫\n底\n高\n度\nU=Fb", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 390, 120 + 37, 430, 120 + 37, 0, 0, "子\n宫\n收\n缩", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 430, 120 + 37, 470, 120 + 37, 0, 0, "阴\n道\n出\n血", e.Graphics);
            // This heading spans both sub-columns at y 157. The two sub-headings sit below it at y
            // 190, split at x 520, where the grid's vertical line starts only at y 180.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 470, 120 + 37, 580, 120 + 37, 0, 0, "乳房情况", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 470, 120 + 70, 520, 120 + 70, 0, 0, "乳\n房", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 520, 120 + 70, 580, 120 + 70, 0, 0, "乳\n量", e.Graphics);
            // Centered between x 880 and 1060, a bit lower than the other headings. The signature
            // heading takes the last column, 1060 to 1130.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 880, 120 + 85, 1060, 120 + 85, 0, 0, "特殊情况记录", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 120 + 70, 1130, 120 + 70, 0, 0, "护士\n签名", e.Graphics);
        }

        /// <summary>
        /// Draws the table. Horizontal lines run every 30 units from y 150 to 750. Indexes 1 to 3
        /// are not drawn full width: index 1 draws the corner diagonal from (120, 150) to (40, 270)
        /// and two partial lines at y 180 over the vital-sign and breast headings, and index 2
        /// skips ahead to 4. The header therefore fills 150–270, leaving 16 data rows to 750.
        /// </summary>
        private void m_mthPrintRectangleInfo(System.Drawing.Printing.PrintPageEventArgs e) {
            /*=============打印表格线==============*/
            int intTemp;
            for (intTemp = 0; intTemp <= 20; intTemp++) {
                if (intTemp != 1 && intTemp != 2) {
                    e.Graphics.DrawLine(m_GridPen, 40, 150 + 30 * intTemp, 1130, 150 + 30 * intTemp);

                } else {
                    if (intTemp == 1) {
                        e.Graphics.DrawLine(m_GridPen, 120, 150, 40, 150 + 30 * (intTemp + 3));
                        e.Graphics.DrawLine(m_GridPen, 120, 150 + 30 * intTemp, 270, 150 + 30 * intTemp);
                        e.Graphics.DrawLine(m_GridPen, 470, 150 + 30 * intTemp, 570, 150 + 30 * intTemp);

                    } else if (intTemp == 2) {
                        intTemp++;
                    }
                }
            }
            // Every vertical line runs 600 units down from y 150 to 750, except the breast
            // sub-column divider at 520, which starts at y 180 under the shared heading.
            int multiHLine = 600;
            e.Graphics.DrawLine(m_GridPen, 40, 150, 40, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 120, 150, 120, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 150, 150, 150, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 190, 150, 190, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 230, 150, 230, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 270, 150, 270, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 310, 150, 310, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 350, 150, 350, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 390, 150, 390, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 430, 150, 430, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 470, 150, 470, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 520, 180, 520, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 570, 150, 570, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 630, 150, 630, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 690, 150, 690, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 750, 150, 750, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 880, 150, 880, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 1060, 150, 1060, 150 + multiHLine);
            e.Graphics.DrawLine(m_GridPen, 1130, 150, 1130, 150 + multiHLine);


        }

        #endregion
        /// <summary>
        /// 打印表格中的数据
        /// </summary>
        private void m_mthAddDataToGrid(System.Drawing.Printing.PrintPageEventArgs e) {
            #region 初始化参数；
            // Draws the data rows for one page. It walks the records from
            // m_intMainCurrentContentRow, rebuilds each record's rows and draws them from
            // m_intCurrentContentRow onward. When the page is full it saves its position and asks
            // for another page. A resumed record is converted again, so the state used by that
            // conversion must be restored first.
            clsOrthopedicsNurseRecord_DataInfo objOrthopedicsNurseRecord_DataInfo1;

            intNowRow = 1;//首次打印,指的是第一表格的第一行


            // The page number goes at (940, 770), 20 units below the grid's bottom line at 750.
            int margin = 760;
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940, margin + 10);

            #endregion


            // Without a patient id the page keeps its frame and page number but gets no rows.
            if (m_objPrintInfo.m_strInPatentID == "") {
                return;
            }

            m_intCurrentRecord = 0;
            //打印主表
            for (int intTemp = m_intMainCurrentContentRow; intTemp < m_objPrintInfo.m_objTransDataArr.Length; intTemp++) {

                objOrthopedicsNurseRecord_DataInfo1 = new clsOrthopedicsNurseRecord_DataInfo();
                // A record of any other type throws an InvalidCastException here;
                // m_mthPrintPageSub catches it and shows it.
                objOrthopedicsNurseRecord_DataInfo1 = (clsOrthopedicsNurseRecord_DataInfo)m_objPrintInfo.m_objTransDataArr[intTemp];
                // m_objGetRecordsValueArr moves m_dtmPreRecordDate forward. The value from before
                // the conversion is kept so that, if the page breaks, it can be put back and the
                // rebuild on the next page makes the same date and time choices.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                objDataArr = m_objGetRecordsValueArr(objOrthopedicsNurseRecord_DataInfo1);

                // Null means the record has no entries and no details, or its conversion failed;
                // the record is passed over.
                if (objDataArr == null) {
                    m_intMainCurrentContentRow++;
                    continue;
                }

                // Starts at the resume row; for a record not yet started, m_intCurrentContentRow
                // is 0.
                m_intCurrentRecord = m_intCurrentContentRow;


                while (m_intCurrentRecord < objDataArr.Length) {

                    enmReturnValue enmValue;
                    if ((enmValue = m_blnPrintOneValueCS(e, m_intPosY)) == enmReturnValue.OverBottom)//当前纵坐标不能容纳一个条目
                    {
                        e.HasMorePages = false;
                    }

                    // LackRow means the page already holds 16 rows. The row was not drawn and
                    // m_intCurrentContentRow was not advanced, so the next page redraws it.
                    // m_blnCheckPageChange has already zeroed the page row count and raised the
                    // page number.
                    if (enmValue == enmReturnValue.LackRow)//未打完一行
                    {
                        m_intRowNumberForPrintData = m_intCurrentRecord;
                        m_dtmPreRecordDate = dtmPreRecordDate;
                        m_intPosY = 280;
                        e.HasMorePages = true;
                        return;
                    }

                    // The row was drawn; its slot counters were cleared in m_blnPrintOneValueCS.
                    if (enmValue == enmReturnValue.OK) {
                        e.HasMorePages = false;
                        blnBeginPrintNewRecord = true;

                    }




                    // Moves in step with m_intCurrentContentRow, which m_blnPrintOneRowValueCS
                    // advances after drawing.
                    m_intCurrentRecord++;    //打印下一条目
                }
                // Record finished: the next one starts at its first row.
                m_intMainCurrentContentRow++;
                m_intCurrentContentRow = 0;
            }


        }

        /// <summary>
        /// 增加条目内容到
        /// </summary>
        /// <param name="p_intBottomY">进行判断的最大纵向坐标</param>
        /// <returns>1正常，2换行，3换页，-1结束</returns>
        private enmReturnValue m_blnPrintOneValueCS(System.Drawing.Printing.PrintPageEventArgs e, int p_intBottomY) {
            // Draws one row. On any result other than LackRow, it clears the value and temp row
            // counters so the next row starts from zero.
            enmReturnValue enmValue = m_blnPrintOneRowValueCS(e);

            if (enmValue != enmReturnValue.LackRow) {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }
            return enmValue;
        }

        /// <summary>
        /// Turns a row slot into printable text. Null gives "". A clsDSTRichTextBoxValue, matched
        /// by simple type name, gives its text or "" when that text is null, and raises
        /// m_bSummaryRow when the value is under DST. Anything else uses ToString.
        /// </summary>
        private string m_strConvertObjectValue(object obj) {
            jalmeDor.Emr.Control.clsDSTRichTextBoxValue objValue;
            string strResult = "";
            if (obj == null) {
                strResult = "";
            } else if (obj.GetType().Name == "clsDSTRichTextBoxValue") {
                objValue = (jalmeDor.Emr.Control.clsDSTRichTextBoxValue)obj;
                if (objValue.m_blnUnderDST) {
                    m_bSummaryRow = true;
                }
                strResult = objValue.m_strText != null ? objValue.m_strText : "";
            } else {
                strResult = obj.ToString();
            }
            return strResult;
        }

        private bool m_blnCheckPageChange(System.Drawing.Printing.PrintPageEventArgs e) {
            // Passing 15 means rows 0..15, 16 in all, are on the page. The row count restarts at 0
            // and the page number is raised before the next page draws it, so the footer reads 1,
            // 2 and so on.
            if (m_intCurrentPagePrintRow > 15) {
                m_intCurrentPagePrintRow = 0;
                intNowPage++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 打印一行的内容
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private enmReturnValue m_blnPrintOneRowValueCS(System.Drawing.Printing.PrintPageEventArgs e) {
            // Draws row m_intCurrentContentRow of objDataArr on the page row
            // m_intCurrentPagePrintRow. It returns LackRow without drawing when the page is full,
            // and otherwise returns OK after drawing and advancing both counters.
            String strValue;
            string[] strValueArr;
            CharacterRange[] arrRange = new CharacterRange[1];
            arrRange[0] = new CharacterRange(0, 0);
            System.Drawing.RectangleF rctText = new RectangleF(0, 0, 10000 - 0, 100 - 0);
            StringFormat objformat = new StringFormat(StringFormatFlags.LineLimit);

            // Checked before anything is drawn, so a full page gets nothing more.
            if (m_blnCheckPageChange(e)) {
                return enmReturnValue.LackRow;
            }
            #region 打印右侧条目中可以写的内容
            //---打印各自定义名称------------
            strCustomName1 = strCustomName1.Replace("\r\n", "");
            // The four custom headings are drawn again with every row at the same header positions
            // (y 190). CRLF pairs are removed from the stored names, so a name entered on two
            // lines prints joined.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 570, 120 + 70, 630, 120 + 70, 0, 0, strCustomName1, e.Graphics);

            strCustomName2 = strCustomName2.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 630, 120 + 70, 690, 120 + 70, 0, 0, strCustomName2, e.Graphics);

            strCustomName3 = strCustomName3.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 690, 120 + 70, 750, 120 + 70, 0, 0, strCustomName3, e.Graphics);

            strCustomName4 = strCustomName4.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 750, 120 + 70, 880, 120 + 70, 0, 0, strCustomName4, e.Graphics);


            //---主表打印--------------------
            int intX = 40;
            // Row geometry: page row 0 gives intY 263 and intYNext 293; page row 15 gives 713 and
            // 743. Centered cells use intY + 15, which puts row 0's text in the 270–300 band.
            int intY = 150 + (m_intCurrentPagePrintRow + 3) * 30 + 23;
            int intYNext = 150 + (m_intCurrentPagePrintRow + 4) * 30 + 23;
            int intOffX = 1;
            int intOffY = 15;


            //0---护理日期

            int intItemIndex = 4;
            // Slot 4 holds a date string only when the day changed from the previous entry, so it
            // is blank for later entries of the same day and for continuation rows.
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                e.Graphics.DrawString(strValue, m_fotTinyFont, Brushes.Black, intX + 6, intY + 10);
                strTempDate = strValue;
            }
            if (strTempDate.Trim().Length != 0) {
                // On a page's first row with no date of its own, the last printed date is
                // repeated, so a day that crosses a page break is named on the new page as well.
                if (m_intCurrentPagePrintRow == 0 && strValue.Trim().Length == 0) {
                    e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, intX + 6, intY + 10);
                }
            }

            //0.1---护理时间
            intItemIndex = 5;
            // Slot 5 holds "HH:mm" only when the timestamp differs from the previous entry's, and
            // it is drawn 15 units below the date.
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                e.Graphics.DrawString(strValue, m_fotTinyFont, Brushes.Black, intX + 20, intY + 25);
            }

            //1---体温
            intX = 120; intOffX = 10; intItemIndex = 6;
            // Each cell from here to slot 16 reads slot intItemIndex of the current row and, when
            // it is not blank, centers it between this column's grid lines with limit 6. For
            // example "36.8" (4 characters) is drawn in the tiny font with its top at intY + 15.
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX, intY, 150, intYNext, intOffX, intOffY, strValue, e);
            }

            //2---脉搏
            intX = 150; intOffX = 10; intItemIndex = 7;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX, intY, 190, intYNext, intOffX, intOffY, strValue, e);
            }

            //3---呼吸
            intX = 190; intOffX = 10; intItemIndex = 8;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX, intY, 230, intYNext, intOffX, intOffY, strValue, e);
            }

            //4---血压
            intX = 230; intOffX = 10; intItemIndex = 9;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX, intY, 270, intYNext, intOffX, intOffY, strValue, e);
            }

            //5---血氧饱和度
            intX = 270; intOffX = 10; intItemIndex = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX, intY, 310, intYNext, intOffX, intOffY, strValue, e);
            }

            //6---意识
            intX = 310; intOffX = 10; intItemIndex = 11;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX, intY, 350, intYNext, intOffX, intOffY, strValue, e);
            }

            //7---宫底高度
            intX = 350; intOffX = 10; intItemIndex = 12;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX, intY, 390, intYNext, intOffX, intOffY, strValue, e);
            }

            //8---子宫收缩
            intX = 390; intOffX = 10; intItemIndex = 13;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX, intY, 430, intYNext, intOffX, intOffY, strValue, e);
            }


            //9---阴道出血,以"/"分隔时分两部分打印
            intX = 430; intItemIndex = 14;
            // The vaginal bleeding cell is checked against "" rather than trimmed, so a value of
            // spaces is still drawn.
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue != "") {
                // Split on '/', only the first two pieces are drawn, with limit 4. For "50/2",
                // "50" is centered from 415 to 470 with its top at intY + 9, and "2" is centered
                // from 437 to 470 with its top at intY + 23. For "a/b/c", only a and b appear.
                strValueArr = strValue.Split(new char[] { '/' });
                if (strValueArr.Length > 1) {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, intX - 15, intY + 4, 470, intYNext + 4, intOffX - 5, intOffY - 10, strValueArr[0], e);
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, intX + 7, intY + 4, 470, intYNext + 4, intOffX + 5, intOffY + 4, strValueArr[1], e);
                } else {
                    // Without a slash the whole value uses limit 6 over 425–470, with its top at
                    // intY + 9, or at intY + 5 when longer than 7 characters.
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX - 5, intY + 4, 470, intYNext + 4, intOffX - 5, intOffY - 10, strValueArr[0], e);
                }
            }

            //10---乳房
            intX = 470; intOffX = 10; intItemIndex = 15;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX, intY, 520, intYNext, intOffX, intOffY, strValue, e);
            }

            //11---乳量
            intX = 520; intOffX = 10; intItemIndex = 16;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX, intY, 580, intYNext, intOffX, intOffY, strValue, e);
            }

            //12---自定义列1
            intX = 570; intItemIndex = 25;
            // Slots 25 to 28 hold the four custom fields and are drawn under the headings set from
            // strCustomName1..4; intOffX keeps the value 10 from the previous cell.
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX, intY, 630, intYNext, intOffX, intOffY, strValue, e);
            }

            //13---自定义列2
            intX = 630; intItemIndex = 26;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX, intY, 690, intYNext, intOffX, intOffY, strValue, e);
            }

            //14---自定义列3
            intX = 690; intItemIndex = 27;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX, intY, 750, intYNext, intOffX, intOffY, strValue, e);
            }

            //15---自定义列4
            intX = 750; intItemIndex = 28;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intX, intY, 880, intYNext, intOffX, intOffY, strValue, e);
            }
            // Cleared after the custom columns; m_strConvertObjectValue sets it again for any
            // later value under DST.
            m_bSummaryRow = false;

            //16---特殊情况记录
            intX = 880; intItemIndex = 29;
            // The note text and its DST markup come from the same slot 29. m_strGetXml supplies
            // "<root />" when there is no markup.
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            string strXml = m_strGetXml(objDataArr[m_intCurrentContentRow][intItemIndex]);
            clsPrintRichTextContext objRecordContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            objRecordContext.m_mthSetContextWithAllCorrect(strValue, strXml);
            if (strValue.Trim().Length != 0) {
                // 180 equals the column's width from x 880 to 1060. m_objGetRecordsValueArr has
                // already split notes at 28 bytes per line, so one row holds one line.
                objRecordContext.m_mthPrintLine(180, intX, intY + intOffY, e.Graphics);
            }

            //17---签名
            intX = 1060; intItemIndex = 30;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intItemIndex]);
            if (strValue.Trim().Length != 0) {
                // Names longer than 5 characters go on two lines: the first 5 at intY + 5 and the
                // rest at intY + 25. A 7-character name prints 5 characters, then 2. Shorter names
                // print once at intY + 15.
                if (strValue.Length > 5)
                {
                    e.Graphics.DrawString(strValue.Substring(0, 5), m_fotTinyFont, m_slbBrush, intX, intY + 5);
                    e.Graphics.DrawString(strValue.Substring(5), m_fotTinyFont, m_slbBrush, intX, intY + 25);
                }
                else
                {
                    e.Graphics.DrawString(strValue, m_fotTinyFont, m_slbBrush, intX, intY + intOffY);
                }
            }

            // Both advance only after a full draw, so a LackRow return leaves the row to be
            // retried on the next page.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;
            #endregion

            return enmReturnValue.OK;
        }

        /// <summary>
        /// 获得对应每一行的值的数组
        /// </summary>
        /// <param name="p_objTransDataInfo">当前条目对应的XML</param>
        /// <returns></returns>
        private object[][] m_objGetRecordsValueArr(jalmeDor.Emr.ValueObject.clsTransDataInfo p_objTransDataInfo) {
            // Converts one record into printable rows of 32 slots. First it splits every entry's
            // special note into 28-byte lines, one block per entry. Then, walking the entries in
            // order, it drops versions superseded within the configured window, fills the date,
            // time, id and field slots, and emits one row per note line or per signer.
            // m_dtmPreRecordDate carries over between calls, so the result depends on what was
            // converted before.
            try {
                object[] objRowArr;
                ArrayList arlInit = new ArrayList();
                ArrayList arlList = new ArrayList();
                bool isRemove1 = false;
                
                clsOrthopedicsNurseRecord_DataInfo objRecord = new clsOrthopedicsNurseRecord_DataInfo();
                objRecord = (clsOrthopedicsNurseRecord_DataInfo)p_objTransDataInfo;
                // Neither entries nor details means nothing to print; the caller skips the record.
                if (objRecord.m_objRecordArr == null && objRecord.m_objDetailArr == null) {
                    return null;
                }
                //加载特殊情况记录信息
                if (objRecord.m_objRecordArr != null) {
                    string text1 = "";
                    string xml1 = "";


                    for (int i = 0; i < objRecord.m_objRecordArr.Length; i++) {
                        jalmeDor.Emr.ValueObject.clsOrthopedicsNurseRecord_VO objRecordDetail =
                            objRecord.m_objRecordArr[i];
                        object[] objList = new object[3];
                        text1 = objRecordDetail.m_strSPECIAL_RIGHT;
                        xml1 = objRecordDetail.m_strSPECIAL_XML;
                        // Entries with a non-empty CUSTOM1 name replace all four custom headings,
                        // so the last such entry of the last converted record decides what the
                        // header shows.
                        if (objRecordDetail.m_strCUSTOM1_NAME != "") {
                            strCustomName1 = objRecordDetail.m_strCUSTOM1_NAME;
                            strCustomName2 = objRecordDetail.m_strCUSTOM2_NAME;
                            strCustomName3 = objRecordDetail.m_strCUSTOM3_NAME;
                            strCustomName4 = objRecordDetail.m_strCUSTOM4_NAME;
                        }
                        string[] strNewsTextArr;
                        string[] strNewsXmlArr;
                        // Splits the note text into pieces of at most 28 bytes, keeping the markup
                        // pieces in step. objList holds text lines, markup lines and their count.
                        // For example, a 40-byte note gives 2 lines.
                        jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(text1, xml1, 28, out strNewsTextArr, out strNewsXmlArr);
                        objList[0] = strNewsTextArr;
                        objList[1] = strNewsXmlArr;
                        objList[2] = strNewsTextArr.Length;
                        arlList.Add(objList);
                    }
                }

                // A record with details but no entries leaves this at 0, so no rows come from the
                // loop below.
                int intRecord = 0;
                if (objRecord.m_objRecordArr != null) {
                    intRecord = objRecord.m_objRecordArr.Length;
                }
                // intmarkgenguteng is the index of the next note block to use. Both emitted and
                // dropped entries move it forward by one, so entry j stays paired with block j.
                int intmarkgenguteng = 0; int intint3 = 0;
                int maxReadBack = 0;
                try {
                    // The hour window for treating a later edit as a replacement. A missing or
                    // non-numeric setting makes the parse throw, and 6 hours is used instead.
                    maxReadBack = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                } catch {
                    maxReadBack = 6;
                }

                for (int j = 0; j < intRecord; j++) {
                    bool blnBool = false;
                    objRowArr = new object[32];//每一行32个元素
                    objCurrent = objRecord.m_objRecordArr[j];
                    // For the last entry objNext is a newly constructed object rather than null,
                    // so the checks below compare against its values instead of failing the null
                    // test.
                    jalmeDor.Emr.ValueObject.clsOrthopedicsNurseRecord_VO objNext = new jalmeDor.Emr.ValueObject.clsOrthopedicsNurseRecord_VO();
                    if (j < (intRecord - 1)) {
                        objNext = (jalmeDor.Emr.ValueObject.clsOrthopedicsNurseRecord_VO)objRecord.m_objRecordArr[j + 1];
                    }
                    jalmeDor.Emr.ValueObject.clsOrthopedicsNurseRecord_VO objPrevious = null;
                    if (j > 0) {
                        objPrevious = (jalmeDor.Emr.ValueObject.clsOrthopedicsNurseRecord_VO)objRecord.m_objRecordArr[j - 1];
                    }
                    //同一记录在设定时间内被创建者再次修改过，则跳过当前的旧版本
                    if (objNext != null
                       && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                       && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                       && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate) {
                        // The gap between the two modify times is truncated to whole hours. With a
                        // 6-hour window, edits at 10:00 and 14:30 give 4, and the older version is
                        // dropped along with its note block. isRemove1 stays true for the rest of
                        // this record, which turns off red marking for every later entry.
                        TimeSpan spYY = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)spYY.TotalHours < maxReadBack) {
                            isRemove1 = true;
                            intmarkgenguteng++;
                            continue;
                        }
                    }

                    // Entries whose create date is DateTime.MinValue get no date, time, open date,
                    // modify date or creator id.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue) {
                        objRowArr[0] = objCurrent.m_dtmRecordDate;//记录时间
                        objRowArr[1] = enmRecordsType.CHHZNurseInfo;
                        objRowArr[2] = objCurrent.m_dtmOpenDate;//开始时间
                        objRowArr[3] = objCurrent.m_dtmModifyDate;//修改日期
                        objRowArr[30] = objCurrent.m_strCreateUserID;//创建者ID
                        // The date slot is filled only when the calendar day differs from the
                        // previous emitted entry. 08:00 then 20:00 on one day leaves it blank for
                        // the second entry; the next day prints "yyyy-MM-dd".
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString()) {
                            objRowArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        // The time slot compares full timestamps, so a second entry with exactly
                        // the same timestamp shows no time.
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate) {
                            objRowArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");//记录时间
                        }
                    }

                    //1.------- 意识
                    bool blnAppend = false;
                    string strValue = objCurrent.m_strCONSCIOUS_RIGHT;
                    string strXml = "<root />";
                    // Every field from here to the custom fields follows one pattern. The text is
                    // kept with markup "<root />". If the next version of the same entry, with the
                    // same create and open dates, holds a different value, the markup records this
                    // value with the modifier's id and name. If the previous version held an empty
                    // value and nothing was dropped, the text is marked red.
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    //判定当前的这一个记录栏位是否是追加的。如果不是第一项并且当前项的OpenDate与上一个相等并且上一项的此项值为空，
                    //则需要对当前项标红
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strCONSCIOUS_RIGHT) && !isRemove1) {
                        // blnAppend is cleared right after use, so the red marking never carries
                        // into the next field.
                        blnAppend = true;
                    }
                    jalmeDor.Emr.Control.clsDSTRichTextBoxValue objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    // Slots 6 to 28 receive the fields in the order they appear below, one
                    // clsDSTRichTextBoxValue each.
                    objRowArr[6] = objDSTRichTextBoxValue;

                    //2.-------瞳孔直径1
                    strValue = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER1_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[7] = objDSTRichTextBoxValue;

                    //3.------瞳孔直径2
                    strValue = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER2_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[8] = objDSTRichTextBoxValue;

                    //4.---------对光反应1
                    strValue = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT1_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[9] = objDSTRichTextBoxValue;

                    //5.------对光反应2
                    strValue = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT2_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[10] = objDSTRichTextBoxValue;

                    //6.------体温
                    strValue = objCurrent.m_strTEMPERATURE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strTEMPERATURE_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[11] = objDSTRichTextBoxValue;

                    //7.------脉搏
                    strValue = objCurrent.m_strPULSE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strPULSE_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[12] = objDSTRichTextBoxValue;

                    //8.------呼吸
                    strValue = objCurrent.m_strBREATHING_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strBREATHING_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[13] = objDSTRichTextBoxValue;

                    //9.------血压
                    strValue = objCurrent.m_strBLOODPRESS_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strBLOODPRESS_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[14] = objDSTRichTextBoxValue;

                    //10.------血氧饱和度
                    strValue = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strBLOODOXYGEN_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[15] = objDSTRichTextBoxValue;

                    //11.-----疼痛
                    strValue = objCurrent.m_strPAIN_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPAIN_RIGHT != objCurrent.m_strPAIN_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strPAIN_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[16] = objDSTRichTextBoxValue;

                    //12.-----伤口敷料
                    strValue = objCurrent.m_strWOUNDDRESS_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strWOUNDDRESS_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[17] = objDSTRichTextBoxValue;

                    //13.-----肢端颜色
                    strValue = objCurrent.m_strLIMBCOLOR_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strLIMBCOLOR_RIGHT != objCurrent.m_strLIMBCOLOR_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strLIMBCOLOR_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strLIMBCOLOR_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[18] = objDSTRichTextBoxValue;

                    //14.-------肢端感觉
                    strValue = objCurrent.m_strLIMBFEEL_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strLIMBFEEL_RIGHT != objCurrent.m_strLIMBFEEL_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strLIMBFEEL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strLIMBFEEL_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[19] = objDSTRichTextBoxValue;

                    //15.--------肢体肿胀
                    strValue = objCurrent.m_strLIMBSWELL_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strLIMBSWELL_RIGHT != objCurrent.m_strLIMBSWELL_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strLIMBSWELL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strLIMBSWELL_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[20] = objDSTRichTextBoxValue;

                    //16.--------石膏固定
                    strValue = objCurrent.m_strCASTIMMOBILIZATION_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCASTIMMOBILIZATION_RIGHT != objCurrent.m_strCASTIMMOBILIZATION_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCASTIMMOBILIZATION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strCASTIMMOBILIZATION_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[21] = objDSTRichTextBoxValue;

                    //17.--------牵引
                    strValue = objCurrent.m_strTRACTION_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTRACTION_RIGHT != objCurrent.m_strTRACTION_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strTRACTION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strTRACTION_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[22] = objDSTRichTextBoxValue;

                    //18.--------体位
                    strValue = objCurrent.m_strPOSTURE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPOSTURE_RIGHT != objCurrent.m_strPOSTURE_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPOSTURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strPOSTURE_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[23] = objDSTRichTextBoxValue;

                    //19.--------管道
                    strValue = objCurrent.m_strTUBE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTUBE_RIGHT != objCurrent.m_strTUBE_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strTUBE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strTUBE_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    // Slot 24 is the last fixed field; the custom fields take slots 25 to 28,
                    // which m_blnPrintOneRowValueCS draws under the custom headings.
                    objRowArr[24] = objDSTRichTextBoxValue;

                    //20.--------自定义1
                    strValue = objCurrent.m_strCUSTOM1_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strCUSTOM1_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[25] = objDSTRichTextBoxValue;

                    //21.--------自定义2
                    strValue = objCurrent.m_strCUSTOM2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strCUSTOM2_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[26] = objDSTRichTextBoxValue;

                    //22.--------自定义3
                    strValue = objCurrent.m_strCUSTOM3_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM3_RIGHT != objCurrent.m_strCUSTOM3_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strCUSTOM3_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[27] = objDSTRichTextBoxValue;

                    //23.--------自定义4
                    strValue = objCurrent.m_strCUSTOM4_RIGHT;
                    strXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCUSTOM4_RIGHT != objCurrent.m_strCUSTOM4_RIGHT) {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM4_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && String.IsNullOrEmpty(objPrevious.m_strCUSTOM4_RIGHT) && !isRemove1) {
                        blnAppend = true;
                    }
                    objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                    objDSTRichTextBoxValue.m_strText = strValue;
                    objDSTRichTextBoxValue.m_strDSTXml = strXml;
                    if (blnAppend) {
                        objDSTRichTextBoxValue.m_clrTextColor = Color.Red; blnAppend = false;
                    }
                    objRowArr[28] = objDSTRichTextBoxValue;

                    // The break makes this run at most once per entry. Entry j takes its own
                    // special-note block in arlList (an entry dropped by the continue above
                    // passes over its block) and emits one row per note line. A block with no
                    // lines emits no row, and the fields set in objRowArr above are then not
                    // added.
                    while (intmarkgenguteng < arlList.Count) {

                        // Text and markup line arrays of this entry's note block, kept in step by
                        // the split above.
                        string[] strTempTextArr = (string[])((object[])arlList[intmarkgenguteng])[0];
                        string[] strTempXmlArr = (string[])((object[])arlList[intmarkgenguteng])[1];

                        int max = strTempTextArr.Length;
                        for (int w = 0; w < max; w++) {
                            // Only the first row of the entry gets the first signer's last name in
                            // slot 30; an entry without signers gets none.
                            sign++; 
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0) {
                                strValue = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;//签名
                                objRowArr[30] = strValue;
                            }
                          
                            if (w < strTempTextArr.Length) {
                                strValue = strTempTextArr[w];
                                strXml = strTempXmlArr[w];
                                objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
                                objDSTRichTextBoxValue.m_strText = strValue;
                                objDSTRichTextBoxValue.m_strDSTXml = strXml;
                                objRowArr[29] = objDSTRichTextBoxValue;
                            }
                            // After the first row is added, a fresh array replaces it, so
                            // continuation rows carry only their note line in slot 29. A note
                            // split into 3 lines gives 3 rows: the first with every field, the
                            // next two with note text only.
                            arlInit.Add(objRowArr);
                            objRowArr = new object[32];
                        }
                        sign = 0;
                        // Set after the entry so the next entry's date and time choices compare
                        // against this one.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intmarkgenguteng++;
                        blnBool = true;
                        break;

                    }

                    // Runs when no note block is left for this entry. One row is emitted per
                    // signer: with 2 signers the first row holds every field and the first
                    // signer's name, and the second row is empty. With no signers, no row is
                    // emitted.
                    if (!blnBool && intmarkgenguteng == arlList.Count) {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString()) {
                            // The date is dropped again when the entry falls on the same day as
                            // the previous one.
                            objRowArr[4] = null;
                        }
                        int ss = (objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length);//签名

                        for (int w = 0; w < ss; w++) {
                            if (objCurrent.objSignerArr != null) {
                                sign++; 
                                if (sign == 1) {
                                    strValue = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;//签名
                                    objRowArr[30] = strValue;
                                }
                              }
                            arlInit.Add(objRowArr);
                            objRowArr = new object[32];
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;

                    }
                }
                while (arlList != null && intmarkgenguteng < arlList.Count && arlList.Count > 0)
                {

                    if (intint3 < ((string[])((object[])arlList[intmarkgenguteng])[0]).Length)
                    {

                        for (int r = intint3; r < ((string[])((object[])arlList[intmarkgenguteng])[0]).Length; r++)
                        {


                            object[] objCellRowArr = new object[32];
                            this.m_mthSetOtherDetail((object[])arlList[intmarkgenguteng], intmarkgenguteng, r, null, out objCellRowArr);
                            if (r == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objCellRowArr[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objCellRowArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }

                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intmarkgenguteng++;
                        intint3 = 0;
                    }
                }

                // Copies the rows into a jagged array in order. An empty list gives a zero-length
                // array, for which m_mthAddDataToGrid draws nothing and moves to the next record.
                object[][] objResulut = new object[arlInit.Count][];
                for (int z = 0; z < arlInit.Count; z++) {
                    objResulut[z] = (object[])arlInit[z];
                }
                return objResulut;
            } catch (Exception e) {
                // Any error during conversion is shown, and null is returned so the caller skips
                // the record.
                MessageBox.Show(e.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds a row that carries only note line intRowOfCurrentDetail of the given block, as
        /// text and markup, in slot 29; the entry argument is not read.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsOrthopedicsNurseRecord_VO objCurrent, out object[] objOtherDetail) {
            objOtherDetail = new object[32];
            string strData = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strXml = ((string[])objDetail[1])[intRowOfCurrentDetail];

            jalmeDor.Emr.Control.clsDSTRichTextBoxValue objDSTRichTextBoxValue = new jalmeDor.Emr.Control.clsDSTRichTextBoxValue();
            objDSTRichTextBoxValue.m_strText = strData;
            objDSTRichTextBoxValue.m_strDSTXml = strXml;
            objOtherDetail[29] = objDSTRichTextBoxValue;
        }

        /// <summary>
        /// Gives the DST markup for the special-note cell: the value's m_strDSTXml when present,
        /// otherwise "&lt;root /&gt;" for null, for a non-DST value or for missing markup.
        /// </summary>
        private string m_strGetXml(object obj) {
            jalmeDor.Emr.Control.clsDSTRichTextBoxValue objValue;
            string strResult = "";
            if (obj == null) {
                strResult = "<root />";
            } else if (obj.GetType().Name == "clsDSTRichTextBoxValue") {
                objValue = (jalmeDor.Emr.Control.clsDSTRichTextBoxValue)obj;
                strResult = objValue.m_strDSTXml != null ? objValue.m_strDSTXml : "<root />";
            } else {
                strResult = "<root />";
            }
            return strResult;
        }

        #region 内部类
        /// <summary>
        /// Fixed header coordinates for the keys drawn in the title area. Any key without a case
        /// falls back to (400, 400).
        /// </summary>
        private class clsPrintPageSettingForRecord {
            /// <summary>
            /// 取得各打印元素的坐标
            /// </summary>
            /// <param name="p_intItemName">元素名称</param>
            /// <returns>坐标</returns>
            public PointF m_getCoordinatePoint(int p_intItemName) {
                PointF fptResult;
                switch (p_intItemName) {
                    case (int)enmItemDefination.Page_HjalririaName:
                        fptResult = new PointF(500, 40);
                        break;
                    case (int)enmItemDefination.Page_Name_Title:
                        fptResult = new PointF(500, 65);
                        break;
                    case (int)enmItemDefination.BedNo_Title:
                        fptResult = new PointF(80, 130);
                        break;
                    case (int)enmItemDefination.BedNo:
                        fptResult = new PointF(130, 130);
                        break;
                    case (int)enmItemDefination.Name_Title:
                        fptResult = new PointF(190, 130);
                        break;
                    case (int)enmItemDefination.Name:
                        fptResult = new PointF(240, 130);
                        break;
                    case (int)enmItemDefination.Sex_Title:
                        fptResult = new PointF(340, 130);
                        break;
                    case (int)enmItemDefination.Sex:
                        fptResult = new PointF(390, 130);
                        break;
                    case (int)enmItemDefination.Dept_Title:
                        fptResult = new PointF(440, 130);
                        break;

                    
                    case (int)enmItemDefination.Dept:
                        fptResult = new PointF(490, 130);
                        break;
                    case (int)enmItemDefination.RYZD:
                        fptResult = new PointF(750, 130);
                        break;
                    case (int)enmItemDefination.RYZDZ:
                        fptResult = new PointF(780, 130);
                        break;
                    case (int)enmItemDefination.RYRQ:
                        fptResult = new PointF(900, 130);
                        break;
                    case (int)enmItemDefination.RYRQZ:
                        fptResult = new PointF(980, 130);
                        break;
                    case (int)enmItemDefination.InPatientID_Title:
                        fptResult = new PointF(600, 130);
                        break;
                    case (int)enmItemDefination.InPatientID:
                        fptResult = new PointF(660, 130);
                        break;
                    default:
                        fptResult = new PointF(400, 400);
                        break;



                }
                return fptResult;
            }
        }
        /// <summary>
        /// Plain bag of header values, rebuilt from m_objPrintInfo on every page.
        /// </summary>
        private class clsEveryRecordPageInfo {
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

        #endregion

    }
}
