/*
 * Prints the paediatric nursing record sheet through the infPrintRecord interface. The data comes
 * either from records loaded for a patient through clsRecordsDomain or from a prepared print-info
 * object that is handed in. On the database path, m_mthSetPrintInfo is called and then
 * m_mthInitPrintContent; otherwise m_mthSetPrintContent supplies the data, and m_mthInitPrintTool
 * must create the fonts, pen and brush before any page is drawn. Each page draws the title block,
 * the ruled grid and the column headings; m_mthAddDataToGrid then expands each stored record into
 * rows with m_objGetRecordsValueArr and prints them one at a time, at most 16 per page. Paging
 * position lives in shared counters and in m_dtmPreRecordDate, which m_mthEndPrint clears after
 * writing first-print dates back for database-loaded data.
 */
using System;
using System.Collections;
using System.Collections.Generic ;
using System.Drawing ;
using System.Drawing.Printing;
using System.Windows.Forms ;

using jalmeDor.Base.Control;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Pub.PrintPreview;


namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// filename clsPaediatricsNurseRecord_PrintTool
    /// description   儿科护理记录单打印工具
    /// </summary>
    public class clsPaediatricsNurseRecord_PrintTool : infPrintRecord
    {
        /// <summary>
        /// True on the database path set up by m_mthSetPrintInfo; m_mthSetPrintContent clears it.
        /// m_objGetPrintInfo and m_mthEndPrint branch on it, so only the database path reloads data
        /// and writes first-print dates back.
        /// </summary>
        bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Created by m_mthInitPrintContent when it loads records; m_mthEndPrint reuses the same
        /// instance to write first-print dates.
        /// </summary>
        clsRecordsDomain m_objRecordsDomain;
        /// <summary>
        /// Holds the patient header fields and the loaded arrays. Nearly every method dereferences
        /// it, so one of the two set methods must run first.
        /// </summary>
        clsPrintInfo_PaediatricsNurseRecord m_objPrintInfo;
        /// <summary>
        /// Grid geometry in page units. The top edge is y 150, the side edges are x 40 and 1130,
        /// and there are 20 row steps of 30, so the grid bottom is 150 + 30 × 20 = 750. The
        /// rectangle method reads TopY, LeftX, RightX, RowStep, RowLinesNum and marks 3, 10, 11, 12
        /// and 14; the other column edges are literal numbers in the drawing code.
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
            ColumnsMark2 = 80,
            ColumnsMark3 = 120,
            ColumnsMark4 = 170,
            ColumnsMark5 = 230,
            ColumnsMark6 = 270,
            ColumnsMark7 = 340,
            ColumnsMark8 = 390,
            ColumnsMark9 = 440,
            ColumnsMark10 = 480,
            ColumnsMark11 = 520,
            ColumnsMark12 = 560,
            ColumnsMark13 = 620,
            ColumnsMark14 = 660,
            ColumnsMark15 = 700,
            ColumnsMark16 = 740,
            ColumnsMark17 = 790,
            ColumnsMark18 = 840,
            ColumnsMark19 = 1020,
           
        }
        /// <summary>
        /// Keys for the title-block coordinates in clsPrintPageSettingForRecord. The ordinals also
        /// matter elsewhere: RecordContent is 22 and RecordSign1 is 23. m_objGetRecordsValueArr
        /// uses these as slot indices in each 25-slot row, matching the columns the row printer
        /// reads for special notes and signature, so inserting or reordering members shifts those
        /// slots.
        /// </summary>
        private enum enmItemDefination
        {
            InPatientID_Title, InPatientID, InPatientDate_Title, InPatientDate, Name_Title, Name, Sex_Title, Sex, BedNo_Title, BedNo, Dept_Title, Dept,
            Page_HjalririaName, Page_Name_Title, Page_Title, Page_Num, Page_Of, Page_Count, Print_Date_Title, Print_Date,
            RecordDate, RecordTime, RecordContent, RecordSign1, RecordSign2
        }
       
                                                                      

        /// <summary>
        /// Stays true until data is loaded or supplied, and m_objGetPrintInfo reloads while it is
        /// true. A failed load in m_mthInitPrintContent leaves it true, so the next call retries.
        /// </summary>
        private bool m_blnWantInit = true;                                                                                                                                
        
        int intCaseRowCount;

        string[] strCurrentCaseTextArr ;
        string[] strCurrentCaseXmlArr ;
        string[] strCurrentCaseCreateDateArr;
        /// <summary>
        /// Row arrays for the record currently being printed. m_mthAddDataToGrid rebuilds them for
        /// each record, and the row printer indexes them as [m_intCurrentContentRow][slot].
        /// </summary>
        object[][] objDataArr;
        /// <summary>
        /// Raised by m_strConvertObjectValue when a converted value has m_blnUnderDST set; the row
        /// printer clears it before the special-notes column.
        /// </summary>
        bool m_bSummaryRow = false;
        /// <summary>
        /// Record date of the last record expanded into rows. m_objGetRecordsValueArr compares
        /// against it to blank repeated dates and times, so it carries state between records and
        /// across pages.
        /// </summary>
        DateTime m_dtmPreRecordDate = new DateTime();

        /// <summary>
        /// Header labels for the two custom columns. The constructor sets them, and any record with
        /// a non-empty CUSTOM1 name overwrites them.
        /// </summary>
        string strCustomName1 = "";
        string strCustomName2 = "";

        /// <summary>
        /// Ranges from 0 to 16; m_blnCheckPageChange sets it back to 0 when a page fills.
        /// </summary>
        private int m_intCurrentPagePrintRow;            //当前页已经打印的行数
        private int m_intCurrentContentRow;              //当前打印到记录值列表的第几行
        private int m_intMainCurrentPagePrintRow =0;     //所有记录已经打印的行数
        /// <summary>
        /// Index into m_objTransDataArr of the record being printed. It advances once a record's
        /// rows are all printed or the record yields none, and m_mthEndPrintSub resets it.
        /// </summary>
        private int m_intMainCurrentContentRow =0;      //所有记录当前打印到记录值列表的第几行

        /// <summary>
        /// Raw text of system setting "3001" as read by the constructor; m_objGetRecordsValueArr
        /// reads and parses the same setting itself.
        /// </summary>
        private string m_strCanModifyTime = "";            //可修改的小时数

        /// <summary>
        /// Typed copy of the loaded records; m_mthInitPrintContent stores it back into
        /// m_objPrintInfo so a later m_mthSetPrintContent can reuse it.
        /// </summary>
        clsPaediatricsNurseRecord_DataInfo[] m_objPrintDataArr;
        /// <summary>
        /// Created by m_mthInitPrintTool with the small font; special-notes rows build their own
        /// context instead.
        /// </summary>
        private clsPrintRichTextContext m_objPrintContext;
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;
        private Font m_fotTitleFont;                    //特殊字体
        private Font m_fotHeaderFont;                   //      表头字体
        private Font m_fotSmallFont;                    //表格，底部小字体编码格式
        private Font m_fotTinyFont;                     //批注打印使用的字体
        private Pen m_GridPen;                          //笔
        private SolidBrush m_slbBrush;                  //画刷
        //打印有关的全局变量.
        int m_intCurrentRecord;//当前已经打印到第几个记录
        int m_intNowRowInOneRecord;//当前已经打印到改条记录的第几行
        /// <summary>
        /// Passed to m_blnPrintOneValueCS. A page break sets it to 280 and m_mthEndPrintSub sets it
        /// to 370.
        /// </summary>
        private int m_intPosY = 280;
        private int intTempDeltaY = 40;

        //打印函数中需要的全局变量.

        private bool m_blnBeginPrintNewRecord = true;
        private bool blnBeginPrintNewRecord = true;
        /// <summary>
        /// Printed in the footer of each page. The page-break check increments it, and
        /// m_mthInitPrintTool and m_mthEndPrintSub reset it to 1.
        /// </summary>
        private int intNowPage = 1;
        private int intNowRow = 1;

        private string[][] m_strValueArr;
        private clsPrintPageSettingForRecord m_objPageSetting;
        private int m_intRowNumberForPrintData = 0;
        private int m_intRowNumberInValueArr = 0;
        private int m_intRowNumberInTempArr = 0;
        /// <summary>
        /// Counts the lines of the record being expanded, so that only its first row receives the
        /// signer's name; it is reset to 0 after each record.
        /// </summary>
        int sign = 0;

        /// <summary>
        /// The record being expanded. After the main loop it still points at the last record
        /// processed, and the leftover-notes loop reads its dates.
        /// </summary>
        clsPaediatricsNurseRecord_VO objCurrent;

        /// <summary>
        /// Takes the two custom-column labels and reads setting "3001" for the ID held in
        /// clsGlobalValueTool.m_OblGlobalHjalriria.
        /// </summary>
        public clsPaediatricsNurseRecord_PrintTool(string p_strCustomName1,string p_strCustomName2)
        {

            strCustomName1 = p_strCustomName1;
            strCustomName2 = p_strCustomName2;
            m_strCanModifyTime = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", 
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// Leaves both custom labels and m_strCanModifyTime as empty strings; labels can still
        /// arrive from the records themselves.
        /// </summary>
        public clsPaediatricsNurseRecord_PrintTool()
        {
        }

        /// <summary>
        /// Database path, step one: copies the patient's header fields into a fresh print-info
        /// object. It uses "" for each text field, and DateTime.MinValue for the HIS admission
        /// date, when p_objPatient is null. No records are loaded here; m_mthInitPrintContent, or
        /// m_objGetPrintInfo on demand, does that.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;
            clsEmrPatient_VO objPatient = p_objPatient;
            m_objPrintInfo = new clsPrintInfo_PaediatricsNurseRecord();
            m_objPrintInfo.m_strInPatentID = objPatient != null ? objPatient.m_strINPATIENTID_CHR : "";
             m_objPrintInfo.m_strPatientName = objPatient != null?objPatient.m_strLASTNAME_VCHR :"";
            m_objPrintInfo.m_strSex = objPatient != null ?objPatient.m_strSEX_CHR:"";
             m_objPrintInfo.m_strAge = objPatient != null?objPatient.m_strAGELONG_CHR:"";
             m_objPrintInfo.m_strBedName = objPatient != null?objPatient.m_strCODE_CHR:"";
            m_objPrintInfo.m_strDeptName = objPatient != null ? objPatient.m_strDeptName : "";
            m_objPrintInfo.m_strAreaName = objPatient != null ? objPatient.m_strAreaName : "";
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_StrRegisterId = objPatient != null ? objPatient.m_strREGISTERID_CHR : "";
            m_objPrintInfo.m_strHISInPatientID = objPatient != null ? objPatient.m_strHISInPatientID : ""; ;
            m_objPrintInfo.m_dtmHISInPatientDate = objPatient != null ? objPatient.m_dtmHISInDate : DateTime.MinValue; ;
        }

        /// <summary>
        /// Database path, step two: loads transfer data, first-print dates and first-print flags
        /// for the register ID, then copies the records into m_objPrintDataArr. It returns quietly
        /// for an empty inpatient ID or a non-positive result, leaving m_blnWantInit true.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objPrintInfo == null)
            {
                jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // An empty inpatient ID, which a null patient produces, loads nothing, so later pages
            // show only the frame.
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.PaediatricNurseRecord);
            // The three arrays are filled by ref directly on m_objPrintInfo; m_mthEndPrint later
            // reads the flags and dates from those same arrays.
            long lngResult = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0, ref m_objPrintInfo.m_objTransDataArr, ref m_objPrintInfo.m_dtmFirstPrintDateArr, ref m_objPrintInfo.m_blnIsFirstPrintArr );
            if (lngResult <= 0)
            {
                return ;
            }
            m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            m_blnWantInit = false;
        }
        /// <summary>
        /// Supplied-data path: accepts a prepared clsPrintInfo_PaediatricsNurseRecord and takes its
        /// print-data array as given. It marks the source as not the database, so m_mthEndPrint
        /// writes nothing back. Any other argument type only shows a message and changes nothing.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            if (!(p_objPrintContent is clsPrintInfo_PaediatricsNurseRecord))
            {
                jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_PaediatricsNurseRecord)(p_objPrintContent);
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;//已经是按护理记录单排序的值
            m_blnWantInit = false;
        }
       
        /// <summary>
        /// Returns the print-info object so a caller can keep it or pass it to
        /// m_mthSetPrintContent. On the database path it loads first if needed; on either path it
        /// returns null when there is no print data.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                if (m_blnWantInit) m_mthInitPrintContent();//当需要打印病人数据的时候m_objPrintContent中的数据会变更，重新获取以变更后的数据
            }
            if (m_objPrintInfo.m_objPrintDataArr == null || m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            return m_objPrintInfo;
        }
        /// <summary>
        /// Must run before any drawing: creates the fonts, grid pen and brush that every drawing
        /// method uses, and resets the record index and page counter. Pair it with
        /// m_mthDisposePrintTools after printing.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {

            this.m_fotTitleFont = new Font("SimSun", 20f, FontStyle.Bold);
            this.m_fotHeaderFont = new Font("SimSun", 10.5f);
            this.m_fotSmallFont = new Font("SimSun", 12f);            
            m_fotTinyFont = new Font("SimSun", 9F);
            this.m_GridPen = new Pen(Color.Black, 1.0f);
            this.m_slbBrush = new SolidBrush(Color.Black);
            this.m_objPageSetting = new clsPrintPageSettingForRecord();
            m_objPrintContext = new clsPrintRichTextContext(Color.Black, this.m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();
            
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }

        /// <summary>
        /// Disposes what m_mthInitPrintTool created; drawing again afterwards needs another
        /// m_mthInitPrintTool call.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            this.m_fotTitleFont.Dispose();
            this.m_fotHeaderFont.Dispose();
            this.m_fotSmallFont.Dispose();
            this.m_fotTinyFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }


        /// <summary>
        /// The interface entry points take untyped arguments and cast them, so an argument of the
        /// wrong type throws InvalidCastException here.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Runs printing through the preview dialog instead. The dialog raises begin and end
        /// events, a frame event for the title, grid and headings, and a content event for the data
        /// rows; each is routed to the matching handler below.
        /// </summary>
        public void m_mthPrintPage(System.Drawing.Printing.PageSettings p_pstDefault)
        {
            frmPrintPreviewDialogPF frmPreview = new frmPrintPreviewDialogPF();
            frmPreview.m_evtBeginPrint += new PrintEventHandler(this.frmPreview_m_evtBeginPrint);
            frmPreview.m_evtEndPrint += new PrintEventHandler(this.frmPreview_m_evtEndPrint);
            frmPreview.m_evtPrintContent += new PrintPageEventHandler(this.frmPreview_m_evtPrintContent);
            frmPreview.m_evtPrintFrame += new PrintPageEventHandler(this.frmPreview_m_evtPrintFrame);
            frmPreview.ShowDialog();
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
            this.m_mthAddDataToGrid(e);
        }
        /// <summary>
        /// Frame order: title first, then grid lines, then the headings written into the header
        /// cells.
        /// </summary>
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            this.m_mthPrintTitleInfo(e);
            this.m_mthPrintRectangleInfo(e);
            this.m_mthPrintHeaderInfo(e);
        }

     
        /// <summary>
        /// Ends a print job. For database-loaded data whose job was not cancelled, it writes the
        /// first-print date back for every record flagged as printed for the first time, then
        /// always resets the paging state.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            //如果BeginPrint之前是m_mthSetPrintContent而不是从数据库中读取得到数据的,那么不执行该操作.
            //这段代码要在调用m_mthEndPrintSub之前执行,因为m_mthEndPrintSub会全局变量清0.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }
            if (!((PrintEventArgs)p_objPrintArg).Cancel)
            {
                // Example: flags [false, true, true] send two flag/open-date pairs plus the
                // first-print date at index 2, the last flagged index. With no flagged entry,
                // intIndex stays -1 and no update is sent.
                if (m_objPrintInfo.m_blnIsFirstPrintArr != null)
                {
                    //首先更新首打印日期，并只更新一次
                    ArrayList objFlagValueArr = new ArrayList();
                    ArrayList objValueArr = new ArrayList();
                    int intIndex = -1;
                    for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                    {
                        if (m_objPrintInfo.m_blnIsFirstPrintArr[i])
                        {
                            objFlagValueArr.Add(m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                            objValueArr.Add(m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                            intIndex = i;
                        }
                    }
                    if (intIndex >= 0)
                    {
                        // The domain object here is the instance m_mthInitPrintContent created
                        // when it filled these arrays.
                        m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId, (int[])objFlagValueArr.ToArray(typeof(int)), (DateTime[])objValueArr.ToArray(typeof(DateTime)),
                            m_objPrintInfo.m_dtmFirstPrintDateArr[intIndex]);
                    }
                }
            }
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Checks that the record array and the first-print-date array have equal length, then
        /// copies the records into a typed clsPaediatricsNurseRecord_DataInfo array. ToArray throws
        /// if any element is of another type; the exception is only written to the console, and
        /// m_objPrintDataArr keeps the null-filled array allocated just before.
        /// </summary>
        private void m_mthSetPrintContent(jalmeDor.Emr.ValueObject.clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try
            {           
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }
                m_objPrintDataArr = new clsPaediatricsNurseRecord_DataInfo[p_objTransDataArr.Length];
                System.Collections.ArrayList objList = new ArrayList();
                objList.AddRange(p_objTransDataArr);
                m_objPrintDataArr = (clsPaediatricsNurseRecord_DataInfo[])objList.ToArray(typeof(clsPaediatricsNurseRecord_DataInfo));                
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Sorts in place using the elements' own IComparable ordering; ArrayList.Sort throws if
        /// they do not implement it.
        /// </summary>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            System.Collections.ArrayList objList = new ArrayList(p_objTansDataInfoArr);
            objList.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])(objList.ToArray(typeof(clsTransDataInfo)));
        }
        /// <summary>
        /// Loads data at the start of a job when no transfer array is present yet.
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {           
            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                //先初始化打印数据m_objPrintContent
                this.m_mthInitPrintContent();
            }
        }


        /// <summary>
        /// One page of the direct printing path: clears HasMorePages, draws the frame and headings,
        /// and lets m_mthAddDataToGrid set HasMorePages to true when rows remain. An exception
        /// thrown before a page break is shown in a message box and leaves HasMorePages false,
        /// which ends the job.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            try
            {
                
                p_objPrintPageArg.HasMorePages = false;


                m_mthPrintTitleInfo(p_objPrintPageArg);
                m_mthPrintRectangleInfo(p_objPrintPageArg);//打印方框

                m_mthPrintHeaderInfo(p_objPrintPageArg);
                //根据记录值集，打印记录值
                m_mthAddDataToGrid(p_objPrintPageArg);

                
            }
            catch (Exception objException)
            {
              clsEmrPublicMethod.ShowInformationMessageBox(objException.Message + "\r\n" + objException.StackTrace);
            }


        }
        /// <summary>
        /// Clears the paging state so the next job starts at the first record on page 1.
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
            //全局偏移位置
            m_intPosY = 370;
        }

        /// <summary>
        /// Integer length slots, one per column; m_mthInitPrintTool creates the single instance
        /// this class holds.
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
        /// <summary>
        /// Snapshot of the header text, built afresh on every page by m_mthPrintTitleInfo.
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
        /// Draws the title, a 3-unit rule at y 110 from x 80 to 1080, and label/value pairs at y
        /// 130 for bed, name, sex, department and inpatient number, placed by m_objPageSetting. The
        /// inpatient number shown is the HIS inpatient ID, not m_strInPatentID.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            clsEveryRecordPageInfo objEveryRecordPageInfo = new clsEveryRecordPageInfo();
            objEveryRecordPageInfo.strAge = m_objPrintInfo.m_strAge;
            objEveryRecordPageInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            objEveryRecordPageInfo.strBedNo = m_objPrintInfo.m_strBedName;
            objEveryRecordPageInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            objEveryRecordPageInfo.strSex = m_objPrintInfo.m_strSex;
            objEveryRecordPageInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            objEveryRecordPageInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            objEveryRecordPageInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            // The print time is filled only when a patient ID is present.
            objEveryRecordPageInfo.strPrintDate = m_objPrintInfo.m_strInPatentID != "" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";
            e.Graphics.DrawString("护 理 记 录 单（儿科）", new Font("黑体", 18.0f), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            Pen obPen = new Pen(Brushes.Black, 3.0f);
            e.Graphics.DrawLine(obPen, 80, 110, 1080, 110);
            e.Graphics.DrawString("床号:____", this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strBedNo,this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));
           
            e.Graphics.DrawString("姓名:__________", this.m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));

            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));

            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));
         
            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(objEveryRecordPageInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
            
        }

        /// <summary>
        /// 函数功能:根据行宽限制打印超过一行的文字内容.
        /// 最大行数: 2行
        /// </summary>
        private void m_mthDrawMultiString(System.Drawing.Font fotNormal, System.Drawing.Font fotSmall, int iLimitLenth,
        float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // Chooses the font and vertical position by length; the text is always centred across
            // x..x1. Longer than iLimitLenth + 1 draws fotSmall from y + 1, exactly iLimitLenth +
            // 1 draws fotSmall from y + yOff, and anything else draws fotNormal from y + yOff.
            // Example with limit 6 and yOff 15: "36.5" and any 7-character value start at y + 15,
            // while an 8-character value moves up to y + 1, leaving room for a second line.
            RectangleF rctDemo = new RectangleF(x, y + 1 * 1, x1 - x, y1 - y);
            RectangleF rctDemo1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat strFmtDemo = new StringFormat();
            strFmtDemo.Alignment = StringAlignment.Center;
            strFmtDemo.FormatFlags = StringFormatFlags.LineLimit;

            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, this.m_slbBrush, rctDemo, strFmtDemo);
                    return;
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, this.m_slbBrush, rctDemo1, strFmtDemo);
                    return;
                }
            }
            e.Graphics.DrawString(strContent, fotNormal, this.m_slbBrush, rctDemo1, strFmtDemo);
        }

        /// <summary>
        /// Single-font variant: always draws centred from y + yOff, with no length check.
        /// </summary>
        private void m_mthDrawMultiString(System.Drawing.Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF rctDemo1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat strFmtDemo = new StringFormat();
            strFmtDemo.Alignment = StringAlignment.Center;
            strFmtDemo.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, this.m_slbBrush, rctDemo1, strFmtDemo);
        }

        /// <summary>
        /// Wraps a value into DST XML that records the modifying user's ID and name, in black on
        /// white, via clsXmlTool.s_strMakeDSTXml.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// 函数功能:根据行宽限制打印超过一行的文字内容.
        /// 最大行数: 2行
        /// </summary>
        private void m_mthDrawMultiString(System.Drawing.Font fotNormal, System.Drawing.Font fotSmall, int iLimitLenth,float x, float y, float x1, float y1, float xOff, float yOff, string strContent, System.Drawing.Graphics g)
        {
            // Graphics variant with the same length rules, but it always draws with m_fotSmallFont
            // in black, whatever fonts are passed. With the limit 0 and yOff 0 its callers use, a
            // one-character string starts at y and longer strings start at y + 1.
            RectangleF rctDemo = new RectangleF(x, y + 1 * 1, x1 - x, y1 - y);
            RectangleF rctDemo1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat strFmtDemo = new StringFormat();
            strFmtDemo.Alignment = StringAlignment.Center;
            strFmtDemo.FormatFlags = StringFormatFlags.LineLimit;

            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, this.m_fotSmallFont, System.Drawing.Brushes.Black, rctDemo, strFmtDemo);
                    return;
                }
                else
                {
                    g.DrawString(strContent, this.m_fotSmallFont, System.Drawing.Brushes.Black, rctDemo1, strFmtDemo);
                    return;
                }
            }
            g.DrawString(strContent, this.m_fotSmallFont, System.Drawing.Brushes.Black, rctDemo1, strFmtDemo);
        }
        /// <summary>
        /// 函数功能:打印表格中的表头
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            // Writes the column headings into the header band from y 150 to 270. Newlines stack
            // characters vertically to fit narrow columns, and each call passes the column's left
            // and right edges so the text is centred between them. The two custom headings are
            // drawn by the row printer instead.
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50f, 170f);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80f, 240f);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120f, 190f, 160f, 190f, 0, 0, "意\n识", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 160f, 157f, 210f, 157f, 0, 0, "T\n\n\n℃", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 210f, 147f, 270f, 147f, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 270f, 157f, 310f, 157f, 0, 0, "R\n\n次\n/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 310f, 157f, 380f, 157f, 0, 0, "BP\n\n\nmmHg", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 380f, 157f, 430f, 157f, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 430f, 205f, 480f, 205f, 0, 0, "饮食", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 480f, 157f, 560f, 157f, 0, 0, "吸氧", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 480f, 215f, 520f, 215f, 0, 0, "方式", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 520f, 183f, 560f, 183f, 0, 0, "流\n量\nL/\nmin", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 560f, 195f, 600f, 195f, 0, 0, "咳\n嗽", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 600f, 205f, 660f, 205f, 0, 0, "吐痰", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 660f, 157f, 780f, 157f, 0, 0, "大便", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 660f, 205f, 700f, 205f, 0, 0, "性\n质", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 700f, 205f, 740f, 205f, 0, 0, "次\n数", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 740f, 200f, 780f, 200f, 0, 0,"\n量", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 880f, 205f, 1060f, 205f, 0, 0,"特殊情况记录", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060f, 190f, 1130f, 190f, 0, 0, "护士\n签名", e.Graphics);
        }

        /// <summary>
        /// 函数功能:打印主体表格的上面和下面的矩形框及线条(20行)
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            // Horizontal rules. i = 0 is the top edge at y 150. i = 1 draws the corner-cell
            // diagonal and short rules at y 180 under grouped headings. i = 2 draws one short rule
            // at y 220 between x 520 and 560. i = 4 to 20 draw full-width rules from y 270 to 750,
            // bounding the 16 data rows.
            for (int i = 0; i <= (int)enmRecordRectangleInfo.RowLinesNum; i++)
            {
                //从第150线上开始,画
                if (i != 1 && i != 2)
                {
                    e.Graphics.DrawLine(this.m_GridPen, (int)enmRecordRectangleInfo.LeftX, (int) enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, (int)enmRecordRectangleInfo.RightX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);                 
                }
                else if (i ==1)
                {
                    // The diagonal runs from (120, 150) down to (40, 270), splitting the corner
                    // cell between the date heading above and the time heading below.
                    e.Graphics.DrawLine(this.m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark3, (int) enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (3+i));
                    e.Graphics.DrawLine(this.m_GridPen, 160, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (i), 380, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                    e.Graphics.DrawLine(this.m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark10, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (i), (int)enmRecordRectangleInfo.ColumnsMark12, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                    e.Graphics.DrawLine(this.m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark14, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (i), 780, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                   
                }
                else if (i == 2)
                {
                    e.Graphics.DrawLine(this.m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark11, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (i) + 10, (int)enmRecordRectangleInfo.ColumnsMark12, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i + 10);
                    // The extra increment makes the loop continue at i = 4, so no full rule is
                    // drawn at y 240 inside the header band.
                    i++;
                }
                
            }
            // Height 30 × 20 = 600, so each vertical line ends at y 750. Lines at x 520, 700 and
            // 740 start at 180 because they only divide the lower half of grouped headings.
            int height = (int)enmRecordRectangleInfo.RowStep*(int)enmRecordRectangleInfo.RowLinesNum;

            e.Graphics.DrawLine(this.m_GridPen, 40, 150, 40, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 120, 150, 120, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 160, 150, 160, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 210, 150, 210, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 270, 150, 270, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 310, 150, 310, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 380, 150, 380, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 430, 150, 430, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 480, 150, 480, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 520, 180, 520, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 560, 150, 560, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 600, 150, 600, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 660, 150, 660, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 700, 180, 700, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 740, 180, 740, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 780, 150, 780, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 830, 150, 830, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 880, 150, 880, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 1060, 150, 1060, 150 + height);
            e.Graphics.DrawLine(this.m_GridPen, 1130, 150, 1130, 150 + height);
            // One diagonal per data row across the BP column (x 310 to 380), for i = 4 to 19. It
            // separates the two blood-pressure values the row printer places above-left and
            // below-right.
            for (int i = 4; i < (int)enmRecordRectangleInfo.RowLinesNum; i++)
            {
                e.Graphics.DrawLine(this.m_GridPen, 380, 150 + 30 * i, 310, 150 + 30 * (i + 1));
            }
            
        }

        /// <summary>
        /// Prints as many rows as fit on the current page, resuming where the previous page
        /// stopped. m_intMainCurrentContentRow picks the record and m_intCurrentContentRow the row
        /// inside it, and each record's rows are rebuilt with m_objGetRecordsValueArr. On a page
        /// break it keeps the position, restores m_dtmPreRecordDate and asks for another page;
        /// otherwise it runs to the end with HasMorePages false.
        /// </summary>
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            intNowRow = 1;
            // Footer baseline is 150 + 30 × 20 + 10 = 760; the page number is drawn 10 lower, at x
            // 940.
            int Y = (int)((int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (int)enmRecordRectangleInfo.RowLinesNum+10);
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", this.m_fotSmallFont, m_slbBrush, 940, Y + 10);

            // Without a patient ID, only the frame and the page number appear.
            if (m_objPrintInfo.m_strInPatentID == "") return;
            m_intCurrentRecord = 0;
            for (int i = this.m_intMainCurrentContentRow ; i < m_objPrintInfo.m_objTransDataArr.Length; i++)
            {
                clsPaediatricsNurseRecord_DataInfo objTransDataInfo = new clsPaediatricsNurseRecord_DataInfo();
                objTransDataInfo = (clsPaediatricsNurseRecord_DataInfo)m_objPrintInfo.m_objTransDataArr[i];
                // The value builder advances m_dtmPreRecordDate. Keeping the earlier value lets a
                // page break restore it, so rebuilding the same record on the next page blanks the
                // same dates and times.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                objDataArr = m_objGetRecordsValueArr(objTransDataInfo);
                // A record that yields null, because it has no arrays or its build failed, is
                // skipped; m_intCurrentContentRow is left unchanged.
                if (objDataArr == null)
                {
                    m_intMainCurrentContentRow++;
                    continue;
                }
                // Resumes inside a record that was split across pages. m_intCurrentRecord and
                // m_intCurrentContentRow advance together, one row per call.
                m_intCurrentRecord = this.m_intCurrentContentRow;
                while (m_intCurrentRecord < objDataArr.Length)
                {
                    enmReturnValue enm = m_blnPrintOneValueCS(e, m_intPosY);
                    if (enm == enmReturnValue.FALSE)
                    {
                        e.HasMorePages = false;
                    }
                    if (enm == enmReturnValue.BEGINNEWPAGE)
                    {
                        // Nothing here advances the record index, so the next page starts with
                        // this same record at the first unprinted row.
                        this.m_intRowNumberForPrintData = m_intCurrentRecord;
                        m_dtmPreRecordDate = dtmPreRecordDate;
                        m_intPosY = 280;
                        e.HasMorePages = true;
                        //当前页打印完毕,打开下一页
                        return;
                    }
                    if (enm == enmReturnValue.TRUE)
                    {
                        e.HasMorePages = false;
                        blnBeginPrintNewRecord = true;
                    }
                    m_intCurrentRecord++;//本函数内部使用的打印当前记录用的临时变量
                }
                // Record finished, so the next record starts at its first row.
                this.m_intCurrentContentRow = 0;
                m_intMainCurrentContentRow++;
            }
        }
        //处理行打印问题
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            
            // Wraps the row printer; after any result other than a page break it zeroes two index
            // fields.
            enmReturnValue objReturnValue = this.m_blnPrintOneRowValueCS(e);
            if (objReturnValue != enmReturnValue.BEGINNEWPAGE)
            {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }
            return objReturnValue;
        }

        /// <summary>
        /// Turns a row slot into display text. Null gives "". A clsDSTRichTextBoxValue, matched by
        /// its short type name, gives its text or "" and raises m_bSummaryRow when m_blnUnderDST is
        /// set. Any other value uses ToString.
        /// </summary>
        private string m_strConvertObjectValue(object obj)
        {
            clsDSTRichTextBoxValue objValue;
            string strReturn = "";
            if (obj == null)
            {
                strReturn = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                objValue = (clsDSTRichTextBoxValue)obj;
                if (objValue.m_blnUnderDST)
                {
                    m_bSummaryRow = true;
                }
                strReturn = objValue.m_strText == null ? "" : objValue.m_strText;
            }
            else
            {
                strReturn = obj.ToString() ;
            }
            return strReturn;
        }

        /// <summary>
        /// Page-break test: it returns true once 16 rows are on the page, that is, when the counter
        /// exceeds 20 − 5 = 15, then zeroes the counter and advances the page number. It runs
        /// before a row is drawn: at counter 15 the 16th row prints and the counter becomes 16, so
        /// the next call breaks.
        /// </summary>
        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            if (m_intCurrentPagePrintRow > (int)enmRecordRectangleInfo.RowLinesNum-5)
            {
                m_intCurrentPagePrintRow = 0;
                intNowPage++;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 打印一条记录值记录，本函数没有处理ObjectArr为null的情况!
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            // Draws row m_intCurrentContentRow of objDataArr on grid line
            // m_intCurrentPagePrintRow, or first returns BEGINNEWPAGE if the page is full. Slots 4
            // to 23 each go to a fixed column, and empty text draws nothing. Afterwards both row
            // counters advance and it returns TRUE.
            string strText;
            CharacterRange[] objCharacterRanges = { new CharacterRange(0, 0) };
            RectangleF rctLayout = new RectangleF(0, 0, 10000, 100);
            StringFormat objStringFormat = new StringFormat(StringFormatFlags.LineLimit);
 
            if (this.m_blnCheckPageChange(e))
            {
                return enmReturnValue.BEGINNEWPAGE;
            }
            // The custom headings are redrawn in their header cells on every row, with line breaks
            // removed, so labels taken from the records appear even though m_mthPrintHeaderInfo
            // does not draw them.
            strCustomName1 = strCustomName1.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 780, 190, 830, 190, 0, 0, strCustomName1, e.Graphics);
            strCustomName2 = strCustomName2.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 830, 190, 880, 190, 0, 0, strCustomName2, e.Graphics);
            int x = 40;
            int x1 = 0;
            // y = 150 + (row + 3) × 30 + 23. Row 0 gives 263 to 293, so with yOff 15 its text
            // starts at 278, inside the first data band 270 to 300; row 15 gives 713, inside the
            // last band 720 to 750.
            int y = 150 + (m_intCurrentPagePrintRow + 3) * (int)enmRecordRectangleInfo.RowStep + 23;
            int y1 = 150 + (m_intCurrentPagePrintRow + 4) * (int)enmRecordRectangleInfo.RowStep + 23;
            int xOff = 1;
            int yOff = 15;
            int intColumn = 0;
            
            #region 打印日期,时间
            intColumn = 4;
            
            // Slot 4 holds a date only on the first row of a new day; a non-blank date is
            // remembered in strTempDate.
            strText = m_strConvertObjectValue(this.objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                e.Graphics.DrawString(strText, this.m_fotTinyFont, System.Drawing.Brushes.Black, x + xOff + 5, y + yOff - 5);
                strTempDate = strText;
            }
            // Repeats the remembered date on a page's first row when that row has none, so every
            // page names its day. Example: a page break in the middle of one day's records prints
            // that date again at the top of the new page.
            if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && strText.Trim().Length == 0)
            {
                e.Graphics.DrawString(strTempDate, this.m_fotTinyFont, System.Drawing.Brushes.Black, x + xOff + 5, y + yOff - 5);
            }
            intColumn = 5;
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                e.Graphics.DrawString(strText, this.m_fotTinyFont, System.Drawing.Brushes.Black, x + 20, y + yOff + 10);
            }
            #endregion

            #region 打印其他项目
            // Columns 6 to 21 are each centred between the same edges the grid draws, using the
            // tiny font and a limit of 6. Since both fonts passed are the same, length only moves
            // the text vertically.
            x = 120;
            x1 = 160;
            xOff = 10;
            intColumn = 6;                                          //意识
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont,  6, x, y, x1, y1, xOff, yOff, strText, e);
            }

            x = 160;
            x1 = 210;
            xOff = 10;
            intColumn = 7;                                       //T℃
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }

            x = 210;
            x1 = 270;
            xOff = 10;
            intColumn = 8;                                       //HR
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont,  6, x, y, x1, y1, xOff, yOff, strText, e);
            }

            x = 270;
            x1 = 310;
            xOff = 10;
            intColumn = 9;                                       //R
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont,  6, x, y, x1, y1, xOff, yOff, strText, e);
            }

            x = 310;
            x1 = 380;
            intColumn = 10;                                      //BP
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            // BP splits at '/'. The first part is drawn up and left of the cell's diagonal and the
            // second down and right, each with limit 4. Example: "120/80" centres "120" in x 295
            // to 380 at y + 9 and "80" in x 317 to 380 at y + 23. A value without '/' is centred
            // once at y + 9.
            if (strText != "")
            {
                string[] strArr=strText.Split('/');
                if (strArr.Length > 1)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, x-15, y +4, x1, y1+4, xOff-5, yOff-10, strArr[0], e);
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, x+7, y + 4, x1, y1 + 4, xOff + 5, yOff + 4, strArr[1], e);
                }
                else
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x - 5, y + 4, x1, y1 + 4, xOff - 5, yOff - 10, strArr[0], e);
                }
            }

            x = 380;
            x1 = 430;
            xOff = 10;
            intColumn = 11;                                      //%
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }

            x = 430;
            x1 = 480;
            xOff = 10;
            intColumn = 12;                                      //饮食
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
               
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont,  6, x, y, x1, y1, xOff, yOff, strText, e);
            }

            x = 480;
            x1 = 520;
            xOff = 10;
            intColumn = 13;                                    //吸氧方式
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }

            x = 520;
            x1 = 560;
            intColumn = 14;                                   //吸氧流量
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6,x, y, x1, y1, xOff, yOff, strText, e);
            }

            x = 560;
            x1 = 600;
            intColumn = 15;                                   //咳嗽
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }

            x = 600;
            x1 = 660;
            intColumn = 16;                                   //吐痰
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }

            x = 660;
            x1 = 700;
            intColumn = 17;                                   //大便性状
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6,  x, y, x1, y1, xOff, yOff, strText, e);
            }

            x = 700;
            x1 = 740;
            intColumn = 18;                                   //大便次数   
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }

            x = 740;
            x1 = 780;
            intColumn = 19;                                   //大便量
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            // Custom columns, under the labels drawn at the start of the row.
            x = 780;
            x1 = 830;
            intColumn = 20;                                   //自定义1
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }

            x = 830;
            x1 = 880;
            intColumn = 21;                                   //自定义2
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, x, y, x1, y1, xOff, yOff, strText, e);
            }
            #endregion
            // Cleared here so the flag reflects only the field columns just converted.
            m_bSummaryRow = false;
            #region 打印批注
            #region 特殊情况记录
            x = 880;
            x1 = 1060;
            // Special notes: one split line is printed with its DST XML through
            // clsPrintRichTextContext, 180 wide to fill the 880 to 1060 column, at y + 15.
            intColumn = 22;                                   //特殊情况记录
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            string strXml = m_strGetXml(objDataArr[m_intCurrentContentRow][intColumn]);
            clsPrintRichTextContext objRecord = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            objRecord.m_mthSetContextWithAllCorrect(strText, strXml);
            if (strText.Trim().Length != 0)
            {
                objRecord.m_mthPrintLine(180, x,  y + yOff, e.Graphics);
             
            }
            #endregion
            #region 护士签名
            x = 1060;
            x1 = 1170;
            intColumn = 23;                                   //护士签名
            strText = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][intColumn]);
            if (strText.Trim().Length != 0)
            {
                // Signatures longer than 5 characters print on two lines: the first 5 characters
                // at y + 5 and the rest at y + 25. Shorter signatures print at y + 15. Example: a
                // 7-character value prints 5 characters, then 2.
                if (strText.Length > 5)
                {
                    e.Graphics.DrawString(strText.Substring(0, 5), this.m_fotTinyFont, m_slbBrush, x, y + 5);
                    e.Graphics.DrawString(strText.Substring(5), this.m_fotTinyFont, m_slbBrush, x, y + 25);
                }
                else
                {
                    e.Graphics.DrawString(strText, this.m_fotTinyFont, m_slbBrush, x, y + yOff);
                }
            }
            #endregion
           
            #endregion

            // Both counters advance only after a full row is drawn, which keeps
            // m_intCurrentContentRow in step with the loop in m_mthAddDataToGrid.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;


            return enmReturnValue.TRUE;
        }


        /// <summary>
        /// Last non-blank date printed; it survives across rows and pages so a page's first row can
        /// repeat it.
        /// </summary>
        string strTempDate = string.Empty;
        /// <summary>
        /// 取得一个整体记录的所有数据,整体记录包括签名。
        /// </summary>
        /// <param name="p_objTransDataInfo"></param>
        /// <returns></returns>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Expands one stored entry into printable rows of 25 slots. Each kept record yields
            // one full row (date, time, fields 6 to 21, the first notes line and the first signer)
            // plus one row per further special-notes line. Records superseded by a quick edit are
            // dropped. Returns null when both arrays are null, or after an exception, which is
            // shown in a message box.
            try
            {
                Object[] objCurrentArr ;
                System.Collections.ArrayList objValArr = new ArrayList();
                System.Collections.ArrayList objRecorValArr = new ArrayList();
                bool blnExisting=false;
                bool blnExists = false;
                

                clsPaediatricsNurseRecord_DataInfo objChargeInfo = new clsPaediatricsNurseRecord_DataInfo();
                objChargeInfo =(clsPaediatricsNurseRecord_DataInfo)p_objTransDataInfo;
                // An entry with m_objDetailArr set but no m_objRecordArr passes this check and
                // returns an empty array, which prints nothing.
                if (objChargeInfo.m_objRecordArr == null && objChargeInfo.m_objDetailArr == null)
                {
                    return null;
                }
                string strObjective = "";
                string strSubject = "";
                if (objChargeInfo.m_objRecordArr != null)
                {
                    //xml转化
                    strObjective = "";
                    strSubject = "";
                    // First pass: one notes entry per record, in the same order, holding the
                    // special-notes text split at 28 bytes per line, the matching XML slices, and
                    // the line count. The main loop pairs record ia with entry ia.
                    for (int i = 0; i < objChargeInfo.m_objRecordArr.Length; i++)
                    {
                        clsPaediatricsNurseRecord_VO objRecord = objChargeInfo.m_objRecordArr[i];
                        objCurrentArr = new Object[3];
                        strObjective = objRecord.m_strSPECIAL_RIGHT;
                        strSubject = objRecord.m_strSPECIAL_XML;
                        // Any record with a non-empty CUSTOM1 name replaces both labels, so the
                        // headings follow the last such record in the entry.
                        if (objRecord.m_strCUSTOM1_NAME != "")
                        {
                            strCustomName1 = objRecord.m_strCUSTOM1_NAME;
                            strCustomName2 = objRecord.m_strCUSTOM2_NAME;
                        }

                        string[] strObjectiveTextArr = null;
                        string[] strObjectiveXmlArr = null;
                        jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(strObjective, strSubject, 28, out strObjectiveTextArr, out strObjectiveXmlArr);
                        objCurrentArr[0] = strObjectiveTextArr;
                        objCurrentArr[1] = strObjectiveXmlArr;
                        objCurrentArr[2] = strObjectiveTextArr.Length;

                        objRecorValArr.Add(objCurrentArr);
                    }
                }
                //表格主记录值和签名数量
                int intValRC = 0 ;
                if (objChargeInfo.m_objRecordArr != null)
                {
                    intValRC = objChargeInfo.m_objRecordArr.Length;    //自由记录
                }

                // Threshold from setting "3001", parsed as an integer. A missing or non-numeric
                // value falls back to 6; it is compared below with whole hours.
                int minutes = 0;
                try
                {
                    minutes = Int32.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001",
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    minutes = 6;//默认是可修改6个小时 
                }
                int intCurrentDetail = 0;
                int intRowOfCurrentDetail = 0;
                //一轮行处理.表格主体记录
                for (int ia = 0; ia < intValRC; ia++)
                {
                    blnExists = false;
                    objCurrentArr = new Object[25];
                    objCurrent = objChargeInfo.m_objRecordArr[ia];
                    // For the last record, objNext is a freshly constructed VO rather than null,
                    // so the next-record checks below run against that object's default field
                    // values.
                    clsPaediatricsNurseRecord_VO objNext = new clsPaediatricsNurseRecord_VO();
                    if (ia < intValRC-1)
                    {
                        objNext = objChargeInfo.m_objRecordArr[ia + 1];
                    }
                    clsPaediatricsNurseRecord_VO objPrevious = null;
                    if (ia > 0)
                    {
                        objPrevious = objChargeInfo.m_objRecordArr[ia - 1];
                    }
                    //判断数据行产生条件
        
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                                && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate  )
                    {
                        // Drop rule: skip this record when the next record has the same create and
                        // open dates, was modified by this record's creator, and the modify times
                        // differ by less than the threshold in whole hours. Example: threshold 6,
                        // modified at 08:00 and 10:30: 2.5 hours truncates to 2, which is below 6,
                        // so the record is dropped. A negative gap also passes.
                        TimeSpan tt = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)tt.TotalHours < minutes)
                        {
                            // blnExisting is never cleared in this loop, so after the first drop
                            // the red marking below no longer applies to any later record of this
                            // entry.
                            blnExisting = true;
                            // A dropped record skips its own special-notes entry and emits no row.
                            intCurrentDetail++;
                            continue;
                        }
                    }
                    // A record with a MinValue create date leaves slots 0 to 5 and 24 empty, so
                    // its row shows no date or time.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        // Slots 0 to 3 and 24 keep source values; the row printer reads only slots
                        // 4 to 23.
                        objCurrentArr[0] = objCurrent.m_dtmRecordDate;
                        objCurrentArr[1] = 226;
                        objCurrentArr[2] = objCurrent.m_dtmOpenDate;
                        objCurrentArr[3] = objCurrent.m_dtmModifyDate;
                        objCurrentArr[24] = objCurrent.m_strCreateUserID;
                        
                        //呈现日期
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                        {
                            // The date is shown only when the day differs from the previous
                            // record's; the time is shown whenever the full date-time differs.
                            // Example: previous 08:00 and this 14:00 on the same day gives the
                            // time only; the exact same instant gives neither.
                            objCurrentArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (this.m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objCurrentArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }
                    #region 意识
                    // Each field block follows one pattern. It builds DST XML from this value when
                    // the next record with the same create and open dates holds a different value;
                    // otherwise the XML is "<root />". The text turns red when the previous record
                    // with the same dates had this field empty and nothing has been dropped yet.
                    // isConscious is reset after each use, so every field is judged on its own.
                    bool isConscious = false;//是否变色
                    string strInnerText = objCurrent.m_strCONSCIOUS_RIGHT;
                    string strDSTXml = "<root />";
                    
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                      string.IsNullOrEmpty(objPrevious.m_strCONSCIOUS_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }
                 
                    clsDSTRichTextBoxValue objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious = false;
                    }
                    // Slot 6 feeds the column from x 120 to 160 in the row printer.
                    objCurrentArr[6] = objDSTRo;
                    #endregion

                    #region 体温
                    strInnerText = objCurrent.m_strTEMPERATURE_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                  string.IsNullOrEmpty(objPrevious.m_strTEMPERATURE_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }

                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious = false;
                    }
                    // Slot 7, temperature, prints in x 160 to 210.
                    objCurrentArr[7] = objDSTRo;
                    #endregion

                    #region 脉搏
                    strInnerText = objCurrent.m_strPULSE_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                  string.IsNullOrEmpty(objPrevious.m_strPULSE_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }

                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious = false;
                    }
                    // Slot 8, pulse, prints in x 210 to 270.
                    objCurrentArr[8] = objDSTRo;
                    #endregion

                    #region 呼吸
                    strInnerText = objCurrent.m_strBREATHING_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                  string.IsNullOrEmpty(objPrevious.m_strBREATHING_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }

                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious=false;
                    }
                    // Slot 9, breathing, prints in x 270 to 310.
                    objCurrentArr[9] = objDSTRo;
                    #endregion

                    #region 血压
                    strInnerText = objCurrent.m_strBLOODPRESS_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                 string.IsNullOrEmpty(objPrevious.m_strBLOODPRESS_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }
                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious= false;
                    }
                    // Slot 10 keeps the whole blood-pressure text; the row printer splits it at
                    // '/'.
                    objCurrentArr[10] = objDSTRo;
                    #endregion

                    #region 血氧饱和度
                    strInnerText = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                 string.IsNullOrEmpty(objPrevious.m_strBLOODOXYGEN_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }
                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious= false;
                    }
                    // Slot 11, oxygen saturation, prints in x 380 to 430.
                    objCurrentArr[11] = objDSTRo;
                    #endregion

                    #region 饮食
                    strInnerText = objCurrent.m_strDIET_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strDIET_RIGHT != objCurrent.m_strDIET_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strDIET_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                 string.IsNullOrEmpty(objPrevious.m_strDIET_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }
                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious = false;
                    }
                    objCurrentArr[12] = objDSTRo;
                    #endregion

                    #region 吸氧方式
                    strInnerText = objCurrent.m_strOXYGENWAY_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strOXYGENWAY_RIGHT != objCurrent.m_strOXYGENWAY_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strOXYGENWAY_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                 string.IsNullOrEmpty(objPrevious.m_strOXYGENWAY_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }
                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious = false;
                    }
                    // Slots 13 and 14 fill the two halves under the shared oxygen heading.
                    objCurrentArr[13] = objDSTRo;
                    #endregion

                    #region 吸氧流量
                    strInnerText = objCurrent.m_strOXYGENFLOW_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strOXYGENFLOW_RIGHT != objCurrent.m_strOXYGENFLOW_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strOXYGENFLOW_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                 string.IsNullOrEmpty(objPrevious.m_strOXYGENFLOW_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }
                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious = false;
                    }
                    objCurrentArr[14] = objDSTRo;
                    #endregion

                    #region 咳嗽
                    strInnerText = objCurrent.m_strCOUGH_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strCOUGH_RIGHT != objCurrent.m_strCOUGH_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCOUGH_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                 string.IsNullOrEmpty(objPrevious.m_strCOUGH_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }
                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious = false;
                    }
                    objCurrentArr[15] = objDSTRo;
                    #endregion

                    #region 吐痰
                    strInnerText = objCurrent.m_strEXPECTORATION_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strEXPECTORATION_RIGHT != objCurrent.m_strEXPECTORATION_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strEXPECTORATION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                 string.IsNullOrEmpty(objPrevious.m_strEXPECTORATION_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }
                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious = false;
                    }
                    objCurrentArr[16] = objDSTRo;
                    #endregion

                    #region 大便性质
                    strInnerText = objCurrent.m_strSTOOLCHARACTER_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strSTOOLCHARACTER_RIGHT != objCurrent.m_strSTOOLCHARACTER_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strSTOOLCHARACTER_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                 string.IsNullOrEmpty(objPrevious.m_strSTOOLCHARACTER_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }
                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious = false;
                    }
                    // Slots 17 to 19 fill the three stool sub-columns from x 660 to 780.
                    objCurrentArr[17] = objDSTRo;
                    #endregion

                    #region 大便次数
                    strInnerText = objCurrent.m_strSTOOLVIEWS_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strSTOOLVIEWS_RIGHT != objCurrent.m_strSTOOLVIEWS_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strSTOOLVIEWS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                 string.IsNullOrEmpty(objPrevious.m_strSTOOLVIEWS_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }
                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious = false;
                    }
                    objCurrentArr[18] = objDSTRo;
                    #endregion

                    #region 大便量
                    strInnerText = objCurrent.m_strSTOOLVOLUME_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strSTOOLVOLUME_RIGHT != objCurrent.m_strSTOOLVOLUME_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strSTOOLVOLUME_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                 string.IsNullOrEmpty(objPrevious.m_strSTOOLVOLUME_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }
                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious = false;
                    }
                    objCurrentArr[19] = objDSTRo;
                    #endregion

                    #region 自定义1
                    strInnerText = objCurrent.m_strCUSTOM1_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                 string.IsNullOrEmpty(objPrevious.m_strCUSTOM1_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }
                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious = false;
                    }
                    // Slots 20 and 21 print under the custom labels at x 780 and 830.
                    objCurrentArr[20] = objDSTRo;
                    #endregion

                    #region 自定义2
                    strInnerText = objCurrent.m_strCUSTOM2_RIGHT;
                    strDSTXml = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrevious != null && objPrevious.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPrevious.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                 string.IsNullOrEmpty(objPrevious.m_strCUSTOM2_RIGHT) && !blnExisting)
                    {
                        isConscious = true;
                    }
                    objDSTRo = new clsDSTRichTextBoxValue();
                    objDSTRo.m_strText = strInnerText;
                    objDSTRo.m_strDSTXml = strDSTXml;
                    if (isConscious)
                    {
                        objDSTRo.m_clrTextColor = Color.Red;
                        isConscious = false;
                    }
                    objCurrentArr[21] = objDSTRo;
                    #endregion

                    // Because of the break, this runs at most once per record. It takes the next
                    // unconsumed notes entry in order, which is record ia's own.
                    while (intCurrentDetail < objRecorValArr.Count)
                    {
                        // Each line of this record's notes becomes a row. The first row keeps all
                        // the fields built above and gets the first signer's last name in slot 23;
                        // every row gets its notes line in slot 22, and later rows are fresh
                        // arrays holding only that line. If the split gave no lines, the record
                        // adds no row.
                        for (int ib = 0; ib < ((string[])((object[])(objRecorValArr[intCurrentDetail]))[0]).Length; ib++)
                        {
                            sign++;
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)//只取第一行的签名为打印护理
                            {
                                strInnerText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                objCurrentArr[(int)enmItemDefination.RecordSign1] = strInnerText; 
                            }
                            if (ib < ((string[])((object[])(objRecorValArr[intCurrentDetail]))[0]).Length)
                            {
                                strInnerText = ((string[])((object[])(objRecorValArr[intCurrentDetail]))[0])[ib];
                                strDSTXml = ((string[])((object[])(objRecorValArr[intCurrentDetail]))[1])[ib];
                                objDSTRo = new clsDSTRichTextBoxValue();
                                objDSTRo.m_strText = strInnerText;
                                objDSTRo.m_strDSTXml = strDSTXml;
                                objCurrentArr[(int)enmItemDefination.RecordContent] = objDSTRo;
                            }
                            objValArr.Add(objCurrentArr);
                            objCurrentArr = new Object[25];
                        }
                        sign = 0;
                        // Updated only after the record's rows exist, so the next record's date
                        // and time blanking compares against this one.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intCurrentDetail++;
                        blnExists = true;
                        break;
                    }

                    // Fallback for a record that consumed no notes entry once all entries are
                    // used. It clears the date when the day repeats and adds one row per signer,
                    // the first carrying the first signer's name; with no signers it adds no row.
                    if (blnExists == false && intCurrentDetail == objRecorValArr.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objCurrentArr[4] = null;
                        }
                        int count = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int j = 0; j < count; j++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)//只取第一行的签名.
                                {
                                    strInnerText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objCurrentArr[(int)enmItemDefination.RecordSign1] = strInnerText; 
                                }
                            }
                            objValArr.Add(objCurrentArr);
                            objCurrentArr = new Object[25];
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate; 
                        sign = 0;
                    }
                }
                //剩余特殊情况记录的处理
                while (intCurrentDetail < objRecorValArr.Count && objRecorValArr.Count > 0)
                {
                    if (intRowOfCurrentDetail < ((string[])((object[])(objRecorValArr[intCurrentDetail]))[0]).Length)
                    {
                        for (int ic = intRowOfCurrentDetail; ic < ((string[])((object[])(objRecorValArr[intCurrentDetail]))[0]).Length; ic++)
                        {
                            objCurrentArr = new Object[25];
                            this.m_mthSetOtherDetail((object[])objRecorValArr[intCurrentDetail], intCurrentDetail, ic, null, out objCurrentArr);
                            if (ic == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != this.m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objCurrentArr[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objCurrentArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intCurrentDetail++;
                        intRowOfCurrentDetail = 0;
                    }
                }

                // Copies the collected rows into the jagged array that the row printer indexes as
                // [row][slot].
                object[][] objReturn = new object[objValArr.Count][];
                for (int iaa = 0; iaa < objValArr.Count; iaa++)
                {
                    objReturn[iaa] = (object[])objValArr[iaa];
                }
                return objReturn;
            }
            catch (Exception e)
            {
                // The error is shown and null is returned, which the caller treats as a record
                // with nothing to print.
                MessageBox.Show( e.Message );
                return null;
            }
        }
        /// <summary>
        /// Builds a 25-slot row holding only line intRowOfCurrentDetail of a notes entry, as text
        /// plus XML in slot 22.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsPaediatricsNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[25];
            string strText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue objDST = new clsDSTRichTextBoxValue();
            objDST.m_strText = strText;
            objDST.m_strDSTXml = strXml;
            objOtherDetail[22] = objDST;
        }
        /// <summary>
        /// XML counterpart of m_strConvertObjectValue: returns the DST XML of a
        /// clsDSTRichTextBoxValue, and "&lt;root /&gt;" for null, a null XML or any other type.
        /// </summary>
        private string m_strGetXml(object obj)
        {
            clsDSTRichTextBoxValue objRecord;
            string strReturn = "";
            if (obj == null)
            {
                strReturn = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                objRecord = (clsDSTRichTextBoxValue)obj;
                strReturn = objRecord.m_strDSTXml == null ? "<root />" : objRecord.m_strDSTXml;
            }
            else
            {
                strReturn = "<root />";
            }
            return strReturn;
        }



        /// <summary>
        /// Fixed positions for the title-block items. Any key without a case falls to (400, 400).
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }
            //指定打印项所在区域领域。

            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // Each value sits 50 to the right of its label (60 for the inpatient number), with
                // all pairs on y 130 below the title at y 65. Example: BedNo_Title is at (80, 130)
                // and BedNo at (130, 130).
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName: return new PointF(500,40);
                    case (int)enmItemDefination.Page_Name_Title: return new PointF(500, 65);
                    case (int) enmItemDefination.BedNo_Title: return new PointF(80, 130);
                    case (int)enmItemDefination.BedNo: return new PointF(130, 130);
                    case (int)enmItemDefination.Name_Title:return new PointF(190, 130);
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


    }
}
