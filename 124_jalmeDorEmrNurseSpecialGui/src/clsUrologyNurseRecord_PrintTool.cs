/*
 * Prints a urology nursing record sheet for one inpatient with System.Drawing.Printing, either
 * page by page for an outside print job or inside a preview dialog. Callers set header data with
 * m_mthSetPrintInfo and then either load records with m_mthInitPrintContent or pass a ready
 * clsPrintInfo_UrologyNurseRecord to m_mthSetPrintContent. m_mthInitPrintTool must run before any
 * page is drawn. Each page draws a title band, a fixed grid and headings. m_mthAddDataToGrid then
 * expands each record into rows with m_objGetRecordsValueArr and draws at most 16 of them, keeping
 * record and row indices in fields so the next page resumes there. m_mthEndPrint stores
 * first-print dates and resets the paging state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 泌尿外科护理记录 , 打印工具
    /// </summary>
    public class clsUrologyNurseRecord_PrintTool : infPrintRecord
    {
        #region 变量定义
        /// <summary>
        /// Record access object created in m_mthInitPrintContent. m_mthEndPrint reuses it to write
        /// first-print dates, and only does so on the database path with a non-empty inpatient id.
        /// </summary>
        private clsRecordsDomain m_objRecordsDomain;
        /// <summary>
        /// Holds the patient header fields and the arrays filled by m_lngGetPrintInfo: record data,
        /// first-print dates and first-print flags. Every drawing and end-of-print step reads from
        /// it, so m_mthSetPrintInfo or the public m_mthSetPrintContent must set it before printing
        /// starts.
        /// </summary>
        private clsPrintInfo_UrologyNurseRecord m_objPrintInfo;

        private int intCaseRowCount = 0;                //病程记录行数

        //现病史、既往史、一般检查、辅助检查、初步诊断、入院诊断
        private string[] strCurrentCaseTextArr;
        private string[] strCurrentCaseXmlArr;
        private string[] strCurrentCaseCreateDateArr;

        /// <summary>
        /// Printable rows of the record now being drawn, as built by m_objGetRecordsValueArr. Each
        /// row is an object array indexed by enmNurseColumn. It is rebuilt for every record on
        /// every page, so it never holds more than one record's rows.
        /// </summary>
        private object[][] objDataArr;

        /// <summary>
        /// Set true by m_strConvertObjectValue when a converted value reports m_blnUnderDST. It is
        /// cleared just before the special-note column of each row is converted.
        /// </summary>
        private bool m_bSummaryRow; //判断是否已经打印某项中的提示内容行
        /// <summary>
        /// 上一个时间，用于备份是否打印
        /// </summary>
        private DateTime m_dtmPreRecordDate;

        /// <summary>
        /// Rows already drawn on the current page, counted from 0. m_blnCheckPageChange resets it
        /// to 0 once it passes 15, so each page carries 16 data rows. It also fixes the vertical
        /// position of the row being drawn.
        /// </summary>
        private int m_intCurrentPagePrintRow = 0;       //当前页面内容行

        /// <summary>
        /// Index into objDataArr of the next row to draw for the current record. It survives a page
        /// break, so the rebuilt objDataArr for the same record resumes at the same row. It returns
        /// to 0 when a record is finished.
        /// </summary>
        private int m_intCurrentContentRow = 0;            //当前内容行
        private int m_intMainCurrentPagePrintRow = 0;  //每一页的内容行
        /// <summary>
        /// Index into m_objPrintInfo.m_objTransDataArr of the record being printed.
        /// m_mthAddDataToGrid starts each page from here and advances it when a record is done or
        /// yields no rows.
        /// </summary>
        private int m_intMainCurrentContentRow = 0;    //总内容


        /// <summary>
        /// Typed copy of the fetched record data, filled by the private m_mthSetPrintContent or
        /// taken from a handed-in print info. It is stored in m_objPrintInfo.m_objPrintDataArr,
        /// which m_objGetPrintInfo tests for emptiness.
        /// </summary>
        private clsUrologyNurseRecord_DataInfo[] m_objPrintDataArr; //打印数据

        /// <summary>
        /// True after m_mthSetPrintInfo and false after the public m_mthSetPrintContent.
        /// m_objGetPrintInfo loads lazily, and m_mthEndPrint writes first-print dates, only while
        /// it is true.
        /// </summary>
        private bool m_blnIsFromDataSource = true;      //标识当前的类中的打印数据是来自数据库, 还是来自外界
        /// <summary>
        /// Stays true until m_mthInitPrintContent finishes a successful load, so m_objGetPrintInfo
        /// retries the load on each call while it is true. A handed-in print info clears it at
        /// once.
        /// </summary>
        private bool m_blnWantInit = true;              //当天当数据来自数据库的时候, 标识是否已经全部读取数据


        /// <summary>
        /// Created in m_mthInitPrintTool with black text and the 12-point font. Rows draw their
        /// special-note text through a context built fresh for each row.
        /// </summary>
        private clsPrintRichTextContext m_objPrintContext;
        private clsPrintLenth_ObsterNurseRecord_CS m_objPrintLenth;

        /// <summary>
        /// Created in m_mthInitPrintTool and disposed in m_mthDisposePrintTools. The small font
        /// draws the page number and heading cells. The tiny font draws dates, times, data cells
        /// and signatures.
        /// </summary>
        Font m_fotTitleFont;
        Font m_fotHeaderFont;
        Font m_fotSmallFont;
        Font m_fotTinyFont;

        /// <summary>
        /// Grid pen and text brush, also created by m_mthInitPrintTool and released by
        /// m_mthDisposePrintTools, so drawing needs the init call first.
        /// </summary>
        Pen m_GridPen;
        SolidBrush m_slbBrush;

        /// <summary>
        /// Row counter for the current record in m_mthAddDataToGrid. It starts from
        /// m_intCurrentContentRow and advances with it, so both name the same row while a record is
        /// drawn.
        /// </summary>
        private int m_intCurrentRecord;
        private int m_intNowRowInOneRecord;
        private string[][] m_strValueArr;                       //当前记录行数据
        /// <summary>
        /// Maps enmItemDefination values to title-band coordinates. It is created in
        /// m_mthInitPrintTool.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;


        /// <summary>
        /// Copied from m_intCurrentRecord when a page break interrupts a record, and reset to 0 by
        /// m_mthEndPrintSub.
        /// </summary>
        private int m_intRowNumberForPrintData;//本次打印开始的内容记录行
        /// <summary>
        /// Reset to 0, together with m_intRowNumberInTempArr, each time m_blnPrintOneValueCS
        /// finishes a row without a page break.
        /// </summary>
        private int m_intRowNumberInValueArr;
        private int m_intRowNumberInTempArr;
        /// <summary>
        /// Headings of the two custom columns. They are set by the constructor and overwritten by
        /// m_objGetRecordsValueArr whenever a record carries a non-empty first custom name. Line
        /// breaks are stripped from them before they are drawn in each row.
        /// </summary>
        private string strCustomName1 = "";
        private string strCustomName2 = "";

        /// <summary>
        /// 护理记录修改允许的时间范围
        /// </summary>
        private string m_strCanModifyTime = "";

        /// <summary>
        /// Version being converted by m_objGetRecordsValueArr. The trailing loop that consumes
        /// leftover special-note entries reads the last version converted.
        /// </summary>
        private clsUrologyNurseRecord_VO objCurrent;
        /// <summary>
        /// Counts the rows added for the current version's row group. The signer name goes only on
        /// the row where it reaches 1, and it returns to 0 after each version.
        /// </summary>
        private int sign = 0;//记录已经执行行的索引
        #endregion

        #region 构造函数
        /// <summary>
        /// 作为构造函数（参数是用来输出自定义类型信息）
        /// </summary>
        /// <param name="p_strCustomName1"></param>
        /// <param name="p_strCustomName2"></param>
        public clsUrologyNurseRecord_PrintTool(string p_strCustomName1, string p_strCustomName2)
        {
            // These headings stay in use until a record supplies its own custom names. The
            // parameterless constructor leaves both empty.
            this.strCustomName1 = p_strCustomName1;
            this.strCustomName2 = p_strCustomName2;

            // Reads system setting "3001" for the current hospital as a string.
            // m_objGetRecordsValueArr reads the same key itself and parses it as an integer.
            this.m_strCanModifyTime = clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                             "3001",
                             clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }



        /// <summary>
        /// 作为构造函数（无参）
        /// </summary>
        public clsUrologyNurseRecord_PrintTool()
        {
        }

        #endregion

        #region 打印配置变量别名

        /// <summary>
        /// Last non-empty date drawn in the date column. The first row of a new page reprints it
        /// when that row has no date of its own.
        /// </summary>
        private string strTempDate = string.Empty;
        /// <summary>
        /// 护理记录单
        /// </summary>
        private enum enmRecordRectangleInfo
        {
            /// <summary>
            /// Grid sizes in page units. RowStep times RowLinesNum gives 30 × 20 = 600, the length
            /// of every vertical grid line from y 150 to 750. The drawing methods otherwise use
            /// literal coordinates.
            /// </summary>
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
            ColumnsMark20 = 720,
            ColumnsMark21 = 750,
            ColumnsMark22 = 780,
            ColumnsMark23 = 820,
            ColumnsMark24 = 860,
            ColumnsMark25 = 1020
        }
        /// <summary>
        /// 打印条目定义
        /// </summary>
        private enum enmItemDefination
        {
            // 住院号
            InPatientID_Title = 0,
            /// <summary>
            /// Each _Title item draws a label with a blank underline. The value item after it draws
            /// the text over that underline, 50 or 60 units to the right in m_getCoordinatePoint.
            /// </summary>
            InPatientID = 1,

            // 入院日期
            InPatientDate_Title = 2,
            InPatientDate = 3,

            // 姓名
            Name_Title = 4,
            Name = 5,

            // 性别
            Sex_Title = 6,
            Sex = 7,

            // 床号
            BedNo_Title = 8,
            BedNo = 9,

            // 科室
            Dept_Title = 10,
            Dept = 11,

            // 医院名称
            Page_HjalririaName = 12,

            // 标题
            Page_Name_Title = 13,
            Page_Title = 14,

            // 页码
            Page_Num = 15,
            Page_Of = 16,
            Page_Count = 17,

            // 打印日期
            Print_Date_Title = 18,
            Print_Date = 19,

            // 记录日期
            RecordDate = 20,

            // 记录时间
            RecordTime = 21,
            // 记录内容
            RecordContent = 22,

            // 签名
            RecordSign1 = 23,
            RecordSign2 = 24
        }

        #endregion


        /// <summary>
        /// 设置打印信息
        /// </summary>
        /// <param name="p_objPatient">当前住院病人信息</param>
        /// <param name="p_dtmOpenDate">病历开始日期</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Marks the database path and replaces any earlier print info, which drops previously
            // fetched arrays, so records must be loaded again. A null patient leaves every text
            // field empty and the HIS date at MinValue. The empty inpatient id then makes loading,
            // page content and first-print updates skip themselves.
            this.m_blnIsFromDataSource = true;
            clsEmrPatient_VO p_blsInpatientInfo_VO = p_objPatient;
            this.m_objPrintInfo = new clsPrintInfo_UrologyNurseRecord();
            this.m_objPrintInfo.m_strInPatentID = p_blsInpatientInfo_VO != null ? p_blsInpatientInfo_VO.m_strINPATIENTID_CHR : "";
            this.m_objPrintInfo.m_strPatientName = p_blsInpatientInfo_VO != null ? p_blsInpatientInfo_VO.m_strLASTNAME_VCHR : "";
            this.m_objPrintInfo.m_strSex = p_blsInpatientInfo_VO != null ? p_blsInpatientInfo_VO.m_strSEX_CHR : "";
            this.m_objPrintInfo.m_strAge = p_blsInpatientInfo_VO != null ? p_blsInpatientInfo_VO.m_strAGELONG_CHR : "";
            this.m_objPrintInfo.m_strBedName = p_blsInpatientInfo_VO != null ? p_blsInpatientInfo_VO.m_strCODE_CHR : "";
            this.m_objPrintInfo.m_strDeptName = p_blsInpatientInfo_VO != null ? p_blsInpatientInfo_VO.m_strDeptName : "";
            this.m_objPrintInfo.m_strAreaName = p_blsInpatientInfo_VO != null ? p_blsInpatientInfo_VO.m_strAreaName : "";
            this.m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            this.m_objPrintInfo.m_StrRegisterId = p_blsInpatientInfo_VO != null ? p_blsInpatientInfo_VO.m_strREGISTERID_CHR : "";
            // The inpatient-id slot on the printed header uses this HIS id, not m_strInPatentID.
            this.m_objPrintInfo.m_strHISInPatientID = p_blsInpatientInfo_VO != null ? p_blsInpatientInfo_VO.m_strHISInPatientID : "";

            this.m_objPrintInfo.m_dtmHISInPatientDate = p_blsInpatientInfo_VO != null ? p_blsInpatientInfo_VO.m_dtmHISInDate : DateTime.MinValue;
        }

        /// <summary>
        /// 当打印信息从数据库读取时,此函数应在打印开始前进行首次调用.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Without header data there is no register id to query, so it warns and returns with
            // m_blnWantInit still true.
            if (this.m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // 如果没有任何病人需要打印则直接返回
            if (this.m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }

            // Queries by register id with 0 as the second argument. The three ref arrays are
            // written straight into m_objPrintInfo.
            this.m_objRecordsDomain = new clsRecordsDomain(enmRecordsType.JXDYWYHJL);
            long lngRes = this.m_objRecordsDomain.m_lngGetPrintInfo(
                this.m_objPrintInfo.m_StrRegisterId,
                0,
                ref this.m_objPrintInfo.m_objTransDataArr,
                ref this.m_objPrintInfo.m_dtmFirstPrintDateArr,
                ref this.m_objPrintInfo.m_blnIsFirstPrintArr);

            // A zero or negative result returns before m_blnWantInit is cleared, so
            // m_objGetPrintInfo retries the load on its next call.
            if (lngRes <= 0)
            {
                return;
            }

            // Converts the fetched records into m_objPrintDataArr. Missing or mismatched arrays
            // only show a message, and the existing m_objPrintDataArr is then stored below.
            m_mthSetPrintContent(
                this.m_objPrintInfo.m_objTransDataArr,
                this.m_objPrintInfo.m_dtmFirstPrintDateArr);

            // 把m_objPrintDataArr保存到打印信息中
            this.m_objPrintInfo.m_objPrintDataArr = this.m_objPrintDataArr;
            this.m_blnWantInit = false;
        }

        /// <summary>
        /// 设置从外界传入的打印内容
        /// </summary>
        /// <param name="p_objPrintContent">从服务器获得的数据</param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // The check compares the exact runtime type name, so an object of any other type,
            // derived ones included, is rejected.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_UrologyNurseRecord")
            {
                // A rejected argument only shows a message. The current print info and flags stay
                // unchanged.
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }

            // Handed-in data is printed as is. m_mthEndPrint will not write first-print dates, and
            // m_mthBeginPrintSub queries the database only when the handed-in object has no record
            // array.
            this.m_blnIsFromDataSource = false;

            this.m_objPrintInfo = (clsPrintInfo_UrologyNurseRecord)p_objPrintContent;
            this.m_objPrintDataArr = this.m_objPrintInfo.m_objPrintDataArr;

            this.m_blnWantInit = false;
        }

        /// <summary>
        /// 将当前的病人的打印信息返回给调用者
        /// </summary>
        /// <returns>返回获得的打印信息</returns>
        public object m_objGetPrintInfo()
        {
            // On the database path the first call loads the records. Later calls return the cached
            // print info.
            if (this.m_blnIsFromDataSource)
            {
                if (this.m_objPrintInfo == null)
                {
                    // With no header data on the database path there is nothing to load, so it
                    // warns and returns null.
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                else if (this.m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            // 如果没有任何病人需要打印则直接返回
            if (this.m_objPrintInfo.m_objPrintDataArr == null || this.m_objPrintInfo.m_objPrintDataArr.Length == 0)
            {
                // Returns null when there is nothing to print, so a caller can tell an empty
                // patient from one with records.
                return null;
            }
            return this.m_objPrintInfo;
        }

        #region 打印工具的初始化方法

        /// <summary>
        /// 初始化字体大小、画笔、画刷、页面预览和打印设置
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // All four fonts are SimSun, sized in points. The objects created here must exist
            // before any page is drawn and are released only by m_mthDisposePrintTools, so the two
            // calls are paired per print job.
            m_fotTitleFont = new System.Drawing.Font("SimSun", 20, FontStyle.Bold);
            m_fotHeaderFont = new System.Drawing.Font("SimSun", 10.5f);
            m_fotSmallFont = new System.Drawing.Font("SimSun", 12f);
            m_fotTinyFont = new System.Drawing.Font("SimSun", 9f);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);

            m_objPageSetting = new clsPrintPageSettingForRecord();
            m_objPrintContext = new clsPrintRichTextContext(Color.Black, m_fotSmallFont);
            m_objPrintLenth = new clsPrintLenth_ObsterNurseRecord_CS();

            // Together with the reset in m_mthEndPrintSub, this puts a new job at page 1 and the
            // first record.
            this.m_intCurrentRecord = 0;

            intNowPage = 1;
            blnBeginPrintNewRecord = true;
        }
        /// <summary>
        /// 释放打印必须用到的资源
        /// 当打印结束时
        /// 被调用
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes exactly the objects m_mthInitPrintTool created, so it must follow that
            // call.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_fotTinyFont.Dispose();

            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 打印工具开始打印
        /// </summary>
        /// <param name="p_objPrintArg">必须是PrintEventArgs类型的对象, 否则, 函数将抛出异常. </param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // Loads the records first if they have not been fetched yet.
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 打印工具打印网页
        /// </summary>
        /// <param name="p_objPrintArg">必须是PrintPageEventArgs类型的对象, 否则, 函数将抛出异常. </param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Each call draws one complete page and sets HasMorePages from the paging state.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 打印工具打印网页预览
        /// </summary>
        /// <param name="p_pstDefault">打印预览窗口的纸张设置对象. 函数会初始化该对象</param>
        public void m_mthPrintPage(System.Drawing.Printing.PageSettings p_pstDefault)
        {
            //生成打印预览窗体
            frmPrintPreviewDialogPF objPreview = new frmPrintPreviewDialogPF();
            //添加事件
            objPreview.m_evtBeginPrint += new System.Drawing.Printing.PrintEventHandler(this.frmPreview_m_evtBeginPrint);
            // The preview's begin and end events run the same begin and end logic as a normal
            // print job, including the first-print date update when the job is not cancelled.
            objPreview.m_evtEndPrint += new System.Drawing.Printing.PrintEventHandler(this.frmPreview_m_evtEndPrint);
            // The preview raises frame and content separately. The frame handler draws the title
            // band, grid and headings, and the content handler draws the rows, the same steps
            // m_mthPrintPageSub takes in one call.
            objPreview.m_evtPrintContent += new System.Drawing.Printing.PrintPageEventHandler(this.frmPreview_m_evtPrintContent);
            objPreview.m_evtPrintFrame += new System.Drawing.Printing.PrintPageEventHandler(this.frmPreview_m_evtPrintFrame);
            // ShowDialog blocks until the preview window is closed.
            objPreview.ShowDialog();
        }
        #endregion
        #region Window 窗体事件

        /// <summary>
        /// 预览窗体的打印工具开始打印事件
        /// </summary>
        /// <param name="sender">窗体自身的对象,未使用</param>
        /// <param name="e">PrintEventArgs的对象,打印事件参数</param>
        private void frmPreview_m_evtBeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.m_mthBeginPrint(e);
        }
        /// <summary>
        /// 预览窗体的打印工具结束打印事件
        /// </summary>
        /// <param name="sender">窗体自身的对象,未使用</param>
        /// <param name="e">PrintEventArgs的对象,打印事件参数</param>
        private void frmPreview_m_evtEndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.m_mthEndPrint(e);
        }
        /// <summary>
        /// 预览窗体的打印工具打印网页
        /// </summary>
        /// <param name="sender">窗体自身的对象,未使用</param>
        /// <param name="e">PrintPageEventArgs的对象,打印事件参数</param>
        private void frmPreview_m_evtPrintContent(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthAddDataToGrid(e);
        }

        /// <summary>
        /// 预览窗体的打印工具打印边框
        /// </summary>
        /// <param name="sender">窗体自身的对象,未使用</param>
        /// <param name="e">PrintPageEventArgs的对象,打印事件参数</param>
        private void frmPreview_m_evtPrintFrame(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthPrintTitleInfo(e);		//打印页眉信息，增加普通页面
            m_mthPrintRectangleInfo(e);	//打印表格边框
            m_mthPrintHeaderInfo(e);
        }

        #endregion

        #region 打印公共函数

        /// <summary>
        /// 进行打印结束的操作. 
        /// 1. 更新记录记录是否是第一次打印.
        /// 2. 重置打印状态.
        /// 3. 调用打印工具的结束打印方法.
        /// </summary>
        /// <param name="p_objPrintArg">必须是PrintEventArgs类型的对象, 否则, 函数将抛出异常. </param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // 当从服务器拿数据时
            // 更新首次打印时间
            if (this.m_blnIsFromDataSource &&
                this.m_objPrintInfo.m_strInPatentID != "")
            {
                // 如果当前打印时成功的, 则更新
                if (!((PrintEventArgs)p_objPrintArg).Cancel)
                {
                    // 首先拿出所有需要更新的项
                    if (m_objPrintInfo.m_blnIsFirstPrintArr != null)
                    {
                        // Collects the flag and open date of every record marked as first printed.
                        // They are then sent to the record domain in one update call.
                        System.Collections.ArrayList arlFlagArr = new System.Collections.ArrayList();
                        System.Collections.ArrayList arlCreateDateArr = new System.Collections.ArrayList();
                        int intFirstItemOffset = -1;
                        for (int intOffset = 0; intOffset < this.m_objPrintInfo.m_blnIsFirstPrintArr.Length; intOffset++)
                        {
                            if (this.m_objPrintInfo.m_blnIsFirstPrintArr[intOffset])
                            {
                                arlFlagArr.Add(this.m_objPrintInfo.m_objTransDataArr[intOffset].m_intFlag);
                                arlCreateDateArr.Add(this.m_objPrintInfo.m_objTransDataArr[intOffset].m_objRecordContent.m_dtmOpenDate);

                                // Overwritten on every match, so it ends at the last flagged
                                // index, and that record's first-print date is sent for all
                                // collected records. For example, flags [true, false, true] send
                                // the flags and open dates of records 0 and 2 with the date of
                                // record 2. A value of -1 means nothing was flagged and no update
                                // is made.
                                intFirstItemOffset = intOffset;
                            }
                        }

                        if (intFirstItemOffset >= 0)
                        {
                            this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(
                                this.m_objPrintInfo.m_StrRegisterId,
                                (int[])arlFlagArr.ToArray(typeof(int)),
                                (DateTime[])arlCreateDateArr.ToArray(typeof(DateTime)),
                                this.m_objPrintInfo.m_dtmFirstPrintDateArr[intFirstItemOffset]);
                        }
                    }
                }
            }

            // m_mthEndPrintSub resets the paging state after every print job.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// 把TransDataInfo结构转换成m_objPrintDataArr.
        /// 以备打印函数调用
        /// </summary>
        /// <param name="p_objTransDataArr">表示一个打印的排序列表</param>
        private void m_mthSetPrintContent(clsTransDataInfo[] p_objTransDataArr, DateTime[] p_dtmFirstPrintDate)
        {
            // Copies the fetched records into a typed array through an ArrayList. ToArray with an
            // element type throws if a record is not a clsUrologyNurseRecord_DataInfo. The catch
            // only writes the message to the console, leaving m_objPrintDataArr as the array of
            // nulls created just before.
            try
            {
                // The first-print date array is only length-checked here. m_mthEndPrint uses it
                // later.
                if (p_objTransDataArr == null ||
                    p_dtmFirstPrintDate == null ||
                    p_objTransDataArr.Length != p_dtmFirstPrintDate.Length)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("打印数据有误!");
                    return;
                }


                m_objPrintDataArr = new clsUrologyNurseRecord_DataInfo[p_objTransDataArr.Length];
                ArrayList l_arlPrintData = new ArrayList();
                l_arlPrintData.AddRange(p_objTransDataArr);
                m_objPrintDataArr = (clsUrologyNurseRecord_DataInfo[])l_arlPrintData.ToArray(typeof(clsUrologyNurseRecord_DataInfo));
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 重新对TansData排序.
        /// </summary>
        /// <param name="p_objTansDataInfoArr"></param>
        private void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            // ArrayList.Sort orders the elements by their own IComparable implementation. The
            // sorted copy replaces the caller's array reference through ref.
            ArrayList l_clsTransDataInfoArr = new ArrayList(p_objTansDataInfoArr);
            l_clsTransDataInfoArr.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])l_clsTransDataInfoArr.ToArray(typeof(clsTransDataInfo));
        }

        /// <summary>
        /// 打印工具开始打印
        /// </summary>
        /// <param name="p_objPrintArg">必须是PrintEventArgs类型的对象, 否则, 函数将抛出异常. </param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Loads on the first begin-print only. Once m_objTransDataArr is set, a later job
            // reprints the same data without a new query.
            if (this.m_objPrintInfo.m_objTransDataArr == null)
            {
                this.m_mthInitPrintContent();
            }
        }

        /// <summary>
        /// 打印工具打印网页
        /// </summary>
        /// <param name="p_objPrintArg">必须是PrintPageEventArgs类型的对象, 否则, 函数将抛出异常. </param>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            try
            {
                // Defaults to a single page. m_mthAddDataToGrid sets it again only when a record
                // breaks across pages.
                p_objPrintPageArg.HasMorePages = false;
                this.m_mthPrintTitleInfo(p_objPrintPageArg);
                this.m_mthPrintRectangleInfo(p_objPrintPageArg);

                this.m_mthPrintHeaderInfo(p_objPrintPageArg);
                this.m_mthAddDataToGrid(p_objPrintPageArg);
            }
            catch (Exception e)
            {
                // Any exception is shown with its stack trace instead of reaching the print
                // controller. HasMorePages keeps the value it had before the failure.
                clsEmrPublicMethod.ShowInformationMessageBox(e.Message + "\r\n" + e.StackTrace);
            }

        }
        /// <summary>
        /// 打印工具结束打印
        /// </summary>
        /// <param name="p_objPrintArg">必须是PrintEventArgs类型的对象, 否则, 函数将抛出异常. </param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Returns page, record and row counters to their start so the next job or preview pass
            // begins at the first record. The page-row count is cleared too, otherwise a job that
            // ended mid-page would start the next one part-way down the grid.
            m_intCurrentRecord = 0;
            intNowPage = 1;
            blnBeginPrintNewRecord = true;

            m_intRowNumberForPrintData = 0;
            m_intCurrentContentRow = 0;
            m_intMainCurrentContentRow = 0;
            m_intCurrentPagePrintRow = 0;

            // m_intPosY is set to 370 here and to 280 on a page break. Its value is passed to
            // m_blnPrintOneValueCS as the bottom-Y argument.
            m_intPosY = 370;
        }
        /// <summary>
        /// 输出页头信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Copies header fields into a page info object. It then draws the title, a 3-unit rule
            // at y 110 from x 80 to 1080, and five label and value pairs on the y 130 line.
            clsEveryRecordPageInfo objTemp = new clsEveryRecordPageInfo();
            objTemp.strAge = this.m_objPrintInfo.m_strAge;//年龄
            objTemp.strPatientName = this.m_objPrintInfo.m_strPatientName;//姓名
            objTemp.strBedNo = this.m_objPrintInfo.m_strBedName;//床号
            objTemp.strAreaName = this.m_objPrintInfo.m_strAreaName;//病区
            objTemp.strSex = this.m_objPrintInfo.m_strSex;//性别
            objTemp.strDeptName = this.m_objPrintInfo.m_strDeptName;//科室
            objTemp.strInPatientID = this.m_objPrintInfo.m_strHISInPatientID;//住院号
            objTemp.inPatientDate = this.m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日");

            // The print time is filled only for a real patient. An empty inpatient id gives an
            // empty print date.
            objTemp.strPrintDate = (m_objPrintInfo.m_strInPatentID != "" ? System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "");//打印日期

            e.Graphics.DrawString("护 理 记 录 单（泌尿外科）", new Font("黑体", 18), m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            e.Graphics.DrawLine(new Pen(Color.Black, 3), 80, 110, 1080, 110);
            e.Graphics.DrawString("床号:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(objTemp.strBedNo, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));
            e.Graphics.DrawString("姓名:__________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(objTemp.strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));
            e.Graphics.DrawString("性别:____", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(objTemp.strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));
            e.Graphics.DrawString("科室:______________", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Title));
            e.Graphics.DrawString(objTemp.strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept));
            e.Graphics.DrawString("住院号:_______", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(objTemp.strInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));

        }

        /// <summary>
        /// Draws text centred in a box from x to x1. Text up to iLimitLenth characters uses
        /// fotNormal at y + yOff, and longer text switches to fotSmall. Text beyond iLimitLenth + 1
        /// characters also moves up to y + 1. For example, with a limit of 4, "120" uses fotNormal,
        /// "12345" uses fotSmall at y + yOff, and "123456" uses fotSmall at y + 1.
        /// </summary>
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth
                                         , float x, float y, float x1, float y1, float xOff, float yOff, string strContent
                                         , System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Both boxes have the same size, x1 − x wide and y1 − y high. Only their top edge
            // differs.
            RectangleF layoutRectangle_Limit = new RectangleF(x, y + 1, x1 - x, y1 - y);
            RectangleF layoutRectangle_Normal = new RectangleF(x, y + yOff, x1 - x, y1 - y);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            // LineLimit lays out only whole lines inside the box, so a line that would be cut at
            // the bottom is left out.
            strFormat.FormatFlags = StringFormatFlags.LineLimit;

            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > (iLimitLenth + 1))
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, layoutRectangle_Limit, strFormat);
                }
                else
                {
                    e.Graphics.DrawString(strContent, fotSmall, m_slbBrush, layoutRectangle_Normal, strFormat);
                }
            }
            else
            {
                e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, layoutRectangle_Normal, strFormat);
            }
        }

        /// <summary>
        /// 绘制多行字符串.
        /// 中距的调整在于YOff参数
        /// </summary>
        /// <param name="fotNormal">当字符串不大时,显示的字体</param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        /// <param name="xOff"></param>
        /// <param name="yOff"></param>
        /// <param name="strContent"></param>
        /// <param name="e"></param>
        private void m_mthDrawMultiString(Font fotNormal
                                         , float x, float y, float x1, float y1, float xOff, float yOff, string strContent
                                         , System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Uses the same centred box as the limit overload but always draws with fotNormal at y
            // + yOff, with no length test.
            RectangleF layoutRectangle_Normal = new RectangleF(x, y + yOff, x1 - x, y1 - y);

            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;

            e.Graphics.DrawString(strContent, fotNormal, m_slbBrush, layoutRectangle_Normal, strFormat);
        }

        /// <summary>
        /// 获得ＤＳＴ扩展属性字段的XML段落内容
        /// </summary>
        /// <param name="p_strText">ＤＳＴ的内容, 这里是只拿到它的Value值</param>
        /// <param name="p_strModifyUserID">修改者ID</param>
        /// <param name="p_strModifyUserName">修改者Name</param>
        /// <returns>ＤＳＴ的XML段落文本</returns>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            // Wraps a value as revision markup naming the modifier, in black on white. The record
            // builder uses it to tag a field value that the next version of the same entry
            // changed.
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// 当进入新的一行时,
        /// 绘制多行字符串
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
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth
                                         , float x, float y, float x1, float y1, float xOff, float yOff, string strContent
                                         , System.Drawing.Graphics g)
        {
            // Graphics-based variant used for headings and custom titles. It keeps the same length
            // test and box choice but always draws with m_fotSmallFont and a black brush,
            // whichever fonts are passed.
            RectangleF layoutRectangle_Limit = new RectangleF(x, y + 1, x1 - x, y1 - y);

            RectangleF layoutRectangle_Normal = new RectangleF(x, y + yOff, x1 - x, y1 - y);

            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.LineLimit;

            if (strContent.Length > iLimitLenth)
            {
                if (strContent.Length > (iLimitLenth + 1))
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, layoutRectangle_Limit, strFormat);
                }
                else
                {
                    g.DrawString(strContent, m_fotSmallFont, Brushes.Black, layoutRectangle_Normal, strFormat);
                }
            }
            else
            {
                g.DrawString(strContent, m_fotSmallFont, Brushes.Black, layoutRectangle_Normal, strFormat);
            }
        }
        /// <summary>
        /// 打印右侧详细内容的表格头及边框
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintHeaderInfo(PrintPageEventArgs e)
        {
            // Heading coordinates are fixed page units matching the grid in
            // m_mthPrintRectangleInfo, where the header band runs from y 150 to 270. Each call
            // passes iLimitLenth 0 and y1 equal to y, so a single character is drawn at y and
            // longer text at y + 1.
            e.Graphics.DrawString("日期", m_fotHeaderFont, m_slbBrush, 50, 170);
            e.Graphics.DrawString("时间", m_fotHeaderFont, m_slbBrush, 80, 240);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 120, 190, 170, 190, 0, 0, "意\n识", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 170, 157, 290, 157, 0, 0, "瞳孔", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 170, 180, 230, 180, 0, 0, "直径\n mm", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 230, 180, 290, 180, 0, 0, "对光\n反射", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 170, 235, 200, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 200, 235, 230, 235, 0, 0, "右", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 230, 235, 260, 235, 0, 0, "左", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 260, 235, 290, 235, 0, 0, "右", e.Graphics);
            // Line breaks inside these strings stack the heading vertically in its narrow column,
            // and blank lines push units such as ℃ further down the band.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 290, 157, 330, 157, 0, 0, "T\n\n\n℃", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 330, 147, 360, 147, 0, 0, "P/\nHR\n\n次/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 360, 157, 390, 157, 0, 0, "R\n\n次\n/\n分", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 390, 157, 460, 157, 0, 0, "BP\n\nmm\nHg", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 460, 157, 490, 157, 0, 0, "血\n氧\n饱\n和\n度\n%", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 490, 157, 550, 157, 0, 0, "入", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 490, 205, 520, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 520, 205, 550, 205, 0, 0, "量\nml", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 550, 157, 670, 157, 0, 0, "出", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 550, 205, 580, 205, 0, 0, "内\n容", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 580, 205, 610, 205, 0, 0, "颜\n色", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 610, 205, 640, 205, 0, 0, "性状", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 640, 205, 670, 205, 0, 0, "量\nml", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 670, 157, 700, 157, 0, 0, "\n伤\n口\n疼\n痛\n", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 700, 157, 730, 157, 0, 0, "\n伤\n口\n敷\n料\n", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 730, 157, 760, 157, 0, 0, "\n留\n置\n尿\n管\n", e.Graphics);
            // The bladder irrigation heading spans both sub-columns from 760 to 820. Its two
            // halves are drawn on separate lines at y 150 and 165, above the continuous and
            // intermittent sub-headings.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 760, 150, 820, 150, 0, 0, "膀胱", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 760, 165, 820, 165, 0, 0, "冲洗", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 760, 205, 790, 205, 0, 0, "持\n续", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 790, 205, 820, 205, 0, 0, "间\n断", e.Graphics);
            // The special-note heading covers 900 to 1060 and the signature heading 1060 to 1130.
            // The custom headings between 820 and 900 are drawn per row in
            // m_blnPrintOneRowValueCS.
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 900, 205, 1060, 205, 0, 0, "特殊情况记录", e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 1060, 190, 1130, 190, 0, 0, "护士\n签名", e.Graphics);


        }
        /// <summary>
        /// 打印表格边框
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintRectangleInfo(PrintPageEventArgs e)
        {
            // Horizontal lines are drawn at 150 + 30·i. At i = 1 the code draws the diagonal
            // divider and partial lines at y 180 under grouped headings. At i = 2 it draws the
            // pupil sub-heading line at y 220, and the i++ there skips index 3. Full-width lines
            // fall at i = 0 and i = 4 to 20, which is y 150 and y 270 to 750, framing 16 data rows
            // of 30 units.
            int i;

            for (i = 0; i <= 20; i++)
            {
                if (i != 1 && i != 2)
                    e.Graphics.DrawLine(m_GridPen, 40, 150 + 30 * i, 1130, 150 + 30 * i);
                else if (i == 1)
                {
                    // The diagonal runs from (120, 150) down to (40, 270). It splits the corner
                    // cell so the date heading sits at top left and the time heading at bottom
                    // right.
                    e.Graphics.DrawLine(m_GridPen, 120, 150, 40, 150 + 30 * (3 + i));//斜线
                    e.Graphics.DrawLine(m_GridPen, 170, 150 + 30 * i, 460, 150 + 30 * i);
                    e.Graphics.DrawLine(m_GridPen, 490, 150 + 30 * i, 670, 150 + 30 * i);
                    e.Graphics.DrawLine(m_GridPen, 760, 150 + 30 * i, 820, 150 + 30 * i);
                }
                else if (i == 2)
                {
                    e.Graphics.DrawLine(m_GridPen, 170, 150 + 30 * i + 10, 290, 150 + 30 * i + 10);//意识瞳孔那栏

                    i++;
                }


            }

            // GetHashCode on an int-based enum returns its underlying value, so this is 30 × 20 =
            // 600 and every vertical line ends at y 750.
            int iColLength = enmRecordRectangleInfo.RowStep.GetHashCode() * enmRecordRectangleInfo.RowLinesNum.GetHashCode();

            //左边竖线
            e.Graphics.DrawLine(m_GridPen, 40, 150, 40, 150 + iColLength);
            //右侧表格竖线
            e.Graphics.DrawLine(m_GridPen, 120, 150, 120, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 170, 150, 170, 150 + iColLength);
            // Lines starting at 180 or 220 instead of 150 are sub-column dividers. They stop under
            // their group heading for pupils, intake, output and irrigation.
            e.Graphics.DrawLine(m_GridPen, 200, 220, 200, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 230, 180, 230, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 260, 220, 260, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 290, 150, 290, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 330, 150, 330, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 360, 150, 360, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 390, 150, 390, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 460, 150, 460, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 490, 150, 490, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 520, 180, 520, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 550, 150, 550, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 580, 180, 580, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 610, 180, 610, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 640, 180, 640, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 670, 150, 670, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 700, 150, 700, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 730, 150, 730, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 760, 150, 760, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 790, 180, 790, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 820, 150, 820, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 860, 150, 860, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 900, 150, 900, 150 + iColLength);
            e.Graphics.DrawLine(m_GridPen, 1060, 150, 1060, 150 + iColLength);

            e.Graphics.DrawLine(m_GridPen, 1130, 150, 1130, 150 + iColLength);//右线

            for (i = 4; i < 20; i++)
            {

                // Draws one diagonal per data row in the blood pressure column, from top right at
                // x 460 to bottom left at x 390. m_blnPrintOneRowValueCS draws the two halves of a
                // reading on either side of it.
                e.Graphics.DrawLine(m_GridPen, 460, 150 + 30 * i, 390, 150 + 30 * (i + 1));
            }


        }

        /// <summary>
        /// 添加内容到表格内
        /// </summary>
        /// <param name="e"></param>
        private void m_mthAddDataToGrid(PrintPageEventArgs e)
        {
            // Draws one page of rows. It restarts at the record in m_intMainCurrentContentRow and,
            // inside that record, at m_intCurrentContentRow. A record cut by a page break
            // therefore continues on the next page, with its rows rebuilt from scratch.
            intNowRow = 1; //Relative positon in one page
            int posY = 760;
            // The page number is drawn before the empty-patient check, so a blank form still shows
            // its page number.
            e.Graphics.DrawString("第 " + intNowPage.ToString() + " 页", m_fotSmallFont, m_slbBrush, 940, posY + 10);

            if (m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            this.m_intCurrentRecord = 0;
            // Each element of m_objTransDataArr is cast to clsUrologyNurseRecord_DataInfo below.
            // An element of another type throws, and m_mthPrintPageSub reports the exception.
            for (int i = this.m_intMainCurrentContentRow; i < this.m_objPrintInfo.m_objTransDataArr.Length; ++i)
            {

                #region 遍历每一个护理记录

                clsUrologyNurseRecord_DataInfo objTransDataInfo = new clsUrologyNurseRecord_DataInfo();


                objTransDataInfo = (clsUrologyNurseRecord_DataInfo)this.m_objPrintInfo.m_objTransDataArr[i];

                // The rebuilt rows depend on m_dtmPreRecordDate, which m_objGetRecordsValueArr
                // moves forward. The value from before the build is saved so a page break can
                // restore it and the next page rebuilds this record with the same date and time
                // cells.
                DateTime dtmPreRecordDate = m_dtmPreRecordDate;
                objDataArr = m_objGetRecordsValueArr(objTransDataInfo);



                // A record with no data, or one whose build failed and returned null, is skipped.
                if (objDataArr == null)
                {
                    ++this.m_intMainCurrentContentRow;
                    continue;
                }

                // Resumes inside the record at the row left over from the previous page, or at 0
                // for a new record.
                m_intCurrentRecord = m_intCurrentContentRow;
                while (m_intCurrentRecord < objDataArr.Length)
                {
                    // 选择要打印的字段名及数据内容放入打印缓冲器
                    enmReturnValue intBuffRes = m_blnPrintOneValueCS(e, this.m_intPosY);
                    // The row printer shown here returns only End or Middle.
                    if (intBuffRes == enmReturnValue.NoBegin)
                    {
                        e.HasMorePages = false;
                    }
                    // The page is full. The code remembers the row to resume at, restores the date
                    // baseline, asks for another page and stops drawing. The record and row
                    // indices are left in place for the next call.
                    if (intBuffRes == enmReturnValue.Middle)        //未处理完, 等待打印
                    {
                        m_intRowNumberForPrintData = m_intCurrentRecord;
                        m_dtmPreRecordDate = dtmPreRecordDate;
                        this.m_intPosY = 280;
                        e.HasMorePages = true;
                        return;
                    }
                    // End means one row was drawn. The loop continues with the next row of the
                    // same record.
                    if (intBuffRes == enmReturnValue.End)           //当前记录已经处理完了
                    {
                        e.HasMorePages = false;
                        blnBeginPrintNewRecord = true;
                    }

                    ++m_intCurrentRecord;
                }//--End while

                // The record is finished, so move to the next record and start at its first row.
                ++this.m_intMainCurrentContentRow;
                this.m_intCurrentContentRow = 0;

                #endregion
            }//--End for

        }
        /// <summary>
        /// 打印当前行的内容
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_intBottomY">每一列的最低点</param>
        /// <returns></returns>
        private enmReturnValue m_blnPrintOneValueCS(PrintPageEventArgs e, int p_intBottomY)
        {
            // Delegates the drawing. When the row completes without a page break, it clears the
            // two split-position counters.
            enmReturnValue intBuffRes = m_blnPrintOneRowValueCS(e);

            if (intBuffRes != enmReturnValue.Middle)      //当前整个记录处理完了
            {
                this.m_intRowNumberInValueArr = 0;
                this.m_intRowNumberInTempArr = 0;
            }
            return intBuffRes;
        }

        /// <summary>
        /// 把单元格的值转换为打印文本
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string m_strConvertObjectValue(object obj)
        {
            // Null gives an empty string. A rich-text value gives its plain text, or empty when
            // that is null, and flags m_bSummaryRow when it is under revision. Any other object
            // gives its ToString, and date and time cells already arrive as formatted strings.
            string str = "";
            if (obj == null)
            {
                str = "";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue objValue = (clsDSTRichTextBoxValue)obj;
                if (objValue.m_blnUnderDST)
                {
                    m_bSummaryRow = true;
                }
                str = objValue.m_strText != null ? objValue.m_strText : "";
            }
            else
            {
                str = obj.ToString();
            }
            return str;
        }

        /// <summary>
        /// 判断当前页是否已经打满, 打满时转到下一页
        /// </summary>
        /// <param name="e"></param>
        /// <returns>需要换页时返回true</returns>
        private bool m_blnCheckPageChange(PrintPageEventArgs e)
        {
            // Checked before each row. After rows 0 to 15 the counter is 16, so the 17th row is
            // refused, the counter returns to 0 and the page number advances before the next
            // page's frame is drawn.
            if (m_intCurrentPagePrintRow > 15)
            {
                m_intCurrentPagePrintRow = 0;
                intNowPage++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 打印一行记录内容
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private enmReturnValue m_blnPrintOneRowValueCS(PrintPageEventArgs e)
        {
            // A full page stops here before anything is drawn, and m_intCurrentContentRow is not
            // advanced, so the same row is drawn first on the next page.
            if (m_blnCheckPageChange(e))
            {
                return enmReturnValue.Middle;
            }

            //自定义列的标题
            strCustomName1 = strCustomName1.Replace("\r\n", "");
            // The custom headings are redrawn with every row at y 190 inside the header band. They
            // come from the fields, so a record that changed them also changes the heading.
            strCustomName2 = strCustomName2.Replace("\r\n", "");
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 820, 190, 860, 190, 0, 0, strCustomName1, e.Graphics);
            m_mthDrawMultiString(m_fotSmallFont, m_fotSmallFont, 0, 860, 190, 900, 190, 0, 0, strCustomName2, e.Graphics);

            // For page row r the text band runs from 150 + (r + 3)·30 + 23 down 30 units. For r =
            // 0 that is 263 to 293, and for r = 15 it is 713 to 743.
            object[] objRowArr = objDataArr[m_intCurrentContentRow];
            int intTopY = 150 + (m_intCurrentPagePrintRow + 3) * 30 + 23;
            int intBottomY = 150 + (m_intCurrentPagePrintRow + 4) * 30 + 23;
            // Offsets passed to the drawing helpers. An ordinary cell's text box starts at intTopY
            // + 15.
            int intXOff = 10;
            int intYOff = 15;
            string strText;

            //日期, 换页后的第一行补打上一个日期
            strText = m_strConvertObjectValue(objRowArr[(int)enmNurseColumn.m_strDate]);
            // A date cell is filled only when the version's day differs from the previous one, so
            // most rows have an empty date.
            if (strText.Trim().Length != 0)
            {
                e.Graphics.DrawString(strText, m_fotTinyFont, Brushes.Black, 46, intTopY + 10);
                strTempDate = strText;
            }
            // On the first row of a page, an empty date cell is filled with the last date printed,
            // so every page shows the day its first row belongs to. m_mthEndPrintSub does not
            // clear strTempDate, so it carries over into the next job.
            if (strTempDate.Trim().Length != 0 && m_intCurrentPagePrintRow == 0 && strText.Trim().Length == 0)
            {
                e.Graphics.DrawString(strTempDate, m_fotTinyFont, Brushes.Black, 46, intTopY + 10);
            }

            //时间
            strText = m_strConvertObjectValue(objRowArr[(int)enmNurseColumn.m_strTime]);
            // The time goes lower in the same corner cell, below and to the right of the date,
            // matching the diagonal split.
            if (strText.Trim().Length != 0)
            {
                e.Graphics.DrawString(strText, m_fotTinyFont, Brushes.Black, 60, intTopY + 25);
            }

            //各数据列: 列号, 左边界, 右边界
            int[,] intColumnArr = new int[,]
            {
                { (int)enmNurseColumn.CONSCIOUS_RIGHT, 120, 170 },
                { (int)enmNurseColumn.PUPILDIAMETER1_RIGHT, 170, 200 },
                { (int)enmNurseColumn.PUPILDIAMETER2_RIGHT, 200, 230 },
                { (int)enmNurseColumn.PUPILLIGHT1_RIGHT, 230, 260 },
                { (int)enmNurseColumn.PUPILLIGHT2_RIGHT, 260, 290 },
                { (int)enmNurseColumn.TEMPERATURE_RIGHT, 290, 330 },
                { (int)enmNurseColumn.PULSE_RIGHT, 330, 360 },
                { (int)enmNurseColumn.BREATHING_RIGHT, 360, 390 },
                { (int)enmNurseColumn.BLOODPRESS_RIGHT, 390, 460 },
                { (int)enmNurseColumn.BLOODOXYGEN_RIGHT, 460, 490 },
                { (int)enmNurseColumn.DISPOSALPROCESSINAMOUNT_RIGHT, 490, 520 },
                { (int)enmNurseColumn.DISPOSALPROCESSINCOLOR_RIGHT, 520, 550 },
                { (int)enmNurseColumn.DISPOSALPROCESSOUTAMOUNT_RIGHT, 550, 580 },
                { (int)enmNurseColumn.DISPOSALPROCESSOUTCOLOR_RIGHT, 580, 610 },
                { (int)enmNurseColumn.DISPOSALPROCESSOUTXINZHANG_RIGHT, 610, 640 },
                { (int)enmNurseColumn.DISPOSALPROCESSOUTAMOUNT_RIGHT2, 640, 670 },
                { (int)enmNurseColumn.WOUNDPAIN_RIGHT, 670, 700 },
                { (int)enmNurseColumn.WOUNDDRESS_RIGHT, 700, 730 },
                { (int)enmNurseColumn.CATHETER_RIGHT, 730, 760 },
                { (int)enmNurseColumn.CONTINUOUSIRRIGATION_RIGHT, 760, 790 },
                { (int)enmNurseColumn.INTERMITTENTIRRIGATION_RIGHT, 790, 820 },
                { (int)enmNurseColumn.CUSTOM1_RIGHT, 820, 860 },
                { (int)enmNurseColumn.CUSTOM2_RIGHT, 860, 900 }
            };

            // Each entry pairs an enmNurseColumn index with the cell's left and right x from the
            // grid. Intake content and amount sit at 490 to 550, and the four output cells at 550
            // to 670.
            for (int intColumn = 0; intColumn < intColumnArr.GetLength(0); intColumn++)
            {
                int intCellLeftX = intColumnArr[intColumn, 1];
                int intCellRightX = intColumnArr[intColumn, 2];
                strText = m_strConvertObjectValue(objRowArr[intColumnArr[intColumn, 0]]);

                // Blood pressure is split on '/'. For "120/80", "120" is drawn in a box from x 375
                // to 460 with its top at intTopY + 9. "80" is drawn in a box from 397 to 460, 14
                // units lower, so the halves fall on either side of the diagonal. Text without a
                // slash is drawn once, in the upper position, with a 6-character limit.
                if (intColumnArr[intColumn, 0] == (int)enmNurseColumn.BLOODPRESS_RIGHT)
                {
                    //血压按斜线分上下两部分打印
                    if (strText != "")
                    {
                        string[] strPressArr = strText.Split('/');
                        if (strPressArr.Length > 1)
                        {
                            m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, intCellLeftX - 15, intTopY + 4, intCellRightX, intBottomY + 4, intXOff - 5, intYOff - 10, strPressArr[0], e);
                            m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 4, intCellLeftX + 7, intTopY + 4, intCellRightX, intBottomY + 4, intXOff + 5, intYOff + 4, strPressArr[1], e);
                        }
                        else
                        {
                            m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intCellLeftX - 5, intTopY + 4, intCellRightX, intBottomY + 4, intXOff - 5, intYOff - 10, strPressArr[0], e);
                        }
                    }
                }
                else if (strText.Trim().Length != 0)
                {
                    // Other cells use the tiny font. Text of up to 7 characters starts at intTopY
                    // + 15, and longer text starts at intTopY + 1 so a second line fits in the
                    // 30-unit box.
                    m_mthDrawMultiString(m_fotTinyFont, m_fotTinyFont, 6, intCellLeftX, intTopY, intCellRightX, intBottomY, intXOff, intYOff, strText, e);
                }
            }

            //特殊情况记录
            m_bSummaryRow = false;
            // The special-note cell is drawn through a rich-text context built from the cell's
            // text and revision XML, so tagged revisions keep their markup. A new context with a
            // 10-point font is created for each row.
            object objSpecial = objRowArr[(int)enmNurseColumn.DISPOSALPROCESSMODLX_RIGHT];
            strText = m_strConvertObjectValue(objSpecial);
            string strSpecialXml = m_strGetXml(objSpecial);
            clsPrintRichTextContext objSpecialContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            objSpecialContext.m_mthSetContextWithAllCorrect(strText, strSpecialXml);
            if (strText.Trim().Length != 0)
            {
                objSpecialContext.m_mthPrintLine(160, 900, intTopY + intYOff, e.Graphics);
            }

            //护士签名, 超过5个字时分两行打印
            strText = m_strConvertObjectValue(objRowArr[(int)enmNurseColumn.DISPOSALPROCESSName_RIGHT]);
            if (strText.Trim().Length != 0)
            {
                // Names longer than 5 characters wrap after the fifth. A 7-character name prints 5
                // characters on the upper line at intTopY + 5 and 2 on the lower line at intTopY +
                // 25.
                if (strText.Length > 5)
                {
                    e.Graphics.DrawString(strText.Substring(0, 5), m_fotTinyFont, m_slbBrush, 1060, intTopY + 5);
                    e.Graphics.DrawString(strText.Substring(5), m_fotTinyFont, m_slbBrush, 1060, intTopY + 25);
                }
                else
                {
                    e.Graphics.DrawString(strText, m_fotTinyFont, m_slbBrush, 1060, intTopY + intYOff);
                }
            }

            // Both counters advance only after a row is fully drawn, which lets a page break
            // resume on the right row.
            m_intCurrentContentRow++;
            m_intCurrentPagePrintRow++;
            return enmReturnValue.End;
        }


        /// <summary>
        /// 获取一条护理记录数据的所有打印行
        /// </summary>
        /// <param name="p_objTransDataInfo"></param>
        /// <returns></returns>
        private object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Expands one record set into print rows. Each version in m_objRecordArr becomes one
            // or more rows. The first row carries date, time, vital signs and the signer, and
            // later rows carry further intake, output and special-note lines. Neighbouring
            // versions with the same create and open dates are compared to tag changed values and
            // colour newly filled values red. Versions modified again soon after are dropped.
            try
            {
                ArrayList ArrayList_RecordValueObject = new ArrayList();
                ArrayList ArrayList_AllDetail = new ArrayList();
                int intRecordContentCount = 0;
                int intDetailCount = 0;
                bool blnIsFirstNULL = false;
                bool blnIsdataRow = false;

                clsUrologyNurseRecord_DataInfo objDataInfo = new clsUrologyNurseRecord_DataInfo();
                objDataInfo = (clsUrologyNurseRecord_DataInfo)p_objTransDataInfo;
                // With nothing in either array it returns null, which m_mthAddDataToGrid treats as
                // a skipped record.
                if (objDataInfo.m_objRecordArr == null && objDataInfo.m_objDetailArr == null)
                {
                    return null;
                }
                else
                {
                    if (objDataInfo.m_objRecordArr != null)
                    {
                        string detailName = ""; ;
                        string detailXml = "";
                        string[] strDetailTextArr = null;
                        string[] strDetailXmlArr = null;
                        // First pass: split each version's special-note text and XML into pieces,
                        // passing 24 to the split call. One entry is stored per version in version
                        // order, so entry k belongs to version k.
                        for (int intOffset = 0; intOffset < objDataInfo.m_objRecordArr.Length; ++intOffset)
                        {
                            object[] arrDetailData = new object[3];
                            clsUrologyNurseRecord_VO objDetailInfo = objDataInfo.m_objRecordArr[intOffset];
                            detailName = objDetailInfo.m_strSPECIAL_RIGHT;
                            detailXml = objDetailInfo.m_strSPECIAL_XML;

                            //设置自定义标题name不等于空时候,显示
                            if (objDetailInfo.m_strCUSTOM1_NAME != "")
                            {
                                // Any version with a non-empty first custom name overwrites both
                                // custom headings, so the last such version in the array wins.
                                this.strCustomName1 = objDetailInfo.m_strCUSTOM1_NAME;
                                this.strCustomName2 = objDetailInfo.m_strCUSTOM2_NAME;
                            }
                            ctlRichTextBox.m_mthSplitXmlByBytes(detailName, detailXml, 24, out strDetailTextArr, out strDetailXmlArr);

                            // Entry layout: [0] holds the text pieces, [1] the matching XML pieces
                            // and [2] the piece count. Later code reads [0] and [1] by index.
                            arrDetailData[0] = strDetailTextArr;
                            arrDetailData[1] = strDetailXmlArr;
                            arrDetailData[2] = strDetailTextArr.Length;

                            ArrayList_AllDetail.Add(arrDetailData);
                        }
                    }

                    //设置记录数量
                    if (objDataInfo.m_objRecordArr != null)
                        intRecordContentCount = objDataInfo.m_objRecordArr.Length;

                    // Start offset into a leftover entry's pieces for the trailing loop. It
                    // returns to 0 after each entry.
                    int intCount = 0;
                    int minute = 0;
                    try
                    {
                        // Reads setting "3001" and parses it as an integer. A missing or
                        // non-numeric value falls back to 6. The value is compared with whole
                        // hours in the revision check below.
                        minute = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                                 "3001",
                                 clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                    }
                    catch
                    {
                        minute = 6;
                    }
                    //设置待打印内容填充
                    for (int intOffset = 0; intOffset < intRecordContentCount; intOffset++)
                    {
                        #region 显示记录

                        blnIsdataRow = false;
                        // Each row array is sized to the number of enmNurseColumn members and
                        // indexed by those members.
                        object[] arrData = new object[Enum.GetValues(typeof(enmNurseColumn)).Length];
                        objCurrent = objDataInfo.m_objRecordArr[intOffset];

                        // For the last version, next is a new empty object rather than null, so
                        // the next-version checks run against its default field values. pre stays
                        // null for the first version.
                        clsUrologyNurseRecord_VO next = new clsUrologyNurseRecord_VO();
                        if (intOffset < intRecordContentCount - 1)
                        {
                            next = objDataInfo.m_objRecordArr[intOffset + 1];
                        }
                        clsUrologyNurseRecord_VO pre = null;
                        if (intOffset > 0)
                        {
                            pre = objDataInfo.m_objRecordArr[intOffset - 1];
                        }

                        //判断是否不同医师同一时间修改,
                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            // The current version is dropped when the next one has the same create
                            // and open dates, was modified by this version's creator, and came
                            // fewer whole hours later than the configured value. With the fallback
                            // 6, modifications at 08:00 and 11:30 give 3 hours, so the 08:00
                            // version is dropped. Modifications at 08:00 and 15:00 give 7 hours,
                            // so both are printed.
                            TimeSpan span = next.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                            //获取系统配置的修改允许时限
                            if ((int)span.TotalHours < minute)
                            {
                                // Once set, blnIsFirstNULL stays true for the rest of this call,
                                // which turns off red marking for every later version.
                                // intDetailCount also steps past the dropped version's
                                // special-note entry.
                                blnIsFirstNULL = true;
                                intDetailCount++;
                                continue;
                            }
                        }

                        //护理记录是首次写入时才有MinValue,后面一直都是写入内容的日期
                        //当新增的时候才显示
                        if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                        {
                            // The record date, flag, open date, modify date and creator are stored
                            // in the row. m_blnPrintOneRowValueCS does not draw them.
                            arrData[(int)enmNurseColumn.m_dtmRecordDate] = objCurrent.m_dtmRecordDate;
                            arrData[(int)enmNurseColumn.m_intFlag] = 233;
                            arrData[(int)enmNurseColumn.m_dtmOpenDate] = objCurrent.m_dtmOpenDate;
                            arrData[(int)enmNurseColumn.m_dtmModifyDate] = objCurrent.m_dtmModifyDate;
                            arrData[(int)enmNurseColumn.m_strModifyUserID] = objCurrent.m_strCreateUserID;


                            // The date text is written only when the day differs from
                            // m_dtmPreRecordDate, and the time only when the exact timestamp
                            // differs. For example, after an entry at 08:00, a 10:00 entry on the
                            // same day gets a time but no date, and an entry with the identical
                            // timestamp gets neither.
                            if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                            {
                                arrData[(int)enmNurseColumn.m_strDate] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                            }
                            if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                            {
                                arrData[(int)enmNurseColumn.m_strTime] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }

                        // Each field below follows the same pattern. The current value is taken
                        // first. If the next version shares the create and open dates but holds a
                        // different value, the current value is wrapped as revision XML. If the
                        // previous version shares them, had this field empty and no version was
                        // dropped, the value is coloured red. The value is then stored under the
                        // field's column.
                        bool isEditFlag = false;
                        string strDisposalProcess_DSTXML = "<root />";
                        // Takes the current version's CONSCIOUS_RIGHT value for the consciousness
                        // column.
                        string strDisposalProcess = objCurrent.m_strCONSCIOUS_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            // A differing next value marks this one as superseded in the rich
                            // text. Equal values keep the empty "<root />" XML.
                            if (next.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                            {
                                strDisposalProcess_DSTXML = m_strGetDSTTextXML(
                                    objCurrent.m_strCONSCIOUS_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strCONSCIOUS_RIGHT) && blnIsFirstNULL == false)
                        {
                            // Example: the previous version had this field empty and this version,
                            // with the same create and open dates, has a value, so the value
                            // prints red as newly added.
                            isEditFlag = true;
                        }

                        clsDSTRichTextBoxValue strDisposalProcess_DSTValue = new clsDSTRichTextBoxValue();
                        strDisposalProcess_DSTValue.m_strText = strDisposalProcess;
                        strDisposalProcess_DSTValue.m_strDSTXml = strDisposalProcess_DSTXML;
                        if (isEditFlag)
                        {
                            strDisposalProcess_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }

                        arrData[(int)enmNurseColumn.CONSCIOUS_RIGHT] = strDisposalProcess_DSTValue;
                        //*意识
                        string PUPILDIAMETER1_RIGHT_DSTXML = "<root />";
                        string PUPILDIAMETER1_RIGHT = objCurrent.m_strPUPILDIAMETER1_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                            {
                                PUPILDIAMETER1_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strPUPILDIAMETER1_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue PUPILDIAMETER1_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        PUPILDIAMETER1_RIGHT_DSTValue.m_strText = PUPILDIAMETER1_RIGHT;
                        PUPILDIAMETER1_RIGHT_DSTValue.m_strDSTXml = PUPILDIAMETER1_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            PUPILDIAMETER1_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        // The pupil columns are filled the same way. Diameter 1 and 2 and light
                        // reaction 1 and 2 map to the left and right sub-cells from 170 to 290.
                        arrData[(int)enmNurseColumn.PUPILDIAMETER1_RIGHT] = PUPILDIAMETER1_RIGHT_DSTValue;


                        string PUPILDIAMETER2_RIGHT_DSTXML = "<root />";
                        string PUPILDIAMETER2_RIGHT = objCurrent.m_strPUPILDIAMETER2_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                            {
                                PUPILDIAMETER2_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strPUPILDIAMETER2_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue PUPILDIAMETER2_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        PUPILDIAMETER2_RIGHT_DSTValue.m_strText = PUPILDIAMETER2_RIGHT;
                        PUPILDIAMETER2_RIGHT_DSTValue.m_strDSTXml = PUPILDIAMETER2_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            PUPILDIAMETER2_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        arrData[(int)enmNurseColumn.PUPILDIAMETER2_RIGHT] = PUPILDIAMETER2_RIGHT_DSTValue;
                        //*直径
                        string PUPILLIGHT1_RIGHT_DSTXML = "<root />";
                        string PUPILLIGHT1_RIGHT = objCurrent.m_strPUPILLIGHT1_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                            {
                                PUPILLIGHT1_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strPUPILLIGHT1_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue PUPILLIGHT1_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        PUPILLIGHT1_RIGHT_DSTValue.m_strText = PUPILLIGHT1_RIGHT;
                        PUPILLIGHT1_RIGHT_DSTValue.m_strDSTXml = PUPILLIGHT1_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            PUPILLIGHT1_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        arrData[(int)enmNurseColumn.PUPILLIGHT1_RIGHT] = PUPILLIGHT1_RIGHT_DSTValue;

                        string PUPILLIGHT2_RIGHT_DSTXML = "<root />";
                        string PUPILLIGHT2_RIGHT = objCurrent.m_strPUPILLIGHT2_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                            {
                                PUPILLIGHT2_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strPUPILLIGHT2_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue PUPILLIGHT2_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        PUPILLIGHT2_RIGHT_DSTValue.m_strText = PUPILLIGHT2_RIGHT;
                        PUPILLIGHT2_RIGHT_DSTValue.m_strDSTXml = PUPILLIGHT2_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            PUPILLIGHT2_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        arrData[(int)enmNurseColumn.PUPILLIGHT2_RIGHT] = PUPILLIGHT2_RIGHT_DSTValue;
                        //*反射
                        string TEMPERATURE_RIGHT_DSTXML = "<root />";
                        string TEMPERATURE_RIGHT = objCurrent.m_strTEMPERATURE_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                            {
                                TEMPERATURE_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strTEMPERATURE_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue TEMPERATURE_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        TEMPERATURE_RIGHT_DSTValue.m_strText = TEMPERATURE_RIGHT;
                        TEMPERATURE_RIGHT_DSTValue.m_strDSTXml = TEMPERATURE_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            TEMPERATURE_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        arrData[(int)enmNurseColumn.TEMPERATURE_RIGHT] = TEMPERATURE_RIGHT_DSTValue;
                        //*体温
                        string PULSE_RIGHT_DSTXML = "<root />";
                        string PULSE_RIGHT = objCurrent.m_strPULSE_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                            {
                                PULSE_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strPULSE_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue PULSE_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        PULSE_RIGHT_DSTValue.m_strText = PULSE_RIGHT;
                        PULSE_RIGHT_DSTValue.m_strDSTXml = PULSE_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            PULSE_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        arrData[(int)enmNurseColumn.PULSE_RIGHT] = PULSE_RIGHT_DSTValue;
                        //*心率
                        string BREATHING_RIGHT_DSTXML = "<root />";
                        string BREATHING_RIGHT = objCurrent.m_strBREATHING_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                            {
                                BREATHING_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strBREATHING_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue BREATHING_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        BREATHING_RIGHT_DSTValue.m_strText = BREATHING_RIGHT;
                        BREATHING_RIGHT_DSTValue.m_strDSTXml = BREATHING_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            BREATHING_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        arrData[(int)enmNurseColumn.BREATHING_RIGHT] = BREATHING_RIGHT_DSTValue;
                        //*呼吸
                        string BLOODPRESS_RIGHT_DSTXML = "<root />";
                        string BLOODPRESS_RIGHT = objCurrent.m_strBLOODPRESS_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                            {
                                BLOODPRESS_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strBLOODPRESS_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue BLOODPRESS_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        BLOODPRESS_RIGHT_DSTValue.m_strText = BLOODPRESS_RIGHT;
                        BLOODPRESS_RIGHT_DSTValue.m_strDSTXml = BLOODPRESS_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            BLOODPRESS_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        // Blood pressure is stored as one string here and split on '/' only when
                        // it is drawn.
                        arrData[(int)enmNurseColumn.BLOODPRESS_RIGHT] = BLOODPRESS_RIGHT_DSTValue;
                        //*血压
                        string BLOODOXYGEN_RIGHT_DSTXML = "<root />";
                        string BLOODOXYGEN_RIGHT = objCurrent.m_strBLOODOXYGEN_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                            {
                                BLOODOXYGEN_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strBLOODOXYGEN_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue BLOODOXYGEN_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        BLOODOXYGEN_RIGHT_DSTValue.m_strText = BLOODOXYGEN_RIGHT;
                        BLOODOXYGEN_RIGHT_DSTValue.m_strDSTXml = BLOODOXYGEN_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            BLOODOXYGEN_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        arrData[(int)enmNurseColumn.BLOODOXYGEN_RIGHT] = BLOODOXYGEN_RIGHT_DSTValue;
                        //*血氧
                        string WOUNDPAIN_RIGHT_DSTXML = "<root />";
                        string WOUNDPAIN_RIGHT = objCurrent.m_strWOUNDPAIN_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strWOUNDPAIN_RIGHT != objCurrent.m_strWOUNDPAIN_RIGHT)
                            {
                                WOUNDPAIN_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strWOUNDPAIN_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strWOUNDPAIN_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue WOUNDPAIN_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        WOUNDPAIN_RIGHT_DSTValue.m_strText = WOUNDPAIN_RIGHT;
                        WOUNDPAIN_RIGHT_DSTValue.m_strDSTXml = WOUNDPAIN_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            WOUNDPAIN_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        arrData[(int)enmNurseColumn.WOUNDPAIN_RIGHT] = WOUNDPAIN_RIGHT_DSTValue;
                        //*伤口疼痛
                        string WOUNDDRESS_RIGHT_DSTXML = "<root />";
                        string WOUNDDRESS_RIGHT = objCurrent.m_strWOUNDDRESS_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strWOUNDDRESS_RIGHT != objCurrent.m_strWOUNDDRESS_RIGHT)
                            {
                                WOUNDDRESS_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strWOUNDDRESS_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue WOUNDDRESS_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        WOUNDDRESS_RIGHT_DSTValue.m_strText = WOUNDDRESS_RIGHT;
                        WOUNDDRESS_RIGHT_DSTValue.m_strDSTXml = WOUNDDRESS_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            WOUNDDRESS_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        arrData[(int)enmNurseColumn.WOUNDDRESS_RIGHT] = WOUNDDRESS_RIGHT_DSTValue;
                        //*伤口敷料
                        string CATHETER_RIGHT_DSTXML = "<root />";
                        string CATHETER_RIGHT = objCurrent.m_strCATHETER_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strCATHETER_RIGHT != objCurrent.m_strCATHETER_RIGHT)
                            {
                                CATHETER_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strCATHETER_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strCATHETER_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue CATHETER_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        CATHETER_RIGHT_DSTValue.m_strText = CATHETER_RIGHT;
                        CATHETER_RIGHT_DSTValue.m_strDSTXml = CATHETER_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            CATHETER_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        arrData[(int)enmNurseColumn.CATHETER_RIGHT] = CATHETER_RIGHT_DSTValue;
                        //*留置尿管
                        string CONTINUOUSIRRIGATION_RIGHT_DSTXML = "<root />";
                        string CONTINUOUSIRRIGATION_RIGHT = objCurrent.m_strCONTINUOUSIRRIGATION_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strCONTINUOUSIRRIGATION_RIGHT != objCurrent.m_strCONTINUOUSIRRIGATION_RIGHT)
                            {
                                CONTINUOUSIRRIGATION_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strCONTINUOUSIRRIGATION_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strCONTINUOUSIRRIGATION_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue CONTINUOUSIRRIGATION_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        CONTINUOUSIRRIGATION_RIGHT_DSTValue.m_strText = CONTINUOUSIRRIGATION_RIGHT;
                        CONTINUOUSIRRIGATION_RIGHT_DSTValue.m_strDSTXml = CONTINUOUSIRRIGATION_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            CONTINUOUSIRRIGATION_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        // The two irrigation values go to the sub-columns at 760 and 790 under the
                        // bladder irrigation heading.
                        arrData[(int)enmNurseColumn.CONTINUOUSIRRIGATION_RIGHT] = CONTINUOUSIRRIGATION_RIGHT_DSTValue;
                        //*膀胱冲洗
                        string INTERMITTENTIRRIGATION_RIGHT_DSTXML = "<root />";
                        string INTERMITTENTIRRIGATION_RIGHT = objCurrent.m_strINTERMITTENTIRRIGATION_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strINTERMITTENTIRRIGATION_RIGHT != objCurrent.m_strINTERMITTENTIRRIGATION_RIGHT)
                            {
                                INTERMITTENTIRRIGATION_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strINTERMITTENTIRRIGATION_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strINTERMITTENTIRRIGATION_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue INTERMITTENTIRRIGATION_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        INTERMITTENTIRRIGATION_RIGHT_DSTValue.m_strText = INTERMITTENTIRRIGATION_RIGHT;
                        INTERMITTENTIRRIGATION_RIGHT_DSTValue.m_strDSTXml = INTERMITTENTIRRIGATION_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            INTERMITTENTIRRIGATION_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        arrData[(int)enmNurseColumn.INTERMITTENTIRRIGATION_RIGHT] = INTERMITTENTIRRIGATION_RIGHT_DSTValue;
                        //*间断冲洗
                        string CUSTOM1_RIGHT_DSTXML = "<root />";
                        string CUSTOM1_RIGHT = objCurrent.m_strCUSTOM1_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                            {
                                CUSTOM1_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strCUSTOM1_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue CUSTOM1_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        CUSTOM1_RIGHT_DSTValue.m_strText = CUSTOM1_RIGHT;
                        CUSTOM1_RIGHT_DSTValue.m_strDSTXml = CUSTOM1_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            CUSTOM1_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        arrData[(int)enmNurseColumn.CUSTOM1_RIGHT] = CUSTOM1_RIGHT_DSTValue;

                        string CUSTOM2_RIGHT_DSTXML = "<root />";
                        string CUSTOM2_RIGHT = objCurrent.m_strCUSTOM2_RIGHT;

                        if (next != null &&
                            next.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            next.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                        {
                            if (next.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                            {
                                CUSTOM2_RIGHT_DSTXML = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT,
                                    objCurrent.m_strModifyUserID,
                                    objCurrent.m_strModifyUserName);
                            }
                        }
                        //断定是否为新增
                        if (pre != null &&
                            pre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            pre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            string.IsNullOrEmpty(pre.m_strCUSTOM2_RIGHT) && blnIsFirstNULL == false)
                        {
                            isEditFlag = true;
                        }


                        clsDSTRichTextBoxValue CUSTOM2_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
                        CUSTOM2_RIGHT_DSTValue.m_strText = CUSTOM2_RIGHT;
                        CUSTOM2_RIGHT_DSTValue.m_strDSTXml = CUSTOM2_RIGHT_DSTXML;
                        if (isEditFlag)
                        {
                            CUSTOM2_RIGHT_DSTValue.m_clrTextColor = Color.Red;
                            isEditFlag = false;
                        }
                        // The custom values print at 820 and 860 under the headings taken from
                        // strCustomName1 and strCustomName2.
                        arrData[(int)enmNurseColumn.CUSTOM2_RIGHT] = CUSTOM2_RIGHT_DSTValue;
                        //*自定义
                        while (intDetailCount < ArrayList_AllDetail.Count)
                        {
                            // This loop runs at most once per record, because of the break at its
                            // end. It pairs the current record with the special-note entry at
                            // intDetailCount. A record dropped by the revision check above
                            // advances intDetailCount past its own entry.
                            clsUrologyNurseRecord_PrintTool.InOrOutItem[] inArr = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                            // Intake and output are stored as XML lists and parsed into items
                            // here. A null result means no items.
                            clsUrologyNurseRecord_PrintTool.InOrOutItem[] outArr = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);


                            // The row count for this version is the largest of intake items,
                            // output items, signers and special-note pieces. With 2 intake, 1
                            // output, 1 signer and 3 pieces there are 3 rows. Row 0 carries the
                            // vitals, the first intake and output, the signer and piece 0. Row 1
                            // carries the second intake and piece 1, and row 2 only piece 2. If
                            // all four counts are zero, no row is added, vitals included.
                            for (int nin = 0; nin < Math.Max(
                                Math.Max(Math.Max(inArr == null ? 0 : inArr.Length, outArr == null ? 0 : outArr.Length), objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length),
                                ((string[])((object[])ArrayList_AllDetail[intDetailCount])[0]).Length); nin++)
                            {
                                if (inArr != null && inArr.Length > 0 && nin < inArr.Length)
                                {
                                    //*入内容
                                    string DISPOSALPROCESS_RIGHT_DSTXMLINAMOUNT = "<root />";
                                    // The item's Name goes to DISPOSALPROCESSINAMOUNT_RIGHT and
                                    // its Amount to DISPOSALPROCESSINCOLOR_RIGHT, matching the
                                    // intake content and amount cells at 490 and 520.
                                    string DISPOSALPROCESS_RIGHT_INAMOUNT = inArr[nin].Name;
                                    clsDSTRichTextBoxValue DISPOSALPROCESS_RIGHT_DSTValueINAMOUNT = new clsDSTRichTextBoxValue();
                                    DISPOSALPROCESS_RIGHT_DSTValueINAMOUNT.m_strText = DISPOSALPROCESS_RIGHT_INAMOUNT;
                                    DISPOSALPROCESS_RIGHT_DSTValueINAMOUNT.m_strDSTXml = DISPOSALPROCESS_RIGHT_DSTXMLINAMOUNT;
                                    arrData[(int)enmNurseColumn.DISPOSALPROCESSINAMOUNT_RIGHT] = DISPOSALPROCESS_RIGHT_DSTValueINAMOUNT;

                                    //*量ml
                                    string DISPOSALPROCESS_RIGHT_DSTXMLINCOLOR = "<root />";
                                    string DISPOSALPROCESS_RIGHT_INCOLOR = inArr[nin].Amount;
                                    clsDSTRichTextBoxValue DISPOSALPROCESS_RIGHT_DSTValueINCOLOR = new clsDSTRichTextBoxValue();
                                    DISPOSALPROCESS_RIGHT_DSTValueINCOLOR.m_strText = DISPOSALPROCESS_RIGHT_INCOLOR;
                                    DISPOSALPROCESS_RIGHT_DSTValueINCOLOR.m_strDSTXml = DISPOSALPROCESS_RIGHT_DSTXMLINCOLOR;
                                    arrData[(int)enmNurseColumn.DISPOSALPROCESSINCOLOR_RIGHT] = DISPOSALPROCESS_RIGHT_DSTValueINCOLOR;

                                }
                                if (outArr != null && outArr.Length > 0 && nin < outArr.Length)
                                {
                                    //*出内容
                                    string DISPOSALPROCESS_RIGHT_DSTXMLOUTAMOUNT = "<root />";
                                    // Output items fill four cells from left to right: Name,
                                    // Color, XinZhuan and Amount, at 550, 580, 610 and 640.
                                    string DISPOSALPROCESS_RIGHT_OUTAMOUNT = outArr[nin].Name;
                                    clsDSTRichTextBoxValue DISPOSALPROCESS_RIGHT_DSTValueOUTAMOUNT = new clsDSTRichTextBoxValue();
                                    DISPOSALPROCESS_RIGHT_DSTValueOUTAMOUNT.m_strText = DISPOSALPROCESS_RIGHT_OUTAMOUNT;
                                    DISPOSALPROCESS_RIGHT_DSTValueOUTAMOUNT.m_strDSTXml = DISPOSALPROCESS_RIGHT_DSTXMLOUTAMOUNT;
                                    arrData[(int)enmNurseColumn.DISPOSALPROCESSOUTAMOUNT_RIGHT] = DISPOSALPROCESS_RIGHT_DSTValueOUTAMOUNT;

                                    //*颜色
                                    string DISPOSALPROCESS_RIGHT_DSTXMLOUTCOLOR = "<root />";
                                    string DISPOSALPROCESS_RIGHT_OUTCOLOR = outArr[nin].Color;
                                    clsDSTRichTextBoxValue DISPOSALPROCESS_RIGHT_DSTValueOUTCOLOR = new clsDSTRichTextBoxValue();
                                    DISPOSALPROCESS_RIGHT_DSTValueOUTCOLOR.m_strText = DISPOSALPROCESS_RIGHT_OUTCOLOR;
                                    DISPOSALPROCESS_RIGHT_DSTValueOUTCOLOR.m_strDSTXml = DISPOSALPROCESS_RIGHT_DSTXMLOUTCOLOR;
                                    arrData[(int)enmNurseColumn.DISPOSALPROCESSOUTCOLOR_RIGHT] = DISPOSALPROCESS_RIGHT_DSTValueOUTCOLOR;

                                    //*性状
                                    string DISPOSALPROCESS_RIGHT_DSTXMLOUTXINZHANG = "<root />";
                                    string DISPOSALPROCESS_RIGHT_OUTXINZHANG = outArr[nin].XinZhuan;
                                    clsDSTRichTextBoxValue DISPOSALPROCESS_RIGHT_DSTValueOUTXINZHANG = new clsDSTRichTextBoxValue();
                                    DISPOSALPROCESS_RIGHT_DSTValueOUTXINZHANG.m_strText = DISPOSALPROCESS_RIGHT_OUTXINZHANG;
                                    DISPOSALPROCESS_RIGHT_DSTValueOUTXINZHANG.m_strDSTXml = DISPOSALPROCESS_RIGHT_DSTXMLOUTXINZHANG;
                                    arrData[(int)enmNurseColumn.DISPOSALPROCESSOUTXINZHANG_RIGHT] = DISPOSALPROCESS_RIGHT_DSTValueOUTXINZHANG;

                                    //*量ml
                                    string DISPOSALPROCESS_RIGHT_DSTXMLOUTAMOUNTTT = "<root />";
                                    string DISPOSALPROCESS_RIGHT_OUTAMOUNTTT = outArr[nin].Amount;
                                    clsDSTRichTextBoxValue DISPOSALPROCESS_RIGHT_DSTValueOUTAMOUNTTT = new clsDSTRichTextBoxValue();
                                    DISPOSALPROCESS_RIGHT_DSTValueOUTAMOUNTTT.m_strText = DISPOSALPROCESS_RIGHT_OUTAMOUNTTT;
                                    DISPOSALPROCESS_RIGHT_DSTValueOUTAMOUNTTT.m_strDSTXml = DISPOSALPROCESS_RIGHT_DSTXMLOUTAMOUNTTT;
                                    arrData[(int)enmNurseColumn.DISPOSALPROCESSOUTAMOUNT_RIGHT2] = DISPOSALPROCESS_RIGHT_DSTValueOUTAMOUNTTT;

                                }
                                sign++;

                                // sign reaches 1 only on the first row of the group. The first
                                // signer's last name is therefore printed once per version, even
                                // when there are several signers.
                                if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                                {
                                    string DISPOSALPROCESS_RIGHT_DSTME = ((clsUrologyNurseRecord_VO)objCurrent).objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    arrData[(int)enmNurseColumn.DISPOSALPROCESSName_RIGHT] = DISPOSALPROCESS_RIGHT_DSTME;
                                }


                                // Rows past this version's special-note piece count leave the
                                // special-note cell empty.
                                if (nin < ((string[])((object[])ArrayList_AllDetail[intDetailCount])[0]).Length)
                                {
                                    string DISPOSALPROCESS_RIGHT_DSTMODLX = ((string[])((object[])ArrayList_AllDetail[intDetailCount])[0])[nin];
                                    string DISPOSALPROCESS_RIGHT_DSTMODLXXML = ((string[])((object[])ArrayList_AllDetail[intDetailCount])[1])[nin];
                                    clsDSTRichTextBoxValue DISPOSALPROCESS_RIGHT_DSTMODLXValue = new clsDSTRichTextBoxValue();
                                    DISPOSALPROCESS_RIGHT_DSTMODLXValue.m_strText = DISPOSALPROCESS_RIGHT_DSTMODLX;
                                    DISPOSALPROCESS_RIGHT_DSTMODLXValue.m_strDSTXml = DISPOSALPROCESS_RIGHT_DSTMODLXXML;
                                    arrData[(int)enmNurseColumn.DISPOSALPROCESSMODLX_RIGHT] = DISPOSALPROCESS_RIGHT_DSTMODLXValue;


                                }

                                // The row array is added by reference, so a fresh array is needed
                                // for each row. Reusing one array would make later rows overwrite
                                // earlier ones.
                                ArrayList_RecordValueObject.Add(arrData);
                                arrData = new object[Enum.GetValues(typeof(enmNurseColumn)).Length];

                            }
                            // After the group, the signer counter is reset, the date baseline
                            // moves to this version, and its special-note entry is consumed.
                            sign = 0;
                            this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                            intDetailCount++;
                            blnIsdataRow = true;
                            break;
                        }

                        // Reached only when no special-note entry was left for this version. It
                        // adds one row per signer: the first row holds the vitals and the first
                        // signer's name, and the date is cleared when the day equals the baseline.
                        // Nothing is added when there are no signers.
                        if (blnIsdataRow == false && intDetailCount == ArrayList_AllDetail.Count)
                        {
                            // i want to print the name of man
                            if (objCurrent.m_dtmRecordDate.Date.ToString() == this.m_dtmPreRecordDate.Date.ToString())
                                arrData[(int)enmNurseColumn.m_strDate] = null;
                            int num = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                            for (int i = 0; i < num; ++i)
                            {

                                if (objCurrent.objSignerArr != null)
                                {
                                    sign++;

                                    if (sign == 1)
                                    {
                                        string DISPOSALPROCESS_RIGHT_DSTME = ((clsUrologyNurseRecord_VO)objCurrent).objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                        arrData[(int)enmNurseColumn.DISPOSALPROCESSName_RIGHT] = DISPOSALPROCESS_RIGHT_DSTME;
                                    }
                                }
                                ArrayList_RecordValueObject.Add(arrData);
                                arrData = new object[Enum.GetValues(typeof(enmNurseColumn)).Length];
                            }
                            this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;

                            sign = 0;
                        }
                        #endregion


                    }//end for (int intOffset = 0; intOffset < intRecordContentCount; intOffset++)

                    //do I print the detail that hasn't have the record?
                    object[] arrTemp;
                    // Leftover special-note entries not paired with any version are consumed here
                    // one at a time. Each pass steps through the entry's pieces and moves the date
                    // baseline to the last version converted.
                    while (ArrayList_AllDetail != null && intDetailCount < ArrayList_AllDetail.Count && ArrayList_AllDetail.Count > 0)
                    {
                        //处理余下的掩码
                        if (intCount < ((string[])((object[])ArrayList_AllDetail[intDetailCount])[0]).Length)
                        {
                            for (int intDetailOffset = intCount;
                                 intDetailOffset < ((string[])((object[])ArrayList_AllDetail[intDetailCount])[0]).Length;
                                 ++intDetailOffset)
                            {

                                arrTemp = new object[Enum.GetValues(typeof(enmNurseColumn)).Length];

                                m_mthSetOtherDetail((object[])ArrayList_AllDetail[intDetailCount], intDetailCount,
                                    intDetailOffset, null, out arrTemp);
                                // The first piece gets the date when the day differs from the
                                // baseline, and always gets the time.
                                if (intDetailOffset == 0)
                                {
                                    if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") !=
                                        this.m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                        arrTemp[(int)enmNurseColumn.m_strDate] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");

                                    arrTemp[(int)enmNurseColumn.m_strTime] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                                }
                            }
                            this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                            intDetailCount++;
                            intCount = 0;
                        }
                    }

                    // The ArrayList of rows is copied into a jagged array, one object[] per
                    // printed row.
                    object[][] arrResult = new object[ArrayList_RecordValueObject.Count][];
                    for (int intOffset = 0; intOffset < ArrayList_RecordValueObject.Count; intOffset++)
                    {
                        arrResult[intOffset] = (object[])ArrayList_RecordValueObject[intOffset];
                    }
                    return arrResult;
                }

            }
            catch (Exception e)
            {
                // Any exception is shown in a message box and returns null, so the caller skips
                // this record set.
                MessageBox.Show(e.Message);
                return null;
            }
        }
        #region 补充特殊情况记录行
        /// <summary>
        /// 用特殊情况记录的一行内容填充一个打印行
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="intCurrentDetail"></param>
        /// <param name="intRowOfCurrentDetail"></param>
        /// <param name="objCurrent"></param>
        /// <param name="objOtherDetail"></param>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail,
            int intRowOfCurrentDetail, clsUrologyNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {

            // Builds a row whose only filled cell is the special-note column. The text and XML
            // come from piece intRowOfCurrentDetail of a [texts, xmls, count] entry, and an
            // out-of-range piece index throws.
            objOtherDetail = new object[Enum.GetValues(typeof(enmNurseColumn)).Length];
            string DISPOSALPROCESS_RIGHT_DSTME = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string DISPOSALPROCESS_RIGHT_DSTMODLXXML = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue DISPOSALPROCESS_RIGHT_DSTValue = new clsDSTRichTextBoxValue();
            DISPOSALPROCESS_RIGHT_DSTValue.m_strText = DISPOSALPROCESS_RIGHT_DSTME;
            DISPOSALPROCESS_RIGHT_DSTValue.m_strDSTXml = DISPOSALPROCESS_RIGHT_DSTMODLXXML;
            objOtherDetail[(int)enmNurseColumn.DISPOSALPROCESSMODLX_RIGHT] = DISPOSALPROCESS_RIGHT_DSTValue;
        }
        #endregion



        /// <summary>
        /// 对入量和出量进行分割
        /// </summary>
        /// <param name="p_strXML"></param>
        /// <returns></returns>
        private clsUrologyNurseRecord_PrintTool.InOrOutItem[] m_suSplitXML(string p_strXML)
        {

            // Parses the intake or output XML. A NAME element starts a new item, COLOR and
            // XINZHUAN fill it, and AMOUNT completes it and appends it, so an item without AMOUNT
            // is never returned. For example, <NAME>saline</NAME><AMOUNT>500</AMOUNT> yields one
            // item with Name "saline", Amount "500", and null Color and XinZhuan.
            clsUrologyNurseRecord_PrintTool.InOrOutItem[] ArrayList_Item = null;
            // Null or empty input returns null, the same result as XML with no AMOUNT element.
            if (string.IsNullOrEmpty(p_strXML))
                return null;
            // Parsing as an element fragment lets the text hold several sibling elements without a
            // single root.
            XmlParserContext xmlContext = new XmlParserContext(null, null, null, XmlSpace.None, Encoding.Unicode);
            XmlTextReader xmlReader = new XmlTextReader(p_strXML, XmlNodeType.Element, xmlContext);
            // A null resolver keeps the reader from loading external resources referenced in the
            // text.
            xmlReader.XmlResolver = null;
            xmlReader.WhitespaceHandling = WhitespaceHandling.None;
            List<clsUrologyNurseRecord_PrintTool.InOrOutItem> lisMessages = new List<clsUrologyNurseRecord_PrintTool.InOrOutItem>();
            InOrOutItem objMessages = new InOrOutItem();
            while (xmlReader.Read())
            {

                switch (xmlReader.NodeType)
                {
                    case XmlNodeType.Element:
                        if (xmlReader.Name == "NAME")
                        {
                            objMessages = new InOrOutItem();
                            // ReadString returns the element's text content and moves the reader
                            // past it.
                            objMessages.Name = xmlReader.ReadString();
                        }
                        else if (xmlReader.Name == "COLOR")
                        {
                            objMessages.Color = xmlReader.ReadString();
                        }
                        else if (xmlReader.Name == "XINZHUAN")
                        {
                            objMessages.XinZhuan = xmlReader.ReadString();
                        }
                        else if (xmlReader.Name == "AMOUNT")
                        {
                            objMessages.Amount = xmlReader.ReadString();
                            // InOrOutItem is a struct, so Add stores a copy. Fields read after
                            // AMOUNT but before the next NAME change only the local copy.
                            lisMessages.Add(objMessages);
                        }
                        break;
                    default:
                        break;

                }

            }
            // With no completed items it returns null rather than an empty array, and the callers
            // test for null.
            if (lisMessages.Count > 0)
            {
                ArrayList_Item = lisMessages.ToArray();
            }
            return ArrayList_Item;

        }



        /// <summary>
        /// 出入量的结构
        /// </summary>
        public struct InOrOutItem
        {
            /// <summary>
            /// 入量（名称、量ml）
            /// </summary>
            public string Name;
            public string Amount;
            /// <summary>
            /// 出量（名称、量ml、颜色、性状）
            /// </summary>
            public string Color;
            public string XinZhuan;

        }

        /// <summary>
        /// 对XML段落进行解析
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string m_strGetXml(object obj)
        {
            // Returns the revision XML of a rich-text cell. Null, other types and a null XML give
            // the empty "<root />" document, so the rich-text context always receives XML text.
            string str = "";
            if (obj == null)
            {
                str = "<root />";
            }
            else if (obj.GetType().Name == "clsDSTRichTextBoxValue")
            {
                clsDSTRichTextBoxValue nur = (clsDSTRichTextBoxValue)obj;
                str = nur.m_strDSTXml != null ? nur.m_strDSTXml : "<root />";
            }
            else
            {
                str = "<root />";
            }
            return str;
        }
        #endregion

        #region 对象定义

        /// <summary>
        /// 婚产科护理记录单, 打印时的参数对象
        /// </summary>
        private class clsPrintLenth_ObsterNurseRecord_CS
        {
            /// <summary>
            /// Plain holder of per-column print lengths, all zero until set. An instance is created
            /// in m_mthInitPrintTool.
            /// </summary>
            public int m_intPrintLenth_Temperature;//体温
            public int m_intPrintLenth_HeartRate;//心率
            public int m_intPrintLenth_Breath;//呼吸
            public int m_intPrintLenth_BloodPress;//血压
            public int m_intPrintLenth_SpO2;//血氧
            public int m_intPrintLenth_In;//入量
            public int m_intPrintLenth_Out;//出量
            public int m_intPrintLenth_Breast;//乳房硬度
            public int m_intPrintLenth_Lactation;//哺乳
            public int m_intPrintLenth_Cornual;//宫底硬度
            public int m_intPrintLenth_Uterotonic;//子宫按摩
            public int m_intPrintLenth_WoundBelly;//腹部伤口
            public int m_intPrintLenth_WoundPerineum;//会阴(产道)伤口敷料
            public int m_intPrintLenth_RecordContent;//记录内容
            public int m_intPrintLenth_Custom;//自定义
        }

        /// <summary>
        /// 表示每一条记录的页面信息
        /// 内部使用, private, 作用是记录每一页的所有信息. 包括需要特别表明的font信息, brush信息, pen信息等等
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            /// <summary>
            /// Filled for each page by m_mthPrintTitleInfo from m_objPrintInfo.
            /// </summary>
            public string strPatientName;                           //姓名
            public string strSex;                                   //性别
            public string strAge;                                   //年龄
            public string strBedNo;                                //床号
            public string strAreaName;                              //病区
            public string strDeptName;                              //科室
            public string strInPatientID;                           //住院号
            public string inPatientDate;                            //入院日期
            public string strPrintDate;                             //打印日期
        }

        /// <summary>
        /// 表示当前的记录的页面设置状态
        /// 内部使用, private
        /// 本对象主要用来方便不同配置的纸张有统一 的输出
        /// </summary>
        private class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// 返回一个打印条目的输出坐标
            /// </summary>
            /// <param name="p_intItemName">打印条目名称.按数字顺序依次增加.</param>
            /// <returns>函数返回值为输出该条目的坐标点, 如果找不到对应的打印条目, 则返回(400,400).</returns>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // Title-band positions are fixed page units. The label and value pairs share y
                // 130, just under the rule at y 110, and any item without a case returns (400,
                // 400).
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF(500, 40);

                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(480, 65);

                    case (int)enmItemDefination.BedNo_Title:
                        return new PointF(80, 130);

                    case (int)enmItemDefination.BedNo:
                        return new PointF(130, 130);

                    case (int)enmItemDefination.Name_Title:
                        return new PointF(190, 130);

                    case (int)enmItemDefination.Name:
                        return new PointF(240, 130);

                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(340, 130);

                    case (int)enmItemDefination.Sex:
                        return new PointF(390, 130);

                    case (int)enmItemDefination.Dept_Title:
                        return new PointF(440, 130);

                    case (int)enmItemDefination.Dept:
                        return new PointF(490, 130);

                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(600, 130);

                    case (int)enmItemDefination.InPatientID:
                        return new PointF(660, 130);

                    default:
                        return new PointF(400, 400);
                }
            }
        }
        #endregion

        /// <summary>
        /// Page number printed at the bottom of each page. m_mthInitPrintTool and m_mthEndPrintSub
        /// set it to 1, and m_blnCheckPageChange advances it when a page fills.
        /// </summary>
        private int intNowPage = 1;//当前页码
        private bool m_blnBeginPrintNewRecord = true; //Is begin to print the new record
        private bool blnBeginPrintNewRecord = true; //Is begin to print the new record
        private int intNowRow = 1; //Relative positon in one page

        /// <summary>
        /// Passed to m_blnPrintOneValueCS as its bottom-Y argument. It is set to 280 on a page
        /// break and to 370 by m_mthEndPrintSub.
        /// </summary>
        private int m_intPosY = 280;
        private int intTempDeltaY = 40;

    }
}
