/*
 * Prints an observation record: it collects patient header data, reads the record through
 * clsDiseaseTrackDomain, and draws a header and a series of section blocks onto the print
 * Graphics. A caller first supplies either a patient and open date through m_mthSetPrintInfo,
 * after which m_objGetPrintInfo or m_mthInitPrintContent reads the record, or a ready print-info
 * object through m_mthSetPrintContent(object). m_mthInitPrintTool must run before the first page,
 * because the header drawing uses the fonts, brush and page-setting object it creates. Each page
 * callback draws the title block and frame, then asks the shared clsPrintContext for lines until
 * the page bottom, carrying the vertical position in m_intYPos from one page to the next.
 * m_mthEndPrint writes the first print time back only when the content came from the database and
 * the job was not cancelled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

using System.Reflection;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using jalmeDor.Base.Global.Info; 

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// Instance fields (m_intYPos, m_intCurrentPage, the line context, the record) carry state
    /// between the interface calls, so one job's pages must be printed in order on the same
    /// instance.
    /// </summary>
    internal class clsObservitionPrintTool_gy : infPrintRecord
    {

        #region 枚举

        /// <summary>
        /// Item ids, cast to int and passed to clsPrintPageSettingForRecord.m_getCoordinatePoint to
        /// get a header position. Members without a case there, such as Page_Num or RecordContent,
        /// get the fallback point (400, 400).
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary> 住院号:标题 综合 </summary>           
            InPatientID_Title,
            /// <summary>住院号: 综合 </summary>
            InPatientID,
            /// <summary>姓名:标题 综合</summary>
            Name_Title,
            Name,
            /// <summary>性别:标题 综合</summary>
            Sex_Title,
            Sex,
            /// <summary>年龄:标题 综合</summary>
            Age_Title,
            Age,
            /// <summary>科室:标题 综合</summary>
            Dept_Name_Title,
            Dept_Name,
            /// <summary>地址:标题 综合</summary>
            address_Title,
            address,
            /// <summary>电话:标题 综合</summary>
            tel_Title,
            tel,
            /// <summary>床号:标题 综合</summary>
            BedNo_Title,
            BedNo,
            /// <summary>页码:标题:标题 综合</summary>
            Page_HjalririaName,
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            /// <summary>地理:标题 综合</summary>
            NativePlace_Name_Title,
            NativePlace_Name,
            /// <summary>打印日期:标题 综合</summary>
            Print_Date_Title,
            Print_Date,
            /// <summary>职业:标题 综合</summary>
            Job_Title,
            Job,
            /// <summary>病程:标题 综合</summary>
            RecordDate,
            RecordTime,
            RecordContent,
            /// <summary>婚姻:标题 综合</summary>
            Married_Title,
            Married,
            /// <summary>民族:标题 综合</summary>
            Nation_Title,
            Nation,
            /// <summary>病程:标题 综合</summary>
            RecordSign1,
            RecordSign2,
        }

        /// <summary>
        /// 打印中打印框的一些坐标
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// Frame coordinates in page units, used by m_mthPrintMainRectangle, by the page-break
            /// test and by the section classes. For example, the frame spans x 40 to 792 and y 190
            /// to 1025, and m_mthPrintPageSub breaks the page once the position passes BottomY - 20
            /// = 1005.
            /// </summary>
            TopY = 190, //打印的顶部
            LeftX = 40, //打印的左侧
            RightX = 792, //打印的右侧
            BottomY = 1025,  //打印的底部
            ColumnsMark1 = 35, //患者没有输入主诉时,该部分打印高度
            RowStep = 25, //行强制分割高度
            SmallRowStep = 25,  //小行强制分割高度
            CheckShift = 15, //检查报告产生滚动的位移量
            BottomLineShift = 15, //打印最底部线与"打印"字样的上边界高度之差
            RowLinesNum = 32
        }
        #endregion

        /// <summary>
        /// 是否从数据源读取 
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// 从数据源读取初始化,某些参数只从数据库读取一次,因此需添加该判断
        /// </summary>
        private bool m_blnWantInit = true;
        #region 参数声明
        /// <summary>
        /// 起始x坐标
        /// </summary>
        private const int m_intRecBaseX = 30;
        /// <summary>
        /// Set only through m_mthSetOutDateValue and stays DateTime.MinValue until then.
        /// </summary>
        private DateTime m_dtmOutDate = DateTime.MinValue;
        /// <summary>
        /// 就诊记录对象
        /// </summary>
        private clsDiseaseTrackDomain m_objRecordsDomain;
        /// <summary>
        /// 打印信息对象
        /// </summary>
        private clsPrintInfo_ObservationRecord m_objPrintInfo;
        /// <summary>
        /// 就诊记录记录对象
        /// </summary>
        private clsObservationRecord_VO m_objRecordContent;
        /// <summary>
        /// 患者对象
        /// </summary>
        private clsEmrPatient_VO m_objPatient;
        /// <summary>
        /// Register id of the current patient. It is the key both for the record read in
        /// m_mthInitPrintContent and for the first-print update in m_mthEndPrint, and it is empty
        /// when no patient was given.
        /// </summary>
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// 第一次打印时间
        /// </summary>
        private DateTime dtmFirstPrintTime;
        /// <summary>
        /// 打印对象
        /// </summary>
        private clsPrintContext m_objPrintLineContext;
        /// <summary>
        /// 打印标题的字体
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// 页眉部分的字体
        /// </summary>
        private Font m_fotHeaderFont;

        /// <summary>
        /// Bold 14-point font for the hjalriria name. m_mthPrintTitleInfo also measures the name
        /// with it to centre the title under it.
        /// </summary>
        private Font m_fotHjalririaFont;

        /// <summary>
        /// Bold 18-point font for the title line. Its measured width feeds the xtitle calculation
        /// in m_mthPrintTitleInfo.
        /// </summary>
        private Font m_fotChildFont;

        /// <summary>
        /// Static, so every instance shares the one bold label font that the latest
        /// m_mthInitPrintTool call created. It is used for the header field labels.
        /// </summary>
        public static Font m_fotItemHead;
        /// <summary>
        /// 项目和数据部分的字体
        /// </summary>
        private Font m_fotSmallFont;
        /// <summary>
        /// drawing part of the color
        /// </summary>
        private Pen m_GridPen;

        /// <summary>
        /// Black brush for the header text, created in m_mthInitPrintTool and disposed in
        /// m_mthDisposePrintTools.
        /// </summary>
        private SolidBrush m_slbBrush;
        /// <summary>
        /// 页面打印设置
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;

        /// <summary>
        /// Static flag read by the rich-text sections (主诉 through 患者去向) to choose how their text is
        /// loaded. m_mthGetPrintMarkConfig rewrites it on every m_mthSetPrintInfo, so the latest
        /// call decides for all instances.
        /// </summary>
        public static bool m_blnIsPrintMark = true;

        public static string relation = "";

        public static string report = "";

        /// <summary>
        /// work, marry, nation, adress and tel are copied from the patient in m_mthSetPrintInfo and
        /// drawn in the header by m_mthPrintTitleInfo. When the patient is null they keep whatever
        /// an earlier call stored.
        /// </summary>
        public string work = "";

        public string marry = "";

        public string nation = "";

        public string adress = "";

        public string tel = "";

        public string lianxiren = "";

        public string phone = "";
        #endregion

        #region 函数
        /// <summary>
        /// construction method
        /// </summary>
        public clsObservitionPrintTool_gy()
        {
        }

         
        #region 实现接口
        /// <summary>
        /// 设置病案的出本院信息
        /// </summary>
        /// <param name="p_objPatient">当前患者对象</param>
        /// <param name="p_dtmOpenDate">当前页所属的时间</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // m_blnWantInit is reset here, so a later m_mthSetPrintInfo makes
            // m_objGetPrintInfo load the content again.
            m_blnWantInit = true;
            // Marks the content as database-backed and undoes an earlier
            // m_mthSetPrintContent(object). As a result, m_objGetPrintInfo will read the record
            // and m_mthEndPrint may store the first print date.
            m_blnIsFromDataSource = true;
            m_objPatient = p_objPatient;
            // A new print-info object on each call, so location and identity fields from a
            // previous patient do not survive in it.
            m_objPrintInfo = new clsPrintInfo_ObservationRecord();
            if (m_objPatient != null)
            {
                #region 获取patient所在床位信息
                // Looks up bed, department and area for the register id as of the page's open
                // date. All three come back through out parameters.
                clsMessageDomain clsMessage = new clsMessageDomain();
                string str_bed, str_dept, str_areaname;
                clsMessage.m_lngGetmessagebyid(m_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate, out str_bed, out str_dept, out str_areaname);
                // The lookup is used only when all three values are non-empty. If any one of them
                // is empty, the fallback below replaces all three.
                if (str_bed != "" && str_dept != "" && str_areaname != "")
                {
                    this.m_objPrintInfo.m_strBedName = str_bed;
                    this.m_objPrintInfo.m_strDeptName = str_dept;
                    this.m_objPrintInfo.m_strAreaName = str_areaname;
                }
                else
                {
                    
                    // Fallback path. It loads the patient-manage assembly from the application's
                    // startup folder and calls its domain object through dynamic, so the method
                    // name and signature are resolved only at run time.
                    System.Reflection.Assembly objAssembly = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Emr.PatientManage.Gui.dll");
                    dynamic obj = objAssembly.CreateInstance("jalmeDor.Emr.PatientManage.Gui.clsHjalririaManagerDomain");
                    clsEmrDept_VO deptvoj = null;
                    obj.m_lngGetSpecialDeptInfo(m_objPatient.m_strDEPTID_CHR, out deptvoj);
                    // In the fallback, the bed is the patient's code value, and both department
                    // and area get the department name, or an empty string when no department
                    // record came back.
                    this.m_objPrintInfo.m_strBedName = (m_objPatient != null) ? m_objPatient.m_strCODE_CHR : "";
                    this.m_objPrintInfo.m_strDeptName =  deptvoj == null ? "" : deptvoj.m_strDEPTNAME_VCHR;
                    this.m_objPrintInfo.m_strAreaName = deptvoj == null ? "" : deptvoj.m_strDEPTNAME_VCHR;
                    deptvoj = null;
                }
                #endregion
            }
            else
            {
                // With no patient, the location fields are set empty instead of looked up.
                this.m_objPrintInfo.m_strBedName = "";
                this.m_objPrintInfo.m_strDeptName = "";
                this.m_objPrintInfo.m_strAreaName = "";
            }
            // Identity fields. Each becomes an empty string, or DateTime.MinValue for the HIS
            // in-date, when the patient is null.
            this.m_objPrintInfo.m_strInPatentID = (m_objPatient != null) ? m_objPatient.m_strINPATIENTID_CHR : "";
            this.m_objPrintInfo.m_strPatientName = (m_objPatient != null) ? m_objPatient.m_strLASTNAME_VCHR : "";
            this.m_objPrintInfo.m_strSex = (m_objPatient != null) ? m_objPatient.m_strSEX_CHR : "";
            this.m_objPrintInfo.m_strAge = (m_objPatient != null) ? m_objPatient.m_strAGELONG_CHR : "";
            // The open date identifies which record m_mthInitPrintContent reads and which one
            // m_mthEndPrint updates.
            this.m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            this.m_objPrintInfo.m_dtmHISInDate = (m_objPatient != null) ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            this.m_objPrintInfo.m_strHISInPatientID = (m_objPatient != null) ? m_objPatient.m_strHISInPatientID : "";
            // Stored separately because the record read and the first-print update use the
            // register id, while m_mthInitPrintContent tests the inpatient id for emptiness.
            m_strRegisterID = m_objPatient == null ? "" : m_objPatient.m_strREGISTERID_CHR;
            //加载职业，婚姻，民族，住址，电话
            if (m_objPatient != null)
            {
               // Header extras. The contact values go into the print-info object because
               // clsPrintmed reads them from there, not from this class.
               work = m_objPatient.m_strOCCUPATION_VCHR;
                marry = m_objPatient.m_strMARRIED_CHR;
                nation = m_objPatient.m_strNATIONALITY_VCHR;
                adress = m_objPatient.m_strHOMEADDRESS_VCHR;
                tel = m_objPatient.m_strHOMEPHONE_VCHR;
                m_objPrintInfo.m_strlianxiren = m_objPatient.m_strCONTACTPERSONLASTNAME_VCHR; 
                m_objPrintInfo.m_strphone = m_objPatient.m_strCONTACTPERSONPHONE_VCHR;
                m_objPrintInfo.m_strrelation = m_objPatient.m_strCONTACTPERSONPHONE_VCHR;
            }
            // Refreshes the static print-mark flag on every call, before any content is built.
            m_mthGetPrintMarkConfig();
        }
        /// <summary>
        /// 记录打印时是否打印标红
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // Setting "3012" is read for the current hjalriria on every m_mthSetPrintInfo. Only "0"
            // turns marking off; any other value keeps it on.
            string strValue = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strValue == "0")
            {
                m_blnIsPrintMark = false;
                return;
            }
            m_blnIsPrintMark = true;
        }
        /// <summary>
        /// 初始化病历的打印内容,此方法开放给外部来调用,供打印病历整合计算页码时使用
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before the null check, so m_objGetPrintInfo does not call this method again
            // even when it returns early here.
            this.m_blnWantInit = false;
            if (this.m_objPrintInfo == null)
            {
                // Without print info the user gets a message box and the method returns, leaving
                // the record and line context as they were.
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // Passed by ref to the domain read, which can replace it with the loaded record.
            clsTrackRecordContent objRecordContent = new clsTrackRecordContent();            
            // Without an inpatient id or an open date there is nothing to read. The record stays
            // null, and each section later sees null and draws nothing.
            if (this.m_objPrintInfo.m_strInPatentID == "" || this.m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                this.m_objRecordContent = null;               
            }
            else
            {
                // Kept in a field because m_mthEndPrint uses this same domain object for the
                // first-print update.
                m_objRecordsDomain = new clsDiseaseTrackDomain(enmDiseaseTrackType.OBSERVATION);
                // The open date is passed as text in year-month-day hour:minute:second form, the
                // same format m_mthEndPrint uses to address the record.
                long nValue = m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID, this.m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref objRecordContent);
                // On a failed or empty read the record content is treated as null, so the
                // sections print nothing.
                if (nValue <= 0)
                {
                    objRecordContent = null;
                }
                // A null from a failed read casts to null. Otherwise the loaded object must be a
                // clsObservationRecord_VO, or the cast throws.
                this.m_objRecordContent = (clsObservationRecord_VO)objRecordContent;
            }           
            // The record is also stored in the print-info object, so a caller can take it from
            // m_objGetPrintInfo and hand it back later through m_mthSetPrintContent(object).
            this.m_objPrintInfo.m_objRecordContent = this.m_objRecordContent;
            // Picks, from the freshly read record, the time that m_mthEndPrint will store.
            this.m_mthSetPrintValue();
            // Rebuilds the section objects and the line context from the record. It passes the
            // print-info object's first print date, not dtmFirstPrintTime.
            this.m_mthSetPrintContent(this.m_objRecordContent, this.m_objPrintInfo.m_dtmFirstPrintDate);
            // Content read here counts as coming from the database even when an earlier
            // m_mthSetPrintContent(object) cleared the flag, so m_mthEndPrint stores its first
            // print date.
            this.m_blnIsFromDataSource = true;
        }

        /// <summary>
        /// Picks the first print time to store: the record's stored date when it has one, otherwise
        /// the current time when the content is set. For example, a record that was never printed
        /// gets DateTime.Now here, and m_mthEndPrint later writes that value, not the time the job
        /// ended.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            dtmFirstPrintTime = DateTime.Now;
            if (m_objRecordContent != null)
            {
                if (m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
                {
                    dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
                }
            }
        }
        /// <summary>
        /// 设置出区时间
        /// </summary>
        /// <param name="p_dtmOutDate"></param>
        public void m_mthSetOutDateValue(DateTime p_dtmOutDate)
        {
            // Only stores the value; no other shown method sets m_dtmOutDate.
            m_dtmOutDate = p_dtmOutDate;
        }
        /// <summary>
        /// 设置病程的打印内容
        /// </summary>
        /// <param name="p_objPrintContent">打印内容</param>
        public void m_mthSetPrintContent(Object p_objPrintContent)
        {
            // Content handed in from outside. Both flags are cleared, so m_objGetPrintInfo returns
            // this object unchanged and m_mthEndPrint writes nothing back.
            this.m_blnWantInit = false;
            this.m_blnIsFromDataSource = false;
            // The argument must be a non-null clsPrintInfo_ObservationRecord, such as the object
            // m_objGetPrintInfo returns. A null fails on the next line, and another type fails the
            // cast.
            this.m_objPrintInfo = (clsPrintInfo_ObservationRecord)p_objPrintContent;
            this.m_objRecordContent = m_objPrintInfo.m_objRecordContent;
            m_mthSetPrintValue();
            // Builds the line context from the record carried inside the given print-info object.
            this.m_mthSetPrintContent(this.m_objPrintInfo.m_objRecordContent, this.m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// Draws the page frame: both side lines, top and bottom, and the header separator at TopY
        /// + RowStep + 10 = 190 + 25 + 10 = 225.
        /// </summary>
        private void m_mthPrintMainRectangle(System.Drawing.Printing.PrintPageEventArgs e)
        {
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.BottomY);  
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.BottomY);
            //画出顶部的框线
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.BottomY, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.BottomY);
            //画出页眉的最下边界线           
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY + ((int)enmRectangleInfo.RowStep) + 10, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY + ((int)enmRectangleInfo.RowStep) + 10);
        }
        /// <summary>
        /// 取得去打印的内容对象
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // Only database-backed content is loaded on demand. Content set through
            // m_mthSetPrintContent(object) is returned as given.
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    // Without print info there is nothing to load, so the user is told and null is
                    // returned.
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // The record is read at most once per m_mthSetPrintInfo call, because
                // m_mthInitPrintContent clears this flag.
                if (m_blnWantInit)
                {
                    this.m_mthInitPrintContent();
                }
            }            
            return m_objPrintInfo;
        }
        /// <summary>
        /// 初始化打印时会用到的一些打印工具
        /// </summary>
        /// <param name="p_objArg">页面打印类</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Creates the drawing tools for the header and frame. m_mthPrintTitleInfo and
            // m_mthPrintMainRectangle use them, so this must run before the first page.
            m_fotTitleFont = new System.Drawing.Font("宋体", 18, System.Drawing.FontStyle.Bold); ;
            m_fotHeaderFont = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);
            // Assigns the static label font, replacing the one any other instance set.
            m_fotItemHead = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);
            // Plain 11-point font for header values and the observation number.
            m_fotSmallFont = new System.Drawing.Font("宋体", 11);
            m_fotHjalririaFont = new System.Drawing.Font("宋体", 14, FontStyle.Bold);
            m_fotChildFont = new System.Drawing.Font("宋体", 18f, FontStyle.Bold);
            // One-unit black pen for the frame lines.
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
            // Page-setting object that maps item ids to header positions. m_mthPrintTitleInfo
            // needs it for every label and value.
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }
        
        /// <summary>
        /// 释放掉生成的临时资源
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes the title, header and small fonts, the grid pen and the brush. After this,
            // a new m_mthInitPrintTool call is needed before printing again.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            // Puts the vertical position back at the page start, so the next job begins at the top
            // even if this one stopped partway.
            m_intYPos = StartYPos;
        }
        /// <summary>
        /// The interface entry points take an untyped argument, cast it to the print event type and
        /// pass it on to the private helpers.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// Each page callback runs m_mthPrintPageSub, which relies on the line context built
        /// earlier by m_mthSetPrintContent.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Nothing is written back for content supplied through m_mthSetPrintContent(object).
            if (!this.m_blnIsFromDataSource)
            {
                return;
            }
            //更新对应的数据库
            if (this.m_objPrintInfo.m_strInPatentID == "" || this.m_objPrintInfo.m_objRecordContent == null)
            {
                return;
            }
            //不是取消打印且第一次打印
            if (!((PrintEventArgs)p_objPrintArg).Cancel && this.m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
            {

                // Stores dtmFirstPrintTime, chosen by m_mthSetPrintValue, for the record addressed
                // by register id and open date. It runs only for an uncancelled job whose record
                // has no first print date yet, so later prints keep the original date.
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID, this.m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
            }

            
            // Called last, after any database update.
            this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        #endregion

        #region private function
        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg">打印事件参数</param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="p_objPrintArg">打印事件参数</param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        { 
           
        }
        /// <summary>
        /// Page number shown in the footer. It rises by one at each page break and goes back to 1
        /// when the record is finished.
        /// </summary>
        int m_intCurrentPage = 1;
        private const int StartYPos = 235; //每页的起始y坐标
        /// <summary>
        /// Running vertical position, passed by ref to the sections. It survives between page
        /// callbacks, and each new page resumes it from StartYPos.
        /// </summary>
        private int m_intYPos = 235;
        /// <summary>
        /// 初始化打印内容
        /// </summary>
        /// <param name="e">PrintPageEventArgs类</param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // The header and frame are drawn on every page before any section line.
            m_mthPrintTitleInfo(e);  
            m_mthPrintMainRectangle(e);
            // This font is handed to each section call, but the sections shown draw with fonts of
            // their own.
            Font m_fotNormalText =  new System.Drawing.Font("宋体", 10);
            // 打印记录内容
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                // The context moves m_intYPos forward through ref as it prints, and the bottom
                // test below runs after every call.
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotNormalText);
                // 判断打印到底部
                if (m_intYPos > ((int)enmRectangleInfo.BottomY) - 20)
                {
                    // A page breaks only when lines remain. For example, with m_intYPos at 1010,
                    // past the 1005 limit, and another line waiting, the footer is drawn and
                    // printing resumes at y 235 on the next page.
                    if (m_objPrintLineContext.m_BlnHaveMoreLine)
                    {
                        // 打印页脚
                        m_mthPrintFoot(e);                        
                        // Tells the print framework to call again. The context is not reset, so
                        // the next page carries on from where this one stopped.
                        e.HasMorePages = true;
                        m_intYPos = StartYPos;
                        m_intCurrentPage++;
                        return;
                    }
                    else
                    {
                        // At the bottom with nothing left, the loop ends and the signatures follow
                        // on this page.
                        break;
                    }
                }
            } 
            // Leaves a gap of 30 units (the outer constant m_intRecBaseX) before the signature
            // block.
            m_intYPos += m_intRecBaseX;
            // 打印签名
            Font m_fotSmallItemText = new System.Drawing.Font("", 6);
            // This loop has no page-bottom test, so every signature goes on the current page.
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign((int)enmRectangleInfo.LeftX, m_intYPos, e.Graphics, m_fotSmallItemText);
                m_intYPos += ((int)enmRectangleInfo.RowStep) + 5;
            }
            // 打印页脚
            m_mthPrintFoot(e);
            // Last page done. The context, the position and the page number are all reset, so the
            // same instance can print the record again.
            m_objPrintLineContext.m_mthReset();
            m_intYPos = StartYPos;
            m_intCurrentPage = 1;
        }
        /// <summary>
        /// 打印页脚
        /// </summary>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            // The footer is shifted 20 units left of its base points: the 第 页 text starts at x 365
            // and the number at x 405, both 90 units above the page bottom. For example, with a
            // page height of 1169 both sit at y 1079.
            float f = 20;
            // This local font shadows the field of the same name, so the footer does not use the
            // font from m_mthInitPrintTool.
            Font m_fotSmallFont = new System.Drawing.Font("宋体", 11);
            e.Graphics.DrawString("第      页", m_fotSmallFont, Brushes.Black, (float)(385 - f), (float)e.PageBounds.Height - 90);
            e.Graphics.DrawString(m_intCurrentPage.ToString(), m_fotSmallFont, Brushes.Black, (float)(425 - f), (float)e.PageBounds.Height - 90);

           
        }
        /// <summary>
        /// 打印标题
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Both widths are measured on the page's own Graphics, so the centring matches the
            // drawn text.
            SizeF sf1 = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            SizeF sf2 = e.Graphics.MeasureString("(急)门留院观察病历", m_fotChildFont);
            // This centres the title under the hjalriria name, which starts at x 330. For example,
            // with a name 200 wide and a title 300 wide, xtitle = 100 + 330 - 150 + 4 = 284, and
            // the title is drawn at x 274.
            int xtitle = (int)(sf1.Width / 2 + m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, 0).X - (sf2.Width / 2) +4);
            // m_getCoordinatePoint ignores its second argument, so the hjalriria name always starts
            // at x 330 whatever its length.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, (Brush)m_slbBrush, (PointF)m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));
            // The title's y comes from Page_Name_Title (150), while its x comes from xtitle, not
            // from that point's x.
            e.Graphics.DrawString("(急)门留院观察病历",  m_fotChildFont, (Brush)m_slbBrush, (float)(xtitle-10), m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);
            // The observation-number label and value use fixed coordinates instead of the
            // page-setting lookup. The number is drawn only when a record was read.
            e.Graphics.DrawString("留观号________________", m_fotItemHead, (Brush)this.m_slbBrush, 580, 165);
            if (m_objRecordContent != null)
            {
                e.Graphics.DrawString(m_objRecordContent.m_strOBSERVATIONNUMBER, this.m_fotSmallFont, (Brush)this.m_slbBrush, 630, 164);
            }
            // The remaining labels and values take their positions from m_getCoordinatePoint. The
            // first row, at y 200, holds name, sex, age, job, marriage, nation and department; the
            // second row, at y 230, holds address and telephone.
            e.Graphics.DrawString("姓名    ", m_fotItemHead, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.Name_Title, 0));
            // Name, sex, age and department come from the print-info object, while job, marriage,
            // nation, address and telephone come from this class's public fields.
            e.Graphics.DrawString(this.m_objPrintInfo.m_strPatientName, this.m_fotSmallFont, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.Name, 0));
            e.Graphics.DrawString("性别     ", m_fotItemHead, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.Sex_Title, 0));
            e.Graphics.DrawString(this.m_objPrintInfo.m_strSex, this.m_fotSmallFont, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.Sex, 0));
            e.Graphics.DrawString("年龄     ", m_fotItemHead, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.Age_Title, 0));
            e.Graphics.DrawString(this.m_objPrintInfo.m_strAge, this.m_fotSmallFont, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.Age, 0));
            //////////////////////////加载职业、婚姻、民族、地址、电话
            e.Graphics.DrawString("职业     ", m_fotItemHead, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.Job_Title, 0));
            e.Graphics.DrawString(work, this.m_fotSmallFont, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.Job, 0));
            e.Graphics.DrawString("婚姻     ", m_fotItemHead, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.Married_Title, 0));
            e.Graphics.DrawString(marry, this.m_fotSmallFont, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.Married, 0));
            e.Graphics.DrawString("民族     ", m_fotItemHead, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.Nation_Title, 0));
            e.Graphics.DrawString(nation, this.m_fotSmallFont, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.Nation, 0));
            e.Graphics.DrawString("科别     ", m_fotItemHead, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.Dept_Name_Title, 0));
            e.Graphics.DrawString(this.m_objPrintInfo.m_strDeptName, this.m_fotSmallFont, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.Dept_Name, 0));
            e.Graphics.DrawString("地址     ", m_fotItemHead, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.address_Title, 0));
            e.Graphics.DrawString(adress, this.m_fotSmallFont, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.address, 0));
            e.Graphics.DrawString("电话     ", m_fotItemHead, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.tel_Title, 0));
            e.Graphics.DrawString(tel, this.m_fotSmallFont, (Brush)this.m_slbBrush, (PointF)this.m_objPageSetting.m_getCoordinatePoint((int)clsObservitionPrintTool_gy.enmItemDefination.tel, 0));
            
        }
        #endregion
        #region 打印记录拼写方法
        /// <summary>
        /// 拼写要打印的病程文字内容
        /// </summary>
        /// <param name="p_objContent">病程记录对象</param>
        /// <param name="p_dtmFirstPrintDate">第一次打印时间</param>
        private void m_mthSetPrintContent(clsObservationRecord_VO p_objContent, DateTime p_dtmFirstPrintDate)
        {
            // Section objects in the order they are handed to the line context: visit method,
            // allergy and contact, main complaint, present illness, other history, physical
            // examination, auxiliary examination, diagnosis, measures, destination, and the doctor
            // block. They are new objects on each call, so no section state carries over from an
            // earlier build.
            clsPrintLineBase[] objLines = new clsPrintLineBase[]{new clsPrintDeathDate(),new clsPrintmed(),new clsmainsu(),new clsnowill(),new clsotherill(),
                                                               new clsPrintcheck(),new clscheck(),new clsdinosis(),new clsStep(),new clspatwhere(),new clsPrintDiscussDate()};
            m_objPrintLineContext = new clsPrintContext(objLines);
            // Signature printer used by the signature loop in m_mthPrintPageSub.
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // Two-element array read by clsPrintCaseInfo's setter: index 0 is the record, which
            // may be null, and index 1 is the print-info object.
            object[] obj = new object[] { p_objContent, m_objPrintInfo };
            m_objPrintLineContext.m_ObjPrintLineInfo = obj;
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;

        }

        #endregion

        #region 记录设置类
        /// <summary>
        /// 综合记录设置类
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }
            /// <summary>
            /// 取得打印项目的坐标
            /// </summary>
            /// <param name="p_intItemName">项目名称</param>
            /// <returns>坐标点</returns>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
               
                Font m_fotHjalririaFont = new System.Drawing.Font("宋体", 14, System.Drawing.FontStyle.Bold);
                Font m_fotChildFont = new System.Drawing.Font("宋体", 18, System.Drawing.FontStyle.Bold);
                // Every shifted x sits 10 units left of its base. For example, Name_Title gives
                // (60 - 10, 200) = (50, 200) and Name gives (95, 200).
                int intShift = 10;  //横向偏移量
                PointF p_ptfCoordinatePoint;
               
                // Header rows: y 120 and 150 for the hjalriria name and title lines, y 200 for the
                // first patient row, and y 230 for address and telephone.
                switch (p_intItemName)
                {
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Page_HjalririaName:
                        p_ptfCoordinatePoint = new PointF(340 - intShift, 120);
                        break;
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Page_Name_Title:
                        p_ptfCoordinatePoint = new PointF((340 - intShift), 150 );
                        break;
                        
                    //患者基本信息的横坐标
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Name_Title:
                        p_ptfCoordinatePoint = new PointF(60-intShift,  200);
                        break;
                        
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Name:
                        p_ptfCoordinatePoint = new PointF((105-intShift) , 200);
                        break;
                   
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Sex_Title:
                        p_ptfCoordinatePoint = new PointF((175-intShift) , 200);
                        break;
                       
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Sex:
                        p_ptfCoordinatePoint = new PointF(225-intShift, 200);
                        break;
                    
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Age_Title:
                        p_ptfCoordinatePoint = new PointF(260-intShift,  200);
                        break;
                    
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Age:
                        p_ptfCoordinatePoint = new PointF(305-intShift,  200);
                        break;

                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Dept_Name_Title:
                        p_ptfCoordinatePoint = new PointF(680 - intShift, 200);
                        break;
                   
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Dept_Name:
                        p_ptfCoordinatePoint = new PointF((720 - intShift), 200);
                        break;
                    
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.address_Title:
                        p_ptfCoordinatePoint = new PointF(60 - intShift, 230);
                        break;
                  
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.address:
                        p_ptfCoordinatePoint = new PointF(120 - intShift, 230);
                        break;
                    
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.tel_Title:
                        p_ptfCoordinatePoint = new PointF(630, 230);
                        break;
                    
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.tel:
                        p_ptfCoordinatePoint = new PointF(680, 230);
                        break;
                    
                    //以下是患者的补充信息
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.NativePlace_Name_Title:
                        p_ptfCoordinatePoint = new PointF(410 , 200);
                        break;
                    
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.NativePlace_Name:
                        p_ptfCoordinatePoint = new PointF(460 , 200);
                        break;
                    
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.BedNo_Title:
                        p_ptfCoordinatePoint = new PointF(480 , 200);
                        break;
                    
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.BedNo:
                        p_ptfCoordinatePoint = new PointF(540,200 );
                        break;
                    
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Job_Title:
                        p_ptfCoordinatePoint = new PointF(380,200);
                        break;
                    
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Job:
                        p_ptfCoordinatePoint = new PointF(430 ,200);
                        break;
                    
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.InPatientID_Title:
                        p_ptfCoordinatePoint = new PointF(590 - intShift , 200);
                        break;
                   
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.InPatientID:
                        p_ptfCoordinatePoint = new PointF(675 - intShift , 200);
                        break;
                   
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Married_Title:
                        p_ptfCoordinatePoint = new PointF(490 - intShift, 200);
                        break;
                   
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Married:
                        p_ptfCoordinatePoint = new PointF(545 - intShift , 200);
                        break;
                   
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Nation_Title:
                        p_ptfCoordinatePoint = new PointF(590 - intShift , 200);
                        break;
                    
                    case (int)clsObservitionPrintTool_gy.enmItemDefination.Nation:
                        p_ptfCoordinatePoint = new PointF(635 - intShift , 200);
                        break;
                    
                    //当默认行失效时,使用该行
                    default:
                        // Any item id without a case, including an int outside the enum, lands at
                        // (400, 400).
                        p_ptfCoordinatePoint = new PointF(400, 400);
                        break;
                }
                return p_ptfCoordinatePoint;
            }          
        }
        #endregion
        #region 病历细节类
        /// <summary>
        /// 产生病案首页病历单元属性接口类
        /// </summary> 
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {

            /// <summary>
            /// The getter returns the more-lines flag, boxed, not the info it was given. The setter
            /// ignores null; otherwise it expects the two-element array from m_mthSetPrintContent
            /// and casts index 0 to the record and index 1 to the print-info object.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_blnHaveMoreLine;
                }
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    object[] objPrintLineInfo = (object[])value;
                    this.m_objContent = (clsObservationRecord_VO)objPrintLineInfo[0];
                    this.m_objPrintInfo = (clsPrintInfo_ObservationRecord)objPrintLineInfo[1];                    
                }
            }
            /// <summary>
            /// x base of 60 for the sections. Inside the section classes this field hides the outer
            /// constant, so a bare m_intRecBaseX means 60 for x positions, while
            /// clsObservitionPrintTool_gy.m_intRecBaseX (30) is used for vertical steps.
            /// </summary>
            protected int m_intRecBaseX = 60;
            protected int m_intPatientInfoX = 70;
            protected clsObservationRecord_VO m_objContent;
            protected clsPrintInfo_ObservationRecord m_objPrintInfo;

            protected clsPrintCaseInfo()
            {

            }
        }
        /// <summary>
        /// Visit-method row: a fixed option list with a check mark over the chosen option, plus the
        /// reception time. A two-line right-hand column follows.
        /// </summary>
        private class clsPrintDeathDate : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext =
              new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            Font m_fotSmallFont = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);
            Font m_fotValueFont = new System.Drawing.Font("宋体", 11);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            /// <summary>
            /// True until the row is drawn. m_mthReset sets it back, so a new job draws the row
            /// again.
            /// </summary>
            bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Counts the lines printed from m_objPrintContext. The section stops after two.
            /// </summary>
            int intLine; 

            private void m_mthPrintMainRectangle( Graphics p_objGrp)
            {
                p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 255, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 255);
                p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 285, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 285);
                p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 315, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 315);
                p_objGrp.DrawLine(m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX + 88, 315, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX + 88, 380);
                p_objGrp.DrawLine(m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX + 602, 350, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 350);
                p_objGrp.DrawLine(m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX + 88, 350, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX + 482, 350);
                p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 380, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 380);
                p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 410, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 410);
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no record, the section reports no more lines and draws nothing. The same
                // test opens every section below.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    intLine = 0;//控制行数：每行一条时置0，每行两条时置成0
                    // The separator is drawn at the fixed y 255, not at the current position.
                    p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 255, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 255);
                    // Moves down 30 before drawing. From the page start at 235 the row lands at
                    // 265, below the 255 separator.
                    p_intPosY += (int)clsObservitionPrintTool_gy.m_intRecBaseX;
                    p_objGrp.DrawString("就诊方式：", m_fotSmallFont, Brushes.Black, (float)m_intRecBaseX-10, (float)p_intPosY);
                    p_objGrp.DrawString("急诊接诊时间：", m_fotSmallFont, Brushes.Black, (float)m_intRecBaseX + 410, (float)p_intPosY);
                    p_objGrp.DrawString("步行   扶行   轮椅   平车   救护车", m_fotValueFont, Brushes.Black, (float)(m_intRecBaseX + 80), (float)p_intPosY);
                    // m_strVISTYPE values "1" to "5" put the mark at x 150, 200, 250, 300 or 350,
                    // over the option list drawn from x 140. Any other value, including null,
                    // draws no mark.
                    if (m_objContent.m_strVISTYPE == "1")
                    {
                        p_objGrp.DrawString("√", new Font("", 16, FontStyle.Bold), Brushes.Black, (float)(m_intRecBaseX + 90), (float)p_intPosY);
                    }
                    if (m_objContent.m_strVISTYPE == "2")
                    {
                        p_objGrp.DrawString("√", new Font("", 16, FontStyle.Bold), Brushes.Black, (float)(m_intRecBaseX + 140), (float)p_intPosY);
                    }
                    if (m_objContent.m_strVISTYPE == "3")
                    {
                        p_objGrp.DrawString("√", new Font("",16, FontStyle.Bold), Brushes.Black, (float)(m_intRecBaseX + 190), (float)p_intPosY);
                    }
                    if (m_objContent.m_strVISTYPE == "4")
                    {
                        p_objGrp.DrawString("√", new Font("",16, FontStyle.Bold), Brushes.Black, (float)(m_intRecBaseX + 240), (float)p_intPosY);
                    }
                    if (m_objContent.m_strVISTYPE == "5")
                    {
                        p_objGrp.DrawString("√", new Font("",16, FontStyle.Bold), Brushes.Black, (float)(m_intRecBaseX + 290), (float)p_intPosY);
                    }
                    // The reception time is drawn at x 620, after its label at x 470. It is drawn
                    // only on the first call.
                    p_objGrp.DrawString(m_objContent.m_strFITDATE, m_fotValueFont, Brushes.Black, (float)(m_intRecBaseX + 560), (float)p_intPosY);  
                   
                     m_blnIsFirstPrint = false;

                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // A rich-text line, if any, goes in the right-hand column at x 430 with width
                    // 792 - 430 = 362, on the current row without moving the position.
                    m_objPrintContext.m_mthPrintLine(792 - (m_intRecBaseX + 370), m_intRecBaseX + 370, p_intPosY, p_objGrp);
                    intLine++;
                }
                //每行两条时将此判断值改为2
                if (intLine >= 2)
                {
                    // Two lines is the cap for this column, even if more text remains.
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                // Reached when the column has no further line, which ends the section.
                m_blnHaveMoreLine = false;
               
                
            }


            /// <summary>
            /// Restarts the rich text and reopens the section, so a later job draws it again from
            /// its first call. The other sections' m_mthReset methods do the same.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;

            }
        }
        /// <summary>
        /// Allergy history and observation date on one row, then the contact row, each 30 units
        /// lower, then a two-line right-hand column like the visit row's.
        /// </summary>
        private class clsPrintmed : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext =
             new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            Font m_fotSmallFont = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);
            Font m_fotValueFont = new System.Drawing.Font("宋体", 11);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            bool m_blnIsFirstPrint = true;
            int intLine;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    intLine = 0;//控制行数：每行一条时置0，每行两条时置成0
                    p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 255, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 255);
                    // Starting from 265 after the visit row, the allergy row lands at 295, the
                    // contact row at 325, and the position is left at 355.
                    p_intPosY += (int)clsObservitionPrintTool_gy.m_intRecBaseX;
                    p_objGrp.DrawString("药物过敏史：", m_fotSmallFont, Brushes.Black, (float)m_intRecBaseX- 10, (float)p_intPosY);
                    p_objGrp.DrawString("留观日期：", m_fotSmallFont, Brushes.Black, (float)m_intRecBaseX + 400, (float)p_intPosY);
                    p_objGrp.DrawString(m_objContent.m_strGRUGALLERGY, m_fotValueFont, Brushes.Black, (float)(m_intRecBaseX + 80), (float)p_intPosY);
                    p_objGrp.DrawString(m_objContent.m_strOBSERVATIONDATE, m_fotValueFont, Brushes.Black, (float)(m_intRecBaseX + 550), (float)p_intPosY);
                    p_intPosY += (int)clsObservitionPrintTool_gy.m_intRecBaseX;
                    // The contact labels are one spaced string. The values are drawn into its gaps
                    // at x 150 (person), 350 (relation) and 470 (phone).
                    p_objGrp.DrawString("送诊(联系)人            与患者关系           电话                病史叙述者：", m_fotSmallFont, Brushes.Black, (float)m_intRecBaseX-10, (float)p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strlianxiren, m_fotValueFont, Brushes.Black, (float)(m_intRecBaseX + 90 ), (float)p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strphone, m_fotValueFont, Brushes.Black, (float)(m_intRecBaseX + 410 ), (float)p_intPosY);
                    p_objGrp.DrawString(m_objPrintInfo.m_strrelation, m_fotValueFont, Brushes.Black, (float)(m_intRecBaseX + 290), (float)p_intPosY);
                    p_intPosY += (int)clsObservitionPrintTool_gy.m_intRecBaseX;
                    m_blnIsFirstPrint = false;

                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Same two-line right-hand column as the visit row, at x 430 and 362 wide.
                    m_objPrintContext.m_mthPrintLine(792 - (m_intRecBaseX + 370), m_intRecBaseX + 370, p_intPosY, p_objGrp);
                    intLine++;
                }
                //每行两条时将此判断值改为2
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
        /// Physical-examination block: a heading, the vital-sign row, then a two-line right-hand
        /// column.
        /// </summary>
        private class clsPrintcheck : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext =
               new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            Font m_fotSmallFont = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);
            Font m_fotSmallFont2 = new System.Drawing.Font("宋体", 13, System.Drawing.FontStyle.Bold);
            Font m_fotValueFont = new System.Drawing.Font("宋体", 11);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            bool m_blnIsFirstPrint = true;
            int intLine;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    intLine = 0;//控制行数：每行一条时置0，每行两条时置成0
                    p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 255, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 255);
                    // The heading is drawn at x 410 on the entry row and the vitals 30 lower.
                    // Adding 24 more means the block moves the position 54 units in all; for
                    // example, entering at 500 leaves it at 554.
                    p_objGrp.DrawString("体格检查", m_fotSmallFont2, Brushes.Black, (float)(m_intRecBaseX + 350), (float)p_intPosY);
                    p_intPosY += (int)clsObservitionPrintTool_gy.m_intRecBaseX;
                    // The labels are one spaced string. The T, P, R and BP values are drawn into
                    // its gaps at x 70, 187, 370 and 550.
                    p_objGrp.DrawString("T     ℃        P       次/分         R       次/分        BP             mmHg", m_fotSmallFont, Brushes.Black, (float)m_intRecBaseX-10, (float)p_intPosY);
                    p_objGrp.DrawString(m_objContent.m_strTEMPRE, m_fotValueFont, Brushes.Black, (float)(m_intRecBaseX + 10), (float)p_intPosY);
                    p_objGrp.DrawString(m_objContent.m_strPLO, m_fotValueFont, Brushes.Black, (float)(m_intRecBaseX + 127), (float)p_intPosY);
                    p_objGrp.DrawString(m_objContent.m_strBREATH, m_fotValueFont, Brushes.Black, (float)(m_intRecBaseX + 310), (float)p_intPosY);
                    p_objGrp.DrawString(m_objContent.m_strBLOOD, m_fotValueFont, Brushes.Black, (float)(m_intRecBaseX + 490), (float)p_intPosY);
                    p_intPosY += 24;
                    m_blnIsFirstPrint = false;

                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The column line is drawn 8 units above the current position, at x 430 and
                    // 362 wide.
                    m_objPrintContext.m_mthPrintLine(792 - (m_intRecBaseX + 370), m_intRecBaseX + 370, p_intPosY - 8, p_objGrp);
                    intLine++;
                }
                //每行两条时将此判断值改为2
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
        /// Main complaint: the label on the first call, then one rich-text line per call at x 130,
        /// 620 wide, each 25 units lower.
        /// </summary>
        private class clsmainsu : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext =
                new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            clsPrintRichTextContext m_objPrintContext2 =
                new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            Font m_fotSmallFont = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);
            Font m_fotValueFont = new System.Drawing.Font("宋体", 11);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 285, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 285);
                    p_objGrp.DrawString("主诉：", m_fotSmallFont, Brushes.Black, (float)m_intRecBaseX- 10, (float)p_intPosY);
                    // The static mark flag picks the loader. m_mthSetContextWithCorrectBefore also
                    // receives the record's first print date; m_mthSetContextWithAllCorrect does
                    // not.
                    if (clsObservitionPrintTool_gy.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strMAINSUIT, m_objContent == null ? "<root />" : m_objContent.m_strMAINSUITXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect( m_objContent == null ? "" : m_objContent.m_strMAINSUIT,m_objContent == null ? "<root />" : m_objContent.m_strMAINSUITXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {

                    // Each call prints at most one line and returns with m_blnHaveMoreLine left as
                    // it was. The call that finds no line left clears the flag.
                    m_objPrintContext.m_mthPrintLine(620, m_intRecBaseX + 70, p_intPosY, p_objGrp);
                    // 25 units per line: for example, three lines entering at 400 are drawn at
                    // 400, 425 and 450, leaving the position at 475.
                    p_intPosY = p_intPosY + 25;
                    return;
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
        /// Present illness, laid out like the main complaint: the label, then one line per call at
        /// x 130, each 25 lower.
        /// </summary>
        private class clsnowill : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext =
                new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            Font m_fotSmallFont = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);
            Font m_fotValueFont = new System.Drawing.Font("宋体", 11);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // The separator is at the fixed y 285, the same as in the main complaint
                    // section.
                    p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 285, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 285);
                    p_objGrp.DrawString("现病史：", m_fotSmallFont, Brushes.Black, (float)m_intRecBaseX-10, (float)p_intPosY);
                    if (clsObservitionPrintTool_gy.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strNOWILL, m_objContent == null ? "<root />" : m_objContent.m_strNOWILLXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strNOWILL, m_objContent == null ? "<root />" : m_objContent.m_strNOWILLXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // One line per call, as in the main complaint. Without text lines, the
                    // position does not move past the label.
                    m_objPrintContext.m_mthPrintLine(620, m_intRecBaseX + 70, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                    return;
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
        /// Other history, laid out like the main complaint, except that an empty text also adds a
        /// 25-unit row after the label.
        /// </summary>
        private class clsotherill : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext =
                new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            Font m_fotSmallFont = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);
            Font m_fotValueFont = new System.Drawing.Font("宋体", 11);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 285, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 285);
                    p_objGrp.DrawString("其他病史：", m_fotSmallFont, Brushes.Black, (float)m_intRecBaseX-10, (float)p_intPosY);
                    if (clsObservitionPrintTool_gy.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strOTHERILL, m_objContent == null ? "<root />" : m_objContent.m_strOTHERILLXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strOTHERILL, m_objContent == null ? "<root />" : m_objContent.m_strOTHERILLXML);
                    }
                    // Only the empty string takes this branch, so a null text adds no row.
                    if (m_objContent.m_strOTHERILL == "")
                    {
                        p_intPosY = p_intPosY + 25;
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // One line per call at x 130, 620 wide, each 25 units lower.
                    m_objPrintContext.m_mthPrintLine(620, m_intRecBaseX + 70, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                    return;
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
        /// Auxiliary examinations, with the same layout and the same empty-text row as other
        /// history.
        /// </summary>
        private class clscheck : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext =
                new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            Font m_fotSmallFont = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);
            Font m_fotValueFont = new System.Drawing.Font("宋体", 11);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 285, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 285);
                    p_objGrp.DrawString("辅助检查：", m_fotSmallFont, Brushes.Black, (float)m_intRecBaseX-10, (float)p_intPosY);
                    if (clsObservitionPrintTool_gy.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strEXAMIN, m_objContent == null ? "<root />" : m_objContent.m_strEXAMINXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strEXAMIN, m_objContent == null ? "<root />" : m_objContent.m_strEXAMINXML);
                    }
                    // For example, an empty text entering at 600 leaves the label at 600 and moves
                    // the position to 625 before any text line.
                    if (m_objContent.m_strEXAMIN == "")
                    {
                        p_intPosY = p_intPosY + 25;
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(620, m_intRecBaseX + 70, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                    return;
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
        /// Preliminary diagnosis, with the same layout and the same extra row for an empty text.
        /// </summary>
        private class clsdinosis : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext =
                new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            Font m_fotSmallFont = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);
            Font m_fotValueFont = new System.Drawing.Font("宋体", 11);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 285, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 285);
                    p_objGrp.DrawString("初步诊断：", m_fotSmallFont, Brushes.Black, (float)m_intRecBaseX - 10, (float)p_intPosY);
                    if (clsObservitionPrintTool_gy.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strDIAGNOSIS, m_objContent == null ? "<root />" : m_objContent.m_strDIAGNOSISXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strDIAGNOSIS, m_objContent == null ? "<root />" : m_objContent.m_strDIAGNOSISXML);
                    }
                    m_blnIsFirstPrint = false;
                    // Empty text adds one 25-unit row, as in the other-history section.
                    if (m_objContent.m_strDIAGNOSIS == "")
                    {
                        p_intPosY = p_intPosY + 25;
                    }
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(620, m_intRecBaseX + 70, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                    return;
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
        /// Treatment measures, with the same layout and the same extra row for an empty text.
        /// </summary>
        private class clsStep : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext =
                new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            Font m_fotSmallFont = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);
            Font m_fotValueFont = new System.Drawing.Font("宋体", 11);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 285, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 285);
                    p_objGrp.DrawString("诊疗措施：", m_fotSmallFont, Brushes.Black, (float)m_intRecBaseX - 10, (float)p_intPosY);
                    if (clsObservitionPrintTool_gy.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strSTEP, m_objContent == null ? "<root />" : m_objContent.m_strSTEPXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strSTEP, m_objContent == null ? "<root />" : m_objContent.m_strSTEPXML);
                    }
                    m_blnIsFirstPrint = false;
                    if (m_objContent.m_strSTEP == "")
                    {
                        p_intPosY = p_intPosY + 25;
                    }
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(620, m_intRecBaseX + 70, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                    return;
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
        /// Patient destination, with the same layout and the same extra row for an empty text.
        /// </summary>
        private class clspatwhere : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext =
                new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            Font m_fotSmallFont = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);
            Font m_fotValueFont = new System.Drawing.Font("宋体", 11);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 285, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 285);
                    p_objGrp.DrawString("患者去向：", m_fotSmallFont, Brushes.Black, (float)m_intRecBaseX - 10, (float)p_intPosY);
                    if (clsObservitionPrintTool_gy.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strPATIENTWHERE, m_objContent == null ? "<root />" : m_objContent.m_strPATIENTWHEREXML, m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strPATIENTWHERE, m_objContent == null ? "<root />" : m_objContent.m_strPATIENTWHEREXML);
                    }
                    m_blnIsFirstPrint = false;
                    if (m_objContent.m_strPATIENTWHERE == "")
                    {
                        p_intPosY = p_intPosY + 25;
                    }
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_objPrintContext.m_mthPrintLine(620, m_intRecBaseX + 70, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                    return;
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
        /// Doctor block: the recorder's rank, name and record date, all drawn in a single call.
        /// </summary>
        private class clsPrintDiscussDate : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext =
                new clsPrintRichTextContext(Color.Black, new Font("宋体", 11, FontStyle.Bold));
            Font m_fotSmallFont = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);
            Font m_fotValueFont = new System.Drawing.Font("宋体", 11);
            StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);
            Pen m_GridPen = new Pen(Color.Black, 1f);
            bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // Separator at the fixed y 315.
                    p_objGrp.DrawLine(this.m_GridPen, (int)clsObservitionPrintTool_gy.enmRectangleInfo.LeftX, 315, (int)clsObservitionPrintTool_gy.enmRectangleInfo.RightX, 315);
                    clsEmrEmployeeBase_VO objEmp = new clsEmrEmployeeBase_VO();
                    // Loads the patient-manage assembly at run time, as m_mthSetPrintInfo does,
                    // this time to look up the recording employee by m_strRECORDERID.
                    System.Reflection.Assembly objAssembly = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Emr.PatientManage.Gui.dll");
                    dynamic obj = objAssembly.CreateInstance("jalmeDor.Emr.PatientManage.Gui.clsHjalririaManagerDomain");
                    obj.m_lngGetEmpByID(m_objContent.m_strRECORDERID, out objEmp);
                    string sTemp = "";
                    string sRank = "";
                    // The name and rank stay empty when no employee comes back.
                    if (objEmp != null)
                    {
                        sTemp = objEmp.m_strLASTNAME_VCHR;
                        sRank = objEmp.m_strTechnicalRank;
                    }
                    // Labels at x 360, the rank at 440, the name at 640, and the record date one
                    // row (25) lower at 590.
                    p_objGrp.DrawString("医师职称：               医师签名：", m_fotSmallFont, Brushes.Black, (float)m_intRecBaseX+300, (float)p_intPosY);
                    p_objGrp.DrawString(sRank, m_fotValueFont, Brushes.Black, (float)m_intRecBaseX + 380, (float)p_intPosY);
                    p_objGrp.DrawString(sTemp, m_fotValueFont, Brushes.Black, (float)m_intRecBaseX + 580, (float)p_intPosY);
                    p_intPosY = p_intPosY + 25;
                    p_objGrp.DrawString(m_objContent.m_strRECORDERDATE, m_fotValueFont, Brushes.Black, (float)m_intRecBaseX + 530, (float)p_intPosY);
     
                    // Ends the section in one call by clearing m_blnHaveMoreLine;
                    // m_blnIsFirstPrint is left true until m_mthReset.
                    m_blnHaveMoreLine = false;
                    // Adds 30 more, so the block moves the position 55 units from its entry y.
                    p_intPosY = p_intPosY + clsObservitionPrintTool_gy.m_intRecBaseX;
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        #endregion
        #endregion
    }
}
