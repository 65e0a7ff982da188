/*
 * Code-behind for the patient overdraft setting screen: it wires the designer controls to a
 * clsCtl_OverDraft controller created in CreateController and kept by the base class as
 * objController. Choosing an area puts its id in m_txtArea.Tag, which the query and history
 * handlers read later. The patient pick list filters the controller's m_objOverDraftArr by the
 * status combo. Grid rows carry clsOverDraftVO tags that the set dialog edits, and totals for a
 * row are fetched only when it is selected. Load reads the Derive version flag and a system
 * setting into the two fields and fills the in-hospital status combo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Charge.Assist;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Gui
{
    public partial class frmOverDraft : frmMDI_Child_Base
    {
        /// <summary>
        /// 是否可以设置不限额
        /// </summary>
        internal bool m_blnIsCanNoLimit = false;

        /// <summary>
        /// 病人最大透支模式
        /// </summary>
        internal int m_intOverDraftMode = 0;

        /// <summary>
        /// 构造方法
        /// </summary>
        public frmOverDraft()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 创建控制层对象
        /// </summary>
        public override void CreateController()
        {
            // Every handler below casts objController back to clsCtl_OverDraft, so assigning any
            // other type here makes those casts throw; the form is then handed to the controller
            // through Set_GUI_Apperance.
            this.objController = new clsCtl_OverDraft();
            this.objController.Set_GUI_Apperance(this);
        }

        #region 选科室

        /// <summary>
        /// 列表的头
        /// </summary>
        /// <param name="lvwList"></param>
        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            // Two columns, code and name (60 + 110 wide), fit inside the 190-pixel list, and the
            // header row is hidden.
            lvwList.Columns.Add("科室编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("科室名称", 110, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 190;
        }

        /// <summary>
        /// 获取符合操作员操作的病区所对应住院处病区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="strFindCode">查找码</param>
        /// <param name="lvwList">找到的科室（住院处病区）</param>
        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            clsBIHArea[] objBIHArea;
            // The list is filled only when the call returns a positive result and a non-null
            // array. A positive result with an empty array shows no message: the list stays empty,
            // except for the whole-hjalriria entry in the Derive version.
            long lngRes = ((clsCtl_OverDraft)this.objController).m_lngGetDeptInfo(strFindCode, base.LoginInfo.m_strEmpID, out objBIHArea);
            if (lngRes > 0 && objBIHArea != null)
            {
                int intCount = objBIHArea.Length;
                ListViewItem item = null;
                // The Derive version puts a whole-hjalriria entry ahead of the area list. Its tag
                // is passed on as the area id.
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Derive))
                {
                    item = lvwList.Items.Add("QY");
                    item.SubItems.Add("全院");
                    item.Tag = "0000000";
                }

                // Each item's Tag keeps the area id, which the select handler copies into
                // m_txtArea.Tag for later queries.
                for (int i = 0; i < intCount; i++)
                {
                    item = lvwList.Items.Add(objBIHArea[i].code);
                    item.SubItems.Add(objBIHArea[i].m_strAreaName);
                    item.Tag = objBIHArea[i].m_strAreaID;
                }
            }
            else
            {
                MessageBox.Show("没有可访问科室!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
        /// <summary>
        /// 选中科室后带出病人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="lviSelected"></param>
        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            // A null selection leaves the area box and its Tag unchanged.
            if (lviSelected != null)
            {
                // The patient box is cleared because its choice belonged to the previously chosen
                // area.
                m_txtPatient.Clear();
                // The box shows the name column (SubItems[1]) while Tag keeps the id, so later
                // handlers must read Tag, not Text.
                m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_txtArea.Tag = lviSelected.Tag;
                txtInPatientId.Focus();
                // In the Derive version nothing is loaded on selection; patients come only from
                // the query button or Enter in the in-patient id box, both of which reach
                // m_cmdRefresh_Click.
                if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Derive))
                {
                    ((clsCtl_OverDraft)this.objController).m_mthGetPatientInfo(lviSelected.Tag.ToString());
                }
            }
        }

        #endregion

        #region 选病人

        /// <summary>
        /// 列表的头
        /// </summary>
        /// <param name="lvwList"></param>
        private void m_txtPatient_m_evtInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("床号", 50, HorizontalAlignment.Left);
            lvwList.Columns.Add("姓名", 100, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }
        
        /// <summary>
        /// 找到的病人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="strFindCode">查找码</param>
        /// <param name="lvwList">病人列表</param>
        private void m_txtPatient_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            // Reads the array the controller already holds, so the list reflects the last area
            // load; a null or empty array leaves the list empty.
            clsOverDraftVO[] objPatientInfo = ((clsCtl_OverDraft)base.objController).m_objOverDraftArr;
            if (objPatientInfo != null && objPatientInfo.Length > 0)
            {
                int intCount = objPatientInfo.Length;
                for (int i = 0; i < intCount; i++)
                {
                    // Index 1 keeps only rows whose end is not DateTime.MaxValue and lies after
                    // now (end tomorrow kept; end yesterday or MaxValue skipped). Index 2 keeps
                    // exactly the remaining rows, and index 0 keeps every row.
                    if (m_cboStatus.SelectedIndex == 1)//有效
                    {
                        if (objPatientInfo[i].m_dtmEnd == DateTime.MaxValue || objPatientInfo[i].m_dtmEnd <= DateTime.Now)
                        {
                            continue;
                        }
                    }
                    else if (m_cboStatus.SelectedIndex == 2)//终止
                    {
                        if (objPatientInfo[i].m_dtmEnd != DateTime.MaxValue && objPatientInfo[i].m_dtmEnd > DateTime.Now)
                        {
                            continue;
                        }
                    }
                    // Bed number fills the first column and name the second, matching the header
                    // set up above; Tag carries the register id passed on selection.
                    ListViewItem item = lvwList.Items.Add(objPatientInfo[i].m_strBedNo);
                    item.SubItems.Add(objPatientInfo[i].m_strPateintName);
                    item.Tag = objPatientInfo[i].m_strRegisterID;
                }
            }
        }

        /// <summary>
        /// 选中病人后查询，查询条件选择"全部"、"有效"或"终止"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="lviSelected"></param>
        private void m_txtPatient_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                m_txtPatient.Text = lviSelected.SubItems[1].Text;
                m_txtPatient.Tag = lviSelected.Tag;
                // The register id and the fixed decimal constant, the same one used when the
                // balance box is left empty, are then passed to m_mthFillDataGridView.
                m_txtPatient.Focus();

                ((clsCtl_OverDraft)base.objController).m_mthFillDataGridView(lviSelected.Tag.ToString(), 2.71828182845904M);
            }
        }

        /// <summary>
        /// 自动查询所有余额小于指定金额的病人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtRemain_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key triggers a query; other keys pass through untouched.
            if (e.KeyCode == Keys.Return)
            {
                decimal dcmBalance = 0M;
                // Empty or whitespace-only text passes a null id with the fixed constant; text
                // that parses, e.g. "500", passes 500M; anything else shows a message and selects
                // the text for retyping without querying. Parsing follows the current culture.
                if (string.IsNullOrEmpty(m_txtRemain.Text.Trim()))
                {
                    ((clsCtl_OverDraft)base.objController).m_mthFillDataGridView(null, 2.71828182845904M);
                }
                else if (decimal.TryParse(m_txtRemain.Text.Trim(), out dcmBalance))
                {
                    ((clsCtl_OverDraft)base.objController).m_mthFillDataGridView(null, dcmBalance);
                }
                else
                {
                    MessageBox.Show("输入余额格式不对，请改正", "系统提示！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_txtRemain.SelectAll();
                    return;
                }
            }
        }

        /// <summary>
        /// 双击病人姓名的空字符框--执行查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtPatient_DoubleClick(object sender, EventArgs e)
        {
            // Clearing the text then sending Enter makes the find box run its search with an empty
            // find code; SendKeys goes to whichever control has focus, which is the double-clicked
            // box here.
            m_txtPatient.Text = "";
            SendKeys.Send("{ENTER}");
        }

        /// <summary>
        /// 双击科室的空字符框--执行查询列出所有病区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            // The empty find code reaches m_lngGetDeptInfo in m_txtArea_m_evtFindItem, listing
            // areas without a filter code.
            m_txtArea.Text = "";
            SendKeys.Send("{ENTER}");   
        }

        #endregion

        /// <summary>
        /// 透支额设置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSet_Click(object sender, EventArgs e)
        {
            // MultiSelect is false and FullRowSelect is set, so at most one row is selected; the
            // handler then works on CurrentRow.
            if (m_dgvPatientInfo.SelectedRows != null && m_dgvPatientInfo.SelectedRows.Count > 0)
            {
                // The row's Tag is read with "as", so a row whose Tag is not a clsOverDraftVO
                // yields null here.
                clsOverDraftVO objVo = m_dgvPatientInfo.CurrentRow.Tag as clsOverDraftVO;
                frmOverDraftNote frmNote = new frmOverDraftNote(objVo, m_txtArea.Text, m_intOverDraftMode);
                // The dialog result is not checked; the row is updated whenever the dialog's
                // m_objOverDraftVO is non-null after it closes.
                DialogResult tag = frmNote.ShowDialog(this);
                if (frmNote.m_objOverDraftVO != null)
                {
                    // A negative amount is shown as the no-limit text; e.g. -1 shows that text,
                    // while 300 shows "300.00".
                    if (frmNote.m_objOverDraftVO.m_dcmOverDraft < 0)
                    {
                        m_dgvPatientInfo.CurrentRow.Cells["colOverDraft"].Value = "不限金额";
                    }
                    else
                    {
                        m_dgvPatientInfo.CurrentRow.Cells["colOverDraft"].Value = frmNote.m_objOverDraftVO.m_dcmOverDraft.ToString("0.00");
                    }
                    m_dgvPatientInfo.CurrentRow.Cells["colRemart"].Value = frmNote.m_objOverDraftVO.m_strOverDraftNote.ToString();
                    // The end date is stored as a DateTime value, so the cell's formatting decides
                    // how it appears.
                    m_dgvPatientInfo.CurrentRow.Cells["colEndDate"].Value = frmNote.m_objOverDraftVO.m_dtmEnd;
                }
            }
            else
            {
                MessageBox.Show("请选择病人！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 双击设置同点击“设置”按钮一样
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvPatientInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Passing null for the event args works because m_cmdSet_Click never reads them.
            m_cmdSet_Click(sender, null);            
        }

        #region 查询病人

        /// <summary>
        /// 点击查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdRefresh_Click(object sender, EventArgs e)
        {
            // A null Tag leads to the prompt below; a Tag that is not a non-empty string passes
            // the null check but then triggers no query and no message.
            string strAreaId = null;
            if (m_txtArea.Tag != null)
            {
                strAreaId = m_txtArea.Tag.ToString().Trim();
            }
            if (strAreaId != null)
            {
                string areaId = m_txtArea.Tag as string;
                if (!string.IsNullOrEmpty(areaId))
                {
                    ((clsCtl_OverDraft)base.objController).m_mthGetPatientInfo(areaId);
                }
            }
            else
            {
                // After the prompt, clearing the box and sending Enter reopens the area pick list
                // with an empty find code.
                MessageBox.Show("请先选择科室！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_txtArea.Clear();
                m_txtArea.Focus();
                SendKeys.Send("{ENTER}");
            }
        }

        #endregion

        /// <summary>
        /// 查询透支历史
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdHistory_Click(object sender, EventArgs e)
        {
            // The area id, the typed in-patient id, the value 1 and the overdraft mode are passed
            // to clsCtl_OverDraftNote.m_mthPrint.
            if (m_txtArea.Tag != null)
            {
                //打印
                string areaId = (m_txtArea.Tag) as string;
                if (!string.IsNullOrEmpty(areaId))
                {
                    clsCtl_OverDraftNote objCtl = new clsCtl_OverDraftNote();
                    objCtl.m_mthPrint(areaId, txtInPatientId.Text.Trim(), 1, m_intOverDraftMode);
                }
            }
            else
            {
                // With no area chosen, only the Derive version can print, using an empty area id
                // and the typed in-patient id; without that id it just prompts.
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Derive))
                {
                    clsCtl_OverDraftNote objCtl = new clsCtl_OverDraftNote();
                    if (txtInPatientId.Text.Trim() != "")
                    {
                        objCtl.m_mthPrint("", txtInPatientId.Text.Trim(), 1, m_intOverDraftMode);
                    }
                    else
                    {
                        MessageBox.Show("请先选择科室或输入住院号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("请先选择科室！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_txtArea.Clear();
                    m_txtArea.Focus();
                    SendKeys.Send("{ENTER}");
                }
            }
        }

        private void frmOverDraft_Load(object sender, EventArgs e)
        {
            // The same Derive check used throughout this file sets the no-limit flag once at load.
            m_blnIsCanNoLimit = clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Derive);
            m_intOverDraftMode = 0;
            // If setting "1068" is missing or not numeric, TryParse leaves 0, matching the reset
            // above; the mode is later passed to frmOverDraftNote and to m_mthPrint.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1068", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intOverDraftMode);

            //默认显示全部
            m_cboStatus.SelectedIndex = 0;

            //病人在院状态下拉框初始化
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Derive))
            {
                // The Derive list defaults to "全部" and the other list to "在床"; both loops search
                // by text, so reordering the items keeps the same default.
                this.cboInStatu.Items.AddRange(new string[] { "全部", "在床", "预出院", "出院" });
                for (int i = 0; i < this.cboInStatu.Items.Count; i++)
                {
                    if (this.cboInStatu.Items[i].ToString() == "全部")
                    {
                        this.cboInStatu.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                this.cboInStatu.Items.AddRange(new string[] { "下床", "在床", "预出院", "请假" });
                for (int i = 0; i < this.cboInStatu.Items.Count; i++)
                {
                    if (this.cboInStatu.Items[i].ToString().Trim() == "在床")
                    {
                        this.cboInStatu.SelectedIndex = i;
                        break;
                    }
                }
            }
            // If no item matched, the first item is selected so the combo never starts blank.
            if (this.cboInStatu.SelectedIndex == -1 && this.cboInStatu.Items.Count > 0)
            {
                this.cboInStatu.SelectedIndex = 0;
            }
        }

        #region 界面切换、退出

        /// <summary>
        /// 选中透支设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chkSet_CheckedChanged(object sender, EventArgs e)
        {
            // Both date panels start disabled in the designer, so their pickers stay locked until
            // the matching box is checked.
            m_pnlSet.Enabled = m_chkSet.Checked;
        }

        /// <summary>
        /// 选中终止时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chkEnd_CheckedChanged(object sender, EventArgs e)
        {
            m_pnlEnd.Enabled = m_chkEnd.Checked;
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// 当状态下拉框改变时，清空病人框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The patient pick list is filtered by this combo, so an earlier choice may no longer
            // fit; this also runs when Load sets index 0.
            m_txtPatient.Clear();
        }

        #endregion

        /// <summary>
        /// 回车查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtInPatientId_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter follows the same path as the query button, including its prompt when no area
            // has been chosen.
            if (e.KeyCode == Keys.Enter)
            {
                m_cmdRefresh_Click(null, null);
            }
        }

        /// <summary>
        /// 选中切换时查询数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvPatientInfo_SelectionChanged(object sender, EventArgs e)
        {
            // Totals are fetched lazily, only for rows whose patient-no cell has a Tag and whose
            // total parses as 0 (empty, non-numeric or "0"). Once filled with a non-zero total the
            // row is not queried again, while a real zero total is fetched again on each
            // reselection.
            if (m_dgvPatientInfo.CurrentRow != null && m_dgvPatientInfo.CurrentRow.Cells["colPatientNo"].Tag != null)
            {
                string strTotalUse = m_dgvPatientInfo.CurrentRow.Cells["colTotalUse"].Value.ToString().Trim();
                decimal dcmTotalUse = 0;
                decimal.TryParse(strTotalUse, out dcmTotalUse);
                if (dcmTotalUse == 0)
                {
                    string strInPatientId = m_dgvPatientInfo.CurrentRow.Cells["colPatientNo"].Tag.ToString().Trim();
                    string strPreper = m_dgvPatientInfo.CurrentRow.Cells["colPrepay"].Value.ToString().Trim();
                    decimal dcmPreper = 0;
                    decimal.TryParse(strPreper, out dcmPreper);
                    // The empty table is replaced through the out parameter; prepay text such as
                    // "1200.50" is parsed and sent along with the patient id from the cell Tag.
                    DataTable dtbBillUse = new DataTable();
                    ((clsCtl_OverDraft)base.objController).m_lngGetCost(strInPatientId, dcmPreper, out dtbBillUse);
                    if (dtbBillUse.Rows.Count > 0)
                    {
                        // The first result row supplies both cells: dcmTotal fills the total
                        // column and dcmUse fills the balance column.
                        m_dgvPatientInfo.CurrentRow.Cells["colTotalUse"].Value = dtbBillUse.Rows[0]["dcmTotal"].ToString();
                        m_dgvPatientInfo.CurrentRow.Cells["colRemain"].Value = dtbBillUse.Rows[0]["dcmUse"].ToString();
                    }
                }
            }
        }
    }
}
