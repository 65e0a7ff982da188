/*
 * A Windows Forms editor for a two-level dictionary of clsCaseItemDict records. Top-level tree
 * nodes are types, with a parent id of 0 and type 1. Child nodes are items, whose parent id is
 * their type's item number and whose type is 2. The form loads the records on a BackgroundWorker
 * and builds the tree when the worker completes. Selecting a node copies it into the edit box and
 * stores the record in m_grbEditArea.Tag, while the add buttons clear that Tag and enable only the
 * matching text boxes. Save then updates the record when a Tag is set, or creates a new type or
 * item depending on which boxes are enabled. All storage calls go through
 * clsCaseElementDictDomain, and the tree is changed in place after a successful add or delete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    public class frmCaseItemTypeDict : Form
    {
        private TreeView m_trvCaseType;
        private TextBox m_txtCaseTypeName;
        private Label label1;
        /// <summary>
        /// Its Tag holds the record being edited, or null when the next Save should create a new
        /// record.
        /// </summary>
        private GroupBox m_grbEditArea;
        private Button m_cmdDelete;
        private Button m_cmdSave;
        private Label label3;
        private Label label4;
        private Label label2;
        private TextBox m_txtCaseItemName;
        private TextBox m_txtCaseItemPY;
        private TextBox m_txtCaseTypePY;
        /// <summary>
        /// Runs the dictionary load off the UI thread; its completed handler fills the tree.
        /// </summary>
        private BackgroundWorker m_bgwGetData;
        private Button m_cmdAddNewType;
        private Button m_cmdAddNewItem;
        private IContainer components = null;

        public frmCaseItemTypeDict()
        {
            InitializeComponent();
            // Starts the load as soon as the controls exist, so the tree is empty until
            // RunWorkerCompleted fires.
            m_bgwGetData.RunWorkerAsync();
        }

        /// <summary>
        /// Saves in one of two modes: it updates the record held in m_grbEditArea.Tag, or it
        /// inserts a new type or item when no Tag is set.
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            clsCaseItemDict objDict = null;
            clsCaseElementDictDomain objDomain = new clsCaseElementDictDomain();
            long lngRes = 0;
            if(m_grbEditArea.Tag!=null)
            {//update code
                objDict = m_grbEditArea.Tag as clsCaseItemDict;
                // A parent id of zero or less marks a type record, so only the type boxes are
                // copied; otherwise the item boxes are used.
                if(objDict.m_lngPARENTID_INT<=0)
                {//update type name,py
                    objDict.m_strITEMNAME_CHR = m_txtCaseTypeName.Text;
                    objDict.m_strITEMNAMEPY_CHR = m_txtCaseTypePY.Text;
                }
                else
                {//update item name,py
                    objDict.m_strITEMNAME_CHR = m_txtCaseItemName.Text;
                    objDict.m_strITEMNAMEPY_CHR = m_txtCaseItemPY.Text;
                }
                lngRes = objDomain.m_lngModifyCaseItem(objDict);
                // The domain call signals success with a result greater than zero, and the same
                // check is used for add and delete.
                if(lngRes>0)
                {
                    clsMessageBox.Show("保存成功");
                }
                else
                {
                    clsMessageBox.Show("保存失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
            else
            {//new code
                long lngItemNO = 0;
                objDict = new clsCaseItemDict();
                // The type name box is enabled only in add-type mode; add-item mode disables it,
                // so this test picks what kind of record to create.
                if(m_txtCaseTypeName.Enabled)
                {//new case type
                    objDict.m_strITEMNAME_CHR = m_txtCaseTypeName.Text;
                    objDict.m_strITEMNAMEPY_CHR = m_txtCaseTypePY.Text;
                    objDict.m_intSTATUS_INT = 1;
                    objDict.m_intTYPE_INT = 1;
                    objDict.m_lngPARENTID_INT = 0;
                }
                else
                {//new case item
                    // Add-item mode is entered only through m_cmdAddNewItem_Click, which requires
                    // a selected node.
                    clsCaseItemDict objCurDict = m_trvCaseType.SelectedNode.Tag as clsCaseItemDict;
                    // When an item is selected, the new item becomes its sibling under the same
                    // parent type.
                    if (objCurDict.m_lngPARENTID_INT > 0)
                    {//当前选中的节点是病历项目不是病历分类
                        clsCaseItemDict objParDict = m_trvCaseType.SelectedNode.Parent.Tag as clsCaseItemDict;
                        objDict.m_lngPARENTID_INT = objParDict.m_lngITEMNO_INT;
                    }
                    else
                    {//当前选中的是病历分类
                        objDict.m_lngPARENTID_INT = objCurDict.m_lngITEMNO_INT;
                    }
                       objDict.m_strITEMNAME_CHR = m_txtCaseItemName.Text;
                    objDict.m_strITEMNAMEPY_CHR = m_txtCaseItemPY.Text;
                    objDict.m_intSTATUS_INT = 1;
                    objDict.m_intTYPE_INT = 2;
                }

                // The new key comes back through the out parameter and is stored on the record, so
                // later edits and deletes of this node use the right item number.
                lngRes = objDomain.m_lngAddNewCaseItem(objDict, out lngItemNO);
                if(lngRes>0)
                {
                    objDict.m_lngITEMNO_INT = lngItemNO;
                    clsMessageBox.Show("保存成功");
                }
                else
                {
                    clsMessageBox.Show("保存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning here keeps a failed insert out of the tree.
                    return;
                }

                TreeNode objNode = new TreeNode();
                objNode.Text = objDict.ToString();
                objNode.Tag = objDict;
                if(m_txtCaseTypeName.Enabled)
                {//add case type node
                    m_trvCaseType.Nodes.Add(objNode);
                }
                else
                {//add case item node
                    // A selected item has a parent type node, so the new item goes there; a
                    // selected type node takes the new item directly.
                    if(m_trvCaseType.SelectedNode.Parent!=null)
                    {
                        m_trvCaseType.SelectedNode.Parent.Nodes.Add(objNode);
                    }
                    else
                    {
                        m_trvCaseType.SelectedNode.Nodes.Add(objNode);
                    }
                }
            }
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            if (m_trvCaseType.SelectedNode == null)
            {
                clsMessageBox.Show("请先选择要删除的项目", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                clsCaseItemDict objDict = m_trvCaseType.SelectedNode.Tag as clsCaseItemDict;
                clsCaseElementDictDomain objDomain = new clsCaseElementDictDomain();
                // The record is deleted by its item number alone.
                long lngRes = objDomain.m_lngDeleteCaseItem(objDict.m_lngITEMNO_INT);
                if(lngRes>0)
                {
                    clsMessageBox.Show("删除成功");
                    // TreeNodeCollection.Remove detaches the node from whatever parent holds it,
                    // so this also works for child item nodes.
                    m_trvCaseType.Nodes.Remove(m_trvCaseType.SelectedNode);
                }
                else
                {
                    clsMessageBox.Show("删除失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and must not touch controls; only the out array is handed on
        /// through e.Result.
        /// </summary>
        private void m_bgwGetData_DoWork(object sender, DoWorkEventArgs e)
        {
            clsCaseItemDict[] objDict = null;
            clsCaseElementDictDomain objDomain = new clsCaseElementDictDomain();
            long lngRes = objDomain.m_lngGetCaseItemDict(out objDict);
            e.Result = objDict;
        }

        private void m_bgwGetData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the worker threw, null is passed, which leaves the tree empty.
            clsCaseItemDict[] objDict = e.Error == null ? e.Result as clsCaseItemDict[] : null;
            m_mthSetItemDictToUI(objDict);
        }

        /// <summary>
        /// Resets the edit area, then fills it for the selected node: an item shows its parent type
        /// read-only, and a type disables the item boxes.
        /// </summary>
        private void m_trvCaseType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_mthClaseEditArea();
            if (m_trvCaseType.SelectedNode != null && m_trvCaseType.SelectedNode.Tag != null)
            {
                clsCaseItemDict objItemDict = m_trvCaseType.SelectedNode.Tag as clsCaseItemDict;
                if (objItemDict == null)
                {
                    return;
                }
                if (m_trvCaseType.SelectedNode.Parent != null && m_trvCaseType.SelectedNode.Parent.Tag is clsCaseItemDict)
                {//item node
                    clsCaseItemDict objParDict = m_trvCaseType.SelectedNode.Parent.Tag as clsCaseItemDict;
                    // Each name is set before its code box because the name box's TextChanged
                    // handler rewrites that code box; setting the code afterwards keeps the stored
                    // value.
                    m_txtCaseTypeName.Text = objParDict.m_strITEMNAME_CHR;
                    m_txtCaseTypePY.Text = objParDict.m_strITEMNAMEPY_CHR;
                    m_txtCaseItemName.Text = objItemDict.m_strITEMNAME_CHR;
                    m_txtCaseItemPY.Text = objItemDict.m_strITEMNAMEPY_CHR;
                    m_txtCaseTypeName.Enabled = false;
                    m_txtCaseTypePY.Enabled = false;
                }
                else
                {//type node
                    m_txtCaseTypeName.Text = objItemDict.m_strITEMNAME_CHR;
                    m_txtCaseTypePY.Text = objItemDict.m_strITEMNAMEPY_CHR;
                    m_txtCaseItemName.Enabled = false;
                    m_txtCaseItemPY.Enabled = false;
                }
                // The Tag is set last, so Save sees an update only after the boxes have been
                // filled.
                m_grbEditArea.Tag = objItemDict;
            }
        }

        /// <summary>
        /// Clears the edit area and enables all boxes; clearing the name boxes also fires their
        /// TextChanged handlers.
        /// </summary>
        void m_mthClaseEditArea()
        {
            m_grbEditArea.Tag = null;
            m_txtCaseTypeName.Clear();
            m_txtCaseTypePY.Clear();
            m_txtCaseItemName.Clear();
            m_txtCaseItemPY.Clear();

            m_txtCaseTypeName.Enabled = true;
            m_txtCaseTypePY.Enabled = true;
            m_txtCaseItemName.Enabled = true;
            m_txtCaseItemPY.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the tree from scratch: each top-level record becomes a node, and its m_objDict
        /// children become its child nodes. A null or empty input leaves the tree empty.
        /// </summary>
        void m_mthSetItemDictToUI(clsCaseItemDict[] p_objDict)
        {
            m_trvCaseType.Nodes.Clear();
            if (p_objDict == null || p_objDict.Length == 0)
            {
                return;
            }
            List<TreeNode> lstTree = new List<TreeNode>();
            for (int i = 0; i < p_objDict.Length; i++)
            {
                TreeNode objTypeNode = new TreeNode();
                objTypeNode.Text = p_objDict[i].ToString();
                objTypeNode.Tag = p_objDict[i];
                if (p_objDict[i].m_objDict != null && p_objDict[i].m_objDict.Length>0)
                {
                    for (int j = 0; j < p_objDict[i].m_objDict.Length; j++)
                    {
                        TreeNode objNode = new TreeNode();
                        objNode.Text = p_objDict[i].m_objDict[j].ToString();
                        objNode.Tag = p_objDict[i].m_objDict[j];
                        objTypeNode.Nodes.Add(objNode);
                    }
                }
                lstTree.Add(objTypeNode);
            }
            if (lstTree.Count > 0)
            {
                // All type nodes are added in one AddRange call.
                m_trvCaseType.Nodes.AddRange(lstTree.ToArray());
            }
        }

        /// <summary>
        /// Enters add-type mode: the Tag is cleared and the item boxes are disabled, which Save
        /// checks.
        /// </summary>
        private void m_cmdAddNewType_Click(object sender, EventArgs e)
        {
            m_mthClaseEditArea();
            m_txtCaseItemName.Enabled = false;
            m_txtCaseItemPY.Enabled = false;
        }

        /// <summary>
        /// Enters add-item mode: the type boxes show the selected type, or the selected item's
        /// parent type, and are disabled.
        /// </summary>
        private void m_cmdAddNewItem_Click(object sender, EventArgs e)
        {
            if (m_trvCaseType.SelectedNode == null)
            {
                clsMessageBox.Show("请先选择一项病历分类", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                m_mthClaseEditArea();
                m_txtCaseTypeName.Enabled = false;
                m_txtCaseTypePY.Enabled = false;
                if (m_trvCaseType.SelectedNode.Parent != null)
                {
                    clsCaseItemDict objDict = m_trvCaseType.SelectedNode.Parent.Tag as clsCaseItemDict;
                    m_txtCaseTypeName.Text = objDict.m_strITEMNAME_CHR;
                    m_txtCaseTypePY.Text = objDict.m_strITEMNAMEPY_CHR;
                }
                else
                {
                    clsCaseItemDict objDict = m_trvCaseType.SelectedNode.Tag as clsCaseItemDict;
                    m_txtCaseTypeName.Text = objDict.m_strITEMNAME_CHR;
                    m_txtCaseTypePY.Text = objDict.m_strITEMNAMEPY_CHR;
                }
            }
        }

        /// <summary>
        /// Regenerates the code box from the name on every change, including changes made by code
        /// and by Clear.
        /// </summary>
        private void m_txtCaseTypeName_TextChanged(object sender, EventArgs e)
        {
            clsCreateChinaCode objChinaCode = new clsCreateChinaCode();
            m_txtCaseTypePY.Text = objChinaCode.m_strCreateChinaPinyinCode(m_txtCaseTypeName.Text);
        }

        private void m_txtCaseItemName_TextChanged(object sender, EventArgs e)
        {
                clsCreateChinaCode objChinaCode = new clsCreateChinaCode();
                m_txtCaseItemPY.Text = objChinaCode.m_strCreateChinaPinyinCode(m_txtCaseItemName.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the AfterSelect, button Click, name-box TextChanged and
        /// worker events; the two code boxes have no handlers, so their text can be edited by hand.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCaseItemTypeDict));
            this.m_trvCaseType = new TreeView();
            this.m_txtCaseTypeName = new TextBox();
            this.label1 = new Label();
            this.m_grbEditArea = new GroupBox();
            this.m_cmdDelete = new Button();
            this.m_cmdAddNewItem = new Button();
            this.m_cmdAddNewType = new Button();
            this.m_cmdSave = new Button();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.m_txtCaseItemName = new TextBox();
            this.m_txtCaseItemPY = new TextBox();
            this.m_txtCaseTypePY = new TextBox();
            this.m_bgwGetData = new BackgroundWorker();
            this.m_grbEditArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_trvCaseType
            // 
            this.m_trvCaseType.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_trvCaseType.HideSelection = false;
            this.m_trvCaseType.Location = new Point(1, 2);
            this.m_trvCaseType.Name = "m_trvCaseType";
            this.m_trvCaseType.Size = new Size(338, 469);
            this.m_trvCaseType.TabIndex = 0;
            this.m_trvCaseType.AfterSelect += new TreeViewEventHandler(this.m_trvCaseType_AfterSelect);
            // 
            // m_txtCaseTypeName
            // 
            this.m_txtCaseTypeName.Location = new Point(120, 16);
            this.m_txtCaseTypeName.Name = "m_txtCaseTypeName";
            this.m_txtCaseTypeName.Size = new Size(206, 23);
            this.m_txtCaseTypeName.TabIndex = 1;
            this.m_txtCaseTypeName.TextChanged += new EventHandler(this.m_txtCaseTypeName_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(105, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "病历分类名称：";
            // 
            // m_grbEditArea
            // 
            this.m_grbEditArea.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_grbEditArea.Controls.Add(this.m_cmdDelete);
            this.m_grbEditArea.Controls.Add(this.m_cmdAddNewItem);
            this.m_grbEditArea.Controls.Add(this.m_cmdAddNewType);
            this.m_grbEditArea.Controls.Add(this.m_cmdSave);
            this.m_grbEditArea.Controls.Add(this.label3);
            this.m_grbEditArea.Controls.Add(this.label4);
            this.m_grbEditArea.Controls.Add(this.label2);
            this.m_grbEditArea.Controls.Add(this.m_txtCaseItemName);
            this.m_grbEditArea.Controls.Add(this.m_txtCaseItemPY);
            this.m_grbEditArea.Controls.Add(this.m_txtCaseTypePY);
            this.m_grbEditArea.Controls.Add(this.m_txtCaseTypeName);
            this.m_grbEditArea.Controls.Add(this.label1);
            this.m_grbEditArea.FlatStyle = FlatStyle.Popup;
            this.m_grbEditArea.Location = new Point(343, -2);
            this.m_grbEditArea.Name = "m_grbEditArea";
            this.m_grbEditArea.Size = new Size(481, 469);
            this.m_grbEditArea.TabIndex = 3;
            this.m_grbEditArea.TabStop = false;
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.Image = (Image)resources.GetObject("m_cmdDelete.Image");
            this.m_cmdDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_cmdDelete.Location = new Point(208, 214);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new Size(118, 37);
            this.m_cmdDelete.TabIndex = 5;
            this.m_cmdDelete.Text = "删  除";
            this.m_cmdDelete.UseVisualStyleBackColor = true;
            this.m_cmdDelete.Click += new EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdAddNewItem
            // 
            this.m_cmdAddNewItem.Image = (Image)resources.GetObject("m_cmdAddNewItem.Image");
            this.m_cmdAddNewItem.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_cmdAddNewItem.Location = new Point(208, 171);
            this.m_cmdAddNewItem.Name = "m_cmdAddNewItem";
            this.m_cmdAddNewItem.Size = new Size(118, 37);
            this.m_cmdAddNewItem.TabIndex = 5;
            this.m_cmdAddNewItem.Text = "新增病历项目";
            this.m_cmdAddNewItem.TextAlign = ContentAlignment.MiddleRight;
            this.m_cmdAddNewItem.UseVisualStyleBackColor = true;
            this.m_cmdAddNewItem.Click += new EventHandler(this.m_cmdAddNewItem_Click);
            // 
            // m_cmdAddNewType
            // 
            this.m_cmdAddNewType.Image = (Image)resources.GetObject("m_cmdAddNewType.Image");
            this.m_cmdAddNewType.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_cmdAddNewType.Location = new Point(74, 171);
            this.m_cmdAddNewType.Name = "m_cmdAddNewType";
            this.m_cmdAddNewType.Size = new Size(118, 37);
            this.m_cmdAddNewType.TabIndex = 5;
            this.m_cmdAddNewType.Text = "新增病历分类";
            this.m_cmdAddNewType.TextAlign = ContentAlignment.MiddleRight;
            this.m_cmdAddNewType.UseVisualStyleBackColor = true;
            this.m_cmdAddNewType.Click += new EventHandler(this.m_cmdAddNewType_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Image = (Image)resources.GetObject("m_cmdSave.Image");
            this.m_cmdSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_cmdSave.Location = new Point(74, 214);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new Size(118, 37);
            this.m_cmdSave.TabIndex = 5;
            this.m_cmdSave.Text = "保  存";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new EventHandler(this.m_cmdSave_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(9, 93);
            this.label3.Name = "label3";
            this.label3.Size = new Size(105, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "病历项目名称：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(51, 130);
            this.label4.Name = "label4";
            this.label4.Size = new Size(63, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "拼音码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(51, 56);
            this.label2.Name = "label2";
            this.label2.Size = new Size(63, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "拼音码：";
            // 
            // m_txtCaseItemName
            // 
            this.m_txtCaseItemName.Location = new Point(120, 90);
            this.m_txtCaseItemName.Name = "m_txtCaseItemName";
            this.m_txtCaseItemName.Size = new Size(206, 23);
            this.m_txtCaseItemName.TabIndex = 1;
            this.m_txtCaseItemName.TextChanged += new EventHandler(this.m_txtCaseItemName_TextChanged);
            // 
            // m_txtCaseItemPY
            // 
            this.m_txtCaseItemPY.Location = new Point(120, 127);
            this.m_txtCaseItemPY.Name = "m_txtCaseItemPY";
            this.m_txtCaseItemPY.Size = new Size(206, 23);
            this.m_txtCaseItemPY.TabIndex = 1;
            // 
            // m_txtCaseTypePY
            // 
            this.m_txtCaseTypePY.Location = new Point(120, 53);
            this.m_txtCaseTypePY.Name = "m_txtCaseTypePY";
            this.m_txtCaseTypePY.Size = new Size(206, 23);
            this.m_txtCaseTypePY.TabIndex = 1;
            // 
            // m_bgwGetData
            // 
            this.m_bgwGetData.DoWork += new DoWorkEventHandler(this.m_bgwGetData_DoWork);
            this.m_bgwGetData.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.m_bgwGetData_RunWorkerCompleted);
            // 
            // frmCaseItemTypeDict
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(827, 472);
            this.Controls.Add(this.m_grbEditArea);
            this.Controls.Add(this.m_trvCaseType);
            this.Font = new Font("SimSun", 10.5F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "frmCaseItemTypeDict";
            this.Text = "病历项目类型设置";
            this.m_grbEditArea.ResumeLayout(false);
            this.m_grbEditArea.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
