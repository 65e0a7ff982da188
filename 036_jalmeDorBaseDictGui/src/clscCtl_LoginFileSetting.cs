/*
 * Edits a tree of login file settings held by clsDcl_PrintSetting for the current
 * clsGlobalValueTool.m_OblGlobalHjalriria id. A flat clsLoginFile array is turned into a TreeView
 * in which items with an empty strPatientID are roots and every other placed item hangs under the
 * item whose strModuleid equals its strPatientID. Selecting a node, clearing or preparing a child
 * sets the text boxes, the save button's Tag ("New" or "Moddify") and intFlag. m_mthSaveOrModdify
 * reads those to decide what to persist and where to put a new node. Text search flattens the tree
 * into nodeList and steps through matches across repeated calls.
 */
using System.Collections;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Base.Dict.Gui
{
    public class clscCtl_LoginFileSetting : clsController_Base
    {
        private frmLoginFileSetting m_objViewer;

        private clsDcl_PrintSetting m_objPrintSetting;
        /// <summary>
        /// Flat list from the last m_mthGetRootNode call, scanned again by every m_mthGetSubNode
        /// call; m_arrFlags runs parallel to it by index.
        /// </summary>
        clsLoginFile[] m_arrItems;
        private int[] m_arrFlags;       //1---表示已经添加到树形节点中，0表示未添加。

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmLoginFileSetting)frmMDI_Child_Base_in;
        }

        #region 打印机设置

        private int patient = 1000000;
        //定义查找某个节点时使用
        string lastFindString;
        /// <summary>
        /// Index in nodeList of the last search hit; the next search with the same text resumes one
        /// past it.
        /// </summary>
        int lastFindCount;

        /// <summary>
        /// Node selected by the last successful search.
        /// </summary>
        public TreeNode node;
        /// <summary>
        /// Chooses where a new item goes. PrentIsNode, set by m_mthClear(true), puts it beside the
        /// selected node under its parent; CurrentIsNode, set by m_mthAddSubNode, puts it under the
        /// selected node. It stays -1 until one of those runs.
        /// </summary>
        int intFlag = -1;

        /// <summary>
        /// When true, the next search restarts at index 0; in this class it is only ever reset to
        /// false.
        /// </summary>
        private bool IsUp;
        private List<TreeNode> nodeList = new List<TreeNode>();
        #endregion

        #region 构造函数

        public clscCtl_LoginFileSetting()
        {
            m_objPrintSetting = new clsDcl_PrintSetting();

        }

        #endregion
        #region 方法

        public void m_GetLoginFileSet()
        {
            clsLoginFile[] lstLoginFile = null;
            // The tree is replaced only when the domain call returns a positive value; otherwise
            // the nodes already shown are kept.
            if (m_objPrintSetting.m_lngGetLoginFileSetting(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lstLoginFile) > 0)
            {
                TreeNode[] tnRoots = m_mthGetRootNode(lstLoginFile);
                m_objViewer.tvLoginFile.Nodes.Clear();
                m_objViewer.tvLoginFile.Nodes.AddRange(tnRoots);
            }
        }

        /// <summary>
        /// Builds the root nodes and, through m_mthGetSubNode, their whole subtrees. Any exception
        /// is logged and the method returns whatever tnRoots held, which is null if the failure
        /// came before the roots array was made.
        /// </summary>
        public TreeNode[] m_mthGetRootNode(clsLoginFile[] lstLoginfile)
        {
            TreeNode[] tnRoots = null;
            m_arrItems = lstLoginfile;
            try
            {
                if (lstLoginfile != null)
                {
                    m_arrFlags = new int[lstLoginfile.Length];
                    for (int i = 0; i < m_arrFlags.Length; i++)
                    {
                        m_arrFlags[i] = 0;
                    }
                }
                System.Collections.ArrayList aryRoots = new ArrayList();

                for (int i = 0; i < m_arrItems.Length; i++)
                {
                    // A null or empty parent id marks a root; flagging it here keeps it from being
                    // attached again as some other item's child.
                    if (string.IsNullOrEmpty(m_arrItems[i].strPatientID))
                    {
                        TreeNode tn = new TreeNode(m_arrItems[i].strName.ToString());
                        tn.Tag = m_arrItems[i];
                        aryRoots.Add(tn);
                        m_arrFlags[i] = 1;      //已经添加到树形控件中
                    }
                }

                tnRoots = (TreeNode[])aryRoots.ToArray(typeof(TreeNode));

                for (int i = 0; i < tnRoots.Length; i++)
                {
                    m_mthGetSubNode(tnRoots[i]);
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
            }
            return tnRoots;
        }


        /// <summary>
        /// Collects every not-yet-placed item whose strPatientID matches this node's strModuleid,
        /// flags those items, builds each one's subtree recursively and then attaches them.
        /// Example: a root with module id 10 takes the items with parent id 10, and an item with
        /// parent id 12 goes under whichever placed item has module id 12. Because placed items are
        /// flagged, each item appears at most once even if the ids form a loop. Items whose parent
        /// id matches no placed item never appear.
        /// </summary>
        private void m_mthGetSubNode(TreeNode objNode)
        {
            if (objNode == null || objNode.Tag == null)
            {
                return;
            }
            clsLoginFile objCurItem = objNode.Tag as clsLoginFile;
            if (objCurItem == null)
            {
                return;
            }
            System.Collections.ArrayList aryNode = new ArrayList();

            for (int i = 0; i < m_arrItems.Length; i++)
            {
                if (m_arrFlags[i] != 1)         //未添加到树形控件中，判断是否添加
                {
                    // Every unflagged item reaching here had a non-empty strPatientID in
                    // m_mthGetRootNode, so Trim has a string to work on.
                    if (m_arrItems[i].strPatientID.Trim() == objCurItem.strModuleid.Trim())
                    {
                        TreeNode tn = new TreeNode(m_arrItems[i].strName.ToString());
                        tn.Tag = m_arrItems[i];
                        aryNode.Add(tn);

                        m_arrFlags[i] = 1;      //已经添加到树形控件中
                    }
                }
            }

            TreeNode[] arrSubNodes = (TreeNode[])aryNode.ToArray(typeof(TreeNode));
            for (int i = 0; i < arrSubNodes.Length; i++)
            {
                m_mthGetSubNode(arrSubNodes[i]);
            }
            objNode.Nodes.AddRange(arrSubNodes);
        }

        public void m_mthSelectNode()
        {
            m_mthClear(false);
            // Clearing first removes the previous node's name and value; the parent box is only
            // overwritten for nodes that have a parent.
            clsLoginFile objCurItem = m_objViewer.tvLoginFile.SelectedNode.Tag as clsLoginFile;
            if (objCurItem != null)
            {
                m_objViewer.txtPath.Text = objCurItem.strPraentPath;
                m_objViewer.txtValue.Text = objCurItem.strValue;
                m_objViewer.txtName.Text = objCurItem.strName;
                m_objViewer.txtName.Tag = objCurItem.strModuleid;
                if (m_objViewer.tvLoginFile.SelectedNode.Parent != null)
                {
                    m_objViewer.txtParent.Text = m_objViewer.tvLoginFile.SelectedNode.Parent.Text;
                    m_objViewer.txtParent.Tag = objCurItem.strPatientID;
                    m_objViewer.txtValue.Enabled = true;
                }
                else
                {
                    // Root nodes keep the value box disabled, so only their name can be edited.
                    m_objViewer.txtValue.Enabled = false;
                }

                if (objCurItem.intIsPrint == (int)enmYesOrNo.Yes)
                {
                    m_objViewer.rboYes.Checked = true;
                    m_objViewer.txtPrintDec.Text = objCurItem.strPrintDec;
                }
                else
                {
                    m_objViewer.rboYes.Checked = false;
                }
                // m_mthSaveOrModdify checks the Tag, not the caption, to choose the modify branch.
                m_objViewer.btnSaveOrModdify.Text = "修改";
                m_objViewer.btnSaveOrModdify.Tag = "Moddify";
            }
        }

        public void m_mthClear(bool blnFlag)
        {
            m_objViewer.txtName.Text = "";
            m_objViewer.txtValue.Text = "";
            m_objViewer.txtName.Tag = "";
            m_objViewer.txtValue.Enabled = false;
            // With true, the form is prepared for a new item beside the selected node, under that
            // node's parent; with false, the value box stays locked and the mode is left
            // unchanged.
            if (blnFlag)
            {
                m_objViewer.txtName.ReadOnly = false;
                m_objViewer.txtValue.Enabled = true;
                m_objViewer.btnSaveOrModdify.Text = "保存";
                m_objViewer.btnSaveOrModdify.Tag = "New";
                intFlag = (int)enmLoginFileIsNode.PrentIsNode;
            }
        }

        public void m_mthAddSubNode()
        {
            clsLoginFile objCurItem = m_objViewer.tvLoginFile.SelectedNode.Tag as clsLoginFile;
            // Appends whatever the name box holds, which after m_mthSelectNode is the selected
            // node's name. Example: path A and name B give A\B.
            m_objViewer.txtPath.Text = m_objViewer.txtPath.Text.ToString().Trim() + "\\" + m_objViewer.txtName.Text.Trim();
            m_objViewer.txtParent.Text = objCurItem.strName;
            m_objViewer.txtParent.Tag = objCurItem.strModuleid;
            m_objViewer.txtName.ReadOnly = false;
            m_objViewer.txtName.Text = "";
            m_objViewer.txtName.Tag = "";
            m_objViewer.txtValue.Enabled = true;
            m_objViewer.txtValue.Text = "";
            m_objViewer.btnSaveOrModdify.Text = "保存";
            m_objViewer.btnSaveOrModdify.Tag = "New";
            intFlag = (int)enmLoginFileIsNode.CurrentIsNode;
        }

        public void m_mthSaveOrModdify()
        {
            if (m_objViewer.btnSaveOrModdify.Tag.ToString() == "New")
            {
                clsLoginFile objCurItem = null;
                // A new sibling needs the selected node's parent item as its parent. When the
                // selected node is a root there is none, so objCurItem stays null and nothing is
                // saved.
                if (intFlag == (int)enmLoginFileIsNode.PrentIsNode && m_objViewer.tvLoginFile.SelectedNode.Parent != null)
                {
                    objCurItem = m_objViewer.tvLoginFile.SelectedNode.Parent.Tag as clsLoginFile;
                }
                else if (intFlag == (int)enmLoginFileIsNode.CurrentIsNode)
                {
                    objCurItem = m_objViewer.tvLoginFile.SelectedNode.Tag as clsLoginFile;
                }
                if (objCurItem != null)
                {
                    string HJALRIRIAID_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.ToString();
                    clsLoginFile objLoginfileItem = new clsLoginFile();
                    string strMaxModuleid = "";
                    // The domain supplies the module id for the new item, and that id is the
                    // parent id its own future children will point at.
                    m_objPrintSetting.m_lngGetMaxModuleID( HJALRIRIAID_CHR, out strMaxModuleid);

                    objLoginfileItem.strName = m_objViewer.txtName.Text.Trim();
                    objLoginfileItem.strValue = m_objViewer.txtValue.Text.Trim();
                    objLoginfileItem.strPatientID = objCurItem.strModuleid;
                    objLoginfileItem.strPraentPath = m_objViewer.txtPath.Text.Trim();
                    objLoginfileItem.strModuleid = strMaxModuleid;
                    if (m_objViewer.rboYes.Checked)
                    {
                        objLoginfileItem.intIsPrint = (int)enmYesOrNo.Yes;
                        objLoginfileItem.strPrintDec = m_objViewer.txtPrintDec.Text.Trim();
                    }
                    if (m_objPrintSetting.m_lngSaveSetting(HJALRIRIAID_CHR, objLoginfileItem) > 0)
                    {
                        // After saving, the node is added to the open tree directly instead of
                        // rebuilding it, with the same parent choice as above.
                        if (intFlag == (int)enmLoginFileIsNode.PrentIsNode)
                        {
                            TreeNode tn = new TreeNode();
                            tn.Text = objLoginfileItem.strName;
                            tn.Tag = objLoginfileItem;
                            m_objViewer.tvLoginFile.SelectedNode.Parent.Nodes.Add(tn);
                            m_mthClear(false);
                            MessageBox.Show("添加成功", "提示");
                        }
                        else if (intFlag == (int)enmLoginFileIsNode.CurrentIsNode)
                        {
                            TreeNode tn = new TreeNode();
                            tn.Text = objLoginfileItem.strName;
                            tn.Tag = objLoginfileItem;
                            m_objViewer.tvLoginFile.SelectedNode.Nodes.Add(tn);
                            m_mthClear(false);
                            MessageBox.Show("添加成功", "提示");
                        }
                    }

                }
            }
            else if (m_objViewer.btnSaveOrModdify.Tag.ToString() == "Moddify")
            {
                clsLoginFile objCurItem = m_objViewer.tvLoginFile.SelectedNode.Tag as clsLoginFile;
                if (objCurItem != null)
                {
                    if (MessageBox.Show("确认要做修改吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (m_objViewer.rboYes.Checked)
                        {
                            objCurItem.intIsPrint = (int)enmYesOrNo.Yes;
                            objCurItem.strPrintDec = m_objViewer.txtPrintDec.Text.Trim();
                        }
                        // The modify call receives the path, the stored name and the new name; the
                        // node text and the cached item are only updated after it reports success.
                        if (m_objPrintSetting.m_lngModdifySetting(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_objViewer.txtPath.Text.Trim(), objCurItem.strName, m_objViewer.txtName.Text.Trim(), m_objViewer.txtValue.Text.Trim(), objCurItem.intIsPrint, objCurItem.strPrintDec) > 0)
                        {
                            m_objViewer.tvLoginFile.SelectedNode.Text = m_objViewer.txtName.Text.Trim();
                            objCurItem.strName = m_objViewer.txtName.Text.Trim();
                            objCurItem.strValue = m_objViewer.txtValue.Text.Trim();
                            m_objViewer.tvLoginFile.SelectedNode.Tag = objCurItem;
                            MessageBox.Show("修改成功", "提示");
                        }
                    }
                }
            }
        }

        public void m_mthDeleteNode()
        {
            clsLoginFile objCurItem = m_objViewer.tvLoginFile.SelectedNode.Tag as clsLoginFile;
            if (objCurItem != null)
            {
                if (MessageBox.Show("确认要删除该节点【" + objCurItem.strName + "】吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (m_objPrintSetting.m_lngDeleteNode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objCurItem) > 0)
                    {
                        // Removing the TreeNode also drops its child nodes from the view.
                        m_objViewer.tvLoginFile.SelectedNode.Remove();
                        MessageBox.Show("删除成功", "提示");
                    }
                }
            }
        }


        /// <summary>
        /// Walks depth-first with each parent before its children, so list order matches the tree's
        /// top-to-bottom order with all nodes expanded.
        /// </summary>
        public void GetAllNodes(TreeNodeCollection nodeCollection, List<TreeNode> nodeList)
        {
            foreach (TreeNode node in nodeCollection)
            {
                nodeList.Add(node);
                GetAllNodes(node.Nodes, nodeList);
            }
        }

        public void m_mthQueryNodesByText()
        {
            string inputText = m_objViewer.txtNodeText.Text.Trim().ToLower();
            // A changed text, or the first search when lastFindString is still null, restarts at
            // 0; repeating the same text continues past the last hit. Example: if nodes 3 and 7
            // match, successive calls select 3, then 7, then report the end and reset, so the next
            // call selects 3 again.
            if (m_objViewer.txtNodeText.Text.Trim().ToLower().CompareTo(lastFindString) != 0 || IsUp)
            {
                lastFindCount = FindNodePartDown(inputText, 0);
                lastFindString = inputText;
            }
            else
            {
                lastFindCount = FindNodePartDown(inputText, lastFindCount + 1);
                lastFindString = inputText;
            }
            IsUp = false;
            if (lastFindCount == -1)
            {
                MessageBox.Show("查找到尾部，未找到指定的节点！");
                this.lastFindCount = 0;
                this.lastFindString = "";
                return;
            }
            if (lastFindCount == -2)
            {
                MessageBox.Show("查找到顶部，未找到指定的节点！");
                this.lastFindCount = 0;
                this.lastFindString = "";
                return;
            }
            node = nodeList[lastFindCount];
            m_objViewer.tvLoginFile.SelectedNode = node;
            m_objViewer.tvLoginFile.Focus();

        }


        /// <summary>
        /// Finds the first node at or after startCount whose text compares equal to inputText under
        /// string.CompareTo, which is case-sensitive and culture-aware; returns -1 when there is
        /// none.
        /// </summary>
        private int FindNodeAllDown(string inputText, int startCount)
        {
            nodeList.Clear();
            GetAllNodes(m_objViewer.tvLoginFile.Nodes, nodeList);
            for (int i = startCount; i < nodeList.Count; i++)
            {
                if (nodeList[i].Text.CompareTo(inputText) == 0)
                    return i;
            }
            return -1;
        }


        private int FindNodePartDown(string inputText, int startCount)
        {
            // nodeList is rebuilt on each call, so indices reflect the current tree, including
            // nodes added or removed since the last search. Node text is lower-cased here, while
            // inputText is expected to arrive already lower-cased from the caller.
            nodeList.Clear();
            GetAllNodes(m_objViewer.tvLoginFile.Nodes, nodeList);
            for (int i = startCount; i < nodeList.Count; i++)
            {
                if (nodeList[i].Text.ToLower().Contains(inputText))
                    return i;
            }
            return -1;
        }

        #endregion
    }
}
