/*
 * Prints one stored endometriosis staging record as a form: a title block with the hjalriria name
 * and patient details, then a fixed table of scored check boxes, the recorder names and the record
 * date. Data reaches it on one of two paths. In one, m_mthSetPrintInfo is called and
 * m_mthInitPrintContent then looks the record up by register ID and open date. In the other, a
 * ready print-info object is passed to m_mthSetPrintContent. Both paths end by building a fresh
 * clsPrintContext around one clsPrint1 line printer, which the page handler drives until no lines
 * or signs remain. After a job that was not cancelled, the first print time is saved for looked-up
 * records that have none.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.PatientManage.Gui;


namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// Several members must be called in order. m_mthInitPrintTool must run before the first page,
    /// because m_mthPrintTitleInfo uses the fonts, brush and page setting it creates. Content must
    /// come from m_mthSetPrintInfo followed by m_mthInitPrintContent or m_objGetPrintInfo, or from
    /// m_mthSetPrintContent(object). Then come m_mthBeginPrint, m_mthPrintPage once per page,
    /// m_mthEndPrint and m_mthDisposePrintTools.
    /// </summary>
    public class clsEndometriosisRecordPrintTool : infPrintRecord
    {
        public static string sign4 = "";
        /// <summary>
        /// Static, so every instance shares it. Each m_mthSetPrintInfo call overwrites it from the
        /// system setting, so the instance configured last decides the value that all instances
        /// see.
        /// </summary>
        public static bool m_blnIsPrintMark = true;

        #region 变量

        /// <summary>
        /// Gap of 30 added after the content lines and before the signatures. clsPrint1 also uses
        /// it, through the qualified name, as the height of the first table band. It is a different
        /// value from the m_intRecBaseX field of the nested classes, which is 50.
        /// </summary>
        private const int m_intRecBaseX = 30;
        private clsPrintPageSettingForRecord m_objPageSetting;
        /// <summary>
        /// Created only when m_mthInitPrintContent actually looks a record up; m_mthEndPrint reuses
        /// this instance to store the first print date.
        /// </summary>
        private clsDiseaseTrackDomain m_objRecordsDomain;
        /// <summary>
        /// Holds the patient fields and the loaded record. It is the object that m_objGetPrintInfo
        /// returns and the second item of the data array that is handed to clsPrint1.
        /// </summary>
        private clsPrintInfo_clsEndometriosisRecord m_objPrintInfo;
        /// <summary>
        /// Null when there is no patient key, when the lookup fails, or when the supplied print
        /// info carries no record. In every one of these cases the form body is not drawn.
        /// </summary>
        private clsEndometriosisRecord m_objRecordContent;
        private clsEmrPatient_VO m_objPatient;
        /// <summary>
        /// The record's stored first print date if it has one; otherwise the time at which
        /// m_mthSetPrintValue last ran. m_mthEndPrint writes this value back.
        /// </summary>
        private DateTime dtmFirstPrintTime;
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotHjalririaFont;
        private Font m_fotChildFont;
        /// <summary>
        /// Static: each m_mthInitPrintTool call replaces this font for every instance.
        /// </summary>
        public static Font m_fotItemHead;
        private Font m_fotSmallFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Set to true by m_mthSetPrintInfo and to false by m_mthSetPrintContent(object). It
        /// decides whether m_objGetPrintInfo reloads from the domain and whether m_mthEndPrint may
        /// write the first print date.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        private bool m_blnWantInit = true;
        /// <summary>
        /// Key for both the record lookup and the first-print-date update. It stays empty when no
        /// patient was given.
        /// </summary>
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// Replaced by m_mthSetPrintContent every time content is set. The page handler reads
        /// whichever context is current.
        /// </summary>
        private clsPrintContext m_objPrintLineContext = new clsPrintContext();
        private int m_intCurrentPage = 1;
        /// <summary>
        /// Content start position: 205 on the first page, below the patient row at 160.
        /// Continuation pages start at 235. The value goes back to 205 at the end of each job and
        /// in m_mthDisposePrintTools.
        /// </summary>
        private int m_intYPos = 205;

        #endregion

        public clsEndometriosisRecordPrintTool()
        {
        }

        #region 打印信息

        /// <summary>
        /// Copies the patient fields into a new print-info object without loading the record;
        /// m_mthInitPrintContent or m_objGetPrintInfo must follow. With a null patient, every text
        /// field becomes "" and the admission date becomes DateTime.MinValue. The empty inpatient
        /// ID then makes m_mthInitPrintContent skip the lookup.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;
            m_objPatient = p_objPatient;
            m_objPrintInfo = new clsPrintInfo_clsEndometriosisRecord();
            m_objPrintInfo.m_strInPatentID = m_objPatient != null ? m_objPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = m_objPatient != null ? m_objPatient.m_strFIRSTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = m_objPatient != null ? m_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = m_objPatient != null ? m_objPatient.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_strBedName = m_objPatient != null ? m_objPatient.m_strBEDID_CHR : "";
            m_objPrintInfo.m_strDeptName = m_objPatient != null ? m_objPatient.m_strDeptName : "";
            m_objPrintInfo.m_strAreaName = m_objPatient != null ? m_objPatient.m_strAreaName : "";
            m_objPrintInfo.m_dtmInPatientDate = m_objPatient != null ? m_objPatient.m_dtmEMRInDate : DateTime.MinValue;
            // The open date is the second lookup key. If it is left as DateTime.MinValue,
            // m_mthInitPrintContent skips the lookup.
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_strHISInPatientID = m_objPatient != null ? m_objPatient.m_strHISInPatientID : "";
            // The lookup and the first-print update use this register ID, while the guards in
            // m_mthInitPrintContent and m_mthEndPrint test the inpatient ID instead.
            m_strRegisterID = m_objPatient == null ? "" : m_objPatient.m_strREGISTERID_CHR;
            // Runs last, so if the setting cannot be parsed, the exception leaves the patient
            // fields already copied.
            m_mthGetPrintMarkConfig();
        }

        private void m_mthGetPrintMarkConfig()
        {
            // Reads system setting "3012" for the current hjalriria ID. int.Parse throws if the
            // returned text is not an integer, and the exception propagates out of
            // m_mthSetPrintInfo.
            int intSetting = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
            // Only 0 turns the static mark flag off. Any other integer, including a negative one,
            // turns it on.
            if (intSetting == 0)
            {
                m_blnIsPrintMark = false;
                return;
            }
            m_blnIsPrintMark = true;
        }

        /// <summary>
        /// Loads the record and rebuilds the line context. If the print info has no inpatient ID or
        /// no open date, the record becomes null. Otherwise the domain looks the record up by
        /// register ID and open date, and a result of 0 or less also leaves it null. The record (or
        /// null) is then stored on the print info, the first print time is derived, and a fresh
        /// context is built.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before the guard, so the flag is false even when the method returns early.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            clsTrackRecordContent objContent = new clsTrackRecordContent();
            // Either key being missing means no lookup at all. The title block still prints, but
            // clsPrint1 draws no form.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objRecordContent = null;
            }
            else
            {
                m_objRecordsDomain = new clsDiseaseTrackDomain(enmDiseaseTrackType.EndometriosisRecord);
                // The open date is formatted with a 24-hour clock ("HH"), so the key text matches
                // the form that m_mthEndPrint sends when it updates the same record.
                long lngRes = m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref objContent);
                // On a failed lookup the content is cleared, so the rebuilt context prints no
                // record.
                if (lngRes <= 0)
                {
                    m_objRecordContent = null;
                }
                else
                {
                    // The domain returns a general track-record object. The cast throws
                    // InvalidCastException if the object is not a clsEndometriosisRecord.
                    m_objRecordContent = (clsEndometriosisRecord)objContent;
                }
            }
            // The record must be stored on the print info before the context is built, because
            // m_mthSetPrintContent reads the record from there. The context also receives the
            // print info's own m_dtmFirstPrintDate, not dtmFirstPrintTime.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;
            m_mthSetPrintValue();
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// Derives the first print time. For example, a record whose m_dtmFirstPrintDate is still
        /// MinValue gets the current time. A record that was printed before keeps its stored date,
        /// so reprints report the original time.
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
        /// Takes a print-info object prepared elsewhere in place of a database lookup. It switches
        /// the tool out of database mode, so m_objGetPrintInfo returns this object unchanged and
        /// m_mthEndPrint writes nothing back.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            // Compares the exact runtime type name, so an object of a derived type with another
            // name is rejected with a message. A null argument throws NullReferenceException at
            // GetType before any message is shown.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_clsEndometriosisRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_clsEndometriosisRecord)p_objPrintContent;
            // The record comes from the supplied object and may be null. In that case only the
            // title block prints.
            m_objRecordContent = m_objPrintInfo.m_objRecordContent;
            m_mthSetPrintValue();
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        private void m_mthPrintMainRectangle(PrintPageEventArgs e)
        {
        }

        /// <summary>
        /// In database mode, this requires m_mthSetPrintInfo to have been called, and then reloads
        /// through m_mthInitPrintContent. The returned object therefore carries a freshly looked-up
        /// record, and the line context has been rebuilt. In the other mode, it returns the object
        /// that was given to m_mthSetPrintContent.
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
                // Because this runs on every database-mode call, each call repeats the domain
                // lookup and replaces m_objPrintLineContext, discarding any line state.
                m_blnWantInit = true;
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            return m_objPrintInfo;
        }

        #endregion

        #region 打印工具

        /// <summary>
        /// Creates the drawing resources used by the title block. m_objPageSetting must exist
        /// before m_mthPrintTitleInfo runs, because the title position comes from it.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("宋体", 18, FontStyle.Bold);
            m_fotHeaderFont = new Font("宋体", 12, FontStyle.Bold);
            m_fotItemHead = new Font("宋体", 12, FontStyle.Bold);
            m_fotSmallFont = new Font("宋体", 12);
            m_fotHjalririaFont = new Font("宋体", 14, FontStyle.Bold);
            m_fotChildFont = new Font("宋体", 18, FontStyle.Bold);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            // m_mthPrintTitleInfo uses the page setting, the brush and the hjalriria and title
            // fonts, so this must run before the first page is printed.
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// Releases the title, header and small fonts, the pen and the brush created by
        /// m_mthInitPrintTool. It also returns the content position to 205 so that a following job
        /// starts at the first-page offset.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            m_intYPos = 205;
        }

        /// <summary>
        /// The argument must be a PrintEventArgs; any other type throws InvalidCastException at
        /// this cast.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// The argument must be a PrintPageEventArgs. The page handler sets HasMorePages on it when
        /// content continues onto another page.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Saves the first print time once, and only for records that were looked up from the
        /// database. Supplied content, a missing inpatient ID and a null record all return before
        /// anything is written.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objRecordContent == null)
            {
                return;
            }
            // Written only when the job was not cancelled and the record has no first print date
            // yet. For example, a first successful print stores the time captured in
            // m_mthSetPrintValue, and later prints find a date and skip the write.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
            {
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
        /// Draws the title block, then asks the context for lines until it reports none remain,
        /// breaking the page when the position passes 1090. Next it draws the signatures 30 lower,
        /// 15 apart. At the end of the job it resets the counters so the same tool can print again.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            m_mthPrintTitleInfo(e);
            m_mthPrintMainRectangle(e);
            // This 10-point font is passed to every line printer; clsPrint1 draws with its own
            // fonts.
            Font fntNormalText = new Font("宋体", 10);
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, fntNormalText);
                // A page break happens only if lines remain. For example, a line ending at 1100
                // with more to come draws the footer, requests another page, and continues at 235.
                // The same position with nothing left falls through, and the signatures go onto
                // the current page.
                if (m_intYPos > 1090 && m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    m_mthPrintFoot(e);
                    e.HasMorePages = true;
                    m_intYPos = 235;
                    // The counter returns to 1 when the last page finishes.
                    m_intCurrentPage++;
                    return;
                }
            }
            // For a single-page form, clsPrint1 ends at 965, so the signatures start at 995.
            m_intYPos += m_intRecBaseX;
            Font fntSign = new Font("", 6);
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                // Each sign goes at x 40. Three signs would land at 995, 1010 and 1025 in the
                // single-page case.
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, e.Graphics, fntSign);
                m_intYPos += 15;
            }
            // In database mode this reloads the record and replaces m_objPrintLineContext. The
            // reset on the next line therefore applies to the new context.
            m_objGetPrintInfo();
            m_mthPrintFoot(e);
            // Resetting the context, the position and the page counter lets a second job on the
            // same tool start from the first page again.
            m_objPrintLineContext.m_mthReset();
            m_intYPos = 205;
            m_intCurrentPage = 1;
        }

        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
        }

        /// <summary>
        /// Draws the hjalriria name at the page-setting point (310, 70) and the form title on row
        /// 100, centred under the name. Below them goes one row of patient details at y 160. It
        /// needs m_objPrintInfo, m_objPageSetting, m_slbBrush and both title fonts to be set.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            string strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR;
            string strTitle = "子宫内膜异位症的分期（修正的AFS分期法）表";
            SizeF szHjalriria = e.Graphics.MeasureString(strHjalririaName, m_fotHjalririaFont);
            SizeF szTitle = e.Graphics.MeasureString(strTitle, m_fotChildFont);
            // Centres the title under the hjalriria name: hjalriria x + hjalriria width / 2 - title
            // width / 2 + 4, with 10 more taken off when drawing. For a name at x 310 that is 200
            // wide and a title 300 wide: 310 + 100 - 150 + 4 = 264, drawn at 254.
            int intTitleX = (int)(szHjalriria.Width / 2 + m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, 0).X - szTitle.Width / 2 + 4);
            e.Graphics.DrawString(strHjalririaName, m_fotHjalririaFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, strHjalririaName.Length));
            e.Graphics.DrawString(strTitle, m_fotChildFont, m_slbBrush, intTitleX - 10, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);

            // The patient row uses fixed x positions, with each value 50 to 80 units after its
            // label. The department value at 470, for example, has about 90 units before the bed
            // label at 560.
            e.Graphics.DrawString("患者姓名：", new Font("宋体", 12), m_slbBrush, 60, 160);
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, new Font("宋体", 12), m_slbBrush, 140, 160);
            e.Graphics.DrawString("性别：     ", new Font("宋体", 12), m_slbBrush, 230, 160);
            e.Graphics.DrawString(m_objPrintInfo.m_strSex, new Font("宋体", 12), m_slbBrush, 280, 160);
            e.Graphics.DrawString("年龄：     ", new Font("宋体", 12), m_slbBrush, 320, 160);
            e.Graphics.DrawString(m_objPrintInfo.m_strAge, new Font("宋体", 12), m_slbBrush, 370, 160);
            e.Graphics.DrawString("科室：     ", new Font("宋体", 12), m_slbBrush, 420, 160);
            e.Graphics.DrawString(m_objPrintInfo.m_strDeptName, new Font("宋体", 12), m_slbBrush, 470, 160);
            e.Graphics.DrawString("床号：     ", new Font("宋体", 12), m_slbBrush, 560, 160);
            e.Graphics.DrawString(m_objPrintInfo.m_strBedName, new Font("宋体", 12), m_slbBrush, 610, 160);
            e.Graphics.DrawString("住院号：", new Font("宋体", 12), m_slbBrush, 650, 160);
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, new Font("宋体", 12), m_slbBrush, 710, 160);
        }

        /// <summary>
        /// Builds a context holding exactly one clsPrint1, plus a clsPrintRecordSign for the
        /// signatures. It hands both the record and the print info to the printer and passes on the
        /// given first print date.
        /// </summary>
        private void m_mthSetPrintContent(clsEndometriosisRecord p_objContent, DateTime p_dtmFirstPrintDate)
        {
            clsPrintLineBase[] objPrintArr = new clsPrintLineBase[1];
            objPrintArr[0] = new clsPrint1();
            m_objPrintLineContext = new clsPrintContext(objPrintArr);
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // The order matters: the m_ObjPrintLineInfo setter in clsPrintCaseInfo reads index 0
            // as the record and index 1 as the print info.
            object[] objDataArr = new object[2];
            objDataArr[0] = p_objContent;
            objDataArr[1] = m_objPrintInfo;
            m_objPrintLineContext.m_ObjPrintLineInfo = objDataArr;
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        #endregion

        #region 枚举

        /// <summary>
        /// Members take the implicit values 0 upward in declaration order. m_getCoordinatePoint
        /// casts both sides of its switch to int from these names, so inserting or reordering
        /// members changes no position.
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

            InPatientDate_Title,
            InPatientDate,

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
            RecordSign1,
            RecordSign2,

        }

        /// <summary>
        /// Fixed layout values. LeftX 40 and RightX 792 match the table edges that clsPrint1 draws
        /// with literals (40 and 40 + 752).
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 150,
            LeftX = 40,
            RightX = 792, /// 图形右边界
            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1110,

        } // enmRectangleInfo

        #endregion

        #region Print 子类
        #region Print_Case

        /// <summary>
        /// Shared base for the line printers: it stores the record and the print info passed
        /// through m_ObjPrintLineInfo, together with the horizontal offsets used by the derived
        /// printers.
        /// </summary>
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {
            protected clsEndometriosisRecord m_objContent;
            protected jalmeDor.Emr.ValueObject.clsPrintInfo_clsEndometriosisRecord m_objPrintInfo;
            /// <summary>
            /// Base x for the form body in derived printers: 50, not the 30 of the outer class.
            /// </summary>
            protected int m_intRecBaseX = 50;
            protected int m_intPatientInfoX = 70;

            #region infPrintLine 成员

            /// <summary>
            /// The getter reports the more-lines flag, not the stored data.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_blnHaveMoreLine;
                }
                set
                {

                    // 如果是空，不做任何操作
                    if (value == null) return;

                    // The value must be an object array of length two or more whose items are a
                    // record (or null) and a print info (or null). Any other shape throws on the
                    // cast or the index.
                    object[] objTmp = (object[])value;

                    m_objContent = (clsEndometriosisRecord)objTmp[0];
                    m_objPrintInfo = (clsPrintInfo_clsEndometriosisRecord)objTmp[1];

                } // set
            } // m_ObjPrintLineInfo

            #endregion

        } // clsPrintCaseInfo

        /// <summary>
        /// Draws the whole form body in a single call and then reports that no lines remain.
        /// </summary>
        private class clsPrint1 : clsPrintCaseInfo
        {
            /// <summary>
            /// Only m_mthReset touches this rich-text context, restarting it.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));

            private Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            /// <summary>
            /// Large bold font used only for the tick glyphs, so that each tick covers its check
            /// box.
            /// </summary>
            private Font m_fotRight = new Font("仿宋_GB2312", 18, FontStyle.Bold);
            private bool m_blnIsFirstPrint = true;//是否第一行打印标识[病历输出时不换页不用]
            private clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();

            /// <summary>
            /// Draws text centred in the rectangle from (x, y) to (x1, y1), switching to the
            /// smaller font when the text is longer than iLimitLenth. The LineLimit flag makes only
            /// whole lines appear inside the rectangle.
            /// </summary>
            private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
            {
                RectangleF rtOption = new RectangleF(x, y + 1, x1 - x, y1 - y);
                RectangleF rtOption2 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
                StringFormat fmtCenter = new StringFormat();
                fmtCenter.Alignment = StringAlignment.Center;
                fmtCenter.FormatFlags = StringFormatFlags.LineLimit;

                // With iLimitLenth 4: "abcd" uses the normal font at y + yOff, "abcde" uses the
                // small font at y + yOff, and "abcdef" uses the small font at y + 1.
                if (strContent.Length > iLimitLenth)
                {
                    if (strContent.Length > iLimitLenth + 1)
                    {

                        g.DrawString(strContent, fotSmall, Brushes.Black, rtOption, fmtCenter);
                    }
                    else
                    {

                        g.DrawString(strContent, fotSmall, Brushes.Black, rtOption2, fmtCenter);
                    }
                }
                else
                {

                    g.DrawString(strContent, fotNormal, Brushes.Black, rtOption2, fmtCenter);
                }
            }

            /// <summary>
            /// Lays the form out downward from p_intPosY, which it advances by reference so the
            /// caller knows where the form ended. Starting from 205 on the first page, it ends at
            /// 965, after the record date.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no record, the method stops immediately. Only the title block and any
                // signatures appear on the page.
                if (this.m_objContent == null)
                {

                    this.m_blnHaveMoreLine = false;
                    return;

                }

                // Null or empty fields become "", so no box is ticked for them and the labelled
                // lines print with nothing after the colon.
                string f1 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD1) ? "" : m_objContent.m_strCOURSERECORD1;
                string f2 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD2) ? "" : m_objContent.m_strCOURSERECORD2;
                string f3 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD3) ? "" : m_objContent.m_strCOURSERECORD3;
                string f4 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD4) ? "" : m_objContent.m_strCOURSERECORD4;
                string f5 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD5) ? "" : m_objContent.m_strCOURSERECORD5;
                string f6 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD6) ? "" : m_objContent.m_strCOURSERECORD6;
                string f7 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD7) ? "" : m_objContent.m_strCOURSERECORD7;
                string f8 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD8) ? "" : m_objContent.m_strCOURSERECORD8;
                string f9 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD9) ? "" : m_objContent.m_strCOURSERECORD9;
                string f10 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD10) ? "" : m_objContent.m_strCOURSERECORD10;
                string f11 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD11) ? "" : m_objContent.m_strCOURSERECORD11;
                string f12 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD12) ? "" : m_objContent.m_strCOURSERECORD12;
                string f13 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD13) ? "" : m_objContent.m_strCOURSERECORD13;
                string f14 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD14) ? "" : m_objContent.m_strCOURSERECORD14;
                string f15 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD15) ? "" : m_objContent.m_strCOURSERECORD15;
                string f16 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD16) ? "" : m_objContent.m_strCOURSERECORD16;
                string total = string.IsNullOrEmpty(m_objContent.m_strCOURSETOTAL) ? "" : m_objContent.m_strCOURSETOTAL;
                string date = string.IsNullOrEmpty(m_objContent.m_strOPERATERDATE) ? "" : m_objContent.m_strOPERATERDATE;
                string name = string.IsNullOrEmpty(m_objContent.m_strOPERATERNAME) ? "" : m_objContent.m_strOPERATERNAME;

                #region 第一行
                // Stays true unless m_mthReset changes it, so every pass through this method draws
                // the complete form.
                if (m_blnIsFirstPrint)
                {
                    // Two lines of stage bands, 40 apart, at 208 and 248 when the form starts at
                    // 205.
                    p_objGrp.DrawString("Ⅰ期（微型）：1～5分　　　　     Ⅱ期（轻型）：6～15分", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 10, p_intPosY + 3);
                    p_intPosY += 40;
                    p_objGrp.DrawString("Ⅲ期（中型）：16～40分　　　     Ⅳ期（重型）：＞40分", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 10, p_intPosY + 3);
                    p_intPosY += 40;


                    // The operation date and the operation name share one row, with the name
                    // starting 293 to the right of the date.
                    p_objGrp.DrawString("手术日期：" + date, m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 10, p_intPosY + 3);
                    p_objGrp.DrawString("手术名称：" + name, m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 293, p_intPosY + 3);


                    p_intPosY += 40;
                    // The total is printed as stored; this method does not add up the ticked
                    // scores.
                    p_objGrp.DrawString("总分：" + total, m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 10, p_intPosY + 3);
                    p_intPosY += 40;

                    // The table frame: a top line at 365 (in the first-page trace) and two sides
                    // that run 510 down to 875. The six rules below it split the table into bands
                    // of 30, 40, 80, 160, 160 and 40, which sum to the same 510.
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 40 + 752, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 40, p_intPosY + 510);
                    p_objGrp.DrawLine(m_GridPen, 40 + 752, p_intPosY, 40 + 752, p_intPosY + 510);
                    // The qualified name selects the outer class constant (30), not the inherited
                    // field (50), so the first band is 30 high.
                    p_intPosY += clsEndometriosisRecordPrintTool.m_intRecBaseX;
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 40 + 752, p_intPosY);
                    p_intPosY += 40;
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 40 + 752, p_intPosY);
                    p_intPosY += 80;
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 40 + 752, p_intPosY);
                    p_intPosY += 160;
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 40 + 752, p_intPosY);
                    p_intPosY += 160;
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 40 + 752, p_intPosY);
                    p_intPosY += 40;
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 40 + 752, p_intPosY);
                    // Steps back up to the table top so that the text rows fall inside the bands.
                    // The headings go at 365 and 405, the peritoneum at 445–485, the ovary at
                    // 525–645, the tubes at 685–805 and the pouch at 845. The note follows at 885,
                    // below the bottom rule at 875.
                    p_intPosY -= 510;
                    p_objGrp.DrawString("病灶大小                                      粘连范围", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 120, p_intPosY + 3);
                    p_intPosY += 40;
                    // Column headings: the lesion sizes over the three left columns and the
                    // adhesion extents over the three right columns.
                    p_objGrp.DrawString("异位病灶   <1cm    1～3cm     >3cm         <1／3包裹    l／3～2／3包裹    >2／3包裹", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX, p_intPosY + 3);
                    p_intPosY += 40;
                    p_objGrp.DrawString("腹膜   浅 ", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX, p_intPosY + 3);
                    // Each option is drawn the same way. A flat check box goes at base plus
                    // offset; with base 50 the lesion columns sit at 150, 230 and 310. The tick is
                    // drawn 7 left of the box and 8 higher in the large font, and the score label
                    // sits 16 to the right of the box.
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 100, p_intPosY + 5), ButtonState.Flat);
                    // A tick needs an exact text match, so "1" ticks this box but " 1" or "01"
                    // ticks nothing. A row ticks at most one box, because its tests check one
                    // field against different texts.
                    if (f1 == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 93, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("1", m_fotValueFont, Brushes.Black, m_intRecBaseX + 116, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 180, p_intPosY + 5), ButtonState.Flat);
                    if (f1 == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 173, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("2", m_fotValueFont, Brushes.Black, m_intRecBaseX + 196, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 260, p_intPosY + 5), ButtonState.Flat);
                    if (f1 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 253, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 276, p_intPosY + 5);
                    p_intPosY += 40;
                    p_objGrp.DrawString("       深 ", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX, p_intPosY + 3);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 100, p_intPosY + 5), ButtonState.Flat);
                    // The deep peritoneum row reads f2, with scores 2, 4 and 6.
                    if (f2 == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 93, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("2", m_fotValueFont, Brushes.Black, m_intRecBaseX + 116, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 180, p_intPosY + 5), ButtonState.Flat);
                    if (f2 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 173, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 196, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 260, p_intPosY + 5), ButtonState.Flat);
                    if (f2 == "6")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 253, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("6", m_fotValueFont, Brushes.Black, m_intRecBaseX + 276, p_intPosY + 5);
                    p_intPosY += 40;
                    // The ovary rows carry both sets of columns. On the right side, f3 holds the
                    // shallow lesion score and f7 the thin adhesion score.
                    p_objGrp.DrawString("卵巢   右浅", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX, p_intPosY + 3);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 100, p_intPosY + 5), ButtonState.Flat);
                    if (f3 == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 93, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("1", m_fotValueFont, Brushes.Black, m_intRecBaseX + 116, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 180, p_intPosY + 5), ButtonState.Flat);
                    if (f3 == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 173, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("2", m_fotValueFont, Brushes.Black, m_intRecBaseX + 196, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 260, p_intPosY + 5), ButtonState.Flat);
                    if (f3 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 253, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 276, p_intPosY + 5);
                    p_objGrp.DrawString("薄膜", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 320, p_intPosY + 3);
                    // The adhesion check boxes sit at base + 400, 530 and 660, which is 450, 580
                    // and 710. Their ticks are drawn 7 to the left of the boxes.
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 400, p_intPosY + 5), ButtonState.Flat);
                    if (f7 == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 393, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("1", m_fotValueFont, Brushes.Black, m_intRecBaseX + 416, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 530, p_intPosY + 5), ButtonState.Flat);
                    if (f7 == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 523, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("2", m_fotValueFont, Brushes.Black, m_intRecBaseX + 546, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 660, p_intPosY + 5), ButtonState.Flat);
                    if (f7 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 653, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 673, p_intPosY + 5);
                    p_intPosY += 40;
                    p_objGrp.DrawString("       右深", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX, p_intPosY + 3);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 100, p_intPosY + 5), ButtonState.Flat);
                    // Right deep lesion (f4) scores are 4, 16 and 20; these texts are compared,
                    // not numbers.
                    if (f4 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 93, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 116, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 180, p_intPosY + 5), ButtonState.Flat);
                    if (f4 == "16")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 173, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("16", m_fotValueFont, Brushes.Black, m_intRecBaseX + 196, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 260, p_intPosY + 5), ButtonState.Flat);
                    if (f4 == "20")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 253, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("20", m_fotValueFont, Brushes.Black, m_intRecBaseX + 276, p_intPosY + 5);
                    p_objGrp.DrawString("致密", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 320, p_intPosY + 3);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 400, p_intPosY + 5), ButtonState.Flat);
                    // The dense adhesion rows score 4, 8 and 16. f8 is the right ovary, and f10,
                    // f12 and f14 follow the same pattern further down.
                    if (f8 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 393, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 416, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 530, p_intPosY + 5), ButtonState.Flat);
                    if (f8 == "8")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 523, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("8", m_fotValueFont, Brushes.Black, m_intRecBaseX + 546, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 660, p_intPosY + 5), ButtonState.Flat);
                    if (f8 == "16")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 653, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("16", m_fotValueFont, Brushes.Black, m_intRecBaseX + 673, p_intPosY + 5);
                    p_intPosY += 40;
                    // The left ovary repeats the right side's layout, reading f5 for lesions, f9
                    // for thin adhesions, f6 for deep lesions and f10 for dense adhesions.
                    p_objGrp.DrawString("       左浅", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX, p_intPosY + 3);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 100, p_intPosY + 5), ButtonState.Flat);
                    if (f5 == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 93, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("1", m_fotValueFont, Brushes.Black, m_intRecBaseX + 116, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 180, p_intPosY + 5), ButtonState.Flat);
                    if (f5 == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 173, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("2", m_fotValueFont, Brushes.Black, m_intRecBaseX + 196, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 260, p_intPosY + 5), ButtonState.Flat);
                    if (f5 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 253, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 276, p_intPosY + 5);
                    p_objGrp.DrawString("薄膜", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 320, p_intPosY + 3);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 400, p_intPosY + 5), ButtonState.Flat);
                    if (f9 == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 393, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("1", m_fotValueFont, Brushes.Black, m_intRecBaseX + 416, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 530, p_intPosY + 5), ButtonState.Flat);
                    if (f9 == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 523, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("2", m_fotValueFont, Brushes.Black, m_intRecBaseX + 546, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 660, p_intPosY + 5), ButtonState.Flat);
                    if (f9 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 653, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 673, p_intPosY + 5);
                    p_intPosY += 40;
                    p_objGrp.DrawString("       左深", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX, p_intPosY + 3);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 100, p_intPosY + 5), ButtonState.Flat);
                    if (f6 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 93, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 116, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 180, p_intPosY + 5), ButtonState.Flat);
                    if (f6 == "16")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 173, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("16", m_fotValueFont, Brushes.Black, m_intRecBaseX + 196, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 260, p_intPosY + 5), ButtonState.Flat);
                    if (f6 == "20")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 253, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("20", m_fotValueFont, Brushes.Black, m_intRecBaseX + 276, p_intPosY + 5);
                    p_objGrp.DrawString("致密", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 320, p_intPosY + 3);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 400, p_intPosY + 5), ButtonState.Flat);
                    if (f10 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 393, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 416, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 530, p_intPosY + 5), ButtonState.Flat);
                    if (f10 == "8")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 523, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("8", m_fotValueFont, Brushes.Black, m_intRecBaseX + 546, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 660, p_intPosY + 5), ButtonState.Flat);
                    if (f10 == "16")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 653, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("16", m_fotValueFont, Brushes.Black, m_intRecBaseX + 673, p_intPosY + 5);
                    p_intPosY += 40;
                    // The tube rows have adhesion columns only: f11 and f12 on the right, f13 and
                    // f14 on the left.
                    p_objGrp.DrawString("输卵管  右", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX, p_intPosY + 3);
                    p_objGrp.DrawString("薄膜", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 320, p_intPosY + 3);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 400, p_intPosY + 5), ButtonState.Flat);
                    if (f11 == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 393, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("1", m_fotValueFont, Brushes.Black, m_intRecBaseX + 416, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 530, p_intPosY + 5), ButtonState.Flat);
                    if (f11 == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 523, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("2", m_fotValueFont, Brushes.Black, m_intRecBaseX + 546, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 660, p_intPosY + 5), ButtonState.Flat);
                    if (f11 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 653, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 673, p_intPosY + 5);
                    p_intPosY += 40;
                    p_objGrp.DrawString("致密", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 320, p_intPosY + 3);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 400, p_intPosY + 5), ButtonState.Flat);
                    if (f12 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 393, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 416, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 530, p_intPosY + 5), ButtonState.Flat);
                    if (f12 == "8")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 523, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("8", m_fotValueFont, Brushes.Black, m_intRecBaseX + 546, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 660, p_intPosY + 5), ButtonState.Flat);
                    if (f12 == "16")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 653, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("16", m_fotValueFont, Brushes.Black, m_intRecBaseX + 673, p_intPosY + 5);
                    p_intPosY += 40;
                    p_objGrp.DrawString("        左", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX, p_intPosY + 3);
                    p_objGrp.DrawString("薄膜", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 320, p_intPosY + 3);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 400, p_intPosY + 5), ButtonState.Flat);
                    if (f13 == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 393, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("1", m_fotValueFont, Brushes.Black, m_intRecBaseX + 416, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 530, p_intPosY + 5), ButtonState.Flat);
                    if (f13 == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 523, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("2", m_fotValueFont, Brushes.Black, m_intRecBaseX + 546, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 660, p_intPosY + 5), ButtonState.Flat);
                    if (f13 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 653, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 673, p_intPosY + 5);
                    p_intPosY += 40;
                    p_objGrp.DrawString("致密", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 320, p_intPosY + 3);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 400, p_intPosY + 5), ButtonState.Flat);
                    if (f14 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 393, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 416, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 530, p_intPosY + 5), ButtonState.Flat);
                    if (f14 == "8")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 523, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("8", m_fotValueFont, Brushes.Black, m_intRecBaseX + 546, p_intPosY + 5);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 660, p_intPosY + 5), ButtonState.Flat);
                    if (f14 == "16")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 653, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("16", m_fotValueFont, Brushes.Black, m_intRecBaseX + 673, p_intPosY + 5);
                    p_intPosY += 40;
                    // The pouch row reads two separate fields: f15 for partial closure ("4") and
                    // f16 for complete closure ("40"). Both boxes can be ticked at once.
                    p_objGrp.DrawString("直肠子宫陷凹", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX, p_intPosY + 3);
                    p_objGrp.DrawString("部分封闭", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 200, p_intPosY + 3);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 290, p_intPosY + 5), ButtonState.Flat);
                    if (f15 == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 283, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("4", m_fotValueFont, Brushes.Black, m_intRecBaseX + 306, p_intPosY + 5);
                    p_objGrp.DrawString("全部封闭", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 360, p_intPosY + 3);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(m_intRecBaseX + 440, p_intPosY + 5), ButtonState.Flat);
                    if (f16 == "40")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 433, p_intPosY - 3);
                    }
                    p_objGrp.DrawString("40", m_fotValueFont, Brushes.Black, m_intRecBaseX + 456, p_intPosY + 5);
                    p_intPosY += 40;
                    p_objGrp.DrawString("  注：若输卵管全部包裹，应为16分", m_fotValueFont,
                        Brushes.Black, m_intRecBaseX, p_intPosY + 3);
                    p_intPosY += 40;

                    // Collects the recorder names from the signer list. A null list leaves the
                    // name empty.
                    clsEmrSigns_VO[] objSignerArr = null;
                    string strSignerName = string.Empty;
                    string strSignerJob = string.Empty;
                    objSignerArr = m_objContent.objSignerArr;

                    if (objSignerArr != null)
                    {
                        for (int i = 0; i < objSignerArr.Length; i++)
                        {
                            // Only signers tied to the control "m_txtRequestSign" count, and each
                            // name is followed by a space. Two such signers print as "A B ".
                            if (objSignerArr[i].controlName == "m_txtRequestSign")
                            {
                                strSignerName += objSignerArr[i].objEmployee.m_strLASTNAME_VCHR;
                                strSignerName += " ";
                            }
                        }
                    }
                   
                    // Unlike the rows above, this line and the record date have no +3 offset and
                    // sit at base + 500, which is x 550.
                    p_objGrp.DrawString("  记录者：" + strSignerName, m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 500, p_intPosY);
                    p_intPosY += 40;
                    // The record date is printed as year, month and day using the characters in
                    // the format string.
                    p_objGrp.DrawString("记录日期：" + m_objContent.m_dtmRecordDate.ToString("yyyy年MM月dd日"), m_fotValueFont,
                        Brushes.Black, m_intRecBaseX + 500, p_intPosY);

                    // The form fits in one pass, so this method reports that no lines remain, and
                    // the page loop moves on to the signatures.
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                #endregion


            }

            #region clsPrintLineBase 成员

            /// <summary>
            /// Prepares the printer for another job: it restarts the rich-text context and sets
            /// both flags back to true, so the whole form is drawn again.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }

            #endregion

        } // clsPrint1

        #endregion Print_Case


        #region Page_Setting
        /// <summary>
        /// 记录打印设定
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {

            public clsPrintPageSettingForRecord() { }
            #region 一级标题/二级标题/内容项目的各个坐标点设置

            /// <summary>
            /// Returns a fixed position for each layout item, with m_length not read. Several x
            /// values have the 10 of intLen subtracted: Page_HjalririaName gives (310, 70), and
            /// Page_Name_Title gives the title row at y 100.
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                Font objFontHjalririaHeader = new Font("宋体", 14, FontStyle.Bold);
                Font objFontHeader = new Font("宋体", 18, FontStyle.Bold);

                // Left shift subtracted from the x of some items only; items such as
                // Dept_Name_Title use their x as written.
                float intLen = 10;
                PointF pointF;
                switch ((int)p_intItemName)
                {
                    case (int)(enmItemDefination.Page_HjalririaName):
                        pointF = new PointF(320 - intLen, 70);
                        break;

                    case (int)(enmItemDefination.Page_Name_Title):
                        pointF = new PointF(320 - intLen, 100);
                        break;

                    case (int)(enmItemDefination.Name_Title):
                        pointF = new PointF(60 - intLen, 170 - 0);
                        break;

                    case (int)(enmItemDefination.Name):
                        pointF = new PointF(100 - intLen, 170 - 0);
                        break;

                    case (int)(enmItemDefination.Sex_Title):
                        pointF = new PointF(235 - intLen, 200 - 0);
                        break;

                    case (int)(enmItemDefination.Sex):
                        pointF = new PointF(280 - intLen, 200 - 0);
                        break;

                    case (int)(enmItemDefination.Age_Title):
                        pointF = new PointF(240 - intLen, 200 - 0);
                        break;

                    case (int)(enmItemDefination.Age):
                        pointF = new PointF(280 - intLen, 200 - 0);
                        break;

                    case (int)(enmItemDefination.Dept_Name_Title):
                        pointF = new PointF(170, 170 - 0);
                        break;

                    case (int)(enmItemDefination.Dept_Name):
                        pointF = new PointF(210, 170 - 0);
                        break;

                    case (int)(enmItemDefination.NativePlace_Name_Title):
                        pointF = new PointF(410, 200 - 0);
                        break;

                    case (int)(enmItemDefination.NativePlace_Name):
                        pointF = new PointF(460, 200 - 0);
                        break;

                    case (int)(enmItemDefination.BedNo_Title):
                        pointF = new PointF(590, 170 - 0);
                        break;

                    case (int)(enmItemDefination.BedNo):
                        pointF = new PointF(630, 170 - 0);
                        break;

                    case (int)(enmItemDefination.Job_Title):
                        pointF = new PointF(520, 200 - 0);
                        break;

                    case (int)(enmItemDefination.Job):
                        pointF = new PointF(570, 200 - 0);
                        break;


                    case (int)(enmItemDefination.InPatientID_Title):
                        pointF = new PointF(660, 170 - 0);
                        break;

                    case (int)(enmItemDefination.InPatientID):
                        pointF = new PointF(720, 170 - 0);
                        break;

                    case (int)(enmItemDefination.InPatientDate_Title):
                        pointF = new PointF(320 - intLen, 220 - 0);
                        break;

                    case (int)(enmItemDefination.InPatientDate):
                        pointF = new PointF(450 - intLen, 220 - 0);
                        break;


                    case (int)(enmItemDefination.Married_Title):
                        pointF = new PointF(690 - intLen, 200 - 0);
                        break;

                    case (int)(enmItemDefination.Married):
                        pointF = new PointF(745 - intLen, 200 - 0);
                        break;

                    // Items without a case, such as Page_Title, Page_Num or RecordDate, all fall
                    // back to (400, 400).
                    default:
                        pointF = new PointF(400, 400);
                        break;
                }

                return pointF;
            }
            #endregion


        } // clsPrintPageSettingForRecord
        #endregion # Page_Setting

        #endregion Print 子类

    } // clsEndometriosisRecordPrintTool
}
