/*
 * Prints a death record form through the infPrintRecord calls. A caller first supplies the patient
 * and open date with m_mthSetPrintInfo, or hands over a ready clsPrintInfo_DeathRecord with
 * m_mthSetPrintContent. When the data comes from the database, the record itself is loaded on the
 * first m_objGetPrintInfo call, and m_mthInitPrintTool must create the fonts and pens before any
 * page is drawn. Each page draws the heading and header grid, then passes one shared Y position to
 * a clsPrintContext that walks a fixed sequence of nested line printers, each drawing a row or one
 * narrative line per call. When Y passes 1005 and lines remain, the page ends and the next page
 * resumes with the same printer. After a print that was not cancelled, the first print time is
 * written back if the record had none.
 */
using System;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;

using System.Drawing;
using System.Drawing.Printing;

using jalmeDor.Base.Global;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;

using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// Holds per-print state in instance fields, so one instance serves one print job at a time:
    /// the Y position and page number carry over between m_mthPrintPage calls and are reset after
    /// the last page.
    /// </summary>
    public class clsDeathrecordPrintTool_gy : infPrintRecord
    {
        /// <summary>
        /// Static, so every instance and every nested line printer reads the same value. Each
        /// m_mthSetPrintInfo call rewrites it from setting "3012". The diagnosis printers use it to
        /// choose between m_mthSetContextWithCorrectBefore, which also receives the first print
        /// date, and m_mthSetContextWithAllCorrect.
        /// </summary>
        public static bool m_blnIsPrintMark = true;

        /// <summary>
        /// After the last content line, Y moves down by this gap before the signs are drawn. It is
        /// also part of the Y where a continued page starts: 190 + 30 + 15 = 235.
        /// </summary>
        private const int m_intRecBaseX = 30;

        /// <summary>
        /// Created only when m_mthInitPrintContent actually queries the database. m_mthEndPrint
        /// reuses it to store the first print date, and it only gets there on that same path.
        /// </summary>
        private clsDeathRecordDomain m_objRecordsDomain;

        /// <summary>
        /// Header values plus the loaded record. It is filled either by m_mthSetPrintInfo and
        /// m_mthInitPrintContent, or replaced whole by m_mthSetPrintContent.
        /// </summary>
        private clsPrintInfo_DeathRecord m_objPrintInfo;

        /// <summary>
        /// Null when no inpatient ID or open date was given, or when the lookup returned a
        /// non-positive result. Every line printer checks for null and ends at once.
        /// </summary>
        private clsDeadRecord_VO m_objRecordContent;

        /// <summary>
        /// Only m_mthSetPrintInfo sets this. The heading reads native place, occupation and marital
        /// status from it and prints blanks while it is null.
        /// </summary>
        private clsEmrPatient_VO m_objPatient;

        private DateTime m_dtmOutDate = DateTime.MinValue;

        /// <summary>
        /// The register ID is the key for both the content lookup and the first-print-date update.
        /// It is empty when no patient was given.
        /// </summary>
        private string m_strRegisterID = string.Empty;

        /// <summary>
        /// The value written as the first print date. It is the stored date when the record already
        /// has one, otherwise the time m_mthSetPrintValue ran.
        /// </summary>
        private DateTime dtmFirstPrintTime;

        /// <summary>
        /// Rebuilt by the private m_mthSetPrintContent, so it must exist before m_mthPrintPage
        /// runs. It owns the line printers and their progress across pages.
        /// </summary>
        private clsPrintContext m_objPrintLineContext;

        /// <summary>
        /// These fonts, pen and brush are created by m_mthInitPrintTool and stay null until it
        /// runs.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotHjalririaFont;
        private Font m_fotChildFont;
        /// <summary>
        /// Public and static, so an m_mthInitPrintTool call on any instance replaces the font the
        /// heading labels use.
        /// </summary>
        public static Font m_fotItemHead;
        private Font m_fotSmallFont;
        private Font m_fotSmallFont2;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        /// <summary>
        /// True after m_mthSetPrintInfo. False after m_mthSetPrintContent(object), which switches
        /// off the lazy load in m_objGetPrintInfo and the first-print-date write in m_mthEndPrint.
        /// </summary>
        private bool m_blnIsFromDataSource = true;

        /// <summary>
        /// Lazy-load flag. m_mthSetPrintInfo sets it, and m_mthInitPrintContent or
        /// m_mthSetPrintContent clears it, so the record is read at most once per
        /// m_mthSetPrintInfo.
        /// </summary>
        private bool m_blnWantInit = true;

        private clsPrintPageSettingForRecord m_objPageSetting;

        /// <summary>
        /// Page number printed in the footer. It starts at 1, goes up on each page break, and
        /// returns to 1 after the last page.
        /// </summary>
        private int m_intCurrentPage = 1;
        /// <summary>
        /// Baseline Y shared with the line printers through ref. It starts at 205 (just below the
        /// header row's top line at 190) and is reset to 205 after the last page and in
        /// m_mthDisposePrintTools.
        /// </summary>
        private int m_intYPos = 205;

        public clsDeathrecordPrintTool_gy()
        {
        }

        /// <summary>
        /// Rebuilds the header info from the patient and arms the lazy load, so the next
        /// m_objGetPrintInfo reads the record for this patient and open date. A null patient leaves
        /// every text field empty and every date MinValue, except the open date, which is kept.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;
            m_objPatient = p_objPatient;
            m_objPrintInfo = new clsPrintInfo_DeathRecord();

            // Bed, department and area come from clsMessageDomain, keyed by register ID and open
            // date. The patient's own values are the fallback.
            if (m_objPatient != null)
            {
                string no, bedname, areaname;
                clsMessageDomain mm = new clsMessageDomain();
                mm.m_lngGetmessagebyid(m_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate, out no, out bedname, out areaname);
                // All three looked-up strings must differ from the empty string. For example, an
                // empty bed value makes all three fall back to the patient's code, department and
                // area together, so the fields are never mixed from the two sources.
                if (no != "" && bedname != "" && areaname != "")
                {
                    m_objPrintInfo.m_strBedName = no;
                    m_objPrintInfo.m_strDeptName = bedname;
                    m_objPrintInfo.m_strAreaName = areaname;
                }
                else
                {
                    m_objPrintInfo.m_strBedName = m_objPatient.m_strCODE_CHR;
                    m_objPrintInfo.m_strDeptName = m_objPatient.m_strDeptName;
                    m_objPrintInfo.m_strAreaName = m_objPatient.m_strAreaName;
                }
            }
            else
            {
                m_objPrintInfo.m_strBedName = "";
                m_objPrintInfo.m_strDeptName = "";
                m_objPrintInfo.m_strAreaName = "" ;
            }
            // Both m_dtmInPatientDate and m_dtmHISInDate take the patient's HIS in-date. The
            // admission-date row prints m_dtmHISInDate.
            m_objPrintInfo.m_strInPatentID = m_objPatient == null ? "" : m_objPatient.m_strINPATIENTID_CHR;
            m_objPrintInfo.m_strPatientName = m_objPatient == null ? "" : m_objPatient.m_strLASTNAME_VCHR;
            m_objPrintInfo.m_strSex = m_objPatient == null ? "" : m_objPatient.m_strSEX_CHR;
            m_objPrintInfo.m_strAge = m_objPatient == null ? "" : m_objPatient.m_strAGELONG_CHR;
            m_objPrintInfo.m_dtmInPatientDate = m_objPatient == null ? DateTime.MinValue : m_objPatient.m_dtmHISInDate;
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_dtmHISInDate = m_objPatient == null ? DateTime.MinValue : m_objPatient.m_dtmHISInDate;
            m_objPrintInfo.m_strHISInPatientID = m_objPatient == null ? "" : m_objPatient.m_strHISInPatientID;
            m_strRegisterID = m_objPatient == null ? "" : m_objPatient.m_strREGISTERID_CHR;

            // The print-mark setting is re-read on every call, so a change in the system setting
            // takes effect the next time print info is set.
            m_mthGetPrintMarkConfig();
        }

        /// <summary>
        /// Reads system setting "3012" for the current hjalriria ID. Only the exact string "0"
        /// turns marking off; any other value, including no match, turns it on.
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            string printmark = clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                "3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (printmark == "0")
            {
                m_blnIsPrintMark = false;
            }
            else 
            {
                m_blnIsPrintMark = true;
            }
        }

        /// <summary>
        /// Loads the record and builds the line printers. m_mthSetPrintInfo must run first; without
        /// it a message is shown and nothing is loaded.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before the precondition check, so even a failed call stops m_objGetPrintInfo
            // from retrying the load.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(
                    "调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            clsTrackRecordContent objContent = new clsTrackRecordContent();
            // Without an inpatient ID or an open date the database is not queried. The form then
            // prints only the heading and frame.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objRecordContent = null;
            }
            else
            {
                m_objRecordsDomain = new clsDeathRecordDomain();
                long lngGetContent;
                // The open date is passed as a "yyyy-MM-dd HH:mm:ss" string. m_mthEndPrint formats
                // it the same way, so both calls address the same record.
                lngGetContent = m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref objContent);
                // A non-positive result leaves the content null, so every line printer ends at
                // once and only the heading and frame are drawn.
                if (lngGetContent <= 0) m_objRecordContent = null;
                else m_objRecordContent = (clsDeadRecord_VO)objContent;
            }
            // The record is also stored in the print info, so the object returned by
            // m_objGetPrintInfo carries it. m_mthSetPrintContent(object) reads it back from there.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;
            // Must come before the line context is built, so dtmFirstPrintTime is set before
            // m_mthEndPrint can use it.
            m_mthSetPrintValue();
            // The line context gets the first print date held by the print info, not
            // dtmFirstPrintTime.
            m_mthSetPrintContent(m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// Picks the time to store as the first print. A record that already has a first print date
        /// keeps it; otherwise the current time is used. Example: a record with MinValue printed at
        /// 10:00 gets 10:00, which m_mthEndPrint then writes.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            dtmFirstPrintTime = DateTime.Now;
            if (m_objRecordContent != null && m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
            {
                dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
            }
        }

        /// <summary>
        /// Stores an out date. Nothing else in this code reads m_dtmOutDate.
        /// </summary>
        public void m_mthSetOutDateValue(DateTime p_dtmOutDate)
        {
            m_dtmOutDate = p_dtmOutDate;
        }

        /// <summary>
        /// Takes a ready clsPrintInfo_DeathRecord instead of loading from the database. The check
        /// compares the runtime type name, so any other type, even one derived from it, gets a
        /// message and is ignored. A null argument throws at GetType.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_DeathRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // Marks the data as supplied by the caller. m_objGetPrintInfo then returns it
            // unchanged, and m_mthEndPrint writes no first print date.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_DeathRecord)p_objPrintContent;
            m_objRecordContent = m_objPrintInfo.m_objRecordContent;
            m_mthSetPrintValue();
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// Draws the outer frame from (40,190) to (792,1025) and the header row from Y 190 to 225.
        /// Its column lines bound the cells whose text points come from m_getCoordinatePoint.
        /// </summary>
        private void m_mthPrintMainRectangle(PrintPageEventArgs e)
        {
            e.Graphics.DrawLine(m_GridPen, 40, 190, 40, 1025);
            e.Graphics.DrawLine(m_GridPen, 792, 190, 792, 1025);
            e.Graphics.DrawLine(m_GridPen, 792, 190, 40, 190);
            e.Graphics.DrawLine(m_GridPen, 792, 1025, 40, 1025);

            e.Graphics.DrawLine(m_GridPen, 40, 225, 792, 225);

            // Column lines at 95, 190, 235, 265, 310, 400, 450, 510, 565, 675 and 735. For
            // example, the name label at X 50 sits in the 40–95 cell, the name value at 110 in
            // 95–190, and the native place value at 460 in 450–510.
            e.Graphics.DrawLine(m_GridPen, 95, 190, 95, 225);
            e.Graphics.DrawLine(m_GridPen, 190, 190, 190, 225);
            e.Graphics.DrawLine(m_GridPen, 235, 190, 235, 225);
            e.Graphics.DrawLine(m_GridPen, 265, 190, 265, 225);
            e.Graphics.DrawLine(m_GridPen, 310, 190, 310, 225);

            e.Graphics.DrawLine(m_GridPen, 400, 190, 400, 225);
            e.Graphics.DrawLine(m_GridPen, 450, 190, 450, 225);

            e.Graphics.DrawLine(m_GridPen, 510, 190, 510, 225);
            e.Graphics.DrawLine(m_GridPen, 565, 190, 565, 225);
            e.Graphics.DrawLine(m_GridPen, 675, 190, 675, 225);
            e.Graphics.DrawLine(m_GridPen, 735, 190, 735, 225);

        }

        /// <summary>
        /// Returns the print info. When data comes from the database, the record is loaded first if
        /// it has not been yet.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox(
                        "当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // The first call after m_mthSetPrintInfo loads the record; later calls return the
                // same object without another query.
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            // With caller-supplied data, whatever m_mthSetPrintContent received is returned with
            // no check.
            return m_objPrintInfo;
        }

        /// <summary>
        /// Must run before m_mthPrintPage, since the heading and frame draw with these objects. The
        /// argument is not read.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("宋体", 18, FontStyle.Bold);
            m_fotHeaderFont = new Font("宋体", 12, FontStyle.Bold);
            m_fotItemHead = new Font("宋体", 10.5f, FontStyle.Bold);
            m_fotSmallFont = new Font("宋体", 10.5f);
            m_fotSmallFont2 = new Font("宋体", 8.5f);
            m_fotHjalririaFont = new Font("宋体", 14, FontStyle.Bold);
            m_fotChildFont = new Font("宋体", 18, FontStyle.Bold);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);

            // The coordinate table used by the heading; the heading throws while it is null.
            m_objPageSetting = new clsPrintPageSettingForRecord();

        }

        /// <summary>
        /// Disposes the title, header and small fonts, the pen and the brush. A later print
        /// therefore needs m_mthInitPrintTool again first.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            // Resets the baseline so a print started after this begins at the top again.
            m_intYPos = 205;
        }


        /// <summary>
        /// The argument must be a PrintEventArgs; any other type throws InvalidCastException here.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }



        /// <summary>
        /// The argument must be a PrintPageEventArgs; any other type throws InvalidCastException
        /// here.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }




        /// <summary>
        /// After a database-loaded print that was not cancelled, stores the first print time if the
        /// record still has none.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // With caller-supplied data, no inpatient ID or no record, it returns here, and
            // m_mthEndPrintSub is skipped as well.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objRecordContent == null) { return; }
            // Only the first print that is not cancelled writes. A record that already has a date
            // keeps it, because m_mthSetPrintValue then copied it into dtmFirstPrintTime.
            if (!((PrintEventArgs)p_objPrintArg).Cancel
                && m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
            {

                // Writes dtmFirstPrintTime, which was fixed when the content was prepared, not
                // when printing ended.
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);

            }

            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }


        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
        }


        /// <summary>
        /// Draws one page. The heading and frame come first, then the loop asks the context for
        /// lines until it reports none left or the page is full.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            m_mthPrintTitleInfo(e);
            m_mthPrintMainRectangle(e);
            // A new font is created for each page and handed to the line printers as their normal
            // text font.
            Font m_drftFont = new Font("宋体", 10);

            // Each pass prints one unit. The narrative printers draw a single line per call, so
            // the page-break test below runs between lines.
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_drftFont);
                // Breaks the page once Y exceeds 1005 while lines remain. Example: a narrative
                // line printed at 980 moves Y to 1010; the footer is drawn, HasMorePages is set
                // and Y restarts at 235. The narrative printers force this break themselves by
                // adding 500 to Y when they have no room.
                if (m_intYPos > 1005 && m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    m_mthPrintFoot(e);
                    e.HasMorePages = true;
                    // The page number goes up only here, so the footer on the next page shows it.
                    m_intYPos = 190 + m_intRecBaseX + 15;
                    m_intCurrentPage++;
                    return;
                }
            }

            // When all lines are done, Y moves down 30, and the signs are drawn at X 40, 15 apart,
            // on the same page.
            m_intYPos = m_intYPos + m_intRecBaseX;
            Font rftFont = new Font("", 6);
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, e.Graphics, rftFont);
                m_intYPos += 15;
            }

            m_mthPrintFoot(e);
            // Resetting the context, Y and the page number lets the same tool print again, for
            // example after a preview, starting from page 1.
            m_objPrintLineContext.m_mthReset();
            m_intYPos = 205;
            m_intCurrentPage = 1;
        }


        /// <summary>
        /// Draws the page number near the bottom, 90 above the page height: the label at X 365 (365
        /// + 20 − 20) and the number at 405 (365 + 60 − 20).
        /// </summary>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {

            float femleft=20;

            System.Drawing.Font footFont = new Font("宋体", 10.5f);
            e.Graphics.DrawString("第      页",
                                  footFont
                                  , Brushes.Black, 365f + 20 - femleft, e.PageBounds.Height - 90);
            e.Graphics.DrawString(m_intCurrentPage.ToString(),
                                  footFont
                                  , System.Drawing.Brushes.Black, 365f + 60 - femleft,
                                  e.PageBounds.Height - 90);
        }

        /// <summary>
        /// Draws the heading on every page: hjalriria name, centred department title, record time
        /// and the patient cells of the header row.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Native place, occupation and marital status come straight from the patient, not from
            // the print info, so they print empty when the info was supplied without a patient.
            string placeOfBirth = string.Empty;
            string job = string.Empty;
            string Marry = string.Empty;
            if (m_objPatient == null)
            {
                placeOfBirth = "";
                job = "";
                Marry = "";
            }
            else
            {
                placeOfBirth = m_objPatient.m_strNATIVEPLACE_VCHR;
                job = m_objPatient.m_strOCCUPATION_VCHR;
                Marry = m_objPatient.m_strMARRIED_CHR;
              
            }
            
            // The width of the hjalriria name, measured in the font it is drawn with, is needed to
            // centre the department title under it.
            SizeF size = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR,
m_fotHjalririaFont);
            SizeF deptSize = e.Graphics.MeasureString("（" + m_objPrintInfo.m_strDeptName + "）死亡记录",
m_fotChildFont);
            // Centres the department title under the hjalriria name. The name starts at x = 330.
            // For a 200 wide name and a 240 wide title: 100 + 330 - 120 + 4 = 314, and the title
            // is drawn 10 further left at 304.
            int middleX = (int)(size.Width / 2 + m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, 0).X - deptSize.Width / 2 + 4);
            // The point depends only on the item; the name length passed has no effect on it.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));
            

            // The record creation time prints only when a record was loaded: the label at Y 120
            // and the value, to the hour, at Y 140, both at X 600.
            if (m_objRecordContent !=null)
            {
                e.Graphics.DrawString("记录时间:", m_fotSmallFont, m_slbBrush, 600f, 120);
                e.Graphics.DrawString(m_objRecordContent.m_dtmCreateDate.ToString("yyyy年MM月dd日HH时"), m_fotSmallFont, m_slbBrush, 600f, 140);
            }
            // The title takes its Y, 150, from Page_Name_Title and its X from the centring value.
            e.Graphics.DrawString("（" + m_objPrintInfo.m_strDeptName + "）死亡记录", m_fotChildFont, m_slbBrush, middleX - 10, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);


            // Uses the InPatentID_Title and InPatentID items, which map to (660,170) and
            // (735,170), above the header row. The InPatientID items at Y 200 are not used here.
            e.Graphics.DrawString("住院号：", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatentID_Title, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, m_fotSmallFont, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatentID, 0));

            // Labels use the bold item font and values the regular small font, each at its own
            // table point inside the cells drawn by m_mthPrintMainRectangle.
            e.Graphics.DrawString("姓名    ", m_fotItemHead, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title, 0));

            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name, 0));

            e.Graphics.DrawString("性别     ", m_fotItemHead, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title, 0));

            e.Graphics.DrawString(m_objPrintInfo.m_strSex, m_fotSmallFont, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex, 0));

            e.Graphics.DrawString("年龄     ", m_fotItemHead, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age_Title, 0));

            e.Graphics.DrawString(m_objPrintInfo.m_strAge, m_fotSmallFont, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age, 0));

            e.Graphics.DrawString("籍贯     ", m_fotItemHead, m_slbBrush,
                                 m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.NativePlace_Name_Title, 0));

            // The font depends on the length of the native place. Under 4 characters it uses 10.5
            // at the fixed point; 4 or 5 characters use 8.5; 6 or more use 8.5 wrapped inside a 58
            // by 35 rectangle at (458,195), so a long value can break onto a second line.
            if (placeOfBirth.Length < 4)
            {
                e.Graphics.DrawString(placeOfBirth, m_fotSmallFont, m_slbBrush,
                                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.NativePlace_Name, 0));
            }
            else if (placeOfBirth.Length < 6)
            {
                e.Graphics.DrawString(placeOfBirth, m_fotSmallFont2, m_slbBrush,
                                   m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.NativePlace_Name, 0));
            }
            else
            {
                Rectangle rt = new Rectangle(458, 195, 58, 35);
                e.Graphics.DrawString(placeOfBirth, m_fotSmallFont2, m_slbBrush,
                                   rt);
            }

            // Occupation and marital status go in the 510–565/565–675 and 675–735/735–792 cells.
            e.Graphics.DrawString("职业     ", m_fotItemHead, m_slbBrush,
                                 m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Job_Title, 0));

            e.Graphics.DrawString(job, m_fotSmallFont, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Job, 0));

            e.Graphics.DrawString("婚姻     ", m_fotItemHead, m_slbBrush,
                                 m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Married_Title, 0));

            e.Graphics.DrawString(Marry, m_fotSmallFont, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Married, 0));
        }

        /// <summary>
        /// Builds a new context with new line printers, so no progress from an earlier print
        /// survives. The array order is the print order, so reordering it moves sections on the
        /// form.
        /// </summary>
        private void m_mthSetPrintContent(clsDeadRecord_VO p_objContent, DateTime p_dtmFirstPrintDate)
        {
            clsPrintLineBase[] objLines = new clsPrintLineBase[]
            {
                new clsPrintInPatientDate(),
                new clsInHjalririaDiagnose(),
                new clsFinallyDiagnose(),
                new clsPrintCheckID(),
                new clsPrintoperatedate(),
                new clsInHjalririaCase(),
                new clsInHjalririaProcess(),
                new clsDeadProcess(),
                new clsDocotrSign()
            };
            // The context receives the printers in order and tracks which one is current between
            // calls.
            m_objPrintLineContext = new clsPrintContext(objLines);
            // Draws the signs that follow the last line in m_mthPrintPageSub.
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // The two-element array is what clsPrintCaseInfo's setter unpacks: element 0 is the
            // record and element 1 the print info. Swapping them throws InvalidCastException
            // there.
            m_objPrintLineContext.m_ObjPrintLineInfo = new object[] { p_objContent, m_objPrintInfo };
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }


        /// <summary>
        /// Maps an item from enmItemDefination to a fixed drawing point. Items shifted by templeft
        /// are drawn 10 to the left of their base value.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            { }

            /// <summary>
            /// The result depends only on p_intItemName. Example: Name_Title gives (60 − 10, 200) =
            /// (50,200), and NativePlace_Name gives (460,200) with no shift.
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName,int m_length)
            {
                Font normalTitleFont = new Font("宋体", 14, FontStyle.Bold);
                Font titleFont = new Font("宋体", 18, FontStyle.Bold);
                float templeft = 10;
                switch (p_intItemName)
                {

                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF(340f - templeft, 120);
                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(340f - templeft, 150);

                    case (int)enmItemDefination.Name_Title:
                        return new PointF(60f - templeft, 200);
                    case (int)enmItemDefination.Name:
                        return new PointF(120f - templeft, 200);

                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(205 - templeft, 200);
                    case (int)enmItemDefination.Sex:
                        return new PointF(250f - templeft, 200);

                    case (int)enmItemDefination.Age_Title:
                        return new PointF(280 - templeft, 200);
                    case (int)enmItemDefination.Age:
                        return new PointF(325f - templeft, 200);

                    case (int)enmItemDefination.Dept_Name_Title:
                        return new PointF(380, 200);
                    case (int)enmItemDefination.Dept_Name:
                        return new PointF(430f, 200);

                    case (int)enmItemDefination.NativePlace_Name_Title:
                        return new PointF(410, 200);
                    case (int)enmItemDefination.NativePlace_Name:
                        return new PointF(460f, 200);

                    case (int)enmItemDefination.BedNo_Title:
                        return new PointF(515, 200);
                    case (int)enmItemDefination.BedNo:
                        return new PointF(565, 200);
                    case (int)enmItemDefination.Job_Title:
                        return new PointF(520, 200);
                    case (int)enmItemDefination.Job:
                        return new PointF(570, 200);

                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(615 - templeft, 200);
                    case (int)enmItemDefination.InPatientID:
                        return new PointF(675 - templeft, 200);

                    case (int)enmItemDefination.Married_Title:
                        return new PointF(690 - templeft, 200);
                    case (int)enmItemDefination.Married:
                        return new PointF(745 - templeft, 200);

                    // These two items sit at Y 170, above the frame's top line at 190, unlike the
                    // other patient items at 200.
                    case (int)enmItemDefination.InPatentID_Title:
                        return new PointF(670 - templeft, 170);
                    case (int)enmItemDefination.InPatentID:
                        return new PointF(745 - templeft, 170);
                }

                // Items with no case, such as Page_Title or RecordDate, land at (400,400).
                return new PointF(400, 400);
            }
        }

        /// <summary>
        /// Base for the section printers. The setter unpacks the record and print info, which every
        /// section reads. The getter returns the more-lines flag, not that pair.
        /// </summary>
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {
            protected clsDeadRecord_VO m_objContent;
            protected clsPrintInfo_DeathRecord m_objPrintInfo;

            public override object m_ObjPrintLineInfo
            {
                get { return (object)m_blnHaveMoreLine; }
                set
                {
                    // A null value leaves the earlier record and print info in place. A value that
                    // is not an object array, or whose elements have other types, throws
                    // InvalidCastException.
                    if (value == null) { return; }
                    object[] objInfo = (object[])value;
                    m_objContent = (clsDeadRecord_VO)objInfo[0];
                    m_objPrintInfo = (clsPrintInfo_DeathRecord)objInfo[1];
                }
            }

            /// <summary>
            /// Section coordinates are offsets from this 60. Labels sit at 50 (60 − 10), values at
            /// about 130, and the first column line at 128 (60 + 68).
            /// </summary>
            protected int m_intRecBaseX = 60;
            protected int m_intPatientInfoX = 70;
        }


        /// <summary>
        /// One fixed row with admission date, death time and days in hjalriria, printed once. It
        /// moves the baseline 30 before and 30 after drawing, e.g. from 205 to 235 and then to 265.
        /// </summary>
        private class clsPrintInPatientDate : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                                                                                      new Font("宋体", 10.5f, FontStyle.Bold));

            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private Pen m_GridPen = new Pen(Color.Black, 1);

            /// <summary>
            /// This is never cleared after the row is drawn, so only m_blnHaveMoreLine stops
            /// further calls.
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// The frame lines at 255 and 285 are redrawn on every call, including when there is no
            /// record.
            /// </summary>
            private void m_mthPrintMainRectangle(Graphics p_objGrp)
            {
                p_objGrp.DrawLine(m_GridPen, 40, 255, 792, 255);
                p_objGrp.DrawLine(m_GridPen, 40, 285, 792, 285);
            }

            /// <summary>
            /// Draws the single row of admission date, death time and hjalriria days. Column lines
            /// fall at 128, 265, 360, 540 and 630, from 60 + 68, + 68 + 137, + 205 + 95, + 305 +
            /// 175 and + 570; all span Y 225 to 255.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                m_mthPrintMainRectangle(p_objGrp);
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint )
                {
                    p_intPosY = p_intPosY + 30;
                    // A missing HIS in-date prints blank instead of the MinValue date.
                    string sInDate = m_objPrintInfo.m_dtmHISInDate == DateTime.MinValue?string.Empty: m_objPrintInfo.m_dtmHISInDate.ToString("yyyy年MM月dd日");
                    p_objGrp.DrawString("入院日期", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 225, m_intRecBaseX + 68, 255);
                    p_objGrp.DrawString(sInDate, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68 + 137, 225, m_intRecBaseX + 68 + 137, 255);

                    // The death time is shown to the minute. MinValue prints blank, while
                    // 1900-01-01 prints as that date even though the day count treats it as
                    // missing.
                    string sDeadDate = m_objContent.m_dtmDeadDate == DateTime.MinValue?string.Empty:m_objContent.m_dtmDeadDate.ToString("yyyy年MM月dd日HH时mm分");
                    p_objGrp.DrawString("死亡时间", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 210, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 205 + 95, 225, m_intRecBaseX + 205 + 95, 255);
                    p_objGrp.DrawString(sDeadDate, m_fotValueFont, Brushes.Black, m_intRecBaseX + 205 + 95 + 5, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 305 + 175, 225, m_intRecBaseX + 305 + 175, 255);

                    DateTime dtmEndDate = DateTime.MinValue;
                    // A missing death time, either MinValue or 1900-01-01, counts the hjalriria
                    // days up to the current time instead.
                    if (m_objContent.m_dtmDeadDate == DateTime.MinValue || m_objContent.m_dtmDeadDate == new DateTime(1900, 1, 1))
                    {
                        dtmEndDate = new clsGetCurrentTime().m_dtmDateTimeNow();
                    }
                    else
                    {
                        dtmEndDate = m_objContent.m_dtmDeadDate;
                    }
                    // The day count covers the HIS in-date to the end date chosen above, and is
                    // printed followed by the days unit.
                    string m_intHjalririaDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInDate, dtmEndDate).ToString();
                    p_objGrp.DrawString("住院天数", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 490, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 570, 225, m_intRecBaseX + 570, 255);
                    p_objGrp.DrawString(m_intHjalririaDays+" （天）", m_fotValueFont, Brushes.Black, m_intRecBaseX + 580, p_intPosY);

                    // Drawn once; the row then reports no more lines, so the context moves on to
                    // the next section.
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 30;
                }
            }

            /// <summary>
            /// Clears all three flags and the rich-text position, so a repeat print draws the row
            /// again.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }



        /// <summary>
        /// Prints the admission diagnosis in the row between Y 250 and 285, limited to two lines of
        /// text.
        /// </summary>
        private class clsInHjalririaDiagnose : clsPrintCaseInfo
        {
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            /// <summary>
            /// Counts the printed lines so the section can stop at two; m_mthReset puts it back to
            /// zero.
            /// </summary>
            private int intLine;


            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                                                                                      new Font("宋体", 10.5f, FontStyle.Regular));

            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Called again until it reports no more lines. The first call prepares the text and
            /// the label; each call prints at most one line.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    // s_strGetRightText picks the text, and newlines become spaces so it flows as
                    // one paragraph in the narrow row.
                    string sInHjalririaDiagnose = ctlRichTextBox.s_strGetRightText(m_objContent.m_strInHjalririaDiagnose, m_objContent.m_strInHjalririaDiagnoseXML).Replace("\n", " ");

                    SizeF size = p_objGrp.MeasureString(sInHjalririaDiagnose,
                                           m_fotValueFont);

                    RectangleF controlArea = new RectangleF(m_intRecBaseX + 70, p_intPosY - 5, 792 - (m_intRecBaseX + 70), 35);

                    // Text wider than the 662 between X 130 and the right frame switches to a 9.5
                    // font, with a new rich-text context in that font, so more of it fits in two
                    // lines.
                    if (size.Width > 792 - (m_intRecBaseX + 70))
                    {
                        m_fotValueFont = new Font("宋体", 9.5f);
                        m_objPrintContext = new clsPrintRichTextContext(Color.Black, m_fotValueFont);
                        controlArea = new RectangleF(m_intRecBaseX + 70, p_intPosY - 16, 792 - (m_intRecBaseX + 70), 35);
                    }
                    
                    // The label is drawn at Y − 5 beside a column line at X 128 spanning 250 to
                    // 285.
                    p_objGrp.DrawString("入院诊断", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY - 5);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 250, m_intRecBaseX + 68, 285);
                    
                    // Marked mode also passes the record's first print date into the context.
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            sInHjalririaDiagnose, m_objContent.m_strInHjalririaDiagnoseXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            sInHjalririaDiagnose, m_objContent.m_strInHjalririaDiagnoseXML);
                    }
                    
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                        m_objPrintContext.m_mthPrintLine(792 - m_intRecBaseX - 68, m_intRecBaseX + 70, p_intPosY - 13, p_objGrp);

                        p_intPosY = p_intPosY + 15;
                        intLine = intLine + 1;
                }

                // After two lines the section ends, whether or not text remains.
                if (intLine >= 2)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }

                // A section that ran out in fewer than two lines adds 15 here. Starting at 265,
                // one line ends at 265 + 15 + 15 = 295, and two lines also end at 295 over two
                // calls, so the next row starts at the same Y either way.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 15;
            }

            /// <summary>
            /// Without zeroing intLine a repeat print would stop at once, because the count would
            /// already be two.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                intLine = 0;
            }
        }




        /// <summary>
        /// Prints the death diagnosis in the row whose bottom line is normally at 315, pushing that
        /// line down when the text needs more room.
        /// </summary>
        private class clsFinallyDiagnose : clsPrintCaseInfo
        {
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            /// <summary>
            /// Counts printed lines; m_mthReset and the first call each set it to zero.
            /// </summary>
            private int intLine;


            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                                                                                      new Font("宋体", 9.5f,
                                                                                               FontStyle.Regular));

            private bool m_blnIsFirstPrint = true;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    // Zeroed again at the start, so a print that reuses this object without
                    // m_mthReset still starts counting from zero.
                    intLine = 0;

                    string sFinallyDiagnose = ctlRichTextBox.s_strGetRightText(m_objContent.m_strFinallyDiagnose, m_objContent.m_strFinallyDiagnoseXML).Replace("\n", " ");
                    SizeF size = p_objGrp.MeasureString(sFinallyDiagnose,
                                          m_fotValueFont);

                    RectangleF controlArea = new RectangleF(m_intRecBaseX + 70, p_intPosY - 5, 792 - (m_intRecBaseX + 70), 35);

                    // This compares against 522 (792 − 270) and swaps only the measuring font. The
                    // context keeps the 9.5 font it was created with.
                    if (size.Width > 792 - (m_intRecBaseX + 210))
                    {
                        m_fotValueFont = new Font("宋体", 9.5f);
                        controlArea = new RectangleF(m_intRecBaseX + 70, p_intPosY - 13, 792 - (m_intRecBaseX + 70), 35);
                    }

                    // The label is at Y − 5, with a column line at X 128 from 285 to 315 and the
                    // row bottom at 315.
                    p_objGrp.DrawString("死亡诊断", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY - 5);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 285, m_intRecBaseX + 68, 315);

                    p_objGrp.DrawLine(m_GridPen, 40, 315, 792, 315);

                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            sFinallyDiagnose, m_objContent.m_strFinallyDiagnoseXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            sFinallyDiagnose, m_objContent.m_strFinallyDiagnoseXML);
                    }

                    // An empty diagnosis still moves Y down 17, so the next row's start lands
                    // below the fixed 315 line.
                    if (string.IsNullOrEmpty(sFinallyDiagnose))
                    {
                        p_intPosY = p_intPosY + 17;
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                        m_objPrintContext.m_mthPrintLine(792 - (m_intRecBaseX + 70), m_intRecBaseX + 70, p_intPosY - 13, p_objGrp);

                    // Y moves 15 per line only while it is below 350; from 350 on, each further
                    // line is printed at the same Y.
                    if (p_intPosY < 350)
                    {
                        p_intPosY = p_intPosY + 15;
                    }
                    intLine = intLine + 1;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }

                // The row bottom follows the text. Example: starting at 295, one line moves Y to
                // 310, which is not over 315, so the line is redrawn at 315 and Y becomes 325.
                // With Y at 340 the bottom line would be at 335 instead.
                if (p_intPosY > 315)
                {
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY -5, 792, p_intPosY - 5);
                }
                else
                {
                    p_objGrp.DrawLine(m_GridPen, 40, 315, 792, 315);
                    p_intPosY = p_intPosY + 15;
                }

                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Clears the counter and flags, and rewinds the rich-text context, for a repeat print.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                intLine = 0;
                m_blnIsFirstPrint = true;
            }
        }

        /// <summary>
        /// Prints one row of X-ray, electrocardiogram, electroencephalogram and pathology numbers,
        /// drawn once.
        /// </summary>
        private class clsPrintCheckID : clsPrintCaseInfo
        {

            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            private Pen m_GridPen = new Pen(Color.Black, 1);


         

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                                                                                     new Font("宋体", 10.5f,
                                                                                              FontStyle.Bold));


            private bool m_blnIsFirstPrint = true;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {

                    // The numbers are printed as stored; null or empty values leave their cells
                    // blank.
                    string XRayID = m_objContent.m_strXRayID;
                    string CardiogramID = m_objContent.m_strCardiogramID;
                    string BrainWaveID = m_objContent.m_strBrainWaveID;
                    string PathologyID = m_objContent.m_strPathologyID;

                    // The row's top line is at 315 unless Y is already more than 12 below it, in
                    // which case it is Y − 5. Example: Y 325 keeps 315, while Y 340 gives 335.
                    int gridLineLowY = 315;
                    if (p_intPosY > gridLineLowY + 12)
                    {
                        gridLineLowY = p_intPosY - 5;
                    }

                    // Labels are at X 50, 215, 410 and 620, and values at 130, 300, 510 and 720.
                    p_objGrp.DrawString("X 光 号", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    // Only this first column line also reaches 30 above the top line, up into the
                    // death diagnosis row; all the others run from the top line down 30.
                    p_objGrp.DrawLine(m_GridPen,m_intRecBaseX+68,gridLineLowY-25 - 5 ,m_intRecBaseX+68,gridLineLowY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, gridLineLowY, m_intRecBaseX + 68, gridLineLowY + 25 + 5);
                    p_objGrp.DrawString(XRayID, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 150, gridLineLowY, m_intRecBaseX + 150, gridLineLowY + 25 + 5);
                    p_objGrp.DrawString("心电图号", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 155, p_intPosY);
                 

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 230, gridLineLowY, m_intRecBaseX + 230, gridLineLowY + 25 + 5);
                    p_objGrp.DrawString(CardiogramID, m_fotValueFont, Brushes.Black, m_intRecBaseX + 240, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 340, gridLineLowY, m_intRecBaseX + 340, gridLineLowY + 25 + 5);


                    p_objGrp.DrawString("脑电图号", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 350, p_intPosY);
                    

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 440, gridLineLowY, m_intRecBaseX + 440, gridLineLowY + 25 + 5);
                    p_objGrp.DrawString(BrainWaveID, m_fotValueFont, Brushes.Black, m_intRecBaseX + 450, p_intPosY);
                    

                    p_objGrp.DrawString("病 理 号", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 560, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 550, gridLineLowY, m_intRecBaseX + 550, gridLineLowY + 25 + 5);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 650, gridLineLowY, m_intRecBaseX + 650, gridLineLowY + 25 + 5);
                    p_objGrp.DrawString(PathologyID, m_fotValueFont, Brushes.Black, m_intRecBaseX + 660, p_intPosY);

                    // The row's bottom line is 30 below its top. With the top at 315 it sits at
                    // 345, and Y moves from 325 to 355.
                    p_objGrp.DrawLine(m_GridPen, 40, gridLineLowY + 25 + 5, 792, gridLineLowY + 25 + 5);

                    m_blnHaveMoreLine = false;
                    // Y moves by a fixed 30 whatever the grid position, so the next row places
                    // itself from Y again.
                    p_intPosY = p_intPosY + 30;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

        }
        /// <summary>
        /// Prints the operation date row once, with a bottom line set by the same 315-or-Y rule as
        /// the check-number row.
        /// </summary>
        private class clsPrintoperatedate : clsPrintCaseInfo
        {

            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            private Pen m_GridPen = new Pen(Color.Black, 1);



            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                                                                                     new Font("宋体", 10.5f,
                                                                                              FontStyle.Bold));


            private bool m_blnIsFirstPrint = true;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    string operationdate;
                    // MinValue prints blank; any other date prints to the day.
                    if (m_objContent.m_dtmOperationDate == DateTime.MinValue)
                        operationdate = "";
                    else
                        operationdate = m_objContent.m_dtmOperationDate.ToString("yyyy年MM月dd日");
                    // Y arrives here after the check-number row, so it is usually past 327.
                    // Example: Y 355 gives 350, the bottom line goes at 380, and Y moves 40 to
                    // 395.
                    int gridLineLowY = 315;
                    if (p_intPosY > gridLineLowY + 12)
                    {
                        gridLineLowY = p_intPosY - 5;
                    }
                    p_objGrp.DrawString("手术日期", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawString(operationdate, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, 40, gridLineLowY + 25 + 5, 792, gridLineLowY + 25 + 5);
                    m_blnHaveMoreLine = false;
                    // The 40 step is 10 more than the row height, leaving space before the
                    // admission narrative heading.
                    p_intPosY = p_intPosY + 40;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

        }

        private class clsInHjalririaCase : clsPrintCaseInfo
        {

            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            private Pen m_GridPen = new Pen(Color.Black, 1);


            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                new Font("宋体", 10.5f));

            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Counted on each printed line.
            /// </summary>
            private int m_intTimes = 0;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // With less than 80 left above the frame bottom (Y over 945), nothing is drawn. Y
                // jumps 500 so the page loop's over-1005 test ends the page, and this printer is
                // called again on the next page at 235.
                if (p_intPosY + 80 > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                // The plain text decides whether the section is empty; the context is later fed
                // the stored text and its XML.
                string strTmp = ctlRichTextBox.s_strGetRightText(m_objContent.m_strInHjalririaSituation, m_objContent.m_strInHjalririaSituationXML);
                if (m_blnIsFirstPrint)
                {
                    // The heading appears once only: after the first call clears
                    // m_blnIsFirstPrint, a continued page goes straight to the text lines.
                    p_objGrp.DrawString("入院时情况：（主诉、主要病史及症状体征、主要化验及器械检查结果）", m_fotSmallFont,
                                                   Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    // The heading takes 25 before the first text line.
                    p_intPosY = p_intPosY + 25;
                    if (m_objContent != null)
                    {
                        // Empty text ends the section after the heading alone, so the next section
                        // starts 25 below it.
                        if (string.IsNullOrEmpty(strTmp))
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    // All corrections are applied here whatever m_blnIsPrintMark says; only the
                    // diagnosis rows honour that flag.
                    m_objPrintContext.m_mthSetContextWithAllCorrect(
                            m_objContent == null ? "" : m_objContent.m_strInHjalririaSituation, m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaSituationXML);
                    m_blnIsFirstPrint = false;
                }

                // Each line is 722 wide at X 70 and 30 below the previous one.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Lines start at X 70 (60 + 10), left of the 130 used by the value cells,
                    // because the narrative spans the full form width.
                    m_objPrintContext.m_mthPrintLine(722, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 30;
                    m_intTimes++;
                }

                // More text keeps this printer current, so the page loop can test Y before the
                // next line.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                m_blnHaveMoreLine = false;

            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

        }

        /// <summary>
        /// Course in hjalriria narrative. Same layout and page break rule as the admission
        /// condition, with a separator line above its heading.
        /// </summary>
        private class clsInHjalririaProcess : clsPrintCaseInfo
        {

            /// <summary>
            /// Fonts and pen are per instance; only the bold font and the pen are used here, for
            /// the heading and separator.
            /// </summary>
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            private Pen m_GridPen = new Pen(Color.Black, 1);


            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                new Font("宋体", 10.5f));

            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Same rule as the admission condition: past 945 it pushes Y by 500 to force a
                // page break and resumes on the next page.
                if (p_intPosY + 80 > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                string strTmp = ctlRichTextBox.s_strGetRightText(m_objContent.m_strInHjalririaProcess, m_objContent.m_strInHjalririaProcessXML);

                if (m_blnIsFirstPrint)
                {
                    // The separator is drawn at the current Y, closing the section above; the
                    // heading goes 5 below it and the text 25 below that.
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);
                    p_intPosY = p_intPosY + 5;
                    p_objGrp.DrawString("住院情况：（入院后病情及治疗情况）", m_fotSmallFont,
                                                   Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_intPosY = p_intPosY + 25;
                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(strTmp))
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }

                    // Fed the stored narrative and XML with all corrections applied.
                    m_objPrintContext.m_mthSetContextWithAllCorrect(
                            m_objContent == null ? "" : m_objContent.m_strInHjalririaProcess, m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaProcessXML);
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(722, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 30;
                    m_intTimes++;
                }



                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                m_blnHaveMoreLine = false;

            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

        }

        /// <summary>
        /// Prints the death course narrative with the same heading, line and page rules as the two
        /// narratives before it, except for the page-break test.
        /// </summary>
        private class clsDeadProcess : clsPrintCaseInfo
        {

            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            private Pen m_GridPen = new Pen(Color.Black, 1);


            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                new Font("宋体", 10.5f));

            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Pushes to a new page only once Y is past 1025, later than the other narratives.
                // Example: at Y 1000 the separator, heading and a first line still draw on this
                // page.
                if (p_intPosY > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                string strTmp = ctlRichTextBox.s_strGetRightText(m_objContent.m_strDeadProcess, m_objContent.m_strDeadProcessXML);
                // Heading, separator and the empty-text rule work as in the course narrative;
                // empty text ends the section after the heading.
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);
                    p_intPosY = p_intPosY + 5;
                    p_objGrp.DrawString("死亡经过：（抢救经过、死亡时间、死亡原因）", m_fotSmallFont,
                                                   Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_intPosY = p_intPosY + 25;
                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(strTmp))
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    m_objPrintContext.m_mthSetContextWithAllCorrect(
                            m_objContent == null ? "" : m_objContent.m_strDeadProcess, m_objContent == null ? "<root />" : m_objContent.m_strDeadProcessXML);
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(722, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 30;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                m_blnHaveMoreLine = false;

            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

        }

        /// <summary>
        /// Prints the autopsy result narrative under its own separator and heading, with the same
        /// line layout as the other narratives.
        /// </summary>
        private class clsDeadDiagnose : clsPrintCaseInfo
        {

            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            private Pen m_GridPen = new Pen(Color.Black, 1);


            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                new Font("宋体", 10.5f));

            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Breaks the page only when Y + 10 would pass 1025, that is once Y is over 1015.
                if (p_intPosY + 10 > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                string strTmp = ctlRichTextBox.s_strGetRightText(m_objContent.m_strDeadDiagnose, m_objContent.m_strDeadDiagnoseXML);
                if (m_blnIsFirstPrint)
                {
                    // The separator at Y closes the section above. The heading sits 5 below it and
                    // the text starts 30 below the separator.
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);
                    p_intPosY = p_intPosY + 5;
                    p_objGrp.DrawString("尸解结果：（如果没有尸解要注明没有尸解）", m_fotSmallFont,
                                                   Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_intPosY = p_intPosY + 25;
                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(strTmp))
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    m_objPrintContext.m_mthSetContextWithAllCorrect(
                            m_objContent == null ? "" : m_objContent.m_strDeadDiagnose, m_objContent == null ? "<root />" : m_objContent.m_strDeadDiagnoseXML);
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(722, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 30;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                m_blnHaveMoreLine = false;

            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

        }

        /// <summary>
        /// Prints the four physician signature fields on a fixed line at Y 1035, just below the
        /// frame bottom at 1025, on whichever page this printer is reached.
        /// </summary>
        private class clsDocotrSign : clsPrintCaseInfo
        {
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black,
                 new Font("宋体", 10.5f, FontStyle.Bold));
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Refilled from the record on every call, before the first-print check.
            /// </summary>
            private clsEmrSigns_VO[] m_signVO;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // The record is cast to clsTrackRecordContent to reach its signer list; a record
                // that is not one throws InvalidCastException.
                m_signVO = ((clsTrackRecordContent)m_objContent).objSignerArr;

                string MasterDoctorSign = string.Empty;
                string MainDoctorSign = string.Empty;
                string DoctorSign = string.Empty;
                string StudyDoctorSign = string.Empty;

                // A null signer list leaves all four names empty, and only the labels print.
                if (m_signVO != null)
                {
                    // Signers are sorted by the control name they were entered in. Each name is
                    // followed by a space, so two signers for one role print as "A B ". Signers
                    // with other control names are skipped.
                    for (int i = 0; i < m_signVO.Length; i++)
                    {
                        if (m_signVO[i].controlName == "m_txtMasterDoctorSign")
                        {
                            MasterDoctorSign += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            MasterDoctorSign += " ";
                        }
                        else if (m_signVO[i].controlName == "m_txtMainDoctorSign")
                        {
                            MainDoctorSign += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            MainDoctorSign += " ";
                        }
                        else if (m_signVO[i].controlName == "m_txtDoctorSign")
                        {
                            DoctorSign += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            DoctorSign += " ";
                        }
                        else if (m_signVO[i].controlName == "m_txtStudyDoctorSign")
                        {
                            StudyDoctorSign += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            StudyDoctorSign += " ";
                        }
                    }
                }

                // Labels are at X 40, 310, 460 and 620, with names at 220, 385, 535 and 695. The Y
                // is fixed and does not follow p_intPosY.
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("科主任或副主任以上医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 20, 1035);
                    p_objGrp.DrawString(MasterDoctorSign, m_fotValueFont, Brushes.Black, m_intRecBaseX + 160, 1035);

                    p_objGrp.DrawString("主治医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 250, 1035);
                    p_objGrp.DrawString(MainDoctorSign, m_fotValueFont, Brushes.Black, m_intRecBaseX + 325, 1035);

                    p_objGrp.DrawString("住院医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, 1035);
                    p_objGrp.DrawString(DoctorSign, m_fotValueFont, Brushes.Black, m_intRecBaseX + 475, 1035);

                    p_objGrp.DrawString("实习医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 560, 1035);
                    p_objGrp.DrawString(StudyDoctorSign, m_fotValueFont, Brushes.Black, m_intRecBaseX + 635, 1035);

                    m_blnHaveMoreLine = false;
                    // The 25 step moves only the shared Y for the sign block that follows; the
                    // names are already at 1035.
                    p_intPosY = p_intPosY + 25;

                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        /// <summary>
        /// Items are passed to m_getCoordinatePoint as ints, so their order sets their values.
        /// Members with no case there fall back to (400,400).
        /// </summary>
        private enum enmItemDefination
        {
            InPatientID_Title,
            InPatientID,
            Name_Title,
            Name,
            Sex_Title,
            Sex,
            Age_Title,
            Age,
            Dept_Name_Title,
            Dept_Name,
            BedNo_Title,
            BedNo,
            Page_HjalririaName,
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            NativePlace_Name_Title,
            NativePlace_Name,
            Print_Date_Title,
            Print_Date,
            Job_Title,
            Job,
            RecordDate,
            RecordTime,
            RecordContent,
            Married_Title,
            Married,
            /// <summary>
            /// These two members sit beside the similarly named InPatientID pair but map to
            /// different points; the heading uses these.
            /// </summary>
            InPatentID_Title,
            InPatentID,
            RecordSign1,
            RecordSign2,
        }

        /// <summary>
        /// The values match the literal numbers the frame is drawn with: top 190, left 40, right
        /// 792 and bottom 1025.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 190,
            LeftX = 40,
            RightX = 792,
            /// <summary>
            /// RowStep and SmallRowStep share the value 25, which a C# enum allows.
            /// </summary>
            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1025,
        }
    }
}
