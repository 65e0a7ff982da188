/*
 * Drives a WinForms screen for following up one pregnant or postpartum woman across six record
 * tabs, with a controller object doing the data loading and saving. The current person is stored
 * in the controller, and a flag array with one entry per tab makes each tab load its data only the
 * first time it is shown after the person or the selected history record changes. Activate loads
 * the person's history into m_cboHistoryRecord; selecting a history item fills tab 0 and supplies
 * the sequence id that every other tab load uses. The Add, Save and Delete buttons dispatch on the
 * selected tab index to controller methods. Enter-key handling in the grids moves the edit cursor
 * cell by cell and can pop up an employee list view whose chosen row writes a name into the cell
 * and an employee id into the bound DataRow.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;
using ZedGraph;

/// <summary>
///孕产妇随访管理界面
/// </summary>
namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantManageNew : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// 当前正在操作的孕产妇
        /// </summary>
        public clsInhabitantBaseInfo_VO M_objInhabitantBase
        {
            // The getter reads the controller's field directly, so the view and the controller
            // always refer to the same current-person object.
            get { return m_objController.m_objCurPreg; }
            set
            {
                // Assigning null clears only the controller's record; the base inhabitant ID and
                // the tab flags are left as they were, so the next Activate can fetch by that ID
                // again.
                if (value == null)
                {
                    m_objController.m_objCurPreg = value;
                }
                else
                {
                    // Tabs are reset only on the first assignment or when the inhabitant ID
                    // differs; assigning the same person again keeps any tabs that are already
                    // loaded.
                    if (m_objController.m_objCurPreg == null)
                    {
                        // Value 1 tells Activate the person object is already in hand, so it
                        // reloads history without fetching the person by ID.
                        m_intIsNewInhabitant = 1;     // 与上次窗体显示时对比是否变更过病人
                        m_mthSetTabPageInit();  // 将各标签页设置为第一次加载
                    }
                    else if (m_objController.m_objCurPreg.m_strInhabitantID != value.m_strInhabitantID)
                    {
                        m_intIsNewInhabitant = 1;
                        m_mthSetTabPageInit();
                    }
                    // Keeping the base ID equal to the new person's ID stops Activate from seeing
                    // a mismatch and switching the flag to 2.
                    base.m_strCurrentInhabitantID = value.m_strInhabitantID;
                    m_objController.m_objCurPreg = value;
                }
            }
        }

        /// <summary>
        /// 0 means nothing changed, 1 means a new person was set through M_objInhabitantBase, and 2
        /// means the base ID differs from the loaded person, so the controller must fetch by ID;
        /// Activate resets it to 0.
        /// </summary>
        private int m_intIsNewInhabitant = 0;        // 与上次窗体显示时对比是否变更过病人
        /// <summary>
        /// Lets Activate run m_mthInitTxtListView only on the first activation.
        /// </summary>
        private bool m_blnIsFirstInit = true;
        private IContainer components = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlPregnantManageNew()
        {
            InitializeComponent();
            // One flag per tab of m_tabRecord, indexed by SelectedIndex 0 to 5; true means that
            // tab's data is loaded the next time it is shown. The length must match the tab count,
            // because the tab handler indexes this array directly.
            m_blnInitTabPage = new bool[] { true,true,true,true,true,true};
            // The controller receives this view and holds the current person and loaded records,
            // so it has to exist before anything reads or sets M_objInhabitantBase.
            m_objController = new clsCtl_PregnantManageNew(this);

            // 阻止datagridview自动生成列
            m_dgvYCFXT.AutoGenerateColumns = false;
            m_dgvCQJCJLB_SYS.AutoGenerateColumns = false;
            m_dgvCQJC.AutoGenerateColumns = false;
            m_dgvCHFS_CFQK.AutoGenerateColumns = false;
            m_dgvCHFS_Child.AutoGenerateColumns = false;

            clsCtl_Public clsPublic = new clsCtl_Public();
            clsPublic.m_mthDataGridViewRowPostPaint(m_dgvCQJC);    // 在datagridview上显示行号
        }

        #region IWorkItem 成员

        /// <summary>
        /// 保存按钮实现
        /// </summary>
        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 窗体初始化数据
        /// </summary>
        public void Activate()
        {
            // The first activation also prepares the text list views, once for the life of the
            // control.
            if (m_blnIsFirstInit)
            {
                m_blnIsFirstInit = false;
                m_mthInitTxtListView();
            }

            // 判断人员信息是否已经初始化
            if (!string.IsNullOrEmpty(base.m_strCurrentInhabitantID))
            {
                // Only a non-empty base ID is checked; an empty one leaves the flag as set
                // earlier, for example 1 after a lookup.
                if (M_objInhabitantBase == null)
                {
                    m_intIsNewInhabitant = 2;
                }
                else if (M_objInhabitantBase.m_strInhabitantID != base.m_strCurrentInhabitantID)
                {
                    m_intIsNewInhabitant = 2;
                }
            }

            // Example: a host sets the base ID to "B" while "A" is loaded, so the flag becomes 2,
            // the controller fetches "B", and history is reloaded. After a lookup the flag is
            // already 1, so the fetch is skipped and only history is reloaded.
            if (m_intIsNewInhabitant != 0)
            {
                if (m_intIsNewInhabitant==2)
                {
                    m_objController.m_mthGetInhabitantInfo(base.m_strCurrentInhabitantID);
                }
                // The flag is cleared before loading, so a later Activate with no change only
                // refreshes the displayed person info.
                m_intIsNewInhabitant = 0;
                if (M_objInhabitantBase != null)
                {
                    m_mthSetCurPregInfo(M_objInhabitantBase);
                    // The main record and the history are loaded before m_cboHistoryRecord is
                    // inspected, because the combo's items are only checked after these calls.
                    m_objController.m_mthGetPregManageMain();
                    m_objController.m_mthGetPregHisTory();

                    //加载孕产史记录
                    if (m_cboHistoryRecord.Items != null && m_cboHistoryRecord.Items.Count > 0)
                    {
                        // Setting the index raises m_cboHistoryRecord_SelectedIndexChanged when
                        // the index actually changes, which clears and fills tab 0 for that
                        // record.
                        m_cboHistoryRecord.SelectedIndex = 0;
                    }
                }
            }
            else if (M_objInhabitantBase != null)
            {
                // With no person change, only the header info is redrawn and no records are
                // reloaded.
                m_mthSetCurPregInfo(M_objInhabitantBase);
            }
        }

        /// <summary>
        /// 清空按钮实现
        /// </summary>
        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 关闭本窗体
        /// </summary>
        public void Exit()
        {
            // The control removes itself from its hosting form and disposes, so it cannot be
            // activated again afterwards.
            Form parentForm = this.FindForm();
            parentForm.Controls.Remove(this);
            base.Dispose();
        }

        public string ItemName
        {
            // ItemName and Title expose the designer-set Name and AccessibleDescription to the
            // IWorkItem host.
            get { return this.Name; }
        }

        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string Title
        {
            get { return this.AccessibleDescription; }
        }

        public void onKeyDown(KeyEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// 将选项卡界面设置为第一次加载
        /// </summary>
        internal void m_mthSetTabPageInit()
        {
            // Every flag is set, so each tab reloads lazily when it is next selected; this is
            // called when the person or the selected history record changes.
            for (int intCount = 0; intCount < m_blnInitTabPage.Length; intCount++)
            {
                m_blnInitTabPage[intCount] = true;
            }
        }

        #region 事件处理函数
        /// <summary>
        /// 双击辖区内人员编码调用人员调用窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtInhabitantID_DoubleClick(object sender, EventArgs e)
        {
            // An empty object is passed by ref, and the lookup dialog fills it when the user picks
            // someone.
            clsInhabitantBaseInfo_VO objInhabitantBase = new clsInhabitantBaseInfo_VO();
            frmLookUp frmLookUp = new frmLookUp(ref objInhabitantBase);
            frmLookUp.M_intInhabitantType = 2;   // 对于选择从孕产妇注册表添加的人员默认从国籍、流动人员类型、流动人员户别查询
            // On Cancel nothing changes; on OK the property setter decides whether tabs reset, and
            // Activate then reloads or refreshes.
            if (frmLookUp.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                if (objInhabitantBase != null)
                {
                    M_objInhabitantBase = objInhabitantBase;
                }
                // Activate runs even when the same person is picked again, so the header is
                // refreshed without resetting tabs.
                Activate();
            }
        }

        /// <summary>
        /// 查询并显示选中的孕产史登记信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cboHistoryRecord_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All tabs are marked for reload, and then tab 0 is marked done because this handler
            // fills tab 0 itself below.
            m_mthSetTabPageInit();       // 将各标签页设置为第一次加载
            m_blnInitTabPage[0] = false;

            // The page is cleared first, so when the selection becomes null, as the Add button
            // causes, no fields from the previous record remain.
            m_mthCreanAll(tabPageXTBJ);   // 清空孕产妇系统筛查登记页

            if (m_cboHistoryRecord.SelectedItem != null)
            {
                // Each combo item is a clsPregnantMain_VO; its m_lngSeqId_int is the key passed to
                // the controller for every tab's load.
                clsPregnantMain_VO objItem = m_cboHistoryRecord.SelectedItem as clsPregnantMain_VO;
                m_mthSetXTBJView(objItem);
                m_txtBirthNum.Text = objItem.m_strPREGNANTCODE_VCHR;

                #region 查询并显示该次孕产史的体格检查信息
                m_objController.m_mthGetPregMainCheckedRecord(objItem.m_lngSeqId_int);
                #endregion

            }

            // 切换选项卡进行显示
            m_tabRecord.SelectedIndex = 0;
        }

        /// <summary>
        /// 选项卡切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tabRecord_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no person loaded, switching tabs neither loads data nor changes m_cmdAdd.
            if (M_objInhabitantBase == null) return;

            clsPregnantMain_VO pregnantMainVO = null;
            if (m_cboHistoryRecord.SelectedItem != null)
            {
                pregnantMainVO = m_cboHistoryRecord.SelectedItem as clsPregnantMain_VO;
            }

            // m_cmdAdd is enabled only on tabs 0 and 3, the only two that m_cmdAdd_Click handles;
            // each case loads its data once per reset, guarded by its flag.
            switch (m_tabRecord.SelectedIndex)
            {
                case 0:       // 孕产妇系统筛查登记页
                    {
                        m_cmdAdd.Enabled = true;

                        // Tab 0 is filled by the history selection handler, so here only the flag
                        // is cleared.
                        if (m_blnInitTabPage[0])
                        {
                            m_blnInitTabPage[0] = false;
                        }
                        break;
                    }
                case 1:      // 产前基础检查记录
                    {
                        m_cmdAdd.Enabled = false;

                        if (m_blnInitTabPage[1])
                        {
                            // The flag is cleared before the null check, so with no history record
                            // selected the tab stays empty until m_mthSetTabPageInit runs again;
                            // break and return end the handler the same way because nothing
                            // follows the switch.
                            m_blnInitTabPage[1] = false;
                            if (pregnantMainVO == null) break;
                            // The controller fetches into its m_objPregInfo field, and the view
                            // then reads that field, so the fetch must come first.
                            m_objController.m_mthGetCurPregInfo(pregnantMainVO.m_lngSeqId_int);
                            m_mthSetCQJCJLView(m_objController.m_objPregInfo);
                        }
                        break;
                    }
                case 2:     // 主要脏器及并发症
                    {
                        m_cmdAdd.Enabled = false;

                        if (m_blnInitTabPage[2])
                        {
                            m_blnInitTabPage[2] = false;
                            if (pregnantMainVO == null) return;
                            // Same fetch-then-display pattern, reading the controller's
                            // m_objBodyCheck after the fetch.
                            m_objController.m_mthGetPregBodyCheckRecord(pregnantMainVO.m_lngSeqId_int);
                            m_mthSetYQTGJCView(m_objController.m_objBodyCheck);
                        }
                        break;
                    }
                case 3:        // 产前检查
                    {
                        m_cmdAdd.Enabled = true;

                        if (m_blnInitTabPage[3])
                        {
                            m_blnInitTabPage[3] = false;
                            if (pregnantMainVO == null) return;
                            // Only the controller is called for tab 3; no view-filling method is
                            // called here.
                            m_objController.m_mthGetConfinementCheck(pregnantMainVO.m_lngSeqId_int);
                        }
                        break;
                    }
                case 4:          // 分娩情况登记表
                    {
                        m_cmdAdd.Enabled = false;
                        if (m_blnInitTabPage[4])
                        {
                            m_blnInitTabPage[4] = false;
                            if (pregnantMainVO == null) return;
                            // The fetch fills the controller's m_objParturitionCase, which the
                            // view method then displays.
                            m_objController.m_mthGetParturitionCase(pregnantMainVO.m_lngSeqId_int);
                            m_mthSetFMQKView(m_objController.m_objParturitionCase);
                        }
                        break;
                    }
                case 5:          // 产后访视
                    {
                        m_cmdAdd.Enabled = false;

                        if (m_blnInitTabPage[5])
                        {
                            m_blnInitTabPage[5] = false;
                            if (pregnantMainVO == null) return;
                            m_objController.m_mthGetPostParatumRecord(pregnantMainVO.m_lngSeqId_int);
                            m_mthSetCHFS();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// 添加产检医师+检查日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdAddMember_Click(object sender, EventArgs e)
        {
            // The three button handlers below pass straight to the controller with no checks in
            // the view.
            m_objController.m_mthAddMember();
        }

        /// <summary>
        /// 修改孕产史档案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdModify_Click(object sender, EventArgs e)
        {
            m_objController.m_mthModifyRecord();
        }

        /// <summary>
        /// 孕产史档案查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            m_objController.m_mthQuery();
        }

        /// <summary>
        /// 新增按钮响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            // With no person loaded, Add opens the person lookup instead, the same path as
            // double-clicking the ID box.
            if (M_objInhabitantBase == null)
            {
                m_txtInhabitantID_DoubleClick(null, null);
            }
            else
            {
                switch (m_tabRecord.SelectedIndex)
                {
                    case 0:        // 孕产妇系统筛查登记页
                        {
                            // Clearing the selection raises the combo's change handler, which
                            // resets the tab flags and clears tab 0, leaving the form blank for a
                            // new history record.
                            m_cboHistoryRecord.SelectedItem = null;
                            m_mthCreanAll(tabPageXTBJ);
                            m_txtPregCount.Tag = null;
                            break;
                        }
                    case 3:      // 产前检查记录
                        {
                            // Tab 3 entries are only cleared for a new check when a history record
                            // is selected, and the date picker's Tag is reset together with the
                            // fields.
                            if (m_cboHistoryRecord.SelectedItem != null)
                            {
                                m_mthCreanAll(m_gboCQJC);
                                m_dtpCQJC_CheckDat.Tag = null;
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// 保存按钮响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (M_objInhabitantBase == null)
            {
                return;
            }
            long lngRes = 0;
            // Only tab 0 reports its save result to the user here; the return values of the other
            // tabs' save calls are not used in this method.
            switch (m_tabRecord.SelectedIndex)
            {
                case 0:      // 孕产妇系统筛查登记页
                    {
                        lngRes = m_objController.m_lngSaveXTBJ();
                        // A result of zero or less counts as failure, and a positive result counts
                        // as success.
                        if (lngRes <= 0)
                        {
                            MessageBox.Show("保存失败！");
                        }
                        else if (lngRes > 0)
                        {
                            MessageBox.Show("保存成功！");
                        }
                        break;
                    }
                case 1:     // 产前基础检查记录
                    {
                        m_objController.m_lngSaveCQJCJL();
                        break;
                    }
                case 2:     // 主要脏器及并发症
                    {
                        m_objController.m_lngSaveYQTGJC();
                        break;
                    }
                case 3:      // 产前检查
                    {
                        m_objController.m_lngSaveCQJC();
                        break;
                    }
                case 4:      //分娩情况表
                    {
                        m_objController.m_lngSaveFMQK();
                        break;
                    }
                case 5:       // 产后检查
                    {
                        m_objController.m_lngSaveCHFS();
                        break;
                    }
            }
        }

        /// <summary>
        /// 删除按钮响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            // Deleting needs both a person and a selected history record; the tab index tells the
            // controller which kind of record to delete.
            if (M_objInhabitantBase == null) return;

            if (m_cboHistoryRecord.SelectedItem == null)
            {
                return;
            }
            m_objController.m_lngDelRecord(m_tabRecord.SelectedIndex);
        }

        /// <summary>
        /// 异常分析结论编辑回车，切换到检查者上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvYCFXT_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next column in edit mode. Example with 12 columns: column 3 goes
            // to column 4, and column 11 goes to column 0 of the next row if one exists; the last
            // cell of the last row stays put.
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            int intColsCount = m_dgvYCFXT.Columns.Count;
            int intRowsIndex = m_dgvYCFXT.CurrentCell.RowIndex;
            int intColsIndex = m_dgvYCFXT.CurrentCell.ColumnIndex;

            if (intColsIndex < intColsCount - 1)
            {
                if (intColsIndex != 9)   // 异常分析结论的列索引为9
                {
                    m_dgvYCFXT.CurrentCell = m_dgvYCFXT[intColsIndex + 1, intRowsIndex];
                    m_dgvYCFXT.BeginEdit(true);
                }
                else
                {
                    // The employee list opens only for column 9, with a history record selected
                    // and non-empty cell text; that text is the search key for the list.
                    if (m_cboHistoryRecord.SelectedItem != null)
                    {
                        string strKeys = string.Empty;
                        // This event version reads the committed Value of the cell.
                        if (m_dgvYCFXT.CurrentCell.Value != null) strKeys = m_dgvYCFXT.CurrentCell.Value.ToString().Trim();
                        if (!string.IsNullOrEmpty(strKeys))
                        {
                            m_objController.m_mthInitLVEmployee(m_lsvEmployee, strKeys);

                            // The list is placed so its bottom-right corner sits at the
                            // bottom-right of the current cell. Example: grid at (10,200), rows 22
                            // high, current row 2, header 25 gives py 269; ten 60-wide columns
                            // plus a 40-wide row header give px 650; a 200x150 list then lands at
                            // (450,119).
                            int px = m_dgvYCFXT.Location.X;
                            int py = m_dgvYCFXT.Location.Y;
                            for (int intC = 0; intC < intRowsIndex; intC++)
                            {
                                py += m_dgvYCFXT[0, intC].Size.Height;
                            }
                            if (m_dgvYCFXT.ColumnHeadersVisible)
                            {
                                py += m_dgvYCFXT.ColumnHeadersHeight;
                            }

                            for (int intR = 0; intR <= intColsIndex; intR++)
                            {
                                px += m_dgvYCFXT[intR, 0].Size.Width;
                            }
                            if (m_dgvYCFXT.RowHeadersVisible)
                            {
                                px += m_dgvYCFXT.RowHeadersWidth;
                            }
                            px -= m_lsvEmployee.Size.Width;
                            py -= m_lsvEmployee.Size.Height;
                            m_lsvEmployee.Location = new Point(px, py);

                            // The Contains check adds the list to the tab page only once, and
                            // focusing it routes the arrow keys and Enter to
                            // m_lsvEmployee_KeyDown.
                            if (!tabPageXTBJ.Controls.Contains(m_lsvEmployee)) tabPageXTBJ.Controls.Add(m_lsvEmployee);
                            m_lsvEmployee.Visible = true;
                            m_lsvEmployee.BringToFront();
                            m_lsvEmployee.Focus();
                        }
                    }
                }
            }
            else if (intRowsIndex + 1 < m_dgvYCFXT.Rows.Count)
            {
                m_dgvYCFXT.CurrentCell = m_dgvYCFXT[0, intRowsIndex + 1];
            }
        }

        /// <summary>
        /// 异常分析结论单元格触发编辑事件
        /// </summary>
        /// <param name="keyDate">回车键</param>
        private void m_dgvYCFXT_KeyDown(Keys keyDate)
        {
            // ProcessCmdKey calls this overload while the cell editor has focus, because Enter is
            // intercepted before the grid sees it; the logic matches the event version above.
            if (keyDate != Keys.Return) return;

            int intColsCount = m_dgvYCFXT.Columns.Count;
            int intRowsIndex = m_dgvYCFXT.CurrentCell.RowIndex;
            int intColsIndex = m_dgvYCFXT.CurrentCell.ColumnIndex;

            if (intColsIndex < intColsCount - 1)
            {
                if (intColsIndex != 9)   // 异常分析结论的列索引为9
                {
                    m_dgvYCFXT.CurrentCell = m_dgvYCFXT[intColsIndex + 1, intRowsIndex];
                    m_dgvYCFXT.BeginEdit(true);
                }
                else
                {
                    if (m_cboHistoryRecord.SelectedItem != null)
                    {
                        string strKeys = string.Empty;
                        // EditedFormattedValue gives the text still in the editor, which has not
                        // yet been committed to Value.
                        if (m_dgvYCFXT.CurrentCell.EditedFormattedValue != null) strKeys = m_dgvYCFXT.CurrentCell.EditedFormattedValue.ToString().Trim();
                        if (!string.IsNullOrEmpty(strKeys))
                        {
                            m_objController.m_mthInitLVEmployee(m_lsvEmployee, strKeys);

                            int px = m_dgvYCFXT.Location.X;
                            int py = m_dgvYCFXT.Location.Y;
                            for (int intC = 0; intC < intRowsIndex; intC++)
                            {
                                py += m_dgvYCFXT[0, intC].Size.Height;
                            }
                            if (m_dgvYCFXT.ColumnHeadersVisible)
                            {
                                py += m_dgvYCFXT.ColumnHeadersHeight;
                            }

                            for (int intR = 0; intR <= intColsIndex; intR++)
                            {
                                px += m_dgvYCFXT[intR, 0].Size.Width;
                            }
                            if (m_dgvYCFXT.RowHeadersVisible)
                            {
                                px += m_dgvYCFXT.RowHeadersWidth;
                            }
                            px -= m_lsvEmployee.Size.Width;
                            py -= m_lsvEmployee.Size.Height;
                            m_lsvEmployee.Location = new Point(px, py);

                            if (!tabPageXTBJ.Controls.Contains(m_lsvEmployee)) tabPageXTBJ.Controls.Add(m_lsvEmployee);
                            m_lsvEmployee.Visible = true;
                            m_lsvEmployee.BringToFront();
                            m_lsvEmployee.Focus();
                        }
                    }
                }
            }
            else if (intRowsIndex + 1 < m_dgvYCFXT.Rows.Count)
            {
                m_dgvYCFXT.CurrentCell = m_dgvYCFXT[0, intRowsIndex + 1];
            }
        }

        private void m_lsvEmployee_Leave(object sender, EventArgs e)
        {
            // If no employee id was stored in the bound row's checkeder_chr, the typed search text
            // is wiped, so the cell never shows a name without an id; a stored id keeps the cell
            // text.
            string strGuid = ((DataRowView)m_dgvYCFXT.CurrentRow.DataBoundItem).Row["checkeder_chr"].ToString();
            if (string.IsNullOrEmpty(strGuid))
            {
                m_dgvYCFXT.CurrentCell.Value = "";
            }
            m_dgvYCFXT.Focus();

            m_lsvEmployee.Visible = false;
        }

        /// <summary>
        /// 装载人员列表触发按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvEmployee_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape acts like leaving the list; Enter writes the selected employee into the cell
            // and the row, then moves on.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        m_lsvEmployee_Leave(null, null);
                        break;
                    }
                case Keys.Return:
                    {
                        if (m_lsvEmployee.SelectedItems != null && m_lsvEmployee.SelectedItems.Count > 0)
                        {
                            // The item's Tag must be a DataRow; if it is not, nothing is written
                            // but the cursor still advances.
                            DataRow dr = m_lsvEmployee.SelectedItems[0].Tag as DataRow;
                            if (dr != null)
                            {
                                // 显示选中的人员姓名
                                m_dgvYCFXT.CurrentCell.Value = dr["lastname_vchr"].ToString().Trim();
                                // 给医师编码赋值
                                ((DataRowView)m_dgvYCFXT.CurrentRow.DataBoundItem).Row["checkeder_chr"] = dr["empid_chr"].ToString().Trim();
                            }

                            int intRowsIndex = m_dgvYCFXT.CurrentCell.RowIndex;
                            int intColsIndex = m_dgvYCFXT.CurrentCell.ColumnIndex;

                            // The list only opens from column 9 when that is not the last column,
                            // so column 10 exists for this move.
                            m_dgvYCFXT.CurrentCell = m_dgvYCFXT[intColsIndex + 1, intRowsIndex];
                            m_dgvYCFXT.BeginEdit(true);
                        }
                        else
                        {
                            m_lsvEmployee_Leave(null, null);
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlPregnantManageNew_Load(object sender, EventArgs e)
        {
            // ToolStripManager.Renderer is static, so this sets the renderer for every ToolStrip
            // in the application, not just this control.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new clsToolStripColorControl());
            m_objController.m_mthGetDictSet();    // 加载病人数据项信息
            m_objController.m_mthGetEmyloyee();  // 加载辖区内的人员
        }

        /// <summary>
        /// 实现DataGridView及其单元格中的回车热键功能
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is caught here before the focused control sees it: listed custom controls get
            // it unchanged, grids get the tab-specific navigation, and all other inputs treat it
            // as Tab.
            bool blnRes = false;
            if (keyData == Keys.Return)
            {
                // Controls are matched by runtime type name, so only types with exactly these
                // names match.
                switch (this.ActiveControl.GetType().Name)
                {
                    case "txtListView":
                    case "ctlMaskedDateTimePicker_EnterKeyAsTab":
                    case "ctlComboBoxWithTreeView":
                        // blnRes stays false and base is not called, so the message goes on to the
                        // control's own Enter handling.
                        break;
                    case "DataGridViewTextBoxEditingControl":
                    case "DataGridView":
                        {
                            switch (m_tabRecord.SelectedIndex)
                            {
                                case 0:
                                    {
                                        // 触发弹出人员列表
                                        m_dgvYCFXT_KeyDown(keyData);
                                        break;
                                    }
                                case 1:      // 产前基础检查记录
                                    {
                                        m_dgvCQJCJLB_SYS_KeyDown(keyData);
                                        break;
                                    }
                                case 5:       // 产后访视记录
                                    {
                                        m_dgvCHFS_CFQK_KeyDown(keyData);
                                        break;
                                    }
                                default: { break; }
                            }

                            // Returning true stops the grid's default Enter behaviour of moving
                            // down a row; on tabs 2, 3 and 4 Enter in a grid is therefore consumed
                            // with no action.
                            blnRes = true;
                            break;
                        }
                    default:
                        {
                            // SendWait synthesises a Tab keystroke, so Enter moves focus to the
                            // next input.
                            SendKeys.SendWait("{TAB}");
                            blnRes = base.ProcessCmdKey(ref msg, keyData);
                            break;
                        }
                }
            }
            else
            {
                blnRes = base.ProcessCmdKey(ref msg, keyData);
            }
            return blnRes;
        }

        /// <summary>
        /// 产前基础检查记录DataGridView单元格单击回车键
        /// </summary>
        /// <param name="keyDate"></param>
        private void m_dgvCQJCJLB_SYS_KeyDown(Keys keyDate)
        {
            // Plain navigation: next column in edit mode, else column 0 of the next row, else
            // nothing at the last cell.
            if (keyDate != Keys.Return) return;

            int intColsCount = m_dgvCQJCJLB_SYS.Columns.Count;
            int intRowsIndex = m_dgvCQJCJLB_SYS.CurrentCell.RowIndex;
            int intColsIndex = m_dgvCQJCJLB_SYS.CurrentCell.ColumnIndex;

            if (intColsIndex < intColsCount - 1)
            {
                m_dgvCQJCJLB_SYS.CurrentCell = m_dgvCQJCJLB_SYS[intColsIndex + 1, intRowsIndex];
                m_dgvCQJCJLB_SYS.BeginEdit(true);
            }
            else if (intRowsIndex + 1 < m_dgvCQJCJLB_SYS.Rows.Count)
            {
                m_dgvCQJCJLB_SYS.CurrentCell = m_dgvCQJCJLB_SYS[0, intRowsIndex + 1];
            }
        }

        /// <summary>
        ///  产前基础检查记录录入信息数据异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvCQJCJLB_SYS_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Because a handler is attached, the grid shows no dialog of its own, so data errors
            // in columns other than those listed show no message.
            switch (e.ColumnIndex)
            {
                case 0:
                case 1:
                case 2:
                case 15:
                case 17:
                    {
                        MessageBox.Show(e.Exception.Message);
                        break;
                    }
            }
        }

        /// <summary>
        /// 产前基础检查记录单元格单击触发检查项目复选框的选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvCQJCJLB_SYS_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells have index -1 and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            // Only columns of exactly the DataGridViewCheckBoxColumn type match. The box is
            // flipped by comparing string forms of Value and TrueValue, then committed and its row
            // repainted so the new state shows at once.
            if (m_dgvCQJCJLB_SYS.Columns[e.ColumnIndex].GetType().Name == "DataGridViewCheckBoxColumn")
            {
                DataGridViewCheckBoxCell objCunrCell = m_dgvCQJCJLB_SYS.CurrentCell as DataGridViewCheckBoxCell;
                if (objCunrCell.Value.ToString() == objCunrCell.TrueValue.ToString())
                {
                    objCunrCell.Value = objCunrCell.FalseValue;
                }
                else
                {
                    objCunrCell.Value = objCunrCell.TrueValue;
                }
                m_dgvCQJCJLB_SYS.CommitEdit(DataGridViewDataErrorContexts.Commit);
                m_dgvCQJCJLB_SYS.InvalidateRow(e.RowIndex);
            }
        }

        /// <summary>
        /// 点击或编辑产前检查记录齐后查找指定体检表中的体检数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvCQJC_MouseClick(object sender, MouseEventArgs e)
        {
            // 判读电子病历是否已经构造了实例
            if (null != eventValue)
            {
                eventValue(null, null);

                return;
            }

            // An unbound or empty grid leaves the entry fields unchanged.
            if (m_dgvCQJC.DataSource == null || m_dgvCQJC.Rows.Count <= 0) return;
            if (m_dgvCQJC.CurrentRow != null)
            {
                DataRowView drv = m_dgvCQJC.CurrentRow.DataBoundItem as DataRowView;
                if (drv != null)
                {
                    clsConfinementCheck_VO objConfinementCheck_VO = new clsConfinementCheck_VO();
                    // The current row's fields are copied into a new VO and shown in the entry
                    // fields for editing.
                    clsDateChange.m_mthChangeDRToVO(drv.Row, ref objConfinementCheck_VO);
                    m_mthSetCQJCView(objConfinementCheck_VO);
                }
            }
        }

        /// <summary>
        /// 通过切换行来修改当前产前检查记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvCQJC_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes made by keyboard or code also refresh the entry fields, by calling
            // the click handler with null arguments that it does not use.
            m_dgvCQJC_MouseClick(null, null);        // 调用dgv单击事件
        }

        /// <summary>
        /// 评估及用药的dgv单元格编辑回车键
        /// </summary>
        /// <param name="keyDate"></param>
        private void m_dgvCHFS_CFQK_KeyDown(Keys keyDate)
        {
            if (keyDate != Keys.Return) return;

            DataGridView dgvDatagr = null;
            // m_lsvCFQK.Tag holds the name of the grid that was last entered, set by the two Enter
            // handlers, so one list serves both grids.
            if (m_lsvCFQK.Tag.ToString() == m_dgvCHFS_CFQK.Name)
                dgvDatagr = m_dgvCHFS_CFQK;
            else if (m_lsvCFQK.Tag.ToString() == m_dgvCHFS_Child.Name)
            {
                dgvDatagr = m_dgvCHFS_Child;
            }

            int intColsCount = dgvDatagr.Columns.Count;
            int intRowsIndex = dgvDatagr.CurrentCell.RowIndex;
            int intColsIndex = dgvDatagr.CurrentCell.ColumnIndex;

            // Before the last column, Enter moves to the next column in edit mode, as on the other
            // tabs.
            if (intColsIndex < intColsCount - 1)
            {
                dgvDatagr.CurrentCell = dgvDatagr[intColsIndex + 1, intRowsIndex];
                dgvDatagr.BeginEdit(true);
            }
            else
            {
                // At the last column with a history record selected, the edited text is the search
                // key for the list; the row advances only when no history record is selected.
                if (m_cboHistoryRecord.SelectedItem != null)
                {
                    string strKeys = string.Empty;
                    if (dgvDatagr.CurrentCell.EditedFormattedValue != null) strKeys = dgvDatagr.CurrentCell.EditedFormattedValue.ToString().Trim();
                    if (!string.IsNullOrEmpty(strKeys))
                    {
                        m_objController.m_mthInitLVEmployee(m_lsvCFQK, strKeys);

                        // The list's position was already fixed by the grid's Enter handler, so
                        // here it is only shown and focused.
                        m_lsvCFQK.Visible = true;
                        m_lsvCFQK.BringToFront();
                        m_lsvCFQK.Focus();
                    }
                }
                else if (intRowsIndex + 1 < dgvDatagr.Rows.Count)
                {
                    dgvDatagr.CurrentCell = dgvDatagr[0, intRowsIndex + 1];
                }
            }
        }

        /// <summary>
        /// 产后访视录入电子健康档数据异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvCHFS_CFQK_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // As with the other grids, only the listed columns produce a message on a data error.
            switch (e.ColumnIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 19:
                case 20:
                    {
                        MessageBox.Show(e.Exception.Message);
                        break;
                    }
            }
        }

        /// <summary>
        /// 产后访视产妇访视情况录入医生数据异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvCHFS_Child_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // This grid has its own set of columns that report data errors.
            switch (e.ColumnIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 17:
                case 18:
                case 19:
                case 26:
                    {
                        MessageBox.Show(e.Exception.Message);
                        break;
                    }
            }
        }

        /// <summary>
        /// 列表框响应按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvCFQK_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with a selection goes through the double-click handler; without a selection it
            // behaves like Escape.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        m_lsvCFQK_Leave(null, null);
                        break;
                    }
                case Keys.Return:
                    {
                        if (m_lsvCFQK.SelectedItems != null && m_lsvCFQK.SelectedItems.Count > 0)
                        {
                            m_lsvCFQK_MouseDoubleClick(null, null);
                        }
                        else
                        {
                            m_lsvCFQK_Leave(null, null);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// 双击带出所选择的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvCFQK_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The selected employee's name goes into the current cell and the id into
            // visistor_chr; the cursor then moves to column 0 of the next row, so row 3 moves to
            // row 4.
            if (m_lsvCFQK.SelectedItems != null && m_lsvCFQK.SelectedItems.Count > 0)
            {
                DataRow dr = m_lsvCFQK.SelectedItems[0].Tag as DataRow;
                string name = String.Empty;
                string empId = String.Empty;
                if (dr != null)
                {
                    // 显示选中的人员姓名
                    name = dr["lastname_vchr"].ToString().Trim();
                    empId = dr["empid_chr"].ToString().Trim();
                }
                int intRowsIndex = 0;
                // The list's Tag decides which of the two grids receives the selection.
                if (m_lsvCFQK.Tag.ToString() == m_dgvCHFS_CFQK.Name)
                {
                    m_dgvCHFS_CFQK.CurrentCell.Value =name;
                    // 给医师编码赋值
                    ((DataRowView)m_dgvCHFS_CFQK.CurrentRow.DataBoundItem).Row["visistor_chr"] = empId;

                    intRowsIndex = m_dgvCHFS_CFQK.CurrentCell.RowIndex;
                    m_dgvCHFS_CFQK.CurrentCell = m_dgvCHFS_CFQK[0,intRowsIndex + 1];
                    m_dgvCHFS_CFQK.BeginEdit(true);
                }
                else if (m_lsvCFQK.Tag.ToString() == m_dgvCHFS_Child.Name)
                {
                    m_dgvCHFS_Child.CurrentCell.Value = name;
                    // 给医师编码赋值
                    ((DataRowView)m_dgvCHFS_Child.CurrentRow.DataBoundItem).Row["visistor_chr"] = empId;

                    intRowsIndex = m_dgvCHFS_Child.CurrentCell.RowIndex;
                    m_dgvCHFS_Child.CurrentCell = m_dgvCHFS_Child[0, intRowsIndex + 1];
                    m_dgvCHFS_Child.BeginEdit(true);
                }
            }
        }

        /// <summary>
        /// 产后访视产妇情况中选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvCFQK_Leave(object sender, EventArgs e)
        {
            // On leaving, an empty visistor_chr wipes the cell; otherwise the name is looked up by
            // id in the controller's m_dtEmployee, so the cell shows the stored employee rather
            // than the typed search text.
            string strGuid = string.Empty;
            if (m_lsvCFQK.Tag.ToString() == m_dgvCHFS_CFQK.Name)
            {
                strGuid = ((DataRowView)m_dgvCHFS_CFQK.CurrentRow.DataBoundItem).Row["visistor_chr"].ToString();
                if (string.IsNullOrEmpty(strGuid))
                {
                    m_dgvCHFS_CFQK.CurrentCell.Value = "";
                }
                else
                {
                    // Single quotes are doubled because DataTable.Select parses a filter
                    // expression, so an id containing a quote still forms a valid string literal.
                    DataRow[] drs = m_objController.m_dtEmployee.Select("empid_chr = '" + strGuid.Replace("'", "''") + "'");
                    if (drs != null && drs.Length != 0)
                    {
                        // If no row matches, the cell keeps whatever text it had.
                        m_dgvCHFS_CFQK.CurrentCell.Value = drs[0]["lastname_vchr"].ToString().Trim();
                    }
                }
                m_dgvCHFS_CFQK.Focus();
                m_lsvCFQK.Visible = false;
            }
            else if (m_lsvCFQK.Tag.ToString() == m_dgvCHFS_Child.Name)
            {
                strGuid = ((DataRowView)m_dgvCHFS_Child.CurrentRow.DataBoundItem).Row["visistor_chr"].ToString();
                if (string.IsNullOrEmpty(strGuid))
                {
                    m_dgvCHFS_Child.CurrentCell.Value = "";
                }
                else
                {
                    DataRow[] drs = m_objController.m_dtEmployee.Select("empid_chr = '" + strGuid.Replace("'", "''") + "'");
                    if (drs != null && drs.Length != 0)
                    {
                        m_dgvCHFS_Child.CurrentCell.Value = drs[0]["lastname_vchr"].ToString().Trim();
                    }
                }
                m_dgvCHFS_Child.Focus();
                m_lsvCFQK.Visible = false;
            }
            else
            {
                // An unknown Tag only hides the list.
                m_lsvCFQK.Visible = false;
            }
        }

        /// <summary>
        /// 产后访视产妇情况获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvCHFS_CFQK_Enter(object sender, EventArgs e)
        {
            // A control has one parent, so Controls.Add moves the shared list into this grid's
            // group box at a fixed spot, hidden until Enter on the last column shows it.
            m_lsvCFQK.Tag = m_dgvCHFS_CFQK.Name;
            if (!m_gboCHFS_CFQK.Controls.Contains(m_lsvCFQK)) m_gboCHFS_CFQK.Controls.Add(m_lsvCFQK);
            m_lsvCFQK.Location = new Point(460, 22);
            m_lsvCFQK.Visible = false;
        }

        /// <summary>
        /// 产后访视产妇访视情况获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvCHFS_Child_Enter(object sender, EventArgs e)
        {
            // The same shared list is moved into this group box and tagged with this grid's name.
            m_lsvCFQK.Tag = m_dgvCHFS_Child.Name;
            if (!m_gboCHFS_Child.Controls.Contains(m_lsvCFQK)) m_gboCHFS_Child.Controls.Add(m_lsvCFQK);
            m_lsvCFQK.Location = new Point(460, 22);
            m_lsvCFQK.Visible = false;
        }
        #endregion


        #region 事件绑定
        /// <summary>
        /// 退出按钮响应的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            // The Exit button removes and disposes this control through Exit.
            Exit();
        }
        /// <summary>
        /// 孕产妇系统表检查填写"其它"原因的文本框可编辑性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chkYCFXT_QT_CheckedChanged(object sender, EventArgs e)
        {
            // The text is emptied on every change, so unchecking discards any reason typed, and
            // the box is editable only while checked.
            m_cboYCFXT_QT.Text = "";
            m_cboYCFXT_QT.Enabled = m_chkYCFXT_QT.Checked;
        }

        /// <summary>
        /// 孕产妇系统表贫血检查筛查异常可编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbSYYCSYes_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern: the combo is cleared on each change and editable only while
            // m_rdbSYYCSYes is checked.
            m_cboSYYCS.Text = "";
            m_cboSYYCS.Enabled = m_rdbSYYCSYes.Checked;
        }

        private void m_rdbXanthochromia_CheckedChanged(object sender, EventArgs e)
        {
            // The panel's radio buttons go through m_mthClearRDBCheck on every change, and the
            // panel is enabled only while m_rdbXanthochromia is checked.
            m_mthClearRDBCheck(m_pnlXanthochromia, false);
            m_pnlXanthochromia.Enabled = m_rdbXanthochromia.Checked;
        }

        /// <summary>
        /// 产前基础检查记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chkCQJCJLB_QT_CheckedChanged(object sender, EventArgs e)
        {
            // The other-reason box is cleared whenever the check changes and is editable only
            // while checked.
            m_cboCQJCJLB_QT.Text = "";
            m_cboCQJCJLB_QT.Enabled = m_chkCQJCJLB_QT.Checked;
        }

        /// <summary>
        /// 产前基础检查记录建卡近期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chkCQJCJLB_JZS_QT_CheckedChanged(object sender, EventArgs e)
        {
            // The same clear-then-enable rule applies to this text box.
            m_cboCQJCJLB_JZS_QT.Text = "";
            m_cboCQJCJLB_JZS_QT.Enabled = m_chkCQJCJLB_JZS_QT.Checked;
        }

        private void m_rdbLymphaden2_CheckedChanged(object sender, EventArgs e)
        {
            // The description combos below all follow one rule: clear the text, then enable the
            // combo only while the named radio button is checked.
            m_cboLymphadenDes.Text = "";
            m_cboLymphadenDes.Enabled = m_rdbLymphaden2.Checked;
        }

        private void m_rdbHead2_CheckedChanged(object sender, EventArgs e)
        {
            m_cboHeadDes.Text = "";
            m_cboHeadDes.Enabled = m_rdbHead2.Checked;
        }

        private void m_rdbFacialFeatures2_CheckedChanged(object sender, EventArgs e)
        {
            m_cboFacialFeaturesDes.Text = "";
            m_cboFacialFeaturesDes.Enabled = m_rdbFacialFeatures2.Checked;
        }

        private void m_rdbPypothyroid2_CheckedChanged(object sender, EventArgs e)
        {
            m_cboPypothyroidDes.Text = "";
            m_cboPypothyroidDes.Enabled = m_rdbPypothyroid2.Checked;
        }

        private void m_rdbChest2_CheckedChanged(object sender, EventArgs e)
        {
            m_cboChestDes.Text = "";
            m_cboChestDes.Enabled = m_rdbChest2.Checked;
        }

        private void m_rdbBreathSound2_CheckedChanged(object sender, EventArgs e)
        {
            m_cboBreathSoundDes.Text = "";
            m_cboBreathSoundDes.Enabled = m_rdbBreathSound2.Checked;
        }

        private void m_rdbSouffle2_CheckedChanged(object sender, EventArgs e)
        {
            m_cboSouffleDes.Text = "";
            m_cboSouffleDes.Enabled = m_rdbSouffle2.Checked;
        }

        private void m_rdbLiver3_CheckedChanged(object sender, EventArgs e)
        {
            // Here the controlling radio button is the third option, m_rdbLiver3, not the second.
            m_cboLiverDes.Text = "";
            m_cboLiverDes.Enabled = m_rdbLiver3.Checked;
        }

        private void m_rdbSpleen3_CheckedChanged(object sender, EventArgs e)
        {
            // Likewise the spleen description depends on m_rdbSpleen3 being checked.
            m_cboSpleenDes.Text = "";
            m_cboSpleenDes.Enabled = m_rdbSpleen3.Checked;
        }
        #endregion

    }
}
