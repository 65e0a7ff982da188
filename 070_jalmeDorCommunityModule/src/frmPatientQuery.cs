/*
 * Runs a patient search dialog with two tabs: a search tab and a linking tab. On the search tab,
 * each criterion checkbox enables its input, and m_cmdQuery_Click turns the ticked criteria into a
 * parameterised WHERE fragment with parallel value and DbType lists. It hands these to
 * clsCtl_PatientQuery.m_mthGetPatientInfo, which is given this form through Set_GUI_Apperance.
 * Rows in m_dgvPatientInfo carry a clsInhabitantRecord_VO in their Tag, and a non-zero
 * m_intSEQID_INT marks a record that already has a community file. Double-clicking a row stores
 * the chosen VO in a static field and may close the dialog with DialogResult.Yes. Selecting
 * exactly one filed record and one unfiled record and pressing 关联 either links them directly or
 * loads both into the second tab, where the user assembles the merged field values before
 * m_cmdRelevanceOk_Click saves them.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using System.Resources;
using System.Drawing;
using System.Data;
using System.Collections.Generic;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 功能：病人查询/检索
    /// </summary>
    public partial class frmPatientQuery : Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Created in CreateController, not in the constructor; the constructor body uses it
        /// immediately, so CreateController must already have run by then.
        /// </summary>
        private clsCtl_PatientQuery m_objController;
        /// <summary>
        /// Static, so every instance of this form shares one value and it outlives the form;
        /// callers read it through M_objCurrentInhabitantVO after the dialog closes.
        /// </summary>
        private static jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objCurrentInhabitantVO;
        /// <summary>
        /// Returns whatever VO the last double-click on the result grid stored, or null if no row
        /// was ever double-clicked in any instance.
        /// </summary>
        public jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO M_objCurrentInhabitantVO
        {
            get
            {
                return objCurrentInhabitantVO;
            }
        }
        /// <summary>
        /// 显示列组
        /// </summary>
        private Ehr.Control.clsColumns_VO[] columnsArr = null;

        /// <summary>
        /// 初始化加载
        /// </summary>
        private bool[] m_blnIsInit = null;

        /// <summary>
        /// Builds the controls, then loads the department table and the department picker's
        /// columns, then fetches the hospital/community mapping; all three depend on
        /// m_objController already existing.
        /// </summary>
        public frmPatientQuery()
        {
            InitializeComponent();
            // The result grid's columns are fixed in the designer and map to data through
            // DataPropertyName; turning auto-generation off stops a bound table from adding one
            // extra column per data field.
            m_dgvPatientInfo.AutoGenerateColumns = false;
            m_blnIsInit = new bool[] { true, true };
            // Fills m_objController.m_dtDept, which m_txtDept_GetListDataSource later returns to
            // the department picker.
            m_objController.m_mthGetDept();
            m_mthInitDept();
            // Loads the mapping between hospital records and the community information system (per
            // the existing note); m_cmdQuery_Click does not read it directly.
            m_objController.m_mthGetHisCommunityRecord();//取出医院与社区信息系统对照表的信息
        }

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            // The controller is made before base.CreateController runs, so base-class set-up
            // already finds it in place.
            m_objController = new clsCtl_PatientQuery();
            // Gives the controller a reference to this form; fields such as m_dgvPatientInfo,
            // groupBox2, m_txtDept and m_cboCommunity are declared internal so the controller can
            // reach them.
            m_objController.Set_GUI_Apperance(this);

            base.CreateController();
        }

        /// <summary>
        /// 初始化科室查询列表
        /// </summary>
        internal void m_mthInitDept()
        {
            // The picker shows name and code columns, while the designer makes it search on
            // pycode_chr, deptname_vchr and usercode_vchr, display deptname_vchr, and store
            // deptid_chr in Value; that stored id is what the department criterion sends to the
            // query.
            columnsArr = new Ehr.Control.clsColumns_VO[]{
			                            new Ehr.Control.clsColumns_VO("科室名称", "deptname_vchr", HorizontalAlignment.Left, 100),
			                            new Ehr.Control.clsColumns_VO("科室编码", "deptid_chr", HorizontalAlignment.Left, 60)
			                            };
            m_txtDept.m_mthInitListView(columnsArr);
        }

        /// <summary>
        /// 查询科室列表的查询数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtDept_GetListDataSource()
        {
            // Returns null until m_mthGetDept has filled the table, and after that returns the
            // controller's own table instead of a copy.
            if (m_objController.m_dtDept == null)
                return null;
            return m_objController.m_dtDept;
        }

        #region 初始化查询控件

        /// <summary>
        /// 姓名复选框点击-改变姓名文本框的使用状态
        /// </summary>
        private void m_chkName_CheckedChanged(object sender, EventArgs e)
        {
            // Every criterion checkbox follows this pattern: ticking it enables its input and
            // focuses it, and unticking it clears and disables the input, so re-ticking always
            // starts from an empty box. The query reads only the Checked state, so the state of
            // the input alone never adds a condition.
            if (m_chkName.Checked)
            {
                m_txtPatientName.Enabled = true;
                m_txtPatientName.Focus();
            }
            else
            {
                m_txtPatientName.Text = string.Empty;
                m_txtPatientName.Enabled = false;
            }
        }
        /// <summary>
        /// 身份证复选框点击-改变身份证文本框的使用状态
        /// </summary>
        private void m_chkIdCard_CheckedChanged(object sender, EventArgs e)
        {
            // Same enable-and-focus or clear-and-disable pattern, applied to the ID card text box.
            if (m_chkIdCard.Checked)
            {
                m_txtIDCard.Enabled = true;
                m_txtIDCard.Focus();
            }
            else
            {
                m_txtIDCard.Text = string.Empty;
                m_txtIDCard.Enabled = false;
            }
        }
        /// <summary>
        /// 性别复选框点击-改变"样式panel"的使用状态
        /// </summary>
        private void m_chkSex_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking sex preselects 男, so a ticked sex criterion always has a value; the query
            // sends 男 when m_rdbMale is checked and 女 otherwise.
            if (m_chkSex.Checked)
            {
                m_rdbMale.Checked = true;
                panel2.Enabled = true;
            }
            else
            {
                m_rdbMale.Checked = false;
                m_rdbFemale.Checked = false;
                panel2.Enabled = false;
            }
        }
        /// <summary>
        /// 出生日期复选框点击-改变出生日期选择器的使用状态
        /// </summary>
        private void m_chkBirthDay_CheckedChanged(object sender, EventArgs e)
        {
            // The birth date box is only enabled here and is not focused, unlike the text
            // criteria.
            if (m_chkBirthDay.Checked)
                m_dtpBirthDat.Enabled = true;
            else
            {
                // This literal is what the mask "0000年90月90日" shows when empty; m_cmdQuery_Click
                // compares against the same string to detect a missing date, so both must change
                // together if the mask changes.
                m_dtpBirthDat.Text = "    年  月  日";
                m_dtpBirthDat.Enabled = false;
            }
        }
        /// <summary>
        /// 诊疗卡号复选框点击-改变诊疗卡号文本框的使用状态
        /// </summary>
        private void m_chkPatientCardID_CheckedChanged(object sender, EventArgs e)
        {
            // Same enable-and-focus or clear-and-disable pattern, applied to the treatment-card
            // box.
            if (m_chkPatientCardID.Checked)
            {
                m_txtPatientCardID.Enabled = true;
                m_txtPatientCardID.Focus();
            }
            else
            {
                m_txtPatientCardID.Text = string.Empty;
                m_txtPatientCardID.Enabled = false;
            }
        }
        /// <summary>
        /// 联系电话复选框点击-改变联系电话文本框的使用状态
        /// </summary>
        private void m_chkPhoneNumber_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern, applied to the phone number box.
            if (m_chkPhoneNumber.Checked)
            {
                m_txtPhoneNumber.Enabled = true;
                m_txtPhoneNumber.Focus();
            }
            else
            {
                m_txtPhoneNumber.Text = string.Empty;
                m_txtPhoneNumber.Enabled = false;
            }
        }
        /// <summary>
        /// 家庭地址复选框点击-改变家庭地址文本框的使用状态
        /// </summary>
        private void m_chkFamilyAddress_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern, applied to the family address box.
            if (m_chkFamilyAddress.Checked)
            {
                m_txtFamilyAddress.Enabled = true;
                m_txtFamilyAddress.Focus();
            }
            else
            {
                m_txtFamilyAddress.Text = string.Empty;
                m_txtFamilyAddress.Enabled = false;
            }
        }
        /// <summary>
        /// 就诊科室复选框点击-改变就诊科室文本框的使用状态
        /// </summary>
        private void m_chkDept_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing Text empties the visible department name; the query reads m_txtDept.Value
            // and rejects an empty one while the box is ticked.
            if (m_chkDept.Checked)
            {
                m_txtDept.Enabled = true;
                m_txtDept.Focus();
            }
            else
            {
                m_txtDept.Text = string.Empty;
                m_txtDept.Enabled = false;
            }
        }
        /// <summary>
        /// 所在村居复选框点击-改变所在村居文本框的使用状态
        /// </summary>
        private void m_chkCommunity_CheckedChanged(object sender, EventArgs e)
        {
            // The community combo is cleared through Text, so a typed value that is not in the
            // list is also removed.
            if (m_chkCommunity.Checked)
            {
                m_cboCommunity.Enabled = true;
                m_cboCommunity.Focus();
            }
            else
            {
                m_cboCommunity.Text = string.Empty;
                m_cboCommunity.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// 检索按钮点击-按条件检索居民
        /// </summary>
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // Selects the duplicate-search mode passed to the controller: 0 means a normal
            // criteria search, and 1 to 4 come from the four same-name and same-ID checkboxes
            // chosen below.
            int p_strsameflag = 0;
            // The count caption and the grid are reset before validation, so a rejected criterion
            // still leaves an empty result showing.
            groupBox2.Text = "检索结果（共0条记录）";
            m_dgvPatientInfo.Rows.Clear();
            string p_strSQlWhere = string.Empty;//where条件部分组合串
            // These two lists run in parallel with each other and with the "?" placeholders, in
            // the order the clauses are appended. Each placeholder needs exactly one value and one
            // DbType at the same index, otherwise the parameters bind to the wrong positions.
            List<object> p_lstValues = new List<object>();
            List<DbType> p_lstDbTypes = new List<DbType>();
            // The department clause is checked first because it is the only clause that starts
            // with "where"; every later clause starts with "and".
            if (m_chkDept.Checked)
            {
                if (string.IsNullOrEmpty(m_txtDept.Value))
                {
                    MessageBox.Show("请选择病人就诊科室。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_txtDept.Focus();
                    return;
                }
                else
                {
                    // Keeps patients who either have a visit record in the chosen department or
                    // have an inpatient transfer whose source or target area or department
                    // matches. The union removes duplicate ids, and the clause holds five
                    // placeholders that all take the same department id.
                    string p_strMZandBQDept = @" where exists(
                                      select 1 from 
                                      (
                                    select distinct m.patientid_chr
                                      from t_opr_takediagrec m
                                     where m.takediagdept_chr = ?
                                    union
                                    select distinct h.patientid_chr
                                      from t_opr_bih_transfer n, t_opr_bih_register h
                                     where n.registerid_chr = h.registerid_chr
                                       and (n.sourceareaid_chr = ? or n.sourcedeptid_chr = ? or
                                           n.targetareaid_chr = ? or n.targetdeptid_chr = ?)
                                      )    s
                                      where p.patientid_chr = s.patientid_chr ) ";
                    p_strSQlWhere += p_strMZandBQDept;
                    // Five identical entries, one for each placeholder in the clause above, in the
                    // same order.
                    p_lstDbTypes.Add(DbType.String); p_lstValues.Add(m_txtDept.Value);
                    p_lstDbTypes.Add(DbType.String); p_lstValues.Add(m_txtDept.Value);
                    p_lstDbTypes.Add(DbType.String); p_lstValues.Add(m_txtDept.Value);
                    p_lstDbTypes.Add(DbType.String); p_lstValues.Add(m_txtDept.Value);
                    p_lstDbTypes.Add(DbType.String); p_lstValues.Add(m_txtDept.Value);
                }
            }
            if (m_chkCommunity.Checked)
            {
                if (m_cboCommunity.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请选择病人所在村居。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_cboCommunity.Focus();
                    m_cboCommunity.DroppedDown = true;
                    return;
                }
                else
                {
                    // Prefix match on the village address, so the chosen text "X" becomes the
                    // pattern "X%".
                    p_strSQlWhere += "and p.villageaddress_vchr like ? ";
                    p_lstDbTypes.Add(DbType.String); p_lstValues.Add((m_cboCommunity.Text.Trim() + "%"));
                }
            }
            if (m_chkName.Checked)
            {
                if (m_txtPatientName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请输入病人姓名。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_txtPatientName.Focus();
                    return;
                }
                else if (m_txtPatientName.Text.Trim().Length < 2)
                {
                    MessageBox.Show("按名字查询请至少输入两位字符。", "检索居民", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    m_txtPatientName.Focus();
                    return;
                }
                else
                {
                    // Names need at least two characters after trimming and are matched as a
                    // prefix, so "王五" becomes "王五%", while a single character is rejected before
                    // any SQL is added.
                    p_strSQlWhere += "and p.lastname_vchr like ? ";
                    p_lstDbTypes.Add(DbType.String); p_lstValues.Add((m_txtPatientName.Text.Trim() + "%"));
                }
            }
            if (m_chkIdCard.Checked)
            {
                if (m_txtIDCard.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请输入病人身份证号。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_txtIDCard.Focus();
                    return;
                }
                else
                {
                    p_strSQlWhere += "and p.idcard_chr like ? ";
                    // The ID card is matched anywhere in the stored value, so "1234" becomes
                    // "%1234%" and partial numbers still find rows.
                    p_lstDbTypes.Add(DbType.String); p_lstValues.Add(("%" + m_txtIDCard.Text.Trim() + "%"));
                }
            }
            if (m_chkSex.Checked)
            {
                // Needs no validation because ticking the sex box always checks one of the two
                // radio buttons.
                p_strSQlWhere += "and p.sex_chr = ? ";
                p_lstDbTypes.Add(DbType.String);
                p_lstValues.Add(m_rdbMale.Checked ? "男" : "女");
            }
            if (m_chkBirthDay.Checked)
            {
                if (m_dtpBirthDat.Text == "    年  月  日")
                {
                    MessageBox.Show("请输入病人出生日期。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_dtpBirthDat.Focus();
                    return;
                }
                else
                {
                    DateTime p_dtmBirth;
                    // The blank-mask test above catches an empty box; this parse also rejects
                    // partly filled or impossible dates, for example a month of 13.
                    if (!DateTime.TryParse(m_dtpBirthDat.Text, out p_dtmBirth))
                    {
                        MessageBox.Show("请输入病人出生日期。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_dtpBirthDat.Focus();
                        return;
                    }
                    // Exact equality with the time part removed, so the parameter is a midnight
                    // DateTime for the chosen day.
                    p_strSQlWhere += "and p.birth_dat = ? ";
                    p_lstDbTypes.Add(DbType.DateTime);
                    p_lstValues.Add(p_dtmBirth.Date);
                }
            }
            if (m_chkPatientCardID.Checked)
            {
                if (m_txtPatientCardID.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请输入病人诊疗卡号。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_txtPatientCardID.Focus();
                    return;
                }
                else
                {
                    // Finds patients whose name, sex and birth date each equal those of the
                    // patient holding the typed treatment card, using three scalar subqueries that
                    // each take the card number. Patients registered under other cards but with
                    // the same details are therefore returned as well.
                    p_strSQlWhere += @"and p.lastname_vchr=
(select pp.lastname_vchr  
from t_bse_patient pp
left join t_bse_patientcard cc on pp.patientid_chr = cc.patientid_chr and (pp.status_int = 1 or pp.status_int = -1) and (cc.status_int = 1 or cc.status_int = 3)
left join t_bse_patientpaytype tt on pp.paytypeid_chr = tt.paytypeid_chr
left join t_cs_inhabitantrecord_new ii on pp.patientid_chr = ii.patientid_chr and ii.status_int = 1
where cc.patientcardid_chr = ? and cc.patientcardid_chr is not null) 
and p.sex_chr=
(select pp.sex_chr 
from t_bse_patient pp
left join t_bse_patientcard cc on pp.patientid_chr = cc.patientid_chr and (pp.status_int = 1 or pp.status_int = -1) and (cc.status_int = 1 or cc.status_int = 3)
left join t_bse_patientpaytype tt on pp.paytypeid_chr = tt.paytypeid_chr
left join t_cs_inhabitantrecord_new ii on pp.patientid_chr = ii.patientid_chr and ii.status_int = 1
where cc.patientcardid_chr = ? and cc.patientcardid_chr is not null) 
and p.birth_dat=
(select pp.birth_dat   
from t_bse_patient pp
left join t_bse_patientcard cc on pp.patientid_chr = cc.patientid_chr and (pp.status_int = 1 or pp.status_int = -1) and (cc.status_int = 1 or cc.status_int = 3)
left join t_bse_patientpaytype tt on pp.paytypeid_chr = tt.paytypeid_chr
left join t_cs_inhabitantrecord_new ii on pp.patientid_chr = ii.patientid_chr and ii.status_int = 1
where cc.patientcardid_chr = ? and cc.patientcardid_chr is not null) ";
                    // Three copies of the trimmed card number, one for each subquery placeholder.
                    p_lstDbTypes.Add(DbType.String);
                    p_lstValues.Add(m_txtPatientCardID.Text.Trim());
                    p_lstDbTypes.Add(DbType.String);
                    p_lstValues.Add(m_txtPatientCardID.Text.Trim());
                    p_lstDbTypes.Add(DbType.String);
                    p_lstValues.Add(m_txtPatientCardID.Text.Trim());
                }
            }
            if (m_chkPhoneNumber.Checked)
            {
                if (m_txtPhoneNumber.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请输入病人电话号码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_txtPhoneNumber.Focus();
                    return;
                }
                else
                {
                    // Phone and address below are both substring matches; for example, "5566"
                    // becomes "%5566%".
                    p_strSQlWhere += "and p.homephone_vchr like ? ";
                    p_lstDbTypes.Add(DbType.String); p_lstValues.Add(("%" + m_txtPhoneNumber.Text.Trim() + "%"));
                }
            }
            if (m_chkFamilyAddress.Checked)
            {
                if (m_txtFamilyAddress.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请输入病人家庭地址。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_txtFamilyAddress.Focus();
                    return;
                }
                else
                {
                    p_strSQlWhere += "and p.homeaddress_vchr like ? ";
                    p_lstDbTypes.Add(DbType.String); p_lstValues.Add(("%" + m_txtFamilyAddress.Text.Trim() + "%"));
                }
            }
            // Only one duplicate mode is used. Outpatient same-name wins only when the outpatient
            // same-ID box is clear, and vice versa; after that, all-same-name is checked before
            // all-same-ID. The checkbox handlers below also keep at most one of the four ticked.
            // In the designer these four boxes start hidden.
            if (m_chkMZSameName.Checked && !m_chkMZSameIdCard.Checked)
            {
                p_strsameflag = 1;
            }
            else if (m_chkMZSameIdCard.Checked && !m_chkMZSameName.Checked)
            {
                p_strsameflag = 2;
            }
            else if (m_chkAllSameName.Checked)
            {
                p_strsameflag = 3;
            }
            else if (m_chkAllSameIdCard.Checked)
            {
                p_strsameflag = 4;
            }
            if (p_strsameflag == 0)
            {
                // The no-criteria guard applies only to a normal search; in a duplicate mode an
                // empty clause and empty parameter lists are passed on.
                if (p_lstValues.Count <= 0)
                {
                    MessageBox.Show("请先选择检索条件！"
                    , "提示"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Asterisk);
                    p_strSQlWhere = null;
                    p_lstValues = null;
                    p_lstDbTypes = null;
                    return;
                }
                // Added only in normal mode, so every result must have a treatment card, and the
                // aliases p and c must be defined in the statement this clause is joined to.
                p_strSQlWhere += "and c.patientcardid_chr is not null";

                //将开头的and转化为where
                if (p_strSQlWhere.StartsWith("and"))
                {
                    // Turns a leading "and" into "where". For example, with only sex ticked, "and
                    // p.sex_chr = ? and c.patientcardid_chr is not null" becomes "where  p.sex_chr
                    // = ? and ...". With the department ticked the clause already begins with "
                    // where", so nothing changes here.
                    p_strSQlWhere = p_strSQlWhere.Substring(3);
                    p_strSQlWhere = "where " + p_strSQlWhere;
                }
                //where转化完成
            }
            m_dgvPatientInfo.Rows.Clear();
            // Filling the grid and updating the count caption happen inside the controller; the
            // flag tells it which search to run.
            m_objController.m_mthGetPatientInfo(p_strSQlWhere, p_lstValues.ToArray(), p_lstDbTypes.ToArray(), p_strsameflag);
        }

        /// <summary>
        /// 病人列表双击-返回病人编码
        /// </summary>
        private void m_dgvPatientInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts on the first selected row, not on the clicked cell's row; with full-row
            // selection the two usually match.
            if (m_dgvPatientInfo.SelectedRows.Count > 0)
            {
                objCurrentInhabitantVO = (jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO)m_dgvPatientInfo.SelectedRows[0].Tag;
                // A non-zero sequence id means this row already has a community record, so the
                // dialog stays open; the static field still holds this row's VO.
                if (objCurrentInhabitantVO.m_intSEQID_INT != 0)//已建档情况
                {
                    MessageBox.Show("该病人的档案信息已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // Compares the chosen unfiled patient against every filed row in the grid by
                    // name and sex, read from the displayed cells, to catch a likely duplicate
                    // before a new record is started.
                    for (int i = 0; i < m_dgvPatientInfo.Rows.Count; i++)
                    {
                        if ((m_dgvPatientInfo.Rows[i].Tag as jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO).m_intSEQID_INT != 0)
                        {
                            if (objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR == m_dgvPatientInfo.Rows[i].Cells["m_colPatientName"].Value.ToString())
                            {
                                if (objCurrentInhabitantVO.m_strSEX_VCHR == m_dgvPatientInfo.Rows[i].Cells["m_colPatientSex"].Value.ToString())
                                {
                                    // With an ID card, only a filed row with the same name, sex
                                    // and ID card blocks the choice. Rows that differ only by ID
                                    // card are passed over and the loop keeps scanning.
                                    if (!string.IsNullOrEmpty(objCurrentInhabitantVO.m_strIDCARD_VCHR))
                                    {
                                        if (objCurrentInhabitantVO.m_strIDCARD_VCHR == m_dgvPatientInfo.Rows[i].Cells["m_colPatientIDCard"].Value.ToString())
                                        {
                                            MessageBox.Show("该病人的档案信息已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            // Replaces the stored VO with the existing filed
                                            // record, so a caller reading M_objCurrentInhabitantVO
                                            // receives that record instead of the unfiled one.
                                            objCurrentInhabitantVO = (jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO)m_dgvPatientInfo.Rows[i].Tag;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Without an ID card, a name and sex match is enough to
                                        // ask the user. Yes closes a modal dialog with
                                        // DialogResult.Yes and No leaves it open; either way the
                                        // method stops at the first such match.
                                        if (MessageBox.Show("有同名同姓者已正式建档，是否仍需继续建档? \n 点【是】则新建档案，点【否】则取消建档。"
                        , "提示"
                        , MessageBoxButtons.YesNo
                        , MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                        {
                                            DialogResult = DialogResult.Yes;
                                        }
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // Reached only when no filed row blocked the choice; setting DialogResult ends
                    // a modal ShowDialog with that result.
                    DialogResult = DialogResult.Yes;
                }
            }
        }

        /// <summary>
        /// 退出按钮-关闭窗体
        /// </summary>
        private void xpButton1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        private void frmPatientQuery_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees these keys before the focused control; F5 and Esc
            // simply call the button handlers with null arguments.
            if (e.KeyCode == Keys.F5) m_cmdQuery_Click(null, null);
            else if (e.KeyCode == Keys.Escape) xpButton1_Click(null, null);
            else if (e.KeyCode == Keys.Enter)
            {
                if (tabControl1.SelectedIndex != 1)
                {
                    // Enter runs a search only on the search tab and not while the department
                    // picker has focus, so Enter can confirm a choice in the picker's list. On the
                    // linking tab, the text boxes use m_mthTxtEnter instead.
                    if (this.ActiveControl.Name != "m_txtDept")
                        m_cmdQuery_Click(null, null);
                }
            }
        }

        /// <summary>
        /// 关联按钮
        /// </summary>
        private void m_cmdRelevance_Click(object sender, EventArgs e)
        {
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objMZInhabitantVO = null;
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objCommunityInhabitantVO = null;

            int mzcount = 0;
            int communitycount = 0;
            long p_lngOutStatus = 0;
            // Reads a system setting from the controller; an output value of 3 selects direct
            // linking, and any other value sends the user to the linking tab for manual review.
            m_objController.m_lngGetSystemFunctionSettingOutStatus("1711", "0017", out p_lngOutStatus);
            if (p_lngOutStatus == 3)
            {
                // Requires exactly two selected rows. For example, one filed row (non-zero
                // sequence id) and one unfiled row give communitycount = 1 and mzcount = 1 and
                // pass. Two filed rows give 2 and 0 and are rejected with the message below.
                if (m_dgvPatientInfo.SelectedRows.Count == 2)
                {
                    for (int i = 0; i < m_dgvPatientInfo.SelectedRows.Count; i++)
                    {
                        if ((m_dgvPatientInfo.SelectedRows[i].Tag as jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO).m_intSEQID_INT != 0)
                        {
                            objCommunityInhabitantVO = (jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO)m_dgvPatientInfo.SelectedRows[i].Tag;
                            communitycount++;
                        }
                        else
                        {
                            objMZInhabitantVO = (jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO)m_dgvPatientInfo.SelectedRows[i].Tag;
                            mzcount++;
                        }
                    }
                    if (mzcount > 0 && communitycount > 0)
                    {
                        // Direct mode passes the two original VOs unchanged to the controller,
                        // with no merged field values from the linking tab.
                        m_objController.m_lngUpdatePatientRelevance_ZJ(objMZInhabitantVO, objCommunityInhabitantVO);

                        MessageBox.Show("关联成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("请选择一个在社区有档案的人做关联！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("只可以同时选择两个人做关联！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                if (m_dgvPatientInfo.SelectedRows.Count == 2)
                {
                    for (int i = 0; i < m_dgvPatientInfo.SelectedRows.Count; i++)
                    {
                        if ((m_dgvPatientInfo.SelectedRows[i].Tag as jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO).m_intSEQID_INT != 0)
                        {
                            objCommunityInhabitantVO = (jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO)m_dgvPatientInfo.SelectedRows[i].Tag;
                            communitycount++;
                        }
                        else
                        {
                            objMZInhabitantVO = (jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO)m_dgvPatientInfo.SelectedRows[i].Tag;
                            mzcount++;
                        }
                    }
                    if (mzcount > 0 && communitycount > 0)
                    {
                        // Both rows must be loaded into the linking grid before the tab switches,
                        // because the checkbox handlers on that tab read its rows.
                        m_mthReadyToRelevance(objMZInhabitantVO, objCommunityInhabitantVO);
                        tabControl1.SelectedIndex = 1;//切换到关联页面
                    }
                    else
                    {
                        MessageBox.Show("请选择一个在社区有档案的人做关联！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("只可以同时选择两个人做关联！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 为关联工作做准备
        /// </summary>
        private void m_mthReadyToRelevance(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objMZInhabitantVO, jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCommunityInhabitantVO)
        {
            // Starts the linking form empty so no values from an earlier pair remain;
            // m_mthReadyToRelevance is the only shown path that fills the linking grid.
            m_txtName.Text = "";
            m_txtSex.Text = "";
            m_dtBirthdate.Text = "";
            m_txtCardId.Text = "";
            m_txtBRPhone.Text = "";
            m_txtLinkman.Text = "";
            m_txtLinkmanPhone.Text = "";
            m_txtNation.Text = "";
            m_txtMarriage.Text = "";
            m_txtBloodType.Text = "";
            m_txtNative.Text = "";
            m_txtProfessional.Text = "";
            m_txtNationality.Text = "";
            m_txtAddress.Text = "";

            // Both selector boxes are cleared before the grid is rebuilt; ticking m_chkJDRecord at
            // the end then fires its handler with the new rows.
            m_chkJDRecord.Checked = false;
            m_chkMZRegister.Checked = false;

            //将数据绑定到m_dgvGLRecords控件中
            m_dgvGLRecords.Rows.Clear();

            // One 16-slot array matches the 16 grid columns in designer order and is reused for
            // both rows, since each Rows.Add call puts the current values into a new row.
            object[] rowarrs = new object[16];
            rowarrs[0] = p_objCommunityInhabitantVO.m_strPATIENTID_CHR;
            rowarrs[1] = p_objCommunityInhabitantVO.m_strINHABITANTNAME_VCHR;
            rowarrs[2] = p_objCommunityInhabitantVO.m_strPATIENTCARDID_CHR;
            rowarrs[3] = p_objCommunityInhabitantVO.m_strSEX_VCHR;
            rowarrs[4] = p_objCommunityInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd");
            rowarrs[5] = p_objCommunityInhabitantVO.m_strIDCARD_VCHR;
            rowarrs[6] = p_objCommunityInhabitantVO.m_strPHONENUMBER_VCHR;
            // If any structured address part is non-empty, the displayed address is the door-plate
            // text plus the door-plate number; otherwise the free-text home address is used. Only
            // the community record goes through this test.
            if (p_objCommunityInhabitantVO.m_strADDRESSPROVINCE_VCHR
                                   + p_objCommunityInhabitantVO.m_strADDRESSCITY_VCHR
                                   + p_objCommunityInhabitantVO.m_strADDRESSCOUNTY_VCHR
                                   + p_objCommunityInhabitantVO.m_strADDRESSVILLAGE_VCHR
                                   + p_objCommunityInhabitantVO.m_strADDRESSHAMLET_VCHR
                                   + p_objCommunityInhabitantVO.m_strADDRESSDOORPLATE_VCHR != string.Empty)
            {
                rowarrs[7] = p_objCommunityInhabitantVO.m_strADDRESSDOORPLATE_VCHR + p_objCommunityInhabitantVO.m_strDoorPlateNum_vchr;
            }
            else
            {
                rowarrs[7] = p_objCommunityInhabitantVO.m_strHOMEADDRESS_VCHR;
            }
            rowarrs[8] = p_objCommunityInhabitantVO.m_strLINKMANNAME_VCHR;
            rowarrs[9] = p_objCommunityInhabitantVO.m_strLINKMANPHONENUMBER_VCHR;
            rowarrs[10] = p_objCommunityInhabitantVO.m_strNATION_VCHR;
            rowarrs[11] = p_objCommunityInhabitantVO.m_strNATIVE_VCHR;
            rowarrs[12] = p_objCommunityInhabitantVO.m_strCAREER_VCHR;
            rowarrs[13] = p_objCommunityInhabitantVO.m_strNATIONALITY_VCHR;
            rowarrs[14] = p_objCommunityInhabitantVO.m_strBLOODTYPE_VCHR;
            rowarrs[15] = p_objCommunityInhabitantVO.m_strMARRIAGE_VCHR;
            m_dgvGLRecords.Rows.Add(rowarrs);
            // The red text colour is the marker the two selector handlers use to tell the filed
            // record from the outpatient one, so it must be set whenever a row with a non-zero
            // sequence id is added.
            if (p_objCommunityInhabitantVO.m_intSEQID_INT != 0)
            {
                //说明是从社区查出的记录
                m_dgvGLRecords.Rows[0].DefaultCellStyle.ForeColor = Color.Red;
            }
            // Each row's Tag holds its VO; the OK handler tells the rows apart by m_intSEQID_INT
            // rather than by colour.
            m_dgvGLRecords.Rows[m_dgvGLRecords.Rows.Count - 1].Tag = p_objCommunityInhabitantVO;

            // The outpatient row always uses the home address directly and stays in the default
            // colour.
            rowarrs[0] = p_objMZInhabitantVO.m_strPATIENTID_CHR;
            rowarrs[1] = p_objMZInhabitantVO.m_strINHABITANTNAME_VCHR;
            rowarrs[2] = p_objMZInhabitantVO.m_strPATIENTCARDID_CHR;
            rowarrs[3] = p_objMZInhabitantVO.m_strSEX_VCHR;
            rowarrs[4] = p_objMZInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd");
            rowarrs[5] = p_objMZInhabitantVO.m_strIDCARD_VCHR;
            rowarrs[6] = p_objMZInhabitantVO.m_strPHONENUMBER_VCHR;

            rowarrs[7] = p_objMZInhabitantVO.m_strHOMEADDRESS_VCHR;

            rowarrs[8] = p_objMZInhabitantVO.m_strLINKMANNAME_VCHR;
            rowarrs[9] = p_objMZInhabitantVO.m_strLINKMANPHONENUMBER_VCHR;
            rowarrs[10] = p_objMZInhabitantVO.m_strNATION_VCHR;
            rowarrs[11] = p_objMZInhabitantVO.m_strNATIVE_VCHR;
            rowarrs[12] = p_objMZInhabitantVO.m_strCAREER_VCHR;
            rowarrs[13] = p_objMZInhabitantVO.m_strNATIONALITY_VCHR;
            rowarrs[14] = p_objMZInhabitantVO.m_strBLOODTYPE_VCHR;
            rowarrs[15] = p_objMZInhabitantVO.m_strMARRIAGE_VCHR;
            m_dgvGLRecords.Rows.Add(rowarrs);
            m_dgvGLRecords.Rows[m_dgvGLRecords.Rows.Count - 1].Tag = p_objMZInhabitantVO;

            // Preloads the editable fields from the filed record by firing
            // m_chkJDRecord_CheckedChanged; the user can then override single fields by
            // double-clicking cells.
            m_chkJDRecord.Checked = true;
        }

        /// <summary>
        /// 确定关联按钮
        /// </summary>
        private void m_cmdRelevanceOk_Click(object sender, EventArgs e)
        {
            // Does nothing until m_mthReadyToRelevance has added the pair of rows.
            if (m_dgvGLRecords.Rows.Count < 2)
                return;
            if (m_txtName.Text == "")
            {
                MessageBox.Show("请输入姓名！"
                  , "提示"
                  , MessageBoxButtons.OK
                  , MessageBoxIcon.Asterisk);
                m_txtName.Focus();
            }
            else if (m_dtBirthdate.Text == "    年  月  日")
            {
                // Uses the same empty-mask literal as the search tab to detect a missing birth
                // date.
                MessageBox.Show("请输入出生日期！"
                    , "提示"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Asterisk);
                m_dtBirthdate.Focus();
            }
            else
            {
                jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objMZInhabitantVO = null;
                jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objCommunityInhabitantVO = null;
                // Picks out the filed record by its sequence id, so the result does not depend on
                // which row was added first.
                if ((m_dgvGLRecords.Rows[0].Tag as jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO).m_intSEQID_INT != 0)
                {
                    objCommunityInhabitantVO = (jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO)m_dgvGLRecords.Rows[0].Tag;
                    objMZInhabitantVO = (jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO)m_dgvGLRecords.Rows[1].Tag;
                }
                else
                {
                    objCommunityInhabitantVO = (jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO)m_dgvGLRecords.Rows[1].Tag;
                    objMZInhabitantVO = (jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO)m_dgvGLRecords.Rows[0].Tag;
                }

                // The merged record keeps the outpatient patient id and card number, while every
                // displayed field comes from the text boxes the user has edited.
                jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objNewInhabitantVO = new jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO();
                objNewInhabitantVO.m_strPATIENTID_CHR = objMZInhabitantVO.m_strPATIENTID_CHR;
                objNewInhabitantVO.m_strPATIENTCARDID_CHR = objMZInhabitantVO.m_strPATIENTCARDID_CHR;
                objNewInhabitantVO.m_strINHABITANTNAME_VCHR = m_txtName.Text.Trim();
                objNewInhabitantVO.m_strSEX_VCHR = m_txtSex.Text.Trim();
                objNewInhabitantVO.m_dtmBIRTHDATE_DAT = Convert.ToDateTime(m_dtBirthdate.Text);
                objNewInhabitantVO.m_strIDCARD_VCHR = m_txtCardId.Text.Trim();
                objNewInhabitantVO.m_strPHONENUMBER_VCHR = m_txtBRPhone.Text.Trim();
                objNewInhabitantVO.m_strLINKMANNAME_VCHR = m_txtLinkman.Text.Trim();
                objNewInhabitantVO.m_strLINKMANPHONENUMBER_VCHR = m_txtLinkmanPhone.Text.Trim();
                objNewInhabitantVO.m_strNATION_VCHR = m_txtNation.Text.Trim();
                objNewInhabitantVO.m_strMARRIAGE_VCHR = m_txtMarriage.Text.Trim();
                objNewInhabitantVO.m_strBLOODTYPE_VCHR = m_txtBloodType.Text.Trim();
                objNewInhabitantVO.m_strNATIVE_VCHR = m_txtNative.Text.Trim();
                objNewInhabitantVO.m_strCAREER_VCHR = m_txtProfessional.Text.Trim();
                objNewInhabitantVO.m_strNATIONALITY_VCHR = m_txtNationality.Text.Trim();
                objNewInhabitantVO.m_strHOMEADDRESS_VCHR = m_txtAddress.Text.Trim();
                // The controller's return value decides the message; any positive value counts as
                // success, and zero or below shows the failure message.
                if (m_objController.m_lngUpdatePatientRelevance(objMZInhabitantVO, objCommunityInhabitantVO, objNewInhabitantVO) > 0)
                {
                    MessageBox.Show("关联成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("关联失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// [是否全选建档记录信息]选择框改变事件
        /// </summary>
        private void m_chkJDRecord_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the two selector boxes mutually exclusive. Unchecking the other box fires its
            // handler, but that handler sees this box already checked and so does not clear the
            // fields.
            if (m_chkJDRecord.Checked == true)
            {
                m_chkMZRegister.Checked = false;
                if (m_dgvGLRecords.Rows.Count > 0)
                {
                    jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO CurInhabitantRecord = null;
                    // Only the first two rows are examined, matching the pair added by
                    // m_mthReadyToRelevance; the red row is the filed record.
                    for (int i = 0; i < 2; i++)
                    {
                        if (m_dgvGLRecords.Rows[i].DefaultCellStyle.ForeColor == Color.Red)
                        {
                            CurInhabitantRecord = (jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO)m_dgvGLRecords.Rows[i].Tag;
                            break;
                        }
                    }
                    m_txtName.Text = CurInhabitantRecord.m_strINHABITANTNAME_VCHR;
                    m_txtSex.Text = CurInhabitantRecord.m_strSEX_VCHR;
                    m_dtBirthdate.Text = CurInhabitantRecord.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
                    m_txtCardId.Text = CurInhabitantRecord.m_strIDCARD_VCHR;
                    m_txtBRPhone.Text = CurInhabitantRecord.m_strPHONENUMBER_VCHR;
                    m_txtLinkman.Text = CurInhabitantRecord.m_strLINKMANNAME_VCHR;
                    m_txtLinkmanPhone.Text = CurInhabitantRecord.m_strLINKMANPHONENUMBER_VCHR;
                    m_txtNation.Text = CurInhabitantRecord.m_strNATION_VCHR;
                    m_txtMarriage.Text = CurInhabitantRecord.m_strMARRIAGE_VCHR;
                    m_txtBloodType.Text = CurInhabitantRecord.m_strBLOODTYPE_VCHR;
                    m_txtNative.Text = CurInhabitantRecord.m_strNATIVE_VCHR;
                    m_txtProfessional.Text = CurInhabitantRecord.m_strCAREER_VCHR;
                    m_txtNationality.Text = CurInhabitantRecord.m_strNATIONALITY_VCHR;
                    m_txtAddress.Text = CurInhabitantRecord.m_strHOMEADDRESS_VCHR;
                }
            }
            else
            {
                // Fields are cleared only when both selectors end up unchecked, so switching from
                // one selector to the other never blanks the form in between.
                if (!m_chkMZRegister.Checked)
                {
                    m_txtName.Text = "";
                    m_txtSex.Text = "";
                    m_dtBirthdate.Text = "";
                    m_txtCardId.Text = "";
                    m_txtBRPhone.Text = "";
                    m_txtLinkman.Text = "";
                    m_txtLinkmanPhone.Text = "";
                    m_txtNation.Text = "";
                    m_txtMarriage.Text = "";
                    m_txtBloodType.Text = "";
                    m_txtNative.Text = "";
                    m_txtProfessional.Text = "";
                    m_txtNationality.Text = "";
                    m_txtAddress.Text = "";
                }
            }
        }

        /// <summary>
        /// [全选门诊登记信息]选择框改变事件
        /// </summary>
        private void m_chkMZRegister_CheckedChanged(object sender, EventArgs e)
        {
            // The mirror of m_chkJDRecord_CheckedChanged, but it copies from the row that is not
            // red, which is the outpatient record.
            if (m_chkMZRegister.Checked == true)
            {
                m_chkJDRecord.Checked = false;
                if (m_dgvGLRecords.Rows.Count > 0)
                {
                    jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO CurInhabitantRecord = null;
                    for (int i = 0; i < 2; i++)
                    {
                        // The first of the two rows not drawn in red is taken as the outpatient
                        // record.
                        if (m_dgvGLRecords.Rows[i].DefaultCellStyle.ForeColor != Color.Red)
                        {
                            CurInhabitantRecord = (jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO)m_dgvGLRecords.Rows[i].Tag;
                            break;
                        }
                    }
                    m_txtName.Text = CurInhabitantRecord.m_strINHABITANTNAME_VCHR;
                    m_txtSex.Text = CurInhabitantRecord.m_strSEX_VCHR;
                    m_dtBirthdate.Text = CurInhabitantRecord.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
                    m_txtCardId.Text = CurInhabitantRecord.m_strIDCARD_VCHR;
                    m_txtBRPhone.Text = CurInhabitantRecord.m_strPHONENUMBER_VCHR;
                    m_txtLinkman.Text = CurInhabitantRecord.m_strLINKMANNAME_VCHR;
                    m_txtLinkmanPhone.Text = CurInhabitantRecord.m_strLINKMANPHONENUMBER_VCHR;
                    m_txtNation.Text = CurInhabitantRecord.m_strNATION_VCHR;
                    m_txtMarriage.Text = CurInhabitantRecord.m_strMARRIAGE_VCHR;
                    m_txtBloodType.Text = CurInhabitantRecord.m_strBLOODTYPE_VCHR;
                    m_txtNative.Text = CurInhabitantRecord.m_strNATIVE_VCHR;
                    m_txtProfessional.Text = CurInhabitantRecord.m_strCAREER_VCHR;
                    m_txtNationality.Text = CurInhabitantRecord.m_strNATIONALITY_VCHR;
                    m_txtAddress.Text = CurInhabitantRecord.m_strHOMEADDRESS_VCHR;
                }
            }
            else
            {
                // Blank only when neither selector remains checked.
                if (!m_chkJDRecord.Checked)
                {
                    m_txtName.Text = "";
                    m_txtSex.Text = "";
                    m_dtBirthdate.Text = "";
                    m_txtCardId.Text = "";
                    m_txtBRPhone.Text = "";
                    m_txtLinkman.Text = "";
                    m_txtLinkmanPhone.Text = "";
                    m_txtNation.Text = "";
                    m_txtMarriage.Text = "";
                    m_txtBloodType.Text = "";
                    m_txtNative.Text = "";
                    m_txtProfessional.Text = "";
                    m_txtNationality.Text = "";
                    m_txtAddress.Text = "";
                }
            }
        }

        /// <summary>
        /// 双击单元格
        /// </summary>
        private void m_dgvGLRecords_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Copies a single cell value into the matching edit box, chosen by column name, so the
            // user can mix fields from both records. The hidden id and card-number columns have no
            // matching box and are ignored.
            if (m_dgvGLRecords.Rows.Count < 1)
                return;
            if (m_dgvGLRecords.SelectedCells.Count < 1)
                return;
            // CurrentCell picks the column and SelectedCells[0] supplies the value; with cell
            // selection and a double-click these normally refer to the same cell.
            if (m_dgvGLRecords.Columns[m_dgvGLRecords.CurrentCell.ColumnIndex].Name == "collastname")
            {
                m_txtName.Text = Convert.ToString(m_dgvGLRecords.SelectedCells[0].Value);
            }
            else if (m_dgvGLRecords.Columns[m_dgvGLRecords.CurrentCell.ColumnIndex].Name == "colsex")
            {
                m_txtSex.Text = Convert.ToString(m_dgvGLRecords.SelectedCells[0].Value);
            }
            else if (m_dgvGLRecords.Columns[m_dgvGLRecords.CurrentCell.ColumnIndex].Name == "colbirth")
            {
                m_dtBirthdate.Text = Convert.ToString(m_dgvGLRecords.SelectedCells[0].Value);
            }
            else if (m_dgvGLRecords.Columns[m_dgvGLRecords.CurrentCell.ColumnIndex].Name == "colidcard")
            {
                m_txtCardId.Text = Convert.ToString(m_dgvGLRecords.SelectedCells[0].Value);
            }
            else if (m_dgvGLRecords.Columns[m_dgvGLRecords.CurrentCell.ColumnIndex].Name == "colhomephone")
            {
                m_txtBRPhone.Text = Convert.ToString(m_dgvGLRecords.SelectedCells[0].Value);
            }
            else if (m_dgvGLRecords.Columns[m_dgvGLRecords.CurrentCell.ColumnIndex].Name == "colhomeaddress")
            {
                m_txtAddress.Text = Convert.ToString(m_dgvGLRecords.SelectedCells[0].Value);
            }
            else if (m_dgvGLRecords.Columns[m_dgvGLRecords.CurrentCell.ColumnIndex].Name == "colcontactpersonlastname")
            {
                m_txtLinkman.Text = Convert.ToString(m_dgvGLRecords.SelectedCells[0].Value);
            }
            else if (m_dgvGLRecords.Columns[m_dgvGLRecords.CurrentCell.ColumnIndex].Name == "colcontactpersonphone")
            {
                m_txtLinkmanPhone.Text = Convert.ToString(m_dgvGLRecords.SelectedCells[0].Value);
            }
            else if (m_dgvGLRecords.Columns[m_dgvGLRecords.CurrentCell.ColumnIndex].Name == "colNation")
            {
                m_txtNation.Text = Convert.ToString(m_dgvGLRecords.SelectedCells[0].Value);
            }
            else if (m_dgvGLRecords.Columns[m_dgvGLRecords.CurrentCell.ColumnIndex].Name == "colJG")
            {
                m_txtNative.Text = Convert.ToString(m_dgvGLRecords.SelectedCells[0].Value);
            }
            else if (m_dgvGLRecords.Columns[m_dgvGLRecords.CurrentCell.ColumnIndex].Name == "colZY")
            {
                m_txtProfessional.Text = Convert.ToString(m_dgvGLRecords.SelectedCells[0].Value);
            }
            else if (m_dgvGLRecords.Columns[m_dgvGLRecords.CurrentCell.ColumnIndex].Name == "colGJ")
            {
                m_txtNationality.Text = Convert.ToString(m_dgvGLRecords.SelectedCells[0].Value);
            }
            else if (m_dgvGLRecords.Columns[m_dgvGLRecords.CurrentCell.ColumnIndex].Name == "colBlood")
            {
                m_txtBloodType.Text = Convert.ToString(m_dgvGLRecords.SelectedCells[0].Value);
            }
            else if (m_dgvGLRecords.Columns[m_dgvGLRecords.CurrentCell.ColumnIndex].Name == "colMarriage")
            {
                m_txtMarriage.Text = Convert.ToString(m_dgvGLRecords.SelectedCells[0].Value);
            }
        }

        /// <summary>
        /// 导出按钮
        /// </summary>
        private void m_cmdExport_Click(object sender, EventArgs e)
        {
            // The export covers whatever the result grid currently shows, written to the path the
            // user picks with an .xls extension.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "xls";
            saveFileDialog.Filter = "Excel文件(*.xls)|*.xls";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {

                // The writing itself is done by clsCtl_Public.m_mthDGViewExport; this handler only
                // supplies the grid and the file name.
                jalmeDor.CommunitySystem.clsCtl_Public p_objCtl_Public = new jalmeDor.CommunitySystem.clsCtl_Public();
                p_objCtl_Public.m_mthDGViewExport(this.m_dgvPatientInfo, saveFileDialog.FileName);
            }
        }

        private void m_mthInitControls()
        {
            // Registers the linking tab's ID card box with clsCtl_Public.m_mthCheckedIdCard.
            jalmeDor.CommunitySystem.clsCtl_Public p_clsCommon = new jalmeDor.CommunitySystem.clsCtl_Public();
            p_clsCommon.m_mthCheckedIdCard(new System.Windows.Forms.TextBoxBase[] { m_txtCardId });
        }

        /// <summary>
        /// 根据身份证号码判断男女及出生日期
        /// </summary>
        private int m_intAscertainByIDCard(string p_strIDCard)
        {
            // Returns 1 for an empty value or a valid number and 0 otherwise. As a side effect, it
            // writes the derived birth date into m_dtBirthdate and the derived sex into m_txtSex.
            if (!string.IsNullOrEmpty(p_strIDCard))
            {
                string p_strID = p_strIDCard;
                // Only 18- and 15-character numbers are parsed; any other trimmed length returns 0
                // with no message, and the caller then shows its own message.
                if (p_strID.Trim().Length != 18 && p_strID.Trim().Length != 15)
                {
                    return 0;
                }
                else
                {
                    string p_strDate;
                    string p_strManWoman;
                    // For 18 characters, the birth date is the 8 characters from index 6 and the
                    // sex digit is at index 16. For example, if characters 7 to 14 are "19900307"
                    // and the 17th is "3", the result is 1990-03-07 and 男.
                    if (p_strID.Trim().Length == 18)
                    {
                        p_strDate = p_strID.Substring(6, 8);
                        p_strManWoman = p_strID.Substring(16, 1);
                    }
                    else
                    {
                        // For 15 characters, the 6 characters from index 6 give a two-digit year,
                        // which is prefixed with "19", and the sex digit is at index 14.
                        p_strDate = "19" + p_strID.Substring(6, 6); ;
                        p_strManWoman = p_strID.Substring(14, 1);
                    }
                    DateTime p_dtmTest;
                    int p_intYear = 0, p_intMonth = 0, p_intDay = 0;
                    // Checks that the year, month and day substrings are numeric before building a
                    // date string from them.
                    bool p_blnDigits = int.TryParse(p_strDate.Substring(0, 4), out p_intYear)
                        && int.TryParse(p_strDate.Substring(4, 2), out p_intMonth)
                        && int.TryParse(p_strDate.Substring(6, 2), out p_intDay);
                    // Re-parsing "year-month-day" rejects impossible dates, for example month 13
                    // or day 31 in April, and those cases show this message before returning 0.
                    if (!p_blnDigits || !DateTime.TryParse(p_intYear.ToString() + "-" + p_intMonth.ToString() + "-" + p_intDay.ToString(), out p_dtmTest))
                    {
                        MessageBox.Show("请输入正确的身份证号码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return 0;
                    }
                    m_dtBirthdate.Text = p_dtmTest.ToString("yyyy年MM月dd日");
                    // Even digits give 女 and odd digits give 男; any other character, such as a
                    // letter in that position, is rejected. The birth date box has already been
                    // updated by that point.
                    switch (p_strManWoman)
                    {
                        case "0":
                        case "2":
                        case "4":
                        case "6":
                        case "8":
                            m_txtSex.Text = "女";
                            break;
                        case "1":
                        case "3":
                        case "5":
                        case "7":
                        case "9":
                            m_txtSex.Text = "男";
                            break;
                        default:
                            MessageBox.Show("请输入正确的身份证号码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return 0;
                    }
                    return 1;
                }
            }
            else
                return 1;
        }

        private void frmPatientQuery_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs when focus leaves the ID card box on the linking tab; an empty box is accepted
        /// without checks.
        /// </summary>
        private void m_txtCardId_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string p_strIDCar = m_txtCardId.Text.Trim();
            if (p_strIDCar == "")
                return;
            // On an invalid number the user sees this message, usually after a message from
            // m_intAscertainByIDCard as well, and focus returns to the box with its text selected.
            int p_intIDReturn = m_intAscertainByIDCard(p_strIDCar);
            if (p_intIDReturn == 0)
            {

                MessageBox.Show("身份证输入有误，请重新输入。", "提示");
                m_txtCardId.Focus();
                m_txtCardId.SelectAll();
            }
        }

        /// <summary>
        /// The four duplicate-mode boxes are mutually exclusive: ticking one unticks the other
        /// three. Those untick events change nothing because each handler acts only when its own
        /// box becomes checked.
        /// </summary>
        private void m_chkSameName_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkMZSameName.Checked)
            {
                m_chkMZSameIdCard.Checked = false;
                m_chkAllSameName.Checked = false;
                m_chkAllSameIdCard.Checked = false;
            }
        }

        /// <summary>
        /// Same exclusive-tick rule, applied when the outpatient same-ID box is ticked.
        /// </summary>
        private void m_chkSameIdCard_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkMZSameIdCard.Checked)
            {
                m_chkMZSameName.Checked = false;
                m_chkAllSameName.Checked = false;
                m_chkAllSameIdCard.Checked = false;
            }
        }

        /// <summary>
        /// 所有姓名相同的病人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chkAllSameName_CheckedChanged(object sender, EventArgs e)
        {
            // Same exclusive-tick rule, applied when the all-same-name box is ticked.
            if (m_chkAllSameName.Checked)
            {
                m_chkMZSameName.Checked = false;
                m_chkMZSameIdCard.Checked = false;
                m_chkAllSameIdCard.Checked = false;
            }
        }

        /// <summary>
        /// Same exclusive-tick rule, applied when the all-same-ID box is ticked.
        /// </summary>
        private void m_chkAllSameIdCard_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkAllSameIdCard.Checked)
            {
                m_chkMZSameName.Checked = false;
                m_chkMZSameIdCard.Checked = false;
                m_chkAllSameName.Checked = false;
            }
        }

        /// <summary>
        /// Shared KeyDown handler for the linking tab's text boxes; it sends a Tab keystroke so
        /// Enter moves focus to the next control in tab order.
        /// </summary>
        private void m_mthTxtEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void m_txtCardId_KeyDown(object sender, KeyEventArgs e)
        {

        }

    }
}
