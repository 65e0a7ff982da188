/*
 * Prints the hematology nursing record sheet for one patient: a header with patient details, a
 * fixed ruled grid of vital-sign, intake/output, symptom and note columns, and up to 16 data rows
 * per page. A caller either loads patient data with m_mthSetPrintInfo and lets
 * m_mthInitPrintContent fetch records through clsRecordsDomain, or hands over a ready
 * clsPrintInfo_HematologyDept through m_mthSetPrintContent. m_mthInitPrintTool must run before any
 * page is drawn, because it creates the fonts, brush and page settings that the drawing methods
 * use. On each page, m_mthAddDataToGrid turns stored records into 33-slot row arrays with
 * m_objGetRecordsValueArr and prints them one by one, keeping its place in fields so the next page
 * resumes where the last one stopped. m_mthEndPrint writes first-print dates back, and
 * m_mthEndPrintSub resets the paging fields for the next job.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;
using jalmeDor.Pub.PrintPreview;
namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// All paging state lives in instance fields, so one instance drives one print job at a time;
    /// between jobs, m_mthEndPrint resets that state through m_mthEndPrintSub.
    /// </summary>
    public class clsHematologyDept_PrintTool:infPrintRecord
    {
        /// <summary>
        /// Assigned only in m_mthInitPrintContent. m_mthEndPrint uses the same instance to write
        /// first-print dates back for the records that were loaded.
        /// </summary>
        private clsRecordsDomain m_objRecordsDomain;
        /// <summary>
        /// Holds the patient header fields and the record arrays. It is built by m_mthSetPrintInfo
        /// plus m_mthInitPrintContent, or supplied whole through m_mthSetPrintContent(object).
        /// </summary>
        private clsPrintInfo_HematologyDept m_objPrintInfo;
        private int intCaseRowCount;
        private string[] strCurrentCaseTextArr;
        private string[] strCurrentCaseXmlArr;
        private string[] strCurrentCaseCreateDateArr;
        /// <summary>
        /// Rows of the record now being printed, each an object[33]. Slots 0-5 hold the time
        /// stamps, date and time; 6-29 the grid columns from consciousness to the custom item; 30
        /// one special-record piece; 31 the signer; 32 the creating user. The array is rebuilt for
        /// every record on every page.
        /// </summary>
        private object[][] objDataArr;
        private bool m_bSummaryRow;
        /// <summary>
        /// Record time of the last record turned into rows. Its calendar day decides whether the
        /// next row shows a date. m_mthAddDataToGrid restores it on a page break, so the rebuilt
        /// rows on the next page get the same date suppression.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// Row position on the current page, from 0 to 15. m_blnCheckPageChange puts it back to 0
        /// once it passes 15.
        /// </summary>
        private int m_intCurrentPagePrintRow;
        /// <summary>
        /// Index into objDataArr of the next row to print. It survives a page break, so the same
        /// record resumes at that row, and it is zeroed when a record is finished.
        /// </summary>
        private int m_intCurrentContentRow;
        private int m_intMainCurrentPagePrintRow;
        /// <summary>
        /// Index into m_objTransDataArr of the record being printed. Each page of
        /// m_mthAddDataToGrid starts its loop here.
        /// </summary>
        private int m_intMainCurrentContentRow;
        /// <summary>
        /// Print data typed as clsHematologyDept_DataInfo, mirrored into
        /// m_objPrintInfo.m_objPrintDataArr. While it is null or empty, m_objGetPrintInfo returns
        /// null.
        /// </summary>
        private clsHematologyDept_DataInfo[] m_objPrintDataArr;
        private clsPrintRichTextContext m_objPrintContext;
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        private Font m_fotTinyFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Advances in step with m_intCurrentContentRow. The row loop in m_mthAddDataToGrid ends
        /// when it reaches objDataArr.Length.
        /// </summary>
        private int m_intCurrentRecord;
        private int m_intNowRowInOneRecord;
        private string[][] m_strValueArr;
        private clsPrintPageSettingForRecord m_objPageSetting;
        private int m_intRowNumberForPrintData;
        private int m_intRowNumberInValueArr;
        private int m_intRowNumberInTempArr;
        /// <summary>
        /// Record being converted in m_objGetRecordsValueArr. After that loop it still holds the
        /// last record visited, and the pass over leftover note entries reads its date and time.
        /// </summary>
        private clsHematologyDept_VO objCurrent;
        /// <summary>
        /// Counts the rows emitted for the current record, so only the first row gets the signer's
        /// name. It is set back to 0 after each record.
        /// </summary>
        private int sign;
        /// <summary>
        /// True when data is fetched through clsRecordsDomain and false when a finished bundle is
        /// handed in. m_mthEndPrint writes first-print dates only when it is true.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Cleared once content is loaded, so m_objGetPrintInfo does not fetch again.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Heading text of the custom-item column, shared by the whole job. It takes the last
        /// non-empty m_strCUSTOM_NAME met while building rows and is redrawn with every printed
        /// row.
        /// </summary>
        private string strCustomName = "";
        private string m_strCanModifyTime = "";
        /// <summary>
        /// Last non-empty date drawn in the date column. It is repeated on the first row of a new
        /// page when that row carries no date of its own.
        /// </summary>
        private string strTempDate = string.Empty;
        private int m_intPosY = 280;
        private int intTempDeltaY = 40;
        /// <summary>
        /// Page number drawn at the foot of each page. m_blnCheckPageChange increments it, and
        /// m_mthInitPrintTool and m_mthEndPrintSub set it back to 1.
        /// </summary>
        private int intNowPage = 1;
        private bool m_blnBeginPrintNewRecord = true;
        private bool blnBeginPrintNewRecord = true;
        private int intNowRow = 1;

        public clsHematologyDept_PrintTool()
        {
            // Reads system setting "3001", scoped by the global m_strHJALRIRIAID_CHR.
            // m_objGetRecordsValueArr reads the same setting again and parses it as its hour
            // threshold.
            m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// Starts a data-source job by copying header fields from the patient into a new
        /// clsPrintInfo_HematologyDept. Each field falls back to an empty string, or
        /// DateTime.MinValue, when the patient is null. An empty inpatient id later makes
        /// m_mthInitPrintContent skip loading, and the pages come out as a blank form with only the
        /// frame and page number.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
           m_blnIsFromDataSource = true;
           #region 初始化打印对象

           clsEmrPatient_VO objPatient = (clsEmrPatient_VO)p_objPatient;

           m_objPrintInfo = new clsPrintInfo_HematologyDept();
           m_objPrintInfo.m_strInPatentID = objPatient != null ? objPatient.m_strINPATIENTID_CHR : "";
           m_objPrintInfo.m_strPatientName = objPatient != null ? objPatient.m_strLASTNAME_VCHR : "";
           m_objPrintInfo.m_strSex = objPatient != null ? objPatient.m_strSEX_CHR : "";
           m_objPrintInfo.m_strAge = objPatient != null ? objPatient.m_strAGELONG_CHR : "";
           m_objPrintInfo.m_strBedName = objPatient != null ? objPatient.m_strCODE_CHR : "";
           m_objPrintInfo.m_strDeptName = objPatient != null ? objPatient.m_strDeptName : "";
           m_objPrintInfo.m_strAreaName = objPatient != null ? objPatient.m_strAreaName : "";
           // The open date is stored as given. The record fetch in m_mthInitPrintContent is keyed
           // by the register id instead.
           m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
           m_objPrintInfo.m_StrRegisterId = objPatient != null ? objPatient.m_strREGISTERID_CHR : "";
           m_objPrintInfo.m_strHISInPatientID = objPatient != null ? objPatient.m_strHISInPatientID : "";
           m_objPrintInfo.m_dtmHISInPatientDate = objPatient != null ? objPatient.m_dtmHISInDate : DateTime.MinValue;

           #endregion
        }
        /// <summary>
        /// Loads this patient's records through a nursing-record clsRecordsDomain.
        /// m_mthSetPrintInfo must be called first. The method returns quietly when the inpatient id
        /// is empty or the fetch returns 0 or less; in those cases m_blnWantInit stays true, so a
        /// later m_objGetPrintInfo tries again.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            #region 打印内容初始化
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.NursingRecord);
            // Fills three arrays inside m_objPrintInfo by ref: the records, their first-print
            // dates and their is-first-print flags. m_mthEndPrint reads all three by the same
            // index.
            long lngRes = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0, ref m_objPrintInfo.m_objTransDataArr, ref m_objPrintInfo.m_dtmFirstPrintDateArr, ref m_objPrintInfo.m_blnIsFirstPrintArr);

            // When the result is 0 or negative, nothing is converted and m_objPrintDataArr keeps
            // whatever it held before.
            if (lngRes <= 0)
            {
                return;
            }
            m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);
            // The converted array goes back into the bundle so m_objGetPrintInfo can hand it out
            // whole.
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            m_blnWantInit = false;
            #endregion
        }
        /// <summary>
        /// Accepts a prepared clsPrintInfo_HematologyDept and uses its m_objPrintDataArr as it is,
        /// with no database access. Because this switches off data-source mode, m_mthEndPrint later
        /// skips writing first-print dates. The argument must not be null, since GetType is called
        /// on it.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // The match is on the simple type name, so a derived type is refused even though the
            // cast would succeed.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_HematologyDept")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }

            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_HematologyDept)p_objPrintContent;
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            m_blnWantInit = false;
        }
        /// <summary>
        /// Returns the print bundle, loading it first in data-source mode if it has not been loaded
        /// yet. A null result means there is nothing to print: m_mthSetPrintInfo was never called,
        /// or the print data is missing or empty.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            #region 返回打印信息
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
            // Supplied bundles pass through the same emptiness test as loaded ones.
            if (m_objPrintInfo.m_objPrintDataArr == null ||
                m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            return m_objPrintInfo;
            #endregion
        }
        /// <summary>
        /// Creates the drawing resources and resets the record cursor and page number. It must run
        /// before any page is drawn or m_mthDisposePrintTools is called, because those methods use
        /// these fields directly.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            #region 初始化打印过程中的附属工具

            // m_fotHeaderFont draws the date and time headings, m_fotSmallFont the patient fields,
            // page number and column headings, and m_fotTinyFont the values inside the grid.
            m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotSmallFont = new Font("SimSun", 12f);
            m_fotTinyFont = new Font("SimSun", 9);
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
            m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
            #endregion
        }
        /// <summary>
        /// Releases the fonts, pen and brush made by m_mthInitPrintTool. Calling it before that
        /// method has run throws, because the fields are still null.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            #region 释放打印过程中的附属工具

            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();

            #endregion
        }
        /// <summary>
        /// Interface entry for the start of a job. The argument must be a PrintEventArgs.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// Interface entry for one page. The argument must be a PrintPageEventArgs; each call draws
        /// the frame and data of a single page and sets HasMorePages when rows remain.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg) 
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// Opens frmPrintPreviewDialogPF modally and lets it drive printing through four events.
        /// Begin and end map to m_mthBeginPrint and m_mthEndPrint. Each page is drawn in two
        /// passes: a content pass through m_mthAddDataToGrid and a frame pass for the title, ruling
        /// and headings. m_mthInitPrintTool must have run first.
        /// </summary>
        public void m_mthPrintPage(PageSettings p_pstDefault) 
        {
            frmPrintPreviewDialogPF frm = new frmPrintPreviewDialogPF();
            frm.m_evtBeginPrint += new PrintEventHandler(this.frmPreview_m_evtBeginPrint);
            frm.m_evtEndPrint +=new PrintEventHandler(frmPreview_m_evtEndPrint);
            frm.m_evtPrintContent +=new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            frm.m_evtPrintFrame +=new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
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
        /// <summary>
        /// Content pass: data rows and page number only, with no ruling.
        /// </summary>
        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            m_mthAddDataToGrid(e);
        }
        /// <summary>
        /// Frame pass, in the same order m_mthPrintPageSub uses: title block, ruling, then column
        /// headings.
        /// </summary>
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            m_mthPrintTitleInfo(e);
            m_mthPrintRectangleInfo(e);
            m_mthPrintHeaderInfo(e);
        }
        /// <summary>
        /// Runs after a job. When content came from the data source for a real patient and the job
        /// was not cancelled, it records which records were printed for the first time. In every
        /// case it then resets paging through m_mthEndPrintSub.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            #region 打印完成后事件
         // With a supplied bundle or an empty patient id there is nothing to write back, so only
         // the reset is done.
         if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
         {
             m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
             return;
         }
            // Only a completed job counts as printed; a cancelled one leaves the first-print data
            // untouched.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_blnIsFirstPrintArr!=null)
            {
                //循环检查,将首次打印的内容的首次打印时间至有效日期
                ArrayList lstFlagArr = new ArrayList();
                ArrayList lstOpenDateArr = new ArrayList();
                int intPrintIndex = -1;
                // Collects the flag and open date of every record whose is-first-print entry is
                // true. intPrintIndex ends on the last such index, and that record's first-print
                // date is sent for all of them. For example, flags false, true, true select
                // indexes 1 and 2 and send the date stored at index 2.
                for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                {
                    if (m_objPrintInfo.m_blnIsFirstPrintArr[i])
                    {
                        lstFlagArr.Add(m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                        lstOpenDateArr.Add(m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                        intPrintIndex = i;
                    }
                }
                // When no record was printed for the first time, nothing is written.
                if (intPrintIndex >= 0)
                {
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId, (int[])lstFlagArr.ToArray(typeof(int)), (DateTime[])lstOpenDateArr.ToArray(typeof(DateTime)), m_objPrintInfo.m_dtmFirstPrintDateArr[intPrintIndex]);
                }
            }
            #endregion
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }


        /// <summary>
        /// 对转抄数据进行整理
        /// </summary>
        /// <param name="p_objTransDataArr"></param>
        /// <param name="p_dtmFirstPrintDate"></param>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try
            {
                //检查打印数据的正确性
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }
                m_objPrintDataArr = new clsHematologyDept_DataInfo[p_objTransDataArr.Length];
                ArrayList lstPrintDataArr = new ArrayList();
                lstPrintDataArr.AddRange(p_objTransDataArr);
                m_objPrintDataArr = (clsHematologyDept_DataInfo[])lstPrintDataArr.ToArray(typeof(clsHematologyDept_DataInfo));
            }
            catch (Exception objException)
            {
                System.Console.WriteLine(objException.Message);
            }
        }


        #region 对打印数据排序
        /// <summary>
        /// 对打印数据进行排序，排序原则是按转抄的开始时间进行
        /// </summary>
        /// <param name="p_objTansDataInfoArr"></param>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            ArrayList lstTransDataInfo = new ArrayList(p_objTansDataInfoArr);

            lstTransDataInfo.Sort();

            p_objTansDataInfoArr = (clsTransDataInfo[])lstTransDataInfo.ToArray(typeof(clsTransDataInfo));
        }
        #endregion


        /// <summary>
        /// Loads content lazily when no record array exists yet. m_objPrintInfo must already be
        /// set, because it is dereferenced before the check.
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }
        }

        /// <summary>
        /// 打印护理记录单
        /// </summary>
        /// <param name="p_objPrintPageArg"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            try
            {				
                p_objPrintPageArg.HasMorePages = false;

            
            
                // The frame is drawn before the data, so cell text is painted over the ruling.
                m_mthPrintTitleInfo(p_objPrintPageArg);
                m_mthPrintRectangleInfo(p_objPrintPageArg);
                m_mthPrintHeaderInfo(p_objPrintPageArg);
                m_mthAddDataToGrid(p_objPrintPageArg);
            
            
            }
            catch (Exception objException)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(objException.Message + "\r\n" + objException.StackTrace);
            }
        }
        /// <summary>
        /// Resets the record cursor, the row inside the record, the page row and the page number,
        /// so the next job starts from the first record on page 1.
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
        /// <summary>
        /// Draws the page title and the patient line above the grid. Each label is a fixed string
        /// with underscores drawn at its *_Title point, and the value is drawn over it at a point
        /// 50 units to the right (60 for the inpatient number). All of them sit at y 130, between
        /// the rule at y 110 and the top of the grid at y 150.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            clsEveryRecordPageInfo p_objRecordPageInfo = new clsEveryRecordPageInfo();
            p_objRecordPageInfo.strAge = m_objPrintInfo.m_strAge;
            p_objRecordPageInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            p_objRecordPageInfo.strBedNo =m_objPrintInfo.m_strBedName;
            p_objRecordPageInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            p_objRecordPageInfo.strSex = m_objPrintInfo.m_strSex;

            p_objRecordPageInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            // The inpatient number shown is the HIS inpatient id, not m_strInPatentID.
            p_objRecordPageInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            p_objRecordPageInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            p_objRecordPageInfo.strPrintDate = m_objPrintInfo.m_strInPatentID != "" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";

            // The title is drawn with a new 18-point font on each page, at the Page_Name_Title
            // point (480, 65).
            e.Graphics.DrawString("护理记录单（血液科）", new Font("黑体", 18f), m_slbBrush,m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            //paint the line
            Pen p=new Pen(System.Drawing.Color.Black,3.0f);
            // A 3-unit rule from x 80 to 1080 at y 110 separates the title from the patient line.
            e.Graphics.DrawLine(p,80,110,1080,110);

            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(p_objRecordPageInfo.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));  
            
            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(p_objRecordPageInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));

            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(p_objRecordPageInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));
            
            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(p_objRecordPageInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));

            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(p_objRecordPageInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));

        }

        /// <summary>
        /// Draws text centred in a box that runs from x to x1 and is y1 - y high, picking the box
        /// and font by comparing the length with iLimitLenth. Up to the limit, it uses fotNormal at
        /// y + yOff; exactly one over, fotSmall at the same place; two or more over, fotSmall at y
        /// + 1, giving wrapped lines more room. With limit 6: 6 chars are normal, 7 are small in
        /// the same spot, 8 are small and raised to y + 1. LineLimit drops any last line that would
        /// only partly fit.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF r = new RectangleF(x, y + 1,x1-x,y1-y );
            RectangleF r1 = new RectangleF(x, y+yOff,x1-x,y1-y);
            StringFormat fmt = new StringFormat();
            fmt.Alignment = StringAlignment.Center;
            fmt.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, r, fmt);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, r1, fmt);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, r1, fmt);
            }
        }
        /// <summary>
        /// Single-font form: the text is centred between x and x1 starting at y + yOff, with no
        /// length test.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal,  float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF r1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat fmt = new StringFormat();
            fmt.Alignment = StringAlignment.Center;
            fmt.FormatFlags = StringFormatFlags.LineLimit;
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, r1, fmt);

        }

       /// <summary>
       /// Wraps a field value, together with the modifying user's id and name, into DST markup
       /// through ctlRichTextBox.clsXmlTool, using black text on white. It tags a value that the
       /// next revision of the same record changes.
       /// </summary>
       private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);

        }
        /// <summary>
        /// Chooses the box the same way as the PrintPageEventArgs form, but always draws with
        /// m_fotSmallFont and a black brush, whatever fonts are passed. The column headings call it
        /// with limit 0: text of two or more chars goes to y + 1, while a single char or empty text
        /// goes to y + yOff, which with yOff 0 is y.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            RectangleF r = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF r1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat fmt = new StringFormat();
            fmt.Alignment = StringAlignment.Center;
            fmt.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, r, fmt);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, r1, fmt);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, r1, fmt);
            }
        }
        /// <summary>
        /// Draws the column headings inside the header band from y 150 to 270, with x ranges that
        /// match the vertical rules of m_mthPrintRectangleInfo. The bands are: consciousness
        /// 120-140; pupils 140-220, split into diameter and light reflex, each left and right; T,
        /// P/HR, R, BP and oxygen saturation 220-380; intake 380-440 and output 440-500, each split
        /// into content and ml; symptom columns 500-780; special record 820-1060; nurse signature
        /// 1060-1130. A \n stacks a heading vertically in its narrow column.
        /// </summary>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush,50,170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush,80,240);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 190, 140, 190, 0, 0, "意\n识",e.Graphics);

            
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0,140,157,220,157,0,0, "瞳孔",e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0,140,180,180,180,0,0, "直径\n mm",e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 180, 220, 180, 0, 0, "对光\n反射", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0,140,235, 160, 235, 0, 0, "左",e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0,160,235, 180, 235, 0, 0, "右",e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 180, 235, 200, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 200, 235, 220, 235, 0, 0, "右", e.Graphics);
           
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 220, 157, 250, 157, 0, 0, "T\n\n\n℃", e.Graphics);                        
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 250, 147, 280, 147, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics); 
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 280, 157, 310, 157, 0, 0, "R\n\n次\n/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 310, 157, 350, 157, 0, 0, "BP\n\nmm\nHg", e.Graphics);           
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 350, 157, 380, 157, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);
            

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 380, 157, 440, 157, 0, 0, "入", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 380, 205, 410, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 410, 205, 440, 205, 0, 0, "量\nml", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 440, 157, 500, 157, 0, 0, "出", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 440, 205, 470, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 470, 205, 500, 205, 0, 0, "量\nml", e.Graphics);

            m_mthDrawMultiString(new Font("宋体", 8f), new Font("宋体", 8f), 0, 500, 185, 530, 185, 0, 0, "贫血貌", e.Graphics);
            

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 530, 155, 680, 155, 0, 0,"出血", e.Graphics); 
            // These two narrow bleeding sub-headings are drawn directly at fixed points inside
            // cells 530-560 and 560-590, not centred.
            e.Graphics.DrawString("皮\n肤\n出\n血\n点\n/\n斑", new Font("宋体", 8f), m_slbBrush, 537, 180);
            e.Graphics.DrawString("口\n腔\n黏\n膜\n出\n血", new Font("宋体", 8f), m_slbBrush, 567, 180);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 590, 185, 620, 185, 0, 0, "视物模糊", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 620, 185, 650, 185, 0, 0, "大便颜色", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 650, 185, 680, 185, 0, 0, "小便颜色", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 680, 195, 710, 195, 0, 0, "感染", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 710, 195, 740, 195, 0, 0, "眩晕", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 740, 195, 780, 195, 0, 0, "乏\n力", e.Graphics);

            // The custom column at 780-820 gets no heading here; m_blnPrintOneRowValueCS draws
            // strCustomName there with every row.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 820, 190, 1060, 190, 0, 0, "特殊情况记录", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 190, 1130, 190, 0, 0, "护士\n签名", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 165, 1130, 165, 0, 0, "", e.Graphics);
        }

        /// <summary>
        /// Rules the grid with horizontal lines every 30 units from y 150 to 750 and vertical lines
        /// down to y 750, plus the header's partial lines and diagonals. Rows 0-3 (y 150-270) form
        /// the heading band, and rows 4-19 give the 16 data rows that m_blnCheckPageChange allows
        /// per page.
        /// </summary>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            int intTemp = 0;
            // Header rows i = 1 and 2 are drawn only in part. For i = 1, the loop draws the
            // date/time corner diagonal from (120, 150) to (40, 270) and a line at y 180 under the
            // pupil-to-BP, intake/output and bleeding groups. For i = 2, it draws y 220 under the
            // pupil sub-headings and then bumps i, so y 240 (i = 3) is skipped and the band stays
            // open down to y 270.
            for (int i = 0; i <= 20; i++)
            {
                if (i != 1 && i != 2)
                {
                    e.Graphics.DrawLine(m_GridPen, 40, 150 + 30 * i, 1130, 150 + 30 * i);
                }
                else if (i == 1)
                {
                    e.Graphics.DrawLine(m_GridPen, 120, 150, 40, 150 + 30 * (3 + i));
                    e.Graphics.DrawLine(m_GridPen, 140, 150 + 30 * i, 350, 150 + 30 * i);
                    e.Graphics.DrawLine(m_GridPen, 380, 150 + 30 * i, 500, 150 + 30 * i);
                    e.Graphics.DrawLine(m_GridPen, 530, 150 + 30 * i, 680, 150 + 30 * i);
                }
                else if (i == 2)
                {
                    e.Graphics.DrawLine(m_GridPen, 140, 150 + 30 * i + 10, 220, 150 + 30 * i + 10);
                    i++;
                }
            }
            // intTemp 600 puts the lower end of every vertical at y 750, the last horizontal line.
            // Sub-column rules start at y 180 or 220 so they do not cut through their group
            // heading.
            intTemp = 600;
            e.Graphics.DrawLine(m_GridPen, 40, 150, 40, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 120, 150, 120, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 140, 150, 140, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 160, 220, 160, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 180, 180, 180, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 200, 220, 200, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 220, 150, 220, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 250, 150, 250, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 280, 150, 280, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 310, 150, 310, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 350, 150, 350, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 380, 150, 380, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 410, 180, 410, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 440, 150, 440, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 470, 180, 470, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 500, 150, 500, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 530, 150, 530, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 560, 180, 560, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 590, 180, 590, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 620, 180, 620, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 650, 180, 650, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 680, 150, 680, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 710, 150, 710, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 740, 150, 740, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 780, 150, 780, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 820, 150, 820, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 1060, 150, 1060, 150 + intTemp);
            e.Graphics.DrawLine(m_GridPen, 1130, 150, 1130, 150 + intTemp);

            // A slash from upper right to lower left crosses the BP cell (x 310-350) of each data
            // row, j = 4 to 19. It separates the two blood-pressure parts that
            // m_blnPrintOneRowValueCS places above-left and below-right.
            for (int j = 4; j < 20; j++)
            {
                e.Graphics.DrawLine(m_GridPen, 350, 150 + 30 * j, 310, 150 + 30 * (j + 1));
            }
        }

        /// <summary>
        /// Prints the data rows of one page. It restarts at record m_intMainCurrentContentRow and,
        /// inside that record, at row m_intCurrentContentRow, rebuilding the record's rows each
        /// time. When a row does not fit, it keeps its place, restores m_dtmPreRecordDate and asks
        /// for another page; otherwise it moves on to the next record at row 0. The page number is
        /// drawn first, so even a page without a patient id carries one.
        /// </summary>
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            //设置行坐标
            intNowRow = 1;
            // The page number sits at y 770, just below the last grid line at y 750.
            int intPosYtemp = 760;

            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940, intPosYtemp + 10);
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }


            m_intCurrentRecord = 0;

            
            
            for (int m_P = m_intMainCurrentContentRow; m_P < m_objPrintInfo.m_objTransDataArr.Length; m_P++)
            {

                clsHematologyDept_DataInfo objTransInfo = new clsHematologyDept_DataInfo();
                // Records must be clsHematologyDept_DataInfo; any other type throws
                // InvalidCastException here.
                objTransInfo = (clsHematologyDept_DataInfo)m_objPrintInfo.m_objTransDataArr[m_P];
                
                // Snapshot taken before m_objGetRecordsValueArr moves m_dtmPreRecordDate forward.
                // On a page break it is put back, so the same record is rebuilt with the same date
                // suppression on the next page.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                //获得转抄值的值对象
                objDataArr = m_objGetRecordsValueArr(objTransInfo);

                // A null row set means the record has neither records nor details, or its
                // conversion failed; the record is then skipped.
                if (objDataArr != null)
                {
                    // Resume inside the record at the row where the previous page stopped, or at
                    // 0.
                    m_intCurrentRecord = m_intCurrentContentRow;
                    while (m_intCurrentRecord < objDataArr.Length)
                    {
                        //打印一条数据记录
                        enmReturnValue enmRVType = m_blnPrintOneValueCS(e, m_intPosY);
                        if (enmRVType == enmReturnValue.Defalult)
                        {
                            e.HasMorePages = false;
                        }
                        // The page is full. m_blnPrintOneRowValueCS has not advanced
                        // m_intCurrentContentRow, so the unprinted row comes first on the next
                        // page, and returning here leaves m_intMainCurrentContentRow on this
                        // record.
                        if (enmRVType == enmReturnValue.IsFull)
                        {
                            m_intRowNumberForPrintData = m_intCurrentRecord;
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            m_intPosY = 280;
                            e.HasMorePages = true;
                            return;
                        }
                        if (enmRVType == enmReturnValue.NotFull)
                        {
                            e.HasMorePages = false;
                            blnBeginPrintNewRecord = true;
                        }

                        m_intCurrentRecord++;
                    }
                    // The record is done, so the next one starts at its first row.
                    m_intCurrentContentRow = 0;
                }
                // The record cursor advances only after a record is finished, so across a page
                // break it still points at the unfinished record.
                m_intMainCurrentContentRow++;

            }
            
        }
        /// <summary>
        /// Prints one row and, unless the page was full, clears the counters
        /// m_intRowNumberInValueArr and m_intRowNumberInTempArr.
        /// </summary>
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            enmReturnValue enmRV;
            enmRV = m_blnPrintOneRowValueCS(e);
            if (enmRV != enmReturnValue.IsFull)
            {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }
            return enmRV;
        }

        /// <summary>
        /// 打印一行记录
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            //检测是否应该跳页
            if (m_blnCheckPageChange(e))
            {
                return enmReturnValue.IsFull;
            }

            //自定义项目名称
            strCustomName = strCustomName.Replace("\r\n", "");
            // The heading is drawn at the header position of the custom column (780-820, y 190)
            // with line breaks removed, so it appears as soon as one row prints on a page.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 780, 190, 820, 190, 0, 0, strCustomName, e.Graphics);

            int intPosY = 150 + (m_intCurrentPagePrintRow + 3) * 30 + 23;
            int intPosY1 = 150 + (m_intCurrentPagePrintRow + 4) * 30 + 23;
            int intOffY = 15;
            object[] objRowValue = objDataArr[m_intCurrentContentRow];
            string strValue = "";

            //日期
            strValue = m_strConvertObjectValue(objRowValue[4]);
            if (strValue.Trim().Length != 0)
            {
                e.Graphics.DrawString(strValue, m_fotTinyFont, Brushes.Black, 46, intPosY + 10);
                strTempDate = strValue;
            }
            // A page whose first row has no date repeats the last date printed, so every page
            // shows which day it starts on.
            if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && strValue.Trim().Length == 0)
            {
                e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, 46, intPosY + 10);
            }

            //时间
            strValue = m_strConvertObjectValue(objRowValue[5]);
            if (strValue.Trim().Length != 0)
            {
                e.Graphics.DrawString(strValue, m_fotTinyFont, Brushes.Black, 60, intPosY + 25);
            }

            //意识至自定义项目的各列
            int[] intColumnXArr = new int[] { 120, 140, 160, 180, 200, 220, 250, 280, 310, 350, 380, 410, 440, 470, 500, 530, 560, 590, 620, 650, 680, 710, 740, 780, 820 };
            for (int i = 0; i < intColumnXArr.Length - 1; i++)
            {
                int intColumn = i + 6;
                int intPosX = intColumnXArr[i];
                int intPosX1 = intColumnXArr[i + 1];
                strValue = m_strConvertObjectValue(objRowValue[intColumn]);

                // Blood pressure is split on '/' so its parts sit on either side of the cell's
                // diagonal. For "120/80", "120" is centred in x 295-350 at intPosY + 9 and "80" in
                // x 317-350 at intPosY + 23, both with limit 4. A value without '/' is drawn
                // whole, with limit 6, in x 305-350.
                if (intColumn == 14)
                {
                    //血压
                    if (strValue != "")
                    {
                        string[] strBloodPressArr = strValue.Split('/');
                        if (strBloodPressArr.Length > 1)
                        {
                            m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, intPosX - 15, intPosY + 4, intPosX1, intPosY1 + 4, 5, intOffY - 10, strBloodPressArr[0], e);
                            m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, intPosX + 7, intPosY + 4, intPosX1, intPosY1 + 4, 15, intOffY + 4, strBloodPressArr[1], e);
                        }
                        else
                        {
                            m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intPosX - 5, intPosY + 4, intPosX1, intPosY1 + 4, 5, intOffY - 10, strBloodPressArr[0], e);
                        }
                    }
                }
                else if (strValue.Trim().Length != 0)
                {
                    // Every other cell uses limit 6, the tiny font and a box 30 high from intPosY
                    // + 15. A 7-char value stays there, while 8 or more chars start at intPosY + 1
                    // so their wrapped lines fit.
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intPosX, intPosY, intPosX1, intPosY1, 10, intOffY, strValue, e);
                }
            }

            // Cleared after the column loop. m_strConvertObjectValue sets it again whenever a
            // converted value has m_blnUnderDST.
            m_bSummaryRow = false;

            //特殊情况记录
            strValue = m_strConvertObjectValue(objRowValue[30]);
            string strValueXml = m_strGetXml(objRowValue[30]);
            clsPrintRichTextContext objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            objPrintContext.m_mthSetContextWithAllCorrect(strValue, strValueXml);
            if (strValue.Trim().Length != 0)
            {
                objPrintContext.m_mthPrintLine(240, 820, intPosY + intOffY, e.Graphics);
            }

            //护士签名
            strValue = m_strConvertObjectValue(objRowValue[31]);
            if (strValue.Trim().Length != 0)
            {
                if (strValue.Length > 5)
                {
                    e.Graphics.DrawString(strValue.Substring(0, 5), m_fotTinyFont, m_slbBrush, 1060, intPosY + 5);
                    e.Graphics.DrawString(strValue.Substring(5), m_fotTinyFont, m_slbBrush, 1060, intPosY + 25);
                }
                else
                {
                    e.Graphics.DrawString(strValue, m_fotTinyFont, m_slbBrush, 1060, intPosY + intOffY);
                }
            }

            // Both counters advance only after the row is drawn, so an IsFull return leaves that
            // row to be printed first on the next page.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;
            return enmReturnValue.NotFull;
        }

        /// <summary>
        /// Turns a row slot into display text. Null gives "", a clsDSTRichTextBoxValue gives its
        /// text (or "") and sets m_bSummaryRow when it is under DST, and any other value gives its
        /// ToString(). The type is matched by simple name.
        /// </summary>
        private string m_strConvertObjectValue(object obj)
        {
            //将接收的Object转换为String
            string strReturnValue = "";

            if (obj == null)
            {
                strReturnValue = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objtempRichTextBox = (clsDSTRichTextBoxValue)obj;

                if (objtempRichTextBox.m_blnUnderDST)
                {
                    m_bSummaryRow = true;
                }

                strReturnValue = objtempRichTextBox.m_strText != null ? objtempRichTextBox.m_strText : "";
            }
            else
            {
                strReturnValue = obj.ToString();
            }
            return strReturnValue;
        }

        /// <summary>
        /// The page is full once 16 rows (0 to 15) are printed. The page row is reset and
        /// intNowPage increased here, before the next page is drawn, so that page's number is
        /// already correct.
        /// </summary>
        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            //检测是否应该跳页
            if (m_intCurrentPagePrintRow > 15)
            {
                m_intCurrentPagePrintRow = 0;
                intNowPage = intNowPage + 1;
                return true; 
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获得打印所需信息
        /// </summary>
        /// <param name="p_objTransDataInfo"></param>
        /// <returns></returns>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            try
            {
                object[] objRowValueTemp;
                ArrayList lstRowValue = new ArrayList();
                ArrayList lstTempDetailValueList = new ArrayList();

                int intTempDetailArrNum = 0;

                int intDetailNum = 0;    //明细
                bool blnHasFullPage = false;
                bool blnHasDetailRecord = false;

                clsHematologyDept_DataInfo objCurrentTransDataInfo = new clsHematologyDept_DataInfo();
                objCurrentTransDataInfo = (clsHematologyDept_DataInfo)p_objTransDataInfo;

                // With neither records nor details there is nothing to print, and null makes the
                // caller skip this entry.
                if (objCurrentTransDataInfo.m_objRecordArr == null && objCurrentTransDataInfo.m_objDetailArr == null)
                {
                    return null;
                }


                //主记录
                if (objCurrentTransDataInfo.m_objRecordArr != null)
                {
                    string strSpecial = "";
                    string strSpecialXml = "";

                    // First pass: one note entry per record, in record order. Each entry holds the
                    // special text split with limit 28, the matching XML pieces and the piece
                    // count. The second pass consumes the entries by position through
                    // intTempDetailArrNum.
                    for (int i = 0; i < objCurrentTransDataInfo.m_objRecordArr.Length; i++)
                    {
                        clsHematologyDept_VO objTempRecord = objCurrentTransDataInfo.m_objRecordArr[i];
                        object[] objTempDetailValue = new object[3];


                        strSpecial = objTempRecord.m_strSPECIAL_VCHR;
                        strSpecialXml = objTempRecord.m_strSPECIAL_XML;

                        // strCustomName is shared by the whole job, so the last record with a
                        // non-empty custom name sets it.
                        if (objTempRecord.m_strCUSTOM_NAME != "")
                        {
                            strCustomName = objTempRecord.m_strCUSTOM_NAME;
                        }

                     
                        ctlRichTextBox.m_mthSplitXmlByBytes(strSpecial, strSpecialXml, 28, out strCurrentCaseTextArr, out strCurrentCaseXmlArr);

                        objTempDetailValue[0] = strCurrentCaseTextArr;
                        objTempDetailValue[1] = strCurrentCaseXmlArr;
                        objTempDetailValue[2] = strCurrentCaseTextArr.Length;
                        lstTempDetailValueList.Add(objTempDetailValue);
                    }
                    //Temp处理完毕
                }

                if (objCurrentTransDataInfo.m_objRecordArr != null)
                {
                    intDetailNum = objCurrentTransDataInfo.m_objRecordArr.Length;
                }

                #region 主记录部分
                int intTempCaseRow = 0;
                int intPreLstTempCaseRow = 0;
                try
                {
                    // Hour threshold for dropping superseded revisions, read from system setting
                    // 3001. Anything that fails to parse falls back to 6.
                    intPreLstTempCaseRow = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intPreLstTempCaseRow = 6;
                }
                for (int i = 0; i < intDetailNum; i++)
                {
                    blnHasFullPage = false;
                    objRowValueTemp = new object[33];

                    // objCurrent is a field, so after the loop it keeps the last record visited.
                    objCurrent = objCurrentTransDataInfo.m_objRecordArr[i];
                    // Without a following record, objTempObjectVONext is a fresh
                    // clsHematologyDept_VO rather than null, so the comparisons below run against
                    // its default values.
                    clsHematologyDept_VO objTempObjectVONext = new clsHematologyDept_VO();
                    if (i < intDetailNum - 1)
                    {
                        objTempObjectVONext = objCurrentTransDataInfo.m_objRecordArr[i + 1];
                    }

                    clsHematologyDept_VO objTempObjectVOBase = null;
                    if (i > 0)
                    {
                        objTempObjectVOBase = objCurrentTransDataInfo.m_objRecordArr[i - 1];
                    }

                    // Drop rule: the record is skipped, and its note entry consumed, when the next
                    // record has the same create and open dates, was modified by this record's
                    // creator, and was modified less than intPreLstTempCaseRow whole hours after
                    // this one. With 6: modify times 08:00 and 11:30 give 3 whole hours, so the
                    // record is dropped; 08:00 and 15:00 give 7, so it stays.
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        // The (int) cast truncates toward zero, and a negative span, where the
                        // next record was modified earlier, also counts as below the threshold.
                        TimeSpan tempT = objTempObjectVONext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;

                        if ((int)tempT.TotalHours < intPreLstTempCaseRow)
                        {
                            // blnHasDetailRecord is never cleared in this method, so after the
                            // first drop no later record of this entry gets a red mark.
                            blnHasDetailRecord = true;
                            intTempDetailArrNum++;
                            continue;
                        }
                    }

                    #region 创建时间
                    // Only records with a create date get slots 0-5 and 32. The date in slot 4
                    // appears only when the calendar day differs from the last emitted record, and
                    // the time in slot 5 only when the full time stamp differs; of two records
                    // with the same time stamp, the second gets neither.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        objRowValueTemp[0] = objCurrent.m_dtmRecordDate;
                        objRowValueTemp[1] = (int)enmRecordsType.NursingRecord;
                        objRowValueTemp[2] = objCurrent.m_dtmOpenDate;
                        objRowValueTemp[3] = objCurrent.m_dtmModifyDate;
                        objRowValueTemp[32] = objCurrent.m_strCreateUserID;

                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            objRowValueTemp[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }

                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objRowValueTemp[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }
                    #endregion  

                    // Every grid field from here to the custom item follows one pattern. If the
                    // next record has the same create and open dates and a different value, the
                    // current value is wrapped in DST XML naming the current modifier. If the
                    // previous record with the same create and open dates had this field empty,
                    // and no record has been dropped yet, the cell is coloured red. Otherwise the
                    // XML stays "<root />".
                    bool isNeedRed = false;

                    //意识
                    string strTempValue = "";
                    string strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strCONSCIOUS_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }

                    clsDSTRichTextBoxValue objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strCONSCIOUS_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        // The red flag is cleared right after use, so it never carries over to the
                        // next field.
                        isNeedRed = false;
                    }
                    // Slot 6 prints in the consciousness column, x 120-140.
                    objRowValueTemp[6] = objClsERBV;

                    //瞳孔直径1
                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strPUPILDIAMETER1_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }

                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // Slot 7 prints under the first (left) diameter heading, x 140-160.
                    objRowValueTemp[7] = objClsERBV;

                    //瞳孔直径2
                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strPUPILDIAMETER2_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }

                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // Slot 8 prints under the second (right) diameter heading, x 160-180.
                    objRowValueTemp[8] = objClsERBV;

                    //瞳孔反射1
                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strPUPILLIGHT1_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }

                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // Slot 9 prints under the left light-reflex heading, x 180-200.
                    objRowValueTemp[9] = objClsERBV;

                    //瞳孔反射2
                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strPUPILLIGHT2_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }

                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // Slot 10 prints under the right light-reflex heading, x 200-220.
                    objRowValueTemp[10] = objClsERBV;

                    //体温
                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strTEMPERATURE_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }

                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strTEMPERATURE_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // Slot 11 prints in the temperature column, x 220-250.
                    objRowValueTemp[11] = objClsERBV;

                    //脉搏
                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strPULSE_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }

                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strPULSE_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {
                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // Slot 12 prints in the P/HR column, x 250-280.
                    objRowValueTemp[12] = objClsERBV;

                    //呼吸
                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strBREATHING_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }

                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strBREATHING_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {
                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // Slot 13 prints in the respiration column, x 280-310.
                    objRowValueTemp[13] = objClsERBV;

                    //血压
                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strBLOODPRESS_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }

                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strBLOODPRESS_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {
                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // Slot 14 is the BP column, x 310-350, which the printer splits on '/' around
                    // the cell diagonal.
                    objRowValueTemp[14] = objClsERBV;

                    //血氧饱和度
                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strBLOODOXYGEN_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }

                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {
                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // Slot 15 prints in the oxygen-saturation column, x 350-380. Slots 16-19 are
                    // filled later from the intake and output lists.
                    objRowValueTemp[15] = objClsERBV;

                    //贫血貌
                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strGLUCOSE1_RIGHT != objCurrent.m_strGLUCOSE1_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }

                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strGLUCOSE1_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }
                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strGLUCOSE1_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // m_strGLUCOSE1_RIGHT goes to slot 20, the column at x 500-530 under the
                    // anemia-appearance heading.
                    objRowValueTemp[20] = objClsERBV;

                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strGLUCOSE2_RIGHT != objCurrent.m_strGLUCOSE2_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }

                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strGLUCOSE2_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }
                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strGLUCOSE2_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // m_strGLUCOSE2_RIGHT goes to slot 21, the column at x 530-560 under the first
                    // bleeding sub-heading.
                    objRowValueTemp[21] = objClsERBV;

                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strGLUCOSE3_RIGHT != objCurrent.m_strGLUCOSE3_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }

                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strGLUCOSE3_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }
                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strGLUCOSE3_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // m_strGLUCOSE3_RIGHT goes to slot 22, the column at x 560-590 under the
                    // second bleeding sub-heading.
                    objRowValueTemp[22] = objClsERBV;

                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strGLUCOSE4_RIGHT != objCurrent.m_strGLUCOSE4_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE4_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }

                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strGLUCOSE4_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }
                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strGLUCOSE4_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // m_strGLUCOSE4_RIGHT goes to slot 23, the column at x 590-620.
                    objRowValueTemp[23] = objClsERBV;

                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strGLUCOSE5_RIGHT != objCurrent.m_strGLUCOSE5_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE5_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }

                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strGLUCOSE5_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }
                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strGLUCOSE5_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // m_strGLUCOSE5_RIGHT goes to slot 24, the column at x 620-650.
                    objRowValueTemp[24] = objClsERBV;

                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strGLUCOSE6_RIGHT != objCurrent.m_strGLUCOSE6_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE6_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }

                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strGLUCOSE6_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }
                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strGLUCOSE6_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // m_strGLUCOSE6_RIGHT goes to slot 25, the column at x 650-680.
                    objRowValueTemp[25] = objClsERBV;

                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strGLUCOSE7_RIGHT != objCurrent.m_strGLUCOSE7_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE7_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }

                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strGLUCOSE7_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }
                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strGLUCOSE7_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // m_strGLUCOSE7_RIGHT goes to slot 26, the column at x 680-710.
                    objRowValueTemp[26] = objClsERBV;

                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strGLUCOSE8_RIGHT != objCurrent.m_strGLUCOSE8_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE8_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }

                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strGLUCOSE8_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }
                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strGLUCOSE8_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // m_strGLUCOSE8_RIGHT goes to slot 27, the column at x 710-740.
                    objRowValueTemp[27] = objClsERBV;

                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strGLUCOSE9_RIGHT != objCurrent.m_strGLUCOSE9_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE9_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }

                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strGLUCOSE9_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }
                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strGLUCOSE9_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // m_strGLUCOSE9_RIGHT goes to slot 28, the column at x 740-780.
                    objRowValueTemp[28] = objClsERBV;

                    //CUSTOM
                    strTempValue = "";
                    strTempValueXml = "<root />";
                    if (objTempObjectVONext != null &&
                        objTempObjectVONext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVONext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        objTempObjectVONext.m_strCUSTOM_RIGHT != objCurrent.m_strCUSTOM_RIGHT)
                    {
                        strTempValueXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objTempObjectVOBase != null &&
                        objTempObjectVOBase.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objTempObjectVOBase.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                        string.IsNullOrEmpty(objTempObjectVOBase.m_strCUSTOM_RIGHT) &&
                        !blnHasDetailRecord)
                    {
                        isNeedRed = true;
                    }

                    objClsERBV = new clsDSTRichTextBoxValue();
                    strTempValue = objCurrent.m_strCUSTOM_RIGHT;
                    objClsERBV.m_strText = strTempValue;
                    objClsERBV.m_strDSTXml = strTempValueXml;
                    if (isNeedRed)
                    {

                        objClsERBV.m_clrTextColor = Color.Red;
                        isNeedRed = false;
                    }
                    // Slot 29 is the custom column, x 780-820, whose heading is strCustomName.
                    objRowValueTemp[29] = objClsERBV;

                    // This runs at most once per record because of the break below; it only checks
                    // that a note entry is still left. Entries are consumed in list order through
                    // intTempDetailArrNum, one per record, a dropped record skipping its own.
                    while (intTempDetailArrNum < lstTempDetailValueList.Count)
                    {
                        // Intake and output XML are parsed into NAME/AMOUNT pairs; the result is
                        // null for empty XML or when no pair is found.
                        InOrOutItem[] objInfo = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        InOrOutItem[] objOut = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                        // The record gets as many rows as its longest list among intake items,
                        // output items, signers and special-record pieces. Example: 2 intake, 1
                        // output, 1 signer and 3 pieces give 3 rows. Row 0 also holds the vitals,
                        // date, time, intake 0, output 0 and the signer; row 1 holds intake 1 and
                        // piece 1; row 2 holds only piece 2. If all four counts are 0, no row is
                        // added for the record.
                        for (int j = 0, intRowCount = Math.Max(Math.Max(Math.Max((objInfo == null ? 0 : objInfo.Length), (objOut == null ? 0 : objOut.Length)), (objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length)), ((string[])((object[])lstTempDetailValueList[intTempDetailArrNum])[0]).Length); j < intRowCount; j++)
                        {
                            if (objInfo != null && objInfo.Length > 0 && j < objInfo.Length)
                            {
                                strTempValue = "";
                                strTempValueXml = "<root />";

                                strTempValue = objInfo[j].Name;
                                strTempValueXml = "<root />";
                                objClsERBV = new clsDSTRichTextBoxValue();
                                objClsERBV.m_strText = strTempValue;
                                objClsERBV.m_strDSTXml = strTempValueXml;
                                objRowValueTemp[16] = objClsERBV;

                                strTempValue = objInfo[j].Amount;
                                strTempValueXml = "<root />";
                                objClsERBV = new clsDSTRichTextBoxValue();
                                objClsERBV.m_strText = strTempValue;
                                objClsERBV.m_strDSTXml = strTempValueXml;
                                objRowValueTemp[17] = objClsERBV;
                            }

                            if (objOut != null && objOut.Length > 0 && j < objOut.Length)
                            {
                                strTempValue = "";
                                strTempValueXml = "<root />";

                                strTempValue = objOut[j].Name;
                                strTempValueXml = "<root />";
                                objClsERBV = new clsDSTRichTextBoxValue();
                                objClsERBV.m_strText = strTempValue;
                                objClsERBV.m_strDSTXml = strTempValueXml;
                                objRowValueTemp[18] = objClsERBV;

                                strTempValue = objOut[j].Amount;
                                strTempValueXml = "<root />";
                                objClsERBV = new clsDSTRichTextBoxValue();
                                objClsERBV.m_strText = strTempValue;
                                objClsERBV.m_strDSTXml = strTempValueXml;
                                objRowValueTemp[19] = objClsERBV;
                            }
                            // sign reaches 1 only on row 0, so the first signer's last name is
                            // printed once, on the main row.
                            sign++;
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
								strTempValue = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                objRowValueTemp[31] = strTempValue;
                            }
                            if (j < ((string[])((object[])lstTempDetailValueList[intTempDetailArrNum])[0]).Length)
                            {
                                strTempValue = ((string[])((object[])lstTempDetailValueList[intTempDetailArrNum])[0])[j];
                                strTempValueXml = ((string[])((object[])lstTempDetailValueList[intTempDetailArrNum])[1])[j];

                                objClsERBV = new clsDSTRichTextBoxValue();
                                objClsERBV.m_strText = strTempValue;
                                objClsERBV.m_strDSTXml = strTempValueXml;
                                objRowValueTemp[30] = objClsERBV; //特殊情况记录
                            }
                            // A new array follows each add, so continuation rows start empty and
                            // do not repeat the main row's vitals.
                            lstRowValue.Add(objRowValueTemp);
                            objRowValueTemp = new object[33];
                        }
                        sign = 0;

                        // This record's time becomes the reference for date and time suppression
                        // in the next record.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intTempDetailArrNum++;
                        blnHasFullPage = true;
                        break;
                    }
                    // Runs when no note entry was left for this record. It emits one row per
                    // signer, the first carrying the main row's cells and the first signer's name,
                    // and no row at all when there are no signers. Slot 4 is cleared when the day
                    // matches the last record.
                    if (!blnHasFullPage && intTempDetailArrNum == lstTempDetailValueList.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            objRowValueTemp[4] = null;
                        }
                        int intCount = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int j = 0; j < intCount; j++)
                        {
                                                     
                            if (objCurrent.objSignerArr!=null)
                            {
                                sign++;
                                if (sign == 1)
                                {
									strTempValue = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objRowValueTemp[31] = strTempValue;
                                }
                            }
                            lstRowValue.Add(objRowValueTemp);
                            objRowValueTemp = new object[33];
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                       
                    }
                }

                // Walks the note entries still left after the record loop, one entry per pass,
                // building a note-only row for each piece through m_mthSetOtherDetail. The first
                // piece is stamped with objCurrent's time and, when the day changed, its date. The
                // loop leaves once intTempDetailArrNum reaches the entry count.
                while (lstTempDetailValueList != null)
                {
                    if (intTempDetailArrNum >= lstTempDetailValueList.Count ||
                        lstTempDetailValueList.Count <= 0)
                    {
                        break;
                    }

                    if (intTempCaseRow < ((string[])((object[])lstTempDetailValueList[intTempDetailArrNum])[0]).Length)
                    {
                        for (int i = intTempCaseRow; i < ((string[])((object[])lstTempDetailValueList[intTempDetailArrNum])[0]).Length; i++)
                        {
                            objRowValueTemp = new object[33];

                            m_mthSetOtherDetail((object[])lstTempDetailValueList[intTempDetailArrNum], intTempDetailArrNum, i, null, out objRowValueTemp);
                            if (i == 0)
                            {

                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objRowValueTemp[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }

                                objRowValueTemp[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");

                            }
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intTempDetailArrNum++;
                        intTempCaseRow = 0;
                    }
                }

                
                #endregion
                // Copied into a jagged array so each row is an object[33] indexed by the slot
                // numbers that m_blnPrintOneRowValueCS reads.
                object[][] objAllRow = new object[lstRowValue.Count][];
                
                for (int j = 0; j < lstRowValue.Count; j++)
                {
                    objAllRow[j] = (object[])lstRowValue[j];
                }

                return objAllRow;
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message);
                return null;
            }
            
        }
        /// <summary>
        /// Builds a row that holds only slot 30: piece intRowOfCurrentDetail of the entry's text
        /// and XML arrays, wrapped as a clsDSTRichTextBoxValue. The index must be below the entry's
        /// piece count.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsHematologyDept_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[33];

            //CaseRecord部分
            string strTempValue;
            string strTempValueXml;
            string[] strCurrentCaseTextArr;
            string[] strCurrentCaseXmlArr;

            strTempValue = "";
            strTempValueXml = "<root />";
            strCurrentCaseTextArr = (string[])objDetail[0];
            strCurrentCaseXmlArr = (string[])objDetail[1];

            strTempValue = strCurrentCaseTextArr[intRowOfCurrentDetail];
            strTempValueXml = strCurrentCaseXmlArr[intRowOfCurrentDetail];

            clsDSTRichTextBoxValue objClsERBV = new clsDSTRichTextBoxValue();
            objClsERBV.m_strText = strTempValue;
            objClsERBV.m_strDSTXml = strTempValueXml;

            objOtherDetail[30] = objClsERBV;
        }

        /// <summary>
        /// 拆分出入量XML
        /// </summary>
        /// <param name="p_strXML"></param>
        /// <returns></returns>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            InOrOutItem[] ObjInOutItem = null;

            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }

            System.Xml.XmlParserContext CONTEXT = new System.Xml.XmlParserContext(
                null, null, null, System.Xml.XmlSpace.None, Encoding.Unicode);
            System.Xml.XmlTextReader SR = new System.Xml.XmlTextReader(p_strXML, System.Xml.XmlNodeType.Element, CONTEXT);
            // Whitespace nodes are skipped and no external resources are resolved.
            SR.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
            SR.XmlResolver = null;
            System.Collections.Generic.List<InOrOutItem> LstReturn = new System.Collections.Generic.List<InOrOutItem>();
            string strValue = string.Empty;
            InOrOutItem objInOutItem = new InOrOutItem();

            while (SR.Read())
            {
                System.Xml.XmlNodeType NodeType = SR.NodeType;
                switch (NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        if (SR.Name == "NAME")
                        {
                            objInOutItem = new InOrOutItem();
                            objInOutItem.Name = SR.ReadString();
                        }
                        else if (SR.Name == "AMOUNT")
                        {
                            objInOutItem.Amount = SR.ReadString();
                            // InOrOutItem is a struct, so Add stores a copy, and later changes to
                            // the local do not alter items already in the list.
                            LstReturn.Add(objInOutItem);
                        }

                        break;

                }
            }
            if (LstReturn.Count > 0)
            {
                ObjInOutItem = LstReturn.ToArray();
            }
            return ObjInOutItem;
        }

        /// <summary>
        /// Returns the DST XML of a rich-text slot, or "&lt;root /&gt;" for null, for any other
        /// type, or when the XML is null, so the rich-text context never receives null.
        /// </summary>
        private string m_strGetXml(object obj)
        {
            //取得接收的Object中的XML
            string strReturnValue = "";

            if (obj == null)
            {
                strReturnValue = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objtempRichTextBox = (clsDSTRichTextBoxValue)obj;

                strReturnValue = objtempRichTextBox.m_strDSTXml != null ? objtempRichTextBox.m_strDSTXml : "<root />";
            }
            else
            {
                strReturnValue = "<root />";
            }
            return strReturnValue;
        }
        /// <summary>
        /// Per-item print lengths held as plain public ints, each 0 until assigned.
        /// </summary>
        private class clsPrintLenth_ObsterNurseRecord_CS
        {
            #region //其他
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
            #endregion
        }

        /// <summary>
        /// Numbered from 0 in declaration order; the drawing code casts each member to int for the
        /// coordinate lookup.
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
        }

        /// <summary>
        /// Grid constants; TopY, LeftX, RightX, RowStep and VOffSet equal the values 150, 40, 1130,
        /// 30 and 15 that the drawing methods write as literals.
        /// </summary>
        private enum enmRecordRectangleInfo
        {
            TopY = 150,
            LeftX = 40,
            RightX = 1130,
            RowStep = 30,
            RowLinesNum = 20,
            VOffSet =15,
            ColumnsNum = 20,
            ColumnsMark1 = 80,
            ColumnsMark2 = 100,
            ColumnsMark3 = 120,
            ColumnsMark4 = 140,
            ColumnsMark5 = 160,
            ColumnsMark6 = 180,
            ColumnsMark7 = 210,
            ColumnsMark8 = 240,
            ColumnsMark9 = 270,
            ColumnsMark10 = 310,
            ColumnsMark11 = 340,
            ColumnsMark12 = 370,
            ColumnsMark13 = 400,
            ColumnsMark14 = 430,
            ColumnsMark15 = 460,
            ColumnsMark16 = 490,
            ColumnsMark17 = 520,
            ColumnsMark18 = 550,
            ColumnsMark19 = 580,
            ColumnsMark20 = 610,
            ColumnsMark21 = 640,
            ColumnsMark22 = 670,
            ColumnsMark23 = 700,
            ColumnsMark24 = 740,
            ColumnsMark25 = 780,
            ColumnsMark26 = 1020,
        }

        /// <summary>
        /// Stateless layout lookup; positions are absolute page units, with the whole patient line
        /// at y 130.
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// Header positions in page units. Items without a case, such as InPatientDate or
            /// Print_Date, fall back to (400, 400). Page_HjalririaName works out to (500, 40).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF((1200 - 400) / 2 + 100, 40);

                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(480, 65);

          
                    // Each title and value pair is 50 units apart, except the inpatient number,
                    // which is 60.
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


                    default:
                        return new PointF(400, 400);
                }
            }
        }

        /// <summary>
        /// One intake or output entry from m_suSplitXML, with both parts kept as text exactly as
        /// read.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }

        /// <summary>
        /// Header values gathered in m_mthPrintTitleInfo before drawing; the two dates are held as
        /// preformatted strings.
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
    }
}
