/*
 * Holds one node of a module tree: the module it stands for plus a list of child nodes of the same
 * type, so nesting the nodes builds the hierarchy. The child list starts with room for ten
 * entries, and its getter creates a fresh list if the list was set to null. Assigning true to the
 * write-only clear flag empties the subtree from this node down.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Base.ValueObject.SystemModule
{
    /// <summary>
    /// 模块节点对象
    /// </summary>
    [Serializable]
    public class clsEmrModuleNode_VO 
    {
        private clsEmrModule_VO m_objCurrentModuleNode;
        public clsEmrModule_VO m_ObjCurrentModuleNode
        {
            get { return m_objCurrentModuleNode; }
            set { m_objCurrentModuleNode = value; }
        }

        /// <summary>
        /// 子项
        /// </summary>
        private List<clsEmrModuleNode_VO> m_arlChilds 
            = new List<clsEmrModuleNode_VO>(10);

        /// <summary>
        /// 子项 
        /// </summary>
        public List<clsEmrModuleNode_VO> m_ArlChilds
        {
            get 
            {
                if(m_arlChilds == null)
                {
                    m_arlChilds = new List<clsEmrModuleNode_VO>(10);
                }

                return m_arlChilds; 
            }
            set { m_arlChilds = value; }
        }
        /// <summary>
        /// 清空
        /// </summary>
        public bool m_BlnClear
        {
            set
            {
                // Assigning false does nothing. Assigning true drops the module reference and
                // clears every descendant.
                if(value)
                {
                    m_objCurrentModuleNode = null;

                    // Each child is cleared first, depth-first. The list itself is emptied only
                    // after the loop, because changing a List during foreach throws.
                    foreach (clsEmrModuleNode_VO objArlChild in m_arlChilds)
                    {
                        objArlChild.m_BlnClear = true;
                    }

                    m_arlChilds.Clear(); 
                }
            }
        }
    }
}
