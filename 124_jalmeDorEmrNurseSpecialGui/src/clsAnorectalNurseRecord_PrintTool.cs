/*
 * Prints a nursing record sheet for one patient. The page has a patient banner, a fixed grid with
 * vertical column headings, and one or more table rows for each record revision, with 16 data rows
 * per page. Patient details come in through m_mthSetPrintInfo, and records are then loaded through
 * clsRecordsDomain in m_mthInitPrintContent; a ready-built print-info object can be handed in
 * through m_mthSetPrintContent(object) instead. m_mthInitPrintTool must run before any page is
 * drawn, because every drawing method uses the fonts, pen, brush and page setting it creates. For
 * each page the title, grid and headings are drawn, and then m_mthAddDataToGrid turns each record
 * into 33-slot row arrays with m_objGetRecordsValueArr and prints them until the page is full.
 * Paging state lives in instance fields (record index, row within the record, rows on the page,
 * page number, previous record time); m_mthEndPrint may first store first-print dates and then has
 * m_mthEndPrintSub reset that state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// Keeps its paging position in fields between page callbacks, so a multi-page job continues
    /// where the last page stopped; m_mthEndPrintSub puts that position back to the start after a
    /// job.
    /// </summary>
    public class clsAnorectalNurseRecord_PrintTool : infPrintRecord
    {
        /// <summary>
        /// Identifiers for banner labels and values. Each one is cast to int and passed to
        /// clsPrintPageSettingForRecord.m_getCoordinatePoint to find where that text is drawn.
        /// Items that have no case there get the default point (400, 400).
        /// </summary>
        private enum enmItemDefination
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
        };       


        /// <summary>
        /// Layout constants in page units. m_blnPrintOneRowValueCS reads RowStep, which gives the
        /// 30-unit row pitch. TopY, LeftX, RightX and RowLinesNum equal the literal values that
        /// m_mthPrintRectangleInfo draws the grid with (150, 40, 1130 and 20 rows).
        /// </summary>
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
            ColumnsMark2 = 110,
            ColumnsMark3 = 150,
            ColumnsMark4 = 180,
            ColumnsMark5 = 210,
            ColumnsMark6 = 270,
            ColumnsMark7 = 310,
            ColumnsMark8 = 340,
            ColumnsMark9 = 370,
            ColumnsMark10 = 400,
            ColumnsMark11 = 430,
            ColumnsMark12 = 460,
            ColumnsMark13 = 490,
            ColumnsMark14 = 520,
            ColumnsMark15 = 550,
            ColumnsMark16 = 580,
            ColumnsMark17 = 610,
            ColumnsMark18 = 640,
            ColumnsMark19 = 680,
            ColumnsMark20 = 710,
            ColumnsMark21 = 740,
            ColumnsMark22 = 770,
            ColumnsMark23 = 800,
            ColumnsMark24 = 830,
            ColumnsMark25 = 860,
            ColumnsMark26 = 1020
        };

        /// <summary>
        /// m_mthInitPrintTool creates one instance; it holds a public int per column.
        /// </summary>
        private class clsPrintLenth_ObsterNurseRecord_CS
        {
           
            public int m_intPrintLenth_Temperature;
            public int m_intPrintLenth_HeartRate;
            public int m_intPrintLenth_Breath;
            public int m_intPrintLenth_BloodPress;
            public int m_intPrintLenth_SpO2;
            //入量
            public int m_intPrintLenth_In;
            //出量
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
        /// Holds the banner values, copied from m_objPrintInfo at the start of m_mthPrintTitleInfo
        /// and built again for every page.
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
        /// Gives m_mthPrintTitleInfo fixed page coordinates for the banner items.
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// Returns the top-left point where DrawString starts. All patient fields share y 130,
            /// and each value starts 50 units right of its label (60 for the inpatient number). For
            /// example, BedNo_Title is at x 80 and BedNo at x 130. Ids without a case return (400,
            /// 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                switch (p_intItemName)
                {
                    case (int)(enmItemDefination.Page_HjalririaName):
                        return new PointF(500, 40);
                    case (int)(enmItemDefination.Page_Name_Title):
                        return new PointF(480, 65);
                    case (int)enmItemDefination.BedNo_Title:
                        return new PointF(80,130);
                    case (int)enmItemDefination.BedNo:
                        return new PointF(130,130);
                    case (int)enmItemDefination.Name_Title:
                        return new PointF(190,130);
                    case (int)enmItemDefination.Name:
                        return new PointF(240,130);
                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(340,130);
                    case (int)enmItemDefination.Sex:
                        return new PointF(390,130);
                    case (int)enmItemDefination.Dept_Title:
                        return new PointF(440,130);
                    case (int)enmItemDefination.Dept:
                        return new PointF(490, 130);
                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(600, 130);
                    case (int)enmItemDefination.InPatientID:
                        return new PointF(660, 130);
                
                    default:
                        return new PointF(400, 400);
                }
            }
        }

        /// <summary>
        /// One name/amount pair that m_suSplitXML reads from intake or output XML. Both members
        /// stay strings and are printed unchanged in the intake or output columns.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }
        //数据
        private clsRecordsDomain m_objRecordsDomain;
        /// <summary>
        /// True while the data comes from the database after m_mthSetPrintInfo.
        /// m_mthSetPrintContent(object) clears it, which also stops m_mthEndPrint from writing
        /// first-print dates back.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Cleared once data has loaded; while it is true, m_objGetPrintInfo loads the data on
        /// demand through m_mthInitPrintContent.
        /// </summary>
        private bool m_blnWantInit = true;
        private clsAnorectalNurseRecord_PrintTool.clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth = null;
        private string m_strCanModifyTime = "";
        private int intCaseRowCount;
        private string[] strCurrentCaseTextArr; //住院患者所有文件的名称
        private string[] strCurrentCaseXmlArr; //住院患者所有文件的名称对应的XML
        private string[] strCurrentCaseCreateDateArr;  //文件创建时间
        /// <summary>
        /// Typed copy of the loaded records, built by the private m_mthSetPrintContent and then
        /// stored in m_objPrintInfo.m_objPrintDataArr, where m_objGetPrintInfo checks it for
        /// emptiness.
        /// </summary>
        private clsAnorectalNurseRecord_DataInfo[] m_objPrintDataArr;
        /// <summary>
        /// Rows of the record being printed, one 33-slot array per table row. m_mthAddDataToGrid
        /// rebuilds it for each record on every page that the record reaches.
        /// </summary>
        private object[][] objDataArr;
        //Tool
        private clsPrintInfo_AnorectalNurseRecord m_objPrintInfo;
        /// <summary>
        /// Created in m_mthInitPrintTool with the 12-point font; the special-note column builds its
        /// own context for each row instead.
        /// </summary>
        private clsPrintRichTextContext m_objPrintContext;
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        private Font m_fotTinyFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Number of rows already drawn on the current page, from 0 to 16. m_blnCheckPageChange
        /// turns the page once this passes 15, so each page holds 16 data rows.
        /// </summary>
        private int m_intCurrentPagePrintRow = 0;
        /// <summary>
        /// Index into objDataArr of the next row to print. It keeps its value across a page turn,
        /// so the next page resumes inside the same record; m_mthAddDataToGrid sets it to zero when
        /// a record is finished.
        /// </summary>
        private int m_intCurrentContentRow = 0;
        private int m_intMainCurrentPagePrintRow = 0;
        /// <summary>
        /// Index into m_objPrintInfo.m_objTransDataArr of the record being printed. It advances
        /// when all of a record's rows are printed, or when the record yields no rows at all.
        /// </summary>
        private int m_intMainCurrentContentRow = 0;
        /// <summary>
        /// Loop counter in m_mthAddDataToGrid. It starts at m_intCurrentContentRow and advances by
        /// one per printed row, in step with it.
        /// </summary>
        private int m_intCurrentRecord = 0;
        /// <summary>
        /// Page number drawn at the foot of each page. m_blnCheckPageChange increments it during
        /// the page turn, before the next page is drawn.
        /// </summary>
        private int intNowPage = 1;
        private bool m_blnBeginPrintNewRecord = true;   //每当打印结束一个Over,置为true
        private int m_intNowRowInOneRecord;
        private bool blnBeginPrintNewRecord = true;   //每当打印结束一个Over,置为true

        private string[][] m_strValueArr;
        /// <summary>
        /// Created in m_mthInitPrintTool; every banner position comes from it.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        private int m_intRowNumberForPrintData = 0;
        private int m_intRowNumberInValueArr = 0;
        private int m_intRowNumberInTempArr = 0;
        private int intNowRow = 1;

        /// <summary>
        /// Record time of the last revision that was turned into rows. m_objGetRecordsValueArr
        /// compares against it to leave the date blank when the day repeats and the time blank when
        /// the exact time repeats, then moves it forward. Its value carries across records and
        /// pages.
        /// </summary>
        DateTime m_dtmPreRecordDate; // 上一条记录的记录时间

        /// <summary>
        /// Set by m_strConvertObjectValue when a converted value has m_blnUnderDST set.
        /// m_blnPrintOneRowValueCS clears it before reading the special-note cell.
        /// </summary>
        private bool m_bSummaryRow = false;

        /// <summary>
        /// Last non-empty date printed in the date column. It is repeated on the first row of a
        /// page when that row has no date, so the top of a continued page still shows a date.
        /// </summary>
        private string strTempDate = string.Empty;
        /// <summary>
        /// The revision that m_objGetRecordsValueArr is converting; all of that method's field
        /// blocks read from it.
        /// </summary>
        private clsAnorectalNurseRecord_VO objCurrent;   //指向当前使用的数据  
        /// <summary>
        /// Counts the rows built for the current revision, so the signer's name goes on the first
        /// row only. It is reset to 0 after each revision.
        /// </summary>
        private int sign = 0;

        /// <summary>
        /// Starts at 280. A page turn sets it back to 280 and m_mthEndPrintSub sets it to 370;
        /// m_mthAddDataToGrid passes it to m_blnPrintOneValueCS.
        /// </summary>
        int m_intPosY = 280;

        int intTempDeltaY = 40;

        #region"构造函数"
        public clsAnorectalNurseRecord_PrintTool()
        {
        }
        #endregion


        #region infPrintRecord 成员

        /// <summary>
        /// Builds a new clsPrintInfo_AnorectalNurseRecord from the patient and marks the data as
        /// coming from the database. A null patient gives empty strings and DateTime.MinValue. The
        /// empty inpatient id then makes m_mthInitPrintContent, m_mthAddDataToGrid and
        /// m_mthEndPrint skip their data work.
        /// </summary>
        public void m_mthSetPrintInfo(jalmeDor.Emr.ValueObject.clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;
            jalmeDor.Emr.ValueObject.clsEmrPatient_VO objPatient = p_objPatient;
            this.m_objPrintInfo = new clsPrintInfo_AnorectalNurseRecord();
            // Other methods test this id only against the empty string; the banner prints
            // m_strHISInPatientID instead.
            this.m_objPrintInfo.m_strInPatentID = objPatient != null ? objPatient.m_strINPATIENTID_CHR : "";
            this.m_objPrintInfo.m_strPatientName = objPatient != null ? objPatient.m_strLASTNAME_VCHR : "";
            this.m_objPrintInfo.m_strSex = objPatient != null ? objPatient.m_strSEX_CHR : "";
            this.m_objPrintInfo.m_strAge = objPatient != null ? objPatient.m_strAGELONG_CHR : "";
            this.m_objPrintInfo.m_strBedName = objPatient != null ? objPatient.m_strCODE_CHR : "";
            this.m_objPrintInfo.m_strDeptName = objPatient != null ? objPatient.m_strDeptName : "";
            this.m_objPrintInfo.m_strAreaName = objPatient != null ? objPatient.m_strAreaName : "";
            this.m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            this.m_objPrintInfo.m_StrRegisterId = objPatient != null ? objPatient.m_strREGISTERID_CHR : "";
            this.m_objPrintInfo.m_strHISInPatientID = objPatient != null ? objPatient.m_strHISInPatientID : "";
            this.m_objPrintInfo.m_dtmHISInPatientDate = objPatient != null ? objPatient.m_dtmHISInDate : DateTime.MinValue;
        }

        /// <summary>
        /// Loads the patient's records by register id through clsRecordsDomain. The call fills the
        /// transfer data, first-print dates and first-print flags in m_objPrintInfo by ref, and the
        /// records are then converted into the typed array. Every early return leaves m_blnWantInit
        /// true, so m_objGetPrintInfo tries again on its next call.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // m_mthSetPrintInfo must run first; without it a message box is shown and nothing
            // loads.
            if (this.m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // An empty inpatient id stops the load without any message.
            if (this.m_objPrintInfo.m_strInPatentID == "")
            {
                return;//"该病人的患者类型不匹配"
            }

            // Kept in a field because m_mthEndPrint later uses the same domain object to store
            // first-print dates.
            m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.AnorectalNurseRecord);

            long lngRes = m_objRecordsDomain.m_lngGetPrintInfo(this.m_objPrintInfo.m_StrRegisterId, 0,
                ref this.m_objPrintInfo.m_objTransDataArr,
                ref this.m_objPrintInfo.m_dtmFirstPrintDateArr,
                ref this.m_objPrintInfo.m_blnIsFirstPrintArr);
            // A result of zero or less stops here, leaving the typed array unbuilt and
            // m_blnWantInit still true.
            if (lngRes <= 0)
            {
                return;
            }
            // Only the transfer array and the first-print dates go to the converter; the
            // first-print flags stay in m_objPrintInfo for m_mthEndPrint.
            m_mthSetPrintContent(this.m_objPrintInfo.m_objTransDataArr, this.m_objPrintInfo.m_dtmFirstPrintDateArr);
            // Stores the typed copy back, so the emptiness check in m_objGetPrintInfo sees the
            // loaded records.
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            m_blnWantInit = false;
        }

        /// <summary>
        /// Accepts a ready-built clsPrintInfo_AnorectalNurseRecord and marks the data as not from
        /// the database. As a result, m_objGetPrintInfo never reloads and m_mthEndPrint only resets
        /// paging.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Compares the simple runtime type name, without its namespace.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_AnorectalNurseRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_AnorectalNurseRecord)p_objPrintContent;
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            this.m_blnWantInit = false;
        }

        /// <summary>
        /// In database mode this needs m_mthSetPrintInfo first and loads only once. In both modes
        /// it returns null when m_objPrintInfo.m_objPrintDataArr is null or empty, and otherwise
        /// returns the info object itself.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            if (this.m_blnIsFromDataSource)
            {
                if (this.m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            // For data handed in through m_mthSetPrintContent(object), this emptiness check is the
            // only work done.
            if (this.m_objPrintInfo.m_objPrintDataArr == null || this.m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            return this.m_objPrintInfo;
        }

        /// <summary>
        /// Creates the fonts, pen, brush and helper objects that every drawing method uses, and
        /// sets the record index and page number back to the first record and page one.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // m_fotSmallFont (12 pt) draws the banner, column headings and page number,
            // m_fotTinyFont (9 pt) draws cell values, and m_fotHeaderFont draws the date and time
            // headings.
            this.m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            this.m_fotHeaderFont = new Font("SimSun", 10.5F);
            this.m_fotSmallFont = new Font("SimSun", 12);
            this.m_fotTinyFont = new Font("SimSun", 9);

            this.m_GridPen = new Pen(Color.Black, 1);
            this.m_slbBrush = new SolidBrush(Color.Black);
            this.m_objPageSetting = new clsPrintPageSettingForRecord();
            this.m_objPrintContext = new clsPrintRichTextContext(Color.Black, this.m_fotSmallFont);
            this.m_objPrintLenth = new clsAnorectalNurseRecord_PrintTool.clsPrintLenth_ObsterNurseRecord_CS();
            this.m_intCurrentRecord = 0;
            this.intNowPage = 1;
            this.blnBeginPrintNewRecord = true;
        }

        /// <summary>
        /// Releases the four fonts, the grid pen and the brush made by m_mthInitPrintTool. Calling
        /// it before that method throws NullReferenceException, because the fields are still null.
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

        /// <summary>
        /// The argument must be a PrintEventArgs; any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Prints a whole page, frame and data, in one call. The PageSettings overload instead
        /// splits frame and data across the preview dialog's events.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// Opens the preview dialog with its begin, end, content and frame events wired to this
        /// instance, so the dialog drives paging through m_mthAddDataToGrid and the reset in
        /// m_mthEndPrint.
        /// </summary>
        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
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

        /// <summary>
        /// Draws only the data rows; the frame handler draws the banner, grid and headings for the
        /// same page.
        /// </summary>
        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            this.m_mthAddDataToGrid(e);
        }
        /// <summary>
        /// Draws the parts repeated on every page in the same order as m_mthPrintPageSub: banner,
        /// grid lines, then column headings.
        /// </summary>
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            this.m_mthPrintTitleInfo(e);
            this.m_mthPrintRectangleInfo(e);
            this.m_mthPrintHeaderInfo(e);
        }
        #endregion
        /// <summary>
        /// In database mode, when the job was not cancelled, stores the first-print date for every
        /// record that was printed for the first time; the paging state is reset in every case.
        /// Data handed in through m_mthSetPrintContent(object), or an empty inpatient id, takes the
        /// early branch and only resets.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            if (this.m_blnIsFromDataSource == false || this.m_objPrintInfo.m_strInPatentID == "")
            {
                m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }

            // A cancelled job, or one with no first-print flags, stores nothing.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && this.m_objPrintInfo.m_blnIsFirstPrintArr != null)
            {
                ArrayList lstFlag = new ArrayList();
                ArrayList lstCreateDate = new ArrayList();
                // Ends as the index of the last first-printed record, and that record's
                // first-print date is the single date stored for all of them. Example: flags
                // false, true, true collect the flags and open dates of records 1 and 2 and use
                // the date at index 2. All false keeps -1 and skips the update.
                int intRangeFlag = -1;

                for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                {
                    if (this.m_objPrintInfo.m_blnIsFirstPrintArr[i])
                    {
                        lstFlag.Add(this.m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                        lstCreateDate.Add(this.m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                        intRangeFlag = i;
                    }
                }

                if (intRangeFlag >= 0)
                {
                    // The flag list and the open-date list line up by position, one pair per
                    // first-printed record.
                    this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(this.m_objPrintInfo.m_StrRegisterId,
                        (int[])lstFlag.ToArray(typeof(int)),
                        (DateTime[])lstCreateDate.ToArray(typeof(DateTime)),
                        this.m_objPrintInfo.m_dtmFirstPrintDateArr[intRangeFlag]);
                }
            }
            // Runs whether or not dates were stored, so the next job starts again from the first
            // record on page one.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }
        #endregion
        #region 处理打印数据

        /// <summary>
        /// 将数据库端读取到的数据源，转换为项目中page的数值类型（相当于VO）
        /// </summary>
        /// <param name="p_objTransDataArr"></param>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            // Both arrays must be non-null and of equal length; otherwise a message box is shown
            // and the previous typed array stays. p_dtmFirstPrintDate is only checked for its
            // length.
            try
            {
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }
                // The array is first sized to the input and then replaced by the ArrayList copy.
                // If any element is not a clsAnorectalNurseRecord_DataInfo, ToArray throws
                // InvalidCastException, the catch writes it to the console, and the array of nulls
                // from this step remains.
                this.m_objPrintDataArr = new clsAnorectalNurseRecord_DataInfo[p_objTransDataArr.Length];
                ArrayList lstTemp = new ArrayList();
                lstTemp.AddRange(p_objTransDataArr);
                m_objPrintDataArr = (clsAnorectalNurseRecord_DataInfo[])lstTemp.ToArray(typeof(clsAnorectalNurseRecord_DataInfo));

            }
            catch (Exception SelectException)
            {
                Console.WriteLine(SelectException.Message);
            }
        }

        /// <summary>
        /// 将打印数据按过滤时间排序
        /// </summary>
        /// <param name="p_objTansDataInfoArr"></param>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // ArrayList.Sort orders by each element's IComparable implementation and throws
            // InvalidOperationException if the elements cannot be compared. The sorted copy
            // replaces the caller's array through the ref parameter.
            ArrayList lstTransDataInfo = new ArrayList(p_objTansDataInfoArr);
            lstTransDataInfo.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])lstTransDataInfo.ToArray(typeof(clsTransDataInfo));
        }
        #endregion

        #region 辅助函数

        /// <summary>
        /// Loads data on demand when the transfer array is still null, so printing can start
        /// without an earlier m_objGetPrintInfo call. m_objPrintInfo itself must already exist.
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            if (this.m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }
        }

        /// <summary>
        /// HasMorePages is set to false first, so only a page turn inside m_mthAddDataToGrid asks
        /// for another page. Any exception while drawing is shown in a message box with its stack
        /// trace, and the page ends there.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            try
            {
                p_objPrintPageArg.HasMorePages = false;

                m_mthPrintTitleInfo(p_objPrintPageArg);
                m_mthPrintRectangleInfo(p_objPrintPageArg);
                m_mthPrintHeaderInfo(p_objPrintPageArg);

                m_mthAddDataToGrid(p_objPrintPageArg);                

            }
            catch (Exception e)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(e.Message + "\r\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Sets the record index, page number, page row count and both content-row counters back to
        /// their starting values, so the next print or preview starts from the first record on page
        /// one.
        /// </summary>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            this.m_intCurrentRecord = 0;
            this.intNowPage = 1;
            this.blnBeginPrintNewRecord = true;

            this.m_intRowNumberForPrintData = 0;

            this.m_intCurrentContentRow = 0;
            this.m_intMainCurrentContentRow = 0;
            this.m_intCurrentPagePrintRow = 0;

            m_intPosY = 370;
        }

        #region 打印页头信息
        /// <summary>
        /// Draws the heading, the heavy rule under it, and the label/value pairs of the patient
        /// banner. Each label ends in underscores, and its value is drawn at a point just right of
        /// the label text, over that blank.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            clsEveryRecordPageInfo t_objEveryRecordPageInfo = new clsEveryRecordPageInfo();
            t_objEveryRecordPageInfo.strAge = this.m_objPrintInfo.m_strAge;
            t_objEveryRecordPageInfo.strPatientName = this.m_objPrintInfo.m_strPatientName;
            t_objEveryRecordPageInfo.strBedNo = this.m_objPrintInfo.m_strBedName;
            t_objEveryRecordPageInfo.strAreaName = this.m_objPrintInfo.m_strAreaName;
            t_objEveryRecordPageInfo.strSex = this.m_objPrintInfo.m_strSex;
            t_objEveryRecordPageInfo.strDeptName = this.m_objPrintInfo.m_strDeptName;
            // The printed inpatient number comes from the HIS field; m_strInPatentID is used
            // elsewhere only as an emptiness check.
            t_objEveryRecordPageInfo.strInPatientID = this.m_objPrintInfo.m_strHISInPatientID;
            t_objEveryRecordPageInfo.inPatientDate = this.m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            t_objEveryRecordPageInfo.strPrintDate = this.m_objPrintInfo.m_strInPatentID != ""
                ? System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                : "";
            // Drawn with a new 18-point font at the Page_Name_Title point (480, 65), above the
            // rule.
            e.Graphics.DrawString("护 理 记 录 单（肛肠科）", new Font("黑体", 18), this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            // Rule 3 units wide at y 110, from x 80 to 1080, which separates the heading from the
            // banner row at y 130.
            e.Graphics.DrawLine(new Pen(Color.Black, 3), 80, 110, 1080, 110);

            e.Graphics.DrawString("床号:____", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(t_objEveryRecordPageInfo.strBedNo, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));

            e.Graphics.DrawString("姓名:__________", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(t_objEveryRecordPageInfo.strPatientName, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));

            e.Graphics.DrawString("性别:____", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(t_objEveryRecordPageInfo.strSex, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));

            e.Graphics.DrawString("科室:______________", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(t_objEveryRecordPageInfo.strDeptName, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));

            e.Graphics.DrawString("住院号:_______", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(t_objEveryRecordPageInfo.strInPatientID, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
        }

        #region 辅助函数
        /// <summary>
        /// Draws text centred in a box as wide as x1 - x and as tall as y1 - y, choosing font and
        /// vertical start from the text length against iLimitLenth. Text longer than iLimitLenth +
        /// 1 uses fotSmall starting at y + 1; exactly iLimitLenth + 1 uses fotSmall at y + yOff;
        /// anything shorter uses fotNormal at y + yOff. With the limit of 6 used for cells, 7
        /// characters start at the offset and 8 or more start 1 below the row top.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF rectngText = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rectngTextMulti = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            // LineLimit lays out only whole lines inside the box, so wrapped text that exceeds the
            // box height loses its lower lines instead of showing them cut in half.
            sFormat.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rectngText, sFormat);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rectngTextMulti, sFormat);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rectngTextMulti, sFormat);
            }
        }
        /// <summary>
        /// Single-font variant: always starts at y + yOff, centred, in a box of the same size.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF rectngTextMulti = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            sFormat.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rectngTextMulti, sFormat);
        }

        /// <summary>
        /// Wraps a field's text in DST markup that carries the modifying user's id and name, with
        /// black and white as the colours. m_objGetRecordsValueArr uses it for values that a later
        /// revision of the same record changed.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// Branches like the PrintPageEventArgs overload, but every branch draws with
        /// m_fotSmallFont and Brushes.Black whatever fonts are passed. m_mthPrintHeaderInfo calls
        /// it with limit 0 and y1 equal to y, so the box height is zero. A one-character label such
        /// as "入" takes the y + yOff branch, and longer labels start at y + 1.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            RectangleF rectngText = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rectngTextMulti = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            sFormat.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectngText, sFormat);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectngTextMulti, sFormat);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectngTextMulti, sFormat);
            }
        }
        #endregion
        #endregion

        #region 打印页眉首行
        /// <summary>
        /// Writes the column headings inside the header band between y 150 and 270. Each call's x
        /// and x1 match a pair of grid lines, so the heading is centred in its column, and "\n"
        /// stacks the characters vertically. The spanning headings 入, 出 and 大便 cover several
        /// sub-columns, whose own headings sit lower at y 205.
        /// </summary>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            // Date and time are placed by point, on either side of the header diagonal. At y 170
            // the diagonal is near x 107, so the date at x 50 lies in the upper-left triangle. At
            // y 240 the diagonal is at x 60, so the time at x 80 lies in the lower-right triangle.
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);

            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 190, 150, 190, 0, 0, "意\n识", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 157, 190, 157, 0, 0, "T\n\n\n℃", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 190, 147, 220, 147, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 220, 157, 250, 157, 0, 0, "R\n\n次\n/\n分", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 250, 157, 310, 157, 0, 0, "BP\n\nmm\nHg", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 310, 157, 350, 157, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 350, 157, 410, 157, 0, 0, "入", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 350, 205, 380, 205, 0, 0, "内\n容", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 380, 205, 410, 205, 0, 0, "量\nml", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 410, 157, 470, 157, 0, 0, "出", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 410, 205, 440, 205, 0, 0, "内\n容", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 440, 205, 470, 205, 0, 0, "量\nml", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 470, 157, 500, 157, 0, 0, "\n伤\n口\n疼\n痛\n", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 500, 157, 530, 157, 0, 0, "\n伤\n口\n敷\n料\n", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 530, 190, 560, 190, 0, 0, "腹\n痛", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 560, 190, 590, 190, 0, 0, "体\n位", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 590, 157, 680, 157, 0, 0, "大便", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 590, 205, 620, 205, 0, 0, "颜\n色", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 620, 205, 650, 205, 0, 0, "性\n状", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 650, 205, 680, 205, 0, 0, "次\n数", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 680, 180, 720, 180, 0, 0, "肛门\n肿块\n突出", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 720, 157, 750, 157, 0, 0, "\n肛\n周\n疼\n痛", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 750, 160, 780, 160, 0, 0, "肛\n门\n坠\n胀\n感", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 780, 190, 810, 190, 0, 0, "胃\n管", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 810, 180, 840, 180, 0, 0, "造\n瘘\n口", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 840, 190, 870, 190, 0, 0, "尿\n管", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 870, 190, 900, 190, 0, 0, "灌\n肠", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 900, 205, 1060, 205, 0, 0, "特殊情况记录", e.Graphics);
            this.m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 190, 1130, 190, 0, 0, "护士\n签名", e.Graphics);
        }
        #endregion

        #region 打印表格线
        /// <summary>
        /// Draws the table on a 30-unit row pitch from y 150 to 750 and from x 40 to 1130. Rows 0
        /// to 3 form the header band, and rows 4 to 19 are the sixteen data rows per page that
        /// m_blnCheckPageChange allows.
        /// </summary>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            // At i = 1 the loop draws the date/time diagonal and short rules. At i = 2 it bumps i
            // to 3, and the loop's own increment then moves to 4, so y 210 and 240 get no
            // full-width lines. Traced result: full-width lines at i = 0 and at 4 through 20, that
            // is y 150 and y 270 to 750.
            for (int i = 0; i <= 20; i++)
            {
                if (i != 1 && i != 2)
                {
                    e.Graphics.DrawLine(m_GridPen, 40, 150 + 30 * i, 1130, 150 + 30 * i);
                }
                else if (i == 1)
                {
                    // Diagonal from (120, 150) down to (40, 270), which splits the date/time
                    // header cell.
                    e.Graphics.DrawLine(m_GridPen, 120, 150, 40, 150 + 30 * (3 + i));
                    // Short rules at y 180 over x 150 to 310, 350 to 470 and 590 to 680; the
                    // sub-column dividers below start from this height.
                    e.Graphics.DrawLine(m_GridPen, 150, 150 + 30 * i, 310, 150 + 30 * i);
                    e.Graphics.DrawLine(m_GridPen, 350, 150 + 30 * i, 470, 150 + 30 * i);
                    e.Graphics.DrawLine(m_GridPen, 590, 150 + 30 * i, 680, 150 + 30 * i);
                }
                else if (i == 2)
                {
                    i++;
                }
            }
            // 600 units, which is 20 rows of 30, so every vertical line ends at y 750.
            int intTableHigh = 30 * 20;
            e.Graphics.DrawLine(m_GridPen, 40, 150, 40, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 120, 150, 120, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 150, 150, 150, 150 + intTableHigh);

            e.Graphics.DrawLine(m_GridPen, 190, 150, 190, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 220, 150, 220, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 250, 150, 250, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 310, 150, 310, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 350, 150, 350, 150 + intTableHigh);
            // The sub-column dividers at 380, 440, 620 and 650 start at y 180, below the spanning
            // headings 入, 出 and 大便.
            e.Graphics.DrawLine(m_GridPen, 380, 180, 380, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 410, 150, 410, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 440, 180, 440, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 470, 150, 470, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 500, 150, 500, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 530, 150, 530, 150 + intTableHigh);

            e.Graphics.DrawLine(m_GridPen, 560, 150, 560, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 590, 150, 590, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 620, 180, 620, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 650, 180, 650, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 680, 150, 680, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 720, 150, 720, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 750, 150, 750, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 780, 150, 780, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 810, 150, 810, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 840, 150, 840, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 870, 150, 870, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 900, 150, 900, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 1060, 150, 1060, 150 + intTableHigh);
            e.Graphics.DrawLine(m_GridPen, 1130, 150, 1130, 150 + intTableHigh);
            // One diagonal per data row in the blood-pressure column (x 250 to 310), from the
            // cell's top-right to its bottom-left corner, and m_blnPrintOneRowValueCS places the
            // two pressure values on either side of it. For i = 4 the line runs from (310, 270) to
            // (250, 300).
            for (int i = 4; i < 20; i++)
            {
                e.Graphics.DrawLine(m_GridPen, 310, 150 + 30 * i, 250, 150 + 30 * (i + 1));
            }
        }
        #endregion

        #region 打印真正数据
        /// <summary>
        /// Prints data rows for the current page, starting from the saved record and row. It
        /// returns when the page fills (with HasMorePages true) or when every record is done. Each
        /// record is rebuilt from scratch on every page it reaches, and the saved row index then
        /// skips the rows already printed.
        /// </summary>
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            intNowRow = 1;          
            //打印页码
            int intPageValue = 760;
            // Drawn at (940, 770) before any data, so it appears even on a page without rows. On a
            // continued page, intNowPage was already advanced by the page turn that ended the
            // previous page.
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940, intPageValue + 10);
            if (this.m_objPrintInfo.m_strInPatentID == "")
            {
                return; //"该病人的患者类型不匹配"
            }
            this.m_intCurrentRecord = 0;

             // Starts from the first unfinished record; records completed on earlier pages are not
             // rebuilt.
             for (int i = this.m_intMainCurrentContentRow; i < this.m_objPrintInfo.m_objTransDataArr.Length; i++)
            {
                clsAnorectalNurseRecord_DataInfo t_objVO = new clsAnorectalNurseRecord_DataInfo();
                t_objVO = (clsAnorectalNurseRecord_DataInfo)this.m_objPrintInfo.m_objTransDataArr[i];
                // Saved because m_objGetRecordsValueArr moves m_dtmPreRecordDate forward. On a
                // page turn it is restored, so rebuilding this record on the next page blanks the
                // same dates and times as this build.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                this.objDataArr = this.m_objGetRecordsValueArr(t_objVO);

                // Null comes back when the record has neither revisions nor details, or when
                // building it threw. Either way the record is skipped.
                if (this.objDataArr == null)
                {
                    this.m_intMainCurrentContentRow++;
                    continue;
                }
                // Resume point inside the record: 0 for a fresh record, or the saved row after a
                // page turn.
                this.m_intCurrentRecord = m_intCurrentContentRow;

                while (this.m_intCurrentRecord < this.objDataArr.Length)
                {
                    enmReturnValue intRes = this.m_blnPrintOneValueCS(e, this.m_intPosY);
                    if (intRes == enmReturnValue.Error)
                    {
                        e.HasMorePages = false;
                    }
                    // Example: a record of 20 rows on an empty page prints rows 0 to 15. The 17th
                    // call finds 16 rows on the page and returns PageTurning with
                    // m_intCurrentContentRow at 16, so the next page rebuilds the record and
                    // prints rows 16 to 19.
                    if (intRes == enmReturnValue.PageTurning)
                    {
                        this.m_intRowNumberForPrintData = m_intCurrentRecord;
                        m_dtmPreRecordDate = dtmPreRecordDate;
                        this.m_intPosY = 280;
                        e.HasMorePages = true;
                        return;
                    }
                    // Over is returned after every printed row, so HasMorePages stays false unless
                    // a later page turn on this page sets it.
                    if (intRes == enmReturnValue.Over)
                    {
                        e.HasMorePages = false;
                        this.blnBeginPrintNewRecord = true;
                    }
                    this.m_intCurrentRecord++;
                }
                // Record finished, so the next record begins at its first row.
                this.m_intCurrentContentRow = 0;
                this.m_intMainCurrentContentRow++;
            }
        }

        /// <summary>
        /// Prints one row and, unless the page turned, sets the two value-array row counters back
        /// to zero.
        /// </summary>
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            enmReturnValue intRes = this.m_blnPrintOneRowValueCS(e);
            if (intRes != enmReturnValue.PageTurning)
            {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }
            return intRes;
        }

        #endregion

        /// <summary>
        /// Returns the display text of a row cell: empty for null, m_strText (or empty) for a
        /// clsDSTRichTextBoxValue, and ToString() for anything else, such as the date and time
        /// strings or the signer name. The type test matches the exact simple type name. A DST
        /// value with m_blnUnderDST also sets m_bSummaryRow.
        /// </summary>
        private string m_strConvertObjectValue(object obj)
        {
            #region Check State
            if (obj == null)
            {
                return "";
            }
            #endregion

            #region Convert
            string strValue = "";
            if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue dstvalue = (clsDSTRichTextBoxValue)obj;
                if (dstvalue.m_blnUnderDST)
                {
                    m_bSummaryRow = true;
                }
                strValue = dstvalue.m_strText != null ? dstvalue.m_strText : "";
            }
            else
            {
                strValue = obj.ToString();
            }
            #endregion
            return strValue;
        }


        /// <summary>
        /// Called before each row. Once 16 rows are on the page, it sets the row count back to
        /// zero, advances the page number, and returns true so the row waits for the next page.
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



        /// <summary>
        /// Draws row m_intCurrentContentRow of objDataArr into page row m_intCurrentPagePrintRow,
        /// column by column, then advances both counters. It returns PageTurning without drawing
        /// when the page is full, and Over otherwise. Cells that are empty or whitespace are not
        /// drawn.
        /// </summary>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            string strValue = "";
            CharacterRange[] strRange = new CharacterRange[1];
            strRange[0] = new CharacterRange(0, 0);
            RectangleF jrect = new RectangleF(0, 0, 10000, 100);
            StringFormat tFormat = new StringFormat(StringFormatFlags.LineLimit);

            if (this.m_blnCheckPageChange(e))
            {
                return enmReturnValue.PageTurning;
            }

            int intLeftX = 40;
            int intRightX = 0;

            // RowStep / 10 is 3, which steps past the three header rows. Worked values: page row 0
            // gives top 150 + 3 * 30 + 23 = 263 and bottom 293; page row 15 gives 713 and 743.
            // Text starts 15 below the top, so row 0 begins at 278, inside the grid row from 270
            // to 300.
            int intTopY = 150 + (m_intCurrentPagePrintRow + (int)enmRecordRectangleInfo.RowStep / 10)
                * (int)enmRecordRectangleInfo.RowStep + 23;

            int intBottomY = 150 + (m_intCurrentPagePrintRow + ((int)enmRecordRectangleInfo.RowStep / 10 + 1))
                * (int)enmRecordRectangleInfo.RowStep + 23;

            int intOffX = 1;
            int intOffY = 0;

            // intOffY is still 0 here, so this always sets it to half a row, 15.
            if (intOffY == 0)
            {
                intOffY = (int)enmRecordRectangleInfo.RowStep / 2;
            }
            int intTempDeltaX = 0;

            // 日期
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][4]);
            if (strValue.Trim().Length != 0)
            {
                e.Graphics.DrawString(strValue, m_fotTinyFont, Brushes.Black, intLeftX + 6, intTopY + 10);
                strTempDate = strValue;
            }

            // Needs a date printed earlier, so the first page's first row repeats nothing until a
            // date has appeared.
            if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && strValue.Trim().Length == 0)
            {
                e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, intLeftX + 6, intTopY + 10);
            }

            // 时间
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][5]);
            // Slot 5 is filled only when the record time differs from the previous revision's; it
            // is drawn 15 units below the date, at x 60.
            if (strValue.Trim().Length != 0)
            {
                e.Graphics.DrawString(strValue, m_fotTinyFont, Brushes.Black, intLeftX + 20, intTopY + 25);
            }

            //意识
            intLeftX = 120;
            intRightX = 150;

            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][6]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY,
                    intRightX, intBottomY, intOffX, intOffY, strValue, e);
            }

            // 体温
            intLeftX = 150;
            intRightX = 190;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][7]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 脉搏
            intLeftX = 190;
            intRightX = 220;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][8]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 呼吸
            intLeftX = 220;
            intRightX = 250;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][9]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 血压
            intLeftX = 250;
            intRightX = 310;
            // 血压的显示
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][10]);
            if (strValue != "")
            {
                string[] barr = strValue.Split('/');
                if (barr.Length > 1)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, intLeftX - 15, intTopY + 4, intRightX, intBottomY + 4, intOffX - 5, intOffY - 10, barr[0], e);
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, intLeftX + 7, intTopY + 4, intRightX, intBottomY + 4, intOffX + 5, intOffY + 4, barr[1], e);
                }
                else
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX - 5, intTopY + 4, intRightX, intBottomY + 4, intOffX - 5, intOffY - 10, barr[0], e);
                }
            }

            // 血氧
            intLeftX = 310;
            intRightX = 350;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][11]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 入量内容
            intLeftX = 350;
            intRightX = 380;
            intOffX = 10;

            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][12]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 入量
            intLeftX = 380;
            intRightX = 410;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][13]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 出量内容
            intLeftX = 410;
            intRightX = 440;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][14]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }


            // 出量
            intLeftX = 440;
            intRightX = 470;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][15]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }


            // 伤口疼痛
            intLeftX = 470;
            intRightX = 500;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][16]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 伤口敷料
            intLeftX = 500;
            intRightX = 530;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][17]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 腹痛
            intLeftX = 530;
            intRightX = 560;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][18]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 体位
            intLeftX = 560;
            intRightX = 590;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][19]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 大便/颜色
            intLeftX = 590;
            intRightX = 620;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][20]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 大便/性状
            intLeftX = 620;
            intRightX = 650;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][21]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 大便/次数
            intLeftX = 650;
            intRightX = 680;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][22]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 肛门肿块突出
            intLeftX = 680;
            intRightX = 720;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][23]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 肛周疼痛
            intLeftX = 720;
            intRightX = 750;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][24]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 肛门坠胀感
            intLeftX = 750;
            intRightX = 780;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][25]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 胃管
            intLeftX = 780;
            intRightX = 810;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][26]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 造瘘口
            intLeftX = 810;
            intRightX = 840;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][27]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 尿管
            intLeftX = 840;
            intRightX = 870;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][28]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 灌肠
            intLeftX = 870;
            intRightX = 900;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][29]);
            if (strValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intLeftX, intTopY, intRightX,
                    intBottomY, intOffX, intOffY, strValue, e);
            }

            // 特殊情况记录
            intLeftX = 900;
            intRightX = 1060;
            intOffX = 10;

            // Cleared so that only this cell's conversion can set it.
            m_bSummaryRow = false;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][30]);
            // The cell's DST XML, or "<root />", lets the rich-text context render markup for this
            // line, which is one of the lines m_objGetRecordsValueArr split from the revision's
            // special note.
            string strXML = m_strGetXml(objDataArr[m_intCurrentContentRow][30]);
            // A new 10-point context is built for every row rather than reusing m_objPrintContext.
            clsPrintRichTextContext context = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            context.m_mthSetContextWithAllCorrect(strValue, strXML);
            if (strValue.Trim().Length != 0)
            {
                // 160 is the column width, 1060 - 900, and the line starts at the row's usual text
                // offset.
                context.m_mthPrintLine(160, intLeftX, intTopY + intOffY, e.Graphics);
            }
            // 签名
            intLeftX = 1060;
            intRightX = 1170;
            intOffX = 10;
            strValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][31]);
            if (strValue.Trim().Length != 0)
            {
                // Names longer than five characters are split: the first five go on an upper line
                // at top + 5 and the rest on a lower line at top + 25. Shorter names sit at the
                // usual offset, top + 15.
                if (strValue.Length > 5)
                {
                    e.Graphics.DrawString(strValue.Substring(0, 5), m_fotTinyFont, m_slbBrush, intLeftX, intTopY + 5);
                    e.Graphics.DrawString(strValue.Substring(5), m_fotTinyFont, m_slbBrush, intLeftX, intTopY + 25);
                }
                else
                {
                    e.Graphics.DrawString(strValue, m_fotTinyFont, m_slbBrush, intLeftX, intTopY + intOffY);
                }
            }
            // Both counters advance together: the row within the record and the row on the page.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;
            return enmReturnValue.Over;
        }
        #endregion

        #region "StaticMethod"
        /// <summary>
        /// Turns one record's revisions into printable rows of 33 slots. Revisions in
        /// m_objRecordArr are walked in order: a revision folded into its successor adds nothing,
        /// and each other revision adds as many rows as its longest list among intake items, output
        /// items, signers and special-note lines. Field cells are clsDSTRichTextBoxValue objects
        /// whose XML marks values that the next revision changed, and whose colour is red when the
        /// previous revision left the field empty. Any exception is shown in a message box and
        /// gives null.
        /// </summary>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {

            try
            {
                ArrayList lstRecordValue = new ArrayList();
                ArrayList lstHelpArr = new ArrayList();
                int i = 0;
                bool blnSustain = false;
                bool blnIsLastRecord = false;
                clsAnorectalNurseRecord_DataInfo t_AnorectalNurseRecordVO = new clsAnorectalNurseRecord_DataInfo();
                t_AnorectalNurseRecordVO = (clsAnorectalNurseRecord_DataInfo)p_objTransDataInfo;
                // Both arrays null gives null. A null m_objRecordArr with details present instead
                // gives an empty array, which m_mthAddDataToGrid treats as an immediately finished
                // record.
                if (t_AnorectalNurseRecordVO.m_objRecordArr == null && t_AnorectalNurseRecordVO.m_objDetailArr == null)
                {
                    return null;
                }
                string[] strRightText1 = null;
                string[] strRightXML = null;
                // Builds one entry per revision, in the same order.
                // ctlRichTextBox.m_mthSplitXmlByBytes, called with 38 as its size argument, splits
                // the special note into text lines [0] and matching XML [1], and [2] holds the
                // line count. indx walks this list alongside index.
                if (t_AnorectalNurseRecordVO.m_objRecordArr != null)
                {
                    string strSpecialRightXml = "";
                    string strSpecialXml = "";
                    for (int iii = 0; iii < t_AnorectalNurseRecordVO.m_objRecordArr.Length; iii++)
                    {
                        clsAnorectalNurseRecord_VO objCurrentRecord = t_AnorectalNurseRecordVO.m_objRecordArr[iii];
                        #region 20081209

                        object[] strValue = new object[3];
                        strSpecialRightXml = objCurrentRecord.m_strSPECIAL_RIGHT;
                        strSpecialXml = objCurrentRecord.m_strSPECIAL_XML;

                        ctlRichTextBox.m_mthSplitXmlByBytes(strSpecialRightXml, strSpecialXml, 38, out strRightText1, out strRightXML);


                        strValue[0] = strRightText1;
                        strValue[1] = strRightXML;
                        strValue[2] = strRightText1.Length;
                        lstHelpArr.Add(strValue);
                        #endregion
                    }
                }
                int intCount = 0;
                if (t_AnorectalNurseRecordVO.m_objRecordArr != null)
                {
                    intCount = t_AnorectalNurseRecordVO.m_objRecordArr.Length;
                }
                object[] arrRecord;
                // Hours within which a successor modified by the creator absorbs a revision. It is
                // read from a global system setting keyed by the m_OblGlobalHjalriria id; a
                // missing or non-numeric value reaches the catch and becomes 6.
                int intTempDeltaHour = 0;
                try
                {
                    intTempDeltaHour = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intTempDeltaHour = 6;
                }

                // Position in lstHelpArr. It advances once per revision, whether the revision is
                // folded or printed, so at the top of each pass it equals index.
                int indx = 0;
                for (int index = 0; index < intCount; index++)
                {
                    blnIsLastRecord = false;
                    // Slot layout: 0 record date, 1 record type, 2 open date, 3 modify date, 4
                    // date text, 5 time text, 6 to 11 the columns from consciousness to blood
                    // oxygen, 12 to 15 intake name, intake amount, output name and output amount,
                    // 16 to 29 the columns from wound pain to enema, 30 special-note line, 31
                    // signer, 32 creator id. The row printer reads slots 4 to 31.
                    arrRecord = new object[33];
                    objCurrent = t_AnorectalNurseRecordVO.m_objRecordArr[index];
                    // Holds the next revision. For the last revision it is a new empty object
                    // rather than null, so the comparisons below run against its default values.
                    Emr.ValueObject.clsAnorectalNurseRecord_VO CurrentVO = new Emr.ValueObject.clsAnorectalNurseRecord_VO();
                    if (index < intCount - 1)
                    {
                        CurrentVO = t_AnorectalNurseRecordVO.m_objRecordArr[index + 1];
                    }
                    // The previous revision, or null for the first one.
                    Emr.ValueObject.clsAnorectalNurseRecord_VO PreRecordVO = null;
                    if (index > 0)
                    {
                        PreRecordVO = t_AnorectalNurseRecordVO.m_objRecordArr[index - 1];
                    }
                    // A record is folded into the next one when both share create date and open
                    // date and the next one was modified by this record's creator. Only the later
                    // revision is printed, so a folded record adds no row, but indx still moves
                    // past its own special-note entry.
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        // TotalHours is cut to an int before the comparison. With the default of
                        // 6, a successor modified 5.9 hours later gives 5 and absorbs this
                        // revision; 6.2 hours gives 6, so both revisions are printed.
                        TimeSpan tempDeltaDate = CurrentVO.m_dtmModifyDate - objCurrent.m_dtmModifyDate;

                        if ((int)tempDeltaDate.TotalHours < intTempDeltaHour)
                        {
                            // Once set, blnSustain stays true for the rest of this call, so no
                            // later revision of this record gets red text.
                            blnSustain = true;
                            indx++;
                            continue;
                        }

                    }
                    // A create date of DateTime.MinValue leaves slots 0 to 5 and 32 empty; the
                    // field cells below are still built.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        arrRecord[0] = objCurrent.m_dtmRecordDate;
                        arrRecord[1] = (int)jalmeDor.Emr.ValueObject.enmRecordsType.AnorectalNurseRecord;
                        arrRecord[2] = objCurrent.m_dtmOpenDate;
                        arrRecord[3] = objCurrent.m_dtmModifyDate;
                        arrRecord[32] = objCurrent.m_strCreateUserID;

                        // Compares calendar days through their strings: a revision on the same day
                        // as the previous one leaves the date blank, and a new day prints it as
                        // yyyy-MM-dd.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            arrRecord[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }

                        // The time is left blank only when the full date and time equal the
                        // previous revision's.
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            arrRecord[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }

                    // Every field block below follows one pattern. The text comes from this
                    // revision. The XML comes from m_strGetDSTTextXML when the next revision of
                    // the same record (same create and open dates) holds a different value, and is
                    // "<root />" otherwise. The text is red when the previous revision of the same
                    // record had this field null or empty and no fold has happened yet in this
                    // call.
                    bool blnTextColor = false;
                    string p_strInputValue = objCurrent.m_strCONSCIOUS_RIGHT;
                    string strXML = "<root />";
                    // Unlike the fold test, this change test ignores who modified the record and
                    // how much time passed; it only needs matching create and open dates.
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    // Example: a field empty in one revision and filled in the next makes the
                    // later revision's cell red, as long as both share create and open dates.
                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strCONSCIOUS_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    Emr.Control.clsDSTRichTextBoxValue value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[6] = value1;

                    p_strInputValue = objCurrent.m_strTEMPERATURE_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }

                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strTEMPERATURE_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[7] = value1;

                    p_strInputValue = objCurrent.m_strPULSE_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strPULSE_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[8] = value1;

                    p_strInputValue = objCurrent.m_strBREATHING_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strBREATHING_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[9] = value1;

                    p_strInputValue = objCurrent.m_strBLOODPRESS_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strBLOODPRESS_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    // Blood pressure is stored in slot 10 as one string; the row printer splits it
                    // at '/'.
                    arrRecord[10] = value1;

                    p_strInputValue = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strBLOODOXYGEN_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[11] = value1;


                    p_strInputValue = objCurrent.m_strWOUNDPAIN_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strWOUNDPAIN_RIGHT != objCurrent.m_strWOUNDPAIN_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strWOUNDPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strWOUNDPAIN_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    // Slots 12 to 15 are skipped here; the intake/output loop below fills them row
                    // by row.
                    arrRecord[16] = value1;

                    p_strInputValue = objCurrent.m_strWOUNDDRESS_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strWOUNDDRESS_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[17] = value1;

                    p_strInputValue = objCurrent.m_strVENTRALPAIN_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strVENTRALPAIN_RIGHT != objCurrent.m_strVENTRALPAIN_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strVENTRALPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strVENTRALPAIN_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[18] = value1;

                    p_strInputValue = objCurrent.m_strPOSTURE_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strPOSTURE_RIGHT != objCurrent.m_strPOSTURE_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strPOSTURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strPOSTURE_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[19] = value1;

                    p_strInputValue = objCurrent.m_strSTOOLCOLOR_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strSTOOLCOLOR_RIGHT != objCurrent.m_strSTOOLCOLOR_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strSTOOLCOLOR_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strSTOOLCOLOR_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[20] = value1;

                    p_strInputValue = objCurrent.m_strSTOOLCHARACTER_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strSTOOLCHARACTER_RIGHT != objCurrent.m_strSTOOLCHARACTER_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strSTOOLCHARACTER_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strSTOOLCHARACTER_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[21] = value1;

                    p_strInputValue = objCurrent.m_strSTOOLVIEWS_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strSTOOLVIEWS_RIGHT != objCurrent.m_strSTOOLVIEWS_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strSTOOLVIEWS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strSTOOLVIEWS_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[22] = value1;

                    p_strInputValue = objCurrent.m_strPROMINENTANALMASS_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strPROMINENTANALMASS_RIGHT != objCurrent.m_strPROMINENTANALMASS_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strPROMINENTANALMASS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strPROMINENTANALMASS_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[23] = value1;

                    p_strInputValue = objCurrent.m_strPERIANALPAIN_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strPERIANALPAIN_RIGHT != objCurrent.m_strPERIANALPAIN_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strPERIANALPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strPERIANALPAIN_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[24] = value1;

                    p_strInputValue = objCurrent.m_strSENSEANALBULGE_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strSENSEANALBULGE_RIGHT != objCurrent.m_strSENSEANALBULGE_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strSENSEANALBULGE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strSENSEANALBULGE_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[25] = value1;

                    p_strInputValue = objCurrent.m_strSTOMACH_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strSTOMACH_RIGHT != objCurrent.m_strSTOMACH_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strSTOMACH_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strSTOMACH_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[26] = value1;

                    p_strInputValue = objCurrent.m_strSTOMA_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strSTOMA_RIGHT != objCurrent.m_strSTOMA_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strSTOMA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }

                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strSTOMA_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[27] = value1;

                    p_strInputValue = objCurrent.m_strCATHETER_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strCATHETER_RIGHT != objCurrent.m_strCATHETER_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strCATHETER_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strCATHETER_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[28] = value1;

                    p_strInputValue = objCurrent.m_strENEMA_RIGHT;
                    strXML = "<root />";
                    if (CurrentVO != null
                        && CurrentVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && CurrentVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && CurrentVO.m_strENEMA_RIGHT != objCurrent.m_strENEMA_RIGHT)
                    {
                        strXML = m_strGetDSTTextXML(objCurrent.m_strENEMA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (PreRecordVO != null
                        && PreRecordVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && PreRecordVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(PreRecordVO.m_strENEMA_RIGHT)
                        && blnSustain == false)
                    {
                        blnTextColor = true;
                    }
                    value1 = new Emr.Control.clsDSTRichTextBoxValue();
                    value1.m_strText = p_strInputValue;
                    value1.m_strDSTXml = strXML;
                    if (blnTextColor)
                    {
                        value1.m_clrTextColor = Color.Red;
                        blnTextColor = false;
                    }
                    arrRecord[29] = value1;

                    // Runs at most once per revision, because the body ends with break.
                    while (indx < lstHelpArr.Count)
                    {

                        // Intake and output XML become name/amount pairs, or null when the text is
                        // empty or holds no complete pair. Malformed XML throws and lands in this
                        // method's catch.
                        InOrOutItem[] intakeItems = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        InOrOutItem[] outputIetms = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                        int m = Math.Max(Math.Max(Math.Max(intakeItems == null ? 0 : intakeItems.Length, outputIetms == null ? 0 : outputIetms.Length), objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length), ((string[])((object[])lstHelpArr[indx])[0]).Length);
                        for (int k = 0; k < m; k++)
                        {
                            // Row k gets intake pair k, and output pair k below, only while each
                            // list still has that many items.
                            if (intakeItems != null && intakeItems.Length > 0 && k < intakeItems.Length)
                            {
                                p_strInputValue = intakeItems[k].Name;
                                strXML = "<root />";
                                value1 = new Emr.Control.clsDSTRichTextBoxValue();
                                value1.m_strText = p_strInputValue;
                                value1.m_strDSTXml = strXML;
                                arrRecord[12] = value1;

                                p_strInputValue = intakeItems[k].Amount;
                                strXML = "<root />";
                                value1 = new Emr.Control.clsDSTRichTextBoxValue();
                                value1.m_strText = p_strInputValue;
                                value1.m_strDSTXml = strXML;
                                arrRecord[13] = value1;
                            }

                            if (outputIetms != null && outputIetms.Length > 0 && k < outputIetms.Length)
                            {
                                p_strInputValue = outputIetms[k].Name;
                                strXML = "<root />";
                                value1 = new Emr.Control.clsDSTRichTextBoxValue();
                                value1.m_strText = p_strInputValue;
                                value1.m_strDSTXml = strXML;
                                arrRecord[14] = value1;

                                p_strInputValue = outputIetms[k].Amount;
                                strXML = "<root />";
                                value1 = new Emr.Control.clsDSTRichTextBoxValue();
                                value1.m_strText = p_strInputValue;
                                value1.m_strDSTXml = strXML;
                                arrRecord[15] = value1;
                            }
                            // sign counts this revision's rows, so only the first signer's name is
                            // placed, and only on the first row.
                            sign++;
                            if (this.sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                p_strInputValue = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                arrRecord[31] = p_strInputValue;
                            }
                            // k can run past the number of note lines when another list is longer;
                            // those rows leave slot 30 empty.
                            if (k < ((String[])((Object[])lstHelpArr[indx])[0]).Length)
                            {
                                p_strInputValue = ((String[])((Object[])lstHelpArr[indx])[0])[k];
                                strXML = ((String[])((Object[])lstHelpArr[indx])[1])[k];
                                value1 = new Emr.Control.clsDSTRichTextBoxValue();
                                value1.m_strText = p_strInputValue;
                                value1.m_strDSTXml = strXML;
                                arrRecord[30] = value1;
                            }
                            // The finished row is stored and a blank array started, so
                            // continuation rows have empty date, time and field slots.
                            lstRecordValue.Add(arrRecord);
                            arrRecord = new object[33];
                        }

                        this.sign = 0;
                        // Moving m_dtmPreRecordDate forward here drives the date and time blanking
                        // for the next revision, and for the next record too.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        indx++;
                        blnIsLastRecord = true;
                        break;
                    }
                    // Handles the case where no special-note entry is left for this revision: one
                    // row is added per signer, the first carrying the first signer's name, and the
                    // date slot is cleared when the day repeats.
                    if (blnIsLastRecord == false
                        && indx == lstHelpArr.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            arrRecord[4] = null;
                        }

                        for (int k = 0; k < (objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length); k++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                this.sign++;
                                if (this.sign == 1)
                                {
                                    p_strInputValue = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    arrRecord[31] = p_strInputValue;
                                }
                            }
                            lstRecordValue.Add(arrRecord);
                            arrRecord = new object[33];
                        }

                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        this.sign = 0;
                    }
                }
                // Copies the ArrayList rows into a jagged array for indexed access by the row
                // printer.
                object[][] objRes = new object[lstRecordValue.Count][];
                for (i = 0; i < lstRecordValue.Count; i++)
                {
                    objRes[i] = (object[])lstRecordValue[i];
                }
                return objRes;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads an XML fragment of NAME and AMOUNT elements into pairs. A NAME starts a new pair,
        /// and the following AMOUNT completes it and adds it; a NAME with no AMOUNT after it is
        /// dropped, and other elements are ignored. Example: NAME A, AMOUNT 10, NAME B yields one
        /// pair, A/10. Null or empty input, or no completed pair, returns null.
        /// </summary>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            InOrOutItem[] iRes = null;
            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }
            // Parsing with XmlNodeType.Element as a fragment accepts several top-level elements. A
            // null XmlResolver stops external resources from being resolved.
            System.Xml.XmlParserContext xmlpaserContext = new System.Xml.XmlParserContext(null, null, null, System.Xml.XmlSpace.None, System.Text.Encoding.Unicode);
            System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(p_strXML, System.Xml.XmlNodeType.Element, xmlpaserContext);
            xmlReader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
            xmlReader.XmlResolver = null;
            List<InOrOutItem> lstItems = new List<InOrOutItem>();
            InOrOutItem item = new InOrOutItem(); ;
            while (xmlReader.Read())
            {
                System.Xml.XmlNodeType tp = xmlReader.NodeType;
                if (tp == System.Xml.XmlNodeType.Element)
                {
                    if (xmlReader.Name == "NAME")
                    {
                        item = new InOrOutItem();
                        // ReadString returns the element's text content and leaves the reader at
                        // its end tag.
                        item.Name = xmlReader.ReadString();
                    }
                    else if (xmlReader.Name == "AMOUNT")
                    {
                        // InOrOutItem is a struct, so Add stores a copy; a second AMOUNT without a
                        // new NAME would add another pair with the same name.
                        item.Amount = xmlReader.ReadString();
                        lstItems.Add(item);
                    }

                }
            }

            // An empty list returns null rather than an empty array, and callers test for null.
            if (lstItems.Count > 0)
            {
                iRes = lstItems.ToArray();
            }
            return iRes;
        }
        /// <summary>
        /// Returns a cell's DST XML for the rich-text printer, or "&lt;root /&gt;" when the cell is
        /// null, is not a clsDSTRichTextBoxValue, or has no XML.
        /// </summary>
        private string m_strGetXml(object obj)
        {
            #region Check State

            if (obj == null)
            {
                return "<root />";
            }
            #endregion

            #region Convert
            string strValue = "";
            if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue dstvalue = (clsDSTRichTextBoxValue)obj;

                strValue = dstvalue.m_strDSTXml != null
                    ? dstvalue.m_strDSTXml
                    : "<root />";
            }
            else
            {
                strValue = "<root />";
            }
            #endregion
            return strValue;
        }
        #endregion
    }
}
