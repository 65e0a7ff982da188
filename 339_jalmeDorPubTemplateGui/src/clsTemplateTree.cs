/*
 * Fills a WinForms TreeView with template paths and, optionally, template sets, loading levels on
 * demand. m_mthReset clears the tree and stores the arrays, and m_mthInitTree adds the root paths,
 * each with one level of children. When a node expands, the children of each of its children are
 * loaded, so the level below the visible one is always ready. Selecting a node raises
 * m_evtTemplateNodeSelected, and for a set node it also reports the choice to a remote service.
 * Double-click, Enter or m_mthConfirmedTemplate raises m_evtTemplateNodeConfirmed instead. The
 * flag arrays last across expansions, so each path or set is placed at most once per reset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using System.Collections;
using System.Resources;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pub.Template.Gui
{
    /// <summary>
    /// Tree node that holds either a template path or a template set. m_blnIsPath tells which of
    /// the two fields is filled.
    /// </summary>
    internal class clsDirNode : TreeNode
    {
        public clsDirNode(string strText, int intImage, int intSelectedImage)
            : base(strText, intImage, intSelectedImage)
        {
        }
        public bool m_blnIsPath = true;

        #region    for common template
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
    /// Comparer for root nodes. It puts paths before sets, which is the reverse of the menu
    /// comparer, and it orders paths by m_strFullPath and sets by m_strKeyword using
    /// culture-sensitive string.CompareTo.
    /// </summary>
    internal class clsDirNodeSort : IComparer
    {
        /// <summary>
        /// 排序器，用来排节点
        /// </summary>
        private static clsDirNodeSort m_objSort;

        /// <summary>
        /// 此树节点的比较器
        /// </summary>
        public static clsDirNodeSort m_objNodeSort
        {
            get
            {
                if (m_objSort == null)
                    m_objSort = new clsDirNodeSort();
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
            // The casts require clsDirNode items, and the comparer reads m_objTemplatePath or
            // m_objTemplateSet according to m_blnIsPath, so the selected field must not be null.
            clsDirNode objX = (clsDirNode)x;
            clsDirNode objY = (clsDirNode)y;
            if (objX.m_blnIsPath)
            {
                if (objY.m_blnIsPath)
                {
                    if (objX.m_objTemplatePath.m_strFullPath.CompareTo(objY.m_objTemplatePath.m_strFullPath) > 0)
                    {
                        return 1;
                    }
                    else if (objX.m_objTemplatePath.m_strFullPath.CompareTo(objY.m_objTemplatePath.m_strFullPath) == 0)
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
                    // A path compared with a set returns -1, so paths come first.
                    return -1;
                }
            }
            else
            {
                if (objY.m_blnIsPath)
                {
                    return 1;
                }
                else
                {
                    if (objX.m_objTemplateSet.m_strKeyword.CompareTo(objY.m_objTemplateSet.m_strKeyword) > 0)
                    {
                        return 1;
                    }
                    else if (objX.m_objTemplateSet.m_strKeyword.CompareTo(objY.m_objTemplateSet.m_strKeyword) == 0)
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
    }
    /// <summary>
    /// 模板树
    /// </summary>
    public class clsTemplateTree
    {
        private clsTemplateSet[] m_arrTemplateSet;
        /// <summary>
        /// Parallel to m_arrTemplateSet. A value of 1 means the set is already a node, and this
        /// stays set across expansions until the next reset.
        /// </summary>
        private int[] m_intSetFlag;
        private clsTemplatePath[] m_arrTemplatePath;
        /// <summary>
        /// Parallel to m_arrTemplatePath. A value of 1 means the path already has a node somewhere
        /// in the tree.
        /// </summary>
        private int[] m_intPathFlag;
        private System.Windows.Forms.TreeView m_tvwTemplate = null;

        /// <summary>
        /// These are indexes into the TreeView's ImageList. Paths use 0 and 1 when selected, and
        /// set nodes use 2 in both states.
        /// </summary>
        private int m_intDirImageIndex = 0;
        private int m_intDirSelectedImageIndex = 1;
        private int m_intNodeImageIndex = 2;
        private int m_intNodeSelectedImageIndex = 2;
        private int m_intNotValidNodeImageIndex = 2;
        /// <summary>
        /// When false, set nodes are never created and the tree shows paths only.
        /// </summary>
        private bool m_blnShowTemplateSetLeafNode;
        /// <summary>
        /// 当用户选择了节点
        /// </summary>
        public event EventHandler m_evtTemplateNodeSelected;

        /// <summary>
        /// 当用户确认了选择了节点
        /// </summary>
        public event EventHandler m_evtTemplateNodeConfirmed;
        /// <summary>
        /// Sent with every report of a selected set in m_tvwTemplate_AfterSelect.
        /// </summary>
        private string m_strEmpId = "";

        public clsTemplateTree(System.Windows.Forms.TreeView tvwTemplate, string p_strEmpId)
        {
            m_strEmpId = p_strEmpId;
            m_tvwTemplate = tvwTemplate;
            // TreeNode.FullPath of nodes in this tree joins node texts with ">>". The handlers
            // below are attached once per instance, so two instances over one TreeView would both
            // respond to every event.
            m_tvwTemplate.PathSeparator = ">>";
            m_tvwTemplate.AfterExpand += new TreeViewEventHandler(m_tvwTemplate_AfterExpand);
            m_tvwTemplate.AfterSelect += new TreeViewEventHandler(m_tvwTemplate_AfterSelect);
            m_tvwTemplate.DoubleClick += new EventHandler(m_tvwTemplate_DoubleClick);
            m_tvwTemplate.KeyDown += new KeyEventHandler(m_tvwTemplate_KeyDown);
        }

        //根据提供的模板集和路径集来创建一个模板树
        public void m_mthReset(clsTemplateSet[] arrTemplateSet, clsTemplatePath[] arrTemplatePath, bool blnShowTemplateSetLeafNode)
        {
            if (m_tvwTemplate == null) return;
            // Clearing the nodes before the arrays are replaced means no node from the old data
            // remains.
            m_tvwTemplate.Nodes.Clear();
            m_arrTemplateSet = arrTemplateSet;
            m_arrTemplatePath = arrTemplatePath;
            m_blnShowTemplateSetLeafNode = blnShowTemplateSetLeafNode;
            if (m_arrTemplateSet == null) m_arrTemplateSet = new clsTemplateSet[0];
            if (m_arrTemplatePath == null) m_arrTemplatePath = new clsTemplatePath[0];
            m_mthInitTree();
        }

        /// <summary>
        /// 根据一个节点得到路径
        /// </summary>
        /// <param name="objNode"></param>
        /// <returns></returns>
        public clsTemplatePath m_objGetPathByNode(TreeNode objNode)
        {
            // Returns null for a null node, for a node that is not a clsDirNode and for a set
            // node.
            if (objNode == null) return null;
            clsDirNode objDirNode = objNode as clsDirNode;
            if (objDirNode == null) return null;
            if (objDirNode.m_blnIsPath)
            {
                return objDirNode.m_objTemplatePath;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// This mirrors m_objGetPathByNode and returns a set only for set nodes, or null otherwise.
        /// </summary>
        public clsTemplateSet m_objGetSetByNode(TreeNode objNode)
        {
            if (objNode == null) return null;
            clsDirNode objDirNode = objNode as clsDirNode;
            if (objDirNode == null) return null;
            if (objDirNode.m_blnIsPath)
            {
                return null;
            }
            else
            {
                return objDirNode.m_objTemplateSet;
            }
        }

        /// <summary>
        /// 显示整个树
        /// </summary>
        private void m_mthInitTree()
        {
            //初始化标记
            m_intPathFlag = new int[m_arrTemplatePath.Length];
            // The flags are reset on every rebuild, so data left from the previous reset cannot
            // hide paths or sets.
            for (int i = 0; i < m_intPathFlag.Length; i++) m_intPathFlag[i] = 0;
            m_intSetFlag = new int[m_arrTemplateSet.Length];
            for (int i = 0; i < m_arrTemplateSet.Length; i++) m_intSetFlag[i] = 0;

            // Root paths are the ones whose m_intParentID is 0.
            int parentID = 0;//顶层节点必须所属节点ID必须为0

            ArrayList objPathArr = new ArrayList();
            //创建顶层目录树
            for (int j = 0; j < m_arrTemplatePath.Length; j++)
            {
                if (m_intPathFlag[j] == 1) continue;
                if (m_arrTemplatePath[j].m_intParentID == parentID)
                {
                    clsDirNode objCurNode = new clsDirNode(m_arrTemplatePath[j].m_strPathName, m_intDirImageIndex, m_intDirSelectedImageIndex);
                    objCurNode.m_blnIsPath = true;
                    objCurNode.m_objTemplatePath = m_arrTemplatePath[j];
                    objPathArr.Add(objCurNode);
                    m_intPathFlag[j] = 1;
                    // Each root gets only its direct children now. Grandchildren are loaded when
                    // the root is expanded.
                    m_mthLoadSubTreeNode(objCurNode);

                }
            }
            // Only the root level is sorted. Deeper children keep their array order, with paths
            // ahead of sets. Unlike the menu, paths with no children are still shown.
            objPathArr.Sort(clsDirNodeSort.m_objNodeSort);
            m_tvwTemplate.Nodes.AddRange(objPathArr.ToArray(typeof(clsDirNode)) as TreeNode[]);

        }
        /// <summary>
        /// 加载路径节点的下一层子节点
        /// </summary>
        private void m_mthLoadSubTreeNode(clsDirNode objCurNode)
        {
            if (objCurNode == null) return;
            if (!objCurNode.m_blnIsPath) return;

            //non loaded path node
            if (objCurNode.Nodes.Count > 0) return;

            ArrayList objArr = new ArrayList();
            // Children are the paths whose m_intParentID equals this node's m_intPathID. They are
            // added without their own children, which m_mthBeforShowTreeNode loads later.
            int parentID = objCurNode.m_objTemplatePath.m_intPathID;
            //创建中间层路径
            for (int j = 0; j < m_arrTemplatePath.Length; j++)
            {
                if (m_intPathFlag[j] == 1) continue;
                if (m_arrTemplatePath[j].m_intParentID == parentID)
                {
                    clsDirNode objCurNode1 = new clsDirNode(m_arrTemplatePath[j].m_strPathName, m_intDirImageIndex, m_intDirSelectedImageIndex);
                    objCurNode1.m_blnIsPath = true;
                    objCurNode1.m_objTemplatePath = m_arrTemplatePath[j];

                    objArr.Add(objCurNode1);
                    m_intPathFlag[j] = 1;
                }
            }
			{
                if (m_blnShowTemplateSetLeafNode)
                {
                    string strPath = objCurNode.m_objTemplatePath.m_strFullPath;
                    for (int j = 0; j < m_arrTemplateSet.Length; j++)
                    {
                        if (m_intSetFlag[j] == 1) continue;
                        // A set is attached by exact equality between its m_strKeyword and this
                        // path's m_strFullPath.
                        if (m_arrTemplateSet[j].m_strKeyword == strPath)
                        {
                            clsDirNode objCurNode1 =
                                new clsDirNode(m_arrTemplateSet[j].m_strSetName, m_intNodeImageIndex, m_intNodeSelectedImageIndex);
                            objCurNode1.m_blnIsPath = false;
                            objCurNode1.m_objTemplateSet = m_arrTemplateSet[j];
                            objArr.Add(objCurNode1);
                            m_intSetFlag[j] = 1;
                        }
                    }
                }
                // Child paths come before set nodes here because they were added to objArr first.
                objCurNode.Nodes.AddRange(objArr.ToArray(typeof(clsDirNode)) as clsDirNode[]);
			}

        }
        //处理新的模板后的方法
        private void m_mthBeforShowTreeNode(TreeNode objCurNode)
        {
            if (objCurNode == null) return;
            // Loads the children of every child of the expanded node, so the next level exists
            // before the user can expand it. Set nodes and nodes that are already loaded return
            // immediately.
            for (int i = 0; i <= objCurNode.Nodes.Count - 1; i++)
            {
                this.m_mthLoadSubTreeNode(objCurNode.Nodes[i] as clsDirNode);
            }
        }


        private void m_tvwTemplate_AfterExpand(object sender, TreeViewEventArgs e)
        {
            m_mthBeforShowTreeNode(e.Node);
        }

        /// <summary>
        /// 当选择一个Path节点的时候相应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_tvwTemplate_AfterSelect(object sender, TreeViewEventArgs e)
        {

            clsDirNode objDirNode = e.Node as clsDirNode;
            if (objDirNode == null) return;
            if (!objDirNode.m_blnIsPath)
            {
                if (m_evtTemplateNodeSelected != null)
                {
                    clsTemplateTreeNodeArgs arg = new clsTemplateTreeNodeArgs();
                    // Selection passes the stored set itself, while double-click passes the result
                    // of Clone().
                    arg.m_objTemplateSet = objDirNode.m_objTemplateSet;
                    arg.m_strFullKey = objDirNode.m_objTemplateSet.m_strKeyword;
                    m_evtTemplateNodeSelected(this, arg);
                    // A new service proxy is created on every set selection, and this report runs
                    // only when m_evtTemplateNodeSelected has a subscriber.
                    Inf_clsTemplateSvc_Modify objRemoting = clsServiceProxyFactory.Create<Inf_clsTemplateSvc_Modify>();
                    // Reports each template selection with the employee ID given to the
                    // constructor and the current hjalriria ID. The return value is ignored.
                    objRemoting.m_lngTemplateSetPoint(arg.m_objTemplateSet, m_strEmpId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                }
            }
            else
            {
                if (m_evtTemplateNodeSelected != null)
                {
                    clsTemplateTreeNodeArgs arg = new clsTemplateTreeNodeArgs();
                    // For a path node, the arguments carry no set, and the key is the path's full
                    // path.
                    arg.m_objTemplateSet = null;
                    arg.m_strFullKey = objDirNode.m_objTemplatePath.m_strFullPath;
                    m_evtTemplateNodeSelected(this, arg);
                }

            }
        }

        /// <summary>
        /// 当用户双击模板节点的响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tvwTemplate_DoubleClick(object sender, EventArgs e)
        {
            // The handler reads SelectedNode instead of its arguments, which lets KeyDown and
            // m_mthConfirmedTemplate reuse it with any sender or with null.
            clsDirNode objDirNode = m_tvwTemplate.SelectedNode as clsDirNode;
            if (objDirNode == null)
                return;
            if (!objDirNode.m_blnIsPath)
            {
                if (m_evtTemplateNodeConfirmed != null)
                {
                    clsTemplateTreeNodeArgs arg = new clsTemplateTreeNodeArgs();
                    arg.m_objTemplateSet = objDirNode.m_objTemplateSet.Clone() as clsTemplateSet;
                    arg.m_strFullKey = objDirNode.m_objTemplateSet.m_strKeyword;
                    m_evtTemplateNodeConfirmed(this, arg);
                }
            }
            else
            {
                if (m_evtTemplateNodeConfirmed != null)
                {
                    clsTemplateTreeNodeArgs arg = new clsTemplateTreeNodeArgs();
                    arg.m_objTemplateSet = null;
                    arg.m_strFullKey = objDirNode.m_objTemplatePath.m_strFullPath;
                    m_evtTemplateNodeConfirmed(this, arg);
                }
            }
        }
        private void m_tvwTemplate_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms the selected node the same way a double-click does.
            if (e.KeyCode == Keys.Return)
            {
                m_tvwTemplate_DoubleClick(sender, e);
            }
        }
        /// <summary>
        /// 当用户选择模板后的动作，向上传递事件
        /// </summary>
        public void m_mthConfirmedTemplate()
        {
            // Null arguments are fine because the handler ignores both parameters. If nothing or a
            // non-clsDirNode is selected, no event is raised.
            m_tvwTemplate_DoubleClick(null, null);
        }
    }


}
