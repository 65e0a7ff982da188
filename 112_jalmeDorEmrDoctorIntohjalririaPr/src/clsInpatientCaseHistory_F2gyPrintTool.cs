/*
 * Prints an inpatient admission record through System.Drawing.Printing, either loaded from the
 * case-history domain or taken from a caller-supplied clsPrintInfo_InPatientCaseHistory. Before
 * printing, m_objPrintInfo must be set and m_mthInitPrintTool must create the fonts, brush, pen
 * and coordinate table. After that the host drives m_mthBeginPrint, then m_mthPrintPage once per
 * page, then m_mthEndPrint, or m_mthPrintPage() opens a preview dialog that forwards the same
 * events. Each build of the content creates a clsPrintContext holding one nested part per record
 * section. Each part draws its label and rich-text lines at a Y position passed by reference and
 * reports whether it has more to print. The page loop breaks a page when Y passes the page height
 * minus 100, and a part forces a break by pushing Y 500 px down. The static flags m_blnIsPrintMark
 * and m_blnHasPrintPic are shared by every part and every instance of the tool.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.Base;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    #region public class clsInpatientCaseHistory_F2gyPrintTool
    /// <summary>
    /// 入院记录打印工具
    /// </summary>
    public class clsInpatientCaseHistory_F2gyPrintTool : infPrintRecord
    {
        #region public static bool m_blnIsPrintMark = false;
        /// <summary>
        /// 判断是否打印批改过的痕迹
        /// </summary>
        public static bool m_blnIsPrintMark = false;
        #endregion
        #region private void m_mthGetPrintMarkConfig()
        /// <summary>
        /// 获取是否开启打印痕迹参数配置
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // Reads system setting "3012" for the current hjalriria ID. Only the exact string "0"
            // turns the marks off, and any other value, null included, turns them on. The result
            // lands in the static m_blnIsPrintMark, which each part reads once per pass when it
            // loads its text. The setting therefore applies to every instance and has to be in
            // place before a print pass begins.
            string m_strHjalririaTrueMark = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (m_strHjalririaTrueMark == "0")
            {
                m_blnIsPrintMark = false;
            }
            else
                m_blnIsPrintMark = true;
        }
        #endregion

        #region declaration
        /// <summary>
        /// True until m_mthSetPrintContent(object) supplies content. While it is true,
        /// m_mthInitPrintContent reloads the record from the domain, m_objGetPrintInfo may load it
        /// lazily, and m_mthEndPrint may write the first-print date. No code in this class sets it
        /// back to true.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Lets m_objGetPrintInfo run m_mthInitPrintContent lazily, at most once. Both
        /// m_mthInitPrintContent and m_mthSetPrintContent(object) clear it, so an explicit load or
        /// an explicit content handover stops any later lazy load.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Admission-count text, copied from the content's m_strInthjalririatime each time the part
        /// list is built. m_mthPrintTitleInfo prints it next to the "第    次入院" label and falls back
        /// to m_objPrintInfo.m_strInTimes when it is empty.
        /// </summary>
        public string inhostime = "";
        /// <summary>
        /// Key passed to the domain both for m_lngGetPrintInfo in m_mthInitPrintContent and for
        /// m_lngUpdateFirstPrintDate in m_mthEndPrint, so the load and the update address the same
        /// record.
        /// </summary>
        string m_strRegisterID = String.Empty;
        /// <summary>
        /// Page number shown in the footer. It starts at 1, goes up by one at each page break in
        /// m_mthPrintPageSub, and m_mthResetWhenEndPrint sets it back to 1 so the next pass numbers
        /// from the start.
        /// </summary>
        int m_intCurrentPage = 1;
        /// <summary>
        /// In the outer class this 30 serves as the gap before the signature lines and in the
        /// page-Y arithmetic. Inside the nested parts the unqualified name resolves to
        /// clsPrintInPatientCaseInfo's field, which is 60, so those parts reach this 30 only as
        /// clsInpatientCaseHistory_F2gyPrintTool.m_intRecBaseX. For example, m_intRecBaseX +
        /// clsInpatientCaseHistory_F2gyPrintTool.m_intRecBaseX inside a part is 60 + 30 = 90.
        /// </summary>
        private const int m_intRecBaseX = 30;
        /// <summary>
        /// Running Y position, kept across the pages of one pass and handed by reference to every
        /// part. The starting 205 does not decide where text appears, because
        /// clsPrintPatientFixInfo, the first part given to the context, sets Y to 130 itself. After
        /// a page break Y restarts at 165, and at the end of a pass it returns to 130.
        /// </summary>
        private int m_intYPos = 205;
        /// <summary>
        /// Created by m_mthInitPrintContent only on the data-source path. m_mthEndPrint uses it
        /// under the same condition (data source and a non-empty inpatient ID), so it exists there
        /// whenever m_mthBeginPrint ran earlier in the same pass.
        /// </summary>
        private clsBaseCaseHistoryDomain m_objRecordsDomain;
        /// <summary>
        /// Holds the patient header fields, the record content, the picture array and the
        /// first-print data. The same object is handed to every part together with the content.
        /// </summary>
        private clsPrintInfo_InPatientCaseHistory m_objPrintInfo;
        /// <summary>
        /// Rebuilt on every m_mthSetPrintContent call. The page loop pulls body lines and signature
        /// lines from it, and m_mthResetWhenEndPrint resets it so the next pass starts again at the
        /// first section.
        /// </summary>
        private clsPrintContext m_objPrintLineContext;
        /// <summary>
        /// This font and the other drawing objects below stay null until m_mthInitPrintTool runs.
        /// m_mthDisposePrintTools releases the title, header and small fonts, the grid pen and the
        /// brush.
        /// </summary>
        private System.Drawing.Font m_fotTitleFont;
        private System.Drawing.Font m_fotHeaderFont;
        private System.Drawing.Font m_fotHjalririaFont;
        private System.Drawing.Font m_fotChildFont;
        /// <summary>
        /// Static, so a m_mthInitPrintTool call on any instance replaces the single font object
        /// that every instance reads through this field.
        /// </summary>
        public static System.Drawing.Font m_fotItemHead;
        private System.Drawing.Font m_fotSmallFont;
        private System.Drawing.Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Coordinate lookup created in m_mthInitPrintTool. The title routine uses it to place the
        /// hjalriria name and the inpatient-number label and value.
        /// </summary>
        clsPrintPageSettingForRecord m_objPageSetting;
        #endregion
        #region constract function
        #region public clsInpatientCaseHistory_F2gyPrintTool()
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsInpatientCaseHistory_F2gyPrintTool()
        {
        }
        #endregion
        #endregion
        #region implementation of INPatientPrintTool
        #region m_mthInitPrintContent()
        /// <summary>
        /// 初始化当前记录
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // The flag is cleared first, so a later m_objGetPrintInfo call does not start a second
            // load, even when this call returns early just below.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                // Without print info there is nothing to build. The method stops after the message
                // and leaves m_objPrintLineContext as it was, so a following page call still uses
                // any context built earlier.
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            // The record is read from the domain only when it comes from the data source and an
            // inpatient ID is present; otherwise the content already in m_objPrintInfo is printed.
            if (m_blnIsFromDataSource && m_objPrintInfo.m_strInPatentID != "")
            {
                // A fresh domain object is created on every load. m_mthEndPrint later reuses this
                // same instance to write the first-print date for the pass.
                m_objRecordsDomain = new clsBaseCaseHistoryDomain(enmBaseCaseHistoryTypeInfo.InpatientCaseHistory);
                // DateTime.MinValue is passed as the date argument. The four out arguments
                // overwrite the content, the picture array, the first-print date and the
                // first-print flag held in m_objPrintInfo, so whatever the caller left there is
                // replaced.
                DateTime dtnull = DateTime.MinValue;
                m_objRecordsDomain.m_lngGetPrintInfo(m_strRegisterID, dtnull,
                    out m_objPrintInfo.m_objContent, out m_objPrintInfo.m_objPicValueArr, out m_objPrintInfo.m_dtmFirstPrintDate, out m_objPrintInfo.m_blnIsFirstPrint);
            }
            // Both paths end here, and the parts are rebuilt around whatever m_objPrintInfo now
            // holds. Null content is allowed: each part then ends at its first call, and
            // m_mthSetPrintContent clears inhostime. Content of any other type makes the cast
            // throw InvalidCastException.
            m_mthSetPrintContent((clsInPatientCaseHistoryContent)m_objPrintInfo.m_objContent, m_objPrintInfo.m_dtmFirstPrintDate);

        }
        #endregion

        #region m_mthSetPrintContent(object p_objPrintContent)
        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objPrintContent">打印数据对象</param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Clearing the lazy-init flag here means m_objGetPrintInfo hands back the supplied
            // object instead of trying a domain load.
            m_blnWantInit = false;
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_InPatientCaseHistory")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // From this point the object counts as caller-supplied. m_mthInitPrintContent skips
            // the domain load and only rebuilds the parts, m_objGetPrintInfo skips lazy init, and
            // m_mthEndPrint returns before the first-print update.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_InPatientCaseHistory)p_objPrintContent;
            // The parts are built at once, so m_objGetPrintInfo and a print pass both see them.
            // m_mthBeginPrint still rebuilds them from the same object at the start of each pass.
            m_mthSetPrintContent((clsInPatientCaseHistoryContent)m_objPrintInfo.m_objContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }
        #endregion

        #region m_objGetPrintInfo()
        /// <summary>
        /// 获取打印数据对象
        /// </summary>
        /// <returns>打印数据对象</returns>
        public object m_objGetPrintInfo()
        {
            // In data-source mode the print info must already be present, and the record loads on
            // the first call only. In caller-supplied mode the stored object is returned as it
            // stands.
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
            // A null return tells the caller that no record content is available, even though
            // m_objPrintInfo itself exists. This happens, for example, when the domain load
            // produced no content.
            if (m_objPrintInfo.m_objContent == null)
            {
                return null;
            }
            return m_objPrintInfo;
        }
        #endregion
        #region void m_mthInitPrintTool(object p_objArg)
        /// <summary>
        /// 初始化打印工具
        /// </summary>
        /// <param name="p_objArg">打印参数</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Must run before any page is drawn. The title uses m_fotHjalririaFont, m_fotChildFont
            // and m_fotSmallFont, and m_objPageSetting is created here.
            m_fotTitleFont = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Bold);
            m_fotHeaderFont = new System.Drawing.Font("SimSun", 10.5f);
            m_fotItemHead = new System.Drawing.Font("SimSun", 12f, System.Drawing.FontStyle.Bold);
            m_fotSmallFont = new System.Drawing.Font("SimSun", 12f);
            m_fotHjalririaFont = new System.Drawing.Font("宋体", 15f, System.Drawing.FontStyle.Bold);
            m_fotChildFont = new System.Drawing.Font("黑体", 15f);
            // The pen is 2 px wide. The separator lines in the header and title each use a new
            // default 1 px pen instead of this one.
            m_GridPen = new Pen(Brushes.Black, 2);
            m_slbBrush = new SolidBrush(Color.Black);
            // Creates the coordinate table. m_mthPrintTitleInfo reads it on every page, so this
            // method must run before the first page is drawn.
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }
        #endregion
        #region void m_mthDisposePrintTools(object p_objArg)
        /// <summary>
        /// 释放打印工具
        /// </summary>
        /// <param name="p_objArg">参数</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Called before m_mthInitPrintTool, this throws NullReferenceException, because these
            // fields are still null then.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        #endregion

        #region void m_mthBeginPrint(object p_objPrintArg)
        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg">开始打印参数</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs or a subclass, otherwise the cast throws
            // InvalidCastException. All of the work is done in m_mthBeginPrintSub.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        #endregion

        #region void m_mthPrintPage(object p_objPrintArg)
        /// <summary>
        /// 打印页面
        /// </summary>
        /// <param name="p_objPrintArg">打印页面参数</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Runs once per page, from the printing framework or the preview. The HasMorePages
            // value set inside decides whether it is called again for a further page.
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }
        #endregion

        #region void m_mthEndPrint(object p_objPrintArg)
        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="p_objPrintArg">结束打印参数</param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // The parts, Y and page number are reset first. The first-print update below then runs
            // on a clean layout state, and it also runs when the job was cancelled midway.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
            //判断是否已经首次打印过了
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "")
            {
                // Caller-supplied content, or a record without an inpatient ID, has no stored
                // record to update, so the method ends here.
                return;
            }
            // A cancelled job leaves the first-print date alone. m_blnIsFirstPrint was filled by
            // the domain load in m_mthInitPrintContent during m_mthBeginPrint of this same pass.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_blnIsFirstPrint)
            {
                // The open date is sent as text in the form "yyyy-MM-dd HH:mm:ss" on a 24-hour
                // clock, together with the first-print date that came from the load.
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), m_objPrintInfo.m_dtmFirstPrintDate);
            }

        }
        #endregion

        #region public void m_mthPrintPage()
        /// <summary>
        /// 打印预览
        /// </summary>
        public void m_mthPrintPage()
        {

            //【3】打印预览对话框
            frmPrintPreviewDialogPF frmPreview = new frmPrintPreviewDialogPF();
            //【4】相关事件处理方法
            frmPreview.m_evtBeginPrint += new System.Drawing.Printing.PrintEventHandler(frmPreview_m_evtBeginPrint);
            // Begin and end go to the same methods as a direct print. Each preview render
            // therefore reloads and rebuilds the parts at its start and resets them and the page
            // counter at its end.
            frmPreview.m_evtEndPrint += new System.Drawing.Printing.PrintEventHandler(frmPreview_m_evtEndPrint);
            frmPreview.m_evtPrintContent += new System.Drawing.Printing.PrintPageEventHandler(frmPreview_m_evtPrintContent);
            // The frame event calls only the title routine. m_mthPrintPage also calls that routine
            // at the start of every page it draws.
            frmPreview.m_evtPrintFrame += new System.Drawing.Printing.PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            //【5】显示预览对话框
            frmPreview.ShowDialog();

        }

        /// <summary>
        /// The handlers below only adapt the preview's event signatures to the interface methods,
        /// and sender is ignored in each of them.
        /// </summary>
        private void frmPreview_m_evtBeginPrint(Object sender, PrintEventArgs e)
        {
            m_mthBeginPrint(e);
        }

        private void frmPreview_m_evtEndPrint(Object sender, PrintEventArgs e)
        {
            m_mthEndPrint(e);
        }

        private void frmPreview_m_evtPrintContent(Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthPrintPage(e);
        }

        /// <summary>
        /// Like every page, this needs m_objPrintInfo and the fonts and coordinate table from
        /// m_mthInitPrintTool.
        /// </summary>
        private void frmPreview_m_evtPrintFrame(Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthPrintTitleInfo(e);
        }
        #endregion

        #endregion
        #region private functions
        #region private void m_mthSetPrintContent(clsInPatientCaseHistoryContent p_objContent)
        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objContent">打印对象</param>
        /// <param name="p_dtmFirstPrintDate">首次打印时间</param>
        private void m_mthSetPrintContent(clsInPatientCaseHistoryContent p_objContent, DateTime p_dtmFirstPrintDate)
        {
            // Null content clears inhostime, so the title then falls back to
            // m_objPrintInfo.m_strInTimes.
            inhostime = p_objContent == null ? "" : p_objContent.m_strInthjalririatime;
            // The parts are handed to clsPrintContext in this order, and each index comment names
            // the section printed. Parts 9 to 12 share one vital-sign row. The parts from 13 on,
            // except the two case-type parts 17 and 20, may draw the record's images after their
            // own text, and the static m_blnHasPrintPic keeps the images from printing more than
            // once in a pass.
            m_objPrintLineContext = new clsPrintContext(
                new clsPrintPatientFixInfo(),            //【0】首先打印患者固定信息
                new clsPrintInPatientCaseMain(),         //【1】主诉
                new clsPrintInPatientCaseCurrent2(),      //【2】近期病程
                new clsPrintInPatientCaseCurrent(),      //【3】现病史
                new clsPrintInPatientBeforetimeStatus(), //【4】既往史
                new clsPrintInPatientOwenStatus(),       //【5】个人史
                new clsPrintInPatientMarriageStatus(),   //【6】婚姻史
                new clsPrintInPatientCaseCatameniaHistory(),   //【7】个月经生育史
                new clsPrintInPatientFamilyStatus(),     //【8】家族史
                new clsPrintTemperatureStatus(),         //【9】体温
                new clsPrintPulseStatus(),               //【10】脉搏
                new clsPrintBreathStatus(),              //【11】呼吸
                new clsPrintBloodPressureStatus(),       //【12】血压
                new clsPrintInPatientBodyChekcContentStatus(),    //【13】体格检查
                new clsPrintInPatientProfessionalStatus(),   //【14】专科检查
                new clsPrintInPatientLabStatus(),        //【15】辅助检查
                new clsPringPriDiagnose(),               //【16】初步诊断
                new clsprintmedtype(),                                 //【17】病例分型
                new clsPringModDiagnose(),               //【18】修正诊断
                new clsPringBuChongDiagnose(),           //【19】补充诊断
                new clsprintmedtype2(),                                 //【20】病例分型
                new clsPringAddDiagnose(),               //【21】补诊诊断
                new clsPrintHandworkSign(),              //【22】手写签名打印
                new clsPrintPic());                      //【23】打印图片 

            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // This two-element array matches what clsPrintInPatientCaseInfo's m_ObjPrintLineInfo
            // setter unpacks: content at index 0, print info at index 1. m_objChangePrintTextColor
            // runs on every rebuild, so the same content object goes through it again at each
            // pass.
            m_objPrintLineContext.m_ObjPrintLineInfo = new object[] { m_objChangePrintTextColor(p_objContent), m_objPrintInfo };
            // When marks are on, the parts pass m_dtmFirstPrintTime to
            // m_mthSetContextWithCorrectBefore together with each section's text and XML.
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        #endregion

        #region private clsInPatientCaseHistoryContent m_objChangePrintTextColor(clsInPatientCaseHistoryContent p_objclsInPatientCase)
        /// <summary>
        /// 更改打印对象的修改文字的颜色
        /// </summary>
        /// <param name="p_objclsInPatientCase">病历对象</param>
        /// <returns>设置颜色完成的病历对象</returns>
        private clsInPatientCaseHistoryContent m_objChangePrintTextColor(clsInPatientCaseHistoryContent p_objclsInPatientCase)
        {
            // Null content passes through as null, and the parts check for that themselves.
            if (p_objclsInPatientCase == null)
            {
                return null;
            }
            // One helper instance handles every XML field. Each result is written back into the
            // same content object, so the caller's object changes in place and the method returns
            // that same reference.
            clsXML_DataGrid m_objXML_DataGrid = new clsXML_DataGrid();
            p_objclsInPatientCase.m_strBeforetimeStatusXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBeforetimeStatusXML);
            p_objclsInPatientCase.m_strBloodPressureUnitXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBloodPressureUnitXML);
            p_objclsInPatientCase.m_strBreathXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBreathXML);
            p_objclsInPatientCase.m_strConfirmReasonXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strConfirmReasonXML);
            p_objclsInPatientCase.m_strConfirmReasonXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strConfirmReasonXML);
            p_objclsInPatientCase.m_strCurrentStatusXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strCurrentStatusXML);
            p_objclsInPatientCase.m_strDiaXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strDiaXML);
            p_objclsInPatientCase.m_strFamilyHistoryXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strFamilyHistoryXML);
            p_objclsInPatientCase.m_strFinallyDiagnoseXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strFinallyDiagnoseXML);
            p_objclsInPatientCase.m_strLabCheckXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strLabCheckXML);
            p_objclsInPatientCase.m_strMainDescriptionXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMainDescriptionXML);
            p_objclsInPatientCase.m_strMarriageHistoryXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMarriageHistoryXML);
            p_objclsInPatientCase.m_strMedicalXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMedicalXML);
            p_objclsInPatientCase.m_strOwnHistoryXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strOwnHistoryXML);
            p_objclsInPatientCase.m_strPrimaryDiagnoseXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strPrimaryDiagnoseXML);
            p_objclsInPatientCase.m_strProfessionalCheckXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strProfessionalCheckXML);
            p_objclsInPatientCase.m_strPulseXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strPulseXML);
            p_objclsInPatientCase.m_strSummaryXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strSummaryXML);
            p_objclsInPatientCase.m_strSysXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strSysXML);
            p_objclsInPatientCase.m_strTemperatureXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strTemperatureXML);
            //增加月经生育史痕迹设置
            p_objclsInPatientCase.m_strCatameniaHistoryXML = m_objXML_DataGrid.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strCatameniaHistoryXML);
            return p_objclsInPatientCase;
        }
        #endregion

        #region private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        /// <summary>
        /// 开始打印的子程序
        /// </summary>
        /// <param name="p_objPrintArg">开始打印参数</param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Every print pass, including each one started from the preview, rebuilds the parts,
            // reloading the record when it comes from the data source.
            m_mthInitPrintContent();
        }
        #endregion

        #region private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        /// <summary>
        /// 打印页面子程序
        /// </summary>
        /// <param name="p_objPrintPageArg">打印页面子程序</param>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            // The title block and the separator at y 155 are drawn on every page before the body.
            // After a page break the body resumes at 165, just below that line.
            m_mthPrintTitleInfo(p_objPrintPageArg);
            m_mthPrintHeader(p_objPrintPageArg);
            Font fotNormalText = new System.Drawing.Font("", 10f);
            // Most parts print at most one line per call, so the break test runs between lines.
            // The image routine prints more in a single call.
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                // Each call lets the current part draw and move m_intYPos by reference. A part
                // that needs a new page pushes Y 500 px down and keeps more lines pending, which
                // trips the test below.
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, p_objPrintPageArg.Graphics, fotNormalText);
                // The page ends when Y has passed the page height minus 100 and something is still
                // left. For a page 1169 px high the limit is 1069. A part at Y 1050 that needs 80
                // px (1050 + 80 = 1130, more than 1125) moves Y to 1550, this test fires, and the
                // same part continues on the next page.
                if (m_intYPos > p_objPrintPageArg.PageBounds.Height - 100 && m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    // The footer is drawn before returning, because the rest of this method does
                    // not run for a page that breaks here.
                    m_mthPrintFoot(p_objPrintPageArg);
                    p_objPrintPageArg.HasMorePages = true;
                    // The next page's body starts at 165 (250 − 85), below the title block, which
                    // is drawn at y 130 to 155.
                    m_intYPos = 250 - 85;
                    m_intCurrentPage++;
                    return;
                }

            }
            //打印签名
            m_intYPos = m_intYPos + m_intRecBaseX;
            // Signature lines follow after a 30 px gap, at x 40 in 6 pt, 15 px apart. All
            // remaining signature lines go on this page, because no page test applies inside this
            // loop.
            Font fotSmallText = new System.Drawing.Font("", 6f);
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, p_objPrintPageArg.Graphics, fotSmallText);
                m_intYPos = m_intYPos + 15;
            }
            //打印页脚
            m_mthPrintFoot(p_objPrintPageArg);
        }
        #endregion

        #region private void m_mthPrintFoot(System.Drawing.Printing.PrintPageEventArgs e)
        /// <summary>
        /// 打印页脚
        /// </summary>
        /// <param name="e">参数</param>
        private void m_mthPrintFoot(System.Drawing.Printing.PrintPageEventArgs e)
        {
            string m_strPrintTitleTmp;
            float m_intPrintWidth = 20;
            System.Drawing.Font fntRightText = new System.Drawing.Font("SimSun", 12f);
            //由于TextRenderer对打印支持得不是太好,所以暂时用GDI自带函数来画
            m_strPrintTitleTmp = "第      页";
            // The page label and the number are drawn separately, both 100 px above the page
            // bottom. The fixed text goes at x 365 (385 − 20) and the number at x 405 (425 − 20),
            // so the number falls into the spaces of the label. Page 3 puts "3" at (405, height −
            // 100).
            e.Graphics.DrawString(m_strPrintTitleTmp, fntRightText, Brushes.Black, 385 - m_intPrintWidth, e.PageBounds.Height - 100);
            m_strPrintTitleTmp = m_intCurrentPage.ToString();
            e.Graphics.DrawString(m_strPrintTitleTmp, fntRightText, Brushes.Black, (float)(425 - m_intPrintWidth), (float)(e.PageBounds.Height - 100));
        }
        #endregion

        #region private void m_mthPrintHeader(System.Drawing.Printing.PrintPageEventArgs e)
        /// <summary>
        /// 打印表头
        /// </summary>
        /// <param name="e">参数</param>
        private void m_mthPrintHeader(System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Font fntTitle = new System.Drawing.Font("SimSun", 18f, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fntContainText = new System.Drawing.Font("SimSun", 12f);
            // Draws only the separator at y 155 from x 40 to x 767. m_mthPrintTitleInfo draws the
            // same line again.
            e.Graphics.DrawLine(new Pen(Brushes.Black), 40, 155, 767, 155);
        }
        #endregion

        #region private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        /// <summary>
        /// 打印标题
        /// </summary>
        /// <param name="e">参数</param>
        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            //页头医院名称
            System.Drawing.SizeF oblSizeHjalririaName = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            // The hjalriria name is placed by the Page_HjalririaName case, which returns (330, 80)
            // whatever the name length.
            PointF oblTnhjalririaname = m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length);
            // The name is drawn in 15 pt bold with the shared black brush. The measured size above
            // does not feed into where the name is placed.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush, oblTnhjalririaname);
            
            e.Graphics.DrawLine(new Pen(Brushes.Black), 40, 155, 767, 155);
            // The admission count is written into the gap of this label, at x 85 on the same row.
            e.Graphics.DrawString("第    次入院", m_fotSmallFont, m_slbBrush, 50, 130);

            // The content's own admission-count text comes first. When it is empty, m_strInTimes
            // is printed instead, and null prints as nothing.
            if (inhostime == "")
            {
                e.Graphics.DrawString((m_objPrintInfo.m_strInTimes ?? "") , m_fotSmallFont, m_slbBrush, new PointF(85, 130));
            }
            else
            {
                e.Graphics.DrawString(inhostime, m_fotSmallFont, m_slbBrush, new PointF(85, 130));
            }
            // A short rule from x 330 to x 460 at y 150 sits under the department name, which is
            // drawn at x 360.
            e.Graphics.DrawLine(new Pen(Brushes.Black), 330, 150, 460, 150);
            e.Graphics.DrawString("入院记录", m_fotChildFont, m_slbBrush, new PointF(460, 130));
            e.Graphics.DrawString(m_objPrintInfo.m_strDeptName, m_fotSmallFont, m_slbBrush, new PointF(360, 130));
            // The positions come from the coordinate table. InPatientID_Title gives (625, 130) and
            // InPatientID gives (700, 130), both already shifted 10 px left.
            e.Graphics.DrawString("住院号：  ", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strHISInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID, 0));
        }
        #endregion

        #region private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        /// <summary>
        /// 结束打印子程序
        /// </summary>
        /// <param name="p_objPrintArg">结束打印参数</param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            m_mthResetWhenEndPrint();
        }
        #endregion

        #region private void m_mthResetWhenEndPrint()
        /// <summary>
        /// 当结束打印时
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            // Resets every part through the context, so the next pass, for example a second
            // preview render, starts again at the first section with its first-print flags
            // restored.
            m_objPrintLineContext.m_mthReset();
            // Y goes back to 130, but clsPrintPatientFixInfo sets Y itself, so this value is
            // overwritten as soon as that part draws.
            m_intYPos = 130;
            m_intCurrentPage = 1;
        }

        #endregion

        #endregion

        #region protected class clsPrintPageSettingForRecord
        /// <summary>
        /// Maps enmItemDefination values to fixed page points. Most of the entries share the title
        /// row at y 130.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            #region public clsPrintPageSettingForRecord()
            public clsPrintPageSettingForRecord()
            {
            }
            #endregion
            #region public PointF m_getCoordinatePoint(int p_intItemName)
            /// <summary>
            /// 得到准确的坐标
            /// </summary>
            /// <param name="p_intItemName">项目排序坐标</param>
            /// <returns>准确的坐标</returns>
            public PointF m_getCoordinatePoint(int p_intItemName,int m_length)
            {
                Font fotHjalririaNameFont = new Font("宋体", 15f);
                Font fotTitleFont = new Font("黑体", 18);
                // Temp moves the name, sex, age, hjalriria-name and inpatient-number items 10 px
                // left. The department and bed items are not shifted.
                float Temp=10;
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        return new PointF(340 - Temp, 80); 
                    case (int)enmItemDefination.Page_Name_Title:
                        return new PointF(340 - Temp, 80);
                    case (int)enmItemDefination.Name_Title:
                        return new PointF(50 - Temp, 130);
                    case (int)enmItemDefination.Name:
                        return new PointF(100 - Temp, 130);
                    case (int)enmItemDefination.Sex_Title:
                        return new PointF(175 - Temp, 130);
                    case (int)enmItemDefination.Sex:
                        return new PointF(230-Temp, 130);
                    case (int)enmItemDefination.Age_Title:
                        return new PointF(270 - Temp, 130);
                    case (int)enmItemDefination.Age:
                        return new PointF(325 -Temp, 130);
                    case (int)enmItemDefination.Dept_Name_Title:
                        return new PointF(380, 130);
                    case (int)enmItemDefination.Dept_Name:
                        return new PointF(430, 130);
                    case (int)enmItemDefination.BedNo_Title:
                        return new PointF(545, 130);
                    case (int)enmItemDefination.BedNo:
                        return new PointF(595, 130);
                    case (int)enmItemDefination.InPatientID_Title:
                        return new PointF(635 - Temp, 130);
                    case (int)enmItemDefination.InPatientID:
                        return new PointF(710 - Temp, 130);
                    // Any item without a case, such as Page_Title or RecordDate, lands at (400,
                    // 400).
                    default:
                        return new PointF(400, 400);
                }
            }
            #endregion
        }
        #endregion
        #region class clsPrintPatientFixInfo
        /// <summary>
        /// 固定信息打印
        /// </summary>
        private class clsPrintPatientFixInfo : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// This context is only restarted in m_mthReset. The part draws all of its fields with
            /// plain DrawString.
            /// </summary>
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Y is set absolutely rather than advanced, so wherever the loop stands, this
                // block starts at 160 (130 + 30), just below the separator at y 155.
                p_intPosY = 130;
                p_intPosY = p_intPosY + clsInpatientCaseHistory_F2gyPrintTool.m_intRecBaseX;
                //根据PPT文档进行打印
                //打印患者姓名
                p_objGrp.DrawString("             " + m_objPrintInfo.m_strPatientName, p_fntNormalText, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                // Each value is drawn first, padded with leading spaces, and then its label is
                // drawn at the same point in m_fotSmallFont, so the label sits in the padding. The
                // name and its label start at x 50 (60 − 10).
                p_objGrp.DrawString("姓名：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);

                //打印患者患者年龄
                p_objGrp.DrawString("            " + (m_objPrintInfo == null ? string.Empty : m_objPrintInfo.m_strAge), p_fntNormalText, Brushes.Black, m_intPatientInfoX + 100, p_intPosY);
                // Age, sex, occupation, marital status and ethnicity use x 170, 250, 330, 420 and
                // 680, that is m_intPatientInfoX (70) plus 100, 180, 260, 350 and 610.
                p_objGrp.DrawString("年龄：", m_fotSmallFont, Brushes.Black, m_intPatientInfoX + 100, p_intPosY);

                //打印患者性别
                p_objGrp.DrawString("            " + m_objPrintInfo.m_strSex, p_fntNormalText, Brushes.Black, m_intPatientInfoX + 180, p_intPosY);
                p_objGrp.DrawString("性别：", m_fotSmallFont, Brushes.Black, m_intPatientInfoX + 180, p_intPosY);

                //打印职业
                p_objGrp.DrawString("            " + m_objPrintInfo.m_strOccupation, p_fntNormalText, Brushes.Black, m_intPatientInfoX + 260, p_intPosY);
                p_objGrp.DrawString("职业：", m_fotSmallFont, Brushes.Black, m_intPatientInfoX + 260, p_intPosY);

                //打印婚姻状况
                p_objGrp.DrawString("                    " + m_objPrintInfo.m_strMarried, p_fntNormalText, Brushes.Black, m_intPatientInfoX + 350, p_intPosY);
                p_objGrp.DrawString("婚姻状况：", m_fotSmallFont, Brushes.Black, m_intPatientInfoX + 350, p_intPosY);
                //打印出生地

                float l = m_intPatientInfoX + 540;
                float t = p_intPosY;
                float r = 80;
                float b = 50;
                // The birthplace goes inside an 80 × 50 rectangle at x 610, so long text wraps
                // onto extra lines under this row. Its label is drawn separately at x 540.
                RectangleF BirthTemp = new RectangleF(l, t, r, b);
                #region 修改出生地显示多行
                p_objGrp.DrawString(m_objPrintInfo.m_strBirthplace, p_fntNormalText, Brushes.Black, BirthTemp);
                #endregion
                p_objGrp.DrawString("出生地：", m_fotSmallFont, Brushes.Black, m_intPatientInfoX + 470, p_intPosY);

                //打印民族
                p_objGrp.DrawString("            " + m_objPrintInfo.m_strNationality, p_fntNormalText, Brushes.Black, m_intPatientInfoX + 610, p_intPosY);
                p_objGrp.DrawString("民族：", m_fotSmallFont, Brushes.Black, m_intPatientInfoX + 610, p_intPosY);

                //打印住址
                p_intPosY = p_intPosY + 25;
                // The address row is 25 px lower, at Y 185. Two spaces are printed when content is
                // null or the address is empty.
                p_objGrp.DrawString("                 " + (m_objContent == null || string.IsNullOrEmpty(m_objPrintInfo.m_strHomeAddress) ? "  " : m_objPrintInfo.m_strHomeAddress), p_fntNormalText, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                p_objGrp.DrawString("住址：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                //打印籍贯 
                if (m_objContent != null)
                {
                    if (m_objPrintInfo.m_strNativePlace != null)
                    {
                        // A native place shorter than 10 characters uses the normal font, and 10
                        // or more characters switch to an 8 pt font. Nothing is drawn when content
                        // or the native place is null, but the label below always prints.
                        if (m_objPrintInfo.m_strNativePlace.Length < 10)
                        {
                            p_objGrp.DrawString("                " + (m_objContent == null || string.IsNullOrEmpty(m_objPrintInfo.m_strNativePlace) ? "  " : m_objPrintInfo.m_strNativePlace), p_fntNormalText, Brushes.Black, m_intRecBaseX + 350, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("                " + (m_objContent == null || string.IsNullOrEmpty(m_objPrintInfo.m_strNativePlace) ? "  " : m_objPrintInfo.m_strNativePlace), new System.Drawing.Font("", 8f), Brushes.Black, m_intRecBaseX + 350, p_intPosY);
                        }
                    }
                }

                p_objGrp.DrawString("籍贯：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 350, p_intPosY);

                // The narrator row comes next, at Y 210.
                p_intPosY = p_intPosY + 25;
                //打印病史陈述者、可靠度
                p_objGrp.DrawString("                          " + (m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strRepresentor) ? "  " : m_objContent.m_strRepresentor), p_fntNormalText, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                p_objGrp.DrawString("病史陈述者：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);

                // The credibility field prints only when the hjalriria is enmHjalriria.SMU_SYS3.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SMU_SYS3)
                {
                    p_objGrp.DrawString("                      " + (m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strCredibility) ? "  " : m_objContent.m_strCredibility), p_fntNormalText, Brushes.Black, m_intRecBaseX + 350, p_intPosY);
                    p_objGrp.DrawString("可靠度：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 350, p_intPosY);
                }

                //打印入院日期、记录日期
                p_intPosY = p_intPosY + 25;
                // When m_dtmInPatientDate is DateTime.MinValue, only the label prints. Otherwise
                // the text shown comes from m_dtmHISInPatientDate, formatted yyyy年MM月dd日HH时.
                if (m_objPrintInfo.m_dtmInPatientDate!=DateTime.MinValue)
                {
                    p_objGrp.DrawString("                      " + m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy年MM月dd日HH时"), p_fntNormalText, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawString("入院日期：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawString("入院日期：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                }

                // The record date comes from the content's m_dtmCreateDate in the same format at x
                // 420, and is empty when content is null.
                p_objGrp.DrawString("                      " + (m_objContent == null ? string.Empty : m_objContent.m_dtmCreateDate.ToString("yyyy年MM月dd日HH时")), p_fntNormalText, Brushes.Black, m_intPatientInfoX + 350, p_intPosY);
                p_objGrp.DrawString("记录日期：", m_fotSmallFont, Brushes.Black, m_intPatientInfoX + 350, p_intPosY);

                // Y ends at 260 (160 + 4 × 25) for the next part.
                p_intPosY = p_intPosY + 25;
                // The whole block prints in one call, so it cannot be split across pages.
                m_blnHaveMoreLine = false;
                // The shared image flag is cleared each time this block is drawn, so one of the
                // later parts prints the images again on this pass.
                clsPrintInPatientCaseInfo.m_blnHasPrintPic = false;
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                // Restores the more-lines flag, so the block prints again on the next pass.
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
            }

            Font m_fotSmallFont = new Font("SimSun", 12f);
        }
        #endregion
        #region class clsprintmedtype
        /// <summary>
        /// Prints the admission case-type row with a tick over the chosen option. After it comes
        /// the diagnosing doctor's name and date, once per pass.
        /// </summary>
        private class clsprintmedtype : clsPrintInPatientCaseInfo///////////////////////////////////////记录类型勾选
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            /// <summary>
            /// The header row is drawn once per pass. After the first draw the flag is cleared, so
            /// a call resumed on a new page goes straight to the signature check.
            /// </summary>
            bool m_blnIsFirstPrint = true;////////////////////////////////////////////////////////////首次打印
            /// <summary>
            /// The signature is drawn once per pass. m_mthReset restores it.
            /// </summary>
            bool m_blnIsFirstPrintPSign = true;
            Font m_fotSmallFont = new Font("SimSun", 11f);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // With no content the part finishes at once and draws nothing, not even the option
                // row.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    //入院时病例分型：   A 单纯普通型    B 单纯急症型    C 复杂疑难型    D 复杂危重型
                    p_objGrp.DrawString("入院时病例分型：   A 单纯普通型    B 单纯急症型    C 复杂疑难型    D 复杂危重型", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);

                    // m_strInMedtype "1" to "4" tick options A to D at x 250, 360, 470 and 580 (60
                    // plus 190, 300, 410, 520), 5 px above the row in 20 pt bold. Any other value
                    // leaves all four unticked.
                    if (m_objContent.m_strInMedtype == "1")
                    {
                        p_objGrp.DrawString("√", new Font("", 20, FontStyle.Bold), Brushes.Black, m_intRecBaseX + 190, p_intPosY - 5);
                    }
                    if (m_objContent.m_strInMedtype == "2")
                    {
                        p_objGrp.DrawString("√", new Font("", 20, FontStyle.Bold), Brushes.Black, m_intRecBaseX + 300, p_intPosY - 5);
                    }
                    if (m_objContent.m_strInMedtype == "3")
                    {
                        p_objGrp.DrawString("√", new Font("", 20, FontStyle.Bold), Brushes.Black, m_intRecBaseX + 410, p_intPosY - 5);
                    }
                    if (m_objContent.m_strInMedtype == "4")
                    {
                        p_objGrp.DrawString("√", new Font("", 20, FontStyle.Bold), Brushes.Black, m_intRecBaseX + 520, p_intPosY - 5);
                    }
                    //病例类型和其他项目间增加一行空格
                    p_intPosY = p_intPosY + m_intRecBaseX;
                    // The gap added just above is 60 px, not 30, because inside the parts
                    // m_intRecBaseX is clsPrintInPatientCaseInfo's 60.
                    m_blnIsFirstPrint = false;
                }

                // No text is ever loaded into this context in this class, so this branch depends
                // only on what m_BlnHaveNextLine reports after m_mthRestartPrint.
                if (!m_objPrintContext.m_BlnHaveNextLine())
                {

                    // The name and date need 80 px above 1125. If they do not fit, Y is pushed 500
                    // px down with more lines pending, the page ends, and the next call, with the
                    // header already done, draws the signature on the new page.
                    if (p_intPosY + 80 > 1125)
                    {
                        m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }
                    string strEmpName = "";
                    if (m_blnIsFirstPrintPSign)
                    {
                        // Every signer entry whose controlName trims to "m_txtDiagnosedoc" and
                        // that has an employee adds its rank-and-name, so two matching entries
                        // print joined with no separator.
                        if (m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < m_objContent.objSignerArr.Length; i++)
                            {
                                if (m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtDiagnosedoc" && m_objContent.objSignerArr[i].objEmployee != null)
                                {
                                    strEmpName = strEmpName + m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                }
                            }
                            //如果签名信息不全，则用病历对象签名ID对应的人员名字
                            if (string.IsNullOrEmpty(strEmpName) == true && string.IsNullOrEmpty(m_objContent.m_strDiagnoseDoc) == false)
                            {
                                clsEmrEmployeeBase_VO oblEmployee = null;
                                clsEmrPublicMethod objHelp = new clsEmrPublicMethod();
                                // The fallback looks up the employee by m_strDiagnoseDoc and
                                // prints only m_strLASTNAME_VCHR. A lookup that returns no
                                // employee leaves the name empty.
                                objHelp.m_lngGetEmpByNO(m_objContent.m_strDiagnoseDoc, ref oblEmployee);
                                strEmpName = oblEmployee == null ? "" : oblEmployee.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {
                            //如果没有更新签名信息，则用病历对象签名ID对应的人员名字
                            clsEmrEmployeeBase_VO oblEmployee = null;
                            clsEmrPublicMethod objHelp = new clsEmrPublicMethod();
                            objHelp.m_lngGetEmpByNO(m_objContent.m_strDiagnoseDoc, ref oblEmployee);
                            // With no signer array, the lookup by m_strDiagnoseDoc runs without
                            // first checking that the ID is non-empty.
                            strEmpName = oblEmployee == null ? "" : oblEmployee.m_strLASTNAME_VCHR;
                        }
                        // The name is drawn at x 440. The diagnosis date prints 20 px below it,
                        // unless it equals the fixed DateTime compared here. Without a name,
                        // neither is drawn.
                        if (!string.IsNullOrEmpty(strEmpName) == true)
                        {
                            p_objGrp.DrawString(strEmpName, m_fotSmallFont, Brushes.Black, m_intRecBaseX + 380, p_intPosY);
                            if (string.IsNullOrEmpty(m_objContent.m_dtDiagnoseDate.ToString()) == false && m_objContent.m_dtDiagnoseDate != new DateTime(1900, 01, 01))
                            {
                                p_objGrp.DrawString(m_objContent.m_dtDiagnoseDate.ToString(), p_fntNormalText, Brushes.Black, m_intRecBaseX + 380, p_intPosY + 20);
                            }
                        }
                        // The flag and the 60 px advance also apply when no name was found, so the
                        // signature slot is passed over, not tried again.
                        m_blnIsFirstPrintPSign = false;
                        p_intPosY = p_intPosY + 60;
                    }
                }
                // Reaching this point ends the part, whether or not a signature was drawn.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Restores both once-per-pass flags, so the option row and the signature print again
            /// on the next pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrintPSign = true;
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        #endregion
        #region class clsprintmedtype2
        /// <summary>
        /// Same layout as clsprintmedtype, for the revised case type. Here the tick comes from
        /// m_strMetypeCheck, the signer from "m_txtAddDiagnoseDoctor" entries or
        /// m_strAddDiagnoseDoctorID, and the date from m_datAddDiagnose. clsPringAddDiagnose
        /// resolves the same signer, so that name can appear twice on one record.
        /// </summary>
        private class clsprintmedtype2 : clsPrintInPatientCaseInfo///////////////////////////////////////记录类型勾选
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrintPSign = true;
            bool m_blnIsFirstPrint = true;
            Font m_fotSmallFont = new Font("SimSun", 11f);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // Null content ends the part at once, without the option row.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    //病例分型修正：   A 单纯普通型    B 单纯急症型    C 复杂疑难型    D 复杂危重型
                    p_objGrp.DrawString("病例分型修正：   A 单纯普通型    B 单纯急症型    C 复杂疑难型    D 复杂危重型", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);

                    // Values "1" to "4" tick the options at x 250, 360, 470 and 580. Any other
                    // value leaves the row unticked.
                    if (m_objContent.m_strMetypeCheck == "1")
                    {
                        p_objGrp.DrawString("√", new Font("", 20, FontStyle.Bold), Brushes.Black, m_intRecBaseX + 190, p_intPosY - 5);
                    }
                    if (m_objContent.m_strMetypeCheck == "2")
                    {
                        p_objGrp.DrawString("√", new Font("", 20, FontStyle.Bold), Brushes.Black, m_intRecBaseX + 300, p_intPosY - 5);
                    }
                    if (m_objContent.m_strMetypeCheck == "3")
                    {
                        p_objGrp.DrawString("√", new Font("", 20, FontStyle.Bold), Brushes.Black, m_intRecBaseX + 410, p_intPosY - 5);
                    }
                    if (m_objContent.m_strMetypeCheck == "4")
                    {
                        p_objGrp.DrawString("√", new Font("", 20, FontStyle.Bold), Brushes.Black, m_intRecBaseX + 520, p_intPosY - 5);
                    }
                    // The row plus its gap moves Y down 60, the part's own m_intRecBaseX.
                    p_intPosY = p_intPosY + m_intRecBaseX;
                    m_blnIsFirstPrint = false;
                }

                if (!m_objPrintContext.m_BlnHaveNextLine())
                {
                    // When 80 px for the signature do not fit above 1125, Y is pushed 500 down.
                    // The call then repeats on the next page, with the row already drawn.
                    if (p_intPosY + 80 > 1125)
                    {
                        m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }
                    string strEmpName = "";
                    if (m_blnIsFirstPrintPSign)
                    {
                        if (m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < m_objContent.objSignerArr.Length; i++)
                            {
                                // Rank-and-name strings of all matching entries are joined with no
                                // separator.
                                if (m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtAddDiagnoseDoctor" && m_objContent.objSignerArr[i].objEmployee != null)
                                {
                                    strEmpName = strEmpName + m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                }
                            }
                            //如果签名信息不全，则用病历对象签名ID对应的人员名字
                            if (string.IsNullOrEmpty(strEmpName) == true && string.IsNullOrEmpty(m_objContent.m_strAddDiagnoseDoctorID) == false)
                            {
                                clsEmrEmployeeBase_VO oblEmployee = null;
                                clsEmrPublicMethod objHelp = new clsEmrPublicMethod();
                                // Falls back to the surname of the employee found by
                                // m_strAddDiagnoseDoctorID. A lookup that returns no employee
                                // gives an empty name.
                                objHelp.m_lngGetEmpByNO(m_objContent.m_strAddDiagnoseDoctorID, ref oblEmployee);
                                strEmpName = oblEmployee == null ? "" : oblEmployee.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {
                            //如果没有更新签名信息，则用病历对象签名ID对应的人员名字
                            clsEmrEmployeeBase_VO oblEmployee = null;
                            clsEmrPublicMethod objHelp = new clsEmrPublicMethod();
                            objHelp.m_lngGetEmpByNO(m_objContent.m_strAddDiagnoseDoctorID, ref oblEmployee);
                            strEmpName = oblEmployee == null ? "" : oblEmployee.m_strLASTNAME_VCHR;
                        }
                        if (!string.IsNullOrEmpty(strEmpName) == true)
                        {
                            p_objGrp.DrawString(strEmpName, m_fotSmallFont, Brushes.Black, m_intRecBaseX + 380, p_intPosY);
                            // The revision date prints 20 px below the name, unless it equals the
                            // fixed DateTime compared here.
                            if (string.IsNullOrEmpty(m_objContent.m_datAddDiagnose.ToString()) == false && m_objContent.m_datAddDiagnose != new DateTime(1900, 01, 01))
                            {
                                p_objGrp.DrawString(m_objContent.m_datAddDiagnose.ToString(), p_fntNormalText, Brushes.Black, m_intRecBaseX + 380, p_intPosY + 20);
                            }
                        }
                        // Y moves 60 past the signature slot even when no name was drawn, and the
                        // slot is not tried again in this pass.
                        p_intPosY = p_intPosY + 60;
                        m_blnIsFirstPrintPSign = false;
                    }
                }
                m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// Restores both once-per-pass flags and the more-lines flag for the next pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrintPSign = true;
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        #endregion
        #region class clsPrintInPatientCaseMain
        /// <summary>
        /// 主诉打印
        /// </summary>
        private class clsPrintInPatientCaseMain : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// This rich-text context holds the chief-complaint text and hands it out one wrapped
            /// line at a time.
            /// </summary>
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            Font m_fotSmallFont = new Font("SimSun", 12f);

            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">打印位置Y</param>
            /// <param name="p_objGrp">对象</param>
            /// <param name="p_fntNormalText">字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // The section, label included, is skipped when content is null or
                // m_strMainDescription is exactly "". The printed text, however, comes from
                // m_strMainDescriptionAll.
                if (m_objContent == null || m_objContent.m_strMainDescription == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("主诉：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);

                    // The label is already drawn, so an empty full text leaves only the label and
                    // ends the part.
                    if (m_objContent != null && m_objContent.m_strMainDescriptionAll.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    // With marks on, the context receives the text, its revision XML and the
                    // first-print time, and the modifying users are registered through
                    // m_mthAddSign2 under this label. With marks off,
                    // m_mthSetContextWithAllCorrect receives only the text and the XML.
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strMainDescriptionAll, (m_objContent == null) ? "<root />" : m_objContent.m_strMainDescriptionXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("主诉：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strMainDescriptionAll, (m_objContent == null) ? "<root />" : m_objContent.m_strMainDescriptionXML);
                    }
                    // Loading happens once per pass. Later calls, on this page or the next, only
                    // print lines.
                    m_blnIsFirstPrint = false;
                }
                int intNum = 0;

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (intNum == 0)
                    {
                        // The line starts at x 105 (60 + 45), right after the label, and is 642
                        // wide, so it ends at x 747.
                        m_objPrintContext.m_mthPrintLine(642, m_intRecBaseX + 45, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + 40, p_intPosY, p_objGrp);
                    }
                    // Each printed line advances Y by 25.
                    p_intPosY = p_intPosY + 25;//行间距

                    intNum = intNum + 1;
                }

                // This flag tells the page loop whether to call again. Printing one line per call
                // lets the loop break the page between lines.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        #endregion
        #region class clsPrintInPatientCaseCurrent2
        /// <summary>
        /// 近期病程
        /// </summary>
        private class clsPrintInPatientCaseCurrent2 : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));
            bool m_blnIsFirstPrint = true;
            Font m_fotSmallFont = new Font("SimSun", 12f);
            /// <summary>
            /// Counts printed lines. The first goes beside the label, later ones start at the left
            /// margin. m_mthReset sets it back to 0.
            /// </summary>
            int intLine = 0;
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">打印位置Y</param>
            /// <param name="p_objGrp">对象</param>
            /// <param name="p_fntNormalText">字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // The part depends on m_strAgoStatus being non-empty, and the lines come from
                // m_strAgoStatusALL.
                if (m_objContent == null || m_objContent.m_strAgoStatus == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // This part prints the "现病史：" label. clsPrintInPatientCaseCurrent prints it
                    // only when m_strAgoStatus is empty, so the label appears once.
                    p_objGrp.DrawString("现病史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);

                    if (m_objContent != null && m_objContent.m_strAgoStatusALL.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        // With marks on, the users who changed this text are registered under
                        // "现病史：", the same label clsPrintInPatientCaseCurrent uses.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strAgoStatusALL, (m_objContent == null) ? "<root />" : m_objContent.m_strAgoStatusXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("现病史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strAgoStatusALL, (m_objContent == null) ? "<root />" : m_objContent.m_strAgoStatusXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (intLine == 0)
                    {
                        // The first line starts at x 125 (60 + 65) and is 622 wide. Later lines
                        // start at x 90 (60 + 30) and are 657 wide. Both end at x 747, so the
                        // wrapped text keeps one right edge.
                        m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 65, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + clsInpatientCaseHistory_F2gyPrintTool.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;//行间距
                    intLine = intLine + 1;
                }

                // More lines pending keeps the loop calling, so a long text can continue on the
                // next page at Y 165.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                // intLine must go back to 0, or the next pass would print its first line in the
                // wide column, under the label.
                intLine = 0;

            }
        }
        #endregion
        #region clsPrintInPatientCaseCurrent
        /// <summary>
        /// 现病史
        /// </summary>
        private class clsPrintInPatientCaseCurrent : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));
            bool m_blnIsFirstPrint = true;
            Font m_fotSmallFont = new Font("SimSun", 12f);
            int intLine = 0;
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">打印位置Y</param>
            /// <param name="p_objGrp">对象</param>
            /// <param name="p_fntNormalText">字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // The part depends on m_strCurrentStatus, and the text comes from
                // m_strCurrentStatusXAll and m_strCurrentStatusXML.
                if (m_objContent == null || m_objContent.m_strCurrentStatus == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // The label is drawn here only when the previous part had no m_strAgoStatus
                    // text. Otherwise this text goes on under the label already printed.
                    if (m_objContent.m_strAgoStatus == "")
                    {
                        p_objGrp.DrawString("现病史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    }
                    // An empty full text ends the part, leaving at most the label.
                    if (m_objContent != null && m_objContent.m_strCurrentStatusXAll.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strCurrentStatusXAll, (m_objContent == null) ? "<root />" : m_objContent.m_strCurrentStatusXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("现病史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strCurrentStatusXAll, (m_objContent == null) ? "<root />" : m_objContent.m_strCurrentStatusXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (intLine == 0)
                    {
                        // Same column split as the previous part: 622 wide at x 125 first, then
                        // 657 wide at x 90. The first line takes the narrow column even when no
                        // label was drawn beside it.
                        m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 65, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + clsInpatientCaseHistory_F2gyPrintTool.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    // One line per call, 25 px apart, so the page loop can break between lines.
                    p_intPosY = p_intPosY + 25;//行间距
                    intLine = intLine + 1;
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

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                // Resets the line counter, so the first line of the next pass again takes the
                // narrow column.
                intLine = 0;

            }
        }
        #endregion
        #region class clsPrintInPatientBeforetimeStatus
        /// <summary>
        /// 以前的健康状况打印
        /// </summary>
        private class clsPrintInPatientBeforetimeStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Counts printed lines to choose the first-line column. m_mthReset sets it back to 0.
            /// </summary>
            int m_intTimes = 0;
            Font m_fotSmallFont = new Font("SimSun", 12f);

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when content is null or m_strBeforetimeStatus is exactly "". The lines
                // come from m_strBeforetimeStatusAll.
                if (m_objContent == null || m_objContent.m_strBeforetimeStatus == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("既往史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        // With the label drawn, an empty full text ends the section with just the
                        // label.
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
                    // Modifying users are registered under "既往史：" when marks are printed.
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strBeforetimeStatusAll, (m_objContent == null) ? "<root />" : m_objContent.m_strBeforetimeStatusXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("既往史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strBeforetimeStatusAll, (m_objContent == null) ? "<root />" : m_objContent.m_strBeforetimeStatusXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        // The first line is 622 wide at x 125, beside the label. Later lines are
                        // 657 wide at x 90. Both end at x 747.
                        m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 65, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + clsInpatientCaseHistory_F2gyPrintTool.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    // Lines are 25 px apart.
                    p_intPosY = p_intPosY + 25;//行间距
                    m_intTimes = m_intTimes + 1;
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

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                // The line counter restarts at 0 for the next pass.
                m_intTimes = 0;
            }
        }
        #endregion
        #region class clsPrintInPatientOwenStatus
        /// <summary>
        /// 个人史打印
        /// </summary>
        private class clsPrintInPatientOwenStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Line counter for choosing the first-line column. It resets to 0 in m_mthReset.
            /// </summary>
            int m_intTimes = 0;
            Font m_fotSmallFont = new Font("SimSun", 12f);

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when content is null or m_strOwnHistory is exactly "". The lines come
                // from m_strOwnHistoryAll.
                if (m_objContent == null || m_objContent.m_strOwnHistory == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("个人史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        // An empty full text ends the part after the label.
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
                    // When marks are printed, the modifying users go to m_mthAddSign2 under
                    // "个人史：".
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strOwnHistoryAll, (m_objContent == null) ? "<root />" : m_objContent.m_strOwnHistoryXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("个人史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strOwnHistoryAll, (m_objContent == null) ? "<root />" : m_objContent.m_strOwnHistoryXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        // The first line is 622 wide at x 125. Later lines are 657 wide at x 90,
                        // which is 60 + 30.
                        m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 65, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + clsInpatientCaseHistory_F2gyPrintTool.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;//行间距
                    m_intTimes = m_intTimes + 1;
                }
                // More text pending keeps this part active across the page loop, so it may
                // continue on the next page.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }
        #endregion
        #region class clsPrintInPatientMarriageStatus
        /// <summary>
        /// 婚姻史打印
        /// </summary>
        private class clsPrintInPatientMarriageStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Line counter. It resets to 0 in m_mthReset.
            /// </summary>
            int m_intTimes = 0;
            Font m_fotSmallFont = new Font("SimSun", 12f);
            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when content is null or m_strMarriageHistory is exactly "". The text
                // comes from m_strMarriageHistoryAll.
                if (m_objContent == null || m_objContent.m_strMarriageHistory == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("婚姻史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        // An empty full text ends the part with the label alone.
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
                    // The mark path registers modifying users under "婚姻史：".
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strMarriageHistoryAll, (m_objContent == null) ? "<root />" : m_objContent.m_strMarriageHistoryXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("婚姻史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strMarriageHistoryAll, (m_objContent == null) ? "<root />" : m_objContent.m_strMarriageHistoryXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        // First-line and continuation columns are the same as for the other
                        // history parts, both ending at x 747.
                        m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 65, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + clsInpatientCaseHistory_F2gyPrintTool.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    // Lines are 25 px apart.
                    p_intPosY = p_intPosY + 25;//行间距
                    m_intTimes = m_intTimes + 1;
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

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }
        #endregion
        #region class clsPrintInPatientCaseCatameniaHistory
        /// <summary>
        /// 月经生育史打印
        /// </summary>
        private class clsPrintInPatientCaseCatameniaHistory : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            Font m_fotSmallFont = new Font("SimSun", 12f);
            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when content is null, when m_intSelectedMC is 0, or when the sex,
                // trimmed, is "男". The sex is read from m_objPrintInfo, not from the content.
                if (m_objContent == null || m_objContent.m_intSelectedMC == 0 || m_objPrintInfo.m_strSex.Trim() == "男")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Every call needs 70 px before 1125, whether it is the header or a line. If they
                // do not fit, Y is pushed 500 down, the page ends, and the same step repeats on
                // the next page.
                if (p_intPosY + 70 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                if (m_blnIsFirstPrint)
                {

                    p_objGrp.DrawString("月经生育史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);

                    //初潮： 经期：【末】 【周期】  闭经年龄： 。/【绝经年龄】
                    //【日期格式】例：1982.3.20
                    string m_LastCatameniaTime = "";
                    string amenioreaAge = string.Empty;
                    // When the last-period flag is 1, the date is used, formatted yyyy年M月d日 with a
                    // Chinese comma after it. The menopause age is taken only when that flag is
                    // not 1 and its own flag is 1.
                    if (m_objContent.m_intSELECTEDLASTCATAMENIATIME == 1)
                    {
                        m_LastCatameniaTime = m_objContent.m_dtmLastCatameniaTime.ToString("yyyy年M月d日") + "，";
                    }
                    else if (m_objContent.m_intSELECTEDAMENIAAGE == 1)
                    {
                        amenioreaAge = m_objContent.m_strAMENIAAGE;
                    }

                    // The summary joins the first-menses text, 18 spaces, the optional date and
                    // m_strCatameniaCase. The spaces leave room for the fraction drawn over them.
                    string m_MenstrualHistory = m_objContent.m_strFirstCatamenia + "                  " + m_LastCatameniaTime + m_objContent.m_strCatameniaCase;
                    if (!string.IsNullOrEmpty(amenioreaAge))
                    {
                        // Appended only when an age was taken above, with its own label and a
                        // Chinese semicolon.
                        m_MenstrualHistory = m_MenstrualHistory + "闭经年龄：" + amenioreaAge + "；";
                    }
                    // The summary starts at x 170 (60 + 110), after the label.
                    p_objGrp.DrawString(m_MenstrualHistory, p_fntNormalText, Brushes.Black, m_intRecBaseX + 110, p_intPosY);
                    // Fraction bar from x 200 to x 260, 10 px below the row top. The last-period
                    // text goes above it and the cycle text below it, both at x 210 in 8 pt.
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intRecBaseX + 140, p_intPosY + 10, m_intRecBaseX + 200, p_intPosY + 10);

                    //【末】  笔
                    p_objGrp.DrawString(m_objContent.m_strCatameniaLastTime, new Font("", 8), Brushes.Black, m_intRecBaseX + 150, p_intPosY - 5);
                    //【周期】   笔
                    p_objGrp.DrawString(m_objContent.m_strCatameniaCycle, new Font("", 8), Brushes.Black, m_intRecBaseX + 150, p_intPosY + 13);
                    // Y moves 30, the outer class's constant, past the summary row.
                    p_intPosY = p_intPosY + clsInpatientCaseHistory_F2gyPrintTool.m_intRecBaseX;

                    // The emptiness test is on m_strCatameniaHistory, while the lines come from
                    // m_strCatameniaHistoryAll.
                    if (m_objContent.m_strCatameniaHistory.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    // Content is known to be non-null here, so the mark path passes true directly,
                    // not a null test.
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent.m_strCatameniaHistoryAll, m_objContent.m_strCatameniaHistoryXML, m_dtmFirstPrintTime, true);
                        m_mthAddSign2("月经生育史", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent.m_strCatameniaHistoryAll, m_objContent.m_strCatameniaHistoryXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Lines use only the 657-wide column at x 90 and advance 20 px, less than the
                    // 25 px of most history sections.
                    m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + clsInpatientCaseHistory_F2gyPrintTool.m_intRecBaseX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 20;//行间距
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

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
            }
        }
        #endregion
        #region class clsPrintInPatientFamilyStatus
        /// <summary>
        /// 家族史打印
        /// </summary>
        private class clsPrintInPatientFamilyStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Line counter for choosing the first-line column. It resets to 0 in m_mthReset.
            /// </summary>
            int m_intTimes = 0;
            Font m_fotSmallFont = new Font("SimSun", 12f);

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when content is null or m_strFamilyHistory is exactly "". The text comes
                // from m_strFamilyHistoryAll.
                if (m_objContent == null || m_objContent.m_strFamilyHistory == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("家族史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        // An empty full text ends the section after the label.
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
                    // The mark path registers modifying users under "家族史：".
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strFamilyHistoryAll, (m_objContent == null) ? "<root />" : m_objContent.m_strFamilyHistoryXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("家族史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strFamilyHistoryAll, (m_objContent == null) ? "<root />" : m_objContent.m_strFamilyHistoryXML);
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 65, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + clsInpatientCaseHistory_F2gyPrintTool.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    // This section advances 20 px per line, 5 px less than most other sections.
                    p_intPosY = p_intPosY + 20;//行间距
                    m_intTimes = m_intTimes + 1;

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

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }
        #endregion
        #region class clsPrintInPatientLabStatus
        /// <summary>
        /// 辅助检查打印
        /// </summary>
        private class clsPrintInPatientLabStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Line counter. It resets to 0 in m_mthReset.
            /// </summary>
            int m_intTimes = 0;
            Font m_fotSmallFont = new Font("SimSun", 12f);
            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when content is null or m_strLabCheck is exactly "". The text comes from
                // m_strLabCheckAll.
                if (m_objContent == null || m_objContent.m_strLabCheck == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // An extra 20 px gap sits above the label.
                    p_intPosY = p_intPosY + 20;//行间距
                    p_objGrp.DrawString("辅助检查：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        // An empty full text ends the section after the label, before any image
                        // drawing.
                        if (m_objContent.m_strLabCheckAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        p_intPosY = p_intPosY + clsInpatientCaseHistory_F2gyPrintTool.m_intRecBaseX;
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    // The mark path registers modifying users under "辅助检查：".
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strLabCheckAll, (m_objContent == null) ? "<root />" : m_objContent.m_strLabCheckXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("辅助检查：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strLabCheckAll, (m_objContent == null) ? "<root />" : m_objContent.m_strLabCheckXML);
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        // The first line starts at x 130 (60 + 70) and is 602 wide, which clears
                        // the longer label and ends at x 732. Later lines use 657 at x 90.
                        m_objPrintContext.m_mthPrintLine(602, m_intRecBaseX + 70, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + clsInpatientCaseHistory_F2gyPrintTool.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;//行间距
                    m_intTimes = m_intTimes + 1;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
                // When the text is finished, the record's images are drawn here unless an earlier
                // part already drew them all. If they need another row or page, the more-lines
                // flag is raised again.
                if (!m_blnHaveMoreLine)
                {
                    //如果已经打印，则不打印
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                    {
                        // Unlike the diagnosis parts, this return leaves Y where it is when the
                        // images were already printed.
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
                // The image index restarts at 0, so a later image call from this part begins at
                // the first image.
                m_intCurrentPic = 0;
            }
        }
        #endregion
        #region class clsPrintTemperatureStatus
        /// <summary>
        /// 体温打印
        /// </summary>
        private class clsPrintTemperatureStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            Font m_fotSmallFont = new Font("SimSun", 12f);

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Null content ends the part with nothing drawn, not even the section heading.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // With no temperature text, the heading "体格检查" is drawn at x 380, the temperature
                // label 25 px lower at x 70, and the part ends. The pulse, breath and
                // blood-pressure parts then draw on that same row.
                if (m_objContent.m_strTemperature == "")
                {
                    p_objGrp.DrawString("体格检查", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    p_intPosY = p_intPosY + 25;
                    p_objGrp.DrawString("体温(℃)：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 10, p_intPosY);
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // With text present, the same heading and label are drawn, and the row Y is
                    // kept for the three vital-sign parts that follow.
                    p_objGrp.DrawString("体格检查", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    p_intPosY = p_intPosY + 25;
                    p_objGrp.DrawString("体温(℃)：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        // An empty full text leaves the heading and label only.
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
                    // The mark path registers modifying users under "体温：".
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strTemperatureAll, (m_objContent == null) ? "<root />" : m_objContent.m_strTemperatureXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("体温：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strTemperatureAll, (m_objContent == null) ? "<root />" : m_objContent.m_strTemperatureXML);
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The value is drawn at x 145 (60 + 85) within 100 px. Y is not advanced, so
                    // the row stays open for the next vital sign.
                    m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 85, p_intPosY, p_objGrp);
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

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
            }
        }
        #endregion
        #region class clsPrintPulseStatus
        /// <summary>
        /// 脉搏打印
        /// </summary>
        private class clsPrintPulseStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            Font m_fotSmallFont = new Font("SimSun", 12f);

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Null content ends the part without drawing.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Without pulse text, only the label is drawn at x 180 (60 + 120), on the row the
                // temperature part left open.
                if (m_objContent.m_strPulse == "")
                {
                    p_objGrp.DrawString("脉搏(次/分)：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 120, p_intPosY);
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // The label is drawn at x 180 on the shared row, and Y stays where the
                    // temperature part left it.
                    p_objGrp.DrawString("脉搏(次/分)：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 120, p_intPosY);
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
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strPulseAll, (m_objContent == null) ? "<root />" : m_objContent.m_strPulseXML, m_dtmFirstPrintTime, (m_objContent != null));
                        // The mark path registers modifying users under "脉搏：".
                        m_mthAddSign2("脉搏：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strPulseAll, (m_objContent == null) ? "<root />" : m_objContent.m_strPulseXML);
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The value is drawn at x 285 (60 + 225) within 100 px, and Y is not advanced.
                    m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 225, p_intPosY, p_objGrp);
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

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
            }
        }
        #endregion
        #region class clsPrintBreathStatus
        /// <summary>
        /// 呼吸打印
        /// </summary>
        private class clsPrintBreathStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            Font m_fotSmallFont = new Font("SimSun", 12f);

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Null content ends the part without drawing.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Without breath text, only the label is drawn at x 325 (60 + 265) on the shared
                // row.
                if (m_objContent.m_strBreath == "")
                {
                    p_objGrp.DrawString("呼吸(次/分)：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 265, p_intPosY);
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("呼吸(次/分)：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 265, p_intPosY);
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
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strBreathAll, (m_objContent == null) ? "<root />" : m_objContent.m_strBreathXML, m_dtmFirstPrintTime, (m_objContent != null));
                        // The mark path registers modifying users under "呼吸：".
                        m_mthAddSign2("呼吸：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strBreathAll, (m_objContent == null) ? "<root />" : m_objContent.m_strBreathXML);
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The value is drawn at x 425 (60 + 365) within 100 px, on the same row as
                    // temperature and pulse.
                    m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 365, p_intPosY, p_objGrp);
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

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
            }
        }
        #endregion
        #region class clsPrintBloodPressureStatus
        /// <summary>
        /// 血压打印
        /// </summary>
        private class clsPrintBloodPressureStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            Font m_fotSmallFont = new Font("SimSun", 12f);

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Null content ends the part without drawing.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // The branch is chosen on m_strWeight. In both branches, blood pressure is drawn
                // as label plus raw text at x 460, and the weight label at x 630. Only the weight
                // passes through the rich-text context.
                if (m_objContent.m_strWeight == "")
                {
                    p_objGrp.DrawString("血压(mmHg)：" + m_objContent.m_strBloodPressure, m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                    p_objGrp.DrawString("体重(Kg)：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 570, p_intPosY);
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_objGrp.DrawString("血压(mmHg)：" + m_objContent.m_strBloodPressure, m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                    p_objGrp.DrawString("体重(Kg)：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 570, p_intPosY);
                    if (m_objContent != null)
                    {
                        // The mark path loads the weight text and XML and registers modifying
                        // users under "体重：".
                        if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                        {
                            m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strWeightAll, (m_objContent == null) ? "<root />" : m_objContent.m_strWeightXML, m_dtmFirstPrintTime, (m_objContent != null));
                            m_mthAddSign2("体重：", m_objPrintContext.m_ObjModifyUserArr);
                        }
                        else
                        {
                            m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strWeightAll, (m_objContent == null) ? "<root />" : m_objContent.m_strWeightXML);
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
                    // The weight value is drawn at x 706 (60 + 646) within 100 px, and Y stays on
                    // the vital-sign row.
                    m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 646, p_intPosY, p_objGrp);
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

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
            }
        }
        #endregion
        #region class clsPrintInPatientBodyChekcContentStatus
        /// <summary>
        /// 体格检查内容打印
        /// </summary>
        private class clsPrintInPatientBodyChekcContentStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when content is null or m_strMedical is exactly "". The text comes from
                // m_strMedicalAll.
                if (m_objContent == null || m_objContent.m_strMedical == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Each call needs 80 px before 1125. Otherwise Y jumps 500 down so the page loop
                // starts a new page, and this part continues there.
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
                        // This section has no label. It moves 25 px off the vital-sign row before
                        // its first line.
                        p_intPosY = p_intPosY + 25;
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    // The mark path registers modifying users under "体格检查内容：".
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strMedicalAll, (m_objContent == null) ? "<root />" : m_objContent.m_strMedicalXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("体格检查内容：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strMedicalAll, (m_objContent == null) ? "<root />" : m_objContent.m_strMedicalXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Full-width column: x 70 (60 + 10), 657 wide, 25 px per line.
                    m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;//行间距

                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
                // Once the text is done, the images are drawn here if no earlier part has drawn
                // them all.
                if (!m_blnHaveMoreLine)
                {
                    //如果已经打印，则不打印
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                    {
                        // When the images were already printed, Y is pulled back 20 to close up
                        // the space before the next section.
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                // The image index restarts at 0 for the next pass.
                m_intCurrentPic = 0;
            }
        }
        #endregion
        #region class clsPrintInPatientProfessionalStatus
        /// <summary>
        /// 专科检查状况打印
        /// </summary>
        private class clsPrintInPatientProfessionalStatus : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Line counter for choosing the first-line column. It resets to 0 in m_mthReset.
            /// </summary>
            int m_intTimes = 0;
            Font m_fotSmallFont = new Font("SimSun", 12f);

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when content is null or m_strProfessionalCheck is exactly "".
                if (m_objContent == null || m_objContent.m_strProfessionalCheck == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Needs 80 px before 1125 on each call, otherwise it forces a page break by moving
                // Y 500 down.
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // A 25 px gap sits above the label.
                    p_intPosY = p_intPosY + 25;
                    p_objGrp.DrawString("专科检查：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (m_objContent != null)
                    {
                        // The part stops after the label only when the full text is empty and
                        // there are no images. With images present, it loads the empty text and
                        // goes on to draw them.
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
                    // The mark path registers modifying users under "专科检查：".
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strProfessionalCheckAll, (m_objContent == null) ? "<root />" : m_objContent.m_strProfessionalCheckXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("专科检查：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strProfessionalCheckAll, (m_objContent == null) ? "<root />" : m_objContent.m_strProfessionalCheckXML);
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_intTimes == 0)
                    {
                        // The first line is 622 wide at x 130, ending at x 752. Later lines are
                        // 657 wide at x 90.
                        m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 70, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + clsInpatientCaseHistory_F2gyPrintTool.m_intRecBaseX, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;//行间距
                    m_intTimes = m_intTimes + 1;

                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
                // When the text is finished, the images follow unless another part has already
                // drawn them all.
                if (!m_blnHaveMoreLine)
                {
                    //如果已经打印，则不打印
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                    {
                        // With the images already printed, Y is pulled back 20.
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
                m_intCurrentPic = 0;
            }
        }
        #endregion
        #region class clsPringPriDiagnose
        /// <summary>
        /// 初步诊断打印
        /// </summary>
        private class clsPringPriDiagnose : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            int m_intTimes = 0;
            Font m_fotSmallFont = new Font("SimSun", 12f);
            /// <summary>
            /// Signature block drawn once per pass. m_mthReset restores it.
            /// </summary>
            bool m_blnIsFirstPrintPSign = true;


            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when content is null or m_strPrimaryDiagnoseAll is null or empty.
                if (m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strPrimaryDiagnoseAll))
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Needs 80 px before 1125, otherwise Y is pushed 500 down to force a new page.
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_intPosY = p_intPosY + 25;
                    // Setting "3031" equal to "1" puts the label at x 380 and the text in a
                    // 292-wide column at x 460. Any other value puts the label at x 50 and the
                    // text 622 wide at x 130. Both layouts end at x 752. The setting is read again
                    // for every line.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        p_objGrp.DrawString("初步诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString("初步诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    }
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
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        // The mark path registers modifying users under "初步诊断：".
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strPrimaryDiagnoseAll, (m_objContent == null) ? "<root />" : m_objContent.m_strPrimaryDiagnoseXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("初步诊断：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strPrimaryDiagnoseAll, (m_objContent == null) ? "<root />" : m_objContent.m_strPrimaryDiagnoseXML);
                    }
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        m_objPrintContext.m_mthPrintLine(292, m_intRecBaseX + 400, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 70, p_intPosY, p_objGrp);
                    }
                    // One line per call, 25 px apart.
                    p_intPosY = p_intPosY + 25;//行间距
                    m_intTimes = m_intTimes + 1;

                }
                string strEmpName = "";
                if (!m_objPrintContext.m_BlnHaveNextLine())
                {

                    // The signature needs 80 px before 1125, and it moves to the next page if it
                    // does not fit.
                    if (p_intPosY + 80 > 1125)
                    {
                        m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }
                    if (m_blnIsFirstPrintPSign)
                    {
                        if (m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < m_objContent.objSignerArr.Length; i++)
                            {
                                // Rank-and-name strings of every "m_txtPrimaryDoc" entry that has
                                // an employee are joined with no separator.
                                if (m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtPrimaryDoc" && m_objContent.objSignerArr[i].objEmployee != null)
                                {
                                    strEmpName = strEmpName + m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                }
                            }
                            //如果签名信息不全，则用病历对象签名ID对应的人员名字
                            if (string.IsNullOrEmpty(strEmpName) == true && string.IsNullOrEmpty(m_objContent.m_strPrimaryDiagnoseDocID) == false)
                            {
                                clsEmrEmployeeBase_VO oblEmployee = null;
                                clsEmrPublicMethod objHelp = new clsEmrPublicMethod();
                                // Falls back to the surname of the employee found by
                                // m_strPrimaryDiagnoseDocID. A lookup that returns no employee
                                // gives an empty name.
                                objHelp.m_lngGetEmpByNO(m_objContent.m_strPrimaryDiagnoseDocID, ref oblEmployee);
                                strEmpName = oblEmployee == null ? "" : oblEmployee.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {
                            //如果没有更新签名信息，则用病历对象签名ID对应的人员名字
                            clsEmrEmployeeBase_VO oblEmployee = null;
                            clsEmrPublicMethod objHelp = new clsEmrPublicMethod();
                            objHelp.m_lngGetEmpByNO(m_objContent.m_strPrimaryDiagnoseDocID, ref oblEmployee);
                            strEmpName = oblEmployee == null ? "" : oblEmployee.m_strLASTNAME_VCHR;
                        }
                        if (!string.IsNullOrEmpty(strEmpName) == true)
                        {
                            p_objGrp.DrawString(strEmpName, m_fotSmallFont, Brushes.Black, m_intRecBaseX + 380, p_intPosY);
                            // The primary-diagnosis date is stored as text and printed as it is,
                            // 20 px under the name, when it is non-empty.
                            if (!string.IsNullOrEmpty(m_objContent.m_strPrimaryDiagnoseDate))
                            {
                                p_objGrp.DrawString(m_objContent.m_strPrimaryDiagnoseDate, p_fntNormalText, Brushes.Black, m_intRecBaseX + 380, p_intPosY + 20);
                            }
                        }
                        m_blnIsFirstPrintPSign = false;
                        // Y moves 60 past the signature slot whether or not a name was drawn, and
                        // the slot is not tried again this pass.
                        p_intPosY = p_intPosY + 60;
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())//如果还有下一行
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
                // Once finished, this part draws the images unless they were already printed.
                if (!m_blnHaveMoreLine)
                {
                    //如果已经打印，则不打印
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                    {
                        // With the images already printed, Y is pulled back 20.
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrintPSign = true;
                m_intTimes = 0;
                // The signature, line counter and image index all restart for the next pass.
                m_intCurrentPic = 0;
            }
        }
        #endregion
        #region class clsPringNorDiagnose
        /// <summary>
        /// 确认诊断打印
        /// </summary>
        private class clsPringNorDiagnose : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            int m_intTimes = 0;
            Font m_fotSmallFont = new Font("SimSun", 12f);
            bool m_blnIsFirstPrintPSign = true;

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when content is null or m_strDiagnoseOK is null or empty.
                if (m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strDiagnoseOK))
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Needs 80 px before 1125, otherwise Y is pushed 500 down for a new page.
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // When the hjalriria is enmHjalriria.SMU_SYS3 the label reads "确认诊断：",
                    // otherwise "诊断：". In both cases setting "3031" = "1" moves the label to x
                    // 420.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SMU_SYS3)
                    {
                        p_intPosY = p_intPosY + 25;
                        if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                        {
                            p_objGrp.DrawString("确认诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 360, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("确认诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                        }
                        if (m_objContent != null)
                        {
                            if (m_objContent.m_strDiagnoseOK.Length == 0 && m_objPrintInfo.m_objPicValueArr == null)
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
                        if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                        {
                            // Text and revision XML come from m_strDiagnoseOK and
                            // m_strDiagnosetxtXML, and modifying users are registered under this
                            // label.
                            m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strDiagnoseOK, (m_objContent == null) ? "<root />" : m_objContent.m_strDiagnosetxtXML, m_dtmFirstPrintTime, (m_objContent != null));
                            m_mthAddSign2("确认诊断：", m_objPrintContext.m_ObjModifyUserArr);
                        }
                        else
                        {
                            m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strDiagnoseOK, (m_objContent == null) ? "<root />" : m_objContent.m_strDiagnosetxtXML);
                        }
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        p_intPosY = p_intPosY + 25;
                        if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                        {
                            p_objGrp.DrawString("诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 360, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                        }
                        if (m_objContent != null)
                        {
                            if (m_objContent.m_strDiagnoseOK.Length == 0 && m_objPrintInfo.m_objPicValueArr == null)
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
                        if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                        {
                            m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strDiagnoseOK, (m_objContent == null) ? "<root />" : m_objContent.m_strDiagnosetxtXML, m_dtmFirstPrintTime, (m_objContent != null));
                            // Same loading as the other branch, with modifying users registered
                            // under "诊断：".
                            m_mthAddSign2("诊断：", m_objPrintContext.m_ObjModifyUserArr);
                        }
                        else
                        {
                            m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strDiagnoseOK, (m_objContent == null) ? "<root />" : m_objContent.m_strDiagnosetxtXML);
                        }

                        m_blnIsFirstPrint = false;
                    }
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // For SMU_SYS3, lines are 257 wide at x 490 when setting "3031" is "1", or 627
                    // wide at x 120 otherwise. For other hjalriragain, they are 287 wide at x 460,
                    // or 657 wide at x 120 (60 + 60). First and later lines use the same columns.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SMU_SYS3)
                    {
                        if (m_intTimes == 0)
                        {
                            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                            {
                                m_objPrintContext.m_mthPrintLine(257, m_intRecBaseX + 430, p_intPosY, p_objGrp);
                            }
                            else
                            {
                                m_objPrintContext.m_mthPrintLine(627, m_intRecBaseX + 60, p_intPosY, p_objGrp);
                            }
                        }
                        else
                        {
                            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                            {
                                m_objPrintContext.m_mthPrintLine(257, m_intRecBaseX + 430, p_intPosY, p_objGrp);
                            }
                            else
                            {
                                m_objPrintContext.m_mthPrintLine(627, m_intRecBaseX + 60, p_intPosY, p_objGrp);
                            }
                        }
                        p_intPosY = p_intPosY + 25;//行间距
                        m_intTimes = m_intTimes + 1;
                    }
                    else
                    {
                        if (m_intTimes == 0)
                        {
                            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                            {
                                m_objPrintContext.m_mthPrintLine(287, m_intRecBaseX + 400, p_intPosY, p_objGrp);
                            }
                            else
                            {
                                m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + m_intRecBaseX, p_intPosY, p_objGrp);
                            }
                        }
                        else
                        {
                            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                            {
                                m_objPrintContext.m_mthPrintLine(287, m_intRecBaseX + 400, p_intPosY, p_objGrp);
                            }
                            else
                            {
                                m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + m_intRecBaseX, p_intPosY, p_objGrp);
                            }
                        }
                        p_intPosY = p_intPosY + 25;//行间距
                        m_intTimes = m_intTimes + 1;
                    }
                }
                if (!m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The signature needs 80 px before 1125, and it moves to the next page if it
                    // does not fit.
                    if (p_intPosY + 80 > 1125)
                    {
                        m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }

                    string strEmpName = "";
                    if (m_blnIsFirstPrintPSign)
                    {
                        if (m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < m_objContent.objSignerArr.Length; i++)
                            {
                                // Matches "m_txtDiagnosedoc" entries and falls back to
                                // m_strDiagnoseDoc, the same signer that clsprintmedtype resolves.
                                if (m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtDiagnosedoc" && m_objContent.objSignerArr[i].objEmployee != null)
                                {
                                    strEmpName = strEmpName + m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                }
                            }
                            //如果签名信息不全，则用病历对象签名ID对应的人员名字
                            if (string.IsNullOrEmpty(strEmpName) == true && string.IsNullOrEmpty(m_objContent.m_strDiagnoseDoc) == false)
                            {
                                clsEmrEmployeeBase_VO oblEmployee = null;
                                clsEmrPublicMethod objHelp = new clsEmrPublicMethod();
                                objHelp.m_lngGetEmpByNO(m_objContent.m_strDiagnoseDoc, ref oblEmployee);
                                strEmpName = oblEmployee == null ? "" : oblEmployee.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {
                            //如果没有更新签名信息，则用病历对象签名ID对应的人员名字
                            clsEmrEmployeeBase_VO oblEmployee = null;
                            clsEmrPublicMethod objHelp = new clsEmrPublicMethod();
                            objHelp.m_lngGetEmpByNO(m_objContent.m_strDiagnoseDoc, ref oblEmployee);
                            strEmpName = oblEmployee == null ? "" : oblEmployee.m_strLASTNAME_VCHR;
                        }
                        if (!string.IsNullOrEmpty(strEmpName) == true)
                        {
                            p_objGrp.DrawString(strEmpName, m_fotSmallFont, Brushes.Black, m_intRecBaseX + 380, p_intPosY);
                            // The diagnosis date prints 20 px under the name, in the format of
                            // DateTime.ToString().
                            if (!string.IsNullOrEmpty(m_objContent.m_dtDiagnoseDate.ToString()))
                            {
                                p_objGrp.DrawString(m_objContent.m_dtDiagnoseDate.ToString(), p_fntNormalText, Brushes.Black, m_intRecBaseX + 380, p_intPosY + 20);
                            }
                        }
                        m_blnIsFirstPrintPSign = false;
                        // Y moves 60 past the signature slot, and the flag stops it from printing
                        // again this pass.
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
                // Once finished, this part draws the images unless they were already printed, in
                // which case Y is pulled back 20.
                if (!m_blnHaveMoreLine)
                {
                    //如果已经打印，则不打印
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                    {
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrintPSign = true;
                m_intTimes = 0;
                // The signature, line counter and image index all restart for the next pass.
                m_intCurrentPic = 0;
            }
        }
        #endregion
        #region class clsPringModDiagnose
        /// <summary>
        /// 修正诊断打印
        /// </summary>
        private class clsPringModDiagnose : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            int m_intTimes = 0;
            Font m_fotSmallFont = new Font("SimSun", 12f);
            bool m_blnIsFirstPrintPSign = true;

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when content is null or m_strModifyDiagnoseAll is null or empty.
                if (m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strModifyDiagnoseAll))
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Needs 80 px before 1125, otherwise Y jumps 500 down for a new page.
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_intPosY = p_intPosY + 25;
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        p_objGrp.DrawString("修正诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString("修正诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    }
                    if (m_objContent != null)
                    {
                        if (m_objContent.m_strModifyDiagnoseAll.Length == 0 && m_objPrintInfo.m_objPicValueArr == null)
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
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        // The mark path registers modifying users under "修正诊断：".
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strModifyDiagnoseAll, (m_objContent == null) ? "<root />" : m_objContent.m_strModifyDiagnoseXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("修正诊断：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strModifyDiagnoseAll, (m_objContent == null) ? "<root />" : m_objContent.m_strModifyDiagnoseXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        m_objPrintContext.m_mthPrintLine(292, m_intRecBaseX + 400, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 70, p_intPosY, p_objGrp);

                    }
                    // One line per call, 25 px apart.
                    p_intPosY = p_intPosY + 25;//行间距
                    m_intTimes = m_intTimes + 1;
                }
                string strEmpName = "";
                if (!m_objPrintContext.m_BlnHaveNextLine())
                {

                    // The signature needs 80 px before 1125, otherwise it waits for the next page.
                    if (p_intPosY + 80 > 1125)
                    {
                        m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }
                    if (m_blnIsFirstPrintPSign)
                    {
                        if (m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < m_objContent.objSignerArr.Length; i++)
                            {
                                // Matches "m_txtModifyDiagnoseDoctor" entries that have an
                                // employee, joining their rank-and-name strings.
                                if (m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtModifyDiagnoseDoctor" && m_objContent.objSignerArr[i].objEmployee != null)
                                {
                                    strEmpName = strEmpName + m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                }
                            }
                            //如果签名信息不全，则用病历对象签名ID对应的人员名字
                            if (string.IsNullOrEmpty(strEmpName) == true && string.IsNullOrEmpty(m_objContent.m_strModifyDiagnoseDoctorID) == false)
                            {
                                clsEmrEmployeeBase_VO oblEmployee = null;
                                clsEmrPublicMethod objHelp = new clsEmrPublicMethod();
                                // Falls back to the surname of the employee found by
                                // m_strModifyDiagnoseDoctorID.
                                objHelp.m_lngGetEmpByNO(m_objContent.m_strModifyDiagnoseDoctorID, ref oblEmployee);
                                strEmpName = oblEmployee == null ? "" : oblEmployee.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {
                            //如果没有更新签名信息，则用病历对象签名ID对应的人员名字
                            clsEmrEmployeeBase_VO oblEmployee = null;
                            clsEmrPublicMethod objHelp = new clsEmrPublicMethod();
                            objHelp.m_lngGetEmpByNO(m_objContent.m_strModifyDiagnoseDoctorID, ref oblEmployee);
                            strEmpName = oblEmployee == null ? "" : oblEmployee.m_strLASTNAME_VCHR;
                        }
                        if (!string.IsNullOrEmpty(strEmpName) == true)
                        {
                            p_objGrp.DrawString(strEmpName, m_fotSmallFont, Brushes.Black, m_intRecBaseX + 380, p_intPosY);
                            // The revision date prints 20 px below the name, at x 440.
                            if (!string.IsNullOrEmpty(m_objContent.m_datModifyDiagnose.ToString()))
                            {
                                p_objGrp.DrawString(m_objContent.m_datModifyDiagnose.ToString(), p_fntNormalText, Brushes.Black, m_intRecBaseX + 380, p_intPosY + 20);
                            }
                        }
                        m_blnIsFirstPrintPSign = false;
                        // Y moves 60 past the slot. The flag stops the signature from printing
                        // again in this pass.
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
                // Once finished, this part draws the images unless they were already printed, in
                // which case Y is pulled back 20.
                if (!m_blnHaveMoreLine)
                {
                    //如果已经打印，则不打印
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                    {
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrintPSign = true;
                m_intTimes = 0;
                // The signature, line counter and image index all restart for the next pass.
                m_intCurrentPic = 0;
            }
        }
        #endregion
        #region class clsPringAddDiagnose
        /// <summary>
        /// 最后诊断打印
        /// </summary>
        private class clsPringAddDiagnose : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            int m_intTimes = 0;
            Font m_fotSmallFont = new Font("SimSun", 12f);
            bool m_blnIsFirstPrintPSign = true;

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when content is null or m_strAddDiagnoseALL is null or empty.
                if (m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strAddDiagnoseALL))
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Needs 80 px before 1125, otherwise Y is pushed 500 down so the page loop breaks.
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_intPosY = p_intPosY + 25;
                    // Setting "3031" = "1" puts the label at x 380 and the text 292 wide at x 460.
                    // Otherwise the label is at x 50 and the text 622 wide at x 130.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        p_objGrp.DrawString("最后诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString("最后诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    }
                    if (m_objContent != null)
                    {
                        if (m_objContent.m_strAddDiagnoseALL.Length == 0 && m_objPrintInfo.m_objPicValueArr == null)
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
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        // The mark path registers modifying users under "最后诊断：".
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strAddDiagnoseALL, (m_objContent == null) ? "<root />" : m_objContent.m_strAddDiagnoseXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("最后诊断：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strAddDiagnoseALL, (m_objContent == null) ? "<root />" : m_objContent.m_strAddDiagnoseXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                // Prints one line per call, so the page loop can break inside this diagnosis text.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        m_objPrintContext.m_mthPrintLine(292, m_intRecBaseX + 400, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 70, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;//行间距
                    m_intTimes = m_intTimes + 1;
                }
                string strEmpName = "";
                if (!m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The signature needs 80 px before 1125, otherwise it moves to the next page.
                    if (p_intPosY + 80 > 1125)
                    {
                        m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }
                    if (m_blnIsFirstPrintPSign)
                    {
                        if (m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < m_objContent.objSignerArr.Length; i++)
                            {
                                // Matches "m_txtAddDiagnoseDoctor" entries, the same signer
                                // clsprintmedtype2 prints.
                                if (m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtAddDiagnoseDoctor" && m_objContent.objSignerArr[i].objEmployee != null)
                                {
                                    strEmpName = strEmpName + m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                }
                            }
                            //如果签名信息不全，则用病历对象签名ID对应的人员名字
                            if (string.IsNullOrEmpty(strEmpName) == true && string.IsNullOrEmpty(m_objContent.m_strAddDiagnoseDoctorID) == false)
                            {
                                clsEmrEmployeeBase_VO oblEmployee = null;
                                clsEmrPublicMethod objHelp = new clsEmrPublicMethod();
                                // Falls back to the surname of the employee found by
                                // m_strAddDiagnoseDoctorID.
                                objHelp.m_lngGetEmpByNO(m_objContent.m_strAddDiagnoseDoctorID, ref oblEmployee);
                                strEmpName = oblEmployee == null ? "" : oblEmployee.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {
                            //如果没有更新签名信息，则用病历对象签名ID对应的人员名字
                            clsEmrEmployeeBase_VO oblEmployee = null;
                            clsEmrPublicMethod objHelp = new clsEmrPublicMethod();
                            objHelp.m_lngGetEmpByNO(m_objContent.m_strAddDiagnoseDoctorID, ref oblEmployee);
                            strEmpName = oblEmployee == null ? "" : oblEmployee.m_strLASTNAME_VCHR;
                        }
                        if (!string.IsNullOrEmpty(strEmpName) == true)
                        {
                            p_objGrp.DrawString(strEmpName, m_fotSmallFont, Brushes.Black, m_intRecBaseX + 380, p_intPosY);
                            if (!string.IsNullOrEmpty(m_objContent.m_datAddDiagnose.ToString()))
                            {
                                // m_datAddDiagnose prints 20 px under the name, at x 440.
                                p_objGrp.DrawString(m_objContent.m_datAddDiagnose.ToString(), p_fntNormalText, Brushes.Black, m_intRecBaseX + 380, p_intPosY + 20);
                            }
                        }
                        // Y moves 60 past the slot whether or not a name was drawn.
                        p_intPosY = p_intPosY + 60;
                        m_blnIsFirstPrintPSign = false;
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
                // Once finished, this part draws the images unless they were already printed, in
                // which case Y is pulled back 20.
                if (!m_blnHaveMoreLine)
                {
                    //如果已经打印，则不打印
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                    {
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrintPSign = true;
                m_intTimes = 0;
                // The signature, line counter and image index all restart for the next pass.
                m_intCurrentPic = 0;
            }
        }
        #endregion
        #region class clsPringBuChongDiagnose
        /// <summary>
        /// 补充诊断打印
        /// </summary>
        private class clsPringBuChongDiagnose : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            int m_intTimes = 0;
            Font m_fotSmallFont = new Font("SimSun", 12f);
            bool m_blnIsFirstPrintPSign = true;

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Skipped when content is null or m_strBuChongALL is null or empty.
                if (m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strBuChongALL))
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Needs 80 px before 1125, otherwise Y is pushed 500 down for a new page.
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    p_intPosY = p_intPosY + 25;
                    // Setting "3031" = "1" moves the label to x 380 and the text to a 292-wide
                    // column at x 460. Otherwise the label is at x 50 and the text 622 wide at x
                    // 130.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        p_objGrp.DrawString("补充诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString("补充诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    }
                    if (m_objContent != null)
                    {
                        if (m_objContent.m_strBuChongALL.Length == 0 && m_objPrintInfo.m_objPicValueArr == null)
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
                    if (clsInpatientCaseHistory_F2gyPrintTool.m_blnIsPrintMark)
                    {
                        // The mark path registers modifying users under "补充诊断：".
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strBuChongALL, (m_objContent == null) ? "<root />" : m_objContent.m_strBuChongXML, m_dtmFirstPrintTime, (m_objContent != null));
                        m_mthAddSign2("补充诊断：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strBuChongALL, (m_objContent == null) ? "<root />" : m_objContent.m_strBuChongXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                // As in clsPringAddDiagnose, one line prints per call.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        m_objPrintContext.m_mthPrintLine(292, m_intRecBaseX + 400, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 70, p_intPosY, p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;//行间距
                    m_intTimes = m_intTimes + 1;
                }
                string strEmpName = "";
                if (!m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The signature needs 80 px before 1125, otherwise it goes to the next page.
                    if (p_intPosY + 80 > 1125)
                    {
                        m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }
                    if (m_blnIsFirstPrintPSign)
                    {
                        if (m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < m_objContent.objSignerArr.Length; i++)
                            {
                                // Matches "m_txtBuchongDoctor" entries that have an employee,
                                // joining their rank-and-name strings.
                                if (m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtBuchongDoctor" && m_objContent.objSignerArr[i].objEmployee != null)
                                {
                                    strEmpName = strEmpName + m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                }
                            }
                            //如果签名信息不全，则用病历对象签名ID对应的人员名字
                            if (string.IsNullOrEmpty(strEmpName) == true && string.IsNullOrEmpty(m_objContent.m_strBuChongDoctorID) == false)
                            {
                                clsEmrEmployeeBase_VO oblEmployee = null;
                                clsEmrPublicMethod objHelp = new clsEmrPublicMethod();
                                // Falls back to the surname of the employee found by
                                // m_strBuChongDoctorID.
                                objHelp.m_lngGetEmpByNO(m_objContent.m_strBuChongDoctorID, ref oblEmployee);
                                strEmpName = oblEmployee == null ? "" : oblEmployee.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {
                            //如果没有更新签名信息，则用病历对象签名ID对应的人员名字
                            clsEmrEmployeeBase_VO oblEmployee = null;
                            clsEmrPublicMethod objHelp = new clsEmrPublicMethod();
                            objHelp.m_lngGetEmpByNO(m_objContent.m_strBuChongDoctorID, ref oblEmployee);
                            strEmpName = oblEmployee == null ? "" : oblEmployee.m_strLASTNAME_VCHR;
                        }
                        if (!string.IsNullOrEmpty(strEmpName) == true)
                        {
                            p_objGrp.DrawString(strEmpName, m_fotSmallFont, Brushes.Black, m_intRecBaseX + 380, p_intPosY);
                            if (!string.IsNullOrEmpty(m_objContent.m_dateBuChong.ToString()))
                            {
                                // m_dateBuChong prints 20 px under the name.
                                p_objGrp.DrawString(m_objContent.m_dateBuChong.ToString(), p_fntNormalText, Brushes.Black, m_intRecBaseX + 380, p_intPosY + 20);
                            }
                        }
                        // Y moves 60 past the slot, and the flag stops the signature from printing
                        // again in this pass.
                        p_intPosY = p_intPosY + 60;
                        m_blnIsFirstPrintPSign = false;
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
                if (!m_blnHaveMoreLine)
                {
                    //如果已经打印，则不打印
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                    {
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    // The images follow here when no earlier part has drawn them all.
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrintPSign = true;
                m_intTimes = 0;
                m_intCurrentPic = 0;
            }
        }
        #endregion
        #region class clsPrintHandworkSign
        /// <summary>
        /// Draws no text of its own. After a 25 px gap it only draws the record's images, when no
        /// earlier part has.
        /// </summary>
        private class clsPrintHandworkSign : clsPrintInPatientCaseInfo
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("", 10f));

            bool m_blnIsFirstPrint = true;
            Font m_fotSmallFont = new Font("SimSun", 12f);
            int m_intTimes = 0;

            /// <summary>
            /// 打印Record
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Gated on m_strProfessionalCheck, the same field that
                // clsPrintInPatientProfessionalStatus tests. Without it, this part ends at once.
                if (m_objContent == null || m_objContent.m_strProfessionalCheck == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Needs 80 px before 1125, otherwise Y is pushed 500 down to break the page.
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                // A 25 px gap is added before any images.
                p_intPosY = p_intPosY + 25;

                m_blnHaveMoreLine = false;
                if (!m_blnHaveMoreLine)
                {
                    //如果已经打印，则不打印
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                    {
                        // With the images already printed, the gap is reduced by 20, leaving 5 px
                        // net.
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    // m_mthPrintPic may set the more-lines flag again when the images need another
                    // row or page.
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
                // The image index restarts at 0 for the next pass.
                m_intCurrentPic = 0;
            }
        }
        #endregion
        #region class clsPrintPic
        /// <summary>
        /// 打印图片
        /// </summary>
        private class clsPrintPic : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// 打印图片
            /// </summary>
            /// <param name="p_intPosY">打印行的Y坐标</param>
            /// <param name="p_objGrp">Graphics对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                //如果已经打印，则不打印
                if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                {
                    // Once another part has drawn all the images, this last part ends without
                    // drawing.
                    m_blnHaveMoreLine = false;
                    return;
                }
                // The flag is cleared before drawing, so m_mthPrintPic can set it again when the
                // images wrap or do not fit. In that case this part is called again and resumes at
                // m_intCurrentPic.
                m_blnHaveMoreLine = false;
                m_mthPrintPic(p_objGrp, ref p_intPosY);
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                // Only the more-lines flag and the image index need resetting here, because this
                // part keeps no text context.
                m_blnHaveMoreLine = true;
                m_intCurrentPic = 0;
            }
        }
        #endregion
        #region class clsPrintInPatientCaseInfo
        /// <summary>
        /// 入院记录信息打印基类
        /// </summary>
        private abstract class clsPrintInPatientCaseInfo : clsPrintLineBase
        {
            //输入的对象属性
            protected clsInPatientCaseHistoryContent m_objContent;
            /// <summary>
            /// The print info carries the patient header and the picture array. Like the content,
            /// it is set through m_ObjPrintLineInfo.
            /// </summary>
            protected clsPrintInfo_InPatientCaseHistory m_objPrintInfo;
            /// <summary>
            /// Static, so one flag serves every part and every tool instance in the process.
            /// clsPrintPatientFixInfo clears it, and m_mthPrintPic sets it after drawing the last
            /// image.
            /// </summary>
            public static bool m_blnHasPrintPic = false;
            /// <summary>
            /// Index of the next image to draw, so a wrapped row can resume at the right image. The
            /// m_mthReset of every part that prints images sets it back to 0.
            /// </summary>
            public int m_intCurrentPic = 0;
            //常量
            protected int m_intRecBaseX = 60;
            /// <summary>
            /// Together with the m_intRecBaseX of 60 just above, this sets the parts' base x
            /// offsets. The outer class's m_intRecBaseX of 30 is shadowed inside the parts.
            /// </summary>
            protected int m_intPatientInfoX = 70;
            /// <summary>
            /// 输入参数对象
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                // The getter returns the boxed more-lines flag, not the values that were set.
                get { return m_blnHaveMoreLine; }
                set
                {
                    // A null value is ignored and the earlier content is kept. Otherwise the value
                    // must be an object[] with content at index 0 and print info at index 1, or
                    // the casts throw InvalidCastException.
                    if (value == null)
                    {
                        return;
                    }
                    object[] objValues = (object[])value;
                    m_objContent = (clsInPatientCaseHistoryContent)objValues[0];
                    m_objPrintInfo = (clsPrintInfo_InPatientCaseHistory)objValues[1];
                }
            }
            /// <summary>
            /// 打印图片
            /// </summary>
            protected void m_mthPrintPic(System.Drawing.Graphics p_objGrp, ref int p_intPosY)
            {
                // No array, or an empty array, skips drawing.
                if (m_objPrintInfo.m_objPicValueArr != null && m_objPrintInfo.m_objPicValueArr.Length > 0)
                {
                    // Only the first image's height and width are read. They drive both the fit
                    // test and the wrap test for every image in the array.
                    int m_height = m_objPrintInfo.m_objPicValueArr[0].intHeight;
                    int m_width = m_objPrintInfo.m_objPicValueArr[0].intWidth;
                    // The whole first-image height must fit above y 844. If it does not, nothing
                    // is drawn, the part reports more to print and Y is pushed 500 px down, so the
                    // images follow on the next page.
                    if (p_intPosY + m_height > 844)
                    {
                        m_blnHaveMoreLine = true;
                        p_intPosY = p_intPosY + 500;
                        return;
                    }
                    // Drawing starts at x 70 (60 + 10).
                    int m_DrawImage_width = (m_intRecBaseX + 10);

                    // Starts from m_intCurrentPic, so a row resumed on a later call skips the
                    // images already drawn.
                    for (int i = m_intCurrentPic; i < m_objPrintInfo.m_objPicValueArr.Length; i++)
                    {
                        // Each image is decoded from its stored bytes and drawn with its top-left
                        // corner at the current x and Y.
                        System.IO.MemoryStream stmImage = new System.IO.MemoryStream(m_objPrintInfo.m_objPicValueArr[i].m_bytImage);
                        Image newImage = new Bitmap(stmImage);
                        p_objGrp.DrawImage(newImage, m_DrawImage_width, p_intPosY);
                        // x moves right by this image's width plus a 10 px gap.
                        m_DrawImage_width = m_DrawImage_width + m_objPrintInfo.m_objPicValueArr[i].intWidth + 10;
                        // This wraps to a new row when more images remain and the space left
                        // before x 792 is smaller than the first image's width. Example with 200 ×
                        // 150 images: after three images x is 70 + 3 × 210 = 700. Then 792 − 700 =
                        // 92, which is less than 200, so Y moves 170 (150 + 20), the next call
                        // resumes at index 3, and the part reports more lines.
                        if (i + 1 < m_objPrintInfo.m_objPicValueArr.Length && p_intPosY + m_height <= 844 && (792 - m_DrawImage_width) < m_width)
                        {
                            m_blnHaveMoreLine = true;
                            p_intPosY = p_intPosY + m_height + 20;
                            m_DrawImage_width = m_intRecBaseX + 10;
                            m_intCurrentPic = i + 1;
                            return;
                        }
                        // The shared flag is set only once the last image is drawn, so a row break
                        // leaves it clear for the next call.
                        if (i + 1 == m_objPrintInfo.m_objPicValueArr.Length)
                        {
                            m_blnHasPrintPic = true;
                        }
                    }
                    // After the last row, Y moves below it by the first image's height plus 5.
                    p_intPosY = p_intPosY + m_height + 5;
                }
                else
                {
                    // With no images, Y moves up 20, closing the gap the calling part left.
                    p_intPosY = p_intPosY - 20;
                }
            }
        }
        #endregion
        #region private enum enmItemDefination
        /// <summary>
        /// 病历打印显示项目
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// Only the members with a case in m_getCoordinatePoint get their own positions. The
            /// rest share the default (400, 400).
            /// </summary>
            InPatientID_Title = 0,
            InPatientID = 1,
            Name_Title = 2,
            Name = 3,
            Sex_Title=4,
            Sex=5,
            Age_Title=6,
            Age=7,
            Dept_Name_Title=8,
            Dept_Name=9,
            BedNo_Title=10,
            BedNo=11,
            Page_HjalririaName = 12,
            Page_Name_Title=13,
            Page_Title = 14,
            Page_Num = 15,
            Page_Of = 16,
            Page_Count = 17,
            Print_Date_Title = 18,
            Print_Date = 19,
            RecordDate=20,
            RecordTime=21,
            RecordContent=22,
            RecordSign1=23,
            RecordSign2=24,

        }
        #endregion
        #region public enum enmRectangleInfo
        /// <summary>
        /// 矩形框信息
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// RightX 792 and BottomY 1125 equal the literals used by m_mthPrintPic's row limit and
            /// by the parts' page-fit tests.
            /// </summary>
            TopY = 250,
            LeftX = 40,
            RightX =792,
            RowStep =25,
            SmallRowStep=25,
            RowLinesNum = 32,

            ColumnsMark1 = 35,
            CheckShift = 15,

            BottomLineShift = 15,
            BottomY = 1125
        }
        #endregion
        #region private enum enmRectangleInfoInPatientCaseInfo
        /// <summary>
        /// 矩形框信息
        /// </summary>
        private enum enmRectangleInfoInPatientCaseInfo
        {
            /// <summary>
            /// PrintWidth 657 equals the width of the full-width text column the parts print into.
            /// </summary>
            TopY = 300,
            LeftX = 16,
            RightX = 197,
            RowStep = 7,
            SmallRowStep = 20,
            RowLinesNum = 32,

            ColumnsMark1 = 35,
            CheckShift = 15,

            BottomLineShift = 15,
            BottomY = 1024,
            PrintWidth = 657,
            PrintWidth2 = 710,
        } 
        #endregion
    }
    #endregion
}
