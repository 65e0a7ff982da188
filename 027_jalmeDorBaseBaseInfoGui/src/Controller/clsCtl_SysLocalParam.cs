/*
 * Manages per-machine parameters shown as a tree. Set_GUI_Apperance binds the form, creates
 * clsLocalParamDomain and reads this machine's MAC; LoadSysLocalParam then fetches the parameter
 * records for that MAC and builds the tree. Each tree node carries its clsSysLocalParamVO in Tag,
 * so selection, save and search all work on the same objects held in arrParamVOs. SearchInfo walks
 * the tree in preorder and highlights matches, and GotoNextSearchNode cycles through them, while
 * isGotoSelectChange keeps SelectChange idle as the search moves the selection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;


using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.BaseInfo.Gui.Domain;
using System.Drawing;

namespace jalmeDor.Base.BaseInfo.Gui.Controller
{
    /// <summary>
    /// 类型Base.BaseInfo.Gui.Controller.clsCtl_SysLocalParam 系统参数管理控制器
    /// </summary>
    public class clsCtl_SysLocalParam:clsController_Base
    {
        frmSysLocalParam m_objViewer;
        clsLocalParamDomain domain;
        /// <summary>
        /// This machine's MAC as read at setup; it keys the parameter load and is stamped on
        /// records saved for the first time.
        /// </summary>
        public string Mac;

        /// <summary>
        /// All parameter records for the MAC; the tree is built from this flat array by matching
        /// m_strParentId to m_strSetId.
        /// </summary>
        clsSysLocalParamVO[] arrParamVOs;
        private bool isGotoSelectChange = true;
        /// <summary>
        /// Nodes highlighted by the last search, in preorder; GotoIndex points at the one drawn in
        /// red.
        /// </summary>
        List<TreeNode> searchNodes = new List<TreeNode>();
        private int GotoIndex = 0;
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmSysLocalParam)frmMDI_Child_Base_in;

            domain = new clsLocalParamDomain();
            Mac = this.getLocalMac();

        }
        public string getLocalMac()
        {
            string strMac = clsGlobalValueTool.m_strGetMacInfo();

            return strMac;

        }
        public void LoadSysLocalParam()
        {
            // An empty MAC only shows a warning; the load still runs with it.
            if (String.IsNullOrEmpty(Mac))
            {
                MessageBox.Show("获取mac地址失败！");
            }
            m_objViewer.lblMac.Text = Mac;
            long lngRes = domain.m_lngGetLocalParam(Mac,out arrParamVOs);
            if (lngRes > 0&&arrParamVOs!=null)
            {
                System.Windows.Forms.TreeNode[] arrTreeNodes = m_mthGetRootNode();
                m_objViewer.tvParams.Nodes.AddRange(arrTreeNodes);
            }
            else
            {
                MessageBox.Show("参数未定义，请联系管理员处理！");
            }
        }
        /// <summary>
        /// 获取根节点
        /// </summary>
        /// <returns></returns>
        public TreeNode[] m_mthGetRootNode()
        {
            List<TreeNode> lstRootNodes = new List<TreeNode>();
            // A record with an empty m_strParentId becomes a root; type 0 shows only the name, and
            // any other type shows "[code]name", so code A1 with name Port gives "[A1]Port".
            for (int i = 0; i < arrParamVOs.Length; i++)
            {
                if (String.IsNullOrEmpty(arrParamVOs[i].m_strParentId))
                {
                    if (arrParamVOs[i].m_intType == 0)
                    {
                        TreeNode newNode = new TreeNode(arrParamVOs[i].m_strParamName);
                        newNode.Tag = arrParamVOs[i];
                        lstRootNodes.Add(newNode);
                    }
                    else
                    {
                        TreeNode newNode = new TreeNode("[" + arrParamVOs[i].m_strParamCode + "]" + arrParamVOs[i].m_strParamName);
                        newNode.Tag = arrParamVOs[i];
                        lstRootNodes.Add(newNode);
                    }
                }
            }
            for (int i = 0; i < lstRootNodes.Count; i++)
            {
                m_mthGetSubNode(lstRootNodes[i]);
            }
            return lstRootNodes.ToArray();
        }
        /// <summary>
        /// 获取子节点
        /// </summary>
        /// <param name="objNode"></param>
        private void m_mthGetSubNode(TreeNode objNode)
        {
            if (objNode == null || objNode.Tag == null || !(objNode.Tag is clsSysLocalParamVO))
            {
                return;
            }
            clsSysLocalParamVO objParentVO = objNode.Tag as clsSysLocalParamVO;
            // Every record is scanned for each node, so building the tree takes time proportional
            // to the square of the record count.
            for (int i = 0; i < arrParamVOs.Length; i++)
            {
                if (objParentVO.m_strSetId == arrParamVOs[i].m_strParentId)
                {
                    if (arrParamVOs[i].m_intType == 0)
                    {
                        TreeNode newNode = new TreeNode(arrParamVOs[i].m_strParamName);
                        newNode.Tag = arrParamVOs[i];
                        objNode.Nodes.Add(newNode);
                    }
                    else
                    {
                        TreeNode newNode = new TreeNode("[" + arrParamVOs[i].m_strParamCode + "]" + arrParamVOs[i].m_strParamName);
                        newNode.Tag = arrParamVOs[i];
                        objNode.Nodes.Add(newNode);
                    }

                }
            }
            // Recurses into each new child; the parent links must not form a cycle, or this
            // recursion never ends.
            for (int i = 0; i < objNode.Nodes.Count; i++)
            {
                m_mthGetSubNode(objNode.Nodes[i]);
            }
        }

        /// <summary>
        /// The record behind the selected node, or null when nothing valid is selected; SaveParam
        /// edits this object directly.
        /// </summary>
        clsSysLocalParamVO selectNote;
        /// <summary>
        /// 节点选择改变时
        /// </summary>
        public void SelectChange()
        {
            if (isGotoSelectChange == false)
                return;
            if (m_objViewer.tvParams.SelectedNode == null || m_objViewer.tvParams.SelectedNode.Tag == null || !(m_objViewer.tvParams.SelectedNode.Tag is clsSysLocalParamVO))
            {
                selectNote = null;
                return;

            }
            selectNote = m_objViewer.tvParams.SelectedNode.Tag as clsSysLocalParamVO;
            m_objViewer.lblSetCode.Text = selectNote.m_strParamCode;
            m_objViewer.lblSetName.Text = selectNote.m_strParamName;
            m_objViewer.rtSetDes.Text = selectNote.m_strParamDesc;
            m_objViewer.rtSetValueDes.Text = selectNote.m_strParamValueDesc;
            m_objViewer.rtValue.Text = selectNote.m_strParamValue;
            // Type 0 nodes are read-only groups and type 1 nodes are editable values; any other
            // type leaves the editor in its previous enabled state.
            if (selectNote.m_intType == 0)
            {
                m_objViewer.rtValue.Enabled = false;
                m_objViewer.btnSaveValue.Enabled = false;
            }
            if (selectNote.m_intType == 1)
            {
                m_objViewer.rtValue.Enabled = true;
                m_objViewer.btnSaveValue.Enabled = true;
            }

        }
        /// <summary>
        /// 保存参数值
        /// </summary>
        public void SaveParam()
        {
            string strValue = m_objViewer.rtValue.Text.Trim();
            if (selectNote == null || selectNote.m_intType == 0)
            {
                MessageBox.Show("请选择正确参数！");
                return;
            }
            if (String.IsNullOrWhiteSpace(strValue))
            {
                MessageBox.Show("请填写参数值！");
                return;
            }
            long lngRes = -1;
            // A record with no MAC has no value stored for this machine yet, so it is stamped with
            // this MAC and inserted; otherwise the existing row is modified. The VO is changed
            // before the call, so a failed save still leaves the new value in memory.
            if (String.IsNullOrWhiteSpace(selectNote.m_strMac))
            {
                selectNote.m_strMac = Mac;
                selectNote.m_strParamValue = strValue;
                lngRes = domain.m_lngInsertParamValue(selectNote);
            }
            else
            {
                selectNote.m_strParamValue = strValue;
                lngRes = domain.m_lngModifyParamValue(selectNote);
            }
            if (lngRes > 0)
                MessageBox.Show("保存成功！");
            else
                MessageBox.Show("保存失败，请联系管理员！");

        }
        /// <summary>
        /// 搜索相关结果
        /// </summary>
        public void SearchInfo()
        {
            #region
            string searchValue = m_objViewer.txtSearchValue.Text.Trim();
            if (String.IsNullOrEmpty(searchValue))
            {
                return;
            }
            TreeNode rootNote = null;
            if (m_objViewer.tvParams.Nodes.Count > 0)
            {
                rootNote = m_objViewer.tvParams.Nodes[0];
            }
            if (rootNote == null)
            {
                return;
            }
            // Without this, selecting each match during the scan would refresh the detail panel
            // every time.
            isGotoSelectChange = false;
            foreach (TreeNode note in searchNodes)
            {
                note.BackColor = Color.White;
                note.ForeColor = Color.Black;
            }
            searchNodes.Clear();
            TreeNode currNode = rootNote;
            // Starts at the first root and walks all roots and their subtrees until GetNextNode
            // returns null. Matching is case-insensitive on node text, which includes the "[code]"
            // prefix, so codes can be searched too.
            do
            {
                if (this.Contains(currNode.Text, searchValue, StringComparison.CurrentCultureIgnoreCase))
                {
                    m_objViewer.tvParams.SelectedNode = currNode;
                    currNode.BackColor = Color.YellowGreen;
                    searchNodes.Add(currNode);
                }
                currNode = GetNextNode(currNode);
            }
            while (currNode != rootNote && currNode != null);
            isGotoSelectChange = true;
            if (searchNodes.Count > 0)
            {
                // The first match is selected only after the flag is restored, and SelectChange is
                // called explicitly to fill in the details.
                m_objViewer.tvParams.SelectedNode = searchNodes[0];
                SelectChange();
                searchNodes[0].ForeColor = Color.Red;
                m_objViewer.btnNext.Enabled = true;
            }
            else
            {
                m_objViewer.btnNext.Enabled = false;
            }
            GotoIndex = 0;
            m_objViewer.lblcount.Text = "共匹配 " + searchNodes.Count.ToString() + " 项";
            #endregion
        }
        /// <summary>
        /// 前序深度遍历获取 下一个点
        /// </summary>
        /// <param name="curNode"></param>
        /// <returns></returns>
        public TreeNode GetNextNode(TreeNode curNode)
        {
            #region
            // Preorder order: first child, else next sibling, else the next sibling of the nearest
            // ancestor that has one. Example: root A with children A1 and A2, then root B, gives
            // A, A1, A2, B, then null.
            if (curNode == null)
                return null;
            if (curNode.Nodes.Count > 0)
            {
                return curNode.FirstNode;
            }
            else
            {
                if (curNode.NextNode != null)
                {
                    return curNode.NextNode;
                }
                else
                {
                    while (curNode.Parent != null)
                    {
                        curNode = curNode.Parent;
                        if (curNode.NextNode != null)
                            return curNode.NextNode;

                    }
                    return null;

                }
            }
            #endregion
        }
        /// <summary>
        /// 判断是否存在关键字
        /// </summary>
        /// <param name="sourceStr"></param>
        /// <param name="subStr"></param>
        /// <param name="comp"></param>
        /// <returns></returns>
        public bool Contains(string sourceStr, string subStr, StringComparison comp)
        {
            // An empty subStr gives index 0, so it matches any string.
            return sourceStr.IndexOf(subStr, comp) >= 0;
        }
        /// <summary>
        /// 搜索到下一个匹配节点
        /// </summary>
        public void GotoNextSearchNode()
        {
            if (searchNodes.Count<2)
                return;
            searchNodes[GotoIndex].ForeColor = Color.Black;
            // After the last match a message is shown and the selection wraps to the first; with
            // three matches the index runs 0, 1, 2, then 0.
            if (GotoIndex == searchNodes.Count - 1)
            {
                MessageBox.Show("已匹配到初始点！");
                GotoIndex = 0;
            }
            else
            {
                GotoIndex++;
            }
            m_objViewer.tvParams.SelectedNode = searchNodes[GotoIndex];
            searchNodes[GotoIndex].ForeColor = Color.Red;
        }
    }
}
