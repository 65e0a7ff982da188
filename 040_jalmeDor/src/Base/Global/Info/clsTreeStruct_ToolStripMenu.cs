/*
 * Builds a hierarchy from a flat array of iTreeStruct items, either as TreeNode roots for a
 * TreeView or as top-level ToolStripMenuItems for a menu. Items with IsRoot set form the top
 * level. Every other item goes under the item whose ID equals its ParentID after trimming. A
 * per-item flag array, shared by both builders, marks items already placed so none is attached
 * twice and the recursion ends. Siblings are sorted by OrderNo, and each node carries its item as
 * Tag. The flags are never reset, so a second build on the same instance yields the top level with
 * no children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global;

namespace jalmeDor.Base.Global.Info
{
    public class clsTreeStruct_ToolStripMenu
    {
        /// <summary>
        /// Source items, indexed one to one with m_arrFlags.
        /// </summary>
        private iTreeStruct[] m_arrItems;
        /// <summary>
        /// Placement flags parallel to m_arrItems: 0 means not yet placed, 1 means already attached
        /// under some node or menu item.
        /// </summary>
        private int[] m_arrFlags;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsTreeStruct_ToolStripMenu(iTreeStruct[] arrItems)
        {
            m_arrItems = arrItems;

            // A null arrItems leaves m_arrFlags null as well.
            if (arrItems != null)
            {
                m_arrFlags = new int[arrItems.Length];

                // Explicit reset to 0 (not placed), although a new int array already starts at 0.
                for (int i = 0; i < m_arrFlags.Length; i++)
                {
                    m_arrFlags[i] = 0;
                }
            }
        }

        /// <summary>
        /// 获取根节点集
        /// </summary>
        /// <returns>根节点集</returns>
        public TreeNode[] m_mthGetRootNode()
        {
            // Roots are chosen by IsRoot alone, whatever their ParentID or flag. Each becomes a
            // TreeNode whose Text is the item's ToString() and whose Tag is the item, which
            // m_mthGetSubNode later reads back to find children.
            ArrayList arlList = new ArrayList();

            for (int i = 0; i < m_arrItems.Length; i++)
            {
                if (m_arrItems[i].IsRoot)
                {
                    TreeNode objNode = new TreeNode(m_arrItems[i].ToString());
                    objNode.Tag = m_arrItems[i];
                    arlList.Add(objNode);
                    // Flagging the root keeps it out of every later child search, even if its
                    // ParentID matches some other item's ID.
                    m_arrFlags[i] = 1;
                }
            }

            //排序
            arlList.Sort(clsCompareTreeNode.Sorter);

            // Roots are sorted before recursion, so subtrees are built in OrderNo order.
            // ArrayList.Sort is not stable, so roots with equal OrderNo have no fixed relative
            // order.
            TreeNode[] arrNodes = (TreeNode[])arlList.ToArray(typeof(TreeNode));
            //逐次获取它们的子节点
            for (int i = 0; i < arrNodes.Length; i++)
            {
                // Depth-first: each root's whole subtree is built, and its items flagged, before
                // the next root is searched.
                m_mthGetSubNode(arrNodes[i]);
            }

            return arrNodes;
        }

        /// <summary>
        /// 获取子节点
        /// </summary>
        /// <param name="objNode">父节点</param>
        private void m_mthGetSubNode(TreeNode objNode)
        {
            // A node without a Tag has no item to match children against, so it gets no children.
            if (objNode == null || objNode.Tag == null)
            {
                return;
            }

            iTreeStruct objID = objNode.Tag as iTreeStruct;

            // The cast to object forces a reference null check, bypassing any overloaded == on the
            // item type.
            if ((object)objID == null)
            {
                return;
            }

            ArrayList arlList = new ArrayList();

            for (int i = 0; i < m_arrItems.Length; i++)
            {
                // Matches unplaced items whose trimmed ParentID equals this node's trimmed ID, for
                // example ParentID " 07" matches ID "07 ". Because a matched item is flagged at
                // once, an item that several nodes could claim lands only under the first one
                // reached depth-first. Since each item is placed at most once, the recursion stops
                // after at most m_arrItems.Length nodes.
                if (m_arrFlags[i] != 1 && m_arrItems[i].ParentID.Trim() == objID.ID.Trim())
                {
                    TreeNode objSubNode = new TreeNode(m_arrItems[i].ToString());
                    objSubNode.Tag = m_arrItems[i];
                    arlList.Add(objSubNode);
                    m_arrFlags[i] = 1;
                }
            }

            //排序
            arlList.Sort(clsCompareTreeNode.Sorter);

            TreeNode[] arrSubNodes = (TreeNode[])arlList.ToArray(typeof(TreeNode));
            //逐次获取它们的子节点
            for (int i = 0; i < arrSubNodes.Length; i++)
            {
                this.m_mthGetSubNode(arrSubNodes[i]);
            }

            // Children are attached only after their own subtrees are complete; AddRange keeps the
            // sorted order.
            objNode.Nodes.AddRange(arrSubNodes);
        }

        ///<summary>
        ///获取所有一级菜单项
        ///</summary>
        /// <returns>一级菜单项集</returns>
        public ToolStripMenuItem[] m_mthGetMenuItem()
        {
            // Menu counterpart of m_mthGetRootNode. Top items are chosen by IsRoot only, with
            // isVisible not checked at this level, and are flagged the same way.
            List<ToolStripMenuItem> arlList = new List<ToolStripMenuItem>();

            for (int i = 0; i < m_arrItems.Length; i++)
            {
                if (m_arrItems[i].IsRoot)
                {
                    ToolStripMenuItem objItem = new ToolStripMenuItem();
                    objItem.Text = m_arrItems[i].ToString();
                    objItem.Tag = m_arrItems[i];
                    arlList.Add(objItem);
                    m_arrFlags[i] = 1;
                }
            }

            //排序
            arlList.Sort(clsCompareToolStripItem.Sorter);

            // List<T>.Sort is not stable either, so top items with equal OrderNo have no fixed
            // order.
            ToolStripMenuItem[] arrParentItems = (ToolStripMenuItem[])arlList.ToArray();
            for (int i = 0; i < arrParentItems.Length; i++)
            {
                this.m_mthGetSubMenuItem(arrParentItems[i]);
            }

            return arrParentItems;
        }

        /// <summary>
        /// 获取子菜单项
        /// </summary>
        /// <param name="objMenuItem">父菜单项</param>
        private void m_mthGetSubMenuItem(ToolStripItem objMenuItem)
        {
            // An item without an iTreeStruct Tag gets no drop-down items.
            if (objMenuItem == null || objMenuItem.Tag == null)
            {
                return;
            }

            iTreeStruct objID = objMenuItem.Tag as iTreeStruct;

            if ((object)objID == null)
            {
                return;
            }

            List<ToolStripItem> arlList = new List<ToolStripItem>();

            for (int i = 0; i < m_arrItems.Length; i++)
            {
                // Matching is as in m_mthGetSubNode plus isVisible. A hidden item is never flagged
                // or placed. Its children are found only through a placed item with the same ID,
                // so without one the whole branch stays out of the menu.
                if (m_arrFlags[i] != 1 && m_arrItems[i].ParentID.Trim() == objID.ID.Trim() && m_arrItems[i].isVisible)
                {
                    // An item whose ToString() is exactly "-" becomes a ToolStripSeparator instead
                    // of a menu item.
                    if (m_arrItems[i].ToString() == "-")
                    {
                        ToolStripSeparator objSubItem = new ToolStripSeparator();
                        objSubItem.Tag = m_arrItems[i];
                        arlList.Add(objSubItem);
                        m_arrFlags[i] = 1;
                    }
                    else
                    {
                        ToolStripMenuItem objSubItem = new ToolStripMenuItem();
                        objSubItem.Text = m_arrItems[i].ToString();
                        objSubItem.Tag = m_arrItems[i];
                        arlList.Add(objSubItem);
                        m_arrFlags[i] = 1;
                    }
                }
            }

            //排序
            arlList.Sort(clsCompareToolStripItem.Sorter);

            ToolStripItem[] arrSubItems = arlList.ToArray();
            for (int i = 0; i < arrSubItems.Length; i++)
            {
                this.m_mthGetSubMenuItem(arrSubItems[i]);
            }

            // Only a ToolStripMenuItem has DropDownItems, so the built list is attached only when
            // the parent is one.
            if (objMenuItem is ToolStripMenuItem)
            {
                (objMenuItem as ToolStripMenuItem).DropDownItems.AddRange(arrSubItems);
            }
        }

        //排序代码
        private class clsCompareTreeNode : IComparer
        {
            private static clsCompareTreeNode m_objCompare;

            /// <summary>
            /// Accepts TreeNodes, comparing their Tag items, or iTreeStruct items directly. A
            /// TreeNode whose Tag is not an iTreeStruct counts as null.
            /// </summary>
            public int Compare(object x, object y)
            {
                iTreeStruct objX;

                if (x is TreeNode)
                {
                    objX = (x as TreeNode).Tag as iTreeStruct;
                }
                else
                {
                    objX = x as iTreeStruct;
                }

                iTreeStruct objY;
                if (y is TreeNode)
                {
                    objY = (y as TreeNode).Tag as iTreeStruct;
                }
                else
                {
                    objY = y as iTreeStruct;
                }

                // The same reference, including both null, compares equal; a null item sorts
                // before any non-null one.
                if ((object)objY == (object)objX)
                {
                    return 0;
                }

                if ((object)objX == null)
                {
                    return -1;
                }

                if ((object)objY == null)
                {
                    return 1;
                }

                // Ascending by OrderNo: comparing OrderNo 3 with 5 returns -1, so 3 comes first.
                if (objX.OrderNo > objY.OrderNo)
                {
                    return 1;
                }
                else if (objX.OrderNo == objY.OrderNo)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }

            /// <summary>
            /// Created on first access, then reused for every sort.
            /// </summary>
            public static clsCompareTreeNode Sorter
            {
                get
                {
                    if (m_objCompare == null)
                    {
                        m_objCompare = new clsCompareTreeNode();
                    }
                    
                    return m_objCompare;
                }
            }
        }

        //排序代码
        private class clsCompareToolStripItem : IComparer<ToolStripItem>
        {
            private static clsCompareToolStripItem m_objCompare;

            /// <summary>
            /// Same ordering as clsCompareTreeNode, but reads Tag directly from the ToolStripItem,
            /// so separators and menu items sort together by OrderNo.
            /// </summary>
            public int Compare(ToolStripItem x, ToolStripItem y)
            {
                iTreeStruct objX = x.Tag as iTreeStruct;
                iTreeStruct objY = y.Tag as iTreeStruct;

                if ((object)objY == (object)objX)
                {
                    return 0;
                }

                if ((object)objX == null)
                {
                    return -1;
                }

                if ((object)objY == null)
                {
                    return 1;
                }

                if (objX.OrderNo > objY.OrderNo)
                {
                    return 1;
                }
                else if (objX.OrderNo == objY.OrderNo)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }

            public static clsCompareToolStripItem Sorter
            {
                get
                {
                    if (m_objCompare == null)
                    {
                        m_objCompare = new clsCompareToolStripItem();
                    }

                    return m_objCompare;
                }
            }
        }
    }


}
