/*
 * Gathers a patient's header details and the stored ophthalmology admission record, then prints
 * that record page by page through System.Drawing printing events. The usual order is
 * m_mthSetPrintInfo (or m_mthSetPrintContent with a ready-made print object), then
 * m_mthInitPrintTool, then the begin, page and end print callbacks. Begin print loads the content
 * and builds m_objPrintLineContext, a sequence of section printers. Each page draws the title
 * block and then pulls lines from that context until the page is full. End print rewinds the
 * context, the Y position and the page counter, and for database records may store the first print
 * date. The nested classes supply the title coordinate table and a base for section lines that
 * unpacks the content and lays out pictures.
 */
using System;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.PrintPreview;
using System.Drawing.Imaging;
using System.IO;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    //眼科入院记录
    public partial class clsInpatientCaseHisEye_gyPrintTool : infPrintRecord
    {
        #region 参数
        /// <summary>
        /// True while content should come from the database, which is what m_mthSetPrintInfo sets;
        /// m_mthSetPrintContent(object) clears it, so loading and the first-print update are then
        /// skipped.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Lets m_objGetPrintInfo load content lazily only once; every path that builds the line
        /// context clears it.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Key used both to fetch the record and to update its first print date.
        /// </summary>
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// Page number drawn in the footer; the page loop increments it on each page break and end
        /// print resets it to 1.
        /// </summary>
        private int m_intCurrentPage = 1;//当前打印页数
        //设置页边距
        private int m_intYPos = 205;  // 设置文本的Y坐标
        //页面间距，后期打印控件需要用到
        private const int m_intRecBaseX = 30;
        /// <summary>
        /// Created only in m_mthInitPrintContent for database records with an inpatient ID, and
        /// m_mthEndPrint uses it only under the same condition.
        /// </summary>
        private clsBaseCaseHiseyeDomain m_objRecordsDomain = null;
        //用于传递打印数据的对象
        private clsPrintInfo_InPatientCaseHistory m_objPrintInfo = null;
        //用于打印每条记录的上下文
        private clsPrintContext m_objPrintLineContext = null;
        #endregion

        #region 打印数据初始化
        /// <summary>
        /// 设置要打印的患者的个人信息
        /// 当选择的为数据库记录时，从记录中读取信息
        /// 选择的为新记录时，通过该方法传递信息
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // Marks the print object as database-backed and due for loading; the content itself is
            // not fetched here.
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;

            clsMessageDomain objDomain = new clsMessageDomain();
            string strInTimes = "";

            clsEmrPatient_VO objPatient = p_objPatient;

            m_objPrintInfo = new clsPrintInfo_InPatientCaseHistory();

            if (objPatient != null)
            {
                string strBedName, strDeptName, strAreaName;
                // Looks up bed, department and ward names by registration ID as of the open date.
                objDomain.m_lngGetmessagebyid(
                    objPatient.m_strREGISTERID_CHR,
                    p_dtmOpenDate, out strBedName,
                    out strDeptName,
                    out strAreaName
                    );

                // The looked-up names are used only when all three are non-empty; if any one is
                // missing, all three come from the patient object instead, so names are never
                // mixed from the two sources.
                if (strBedName != "" && strDeptName != "" && strAreaName != "")
                {
                    m_objPrintInfo.m_strBedName = strBedName;
                    m_objPrintInfo.m_strDeptName = strDeptName;
                    m_objPrintInfo.m_strAreaName = strAreaName;
                }
                else
                {
                    //获取不到时，选择界面上传过来的床位、科室和病区名称
                    m_objPrintInfo.m_strBedName = objPatient.m_strCODE_CHR;
                    m_objPrintInfo.m_strDeptName = objPatient.m_strDeptName;
                    m_objPrintInfo.m_strAreaName = objPatient.m_strAreaName;
                }
            }
            else
            {
                // With no patient, every text field below ends up empty and both dates become
                // DateTime.MinValue, so the header prints blanks rather than failing.
                m_objPrintInfo.m_strBedName = "";
                m_objPrintInfo.m_strDeptName = "";
                m_objPrintInfo.m_strAreaName = "";
            }
            if (objPatient != null)
            {
                // strInTimes keeps its empty start value unless the lookup fills it; it is printed
                // in the gap of the admission-count label on every page.
                objDomain.m_lngGetcibyid(objPatient.m_strREGISTERID_CHR, ref strInTimes);
            }
            m_objPrintInfo.m_strInPatentID = objPatient != null ? objPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = objPatient != null ? objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = objPatient != null ? objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = objPatient != null ? objPatient.m_strAGELONG_CHR : "";
            // Both the admission date and the HIS admission date further down are taken from
            // m_dtmHISInDate.
            m_objPrintInfo.m_dtmInPatientDate = p_objPatient != null ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            m_objPrintInfo.m_strInTimes = objPatient != null ? strInTimes : "";
            m_objPrintInfo.m_strBirthplace = objPatient != null ? objPatient.m_strBIRTHPLACE_VCHR : "";
            m_objPrintInfo.m_strNativePlace = objPatient != null ? objPatient.m_strNATIVEPLACE_VCHR : "";
            m_objPrintInfo.m_strOccupation = objPatient != null ? objPatient.m_strOCCUPATION_VCHR : "";
            m_objPrintInfo.m_strMarried = objPatient != null ? objPatient.m_strMARRIED_CHR : "";
            m_objPrintInfo.m_StrLinkManFirstName = objPatient != null ? objPatient.m_strCONTACTPERSONLASTNAME_VCHR : "";
            m_objPrintInfo.m_strNationality = objPatient != null ? objPatient.m_strRACE_VCHR : "";
            m_objPrintInfo.m_strHomePhone = objPatient != null ? objPatient.m_strCONTACTPERSONPHONE_VCHR : "";
            m_objPrintInfo.m_strHomeAddress = objPatient != null ? objPatient.m_strHOMEADDRESS_VCHR : "";
            m_objPrintInfo.m_strHISInPatientID = p_objPatient != null ? p_objPatient.m_strHISInPatientID : "";
            m_objPrintInfo.m_dtmHISInPatientDate = p_objPatient != null ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;
            // An empty registration ID is stored when there is no patient; later loading and
            // updating use this value as the key.
            m_strRegisterID = p_objPatient != null ? p_objPatient.m_strREGISTERID_CHR : string.Empty;
            // Refreshes the static watermark flag, which affects every instance of this class.
            m_mthGetPrintMarkConfig();

        }
        /// <summary>
        /// 获取打印水印
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // Reads system setting "3012" for the current hjalriria; only the exact value "0"
            // turns the mark off, so an empty or missing value leaves it on.
            string strIsPrint = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strIsPrint == "0")
                m_blnIsPrintMark = false;
            else
                m_blnIsPrintMark = true;
        }
        public void m_mthInitPrintContent()
        {
            // Cleared before the null check, so even a failed call stops m_objGetPrintInfo from
            // retrying automatically.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            //只有当为数据库记录时，才会查询记录中的数据，否则直接传入作为参数的记录
            if (m_blnIsFromDataSource && m_objPrintInfo.m_strInPatentID != "")
            {
                // Content is loaded only for database records with an inpatient ID. Otherwise the
                // content already held in m_objPrintInfo is used.
                m_objRecordsDomain = new clsBaseCaseHiseyeDomain(enmBaseCaseHistoryTypeInfo.InCaseModel);
                // Fills the content, the picture array, the first print date and the first-print
                // flag directly into m_objPrintInfo; DateTime.MinValue is passed as the record
                // time.
                m_objRecordsDomain.m_lngGetPrintInfo(m_strRegisterID,
                    DateTime.MinValue, out m_objPrintInfo.m_objContent, out m_objPrintInfo.m_objPicValueArr,
                out m_objPrintInfo.m_dtmFirstPrintDate, out m_objPrintInfo.m_blnIsFirstPrint);
            }

            // Always rebuilds the line context, so content handed in through
            // m_mthSetPrintContent(object) is also prepared here when printing begins.
            m_mthSetPrintContent((clsInPatientCaseHiseyeContent)m_objPrintInfo.m_objContent, m_objPrintInfo.m_dtmFirstPrintDate);

        }


        #endregion

        #region 实现打印需要的接口
        /// <summary>
        /// 由于在打印界面显示时必须要有数据，因此对于没有打印过的病历，
        /// 把其内容取出来，设置到此类，然后打印界面从此类进行获取
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            // Entry point for records not read from the database, such as new unsaved ones; the
            // given object replaces the current print info.
            m_blnWantInit = false;
            //验证参数对象
            if (p_objPrintContent.GetType().Name != typeof(clsPrintInfo_InPatientCaseHistory).Name)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
            }
            // From here on begin print still rebuilds the context, but no database read or
            // first-print update takes place.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_InPatientCaseHistory)p_objPrintContent;
            m_mthSetPrintContent((clsInPatientCaseHiseyeContent)m_objPrintInfo.m_objContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }


        /// <summary>
        /// 获取打印信息
        /// 以便于医生修改以后不影响现在打印的内容
        /// 但当医生是第一次录入时,信息按初始化时保存
        /// </summary>
        public object m_objGetPrintInfo()
        {
            //只有当为新记录时，才会去查询最新的记录
            if (m_blnIsFromDataSource)
            {
                // Reached only on the database path.
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                else
                {
                    // Loads content on the first request only; later calls return the same object.
                    if (m_blnWantInit)
                        m_mthInitPrintContent();
                }
            }
            // A null result tells the caller there is nothing to print, for example when the
            // database returned no content.
            if (m_objPrintInfo.m_objContent == null)
            {
                return null;
            }
            return m_objPrintInfo;
        }
        #endregion

        #region 打印实现
        #region 声明字体                                           
        private Font m_fotTitleFont = null;
        private Font m_fotHeaderFont = null;
        private Font m_fotHjalririaFont = null;
        private Font m_fotChildFont = null;
        /// <summary>
        /// Public and static, so the font set by the most recent m_mthInitPrintTool call is shared
        /// by all instances.
        /// </summary>
        public static Font m_fotItemHead = null;  // 设置患者信息行字体
        private Font m_fotSmallFont = null;
        Pen m_GridPen = null;                //画笔(和画线相关)
        SolidBrush m_slbBrush = null;        //画刷(和写字相关)
        #endregion
        #region 声明类
        /// <summary>
        /// Supplies fixed title-block positions through m_getCoordinatePoint.
        /// </summary>
        clsPrintPageSettingForRecord m_objPageSetting = null;       //页面信息类
        #endregion

        /// <summary>
        /// 在打印工具初始化时设置字体和画笔等信息
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // m_mthInitPrintTool must run before printing, because the page title needs the
            // hjalriria font, the brush and m_objPageSetting.
            m_fotTitleFont = new Font("SimSun", 12, FontStyle.Bold);          //设置记录里面大纲行字体
            m_fotHeaderFont = new Font("SimSun", 10.5f);
            m_fotItemHead = new Font("SimSun", 12, FontStyle.Bold); // 设置病案首页记录头部患者信息行字体1
            m_fotSmallFont = new Font("SimSun", 12);
            m_fotHjalririaFont = new Font("宋体", 15, FontStyle.Bold);  //设置医院名称的字体
            m_fotChildFont = new Font("黑体", 15);
            m_GridPen = new Pen(Color.Black, 2);
            m_slbBrush = new SolidBrush(Color.Black);
            // Every field set here starts out null, so the title block and m_mthDisposePrintTools
            // both depend on this method having run first.
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// 在打印工具销毁时释放打印工具占用的内存空间
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // The fields are null until m_mthInitPrintTool runs, so calling this first throws
            // NullReferenceException.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        /// <summary>
        /// 开始打印前需要做的工作
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must really be a PrintEventArgs; any other type makes the cast throw
            // InvalidCastException.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 打印一页的内容
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 打印结束时所做的工作
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);

            // New records and records without an inpatient ID stop here, after the reset, so
            // m_objRecordsDomain is never touched for them.
            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "") return;
            //如果记录来自于数据库，且不是新记录，同时还没有被取消打印，则如果发现记录是第一次打印，还需要更新数据库，且需要把读取记录的服务也同时关闭
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_blnIsFirstPrint)
            {
                // Runs only when printing was not cancelled and the record had never been printed;
                // the open date is passed as text formatted "yyyy-MM-dd HH:mm:ss".
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), m_objPrintInfo.m_dtmFirstPrintDate);
            }
        }

        /// <summary>
        /// 所有客户化窗口使用的同一的打印预览窗口。
        /// 由于客户化打印方式已经定性，因此，客户化窗口不想由其自身的基类进行打印，且每份病历的打印方式都基本相同，
        /// 因此打印预览窗口从客户化窗口中拿出来，然后分别提供打印方式的实现方法。
        /// </summary>
        public void m_mthPrintPage()
        {
            // Shows a preview dialog and forwards its four print events to this tool; the dialog
            // is modal, so the method returns once it closes.
            frmPrintPreviewDialogPF objPreview = new frmPrintPreviewDialogPF();
            objPreview.m_evtBeginPrint += new PrintEventHandler(frmPreview_m_evtBeginPrint);
            objPreview.m_evtEndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            objPreview.m_evtPrintContent += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
            objPreview.m_evtPrintFrame += new PrintPageEventHandler(frmPreview_m_evtPrintFrame);
            objPreview.ShowDialog();
        }

        void frmPreview_m_evtBeginPrint(object sender, PrintEventArgs e)
        {
            m_mthBeginPrint(e);
        }

        void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            m_mthEndPrint(e);
        }

        void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            m_mthPrintPage(e);
        }
        void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // The frame event draws only the title block, while the content event draws a whole
            // page through m_mthPrintPageSub.
            m_mthPrintTitleInfo(e);
        }
        #endregion

        #region 打印设置
        #region 设置各个具体要打印的数据的对象
        private void m_mthSetPrintContent(clsInPatientCaseHiseyeContent p_objContent, DateTime p_dtmFirstPrintDate)
        {
            // The array order is the order in which sections are printed, from fixed patient
            // information through history, vital signs, examinations (including the eye check),
            // diagnoses, handwritten sign and pictures; inserting a section means placing it at
            // the right index.
            m_objPrintLineContext = new clsPrintContext(
                    new clsPrintLineBase[]{
                    new clsPrintPatientFixInfo(),
                    new clsPrintInPatientCaseMain(),
                    new clsPrintInPatientCaseCurrent(),
                    new clsPrintInPatientBeforetimeStatus(),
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
                    new clsPrintEyeCheck(),//增加眼科检查
                    new clsPrintInPatientLabStatus(),
                    new clsPringPriDiagnose(),
                    new clsprintmedtype(),
                    new clsPringNorDiagnose(),
                    new clsPringModDiagnose(),
                    new clsPringBuChongDiagnose(),
                    new clsprintmedtype2(),
                    new clsPringAddDiagnose(),
                    new clsPrintHandworkSign(),
                    new clsPrintPic()
                });
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // Content at index 0 and the print info at index 1, the same order that
            // clsPrintInPatientCaseInfo.m_ObjPrintLineInfo reads back.
            m_objPrintLineContext.m_ObjPrintLineInfo = new object[] { m_objChangePrintTextColor(p_objContent), m_objPrintInfo };
            // The first print date passed in is handed to the context as its first print time.
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        /// <summary>
        /// 改变打印文本颜色
        /// </summary>
        /// <param name="p_objclsInPatientCase">入院信息实体</param>
        /// <returns>改变颜色后信息实体</returns>
        private clsInPatientCaseHiseyeContent m_objChangePrintTextColor(clsInPatientCaseHiseyeContent p_objclsInPatientCase)
        {
            // A null content gives a null result, which leaves nothing for the line printers to
            // unpack.
            if (p_objclsInPatientCase == null) return null;
            // Each listed XML field is rewritten in place, so the content object held in
            // m_objPrintInfo is changed as well, not a copy.
            clsXML_DataGrid objXML = new clsXML_DataGrid();
            //入院史
            p_objclsInPatientCase.m_strBeforetimeStatusXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBeforetimeStatusXML);
            //血压单位
            p_objclsInPatientCase.m_strBloodPressureUnitXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBloodPressureUnitXML);
            //呼吸
            p_objclsInPatientCase.m_strBreathXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strBreathXML);
            //确诊原因
            p_objclsInPatientCase.m_strConfirmReasonXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strConfirmReasonXML);
            //确诊原因
            p_objclsInPatientCase.m_strConfirmReasonXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strConfirmReasonXML);
            //患者情况
            p_objclsInPatientCase.m_strCurrentStatusXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strCurrentStatusXML);
            //舒张压
            p_objclsInPatientCase.m_strDiaXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strDiaXML);
            //家族疾病史
            p_objclsInPatientCase.m_strFamilyHistoryXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strFamilyHistoryXML);
            //最终诊断
            p_objclsInPatientCase.m_strFinallyDiagnoseXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strFinallyDiagnoseXML);
            //化验检查
            p_objclsInPatientCase.m_strLabCheckXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strLabCheckXML);
            //主诉
            p_objclsInPatientCase.m_strMainDescriptionXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMainDescriptionXML);
            //婚姻选项
            p_objclsInPatientCase.m_strMarriageHistoryXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMarriageHistoryXML);
            //货品信息用药
            p_objclsInPatientCase.m_strMedicalXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strMedicalXML);
            //其他史
            p_objclsInPatientCase.m_strOwnHistoryXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strOwnHistoryXML);
            //初步诊断
            p_objclsInPatientCase.m_strPrimaryDiagnoseXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strPrimaryDiagnoseXML);
            //专业技术检查
            p_objclsInPatientCase.m_strProfessionalCheckXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strProfessionalCheckXML);
            //脉搏
            p_objclsInPatientCase.m_strPulseXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strPulseXML);
            //小结
            p_objclsInPatientCase.m_strSummaryXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strSummaryXML);
            //收缩压
            p_objclsInPatientCase.m_strSysXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strSysXML);
            //体温
            p_objclsInPatientCase.m_strTemperatureXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strTemperatureXML);
            //月经史
            p_objclsInPatientCase.m_strCatameniaHistoryXML = objXML.m_strReplaceWhiteToBlack(p_objclsInPatientCase.m_strCatameniaHistoryXML);

            // Returns the same instance it received.
            return p_objclsInPatientCase;
        }
        #endregion

        #region 实现各事件

        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="e"></param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
            //获取信息
            m_mthInitPrintContent();

        }
        /// <summary>
        /// 打印一页信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs p_objPrintPageArg)
        {
            //页面打印
            m_mthPrintTitleInfo(p_objPrintPageArg);
            // The title and header are drawn before any record line, so each page repeats the same
            // top block.
            m_mthPrintHeader(p_objPrintPageArg);

            // Lines are drawn from the current m_intYPos, which starts at 205 on the first page
            // and 165 on later ones, and each printer moves it down by ref.
            Font p_objTheFont = new Font("", 10f);
            //只要还有行信息就继续打印
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                //打印下一行
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, p_objPrintPageArg.Graphics, p_objTheFont);
                //如果当前打印位置已在下边空出部分，则不再打印下一行，改为打印页脚内容
                if (m_intYPos > p_objPrintPageArg.PageBounds.Height - 100 && m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    //打印页脚
                    m_mthPrintFoot(p_objPrintPageArg);
                    //设置还需要打印的标记
                    p_objPrintPageArg.HasMorePages = true;
                    //下页打印的起始行数
                    m_intYPos = 165;
                    // 总页数+1
                    m_intCurrentPage++;
                    // Page break: once the position passes 100 units above the page bottom and
                    // lines remain, the footer is drawn and the next page resumes at Y 165. For
                    // example, with a page 1169 units high, a line ending at 1075 exceeds 1069 and
                    // starts a new page.
                    return;
                }
            }

            // Signatures begin 30 units below the last line and are drawn at X 40, 15 units apart.
            m_intYPos = m_intYPos + m_intRecBaseX;
            Font p_obiTemplateItem = new Font("", 6f);
            // Signatures are not checked against the page bottom, so they all go onto the page
            // where the lines ended.
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, p_objPrintPageArg.Graphics, p_obiTemplateItem);
                m_intYPos = m_intYPos + 15;
            }
            //打印页脚
            m_mthPrintFoot(p_objPrintPageArg);

        }

        /// <summary>
        /// Draws the page number 100 units above the bottom of the page.
        /// </summary>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            float offset = 20f;
            Font font4 = new Font("SimSun", 12);
            // The label sits at X 365 after the 20-unit offset, and the number at X 405, inside
            // its blank gap.
            e.Graphics.DrawString("第      页", font4, System.Drawing.Brushes.Black, 385f - offset, (float)(e.PageBounds.Height - 100));
            e.Graphics.DrawString(m_intCurrentPage.ToString(), font4, System.Drawing.Brushes.Black, 425f - offset, (float)(e.PageBounds.Height - 100));
        }

        /// <summary>
        /// 打印每一页表头
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintHeader(PrintPageEventArgs e)
        {

            Font font0 = new Font("SimSun", 18, FontStyle.Bold);
            Font objFont = new Font("SimSun", 12);

            // Draws the rule at Y 155 from X 40 to 767, between the title block and the record
            // lines that start at 165 or 205.
            e.Graphics.DrawLine(new Pen(Brushes.Black), 40, 155, 767, 155);



        }

        /// <summary>
        /// 打印页头信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // The measured height is stored in height.
            float height = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont).Height;//绘制医院名字
            // Item 12 places the hjalriria name at x 330, y 80.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(12, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));
            e.Graphics.DrawLine(new Pen(Brushes.Black), 40, 155, 767, 155);
            // The admission count is drawn at X 85 into the blank gap of this label, which starts
            // at X 50.
            e.Graphics.DrawString("第    次入院", m_fotSmallFont, m_slbBrush, 50, 130);
            e.Graphics.DrawString(m_objPrintInfo.m_strInTimes ?? "", m_fotSmallFont, m_slbBrush, new PointF(85, 130));

            // The subtitle position is fixed here and not taken from the coordinate table.
            e.Graphics.DrawString("眼科入院记录", m_fotChildFont, m_slbBrush, new PointF(368, 130));

            // 住院号
            e.Graphics.DrawString("住院号：  ", m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(0, 0));
            // Items 0 and 1 place the label and the HIS inpatient number at X 625 and X 700, both
            // on the Y 130 row.
            e.Graphics.DrawString(m_objPrintInfo.m_strHISInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(1, 0));


        }



        /// <summary>
        /// 结束当前页面的打印
        /// </summary>
        /// <param name="e"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            //复原状态
            m_mthResetWhenEndPrint();
        }

        /// <summary>
        /// 由于可能需要打印页脚，因此无论是否取消或关闭了打印界面，必须把打印前修改的状态返回
        /// 否则下次打印将无法打印页脚
        /// </summary>
        private void m_mthResetWhenEndPrint()
        {
            // Rewinds the line context and restores the first-page start position and page number,
            // so the next preview or print starts over from the first section; this runs whether
            // or not printing was cancelled.
            m_objPrintLineContext.m_mthReset();
            //设置打印起始位置
            m_intYPos = 205;
            //当前页码
            m_intCurrentPage = 1;
        }

        #endregion
        /// <summary>
        /// 这里写的是和打印默认坐标相关的一些信息
        /// </summary>
        #region 各坐标的数据内容
        static public bool m_blnIsPrintMark = false;//默认值为false
        /// <summary>
        /// Fixed coordinates for title-block items, selected by item number.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {

            }

            // 取得打印时的坐标点
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                Font m_fotHjalririaFont = new Font("宋体", 15);  //设置医院名称的字体
                Font m_fotChildFont = new Font("黑体", 18);
                float offset = 10f;
                // Most positions are shifted left by the 10-unit offset; items 8 to 11 and the
                // default are not.
                switch (p_intItemName)
                {
                    case 12:                       // 医院名称
                        return new PointF(340 - offset, 80);
                    case 13:
                        return new PointF(340 - offset, 80);

                    //患者姓名
                    case 2:
                        return new PointF(50 - offset, 130);
                    //病案号
                    case 3:
                        return new PointF(100 - offset, 130);
                    //科室
                    case 4:
                        return new PointF(175 - offset, 130);
                    //病房
                    case 5:
                        return new PointF(230 - offset, 130);
                    //床位
                    case 6:
                        return new PointF(270 - offset, 130);
                    //开放时间
                    case 7:
                        return new PointF(325 - offset, 130);
                    //患者性别
                    case 8:
                        return new PointF(380, 130);
                    //患者年龄
                    case 9:
                        return new PointF(430, 130);
                    //患者入院日期
                    case 10:
                        return new PointF(545, 130);
                    //记录打印日期
                    case 11:
                        return new PointF(595, 130);

                    //病历号
                    case 0:
                        return new PointF(635 - offset, 130);
                    //住院号：
                    case 1:
                        return new PointF(710 - offset, 130);

                    default:
                        // Item numbers without a case fall back to the point (400, 400).
                        return new PointF(400, 400);
                }
            }
        }
        #endregion
        #endregion

        //内部类
        private abstract class clsPrintInPatientCaseInfo : clsPrintLineBase
        {
            #region 参数
            /// <summary>
            /// Left edge used by the picture layout, which starts drawing 10 units further right at
            /// X 70; it is separate from the outer class's 30-unit constant.
            /// </summary>
            protected int m_intRecBaseX = 60;
            protected clsInPatientCaseHiseyeContent m_objContent;
            protected clsPrintInfo_InPatientCaseHistory m_objPrintInfo;
            protected int m_intPatientInfoX = 70;
            #endregion
            #region 实现附属行接口
            /// <summary>
            /// 打印对象由三块组成，其中第一个为要打印的内容，
            /// 第二个为打印一页中需要换行的内容，由于基本单元中不知道具体的内容，因此放在第二块，
            /// 第三个为患者对象，此处将在每页打印时须再打印一次的内容存在此对象中
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    // Reading the property returns the more-lines flag, not the data that was set.
                    return m_blnHaveMoreLine;
                }
                set
                {
                    // Expects an object array with the content at index 0 and the print info at
                    // index 1; a null value is ignored and leaves the previous data in place.
                    if (value == null) return;
                    object[] objData = (object[])value;
                    m_objContent = (clsInPatientCaseHiseyeContent)objData[0];
                    m_objPrintInfo = (clsPrintInfo_InPatientCaseHistory)objData[1];
                }
            }
            #endregion

            /// <summary>
            /// Static, so once any line prints the last picture the flag is set for every instance.
            /// </summary>
            public static bool m_blnHasPrintPic;
            public int m_intCurrentPic;//记录当前使用图片
            /// <summary>
            /// Lays pictures out left to right in rows starting at X 70 with 10-unit gaps, and
            /// resumes from m_intCurrentPic when a row is full. The width and height of the first
            /// picture are used in every fit check.
            /// </summary>
            protected void m_mthPrintPic(Graphics p_objGrp, ref int p_intPosY)
            {
                if (m_objPrintInfo.m_objPicValueArr != null && m_objPrintInfo.m_objPicValueArr.Length > 0)
                {
                    int intHeight = m_objPrintInfo.m_objPicValueArr[0].intHeight;
                    int intWidth = m_objPrintInfo.m_objPicValueArr[0].intWidth;
                    // When the row would pass Y 844, nothing is drawn and the position moves back
                    // up by 20 units.
                    if (p_intPosY + intHeight > 844)
                    {
                        p_intPosY = p_intPosY - 20;
                        return;
                    }
                    int intX = m_intRecBaseX + 10;
                    // Starts from the picture after the last row break, so the next call continues
                    // where the previous row stopped.
                    for (int i = m_intCurrentPic; i < m_objPrintInfo.m_objPicValueArr.Length; i++)
                    {

                        MemoryStream objMs = new MemoryStream(m_objPrintInfo.m_objPicValueArr[i].m_bytImage);
                        Image objImg = new Bitmap(objMs);
                        p_objGrp.DrawImage(objImg, intX, p_intPosY);
                        intX += m_objPrintInfo.m_objPicValueArr[i].intWidth + 10;
                        //如果当前坐标位置大于纸张位置，则跳出循环，启动下页打印
                        if (i + 1 < m_objPrintInfo.m_objPicValueArr.Length && p_intPosY + intHeight <= 844 && 792 - intX < intWidth)
                        {
                            // Row break: with a first picture 300 wide, pictures at X 70 and X 380
                            // move X to 690, leaving 102 units, which is less than 300, so the
                            // line reports more output and the next call starts the following
                            // picture on a new row 20 units below.
                            m_blnHaveMoreLine = true;
                            p_intPosY = p_intPosY + intHeight + 20;
                            intX = m_intRecBaseX + 10;
                            m_intCurrentPic = i + 1;
                            return;
                        }
                        // Set only when the last picture in the array has been drawn.
                        if (i + 1 == m_objPrintInfo.m_objPicValueArr.Length)
                        {
                            m_blnHasPrintPic = true;
                        }

                    }
                    // Moves the position below the row just drawn, plus a 5-unit gap.
                    p_intPosY = p_intPosY + (intHeight + 5);
                }
                else
                {
                    // With no pictures the position moves back up by 20 units.
                    p_intPosY = p_intPosY - 20;
                }
            }
        }
    }
}
