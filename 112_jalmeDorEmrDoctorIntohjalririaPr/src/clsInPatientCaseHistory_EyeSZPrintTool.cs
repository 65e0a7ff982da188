/*
 * Prints an eye in-patient case history through a print-preview dialog, drawing a title block, a
 * header rule, the record's sections line by line, the signatures and a page-number footer on each
 * page. m_mthPrintPage() opens the dialog and connects its begin, content, frame and end events to
 * this object. Begin reloads the record and builds a clsPrintContext of section printers; each
 * content event draws as many lines as fit and asks for another page; end resets the paging state
 * and may save the first print date. A second paging mode, chosen by the dialog's print type, uses
 * the shared static m_blnQO flag to decide which overflows start a new sheet, and stops at a page
 * count read from the dialog. Print data comes from a database read keyed by m_strRegisterID, or
 * from m_mthSetPrintContent(object), which turns the database path off.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Emr.PatientManage.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Control;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
	///		住院病历打印 眼科
	/// </summary>
	public partial class clsInPatientCaseHistory_EyeSZPrintTool: jalmeDor.Emr.Base.Gui.infPrintRecord
	{
             /// <summary>
        /// 搜索是否修改和打印校准标记
        /// </summary>
        public static bool m_blnQO = true;
        /// <summary>
        /// Maps a numeric item code to the point where the title block draws that item; the two
        /// overloads hold two fixed layouts, and any code outside 0 to 13 falls to (400, 400) in
        /// both.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintPageSettingForRecord()
            {

            }

            /// <summary>
            /// 返回坐标
            /// </summary>
            public System.Drawing.PointF m_getCoordinatePoint(int p_intItemName)
            {
                // intCorX shifts most items 20 units left, but codes 8 to 11 use absolute x values
                // without it.
                float intCorX = 20;
                PointF pfPosition;
                // Example: code 3 gives (120 - 20, 90) = (100, 90), just right of the name label
                // at (50, 90), and code 0 gives (660 - 20, 90) = (640, 90).
                switch (p_intItemName)
                {
                    // Codes 12 and 13 place the hjalriria name and record title. Codes 2 to 11
                    // alternate label and value for name, sex, age, department and bed, and 0 and
                    // 1 are the in-patient number label and value.
                    case 12:
                        pfPosition = new PointF(320 - intCorX, 30);
                        break;
                    case 13:
                        pfPosition = new PointF(280 - intCorX, 60);
                        break;
                    case 2:
                        pfPosition = new PointF(70 - intCorX, 90);
                        break;
                    case 3:
                        pfPosition = new PointF(120 - intCorX, 90);
                        break;
                    case 4:
                        pfPosition = new PointF(210 - intCorX, 90);
                        break;
                    case 5:
                        pfPosition = new PointF(260 - intCorX, 90);
                        break;
                    case 6:
                        pfPosition = new PointF(290 - intCorX, 90);
                        break;
                    case 7:
                        pfPosition = new PointF(330 - intCorX, 90);
                        break;
                    case 8:
                        pfPosition = new PointF(385, 90);
                        break;
                    case 9:
                        pfPosition = new PointF(435, 90);
                        break;
                    case 10:
                        pfPosition = new PointF(540, 90);
                        break;
                    case 11:
                        pfPosition = new PointF(590, 90);
                        break;
                    case 0:
                        pfPosition = new PointF(660 - intCorX, 90);
                        break;
                    case 1:
                        pfPosition = new PointF(720 - intCorX, 90);
                        break;
                    default:
                        // An unknown code lands at (400, 400) rather than throwing, so a wrong
                        // code draws its text mid-page instead of failing.
                        pfPosition = new PointF(400, 400);
                        break;
                }
                return pfPosition;
            }


            /// <summary>
            /// 返回坐标
            /// </summary>
            public System.Drawing.PointF m_getCoordinatePoint(int p_intItemName, int  m_length)
            {
                Font fntBodyFont = new Font("宋体", 15);
                Font fntheadFont = new Font("黑体", 18);
                float intCorX = 10;

                PointF pfPosition;
                // Same codes as the one-argument overload, but with a 10-unit shift and the
                // patient row at y 100; codes 12 and 13 share x 330 and stack at y 60 and 90.
                // Example: code 7 gives (325 - 10, 100) = (315, 100).
                switch (p_intItemName)
                {
                    case 12:
                        pfPosition = new PointF(340 - intCorX, 60);// y轴
                        break;
                    case 13:
                        pfPosition = new PointF(340 - intCorX, 90);// y轴
                        break;
                    case 2:
                        pfPosition = new PointF(50 - intCorX, 100);
                        break;
                    case 3:
                        pfPosition = new PointF(100 - intCorX, 100);
                        break;
                    case 4:
                        pfPosition = new PointF(175 - intCorX, 100);
                        break;
                    case 5:
                        pfPosition = new PointF(230 - intCorX, 100);
                        break;
                       case 6:
                        pfPosition = new PointF(270 - intCorX, 100);
                        break;
                    case 7:
                        pfPosition = new PointF( 325-intCorX  , 100);
                        break;
                    case 8:
                        pfPosition = new PointF(380, 100);
                        break;
                    case 9:
                        pfPosition = new PointF(430, 100);
                        break;
                    case 10:
                        pfPosition = new PointF(545, 100);
                        break;
                    case 11:
                        pfPosition = new PointF(595, 100);
                        break;
                    case 0:
                        pfPosition = new PointF(635-intCorX ,100);
                        break;
                    case 1:
                        pfPosition = new PointF(710-intCorX, 100);
                        break;
                    default:
                        pfPosition = new PointF(400, 400);
                        break;
                }
                return pfPosition;
            }
        }

        #region Consteant definition
        const int m_intRecBaseX = 30;
        /// <summary>
        /// 打印行高
        /// </summary>
        const int LINE_HEIGHT = 25;
        
        #endregion

        /// <summary>
        /// Cleared to 0 when a print job ends.
        /// </summary>
        int m_intIsMark;
        #region Private Members
        /// <summary>
        /// Page limit for the alternate paging mode, copied from the preview dialog's page spinner
        /// maximum on each content event; when the page counter reaches it, that mode stops asking
        /// for more pages.
        /// </summary>
        private int m_intQOZNum; 
        /// <summary>
        /// The preview dialog that raised the last content event; m_mthPrintPage(object) treats
        /// null as normal paging.
        /// </summary>
        private frmPrintPreviewDialogPF frmPf;
        /// <summary>
        /// 病历业务逻辑组件
        /// </summary>
        private jalmeDor.Emr.Doctor.Intohjalriria.Gui.clsBaseCaseHistoryDomain
            m_objRecordsDomain = null;
        /// <summary>
        /// 需要打印的病历数据
        /// </summary>
        private jalmeDor.Emr.ValueObject.clsPrintInfo_InPatientCaseHistory m_objPrintInfo = null;
        /// <summary>
        /// 文档项目的创建时间
        /// </summary>
        public static System.DateTime m_dtmCreatDate;
        /// <summary>
        /// 打印行信息
        /// </summary>
        private clsPrintContext m_objPrintLineContext = null;
        /// <summary>
        /// 标题字体
        /// </summary>
       
        private Font m_fotTitleFont;
        /// <summary>
        /// 头字体
        /// </summary>
        private Font m_fotHeaderFont;
        /// <summary>
        /// 医院名称打印字体(黑体)
        /// </summary>
        private Font m_fotHjalririaFont;
        /// <summary>
        /// 科室名称打印字体(宋体)
        /// </summary>
        private Font m_fotChildFont;
        /// <summary>
        /// 表头打印字体
        /// </summary>
        public static Font m_fotItemHead;
        /// <summary>
        /// Details字体
        /// </summary>
        private Font m_fotSmallFont;
        
        /// <summary>
        /// 笔
        /// </summary>
        private System.Drawing.Pen m_GridPen;
        /// <summary>
        /// 刷子
        /// </summary>
        private SolidBrush m_slbBrush;
        /// <summary>
        /// 打印页设置
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        #endregion

        #region infPrintRecord 成员
        /// <summary>
        /// 所有病历通用属性
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // Setting "3012" is looked up for the current hjalriria. Only the exact value "0" turns
            // the mark off, and any other result turns it on.
            if (jalmeDor.Base.Global.Info
                .clsGlobalParameterSettingTool
                .s_strGetSysSettingValue("3012",
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) ==
                "0")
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
            // Cleared first, so m_objGetPrintInfo does not call this method again, even when it
            // returns early below for missing print info.
            this.m_blnWantInit = false;

            // m_objPrintInfo must already be set; without it there is nothing to load or lay out,
            // so the method shows a message and builds no print context.
            if (this.m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // An empty in-patient ID skips the database read and lays out whatever content
            // m_objPrintInfo already holds. A non-empty ID creates the domain object that
            // m_mthEndPrint later uses for the first-print-date update.
            if (this.m_objPrintInfo.m_strInPatentID != "")
            {
                this.m_objRecordsDomain = new clsBaseCaseHistoryDomain(jalmeDor.Emr.ValueObject.enmBaseCaseHistoryTypeInfo.InPatient);

                //从数据库中读取数据
                this.m_objRecordsDomain.m_lngGetPrintInfo(this.m_strRegisterID, DateTime.MinValue,
                    ref m_objPrintInfo.m_objContent,
                    ref m_objPrintInfo.m_objPicValueArr,
                    ref m_objPrintInfo.m_dtmFirstPrintDate,
                    ref this.m_objPrintInfo.m_blnIsFirstPrint);
            }
            //初始化打印文本
            this.m_mthSetPrintContent((jalmeDor.Emr.ValueObject.clsInPatientCaseHistoryContent)this.m_objPrintInfo.m_objContent, this.m_objPrintInfo.m_dtmFirstPrintDate);
        }


        /// <summary>
        /// Takes ready-made print data instead of a database read. It clears m_blnWantInit and
        /// m_blnIsFromDataSource, so m_objGetPrintInfo returns this data without loading and
        /// m_mthEndPrint skips the first-print-date update. The argument is checked by its runtime
        /// class name before the cast, and the section context is built at once from its content
        /// and first print date.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            this.m_blnWantInit = false;
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InPatientCaseHistory")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            m_blnIsFromDataSource = false;
            this.m_objPrintInfo = (jalmeDor.Emr.ValueObject.clsPrintInfo_InPatientCaseHistory)p_objPrintContent;

            this.m_mthSetPrintContent((jalmeDor.Emr.ValueObject.clsInPatientCaseHistoryContent)this.m_objPrintInfo.m_objContent, this.m_objPrintInfo.m_dtmFirstPrintDate);
        }


        /// <summary>
        /// 获取打印对象
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {


            // Only the database path loads lazily: while m_blnWantInit is set, the first call runs
            // m_mthInitPrintContent. That clears the flag, so later calls reuse the loaded data.
            if (this.m_blnIsFromDataSource)
            {
                if (this.m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                if (this.m_blnWantInit)
                {
                    this.m_mthInitPrintContent();
                }
            }
            // Null content means there is nothing to print, so the caller gets null instead of an
            // empty record.
            if (this.m_objPrintInfo.m_objContent == null)
            {

                return null;
            }
            return this.m_objPrintInfo;
        }

        /// <summary>
        /// 初始化打印工具的设置
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Fonts, pen, brush and the coordinate table are created here. m_mthPrintTitleInfo
            // reads m_fotSmallFont, m_slbBrush and m_objPageSetting, so this must run before any
            // page is drawn.
            this.m_fotTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            this.m_fotHeaderFont = new Font("SimSun", 10.5f);
            // m_fotItemHead is static, so each call replaces the font that every instance sees.
            m_fotItemHead = new Font("SimSun", 12, FontStyle.Bold);
            this.m_fotSmallFont = new Font("SimSun", 12);
            this.m_fotHjalririaFont = new Font("宋体", 15, FontStyle.Bold);
            this.m_fotChildFont = new Font("黑体", 15);

            this.m_GridPen = new Pen(Color.Black, 2);
            this.m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();

            
        }


        /// <summary>
        /// 处置打印工具的设置
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Releases GDI objects made by m_mthInitPrintTool; if that method never ran, these
            // fields are null and the Dispose calls throw.
            this.m_fotTitleFont.Dispose();
            this.m_fotHeaderFont.Dispose();
            this.m_fotSmallFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        //开始打印
        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg">打印参数</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {

            // The argument must be a PrintEventArgs, or the cast throws.
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        //打印页
        /// <summary>
        /// 打印页面
        /// </summary>
        /// <param name="p_objPrintArg">打印参数</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The alternate paging mode is used only after frmPreview_m_evtPrintContent has
            // recorded a dialog whose print type is not 1. A direct call before any content event
            // takes the normal path.
            if (frmPf != null && frmPf.M_intPrintType != 1)
            {
                this.m_mthPrintPageSubQO((PrintPageEventArgs)p_objPrintArg);
            }
            else
            {
                this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
            }
        }

        /// <summary>
        /// 结束打印
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Paging state is reset before the checks below, so a cancelled job, or one built from
            // supplied data, still leaves the tool ready for a new run.
            this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);

            // Supplied-data jobs stop here, as do records without an in-patient ID, for which
            // m_mthInitPrintContent created no domain object.
            if (!this.m_blnIsFromDataSource)
            {
                return;
            }
            if (this.m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }

            //打印成功，且是初次打印,记录打印时间
            if ((((PrintEventArgs)p_objPrintArg).Cancel == false) && (m_objPrintInfo.m_blnIsFirstPrint == true))
            {
                // Only a completed first print of a database-loaded record stores the first print
                // date. The record is keyed by register ID and by the open date formatted as
                // yyyy-MM-dd HH:mm:ss.
                this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(this.m_strRegisterID,
                    this.m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"),
                    this.m_objPrintInfo.m_dtmFirstPrintDate);
            }
        }

        /// <summary>
        /// 打印页面
        /// </summary>
        public void m_mthPrintPage()
        {
            // A new dialog is created and wired on each call, and its events route back into this
            // instance. ShowDialog blocks until the preview closes.
            frmPrintPreviewDialogPF frmPreview = new frmPrintPreviewDialogPF();

            //打印，预算
            frmPreview.m_evtBeginPrint += new System.Drawing.Printing.PrintEventHandler(this.frmPreview_m_evtBeginPrint);
            frmPreview.m_evtEndPrint += new System.Drawing.Printing.PrintEventHandler(this.frmPreview_m_evtEndPrint);
            frmPreview.m_evtPrintContent += new System.Drawing.Printing.PrintPageEventHandler(this.frmPreview_m_evtPrintContent);
            frmPreview.m_evtPrintFrame += new System.Drawing.Printing.PrintPageEventHandler(this.frmPreview_m_evtPrintFrame);

            
            frmPreview.ShowDialog();

        }

        /// <summary>
        /// Begin event: reloads the record and rebuilds the line context through m_mthBeginPrint.
        /// </summary>
        private void frmPreview_m_evtBeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.m_mthBeginPrint(e);
        }

        /// <summary>
        /// End event: resets paging and may save the first print date.
        /// </summary>
        private void frmPreview_m_evtEndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.m_mthEndPrint(e);
        }

        /// <summary>
        /// Content event: records the sending dialog so m_mthPrintPage(object) can choose the
        /// paging mode. In the alternate mode it also copies the dialog's page limit and print
        /// type, which m_mthPrintPageSubQO reads.
        /// </summary>
        private void frmPreview_m_evtPrintContent(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // frmPf stays set after the job, so later direct calls to m_mthPrintPage(object) still
            // follow this dialog's print type.
            frmPf = (frmPrintPreviewDialogPF)sender;
            if (frmPf.M_intPrintType != 1)
            {
                m_intQOZNum = Convert.ToInt32(frmPf.m_nudView.Maximum);
                m_intQOType = frmPf.M_intPrintType;
            }
            this.m_mthPrintPage(e);

        }

        /// <summary>
        /// The frame event draws only the hjalriria and patient title block.
        /// </summary>
        private void frmPreview_m_evtPrintFrame(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // m_mthPrintTitleInfo reads the patient fields of m_objPrintInfo, so print data must
            // be set before the dialog raises this event.
            this.m_mthPrintTitleInfo(e);
        }


        #endregion

        #region Private function

        //数据设置
        /// <summary> 
        /// 设置打印数据,同时返回更新过的任务进度表
        /// </summary>
        private void m_mthSetPrintContent(jalmeDor.Emr.ValueObject.clsInPatientCaseHistoryContent p_objContent,
            System.DateTime p_dtmFirstPrintDate)
        {
            
            // Each call builds a new context holding one printer per record section. The list runs
            // from fixed patient data through the history, vital signs and the eye examination
            // items to the diagnosis, and ends with the handwritten-signature line.
            this.m_objPrintLineContext = new clsPrintContext(new clsPrintLineBase[]{
                    new clsPrintPatientFixInfo(),//病人固有信息
                    new clsPrintInPatientCaseMain(),//主诉信息---test
                    new clsPrintInPatientCaseCurrent(),//病史信息---test
                    new clsPrintInPatientBeforetimeStatus(),//既往史信息
                    new clsPrintInPatientOwenStatus(),//个人史信息
                    new clsPrintInPatientMarriageStatus(),//婚育史信息   
                    new clsPrintInPatientCaseCatameniaHistory(),//月经史信息
                    new clsPrintInPatientFamilyStatus(),//家庭史信息---test
                    new clsPrintTemperatureStatus(),//体格检查_体温信息
                    new clsPrintPulseStatus(),//体格检查_脉搏信息
                    new clsPrintBreathStatus(),//体格检查_呼吸信息
                    new clsPrintBloodPressureStatus(),//体格检查_血压信息
                    new clsPrintInPatientBodyChekcContentStatus(),//体格检查_相应系统
                    new clsPrintInPatientProfessionalStatus(),//专科检查
                    new clsPrintEyeTitle(),//专科检查_眼部标题
                    new clsPrintVision(),//专科检查_视力
                    new clsPrintEyeLid(),//专科检查_眼睑
                    new clsPrintApparatusLacrimalis(), ////专科检查_泪器
                    new clsPrintEyeball(),//专科检查_眼球
                    new clsPrintConjunctiva(),//专科检查_结膜
                    new clsPrintCornea(),//专科检查_角膜
                    new clsPrintSclera(),//专科检查_巩膜
                    new clsPrintAtria(),//专科检查_前房
                    new clsPrintIris(),//专科检查_虹膜
                    new clsPrintPupil(),//专科检查_瞳孔
                    new clsPrintCrystal(),//专科检查_晶状体
                    new clsPrintVitreum(),//专科检查_玻璃体
                    new clsPrintFundus(),//专科检查_眼底
                    new clsPrintIntraoculartension(),
                    new clsPrintInPatientLabStatus(),//专科检查_辅助检查结果
                    new clsPringPriDiagnose(),//初步诊断
                    new clsPrintHandworkSign()//手工签字
                } 
                );
            // Signature lines come from a separate printer; the page methods draw them only after
            // every body line is done.
            this.m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // The pair matches what clsPrintInPatientCaseInfo's setter reads: index 0 holds the
            // content after colour conversion, and index 1 holds m_objPrintInfo.
            this.m_objPrintLineContext.m_ObjPrintLineInfo = new object[] { this.m_objChangePrintTextColor(p_objContent),m_objPrintInfo  };
            this.m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        /// <summary>
        /// 转换颜色
        /// <description> 
        ///     将颜色全部转换为黑色
        /// </description>
        /// </summary>
        private jalmeDor.Emr.ValueObject.clsInPatientCaseHistoryContent m_objChangePrintTextColor(jalmeDor.Emr.ValueObject.clsInPatientCaseHistoryContent p_objclsInPatientCase)
        {
            // Null content passes through as null, so the context's content slot is null.
            if (p_objclsInPatientCase == null)
            {
                return null;
            }
            // Each XML text field below goes through m_strReplaceWhiteToBlack and is written back
            // onto p_objclsInPatientCase. That same object is then returned.
            jalmeDor.Emr.Base.Gui.clsXML_DataGrid clsDataGridDeal = new clsXML_DataGrid();

            //前提胸部体检信息-打印
            p_objclsInPatientCase.m_strBeforetimeStatusXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strBeforetimeStatusXML);
            //血压附加内容
            p_objclsInPatientCase.m_strBloodPressureUnitXML = 
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strBloodPressureUnitXML);

            //呼吸内容
            p_objclsInPatientCase.m_strBreathXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strBreathXML);
 
            //确认原因
            ((jalmeDor.Emr.ValueObject.clsBaseCaseHistoryInfo)p_objclsInPatientCase).m_strConfirmReasonXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                ((jalmeDor.Emr.ValueObject.clsBaseCaseHistoryInfo)p_objclsInPatientCase).m_strConfirmReasonXML);
            ((jalmeDor.Emr.ValueObject.clsBaseCaseHistoryInfo)p_objclsInPatientCase).m_strConfirmReasonXML = 
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                ((jalmeDor.Emr.ValueObject.clsBaseCaseHistoryInfo)p_objclsInPatientCase).m_strConfirmReasonXML);

            //新增临床表现标记符（针对呼吸音）
            p_objclsInPatientCase.m_strCurrentStatusXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strCurrentStatusXML);

            //彩超
            p_objclsInPatientCase.m_strDiaXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strDiaXML);

            //FamilyHistoryXML
            p_objclsInPatientCase.m_strFamilyHistoryXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strFamilyHistoryXML);

            //初步诊断
            p_objclsInPatientCase.m_strFinallyDiagnoseXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strFinallyDiagnoseXML);

            //辅助检查 
            p_objclsInPatientCase.m_strLabCheckXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strLabCheckXML);

            //主诉 
            p_objclsInPatientCase.m_strMainDescriptionXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strMainDescriptionXML);

            //婚育史
            p_objclsInPatientCase.m_strMarriageHistoryXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strMarriageHistoryXML);

            //治疗经过
            p_objclsInPatientCase.m_strMedicalXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strMedicalXML);

            //个人史
            p_objclsInPatientCase.m_strOwnHistoryXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strOwnHistoryXML);

            //身心处理
            p_objclsInPatientCase.m_strPrimaryDiagnoseXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strPrimaryDiagnoseXML);

            //专科检查
            p_objclsInPatientCase.m_strProfessionalCheckXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strProfessionalCheckXML);

            //脉搏检查
            p_objclsInPatientCase.m_strPulseXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strPulseXML);

            //住院病历小结
            p_objclsInPatientCase.m_strSummaryXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strSummaryXML);


            //SysXML
            p_objclsInPatientCase.m_strSysXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strSysXML);

            //体温
            p_objclsInPatientCase.m_strTemperatureXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strTemperatureXML);

            //月经史
            p_objclsInPatientCase.m_strCatameniaHistoryXML =
                clsDataGridDeal.m_strReplaceWhiteToBlack(
                p_objclsInPatientCase.m_strCatameniaHistoryXML);

            return p_objclsInPatientCase;
        }

        //开始打印处理
        /// <summary>
        /// 开始打印
        /// </summary>
        private void m_mthBeginPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
            // Every job lays out a newly built context, because m_mthInitPrintContent rebuilds it
            // after any reload.
            this.m_mthInitPrintContent();

        }

        //打印正常
        /// <summary>
        /// 打印正常的方式
        /// </summary>
        private void m_mthPrintPageSub(
            System.Drawing.Printing.PrintPageEventArgs p_objPrintPageArg)
        {
            // m_blnQO is static and shared; normal paging sets it to true on every page.
            m_blnQO = true;
            //打印信息头,页首Title
            this.m_mthPrintTitleInfo(p_objPrintPageArg);
            //打印页眉
            this.m_mthPrintHeader(p_objPrintPageArg);
            Font font = new System.Drawing.Font("", 10f);

            //打印内容
            while (this.m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                // Each call draws the next line at m_intYPos and moves it down through the ref
                // argument.
                this.m_objPrintLineContext.m_mthPrintNextLine(
                    ref this.m_intYPos,
                    p_objPrintPageArg.Graphics, font);

                // A page breaks once y passes 100 units above the page's bottom edge while lines
                // remain; for a page 1169 high, the break comes once y exceeds 1069. The next
                // content event resumes the remaining lines with y at 120, just under the header
                // rule at 115.
                if (this.m_intYPos > (p_objPrintPageArg.PageBounds.Height - 100)
                     && this.m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    //绘出打印结束的边线
                    this.m_mthPrintFoot(p_objPrintPageArg);
                    p_objPrintPageArg.HasMorePages = true;
                    this.m_intYPos = 120;
                    //增加页码计算
                    this.m_intCurrentPage++;

                    // Returning here skips the signatures, which print only after the last body
                    // line.
                    return;
                }
            }

            //打印签名
            Font signFont = new Font("", 6f);
            // Signatures stack downward from the last body line at x 40, 15 units apart, with no
            // page-break check.
            while (this.m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                this.m_objPrintLineContext.m_mthPrintNextSign(40,
                    this.m_intYPos,
                    p_objPrintPageArg.Graphics, signFont);
                this.m_intYPos += 15;
            }
            //绘出打印结束的边线
            this.m_mthPrintFoot(p_objPrintPageArg);
        }

        //打印
        private void m_mthPrintPageSubQO(
            System.Drawing.Printing.PrintPageEventArgs p_objPrintPageArg)
        {

            // The mode is fixed on page 1: print type 2 starts with m_blnQO true, and any other
            // type starts with it false.
            if (m_intCurrentPage == 1)
            {
                if (m_intQOType == 2)//上下
                    m_blnQO = true;
                else
                    m_blnQO = false;
            }

            //打印信息头,页首Title
            this.m_mthPrintTitleInfo(p_objPrintPageArg);
            //打印页眉
            this.m_mthPrintHeader(p_objPrintPageArg);

            Font font = new System.Drawing.Font("", 10f);

            //打印内容
            while (this.m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                this.m_objPrintLineContext.m_mthPrintNextLine(
                    ref this.m_intYPos,
                    p_objPrintPageArg.Graphics, font);

                if (this.m_intYPos > (p_objPrintPageArg.PageBounds.Height - 100)
                     && this.m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    // A true flag ends this sheet as normal paging does, then flips the flag, so
                    // the next overflow goes to the else branch.
                    if (m_blnQO)
                    {
                        //绘出打印结束的边线
                        this.m_mthPrintFoot(p_objPrintPageArg);
                        p_objPrintPageArg.HasMorePages = true;
                        this.m_intYPos = 120;
                        //增加页码计算
                        this.m_intCurrentPage++;
                        m_blnQO = !m_blnQO;

                        // Reaching the page limit cancels the next page even if lines remain.
                        // Example: with a limit of 3, an overflow on page 2 raises the counter to
                        // 3 and printing stops.
                        if (m_intCurrentPage == m_intQOZNum)
                        {
                            p_objPrintPageArg.HasMorePages = false;
                        }
                        return;
                    }
                    else
                    {
                        // A false flag asks for no new sheet. Y returns to 120, the page number
                        // advances, the flag flips back to true, and the loop keeps drawing onto
                        // this same Graphics.
                        this.m_intYPos = 120;
                        this.m_intCurrentPage++;
                        m_blnQO = !m_blnQO;
                    }

                }
            }

            //打印签名
            Font signFont = new Font("", 6f);
            while (this.m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                // With the flag false, the signatures are drawn 1024 units below m_intYPos; both
                // branches still advance y by 15.
                if (m_blnQO)
                {
                    this.m_objPrintLineContext.m_mthPrintNextSign(40,
                        this.m_intYPos,
                        p_objPrintPageArg.Graphics, signFont);
                    this.m_intYPos += 15;
                }
                else
                {
                    this.m_objPrintLineContext.m_mthPrintNextSign(40,
                        this.m_intYPos + 1024,
                        p_objPrintPageArg.Graphics, signFont);
                    this.m_intYPos += 15;
                }
            }
            //绘出打印结束的边线
            this.m_mthPrintFoot(p_objPrintPageArg);
        }

        /// <summary>
        /// Set by m_mthGetPrintMarkConfig; it is static, so every instance shares the last value
        /// read.
        /// </summary>
        public static bool m_blnIsPrintMark = false;
        /// <summary>
        /// 打印页尾
        /// </summary>
        private void m_mthPrintFoot(System.Drawing.Printing.PrintPageEventArgs e)
        {


            // With x at 20, the label is drawn at 365 and the page number at 405, both 90 units
            // above the page's bottom edge.
            float x = 20;
            System.Drawing.Font font2 = new Font("宋体", 12f);

            e.Graphics.DrawString("第      页", font2,
                System.Drawing.Brushes.Black, (385 - x), e.PageBounds.Height - 90);

            e.Graphics.DrawString(m_intCurrentPage.ToString(), font2,
                System.Drawing.Brushes.Black, (425 - x), e.PageBounds.Height - 90);

        }


        /// <summary>
        /// 打印表头
        /// </summary>
        private void m_mthPrintHeader(System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Font font1 = new Font("SimSun", 18, FontStyle.Bold);
            System.Drawing.Font font2 = new Font("SimSun", 12);

            // Only one rule is drawn, from x 40 to 767 at y 115. It lies between the patient row
            // at y 90 and the body start of 120 used after a page break.
            e.Graphics.DrawLine(new System.Drawing.Pen(Brushes.Black), 40, 115, 767, 115);
        }


         //基本信息
        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Font font1 = new Font("SimSun", 14, FontStyle.Bold);
            System.Drawing.Font font4 = new Font("SimSun", 16, FontStyle.Bold);

            // For the GanZhou derive version the hjalriria name is drawn at (245, 30) instead of
            // the code 12 position, (300, 30).
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.GanZhou))
            {
                e.Graphics.DrawString(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, font4,
                this.m_slbBrush, 245, 30);
            }
            else
            {
                //医院名称
                e.Graphics.DrawString(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, font4,
                this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(12));
            }

            //病历类型名称
            e.Graphics.DrawString("        病   历        ", font4,
                this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(13));


          
            //基本信息
            e.Graphics.DrawString("姓名：", m_fotSmallFont,
                this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(2));

            // Patient fields are read directly from m_objPrintInfo. Each value sits at the code
            // after its label, for example label code 2 and value code 3.
            e.Graphics.DrawString(
                this.m_objPrintInfo.m_strPatientName, m_fotSmallFont,
                this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(3));

            e.Graphics.DrawString("性别：", m_fotSmallFont,
                this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(4));

            e.Graphics.DrawString(
                this.m_objPrintInfo.m_strSex, m_fotSmallFont,
                this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(5));

            e.Graphics.DrawString("年龄：", m_fotSmallFont,
                this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(6));

            e.Graphics.DrawString(
                this.m_objPrintInfo.m_strAge, m_fotSmallFont,
                this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(7));

            e.Graphics.DrawString("科室：", m_fotSmallFont,
                this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(8));

            e.Graphics.DrawString(
                this.m_objPrintInfo.m_strDeptName, m_fotSmallFont,
                this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(9));

            e.Graphics.DrawString("床号：", m_fotSmallFont,
                this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(10));

            e.Graphics.DrawString(
                this.m_objPrintInfo.m_strBedName, m_fotSmallFont,
                this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(11));

            e.Graphics.DrawString("住院号：", m_fotSmallFont,
                this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(0));

            // The number printed is m_strHISInPatientID, not m_strInPatentID, which decides
            // whether the database is read.
            e.Graphics.DrawString(this.m_objPrintInfo.m_strHISInPatientID, m_fotSmallFont,
                this.m_slbBrush, m_objPageSetting.m_getCoordinatePoint(1));
        }



        /// <summary>
        /// 结束打印
        /// </summary>
        private void m_mthEndPrintSub(System.Drawing.Printing.PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// 当打印结束后
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            //重置打印有关的成员
            this.m_objPrintLineContext.m_mthReset();
            // Y returns to 130 here, while the field starts at 205, so only the first job of an
            // instance starts its first page at 205. The m_mthReset call above needs a context
            // already built by m_mthSetPrintContent.
            this.m_intYPos = 130;
            m_intIsMark = 0;
            this.m_intCurrentPage = 1;
        }

        /// <summary>
        /// 绘制带标题的表格框
        /// </summary>
        public static void m_mthDrawRect(string p_strtitle, int p_intStartY, int p_intEndY, System.Drawing.Graphics p_objGri)
        {
            // Draws a box from x 40 to 780 between the two y values, with inner dividers at x 130
            // and at m_intCloin3X, and the title 2 units below the top edge at x 40. Because
            // m_intCloin3X is static, changing it moves the divider for every caller.
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black);
            p_objGri.DrawLine(pen, 40, p_intStartY, 780, p_intStartY);
            p_objGri.DrawLine(pen, 40, p_intEndY, 780, p_intEndY);
            p_objGri.DrawLine(pen, 40, p_intStartY, 40, p_intEndY);
            p_objGri.DrawLine(pen, 130, p_intStartY, 130, p_intEndY);
            p_objGri.DrawLine(pen, 780, p_intStartY, 780, p_intEndY);
            p_objGri.DrawLine(pen, m_intCloin3X, p_intStartY, m_intCloin3X, p_intEndY);
            p_objGri.DrawString(p_strtitle, new System.Drawing.Font("宋体", 10.5f),
                System.Drawing.Brushes.Black, 40, p_intStartY + 2);
        }

        #endregion

        #region Data member
        /// <summary>
        /// 是否加载Data Source
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Stays set until m_mthInitPrintContent or m_mthSetPrintContent(object) runs; while it is
        /// set, m_objGetPrintInfo loads the record lazily.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// 打印页码
        /// </summary>
        private int m_intCurrentPage = 1;

        /// <summary>
        /// Register ID that keys both the database read and the first-print-date update.
        /// </summary>
        string m_strRegisterID = string.Empty;
        /// <summary>
        /// 纵行
        /// </summary>
        private int m_intYPos = 205;
        /// <summary>
        /// 上下
        /// </summary>
        private int m_intQOType = 1;
        public static int m_intStartY = 0;
        public static int m_intEndY = 0;
        /// <summary>
        /// Middle divider x used by m_mthDrawRect; it is public static, so all instances share it.
        /// </summary>
        public static int m_intCloin3X = 455;
        public static int m_intCloinWidth = 325;

        #endregion

        #region 打印内容
        /// <summary>
        /// 公共内容
        /// </summary>
        private abstract partial class clsPrintInPatientCaseInfo : jalmeDor.Ana.Print.Tool.clsPrintLineBase
        {
            /// <summary>
            /// Section printers receive the current content and print info through the
            /// m_ObjPrintLineInfo setter, not through a constructor.
            /// </summary>
            protected jalmeDor.Emr.ValueObject.clsInPatientCaseHistoryContent m_objContent;//当前住院病历
            protected jalmeDor.Emr.ValueObject.clsPrintInfo_InPatientCaseHistory m_objPrintInfo;//打印信息
            /// <summary>
            /// Static, so one flag is shared by every section printer of every record.
            /// </summary>
            public static bool m_blnHasPrintPic = false;
            public int m_intCurrentPic = 0;

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    // The getter returns the inherited more-lines flag, not the pair given to the
                    // setter.
                    return this.m_blnHaveMoreLine;
                }

                set
                {
                    // A null assignment keeps the previous content and print info.
                    if (value == null)
                    {
                        return;
                    }
                    // The value must be an object array with content at index 0 and print info at
                    // index 1, as m_mthSetPrintContent builds it; any other shape throws on the
                    // cast.
                    this.m_objContent = (jalmeDor.Emr.ValueObject.clsInPatientCaseHistoryContent)((
                        (object[])value)[0]);
                    this.m_objPrintInfo = (jalmeDor.Emr.ValueObject.clsPrintInfo_InPatientCaseHistory)
                        ((((object[])value)[1]));


                }


            }

        }


        #endregion
    }
}
