/*
 * Prints a neurology nursing record sheet with System.Drawing.Printing. The data comes either from
 * the database for one patient or from a content object handed in ready-made. m_mthSetPrintInfo
 * copies the patient header data and m_mthInitPrintContent loads the record groups through
 * clsRecordsDomain. m_mthInitPrintTool must create the fonts, pen and brush before any page is
 * drawn. Each page draws a title block, a fixed 20-row grid with a four-row column header, and up
 * to 16 data rows that m_objGetRecordsValueArr builds from each group as 29-cell arrays. The
 * pagination cursor lives in instance fields that outlast each page event, and m_mthEndPrint
 * resets it after saving first-print dates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.PrintPreview;

using System.Xml;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// One instance holds both the loaded data and the pagination cursor, so it prints one document
    /// at a time. Between runs, m_mthEndPrint (through m_mthEndPrintSub) returns the cursor to the
    /// first group, row and page.
    /// </summary>
    public class clsNeurologistRecord_PrintTool : infPrintRecord
    {
        #region 类变量
        /// <summary>
        /// True after m_mthSetPrintInfo (database mode). The object overload of
        /// m_mthSetPrintContent sets it false, which turns off lazy loading in m_objGetPrintInfo
        /// and the first-print-date update in m_mthEndPrint.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Cleared only after a successful load or after content is handed in. A failed or empty
        /// load leaves it true, so the next m_objGetPrintInfo call tries the database again.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Created by m_mthInitPrintContent just before the query. m_mthEndPrint reuses it to write
        /// first-print dates, so a database-mode end of print relies on that method having run.
        /// </summary>
        private clsRecordsDomain m_objRecordsDomain;

        /// <summary>
        /// Shared by every drawing method. It holds the patient header fields, the loaded groups
        /// and the parallel first-print arrays, and m_objGetPrintInfo returns it as the printable
        /// content.
        /// </summary>
        private clsPrintInfo_NeuroLogist m_objPrintInfo;
        /// <summary>
        /// Header texts of the two custom columns. m_objGetRecordsValueArr takes them from the last
        /// record whose first custom name is non-empty, and every data row redraws them over
        /// columns 750–830.
        /// </summary>
        private string strCustomName1 = "";
        private string strCustomName2 = "";

        private int intCaseRowCount;

        /// <summary>
        /// Output buffers of m_mthSplitXmlByBytes. They are overwritten for each record before the
        /// pair is stored in that record's lstText entry.
        /// </summary>
        private string[] strCurrentCaseTextArr;
        private string[] strCurrentCaseXmlArr;
        private string[] strCurrentCaseCreateDateArr;
        /// <summary>
        /// Rows of the group being printed, each a 29-cell array: 4 date, 5 time, 6–16 and 21–25
        /// observations, 17–20 intake and output, 26 one special-text line, 27 signer. Rebuilt for
        /// the current group on every page.
        /// </summary>
        private Object[][] objDataArr = null;//从数据库中取得的数据

        /// <summary>
        /// Set by m_strConvertObjectValue when a cell value has m_blnUnderDST set. The row drawing
        /// clears it just before reading the special-text column.
        /// </summary>
        private bool m_bSummaryRow = false;

        #region  打印行数控制
        /// <summary>
        /// Record date of the last row emitted by m_objGetRecordsValueArr; it decides whether a row
        /// repeats the date and time. m_mthAddDataToGrid restores it on a page break, so the
        /// rebuilt group yields the same date and time cells.
        /// </summary>
        private DateTime m_dtmPreRecordDate;

        /// <summary>
        /// Rows drawn on the current page, 0 to 16. m_blnCheckPageChange sets it back to 0 once it
        /// passes 15.
        /// </summary>
        private int m_intCurrentPagePrintRow = 0;//当前页打印第几行
        /// <summary>
        /// Index of the next row of objDataArr to print. It survives page breaks so printing
        /// resumes mid-group, and is set back to 0 when a group finishes or by m_mthEndPrintSub.
        /// </summary>
        private int m_intCurrentContentRow = 0;//当前内容打印到第几行
        private int m_intMainCurrentPagePrintRow = 0;//主当前页打印第几行
        /// <summary>
        /// Index into m_objTransDataArr of the group being printed. It advances by one when a
        /// group's rows are all drawn and is set back to 0 by m_mthEndPrintSub.
        /// </summary>
        private int m_intMainCurrentContentRow = 0;//主当前内容打印到第几行
        #endregion

        /// <summary>
        /// Typed copy of the loaded groups, filled by the private m_mthSetPrintContent and stored
        /// back into m_objPrintInfo.m_objPrintDataArr.
        /// </summary>
        private clsNeuroLogist_DataInfo[] m_objPrintDataArr;
        private clsPrintRichTextContext m_objPrintContext;

        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;

        private Font m_fotTitleFont = null;
        private Font m_fotHeaderFont = null;
        private Font m_fotSmallFont = null;
        private Font m_fotTinyFont = null;
        private Pen m_GridPen = null;
        private SolidBrush m_slbBrush = null;

        /// <summary>
        /// Row index into objDataArr for the loop in m_mthAddDataToGrid. It starts at
        /// m_intCurrentContentRow and moves in step with it, because each drawn row increments
        /// both.
        /// </summary>
        private int m_intCurrentRecord = 0;
        private int m_intNowRowInOneRecord = 0;

        private string[][] m_strValueArr = null;
        private int m_intRowNumberForPrintData = 0;
        private int m_intRowNumberInValueArr = 0;
        private int m_intRowNumberInTempArr = 0;
        /// <summary>
        /// Created by m_mthInitPrintTool; m_mthPrintTitleInfo reads every title-block position from
        /// it.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;

        /// <summary>
        /// Record being converted by m_objGetRecordsValueArr. It stays set after the walk, so
        /// leftover special-text rows take their date and time from the last record walked.
        /// </summary>
        private clsNeuroLogistVO objCurrent;
        /// <summary>
        /// Counts rows written for one record so only its first row receives the signer's name. It
        /// is reset to 0 after each record.
        /// </summary>
        private int sign;

        /// <summary>
        /// Set to 280 on a page break and to 370 by m_mthEndPrintSub. Row positions are worked out
        /// from m_intCurrentPagePrintRow instead.
        /// </summary>
        private int m_intPosY = 280;
        private int intTempDeltaY = 40;
        /// <summary>
        /// Page number drawn in the footer. It starts at 1 and m_blnCheckPageChange increments it
        /// each time a page fills.
        /// </summary>
        private int intNowPage = 1;
        private bool m_blnBeginPrintNewRecord = true;

        string m_strCanModifyTime = "";

        /// <summary>
        /// Last non-empty date drawn in the date column; when a page's first row has an empty date
        /// cell, this date is drawn in its place. m_objGetRecordsValueArr seeds it with the
        /// in-patient date, and m_mthEndPrintSub does not clear it.
        /// </summary>
        string strTempDate = string.Empty;

        bool blnBeginPrintNewRecord = true;

        int intNowRow = 1;
        #endregion

        #region 内部类
        /// <summary>
        /// TopY, LeftX, RightX, RowStep and RowLinesNum hold the same 150, 40, 1130, 30 and 20 that
        /// m_mthPrintRectangleInfo writes as literals.
        /// </summary>
        enum enmRecordRectangleInfo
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
            ColumnsMark13 = 470,
            ColumnsMark14 = 510,
            ColumnsMark15 = 550,
            ColumnsMark16 = 590,
            ColumnsMark17 = 630,
            ColumnsMark18 = 670,
            ColumnsMark19 = 710,
            ColumnsMark20 = 750,
            ColumnsMark21 = 790,
            ColumnsMark22 = 1020
        };
        /// <summary>
        /// Integer keys passed to clsPrintPageSettingForRecord.m_getCoordinatePoint to place text
        /// in the title block.
        /// </summary>
        enum enmItemDefination
        {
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
            RecordSign2 = 24
        }


        /// <summary>
        /// Per-page copy of header fields assembled in m_mthPrintTitleInfo. Bed, name, sex,
        /// department and in-patient number are the fields drawn.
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
        /// One intake or output entry parsed by m_suSplitXML from a NAME and an AMOUNT element.
        /// Because it is a struct, each List.Add stores a copy of the current values.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }
        private class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            { }
            /// <summary>
            /// Maps an enmItemDefination key to a fixed page point. The header fields share y =
            /// 130, just above the grid top at 150, and a key without a case falls back to (400,
            /// 400).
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
                        return new PointF(80, 130);
                    case (int)enmItemDefination.BedNo:
                        return new PointF(130, 130);
                    case (int)enmItemDefination.Name_Title:
                        return new PointF(190, 130);
                    case (int)enmItemDefination.Name:
                        return new PointF(240, 130);
                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(340, 130);
                    case (int)enmItemDefination.Sex:
                        return new PointF(390, 130);

                    case (int)enmItemDefination.Dept_Title:
                        return new PointF(440, 130);
                    case (int)enmItemDefination.Dept:
                        return new PointF(490, 130);

                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(600, 130);
                    case (int)enmItemDefination.InPatientID:
                        return new PointF(660, 130);
                }
                return new PointF(400, 400);
            }
        }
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

        #region 构造函数
        public clsNeurologistRecord_PrintTool()
        {
            // Reads system setting "3001" for the current hjalriria.
            m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region IPrintTool 成员

        /// <summary>
        /// Switches to database mode and copies the header fields from the patient. A null patient
        /// gives empty strings and DateTime.MinValue, and the resulting empty in-patient id makes
        /// loading, row drawing and the end-of-print update treat the job as a blank template.
        /// </summary>
        public void m_mthSetPrintInfo(jalmeDor.Emr.ValueObject.clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;
            m_objPrintInfo = new clsPrintInfo_NeuroLogist();//存储打印所需要的病人信息

            m_objPrintInfo.m_strInPatentID = p_objPatient != null ? p_objPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = p_objPatient != null ? p_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = p_objPatient != null ? p_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = p_objPatient != null ? p_objPatient.m_strAGELONG_CHR : "";

            m_objPrintInfo.m_strBedName = p_objPatient != null ? p_objPatient.m_strCODE_CHR : "";
            m_objPrintInfo.m_strDeptName = p_objPatient != null ? p_objPatient.m_strDeptName : "";
            m_objPrintInfo.m_strAreaName = p_objPatient != null ? p_objPatient.m_strAreaName : "";
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_StrRegisterId = p_objPatient != null ? p_objPatient.m_strREGISTERID_CHR : "";

            m_objPrintInfo.m_strHISInPatientID = p_objPatient != null ? p_objPatient.m_strHISInPatientID : "";
            m_objPrintInfo.m_dtmHISInPatientDate = p_objPatient != null ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;
        }

        /// <summary>
        /// Loads the patient's groups through clsRecordsDomain, keyed by register id. It needs
        /// m_mthSetPrintInfo first and returns without loading for a template, meaning an empty
        /// in-patient id.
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

            m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.NeurologistRecord);

            // Fills m_objTransDataArr, m_dtmFirstPrintDateArr and m_blnIsFirstPrintArr by ref, one
            // entry per group at the same index; m_mthEndPrint depends on that alignment.
            long lngRes = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0,
                ref m_objPrintInfo.m_objTransDataArr, ref m_objPrintInfo.m_dtmFirstPrintDateArr, ref m_objPrintInfo.m_blnIsFirstPrintArr);
            // A result of zero or less leaves m_blnWantInit true and m_objPrintDataArr as it was.
            if (lngRes <= 0)
                return;

            m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);

            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;

            m_blnWantInit = false;
        }
        /// <summary>
        /// Non-database entry point. It accepts a clsPrintInfo_NeuroLogist prepared elsewhere, such
        /// as one returned by m_objGetPrintInfo, and takes its print data array as is. Any other
        /// argument shows a message and changes nothing.
        /// </summary>
        public void m_mthSetPrintContent(Object p_objPrintContent)
        {
            if (!(p_objPrintContent is clsPrintInfo_NeuroLogist))
            { clsEmrPublicMethod.ShowInformationMessageBox("参数错误"); return; }
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_NeuroLogist)p_objPrintContent;
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            m_blnWantInit = false;
        }
        /// <summary>
        /// Returns the print info, loading it on first use in database mode. It returns null when
        /// m_mthSetPrintInfo has not run in database mode, or when no group was loaded, so null
        /// means there is nothing to print.
        /// </summary>
        public Object m_objGetPrintInfo()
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
            // A missing or empty print data array means there are no groups, so null is returned
            // even though header data exists.
            if ((m_objPrintInfo.m_objPrintDataArr == null) || (m_objPrintInfo.m_objPrintDataArr.Length == 0))
                return null;
            return (Object)m_objPrintInfo;
        }

        /// <summary>
        /// Must run before any page is drawn. It creates the SimSun fonts, grid pen, brush,
        /// page-position helper and rich-text context that the drawing code uses, and resets the
        /// record index, page number and new-record flag.
        /// </summary>
        public void m_mthInitPrintTool(Object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotSmallFont = new Font("SimSun", 12f);
            m_fotTinyFont = new Font("SimSun", 09f);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);

            m_objPageSetting = new clsPrintPageSettingForRecord();
            m_objPrintContext = new clsPrintRichTextContext(Color.Black, this.m_fotSmallFont);

            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();

            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }

        /// <summary>
        /// Disposes what m_mthInitPrintTool created. Called before that method, the first Dispose
        /// call meets a null field and throws NullReferenceException.
        /// </summary>
        public void m_mthDisposePrintTools(Object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// Interface entry for the BeginPrint event; the argument must be a PrintEventArgs or the
        /// cast throws InvalidCastException.
        /// </summary>
        public void m_mthBeginPrint(Object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// Interface entry for one PrintPage event. The argument must be a PrintPageEventArgs, and
        /// this path draws frame and content together.
        /// </summary>
        public void m_mthPrintPage(Object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// Shows the print preview dialog. Its frame event draws the title, grid and column header,
        /// and its content event draws the rows, so each page is assembled from two handlers.
        /// </summary>
        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            frmPrintPreviewDialogPF dialog = new frmPrintPreviewDialogPF();

            dialog.m_evtBeginPrint += new PrintEventHandler(frmPreview_m_evtBeginPrint);
            dialog.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            dialog.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            dialog.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);


            dialog.ShowDialog();
        }
        /// <summary>
        /// The preview handlers forward to the interface methods, so preview and direct printing
        /// share the same begin and end logic.
        /// </summary>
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
            m_mthAddDataToGrid(e);
        }
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            m_mthPrintTitleInfo(e);
            m_mthPrintRectangleInfo(e);
            m_mthPrintHeaderInfo(e);
        }
        /// <summary>
        /// After a print that was not cancelled, the first print date is saved for each record
        /// printed for the first time, then pagination is reset. Non-database mode and template
        /// prints only reset pagination.
        /// </summary>
        public void m_mthEndPrint(Object p_objPrintArg)
        {
            // Non-database prints have no loaded groups whose first-print date could be stored, so
            // only the cursor is reset.
            if (m_blnIsFromDataSource == false)
            { m_mthEndPrintSub((PrintEventArgs)p_objPrintArg); return; }
            // An empty in-patient id marks a template print, which stores nothing.
            if (m_objPrintInfo.m_strInPatentID == "") { m_mthEndPrintSub((PrintEventArgs)p_objPrintArg); return; }

            #region 将最初的打印时间修改为当前打印时间
            // Only a print that completed without cancellation, and that has first-print flags,
            // writes to the database.
            if (!((PrintEventArgs)p_objPrintArg).Cancel&&
                m_objPrintInfo.m_blnIsFirstPrintArr!=null)
            {
                ArrayList lstFlag = new ArrayList();
                ArrayList lstOpenDate=new ArrayList();
                int lastIndex=-1;
 
                //取得最初打印的那一条的索引，修改第一打印时间为当前打印时间
                for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                {
                   
                    // Collects the flag and open date of each group marked as printed for the
                    // first time. The date sent is that of the last such group; flags true at 0
                    // and 2 send both groups' keys together with the first-print date at index 2.
                    if (m_objPrintInfo.m_blnIsFirstPrintArr[i])
                    {
                        //flag
                        lstFlag.Add(m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                        //opendate
                        lstOpenDate.Add(m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);

                        lastIndex = i;

                    }

                }
                // When no group was printed for the first time, lastIndex stays -1 and nothing is
                // written.
                if (lastIndex >= 0)
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId,
                   (int[])lstFlag.ToArray(typeof(int)),(DateTime[])lstOpenDate.ToArray(typeof(DateTime)),
                   m_objPrintInfo.m_dtmFirstPrintDateArr[lastIndex]);

            }
            #endregion

            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }


        #region m_mthSetPrintContent相关
        /// <summary>
        /// Checks that groups and first-print dates pair up one to one, then copies the groups into
        /// a clsNeuroLogist_DataInfo array. ToArray with that type throws InvalidCastException for
        /// an element of another type; the message goes to the console, and m_objPrintDataArr keeps
        /// the null-filled array allocated just before.
        /// </summary>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try
            {
                // A null array or a length mismatch shows a message and leaves m_objPrintDataArr
                // unchanged.
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!"); return;
                }
                m_objPrintDataArr = new clsNeuroLogist_DataInfo[p_objTransDataArr.Length];
                ArrayList lstPrintDataArr = new ArrayList();
                lstPrintDataArr.AddRange(p_objTransDataArr);
                m_objPrintDataArr = (clsNeuroLogist_DataInfo[])lstPrintDataArr.ToArray(typeof(clsNeuroLogist_DataInfo));
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
            }
        }

        //对p_objTansDataInfoArr里的按创建时间升序排序
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // ArrayList.Sort uses each element's IComparable implementation and throws
            // InvalidOperationException without one. The sorted copy replaces the caller's array
            // through ref.
            ArrayList lstTemp = new ArrayList(p_objTansDataInfoArr);
            lstTemp.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])lstTemp.ToArray(typeof(clsTransDataInfo));

        }

        #endregion
        #region m_mthBeginPrint相关
        /// <summary>
        /// Loads on demand when printing starts and the transfer array was never filled.
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }
        }
        #endregion
        #region m_mthPrintPage相关
        /// <summary>
        /// Draws a whole page in one pass for direct printing. HasMorePages starts false, and only
        /// m_mthAddDataToGrid sets it true on a full page. Any exception is shown with its stack
        /// trace rather than propagated.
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
            catch (Exception ex)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        #endregion
        #region m_mthEndPrint相关
        /// <summary>
        /// Returns the cursor to the first group, first row and page 1 so the next print starts
        /// from the top. m_dtmPreRecordDate and strTempDate keep their values.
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
            m_intPosY = 280 + 90;

        }
        #endregion

        /// <summary>
        ///  打印标题信息（每一页中均有的）
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // The header values are read from m_objPrintInfo on every page, so each page repeats
            // the same patient block.
            clsEveryRecordPageInfo eveInfo = new clsEveryRecordPageInfo();
            eveInfo.strAge = m_objPrintInfo.m_strAge;
            eveInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            eveInfo.strBedNo = m_objPrintInfo.m_strBedName;
            eveInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            eveInfo.strSex = m_objPrintInfo.m_strSex;
            eveInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            eveInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            eveInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            eveInfo.strPrintDate = m_objPrintInfo.m_strInPatentID != "" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";
            // The title and a 3-unit rule at y = 110 sit above the patient line at y = 130, which
            // sits just above the grid top at 150.
            e.Graphics.DrawString("护 理 记 录 单（脑 科）", new Font("黑体", 18), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            e.Graphics.DrawLine(new Pen(Color.Black, 3), 80, 110, 1080, 110);

            // Each label ends in underscores, and the value is drawn at its own point to the right
            // on top of that line, so a long value can run past it.
            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(eveInfo.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));
            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(eveInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));
            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(eveInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));

            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(eveInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));

            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(eveInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
        }

        /// <summary>
        /// 多行字符串，第一行略向右偏移一点
        /// </summary>
        /// <param name="fotNormal">正常字号写法</param>
        /// <param name="fotSmall">小字号写法</param>
        /// <param name="iLimitLenth">决定是否用小写法的临界值，>iLimitLenth,则为小写法</param>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            //y1-y，矩阵的纵向长度
            RectangleF rectDetail = new RectangleF(x, y + 1, x1 - x, y1 - y);
            // Picks font and box by length. Over iLimitLenth + 1 characters it draws the small
            // font in the box that starts 1 below y. At exactly iLimitLenth + 1 it uses the small
            // font in the box offset by yOff, and otherwise the normal font there. With a limit of
            // 6 and yOff of 15, "12345" and "1234567" start at y + 15 and "12345678" at y + 1.
            // Text is centred, and LineLimit lays out only whole lines.
            RectangleF rectOther = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rectDetail, sf);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rectOther, sf);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rectOther, sf);
            }
        }
        /// <summary>
        /// Single-font variant: always centres the text in the box that starts yOff below y.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF rectOther = new RectangleF(x, y + yOff, x1 - x, y1 - y);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rectOther, sf);
        }

        /// <summary>
        /// Wraps a value that a later revision changed into formatting XML from
        /// ctlRichTextBox.clsXmlTool.s_strMakeDSTXml. The XML carries the modifying user's id and
        /// name and uses black text on white.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {

            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);

        }
        /// <summary>
        /// 用Graphics绘制多行字符串（表头及自定义列名使用此方法）
        /// </summary>
        /// <param name="iLimitLenth">决定使用哪个矩形的临界值</param>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            //y1-y，矩阵的纵向长度
            RectangleF rectDetail = new RectangleF(x, y + 1, x1 - x, y1 - y);
            // Every branch draws with m_fotSmallFont and Brushes.Black; the length test only moves
            // the box top between y + 1 and y + yOff. Header calls pass a limit of 0 and a yOff of
            // 0, so texts of two or more characters start at y + 1 and single characters or empty
            // text at y. Passing y1 equal to y gives a zero-height box.
            RectangleF rectOther = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent,
                        m_fotSmallFont, Brushes.Black, rectDetail, sf);
                }
                else
                {
                    g.DrawString(strContent,
                        m_fotSmallFont, Brushes.Black, rectOther, sf);
                }
            }
            else
            {
                g.DrawString(strContent,
                    m_fotSmallFont, Brushes.Black, rectOther, sf);
            }
        }

        #region 打印时将内容打印

        /// <summary>
        /// 此方法是用来将打印的各部分内容打印
        /// 将打印的头标题打印
        /// </summary>
        /// <param name="e">画板Graphics</param>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            // The date and time labels sit on either side of the diagonal that
            // m_mthPrintRectangleInfo draws from (120, 150) to (40, 270) in the first header cell.
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);

            // Each call centres a label between x and x1 with its top at y. A "\n" stacks
            // characters vertically to fit narrow columns, and each x range matches the vertical
            // lines of the grid.
            m_mthDrawMultiString(
                 m_fotSmallFont, m_fotSmallFont, 0,
                  120, 190, 140, 190, 0, 0,
                    "意\n识", e.Graphics);

            // The pupil group spans 140–220 over two sub-header levels. Diameter and light-reflex
            // labels start at y = 180, and their left and right labels at y = 235, below the short
            // line at y = 220.
            m_mthDrawMultiString(
                 m_fotSmallFont, m_fotSmallFont, 0,
                  140, 157, 220, 157, 0, 0,
                    "瞳孔", e.Graphics);

            m_mthDrawMultiString(
               m_fotSmallFont, m_fotSmallFont, 0,
                 140, 180, 180, 180, 0, 0,
                   "直径\n mm", e.Graphics);

            m_mthDrawMultiString(
               m_fotSmallFont, m_fotSmallFont, 0,
                 180, 180, 220, 180, 0, 0,
                   "对光\n反射", e.Graphics);

            m_mthDrawMultiString(
               m_fotSmallFont, m_fotSmallFont, 0,
                140, 235, 160, 235, 0, 0,
                  "左", e.Graphics);

            m_mthDrawMultiString(
               m_fotSmallFont, m_fotSmallFont, 0,
             160, 235, 180, 235, 0, 0,
               "右", e.Graphics);

            m_mthDrawMultiString(
               m_fotSmallFont, m_fotSmallFont, 0,
               180, 235, 200, 235, 0, 0,
                 "左", e.Graphics);

            m_mthDrawMultiString(
               m_fotSmallFont, m_fotSmallFont, 0,
             200, 235, 220, 235, 0, 0,
               "右", e.Graphics);

            m_mthDrawMultiString(
               m_fotSmallFont, m_fotSmallFont, 0,
                220, 157, 260, 157, 0, 0,
                  "T\n\n\n℃", e.Graphics);

            m_mthDrawMultiString(
               m_fotSmallFont, m_fotSmallFont, 0,
                260, 147, 300, 147, 0, 0,
                  "P/\nHR\n\n次/\n分", e.Graphics);

            m_mthDrawMultiString(
               m_fotSmallFont, m_fotSmallFont, 0,
                300, 157, 340, 157, 0, 0,
                  "R\n\n次\n/\n分", e.Graphics);

            m_mthDrawMultiString(
              m_fotSmallFont, m_fotSmallFont, 0,
                340, 157, 390, 157, 0, 0,
                   "BP\n\nmm\nHg", e.Graphics);

            m_mthDrawMultiString(
               m_fotSmallFont, m_fotSmallFont, 0,
                390, 157, 430, 157, 0, 0,
                  "血\n氧\n饱\n和\n度\n%", e.Graphics);

            m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0,
                430, 157, 470, 157, 0, 0,
                 "指\n尖\n血\n糖\nmmol\n/l", e.Graphics);

            // The intake and output headers each span two columns (470–550 and 550–630). Their
            // content and amount sub-headers start at y = 205, below the partial line at y = 180.
            m_mthDrawMultiString(
              m_fotSmallFont, m_fotSmallFont, 0,
                470, 157, 550, 157, 0, 0,
                  "入", e.Graphics);

            m_mthDrawMultiString(
              m_fotSmallFont, m_fotSmallFont, 0,
                470, 205, 510, 205, 0, 0,
                  "内\n容", e.Graphics);

            m_mthDrawMultiString(
              m_fotSmallFont, m_fotSmallFont, 0,
                 510, 205, 550, 205, 0, 0,
                   "量\nml", e.Graphics);

            m_mthDrawMultiString(
              m_fotSmallFont, m_fotSmallFont, 0,
                 550, 157, 630, 157, 0, 0,
                   "出", e.Graphics);

            m_mthDrawMultiString(
              m_fotSmallFont, m_fotSmallFont, 0,
                550, 205, 590, 205, 0, 0,
                  "内\n容", e.Graphics);

            m_mthDrawMultiString(
              m_fotSmallFont, m_fotSmallFont, 0,
                 590, 205, 630, 205, 0, 0,
                   "量\nml", e.Graphics);


            m_mthDrawMultiString(
            m_fotSmallFont, m_fotSmallFont, 0,
               630, 190, 670, 190, 0, 0,
                 "头\n痛", e.Graphics);

            m_mthDrawMultiString(
              m_fotSmallFont, m_fotSmallFont, 0,
                670, 190, 710, 190, 0, 0,
                  "恶\n心", e.Graphics);

            m_mthDrawMultiString(
              m_fotSmallFont, m_fotSmallFont, 0,
                710, 190, 750, 190, 0, 0,
                  "呕\n吐", e.Graphics);

            // Columns 750–830 get no header here; m_blnPrintOneRowValueCS draws the custom column
            // names there with each data row.
            m_mthDrawMultiString(
              m_fotSmallFont, m_fotSmallFont, 0,
                830, 190, 1060, 190, 0, 0,
                  "特殊情况记录", e.Graphics);

            m_mthDrawMultiString(
              m_fotSmallFont, m_fotSmallFont, 0,
                1060, 190, 1130, 190, 0, 0,
                  "护士\n签名", e.Graphics);

            m_mthDrawMultiString(
              m_fotSmallFont, m_fotSmallFont, 0,
                1060, 165, 1130, 165, 0, 0,
                  "", e.Graphics);
        }
        /// <summary>
        /// 打印表格线
        /// </summary>
        /// <param name="e">画板Graphics</param>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            for (int i = 0; i <= 20; i++)
            {
                if (i != 1 && i != 2)
                {
                    e.Graphics.DrawLine(m_GridPen, 40, 150 + 30 * i, 1130, 150 + 30 * i);
                }
                else
                {
                    if (i == 1)
                    {

                        e.Graphics.DrawLine(m_GridPen, 120, 150, 40, 150 + 30 * (3 + i));//打印日期时间那条斜线

                        e.Graphics.DrawLine(m_GridPen, 140, 150 + 30 * (i), 390, 150 + 30 * (i));

                        e.Graphics.DrawLine(m_GridPen, 470, 150 + 30 * (i), 630, 150 + 30 * (i));
                    }
                    else
                    {

                        e.Graphics.DrawLine(m_GridPen, 140, 150 + 30 * (i) + 10, 220, 150 + 30 * (i) + 10);
                        // Skips i = 3, so no full-width line crosses the header at y = 240.
                        i++;
                    }
                }
            }

            // Twenty rows of 30 make the grid 600 high, so every vertical line ends at y = 750.
            int intMainHeight = 30 * 20;
            //打印矩形的左边那条竖线
            e.Graphics.DrawLine(m_GridPen, 40, 150, 40, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 120, 150, 120, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 140, 150, 140, 150 + intMainHeight);



            // The lines at 160 and 200 start at 220 to split the pupil columns into left and right
            // below their sub-header. The lines at 180, 510 and 590 start at 180, below the group
            // headers.
            e.Graphics.DrawLine(m_GridPen, 160, 220, 160, 150 + intMainHeight);




            e.Graphics.DrawLine(m_GridPen, 180, 180, 180, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 200, 220, 200, 150 + intMainHeight);



            e.Graphics.DrawLine(m_GridPen, 220, 150, 220, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 260, 150, 260, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 300, 150, 300, 150 + intMainHeight);

            e.Graphics.DrawLine(m_GridPen, 340, 150, 340, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 390, 150, 390, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 430, 150, 430, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 470, 150, 470, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 510, 180, 510, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 550, 150, 550, 150 + intMainHeight);



            e.Graphics.DrawLine(m_GridPen, 590, 180, 590, 150 + intMainHeight);

            e.Graphics.DrawLine(m_GridPen, 630, 150, 630, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 670, 150, 670, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 710, 150, 710, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 750, 150, 750, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 790, 150, 790, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 830, 150, 830, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 1060, 150, 1060, 150 + intMainHeight);


            e.Graphics.DrawLine(m_GridPen, 1130, 150, 1130, 150 + intMainHeight);



            //绘制斜线
            for (int i = 4; i < 20; i++)
            {
                // Draws one diagonal per data row in the BP cell (340–390), from top-right to
                // bottom-left. The BP drawing puts the first part of the value above it and the
                // second below. i runs 4 to 19, the 16 data rows from y = 270.
                e.Graphics.DrawLine(m_GridPen, 390, 150 + 30 * (i), 340, 150 + 30 * (i + 1));

            }

        }

        /// <summary>
        /// 打印记录表中的内容
        /// </summary>
        /// <param name="e">画板Graphics</param>
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            // Draws the footer, then prints from the saved cursor: groups from
            // m_intMainCurrentContentRow, and rows inside the first of them from
            // m_intCurrentContentRow. On a full page it keeps the cursor, sets HasMorePages and
            // returns, and the next call rebuilds the same group's rows and continues with the
            // undrawn row.
            intNowRow = 1;
            int intH = 760;
            // The footer sits at y = 770, 20 below the grid bottom at 750: the page number at the
            // right and the consciousness legend at the left.
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940, (float)(intH + 10));

            e.Graphics.DrawString("意识:用“√(清醒)”、“+(嗜睡)”、“++(昏睡)”、“+++(浅昏迷)”、“+++(深昏迷)”、“c(意识混浊)”、“d(谵妄)”来描述。", new Font("宋体", 10), m_slbBrush, 40, (float)(intH + 10));
            // An empty in-patient id means a blank template, so only the grid, headers and footer
            // appear.
            if (m_objPrintInfo.m_strInPatentID == "")//说明这时打印模板
            {
                return;
            }

            m_intCurrentRecord = 0;

            for (int iOneDayIndex = m_intMainCurrentContentRow; iOneDayIndex < m_objPrintInfo.m_objTransDataArr.Length; iOneDayIndex++)
            {
                clsNeuroLogist_DataInfo objInfo = new clsNeuroLogist_DataInfo();
                objInfo = (clsNeuroLogist_DataInfo)m_objPrintInfo.m_objTransDataArr[iOneDayIndex];

                // Saves the date state from before this group's rows were built. A page break
                // restores it, so the rebuild on the next page produces the same date and time
                // cells.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                objDataArr = this.m_objGetRecordsValueArr(objInfo);
                if (objDataArr != null)
                {
                    // Resumes inside the group at the first row not yet drawn. This is 0 for every
                    // group after the first on a page.
                    this.m_intCurrentRecord = m_intCurrentContentRow;

                    while (this.m_intCurrentRecord < objDataArr.Length)
                    {
                        enmReturnValue objRes = m_blnPrintOneValueCS(e, m_intPosY);
                        if (objRes == enmReturnValue.PrintOut)
                        {
                            e.HasMorePages = false;
                        }
                        // Full page: this row was not drawn and m_intCurrentContentRow still
                        // points at it, so the next page starts with it.
                        if (objRes == enmReturnValue.PageIsFull)
                        {
                            m_intRowNumberForPrintData = this.m_intCurrentRecord;
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            m_intPosY = 280;
                            e.HasMorePages = true;

                            return;
                        }
                        else if (objRes == enmReturnValue.NeedNewRecord)
                        {
                            e.HasMorePages = false;
                            blnBeginPrintNewRecord = true;
                        }
                        this.m_intCurrentRecord++;
                    }
                    // The group is finished, so the next group starts at its first row.
                    m_intCurrentContentRow = 0;
                }
                m_intMainCurrentContentRow++;
            }
        }

        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            // The two row-position fields are cleared after every drawn row and kept as they are
            // when the page is full.
            enmReturnValue objRes = this.m_blnPrintOneRowValueCS(e);
            if (objRes != enmReturnValue.PageIsFull)
            {
                this.m_intRowNumberInValueArr = 0;
                this.m_intRowNumberInTempArr = 0;
            }
            return objRes;
        }
        #endregion
        /// <summary>
        /// 将object类型的数据转换为string
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string m_strConvertObjectValue(object obj)
        {
            // Reduces a cell to display text: null gives "", a clsDSTRichTextBoxValue gives its
            // m_strText or "" when that is null, and anything else gives ToString(). The type is
            // matched by exact name, so a subclass goes to the ToString branch.
            string objFinal = "";
            if (obj == null)
            {
                objFinal = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue temp = (clsDSTRichTextBoxValue)obj;
                if (temp.m_blnUnderDST)
                {
                    m_bSummaryRow = true;
                }
                objFinal = temp.m_strText != null ? temp.m_strText : "";

            }
            else
            {
                objFinal = obj.ToString();
            }

            return objFinal;
        }
        /// <summary>
        /// 控制页的换行
        /// </summary>
        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            // Sixteen rows fit on a page (rows 0–15, grid y 270–750). After the 16th row the
            // counter is 16; the next request resets it, advances the page number and returns true
            // before anything is drawn.
            if (m_intCurrentPagePrintRow
                > 15)
            {
                m_intCurrentPagePrintRow = 0;
                intNowPage++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 打印一条数据
        /// </summary>
        /// <param name="e">画板Graphics</param>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            string value;

            //检查护理记录单是否达到结尾处
            if (m_blnCheckPageChange(e))
            {
                return enmReturnValue.PageIsFull;
            }

            // The custom column names are redrawn with every row at the header position. CR-LF
            // pairs are removed first.
            strCustomName1 = strCustomName1.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0,
                    750, 190, 790, 190, 0, 0,
                      strCustomName1, e.Graphics);

            strCustomName2 = strCustomName2.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0,
                    790, 190, 830, 190, 0, 0,
                      strCustomName2, e.Graphics);


            #region 日期、时间
            int x = 40;
            int xi = 0;
            // Row n starts at y = 150 + (n + 3) × 30 + 23, with yi one row lower. Row 0 gives 263
            // and 293, and its cell text is pushed further down into grid row 270–300. Row 15
            // gives 713, in the last grid row, 720–750.
            int y = 150 + (this.m_intCurrentPagePrintRow + 3) * 30 + 23;
            int yi = 150 + (this.m_intCurrentPagePrintRow + 4) * 30 + 23;
            int offset = 1;
            int offsetY = 15;
            int intIndex = 4;
            // Cell 4 holds a date only when the day differs from the previous row's day. A drawn
            // date is remembered in strTempDate.
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                e.Graphics.DrawString(value,
                    this.m_fotTinyFont, Brushes.Black, x + 6, y + 10);
                strTempDate = value;
            }

            // On a page that starts without a new date, the first row shows the last date drawn,
            // so every page shows a date.
            if (strTempDate.Trim().Length!=0&&m_intCurrentPagePrintRow == 0 && value.Trim().Length == 0)
            {
                e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, x + 6, y + 10);
            }
            intIndex = 5;
            // The time from cell 5 is drawn lower and further right than the date, in the lower
            // part of the split first cell.
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                e.Graphics.DrawString(value,
                    this.m_fotTinyFont, Brushes.Black, x + 20, y + 25);
            }
            #endregion

            x = 120;
            xi = 140;
            offset = 10;
            offsetY = 15;
            intIndex = 6;
            // Cells 6 to 13, 15 to 25 share one pattern: the tiny font centred in the column's x
            // range with a limit of 6 characters, where only the box top changes with length.
            // Blank or whitespace-only values are skipped.
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 140;
            xi = 160;
            offset = 10;
            offsetY = 15;
            intIndex = 7;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 160;
            xi = 180;
            offset = 10;
            offsetY = 15;
            intIndex = 8;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 180;
            xi = 200;
            offset = 10;
            offsetY = 15;
            intIndex = 9;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 200;
            xi = 220;
            offset = 10;
            offsetY = 15;
            intIndex = 10;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 220;
            xi = 260;
            offset = 10;
            offsetY = 15;
            intIndex = 11;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 260;
            xi = 300;
            offset = 10;
            offsetY = 15;
            intIndex = 12;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 300;
            xi = 340;
            offset = 10;
            offsetY = 15;
            intIndex = 13;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }

            // Blood pressure keeps the offset of 10 and offsetY of 15 set for the previous column.
            // With a "/", the first part is centred in 325–390 from y + 9 and the second in
            // 347–390 from y + 23, either side of the cell diagonal. "120/80" draws "120" high and
            // "80" low. A value without "/" is centred in 335–390 from y + 9.
            x = 340;
            xi = 390;
            intIndex = 14;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            // Only an exactly empty value is skipped here, so a whitespace-only value is still
            // split and drawn.
            if (value != "")
            {
                string[] strBP;
                strBP = value.Split('/');
                if (strBP.Length > 1)
                {
                    this.m_mthDrawMultiString(
                   this.m_fotTinyFont, this.m_fotTinyFont, 4,
                      x - 15, y + 4, xi, yi + 4, offset - 5, offsetY - 10,
                        strBP[0], e);

                    this.m_mthDrawMultiString(
                   this.m_fotTinyFont, this.m_fotTinyFont, 4,//左高右低
                      x + 7, y + 4, xi, yi + 4, offset + 5, offsetY + 4,
                        strBP[1], e);
                }
                else
                {
                    this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                       x - 5, y + 4, xi, yi + 4, offset - 5, offsetY - 10,
                         strBP[0], e);
                }

            }

            x = 390;
            xi = 430;
            offset = 10;
            offsetY = 15;
            intIndex = 15;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                     this.m_fotTinyFont, this.m_fotTinyFont, 6,
                       x, y, xi, yi, offset, offsetY,
                         value, e);
            }
            x = 430;
            xi = 470;
            offset = 10;
            offsetY = 15;
            intIndex = 16;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            // Cells 17–20 hold one intake or output item per row, as laid out by
            // m_objGetRecordsValueArr.
            x = 470;
            xi = 510;
            offset = 10;
            offsetY = 15;
            intIndex = 17;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 510;
            xi = 550;
            offset = 10;
            offsetY = 15;
            intIndex = 18;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 550;
            xi = 590;
            offset = 10;
            offsetY = 15;
            intIndex = 19;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 590;
            xi = 630;
            offset = 10;
            offsetY = 15;
            intIndex = 20;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 630;
            xi = 670;
            offset = 10;
            offsetY = 15;
            intIndex = 21;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 670;
            xi = 710;
            offset = 10;
            offsetY = 15;
            intIndex = 22;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 710;
            xi = 750;
            offset = 10;
            offsetY = 15;
            intIndex = 23;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 750;
            xi = 790;
            offset = 10;
            offsetY = 15;
            intIndex = 24;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }
            x = 790;
            xi = 830;
            offset = 10;
            offsetY = 15;
            intIndex = 25;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                this.m_mthDrawMultiString(
                    this.m_fotTinyFont, this.m_fotTinyFont, 6,
                      x, y, xi, yi, offset, offsetY,
                        value, e);
            }

            // Cleared before the special-text column. m_strConvertObjectValue sets it again if
            // that cell's m_blnUnderDST is set.
            m_bSummaryRow = false;
            x = 830;
            xi = 1060;
            offset = 10;
            offsetY = 15;
            intIndex = 26;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            // The special-text line is printed together with its XML through
            // clsPrintRichTextContext, which keeps the formatting that m_mthSplitXmlByBytes gave
            // each line. m_mthPrintLine gets a width of 230, the 830–1060 column.
            string strXml = this.m_strGetXml(objDataArr[m_intCurrentContentRow][intIndex]);
            clsPrintRichTextContext tempContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));

            tempContext.m_mthSetContextWithAllCorrect(value, strXml);
            if (value.Trim().Length != 0)
            {
                tempContext.m_mthPrintLine(230, x,
                    y + offsetY, e.Graphics);
            }


            #region 记录者
            // Signer names longer than 5 characters are split after the fifth character, with the
            // rest drawn 20 lower. Shorter names are drawn once at y + 15.
            x = 1060;
            xi = 1170;
            offset = 10;
            intIndex = 27;
            value = this.m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intIndex]);
            if (value.Trim().Length != 0)
            {
                if (value.Length > 5)
                {
                    e.Graphics.DrawString(value.Substring(0, 5), this.m_fotTinyFont, this.m_slbBrush, x, y + 5);
                    e.Graphics.DrawString(value.Substring(5), this.m_fotTinyFont, this.m_slbBrush, x, y + 25);
                }
                else
                {
                    e.Graphics.DrawString(value, this.m_fotTinyFont, this.m_slbBrush, x, y + offsetY);
                }
            }
            #endregion


            // Both counters advance only after the row is fully drawn, which lets a page break
            // resume at the undrawn row.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;
            // Every drawn row reports NeedNewRecord; PageIsFull is the only other result this
            // method produces.
            return enmReturnValue.NeedNewRecord;
        }


        /// <summary>
        /// Turns one group into rows of 29 cells. Each record's special text is split into lines
        /// first. Records are then walked in order, with earlier revisions merged away. Each
        /// remaining record yields rows whose first row carries the vital signs and whose later
        /// rows hold only items, signer or text lines. Unconsumed text entries become text-only
        /// rows. Any exception shows a message box and returns null, and the caller then prints
        /// nothing for that group.
        /// </summary>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            try
            {
                // The in-patient date seeds strTempDate when no date has been drawn yet, so a page
                // can still show a date before any row carries one.
                if (string.IsNullOrEmpty(strTempDate))
                {
                    strTempDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy-MM-dd");
                }
                object[] objCells;
                ArrayList lstTempValue = new ArrayList();
                ArrayList lstText = new ArrayList();
                int intRecLength;
                int intDetailLength = 0;
                bool blnIsMergeRecord = false;
                bool blnWriteValue = false;
                clsNeuroLogist_DataInfo objCurrentData = new clsNeuroLogist_DataInfo();
                objCurrentData = (clsNeuroLogist_DataInfo)p_objTransDataInfo;

                clsDSTRichTextBoxValue objDST;

                string strText;
                string strXML;

                // A group with neither records nor details yields null and prints nothing.
                if (objCurrentData.m_objRecordArr == null && objCurrentData.m_objDetailArr == null)
                {
                    return null;
                }

                if (objCurrentData.m_objRecordArr != null)
                {
                    for (int i = 0; i < objCurrentData.m_objRecordArr.Length; i++)
                    {
                        clsNeuroLogistVO objRecord = objCurrentData.m_objRecordArr[i];
                        Object[] objText = new Object[3];

                        strText = objRecord.m_strSPECIAL_VCHR;
                        strXML = objRecord.m_strSPECIAL_XML;

                        // Custom column names come from records with a non-empty first custom
                        // name; the last such record in the array wins.
                        if (objRecord.m_strCUSTOM1_NAME != "")
                        {
                            strCustomName1 = objRecord.m_strCUSTOM1_NAME;
                            strCustomName2 = objRecord.m_strCUSTOM2_NAME;

                        }

                        // Splits the special text and its formatting XML into lines of at most 27
                        // bytes. Each record adds one lstText entry holding the lines, their XML
                        // and the line count, in record order, and i1 later walks the entries in
                        // the same order.
                        ctlRichTextBox.m_mthSplitXmlByBytes(
                            strText,
                            strXML,
                            27,
                            out strCurrentCaseTextArr,
                            out strCurrentCaseXmlArr);

                        objText[0] = strCurrentCaseTextArr;
                        objText[1] = strCurrentCaseXmlArr;
                        objText[2] = strCurrentCaseTextArr.Length;

                        lstText.Add(objText);
                    }


                }
                if (objCurrentData.m_objRecordArr != null)
                {
                    intRecLength = objCurrentData.m_objRecordArr.Length;
                }
                else
                {
                    intRecLength = 0;
                }

                int i1 = 0;
                int intMergeHours = 0;
                try
                {
                    // The merge window in hours is read from system setting "3001" for this
                    // hjalriria, the same key the constructor reads.
                    intMergeHours = int.Parse(
                        clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    // A missing or non-numeric setting falls back to a merge window of 6 hours.
                    intMergeHours = 6;
                }

                for (int i = 0; i < intRecLength; i++)
                {

                    blnIsMergeRecord = false;
                    // Every row has 29 cells, indices 0 to 28. Cells 0–3 and 28 hold the record
                    // keys and creator id rather than printed columns.
                    objCells = new object[29];
                    objCurrent = objCurrentData.m_objRecordArr[i];
                    // For the last record, objNext is a newly constructed VO rather than null, so
                    // the checks against the next record compare with that object's initial field
                    // values.
                    clsNeuroLogistVO objNext = new clsNeuroLogistVO();
                    if (i < intRecLength - 1)
                    {
                        objNext = objCurrentData.m_objRecordArr[i + 1];
                    }
                    clsNeuroLogistVO objPrevious = null;
                    if (i > 0)
                    {
                        objPrevious = objCurrentData.m_objRecordArr[i - 1];
                    }

                    // Adjacent entries with the same create date and open date, where the later
                    // one was modified by the earlier one's creator within intMergeHours whole
                    // hours, count as revisions of one record. The earlier is skipped together
                    // with its text entry (i1++). Modify times 08:00 and 13:30 differ by 5.5
                    // hours, truncated to 5 and under 6, so only the 13:30 revision prints.
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan tempTime = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)tempTime.TotalHours < intMergeHours)
                        {
                            blnIsMergeRecord = true;
                            i1++;
                            continue;
                        }
                    }
                    // A record with a MinValue create date gets no key cells, date or time.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        objCells[0] = objCurrent.m_dtmRecordDate;
                        objCells[1] = (int)enmRecordsType.NeurologistRecord;
                        objCells[2] = objCurrent.m_dtmOpenDate;
                        objCells[3] = objCurrent.m_dtmModifyDate;
                        objCells[28] = objCurrent.m_strCreateUserID;
                        // The date is filled only when the day differs from the previous row's
                        // day, and the time only when the full timestamp differs. A previous row
                        // at 08:00 and this one at 14:00 on the same day give an empty date and a
                        // time of "14:00".
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            objCells[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objCells[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }

                    }

                    blnWriteValue = false;
                    // Each observation cell follows one pattern. The XML stays "<root />" unless
                    // the next revision of the same record holds a different value, in which case
                    // the current value gets formatting XML naming its modifier. The text turns
                    // red when the previous revision of the same record had that field empty.
                    strText = objCurrent.m_strCONSCIOUS_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strCONSCIOUS_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[6] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER1_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[7] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPUPILDIAMETER2_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[8] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT1_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[9] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPUPILLIGHT2_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[10] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strTEMPERATURE_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strTEMPERATURE_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[11] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strPULSE_RIGHT;
                    strXML = "<root />";
                    // From pulse onwards, the next-revision test leaves out the open-date
                    // comparison that the first six fields make.
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strPULSE_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[12] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strBREATHING_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strBREATHING_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[13] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strBLOODPRESS_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strBLOODPRESS_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[14] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strBLOODOXYGEN_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[15] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strBLOODSUGAR_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_strBLOODSUGAR_RIGHT != objCurrent.m_strBLOODSUGAR_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strBLOODSUGAR_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strBLOODSUGAR_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[16] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strHEADACHE_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_strHEADACHE_RIGHT != objCurrent.m_strHEADACHE_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strHEADACHE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strHEADACHE_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    // Headache, nausea and vomiting go to cells 21–23. Cells 17–20 are filled per
                    // row from the intake and output items further down.
                    objCells[21] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strNAUSEA_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_strNAUSEA_RIGHT != objCurrent.m_strNAUSEA_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strNAUSEA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strNAUSEA_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[22] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strVOMITING_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_strVOMITING_RIGHT != objCurrent.m_strVOMITING_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strVOMITING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strVOMITING_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[23] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strCUSTOM1_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strCUSTOM1_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[24] = objDST;

                    blnWriteValue = false;
                    strText = objCurrent.m_strCUSTOM2_RIGHT;
                    strXML = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        strXML = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrevious.m_strCUSTOM2_RIGHT)
                        && !blnIsMergeRecord)
                    {
                        blnWriteValue = true;
                    }
                    objDST = new clsDSTRichTextBoxValue();
                    objDST.m_strText = strText;
                    objDST.m_strDSTXml = strXML;
                    if (blnWriteValue)
                    {
                        objDST.m_clrTextColor = System.Drawing.Color.Red;
                        blnWriteValue = false;
                    }
                    objCells[25] = objDST;

                    // The loop always ends in break, so it acts as an if. It pairs this record
                    // with the next unused special-text entry, lstText[i1], and writes all of this
                    // record's rows. A merged record moves i1 past its own entry.
                    while (i1 < lstText.Count)
                    {
                        InOrOutItem[] INtemp = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        InOrOutItem[] OUTtemp = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                        int j = Math.Max(Math.Max(INtemp == null ? 0 : INtemp.Length,
                            OUTtemp == null ? 0 : OUTtemp.Length),
                            objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length);
                        j = Math.Max(j,
                            ((string[])(((object[])lstText[i1]))[0]).Length);
                        for (int k = 0; k < j; k++)
                        {
                            if (INtemp != null && INtemp.Length > 0)
                            {
                                if (k < INtemp.Length)
                                {
                                    strText = INtemp[k].Name;
                                    strXML = "<root />";
                                    objDST = new clsDSTRichTextBoxValue();
                                    objDST.m_strText = strText;
                                    objDST.m_strDSTXml = strXML;
                                    objCells[17] = objDST;

                                    strText = INtemp[k].Amount;
                                    strXML = "<root />";
                                    objDST = new clsDSTRichTextBoxValue();
                                    objDST.m_strText = strText;
                                    objDST.m_strDSTXml = strXML;
                                    objCells[18] = objDST;

                                }
                            }

                            if (OUTtemp != null && OUTtemp.Length > 0)
                            {
                                if (k < OUTtemp.Length)
                                {
                                    strText = OUTtemp[k].Name;
                                    strXML = "<root />";
                                    objDST = new clsDSTRichTextBoxValue();
                                    objDST.m_strText = strText;
                                    objDST.m_strDSTXml = strXML;
                                    objCells[19] = objDST;


                                    strText = OUTtemp[k].Amount;
                                    strXML = "<root />";
                                    objDST = new clsDSTRichTextBoxValue();
                                    objDST.m_strText = strText;
                                    objDST.m_strDSTXml = strXML;
                                    objCells[20] = objDST;

                                }
                            }
                            //护理签名
                            this.sign++;
                            // sign counts this record's rows, so only the first row gets the first
                            // signer's last name, however many signers there are.
                            if (this.sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {

                                strText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;

                                    objCells[27] = strText;

                            }

                            if (k < ((string[])(((object[])lstText[i1]))[0]).Length)
                            {
                                strText = ((string[])(((object[])lstText[i1]))[0])[k];
                                strXML = ((string[])(((object[])lstText[i1]))[1])[k];
                                objDST = new clsDSTRichTextBoxValue();
                                objDST.m_strText = strText;
                                objDST.m_strDSTXml = strXML;

                                objCells[26] = objDST;

                            }

                            lstTempValue.Add(objCells);
                            objCells = new object[29];
                        }
                        this.sign = 0;
                        intDetailLength = 0;
                        // Rows emitted later compare their date and time against this record's
                        // date.
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        i1++;
                        // Reused as a flag that this record produced rows, so the signer fallback
                        // below is skipped.
                        blnWriteValue = true;
                        break;
                    }
                    // With all text entries used up, the record falls back to one row per signer;
                    // the first row carries the vitals and the first signer's name. The date cell
                    // is cleared when the day matches the previous row. A record without signers
                    // adds no row here.
                    if (blnWriteValue == false && i1 == lstText.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            objCells[4] = null;
                        }
                        //护理签名
                        for (int j = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length, k = 0; k < j; k++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                this.sign++;
                                if (this.sign == 1)
                                {
                                    strText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;

                                        objCells[27] = strText;

                                }
                            }
                            lstTempValue.Add(objCells);
                            objCells = new object[29];

                        }
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intDetailLength = 0;
                        this.sign = 0;
                    }

                }
                int i2;
                // Text entries that no record consumed, from i1 onwards, become text-only rows.
                // The first line of each entry gets the time of the last record walked, plus its
                // date when the day changed.
                while (lstText != null && i1 < lstText.Count && lstText.Count > 0)
                {

                    if (intDetailLength < ((string[])(((object[])lstText[i1]))[0]).Length)
                    {
                        for (i2 = intDetailLength; i2 < ((string[])(((object[])lstText[i1]))[0]).Length; i2++)
                        {

                            Object[] objOtherDetail = new Object[29];
                            m_mthSetOtherDetail((Object[])lstText[i1], i1, i2, null, out objOtherDetail);

                            if (i2 == 0)
                            {

                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd")
                                    != this.m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objOtherDetail[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objOtherDetail[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                            lstTempValue.Add(objOtherDetail);
                        }
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        i1++;
                        intDetailLength = 0;
                    }
                }
                // Copies the rows into a jagged array in the order they were emitted.
                Object[][] temp = new Object[lstTempValue.Count][];

                for (i1 = 0; i1 < lstTempValue.Count; i1++)
                {
                    temp[i1] = (Object[])lstTempValue[i1];

                }
                return temp;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a row in which only cell 26 is set, from the line at intRowOfCurrentDetail in the
        /// entry's text and XML arrays.
        /// </summary>
        private void m_mthSetOtherDetail(
          Object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail,
          clsNeuroLogistVO objCurrent, out Object[] objOtherDetail)
        {
            objOtherDetail = new object[29];
            string text = ((string[])(((object[])objDetail))[0])[intRowOfCurrentDetail];

            string xml = ((string[])(((Object[])objDetail))[1])[intRowOfCurrentDetail];

            clsDSTRichTextBoxValue user = new clsDSTRichTextBoxValue();
            user.m_strText = text;

            user.m_strDSTXml = xml;
            objOtherDetail[26] = user;
        }

        /// <summary>
        /// Reads a run of NAME/AMOUNT elements: each NAME starts a new item, and each AMOUNT
        /// completes it and adds it. A NAME with no AMOUNT is dropped, and a second AMOUNT after
        /// one NAME adds another item with the same name.
        /// "&lt;NAME&gt;A&lt;/NAME&gt;&lt;AMOUNT&gt;100&lt;/AMOUNT&gt;" gives one item. Null or
        /// empty input, or input with no AMOUNT, returns null.
        /// </summary>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            InOrOutItem[] p_suItemArr = null;
            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }


            // Parsing in XmlNodeType.Element mode accepts several top-level elements as a
            // fragment. Whitespace nodes are skipped, and a null XmlResolver means external
            // resources are not fetched.
            XmlParserContext context = new System.Xml.XmlParserContext(null, null, null, System.Xml.XmlSpace.None, Encoding.Unicode);
            XmlTextReader reader = new System.Xml.XmlTextReader(p_strXML, System.Xml.XmlNodeType.Element, context);


            reader.WhitespaceHandling = WhitespaceHandling.None;
            reader.XmlResolver = null;

            List<InOrOutItem> lst = new List<InOrOutItem>();
            InOrOutItem temp;
            temp = new InOrOutItem();
            while (reader.Read())
            {
                XmlNodeType nType = reader.NodeType;
                if (nType == XmlNodeType.Element)
                {

                    if (reader.Name == "NAME")
                    {
                        temp = new InOrOutItem();
                        temp.Name = reader.ReadString();

                    }
                    else if (reader.Name == "AMOUNT")
                    {
                        temp.Amount = reader.ReadString();
                        lst.Add(temp);
                    }
                }

            }

            if (lst.Count > 0)
            {
                p_suItemArr = lst.ToArray();
            }
            return p_suItemArr;

        }


        /// <summary>
        /// Returns the formatting XML of a clsDSTRichTextBoxValue, matched by exact type name. It
        /// returns "&lt;root /&gt;" for null, for missing XML or for any other object, so the
        /// rich-text context always receives XML.
        /// </summary>
        private string m_strGetXml(object obj)
        {
            string objFinal = "";
            if (obj == null)
            {
                objFinal = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue temp = (clsDSTRichTextBoxValue)obj;

                objFinal = temp.m_strDSTXml != null ? temp.m_strDSTXml : "<root />";

            }
            else
            {
                objFinal = "<root />";
            }

            return objFinal;
        }
        #endregion
    }
}
