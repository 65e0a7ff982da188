/*
 * Hosts the community records screen: a tree of communities, a form for one community's base
 * details, a grid of its yearly statistics and a list of its service organisations. Data access,
 * tree building and statistics go through the controller object created in the constructor, so the
 * view mostly moves values between controls and value objects. Shared state decides insert versus
 * update: m_txtCSName.Tag holds the community value object being edited (null means a new
 * community), m_cmbYear.Tag does the same for the yearly record, and m_blnIsAddSubNew decides
 * whether a new community is a child or a sibling of the selected tree node. Activate must run
 * once before the screen is usable, and the yearly totals are computed on a background worker
 * while a modal loading form blocks input.
 */
namespace jalmeDor.CommunityModule
{
    using System;
    using System.Windows.Forms;
    using jalmeDor.CommunitySystem;
    using jalmeDor.CommunitySystemVO;
    using System.Collections.Generic;
    using ControlLibrary;
    using System.Data;
    using System.Drawing;
    using System.ComponentModel;

    public partial class ctlCommunityRecords : ctlCSBaseControl, IWorkItem
    {
        //声明控制层类
        private clsCtl_ComunityRecords m_objController;

        private bool m_blnIsInitControl;   //控件是否已经初始化   首次调用Activate方法时, 只调用IniForm方法一次

        private bool m_blnIsAddSubNew;   //记录社区页面current node状态   是否是增加下级状态 -- 以控制保存/删除

        /// <summary>
        /// Set by m_cmbYear_New and cleared by m_cmbYear_CancelNew and m_cmdAddSubCS_Click; while
        /// true, the year combo accepts digit typing and validates the year when focus leaves it.
        /// </summary>
        internal bool m_blnIsAddYearDetail;  //记录社区情况新增状态  是否正处于年度新增状态

        public ctlCommunityRecords()
        {
            InitializeComponent();

            // The controller gets this control so it can read and fill the internal grids, text
            // boxes and tree directly; it must exist before Activate or the Load handler run.
            m_objController = new clsCtl_ComunityRecords(this);

            m_blnIsInitControl = false;
            m_blnIsAddSubNew = false;
            // With auto generation off, only the designer's columns appear, each bound through its
            // DataPropertyName, so a new data field shows up only if a matching column is added.
            m_dgvCommunityAll.AutoGenerateColumns = false;
        }

        #region IWorkItem 成员

        public void Activate()
        {
            // Initialisation runs on the first activation only; later activations leave the loaded
            // tree and grids untouched.
            if (!m_blnIsInitControl)
            {
                // Community details are loaded before the year combo and form init so the
                // controller's tree and detail filter have data to work on.
                m_objController.m_mthGetCommunityDetail();    //加载各社区情况
                m_mthInitControls();
                m_blnIsInitControl = true;

                m_objController.m_mthFormInit();

                // If form init left a node selected, its details, yearly rows and organisations
                // are shown right away, as if the user had clicked it.
                if (m_tvCommunity.SelectedNode != null)
                    m_mthLoadCrrentCSInfo(m_tvCommunity.SelectedNode);
            }
        }

        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Exit()
        {
            Form l_objMain;
            l_objMain = this.FindForm();
            // The control removes itself from the form that hosts it and then disposes, so it
            // cannot be shown again afterwards.
            l_objMain.Controls.Remove(this);
            Dispose();
        }

        public string ItemName
        {
            get { return this.Name; }
        }

        public void Print()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void Save()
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

        #region 自定义函数方法

        /// <summary>
        /// 初始化页面各个控件
        /// </summary>
        private void m_mthInitControls()
        {
            //年度
            for (int l_intYear = DateTime.Now.Year; l_intYear >= 1998; l_intYear--)
            {
                // Years are added newest first, from the current year down to 1998 inclusive.
                m_cmbYear.Items.Add(l_intYear);
            }
        }

        //退出
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            Exit();
        }

        //清空view上的控件值
        private void m_mthClearView()
        {
            // Clearing the Tag marks the view as a new, unsaved community, which sends the next
            // save down the insert path.
            m_txtCSName.Tag = null;
            m_txtCSName.Text = "";
            m_txtPostalcode.Text = "";
            m_cboCSLever.Text = "";
            m_txtLineAddress.Text = "";

            m_txtRegionalismCode.Text = "";
            m_chkCurrentCS.Checked = false;
        }

        //set view
        private void m_mthSetView(clsCommunityBaseInfo_VO p_objResult)
        {
            // The value object is kept in the Tag so a later save updates that same object and
            // record instead of inserting a new one.
            m_txtCSName.Tag = p_objResult;
            m_txtCSName.Text = p_objResult.m_strCOMMUNITYNAME_VCHR;
            m_txtPostalcode.Text = p_objResult.m_strPOSTALCODE_CHR;
            // The stored level is used directly as a combo index, so it must fall in the range of
            // the seven level items, where index 0 is the blank entry.
            m_cboCSLever.SelectedIndex = p_objResult.m_intCOMMUNITYLEVEL_INT;
            m_txtLineAddress.Text = p_objResult.m_strGEOGRAPHYADDRESS_VCHR;

            m_txtRegionalismCode.Text = p_objResult.m_strREGIONALISMCODE_VCHR;
            // The current-community flag is stored as 1 for checked and anything else as
            // unchecked.
            m_chkCurrentCS.Checked = ((p_objResult.m_intCURRENTCS_INT == 1) ? true : false);
        }

        //将视图界面上的控件值赋给vo
        private void m_mthGetVoFromView(ref clsCommunityBaseInfo_VO p_objResult, bool p_blnIsAddiedYearDetail)
        {
            // Fields are written into the passed object in place; text values are trimmed, and the
            // level is stored as the selected index, so an unselected combo gives -1.
            p_objResult.m_strCOMMUNITYNAME_VCHR = m_txtCSName.Text.Trim();
            p_objResult.m_strPOSTALCODE_CHR = m_txtPostalcode.Text.Trim();
            p_objResult.m_intCOMMUNITYLEVEL_INT = m_cboCSLever.SelectedIndex;
            p_objResult.m_strGEOGRAPHYADDRESS_VCHR = m_txtLineAddress.Text.Trim();

            p_objResult.m_strREGIONALISMCODE_VCHR = m_txtRegionalismCode.Text.Trim();
            p_objResult.m_intCURRENTCS_INT = (m_chkCurrentCS.Checked) ? 1 : 0;
        }

        //比较视图界面上的数据是否更改过了
        private bool m_blnCompareView()
        {
            // With no loaded community the view always counts as changed, so saving a new
            // community is never skipped here.
            if (m_txtCSName.Tag == null) return true;

            // Slots 0 to 4 and 17 are filled by comparing each stored field with the trimmed
            // control value; the loop returns true at the first slot that is false.
            bool[] l_arrCompareResult = new bool[18];
            clsCommunityBaseInfo_VO p_objResult = m_txtCSName.Tag as clsCommunityBaseInfo_VO;
            l_arrCompareResult[0] = (p_objResult.m_strCOMMUNITYNAME_VCHR == m_txtCSName.Text.Trim());
            l_arrCompareResult[1] = (p_objResult.m_strPOSTALCODE_CHR == m_txtPostalcode.Text.Trim());
            l_arrCompareResult[2] = (p_objResult.m_intCOMMUNITYLEVEL_INT == m_cboCSLever.SelectedIndex);
            l_arrCompareResult[3] = (p_objResult.m_strGEOGRAPHYADDRESS_VCHR == m_txtLineAddress.Text.Trim());

            l_arrCompareResult[4] = (p_objResult.m_strREGIONALISMCODE_VCHR == m_txtRegionalismCode.Text.Trim());

            l_arrCompareResult[17] = (p_objResult.m_intCURRENTCS_INT == ((m_chkCurrentCS.Checked) ? 1 : 0));

            for (int i = 0; i < l_arrCompareResult.Length; i++)
            {
                if (!l_arrCompareResult[i])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 保存前检查界面上输入的值  检查是否为空  长度是否合法
        /// </summary>
        /// <returns></returns>
        private bool m_blnCheckedView()
        {
            if (string.IsNullOrEmpty(m_txtCSName.Text.Trim()))
            {
                MessageBox.Show("请输入社区名称。", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The postal code must be exactly six characters after trimming; the designer also
            // limits the box to six.
            if (string.IsNullOrEmpty(m_txtPostalcode.Text.Trim()) || !(m_txtPostalcode.Text.Trim().Length == 6))
            {
                MessageBox.Show("请输入正确的邮政编码。", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Index 0 of the level combo is an empty string, so choosing it fails this check just
            // like typing nothing.
            if (string.IsNullOrEmpty(m_cboCSLever.Text))
            {
                MessageBox.Show("请选择社区级别。", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The regionalism code must have at least 11 characters after trimming; the box allows
            // at most 12, so valid input is 11 or 12 characters.
            if (string.IsNullOrEmpty(m_txtRegionalismCode.Text.Trim()) || m_txtRegionalismCode.Text.Trim().Length < 11)
            {
                MessageBox.Show("请输入正确的行政区划代码。", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 加载所选结点社区信息
        /// </summary>
        /// <param name="p_treeNode"></param>
        public void m_mthLoadCrrentCSInfo(TreeNode p_treeNode)
        {
            // Loading any node leaves sub-community add mode, so a following save inserts a
            // sibling or updates this node rather than adding a child.
            m_blnIsAddSubNew = false;

            // Nodes without a community object in their Tag are ignored, and the previous view
            // stays on screen.
            if (p_treeNode.Tag != null)
            {
                clsCommunityBaseInfo_VO l_objCSBase = p_treeNode.Tag as clsCommunityBaseInfo_VO;
                m_mthSetView(l_objCSBase);

                m_objController.m_StrSelectedCommunityCode = l_objCSBase.m_strCOMMUNITYCODE_CHR;
                // The detail grid is filtered to the selected community before the row count is
                // checked, so the count covers only this community's years.
                m_objController.m_mthSetDetailRowFilter();
                m_objController.m_mthTxtDetailClear();
                if (m_dgvCSDetail.Rows.Count > 0)
                {
                    // The first remaining yearly row is shown in the statistics boxes; with no
                    // rows the boxes stay cleared.
                    m_objController.m_mthTxtDetailDataBind(0);
                }

                m_objController.m_mthGetOrgan(l_objCSBase.m_strCOMMUNITYCODE_CHR);
            }
        }

        #endregion


        private void m_cmdNewMake_Click(object sender, EventArgs e)
        {
            m_mthClearView();
            // A new community is set up as a sibling: it takes the address of the selected node's
            // parent and a level one step below that parent. For example, a parent at level 3
            // gives the new entry level 4.
            if (m_tvCommunity.SelectedNode != null && m_tvCommunity.SelectedNode.Parent != null && m_tvCommunity.SelectedNode.Parent.Tag != null)
            {
                clsCommunityBaseInfo_VO l_objCSInfo = m_tvCommunity.SelectedNode.Parent.Tag as clsCommunityBaseInfo_VO;
                m_txtLineAddress.Text = l_objCSInfo.m_strGEOGRAPHYADDRESS_VCHR;
                m_cboCSLever.SelectedIndex = l_objCSInfo.m_intCOMMUNITYLEVEL_INT + 1;
                // The parent's postal code is copied only when the parent is at level index 4 or
                // deeper in the level list.
                if (l_objCSInfo.m_intCOMMUNITYLEVEL_INT >= 4)
                {
                    m_txtPostalcode.Text = l_objCSInfo.m_strPOSTALCODE_CHR;
                }
            }

            m_blnIsAddSubNew = false;
        }

        private void m_tvCommunity_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_mthLoadCrrentCSInfo(e.Node);
            }
        }

        private void m_cmdAddSubCS_Click(object sender, EventArgs e)
        {
            if (m_tvCommunity.SelectedNode == null)
            {
                MessageBox.Show("请选择一个社区", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (m_tvCommunity.SelectedNode.Tag != null)
                {
                    clsCommunityBaseInfo_VO l_objCSInfo = m_tvCommunity.SelectedNode.Tag as clsCommunityBaseInfo_VO;

                    // With seven level items, a community at level 6 gives 6 + 1 == 7 and is
                    // refused, because no lower level exists in the list.
                    if (l_objCSInfo.m_intCOMMUNITYLEVEL_INT + 1 == m_cboCSLever.Items.Count)
                    {
                        MessageBox.Show("该社区区域单位已是最低级别，不能再增加下级社区", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    m_mthClearView();
                    m_txtLineAddress.Text = l_objCSInfo.m_strGEOGRAPHYADDRESS_VCHR;
                    // The child's level is one past the selected community's level, and the
                    // selected node becomes its parent when it is saved.
                    m_cboCSLever.SelectedIndex = l_objCSInfo.m_intCOMMUNITYLEVEL_INT + 1;
                    if (l_objCSInfo.m_intCOMMUNITYLEVEL_INT >= 4)
                    {
                        m_txtPostalcode.Text = l_objCSInfo.m_strPOSTALCODE_CHR;
                    }
                }
                //是否是新增年度情况
                m_blnIsAddYearDetail = false;
                // This flag makes m_cmdSave_Click use the selected node itself as the parent
                // instead of that node's parent.
                m_blnIsAddSubNew = true;
            }
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // Saving stops when m_blnCompareView reports no change, and then when validation
            // fails; validation shows its own warning.
            if (!m_blnCompareView()) return;
            if (!m_blnCheckedView()) return;

            clsCommunityBaseInfo_VO l_objCSVo;
            long l_lngRes = 0;
            if (m_txtCSName.Tag == null)
            {
                l_objCSVo = new clsCommunityBaseInfo_VO();
                m_mthGetVoFromView(ref l_objCSVo, false);
                if (m_blnIsAddSubNew)
                {
                    // In child mode the parent code is the selected node's Name, or "0" when
                    // nothing is selected; in sibling mode it is the selected node's parent Name,
                    // or "0" for a top-level node.
                    l_objCSVo.m_strPARENTCOMMUNITY_CHR = (m_tvCommunity.SelectedNode == null) ? "0" : m_tvCommunity.SelectedNode.Name;
                }
                else
                {
                    if (m_tvCommunity.SelectedNode != null && m_tvCommunity.SelectedNode.Parent != null)
                        l_objCSVo.m_strPARENTCOMMUNITY_CHR = m_tvCommunity.SelectedNode.Parent.Name;
                    else
                        l_objCSVo.m_strPARENTCOMMUNITY_CHR = "0";
                }

                // On success the controller fills the new sequence id and community code straight
                // into the value object through the out parameters.
                l_lngRes = m_objController.m_lngSaveCSRecord(l_objCSVo, out l_objCSVo.m_lngSeqId_int, out l_objCSVo.m_strCOMMUNITYCODE_CHR);

                if (l_lngRes > 0)
                {
                    MessageBox.Show("保存成功", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The node is added to the tree before the current-community check, which then
                    // acts on whatever node is selected in the tree.
                    m_objController.m_mthAddNodeToTreeView(l_objCSVo, m_tvCommunity);

                    if (l_objCSVo.m_intCURRENTCS_INT == 1)
                    {
                        m_objController.m_mthCurrentCSNodeChange(m_tvCommunity.SelectedNode);
                    }

                    // Storing the saved object in the Tag turns later saves of this view into
                    // updates of the same record.
                    m_txtCSName.Tag = l_objCSVo;
                    m_blnIsAddSubNew = false;
                }
                else
                {
                    MessageBox.Show("保存失败", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                l_objCSVo = m_txtCSName.Tag as clsCommunityBaseInfo_VO;
                m_mthGetVoFromView(ref l_objCSVo, false);
                // The Tag is refreshed before the update call, so it already holds the edited
                // values even if the update then fails.
                m_txtCSName.Tag = l_objCSVo;
                l_lngRes = m_objController.m_lngUpdateCSRecord(l_objCSVo);

                if (l_lngRes > 0)
                {
                    MessageBox.Show("保存成功", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    if (l_objCSVo.m_intCURRENTCS_INT == 1)
                    {
                        m_objController.m_mthCurrentCSNodeChange(m_tvCommunity.SelectedNode);
                    }

                    // After a successful update the tree node's Tag and caption are replaced so
                    // the tree shows the new name at once.
                    m_tvCommunity.SelectedNode.Tag = l_objCSVo;
                    m_tvCommunity.SelectedNode.Text = l_objCSVo.m_strCOMMUNITYNAME_VCHR;
                }
                else
                {
                    MessageBox.Show("保存失败", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            if (m_tvCommunity.SelectedNode == null)
            {
                MessageBox.Show("请选择一个社区", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (m_tvCommunity.SelectedNode.Nodes != null && m_tvCommunity.SelectedNode.Nodes.Count > 0)
            {
                MessageBox.Show("请先将该社区的下级社区删除", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (m_tvCommunity.SelectedNode.Tag != null)
            {
                // The confirmation defaults to No through Button2, so pressing Enter does not
                // delete.
                if (MessageBox.Show("确实要删除【" + m_tvCommunity.SelectedNode.Text + "】吗？", "删除确认"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    clsCommunityBaseInfo_VO l_objCSVo = m_tvCommunity.SelectedNode.Tag as clsCommunityBaseInfo_VO;

                    //删除年度社区信息
                    m_objController.m_blnCSDetailDelete(l_objCSVo.m_strCOMMUNITYCODE_CHR);

                    //删除社区信息
                    if (m_objController.m_lngDelCSRecord(l_objCSVo.m_lngSeqId_int) > 0)
                    {
                        m_tvCommunity.SelectedNode.Remove();

                        MessageBox.Show("删除成功", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // After removal, the view shows whatever node the tree still reports as
                        // selected, or is cleared if none is selected or it holds no community.
                        if (m_tvCommunity.SelectedNode != null && m_tvCommunity.SelectedNode.Tag != null)
                            m_mthSetView(m_tvCommunity.SelectedNode.Tag as clsCommunityBaseInfo_VO);
                        else
                        {
                            m_mthClearView();
                        }
                    }
                    else
                    {
                        MessageBox.Show("删除失败", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        private void m_cmdEdit_Click(object sender, EventArgs e)
        {
            if (m_tvCommunity.SelectedNode == null || m_tvCommunity.SelectedNode.Tag == null)
            {
                MessageBox.Show("请选择一个社区", "社区健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                m_objController.m_mthEditOrgan(m_tvCommunity.SelectedNode.Tag as clsCommunityBaseInfo_VO);
        }

        private void m_cmbYear_New()
        {
            // Item 0 of the year combo acts as a toggle: while adding it reads as a cancel entry,
            // and the combo is cleared so a new year can be typed.
            m_blnIsAddYearDetail = true;
            m_cmbYear.Items[0] = "取消新增";
            m_cmbYear.SelectedIndex = -1;
            m_cmbYear.Text = "";

            //判断是否对m_cmbYear赋完值，调方法赋焦点
            m_cmbYear.Focus();
        }

        private void m_cmbYear_CancelNew()
        {
            m_blnIsAddYearDetail = false;
            m_cmbYear.Items[0] = "新增...";
            // Leaving add mode shows the grid's selected yearly row again, or clears the boxes and
            // the combo when the community has no yearly rows.
            if (m_dgvCSDetail.Rows.Count > 0)
            {
                // This reads SelectedRows[0], so at least one row has to be selected whenever the
                // grid has rows.
                m_objController.m_mthTxtDetailDataBind(m_dgvCSDetail.SelectedRows[0].DataBoundItem as DataRowView);
            }
            else
            {
                m_cmbYear.SelectedIndex = -1;

                m_objController.m_mthTxtDetailClear();
            }
        }

        private void m_cmbYear_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_cmbYear.SelectedIndex < 0)
            {
                return;
            }
            else if (m_cmbYear.SelectedIndex == 0)
            {
                if (!m_blnIsAddYearDetail)
                {
                    m_cmbYear_New();
                }
                else
                {
                    m_cmbYear_CancelNew();
                }
            }
            else
            {
                // Picking an existing year while adding selects that year's grid row and then
                // leaves add mode, which shows the selected row.
                if (m_blnIsAddYearDetail)
                {
                    m_mthDgvFindCellAndSelectRow(m_cmbYear.SelectedItem.ToString().Trim(), ref m_dgvCSDetail);

                    m_cmbYear_CancelNew();
                }
            }
        }

        /// <summary>
        /// 在DataGridView中查找特定值以指定行选中
        /// </summary>
        /// <param name="p_strValue"></param>
        /// <param name="p_dataGridView"></param>
        private void m_mthDgvFindCellAndSelectRow(string p_strValue, ref DataGridView p_dataGridView)
        {
            if (string.IsNullOrEmpty(p_strValue))
            {
                return;
            }

            if (p_dataGridView == null || p_dataGridView.Rows.Count == 0)
            {
                return;
            }

            foreach (DataGridViewRow l_row in p_dataGridView.Rows)
            {
                // Every cell's formatted text is compared after trimming; the break ends the scan
                // of the current row only, so later rows are still checked.
                foreach (DataGridViewCell l_cell in l_row.Cells)
                {
                    if (l_cell.FormattedValue.ToString().Trim().Equals(p_strValue))
                    {
                        p_dataGridView.Rows[l_cell.RowIndex].Selected = true;
                        break;
                    }
                }
            }
        }

        private void m_cmbYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_blnIsAddYearDetail)
            {
                // While adding a year only the digits 0 to 9 and backspace (char 8) are accepted;
                // outside add mode all typed characters are blocked, so only list items can be
                // chosen.
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        private void m_txtEnter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter behaves like Tab and moves focus to the next control in tab order.
                SendKeys.Send("{TAB}");
            }
        }

        private void m_dgvCSDetail_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the header row arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            m_objController.m_mthTxtDetailDataBind(e.RowIndex);
        }

        private void m_cmbYearAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_dgvCommunityAll.DataSource == null || (m_dgvCommunityAll.DataSource as DataTable).Rows.Count == 0)
            {
                return;
            }

            // Index 0 removes the filter and shows every year.
            if (m_cmbYearAll.SelectedIndex == 0)
            {
                (m_dgvCommunityAll.DataSource as DataTable).DefaultView.RowFilter = "";
            }
            else
            {
                int l_intYear;
                // If the text does not parse, the year stays 0 and the filter becomes "year_int =
                // 0".
                int.TryParse(m_cmbYearAll.Text, out l_intYear);
                (m_dgvCommunityAll.DataSource as DataTable).DefaultView.RowFilter = "year_int = " + l_intYear.ToString();
            }

        }

        private void m_tctCommunity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_tctCommunity.SelectedIndex == 1)
            {
                // Opening the overview tab, index 1, resets the year filter to index 0, and the
                // index change handler then clears the row filter.
                m_cmbYearAll.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 检查当前所输入的年份是否为已存年份最大的
        /// </summary>
        /// <param name="p_intYear"></param>
        /// <returns></returns>
        private bool m_blnIsLastestYear(int p_intYear)
        {
            bool l_blnIsLastest = true;  //默认是最新年份

            // A single item means only item 0 is present and no stored year exists, so any year
            // counts as the latest.
            if (m_cmbYear.Items.Count == 1)  //如果用户是第一次录入  则不用判断了
            {
                return l_blnIsLastest;
            }

            #region 传入年份至少大于一个的情况
            // Stored years begin at index 1. The loop stops at the first larger stored year: for
            // example, with stored years 5 and 9, an input of 7 returns false and an input of 10
            // returns true.
            for (int i = 1; l_blnIsLastest && i < m_cmbYear.Items.Count; i++)  //有任一为大则非最新
            {
                if (p_intYear < Convert.ToInt32(m_cmbYear.Items[i]))
                {
                    l_blnIsLastest = false;
                }
            }
            #endregion

            return l_blnIsLastest;
        }

        private void m_cmbYear_Leave(object sender, EventArgs e)
        {
            if (m_blnIsAddYearDetail)
            {
                // While adding a year, the typed year is checked by the controller as soon as
                // focus leaves the combo.
                m_objController.m_blnYearValidate();
            }
        }

        private void m_dgvCSDetail_SelectionChanged(object sender, EventArgs e)
        {
            if (m_dgvCSDetail.DataSource == null || m_dgvCSDetail.Rows.Count == 0 || m_dgvCSDetail.SelectedRows.Count == 0)
            {
                return;
            }
        }

        private void m_cmdCalculate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("初始化社区人数耗时较大，是否继续？", "操作询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            // This runs only after the user confirms, because the count may take a long time.
            m_objController.m_mthDelegeteRegsiter(null, null);
        }

        //设置toolstrip颜色信息
        private void ctlCommunityRecords_Load(object sender, EventArgs e)
        {
            // ToolStripManager.Renderer is process-wide, so this colour scheme applies to every
            // ToolStrip that uses the manager's render mode, not only this one.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new clsToolStripColorControl());
            m_objController.m_lngGetOldPeopleFrmSetting(out p_intSetStatus,  "1708" ,  "0017");
            // The setting read by the controller becomes the age in both "over N years" column
            // headers; the grids look these columns up by name, so renaming the columns breaks
            // this.
            m_dgvCSDetail.Columns["colSixtyPeople"].HeaderText = p_intSetStatus.ToString() + "岁以上人数";
            m_dgvCommunityAll.Columns["m_colSixtyPeople"].HeaderText = p_intSetStatus.ToString() + "岁以上人数";

        }

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            // Clearing the boxes also clears the yearly record reference, so the next save inserts
            // a new record.
            m_objController.m_mthTxtDetailClear();
        }

        private void m_cmdSave1_Click(object sender, EventArgs e)
        {
            // A null Tag on the year combo marks a new yearly record; otherwise the shown record
            // is updated.
            if (m_cmbYear.Tag == null)//新增
            {
                // The duplicate check compares the combo text with the year cells of the currently
                // filtered grid rows.
                if (m_blnYearExist(m_cmbYear.Text))
                {
                    MessageBox.Show(m_cmbYear.Text + "年的记录已存在，请选择其他年份。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (m_objController.m_blnCSDetailInsert())
                {
                    MessageBox.Show("保存成功。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("保存失败。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else//修改
            {
                if (m_objController.m_blnCSDetailUpdate())
                {
                    MessageBox.Show("修改成功。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("修改失败。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            // Only a loaded yearly record, marked by a non-null combo Tag, can be deleted.
            if (m_cmbYear.Tag != null)
            {
                if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (m_objController.m_blnCSDetailDelete())
                        MessageBox.Show("删除成功。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("删除失败。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("请选择要删除的记录。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void m_cmdCalc_Click(object sender, EventArgs e)
        {
            m_objController.m_mthTxtDetailClear();
            // The loading form is created and the worker started before ShowDialog, because
            // ShowDialog blocks this method until the completion handler closes the form.
            frmLD = new frmLoading("正在统计，请稍候...");
            backgroundWorker1.RunWorkerAsync();
            frmLD.ShowDialog();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            DataTable dt=null;
            string year = m_cmbYear.Text.Trim();
            // The year text and the selected community code are read when the work starts; the
            // output table is not used afterwards here.
            m_objController.m_mthCalculateDetail(year, m_objController.m_StrSelectedCommunityCode, out dt, p_intSetStatus);
        }
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the modal form here releases m_cmdCalc_Click; the field is reset to null so
            // a later run creates a fresh form.
            if (frmLD != null)
            {
                frmLD.Close();
                frmLD = null;
            }
        }

        /// <summary>
        /// 判断数据统计页面，选择的年份是否已经存在
        /// </summary>
        /// <param name="p_strYear">需要判断的年份</param>
        /// <returns></returns>
        private bool m_blnYearExist(string p_strYear)
        {
            bool l_blnResult = false;
            if (m_dgvCSDetail.Rows.Count > 0)
            {
                for (int i = 0; i < m_dgvCSDetail.Rows.Count; i++)
                {
                    // Each row's year cell is looked up by column name and compared with the combo
                    // text after trimming; the first match ends the scan.
                    if (m_cmbYear.Text == m_dgvCSDetail.Rows[i].Cells[m_colCSYear.Name].Value.ToString().Trim())
                    {
                        l_blnResult = true;
                        break;
                    }
                }
            }
            return l_blnResult;
        }
        /// <summary>
        /// button的onmousemove函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_button_setMouseMove(Object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255,137,33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230,124,30);
        }
        /// <summary>
        /// button的onmouseleave函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_button_setMouseLeave(Object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73,90,118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }

        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255,137,33);
        }
        /// <summary>
        /// 绘制listview columnheader
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Headers are painted by hand with a light grey fill, centred 11-point text and a
            // one-pixel grey border one pixel shorter than the header.
            Color backGroundcolor = ColorTranslator.FromHtml("#f2f2f2");  
            SolidBrush myBrush = new SolidBrush(backGroundcolor);
            SolidBrush foreBrush = new SolidBrush(Color.Black);  
            StringFormat bsf = new StringFormat();  
            bsf.Alignment = StringAlignment.Center; //指定文本居中  
            bsf.LineAlignment = StringAlignment.Center;  
            //显示列头
            e.Graphics.FillRectangle(myBrush, e.Bounds);  
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11), foreBrush, e.Bounds, bsf);
            Pen pen = new Pen(Color.Gray, 1);
            e.Graphics.DrawRectangle(pen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y),new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ListView lst;
            lst = (ListView) sender;
            
            //定义控件的宽度为L，各列宽度之和不包括最后一列为M,所有列之和为N；  
            //如果N!=L ，且N+4<L,调整控件宽度为L-M-4  
  
            int l = lst.Width;
            // m is the width of every column except the last, and n is the total width of all
            // columns.
            int m = 0;
            int n;
            for (int i = 0; i < lst.Columns.Count - 1; i++)
                m = m + lst.Columns[i].Width;
            n = 0;
            for (int i = 0; i < lst.Columns.Count; i++)
                n = n + lst.Columns[i].Width;
           
            //如果滚动条出现，不铺满  
            if (n != l - 4 && n + 4 < l)
            {
                // The last column stretches to fill the list minus 4 pixels. For example, with
                // width 900 and other columns 710, it becomes 900 - 710 - 4 = 186 and n becomes
                // 896, so the n != l - 4 test stops the resize from firing this handler again.
                lst.Columns[lst.Columns.Count - 1].Width = l - m - 4;
            }
        }
        /// <summary>
        /// 绘制数据行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Item rows use the standard drawing; only the header is custom drawn.
            e.DrawDefault = true;
        }
        /// <summary>
        /// 绘制数据单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        /// <summary>
        /// listview尺寸大小改变触发，改变colunm的宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView lst;
            lst = (ListView)sender;
            //定义控件的宽度为L，各列宽度之和不包括最后一列为M,所有列之和为N；  
            //如果N!=L ，且N+4<L,调整控件宽度为L-M-4  
  
            int l = lst.Width;
            int m = 0;
            int n;
            for (int i = 0; i < lst.Columns.Count - 1; i++)
                m = m + lst.Columns[i].Width;
            n = 0;
            for (int i = 0; i < lst.Columns.Count; i++)
                n = n + lst.Columns[i].Width;
           
            //如果滚动条出现，不铺满  
            if (n != l - 4 && n + 4 < l)
            {
                // Same stretch rule as in listView_ColumnWidthChanged, applied when the list is
                // resized; when the columns already fill or overflow the list, nothing changes.
                lst.Columns[lst.Columns.Count-1].Width = l - m - 4;
            }
            
        }
        private void Fold_Community(object sender, EventArgs e)
        {
            //收起社区查询界面
            if (label35.Text == "收起")
            {
                // The label text holds the fold state: folding hides the statistics boxes and
                // makes the grid 300 pixels high, and unfolding restores the boxes and a 111-pixel
                // grid.
                panel5.Hide();
                label35.Text = "编辑";
                pictureBox1.Image = global::jalmeDor.CommunityModule.Properties.Resources.fold;
                m_dgvCSDetail.Height = 300;
                m_dgvCSDetail.Width = 938;
                
            }
            else
            {
                panel5.Show();
                label35.Text = "收起";
                pictureBox1.Image = jalmeDor.CommunityModule.Properties.Resources.unfold;
                m_dgvCSDetail.Height = 111;
                m_dgvCSDetail.Width = 938;
            }

        }
        public void m_PaintPanel_nobottom(Object sender, PaintEventArgs e)
        {
            Panel panel = (Panel)sender;
            // The left, top and right edges are drawn full length, and the bottom edge is inset by
            // 15 pixels at each end.
            e.Graphics.DrawLine(Pens.LightGray, 0, 0, 0, panel.Height);//左边
            e.Graphics.DrawLine(Pens.LightGray, 0, 0, panel.Width, 0);//上边
            e.Graphics.DrawLine(Pens.LightGray, panel.Width-15, panel.Height - 1, 15, panel.Height - 1);//下边 
            e.Graphics.DrawLine(Pens.LightGray, panel.Width - 1, panel.Height - 1, panel.Width-1, 0);//右边
        }

        public void m_PaintPanel(Object sender, PaintEventArgs e)
        {
        }
    }
}
