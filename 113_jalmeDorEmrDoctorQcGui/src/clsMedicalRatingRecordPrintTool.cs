/*
 * Prints a rating sheet for a medical record through the infPrintRecord calls. The caller first
 * sets a patient and open date, or hands in a finished print-info object. Then come the font
 * set-up, begin, print page, end and dispose. On the database path the rating record is loaded
 * through a clsDiseaseTrackDomain using the register ID and the open date. That record and the
 * print info are packed into a clsPrintContext whose single clsPrint1 line draws the whole score
 * table, the total, the signers and the footnote. The vertical cursor m_intYPos and the page
 * counter are passed to that line object and are reset after the last page. Ending an uncancelled
 * job can store the first-print time for the record.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;


namespace jalmeDor.Emr.Doctor.Qc.Gui
{
    /// <summary>
    /// 病历评分统计表打印工具
    /// </summary>
    public class clsMedicalRatingRecordPrintTool : infPrintRecord
    {
        /// <summary>
        /// Base offset of 30 that the outer class and its line classes share. Inside clsPrint1 it
        /// is always written qualified and added to that class's own 50, so row text starts at X
        /// 80, on the first inner column line. The page code adds it to the cursor below the table
        /// before signatures are drawn, and the footnote adds it between its two lines.
        /// </summary>
        const int m_intRecBaseX = 30;
        public static String sign4 = "";
        /// <summary>
        /// Created in m_mthInitPrintTool. The title drawing reads its header positions from this
        /// object, so no page can be printed before that call.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        /// <summary>
        /// 记录区域定义
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 150,
            LeftX = 40,
            RightX = 792,
            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1110
        }

        /// <summary>
        /// 打印项目定义
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// These members are handed to clsPrintPageSettingForRecord.m_getCoordinatePoint as
            /// ints. A member with no case there gets the fallback point (400, 400).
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
        /// 页面打印坐标类
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }
            /// <summary>
            /// 获取打印页面下标点
            /// </summary>
            /// <param name="p_intItemName"></param>
            /// <returns></returns>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                // Maps an item key to a fixed page point through a switch. Each case builds its
                // own PointF and none of them depends on page size or text length, so moving an
                // item on paper means editing its numbers here.
                Font fotHjalririaFont = new Font("宋体", 14, System.Drawing.FontStyle.Bold);
                Font fotChildFont = new Font("宋体", 18, System.Drawing.FontStyle.Bold);
                // Ten-unit left shift used by the title, name, sex, age, in-date and married
                // cases. The dept, native place, bed, job and in-patient ID cases use raw X values
                // and are not shifted. Example: Name gives 100 - 10 = 90, while Dept_Name stays at
                // 210.
                float m_SetPointX = 10.0f;
                PointF ptfPoint1;
                switch (p_intItemName)
            {
                // Title rows: the hospital name line is at Y 70 and the sheet title at Y 100, both
                // from X 310. m_mthPrintTitleInfo uses only the Y of Page_Name_Title and computes
                // the title's X itself.
                case (int)enmItemDefination.Page_HjalririaName:
                    {
                        ptfPoint1 = new PointF(
                        320 - m_SetPointX,
                        70);
                        break;
                    }
                case (int)enmItemDefination.Page_Name_Title:
                    {
                        ptfPoint1 = new PointF(
                        320 - m_SetPointX,
                        100);
                        break;
                    }

                case (int)enmItemDefination.Name_Title:
                    {
                        ptfPoint1 = new PointF(
                        60 - m_SetPointX,
                        170);
                        break;
                    }
                // Name resolves to (90, 170). m_mthPrintTitleInfo draws the department name, not
                // the patient name, at this point.
                case (int)enmItemDefination.Name:
                    {
                        ptfPoint1 = new PointF(
                        100 - m_SetPointX,
                        170);
                        break;
                    }
                case (int)enmItemDefination.Sex_Title:
                    {
                        ptfPoint1 = new PointF(
                        235 - m_SetPointX,
                        200);
                        break;
                    }
                case (int)enmItemDefination.Sex:
                    {
                        ptfPoint1 = new PointF(
                        280 - m_SetPointX,
                        200);
                        break;
                    }
                case (int)enmItemDefination.Age_Title:
                    {
                        ptfPoint1 = new PointF(
                        240 - m_SetPointX,
                        200);
                        break;
                    }
                case (int)enmItemDefination.Age:
                    {
                        ptfPoint1 = new PointF(
                        280 - m_SetPointX,
                        200);
                        break;
                    }
                case (int)enmItemDefination.Dept_Name_Title:
                    {
                        ptfPoint1 = new PointF(
                         170,
                        170);
                        break;
                    }
                case (int)enmItemDefination.Dept_Name:
                    {
                        ptfPoint1 = new PointF(
                         210,
                        170);
                        break;
                    }
                case (int)enmItemDefination.NativePlace_Name_Title:
                    {
                        ptfPoint1 = new PointF(
                      410,
                     200);
                        break;
                    }
                case (int)enmItemDefination.NativePlace_Name:
                    {
                        ptfPoint1 = new PointF(
                     460,
                    200);
                        break;
                    }
                case (int)enmItemDefination.BedNo_Title:
                    {
                        ptfPoint1 = new PointF(
                         590,
                        170);
                        break;
                    }
                case (int)enmItemDefination.BedNo:
                    {
                        ptfPoint1 = new PointF(
                        630,
                        170);
                        break;
                    }
                case (int)enmItemDefination.Job_Title:
                    {
                        ptfPoint1 = new PointF(
                      520,
                     200);
                        break;
                    }
                case (int)enmItemDefination.Job:
                    {
                        ptfPoint1 = new PointF(
                     570,
                    200);
                        break;
                    }
                case (int)enmItemDefination.InPatientID_Title:
                    {
                        ptfPoint1 = new PointF(
                        660,
                        170);
                        break;
                    }
                case (int)enmItemDefination.InPatientID:
                    {
                        ptfPoint1 = new PointF(
                        720,
                    170);
                        break;
                    }
                case (int)enmItemDefination.InPatientDate_Title:
                    {
                        ptfPoint1 = new PointF(
                    320 - m_SetPointX,
                    220);
                        break;
                    }

                case (int)enmItemDefination.InPatientDate:
                    {
                        ptfPoint1 = new PointF(
                    450 - m_SetPointX,
                    220);
                        break;
                    }

                case (int)enmItemDefination.Married_Title:
                    {
                        ptfPoint1 = new PointF(
                    690 - m_SetPointX,
                    200);
                        break;
                    }

                case (int)enmItemDefination.Married:
                    {
                        ptfPoint1 = new PointF(
                    745 - m_SetPointX,
                    200);
                        break;
                    }

                // Every key without its own case lands here, including Page_Title, Page_Num,
                // Page_Of, Page_Count, Print_Date_Title, Print_Date and all Record items.
                default:
                    {
                        ptfPoint1 = new PointF(400, 400);
                        break;
                    }

        }

                return ptfPoint1;
    }

    }

        #region anything

        /// <summary>
        /// 是否是数据源导出
        /// </summary>
        private bool m_blnIsFromDataSource = true;

        /// <summary>
        /// 打印文本工具
        /// </summary>
        private clsPrintContext m_objPrintLineContext = new clsPrintContext();

        /// <summary>
        /// 打成文档记录内容
        /// </summary>
        private clsDiseaseTrackDomain m_objRecordsDomain;

        /// <summary>
        /// Print info used by every path. m_mthSetPrintInfo fills it, or
        /// m_mthSetPrintContent(object) replaces it whole. It becomes the second element of the
        /// info array given to the line object, and its record content is what clsPrint1 draws.
        /// </summary>
        private clsPrintInfo_clsMedicalRatingRecord m_objPrintInfo;

        /// <summary>
        /// 病历评分记录内容
        /// </summary>
        private clsMedicalRatingRecord m_objRecordContent;

        /// <summary>
        /// 患者
        /// </summary>
        private clsEmrPatient_VO m_objPatient;


        /// <summary>
        /// 是否初始化
        /// </summary>
        private bool m_blnWantInit = true;

        /// <summary>
        /// 住院号
        /// </summary>
        private String m_strRegisterID = String.Empty;

        /// <summary>
        /// 当前页数
        /// </summary>
        private int m_intCurrentPage = 1;

        /// <summary>
        /// 当前打印纵坐标
        /// </summary>
        private int m_intYPos = 205;

        /// <summary>
        /// 第一次打印时间
        /// </summary>
        private DateTime dtmFirstPrintTime;

        #endregion

        #region 字体信息

        /// <summary>
        /// Created in m_mthInitPrintTool. The title uses the hospital and child fonts.
        /// m_mthDisposePrintTools releases the title, header and small fonts together with the pen
        /// and the brush.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotHjalririaFont;
        private Font m_fotChildFont;
        /// <summary>
        /// Static, so the last m_mthInitPrintTool call on any instance sets the font every instance
        /// sees.
        /// </summary>
        public static Font m_fotItemHead;
        private Font m_fotSmallFont;

        private Pen m_GridPen;
        /// <summary>
        /// Black brush for the title and header text. The table cells and grid use clsPrint1's own
        /// pen and Brushes.Black.
        /// </summary>
        private SolidBrush m_slbBrush;

        #endregion

        #region 公共接口实现
        /// <summary>
        /// 设置打印的信息
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_strOpenDate"></param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Selects the database path. From here on, m_objGetPrintInfo reloads the record on
            // each call, and m_mthEndPrint may store the first-print time.
            m_blnIsFromDataSource = true;
            m_objPatient = p_objPatient;

            // A new print-info object is built on each call. With a null patient every string
            // becomes empty and the in-date becomes MinValue. m_mthInitPrintContent then skips the
            // lookup, and only the title and footer get printed.
            m_objPrintInfo = new clsPrintInfo_clsMedicalRatingRecord();
            // Both m_strInPatentID and m_strHISInPatientID take the HIS in-patient ID. The
            // empty-ID checks in m_mthInitPrintContent and m_mthEndPrint read the first of them.
            m_objPrintInfo.m_strInPatentID = (m_objPatient != null) ? m_objPatient.m_strHISInPatientID : "";
            m_objPrintInfo.m_strPatientName = (m_objPatient != null) ? m_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = (m_objPatient != null) ? m_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = (m_objPatient != null) ? m_objPatient.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_strBedName = (m_objPatient != null) ? m_objPatient.m_strCODE_CHR : "";
            m_objPrintInfo.m_strDeptName = (m_objPatient != null) ? m_objPatient.m_strDeptName : "";
            m_objPrintInfo.m_strAreaName = (m_objPatient != null) ? m_objPatient.m_strAreaName : "";
            m_objPrintInfo.m_dtmInPatientDate = (m_objPatient != null) ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            // The open date is half of the record's lookup key. It is the value checked against
            // MinValue before loading.
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_strHISInPatientID = (m_objPatient != null) ? m_objPatient.m_strHISInPatientID : "";
            // The register ID, not the in-patient ID, identifies the record both when loading it
            // and when its first-print date is updated.
            m_strRegisterID = m_objPatient == null ? "" : m_objPatient.m_strREGISTERID_CHR;

            //是否显示病历分及部分修改者信息
            m_mthGetPrintMarkConfig();
        }

        /// <summary>
        /// Static and shared by all instances. Each m_mthSetPrintInfo call resets it through
        /// m_mthGetPrintMarkConfig.
        /// </summary>
        public static bool m_blnIsPrintMark = true;
        private void m_mthGetPrintMarkConfig()
        {
            // Reads a system setting keyed by the current hospital's ID. Only the exact string "0"
            // turns the flag off. Any other value, empty or null included, turns it on.
            String m_strIsSetPrintMark = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (m_strIsSetPrintMark == "0")
            {
                m_blnIsPrintMark = false;

            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }


        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared first, so the flag reads false even when the guard below returns early.
            m_blnWantInit = false;
            // Enforces call order: m_mthSetPrintInfo must have run. If it has not, a message box
            // is shown and the print context is not rebuilt, so the previous context stays in use.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // Holder passed by ref to the lookup. The domain can replace it with the loaded
            // record, which is then cast to the rating-record type.
            clsTrackRecordContent p_objTrackRecordContent = new clsTrackRecordContent();

            // Without an in-patient ID or an open date there is nothing to look up. The null
            // content then makes clsPrint1 finish at once without drawing a table.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                this.m_objRecordContent = null;
            }
            else
            {
                // Kept in a field because m_mthEndPrint uses the same domain to write the
                // first-print date. This is the only place it is created.
                m_objRecordsDomain = new clsDiseaseTrackDomain(enmDiseaseTrackType.MedicalRaingRecord);
                // The open date travels as a "yyyy-MM-dd HH:mm:ss" string. m_mthEndPrint builds
                // the same string from the same date, so both calls address the same record.
                long m_lngRes = m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref p_objTrackRecordContent);
                // A non-positive result leaves the content null, so the print context is rebuilt
                // without any values from an earlier load.
                if (m_lngRes <= 0)
                {
                    this.m_objRecordContent = null;
                }
                else
                {
                    // The cast throws InvalidCastException if the domain returns content of
                    // another record type.
                    this.m_objRecordContent = (clsMedicalRatingRecord)p_objTrackRecordContent;
                }
            }
            // The loaded or null content is also stored on the print info, because m_mthEndPrint
            // and the context set-up read it from there.
            m_objPrintInfo.m_objRecordContent = this.m_objRecordContent;
            // Fixes dtmFirstPrintTime for this job from the freshly loaded record before the line
            // context is rebuilt.
            m_mthSetPrintValue();
            // 打印内容赋值考核表
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        private void m_mthSetPrintValue()
        {
            // Defaults to the current time, then keeps the record's stored first-print date if it
            // has one. Example: a record whose stored date is MinValue gets the current time,
            // which m_mthEndPrint later saves. A record already printed keeps its first date.
            dtmFirstPrintTime = System.DateTime.Now;
            if (m_objRecordContent != null && m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
            {
                dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
            }
        }

        /// <summary>
        /// 赋值设置考核表
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Selects the caller-supplied path: the print info is used as given, and
            // m_objGetPrintInfo returns it without reloading.
            m_blnWantInit = false;
            // Compares the runtime type name exactly, so an instance of a derived type is refused
            // with a message box and the remaining state is left as it was. A null argument throws
            // NullReferenceException at GetType.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_clsMedicalRatingRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // Turns off the database path, so m_mthEndPrint will not write a first-print date for
            // this content.
            this.m_blnIsFromDataSource = false;
            this.m_objPrintInfo = (clsPrintInfo_clsMedicalRatingRecord)p_objPrintContent;
            this.m_objRecordContent = m_objPrintInfo.m_objRecordContent;

            m_mthSetPrintValue();
            // Rebuilds the line context from the content carried inside the supplied print info
            // and from its first-print date.
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);

        }

        /// <summary>
        /// 打印主框
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintMainRectangle(System.Drawing.Printing.PrintPageEventArgs e)
        {
        }
        /// <summary>
        /// 从界面上获得病历书写(打印)信息
        /// </summary>
        /// <returns></returns>
        public Object m_objGetPrintInfo()
        {
            // On the database path the record is reloaded on every call. Each call therefore
            // rebuilds the print context and gives the line object a fresh first-print state. The
            // caller gets the same print-info object with refreshed content.
            if (m_blnIsFromDataSource)
            {
                // Returns null after a message when m_mthSetPrintInfo was never called.
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // Setting the flag just before testing it means the reload below runs on every
                // call.
                m_blnWantInit = true;
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
                return m_objPrintInfo;
            }
            else
            {
                // Caller-supplied info is returned as it is, without a reload.
                return m_objPrintInfo;
            }
        }

        /// <summary>
        /// 初始化打印工具
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            //设置字体大小
            m_fotTitleFont = new Font("宋体", 18, System.Drawing.FontStyle.Bold);
            // All fonts are 宋体: bold 12 for headers and item heads, plain 12 for small text, bold
            // 14 for the hospital name and bold 18 for the sheet title.
            m_fotHeaderFont = new Font("宋体", 12, System.Drawing.FontStyle.Bold);
            m_fotItemHead = new Font("宋体", 12, System.Drawing.FontStyle.Bold);

            m_fotSmallFont = new Font("宋体", 12);
            m_fotHjalririaFont = new Font("宋体", 14, System.Drawing.FontStyle.Bold);
            m_fotChildFont = new Font("宋体", 18, System.Drawing.FontStyle.Bold);
            m_GridPen = new Pen(Color.Black, 1);

            m_slbBrush = new SolidBrush(Color.Black);

            // Created here, so m_mthPrintPage must not run before this method.
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// 释放所用的资源
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes objects made by m_mthInitPrintTool, so it throws NullReferenceException if
            // that method never ran. Because the title brush is released, printing again needs a
            // new m_mthInitPrintTool call.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            // Puts the cursor back at the table's starting Y, so a later job begins at the top.
            m_intYPos = 205;
        }

        /// <summary>
        /// 开始打印出来哦
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs, or the cast throws InvalidCastException.
            m_mthBeginPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印一页
        /// </summary>
        /// <param name="e"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs. Each call draws one physical page and may
            // set HasMorePages.
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印结束
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Stores the first-print time only if all of these hold: the record came from the
            // database path, it has an in-patient ID, content was loaded, the job was not
            // cancelled and the record has no stored first-print date yet. Later prints therefore
            // keep the date of the first one.
            if (this.m_blnIsFromDataSource && m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_objRecordContent != null)
            {
                if (((System.Drawing.Printing.PrintEventArgs)p_objPrintArg).Cancel == false)
                {
                    if (m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
                    {
                        // m_objRecordsDomain is set whenever content was loaded through
                        // m_mthInitPrintContent. The saved time is dtmFirstPrintTime, fixed when
                        // the content was set rather than when the job ends.
                        m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
                    }
                }
            }
            // Runs whether or not the update branch above ran.
            m_mthEndPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }
        #endregion

        #region 实际打印部分,如果修改这个部分,请认真测试
        private void m_mthBeginPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
        }

        private void m_mthEndPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {

        }
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The title and patient header are drawn on every page, including any overflow page.
            m_mthPrintTitleInfo(e);
            m_mthPrintMainRectangle(e);
            // Font handed to each line object as its normal-text font.
            Font normalBoldFont = new Font("宋体", 10);
            // Draws lines until the context reports none left. clsPrint1 draws its whole table in
            // one call and then clears its own more-lines flag.
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, normalBoldFont);
                // Page break rule: once the cursor passes Y 1090 while lines remain, the footer is
                // drawn, another page is requested, the page number goes up and the next page
                // resumes at Y 235. A table started at 205 leaves the cursor at 1025, so it fits
                // on one page.
                if (m_intYPos > 1090 && m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    m_mthPrintFoot(e);
                    e.HasMorePages = true;
                    m_intYPos = 235;
                    m_intCurrentPage++;
                    return;
                }
            }

            // Leaves a 30-unit gap below the table before the signature entries. With the table
            // ending at 1025, the first entry is at 1055.
            m_intYPos += m_intRecBaseX;
            Font FontSigns = new Font("", 6);
            // Each signature entry is drawn at X 40 in a size-6 font and moves the cursor down 15.
            // Three entries land at Y 1055, 1070 and 1085.
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, e.Graphics, FontSigns);
                m_intYPos += 15;
            }

            // On the database path this reloads the record and rebuilds the print context after
            // the last page, so a following job draws fresh data.
            m_objGetPrintInfo();
            m_mthPrintFoot(e);
            // Resetting the context, the cursor and the page number here lets the same tool start
            // another job from the top of page 1.
            m_objPrintLineContext.m_mthReset();
            m_intYPos = 205;
            m_intCurrentPage = 1;
        }

        /// <summary>
        /// 打印页脚
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintFoot(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The footer sits 45 above the bottom of the page. For a page 1169 hundredths of an
            // inch high the text is at Y 1124. The label starts at X 365 and the number at X 405,
            // inside the gap of "第      页".
            const float FLOAT_OFFSET = 20;
            Font fotSmallFont = new Font("宋体", 12);
            e.Graphics.DrawString("第      页", fotSmallFont, Brushes.Black, 385 - FLOAT_OFFSET, e.PageBounds.Height - 45);
            e.Graphics.DrawString(m_intCurrentPage.ToString(), fotSmallFont, Brushes.Black, 425 - FLOAT_OFFSET, e.PageBounds.Height - 45);
        }
        /// <summary>
        /// 打印病历标题
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            //基本信息开始
            SizeF sizfText1 = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            // Both widths are measured with the fonts used to draw them, so a font change still
            // feeds the centring sum below with matching sizes.
            SizeF sizfText2 = e.Graphics.MeasureString("病 历 评 分 表", m_fotChildFont);
            // Centres the sheet title under the hjalriria name, which starts at X 310 (320 minus
            // the 10 offset). Example: a name 200 wide and a title 160 wide give 100 + 310 - 80 +
            // 4 = 334. The title is then drawn at 324, so its centre is at 404 against the name's
            // 410.
            int m_intpos = (int)((sizfText1.Width / 2) + (m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, 0).X) - (sizfText2.Width / 2) + 4);

            // The hospital name is drawn at the Page_HjalririaName point (310, 70), and the title
            // below it is placed relative to this X.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, this.m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));
            // The title is drawn 10 left of the computed position, at the Y of Page_Name_Title
            // (100).
            e.Graphics.DrawString("病 历 评 分 表", m_fotChildFont, this.m_slbBrush,
                m_intpos - 10, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);

            // The department name is drawn at the Name point (90, 170), the same row where
            // clsPrint1 later puts the record date at X 550.
            e.Graphics.DrawString(m_objPrintInfo.m_strDeptName, new Font("宋体", 12), this.m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name, 0));
            //住院号 患者姓名
            e.Graphics.DrawString("患者姓名：", new Font("宋体", 12), this.m_slbBrush,
                60, 210);
            // Patient name at X 140 and in-patient ID at X 340, both at Y 210. With a table start
            // of 205 this falls inside the table's first band, 205 to 230, which also holds the
            // attending label drawn by clsPrint1.
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, new Font("宋体", 12), this.m_slbBrush,
                140, 210);

            e.Graphics.DrawString("住院号：", new Font("宋体", 12), this.m_slbBrush,
                280, 210);

            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, new Font("宋体", 12), this.m_slbBrush,
                340, 210);
        }

        #endregion

        #region 对外的打印接口

        private void m_mthSetPrintContent(clsMedicalRatingRecord p_objContent, DateTime p_dtmFirstPrintDate)
        {
            // Builds a new context with one clsPrint1 line and a record-sign printer, so any
            // earlier line state is dropped.
            this.m_objPrintLineContext = new clsPrintContext(new clsPrintLineBase[] { new clsPrint1() });
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // Two-element info array: the rating content first (it may be null), then the print
            // info. clsPrintCaseInfo unpacks them in that order.
            object[] objLineInfo = new object[2];
            objLineInfo[0] = p_objContent;
            objLineInfo[1] = m_objPrintInfo;
            m_objPrintLineContext.m_ObjPrintLineInfo = objLineInfo;

            // The first-print date handed over here comes from the print info, not from
            // dtmFirstPrintTime.
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }


        #endregion

        /// <summary>
        /// 模块1输出
        /// </summary>
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {
            /// <summary>
            /// Hides the outer constant: inside the line classes the bare name means 50, while
            /// clsMedicalRatingRecordPrintTool.m_intRecBaseX means 30. Column lines sit at 50 + 280
            /// = 330, 370, 410 and 450.
            /// </summary>
            protected int m_intRecBaseX = 50;
            protected int m_intPatientInfoX = 70;//起始坐标
            protected clsMedicalRatingRecord m_objContent;
            protected clsPrintInfo_clsMedicalRatingRecord m_objPrintInfo;

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_blnHaveMoreLine;
                }
                set
                {
                    // A null value is ignored, and the previous content and print info stay in
                    // place.
                    if (value == null)
                    {
                        return;
                    }
                    // Expects an object array of at least two items, in the order built by
                    // m_mthSetPrintContent. A shorter array or other element types throw on index
                    // or cast.
                    object[] objInfos = (Object[])value;
                    m_objContent = (clsMedicalRatingRecord)objInfos[0];
                    m_objPrintInfo = (clsPrintInfo_clsMedicalRatingRecord)objInfos[1];
                }
            }
        }
        /// <summary>
        /// 模块1输出
        /// </summary>
        private class clsPrint1 : clsPrintCaseInfo
        {
            /// <summary>
            /// 绘制字符
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="x1"></param>
            /// <param name="y1"></param>
            /// <param name="xOff"></param>
            /// <param name="yOff"></param>
            /// <param name="strContent"></param>
            /// <param name="g"></param>
            private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1,
                float xOff, float yOff, string strContent, Graphics g)
            {
                // Both rectangles span x to x1 in width and y1 - y in height, and every call here
                // passes y1 equal to y. The first rectangle starts 1 below y, the second yOff
                // below it.
                RectangleF rectangle1 = new RectangleF(x, y + 1, x1 - x, y1 - y);
                RectangleF rectangle2 = new RectangleF(x, y + yOff, x1 - x, y1 - y);
                StringFormat strFormat = new StringFormat();
                // Centred between x and x1, so headings, standards and scores sit in the middle of
                // their cells.
                strFormat.Alignment = StringAlignment.Center;
                strFormat.FormatFlags = System.Drawing.StringFormatFlags.LineLimit;

                // Length decides the font and rectangle. Longer than iLimitLenth + 1 uses the
                // small font in the first rectangle. Exactly iLimitLenth + 1 uses the small font
                // in the second. Anything else uses the normal font in the second. With the limit
                // 0 and yOff 0 passed by every caller, "★" (length 1) is drawn at y, "扣分" (length
                // 2) at y + 1, and an empty score draws nothing visible.
                if (strContent.Length > iLimitLenth)
                {
                    if (strContent.Length > iLimitLenth + 1)
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectangle1, strFormat);
                    }
                    else
                    {
                        g.DrawString(strContent, fotSmall, Brushes.Black, rectangle2, strFormat);
                    }
                }
                else
                {
                    g.DrawString(strContent, fotNormal, Brushes.Black, rectangle2, strFormat);
                }

            }

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no record content nothing is drawn and the line reports itself finished, so
                // the page shows only the title and footer.
                if (m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                // Each score field is copied into a local, with null turned into an empty string
                // so the drawing calls never receive null. MEDICALHOME1 to 3 feed the first
                // section, HJALRIRIARECORD1 to 10 the second, COURSERECORD the course rows and
                // OTHERRECORD1 to 9 the last section.
                string strBed = string.IsNullOrEmpty(m_objContent.m_strMEDICALHOME1) ? "" : m_objContent.m_strMEDICALHOME1;
                string strBed_Class1 = string.IsNullOrEmpty(m_objContent.m_strMEDICALHOME2) ? "" : m_objContent.m_strMEDICALHOME2;
                string strBed_Class2 = string.IsNullOrEmpty(m_objContent.m_strMEDICALHOME3) ? "" : m_objContent.m_strMEDICALHOME3;

                string strCheck1 = string.IsNullOrEmpty(m_objContent.m_strHJALRIRIARECORD1) ? "" : m_objContent.m_strHJALRIRIARECORD1;
                string strCheck2 = string.IsNullOrEmpty(m_objContent.m_strHJALRIRIARECORD2) ? "" : m_objContent.m_strHJALRIRIARECORD2;
                string strCheck3 = string.IsNullOrEmpty(m_objContent.m_strHJALRIRIARECORD3) ? "" : m_objContent.m_strHJALRIRIARECORD3;
                string strCheck4 = string.IsNullOrEmpty(m_objContent.m_strHJALRIRIARECORD4) ? "" : m_objContent.m_strHJALRIRIARECORD4;
                string strCheck5 = string.IsNullOrEmpty(m_objContent.m_strHJALRIRIARECORD5) ? "" : m_objContent.m_strHJALRIRIARECORD5;
                string strCheck6 = string.IsNullOrEmpty(m_objContent.m_strHJALRIRIARECORD6) ? "" : m_objContent.m_strHJALRIRIARECORD6;
                string strCheck7 = string.IsNullOrEmpty(m_objContent.m_strHJALRIRIARECORD7) ? "" : m_objContent.m_strHJALRIRIARECORD7;
                string strCheck8 = string.IsNullOrEmpty(m_objContent.m_strHJALRIRIARECORD8) ? "" : m_objContent.m_strHJALRIRIARECORD8;
                string strCheck9 = string.IsNullOrEmpty(m_objContent.m_strHJALRIRIARECORD9) ? "" : m_objContent.m_strHJALRIRIARECORD9;
                string strCheck10 = string.IsNullOrEmpty(m_objContent.m_strHJALRIRIARECORD10) ? "" : m_objContent.m_strHJALRIRIARECORD10;

                // COURSERECORD14 to 18 print in the left half and 1 to 13 in the right half, so
                // the field numbers do not follow the printed order.
                string strDay1 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD1) ? "" : m_objContent.m_strCOURSERECORD1;
                string strDay2 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD2) ? "" : m_objContent.m_strCOURSERECORD2;
                string strDay3 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD3) ? "" : m_objContent.m_strCOURSERECORD3;
                string strDay4 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD4) ? "" : m_objContent.m_strCOURSERECORD4;
                string strDay5 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD5) ? "" : m_objContent.m_strCOURSERECORD5;
                string strDay6 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD6) ? "" : m_objContent.m_strCOURSERECORD6;
                string strDay7 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD7) ? "" : m_objContent.m_strCOURSERECORD7;
                string strDay8 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD8) ? "" : m_objContent.m_strCOURSERECORD8;
                string strDay9 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD9) ? "" : m_objContent.m_strCOURSERECORD9;
                string strDay10 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD10) ? "" : m_objContent.m_strCOURSERECORD10;
                string strDay11 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD11) ? "" : m_objContent.m_strCOURSERECORD11;
                string strDay12 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD12) ? "" : m_objContent.m_strCOURSERECORD12;
                string strDay13 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD13) ? "" : m_objContent.m_strCOURSERECORD13;
                string strDay14 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD14) ? "" : m_objContent.m_strCOURSERECORD14;
                string strDay15 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD15) ? "" : m_objContent.m_strCOURSERECORD15;
                string strDay16 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD16) ? "" : m_objContent.m_strCOURSERECORD16;
                string strDay17 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD17) ? "" : m_objContent.m_strCOURSERECORD17;
                string strDay18 = string.IsNullOrEmpty(m_objContent.m_strCOURSERECORD18) ? "" : m_objContent.m_strCOURSERECORD18;

                string strOther1 = string.IsNullOrEmpty(m_objContent.m_strOTHERRECORD1) ? "" : m_objContent.m_strOTHERRECORD1;
                string strOther2 = string.IsNullOrEmpty(m_objContent.m_strOTHERRECORD2) ? "" : m_objContent.m_strOTHERRECORD2;
                string strOther3 = string.IsNullOrEmpty(m_objContent.m_strOTHERRECORD3) ? "" : m_objContent.m_strOTHERRECORD3;
                string strOther4 = string.IsNullOrEmpty(m_objContent.m_strOTHERRECORD4) ? "" : m_objContent.m_strOTHERRECORD4;
                string strOther5 = string.IsNullOrEmpty(m_objContent.m_strOTHERRECORD5) ? "" : m_objContent.m_strOTHERRECORD5;
                string strOther6 = string.IsNullOrEmpty(m_objContent.m_strOTHERRECORD6) ? "" : m_objContent.m_strOTHERRECORD6;
                string strOther7 = string.IsNullOrEmpty(m_objContent.m_strOTHERRECORD7) ? "" : m_objContent.m_strOTHERRECORD7;
                string strOther8 = string.IsNullOrEmpty(m_objContent.m_strOTHERRECORD8) ? "" : m_objContent.m_strOTHERRECORD8;
                string strOther9 = string.IsNullOrEmpty(m_objContent.m_strOTHERRECORD9) ? "" : m_objContent.m_strOTHERRECORD9;

                // The total is printed as stored after the 评分 label. It is not summed from the row
                // scores.
                string total = string.IsNullOrEmpty(m_objContent.m_strTOTALSCORE) ? "" : m_objContent.m_strTOTALSCORE;
                #region 打印照搬
                // The whole sheet is drawn in one call guarded by the first-print flag, which
                // m_mthReset sets to true. At the end the more-lines flag is cleared, so the page
                // loop does not call this again.
                if (m_blnIsFirstPrint)
                {

                    // Frame: the outer verticals at X 40 and 792 and the middle line at X 410 run
                    // from the start Y down to 990. The other inner verticals start one band (25)
                    // lower and stop at 955, where the score row begins. With a start of 205 the
                    // inner lines begin at 230.
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 40, 990);
                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY + 25, 80, 955);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 280, p_intPosY + 25, m_intRecBaseX + 280, 955);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 320, p_intPosY + 25, m_intRecBaseX + 320, 955);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 360, p_intPosY + 25, m_intRecBaseX + 360, 990);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY + 25, m_intRecBaseX + 400, 955);

                    // Right-half columns: 712 separates content from standard and 752 separates
                    // standard from deduction, matching the cell bounds the right-half rows pass
                    // to m_mthDrawMultiString.
                    p_objGrp.DrawLine(m_GridPen, 712, p_intPosY + 25, 712, 955);
                    p_objGrp.DrawLine(m_GridPen, 752, p_intPosY + 25, 752, 955);
                    p_objGrp.DrawLine(m_GridPen, 792, p_intPosY, 792, 990);

                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);

                    // The first band is 25 high and holds only title-area text. The column
                    // headings sit in the next band, which is 40 high.
                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);

                    // Left-half headings: item 40 to 80, content 80 to 330, standard 330 to 370,
                    // deduction 370 to 410. The two-line standard heading is drawn at the band top
                    // rather than 10 below it.
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 40, p_intPosY + 10, 80, p_intPosY + 10, 0, 0, "项目", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 80, p_intPosY + 10, m_intRecBaseX + 280, p_intPosY + 10, 0, 0, "缺陷内容", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY, m_intRecBaseX + 320, p_intPosY, 0, 0, "扣分\n标准", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, "扣分", p_objGrp);

                    p_intPosY = p_intPosY + 40;

                    // Top of the first score row, Y 270 when the table starts at 205.
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);

                    // Section labels are stacked text with explicit line breaks, pushed down so
                    // they sit within the rows of their section. Changing row heights means moving
                    // these offsets by hand.
                    p_objGrp.DrawString("病案\n首页\n10分", m_fotValueFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY + 20);
                    // Row text starts at 50 + 30 = 80, the content column line.
                    p_objGrp.DrawString("缺首页或首页信息漏报≥5项、\n错报≥3项、传染病漏报任意一项", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 5);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 10, m_intRecBaseX + 320, p_intPosY + 10, 0, 0, "★", p_objGrp);
                    // Each row puts its deduction standard in the 330 to 370 cell and the record's
                    // score in the 370 to 410 cell.
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strBed, p_objGrp);

                    // Each row's separator is drawn at its top before the step below, so the step
                    // size sets the row's height. Inside a section the separator spans only 80 to
                    // 410, leaving the section label cell open.
                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    // Row heights follow the text: 25 for one line and 40 for two, with 60 and 80
                    // used further down for three and four lines.
                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("出院诊断与病历中诊断明显不符", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 5);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strBed_Class1, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("住院病历缺如或为实习医师代写", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 5);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "丙级", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strBed_Class2, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    // The second section's label is drawn 60 below its first row and covers its
                    // ten rows.
                    p_objGrp.DrawString(" 住\n\n 院\n\n 病\n\n 历\n\n20分", m_fotValueFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY + 60);
                    p_objGrp.DrawString("病历拷贝书写和书写格式不规范", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 5);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strCheck1, p_objGrp);

                    // This separator spans 40 to 410 because it closes the previous section's
                    // label cell.
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 410, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("患者一般项目填写不全（每项）", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 5);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "2分", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strCheck2, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("主诉、现病史内容不能体现入院\n主要诊断", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strCheck3, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("主诉与现病史不符；或现病史主\n要疾病发展变化过程描述不清", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "2分", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strCheck4, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("症状描述不全（如疼痛五要素）", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 5);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "2分", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strCheck5, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("重要阴性症状记录缺陷", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 5);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "2分", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strCheck6, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("既往史、个人史、家族史中与主要\n诊断相关内容有重要缺陷", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 2);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "1分", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strCheck7, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("体格检查遗漏主要阳性体征", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 5);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "1分", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strCheck8, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("体格检查缺有鉴别诊断意义的阴\n性体征", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "1分/处", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strCheck9, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("其它病史、体格检查、辅助检查记\n录缺陷；或初步诊断书写缺陷", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "每处\n1分", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strCheck10, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    // Left-hand label for the course rows, drawn without a points figure. The
                    // course section continues in the right half, where its label carries the 40
                    // points.
                    p_objGrp.DrawString("病\n\n程\n\n记\n\n录", m_fotValueFont, Brushes.Black, m_intRecBaseX, p_intPosY + 50);
                    p_objGrp.DrawString("缺首次病程记录或首次病程记录缺\n诊断依据、鉴别诊断、诊疗计划任\n意1项", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 5);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strDay14, p_objGrp);

                    // Starts at 40 to close the second section's label cell.
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 410, p_intPosY);

                    // This row has three lines of text, so it takes 60.
                    p_intPosY = p_intPosY + 60;

                    p_objGrp.DrawString("首次病程记录主要诊断错误或诊疗\n计划拷贝式/公式化书写", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 5);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strDay15, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("病程记录中重要的病情变化、治疗\n措施、重要医嘱更改理由未记录", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 5);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "每次\n2分", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strDay16, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("病程记录中对病情变化或检查结果\n异常缺乏分析及相应处理意见，或\n缺乏特殊检查或治疗后病情改变的\n观察记录", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 5);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 15, m_intRecBaseX + 320, p_intPosY + 15, 0, 0, "2分\n/次", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strDay17, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);

                    // Four-line row, so it takes 80.
                    p_intPosY = p_intPosY + 80;

                    p_objGrp.DrawString("入院3天内缺在规定时限内应有的\n相应级别上级医师查房记录", m_fotValueFont, Brushes.Black, m_intRecBaseX + clsMedicalRatingRecordPrintTool.m_intRecBaseX, p_intPosY + 5);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 280, p_intPosY + 5, m_intRecBaseX + 320, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 320, p_intPosY + 10, m_intRecBaseX + 360, p_intPosY + 10, 0, 0, strDay18, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, 80, p_intPosY, 410, p_intPosY);
                    // The left half ends at 945 for a start of 205. The cursor is overwritten
                    // straight away for the right half.
                    p_intPosY = p_intPosY + 40;


                    //右半页
                    p_intPosY = 230;

                    // The right half restarts at the fixed Y 230, the left half's first row line
                    // when the table starts at 205. Any other start Y would misalign the two
                    // halves. This full-width line redraws that band line.
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);
                    // Right-half headings: item 410 to 450, content 450 to 712, standard 712 to
                    // 752, deduction 752 to 792.
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 360, p_intPosY + 10, m_intRecBaseX + 400, p_intPosY + 10, 0, 0, "项目", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, m_intRecBaseX + 400, p_intPosY + 10, 712, p_intPosY + 10, 0, 0, "缺陷内容", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY, 752, p_intPosY, 0, 0, "扣分\n标准", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, "扣分", p_objGrp);
                    p_objGrp.DrawLine(m_GridPen, 440, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    // Course section label for the right half at X 410, drawn 80 below the first
                    // row.
                    p_objGrp.DrawString(" 病\n\n 程\n\n 记\n\n 录\n\n40分", m_fotValueFont, Brushes.Black, m_intRecBaseX + 360, p_intPosY + 80);
                    // Right-half row text starts at X 450, and its separators run from 450 to 792.
                    p_objGrp.DrawString("日常病程记录及上级医师查房记录\n未按照规定时限完成书写", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "每次\n2分", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strDay1, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("病程记录未反映重要知情告知谈话\n情况", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strDay2, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("上级医师查房记录无修改签名≥3次", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strDay3, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("日常病程记录非有职业医师资格人\n员所写的缺带教医师签字确认", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "每次\n2分", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strDay4, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("已实施抢救缺抢救人员", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strDay5, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    // This longer text is drawn at size 11 instead of the usual 12.
                    p_objGrp.DrawString("抢救记录中对病情变化/抢救措施/参\n加人员姓名职称等重要内容记录缺陷", new Font("宋体", 11), Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "每次\n1分", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strDay6, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("缺手术记录或特殊检查、治疗记录", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strDay7, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("大中手术缺术前科主任或高级医师\n查房记录", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strDay8, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("缺术前小结或术后记录", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strDay9, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("手术知情同意书与手术记录中术者\n不一", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "5分", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strDay10, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("术后三天缺每天病程记录", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    // Standards such as "2分/天" are drawn at size 8 in the 40-wide standard cell.
                    m_mthDrawMultiString(new Font("宋体", 8), new Font("宋体", 8), 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "2分/天", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strDay11, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("手术记录或术后记录有明显缺陷", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(new Font("宋体", 8), new Font("宋体", 8), 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "2分/处", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strDay12, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("缺转科或各种讨论记录", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strDay13, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    // The last section starts here. Its label is drawn 60 below this row at X 410.
                    p_objGrp.DrawString(" 其\n\n 它\n\n30分", m_fotValueFont, Brushes.Black, m_intRecBaseX + 360, p_intPosY + 60);
                    p_objGrp.DrawString("医嘱书写缺陷", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(new Font("宋体", 8), new Font("宋体", 8), 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "1分/次", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strOther1, p_objGrp);

                    // This separator starts at 410, not 450, because it closes the course
                    // section's label cell.
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 360, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("检查、用药存在明显违反本院合理\n检查合理用药管理规定", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strOther2, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("缺对诊断、治疗起决定性作用的辅\n助检查报告单", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strOther3, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("缺出院（死亡）记录", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strOther4, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("整份病案中存在伪造行为或涂改严重", new Font("宋体", 11), Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strOther5, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("缺整页病案资料造成病案不完整", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strOther6, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("缺有患者（或近家属）签名的重要\n知情同意书", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strOther7, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 40;

                    p_objGrp.DrawString("知情同意书缺谈话医师签名", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(new Font("宋体", 8), new Font("宋体", 8), 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "2分/次", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strOther8, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    p_intPosY = p_intPosY + 25;

                    p_objGrp.DrawString("病历或病程记录每页修改>5处未重抄", new Font("宋体", 11), Brushes.Black, m_intRecBaseX + 400, p_intPosY + 3);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 712, p_intPosY + 5, 752, p_intPosY + 5, 0, 0, "★", p_objGrp);
                    m_mthDrawMultiString(m_fotValueFont, m_fotValueFont, 0, 752, p_intPosY + 10, 792, p_intPosY + 10, 0, 0, strOther9, p_objGrp);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 400, p_intPosY, 792, p_intPosY);

                    // For a start of 205 the right half ends at Y 955, the bottom of the inner
                    // column lines. This full-width line opens the score row.
                    p_intPosY = p_intPosY + 25;
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);
                    // Label at X 90 and total at X 150, both 10 below the line.
                    p_objGrp.DrawString("评分", m_fotValueFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY + 10);

                    p_objGrp.DrawString(total, m_fotValueFont, Brushes.Black, m_intRecBaseX + 100, p_intPosY + 10);
                    // Bottom edge of the frame at 990, where the outer verticals end.
                    p_objGrp.DrawLine(m_GridPen, 40, 990, 792, 990);

                    #region 打印签名区域

                    // Signer names are collected from the signer array on the record and sorted by
                    // the name of the control each was entered with.
                    clsEmrSigns_VO[] arrSignerArr = null;
                    string strSignDictor = string.Empty;
                    string strSigndC1 = string.Empty;

                    //签名设置
                    arrSignerArr = ((clsTrackRecordContent)m_objContent).objSignerArr;
                    // A null array leaves both name strings empty, so only the labels print.
                    if (arrSignerArr != null)
                    {
                        for (int t = 0; t < arrSignerArr.Length; t++)
                        {
                            // Names from lsvSign1 go to the director line and names from lsvSign2
                            // to the attending line, each followed by a space. Two lsvSign1
                            // signers named A and B give "A B ". Entries with any other control
                            // name are skipped.
                            if (arrSignerArr[t].controlName == "lsvSign1")//签名标记 
                            {
                                strSigndC1 += arrSignerArr[t].objEmployee.m_strLASTNAME_VCHR;
                                strSigndC1 += " ";
                            }
                            else if (arrSignerArr[t].controlName == "lsvSign2")
                            {
                                strSignDictor += arrSignerArr[t].objEmployee.m_strLASTNAME_VCHR;
                                strSignDictor += " ";
                            }
                        }
                    }

                    // The attending label and names go at Y 210 from X 550, in the top band right
                    // of the patient header.
                    p_objGrp.DrawString("主管医师", m_fotValueFont, Brushes.Black, m_intRecBaseX + 500, 210);
                    p_objGrp.DrawString(strSignDictor, m_fotValueFont, Brushes.Black, m_intRecBaseX + 580, 210);

                    // The record's creation date at (550, 170) in year-month-day form with Chinese
                    // unit characters.
                    p_objGrp.DrawString(m_objContent.m_dtmCreateDate.ToString("yyyy年MM月dd日"), m_fotValueFont, Brushes.Black, m_intRecBaseX + 500, 170);
                    // The director label and names go in the score row at Y 965, from X 450 and
                    // 560.
                    p_objGrp.DrawString("主 任 签 名：", m_fotValueFont, Brushes.Black, m_intRecBaseX + 400, 965);
                    p_objGrp.DrawString(strSigndC1, m_fotValueFont, Brushes.Black, m_intRecBaseX + 510, 965);
                    #endregion

                    // Footnote below the frame: the table ends at 955, so the first line is drawn
                    // at 1005. A further 30 from the outer constant puts the second line at 1035,
                    // and the cursor handed back through the ref parameter is 1025.
                    p_intPosY = p_intPosY + 40;

                    // The first footnote line starts at X 50 and the second at X 90.
                    p_objGrp.DrawString("注：病历评分100分为满分，90-100为甲级病历，75-89.9分，或病历中存在以上一项带★号的缺陷者", m_fotValueFont, Brushes.Black, m_intRecBaseX, p_intPosY + 10);

                    p_intPosY = p_intPosY + clsMedicalRatingRecordPrintTool.m_intRecBaseX;

                    p_objGrp.DrawString("为乙级病历，评分75以下，或同时存在3项以上（含3项）带★号的缺陷者为丙级病历", m_fotValueFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY + 10);

                    // Clearing the flag ends the page loop in m_mthPrintPageSub after this single
                    // call.
                    m_blnHaveMoreLine = false;

                    #endregion

                };
            }

            /// <summary>
            /// Reached through the context's reset at the end of a job. It restarts the rich-text
            /// context and sets both flags back to true, so the next job draws the whole sheet
            /// again.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            #region 字体
            private Font m_fotSmallFont = new Font("宋体", 12, System.Drawing.FontStyle.Bold);
            /// <summary>
            /// Plain 12-point 宋体 used for almost every cell, label and heading of the sheet. These
            /// fonts belong to the line object and are not released by m_mthDisposePrintTools.
            /// </summary>
            private Font m_fotValueFont = new Font("宋体", 12);

            /// <summary>
            /// One-unit black pen for every grid line of the sheet.
            /// </summary>
            private Pen m_GridPen = new Pen(Color.Black, 1);
            private Font m_fotRight = new Font("仿宋_GB2312", 18, System.Drawing.FontStyle.Bold);
            #endregion

            private bool m_blnIsFirstPrint = true;
            private clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();

        }
    }
}
