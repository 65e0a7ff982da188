/*
 * Provides a window for maintaining the tree of report departments. On load, the controller from
 * CreateController fills the system department list on the right and the configured department
 * tree on the left. Each tree node's Tag holds a clsConfigDeptInfo. Event handlers read that Tag,
 * build a new clsConfigDeptInfo from the edit fields, and pass it to the controller's add or
 * delete method; when that returns a positive result they call m_mthRefresh. The controller's
 * m_intUpdateFlags is shared state: a double-click sets it to 1 (modify), and every selection
 * change resets it to 0 (add), so m_cmdAdd_Click either inserts or updates depending on which
 * event ran last.
 */
namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    #region 引用命名空间
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using jalmeDor.Base.Gui;
    using jalmeDor.Ipd.ValueObject;
    #endregion

    /// <summary>
    /// 住院病人动态日报科室类，窗体实现类。
    /// </summary>
    public class frmBIHDeptManage : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region Windows 窗体设计器生成的代码
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Adds a department under the selected node, using the edit fields.
        /// </summary>
        private System.Windows.Forms.Button m_cmdAddSon;
        private System.Windows.Forms.Button m_cmdAdd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button m_cmdDel;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// 子节点树
        /// </summary>
        internal System.Windows.Forms.TreeView m_trvRptDept;
        /// <summary>
        /// Links the selected system department under the selected tree node as a child with
        /// m_intSysDept 1.
        /// </summary>
        private System.Windows.Forms.Button m_cmdLeft;
        /// <summary>
        /// Removes the link for a selected m_intSysDept 1 entry in m_lsvSon.
        /// </summary>
        private System.Windows.Forms.Button m_cmdRight;

        /// <summary>
        /// 子节点列表视图
        /// </summary>
        internal System.Windows.Forms.ListView m_lsvSon;
        /// <summary>
        /// 医院科室列表
        /// </summary>
        internal System.Windows.Forms.ListView m_lsvSysDept;
        /// <summary>
        /// 级别下拉框
        /// </summary>
        internal System.Windows.Forms.ComboBox m_cboLevel;
        /// <summary>
        /// 名称文本框
        /// </summary>
        internal System.Windows.Forms.TextBox m_txtDeptName;
        /// <summary>
        /// 编制床位数文本框
        /// </summary>
        internal System.Windows.Forms.TextBox m_txtBedNum;
        /// <summary>
        /// 显示在报表中复选框
        /// </summary>
        internal System.Windows.Forms.CheckBox m_chkVisible;
        /// <summary>
        /// Reloads the tree through the controller without changing any records.
        /// </summary>
        private System.Windows.Forms.Button m_cmdRefresh;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmBIHDeptManage()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        /// <summary>
        /// 创建控制器实例
        /// </summary>
        public override void CreateController()
        {
            // Every handler casts objController to clsCtl_BIHDeptManage, so that cast depends on
            // the object created here. Load then uses it, so it must exist before the form loads.
            this.objController = new clsCtl_BIHDeptManage();
            this.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBIHDeptManage_Load(object sender, EventArgs e)
        {
            ((clsCtl_BIHDeptManage)this.objController).m_mthInit();
            ((clsCtl_BIHDeptManage)this.objController).m_mthLoadSysDept();
            ((clsCtl_BIHDeptManage)this.objController).m_mthLoadConfigDept();

            // Setting SelectedNode fires AfterSelect, which fills m_lsvSon and sets the button
            // states for the first node. An empty tree leaves the edit area in add mode with
            // nothing selected.
            if (this.m_trvRptDept.Nodes.Count > 0)
            {
                this.m_trvRptDept.SelectedNode = this.m_trvRptDept.Nodes[0];
            }
        }

        /// <summary>
        /// 节点域双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_trvRptDept_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on empty space changes nothing and keeps the current mode.
            if (this.m_trvRptDept.SelectedNode == null)
            {
                return;
            }

            clsConfigDeptInfo info = this.m_trvRptDept.SelectedNode.Tag
                as clsConfigDeptInfo;

            //赋值
            ((clsCtl_BIHDeptManage)this.objController).m_mthSetView(info);
            ((clsCtl_BIHDeptManage)this.objController).m_intUpdateFlags = 1;

            // The caption and m_intUpdateFlags = 1 together put the Add button into modify mode
            // for the selected node, until another selection resets both.
            this.m_cmdAdd.Text = "修改";

            // m_intSysDept 1 marks a node linked from the hjalriria department list. Its name comes
            // from that list, so it cannot be edited here.
            if (info.m_intSysDept == 1)
            {
                this.m_txtDeptName.ReadOnly = true;
            }
            else
            {
                this.m_txtDeptName.ReadOnly = false;
            }
        }
        /// <summary>
        /// 节点选中改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_trvRptDept_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Any change of selection clears the edit area and returns to add mode. A modify
            // started by a double-click is dropped unless Add is pressed first.
            this.m_txtDeptName.ReadOnly = false;
            //重置控件
            this.m_txtDeptName.Text = String.Empty;
            this.m_txtBedNum.Text = String.Empty;
            this.m_chkVisible.Checked = false;
            this.m_lsvSon.Items.Clear();
            ((clsCtl_BIHDeptManage)this.objController).m_intUpdateFlags = 0;
            this.m_cmdAdd.Text = "增加";
            if (this.m_trvRptDept.SelectedNode != null)
            {
                clsConfigDeptInfo m_trvInfo = this.m_trvRptDept.SelectedNode.Tag
                        as clsConfigDeptInfo;
                // A linked hjalriria department is always a leaf here. It cannot take
                // sub-departments or have departments linked or unlinked under it.
                if (m_trvInfo.m_intSysDept == 1)
                {
                    this.m_cmdAddSon.Enabled = false;
                    this.m_cmdLeft.Enabled = false;
                    this.m_cmdRight.Enabled = false;
                }
                else
                {
                    this.m_cmdAddSon.Enabled = true;
                    this.m_cmdLeft.Enabled = true;
                    this.m_cmdRight.Enabled = true;
                }

                //刷新子节点列表
                ListViewItem lwi;
                // Only the selected node's direct children are listed, not deeper descendants.
                // Each item shares the node's Tag, so m_cmdRight_Click works on the same
                // clsConfigDeptInfo as the tree.
                foreach (TreeNode tn in this.m_trvRptDept.SelectedNode.Nodes)
                {
                    lwi = new ListViewItem(tn.Text);
                    lwi.Tag = tn.Tag;
                    this.m_lsvSon.Items.Add(lwi);
                }
            }
        }
        /// <summary>
        /// 增加科室或修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            // Both the add and modify branches validate first. On failure m_blnCheck has already
            // shown a message and nothing is saved.
            if (this.m_blnCheck())
            {
                if (((clsCtl_BIHDeptManage)this.objController).m_intUpdateFlags == 0)
                {
                    // A selection is required only when the tree already has nodes. On an empty
                    // tree the first department is added with m_strParentDeptID left unset.
                    if ((this.m_trvRptDept.Nodes.Count != 0) && (this.m_trvRptDept.SelectedNode == null))
                    {
                        return;
                    }
                    clsConfigDeptInfo info = new clsConfigDeptInfo();

                    info.m_strDeptName = this.m_txtDeptName.Text.Trim();
                    // The combo holds "1" to "9", so index 0 to 8 becomes level 1 to 9. With
                    // nothing chosen, SelectedIndex is -1 and the level becomes 0.
                    info.m_intLevel = this.m_cboLevel.SelectedIndex + 1;

                    // Empty bed text leaves m_intBedNum at the value a new clsConfigDeptInfo has.
                    // Convert cannot fail here, because m_blnCheck already parsed the same trimmed
                    // text.
                    if (!String.IsNullOrEmpty(this.m_txtBedNum.Text.Trim()))
                    {
                        info.m_intBedNum = Convert.ToInt32(this.m_txtBedNum.Text.Trim());
                    }

                    info.m_intSysDept = 0;
                    info.m_intVisible = m_chkVisible.Checked ? 1 : 0;

                    if (this.m_trvRptDept.Nodes.Count != 0)
                    {
                        clsConfigDeptInfo m_trvInfo = this.m_trvRptDept.SelectedNode.Tag
                                as clsConfigDeptInfo;
                        // The selected node's parent ID is copied, so the new department becomes a
                        // sibling of the selected node, not its child.
                        info.m_strParentDeptID = m_trvInfo.m_strParentDeptID;
                    }

                    // The second argument is 0 for a new record; the modify branch below passes 1
                    // for the same call.
                    long m_lngRes = ((clsCtl_BIHDeptManage)this.objController).m_lngAddConfigDeptInfo(info, 0);
                    if (m_lngRes > 0)
                    {
                        //刷新
                        ((clsCtl_BIHDeptManage)this.objController).m_mthRefresh();
                    }
                }
                else
                {
                    if (this.m_trvRptDept.SelectedNode == null)
                    {
                        return;
                    }
                    clsConfigDeptInfo m_trvInfo = this.m_trvRptDept.SelectedNode.Tag
                                as clsConfigDeptInfo;
                    clsConfigDeptInfo info = new clsConfigDeptInfo();
                    // The record starts from the selected node's data, so fields the form does not
                    // show (such as m_strSeq, parent and m_intSysDept) come from the node. Only
                    // name, level, bed count and visibility are overwritten below.
                    m_trvInfo.m_mthCopyTo(info);

                    info.m_strDeptName = this.m_txtDeptName.Text.Trim();
                    info.m_intLevel = this.m_cboLevel.SelectedIndex + 1;

                    // When the bed text is empty, the value copied from the node is kept rather
                    // than cleared.
                    if (!String.IsNullOrEmpty(this.m_txtBedNum.Text.Trim()))
                    {
                        info.m_intBedNum = Convert.ToInt32(this.m_txtBedNum.Text.Trim());
                    }

                    info.m_intVisible = m_chkVisible.Checked ? 1 : 0;
                    long m_lngRes = ((clsCtl_BIHDeptManage)this.objController).m_lngAddConfigDeptInfo(info, 1);
                    if (m_lngRes > 0)
                    {
                        //刷新
                        ((clsCtl_BIHDeptManage)this.objController).m_mthRefresh();
                    }

                }
            }
        }

        /// <summary>
        /// Returns false after showing a message if the name is blank or the bed count is not an
        /// integer. An empty bed count is allowed.
        /// </summary>
        private bool m_blnCheck()
        {
            if (String.IsNullOrEmpty(this.m_txtDeptName.Text.Trim()))
            {
                MessageBox.Show("请维护科室名");
                return false;
            }
            // This test uses the untrimmed text, so whitespace-only input reaches TryParse as an
            // empty string and is rejected. For example, " 12 " passes as 12.
            if (!String.IsNullOrEmpty(this.m_txtBedNum.Text))
            {
                Int32 m_intBedNum = 0;
                if (!Int32.TryParse(this.m_txtBedNum.Text.Trim(), out m_intBedNum))
                {
                    MessageBox.Show("编制床位数请维护数字");
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 增加子部门
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdAddSon_Click(object sender, EventArgs e)
        {
            if (this.m_blnCheck())
            {
                if (this.m_trvRptDept.SelectedNode == null)
                {
                    return;
                }
                clsConfigDeptInfo info = new clsConfigDeptInfo();

                info.m_strDeptName = this.m_txtDeptName.Text.Trim();
                // The level comes from the combo, not from the parent's level. By contrast,
                // m_cmdLeft_Click derives the level as parent level + 1.
                info.m_intLevel = this.m_cboLevel.SelectedIndex + 1;

                if (!String.IsNullOrEmpty(this.m_txtBedNum.Text.Trim()))
                {
                    info.m_intBedNum = Convert.ToInt32(this.m_txtBedNum.Text.Trim());
                }

                info.m_intSysDept = 0;
                info.m_intVisible = m_chkVisible.Checked ? 1 : 0;

                clsConfigDeptInfo m_trvInfo = this.m_trvRptDept.SelectedNode.Tag
                        as clsConfigDeptInfo;
                // The parent ID is the selected node's m_strSeq, so the new department becomes a
                // child of the selected node.
                info.m_strParentDeptID = m_trvInfo.m_strSeq;

                long m_lngRes = ((clsCtl_BIHDeptManage)this.objController).m_lngAddConfigDeptInfo(info, 0);
                if (m_lngRes > 0)
                {
                    //刷新
                    ((clsCtl_BIHDeptManage)this.objController).m_mthRefresh();
                }
            }
        }
        /// <summary>
        /// 删除科室信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            if (this.m_trvRptDept.SelectedNode == null)
            {
                return;
            }

            // The check looks only two levels down (see m_mthCanDel), not at the direct children
            // alone.
            if (!this.m_mthCanDel(this.m_trvRptDept.SelectedNode))
            {
                MessageBox.Show("请先删除下面的子节点");
                return;
            }

            clsConfigDeptInfo info = this.m_trvRptDept.SelectedNode.Tag
                as clsConfigDeptInfo;

            // The record is deleted by its m_strSeq. The tree only changes after m_mthRefresh
            // reloads it.
            long m_lngRes = ((clsCtl_BIHDeptManage)this.objController).m_lngDelConfigDeptInfo(info.m_strSeq);
            if (m_lngRes > 0)
            {
                //更新
                ((clsCtl_BIHDeptManage)this.objController).m_mthRefresh();
            }
        }

        /// <summary>
        /// Returns false only if some direct child of the node has children of its own. For
        /// example, A with leaf child B gives true; A→B→C gives false. A node with no children
        /// gives true.
        /// </summary>
        private bool m_mthCanDel(TreeNode p_trnDelNode)
        {
            foreach (TreeNode tn in p_trnDelNode.Nodes)
            {
                if (tn.Nodes != null && tn.Nodes.Count > 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdRefresh_Click(object sender, EventArgs e)
        {
            ((clsCtl_BIHDeptManage)this.objController).m_mthRefresh();
        }
        /// <summary>
        /// 移除节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdRight_Click(object sender, EventArgs e)
        {
            // With MultiSelect off in m_lsvSon, at most one item is selected, and only index 0 is
            // used.
            if (this.m_lsvSon.SelectedItems == null || this.m_lsvSon.SelectedItems.Count < 1)
            {
                return;
            }
            clsConfigDeptInfo info = this.m_lsvSon.SelectedItems[0].Tag as clsConfigDeptInfo;
            // Only linked hjalriria departments (m_intSysDept 1) are unlinked here. Report
            // departments are removed with the Delete button.
            if (info.m_intSysDept == 0)
            {
                return;
            }
            long m_lngRes = ((clsCtl_BIHDeptManage)this.objController).m_lngDelConfigDeptInfo(info.m_strSeq);
            if (m_lngRes > 0)
            {
                //刷新
                ((clsCtl_BIHDeptManage)this.objController).m_mthRefresh();

                // After the reload, the parent node is found by searching all levels for nodes
                // whose Name equals the parent ID. The first match is selected, so AfterSelect
                // rebuilds m_lsvSon without the removed entry.
                TreeNode[] m_trn = this.m_trvRptDept.Nodes.Find(info.m_strParentDeptID, true);
                this.m_trvRptDept.SelectedNode = m_trn[0];
            }
        }
        /// <summary>
        /// 添加节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdLeft_Click(object sender, EventArgs e)
        {
            // A system department and a target tree node must both be selected. Otherwise nothing
            // happens.
            if (this.m_lsvSysDept.SelectedItems == null || this.m_lsvSysDept.SelectedItems.Count == 0)
            {
                return;
            }

            if (this.m_trvRptDept.SelectedNode == null)
            {
                return;
            }

            clsConfigDeptInfo info = this.m_trvRptDept.SelectedNode.Tag as clsConfigDeptInfo;

            clsConfigDeptInfo m_infChild = new clsConfigDeptInfo();
            // The linked entry is marked m_intSysDept 1. It starts hidden from the report and sits
            // one level below its parent. Its name is the list item's text and its m_strDeptID is
            // the list item's Tag.
            m_infChild.m_intSysDept = 1;
            m_infChild.m_intVisible = 0;
            m_infChild.m_intLevel = info.m_intLevel + 1;
            m_infChild.m_strDeptName = this.m_lsvSysDept.SelectedItems[0].Text;
            m_infChild.m_strParentDeptID = info.m_strSeq;
            m_infChild.m_strDeptID = this.m_lsvSysDept.SelectedItems[0].Tag.ToString();
            long m_lngRes = ((clsCtl_BIHDeptManage)this.objController).m_lngAddConfigDeptInfo(m_infChild, 0);
            if (m_lngRes > 0)
            {
                //刷新
                ((clsCtl_BIHDeptManage)this.objController).m_mthRefresh();

                // The node the department was linked under is selected again after the reload, so
                // its child list shows the new entry.
                TreeNode[] m_trn = this.m_trvRptDept.Nodes.Find(info.m_strSeq, true);
                this.m_trvRptDept.SelectedNode = m_trn[0];
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not during finalization. The
            // base class then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the tree is docked left inside the left group box, and the system
        /// list fills the right group box. The arrow and refresh buttons sit between the two
        /// groups. The event handlers are wired up here, and the level combo gets its nine fixed
        /// choices.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(jalmeDor.Ipd.Nurse.Dict.Gui.frmBIHDeptManage));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_chkVisible = new System.Windows.Forms.CheckBox();
            this.m_trvRptDept = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.m_cboLevel = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtBedNum = new System.Windows.Forms.TextBox();
            this.m_txtDeptName = new System.Windows.Forms.TextBox();
            this.m_cmdAddSon = new System.Windows.Forms.Button();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_cmdLeft = new System.Windows.Forms.Button();
            this.m_cmdRight = new System.Windows.Forms.Button();
            this.m_lsvSysDept = new System.Windows.Forms.ListView();
            this.m_lsvSon = new System.Windows.Forms.ListView();
            this.m_cmdRefresh = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_chkVisible);
            this.groupBox1.Controls.Add(this.m_trvRptDept);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_cboLevel);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.m_txtBedNum);
            this.groupBox1.Controls.Add(this.m_txtDeptName);
            this.groupBox1.Controls.Add(this.m_cmdAddSon);
            this.groupBox1.Controls.Add(this.m_cmdDel);
            this.groupBox1.Controls.Add(this.m_cmdAdd);
            this.groupBox1.Controls.Add(this.m_lsvSon);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(554, 535);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "报表中的科室部门";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(293, 192);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 14);
            this.label4.TabIndex = 10;
            this.label4.Text = "显示在报表中";
            // 
            // m_chkVisible
            // 
            this.m_chkVisible.AutoSize = true;
            this.m_chkVisible.Location = new System.Drawing.Point(401, 190);
            this.m_chkVisible.Name = "m_chkVisible";
            this.m_chkVisible.Size = new System.Drawing.Size(40, 18);
            this.m_chkVisible.TabIndex = 9;
            this.m_chkVisible.Text = "是";
            this.m_chkVisible.UseVisualStyleBackColor = true;
            // 
            // m_trvRptDept
            // 
            this.m_trvRptDept.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_trvRptDept.HideSelection = false;
            this.m_trvRptDept.Location = new System.Drawing.Point(3, 19);
            this.m_trvRptDept.Name = "m_trvRptDept";
            this.m_trvRptDept.Size = new System.Drawing.Size(274, 513);
            this.m_trvRptDept.TabIndex = 8;
            this.m_trvRptDept.DoubleClick += new System.EventHandler(this.m_trvRptDept_DoubleClick);
            this.m_trvRptDept.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvRptDept_AfterSelect);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(293, 155);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 14);
            this.label3.TabIndex = 7;
            this.label3.Text = "编制床位数";
            // 
            // m_cboLevel
            // 
            this.m_cboLevel.DropDownHeight = 150;
            this.m_cboLevel.FormattingEnabled = true;
            this.m_cboLevel.IntegralHeight = false;
            this.m_cboLevel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.m_cboLevel.Location = new System.Drawing.Point(376, 114);
            this.m_cboLevel.Name = "m_cboLevel";
            this.m_cboLevel.Size = new System.Drawing.Size(135, 22);
            this.m_cboLevel.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(293, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "科室级别";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(293, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "名  称:";
            // 
            // m_txtBedNum
            // 
            this.m_txtBedNum.Location = new System.Drawing.Point(376, 151);
            this.m_txtBedNum.Name = "m_txtBedNum";
            this.m_txtBedNum.Size = new System.Drawing.Size(135, 23);
            this.m_txtBedNum.TabIndex = 3;
            // 
            // m_txtDeptName
            // 
            this.m_txtDeptName.Location = new System.Drawing.Point(376, 77);
            this.m_txtDeptName.Name = "m_txtDeptName";
            this.m_txtDeptName.Size = new System.Drawing.Size(135, 23);
            this.m_txtDeptName.TabIndex = 3;
            // 
            // m_cmdAddSon
            // 
            this.m_cmdAddSon.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdAddSon.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAddSon.Location = new System.Drawing.Point(361, 19);
            this.m_cmdAddSon.Name = "m_cmdAddSon";
            this.m_cmdAddSon.Size = new System.Drawing.Size(91, 35);
            this.m_cmdAddSon.TabIndex = 2;
            this.m_cmdAddSon.Text = "增加子部门";
            this.m_cmdAddSon.Click += new System.EventHandler(this.m_cmdAddSon_Click);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdDel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdDel.Location = new System.Drawing.Point(458, 19);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(72, 35);
            this.m_cmdDel.TabIndex = 2;
            this.m_cmdDel.Text = "删除";
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAdd.Location = new System.Drawing.Point(283, 19);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(72, 35);
            this.m_cmdAdd.TabIndex = 2;
            this.m_cmdAdd.Text = "增加";
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_lsvSysDept);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox2.Location = new System.Drawing.Point(650, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(226, 535);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "iCare系统科室";
            // 
            // m_cmdLeft
            // 
            this.m_cmdLeft.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdLeft.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdLeft.Location = new System.Drawing.Point(566, 334);
            this.m_cmdLeft.Name = "m_cmdLeft";
            this.m_cmdLeft.Size = new System.Drawing.Size(72, 35);
            this.m_cmdLeft.TabIndex = 2;
            this.m_cmdLeft.Text = "<--";
            this.m_cmdLeft.Click += new System.EventHandler(this.m_cmdLeft_Click);
            // 
            // m_cmdRight
            // 
            this.m_cmdRight.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdRight.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdRight.Location = new System.Drawing.Point(566, 392);
            this.m_cmdRight.Name = "m_cmdRight";
            this.m_cmdRight.Size = new System.Drawing.Size(72, 35);
            this.m_cmdRight.TabIndex = 2;
            this.m_cmdRight.Text = "-->";
            this.m_cmdRight.Click += new System.EventHandler(this.m_cmdRight_Click);
            // 
            // m_lsvSysDept
            // 
            this.m_lsvSysDept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvSysDept.FullRowSelect = true;
            this.m_lsvSysDept.HideSelection = false;
            this.m_lsvSysDept.Location = new System.Drawing.Point(3, 19);
            this.m_lsvSysDept.MultiSelect = false;
            this.m_lsvSysDept.Name = "m_lsvSysDept";
            this.m_lsvSysDept.Size = new System.Drawing.Size(220, 513);
            this.m_lsvSysDept.TabIndex = 0;
            this.m_lsvSysDept.UseCompatibleStateImageBehavior = false;
            this.m_lsvSysDept.View = System.Windows.Forms.View.List;
            // 
            // m_lsvSon
            // 
            this.m_lsvSon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_lsvSon.FullRowSelect = true;
            this.m_lsvSon.HideSelection = false;
            this.m_lsvSon.Location = new System.Drawing.Point(287, 239);
            this.m_lsvSon.MultiSelect = false;
            this.m_lsvSon.Name = "m_lsvSon";
            this.m_lsvSon.Size = new System.Drawing.Size(247, 284);
            this.m_lsvSon.TabIndex = 11;
            this.m_lsvSon.UseCompatibleStateImageBehavior = false;
            this.m_lsvSon.View = System.Windows.Forms.View.List;
            // 
            // m_cmdRefresh
            // 
            this.m_cmdRefresh.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdRefresh.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdRefresh.Location = new System.Drawing.Point(566, 448);
            this.m_cmdRefresh.Name = "m_cmdRefresh";
            this.m_cmdRefresh.Size = new System.Drawing.Size(72, 35);
            this.m_cmdRefresh.TabIndex = 2;
            this.m_cmdRefresh.Text = "刷新";
            this.m_cmdRefresh.Click += new System.EventHandler(this.m_cmdRefresh_Click);
            // 
            // frmBIHDeptManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(876, 535);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_cmdRefresh);
            this.Controls.Add(this.m_cmdRight);
            this.Controls.Add(this.m_cmdLeft);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBIHDeptManage";
            this.Text = "住院病人动态日报科室管理";
            this.Load += new System.EventHandler(this.frmBIHDeptManage_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
