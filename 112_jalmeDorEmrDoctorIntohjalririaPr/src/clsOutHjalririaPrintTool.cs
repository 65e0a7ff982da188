/*
 * Prepares and prints a discharge record summary page through the infPrintRecord interface.
 * Content comes from one of two places. One is the database: m_mthSetPrintInfo stores the patient
 * details, then m_objGetPrintInfo or m_mthInitPrintContent loads the record. The other is a
 * caller-built clsPrintInfo_OutHjalriria passed to m_mthSetPrintContent. Either way,
 * m_mthSetPrintValue turns the record into four clsPrintLine1 rows and four clsPrintLine2
 * sections, held in print order by a clsPrintContext. Each page draws a header and walks the
 * context until the bottom threshold, then adds doctor signatures, borders and modification signs;
 * m_mthEndPrint stores the first print date for database records. The static flags
 * m_blnIsPrintMark and clsPrintLine2.m_blnSinglePage are shared by every instance.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// 出院记录小结打印逻辑
    /// </summary>
    public class clsOutHjalririaPrintTool : infPrintRecord
    {
        #region 成员变量
        /// <summary>
        /// True while content comes from the database through m_mthSetPrintInfo;
        /// m_mthSetPrintContent sets it false. It decides whether m_objGetPrintInfo loads lazily
        /// and whether m_mthEndPrint writes the first print date.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Set by m_mthSetPrintInfo and cleared by both init paths, so m_objGetPrintInfo loads the
        /// record at most once per m_mthSetPrintInfo call.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// DateTime.MinValue means no override. A value set through m_mthSetOutDateValue takes
        /// effect only on the next m_mthInitPrintContent run.
        /// </summary>
        private DateTime m_dtmOutDate = DateTime.MinValue;
        /// <summary>
        /// Key for loading the record and for updating its first print date; empty when the patient
        /// is null.
        /// </summary>
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// Created only in m_mthInitPrintContent when an inpatient ID and open date exist.
        /// m_mthEndPrint uses it only after a record was loaded, which happens only on that path.
        /// </summary>
        private clsOutHjalririaDomain m_objRecordsDomain;
        private clsPrintInfo_OutHjalriria m_objPrintInfo;

        /// <summary>
        /// 从数据库读取的实体
        /// </summary>
        private clsOutHjalririaRecordContent m_objRecordContent;
        /// <summary>
        /// Header fields such as native place, occupation and marriage are read straight from this
        /// object, so they print blank when no patient was set.
        /// </summary>
        private clsEmrPatient_VO m_objPatient;
        /// <summary>
        /// Built by m_mthSetPrintValue, so one of the init paths has to run before pages are
        /// printed.
        /// </summary>
        private clsPrintContext m_objPrintContext;
        #endregion

        #region 成员函数
        /// <summary>
        /// 只有当记录从配置数据库直接打印时才调用此函数来设置打印内容
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Resetting both flags makes the next m_objGetPrintInfo call reload record content for
            // this patient and date.
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;
            this.m_objPatient = p_objPatient;

            // A fresh print info object is created on every call, so record content loaded for an
            // earlier patient is dropped.
            m_objPrintInfo = new clsPrintInfo_OutHjalriria();
            if (m_objPatient != null)
            {
                string strBedName;
                string strDeptName;
                string strAreaName;

                // Looks up bed, department and area names for the register ID as of the open date.
                clsMessageDomain objDom = new clsMessageDomain();
                objDom.m_lngGetmessagebyid(m_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate,
                                                 out strBedName, out strDeptName, out strAreaName);

                // The looked-up names are used only when all three are non-empty. Otherwise all
                // three fall back to the patient object, with the bed taken from m_strCODE_CHR.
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
                // Without a patient the location fields are blank rather than null, so the title's
                // department string still concatenates.
                m_objPrintInfo.m_strBedName = "";
                m_objPrintInfo.m_strDeptName = "";
                m_objPrintInfo.m_strAreaName = "";
            }
            // Each field is guarded against a null patient. An empty inpatient ID here makes
            // m_mthInitPrintContent skip the database load and print the blank template.
            m_objPrintInfo.m_strInPatentID = m_objPatient != null ? m_objPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = m_objPatient != null ? m_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = m_objPatient != null ? m_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = m_objPatient != null ? m_objPatient.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_dtmInPatientDate = m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            // The open date identifies the record; it is later formatted as "yyyy-MM-dd HH:mm:ss"
            // for the load and for the first-print update.
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_dtmHISInDate = m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;

            m_objPrintInfo.m_strHISInPatientID = m_objPatient != null ? m_objPatient.m_strHISInPatientID : "";
            m_strRegisterID = m_objPatient == null ? "" : m_objPatient.m_strREGISTERID_CHR;
            // Refreshes the static m_blnIsPrintMark before any line content is set, because the
            // line setters read it when m_mthSetPrintValue assigns them.
            m_mthGetPrintMarkConfig();
        }

        private void m_mthGetPrintMarkConfig()
        {
            // Reads the system setting with the code shown, for the global m_strHJALRIRIAID_CHR.
            string strConfigValue = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Only the exact string "0" turns marks off; any other value, including an empty
            // string or null, leaves them on.
            if (strConfigValue == "0")
            {
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }

        /// <summary>
        /// 从数据库初始化内容，用于非编辑器中打印数据库的记录
        /// 一定要在没有打印之前，不然回出错
        /// 注意：必须首先调用一次m_mthSetPrintInfo设置了m_objPatient
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared first, so even the early return below stops m_objGetPrintInfo from calling
            // this again.
            m_blnWantInit = false;
            // With no print info, a message is shown and nothing else changes.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // Starts as an empty base instance passed by ref; the domain call is expected to
            // replace it with the loaded record.
            clsTrackRecordContent objSrc = new clsTrackRecordContent();
            // Without an inpatient ID or open date there is nothing to load, and
            // m_mthSetPrintValue prints the empty labelled template.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objRecordContent = null;
            }
            else
            {
                m_objRecordsDomain = new clsOutHjalririaDomain();
                long lngRes = m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref objSrc);
                // A result of zero or less counts as failure. objSrc is nulled so the cast below
                // gives null instead of casting the empty base instance.
                if (lngRes <= 0)
                {
                    objSrc = null;
                }
                m_objRecordContent = (clsOutHjalririaRecordContent)objSrc;
            }

            if (m_objRecordContent != null)
            {
                // The stored discharge date is kept unless an override was given through
                // m_mthSetOutDateValue.
                if (m_dtmOutDate == DateTime.MinValue)
                {
                    m_objRecordContent.m_dtmOutHjalririaDate = ((clsOutHjalririaRecordContent)objSrc).m_dtmOutHjalririaDate;
                }
                else
                {
                    m_objRecordContent.m_dtmOutHjalririaDate = m_dtmOutDate;
                }
            }
            // Storing the content on the print info lets m_mthEndPrint and the page code see
            // whether a record exists.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;
            m_mthSetPrintValue();
        }

        /// <summary>
        /// 当出院记录打印时，由于当时未完成已经保存的非终末状态记录并没有得到出院日期信息，
        /// 传入的出院日期信息没有被显示出来，通过该方法设置传入的出院日期信息
        /// </summary>
        /// <param name="p_dtmOutDate"></param>
        public void m_mthSetOutDateValue(DateTime p_dtmOutDate)
        {
            // Only stores the date; it is applied by the next m_mthInitPrintContent.
            m_dtmOutDate = p_dtmOutDate;
        }

        /// <summary>
        /// Takes print content built elsewhere. Only an object whose runtime type name is exactly
        /// clsPrintInfo_OutHjalriria is accepted; anything else shows a message and returns after
        /// clearing m_blnWantInit. Its record content then becomes the source for
        /// m_mthSetPrintValue.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_OutHjalriria")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // Leaving data-source mode means m_objGetPrintInfo returns this object as is and
            // m_mthEndPrint writes no first print date.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_OutHjalriria)p_objPrintContent;
            m_objRecordContent = m_objPrintInfo.m_objRecordContent;
            m_mthSetPrintValue();
        }

        public object m_objGetPrintInfo()
        {
            // In data-source mode the first call triggers the load. In the other mode the stored
            // object is returned without checks and may be null.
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
            return m_objPrintInfo;
        }
        #endregion

        #region infPrintTool 成员

        /// <summary>
        /// Creates the drawing tools used by the header and borders. Must run before page printing
        /// and is paired with m_mthDisposePrintTools.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 16, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 18, FontStyle.Bold);
            m_fotSmallFont = new Font("SimSun", 11);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// Disposes the GDI objects made in m_mthInitPrintTool; the page setting object holds none.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();

            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The interface passes untyped arguments; the standard PrintDocument event args are
            // expected here.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Only database-loaded records with an inpatient ID and content get a first print date
            // written.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objRecordContent == null)
            {
                return;
            }
            // A cancelled job leaves the stored first print date untouched.
            if (!((PrintEventArgs)p_objPrintArg).Cancel)
            {
                // Written only once. The value is dtmFirstPrintTime, which m_mthSetPrintValue set
                // to DateTime.Now when the content was prepared, not when printing finished.
                if (m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
                {
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID,
                        m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
                }
            }
            // Runs for both completed and cancelled jobs once the guard above is passed.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }
        #endregion

        #region 内部方法
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// Vertical cursor kept between PrintPage calls so a continued page resumes where the
        /// content stopped. It starts at 165 for the first job and is set to 160 after each
        /// completed job.
        /// </summary>
        int m_intYPos = 165;
        /// <summary>
        /// Page counter; raised at each page break and set back to 1 when the job finishes.
        /// </summary>
        int m_intPages = 1;

        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Stays false unless the loop below hits the bottom with content left.
            e.HasMorePages = false;
            // The header is drawn on every page, including continuation pages.
            this.m_mthPrintTitleInfo(e);
            Font fntNormal = new Font("SimSun", 12); //普通字体
            if (m_intPages == 1)
                m_intYPos = m_intYPos;

            // Rule under the header box, which spans y 135 to 165.
            e.Graphics.DrawLine(m_GridPen, 40, 160, 780, 160);

            // The context hands out lines in construction order: the four clsPrintLine1 rows, then
            // the four clsPrintLine2 sections.
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, fntNormal);
                // Breaks the page only when more content remains. If the last line ends below
                // BottomY, the code goes on to the signatures on the same page.
                if (m_intYPos >= (int)enmRectangleInfo.BottomY && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    // Closes the left and right borders and draws the bottom rule at the current y
                    // before handing over to the next page.
                    e.Graphics.DrawLine(m_GridPen, 40, 160, 40, m_intYPos);
                    e.Graphics.DrawLine(m_GridPen, 780, 160, 780, m_intYPos);
                    e.Graphics.DrawLine(m_GridPen, 40, m_intYPos, 780, m_intYPos);
                    m_intPages++;
                    // The next page resumes at 170, just below that page's header.
                    m_intYPos = 170;
                    // Clears the shared flag so clsPrintLine2 sections starting on later pages do
                    // not jump down to their fixed first-page tops.
                    clsPrintLine2.m_blnSinglePage = false;
                    return;
                }

                // After the final line, the context's full name is drawn at x 180 when it equals
                // one of the three fixed strings.
                if (!m_objPrintContext.m_BlnHaveMoreLine && (m_objPrintContext.m_mthGetFullName() == "清洁" ||
                    m_objPrintContext.m_mthGetFullName() == "有菌" || m_objPrintContext.m_mthGetFullName() == "可疑"))
                {
                    e.Graphics.DrawString(m_objPrintContext.m_mthGetFullName(), fntNormal, Brushes.Black, 180, m_intYPos);
                }
            }

            // Leaves 30 units between the last content and the signature line.
            m_intYPos += 30;
            // Space padding keeps the signature layout when no main doctor is found.
            string strInDoctor = "                 ";
            // The default signing doctor comes from the QC people array slot enmOutHosDoctor. It
            // is replaced below when the record's doctor ID resolves to an employee.
            string strOutDoctor = m_objPrintInfo.m_objQcPeople_East[(int)enmOutQcPosition.enmOutHosDoctor].m_strDOCTOR_CHR;
            if (m_objRecordContent != null)
            {
                clsEmrPublicMethod objCommon = new clsEmrPublicMethod();
                clsEmrEmployeeBase_VO objYcCreator = null;
                // Resolves the main doctor ID to an employee name. The same variable is reused for
                // the signing doctor lookup that follows.
                objCommon.m_lngGetEmpByNO(m_objRecordContent.m_strMainDoctorID, ref objYcCreator);
                if (objYcCreator != null)
                {
                    strInDoctor = objYcCreator.m_strLASTNAME_VCHR;
                }
                objCommon.m_lngGetEmpByNO(m_objRecordContent.m_strDoctorID, ref objYcCreator);
                if (objYcCreator != null)
                {
                    strOutDoctor = objYcCreator.m_strLASTNAME_VCHR;
                }
            }
            // Both names go on one line starting at x 340.
            e.Graphics.DrawString("主治医师:" + strInDoctor
                + "   医师签名:" + strOutDoctor,
                         new Font("SimSun", 12),
                         Brushes.Black, 340, m_intYPos);
            // A superior doctor line is added 25 units above the signature line. This happens only
            // when the operator class is 医师 and the recorded doctor name differs from the signing
            // doctor.
            if (m_objPrintInfo != null && m_objPrintInfo.m_objRecordContent != null && !string.IsNullOrEmpty(m_objRecordContent.m_strDoctorName))
            {
                if (m_objRecordContent.m_enmOperatorClass == enmOperatorClass.医师 && m_objRecordContent.m_strDoctorName != strOutDoctor)
                {
                    e.Graphics.DrawString("上级医师:" + m_objRecordContent.m_strDoctorName,
                                     new Font("SimSun", 12),
                                     Brushes.Black, 340, m_intYPos - 25);
                }
            }

            // Adds 50 units, then raises the border to at least BottomY. For example, content
            // ending at 700 gives 750, which becomes 1024, so the closing border sits at the page
            // bottom on short records.
            m_intYPos += 50;
            if (m_intYPos < (int)enmRectangleInfo.BottomY)
            {
                m_intYPos = (int)enmRectangleInfo.BottomY;
            }

            e.Graphics.DrawLine(m_GridPen, 40, 160, 40, m_intYPos);
            e.Graphics.DrawLine(m_GridPen, 780, 160, 780, m_intYPos);
            e.Graphics.DrawLine(m_GridPen, 40, m_intYPos, 780, m_intYPos);

            // Modification signs start 35 below the border at x 40 and advance 10 units each.
            m_intYPos += 35;
            Font fntSign = new Font("", 6);
            while (m_objPrintContext.m_BlnHaveMoreSign)
            {
                m_objPrintContext.m_mthPrintNextSign(40, m_intYPos, e.Graphics, fntSign);
                m_intYPos += 10;
            }
            // Resets every line so a later print job starts again from the first line and title.
            m_objPrintContext.m_mthReset();

            // Restores the cursor and page count for the next job.
            m_intPages = 1;
            m_intYPos = 160;
        }

        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Restores the shared flag that continuation pages cleared, so the next job's sections
            // use their fixed tops again.
            clsPrintLine2.m_blnSinglePage = true;
        }
        #endregion

        #region 内部方法

        /// <summary>
        /// 设置打印内容
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Defaults to now and is replaced by the record's stored first print date when one
            // exists. Each line receives it to decide which edits are marked.
            dtmFirstPrintTime = DateTime.Now;

            if (m_objRecordContent != null && m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
            {
                dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
            }

            // Four rows of each kind. The clsPrintLine2 constructors get the minimum first-page y
            // of each section: 305, 500, 660 and 790.
            m_objLine1Arr = new clsPrintLine1[4];
            m_objLine2Arr = new clsPrintLine2[4];

            int intIndex;

            for (intIndex = 0; intIndex < m_objLine1Arr.Length; intIndex++)
            {
                m_objLine1Arr[intIndex] = new clsPrintLine1();
            }
            m_objLine2Arr[0] = new clsPrintLine2(305);
            m_objLine2Arr[1] = new clsPrintLine2(500);
            m_objLine2Arr[2] = new clsPrintLine2(660);
            m_objLine2Arr[3] = new clsPrintLine2(790);

            // The order of this array is the print order used by m_mthPrintPageSub.
            m_objPrintContext = new clsPrintContext(new clsPrintLineBase[] { m_objLine1Arr[0], 
                m_objLine1Arr[1], m_objLine1Arr[2], m_objLine1Arr[3], m_objLine2Arr[0],
                m_objLine2Arr[1], m_objLine2Arr[2], m_objLine2Arr[3] });

            // Collects modification signatures that the line setters add through m_mthAddSign2.
            m_objPrintContext.m_ObjPrintSign = new clsPrintRecordSign();
            // Full-width space padding used to keep the ECG and X-ray fields apart.
            string strSignDtHolder = "　　　　　　　　　　　　";

            // Without a record only labels are printed, with blank date patterns to fill in by
            // hand.
            if (m_objRecordContent == null)
            {
                // One array is reused for every line. Each setter reads the title, date and
                // strings at assignment time, so changing elements afterwards does not alter lines
                // already set.
                object[] objPrintArr = new object[4] { "", "", dtmFirstPrintTime, "" };
                // The admission date is printed only when known; otherwise a blank year-month-day
                // pattern is used.
                if (m_objPrintInfo.m_dtmHISInDate != DateTime.MinValue)
                {
                    objPrintArr[3] = "　入院日期:" + m_objPrintInfo.m_dtmHISInDate.ToString("yyyy年MM月dd日") + "　　　　　　　　　　　出院日期:    年  月  日";
                }
                else
                {
                    objPrintArr[3] = "　入院日期:    年  月  日　　　　　　　　　　　出院日期:    年  月  日";
                }

                m_objLine1Arr[1].m_ObjPrintLineInfo = objPrintArr;
                objPrintArr[0] = "";
                objPrintArr[1] = "";
                objPrintArr[2] = dtmFirstPrintTime;
                objPrintArr[3] = "　入院诊断:";
                m_objLine1Arr[2].m_ObjPrintLineInfo = objPrintArr;
                objPrintArr[0] = "";
                objPrintArr[1] = "";
                objPrintArr[3] = "　出院诊断:";
                m_objLine1Arr[3].m_ObjPrintLineInfo = objPrintArr;

                objPrintArr[0] = "";
                objPrintArr[1] = "";
                objPrintArr[2] = dtmFirstPrintTime;
                objPrintArr[3] = "  心电图号:" + strSignDtHolder + "X光号:" + strSignDtHolder;
                m_objLine1Arr[0].m_ObjPrintLineInfo = objPrintArr;
                objPrintArr[0] = "";
                objPrintArr[1] = "";
                objPrintArr[3] = "　入院情况:";
                m_objLine2Arr[0].m_ObjPrintLineInfo = objPrintArr;
                objPrintArr[0] = "";
                objPrintArr[1] = "";
                // The global enum value meltavio selects the short label; every other value gets
                // the label with the extra guidance text.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.meltavio)
                {
                    objPrintArr[3] = "　诊疗经过:";
                }
                else
                {
                    objPrintArr[3] = "　诊疗经过:(重点记录病情演变主要用药及辅助检查主要发现)";
                }
                m_objLine2Arr[1].m_ObjPrintLineInfo = objPrintArr;
                objPrintArr[0] = "";
                objPrintArr[1] = "";
                objPrintArr[3] = "　出院情况:";
                m_objLine2Arr[2].m_ObjPrintLineInfo = objPrintArr;
                objPrintArr[0] = "";
                objPrintArr[1] = "";
                objPrintArr[3] = "　出院医嘱:";
                m_objLine2Arr[3].m_ObjPrintLineInfo = objPrintArr;
                return;
            }
            // Both DateTime.MinValue and 1900-01-01 count as no discharge date and leave the field
            // blank.
            string strOutDate = "";
            if (m_objRecordContent.m_dtmOutHjalririaDate != DateTime.MinValue && m_objRecordContent.m_dtmOutHjalririaDate != new DateTime(1900, 1, 1))
            {
                strOutDate = m_objRecordContent.m_dtmOutHjalririaDate.ToString("yyyy年MM月dd日");
            }

            // Unlike the empty-record branch, the admission date is formatted without a check;
            // DateTime.MinValue prints as 0001年01月01日.
            object[] objArr = new object[4]{"", "", dtmFirstPrintTime,
                    "　入院日期: " + m_objPrintInfo.m_dtmHISInDate.ToString("yyyy年MM月dd日")
                    + "　　　　　　　　　　　出院日期: " + strOutDate};
            m_objLine1Arr[1].m_ObjPrintLineInfo = objArr;
            // Each clsPrintLine1 and clsPrintLine2 entry takes plain text at index 0 and its XML
            // at index 1; the XML drives modification marks.
            objArr[0] = m_objRecordContent.m_strInHjalririaDiagnose;
            objArr[1] = m_objRecordContent.m_strInHjalririaDiagnoseXML;
            objArr[2] = dtmFirstPrintTime;
            objArr[3] = "　入院诊断:";
            m_objLine1Arr[2].m_ObjPrintLineInfo = objArr;
            objArr[0] = m_objRecordContent.m_strOutHjalririaDiagnose;
            objArr[1] = m_objRecordContent.m_strOutHjalririaDiagnoseXML;
            objArr[3] = "　出院诊断:";
            m_objLine1Arr[3].m_ObjPrintLineInfo = objArr;

            objArr[0] = "";
            objArr[1] = "";
            objArr[2] = dtmFirstPrintTime;
            // Normalises a null main doctor name to empty.
            if (m_objRecordContent.m_strMainDoctorName == null)
            {
                m_objRecordContent.m_strMainDoctorName = "";
            }
            if (m_objPrintInfo.m_objRecordContent == null)
            {
                objArr[3] = "  心电图号:" + strSignDtHolder + "X光号:" + strSignDtHolder;
            }
            else
            {
                // Each ID is followed by the placeholder cut down by the ID's length, so the X-ray
                // label stays near a fixed column. With placeholder length L and a 5-character ID,
                // L-5 padding characters follow; an ID of length L or more gets none.
                objArr[3] = "  心电图号:" + m_objPrintInfo.m_objRecordContent.m_strHeartID_Right
                    + strSignDtHolder.Substring(0,
                    strSignDtHolder.Length - m_objPrintInfo.m_objRecordContent.m_strHeartID_Right.Length > 0
                    ? strSignDtHolder.Length - m_objPrintInfo.m_objRecordContent.m_strHeartID_Right.Length : 0)
                    + "X光号:" + m_objPrintInfo.m_objRecordContent.m_strXRayID_Right
                    + strSignDtHolder.Substring(0,
                    strSignDtHolder.Length - m_objPrintInfo.m_objRecordContent.m_strXRayID_Right.Length > 0
                    ? strSignDtHolder.Length - m_objPrintInfo.m_objRecordContent.m_strXRayID_Right.Length : 0);
            }

            m_objLine1Arr[0].m_ObjPrintLineInfo = objArr;

            // The four sections below get their text, XML and title in print order.
            objArr[0] = m_objRecordContent.m_strInHjalririaCase;
            objArr[1] = m_objRecordContent.m_strInHjalririaCaseXML;
            objArr[3] = "　入院情况:";
            m_objLine2Arr[0].m_ObjPrintLineInfo = objArr;

            objArr[0] = m_objRecordContent.m_strInHjalririaBy;
            objArr[1] = m_objRecordContent.m_strInHjalririaByXML;
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.meltavio)
            {
                objArr[3] = "　诊疗经过:";
            }
            else
            {
                objArr[3] = "　诊疗经过:(重点记录病情演变主要用药及辅助检查主要发现)";
            }
            m_objLine2Arr[1].m_ObjPrintLineInfo = objArr;

            objArr[0] = m_objRecordContent.m_strOutHjalririaCase;
            objArr[1] = m_objRecordContent.m_strOutHjalririaCaseXML;
            objArr[3] = "　出院情况:";
            m_objLine2Arr[2].m_ObjPrintLineInfo = objArr;

            objArr[0] = m_objRecordContent.m_strOutHjalririaAdvice;
            objArr[1] = m_objRecordContent.m_strOutHjalririaAdviceXML;
            objArr[3] = "　出院医嘱:";
            m_objLine2Arr[3].m_ObjPrintLineInfo = objArr;
        }

        /// <summary>
        /// Draws the header on each page: the real name from the global setting, the title with the
        /// department name, a box from y 135 to 165 and the patient fields. Native place,
        /// occupation and marriage reuse the Area, Bed and InPatientID coordinate slots.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotSmallFont,
                m_slbBrush, m_objPageSetting.m_getCoordinatePoint(enmItemDefination.Page_HjalririaName));//字体，画刷对象，点
            e.Graphics.DrawString("（" + m_objPrintInfo.m_strDeptName + "）出  院  记  录", m_fotTitleFont,
                m_slbBrush, m_objPageSetting.m_getCoordinatePoint(enmItemDefination.Page_Name_Title));

            e.Graphics.DrawLine(m_GridPen, 40, 135, 780, 135);
            e.Graphics.DrawLine(m_GridPen, 40, 135, 40, 165);
            e.Graphics.DrawLine(m_GridPen, 780, 135, 780, 165);
            e.Graphics.DrawString("姓名:", m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint(enmItemDefination.Name_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint(enmItemDefination.Name));
            e.Graphics.DrawString("性别:", m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint(enmItemDefination.Sex_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strSex, m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint(enmItemDefination.Sex));
            e.Graphics.DrawString("年龄:", m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint(enmItemDefination.Age_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strAge, m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint(enmItemDefination.Age));
            e.Graphics.DrawString("籍贯:", m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint(enmItemDefination.Area_Title));
            e.Graphics.DrawString(m_objPatient != null ? m_objPatient.m_strNATIVEPLACE_VCHR : "", m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint(enmItemDefination.Area));
            e.Graphics.DrawString("职业:", m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint(enmItemDefination.Bed_Title));
            e.Graphics.DrawString(m_objPatient != null ? m_objPatient.m_strOCCUPATION_VCHR : "", m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint(enmItemDefination.Bed));
            e.Graphics.DrawString("婚姻:", m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint(enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(m_objPatient != null ? m_objPatient.m_strMARRIED_CHR : "", m_fotSmallFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint(enmItemDefination.InPatientID));
        }
        #endregion

        #region 内部定义
        /// <summary>
        /// Keys for m_getCoordinatePoint. Items without a case there resolve to the default point.
        /// </summary>
        enum enmItemDefination
        {
            Area_Title,
            Area,
            Bed_Title,
            Bed,
            InPatientID_Title,
            InPatientID,
            Name_Title,
            Name,
            Sex_Title,
            Sex,
            Age_Title,
            Age,
            HeartID_Title,
            HeartID,
            XRayID_Title,
            XRayID,
            Page_HjalririaName,
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            Print_Date_Title,
            Print_Date
        }
        #endregion

        #region 新加入的类以及变量
        /// <summary>
        /// Maps header items to fixed page coordinates.
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// Items without a case, such as Page_Title or Print_Date, fall back to the default
            /// point (400, 440).
            /// </summary>
            public PointF m_getCoordinatePoint(enmItemDefination p_intItemName)
            {
                PointF newPoint;

                switch (p_intItemName)
                {
                    case enmItemDefination.Area:
                        newPoint = new PointF(425, 140);
                        break;
                    case enmItemDefination.Area_Title:
                        newPoint = new PointF(380, 140);
                        break;
                    case enmItemDefination.Bed:
                        newPoint = new PointF(605, 137);
                        break;
                    case enmItemDefination.Bed_Title:
                        newPoint = new PointF(565, 140);
                        break;
                    case enmItemDefination.Page_HjalririaName:
                        newPoint = new PointF(330, 70);
                        break;
                    case enmItemDefination.Page_Name_Title:
                        newPoint = new PointF(300, 100);
                        break;
                    case enmItemDefination.Name_Title:
                        newPoint = new PointF(45, 140);
                        break;
                    case enmItemDefination.Name:
                        newPoint = new PointF(105, 140);
                        break;
                    case enmItemDefination.Sex_Title:
                        newPoint = new PointF(195, 140);
                        break;
                    case enmItemDefination.Sex:
                        newPoint = new PointF(240, 140);
                        break;
                    case enmItemDefination.Age_Title:
                        newPoint = new PointF(275, 140);
                        break;
                    case enmItemDefination.Age:
                        newPoint = new PointF(320, 140);
                        break;
                    case enmItemDefination.InPatientID_Title:
                        newPoint = new PointF(635, 140);
                        break;
                    case enmItemDefination.InPatientID:
                        newPoint = new PointF(690, 140);
                        break;
                    case enmItemDefination.HeartID_Title:
                        newPoint = new PointF(60, 155);
                        break;
                    case enmItemDefination.HeartID:
                        newPoint = new PointF(145, 153);
                        break;
                    case enmItemDefination.XRayID_Title:
                        newPoint = new PointF(220, 155);
                        break;
                    case enmItemDefination.XRayID:
                        newPoint = new PointF(280, 153);
                        break;
                    default:
                        newPoint = new PointF(400, 440);
                        break;
                }
                return newPoint;
            }
        }


        /// <summary>
        /// 有两列的一行表单的打印逻辑
        /// </summary>
        private class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// c_intTop2 is the fixed y of the date row. c_intTop4 is the reference y for the other
            /// default-branch rows when the height margin is measured.
            /// </summary>
            private const int c_intTop1 = 195;
            private const int c_intTop2 = 245;
            private const int c_intTop3 = 295;
            private const int c_intTop4 = 345;
            private const int c_intTop5 = 540; //备用
            private const int c_intTop6 = 700; //备用
            private const int c_intTop7 = 830; //备用

            private const int c_intOneRowHeight = 30;
            private clsPrintRichTextContext m_objDiagnose;
            private DateTime dtmFirstPrint;
            private string m_strTitle;
            /// <summary>
            /// Shared by all clsPrintLine1 instances. It accumulates how far rows have run past
            /// their reference y, which lets the two diagnosis columns be evened out.
            /// </summary>
            private static int s_intHeightMargin;

            public clsPrintLine1()
            {
                m_objDiagnose = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 12));
            }

            /// <summary>
            /// Holds the left diagnosis column's margin while the right column prints.
            /// </summary>
            private static int s_intMarginTemp = 0;

            /// <summary>
            /// Prints a whole row in one call. Admission diagnosis goes in a left column at x 135,
            /// width 275, height 80. Discharge diagnosis uses a right column at x 492, width 288,
            /// with its title at 403. Worked case from y 300: the left column needs 120, giving y
            /// 420 and margin 135, then y rolls back to 300. The right column fits in 80, giving y
            /// 380 and margin 95. Since 95 &lt; 135, y gains 40 and ends at 420, below the taller
            /// column.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                var fntSim = new Font("SimSun", 11);
                if (m_strTitle != "　出院诊断:")
                {
                    p_objGrp.DrawString(m_strTitle, fntSim, Brushes.Black, 40, p_intPosY + 5);
                }
                else
                {
                    p_objGrp.DrawString(m_strTitle, fntSim, Brushes.Black, 403, p_intPosY + 5);
                }

                // The default branch keeps this zero-size rectangle at x 40; its rows carry empty
                // text here, so only the title shows.
                Rectangle rctPrint = new Rectangle(40, p_intPosY, 0, 0);
                bool blnOneRow = true;

                int intIndex

                    //记录该行打印以后需要首先将位置调整到哪个地方
                    = 0;

                int intTopYTemp = 0;
                switch (m_strTitle)
                {
                    case "　入院诊断:":
                        intIndex = 2; //记录该行打印以后需要首先将位置调整到哪个地方
                        rctPrint.X = rctPrint.X + 95;
                        rctPrint.Height = 80;
                        rctPrint.Width = 410 - 40 - 95;
                        intTopYTemp = 285;
                        break;
                    case "　出院诊断:":
                        intIndex = 3;
                        rctPrint.X = rctPrint.X + 452;
                        rctPrint.Height = 80;
                        rctPrint.Width = 780 - rctPrint.X;
                        intTopYTemp = 285;
                        break;
                    default:
                        if (m_strTitle.StartsWith("　入院日期:"))
                        {
                            // The date row always moves the cursor to the fixed y 245, whatever
                            // the incoming position.
                            p_intPosY = c_intTop2;
                            intIndex = 1;
                            intTopYTemp = c_intTop2;
                        }
                        else
                        {
                            intTopYTemp = c_intTop4;
                        }

                        break;
                }
                int intFinalHeight;

                // Prints all content inside the rectangle at size 11 and reports the height
                // actually used.
                m_objDiagnose.m_blnPrintAllBySimSun(11, rctPrint, p_objGrp, out intFinalHeight, blnOneRow);

                // Overflowing content adds its real height plus 5; content that fits adds the full
                // rectangle height.
                if (intFinalHeight > rctPrint.Height)
                {
                    p_intPosY += intFinalHeight + 5;
                }
                else
                {
                    p_intPosY += rctPrint.Height;
                }
                // Rows from the default branch other than the date row get 40 extra units of
                // space.
                if (intIndex == 0)
                {
                    p_intPosY += 40;
                }
                if (p_intPosY > intTopYTemp)
                {
                    s_intHeightMargin += p_intPosY - intTopYTemp;
                }
                else
                {
                    s_intHeightMargin = 0;
                }

                // After the left column, its margin is saved and reset, and the cursor returns to
                // the row's starting y so the right column prints beside it.
                if (intIndex == 2)
                {
                    s_intMarginTemp = s_intHeightMargin;
                    s_intHeightMargin = 0;
                    if (intFinalHeight > rctPrint.Height)
                    {
                        p_intPosY -= intFinalHeight + 5;
                    }
                    else
                    {
                        p_intPosY -= rctPrint.Height;
                    }
                }
                // Ensures the row after the diagnoses starts below whichever column was taller.
                if (intIndex == 3)
                {
                    if (s_intHeightMargin < s_intMarginTemp)
                    {
                        p_intPosY += s_intMarginTemp - s_intHeightMargin;
                        s_intHeightMargin = s_intMarginTemp;
                    }
                }
                fntSim.Dispose();
                // The entire row is printed in one call, so the row has no more lines.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Makes the row printable again and rewinds its rich text for the next job.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objDiagnose.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                // Unpacks the array as text, XML, first print date and title. With marks on, text
                // without XML is set as corrected-before, while text with XML is set with marks
                // and its modifiers are added as signs under the trimmed title. With marks off,
                // everything is set as all-correct. White modifier colours become black so they
                // show on paper; ToArgb compares colour values only.
                set
                {
                    if (value != null)
                    {
                        object[] objArr = (object[])value;
                        m_strTitle = objArr[3].ToString();
                        dtmFirstPrint = (DateTime)objArr[2];
                        if (m_blnIsPrintMark)
                        {
                            if (objArr[1].ToString() == "")
                            {
                                m_objDiagnose.m_mthSetContextWithCorrectBefore(objArr[0].ToString(), objArr[1].ToString(), dtmFirstPrint);
                            }
                            else
                            {
                                m_objDiagnose.m_mthSetContextWithCorrectBefore(objArr[0].ToString(), objArr[1].ToString(), dtmFirstPrint, true);
                                base.m_mthAddSign2(m_strTitle.Trim(), m_objDiagnose.m_ObjModifyUserArr);
                            }
                        }
                        else
                        {
                            m_objDiagnose.m_mthSetContextWithAllCorrect(objArr[0].ToString(), objArr[1].ToString());
                        }
                        if (m_objDiagnose.m_ObjModifyUserArr != null)
                        {
                            for (int i = 0; i < m_objDiagnose.m_ObjModifyUserArr.Length; i++)
                            {
                                if (m_objDiagnose.m_ObjModifyUserArr[i].m_clrText.ToArgb() == Color.White.ToArgb())
                                {
                                    m_objDiagnose.m_ObjModifyUserArr[i].m_clrText = Color.Black;
                                }
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// 只有一行内容的表单打印逻辑
        /// </summary>
        private class clsPrintLine2 : clsPrintLineBase
        {
            /// <summary>
            /// Minimum starting y for this section, applied only on the first page.
            /// </summary>
            private readonly int c_intTop4;
            /// <summary>
            /// Shared by every instance and by the page loop: true until a page break and restored
            /// at end of print.
            /// </summary>
            internal static bool m_blnSinglePage = true;
            private clsPrintRichTextContext m_objDiagnose;
            /// <summary>
            /// The section title is printed once per job; m_mthReset sets this back.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            private DateTime dtmFirstPrint;
            private string m_strTitle;

            public clsPrintLine2(int intTop4)
            {
                c_intTop4 = intTop4;
                m_objDiagnose = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 12));
            }



            /// <summary>
            /// On the first call the title is drawn at x 40 and the cursor moves down 20. Each call
            /// then prints at most one text line and advances 20, so the page loop can check the
            /// bottom after every line and split a section across pages. m_blnHaveMoreLine reports
            /// whether text remains.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    // Example: with a top of 305, a cursor at 280 moves to 305, while a cursor at
                    // 420 stays. On later pages the shared flag is false and no jump happens.
                    if (p_intPosY < c_intTop4 && m_blnSinglePage)
                    {
                        p_intPosY = c_intTop4;
                    }
                    p_objGrp.DrawString(m_strTitle, p_fntNormalText, Brushes.Black, 40, p_intPosY);

                    p_intPosY += 20;

                    m_blnIsFirstPrint = false;
                }
                if (m_objDiagnose.m_BlnHaveNextLine())
                {
                    m_objDiagnose.m_mthPrintLine(705, 80, p_intPosY, p_objGrp);
                    p_intPosY += 20;
                }
                if (m_objDiagnose.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }

            }

            /// <summary>
            /// Rewinds the title flag and text so the next job prints the section from the start.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objDiagnose.m_mthRestartPrint();

            }

            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                // Same unpacking as the clsPrintLine1 setter: text, XML, first print date and
                // title, with marks chosen by m_blnIsPrintMark.
                set
                {
                    if (value != null)
                    {
                        object[] objArr = (object[])value;
                        m_strTitle = objArr[3].ToString();
                        dtmFirstPrint = (DateTime)objArr[2];
                        if (m_blnIsPrintMark)
                        {
                            if (objArr[1].ToString() == "")
                            {
                                m_objDiagnose.m_mthSetContextWithCorrectBefore(objArr[0].ToString(), objArr[1].ToString(), dtmFirstPrint);
                            }
                            else
                            {
                                m_objDiagnose.m_mthSetContextWithCorrectBefore(objArr[0].ToString(), objArr[1].ToString(), dtmFirstPrint, true);
                                base.m_mthAddSign2(m_strTitle.Trim(), m_objDiagnose.m_ObjModifyUserArr);
                            }
                        }
                        else
                        {
                            m_objDiagnose.m_mthSetContextWithAllCorrect(objArr[0].ToString(), objArr[1].ToString());
                        }
                        if (m_objDiagnose.m_ObjModifyUserArr != null)
                        {
                            for (int i = 0; i < m_objDiagnose.m_ObjModifyUserArr.Length; i++)
                            {
                                if (m_objDiagnose.m_ObjModifyUserArr[i].m_clrText.ToArgb() == Color.White.ToArgb())
                                {
                                    m_objDiagnose.m_ObjModifyUserArr[i].m_clrText = Color.Black;
                                }
                            }
                        }
                    }
                }
            }
        }

        private SolidBrush m_slbBrush;
        private Pen m_GridPen;
        private Font m_fotSmallFont;
        private Font m_fotHeaderFont;
        private Font m_fotTitleFont;
        private clsPrintPageSettingForRecord m_objPageSetting;
        private clsPrintLine1[] m_objLine1Arr;
        private clsPrintLine2[] m_objLine2Arr;
        /// <summary>
        /// Date passed to every line for marking, and written by m_mthEndPrint as the first print
        /// date.
        /// </summary>
        private DateTime dtmFirstPrintTime;

        /// <summary>
        /// 打印标记是否打开
        /// </summary>
        public static bool m_blnIsPrintMark = true;

        /// <summary>
        /// Page layout values. BottomY (1024) is both the page-break threshold and the minimum y of
        /// the closing border.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 160,
            LeftX = 40,
            RightX = 780,
            RowStep = 20,
            SmallRowStep = 20,
            ColumnsMark1 = 110,
            BottomLineShift = 15,
            BottomY = 1024,
            PrintWidth = 670,
            PrintWidth2 = PrintWidth + 40
        }
        #endregion
    }
}
