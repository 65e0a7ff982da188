/*
 * Prints an in-patient admission record (入院记录) page by page through System.Drawing.Printing. The
 * outer class implements infPrintRecord. m_mthInitPrintTool creates the fonts and the coordinate
 * table. Content arrives either from the caller through m_mthSetPrintContent(object) or from
 * clsBaseCaseHistoryDomain inside m_mthInitPrintContent, and each BeginPrint rebuilds a
 * clsPrintContext that holds one printer object per record section. Each PrintPage call draws the
 * title band and header rule, then asks that context for lines until the running Y position passes
 * the page height minus 100 or every line and signature entry is out; EndPrint rewinds the
 * sections and counters and may store the first-print date. The nested section classes share the Y
 * position by ref, the static mark flag, the static picture-printed flag and two static copies of
 * content fields, so their order and per-run state matter.
 */
namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    #region using

    using System;
    using System.Drawing.Printing;
    using System.Drawing;

    using jalmeDor.Base.Control;
    using jalmeDor.Ana.Print.Tool;
    using jalmeDor.Emr.ValueObject;
    using jalmeDor.Emr.Base.Gui;

    using jalmeDor.Pub.PrintPreview;
    using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Global.Data;

    #endregion

    /// <summary>
    /// public class clsInPatientCaseHistory_OBDATIXPrintTool_zy 入院病历打印工具
    /// </summary>
    public class clsInPatientCaseHistory_OBDATIXPrintTool_zy : infPrintRecord
    {
        /// <summary>
        /// Added on top of each nested section's own base X of 40, so section labels such as "主诉："
        /// start at x 70 (40 + 30). The catamenia section also adds this same 30 as the vertical
        /// gap below its summary line, so changing it moves both columns and spacing.
        /// </summary>
        private const int m_intRecBaseX = 30; //打印基础列X坐标
        // 是否打印印章
        public static bool m_blnIsPrintMark = false;
        private int m_intIsMark = 0; // 打印印章换页标记
        private clsBaseCaseHistoryDomain m_objRecordsDomain;
        /// <summary>
        /// Switched to false by m_mthSetPrintContent(object). While true, m_objGetPrintInfo demands
        /// print info and may trigger a load, and m_mthEndPrint may write the first-print date back
        /// through the domain object; once false, both of those steps are skipped.
        /// </summary>
        private bool m_blnIsFromDataSource = true; // 数据来源是否是逻辑层数据库，默认是
        /// <summary>
        /// Cleared by both m_mthInitPrintContent and m_mthSetPrintContent(object), so
        /// m_objGetPrintInfo starts a load only when neither of them has run on this instance yet.
        /// </summary>
        private bool m_blnWantInit = true; // 是否真的想调用初始化函数，默认是
        /// <summary>
        /// Used as the record key in two places: the content load in m_mthInitPrintContent and the
        /// first-print-date update in m_mthEndPrint.
        /// </summary>
        private string m_strRegisterID = string.Empty; // 入院登记号
        /// <summary>
        /// Value object shared by the whole tool. It supplies the patient fields for the title band
        /// and the fixed-info section, and carries the content, the picture array and the
        /// first-print date and flag that the domain load fills by ref.
        /// </summary>
        private clsPrintInfo_InPatientCaseHistory m_objPrintInfo;
        /// <summary>
        /// Printed in the footer, incremented at each page break in m_mthPrintPageSub and returned
        /// to 1 by m_mthResetWhenEndPrint.
        /// </summary>
        private int m_intCurrentPage = 1;
        /// <summary>
        /// Running Y position handed by ref to every section. The fixed-info section sets it to 120
        /// when it draws, a page break sets it to 120, and end-of-print sets it to 130.
        /// </summary>
        private int m_intYPos = 205;

        /// <summary>
        /// Static copy of the content's creation date. Each section writes it when it receives its
        /// line info, and the fixed-info section prints it after the "病史采集日期：" label.
        /// </summary>
        public static DateTime m_dtmCreatDate;

        /// <summary>
        /// Static copy of the content field of the same name, written together with m_dtmCreatDate
        /// and printed after the "发病气节：" label in the fixed patient block.
        /// </summary>
        public static String m_strINIDIAGNOSIS_FBQJALL;

        /// <summary>
        /// Rebuilt by every call to the private m_mthSetPrintContent. It owns the section printers
        /// and the signature printer, and m_mthPrintPageSub drives it line by line through
        /// m_BlnHaveMoreLine and m_mthPrintNextLine.
        /// </summary>
        private clsPrintContext m_objPrintLineContext;
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotHjalririaFont;
        private Font m_fotChildFont;
        /// <summary>
        /// Static, so every call to m_mthInitPrintTool on any instance replaces this font for all
        /// instances.
        /// </summary>
        public static Font m_fotItemHead;
        private Font m_fotSmallFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        #region 后边窜过来的
        /// <summary>
        /// Created in m_mthInitPrintTool. m_mthPrintTitleInfo reads all its positions from here
        /// except the hjalriria name in the HBZXYY case, so drawing titles requires that call
        /// first.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;		// 打印页面设置

        /// <summary>
        /// Loads the mark setting into the static flag. Sections read the flag only the first time
        /// they load their text in a run, so a change takes effect from the next BeginPrint.
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            string strEMR_YJZLDYDY = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Reads setting "3012" for the current hjalriria. Only the exact string "0" turns marks
            // off; any other result, including empty or null, turns them on. The flag is static,
            // so it applies to every instance and to all section classes.
            if (strEMR_YJZLDYDY == "0")
            {
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }

        #endregion
        #region infPrintRecord 成员


        /// <summary>
        /// public void m_mthInitPrintContent() 初始化打印内容，先从传入参数中读取相应的值，然后再从数据库中
        /// 读取相应的值
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before any check, so even when this method returns early, a later
            // m_objGetPrintInfo call will not try to load again.
            m_blnWantInit = false;
            // Without print info nothing can be rebuilt. The method shows a message and returns,
            // leaving any earlier line context as it was.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // The domain reload happens only when the print info carries an in-patient ID; with an
            // empty ID the content already in the print info is used as is. The load passes
            // DateTime.MinValue as its date argument and fills content, pictures, first-print date
            // and first-print flag by ref.
            if (m_objPrintInfo.m_strInPatentID != "")
            {
                m_objRecordsDomain = new clsBaseCaseHistoryDomain(enmBaseCaseHistoryTypeInfo.InPatientCaseInfo);
                m_objRecordsDomain.m_lngGetPrintInfo(m_strRegisterID, DateTime.MinValue,
               ref m_objPrintInfo.m_objContent, ref m_objPrintInfo.m_objPicValueArr,
               ref m_objPrintInfo.m_dtmFirstPrintDate, ref m_objPrintInfo.m_blnIsFirstPrint);
            }
            // Rebuilds the section list from the current content, so every BeginPrint (preview or
            // real print) starts from fresh section objects.
            m_mthSetPrintContent((clsInPatientCaseHistoryContent)m_objPrintInfo.m_objContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// public void m_mthSetPrintContent(object p_objPrintContent) 设置打印内容，应该传入的
        /// 是值对象 clsPrintInfo_InPatientCaseHistory
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;
            // The check compares the runtime type name as a string. On a mismatch only a message
            // box is shown; execution goes on to the cast below.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InPatientCaseHistory")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // Marks the content as supplied by the caller. This stops m_objGetPrintInfo from
            // loading and stops m_mthEndPrint from writing the first-print date.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_InPatientCaseHistory)p_objPrintContent;
            // Builds the line context straight away, so a caller that uses this method does not
            // have to call m_mthInitPrintContent.
            m_mthSetPrintContent((clsInPatientCaseHistoryContent)m_objPrintInfo.m_objContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// public object m_ObjGetPrintInfo() 打印内容对象，应该返回值对象 clsPrintInfo_InPatientCaseHistory
        /// </summary>
        public object m_objGetPrintInfo()
        {
            // In data-source mode the print info must already exist. On the first call, before any
            // init or set, this also triggers the load in m_mthInitPrintContent.
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                if (m_blnWantInit == true)
                {
                    m_mthInitPrintContent();
                }

            }
            // Returns null rather than a value object without content, so callers can treat null
            // as nothing to print.
            if (m_objPrintInfo.m_objContent == null)
            {
                return null;
            }
            return m_objPrintInfo;

        }

        /// <summary>
        /// 初始化打印参数
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // All drawing resources are created here. m_mthPrintTitleInfo uses m_fotSmallFont,
            // m_slbBrush and m_objPageSetting, so this call must come before any page or frame is
            // drawn.
            m_fotTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotItemHead = new Font("SimSun", 12, FontStyle.Bold);
            m_fotSmallFont = new Font("SimSun", 12);
            //病历首页的医院名和系统名
            m_fotHjalririaFont = new Font("宋体", 15, FontStyle.Bold);
            m_fotChildFont = new Font("黑体", 15);
            m_GridPen = new Pen(Color.Black, 2);
            m_slbBrush = new SolidBrush(Color.Black);

            m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// 释放打印素材
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes the title, header and small fonts, the grid pen and the brush. After this,
            // m_mthInitPrintTool has to run again before another title band can be drawn.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 打印页面前的初始化操作
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs; any other type makes this cast throw
            // InvalidCastException.
            m_mthBeginPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
        }


        /// <summary>
        /// 打印每一页，具体的说是一张纸
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {

            // The argument must be a PrintPageEventArgs, the type that carries the Graphics, the
            // page bounds and the HasMorePages flag that the page loop uses.
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 每次打印完成之后的清理工作
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Sections and page state are reset first, so the next preview or print starts at page
            // 1 even when the write-back below is skipped.
            m_mthEndPrintSub((System.Drawing.Printing.PrintEventArgs)p_objPrintArg);
            // Content supplied by the caller, or an empty in-patient ID, leaves no stored record
            // to update.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                return;
            }
            // 打印出来且是首次打印，则更新首次打印时间
            if (!((System.Drawing.Printing.PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_blnIsFirstPrint)
            {
                // Runs only when the job was not cancelled and the domain load reported a first
                // print. The open date is sent as text with a four-digit year, month, day and
                // 24-hour time to the second, together with the first-print date obtained by the
                // load.
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), m_objPrintInfo.m_dtmFirstPrintDate);
            }
        }
        #endregion


        /// <summary>
        /// 进行打印，打印步骤为：
        /// 1.初始化打印内容
        /// 2.设置打印状态
        /// 3.循环打印，知道打印完成
        /// </summary>
        public void m_mthPrintPage()
        {

            // Opens a modal preview dialog and connects its four events to this tool. BeginPrint
            // and EndPrint go to the interface methods, the content event prints a full page, and
            // the frame event draws only the title band. ShowDialog blocks until the dialog
            // closes.
            frmPrintPreviewDialogPF frmPreview = new frmPrintPreviewDialogPF();
            frmPreview.m_evtBeginPrint += new PrintEventHandler(frmPreview_m_evtBeginPrint);
            frmPreview.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            frmPreview.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            frmPreview.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            frmPreview.ShowDialog();

        }

        /// <summary>
        /// Starts a run through m_mthBeginPrint, which reloads content and rebuilds all sections.
        /// </summary>
        private void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            m_mthBeginPrint(e);
        }

        /// <summary>
        /// Forwards to m_mthEndPrint, which resets section state and may update the first-print
        /// date.
        /// </summary>
        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            m_mthEndPrint(e);
        }

        /// <summary>
        /// Prints one content page; the page loop sets HasMorePages on the same event args when
        /// text remains.
        /// </summary>
        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            m_mthPrintPage(e);
        }

        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Draws only the hospital name, the title and the patient field row, with no section
            // content.
            m_mthPrintTitleInfo(e);
        }

        /// <summary>
        /// 根据传入的病历信息，生成打印行
        /// </summary>
        /// <param name="p_objContent"></param>
        private void m_mthSetPrintContent(clsInPatientCaseHistoryContent p_objContent, DateTime p_dtmFirstPrintDate)
        {
            // The temperature, pulse, breath and blood-pressure sections never move Y between one
            // another, so they share one row on the page. The body-check section then moves down
            // 25, so these sections must stay next to each other in this list. The picture-capable
            // sections share the static picture flag, and the one that finishes the last picture
            // stops the others.
            m_objPrintLineContext = new clsPrintContext(
            new clsPrintPatientFixInfo(),           //患者具体信息     
             new clsPrintInPatientCaseMain(),        //主述
             new clsPrintInPatientCaseCurrent(),     //现症
             new clsPrintInPatientBeforetimeStatus(), //既往史
             new clsPrintInPatientOwenStatus(),      //个人史
             new clsPrintInPatientMarriageStatus(),  //婚姻生育史
             new clsPrintInPatientCaseCatameniaHistory(), // 月经生育史
             new clsPrintInPatientFamilyStatus(),    //家族史
             new clsPrintInPatientProfessionalStatus(), //专科病史 (中医望、闻、切)
             new clsPrintTemperatureStatus(),        //体温
             new clsPrintPulseStatus(),              //脉搏
             new clsPrintBreathStatus(),             //呼吸
             new clsPrintBloodPressureStatus(),      //血压  
             new clsPrintInPatientBodyChekcContentStatus(),    //查体内容
             new clsPrintInPatientLabStatus(),                 //辅助检查
             new clsPringPriDiagnose(),
             new clsPrintHandworkSign(),              //医生签名
             new clsPrintPic()                    /*打印图片*/);
            // Collects the modifier entries that sections add through m_mthAddSign2;
            // m_mthPrintPageSub prints them after all content lines.
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // Each section's m_ObjPrintLineInfo setter unpacks this array as [content, print
            // info]. The content first goes through m_objChangePrintTextColor, which edits the
            // same object that m_objPrintInfo holds.
            m_objPrintLineContext.m_ObjPrintLineInfo = new object[] { m_objChangePrintTextColor(p_objContent), m_objPrintInfo};
            // The time each section passes to m_mthSetContextWithCorrectBefore when the mark flag
            // is on.
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        /// <summary>
        ///  将所有信息改变颜色
        /// </summary>
        /// <param name="p_objclsInPatientCase"></param>
        /// <returns></returns>
        private clsInPatientCaseHistoryContent m_objChangePrintTextColor(clsInPatientCaseHistoryContent p_objclsInPatientCase)
        {
            // Null content passes through as null; no section XML is touched.
            if (p_objclsInPatientCase == null)
            {
                return null;
            }
            // Each section's XML is run through m_strReplaceWhiteToBlack and stored back on the
            // same content object. The method returns the reference it received, so the print info
            // sees the rewritten XML as well.
            clsXML_DataGrid objXml = new clsXML_DataGrid();
            p_objclsInPatientCase.m_strBeforetimeStatusXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBeforetimeStatusXML);
            p_objclsInPatientCase.m_strBloodPressureUnitXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBloodPressureUnitXML);
            p_objclsInPatientCase.m_strBreathXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBreathXML);
            p_objclsInPatientCase.m_strConfirmReasonXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strConfirmReasonXML);
            p_objclsInPatientCase.m_strConfirmReasonXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strConfirmReasonXML);
            p_objclsInPatientCase.m_strCurrentStatusXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strCurrentStatusXML);
            p_objclsInPatientCase.m_strDiaXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strDiaXML);
            p_objclsInPatientCase.m_strFamilyHistoryXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strFamilyHistoryXML);
            p_objclsInPatientCase.m_strFinallyDiagnoseXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strFinallyDiagnoseXML);
            p_objclsInPatientCase.m_strLabCheckXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strLabCheckXML);
            p_objclsInPatientCase.m_strMainDescriptionXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMainDescriptionXML);
            p_objclsInPatientCase.m_strMarriageHistoryXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMarriageHistoryXML);
            p_objclsInPatientCase.m_strMedicalXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMedicalXML);
            p_objclsInPatientCase.m_strOwnHistoryXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strOwnHistoryXML);
            p_objclsInPatientCase.m_strPrimaryDiagnoseXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strPrimaryDiagnoseXML);
            p_objclsInPatientCase.m_strProfessionalCheckXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strProfessionalCheckXML);
            p_objclsInPatientCase.m_strPulseXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strPulseXML);
            p_objclsInPatientCase.m_strSummaryXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strSummaryXML);
            p_objclsInPatientCase.m_strSysXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strSysXML);
            p_objclsInPatientCase.m_strTemperatureXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strTemperatureXML);
            p_objclsInPatientCase.m_strCatameniaHistoryXML = objXml.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strCatameniaHistoryXML);
            return p_objclsInPatientCase;
        }

        /// <summary>
        /// 子类中用于开始打印时的相关处理
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Every BeginPrint reloads content and rebuilds the sections, so a preview followed by
            // a real print does not carry over half-finished section state.
            m_mthInitPrintContent();
        }

        /// <summary>
        /// 打印每一页
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            // The title band (Y 30 to 90) and the rule at Y 115 are redrawn on every page before
            // content, which is why content on later pages resumes at Y 120.
            m_mthPrintTitleInfo(p_objPrintPageArg);    //打印标题信息
            m_mthPrintHeader(p_objPrintPageArg);       //打印预留信息
            // Passed to the sections as p_fntNormalText. The catamenia summary line and the
            // primary-diagnosis date are drawn with it.
            Font fntNormalText = new Font("", 10);
            // Each pass prints one line from the current section at m_intYPos, and the section
            // moves Y forward by ref. If Y then passes the page height minus 100 while lines
            // remain, the page ends. For a page 1169 high that happens above Y 1069. The footer is
            // drawn, another page is requested, Y goes back to 120, the page number rises, and the
            // next PrintPage call continues from the same context.
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, p_objPrintPageArg.Graphics, fntNormalText);
                if (m_intYPos > (p_objPrintPageArg.PageBounds.Height - 100) && m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    m_mthPrintFoot(p_objPrintPageArg);
                    p_objPrintPageArg.HasMorePages = true;
                    //当前页
                    m_intYPos = 120;
                    m_intCurrentPage++;
                    return;
                }
            }
            // Once all lines are out, signature entries go at x 40 in a 6-point font, 15 apart.
            // For example, three entries starting at Y 700 land at 700, 715 and 730.
            Font m_fntPrintSignText = new Font("", 6);
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, p_objPrintPageArg.Graphics, m_fntPrintSignText);
                m_intYPos += 15;
            }
            // The last page gets its footer here. HasMorePages stays false, which ends the job.
            m_mthPrintFoot(p_objPrintPageArg);
        }

        // 用于打印页脚
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            // Both strings sit 90 above the page bottom. x_value moves them 20 to the left, to x
            // 365 and x 405, so the number falls in the blank gap of "第      页". For example, page
            // 2 draws the frame text at 365 and "2" at 405.
            float x_value = (float)20;
            Font TextFont = new Font("宋体", 12);
            e.Graphics.DrawString("第      页", TextFont, Brushes.Black, (float)385 - x_value, e.PageBounds.Height - 90);
            e.Graphics.DrawString(m_intCurrentPage.ToString(), TextFont, Brushes.Black, (float)425 - x_value, e.PageBounds.Height - 90);
        }

        // 用于在打印预留信息
        private void m_mthPrintHeader(PrintPageEventArgs e)
        {
            Font m_fotHjalririaFont = new Font("SimSun", 18, FontStyle.Bold);
            Font m_fotSystemFont = new Font("SimSun", 12);
            // A horizontal rule from x 40 to 767 at Y 115, just under the patient row at Y 90 and
            // above content that starts at 120.
            e.Graphics.DrawLine(new Pen(Brushes.Black), 40, 115, 767, 115);
        }

        /// <summary>
        /// 打印标题信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // The hjalriria name and the title use the 16-point bold font. Patient labels and
            // values use m_fotSmallFont, the 12-point font created in m_mthInitPrintTool.
            Font m_fotHjalririaFont = new Font("SimSun", 14, FontStyle.Bold);
            Font m_fotSystemFont = new Font("SimSun", 16, FontStyle.Bold);
            // For the HBZXYY derive version the hjalriria name goes to a fixed (245, 30); otherwise
            // it goes to the table position (300, 30).
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.HBZXYY))
            {
                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR , m_fotSystemFont, m_slbBrush, 245, 30);
            }
            else
            {
                e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotSystemFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName));
            }
            // The title is padded with spaces on both sides and drawn at (260, 60) from the
            // coordinate table.
            e.Graphics.DrawString("        入院记录        ", m_fotSystemFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title));
            // Each field is a label at its _Title point with the value at the paired point on the
            // same row, Y 90. For example, "姓名：" goes at x 50 and the name at x 100, and "住院号："
            // goes at x 640 with the ID at x 700.
            e.Graphics.DrawString("姓名：", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name));

            e.Graphics.DrawString("性别：", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex));

            e.Graphics.DrawString("年龄：", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strAge, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age));

            e.Graphics.DrawString("科室：", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Name_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strDeptName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Name));


            e.Graphics.DrawString("床号：", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strBedName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo));

            e.Graphics.DrawString("住院号：", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title));
            e.Graphics.DrawString(m_objPrintInfo.m_strHISInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID));
        }

        /// <summary>
        /// 子类中用于结束打印时的相关处理
        /// </summary>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // The end-of-print hook only resets state; the database write-back is in
            // m_mthEndPrint.
            m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// 每次打印完成之后，进行重置
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            // Rewinds every section through the context, then restores page state: Y 130, page 1
            // and a mark counter of 0.
            m_objPrintLineContext.m_mthReset();
            m_intYPos = 130;
            m_intIsMark = 0;
            m_intCurrentPage = 1;
        }
        #region 内部类
        /// <summary>
        /// protected class clsPrintPageSettingForRecord
        /// 打印页面设置
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// Holds no state; every position is fixed in the switch statements below.
            /// </summary>
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// public Point m_getCoordinatePoInt(int p_intItemName) 根据打印选项获取相应坐标
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // Most X values are moved 20 to the left by x_value, but the department and bed
                // entries are not. For example, Sex_Title gives 210 − 20 = 190, while BedNo_Title
                // stays at 520. Any item that is not listed, such as Page_Num, gets (400, 400).
                float x_value = 20;
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF(320 - x_value, 30); //医院名称

                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(280 - x_value, 60); //系统名称，病历名


                    case (int)enmItemDefination.Name_Title:
                        return new PointF(70 - x_value, 90);

                    case (int)enmItemDefination.Name:
                        return new PointF(120 - x_value, 90);

                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(210 - x_value, 90);

                    case (int)enmItemDefination.Sex:
                        return new PointF(260 - x_value, 90);

                    case (int)enmItemDefination.Age_Title:
                        return new PointF(290 - x_value, 90);

                    case (int)enmItemDefination.Age:
                        return new PointF(330 - x_value, 90);

                    case (int)enmItemDefination.Dept_Name_Title:
                        return new PointF(395, 90);

                    case (int)enmItemDefination.Dept_Name:
                        return new PointF(445, 90);

                    case (int)enmItemDefination.BedNo_Title:
                        return new PointF(520, 90);

                    case (int)enmItemDefination.BedNo:
                        return new PointF(570, 90);

                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(660 - x_value, 90);

                    case (int)enmItemDefination.InPatientID:
                        return new PointF(720 - x_value, 90);


                    default:
                        return new PointF(400, 400);
                }

            }

            /// <summary>
            /// A second layout: X values move left by 10 instead of 20, the two title lines sit at
            /// Y 60 and 90, and the patient row is at Y 100. For example, Name_Title gives (40,
            /// 100) and InPatientID gives (700, 100). Unlisted items get (400, 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                Font TextFont = new Font("宋体", 15);
                Font BoldFont = new Font("黑体", 18);  // 加粗字体
                float x_value = 10;
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF(340 - x_value, 60); //医院名称

                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(340 - x_value, 90); //系统名称，病历名


                    case (int)enmItemDefination.Name_Title:
                        return new PointF(50 - x_value, 100);

                    case (int)enmItemDefination.Name:
                        return new PointF(100 - x_value, 100);

                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(175 - x_value, 100);

                    case (int)enmItemDefination.Sex:
                        return new PointF(230 - x_value, 100);

                    case (int)enmItemDefination.Age_Title:
                        return new PointF(270 - x_value, 100);

                    case (int)enmItemDefination.Age:
                        return new PointF(325 - x_value, 100);

                    case (int)enmItemDefination.Dept_Name_Title:
                        return new PointF(380, 100);

                    case (int)enmItemDefination.Dept_Name:
                        return new PointF(430, 100);

                    case (int)enmItemDefination.BedNo_Title:
                        return new PointF(545, 100);

                    case (int)enmItemDefination.BedNo:
                        return new PointF(595, 100);

                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(635 - x_value, 100);

                    case (int)enmItemDefination.InPatientID:
                        return new PointF(710 - x_value, 100);


                    default:
                        return new PointF(400, 400);
                }

            }
        }   // end of protected class clsPrintPageSettingForRecord

        /// <summary>
        /// private abstract class clsPrintInPatientCaseInfo : clsPrintLineBase
        /// 住院病历信息类
        /// </summary>
        private abstract class clsPrintInPatientCaseInfo : clsPrintLineBase

        {
            /// <summary>
            /// Inside every section this field hides the outer constant of the same name, so here
            /// the name means 40. Code that wants the outer 30 has to name it with the class
            /// prefix, as the label positions at 40 + 30 = 70 do.
            /// </summary>
            protected int m_intRecBaseX = 40; //打印基础列X坐标
            /// <summary>
            /// Left column of the fixed patient block; the right column is 300 further on, at x
            /// 450.
            /// </summary>
            protected int m_intPatientInfoX = 150;
            /// <summary>
            /// 住院病历内容
            /// </summary>
            protected clsInPatientCaseHistoryContent m_objContent;
            /// <summary>
            /// The fixed-info section reads patient fields from this object, and m_mthPrintPic
            /// reads the picture array from it.
            /// </summary>
            protected clsPrintInfo_InPatientCaseHistory m_objPrintInfo;

            /// <summary>
            /// Static, and so shared by every section and every instance. It is set when the last
            /// picture has been drawn, and sections that test it then skip pictures. The fixed-info
            /// section clears it each time it prints, which re-arms pictures for a new run.
            /// </summary>
            public static bool m_blnHasPrintPic = false; // 是否打印了图片
            /// <summary>
            /// Index of the next picture to draw. It is kept between calls so that a wrapped row
            /// continues with the right image; sections that draw pictures set it back to 0 in
            /// m_mthReset.
            /// </summary>
            public int m_intCurrentPic = 0;
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    // The getter hands back whether this section still has lines, boxed as an
                    // object.
                    return this.m_blnHaveMoreLine;
                }
                set
                {
                    // A null value is ignored. Otherwise the value must be the object[] built in
                    // m_mthSetPrintContent, with content at index 0 and print info at index 1.
                    // Each assignment also overwrites the two outer static copies taken from the
                    // content.
                    if (value == null)
                        return;
                    object[] obj = (object[])value;
                    m_objContent = (clsInPatientCaseHistoryContent)obj[0];
                    m_objPrintInfo = (clsPrintInfo_InPatientCaseHistory)obj[1];
                    m_dtmCreatDate = m_objContent.m_dtmCreateDate;
                    m_strINIDIAGNOSIS_FBQJALL = m_objContent.m_strINIDIAGNOSIS_FBQJALL;
                }
            }


            /// <summary>
            /// 打印病例图片
            /// </summary>
            protected void m_mthPrintPic(Graphics p_objGrp, ref int p_intPosY)
            {
                // Lays out pictures in rows across the page, from x 50 up to 792, and stops before
                // Y 844.
                if (m_objPrintInfo.m_objPicValueArr != null && m_objPrintInfo.m_objPicValueArr.Length > 0)
                {
                    // Every row is measured with the first picture's height and width, whatever
                    // size the later pictures are.
                    int m_intHeigth = m_objPrintInfo.m_objPicValueArr[0].intHeight;
                    int m_intWidth = m_objPrintInfo.m_objPicValueArr[0].intWidth;
                    // If a row would pass Y 844, nothing is drawn and Y moves up 20. For example,
                    // Y 700 with a height of 200 gives 900 > 844. The flag stays unset, so a later
                    // section that tests it tries again.
                    if (p_intPosY + m_intHeigth > 844)
                    {
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    // Drawing starts at x 50 and moves right by each image's own width plus 10.
                    int x = m_intRecBaseX + 10;
                    for (int i = m_intCurrentPic; i < m_objPrintInfo.m_objPicValueArr.Length; i++)
                    {
                        // Each picture's bytes are decoded into a Bitmap and drawn at its natural
                        // size with its top-left corner at (x, Y).
                        System.IO.MemoryStream MStream = new System.IO.MemoryStream(m_objPrintInfo.m_objPicValueArr[i].m_bytImage);
                        System.Drawing.Image Img = new Bitmap(MStream);
                        p_objGrp.DrawImage(Img, x, p_intPosY);
                        x = x + m_objPrintInfo.m_objPicValueArr[i].intWidth + 10;
                        // A row wraps when another picture remains, the row still fits above 844,
                        // and the space left before x 792 is narrower than the first picture.
                        // Example with all widths 300: after the first image x is 360, leaving
                        // 432, so the row continues; after the second x is 670, leaving 122 < 300.
                        // The section then asks for another line, moves Y down by height + 20,
                        // stores i + 1 and returns.
                        if ((i + 1) < m_objPrintInfo.m_objPicValueArr.Length && p_intPosY + m_intHeigth <= 844 && (792 - x) < m_intWidth)
                        {
                            m_blnHaveMoreLine = true;
                            p_intPosY = p_intPosY + m_intHeigth + 20;
                            x = m_intRecBaseX + 10;
                            m_intCurrentPic = i + 1;
                            return;
                        }
                        // Reaching the last index sets the static flag, so no other section draws
                        // the pictures again in this run.
                        if ((i + 1) == m_objPrintInfo.m_objPicValueArr.Length)
                        {
                            m_blnHasPrintPic = true;
                        }
                    }
                    // After the final row, Y moves below it by the row height plus 5.
                    p_intPosY = p_intPosY + (m_intHeigth + 5);
                }
                else
                {
                    // With no pictures, Y moves up 20.
                    p_intPosY = p_intPosY - 20;
                }
            }
        } // end of private abstract class clsPrintInPatientCaseInfo 

        /// <summary>
        /// private class clsPrintPatientFixInfo : clsPrintInPatientCaseInfo
        /// 固定打印行，固定打印的行见说明
        /// </summary>
        private class clsPrintPatientFixInfo : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            /// <summary>
            /// One call prints the whole patient block and ends the section: eight rows 25 apart,
            /// from Y 120 to 295, leaving Y at 320 for the next section.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The block starts at the absolute Y 120, just under the header rule at 115,
                // whatever Y was passed in.
                p_intPosY = 120;

                float x = m_intPatientInfoX + 60;
                float y = p_intPosY;
                float w = 60;
                float h = 50;
                RectangleF rec = new RectangleF(x, y, w, h);
                // Each value is drawn after a run of spaces, and its label is drawn on top at the
                // same point in the same font, so the spaces push the value past the label. For
                // example, six spaces clear the three-character "姓名：".
                p_objGrp.DrawString("      " + (m_objPrintInfo.m_strPatientName), m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                p_objGrp.DrawString("姓名：", m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                x = m_intPatientInfoX + 370;
                if (m_objPrintInfo.m_strBirthplace.Length > 14)  // 解决出生地过长打印不下问题
                {
                    y = p_intPosY - 6;
                }
                else
                {
                    y = p_intPosY;
                }
                w = 240;
                h = 50;
                rec = new RectangleF(x, y, w, h);

                // The right-column values start at x 450 with the same space-padding trick; eight
                // spaces clear the four-character "出生地：".
                p_objGrp.DrawString("        " + m_objPrintInfo.m_strBirthplace, m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                p_objGrp.DrawString("出生地：", m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                p_intPosY = p_intPosY + 25;
                x = m_intPatientInfoX + 270;

                p_objGrp.DrawString("      " + (m_objPrintInfo.m_strSex), m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                p_objGrp.DrawString("性别：", m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                p_objGrp.DrawString("      " + m_objPrintInfo.m_strOccupation, m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                p_objGrp.DrawString("职业：", m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                p_intPosY = p_intPosY + 25;

                p_objGrp.DrawString((m_objPrintInfo == null) ? "" : "      " + (m_objPrintInfo.m_strAge), m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                p_objGrp.DrawString("年龄：", m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                // Education, representor and credibility come from the content rather than the
                // print info. When the content is null or the field is empty, two spaces are
                // drawn, so only the label appears.
                p_objGrp.DrawString((m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strEducation)) ? "  " : "          " + m_objContent.m_strEducation, m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                p_objGrp.DrawString("文化程度：", m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                p_intPosY = p_intPosY + 25;

                p_objGrp.DrawString("      " + (m_objPrintInfo.m_strMarried), m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                p_objGrp.DrawString("婚否：", m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                // The date text appears only when m_dtmInPatientDate is not DateTime.MinValue. The
                // value drawn is m_dtmHISInPatientDate in "yyyy-MM-dd HH:mm" form; otherwise only
                // the label is printed.
                if (m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
                {
                    p_objGrp.DrawString("          " + m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy-MM-dd HH:mm  "), m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                    p_objGrp.DrawString("入院日期：", m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawString("入院日期：", m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                }

                p_intPosY = p_intPosY + 25;

                p_objGrp.DrawString("      " + (m_objPrintInfo.m_strNationality), m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                p_objGrp.DrawString("民族：", m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                // Uses the static creation date copied from the content in m_ObjPrintLineInfo.
                p_objGrp.DrawString("              " + m_dtmCreatDate.ToString("yyyy-MM-dd HH:mm  "), m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                p_objGrp.DrawString("病史采集日期：", m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                p_intPosY = p_intPosY + 25;
                p_objGrp.DrawString((m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strRepresentor)) ? "  " : "           " + m_objContent.m_strRepresentor, m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                p_objGrp.DrawString("病情陈述者：", m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);

                p_objGrp.DrawString("      " + (m_objPrintInfo.m_strHomeAddress), m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                p_objGrp.DrawString("地址：", m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                p_intPosY = p_intPosY + 25;

                p_objGrp.DrawString((m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strCredibility)) ? "  " : "           " + m_objContent.m_strCredibility, m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                p_objGrp.DrawString("可靠程度：", m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                p_objGrp.DrawString("          " + ((m_objPrintInfo.m_strHomePhone)), m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                p_objGrp.DrawString("联系电话：", m_fotValueFont, Brushes.Black, m_intPatientInfoX + 300, p_intPosY);
                p_intPosY = p_intPosY + 25;

                // Prints the static copy of m_strINIDIAGNOSIS_FBQJALL after a nine-space pad for
                // the five-character label.
                p_objGrp.DrawString("         " + m_strINIDIAGNOSIS_FBQJALL, m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                p_objGrp.DrawString("发病气节：", m_fotValueFont, Brushes.Black, m_intPatientInfoX, p_intPosY);
                p_intPosY = p_intPosY + 25;

                // Clearing the static picture flag here lets a later section draw the pictures
                // again in this run.
                m_blnHaveMoreLine = false;
                m_blnHasPrintPic = false;
            }

            public override void m_mthReset()
            {
                // Rewinds the rich-text context and asks to be printed again on the next run.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
            }
        } // end of private class clsPrintPatientFixInfo

        /// <summary>
        /// private class clsPrintInPatientCaseMain : clsPrintInPatientCaseInfo
        /// 住院病历主诉打印
        /// </summary>
        private class clsPrintInPatientCaseMain : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            /// <summary>
            /// m_blnIsFirstPrint limits the label and the text load to the first call of a run;
            /// m_intTimes counts printed lines so that only the first one is indented.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // No content, or a main description equal to "", ends the section with nothing
                // drawn.
                if (m_objContent == null || m_objContent.m_strMainDescription == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // The label is drawn at x 70 on the same Y as the first text line, which
                    // starts to its right.
                    p_objGrp.DrawString(@"主诉：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY);
                    // An empty full text leaves just the label on the page.
                    if (m_objContent != null && m_objContent.m_strMainDescriptionAll.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        // With marks on, the text is loaded against the first-print time and the
                        // section's modifier list is added to the signature entries under the
                        // label text; otherwise the whole text is loaded without marks.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(((m_objContent == null) ? "" : m_objContent.m_strMainDescriptionAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strMainDescriptionXML), m_dtmFirstPrintTime, !(m_objContent == null));
                        base.m_mthAddSign2("主诉：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(((m_objContent == null) ? "" : m_objContent.m_strMainDescriptionAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strMainDescriptionXML));
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        // The first line is 675 wide starting at x 115, beside the label. Later
                        // lines are 750 wide from x 40. Both end at x 790.
                        m_objPrintContext.m_mthPrintLine(675, m_intRecBaseX + 75, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    // Each printed line moves Y down 25, and that is what the page loop tests for
                    // a break.
                    p_intPosY += 25;
                    m_intTimes++;
                }
                // The section asks to be called again while its context still has text.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                // Restores first-call state so that the next run redraws the label and reloads the
                // text.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                m_intTimes = 0;
            }
        } // end of private class clsPrintInPatientCaseMain

        /// <summary>
        /// private class clsPrintInPatientCaseCurrent : clsPrintInPatientCaseInfo
        /// 住院病历现病史打印
        /// </summary>
        private class clsPrintInPatientCaseCurrent : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            /// <summary>
            /// First-call gate and line counter, used the same way as in the main-complaint
            /// section.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            private int intLine = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // No content, or a current-status string equal to "", skips the section.
                if (m_objContent == null || m_objContent.m_strCurrentStatus == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString(@"现病史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY);
                    // The label alone is printed when the full current-status text is empty.
                    if (m_objContent != null && m_objContent.m_strCurrentStatusXAll.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(((m_objContent == null) ? "" : m_objContent.m_strCurrentStatusXAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strCurrentStatusXML), m_dtmFirstPrintTime, !(m_objContent == null));
                        base.m_mthAddSign2("现病史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(((m_objContent == null) ? "" : m_objContent.m_strCurrentStatusXAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strCurrentStatusXML));
                    }
                    m_blnIsFirstPrint = false;
                }


                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (intLine == 0)
                    {
                        // The first line is 665 wide at x 125, leaving room for the wider
                        // four-character label. Later lines are 750 wide at x 40, and both end at
                        // x 790.
                        m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 85, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    intLine++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                intLine = 0;
            }
        } //  end of private class clsPrintInPatientCaseCurrent : clsPrintInPatientCaseInfo

        /// <summary>
        /// private class clsPrintInPatientBeforetimeStatus : clsPrintInPatientCaseInfo
        /// 既往史打印
        /// </summary>
        private class clsPrintInPatientBeforetimeStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when there is no content or the past-history string is "".
                if (m_objContent == null || m_objContent.m_strBeforetimeStatus == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString(@"既往史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY);
                    // An empty full past-history text leaves only the label.
                    if (m_objContent != null)
                    {
                        if (m_objContent.m_strBeforetimeStatusAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(((m_objContent == null) ? "" : m_objContent.m_strBeforetimeStatusAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strBeforetimeStatusXML), m_dtmFirstPrintTime, !(m_objContent == null));
                        base.m_mthAddSign2("既往史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(((m_objContent == null) ? "" : m_objContent.m_strBeforetimeStatusAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strBeforetimeStatusXML));
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        // The first line is 665 wide at x 125 beside the label, and later lines
                        // are 750 wide at x 40; every line steps Y by 25.
                        m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 85, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }

        } // end of private class clsPrintInPatientBeforetimeStatus : clsPrintInPatientCaseInfo

        /// <summary>
        /// private class clsPrintInPatientOwenStatus : clsPrintInPatientCaseInfo
        /// 个人史
        /// </summary>
        private class clsPrintInPatientOwenStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when there is no content or the personal-history string is "".
                if (m_objContent == null || m_objContent.m_strOwnHistory == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString(@"个人史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY);
                    if (m_objContent != null)
                    {
                        // The label alone is printed when the full personal-history text is empty.
                        if (m_objContent.m_strOwnHistoryAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(((m_objContent == null) ? "" : m_objContent.m_strOwnHistoryAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strOwnHistoryXML), m_dtmFirstPrintTime, !(m_objContent == null));
                        base.m_mthAddSign2("个人史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(((m_objContent == null) ? "" : m_objContent.m_strOwnHistoryAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strOwnHistoryXML));
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        // Same indent as past history: the first line ends at x 125 + 665 = 790,
                        // the same right edge as the later 750-wide lines at x 40.
                        m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 85, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }

        } // end of private class clsPrintInPatientOwenStatus : clsPrintInPatientCaseInfo

        /// <summary>
        /// private class clsPrintInPatientMarriageStatus : clsPrintInPatientCaseInfo
        /// 婚姻史
        /// </summary>
        private class clsPrintInPatientMarriageStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when there is no content or the marriage-history string is "".
                if (m_objContent == null || m_objContent.m_strMarriageHistory == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString(@"婚姻史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY);
                    if (m_objContent != null)
                    {
                        // An empty full marriage-history text leaves only the label.
                        if (m_objContent.m_strMarriageHistoryAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(((m_objContent == null) ? "" : m_objContent.m_strMarriageHistoryAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strMarriageHistoryXML), m_dtmFirstPrintTime, !(m_objContent == null));
                        base.m_mthAddSign2("婚姻史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(((m_objContent == null) ? "" : m_objContent.m_strMarriageHistoryAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strMarriageHistoryXML));
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        // The first line is indented to x 125 and 665 wide; later lines run from x
                        // 40 and are 750 wide.
                        m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 85, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }

        } // end of private class clsPrintInPatientMarriageStatus : clsPrintInPatientCaseInfo    

        /// <summary>
        /// private class clsPrintInPatientCaseCatameniaHistory : clsPrintInPatientCaseInfo
        /// 月经生育史
        /// </summary>
        private class clsPrintInPatientCaseCatameniaHistory : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            private int intLine = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when there is no content, when m_intSelectedMC is 0, or when the trimmed
                // sex field is "男". A null m_objPrintInfo or sex field would throw here.
                if (m_objContent == null || m_objContent.m_intSelectedMC == 0 || m_objPrintInfo.m_strSex.Trim() == "男")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Needs about 70 units for the summary and one line. If Y + 70 would pass 1125, Y
                // jumps by 500 so that the page loop's height test ends the page, and the section
                // runs again on the next page from Y 120. For example, Y 1060 gives 1130 > 1125,
                // so Y becomes 1560.
                if (p_intPosY + 70 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString(@"月经生育史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY);

                    string strLastCatameniaTime = "";
                    string strAmenia = string.Empty;
                    // 解析最后月经时间
                    if (m_objContent.m_intSELECTEDLASTCATAMENIATIME == 1)
                    {
                        strLastCatameniaTime = m_objContent.m_dtmLastCatameniaTime.ToString("yyyy年M月d日") + "，";
                    }
                    else if (m_objContent.m_intSELECTEDAMENIAAGE == 1)
                    {
                        strAmenia = m_objContent.m_strAMENIAAGE;
                    }
                    // The summary is the first-period value, a run of 18 spaces, then the optional
                    // last-period text and the period description. The amenorrhoea part is added
                    // only when that age was chosen and is not empty.
                    string strTemp = m_objContent.m_strFirstCatamenia + "                  " + strLastCatameniaTime + m_objContent.m_strCatameniaCase;
                    if (!string.IsNullOrEmpty(strAmenia))
                    {
                        strTemp = strTemp + "闭经年龄：" + strAmenia + "；";
                    }
                    // The summary starts at x 180 (40 + 110 + 30) in the normal text font.
                    p_objGrp.DrawString(strTemp, p_fntNormalText, Brushes.Black, m_intRecBaseX + 110 + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY);
                    // A short bar from x 210 to 270 at Y + 10. The period length is printed above
                    // it at Y − 5 and the cycle below it at Y + 13, both at x 220 in an 8-point
                    // font.
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intRecBaseX + 140 + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY + 10, m_intRecBaseX + 200 + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY + 10);
                    p_objGrp.DrawString(m_objContent.m_strCatameniaLastTime, new Font("", 8), Brushes.Black, m_intRecBaseX + 150 + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY - 5);
                    p_objGrp.DrawString(m_objContent.m_strCatameniaCycle, new Font("", 8), Brushes.Black, m_intRecBaseX + 150 + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY + 13);

                    // Moves 30 down, using the outer base-X constant as the gap, before the
                    // free-text lines.
                    p_intPosY = p_intPosY + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX;

                    // The empty check uses m_strCatameniaHistory, while the text loaded below is
                    // m_strCatameniaHistoryAll.
                    if (m_objContent.m_strCatameniaHistory.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent.m_strCatameniaHistoryAll, m_objContent.m_strCatameniaHistoryXML, m_dtmFirstPrintTime, true);
                        base.m_mthAddSign2("月经生育史", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent.m_strCatameniaHistoryAll, m_objContent.m_strCatameniaHistoryXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (intLine == 0)
                    {
                        // The first free-text line is 720 wide from x 70, and later lines are 750
                        // wide from x 40; both end at x 790.
                        m_objPrintContext.m_mthPrintLine(720, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    intLine++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                intLine = 0;
            }
        } // end of private class clsPrintInPatientCaseCatameniaHistory : clsPrintInPatientCaseInfo


        /// <summary>
        /// private class clsPrintInPatientFamilyStatus : clsPrintInPatientCaseInfo
        /// 家族史
        /// </summary>
        private class clsPrintInPatientFamilyStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when there is no content or the family-history string is "".
                if (m_objContent == null || m_objContent.m_strFamilyHistory == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString(@"家族史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY);
                    if (m_objContent != null)
                    {
                        // An empty full family-history text leaves only the label.
                        if (m_objContent.m_strFamilyHistoryAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(((m_objContent == null) ? "" : m_objContent.m_strFamilyHistoryAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strFamilyHistoryXML), m_dtmFirstPrintTime, !(m_objContent == null));
                        base.m_mthAddSign2("家族史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(((m_objContent == null) ? "" : m_objContent.m_strFamilyHistoryAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strFamilyHistoryXML));
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 85, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    // Family-history lines step Y by 20 instead of the 25 the other text sections
                    // use.
                    p_intPosY += 20;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }

        } // end of class clsPrintInPatientFamilyStatus : clsPrintInPatientCaseInfo

        // 辅助检查
        private class clsPrintInPatientLabStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when there is no content or the lab-check string is "".
                if (m_objContent == null || m_objContent.m_strLabCheck == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // Leaves a 20-unit gap above the "辅助检查：" label.
                    p_intPosY = p_intPosY + 20;
                    p_objGrp.DrawString(@"辅助检查：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY);
                    if (m_objContent != null)
                    {
                        if (m_objContent.m_strLabCheckAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        // The content-null branch cannot be reached here, because a null content
                        // already returned above.
                        p_intPosY = p_intPosY + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX;
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(((m_objContent == null) ? "" : m_objContent.m_strLabCheckAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strLabCheckXML), m_dtmFirstPrintTime, !(m_objContent == null));
                        base.m_mthAddSign2("辅助检查：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(((m_objContent == null) ? "" : m_objContent.m_strLabCheckAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strLabCheckXML));
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        // The first line is 650 wide starting at x 140, after the five-character
                        // label; later lines are 750 wide from x 40, and both end at x 790.
                        m_objPrintContext.m_mthPrintLine(650, m_intRecBaseX + 100, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }

                // Once the text is done, this section draws the pictures unless an earlier section
                // already finished them. A wrap inside m_mthPrintPic sets m_blnHaveMoreLine again,
                // so the next call lands back here and continues from m_intCurrentPic.
                if (!m_blnHaveMoreLine)
                {
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                    {
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                m_intTimes = 0;
                // Puts the picture index back to 0 so that the next run draws the pictures from
                // the first one.
                this.m_intCurrentPic = 0;
            }
        } // end of private class clsPrintInPatientLabStatus : clsPrintInPatientCaseInfo

        /// <summary>
        /// private class clsPrintTemperatureStatus : clsPrintInPatientCaseInfo
        /// 体成检查--体温
        /// </summary>
        private class clsPrintTemperatureStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // The exact text "不升" replaces the measured value. The "体格检查" heading is drawn at
                // x 360, then "T:温度不升" goes one row lower, and the section ends.
                if (m_objContent.m_strTemperature == "不升")
                {
                    p_objGrp.DrawString("体格检查", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    p_intPosY += 25;
                    p_objGrp.DrawString(@"T:温度不升", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY);
                    m_blnHaveMoreLine = false;
                    return;
                }
                // The physical-exam heading is drawn in this section. The row below it is shared
                // by temperature, pulse, breath and blood pressure, because none of those sections
                // moves Y after its own text.
                p_objGrp.DrawString("体格检查", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                p_intPosY += 25;
                p_objGrp.DrawString(@"T:      ℃", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY);
                if (m_blnIsFirstPrint)
                {
                    if (m_objContent != null)
                    {
                        if (m_objContent.m_strTemperatureAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(((m_objContent == null) ? "" : m_objContent.m_strTemperatureAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strTemperatureXML), m_dtmFirstPrintTime, !(m_objContent == null));
                        base.m_mthAddSign2("体温：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(((m_objContent == null) ? "" : m_objContent.m_strTemperatureAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strTemperatureXML));
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The value is printed 100 wide at x 87, inside the gap left in "T:      ℃",
                    // which starts at x 70.
                    m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 47, p_intPosY, p_objGrp);
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;

            }
        } // end of private class clsPrintTemperatureStatus : clsPrintInPatientCaseInfo

        /// <summary>
        /// private class clsPrintPulseStatus : clsPrintInPatientCaseInfo
        /// 体成检查--脉搏
        /// </summary>
        private class clsPrintPulseStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // An empty pulse shows only "P:      次/分" at x 180 on the shared vitals row.
                if (m_objContent.m_strPulse == "")
                {
                    p_objGrp.DrawString("P:      次/分", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 140, p_intPosY);
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("P:      次/分", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 140, p_intPosY);
                    if (m_objContent != null)
                    {
                        if (m_objContent.m_strPulseAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(((m_objContent == null) ? "" : m_objContent.m_strPulseAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strPulseXML), m_dtmFirstPrintTime, !(m_objContent == null));
                        base.m_mthAddSign2("脉搏：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(((m_objContent == null) ? "" : m_objContent.m_strPulseAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strPulseXML));
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The pulse value goes at x 205 (40 + 245 − 80), inside the blank part of the
                    // "P:" label, in a 100-wide box.
                    m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 245 - 80, p_intPosY, p_objGrp);
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;

            }
        } // end of private class clsPrintPulseStatus : clsPrintInPatientCaseInfo

        /// <summary>
        /// private class clsPrintBreathStatus : clsPrintInPatientCaseInfo
        /// 体成检查--呼吸
        /// </summary>
        private class clsPrintBreathStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // An empty breath value shows only "R:      次/分" at x 315 on the shared row.
                if (m_objContent.m_strBreath == "")
                {
                    p_objGrp.DrawString("R:      次/分", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 275, p_intPosY);
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("R:      次/分", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 275, p_intPosY);
                    if (m_objContent != null)
                    {
                        if (m_objContent.m_strBreathAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(((m_objContent == null) ? "" : m_objContent.m_strBreathAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strBreathXML), m_dtmFirstPrintTime, !(m_objContent == null));
                        base.m_mthAddSign2("呼吸：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(((m_objContent == null) ? "" : m_objContent.m_strBreathAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strBreathXML));
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The breath value goes at x 335 (40 + 375 − 60 − 20), inside the gap of the
                    // "R:" label.
                    m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 375 - 60 - 20, p_intPosY, p_objGrp);
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;

            }
        } // end of private class clsPrintBreathStatus : clsPrintInPatientCaseInfo

        /// <summary>
        /// private class clsPrintBloodPressureStatus : clsPrintInPatientCaseInfo
        /// 体成检查--血压
        /// </summary>
        private class clsPrintBloodPressureStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Blood pressure is printed directly into the "Bp:" text at x 440. With an empty
                // weight, a plain "体重(Kg)：" label goes at x 610 and the section ends.
                if (m_objContent.m_strWeight == "")
                {
                    p_objGrp.DrawString("Bp:" + m_objContent.m_strBloodPressure + " mmHg", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                    p_objGrp.DrawString("体重(Kg)：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 570, p_intPosY);
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // With a weight present, the label uses a gap before "Kg", and the weight text
                    // from the context fills that gap.
                    p_objGrp.DrawString("Bp:" + m_objContent.m_strBloodPressure + " mmHg", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                    p_objGrp.DrawString("体重：    Kg", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 570, p_intPosY);


                    if (m_objContent != null)
                    {
                        if (m_blnIsPrintMark)
                        {
                            m_objPrintContext.m_mthSetContextWithCorrectBefore(((m_objContent == null) ? "" : m_objContent.m_strWeightAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strWeightXML), m_dtmFirstPrintTime, !(m_objContent == null));
                            base.m_mthAddSign2("体重：    Kg", m_objPrintContext.m_ObjModifyUserArr);
                        }
                        else
                        {
                            m_objPrintContext.m_mthSetContextWithAllCorrect(((m_objContent == null) ? "" : m_objContent.m_strWeightAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strWeightXML));
                        }
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        p_intPosY = p_intPosY + 20;
                        return;
                    }
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The weight value goes at x 650 (40 + 646 − 36), 40 to the right of the
                    // weight label at x 610.
                    m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 646 - 36, p_intPosY, p_objGrp);
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;

            }
        } // end of private class clsPrintBloodPressureStatus : clsPrintInPatientCaseInfo

        // 体格检查
        private class clsPrintInPatientBodyChekcContentStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when there is no content or the m_strMedical string is "".
                if (m_objContent == null || m_objContent.m_strMedical == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Needs about 80 units. If Y + 80 would pass 1125, Y jumps by 500 to force a page
                // break, and the section is retried from Y 120 on the next page.
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    if (m_objContent != null)
                    {
                        if (m_objContent.m_strMedicalAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                        // Moves down 25 from the shared vitals row before the body-check text;
                        // there is no label.
                        p_intPosY = p_intPosY + 25;
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }

                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(((m_objContent == null) ? "" : m_objContent.m_strMedicalAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strMedicalXML), m_dtmFirstPrintTime, !(m_objContent == null));
                        base.m_mthAddSign2("体格检查内容：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(((m_objContent == null) ? "" : m_objContent.m_strMedicalAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strMedicalXML));
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        // The first line is 720 wide from x 70, and later lines are 750 wide from
                        // x 40.
                        m_objPrintContext.m_mthPrintLine(720, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }

                // After the text, the pictures are drawn here unless they are already finished. If
                // they are finished, Y moves up 20.
                if (!m_blnHaveMoreLine)
                {
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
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
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                this.m_intCurrentPic = 0;
            }
        } // end of private class clsPrintInPatientBodyChekcContentStatus : clsPrintInPatientCaseInfo

        /// <summary>
        /// private class clsPrintInPatientProfessionalStatus : clsPrintInPatientCaseInfo
        /// 中医望、闻、切
        /// </summary>
        private class clsPrintInPatientProfessionalStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null || m_objContent.m_strProfessionalCheck == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // The heading gets a row of its own, so the text below starts at x 70 one row
                    // lower.
                    p_objGrp.DrawString("中医望、闻、切诊：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY);
                    p_intPosY += 25;
                    if (m_objContent != null)
                    {
                        // The section ends here only when the text is empty and the print info has
                        // no picture array at all. With pictures present it goes on and reaches
                        // the picture step below.
                        if (m_objContent.m_strProfessionalCheckAll.Length == 0 && m_objPrintInfo.m_objPicValueArr == null)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(((m_objContent == null) ? "" : m_objContent.m_strProfessionalCheckAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strProfessionalCheckXML), m_dtmFirstPrintTime, !(m_objContent == null));
                        base.m_mthAddSign2("专科检查：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(((m_objContent == null) ? "" : m_objContent.m_strProfessionalCheckAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strProfessionalCheckXML));
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Every line is 720 wide from x 70; there is no separate first-line indent,
                    // because the heading has its own row.
                    m_objPrintContext.m_mthPrintLine(720, m_intRecBaseX + clsInPatientCaseHistory_OBDATIXPrintTool_zy.m_intRecBaseX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
                // As in the other picture-capable sections, the pictures come after the text
                // unless the static flag says they are done, in which case Y moves up 20.
                if (!m_blnHaveMoreLine)
                {
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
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
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                m_intTimes = 0;
                this.m_intCurrentPic = 0;
            }

        } // end of private class clsPrintInPatientProfessionalStatus : clsPrintInPatientCaseInfo

        /// <summary>
        /// private class clsPringPriDiagnose : clsPrintInPatientCaseInfo
        /// 初步诊断
        /// </summary>
        private class clsPringPriDiagnose : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            private bool m_blnIsFirstPrintPSign = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when there is no content or the full primary-diagnosis text is null or
                // empty.
                if (m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strPrimaryDiagnoseAll))
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Page guard: Y + 80 past 1125 forces a page break through the 500 jump, and the
                // section retries on the next page.
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // Drops one row, then draws the "初步诊断：" label at x 360 in the right half of
                    // the page.
                    p_intPosY = p_intPosY + 25;
                    p_objGrp.DrawString("初步诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    if (m_objContent != null)
                    {
                        if (m_objContent.m_strPrimaryDiagnoseAll.Length == 0 && m_objPrintInfo.m_objPicValueArr == null)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(((m_objContent == null) ? "" : m_objContent.m_strPrimaryDiagnoseAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strPrimaryDiagnoseXML), m_dtmFirstPrintTime, !(m_objContent == null));
                        base.m_mthAddSign2("初步诊断：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(((m_objContent == null) ? "" : m_objContent.m_strPrimaryDiagnoseAll), ((m_objContent == null) ? @"<root />" : m_objContent.m_strPrimaryDiagnoseXML));
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The diagnosis text runs in a 350-wide column from x 440, ending at x 790,
                    // and steps 25 per line.
                    m_objPrintContext.m_mthPrintLine(350, m_intRecBaseX + 400, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                    m_intTimes++;
                }
                string strSignedDocName = "";

                // Once the text is done, a second page guard runs before the signature, so the
                // name is never started within 80 units of Y 1125.
                if (!m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (p_intPosY + 80 > 1125)
                    {
                        m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }
                    // The signature part runs once per run. The name is built from every signer
                    // whose control name is "m_txtPrimaryDoc" and who has an employee, with their
                    // rank-and-name strings joined together. If that gives nothing and a doctor ID
                    // exists, the employee is looked up by number and the last name is used. With
                    // no signer array at all, the lookup by ID is done directly.
                    if (m_blnIsFirstPrintPSign)
                    {
                        if (m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < m_objContent.objSignerArr.Length; i++)
                            {
                                if (m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtPrimaryDoc")
                                {
                                    if (m_objContent.objSignerArr[i].objEmployee != null)
                                    {
                                        strSignedDocName = strSignedDocName + m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                    }

                                }
                            }
                            if (string.IsNullOrEmpty(strSignedDocName) && !string.IsNullOrEmpty(m_objContent.m_strPrimaryDiagnoseDocID))
                            {
                                clsEmrEmployeeBase_VO p_objEmpBaseVO = null;
                                clsEmrPublicMethod _obj = new clsEmrPublicMethod();
                                _obj.m_lngGetEmpByNO(m_objContent.m_strPrimaryDiagnoseDocID, ref p_objEmpBaseVO);
                                strSignedDocName = p_objEmpBaseVO == null ? "" : p_objEmpBaseVO.m_strLASTNAME_VCHR;
                            }

                        }
                        else
                        {
                            clsEmrEmployeeBase_VO p_objEmpBaseVO = null;
                            clsEmrPublicMethod _obj = new clsEmrPublicMethod();
                            _obj.m_lngGetEmpByNO(m_objContent.m_strPrimaryDiagnoseDocID, ref p_objEmpBaseVO);
                            strSignedDocName = p_objEmpBaseVO == null ? "" : p_objEmpBaseVO.m_strLASTNAME_VCHR;
                        }

                        // The name goes at x 640, with the diagnosis date 20 below it in the
                        // normal font. Nothing is drawn when no name was found, but Y still moves
                        // 60 and the signature does not run again in this run.
                        if (!string.IsNullOrEmpty(strSignedDocName))
                        {
                            p_objGrp.DrawString(strSignedDocName, m_fotSmallFont, Brushes.Black, m_intRecBaseX + 600, p_intPosY);
                            if (!string.IsNullOrEmpty(m_objContent.m_strPrimaryDiagnoseDate))
                            {
                                p_objGrp.DrawString(m_objContent.m_strPrimaryDiagnoseDate, p_fntNormalText, Brushes.Black, m_intRecBaseX + 600, p_intPosY + 20);
                            }
                        }
                        m_blnIsFirstPrintPSign = false;
                        p_intPosY = p_intPosY + 60;
                    }
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
                // The pictures follow the diagnosis unless they are already finished; in that case
                // Y moves up 20.
                if (!m_blnHaveMoreLine)
                {
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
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
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                // Re-arms both the text load and the once-only signature block for the next run.
                this.m_blnIsFirstPrintPSign = true;
                m_intTimes = 0;
                this.m_intCurrentPic = 0;
            }

        } // end of private class clsPringPriDiagnose : clsPrintInPatientCaseInfo

        /// <summary>
        /// private class clsPrintHandworkSign : clsPrintInPatientCaseInfo
        /// 手工签名
        /// </summary>
        private class clsPrintHandworkSign : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // This section depends on the professional-check text: when that string is
                // null-free and not "", it adds spacing and a picture chance; otherwise it does
                // nothing.
                if (m_objContent == null || m_objContent.m_strProfessionalCheck == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // The same 80-unit page guard as the neighbouring sections, using the 500 jump to
                // force a page break.
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                // Adds 25 of space, then ends. The only drawing this section may do is the picture
                // fallback below.
                p_intPosY = p_intPosY + 25;

                m_blnHaveMoreLine = false;
                if (!m_blnHaveMoreLine)
                {
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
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
                this.m_blnHaveMoreLine = true;
                m_intCurrentPic = 0;
            }
        } // end of private class clsPrintHandworkSign : clsPrintInPatientCaseInfo

        /// <summary>
        /// private class clsPrintPic : clsPrintInPatientCaseInfo
        /// 打印病例图片
        /// </summary>
        private class clsPrintPic : clsPrintInPatientCaseInfo
        {

            /// <summary>
            /// The last section in the list. If no earlier section finished the pictures, it prints
            /// them here; a wrap inside m_mthPrintPic sets m_blnHaveMoreLine again so the next row
            /// follows on the next call.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (m_blnHasPrintPic)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // This section ends after this call unless m_mthPrintPic asks for another row.
                m_blnHaveMoreLine = false;
                m_mthPrintPic(p_objGrp, ref p_intPosY);

            }

            public override void m_mthReset()
            {

                // Asks to run again and restarts the pictures from the first one.
                this.m_blnHaveMoreLine = true;
                this.m_intCurrentPic = 0;
            }
        } // end of private class clsPrintPic
        #endregion

        /// <summary>
        /// Ids for the title-band items; their integer values are the keys used by
        /// m_getCoordinatePoint. Items without a case in the switch, such as Page_Num or
        /// RecordSign1, get the fallback point (400, 400).
        /// </summary>
        private enum enmItemDefination
        {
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

        /// <summary>
        /// Layout constants for the page. BottomY 1125 is the same limit the section page guards
        /// test against, and LeftX 40 and RightX 792 match the base X of the sections and the right
        /// edge used by the picture wrap.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 250,
            LeftX = 40,
            RightX = 792,
            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            /// <summary>
            /// Same 1125 that the catamenia, body-check, professional, diagnosis and signature
            /// sections compare against before printing.
            /// </summary>
            BottomY = 1125
        }
        /// <summary>
        /// 住院病历矩形边框信息
        /// </summary>
        private enum enmRectangleInfoInPatientCaseInfo
        {
            TopY = 300,//边框上边Y坐标
            LeftX = 25,//边框左边X坐标
            RightX = 197,//边框右边X坐标
            RowStep = 7,//边框所对应高度
            SmallRowStep = 20,
            RowLinesNum = 32,//边框总行数
            ColumnsMark1 = 35,//边框总列数
            CheckShift = 15,//边框与字体之间的距离
            BottomLineShift = 15,//边框与下边低之间的距离
            BottomY = 1024,//边框下边Y坐标
            /// <summary>
            /// Equals the width of the full lines the sections print after their first line (750
            /// from x 40).
            /// </summary>
            PrintWidth = 750, //打印宽度
        }

    } // end of public class clsInPatientCaseHistory_OBDATIXPrintTool_zy
} // end of namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
