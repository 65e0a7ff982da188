/*
 * Lets the operator pick which of a patient's valid prescriptions for today to charge together,
 * and shows each prescription's billable items with a total. Load asks the charge query service
 * for the prescriptions and splits them by pstauts_int into a status 4 group and a status 1 group.
 * It fills the checkbox list with one item per prescription, each carrying its DataRow in Tag, and
 * m_mthShow draws the first one's details in the grid. Selecting an item toggles its check and
 * redraws the grid. btnOK_Click runs a chain of merge checks over the checked rows and, only if
 * every check passes, stores them in objDR and sets DialogResult to OK; m_strGreenFlagArr, filled
 * during Load, drives both the red colouring and the check that refuses to mix red and non-red
 * prescriptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// Load reads m_strHjalririaId, so it has to be set before the form is shown;
    /// HypeTestChargeEnabledValidate is read only when OK is pressed. The caller gets the result
    /// back through objDR together with DialogResult.
    /// </summary>
    public class frmOPUnionRecipe : frmMDI_Ixdelio_lorbeTo
    {
        /// <summary>
        /// 长期慢病处方签类型编号
        /// </summary>
        private const string c_strObdatixTbRegisterType = "0006";

        #region 属性
        /// <summary>
        /// Assigned only at the end of btnOK_Click, after every merge check passes, with rows in
        /// checked-item order; it stays null after Cancel, Escape or any failed check.
        /// </summary>
        internal DataRow[] objDR;
        /// <summary>
        /// Only the prescription list query uses this field. Every other service call here uses the
        /// global hjalriria id.
        /// </summary>
        public string m_strHjalririaId = string.Empty;
        #endregion

        #region==变更属性声明==
        /// <summary>
        /// Patient id from the constructor, passed to the prescription list query in Load.
        /// </summary>
        private string m_strPatientID = string.Empty;
        /// <summary>
        /// Pay type ids read from system parameter 0151 and split on ';'. It stays null when the
        /// parameter is empty, and then m_mthCheckCanMerge returns false for every pay type.
        /// </summary>
        private string[] m_strGreenFlagArr;
        /// <summary>
        /// False by default, which makes m_blnHypeTestChargeEnabled skip the service call and allow
        /// every prescription until the setter turns the check on.
        /// </summary>
        private bool m_blnHypeTestChargeEnabledValidate;
        #endregion

        #region 控件
        /// <summary>
        /// Released in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Detail grid on the right; m_mthShow clears it and refills it with five string cells per
        /// row, in the order of colItemName through colTotal.
        /// </summary>
        private jalmeDor.Base.Control.UCDataGridViewEx dtgItem;
        private System.Windows.Forms.Panel pnlContent;
        /// <summary>
        /// Checkbox list on the left. Each item's Tag holds its prescription DataRow, or null for
        /// the two blue header items that Load adds when both groups exist. The selection handler
        /// and btnOK_Click both skip items with a null Tag.
        /// </summary>
        private jalmeDor.Base.Control.UCListViewEx lvRecList;
        private System.Windows.Forms.ColumnHeader ColumnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private jalmeDor.Base.Control.UCPanelEx pnlBottom;
        /// <summary>
        /// Hidden in the designer, but Load still sets it in the single-group case, and that change
        /// reaches every list item through chkAll_CheckedChanged.
        /// </summary>
        private jalmeDor.Base.Control.UCCheckBoxEx chkAll;
        internal jalmeDor.Base.Control.UCButtonEx btnCancel;
        internal jalmeDor.Base.Control.UCButtonEx btnOK;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStandard;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        #endregion

        #region 方法
        /// <summary>
        /// InitializeComponent runs first so the controls exist. The patient id is only stored
        /// here; Load uses it when the form is shown.
        /// </summary>
        public frmOPUnionRecipe(string p_strPatientID)
        {
            InitializeComponent();

            this.m_strPatientID = p_strPatientID;
        }

        private void frmOPUnionRecipe_Load(object sender, EventArgs e)
        {
            //普通绿色处方的标志（多个处方合并处理时使用，标志不同目前先不允许合并）
            string GreenInpatRec = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0151", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // An empty parameter leaves m_strGreenFlagArr null, so no prescription is treated as
            // green.
            if (!string.IsNullOrEmpty(GreenInpatRec))
            {
                // For example "A;B" gives {"A","B"}. Entries are trimmed when they are compared,
                // not here.
                this.m_strGreenFlagArr = GreenInpatRec.Split(new char[] { ';' });
            }
            // The finally block restores the cursor on every path, including the early return in
            // the two-group branch.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DataTable _City_DataTable = null;
                // Stays 0 if the service call throws, so the check below skips building the list
                // and the form opens empty.
                long _Result = 0;

                #region 获取患者多张处方

                //获取所有处方
                Inf_clsSvc_OPCharge_Query _CityService = null;
                try
                {
                    _CityService = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                    // The first argument passes whether the 长期慢病 derive version is on.
                    _Result = _CityService.m_lngGetPatientTodayValidRecipe(clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.长期慢病), this.m_strHjalririaId, this.m_strPatientID, out _City_DataTable);
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed. The form keeps loading with no
                    // prescriptions shown.
                    clsLogText _Log = new clsLogText();
                    _Log.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (null != _CityService)
                    {
                        // Only drops the local reference; the proxy gets no close or dispose call.
                        _CityService = null;
                    }
                }

                // The list is built only when the call returned a positive value and at least one
                // row.
                if (_Result > 0 && _City_DataTable.Rows.Count > 0)
                {
                    //从获取到的处方中分离出已经确认的处方和未确认的处方
                    DataRow[] rows = _City_DataTable.Select("pstauts_int = 4");  //医生确认的处方
                    // Rows with any pstauts_int value other than 4 or 1 fall into neither group
                    // and are never listed.
                    DataRow[] rows2 = _City_DataTable.Select("pstauts_int = 1"); //收费员确认的处方

                    // When both groups are present, each group gets a blue header item and nothing
                    // starts checked, so the operator has to choose.
                    if (rows.Length > 0 && rows2.Length > 0)
                    {
                        ListViewItem item = null;
                        DataRow dr = null;

                        // 第一个人工添加一个说明行
                        item = new ListViewItem("");
                        // Header items carry a null Tag, which marks them as non-prescriptions for
                        // the selection handler and for btnOK_Click.
                        item.SubItems.Add("***");
                        item.SubItems.Add("医师开具");
                        item.Checked = false;
                        item.Tag = dr;
                        item.ForeColor = Color.Blue;
                        this.lvRecList.Items.Add(item);

                        // 已确认的处方是医生开的处方，放在上面
                        for (int i = 0; i < rows.Length; i++)
                        {
                            dr = rows[i];
                            item = new ListViewItem("");
                            // The sequence number restarts at 1 in each group.
                            item.SubItems.Add(Convert.ToString(i + 1));
                            // The label joins, with '-', the recipe id from its ninth character on
                            // and the row's name, pay type name and diagnosis fields. Recipe ids
                            // need at least eight characters for Substring(8) to succeed.
                            string temp = dr["outpatrecipeid_chr"].ToString().Substring(8) + "-" + dr["lastname_vchr"].ToString() + "-" + dr["paytypename_vchr"].ToString() + "-" + dr["paytypename_vchr"].ToString() + "-" + dr["diag_vchr"].ToString();
                            // The insurance diagnosis is appended only when it is not blank after
                            // trimming.
                            if (dr["ybdiag"].ToString().Trim() != "")
                            {
                                temp = temp + "-" + dr["ybdiag"].ToString().Trim();
                            }

                            // 针对长慢
                            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.长期慢病) && (dr["registertypeid_chr"].ToString().Trim() == c_strObdatixTbRegisterType))
                            {
                                temp += "-特病鉴定处方";
                            }

                            item.SubItems.Add(temp);

                            // Pay types listed in m_strGreenFlagArr are drawn red, and btnOK_Click
                            // refuses any selection that mixes red and non-red items.
                            if (m_mthCheckCanMerge(dr["paytypeid_chr"].ToString()) == true)
                                item.ForeColor = Color.Red;

                            item.Checked = false;
                            item.Tag = dr;
                            lvRecList.Items.Add(item);
                        }

                        // 第二个人工添加一个说明行
                        dr = null;
                        item = new ListViewItem("");
                        item.SubItems.Add("收费员开具");
                        item.Checked = false;
                        item.Tag = dr;
                        item.ForeColor = Color.Blue;
                        this.lvRecList.Items.Add(item);

                        // 未确认的处方是收费人员开的处方，放在后面
                        for (int i = 0; i < rows2.Length; i++)
                        {
                            dr = rows2[i];
                            item = new ListViewItem("");
                            item.SubItems.Add(Convert.ToString(i + 1));

                            // Same label as in the first group, but the pay type name appears only
                            // once here.
                            string temp = dr["outpatrecipeid_chr"].ToString().Substring(8) + "-" + dr["lastname_vchr"].ToString() + "-" + dr["paytypename_vchr"].ToString() + "-" + dr["diag_vchr"].ToString();
                            if (dr["ybdiag"].ToString().Trim() != "")
                            {
                                temp = temp + "-" + dr["ybdiag"].ToString().Trim();
                            }

                            // 针对长慢
                            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.长期慢病) && (dr["registertypeid_chr"].ToString().Trim() == c_strObdatixTbRegisterType))
                            {
                                temp += "-特病鉴定处方";
                            }

                            item.SubItems.Add(temp);
                            if (m_mthCheckCanMerge(dr["paytypeid_chr"].ToString()) == true)
                                item.ForeColor = Color.Red;

                            item.Checked = false;
                            item.Tag = dr;
                            lvRecList.Items.Add(item);
                        }

                        // 根据选定处方加载数据。
                        DataRow drNew = null;
                        // Index 1 is the first status 4 prescription, placed right after the first
                        // header. rows is non-empty in this branch, so this item always has a
                        // DataRow Tag.
                        drNew = (DataRow)this.lvRecList.Items[1].Tag;
                        this.m_mthShow(drNew["outpatrecipeid_chr"].ToString(), drNew["pstauts_int"].ToString());
                        this.lvRecList.Items[1].Selected = true;
                        // Returns before the default selection and chkAll steps below, so in the
                        // two-group case every item stays unchecked.
                        return;
                    }
                    else
                    {
                        // 获取到的处方中只有已经确认的处方或者收费员开单的处方
                        if (rows.Length > 0) //只加载医生开具的处方
                        {
                            for (int i = 0; i < rows.Length; i++)
                            {
                                DataRow dr = rows[i];
                                ListViewItem item = new ListViewItem("");
                                item.SubItems.Add(Convert.ToString(i + 1));
                                string temp = dr["outpatrecipeid_chr"].ToString().Substring(8) + "-" + dr["lastname_vchr"].ToString() + "-" + dr["paytypename_vchr"].ToString() + "-" + dr["diag_vchr"].ToString();
                                if (dr["ybdiag"].ToString().Trim() != "")
                                {
                                    temp = temp + "-" + dr["ybdiag"].ToString().Trim();
                                }

                                // 针对长慢
                                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.长期慢病) && (dr["registertypeid_chr"].ToString().Trim() == c_strObdatixTbRegisterType))
                                {
                                    temp += "-特病鉴定处方";
                                }

                                item.SubItems.Add(temp);

                                if (m_mthCheckCanMerge(dr["paytypeid_chr"].ToString()) == true)
                                    item.ForeColor = Color.Red;

                                item.Checked = true;
                                item.Tag = dr;
                                lvRecList.Items.Add(item);
                            }
                            // rows[0] is the prescription behind the first list item.
                            this.m_mthShow(rows[0]["outpatrecipeid_chr"].ToString(), rows[0]["pstauts_int"].ToString());
                        }
                        else if (rows2.Length > 0) //只加载收费员开具的处方
                        {
                            for (int i = 0; i < rows2.Length; i++)
                            {
                                DataRow dr = rows2[i];
                                ListViewItem item = new ListViewItem("");
                                item.SubItems.Add(Convert.ToString(i + 1));
                                string temp = dr["outpatrecipeid_chr"].ToString().Substring(8) + "-" + dr["lastname_vchr"].ToString() + "-" + dr["paytypename_vchr"].ToString() + "-" + dr["diag_vchr"].ToString();
                                if (dr["ybdiag"].ToString().Trim() != "")
                                {
                                    temp = temp + "-" + dr["ybdiag"].ToString().Trim();
                                }
                                // 针对长慢
                                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.长期慢病) && (dr["registertypeid_chr"].ToString().Trim() == c_strObdatixTbRegisterType))
                                {
                                    temp += "-特病鉴定处方";
                                }

                                item.SubItems.Add(temp);

                                if (m_mthCheckCanMerge(dr["paytypeid_chr"].ToString()) == true)
                                    item.ForeColor = Color.Red;

                                item.Checked = true;
                                item.Tag = dr;
                                lvRecList.Items.Add(item);
                            }
                            this.m_mthShow(rows2[0]["outpatrecipeid_chr"].ToString(), rows2[0]["pstauts_int"].ToString());
                        }
                    }

                    // 第一个选中
                    this.lvRecList.Items[0].Selected = true;

                    // 默认将所有处方全部选中
                    this.chkAll.Checked = true;
                }

                #endregion
            }
            finally
            {
                // Restores the cursor whether or not the query succeeded.
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form whatever control has focus. F5 runs the
        /// same checks as the OK button, and Escape closes without setting objDR.
        /// </summary>
        private void frmOPUnionRecipe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                this.btnOK_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the checkbox state onto every list item, header items included; btnOK_Click
            // skips those because their Tag is null.
            for (int i = 0; i < this.lvRecList.Items.Count; i++)
            {
                this.lvRecList.Items[i].Checked = this.chkAll.Checked;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With an empty list there is nothing to merge, so this returns without a message.
            if (this.lvRecList.Items.Count == 0)
                return;

            if (this.lvRecList.CheckedItems.Count == 0)
            {
                MessageBox.Show("没有选中的处方，请在左侧列表选择需结算的处方。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #region 计算

            // 整个处方中存在的医保诊断集合。
            // 整个处方中存在的病人身份集合。
            List<string> p_lstYbdiagList = new List<string>();
            // Distinct trimmed insurance diagnoses and distinct pay type names across the checked
            // rows, used for the uniqueness checks after the loop.
            List<string> p_lstPayTypeList = new List<string>();

            // inFlag is set by status 4 rows and outFlag by status 1 rows. The loop stops as soon
            // as both are set.
            bool inFlag = false;//医师开具的处方
            bool outFlag = false;//收费员开具的处方
            List<string> p_strOutpatrecipeidList = new List<string>();
            // Used only as a set of distinct diagdr_chr values; more than one key blocks the
            // merge.
            Hashtable hasDept = new Hashtable();
            DataRow dr = null;
            // Count of checked rows whose pay type is in the green list versus those whose pay
            // type is not; both non-zero blocks the merge.
            int greenFlag = 0;
            int commonFlag = 0;
            // Maps each register type id to labels such as "第3行：…" for the message about
            // special-disease prescriptions.
            Dictionary<string, List<string>> dicRegistertypeidCache = new Dictionary<string, List<string>>();

            // 处方对象的集合。
            ArrayList _CityCol = new ArrayList();

            //这里就是当一张处方中存在皮试药时，一定要授权授匹后才能收费
            for (int i = 0; i < lvRecList.CheckedItems.Count; i++)
            {
                // A header item's Tag is null, so it is skipped before any check runs.
                dr = (DataRow)this.lvRecList.CheckedItems[i].Tag;
                if (dr == null)
                {
                    continue;
                }

                //以下验证： 存在未授权皮试执药的情况时不能进行合并收费
                if (!this.m_blnHypeTestChargeEnabled(dr["outpatrecipeid_chr"].ToString()))
                {
                    MessageBox.Show("处方[" + dr["outpatrecipeid_chr"].ToString().Substring(8) + "]含有未做皮试或皮试结果为阳性的皮试药品，不能交费。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (dr["pstauts_int"].ToString() == "1")//收费员的
                {
                    outFlag = true;
                }
                else if (dr["pstauts_int"].ToString() == "4")
                {
                    inFlag = true;
                }
                if (m_mthCheckCanMerge(dr["paytypeid_chr"].ToString()) == true)
                {
                    greenFlag++;
                }
                else
                {
                    commonFlag++;
                }
                // Checked inside the loop, so the error appears as soon as the second group turns
                // up.
                if ((outFlag == true) && (inFlag == true))
                {
                    MessageBox.Show("只能单独合并医师开具的处方或收费员录入的处方。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // 存储处方对象。
                _CityCol.Add(dr);

                // 这些集合用于判断是否符合合并收费要求
                if (!hasDept.ContainsKey(dr["diagdr_chr"].ToString()))
                {
                    hasDept.Add(dr["diagdr_chr"].ToString(), null);
                }

                if (!p_lstYbdiagList.Contains(dr["ybdiag"].ToString().Trim()))
                {
                    p_lstYbdiagList.Add(dr["ybdiag"].ToString().Trim());
                }

                // Every checked recipe id, duplicates kept, is later sent to the CM-times and
                // medicine-store queries.
                p_strOutpatrecipeidList.Add(dr["outpatrecipeid_chr"].ToString());

                if (!p_lstPayTypeList.Contains(dr["paytypename_vchr"].ToString()))
                {
                    p_lstPayTypeList.Add(dr["paytypename_vchr"].ToString());
                }

                // 存储长期慢病注册类型和数据
                string registertypeid = dr["registertypeid_chr"].ToString().Trim();
                if (!dicRegistertypeidCache.ContainsKey(registertypeid))
                {
                    dicRegistertypeidCache.Add(registertypeid, new List<string>());
                }

                // i is the index among checked items, not among list items. For example, with the
                // header and the next two prescriptions checked, the first prescription is
                // labelled 第2行.
                dicRegistertypeidCache[registertypeid].Add("第" + Convert.ToString(i + 1) + "行：" + dr["outpatrecipeid_chr"].ToString().Substring(8));
            }

            // 能医院的病人身份验证只给出警告。
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.能医院)
            {
                if (p_lstPayTypeList.Count > 1)
                {
                    string p_strPayType = string.Empty;
                    foreach (string p_strTmpPayType in p_lstPayTypeList)
                    {
                        p_strPayType += p_strTmpPayType + "、";
                    }
                    // Removes the trailing separator, so "A、B、" becomes "A、B".
                    p_strPayType = p_strPayType.TrimEnd("、".ToCharArray());

                    if (MessageBox.Show("所要合并收费的处方中存在不同的病人身份(" + p_strPayType + "), 是否继续？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }
            }

            // Every checked prescription has to share one diagdr_chr value.
            if (hasDept.Count > 1)
            {
                MessageBox.Show("只能合并同一医师开具的处方, 请重新选择。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Under the 长期慢病 derive version, mixed pay types are a hard error rather than a
            // warning, and the diagnosis and register type rules below also apply.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.长期慢病))
            {
                if (p_lstPayTypeList.Count > 1)
                {
                    string p_strPayType = string.Empty;
                    foreach (string p_strTmpPayType in p_lstPayTypeList)
                    {
                        p_strPayType += p_strTmpPayType + "、";
                    }
                    p_strPayType = p_strPayType.TrimEnd("、".ToCharArray());

                    MessageBox.Show("所要合并收费的处方中存在不同的病人身份(" + p_strPayType + ")，不能继续合并收费，请重新选择。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A row with a blank insurance diagnosis and a row with a special one give two
                // entries; the blank one is shown as 普通医保诊断.
                if (p_lstYbdiagList.Count > 1)
                {
                    string p_strYbdiag = string.Empty;
                    foreach (string p_strTmpYbdiag in p_lstYbdiagList)
                    {
                        string p_strDiagName = (p_strTmpYbdiag == string.Empty ? "普通医保诊断" : p_strTmpYbdiag);
                        p_strYbdiag += p_strDiagName + "、";
                    }
                    p_strYbdiag = p_strYbdiag.TrimEnd("、".ToCharArray());

                    MessageBox.Show("所要合并收费的处方中存在普通医保诊断与医保特病诊断或不同的医保特病诊断(" + p_strYbdiag + ")，不能继续合并收费，请重新选择。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A prescription of type c_strObdatixTbRegisterType can only be merged with others
                // of the same type. Two or more distinct register types, one of them that type,
                // block the merge.
                if (dicRegistertypeidCache.Keys.Count > 1 && dicRegistertypeidCache.ContainsKey(c_strObdatixTbRegisterType))
                {
                    string p_strMsg = "处方【{0}】为特病鉴定处方，不能与其他处方合并收费。";
                    string p_strPrescriptionInfo = string.Empty;
                    //拼接处方信息。
                    foreach (string p_str in dicRegistertypeidCache[c_strObdatixTbRegisterType])
                    {
                        p_strPrescriptionInfo += p_str + "、";
                    }
                    // The message lists every checked row of that type by its row label.
                    p_strMsg = String.Format(p_strMsg, p_strPrescriptionInfo.TrimEnd("、".ToCharArray()));

                    clsMessageBox.Show(p_strMsg);
                    return;
                }
            }
            //合并中药处方副数必须一致
            Inf_clsSvc_OPCharge_Query p_objServiceQuery3 = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
            bool IsFalse = false;
            // The service sets IsFalse when the listed prescriptions differ in dose count; the
            // message then uses the count of all checked recipe ids.
            p_objServiceQuery3.m_lngCheckCMTimes(p_strOutpatrecipeidList, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref IsFalse);
            if (IsFalse == true)
            {
                MessageBox.Show(p_strOutpatrecipeidList.Count.ToString() + "张中药处方里存在不同的副数，请检查。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //绿通处方不能与其它处方合并
            if (commonFlag > 0 && greenFlag > 0)
            {
                MessageBox.Show("绿通处方（红色）不能与其它处方合并收费, 请重新选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //获取所选处方涉及的药房
            List<string> p_strOutPatList = null;
            // The loop returns when both flags are set, so at most one of these calls runs. It
            // passes 1 for status 4 rows and 0 for status 1 rows.
            if (inFlag)
            {
                p_objServiceQuery3.m_lngGetUnionRecipeMedStore(p_strOutpatrecipeidList, 1, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strOutPatList);
            }
            if (outFlag)
            {
                p_objServiceQuery3.m_lngGetUnionRecipeMedStore(p_strOutpatrecipeidList, 0, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strOutPatList);
            }
            //参数0322不为1时，不同药房的处方不能合并
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0322", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1")
            {
                if (p_strOutPatList != null && p_strOutPatList.Count > 1)
                {
                    MessageBox.Show("合并处方不能存在2个以上药房！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Copies the collected rows in checked order for the caller.
            this.objDR = (DataRow[])_CityCol.ToArray(typeof(DataRow));
            // Setting DialogResult on a modal form closes it and returns OK from ShowDialog.
            this.DialogResult = DialogResult.OK;
            #endregion
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // objDR stays null, so the caller has no rows to charge.
            this.Close();
        }
        private void lvRecList_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 根据支付方式判断是否可以合并
        /// </summary>
        /// <param name="p_strPayTypeID"></param>
        /// <returns></returns>
        private bool m_mthCheckCanMerge(string p_strPayTypeID)
        {
            bool flag = false;

            // A null or empty pay type id is never treated as green.
            if (string.IsNullOrEmpty(p_strPayTypeID))
                return flag;

            if (this.m_strGreenFlagArr != null && this.m_strGreenFlagArr.Length > 0)
            {
                for (int i = 0; i < this.m_strGreenFlagArr.Length; i++)
                {
                    // Both sides are trimmed before comparing, so " A" matches "A ". The loop
                    // keeps going after a match, but the result stays true.
                    if (p_strPayTypeID.Trim().CompareTo(this.m_strGreenFlagArr[i].ToString().Trim()) == 0)
                        flag = true;
                }
            }
            return flag;
        }

        public bool HypeTestChargeEnabledValidate
        {
            set
            {
                // Write-only; this is the only place that enables the skin-test check.
                this.m_blnHypeTestChargeEnabledValidate = value;
            }
        }

        /// <summary>
        /// 是否允许交费
        /// </summary>
        /// <param name="p_strOutPatientId"></param>
        /// <returns></returns>
        private bool m_blnHypeTestChargeEnabled(string p_strOutPatientId)
        {
            // Starts true, so the prescription passes when the check is off and also when the
            // service call throws.
            bool result = true;
            if (this.m_blnHypeTestChargeEnabledValidate)
            {
                Inf_clsSvc_OPCharge_Query _CityService = null;
                try
                {
                    _CityService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                    // Uses the global hjalriria id, not m_strHjalririaId.
                    result = _CityService.m_blnHypeTestChargeEnabled(p_strOutPatientId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    clsLogText _Log = new clsLogText();
                    _Log.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (null != _CityService)
                    {
                        _CityService = null;
                    }
                }
            }
            return result;
        }

        private void lvRecList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection change can fire with nothing selected, for example while the selection
            // moves; there is nothing to show then.
            if (this.lvRecList.SelectedItems.Count == 0)
                return;
            // Header items have a null Tag and do nothing when selected.
            if (this.lvRecList.SelectedItems[0].Tag != null)
            {
                DataRow rowTag = this.lvRecList.SelectedItems[0].Tag as DataRow;
                // Selecting an item flips its check, so selecting a checked prescription unchecks
                // it.
                this.lvRecList.SelectedItems[0].Checked = !this.lvRecList.SelectedItems[0].Checked;
                // Passes the row's own pstauts_int so m_mthShow picks the matching query flag.
                this.m_mthShow(rowTag["outpatrecipeid_chr"].ToString(), rowTag["pstauts_int"].ToString());
                return;
            }
        }

        private void m_mthShow(string p_strRecipeID, string p_strFlag)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Cleared first so only the selected prescription's rows are shown.
                this.dtgItem.Rows.Clear();
                object[] temp;
                // Status "1" turns isfenjiandan on for detail queries 1, 2 and 6; the order query
                // receives the opposite value.
                bool isfenjiandan = p_strFlag == "1" ? true : false;
                decimal total = 0;
                DataRow dr = null;
                string[] strArr = null;
                DataTable p_objDataTable = null;
                Inf_clsSvc_OPCharge_Query _InfCharge = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                // Each of the four queries adds rows only when it returns a positive value. Their
                // rows are appended in this order: detail 1, detail 2, orders, then surgery and
                // anaesthesia charges.
                if (_InfCharge.m_mthFindRecipeDetail1(null, p_strRecipeID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objDataTable, isfenjiandan, false) > 0)
                {
                    for (int i = 0; i < p_objDataTable.Rows.Count; i++)
                    {
                        dr = p_objDataTable.Rows[i];
                        strArr = new string[5];
                        strArr[0] = dr["itemname_vchr"].ToString().Trim();
                        strArr[1] = dr["itemspec_vchr"].ToString().Trim();
                        strArr[2] = dr["tolqty_dec"].ToString().Trim();
                        strArr[3] = dr["unitprice_mny"].ToString().Trim();
                        strArr[4] = dr["tolprice_mny"].ToString().Trim();
                        // The running total is parsed back from the trimmed amount string with
                        // m_decConvertObjToDecimal.
                        total += Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(strArr[4]);
                        temp = strArr;
                        this.dtgItem.Rows.Add(temp);
                    }
                }

                if (_InfCharge.m_mthFindRecipeDetail2(null, p_strRecipeID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objDataTable, isfenjiandan, false) > 0)
                {
                    for (int i = 0; i < p_objDataTable.Rows.Count; i++)
                    {
                        dr = p_objDataTable.Rows[i];
                        strArr = new string[5];
                        strArr[0] = dr["itemname"].ToString().Trim();
                        strArr[1] = dr["dec"].ToString().Trim();
                        // Quantity is times multiplied by min_qty_dec; for example 3 and 2.5 give
                        // 7.5.
                        strArr[2] = Convert.ToString(Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(dr["times"]) * Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(dr["min_qty_dec"]));
                        strArr[3] = dr["price"].ToString().Trim();
                        strArr[4] = dr["summoney"].ToString().Trim();
                        total += Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(strArr[4]);
                        temp = strArr;
                        this.dtgItem.Rows.Add(temp);
                    }
                }
                if (_InfCharge.m_mthFindRecipeDetailOrder(p_strRecipeID, !isfenjiandan, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objDataTable) > 0)
                {
                    for (int i = 0; i < p_objDataTable.Rows.Count; i++)
                    {
                        dr = p_objDataTable.Rows[i];
                        strArr = new string[5];
                        strArr[0] = dr["orderdicname_vchr"].ToString().Trim();
                        strArr[1] = dr["spec_vchr"].ToString().Trim();
                        strArr[2] = dr["qty_dec"].ToString();
                        strArr[3] = dr["pricemny_dec"].ToString().Trim();
                        strArr[4] = dr["totalmny_dec"].ToString().Trim();
                        total += Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(strArr[4]);
                        temp = strArr;
                        this.dtgItem.Rows.Add(temp);
                    }
                }

                //查询手麻收入费用
                if (_InfCharge.m_mthFindRecipeDetail6(null, p_strRecipeID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objDataTable, isfenjiandan) > 0)
                {
                    for (int i = 0; i < p_objDataTable.Rows.Count; i++)
                    {
                        dr = p_objDataTable.Rows[i];
                        strArr = new string[5];
                        strArr[0] = dr["itemname"].ToString().Trim();
                        strArr[1] = dr["dec"].ToString().Trim();
                        strArr[2] = dr["quantity"].ToString();
                        strArr[3] = dr["price"].ToString().Trim();
                        strArr[4] = dr["summoney"].ToString().Trim();
                        total += Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(strArr[4]);
                        temp = strArr;
                        this.dtgItem.Rows.Add(temp);
                    }
                }

                // The total row is added only when the sum is positive. For example, items of 12.5
                // and 7 give "￥19.50"; a zero or negative sum adds no row.
                if (total > 0)
                {
                    strArr = new string[5];
                    strArr[0] = "          ---合计---";
                    strArr[1] = "";
                    strArr[2] = "";
                    strArr[3] = "";
                    strArr[4] = "￥" + total.ToString("0.00");
                    temp = strArr;
                    // Rows.Add returns the new row's index, which is used to colour that row red.
                    int i = this.dtgItem.Rows.Add(temp);
                    this.dtgItem.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
            }
            finally
            {
                // Restores the cursor even if a query throws.
                this.Cursor = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the container's components before the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with the 392-wide list on the left and the grid from x 410. It also
        /// wires the Load, KeyDown, list selection, chkAll and button handlers that the rest of the
        /// form depends on.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtgItem = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lvRecList = new jalmeDor.Base.Control.UCListViewEx();
            this.ColumnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.pnlBottom = new jalmeDor.Base.Control.UCPanelEx();
            this.chkAll = new jalmeDor.Base.Control.UCCheckBoxEx();
            this.btnCancel = new jalmeDor.Base.Control.UCButtonEx();
            this.btnOK = new jalmeDor.Base.Control.UCButtonEx();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStandard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtgItem)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgItem
            // 
            this.dtgItem.AllowUserToAddRows = false;
            this.dtgItem.AllowUserToDeleteRows = false;
            this.dtgItem.AllowUserToResizeRows = false;
            this.dtgItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgItem.BackgroundColor = System.Drawing.Color.White;
            this.dtgItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgItem.ColumnHeadersHeight = 26;
            this.dtgItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItemName,
            this.colStandard,
            this.colAmount,
            this.colPrice,
            this.colTotal});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Snow;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Snow;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgItem.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dtgItem.EnableHeadersVisualStyles = false;
            this.dtgItem.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.dtgItem.Location = new System.Drawing.Point(410, 8);
            this.dtgItem.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.dtgItem.MultiSelect = false;
            this.dtgItem.Name = "dtgItem";
            this.dtgItem.OutSideBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.dtgItem.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgItem.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgItem.RowHeadersVisible = false;
            this.dtgItem.RowHeadersWidth = 51;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dtgItem.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dtgItem.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtgItem.RowTemplate.Height = 23;
            this.dtgItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgItem.ShowCellErrors = false;
            this.dtgItem.ShowCellToolTips = false;
            this.dtgItem.ShowEditingIcon = false;
            this.dtgItem.ShowRowErrors = false;
            this.dtgItem.Size = new System.Drawing.Size(672, 598);
            this.dtgItem.TabIndex = 112;
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.dtgItem);
            this.pnlContent.Controls.Add(this.lvRecList);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(1, 33);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(1090, 674);
            this.pnlContent.TabIndex = 0;
            // 
            // lvRecList
            // 
            this.lvRecList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvRecList.BackColor = System.Drawing.Color.White;
            this.lvRecList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvRecList.CheckBoxes = true;
            this.lvRecList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader3,
            this.columnHeader1,
            this.columnHeader2});
            this.lvRecList.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lvRecList.FullRowSelect = true;
            this.lvRecList.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.lvRecList.GridLines = true;
            this.lvRecList.HeaderBackColor = System.Drawing.Color.White;
            this.lvRecList.HideSelection = false;
            this.lvRecList.ItemSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
            this.lvRecList.Location = new System.Drawing.Point(8, 8);
            this.lvRecList.Name = "lvRecList";
            this.lvRecList.OutSideBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.lvRecList.OwnerDraw = true;
            this.lvRecList.Size = new System.Drawing.Size(392, 598);
            this.lvRecList.TabIndex = 0;
            this.lvRecList.UseCompatibleStateImageBehavior = false;
            this.lvRecList.View = System.Windows.Forms.View.Details;
            this.lvRecList.SelectedIndexChanged += new System.EventHandler(this.lvRecList_SelectedIndexChanged);
            this.lvRecList.Click += new System.EventHandler(this.lvRecList_Click);
            // 
            // ColumnHeader3
            // 
            this.ColumnHeader3.Text = "全选";
            this.ColumnHeader3.Width = 40;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "处方号";
            this.columnHeader2.Width = 310;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(241)))), ((int)(((byte)(242)))));
            this.pnlBottom.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.pnlBottom.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.pnlBottom.Controls.Add(this.chkAll);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(1, 649);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1090, 58);
            this.pnlBottom.TabIndex = 2;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.BackColor = System.Drawing.Color.Transparent;
            this.chkAll.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.chkAll.Location = new System.Drawing.Point(368, 22);
            this.chkAll.Name = "chkAll";
            this.chkAll.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.chkAll.Size = new System.Drawing.Size(66, 27);
            this.chkAll.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.chkAll.TabIndex = 0;
            this.chkAll.Text = "全选";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.Visible = false;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnCancel.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.btnCancel.ConerRadius = 5;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnCancel.ImageNameDefalut = "";
            this.btnCancel.ImageNameMouseMove = "";
            this.btnCancel.IsRadius = true;
            this.btnCancel.IsShowRect = true;
            this.btnCancel.Location = new System.Drawing.Point(990, 12);
            this.btnCancel.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnCancel.RectWidth = 1;
            this.btnCancel.Size = new System.Drawing.Size(88, 34);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "取消 Esc";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnOK.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Blue;
            this.btnOK.ConerRadius = 5;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.ImageNameDefalut = "";
            this.btnOK.ImageNameMouseMove = "";
            this.btnOK.IsRadius = true;
            this.btnOK.IsShowRect = true;
            this.btnOK.Location = new System.Drawing.Point(890, 12);
            this.btnOK.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnOK.Name = "btnOK";
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.btnOK.RectWidth = 1;
            this.btnOK.Size = new System.Drawing.Size(88, 34);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "确定 F5";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // colItemName
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.colItemName.DefaultCellStyle = dataGridViewCellStyle5;
            this.colItemName.HeaderText = "项目名称";
            this.colItemName.MinimumWidth = 6;
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.Width = 260;
            // 
            // colStandard
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.colStandard.DefaultCellStyle = dataGridViewCellStyle6;
            this.colStandard.HeaderText = "规格";
            this.colStandard.MinimumWidth = 6;
            this.colStandard.Name = "colStandard";
            this.colStandard.ReadOnly = true;
            this.colStandard.Width = 148;
            // 
            // colAmount
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.colAmount.DefaultCellStyle = dataGridViewCellStyle7;
            this.colAmount.HeaderText = "数量";
            this.colAmount.MinimumWidth = 6;
            this.colAmount.Name = "colAmount";
            this.colAmount.ReadOnly = true;
            this.colAmount.Width = 78;
            // 
            // colPrice
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.colPrice.DefaultCellStyle = dataGridViewCellStyle8;
            this.colPrice.HeaderText = "单价";
            this.colPrice.MinimumWidth = 6;
            this.colPrice.Name = "colPrice";
            this.colPrice.ReadOnly = true;
            this.colPrice.Width = 72;
            // 
            // colTotal
            // 
            this.colTotal.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.colTotal.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTotal.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.colTotal.DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
            this.colTotal.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.colTotal.HeaderText = "金额";
            this.colTotal.MinimumWidth = 6;
            this.colTotal.Name = "colTotal";
            this.colTotal.ReadOnly = true;
            this.colTotal.Width = 110;
            // 
            // frmOPUnionRecipe
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1092, 708);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlContent);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1920, 1030);
            this.MinimumSize = new System.Drawing.Size(32, 50);
            this.Name = "frmOPUnionRecipe";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.Text = "选择多张处方结算";
            this.Load += new System.EventHandler(this.frmOPUnionRecipe_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOPUnionRecipe_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dtgItem)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
