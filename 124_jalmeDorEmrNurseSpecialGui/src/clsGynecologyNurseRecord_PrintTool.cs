/*
 * Draws a gynecology nursing record sheet with System.Drawing: a title and patient line, a fixed
 * grid with column headings, and one grid row per printable line of the patient's records, 16 rows
 * per page. Data comes in one of two ways. It is loaded from the database (m_mthSetPrintInfo, then
 * m_mthInitPrintContent or m_objGetPrintInfo through clsRecordsDomain), or it arrives as a ready
 * print-info object (m_mthSetPrintContent). While printing, m_mthAddDataToGrid expands each record
 * into 32-slot rows with m_objGetRecordsValueArr, and m_blnPrintOneRowValueCS draws them cell by
 * cell; cursor fields carry the position from one PrintPage event to the next. m_mthInitPrintTool
 * must run before the print events. m_mthEndPrint resets the cursors and, for database data,
 * stores first-print dates.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

using jalmeDor;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using Base.Nurse.Report;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// Implements infPrintRecord for this sheet. It holds two kinds of state. The first is the
    /// print data: m_objPrintInfo and the rows derived from it. The second is the drawing cursors
    /// (record index, row within record, row on page, page number); these persist between PrintPage
    /// events so that each page resumes where the previous one stopped.
    /// </summary>
    public class clsGynecologyNurseRecord_PrintTool : infPrintRecord
    {
        #region 成员变量

        /// <summary>
        /// Created in m_mthInitPrintContent and used again by m_mthEndPrint to store first-print
        /// dates, so it is only set on the database path.
        /// </summary>
        clsRecordsDomain m_objRecordsDomain;
        clsPrintInfo_GynecologyNurseRecord m_objPrintInfo = null;
        /// <summary>
        /// True when data comes from the database via m_mthSetPrintInfo, false after
        /// m_mthSetPrintContent hands in ready data. m_objGetPrintInfo and m_mthEndPrint branch on
        /// it: only the database path loads lazily and writes first-print dates back.
        /// </summary>
        bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Cleared once print content has been built, so m_objGetPrintInfo loads at most once.
        /// m_mthSetPrintInfo does not set it back to true.
        /// </summary>
        bool m_blnWantInit = true;

        #endregion

        #region 构造函数及析构函数

        /// <summary>
        /// Stores the headings for the two custom columns (drawn over the 820–860 and 860–900
        /// columns). It also reads the system setting keyed "3001" for the current
        /// m_OblGlobalHjalriria ID into m_strCanModifyTime. m_objGetRecordsValueArr reads the same
        /// setting again as its hour threshold.
        /// </summary>
        public clsGynecologyNurseRecord_PrintTool(string p_strCustomName1, string p_strCustomName2)
        {
            this.strCustomName1 = p_strCustomName1;
            this.strCustomName2 = p_strCustomName2;
            this.m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// Leaves strCustomName1 and strCustomName2 at their empty field defaults;
        /// m_objGetRecordsValueArr can still replace them from a record's custom names.
        /// </summary>
        public clsGynecologyNurseRecord_PrintTool()
        {

        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Starts the database path by building a fresh print-info object from the patient. When
        /// the patient is null it uses empty strings, and DateTime.MinValue for the HIS admission
        /// date. An empty inpatient ID then makes m_mthInitPrintContent load nothing, and
        /// m_objGetPrintInfo returns null.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;
            clsEmrPatient_VO objPat = p_objPatient;
            this.m_objPrintInfo = new clsPrintInfo_GynecologyNurseRecord();
            m_objPrintInfo.m_strInPatentID = objPat == null ? "" : objPat.m_strINPATIENTID_CHR;

            m_objPrintInfo.m_strPatientName = objPat == null ? "" : objPat.m_strLASTNAME_VCHR;
            m_objPrintInfo.m_strSex = objPat == null ? "" : objPat.m_strSEX_CHR;
            m_objPrintInfo.m_strAge = objPat == null ? "" : objPat.m_strAGELONG_CHR;
            m_objPrintInfo.m_strBedName = objPat == null ? "" : objPat.m_strCODE_CHR;
            m_objPrintInfo.m_strDeptName = objPat == null ? "" : objPat.m_strDeptName;
            m_objPrintInfo.m_strAreaName = objPat == null ? "" : objPat.m_strAreaName;
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            // The register ID, not the inpatient ID, is the key that m_mthInitPrintContent and
            // m_mthEndPrint pass to clsRecordsDomain.
            m_objPrintInfo.m_StrRegisterId = objPat == null ? "" : objPat.m_strREGISTERID_CHR;
            m_objPrintInfo.m_strHISInPatientID = objPat == null ? "" : objPat.m_strHISInPatientID;
            m_objPrintInfo.m_dtmHISInPatientDate = objPat == null ? System.DateTime.MinValue : objPat.m_dtmHISInDate;
        }

        /// <summary>
        /// Loads the records for m_StrRegisterId through clsRecordsDomain and converts the transfer
        /// data into m_objPrintDataArr. Two early exits return without clearing m_blnWantInit: an
        /// empty inpatient ID and a result of zero or less. Because of that, a later
        /// m_objGetPrintInfo call tries the load again.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (this.m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            if (this.m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.Nurse_GynecologyNurseRecord);
            // Fills m_objTransDataArr, m_dtmFirstPrintDateArr and m_blnIsFirstPrintArr of
            // m_objPrintInfo in place through ref; m_mthEndPrint later walks these arrays in
            // parallel by index.
            long lngRes = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0, ref m_objPrintInfo.m_objTransDataArr, ref m_objPrintInfo.m_dtmFirstPrintDateArr, ref m_objPrintInfo.m_blnIsFirstPrintArr);
            if (lngRes <= 0)
            {
                return;
            }
            this.m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);
            // Mirrors the converted rows into the print-info object so that m_objGetPrintInfo's
            // emptiness check sees them, and so that a caller can later hand the same object to
            // m_mthSetPrintContent.
            this.m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            m_blnWantInit = false;
        }

        /// <summary>
        /// Starts the supplied-content path: it takes a print-info object produced elsewhere, for
        /// example one returned by m_objGetPrintInfo, and uses its rows directly. With
        /// m_blnIsFromDataSource off, m_mthEndPrint writes no first-print dates for this content.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_GynecologyNurseRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_GynecologyNurseRecord)p_objPrintContent;

            // The rows are taken from the supplied object so that m_objGetPrintInfo and printing
            // work on the same array.
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            m_blnWantInit = false;
        }

        /// <summary>
        /// Returns the print-info object, or null when there is nothing to print. On the database
        /// path it requires m_mthSetPrintInfo first and triggers the one-time load.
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
                if (this.m_blnWantInit)
                {
                    this.m_mthInitPrintContent();
                }
            }
            // A null or empty row array means "nothing to print", whichever path supplied the
            // data.
            if (m_objPrintInfo.m_objPrintDataArr == null || m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            return this.m_objPrintInfo;
        }

        /// <summary>
        /// Creates the fonts, pen, brush, page-position helper and rich-text context used while
        /// drawing, and resets the page and record cursors. It must run before any print event,
        /// because the drawing methods use these fields directly.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotSmallFont = new Font("SimSun", 12);
            m_fotTinyFont = new Font("SimSun", 9);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
            m_objPrintContext = new clsPrintRichTextContext(Color.Black, m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }

        /// <summary>
        /// Releases the fonts, pen and brush created by m_mthInitPrintTool. Without a prior
        /// m_mthInitPrintTool those fields are still null, and the first Dispose call throws
        /// NullReferenceException.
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

        #region 打印

        /// <summary>
        /// Entry points for the infPrintRecord caller. The object arguments are cast without a
        /// check, so they must be the PrintEventArgs or PrintPageEventArgs of a PrintDocument
        /// event.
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
        /// Shows a modal frmPrintPreviewDialogPF wired to this tool. The dialog raises separate
        /// events for the page frame (title, grid, headings) and for the content (data rows and
        /// page number). It therefore uses the same drawing methods as m_mthPrintPageSub, split in
        /// two.
        /// </summary>
        public void m_mthPrintPage(PageSettings p_pstDefault)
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
        /// Frame callback: draws only the static parts of a page. Data rows and the page number
        /// come from the content callback.
        /// </summary>
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            this.m_mthPrintTitleInfo(e);
            this.m_mthPrintRectangleInfo(e);
            this.m_mthPrintHeaderInfo(e);
        }

        /// <summary>
        /// Finishes a print run. On the database path, and only if the run was not cancelled, it
        /// collects every record whose first-print flag is set and sends their flags and open dates
        /// to clsRecordsDomain in one call. In every case the cursors are then reset through
        /// m_mthEndPrintSub.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Supplied content and printing without a patient end here without touching the
            // database.
            if (!this.m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }
            //首次打印
            if (((PrintEventArgs)p_objPrintArg).Cancel == false && m_objPrintInfo.m_blnIsFirstPrintArr != null)
            {
                ArrayList alFlag = new ArrayList();
                ArrayList alKeys = new ArrayList();
                // Ends as the index of the last flagged record, and that record's first-print date
                // is written for all flagged records. Example: flags [true, false, true] send
                // records 0 and 2 with the date at index 2. A value of -1 means no record is
                // flagged and nothing is written.
                int intPos = -1;
                for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                {
                    if (m_objPrintInfo.m_blnIsFirstPrintArr[i])
                    {
                        alFlag.Add(m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                        alKeys.Add(m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                        intPos = i;
                    }
                }
                if (intPos >= 0)
                {
                    // The flag array and the open-date array are parallel, with one entry per
                    // flagged record in array order.
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId, (int[])alFlag.ToArray(typeof(int)), (DateTime[])alKeys.ToArray(typeof(DateTime)), m_objPrintInfo.m_dtmFirstPrintDateArr[intPos]);
                }
            }
            this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Turns transfer data into the typed row array. The two arrays must be non-null and equal
        /// in length; otherwise a message is shown and m_objPrintDataArr keeps its previous value.
        /// The date array is used only for that length check. ArrayList.ToArray(Type) throws
        /// InvalidCastException if an element is not a clsGynecologyNurseRecord_DataInfo. That
        /// exception is only written to the console, which leaves the null-filled array created
        /// just before.
        /// </summary>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            try
            {
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }

                this.m_objPrintDataArr = new clsGynecologyNurseRecord_DataInfo[p_objTransDataArr.Length];
                ArrayList alPrintDataArr = new ArrayList();
                alPrintDataArr.AddRange(p_objTransDataArr);
                this.m_objPrintDataArr = (clsGynecologyNurseRecord_DataInfo[])alPrintDataArr.ToArray(typeof(clsGynecologyNurseRecord_DataInfo));
            }
            catch (Exception error)
            {
                Console.WriteLine(error.Message);
            }
        }

        /// <summary>
        /// Sorts with ArrayList.Sort, which relies on the elements' own IComparable implementation,
        /// and hands the sorted copy back through the ref parameter.
        /// </summary>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            ArrayList alTrans = new ArrayList(p_objTansDataInfoArr);
            alTrans.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])alTrans.ToArray(typeof(clsTransDataInfo));
        }

        /// <summary>
        /// Loads content at the start of a print job when no transfer data is present yet.
        /// m_objPrintInfo must already exist, because this method does not create it.
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {

            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }
        }

        /// <summary>
        /// Draws a whole page when printing goes through m_mthPrintPage(object). HasMorePages
        /// starts false; only m_mthAddDataToGrid sets it true, when the page fills up. Any
        /// exception is shown in a message box with its stack trace, and the page ends at that
        /// point.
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
            catch (Exception err)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(err.Message + "\r\n" + err.StackTrace);
            }
        }

        /// <summary>
        /// Resets every cursor so that the next print or preview starts again at record 0, row 0
        /// and page 1. Without this reset, a second print from the same tool would continue after
        /// the last row printed.
        /// </summary>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            this.m_intCurrentRecord = 0;
            this.intNowPage = 1;
            this.blnBeginPrintNewRecord = true;
            m_intRowNumberForPrintData = 0;
            m_intCurrentContentRow = 0;
            m_intMainCurrentContentRow = 0;
            m_intCurrentPagePrintRow = 0;
            m_intPosY = 370;
        }
        /// <summary>
        /// Draws the sheet title, a 3-unit rule at y 110 from x 80 to 1080, and the patient line at
        /// y 130. Each field's underscore label is drawn first and its value on top, at positions
        /// from clsPrintPageSettingForRecord. The values drawn are bed, name, sex, department and
        /// the HIS inpatient ID.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            clsEveryRecordPageInfo objPageInfo = new clsEveryRecordPageInfo();
            objPageInfo.strAge = m_objPrintInfo.m_strAge;
            objPageInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            objPageInfo.strBedNo = m_objPrintInfo.m_strBedName;
            objPageInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            objPageInfo.strSex = m_objPrintInfo.m_strSex;
            objPageInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            objPageInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;
            objPageInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            objPageInfo.strPrintDate = (m_objPrintInfo.m_strInPatentID != "") ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";
            e.Graphics.DrawString("护 理 记 录 单（妇科）", new Font("黑体", 18), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            Pen penLine = new Pen(Color.Black, 3);
            e.Graphics.DrawLine(penLine, 80, 110, 1080, 110);

            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(objPageInfo.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));

            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(objPageInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));

            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(objPageInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));

            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(objPageInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));

            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(objPageInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
        }
        /// <summary>
        /// Centres text in the column span x to x1, choosing font and vertical position from the
        /// text length. Text longer than iLimitLenth + 1 uses fotSmall at y + 1. Text of exactly
        /// iLimitLenth + 1 uses fotSmall at y + yOff, and shorter text uses fotNormal at y + yOff.
        /// Example with iLimitLenth 6, y 263 and yOff 15: an 8-character value starts at 264, while
        /// 7- and 3-character values start at 278. Row callers pass the tiny font twice, so only
        /// the vertical placement differs.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            // rectF is the raised box for long text; rectF1 is shifted down by yOff. Both are y1 -
            // y high, which is 30 for a data row.
            RectangleF rectF = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rectF1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat stfF = new StringFormat();
            stfF.Alignment = StringAlignment.Center;
            // LineLimit draws only whole lines. Text that wraps taller than the box loses its
            // lower lines instead of spilling into the next row.
            stfF.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rectF, stfF);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rectF1, stfF);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rectF1, stfF);
            }
        }
        /// <summary>
        /// Single-font form: always centres the text in x to x1, starting at y + yOff.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, PrintPageEventArgs e)
        {
            RectangleF rectF1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat stfF = new StringFormat();
            stfF.Alignment = StringAlignment.Center;
            stfF.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rectF1, stfF);
        }
        /// <summary>
        /// Wraps the text into the rich-text control's DST XML, with the modifying user's ID and
        /// name and black text on white. m_objGetRecordsValueArr uses it for a value that differs
        /// in the next revision of the same entry; unchanged values keep the plain "&lt;root /&gt;"
        /// XML.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            string strXml = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID,
                p_strModifyUserName, System.Drawing.Color.Black,
                System.Drawing.Color.White);
            return strXml;
        }
        /// <summary>
        /// Graphics overload, used for the headings and custom-column names. It has the same three
        /// position cases as the PrintPageEventArgs overload, but every case draws with
        /// m_fotSmallFont and Brushes.Black, so the two font arguments do not change the output.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            RectangleF rectF = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF rectF1 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat stfF = new StringFormat();
            stfF.Alignment = StringAlignment.Center;
            stfF.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectF, stfF);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectF1, stfF);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectF1, stfF);
            }
        }
        /// <summary>
        /// Draws the column headings in the header band, each label within the x range of its grid
        /// column. Labels use "\n" to stack characters vertically in the narrow columns. With
        /// iLimitLenth 0 and yOff 0, labels of two or more characters start at y + 1 and single
        /// characters at y. Intake and output each have two heading levels: the group label spans
        /// 560–630 or 630–700, and content and amount sit below the line at y 180.
        /// </summary>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 190, 150, 190, 0, 0, "意\n识", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 150, 157, 190, 157, 0, 0, "T\n\n\n℃", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 190, 147, 220, 147, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 220, 157, 250, 157, 0, 0, "R\n\n次\n/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 250, 157, 310, 157, 0, 0, "BP\n\nmm\nHg", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 310, 157, 350, 157, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 350, 190, 380, 190, 0, 0, "腹\n痛", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 380, 157, 410, 157, 0, 0, "\n伤\n口\n疼\n痛\n", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 410, 157, 440, 157, 0, 0, "\n伤\n口\n敷\n料\n", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 440, 157, 470, 157, 0, 0, "\n留\n置\n尿\n管\n", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 470, 165, 500, 165, 0, 0, "留\n置\n镇\n痛\n泵", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 500, 165, 530, 165, 0, 0, "胎\n心\n次\n/\n分\n", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 530, 190, 560, 190, 0, 0, "宫\n缩", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 560, 157, 630, 157, 0, 0, "入", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 560, 205, 600, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 600, 205, 630, 205, 0, 0, "量\nml", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 630, 157, 700, 157, 0, 0, "出", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 630, 205, 670, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 670, 205, 700, 205, 0, 0, "量\nml", e.Graphics);
            m_mthDrawMultiString(new Font("宋体", 8), new Font("宋体", 8), 0, 700, 165, 730, 165, 0, 0, "宫\n颈\n扩\n张\ncm", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 730, 165, 760, 165, 0, 0, "阴\n道\n流\n血\nml", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 760, 165, 790, 165, 0, 0, "阴\n道\n分\n泌\n物", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 790, 185, 820, 185, 0, 0, "膝\n反\n射", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 900, 205, 1060, 205, 0, 0, "特殊情况记录", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 190, 1130, 190, 0, 0, "护士\n签名", e.Graphics);
        }

        /// <summary>
        /// Draws the grid. Horizontal lines run at TopY + RowStep * i for i from 0 to 20, that is,
        /// from y 150 to 750. Row 1 gets only partial lines and the corner slash, and rows 2 and 3
        /// get none, so the heading band spans 150 to 270. Vertical lines at fixed x positions run
        /// from 150 to 750 and must stay in step with the x ranges used by the heading and row
        /// code.
        /// </summary>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            int i;
            for (i = 0; i <= (int)enmRecordRectangleInfo.RowLinesNum; i++)
            {
                if (i != 1 && i != 2)
                {
                    e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, (int)enmRecordRectangleInfo.RightX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                }
                else if (i == 1)
                {
                    // Corner slash from (120, 150) down to (40, 270) across the date/time heading
                    // cell; "日期" and "时间" are drawn on either side of it.
                    e.Graphics.DrawLine(m_GridPen, 120, (int)enmRecordRectangleInfo.TopY, (int)enmRecordRectangleInfo.LeftX, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (3 + i));
                    // Partial lines at y 180 below the upper heading level, from x 150 to 310 and
                    // from 560 to 700.
                    e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark3, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, (int)enmRecordRectangleInfo.ColumnsMark7, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                    e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark15, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, 700, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                }
                else if (i == 2)
                {
                    // Skips rows 2 and 3: this increment plus the loop's own increment moves i
                    // from 2 to 4.
                    i = i + 1;

                }
            }
            // 600 = RowStep 30 * RowLinesNum 20, so the vertical lines end on the last horizontal
            // line at y 750.
            int lngTopYY = 600;
            e.Graphics.DrawLine(m_GridPen, 40, (int)enmRecordRectangleInfo.TopY, 40, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 120, (int)enmRecordRectangleInfo.TopY, 120, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 150, (int)enmRecordRectangleInfo.TopY, 150, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 190, (int)enmRecordRectangleInfo.TopY, 190, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 220, (int)enmRecordRectangleInfo.TopY, 220, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 250, (int)enmRecordRectangleInfo.TopY, 250, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 310, (int)enmRecordRectangleInfo.TopY, 310, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 350, (int)enmRecordRectangleInfo.TopY, 350, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 380, (int)enmRecordRectangleInfo.TopY, 380, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 410, (int)enmRecordRectangleInfo.TopY, 410, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 440, (int)enmRecordRectangleInfo.TopY, 440, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 470, (int)enmRecordRectangleInfo.TopY, 470, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 500, (int)enmRecordRectangleInfo.TopY, 500, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 530, (int)enmRecordRectangleInfo.TopY, 530, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 560, (int)enmRecordRectangleInfo.TopY, 560, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            // The 600 and 670 lines start at y 180, below the intake and output group labels, and
            // split each group into a content column and an amount column.
            e.Graphics.DrawLine(m_GridPen, 600, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * 1, 600, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 630, (int)enmRecordRectangleInfo.TopY, 630, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 670, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * 1, 670, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 700, (int)enmRecordRectangleInfo.TopY, 700, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 730, (int)enmRecordRectangleInfo.TopY, 730, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 760, (int)enmRecordRectangleInfo.TopY, 760, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 790, (int)enmRecordRectangleInfo.TopY, 790, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 820, (int)enmRecordRectangleInfo.TopY, 820, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 860, (int)enmRecordRectangleInfo.TopY, 860, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 900, (int)enmRecordRectangleInfo.TopY, 900, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 1060, (int)enmRecordRectangleInfo.TopY, 1060, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            e.Graphics.DrawLine(m_GridPen, 1130, (int)enmRecordRectangleInfo.TopY, 1130, (int)enmRecordRectangleInfo.TopY + lngTopYY);
            // Draws a diagonal in the BP column (250–310) of each data row, from the row's
            // top-right corner to its bottom-left corner. Values of i from 4 to 19 give the 16
            // data rows between y 270 and 750. The row code places the two parts of an "a/b" value
            // on either side of this diagonal.
            for (i = 4; i < (int)enmRecordRectangleInfo.RowLinesNum; i++)
            {
                e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.ColumnsMark7, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i, 250, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (i + 1));
            }
        }

        /// <summary>
        /// Prints as many data rows as fit on the current page. It resumes from
        /// m_intMainCurrentContentRow (the record) and m_intCurrentContentRow (the row within that
        /// record's expanded rows). A record's rows are rebuilt by m_objGetRecordsValueArr each
        /// time the record is reached. When a row does not fit, the position is kept, HasMorePages
        /// is set and the method returns; the next PrintPage call continues with that same row.
        /// </summary>
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            intNowRow = 1;
            // Just below the grid: 150 + 30 * 20 + 10 = 760, and the page number is drawn at y
            // 770.
            int lngColValueY = (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (int)enmRecordRectangleInfo.RowLinesNum + 10;
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940, lngColValueY + 10);

            // Without an inpatient ID only the empty form and its page number are printed.
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            m_intCurrentRecord = 0;
            for (int i = m_intMainCurrentContentRow; i < m_objPrintInfo.m_objTransDataArr.Length; i++)
            {
                // Each transfer element must be a clsGynecologyNurseRecord_DataInfo; otherwise the
                // cast throws InvalidCastException.
                clsGynecologyNurseRecord_DataInfo objCurData = new clsGynecologyNurseRecord_DataInfo();
                objCurData = (clsGynecologyNurseRecord_DataInfo)m_objPrintInfo.m_objTransDataArr[i];
                // m_objGetRecordsValueArr moves m_dtmPreRecordDate forward, so its value is saved
                // first. If a page break then occurs, the saved value is restored, and on the next
                // page this record's rebuilt rows decide their date and time against the same
                // previous record as before.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                objDataArr = m_objGetRecordsValueArr(objCurData);
                // A null result (an empty group, or an error already reported) skips the record;
                // m_intMainCurrentContentRow still advances.
                if (objDataArr != null)
                {
                    // m_intCurrentRecord and m_intCurrentContentRow advance together: this loop
                    // increments one, and a successful row increments the other inside
                    // m_blnPrintOneRowValueCS.
                    for (m_intCurrentRecord = m_intCurrentContentRow; m_intCurrentRecord < objDataArr.Length; m_intCurrentRecord++)
                    {
                        enmReturnValue p_lngRes = m_blnPrintOneValueCS(e, m_intPosY);
                        if (p_lngRes == enmReturnValue.Fail)
                        {
                            e.HasMorePages = false;
                        }
                        // The page is full. The current row has not been drawn and
                        // m_intCurrentContentRow still points to it, so the next page starts with
                        // this row.
                        if (p_lngRes == enmReturnValue.NotEnoughSpace)
                        {
                            m_intRowNumberForPrintData = m_intCurrentRecord;
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            m_intPosY = 280;
                            e.HasMorePages = true;
                            return;
                        }
                        if (p_lngRes == enmReturnValue.Success)
                        {
                            e.HasMorePages = false;
                            this.blnBeginPrintNewRecord = true;
                        }
                    }
                    // Record finished; the next record's rows start from index 0.
                    this.m_intCurrentContentRow = 0;
                }
                // Stays equal to i, so that a page break inside a later record resumes at that
                // record.
                this.m_intMainCurrentContentRow++;
            }
        }
        #region 行打印
        /// <summary>
        /// Prints one row. Unless the row was deferred to the next page, it then resets
        /// m_intRowNumberInValueArr and m_intRowNumberInTempArr.
        /// </summary>
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            enmReturnValue p_lngRes = m_blnPrintOneRowValueCS(e);

            if (p_lngRes != enmReturnValue.NotEnoughSpace)
            {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }
            return p_lngRes;
        }
        /// <summary>
        /// Turns one cell of a row into display text. Null gives "", a clsDSTRichTextBoxValue gives
        /// its text (or "" if that text is null), and anything else gives its ToString(). A DST
        /// value with m_blnUnderDST set also raises m_bSummaryRow.
        /// </summary>
        private string m_strConvertObjectValue(object obj)
        {
            string strTempValue = "";
            if (obj == null)
            {
                strTempValue = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue dSTRichTextBoxValue = (clsDSTRichTextBoxValue)obj;
                if (dSTRichTextBoxValue.m_blnUnderDST)
                {
                    m_bSummaryRow = true;
                }
                strTempValue = dSTRichTextBoxValue.m_strText != null ? dSTRichTextBoxValue.m_strText : "";
            }
            else
            {
                strTempValue = obj.ToString();
            }
            return strTempValue;
        }
        //检验一个页眉中是否打满15行记录了
        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            // Called before each row is drawn. m_intCurrentPagePrintRow counts the rows already on
            // the page, so rows 0 to 15 fit, matching the 16 data rows of the grid. On the next
            // call the count is 16: it is reset, the page number advances and a page break is
            // reported.
            if (this.m_intCurrentPagePrintRow > 15)
            {
                this.m_intCurrentPagePrintRow = 0;
                this.intNowPage++;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Draws objDataArr[m_intCurrentContentRow] into grid row m_intCurrentPagePrintRow, cell by
        /// cell. Each cell reads a fixed slot of the 32-slot row built by m_objGetRecordsValueArr
        /// and is drawn within its column's x range; empty cells are skipped. On success both the
        /// content-row counter and the page-row counter advance.
        /// </summary>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            string strTempValue;
            System.Drawing.CharacterRange[] m_chrStrRange = new System.Drawing.CharacterRange[1];
            m_chrStrRange[0] = new System.Drawing.CharacterRange(0, 0);
            RectangleF layoutRect = new RectangleF(0, 0, 10000, 100);
            StringFormat stftem = new StringFormat(StringFormatFlags.LineLimit);
            // The page check comes first, so a deferred row leaves no output and no counter change
            // on the full page.
            if (m_blnCheckPageChange(e) == true)
            {
                return enmReturnValue.NotEnoughSpace;
            }
            // The custom-column headings are redrawn with every row, using the names
            // m_objGetRecordsValueArr last took from a record. A page that prints no rows
            // therefore has no custom headings.
            strCustomName1 = strCustomName1.Replace("\r\n", "");
            strCustomName2 = strCustomName2.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 820, 190, 860, 190, 0, 0, strCustomName1, e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 860, 190, 900, 190, 0, 0, strCustomName2, e.Graphics);

            int m_intX = (int)enmRecordRectangleInfo.LeftX;
            int m_intX1 = (int)enmRecordRectangleInfo.ColumnsMark1;
            // Row box for page row 0: y = 150 + 30 * 3 + 23 = 263 and y1 = 293, and each following
            // row adds 30. The first grid data row spans 270 to 300, and the per-cell offsets
            // place the text inside it.
            int m_intY = (int)enmRecordRectangleInfo.TopY + ((int)enmRecordRectangleInfo.RowStep) * (this.m_intCurrentPagePrintRow + 3) + 23;
            int m_intY1 = (int)enmRecordRectangleInfo.TopY + ((int)enmRecordRectangleInfo.RowStep) * (this.m_intCurrentPagePrintRow + 4) + 23;
            int m_intXOff = 1;
            int m_intYOff = (int)enmRecordRectangleInfo.VOffSet;

            //记录日期和时间
            int j = 4;
            // Slot 4 holds the date, which m_objGetRecordsValueArr fills only when the day
            // changes. strTempDate remembers the last date drawn.
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                e.Graphics.DrawString(strTempValue, m_fotTinyFont, Brushes.Black, (float)m_intX + 6, (float)m_intY + 10);
                strTempDate = strTempValue;

            }
            // The remembered date is repeated only on the first row of a page whose own date is
            // empty, so every page shows a date and no page shows it twice.
            if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && strTempValue.Trim().Length == 0)
            {
                e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, (float)m_intX + 6, (float)m_intY + 10);
            }
            // Slot 5 holds the time, which is set only when the timestamp differs from the
            // previous record's; it is drawn lower in the same cell.
            j = 5;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                e.Graphics.DrawString(strTempValue, m_fotTinyFont, Brushes.Black, (float)m_intX + 20, (float)m_intY + 25);
            }

            //意识、T、P、R、BP、SPO2、腹痛、伤口疼痛、伤口敷料、留置尿管、留置镇痛泵
            m_intX = 120;
            m_intX1 = 150;
            m_intXOff = 10;
            // Slots 6 to 9 go to the 120–150, 150–190, 190–220 and 220–250 columns. With
            // iLimitLenth 6, a value longer than 7 characters moves up to the top of the box, so
            // wrapped text has the row's full height.
            j = 6;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 150;
            m_intX1 = 190;
            m_intXOff = 10;
            j = 7;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 190;
            m_intX1 = 220;
            m_intXOff = 10;
            j = 8;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 220;
            m_intX1 = 250;
            m_intXOff = 10;
            j = 9;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 250;
            m_intX1 = 310;
            // Slot 10 is drawn around the diagonal of this column. For "a/b", the part before the
            // slash is drawn higher, centred in x 235–310, and the part after it lower, centred in
            // 257–310; parts after a second slash are not drawn. Example for page row 0 with
            // "120/80": "120" starts at y 263 + 4 + 5 = 272 and "80" at 263 + 4 + 19 = 286. A
            // value without a slash is centred in 245–310 at the upper position.
            j = 10;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue != "")
            {
                string[] i2PLin = strTempValue.Split('/');
                if (i2PLin.Length > 1)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, m_intX - 15, m_intY + 4, m_intX1, m_intY1 + 4, m_intXOff - 5, m_intYOff - 10, i2PLin[0], e);
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, m_intX + 7, m_intY + 4, m_intX1, m_intY1 + 4, m_intXOff + 5, m_intYOff + 4, i2PLin[1], e);
                }
                else
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX - 5, m_intY + 4, m_intX1, m_intY1 + 4, m_intXOff - 5, m_intYOff - 10, i2PLin[0], e);
                }
            }
            // Slots 11 to 18 fill the columns from 310 to 560 in heading order.
            m_intX = 310;
            m_intX1 = 350;
            j = 11;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 350;
            m_intX1 = 380;
            m_intXOff = 10;
            j = 12;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 380;
            m_intX1 = 410;
            m_intXOff = 10;
            j = 13;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 410;
            m_intX1 = 440;
            m_intXOff = 10;
            j = 14;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 440;
            m_intX1 = 470;
            m_intXOff = 10;
            j = 15;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 470;
            m_intX1 = 500;
            m_intXOff = 10;
            j = 16;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 500;
            m_intX1 = 530;
            m_intXOff = 10;
            j = 17;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 530;
            m_intX1 = 560;
            m_intXOff = 10;
            j = 18;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            // Slots 19 to 22 hold intake content, intake amount, output content and output amount,
            // in the four sub-columns between 560 and 700. Slots 23 to 28 continue in heading
            // order up to 900, with 27 and 28 being the two custom columns.
            m_intX = 560;
            m_intX1 = 600;
            j = 19;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 600;
            m_intX1 = 630;
            j = 20;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 630;
            m_intX1 = 670;
            j = 21;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 670;
            m_intX1 = 700;
            j = 22;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 700;
            m_intX1 = 730;
            j = 23;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 730;
            m_intX1 = 760;
            j = 24;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 760;
            m_intX1 = 790;
            j = 25;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 790;
            m_intX1 = 820;
            j = 26;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 820;
            m_intX1 = 860;
            j = 27;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            m_intX = 860;
            m_intX1 = 900;
            j = 28;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, m_intX, m_intY, m_intX1, m_intY1, m_intXOff, m_intYOff, strTempValue, e);
            }
            // Cleared before the special-record cell, so for the rest of this row only that cell's
            // conversion can set it.
            m_bSummaryRow = false;
            m_intX = 900;
            m_intX1 = 1060;
            j = 29;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            // The special-record cell keeps its DST XML and is printed through
            // clsPrintRichTextContext instead of plain DrawString. The call passes 160, which
            // equals the width of the 900–1060 column.
            string xmlString = m_strGetXml(objDataArr[m_intCurrentContentRow][j]);
            clsPrintRichTextContext m_objPrintContext_PrintXml = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("", 10));
            m_objPrintContext_PrintXml.m_mthSetContextWithAllCorrect(strTempValue, xmlString);
            if (strTempValue.Trim().Length != 0)
            {
                m_objPrintContext_PrintXml.m_mthPrintLine(160, m_intX, m_intY + m_intYOff, e.Graphics);
            }
            // Slot 30 is the signer's name. A name longer than five characters is split: the first
            // five characters at y + 5 and the rest at y + 25. A seven-character name, for
            // example, prints five characters and then two. Shorter names are drawn once at y +
            // 15.
            m_intX = 1060;
            m_intX1 = m_intX + 110;
            j = 30;
            strTempValue = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (strTempValue.Trim().Length != 0)
            {
                if (strTempValue.Length > 5)
                {
                    e.Graphics.DrawString(strTempValue.Substring(0, 5), m_fotTinyFont, m_slbBrush, (float)m_intX, (float)m_intY + 5);
                    e.Graphics.DrawString(strTempValue.Substring(5), m_fotTinyFont, m_slbBrush, (float)m_intX, (float)m_intY + 25);
                }
                else
                {
                    e.Graphics.DrawString(strTempValue, m_fotTinyFont, m_slbBrush, (float)m_intX, (float)m_intY + m_intYOff);
                }
            }
            this.m_intCurrentContentRow++;
            this.m_intCurrentPagePrintRow++;
            return enmReturnValue.Success;
        }
        #endregion
        #endregion

        #region 私有函数
        /// <summary>
        /// Expands one record group into printable 32-slot rows. Slots 0–3 hold record date, record
        /// type, open date and modify date; 4 and 5 the display date and time; 6–18 and 23–28 the
        /// observation cells; 19–22 intake and output; 29 one piece of the special-record text; 30
        /// the signer; 31 the creator ID. One record can produce several rows. Returns null for a
        /// group with neither records nor details, or after an exception shown in a message box.
        /// </summary>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            try
            {
                object[] objArrRecordItem = null;
                ArrayList arrReturnValue = new ArrayList();
                ArrayList arrXmlSignItem = new ArrayList();
                int DetailCnt = 0;
                bool blnAddEmptyRow = false;
                bool ismodify = false;
                clsGynecologyNurseRecord_DataInfo objPrintInfo_CS = new clsGynecologyNurseRecord_DataInfo();
                objPrintInfo_CS = (clsGynecologyNurseRecord_DataInfo)p_objTransDataInfo;
                // A group with details but no records passes this check and yields an empty array.
                if (objPrintInfo_CS.m_objRecordArr == null && objPrintInfo_CS.m_objDetailArr == null)
                {
                    return null;
                }
                // First pass: each record's special-record text and XML are split into pieces and
                // stored in arrXmlSignItem as [text pieces, XML pieces, piece count], one entry
                // per record. DetailCnt keeps these entries in step with the records below.
                if (objPrintInfo_CS.m_objRecordArr != null)
                {
                    string strSpecial_right = "";
                    string strSpecila_xml = "";
                    string[] strTxtArr = null, strXmlArr = null;
                    for (int j = 0; j < objPrintInfo_CS.m_objRecordArr.Length; j++)
                    {
                        clsGynecologyNurseRecord_VO objGynecologyNurseRecord = objPrintInfo_CS.m_objRecordArr[j];
                        object[] objXMLSign = new object[3];
                        strSpecial_right = objGynecologyNurseRecord.m_strSPECIAL_RIGHT;
                        strSpecila_xml = objGynecologyNurseRecord.m_strSPECIAL_XML;
                        // Each record with a non-empty first custom name replaces both custom
                        // headings, so the last such record decides them.
                        if (objGynecologyNurseRecord.m_strCUSTOM1_NAME != "")
                        {
                            strCustomName1 = objGynecologyNurseRecord.m_strCUSTOM1_NAME;
                            strCustomName2 = objGynecologyNurseRecord.m_strCUSTOM2_NAME;
                        }

                        // 24 is passed as the byte size of each piece; each piece later fills one
                        // row of the special-record column.
                        ctlRichTextBox.m_mthSplitXmlByBytes(strSpecial_right, strSpecila_xml, 24, out strTxtArr, out strXmlArr);
                        objXMLSign[0] = strTxtArr;
                        objXMLSign[1] = strXmlArr;
                        objXMLSign[2] = strTxtArr.Length;
                        arrXmlSignItem.Add(objXMLSign);
                    }


                }
                int intNurseRecordDataCount = objPrintInfo_CS.m_objRecordArr == null ? 0 : objPrintInfo_CS.m_objRecordArr.Length;
                int s = 0;
                // Hour threshold for hiding superseded revisions, read from setting "3001"; it
                // becomes 6 whenever the value cannot be parsed as an integer.
                int iMillisecond = 0;//间隔小时数
                try
                {
                    iMillisecond = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    iMillisecond = 6;
                }
                for (int i = 0; i < intNurseRecordDataCount; i++)
                {
                    blnAddEmptyRow = false;
                    // A new 32-slot row for every record; it becomes the first printed row of that
                    // record.
                    objArrRecordItem = new object[32];
                    objCurrent = objPrintInfo_CS.m_objRecordArr[i];
                    // For the last record, objNext is a newly constructed VO rather than null, so
                    // the neighbour checks below compare against that object's default field
                    // values.
                    clsGynecologyNurseRecord_VO objNext = new clsGynecologyNurseRecord_VO();
                    if (i < intNurseRecordDataCount - 1)
                    {
                        objNext = objPrintInfo_CS.m_objRecordArr[i + 1];
                    }
                    clsGynecologyNurseRecord_VO objPre = null;
                    if (i > 0)
                    {
                        objPre = objPrintInfo_CS.m_objRecordArr[i - 1];
                    }
                    //两个时间间隔六位则不显示
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        // A record is hidden when the next record shares its create and open
                        // dates, was modified by the current record's creator, and was modified
                        // less than the threshold later, counted in whole hours. Example with
                        // threshold 6: modify times 08:00 and 13:30 differ by 5.5 hours, truncated
                        // to 5, so the current record is hidden. Times 08:00 and 14:00 give 6, and
                        // both records are kept.
                        TimeSpan ts = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)ts.TotalHours < iMillisecond)
                        {
                            // Once set, ismodify stays true for the rest of this call, which turns
                            // off the red marking for every later record. DetailCnt still advances
                            // so that the special-text entries stay aligned with the records.
                            ismodify = true;
                            DetailCnt++;
                            continue;
                        }
                    }
                    // A record whose create date is MinValue gets no dates, times or creator ID;
                    // slots 0–5 and 31 stay null.
                    if (objCurrent.m_dtmCreateDate != System.DateTime.MinValue)
                    {
                        objArrRecordItem[0] = objCurrent.m_dtmRecordDate;
                        objArrRecordItem[1] = (int)enmRecordsType.Nurse_GynecologyNurseRecord;
                        objArrRecordItem[2] = objCurrent.m_dtmOpenDate;
                        objArrRecordItem[3] = objCurrent.m_dtmModifyDate;
                        objArrRecordItem[31] = objCurrent.m_strCreateUserID; ;
                        // Date and time are shown only when they change from m_dtmPreRecordDate,
                        // the previous expanded record. Example: previous at 08:00 and current at
                        // 10:00 on the same day gives no date and the time 10:00. A record on a
                        // later day gets both.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objArrRecordItem[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (this.m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objArrRecordItem[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }

                    }
                    // Every observation cell follows one pattern. Its text is the current value.
                    // Its XML is DST-marked with the modifying user only when the next record,
                    // with the same create and open dates, holds a different value. The text turns
                    // red when the previous record, with the same create and open dates, had this
                    // value empty and no record has been hidden so far in this call.
                    bool blnAddEmptyValue = false;
                    string strTextTemp = "", strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strCONSCIOUS_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCONSCIOUS_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    clsDSTRichTextBoxValue DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[6] = DSTValue;

                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strTEMPERATURE_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strTEMPERATURE_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[7] = DSTValue;
                    //心率 
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strPULSE_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strPULSE_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[8] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strBREATHING_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strBREATHING_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[9] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strBLOODPRESS_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strBLOODPRESS_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }

                    objArrRecordItem[10] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strBLOODOXYGEN_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[11] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strVENTRALPAIN_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strVENTRALPAIN_RIGHT != objCurrent.m_strVENTRALPAIN_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strVENTRALPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strVENTRALPAIN_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[12] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strWOUNDPAIN_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strWOUNDPAIN_RIGHT != objCurrent.m_strWOUNDPAIN_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strWOUNDPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strWOUNDPAIN_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[13] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strWOUNDDRESS_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strWOUNDDRESS_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[14] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strCATHETER_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCATHETER_RIGHT != objCurrent.m_strCATHETER_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strCATHETER_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCATHETER_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[15] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strRETENTION_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strRETENTION_RIGHT != objCurrent.m_strRETENTION_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strRETENTION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strRETENTION_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[16] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strFETAL_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strFETAL_RIGHT != objCurrent.m_strFETAL_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strFETAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strFETAL_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[17] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strCONTRACTIONS_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCONTRACTIONS_RIGHT != objCurrent.m_strCONTRACTIONS_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strCONTRACTIONS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCONTRACTIONS_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[18] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strCERVICAL_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCERVICAL_RIGHT != objCurrent.m_strCERVICAL_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strCERVICAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCERVICAL_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    // The cervical cell and those after it go to slots 23–28; slots 19–22 are left
                    // for the intake and output items filled below.
                    objArrRecordItem[23] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strVAGINABLEED_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strVAGINABLEED_RIGHT != objCurrent.m_strVAGINABLEED_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strVAGINABLEED_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strVAGINABLEED_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[24] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strVAGINALDISCHARGE_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strVAGINALDISCHARGE_RIGHT != objCurrent.m_strVAGINALDISCHARGE_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strVAGINALDISCHARGE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strVAGINALDISCHARGE_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[25] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strKNEEREFLEX_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strKNEEREFLEX_RIGHT != objCurrent.m_strKNEEREFLEX_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strKNEEREFLEX_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strKNEEREFLEX_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[26] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strCUSTOM1_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCUSTOM1_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[27] = DSTValue;
                    strTextTemp = "";
                    strXmlTemp = "<root />";
                    strTextTemp = objCurrent.m_strCUSTOM2_RIGHT;
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        strXmlTemp = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null && objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(objPre.m_strCUSTOM2_RIGHT) && !ismodify)
                    {
                        blnAddEmptyValue = true;
                    }
                    DSTValue = new clsDSTRichTextBoxValue();
                    DSTValue.m_strText = strTextTemp;
                    DSTValue.m_strDSTXml = strXmlTemp;
                    if (blnAddEmptyValue)
                    {
                        DSTValue.m_clrTextColor = Color.Red;
                        blnAddEmptyValue = false;
                    }
                    objArrRecordItem[28] = DSTValue;
                    // Runs at most once per record because of the break at its end. It expands the
                    // record into max rows, where max is the largest of: intake item count, output
                    // item count, signer count and special-text piece count. Example: 2 intake
                    // items, 1 output item, 1 signer and 3 pieces give 3 rows. The first row has
                    // the observation cells, intake 1, output 1, the signer and piece 1; the
                    // second has intake 2 and piece 2; the third has only piece 3. If all four
                    // counts are 0, nothing is added.
                    while (DetailCnt < arrXmlSignItem.Count)
                    {
                        //中出入量
                        InOrOutItem[] objInItemArr = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        // Intake and output are parsed from the current record on each expansion;
                        // a null result counts as zero items in the max below.
                        InOrOutItem[] objOutItemArr = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);

                        int max = Math.Max(Math.Max(Math.Max(objInItemArr == null ? 0 : objInItemArr.Length, objOutItemArr == null ? 0 : objOutItemArr.Length), objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length), ((string[])((object[])arrXmlSignItem[DetailCnt])[0]).Length);
                        for (int j = 0; j < max; j++)
                        {
                            if (objInItemArr != null && objInItemArr.Length>0 && j < objInItemArr.Length)
                            {

                                strTextTemp = objInItemArr[j].Name;
                                strXmlTemp = "<root />";
                                DSTValue = new clsDSTRichTextBoxValue();
                                DSTValue.m_strText = strTextTemp;
                                DSTValue.m_strDSTXml = strXmlTemp;
                                objArrRecordItem[19] = DSTValue;
                                strTextTemp = objInItemArr[j].Amount;
                                strXmlTemp = "<root />";
                                DSTValue = new clsDSTRichTextBoxValue();
                                DSTValue.m_strText = strTextTemp;
                                DSTValue.m_strDSTXml = strXmlTemp;
                                objArrRecordItem[20] = DSTValue;//值
                            }
                            if (objOutItemArr != null && objOutItemArr.Length > 0 && j < objOutItemArr.Length)
                            {
                                strTextTemp = objOutItemArr[j].Name;
                                strXmlTemp = "<root />";
                                DSTValue = new clsDSTRichTextBoxValue();
                                DSTValue.m_strText = strTextTemp;
                                DSTValue.m_strDSTXml = strXmlTemp;
                                objArrRecordItem[21] = DSTValue;

                                strTextTemp = objOutItemArr[j].Amount;
                                strXmlTemp = "<root />";
                                DSTValue = new clsDSTRichTextBoxValue();
                                DSTValue.m_strText = strTextTemp;
                                DSTValue.m_strDSTXml = strXmlTemp;
                                objArrRecordItem[22] = DSTValue;//值
                            }
                            // sign counts this record's rows, so the signer's name goes on the
                            // first row only; it is reset to 0 after the record.
                            sign++;
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                strTextTemp = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                objArrRecordItem[30] = strTextTemp;
                            }
                            // Rows beyond the number of special-text pieces leave slot 29 empty.
                            if (j < ((string[])((object[])arrXmlSignItem[DetailCnt])[0]).Length)
                            {
                                strTextTemp = ((string[])((object[])arrXmlSignItem[DetailCnt])[0])[j];
                                strXmlTemp = ((string[])((object[])arrXmlSignItem[DetailCnt])[1])[j];
                                DSTValue = new clsDSTRichTextBoxValue();
                                DSTValue.m_strText = strTextTemp;
                                DSTValue.m_strDSTXml = strXmlTemp;
                                objArrRecordItem[29] = DSTValue;
                            }
                            // The row is stored and a new empty one started, so only a record's
                            // first row carries its date, time and observation cells.
                            arrReturnValue.Add(objArrRecordItem);
                            objArrRecordItem = new object[32];
                        }
                        sign = 0;
                        // Remembered for the next record's date and time decision;
                        // m_mthAddDataToGrid also saves and restores this value across a page
                        // break.
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        DetailCnt++;
                        blnAddEmptyRow = true;
                        break;

                    }
                    // Runs when the expansion above was skipped because DetailCnt had already
                    // reached the number of special-text entries. It adds one row per signer, with
                    // the signer's name on the first row, and clears the date if the day is
                    // unchanged.
                    if (!blnAddEmptyRow && DetailCnt == arrXmlSignItem.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objArrRecordItem[4] = null;
                        }

                        int DetailIndex = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int j = 0; j < DetailIndex; j++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {
                                    strTextTemp = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objArrRecordItem[30] = strTextTemp;
                                }
                            }
                            arrReturnValue.Add(objArrRecordItem);
                            objArrRecordItem = new object[32];
                        }
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                }
                while (arrXmlSignItem != null && DetailCnt < arrXmlSignItem.Count && arrXmlSignItem.Count > 0)
                {
                    if (s < ((string[])((object[])arrXmlSignItem[DetailCnt])[0]).Length)
                    {
                        for (int i = s; i < ((string[])((object[])arrXmlSignItem[DetailCnt])[0]).Length; i++)
                        {
                            objArrRecordItem = new object[32];
                            m_mthSetOtherDetail((object[])arrXmlSignItem[DetailCnt], DetailCnt, i,null, out objArrRecordItem);

                            if (i == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != this.m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objArrRecordItem[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objArrRecordItem[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        DetailCnt++;
                        s = 0;
                    }
                }
                // Copies the ArrayList into the jagged array that the printing code indexes as
                // objDataArr[row][slot].
                object[][] objReturnValueArr = new object[arrReturnValue.Count][];
                for (int i = 0; i < arrReturnValue.Count; i++)
                {
                    objReturnValueArr[i] = (object[])(arrReturnValue[i]);
                }
                return objReturnValueArr;

            }
            catch (Exception Error)
            {
                // Any exception while expanding is shown in a message box, and the group yields
                // null, which m_mthAddDataToGrid treats as a record with no rows.
                System.Windows.Forms.MessageBox.Show(Error.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds a 32-slot row that holds only piece intRowOfCurrentDetail of one arrXmlSignItem
        /// entry, stored in slot 29 as a DST value.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsGynecologyNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[32];
            string strText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue DSTValue = new clsDSTRichTextBoxValue();
            DSTValue.m_strText = strText;
            DSTValue.m_strDSTXml = strXml;
            objOtherDetail[29] = DSTValue;
        }
        /// <summary>
        /// Parses intake or output XML into name/amount pairs. The string is read as an element
        /// fragment, so several top-level elements are allowed. A NAME element starts a new item,
        /// and an AMOUNT element completes it and adds it. Example:
        /// &lt;NAME&gt;A&lt;/NAME&gt;&lt;AMOUNT&gt;100&lt;/AMOUNT&gt;&lt;NAME&gt;B&lt;/NAME&gt;&lt;AMOUNT&gt;50&lt;/AMOUNT&gt;
        /// gives (A, 100) and (B, 50). Null or empty input, or input without any AMOUNT, returns
        /// null.
        /// </summary>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            InOrOutItem[] _arrXMLDetail = null;
            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }
            // The reader runs over the string itself as an element fragment; the parser context
            // carries no name table or namespace manager.
            XmlParserContext tmpContect = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.Unicode);
            XmlTextReader reader = new XmlTextReader(p_strXML, XmlNodeType.Element, tmpContect);
            reader.XmlResolver = null;
            reader.WhitespaceHandling = WhitespaceHandling.None;
            System.Collections.Generic.List<InOrOutItem> _arrXMLDetailCreatetmp = new System.Collections.Generic.List<InOrOutItem>();
            string strTemp = string.Empty;
            InOrOutItem tmp = new InOrOutItem();
            while (reader.Read())
            {
                XmlNodeType nType = reader.NodeType;
                if (nType == XmlNodeType.Element)
                {
                    
                    // Element names are compared case-sensitively, so only NAME and AMOUNT in
                    // upper case are recognised; all other elements are passed over.
                    if (reader.Name == "NAME")
                    { 
                        tmp = new InOrOutItem();
                        tmp.Name = reader.ReadString();
                    }
                    else if (reader.Name == "AMOUNT")
                    {
                        tmp.Amount = reader.ReadString();
                        // InOrOutItem is a struct, so Add stores a copy. A NAME without a
                        // following AMOUNT is never added, and a second AMOUNT without a new NAME
                        // adds another item with the same name.
                        _arrXMLDetailCreatetmp.Add(tmp);
                    }
                       
                }

            }
            if (_arrXMLDetailCreatetmp.Count > 0)
            {
                _arrXMLDetail = _arrXMLDetailCreatetmp.ToArray();
            }

            return _arrXMLDetail;
        }
        /// <summary>
        /// Returns a cell's DST XML for rich-text printing, or the empty "&lt;root /&gt;" document
        /// for null, non-DST or XML-less cells.
        /// </summary>
        private string m_strGetXml(object obj)
        {
            string strXmlTemp = "";
            if (obj == null)
            {
                strXmlTemp = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue dSTRichTextBoxValue = (clsDSTRichTextBoxValue)obj;
                strXmlTemp = dSTRichTextBoxValue.m_strDSTXml != null ? dSTRichTextBoxValue.m_strDSTXml : "<root />";
            }
            else
            {
                strXmlTemp = "<root />";
            }
            return strXmlTemp;
        }
        #endregion

        #region 定义变量
        /// <summary>
        /// Keys for clsPrintPageSettingForRecord.m_getCoordinatePoint. They keep the default enum
        /// numbering and are passed as int.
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
        //画格线的信息
        private enum enmRecordRectangleInfo
        {
            /// <summary>
            /// Grid geometry in page units. The grid starts at TopY, each row is RowStep high, and
            /// RowLinesNum rows put the bottom at 150 + 30 * 20 = 750; x runs from LeftX to RightX.
            /// Row drawing adds VOffSet to a row's top to place text. Of the column marks, the
            /// drawing code reads ColumnsMark1, 3, 7 and 15.
            /// </summary>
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
            ColumnsMark15 = 560,
            ColumnsMark16 = 590,
            ColumnsMark17 = 630,
            ColumnsMark18 = 660,
            ColumnsMark19 = 690,
            ColumnsMark20 = 720,
            ColumnsMark21 = 750,
            ColumnsMark22 = 780,
            ColumnsMark23 = 820,
            ColumnsMark24 = 860,
            ColumnsMark25 = 1020
        }
        /// <summary>
        /// Supplies fixed positions for the title and the patient line; created in
        /// m_mthInitPrintTool.
        /// </summary>
        private clsGynecologyNurseRecord_PrintTool.clsPrintPageSettingForRecord m_objPageSetting;
        private int intCaseRowCount;
        string[] strCurrentCaseTextArr = null;
        string[] strCurrentCaseXmlArr = null;
        string[] strCurrentCaseCreateDateArr = null;
        private int m_intRowNumberForPrintData;
        private int m_intRowNumberInValueArr;
        private int m_intRowNumberInTempArr;
        /// <summary>
        /// Loop index over the rows within the current record in m_mthAddDataToGrid; it stays equal
        /// to m_intCurrentContentRow while printing.
        /// </summary>
        private int m_intCurrentRecord;
        private int m_intNowRowInOneRecord;
        private string[][] m_strValueArr;
        /// <summary>
        /// Expanded rows of the record currently being printed; filled by m_mthAddDataToGrid and
        /// read by m_blnPrintOneRowValueCS.
        /// </summary>
        private object[][] objDataArr;
        /// <summary>
        /// The record being expanded in m_objGetRecordsValueArr. After that method's record loop it
        /// still refers to the last record, whose date the trailing special-text loop reads.
        /// </summary>
        private clsGynecologyNurseRecord_VO objCurrent;
        private bool m_bSummaryRow;
        /// <summary>
        /// Headings for the two custom columns; replaced by m_objGetRecordsValueArr and redrawn
        /// with each printed row.
        /// </summary>
        private string strCustomName1 = "";
        private string strCustomName2 = "";
        /// <summary>
        /// Per-record row counter that puts the signer's name on the first row only.
        /// </summary>
        private int sign;
        private string m_strCanModifyTime = "";
        /// <summary>
        /// Record date of the last expanded record. It is compared by calendar day and by full
        /// timestamp to decide whether a row shows its date and time.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// Last date drawn in the date column; it is repeated on a page's first row when that row
        /// has no date of its own.
        /// </summary>
        private string strTempDate = string.Empty;
        /// <summary>
        /// 一行打印时记录数据在本表中的数字
        /// </summary>
        private int m_intCurrentPagePrintRow;
        /// <summary>
        /// 当前打印到的数据行
        /// </summary>
        private int m_intCurrentContentRow;
        /// <summary>
        /// 共打印到的主表总数
        /// </summary>
        private int m_intMainCurrentPagePrintRow;
        /// <summary>
        /// 主表数值共打印到
        /// </summary>
        private int m_intMainCurrentContentRow;
        /// <summary>
        /// 当前打印的页面
        /// </summary>
        int intNowPage = 1;
        /// <summary>
        /// Starts at 280, is set to 280 on a page break and to 370 by m_mthEndPrintSub; it is
        /// passed to m_blnPrintOneValueCS as p_intBottomY.
        /// </summary>
        private int m_intPosY = 280;
        /// <summary>
        /// Typed rows of the print job; they are also stored in m_objPrintInfo, so that
        /// m_objGetPrintInfo can tell whether there is anything to print.
        /// </summary>
        private clsGynecologyNurseRecord_DataInfo[] m_objPrintDataArr;
        private clsPrintRichTextContext m_objPrintContext;
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotSmallFont;
        private Font m_fotTinyFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        private int intTempDeltaY = 40;
        private bool m_blnBeginPrintNewRecord = true;
        bool blnBeginPrintNewRecord = true;
        int intNowRow = 1;

        /// <summary>
        /// 打印长度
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
        //打印时一页的个人信息
        class clsEveryRecordPageInfo
        {
            /// <summary>
            /// Text for the title block, filled from m_objPrintInfo on every page by
            /// m_mthPrintTitleInfo.
            /// </summary>
            public string strPatientName;
            public string strSex;
            public string strAge;
            public string strBedNo;
            public string strAreaName;
            public string strDeptName;
            public string strInPatientID;
            //住院日期
            public string inPatientDate;
            public string strPrintDate;
        }
        //按纸型打印的东西
        private class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {

            }
            /// <summary>
            /// Maps an enmItemDefination value to a fixed point. The title goes at (480, 65). The
            /// patient line is at y 130, with each value 50 to 60 units right of its label. Items
            /// without a case, such as the page and print-date items, fall back to (400, 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                PointF tmpPoint;
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        {
                            tmpPoint = new PointF(500, 40);
                            break;
                        }
                    case (int)enmItemDefination.Page_Name_Title:
                        {
                            tmpPoint = new PointF(480, 65);
                            break;
                        }
                    case (int)enmItemDefination.BedNo_Title:
                        {
                            tmpPoint = new PointF(80, 130);
                            break;
                        }
                    case (int)enmItemDefination.BedNo:
                        {
                            tmpPoint = new PointF(130, 130);
                            break;
                        }
                    case (int)enmItemDefination.Name_Title:
                        {
                            tmpPoint = new PointF(190, 130);
                            break;
                        }
                    case (int)enmItemDefination.Name:
                        {
                            tmpPoint = new PointF(240, 130);
                            break;
                        }
                    case (int)enmItemDefination.Sex_Title:
                        {
                            tmpPoint = new PointF(340, 130);
                            break;
                        }
                    case (int)enmItemDefination.Sex:
                        {
                            tmpPoint = new PointF(390, 130);
                            break;
                        }
                    case (int)enmItemDefination.Dept_Title:
                        {
                            tmpPoint = new PointF(440, 130);
                            break;
                        }
                    case (int)enmItemDefination.Dept:
                        {
                            tmpPoint = new PointF(490, 130);
                            break;
                        }
                    case (int)enmItemDefination.InPatientID_Title:
                        {
                            tmpPoint = new PointF(600, 130);
                            break;
                        }
                    case (int)enmItemDefination.InPatientID:
                        {
                            tmpPoint = new PointF(660, 130);
                            break;
                        }
                    default:
                        {
                            tmpPoint = new PointF(400, 400);
                            break;
                        }
                }
                return tmpPoint;
            }
        }
        /// <summary>
        /// One name/amount pair from the intake or output XML. Because it is a struct, each list
        /// entry is an independent copy.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }

        #endregion

    }
}
