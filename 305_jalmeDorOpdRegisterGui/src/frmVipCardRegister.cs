/*
 * Registers, updates or cancels a patient's VIP card and chooses which charge classes the card
 * covers. On load, m_blnSetVipCardInfo calls a support service for the card record, the assigned
 * classes, the unassigned classes and the unit list, then fills the fields and binds the two class
 * lists through m_mthDataBind. Each list view's Tag holds its whole DataTable and each item's Tag
 * holds its DataRow. m_mthMove, the filter handlers and m_blnSave all depend on that pairing.
 * Saving checks the inputs and whether the card number is already in use before calling the update
 * service. Cancelling first requires a zero account balance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// VIP卡登记
    /// </summary>
    public partial class frmVipCardRegister : Form
    {
        /// <summary>
        /// Patient key set by the constructor and passed to every service call and to the recharge
        /// dialog.
        /// </summary>
        private string m_strPatientId = string.Empty;
        /// <summary>
        /// Stays 0 until an action succeeds: a successful save sets 1 and a successful cancel sets
        /// -1, and the last one wins.
        /// </summary>
        private int m_intRegisterResult = 0;
        /// <summary>
        /// VIP卡登记结果
        /// </summary>
        public int RegisterResult
        {
            get
            {
                return m_intRegisterResult;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="p_strPatientId">病人Id</param>
        public frmVipCardRegister(string p_strPatientId)
        {
            InitializeComponent();

            m_strPatientId = p_strPatientId;
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmVipCardRegister_Load(object sender, EventArgs e)
        {
            // One sorter instance is shared by both lists, so each Sort call in m_mthDataBind and
            // m_mthMove orders items the same way.
            LisvViewClassSorter lvsSorter = new LisvViewClassSorter();
            lsvClass_NoAssign.ListViewItemSorter = lvsSorter;
            lsvClass_Assign.ListViewItemSorter = lvsSorter;

            bool blnRes = false;
            // Hiding the progress bar in finally keeps it from staying open if loading throws.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在获取VIP病人，请稍候...");
            try
            {
                blnRes = m_blnSetVipCardInfo(m_strPatientId);
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
            // A false return closes the form at once, leaving RegisterResult at 0. An exception is
            // not caught here and propagates after the progress bar is hidden.
            if (blnRes == false)
            {
                clsMessageBox.Show("获取VIP病人失败，请重试。");

                this.Close();
            }
        }

        /// <summary>
        /// 获取VIP病人的缴费分类设定
        /// </summary>
        /// <param name="p_strPatientId">病人Id</param>
        private bool m_blnSetVipCardInfo(string p_strPatientId)
        {
            // Clearing first keeps a reload from adding to items that are already listed.
            lsvClass_NoAssign.Items.Clear();
            lsvClass_Assign.Items.Clear();

            DataTable dtbVipCard = null;    // VIP病人信息
            DataTable dtbVipClass = null;   // 已设定的缴费分类信息

            // The three service calls run in order. The first negative result returns false before
            // any field or list is filled, so a failed load shows only empty lists.
            Inf_clsVipCardRegister_SupportSvc objSvc = clsServiceProxyFactory.Create<Inf_clsVipCardRegister_SupportSvc>();

            // 准备数据并绑定
            long lngRes = objSvc.m_lngGetVipCardInfo(p_strPatientId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbVipCard, out dtbVipClass);
            // Only negative codes count as failure; zero or positive results are accepted.
            if (lngRes < 0)
            {
                if (objSvc != null) objSvc = null;

                return false;
            }

            DataTable dtbNoAssignClass = null;  // 未设定的缴费分类信息
            lngRes = objSvc.m_lngGetNotAssignChargeClass(p_strPatientId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbNoAssignClass);
            if (lngRes < 0)
            {
                if (objSvc != null) objSvc = null;

                return false;
            }

            // 是否院内企业单位职工信用单位
            DataTable dtbUnit = null;
            lngRes = objSvc.m_lngGetUnit(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbUnit);

            if (objSvc != null) objSvc = null;

            if (lngRes < 0)
            {
                return false;
            }

            // With a null unit table the picker gets no columns or data source. It is then bound
            // to unitid_vchr as value and unitname_vchr as display, filterable by ID, name and
            // pinyin code.
            if (dtbUnit != null)
            {
                #region 初始化ctlTextBoxItemSelected

                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] filterColumns = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[3];
                filterColumns[0] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("unitid_vchr", "单位ID", 60);
                filterColumns[1] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("unitname_vchr", "单位名称", 200);
                filterColumns[2] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_vchr", "拼音码", 70);
                this.tbisUnit.Columns.AddRange(filterColumns);
                this.tbisUnit.ValueMember = "unitid_vchr";
                this.tbisUnit.DisplayMember = "unitname_vchr";
                this.tbisUnit.DataSource = dtbUnit;
                this.tbisUnit.IsEnterShow = true;
                #endregion
            }

            // Stays "0" when no card row comes back, which is the state for a new registration.
            txtBalance.Text = "0";
            // Only the first row is read. When a card exists, the form switches to update mode
            // further down.
            if (dtbVipCard != null && dtbVipCard.Rows.Count > 0)
            {
                DataRow drow = dtbVipCard.Rows[0];

                txtPatientCard.Text = drow["patientcardid_chr"].ToString().Trim();
                txtPatientName.Text = drow["patientname_vchr"].ToString().Trim();
                txtPayType.Text = drow["paytypename_vchr"].ToString().Trim();

                txtVipCardNo.Text = drow["vipcardno_vchr"].ToString().Trim();
                // Flags arrive as text; only "1" counts as true, so any other value, including an
                // empty one, reads as false.
                chkIsRegFree.Checked = drow["isregfree_int"].ToString().Trim() == "1";
                chkIsStop.Checked = drow["isstop_int"].ToString().Trim() == "1";

                txtBalance.Text = drow["balance_mny"].ToString().Trim();
                // Assigned classes with isyb_int "1": rdbAssign is unchecked and disabled, and
                // neither radio is checked by this code, so the user must choose rdbAll before
                // saving. Assigned without that flag: rdbAssign is checked, which enables gpbClass
                // through its handler. Not assigned: rdbAll is checked and the assigned list is
                // emptied.
                if (drow["isassignchargeclass_int"].ToString().Trim() == "1")
                {
                    if (drow["isyb_int"].ToString().Trim() == "1")
                    {
                        rdbAssign.Checked = false;
                        rdbAssign.Enabled = false;
                        if (dtbVipClass != null)
                        {
                            // AcceptChanges after Clear leaves the table empty with no pending row
                            // states, so the later bind lists nothing in the assigned view.
                            dtbVipClass.Rows.Clear();
                            dtbVipClass.AcceptChanges();
                        }

                    }
                    else
                    {
                        rdbAssign.Checked = true;
                    }
                    
                }
                else
                {
                    rdbAll.Checked = true;
                    if (dtbVipClass != null)
                    {
                        dtbVipClass.Rows.Clear();
                        dtbVipClass.AcceptChanges();
                    }
                }

                tbisUnit.SelectedValue = drow["unitid_vchr"].ToString().Trim();
                tbisUnit.SelectedText = drow["unitname_vchr"].ToString().Trim();

                // The button text marks the mode and is spliced into the progress and result
                // messages, for example "正在更新VIP病人".
                btnRegister.Text = "更新";
                btnCancel.Enabled = true;
                btnRecharge.Enabled = true;
            }

            // A null table is replaced by an empty three-column one. This gives both lists a
            // DataTable in Tag after a successful load, which the filters, m_mthMove and m_blnSave
            // read.
            if (dtbVipClass == null)// 已设定的缴费分类表
            {
                dtbVipClass = m_mthCreateDaraTable();
            }
            m_mthDataBind(lsvClass_Assign, dtbVipClass.DefaultView);

            if (dtbNoAssignClass == null)// 未设定的缴费分类表
            {
                dtbNoAssignClass = m_mthCreateDaraTable();
            }
            m_mthDataBind(lsvClass_NoAssign, dtbNoAssignClass.DefaultView);

            return true;
        }

        /// <summary>
        /// 登记或更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Checks run in order. The first one that fails shows its message and nothing is
            // saved.
            if (txtVipCardNo.Text.Trim() == "")
            {
                clsMessageBox.Show("VIP卡号不能为空。");

                txtVipCardNo.Focus();
            }
            else if (!rdbAll.Checked && !rdbAssign.Checked)
            {
                clsMessageBox.Show("请选择“全部缴费分类”或“指定缴费分类”。");
            }
            else if (string.IsNullOrEmpty(tbisUnit.SelectedValue) || string.IsNullOrEmpty(tbisUnit.Text))
            {
                clsMessageBox.Show("请选择企业单位。");

                tbisUnit.Focus();
            }
            else
            {
                #region 验证VIP卡号是否已被使用

                bool blnExists = false;
                // The patient id goes with the card number, so the service can tell whose card the
                // number is being checked for.
                Inf_clsVipCardRegister_SupportSvc objSvc = clsServiceProxyFactory.Create<Inf_clsVipCardRegister_SupportSvc>();
                long lngRes = objSvc.m_lngCheckVIPCardNo(m_strPatientId, txtVipCardNo.Text.Trim(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out blnExists);
                objSvc = null;

                // A service failure and a number already in use both stop here, before m_blnSave
                // runs.
                if (lngRes < 0)
                {
                    clsMessageBox.Show("验证VIP卡号是否已被使用失败，请重试。");

                    btnRegister.Focus();
                    return;
                }
                else if (blnExists == true)
                {
                    clsMessageBox.Show("VIP卡号已被使用，请换一个VIP卡号。");

                    txtVipCardNo.Focus();
                    txtVipCardNo.SelectAll();

                    return;
                }
                #endregion

                bool blnRes = false;
                jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在" + btnRegister.Text + "VIP病人，请稍候...");
                try
                {
                    blnRes = m_blnSave();
                }
                finally
                {
                    jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                }

                if (blnRes == false)
                {
                    clsMessageBox.Show(btnRegister.Text + "VIP病人失败，请重试。");
                }
                else
                {
                    clsMessageBox.Show(btnRegister.Text + "VIP病人成功。");

                    // Puts the form into the same update mode that loading an existing card sets
                    // up.
                    btnRegister.Text = "更新";
                    btnCancel.Enabled = true;
                    btnRecharge.Enabled = true;
                    m_intRegisterResult = 1;
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private bool m_blnSave()
        {
            // Control values are read once, so the saved data matches what the form showed when
            // the save started.
            string strVIPCardNo = txtVipCardNo.Text.Trim();             // VIP卡号
            bool blnIsRegFree = chkIsRegFree.Checked;                   // 是否免挂号费
            bool blnIsStop = chkIsStop.Checked;                         // 是否暂停使用
            bool blnIsAssignChargeClass = rdbAssign.Checked;            // 是否已指定缴费分类

            List<string> lstTypeId = new List<string>();
            // Ids come from the Tag table's rows, not from its filtered view, so rows hidden by a
            // search text are still saved. Blank ids are skipped and repeats are dropped: rows
            // "A", "A", " ", "B" give [A, B].
            if (blnIsAssignChargeClass && lsvClass_Assign.Tag != null)
            {
                DataTable dtbClassAssign = lsvClass_Assign.Tag as DataTable;
                foreach (DataRow drow in dtbClassAssign.Rows)
                {
                    string strTypeId = drow["typeid_chr"].ToString().Trim();
                    if (strTypeId != "" && !lstTypeId.Contains(strTypeId))
                    {
                        lstTypeId.Add(strTypeId);
                    }
                }
            }

            #region 注册单位信息
            // Already checked as non-empty by btnRegister_Click before this method is reached.
            string strUnitId = this.tbisUnit.SelectedValue;
            #endregion
            
            #region 保存VIP卡信息
            Inf_clsVipCardRegister_UpdateSvc objSvc = clsServiceProxyFactory.Create<Inf_clsVipCardRegister_UpdateSvc>();
            long lngRes = objSvc.m_lngSaveVipCardInfo(
                m_strPatientId,
                strVIPCardNo,
                blnIsRegFree,
                blnIsStop,
                blnIsAssignChargeClass,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR,
                strUnitId,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                lstTypeId);
            objSvc = null;

            // On a failed save the class lists are left untouched.
            if (lngRes < 0)
            {
                return false;
            }
            #endregion

            // After saving "all classes", every item currently listed as assigned is moved back to
            // the unassigned list, so the screen matches what was stored.
            if (!blnIsAssignChargeClass)
            {
                // 将分类从已设定的列表中移除到未设定列表中
                m_mthMove(lsvClass_Assign, lsvClass_NoAssign, true);
            }

            return true;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only the selected items move, so at least one must be selected.
            if (lsvClass_NoAssign.SelectedItems.Count == 0)
            {
                clsMessageBox.Show("请在未设定的缴费分类列表中选择要添加的缴费分类。");

                lsvClass_NoAssign.Focus();
            }
            else
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在添加缴费分类，请稍候...");
                try
                {
                    // 将分类从未设定的列表中移除到已设定列表中
                    m_mthMove(lsvClass_NoAssign, lsvClass_Assign, false);
                }
                finally
                {
                    jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                }
            }
        }

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lsvClass_Assign.SelectedItems.Count == 0)
            {
                clsMessageBox.Show("请在已设定的缴费分类列表中选择要移除的缴费分类。");

                lsvClass_Assign.Focus();
            }
            else
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在移除缴费分类，请稍候...");
                try
                {
                    // 将分类从已设定的列表中移除到未设定列表中
                    m_mthMove(lsvClass_Assign, lsvClass_NoAssign, false);
                }
                finally
                {
                    jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                }
            }
        }

        /// <summary>
        /// 全部分类单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios sit in panel4, so checking one unchecks the other. Each handler acts
            // only when its own radio becomes checked and sets gpbClass, which starts disabled.
            if (rdbAll.Checked)
            {
                gpbClass.Enabled = false;
            }
        }

        /// <summary>
        /// 指定分类单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbAssign_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbAssign.Checked)
            {
                gpbClass.Enabled = true;
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 取消VIP病人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Choosing Cancel in the confirmation leaves everything unchanged.
            if (clsMessageBox.Show("确定取消该VIP病人?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            #region 判断账户余额
            decimal dcmBalance = 0;
            Inf_clsVipCardBankRecharge_SupportSvc _SupportSvc = clsServiceProxyFactory.Create<Inf_clsVipCardBankRecharge_SupportSvc>();
            long lngBalanceRes = _SupportSvc.m_lngGetVipBankBalance(this.m_strPatientId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dcmBalance);
            _SupportSvc= null;
            // This call counts zero as a failure too, unlike the "< 0" checks used for the other
            // services.
            if (lngBalanceRes <= 0)
            {
                clsMessageBox.Show("获取账户余额失败，请重试。");
                return;
            }
            // Any non-zero balance, positive or negative, blocks the cancel.
            if (dcmBalance != 0)
            {
                clsMessageBox.Show("病VIP病人存在账户余额，不能取消。");
                return;
            }
            #endregion

            bool blnRes = false;
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在取消VIP病人登记，请稍候...");
            try
            {
                blnRes = this.m_blnCancelVIP();
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
            if (blnRes == false)
            {
                clsMessageBox.Show("取消VIP病人登记失败，请重试。");
            }
            else
            {
                clsMessageBox.Show("取消VIP病人登记成功。");

                // Only the mode and the balance are reset; the card number, flags and class lists
                // keep what they showed.
                btnRegister.Text = "登记";
                txtBalance.Text = "0";
                btnCancel.Enabled = false;
                btnRecharge.Enabled = false;
                m_intRegisterResult = -1;
            }
        }

        /// <summary>
        /// 取消该病人的VIP登记
        /// </summary>
        private bool m_blnCancelVIP()
        {
            // A negative result is failure; any other result is reported as success.
            Inf_clsVipCardRegister_UpdateSvc objSvc = clsServiceProxyFactory.Create<Inf_clsVipCardRegister_UpdateSvc>();
            long lngRes = objSvc.m_lngCancelVipCardInfo(m_strPatientId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objSvc = null;
            if (lngRes < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 过滤未分配类别列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFilter_NotAssign_TextChanged(object sender, EventArgs e)
        {
            if (lsvClass_NoAssign.Tag != null)
            {
                DataTable dtbClassNoAssign = lsvClass_NoAssign.Tag as DataTable;
                // The trimmed, escaped text becomes a prefix match on the name or the pinyin code.
                // "AB" gives "typename_vchr like 'AB%' or pycode_vchr like 'AB%'". Rebinding
                // rebuilds the items from the filtered view, while Tag keeps the whole table.
                string strFilter = m_strEscapeLikeValue(txtFilter_NotAssign.Text.Trim());
                dtbClassNoAssign.DefaultView.RowFilter = "typename_vchr like '" + strFilter + "%'"
                    + " or pycode_vchr like '" + strFilter + "%'";

                m_mthDataBind(lsvClass_NoAssign, dtbClassNoAssign.DefaultView);
            }
        }

        /// <summary>
        /// 过滤已分配类别列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFilter_Assign_TextChanged(object sender, EventArgs e)
        {
            if (lsvClass_Assign.Tag != null)
            {
                DataTable dtbClassAssign = lsvClass_Assign.Tag as DataTable;
                string strFilter = m_strEscapeLikeValue(txtFilter_Assign.Text.Trim());
                dtbClassAssign.DefaultView.RowFilter = "typename_vchr like '" + strFilter + "%'"
                     + " or pycode_vchr like '" + strFilter + "%'";

                m_mthDataBind(lsvClass_Assign, dtbClassAssign.DefaultView);
            }
        }

        /// <summary>
        /// 转义过滤条件中like的值
        /// </summary>
        /// <param name="p_strValue">过滤值</param>
        private static string m_strEscapeLikeValue(string p_strValue)
        {
            // Escapes text for a DataColumn expression LIKE. *, %, [ and ] are wrapped in brackets
            // so they match literally, and a single quote is doubled so it cannot end the string
            // literal. "5%'" becomes "5[%]''".
            StringBuilder sbValue = new StringBuilder();
            foreach (char chrValue in p_strValue)
            {
                if (chrValue == '*' || chrValue == '%' || chrValue == '[' || chrValue == ']')
                {
                    sbValue.Append('[').Append(chrValue).Append(']');
                }
                else if (chrValue == '\'')
                {
                    sbValue.Append("''");
                }
                else
                {
                    sbValue.Append(chrValue);
                }
            }
            return sbValue.ToString();
        }

        /// <summary>
        /// 将已指定的缴费分类于未指定的缴费分类之间迁移
        /// </summary>
        /// <param name="lsvSource">要迁移的Item所在的ListView</param>
        /// <param name="lsvTarget">要迁移的Item将被迁移到去的ListView</param>
        /// <param name="p_blnIsAll">是否全部迁移</param>
        private void m_mthMove(ListView lsvSource, ListView lsvTarget, bool p_blnIsAll)
        {
            // A list with no Tag gets a fresh empty table. Both tables are written back to Tag at
            // the end.
            DataTable dtbSource = lsvSource.Tag as DataTable;
            if (lsvSource.Tag == null)
            {
                dtbSource = m_mthCreateDaraTable();
            }
            DataTable dtbTarget = lsvTarget.Tag as DataTable;
            if (lsvTarget.Tag == null)
            {
                dtbTarget = m_mthCreateDaraTable();
            }

            // Suspends repainting while items move between the lists; EndUpdate below resumes it.
            lsvSource.BeginUpdate();
            lsvTarget.BeginUpdate();

            if (p_blnIsAll)
            {
                foreach (ListViewItem item in lsvSource.Items)
                {
                    // The row's values are copied into a new row of the target table and the
                    // source row is removed. The same ListViewItem is then moved, with its Tag
                    // pointed at the new row, so later moves and saves follow it.
                    DataRow drowSource = item.Tag as DataRow;
                    DataRow drowTarget = dtbTarget.NewRow();

                    drowTarget.ItemArray = drowSource.ItemArray;
                    dtbTarget.Rows.Add(drowTarget);

                    dtbSource.Rows.Remove(drowSource);
                    item.Remove();
                    item.Tag = drowTarget;
                    lsvTarget.Items.Add(item);
                }
            }
            else
            {
                foreach (ListViewItem item in lsvSource.SelectedItems)
                {
                    DataRow drowSource = item.Tag as DataRow;
                    DataRow drowTarget = dtbTarget.NewRow();

                    drowTarget.ItemArray = drowSource.ItemArray;
                    dtbTarget.Rows.Add(drowTarget);

                    dtbSource.Rows.Remove(drowSource);
                    item.Remove();
                    item.Tag = drowTarget;
                    lsvTarget.Items.Add(item);
                }
            }

            // AcceptChanges commits the added and removed rows, so each table keeps only current
            // rows with no pending states.
            dtbSource.AcceptChanges();
            lsvSource.Tag = dtbSource;
            dtbTarget.AcceptChanges();
            lsvTarget.Tag = dtbTarget;

            lsvSource.EndUpdate();
            lsvTarget.EndUpdate();

            // Moved items are appended at the end, so both lists are sorted again.
            lsvSource.Sort();
            lsvTarget.Sort();
        }

        /// <summary>
        /// 创建数据表
        /// </summary>
        private DataTable m_mthCreateDaraTable()
        {
            // Only the three columns read by binding, filtering and saving are created.
            DataTable dtbTemp = new DataTable();
            dtbTemp = new DataTable();
            dtbTemp.Columns.Add("typeid_chr", typeof(string));
            dtbTemp.Columns.Add("typename_vchr", typeof(string));
            dtbTemp.Columns.Add("pycode_vchr", typeof(string));

            return dtbTemp;
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="lsvView"></param>
        /// <param name="dtvView"></param>
        private void m_mthDataBind(ListView lsvView, DataView dtvView)
        {
            // Each row in the view becomes one item: the id as text and the name as a sub-item,
            // with the DataRow in Tag. A null view leaves the list empty and its Tag unchanged.
            lsvView.Items.Clear();
            if (dtvView != null)
            {
                int count = dtvView.Count;
                if (count > 0)
                {
                    ListViewItem[] lvs = new ListViewItem[count];
                    for (int i = 0; i < count; i++)
                    {
                        DataRowView drow = dtvView[i];
                        lvs[i] = new ListViewItem(drow["typeid_chr"].ToString().Trim());
                        lvs[i].SubItems.Add(drow["typename_vchr"].ToString().Trim());
                        lvs[i].Tag = drow.Row;
                    }
                    lsvView.Items.AddRange(lvs);
                }

                // Tag is set to the underlying table rather than the view, so code reading Tag
                // sees every row whatever the filter.
                lsvView.Tag = dtvView.Table;
            }
            lsvView.Sort();
        }
        /// <summary>
        /// VIP账户充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRecharge_Click(object sender, EventArgs e)
        {
            // The dialog is modal. After it closes, the balance box is refreshed from the dialog's
            // VipBankBalance whatever happened inside it.
            frmVipCardBankRecharge objVipCardBank = new frmVipCardBankRecharge(this.m_strPatientId);
            objVipCardBank.ShowDialog();
            txtBalance.Text = objVipCardBank.VipBankBalance.ToString();
        }
    }
}
