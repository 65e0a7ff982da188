/*
 * Turns a clsEmrModuleNode_VO hierarchy into a WinForms TreeNode tree, and defines event arguments
 * that carry one such module node. m_trnInitModuleNodes creates a "Root" node and hands the child
 * list to the recursive m_mthInitModuleNodes. That method builds each child's subtree first, then
 * uses the module status to decide whether the node gets a tooltip or is dropped, and stores the
 * module data in the node's Tag.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
  internal class clsOutLookBarController
  {
    /// <summary>
    /// Returns null for null input. Otherwise it returns a new "Root" node whose children mirror
    /// m_ArlChilds; the top VO's own module data never becomes a node.
    /// </summary>
    internal  TreeNode m_trnInitModuleNodes(clsEmrModuleNode_VO p_objModuleNodes)
    {
        if (p_objModuleNodes == null)
            return null;
        TreeNode ltrnRootTreeNode = new TreeNode("Root");
        m_mthInitModuleNodes(p_objModuleNodes.m_ArlChilds, ref ltrnRootTreeNode);
        return ltrnRootTreeNode;
    }
    /// <summary>
    /// 初始化树形结构的模块，即根据服务器返回的信息构造树形结构
    /// </summary>
    /// <param name="p_arlModule">要构造的树形结构</param>
    /// <param name="p_trnParent">构造的节点的父节点</param>
    private void m_mthInitModuleNodes(ArrayList p_arlModule, ref TreeNode p_trnParent)
    {
        if (p_arlModule.Count > 0)
        {
            for (int i = 0; i < p_arlModule.Count; i++)
            {
                clsEmrModuleNode_VO lobjModuleInfo = p_arlModule[i] as clsEmrModuleNode_VO;
                TreeNode ltrnTreeNode = new TreeNode(lobjModuleInfo.m_ObjCurrentModuleNode.m_StrModuleName);

                // Children are built before the status check, so an entry with status 2 discards
                // its whole prepared subtree when it hits continue.
                if (lobjModuleInfo.m_ArlChilds.Count > 0)
                    m_mthInitModuleNodes(lobjModuleInfo.m_ArlChilds, ref ltrnTreeNode);
                // Status 1 gets a click-to-open tooltip; any other status except 2 is added
                // without one.
                if (lobjModuleInfo.m_ObjCurrentModuleNode.m_IntTstatus == 1)
                    ltrnTreeNode.ToolTipText = "单击打开 " + lobjModuleInfo.m_ObjCurrentModuleNode.m_StrModuleName;
                else if (lobjModuleInfo.m_ObjCurrentModuleNode.m_IntTstatus == 2) continue;

                // Negative indexes fall back to image 0, so -1 becomes 0.
                if (lobjModuleInfo.m_ObjCurrentModuleNode.m_IntImageindex >= 0)
                {
                    ltrnTreeNode.ImageIndex = lobjModuleInfo.m_ObjCurrentModuleNode.m_IntImageindex;
                }
                else
                {
                    ltrnTreeNode.ImageIndex = 0;
                }
                // Tag holds the inner m_ObjCurrentModuleNode, not the wrapping
                // clsEmrModuleNode_VO.
                ltrnTreeNode.Tag = lobjModuleInfo.m_ObjCurrentModuleNode;

                p_trnParent.Nodes.Add(ltrnTreeNode);
                lobjModuleInfo = null;
            }
        }
    }
  }

    public class ItemClickEventArgs : EventArgs
    {
        /// <summary>
        /// Rejecting null here lets Data and ToString dereference m_objModule without checks.
        /// </summary>
        public ItemClickEventArgs(clsEmrModuleNode_VO data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            this.m_objModule = data;
        }

        public clsEmrModuleNode_VO Data
        {
            get
            {
                return this.m_objModule;
            }
        }

        public override string ToString()
        {
            return m_objModule.m_ObjCurrentModuleNode.m_StrModuleName;
        }

        private clsEmrModuleNode_VO m_objModule;
    }

}
