/*
 * Static helpers that walk WinForms menus and trees. They flatten a MenuStrip or TreeView into an
 * array, either all nodes or only checked ones, and sort nodes by depth. They also union or
 * intersect clsModule arrays using Equals and keep a tree's check marks consistent. The flatten
 * methods add a parent's whole child list and then recurse into each child, so a parent always
 * comes before its descendants. No state is kept between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.Global.Info
{
    public class clsTreeTool_ToolStripMenu
    {
        /// <summary>
        /// 获取所有菜单元素
        /// </summary>
        public static ToolStripItem[] s_arrGetAllMenuItems(MenuStrip objMenu)
        {
            // Result order, for top items A and B where A holds A1 and A2 and A1 holds A1a: A, B,
            // A1, A2, A1a, then B's descendants.
            List<ToolStripItem> arlMenu = new List<ToolStripItem>();

            for (int i = 0; i < objMenu.Items.Count; i++)
            {
                arlMenu.Add(objMenu.Items[i]);
            }

            for (int i = 0; i < objMenu.Items.Count; i++)
            {
                s_mthAddSubMenuItems(objMenu.Items[i], arlMenu);
            }

            return arlMenu.ToArray();
        }

        private static void s_mthAddSubMenuItems(ToolStripItem objMenu, List<ToolStripItem> arlMenu)
        {
            // Only a ToolStripMenuItem has drop-down items; any other item adds nothing here.
            if (objMenu is ToolStripMenuItem)
            {
                ToolStripMenuItem objMenuItem = objMenu as ToolStripMenuItem;

                for (int i = 0; i < objMenuItem.DropDownItems.Count; i++)
                {
                    arlMenu.Add(objMenuItem.DropDownItems[i] as ToolStripMenuItem);
                }

                for (int i = 0; i < objMenuItem.DropDownItems.Count; i++)
                {
                    // A non-menu entry is passed as null, which the is test above turns into a
                    // no-op.
                    s_mthAddSubMenuItems(objMenuItem.DropDownItems[i] as ToolStripMenuItem, arlMenu);
                }
            }
        }

        /// <summary>
        /// 获取所有树节点
        /// </summary>
        public static TreeNode[] s_arrGetAllNodes(TreeView tvwTree)
        {
            // Same order as s_arrGetAllMenuItems: all roots first, then each node's child list
            // followed by its descendants.
            List<TreeNode> arlNodes = new List<TreeNode>();

            for (int i = 0; i < tvwTree.Nodes.Count; i++)
            {
                arlNodes.Add(tvwTree.Nodes[i]);
            }

            for (int i = 0; i < tvwTree.Nodes.Count; i++)
            {
                s_mthAddSubNodes(tvwTree.Nodes[i], arlNodes, false);
            }

            return arlNodes.ToArray();
        }

        /// <summary>
        /// With blnOnlyChecked set, only checked children are added, but the recursion below still
        /// enters every child. So a checked grandchild under an unchecked child is still collected.
        /// </summary>
        private static void s_mthAddSubNodes(TreeNode objNode, List<TreeNode> arlNodes, bool blnOnlyChecked)
        {
            //添加子节点
            if (blnOnlyChecked)
            {
                for (int i = 0; i < objNode.Nodes.Count; i++)
                {
                    if (objNode.Nodes[i].Checked)
                    {
                        arlNodes.Add(objNode.Nodes[i]);
                    }
                }
            }
            else
            {
                for (int i = 0; i < objNode.Nodes.Count; i++)
                {
                    arlNodes.Add(objNode.Nodes[i]);
                }
            }

            //递归添加之下的子节点
            for (int i = 0; i < objNode.Nodes.Count; i++)
            {
                s_mthAddSubNodes(objNode.Nodes[i], arlNodes, blnOnlyChecked);
            }
        }

        /// <summary>
        /// 获取所有已选中的树节点
        /// </summary>
        public static TreeNode[] s_arrGetCheckedNodes(TreeView tvwTree)
        {
            // Roots are filtered by Checked here, because s_mthAddSubNodes filters only the
            // children it adds.
            List<TreeNode> arlNodes = new List<TreeNode>();

            for (int i = 0; i < tvwTree.Nodes.Count; i++)
            {
                if (tvwTree.Nodes[i].Checked)
                {
                    arlNodes.Add(tvwTree.Nodes[i]);
                }
            }

            for (int i = 0; i < tvwTree.Nodes.Count; i++)
            {
                s_mthAddSubNodes(tvwTree.Nodes[i], arlNodes, true);
            }

            return arlNodes.ToArray();
        }

        /// <summary>
        /// 使数组内TreeNode按深度排序
        /// </summary>
        public static void s_mthSortByDept(TreeNode[] arrNodes)
        {
            // Each node is wrapped with its depth, computed once, so comparisons need not walk
            // parents repeatedly.
            ArrayList arlList = new ArrayList();
            for (int i = 0; i < arrNodes.Length; i++)
            {
                arlList.Add(new clsTreeNodeDept(arrNodes[i]));
            }

            // Ascending by depth, so depths [2,0,1] become [0,1,2]. The sort is not stable, so
            // nodes of equal depth may change relative order.
            arlList.Sort(new clsTreeNodeDeptSorter());

            for (int i = 0; i < arrNodes.Length; i++)
            {
                // Writes back into the caller's array, whose length matches because every node was
                // wrapped.
                arrNodes[i] = (arlList[i] as clsTreeNodeDept).m_objNode;
            }
        }

        class clsTreeNodeDept
        {
            public TreeNode m_objNode;
            public int m_intDept;
            public clsTreeNodeDept(TreeNode objNode)
            {
                m_objNode = objNode;
                m_intDept = m_intGetDept(m_objNode);
            }
            /// <summary>
            /// Counts parents up to a root: a root is 0, its child 1, a grandchild 2.
            /// </summary>
            private int m_intGetDept(TreeNode objNode)
            {
                if (objNode.Parent == null)
                {
                    return 0;
                }
                return m_intGetDept(objNode.Parent) + 1;
            }
        }

        class clsTreeNodeDeptSorter : IComparer
        {
            #region IComparer Members

            /// <summary>
            /// Ascending by depth; a value that is not a clsTreeNodeDept sorts first.
            /// </summary>
            public int Compare(object x, object y)
            {
                clsTreeNodeDept objXDept = x as clsTreeNodeDept;
                clsTreeNodeDept objYDept = y as clsTreeNodeDept;

                if (objXDept == null)
                {
                    return -1;
                }

                if (objYDept == null)
                {
                    return 1;
                }

                if (objXDept.m_intDept > objYDept.m_intDept)
                {
                    return 1;
                }
                else if (objXDept.m_intDept == objYDept.m_intDept)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }

            #endregion
        }

        /// <summary>
        /// 两个数组集的并集
        /// </summary>
        public static clsModule[] s_arrCombinArray(clsModule[] arrOld, clsModule[] arrAdd)
        {
            // Starts from arrOld as given, including any duplicates it already holds.
            ArrayList arlNode = new ArrayList();
            arlNode.AddRange(arrOld);

            for (int i = 0; i < arrAdd.Length; i++)
            {
                object objA = arrAdd[i];
                bool blnAdd = false;

                for (int j = 0; j < arlNode.Count; j++)
                {
                    // Uses clsModule.Equals against everything collected so far, including items
                    // added from arrAdd, so repeats inside arrAdd are added once: old [a,b] with
                    // add [b,c,c] gives [a,b,c].
                    if (arlNode[j].Equals(objA))
                    {
                        blnAdd = true;
                        break;
                    }
                }

                if (!blnAdd)
                {
                    arlNode.Add(objA);
                }
            }

            return (clsModule[])arlNode.ToArray(typeof(clsModule));
        }

        /// <summary>
        /// 获取数组A中包含的数组B的元素集
        /// </summary>
        public static clsModule[] s_arrGetArraySame(clsModule[] arrA, clsModule[] arrB)
        {
            // A null on either side yields an empty array rather than null.
            if (arrA == null || arrB == null)
            {
                return new clsModule[0];
            }

            ArrayList arlA = new ArrayList();

            // Keeps arrA's order and its duplicates and skips null entries on both sides: A
            // [x,y,x] with B [x] gives [x,x].
            for (int i = 0; i < arrA.Length; i++)
            {
                clsModule objA = arrA[i];

                if ((object)objA == null)
                {
                    continue;
                }

                for (int j = 0; j < arrB.Length; j++)
                {
                    if ((object)arrB[j] == null)
                    {
                        continue;
                    }

                    // Stopping at the first match adds each arrA entry at most once.
                    if (objA.Equals(arrB[j]))
                    {
                        arlA.Add(objA);
                        break;
                    }
                }
            }

            return (clsModule[])arlA.ToArray(typeof(clsModule));
        }

        /// <summary>
        /// 重新设置选中状态
        /// </summary>
        public static void s_mthSetCheckedRule(TreeNode objCurNode)
        {
            if (objCurNode == null)
            {
                return;
            }
            // Checking a node checks every ancestor up to the root and leaves its descendants as
            // they are.
            if (objCurNode.Checked)
            {
                TreeNode objParent = objCurNode.Parent;
                while (objParent != null)
                {
                    objParent.Checked = true;
                    objParent = objParent.Parent;
                }
                return;
            }
            // Unchecking a node unchecks all its descendants but leaves its ancestors unchanged.
            s_mthSetSubChecked(objCurNode, false);
        }

        /// <summary>
        /// 重新设置Ckeck值
        /// </summary>
        public static void s_mthSetSubChecked(TreeNode objNode, bool blnChecked)
        {
            if (objNode == null)
            {
                return;
            }
            // Sets descendants only, not objNode itself. Setting Checked on a node inside a
            // TreeView raises that TreeView's BeforeCheck and AfterCheck events for each node
            // touched.
            for (int i = 0; i < objNode.Nodes.Count; i++)
            {
                objNode.Nodes[i].Checked = blnChecked;
                s_mthSetSubChecked(objNode.Nodes[i], blnChecked);
            }
        }
    }
}
