/*
 * Prints an inpatient case history in four parts: a title block of hospital and patient fields, a
 * framed body filled by a fixed sequence of section printers, the signatures of users who modified
 * the record, and a page number. Data arrives in one of two ways. After m_mthSetPrintInfo,
 * m_objGetPrintInfo lazily loads the stored content through clsBaseCaseHistoryDomain; otherwise
 * the caller passes a finished clsPrintInfo_InPatientCaseHistory to m_mthSetPrintContent.
 * m_mthInitPrintTool must run before pages are drawn. Each PrintPage call pulls lines from a
 * shared clsPrintContext and moves a single Y position down the page, breaking to a new page past
 * a bottom limit. EndPrint rewinds that state and may store the first print date.
 */
namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    using jalmeDor.Base.Control;
    using jalmeDor.Ana.Print.Tool;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Emr.Base.Gui;
    using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
    using jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult;
    using jalmeDor.Emr.PatientManage.Gui;
    using jalmeDor.Emr.ValueObject;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Implements infPrintRecord. Its public print methods take plain object arguments and cast
    /// them to PrintEventArgs or PrintPageEventArgs, so each must receive the event arguments of
    /// the matching PrintDocument event or the cast throws.
    /// </summary>
    public class clsInPatientCaseHistoryPrintTool : infPrintRecord
    {
        /// <summary>
        /// True when the print info was built by m_mthSetPrintInfo and the content comes from the
        /// database. m_mthSetPrintContent(object) clears it, which turns off both the lazy load in
        /// m_objGetPrintInfo and the first-print-date write in m_mthEndPrint.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Set by m_mthSetPrintInfo and cleared by m_mthInitPrintContent and
        /// m_mthSetPrintContent(object), so the database load runs at most once per
        /// m_mthSetPrintInfo call.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Body left margin. The menstrual history section also adds it to Y as a fixed 40-unit gap
        /// after its block.
        /// </summary>
        private const int m_intRecBaseX = 40;
        /// <summary>
        /// One-based page number shown in the footer. Incremented at each page break and set back
        /// to 1 when printing ends.
        /// </summary>
        private int m_intCurrentPage = 1;
        /// <summary>
        /// Y of the next body line on the current page, shared by reference with every section
        /// printer. 0x9b is 155, 20 units below the frame top of 135 drawn by m_mthPrintHeader, and
        /// each new page starts here again.
        /// </summary>
        private int m_intYPos = 0x9b;
        /// <summary>
        /// Static, so the one system setting read by m_mthGetPrintMarkConfig applies to every
        /// instance. All section printers read it through the outer class name to choose between
        /// revision-mark loading with signatures and plain fully corrected text.
        /// </summary>
        public static bool m_blnIsPrintMark = true;
        /// <summary>
        /// Static heading font for section titles such as the physical and specialist examination
        /// headings. It is created in m_mthInitPrintTool and reached by the nested printers without
        /// an instance, so it holds whichever font the latest initialisation made.
        /// </summary>
        public static Font m_fotItemHead;
        /// <summary>
        /// SimSun 12 font for the title-block fields and the footer.
        /// </summary>
        private Font m_fotSmallFont;
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Created only in m_mthInitPrintContent, and only when the inpatient ID is non-empty.
        /// m_mthEndPrint relies on it under that same condition.
        /// </summary>
        private clsBaseCaseHistoryDomain m_objRecordsDomain;
        /// <summary>
        /// Holds the ordered section printers and the signature printer. It is rebuilt by every
        /// content setter and rewound when a print job ends.
        /// </summary>
        private clsPrintContext m_objPrintLineContext;
        /// <summary>
        /// Header fields and loaded content shared with every section printer through the context's
        /// line-info array.
        /// </summary>
        private clsPrintInfo_InPatientCaseHistory m_objPrintInfo;
        /// <summary>
        /// Registration key used both to load the content and to write the first print date. It is
        /// empty when m_mthSetPrintInfo receives a null patient.
        /// </summary>
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// Coordinate table for the title block; created in m_mthInitPrintTool.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;

        /// <summary>
        /// Per-job setup is empty here. Page and line state is rewound in m_mthEndPrint instead, so
        /// a new job starts from page 1 only if the previous job passed through EndPrint.
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// Releases the GDI+ objects created by m_mthInitPrintTool. If the instance is used again
        /// afterwards, m_mthInitPrintTool has to be called again first.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            this.m_fotTitleFont.Dispose();
            this.m_fotHeaderFont.Dispose();
            this.m_fotSmallFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        /// <summary>
        /// Rewinds the page and line state first. Then, for database-backed records only, it writes
        /// the first print date when the job was not cancelled and the loaded data marked this
        /// print as the first.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            this.m_mthEndPrintSub((PrintEventArgs) p_objPrintArg);
            // m_objRecordsDomain exists only if m_mthInitPrintContent ran under this same
            // non-empty-ID condition, which m_objGetPrintInfo triggers on its first call after
            // m_mthSetPrintInfo.
            if (this.m_blnIsFromDataSource && (this.m_objPrintInfo.m_strInPatentID != ""))
            {
                if (!((PrintEventArgs) p_objPrintArg).Cancel && this.m_objPrintInfo.m_blnIsFirstPrint)
                {
                    // The open date is passed as text in yyyy-MM-dd HH:mm:ss form, together with
                    // the first print date that came back from the load.
                    this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(this.m_strRegisterID, this.m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), this.m_objPrintInfo.m_dtmFirstPrintDate);
                }
            }
        }

        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            this.m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// Loads the stored record into the print info and builds the print context. m_blnWantInit
        /// is cleared before anything else, so m_objGetPrintInfo will not repeat the load even when
        /// this call only shows the message box.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            this.m_blnWantInit = false;
            if (this.m_objPrintInfo == null)
            {
                // The message asks the caller to call m_mthSetPrintInfo before this method;
                // nothing is loaded or built on this path.
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
            }
            else
            {
                if (this.m_objPrintInfo.m_strInPatentID != "")
                {
                    this.m_objRecordsDomain = new clsBaseCaseHistoryDomain(enmBaseCaseHistoryTypeInfo.PrintInfo);
                    // Fills the content, the attached picture bytes, the first print date and the
                    // first-print flag directly into the print info through ref arguments, passing
                    // DateTime.MinValue as the date argument.
                    this.m_objRecordsDomain.m_lngGetPrintInfo(this.m_strRegisterID, DateTime.MinValue, ref this.m_objPrintInfo.m_objContent, ref this.m_objPrintInfo.m_objPicValueArr, ref this.m_objPrintInfo.m_dtmFirstPrintDate, ref this.m_objPrintInfo.m_blnIsFirstPrint);
                }
                // Runs even when the inpatient ID is empty. The context is then built from
                // whatever content the print info already holds, possibly null; most section
                // printers report no lines for null content, while the patient block, diagnosis
                // heading and signature line still print.
                this.m_mthSetPrintContent(this.m_objPrintInfo.m_objContent, this.m_objPrintInfo.m_dtmFirstPrintDate);
            }
        }

        /// <summary>
        /// Draws one page. The title fields and frame come first, then body lines until the context
        /// is exhausted or Y passes the bottom limit. The footer is drawn on every page, but the
        /// signature list appears only after the last body line.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            this.m_mthPrintTitleInfo(p_objPrintPageArg);
            this.m_mthPrintHeader(p_objPrintPageArg);
            Font fnt = new Font("", 10f);
            // Each pass asks the context for its next line. A section may draw a label, a wrapped
            // text line, a whole block or a row of pictures, and advances m_intYPos by reference.
            while (this.m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                this.m_objPrintLineContext.m_mthPrintNextLine(ref this.m_intYPos, p_objPrintPageArg.Graphics, fnt);
                // The limit is checked after a line is drawn, so one step may overrun it. For a
                // page height of 1169 the limit is 899. A break happens only while lines remain,
                // so the last body line never leaves an empty trailing page.
                if ((this.m_intYPos > (p_objPrintPageArg.PageBounds.Height - 270)) && this.m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    this.m_mthPrintFoot(p_objPrintPageArg);
                    // HasMorePages makes the printing system call again. The context keeps its
                    // position, so the next page resumes with the next line at Y 155.
                    p_objPrintPageArg.HasMorePages = true;
                    this.m_intYPos = 0x9b;
                    this.m_intCurrentPage++;
                    return;
                }
            }
            // Leaves a 30-unit gap after the body. Signatures are then drawn in 6-point type at X
            // 40, 15 units apart, all within this same call.
            this.m_intYPos += 30;
            Font font2 = new Font("", 6f);
            while (this.m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                this.m_objPrintLineContext.m_mthPrintNextSign(40, this.m_intYPos, p_objPrintPageArg.Graphics, font2);
                this.m_intYPos += 15;
            }
            this.m_mthPrintFoot(p_objPrintPageArg);
        }

        /// <summary>
        /// Draws the page label and number near the bottom. With emSize at 20, the label sits at X
        /// 365 and the number at X 405, both at page height minus 175, which is 20 units below the
        /// frame bottom.
        /// </summary>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            float emSize = 20f;
            Font font = new Font("SimSun", 12f);
            e.Graphics.DrawString("第    页", font, Brushes.Black, (float) (385f - emSize), (float) (e.PageBounds.Height - 0xaf));
            e.Graphics.DrawString(this.m_intCurrentPage.ToString(), font, Brushes.Black, (float) (425f - emSize), (float) (e.PageBounds.Height - 0xaf));
        }

        /// <summary>
        /// Frames the body area. The frame starts at X 30, Y 135 and is 762 wide; its height of
        /// page height minus 330 puts its bottom at page height minus 195 on every page.
        /// </summary>
        private void m_mthPrintHeader(PrintPageEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Black, 30, 0x87, 0x2fa, e.PageBounds.Height - 330);
        }

        /// <summary>
        /// Draws the hospital name, the record title and six label/value pairs at positions from
        /// m_objPageSetting. Each integer matches the enmItemDefination value for that item; for
        /// example 0 and 1 are the inpatient-number label and value at X 640 and 700, Y 110.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(12));
            e.Graphics.DrawString("病     案     记     录", this.m_fotTitleFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(13));
            e.Graphics.DrawString("姓名：", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(2));
            e.Graphics.DrawString(this.m_objPrintInfo.m_strPatientName, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(3));
            e.Graphics.DrawString("性别：", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(4));
            e.Graphics.DrawString(this.m_objPrintInfo.m_strSex, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(5));
            e.Graphics.DrawString("年龄：", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(6));
            e.Graphics.DrawString(this.m_objPrintInfo.m_strAge, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(7));
            e.Graphics.DrawString("科室：", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(8));
            e.Graphics.DrawString(this.m_objPrintInfo.m_strDeptName, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(9));
            e.Graphics.DrawString("床号：", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(10));
            e.Graphics.DrawString(this.m_objPrintInfo.m_strBedName, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(11));
            e.Graphics.DrawString("住院号：", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(0));
            e.Graphics.DrawString(this.m_objPrintInfo.m_strHISInPatientID, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint(1));
        }

        /// <summary>
        /// Accepts a finished clsPrintInfo_InPatientCaseHistory instead of loading from the
        /// database. The type check compares only the runtime type's simple name.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            this.m_blnWantInit = false;
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InPatientCaseHistory")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // Marks the info as not from the data source, so m_objGetPrintInfo will not reload it
            // and m_mthEndPrint will not write a first print date.
            this.m_blnIsFromDataSource = false;
            this.m_objPrintInfo = (clsPrintInfo_InPatientCaseHistory) p_objPrintContent;
            this.m_mthSetPrintContent(this.m_objPrintInfo.m_objContent, this.m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// Builds a fresh context. It receives the section printers in the order given to
        /// clsPrintContext, the signature printer, a two-element line-info array and the first
        /// print time.
        /// </summary>
        private void m_mthSetPrintContent(clsInPatientCaseHistoryContent p_objContent, DateTime p_dtmFirstPrintDate)
        {
            // Fourteen printers: patient block, chief complaint, present illness, past, personal,
            // marriage, menstrual and family history, physical and specialist examination,
            // auxiliary examination, summary, diagnosis heading, and diagnosis with signature.
            this.m_objPrintLineContext = new clsPrintContext(new clsPrintLineBase[] { new clsPrintPatientFixInfo(), new clsPrintInPatientCaseMain(), new clsPrintInPatientCaseCurrent(), new clsPrintInPatientBeforetimeStatus(), new clsPrintInPatientOwenStatus(), new clsPrintInPatientMarriageStatus(), new clsPrintInPatientCaseCatameniaHistory(), new clsPrintInPatientFamilyStatus(), new clsPrintInPatientBodyChekcFixStatus(), new clsPrintInPatientProfessionalStatus(), new clsPrintInPatientLabStatus(), new clsPrintInPatientSummeryStatus(), new clsPrintPatientDiagnoseTitleInfo(), new clsPrintPatientPrimaryDiagnoseInfo() });
            this.m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // Content at index 0 and print info at index 1, matching the order
            // clsPrintInPatientCaseInfo's setter unpacks by position. The content first goes
            // through m_objChangePrintTextColor, which rewrites its XML fields on the same object.
            this.m_objPrintLineContext.m_ObjPrintLineInfo = new object[] { this.m_objChangePrintTextColor(p_objContent), this.m_objPrintInfo };
            this.m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        /// <summary>
        /// Starts a database-backed print. It resets both flags, rebuilds the print info from the
        /// patient and open date, and reads the revision-mark setting. The content itself is loaded
        /// on the next m_objGetPrintInfo call, not here.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            this.m_blnIsFromDataSource = true;
            this.m_blnWantInit = true;
            clsEmrPatient_VO clsepatient_vo = p_objPatient;
            this.m_objPrintInfo = new clsPrintInfo_InPatientCaseHistory();
            if (clsepatient_vo != null)
            {
                string bedName;
                string deptName;
                string areaName;
                // Looks up bed, department and area for the registration at the open date. The
                // three values are used only together: if any comes back empty, all three fall
                // back to the patient record, with m_strCODE_CHR taken as the bed name.
                new clsMessageDomain().m_lngGetmessagebyid(clsepatient_vo.m_strREGISTERID_CHR, p_dtmOpenDate, out bedName, out deptName, out areaName);
                if (((bedName != "") && (deptName != "")) && (areaName != ""))
                {
                    this.m_objPrintInfo.m_strBedName = bedName;
                    this.m_objPrintInfo.m_strDeptName = deptName;
                    this.m_objPrintInfo.m_strAreaName = areaName;
                }
                else
                {
                    this.m_objPrintInfo.m_strBedName = clsepatient_vo.m_strCODE_CHR;
                    this.m_objPrintInfo.m_strDeptName = clsepatient_vo.m_strDeptName;
                    this.m_objPrintInfo.m_strAreaName = clsepatient_vo.m_strAreaName;
                }
            }
            else
            {
                // Null patient: every text field becomes empty, the dates become MinValue and the
                // register ID is empty. The inpatient ID is therefore empty as well, so
                // m_mthInitPrintContent skips the database load.
                this.m_objPrintInfo.m_strBedName = "";
                this.m_objPrintInfo.m_strDeptName = "";
                this.m_objPrintInfo.m_strAreaName = "";
            }
            this.m_objPrintInfo.m_strInPatentID = (clsepatient_vo != null) ? clsepatient_vo.m_strINPATIENTID_CHR : "";
            this.m_objPrintInfo.m_strPatientName = (clsepatient_vo != null) ? clsepatient_vo.m_strLASTNAME_VCHR : "";
            this.m_objPrintInfo.m_strSex = (clsepatient_vo != null) ? clsepatient_vo.m_strSEX_CHR : "";
            this.m_objPrintInfo.m_strAge = (clsepatient_vo != null) ? clsepatient_vo.m_strAGELONG_CHR : "";
            // Both m_dtmInPatientDate here and m_dtmHISInPatientDate below take the patient's
            // m_dtmHISInDate. The patient block tests one and prints the other, and they agree
            // when filled by this method.
            this.m_objPrintInfo.m_dtmInPatientDate = (clsepatient_vo != null) ? clsepatient_vo.m_dtmHISInDate : DateTime.MinValue;
            this.m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            this.m_objPrintInfo.m_strBirthplace = (clsepatient_vo != null) ? clsepatient_vo.m_strBIRTHPLACE_VCHR : "";
            this.m_objPrintInfo.m_strNativePlace = (clsepatient_vo != null) ? clsepatient_vo.m_strNATIVEPLACE_VCHR : "";
            this.m_objPrintInfo.m_strOccupation = (clsepatient_vo != null) ? clsepatient_vo.m_strOCCUPATION_VCHR : "";
            this.m_objPrintInfo.m_strMarried = (clsepatient_vo != null) ? clsepatient_vo.m_strMARRIED_CHR : "";
            this.m_objPrintInfo.m_StrLinkManFirstName = (clsepatient_vo != null) ? clsepatient_vo.m_strCONTACTPERSONLASTNAME_VCHR : "";
            this.m_objPrintInfo.m_strNationality = (clsepatient_vo != null) ? clsepatient_vo.m_strRACE_VCHR : "";
            this.m_objPrintInfo.m_strHomePhone = (clsepatient_vo != null) ? clsepatient_vo.m_strCONTACTPERSONPHONE_VCHR : "";
            this.m_objPrintInfo.m_strHomeAddress = (clsepatient_vo != null) ? clsepatient_vo.m_strHOMEADDRESS_VCHR : "";
            this.m_objPrintInfo.m_strHISInPatientID = (p_objPatient != null) ? p_objPatient.m_strHISInPatientID : "";
            this.m_objPrintInfo.m_dtmHISInPatientDate = (p_objPatient != null) ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;
            this.m_strRegisterID = (p_objPatient != null) ? p_objPatient.m_strREGISTERID_CHR : string.Empty;
            // Re-reads the setting on each call, so a changed configuration takes effect on the
            // next print.
            this.m_mthGetPrintMarkConfig();
        }

        /// <summary>
        /// Only the exact value "0" turns marks off. Any other value, including null or empty,
        /// turns them on. The setting is read for the current hospital ID and stored in the static
        /// flag, which affects all instances.
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            string str = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (str == "0")
            {
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }

        /// <summary>
        /// Returns the print info ready for printing, or null when there is nothing to print. In
        /// database mode the first call after m_mthSetPrintInfo performs the load.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            if (this.m_blnIsFromDataSource)
            {
                // The message asks for m_mthSetPrintInfo to be called before this method when
                // reading from the database.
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
            // Null content stops printing in both modes, including after a database load that
            // filled no content.
            if (this.m_objPrintInfo.m_objContent == null)
            {
                return null;
            }
            return this.m_objPrintInfo;
        }

        /// <summary>
        /// Creates the fonts, pen, brush and coordinate table used by the title block, footer and
        /// section headings. It must run before the first page, and again after
        /// m_mthDisposePrintTools if the instance is reused.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            this.m_fotTitleFont = new Font("SimSun", 16f, FontStyle.Bold);
            this.m_fotHeaderFont = new Font("SimSun", 18f, FontStyle.Bold);
            // Assigns the shared static heading font read by the nested section printers.
            m_fotItemHead = new Font("", 13f, FontStyle.Bold);
            this.m_fotSmallFont = new Font("SimSun", 12f);
            this.m_GridPen = new Pen(Color.Black, 2f);
            this.m_slbBrush = new SolidBrush(Color.Black);
            this.m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// Calls m_mthReset on the context and sets Y and the page number back to their start
        /// values, so a second job with the same content starts again at page 1, Y 155.
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            this.m_objPrintLineContext.m_mthReset();
            this.m_intYPos = 0x9b;
            this.m_intCurrentPage = 1;
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
            this.m_mthBeginPrintSub((PrintEventArgs) p_objPrintArg);
        }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            this.m_mthPrintPageSub((PrintPageEventArgs) p_objPrintArg);
        }

        /// <summary>
        /// Passes every section XML string through clsXML_DataGrid.m_strReplaceWhiteToBlack and
        /// assigns each result back onto the same content object, so the caller's instance is
        /// changed as well as returned. Null content returns null without creating the helper.
        /// </summary>
        private clsInPatientCaseHistoryContent m_objChangePrintTextColor(clsInPatientCaseHistoryContent p_objclsInPatientCase)
        {
            if (p_objclsInPatientCase == null)
            {
                return null;
            }
            clsXML_DataGrid objXMLDataGrid = new clsXML_DataGrid();
            p_objclsInPatientCase.m_strBeforetimeStatusXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBeforetimeStatusXML);
            p_objclsInPatientCase.m_strBloodPressureUnitXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBloodPressureUnitXML);
            p_objclsInPatientCase.m_strBreathXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBreathXML);
            p_objclsInPatientCase.m_strConfirmReasonXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strConfirmReasonXML);
            p_objclsInPatientCase.m_strConfirmReasonXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strConfirmReasonXML);
            p_objclsInPatientCase.m_strCurrentStatusXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strCurrentStatusXML);
            p_objclsInPatientCase.m_strDiaXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strDiaXML);
            p_objclsInPatientCase.m_strFamilyHistoryXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strFamilyHistoryXML);
            p_objclsInPatientCase.m_strFinallyDiagnoseXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strFinallyDiagnoseXML);
            p_objclsInPatientCase.m_strLabCheckXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strLabCheckXML);
            p_objclsInPatientCase.m_strMainDescriptionXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMainDescriptionXML);
            p_objclsInPatientCase.m_strMarriageHistoryXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMarriageHistoryXML);
            p_objclsInPatientCase.m_strMedicalXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMedicalXML);
            p_objclsInPatientCase.m_strOwnHistoryXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strOwnHistoryXML);
            p_objclsInPatientCase.m_strPrimaryDiagnoseXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strPrimaryDiagnoseXML);
            p_objclsInPatientCase.m_strProfessionalCheckXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strProfessionalCheckXML);
            p_objclsInPatientCase.m_strPulseXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strPulseXML);
            p_objclsInPatientCase.m_strSummaryXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strSummaryXML);
            p_objclsInPatientCase.m_strSysXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strSysXML);
            p_objclsInPatientCase.m_strTemperatureXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strTemperatureXML);
            p_objclsInPatientCase.m_strCatameniaHistoryXML = objXMLDataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strCatameniaHistoryXML);
            return p_objclsInPatientCase;
        }

        /// <summary>
        /// Item indexes that line up with the integers m_mthPrintTitleInfo passes to
        /// m_getCoordinatePoint. Values 14 to 24 have no position of their own there.
        /// </summary>
        private enum enmItemDefination
        {
            InPatientID_Title = 0,
            InPatientID = 1,
            Name_Title = 2,
            Name = 3,
            Sex_Title = 4,
            Sex = 5,
            Age_Title = 6,
            Age = 7,
            Dept_Name_Title = 8,
            Dept_Name = 9,
            BedNo_Title = 10,
            BedNo = 11,
            Page_HjalririaName = 12,
            Page_Name_Title = 13,
            Page_Title = 14,
            Page_Num = 15,
            Page_Of = 0x10,
            Page_Count = 0x11,
            Print_Date_Title = 0x12,
            Print_Date = 0x13,
            RecordDate = 20,
            RecordTime = 0x15,
            RecordContent = 0x16,
            RecordSign1 = 0x17,
            RecordSign2 = 0x18
        }

        public enum enmRectangleInfo
        {
            TopY = 150,
            LeftX = 40,
            RightX = 792,
            RowStep = 0x19,
            SmallRowStep = 0x19,
            RowLinesNum = 0x20,
            ColumnsMark1 = 0x23,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 0x401
        }

        private enum enmRectangleInfoInPatientCaseInfo
        {
            TopY = 140,
            LeftX = 0x10,
            RightX = 0xc5,
            RowStep = 7,
            SmallRowStep = 20,
            RowLinesNum = 0x20,
            ColumnsMark1 = 0x23,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 0x400,
            PrintWidth = 670,
            PrintWidth2 = 710
        }

        /// <summary>
        /// Fixed title-block coordinates in page units; it holds no state.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// Maps an item index to a drawing point. Items 0 to 7 and 12 to 13 are shifted left by
            /// SMALL (20), so item 2, the name label, lands at X 30; items 8 to 11 are not shifted.
            /// Every field sits at Y 110 except the hospital name (Y 40) and the record title (Y
            /// 70). Any other index, including 14 to 24, yields (400, 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                float SMALL = 20f;
                switch (p_intItemName)
                {
                    case 0:
                        return new PointF((660f - SMALL), 110f);

                    case 1:
                        return new PointF((720f - SMALL), 110f);

                    case 2:
                        return new PointF((50f - SMALL), 110f);

                    case 3:
                        return new PointF((100f - SMALL), 110f);

                    case 4:
                        return new PointF((190f - SMALL), 110f);

                    case 5:
                        return new PointF((240f - SMALL), 110f);

                    case 6:
                        return new PointF((270f - SMALL), 110f);

                    case 7:
                        return new PointF((310f - SMALL), 110f);

                    case 8:
                        return new PointF(395f, 110f);

                    case 9:
                        return new PointF(445f, 110f);

                    case 10:
                        return new PointF(600f, 110f);

                    case 11:
                        return new PointF(650f, 110f);

                    case 12:
                        return new PointF((340f - SMALL), 40f);

                    case 13:
                        return new PointF((280f - SMALL), 70f);

                    case 14:
                    case 15:
                    case 0x10:
                    case 0x11:
                    case 0x12:
                    case 0x13:
                    case 20:
                    case 0x15:
                    case 0x16:
                    case 0x17:
                    case 0x18:
                        break;

                    default:
                        return new PointF(400f, 400f);
                }
                return new PointF(400f, 400f);
            }
        }

        private class clsPrintInPatientBeforetimeStatus : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when the content is null or the short past-history field is empty. The
                // text actually printed comes from the separate ...All field, which is checked
                // again below.
                if ((base.m_objContent == null) || (base.m_objContent.m_strBeforetimeStatus == ""))
                {
                    base.m_blnHaveMoreLine = false;
                }
                else
                {
                    if (this.m_blnIsFirstPrint)
                    {
                        // The label goes at X 50. The text starts 20 units lower and 40 units
                        // further right, at X 90.
                        p_objGrp.DrawString("既往史：", p_fntNormalText, Brushes.Black, (float) (base.m_intRecBaseX + 10), (float) p_intPosY);
                        p_intPosY += 20;
                        if (base.m_objContent != null)
                        {
                            if (base.m_objContent.m_strBeforetimeStatusAll.Length == 0)
                            {
                                base.m_blnHaveMoreLine = false;
                                return;
                            }
                        }
                        else
                        {
                            base.m_blnHaveMoreLine = false;
                            return;
                        }
                        // With marks on, the text is loaded against the first print time, and the
                        // context's modifying users are handed to m_mthAddSign2 under this label
                        // for the signature list. With marks off, the text is loaded as fully
                        // corrected and no signatures are added.
                        if (clsInPatientCaseHistoryPrintTool.m_blnIsPrintMark)
                        {
                            this.m_objPrintContext.m_mthSetContextWithCorrectBefore((base.m_objContent == null) ? "" : base.m_objContent.m_strBeforetimeStatusAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strBeforetimeStatusXML, base.m_dtmFirstPrintTime, base.m_objContent != null);
                            base.m_mthAddSign2("既往史：", this.m_objPrintContext.m_ObjModifyUserArr);
                        }
                        else
                        {
                            this.m_objPrintContext.m_mthSetContextWithAllCorrect((base.m_objContent == null) ? "" : base.m_objContent.m_strBeforetimeStatusAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strBeforetimeStatusXML);
                        }
                        this.m_blnIsFirstPrint = false;
                    }
                    // The first line can print in the same call as the label, so a one-line
                    // section finishes in a single call.
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        this.m_objPrintContext.m_mthPrintLine(670, base.m_intRecBaseX + 50, p_intPosY, p_objGrp);
                        p_intPosY += 20;
                        this.m_intTimes++;
                    }
                    // The flag the page loop reads is taken from the context after the line is
                    // printed, so the section reports done as soon as its last line is out.
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        base.m_blnHaveMoreLine = true;
                    }
                    else
                    {
                        base.m_blnHaveMoreLine = false;
                    }
                }
            }

            /// <summary>
            /// Rewinds the context and flags so the next print job draws the label and reloads the
            /// text on its first call.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                base.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }

        /// <summary>
        /// Physical examination section. It prints a heading, then a vital-signs sentence followed
        /// by the free-text findings, 710 wide at X 50 with 25-unit line spacing, and pads its
        /// height to at least three lines.
        /// </summary>
        private class clsPrintInPatientBodyChekcFixStatus : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;
            private bool m_blnNeedNewPage;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if ((base.m_objContent == null) || (base.m_objContent.m_strMedical == ""))
                {
                    base.m_blnHaveMoreLine = false;
                }
                else
                {
                    if (this.m_blnIsFirstPrint)
                    {
                        // Leaves 30 units above the heading, which sits at X 370 in the heading
                        // font; the body starts 30 units below it.
                        p_intPosY += 30;
                        p_objGrp.DrawString("体 格 检 查", clsInPatientCaseHistoryPrintTool.m_fotItemHead, Brushes.Black, (float) (base.m_intRecBaseX + 330), (float) p_intPosY);
                        if (base.m_objContent != null)
                        {
                            p_intPosY += 30;
                            // Plain text for the context: temperature, pulse, breathing rate and
                            // blood pressure phrased with their units, then the full findings
                            // text. The same vital-signs sentence is built again next as XML
                            // attributed to the record's creator.
                            string newValue = string.Concat(new object[] { "        体温：", (base.m_objContent == null) ? " " : base.m_objContent.m_strTemperature, "℃、脉搏：", (base.m_objContent == null) ? " " : base.m_objContent.m_strPulse, "次/分、呼吸：", (base.m_objContent == null) ? " " : base.m_objContent.m_strBreath, "次/分、血压：", (base.m_objContent == null) ? " " : base.m_objContent.m_strSys, "/", (base.m_objContent == null) ? " " : base.m_objContent.m_strDia, "mmHg。", (base.m_objContent == null) ? "" : base.m_objContent.m_strMedicalAll });
                            string p_strContent = ctlRichTextBox.clsXmlTool.s_strMakeTextXml("        体温：" + ((base.m_objContent == null) ? " " : base.m_objContent.m_strTemperature) + "℃、脉搏：" + ((base.m_objContent == null) ? " " : base.m_objContent.m_strPulse) + "次/分、呼吸：" + ((base.m_objContent == null) ? " " : base.m_objContent.m_strBreath) + "次/分、血压：" + ((base.m_objContent == null) ? " " : base.m_objContent.m_strSys) + "/" + ((base.m_objContent == null) ? " " : base.m_objContent.m_strDia) + "mmHg。", base.m_objContent.m_strCreateUserID, base.m_objContent.m_strCreateName, Color.Black);
                            // Joins the vital-signs XML and the findings XML, so the combined XML
                            // describes the same text as the plain string above.
                            string p_strMedicalXml = ctlRichTextBox.s_strCombineXml(new string[] { p_strContent, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strMedicalXML });
                            if (clsInPatientCaseHistoryPrintTool.m_blnIsPrintMark)
                            {
                                this.m_objPrintContext.m_mthSetContextWithCorrectBefore(newValue, p_strMedicalXml, base.m_dtmFirstPrintTime, base.m_objContent != null);
                                base.m_mthAddSign2("体格检查：", this.m_objPrintContext.m_ObjModifyUserArr);
                            }
                            else
                            {
                                this.m_objPrintContext.m_mthSetContextWithAllCorrect(newValue, p_strMedicalXml);
                            }
                            this.m_blnIsFirstPrint = false;
                        }
                        else
                        {
                            p_intPosY += 50;
                            base.m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        // Wider than the history sections (710 against 670) and starts at X 50,
                        // flush with the heading's margin rather than indented.
                        this.m_objPrintContext.m_mthPrintLine(710, base.m_intRecBaseX + 10, p_intPosY, p_objGrp);
                        p_intPosY += 0x19;
                        this.m_intTimes++;
                    }
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        base.m_blnHaveMoreLine = true;
                    }
                    else
                    {
                        // Pads the section to three lines of height. After one printed line Y
                        // gains (3-1)*25 = 50; after two it gains 25; with none it gains 75 plus
                        // another 25.
                        if (this.m_intTimes < 3)
                        {
                            p_intPosY += (3 - this.m_intTimes) * 0x19;
                            if (this.m_intTimes == 0)
                            {
                                p_intPosY += 0x19;
                            }
                        }
                        base.m_blnHaveMoreLine = false;
                    }
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnNeedNewPage = true;
                base.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }

        /// <summary>
        /// Menstrual and childbearing history. Unlike the rich-text sections it prints its whole
        /// block in a single call.
        /// </summary>
        private class clsPrintInPatientCaseCatameniaHistory : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped for null content, when m_intSelectedMC is 0, or when the trimmed sex is
                // "男" (male).
                if (((base.m_objContent == null) || (base.m_objContent.m_intSelectedMC == 0)) || (base.m_objPrintInfo.m_strSex.Trim() == "男"))
                {
                    base.m_blnHaveMoreLine = false;
                }
                else
                {
                    p_objGrp.DrawString("月经生育史：", p_fntNormalText, Brushes.Black, (float) (base.m_intRecBaseX + 10), (float) p_intPosY);
                    p_intPosY += 30;
                    string str = "";
                    // The last-period date, written as year, month and day without leading zeros
                    // and followed by a comma, is left out when the case text is "已绝经"
                    // (menopause).
                    if (base.m_objContent.m_strCatameniaCase != "已绝经")
                    {
                        str = base.m_objContent.m_dtmLastCatameniaTime.ToString("yyyy年M月d日") + "，";
                    }
                    // One line holds the first-menses value, a run of spaces that leaves room for
                    // the stacked figures drawn below, the optional date, the case and the history
                    // text.
                    p_objGrp.DrawString(string.Concat(new object[] { base.m_objContent.m_strFirstCatamenia, "                  ", str, base.m_objContent.m_strCatameniaCase, "，", base.m_objContent.m_strCatameniaHistory }), p_fntNormalText, Brushes.Black, (float) (base.m_intRecBaseX + 50), (float) p_intPosY);
                    // Draws a 60-unit rule from X 130 to 190 through the text line. The period
                    // duration sits above it and the cycle below it in 8-point type, forming a
                    // stacked fraction inside the space left in the line.
                    p_objGrp.DrawLine(new Pen(Brushes.Black), (int) (base.m_intRecBaseX + 90), (int) (p_intPosY + 10), (int) (base.m_intRecBaseX + 150), (int) (p_intPosY + 10));
                    p_objGrp.DrawString(base.m_objContent.m_strCatameniaLastTime, new Font("", 8f), Brushes.Black, (float) (base.m_intRecBaseX + 100), (float) (p_intPosY - 5));
                    p_objGrp.DrawString(base.m_objContent.m_strCatameniaCycle, new Font("", 8f), Brushes.Black, (float) (base.m_intRecBaseX + 100), (float) (p_intPosY + 13));
                    base.m_blnHaveMoreLine = false;
                    // Adds the outer class's 40-unit constant as the gap after the block.
                    p_intPosY += clsInPatientCaseHistoryPrintTool.m_intRecBaseX;
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                base.m_blnHaveMoreLine = true;
            }
        }

        /// <summary>
        /// History of present illness. It follows the past-history pattern but reads
        /// m_strCurrentStatusXAll and its XML.
        /// </summary>
        private class clsPrintInPatientCaseCurrent : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if ((base.m_objContent == null) || (base.m_objContent.m_strCurrentStatus == ""))
                {
                    base.m_blnHaveMoreLine = false;
                }
                else
                {
                    if (this.m_blnIsFirstPrint)
                    {
                        // The label goes at X 50; the text lines follow 20 units lower at X 90.
                        p_objGrp.DrawString("现病史：", p_fntNormalText, Brushes.Black, (float) (base.m_intRecBaseX + 10), (float) p_intPosY);
                        p_intPosY += 20;
                        if (base.m_objContent != null)
                        {
                            if (base.m_objContent.m_strCurrentStatusXAll.Length == 0)
                            {
                                base.m_blnHaveMoreLine = false;
                                return;
                            }
                        }
                        else
                        {
                            base.m_blnHaveMoreLine = false;
                            return;
                        }
                        if (clsInPatientCaseHistoryPrintTool.m_blnIsPrintMark)
                        {
                            this.m_objPrintContext.m_mthSetContextWithCorrectBefore((base.m_objContent == null) ? "" : base.m_objContent.m_strCurrentStatusXAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strCurrentStatusXML, base.m_dtmFirstPrintTime, base.m_objContent != null);
                            base.m_mthAddSign2("现病史：", this.m_objPrintContext.m_ObjModifyUserArr);
                        }
                        else
                        {
                            this.m_objPrintContext.m_mthSetContextWithAllCorrect((base.m_objContent == null) ? "" : base.m_objContent.m_strCurrentStatusXAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strCurrentStatusXML);
                        }
                        this.m_blnIsFirstPrint = false;
                    }
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        this.m_objPrintContext.m_mthPrintLine(670, base.m_intRecBaseX + 50, p_intPosY, p_objGrp);
                        p_intPosY += 20;
                    }
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        base.m_blnHaveMoreLine = true;
                    }
                    else
                    {
                        base.m_blnHaveMoreLine = false;
                    }
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                base.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }
        }

        /// <summary>
        /// Common base of the section printers. It holds the content and print info delivered
        /// through m_ObjPrintLineInfo, plus the X origins for body text (40) and the patient block
        /// (70).
        /// </summary>
        private abstract class clsPrintInPatientCaseInfo : clsPrintLineBase
        {
            protected clsInPatientCaseHistoryContent m_objContent;
            protected clsPrintInfo_InPatientCaseHistory m_objPrintInfo;
            protected int m_intRecBaseX = 40;
            protected int m_intPatientInfoX = 70;

            /// <summary>
            /// The getter returns the more-lines flag, boxed. The setter expects the two-element
            /// array built in m_mthSetPrintContent; a null value leaves the previous references in
            /// place.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_blnHaveMoreLine;
                }
                set
                {
                    object[] objArray1;
                    if (value != null)
                    {
                        objArray1 = (object[]) value;
                        this.m_objContent = (clsInPatientCaseHistoryContent) objArray1[0];
                        this.m_objPrintInfo = (clsPrintInfo_InPatientCaseHistory) objArray1[1];
                    }
                }
            }
        }

        /// <summary>
        /// Chief complaint. Y moves down 20 before the label is drawn, and the first text line is
        /// drawn at that same Y at X 100, so the complaint starts on the label's own row.
        /// </summary>
        private class clsPrintInPatientCaseMain : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if ((base.m_objContent == null) || (base.m_objContent.m_strMainDescription == ""))
                {
                    base.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {
                    p_intPosY += 20;
                    p_objGrp.DrawString("主诉：", p_fntNormalText, Brushes.Black, (float) (base.m_intRecBaseX + 10), (float) p_intPosY);
                    if (base.m_objContent.m_strMainDescriptionAll.Length == 0)
                    {
                        base.m_blnHaveMoreLine = false;
                        return;
                    }
                    if (clsInPatientCaseHistoryPrintTool.m_blnIsPrintMark)
                    {
                        // Content is already known to be non-null here, so true is passed
                        // directly.
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(base.m_objContent.m_strMainDescriptionAll, base.m_objContent.m_strMainDescriptionXML, base.m_dtmFirstPrintTime, true);
                        base.m_mthAddSign2("主诉：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(base.m_objContent.m_strMainDescriptionAll, base.m_objContent.m_strMainDescriptionXML);
                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_objPrintContext.m_mthPrintLine(670, base.m_intRecBaseX + 60, p_intPosY, p_objGrp);
                    p_intPosY += 20;
                }
                // Continues while the context still holds lines; no separate flag is kept.
                base.m_blnHaveMoreLine = this.m_objPrintContext.m_BlnHaveNextLine();
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                base.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }
        }

        /// <summary>
        /// Family history, following the past-history pattern.
        /// </summary>
        private class clsPrintInPatientFamilyStatus : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if ((base.m_objContent == null) || (base.m_objContent.m_strFamilyHistory == ""))
                {
                    base.m_blnHaveMoreLine = false;
                }
                else
                {
                    if (this.m_blnIsFirstPrint)
                    {
                        p_objGrp.DrawString("家族史：", p_fntNormalText, Brushes.Black, (float) (base.m_intRecBaseX + 10), (float) p_intPosY);
                        p_intPosY += 20;
                        if (base.m_objContent != null)
                        {
                            if (base.m_objContent.m_strFamilyHistoryAll.Length == 0)
                            {
                                base.m_blnHaveMoreLine = false;
                                return;
                            }
                        }
                        else
                        {
                            base.m_blnHaveMoreLine = false;
                            return;
                        }
                        if (clsInPatientCaseHistoryPrintTool.m_blnIsPrintMark)
                        {
                            this.m_objPrintContext.m_mthSetContextWithCorrectBefore((base.m_objContent == null) ? "" : base.m_objContent.m_strFamilyHistoryAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strFamilyHistoryXML, base.m_dtmFirstPrintTime, base.m_objContent != null);
                            base.m_mthAddSign2("家族史：", this.m_objPrintContext.m_ObjModifyUserArr);
                        }
                        else
                        {
                            this.m_objPrintContext.m_mthSetContextWithAllCorrect((base.m_objContent == null) ? "" : base.m_objContent.m_strFamilyHistoryAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strFamilyHistoryXML);
                        }
                        this.m_blnIsFirstPrint = false;
                    }
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        this.m_objPrintContext.m_mthPrintLine(670, base.m_intRecBaseX + 50, p_intPosY, p_objGrp);
                        p_intPosY += 20;
                        this.m_intTimes++;
                    }
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        base.m_blnHaveMoreLine = true;
                    }
                    else
                    {
                        base.m_blnHaveMoreLine = false;
                    }
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                base.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }

        /// <summary>
        /// Auxiliary examination section. It leaves 30-unit gaps above and below the label and uses
        /// 30-unit line spacing; an empty full text still adds 30 more units before the next
        /// section.
        /// </summary>
        private class clsPrintInPatientLabStatus : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if ((base.m_objContent == null) || (base.m_objContent.m_strLabCheck == ""))
                {
                    base.m_blnHaveMoreLine = false;
                }
                else
                {
                    if (this.m_blnIsFirstPrint)
                    {
                        p_intPosY += 30;
                        p_objGrp.DrawString("辅助检查：", p_fntNormalText, Brushes.Black, (float) (base.m_intRecBaseX + 10), (float) p_intPosY);
                        p_intPosY += 30;
                        if (base.m_objContent != null)
                        {
                            if (base.m_objContent.m_strLabCheckAll.Length == 0)
                            {
                                // Keeps the spacing of an empty section consistent with the case
                                // where the content is null.
                                p_intPosY += 30;
                                base.m_blnHaveMoreLine = false;
                                return;
                            }
                        }
                        else
                        {
                            p_intPosY += 30;
                            base.m_blnHaveMoreLine = false;
                            return;
                        }
                        if (clsInPatientCaseHistoryPrintTool.m_blnIsPrintMark)
                        {
                            this.m_objPrintContext.m_mthSetContextWithCorrectBefore((base.m_objContent == null) ? "" : base.m_objContent.m_strLabCheckAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strLabCheckXML, base.m_dtmFirstPrintTime, base.m_objContent != null);
                            base.m_mthAddSign2("辅助检查：", this.m_objPrintContext.m_ObjModifyUserArr);
                        }
                        else
                        {
                            this.m_objPrintContext.m_mthSetContextWithAllCorrect((base.m_objContent == null) ? "" : base.m_objContent.m_strLabCheckAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strLabCheckXML);
                        }
                        this.m_blnIsFirstPrint = false;
                    }
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        this.m_objPrintContext.m_mthPrintLine(670, base.m_intRecBaseX + 50, p_intPosY, p_objGrp);
                        p_intPosY += 30;
                        this.m_intTimes++;
                    }
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        base.m_blnHaveMoreLine = true;
                    }
                    else
                    {
                        base.m_blnHaveMoreLine = false;
                    }
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                base.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }

        /// <summary>
        /// Marriage history. Besides the usual empty checks it is also skipped when the trimmed
        /// marital status is "未婚" (unmarried), and its lines wrap at width 650 instead of 670.
        /// </summary>
        private class clsPrintInPatientMarriageStatus : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (((base.m_objContent == null) || (base.m_objContent.m_strMarriageHistory == "")) || (base.m_objPrintInfo.m_strMarried.Trim() == "未婚"))
                {
                    base.m_blnHaveMoreLine = false;
                }
                else
                {
                    if (this.m_blnIsFirstPrint)
                    {
                        p_objGrp.DrawString("婚姻史：", p_fntNormalText, Brushes.Black, (float) (base.m_intRecBaseX + 10), (float) p_intPosY);
                        p_intPosY += 20;
                        if (base.m_objContent != null)
                        {
                            if (base.m_objContent.m_strMarriageHistoryAll.Length == 0)
                            {
                                base.m_blnHaveMoreLine = false;
                                return;
                            }
                        }
                        else
                        {
                            base.m_blnHaveMoreLine = false;
                            return;
                        }
                        if (clsInPatientCaseHistoryPrintTool.m_blnIsPrintMark)
                        {
                            this.m_objPrintContext.m_mthSetContextWithCorrectBefore((base.m_objContent == null) ? "" : base.m_objContent.m_strMarriageHistoryAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strMarriageHistoryXML, base.m_dtmFirstPrintTime, base.m_objContent != null);
                            base.m_mthAddSign2("婚姻史：", this.m_objPrintContext.m_ObjModifyUserArr);
                        }
                        else
                        {
                            this.m_objPrintContext.m_mthSetContextWithAllCorrect((base.m_objContent == null) ? "" : base.m_objContent.m_strMarriageHistoryAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strMarriageHistoryXML);
                        }
                        this.m_blnIsFirstPrint = false;
                    }
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        this.m_objPrintContext.m_mthPrintLine(650, base.m_intRecBaseX + 50, p_intPosY, p_objGrp);
                        p_intPosY += 20;
                        this.m_intTimes++;
                    }
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        base.m_blnHaveMoreLine = true;
                    }
                    else
                    {
                        base.m_blnHaveMoreLine = false;
                    }
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                base.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }

        /// <summary>
        /// Personal history, following the past-history pattern.
        /// </summary>
        private class clsPrintInPatientOwenStatus : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if ((base.m_objContent == null) || (base.m_objContent.m_strOwnHistory == ""))
                {
                    base.m_blnHaveMoreLine = false;
                }
                else
                {
                    if (this.m_blnIsFirstPrint)
                    {
                        p_objGrp.DrawString("个人史：", p_fntNormalText, Brushes.Black, (float) (base.m_intRecBaseX + 10), (float) p_intPosY);
                        p_intPosY += 20;
                        if (base.m_objContent != null)
                        {
                            if (base.m_objContent.m_strOwnHistoryAll.Length == 0)
                            {
                                base.m_blnHaveMoreLine = false;
                                return;
                            }
                        }
                        else
                        {
                            base.m_blnHaveMoreLine = false;
                            return;
                        }
                        if (clsInPatientCaseHistoryPrintTool.m_blnIsPrintMark)
                        {
                            this.m_objPrintContext.m_mthSetContextWithCorrectBefore((base.m_objContent == null) ? "" : base.m_objContent.m_strOwnHistoryAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strOwnHistoryXML, base.m_dtmFirstPrintTime, base.m_objContent != null);
                            base.m_mthAddSign2("个人史：", this.m_objPrintContext.m_ObjModifyUserArr);
                        }
                        else
                        {
                            this.m_objPrintContext.m_mthSetContextWithAllCorrect((base.m_objContent == null) ? "" : base.m_objContent.m_strOwnHistoryAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strOwnHistoryXML);
                        }
                        this.m_blnIsFirstPrint = false;
                    }
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        this.m_objPrintContext.m_mthPrintLine(670, base.m_intRecBaseX + 50, p_intPosY, p_objGrp);
                        p_intPosY += 20;
                        this.m_intTimes++;
                    }
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        base.m_blnHaveMoreLine = true;
                    }
                    else
                    {
                        base.m_blnHaveMoreLine = false;
                    }
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                base.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }

        private class clsPrintInPatientProfessionalStatus : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;
            private int m_intCurrentPic;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if ((base.m_objContent == null) || (base.m_objContent.m_strProfessionalCheck == ""))
                {
                    base.m_blnHaveMoreLine = false;
                }
                else
                {
                    if (this.m_blnIsFirstPrint)
                    {
                        // The 30-unit gap above the heading is left out only when Y is exactly 145
                        // (0x91).
                        if (p_intPosY != 0x91)
                        {
                            p_intPosY += 30;
                        }
                        p_objGrp.DrawString("专 科 检 查", clsInPatientCaseHistoryPrintTool.m_fotItemHead, Brushes.Black, (float) (base.m_intRecBaseX + 330), (float) p_intPosY);
                        p_intPosY += 30;
                        if (base.m_objContent != null)
                        {
                            // The section ends early only when there is neither text nor a picture
                            // array; pictures alone are enough to continue.
                            if ((base.m_objContent.m_strProfessionalCheckAll.Length == 0) && (base.m_objPrintInfo.m_objPicValueArr == null))
                            {
                                p_intPosY += 60;
                                base.m_blnHaveMoreLine = false;
                                return;
                            }
                        }
                        else
                        {
                            base.m_blnHaveMoreLine = false;
                            return;
                        }
                        if (clsInPatientCaseHistoryPrintTool.m_blnIsPrintMark)
                        {
                            this.m_objPrintContext.m_mthSetContextWithCorrectBefore((base.m_objContent == null) ? "" : base.m_objContent.m_strProfessionalCheckAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strProfessionalCheckXML, base.m_dtmFirstPrintTime, base.m_objContent != null);
                            base.m_mthAddSign2("专科检查：", this.m_objPrintContext.m_ObjModifyUserArr);
                        }
                        else
                        {
                            this.m_objPrintContext.m_mthSetContextWithAllCorrect((base.m_objContent == null) ? "" : base.m_objContent.m_strProfessionalCheckAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strProfessionalCheckXML);
                        }
                        this.m_blnIsFirstPrint = false;
                    }
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        this.m_objPrintContext.m_mthPrintLine(710, base.m_intRecBaseX + 10, p_intPosY, p_objGrp);
                        p_intPosY += 30;
                        this.m_intTimes++;
                    }
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        base.m_blnHaveMoreLine = true;
                    }
                    else
                    {
                        // Pads the text to three lines of 30. One printed line adds 60; with none,
                        // the (3-0)*30 = 90 is cancelled by the 90 subtracted below, so Y stays
                        // where it was.
                        if (this.m_intTimes < 3)
                        {
                            p_intPosY += (3 - this.m_intTimes) * 30;
                            if (this.m_intTimes == 0)
                            {
                                p_intPosY -= 90;
                            }
                        }
                        base.m_blnHaveMoreLine = false;
                    }
                    // Pictures are drawn once the text is finished. The first picture's height
                    // serves as the row height, and its width as the free space a row needs in
                    // order to take another picture.
                    if (!base.m_blnHaveMoreLine && ((base.m_objPrintInfo.m_objPicValueArr != null) && (base.m_objPrintInfo.m_objPicValueArr.Length > 0)))
                    {
                        int height = base.m_objPrintInfo.m_objPicValueArr[0].intHeight;
                        int width = base.m_objPrintInfo.m_objPicValueArr[0].intWidth;
                        // Draws only when a full row at the current Y stays within Y 844 (0x34c).
                        if ((p_intPosY + height) <= 0x34c)
                        {
                            p_intPosY += 30;
                            int x = base.m_intRecBaseX + 10;
                            for (int i = this.m_intCurrentPic; i < base.m_objPrintInfo.m_objPicValueArr.Length; i++)
                            {
                                // Each picture is decoded from its stored bytes and drawn at its
                                // natural size at the current X.
                                MemoryStream stream = new MemoryStream(base.m_objPrintInfo.m_objPicValueArr[i].m_bytImage);
                                Image image = new Bitmap(stream);
                                p_objGrp.DrawImage(image, x, p_intPosY);
                                x += base.m_objPrintInfo.m_objPicValueArr[i].intWidth + 10;
                                // Wraps when another picture remains and fewer units than the
                                // first picture's width are left before X 792. With 200-wide
                                // pictures, X after three is 50 + 3*210 = 680, which leaves 112,
                                // so the fourth picture starts the next row on a later call.
                                if (((i + 1) < base.m_objPrintInfo.m_objPicValueArr.Length) && ((792 - x) < width))
                                {
                                    // Reporting more lines returns control to the page loop, which
                                    // checks the bottom limit before this section draws the next
                                    // row.
                                    base.m_blnHaveMoreLine = true;
                                    p_intPosY += height;
                                    x = base.m_intRecBaseX + 10;
                                    this.m_intCurrentPic = i + 1;
                                    return;
                                }
                            }
                            // After the last picture, Y moves past the row.
                            p_intPosY += height;
                        }
                        else
                        {
                            // The row does not fit, so nothing is drawn. Y moves by the row height
                            // and more lines are reported, leaving the page loop's bottom check to
                            // decide on a page break before the row is tried again.
                            p_intPosY += height;
                            base.m_blnHaveMoreLine = true;
                        }
                    }
                }
            }

            /// <summary>
            /// Also sets the picture index back to 0, so the next job draws the pictures from the
            /// first again.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                base.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
                this.m_intCurrentPic = 0;
            }
        }

        /// <summary>
        /// Summary slot in the sequence. It reports no lines on every call and draws nothing.
        /// </summary>
        private class clsPrintInPatientSummeryStatus : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                base.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                base.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }

        /// <summary>
        /// One-call heading row for the diagnosis area. Y always moves by 30 before and 20 after.
        /// "入院诊断：" (admission diagnosis) is drawn at X 420 only when that text is non-blank, and
        /// "治疗计划：" (treatment plan) is added at X 405 when a care plan is also present.
        /// </summary>
        private class clsPrintPatientDiagnoseTitleInfo : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                p_intPosY += 30;
                if (((base.m_objContent != null) && (base.m_objContent.m_strPrimaryDiagnoseAll != null)) && (base.m_objContent.m_strPrimaryDiagnoseAll.Trim() != ""))
                {
                    if ((base.m_objContent.m_strCarePlanAll == null) || (base.m_objContent.m_strCarePlanAll.Trim() == ""))
                    {
                        p_objGrp.DrawString("入院诊断：", p_fntNormalText, Brushes.Black, (float) (base.m_intRecBaseX + 380), (float) p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString("入院诊断：", p_fntNormalText, Brushes.Black, (float) (base.m_intRecBaseX + 380), (float) p_intPosY);
                        p_objGrp.DrawString("治疗计划：", p_fntNormalText, Brushes.Black, (float) (base.m_intRecBaseX + 0x16d), (float) p_intPosY);
                    }
                }
                p_intPosY += 20;
                base.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                base.m_blnHaveMoreLine = true;
            }
        }

        /// <summary>
        /// Patient identity block, printed in one call. It draws a heading, then eight rows 20
        /// units apart in two columns at X 120 and X 420, then the address in a 670-wide box.
        /// Starting from Y 155 it leaves Y at 345: 160 units for the rows plus 30.
        /// </summary>
        private class clsPrintPatientFixInfo : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                int num;
                // The heading is drawn 10 units above the incoming Y, at X 330.
                p_objGrp.DrawString("住 院 病 历", clsInPatientCaseHistoryPrintTool.m_fotItemHead, Brushes.Black, (float) (base.m_intRecBaseX + 290), (float) (p_intPosY - 10));
                p_intPosY += 20;
                p_objGrp.DrawString("姓名：" + base.m_objPrintInfo.m_strPatientName, p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 50), (float) p_intPosY);
                // The record date shows the content's creation time to the minute, or stays blank
                // when the content is null.
                p_objGrp.DrawString("记录日期：" + ((base.m_objContent == null) ? "" : base.m_objContent.m_dtmCreateDate.ToString("yyyy-MM-dd HH:mm")), p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 0x15e), (float) p_intPosY);
                p_intPosY += 20;
                p_objGrp.DrawString("年龄：" + ((base.m_objPrintInfo == null) ? "" : base.m_objPrintInfo.m_strAge), p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 50), (float) p_intPosY);
                p_objGrp.DrawString("病史陈述人和可靠程度：" + ((base.m_objContent == null) ? "" : (base.m_objContent.m_strRepresentor + "," + base.m_objContent.m_strCredibility)), p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 0x15e), (float) p_intPosY);
                p_intPosY += 20;
                p_objGrp.DrawString("性别：" + base.m_objPrintInfo.m_strSex, p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 50), (float) p_intPosY);
                clsEmrEmployeeBase_VO emp = null;
                if (base.m_objContent != null)
                {
                    // The history recorder is the employee looked up by the content's modifying
                    // user ID; if the lookup leaves emp null, the name is blank.
                    new clsEmrPublicMethod().m_lngGetEmpByNO(base.m_objContent.m_strModifyUserID, ref emp);
                }
                p_objGrp.DrawString("病史记录者：" + ((emp == null) ? "" : emp.m_strLASTNAME_VCHR), p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 0x15e), (float) p_intPosY);
                p_intPosY += 20;
                p_objGrp.DrawString("籍贯：" + base.m_objPrintInfo.m_strNativePlace, p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 50), (float) p_intPosY);
                // The bed text is the area name immediately followed by the bed name, with no
                // separator.
                p_objGrp.DrawString("床号：" + base.m_objPrintInfo.m_strAreaName + base.m_objPrintInfo.m_strBedName, p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 0x15e), (float) p_intPosY);
                p_intPosY += 20;
                p_objGrp.DrawString("职业：" + base.m_objPrintInfo.m_strOccupation, p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 50), (float) p_intPosY);
                p_objGrp.DrawString("住院号：" + base.m_objPrintInfo.m_strHISInPatientID, p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 0x15e), (float) p_intPosY);
                p_intPosY += 20;
                p_objGrp.DrawString("婚否：" + base.m_objPrintInfo.m_strMarried, p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 50), (float) p_intPosY);
                p_objGrp.DrawString("联系人：" + base.m_objPrintInfo.m_StrLinkManFirstName, p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 0x15e), (float) p_intPosY);
                p_intPosY += 20;
                p_objGrp.DrawString("民族：" + base.m_objPrintInfo.m_strNationality, p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 50), (float) p_intPosY);
                p_objGrp.DrawString("电话：" + base.m_objPrintInfo.m_strHomePhone, p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 0x15e), (float) p_intPosY);
                p_intPosY += 20;
                // The admission date prints in year, month and day form only when it is set;
                // otherwise only the label is drawn.
                if (base.m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
                {
                    p_objGrp.DrawString("入院日期：" + base.m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy年MM月dd日"), p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 50), (float) p_intPosY);
                }
                else
                {
                    p_objGrp.DrawString("入院日期：", p_fntNormalText, Brushes.Black, (float) (base.m_intPatientInfoX + 50), (float) p_intPosY);
                }
                // The address goes through the rich-text context with an empty XML root and is
                // laid out in SimSun 11 inside a 670 by 30 box that starts at X 380, on the same
                // row as the admission date.
                this.m_objPrintContext.m_mthSetContextWithAllCorrect("地址：" + base.m_objPrintInfo.m_strHomeAddress, "<root />");
                Rectangle rectangle = new Rectangle((base.m_intPatientInfoX + 0x15e) - 40, p_intPosY, 670, 30);
                this.m_objPrintContext.m_blnPrintAllBySimSun(11f, rectangle, p_objGrp, out num, false);
                p_intPosY += 30;
                base.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                base.m_blnHaveMoreLine = true;
            }
        }

        /// <summary>
        /// Admission diagnosis and recorder signature. The signature at X 540 appears in every
        /// outcome: at once when there is no diagnosis text, and otherwise once the diagnosis
        /// context reports no more lines.
        /// </summary>
        private class clsPrintPatientPrimaryDiagnoseInfo : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext1 = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;

            private void m_mthPrintDocSign(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                p_objGrp.DrawString("记录者签名：" + ((base.m_objContent == null) ? "" : base.m_objContent.m_strCreateName), p_fntNormalText, Brushes.Black, (float) (base.m_intRecBaseX + 500), (float) p_intPosY);
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // No diagnosis: 30 units above the signature and nothing below it.
                if ((base.m_objContent == null) || (base.m_objContent.m_strPrimaryDiagnoseAll == ""))
                {
                    p_intPosY += 30;
                    this.m_mthPrintDocSign(ref p_intPosY, p_objGrp, p_fntNormalText);
                    base.m_blnHaveMoreLine = false;
                }
                else
                {
                    // The context is loaded only on the first call and only for non-blank text,
                    // using the same mark or no-mark choice as the other sections.
                    if (this.m_blnIsFirstPrint && ((base.m_objContent.m_strPrimaryDiagnoseAll != null) && (base.m_objContent.m_strPrimaryDiagnoseAll.Trim() != "")))
                    {
                        if (clsInPatientCaseHistoryPrintTool.m_blnIsPrintMark)
                        {
                            this.m_objPrintContext1.m_mthSetContextWithCorrectBefore((base.m_objContent == null) ? "" : base.m_objContent.m_strPrimaryDiagnoseAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strPrimaryDiagnoseXML, base.m_dtmFirstPrintTime, base.m_objContent != null);
                            base.m_mthAddSign2("入院诊断：", this.m_objPrintContext1.m_ObjModifyUserArr);
                        }
                        else
                        {
                            this.m_objPrintContext1.m_mthSetContextWithAllCorrect((base.m_objContent == null) ? "" : base.m_objContent.m_strPrimaryDiagnoseAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strPrimaryDiagnoseXML);
                        }
                    }
                    this.m_blnIsFirstPrint = false;
                    // Each call with a pending line moves Y down by 20 and counts the line.
                    if (this.m_objPrintContext1.m_BlnHaveNextLine())
                    {
                        p_intPosY += 20;
                        this.m_intTimes++;
                    }
                    if (this.m_objPrintContext1.m_BlnHaveNextLine())
                    {
                        base.m_blnHaveMoreLine = true;
                    }
                    else
                    {
                        // Closing spacing: 30 units above the signature and 60 below it.
                        p_intPosY += 30;
                        this.m_mthPrintDocSign(ref p_intPosY, p_objGrp, p_fntNormalText);
                        p_intPosY += 60;
                        base.m_blnHaveMoreLine = false;
                    }
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext1.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                base.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }

        private class clsPrintPatientPrimaryDiagnoseNameDateInfo : clsInPatientCaseHistoryPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext1 = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private clsPrintRichTextContext m_objPrintContext2 = new clsPrintRichTextContext(Color.Black, new Font("", 10f));

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                base.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext1.m_mthRestartPrint();
                this.m_objPrintContext2.m_mthRestartPrint();
                base.m_blnHaveMoreLine = true;
            }
        }
    }
}
