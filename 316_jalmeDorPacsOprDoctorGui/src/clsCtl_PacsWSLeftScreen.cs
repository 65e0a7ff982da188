/*
 * Drives the PACS workstation left-screen form: it wires the form's text-edit tips, loads system
 * settings and filter combo boxes, builds a patient-record query from the filter fields, and
 * fetches one report by order ID. Set_GUI_Apperance must run before m_mthInit or either query
 * method, because they all dereference m_objViewer, which stays null until that call assigns it.
 * The constructor creates m_objDomain, and every database read in these methods goes through it.
 * m_mthSelectInfo keeps its last result in m_dtbResult as well as returning it. Errors in both
 * query methods are logged rather than thrown.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Pacs.Control.Gui;
using jalmeDor.Pacs.Print.Gui;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Pub.Utility;
using System;
using jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Drawing.Imaging;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public partial class clsCtl_PacsWSLeftScreen : clsController_Base
    {

        #region "类模块全局变量及结构"
        bool m_blnCancel = false;
        const string m_strFilePath = "\\DcmImageArchive\\";
        String m_strPatientID = String.Empty;
        /// <summary>
        /// 检查类别（CR、DR、CT...）
        /// </summary>
        String m_strCategory = String.Empty;
        /// <summary>
        /// 序列UID
        /// </summary>
        String m_strSerialsUID = String.Empty;
        /// <summary>
        /// 检查UID
        /// </summary>
        String m_strStudyUID = String.Empty;
        frmPacsWSLeftScreen m_objViewer = null;
        clsDcl_PacsScreen m_objDomain = null;
        clsPacsUtitlyTool m_objTool = null;
        /// <summary>
        /// Evaluated once per instance, before the constructor body runs, by reading system setting
        /// 7021 for the current hospital ID. It is true only when the value is exactly "0", so an
        /// empty or missing value gives false. m_mthInit uses it to show or hide the
        /// registration-number filter.
        /// </summary>
        public bool m_blnSelectRegNO = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7021",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "0";
        /// <summary>
        /// Like m_blnSelectRegNO, this is true only when system setting 7022 is exactly "0".
        /// </summary>
        public bool m_blnSelectAllImgSer = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7022", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "0";
        //命令的Flag  0 普通  1 取消审核
        int intFlat = 0;

        //保存检查信息的Table
        DataTable m_dtbResult = null;
        /// <summary>
        /// Null until m_mthInit copies the global hospital ID here, and the later setting reads in
        /// m_mthInit use it as their key.
        /// </summary>
        public string m_strHjalririaID = null;
        /// <summary>
        /// Default hours used when setting 7005 is missing or not an integer. m_mthInit replaces it
        /// only when int.TryParse succeeds.
        /// </summary>
        private int m_intMaxModifyTime = 72;
        /// <summary>
        /// Default hours used when setting 7006 is missing or not an integer. It is overwritten
        /// under the same rule as m_intMaxModifyTime.
        /// </summary>
        private int m_intMaxCancelTime = 72;
        /// <summary>
        /// Starts at "0" and is overwritten with the raw text of setting 7008 in m_mthInit,
        /// whatever that text is.
        /// </summary>
        private string strSetting7008 = "0";//'0'无撤销功能,'1'只有可疑病历
        private clsDataShareTools m_objDataTools = new clsDataShareTools();
        public string m_strPatientView = "";           //康复影像
        public string m_strPatientAdvance = "";        //体检影像
        private bool loadflag = false;

        #endregion

        /// <summary>
        /// 实例化本类时，从全局变量中读取环境信息
        /// </summary>
        public clsCtl_PacsWSLeftScreen()
            : base()
        {
            // The single data-access object. Both the category lookup in m_mthInit and both query
            // methods call it.
            m_objDomain = new clsDcl_PacsScreen();
            m_objTool = new clsPacsUtitlyTool();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the form passed in is not a frmPacsWSLeftScreen.
        /// Every other method here relies on m_objViewer being set by this call.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmPacsWSLeftScreen)frmMDI_Child_Base_in;
        }

        #region "公有函数"
        /// <summary>
        /// 窗体初始化
        /// </summary>
        public void m_mthInit()
        {
            //申请急危值方法列表变量
            m_objViewer.DelArr = new List<string>();
            // Cached before the settings are read below, because setting lookups 7005, 7006, 7008,
            // 9040 and 9041 all key on this hospital ID.
            m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            m_objViewer.Template = new clsTemplateClient(m_objViewer, m_objViewer.LoginInfo.m_strEmpID, m_objViewer.LoginInfo.m_strDepartmentID);
            //快捷键提醒
            m_objViewer.m_txtExamineDesc.ContextMenu = m_objViewer.mnuExamineDescPopup;
            m_objViewer.m_txtExaminePrompt.ContextMenu = m_objViewer.mnuExamineDescPopup;
            m_objViewer.m_txtExamineDesc.m_evtMouseEnterDeleteText += new EventHandler(m_mthShowDeleteMarksTips);
            m_objViewer.m_txtExamineDesc.m_evtMouseEnterInsertText += new EventHandler(m_mthShowReviseMarksTips);
            m_objViewer.m_txtExamineDesc.Leave += new EventHandler(m_mthHideEditMarksTipsDesc);
            m_objViewer.ctlRichTextBox3.Click += new EventHandler(m_mthShowEditMarksTipsDesc);
            m_objViewer.m_txtExaminePrompt.m_evtMouseEnterDeleteText += new EventHandler(m_mthShowDeleteMarksTips);
            m_objViewer.m_txtExaminePrompt.m_evtMouseEnterInsertText += new EventHandler(m_mthShowReviseMarksTips);
            m_objViewer.m_txtExaminePrompt.Leave += new EventHandler(m_mthHideEditMarksTipsPrompt);
            m_objViewer.ctlRichTextBox4.Click += new EventHandler(m_mthShowEditMarksTipsPrompt);

            //异步加载双影像和左右选项卡
            Task.Factory.StartNew(() =>
            {
                m_mthSetChangeStatus(m_objViewer.m_pnlTRMT);
                m_mthSetChangeStatus(m_objViewer.m_tlpReportImage);
                m_mthSetChangeStatus(m_objViewer.m_pnlView);
            });
            //变更核查部位格式
            m_mthInitCheckPart();
            //设置快捷键提示
            m_mthSetRichTextBoxAttribInControl(m_objViewer);
            // Both report text boxes start with the input method editor on in half-width mode.
            m_objViewer.m_txtExamineDesc.ImeMode = ImeMode.OnHalf;
            m_objViewer.m_txtExaminePrompt.ImeMode = ImeMode.OnHalf;

            m_objViewer.m_ctcMain.SelectedIndex = 0;


            //初始化病人信息DataGridView;
            m_objViewer.m_dgvPatientInfo.AutoGenerateColumns = false;
            // Starts the disc-clearing worker without waiting for it, before the record query is
            // started below.
            m_objViewer.m_bgwClearDisc.RunWorkerAsync();
            //从GlobalParm获取急诊检查病人可以修改报告的小时数
            String strHour = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7005", m_strHjalririaID);
            String strCancelHour = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7006", m_strHjalririaID);
            strSetting7008 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7008", m_strHjalririaID);

            // These starting values of 24 are never used: int.TryParse always assigns its out
            // argument, and on failure it writes 0 and returns false. For example, "48" makes
            // m_intMaxModifyTime 48, while "" or "abc" leaves it at 72.
            int intHour = 24;
            int intCancelHour = 24;
            if (int.TryParse(strHour, out intHour))
            {
                m_intMaxModifyTime = intHour;
            }
            if (int.TryParse(strCancelHour, out intCancelHour))
            {
                m_intMaxCancelTime = intCancelHour;
            }

            //初始化时间
            m_objViewer.BeginDate = DateTime.Now;
            m_objViewer.EndDate = DateTime.Now;
            m_objViewer.m_chkCheckDate.Checked = true;
            //添加初始化页面信息的后台任务。
            if (!m_objViewer.m_bgwSelectRecord.IsBusy)
            {
                m_objViewer.m_bgwSelectRecord.RunWorkerAsync();
            }
            //重置开始日期和结束日期
            m_objViewer.m_mthResetDate();
            // 报告图片相关事件
            m_objViewer.m_ctlBlackImageList.UserControlGarrotraImageDelete += new ctlImageList.GarrotraImageDeleteHandler(m_mthDelReportImages);
            // Adding or deleting an image in the report image list calls back into this
            // controller.
            m_objViewer.m_ctlBlackImageList.UserControlGarrotraImageAdd += new ctlImageList.GarrotraImageAddHandler(m_mthAddReportImages);

            #region 从SYS_PARAMETER表里读取配置信息初始化检查类型Combobox
            m_objViewer.m_cboImageType.Items.Clear();
            string strCheckIdAll = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9040", m_strHjalririaID);
            string strCheckNameAll = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9041", m_strHjalririaID);
            m_objViewer.m_cboImageType.Items.Add(new PairCC("", ""));
            if (!string.IsNullOrEmpty(strCheckIdAll))
            {
                // Settings 9040 and 9041 are parallel pipe-separated lists. For example, "A|B" and
                // "X|Y" add PairCC("A","X") and PairCC("B","Y"). If 9041 is null, it splits into
                // one empty element, so any 9040 list with more than one entry counts as a
                // mismatch.
                var strCheckIds = strCheckIdAll.Split('|');
                var strCheckNames = (strCheckNameAll ?? string.Empty).Split('|');
                if (strCheckIds.Length != strCheckNames.Length)
                {
                    // When the two lists differ in length, only a warning is shown, and the combo
                    // keeps just the blank entry.
                    MessageBox.Show("系统配置维护错误，请联系管理员维护好系统配置");
                }
                else
                {
                    for (int i = 0; i < strCheckIds.Length; i++)
                    {
                        m_objViewer.m_cboImageType.Items.Add(new PairCC(strCheckIds[i].ToString().Trim(), strCheckNames[i].ToString().Trim()));
                    }
                }
            }
            else
            {
                DataTable dtbCategoryInfo = null;
                // Used only when setting 9040 is empty. Categories come from the database, and
                // rows whose CATEGORY_NAME_VCHR is DBNull are skipped.
                long lngRes = m_objDomain.m_lngGetCheckCategory(out dtbCategoryInfo);
                if (lngRes != -1 && dtbCategoryInfo != null && dtbCategoryInfo.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbCategoryInfo.Rows.Count; i++)
                    {
                        if (dtbCategoryInfo.Rows[i]["CATEGORY_NAME_VCHR"] != DBNull.Value)
                            m_objViewer.m_cboImageType.Items.Add(new PairCC(dtbCategoryInfo.Rows[i]["CATEGORY_NAME_VCHR"].ToString().Trim(), dtbCategoryInfo.Rows[i]["CATEGORY_ID_CHR"].ToString().Trim()));
                    }
                }
            }
            #endregion
            m_objViewer.m_cboImageType.SelectedIndex = 0;
            //CBO状态
            m_objViewer.m_cboReportState.Items.Add("全部");
            m_objViewer.m_cboReportState.Items.Add("待写");
            m_objViewer.m_cboReportState.Items.Add("待审");
            m_objViewer.m_cboReportState.Items.Add("审核");
            m_objViewer.m_cboReportState.Items.Add("已作废");
            m_objViewer.m_cboReportState.SelectedIndex = 0;

            // When setting 7021 is "0", the registration-number label and box are shown and the
            // box takes focus. Otherwise both are hidden.
            if (m_blnSelectRegNO)
            {
                m_objViewer.m_lblRegNO.Visible = true;
                m_objViewer.m_txtRegisterNO.Visible = true;
                m_objViewer.m_txtRegisterNO.Focus();
            }
            else
            {
                m_objViewer.m_lblRegNO.Visible = false;
                m_objViewer.m_txtRegisterNO.Visible = false;
            }
        }


        /// <summary>
        /// 查询病人服务记录
        /// </summary>
        /// <returns></returns>
        public DataTable m_mthSelectInfo()
        {
            // Cleared first so that an early return or an exception can never hand back the
            // previous search's table.
            m_dtbResult = null;
            try
            {
                // A start date later than the end date stops the search with a warning and returns
                // null without querying.
                if (m_objViewer.BeginDate > m_objViewer.EndDate)
                {
                    MessageBox.Show("开始时间不能大于结束时间!", "系统提示:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return null;
                }
                clsPatientInfoQuery p_objConditionQuery = new clsPatientInfoQuery();
                p_objConditionQuery.m_dtCheckDateBeg = m_objViewer.BeginDate;
                p_objConditionQuery.m_dtCheckDateEnd = m_objViewer.EndDate;
                // Each filter below follows the same pattern: non-empty trimmed text goes into
                // both the control's Tag and the query object, and empty text sets the Tag to
                // null. The patient name is uppercased only in the query, so its Tag keeps the
                // original case.
                if (m_objViewer.m_txtPatientID.Text.Trim().Length > 0)
                {
                    m_objViewer.m_txtPatientID.Tag = m_objViewer.m_txtPatientID.Text.Trim();
                    p_objConditionQuery.m_strDiagnoreNO = m_objViewer.m_txtPatientID.Text.Trim();
                }
                else
                {
                    m_objViewer.m_txtPatientID.Tag = null;
                }
                if (m_objViewer.m_txtPatientName.Text.Trim().Length > 0)
                {
                    m_objViewer.m_txtPatientName.Tag = m_objViewer.m_txtPatientName.Text.Trim();
                    p_objConditionQuery.m_strPatientName = m_objViewer.m_txtPatientName.Text.Trim().ToUpper();
                }
                else
                {
                    m_objViewer.m_txtPatientName.Tag = null;
                }
                if (m_objViewer.m_cboSex.Text.Trim().Length > 0)
                {
                    m_objViewer.m_cboSex.Tag = m_objViewer.m_cboSex.Text.Trim();
                    p_objConditionQuery.m_strPatientSex = m_objViewer.m_cboSex.Text.Trim();
                }
                else
                {
                    m_objViewer.m_cboSex.Tag = null;
                }
                if (m_objViewer.m_txtInpatientID.Text.Trim().Length > 0)
                {
                    m_objViewer.m_txtInpatientID.Tag = m_objViewer.m_txtInpatientID.Text.Trim();
                    p_objConditionQuery.m_strInHjalririaNo = m_objViewer.m_txtInpatientID.Text.Trim();
                }
                else
                {
                    m_objViewer.m_txtInpatientID.Tag = null;
                }
                // Unlike the fields above, this checks the untrimmed length. Whitespace-only input
                // therefore passes and sends an empty trimmed image number, while the Tag keeps
                // the untrimmed text.
                if (m_objViewer.m_txtImageNo.Text.Length > 0)
                {

                    m_objViewer.m_txtImageNo.Tag = m_objViewer.m_txtImageNo.Text;
                    p_objConditionQuery.m_strImageNO = m_objViewer.m_txtImageNo.Text.Trim();
                }
                else
                {
                    m_objViewer.m_txtImageNo.Tag = null;
                }
                //部位选LookUpEdit
                if (m_objViewer.m_cboCheckPart.Text != "")
                {
                    // A selected check-part value takes precedence as a part number. Typed text
                    // with no selection is sent as a part name instead. The Tag is cleared only
                    // when the text is empty.
                    if (!string.IsNullOrEmpty(m_objViewer.m_cboCheckPart.SelectedValue))
                    {
                        p_objConditionQuery.m_strCheckPartNO = m_objViewer.m_cboCheckPart.SelectedValue;
                    }
                    else
                    {
                        p_objConditionQuery.m_strCheckPartName = m_objViewer.m_cboCheckPart.Text.Trim();
                    }
                }
                else
                {
                    m_objViewer.m_cboCheckPart.Tag = null;
                }

                //检查类型
                PairCC pairCatagory = null;
                if (m_objViewer.m_cboImageType.Text != "")
                {
                    // Any type whose text contains "普通X线" sends the fixed asterisk-joined list
                    // "0002*0005*0007". Every other type sends the ID of the PairCC at the
                    // selected index.
                    if (!m_objViewer.m_cboImageType.Text.Contains("普通X线"))
                    {
                        pairCatagory = (PairCC)m_objViewer.m_cboImageType.Items[m_objViewer.m_cboImageType.SelectedIndex];//查询条件的时候指定PairCC得检查类型.
                        m_objViewer.m_cboImageType.Tag = m_objViewer.m_cboImageType.Text;
                        p_objConditionQuery.m_strImageTypeNO = pairCatagory.ID;
                    }
                    else
                    {
                        m_objViewer.m_cboImageType.Tag = m_objViewer.m_cboImageType.Text;
                        p_objConditionQuery.m_strImageTypeNO = "0002*0005*0007";
                    }

                }
                else
                {
                    m_objViewer.m_cboImageType.Tag = null;
                }
                //病种类型
                if (m_objViewer.m_txtDiseaseType.Text != "")
                {
                    m_objViewer.m_txtDiseaseType.Tag = m_objViewer.m_txtDiseaseType.Text;
                    p_objConditionQuery.m_strDiseaseType = m_objViewer.m_txtDiseaseType.Text.Trim();
                }
                else
                {
                    m_objViewer.m_txtDiseaseType.Tag = null;
                }
                //申请科室
                if (m_objViewer.m_ctbDept.Text != "")
                {
                    m_objViewer.m_ctbDept.Tag = m_objViewer.m_ctbDept.Text;
                    p_objConditionQuery.m_strSDDepartmentName = m_objViewer.m_ctbDept.Text.Trim();
                }
                else
                {
                    m_objViewer.m_ctbDept.Tag = null;
                }
                //送检医生
                if (m_objViewer.m_ctlSendDoctor.Text != "")
                {
                    m_objViewer.m_ctlSendDoctor.Tag = m_objViewer.m_ctlSendDoctor.Text;
                    p_objConditionQuery.m_strSDDoctorName = m_objViewer.m_ctlSendDoctor.Text.Trim();
                }
                else
                {
                    m_objViewer.m_ctlSendDoctor.Tag = null;
                }
                //诊断医生
                if (m_objViewer.m_ctlReportDoctor.Text != "")
                {
                    m_objViewer.m_ctlReportDoctor.Tag = m_objViewer.m_ctlReportDoctor.Text;
                    p_objConditionQuery.m_strReportDoctorName = m_objViewer.m_ctlReportDoctor.Text.Trim();
                }
                else
                {
                    m_objViewer.m_ctlReportDoctor.Tag = null;
                }

                //审核医生
                if (!string.IsNullOrEmpty(m_objViewer.m_ctlConfirmtDoctor.SelectedValue))
                {
                    p_objConditionQuery.m_strConfirmtDoctorName = m_objViewer.m_ctlConfirmtDoctor.SelectedValue;
                }


                //检查方式
                if (!string.IsNullOrEmpty(m_objViewer.cboReportFrom.Text))
                {
                    // "登记" maps to 0 and "补登记" to -1. Any other text leaves m_intCheckFlag at
                    // whatever value clsPatientInfoQuery gives it.
                    switch (m_objViewer.cboReportFrom.Text)
                    {
                        case "登记":
                            p_objConditionQuery.m_intCheckFlag = 0;
                            break;
                        case "补登记":
                            p_objConditionQuery.m_intCheckFlag = -1;
                            break;
                    }
                }
                if (m_objViewer.m_ctlSignDoctor.Text != "")
                {
                    m_objViewer.m_ctlSignDoctor.Tag = m_objViewer.m_ctlSignDoctor.Text;
                    p_objConditionQuery.m_strSignDoctor = m_objViewer.m_ctlSignDoctor.Text.Trim();
                }
                else
                {
                    m_objViewer.m_ctlSignDoctor.Tag = null;
                }
                //患者类型
                if (!string.IsNullOrEmpty(m_objViewer.m_cboPatientFrom.Text))
                {
                    // "门诊" maps to 0, "住院" to 1 and "体检" to 2. Other text leaves m_intPatientFrom
                    // unchanged.
                    switch (m_objViewer.m_cboPatientFrom.Text)
                    {
                        case "门诊":
                            p_objConditionQuery.m_intPatientFrom = 0;
                            break;
                        case "住院":
                            p_objConditionQuery.m_intPatientFrom = 1;
                            break;
                        case "体检":
                            p_objConditionQuery.m_intPatientFrom = 2;
                            break;

                    }
                }


                //登记号
                if (m_objViewer.m_txtRegisterNO.Text != "")
                {
                    m_objViewer.m_txtRegisterNO.Tag = m_objViewer.m_txtRegisterNO.Text;
                    p_objConditionQuery.m_strRegNO = m_objViewer.m_txtRegisterNO.Text.Trim();
                }
                else
                {
                    m_objViewer.m_txtRegisterNO.Tag = null;
                }
                // The query fills m_dtbResult through its out parameter, and the checkbox state is
                // passed along with the date range. The returned code in lngRes is not checked, so
                // the caller sees only the table, which may be null.
                long lngRes = m_objDomain.m_lngGetPacsRptRecord(p_objConditionQuery, m_objViewer.m_chkCheckDate.Checked, out m_dtbResult);



            }
            catch (Exception ex)
            {
                // Any exception while building or running the query is written to the text log.
                // The method then returns whatever m_dtbResult holds, which is null if the failure
                // came before the domain call assigned it.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.ToString());
            }
            return m_dtbResult;
        }
        /// <summary>
        /// 得到病人的检查信息
        /// </summary>
        /// <returns></returns>
        public clsImageReportInfo m_objGetReportInfo(string p_strOrderID)
        {
            // Null is returned both when the lookup finds nothing, with an error box, and when it
            // throws, with only a log entry. lngRes is ignored.
            clsImageReportInfo objSelected = null;
            try
            {
                long lngRes = m_objDomain.m_lngGetPacsRptRecordByOrderID(p_strOrderID, out objSelected);
                if (objSelected == null)
                {
                    // The message tells the user that the report is invalid or the registration
                    // was cancelled, and asks them to refresh.
                    MessageBox.Show(m_objViewer, "获取报告无效或登记信息已经取消，请刷新后重试", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.ToString());
            }

            return objSelected;
        }
        #endregion
    }

}
