/*
 * Prints a death-case discussion record as a ruled form with these parts: a title, a patient
 * header row, fixed rows for death time and cause, discussion time, place and chair, and
 * attendees, then flowing speech and conclusion text, signatures and a page-number footer. Data
 * comes in one of two ways. On the database path, m_mthSetPrintInfo runs first and
 * m_objGetPrintInfo then triggers m_mthInitPrintContent once. Otherwise a ready print-info object
 * is passed to m_mthSetPrintContent(object). Both paths end in the private m_mthSetPrintContent,
 * which builds one clsPrintContext over five nested line printers that share the record and the
 * print-info object. The print events then run m_mthInitPrintTool, m_mthPrintPage once per page
 * and m_mthEndPrint, with m_intYPos and m_intCurrentPage carrying position and page count between
 * pages.
 */
using System;
using System.Text;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using System.Drawing;
using static jalmeDor.Base.Control.ctlRichTextBox;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;


using System.Drawing.Printing;
namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// Per-job state lives in instance fields: print info, record, print context, y position and
    /// page number. m_blnIsPrintMark and the two item-head fonts are static, so every instance
    /// shares them.
    /// </summary>
    public class clsDeathDiscussPrintTool_obdatix : infPrintRecord
    {
        /// <summary>
        /// Keys for m_getCoordinatePoint, passed as int. Values with no case there, such as
        /// Page_Title, Page_Num, Print_Date, RecordContent and the two RecordSign values, all get
        /// the default point (380, 400).
        /// </summary>
        private enum enmItemDefination
            : int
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
            NativePlace_Name_Title = 18,
            NativePlace_Name = 19,
            Print_Date_Title = 20,
            Print_Date = 21,
            Job_Title = 22,
            Job = 23,
            RecordDate = 24,
            RecordTime = 25,
            RecordContent = 26,
            Married_Title = 27,
            Married = 28,
            RecordSign1 = 29,
            RecordSign2 = 30,
        }

        #region 打印参数定义
        /// <summary>
        /// Created by m_mthInitPrintTool and read by m_mthPrintTitleInfo, so the tool must be
        /// initialised before the first page is printed.
        /// </summary>
        private clsDeathDiscussPrintTool_obdatix.clsPrintPageSettingForRecord m_objPageSetting;
        /// <summary>
        /// Set from system setting "3012" each time m_mthSetPrintInfo runs. Because it is static,
        /// the last value read applies to every instance, and clsPrintDeathDate reads it when it
        /// sets up the death-reason text.
        /// </summary>
        public static bool m_blnIsPrintMark = true;
        /// <summary>
        /// Page geometry in printer units. m_mthPrintMainRectangle and the nested printers repeat
        /// TopY, LeftX, RightX and BottomY as literals, so a change here has to be made there by
        /// hand as well.
        /// </summary>
        public enum enmRectangleInfo
            : int
        {
            TopY = 190,
            LeftX = 20,
            RightX = 772,
            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1025,
            /* 最大页底线位置 */ 
        }
        /// <summary>
        /// Fixed layout table for the title and the patient header row.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {

            }

            /// <summary>
            /// Maps an item key to a fixed point and depends only on p_intItemName. Most header
            /// items sit at y 200, and many x values are shifted left by offx plus 20; for example,
            /// Name_Title gives 60 - 10 - 20 = 30 and Name gives 150 - 10 - 20 = 120.
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName,int m_length)
            {
                Font l_fotTitle = new Font("宋体", 14f, FontStyle.Bold);
                Font hktjfont = new Font("宋体", 18f, FontStyle.Bold);
                float offx = 10f;
                switch (p_intItemName)
                {
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Page_HjalririaName:
                        return new PointF(340 - offx - 20, 120);
                        
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Page_Name_Title:
                        return new PointF(340 - offx - 20, 150);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Name_Title:
                        return new PointF(60 - offx - 20, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Name:
                        return new PointF(150 - offx - 20, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Sex_Title:
                        return new PointF(235 - offx - 20, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Sex:
                        return new PointF(295 - offx - 20, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Age_Title:
                        return new PointF(340 - offx - 20, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Age:
                        return new PointF(395 - offx - 20, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Dept_Name_Title:
                        return new PointF(360, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Dept_Name:
                        return new PointF(410, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.NativePlace_Name_Title:
                        return new PointF(390, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.NativePlace_Name:
                        return new PointF(440, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.BedNo_Title:
                        return new PointF(450, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.BedNo:
                        return new PointF(500, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Job_Title:
                        return new PointF(500, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Job:
                        return new PointF(550, 200);
                    // The InPatientID_Title and InPatientID points are where m_mthPrintTitleInfo
                    // draws the admission-date label and the admission date, at x 560 and 645.
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.InPatientID_Title:
                        return new PointF(590 - offx - 20, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.InPatientID:
                        return new PointF(675 - offx - 20, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Married_Title:
                        return new PointF(690 - offx - 20, 200);
                    case (int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Married:
                        return new PointF(745 - offx - 20, 200);
                    // Reached by every key without its own case.
                    default:
                        return new PointF(380, 400);
                }

            }
        }
        #endregion
        /// <summary>
        /// Outer row step of 30. It is added to y before the death-time row, after the discussion
        /// rows, after each text line and before the signatures. Inside the nested printers an
        /// unqualified m_intRecBaseX means their own 40.
        /// </summary>
        private const int m_intRecBaseX = 30;
        private clsDiseaseTrackDomain m_objRecordsDomain;

        /// <summary>
        /// True on the database path and false after m_mthSetPrintContent(object). m_mthEndPrint
        /// writes the first-print date only when it is true.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        private clsPrintInfo_DeathCaseDiscussRecord m_objPrintInfo;//打印其它项的部分容器类
        private clsDeadCaseDiscussRecord_VO m_objRecordContent;
        private clsEmrPatient_VO m_objPatient;

        /// <summary>
        /// Lets m_objGetPrintInfo run m_mthInitPrintContent at most once after each
        /// m_mthSetPrintInfo. Both content setters clear it.
        /// </summary>
        private bool m_blnWantInit = true;
        private DateTime m_dtmOutDate = DateTime.MinValue;

        /// <summary>
        /// The value m_mthEndPrint stores as the first-print date; m_mthSetPrintValue fills it in.
        /// </summary>
        private DateTime dtmFirstPrintTime = DateTime.MinValue;

        private string m_strRegisterID = string.Empty;

        /// <summary>
        /// Built by the private m_mthSetPrintContent. m_mthPrintPageSub uses it without a null
        /// check, so one of the content setters must run before the first page.
        /// </summary>
        protected clsPrintContext m_objPrintLineContext;

        /// <summary>
        /// Page number shown in the footer. It starts at 1, goes up by one at each page break and
        /// is set back to 1 after the last page.
        /// </summary>
        private int m_intCurrentPage = 1;//根据每页的行数来计算
        /// <summary>
        /// Start y of 205. The death-time printer adds 30 before drawing, which puts its row at
        /// 235, just under the header row that ends at 225.
        /// </summary>
        private int m_intYPos = 205;

        #region 字体定义
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotHjalririaFont;
        private Font m_fotChildFont;
        public static Font m_fotItemHead;
        public static Font m_fotItemHead_bed;
        private Font m_fotSmallFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        #endregion
        public clsDeathDiscussPrintTool_obdatix()
        { }
        /// <summary>
        /// Fills a new print-info object from the patient and the open date, and sets both flags so
        /// the next m_objGetPrintInfo loads the record again. With a null patient every string is
        /// empty and the dates are DateTime.MinValue, so m_mthInitPrintContent later skips the
        /// database read.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;
            //设置打印所用的其它非表单
            this.m_objPatient = p_objPatient;
            this.m_objPrintInfo = new clsPrintInfo_DeathCaseDiscussRecord();
            if (m_objPatient != null)
            {
                string mar_Beds = "";
                string mar_Dept = "";
                string mar_Area = "";
                clsMessageDomain mar_objDomain = new clsMessageDomain();
                // Looks up bed, department and area as of the open date, keyed by the patient's
                // register ID.
                mar_objDomain.m_lngGetmessagebyid(m_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate, out mar_Beds, out mar_Dept, out mar_Area);
              
                // All or nothing: if any of the three looked-up values is empty, all three come
                // from the patient object instead, with the bed taken from m_strCODE_CHR, so
                // values from the two sources are never mixed.
                if (mar_Beds != "" && mar_Dept != "" && mar_Area != "")
                {
                    m_objPrintInfo.m_strBedName = mar_Beds;
                    m_objPrintInfo.m_strDeptName = mar_Dept;
                    m_objPrintInfo.m_strAreaName = mar_Area;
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
            m_objPrintInfo.m_strInPatentID = (m_objPatient != null) ? m_objPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = (m_objPatient != null) ? m_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = (m_objPatient != null) ? m_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = (m_objPatient != null) ? m_objPatient.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_dtmInPatientDate = (m_objPatient != null) ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_dtmHISInDate = (m_objPatient != null) ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_strHISInPatientID = (m_objPatient != null) ? m_objPatient.m_strHISInPatientID : "";
            // The register ID is the key for reading the record in m_mthInitPrintContent and for
            // writing the first-print date in m_mthEndPrint.
            this.m_strRegisterID = (m_objPatient == null) ? "" : m_objPatient.m_strREGISTERID_CHR;
            m_mthGetPrintMarkConfig();
        }
        /// <summary>
        /// Only the exact value "0" turns print marks off. Any other result, including an empty
        /// string, turns them on.
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            string l_printMarkFlag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (l_printMarkFlag == "0")
            {
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }
        /// <summary>
        /// Loads the record for the register ID and open date, fixes the first-print time and
        /// builds the line printers. Clearing m_blnWantInit first means a missing m_mthSetPrintInfo
        /// shows a message once and is not retried on every m_objGetPrintInfo call.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            this.m_blnWantInit = false;
            if (this.m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            clsTrackRecordContent l_objRecordContent = new clsTrackRecordContent();
            // Without an inpatient ID or a real open date no query is made. The record stays null,
            // and each nested printer then reports no lines.
            if (this.m_objPrintInfo.m_strInPatentID == "" || this.m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                this.m_objRecordContent = null;
            }
            else
            {
                // The domain object is kept because m_mthEndPrint uses it to write the first-print
                // date. It is created only here, and m_mthEndPrint reaches it only when the record
                // is non-null, which on the database path requires this branch.
                this.m_objRecordsDomain = new clsDiseaseTrackDomain(jalmeDor.Emr.ValueObject.enmDiseaseTrackType.DeadCaseDiscuss);
                long l_lngRes = this.m_objRecordsDomain.m_lngGetRecordContent(this.m_strRegisterID, this.m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref l_objRecordContent);
                // When the record cannot be read, the record stays null and only the frame, header
                // and footer print.
                this.m_objRecordContent = (l_lngRes <= 0) ? null : (clsDeadCaseDiscussRecord_VO)l_objRecordContent;
            }
            // Storing the record in the print info lets a caller take the object from
            // m_objGetPrintInfo and later hand it back to m_mthSetPrintContent(object) with the
            // record attached.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;

            m_mthSetPrintValue();

            // The context gets the print info's m_dtmFirstPrintDate, not dtmFirstPrintTime.
            m_mthSetPrintContent(this.m_objRecordContent, this.m_objPrintInfo.m_dtmFirstPrintDate);
            this.m_blnIsFromDataSource = true;
        }

        /// <summary>
        /// Picks the time that m_mthEndPrint will store. It uses the record's saved first-print
        /// date when there is one; otherwise it uses the moment this method runs, so a first print
        /// is stamped with the time the content was prepared.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            dtmFirstPrintTime = DateTime.Now;

            if ((m_objRecordContent != null) && (m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue))
            {
                dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
            }
        }

        public void m_mthSetOutDateValue(DateTime p_dtmOutDate)
        {
            m_dtmOutDate = p_dtmOutDate;
        }
        /// <summary>
        /// The path for a caller that already holds a print-info object. The check compares the
        /// runtime type's simple name, so only an object whose class is named exactly
        /// clsPrintInfo_DeathCaseDiscussRecord passes, and a derived class is rejected. Clearing
        /// m_blnIsFromDataSource makes m_objGetPrintInfo return the object as given and makes
        /// m_mthEndPrint skip the database write.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            this.m_blnWantInit = false;
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_DeathCaseDiscussRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            this.m_blnIsFromDataSource = false;
            this.m_objPrintInfo = (clsPrintInfo_DeathCaseDiscussRecord)p_objPrintContent;
            this.m_objRecordContent = m_objPrintInfo.m_objRecordContent;
            m_mthSetPrintValue();
            m_mthSetPrintContent(this.m_objPrintInfo.m_objRecordContent, this.m_objPrintInfo.m_dtmFirstPrintDate);
        }


        /// <summary>
        /// 主框架
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintMainRectangle(PrintPageEventArgs e)
        {
            //左边竖
            e.Graphics.DrawLine(m_GridPen, 20, 190, 20, 1025);
            //右边竖线
            e.Graphics.DrawLine(m_GridPen, 772, 190, 772, 1025);
            //最上面横的
            e.Graphics.DrawLine(m_GridPen, 772, 190, 20, 190);
            //最低下的横线
            e.Graphics.DrawLine(m_GridPen, 772, 1025, 20, 1025);
            //住院号下面的横线
            e.Graphics.DrawLine(m_GridPen, 20, 225, 772, 225);

            //中间竖线
            e.Graphics.DrawLine(m_GridPen, 108, 190, 108, 225);
            // These header-row dividers each sit just left of a point from m_getCoordinatePoint:
            // name 120, sex 205/265, age 310/365, bed 450/500, admission date 560/645. Moving a
            // header item means moving its divider too.
            e.Graphics.DrawLine(m_GridPen, 200, 190, 200, 225);
            e.Graphics.DrawLine(m_GridPen, 255, 190, 255, 225);
            e.Graphics.DrawLine(m_GridPen, 300, 190, 300, 225);
            e.Graphics.DrawLine(m_GridPen, 355, 190, 355, 225);
            e.Graphics.DrawLine(m_GridPen, 445, 190, 445, 225);
            e.Graphics.DrawLine(m_GridPen, 495, 190, 495, 225);
            e.Graphics.DrawLine(m_GridPen, 560, 190, 560, 225);
            e.Graphics.DrawLine(m_GridPen, 645, 190, 645, 225);
        }

        /// <summary>
        /// 打印容器
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // On the database path, a missing m_mthSetPrintInfo returns null. Otherwise the record
            // is loaded on the first call only; later calls return the same object until
            // m_mthSetPrintInfo runs again.
            if (this.m_blnIsFromDataSource)
            {
                if (this.m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                if (m_blnWantInit) m_mthInitPrintContent();
            }
            return this.m_objPrintInfo;
        }

        /// <summary>
        /// 初始化打印工具
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Header fonts. The nested printers create their own fonts and do not use these.
            this.m_fotTitleFont = new Font("宋体", 18, FontStyle.Bold);
            this.m_fotHeaderFont = new Font("宋体", 12, FontStyle.Bold);
            // Static, so every instance of this class sees the font set by whichever tool was
            // initialised last.
            m_fotItemHead = new Font("宋体", 12, FontStyle.Bold);
            
            m_fotItemHead_bed = new Font("宋体", 9);
            this.m_fotSmallFont = new Font("宋体", 12);
            this.m_fotHjalririaFont = new Font("宋体", 14, FontStyle.Bold);
            this.m_fotChildFont = new Font("宋体", 18, FontStyle.Bold);

            this.m_GridPen = new Pen(Color.Black, 1);
            this.m_slbBrush = new SolidBrush(Color.Black);

            // Must exist before m_mthPrintTitleInfo is called.
            this.m_objPageSetting = new clsDeathDiscussPrintTool_obdatix.clsPrintPageSettingForRecord(); 
        }
        /// <summary>
        /// Disposes the fonts, pen and brush created by m_mthInitPrintTool. The instance therefore
        /// needs m_mthInitPrintTool again before it can print another job.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            this.m_fotTitleFont.Dispose();
            this.m_fotHeaderFont.Dispose();
            this.m_fotSmallFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
            // Puts y back at the top so a following job does not start mid-page.
            this.m_intYPos = 205;
        }
        /// <summary>
        /// The argument must be a PrintEventArgs, or the cast throws InvalidCastException.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// The argument must be a PrintPageEventArgs, or the cast throws InvalidCastException.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// Writes the first-print date only for a record loaded from the database. The cast to
        /// PrintEventArgs happens only after the early-return checks pass.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == ""
                || m_objPrintInfo.m_objRecordContent == null)
                return;
            // A date is written only when the job was not cancelled and the record has no saved
            // date yet, so only the first completed print is recorded and later prints leave it
            // unchanged.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
            {
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(this.m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
            }
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {

        }
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        { }
        /// <summary>
        /// Prints one page. It draws the title and frame, then pulls lines from the context until
        /// the content ends or y passes 1005. On the last page it also prints signatures and the
        /// footer, then resets all paging state.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {

            m_mthPrintTitleInfo(e); //标题行
            m_mthPrintMainRectangle(e);//主框架
            // Passed to each line printer as p_fntNormalText; the nested printers here draw with
            // their own fonts instead.
            Font l_fotTitle = new Font("宋体", 10);
                while (m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, l_fotTitle);
                    int m_intMaxValue = 1005;
               
                    // Page break. With content left and y past 1005, the page gets its footer, y
                    // restarts at 235 and the page number goes up. The next call redraws title and
                    // frame and resumes the same context. For example, clsSpeakRecord at y 960
                    // pushes y to 1460, which ends the page here.
                    if (m_intYPos > m_intMaxValue && m_objPrintLineContext.m_BlnHaveMoreLine)
                    {
                        m_mthPrintFoot(e);
                        e.HasMorePages = true;
                        m_intYPos = 205+30;
                        m_intCurrentPage++;
                        return;
                    }
                }  //自由文本

                // A 30-unit gap before the signatures, which are stacked 15 units apart at x 40.
                // Signatures appear only on the last page, because every earlier page returns
                // before reaching this point.
                m_intYPos += m_intRecBaseX;
                Font l_fotSignFont = new Font("", 6);
                while (m_objPrintLineContext.m_BlnHaveMoreSign)
                {
                    m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, e.Graphics, l_fotSignFont);
                    m_intYPos = m_intYPos + 15;
                }//电子印章和手写的印章
         
           

            // After the last footer, the context, y and page number are reset. A second print of
            // the same object, for example after a preview, then starts again at page 1 with every
            // printer restarted.
            m_mthPrintFoot(e);

            //再调用这两个参数的reset函数（清除原先的值）
            m_objPrintLineContext.m_mthReset();


            //最后再把这两个参数的值还原
            this.m_intYPos = 205;

            this.m_intCurrentPage = 1;
        }

        /// <summary>
        /// Footer with the page number at a fixed distance of 90 above the page bottom. The number
        /// is drawn at x 405, inside the blank gap of the label string drawn at x 365.
        /// </summary>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {

            float xpos = 20;
            Font l_fotSmallRed = new Font("宋体", 12);
            e.Graphics.DrawString("第      页", l_fotSmallRed, Brushes.Black, 385-xpos, e.PageBounds.Height - 90);
            e.Graphics.DrawString(this.m_intCurrentPage.ToString(), l_fotSmallRed, Brushes.Black, 425 - xpos, e.PageBounds.Height - 90);


        }
        /// <summary>
        /// Draws the hjalriria name, the department title and the patient header items, taking
        /// every header position from m_objPageSetting.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            SizeF l_sizeF = e.Graphics.MeasureString(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);

            SizeF l_sizeF1 = e.Graphics.MeasureString("（" + m_objPrintInfo.m_strDeptName + "）死亡病例讨论记录", m_fotChildFont);

            // Centres the department title under the hjalriria name. With a name 200 wide, a title
            // 300 wide and the hjalriria x of 310 (340 - 10 - 20), this gives 100 + 310 - 150 + 4 =
            // 264, and the title is drawn at 254.
            int intXPos = (int)(l_sizeF.Width / 2 + m_objPageSetting.m_getCoordinatePoint((int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Page_HjalririaName, 0).X - l_sizeF1.Width / 2 + 4);
            #region 打印医院名称和 科室名称
            // When this derive-version check passes, both title lines use fixed coordinates (280,
            // 120) and (260, 150) instead of the computed centring.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LongFenInten))
            {
                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR,
                    m_fotHjalririaFont,
                    m_slbBrush,
                    280,
                    120);

                e.Graphics.DrawString("（" + m_objPrintInfo.m_strDeptName + "）死亡病例讨论记录", m_fotChildFont, this.m_slbBrush, 260, 150);

            }
            else
            {

                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR,
                    m_fotHjalririaFont, this.m_slbBrush,
                     this.m_objPageSetting.m_getCoordinatePoint((int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Page_HjalririaName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));

                e.Graphics.DrawString("（" + m_objPrintInfo.m_strDeptName + "）死亡病例讨论记录", m_fotChildFont, this.m_slbBrush, intXPos - 10,
                this.m_objPageSetting.m_getCoordinatePoint((int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Page_Name_Title, 0).Y);
            }
            #endregion
            //病人姓名
            e.Graphics.DrawString("病人姓名    ", m_fotItemHead, this.m_slbBrush
                , this.m_objPageSetting.m_getCoordinatePoint((int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Name_Title, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, this.m_slbBrush
                , this.m_objPageSetting.m_getCoordinatePoint((int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Name, 0));

            //性别
            e.Graphics.DrawString("性别     ", m_fotItemHead, this.m_slbBrush
                , this.m_objPageSetting.m_getCoordinatePoint((int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Sex_Title, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strSex, m_fotSmallFont, this.m_slbBrush
                , this.m_objPageSetting.m_getCoordinatePoint((int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Sex, 0));

            //年龄
            e.Graphics.DrawString("年龄     ", m_fotItemHead, this.m_slbBrush
                , this.m_objPageSetting.m_getCoordinatePoint((int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Age_Title, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strAge, m_fotSmallFont, this.m_slbBrush
                , this.m_objPageSetting.m_getCoordinatePoint((int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.Age, 0));

            e.Graphics.DrawString("床号     ", m_fotItemHead, this.m_slbBrush
                , this.m_objPageSetting.m_getCoordinatePoint((int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.BedNo_Title, 0));
            // For the one enmHjalriria value tested here, the bed value uses the 9-point
            // m_fotItemHead_bed font; all others use the 12-point small font.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Xie_Fang)
            {
                e.Graphics.DrawString(m_objPrintInfo.m_strBedName, m_fotItemHead_bed, this.m_slbBrush
                    , this.m_objPageSetting.m_getCoordinatePoint((int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.BedNo, 0));
            }
            else
                e.Graphics.DrawString(m_objPrintInfo.m_strBedName, m_fotSmallFont, this.m_slbBrush
                    , this.m_objPageSetting.m_getCoordinatePoint((int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.BedNo, 0));

            //入院日期
            e.Graphics.DrawString("入院日期     ", m_fotItemHead, this.m_slbBrush
                , this.m_objPageSetting.m_getCoordinatePoint((int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.InPatientID_Title, 0));
            // With no patient this date is DateTime.MinValue, which prints as year 0001.
            e.Graphics.DrawString(
                m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日")
                , m_fotSmallFont, this.m_slbBrush
                , this.m_objPageSetting.m_getCoordinatePoint((int)clsDeathDiscussPrintTool_obdatix.enmItemDefination.InPatientID, 0));
        }

        /// <summary>
        /// Builds the context that m_mthPrintPageSub walks through. It replaces any earlier
        /// context, so paging always starts from the first printer.
        /// </summary>
        private void m_mthSetPrintContent(clsDeadCaseDiscussRecord_VO p_objContent, DateTime p_dtmFirstPrintDate)
        {
            #region 必须按顺序加入！！！！！ ！！！ ！！！！
            // Each printer draws rule lines at fixed y values: 255 under the death-time row, 283
            // under the time/place/chair row and 315 under the attendees. Those lines only line up
            // with the text when the printers run in this order.
            this.m_objPrintLineContext = new clsPrintContext(new clsPrintLineBase[]{ 
                new clsPrintDeathDate(),
                new clsPrintDiscussDate(),
                new clsPrintDiscussMember(),
                new clsSpeakRecord(),
                new clsVerdict()
            });
            #endregion
            // Used by the signature loop in m_mthPrintPageSub after all text lines.
            this.m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // Element 0 must be the record and element 1 the print info, because
            // clsPrintCaseInfo's setter casts them by position. The record may be null.
            m_objPrintLineContext.m_ObjPrintLineInfo = new object[] { p_objContent, this.m_objPrintInfo };
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        #region private Class

        /// <summary>
        /// Base of the five line printers. Each one keeps its own first-print and more-lines state,
        /// and m_mthReset restores them between jobs.
        /// </summary>
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {
            protected clsDeadCaseDiscussRecord_VO m_objContent;
            protected clsPrintInfo_DeathCaseDiscussRecord m_objPrintInfo;
            /// <summary>
            /// In the nested print classes this field (40) hides the outer constant m_intRecBaseX
            /// (30). An unqualified m_intRecBaseX means 40 here, and
            /// clsDeathDiscussPrintTool_obdatix.m_intRecBaseX means 30.
            /// </summary>
            protected int m_intRecBaseX = 40;
            protected int m_intPatientInfoX = 70;
            /// <summary>
            /// The setter unpacks the two-element array; a null value is ignored and the previous
            /// record is kept. The getter returns the more-lines flag, not the stored objects.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_blnHaveMoreLine;
                }
                set
                {
                    if (value == null) return;
                    object[] l_objItems = (object[])value;
                    this.m_objContent = (clsDeadCaseDiscussRecord_VO)l_objItems[0];
                    m_objPrintInfo = (clsPrintInfo_DeathCaseDiscussRecord)l_objItems[1];
                }
            }
        }

        /// <summary>
        ///死亡时间
        /// </summary>
        private class clsPrintDeathDate : clsPrintCaseInfo
        {
            /// <summary>
            /// Number of death-reason lines drawn in the current pass. It is cleared on the first
            /// call and caps the reason at two lines.
            /// </summary>
            int intLine;
            /// <summary>
            /// Rich-text context holding the death reason, drawn in 9.7-point type.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            private Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            private bool m_blnIsFirstPrint = true;

            private void m_mthPrintMainRectangle(Graphics p_objGrp)
            {

                //第一条横线
               
                p_objGrp.DrawLine(this.m_GridPen, 20, 255, 772, 255);
                //第二条横线
                p_objGrp.DrawLine(this.m_GridPen, 20, 285, 772, 285);
                p_objGrp.DrawLine(this.m_GridPen, 20, 315, 772, 315);

                p_objGrp.DrawLine(this.m_GridPen, 108, 315, 108, 380);

                p_objGrp.DrawLine(this.m_GridPen, 622, 350, 772, 350);
                p_objGrp.DrawLine(this.m_GridPen, 108, 350, 502, 350);
                p_objGrp.DrawLine(this.m_GridPen, 502, 315, 502, 380);
                p_objGrp.DrawLine(this.m_GridPen, 622, 315, 622, 380);


                //第三条横线
                p_objGrp.DrawLine(this.m_GridPen, 20, 380, 772, 380);

                p_objGrp.DrawLine(this.m_GridPen, 108, 365, 108, 410);
                p_objGrp.DrawLine(this.m_GridPen, 230, 380, 230, 410);
                p_objGrp.DrawLine(this.m_GridPen, 320, 380, 320, 410);
                p_objGrp.DrawLine(this.m_GridPen, 410, 380, 410, 410);
                p_objGrp.DrawLine(this.m_GridPen, 502, 380, 502, 410);

                p_objGrp.DrawLine(this.m_GridPen, 585, 380, 585, 410);
                p_objGrp.DrawLine(this.m_GridPen, 672, 380, 672, 410);

                p_objGrp.DrawLine(this.m_GridPen, 20, 410, 772, 410);
            }

            /// <summary>
            /// Draws the death time on the left and the death reason on the right of one row, one
            /// reason line per call. Any reason text beyond two lines is not printed.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {                  
                    intLine = 0; 
                    p_objGrp.DrawLine(this.m_GridPen, 20, 255, 772, 255);
                    
                    // The y step uses the outer constant 30, while the x positions below use this
                    // class's 40, giving the label at 30 and the value at 110.
                    p_intPosY = p_intPosY + clsDeathDiscussPrintTool_obdatix.m_intRecBaseX;
                    // A record without a death time prints a blank value.
                    string l_strDeadDate = m_objContent.m_dtmDeadDate == DateTime.MinValue
                                            ? string.Empty
                                            : m_objContent.m_dtmDeadDate.ToString("yyyy年MM月dd日 HH时mm分");
                    string l_strValue =
                                    clsXmlTool.s_strGetRightText(m_objContent.m_strDeadReason, m_objContent.m_strDeadReasonXML);

                    int l_intLength = l_strValue.Length;

                    //------------画死亡时间这个项目----------------
                    
                    p_objGrp.DrawString("死亡时间", m_fotSmallFont, Brushes.Black
                                            , m_intRecBaseX - 10, p_intPosY);
                    //-----------画边界--------------
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 225, m_intRecBaseX + 68, 255);
                    //-------------画死亡时间-----------------
                    p_objGrp.DrawString(l_strDeadDate, m_fotValueFont,
                                             Brushes.Black, m_intRecBaseX + 70, p_intPosY);

                    // With print marks on, the reason is set up with
                    // m_mthSetContextWithCorrectBefore and the record's first-print date; with
                    // them off, m_mthSetContextWithAllCorrect is used with no date.
                    if (clsDeathDiscussPrintTool_obdatix.m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : l_strValue, m_objContent == null ? "<root />" : m_objContent.m_strDeadReasonXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : l_strValue, m_objContent == null ? "<root />" : m_objContent.m_strDeadReasonXML);
                    }
                    this.m_blnIsFirstPrint = false;

                }
                // Worked trace from y 235: the first line is drawn at x 410, width 362, y 227,
                // then y becomes 249 and intLine 1. If more text remains, the next call draws at
                // 241, y becomes 263 and the cap stops the item. With only one line, the else
                // branch adds 14, so y again ends at 263.
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_objPrintContext.m_mthPrintLine(772 - (m_intRecBaseX + 370), m_intRecBaseX + 370, p_intPosY - 8, p_objGrp);
                    p_intPosY = p_intPosY + 14;
                    intLine++;
                }
                if (intLine >= 2)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                    this.m_blnHaveMoreLine = true;
                else
                {
                    this.m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 14;
                }

            }

            /// <summary>
            /// Restarts the reason text and reopens the item, so the next print redraws it from the
            /// first line.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }
        }

        /// <summary>
        /// 讨论时间
        /// </summary>
        private class clsPrintDiscussDate : clsPrintCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 12, FontStyle.Bold));
            private Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            /// <summary>
            /// FitBlackBox, used for the place text inside its layout rectangle.
            /// </summary>
            private StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);
            private bool m_blnIsFirstPrint = true;
            
        /// <summary>
        /// Draws the whole time/place/chair block in a single call. y first moves back 28 so the
        /// discussion time lands in the right half of the death-time row, then moves forward again
        /// for the place/chair row.
        /// </summary>
        public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp, Font p_fntNormalText)
        {
            if (m_objContent == null)
            {
                this.m_blnHaveMoreLine = false;
                return;
            }
            if (this.m_blnIsFirstPrint)
            {
                p_objGrp.DrawLine(this.m_GridPen, 20, 283, 772, 283);

                string l_strDiscussDate = m_objContent.m_dtmDiscussDate == DateTime.MinValue
                                        ? string.Empty
                                        : m_objContent.m_dtmDiscussDate.ToString("yyyy年MM月dd日");

                string l_strAddress = m_objContent.m_strDiscussAddress;
                // The place is cut to 10 characters to fit the cell between the dividers at x 130
                // and 400.
                if (l_strAddress.Length > 10)
                {
                    l_strAddress = l_strAddress.Substring(0, 10);
                }

                // Trace from y 263: y drops to 235, and the time label is drawn at y 247, x 376
                // ((792 - 40) / 2), with the date at x 456. y then returns to 263, the place and
                // chair are drawn at 275, and y ends at 293.
                p_intPosY = p_intPosY - 28;
                int l_intFirst_middle = (792 - m_intRecBaseX) / 2;

                //讨论时间
                p_objGrp.DrawString("讨论时间", m_fotSmallFont, Brushes.Black
                    , l_intFirst_middle, p_intPosY + 12);
                // These cell dividers use fixed y ranges (228–253 and 255–283), not p_intPosY.
                p_objGrp.DrawLine(m_GridPen, l_intFirst_middle + 78, 228, l_intFirst_middle + 78, 253);
                p_objGrp.DrawString(l_strDiscussDate, m_fotValueFont, Brushes.Black
                                      , l_intFirst_middle + 80, p_intPosY + 12);
                //分隔线
                p_objGrp.DrawLine(m_GridPen, l_intFirst_middle - 5, 228, l_intFirst_middle - 5, 253);


                p_intPosY = p_intPosY + 28;
                //讨论地点
                p_objGrp.DrawString("讨论地点", m_fotSmallFont, Brushes.Black
                                            , m_intRecBaseX - 10, p_intPosY + 12);
                p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 90, 255, m_intRecBaseX + 90, 283);
                // The place text is laid out in a rectangle at x 150 with width 290; its height is
                // p_intPosY + 42.
                RectangleF rectangleF = new RectangleF(150, p_intPosY + 12, 290, p_intPosY + clsDeathDiscussPrintTool_obdatix.m_intRecBaseX + 12);
                p_objGrp.DrawString(l_strAddress, m_fotValueFont, Brushes.Black, rectangleF, m_sfmPrint);
                p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 360, 255, m_intRecBaseX + 360, 283);


                //讨论主持人
                clsEmrEmployeeBase_VO l_objInfo = new clsEmrEmployeeBase_VO();
                clsEmrPublicMethod l_objMethod = new clsEmrPublicMethod();
                // Looks up the chair by employee number; the cell shows the name and technical
                // rank separated by a space.
                l_objMethod.m_lngGetEmpByNO(m_objContent.m_strCompereID, ref l_objInfo);
                string l_strCompereInfo = l_objInfo == null ? "" : l_objInfo.m_strLASTNAME_VCHR + " " + l_objInfo.m_strTechnicalRank;


                p_objGrp.DrawString("主持人姓名、职务", m_fotSmallFont, Brushes.Black
                                  , m_intRecBaseX + 375, p_intPosY + 12);
                p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 535, 255, m_intRecBaseX + 535, 283);
                p_objGrp.DrawString(l_strCompereInfo, m_fotValueFont, Brushes.Black
                                    , m_intRecBaseX + 540, p_intPosY + 12);
                // Clearing the flag is what ends this item after one pass; m_blnIsFirstPrint is
                // never cleared in this class.
                this.m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + clsDeathDiscussPrintTool_obdatix.m_intRecBaseX;

            }
        }

        public override void m_mthReset()
        {
            this.m_objPrintContext.m_mthRestartPrint();
            this.m_blnHaveMoreLine = true;
            this.m_blnIsFirstPrint = true;
        }
        }

        /// <summary>
        /// 讨论人员
        /// </summary>
        private class clsPrintDiscussMember : clsPrintCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 12, FontStyle.Bold));
            private Font m_fotSmallFont = new Font("宋体", 11, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            private bool m_blnIsFirstPrint = true;
            
        /// <summary>
        /// Draws the attendee list, four people per printed row, each as name and rank with "/"
        /// between entries. Every full row adds 25 to y and draws new grid lines.
        /// </summary>
        public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp, Font p_fntNormalText)
        {
            if (m_objContent == null)
            {
                this.m_blnHaveMoreLine = false;
                return;
            }
            if (this.m_blnIsFirstPrint)
            {
                p_objGrp.DrawLine(this.m_GridPen, 20, 315, 772, 315);

                //参加讨论者
                p_objGrp.DrawString("参加讨论者、职务", m_fotSmallFont, Brushes.Black
                                            , m_intRecBaseX - 20, p_intPosY + 12);
                p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 113, 283, m_intRecBaseX + 113, 315);
                int l_length = m_objContent.m_strAttendeeIDArr.Length;
                StringBuilder l_strBuilder = new StringBuilder();
                clsEmrEmployeeBase_VO objInfo = new clsEmrEmployeeBase_VO();
                clsEmrPublicMethod objMethod = new clsEmrPublicMethod();
                int newIndex = 0;
                // Worked example with six attendees: entries 0–2 get "/", entry 3 prints the first
                // row and clears the builder, entry 4 gets "/", entry 5 is the last and gets none.
                // The loop's final draw prints the remaining "E/F" row.
                for (int l_index = 0; l_index < l_length; l_index++)
                {
                    //获得每个讨论者的信息
                    objMethod.m_lngGetEmpByNO(this.m_objContent.m_strAttendeeIDArr[l_index], ref objInfo);
                    //每行打印4个人名，不够4个是还将累加信息
                     l_strBuilder.Append(objInfo.m_strLASTNAME_VCHR + " " + objInfo.m_strTechnicalRank);
                    if ((l_index + 1) % 4 == 0)
                    {
                        p_objGrp.DrawString(l_strBuilder.ToString(), m_fotValueFont, Brushes.Black
                                      , m_intRecBaseX + 119, p_intPosY + 15);
                        l_strBuilder.Clear();
                        p_intPosY = p_intPosY + 25;
                        newIndex++;
                        // Grid lines are placed from the fixed top 190 in 25-unit steps, not from
                        // p_intPosY. After the first full row (newIndex 1) the divider runs from
                        // 308 to 340 and the horizontal rule is at 340.
                        p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 113, 190 + 25 * (4 + newIndex) - 7 , m_intRecBaseX + 113, 190 + 25 * (5 + newIndex));
                        p_objGrp.DrawLine(m_GridPen, 20, 190 + 25 * (5+newIndex), 772, 190 + 25 * (5 + newIndex));
                    }
                    else if (l_length > 1 && (l_index + 1) != l_length)
                    {
                        l_strBuilder.Append("/");
                    }
                }
                // Draws whatever is left in the builder. When the attendee count is a multiple of
                // four, this is an empty string.
                p_objGrp.DrawString(l_strBuilder.ToString(), m_fotValueFont, Brushes.Black
                                        , m_intRecBaseX + 119, p_intPosY + 15);
                this.m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + clsDeathDiscussPrintTool_obdatix.m_intRecBaseX;
            }
        }
        public override void m_mthReset()
        {
            this.m_objPrintContext.m_mthRestartPrint();
            this.m_blnHaveMoreLine = true;
            this.m_blnIsFirstPrint = true;
        }
        }

        /// <summary>
        /// 发言记要
        /// </summary>
        private class clsSpeakRecord : clsPrintCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            private Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12);
            private Font m_fotReMarkFont=new Font("宋体",10,FontStyle.Bold);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;
            
        public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp, Font p_fntNormalText)
        {
            if (m_objContent == null)
            {
                this.m_blnHaveMoreLine = false;
                return;
            }
            // Each call needs 80 units of room. When less is left, y jumps by 500 while more lines
            // stay pending, which makes m_mthPrintPageSub's 1005 check start a new page. For
            // example, at y 950, 950 + 80 = 1030 > 1025.
            if (p_intPosY + 80 > 1025)//每项预留80
            {
                this.m_blnHaveMoreLine = true;
                p_intPosY = p_intPosY + 500; // 换页
                return;
            }
            if (this.m_blnIsFirstPrint)
            {
               // The speech text is split over three fields that are joined before extracting the
               // text.
               string l_strValue =
                                    clsXmlTool.s_strGetRightText(m_objContent.m_strSpeakRecord+m_objContent.m_strSpeakRecord1+m_objContent.m_strSpeakRecord2, m_objContent.m_strSpeakRecordXML);
              

                //发言记要
                p_objGrp.DrawString("发言记要：", m_fotSmallFont, Brushes.Black
                                            , m_intRecBaseX - 20, p_intPosY + 12);
                p_intPosY = p_intPosY + 25;

                    if (m_objContent != null)
                    {

                        // With no speech text, only the heading is drawn and the item ends.
                        if (string.IsNullOrEmpty(l_strValue))
                        {

                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                  
                    // Always uses m_mthSetContextWithAllCorrect, whatever m_blnIsPrintMark says,
                    // and passes the raw joined fields rather than l_strValue.
                    this.m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strSpeakRecord + m_objContent.m_strSpeakRecord1 + m_objContent.m_strSpeakRecord2, m_objContent == null ? "<root />" : m_objContent.m_strSpeakRecordXML);

                
                this.m_blnIsFirstPrint = false;

            }
            if (this.m_objPrintContext.m_BlnHaveNextLine())
            {
                // One text line per call, at x 30 with width 738, then y moves down 30. Because
                // m_blnIsFirstPrint stays false, a page break resumes from the next unprinted
                // line.
                this.m_objPrintContext.m_mthPrintLine(738, m_intRecBaseX - 10, p_intPosY + 12, p_objGrp);

                p_intPosY = p_intPosY + clsDeathDiscussPrintTool_obdatix.m_intRecBaseX;
                m_intTimes++;
            }
          

            if (this.m_objPrintContext.m_BlnHaveNextLine())
            {
                this.m_blnHaveMoreLine = true;
            }
            else
            {
                this.m_blnHaveMoreLine = false;
            }
        }
        public override void m_mthReset()
        {
            this.m_objPrintContext.m_mthRestartPrint();
            this.m_blnHaveMoreLine = true;
            this.m_blnIsFirstPrint = true;
        }
        }

        /// <summary>
        /// 主持人意见
        /// </summary>
        private class clsVerdict : clsPrintCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            private Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12);
            private Pen m_GridPen = new Pen(Color.Black, 1);
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;

            /// <summary>
            /// Draws a rule, the chair's conclusion heading and the conclusion text one line per
            /// call, then the recorder's name once the text runs out.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                    Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                // Same page-break jump as clsSpeakRecord, but it only needs 30 units of room.
                if (p_intPosY + clsDeathDiscussPrintTool_obdatix.m_intRecBaseX > 1025)
                {

                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;//换页

                    return;
                }

                string l_strValue;
                if (this.m_blnIsFirstPrint)
                {
                    //画横线
                    p_objGrp.DrawLine(this.m_GridPen, 20, p_intPosY, 772, p_intPosY);
                    p_intPosY = p_intPosY + 5;

                    //主持人总结意见
                    p_objGrp.DrawString("主持人总结意见:", m_fotSmallFont, Brushes.Black
                                                , m_intRecBaseX - 10, p_intPosY);
                    l_strValue =
                                    clsXmlTool.s_strGetRightText(m_objContent.m_strVerdict+m_objContent.m_strVerdict1+m_objContent.m_strVerdict2, m_objContent.m_strVerdictXML);
                    p_intPosY = p_intPosY + 25;


                    if (m_objContent != null)
                    {
                        // With an empty conclusion the item ends here, and the recorder's name is
                        // not printed.
                        if (string.IsNullOrEmpty(l_strValue))
                        {
                            
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }

                    this.m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strVerdict+m_objContent.m_strVerdict1+m_objContent.m_strVerdict2, m_objContent == null ? "<root />" : m_objContent.m_strVerdictXML);


                    this.m_blnIsFirstPrint = false;
                }
                
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Drawn at the current y with no +12 offset, and y then advances 30.
                    this.m_objPrintContext.m_mthPrintLine(738, m_intRecBaseX - 10, p_intPosY, p_objGrp);

                    p_intPosY = p_intPosY + clsDeathDiscussPrintTool_obdatix.m_intRecBaseX;
                    m_intTimes++;
                }
                // The recorder label and name go at the fixed position (572, 995) and (662, 995)
                // on the page where the conclusion ends, whatever the current y.
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                    this.m_blnHaveMoreLine = true;
                else
                {
                    //记录人
                    string l_strRecorderName = m_objContent.m_strRecorderName;
                    p_objGrp.DrawString("记录人:", m_fotSmallFont, Brushes.Black
                                                , 572, 995);
                    p_objGrp.DrawString(l_strRecorderName, m_fotValueFont, Brushes.Black
                                                , 662, 995);
                    this.m_blnHaveMoreLine = false;
                }

            }
            /// <summary>
            /// Restarts the conclusion text and reopens the item for the next print.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }
        }
        #endregion
    }
}
