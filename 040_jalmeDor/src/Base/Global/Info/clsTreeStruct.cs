/*
 * Builds WinForms TreeNode trees or clsMenuItem menus from a flat array of iTreeStruct items by
 * matching each item's ParentID to another item's ID. It also offers static helpers for walking,
 * checking and sorting tree nodes and for combining clsModule arrays. clsTreeStruct starts from
 * the items marked IsRoot, sorts siblings by OrderNo through a shared comparer and recurses into
 * each child. It records in m_arrFlags which items have already been placed. Those flags are never
 * cleared, so a second build on the same instance skips every child that an earlier build
 * attached. clsTreeTool works on menus and tree views that already exist and needs no setup before
 * its static methods are called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.Global.Info
{
    /// <summary>
    /// clsTreeStruct
    /// </summary>
    public class clsTreeStruct
    {
        /// <summary>
        /// 树形数组
        /// </summary>
        private iTreeStruct[] m_arrItems;

        /// <summary>
        /// 标记数组
        /// </summary>
        private int[] m_arrFlags;

        /// <summary>
        /// 创建树形结构
        /// </summary>
        /// <param name="arrItems">数组</param>
        public clsTreeStruct(iTreeStruct[] arrItems)
        {
            // The array is kept by reference, not copied, so later changes the caller makes to it
            // are seen by the builders. For a null array m_arrFlags stays null, so the build
            // methods need a non-null array.
            m_arrItems = arrItems;
            if (arrItems != null)
            {
                m_arrFlags = new int[arrItems.Length];
                for (int i = 0; i < m_arrFlags.Length; i++)
                {
                    m_arrFlags[i] = 0;
                }
            }
        }

        #region TreeNode类重载

        /// <summary>
        /// 得到根节点
        /// </summary>
        /// <returns>根节点</returns>
        public TreeNode[] m_mthGetRootNode()
        {
            // Every IsRoot item becomes a top-level node whatever its ParentID. It is flagged
            // before any recursion starts, so it can never also be attached as another item's
            // child.
            ArrayList alResult = new ArrayList();
            for (int i = 0; i < m_arrItems.Length; i++)
            {
                if (m_arrItems[i].IsRoot)
                {
                    TreeNode node = new TreeNode(m_arrItems[i].ToString());
                    node.Tag = m_arrItems[i];
                    alResult.Add(node);
                    m_arrFlags[i] = 1;
                }
            }
            // Roots are sorted before their subtrees are built. When two placed items share an ID,
            // a child goes to whichever of them is expanded first, which follows this order and
            // the depth-first recursion.
            alResult.Sort(clsCompareTreeNode.Sorter);
            TreeNode[] result = (TreeNode[])alResult.ToArray(typeof(TreeNode));
            for (int i = 0; i < result.Length; i++)
            {
                m_mthGetSubNode(result[i]);
            }
            return result;
        }

        /// <summary>
        /// 递归取得子节点
        /// </summary>
        /// <param name="objNode">父级节点</param>
        private void m_mthGetSubNode(TreeNode objNode)
        {
            if (objNode == null || objNode.Tag == null)
            {
                return;
            }
            iTreeStruct tsItem = objNode.Tag as iTreeStruct;
            if (tsItem == null)
            {
                return;
            }
            ArrayList alNodes = new ArrayList();
            // Each call scans the whole item array, so building n items costs on the order of n×n
            // comparisons.
            for (int i = 0; i < m_arrItems.Length; i++)
            {
                // IDs are compared after trimming, so "A01 " and "A01" match, and both ParentID
                // and ID must be non-null. An item stays unflagged and never appears in the tree
                // if its parent is never placed or if it only forms a cycle with other unplaced
                // items.
                if (m_arrFlags[i] != 1 && m_arrItems[i].ParentID.Trim() == tsItem.ID.Trim())
                {
                    TreeNode subnode = new TreeNode(m_arrItems[i].ToString());
                    subnode.Tag = m_arrItems[i];
                    alNodes.Add(subnode);
                    // Flagging before recursing means an item is attached at most once, and a
                    // ParentID chain that loops back cannot recurse forever.
                    m_arrFlags[i] = 1;
                }
            }
            alNodes.Sort(clsCompareTreeNode.Sorter);
            TreeNode[] arrSubNodes = (TreeNode[])alNodes.ToArray(typeof(TreeNode));
            for (int i = 0; i < arrSubNodes.Length; i++)
            {
                m_mthGetSubNode(arrSubNodes[i]);
            }
            // Children are added only after their own subtrees are complete, in sorted order.
            objNode.Nodes.AddRange(arrSubNodes);
        }

        /// <summary>
        /// clsCompareTreeNode
        /// </summary>
        private class clsCompareTreeNode : IComparer
        {
            /// <summary>
            /// 比较对象
            /// </summary>
            private static clsCompareTreeNode m_objCompare;

            /// <summary>
            /// 比较两个树形节点的序号
            /// </summary>
            /// <param name="x">对象</param>
            /// <param name="y">对象</param>
            /// <returns>比较结果</returns>
            public int Compare(object x, object y)
            {
                // Accepts either a TreeNode with an iTreeStruct in its Tag or an iTreeStruct
                // itself. An argument that yields no iTreeStruct sorts first, and when both yield
                // none, x still compares as smaller (-1). Otherwise OrderNo is ascending: 3
                // against 7 gives -1. ArrayList.Sort is not stable, so siblings with equal OrderNo
                // can come out in any order.
                iTreeStruct tsX;
                if (x is TreeNode)
                {
                    tsX = (x as TreeNode).Tag as iTreeStruct;
                }
                else
                {
                    tsX = x as iTreeStruct;
                }
                iTreeStruct tsY;
                if (y is TreeNode)
                {
                    tsY = (y as TreeNode).Tag as iTreeStruct;
                }
                else
                {
                    tsY = y as iTreeStruct;
                }
                if (tsX == null)
                {
                    return -1;
                }
                if (tsY == null)
                {
                    return 1;
                }
                if (tsX.OrderNo > tsY.OrderNo)
                {
                    return 1;
                }
                if (tsX.OrderNo == tsY.OrderNo)
                {
                    return 0;
                }
                return -1;
            }

            public static clsCompareTreeNode Sorter
            {
                get
                {
                    // One comparer instance is created on first access and reused for every later
                    // sort.
                    if (m_objCompare == null)
                    {
                        m_objCompare = new clsCompareTreeNode();
                    }
                    return clsCompareTreeNode.m_objCompare;
                }
            }
        }

        #endregion TreeNode类重载

        #region MenuItem类重载

        /// <summary>
        /// 得到根节点
        /// </summary>
        /// <returns>根节点</returns>
        public clsMenuItem[] m_mthGetMenuItem()
        {
            // Same algorithm as m_mthGetRootNode but producing menu items, and it shares the same
            // m_arrFlags; roots are added regardless of isVisible.
            ArrayList alResult = new ArrayList();
            for (int i = 0; i < m_arrItems.Length; i++)
            {
                if (m_arrItems[i].IsRoot)
                {
                    clsMenuItem node = new clsMenuItem(m_arrItems[i].ToString());
                    node.Tag = m_arrItems[i];
                    alResult.Add(node);
                    m_arrFlags[i] = 1;
                }
            }
            alResult.Sort(clsCompareMenuItem.Sorter);
            clsMenuItem[] result = (clsMenuItem[])alResult.ToArray(typeof(clsMenuItem));
            for (int i = 0; i < result.Length; i++)
            {
                m_mthGetSubMenuItem(result[i]);
            }
            return result;
        }

        /// <summary>
        /// 递归取得子节点
        /// </summary>
        /// <param name="objMenuItem">父级节点</param>
        private void m_mthGetSubMenuItem(clsMenuItem objMenuItem)
        {
            if (objMenuItem == null || objMenuItem.Tag == null)
            {
                return;
            }
            iTreeStruct tsItem = objMenuItem.Tag as iTreeStruct;
            if (tsItem == null)
            {
                return;
            }
            ArrayList alNodes = new ArrayList();
            for (int i = 0; i < m_arrItems.Length; i++)
            {
                // Only visible items are attached below a parent. A skipped invisible item is not
                // expanded either, so its children are placed only if another placed item carries
                // the same ID.
                if (m_arrFlags[i] != 1 && m_arrItems[i].ParentID.Trim() == tsItem.ID.Trim() && m_arrItems[i].isVisible)
                {
                    clsMenuItem subnode = new clsMenuItem(m_arrItems[i].ToString());
                    subnode.Tag = m_arrItems[i];
                    alNodes.Add(subnode);
                    m_arrFlags[i] = 1;
                }
            }
            alNodes.Sort(clsCompareMenuItem.Sorter);
            clsMenuItem[] arrSubNodes = (clsMenuItem[])alNodes.ToArray(typeof(clsMenuItem));
            for (int i = 0; i < arrSubNodes.Length; i++)
            {
                m_mthGetSubMenuItem(arrSubNodes[i]);
            }
            objMenuItem.MenuItems.AddRange(arrSubNodes);
        }

        /// <summary>
        /// clsMenuItem
        /// </summary>
        public class clsMenuItem : MenuItem
        {
            /// <summary>
            /// 绑定内容
            /// </summary>
            public object Tag;

            /// <summary>
            /// 默认构造器
            /// </summary>
            public clsMenuItem() { }

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="text">显示文字</param>
            public clsMenuItem(string text)
                : base(text)
            { }

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="text">显示文字</param>
            /// <param name="onClick">点击事件</param>
            public clsMenuItem(string text, EventHandler onClick)
                : base(text, onClick)
            { }

            /// <summary>
            /// 显示文字
            /// </summary>
            /// <param name="text">显示文字</param>
            /// <param name="onClick">点击事件</param>
            /// <param name="shortcut">快捷方式</param>
            public clsMenuItem(string text, EventHandler onClick, Shortcut shortcut)
                : base(text, onClick, shortcut)
            { }

            /// <summary>
            /// 显示文字
            /// </summary>
            /// <param name="text">显示文字</param>
            /// <param name="items">子项目</param>
            public clsMenuItem(string text, MenuItem[] items)
                : base(text, items)
            { }

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="mergeType">合并菜单类型</param>
            /// <param name="mergeOrder">合并菜单自定义</param>
            /// <param name="shortcut">快捷方式</param>
            /// <param name="text">显示文字</param>
            /// <param name="onClick">点击事件</param>
            /// <param name="onPopup">弹出事件</param>
            /// <param name="onSelect">选择事件</param>
            /// <param name="items">子项目</param>
            public clsMenuItem(MenuMerge mergeType, int mergeOrder, Shortcut shortcut,
                string text, EventHandler onClick, EventHandler onPopup, EventHandler onSelect,
                MenuItem[] items)
                : base(mergeType, mergeOrder, shortcut, text, onClick, onPopup, onSelect, items)
            {
            }
        }

        /// <summary>
        /// clsCompareMenuItem
        /// </summary>
        private class clsCompareMenuItem : IComparer
        {
            /// <summary>
            /// 比较对象
            /// </summary>
            private static clsCompareMenuItem m_objCompare;

            /// <summary>
            /// 比较两个树形节点的序号
            /// </summary>
            /// <param name="x">对象</param>
            /// <param name="y">对象</param>
            /// <returns>比较结果</returns>
            public int Compare(object x, object y)
            {
                // Same ordering rules as clsCompareTreeNode, reading the iTreeStruct from a
                // clsMenuItem's Tag field.
                iTreeStruct tsX;
                if (x is MenuItem)
                {
                    tsX = (x as clsMenuItem).Tag as iTreeStruct;
                }
                else
                {
                    tsX = x as iTreeStruct;
                }
                iTreeStruct tsY;
                if (y is MenuItem)
                {
                    tsY = (y as clsMenuItem).Tag as iTreeStruct;
                }
                else
                {
                    tsY = y as iTreeStruct;
                }
                if (tsX == null)
                {
                    return -1;
                }
                if (tsY == null)
                {
                    return 1;
                }
                if (tsX.OrderNo > tsY.OrderNo)
                {
                    return 1;
                }
                if (tsX.OrderNo == tsY.OrderNo)
                {
                    return 0;
                }
                return -1;
            }

            /// <summary>
            ///  静态排序属性
            /// </summary>
            public static clsCompareMenuItem Sorter
            {
                get
                {
                    // Lazily creates the single shared comparer, as in clsCompareTreeNode.
                    if (m_objCompare == null)
                    {
                        m_objCompare = new clsCompareMenuItem();
                    }
                    return clsCompareMenuItem.m_objCompare;
                }
            }
        }

        #endregion MenuItem类重载
    }

    /// <summary>
    /// clsTreeTool
    /// </summary>
    public class clsTreeTool
    {
        /// <summary>
        /// 得到菜单下的所有子菜单
        /// </summary>
        /// <param name="objMenu">主菜单</param>
        /// <returns>结果</returns>
        public static MenuItem[] s_arrGetAllMenuItems(Menu objMenu)
        {
            // Top-level items come first, then each item's direct children as a block before the
            // recursion goes deeper. Example: top items A and B, where A has A1 and A2 and A1 has
            // A1a, give A, B, A1, A2, A1a, then B's children.
            ArrayList arlMenu = new ArrayList();
            arlMenu.AddRange(objMenu.MenuItems);
            for (int i = 0; i < objMenu.MenuItems.Count; i++)
            {
                s_mthAddSubMenuItems(objMenu.MenuItems[i], arlMenu);
            }
            return arlMenu.ToArray(typeof(MenuItem)) as MenuItem[];
        }

        /// <summary>
        /// 循环取得子菜单项目，用于绑定TAG
        /// </summary>
        /// <param name="objMenu">菜单</param>
        /// <param name="arlMenu">列表</param>
        private static void s_mthAddSubMenuItems(Menu objMenu, ArrayList arlMenu)
        {
            arlMenu.AddRange(objMenu.MenuItems);
            for (int i = 0; i < objMenu.MenuItems.Count; i++)
            {
                s_mthAddSubMenuItems(objMenu.MenuItems[i], arlMenu);
            }
        }

        /// <summary>
        /// 得到节点树下所有子节点
        /// </summary>
        /// <param name="tvwTree">节点树</param>
        /// <returns>结果</returns>
        public static TreeNode[] s_arrGetAllNodes(TreeView tvwTree)
        {
            // Same ordering as s_arrGetAllMenuItems, applied to every node of the TreeView with no
            // filtering.
            ArrayList arlNodes = new ArrayList();
            arlNodes.AddRange(tvwTree.Nodes);
            for (int i = 0; i < tvwTree.Nodes.Count; i++)
            {
                s_mthAddSubNodes(tvwTree.Nodes[i], arlNodes, false);
            }
            return arlNodes.ToArray(typeof(TreeNode)) as TreeNode[];
        }

        /// <summary>
        /// 得到选中的节点
        /// </summary>
        /// <param name="tvwTree">节点树</param>
        /// <returns>结果</returns>
        public static TreeNode[] s_arrGetCheckedNodes(TreeView tvwTree)
        {
            // Checked top-level nodes are collected first, then checked descendants in branch
            // order. The recursion also enters unchecked nodes, so a checked child under an
            // unchecked parent is still returned.
            ArrayList arlNodes = new ArrayList();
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
            return arlNodes.ToArray(typeof(TreeNode)) as TreeNode[];
        }

        /// <summary>
        /// 循环添加子节点入List
        /// </summary>
        /// <param name="objNode">节点</param>
        /// <param name="arlNodes">列表</param>
        /// <param name="blnOnlyChecked">仅限已选择的项目</param>
        private static void s_mthAddSubNodes(TreeNode objNode, ArrayList arlNodes, bool blnOnlyChecked)
        {
            // With blnOnlyChecked set, only checked direct children are added, but the recursion
            // below still descends into every child.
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
                arlNodes.AddRange(objNode.Nodes);
            }
            for (int i = 0; i < objNode.Nodes.Count; i++)
            {
                s_mthAddSubNodes(objNode.Nodes[i], arlNodes, blnOnlyChecked);
            }
        }

        /// <summary>
        /// 按节点层级来排序
        /// </summary>
        /// <param name="arrNodes"></param>
        public static void s_mthSortByDept(TreeNode[] arrNodes)
        {
            // Sorts the caller's array in place by depth, roots (depth 0) first; e.g. nodes at
            // depths 2, 0, 1 come back as 0, 1, 2. Nodes of equal depth may change their relative
            // order, since ArrayList.Sort is not stable.
            ArrayList alSorted = new ArrayList();
            for (int i = 0; i < arrNodes.Length; i++)
            {
                alSorted.Add(new clsTreeNodeDept(arrNodes[i]));
            }
            alSorted.Sort(new clsTreeNodeDeptSorter());
            for (int i = 0; i < arrNodes.Length; i++)
            {
                arrNodes[i] = (alSorted[i] as clsTreeNodeDept).m_objNode;
            }
        }

        /// <summary>
        /// 用于合并两个数组的方法，目前主要用于权限
        /// </summary>
        /// <param name="arrOld">数组</param>
        /// <param name="arrAdd">数组</param>
        /// <returns>结果</returns>
        public static clsModule[] s_arrCombinArray(clsModule[] arrOld, clsModule[] arrAdd)
        {
            // The result keeps arrOld in its order, duplicates included, then appends each arrAdd
            // element not already present according to clsModule.Equals. A value repeated inside
            // arrAdd is added once, because later copies find the first one; e.g. old [a, b] with
            // add [b, c, c] gives [a, b, c].
            ArrayList arlData = new ArrayList();
            arlData.AddRange(arrOld);
            for (int i = 0; i < arrAdd.Length; i++)
            {
                object oT = arrAdd[i];
                //检查重复并添加
                bool blnExisted = false;
                for (int j = 0; j < arlData.Count; j++)
                {
                    if (arlData[j].Equals(oT))
                    {
                        blnExisted = true;
                        break;
                    }
                }
                if (!blnExisted)
                {
                    arlData.Add(oT);
                }
            }
            return (clsModule[])arlData.ToArray(typeof(clsModule));
        }

        /// <summary>
        /// 取得两个数组的相同项，目前主要用于权限
        /// </summary>
        /// <param name="arrA">[clsModel]数组</param>
        /// <param name="arrB">[clsModel]数组</param>
        /// <returns>[clsModel]数组</returns>
        public static clsModule[] s_arrGetArraySame(clsModule[] arrA, clsModule[] arrB)
        {
            // A null array on either side gives an empty result rather than the other array.
            if (arrA == null || arrB == null)
            {
                return new clsModule[0];
            }

            // Keeps arrA's order and includes an arrA element once per occurrence in arrA whenever
            // arrB holds an equal element. Null entries on either side are skipped; e.g. A = [x,
            // y, x] and B = [x] give [x, x].
            ArrayList arlResult = new ArrayList();
            for (int i = 0; i < arrA.Length; i++)
            {
                clsModule objThis = arrA[i];
                if (objThis != null)
                {
                    for (int j = 0; j < arrB.Length; j++)
                    {
                        //两者比较
                        if (arrB[j] != null && objThis.Equals(arrB[j]))
                        {
                            arlResult.Add(objThis);
                            break;
                        }
                    }
                }
            }
            return (clsModule[])arlResult.ToArray(typeof(clsModule));
        }

        /// <summary>
        /// 设置选择规则
        /// </summary>
        /// <param name="objCurNode">当前节点</param>
        public static void s_mthSetCheckedRule(TreeNode objCurNode)
        {
            if (objCurNode == null)
            {
                return;
            }
            // Checking a node checks every ancestor up to the root, and unchecking clears all
            // descendants. Checking never touches children, and unchecking never touches
            // ancestors. Each Checked assignment raises the TreeView's BeforeCheck and AfterCheck
            // events, so an AfterCheck handler that calls this method runs again for every node it
            // changes.
            if (objCurNode.Checked)
            {
                for (TreeNode objParent = objCurNode.Parent; objParent != null; objParent = objParent.Parent)
                {
                    objParent.Checked = true;
                }
            }
            else
            {
                s_mthSetSubChecked(objCurNode, false);
            }
        }

        /// <summary>
        /// 设置子节点的选择与否
        /// </summary>
        /// <param name="objNode">节点</param>
        /// <param name="blnChecked">选择</param>
        public static void s_mthSetSubChecked(TreeNode objNode, bool blnChecked)
        {
            if (objNode == null)
            {
                return;
            }
            // Walks every descendant depth-first and sets each to blnChecked; the node passed in
            // keeps its own state.
            for (int i = 0; i < objNode.Nodes.Count; i++)
            {
                objNode.Nodes[i].Checked = blnChecked;
                s_mthSetSubChecked(objNode.Nodes[i], blnChecked);
            }
        }

        /// <summary>
        /// 节点及其层级
        /// </summary>
        private class clsTreeNodeDept
        {
            /// <summary>
            /// 节点
            /// </summary>
            public TreeNode m_objNode;

            /// <summary>
            /// 等级
            /// </summary>
            public int m_intDept;

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="objNode">节点</param>
            public clsTreeNodeDept(TreeNode objNode)
            {
                m_objNode = objNode;
                // Depth is fixed when the wrapper is made, so the sort uses the tree shape at that
                // moment.
                m_intDept = this.m_intGetDept(m_objNode);
            }

            /// <summary>
            /// 计算层级
            /// </summary>
            /// <param name="objNode">树型节点</param>
            /// <returns>结果</returns>
            private int m_intGetDept(TreeNode objNode)
            {
                // Counts Parent links up to a node without a parent; a child of a child of a root
                // gives 2, and a node not in any tree counts as 0.
                if (objNode.Parent == null)
                {
                    return 0;
                }
                return m_intGetDept(objNode.Parent) + 1;
            }
        }

        /// <summary>
        /// 节点对排序
        /// </summary>
        private class clsTreeNodeDeptSorter : IComparer
        {
            /// <summary>
            /// 比较对象
            /// </summary>
            /// <param name="x">left</param>
            /// <param name="y">right</param>
            /// <returns>结果</returns>
            public int Compare(object x, object y)
            {
                // Null entries sort first, and when both are null x still compares as smaller;
                // otherwise the order is ascending by stored depth.
                clsTreeNodeDept objX = x as clsTreeNodeDept;
                clsTreeNodeDept objY = y as clsTreeNodeDept;
                if (objX == null)
                {
                    return -1;
                }
                if (objY == null)
                {
                    return 1;
                }
                if (objX.m_intDept > objY.m_intDept)
                {
                    return 1;
                }
                if (objX.m_intDept == objY.m_intDept)
                {
                    return 0;
                }
                return -1;
            }
        }
    }
}
