/*
 * Edits the tree of departments used by a report, while a clsCtl_BIHDeptManage controller loads,
 * saves, deletes and refreshes the data. Each tree node's Tag holds a clsConfigDeptInfo. Selecting
 * a node lists its children and resets the editor to add mode. Double-clicking a node loads it for
 * editing and sets the controller's m_intUpdateFlags to 1. Add creates a sibling of the selected
 * node and Add child creates a child, while the arrow buttons attach a system-list department
 * under the selected node or detach one from the child list. Every successful change calls
 * m_mthRefresh to reload the view.
 */
using System;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    public class frmBIHDeptManage : frmMDI_Child_Base
    {
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private PinkieControls.ButtonXP m_cmdAddSon;
        private PinkieControls.ButtonXP m_cmdAdd;
        private Label label1;
        private Label label2;
        private Label label3;
        private PinkieControls.ButtonXP m_cmdDel;
        private Label label4;
        /// <summary>
        /// Internal, so other types in the assembly can reach it. Every handler here casts a node's
        /// Tag to clsConfigDeptInfo.
        /// </summary>
        internal TreeView m_trvRptDept;
        private PinkieControls.ButtonXP m_cmdLeft;
        private PinkieControls.ButtonXP m_cmdRight;
        internal ListView m_lsvSon;
        internal ListView m_lsvSysDept;
        /// <summary>
        /// Holds "1" to "9", so SelectedIndex + 1 equals the level shown.
        /// </summary>
        internal ComboBox m_cboLevel;
        internal TextBox m_txtDeptName;
        internal TextBox m_txtBedNum;
        internal CheckBox m_chkVisible;
        private PinkieControls.ButtonXP m_cmdRefresh;
        private System.ComponentModel.IContainer components = null;

        public frmBIHDeptManage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Load handler casts objController, so the controller must exist before the form
        /// loads.
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_BIHDeptManage();
            this.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// The system list and the tree are loaded before the first root is selected. That
        /// selection raises AfterSelect, which fills the child list and sets the button states.
        /// </summary>
        private void frmBIHDeptManage_Load(object sender, EventArgs e)
        {
            ((clsCtl_BIHDeptManage)this.objController).m_mthInit();
            ((clsCtl_BIHDeptManage)this.objController).m_mthLoadSysDept();
            ((clsCtl_BIHDeptManage)this.objController).m_mthLoadConfigDept();
            if (this.m_trvRptDept.Nodes.Count > 0)
            {
                this.m_trvRptDept.SelectedNode = this.m_trvRptDept.Nodes[0];
            }
        }

        private void m_trvRptDept_DoubleClick(object sender, EventArgs e)
        {
            if (this.m_trvRptDept.SelectedNode == null)
            {
                return;
            }
            // m_mthSetView receives the node's data, and the flag turns m_cmdAdd into a save of
            // this node until the next AfterSelect resets it.
            clsConfigDeptInfo info = this.m_trvRptDept.SelectedNode.Tag as clsConfigDeptInfo;
            ((clsCtl_BIHDeptManage)this.objController).m_mthSetView(info);
            ((clsCtl_BIHDeptManage)this.objController).m_intUpdateFlags = 1;
            // The caption tells the user that the form is in edit mode ("修改", modify).
            this.m_cmdAdd.Text = "修改";
            // A system department's name comes from the hjalriria system, so it cannot be edited
            // here.
            if (info.m_intSysDept == 1)
            {
                this.m_txtDeptName.ReadOnly = true;
            }
            else
            {
                this.m_txtDeptName.ReadOnly = false;
            }
        }

        private void m_trvRptDept_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every selection clears the editor and returns to add mode, so editing needs a
            // double-click after the node is selected.
            this.m_txtDeptName.ReadOnly = false;
            this.m_txtDeptName.Text = string.Empty;
            this.m_txtBedNum.Text = string.Empty;
            this.m_chkVisible.Checked = false;
            this.m_lsvSon.Items.Clear();
            ((clsCtl_BIHDeptManage)this.objController).m_intUpdateFlags = 0;
            this.m_cmdAdd.Text = "增加";
            if (this.m_trvRptDept.SelectedNode != null)
            {
                clsConfigDeptInfo info = this.m_trvRptDept.SelectedNode.Tag as clsConfigDeptInfo;
                // System departments get no children here, so the add-child and arrow buttons are
                // disabled for them.
                if (info.m_intSysDept == 1)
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
                // Each child item shares its node's Tag object, which m_cmdRight_Click reads back.
                foreach (TreeNode son in this.m_trvRptDept.SelectedNode.Nodes)
                {
                    ListViewItem item = new ListViewItem(son.Text);
                    item.Tag = son.Tag;
                    this.m_lsvSon.Items.Add(item);
                }
            }

        }

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            if (this.m_blnCheck())
            {
                if (((clsCtl_BIHDeptManage)this.objController).m_intUpdateFlags == 0)
                {
                    // An empty tree accepts a first department with no selection. Otherwise a node
                    // must be selected, because it supplies the parent.
                    if (this.m_trvRptDept.Nodes.Count != 0 && this.m_trvRptDept.SelectedNode == null)
                    {
                        return;
                    }

                    clsConfigDeptInfo m_objAdd = new clsConfigDeptInfo();
                    m_objAdd.m_strDeptName = this.m_txtDeptName.Text.Trim();
                    // Choosing "3" gives index 2 and level 3. With nothing chosen, the index is -1
                    // and the level becomes 0.
                    m_objAdd.m_intLevel = this.m_cboLevel.SelectedIndex + 1;
                    // A blank bed count leaves m_intBedNum at its default. m_blnCheck has already
                    // rejected any text that does not parse.
                    if (!string.IsNullOrEmpty(this.m_txtBedNum.Text.Trim()))
                    {
                        m_objAdd.m_intBedNum = Convert.ToInt32(this.m_txtBedNum.Text.Trim());
                    }
                    m_objAdd.m_intSysDept = 0;
                    m_objAdd.m_intVisible = this.m_chkVisible.Checked ? 1 : 0;
                    if (this.m_trvRptDept.Nodes.Count != 0)
                    {
                        clsConfigDeptInfo info = this.m_trvRptDept.SelectedNode.Tag as clsConfigDeptInfo;
                        // Taking the selected node's parent ID makes the new department its
                        // sibling.
                        m_objAdd.m_strParentDeptID = info.m_strParentDeptID;
                    }
                    // Mode 0 asks the controller to insert. A positive return counts as success
                    // and triggers the reload.
                    long ret = ((clsCtl_BIHDeptManage)this.objController).m_lngAddConfigDeptInfo(m_objAdd, 0);
                    if (ret > 0)
                    {
                        ((clsCtl_BIHDeptManage)this.objController).m_mthRefresh();
                    }
                }
                else
                {
                    if (this.m_trvRptDept.SelectedNode == null)
                    {
                        return;
                    }
                    clsConfigDeptInfo info = this.m_trvRptDept.SelectedNode.Tag as clsConfigDeptInfo;
                    clsConfigDeptInfo m_objEdit = new clsConfigDeptInfo();
                    // Starting from a copy of the node's data keeps whatever the form does not
                    // edit, including m_intSysDept. A blank bed count leaves the copied value.
                    info.m_mthCopyTo(m_objEdit);
                    m_objEdit.m_strDeptName = this.m_txtDeptName.Text.Trim();
                    m_objEdit.m_intLevel = this.m_cboLevel.SelectedIndex + 1;
                    if (!string.IsNullOrEmpty(this.m_txtBedNum.Text.Trim()))
                    {
                        m_objEdit.m_intBedNum = Convert.ToInt32(this.m_txtBedNum.Text.Trim());
                    }
                    m_objEdit.m_intVisible = this.m_chkVisible.Checked ? 1 : 0;
                    // Mode 1 makes the same controller call update the record instead of inserting
                    // one.
                    long ret = ((clsCtl_BIHDeptManage)this.objController).m_lngAddConfigDeptInfo(m_objEdit, 1);
                    if (ret > 0)
                    {
                        ((clsCtl_BIHDeptManage)this.objController).m_mthRefresh();
                    }

                }



            }
        }

        /// <summary>
        /// Validates the editor fields shared by add, edit and add-child. The name must be
        /// non-blank after trimming. The bed count may be empty, but any other text must parse as
        /// an int: "12" passes, while "abc" or only spaces show a message.
        /// </summary>
        private bool m_blnCheck()
        {
            if (string.IsNullOrEmpty(this.m_txtDeptName.Text.Trim()))
            {
                MessageBox.Show("请维护科室名");
                return false;
            }

            if (!string.IsNullOrEmpty(this.m_txtBedNum.Text))
            {
                int intnum = 0;
                if (!int.TryParse(this.m_txtBedNum.Text.Trim(), out intnum))
                {
                    MessageBox.Show("编制床位数请维护数字");
                    return false;
                }
            }
            return true;
        }

        private void m_cmdAddSon_Click(object sender, EventArgs e)
        {
            if (this.m_blnCheck())
            {
                if (this.m_trvRptDept.SelectedNode == null)
                {
                    return;
                }
                clsConfigDeptInfo m_objAdd = new clsConfigDeptInfo();
                m_objAdd.m_strDeptName = this.m_txtDeptName.Text.Trim();
                m_objAdd.m_intLevel = this.m_cboLevel.SelectedIndex + 1;
                if (!string.IsNullOrEmpty(this.m_txtBedNum.Text.Trim()))
                {
                    m_objAdd.m_intBedNum = Convert.ToInt32(this.m_txtBedNum.Text.Trim());
                }
                m_objAdd.m_intSysDept = 0;
                m_objAdd.m_intVisible = this.m_chkVisible.Checked ? 1 : 0;
                clsConfigDeptInfo info = this.m_trvRptDept.SelectedNode.Tag as clsConfigDeptInfo;
                // The selected node's m_strSeq becomes the parent ID, which puts the new
                // department under it. The level still comes from the combo box.
                m_objAdd.m_strParentDeptID = info.m_strSeq;
                long ret = ((clsCtl_BIHDeptManage)this.objController).m_lngAddConfigDeptInfo(m_objAdd, 0);
                if (ret > 0)
                {
                    ((clsCtl_BIHDeptManage)this.objController).m_mthRefresh();
                }

            }
        }

        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            if (this.m_trvRptDept.SelectedNode == null)
            {
                return;
            }
            // Shows a message and keeps the node when the check fails.
            if (!m_mthCanDel(this.m_trvRptDept.SelectedNode))
            {
                MessageBox.Show("请先删除下面的子节点");
                return;
            }
            clsConfigDeptInfo info = this.m_trvRptDept.SelectedNode.Tag as clsConfigDeptInfo;
            // The node's own m_strSeq identifies the record to delete.
            long ret = ((clsCtl_BIHDeptManage)this.objController).m_lngDelConfigDeptInfo(info.m_strSeq);
            if (ret > 0)
            {
                ((clsCtl_BIHDeptManage)this.objController).m_mthRefresh();
            }
        }

        /// <summary>
        /// Returns false when any direct child of the node has children of its own. A leaf, or a
        /// node whose children are all leaves, returns true.
        /// </summary>
        private bool m_mthCanDel(TreeNode p_trnDelNode)
        {
            foreach (TreeNode nd in p_trnDelNode.Nodes)
            {
                if (nd.Nodes != null && nd.Nodes.Count > 0)
                {
                    return false;
                }
            }
            return true;
        }

        private void m_cmdRefresh_Click(object sender, EventArgs e)
        {
            ((clsCtl_BIHDeptManage)this.objController).m_mthRefresh();
        }

        private void m_cmdRight_Click(object sender, EventArgs e)
        {
            // Works on the first selected item of the child list, which shows the selected tree
            // node's children.
            if (this.m_lsvSon.SelectedItems == null || this.m_lsvSon.SelectedItems.Count < 1)
            {
                return;
            }
            clsConfigDeptInfo info = this.m_lsvSon.SelectedItems[0].Tag as clsConfigDeptInfo;
            // Only attached hjalriria-system departments can be detached here. Report departments
            // are removed with the delete button.
            if (info.m_intSysDept == 0)
            {
                return;
            }
            // The child's own m_strSeq identifies the record to remove.
            long ret = ((clsCtl_BIHDeptManage)this.objController).m_lngDelConfigDeptInfo(info.m_strSeq);
            if (ret > 0)
            {
                ((clsCtl_BIHDeptManage)this.objController).m_mthRefresh();
                // Nodes.Find matches node Name across every level. Reselecting the parent raises
                // AfterSelect, so the child list shows the change.
                TreeNode[] trv = this.m_trvRptDept.Nodes.Find(info.m_strParentDeptID, true);
                this.m_trvRptDept.SelectedNode = trv[0];
            }
        }

        private void m_cmdLeft_Click(object sender, EventArgs e)
        {
            if (this.m_lsvSysDept.SelectedItems == null || this.m_lsvSysDept.SelectedItems.Count == 0)
            {
                return;
            }
            if (this.m_trvRptDept.SelectedNode == null)
            {
                return;
            }
            // The selected tree node becomes the parent of the attached department.
            clsConfigDeptInfo info = this.m_trvRptDept.SelectedNode.Tag as clsConfigDeptInfo;
            clsConfigDeptInfo m_objAdd = new clsConfigDeptInfo();
            // An attached system department is flagged 1, hidden from the report by default, and
            // placed one level below its parent.
            m_objAdd.m_intSysDept = 1;
            m_objAdd.m_intVisible = 0;
            m_objAdd.m_intLevel = info.m_intLevel + 1;
            m_objAdd.m_strDeptName = this.m_lsvSysDept.SelectedItems[0].Text;
            m_objAdd.m_strParentDeptID = info.m_strSeq;
            // The system list item's Tag carries that department's ID.
            m_objAdd.m_strDeptID = this.m_lsvSysDept.SelectedItems[0].Tag.ToString();
            long ret = ((clsCtl_BIHDeptManage)this.objController).m_lngAddConfigDeptInfo(m_objAdd, 0);
            if (ret > 0)
            {
                ((clsCtl_BIHDeptManage)this.objController).m_mthRefresh();
                // Reselects the parent after the reload so that the new child appears in the child
                // list.
                TreeNode[] trv = this.m_trvRptDept.Nodes.Find(info.m_strSeq, true);
                this.m_trvRptDept.SelectedNode = trv[0];
            }

        }

        #region Code generated by Windows Form Designer

        /// <summary>
        /// Disposes designer components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, hooks every handler above to its control and fills the level list
        /// with "1" through "9".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBIHDeptManage));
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
            this.m_cmdAddSon = new PinkieControls.ButtonXP();
            this.m_cmdDel = new PinkieControls.ButtonXP();
            this.m_cmdAdd = new PinkieControls.ButtonXP();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_cmdLeft = new PinkieControls.ButtonXP();
            this.m_cmdRight = new PinkieControls.ButtonXP();
            this.m_lsvSysDept = new System.Windows.Forms.ListView();
            this.m_lsvSon = new System.Windows.Forms.ListView();
            this.m_cmdRefresh = new PinkieControls.ButtonXP();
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
            this.m_cmdAddSon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdAddSon.DefaultScheme = true;
            this.m_cmdAddSon.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAddSon.Hint = "";
            this.m_cmdAddSon.Location = new System.Drawing.Point(361, 19);
            this.m_cmdAddSon.Name = "m_cmdAddSon";
            this.m_cmdAddSon.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdAddSon.Size = new System.Drawing.Size(91, 35);
            this.m_cmdAddSon.TabIndex = 2;
            this.m_cmdAddSon.Text = "增加子部门";
            this.m_cmdAddSon.Click += new System.EventHandler(this.m_cmdAddSon_Click);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdDel.DefaultScheme = true;
            this.m_cmdDel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdDel.Hint = "";
            this.m_cmdDel.Location = new System.Drawing.Point(458, 19);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdDel.Size = new System.Drawing.Size(72, 35);
            this.m_cmdDel.TabIndex = 2;
            this.m_cmdDel.Text = "删除";
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdAdd.DefaultScheme = true;
            this.m_cmdAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAdd.Hint = "";
            this.m_cmdAdd.Location = new System.Drawing.Point(283, 19);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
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
            this.m_cmdLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdLeft.DefaultScheme = true;
            this.m_cmdLeft.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdLeft.Hint = "";
            this.m_cmdLeft.Location = new System.Drawing.Point(566, 334);
            this.m_cmdLeft.Name = "m_cmdLeft";
            this.m_cmdLeft.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdLeft.Size = new System.Drawing.Size(72, 35);
            this.m_cmdLeft.TabIndex = 2;
            this.m_cmdLeft.Text = "<--";
            this.m_cmdLeft.Click += new System.EventHandler(this.m_cmdLeft_Click);
            // 
            // m_cmdRight
            // 
            this.m_cmdRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdRight.DefaultScheme = true;
            this.m_cmdRight.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdRight.Hint = "";
            this.m_cmdRight.Location = new System.Drawing.Point(566, 392);
            this.m_cmdRight.Name = "m_cmdRight";
            this.m_cmdRight.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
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
            this.m_cmdRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdRefresh.DefaultScheme = true;
            this.m_cmdRefresh.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdRefresh.Hint = "";
            this.m_cmdRefresh.Location = new System.Drawing.Point(566, 448);
            this.m_cmdRefresh.Name = "m_cmdRefresh";
            this.m_cmdRefresh.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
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
