/*
 * Lays out an inpatient admission record and hands it, page by page, to a print preview dialog.
 * Print data either comes from the caller through m_mthSetPrintContent(object) or is reloaded
 * through clsBaseCaseHistoryDomain in m_mthInitPrintContent. Either way, the private
 * m_mthSetPrintContent builds a clsPrintContext holding one nested section printer for each part
 * of the record, and each printer is fed the same content and print info. The page handlers keep
 * asking the context for its next line while sharing one Y position. When Y nears the bottom they
 * start a new page, and once everything is printed they draw the record signs and a page footer.
 * Static fields (m_blnQO, m_blnIsPrintMark, m_dtmCreatDate and the sections' m_blnHasPrintPic)
 * carry state between the outer class and the section printers. The expected order is
 * m_mthInitPrintTool, then begin print, one page call per page, and end print, which resets every
 * section and counter for the next run.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Control;
using jalmeDor.Emr.PatientManage.Gui;


using jalmeDor.Pub.PrintPreview;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// 入院记录打印
    /// </summary>
    public class clsInPatientCaseHistory_OBDATIXPrintTool : infPrintRecord
    {
        public clsInPatientCaseHistory_OBDATIXPrintTool()
        {
        }
        /// <summary>
        /// Left margin added to each section printer's own m_intRecBaseX (20) when it places a
        /// section title, so titles start at X 50. The menstrual history section also uses it as
        /// the Y step after its short summary line.
        /// </summary>
        private const   int m_intRecBaseX = 30;
        public static bool m_blnQO = true;
        private int m_intIsMark = 0;
        /// <summary>
        /// Page count at which m_mthPrintPageSubQO stops the run. It is refreshed from the preview
        /// dialog's m_nudView maximum each time a content page is requested with a print type other
        /// than 1.
        /// </summary>
        private int m_intQOZNum = 0;
        /// <summary>
        /// Chooses how each section loads its text. True makes the section call
        /// m_mthSetContextWithCorrectBefore with the first print time and add the reported
        /// modifying users as a sign; false makes it call m_mthSetContextWithAllCorrect. The field
        /// is static, so the last value set applies to every instance and section.
        /// </summary>
        public static bool m_blnIsPrintMark =false;

        #region PrintSetting

        /// <summary>
        /// The preview dialog that raised the latest content event. It stays null until the first
        /// content page is requested, and while it is null m_mthPrintPage(object) uses the plain
        /// layout.
        /// </summary>
        private frmPrintPreviewDialogPF frmPf;
        /// <summary>
        /// 根据系统配置获得打印格式
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            //3、打印水印
            //启用 0 禁用 1
            string strTemp = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Reads setting 3012 for the current hjalriria ID. Only the exact string "0" turns
            // marking off; any other result, including an empty string or null, turns it on.
            if (strTemp == "0")
            {
                m_blnIsPrintMark = false;
                return;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }
        #endregion
        #region Private Field

        /// <summary>
        /// Created by m_mthInitPrintContent only when the print info carries a non-empty in-patient
        /// ID. m_mthEndPrint uses it under a condition that includes the same test, so it is only
        /// used after such a load.
        /// </summary>
        private clsBaseCaseHistoryDomain m_objRecordsDomain;

        /// <summary>
        /// Holds the patient header fields, the record content, the pictures and the first-print
        /// data. The title block, the end-of-print update and, through the array given to the
        /// context, every section printer read it.
        /// </summary>
        private   clsPrintInfo_InPatientCaseHistory m_objPrintInfo;
        /// <summary>
        /// Record creation date, copied from the content whenever a section printer receives its
        /// print data. The patient header prints it as the history collection date. Being static,
        /// it holds the value from the most recent record handed to any section.
        /// </summary>
        public static  DateTime m_dtmCreatDate = new DateTime();

        //患者信息打印内容容器
        private clsPrintContext m_objPrintLineContext;

        #region 定义打印字体

        //定义标题
        private Font m_fotTitleFont;
        //定义表头
        private Font m_fotHeaderFont;
        //医院名称
        private Font m_fotHjalririaFont;
        // 医院名称
        private Font m_fotChildFont;
        //子标题字体
        public static Font m_fotItemHead ;
        //小字体
        private Font m_fotSmallFont;

        /// <summary>
        /// Pen and brush are created in m_mthInitPrintTool and released in m_mthDisposePrintTools.
        /// m_slbBrush is the brush for every string in the title block.
        /// </summary>
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        #endregion

        /// <summary>
        /// Stays true until the caller hands content in directly. While it is true,
        /// m_objGetPrintInfo loads from the database and m_mthEndPrint may record the first print
        /// date.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Cleared by both content setters, so m_objGetPrintInfo triggers at most one load.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Print type captured from the preview dialog. With 2, the first page is drawn with
        /// m_blnQO true; any other value starts that page with it false.
        /// </summary>
        private int m_intQOType = 1;
        /// <summary>
        /// Register ID passed to the domain calls, both for loading the record and for saving its
        /// first print date.
        /// </summary>
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// Page number printed in the footer, counted from 1. It grows at each page break and
        /// returns to 1 at end of print.
        /// </summary>
        private int m_intCurrentPage = 1;
        /// <summary>
        /// Current vertical drawing position, shared by the page loop and every section through ref
        /// parameters. It starts at 205, returns to 120 after a page break and to 130 after a run.
        /// The patient header section overwrites it with 120 when it prints.
        /// </summary>
        private int m_intYPos = 205;

        /// <summary>
        /// Supplies the fixed title-block coordinates. It is created in m_mthInitPrintTool, which
        /// must therefore run before any page is drawn.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;

        #endregion

        #region Public Field

        /// <summary>
        /// 初始化打印界面(用于查询打印时候,需要根据注册号重新查询界面内容)
        /// 1、如果从外面直接赋值过来的,那么本类,不需要在获取界面值,而是使用从新页面赋值过来的值
        /// 2、如果通过从数据库查出来的,那么,根据传过来的ID查询出来就可以了,其中,ID有两种情况
        /// (1)从首页过来,ID是住院ID(2)从入院记录过来,ID是注册ID
        /// 3、需要更改界面设计,使责任医生也可以调用本窗体(非界面设置问题)
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared first, so a later m_objGetPrintInfo call will not repeat the load, whether
            // or not this call gets past the check below.
            this.m_blnWantInit = false;
            // 第一步:如果界面时序不对,则这个判断应该不成立,以后需要用专门操作日志的判断来处理
            if (this.m_objPrintInfo == null)
            {
                // Without print info there is nothing to load or lay out, so the method only
                // reports and leaves the existing context as it was.
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // The record is reloaded only when the print info carries an in-patient ID. The domain
            // call fills the content, pictures, first print date and first-print flag by reference
            // directly into the print info. With an empty ID, the content already in the print
            // info is laid out as it is.
            if (this.m_objPrintInfo.m_strInPatentID != "")
            {
                m_objRecordsDomain = new clsBaseCaseHistoryDomain(enmBaseCaseHistoryTypeInfo.InPatientCaseHistoryType);
                this.m_objRecordsDomain.m_lngGetPrintInfo(this.m_strRegisterID, DateTime.MinValue, ref this.m_objPrintInfo.m_objContent, ref this.m_objPrintInfo.m_objPicValueArr, ref this.m_objPrintInfo.m_dtmFirstPrintDate, ref this.m_objPrintInfo.m_blnIsFirstPrint);
            }
            // Rebuilds the section context from whatever content now sits in the print info. Begin
            // print calls this, so each run starts with new section printers.
            this.m_mthSetPrintContent((jalmeDor.Emr.ValueObject.clsInPatientCaseHistoryContent)this.m_objPrintInfo.m_objContent, this.m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// Entry point for callers that already hold print info. It moves the tool off the database
        /// path, stores the object and builds the section context at once. The argument is expected
        /// to be a clsPrintInfo_InPatientCaseHistory, checked by its type name.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            this.m_blnWantInit = false;
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InPatientCaseHistory")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // From here on, m_objGetPrintInfo skips loading and m_mthEndPrint does not write the
            // first print date.
            this.m_blnIsFromDataSource = false;
            this.m_objPrintInfo = (clsPrintInfo_InPatientCaseHistory)p_objPrintContent;
            this.m_mthSetPrintContent((jalmeDor.Emr.ValueObject.clsInPatientCaseHistoryContent)this.m_objPrintInfo.m_objContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// 获取打印界面
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // On the database path the load happens lazily, on the first request. Once
            // m_blnWantInit is cleared, the stored print info is returned as it is.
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

            // A record without content yields null, which the caller receives as nothing to print.
            if (this.m_objPrintInfo.m_objContent == null)
            {
                return null;
            }

            return this.m_objPrintInfo;
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Creates the fonts, pen, brush and coordinate helper used by the title block, and must be
        /// called before the first page. m_fotItemHead is static, so a second instance replaces the
        /// font created by the first.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            this.m_fotTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            this.m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotItemHead = new Font("SimSun", 12, FontStyle.Bold);
            this.m_fotSmallFont = new Font("SimSun", 12);
            this.m_fotHjalririaFont = new Font("宋体",15, FontStyle.Bold);
            this.m_fotChildFont = new System.Drawing.Font("黑体", 15);
            this.m_GridPen = new Pen(Color.Black, 2);
            this.m_slbBrush = new SolidBrush(Color.Black);
            this.m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// Releases objects created by m_mthInitPrintTool; drawing the title block afterwards would
        /// use released objects.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            this.m_fotTitleFont.Dispose();
            this.m_fotHeaderFont.Dispose();
            this.m_fotSmallFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        /// <summary>
        /// The argument is cast to PrintEventArgs. Begin print reloads the content and rebuilds the
        /// sections, so any layout state left over from before is replaced.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Chooses the layout for the page. Before any preview dialog is known, or when its print
        /// type is 1, the plain layout prints every page; otherwise m_mthPrintPageSubQO alternates
        /// m_blnQO between pages.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            if (this.frmPf != null && this.frmPf.M_intPrintType != 1)
            {
                this.m_mthPrintPageSubQO((PrintPageEventArgs)p_objPrintArg);
            }
            else
            {
                this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
            }
        }

        /// <summary>
        /// Resets all layout state first. Then, only if the record was loaded from the database,
        /// has an in-patient ID, was not cancelled and this is its first print, it stores the first
        /// print date together with the open date formatted as yyyy-MM-dd HH:mm:ss.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
            if (this.m_blnIsFromDataSource && this.m_objPrintInfo.m_strInPatentID != "" && ((PrintEventArgs)p_objPrintArg).Cancel == false && this.m_objPrintInfo.m_blnIsFirstPrint)
            {
                this.m_objRecordsDomain.m_lngUpdateFirstPrintDate(this.m_strRegisterID, this.m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), this.m_objPrintInfo.m_dtmFirstPrintDate);
            }
        }
        #endregion

        /// <summary>
        /// Opens a modal preview dialog wired to this tool's begin, end, content and frame
        /// handlers; from then on the dialog drives the whole print cycle through them.
        /// </summary>
        public void m_mthPrintPage()
        {
            frmPrintPreviewDialogPF previewForm = new frmPrintPreviewDialogPF();
            previewForm.m_evtBeginPrint += new PrintEventHandler(this.frmPreview_m_evtBeginPrint);
            previewForm.m_evtEndPrint += new PrintEventHandler(this.frmPreview_m_evtEndPrint);
            previewForm.m_evtPrintContent += new PrintPageEventHandler(this.frmPreview_m_evtPrintContent);
            previewForm.m_evtPrintFrame += new PrintPageEventHandler(this.frmPreview_m_evtPrintFrame);
            previewForm.ShowDialog();
        }

        void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            this.m_mthBeginPrint(e);
        }

        void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            this.m_mthEndPrint(e);
        }

        void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // The sender is kept so m_mthPrintPage(object) can read its print type. For types
            // other than 1, the page limit and type are refreshed from the dialog on every content
            // page, and the dialog's decimal maximum is converted to an int.
            this.frmPf = (frmPrintPreviewDialogPF)sender;
            if (this.frmPf.M_intPrintType != 1)
            {
                m_intQOZNum = Convert.ToInt32(this.frmPf.m_nudView.Maximum);
                m_intQOType = this.frmPf.M_intPrintType;
            }
            this.m_mthPrintPage(e);
        }

        /// <summary>
        /// Frame events redraw only the title block, at the same coordinates the content pages use.
        /// </summary>
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            this.m_mthPrintTitleInfo(e);
        }
        #region "入院记录打印"
        /// <summary>
        /// 设置打印内容
        /// </summary>
        private void m_mthSetPrintContent(clsInPatientCaseHistoryContent p_objContent, DateTime p_dtmFirstPrintDate)
        {
            // 第一步:定义页面内容
            this.m_objPrintLineContext = new clsPrintContext(
                //患者基本信息打印格式
                new clsPrintPatientFixInfo(),
                //患者住院主诉
                new clsPrintInPatientCaseMain(),
                //患者现病史
                new clsPrintInPatientCaseCurrent(),
                //患者既往史
                new clsPrintInPatientBeforetimeStatus(),
                //患者个人史
                new clsPrintInPatientOwenStatus(),
                //患者婚姻史
                new clsPrintInPatientMarriageStatus(),
                //患者月经生育史
                new clsPrintInPatientCaseCatameniaHistory(),
                //患者家族史
                new clsPrintInPatientFamilyStatus(),

                //体温
                new clsPrintTemperatureStatus(),
                //脉搏
                new clsPrintPulseStatus(),
                //呼吸
                new clsPrintBreathStatus(),
                //血压
                new clsPrintBloodPressureStatus(),

                //患者体格检查
                new clsPrintInPatientBodyChekcContentStatus(),
                new clsPrintInPatientProfessionalStatus(),
                //患者辅助检查
                new clsPrintInPatientLabStatus(),
                //初步诊断
                new clsPringPriDiagnose(),

                //手写签名信息
                new clsPrintHandworkSign(),

                //图片信息
                new clsPrintPic()
                );
            //第二步:定义刷新时间和密级
            this.m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // Each section receives this two-element array of cleaned content and print info.
            // m_objChangePrintTextColor edits the content's XML fields in place, so the content
            // object held by the print info carries the replaced XML afterwards.
            this.m_objPrintLineContext.m_ObjPrintLineInfo = new object[2] { m_objChangePrintTextColor(p_objContent), this.m_objPrintInfo };
            this.m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        /// <summary>
        /// 改变XML中字体颜色
        /// </summary>
        /// <param name="p_objclsInPatientCase"></param>
        /// <returns></returns>
        private clsInPatientCaseHistoryContent m_objChangePrintTextColor(clsInPatientCaseHistoryContent p_objclsInPatientCase)
        {
            // Null content passes through as null; the sections then take their null-content
            // branches and print nothing.
            if (p_objclsInPatientCase == null)
            {
                return null;
            }

            // Every XML field of the record goes through m_strReplaceWhiteToBlack and is written
            // back into the same object, so the method returns the very instance it received.
            clsXML_DataGrid objXmlGrid = new clsXML_DataGrid();
            // 既往史
            p_objclsInPatientCase.m_strBeforetimeStatusXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBeforetimeStatusXML);
            // 血压
            p_objclsInPatientCase.m_strBloodPressureUnitXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBloodPressureUnitXML);
            // 呼吸
            p_objclsInPatientCase.m_strBreathXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBreathXML);
            // 确诊依据
            p_objclsInPatientCase.m_strConfirmReasonXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strConfirmReasonXML);
            p_objclsInPatientCase.m_strConfirmReasonXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strConfirmReasonXML);
            // 现病史
            p_objclsInPatientCase.m_strCurrentStatusXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strCurrentStatusXML);
            // 诊断
            p_objclsInPatientCase.m_strDiaXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strDiaXML);
            // 家族史
            p_objclsInPatientCase.m_strFamilyHistoryXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strFamilyHistoryXML);
            // 最后诊断
            p_objclsInPatientCase.m_strFinallyDiagnoseXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strFinallyDiagnoseXML);
            // 辅助检查
            p_objclsInPatientCase.m_strLabCheckXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strLabCheckXML);
            // 主诉
            p_objclsInPatientCase.m_strMainDescriptionXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMainDescriptionXML);
            // 婚姻史
            p_objclsInPatientCase.m_strMarriageHistoryXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMarriageHistoryXML);
            // 体格检查
            p_objclsInPatientCase.m_strMedicalXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMedicalXML);
            // 个人史
            p_objclsInPatientCase.m_strOwnHistoryXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strOwnHistoryXML);
            // 初步诊断
            p_objclsInPatientCase.m_strPrimaryDiagnoseXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strPrimaryDiagnoseXML);
            // 专科检查
            p_objclsInPatientCase.m_strProfessionalCheckXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strProfessionalCheckXML);
            // 脉搏
            p_objclsInPatientCase.m_strPulseXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strPulseXML);
            // 病程摘要
            p_objclsInPatientCase.m_strSummaryXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strSummaryXML);
            // 全身检查
            p_objclsInPatientCase.m_strSysXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strSysXML);
            // 体温
            p_objclsInPatientCase.m_strTemperatureXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strTemperatureXML);
            // 月经生育史
            p_objclsInPatientCase.m_strCatameniaHistoryXML = objXmlGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strCatameniaHistoryXML);
            return p_objclsInPatientCase;
        }


        /// <summary>
        /// 打印之前调用
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Each print run reloads and rebuilds the sections before the first page is drawn.
            this.m_mthInitPrintContent();
        }

        /// <summary>
        /// 打印页面时候调用,在此之前调用BeginPrint方法,在此之后调用EndPrint方法
        /// </summary>
        /// <param name="p_objPrintPageArg">打印页设置</param>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {

            // The plain layout always draws with labels, pictures and text at the tracked Y.
            m_blnQO = true;
            //打印第一页
            //1、打印标题信息
            this.m_mthPrintTitleInfo(p_objPrintPageArg);
            //2、打印表头信息
            this.m_mthPrintHeader(p_objPrintPageArg);

            //对内容不间断进行文字设计,并在到达边界处停止改页
            Font m_smfFont = new Font("", 10);
            // Each call lets the context print one line from its current section and advance
            // m_intYPos. The loop runs until every section reports that it has no more lines.
            while (this.m_objPrintLineContext.m_BlnHaveMoreLine == true)
            {
                this.m_objPrintLineContext.m_mthPrintNextLine(ref this.m_intYPos, p_objPrintPageArg.Graphics, m_smfFont);

                // The page ends once Y passes 100 units above the page bottom while content
                // remains; on a page 1169 units tall, that is any Y above 1069. Sections that lack
                // room add 500 to Y precisely to trip this test. The footer is drawn, Y restarts
                // at 120 below the header rule, and the method returns, so the next page call
                // resumes the same section.
                if (this.m_intYPos > p_objPrintPageArg.PageBounds.Height - 100 && this.m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    m_mthPrintFoot(p_objPrintPageArg);
                    p_objPrintPageArg.HasMorePages = true;
                    this.m_intYPos = 120;
                    m_intCurrentPage++;
                    return;
                }
            }
            //定义解密页和页脚
            Font m_fntSecurityFont = new Font("", 6);
            // Signs are drawn only after all lines are done, one every 15 units at X 40, on the
            // last page.
            while (this.m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                this.m_objPrintLineContext.m_mthPrintNextSign(40, this.m_intYPos, p_objPrintPageArg.Graphics, m_fntSecurityFont);
                this.m_intYPos = this.m_intYPos + 15;
            }
            m_mthPrintFoot(p_objPrintPageArg);

        }

        /// <summary>
        /// Runs the same loop as m_mthPrintPageSub, but pages alternate on m_blnQO. A break while
        /// m_blnQO is true ends the physical page; a break while it is false only resets Y, raises
        /// the counter and flips the flag, so the next logical page is drawn on the same Graphics.
        /// Example: with print type 3, page 1 starts with the flag false, so its labels are skipped
        /// and its text lands 1024 units lower. At its break the flag turns true, and page 2 is
        /// drawn normally before the physical page ends.
        /// </summary>
        private void m_mthPrintPageSubQO(PrintPageEventArgs p_objPrintPageArg)
        {
            // The starting state is chosen on page 1 only; later pages keep the value flipped at
            // each break.
            if (this.m_intCurrentPage == 1)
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

            //打印第一页
            //1、打印标题信息
            this.m_mthPrintTitleInfo(p_objPrintPageArg);
            //2、打印表头信息
            this.m_mthPrintHeader(p_objPrintPageArg);

            //对内容不间断进行文字设计,并在到达边界处停止改页
            Font m_smfFont = new Font("", 10);
            while ((this.m_objPrintLineContext.m_BlnHaveMoreLine == true))
            {
                this.m_objPrintLineContext.m_mthPrintNextLine(ref this.m_intYPos, p_objPrintPageArg.Graphics, m_smfFont);

                if (this.m_intYPos > p_objPrintPageArg.PageBounds.Height - 100 && this.m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    if (m_blnQO)
                    {
                        m_mthPrintFoot(p_objPrintPageArg);
                        //标准版打印需要多一页
                        p_objPrintPageArg.HasMorePages = true;
                        this.m_intYPos = 120;
                        m_intCurrentPage++;
                        m_blnQO = !m_blnQO;
                        // Stops the run once the counter reaches the page count read from the
                        // dialog, even if sections still have lines.
                        if (m_intCurrentPage == m_intQOZNum)
                        {
                            p_objPrintPageArg.HasMorePages = false;
                        }
                        return;
                    }
                    // No footer and no new physical page here. The flipped flag makes the
                    // following content draw at the normal Y on this same page.
                    this.m_intYPos = 120;
                    m_intCurrentPage++;
                    m_blnQO = !m_blnQO;
                }
            }
            //定义解密页和页脚
            Font m_fntSecurityFont = new Font("", 6);
            while (this.m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                // Signs follow the current flag: while it is false, they go 1024 units below Y,
                // like the section text.
                if (m_blnQO)
                {
                    this.m_objPrintLineContext.m_mthPrintNextSign(40, this.m_intYPos, p_objPrintPageArg.Graphics, m_fntSecurityFont);
                    this.m_intYPos = this.m_intYPos + 15;
                }
                else
                {
                    this.m_objPrintLineContext.m_mthPrintNextSign(40, this.m_intYPos + 1024, p_objPrintPageArg.Graphics, m_fntSecurityFont);
                    this.m_intYPos = this.m_intYPos + 15;
                }
            }

            m_mthPrintFoot(p_objPrintPageArg);
        }


        /// <summary>
        /// 打印完毕调用
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            this.m_mthResetWhenEndPrint();
        }


        #endregion

        #region "打印界面方法"
        /// <summary>
        /// 打印完之后重置字段
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            //二.打印完成之后
            //打印内容上下文字段设置
            this.m_objPrintLineContext.m_mthReset();
            // Counters go back to their first-page values, so a second print from the same preview
            // starts at page 1.
            this.m_intYPos = 130;
            this.m_intIsMark = 0;
            this.m_intCurrentPage = 1;

        }
        /// <summary>
        /// Draws the page label 90 units above the page bottom and puts the current number inside
        /// its blank space. With xshift 20, they sit at X 365 and X 405.
        /// </summary>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            float xshift = 20f;
            Font _CNormalText = new System.Drawing.Font("宋体", 12);
            e.Graphics.DrawString("第      页", _CNormalText, Brushes.Black, 385f - xshift, e.PageBounds.Height - 90);
            e.Graphics.DrawString(m_intCurrentPage.ToString(), _CNormalText, Brushes.Black, 425f - xshift, e.PageBounds.Height - 90);
        }

        /// <summary>
        /// 打印每一页的表头,住院记录,H1型号
        /// </summary>
        private void m_mthPrintHeader(PrintPageEventArgs e)
        {
            Font __mthPrintHeader_m_HeadFont1 = new Font(
                "SimSun", 18, System.Drawing.FontStyle.Bold);
            Font __mthPrintHeader_m_HeadFont2 = new Font(
                "SimSun", 12);
            // Draws a single horizontal rule at Y 115 from X 40 to 767, between the patient row at
            // Y 90 and the content start at 120.
            e.Graphics.DrawLine(new Pen(Brushes.Black), 40, 115, 767, 115);
        }

        /// <summary>
        /// Draws the hjalriria name, the record title and the patient row (name, sex, age,
        /// department, bed and in-patient number) at the points from m_objPageSetting. It needs the
        /// fonts and brush from m_mthInitPrintTool and a non-null m_objPrintInfo.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            Font m_fntInPatient_Temp = new System.Drawing.Font("SimSun", 14, FontStyle.Bold);

            Font m_fntCompanyFont = new Font("SimSun", 16, FontStyle.Bold);
            // For enmDeriveVersion.ZHYKDXY the hjalriria name is drawn at (245, 30). Otherwise it
            // goes at (300, 30) from the page setting.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ZHYKDXY))
            {
                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fntCompanyFont, m_slbBrush, 245, 30);
            }
            else
            {
                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fntCompanyFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName));
            }
          
            // The title string carries its own padding spaces and is drawn from the fixed point
            // (260, 60).
            e.Graphics.DrawString("        病   历        ", m_fntCompanyFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
         
            e.Graphics.DrawString("姓名：", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));

            e.Graphics.DrawString(this.m_objPrintInfo.m_strPatientName, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));

            e.Graphics.DrawString("性别：", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));

            e.Graphics.DrawString(this.m_objPrintInfo.m_strSex, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));
            e.Graphics.DrawString("年龄：", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age_Title));
            e.Graphics.DrawString(this.m_objPrintInfo.m_strAge, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age));
            e.Graphics.DrawString("科室：", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Name_Title));

            e.Graphics.DrawString(this.m_objPrintInfo.m_strDeptName, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Name));

            e.Graphics.DrawString("床号：", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));

            e.Graphics.DrawString(this.m_objPrintInfo.m_strBedName, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));
            e.Graphics.DrawString("住院号：", this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));

            e.Graphics.DrawString(this.m_objPrintInfo.m_strHISInPatientID, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));

        }


        #endregion

        #region Private Type
        /// <summary>
        /// 打印界面设计对象
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {

            }
            /// <summary>
            /// Maps an enmItemDefination value to a fixed point. The hjalriria name sits at Y 30,
            /// the title at 60 and the patient row at 90. Most X values are moved 20 left, but
            /// department and bed keep their raw X. Example: Name_Title gives (50, 90) and Name
            /// gives (100, 90). Items with no case, such as Page_Num, fall back to (400, 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                float xshift = 20f;

                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF(320f - xshift, 30);
                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(280 - xshift, 60);
                    case (int)enmItemDefination.Name_Title:
                        return new PointF(70f - xshift, 90);
                    case (int)enmItemDefination.Name:
                        return new PointF(120f - xshift, 90);
                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(210f - xshift, 90);
                    case (int)enmItemDefination.Sex:
                        return new PointF(260f - xshift, 90);
                    case (int)enmItemDefination.Age_Title:
                        return new PointF(290f - xshift, 90);
                    case (int)enmItemDefination.Age:
                        return new PointF(330f - xshift, 90);
                    case (int)enmItemDefination.Dept_Name_Title:
                        return new PointF(385f, 90);
                    case (int)enmItemDefination.Dept_Name:
                        return new PointF(435f, 90);
                    case (int)enmItemDefination.BedNo_Title:
                        return new PointF(540f, 90);
                    case (int)enmItemDefination.BedNo:
                        return new PointF(590f, 90);
                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(660f - xshift, 90);
                    case (int)enmItemDefination.InPatientID:
                        return new PointF(720f - xshift, 90);
                    default:
                        return new PointF(400, 400);
                }
            }
            /// <summary>
            /// Alternative table that puts the patient row at Y 100 and the two title items at X
            /// 330, on rows 60 and 90, using a 10-unit shift; Name_Title, for example, gives (40,
            /// 100).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                Font m_fntHjalriria = new System.Drawing.Font("宋体", 15);
                Font m_fntChild = new System.Drawing.Font("黑体", 15 + 3);
                float xshift = 10f;
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF(340f - xshift, 60);
                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(340f - xshift, 90);
                    case (int)enmItemDefination.Name_Title:
                        return new PointF(50f - xshift, 100f);
                    case (int)enmItemDefination.Name:
                        return new PointF(100f - xshift, 100f);
                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(175f - xshift, 100f);
                    case (int)enmItemDefination.Sex:
                        return new PointF(230f - xshift, 100f);
                    case (int)enmItemDefination.Age_Title:
                        return new PointF(270f - xshift, 100f);
                    case (int)enmItemDefination.Age:
                        return new PointF(325f - xshift, 100f);
                    case (int)enmItemDefination.Dept_Name_Title:
                        return new PointF(380f, 100f);
                    case (int)enmItemDefination.Dept_Name:
                        return new PointF(430f, 100f);
                    case (int)enmItemDefination.BedNo_Title:
                        return new PointF(545f, 100f);
                    case (int)enmItemDefination.BedNo:
                        return new PointF(595f, 100f);
                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(635f - xshift, 100f);
                    case (int)enmItemDefination.InPatientID:
                        return new PointF(710f - xshift, 100f);
                    default:
                        return new PointF(400, 400);
                }
            }

        }

        /// <summary>
        /// Keys for m_getCoordinatePoint. Both the callers and the switch cases cast members to
        /// int, so the values depend only on declaration order and stay consistent if members are
        /// reordered.
        /// </summary>
        private enum enmItemDefination
        {
            //病案号
            InPatientID_Title,
            //病案号
            InPatientID,
            //姓名
            Name_Title,
            //姓名
            Name,
            //性别
            Sex_Title,
            //性别
            Sex,
            //年龄
            Age_Title,
            //年龄
            Age,
            //科室
            Dept_Name_Title,
            //科室
            Dept_Name,
            //床号
            BedNo_Title,
            //床号
            BedNo,
            //表头---医院名称
            Page_HjalririaName,
            //表头---表名
            Page_Name_Title,
            //第  页数
            Page_Title,
            //当前页数
            Page_Num,
            //第
            Page_Of,
            //页数/
            Page_Count,
            //打印日期
            Print_Date_Title,
            //打印日期
            Print_Date,
            //记录日期
            RecordDate,
            //记录时间
            RecordTime,
            //记录内容
            RecordContent,
            //记录内容(签字)
            RecordSign1,
            //记录时间
            RecordSign2
        }

        /// <summary>
        /// Layout constants for a bordered chart. RightX is 792 and BottomY is 1125, the same
        /// numbers the section printers use as the picture row limit and as their overflow limit.
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 图表上边Y座标
            /// </summary>
            TopY = 250,
            /// <summary>
            /// 图表左边X坐标
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// 图表右边X坐标
            /// </summary>
            RightX = 40 + 752,
            /// <summary>
            /// 行间距
            /// </summary>
            RowStep = 25,
            /// <summary>
            /// 小行间距
            /// </summary>
            SmallRowStep = 25,
            /// <summary>
            /// 字符行数
            /// </summary>
            RowLinesNum = 32,
            /// <summary>
            /// 第一列标记距离表格左边的距离
            /// </summary>
            ColumnsMark1 = 35,
            /// <summary>
            /// 打钩时钩子相对上一行基准线的左移动
            /// </summary>
            CheckShift = 15,
            /// <summary>
            /// 底边向上的位移
            /// </summary>
            BottomLineShift = 15,
            /// <summary>
            /// 图表下边Y座标
            /// </summary>
            BottomY = 1125

        }

        /// <summary>
        /// A second set of layout constants. BottomY is 1024, equal to the offset sections add to Y
        /// when m_blnQO is false, and PrintWidth 750 equals their full-line width.
        /// </summary>
        private enum enmRectangleInfoInPatientCaseInfo
        {
            /// <summary>
            /// 图表上边Y座标
            /// </summary>
            TopY = 300,
            /// <summary>
            /// 图表左边X坐标
            /// </summary>
            LeftX = 25,

            /// <summary>
            /// 图表右边X坐标
            /// </summary>
            RightX = 25 + 172,

            /// <summary>
            /// 行间距
            /// </summary>
            RowStep = 7,
            /// <summary>
            /// 小行间距
            /// </summary>
            SmallRowStep = 20,

            /// <summary>
            /// 字符行数
            /// </summary>
            RowLinesNum = 32,

            /// <summary>
            /// 第一列标记距离表格左边的距离
            /// </summary>
            ColumnsMark1 = 35,

            /// <summary>
            /// 打钩时钩子相对上一行基准线的左移动
            /// </summary>
            CheckShift = 15,

            /// <summary>
            /// 底边向上的位移
            /// </summary>
            BottomLineShift = 15,

            //横向最后一条线
            BottomY = 1024,

            //医嘱内容一行的宽度
            PrintWidth = 750,
        }
        #endregion

        #region 入院记录每行打印操作实现
        #region 实体类

        /// <summary>
        /// 实体类
        /// </summary>
        private abstract class clsPrintInPatientCaseInfo : clsPrintLineBase
        {
            /// <summary>
            /// Index of the next picture to draw, so that a picture run which wrapped to a new row
            /// continues on the next call. Each section has its own copy, and it is cleared in the
            /// section's m_mthReset.
            /// </summary>
            public int m_intCurrentPic = 0;
            /// <summary>
            /// The setter takes the [content, print info] array assigned to the context and stores
            /// both parts; a null value leaves the previous data in place. It also copies the
            /// content's creation date into the outer static m_dtmCreatDate. The getter returns
            /// m_blnHaveMoreLine rather than the data.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    object[] objArr = (object[])value;
                    this.m_objContent = (jalmeDor.Emr.ValueObject.clsInPatientCaseHistoryContent)objArr[0];
                    this.m_objPrintInfo = (clsPrintInfo_InPatientCaseHistory)objArr[1];
                    if (this.m_objContent != null)
                    {
                        m_dtmCreatDate = this.m_objContent.m_dtmCreateDate;
                    }
                }
                get
                {
                    return this.m_blnHaveMoreLine;
                }
            }
          
            protected clsInPatientCaseHistoryContent m_objContent;
            protected clsPrintInfo_InPatientCaseHistory m_objPrintInfo;
            /// <summary>
            /// Static across all section instances. It is set once the last picture has been drawn,
            /// so later sections skip pictures, and the patient header section clears it each time
            /// it prints.
            /// </summary>
            public static bool m_blnHasPrintPic = false;
            /// <summary>
            /// Section-level left margin. It hides the outer constant of the same name, so titles
            /// add the outer one explicitly: 20 + 30 gives X 50.
            /// </summary>
            protected int m_intRecBaseX = 20;

            /// <summary>
            /// Base X of the patient header; its columns are offset from it to start at 80 and
            /// 370–380.
            /// </summary>
            protected int m_intPatientInfoX = 150;

            /// <summary>
            /// 打印图片
            /// </summary>
            /// <param name="p_objGrp"></param>
            /// <param name="p_intPosY"></param>
            protected void m_mthPrintPic(Graphics p_objGrp, ref int p_intPosY)
            {
                // Lays pictures in rows starting at X 30. The first picture's height serves as the
                // row height and its width as the minimum room needed for another picture. No row
                // may reach below Y 844. A null or empty array draws nothing and moves Y up by 20.
                if (this.m_objPrintInfo.m_objPicValueArr != null && this.m_objPrintInfo.m_objPicValueArr.Length > 0)
                {
                    int m_intHeight = this.m_objPrintInfo.m_objPicValueArr[0].intHeight;
                    int m_intWidth = this.m_objPrintInfo.m_objPicValueArr[0].intWidth;
                    // The 844 limit is separate from the page break. When a row of pictures would
                    // pass it, nothing is drawn, the section reports more to print and Y is pushed
                    // 500 down, so the pictures follow on the next page.
                    if (p_intPosY + m_intHeight > 844)
                    {
                        this.m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }
                    int dPosX = m_intRecBaseX + 10;
                    // Starts from m_intCurrentPic, so a call after a row wrap continues with the
                    // next unprinted picture.
                    for (int i = m_intCurrentPic; i < this.m_objPrintInfo.m_objPicValueArr.Length; i++)
                    {
                        // Each picture is decoded from its stored bytes. It is drawn only when
                        // m_blnQO is true, but X advances either way, so rows break at the same
                        // pictures.
                        MemoryStream ms = new System.IO.MemoryStream(this.m_objPrintInfo.m_objPicValueArr[i].m_bytImage);
                        Image objImage = new Bitmap(ms);
                        if (m_blnQO)
                        {
                            p_objGrp.DrawImage(objImage, dPosX, p_intPosY);
                        }
                        dPosX = dPosX +this.m_objPrintInfo.m_objPicValueArr[i].intWidth + 10;
                        // Wraps when another picture remains, the row is still inside 844, and the
                        // room left before X 792 is narrower than the first picture. Example: two
                        // 300-wide pictures move X to 340, then 650; 792 − 650 = 142 < 300, so a
                        // third picture starts a new row 20 below. Returning with
                        // m_blnHaveMoreLine true brings the section back for that row.
                        if (i + 1 < this.m_objPrintInfo.m_objPicValueArr.Length
                            && (p_intPosY + m_intHeight <= 844)
                            && (Convert.ToInt32(792 - dPosX) < m_intWidth ))
                        {
                            this.m_blnHaveMoreLine = true;
                            p_intPosY = p_intPosY + m_intHeight + 20;

                            dPosX = m_intRecBaseX + 10;
                            m_intCurrentPic = i +1;
                            return;
                        }
                        // Once the last index is reached, the whole set counts as printed for
                        // every section.
                        if (i + 1 == this.m_objPrintInfo.m_objPicValueArr.Length)
                        {
                            m_blnHasPrintPic = true;
                        }
                    }
                    // After the final row, Y moves below it with a 5-unit gap.
                    p_intPosY = p_intPosY + m_intHeight + 5;
                }
                else
                {
                    p_intPosY = p_intPosY - 20;
                }
            }
        }

        /// <summary>
        /// 打印患者基本信息
        /// </summary>
        private class clsPrintPatientFixInfo : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("", 10));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotFont = new System.Drawing.Font("SimSun", 16, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            /// <summary>
            /// Prints the whole patient header in one call and then reports no more lines. Rows are
            /// 25 apart from a fixed start at 120: title, then name/birthplace at 145,
            /// sex/occupation 170, age/education 195, married/admission date 220,
            /// nationality/history date 245, informant/address 270 and reliability/phone 295,
            /// leaving Y at 320. Each value is prefixed with spaces and drawn at its label's point,
            /// and an underline runs 14 below the row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
              
                // Ignores the incoming Y, so the header always starts just below the rule at 115.
                p_intPosY = 120 ;
                float m_intLineX = (float)m_intPatientInfoX + 60;
                float m_intLineY = (float)p_intPosY;
                float m_intLineWidth = 60;
                float m_intLineHeight = 50;
                 RectangleF rctTemp = new RectangleF(m_intLineX, m_intLineY,
                   m_intLineWidth, m_intLineHeight);
                if (m_blnQO)
                {
                    // The title and all labels below are drawn only while m_blnQO is true, but Y
                    // still advances, so the header takes the same space either way.
                    p_objGrp.DrawString("        入 院 记 录        ", m_fotFont, Brushes.Black, 230, p_intPosY);
                }
                p_intPosY = p_intPosY + 25;
                //姓名
                if (m_blnQO)
                {
                    p_objGrp.DrawString("      " + this.m_objPrintInfo.m_strPatientName, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);
                    p_objGrp.DrawString("姓名：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 +40, p_intPosY + 14, m_intPatientInfoX - 70 + 290, p_intPosY + 14);
                }
                m_intLineX = (float)m_intPatientInfoX + 370;
                if (this.m_objPrintInfo.m_strBirthplace.Length > 14)
                {
                    m_intLineY = p_intPosY - 6; 
                }
                else
                {
                    m_intLineY = p_intPosY;
                }

                m_intLineWidth = 240;
                m_intLineHeight = 50;
                rctTemp = new RectangleF(m_intLineX, m_intLineY,
                  m_intLineWidth, m_intLineHeight);
                //出生地
                if (m_blnQO)
                {

                    p_objGrp.DrawString("        " + this.m_objPrintInfo.m_strBirthplace, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 80 + 300, p_intPosY);
                    p_objGrp.DrawString("出生地：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 80 + 300, p_intPosY);
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 360, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);
                }
                p_intPosY = p_intPosY + 25;
                //性别
                if (m_blnQO)
                {
                    p_objGrp.DrawString("      " + this.m_objPrintInfo.m_strSex, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);
                    p_objGrp.DrawString("性别：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 +40, p_intPosY + 14, m_intPatientInfoX - 70 + 290, p_intPosY + 14);
                    //职业
                    p_objGrp.DrawString("      " + this.m_objPrintInfo.m_strOccupation, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);
                    p_objGrp.DrawString("职业：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 340, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);
                }
                p_intPosY = p_intPosY + 25;
                //年龄
                if (m_blnQO)
                {
                    // Null or empty fields print as blanks, so the label and underline still
                    // appear.
                    p_objGrp.DrawString((this.m_objPrintInfo == null) ? "" : ("      " + this.m_objPrintInfo.m_strAge), m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);
                    p_objGrp.DrawString("年龄：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 +40, p_intPosY + 14, m_intPatientInfoX - 70 + 290, p_intPosY + 14);
                    //文化程度
                    p_objGrp.DrawString((this.m_objContent == null || string.IsNullOrEmpty(this.m_objContent.m_strEducation)) ? "  " : ("          " + this.m_objContent.m_strEducation), m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);
                    p_objGrp.DrawString("文化程度：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 370, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);
                }
                p_intPosY = p_intPosY + 25;
                //婚否
                if (m_blnQO)
                {
                    p_objGrp.DrawString("      " + this.m_objPrintInfo.m_strMarried, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);
                    p_objGrp.DrawString("婚否：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 +40, p_intPosY + 14, m_intPatientInfoX - 70 + 290, p_intPosY + 14);
                    //如果入院日期不为空
                    if (this.m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
                    {
                        p_objGrp.DrawString("          " + this.m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy-MM-dd HH:mm  "), m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);
                        p_objGrp.DrawString("入院日期：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);
                        p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 370, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);
                    }
                    else
                    {
                        p_objGrp.DrawString("入院日期：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);
                        p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 370, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);
                    }
                }
                p_intPosY = p_intPosY + 25;
                //民族
                if (m_blnQO)
                {
                    p_objGrp.DrawString("      " + this.m_objPrintInfo.m_strNationality, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);
                    p_objGrp.DrawString("民族：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 +40, p_intPosY + 14, m_intPatientInfoX - 70 + 290, p_intPosY + 14);
                    // Uses the static creation date that the print-data setter copied from the
                    // content.
                    p_objGrp.DrawString("              " + clsInPatientCaseHistory_OBDATIXPrintTool.m_dtmCreatDate.ToString("yyyy-MM-dd HH:mm  "), m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);
                    p_objGrp.DrawString("病史采集日期：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 400, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);
                }
                p_intPosY = p_intPosY + 25;
                //病情陈述者
                if (m_blnQO)
                {
                    p_objGrp.DrawString((this.m_objContent == null || string.IsNullOrEmpty(this.m_objContent.m_strRepresentor)) ? "  " : ("           " + this.m_objContent.m_strRepresentor), m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);
                    p_objGrp.DrawString("病情陈述者：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 85, p_intPosY + 14, m_intPatientInfoX - 70 + 290, p_intPosY + 14);
                    p_objGrp.DrawString("      " + this.m_objPrintInfo.m_strHomeAddress, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);
                    p_objGrp.DrawString("地址：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 340, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);
                }
                //可靠程度
                p_intPosY = p_intPosY + 25;
                if (m_blnQO)
                {
                    p_objGrp.DrawString((this.m_objContent == null || string.IsNullOrEmpty(this.m_objContent.m_strCredibility)) ? "  " : ("           " + this.m_objContent.m_strCredibility), m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);
                    p_objGrp.DrawString("可靠程度：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 75, p_intPosY + 14, m_intPatientInfoX - 70 + 290, p_intPosY + 14);
                    p_objGrp.DrawString("          " + this.m_objPrintInfo.m_strHomePhone, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);
                    p_objGrp.DrawString("联系电话：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 370, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);
                }
                p_intPosY = p_intPosY + 25;
                // Clearing the shared picture flag here lets the picture-printing sections that
                // follow draw the pictures in this run.
                this.m_blnHaveMoreLine = false;
                m_blnHasPrintPic = false;
            }
            public override void m_mthReset()
            {
                // Returns the header to its printable state for the next run.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
            }
        }
        /// <summary>
        /// 打印主诉
        /// </summary>
        private class clsPrintInPatientCaseMain : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Chief complaint printer. It ends at once when the content is null or the plain text
            /// is empty. On its first call it draws the title at X 50 and loads the complete text
            /// into the rich-text context, with marks and a modifier sign when m_blnIsPrintMark is
            /// set. It then prints one line per call, 25 units apart, until the rich text runs out.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null || this.m_objContent.m_strMainDescription == "")
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    //标题
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("主诉：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool.m_intRecBaseX, p_intPosY);
                    }
                    // 如果主诉没有值
                    if (this.m_objContent != null && this.m_objContent.m_strMainDescriptionAll.Length == 0)
                    {
                        // An empty complete text ends the section right after its title, even when
                        // the plain field was filled.
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    // 设置标记和时间
                    if (m_blnIsPrintMark)
                    {
                        // Marked loading also takes the first print time, and the users it reports
                        // in m_ObjModifyUserArr are added as signs under the section's title.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            this.m_objContent == null ? "" : this.m_objContent.m_strMainDescriptionAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strMainDescriptionXML,
                            m_dtmFirstPrintTime,
                            this.m_objContent != null);
                        m_mthAddSign2("主诉：",
                            this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : this.m_objContent.m_strMainDescriptionAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strMainDescriptionXML);
                    }

                    //设置之后变为false
                    this.m_blnIsFirstPrint = false;
                }
                int m_j = 0;
                // Exactly one rich-text line is printed per call, and the page loop decides
                // between calls whether the page still has room.
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    // While m_blnQO is false, the line is drawn 1024 below the tracked Y, yet Y
                    // still advances by 25.
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    if (m_j == 0)
                    {
                        // Lines start at X 95, to the right of the title, and may be 675 wide.
                        this.m_objPrintContext.m_mthPrintLine(665 + 10, m_intRecBaseX + 75, p_intPosY + m_isyPOS, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + m_isyPOS, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    m_j++;
                }
                // More lines are reported only while the rich text has another line; that is what
                // keeps the page loop calling this section.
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
                // Rewinds the rich text and restores the first-call state, so the next run draws
                // the title and reloads the text.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }
        }

        /// <summary>
        /// 打印现病史
        /// </summary>
        private class clsPrintInPatientCaseCurrent : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private int intLine = 0;
		    private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Present illness printer, with the same flow as the chief complaint. The first line
            /// starts at X 105 with width 665, and later lines use the full width of 750 from X 20.
            /// intLine counts printed lines and is cleared together with the section.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
				if (this.m_objContent == null || this.m_objContent.m_strCurrentStatus == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

                if (this.m_blnIsFirstPrint)
                {
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("现病史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool.m_intRecBaseX, p_intPosY);

                    }

                    // 如果现病史没有值
                    if (this.m_objContent != null && this.m_objContent.m_strCurrentStatusXAll.Length == 0)
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    // 设置标记和时间
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            this.m_objContent == null ? "" : this.m_objContent.m_strCurrentStatusXAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strCurrentStatusXML,
                            m_dtmFirstPrintTime,
                            this.m_objContent != null);

                        m_mthAddSign2("现病史：",
                            this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : this.m_objContent.m_strCurrentStatusXAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strCurrentStatusXML);
                    }

                    //设置之后变为false
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    if (intLine == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 75 + 10, p_intPosY + m_isyPOS, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + m_isyPOS, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    intLine++;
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
                this.intLine = 0;
            }
        }

        /// <summary>
        /// 打印既往史
        /// </summary>
        private class clsPrintInPatientBeforetimeStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private int m_intTimes = 0;
		    private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Past history printer, with the same flow. m_intTimes picks between the indented
            /// first line (X 105, width 665) and full-width lines from X 20.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
				if (this.m_objContent == null || this.m_objContent.m_strBeforetimeStatus == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

                if (this.m_blnIsFirstPrint)
                {
                    //标题
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("既往史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool.m_intRecBaseX, p_intPosY);
                    }
                    // 如果既往史没有值
                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strBeforetimeStatusAll.Length == 0)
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

                    // 设置标记和时间
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            this.m_objContent == null ? "" : this.m_objContent.m_strBeforetimeStatusAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strBeforetimeStatusXML,
                            m_dtmFirstPrintTime,
                            this.m_objContent != null);

                        m_mthAddSign2("既往史：",
                            this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : this.m_objContent.m_strBeforetimeStatusAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strBeforetimeStatusXML);
                    }

                    //设置之后变为false
                    this.m_blnIsFirstPrint = false;
                }

                // While lines remain, one is printed and Y moves down 25; the check below then
                // tells the context whether this section needs another call.
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    if (m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 75 + 10, p_intPosY + m_isyPOS, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + m_isyPOS, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    this.m_intTimes++;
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
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }
        /// <summary>
        /// 打印个人史
        /// </summary>
        private class clsPrintInPatientOwenStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private int m_intTimes = 0;
		    private bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
				if (this.m_objContent == null || this.m_objContent.m_strOwnHistory == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

                if (this.m_blnIsFirstPrint)
                {
                    //标题
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("个人史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool.m_intRecBaseX, p_intPosY);
                    }
                    // 如果转入个人
                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strOwnHistoryAll.Length == 0)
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

                    // 设置标记和时间
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            this.m_objContent == null ? "" : this.m_objContent.m_strOwnHistoryAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strOwnHistoryXML,
                            m_dtmFirstPrintTime,
                            this.m_objContent != null);

                        m_mthAddSign2("个人史：",
                            this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : this.m_objContent.m_strOwnHistoryAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strOwnHistoryXML);
                    }

                    //设置之后变为false
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    if (m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 75 + 10, p_intPosY + m_isyPOS, p_objGrp);

                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + m_isyPOS, p_objGrp);

                    }
                    p_intPosY = p_intPosY + 25;
                    this.m_intTimes++;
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
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }
        /// <summary>
        /// 打印婚姻史
        /// </summary>
        private class clsPrintInPatientMarriageStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private int m_intTimes = 0;
		    private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Marriage history printer, built like the other history sections, with m_intTimes
            /// counting printed lines for the first-line indent.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
				if (this.m_objContent == null || this.m_objContent.m_strMarriageHistory == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

                if (this.m_blnIsFirstPrint)
                {
                    //标题
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("婚姻史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool.m_intRecBaseX, p_intPosY);
                    }
                    // 如果婚姻史没有值
                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strMarriageHistoryAll.Length == 0)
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

                    // 设置标记和时间
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            this.m_objContent == null ? "" : this.m_objContent.m_strMarriageHistoryAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strMarriageHistoryXML,
                            m_dtmFirstPrintTime,
                            this.m_objContent != null);

                        m_mthAddSign2("婚姻史：",
                            this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : this.m_objContent.m_strMarriageHistoryAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strMarriageHistoryXML);
                    }

                    //设置之后变为false
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    if (m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 75 + 10, p_intPosY + m_isyPOS, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + m_isyPOS, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    this.m_intTimes++;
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
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }
        /// <summary>
        /// 打印月经生育史
        /// </summary>
        private class clsPrintInPatientCaseCatameniaHistory : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private int intLine = 0;
		    private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Menstrual and childbearing history. It is skipped when the content is null,
            /// m_intSelectedMC is 0, or the patient's sex trims to 男. Otherwise it draws a title, a
            /// small stacked figure and a summary line, then the rest of the history text.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
				if (this.m_objContent == null || this.m_objContent.m_intSelectedMC == 0 || this.m_objPrintInfo.m_strSex.Trim() == "男")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

                //以下两行代码为了解决异常而添加, 判断当前的Y值加上相关字符的高度70(估计值), 用以比较是否超过相关标准.
                //通过实际测试, 此方法可保证上下内容的一致; 两个标记或者等价表达式(1125,常量)亦可换成中英文相关.
                if ((p_intPosY + 70) > 1125)
                {
                    // Example: at Y 1060, 1060 + 70 = 1130 > 1125, so Y becomes 1560, which trips
                    // the page-break test. Because the first-call flag is still set, the section
                    // starts again from its title on the next page.
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    //标题
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("月经生育史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool.m_intRecBaseX, p_intPosY);
                    }

                    string m_strLastCatameniaTime = "";
                    string m_strClosedAgeStr = string.Empty;//闭经年龄
                    int m_space = 12;    //内容和符号'日期'的距离
                    // The last-period date is used when selected. Otherwise, the age in
                    // m_strAMENIAAGE is used only when m_intSELECTEDAMENIAAGE is 1, so the two
                    // never both appear.
                    if (this.m_objContent.m_intSELECTEDLASTCATAMENIATIME == 1)
                    {
                        m_strLastCatameniaTime =
                            this.m_objContent.m_dtmLastCatameniaTime.ToString("yyyy年M月d日") + "，";
                    }
                    else
                    {
                        if(this.m_objContent.m_intSELECTEDAMENIAAGE == 1)
                        {
                            m_strClosedAgeStr = this.m_objContent.m_strAMENIAAGE;
                        }
                    }

                    // The 18 spaces after the first-period text leave room for the stacked figure
                    // drawn between X 172 and 232.
                    string m_strTemp = this.m_objContent.m_strFirstCatamenia + "                  "
                         + m_strLastCatameniaTime + this.m_objContent.m_strCatameniaCase;
                    if (!string.IsNullOrEmpty(m_strClosedAgeStr))//闭经年龄
                    {
                        m_strTemp += "闭经年龄：" + m_strClosedAgeStr + "；";
                    }
                    if (m_blnQO)
                    {
                        // Draws a 60-unit bar from X 172 to 232 at Y+10 (20 + 140 + 12 = 172).
                        // m_strCatameniaLastTime goes above it and m_strCatameniaCycle below it,
                        // both at X 182 in 8-point type.
                        p_objGrp.DrawLine(new Pen(Brushes.Black),
                            m_intRecBaseX + 140 + m_space, p_intPosY + 10, m_intRecBaseX + 200 + m_space, p_intPosY + 10);
                        p_objGrp.DrawString(this.m_objContent.m_strCatameniaLastTime, new System.Drawing.Font("", 8f), Brushes.Black,
                            m_intRecBaseX + 150 + m_space, p_intPosY - 5);
                        p_objGrp.DrawString(this.m_objContent.m_strCatameniaCycle, new System.Drawing.Font("", 8f),
                            Brushes.Black, m_intRecBaseX + 150 + m_space, p_intPosY + 13);
                    }
                    // 如果月经生育史没有值
                    if (this.m_objContent.m_strCatameniaHistory.Length == 0)
                    {
                        // With no further history, the summary line is drawn directly at X 138,
                        // and Y advances by 30 (the outer margin constant) instead of the usual
                        // 25.
                        if (m_blnQO)
                        {
                            p_objGrp.DrawString(m_strTemp, p_fntNormalText, Brushes.Black, m_intRecBaseX + 110 + 8, p_intPosY);

                        }
                        p_intPosY = p_intPosY + clsInPatientCaseHistory_OBDATIXPrintTool.m_intRecBaseX;
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    // 设置标记和时间
                    if (m_blnIsPrintMark)
                    {
                        // The summary string is put in front of the complete history so both wrap
                        // as one text. Its first line starts at X 138, to follow the title and
                        // figure.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            m_strTemp + m_objContent.m_strCatameniaHistoryAll,
                            m_objContent.m_strCatameniaHistoryXML,
                           m_dtmFirstPrintTime,
                            true);

                        m_mthAddSign2("月经生育史",
                            this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                           m_strTemp + m_objContent.m_strCatameniaHistoryAll,
                            m_objContent.m_strCatameniaHistoryXML);
                    }

                    //设置之后变为false
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    if (intLine == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(650, m_intRecBaseX + 118, p_intPosY + m_isyPOS, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + m_isyPOS, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    intLine++;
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
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.intLine = 0;

            }
        }
        /// <summary>
        /// 打印家族史
        /// </summary>
        private class clsPrintInPatientFamilyStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private int m_intTimes = 0;
		    private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Family history printer. Its lines are 20 apart instead of the 25 used by the other
            /// history sections.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
				if (this.m_objContent == null || this.m_objContent.m_strFamilyHistory == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

                if (this.m_blnIsFirstPrint)
                {
                    //标题
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("家族史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool.m_intRecBaseX, p_intPosY);
                    }

                    // 如果转入家族不是0
                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strFamilyHistoryAll.Length == 0)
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

                    // 设置标记和时间
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            this.m_objContent == null ? "" : this.m_objContent.m_strFamilyHistoryAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strFamilyHistoryXML,
                            m_dtmFirstPrintTime,
                            this.m_objContent != null);

                        m_mthAddSign2("家族史：",
                            this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : this.m_objContent.m_strFamilyHistoryAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strFamilyHistoryXML);
                    }

                    //设置之后变为false
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    if (m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 75 + 10, p_intPosY + m_isyPOS, p_objGrp);

                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + m_isyPOS, p_objGrp);

                    }

                    p_intPosY = p_intPosY + 20;
                    this.m_intTimes++;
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
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }
        /// <summary>
        /// 打印辅助检查
        /// </summary>
        private class clsPrintInPatientLabStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private int m_intTimes = 0;
		    private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Auxiliary examination printer. It adds 20 before its title, indents its first line
            /// to X 120 with width 650, and tries to print the record's pictures once its text is
            /// done.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
				if (this.m_objContent == null || this.m_objContent.m_strLabCheck == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

                if (this.m_blnIsFirstPrint)
                {
                    // The extra 20 above the title is added only on the first call, so resumed
                    // lines keep the normal 25 spacing.
                    p_intPosY = p_intPosY + 20;
                    //标题
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("辅助检查：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool.m_intRecBaseX, p_intPosY);
                    }
                    // 如果转入辅助不是0
                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strLabCheckAll.Length == 0)
                        {
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        p_intPosY = p_intPosY + clsInPatientCaseHistory_OBDATIXPrintTool.m_intRecBaseX;
                        this.m_blnHaveMoreLine = false;
                        return;
                    }

                    // 设置标记和时间
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            this.m_objContent == null ? "" : this.m_objContent.m_strLabCheckAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strLabCheckXML,
                            m_dtmFirstPrintTime,
                            this.m_objContent != null);
                        m_mthAddSign2("辅助检查：",
                            this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : this.m_objContent.m_strLabCheckAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strLabCheckXML);
                    }

                    //设置之后变为false
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    if (m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(650, m_intRecBaseX + 100, p_intPosY + m_isyPOS, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + m_isyPOS, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    this.m_intTimes++;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                }
                // After the last line, the pictures follow directly unless another section has
                // already drawn them all. m_mthPrintPic may set m_blnHaveMoreLine back to true
                // when pictures wrap, so the next call skips the finished text and resumes from
                // m_intCurrentPic.
                if (!this.m_blnHaveMoreLine)
                {
                    if (m_blnHasPrintPic)
                    {
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
                this.m_intCurrentPic = 0;
            }
        }
        /// <summary>
        /// 打印体温
        /// </summary>
        private class clsPrintTemperatureStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 12.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
		    private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// First of four vital-sign printers that share one row. It prints the physical
            /// examination heading, steps Y down 25, then draws the T label at X 50 and the value
            /// in the label's gap at X 67. It does not advance Y after the value, so pulse, breath
            /// and blood pressure draw on the same row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
				if (this.m_objContent == null)
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

                // The special value 不升 replaces both label and value with fixed text and ends the
                // section.
                if (this.m_objContent.m_strTemperature == "不升")
                {
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("体 格 检 查", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 310, p_intPosY);
                    }
                    p_intPosY = p_intPosY + 25;
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("T:温度不升", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool.m_intRecBaseX, p_intPosY);
                    }
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                // The heading and the 25-unit step come before the empty-value check, so the row
                // is reserved whenever content exists.
                if (m_blnQO)
                {
                    p_objGrp.DrawString("体 格 检 查", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 310, p_intPosY);
                }
                p_intPosY = p_intPosY + 25;
                if (m_blnQO)
                {
                    p_objGrp.DrawString("T:      ℃", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool.m_intRecBaseX, p_intPosY);

                }
                if (this.m_blnIsFirstPrint)
                {
                    // 如果转入体温没有值
                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strTemperatureAll.Length == 0)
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

                    // 设置标记和时间
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            this.m_objContent == null ? "" : this.m_objContent.m_strTemperatureAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strTemperatureXML,
                            m_dtmFirstPrintTime,
                            this.m_objContent != null);

                        m_mthAddSign2("体温：",
                            this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : this.m_objContent.m_strTemperatureAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strTemperatureXML);
                    }

                    //设置之后变为false
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    // The value is limited to a 100-wide slot between "T:" and "℃".
                    this.m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 47, p_intPosY + m_isyPOS, p_objGrp);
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
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
            }
        }
        /// <summary>
        /// 打印脉搏
        /// </summary>
        private class clsPrintPulseStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
		    private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Pulse on the temperature row: label at X 140, value at X 185 inside the label's gap.
            /// An empty m_strPulse prints the label alone and ends the section.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_objContent.m_strPulse == "")
                {
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("P:      次/分", m_fotSmallFont, Brushes.Black, m_intRecBaseX + m_intRecBaseX + 40 + 60, p_intPosY);

                    }
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("P:      次/分", m_fotSmallFont, Brushes.Black, m_intRecBaseX + m_intRecBaseX + 40+60, p_intPosY);

                    }
                    // 如果转入脉搏没有值
                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strPulseAll.Length == 0)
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

                    // 设置标记和时间
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            this.m_objContent == null ? "" : this.m_objContent.m_strPulseAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strPulseXML,
                            m_dtmFirstPrintTime,
                            this.m_objContent != null);

                        m_mthAddSign2("脉搏：",
                            this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : this.m_objContent.m_strPulseAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strPulseXML);
                    }

                    //设置之后变为false
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    // Y is left unchanged, so the breath section draws on this same row.
                    this.m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 245 - 80, p_intPosY + m_isyPOS, p_objGrp);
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
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
            }
        }
        /// <summary>
        /// 打印呼吸
        /// </summary>
        private class clsPrintBreathStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
		    private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Breath on the same row: label at X 295, value at X 315 inside its gap. An empty
            /// m_strBreath prints the label alone.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_objContent.m_strBreath == "")
                {
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("R:      次/分", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 275, p_intPosY);

                    }
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("R:      次/分", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 275, p_intPosY);

                    }
                    // 如果转入呼吸没有值
                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strBreathAll.Length == 0)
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

                    // 设置标记和时间
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            this.m_objContent == null ? "" : this.m_objContent.m_strBreathAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strBreathXML,
                            m_dtmFirstPrintTime,
                            this.m_objContent != null);
                        m_mthAddSign2("呼吸：",
                            this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : this.m_objContent.m_strBreathAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strBreathXML);
                    }

                    //设置之后变为false
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    this.m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 375 - 60 - 20, p_intPosY + m_isyPOS, p_objGrp);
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
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
            }
        }
        /// <summary>
        /// 打印血压
        /// </summary>
        private class clsPrintBloodPressureStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
		    private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Last printer on the vital row. The blood pressure is drawn as plain text inside the
            /// "Bp:" label at X 420. The rich-text context here carries the weight instead, shown
            /// at X 630 inside the weight label that starts at X 590. An empty m_strWeight prints
            /// both labels without a weight value.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_objContent.m_strWeight == "")
                {
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("Bp:" + this.m_objContent.m_strBloodPressure + " mmHg", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                        p_objGrp.DrawString("体重(Kg)：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 570, p_intPosY);

                    }
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("Bp:" + this.m_objContent.m_strBloodPressure + " mmHg", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                        p_objGrp.DrawString("体重：    Kg", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 570, p_intPosY);

                    }

                    if (this.m_objContent != null)
                    {
                        // 设置标记和时间
                        if (m_blnIsPrintMark)
                        {
                            m_objPrintContext.m_mthSetContextWithCorrectBefore(
                                this.m_objContent == null ? "" : this.m_objContent.m_strWeightAll,
                                this.m_objContent == null ? "<root />" : this.m_objContent.m_strWeightXML,
                                m_dtmFirstPrintTime,
                                this.m_objContent != null);

                            m_mthAddSign2("体重：    Kg",
                                this.m_objPrintContext.m_ObjModifyUserArr);
                        }
                        else
                        {
                            m_objPrintContext.m_mthSetContextWithAllCorrect(
                                this.m_objContent == null ? "" : this.m_objContent.m_strWeightAll,
                                this.m_objContent == null ? "<root />" : this.m_objContent.m_strWeightXML);
                        }

                        //设置之后变为false
                        this.m_blnIsFirstPrint = false;

                    }
                    else
                    {
                        this.m_blnHaveMoreLine = false;
                        p_intPosY = p_intPosY + 20;
                        return;
                    }
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    // Y stays on the vital row; the physical examination section steps below it.
                    this.m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 646 - 36, p_intPosY + m_isyPOS, p_objGrp);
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
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
            }
        }
        /// <summary>
        /// 打印体格检查
        /// </summary>
        private class clsPrintInPatientBodyChekcContentStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private int m_intTimes = 0;
		    private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Physical examination text below the vital row. It needs 80 units of room, so it can
            /// start at Y 1045 or above; otherwise it pushes Y 500 down to force a page break. Its
            /// first call steps 25 below the vital row, and its first line starts at X 50 with
            /// width 720.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
				if (this.m_objContent == null || this.m_objContent.m_strMedical == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

                if ((p_intPosY + 80) > 1125)
                {
                    // Example: at Y 1050, 1050 + 80 = 1130 > 1125, so Y becomes 1550, beyond the
                    // page-break test, and the section starts over at Y 120 on the next page.
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }

                if (m_blnIsFirstPrint)
                {

                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strMedicalAll.Length == 0)
                        {
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                        p_intPosY = p_intPosY + 25;
                    }
                    else
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }

                    // 设置标记和时间
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            this.m_objContent == null ? "" : this.m_objContent.m_strMedicalAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strMedicalXML,
                            m_dtmFirstPrintTime,
                            this.m_objContent != null);

                        m_mthAddSign2("体格检查内容：",
                            this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : this.m_objContent.m_strMedicalAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strMedicalXML);
                    }

                    //设置之后变为false
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    if (m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(720, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool.m_intRecBaseX, p_intPosY + m_isyPOS, p_objGrp);

                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + m_isyPOS, p_objGrp);

                    }
                    p_intPosY = p_intPosY + 25;
                    this.m_intTimes++;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                }

                // When the text is finished, the pictures are offered here too. If another section
                // already drew them all, Y moves up 20 instead.
                if (!this.m_blnHaveMoreLine)
                {
                    if (m_blnHasPrintPic)
                    {
                        p_intPosY -= 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intCurrentPic = 0;
            }
        }
        /// <summary>
        /// 打印专科检查
        /// </summary>
        private class clsPrintInPatientProfessionalStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private int m_intTimes = 0;
		    private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Specialist examination printer. After the 80-unit room check it steps down 25, draws
            /// its title at X 50 and lays text from X 120. An empty complete text still continues
            /// while a picture array exists, so the pictures can print after it.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
				if (this.m_objContent == null || this.m_objContent.m_strProfessionalCheck == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

                if ((p_intPosY + 80) > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    //标题
                    p_intPosY = p_intPosY + 25;
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("专科检查：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool.m_intRecBaseX, p_intPosY);

                    }
                    // 如果转入专科没有值
                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strProfessionalCheckAll.Length == 0 && this.m_objPrintInfo.m_objPicValueArr == null)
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

                    // 设置标记和时间
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            this.m_objContent == null ? "" : this.m_objContent.m_strProfessionalCheckAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strProfessionalCheckXML,
                            m_dtmFirstPrintTime,
                            this.m_objContent != null);

                        m_mthAddSign2("专科检查：",
                            this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : this.m_objContent.m_strProfessionalCheckAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strProfessionalCheckXML);
                    }

                    //设置之后变为false
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    if (m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(650, m_intRecBaseX + 100, p_intPosY + m_isyPOS, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + m_isyPOS, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    this.m_intTimes++;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                }

                // Same picture hand-off as the physical examination section, including the 20-unit
                // step back when the pictures are already out.
                if (!this.m_blnHaveMoreLine)
                {
                    if (m_blnHasPrintPic)
                    {
                        p_intPosY -= 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
                this.m_intCurrentPic = 0;
            }
        }
        /// <summary>
        /// 打印初步诊断
        /// </summary>
        private class clsPringPriDiagnose : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);
            private int m_intTimes = 0;
		    private bool m_blnIsFirstPrint = true;
		    private bool m_blnIsFirstPrintPSign = true;
            /// <summary>
            /// Preliminary diagnosis, printed on the right half of the page: title at X 340, text
            /// at X 420 with width 350. After the text it draws the diagnosing doctor's name and
            /// date once, at X 580, then steps Y down 60.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
				if (this.m_objContent == null || String.IsNullOrEmpty(this.m_objContent.m_strPrimaryDiagnoseAll))
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

                if ((p_intPosY + 80) > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    //标题
                    p_intPosY = p_intPosY + 25;
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("初步诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    }

                    // 如果初步诊断没有值
                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strPrimaryDiagnoseAll.Length == 0 && this.m_objPrintInfo.m_objPicValueArr == null)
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

                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            this.m_objContent == null ? "" : this.m_objContent.m_strPrimaryDiagnoseAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strPrimaryDiagnoseXML,
                            m_dtmFirstPrintTime,
                            this.m_objContent != null);
                        m_mthAddSign2("初步诊断：",
                            this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : this.m_objContent.m_strPrimaryDiagnoseAll,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strPrimaryDiagnoseXML);
                    }

                    //设置之后变为false
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    int m_isyPOS = 0;
                    if (!m_blnQO)
                    {
                        m_isyPOS = 1024;
                    }
                    this.m_objPrintContext.m_mthPrintLine(350, m_intRecBaseX + 400, p_intPosY + m_isyPOS, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                    this.m_intTimes++;
                }

                string m_strSignName = "";
                if (this.m_objPrintContext.m_BlnHaveNextLine() == false)
                {
                    //签名列如果列的长度已经超过要题实际打印的长度
                    if ((p_intPosY + 80) > 1125)
                    {
                        // The signature block needs its own 80 units. If the text ended too low,
                        // the page breaks, and because the text is already done, the next call
                        // goes straight to the signature at the top of the new page.
                        m_blnHaveMoreLine = true;
                        p_intPosY += 500;
                        return;
                    }
                    if (this.m_blnIsFirstPrintPSign)
                    {
                        if (this.m_objContent.objSignerArr != null)
                        {
                            // Names come from signers whose control name is m_txtPrimaryDoc and
                            // whose employee is set. Each rank-and-name text is appended in array
                            // order with no separator.
                            for (int j = 0; j < this.m_objContent.objSignerArr.Length; j++)
                            {
                                if (this.m_objContent.objSignerArr[j].controlName.ToString().Trim() == "m_txtPrimaryDoc" && this.m_objContent.objSignerArr[j].objEmployee != null)
                                {
                                    m_strSignName = m_strSignName + this.m_objContent.objSignerArr[j].objEmployee.m_strGetTechnicalRankAndName;
                                }
                            }
                            //兼容数据兼容性
                            if (String.IsNullOrEmpty(m_strSignName) && !String.IsNullOrEmpty(this.m_objContent.m_strPrimaryDiagnoseDocID))
                            {
                                // When no signer matched and a doctor ID is stored with the
                                // diagnosis, that ID is looked up, and the employee's
                                // m_strLASTNAME_VCHR becomes the name; a failed lookup leaves it
                                // empty.
                                clsEmrEmployeeBase_VO p_objEmr = null;
                                clsEmrPublicMethod pb = new clsEmrPublicMethod();
                                pb.m_lngGetEmpByNO(this.m_objContent.m_strPrimaryDiagnoseDocID, ref p_objEmr);
                                m_strSignName = p_objEmr == null ? "" : p_objEmr.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {
                            // Without a signer array, the ID lookup is the only source of the
                            // name.
                            clsEmrEmployeeBase_VO p_objEmr = null;
                            clsEmrPublicMethod pb = new clsEmrPublicMethod();
                            pb.m_lngGetEmpByNO(this.m_objContent.m_strPrimaryDiagnoseDocID, ref p_objEmr);
                            m_strSignName = p_objEmr == null ? "" : p_objEmr.m_strLASTNAME_VCHR;
                        }

                        if (!String.IsNullOrEmpty(m_strSignName))
                        {
                            if (m_blnQO)
                            {
                                p_objGrp.DrawString(m_strSignName, m_fotSmallFont,
                                    Brushes.Black, m_intRecBaseX + 550 + 10, p_intPosY);
                            }
                            if (!String.IsNullOrEmpty(this.m_objContent.m_strPrimaryDiagnoseDate))
                            {
                                if (m_blnQO)
                                {
                                    // The date sits 20 below the name and is drawn only when a
                                    // name was found.
                                    p_objGrp.DrawString(this.m_objContent.m_strPrimaryDiagnoseDate,
                                        p_fntNormalText, Brushes.Black, m_intRecBaseX + 550 + 10, p_intPosY + 20);
                                }
                            }
                        }

                        //设置之后变为false
                        this.m_blnIsFirstPrintPSign = false;
                        // Y moves 60 down (20 + 20 × 2) whether or not a name was drawn.
                        // m_blnIsFirstPrintPSign stops the block from being drawn again on later
                        // calls.
                        p_intPosY = p_intPosY + (20 + 20 * 2);
                    }
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                }
                if (!this.m_blnHaveMoreLine)
                {
                    if (m_blnHasPrintPic)
                    {
                        p_intPosY -= 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrintPSign = true;
                this.m_intTimes = 0;
                this.m_intCurrentPic = 0;
            }
        }
        /// <summary>
        /// 打印手写签名信息及制表、审核信息
        /// </summary>
        private class clsPrintHandworkSign : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f);

            /// <summary>
            /// Adds a 25-unit gap and offers the pictures once more. It runs only when specialist
            /// examination text exists and uses the same 80-unit room check as the examination
            /// sections.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                //专科检查
                //以下两行代码为了解决异常而添加, 判断当前的Y值加上相关字符的高度70(估计值), 用以比较是否超过相关标准.
                //通过实际测试, 此方法可保证上下内容的一致; 两个标记或者等价表达式(1125,常量)亦可换成中英文相关.
                if ((this.m_objContent == null || this.m_objContent.m_strProfessionalCheck == ""))
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                if ((p_intPosY + 80) > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }

                p_intPosY += 25;
                this.m_blnHaveMoreLine = false;
                if (!this.m_blnHaveMoreLine)
                {
                    if (m_blnHasPrintPic)
                    {
                        p_intPosY -= 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_intCurrentPic = 0;
            }

        }
        /// <summary>
        /// 打印图片
        /// </summary>
        private class clsPrintPic : clsPrintInPatientCaseInfo
        {

            /// <summary>
            /// Last chance for the pictures: if no earlier section drew them all, they are printed
            /// from this section's own index. m_mthPrintPic may set m_blnHaveMoreLine back to true
            /// for another row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnHasPrintPic)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                this.m_blnHaveMoreLine = false;
                m_mthPrintPic(p_objGrp, ref p_intPosY);
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_intCurrentPic = 0;
            }

        }


        #endregion 
        #endregion
    }
}
