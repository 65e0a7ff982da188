/*
 * Edits a hierarchy of modules shown in m_trvModule, whose Tag holds the DataTable of module rows.
 * Selecting a node looks up its row and fills the module tab and the power-scope tab; the add,
 * save, delete and move buttons pass the edited values to clsEmrModuleSettingController.
 * m_intStatus records the edit mode that save branches on, and m_trnSelectNode is the node the
 * save applies to. After a save the tree is reloaded and the saved node is found again by its full
 * path. The private scope fills a shared employee list on a BackgroundWorker in batches and
 * marshals each batch back to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject.SystemModule;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    /// <summary>
    /// 系统模块设置
    /// </summary>
    public partial class ctlEmrModuleSetting : UserControl, IWorkItem
    {
        /// <summary>
        /// All loading, searching and persistence goes through this controller; the control itself
        /// only moves values between the widgets and the controller calls.
        /// </summary>
        private clsEmrModuleSettingController m_objController;
        public ctlEmrModuleSetting()
        {
            InitializeComponent();
            // m_lsvPower holds either roles or employees, so one sortable setup covers both
            // contents.
            new clsSortTool().m_mthSetListViewSortable(m_lsvForm);
            new clsSortTool().m_mthSetListViewSortable(m_lsvPower);
            m_objController = new clsEmrModuleSettingController();
        }
        /// <summary>
        /// Node from the last AfterSelect. Save edits it in mode 0 and adds under it in mode 2;
        /// add-root and IWorkItem.Clear set it to null.
        /// </summary>
        System.Windows.Forms.TreeNode m_trnSelectNode;
        /// <summary>
        /// Edit mode. -1 means cleared, 0 means editing the selected module, 1 means adding a root
        /// and 2 means adding a child. m_cmdSave_Click acts only on 0, 1 or 2.
        /// </summary>
        private int m_intStatus = -1;
        #region  <-----  Methods  ----->
        public ImageList m_imgImageList
        {
            get { return m_trvModule.ImageList; }
            // Assigning a list also rebuilds the image picker menu. The five submenus are cleared
            // first, so assigning again does not add duplicate entries.
            set 
            {
                m_trvModule.ImageList = value;
                if (value != null)
                {
                    m_trvModule.ImageIndex = 0;
                    m_trvModule.SelectedImageIndex = 1;
                    m_mni0_30.DropDownItems.Clear();
                    m_mni31_60.DropDownItems.Clear();
                    m_mni61_90.DropDownItems.Clear();
                    m_mni91_120.DropDownItems.Clear();
                    m_mni121_.DropDownItems.Clear();
                    // Indexes are bucketed by inclusive upper bound. 0–30 goes to the first
                    // submenu (31 images) and 31–60 to the second, so index 45 lands in
                    // m_mni31_60. Anything above 120 goes to the last submenu.
                    for (int i = 0; i < m_trvModule.ImageList.Images.Count; i++)
                    {
                        if (i <= 30)
                            m_mni0_30.DropDownItems.Add(i.ToString(), m_trvModule.ImageList.Images[i], new EventHandler(ToolStripMenuItem_Click));
                        else if (i > 30 && i <= 60)
                            m_mni31_60.DropDownItems.Add(i.ToString(), m_trvModule.ImageList.Images[i], new EventHandler(ToolStripMenuItem_Click));
                        else if (i > 60 && i <= 90)
                            m_mni61_90.DropDownItems.Add(i.ToString(), m_trvModule.ImageList.Images[i], new EventHandler(ToolStripMenuItem_Click));
                        else if (i > 90 && i <= 120)
                            m_mni91_120.DropDownItems.Add(i.ToString(), m_trvModule.ImageList.Images[i], new EventHandler(ToolStripMenuItem_Click));
                        else if (i > 120)
                            m_mni121_.DropDownItems.Add(i.ToString(), m_trvModule.ImageList.Images[i], new EventHandler(ToolStripMenuItem_Click));
                    }


                }
            }
        }


        /// <summary>
        /// The button text is the value that save stores as the image index, so picking an entry
        /// copies both the index text and its picture.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item != null)
            {
                m_cmdImageINdex.Text = item.Text;
                m_cmdImageINdex.Image = item.Image;
            }
        }

        /// <summary>
        /// When the module is not a form, the form name and id are dropped. A null Tag makes save
        /// send "-1" as the form id.
        /// </summary>
        private void m_rdoIsFrame_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_rdbIsForm.Checked)
            {
                m_txtForm.Text = string.Empty;
                m_txtForm.Tag = null;
            }
        }

        private void m_trvModule_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_trnSelectNode = e.Node;
            // The display type can be changed only on a root node that has no children. Any other
            // selection locks it.
            if (m_trnSelectNode.Parent == null && m_trnSelectNode.Nodes.Count == 0)
                pnlDisplayType.Enabled = true;
            else
                pnlDisplayType.Enabled = false;

            DataTable dtbModule = m_trvModule.Tag as DataTable;
            // Node Name holds the module id, so the row is found by comparing the id column with
            // it.
            DataRow[] drwSelect = dtbModule.Select(Resources.moduleid_int + " = '" + e.Node.Name + "'");
            DataRow drwSelect1 = drwSelect.Length > 0 ? drwSelect[0] : null;
            // Only an exact single match loads. With zero or duplicate rows, the fields and
            // m_intStatus stay as they were.
            if (drwSelect.Length == 1)
            {
                // Clearing first resets the scope to All and the mode to -1. The row values below
                // then overwrite the fields.
                m_mthClearValues();
                m_txtModuleDesc.Text = drwSelect1[Resources.description_vchr].ToString();
                m_txtModuleName.Text = drwSelect1[Resources.modulename_vchr].ToString();
                m_txtForm.Text = drwSelect1[Resources.formdesc_vchr].ToString();
                m_txtForm.Tag = drwSelect1[Resources.formid_int].ToString();

                int _intImageIndex = 0;
                // A value that cannot be parsed leaves 0. An index outside the image list clears
                // the picture but still shows the number.
                int.TryParse(drwSelect1[Resources.imageindex_int].ToString(), out _intImageIndex);
                if (_intImageIndex >= 0 && _intImageIndex < m_trvModule.ImageList.Images.Count)
                    m_cmdImageINdex.Image = m_trvModule.ImageList.Images[_intImageIndex];
                else
                    m_cmdImageINdex.Image = null;
                m_cmdImageINdex.Text = _intImageIndex.ToString();

                // The tstatus codes are 0 module, 1 form and 2 split; any other value selects the
                // tree option. Save writes the same codes back, with 3 for the tree option.
                if (drwSelect1[Resources.tstatus_int].ToString() == "0") // 模块
                {
                    m_rdbNotForm.Checked = true;
                }
                else if (drwSelect1[Resources.tstatus_int].ToString() == "1")
                    m_rdbIsForm.Checked = true;
                else if (drwSelect1[Resources.tstatus_int].ToString() == "2")
                    m_rdbSplit.Checked = true;
                else
                    m_rdbExpand.Checked = true;

                if (drwSelect1[Resources.displaytype_int].ToString() == "0")
                {
                    m_rdbIsTree.Checked = true;
                }
                else
                    m_rdbIsButton.Checked = true;

                // Turns off the warning tooltip in m_rdbIsNotMenuItem_CheckedChanged while a
                // stored value is loaded. Only a user's change shows it.
                m_blnIsInvoteEvent = false;
                if (drwSelect1[Resources.ismenuitem_int].ToString() == "1")
                {
                    m_rdbIsMenuItem.Checked = true;
                }
                else
                    m_rdbIsNotMenuItem.Checked = true;
                m_blnIsInvoteEvent = true;

                // The row is kept for add-child and save to read. The module id in
                // AccessibleDescription is what the power-list loaders query by.
                m_tbpModule.Tag = drwSelect1;
                m_tbpModule.AccessibleDescription = drwSelect1[Resources.moduleid_int].ToString();
                m_mthSetPowerCode(drwSelect1[Resources.powercode_int].ToString());
                if (e.Node.Parent != null)
                    m_lblParentName.Text = e.Node.Parent.Text;
                // From here on, save treats the form as an edit of this node.
                m_intStatus = 0;
            }
        }

        /// <summary>
        /// "2", "3" and "4" select department, role and private scope. "0" selects none, and any
        /// other value, including empty, selects All. Checking a radio runs its CheckedChanged
        /// handler, which stores the code in m_gpbPower.Tag for save.
        /// </summary>
        private void m_mthSetPowerCode(string p_strCode)
        {
            if (p_strCode == "2")
            {
                m_rdbDept.Checked = true;
            }
            else if (p_strCode == "3")
                m_rdbRole.Checked = true;
            else if (p_strCode == "4")
                m_rdbPrivate.Checked = true;
            else
            {
                if (p_strCode == "0")
                    m_rdbNone.Checked = true;
                else
                    m_rdbAll.Checked = true;
                // None and All need no member list, so the selection panel is hidden.
                m_spcPower.Visible = false;
            }
        }

        /// <summary>
        /// Child nodes are loaded by the controller at expand time.
        /// </summary>
        private void m_trvModule_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            m_objController.m_trvModuleTable_BeforeExpand(e);
        }

        private void m_rdbDept_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbDept.Checked)
            {
                // The department tree is initialised only while its Tag is null, not on every
                // switch to this scope.
                if (m_trvDept.Tag == null)
                    m_objController.m_mthInitDeptTree(m_trvDept);
                m_spcPower.Visible = true;
                m_trvDept.Visible = true;
                m_lsvPower.Visible = false;
                m_trvDept.BringToFront();
                // The result list is emptied before the controller refills it with the departments
                // already assigned to the current module.
                m_lstResult.Items.Clear();
                if (m_tbpModule.AccessibleDescription != null)
                    m_objController.m_mthInitModuleDept(m_tbpModule.AccessibleDescription, m_trvDept, m_lstResult);
                // Read by m_cmdSave_Click as the power code.
                m_gpbPower.Tag = "2";
            }
        }
        
        private void m_rdbRole_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbRole.Checked)
            {
                // The list view is shared with the employee list. Its AccessibleDescription marks
                // which content is loaded, and roles are reloaded only when the marker differs.
                if (m_lsvPower.AccessibleDescription != Resources.Roles)
                    m_objController.m_mthInitRole(m_lsvPower);
                m_spcPower.Visible = true;
                m_trvDept.Visible = false;
                m_lsvPower.Visible = true;
                m_lsvPower.BringToFront();
                m_lstResult.Items.Clear();
                if (m_tbpModule.AccessibleDescription != null)
                    m_objController.m_mthInitModuleRole(m_tbpModule.AccessibleDescription, m_lsvPower, m_lstResult);
                m_gpbPower.Tag = "3";
            } 
        }

        private void m_rdbPrivate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_rdbPrivate.Checked)
                {
                    // A fill that is still running is asked to stop, and the thread waits before
                    // another fill starts.
                    if (m_bgwEmps.IsBusy)
                    {
                        m_bgwEmps.CancelAsync();
                        System.Threading.Thread.Sleep(1000);
                    }
                    // The "Emps" marker avoids reloading the employee table when the list already
                    // holds it.
                    if (m_lsvPower.AccessibleDescription != "Emps")
                        m_objController.m_mthInitEmp(m_lsvPower);
                    // The table in the list's Tag has one progress step per row. The worker
                    // reports the row index as its progress value.
                    m_pgbEmp.Maximum = ((DataTable)m_lsvPower.Tag).Rows.Count;
                    m_spcPower.Visible = true;
                    m_trvDept.Visible = false;
                    m_lsvPower.Visible = true;
                    m_lsvPower.BringToFront();
                    m_lstResult.Items.Clear();
                    m_pgbEmp.Visible = true;
                    Application.DoEvents();
                    // The argument true asks the worker to load the module's assigned employees
                    // into the result list after the fill.
                    m_bgwEmps.RunWorkerAsync(true);
                    System.Threading.Thread.Sleep(1000);
                    m_gpbPower.Tag = "4";
                }
                else
                    m_bgwEmps.CancelAsync();
            }
            catch (Exception ex)
            {
                m_bgwEmps.CancelAsync();
                new clsLogText().LogDetailError(ex, false);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It clears the list through Invoke, then builds items in
        /// batches of 100 and posts each batch to the UI thread. With 250 rows, batches go out at i
        /// = 99, 199 and 249, and those indexes are reported as progress. Cancellation is checked
        /// only after a batch is posted.
        /// </summary>
        public void m_mthSetAllEmp(bool m_bln)
        {
            DataTable _dtb = m_lsvPower.Tag as DataTable;
            if (_dtb != null)
            {
                m_lsvPower.Invoke(new MethodInvoker(delegate { m_lsvPower.Items.Clear(); }));
                List<ListViewItem> _lst = new List<ListViewItem>(100);
                for (int i = 0; i < _dtb.Rows.Count; i++)
                {
                    // Column order is name, employee number, employee id. m_lsvPower_DoubleClick
                    // reads the id from SubItems[2].
                    ListViewItem _item = new ListViewItem(_dtb.Rows[i]["lastname_vchr"].ToString());
                    _item.Text = _item.Text.Trim();
                    _item.SubItems.Add(_dtb.Rows[i]["empno_chr"].ToString());
                    _item.SubItems.Add(_dtb.Rows[i]["empid_chr"].ToString());
                    _lst.Add(_item);
                    if (_lst.Count == 100 || i == _dtb.Rows.Count - 1)
                    {
                        // The array is typed as object so BeginInvoke passes it as the one
                        // delegate argument rather than spreading it as the params array.
                        object _obj = _lst.ToArray();
                        m_lsvPower.BeginInvoke(new AddListViewItem(m_mthAddItemToListView), _obj);
                        // ToArray has already copied the batch, so the list can be reused for the
                        // next 100.
                        _lst.Clear();
                        m_bgwEmps.ReportProgress(i);
                        if (m_bgwEmps.CancellationPending)
                        {
                            break;
                        }
                    }
                }
            }
        }



        private void m_bgwEmps_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Order matters. The batches are posted first, then the result-list load and the
                // progress-bar reset are queued behind them on the UI thread.
                m_mthSetAllEmp((bool)e.Argument);
                // Posted after the item batches, so on the UI thread it runs once the items are in
                // the list. m_mthAddItemToListResult requires the list to be non-empty.
                m_lstResult.BeginInvoke(new AddListViewItem(m_mthAddItemToListResult), (bool)e.Argument);
                
                // 回调
                m_pgbEmp.Invoke(new AddListViewItem(m_mthSetStatusVisible), e.Argument);
            }
            catch (Exception ex)
            {
                new clsLogText().LogDetailError(ex, false);
            }
        }

        /// <summary>
        /// Single-object delegate used for every cross-thread call in this control.
        /// </summary>
        public delegate void AddListViewItem(object item);

        private void m_mthAddItemToListView(object item)
        {
            m_lsvPower.Items.AddRange((ListViewItem[])item);
        }

        private void m_mthAddItemToListResult(object item)
        {
            // Skipped when the worker was started by clearing the search box (argument false). It
            // also needs a selected module and a filled list.
            if ((bool)item && m_tbpModule.AccessibleDescription != null && m_lsvPower.Items.Count > 0)
                m_objController.m_mthInitModuleEmp(m_tbpModule.AccessibleDescription, m_lsvPower, m_lstResult);
        }

        /// <summary>
        /// Invoked at the end of DoWork. It resets the bar for the next run.
        /// </summary>
        private void m_mthSetStatusVisible(object item)
        {
            m_pgbEmp.Value = 0;
            m_pgbEmp.Visible = false;
        }

        private void m_bgwEmps_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressBar rejects a Value above Maximum. Maximum is set only when the private
            // scope is chosen, so a value over it is skipped.
            if (e.ProgressPercentage <= m_pgbEmp.Maximum)
                m_pgbEmp.Value = e.ProgressPercentage;
            Application.DoEvents();
        }

        private void m_trvDept_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            m_objController.m_trvDept_BeforeExpand(e);
        }

        /// <summary>
        /// Search follows the active scope. In department scope it searches the tree; in private
        /// scope it filters the employee list.
        /// </summary>
        private void m_txtFind_TextChanged(object sender, EventArgs e)
        {
            if (m_rdbDept.Checked)
            {
                m_objController.m_mthFindDept(m_txtFind.Text.Trim(), m_trvDept);
            }
            else if (m_rdbPrivate.Checked)
            {
                // An empty search restores the full employee list. The worker gets false so the
                // result list is not reloaded, and no second run starts while one is busy.
                if (string.IsNullOrEmpty(m_txtFind.Text.Trim()))
                {
                    m_pgbEmp.Visible = true;
                    Application.DoEvents();
                    if (!m_bgwEmps.IsBusy)
                        m_bgwEmps.RunWorkerAsync(false);
                }
                else
                    m_objController.m_mthFindEmp(m_txtFind.Text.Trim(), m_lsvPower);
            }
        }
        #endregion

        private void m_trvDept_DoubleClick(object sender, EventArgs e)
        {
            if (m_trvDept.SelectedNode != null)
            {
                // The node's Text and Name (the department id) are paired and handed to the
                // controller to add to the result list.
                clsItems _item = new clsItems(m_trvDept.SelectedNode.Text, m_trvDept.SelectedNode.Name);
                m_objController.m_mthAddListResult(_item, m_lstResult);
            }
        }

        private void m_lsvPower_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvPower.SelectedItems.Count > 0)
            {
                // SubItems[2] is the employee id column that m_mthSetAllEmp built.
                clsItems _item = new clsItems(m_lsvPower.SelectedItems[0].Text, m_lsvPower.SelectedItems[0].SubItems[2].Text);
                m_objController.m_mthAddListResult(_item, m_lstResult);
            }
        }

        /// <summary>
        /// Double-clicking an entry removes it from the selection that save sends.
        /// </summary>
        private void m_lstResult_DoubleClick(object sender, EventArgs e)
        {
            ListBox _lst = sender as ListBox;
            if (_lst.SelectedItem != null)
                _lst.Items.Remove(_lst.SelectedItem);
        }

        private void m_cmdUp_Click(object sender, EventArgs e)
        {
            if (m_trvModule.SelectedNode != null)
            {
                // The first sibling cannot move up, and that case is ignored without a message.
                // The controller returns a value greater than 0 on success.
                if (m_trvModule.SelectedNode.Index > 0)
                {
                    if (!(
                    m_objController.m_lngChangeNodeIndex(m_trvModule.SelectedNode, m_trvModule.SelectedNode.PrevNode) > 0))
                    {
                        tipMessage.Show(Resources.m_strMoveFault, this, m_potGetPosition(), 3000);
                    }
                }
            }
            else
            {
                tipMessage.Show(Resources.m_strMoveMessage, this, m_potGetPosition(), 3000);
                m_trvModule.Focus();
            }
        }

        private void m_cmdDown_Click(object sender, EventArgs e)
        {
            if (m_trvModule.SelectedNode != null)
            {
                // Only a node with a next sibling can move down.
                if (m_trvModule.SelectedNode.NextNode != null)
                {
                    if (!(
                    m_objController.m_lngChangeNodeIndex(m_trvModule.SelectedNode, m_trvModule.SelectedNode.NextNode) > 0))
                    {
                        tipMessage.Show(Resources.m_strMoveFault, this, m_potGetPosition(), 3000);
                    }
                }
            }
            else
            {
                tipMessage.Show(Resources.m_strMoveMessage, this, m_potGetPosition(), 3000);
                m_trvModule.Focus();
            }
        }

        private void m_cmdReflect_Click(object sender, EventArgs e)
        {
            // The edit state is cleared before the tree is reloaded, because the reload replaces
            // every node.
            m_mthClearValues();
            m_objController.m_mthInitModuleByTable(m_trvModule);
        }

        /// <summary>
        /// Starts a new root module: mode 1, no selection and a blank form with the kind set to
        /// module.
        /// </summary>
        private void m_cmdAddRoot_Click(object sender, EventArgs e)
        {
            m_mthClearValues();
            pnlSubForm.Enabled = true;
            m_rdbNotForm.Checked = true;
            pnlDisplayType.Enabled = true;
            m_trvModule.SelectedNode = null;
            m_trnSelectNode = null;
            m_intStatus = 1;
        }

        /// <summary>
        /// Resets every editing field and sets the mode to -1. Checking m_rdbAll fires its handler,
        /// which stores "1" as the scope code whenever All was not already checked.
        /// </summary>
        private void m_mthClearValues()
        {
            m_tbpModule.Tag = null;
            m_txtFind.Text = string.Empty;
            m_txtFind.Tag = null;
            m_txtModuleDesc.Text = string.Empty;
            m_txtModuleName.Text = string.Empty;
            m_txtForm.Text = string.Empty;
            m_txtForm.Tag = null;
            m_rdbAll.Checked = true;
            m_rdbIsForm.Checked = true;
            m_rdbIsTree.Checked = true;
            m_cmdImageINdex.Text = "-1";
            m_cmdImageINdex.Image =null;
            m_lblParentName.Text = string.Empty;
            m_lblParentName.Tag = null;
            m_intStatus = -1;
        }

        private void m_cmdAddSub_Click(object sender, EventArgs e)
        {
            if (m_trvModule.SelectedNode != null)
            {
                if (!m_trvModule.SelectedNode.IsExpanded)
                    m_trvModule.SelectedNode.Expand();
                DataRow drw = m_tbpModule.Tag as DataRow;
                if (drw != null)
                {
                    // Forms (1) and splits (2) cannot hold child modules.
                    if (drw[Resources.tstatus_int].ToString() == "1" || drw[Resources.tstatus_int].ToString() == "2")
                    {
                        tipMessage.Show("窗体和分割条不能添加子级", this, m_potGetPosition(), 3000);
                        return;
                    }
                    pnlDisplayType.Enabled = false;
                    // The parent row was captured in drw before this clear nulls m_tbpModule.Tag.
                    m_mthClearValues();
                    // Under a button-type parent the child is forced to a form and its kind is
                    // locked. Under a tree-type parent the kind stays free.
                    if (drw[Resources.displaytype_int].ToString() == "0")
                    {
                        m_rdbIsTree.Checked = true;
                        pnlSubForm.Enabled = true;
                    }
                    else
                    {
                        m_rdbIsButton.Checked = true;
                        m_rdbIsForm.Checked = true;
                        pnlSubForm.Enabled = false;
                    }

                }
                m_lblParentName.Text = m_trvModule.SelectedNode.Text;
                m_lblParentName.Tag = m_trvModule.SelectedNode.Name;
                // Mode 2 makes save add under m_trnSelectNode, the node chosen in AfterSelect.
                m_intStatus = 2;
            }
            else
            {
                tipMessage.Show(Resources.m_strMoveMessage, this, m_potGetPosition(), 3000);
                m_trvModule.Focus();
            }
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            if (m_trvModule.SelectedNode != null)
            {
                TreeNode trn = m_trvModule.SelectedNode;
                if (MessageBox.Show(Resources.m_strModuleDeleteMess, "删除(" + trn.Text + ")", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                       DialogResult.Yes)
                {
                    // 成功
                    if (m_objController.m_lngDeleteNode(trn.Name) > 0)
                    {
                        tipMessage.Show("删除模块成功!", this, m_potGetPosition(), 3000);
                        // The node is removed from the tree only after the controller reports
                        // success.
                        trn.Remove();
                    }
                    else
                    {
                        tipMessage.Show("删除模块失败!", this, m_potGetPosition(), 3000);
                    }
                }
            }
            else
            {
                tipMessage.Show("未选择要删除的模块!", this, m_potGetPosition(), 3000);
                m_trvModule.Focus();
            }
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            clsEmrModule_VO _clsVO = new clsEmrModule_VO();
            _clsVO.m_StrDescription = m_txtModuleDesc.Text.Trim();
            // The codes written here match those that AfterSelect reads back.
            _clsVO.m_StrDisplayType = m_rdbIsButton.Checked ? "1" : "0";
            // "-1" stands for no linked form.
            _clsVO.m_StrFormId = m_txtForm.Tag == null ? "-1" : m_txtForm.Tag.ToString();
            _clsVO.m_StrModuleName = m_txtModuleName.Text.Trim();
            // The button text is the index string itself, "-1" when none is chosen.
            _clsVO.m_StrImageindex = m_cmdImageINdex.Text;
            _clsVO.m_StrPowerCode = m_gpbPower.Tag.ToString();
            _clsVO.m_StrTstatus = m_rdbIsForm.Checked ? "1" : (m_rdbSplit.Checked ? "2" : (m_rdbNotForm.Checked ? "0" : "3"));
            _clsVO.m_IntIsMenuitem = m_rdbIsMenuItem.Checked ? 1 : 0;
            // The entries chosen on the power tab are sent along with every add or edit.
            string[] _strs = m_objController.m_strGetResuls(m_lstResult);
            int _intIndex = 0;
            string _strPath = "";
            long _lngRes;
            if (m_intStatus > 0)
            {
                if (m_intStatus == 1)
                {
                    // A new root goes after the last root: a last Tag of "4" gives index 5. An
                    // empty tree or an unparsable Tag gives 0.
                    if (m_trvModule.Nodes.Count > 0)
                        if (int.TryParse(m_trvModule.Nodes[m_trvModule.Nodes.Count - 1].Tag.ToString(), out _intIndex))
                            _intIndex++;
                    _clsVO.m_StrIndex = _intIndex.ToString();
                    _clsVO.m_StrParentId = "0";
                }
                else if (m_intStatus == 2)
                {
                    // A new child goes after its parent's last child, by the same rule as a root.
                    if (m_trnSelectNode.Nodes.Count > 0)
                        if (int.TryParse(m_trnSelectNode.LastNode.Tag.ToString(), out _intIndex))
                            _intIndex++;
                    _clsVO.m_StrIndex = _intIndex.ToString();
                    _clsVO.m_StrParentId = m_trnSelectNode.Name;
                }
                // Passed by ref: the id, image index and order index that the new node is built
                // from are read back from the VO after this call.
                _lngRes = m_objController.m_lngAddNode(ref _clsVO, _strs);
                if (_lngRes > 0)
                {
                    TreeNode trn = new TreeNode(_clsVO.m_StrModuleName);
                    trn.Name = _clsVO.m_StrModuleId;
                    if (_clsVO.m_IntImageindex >= 0)
                    {
                        trn.ImageIndex = _clsVO.m_IntImageindex;
                    }
                    else
                    {
                        trn.ImageIndex = 0;
                    }
                    // The order index is kept in the node Tag, where the next add and edit read
                    // it.
                    trn.Tag = _clsVO.m_IntIndex;
                    if (m_intStatus == 1)
                        m_trvModule.Nodes.Add(trn);
                    else
                        m_trnSelectNode.Nodes.Add(trn);
                    // The full path is recorded so the node can be found again after the reload
                    // below.
                    _strPath = trn.FullPath;
                    tipMessage.Show(Resources.m_strAddSuss, this, m_potGetPosition(), 3000);
                }
                else
                {
                    tipMessage.Show(Resources.m_strAddFault, this, m_potGetPosition(), 3000);
                }
            }
            else if (m_intStatus == 0)
            {
                // In edit mode the module id is the node Name, and the parent id comes from the
                // loaded row.
                _clsVO.m_StrModuleId = m_trnSelectNode == null ? null : m_trnSelectNode.Name;
                DataRow drw = m_tbpModule.Tag as DataRow;
                if (drw != null && m_trnSelectNode != null)
                {
                    _clsVO.m_StrParentId = drw[Resources.parent_int].ToString();
                }
                else
                {
                    tipMessage.Show("未选择要修改的模块!", this, m_potGetPosition(), 3000);
                    m_trvModule.Focus();
                    return;
                }
                // A node without a numeric Tag is given the next index after its last sibling, as
                // an add would be.
                if (int.TryParse(m_trnSelectNode.Tag.ToString(), out _intIndex))
                    _clsVO.m_StrIndex = _intIndex.ToString();
                else
                {
                    _intIndex = 0;
                    // 说明无Tag有可能是添加子数据
                    if (m_trnSelectNode.Parent != null)
                    {
                        if (int.TryParse(m_trnSelectNode.Parent.LastNode.Tag.ToString(), out _intIndex))
                            _intIndex++;
                    }
                    else if (int.TryParse(m_trvModule.Nodes[m_trvModule.Nodes.Count - 1].Tag.ToString(), out _intIndex))
                        _intIndex++;
                        
                    _clsVO.m_StrIndex = _intIndex.ToString();
                }
                // On success only the visible text and image are updated here; the reload below
                // rebuilds the rest.
                _lngRes = m_objController.m_lngModifyModuleItem(_clsVO, _strs);
                if (_lngRes > 0)
                {
                    m_trnSelectNode.Text = _clsVO.m_StrModuleName;
                    if (_clsVO.m_IntImageindex >= 0)
                    {
                        m_trnSelectNode.ImageIndex = _clsVO.m_IntImageindex;
                    }
                    else
                    {
                        m_trnSelectNode.ImageIndex = 0;
                    }

                    tipMessage.Show(Resources.m_strAddSuss, this, m_potGetPosition(), 3000);
                    _strPath = m_trnSelectNode.FullPath;
                }
                else
                    tipMessage.Show(Resources.m_strAddFault, this, m_potGetPosition(), 3000);
            }
            // The reload replaces all nodes, so the saved node is looked up again by path. When
            // nothing was saved, the path stays empty and nothing is selected.
            m_cmdReflect_Click(null, EventArgs.Empty);
            foreach (TreeNode node in m_trvModule.Nodes)
            {
                if (_strPath == node.Text)
                {
                    node.EnsureVisible();
                    node.TreeView.SelectedNode = node;
                    break;
                }
                else if (_strPath.Length > node.Text.Length)
                {
                    if (_strPath.StartsWith(node.Text + "\\"))
                    {
                        m_mthEnsureVisible(node, _strPath);
                        break;
                    }
                }
            }
            // A second save now edits the module instead of adding another one.
            m_intStatus = 0;
        }

        /// <summary>
        /// Removes the parent's name and separator from the path, so "A\B\C" under "A" becomes
        /// "B\C". The parent is expanded before its children are scanned, which can load them
        /// through BeforeExpand.
        /// </summary>
        private void m_mthEnsureVisible(TreeNode p_trnParent, string p_strPath)
        {
            p_strPath = p_strPath.Remove(0, p_trnParent.Text.Length + 1);
            p_trnParent.Expand();
            foreach (TreeNode node in p_trnParent.Nodes)
            {
                if (p_strPath == node.Text)
                {
                    node.EnsureVisible();
                    node.TreeView.SelectedNode = node;
                    break;
                }
                else if (p_strPath.Length > node.Text.Length)
                {
                    if (p_strPath.StartsWith(node.Text + "\\"))
                    {
                        m_mthEnsureVisible(node, p_strPath);
                        return;
                    }
                }
            }
        }

        #region IWorkItem Members

        string IWorkItem.Title
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// Each activation loads the module tree from the controller.
        /// </summary>
        void IWorkItem.Activate()
        {
            m_objController.m_mthInitModuleByTable(m_trvModule);
        }

        void IWorkItem.Save()
        {

        }

        void IWorkItem.Clear()
        {
            // Dropping the tree's table and selection makes the next activation start from a fresh
            // load.
            m_trvModule.Tag = null;
            m_trnSelectNode = null;
        }

        void IWorkItem.Dispose()
        {
            base.Dispose();
        }
        #endregion

        private void m_txtForm_Enter(object sender, EventArgs e)
        {
            // Entering the box toggles the picker: a second entry hides it.
            if (pnlForm.Visible)
            {
                pnlForm.Visible = false;
                return;
            }
            m_objController.m_mthGetAllForm(m_lsvForm);
            pnlForm.BringToFront();
            pnlForm.Visible = true;
            // The picker preselects the current form by looking up the stored form id as item
            // text.
            if (m_txtForm.Tag != null)
            {
                ListViewItem item = m_lsvForm.FindItemWithText(m_txtForm.Tag.ToString());
                if (item != null)
                {
                    item.EnsureVisible();
                    item.Selected = true;
                }
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvForm.SelectedItems.Count > 0)
            {
                // The item text, in the zero-width first column, is the form id and goes to Tag.
                // SubItems[1] holds the name that is shown.
                m_txtForm.Text = m_lsvForm.SelectedItems[0].SubItems[1].Text;
                m_txtForm.Tag = m_lsvForm.SelectedItems[0].Text;
            }
            pnlForm.Visible = false;
        }

        private void m_lsvForm_Leave(object sender, EventArgs e)
        {
            // Hides the picker when focus leaves it, unless the list itself still holds focus.
            if (!m_lsvForm.Focused)
            {
                pnlForm.Visible = false;
            }
        }

        private void m_rdbNotForm_CheckedChanged(object sender, EventArgs e)
        {
            // Module, split and tree kinds carry no form, so each of their radios disables the
            // form field and clears it when checked.
            m_mthEnanledTxtform(!m_rdbNotForm.Checked);
        }

        private void m_rdbSplit_CheckedChanged(object sender, EventArgs e)
        {
            m_mthEnanledTxtform(!m_rdbSplit.Checked);
        }

        private void m_rdbExpand_CheckedChanged(object sender, EventArgs e)
        {
            m_mthEnanledTxtform(!m_rdbExpand.Checked);
        }

        private void m_mthEnanledTxtform(bool p_blnEnable)
        {
            m_txtForm.Enabled = p_blnEnable;
            if (!p_blnEnable)
            {
                m_txtForm.Text = string.Empty;
                m_txtForm.Tag = null;
            }
        }

        private void m_rdbNone_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbNone.Checked)
            {
                m_spcPower.Visible = false;
                // "0" is the scope code save writes for unassigned.
                m_gpbPower.Tag = "0";
            }
        }

        private void m_rdbAll_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbAll.Checked)
            {
                m_spcPower.Visible = false;
                // "1" matches the designer's initial Tag and the default that m_mthClearValues
                // restores.
                m_gpbPower.Tag = "1";
            }
        }

        private void m_cmdRun_Click(object sender, EventArgs e)
        {
            // The preview runs against the form that hosts this control.
            m_objController.m_mthPreview(this.FindForm());
        }

        private void m_txtForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_lsvForm.Visible && m_txtForm.SelectionLength == 0)
                m_lsvForm.Focus();
        }


        private void m_cmdImageINdex_Click(object sender, EventArgs e)
        {
            // The button is a child of the tab page, so its Right and Bottom are in tab-page
            // coordinates. The menu opens at its lower-right corner.
            if (m_mnuImage.Items.Count > 0)
                m_mnuImage.Show(m_tbpModule.PointToScreen(new System.Drawing.Point(m_cmdImageINdex.Right, m_cmdImageINdex.Bottom)));
        }

        /// <summary>
        /// 获取显示消息是要显示的位置，以输入窗体为中心
        /// </summary>
        private System.Drawing.Point m_potGetPosition()
        {
            // The tooltip is anchored at the top edge of the module-name box, at its horizontal
            // centre.
            return
                m_tbpModule.PointToScreen(m_txtModuleName.PointToClient(new System.Drawing.Point(m_txtModuleName.Left + (m_txtModuleName.Right - m_txtModuleName.Left) / 2,
                m_txtModuleName.Top)));
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // "-1" is the same no-image value that clearing the form uses.
            m_cmdImageINdex.Text = "-1";
            m_cmdImageINdex.Image = null;
        }

        private void m_txtFindForm_TextChanged(object sender, EventArgs e)
        {
            // The first item is selected when the controller reports a match for the search text.
            if (m_objController.m_blnIsFindForm(m_txtFindForm.Text.Trim(), m_lsvForm))
                m_lsvForm.Items[0].Selected = true;
        }

        /// <summary>
        /// Guards the warning in m_rdbIsNotMenuItem_CheckedChanged. AfterSelect turns it off while
        /// it loads stored values.
        /// </summary>
        private bool m_blnIsInvoteEvent = true;

        private void m_rdbIsNotMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the warning only for a user's change to "not in menu", not when a row is
            // loaded.
            if (m_rdbIsNotMenuItem.Checked && m_blnIsInvoteEvent)
            {
                tipMessage.Show("注意！保存并重新登陆之后此模块以及所有的子模块都不能在右键菜单中显示！", m_rdbIsNotMenuItem, 3000);
            }
        }
    }
}
