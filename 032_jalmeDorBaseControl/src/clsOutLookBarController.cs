using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject.SystemModule;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 根据模块节点构造ctlOutLookBar的树形菜单
    /// </summary>
    internal class clsOutLookBarController
    {
        /// <summary>
        /// 返回一个"Root"节点, 其下为p_objModuleNodes的子模块; p_objModuleNodes本身不显示
        /// </summary>
        internal TreeNode m_trnInitModuleNodes(clsEmrModuleNode_VO p_objModuleNodes)
        {
            if (p_objModuleNodes == null)
                return null;
            TreeNode trnRoot = new TreeNode("Root");
            m_mthInitModuleNodes(p_objModuleNodes.m_ArlChilds, trnRoot);
            return trnRoot;
        }

        /// <summary>
        /// 初始化树形结构的模块: 状态2的模块连同子模块不显示, 状态1的模块提示"单击打开"
        /// Tag holds the module record, ImageIndex its image (negative gives image 0).
        /// </summary>
        private void m_mthInitModuleNodes(List<clsEmrModuleNode_VO> p_lstModule, TreeNode p_trnParent)
        {
            foreach (clsEmrModuleNode_VO objModuleInfo in p_lstModule)
            {
                clsEmrModule_VO objModule = objModuleInfo.m_ObjCurrentModuleNode;
                if (objModule == null || objModule.m_IntTstatus == 2)
                    continue;

                TreeNode trnNode = new TreeNode(objModule.m_StrModuleName);
                m_mthInitModuleNodes(objModuleInfo.m_ArlChilds, trnNode);
                if (objModule.m_IntTstatus == 1)
                    trnNode.ToolTipText = "单击打开 " + objModule.m_StrModuleName;
                trnNode.ImageIndex = objModule.m_IntImageindex >= 0 ? objModule.m_IntImageindex : 0;
                trnNode.Tag = objModule;
                p_trnParent.Nodes.Add(trnNode);
            }
        }
    }

    /// <summary>
    /// ctlOutLookBar单击模块事件参数, Data为单击的模块(不是模块时为null)
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
        private clsEmrModule_VO m_objModule;

        public ItemClickEventArgs(clsEmrModule_VO p_objModule)
        {
            this.m_objModule = p_objModule;
        }

        public clsEmrModule_VO Data
        {
            get { return this.m_objModule; }
        }
    }
}
