/*
 * A controller for a PACS doctor workstation that links a left-hand report form with report data,
 * system settings and outside tools. The constructors create the right-side service object and
 * read the modify/cancel time limits from settings 7005 and 7006. The form-bound constructor also
 * subscribes to quote events from a shared data tool. History lookups pick a patient identifier
 * from the current report or the form, show earlier reports through clsDataShareTools, and copy
 * the returned view and advice text into the exam description and prompt boxes. There are also
 * helpers for binary strings, XML setting lookup and opening the EMR data-share window by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;


using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global;
using jalmeDor.Pacs.Control.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using jalmeDor.Pacs.Print.Gui;
using System.Drawing.Drawing2D;
using jalmeDor.Base.Global.Data;
using System.Reflection;
using jalmeDor.Pacs.Control.Dicom_Ex;
using jalmeDor.Pacs.Opr.Doctor.Svc;
namespace jalmeDor.Pacs.Opr.Doctor.Gui {
    public partial class clsCtl_Pacs : clsController_Base {

        /// <summary>
        /// Current report record; both history methods return at once while it is null.
        /// </summary>
        public jalmeDor.Pacs.ValueObject.clsImageReportInfo IRInfo_VO;
        private bool m_blnCancel = false;
        public bool m_blnNeedLoadImage = false;//是否需要自动检查申请单中的数据载入影像
        public bool m_blnLoadImageButton = false;//是否通过查看影像按钮调用查询影像的方法
        public clsImageReportInfo m_objCurrentReportDataInfo = null;//当前报告信息实体,用于模糊预警提示

        private const string m_strFilePath = "\\DcmImageArchive\\";
        public string strCurPatientName = "", strHjalririaName = "示例医院";

        private string tmphos11 = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

        internal frmPacsWSLeftNew objFrmWSLeft = null;
        internal frmPacsWSRightNew objFrmWSRight = null;
        internal DataTable dtPatientInfo = null;

        private string m_strReQuery = "";
        /// <summary>
        /// Both dictionaries are created with an initial capacity of 100, which is only a sizing
        /// hint and not a limit.
        /// </summary>
        public Dictionary<string, string> lstFilePathNew = new Dictionary<string, string>(100);
        public Dictionary<string, clsPatientInfo> lstImageUIDNew = new Dictionary<string, clsPatientInfo>(100);
        /// <summary>
        /// True when the SZ derived version is active or the current hospital enum is JXNIY or
        /// ZZSRMYY.
        /// </summary>
        public bool blnIsSZ = clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.SZ) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JXNIY || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZZSRMYY;//是否为特定派生版本使用的PACS
        private clsDcl_PacsWSRight objSvc = null;
        internal List<string> DelArr = null;
        /// <summary>
        /// Defaults of 72, replaced in m_mthInitSetting when settings 7005 and 7006 hold integers.
        /// </summary>
        private int m_intMaxModifyTime = 72, m_intMaxCancelTime = 72;
        internal string m_strHjalririaID = null;
        public string m_strSubmitDoctorId = null;

        private string m_strSubmitDoctorName = null;
        private clsDataShareTools m_objDataTools = new clsDataShareTools();
        public bool m_blnDobuleClickSelAllImage = false;//是否双击选择全部影像
        public string m_strPatientView = "";
        public string m_strPatientAdvance = "";
        private List<object> m_lstQueryParam = new List<object>();

        private Dictionary<string, Object> lstImage = new Dictionary<string, object>();
        private Object objlock = new object();
        private bool search = false;
        private List<clsSeriesCheckDateUID_VO> m_lstSeries = new List<clsSeriesCheckDateUID_VO>();

        //是否去除默认曝光参数
        private string strSetting7008 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7008", dfsdfsdf);

        public string SC = null, checkdate = null;
        jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlViewBox m_ctlCurrentBox = null;

        frmLoading m_frmBar = null;

        private bool loadflag = false;
        public bool m_blnImageLoadComplete = true;
        public object m_objlock = new Object();
        private string strReportDocName = "";

        public bool m_blnSendReportNow = false;
        internal bool m_blnCanceled = false;

        /// <summary>
        /// Leaves objFrmWSLeft null, so the quote handler, ClearOldPatientInfo and the history and
        /// EMR methods need the form constructor or a later assignment.
        /// </summary>
        public clsCtl_Pacs() {
            objSvc = new clsDcl_PacsWSRight();
            DelArr = new List<string>();
            strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

            m_mthInitSetting();
        }
        /// <summary>
        /// Reads settings 7005 and 7006 for the hospital stored in tmphos11. A value that does not
        /// parse keeps the field's existing limit; for example "48" sets 48, while "" leaves 72.
        /// </summary>
        private void m_mthInitSetting() {
            // 加载相关设置
            string tmpvalue5 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7005", tmphos11);
            string tmpvalue6 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7006", tmphos11);
            int i = 24, j = 24;
            if (int.TryParse(tmpvalue5, out i)) {
                m_intMaxModifyTime = i;
            }
            if (int.TryParse(tmpvalue6, out j)) {
                m_intMaxCancelTime = j;
            }
        }

        /// <summary>
        /// Binds this controller to the left form so that later calls can read and write its text
        /// boxes, lists and buttons.
        /// </summary>
        public clsCtl_Pacs(frmPacsWSLeftNew frmLeft) {
            objFrmWSLeft = frmLeft;

            objSvc = new clsDcl_PacsWSRight();
            DelArr = new List<string>();
            strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

            m_mthInitSetting();
            // Quoted history from m_objDataTools arrives through this handler and is appended to
            // the exam text boxes.
            m_objDataTools.QuoteClickHandler += new EventHandler<QuoteReportEventArgs>(m_objDataTools_QuoteClickHandler);
            m_blnImageLoadComplete = true;
            // Marks that images should be loaded automatically from the request data for this
            // form.
            m_blnNeedLoadImage = true;
        }

        /// <summary>
        /// 引用病史
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objDataTools_QuoteClickHandler(object sender, QuoteReportEventArgs e) {
            // Acts only on a two-part quote: part 0 is appended to the description and part 1 to
            // the prompt. Existing text is kept, and a null or other-sized array is ignored.
            if (e.m_strQuoteTextArr != null && e.m_strQuoteTextArr.Length == 2) {
                objFrmWSLeft.m_txtExamineDesc.Text += e.m_strQuoteTextArr[0];
                objFrmWSLeft.m_txtExaminePrompt.Text += e.m_strQuoteTextArr[1];
            }
        }

        /// <summary>
        /// 清除旧病人信息
        /// </summary>
        private void ClearOldPatientInfo() {
            // Empties the series list, the image list view and its thumbnail ImageList, and
            // disables the view-image button until new images exist.
            objFrmWSLeft.m_lsvSerial.Items.Clear();
            objFrmWSLeft.m_lsvImages.Items.Clear();
            objFrmWSLeft.imageLst.Images.Clear();
            objFrmWSLeft.m_cmdViewImage.Enabled = false;
        }
        /// <summary>
        /// 二进制串转换为十进制类型
        /// </summary>
        /// <param name="p_strBinary"></param>
        /// <returns></returns>
        public double m_dblBinaryToDecimal(string p_strBinary) {
            // Reads the string right to left. Each '1' at position j adds 2^j, computed by
            // repeated doubling, and any other character adds nothing. For example, "1011" gives
            // 8+2+1 = 11. A string containing '.' skips the loop and returns 0.
            double iRtn = 0, iTemp = 1;

            char[] charBinary = p_strBinary.ToCharArray();
            if (p_strBinary.IndexOf('.') < 0) {
                for (int i = p_strBinary.Length - 1, j = 0; i >= 0; i--, j++) {
                    if (charBinary[i] == '1') {
                        for (int k = 0; k < j; k++) {
                            iTemp = iTemp * 2;
                        }
                        iRtn = iRtn + iTemp;
                        iTemp = 1;
                    }
                }
            }
            return iRtn;
        }

        /// <summary>
        /// 得到XML的节点值
        /// </summary>
        /// <param name="parentnode"></param>
        /// <param name="childnode"></param>
        /// <param name="key"></param>
        /// <param name="XMLFile"></param>
        /// <returns></returns>
        public string m_strReadXML(string parentnode, string childnode, string key, string XMLFile) {
            string str = "";
            try {
                // A missing file returns "" without loading anything.
                if (File.Exists(XMLFile)) {
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    // With no resolver, external DTDs or entities named by the file are not
                    // fetched while loading.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(XMLFile);
                    //创建XmlNode节点集合
                    System.Xml.XmlNode node = xmlDoc.DocumentElement.SelectNodes("//" + parentnode)[0];
                    // The leading "//" searches the whole document, not just under node. For key
                    // "A" the query is //childnode[@key='A'], and the first match supplies its
                    // "value" attribute.
                    System.Xml.XmlNode node2 = node.SelectSingleNode("//" + childnode + "[@key='" + key + "']");
                    //如果该节点对象不为空则抓取节点属性值
                    if (node != null) {
                        str = node2.Attributes["value"].Value.ToString().Trim();
                    }
                }
            } catch {
                // Any failure while loading or reading, such as no match or a missing attribute,
                // yields "".
                str = "";
            }
            return str;
        }

        /// <summary>
        /// 显示体检系统窗口
        /// </summary>
        public void m_mthShowEMR() {
            // The outpatient number typed on the form is the input that the query service maps to
            // a register ID.
            string strPatientNo = objFrmWSLeft.txtInHjalririaNO.Text;
            //门诊号转挂号单id
            Inf_clsPACS_QuerySvc query = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            string registerId = string.Empty;
            // Looks up the register ID for this number within the current hospital and returns it
            // through the out parameter.
            query.m_lngGetRegisterID(strPatientNo, out registerId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            string strToClipboardParam = null;
            // Loads the EMR assembly from the application start folder at run time, so the window
            // is created by type name with no compile-time reference.
            Assembly assembly = Assembly.LoadFrom(Application.StartupPath + "\\Emr.DataEngine.Gui.dll");
            Type type = assembly.GetType("jalmeDor.Emr.DataEngine.Gui.frmDataShareTool");
            object obj = Activator.CreateInstance(type);
            string strGuid = string.Empty;
            object[] parameters = new object[] { registerId, true, strToClipboardParam };
            System.Reflection.MethodInfo methodInfo = type.GetMethod("m_mthShowDataShareTool");
            // Arguments are register ID, true, and a null third value. After the call, reflection
            // writes any by-ref result back into parameters.
            methodInfo.Invoke(obj, parameters);
            // Reads the third argument back after the call, since a by-ref parameter's new value
            // is returned only through the array.
            strToClipboardParam = parameters[2].ToString();
        }
        /// <summary>
        /// 显示文本区历史报告（仅向导用）
        /// </summary>
        public void m_mthShowHistory() {
            // The ID source is chosen in this order: the report's patient ID, then
            // txtInHjalririaNO, then txtPatientNo. The first non-empty one wins. If all are empty,
            // nothing is shown and the fields are untouched.
            if (IRInfo_VO == null)
                return;
            // selectType tells the display tool how to read strPatientID: 1 patient ID, 2
            // outpatient number, 3 inpatient number.
            string strPatientID = string.Empty;
            int selectType = 0;//1:根据患者编号了查询  2:根据门诊号查询   3:根据住院号查询
            if (!string.IsNullOrEmpty(IRInfo_VO.m_strPatientID)) {
                strPatientID = IRInfo_VO.m_strPatientID;
                selectType = 1;
            } else if (!string.IsNullOrEmpty(objFrmWSLeft.txtInHjalririaNO.Text)) {
                strPatientID = objFrmWSLeft.txtInHjalririaNO.Text;
                selectType = 2;
            } else if (!string.IsNullOrEmpty(objFrmWSLeft.txtPatientNo.Text)) {
                strPatientID = objFrmWSLeft.txtPatientNo.Text;
                selectType = 3;
            }
            if (!string.IsNullOrEmpty(strPatientID)) {
                // The save button's state decides the viewer. The instance method gives an
                // editable view whose text is kept on m_objDataTools, while the static one only
                // displays.
                if (objFrmWSLeft.m_cmdSave.Enabled)//如果保存按钮启用那么弹出的报告查看窗体就是可编辑的
                    m_objDataTools.m_mthDisplayReport(strPatientID, selectType);
                else
                    clsDataShareTools.m_mthShowReport(strPatientID, selectType);

                //病史区域处理
                m_strPatientView = m_objDataTools.m_strView;
                // Read after the viewer returns, so these hold whatever text was chosen there.
                m_strPatientAdvance = m_objDataTools.m_strAdvance;
                //检查描述
                if (!objFrmWSLeft.m_txtExamineDesc.ReadOnly) {
                    // Only non-empty text replaces the boxes, so an empty selection keeps what the
                    // doctor already typed.
                    if (m_strPatientView != string.Empty)
                        objFrmWSLeft.m_txtExamineDesc.Text = m_strPatientView;
                    if (m_strPatientAdvance != string.Empty)
                        objFrmWSLeft.m_txtExaminePrompt.Text = m_strPatientAdvance;
                }
                else {
                    MessageBox.Show("该报告已经审核，无法修改！", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Same ID choice as the overload above, but it passes the form's ctlRichTextBox3 and
        /// ctlRichTextBox4 to the display tool.
        /// </summary>
        public void m_mthShowHistory(RichTextBox txView, RichTextBox txAdvance) {
            if (IRInfo_VO == null)
                return;
            string strPatientID = string.Empty;
            int selectType = 0;//1:根据患者编号了查询  2:根据门诊号查询   3:根据住院号查询
            if (!string.IsNullOrEmpty(IRInfo_VO.m_strPatientID)) {
                strPatientID = IRInfo_VO.m_strPatientID;
                selectType = 1;
            } else if (!string.IsNullOrEmpty(objFrmWSLeft.txtInHjalririaNO.Text)) {
                strPatientID = objFrmWSLeft.txtInHjalririaNO.Text;
                selectType = 2;
            } else if (!string.IsNullOrEmpty(objFrmWSLeft.txtPatientNo.Text)) {
                strPatientID = objFrmWSLeft.txtPatientNo.Text;
                selectType = 3;
            }
            // Nothing happens when no identifier was found.
            if (!string.IsNullOrEmpty(strPatientID)) {
                if (objFrmWSLeft.m_cmdSave.Enabled)//如果保存按钮启用那么弹出的报告查看窗体就是可编辑的
                    m_objDataTools.m_mthDisplayReport(strPatientID, selectType, objFrmWSLeft.ctlRichTextBox3, objFrmWSLeft.ctlRichTextBox4);
                else
                    clsDataShareTools.m_mthShowReport(strPatientID, selectType, objFrmWSLeft.ctlRichTextBox3, objFrmWSLeft.ctlRichTextBox4);

                //病史区域处理
                m_strPatientView = m_objDataTools.m_strView;
                m_strPatientAdvance = m_objDataTools.m_strAdvance;
                //检查描述
                if (!objFrmWSLeft.m_txtExamineDesc.ReadOnly) {
                    // Unlike the other overload, this overwrites both boxes even when the returned
                    // text is empty.
                    objFrmWSLeft.m_txtExamineDesc.Text = m_strPatientView;
                    objFrmWSLeft.m_txtExaminePrompt.Text = m_strPatientAdvance;
                }
                else {
                    MessageBox.Show("该报告已经审核，无法修改！", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
