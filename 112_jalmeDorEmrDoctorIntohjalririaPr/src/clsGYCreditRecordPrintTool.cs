/*
 * Prints one patient's transfer record through the infPrintRecord print cycle, using
 * System.Drawing and the PrintDocument event arguments. m_mthSetPrintInfo copies the patient's
 * fields into a clsPrintInfo_clsGYCreditRecord and into static strings. m_objGetPrintInfo or
 * m_mthInitPrintContent then loads the record through clsDiseaseTrackDomain. Or a caller hands in
 * a finished print-info object through m_mthSetPrintContent(object). Either path builds a
 * clsPrintContext of two line printers, which m_mthPrintPageSub drives page by page under a header
 * drawn at fixed coordinates. m_mthEndPrint writes the first-print time back to the store only in
 * the data-source mode. The patient-detail strings and the sign-mark switch are static, so they
 * are shared by every instance in the process.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// m_mthInitPrintTool must run before any page is printed, because it creates the fonts, pen,
    /// brush and page-setting object that m_mthPrintTitleInfo draws with.
    /// </summary>
    public class clsGYCreditRecordPrintTool
        : infPrintRecord
    {
        /// <summary>
        /// Created in m_mthInitPrintTool; m_mthPrintTitleInfo asks it for the hjalriria name and
        /// title anchors.
        /// </summary>
        private clsGYCreditRecordPrintTool.clsPrintPageSettingForRecord m_objPageSetting;
        /// <summary>
        /// Assigned only in m_mthInitPrintContent, and only when both the inpatient ID and the open
        /// date are set. m_mthEndPrint reaches it only in data-source mode with a loaded record.
        /// </summary>
        private clsDiseaseTrackDomain m_objRecordsDomain;
        /// <summary>
        /// Either built from the patient by m_mthSetPrintInfo or supplied whole by
        /// m_mthSetPrintContent(object); the header and both line printers read from it.
        /// </summary>
        private clsPrintInfo_clsGYCreditRecord m_objPrintInfo;
        /// <summary>
        /// Null when no record was found or none was requested; clsPrint1 then prints no body.
        /// </summary>
        private clsGYCreditRecord_VO m_objRecordContent;
        private clsEmrPatient_VO m_objPatient;
        /// <summary>
        /// Either the record's stored first-print date or the moment m_mthSetPrintValue ran.
        /// m_mthEndPrint stores it when the record has none yet.
        /// </summary>
        private DateTime dtmFirstPrintTime;
        /// <summary>
        /// True means the record is read from the store and its first-print date may be written
        /// back. False means the caller supplied the content and m_mthEndPrint writes nothing.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Vertical gap added after the last body line before the signature marks are drawn. The
        /// nested printers use their own m_intRecBaseX of 50 as a left margin instead.
        /// </summary>
        private const int m_intRecBaseX = 30;
        private bool m_blnWantInit = true;
        /// <summary>
        /// Key for both the record load and the first-print update; the inpatient ID is only tested
        /// for emptiness.
        /// </summary>
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// Replaced by m_mthSetPrintContent each time content is set; the page loop and its reset
        /// work on whichever context is current.
        /// </summary>
        private clsPrintContext m_objPrintLineContext = new clsPrintContext();
        /// <summary>
        /// Counts pages within one job: incremented at each page break and set back to 1 when the
        /// job's last page is done.
        /// </summary>
        private int m_intCurrentPage = 1;
        /// <summary>
        /// Y at which body lines start on the first page; continuation pages start at 235. Reset to
        /// 205 after the last page and in m_mthDisposePrintTools.
        /// </summary>
        private int m_intYPos = 205;

        public clsGYCreditRecordPrintTool()
        {

        }
        /// <summary>
        /// Prepares data-source mode: a null patient yields empty strings for every field, and the
        /// open date is kept as given. The record itself is not read until m_mthInitPrintContent.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient,
            DateTime p_dtmOpenDate)
        {
            // Switches back to data-source mode even after an earlier m_mthSetPrintContent(object)
            // call on the same instance.
            m_blnIsFromDataSource = true;
            m_objPatient = p_objPatient;
            // A fresh print-info object on each call, so record content from a previous patient is
            // not carried over.
            m_objPrintInfo = new clsPrintInfo_clsGYCreditRecord();
            m_objPrintInfo.m_strInPatentID = m_objPatient == null ? "" : m_objPatient.m_strINPATIENTID_CHR;
            m_objPrintInfo.m_strPatientName = m_objPatient == null ? "" : m_objPatient.m_strLASTNAME_VCHR;
            m_objPrintInfo.m_strSex = m_objPatient == null ? "" : m_objPatient.m_strSEX_CHR;
            m_objPrintInfo.m_strAge = m_objPatient == null ? "" : m_objPatient.m_strAGELONG_CHR;
            m_objPrintInfo.m_strBedName = m_objPatient == null ? "" : m_objPatient.m_strCODE_CHR;
            m_objPrintInfo.m_strDeptName = m_objPatient == null ? "" : m_objPatient.m_strDeptName;
            m_objPrintInfo.m_strAreaName = m_objPatient == null ? "" : m_objPatient.m_strAreaName;
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_strHISInPatientID = m_objPatient == null ? "" : m_objPatient.m_strHISInPatientID;
            // Kept outside m_objPrintInfo because it is the store key used by both
            // m_mthInitPrintContent and m_mthEndPrint.
            m_strRegisterID = m_objPatient == null ? "" : m_objPatient.m_strREGISTERID_CHR;
            // Reads the signature-mark switch on every call, for the hjalriria held in the global
            // settings.
            m_mthGetPrintMarkConfig();
            //添加病人的详细信息
            StrOccupation = m_objPatient == null ? "" : m_objPatient.m_strOCCUPATION_VCHR;
            // These statics are read by m_mthPrintTitleInfo rather than taken from m_objPrintInfo.
            // When content comes through m_mthSetPrintContent(object), the header shows whatever
            // the last m_mthSetPrintInfo call on any instance left here, or empty strings.
            StrMarried = m_objPatient == null ? "" : m_objPatient.m_strMARRIED_CHR;
            StrNation = m_objPatient == null ? "" : m_objPatient.m_strNATIONALITY_VCHR;
            StrHomeAddress = m_objPatient == null ? "" : m_objPatient.m_strHOMEADDRESS_VCHR;
            StrHomeplace = m_objPatient == null ? "" : m_objPatient.m_strBIRTHPLACE_VCHR;
            StrHomePhone = m_objPatient == null ? "" : m_objPatient.m_strHOMEPHONE_VCHR;
            StrIDCard = m_objPatient == null ? "" : m_objPatient.m_strIDCARD_CHR;
            StrJob = m_objPatient == null ? "" : m_objPatient.m_strEMPLOYER_VCHR;
            StrNativePlace = m_objPatient == null ? "" : m_objPatient.m_strNATIVEPLACE_VCHR;
            StrResidencePlace = m_objPatient == null ? "" : m_objPatient.m_strRESIDENCEPLACE_VCHR;
        }

        /// <summary>
        /// 获取签名标记配置，为0时不打印签名标记，否则打印
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // Looks up the setting keyed by "3012" for the current global hjalriria ID.
            string _strTemp = clsGlobalParameterSettingTool.s_strGetSysSettingValue(
              "3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);//是否打印患者签名标识
            // Only the exact string "0" turns marks off; null, empty or any other value such as
            // "1" or "false" turns them on.
            if (_strTemp == "0")
            {
                // The flag is static, so this choice applies to every instance until the next
                // m_mthSetPrintInfo call.
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }

        /// <summary>
        /// 初始化打印首页内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before the precondition check, so it is false even when the method returns
            // early.
            m_blnWantInit = false;
            // Precondition: m_mthSetPrintInfo must have run first; otherwise a message box is
            // shown and neither content nor line context changes.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // Passed by ref so the domain call can hand back the loaded record in it.
            clsTrackRecordContent _objTemp = new clsTrackRecordContent();
            // Either key missing means no lookup at all: an empty inpatient ID or a MinValue open
            // date gives a null record and a body-less print.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objRecordContent = null;
            }
            else
            {
                // A new domain object per load, bound to the GYCreditRecord track type.
                m_objRecordsDomain = new clsDiseaseTrackDomain(enmDiseaseTrackType.GYCreditRecord);

                // The open date is formatted to whole seconds, the same format m_mthEndPrint uses,
                // so both calls address the same stored record.
                long _lngRes = m_objRecordsDomain.m_lngGetRecordContent(//
                   m_strRegisterID,
                   m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"),
                   ref _objTemp);

                // On a failed read the content is cleared, so the rebuilt context prints no
                // record. The stored record must be a clsGYCreditRecord_VO, or this cast throws.
                m_objRecordContent = _lngRes <= 0 ? null : (clsGYCreditRecord_VO)_objTemp;
            }
            // Stored back into the print info so m_mthEndPrint and callers of m_objGetPrintInfo
            // see the record that was just loaded, or null.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;
            // Must run before the context is built, so dtmFirstPrintTime is fixed before any page
            // prints.
            m_mthSetPrintValue();
            // The line context is built directly, so m_blnIsFromDataSource stays set and
            // m_mthEndPrint can store the first-print date.
            m_mthSetPrintContent(m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);

        }

        /// <summary>
        /// Picks the first-print time. With a record whose m_dtmFirstPrintDate is set, that date is
        /// kept. With no record, or a MinValue date, it falls back to DateTime.Now at the moment of
        /// the call.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            dtmFirstPrintTime = DateTime.Now;
            if (m_objRecordContent != null &&
                m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
            {
                dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
            }
        }

        /// <summary>
        /// Caller-supplied mode: the argument must be a clsPrintInfo_clsGYCreditRecord already
        /// holding its record content. A null argument throws at GetType before any check.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            // Compares the runtime type's simple name, so an instance of a derived class is
            // rejected with the message box.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_clsGYCreditRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // Turns off the first-print write-back in m_mthEndPrint and the reload in
            // m_objGetPrintInfo.
            m_blnIsFromDataSource = false;

            m_objPrintInfo = (clsPrintInfo_clsGYCreditRecord)p_objPrintContent;
            // The stored content must be a clsGYCreditRecord_VO or null, or this cast throws.
            m_objRecordContent = (clsGYCreditRecord_VO)m_objPrintInfo.m_objRecordContent;

            m_mthSetPrintValue();

            // Builds the context with the first-print date held in the print info, not with
            // dtmFirstPrintTime.
            m_mthSetPrintContent(//
                m_objPrintInfo.m_objRecordContent,
                m_objPrintInfo.m_dtmFirstPrintDate);

        }


        private void m_mthPrintMainRectangle(PrintPageEventArgs e)
        {

        }

        /// <summary>
        ///  获取打印参数的对象
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // In data-source mode every call reloads the record and rebuilds the line context; in
            // caller-supplied mode it only returns the stored object.
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // The flag is set just before it is tested, so in this branch
                // m_mthInitPrintContent runs on every call.
                m_blnWantInit = true;
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }

            }

            // Returns null only in data-source mode without prior m_mthSetPrintInfo; otherwise the
            // current print-info object.
            return m_objPrintInfo;
        }

        #region infPrintRecord成员

        /// <summary>
        /// Creates the drawing resources for one job. m_fotItemHead is static, so each call
        /// replaces the font seen by all instances.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            //以下字体支持汉字
            m_fotTitleFont = new Font("宋体", 18, FontStyle.Bold);
            m_fotHeaderFont = new Font("宋体", 12, FontStyle.Bold);
            m_fotItemHead = new Font("宋体", 12, FontStyle.Bold);
            m_fotSmallFont = new Font("宋体", 12, FontStyle.Regular);
            m_fotHjalririaFont = new Font("宋体", 14, FontStyle.Bold);
            m_fotChildFont = new Font("宋体", 18, FontStyle.Bold);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);

            // The page-setting object holds no state; it maps item IDs to fixed coordinates.
            m_objPageSetting = new clsPrintPageSettingForRecord();

        }
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();

            // Puts the body start back at the first-page position, so a job aborted mid-document
            // does not leave the next one starting lower.
            m_intYPos = 205;
        }

        /// <summary>
        /// The argument must be a PrintEventArgs, or the cast throws InvalidCastException.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// The argument must be a PrintPageEventArgs; each PrintPage event draws one page and
        /// decides whether another follows.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Writes the first-print time only in data-source mode, with a nonempty inpatient ID and a
        /// loaded record.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            if (!m_blnIsFromDataSource ||
                m_objPrintInfo.m_strInPatentID == "" ||
                m_objPrintInfo.m_objRecordContent == null)
            {
                return;
            }
            PrintEventArgs _EvtArg = (PrintEventArgs)p_objPrintArg;
            // Writes only for an uncancelled job on a record with no first-print date. After one
            // successful write the stored date stays fixed through later prints.
            if (!_EvtArg.Cancel &&
                ((clsTrackRecordContent)m_objPrintInfo.m_objRecordContent).m_dtmFirstPrintDate == DateTime.MinValue)
            {
                // The key pair matches the load in m_mthInitPrintContent: register ID and open
                // date formatted to seconds.
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(//
                    m_strRegisterID,
                    m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"),
                    dtmFirstPrintTime);
            }

            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        #endregion

        #region 打印过程

        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// Draws the header, then resumes the line context where the previous page stopped. Because
        /// m_intYPos and the context live in fields, state carries from one PrintPage event to the
        /// next.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            m_mthPrintTitleInfo(e);
            m_mthPrintMainRectangle(e);

            // Passed to each line printer; clsPrint1 and clsNurseSign use their own fonts instead.
            Font _fotLine = new Font("宋体", 10f);
            // Runs until the context reports no more lines or a page break returns early.
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, _fotLine);
                // Breaks the page only when Y passed 1090 and lines remain. HasMorePages makes the
                // framework raise PrintPage again, which redraws the header and continues at Y
                // 235. Trace for a normal record: clsPrint1 ends at 925, clsNurseSign adds 5 to
                // 930, and the loop ends on one page.
                if (m_intYPos > 1090 && m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    //换页
                    m_mthPrintFoot(e);
                    e.HasMorePages = true;
                    m_intYPos = 235;
                    m_intCurrentPage++;
                    return;
                }
            }

            // With the normal trace, signature marks start at 930 + 30 = 960.
            m_intYPos += m_intRecBaseX;
            Font _fotSign = new Font("", 6f);
            // Each remaining sign is drawn at X 40, and successive signs are 15 px apart.
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, e.Graphics, _fotSign);
                m_intYPos += 15;
            }

            // In data-source mode this reloads the record and rebuilds the context, which also
            // resets dtmFirstPrintTime to the current time. m_mthEndPrint then checks the freshly
            // loaded record and stores that time.
            m_objGetPrintInfo();
            m_mthPrintFoot(e);

            // Resets whichever context is current, so the next job starts from the first line, the
            // first-page Y and page 1.
            m_objPrintLineContext.m_mthReset();
            m_intYPos = 205;
            m_intCurrentPage = 1;
        }

        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            Font _fotFoot = new Font("宋体", 12f);
        }

        /// <summary>
        /// 打印标题及患者信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Draws the header at fixed coordinates. Each value is drawn in the same 12-point font
            // from the same origin as its label row, preceded by enough spaces to land after the
            // label. Changing a label's text or font therefore needs the space counts adjusted
            // too.
            Graphics _objGrp = e.Graphics;
            SizeF _szfHjalriria = _objGrp.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            SizeF _szfTitle = _objGrp.MeasureString("转 院 记 录", m_fotChildFont);
            // Centers the title under the hjalriria name's position. For example, with a name 200
            // wide and a title 140 wide: 100 + 310 - 70 + 4 = 344, drawn at 334 after the -10
            // below.
            int _intTitleX = (int)(_szfHjalriria.Width / 2
                + m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, 0).X
                - _szfTitle.Width / 2 + 4);
            // The title's Y comes from Page_Name_Title, which is 100. The X is the computed centre
            // minus 10.
            _objGrp.DrawString("转 院 记 录", m_fotChildFont, m_slbBrush,
                _intTitleX - 10,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);

            //住院号
            _objGrp.DrawString("                                                          住院号", new Font("宋体", 12f), Brushes.Black, 40, 150);
            // Underline for the inpatient ID, 15 px below the row at Y 150, running to X 772.
            _objGrp.DrawLine(m_GridPen, 600, 165, 772, 165);
            // The longer run of spaces pushes the ID past the label drawn on the same row.
            _objGrp.DrawString("                                                                " + m_objPrintInfo.m_strInPatentID, new Font("宋体", 12f), Brushes.Black, 40, 150);

            //姓名、性别、年龄、婚姻、民族、籍贯
            _objGrp.DrawString("姓名：____________性别：____年龄：_____婚姻：______民族：______籍贯：", new Font("宋体", 12f), Brushes.Black, 40, 180);
            // Only the last field of each row gets a drawn line. The earlier fields rely on the
            // underscore runs inside the label string.
            _objGrp.DrawLine(m_GridPen, 620, 195, 772, 195);
            // The leading spaces decide which underscore run each value sits on. For example, the
            // name uses six spaces and the sex uses twenty-four.
            _objGrp.DrawString("      " + m_objPrintInfo.m_strPatientName, new Font("宋体", 12f), Brushes.Black, 40, 180);
            _objGrp.DrawString("                        " + m_objPrintInfo.m_strSex, new Font("宋体", 12f), Brushes.Black, 40, 180);
            _objGrp.DrawString("                                  " + m_objPrintInfo.m_strAge, new Font("宋体", 12f), Brushes.Black, 40, 180);
            _objGrp.DrawString("                                             " + StrMarried, new Font("宋体", 12f), Brushes.Black, 40, 180);
            _objGrp.DrawString("                                                         " + StrNation, new Font("宋体", 12f), Brushes.Black, 40, 180);
            _objGrp.DrawString("                                                                     " + StrNativePlace, new Font("宋体", 12f), Brushes.Black, 40, 180);

            //出生地、户籍所在地
            _objGrp.DrawString("出生地：________________________________户籍所在地", new Font("宋体", 12f), Brushes.Black, 40, 210);
            // Underline for the residence field, from X 470 to 772 under the row at Y 210.
            _objGrp.DrawLine(m_GridPen, 470, 225, 772, 225);
            _objGrp.DrawString("        " + StrHomeplace, new Font("宋体", 12f), Brushes.Black, 40, 210);
            _objGrp.DrawString("                                                  " + StrResidencePlace, new Font("宋体", 12f), Brushes.Black, 40, 210);

            //职业、单位
            _objGrp.DrawString("职业：_______________单位：", new Font("宋体", 12f), Brushes.Black, 40, 240);
            // Underline for the employer field on the row at Y 240.
            _objGrp.DrawLine(m_GridPen, 270, 255, 772, 255);
            _objGrp.DrawString("      " + StrOccupation, new Font("宋体", 12f), Brushes.Black, 40, 240);
            _objGrp.DrawString("                           " + StrJob, new Font("宋体", 12f), Brushes.Black, 40, 240);

            //电话、身份证号码
            _objGrp.DrawString("电  话：_______________________身份证号码：", new Font("宋体", 12f), Brushes.Black, 40, 270);
            // Underline for the ID card number on the row at Y 270.
            _objGrp.DrawLine(m_GridPen, 400, 285, 772, 285);
            _objGrp.DrawString("        " + StrHomePhone, new Font("宋体", 12f), Brushes.Black, 40, 270);
            _objGrp.DrawString("                                           " + StrIDCard, new Font("宋体", 12f), Brushes.Black, 40, 270);

            //住址
            _objGrp.DrawString("住址：", new Font("宋体", 12f), Brushes.Black, 40, 300);
            // The address row has neither underscores nor an underline, and the value simply
            // follows the label.
            _objGrp.DrawString("      " + StrHomeAddress, new Font("宋体", 12f), Brushes.Black, 40, 300);

            //入院日期、转出科室
            _objGrp.DrawString("入院日期：" + m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日HH时mm分"), new Font("宋体", 12f), Brushes.Black, 40, 330);
            // The department label starts a second column at X 440 on the same row as the
            // admission date.
            _objGrp.DrawString("转出科室：", new Font("宋体", 12f), Brushes.Black, 440, 330);
            _objGrp.DrawLine(m_GridPen, 520, 345, 772, 345);
            // Ten spaces move the department name past its label, over the line drawn from X 520
            // to 772.
            _objGrp.DrawString("          " + m_objPrintInfo.m_strDeptName, new Font("宋体", 12f), Brushes.Black, 440, 330);
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objContent"></param>
        /// <param name="p_dtmFirstPrintDate"></param>
        private void m_mthSetPrintContent(clsGYCreditRecord_VO p_objContent, DateTime p_dtmFirstPrintDate)
        {
            // Body printers in the order they are listed: clsPrint1 draws the whole record body,
            // then clsNurseSign adds a 5 px step.
            clsPrintLineBase[] _objPrintLines = new clsPrintLineBase[]
            {
                new clsPrint1(),
                new clsNurseSign()
            };
            // A new context each time, so any progress from a previous job or a previous record is
            // discarded.
            m_objPrintLineContext = new clsPrintContext(_objPrintLines);
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // Both printers receive this same two-element array. Their m_ObjPrintLineInfo setter
            // reads element 0 as the record and element 1 as the print info, so the order must not
            // change.
            m_objPrintLineContext.m_ObjPrintLineInfo = new object[] { p_objContent, m_objPrintInfo };
            // The context receives the first-print date chosen by the caller, which may be
            // MinValue for a record never printed.
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        #endregion

        #region 私有变量
        #region 边距和间隔的设置

        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotHjalririaFont;
        private Font m_fotChildFont;
        /// <summary>
        /// Static, so all instances share one font; it is replaced by each m_mthInitPrintTool call.
        /// </summary>
        public static Font m_fotItemHead;
        private Font m_fotSmallFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        public static String sign4 = "";
        /// <summary>
        /// 是否打印签名标记
        /// </summary>
        public static Boolean m_blnIsPrintMark = true;
        /// <summary>
        /// Maps an enmItemDefination value, cast to int, to a fixed point. The second argument does
        /// not affect the result.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {

                Font fotHosptial = new Font("宋体", 14, FontStyle.Bold);
                Font fotChild = new Font("宋体", 18, FontStyle.Bold);

                // Fixed offset taken off the X of most items; Dept_Name_Title through Job keep
                // their raw X.
                float length = 10;

                PointF _PointPos;
                switch (p_intItemName)
                {
                    //转院病历首页各个项目的坐标
                    case (int)enmItemDefination.Page_HjalririaName:
                        {
                            // Returns the hjalriria name anchor at (310, 70). Most items subtract
                            // the 10 offset from X, and unlisted items fall back to (400, 400).
                            _PointPos = new PointF(320 - length, 70);
                            break;
                        }
                    // Gives Y 100 for the title row; its X is not used by m_mthPrintTitleInfo,
                    // which computes its own.
                    case (int)enmItemDefination.Page_Name_Title:
                        {
                            _PointPos = new PointF(320 - length, 100);
                            break;
                        }
                    case (int)enmItemDefination.Name_Title:
                        {
                            _PointPos = new PointF(60 - length, 170);
                            break;
                        }
                    case (int)enmItemDefination.Name:
                        {
                            _PointPos = new PointF(150 - length, 170);
                            break;
                        }
                    case (int)enmItemDefination.Sex_Title:
                        {
                            _PointPos = new PointF(235 - length, 170);
                            break;
                        }
                    case (int)enmItemDefination.Sex:
                        {
                            _PointPos = new PointF(280 - length, 170);
                            break;
                        }
                    case (int)enmItemDefination.Age_Title:
                        {
                            _PointPos = new PointF(320 - length, 170);
                            break;
                        }
                    case (int)enmItemDefination.Age:
                        {
                            _PointPos = new PointF(365 - length, 170);
                            break;
                        }
                    case (int)enmItemDefination.Dept_Name_Title:
                        {
                            // Unlike the name and sex items, this X is not reduced by the offset.
                            _PointPos = new PointF(170, 170);
                            break;
                        }
                    case (int)enmItemDefination.Dept_Name:
                        {
                            _PointPos = new PointF(210, 170);
                            break;
                        }
                    case (int)enmItemDefination.NativePlace_Name_Title:
                        {
                            _PointPos = new PointF(410, 200);
                            break;
                        }
                    case (int)enmItemDefination.NativePlace_Name:
                        {
                            _PointPos = new PointF(460, 200);
                            break;
                        }
                    case (int)enmItemDefination.BedNo_Title:
                        {
                            _PointPos = new PointF(420, 170);
                            break;
                        }
                    case (int)enmItemDefination.BedNo:
                        {
                            _PointPos = new PointF(465, 170);
                            break;
                        }
                    case (int)enmItemDefination.Job_Title:
                        {
                            _PointPos = new PointF(520, 200);
                            break;
                        }
                    case (int)enmItemDefination.Job:
                        {
                            _PointPos = new PointF(570, 200);
                            break;
                        }
                    case (int)enmItemDefination.InPatientID_Title:
                        {
                            _PointPos = new PointF(520, 170);
                            break;
                        }
                    case (int)enmItemDefination.InPatientID:
                        {
                            _PointPos = new PointF(580, 170);
                            break;
                        }
                    case (int)enmItemDefination.InPatientDate_Title:
                        {
                            _PointPos = new PointF(320 - length, 220);
                            break;
                        }
                    case (int)enmItemDefination.InPatientDate:
                        {
                            _PointPos = new PointF(450 - length, 220);
                            break;
                        }
                    //婚姻信息打印XY
                    case (int)enmItemDefination.Married_Title:
                        {
                            // Example: Married_Title returns (680, 200), and Married returns (735,
                            // 200).
                            _PointPos = new PointF(690 - length, 200);
                            break;
                        }
                    case (int)enmItemDefination.Married:
                        {
                            _PointPos = new PointF(745 - length, 200);
                            break;
                        }
                    default:
                        // Items without a case, such as Page_Num or RecordSign1, all map to (400,
                        // 400).
                        _PointPos = new PointF(400, 400);
                        break;
                }
                return _PointPos;
            }
        }
        #endregion

        #region 文书内容

        /// <summary>
        /// 打印基类
        /// </summary>
        abstract class clsPrintCaseInfo
            : clsPrintLineBase
        {
            /// <summary>
            /// Left margin of the body text, distinct from the outer class's constant of 30.
            /// </summary>
            protected int m_intRecBaseX = 50;
            protected int m_intPatientInfoX = 70;
            protected clsGYCreditRecord_VO m_objContent;
            protected clsPrintInfo_clsGYCreditRecord m_objPrintInfo;

            /// <summary>
            /// The getter returns the boolean line flag, not the array that was set. Code reading
            /// this property gets a bool.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_blnHaveMoreLine;
                }
                set
                {
                    // A null value keeps the previously assigned record and print info.
                    if (value == null) { return; }
                    // Expects an object array with at least two elements, or the casts and
                    // indexing throw.
                    object[] _objArr = (object[])value;
                    m_objContent = (clsGYCreditRecord_VO)_objArr[0];
                    m_objPrintInfo = (clsPrintInfo_clsGYCreditRecord)_objArr[1];
                }
            }
        }

        #region 转院记录

        /// <summary>
        /// Draws the whole body in a single m_mthPrintNextLine call. It has four text sections,
        /// then the doctor and department-head signer names, and then it reports no more lines.
        /// </summary>
        class clsPrint1
            : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = //
                   new clsPrintRichTextContext(Color.Black, new Font("宋体", 12f));
            private Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            private Font m_fotRight = new Font("仿宋_GB2312", 18f, FontStyle.Bold);
            /// <summary>
            /// m_mthPrintNextLine draws only while this is true; m_mthReset sets it back to true.
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            private clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();

            /// <summary>
            /// 绘制多行文本
            /// </summary>
            /// <param name="fotNormal"></param>
            /// <param name="fotSmall"></param>
            /// <param name="iLimitLenth"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="x1"></param>
            /// <param name="y1"></param>
            /// <param name="xOff"></param>
            /// <param name="yOff"></param>
            /// <param name="strContent"></param>
            /// <param name="g"></param>
            private void m_mthDrawMultiString(Font fotNormal,
                Font fotSmall,
                int iLimitLenth,
                float x,
                float y,
                float x1,
                float y1,
                float xOff,
                float yOff,
                string strContent,
                Graphics g)
            {
                // Both rectangles share X and width; they differ only in top, at y + 1 or y +
                // yOff. The rectangle height is y1 - y.
                RectangleF _rfcBiger = new RectangleF(x, y + 1, x1 - x, y1 - y);
                RectangleF _rfcSmall = new RectangleF(x, y + yOff, x1 - x, y1 - y);
                StringFormat _strFormat = new StringFormat();
                _strFormat.Alignment = StringAlignment.Near;
                _strFormat.FormatFlags = StringFormatFlags.LineLimit;
                // Three cases by length. Up to iLimitLenth characters, the normal font is used at
                // y + yOff. At exactly iLimitLenth + 1, the small font is used at y + yOff. Beyond
                // that, the small font is used at y + 1. With a limit of 6 and yOff of 15: a
                // 5-character text sits at y + 15, and a 30-character one at y + 1.
                if (strContent.Length > iLimitLenth)
                {
                    if (strContent.Length > iLimitLenth + 1)
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, _rfcBiger, _strFormat);
                    }
                    else
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, _rfcSmall, _strFormat);
                    }
                }
                else
                {
                    g.DrawString(strContent, fotNormal, Brushes.Black, _rfcSmall, _strFormat);
                }
            }

            /// <summary>
            /// 绘制多行文本1
            /// </summary>
            /// <param name="fotNormal"></param>
            /// <param name="fotSmall"></param>
            /// <param name="iLimitLenth"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="x1"></param>
            /// <param name="y1"></param>
            /// <param name="xOff"></param>
            /// <param name="yOff"></param>
            /// <param name="strContent"></param>
            /// <param name="g"></param>
            private void m_mthDrawMultiString1(Font fotNormal,
                Font fotSmall,
                int iLimitLenth,
                float x,
                float y,
                float x1,
                float y1,
                float xOff,
                float yOff,
                string strContent,
                Graphics g)
            {
                RectangleF _rfcBiger = new RectangleF(x, y + 1, x1 - x, y1 - y);
                RectangleF _rfcSmall = new RectangleF(x, y + yOff, x1 - x, y1 - y);
                StringFormat _strFormat = new StringFormat();
                _strFormat.Alignment = StringAlignment.Near;
                _strFormat.FormatFlags = StringFormatFlags.LineLimit;
                // Follows the same length rules as m_mthDrawMultiString: the normal font up to the
                // limit, the small font past it, and the top moves to y + 1 beyond limit + 1.
                if (strContent.Length > iLimitLenth)
                {
                    if (strContent.Length > iLimitLenth + 1)
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, _rfcBiger, _strFormat);
                    }
                    else
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, _rfcSmall, _strFormat);
                    }
                }
                else
                {
                    g.DrawString(strContent, fotNormal, Brushes.Black, _rfcSmall, _strFormat);
                }
            }

            /// <summary>
            /// Takes the running Y by ref and leaves it at the bottom of what was drawn. A null
            /// record ends the printer without drawing anything.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Trace from the first-page start: 205 - 10 = 195, then + 180 puts the first
                // heading at 375.
                p_intPosY = p_intPosY - 10;
                // Null or empty fields become "", so the Length tests below never see null.
                string _strContentRight1 = string.IsNullOrEmpty
                (m_objContent.m_strCONTENT1_RIGHT) ? "" : m_objContent.m_strCONTENT1_RIGHT;
                string _strContentRight2 = string.IsNullOrEmpty
                   (m_objContent.m_strCONTENT2_RIGHT) ? "" : m_objContent.m_strCONTENT2_RIGHT;
                string _strContentRight3 = string.IsNullOrEmpty
                   (m_objContent.m_strCONTENT3_RIGHT) ? "" : m_objContent.m_strCONTENT3_RIGHT;
                string _strContentRight4 = string.IsNullOrEmpty
                   (m_objContent.m_strCONTENT4_RIGHT) ? "" : m_objContent.m_strCONTENT4_RIGHT;
                if (m_blnIsFirstPrint)
                {
                    //取出签名人的名字
                    clsEmrSigns_VO[] signArr = null;
                    String lsvSign1 = String.Empty;
                    String lsvSign2 = String.Empty;

                    // Signers are grouped by the control name they were entered under. Several
                    // signers on one control are joined, each followed by a space.
                    signArr = m_objContent.objSignerArr;
                    if (signArr != null)
                    {
                        for (int i = 0; i < signArr.Length; i++)
                        {
                            if (signArr[i].controlName == "lsvSign1")
                            {
                                lsvSign1 += signArr[i].objEmployee.m_strLASTNAME_VCHR;
                                lsvSign1 += " ";
                            }
                            else if (signArr[i].controlName == "lsvSign2")
                            {
                                lsvSign2 += signArr[i].objEmployee.m_strLASTNAME_VCHR;
                                lsvSign2 += " ";
                            }
                        }
                    }
                    // Pushes the body below the header, whose last row is at Y 330 with its line
                    // at 345.
                    p_intPosY = p_intPosY + 180;
                    // The embedded newline makes this heading two lines tall, which the 40 px step
                    // below allows for.
                    p_objGrp.DrawString("入院情况及诊治经过（包括入院时患者主要病史、主要阳性体征、有意义的实验室检查结果；\n" +
                        "住院过程中的病情演变及治疗经过。入院时诊断、病理诊断，包括主要诊断及次要诊断）",
                        m_fotValueFont,
                        Brushes.Black,
                        m_intRecBaseX,
                        p_intPosY);

                    p_intPosY = p_intPosY + 40;
                    // A text under 40 characters is drawn 40 px further right, and its rectangle
                    // top is 15 px higher. Over 6 characters that gives 415 - 15 + 1 = 401 in the
                    // first-page trace. Text of 40 or more characters starts at X 50 with a
                    // four-space indent, at 416.
                    if (_strContentRight1.Length < 40)
                    {
                        m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 6,
                  m_intRecBaseX + 40, p_intPosY - 15, 752, p_intPosY - 15, 1, 15,
                  _strContentRight1, p_objGrp);
                    }
                    else
                    {
                        m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 6,
                    m_intRecBaseX, p_intPosY, 752, p_intPosY, 1, 15,
                    "    " + _strContentRight1, p_objGrp);
                    }
                    // Section heights are fixed and the text is never measured. Each body has 150
                    // px for the hjalriria course and 60 px before the next heading for the other
                    // sections.
                    p_intPosY = p_intPosY + 150;
                    p_objGrp.DrawString("转院的原因及必要的说明",
                        m_fotValueFont,
                        Brushes.Black,
                        m_intRecBaseX,
                        p_intPosY);
                    // Trace continues: second heading at 565, its text at 585.
                    p_intPosY = p_intPosY + 20;
                    if (_strContentRight2.Length < 40)
                    {
                        m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 6,
m_intRecBaseX + 40, p_intPosY - 15, 752, p_intPosY - 15, 1, 15,
_strContentRight2, p_objGrp);
                    }
                    else
                    {
                        m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 6,
                      m_intRecBaseX, p_intPosY, 752, p_intPosY, 1, 15,
                      "    " + _strContentRight2, p_objGrp);
                    }

                    // Third heading at 645, text at 665; the fourth heading follows at 725, text
                    // at 745.
                    p_intPosY = p_intPosY + 60;
                    p_objGrp.DrawString("患者或其家属意见",
                            m_fotValueFont,
                            Brushes.Black,
                            m_intRecBaseX,
                            p_intPosY);
                    p_intPosY = p_intPosY + 20;
                    if (_strContentRight3.Length < 40)
                    {
                        m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 6,
      m_intRecBaseX + 40, p_intPosY - 15, 752, p_intPosY - 15, 1, 15,
      _strContentRight3, p_objGrp);
                    }
                    else
                    {
                        m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 6,
                    m_intRecBaseX, p_intPosY, 752, p_intPosY, 1, 15,
                    "    " + _strContentRight3, p_objGrp);
                    }

                    p_intPosY = p_intPosY + 60;
                    p_objGrp.DrawString("最后诊断",
                            m_fotValueFont,
                            Brushes.Black,
                            m_intRecBaseX,
                            p_intPosY);
                    p_intPosY = p_intPosY + 20;
                    if (_strContentRight4.Length < 40)
                    {
                        m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 6,
      m_intRecBaseX + 40, p_intPosY - 15, 752, p_intPosY - 15, 1, 15,
      _strContentRight4, p_objGrp);
                    }
                    else
                    {
                        m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 6,
                    m_intRecBaseX, p_intPosY, 752, p_intPosY, 1, 15,
                    "    " + _strContentRight4, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 60;
                    // The doctor label is at 805, the lsvSign1 names at 835, the department-head
                    // label at 895, and the lsvSign2 names at 925.
                    p_objGrp.DrawString("转院时经治医生姓名",
                            m_fotValueFont,
                            Brushes.Black,
                            m_intRecBaseX,
                            p_intPosY);

                    p_intPosY = p_intPosY + 30;
                    p_objGrp.DrawString(lsvSign1,
                            m_fotValueFont,
                            Brushes.Black,
                            m_intRecBaseX,
                            p_intPosY);
                    p_intPosY = p_intPosY + 60;
                    p_objGrp.DrawString("科主任签名",
                            m_fotValueFont,
                            Brushes.Black,
                            m_intRecBaseX,
                            p_intPosY);

                    p_intPosY = p_intPosY + 30;
                    p_objGrp.DrawString(lsvSign2,
                            m_fotValueFont,
                            Brushes.Black,
                            m_intRecBaseX,
                            p_intPosY);

                    // One call finishes this printer; the page loop then moves to clsNurseSign.
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restores the first-print state so a reprint draws the body again.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        #endregion

        /// <summary>
        /// Collects up to four groups of signer names by control name. It then only steps Y down by
        /// 5 and finishes in one call.
        /// </summary>
        class clsNurseSign
         : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = //
                    new clsPrintRichTextContext(Color.Black, new Font("宋体", 12f));
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            private bool m_blnIsFirstPrint = true;

            private clsEmrSigns_VO[] m_signVO;

            /// <summary>
            /// 绘制多行文本
            /// </summary>
            /// <param name="fotNormal"></param>
            /// <param name="fotSmall"></param>
            /// <param name="iLimitLenth"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="x1"></param>
            /// <param name="y1"></param>
            /// <param name="xOff"></param>
            /// <param name="yOff"></param>
            /// <param name="strContent"></param>
            /// <param name="g"></param>
            private void m_mthDrawMultiString(Font fotNormal,
                Font fotSmall,
                int iLimitLenth,
                float x,
                float y,
                float x1,
                float y1,
                float xOff,
                float yOff,
                string strContent,
                Graphics g)
            {
                RectangleF _rfcBiger = new RectangleF(x, y + 1, x1 - x, y1 - y);
                RectangleF _rfcSmall = new RectangleF(x, y + yOff, x1 - x, y1 - y);
                StringFormat _strFormat = new StringFormat();
                _strFormat.Alignment = StringAlignment.Near;
                _strFormat.FormatFlags = StringFormatFlags.LineLimit;
                if (strContent.Length > iLimitLenth)
                {
                    if (strContent.Length > iLimitLenth + 1)
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, _rfcBiger, _strFormat);
                    }
                    else
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, _rfcSmall, _strFormat);
                    }
                }
                else
                {
                    g.DrawString(strContent, fotNormal, Brushes.Black, _rfcSmall, _strFormat);
                }
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                #region
                // Each call rereads the signer array from the record; a null array leaves all four
                // names empty.
                m_signVO = m_objContent.objSignerArr;
                string lsvSign1 = string.Empty;
                string lsvSign2 = string.Empty;
                string lsvSign3 = string.Empty;
                string lsvSign4 = string.Empty;
                if (m_signVO != null)
                {
                    for (int i = 0; i < m_signVO.Length; i++)
                    {
                        if (m_signVO[i].controlName == "lsvSign1")
                        {
                            lsvSign1 += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            lsvSign1 += " ";
                        }
                        else if (m_signVO[i].controlName == "lsvSign2")
                        {
                            lsvSign2 += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            lsvSign2 += " ";
                        }
                        else if (m_signVO[i].controlName == "lsvSign3")
                        {
                            lsvSign3 += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            lsvSign3 += " ";
                        }
                        else if (m_signVO[i].controlName == "lsvSign4")
                        {
                            lsvSign4 += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            lsvSign4 += " ";
                        }

                    }
                }
                #endregion
                // Applied on every call; in the normal trace this takes Y from 925 to 930.
                p_intPosY = p_intPosY + 5;
                if (m_blnIsFirstPrint)
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restores the state so the next job runs this printer again.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        #endregion

        #endregion

        #region 内部枚举
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 矩形的顶部Y坐标
            /// </summary>
            TopY = 150,
            /// <summary>
            /// 矩形的左端X坐标
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// 矩形的右端X坐标
            /// </summary>
            RightX = 792,
            /// <summary>
            /// 大行间隔
            /// </summary>
            RowStep = 25,
            /// <summary>
            /// 小行间隔
            /// </summary>
            SmallRowStep = 25,
            /// <summary>
            /// 行的总数
            /// </summary>
            RowLinesNum = 32,
            /// <summary>
            /// 与计数栏的分割线的位置
            /// </summary>
            ColumnsMark1 = 35,
            /// <summary>
            /// 护理签名复选框相对于文字的位置偏移
            /// </summary>
            CheckShift = 15,
            /// <summary>
            /// 最后一行和底部横线的偏移量
            /// </summary>
            BottomLineShift = 15,
            /// <summary>
            /// 底部Y坐标
            /// </summary>
            BottomY = 1110
        }
        #endregion
        #region 项目定义枚举
        /// <summary>
        /// 本文档内的项目定义
        /// </summary>
        enum enmItemDefination
        {
            #region 为了和OP一致定义主要标签
            /// <summary>
            /// Members take implicit values from 0 in declaration order. m_getCoordinatePoint
            /// switches on the int cast, so reordering keeps lookups consistent as long as the
            /// values stay unique.
            /// </summary>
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
            #endregion

            #region 为了和OP一致定义首页信息
            /// <summary>
            /// Its X anchors the centering of the title in m_mthPrintTitleInfo.
            /// </summary>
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
            #endregion
            #region 病程记录内容标签
            RecordDate,
            RecordTime,
            RecordContent,
            /// <summary>
            /// Listed among the record-content items but mapped to header coordinates in
            /// m_getCoordinatePoint.
            /// </summary>
            Married_Title,
            Married,
            RecordSign1,
            RecordSign2,
            #endregion
        }

        #endregion


        #region 患者详细信息
        /// <summary>
        /// Static fields set by m_mthSetPrintInfo and read by m_mthPrintTitleInfo. Two instances
        /// printing different patients at once would share these values.
        /// </summary>
        public static String StrOccupation = "";
        public static String StrMarried = "";
        public static String StrNation = "";
        public static String StrHomeAddress = "";
        public static String StrHomeplace = "";
        public static String StrHomePhone = "";
        public static String StrIDCard = "";
        public static String StrJob = "";
        public static String StrNativePlace = "";
        public static String StrResidencePlace = "";
        #endregion
    }
}
