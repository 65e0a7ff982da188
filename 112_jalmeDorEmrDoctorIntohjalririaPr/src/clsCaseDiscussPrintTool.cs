/*
 * Prints a difficult-case discussion record as paged GDI+ output for an infPrintRecord print host.
 * There are two ways to supply the data. In the first, the caller passes the patient and record
 * time to m_mthSetPrintInfo, and m_objGetPrintInfo loads the record on its first request. In the
 * second, the caller hands a ready print-info object to m_mthSetPrintContent. Either way, a
 * clsPrintContext is built that holds the nested line printers in a fixed order.
 * m_mthInitPrintTool must run first; the host then calls m_mthBeginPrint, m_mthPrintPage once per
 * page, and m_mthEndPrint, which resets the shared position and page counter and, for a loaded
 * record's first print, stores the first-print date.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// 疑难病例讨论记录打印控制类
    /// </summary>
    public class clsCaseDiscussPrintTool : infPrintRecord
    {
        #region 常规打印-------------------------变量定义

        //病例基础坐标
        static public bool m_blnIsPrintMark = true;
        /// <summary>
        /// Gap of 30 added to the Y position between the last content line and the first signature
        /// line; here it is not an X coordinate.
        /// </summary>
        private const int m_intRecBaseX = 30;

        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        /// <summary>
        /// Bold 14-point font for the hjalriria name, also used to measure that name when centring
        /// the page title.
        /// </summary>
        private Font m_fotHjalririaFont;
        /// <summary>
        /// Bold 18-point font for the page title; its measured width feeds the centring step in
        /// m_mthPrintTitleInfo.
        /// </summary>
        private Font m_fotChildFont;
        /// <summary>
        /// Static, so every instance shares it and each m_mthInitPrintTool call replaces it; the
        /// footer draws with a local font of the same name instead.
        /// </summary>
        public static Font m_fotItemHead;
        /// <summary>
        /// Regular 12-point font for the department and inpatient ID values in the title block.
        /// </summary>
        private Font m_fotSmallFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Maps item codes to fixed title-block positions; it is created in m_mthInitPrintTool, so
        /// title drawing needs that call first.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        /// <summary>
        /// Page number shown in the footer; starts at 1, goes up on each page break and is reset by
        /// m_mthEndPrint.
        /// </summary>
        private int m_intCurrentPage = 1;
        /// <summary>
        /// Current vertical drawing position, kept between m_mthPrintPage calls; every new page
        /// restarts it at 190, which is 10 below the header rule at Y 180.
        /// </summary>
        private int m_intYPos = 190;
        #endregion

        #region 打印类属性--------------------------方法定义

        /// <summary>
        /// True after m_mthSetPrintInfo and false after m_mthSetPrintContent; decides whether
        /// m_objGetPrintInfo loads from the database and whether m_mthEndPrint writes a first-print
        /// date.
        /// </summary>
        private bool m_blnIsFromDataSource = true;

        /// <summary>
        /// Set by m_mthSetPrintInfo and cleared by both content paths, so the database is read at
        /// most once per m_mthSetPrintInfo call.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Holds the ordered line printers and the sign list for one record; rebuilt on every
        /// content load and rewound by m_mthEndPrint.
        /// </summary>
        private jalmeDor.Ana.Print.Tool.clsPrintContext m_objPrintLineContext;
        private jalmeDor.Emr.ValueObject.clsPrintInfo_CaseDiscussContent m_objPrintInfo;
        /// <summary>
        /// Created only when a record is actually looked up; m_mthEndPrint uses it to write the
        /// first-print date back.
        /// </summary>
        private jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain m_objRecordsDomain;

        /// <summary>
        /// 设置标题，页脚栏内容
        /// </summary>
        /// <param name="p_objPatient">病人信息</param>
        /// <param name="p_dtmCreateDate">记录时间</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmCreateDate)
        {
            // Selects the database path and arms the one-time load that m_objGetPrintInfo performs
            // later.
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;
            //防症状况下设置信息
            clsEmrPatient_VO objPatient = (clsEmrPatient_VO)p_objPatient;
            // A fresh print-info object replaces any earlier one, so record content from a
            // previous load is dropped here.
            this.m_objPrintInfo = new clsPrintInfo_CaseDiscussContent();
            if (objPatient != null)
            {
                string bedId, deptName, areaName;
                // Looks up bed, department and area by register ID as they stood at the record
                // time.
                clsMessageDomain objDomain = new clsMessageDomain();
                objDomain.m_lngGetmessagebyid(((clsEmrPatientBaseInfo_VO)objPatient).m_strREGISTERID_CHR, p_dtmCreateDate, out bedId, out deptName, out areaName);
                // All three looked-up values must be non-empty to be used; if any one is empty,
                // all three come from the patient object, so the header never mixes the two
                // sources.
                if (bedId != "" && deptName != "" && areaName != "")
                {
                    m_objPrintInfo.m_strBedName = bedId;
                    m_objPrintInfo.m_strDeptName = deptName;
                    m_objPrintInfo.m_strAreaName = areaName;
                }
                else
                {
                    // These casts need the patient to be a clsEmrInBedPatient_VO; any other type
                    // throws InvalidCastException.
                    this.m_objPrintInfo.m_strBedName = ((clsEmrInBedPatient_VO)objPatient).m_strCODE_CHR;
                    this.m_objPrintInfo.m_strDeptName = objPatient.m_strDeptName;
                    this.m_objPrintInfo.m_strAreaName = objPatient.m_strAreaName;
                }
            }
            else
            {
                // With no patient every text field is empty and both patient dates become
                // DateTime.MinValue; the empty register ID later makes m_mthInitPrintContent skip
                // the database.
                this.m_objPrintInfo.m_strBedName = string.Empty;
                this.m_objPrintInfo.m_strDeptName = string.Empty;
                this.m_objPrintInfo.m_strAreaName = string.Empty;
            }
            this.m_objPrintInfo.m_strInPatentID = objPatient != null ? ((clsEmrPatientBaseInfo_VO)objPatient).m_strINPATIENTID_CHR : string.Empty;
            this.m_objPrintInfo.m_strPatientName = objPatient != null ? ((clsEmrPatientBaseInfo_VO)objPatient).m_strLASTNAME_VCHR : string.Empty;
            this.m_objPrintInfo.m_strSex = objPatient != null ? ((clsEmrInBedPatient_VO)objPatient).m_strSEX_CHR : string.Empty;
            this.m_objPrintInfo.m_strAge = objPatient != null ? ((clsEmrInBedPatient_VO)objPatient).m_strAGELONG_CHR : string.Empty;
            // The admission date and m_dtmHISInDate both take the HIS admission date from the
            // patient.
            this.m_objPrintInfo.m_dtmInPatientDate = p_objPatient == null ? System.DateTime.MinValue : ((clsEmrInBedPatient_VO)p_objPatient).m_dtmHISInDate;
            this.m_objPrintInfo.m_dtmCreateDate = p_dtmCreateDate;
            this.m_objPrintInfo.m_strRegisterID = objPatient != null ? ((clsEmrPatientBaseInfo_VO)p_objPatient).m_strREGISTERID_CHR : string.Empty;
            this.m_objPrintInfo.m_strHISInPatientID = p_objPatient != null ? ((clsEmrInBedPatient_VO)p_objPatient).m_strHISInPatientID : string.Empty;
            this.m_objPrintInfo.m_dtmHISInDate = p_objPatient == null ? DateTime.MinValue : ((clsEmrInBedPatient_VO)p_objPatient).m_dtmHISInDate;
            //{1} 增加了打印标记的控制
            //opiton  3012    
            this.m_mthGetPrintMarkConfig();
        }
        /// <summary>
        /// Sets the static print-mark flag shared by every instance and read by the rich-text line
        /// printers: only the value "0" turns marks off, and any other value, empty or null
        /// included, turns them on.
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // Setting 3012 is read for the current global hjalriria.
            string eneablePrintMark = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (eneablePrintMark == "0")
                m_blnIsPrintMark = false;
            else
                m_blnIsPrintMark = true;
        }

        /// <summary>
        /// 初始化打印内容数据
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before any check, so a failed or empty load is not retried on the next
            // m_objGetPrintInfo call.
            m_blnWantInit = false;
            if (this.m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // Without a register ID or a record time there is nothing to look up; content stays
            // null, the context is still built, and m_objGetPrintInfo then returns null.
            if (string.IsNullOrEmpty(m_objPrintInfo.m_strRegisterID) || m_objPrintInfo.m_dtmCreateDate == System.DateTime.MinValue)
            {
                this.m_objPrintInfo.m_objRecordContent = null;
            }
            else
            {
                this.m_objRecordsDomain = new clsDiseaseTrackDomain(enmDiseaseTrackType.CaseDiscuss);
                clsTrackRecordContent objPatientDetail = new clsTrackRecordContent();
                // The record is keyed by register ID plus the record time formatted to the second;
                // m_mthEndPrint uses the same format when it updates the record.
                long returnlong = m_objRecordsDomain.m_lngGetRecordContent(this.m_objPrintInfo.m_strRegisterID, this.m_objPrintInfo.m_dtmCreateDate.ToString("yyyy-MM-dd HH:mm:ss"), ref objPatientDetail);
                // A non-positive result leaves without building the print context, and content
                // stays null, so m_objGetPrintInfo returns null.
                if (returnlong <= 0)
                    return;
                //转化为打印数据格式
                this.m_objPrintInfo.m_objRecordContent = (clsCaseDiscussContent_gy)objPatientDetail;
                // MinValue means the record was never printed. For a first print the current time
                // becomes the first-print date, which the line printers receive as
                // m_dtmFirstPrintTime and which m_mthEndPrint stores after a print that was not
                // cancelled.
                this.m_objPrintInfo.m_blnIsFirstPrint = (objPatientDetail.m_dtmFirstPrintDate == DateTime.MinValue);
                this.m_objPrintInfo.m_dtmFirstPrintDate = objPatientDetail.m_dtmFirstPrintDate;
                if (this.m_objPrintInfo.m_blnIsFirstPrint)
                    this.m_objPrintInfo.m_dtmFirstPrintDate = DateTime.Now;
            }
            this.m_mthSetPrintContent(this.m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// 设置需要打印的数据信息
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Takes the caller's print-info object as it is: no database load follows, and
            // m_mthEndPrint writes no first-print date. The argument must be a
            // clsPrintInfo_CaseDiscussContent.
            this.m_blnWantInit = false;
            this.m_blnIsFromDataSource = false;
            this.m_objPrintInfo = (clsPrintInfo_CaseDiscussContent)p_objPrintContent;
            this.m_mthSetPrintContent(this.m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// 获取需要打印的数据信息
        /// </summary>
        public object m_objGetPrintInfo()
        {
            // On the database path, a missing m_mthSetPrintInfo call is reported in a message box
            // and yields null.
            if (m_blnIsFromDataSource)
            {
                if (this.m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // When data comes from the database, the record is loaded once, on the first
                // request after m_mthSetPrintInfo.
                if (m_blnWantInit)
                    this.m_mthInitPrintContent();
            }
            // Null content tells the caller there is nothing to print.
            if (this.m_objPrintInfo.m_objRecordContent == null)
                return null;

            return (object)this.m_objPrintInfo;
        }

        #endregion

        #region 工具方法

        /// <summary>
        /// 完成打印工具的配置
        /// </summary>
        /// <param name="p_objArg">备用</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Creates the fonts, brush and page setting that the title block draws with; this must
            // run before m_mthPrintPage.
            this.m_fotTitleFont = new Font("宋体", 18, FontStyle.Bold);
            this.m_fotHeaderFont = new Font("宋体", 12, FontStyle.Bold);
            m_fotItemHead = new Font("SimSun", 12, FontStyle.Bold);
            m_fotSmallFont = new Font("宋体", 12);
            m_fotHjalririaFont = new Font("宋体", 14, FontStyle.Bold);
            m_fotChildFont = new Font("宋体", 18, FontStyle.Bold);
            this.m_GridPen = new Pen(Color.Black, 2);
            this.m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }



        /// <summary>
        /// 释放工具打印所用资源
        /// </summary>
        /// <param name="p_objArg">备用</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // These objects are disposed here, so m_mthInitPrintTool must run again before this
            // instance prints another time.
            this.m_fotTitleFont.Dispose();
            this.m_fotHeaderFont.Dispose();
            this.m_fotSmallFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        /// <summary>
        /// 打印开始 初始化设置(需调用方调用)
        /// </summary>
        /// <param name="p_objPrintArg">PrintEventArgs类型，包括打印机的相关信息</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs; any other type throws InvalidCastException.
            m_mthBeginPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印页面(需调用方调用)
        /// </summary>
        /// <param name="p_objPrintArg">PrintPageEventArgs类型，包括打印机的页面信息等</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Called once per page; the argument must be a PrintPageEventArgs, and HasMorePages is
            // set on it while content remains.
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }


        /// <summary>
        /// 打印结束，一些设置的重置（需调用方调用）
        /// </summary>
        /// <param name="p_objPrintArg">PrintEventArgs类型，包括打印机的相关信息</param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // The reset runs first and always, so the next job starts at page 1 and Y 190 with the
            // line printers rewound, even when nothing is written back.
            this.m_mthEndPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
            // Only a record loaded from the database with a non-empty inpatient ID can have its
            // first-print date stored.
            if (!this.m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == string.Empty)
                return;

            // The date is written only when the print was not cancelled and this was the record's
            // first print, using the same key that m_mthInitPrintContent loaded with.
            if (!((System.Drawing.Printing.PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_blnIsFirstPrint)
                this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(this.m_objPrintInfo.m_strRegisterID, this.m_objPrintInfo.m_dtmCreateDate.ToString("yyyy-MM-dd HH:mm:ss"), this.m_objPrintInfo.m_dtmFirstPrintDate);
        }
        #endregion

        #region 辅助方法

        #region 第一步着手组装的

        /// <summary>
        /// Builds the print context for one record. Lines are requested in the order given here:
        /// discussion date and place, host and participants, patient row, admission diagnosis,
        /// discussion record, conclusion, recorder sign, host sign.
        /// </summary>
        private void m_mthSetPrintContent(clsCaseDiscussContent_gy p_objContent, DateTime p_dtmFirstPrintDate)
        {
            this.m_objPrintLineContext = new clsPrintContext(
                new clsPrintdiscussAdress(),
                new clsPrintOpDoctorAndTime(),
                new clsPrintPationtName(),
                new clsPrintDiagnosisBeforeOP(),
                new clsPrintDiagnosisInOP(),
                new clsPrintDiagnoscon(),
                new clsOpSign(),
                new clszhuchiSign()
            );
            this.m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();

            // Element 0 is the record content and element 1 the print info; the line printers'
            // m_ObjPrintLineInfo setter casts them in that order.
            object[] objArray = new object[2];
            objArray[0] = p_objContent;
            objArray[1] = this.m_objPrintInfo;
            this.m_objPrintLineContext.m_ObjPrintLineInfo = objArray;

            // The first-print time is what the rich-text printers pass on when print marks are on.
            this.m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        /// <summary>
        /// 子类调用的打印开始
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// 子类调用的打印页面
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            //第一： 打印标题栏
            this.m_mthPrintTitleInfo(p_objPrintPageArg);

            //第二：打印表头借用父类，绘制表格，并打印表头字段
            this.m_mthPrintHeader(p_objPrintPageArg);

            //第三：每一行开始打打印表格内容
            Font objFont = new Font("", 10);
            // Each pass prints one line and advances m_intYPos through the ref argument.
            while (this.m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                this.m_objPrintLineContext.m_mthPrintNextLine(ref this.m_intYPos, p_objPrintPageArg.Graphics, objFont);
                // A page break happens only when Y has passed 120 above the page bottom and lines
                // remain. For a page 1169 high, a line leaving Y at 1060 breaks: the footer is
                // drawn, Y returns to 190, the page number goes up, and the next call redraws the
                // title before it continues.
                if (this.m_intYPos > p_objPrintPageArg.PageBounds.Height - 120 && this.m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    this.m_mthPrintFoot(p_objPrintPageArg);
                    p_objPrintPageArg.HasMorePages = true;
                    this.m_intYPos = 190;
                    this.m_intCurrentPage++;
                    return;
                }
            }
            // After the last content line, a gap of 30 separates the content from the sign list.
            m_intYPos += m_intRecBaseX;
            Font objSignFont = new Font("", 6.0F);
            // Every remaining sign is drawn on the current page at X 40, 15 apart in 6-point type;
            // this loop makes no page-bottom test.
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, p_objPrintPageArg.Graphics, objSignFont);
                m_intYPos += 15;
            }
            //打印页角
            this.m_mthPrintFoot(p_objPrintPageArg);
        }

        /// <summary>
        /// 子类打印完成，打印页脚页码
        /// </summary>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            // Label and number share a Y of 100 above the page bottom; the label starts at X 365
            // and the number at X 405, inside the label's blank gap.
            float vRightMarkInterval = 20;
            // This local font shadows the static m_fotItemHead field, so the footer always uses
            // regular 12-point SimSun.
            Font m_fotItemHead = new System.Drawing.Font("SimSun", 12F);
            e.Graphics.DrawString("第      页", m_fotItemHead, Brushes.Black,
                 (float)385 - vRightMarkInterval, (float)e.PageBounds.Height - 100);
            e.Graphics.DrawString(this.m_intCurrentPage.ToString(), m_fotItemHead, Brushes.Black,
                 (float)425 - vRightMarkInterval, (float)e.PageBounds.Height - 100);
        }

        /// <summary>
        /// 子类打印完成，打印页眉分隔线
        /// </summary>
        private void m_mthPrintHeader(PrintPageEventArgs e)
        {
            // The rule sits at Y 180, between the title block (Y 120 to 160) and the content start
            // at 190.
            e.Graphics.DrawLine(Pens.Black, new Point(50, 180), new Point(767, 180));
        }

        /// <summary>
        /// 页眉部分
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // 标题
            SizeF sizeLength = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            // The width used in the centring comes from this string, not from the title text drawn
            // below.
            SizeF sizeLengthChild = e.Graphics.MeasureString("手术记录", this.m_fotChildFont);
            // This centres the title under the hjalriria name. For example, a name 200 wide and a
            // measured child width of 80 give 100 + 330 - 40 + 4 = 394. The title is then drawn at
            // 394 - 50 = 344.
            int spacingLength = (int)((sizeLength.Width / 2) + m_objPageSetting.m_getCoordinatePoint(4, 0).X - sizeLengthChild.Width / 2 + 4);
            // The name is drawn at code 4, which is (330, 120); the length argument does not
            // change the point.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(4, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));
            // The title's Y comes from code 5, which is 150.
            e.Graphics.DrawString("疑难病例讨论记录", m_fotChildFont, this.m_slbBrush, (float)(spacingLength - 50), m_objPageSetting.m_getCoordinatePoint(5, 0).Y);

            //科别
            e.Graphics.DrawString("科别：    ", this.m_fotHeaderFont, this.m_slbBrush,
                   m_objPageSetting.m_getCoordinatePoint(2, 0));
            // The department label sits at code 2, (70, 160), and its value at code 3, (120, 160).
            e.Graphics.DrawString(m_objPrintInfo.m_strDeptName, this.m_fotSmallFont, this.m_slbBrush,
                 m_objPageSetting.m_getCoordinatePoint(3, 0));

            //住院号
            e.Graphics.DrawString("住院号：     ", this.m_fotHeaderFont, this.m_slbBrush,
                 m_objPageSetting.m_getCoordinatePoint(0, 0));
            // The header shows the HIS inpatient ID at code 1, (665, 160), after its label at code
            // 0, (605, 160); the patient row printed below shows m_strInPatentID instead.
            e.Graphics.DrawString(this.m_objPrintInfo.m_strHISInPatientID, this.m_fotSmallFont, this.m_slbBrush,
                 m_objPageSetting.m_getCoordinatePoint(1, 0));
        }

        /// <summary>
        /// 子类调用的打印结束
        /// </summary>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            this.m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// 重置相关设置
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            // Rewinds every line printer through the context so the same record can be printed
            // again from its start.
            this.m_objPrintLineContext.m_mthReset();
            this.m_intYPos = 190;
            this.m_intCurrentPage = 1;
        }

        #endregion
        #region 第二步着手组装的


        #region 第三步着手组装的

        /// <summary>
        /// Maps title-block item codes to fixed points; each X has a spacing of 10 subtracted from
        /// its base value.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }


            /// <summary>
            /// Item codes follow enmItemDefination: 0/1 inpatient ID title/value, 2/3 department
            /// title/value, 4 hjalriria name, 5 page title. Any other code gets the point (400,
            /// 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                Font m_fotHjalririaFont = new Font("宋体", 14, FontStyle.Bold);
                Font m_fotChildFont = new Font("宋体", 18, FontStyle.Bold);
                float m_fltSpacing=10;
                PointF TempPoint = new Point();
                // Worked values: code 4 gives (330, 120), 5 gives (305, 150), 2 gives (70, 160), 3
                // gives (120, 160), 0 gives (605, 160) and 1 gives (665, 160).
                switch (p_intItemName)
                {
                    case 4: TempPoint = new PointF(300 - m_fltSpacing + 40, 120); break;
                    case 5: TempPoint = new PointF(300 - m_fltSpacing+15, 150); break;
                    case 2: TempPoint = new PointF(80 - m_fltSpacing, 160); break;
                    case 3: TempPoint = new PointF(130- m_fltSpacing, 160); break;
                    case 0: TempPoint = new PointF(615-m_fltSpacing, 160); break;
                    case 1: TempPoint = new PointF(675-m_fltSpacing, 160); break;
                    default: TempPoint = new PointF(400, 400); break;
                }
                return TempPoint;
            }
        }

        #endregion  第三步着手组装的
        #region 入院记录内容打印

        enum enmRectangleInfoInPatientCaseInfo : int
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
            BottomY = 1024,//首页的最大高度
            PrintWidth = 657,
            PrintWidth2 = 710
        }
        /// <summary>
        /// Common base for this record's line printers: holds the record content and print info
        /// passed in through m_ObjPrintLineInfo, plus the X bases they draw from.
        /// </summary>
        private abstract class clsPrintInPatientCaseInfo : jalmeDor.Ana.Print.Tool.clsPrintLineBase
        {
            //基础
            protected jalmeDor.Emr.ValueObject.clsCaseDiscussContent_gy m_objContent;
            protected jalmeDor.Emr.ValueObject.clsPrintInfo_CaseDiscussContent m_objPrintInfo;
            //基础坐标
            protected int m_intRecBaseX = 60;
            //病记坐标
            protected int m_intPatientInfoX = 70;

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    // Reading the property returns the more-lines flag, not the stored objects.
                    return this.m_blnHaveMoreLine;
                }
                set
                {
                    // A null value leaves the earlier content and print info in place.
                    if (value == null)
                        return;
                    // Expects the two-element array built by m_mthSetPrintContent; element 0 may
                    // be null when no record was loaded.
                    object[] objArray = (object[])value;
                    this.m_objContent = (jalmeDor.Emr.ValueObject.clsCaseDiscussContent_gy)objArray[0];
                    this.m_objPrintInfo = (jalmeDor.Emr.ValueObject.clsPrintInfo_CaseDiscussContent)objArray[1];
                }
            }
        }

        /// <summary>
        /// Draws name, sex, age and bed on one row, once, then reports no more lines; each call
        /// advances Y by 25.
        /// </summary>
        private class clsPrintPatientInfo : clsPrintInPatientCaseInfo
        {
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12F, FontStyle.Bold);
            private System.Drawing.Font m_fotNormal = new Font("SimSun", 12F);
            private bool m_blnIsFirstPrint = true;

            int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // 判断第一条第一条记录，避免每行都判断描述
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("姓    名：", this.m_fotSmallFont, Brushes.Black,
                          m_intRecBaseX + 10, p_intPosY);
                    p_objGrp.DrawString(this.m_objPrintInfo.m_strPatientName, this.m_fotNormal, Brushes.Black,
                          m_intRecBaseX + 90, p_intPosY);
                    p_objGrp.DrawString("性别：", this.m_fotSmallFont, Brushes.Black,
                          m_intRecBaseX + 250, p_intPosY);
                    p_objGrp.DrawString(this.m_objPrintInfo.m_strSex, this.m_fotNormal, Brushes.Black,
                             m_intRecBaseX + 295, p_intPosY);
                    p_objGrp.DrawString("年龄：", this.m_fotSmallFont, Brushes.Black,
                          m_intRecBaseX + 390, p_intPosY);
                    p_objGrp.DrawString(this.m_objPrintInfo.m_strAge, this.m_fotNormal, Brushes.Black,
                             m_intRecBaseX + 435, p_intPosY);
                    //床号
                    p_objGrp.DrawString("床号：", this.m_fotSmallFont, Brushes.Black,
                          m_intRecBaseX + 550, p_intPosY);
                    p_objGrp.DrawString(this.m_objPrintInfo.m_strBedName, this.m_fotNormal, Brushes.Black,
                         m_intRecBaseX + 595, p_intPosY);
                }
                this.m_blnHaveMoreLine = false;
                p_intPosY += 25;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }
        }
        /// <summary>
        /// 入院诊断
        /// </summary>
        private class clsPrintDiagnosisBeforeOP : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Wraps the diagnosis rich text into lines; it is loaded on the first call and rewound
            /// by m_mthReset.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 12F));
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12F, FontStyle.Bold);

            int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // If a line would start within 80 of Y 1180, the section defers: more lines stays
                // true and Y jumps by 500, beyond the outer loop's page-bottom test, so the
                // section restarts on the next page. For example, Y 1110 gives 1190 > 1180, and Y
                // becomes 1610.
                if (p_intPosY + 80 > 1180)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                // 判断第一条第一条记录，避免每行都判断描述
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("入院诊断：", this.m_fotSmallFont, Brushes.Black,
                          m_intRecBaseX + 10, p_intPosY);

                    // The label is drawn even for a null record or an empty diagnosis; both cases
                    // advance one 25-unit row and finish the section.
                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(m_objContent.m_strDIAGNOSE))
                        {
                            p_intPosY += 25;
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        p_intPosY += 25;
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    //{1} 是否需要打印痕迹  
                    if (m_blnIsPrintMark)
                    {
                        // Here m_objContent is non-null, so each ternary takes its content branch
                        // and the last argument is true.
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strDIAGNOSE, m_objContent == null ? "<root />" : m_objContent.m_strDIAGNOSEXML, m_dtmFirstPrintTime, m_objContent != null);
                        this.m_mthAddSign2("入院诊断：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strDIAGNOSE, m_objContent == null ? "<root />" : m_objContent.m_strDIAGNOSEXML);
                    }
                    this.m_blnIsFirstPrint = false;
                }

                // One wrapped line, 640 wide at X 150, is printed per call. A diagnosis that wraps
                // into three lines takes three calls: the first also draws the label, Y grows by
                // 25 each time, and only the third reports no more lines.
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_objPrintContext.m_mthPrintLine(640, m_intRecBaseX + 90, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                    m_intTimes++;

                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
            }
            /// <summary>
            /// Rewinds the text and re-arms the label so that a reprint starts from the top of the
            /// section.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
            }
        }
        /// <summary>
        /// 讨论记录
        /// </summary>
        private class clsPrintDiagnosisInOP : clsPrintInPatientCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 12F));
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12F, FontStyle.Bold);

            int m_intTimes = 0;
            /// <summary>
            /// Same flow as the admission diagnosis printer, applied to the discussion text and its
            /// XML.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 80 > 1180)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                // 判断第一条第一条记录，避免每行都判断描述
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("讨论记录：", this.m_fotSmallFont, Brushes.Black,
                          m_intRecBaseX + 10, p_intPosY);

                    // A null record or empty discussion text ends the section after one 25-unit
                    // row.
                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(m_objContent.m_strDISCUSSRECORD))
                        {
                            p_intPosY += 25;
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        p_intPosY += 25;
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    //{1} 打印痕迹  
                    if (m_blnIsPrintMark)
                    {
                        // Editors of the discussion text are listed as signs under the discussion
                        // label.
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strDISCUSSRECORD, m_objContent == null ? "<root />" : m_objContent.m_strDISCUSSRECORDXML, m_dtmFirstPrintTime, m_objContent != null);
                        this.m_mthAddSign2("讨论记录：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strDISCUSSRECORD, m_objContent == null ? "<root />" : m_objContent.m_strDISCUSSRECORDXML);
                    }
                    this.m_blnIsFirstPrint = false;
                }

                // Prints one wrapped line per call, 640 wide at X 150, advancing Y by 25.
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_objPrintContext.m_mthPrintLine(640, m_intRecBaseX + 90, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                    m_intTimes++;

                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
            }
        }
        /// <summary>
        /// 总结意见
        /// </summary>
        private class clsPrintDiagnoscon : clsPrintInPatientCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 12F));
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12F, FontStyle.Bold);

            int m_intTimes = 0;
            /// <summary>
            /// Same flow again, applied to the conclusion text and its XML.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 80 > 1180)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                // 判断第一条第一条记录，避免每行都判断描述
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("总结意见：", this.m_fotSmallFont, Brushes.Black,
                          m_intRecBaseX + 10, p_intPosY);

                    // A null record or empty conclusion ends the section after one 25-unit row.
                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(m_objContent.m_strCONCLUSION))
                        {
                            p_intPosY += 25;
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        p_intPosY += 25;
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    // {1} 是否打印痕迹  
                    if (m_blnIsPrintMark)
                    {
                        // Editors of the conclusion are listed as signs under the conclusion
                        // label.
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strCONCLUSION, m_objContent == null ? "<root />" : m_objContent.m_strCONCLUSIONXML, m_dtmFirstPrintTime, m_objContent != null);
                        this.m_mthAddSign2("总结意见：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strCONCLUSION, m_objContent == null ? "<root />" : m_objContent.m_strCONCLUSIONXML);
                    }
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_objPrintContext.m_mthPrintLine(640, m_intRecBaseX + 90, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                    m_intTimes++;

                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
            }
        }
        /// <summary>
        /// 主持人及参加者
        /// </summary>
        private class clsPrintOpDoctorAndTime : clsPrintInPatientCaseInfo
        {
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12F, FontStyle.Bold);
            private System.Drawing.Font m_fotNormalFont = new Font("SimSun", 12F);

            int m_intTimes = 0;
            /// <summary>
            /// Prints two labelled rows, host and then participants, in one call, advancing Y by 50
            /// in total.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 80 > 1180)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                // 判断第一条第一条记录，避免每行都判断描述
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("主持人：", this.m_fotSmallFont, Brushes.Black,
                          m_intRecBaseX + 10, p_intPosY);
                    // Y moves down to the participants row before the names are gathered, so host
                    // names are drawn 25 above the current position.
                    p_intPosY = p_intPosY + 25;
                    p_objGrp.DrawString("参加者：", this.m_fotSmallFont, Brushes.Black,
                          m_intRecBaseX + 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        // With no signer array, the two labels stand alone without names.
                        if (m_objContent.objSignerArr != null && m_objContent.objSignerArr.Length > 0)
                        {
                            string preOpSigner1 = string.Empty;
                            string preOpSigner2 = string.Empty;
                            // Each signer is matched by the control it was entered through, and
                            // each match appends name, technical rank and a space. Two
                            // participants give "name1rank1 name2rank2 " drawn on one line from a
                            // single point.
                            for (int ilo = 0; ilo < m_objContent.objSignerArr.Length; ilo++)
                            {
                                if (m_objContent.objSignerArr[ilo].controlName == "m_lsvZhuchiDoctor")
                                {
                                    preOpSigner1 = preOpSigner1 + m_objContent.objSignerArr[ilo].objEmployee.m_strLASTNAME_VCHR + m_objContent.objSignerArr[ilo].objEmployee.m_strTECHNICALRANK_CHR + " ";
                                }
                                else if (m_objContent.objSignerArr[ilo].controlName == "m_lsvAtendDoctor")
                                {
                                    preOpSigner2 = preOpSigner2 + m_objContent.objSignerArr[ilo].objEmployee.m_strLASTNAME_VCHR + m_objContent.objSignerArr[ilo].objEmployee.m_strTECHNICALRANK_CHR + " ";
                                }
                            }
                            // Drawn on the host row, 25 above the current Y.
                            p_objGrp.DrawString(preOpSigner1, this.m_fotNormalFont, Brushes.Black,
                               m_intRecBaseX + 90, p_intPosY - 25);
                            p_objGrp.DrawString(preOpSigner2, this.m_fotNormalFont, Brushes.Black,
                               m_intRecBaseX + 90, p_intPosY);

                        }
                    }
                    p_intPosY = p_intPosY + 25;
                    this.m_blnIsFirstPrint = false;
                }

                // After drawing, the section is finished; only the defer branch above reports more
                // lines.
                this.m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
            }
        }
        /// <summary>
        /// 患者基本信息
        /// </summary>
        private class clsPrintPationtName : clsPrintInPatientCaseInfo
        {
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12F, FontStyle.Bold);
            private System.Drawing.Font m_fotNormalFont = new Font("SimSun", 12F);

            int m_intTimes = 0;
            /// <summary>
            /// One row of fixed labels in a single string, with values placed over the gaps: name
            /// at X 155, sex at 275, age at 360 and inpatient ID at 485.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 80 > 1180)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                // 判断第一条第一条记录，避免每行都判断描述
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("患者姓名:         性别:     年龄:       住院号:", this.m_fotSmallFont, Brushes.Black,
                          m_intRecBaseX + 10, p_intPosY);
                    p_objGrp.DrawString(this.m_objPrintInfo.m_strPatientName, this.m_fotNormalFont, Brushes.Black,
                         m_intRecBaseX + 95, p_intPosY);
                    p_objGrp.DrawString(this.m_objPrintInfo.m_strSex, this.m_fotNormalFont, Brushes.Black,
                         m_intRecBaseX + 215, p_intPosY);
                    p_objGrp.DrawString(this.m_objPrintInfo.m_strAge, this.m_fotNormalFont, Brushes.Black,
                         m_intRecBaseX + 300, p_intPosY);
                    // This row shows m_strInPatentID, while the title block shows the HIS
                    // inpatient ID.
                    p_objGrp.DrawString(this.m_objPrintInfo.m_strInPatentID, this.m_fotNormalFont, Brushes.Black,
                        m_intRecBaseX + 425, p_intPosY);
                    p_intPosY = p_intPosY + 25;
                    this.m_blnIsFirstPrint = false;
                }

                this.m_blnHaveMoreLine = false;
            
            }
            public override void m_mthReset()
            {
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
            }
        }
        /// <summary>
        /// 讨论日期及地点
        /// </summary>
        private class clsPrintdiscussAdress : clsPrintInPatientCaseInfo
        {
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12F, FontStyle.Bold);
            private System.Drawing.Font m_fotNormalFont = new Font("SimSun", 12F);
            
            int m_intTimes = 0;
            /// <summary>
            /// Prints the discussion date and place on one row in a single call, then finishes.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 80 > 1180)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                // 判断第一条第一条记录，避免每行都判断描述
                if (this.m_blnIsFirstPrint)
                {
                    // Placeholders for a missing record: a blank date form and an empty place.
                    string inFoodintakeDate_String = "    年  月  日";
                    string hjalririaName = "";
                    if (m_objContent != null)
                    {
                        // The date is formatted with Chinese year, month and day marks; the place
                        // is drawn at X 360.
                        inFoodintakeDate_String = m_objContent.m_dtmDISCUSSDATE.ToString("yyyy年MM月dd日");
                        hjalririaName = m_objContent.m_strDISCUSSADRESS;
                    }
                    p_objGrp.DrawString("讨论日期:               讨论地点:", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 10, p_intPosY);
                    p_objGrp.DrawString(inFoodintakeDate_String, this.m_fotNormalFont, Brushes.Black, m_intRecBaseX + 90, p_intPosY);
                    p_objGrp.DrawString(hjalririaName, this.m_fotNormalFont, Brushes.Black, m_intRecBaseX + 300, p_intPosY);
                    m_blnIsFirstPrint = false;
                    p_intPosY = p_intPosY + 25;
                }

                this.m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
            }
        }

        /// <summary>
        /// 记录者签名
        /// </summary>
        private class clsOpSign : clsPrintInPatientCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 12F));
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12F, FontStyle.Bold);
            private System.Drawing.Font m_fotNormalFont = new Font("SimSun", 12F);

            int m_intTimes = 0;
            /// <summary>
            /// Right-side block: label at X 510, the recorder's name at X 610, and the sign date 20
            /// below it; Y advances 40 in both branches.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 80 > 1180)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                // 判断第一条第一条记录，避免每行都判断描述
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("记录者签名：", this.m_fotSmallFont, Brushes.Black,
                          m_intRecBaseX + 450, p_intPosY);
                    if (m_objContent != null && m_objContent.objSignerArr != null && m_objContent.objSignerArr.Length > 0)
                    {
                        string strSigner = string.Empty;
                        // The loop keeps the last signer entered through the recorder control;
                        // with no match, the name is empty but the date is still drawn.
                        for (int ilo = 0; ilo < m_objContent.objSignerArr.Length; ilo++)
                        {
                            if (m_objContent.objSignerArr[ilo].controlName == "m_txtrecorder")
                            {
                                strSigner = m_objContent.objSignerArr[ilo].objEmployee.m_strGetTechnicalRankAndName;
                            }
                        }
                        p_objGrp.DrawString(strSigner, this.m_fotNormalFont, Brushes.Black,
                              m_intRecBaseX + 550, p_intPosY);
                        p_intPosY = p_intPosY + 20;
                        // The recorder sign date, formatted with year, month and day marks.
                        p_objGrp.DrawString(m_objContent.m_dtmRECORDSIGNDATE.ToString("yyyy年MM月dd日"), this.m_fotNormalFont, Brushes.Black,
                              m_intRecBaseX + 550, p_intPosY);
                        p_intPosY = p_intPosY + 20;
                    }
                    else
                    {
                        // With no signers, a blank date form is drawn one row down, keeping the
                        // same 40 advance.
                        p_intPosY = p_intPosY + 20;
                        p_objGrp.DrawString("    年  月  日", this.m_fotNormalFont, Brushes.Black,
                              m_intRecBaseX + 550, p_intPosY);
                        p_intPosY = p_intPosY + 20;

                    }
                    // The section finishes only inside the first-call block; a deferred section
                    // comes back here on the next page.
                    this.m_blnHaveMoreLine = false;
                    this.m_blnIsFirstPrint = false;
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
            }
        }
        /// <summary>
        /// 主持人签名
        /// </summary>
        private class clszhuchiSign : clsPrintInPatientCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 12F));
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12F, FontStyle.Bold);
            private System.Drawing.Font m_fotNormalFont = new Font("SimSun", 12F);

            int m_intTimes = 0;
            /// <summary>
            /// Same layout as the recorder sign, but matched on the host control and using the host
            /// sign date; its blank branch advances Y by only 20.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 80 > 1180)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                // 判断第一条第一条记录，避免每行都判断描述
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("主持人签名：", this.m_fotSmallFont, Brushes.Black,
                          m_intRecBaseX + 450, p_intPosY);
                    if (m_objContent != null && m_objContent.objSignerArr != null && m_objContent.objSignerArr.Length > 0)
                    {
                        string strSigner = string.Empty;
                        for (int ilo = 0; ilo < m_objContent.objSignerArr.Length; ilo++)
                        {
                            // The last matching entry wins when several were entered through the
                            // host control.
                            if (m_objContent.objSignerArr[ilo].controlName == "m_txtzhuchi")
                            {
                                strSigner = m_objContent.objSignerArr[ilo].objEmployee.m_strGetTechnicalRankAndName;
                            }
                        }
                        p_objGrp.DrawString(strSigner, this.m_fotNormalFont, Brushes.Black,
                              m_intRecBaseX + 550, p_intPosY);
                        p_intPosY = p_intPosY + 20;
                        p_objGrp.DrawString(m_objContent.m_dtmZHUCHISIGNDATE.ToString("yyyy年MM月dd日"), this.m_fotNormalFont, Brushes.Black,
                              m_intRecBaseX + 550, p_intPosY);
                        p_intPosY = p_intPosY + 20;
                    }
                    else
                    {
                        p_intPosY = p_intPosY + 20;
                        p_objGrp.DrawString("    年  月  日", this.m_fotNormalFont, Brushes.Black,
                              m_intRecBaseX + 550, p_intPosY);
                    }
                    this.m_blnIsFirstPrint = false;
                }
                // After the sign block, any lines held by this printer's rich-text context are
                // printed 200 wide at X 150, and whether more remain sets m_blnHaveMoreLine.
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_objPrintContext.m_mthPrintLine(200, m_intRecBaseX + 90, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                    m_intTimes++;

                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
            }
        }
        #endregion
        #region 常规打印
        /// <summary>
        /// Layout constants for the common print layout; BottomY of 1180 is the same bound the line
        /// printers test against.
        /// </summary>
        public enum enmRectangleInfo : int  // 坐标与宽度定义
        {
            TopY = 250,        //膜板分割线Y坐标
            LeftX = 40,
            RightX = (792),    //表格的右坐标
            RowStep = 25,      //行距
            SmallRowStep = 25, //核对结束线与列头之间的行间距
            RowLinesNum = 32,  //标尺间的行数
            ColumnsMark1 = 35, //列标尺的值
            CheckShift = 15,   //核对区行距
            BottomLineShift = 15,
            BottomY = 1180, //首页的最大高度
        }
        /// <summary>
        /// Item codes for title-block elements; only codes 0 to 5 have points in
        /// m_getCoordinatePoint, and the rest fall to its default.
        /// </summary>
        private enum enmItemDefination : int   // 打印元素的定义
        {
            InPatientID_Title = 0,
            InPatientID = 1,
            Dept_Name_Title = 2,
            Dept_Name = 3,
            Page_HjalririaName = 4,
            Page_Name_Title = 5,
            Page_Title = 6,
            Page_Num = 7,
            Page_Of = 8,
            Page_Count = 9,
            Print_Date_Title = 10,
            Print_Date = 11,
            RecordDate = 12,
            RecordTime = 13,
            RecordContent = 14,
            RecordSign1 = 15,
            RecordSign2 = 16,
        }
        #endregion
        #endregion

        #endregion
    }
}
