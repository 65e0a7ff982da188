/*
 * Builds a multi-page printed record for one patient: a title, a block of patient details, a
 * series of wrapped text sections, a row of doctor names, a record date and a page number at the
 * foot of every page. A caller either sets a patient with m_mthSetPrintInfo, in which case
 * m_objGetPrintInfo loads the record on first use, or hands in a finished
 * clsPrintInfo_OutHjalriria through the public m_mthSetPrintContent. Loading the content builds a
 * clsPrintContext that holds the section printers in print order. The print events then drive
 * m_mthPrintPageSub, which pulls one line at a time from that context until the page is nearly
 * full. m_intYPos and m_intCurrentPage carry the position from one page to the next, and the
 * static m_fotItemHead and m_blnIsPrintMark are read by the nested section classes.
 * m_mthInitPrintTool must run before the first page, and ending the print resets the context and
 * may store the first print date.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// 出院记录打印工具
    /// </summary>
    public class clsOutHjalririaPrintTool_GX_solreto : infPrintRecord
    {
        /// <summary>
        /// Spacing of 30 used in three places: it is added to the Y position before the signatures,
        /// it is added to Y before the record date in clsDocotrSign, and it is added to the nested
        /// classes' base X of 60 so continuation lines start at 90.
        /// </summary>
        private const int m_intRecBaseX = 30;

        /// <summary>
        /// Created only by m_mthInitPrintContent. m_mthEndPrint later uses it to store the first
        /// print date, so that write depends on the content having been loaded here from the data
        /// source.
        /// </summary>
        private clsOutHjalririaDomain m_objRecordsDomain;
        /// <summary>
        /// Holds the header values and the loaded record content. It is filled either by
        /// m_mthSetPrintInfo followed by m_mthInitPrintContent, or handed in whole through the
        /// public m_mthSetPrintContent.
        /// </summary>
        private clsPrintInfo_OutHjalriria m_objPrintInfo;
        /// <summary>
        /// Record fetched by m_mthInitPrintContent. It is set to null when the print info has no
        /// in-patient ID or no open date.
        /// </summary>
        private clsOutHjalririaRecordContent m_objRecordContentOutIn24;
        private clsEmrPatient_VO m_objPatient;
        /// <summary>
        /// Time written as the first print date after a print completes. It is the current time
        /// unless the loaded record already carries a first print date.
        /// </summary>
        private DateTime dtmFirstPrintTime;
        /// <summary>
        /// Ordered section printers for the current content. It is rebuilt each time content is set
        /// and is consumed page by page in m_mthPrintPageSub, so content must be set before
        /// printing begins.
        /// </summary>
        private clsPrintContext m_objPrintLineContext;

        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotHjalririaFont;
        private Font m_fotChildFont;
        /// <summary>
        /// Static and public so the nested section classes can draw their labels with it. It is
        /// null until m_mthInitPrintTool runs, and the instance that initialises last replaces it
        /// for all instances.
        /// </summary>
        public static Font m_fotItemHead;
        private Font m_fotSmallFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Coordinate table used for the title. It is created in m_mthInitPrintTool, so that method
        /// must run before the first page is printed.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;

        /// <summary>
        /// True when content is loaded here from the data source, and false once a caller hands in
        /// a ready print info object. Only in the true case does m_objGetPrintInfo load lazily and
        /// m_mthEndPrint write a first print date.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Set by m_mthSetPrintInfo and cleared as soon as content is set or a load is attempted,
        /// so m_objGetPrintInfo loads at most once per patient.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Copied into the loaded record's m_dtmOutHjalririaDate. Left at MinValue, it blanks the
        /// printed out date and makes the day count run to the current time.
        /// </summary>
        private DateTime m_dtmOutDate = DateTime.MinValue;
        private string m_strRegisterID = string.Empty;
        private string m_strTitleName = string.Empty;
        /// <summary>
        /// Page number printed in each footer. It is incremented on every page break and set back
        /// to 1 after each print run.
        /// </summary>
        private int m_intCurrentPage = 1;
        /// <summary>
        /// Next drawing position in page units. The first page starts at 205, below the title;
        /// continuation pages start at 235; after a run the position is set to 200.
        /// </summary>
        private int m_intYPos = 205;

        /// <summary>
        /// 是否打印修改痕迹
        /// </summary>
        public static bool m_blnIsPrintMark = true;

        /// <summary>
        /// Write-only. This text is only measured to centre the title; the title that is actually
        /// drawn is fixed text.
        /// </summary>
        public string m_StrTitleName
        {
            set { m_strTitleName = value; }
        }

        /// <summary>
        /// 设置打印的病人信息
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Setting both flags makes the next m_objGetPrintInfo reload content for this patient,
            // even if content was loaded or handed in earlier.
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;
            m_objPatient = p_objPatient;
            // A new object each call, so any content held from an earlier patient is dropped here.
            m_objPrintInfo = new clsPrintInfo_OutHjalriria();

            if (m_objPatient != null)
            {
                string strBedName, strDeptName, strAreaName;
                clsMessageDomain objMessageDomain = new clsMessageDomain();
                // Bed, department and area from this lookup are used only when all three are
                // non-empty. Otherwise the patient object's own values fill all three, so lookup
                // values and patient values are never mixed.
                objMessageDomain.m_lngGetmessagebyid(m_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate, out strBedName, out strDeptName, out strAreaName);
                if (strBedName != "" && strDeptName != "" && strAreaName != "")
                {
                    m_objPrintInfo.m_strBedName = strBedName;
                    m_objPrintInfo.m_strDeptName = strDeptName;
                    m_objPrintInfo.m_strAreaName = strAreaName;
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
                m_objPrintInfo.m_strAreaName = "";
            }

            // Without a patient, every field falls back to an empty string or MinValue. An empty
            // in-patient ID later makes m_mthInitPrintContent skip the fetch.
            m_objPrintInfo.m_strInPatentID = m_objPatient != null ? m_objPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = m_objPatient != null ? m_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = m_objPatient != null ? m_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = m_objPatient != null ? m_objPatient.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_dtmInPatientDate = m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_dtmHISInDate = m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_strHISInPatientID = m_objPatient != null ? m_objPatient.m_strHISInPatientID : "";
            m_strRegisterID = m_objPatient == null ? "" : m_objPatient.m_strREGISTERID_CHR;

            string strOutDeptName = "";
            // The out-department name is looked up only when there is a register ID, and an empty
            // result falls back to the in-department name. Without a register ID, m_strOutDeptName
            // is not assigned here.
            if (m_strRegisterID != "")
            {
                Inf_clsOutHjalririaService objService = clsServiceProxyFactory.Create<Inf_clsOutHjalririaService>();
                objService.m_lngGetOutDeptName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_strRegisterID, ref strOutDeptName);
                if ("" == strOutDeptName)
                {
                    m_objPrintInfo.m_strOutDeptName = m_objPrintInfo.m_strDeptName;
                }
                else
                {
                    m_objPrintInfo.m_strOutDeptName = strOutDeptName;
                }
            }
            // Refreshes the static m_blnIsPrintMark for every instance each time a patient is set.
            m_mthGetPrintMarkConfig();
        }

        /// <summary>
        /// 读取是否打印修改痕迹的配置
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // Only the exact value "0" turns revision marks off. Any other value, including an
            // empty one, leaves them on.
            string strValue = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strValue == "0")
            {
                m_blnIsPrintMark = false;
                return;
            }
            m_blnIsPrintMark = true;
        }

        /// <summary>
        /// 从数据库读取打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before any check, so even an early return stops m_objGetPrintInfo from
            // trying again.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // With no in-patient ID or no open date, nothing is fetched: m_objRecordContentOutIn24
            // becomes null and m_objPrintInfo.m_objRecordContent is not assigned.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objRecordContentOutIn24 = null;
            }
            else
            {
                m_objRecordsDomain = new clsOutHjalririaDomain();
                clsTrackRecordContent objContent = new clsTrackRecordContent();
                // The record is keyed by register ID together with the open date formatted as
                // yyyy-MM-dd HH:mm:ss. m_mthEndPrint uses the same key when it stores the first
                // print date.
                long lngRes = m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref objContent);
                // A result of zero or less returns before the out date is copied and before the
                // line context is built, so the print info keeps whatever content it already had.
                if (lngRes <= 0)
                {
                    return;
                }
                m_objRecordContentOutIn24 = (clsOutHjalririaRecordContent)objContent;
                m_objPrintInfo.m_objRecordContent = m_objRecordContentOutIn24;
            }

            if (m_objRecordContentOutIn24 != null)
            {
                // Overrides the stored date with the value from m_mthSetOutDateValue, so that call
                // must come first to have any effect.
                m_objRecordContentOutIn24.m_dtmOutHjalririaDate = m_dtmOutDate;
            }
            // Must follow the load, because it reads the record's stored first print date.
            m_mthSetPrintValue();
            m_mthSetPrintContent(m_objRecordContentOutIn24, m_objPrintInfo.m_dtmInPatientDate);
        }

        private void m_mthSetPrintValue()
        {
            // Fixed once per load rather than once per page, so every page of a run and the later
            // database write share the same time.
            dtmFirstPrintTime = DateTime.Now;
            if (m_objRecordContentOutIn24 != null && m_objRecordContentOutIn24.m_dtmFirstPrintDate != DateTime.MinValue)
            {
                dtmFirstPrintTime = m_objRecordContentOutIn24.m_dtmFirstPrintDate;
            }
        }

        /// <summary>
        /// Affects only a later m_mthInitPrintContent; content that is already loaded keeps its
        /// date.
        /// </summary>
        public void m_mthSetOutDateValue(DateTime p_dtmOutDate)
        {
            m_dtmOutDate = p_dtmOutDate;
        }

        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            // Compares the runtime type's simple name. The cast below still requires the object to
            // be a clsPrintInfo_OutHjalriria.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_OutHjalriria")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // Marks the content as supplied by the caller, so m_objGetPrintInfo will not reload it
            // and m_mthEndPrint will not write a first print date.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_OutHjalriria)p_objPrintContent;
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmInPatientDate);
        }

        /// <summary>
        /// Returns the print info only when it holds record content. On the data-source path it
        /// first loads the content if m_mthSetPrintInfo was called since the last load. A null
        /// return tells the caller there is nothing to print.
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
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            if (m_objPrintInfo.m_objRecordContent == null)
            {
                return null;
            }
            return m_objPrintInfo;
        }

        /// <summary>
        /// Creates the fonts, pen, brush and coordinate table used on every page. It must run
        /// before m_mthPrintPage, because the title and the nested section labels draw with these
        /// objects.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15.75f, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotItemHead = new Font("SimSun", 12f, FontStyle.Bold);
            m_fotSmallFont = new Font("SimSun", 12f);
            m_fotHjalririaFont = new Font("宋体", 15f, FontStyle.Bold);
            m_fotChildFont = new Font("黑体", 18f);
            m_GridPen = new Pen(Color.Black, 2f);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// Releases drawing objects created by m_mthInitPrintTool, so that method must run again
        /// before this tool prints another time.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// Each print entry point casts its argument to the matching System.Drawing.Printing event
        /// type, so any other argument throws InvalidCastException.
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
        /// Resets the line context and page state first. Then, for data-source content after a
        /// print that was not cancelled, it stores the first print date once if the record does not
        /// have one yet.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);

            // Ends here without writing anything when the content was supplied by the caller, the
            // in-patient ID is empty, or there is no record content.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objRecordContent == null)
            {
                return;
            }

            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
            {
                // Uses the same register ID and formatted open-date key as the load, with the time
                // fixed earlier by m_mthSetPrintValue.
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
            }
        }

        /// <summary>
        /// Builds a fresh context whose array order is the print order. Each section receives the
        /// same two-element array of content and print info through m_ObjPrintLineInfo.
        /// </summary>
        private void m_mthSetPrintContent(clsOutHjalririaRecordContent p_objContent, DateTime p_dtmFirstPrintDate)
        {
            m_objPrintLineContext = new clsPrintContext(new clsPrintLineBase[]
            {
                new clsPrintPatientFixInfo(),
                new clsInHjalririaCase(),
                new clsInHjalririaDiagnose(),
                new clsPrintOperation1(),
                new clsPrintOperation2(),
                new clsInHjalririaBy(),
                new clsOutHjalririaDiagnose(),
                new clsOutHjalririaCase(),
                new clsOutHjalririaAdvice(),
                new clsDocotrSign()
            });
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();

            // Element 0 must be the record content and element 1 the print info, because the
            // section base class casts them in that order.
            object[] objLineInfo = new object[2];
            objLineInfo[0] = m_objChangePrintTextColor(p_objContent);
            objLineInfo[1] = m_objPrintInfo;
            m_objPrintLineContext.m_ObjPrintLineInfo = objLineInfo;
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        /// <summary>
        /// Returns the content unchanged; null stays null.
        /// </summary>
        private clsOutHjalririaRecordContent m_objChangePrintTextColor(clsOutHjalririaRecordContent p_objclsInPatientCase)
        {
            if (p_objclsInPatientCase == null)
            {
                return null;
            }
            return p_objclsInPatientCase;
        }

        /// <summary>
        /// Does nothing at print start; all state is set before printing and reset when the print
        /// ends.
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// The hjalriria name and title are drawn on every page, before any line.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            m_mthPrintTitleInfo(p_objPrintPageArg);
            m_mthPrintHeader(p_objPrintPageArg);

            // Lines are drawn one call at a time, and after each call the position is tested
            // against a limit 200 above the page bottom. With an A4 PageBounds height of 1169 the
            // limit is 969, so a line that leaves the position at 975 forces a break if more lines
            // remain.
            Font fntNormalText = new Font("", 10f);
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, p_objPrintPageArg.Graphics, fntNormalText);
                // The test applies only while lines remain, so text that ends exactly past the
                // limit does not produce an empty extra page. The position and page counter are
                // kept in fields, so the next PrintPage call continues from the same context.
                if (m_intYPos > p_objPrintPageArg.PageBounds.Height - 200 && m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    m_mthPrintFoot(p_objPrintPageArg);
                    p_objPrintPageArg.HasMorePages = true;
                    // Continuation pages start at 235, 30 lower than the 205 used for the first
                    // page.
                    m_intYPos = 235;
                    m_intCurrentPage++;
                    return;
                }
            }

            // Signatures are drawn 30 below the last line, at X 40 and 15 apart, with no height
            // test, so they stay on the page where the lines ended.
            m_intYPos += m_intRecBaseX;
            Font fntSign = new Font("", 6f);
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, p_objPrintPageArg.Graphics, fntSign);
                m_intYPos += 15;
            }
            m_mthPrintFoot(p_objPrintPageArg);
        }

        /// <summary>
        /// 打印页脚页码
        /// </summary>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            // The footer sits 165 above the page bottom; for a height of 1169 that is Y 1004. The
            // label is drawn at X 365 and the number at X 405, inside the blank space of the
            // label.
            float fltShift = 20f;
            Font fntFoot = new Font("SimSun", 12f);
            e.Graphics.DrawString("第      页", fntFoot, Brushes.Black, 385f - fltShift, e.PageBounds.Height - 165);
            e.Graphics.DrawString(m_intCurrentPage.ToString(), fntFoot, Brushes.Black, 425f - fltShift, e.PageBounds.Height - 165);
        }

        private void m_mthPrintHeader(PrintPageEventArgs e)
        {
        }

        /// <summary>
        /// 打印医院名称与标题
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // The name comes from global settings and is measured in the same font it is drawn in,
            // so the centring follows its real width.
            string strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR;
            SizeF szHjalriria = e.Graphics.MeasureString(strHjalririaName, m_fotHjalririaFont);
            SizeF szTitle = e.Graphics.MeasureString(m_strTitleName, m_fotChildFont);
            // The title is centred under the hjalriria name. For example, a hjalriria name 300 wide
            // at X 330 and a m_StrTitleName 90 wide give 150 + 330 - 45 + 4 = 439, and the title
            // is drawn 60 to the left of that, at 379.
            int intTitleX = (int)(szHjalriria.Width / 2f + m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, 0).X - szTitle.Width / 2f + 4f);

            // Drawn at the Page_HjalririaName entry, (330, 120), which is the same point used to
            // compute intTitleX, so moving that entry moves the name and the title together.
            e.Graphics.DrawString(strHjalririaName, m_fotHjalririaFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, strHjalririaName.Length));
            e.Graphics.DrawString("出院记录", m_fotChildFont, m_slbBrush, intTitleX - 60, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);
        }

        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// Restores the line context and page counters so the same tool can print again.
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            m_objPrintLineContext.m_mthReset();
            m_intYPos = 200;
            m_intCurrentPage = 1;
        }

        #region 页面坐标
        /// <summary>
        /// Maps an item code to a fixed page point. Some entries subtract a shift of 10, and any
        /// code without an entry, such as Page_Title, falls to (400, 400).
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                float fltShift = 10f;
                PointF ptfResult;
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        ptfResult = new PointF(340f - fltShift, 120f);
                        break;
                    case (int)enmItemDefination.Page_Name_Title:
                        ptfResult = new PointF(290f - fltShift, 150f);
                        break;
                    case (int)enmItemDefination.Name_Title:
                        ptfResult = new PointF(50f - fltShift, 200f);
                        break;
                    case (int)enmItemDefination.Name:
                        ptfResult = new PointF(100f - fltShift, 200f);
                        break;
                    case (int)enmItemDefination.Sex_Title:
                        ptfResult = new PointF(175f - fltShift, 200f);
                        break;
                    case (int)enmItemDefination.Sex:
                        ptfResult = new PointF(230f - fltShift, 200f);
                        break;
                    case (int)enmItemDefination.Age_Title:
                        ptfResult = new PointF(270f - fltShift, 200f);
                        break;
                    case (int)enmItemDefination.Age:
                        ptfResult = new PointF(325f - fltShift, 200f);
                        break;
                    case (int)enmItemDefination.Dept_Name_Title:
                        ptfResult = new PointF(380f, 200f);
                        break;
                    case (int)enmItemDefination.Dept_Name:
                        ptfResult = new PointF(430f, 200f);
                        break;
                    case (int)enmItemDefination.BedNo_Title:
                        ptfResult = new PointF(545f, 200f);
                        break;
                    case (int)enmItemDefination.BedNo:
                        ptfResult = new PointF(595f, 200f);
                        break;
                    case (int)enmItemDefination.InPatientID_Title:
                        ptfResult = new PointF(655f - fltShift, 200f);
                        break;
                    case (int)enmItemDefination.InPatientID:
                        ptfResult = new PointF(735f - fltShift, 200f);
                        break;
                    default:
                        ptfResult = new PointF(400f, 400f);
                        break;
                }
                return ptfResult;
            }
        }
        #endregion

        #region 打印行
        /// <summary>
        /// Base for all section lines. Inside the nested classes m_intRecBaseX is 60 and hides the
        /// outer constant of 30. Where continuation lines need 30, they name
        /// clsOutHjalririaPrintTool_GX_solreto.m_intRecBaseX explicitly.
        /// </summary>
        private abstract class clsPrintInPatientCaseInfo : clsPrintLineBase
        {
            /// <summary>
            /// Assigned through m_ObjPrintLineInfo. Sections that begin with a null check skip
            /// themselves entirely when it is null.
            /// </summary>
            public clsOutHjalririaRecordContent m_objContent;
            protected clsPrintInfo_OutHjalriria m_objPrintInfo;
            /// <summary>
            /// Static, so one value is shared by the sections of every instance; the fix-info
            /// section clears it after it prints.
            /// </summary>
            public static bool m_blnHasPrintPic;
            public int m_intCurrentPic;
            /// <summary>
            /// Base X for all section drawing. Labels sit at 50, first lines sit beside their
            /// label, and continuation lines start at 90 by adding the outer 30.
            /// </summary>
            protected int m_intRecBaseX = 60;
            protected int m_intPatientInfoX = 70;

            /// <summary>
            /// The setter unpacks the array built in m_mthSetPrintContent; a null value leaves the
            /// earlier content in place.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get { return m_blnHaveMoreLine; }
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    object[] objValues = (object[])value;
                    m_objContent = (clsOutHjalririaRecordContent)objValues[0];
                    m_objPrintInfo = (clsPrintInfo_OutHjalriria)objValues[1];
                }
            }
        }

        /// <summary>
        /// 病人基本信息
        /// </summary>
        private class clsPrintPatientFixInfo : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));

            /// <summary>
            /// Prints the whole fixed header in one call, as two rows 25 apart, and moves Y down 50
            /// in total. It then reports no more lines, so a page break can never split the header.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                p_objGrp.DrawString(m_objPrintInfo.m_strPatientName ?? "", p_fntNormalText, Brushes.Black, m_intRecBaseX + 45, p_intPosY);
                p_objGrp.DrawString("姓名:", m_fotItemHead, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                p_objGrp.DrawString(m_objPrintInfo.m_strSex ?? "", p_fntNormalText, Brushes.Black, m_intRecBaseX + 175, p_intPosY);
                p_objGrp.DrawString("性别:", m_fotItemHead, Brushes.Black, m_intRecBaseX + 130, p_intPosY);

                string strAge = m_objPrintInfo == null ? "" : m_objPrintInfo.m_strAge;
                if (strAge == null)
                {
                    strAge = "";
                }
                p_objGrp.DrawString(strAge, p_fntNormalText, Brushes.Black, m_intRecBaseX + 275, p_intPosY);
                p_objGrp.DrawString("年龄:", m_fotItemHead, Brushes.Black, m_intRecBaseX + 230, p_intPosY);
                p_objGrp.DrawString(m_objPrintInfo.m_strDeptName ?? "", p_fntNormalText, Brushes.Black, m_intRecBaseX + 415, p_intPosY);
                p_objGrp.DrawString("入院科室：", m_fotItemHead, Brushes.Black, m_intRecBaseX + 330, p_intPosY);
                p_objGrp.DrawString(m_objPrintInfo.m_strOutDeptName ?? "", p_fntNormalText, Brushes.Black, m_intRecBaseX + 610, p_intPosY);
                p_objGrp.DrawString("出院科室：", m_fotItemHead, Brushes.Black, m_intRecBaseX + 530, p_intPosY);

                // A MinValue HIS in-date prints as blank.
                string strInDate = m_objPrintInfo.m_dtmHISInDate == DateTime.MinValue ? string.Empty : m_objPrintInfo.m_dtmHISInDate.ToString("yyyy年MM月dd日");
                string strOutDate = string.Empty;
                // Both MinValue and the fixed early date built here count as having no out date,
                // and either one leaves the printed out date blank.
                if (m_objContent.m_dtmOutHjalririaDate != DateTime.MinValue && m_objContent.m_dtmOutHjalririaDate != new DateTime(1900, 1, 1))
                {
                    strOutDate = m_objContent.m_dtmOutHjalririaDate.ToString("yyyy年MM月dd日");
                }

                p_intPosY += 25;
                p_objGrp.DrawString("入院日期：", m_fotItemHead, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                p_objGrp.DrawString(strInDate ?? "", p_fntNormalText, Brushes.Black, m_intRecBaseX + 100, p_intPosY);
                p_objGrp.DrawString("出院日期：", m_fotItemHead, Brushes.Black, m_intRecBaseX + 290, p_intPosY);
                p_objGrp.DrawString(strOutDate ?? "", p_fntNormalText, Brushes.Black, m_intRecBaseX + 380, p_intPosY);

                int intDays = 0;
                // With no out date, the stay is counted up to the current time from
                // clsGetCurrentTime; otherwise it is counted up to the out date. The count itself
                // comes from s_intCalInHjalririaDays.
                if (m_objContent.m_dtmOutHjalririaDate == DateTime.MinValue || m_objContent.m_dtmOutHjalririaDate == new DateTime(1900, 1, 1))
                {
                    intDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInDate, new clsGetCurrentTime().m_dtmDateTimeNow());
                }
                else
                {
                    intDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInDate, m_objContent.m_dtmOutHjalririaDate);
                }
                p_objGrp.DrawString("住院" + intDays.ToString() + "天", m_fotItemHead, Brushes.Black, m_intRecBaseX + 530, p_intPosY);

                p_intPosY += 25;
                m_blnHaveMoreLine = false;
                m_blnHasPrintPic = false;
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
            }
        }

        /// <summary>
        /// 入院时病情摘要
        /// </summary>
        private class clsInHjalririaCase : clsPrintInPatientCaseInfo
        {
            private int intLine;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Prints at most one wrapped line per call. On the first call it draws the label and
            /// loads the text. The first line starts at 190 with width 577 beside the label, and
            /// later lines start at 90 with width 677, so both end at 767.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Null content or an empty m_strInHjalririaCase_Right skips the whole section,
                // label included.
                if (m_objContent == null || m_objContent.m_strInHjalririaCase_Right == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("入院时病情摘要：", m_fotItemHead, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null && m_objContent.m_strInHjalririaCase_Right.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    // Unlike the other text sections, this one passes the record's own
                    // m_dtmFirstPrintDate to m_mthSetContextWithCorrectBefore rather than
                    // m_dtmFirstPrintTime.
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strInHjalririaCase, m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaCaseXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strInHjalririaCase, m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaCaseXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (intLine == 0)
                    {
                        m_objPrintContext.m_mthPrintLine(577, m_intRecBaseX + 130, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(677, m_intRecBaseX + clsOutHjalririaPrintTool_GX_solreto.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    intLine++;
                }
                // Recomputed after every call, so the page loop in m_mthPrintPageSub knows whether
                // this section still has text to print.
                m_blnHaveMoreLine = m_objPrintContext.m_BlnHaveNextLine();
            }

            /// <summary>
            /// Restores the first-call state, so a new print run draws the label again and reloads
            /// the text.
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
        /// 入院诊断
        /// </summary>
        private class clsInHjalririaDiagnose : clsPrintInPatientCaseInfo
        {
            private int intLine;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Same one-line-per-call scheme as the previous section. The first line starts at 140
            /// with width 627 and later lines at 90 with width 677, both ending at 767.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null || m_objContent.m_strInHjalririaDiagnose_Right == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("入院诊断： ", m_fotItemHead, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null && m_objContent.m_strInHjalririaDiagnose_Right.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        // The text printed here is the same _Right field that the skip test
                        // checks.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strInHjalririaDiagnose_Right, m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaDiagnoseXML, m_dtmFirstPrintTime, m_objContent != null);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strInHjalririaDiagnose_Right, m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaDiagnoseXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (intLine == 0)
                    {
                        m_objPrintContext.m_mthPrintLine(627, m_intRecBaseX + 80, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(677, m_intRecBaseX + clsOutHjalririaPrintTool_GX_solreto.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    intLine++;
                }
                m_blnHaveMoreLine = m_objPrintContext.m_BlnHaveNextLine();
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                intLine = 0;
            }
        }

        /// <summary>
        /// 手术名称1
        /// </summary>
        private class clsPrintOperation1 : clsPrintInPatientCaseInfo
        {
            private int intLine;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// These lines are narrower: the first starts at 140 with width 427 and later ones at
            /// 90 with width 477, both ending at 567. That leaves room for the operation date drawn
            /// at 560.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null || m_objContent.m_strOperationName1 == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // A MinValue operation date prints the date label with nothing after it.
                string strOperationDate = m_objContent.m_dtmOperationDate1 == DateTime.MinValue ? string.Empty : m_objContent.m_dtmOperationDate1.ToString("yyyy年MM月dd日");
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("手术名称1：", m_fotItemHead, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawString("手术日期:" + strOperationDate, m_fotItemHead, Brushes.Black, m_intRecBaseX + 500, p_intPosY);
                    if (m_objContent != null && m_objContent.m_strOperationName1.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        // No revision XML is passed for this field, so an empty <root /> document
                        // goes in under both settings.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strOperationName1, "<root />", m_dtmFirstPrintTime, m_objContent != null);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strOperationName1, "<root />");
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (intLine == 0)
                    {
                        m_objPrintContext.m_mthPrintLine(427, m_intRecBaseX + 80, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(477, m_intRecBaseX + clsOutHjalririaPrintTool_GX_solreto.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    intLine++;
                }
                m_blnHaveMoreLine = m_objPrintContext.m_BlnHaveNextLine();
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                intLine = 0;
            }
        }

        /// <summary>
        /// 手术名称2
        /// </summary>
        private class clsPrintOperation2 : clsPrintInPatientCaseInfo
        {
            private int intLine;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Follows the first operation section, but uses the second operation name and date
            /// with the same widths, 427 and 477.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null || m_objContent.m_strOperationName2 == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                string strOperationDate = m_objContent.m_dtmOperationDate2 == DateTime.MinValue ? string.Empty : m_objContent.m_dtmOperationDate2.ToString("yyyy年MM月dd日");
                if (m_blnIsFirstPrint)
                {
                    // The label is padded with spaces so only its number shows, set under the
                    // first operation label.
                    p_objGrp.DrawString("        2： ", m_fotItemHead, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawString("手术日期:" + strOperationDate, m_fotItemHead, Brushes.Black, m_intRecBaseX + 500, p_intPosY);
                    if (m_objContent != null && m_objContent.m_strOperationName2.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strOperationName2, "<root />", m_dtmFirstPrintTime, m_objContent != null);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strOperationName2, "<root />");
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (intLine == 0)
                    {
                        m_objPrintContext.m_mthPrintLine(427, m_intRecBaseX + 80, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(477, m_intRecBaseX + clsOutHjalririaPrintTool_GX_solreto.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    intLine++;
                }
                m_blnHaveMoreLine = m_objPrintContext.m_BlnHaveNextLine();
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                intLine = 0;
            }
        }

        /// <summary>
        /// 住院诊疗经过
        /// </summary>
        private class clsInHjalririaBy : clsPrintInPatientCaseInfo
        {
            private int m_intTimes;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Same scheme; the first line starts at 180 with width 587 and later lines at 90 with
            /// width 677, both ending at 767.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null || m_objContent.m_strInHjalririaBy_Right == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("住院诊疗经过： ", m_fotItemHead, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent == null || m_objContent.m_strInHjalririaBy_Right.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strInHjalririaBy_Right, m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaByXML, m_dtmFirstPrintTime, m_objContent != null);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strInHjalririaBy_Right, m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaByXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        m_objPrintContext.m_mthPrintLine(587, m_intRecBaseX + 120, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(677, m_intRecBaseX + clsOutHjalririaPrintTool_GX_solreto.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    m_intTimes++;
                }
                m_blnHaveMoreLine = m_objPrintContext.m_BlnHaveNextLine();
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }

        /// <summary>
        /// 出院诊断
        /// </summary>
        private class clsOutHjalririaDiagnose : clsPrintInPatientCaseInfo
        {
            private int m_intTimes;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// The skip test reads m_strOutHjalririaDiagnose_Right, while the context is loaded
            /// from m_strOutHjalririaDiagnose and its XML.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null || m_objContent.m_strOutHjalririaDiagnose_Right == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("出院诊断：", m_fotItemHead, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent == null || m_objContent.m_strOutHjalririaDiagnose_Right.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strOutHjalririaDiagnose, m_objContent == null ? "<root />" : m_objContent.m_strOutHjalririaDiagnoseXML, m_dtmFirstPrintTime, m_objContent != null);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strOutHjalririaDiagnose, m_objContent == null ? "<root />" : m_objContent.m_strOutHjalririaDiagnoseXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        m_objPrintContext.m_mthPrintLine(627, m_intRecBaseX + 80, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(677, m_intRecBaseX + clsOutHjalririaPrintTool_GX_solreto.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    m_intTimes++;
                }
                m_blnHaveMoreLine = m_objPrintContext.m_BlnHaveNextLine();
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }

        /// <summary>
        /// 出院时情况
        /// </summary>
        private class clsOutHjalririaCase : clsPrintInPatientCaseInfo
        {
            private int m_intTimes;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Same scheme; the first line starts at 160 with width 607 and later lines at 90 with
            /// width 677, both ending at 767.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null || m_objContent.m_strOutHjalririaCase_Right == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("出院时情况：", m_fotItemHead, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent == null || m_objContent.m_strOutHjalririaCase_Right.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strOutHjalririaCase, m_objContent == null ? "<root />" : m_objContent.m_strOutHjalririaCaseXML, m_dtmFirstPrintTime, m_objContent != null);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strOutHjalririaCase, m_objContent == null ? "<root />" : m_objContent.m_strOutHjalririaCaseXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        m_objPrintContext.m_mthPrintLine(607, m_intRecBaseX + 100, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(677, m_intRecBaseX + clsOutHjalririaPrintTool_GX_solreto.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    m_intTimes++;
                }
                m_blnHaveMoreLine = m_objPrintContext.m_BlnHaveNextLine();
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }

        /// <summary>
        /// 出院医嘱
        /// </summary>
        private class clsOutHjalririaAdvice : clsPrintInPatientCaseInfo
        {
            private int m_intTimes;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Same scheme; the first line starts at 140 with width 627 and later lines at 90 with
            /// width 677, but lines advance 20 here instead of 25.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null || m_objContent.m_strOutHjalririaAdvice_Right == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("出院医嘱：", m_fotItemHead, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent == null || m_objContent.m_strOutHjalririaAdvice_Right.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strOutHjalririaAdvice, m_objContent == null ? "<root />" : m_objContent.m_strOutHjalririaAdviceXML, m_dtmFirstPrintTime, m_objContent != null);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strOutHjalririaAdvice, m_objContent == null ? "<root />" : m_objContent.m_strOutHjalririaAdviceXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        m_objPrintContext.m_mthPrintLine(627, m_intRecBaseX + 80, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(677, m_intRecBaseX + clsOutHjalririaPrintTool_GX_solreto.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 20;
                    m_intTimes++;
                }
                m_blnHaveMoreLine = m_objPrintContext.m_BlnHaveNextLine();
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }

        /// <summary>
        /// 医师签名及记录日期
        /// </summary>
        private class clsDocotrSign : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Prints the row of doctor names and then the record date, unless the block would come
            /// too close to the bottom of the form.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // BottomY is 1025, so any position above 945 defers the block. Adding 500 pushes
                // the position past the page loop's limit, 969 for a height of 1169; a position of
                // 950 becomes 1450. The page then breaks while this section still reports more
                // lines.
                if (p_intPosY + 80 > (int)enmRectangleInfo.BottomY)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                // The names row is drawn 25 below the last text line and the record date 55 below
                // the names row. For example, entering at 700 gives names at 725 and the date at
                // 780.
                p_intPosY += 25;
                if (m_blnIsFirstPrint)
                {
                    string strDoctorName = m_objContent.m_strDoctorName;
                    string strMainDoctorName = m_objContent.m_strMainDoctorName;
                    string strMasterDoctorName = m_objContent.m_strMasterDoctorName;
                    string strStudyDoctorName = m_objContent.m_strStudyDoctorName;

                    p_objGrp.DrawString("主任或副主任医师：", m_fotItemHead, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawString(strMasterDoctorName, m_fotValueFont, Brushes.Black, m_intRecBaseX + 155, p_intPosY);
                    p_objGrp.DrawString("主治医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 250, p_intPosY);
                    p_objGrp.DrawString(strMainDoctorName, m_fotValueFont, Brushes.Black, m_intRecBaseX + 325, p_intPosY);
                    p_objGrp.DrawString("住院医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                    p_objGrp.DrawString(strDoctorName, m_fotValueFont, Brushes.Black, m_intRecBaseX + 475, p_intPosY);
                    p_objGrp.DrawString("实习医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 550, p_intPosY);
                    p_objGrp.DrawString(strStudyDoctorName, m_fotValueFont, Brushes.Black, m_intRecBaseX + 625, p_intPosY);
                    m_blnHaveMoreLine = false;
                    p_intPosY += 25;
                }
                p_intPosY += clsOutHjalririaPrintTool_GX_solreto.m_intRecBaseX;
                // The record date is placed at fixed page X values 480 and 567, not relative to
                // the section base X.
                p_objGrp.DrawString("记录日期：", new Font("SimSun", 12f), Brushes.Black, 480f, p_intPosY);
                if (m_objContent != null)
                {
                    p_objGrp.DrawString(m_objContent.m_dtmCreateDate.ToString("yyyy年MM月dd日"), new Font("SimSun", 12f, FontStyle.Bold), Brushes.Black, 567f, p_intPosY);
                }
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_intCurrentPic = 0;
            }
        }
        #endregion

        #region 枚举
        /// <summary>
        /// Codes passed to m_getCoordinatePoint; only the codes listed in its switch get their own
        /// point.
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
        /// Public page layout values; only BottomY is read in this class, where it sets the limit
        /// for the signature block.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 250,
            LeftX = 40,
            RightX = 792,
            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1025
        }

        private enum enmRectangleInfoInPatientCaseInfo
        {
            TopY = 300,
            LeftX = 16,
            RightX = 197,
            RowStep = 7,
            SmallRowStep = 20,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1024,
            PrintWidth = 657,
            PrintWidth2 = 710
        }
        #endregion
    }
}
