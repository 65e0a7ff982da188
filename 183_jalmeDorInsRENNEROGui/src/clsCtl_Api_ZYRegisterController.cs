/*
 * Drives an inpatient medical-insurance registration form. It fills the form's admission combos
 * and its department and bed pickers, then reloads any saved registration for the patient's
 * RegisterID. It runs the register, modify and cancel calls through the insurance interface and
 * saves or updates the local record through the domain object. Set_GUI_ApperanceEx must run before
 * the other public methods, because they all use m_objViewer, which is null until it is set.
 * Registering first runs the person lookup, which may ask the user to pick among several records.
 * setControlEnable then switches the buttons and links between the unregistered and registered
 * states.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using System.Collections;
using System.Data;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Pub.Utility;
using System.Linq;
using jalmeDor.Base.Control;
using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Ins.ZENVIVAN.Gui;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// Holds no per-patient state of its own: codes, registration number and RegisterID live on the
    /// form and are read from it at each call.
    /// </summary>
    public class clsCtl_Api_ZYRegisterController : clsController_Base
    {
        #region Set view control

        /// <summary>
        /// Assigned only in Set_GUI_ApperanceEx; the cast there throws InvalidCastException if a
        /// different form type is passed in.
        /// </summary>
        private frmYB_GDSGS_Api_ZYRegister m_objViewer;

        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            this.m_objViewer = (frmYB_GDSGS_Api_ZYRegister)frmMDI_Child_Base_in;
        }
        #endregion

        /// <summary>
        /// Local storage for registration records, and the source of the department and bed lists.
        /// </summary>
        clsDcl_Common m_objDomain = null;
        clsYBInterface ybInterface = null;

        public clsCtl_Api_ZYRegisterController()
        {
            m_objDomain = new clsDcl_Common();
            this.ybInterface = new clsYBInterface();
            // Each controller instance logs in to the insurance web service once, when it is
            // constructed and before any form is attached.
            ybInterface.YBWSloginInvoke();
        }

        /// <summary>
        /// 窗口加载初始化
        /// </summary>
        public void m_mthInit()
        {
            // This ID keys the saved-registration lookup below and every local save, modify and
            // status call later on.
            m_objViewer.strRegisterId = m_objViewer.mPatient_VO.RegisterID;
            // Each combo shows the "code" column and yields the "value" column; registration saves
            // those values as bkf002 and bkf003.
            DataTable dtRYFS = clsPublic.GetBKF002();
            m_objViewer.cboRYFS.DisplayMember = "code";
            m_objViewer.cboRYFS.ValueMember = "value";
            m_objViewer.cboRYFS.DataSource = dtRYFS;
            DataTable dtRYQK = clsPublic.GetBKF003();
            m_objViewer.cboRYQK.DisplayMember = "code";
            m_objViewer.cboRYQK.ValueMember = "value";
            m_objViewer.cboRYQK.DataSource = dtRYQK;
            // The pickers must be bound before the saved row is applied, since restoring the
            // department sets txtDept.SelectedValue, which needs the data source.
            m_lngLoadDataCtl();
            DataTable dtInfo = null;
            // The returned code is not consulted; only the rows in dtInfo decide what happens
            // next.
            long ss = m_objDomain.m_lngGetZYYBRegister(m_objViewer.strRegisterId, out dtInfo);
            // The patient fields are filled from mPatient_VO only when a saved row exists; with no
            // row they keep whatever the form already holds.
            if (dtInfo != null && dtInfo.Rows.Count > 0)
            {
                DataRow dr = dtInfo.Rows[0];

                m_objViewer.txtZYH.Text = m_objViewer.mPatient_VO.Zyh;

                m_objViewer.txtName.Text = m_objViewer.mPatient_VO.Name;   //不能改
                m_objViewer.txtIDCard.Text = m_objViewer.mPatient_VO.IdCard;   //不能改
                m_objViewer.txtSex.Text = m_objViewer.mPatient_VO.Sex;     //不能改

                m_objViewer.txtBedNo.Text = m_objViewer.mPatient_VO.BedNO;
                m_objViewer.txtDept.Text = m_objViewer.mPatient_VO.m_strCurrentDeptName;

                // A non-empty AAZ218 marks the row as a completed registration, so the codes and
                // descriptions are restored and the form switches to the registered state;
                // otherwise the control states set by the form itself are left alone.
                if (!string.IsNullOrWhiteSpace(dr["AAZ218"].ToString()))
                {   //已经登记做了修改登记
                    m_objViewer.txtICD_dec.Text = dr["BKA026_DEC"].ToString();
                    m_objViewer.strYBICD = dr["BKA026"].ToString();
                    m_objViewer.txtBizTypeCode.Text = dr["AKA130_DEC"].ToString();
                    m_objViewer.strBizTypeCode = dr["AKA130"].ToString();
                    m_objViewer.txtTreatMentCode.Text = dr["BKA006_DEC"].ToString();
                    m_objViewer.strTreatMentCode = dr["BKA006"].ToString();
                    m_objViewer.txtInid_id.Text = dr["aac001"].ToString();
                    m_objViewer.txtJYDJH.Text = dr["AAZ218"].ToString();
                    m_objViewer.txtDept.SelectedValue = dr["bka019"].ToString();
                    // The bed saved with the registration replaces the one just taken from
                    // mPatient_VO.
                    m_objViewer.txtBedNo.Text = dr["bka023"].ToString();
                    this.setControlEnable(true);
                }

            }
        }

        /// <summary>
        /// true means registered: only modify and cancel stay usable, and the registration inputs
        /// are locked. false reverses every one of those settings.
        /// </summary>
        private void setControlEnable(bool blReg)
        {
            if (blReg)
            {
                m_objViewer.btnYBReg.Enabled = false;
                m_objViewer.btnYBModifyReg.Enabled = true;
                m_objViewer.linkUnRegister.Enabled = true;
                m_objViewer.linkLabel3.Enabled = false;
                m_objViewer.linkBiztype.Enabled = false;
                m_objViewer.linkTreatCode.Enabled = false;
                m_objViewer.txtRemark.Enabled = false;
            }

            else
            {
                m_objViewer.btnYBReg.Enabled = true;
                m_objViewer.btnYBModifyReg.Enabled = false;
                m_objViewer.linkUnRegister.Enabled = false;
                m_objViewer.linkLabel3.Enabled = true;
                m_objViewer.linkBiztype.Enabled = true;
                m_objViewer.linkTreatCode.Enabled = true;
                m_objViewer.txtRemark.Enabled = true;
            }

        }

        /// <summary>
        /// 初始化科室床位和诊断等
        /// </summary>
        /// <returns></returns>
        private long m_lngLoadDataCtl()
        {
            // Returns 1 whenever no exception occurs, even if a list failed to load and a warning
            // was shown; it returns -1 only after logging an exception. m_mthInit ignores the
            // result.
            long lngRes = 0;
            try
            {
                DataTable dtAreaID = null;
                lngRes = m_objDomain.m_lngGetDeptInfo(out dtAreaID);
                // A successful call that returns an empty table binds nothing and shows no
                // warning.
                if (lngRes > 0 && dtAreaID != null)
                {
                    if (dtAreaID.Rows.Count > 0)
                    {
                        ctlTextBoxItemSelected.TextBoxFilterColumn[] column = new ctlTextBoxItemSelected.TextBoxFilterColumn[4];
                        column[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID", 0);
                        column[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "科室编码", 50);
                        column[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120);
                        column[3] = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 50);
                        m_objViewer.txtDept.Columns.AddRange(column);
                        //设置科室信息控件的一些属性
                        m_objViewer.txtDept.ValueMember = "deptid_chr";
                        m_objViewer.txtDept.DisplayMember = "deptname_vchr";
                        m_objViewer.txtDept.DataSource = dtAreaID;
                        m_objViewer.txtDept.IsEnterShow = true;
                    }
                }
                else
                {
                    clsPublic.ShowWarn("获取病区列表失败，请关闭界面后重新打开！");
                }

                DataTable dtBedID = null;
                lngRes = m_objDomain.m_lngGetBednoInfo(out dtBedID);
                if (lngRes > 0 && dtBedID != null)
                {
                    if (dtBedID.Rows.Count > 0)
                    {
                        ctlTextBoxItemSelected.TextBoxFilterColumn[] column = new ctlTextBoxItemSelected.TextBoxFilterColumn[3];
                        column[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("areaid_chr", "科室ID", 0);
                        column[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("bedid_chr", "床位ID", 0);
                        column[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("code_chr", "床位号", 150);
                        m_objViewer.txtBedNo.Columns.AddRange(column);
                        //设置床位信息控件的一些属性
                        m_objViewer.txtBedNo.ValueMember = "bedid_chr";
                        m_objViewer.txtBedNo.DisplayMember = "code_chr";
                        m_objViewer.txtBedNo.DataSource = dtBedID;
                        m_objViewer.txtBedNo.IsEnterShow = true;
                    }
                }
                else
                {
                    clsPublic.ShowWarn("获取床位列表失败，请关闭界面后重新打开！");
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogWriter = new clsLogText();
                objLogWriter.LogError(objEx);
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// Returns 1 only when a single person record is resolved, filling txtInid_id, baa027 and
        /// txtBaa027; it returns -1 when the ID card is empty, the call fails, nothing is returned
        /// or the user cancels the choice.
        /// </summary>
        public int m_mthGetPatientYBinfo(string strbka042 = "")
        {
            int intRev = -1;
            if (string.IsNullOrWhiteSpace(m_objViewer.txtIDCard.Text))
            {
                clsPublic.ShowWarn("身份证号不能为空，请补充完善基本资料后在做此操作");
                return intRev;
            }
            //BIZH120001 医保办理人员基本信息登记接口
            BIZH120001_vo vo = new BIZH120001_vo();
            // On a later call, txtBaa027 holds the insured place stored by an earlier
            // single-record lookup.
            vo.aab301 = m_objViewer.txtBaa027.Text;
            // Once a personal number is known, it is used for the search; otherwise the ID card
            // number is used.
            if (!string.IsNullOrWhiteSpace(m_objViewer.txtInid_id.Text))
            {
                vo.bka895 = "aac001";   //BKA895检索类型
                vo.bka896 = m_objViewer.txtInid_id.Text.Trim();   //BKA896检索内容
            }
            else
            {
                vo.bka895 = "aac002";   //BKA895检索类型
                vo.bka896 = m_objViewer.txtIDCard.Text.Trim();   //BKA896检索内容 aac002
            }
            vo.akb020 = ybInterface.GetOrganCode();   //机构编码
            vo.aka130 = m_objViewer.strBizTypeCode;   //待遇类别
            // InHjalririaDate must parse as a date; it is sent as eight digits in yyyyMMdd form.
            vo.bka017 = Convert.ToDateTime(m_objViewer.mPatient_VO.InHjalririaDate).ToString("yyyyMMdd");   //待遇开始时间 入院时间
            vo.amc050 = "";  //收治医师编
            vo.bka912 = "";  //收治医师
            vo.amc029 = "";   //合同医师编
            vo.bka006 = m_objViewer.strTreatMentCode;   //就诊类型
            vo.bka042 = strbka042;

            // Sends the request with "personinfo" as the result name, the same name the
            // empty-result warning mentions.
            OperateResult<DataTable> Result = ybInterface.YB_DT_Invoke(vo, "personinfo");
            if (Result.IsSuccess)
            {
                if (Result.Content != null && Result.Content.Rows.Count > 0)
                {
                    // Several matches are copied into a table with readable headers for the
                    // chooser; the chosen row's 个人电脑号 and 工伤凭证号 are then read back by those
                    // headers.
                    if (Result.Content.Rows.Count > 1)
                    {
                        DataTable dtView = new DataTable();
                        dtView.Columns.Add("个人电脑号");
                        dtView.Columns.Add("姓名");
                        dtView.Columns.Add("性别");
                        dtView.Columns.Add("单位名称");
                        dtView.Columns.Add("人员类别");
                        dtView.Columns.Add("医疗期开始时间");
                        dtView.Columns.Add("医疗期结束时间");
                        dtView.Columns.Add("工伤凭证号");
                        dtView.Columns.Add("工伤发生时间");
                        dtView.Columns.Add("医疗期类型");
                        dtView.Columns.Add("参保地");
                        dtView.Columns.Add("社会保障号");
                        foreach (DataRow dr in Result.Content.Rows)
                        {
                            DataRow drview = dtView.NewRow();
                            drview["个人电脑号"] = dr["aac001"].ToString();
                            drview["姓名"] = dr["aac003"].ToString();
                            drview["性别"] = dr["aac004"].ToString();
                            drview["单位名称"] = dr["bka008"].ToString();
                            drview["人员类别"] = dr["bka004"].ToString();
                            drview["医疗期开始时间"] = dr["aae030"].ToString();
                            drview["医疗期结束时间"] = dr["aae031"].ToString();
                            drview["工伤凭证号"] = dr["bka042"].ToString();
                            drview["工伤发生时间"] = dr["alc020"].ToString();
                            drview["医疗期类型"] = dr["blc586"].ToString();
                            drview["参保地"] = dr["baa027"].ToString();
                            drview["社会保障号"] = dr["aac002"].ToString();
                            dtView.Rows.Add(drview);
                        }
                        frmYB_GDSGS_Api_MultiRecChoose frm = new frmYB_GDSGS_Api_MultiRecChoose();
                        frm.m_mthSetInfo("请选择人员信息", dtView, null);
                        frm.ShowDialog();
                        if (frm.m_eumResultType == frmYB_GDSGS_Api_MultiRecChoose.eumFormResultType.OK)
                        {
                            // After a pick, the method calls itself with the chosen row's bka042,
                            // and this time it searches by the chosen personal number. For
                            // example, an ID card with two matches leads to a pick; the second
                            // call then finds one row and returns 1, which is passed back up.
                            m_objViewer.txtInid_id.Text = frm.m_drwSelectRow["个人电脑号"].ToString();
                            //人员基本信息回填
                            intRev = m_mthGetPatientYBinfo(frm.m_drwSelectRow["工伤凭证号"].ToString());
                        }
                        else
                        {
                            clsPublic.ShowWarn("医保登记业务取消！");
                            return intRev;
                        }
                    }
                    else if (Result.Content.Rows.Count == 1)
                    {
                        DataRow dr = Result.Content.Rows[0];
                        m_objViewer.txtInid_id.Text = dr["aac001"].ToString();
                        m_objViewer.baa027 = dr["baa027"].ToString();
                        m_objViewer.txtBaa027.Text = m_objViewer.baa027;
                        intRev = 1;
                        return intRev;
                    }
                }
                else
                {
                    clsPublic.ShowWarn("bizh120001 医保返回的 personinfo 为空");
                    return intRev;
                }
            }
            else
            {
                clsPublic.ShowWarn(Result.ErrorMessage);
                return intRev;
            }
            // Reached only after a pick, carrying the result of the recursive lookup.
            return intRev;
        }
        /// <summary>
        /// 医保登记
        /// </summary>
        public void m_mthYBRegister()
        {
            // The lookup must succeed first, because it fills txtInid_id and baa027, which the
            // request and the saved record use.
            if (m_mthGetPatientYBinfo() < 0)
            {
                return;
            }
            // Both the admitting department (bka019/bka020) and the current department
            // (bka021/bka022) are sent as the patient's current department ID, paired with the
            // picker's displayed name.
            BIZH120103_vo vo = new BIZH120103_vo();
            vo.akb020 = ybInterface.GetOrganCode();
            vo.aac001 = m_objViewer.txtInid_id.Text.Trim();
            vo.aka130 = m_objViewer.strBizTypeCode;
            vo.bka006 = m_objViewer.strTreatMentCode;
            vo.bka017 = Convert.ToDateTime(m_objViewer.mPatient_VO.InHjalririaDate).ToString("yyyyMMdd");
            // The operator code and name come from the global login info, not from the form.
            vo.bka014 = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            vo.bka015 = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            vo.bka021 = m_objViewer.mPatient_VO.m_strCurrentDeptID;
            vo.bka022 = m_objViewer.txtDept.SelectedText.ToString();
            //长期关患者没有看到入院诊断的科室，所以这里改成死的
            vo.bka019 = m_objViewer.mPatient_VO.m_strCurrentDeptID;
            vo.bka020 = m_objViewer.txtDept.SelectedText.ToString();
            vo.bka026 = m_objViewer.strYBICD;
            vo.bka023 = m_objViewer.txtBedNo.Text;
            vo.bka024 = "";
            vo.bka503 = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            vo.bka043 = m_objViewer.txtRemark.Text.Trim();
            vo.bka025 = m_objViewer.txtZYH.Text.Trim();
            vo.ykc679 = "";
            vo.ykc680 = "";
            vo.aaz065 = "";
            vo.aae009 = "";
            vo.aae010 = "";
            vo.bkc500 = "";
            //医保入院登记
            OperateResult<DataTable> intre = ybInterface.YB_DT_Invoke(vo);
            // On success, the returned aaz218 is the registration number; the modify and cancel
            // calls later read it back from txtJYDJH.
            if (intre.IsSuccess)
            {
                m_objViewer.txtJYDJH.Text = intre.Content.Rows[0]["aaz218"].ToString();

                // The request is turned into a table so that the saved record holds the sent
                // fields. Adding a column with a DefaultValue fills the rows already in the table,
                // so each extra column carries one value for the record.
                DataTable dt = XmlConverter.XmlToDataTable(vo.toXML());
                DataColumn dc = new DataColumn("aaz218");
                dc.DefaultValue = intre.Content.Rows[0]["aaz218"].ToString();
                dt.Columns.Add(dc);

                #region 待遇类型中文
                // m_mthInit reads these description columns back as AKA130_DEC, BKA006_DEC and
                // BKA026_DEC.
                DataColumn dcbiztype = new DataColumn("aka130_dec");
                dcbiztype.DefaultValue = m_objViewer.txtBizTypeCode.Text;
                dt.Columns.Add(dcbiztype);
                #endregion

                #region 疾病分类中文
                DataColumn dctreattype = new DataColumn("bka006_dec");
                dctreattype.DefaultValue = m_objViewer.txtTreatMentCode.Text;
                dt.Columns.Add(dctreattype);
                #endregion

                #region 入院诊断中文
                DataColumn dcinzd = new DataColumn("bka026_dec");
                dcinzd.DefaultValue = m_objViewer.txtICD_dec.Text;
                dt.Columns.Add(dcinzd);

                DataColumn dcbaa027 = new DataColumn("baa027");
                dcbaa027.DefaultValue = m_objViewer.baa027;
                dt.Columns.Add(dcbaa027);
                #endregion

                // Saves the value members of the admission-method and admission-condition combos.
                DataColumn dcbka = new DataColumn("bkf002");
                dcbka.DefaultValue = m_objViewer.cboRYFS.SelectedValue.ToString();
                dt.Columns.Add(dcbka);

                DataColumn dcbkf = new DataColumn("bkf003");
                dcbkf.DefaultValue = m_objViewer.cboRYQK.SelectedValue.ToString();
                dt.Columns.Add(dcbkf);

                // Only a successful local save switches the form to the registered state.
                long rr = m_objDomain.m_lngSaveYBRegisterInfo(m_objViewer.strRegisterId, dt);
                if (rr > 0)
                {
                    setControlEnable(true);
                    clsPublic.ShowOk("医保登记成功");
                }
                else
                {
                    // The insurance side has already accepted the registration at this point; only
                    // the local save failed, and the controls stay in the unregistered state.
                    clsPublic.ShowWarn("保存医保登记信息失败，请联系管理员");
                }
            }
            else
            {
                clsPublic.ShowWarn(intre.ErrorMessage);
                return;
            }
        }

        /// <summary>
        /// Sets the benefit type and the treatment type together from one dialog, exactly as
        /// m_mthSelectBizType does.
        /// </summary>
        public void m_mthShowChooseType()
        {
            frmYB_GDSGS_Api_ChooseType frm = new frmYB_GDSGS_Api_ChooseType();
            frm.ShowDialog();
            if (frm.m_eumResultType == frmYB_GDSGS_Api_ChooseType.eumFormResultType.OK)
            {
                m_objViewer.strBizTypeCode = frm.m_strBizTypeCode;
                m_objViewer.txtBizTypeCode.Text = frm.m_strBizTypeName;
                m_objViewer.strTreatMentCode = frm.m_strTreatmentTypeCode;
                m_objViewer.txtTreatMentCode.Text = frm.m_strTreatmentTypeName;
            }
        }

        /// <summary>
        /// 医保取消登记
        /// </summary>
        public void m_mthUnYBRegister()
        {
            // A blank registration number means there is nothing to cancel.
            string strJYDJH = m_objViewer.txtJYDJH.Text.Trim();
            if (string.IsNullOrWhiteSpace(strJYDJH))
            {
                clsPublic.ShowWarn("就医登记号为空，该病人还未入院登记，不能做取消医保入院的操作");
                return;
            }
            if (MessageBox.Show("确定要取消入院登记吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                //BIZH120109 支持取消入院登记的接口 无返回参数
                BIZH120109_vo vo = new BIZH120109_vo();
                vo.akb020 = ybInterface.GetOrganCode();
                vo.aaz218 = strJYDJH;
                // The cancel request carries only the organisation code and the registration
                // number.
                OperateResult<DataTable> intre = ybInterface.YB_DT_Invoke(vo);
                if (intre.IsSuccess)
                {
                    // Marks the local record "-1" for this RegisterID and registration number. The
                    // form closes only if that update succeeds; if it fails, no message is shown.
                    long rr = m_objDomain.m_lngModifyZYYBRegisterStatus(m_objViewer.strRegisterId, strJYDJH, "-1");
                    if (rr > 0)
                    {
                        clsPublic.ShowOk("取消入院登记成功");
                        m_objViewer.Close();
                    }
                }
                else
                {
                    clsPublic.ShowWarn(intre.ErrorMessage);
                    return;
                }
            }
        }

        /// <summary>
        /// 医保修改登记信息
        /// </summary>
        public void m_mthModifyYBRegister()
        {
            // The selected department ID is sent as both the admitting and the current department,
            // and its displayed name as both names; the bed is sent as its displayed text.
            BIZH120104_vo vo = new BIZH120104_vo();
            vo.akb020 = ybInterface.GetOrganCode();
            vo.aaz218 = m_objViewer.txtJYDJH.Text.Trim();
            vo.bka021 = m_objViewer.txtDept.SelectedValue.ToString();
            vo.bka022 = m_objViewer.txtDept.SelectedText.ToString();
            vo.bka019 = m_objViewer.txtDept.SelectedValue.ToString();
            vo.bka020 = m_objViewer.txtDept.SelectedText.ToString();
            vo.bka025 = m_objViewer.txtZYH.Text.Trim();
            vo.bka023 = m_objViewer.txtBedNo.Text.Trim();
            vo.bka503 = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            vo.ykc679 = "";
            vo.ykc680 = "";
            // The request is built on the calling thread before this call; inside the work action,
            // messages are shown through RequireUIThread, with the form as owner of the wait
            // display.
            WaittingUI.WaittingForWork(new Action<WaittingUI.WaittingForWorkObject>((WaittingUI.WaittingForWorkObject o) =>
            {
                OperateResult<DataTable> intre = ybInterface.YB_DT_Invoke(vo);
                if (intre.IsSuccess)
                {
                    DataTable dt = XmlConverter.XmlToDataTable(vo.toXML());
                    // The local update's result is not checked; the success message follows any
                    // accepted insurance call.
                    m_objDomain.m_lngModifyYBRegisterInfo(m_objViewer.strRegisterId, dt);
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowOk("入院登记信息修改成功");
                        return;
                    });
                }
                else
                {
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(intre.ErrorMessage);
                        return;
                    });
                }

            })
           , null
           , "正在调用入院登记信息修改接口，请稍后"
           , m_objViewer);
        }

        /// <summary>
        /// Keeps at most the first three diagnoses picked. For picks A, B, C and D, strYBICD
        /// becomes "A;B;C" and the text box shows the three names, each followed by ";".
        /// </summary>
        public void m_mthSelectRYZDICD()
        {
            clsICDCollection_VO[] objICDCollection_VO = null;
            clsShowICD10QueryForm newFrmICD = new clsShowICD10QueryForm();
            newFrmICD.IsUseInMZ = true;
            Panel panel = new Panel();
            TextBox textBox = new TextBox();
            // The new TextBox and Panel only satisfy the dialog's parameters and are never shown
            // on the form.
            newFrmICD.ShowAndReturnCodeAndName(textBox, panel, m_objViewer.LoginInfo.m_strEmpNo, out objICDCollection_VO);
            ArrayList lstICD = new ArrayList();
            if (objICDCollection_VO != null)
            {
                foreach (clsICDCollection_VO vo in objICDCollection_VO)
                {
                    clsICD10_VO voICD = new clsICD10_VO();
                    voICD.strICDCODE_VCHR = vo.m_strICDCODE_VCHR;
                    voICD.strICDNAME_VCHR = vo.m_strICDNAME_VCHR;
                    if (lstICD.Count < 3)
                    {
                        lstICD.Add(voICD);
                    }
                }
                // A null result changes nothing. An empty array clears strYBICD but leaves
                // txtICD_dec as it was, because of the length check below.
                m_objViewer.strYBICD = string.Join(";", lstICD.Cast<clsICD10_VO>().ToList().Select(p => p.strICDCODE_VCHR).ToArray());
                string strICDname = "";
                foreach (clsICD10_VO vo in lstICD)
                {
                    strICDname += vo.strICDNAME_VCHR + ";";
                }
                if (objICDCollection_VO != null && objICDCollection_VO.Length > 0)
                {
                    m_objViewer.txtICD_dec.Text = strICDname;
                }
            }
        }

        /// <summary>
        /// Fills both the benefit type and the treatment type, because the dialog returns them
        /// together.
        /// </summary>
        public void m_mthSelectBizType()
        {
            frmYB_GDSGS_Api_ChooseType frm = new frmYB_GDSGS_Api_ChooseType();
            frm.ShowDialog();
            if (frm.m_eumResultType == frmYB_GDSGS_Api_ChooseType.eumFormResultType.OK)
            {
                m_objViewer.txtBizTypeCode.Text = frm.m_strBizTypeName;
                m_objViewer.strBizTypeCode = frm.m_strBizTypeCode;


                m_objViewer.txtTreatMentCode.Text = frm.m_strTreatmentTypeName;
                m_objViewer.strTreatMentCode = frm.m_strTreatmentTypeCode;
            }
        }
    }
}
