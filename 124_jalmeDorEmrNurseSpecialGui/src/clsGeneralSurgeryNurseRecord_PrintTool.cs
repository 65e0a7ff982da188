/*
 * Draws a paginated general-surgery nursing record sheet with System.Drawing: a header band of
 * patient details, a ruled grid of columns, and one body row per line of record data, sixteen body
 * rows to a page. Data comes either from the records domain, loaded by register ID after
 * m_mthSetPrintInfo, or from a ready print-info object handed to m_mthSetPrintContent. On each
 * page the title, grid and column headings are drawn first. m_mthAddDataToGrid then rebuilds each
 * record's row table with m_objGetRecordsValueArr and prints rows until the page is full, keeping
 * its position in instance counters so the next PrintPage call resumes there. m_mthInitPrintTool
 * must run before printing to create fonts, pens and layout helpers, and m_mthEndPrint writes
 * first-print dates back and resets the counters for another run.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Text;
using System.Xml;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 普通外科护理记录-打印工具类
    /// </summary>
    /// 
    public class clsGeneralSurgeryNurseRecord_PrintTool : infPrintRecord
    {
        #region 内嵌类
        /// <summary>
        /// Holds one integer length per printed column: vital signs, intake, output and several
        /// text fields. m_mthInitPrintTool creates a fresh instance, so every field starts at zero.
        /// </summary>
        private class clsPrintLenth_ObsterNurseRecord_CS
        {
            public int m_intPrintLenth_Temperature;//T
            public int m_intPrintLenth_HeartRate;//P
            public int m_intPrintLenth_Breath;//R
            public int m_intPrintLenth_BloodPress;//BP
            public int m_intPrintLenth_SpO2;//SPo2
            public int m_intPrintLenth_In;//入量

            //出量
            public int m_intPrintLenth_Out;

            //乳房
            public int m_intPrintLenth_Breast;

            //乳汁
            public int m_intPrintLenth_Lactation;

            public int m_intPrintLenth_Cornual;

            //宫缩药
            public int m_intPrintLenth_Uterotonic;

            //伤口疼痛
            public int m_intPrintLenth_WoundBelly;

            //产妇会阴
            public int m_intPrintLenth_WoundPerineum;

            //护理记录
            public int m_intPrintLenth_RecordContent;

            //自定义
            public int m_intPrintLenth_Custom;
        }
        /// <summary>
        /// Carries the header values for one page. m_mthPrintTitleInfo fills a new instance from
        /// m_objPrintInfo on every page, formats the admission date, and fills the current time as
        /// print time only when a patient ID is set.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            public string strPatientName;
            public string strSex;
            public string strAge;
            public string strBedNo;
            public string strAreaName;
            public string strDeptName;
            public string strInPatientID;
            public string inPatientDate;
            public string strPrintDate;
        }


        /// <summary>
        /// Maps a header item to its fixed drawing position on the page, in the page's graphics
        /// units.
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// Takes an enmItemDefination value as an int, so callers may pass either the cast enum
            /// or its raw number. For example, m_mthPrintTitleInfo passes 8, which is BedNo_Title,
            /// and gets (80, 130).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                PointF pt;
                switch (p_intItemName)
                {
                    
                    case (int)enmItemDefination.Page_HjalririaName:
                        pt = new PointF(500, 40);
                        break;
                    case (int)enmItemDefination.Page_Name_Title:
                        pt = new PointF(480, 65);
                        break;

                    case (int)enmItemDefination.BedNo_Title:
                        pt = new PointF(80, 130);
                        break;
                    case (int)enmItemDefination.BedNo:
                        pt = new PointF(130, 130);
                        break;

                    case (int)enmItemDefination.Name_Title:
                        pt = new PointF(190, 130);
                        break;
                    case (int)enmItemDefination.Name:
                        pt = new PointF(240, 130);
                        break;

                    case (int)enmItemDefination.Sex_Title:
                        pt = new PointF(340, 130);
                        break;
                    case (int)enmItemDefination.Sex:
                        pt = new PointF(390, 130);
                        break;

                    case (int)enmItemDefination.Dept_Title:
                        pt = new PointF(440, 130);
                        break;
                    case (int)enmItemDefination.Dept:
                        pt = new PointF(490, 130);
                        break;

                    case (int)enmItemDefination.InPatientID_Title:
                        pt = new PointF(600, 130);
                        break;
                    case (int)enmItemDefination.InPatientID:
                        pt = new PointF(660, 130);
                        break;





                    // An item without its own case, such as InPatientDate or Print_Date, falls
                    // back to (400, 400) instead of failing.
                    default:
                        pt = new PointF(400, 400);
                        break;
                }
                return pt;
            }
        }

        /// <summary>
        /// One intake or output entry read from XML by m_suSplitXML. Intake rows print only Name
        /// and Amount, while output rows also print Color and XinZhuan. Being a struct, each entry
        /// is copied by value when it is added to a list.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
            public string Color;
            public string XinZhuan;
        }
        #endregion

        #region 成员变量
        //数据源对象
        private clsRecordsDomain m_objRecordsDomain;

        //打印对象
        private clsPrintInfo_GeneralSurgeryNurseRecord m_objPrintInfo = null;

        //打印的护理记录的列数
        private int intCaseRowCount = 0;


        //当前病程的纯文本内容
        private string[] strCurrentCaseTextArr = null;

        //当前病程的XML数据
        private string[] strCurrentCaseXmlArr = null;

        //当前病程的创建日期
        private string[] strCurrentCaseCreateDateArr = null;

        /// <summary>
        /// Row table for the record being printed, built by m_objGetRecordsValueArr. Each row is an
        /// object[31]: 0–3 hold the record date, record type, open date and modify date; 4 and 5
        /// the printed date and time text; 6–15 and 22–27 the observation fields; 16–17 intake;
        /// 18–21 output; 28 one line of the special record; 29 the signer's name; 30 the creator's
        /// ID.
        /// </summary>
        private object[][] objDataArr = null;

        /// <summary>
        /// Set by m_strConvertObjectValue whenever a converted value is flagged m_blnUnderDST.
        /// m_blnPrintOneRowValueCS clears it just before converting the special-record column.
        /// </summary>
        private bool m_bSummaryRow = false;

        //前一次护理记录的时间
        private DateTime m_dtmPreRecordDate = DateTime.MinValue;

        #endregion

        #region 其他变量
        //打印到当前页验证过的行数
        private int m_intCurrentPagePrintRow = 0;
        //取值于当前记录中
        private int m_intCurrentContentRow = 0;

        //打印到当前页验证过的行数
        private int m_intMainCurrentPagePrintRow = 0;
        //取值于总的记录中
        private int m_intMainCurrentContentRow = 0;

        //要打印的数据数组
        private clsGeneralSurgeryNurseRecord_DataInfo[] m_objPrintDataArr = null;

        //打印的内容
        private clsPrintRichTextContext m_objPrintContext = null;
        //打印字段的长度
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth = null;

        //标题字体
        private System.Drawing.Font m_fotTitleFont;
        //表头字体
        private System.Drawing.Font m_fotHeaderFont;
        //一般文字的字体
        private Font m_fotSmallFont;
        //小一号字体
        private Font m_fotTinyFont;


        //框图画笔
        private Pen m_GridPen;
        //黑色画刷
        private SolidBrush m_slbBrush;
        #endregion

        #region 变量二
        /// <summary>
        /// Read from system setting 3001 in the two-argument constructor. m_objGetRecordsValueArr
        /// reads the same setting on its own and parses it as a number of hours.
        /// </summary>
        private string m_strCanModifyTime = "";
        /// <summary>
        /// True when records are loaded from the database through m_mthSetPrintInfo, and false once
        /// m_mthSetPrintContent(object) hands in ready data. It decides whether m_objGetPrintInfo
        /// loads lazily and whether m_mthEndPrint writes first-print dates back.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Stays true until content has been loaded or supplied, so that m_objGetPrintInfo knows to
        /// call m_mthInitPrintContent first.
        /// </summary>
        private bool m_blnWantInit = true;

        /// <summary>
        /// Serves as the row loop index inside m_mthAddDataToGrid. It is set to zero by tool init,
        /// at the start of each page's data pass and by end of print.
        /// </summary>
        private int m_intCurrentRecord = 0;
        private int m_intNowRowInOneRecord = 0;
        private string[][] m_strValueArr;
        private clsPrintPageSettingForRecord m_objPageSetting;
        /// <summary>
        /// Page number printed at the foot of each page. m_blnCheckPageChange increments it when a
        /// page fills, and tool init and end of print set it back to 1.
        /// </summary>
        private int intNowPage = 1;   

        //正式打印数据位置
        private int m_intRowNumberForPrintData = 0;

        //临时数据位置
        private int m_intRowNumberInValueArr = 0;

        //记录该条记录打印到了第几列
        private int m_intRowNumberInTempArr = 0;

        //当前处理的记录
        private clsGeneralSurgeryNurseRecord_VO objCurrent;
        //签名计数
        private int sign;

        /// <summary>
        /// Last date text printed in the date column. It survives page breaks, so the first row of
        /// a new page can repeat it when that row carries no date of its own.
        /// </summary>
        private string strTempDate = string.Empty;
        /// <summary>
        /// Passed to m_blnPrintOneValueCS for each row. It starts at 280, is set back to 280 at
        /// each page break, and is set to 370 by m_mthEndPrintSub.
        /// </summary>
        private int m_intPosY = 280;

        private int intTempDeltaY = 40;
        private bool m_blnBeginPrintNewRecord = true;
        private bool blnBeginPrintNewRecord = true;
        /// <summary>
        /// Reset to 1 at the start of every m_mthAddDataToGrid call.
        /// </summary>
        private int intNowRow = 1;
        #endregion

        #region 构造函数
        /// <summary>
        /// Stores the two custom column titles and reads system setting 3001, keyed by the global
        /// m_strHJALRIRIAID_CHR value. The titles are later replaced by any custom names found on
        /// the records themselves.
        /// </summary>
        public clsGeneralSurgeryNurseRecord_PrintTool(string p_strCustomName1, string p_strCustomName2)
        {
            strCustomName1 = p_strCustomName1;
            strCustomName2 = p_strCustomName2;

            m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// Leaves both custom titles and m_strCanModifyTime empty. The titles can still be filled
        /// from the records while rows are built.
        /// </summary>
        public clsGeneralSurgeryNurseRecord_PrintTool()
        { }
        #endregion


        #region 公共方法
        /// <summary>
        /// 公共方法：UI调用方式设置打印信息的初值
        /// </summary>
        /// <param name="p_objPatient">病人信息</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Marks the tool as database-backed and not yet loaded, so m_objGetPrintInfo loads
            // this patient's records on its next call.
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;

            clsEmrPatient_VO objPatientTemp = p_objPatient;

            // Each call replaces the whole print-info object. With a null patient, every text
            // field becomes empty and the HIS admission date becomes DateTime.MinValue. The empty
            // patient ID then makes m_mthInitPrintContent return without loading anything.
            m_objPrintInfo = new clsPrintInfo_GeneralSurgeryNurseRecord();
            m_objPrintInfo.m_strInPatentID = objPatientTemp == null ? "" : objPatientTemp.m_strINPATIENTID_CHR;
            m_objPrintInfo.m_strPatientName = objPatientTemp == null ? "" : objPatientTemp.m_strLASTNAME_VCHR;
            m_objPrintInfo.m_strSex = objPatientTemp == null ? "" : objPatientTemp.m_strSEX_CHR;
            m_objPrintInfo.m_strAge = objPatientTemp == null ? "" : objPatientTemp.m_strAGELONG_CHR;
            m_objPrintInfo.m_strBedName = objPatientTemp == null ? "" : objPatientTemp.m_strCODE_CHR;
            m_objPrintInfo.m_strDeptName = objPatientTemp == null ? "" : objPatientTemp.m_strDeptName;
            m_objPrintInfo.m_strAreaName = objPatientTemp == null ? "" : objPatientTemp.m_strAreaName;
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_StrRegisterId = objPatientTemp == null ? "" : objPatientTemp.m_strREGISTERID_CHR;
            m_objPrintInfo.m_strHISInPatientID = objPatientTemp == null ? "" : objPatientTemp.m_strHISInPatientID;
            m_objPrintInfo.m_dtmHISInPatientDate = objPatientTemp == null ? DateTime.MinValue : objPatientTemp.m_dtmHISInDate;
        }
        /// <summary>
        /// 公共方法：UI调要打印的数据初始化页面打印对象（已经设置好病人基本信息的情况下）
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Requires m_mthSetPrintInfo to have run first; otherwise it only shows a message. An
            // empty patient ID, as set for a null patient, leaves the content unloaded without any
            // message.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            // Fetches the transfer data, first-print dates and first-print flags for the register
            // ID straight into m_objPrintInfo. A result of zero or below stops here with
            // m_blnWantInit still true, so a later m_objGetPrintInfo call tries the load again.
            m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.GeneralSurgeryNurseRecord);
            long lngResult = m_objRecordsDomain.m_lngGetPrintInfo(m_objPrintInfo.m_StrRegisterId, 0,
            ref m_objPrintInfo.m_objTransDataArr, ref m_objPrintInfo.m_dtmFirstPrintDateArr,
            ref m_objPrintInfo.m_blnIsFirstPrintArr);
            if (lngResult <= 0)
            {
                return;
            }

            // Converts the loaded data, then mirrors the result into m_objPrintInfo so callers of
            // m_objGetPrintInfo receive it. Only after that is m_blnWantInit cleared.
            this.m_mthSetPrintContent(m_objPrintInfo.m_objTransDataArr, m_objPrintInfo.m_dtmFirstPrintDateArr);
            m_objPrintInfo.m_objPrintDataArr = m_objPrintDataArr;
            m_blnWantInit = false;
        }
        /// <summary>
        /// 公共方法：外部直接设置打印信息
        /// </summary>
        /// <param name="p_objPrintContent">打印信息（接口给出的通用类型，使用时转化为clsPrintInfo_GeneralSurgeryNurseRecord）</param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Compares only the runtime type's simple class name, not its namespace or any base
            // type.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_GeneralSurgeryNurseRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // Switches to caller-supplied data. From here on, m_objGetPrintInfo no longer loads
            // from the database and m_mthEndPrint skips the first-print update.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_GeneralSurgeryNurseRecord)p_objPrintContent;
            m_objPrintDataArr = m_objPrintInfo.m_objPrintDataArr;
            m_blnWantInit = false;
        }

        /// <summary>
        /// Returns the print info ready for printing, first loading it when it comes from the
        /// database and has not been loaded yet. It returns null when the converted row array is
        /// missing or empty, so callers can treat null as nothing to print.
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
            if (m_objPrintInfo.m_objPrintDataArr == null ||
                m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                return null;
            }
            return m_objPrintInfo;
        }
        /// <summary>
        /// 公共方法：初始化打印工具类
        /// </summary>
        /// <param name="p_objArg">保留</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Creates the fonts, pen and brush that every drawing method uses, so it must run
            // before the first page is drawn. It also resets the record index, page number and
            // new-record flag, but not the row counters; m_mthEndPrintSub resets those.
            m_fotTitleFont = new Font("SimSun", 20, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", (float)10.5);
            m_fotSmallFont = new Font("SimSun", 12);
            m_fotTinyFont = new Font("SimSun", 9);
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();

            m_objPrintContext = new clsPrintRichTextContext(Color.Black, m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;        

        }
        /// <summary>
        /// 公共方法：释放打印工具类占用的对象
        /// </summary>
        /// <param name="p_objArg">保留</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Releases the GDI objects created by m_mthInitPrintTool, so that method must have run
            // first. The layout helper and the rich-text context are left as they are.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();            

        }
        /// <summary>
        /// 公共方法： 开始打印
        /// </summary>
        /// <param name="p_objPrintArg">PrintEventArgs</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 公共方法：打印当前页
        /// </summary>
        /// <param name="p_objPrintArg">PrintPageEventArgs</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Expects a PrintPageEventArgs and draws the whole page, frame and data, in one call.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// Wires the preview dialog's begin, end, content and frame events to this tool; frame and
        /// content are drawn by separate handlers. ShowDialog blocks until the preview dialog
        /// closes.
        /// </summary>
        public void m_mthPrintPage(PageSettings p_pstDefault)
        {
            jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF frmPreview = new jalmeDor.Pub.PrintPreview.frmPrintPreviewDialogPF();
            frmPreview.m_evtBeginPrint += frmPreview_m_evtBeginPrint;
            frmPreview.m_evtEndPrint += frmPreview_m_evtEndPrint;
            frmPreview.m_evtPrintContent += frmPreview_m_evtPrintContent;
            frmPreview.m_evtPrintFrame += frmPreview_m_evtPrintFrame;
            frmPreview.ShowDialog();
            
        }

        /// <summary>
        /// Delegates to the public begin-print path, which loads the records when none have been
        /// fetched.
        /// </summary>
        private void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            m_mthBeginPrint(e);
        }

        /// <summary>
        /// Routes to m_mthEndPrint, which may write first-print dates and then resets the page and
        /// row counters.
        /// </summary>
        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            m_mthEndPrint(e);
        }
        /// <summary>
        /// Draws only the data rows. Page continuation is signalled through e.HasMorePages, which
        /// m_mthAddDataToGrid sets.
        /// </summary>
        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            m_mthAddDataToGrid(e);
        }
        /// <summary>
        /// Draws the static frame in the same order m_mthPrintPageSub uses: title band, grid lines,
        /// then column headings.
        /// </summary>
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            m_mthPrintTitleInfo(e);
            m_mthPrintRectangleInfo(e);
            m_mthPrintHeaderInfo(e);
        }
        /// <summary>
        /// 公共方法：打印结束
        /// </summary>
        /// <param name="p_objPrintArg">PrintEventArgs</param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Caller-supplied data, or data without a patient ID, needs no database update, so
            // only the counters are reset.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
                return;
            }
            // Skipped when the print job was cancelled. For every record flagged as a first print,
            // its flag and open date are collected, and the single date sent with them is the
            // first-print date of the last flagged record. Example: flags [true, false, true] send
            // the flags and open dates of records 0 and 2, together with the first-print date at
            // index 2.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_blnIsFirstPrintArr != null)
            {
                ArrayList lstFlag = new ArrayList();
                ArrayList lstCreateDate = new ArrayList();
                int blnIsFirstPrintIndex = -1;
                for (int i = 0; i < m_objPrintInfo.m_blnIsFirstPrintArr.Length; i++)
                {
                    if (m_objPrintInfo.m_blnIsFirstPrintArr[i] == true)
                    {
                        lstFlag.Add(m_objPrintInfo.m_objTransDataArr[i].m_intFlag);
                        lstCreateDate.Add(m_objPrintInfo.m_objTransDataArr[i].m_objRecordContent.m_dtmOpenDate);
                        blnIsFirstPrintIndex = i;
                    }
                }
                // Nothing is sent when no record carries the first-print flag.
                if (blnIsFirstPrintIndex >= 0)
                {
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_objPrintInfo.m_StrRegisterId,
                        (int[])lstFlag.ToArray(typeof(int)),
                        (DateTime[])lstCreateDate.ToArray(typeof(DateTime)),
                        m_objPrintInfo.m_dtmFirstPrintDateArr[blnIsFirstPrintIndex]);
                }
            }
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 内部方法：翻译浸泡翻译成打印所需的数据
        /// </summary>
        /// <param name="p_objTransDataArr">原浸泡</param>
        /// <param name="p_dtmFirstPrintDate">数据点的首次打印时间</param>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {

            try
            {
                // Rejects input unless both arrays exist and have equal length. In that case it
                // shows a message and leaves m_objPrintDataArr unchanged.
                if (p_objTransDataArr == null || p_dtmFirstPrintDate == null || p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }

                // The array allocated here is replaced by the ArrayList copy below. ToArray with
                // the element type throws InvalidCastException if any transfer item is not a
                // clsGeneralSurgeryNurseRecord_DataInfo. The catch then writes only the message to
                // the console, so m_objPrintDataArr stays the array of nulls allocated here.
                m_objPrintDataArr = new clsGeneralSurgeryNurseRecord_DataInfo[p_objTransDataArr.Length];

                ArrayList recordList = new ArrayList();
                recordList.AddRange(p_objTransDataArr);
                m_objPrintDataArr = (clsGeneralSurgeryNurseRecord_DataInfo[])recordList.ToArray(typeof(clsGeneralSurgeryNurseRecord_DataInfo));
                	
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// 对记录进行排序
        /// </summary>
        /// <param name="p_objTansDataInfoArr"></param>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // Sorts with ArrayList's default comparer, so the order comes from the transfer items'
            // own IComparable implementation, and the sort throws if they lack one. The caller's
            // reference is replaced by the sorted copy.
            ArrayList lstData = new ArrayList(p_objTansDataInfoArr);
            lstData.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])lstData.ToArray(typeof(clsTransDataInfo));

        }
        /// <summary>
        /// 内部方法：打印前初始化工作
        /// </summary>
        /// <param name="p_objPrintArg">打印参数</param>
        private void m_mthBeginPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
            // Loads the records on first use when no transfer data has been fetched yet.
            if (m_objPrintInfo.m_objTransDataArr == null)
            {
                m_mthInitPrintContent();
            }
        }
        /// <summary>
        /// 内部方法：打印一页
        /// </summary>
        /// <param name="p_objPrintPageArg">打印参数</param>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs p_objPrintPageArg)
        {
            // HasMorePages starts false, so a page with nothing left to print ends the job;
            // m_mthAddDataToGrid sets it true only when it stops at a full page. Any exception
            // while drawing is shown to the user with its stack trace instead of reaching the
            // print controller.
            try
            {
                //如果不够一页按照一页来打印
                p_objPrintPageArg.HasMorePages = false;
                m_mthPrintTitleInfo(p_objPrintPageArg);
                m_mthPrintRectangleInfo(p_objPrintPageArg);
                m_mthPrintHeaderInfo(p_objPrintPageArg);
                m_mthAddDataToGrid(p_objPrintPageArg);


            }
            catch (Exception e)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(e.Message + "\r\n" + e.StackTrace);
            }
        }
        /// <summary>
        /// 内部方法：打印结束后的处理方法
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
            // Returns every cursor to the first record, first row and first page, so the same tool
            // can print or preview again. strTempDate and m_dtmPreRecordDate keep their values
            // from the last run.
            this.m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;
            m_intRowNumberForPrintData = 0;
            m_intCurrentContentRow = 0;
            m_intMainCurrentContentRow = 0;
            m_intCurrentPagePrintRow = 0;
            m_intPosY = 370;
        }
        /// <summary>
        /// 内部方法：打印标题
        /// </summary>
        /// <param name="e">打印参数</param>
        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Copies the patient details from m_objPrintInfo into a per-page holder. The patient
            // number printed is the HIS inpatient ID; m_strInPatentID only decides whether a print
            // time is produced.
            clsEveryRecordPageInfo eveRecInfo = new clsEveryRecordPageInfo();
            eveRecInfo.strAge = m_objPrintInfo.m_strAge;
            eveRecInfo.strPatientName = m_objPrintInfo.m_strPatientName;
            eveRecInfo.strBedNo = m_objPrintInfo.m_strBedName;
            eveRecInfo.strAreaName = m_objPrintInfo.m_strAreaName;
            eveRecInfo.strSex = m_objPrintInfo.m_strSex;
            eveRecInfo.strDeptName = m_objPrintInfo.m_strDeptName;
            eveRecInfo.strInPatientID = m_objPrintInfo.m_strHISInPatientID;

            eveRecInfo.inPatientDate = m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");
            eveRecInfo.strPrintDate = 
                m_objPrintInfo.m_strInPatentID != "" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";

            Pen pBlue = new Pen(Color.Black, 3); //粗线画笔
            // The title uses its own 18-point font, created on each call, and is placed at the
            // Page_Name_Title point (480, 65). A 3-unit black rule then spans x 80 to 1080 at y
            // 110 beneath it.
            e.Graphics.DrawString("护 理 记 录 单（普通外科）", new System.Drawing.Font("黑体", 18), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));

            e.Graphics.DrawLine(pBlue, 80, 110, 1080, 110);
        
            // The literal numbers are enmItemDefination values: 8 and 9 are BedNo_Title and BedNo,
            // 4 and 5 the name pair, 6 and 7 the sex pair, 10 and 11 the department pair, 0 and 1
            // the inpatient ID pair. Each label is drawn with underscores, and its value is drawn
            // separately 50 to 60 units to the right on the same line at y 130.
            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(8));
            e.Graphics.DrawString(eveRecInfo.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(9));

            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(4));
            e.Graphics.DrawString(eveRecInfo.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(5));

            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(6));
            e.Graphics.DrawString(eveRecInfo.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(7));

            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(10));
            e.Graphics.DrawString(eveRecInfo.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(11));

            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(0));
            e.Graphics.DrawString(eveRecInfo.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(1));
        }
        /// <summary>
        /// 内部方法：打印输出多行文本
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Both rectangles span x to x1 and are y1 - y high; rectOfString starts one unit below
            // y, and rectOfString2 is shifted down by yOff. With a limit of 6 and yOff 15: up to 6
            // characters use fotNormal at y + 15, exactly 7 use fotSmall at y + 15, and 8 or more
            // use fotSmall at y + 1. This gives a wrapped value 14 more units of height.
            RectangleF rectOfString = new RectangleF(x,
                y + 1, x1 - x, y1 - y);
            RectangleF rectOfString2 = new RectangleF(x,
                y + yOff, x1 - x, y1 - y);
            StringFormat sf = new StringFormat();
            // Centred horizontally. LineLimit lays out only whole lines that fit inside the
            // rectangle.
            sf.Alignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rectOfString, sf);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, rectOfString2, sf);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush,
                   rectOfString2, sf);
            }
        }
        /// <summary>
        /// Single-font variant: it always draws at y + yOff in a rectangle x to x1 wide and y1 - y
        /// high, with no length test.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, System.Drawing.Printing.PrintPageEventArgs e)
        {
            RectangleF rectOfString2 = new RectangleF(x,
                y + yOff, x1 - x, y1 - y);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, rectOfString2, sf);
        }
        /// <summary>
        /// Wraps a field value into rich-text markup tagged with the modifying user's ID and name,
        /// black text on white, through ctlRichTextBox.clsXmlTool. m_objGetRecordsValueArr uses it
        /// for a value that a later revision of the same record changed.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }
        /// <summary>
        /// Graphics-based variant used for headings and custom titles. The fotNormal and fotSmall
        /// arguments are ignored and every branch draws in m_fotSmallFont with a black brush, so
        /// the length test only chooses the rectangle. Callers pass limit 0 and yOff 0, so a
        /// one-character heading is drawn at y and any longer one at y + 1.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            RectangleF rectOfString = new RectangleF(x,
                y + 1, x1 - x, y1 - y);
            RectangleF rectOfString2 = new RectangleF(x,
                y + yOff, x1 - x, y1 - y);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectOfString, sf);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectOfString2, sf);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, rectOfString2, sf);
            }
           
        }
        /// <summary>
        /// 打印表头
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintHeaderInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The headings line up with the vertical lines drawn by m_mthPrintRectangleInfo. For
            // example, the pupil group spans 170 to 290, split into diameter (170–230) and light
            // reaction (230–290), each with left and right sub-columns 30 units wide. Newlines in
            // the strings stack the text vertically in the narrow columns.
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 190, 170, 190, 0, 0, "意\n识", e.Graphics);

            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 170, 157, 290, 157, 0, 0, "瞳孔", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 170, 180, 230, 180, 0, 0, "直径\n mm", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 230, 180, 290, 180, 0, 0, "对光\n反射", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 170, 235, 200, 235, 0, 0,
                "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 200, 235, 230, 235, 0, 0,
                "右", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 230, 235, 260, 235, 0, 0,
                "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 260, 235, 290, 235, 0, 0,
                "右", e.Graphics);

            //T
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 290, 157, 330, 157, 0, 0,
                "T\n\n\n℃", e.Graphics);

            //P
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 330, 147, 360, 147, 0, 0,
                "P/\nHR\n\n次/\n分", e.Graphics);

            //R
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 360, 157, 390, 157, 0, 0,
                "R\n\n次\n/\n分", e.Graphics);

            //BP
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 390, 157, 460, 157, 0, 0,
                "BP\n\nmm\nHg", e.Graphics);

            //SpO2
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 460, 157, 490, 157, 0, 0,
                "血\n氧\n饱\n和\n度\n%", e.Graphics);

           

            // The intake and output group titles span their whole groups, 490–550 and 550–670, at
            // y 157, above the partial rule at y 180. Their sub-headings sit lower, at y 205.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 490, 157, 550, 157, 0, 0,
                 "入", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 490, 205, 520, 205, 0, 0,
                "内容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 520, 205, 550, 205, 0, 0,
                "量\nml", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 550, 157, 670, 157, 0, 0,
                "出", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 550, 205, 580, 205, 0, 0,
                "内容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 580, 205, 610, 205, 0, 0,
                "颜\n色", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 610, 205, 640, 205, 0, 0,
                "性\n状", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 640, 205, 670, 205, 0, 0,
                "量\nml", e.Graphics);

            //伤口疼痛
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 670, 157, 700, 157, 0, 0,
               "\n伤\n口\n疼\n痛\n", e.Graphics);

            //伤口敷料
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 700, 157, 730, 157, 0, 0,
                "\n伤\n口\n敷\n料\n", e.Graphics);

            //腹部症状 + 体位
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 730, 190, 780, 190, 0, 0,
               "腹部\n症状", e.Graphics);
            // Posture ends at x 820. The two custom columns between 820 and 900 get their titles
            // from m_blnPrintOneRowValueCS instead, because the records can change those titles
            // while rows are built.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 780, 205, 820, 205, 0, 0,
               "体位", e.Graphics);

            //特殊情况记录
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 900, 205, 1060, 205, 0, 0,
               "特殊情况记录", e.Graphics);


            //护士签名
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 190, 1130, 190, 0, 0,
               "护士\n签名", e.Graphics);
        }

        /// <summary>
        /// 自定义部分的标题
        /// </summary>
        string strCustomName1 = "";
        /// <summary>
        /// Titles of the two custom columns. They start from the constructor arguments and are
        /// overwritten whenever a record read by m_objGetRecordsValueArr carries a non-empty first
        /// custom name; the second name is copied along with it.
        /// </summary>
        string strCustomName2 = "";
        /// <summary>
        /// Draws the grid from enmRecordRectangleInfo: TopY 150, LeftX 40, RightX 1130, RowStep 30
        /// and 20 row steps, so horizontals run from y 150 to y 750. Loop indexes 0 and 4 to 20
        /// draw full-width lines, while 1 and 2 draw header sub-rules. No full-width line is drawn
        /// at y 180, 210 or 240, so the header band is 150 to 270 and sixteen body rows remain from
        /// 270 to 750.
        /// </summary>
        private void m_mthPrintRectangleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            //框体输出
            int i = 0;
            for (i = 0; i <= (int)enmRecordRectangleInfo.RowLinesNum; i++)
            {
                if (i != 1 && i != 2)
                {
                    e.Graphics.DrawLine(m_GridPen,
                        (int)enmRecordRectangleInfo.LeftX,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i,
                        (int)enmRecordRectangleInfo.RightX,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);
                }
                else if (i == 1)
                {
                    // Diagonal from (120, 150) down to (40, 270), the full header height. It
                    // separates the date heading at (50, 170) from the time heading at (80, 240).
                    e.Graphics.DrawLine(m_GridPen,
                        120,
                        (int)enmRecordRectangleInfo.TopY,
                        (int)enmRecordRectangleInfo.LeftX,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * (3 + i));
                    // Rules at y 180 under the group titles, spanning 170 to 460 and 490 to 670.
                    // The SpO2 column between 460 and 490 has no rule here.
                    e.Graphics.DrawLine(m_GridPen,
                        170,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i,
                        460,
                        (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);

                    e.Graphics.DrawLine(m_GridPen,
                    490,
                    (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i,
                    670,
                    (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * i);

                }
                else
                {
                    // Pupil sub-rule at y 220 (150 + 60 + 30 / 3) from x 170 to 290, above the
                    // left/right headings. The extra i++ makes the loop skip index 3.
                    e.Graphics.DrawLine(m_GridPen,
                        170,
                        (int)enmRecordRectangleInfo.TopY +
                        (int)enmRecordRectangleInfo.RowStep * i + (int)enmRecordRectangleInfo.RowStep / 3,
                        290,
                        (int)enmRecordRectangleInfo.TopY +
                        (int)enmRecordRectangleInfo.RowStep * i + (int)enmRecordRectangleInfo.RowStep / 3);
                    i++;

                }
            }

            // Verticals run the full table height of 600 units (20 × 30), from y 150 to 750.
            // Sub-column lines start lower so the group headings span them: at intSecondRowY (180)
            // for the intake, output and pupil-group splits, and at intThirdRowY (220) for the
            // left/right pupil splits.
            int k = (int)enmRecordRectangleInfo.RowLinesNum * (int)enmRecordRectangleInfo.RowStep;
            int intTopY = (int)enmRecordRectangleInfo.TopY;
            int intSecondRowY = (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep;
            int intThirdRowY = (int)enmRecordRectangleInfo.TopY + 2 * (int)enmRecordRectangleInfo.RowStep + (int)enmRecordRectangleInfo.RowStep / 3;
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.LeftX, intTopY, (int)enmRecordRectangleInfo.LeftX, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 120, intTopY, 120, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 170, intTopY, 170, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 200, intThirdRowY, 200, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 230, intSecondRowY, 230, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 260, intThirdRowY, 260, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 290, intTopY, 290, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 330, intTopY, 330, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 360, intTopY, 360, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 390, intTopY, 390, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 460, intTopY, 460, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 490, intTopY, 490, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 520, intSecondRowY, 520, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 550, intTopY, 550, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 580, intSecondRowY, 580, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 610, intSecondRowY, 610, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 640, intSecondRowY, 640, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 670, intTopY, 670, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 700, intTopY, 700, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 730, intTopY, 730, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 780, intTopY, 780, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 820, intTopY, 820, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 860, intTopY, 860, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 900, intTopY, 900, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, 1060, intTopY, 1060, intTopY + k);
            e.Graphics.DrawLine(m_GridPen, (int)enmRecordRectangleInfo.RightX, intTopY, (int)enmRecordRectangleInfo.RightX, intTopY + k);

            // One diagonal per body row in the BP column, from (460, row top) to (390, row
            // bottom), for j = 4 to 19, which covers the sixteen rows between y 270 and 750.
            // m_blnPrintOneRowValueCS places the two pressure values on either side of it.
            for (int j = 4; j < (int)enmRecordRectangleInfo.RowLinesNum; j++)
            {
                e.Graphics.DrawLine(m_GridPen, 460, (int)enmRecordRectangleInfo.TopY + (int)enmRecordRectangleInfo.RowStep * j, 390, (int)enmRecordRectangleInfo.TopY +
                    (int)enmRecordRectangleInfo.RowStep * (j + 1));
            }

        }
        /// <summary>
        /// 内部方法：打印记录内容
        /// </summary>
        private void m_mthAddDataToGrid(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The page number is drawn first, so even a page without a patient ID gets one.
            // Records are walked from m_intMainCurrentContentRow and rows from
            // m_intCurrentContentRow, both left where the previous page stopped. The records come
            // from m_objPrintInfo.m_objTransDataArr.
            intNowRow = 1;
            int intTop = 760;//公用位置
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940, intTop + 10);
            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            m_intCurrentRecord = 0;
            for (int iCurrent = m_intMainCurrentContentRow; iCurrent < m_objPrintInfo.m_objTransDataArr.Length; iCurrent++)
            {
                clsGeneralSurgeryNurseRecord_DataInfo objGeneralSurgeryNurseRecord_DataInfo = new clsGeneralSurgeryNurseRecord_DataInfo();
                objGeneralSurgeryNurseRecord_DataInfo = (clsGeneralSurgeryNurseRecord_DataInfo)m_objPrintInfo.m_objTransDataArr[iCurrent];

                // Captured before the row table is built, because building moves
                // m_dtmPreRecordDate on to this record's date.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                // The row table is rebuilt from the record on every page. m_dtmPreRecordDate is
                // set back at a page break; the builder's other carried-over fields (sign, the
                // custom titles) start from what the previous build left.
                objDataArr = m_objGetRecordsValueArr(objGeneralSurgeryNurseRecord_DataInfo);
                // A null row table, returned when the transfer item has no record or detail arrays
                // or when building threw, skips the record.
                if (objDataArr != null)
                {
               
                    for (m_intCurrentRecord = m_intCurrentContentRow; m_intCurrentRecord < objDataArr.Length; m_intCurrentRecord++)
                    {
                        // True1 means the page is full and nothing was drawn for this row. The row
                        // index is not advanced, so the next call draws that row at the top of the
                        // new page.
                        enmReturnValue blnIsPrintOneValue = m_blnPrintOneValueCS(e, m_intPosY);
                        if (blnIsPrintOneValue == enmReturnValue.False)
                        {
                            e.HasMorePages = false;
                        }
                        if (blnIsPrintOneValue == enmReturnValue.True1)
                        {
                            //记录解决打印到第几行了
                            m_intRowNumberForPrintData = m_intCurrentRecord;
                            // Restoring the marker makes the rebuild of the same record on the
                            // next page suppress dates and times exactly as this page did.
                            m_dtmPreRecordDate = dtmPreRecordDate;
                            m_intPosY = 280;
                            e.HasMorePages = true;
                            return;
                        }
                        // True2 means one row was drawn. HasMorePages is set false again, so if
                        // this turns out to be the last row, the job ends after this page.
                        if (blnIsPrintOneValue == enmReturnValue.True2)
                        {
                            e.HasMorePages = false;
                            blnBeginPrintNewRecord = true;
                        }
                    }
                    // All rows of this record are done, so the next record starts at its first
                    // row. The record index advances even when the row table was null.
                    m_intCurrentContentRow = 0;
                }
                m_intMainCurrentContentRow++;
            }
        }

        //打印一行数据
        private enmReturnValue m_blnPrintOneValueCS(System.Drawing.Printing.PrintPageEventArgs e, int p_intBottomY)
        {
            // Any result other than a page break clears the two row-position counters, so they
            // carry over only across a page break.
            enmReturnValue blnIsPrintOneRowValueCS = m_blnPrintOneRowValueCS(e);
            if (blnIsPrintOneRowValueCS != enmReturnValue.True1)
            {
                m_intRowNumberInValueArr = 0;
                m_intRowNumberInTempArr = 0;
            }
            return blnIsPrintOneRowValueCS;
        }

        /// <summary>
        /// Turns a row cell into text. Null gives an empty string; a clsDSTRichTextBoxValue gives
        /// its text (empty when null) and raises m_bSummaryRow when flagged m_blnUnderDST; anything
        /// else uses ToString. The type is matched by its simple class name.
        /// </summary>
        private string m_strConvertObjectValue(object obj)
        {
            string strResult = "";
            if (obj == null)
            {
                strResult = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objTemp = (clsDSTRichTextBoxValue)obj;
                if (objTemp.m_blnUnderDST) { m_bSummaryRow = true; }
                strResult = objTemp.m_strText == null ? "" : objTemp.m_strText;
            }
            else
            {
                strResult = obj.ToString();
            }
            return strResult;
        }
        /// <summary>
        /// The counter is checked before each row is drawn, so page rows 0 to 15 print. The
        /// seventeenth request resets the counter, advances the page number and reports a break.
        /// Those sixteen rows match the sixteen body rows of the grid.
        /// </summary>
        private bool m_blnCheckPageChange(System.Drawing.Printing.PrintPageEventArgs e)
        {

            if (m_intCurrentPagePrintRow > 15)
            {

                m_intCurrentPagePrintRow = 0;
                intNowPage++;
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 内部方法：打印记录内容循环核心
        /// </summary>
        private enmReturnValue m_blnPrintOneRowValueCS(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Draws row m_intCurrentContentRow of objDataArr at page row m_intCurrentPagePrintRow.
            // If the page already holds sixteen rows, it returns True1 without drawing anything.
            string CHAR_TEXT;
            CharacterRange[] characterRanges = new CharacterRange[1];
            characterRanges[0] = new CharacterRange(0, 0);
            RectangleF layoutArea = new RectangleF(0, 0, 10000, 100);
            StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);


            if (m_blnCheckPageChange(e))
            {
                return enmReturnValue.True1;
            }
            //输出自定义1和2
            strCustomName1 = strCustomName1.Replace("\r\n", "");
            // The custom titles are redrawn on every row because m_objGetRecordsValueArr may have
            // replaced them. CRLF pairs are removed so each title is a single string in its
            // 40-unit heading cell.
            strCustomName2 = strCustomName2.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 820, 190, 860, 190, 0, 0,
                    strCustomName1, e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 860, 190, 900, 190, 0, 0,
                    strCustomName2, e.Graphics);

            // Row geometry: iPosY = 150 + 30 × (row + 3) + 23, and k is 30 lower. Page row 0
            // therefore spans 263 to 293, and most cells, drawn with yOff i3 = 15, start at 278
            // inside the body row that begins at 270. Page row 15 spans 713 to 743.
            int i1 = 40;
            int j = 0;
            int iPosY = 150 + ((int)enmRecordRectangleInfo.RowStep) * (m_intCurrentPagePrintRow + 3)
                    + 23;
            int k = 150 + ((int)enmRecordRectangleInfo.RowStep) * (m_intCurrentPagePrintRow + 4) + 23;
            int i2 = 1;
            int i3 = 15;
            //增加日期

            j = 4;
            // Column 4 holds a date only when the day changed since the previous record. A printed
            // date is remembered in strTempDate.
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {

                e.Graphics.DrawString(CHAR_TEXT, m_fotTinyFont, Brushes.Black, i1 + 6, iPosY + 10);
                strTempDate = CHAR_TEXT;
            }

            // On the first row of a page that has no date of its own, the last printed date is
            // repeated, so a continuation page still shows the day.
            if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && CHAR_TEXT.Trim().Length == 0)
            {
                e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, i1 + 6, iPosY + 10);
            }

            //增加时间
            j = 5;
            // The time sits 15 units lower and 14 further right than the date, giving two lines
            // inside the row. It is present when the record time differs from m_dtmPreRecordDate.
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {

                e.Graphics.DrawString(CHAR_TEXT, m_fotTinyFont
                    , Brushes.Black, i1 + 20, iPosY + 25);
            }
            //增加意识
            i1 = 120; int intTemp = 170;
            i2 = 10;
            j = 6;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                // Every ordinary cell passes the tiny font for both sizes with a limit of 6, so
                // only the vertical position varies. Up to 7 characters draw at iPosY + 15; longer
                // text starts at iPosY + 1 so it can wrap within the 30-unit cell.
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加瞳孔1
            i1 = 170; intTemp = 200;
            i2 = 10;
            j = 7;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加瞳孔2
            i1 = 200; intTemp = 230;
            i2 = 10;
            j = 8;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }
            //增加对光1
            i1 = 230; intTemp = 260;
            i2 = 10;
            j = 9;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }
            //增加对光2
            i1 = 260; intTemp = 290;
            i2 = 10;
            j = 10;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }
            //增加T
            i1 = 290; intTemp = 330;
            i2 = 10;
            j = 11;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加P
            i1 = 330; intTemp = 360;
            i2 = 10;
            j = 12;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加R
            i1 = 360; intTemp = 390;
            i2 = 10;
            j = 13;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加BP
            i1 = 390; intTemp = 460;
            // Blood pressure is split on '/'. With two or more parts, the first (limit 4) is drawn
            // from x 375 at iPosY + 9 and the second from x 397 at iPosY + 23, on either side of
            // the cell's diagonal; any further parts are not drawn. Example: "120/80" puts 120 in
            // the upper half and 80 in the lower. A value without a slash is centred from x 385 at
            // iPosY + 9.
            j = 14;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT != "")
            {
                string[] strBloodPressArr = CHAR_TEXT.Split(new char[] { '/' });
                if (strBloodPressArr.Length > 1)
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, i1 - 15, iPosY + 4, intTemp, k + 4, i2 - 5, i3 - 10, strBloodPressArr[0], e);
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, i1 + 7, iPosY + 4, intTemp, k + 4, i2 + 5, i3 + 4, strBloodPressArr[1], e);
                }
                else
                {
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1 - 5, iPosY + 4, intTemp, k + 4, i2 - 5, i3 - 10, strBloodPressArr[0], e);
                }
            }

            //增加SpO2
            i1 = 460; intTemp = 490;
            i2 = 10;
            j = 15;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加入量1 490,520
            i1 = 490; intTemp = 520;
            // Columns 16 to 21 hold one intake or output item per row, so a record with several
            // items fills several consecutive rows.
            i2 = 10;
            j = 16;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加入量2 520,550
            i1 = 520; intTemp = 550;
            j = 17;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加出量内容 550,580
            i1 = 550; intTemp = 580;
            j = 18;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加出量颜色 580,610
            i1 = 580; intTemp = 610;
            j = 19;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加出量性状 610,640
            i1 = 610; intTemp = 640;
            j = 20;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加出量量 640,670
            i1 = 640; intTemp = 670;
            j = 21;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加伤口疼痛
            i1 = 670; intTemp = 700;
            i2 = 10;
            j = 22;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加伤口敷料
            i1 = 700; intTemp = 730;
            i2 = 10;
            j = 23;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加腹部症状
            i1 = 730; intTemp = 780;
            i2 = 10;
            j = 24;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加体位
            i1 = 780; intTemp = 820;
            i2 = 10;
            j = 25;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加自定义1
            i1 = 820; intTemp = 860;
            j = 26;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加自定义2
            i1 = 860; intTemp = 900;
            j = 27;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, i1, iPosY, intTemp, k, i2, i3, CHAR_TEXT, e);
            }

            //增加特殊情况记录
            m_bSummaryRow = false;
            i1 = 900; intTemp = 1060;
            j = 28;
            // m_bSummaryRow was cleared just above, so after this conversion it reflects only the
            // special-record cell.
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            // The special record keeps its markup: its text and the line's XML from m_strGetXml go
            // into a new rich-text context. When the text is non-blank, that context prints 160
            // units wide from x 900 at iPosY + 15.
            string strContentValue = m_strGetXml(objDataArr[m_intCurrentContentRow][j]);
            clsPrintRichTextContext objcontent = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            objcontent.m_mthSetContextWithAllCorrect(CHAR_TEXT, strContentValue);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                objcontent.m_mthPrintLine(160, i1, (iPosY + i3), e.Graphics);
            }
            //增加护士签名
            i1 = 1060; intTemp = 1170;
            j = 29;
            CHAR_TEXT = m_strConvertObjectValue(objDataArr[m_intCurrentContentRow][j]);
            if (CHAR_TEXT.Trim().Length != 0)
            {
                // Signatures longer than 5 characters are split over two lines: the first 5
                // characters at iPosY + 5 and the rest at iPosY + 25, so a 7-character name prints
                // 5 then 2. Shorter names print once at iPosY + 15.
                if (CHAR_TEXT.Length > 5)
                {
                    e.Graphics.DrawString(CHAR_TEXT.Substring(0, 5), m_fotTinyFont, m_slbBrush, new PointF(i1, iPosY + 5));
                    e.Graphics.DrawString(CHAR_TEXT.Substring(5), m_fotTinyFont, m_slbBrush, new PointF(i1, iPosY + 25));
                }
                else
                {
                    e.Graphics.DrawString(CHAR_TEXT, m_fotTinyFont, m_slbBrush, new PointF(i1, iPosY + i3));
                }
            }


            // Advancing both counters after a drawn row lets m_mthAddDataToGrid resume correctly;
            // a page break returns before reaching here.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;
            return enmReturnValue.True2;
        }
        /// <summary>
        /// 读取打印浸泡的值
        /// </summary>
        ///  
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Turns one transfer item into printable rows. First, each record's special text is
            // split into lines. Then each record becomes one or more rows: its fields go on the
            // first row, and intake, output, signers and special-text lines are spread over as
            // many rows as the longest of them needs. A record replaced by a quick follow-up edit
            // is dropped, and any exception shows a message box and returns null.
            try
            {
                object[] objArr;
                ArrayList lstArr = new ArrayList();
                ArrayList lstTempArr = new ArrayList();//用于打印护理记录

                int intCountTemp = 0;

                int intDetailLenth = 0;
                bool blnIsCreateChange = false;
                bool blnChange = false;

                clsGeneralSurgeryNurseRecord_DataInfo data = new clsGeneralSurgeryNurseRecord_DataInfo();
                data = (clsGeneralSurgeryNurseRecord_DataInfo)p_objTransDataInfo;
                string strValueTemp;
                string[] strTempSpilitLine = null;
                string[] strTempSpilitXml = null;
                // Returns null only when both arrays are null. A null record array with details
                // present yields an empty row table.
                if (data.m_objRecordArr == null && data.m_objDetailArr == null)
                {
                    return null;
                }


                if (data.m_objRecordArr != null)
                {
                    string strSpecialRight = "";
                    string strSpecialXml = "";

                    for (int i = 0; i < data.m_objRecordArr.Length; i++)
                    {
                        clsGeneralSurgeryNurseRecord_VO objRecord = data.m_objRecordArr[i];
                        objArr = new object[3];

                        strSpecialRight = objRecord.m_strSPECIAL_RIGHT;
                        strSpecialXml = objRecord.m_strSPECIAL_XML;
                        // A record with a first custom name sets both column titles, so the last
                        // such record decides the titles for this and later rows.
                        if (objRecord.m_strCUSTOM1_NAME != "")
                        {
                            this.strCustomName1 = objRecord.m_strCUSTOM1_NAME;
                            this.strCustomName2 = objRecord.m_strCUSTOM2_NAME;
                        }

                        // Splits the special text and its XML in step, with a limit of 24, into
                        // parallel line arrays. lstTempArr keeps one entry per record, in record
                        // order, and intCountTemp consumes them.
                        ctlRichTextBox.m_mthSplitXmlByBytes(strSpecialRight, strSpecialXml, 24, out strTempSpilitLine, out strTempSpilitXml);

                        objArr[0] = strTempSpilitLine;
                        objArr[1] = strTempSpilitXml;
                        objArr[2] = strTempSpilitLine.Length;
                        lstTempArr.Add(objArr);
                    }



                }
                if (data.m_objRecordArr != null)
                {
                    intDetailLenth = data.m_objRecordArr.Length;
                }
                int intTempDetail = 0;

                InOrOutItem[] objIn;
                InOrOutItem[] objOut;

                // Window, in hours, for treating a follow-up edit as replacing the record, read
                // from system setting 3001. Any parse failure, including a null setting, falls
                // back to 6.
                int intHours = 0;
                try
                {
                    intHours = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intHours = 6;
                }
                for (int i = 0; i < intDetailLenth; i++)
                {
                    blnChange = false;
                    // A new 31-slot array per record. Slots nothing fills stay null and print
                    // blank through m_strConvertObjectValue.
                    objArr = new object[31];
                    objCurrent = data.m_objRecordArr[i];
                    // For the last record, objNext is a newly constructed VO rather than null, so
                    // the null checks below pass and comparisons against it use that type's
                    // default field values.
                    clsGeneralSurgeryNurseRecord_VO objNext = new clsGeneralSurgeryNurseRecord_VO();
                    if (i < intDetailLenth - 1)
                    {
                        objNext = data.m_objRecordArr[i + 1];
                    }
                    clsGeneralSurgeryNurseRecord_VO objPrev = null;
                    if (i > 0)
                    {
                        objPrev = data.m_objRecordArr[i - 1];
                    }

                    // A record is skipped when the next one shares its create and open dates, was
                    // modified by this record's creator, and came within the window, counted in
                    // whole hours truncated down. With a window of 6, a gap of 5.9 hours counts as
                    // 5 and skips the record, while 6.0 keeps it. Its special-text entry is
                    // skipped too, and blnIsCreateChange then stays true for the rest of this
                    // build.
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate && objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan t = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)t.TotalHours < intHours)
                        {
                            blnIsCreateChange = true;
                            intCountTemp++;
                            continue;

                        }
                    }

                    // Only records with a real create date get the date, type and time columns.
                    // The date text appears when the calendar day differs from
                    // m_dtmPreRecordDate's, and the time appears when the full timestamp differs.
                    // Each processed record updates m_dtmPreRecordDate.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        objArr[0] = objCurrent.m_dtmRecordDate;
                        objArr[1] = (int)enmRecordsType.GeneralSurgeryNurseRecord; //记录类型int
                        objArr[2] = objCurrent.m_dtmOpenDate;
                        objArr[3] = objCurrent.m_dtmModifyDate;
                        objArr[30] = objCurrent.m_strCreateUserID;
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {

                            objArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }

                    // The same pattern repeats for each observation column. The text is the
                    // current value. The XML becomes change markup when the next revision of the
                    // same record holds a different value, and is an empty root otherwise. The
                    // text turns red when the previous revision had this field empty and no record
                    // has been skipped in this build; for example, a temperature empty in one
                    // revision and filled in the next prints red in the later row.
                    bool blnChangeValue = false;
                    ////////////////////////意识////////////////////////////
                    string strRightValue = objCurrent.m_strCONSCIOUS_RIGHT;
                    string strXmlValue = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strCONSCIOUS_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }

                    clsDSTRichTextBoxValue objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[6] = objdsttext;

                    ////////////////////////瞳孔1////////////////////////////
                    strRightValue = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    strXmlValue = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strPUPILDIAMETER1_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[7] = objdsttext;

                    ////////////////////////瞳孔2////////////////////////////

                    strRightValue = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    strXmlValue = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strPUPILDIAMETER2_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[8] = objdsttext;

                    /////////////////////////对光1///////////////////////////
                    strRightValue = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    strXmlValue = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strPUPILLIGHT1_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[9] = objdsttext;

                    /////////////////////////对光2///////////////////////////
                    strRightValue = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    strXmlValue = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strPUPILLIGHT2_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[10] = objdsttext;

                    /////////////////////////体温///////////////////////////
                    strRightValue = objCurrent.m_strTEMPERATURE_RIGHT;
                    strXmlValue = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strTEMPERATURE_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[11] = objdsttext;
                    /////////////////////////脉搏///////////////////////////
                    strRightValue = objCurrent.m_strPULSE_RIGHT;
                    strXmlValue = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strPULSE_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[12] = objdsttext;
                    /////////////////////////呼吸///////////////////////////
                    strRightValue = objCurrent.m_strBREATHING_RIGHT;
                    strXmlValue = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strBREATHING_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[13] = objdsttext;
                    /////////////////////////血压///////////////////////////
                    strRightValue = objCurrent.m_strBLOODPRESS_RIGHT;
                    strXmlValue = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strBLOODPRESS_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[14] = objdsttext;
                    /////////////////////////SPO2元素///////////////////////////
                    strRightValue = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strXmlValue = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strBLOODOXYGEN_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[15] = objdsttext;

                    /////////////////////////伤口疼痛///////////////////////////
                    strRightValue = objCurrent.m_strWOUNDPAIN_RIGHT;
                    // Wound pain, dressing, abdominal symptoms, posture and the two custom fields
                    // fill columns 22 to 27. Columns 16 to 21 are filled per intake or output item
                    // further down.
                    strXmlValue = "<root />";
                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strWOUNDPAIN_RIGHT != objCurrent.m_strWOUNDPAIN_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strWOUNDPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strWOUNDPAIN_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[22] = objdsttext;
                    /////////////////////////伤口敷料///////////////////////////////
                    strRightValue = objCurrent.m_strWOUNDDRESS_RIGHT;
                    strXmlValue = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strWOUNDDRESS_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[23] = objdsttext;
                    /////////////////////////腹部症状///////////////////////////
                    strRightValue = objCurrent.m_strABDOMINAL_RIGHT;
                    strXmlValue = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strABDOMINAL_RIGHT != objCurrent.m_strABDOMINAL_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strABDOMINAL_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strABDOMINAL_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[24] = objdsttext;

                    /////////////////////////体位///////////////////////////
                    strRightValue = objCurrent.m_strPOSTURE_RIGHT;
                    strXmlValue = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strPOSTURE_RIGHT != objCurrent.m_strPOSTURE_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strPOSTURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strPOSTURE_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[25] = objdsttext;
                    /////////////////////////自定义1///////////////////////////
                    strRightValue = objCurrent.m_strCUSTOM1_RIGHT;
                    strXmlValue = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strCUSTOM1_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[26] = objdsttext;
                    /////////////////////////自定义2///////////////////////////
                    strRightValue = objCurrent.m_strCUSTOM2_RIGHT;
                    strXmlValue = "<root />";

                    if (objNext != null && objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT
                        )
                    {
                        strXmlValue = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);

                    }
                    if (objPrev != null
                        && objPrev.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPrev.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPrev.m_strCUSTOM2_RIGHT)
                        && false == blnIsCreateChange)
                    {
                        blnChangeValue = true;
                    }
                    objdsttext = new clsDSTRichTextBoxValue();
                    objdsttext.m_strText = strRightValue;
                    objdsttext.m_strDSTXml = strXmlValue;
                    if (blnChangeValue) { objdsttext.m_clrTextColor = Color.Red; blnChangeValue = false; }
                    objArr[27] = objdsttext;

                    // The body runs at most once per record because it ends in break. It pairs the
                    // record with its special-text entry at intCountTemp and emits the record's
                    // rows.
                    while (intCountTemp < lstTempArr.Count)
                    {
                        //入量个数
                        if (objCurrent.m_strINTAKE_RIGHT == "" || objCurrent.m_strINTAKE_RIGHT == null)
                        {
                            objIn = null;
                        }
                        else
                        {
                            objIn = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        }
                        //出量个数
                        if (objCurrent.m_strOUTPUT_RIGHT == "" || objCurrent.m_strOUTPUT_RIGHT == null)
                        {
                            objOut = null;
                        }
                        else
                        {
                            objOut = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                        }

                        string[] strContentLineArr = (string[])((object[])lstTempArr[intCountTemp])[0];
                        string[] strContentXmlArr = (string[])((object[])lstTempArr[intCountTemp])[1];
                        int intRowCount = System.Math.Max(
                                System.Math.Max(
                                System.Math.Max(objIn == null ? 0 : objIn.Length, objOut == null ? 0 : objOut.Length),
                                objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length),
                                strContentLineArr.Length);
                        for (int j = 0; j < intRowCount; j++)
                        {
                            //入量内容
                            if (objIn != null && objIn.Length > 0 && j < objIn.Length)
                            {
                                strValueTemp = objIn[j].Name;
                                strXmlValue = "<root />";
                                objdsttext = new clsDSTRichTextBoxValue();
                                objdsttext.m_strText = strValueTemp;
                                objdsttext.m_strDSTXml = strXmlValue;
                                objArr[16] = objdsttext;
                                //入量量
                                strValueTemp = objIn[j].Amount;
                                strXmlValue = "<root />";
                                objdsttext = new clsDSTRichTextBoxValue();
                                objdsttext.m_strText = strValueTemp;
                                objdsttext.m_strDSTXml = strXmlValue;
                                objArr[17] = objdsttext;
                            }
                            //出量内容
                            if (objOut != null && objOut.Length > 0 && j < objOut.Length)
                            {
                                strValueTemp = objOut[j].Name;
                                strXmlValue = "<root />";
                                objdsttext = new clsDSTRichTextBoxValue();
                                objdsttext.m_strText = strValueTemp;
                                objdsttext.m_strDSTXml = strXmlValue;
                                objArr[18] = objdsttext;

                                //颜色
                                strValueTemp = objOut[j].Color;
                                strXmlValue = "<root />";
                                objdsttext = new clsDSTRichTextBoxValue();
                                objdsttext.m_strText = strValueTemp;
                                objdsttext.m_strDSTXml = strXmlValue;
                                objArr[19] = objdsttext;
                                //性状
                                strValueTemp = objOut[j].XinZhuan;
                                strXmlValue = "<root />";
                                objdsttext = new clsDSTRichTextBoxValue();
                                objdsttext.m_strText = strValueTemp;
                                objdsttext.m_strDSTXml = strXmlValue;
                                objArr[20] = objdsttext;

                                //量
                                strValueTemp = objOut[j].Amount;
                                strXmlValue = "<root />";
                                objdsttext = new clsDSTRichTextBoxValue();
                                objdsttext.m_strText = strValueTemp;
                                objdsttext.m_strDSTXml = strXmlValue;
                                objArr[21] = objdsttext;
                            }

                            //签名
                            sign++;
                            // sign counts this record's rows and is zeroed afterwards, so only the
                            // first row gets the first signer's last name. Further signers only
                            // raise the row count.
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)//用于签名
                            {
                                strValueTemp = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                
                                objArr[29] = strValueTemp;
                            }

                            //护理记录
                            if (j < strContentLineArr.Length)
                            {
                                strValueTemp = strContentLineArr[j];
                                strXmlValue = strContentXmlArr[j];
                                objdsttext = new clsDSTRichTextBoxValue();
                                objdsttext.m_strText = strValueTemp;
                                objdsttext.m_strDSTXml = strXmlValue;
                                objArr[28] = objdsttext;
                            }




                            // Each finished row is stored and a fresh 31-slot array is started, so
                            // later rows carry only their own item, text and signature values.
                            lstArr.Add(objArr);
                            objArr = new object[31];

                        }

                        // Updating m_dtmPreRecordDate here makes the next record's date and time
                        // columns depend on this one. That is why m_mthAddDataToGrid restores the
                        // marker before rebuilding after a page break.
                        sign = 0;
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intCountTemp++;
                        blnChange = true;
                        break;
                    }
                    // Fallback for a record that found no special-text entry left. The date is
                    // cleared when the day is unchanged, and one row is added per signer, the
                    // first carrying the first signer's name. With no signers, nothing is added.
                    if (blnChange == false && intCountTemp == lstTempArr.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            objArr[4] = null;
                        }

                        while (sign < (objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length))
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)//用于签名
                                {
                                    strValueTemp = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objArr[29] = strValueTemp;
                                }

                            }
                            lstArr.Add(objArr);
                            objArr = new object[31];
                        }

                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }

                }
                // Handles special-text entries still unconsumed after the record loop. It builds
                // one row per line with the text in column 28, and on an entry's first line adds
                // the date and time of the record last held in objCurrent.
                while (lstTempArr != null && intCountTemp < lstTempArr.Count && lstTempArr.Count > 0)
                {
                    if (intTempDetail < ((string[])((object[])lstTempArr[intCountTemp])[0]).Length)
                    {
                        for (int j = intTempDetail; j < ((string[])((object[])lstTempArr[intCountTemp])[0]).Length; j++)
                        {
                            objArr = new object[31];
                            m_mthSetOtherDetail((object[])lstTempArr[intCountTemp], intCountTemp, j, null, out objArr);
                            // On an entry's first line the date is set only when the day differs
                            // from m_dtmPreRecordDate, while the time is always set.
                            if (j == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objArr[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }

                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intCountTemp++;
                        intTempDetail = 0;

                    }
                }




                // Copies the rows into a jagged array in creation order, which is the order they
                // print.
                object[][] objTempArr = new object[lstArr.Count][];
                for (int i = 0; i < lstArr.Count; i++)
                {
                    objTempArr[i] = (object[])lstArr[i];
                }

                return objTempArr;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return null;
            }

        }

        #region 设置其他明细
        /// <summary>
        /// Builds a row holding only column 28, filled from line intRowOfCurrentDetail of a split
        /// special-text entry: the text from element 0 and the XML from element 1.
        /// </summary>
        void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsGeneralSurgeryNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[31];

            string strValue = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue objtemp = new clsDSTRichTextBoxValue();
            objtemp.m_strText = strValue;
            objtemp.m_strDSTXml = strXml;
            objOtherDetail[28]= objtemp;
        }
        #endregion

        #region xmlObject
        /// <summary>
        /// 拆分XML
        /// </summary>
        /// <param name="p_strXML"></param>
        /// <returns></returns>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            // Reads the string as an XML fragment, ignoring whitespace, with no resolver so
            // external references are not fetched. Each NAME starts a new item, COLOR and XINZHUAN
            // fill it, and AMOUNT adds a copy to the list. Example: NAME A, AMOUNT 100, NAME B,
            // COLOR x, AMOUNT 50 gives two items, the second with colour x. A NAME without a later
            // AMOUNT is dropped, and a second AMOUNT adds another item with the same name. Null or
            // empty input, or no AMOUNT, returns null.
            InOrOutItem[] InOrOutArr = null;
            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }
            XmlParserContext objXmlParContext = new XmlParserContext(null, null, null, XmlSpace.None, Encoding.Unicode);
            XmlTextReader objxmlTexReader = new XmlTextReader(p_strXML, XmlNodeType.Element, objXmlParContext);
            objxmlTexReader.WhitespaceHandling = WhitespaceHandling.None;
            objxmlTexReader.XmlResolver = null;
            List<InOrOutItem> lstInOrOut = new List<InOrOutItem> { };
            InOrOutItem objInOrOut = new InOrOutItem();
            while (objxmlTexReader.Read())
            {
                XmlNodeType nodeType1 = objxmlTexReader.NodeType;
                if (nodeType1 == XmlNodeType.Element)
                {
                    if (objxmlTexReader.Name == "NAME")
                    {
                        objInOrOut = new InOrOutItem();

                        objInOrOut.Name = objxmlTexReader.ReadString();
                    }
                    else if (objxmlTexReader.Name == "COLOR")//19
                    {
                        objInOrOut.Color = objxmlTexReader.ReadString();
                    }
                    else if (objxmlTexReader.Name == "XINZHUAN")//20
                    {
                        objInOrOut.XinZhuan = objxmlTexReader.ReadString();
                    }
                    else if (objxmlTexReader.Name == "AMOUNT")//21
                    {
                        objInOrOut.Amount = objxmlTexReader.ReadString();
                        lstInOrOut.Add(objInOrOut);
                    }
                }
            }
            if (lstInOrOut.Count > 0)
            {
                InOrOutArr = lstInOrOut.ToArray();
            }
            return InOrOutArr;
        }
        #endregion

        /// <summary>
        /// Returns the stored change markup of a rich-text cell. For null, a cell without markup,
        /// or any other type, it returns an empty root element, so the special-record printer
        /// always has XML to pass on.
        /// </summary>
        string m_strGetXml(object obj)
        {
            string strResult = "";
            if (obj == null)
            {
                strResult = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objTemp = (clsDSTRichTextBoxValue)obj;
                strResult = objTemp.m_strDSTXml != null ? objTemp.m_strDSTXml : "<root />";
            }
            else
            {
                strResult = "<root />";
            }
            return strResult;
        }
        #endregion
        #region 内部代码
        /// <summary>
        /// Implicit values start at 0, which is why m_mthPrintTitleInfo can pass plain numbers such
        /// as 8 for BedNo_Title; Page_HjalririaName is 12 and Page_Name_Title 13. Adding or
        /// reordering members shifts those numbers and moves the title labels.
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



            RecordDate, RecordTime, RecordContent, RecordSign1, RecordSign2

        }
        /// <summary>
        /// Grid constants cast to int by m_mthPrintRectangleInfo and m_blnPrintOneRowValueCS. TopY
        /// 150 is the table top, RowStep 30 one row height, RowLinesNum 20 the number of row steps,
        /// and LeftX and RightX the table edges. Changing RowStep or RowLinesNum changes the body
        /// row count, which m_blnCheckPageChange sets at sixteen.
        /// </summary>
        enum enmRecordRectangleInfo
        {
            TopY = 150,
            LeftX = 40,
            RightX = 1130,

            RowStep = 30,
            RowLinesNum = 20,
            VOffSet = 15,
            ColumnsNum = 20,
            ColumnsMark1 = 80,
            ColumnsMark2 = 130,
            ColumnsMark3 = 160,
            ColumnsMark4 = 190,
            ColumnsMark5 = 220,
            ColumnsMark6 = 250,
            ColumnsMark7 = 290,
            ColumnsMark8 = 320,
            ColumnsMark9 = 350,
            ColumnsMark10 = 420,
            ColumnsMark11 = 450,
            ColumnsMark12 = 480,
            ColumnsMark13 = 510,
            ColumnsMark14 = 540,
            ColumnsMark15 = 570,
            ColumnsMark16 = 600,
            ColumnsMark17 = 630,
            ColumnsMark18 = 660,
            ColumnsMark19 = 690,
            ColumnsMark20 = 740,
            ColumnsMark21 = 780,
            ColumnsMark22 = 820,
            ColumnsMark23 = 860,
            ColumnsMark24 = 1020,
        }
        #endregion
    }

}
