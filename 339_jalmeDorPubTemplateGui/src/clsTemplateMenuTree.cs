/*
 * Builds a "common template" section of a context menu from flat arrays of template paths and
 * template sets. ProcessConstMenuItem removes the clsMenuItem entries it added earlier and resets
 * one flag array per input array. m_mthInitMenu then creates the root path items, and
 * m_mthLoadSubMenuItem fills each one recursively with child paths and with the sets whose keyword
 * equals that path's full path. A path item ends up empty when nothing beneath it produced an
 * item, and such items are dropped. Clicking a set item raises m_evtUseConstTemplateset. The flags
 * keep any path or set from being placed twice in one build.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;

using System.Collections;
using System.Resources;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Pub.Template.Gui
{
    /// <summary>
    /// Menu item that carries either a template path or a template set. It also acts as the shared
    /// comparer for sorting sibling items.
    /// </summary>
    class clsMenuItem : MenuItem, IComparer
    {
        public clsMenuItem(string strText)
            : base(strText)
        { }
        /// <summary>
        /// When true, m_objTemplatePath is used, otherwise m_objTemplateSet. The comparer reads
        /// only the field this flag selects, so that field must be non-null or Compare throws a
        /// NullReferenceException.
        /// </summary>
        public bool m_blnIsPath = true;
        /// <summary>
        /// 排序器，用来排节点
        /// </summary>
        private static clsMenuItem m_objSort;

        /// <summary>
        /// 此树节点的比较器
        /// </summary>
        public static clsMenuItem m_objNodeSort
        {
            get
            {
                // Created on first use and reused for every sort. The instance is only used for
                // its Compare method.
                if (m_objSort == null)
                    m_objSort = new clsMenuItem("");
                return m_objSort;
            }
        }
        /// <summary>
        /// 比较器
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        int IComparer.Compare(object x, object y)
        {
            // The casts throw InvalidCastException on anything else, but every ArrayList sorted
            // here holds only clsMenuItem objects.
            clsMenuItem objX = (clsMenuItem)x;
            clsMenuItem objY = (clsMenuItem)y;
            // Sets sort before paths, and each kind sorts by ascending m_intOrderNo. For example,
            // a path with order 1 compared with a set with order 5 returns 1, so the set is listed
            // first.
            if (objX.m_blnIsPath)
            {
                if (objY.m_blnIsPath)
                {
                    if (objX.m_objTemplatePath.m_intOrderNo > objY.m_objTemplatePath.m_intOrderNo)
                    {
                        return 1;
                    }
                    else if (objX.m_objTemplatePath.m_intOrderNo == objY.m_objTemplatePath.m_intOrderNo)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                if (objY.m_blnIsPath)
                {
                    return -1;
                }
                else
                {
                    // Equal order numbers return 0, and ArrayList.Sort is not stable, so items
                    // with equal order numbers may come out in any order.
                    if (objX.m_objTemplateSet.m_intOrderNo > objY.m_objTemplateSet.m_intOrderNo)
                    {
                        return 1;
                    }
                    else if (objX.m_objTemplateSet.m_intOrderNo == objY.m_objTemplateSet.m_intOrderNo)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
        }

        #region	for common template
        /// <summary>
        /// 记录模板数据集
        /// </summary>
        public clsTemplateSet m_objTemplateSet = null;

        /// <summary>
        /// 该节点的模板路径
        /// </summary>
        public clsTemplatePath m_objTemplatePath = null;
        #endregion
    }

    /// <summary>
    /// 常用模板树
    /// </summary>
    public class clsTemplateMenuTree
    {
        private ContextMenu m_objContextMenu;
        private clsTemplateSet[] m_arrTemplateSet;
        /// <summary>
        /// Parallel to m_arrTemplateSet. A value of 1 means that set has already been placed under
        /// a path during the current build.
        /// </summary>
        private int[] m_intSetFlag;
        private clsTemplatePath[] m_arrTemplatePath;
        /// <summary>
        /// Parallel to m_arrTemplatePath. A value of 1 means that path has already been visited,
        /// whether or not its item was kept.
        /// </summary>
        private int[] m_intPathFlag;

        /// <summary>
        /// 当用户选择了节点后:常用值内容
        /// </summary>
        public event EventHandler m_evtUseConstTemplateset;

        public clsTemplateMenuTree()
        {

        }

        //根据提供的模板集和路径集来创建菜单：常用模板
        public void ProcessConstMenuItem(ContextMenu objContextMenu, clsTemplateSet[] arrTemplateSet, clsTemplatePath[] arrTemplatePath)
        {
            m_objContextMenu = objContextMenu;
            m_arrTemplateSet = arrTemplateSet;
            m_arrTemplatePath = arrTemplatePath;
            // Null inputs become empty arrays, so every loop below runs zero times and no template
            // items are added.
            if (m_arrTemplatePath == null) m_arrTemplatePath = new clsTemplatePath[0];
            if (m_arrTemplateSet == null) m_arrTemplateSet = new clsTemplateSet[0];
            //先删除菜单项
            for (int i = m_objContextMenu.MenuItems.Count - 1; i >= 0; i--)
            {
                // The loop runs backwards so RemoveAt does not shift indexes it has not reached
                // yet. Only clsMenuItem entries are removed, which includes the separator this
                // class adds, and the caller's own items stay in place.
                if (m_objContextMenu.MenuItems[i] is clsMenuItem)
                    m_objContextMenu.MenuItems.RemoveAt(i);
            }

            // Fresh flag arrays on every call let repeated calls rebuild the section from scratch.
            m_intPathFlag = new int[m_arrTemplatePath.Length];
            for (int i = 0; i < m_intPathFlag.Length; i++) m_intPathFlag[i] = 0;
            m_intSetFlag = new int[m_arrTemplateSet.Length];
            for (int i = 0; i < m_arrTemplateSet.Length; i++) m_intSetFlag[i] = 0;
            m_mthInitMenu();
        }

        /// <summary>
        /// 创建根菜单：常用模板
        /// </summary>
        private void m_mthInitMenu()
        {
            // Root paths are the ones whose m_intParentID is 0.
            int parentID = 0;//顶层节点必须所属节点ID必须为0
            ArrayList objPathArr = new ArrayList();
            //创建顶层目录树
            for (int j = 0; j < m_arrTemplatePath.Length; j++)
            {
                if (m_intPathFlag[j] == 1) continue;
                if (m_arrTemplatePath[j].m_intParentID == parentID)
                {
                    clsMenuItem objCurNode = new clsMenuItem(m_strGetConstName(m_arrTemplatePath[j].m_strPathName));
                    objCurNode.m_blnIsPath = true;
                    objCurNode.m_objTemplatePath = m_arrTemplatePath[j];
                    // The flag is set before recursing, so the deeper scans skip this path and it
                    // is never entered twice.
                    m_intPathFlag[j] = 1;
                    m_mthLoadSubMenuItem(objCurNode);
                    if (objCurNode.MenuItems.Count > 0)//只有当该节点下的子节点有创建了的才显示节点
                    {
                        objPathArr.Add(objCurNode);
                    }
                }
            }
            if (objPathArr.Count <= 0) return;
            objPathArr.Sort(clsMenuItem.m_objNodeSort);
            // A separator is added only when the menu already has items and its last item is not
            // already "-", which avoids a leading separator and a doubled one.
            if (m_objContextMenu.MenuItems.Count > 0 && m_objContextMenu.MenuItems[m_objContextMenu.MenuItems.Count - 1].Text != "-")
            {
                m_objContextMenu.MenuItems.Add(new clsMenuItem("-"));
            }
            for (int j = 0; j < objPathArr.Count;j++ )
            {
                m_objContextMenu.MenuItems.Add(objPathArr[j] as MenuItem);
            }
            
        }

        /// <summary>
        /// 当被选中的节点为路径节点的时候，加载它的子节点
        /// </summary>
        /// <param name="mnuItem"></param>
        private void m_mthLoadSubMenuItem(clsMenuItem mnuItem)
        {
            if (mnuItem == null) return;
            if (!mnuItem.m_blnIsPath) return;

            //non loaded path node
            if (mnuItem.MenuItems.Count > 0) return;

            ArrayList objArr = new ArrayList();
            // Child paths are those whose m_intParentID equals this path's m_intPathID. Each child
            // is filled recursively and kept only if it gains items.
            int parentID = mnuItem.m_objTemplatePath.m_intPathID;
            //创建中间层路径
            for (int j = 0; j < m_arrTemplatePath.Length; j++)
            {
                if (m_intPathFlag[j] == 1) continue;
                if (m_arrTemplatePath[j].m_intParentID == parentID)
                {
                    clsMenuItem objCurNode = new clsMenuItem(m_strGetConstName(m_arrTemplatePath[j].m_strPathName));
                    objCurNode.m_blnIsPath = true;
                    objCurNode.m_objTemplatePath = m_arrTemplatePath[j];
                    m_intPathFlag[j] = 1;
                    m_mthLoadSubMenuItem(objCurNode);
                    if (objCurNode.MenuItems.Count > 0)//只有当该节点下的子节点有创建了的才显示节点
                    {
                        objArr.Add(objCurNode);
                    }
                }
            }

            string strPath;
            strPath = mnuItem.m_objTemplatePath.m_strFullPath;
            for (int j = 0; j < m_arrTemplateSet.Length; j++)
            {
                if (m_intSetFlag[j] == 1) continue;
                // A set is attached by exact string equality between its m_strKeyword and this
                // path's m_strFullPath. A set that matches no reachable path never appears in the
                // menu.
                if (m_arrTemplateSet[j].m_strKeyword == strPath)
                {
                    clsMenuItem objCurNode =
                        new clsMenuItem(m_arrTemplateSet[j].m_strSetName);
                    objCurNode.m_blnIsPath = false;
                    objCurNode.m_objTemplateSet = m_arrTemplateSet[j];
                    objArr.Add(objCurNode);
                    m_intSetFlag[j] = 1;
                    // Only set items get the click handler, and path items only open their
                    // submenu.
                    objCurNode.Click += new EventHandler(m_mthMenuItemClick);
                }
            }
            // Sorting puts this path's sets first and its child paths after them, each group
            // ordered by order number.
            objArr.Sort(clsMenuItem.m_objNodeSort);
            // ToArray(typeof(clsMenuItem)) produces a clsMenuItem[], and array covariance lets it
            // be read as MenuItem[].
            mnuItem.MenuItems.AddRange(objArr.ToArray(typeof(clsMenuItem)) as MenuItem[]);
        }

        private void m_mthMenuItemClick(object sender, EventArgs e)
        {
            clsMenuItem mnu = sender as clsMenuItem;
            if (mnu == null) return;
            if (!mnu.m_blnIsPath)
            {
                if (m_evtUseConstTemplateset != null)
                {
                    clsTemplateTreeNodeArgs arg = new clsTemplateTreeNodeArgs();
                    // Subscribers receive the result of Clone() on the set rather than the field
                    // held by the item. The key is the set's keyword, which equals the full path
                    // of its parent item.
                    arg.m_objTemplateSet = mnu.m_objTemplateSet.Clone() as clsTemplateSet;
                    arg.m_strFullKey = mnu.m_objTemplateSet.m_strKeyword;
                    m_evtUseConstTemplateset(this, arg);
                }
            }
        }

        /// <summary>
        /// Removes the leading "常用值--" from a path name, so "常用值--abc" becomes "abc". A name that
        /// is exactly the prefix is returned unchanged, which keeps the item text from being empty.
        /// </summary>
        private string m_strGetConstName(string strAll)
        {
            string strPre="常用值--";
            if (strAll.StartsWith(strPre))
            {
                if (strAll == strPre) return strAll;
                else return strAll.Substring(strPre.Length, strAll.Length - strPre.Length);
            }
            else return strAll;

        }
    }

    /// <summary>
    /// ClsTemplateTreeNodeArgs
    /// 用于选择和确认时传递信息
    /// </summary>
    public class clsTemplateTreeNodeArgs : EventArgs
    {
        /// <summary>
        /// 模板集
        /// </summary>
        public clsTemplateSet m_objTemplateSet = null;

        /// <summary>
        /// 模板集完整关键字
        /// </summary>
        public string m_strFullKey = "";
    }
}
