/*
 * Prints an inpatient admission record through a shared print tool or through a preview dialog,
 * drawing each page with System.Drawing. At the start of each job the record is loaded from the
 * data layer when it has an inpatient ID, or else taken from content the caller supplied. Its XML
 * fields then pass through clsXML_DataGrid, and a clsPrintContext is built over an ordered array
 * of nested line printers, one for each record section. Each page draws the title block and the
 * header rule, then asks the context for one line at a time until the page fills or the content
 * runs out. The Y position is passed by ref to every printer, so each section carries the layout
 * on to the next. The end-print call resets all printers and, for stored records printed for the
 * first time, writes the first-print date back.
 */
#pragma warning disable 1591

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;

    using jalmeDor.Base.Control;
    using jalmeDor.Ana.Print.Tool;
    using jalmeDor.Pub.PrintPreview;
    using VO = jalmeDor.Emr.ValueObject;
    using jalmeDor.Emr.Base.Gui;
    using Global = jalmeDor.Base.Global.Info.clsGlobalValueTool;
    using jalmeDor.Base.Global.Info;

    /// <summary>
    /// 入院记录打印工具。
    /// </summary>
    public class clsInPatientCaseHistory_CPPrintTool : infPrintRecord
    {
        /// <summary>
        /// Stays true until m_mthSetPrintContent(object) supplies content directly. While it is
        /// true, m_objGetPrintInfo may load the record itself and m_mthEndPrint may write the
        /// first-print date back to storage. Once it is false, the tool works only with the
        /// caller's object.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Makes m_objGetPrintInfo load the record at most once per tool. m_mthInitPrintContent and
        /// m_mthSetPrintContent(object) both clear it, so later m_objGetPrintInfo calls return the
        /// already loaded m_objPrintInfo without reloading.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Key passed to the domain both when loading the record and when updating its first-print
        /// date, so both calls address the same record.
        /// </summary>
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// Page number drawn in the footer. m_mthPrintPageSub increments it at each page break, and
        /// m_mthResetWhenEndPrint sets it back to 1 when a job ends.
        /// </summary>
        private int m_intCurrentPage = 1;
        /// <summary>
        /// Vertical cursor that every line printer receives by ref and moves forward. It starts at
        /// 205, is set to 140 at each page break and to 210 at the end of a job.
        /// clsPrintPatientFixInfo, first in the printer array, overwrites it with 150 on its call,
        /// so the first page's layout does not rest on these starting values.
        /// </summary>
        private int m_intYPos = 205;
        /// <summary>
        /// Used both as a vertical gap and as a horizontal offset. Vertically it is added after the
        /// body before the signatures, and 120 + 30 gives the first patient row at y = 150.
        /// Horizontally the nested printers add it to their own m_intRecBaseX of 60, placing
        /// section labels at x = 90. The nested field of the same name hides this constant, which
        /// is why they qualify it with the class name.
        /// </summary>
        private const int m_intRecBaseX = 30; 

        private int m_intIsMark;

        /// <summary>
        /// Y of the primary-diagnosis label, stored by clsPringPriDiagnose. Because it is static,
        /// the modified, supplementary and final diagnosis printers can read it and jump back to
        /// that row. Their text then sits in the left column, level with the primary diagnosis in
        /// the right column.
        /// </summary>
        private static int m_intPrimaryDiagnoseY = 0;

        /// <summary>
        /// Y of the 诊断 label. clsPringNorDiagnose stores it only when there is no primary
        /// diagnosis. In that case the later diagnosis printers use it in place of
        /// m_intPrimaryDiagnoseY, so the left-column diagnoses line up with whichever right-column
        /// diagnosis was printed first.
        /// </summary>
        private static int m_intDiagnoseOKY = 0;

        /// <summary>
        /// Created in m_mthInitPrintContent only when the record has a non-empty inpatient ID.
        /// m_mthEndPrint calls it to store the first-print date, and only under that same
        /// non-empty-ID condition.
        /// </summary>
        private jalmeDor.Emr.Doctor.Intohjalriria.Gui.clsBaseCaseHistoryDomain m_objRecordsDomain;

        /// <summary>
        /// 该参数存储入院记录文本；
        /// </summary>
        private VO.clsPrintInfo_InPatientCaseHistory m_objPrintInfo;

        /// <summary>
        /// 入院记录各打印行的打印上下文。
        /// </summary>
        private clsPrintContext m_objPrintLineContext;

        #region 字体

        /// <summary>
        /// 标题字体。
        /// </summary>
        private Font m_fotTitleFont;

        /// <summary>
        /// 子标题字体。
        /// </summary>
        private Font m_fotHeaderFont;

        /// <summary>
        /// 医院名称字体。
        /// </summary>
        private Font m_fotHjalririaFont;

        /// <summary>
        /// A 15-point font created along with the other resources in m_mthInitPrintTool.
        /// </summary>
        private Font m_fotChildFont;

        /// <summary>
        /// 子标题字体。
        /// </summary>
        public static Font m_fotItemHead;

        /// <summary>
        /// 12-point font that m_mthPrintTitleInfo uses for the m_strHJALRIRIA_REALNAME_CHR line and
        /// for every label and value in the title row.
        /// </summary>
        private Font m_fotSmallFont;

        /// <summary>
        /// 画笔。
        /// </summary>
        private Pen m_GridPen;

        /// <summary>
        /// Black brush for all title-block text. It is disposed in m_mthDisposePrintTools, so the
        /// title block cannot be drawn after that call.
        /// </summary>
        private SolidBrush m_slbBrush;

        /// <summary>
        /// 是否打印修改标记。
        /// </summary>
        public static bool m_blnIsPrintMark = false;

        #endregion

        /// <summary>
        /// Maps enmItemDefination members to fixed page coordinates for the title block. It is
        /// created in m_mthInitPrintTool, which therefore has to run before any page is drawn.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;

        /// <summary>
        /// 判断是否需要显示标记。
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // Reads system setting "3012" for the current hjalriria. Only the exact value "0" turns
            // modification marks off; any other value, including null, turns them on.
            string strValue = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", Global.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strValue == "0")//不显示
            {
                // The flag is static, so the value set here is shared by every instance of this
                // tool and by every nested line printer, each of which tests m_blnIsPrintMark
                // directly.
                m_blnIsPrintMark = false;
            }
            else//显示
            {
                m_blnIsPrintMark = true;
            }
            
        }


        /// <summary>
        /// 初始化打印记录。
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared first so that m_objGetPrintInfo does not call this method again later, even
            // when the method returns early below.
            this.m_blnWantInit = false;
            // Print info (the patient fields plus the content holder) must be supplied beforehand.
            // Without it the method shows a message and returns, and nothing is loaded or laid
            // out.
            if (this.m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // A non-empty inpatient ID marks a stored record. Its content, pictures, first-print
            // date and first-print flag are loaded by ref straight into m_objPrintInfo before the
            // layout is built.
            if (this.m_objPrintInfo.m_strInPatentID != "")
            {
                m_objRecordsDomain = new jalmeDor.Emr.Doctor.Intohjalriria.Gui.clsBaseCaseHistoryDomain(VO.enmBaseCaseHistoryTypeInfo.enmIn);
                // DateTime.MinValue is passed as the second argument. Because the results are
                // written straight into m_objPrintInfo's fields, m_mthEndPrint later reads the
                // m_blnIsFirstPrint and m_dtmFirstPrintDate values loaded here.
                this.m_objRecordsDomain.m_lngGetPrintInfo(this.m_strRegisterID, DateTime.MinValue, ref this.m_objPrintInfo.m_objContent, ref this.m_objPrintInfo.m_objPicValueArr, ref this.m_objPrintInfo.m_dtmFirstPrintDate, ref this.m_objPrintInfo.m_blnIsFirstPrint);
                this.m_mthSetPrintContent(this.m_objPrintInfo.m_objContent, this.m_objPrintInfo.m_dtmFirstPrintDate);
            }
            else
            {
                // With an empty ID, the content already held in m_objPrintInfo (for example,
                // content passed through m_mthSetPrintContent(object)) is laid out without any
                // load.
                this.m_mthSetPrintContent(this.m_objPrintInfo.m_objContent, this.m_objPrintInfo.m_dtmFirstPrintDate);
            }

        }

        /// <summary>
        /// 根据入院记录信息设置打印的内容。
        /// </summary>
        /// <param name="p_objPrintContent">入院记录信息（clsPrintInPatientCaseHistory）。</param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Supplying content directly also cancels any pending lazy load in m_objGetPrintInfo.
            this.m_blnWantInit = false;
            // Compares the simple runtime type name of the argument with the expected print-info
            // class name.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InPatientCaseHistory")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            
            //取消从病历文档提取记录数据
            this.m_blnIsFromDataSource = false;
            // From here on, the caller's object is what m_objGetPrintInfo returns and what
            // m_mthPrintTitleInfo reads the patient fields from.
            m_objPrintInfo = (VO.clsPrintInfo_InPatientCaseHistory)p_objPrintContent;
            // Builds the line printers straight away from the supplied content. m_mthBeginPrintSub
            // rebuilds the same context from m_objPrintInfo when a print job starts.
            m_mthSetPrintContent(this.m_objPrintInfo.m_objContent, this.m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// 获得公共打印工具打印的内容。
        /// </summary>
        /// <returns>所需要打印的内容（clsPrintInPatientCaseHistory）。</returns>
        public object m_objGetPrintInfo()
        {
            // When reading from storage, the first call triggers the load and the layout. Later
            // calls reuse the result, because m_mthInitPrintContent has cleared m_blnWantInit.
            if (m_blnIsFromDataSource)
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
            // Loaded or supplied print info without content gives null instead of the print info.
            if (this.m_objPrintInfo.m_objContent == null)
            {
                return null;
            }
            return m_objPrintInfo;
        }

        /// <summary>
        /// 申请字体资源。
        /// </summary>
        /// <param name="p_objArg">公共打印工具传入的参数。</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Title and small fonts are per instance and are released in m_mthDisposePrintTools.
            // The title block draws with them, so this call must come before any page is printed.
            this.m_fotTitleFont = new System.Drawing.Font("SimSun", 12, FontStyle.Bold);
            this.m_fotHeaderFont = new System.Drawing.Font("SimSun", 10.5f);

            // m_fotItemHead is static, so each call here replaces the font seen by every instance
            // of the class.
            m_fotItemHead = new System.Drawing.Font("SimSun", 12, FontStyle.Bold);

            this.m_fotSmallFont = new System.Drawing.Font("SimSun", 12f);

            this.m_fotHjalririaFont = new Font("宋体", 15, FontStyle.Bold);
            this.m_fotChildFont = new Font("黑体", 15);
            // Black pen two units wide, disposed together with the fonts.
            this.m_GridPen = new Pen(Color.Black, 2);
            this.m_slbBrush = new SolidBrush(Color.Black);

            this.m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// 释放字体资源。
        /// </summary>
        /// <param name="p_objArg">公共打印工具传入的参数。</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Must run only after the last page, because the title block draws with
            // m_fotTitleFont, m_fotSmallFont and m_slbBrush.
            this.m_fotTitleFont.Dispose();
            this.m_fotHeaderFont.Dispose();
            this.m_fotSmallFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        /// <summary>
        /// 打印开始时执行的函数，由公共打印工具调用。
        /// </summary>
        /// <param name="p_objPrintArg">打印事件参数。</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The shared print tool passes event arguments typed as object. The cast expects a
            // PrintEventArgs and throws InvalidCastException for any other type.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印一页时执行的函数，由公共打印工具调用。
        /// </summary>
        /// <param name="p_objPrintArg">PrintPageEventArgs打印事件参数。</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Same pattern for pages: the argument must be a PrintPageEventArgs, whose
            // HasMorePages the page routine sets to ask for another page.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印结束时执行的函数，由公共打印工具调用。
        /// </summary>
        /// <param name="p_objPrintArg">PrintEventArgs打印事件参数。</param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Resets the printers and page state first, so the next job starts again from the
            // first section whether or not the write-back below takes place.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
            // Returns before the write-back for content supplied directly and for records with an
            // empty inpatient ID. Only stored records get a first-print date saved.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            // Writes only when the job was not cancelled and the loaded flag marks this as the
            // first print. The open date goes to the update call as a 'yyyy-MM-dd HH:mm:ss'
            // string.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && this.m_objPrintInfo.m_blnIsFirstPrint)
            {
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(this.m_strRegisterID, this.m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), this.m_objPrintInfo.m_dtmFirstPrintDate);
            }
        }

        /// <summary>
        /// 显示打印预览窗口。
        /// </summary>
        public void m_mthPrintPage()
        {
            // Wires the preview dialog's begin, end, content and frame events to this tool and
            // shows the dialog modally. The handlers below forward each event to the matching
            // interface method.
            frmPrintPreviewDialogPF p_objPrintPreviewFrm = new frmPrintPreviewDialogPF();
            p_objPrintPreviewFrm.m_evtBeginPrint += new PrintEventHandler(frmPreview_m_evtBeginPrint);
            p_objPrintPreviewFrm.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            p_objPrintPreviewFrm.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            // The frame event draws only the title block. The content event runs
            // m_mthPrintPageSub, which draws the title block as well before the body.
            p_objPrintPreviewFrm.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            p_objPrintPreviewFrm.ShowDialog();
        }

        #region 事件

        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="sender">申请事件。</param>
        /// <param name="e">打印参数。</param>
        private void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            // Forwards to the interface method, which restarts the layout through
            // m_mthBeginPrintSub.
            m_mthBeginPrint(e);
        }

        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="sender">申请事件。</param>
        /// <param name="e">打印参数。</param>
        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            // Forwards to the interface method, so preview printing also resets the printers and
            // may store the first-print date.
            m_mthEndPrint(e);
        }

        /// <summary>
        /// 打印文本内容
        /// </summary>
        /// <param name="sender">申请事件。</param>
        /// <param name="e">打印页面参数。</param>
        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // Each content page goes through the object-typed interface method, which casts the
            // argument back to PrintPageEventArgs.
            m_mthPrintPage(e);
        }

        /// <summary>
        /// 打印页头信息
        /// </summary>
        /// <param name="sender">申请事件。</param>
        /// <param name="e">打印页面参数。</param>
        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Draws the title block alone for the frame event.
            this.m_mthPrintTitleInfo(e);
        }
        #endregion

        #region 公共部分
        /// <summary>
        /// 根据入院记录信息设置打印的内容。
        /// </summary>
        /// <param name="p_objContent">入院记录信息（clsPrintInPatientCaseHistory）。</param>
        /// <param name="p_dtmFirstPrintDate">首次打印日期。</param>
        private void m_mthSetPrintContent(VO.clsInPatientCaseHistoryContent p_objContent, DateTime p_dtmFirstPrintDate)
        {
            
            // The array order is the print order, and several printers depend on it.
            // clsPrintPatientFixInfo clears the shared picture flag and sets Y outright. The
            // temperature, pulse, breath and blood-pressure printers share one row without
            // advancing Y. The later diagnosis printers jump back to the rows stored by
            // clsPringPriDiagnose and clsPringNorDiagnose. clsPrintInPatientLabStatus comes after
            // the professional check here.
            this.m_objPrintLineContext = new clsPrintContext(new clsPrintLineBase[] 
				{
                    new clsPrintPatientFixInfo(),
					new clsPrintInPatientCaseMain(),
                    new clsPrintInPatientCaseCurrent(),
                    new clsPrintInPatientBeforetimeStatus() ,
					new clsPrintInPatientOwenStatus(),
					new clsPrintInPatientMarriageStatus(),
                    new clsPrintInPatientCaseCatameniaHistory(),
					new clsPrintInPatientFamilyStatus(),
					new clsPrintTemperatureStatus(),
					new clsPrintPulseStatus(),
					new clsPrintBreathStatus(),
					new clsPrintBloodPressureStatus(),
                    new clsPrintInPatientBodyChekcContentStatus(),
					new clsPrintInPatientProfessionalStatus(),
				    new clsPrintInPatientLabStatus(),                    
					new clsPringPriDiagnose(),
					new clsPringNorDiagnose(),
                    new clsPringModDiagnose(),
                    new clsPringBuChongDiagnose(),
                    new clsPringAddDiagnose(),
                    new clsPrintHandworkSign(),
                    new clsPrintPic()
				});

            // Sign printer for the context. After all sections are done, m_mthPrintPageSub draws
            // the collected signatures through the context's m_BlnHaveMoreSign and
            // m_mthPrintNextSign.
            this.m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();

            // clsPrintInPatientCaseInfo's m_ObjPrintLineInfo setter expects exactly this layout:
            // element 0 is the processed content and element 1 is the print info.
            this.m_objPrintLineContext.m_ObjPrintLineInfo = new object[2] { m_objChangePrintTextColor(p_objContent), m_objPrintInfo };

            // First-print time that the printers pass as m_dtmFirstPrintTime to
            // m_mthSetContextWithCorrectBefore when the mark setting is on.
            this.m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;

        }

        /// <summary>
        /// 更改打印文本的颜色
        /// </summary>
        /// <param name="p_objclsInPatientCase">论断文本类</param>
        /// <returns></returns>
        private VO.clsInPatientCaseHistoryContent m_objChangePrintTextColor(VO.clsInPatientCaseHistoryContent p_objclsInPatientCase)
        {
            // Null content passes through as null, and the printers then see a null m_objContent
            // and end their sections at once.
            if (p_objclsInPatientCase==null)
            {
                return null;
            }

            // Each XML field below goes through the same converter and is written back into the
            // given object. The caller's content instance is therefore changed in place and also
            // returned, and each new print job runs the converter again on the already converted
            // strings.
            clsXML_DataGrid wucXML_DataGrid = new clsXML_DataGrid();

            p_objclsInPatientCase.m_strBeforetimeStatusXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBeforetimeStatusXML);

            p_objclsInPatientCase.m_strBloodPressureUnitXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBloodPressureUnitXML);

            p_objclsInPatientCase.m_strBreathXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBreathXML);

            p_objclsInPatientCase.m_strConfirmReasonXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strConfirmReasonXML);

            p_objclsInPatientCase.m_strConfirmReasonXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strConfirmReasonXML);

            p_objclsInPatientCase.m_strCurrentStatusXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strCurrentStatusXML);

            p_objclsInPatientCase.m_strDiaXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strDiaXML);

            p_objclsInPatientCase.m_strFamilyHistoryXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strFamilyHistoryXML);

            p_objclsInPatientCase.m_strFinallyDiagnoseXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strFinallyDiagnoseXML);

            p_objclsInPatientCase.m_strLabCheckXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strLabCheckXML);

            p_objclsInPatientCase.m_strMainDescriptionXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMainDescriptionXML);

            p_objclsInPatientCase.m_strMarriageHistoryXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMarriageHistoryXML);

            p_objclsInPatientCase.m_strMedicalXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMedicalXML);

            p_objclsInPatientCase.m_strOwnHistoryXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strOwnHistoryXML);

            p_objclsInPatientCase.m_strPrimaryDiagnoseXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strPrimaryDiagnoseXML);

            p_objclsInPatientCase.m_strProfessionalCheckXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strProfessionalCheckXML);

            p_objclsInPatientCase.m_strPulseXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strPulseXML);

            p_objclsInPatientCase.m_strSummaryXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strSummaryXML);

            p_objclsInPatientCase.m_strSysXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strSysXML);

            p_objclsInPatientCase.m_strTemperatureXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strTemperatureXML);

            //月经生育史
            p_objclsInPatientCase.m_strCatameniaHistoryXML = wucXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strCatameniaHistoryXML);

            return p_objclsInPatientCase;
        }

        #endregion

        #region 公共打印工具的接口函数

        /// <summary>
        /// 开始打印入院记录。
        /// </summary>
        /// <param name="p_objPrintArg">PrintEventArgs参数。</param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Reloads the record and rebuilds the whole printer context at the start of every
            // print job, discarding the state left by any earlier layout.
            this.m_mthInitPrintContent();
        }

        /// <summary>
        /// 打印入院记录页面。
        /// </summary>
        /// <param name="p_objPrintPageArg">描述打印一页的输出格式的参数。</param>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            // Every page draws the title block and the header rule first. Body content on later
            // pages starts at 140, below the rule at y = 135.
            this.m_mthPrintTitleInfo(p_objPrintPageArg);
            this.m_mthPrintHeader(p_objPrintPageArg);
            // 10-point body font handed to every printer. The fixed-info, catamenia and other
            // direct DrawString calls use it.
            Font fntNormalText = new Font("", 10);
            // Each pass asks the context for one more line. Printers move m_intYPos by ref,
            // including a +500 jump when a section will not fit in the space left, which trips the
            // break test below.
            while (this.m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                this.m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, p_objPrintPageArg.Graphics, fntNormalText);
                // Breaks the page once Y passes a point 100 units above the bottom edge while
                // lines remain. For a page 1169 high the limit is 1069. A printer that found Y +
                // 80 > 1125 adds 500 to Y, so Y is well past that limit and the page ends with
                // that printer still pending.
                if (m_intYPos > p_objPrintPageArg.PageBounds.Height - 100 && this.m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    this.m_mthPrintFoot(p_objPrintPageArg);
                    p_objPrintPageArg.HasMorePages = true;
                    // The next page's content starts at 140, just below the header rule drawn at
                    // 135 by m_mthPrintHeader.
                    this.m_intYPos = 140;
                    m_intCurrentPage += 1;
                    // Returning with HasMorePages set makes the print system call this method
                    // again for the next page. The context and the printers keep their state, so
                    // printing resumes with the printer that was pending.
                    return;
                }
            }

            // Leaves a 30-unit gap between the last section and the signature lines.
            m_intYPos += m_intRecBaseX;

            //签名使用的小号字体
            Font fntSignText = new Font("", 6);
            // Signatures print in 6-point type at x = 40, one every 15 units. This loop has no
            // page-break test, so all remaining signatures go on the current page.
            while (this.m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                this.m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, p_objPrintPageArg.Graphics, fntSignText);
                m_intYPos += 15;
            }

            // The footer is drawn here on the last page; on every other page it is drawn at the
            // break.
            this.m_mthPrintFoot(p_objPrintPageArg);
        }

        /// <summary>
        /// 打印页码
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            // Both footer strings are shifted 20 units left, the same offset used by
            // clsPrintPageSettingForRecord.
            float x = 20;
            Font fnt = new Font("SimSun", 11f);
            // The label '第      页' is drawn at x = 365 with a run of spaces in it. The page number
            // is drawn separately at x = 405 so that it falls into that gap, 90 units above the
            // page bottom.
            e.Graphics.DrawString("第      页", fnt, Brushes.Black, 385 - x, e.PageBounds.Height - 90);
            e.Graphics.DrawString(m_intCurrentPage.ToString(), fnt, Brushes.Black, 425 - x, e.PageBounds.Height - 90);
        }

        /// <summary>
        /// 打印头信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintHeader(PrintPageEventArgs e)
        {
            Font fnt = new Font("SimSun", 18, FontStyle.Bold);
            Font fntText = new Font("SimSun", 12);

            // Horizontal rule at y = 135 from x = 40 to 767, below the title block's patient row
            // at y = 110. A new pen is created for it on every page.
            e.Graphics.DrawLine(new Pen(Brushes.Black), 40, 135, 767, 135);
        }

        /// <summary>
        /// Draws the fixed title block: the m_strHJALRIRIA_REALNAME_CHR line, the record title, and
        /// six label/value pairs on the row at y = 110, each placed through m_objPageSetting. The
        /// patient values come from m_objPrintInfo, so print info has to be set before any page or
        /// frame is drawn.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Leading spaces push the name to the right of its fixed point. In the title string,
            // the spaces spread the four characters of 入院记录 apart.
            e.Graphics.DrawString("   " + Global.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName));
            e.Graphics.DrawString("     入     院     记     录", m_fotTitleFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));

            e.Graphics.DrawString("姓名：", m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));

            e.Graphics.DrawString("性别：", m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strSex, m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));

            e.Graphics.DrawString("年龄：", m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strAge, m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age));

            e.Graphics.DrawString("科室：", m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Name_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strDeptName, m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Name));

            e.Graphics.DrawString("床号：", m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strBedName, m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));

            e.Graphics.DrawString("住院号：", m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strHISInPatientID, m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
        }

        /// <summary>
        /// 结束打印入院记录。
        /// </summary>
        /// <param name="p_objPrintArg">PrintEventArgs参数。</param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            //入院记录不记录打印次数
            this.m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// 初始化打印和打印全部时都要使用的一些变量。
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            // Resets every printer through the context so the next job begins at the first
            // section, then restores Y, the mark counter and the page number.
            this.m_objPrintLineContext.m_mthReset();
            // This 210 differs from the initial 205 but does not change the layout, because
            // clsPrintPatientFixInfo, first in the array, sets Y to 150 whatever it was.
            this.m_intYPos = 210;
            this.m_intIsMark = 0;
            this.m_intCurrentPage = 1;
        }

        #endregion

        /// <summary>
        /// 打印版面设置类
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// Returns the drawing point for one enmItemDefination member passed as an int. Most x
            /// values subtract the 20-unit offset x, while the department and bed positions are
            /// absolute. For example, Name_Title gives (70 - 20, 110) = (50, 110) and Name gives
            /// (100, 110). Members with no case, such as Page_Num, fall back to (400, 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                float x = 20;
                switch (p_intItemName)
                {

                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF(340 - (x), 40);
                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(280 - (x), 70);

                    case (int)enmItemDefination.Name_Title:
                        return new PointF(70 - (x), 110);
                    case (int)enmItemDefination.Name:
                        return new PointF(120 - (x), 110);

                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(210 - (x), 110);
                    case (int)enmItemDefination.Sex:
                        return new PointF(260 - (x), 110);

                    case (int)enmItemDefination.Age_Title:
                        return new PointF(290 - (x), 110);
                    case (int)enmItemDefination.Age:
                        return new PointF(330 - (x), 110);

                    case (int)enmItemDefination.Dept_Name_Title:
                        // Department and bed points are given without the 20-unit offset, so 395
                        // and 520 are their final x values.
                        return new PointF((float)395, 110);
                    case (int)enmItemDefination.Dept_Name:
                        return new PointF((float)445, 110);

                    case (int)enmItemDefination.BedNo_Title:
                        return new PointF((float)520, 110);
                    case (int)enmItemDefination.BedNo:
                        return new PointF((float)570, 110);

                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(660 - (x), 110);
                    case (int)enmItemDefination.InPatientID:
                        return new PointF(720 - (x), 110);

                    default:
                        return new PointF((float)400, (float)400);
                }
            }
        }

        /// <summary>
        /// 入院记录类，负责分析病历打印数据
        /// </summary>
        private abstract class clsPrintInPatientCaseInfo : clsPrintLineBase
        {
            /// <summary>
            /// 入院记录内容实体
            /// </summary>
            protected VO.clsInPatientCaseHistoryContent m_objContent;

            /// <summary>
            /// 病程、入院记录打印信息
            /// </summary>
            protected VO.clsPrintInfo_InPatientCaseHistory m_objPrintInfo;

            #region 坐标定位
            /// <summary>
            /// Left margin for section text inside the printers (60). Section labels sit at 60 + 30
            /// = 90 using the outer constant, and continuation lines start at 60.
            /// </summary>
            protected int m_intRecBaseX = 60;
            /// <summary>
            /// Left edge for clsPrintPatientFixInfo's left column. Its labels and values are drawn
            /// at 70 + 22 = 92.
            /// </summary>
            protected int m_intPatientInfoX = 70;

            /// <summary>
            /// Static, so shared by all printers. The printer that draws the last picture sets it,
            /// and every later printer that tests it then skips the pictures.
            /// clsPrintPatientFixInfo clears it at the start of each job.
            /// </summary>
            public static bool m_blnHasPrintPic = false;

            /// <summary>
            /// 当前打印的图片序号
            /// </summary>
            public int m_intCurrentPic;
            #endregion

            /// <summary>
            /// 导入或者导入当前的打印信息
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                // The getter returns this printer's own more-lines flag, not the info array that
                // was set.
                get
                {
                    return base.m_blnHaveMoreLine;
                }
                set
                {
                    // A null value leaves the content and print info from earlier in place.
                    if (value == null)
                    {
                        return;
                    }
                    // Expects the two-element array built in m_mthSetPrintContent, with content
                    // first and print info second. Any other shape throws on these casts.
                    object[] objPrintInfo = (object[])value;
                    this.m_objContent = (VO.clsInPatientCaseHistoryContent)objPrintInfo[0];
                    this.m_objPrintInfo = (VO.clsPrintInfo_InPatientCaseHistory)objPrintInfo[1];
                }
            }

            /// <summary>
            /// Draws the record's pictures left to right in rows, starting from m_intCurrentPic.
            /// The first picture's height and width serve as the row height and the wrap width for
            /// every picture. When a row is full and more pictures remain, the method sets
            /// m_blnHaveMoreLine, moves Y down one row and returns, so the owning printer's next
            /// call draws the following row.
            /// </summary>
            protected void m_mthPrintPic(Graphics p_objGrp, ref int p_intPosY)
            {
                if (this.m_objPrintInfo.m_objPicValueArr != null && this.m_objPrintInfo.m_objPicValueArr.Length > 0)
                {
                    float fltMaxHeight = this.m_objPrintInfo.m_objPicValueArr[0].intHeight;
                    float fltMaxWidth = this.m_objPrintInfo.m_objPicValueArr[0].intWidth;

                    // Picture rows must end above y = 844 (1024 - 180). If the first row would not
                    // fit, nothing is drawn, the more-lines flag is left as it was, and Y moves up
                    // 20, the same adjustment made when there are no pictures.
                    if (p_intPosY + fltMaxHeight > 1024 - 180)
                    {
                        p_intPosY = p_intPosY - 20;
                        return;
                    }

                    // Each row starts at x = 70 (60 + 10).
                    int fltX = m_intRecBaseX + 10;
                    for (int i = m_intCurrentPic; i < this.m_objPrintInfo.m_objPicValueArr.Length; i++)
                    {
                        // Each picture is decoded into a bitmap from its stored bytes through a
                        // memory stream just before it is drawn.
                        MemoryStream ms = new MemoryStream(this.m_objPrintInfo.m_objPicValueArr[i].m_bytImage);
                        System.Drawing.Image image = new Bitmap(ms);
                        p_objGrp.DrawImage(image, fltX, p_intPosY);
                        // Each picture moves x right by its own width plus a 10-unit gap.
                        fltX += m_objPrintInfo.m_objPicValueArr[i].intWidth + 10;

                        // Wraps when another picture remains, the row still fits above 844, and
                        // the space left before x = 792 is narrower than the first picture. With
                        // 300-wide pictures, x goes 70, 380, 690. After the first, 792 - 380 = 412
                        // leaves room; after the second, 792 - 690 = 102 < 300, so the third
                        // starts a new row.
                        if (i + 1 < this.m_objPrintInfo.m_objPicValueArr.Length && (p_intPosY + fltMaxHeight) <= 1024 - 180 && (792 - fltX) < fltMaxWidth)
                        {
                            this.m_blnHaveMoreLine = true;
                            // The next row begins 20 units below the assumed row height, which is
                            // the first picture's height.
                            p_intPosY = (int)(p_intPosY + fltMaxHeight) + 20;
                            fltX = m_intRecBaseX + 10;

                            // Remembers where to resume, so the next call continues with the
                            // picture after the last one drawn.
                            m_intCurrentPic = i + 1;
                            return;
                        }
                        else if (i + 1 == m_objPrintInfo.m_objPicValueArr.Length)
                        {
                            // Set once the last picture is drawn, which makes the later printers
                            // that check it skip the pictures.
                            m_blnHasPrintPic = true;
                        }

                    }
                    // After the last row, Y moves below it with only 5 units of spacing.
                    p_intPosY = (int)(p_intPosY + fltMaxHeight) + 5;
                }
                else
                {
                    // With no pictures at all, Y moves up 20.
                    p_intPosY = p_intPosY - 20;
                }


            }
        }

        private class clsPrintPatientFixInfo : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Prints the fixed patient details in a single call: five rows 25 apart, with the left
            /// column at x = 92 and the right column at x = 360, and then ends the section. Y is
            /// set outright rather than continued from the incoming value.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // 120 + 30 puts the first row at y = 150, below the header rule at 135.
                p_intPosY = 120;
                p_intPosY = p_intPosY + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX;
                float PrintX = m_intPatientInfoX + 60;
                float PrintY = p_intPosY;
                float PrintWidth = 60;
                float PrintHeight = 25 * 2;
                RectangleF PrintR = new RectangleF(PrintX, PrintY, PrintWidth, PrintHeight);
                // Each value is prefixed with spaces and its label is drawn afterwards at the same
                // point. The spaces keep room for the label, so value and label read as one line.
                p_objGrp.DrawString("             " + this.m_objPrintInfo.m_strPatientName, p_fntNormalText, Brushes.Black, m_intPatientInfoX + 22, p_intPosY);
                p_objGrp.DrawString("姓名：", p_fntNormalText, Brushes.Black, m_intPatientInfoX + 22, p_intPosY);
                PrintX = m_intPatientInfoX + 350;
                // Birthplaces longer than 14 characters are drawn 6 units higher, so the wrapped
                // text inside the 240 by 50 rectangle at x = 420 stays near its row.
                if (this.m_objPrintInfo.m_strBirthplace.Length > 14)
                {
                    PrintY = p_intPosY -6;
                }
                else
                {
                    PrintY = p_intPosY;
                } 
                PrintWidth = 240;
                PrintHeight = 25 * 2;
                PrintR = new RectangleF(PrintX, PrintY, PrintWidth, PrintHeight);
                p_objGrp.DrawString(this.m_objPrintInfo.m_strBirthplace, p_fntNormalText, Brushes.Black, PrintR);

                // The birthplace label sits at 60 + 300 = 360, the right-column x used by every
                // right-hand label in this block.
                p_objGrp.DrawString("出生地：", p_fntNormalText, Brushes.Black, m_intRecBaseX + 300, p_intPosY);
                p_intPosY = p_intPosY + 25;


                p_objGrp.DrawString("            " + this.m_objPrintInfo.m_strSex, p_fntNormalText, Brushes.Black, m_intPatientInfoX + 22, p_intPosY);
                p_objGrp.DrawString("性别：", p_fntNormalText, Brushes.Black, m_intPatientInfoX + 22, p_intPosY);

                p_objGrp.DrawString("            " + this.m_objPrintInfo.m_strOccupation, p_fntNormalText, Brushes.Black, m_intRecBaseX + 300, p_intPosY);
                p_objGrp.DrawString("职业：", p_fntNormalText, Brushes.Black, m_intRecBaseX + 300, p_intPosY);
                p_intPosY = p_intPosY + 25;


                p_objGrp.DrawString("            " + (this.m_objPrintInfo == null ? "" : (this.m_objPrintInfo.m_strAge)), p_fntNormalText, Brushes.Black, m_intPatientInfoX + 22, p_intPosY);
                p_objGrp.DrawString("年龄：", p_fntNormalText, Brushes.Black, m_intPatientInfoX + 22, p_intPosY);
                // A date follows the label only when m_dtmInPatientDate is not DateTime.MinValue;
                // the date printed is m_dtmHISInPatientDate. Otherwise only the label appears.
                if (this.m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
                {
                    p_objGrp.DrawString("                      " + this.m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy-MM-dd HH:mm") + "  ", p_fntNormalText, Brushes.Black, m_intRecBaseX + 300, p_intPosY);
                    p_objGrp.DrawString("入院日期：", p_fntNormalText, Brushes.Black, m_intRecBaseX + 300, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawString("入院日期：", p_fntNormalText, Brushes.Black, m_intRecBaseX + 300, p_intPosY);
                }
                p_intPosY = p_intPosY + 25;

                p_objGrp.DrawString("            " + this.m_objPrintInfo.m_strNationality, p_fntNormalText, Brushes.Black, m_intPatientInfoX + 22, p_intPosY);
                p_objGrp.DrawString("民族：", p_fntNormalText, Brushes.Black, m_intPatientInfoX + 22, p_intPosY);

                // The record date is the content's creation date. With null content, only the
                // label is shown.
                p_objGrp.DrawString("                      " + (this.m_objContent == null ? "" : this.m_objContent.m_dtmCreateDate.ToString("yyyy-MM-dd HH:mm")), p_fntNormalText, Brushes.Black, m_intRecBaseX + 300, p_intPosY);
                p_objGrp.DrawString("记录日期：", p_fntNormalText, Brushes.Black, m_intRecBaseX + 300, p_intPosY);
                p_intPosY = p_intPosY + 25;

                p_objGrp.DrawString("                    " + this.m_objPrintInfo.m_strMarried, p_fntNormalText, Brushes.Black, m_intPatientInfoX + 22, p_intPosY);
                p_objGrp.DrawString("婚姻状况：", p_fntNormalText, Brushes.Black, m_intPatientInfoX + 22, p_intPosY);
                // With no representor, the value is two spaces, so only the label shows.
                p_objGrp.DrawString("                          " + ((this.m_objContent == null || string.IsNullOrEmpty(this.m_objContent.m_strRepresentor)) ? "  " : this.m_objContent.m_strRepresentor), p_fntNormalText, Brushes.Black, m_intRecBaseX + 300, p_intPosY);

                p_objGrp.DrawString("病史陈述者：", p_fntNormalText, Brushes.Black, m_intRecBaseX + 300, p_intPosY);

                p_intPosY = p_intPosY + 25;
                // One call prints the whole block; m_mthReset sets the flag back to true for the
                // next job.
                this.m_blnHaveMoreLine = false;
                // Clears the shared picture flag at the start of every job so the pictures can be
                // drawn again. This works because this printer is first in the array.
                clsPrintInPatientCaseInfo.m_blnHasPrintPic = false;
            }
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 10);
            public override void m_mthReset()
            {
                // Restarting the rich-text context and setting the flag lets the block print again
                // in the next job.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
            }
        }

        private class clsPrintInPatientCaseMain : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 11);
            /// <summary>
            /// Marks the call that draws the label and loads the rich-text context; later calls
            /// only continue the lines.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            int intLine = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Empty plain text skips the section before anything is drawn, so no label
                // appears.
                if (this.m_objContent == null || this.m_objContent.m_strMainDescription == "")
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("主诉：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY);

                    if (this.m_objContent != null)
                    {
                        // The label is already drawn by this point, so an empty full text leaves
                        // only the label on the page.
                        if (this.m_objContent.m_strMainDescriptionAll.Length == 0)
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

                    // With the mark setting on, the context gets the text, its XML and the
                    // first-print time, and the users in m_ObjModifyUserArr go to m_mthAddSign2
                    // under this section's label. Otherwise m_mthSetContextWithAllCorrect loads
                    // the same text and XML without the first-print time.
                    if (m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strMainDescriptionAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strMainDescriptionXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("主诉：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strMainDescriptionAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strMainDescriptionXML);
                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (intLine == 0)
                    {
                        // The first line is 612 wide from x = 135 and ends at 747, the same right
                        // edge as the later lines (60 + 687 = 747).
                        this.m_objPrintContext.m_mthPrintLine(612, m_intRecBaseX + 75, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(687, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    // Each line printed moves Y down 25.
                    p_intPosY = p_intPosY + 25;
                    intLine++;
                }
                // The flag mirrors whether the context still holds lines, so the page loop keeps
                // calling this printer until the text runs out.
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
                // Restarts the context and re-arms the first-call branch, so the label and context
                // are set up again in the next job.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
            }
        }

        private class clsPrintInPatientCaseCurrent : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            private Font m_fotSmallFont = new Font("SimSun", 11);
            int intLine = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when the plain current-illness text is empty. The full text and the XML
                // are what get printed.
                if (this.m_objContent == null || this.m_objContent.m_strCurrentStatus == "")
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("现病史：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY);

                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strCurrentStatusXAll.Length == 0)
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

                    // Same mark-setting switch as the other rich-text sections, with this
                    // section's text, XML and label.
                    if (m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strCurrentStatusXAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strCurrentStatusXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("现病史：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strCurrentStatusXAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strCurrentStatusXML);
                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (intLine == 0)
                    {
                        // The first line is 587 wide from x = 155 (60 + 95), ending at 742, to
                        // clear the wider label. Later lines span 687 from x = 60.
                        this.m_objPrintContext.m_mthPrintLine(587, m_intRecBaseX + 95, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(687, m_intRecBaseX, p_intPosY, p_objGrp);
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
                // Unlike some other sections, this reset also sets the line counter back to zero,
                // so the next job indents its first line again.
                this.intLine = 0;
            }
        }

        private class clsPrintInPatientBeforetimeStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Empty plain text skips the section. The full text and XML loaded below are what
                // print.
                if (this.m_objContent == null || this.m_objContent.m_strBeforetimeStatus == "")
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("既往史：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY);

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

                    if (m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strBeforetimeStatusAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strBeforetimeStatusXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("既往史：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strBeforetimeStatusAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strBeforetimeStatusXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    // m_intTimes plays the role of the line counter; only its first line starts
                    // after the label at x = 155.
                    if (m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(587, m_intRecBaseX + 95, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(687, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    // Lines advance 25 units, matching the row step of the other body sections.
                    p_intPosY = p_intPosY + 25;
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
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                // Reset also clears the counter so the next job indents the first line again.
                this.m_intTimes = 0;
            }
        }

        private class clsPrintInPatientOwenStatus : clsPrintInPatientCaseInfo
        {
            private bool m_blnIsFirstPrint = true;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when the plain personal-history text is empty.
                if (this.m_objContent == null || this.m_objContent.m_strOwnHistory == "")
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("个人史：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY);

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

                    // Mark setting on: modified text is laid out against the first-print time and
                    // its modifying users are registered under this label. Mark setting off: the
                    // text and XML are loaded through m_mthSetContextWithAllCorrect.
                    if (m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strOwnHistoryAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strOwnHistoryXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("个人史：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strOwnHistoryAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strOwnHistoryXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        // First line: 587 wide starting at x = 155, after the label. Later lines:
                        // 687 wide from x = 60.
                        this.m_objPrintContext.m_mthPrintLine(587, m_intRecBaseX + 95, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(687, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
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
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }

        private class clsPrintInPatientMarriageStatus : clsPrintInPatientCaseInfo
        {
            private bool m_blnIsFirstPrint = true;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when the plain marriage-history text is empty.
                if (this.m_objContent == null || this.m_objContent.m_strMarriageHistory == "")
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("婚姻史：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY);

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

                    if (m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strMarriageHistoryAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strMarriageHistoryXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("婚姻史：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strMarriageHistoryAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strMarriageHistoryXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        // Same two-width scheme: 587 from x = 155 for the first line, then 687
                        // from x = 60.
                        this.m_objPrintContext.m_mthPrintLine(587, m_intRecBaseX + 95, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(687, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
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
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }

        /// <summary>
        /// 月经生育史
        /// </summary>
        private class clsPrintInPatientCaseCatameniaHistory : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private string strCatameniaInfo = string.Empty;
            private int CalameniaInfoLength = 0;
            private int firstContext = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped for null content, when m_intSelectedMC is 0, or when the trimmed sex is
                // '男'. The sex check reads m_objPrintInfo, which must therefore be set.
                if (this.m_objContent == null || this.m_objContent.m_intSelectedMC == 0 || this.m_objPrintInfo.m_strSex.Trim() == "男")
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }


                // Needs 70 units of room below Y before y = 1125. Otherwise Y jumps by 500 while
                // the section is still pending, which forces the page loop to break so the section
                // starts on the next page.
                if (p_intPosY + 70 > 1125)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }


                if (this.m_blnIsFirstPrint)
                {

                    p_objGrp.DrawString("月经生育史：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY);

                    string strTime = "";
                    string strCatameniaAge = string.Empty;
                    //判断末次月经
                    if (this.m_objContent.m_intSELECTEDLASTCATAMENIATIME == 1)
                    {
                        // Last-period date formatted 'yyyy年M月d日' with a trailing '，'.
                        strTime = this.m_objContent.m_dtmLastCatameniaTime.ToString("yyyy年M月d日") + "，";
                    }
                    //未填写末次月经时，判断闭经
                    else if (this.m_objContent.m_intSELECTEDAMENIAAGE == 1)
                    {
                        // m_strAMENIAAGE is used only when no last-period date is selected.
                        strCatameniaAge = this.m_objContent.m_strAMENIAAGE;

                    }
                    // The 18 spaces leave a gap after the first value where the stacked values
                    // drawn next appear.
                    strCatameniaInfo = this.m_objContent.m_strFirstCatamenia + "                  " + strTime + this.m_objContent.m_strCatameniaCase;

                    if (!string.IsNullOrEmpty(strCatameniaAge))
                    {
                        // '闭经年龄：' and '；' add 6 characters in total, which is why the count below
                        // adds 6 to the age length in this case.
                        strCatameniaInfo = strCatameniaInfo + "闭经年龄：" + strCatameniaAge + "；";

                    }
                    // The whole fixed part is drawn on this row at x = 190 (60 + 130).
                    p_objGrp.DrawString(strCatameniaInfo, p_fntNormalText, Brushes.Black, m_intRecBaseX + 130, p_intPosY);
                    // A 60-unit rule from x = 220 to 280 at Y + 10, with m_strCatameniaLastTime in
                    // 8-point above it (Y - 5) and m_strCatameniaCycle below it (Y + 13), stacked
                    // like a fraction.
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intRecBaseX + 160, p_intPosY + 10, m_intRecBaseX + 220, p_intPosY + 10);
                    p_objGrp.DrawString(this.m_objContent.m_strCatameniaLastTime, new Font("", 8f), Brushes.Black, m_intRecBaseX + 170, p_intPosY - 5);
                    p_objGrp.DrawString(this.m_objContent.m_strCatameniaCycle, new Font("", 8f), Brushes.Black, m_intRecBaseX + 170, p_intPosY + 13);

                    // Character count of the variable part already drawn on this row. It is used
                    // to place the history text that follows on the same row.
                    CalameniaInfoLength = 0;
                    if (this.m_objContent.m_intSELECTEDLASTCATAMENIATIME == 1)
                    {
                        CalameniaInfoLength += strTime.Length;
                    }
                    else if (this.m_objContent.m_intSELECTEDAMENIAAGE == 1)
                    {
                        CalameniaInfoLength += strCatameniaAge.Length + 6;
                    }
                    // The catamenia-case length is always added, whichever of the two options was
                    // selected.
                    CalameniaInfoLength += this.m_objContent.m_strCatameniaCase.ToString().Length;

                    if (this.m_objContent != null)
                    {
                        // The fixed part is drawn before this check, so an empty history text
                        // leaves only that part on the page.
                        if (this.m_objContent.m_strCatameniaHistory.Length == 0)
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
                        // Content is known to be non-null here, so its fields are passed without
                        // the null fallbacks used by other sections.
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent.m_strCatameniaHistoryAll, this.m_objContent.m_strCatameniaHistoryXML, this.m_dtmFirstPrintTime, true);
                        m_mthAddSign2("月经生育史", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent.m_strCatameniaHistoryAll, this.m_objContent.m_strCatameniaHistoryXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }

               
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Once the first line has printed (firstContext = 1), history lines use the
                    // full 657 width from x = 60.
                    if (firstContext == 1)
                    {
                        this.m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        int it = 0;
                        // The first history line starts after the drawn text, using a
                        // per-character step of 12, 13 or 14 chosen by string length and by which
                        // option is selected. Example: with CalameniaInfoLength 15, a date
                        // selected and strCatameniaInfo shorter than 37, the width is 657 - (250 +
                        // 165) = 242 and x = 60 + 250 + 180 = 490.
                        if (strCatameniaInfo.Length < 37 && this.m_objContent.m_intSELECTEDLASTCATAMENIATIME == 1)
                        {
                            it = 657 - (250 + CalameniaInfoLength * 11);
                            this.m_objPrintContext.m_mthPrintLine(it, m_intRecBaseX + 250 + CalameniaInfoLength * 12, p_intPosY, p_objGrp);
                        }
                        else if ((strCatameniaInfo.Length > 37 && strCatameniaInfo.Length < 45) || this.m_objContent.m_intSELECTEDAMENIAAGE == 1)
                        {
                            it = 657 - (250 + CalameniaInfoLength * 12);
                            this.m_objPrintContext.m_mthPrintLine(it, m_intRecBaseX + 250 + CalameniaInfoLength * 13, p_intPosY, p_objGrp);
                        }
                        else
                        {
                            it = 657 - (250 + CalameniaInfoLength * 13);
                            this.m_objPrintContext.m_mthPrintLine(it, m_intRecBaseX + 250 + CalameniaInfoLength * 14, p_intPosY, p_objGrp);
                        }
                        // The first-line branch then gives way to the full-width branch for all
                        // following lines.
                        firstContext = 1;
                        // The first line gets 5 extra units, so it advances 25 in all; later lines
                        // advance 20.
                        p_intPosY = p_intPosY + 5;
                    }

                    // The count is cleared after each printed line. Only the first line's
                    // placement uses it.
                    CalameniaInfoLength = 0;
                    p_intPosY = p_intPosY + 20;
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
                // Reset restarts the context and re-arms the first call, so the fixed part is
                // drawn again in the next job.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
            }
        }

        private class clsPrintInPatientFamilyStatus : clsPrintInPatientCaseInfo
        {
            private bool m_blnIsFirstPrint = true;
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when the plain family-history text is empty.
                if (this.m_objContent == null || this.m_objContent.m_strFamilyHistory == "")
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                // Adds 10 on every call, not only the first, so each family-history line advances
                // 30 in total (10 here plus 20 below).
                p_intPosY = p_intPosY + 10;
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("家族史：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY);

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

                    if (m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strFamilyHistoryAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strFamilyHistoryXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("家族史：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strFamilyHistoryAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strFamilyHistoryXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(587, m_intRecBaseX + 95, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(687, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 20;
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
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }

        private class clsPrintInPatientLabStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when the plain lab-check text is empty.
                if (this.m_objContent == null || this.m_objContent.m_strLabCheck == "")
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    // 20 extra units before the label separate it from the section printed just
                    // before.
                    p_intPosY = p_intPosY + 20;
                    p_objGrp.DrawString("辅助检查：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY);
           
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
                        p_intPosY = p_intPosY + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX;
                        this.m_blnHaveMoreLine = false;
                        return;
                    }

                    if (m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strLabCheckAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strLabCheckXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("辅助检查：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strLabCheckAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strLabCheckXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(572, m_intRecBaseX + 115, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(687, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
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
                // After the text, the pictures are drawn here unless an earlier printer already
                // drew them. In that case this section returns without moving Y back.
                if (!this.m_blnHaveMoreLine)
                {
                    if (m_blnHasPrintPic)
                    {
                        return;
                    }
                    this.m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
                // Clearing m_intCurrentPic makes the next job draw the pictures from the first
                // one.
                this.m_intCurrentPic = 0;
            }
        }

        private class clsPrintTemperatureStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            private Font m_fotSmallFont = new Font("SimSun", 11);
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Only null content skips this printer completely. An empty temperature still
                // prints the heading and the empty template below.
                if (this.m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_objContent.m_strTemperature == "")
                {
                    // Heading 体格检查 at x = 380. The 'T     ℃，' template goes on the next row, 25
                    // below, at x = 90, and that row is shared with pulse, breath and blood
                    // pressure.
                    p_objGrp.DrawString("体格检查", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    p_intPosY = p_intPosY + 25;
                    p_objGrp.DrawString("T     ℃，", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY);
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                // On the first call with a value, the same heading and template are drawn before
                // the value is laid out.
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("体格检查", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    p_intPosY = p_intPosY + 25;
                    p_objGrp.DrawString("T     ℃，", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY);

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

                    if (m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strTemperatureAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strTemperatureXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("体温：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strTemperatureAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strTemperatureXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The value is drawn in a 100-wide box at x = 110, after the T of the template
                    // at x = 90. Y is not advanced, so the next vital sign prints on this same
                    // row.
                    this.m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 50, p_intPosY, p_objGrp);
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

        private class clsPrintPulseStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                // An empty pulse still prints its template 'P    次/分,' at x = 180 on the
                // vital-signs row.
                if (this.m_objContent.m_strPulse == "")
                {
                    p_objGrp.DrawString("P    次/分,", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 120, p_intPosY);
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("P    次/分,", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 120, p_intPosY);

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
                    if (m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strPulseAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strPulseXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("脉搏：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strPulseAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strPulseXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }

                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The pulse value goes at x = 200 inside the template, and Y stays on the
                    // shared row.
                    this.m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 140, p_intPosY, p_objGrp);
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

        private class clsPrintBreathStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                // An empty breath value still prints the 'R    次/分,' template at x = 290.
                if (this.m_objContent.m_strBreath == "")
                {
                    p_objGrp.DrawString("R    次/分,", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 230, p_intPosY);
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("R    次/分,", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 230, p_intPosY);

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

                    if (m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strBreathAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strBreathXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("呼吸：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strBreathAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strBreathXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The breath value is drawn at x = 310 on the same row, without moving Y.
                    this.m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 250, p_intPosY, p_objGrp);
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

        private class clsPrintBloodPressureStatus : clsPrintInPatientCaseInfo
        {
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                // Drawn in one call at x = 400, with the raw value between 'BP' and 'mmHg'; an
                // empty value prints 'BP  mmHg'. Y is not moved, and the next section moves off
                // this row.
                p_objGrp.DrawString("BP " + this.m_objContent.m_strBloodPressure +" mmHg", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 340, p_intPosY);
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
            }
        }

        private class clsPrintInPatientBodyChekcContentStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            int intLine = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when the plain physical-examination text is empty. It is then
                // clsPrintInPatientProfessionalStatus that moves off the vital-signs row.
                if (this.m_objContent == null || this.m_objContent.m_strMedical == "")
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                // Needs 80 units above y = 1125. Otherwise Y jumps 500 with the section still
                // pending, so the page loop starts a new page and this printer runs again there.
                if (p_intPosY + 80 > 1125)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {
                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strMedicalAll.Length == 0)
                        {
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                        // Moves off the vital-signs row before the first line. This section has no
                        // label of its own.
                        p_intPosY = p_intPosY + 25;
                    }
                    else
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strMedicalAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strMedicalXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("体格检查内容：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strMedicalAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strMedicalXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (intLine == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(687, m_intRecBaseX, p_intPosY, p_objGrp);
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
                // After the text, the pictures are drawn here unless an earlier printer drew them;
                // if they were drawn, Y moves up 20 units.
                if (!this.m_blnHaveMoreLine)
                {
                    if (m_blnHasPrintPic)
                    {
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    this.m_mthPrintPic(p_objGrp, ref p_intPosY);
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

        private class clsPrintInPatientProfessionalStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null || this.m_objContent.m_strProfessionalCheck == "")
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                // Same 80-unit room test as the other late sections, using the 1125 bottom limit.
                if (p_intPosY + 80 > 1125)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    // 25 units before the label separate it from the physical-examination text or
                    // the vital-signs row.
                    p_intPosY = p_intPosY + 25;
                    p_objGrp.DrawString("专科检查：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY);

                    if (this.m_objContent != null)
                    {
                        // Returns here only when the full text is empty and there are no pictures
                        // (m_objPicValueArr is null); with pictures present, the section
                        // continues.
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

                    if (m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strProfessionalCheckAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strProfessionalCheckXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("专科检查：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strProfessionalCheckAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strProfessionalCheckXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(572, m_intRecBaseX + 110, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(687, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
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
                // When the text is done, the pictures follow here if no printer has drawn them
                // yet. m_mthPrintPic can set the flag again to ask for another row.
                if (!this.m_blnHaveMoreLine)
                {
                    if (m_blnHasPrintPic)
                    {
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    this.m_mthPrintPic(p_objGrp, ref p_intPosY);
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

        private class clsPringPriDiagnose : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private bool m_blnIsFirstPrint = true;
            private bool m_blnIsFirstPrintPSign = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when the full primary-diagnosis text is null or empty.
                if (this.m_objContent == null || string.IsNullOrEmpty(this.m_objContent.m_strPrimaryDiagnoseAll))
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                // Needs 80 units above y = 1125 before this section starts.
                if (p_intPosY + 80 > 1125)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    p_intPosY = p_intPosY + 25;
                    // Stores the label's Y in the static m_intPrimaryDiagnoseY so that the
                    // left-column diagnosis printers can come back to this row.
                    m_intPrimaryDiagnoseY = p_intPosY;
                    // The label at x = 440 puts this diagnosis in the right column. Its text runs
                    // 237 wide from x = 520, ending at 757.
                    p_objGrp.DrawString("初步诊断：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 380, p_intPosY);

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
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strPrimaryDiagnoseAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strPrimaryDiagnoseXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("初步诊断：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strPrimaryDiagnoseAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strPrimaryDiagnoseXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        this.m_objPrintContext.m_mthPrintLine(237, m_intRecBaseX + 460, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(237, m_intRecBaseX + 460, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }

                string strSign = "";
                bool blnFirstSign = false;
                // When the text is finished, the signer line follows, but only if 80 units remain
                // above 1125. Otherwise Y jumps 500, and on the next page the signer is drawn at
                // the top, because the text has no lines left.
                if (!this.m_objPrintContext.m_BlnHaveNextLine())
                {

                    if (p_intPosY + 80 > 1125)
                    {
                        this.m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }

                    // The signer is drawn once per job; m_mthReset re-arms m_blnIsFirstPrintPSign.
                    if (this.m_blnIsFirstPrintPSign)
                    {

                        if (this.m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < this.m_objContent.objSignerArr.Length; i++)
                            {
                                // Collects every signer whose controlName is 'm_txtPrimaryDoc' and
                                // joins their m_strGetTechnicalRankAndName values with '/'. For
                                // example, two matching signers A and B give 'A/B'.
                                if (this.m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtPrimaryDoc")
                                {
                                    if (this.m_objContent.objSignerArr[i].objEmployee != null)
                                    {
                                        if (!blnFirstSign)
                                        {
                                            strSign = this.m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                            blnFirstSign = true;
                                        }
                                        else
                                        {


                                            strSign = strSign + "/" + this.m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                        }
                                    }

                                }

                            }
                            // With no matching signer but a doctor ID, the employee is looked up
                            // by number and only m_strLASTNAME_VCHR is used.
                            if (string.IsNullOrEmpty(strSign) && !string.IsNullOrEmpty(this.m_objContent.m_strPrimaryDiagnoseDocID))
                            {
                                VO.clsEmrEmployeeBase_VO empValue = null;
                                clsEmrPublicMethod objPublicMethod = new clsEmrPublicMethod();
                                objPublicMethod.m_lngGetEmpByNO(this.m_objContent.m_strPrimaryDiagnoseDocID, ref empValue);

                                strSign = empValue.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {

                            // Without a signer array, the lookup by m_strPrimaryDiagnoseDocID is
                            // the only source of the name.
                            VO.clsEmrEmployeeBase_VO empValue = null;
                            clsEmrPublicMethod objPublicMethod = new clsEmrPublicMethod();
                            objPublicMethod.m_lngGetEmpByNO(this.m_objContent.m_strPrimaryDiagnoseDocID, ref empValue);

                            strSign = empValue.m_strLASTNAME_VCHR;
                        }





                        if (!string.IsNullOrEmpty(strSign))
                        {
                            // The signer name is drawn at x = 500, under the right-column
                            // diagnosis text.
                            p_objGrp.DrawString(strSign, this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 440, p_intPosY);

                        }

                        this.m_blnIsFirstPrintPSign = false;
                        // Leaves 60 units below the signer before the next section.
                        p_intPosY = p_intPosY + 60;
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
                    // If the pictures were already drawn by another printer, Y moves back up 20
                    // units.
                    if (m_blnHasPrintPic)
                    {
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    this.m_mthPrintPic(p_objGrp, ref p_intPosY);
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

        private class clsPringNorDiagnose : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private bool m_blnIsFirstPrint = true;
            private bool m_blnIsFirstPrintPSign = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Uses m_strDiagnoseOK both for the skip test and as the printed text, with
                // m_strDiagnosetxtXML as its XML.
                if (this.m_objContent == null || string.IsNullOrEmpty(this.m_objContent.m_strDiagnoseOK))
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                if (p_intPosY + 80 > 1125)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    // Starts 25 below the previous section; this label also sits in the right
                    // column at x = 440.
                    p_intPosY = p_intPosY + 25;
                    // Stores this label's Y only when there is no primary diagnosis, so the
                    // left-column printers align with this row instead.
                    if (this.m_objContent.m_strPrimaryDiagnoseAll.Length == 0 || this.m_objContent.m_strPrimaryDiagnoseAll == "")
                    {
                        m_intDiagnoseOKY = p_intPosY;
                    }
                    p_objGrp.DrawString("诊     断：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 380, p_intPosY);

                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strDiagnoseOK.Length == 0 && this.m_objPrintInfo.m_objPicValueArr == null)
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
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strDiagnoseOK, this.m_objContent == null ? "<root />" : this.m_objContent.m_strDiagnosetxtXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("诊断：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strDiagnoseOK, this.m_objContent == null ? "<root />" : this.m_objContent.m_strDiagnosetxtXML);

                    }

                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        // Text 237 wide from x = 520, the same right-column box as the primary
                        // diagnosis.
                        this.m_objPrintContext.m_mthPrintLine(237, m_intRecBaseX + 460, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthPrintLine(237, m_intRecBaseX + 460, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }

                if (!this.m_objPrintContext.m_BlnHaveNextLine())
                {

                    // The signer needs 80 units above 1125; otherwise Y jumps 500 and the signer
                    // prints on the next page.
                    if (p_intPosY + 80 > 1125)
                    {
                        this.m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }
                    string strSign = "";
                    bool blnFirstSign = false;
                    if (this.m_blnIsFirstPrintPSign)
                    {

                        if (this.m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < this.m_objContent.objSignerArr.Length; i++)
                            {
                                // Signers are those whose controlName is 'm_txtDiagnosedoc',
                                // joined with '/' in array order.
                                if (this.m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtDiagnosedoc")
                                {

                                    if (this.m_objContent.objSignerArr[i].objEmployee != null)
                                    {

                                        if (!blnFirstSign)
                                        {
                                            strSign = this.m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                            blnFirstSign = true;
                                        }
                                        else
                                        {
                                            strSign = strSign + "/" + this.m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                        }
                                    }

                                }

                            }

                            // Falls back to looking up m_strDiagnoseDoc by number when no matching
                            // signer was found.
                            if (string.IsNullOrEmpty(strSign) && !string.IsNullOrEmpty(this.m_objContent.m_strDiagnoseDoc))
                            {
                                VO.clsEmrEmployeeBase_VO empValue = null;
                                clsEmrPublicMethod objPublicMethod = new clsEmrPublicMethod();
                                objPublicMethod.m_lngGetEmpByNO(this.m_objContent.m_strDiagnoseDoc, ref empValue);

                                strSign = empValue.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {
                            VO.clsEmrEmployeeBase_VO empValue = null;
                            clsEmrPublicMethod objPublicMethod = new clsEmrPublicMethod();
                            objPublicMethod.m_lngGetEmpByNO(this.m_objContent.m_strDiagnoseDoc, ref empValue);

                            strSign = empValue.m_strLASTNAME_VCHR;
                        }

                        if (!string.IsNullOrEmpty(strSign))
                        {
                            // Signer at x = 500 under the right-column text, followed by 60 units
                            // of space.
                            p_objGrp.DrawString(strSign, this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 440, p_intPosY);
                        }
                        this.m_blnIsFirstPrintPSign = false;
                        p_intPosY = p_intPosY + 60;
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
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    this.m_mthPrintPic(p_objGrp, ref p_intPosY);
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

        private class clsPringModDiagnose : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private bool m_blnIsFirstPrint = true;
            private bool m_blnIsFirstPrintPSign = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when the full modified-diagnosis text is null or empty.
                if (this.m_objContent == null || string.IsNullOrEmpty(this.m_objContent.m_strModifyDiagnoseAll))
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                if (p_intPosY + 80 > 1125)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    // On the first call, Y jumps back to the first right-column diagnosis row:
                    // m_intDiagnoseOKY when there is no primary diagnosis, m_intPrimaryDiagnoseY
                    // otherwise. This section then prints in the left column beside it.
                    if (this.m_objContent.m_strPrimaryDiagnoseAll.Length == 0 || this.m_objContent.m_strPrimaryDiagnoseAll == "")
                    {
                        p_intPosY = m_intDiagnoseOKY;
                    }
                    else
                    {
                        p_intPosY = m_intPrimaryDiagnoseY;
                    }
                    // Label at x = 90, the left-column position shared with the supplementary and
                    // final diagnoses.
                    p_objGrp.DrawString("修正诊断：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY);

                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strModifyDiagnoseAll.Length == 0 && this.m_objPrintInfo.m_objPicValueArr == null)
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
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strModifyDiagnoseAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strModifyDiagnoseXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("修正诊断：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strModifyDiagnoseAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strModifyDiagnoseXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Text 237 wide from x = 170, ending at 407, clear of the right column that
                    // starts at 440.
                    this.m_objPrintContext.m_mthPrintLine(237, m_intRecBaseX + 110, p_intPosY, p_objGrp);

                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }
                string strSign = "";
                bool blnFirstSign = false;
                if (!this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (p_intPosY + 80 > 1125)
                    {
                        this.m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }
                    if (this.m_blnIsFirstPrintPSign)
                    {
                        if (this.m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < this.m_objContent.objSignerArr.Length; i++)
                            {
                                // Signers are those whose controlName is
                                // 'm_txtModifyDiagnoseDoctor', joined with '/'.
                                if (this.m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtModifyDiagnoseDoctor")
                                {

                                    if (this.m_objContent.objSignerArr[i].objEmployee != null)
                                    {

                                        if (!blnFirstSign)
                                        {
                                            strSign = this.m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                            blnFirstSign = true;
                                        }
                                        else
                                        {
                                            strSign = strSign + "/" + this.m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                        }
                                    }

                                }

                            }
                            // With no matching signer, m_strModifyDiagnoseDoctorID is looked up
                            // and only the last name is printed.
                            if (string.IsNullOrEmpty(strSign) && !string.IsNullOrEmpty(this.m_objContent.m_strModifyDiagnoseDoctorID))
                            {
                                VO.clsEmrEmployeeBase_VO empValue = null;
                                clsEmrPublicMethod objPublicMethod = new clsEmrPublicMethod();
                                objPublicMethod.m_lngGetEmpByNO(this.m_objContent.m_strModifyDiagnoseDoctorID, ref empValue);

                                strSign = empValue.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {
                            VO.clsEmrEmployeeBase_VO empValue = null;
                            clsEmrPublicMethod objPublicMethod = new clsEmrPublicMethod();
                            objPublicMethod.m_lngGetEmpByNO(this.m_objContent.m_strModifyDiagnoseDoctorID, ref empValue);

                            strSign = empValue.m_strLASTNAME_VCHR;

                        }

                        if (!string.IsNullOrEmpty(strSign))
                        {
                            // Signer at x = 160, under the left-column text.
                            p_objGrp.DrawString(strSign, this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 100, p_intPosY);

                        }
                        this.m_blnIsFirstPrintPSign = false;
                        // From here Y continues below this signer, 60 units down.
                        p_intPosY = p_intPosY + 60;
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
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    this.m_mthPrintPic(p_objGrp, ref p_intPosY);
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

        private class clsPringBuChongDiagnose : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private bool m_blnIsFirstPrint = true;
            private bool m_blnIsFirstPrintPSign = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when the full supplementary-diagnosis text is null or empty.
                if (this.m_objContent == null || string.IsNullOrEmpty(this.m_objContent.m_strBuChongALL))
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                if (p_intPosY + 80 > 1125)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    // Jumps back to the stored right-column row only when there is no modified
                    // diagnosis. Otherwise it continues 25 below the modified diagnosis in the
                    // left column.
                    if (this.m_objContent.m_strModifyDiagnoseAll.Length == 0 || this.m_objContent.m_strModifyDiagnoseAll == "")
                    {
                        if (this.m_objContent.m_strPrimaryDiagnoseAll.Length == 0 || this.m_objContent.m_strPrimaryDiagnoseAll == "")
                        {
                            p_intPosY = m_intDiagnoseOKY;
                        }
                        else
                        {
                            p_intPosY = m_intPrimaryDiagnoseY;
                        }
                    }
                    else
                    {
                        p_intPosY = p_intPosY + 25;
                    }
                    p_objGrp.DrawString("补充诊断：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY);

                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strBuChongALL.Length == 0 && this.m_objPrintInfo.m_objPicValueArr == null)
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
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strBuChongALL, this.m_objContent == null ? "<root />" : this.m_objContent.m_strBuChongXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("补充诊断：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strBuChongALL, this.m_objContent == null ? "<root />" : this.m_objContent.m_strBuChongXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Text 237 wide from x = 170 in the left column.
                    this.m_objPrintContext.m_mthPrintLine(237, m_intRecBaseX + 110, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }
                string strSign = "";
                bool blnFirstSign = false;
                if (!this.m_objPrintContext.m_BlnHaveNextLine())
                {

                    if (p_intPosY + 80 > 1125)
                    {
                        this.m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }

                    if (this.m_blnIsFirstPrintPSign)
                    {
                        if (this.m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < this.m_objContent.objSignerArr.Length; i++)
                            {
                                // Signers are those whose controlName is 'm_txtBuchongDoctor',
                                // joined with '/'.
                                if (this.m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtBuchongDoctor")
                                {
                                    if (this.m_objContent.objSignerArr[i].objEmployee != null)
                                    {

                                        if (!blnFirstSign)
                                        {
                                            strSign = this.m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                            blnFirstSign = true;
                                        }
                                        else
                                        {
                                            strSign = strSign + "/" + this.m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                        }
                                    }


                                }

                            }

                            // Falls back to m_strBuChongDoctorID, using only the employee's last
                            // name.
                            if (string.IsNullOrEmpty(strSign) && !string.IsNullOrEmpty(this.m_objContent.m_strBuChongDoctorID))
                            {
                                VO.clsEmrEmployeeBase_VO empValue = null;
                                clsEmrPublicMethod objPublicMethod = new clsEmrPublicMethod();
                                objPublicMethod.m_lngGetEmpByNO(this.m_objContent.m_strBuChongDoctorID, ref empValue);

                                strSign = empValue.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {
                            VO.clsEmrEmployeeBase_VO empValue = null;
                            clsEmrPublicMethod objPublicMethod = new clsEmrPublicMethod();
                            objPublicMethod.m_lngGetEmpByNO(this.m_objContent.m_strBuChongDoctorID, ref empValue);

                            strSign = empValue.m_strLASTNAME_VCHR;
                        }

                        if (!string.IsNullOrEmpty(strSign))
                        {
                            // Signer at x = 160 in the left column; Y then moves 60 down.
                            p_objGrp.DrawString(strSign, this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 100, p_intPosY);
                        }
                        p_intPosY = p_intPosY + 60;
                        this.m_blnIsFirstPrintPSign = false;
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
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    this.m_mthPrintPic(p_objGrp, ref p_intPosY);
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

        private class clsPringAddDiagnose : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private bool m_blnIsFirstPrint = true;
            private bool m_blnIsFirstPrintPSign = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when the full final-diagnosis text is null or empty.
                if (this.m_objContent == null || string.IsNullOrEmpty(this.m_objContent.m_strAddDiagnoseALL))
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                if (p_intPosY + 80 > 1125)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                if (this.m_blnIsFirstPrint)
                {
                    // Jumps back to the stored right-column row only when there is neither a
                    // modified nor a supplementary diagnosis. Otherwise it continues 25 below
                    // whichever of them printed last.
                    if ((this.m_objContent.m_strModifyDiagnoseAll.Length == 0 || this.m_objContent.m_strModifyDiagnoseAll == "")
                        && (this.m_objContent.m_strBuChongALL.Length == 0 || this.m_objContent.m_strBuChongALL == ""))
                    {
                        if (this.m_objContent.m_strPrimaryDiagnoseAll.Length == 0 || this.m_objContent.m_strPrimaryDiagnoseAll == "")
                        {
                            p_intPosY = m_intDiagnoseOKY;
                        }
                        else
                        {
                            p_intPosY = m_intPrimaryDiagnoseY;
                        }
                    }
                    else
                    {
                        p_intPosY = p_intPosY + 25;
                    }
                    p_objGrp.DrawString("最后诊断：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_CPPrintTool.m_intRecBaseX, p_intPosY);

                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strAddDiagnoseALL.Length == 0 && this.m_objPrintInfo.m_objPicValueArr == null)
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
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strAddDiagnoseALL, this.m_objContent == null ? "<root />" : this.m_objContent.m_strAddDiagnoseXML, this.m_dtmFirstPrintTime, (this.m_objContent != null));
                        m_mthAddSign2("最后诊断：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strAddDiagnoseALL, this.m_objContent == null ? "<root />" : this.m_objContent.m_strAddDiagnoseXML);

                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (this.m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Text 237 wide from x = 170, in the left column like the other later
                    // diagnoses.
                    this.m_objPrintContext.m_mthPrintLine(237, m_intRecBaseX + 110, p_intPosY, p_objGrp);

                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }
                string strSign = "";
                bool blnFirstSign = false;
                if (!this.m_objPrintContext.m_BlnHaveNextLine())
                {

                    if (p_intPosY + 80 > 1125)
                    {
                        this.m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }

                    if (this.m_blnIsFirstPrintPSign)
                    {
                        if (this.m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < this.m_objContent.objSignerArr.Length; i++)
                            {
                                // Signers are those whose controlName is 'm_txtAddDiagnoseDoctor',
                                // joined with '/'.
                                if (this.m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtAddDiagnoseDoctor")
                                {
                                    if (this.m_objContent.objSignerArr[i].objEmployee != null)
                                    {

                                        if (!blnFirstSign)
                                        {
                                            strSign = this.m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                            blnFirstSign = true;
                                        }
                                        else
                                        {
                                            strSign = strSign + "/" + this.m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                        }
                                    }


                                }

                            }
                            // Falls back to m_strAddDiagnoseDoctorID, printing only the last name.
                            if (string.IsNullOrEmpty(strSign) && !string.IsNullOrEmpty(this.m_objContent.m_strAddDiagnoseDoctorID))
                            {
                                VO.clsEmrEmployeeBase_VO empValue = null;
                                clsEmrPublicMethod objPublicMethod = new clsEmrPublicMethod();
                                objPublicMethod.m_lngGetEmpByNO(this.m_objContent.m_strAddDiagnoseDoctorID, ref empValue);

                                strSign = empValue.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {
                            VO.clsEmrEmployeeBase_VO empValue = null;
                            clsEmrPublicMethod objPublicMethod = new clsEmrPublicMethod();
                            objPublicMethod.m_lngGetEmpByNO(this.m_objContent.m_strAddDiagnoseDoctorID, ref empValue);

                            strSign = empValue.m_strLASTNAME_VCHR;
                        }

                        if (!string.IsNullOrEmpty(strSign))
                        {
                            p_objGrp.DrawString(strSign, this.m_fotSmallFont, Brushes.Black, m_intRecBaseX + 100, p_intPosY);

                        }
                        // 60 units below the signer before anything that follows.
                        p_intPosY = p_intPosY + 60;
                        this.m_blnIsFirstPrintPSign = false;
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
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    this.m_mthPrintPic(p_objGrp, ref p_intPosY);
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

        private class clsPrintHandworkSign : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 11);
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Runs only when m_strProfessionalCheck is non-empty. It adds 25 to Y and then
                // draws the pictures unless they were already drawn.
                if (this.m_objContent == null || this.m_objContent.m_strProfessionalCheck == "")
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                // Same 80-unit room test against the 1125 limit as the other late sections.
                if (p_intPosY + 80 > 1125)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                p_intPosY = p_intPosY + 25;

                // The section ends after this call unless m_mthPrintPic asks for another picture
                // row by setting the flag again.
                m_blnHaveMoreLine = false;
                {
                    if (m_blnHasPrintPic)
                    {
                        p_intPosY = p_intPosY - 20;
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

        private class clsPrintPic : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Last printer in the array. It draws the pictures if no earlier section did, so they
            /// still appear when every section that draws them was skipped.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Pictures already drawn: end at once without moving Y.
                if (m_blnHasPrintPic)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                // Cleared before drawing so that m_mthPrintPic can set it again when more rows
                // remain.
                this.m_blnHaveMoreLine = false;
                this.m_mthPrintPic(p_objGrp, ref p_intPosY);
            }
            public override void m_mthReset()
            {
                // Re-arms this printer and restarts its pictures from index 0 for the next job.
                this.m_blnHaveMoreLine = true;
                this.m_intCurrentPic = 0;
            }
        }

        /// <summary>
        /// 入院记录打印行标识符
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// Values are used only as int keys in m_getCoordinatePoint. Members with no case there
            /// fall back to (400, 400).
            /// </summary>
            InPatientID_Title = 0,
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
            Page_HjalririaName,
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            Print_Date_Title,
            Print_Date,
            RecordDate,
            RecordTime,
            RecordContent,
            RecordSign1,
            RecordSign2
        }

        public enum enmRectangleInfo
        {
            /// <summary>
            /// Layout constants partly written in hex: 0xfa = 250, 0x318 = 792, 0x19 = 25, 0x20 =
            /// 32, 0x23 = 35 and 0x465 = 1125. RowStep 25 equals the line advance used by the
            /// printers, and BottomY 1125 equals the bottom limit in their page checks.
            /// </summary>
            TopY = 0xfa,
            LeftX = 40,
            RightX = 0x318,
            RowStep = 0x19,
            SmallRowStep = 0x19,
            RowLinesNum = 0x20,
            ColumnsMark1 = 0x23,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 0x465
        }


        private enum enmRectangleInfoInPatientCaseInfo
        {
            /// <summary>
            /// Same scheme with 0x12c = 300 and 0x400 = 1024. PrintWidth 657 equals the full line
            /// width used by the physical-examination and catamenia printers, and 1024 is the base
            /// of the 1024 - 180 picture limit in m_mthPrintPic.
            /// </summary>
            TopY = 0x12c,
            LeftX = 16,
            RightX = 197,
            RowStep = 7,
            SmallRowStep = 20,
            RowLinesNum = 0x20,
            ColumnsMark1 = 0x23,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 0x400,
            PrintWidth = 657,
            PrintWidth2 = 710
        }


    }
}
#pragma warning restore 1591
