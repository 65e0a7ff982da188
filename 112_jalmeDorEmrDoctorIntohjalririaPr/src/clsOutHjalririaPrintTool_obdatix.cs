/*
 * Prints a patient's discharge record through a print preview dialog. Callers first load data in
 * one of two ways. m_mthSetPrintInfo takes a patient and an open date, and the record is read from
 * the database when m_objGetPrintInfo is first called. m_mthSetPrintContent takes a prepared
 * clsPrintInfo_OutHjalriria instead. m_mthInitPrintTool must create the fonts and page settings
 * before pages are drawn. Each page draws the header and grid. A clsPrintContext then runs a fixed
 * list of nested section printers, which move the shared Y position by reference and read the
 * static flags m_blnQO and m_blnIsPrintMark. Ending a print from database data can write the
 * record's first print date back.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor.Base.Global.Data; 
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject; 
using jalmeDor.Pub.PrintPreview;


namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// Implements infPrintRecord, so a print host can call setup, begin, page, end and dispose in
    /// turn. Instance fields carry state from one page to the next within a job. The static fields
    /// are shared with the nested section classes and with any other instance in the process.
    /// </summary>
    public class clsOutHjalririaPrintTool_obdatix : infPrintRecord
    {
        #region 变量

        /// <summary>
        /// Left X used when drawing the doctor signature lines after all sections have been
        /// printed.
        /// </summary>
        private const int m_intRecBaseX = 40;                  

        /// <summary>
        /// Set by m_mthGetPrintMarkConfig. The diagnosis and admission-case printers read it to
        /// choose between m_mthSetContextWithCorrectBefore, which takes the first print date, and
        /// m_mthSetContextWithAllCorrect. Because it is static, the last instance to load print
        /// info decides it for every instance.
        /// </summary>
        public static bool m_blnIsPrintMark = true;
        /// <summary>
        /// Copied from the preview form's M_intPrintType whenever that value is not 1. On page 1 of
        /// the alternating path, a value of 2 starts on the side with m_blnQO true; any other value
        /// starts with it false.
        /// </summary>
        int m_intQOType = 1;
        /// <summary>
        /// 强化训练 总份数
        /// </summary>
        int m_intQOZNum = 0;
        /// <summary>
        /// 强化训练 正反
        /// </summary>
        public static bool m_blnQO = true;
        /// <summary>
        /// 打印组件
        /// </summary>
        frmPrintPreviewDialogPF frmPf;
        /// <summary>
        /// 记录单逻辑类，用于获取打印信息
        /// </summary>
        private clsOutHjalririaDomain m_objRecordsDomain = null;
        /// <summary>
        /// 打印信息
        /// </summary>
        private clsPrintInfo_OutHjalriria m_objPrintInfo = null;
        /// <summary>
        /// 首页
        /// </summary>
        private clsOutHjalririaRecordContent m_objRecordContent = null;
        /// <summary>
        /// 病人基本信息
        /// </summary>
        private clsEmrPatient_VO m_objPatient = null;
        /// <summary>
        /// 首次打印时间
        /// </summary>
        private DateTime dtmFirstPrintTime = DateTime.MinValue;
        /// <summary>
        /// 该标志变量用于标识打印信息是来源于数据库取出还是通过函数传入
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// 该标志变量标记是否需要初始化打印内容，目前在通过JIT获取数据的情况下使用
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// 出院时间
        /// </summary>
        private DateTime m_dtmOutDate = DateTime.MinValue;

        /// <summary>
        /// Registration id used as the key, together with the formatted open date, both for reading
        /// the record and for updating its first print date. It is empty when no patient was
        /// supplied.
        /// </summary>
        private string m_strRegisterID = string.Empty;

        /// <summary>
        /// Page number shown in the footer. It starts at 1, grows by one at each page break, and is
        /// set back to 1 after a full pass and in the end-print reset.
        /// </summary>
        private int m_intCurrentPage = 1;

        /// <summary>
        /// 打印环境
        /// </summary>
        private clsPrintContext m_objPrintLineContext = null;
        
        #region 打印样式

        /// <summary>
        /// Fonts, pen and brush stay null until m_mthInitPrintTool creates them, so title and grid
        /// drawing need that call first.
        /// </summary>
        private Font m_fotTitleFont = null;

        private Font m_fotHeaderFont = null;

        /// <summary>
        /// The width of the institution name is measured in this font to centre the
        /// discharge-record title below it.
        /// </summary>
        private Font m_fotHjalririaFont = null;

        /// <summary>
        /// Used for the department-plus-discharge-record title line.
        /// </summary>
        private Font m_fotChildFont = null;

        /// <summary>
        /// 所有项目字体
        /// </summary>
        public static Font m_fotItemHead = null;

        /// <summary>
        /// Regular 10.5 font for the header values drawn next to each bold label.
        /// </summary>
        private Font m_fotSmallFont = null;

        /// <summary>
        /// Draws the outer box and the header column lines in m_mthPrintMainRectangle.
        /// </summary>
        private Pen m_GridPen = null;

        /// <summary>
        /// Brush for all header text drawn in m_mthPrintTitleInfo.
        /// </summary>
        private SolidBrush m_slbBrush = null; 

        #endregion
        #endregion

        #region 打印相关

        /// <summary>
        /// Converts enmItemDefination members to fixed page points. It is created in
        /// m_mthInitPrintTool, and every header item is positioned through it.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting = null;

        /// <summary>
        /// 页眉Y坐标
        /// </summary>
        private int m_intYPos = 205;        

        #endregion

        #region 构造函数

        /// <summary>
        /// Does nothing; data is loaded by m_mthSetPrintInfo or m_mthSetPrintContent, and drawing
        /// resources by m_mthInitPrintTool.
        /// </summary>
        public clsOutHjalririaPrintTool_obdatix()
        {           
        }

        #endregion
        #region 方法

        /// <summary>
        /// 必须通过该函数来获取需要打印的病人病历内容
        /// </summary>
        /// <param name="p_objPatient">病人</param>
        /// <param name="p_dtmOpenDate">病人病历的开始时间</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Setting both flags makes the next m_objGetPrintInfo call load the record from the
            // database again instead of returning earlier content.
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;

            // A new print info object is built on each call, so content attached by an earlier
            // load is dropped.
            m_objPatient = p_objPatient;
            m_objPrintInfo = new clsPrintInfo_OutHjalriria();

            if(m_objPatient != null)
            {
                // Looks up bed, department and area by registration id as of the open date.
                string strBedName, strDeptName, strAreaName;
                clsMessageDomain objMessageDomain = new clsMessageDomain();
                objMessageDomain.m_lngGetmessagebyid(m_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate, out strBedName, out strDeptName, out strAreaName);
                // The looked-up values are used only when all three are non-empty; otherwise all
                // three come from the patient object. The two sources are never mixed: bed "",
                // dept "A", area "B" still takes all three from the patient, with the bed taken
                // from m_strCODE_CHR.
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
                // With no patient, the header prints these three items blank.
                m_objPrintInfo.m_strBedName = "";
                m_objPrintInfo.m_strDeptName = "";
                m_objPrintInfo.m_strAreaName = "";
            }
            // Each patient field falls back to "" or DateTime.MinValue when the patient is null.
            // An empty inpatient id later makes m_mthInitPrintContent skip the database read.
            m_objPrintInfo.m_strInPatentID = m_objPatient != null ? m_objPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = m_objPatient != null ? m_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = m_objPatient != null ? m_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = m_objPatient != null ? m_objPatient.m_strAGELONG_CHR : "";           
            // Both the inpatient date and the HIS in-date come from m_dtmHISInDate. The date row
            // of the first section prints the HIS value and counts days from it.
            m_objPrintInfo.m_dtmInPatientDate = m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_dtmHISInDate = m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_strHISInPatientID = m_objPatient != null ? m_objPatient.m_strHISInPatientID : "";

            // Kept apart from the print info because both the database read and the end-print
            // update are keyed on it.
            m_strRegisterID = m_objPatient == null ? "" : m_objPatient.m_strREGISTERID_CHR;

            // Runs after the patient fields are set. It changes the static mark flag for every
            // instance.
            m_mthGetPrintMarkConfig();
        }
        private void m_mthGetPrintMarkConfig()
        {
            // Reads a system setting by its key for the current global organisation record.
            string strValue = clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                "3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Only the exact value "0" turns marking off. Any other result, including an empty
            // string, leaves it on.
            if(strValue == "0")
            {
                m_blnIsPrintMark = false;
                return;
            }
            m_blnIsPrintMark = true;
        }
        
        /// <summary>
        /// 当未调用m_mthSetPrintContent时,在开始打印时会调用该方法
        /// </summary>
        public void m_mthInitPrintContent()
        {
            //一旦调用该初始化方法,需要进行初始化将对象初始化状态至未能够进行初始化状态
            m_blnWantInit = false;

            // The wish-to-init flag is already cleared, so after this message the content is not
            // reloaded automatically. m_objGetPrintInfo checks for null before it calls this
            // method, so it does not reach this point.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                
                return;
            }

            // An empty content object is passed by reference for the domain call to fill. It is
            // cast to the discharge-record type only when the call succeeds.
            clsTrackRecordContent objContentRowValue = new clsTrackRecordContent();
            // With no inpatient id or no open date there is no record to read. The content stays
            // null, and each section printer then prints nothing below the header.
            if(m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                m_objRecordContent = null;
            }
            else
            {
                // Kept in a field because m_mthEndPrint uses the same domain object to store the
                // first print date.
                m_objRecordsDomain = new clsOutHjalririaDomain();

                // The open date is formatted as yyyy-MM-dd HH:mm:ss to form the key together with
                // the registration id. A result of zero or less is treated as not found.
                long lngResult = m_objRecordsDomain.m_lngGetRecordContent(
                    m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"),
                    ref objContentRowValue);

                //获取不到该病历时清空内容，不沿用上次的病历
                m_objRecordContent = lngResult <= 0 ? null : (clsOutHjalririaRecordContent)objContentRowValue;
            }

            // DateTime.MinValue means m_mthSetOutDateValue was never called. Any other value
            // replaces the stored discharge date for this print only.
            if(m_objRecordContent != null && m_dtmOutDate != DateTime.MinValue)
            {
                //输入的出院时间优先于数据源中的时间
                m_objRecordContent.m_dtmOutHjalririaDate = m_dtmOutDate;
            }

            // Attaching the content to the print info lets m_mthSetPrintContent pass both objects
            // to the section printers as one array.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;

            // Must run after m_objRecordContent is assigned, because it reads that record's stored
            // first print date.
            m_mthSetPrintValue();

            //设置打印内容
            m_mthSetPrintContent(m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
            // Keeps the database-data flag set, so m_mthEndPrint will store the first print date
            // for this record.
            m_blnIsFromDataSource = true;

        }

        /// <summary>
        /// Picks the date to store on first print. It is the record's stored first print date if
        /// there is one, otherwise the current time. A record already printed keeps its original
        /// date; a new one gets the time this ran, which m_mthEndPrint may then save.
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
        /// 设置出院时间
        /// </summary>
        /// <param name="p_dtmOutDate"></param>
        public void m_mthSetOutDateValue(DateTime p_dtmOutDate)
        {
            // Only stored here. It takes effect at the next m_mthInitPrintContent, so it does not
            // change content supplied through m_mthSetPrintContent(object).
            m_dtmOutDate = p_dtmOutDate;
        }

        /// <summary>
        /// 将打印的结果通过传入参数的方式传入该打印工具类
        /// </summary>
        /// <param name="p_objPrintContent"> 打印的实际内容 </param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Cleared before the type check, so even a rejected argument stops the lazy database
            // load from running.
            m_blnWantInit = false;

            // Compares only the runtime type's simple name, so a derived type fails the check. A
            // null argument throws before any message is shown.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_OutHjalriria")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }

            // False here disables both the lazy load in m_objGetPrintInfo and the first-print-date
            // update in m_mthEndPrint.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_OutHjalriria)p_objPrintContent;

            // The record comes from the supplied object, so any discharge date set through
            // m_mthSetOutDateValue is not applied on this path.
            m_objRecordContent = m_objPrintInfo.m_objRecordContent;

            m_mthSetPrintValue();

            // Rebuilds the section context from the supplied content and the print info's own
            // first print date.
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// 画打印矩阵
        /// </summary>
        private void m_mthPrintMainRectangle(PrintPageEventArgs e)
        {
            //竖线（左部）
            e.Graphics.DrawLine(m_GridPen, 20, 190, 20, 1025);

            //竖线（右部）
            e.Graphics.DrawLine(m_GridPen, 772, 190, 772, 1025);

            //横线（顶部）
            e.Graphics.DrawLine(m_GridPen, 772.0f, 190, 20, 190);

            //横线（底部）
            e.Graphics.DrawLine(m_GridPen, 772.0f, 1025, 20, 1025);

            //横线（中部）
             e.Graphics.DrawLine(m_GridPen, 20, 225, 772, 225);

            //1线（左部）
            e.Graphics.DrawLine(m_GridPen, 95, 190, 95, 225);

            //2线（左部）
            e.Graphics.DrawLine(m_GridPen, 190, 190, 190, 225);

            //3线（左部）
            e.Graphics.DrawLine(m_GridPen, 235, 190, 235, 225);

            //4线（左部）
            e.Graphics.DrawLine(m_GridPen, 265, 190, 265, 225);

            //5线（左部）
            e.Graphics.DrawLine(m_GridPen, 310, 190, 310, 225);

            // The outer box spans x 20 to 772 and y 190 to 1025, and the row from 190 to 225 holds
            // the header items. The derived-version check picks the column lines that match the
            // _sz coordinates used by m_mthPrintTitleInfo. For example, the native-place label at
            // 355 sits between the lines at 345 and 390 in this branch, and at 410 between 400 and
            // 450 in the other.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ShiZhu))
            {
                //6线（左部）
                e.Graphics.DrawLine(m_GridPen, 345, 190, 345, 225);

                //7线（左部）
                e.Graphics.DrawLine(m_GridPen, 390, 190, 390, 225);

                //6线（左部）
                e.Graphics.DrawLine(m_GridPen, 450, 190, 450, 225);

                //7线（左部）
                e.Graphics.DrawLine(m_GridPen, 495, 190, 495, 225);

                //6线（左部）
                e.Graphics.DrawLine(m_GridPen, 690, 190, 690, 225);

                //7线（左部）
                e.Graphics.DrawLine(m_GridPen, 735, 190, 735, 225);
            }
            else
            {
                //6线（左部）
                e.Graphics.DrawLine(m_GridPen, 400, 190, 400, 225);

                //7线（左部）
                e.Graphics.DrawLine(m_GridPen, 450, 190, 450, 225);

                //6线（左部）
                e.Graphics.DrawLine(m_GridPen, 510, 190, 510, 225);

                //7线（左部）
                e.Graphics.DrawLine(m_GridPen, 565, 190, 565, 225);

                //6线（左部）
                e.Graphics.DrawLine(m_GridPen, 675, 190, 675, 225);

                //7线（左部）
                e.Graphics.DrawLine(m_GridPen, 735, 190, 735, 225);
            }

            
        }

        /// <summary>
        /// 打印机操作通过该方法来获取相应的需要的参数
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // Only database data is loaded lazily; supplied content is returned unchanged.
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    // Returns null after telling the user that m_mthSetPrintInfo has to come
                    // first.
                    return null;
                }

                //当m_blnIsFromDataSource为true并且需要初始化时,初始化打印的内容
                if (m_blnWantInit)
                {
                    // Loads at most once per m_mthSetPrintInfo call, because m_mthInitPrintContent
                    // clears m_blnWantInit. Later calls return the same object.
                    m_mthInitPrintContent();
                }
            }

            // In supplied-content mode this is whatever object was last passed in, or null if
            // nothing was passed.
            return m_objPrintInfo;
        }

        /// <summary>
        /// 在打印之前调用该函数进行初始化（请指明对象的类型）
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            //设置打印操作时使用到的字体等信息
            m_fotTitleFont = new Font("宋体", 18, FontStyle.Bold);
            // Header label font (12 bold), created alongside the others before any page is drawn.
            m_fotHeaderFont = new Font("宋体", 12, FontStyle.Bold);
            // m_fotItemHead is static, so initialising another instance replaces the label font
            // that this one draws with.
            m_fotItemHead = new Font("宋体", 10.5f, FontStyle.Bold);
            m_fotSmallFont = new Font("宋体", 10.5f);
            m_fotHjalririaFont = new Font("宋体", 14, FontStyle.Bold);
            m_fotChildFont = new Font("宋体", 18, FontStyle.Bold);
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black); 

            // Must exist before m_mthPrintTitleInfo runs, because every header point is read from
            // it.
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// 打印机释放资源通知该方法进行资源释放
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();

            // Puts the Y position back to 205, the same value a completed page pass leaves.
            m_intYPos = 205; 
        }

        /// <summary>
        /// 打印机需要打印的信息（也可表达打印时的操作）
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs; any other type throws an
            // InvalidCastException.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 实际打印操作
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // frmPf is set only once the preview form's content event has fired. Without it, or
            // with print type 1, the default path prints each page in full. Any other type uses
            // the alternating path.
            if (frmPf != null && frmPf.M_intPrintType != 1)
            {
                m_mthPrintPageSubQO((PrintPageEventArgs)p_objPrintArg);
            }
            else
            {
                m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
            } 
        }

        /// <summary>
        /// 打印工作完成后的操作
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // The reset runs first, so the shared Y position and the page counter are restored
            // even when no date is written.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);

            // The date is written only for database-loaded data that has an inpatient id and a
            // record. For content supplied through m_mthSetPrintContent(object) it is never
            // written.
            if (
                m_blnIsFromDataSource &&
                m_objPrintInfo.m_strInPatentID != "" &&
                m_objPrintInfo.m_objRecordContent != null
                )
            {
                // A cancelled job leaves the stored first print date unchanged.
                if (((PrintEventArgs)p_objPrintArg).Cancel == false)
                {
                    // The date is written only while none is stored. Later prints keep the first
                    // one.
                    if (m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
                    {
                        // Saves dtmFirstPrintTime, which m_mthSetPrintValue set to the current
                        // time because no date was stored yet.
                        m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
                    }
                }
            }
        }

        /// <summary>
        /// 最高级的打印操作（封装打印预览）
        /// </summary>
        public void m_mthPrintPage()
        {
            // Each call opens a new preview form and attaches this instance's handlers.
            // m_mthInitPrintTool must already have created the fonts and page settings used when
            // the form draws pages.
            frmPrintPreviewDialogPF frmPreview = new frmPrintPreviewDialogPF();

            //打印开始
            frmPreview.m_evtBeginPrint += new PrintEventHandler(frmPreview_m_evtBeginPrint);
            //打印结束
            frmPreview.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            //打印内容
            frmPreview.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);

            // The frame event draws only the header text, without the grid or sections.
            frmPreview.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            // Blocks until the preview closes. All begin, page and end calls happen through the
            // handlers during this time.
            frmPreview.ShowDialog();
        }

        void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            // Forwards to the interface method so that preview and host-driven printing share one
            // path.
            m_mthBeginPrint(e);    
        }

        void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            // Forwards the end event, which resets print state and may store the first print date.
            m_mthEndPrint(e);
        }

        void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // The sender is stored so m_mthPrintPage(object) can read the print type. A sender of
            // any other type would throw here.
            frmPf = (frmPrintPreviewDialogPF)sender;
            if (frmPf.M_intPrintType != 1)
            {
                // The maximum of the form's m_nudView control becomes the page count at which the
                // alternating path stops.
                m_intQOZNum = Convert.ToInt32(frmPf.m_nudView.Maximum);
                m_intQOType = frmPf.M_intPrintType;
            }
            // Runs the page-drawing method chosen by print type.
            m_mthPrintPage(e);
        }

        void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Draws the header only.
            m_mthPrintTitleInfo(e);
        }

        #region 打印操作的相关方法

        /// <summary>
        /// 通过该方法可进行开始打印的相关操作
        /// </summary>
        /// <param name="p_objPrintArg">打印机提供的参数</param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// 通过该方法可进行结束打印的相关操作
        /// </summary>
        /// <param name="p_objPrintArg">打印机提供的参数</param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {        
            //打印工作完成,需要进行委托类去除和状态值初始化
            m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// 方法用于操作完成后的状态恢复
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            // Requires the context created by m_mthSetPrintContent. Restarting it puts every
            // section back to its first line and marks it as having more lines.
            m_objPrintLineContext.m_mthReset();
            //以下对象使用完成,需要进行初始化状态
            m_intYPos = 235;
            // Page numbering for the next job starts again at 1.
            m_intCurrentPage = 1;
        }

        /// <summary>
        /// 通过该方法完成缺省条件的打印方案
        /// </summary>
        /// <param name="e">打印机提供的参数</param>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The default path always prints as the front side. Every section therefore draws its
            // labels and grid lines and applies no 1024 shift.
            m_blnQO = true;

            // Header and grid are drawn again on every page, including continuation pages.
            m_mthPrintTitleInfo(e);
            m_mthPrintMainRectangle(e);
            // Passed to the section printers, which draw with their own fonts.
            Font fntTest = new Font("宋体", 10F);
            // Each call lets the current section print one line and move m_intYPos by reference,
            // so the sections share one running Y value.
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, fntTest);

                // A break happens only past Y 1005 while lines remain. Sections near the bottom
                // add 500 to Y to force this case. For example, Y 950 before the admission case
                // gives 950+80 > 1025, so Y becomes 1450. The footer is drawn, HasMorePages is
                // set, Y restarts at 235 just below the header row, and the next PrintPage event
                // resumes the same context.
                if (m_intYPos > 1005 && m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    //打印页脚
                    m_mthPrintFoot(e);
                    //新页可以添加
                    e.HasMorePages = true;
                    //设置打印为新页
                    m_intYPos = 235;
                    // Raises the number that m_mthPrintFoot prints on the next page.
                    m_intCurrentPage += 1;
                    // Returns without resetting the context, so the next page continues from the
                    // same section and line.
                    return;
                }
            }

            // Leaves a 30-unit gap before the signature lines.
            m_intYPos += 30;
            Font fntSmine = new Font("", 6);
            // Uses the clsPrintRecordSign attached in m_mthSetPrintContent, drawing each signature
            // 15 below the one before.
            while (m_objPrintLineContext.m_BlnHaveMoreSign) //打印医师签字信息
            {
                m_objPrintLineContext.m_mthPrintNextSign(
                    m_intRecBaseX, m_intYPos, e.Graphics, fntSmine);
                m_intYPos += 15;
            }

            // Footer for the final page.
            m_mthPrintFoot(e);

            // Resets everything after the last page, so printing again after a preview starts at
            // page 1 with every section back at its first line.
            m_objPrintLineContext.m_mthReset();
            m_intYPos = 205;
            m_intCurrentPage = 1;
        }

        /// <summary>
        /// 通过该方法完成双页双面打印方案
        /// </summary>
        /// <param name="e">打印机提供的参数</param>
        private void m_mthPrintPageSubQO(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The starting side is chosen only on page 1. After that, m_blnQO flips at each page
            // break, and every section reads it. When it is false, the sections skip labels and
            // grid lines and draw text 1024 units lower.
            if (m_intCurrentPage == 1)
            {
                if (m_intQOType == 2)
                {
                    m_blnQO = true;
                }
                else
                {
                    m_blnQO = false;
                }
            }            

            // Header and grid are drawn on every page event whatever the current side.
            m_mthPrintTitleInfo(e);
            m_mthPrintMainRectangle(e);
            Font fntTest = new Font("宋体", 10F);
            // Runs the same line loop as the default path, but what happens at a page break
            // depends on the current side.
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, fntTest);

                if (m_intYPos > 1005 && m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    // On the front side a break ends the page: footer, new page, counter up, side
                    // flipped. With type 2 and a limit of 4, the first break makes the counter 2;
                    // the second break (back side, no new page) makes it 3; the third makes it 4,
                    // and printing stops there.
                    if(m_blnQO)
                    {
                        //打印页脚
                        m_mthPrintFoot(e);
                        //新页可以添加
                        e.HasMorePages = true;
                        //设置打印为新页
                        m_intYPos = 235;
                        m_intCurrentPage += 1;

                        m_blnQO = !m_blnQO;

                        //强化训练 到达 最大打印页数 不打印
                        if (m_intCurrentPage == m_intQOZNum)
                        {
                            // Stops at the limit taken from the preview control, even if the
                            // context still has lines.
                            e.HasMorePages = false;
                        }

                        // Returns so the next PrintPage event continues on the back side.
                        return;
                    }
                    else
                    {                    
                        // On the back side a break does not end the page event. Y restarts at 235,
                        // the counter rises and the side flips to front. Printing then continues
                        // unshifted within the same event.
                        m_intYPos = 235;
                        m_intCurrentPage += 1;
                        m_blnQO = !m_blnQO;
                    }                     
                }
            }

            // Signatures follow the last section, 30 units lower.
            m_intYPos += 30;
            Font fntSmine = new Font("", 6);
            while (m_objPrintLineContext.m_BlnHaveMoreSign) //打印医师签字信息
            {
                if (m_blnQO)
                {
                    m_objPrintLineContext.m_mthPrintNextSign(
                    m_intRecBaseX, m_intYPos, e.Graphics, fntSmine);
                }
                else
                {
                    // On the back side, signatures take the same 1024 shift as the section text.
                    m_objPrintLineContext.m_mthPrintNextSign(
                    m_intRecBaseX, m_intYPos + 1024, e.Graphics, fntSmine);
                }
                m_intYPos += 15;
            }

            // Footer, then a full reset, as at the end of the default path.
            m_mthPrintFoot(e);

            m_objPrintLineContext.m_mthReset();
            m_intYPos = 205;
            m_intCurrentPage = 1;
        }

        /// <summary>
        /// 页脚
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintFoot(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The label and the page number are drawn separately. The number goes at x 405, in the
            // gap inside the label drawn at x 365. The Y value depends on the page size: for a
            // page 1169 units high, both are drawn at 1079.
            float fltShift = 20f;
            // A new font is created for each footer.
            Font fntHead = new Font("宋体", 10.5f);
            //打印文字
            e.Graphics.DrawString(" 第      页", fntHead,
                System.Drawing.Brushes.Black,
                385 - fltShift,
                e.PageBounds.Height - 90);
            //打印页码
            e.Graphics.DrawString(m_intCurrentPage.ToString(), fntHead,
                System.Drawing.Brushes.Black,
                425 - fltShift,
                e.PageBounds.Height - 90);
        }
        #region 具体打印方法

        /// <summary>
        /// 首先打印完整的标题信息
        /// </summary>
        /// <param name="e">打印机提供的参数</param>
        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {

            // These three values come from m_objPatient, which only m_mthSetPrintInfo sets. In
            // supplied-content mode they print blank, or show a patient from an earlier call.
            string strNativePlace = String.Empty;
            string strJob = String.Empty;
            string strMarrad = String.Empty;

            if (m_objPatient == null)
            {
                strNativePlace = "";
                strJob = "";
                strMarrad = "";
            }
            else
            {
                strNativePlace = m_objPatient.m_strNATIVEPLACE_VCHR;
                strJob = m_objPatient.m_strOCCUPATION_VCHR;
                strMarrad = m_objPatient.m_strMARRIED_CHR;
            }

            // Sets the global display name to a fixed string before it is measured and drawn.
            // Other code that reads this global field afterwards also sees the fixed value.
            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR = "示例综合诊疗中心";


            //医院名称
            SizeF fltHjalririaNameSize = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            //出院记录
            SizeF fltChildSize = e.Graphics.MeasureString("（" + m_objPrintInfo.m_strDeptName +"）出院记录", m_fotChildFont);

            //出院记录标题X坐标
            int intChildX = (int)(fltHjalririaNameSize.Width / 2 + m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, 0).X - fltChildSize.Width / 2);

            //打印医院名称
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(
                (int)enmItemDefination.Page_HjalririaName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));

            //打印出院记录
            e.Graphics.DrawString(m_objPrintInfo.m_strDeptName + "出院记录", m_fotChildFont, m_slbBrush, intChildX, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);

            //病历号
            e.Graphics.DrawString("住院号：", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatentID_Title, 0));
            //病历号码
            e.Graphics.DrawString(m_objPrintInfo.m_strHISInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatentID, 0));


            //打印姓名
            e.Graphics.DrawString("姓名    ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title, 0));
            // Each value is drawn at a fixed point from m_getCoordinatePoint and is not clipped.
            // Long names can run into the next label.
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name, 0));

            //性别
            e.Graphics.DrawString("性别     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title, 0));
            // Sex value at X 240, just past the sex label at 195.
            e.Graphics.DrawString(m_objPrintInfo.m_strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex, 0));

            //年龄
            e.Graphics.DrawString("年龄     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age_Title, 0));
            // Age value at X 315, inside the cell that ends at the column line at 345 or 400.
            e.Graphics.DrawString(m_objPrintInfo.m_strAge, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age, 0));



            // The derived-version check must match the one in m_mthPrintMainRectangle, so that the
            // _sz coordinates fall between the matching column lines.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ShiZhu))
            {
                //籍贯
                e.Graphics.DrawString("籍贯     ", m_fotItemHead, m_slbBrush,
                    m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.NativePlace_Name_Title_sz, 0));

                // The point is a struct copy, so changing its Y below only moves this drawing.
                PointF pottNativePlace = m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.NativePlace_Name_sz, 0);
                 
                Font fotPlace = m_fotSmallFont;
                // A native place longer than 3 characters after trimming uses a 9.5 font and moves
                // up 8. This lets about two lines fit in the 70 by 35 box within the header row.
                if (strNativePlace.Trim().Length > 3)
                {
                    fotPlace = new Font("宋体", 9.5f);
                    pottNativePlace.Y -= 8;
                }

                // FitBlackBox lets glyphs extend past the layout rectangle rather than being cut
                // at its edge.
                StringFormat sfmPlace = new StringFormat(StringFormatFlags.FitBlackBox);

                // Drawing into a rectangle wraps the text at 70 units wide.
                e.Graphics.DrawString(strNativePlace, fotPlace, m_slbBrush, new RectangleF(pottNativePlace, new SizeF(70, 35)), sfmPlace);

                //职业
                e.Graphics.DrawString("职业     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Job_Title_sz, 0));

                // Jobs longer than 11 characters are drawn into a 195 by 35 box, raised by 8, so
                // they wrap. Shorter ones are drawn on one line at the point.
                if (strJob.Length > 11)
                {
                    PointF pottJob = m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Job_sz, 0);
                    Font fotJob = new Font("宋体", 9.5f);

                    pottJob.Y -= 8;
                    e.Graphics.DrawString(strJob, m_fotSmallFont, m_slbBrush,
                        new RectangleF(pottJob, new SizeF(195, 35)), sfmPlace);
                }
                else
                {
                    // Short jobs are drawn on one line at X 495.
                    e.Graphics.DrawString(strJob, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Job_sz, 0));
                }

                //婚姻状况
                e.Graphics.DrawString("婚姻     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Married_Title_sz, 0));
                // Marital status in the last cell, at X 735.
                e.Graphics.DrawString(strMarrad, m_fotSmallFont, m_slbBrush,
                    m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Married_sz, 0));


            }
            else
            {
                //籍贯
                e.Graphics.DrawString("籍贯     ", m_fotItemHead, m_slbBrush,
                    m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.NativePlace_Name_Title, 0));

                // The same native-place handling as above, using the non-_sz points; long values
                // move up by 10 instead of 8.
                PointF pottNativePlace = m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.NativePlace_Name, 0);

                Font fotPlace = m_fotSmallFont;
                if (strNativePlace.Trim().Length > 3)
                {
                    fotPlace = new Font("宋体", 9.5f);
                    pottNativePlace.Y -= 10;
                }

                StringFormat sfmPlace = new StringFormat(StringFormatFlags.FitBlackBox);

                e.Graphics.DrawString(strNativePlace, fotPlace, m_slbBrush, new RectangleF(pottNativePlace, new SizeF(70, 35)), sfmPlace);

                //职业
                e.Graphics.DrawString("职业     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Job_Title, 0));

                // In this layout the threshold is 7 characters. Longer jobs wrap inside a 120 by
                // 50 box starting at the normal point, without being raised.
                if (strJob.Length > 7)
                {
                    PointF pottJob = m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Job, 0);

                    SizeF SizeK = new SizeF();
                    SizeK.Width = 120;
                    SizeK.Height = 50;

                    e.Graphics.DrawString(strJob, m_fotSmallFont, m_slbBrush,
                        new RectangleF(pottJob, SizeK));
                }
                else
                {
                    // Short jobs are drawn on one line at X 573.
                    e.Graphics.DrawString(strJob, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Job, 0));
                }

                //婚姻状况
                e.Graphics.DrawString("婚姻     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Married_Title, 0));
                // Marital status at X 735, next to its label at 680.
                e.Graphics.DrawString(strMarrad, m_fotSmallFont, m_slbBrush,
                    m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Married, 0));


            }            
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        private void m_mthSetPrintContent(clsOutHjalririaRecordContent p_objContent, DateTime p_dtmFirstPrintDate)
        {
            // The order of this array is the order in which the sections print. The context calls
            // the current section until its more-lines flag is false, then moves to the next.
            m_objPrintLineContext = new clsPrintContext(
            #region 行元素列表
                new clsPrintLineBase[] 
                {
                    new clsPrintInPatientDate(),        //入院时间
                    new clsInHjalririaDiagnose(),        //入院诊断
                    new clsOutHjalririaDiagnose(),       //出院诊断                 
                    new clsInHjalririaCase(),            //入院时情况
                    new clsInHjalririaBy(),              //住院期间病情变化
                    new clsOutHjalririaCase(),           //出院时情况
                    new clsOutHjalririaAdvice(),         //出院医嘱
                    new clsDocotrSign()                 //签名
                }
            #endregion
                );
            // Supplies the signature lines that the page methods print after all sections.
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // Each section's m_ObjPrintLineInfo setter casts index 0 to the record and index 1 to
            // the print info, so this order must be kept.
            m_objPrintLineContext.m_ObjPrintLineInfo = new object[] { p_objContent, m_objPrintInfo };
            // This is the print info's first print date, not dtmFirstPrintTime, which is kept only
            // for the database update.
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        #endregion
        #region 内部类

        /// <summary>
        /// 页面基本信息设置类
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// Holds no state; each lookup builds its point from constants.
            /// </summary>
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// 打印坐标
            /// </summary>
            /// <param name="p_intItemName">获取的项目名称 </param>
            /// <param name="m_length">文字长度 </param>
            /// <returns></returns>
            public PointF m_getCoordinatePoint(int p_intItemName,int m_length)
            {
                //字体类型            
                Font fotHeader = new Font("宋体", 14, FontStyle.Bold);
                Font fotTitle = new Font("宋体", 18, FontStyle.Bold);

                // Most x values subtract the offset a (10). For example, Name_Title gives 60 - 10
                // = 50, and InPatientID_Title gives 615 - 10 - 30 = 575.
                PointF pfPoit;
                float a = 10;

                //注意添加新类型同时修改打印工具类中enmItemDefination枚举类型
                //修改项目坐标
                #region switch
                switch (p_intItemName)
                {
                    // Point where the institution name is drawn: 300 - 10 + 10 = 300 across, 120
                    // down.
                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Page_HjalririaName:   //医院名称
                        pfPoit = new PointF(300 - a + 10, 120);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Page_Name_Title:    //出院记录标题
                        // Only the Y of 150 is used for the title; its X is centred in
                        // m_mthPrintTitleInfo.
                        pfPoit = new PointF(330 - a + 10, 150);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Name_Title:     //"姓名  "
                        pfPoit = new PointF(60 - a, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Name:        //名字
                        pfPoit = new PointF(120 - a, 200);
                        break;                    

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Sex_Title:       //"性"别
                        // 195 + 10 - 10 = 195; the sex label sits between the column lines at 190
                        // and 235.
                        pfPoit = new PointF(195 + 10 - a, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Sex:     //性别
                        pfPoit = new PointF(240 + 10 - a, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Age_Title:         //年龄
                        pfPoit = new PointF(280 - a, 200);
                        break;                    

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Age:      //年龄
                        pfPoit = new PointF(325 - a, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Dept_Name_Title:        //"科室"
                        // Department points are not offset.
                        pfPoit = new PointF(380, 200);
                        break;           
                    
                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Dept_Name:      //科室
                        pfPoit = new PointF(430, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.NativePlace_Name_Title:        //"籍贯"
                        pfPoit = new PointF(410, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.NativePlace_Name:        //籍贯名字
                        pfPoit = new PointF(450, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.NativePlace_Name_Title_sz:        //"籍贯"
                        // The _sz native-place and job points match the column lines drawn for the
                        // derived version.
                        pfPoit = new PointF(355, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.NativePlace_Name_sz:        //籍贯名字
                        pfPoit = new PointF(390, 200);
                        break;                    

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.BedNo_Title:     //"床号"
                        pfPoit = new PointF(515, 200);
                        break;                  

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.BedNo:   //床号
                        pfPoit = new PointF(565, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Job_Title:    //"职业"
                        pfPoit = new PointF(520, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Job:     //"职业名"
                        pfPoit = new PointF(573, 200);
                        break;  

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Job_Title_sz:    //"职业"
                        pfPoit = new PointF(460, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Job_sz:     //"职业名"
                        pfPoit = new PointF(495, 200);
                        break;


                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.InPatientID_Title:       //住院号
                        // These points lie on the 200 row. The header itself uses InPatentID_Title
                        // and InPatentID, which sit at (660, 170) and (735, 170) above the grid.
                        pfPoit = new PointF(615 - a - 30, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.InPatientID:     //住院号
                        pfPoit = new PointF(675 - a -30, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Married_Title:     //"婚姻"
                        pfPoit = new PointF(690 - a, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Married:       //婚姻状况
                        pfPoit = new PointF(745 - a , 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Married_Title_sz:     //"婚姻"
                        pfPoit = new PointF(700 - a, 200);
                        break;

                    case (int)jalmeDor.Emr.Doctor.Intohjalriria.Print.clsOutHjalririaPrintTool_obdatix.enmItemDefination.Married_sz:       //婚姻状况
                        pfPoit = new PointF(745 - a , 200);
                        break;

                    case (int)clsOutHjalririaPrintTool_obdatix.enmItemDefination.InPatentID_Title:      //住院号
                        // 670 - 10 = 660 across at Y 170, above the top border at 190.
                        pfPoit = new PointF(670 - a, 170);
                        break;

                    case (int)clsOutHjalririaPrintTool_obdatix.enmItemDefination.InPatentID:            //住院号
                        pfPoit = new PointF(745 - a, 170);
                        break;

                    default:
                        // Members with no case, such as Page_Title, Page_Count or RecordDate, all
                        // resolve to (400, 400).
                        pfPoit = new PointF(400, 400);
                        break;
                }
                #endregion
                return pfPoit;
            }          
        }

        /// <summary>
        /// 病人基本信息
        /// </summary>
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {

            /// <summary>
            /// 出院记录ＶＯ
            /// </summary>
            protected clsOutHjalririaRecordContent m_objContent = null;

            /// <summary>
            /// 打印信息
            /// </summary>
            protected clsPrintInfo_OutHjalriria m_objPrintInfo = null;

            /// <summary>
            /// The getter returns the more-lines flag, not the stored objects. The setter ignores
            /// null.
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

                    // Expects an object array holding the record and the print info, in the order
                    // built by m_mthSetPrintContent. Other shapes throw InvalidCastException.
                    object[] objPrintParams = (object[])value;
                    this.m_objContent = (clsOutHjalririaRecordContent)(objPrintParams[0]);
                    this.m_objPrintInfo = (clsPrintInfo_OutHjalriria)(objPrintParams[1]);
                }
            }

            #region 参数定义

            /// <summary>
            /// Base X for section labels and text. Labels start at 30 or 60, and continuation lines
            /// at 32.
            /// </summary>
            protected int m_intRecBaseX = 40;
            protected int m_intPatientInfoX = 70;

            #endregion 
        }

        /// <summary>
        /// First section: a single date row between y 225 and 255. It shows the admission date, the
        /// discharge date and the days in hospital, separated by vertical lines.
        /// </summary>
        private class clsPrintInPatientDate : clsPrintCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体",10.5f,FontStyle.Bold));

            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);

            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private Pen m_GridPen = new Pen(Color.Black, 1f);

            /// <summary>
            /// Makes the row print once per pass. m_mthReset sets it back to true.
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            #region 方法

            /// <summary>
            /// 日期行下边线
            /// </summary>
            /// <param name="p_objGrp"></param>
            private void m_mthPrintMainRectangle(Graphics p_objGrp)
            {
                // The lower border of the date row is drawn on every call, but only on the front
                // side.
                if (clsOutHjalririaPrintTool_obdatix.m_blnQO)
                {
                    p_objGrp.DrawLine(m_GridPen, 20, 255, 772, 255);
                }
            }

            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp, Font p_fntNormalText)
            {
                // Drawn before the null check, so the date row's border appears even without a
                // record.
                m_mthPrintMainRectangle(p_objGrp);

                if (m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    // Sets an absolute Y, so this row always sits at 235 whatever position it
                    // receives.
                    p_intPosY = 235;
                    if (clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        #region 入院时间

                        // DateTime.MinValue prints as empty instead of year 1.
                        string dtmHISInDateTimeString = m_objPrintInfo.m_dtmHISInDate == DateTime.MinValue ?
                                            string.Empty : m_objPrintInfo.m_dtmHISInDate.ToString("yyyy年MM月dd日");

                        p_objGrp.DrawString("入院日期", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);

                        // Separators sit at base X plus offsets: 108, 245, 340, 470 and 560.
                        p_objGrp.DrawLine(m_GridPen, m_intRecBaseX+68, 225, m_intRecBaseX + 68, 255);

                        p_objGrp.DrawString(dtmHISInDateTimeString, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY); 

                        #endregion
                        #region 出院时间

                        p_objGrp.DrawLine(m_GridPen, m_intRecBaseX+205, 225, m_intRecBaseX+205,255);

                        string m_strOutHjalririaDate=string.Empty;
                        // Both DateTime.MinValue and 1900-01-01 mean there is no discharge date,
                        // and both print blank.
                        if (m_objContent.m_dtmOutHjalririaDate != DateTime.MinValue && m_objContent.m_dtmOutHjalririaDate != new DateTime(1900, 1, 1))
                        {
                            m_strOutHjalririaDate = m_objContent.m_dtmOutHjalririaDate.ToString("yyyy年MM月dd日");
                        }
                        

                        p_objGrp.DrawString("出院日期", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 210, p_intPosY);

                        p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 300, 225, m_intRecBaseX + 300, 255);

                        p_objGrp.DrawString(m_strOutHjalririaDate, m_fotValueFont, Brushes.Black, m_intRecBaseX + 305, p_intPosY);

                        #endregion

                        #region 住院天数

                        p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 430, 225, m_intRecBaseX + 430, 255);

                        int intTotalDays = 0;

                        //当出院时间为空时,使用系统当前时间为住院天数计算条件
                        if (m_objContent.m_dtmOutHjalririaDate == DateTime.MinValue || m_objContent.m_dtmOutHjalririaDate == new DateTime(1900, 1, 1))
                        {
                            // Without a discharge date, the day count runs from the HIS in-date to
                            // the current time returned by clsGetCurrentTime.
                            intTotalDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInDate,
                                        new clsGetCurrentTime().m_dtmDateTimeNow());
                        }
                        else
                        {
                            intTotalDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInDate,
                                        m_objContent.m_dtmOutHjalririaDate);
                        }

                        p_objGrp.DrawString("住院天数", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 440, p_intPosY);

                        p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 520, 225, m_intRecBaseX + 520, 255);

                        p_objGrp.DrawString(intTotalDays.ToString() + " （天）", m_fotValueFont, Brushes.Black, m_intRecBaseX + 530, p_intPosY);

                        #endregion
                    }
                    
                    // A one-call section. On the back side nothing is drawn, but Y still advances,
                    // so back-side pages keep the same layout.
                    this.m_blnHaveMoreLine = false;
                    // 235 + 30 = 265, which places the next section just below the row's border at
                    // 255.
                    p_intPosY = p_intPosY+30;
                }
            }

            /// <summary>
            /// Restarts the unused rich-text context and sets the flags that make the row print
            /// again.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

            #endregion
        }

        /// <summary>
        /// Admission diagnosis section. It prints one wrapped line per call at X 110, 672 wide.
        /// </summary>
        private class clsInHjalririaDiagnose : clsPrintCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);

            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private Pen m_GridPen = new Pen(Color.Black, 1f);

            private StringFormat m_sfmPrint =
                new StringFormat(StringFormatFlags.FitBlackBox);

            private bool m_blnIsFirstPrint = true;                                       

            /// <summary>
            /// 打印入院诊断
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp, Font p_fntNormalText)
            {

                if (m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                // Lines are drawn at the incoming Y, while the Y returned moves on by 24 per line.
                int intBeginYPos = p_intPosY;
                if (m_blnIsFirstPrint)
                {
                    // Newlines are replaced with spaces so the diagnosis prints as one flowing
                    // paragraph.
                    string strTemp = m_objContent.m_strInHjalririaDiagnose_Right.Replace("\n", " ");
                    int length = strTemp.Length;

                    intBeginYPos = p_intPosY;

                    if (clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        // The label appears only on the front side; the text still prints on the
                        // back.
                        p_objGrp.DrawString("入院诊断", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    }

                    // With marking on, the record's first print date is passed to
                    // m_mthSetContextWithCorrectBefore. Otherwise m_mthSetContextWithAllCorrect is
                    // called without a date. In both cases the same XML is given with the text.
                    if (clsOutHjalririaPrintTool_obdatix.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                                    m_objContent == null ? "" : strTemp,
                                    m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaDiagnoseXML,
                                    m_objContent.m_dtmFirstPrintDate);

                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                                    m_objContent == null ? "" : strTemp,
                                    m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaDiagnoseXML);
                    }

                    // Content is set only once per pass; later calls print the next line from it.
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    int nShift = 0;
                    if(!clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        // On the back side, text is drawn 1024 lower than the Y used for layout.
                        nShift=1024;
                    }                    

                        m_objPrintContext.m_mthPrintLine(672,
                                        m_intRecBaseX + 70, intBeginYPos+nShift, p_objGrp);
                        // Each diagnosis line advances the shared Y by 24.
                        p_intPosY = p_intPosY + 24;


                    
                    
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                }
                else
                {
                    if(clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        // After the last line, a full-width separator is drawn 5 above the new Y,
                        // on the front side only.
                        p_objGrp.DrawLine(m_GridPen, (float)m_intRecBaseX - 20, p_intPosY - 5,
                        (float)m_intRecBaseX + 732, p_intPosY - 5);
                    }                    

                    this.m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restarts the text context so the next pass prints the diagnosis from its start.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        /// <summary>
        /// Discharge diagnosis section, with the same layout as the admission diagnosis.
        /// </summary>
        private class clsOutHjalririaDiagnose : clsPrintCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10.5f));

            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);

            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private Pen m_GridPen = new Pen(Color.Black, 1f);

            private StringFormat m_sfmPrint =
                new StringFormat(StringFormatFlags.FitBlackBox);

            private bool m_blnIsFirstPrint = true; 

            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                int intBeginYPos = p_intPosY;
                if (m_blnIsFirstPrint)
                {
                    string strTemp = m_objContent.m_strOutHjalririaDiagnose_Right.Replace("\n", " ");
                    int length = strTemp.Length;

                    intBeginYPos = p_intPosY;

                    if (clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        // The label sits 2 lower than the text row it belongs to.
                        p_objGrp.DrawString("出院诊断", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY + 2);
                    }

                    if (clsOutHjalririaPrintTool_obdatix.m_blnIsPrintMark)
                    {
                        // In marking mode the raw diagnosis text and its XML are passed, with
                        // newlines kept. Otherwise the newline-stripped _Right text is passed with
                        // an empty "<root />" document.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                                    m_objContent == null ? "" : m_objContent.m_strOutHjalririaDiagnose,
                                    m_objContent == null ? "<root />" : m_objContent.m_strOutHjalririaDiagnoseXML,
                                    m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                                    m_objContent == null ? "" : strTemp, "<root />");
                    }
                    
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    int nShift = 0;
                    if (!clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        nShift = 1024;
                    } 

                        m_objPrintContext.m_mthPrintLine(672,
                                        m_intRecBaseX + 70, intBeginYPos + nShift, p_objGrp);
                        // Each line advances the shared Y by 24.
                        p_intPosY = p_intPosY + 24;                   
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                }
                else
                {
                    if (clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        // Closes both diagnosis rows: a separator at the new Y and a vertical line
                        // at X 108, from 230 down to it. For example, Y 265 with one admission
                        // line gives 289; one discharge line then gives 313, and the vertical runs
                        // from 230 to 313.
                        p_objGrp.DrawLine(m_GridPen, (float)m_intRecBaseX - 20, p_intPosY,
                        (float)m_intRecBaseX + 732, p_intPosY);

                        p_objGrp.DrawLine(m_GridPen, 108, 230, 108, p_intPosY);
                    }

                    this.m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restarts the text context and the flags for the next pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        /// <summary>
        /// Admission-condition section: a label line, then wrapped text that begins beside the
        /// label.
        /// </summary>
        private class clsInHjalririaCase : clsPrintCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));

            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);

            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private Pen m_GridPen = new Pen(Color.Red, 1f);

            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// 0 before the first text line, at least 1 after, so later lines use the full width.
            /// </summary>
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                // If fewer than 80 units remain above the bottom line at 1025, the section adds
                // 500 to Y and reports more lines. The page method then breaks the page before
                // anything is drawn. For example, Y 950 becomes 1450.
                if (p_intPosY+80 > 1025)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    // An 8-unit gap below the previous separator.
                    p_intPosY = p_intPosY + 8;
                    if (clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        //入院时情况
                        p_objGrp.DrawString("入院时情况：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 20, p_intPosY);
                    }
                    m_intTimes = 0;
                    if (m_objContent != null)
                    {
                        // An empty _Right text prints only the label. The section then ends 25
                        // lower without setting content.
                        if (string.IsNullOrEmpty(m_objContent.m_strInHjalririaCase_Right))
                        {
                            p_intPosY = p_intPosY + 25;
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        this.m_blnHaveMoreLine = false ;
                        return;
                    }
                    // With marking on, the record's first print date is passed in, as for the
                    // diagnoses.
                    if (clsOutHjalririaPrintTool_obdatix.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                                    m_objContent == null ? "" : m_objContent.m_strInHjalririaCase,
                                    m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaCaseXML,
                                    m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                                    m_objContent == null ? "" : m_objContent.m_strInHjalririaCase,
                                    m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaCaseXML);
                    }

                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    int nShift = 0;
                    if (!clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        nShift = 1024;
                    }
                    if (m_intTimes == 0)
                    {
                        // The first line starts after the label at X 148 and is 619 wide, so it
                        // ends at 767.
                        m_objPrintContext.m_mthPrintLine(619,
                                        m_intRecBaseX + 108, p_intPosY + nShift, p_objGrp);                  
                    }
                    if (m_intTimes >= 1)
                    {
                        // Later lines start at X 32 and are 737 wide, ending at 769, so they use
                        // the full width.
                        m_objPrintContext.m_mthPrintLine(737,
                                m_intRecBaseX -8, p_intPosY+nShift, p_objGrp);
                        m_intTimes = 1;
                    }
                    // Each text line advances the shared Y by 25.
                    p_intPosY = p_intPosY + 25;


                    m_intTimes += 1;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// m_intTimes is set back when content is next set on the first call of a new pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        /// <summary>
        /// Hospital-course section: a separator, a long label, then text.
        /// </summary>
        private class clsInHjalririaBy : clsPrintCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));

            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);

            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private Pen m_GridPen = new Pen(Color.Black, 1f);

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
                // The same 80-unit check before the bottom as the admission-condition section.
                if (p_intPosY+80 > 1025)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY += +500;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    if (clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        // A full-width separator at the incoming Y, drawn on the front side only.
                        p_objGrp.DrawLine(m_GridPen, 20, p_intPosY, 772, p_intPosY);
                    }

                    p_intPosY = p_intPosY + 8;
                    if (clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        //住院期间病情变化
                        p_objGrp.DrawString("住院期间病情变化、检查及治疗经过："
                            , m_fotSmallFont, Brushes.Black, m_intRecBaseX + 20, p_intPosY);
                    }

                    m_intTimes = 0;
                    if (m_objContent != null)
                    {
                        // Empty _Right text ends the section after the label.
                        if (string.IsNullOrEmpty(m_objContent.m_strInHjalririaBy_Right))
                        {
                            p_intPosY = p_intPosY + 25;
                            this.m_blnHaveMoreLine = false;
                            return;
                        };
                    }
                    else
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }

                    // This section always uses the all-corrections call, whatever m_blnIsPrintMark
                    // says.
                    m_objPrintContext.m_mthSetContextWithAllCorrect(
                                    m_objContent == null ? "" : m_objContent.m_strInHjalririaBy,
                                    m_objContent == null ? "<root />" : m_objContent.m_strInHjalririaByXML);

                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    int nShift = 0;
                    if (!clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        nShift = 1024;
                    }
                    if (m_intTimes == 0)
                    {
                        // The long label leaves room for only 447 units on the first line, from X
                        // 325 to 772.
                        m_objPrintContext.m_mthPrintLine(447,
                                        m_intRecBaseX + 285, p_intPosY + nShift, p_objGrp);
                    }
                    if (m_intTimes >= 1)
                    {
                        m_objPrintContext.m_mthPrintLine(737,
                                m_intRecBaseX - 8, p_intPosY + nShift, p_objGrp);
                        m_intTimes = 1;
                    }
                    // Each text line advances the shared Y by 25.
                    p_intPosY = p_intPosY + 25;
                    m_intTimes += 1;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restarts the text context for the next pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        /// <summary>
        /// Discharge-condition section, with the same layout as the admission condition.
        /// </summary>
        private class clsOutHjalririaCase : clsPrintCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));

            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);

            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private Pen m_GridPen = new Pen(Color.Black, 1f);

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
                // Breaks only once Y is already past 1025, with no margin as in the earlier
                // sections.
                if (p_intPosY > 1025)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    if (clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        p_objGrp.DrawLine(m_GridPen, 20, p_intPosY, 772, p_intPosY);
                    }

                    p_intPosY = p_intPosY + 8;
                    if (clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        //出院时情况
                        p_objGrp.DrawString("出院时情况:",
                            m_fotSmallFont, Brushes.Black, m_intRecBaseX + 20, p_intPosY);
                    }
                    m_intTimes = 0;
                    if (m_objContent != null)
                    {
                        // Empty _Right text ends the section after the label.
                        if (string.IsNullOrEmpty(m_objContent.m_strOutHjalririaCase_Right))
                        {
                            p_intPosY = p_intPosY + 25;
                            this.m_blnHaveMoreLine = false;
                            return;
                        };
                    }
                    else
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }


                    // Always uses the all-corrections call.
                    m_objPrintContext.m_mthSetContextWithAllCorrect(
                             m_objContent == null ? "" : m_objContent.m_strOutHjalririaCase,
                             m_objContent == null ? "<root />" : m_objContent.m_strOutHjalririaCaseXML);

                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    int nShift = 0;
                    if (!clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        nShift = 1024;
                    }
                    if (m_intTimes == 0)
                    {
                        // First line at X 148, 619 wide; later lines at 32, 737 wide.
                        m_objPrintContext.m_mthPrintLine(619,
                                        m_intRecBaseX + 108, p_intPosY + nShift, p_objGrp);
                    }
                    if (m_intTimes >= 1)
                    {
                        m_objPrintContext.m_mthPrintLine(737,
                                m_intRecBaseX - 8, p_intPosY + nShift, p_objGrp);
                        m_intTimes = 1;
                    }
                    p_intPosY = p_intPosY + 25;
                    m_intTimes += 1;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restarts the text context for the next pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        /// <summary>
        /// Discharge-advice section, with the same pattern as the other text sections.
        /// </summary>
        private class clsOutHjalririaAdvice : clsPrintCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));

            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);

            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private Pen m_GridPen = new Pen(Color.Black, 1f);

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
                // Breaks when fewer than 10 units remain above 1025.
                if (p_intPosY + 10 > 1025)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    if (clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        p_objGrp.DrawLine(m_GridPen, 20, p_intPosY, 772, p_intPosY);
                    }

                    p_intPosY = p_intPosY + 8;
                    if (clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        //出院医嘱
                        p_objGrp.DrawString("出院医嘱：",
                            m_fotSmallFont, Brushes.Black, m_intRecBaseX + 20, p_intPosY);
                    }
                    m_intTimes = 0;
                    if (m_objContent != null)
                    {
                        // Empty _Right text ends the section after the label.
                        if (string.IsNullOrEmpty(m_objContent.m_strOutHjalririaAdvice_Right))
                        {
                            p_intPosY = p_intPosY + 25;
                            this.m_blnHaveMoreLine = false;
                            return;
                        };
                    }
                    else
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }


                    m_objPrintContext.m_mthSetContextWithAllCorrect(
                                    m_objContent == null ? "" : m_objContent.m_strOutHjalririaAdvice,
                                    m_objContent == null ? "<root />" : m_objContent.m_strOutHjalririaAdviceXML);

                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    int nShift = 0;
                    if (!clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        nShift = 1024;
                    }
                    if (m_intTimes == 0)
                    {
                        // First line at X 135, 632 wide, after the shorter label, ending at 767.
                        m_objPrintContext.m_mthPrintLine(632,
                                        m_intRecBaseX + 95, p_intPosY + nShift, p_objGrp);
                    }
                    if (m_intTimes >= 1)
                    {
                        m_objPrintContext.m_mthPrintLine(737,
                                m_intRecBaseX - 8, p_intPosY + nShift, p_objGrp);
                        m_intTimes = 1;
                    }
                    // Each text line advances the shared Y by 25.
                    p_intPosY = p_intPosY + 25;
                    m_intTimes += 1;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restarts the text context for the next pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        /// <summary>
        /// Last section: the attending and resident doctor names.
        /// </summary>
        private class clsDocotrSign : clsPrintCaseInfo
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext =
                new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f, FontStyle.Bold));

            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);

            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private Pen m_GridPen = new Pen(Color.Black, 1f);

            private bool m_blnIsFirstPrint = true;

            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }


                // Drawn once per pass, at a fixed Y of 1035 just below the bottom border at 1025,
                // whatever the shared Y is.
                if (m_blnIsFirstPrint)
                {
                    string m_strDoctorName = m_objContent.m_strDoctorName;
                    string m_strMasterDoctorName=m_objContent.m_strMasterDoctorName;
                    //主治医师
                    if (clsOutHjalririaPrintTool_obdatix.m_blnQO)
                    {
                        // Leading spaces in the label push its visible text right of X 20. The
                        // master doctor's name is drawn at 199.
                        p_objGrp.DrawString("       主治或以上医师：",
                        m_fotSmallFont, Brushes.Black, m_intRecBaseX - 20, 1035);

                        p_objGrp.DrawString(m_strMasterDoctorName,
                        m_fotValueFont, Brushes.Black, m_intRecBaseX + 159, 1035);

                        //住院医师：
                        p_objGrp.DrawString("住院医师：",
                        m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, 1035);

                        //住院医师名称：
                        p_objGrp.DrawString(m_strDoctorName,
                        m_fotValueFont, Brushes.Black, m_intRecBaseX + 475, 1035);
                        
                    }
                    // Y advances 25 even though nothing is drawn at it. The signature lines
                    // printed next start below this point.
                    this.m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 25;
                }
            }

            /// <summary>
            /// Restarts the flags so the names print again on the next pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        #endregion

        #endregion

        #endregion

        #region 记录单打印行打印描术类型

        /// <summary>
        /// The members take sequential values starting at 0. m_getCoordinatePoint switches on the
        /// int values of these same members.
        /// </summary>
        private enum enmItemDefination
        {
            //注意:以下梯队表里面有使用到此处定义的数值,请不要随意改动数值

            InPatientID_Title=0,                   //住院号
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

            Page_HjalririaName,         //打印医院名
            Page_Name_Title,
            /// <summary>
            /// Page_Title through Page_Count have no case in m_getCoordinatePoint, so each would
            /// resolve to (400, 400).
            /// </summary>
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,

            NativePlace_Name_Title,    //籍贯
            NativePlace_Name,

            NativePlace_Name_Title_sz,    //籍贯
            NativePlace_Name_sz,

            Print_Date_Title,          //打印结果按日期
            Print_Date,

            Job_Title,//职业
            Job,

            Job_Title_sz,//职业
            Job_sz,

            RecordDate,
            RecordTime,
            RecordContent,     
            
            Married_Title,          //婚姻状况
            Married,

            Married_Title_sz,          //婚姻状况
            Married_sz,

            /// <summary>
            /// This pair is used for the header's inpatient number at Y 170. The InPatientID pair
            /// above maps to the 200 row.
            /// </summary>
            InPatentID_Title,                   //住院号
            InPatentID,

            RecordSign1,
            RecordSign2
        }
        #endregion

        #region 记录单边框信息定义
        /// <summary>
        /// These values match the literals in m_mthPrintMainRectangle: top 190, left 20, right 772,
        /// bottom 1025.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 190,
            LeftX=20,
            RightX=772,
            /// <summary>
            /// A step of 25 equals the Y advance of each text line in the case, course and advice
            /// sections.
            /// </summary>
            RowStep = 25,
            SmallRowStep=25,

            /// <summary>
            /// 记录单表格可用行数
            /// </summary>
            RowLinesNum = 32,                    
            
            /// <summary>
            /// 表格第一栏宽度
            /// </summary>
            ColumnsMark1 = 35,               

            /// <summary>
            /// The first column width of 35 equals the height of the header row, 190 to 225.
            /// </summary>
            CheckShift = 15,

            BottomLineShift = 15,
            /// <summary>
            /// The same bottom Y as the grid's bottom border, which the section bottom checks
            /// compare against.
            /// </summary>
            BottomY = 1025
        }
        #endregion
    }
}
