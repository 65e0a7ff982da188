/*
 * Implements a user control for browsing and maintaining instrument items and their categories.
 * The tree on the left has two fixed root nodes, "未分类器械" (unclassified) and "已分类器械" (classified),
 * with category nodes under the classified root. Category nodes carry a clsAnaHickeySort in Tag,
 * while the roots keep a null Tag. Selecting a node reloads the right-hand list with that node's
 * items, each tagged with its clsAnaHickey. Data work goes through a clsAnaHickeyDomain created
 * per operation. Drag and drop moves items between categories or re-parents categories, with
 * ItemDrag recording the drag state that DragDrop reads. Choosing items fills arlHickey and raises
 * e_evtChoiceHickey for the host.
 */
#region Imports
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Ana.ValueObject;
using jalmeDor;
using System.Collections.Generic;

#endregion
namespace jalmeDor.Ana.Control.Gui
{
    /// <summary>
    /// Ana操作事件类。
    /// </summary>
    public partial class cltAnaHickey : System.Windows.Forms.UserControl
    {
        #region 成员变量
        /// <summary>
        /// Data-access object, reassigned to a fresh clsAnaHickeyDomain before each database call;
        /// some callers set it back to null afterwards, so no method can rely on it still holding a
        /// value.
        /// </summary>
        private clsAnaHickeyDomain m_objDomain;
        private Form m_frmParent;
        private jalmeDor.Ana.ValueObject.clsAnaHickey m_objHickeyArg;
        /// <summary>
        /// Items chosen by the user, filled just before e_evtChoiceHickey is raised; the host reads
        /// them through M_arlHickey inside its handler.
        /// </summary>
        ArrayList arlHickey;
        public clsAnaHickey M_AnaHickey
        {
            get { return m_objHickeyArg; }
            set { m_objHickeyArg = value; }
        }
        public ArrayList M_arlHickey
        {
            get { return arlHickey; }
            set { arlHickey = value; }
        }
        private DateTime m_dtmOperateTime;
        private clsAnaHickeySort m_objAnaHickeySortInfo;
        ArrayList m_objHickeyArr;
        DateTime m_dtmServerTime;
        DateTime m_dtmOpenDate;
        private const string c_strModuleID = "AnaHickeyDefine";
        /// <summary>
        /// Node whose items the list currently shows. DragOver moves the tree's SelectedNode as the
        /// mouse passes, so this field is what item drops restore the selection and list to.
        /// </summary>
        private TreeNode m_tndSelectedNode = new TreeNode();
        /// <summary>
        /// 对外部开放的退出选择事件
        /// </summary>
        [Description("选择退出事件")]
        public event FormClosedEventHandler e_evtChoiceHickey;
        #endregion


        #region 构造函数
        public cltAnaHickey()
        {
            InitializeComponent();
          
        }
        #endregion

        #region 初始化
        private void cltAnaHickey_Load(object sender, System.EventArgs e)
        {
            // Aligns the tree with the list vertically before the roots are built.
            m_trvEventType.Top = m_lsvHickeyList.Top;
            m_trvEventType.Height = m_lsvHickeyList.Height;
            TreeNode tndFirstNode = null;
            tndFirstNode = m_trvEventType.Nodes.Add("未分类器械");
            TreeNode tndSelectNode = tndFirstNode;
            m_tndSelectedNode = tndFirstNode;
            // Second root; the domain adds the stored category nodes beneath it, so categories are
            // reachable only under this node.
            tndFirstNode = m_trvEventType.Nodes.Add("已分类器械");
            m_objDomain = new clsAnaHickeyDomain();
            m_objDomain.m_mthGetAllHickeySort(tndFirstNode);
            m_objDomain = null;
            // m_InitForm first fills the list with every item.
            m_InitForm();
            // Selecting the unclassified root fires AfterSelect, which replaces the full list with
            // only the unclassified items.
            m_trvEventType.SelectedNode = tndSelectNode;//根节点 
        }

        /// <summary>
        /// 初始化界面，包括事件类型和事件记录左边的列表
        /// </summary>
        private void m_InitForm()
        {
            // Clears the list before reloading so repeated initialisation does not duplicate rows.
            m_lsvHickeyList.Items.Clear();
            m_mthInitHickeyListView();
            m_mthInitAnaEventContent();
            m_mthClearInput();
            m_picImage.Image = null;
            m_picImage2.Image = null;
            m_txtHickeyName.Text = "";
            return;
        }

        /// <summary>
        /// 初始化记录的itemView
        /// </summary>
        private void m_mthInitHickeyListView()
        {
            System.Windows.Forms.ListViewItem objView;
            //取得所有该类事件类型的记录
            ArrayList listHickeys = new ArrayList();
            m_objDomain = new clsAnaHickeyDomain();
            long iRecords = this.m_objDomain.m_mthGetAllHickey(ref listHickeys);
            m_objDomain = null;
            // A zero or negative count from the domain leaves the list empty; a negative count
            // shows no error here.
            if (iRecords > 0 && listHickeys != null)
            {
                for (int i = 0; i < listHickeys.Count; i++)
                {
                    // The item is built with the ID as its text, but the next line overwrites it
                    // with the name, so the ID survives only on the Tag object.
                    objView = new System.Windows.Forms.ListViewItem(((clsAnaHickey)listHickeys[i]).m_strHickeyID);
                    objView.Text = ((clsAnaHickey)listHickeys[i]).m_strHickeyName;
                    objView.Tag = (clsAnaHickey)listHickeys[i];
                    objView.ImageIndex = i;
                    m_lsvHickeyList.Items.Add(objView);
                }
            }
            return;
        }

        /// <summary>
        /// 初始化麻醉记录区
        /// </summary>
        private void m_mthInitAnaEventContent()
        {
        }
        #endregion

        #region 初始化界面的方法
        /// <summary>
        /// 清空相关显示控件
        /// </summary>
        private void m_mthClearInput()
        {
            m_picImage.Image = null;
            m_picImage2.Image = null;
            m_txtHickeyName.Text = "";
        }
        #endregion

        #region event and method for event type
        /// <summary>
        /// Remembers the newly selected node before reloading, so later drops and refreshes know
        /// which node the list belongs to.
        /// </summary>
        private void m_trvEventType_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            m_tndSelectedNode = m_trvEventType.SelectedNode;
            m_mthRefreshListView(m_tndSelectedNode);
        }

        /// <summary>
        /// 刷新列表。
        /// </summary>
        private void m_mthRefreshListView(TreeNode p_tndNode)
        {
            m_mthUpdateListView(p_tndNode);
        }

        /// <summary>
        /// 点击事件类型树更新listview
        /// </summary>
        /// <param name="tndNode"> 事件类型的树节点</param>
        private void m_mthUpdateListView(TreeNode p_tndNode) 
        {
            ArrayList objArrListHickey = new ArrayList();
            // Roots are recognised by their display text together with a null Tag, so a category
            // that happens to have the same name still takes the category branch.
            if (p_tndNode.Text == "未分类器械" && p_tndNode.Tag == null)//未分类物品
            {
                if (m_lngGetAllUnclassifiedSort(ref objArrListHickey) < 0)
                {
                    // On a failed read the method returns before Items.Clear, leaving the previous
                    // node's rows visible.
                    MessageBox.Show("读取数据库失败！");
                    return;
                }
            }
            else if (p_tndNode.Text == "已分类器械" && p_tndNode.Tag == null)
            {
                if (m_lngGetAllClassifiedSort(ref objArrListHickey) < 0)
                {
                    MessageBox.Show("读取数据库失败！");
                    return;
                }
            }
            else
            {
                if (m_lngGetAllHickeyItemByNode(p_tndNode, ref objArrListHickey) < 0)
                {
                    MessageBox.Show("读取数据库失败！");
                    return;
                }
            }
            m_lsvHickeyList.Items.Clear();
            if (objArrListHickey.Count > 0)
            {
                clsAnaHickey objHickey = new clsAnaHickey();
                for (int i = 0; i < objArrListHickey.Count; i++)
                {
                    objHickey = (clsAnaHickey)objArrListHickey[i];
                    ListViewItem objItem = new ListViewItem(objHickey.m_strHickeyID);
                    objItem.Text = objHickey.m_strHickeyName;
                    objItem.Tag = objHickey;
                    // Image index follows the row position; no image list is attached to the list
                    // in this control's setup.
                    objItem.ImageIndex = i;
                    m_lsvHickeyList.Items.Add(objItem);
                }
            }
        }

        /// <summary>
        /// 找出所有未分类的物品
        /// </summary>
        /// <param name="objArrListOfSort">返回物品结果集</param>
        /// <returns></returns>
        private long m_lngGetAllUnclassifiedSort(ref ArrayList objArrListOfSort)
        {
            m_objDomain = new clsAnaHickeyDomain();
            long iRecordsCount = m_objDomain.m_lngGetAllUnclassifiedHickeyDomain(ref objArrListOfSort);
            m_objDomain = null;
            return iRecordsCount;
        }
        /// <summary>
        /// 找出所有已分类的物品
        /// </summary>
        /// <param name="objArrListOfSort"></param>
        /// <returns></returns>
        private long m_lngGetAllClassifiedSort(ref ArrayList objArrListOfSort)
        {
            m_objDomain = new clsAnaHickeyDomain();
            long iRecordsCount = m_objDomain.m_lngGetAllClassifiedHickeyDomain(ref objArrListOfSort);
            m_objDomain = null;
            return iRecordsCount;
        }

        /// <summary>
        /// 获取所有该分类下的物品根据传入的树节点
        /// </summary>
        /// <param name="p_tndNode">要查找的树节点</param>
        /// <param name="p_objHickeyArr">返回的结果集</param>
        /// <returns></returns>
        private long m_lngGetAllHickeyItemByNode(TreeNode p_tndNode, ref ArrayList p_objHickeyArr)
		{
            m_objDomain = new clsAnaHickeyDomain();
			return m_objDomain.m_lngGetAllHickeyItemByNodeDomain(p_tndNode, ref p_objHickeyArr);
		}
        #endregion

        #region 重命名
        private void m_trvEventType_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            // The edited node must carry a clsAnaHickeySort; BeforeLabelEdit blocks the tag-less
            // roots.
            clsAnaHickeySort tndAnaEventType=(clsAnaHickeySort)e.Node.Tag;
            m_objDomain=new clsAnaHickeyDomain();
            // Saves the new name while keeping the category's existing parent ID; a positive
            // result is success.
            if(m_objDomain.m_lngEditAnaHickeySort(tndAnaEventType.m_strHickeySortID,e.Label,tndAnaEventType.m_strHickeySort_PID)>0)
            {
                tndAnaEventType.m_strHickeySortName=e.Label;
                e.Node.Tag=tndAnaEventType;
            }
            else
            {
                // Cancelling makes the tree revert the node's text to its old name, keeping tree
                // and database consistent.
                e.CancelEdit=true;
            }

        }

        private void m_trvEventType_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            // Roots have no Tag, so refusing edits when the selected node has no Tag keeps the two
            // fixed root names unchanged.
            if(m_trvEventType.SelectedNode == null||m_trvEventType.SelectedNode.Tag == null)
            {
                e.CancelEdit=true;
                return;
            }
        }
        #endregion

        #region 拖拽

        /// <summary>
        /// Set by the ItemDrag handlers to "ListView" or "TreeView" so DragDrop knows whether it is
        /// moving items or a category node.
        /// </summary>
        string m_strDragFrom;
        /// <summary>
        /// Snapshot of the list rows selected when the drag began, since the list selection can
        /// change before the drop.
        /// </summary>
        ListViewItem[] m_lviSelectedItems;
        private void m_trvEventType_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {

            if(m_strDragFrom=="ListView")
            {
                //将选中的children取出，并从listview中删除，然后添加到选中的节点.
                if(m_lviSelectedItems.Length==0)
                {
                    return;
                }
                // Takes the snapshot into a local and clears the field so the same rows are not
                // reused by a later drop.
                ListViewItem[] temp=m_lviSelectedItems;
                m_lviSelectedItems=null;
                
                    // The drop target is the tree's SelectedNode, which DragOver has already moved
                    // to the node under the cursor.
                    for(int i=0;i<temp.Length;i++)
                    {
                      clsAnaHickey objTempHickey=(clsAnaHickey)temp[i].Tag;
                      if (m_trvEventType.SelectedNode != null)
                      {
                          if (m_trvEventType.SelectedNode.Text.Trim() == "未分类器械")
                          {
                              // Dropping onto the unclassified root stores category "0" for the
                              // item.
                              if (m_mthRefreshDB(objTempHickey.m_strHickeyID, "0") < 0)
                              {
                                  MessageBox.Show("更新数据库失败！");
                                  // On failure the loop stops; items processed before this one
                                  // stay moved in the database, and the view returns to the node
                                  // shown before the drag.
                                  m_trvEventType.SelectedNode = m_tndSelectedNode;
                                  m_mthRefreshListView(m_trvEventType.SelectedNode);
                                  return;
                              }
                          }
                          else if (((clsAnaHickeySort)m_trvEventType.SelectedNode.Tag).m_strHickeySortID != objTempHickey.m_strHickeySort_PID)
                          {
                              clsAnaHickeySort objTempHickeySort = new clsAnaHickeySort();
                              objTempHickeySort.m_strHickeySortID = ((clsAnaHickeySort)m_trvEventType.SelectedNode.Tag).m_strHickeySortID;
                              if (m_mthRefreshDB(objTempHickey.m_strHickeyID, objTempHickeySort.m_strHickeySortID) < 0)
                              {
                                  MessageBox.Show("更新数据库失败！");
                                  m_trvEventType.SelectedNode = m_tndSelectedNode;
                                  m_mthRefreshListView(m_trvEventType.SelectedNode);
                                  return;
                              }
                          }
                      }
                }
                // Restores the node shown before the drag and reloads it, so moved items drop out
                // of the source list.
                m_trvEventType.SelectedNode = m_tndSelectedNode;
                m_mthRefreshListView(m_trvEventType.SelectedNode);
                return;
            }


            //把拖拽目标节点的信息添加到指定的节点下面.
            string[] formats=e.Data.GetFormats();
			object o = e.Data.GetData( formats[formats.Length-1] );

            if (o is TreeNode) 
			{
                //在移动结点之前判断是否满足条件
                //1.目标节点和被拖拽节点不可以相同
                //2.目标节点不可以是被拖拽节点的子节点
				TreeNode node=(TreeNode)o;

                // Proceeds only when the target is neither the dragged node nor inside its
                // subtree, which prevents a category from becoming its own ancestor.
                if (m_blnCheckTreeNodeDrag(node, m_trvEventType.SelectedNode) == false)
                {
                    clsAnaHickeySort objHickeySort = ((clsAnaHickeySort)node.Tag);
                    m_objDomain = new clsAnaHickeyDomain();
                    // Dropping a category onto the classified root stores an empty parent ID,
                    // making it a top-level category.
                    if ((clsAnaHickeySort)m_trvEventType.SelectedNode.Tag == null && m_trvEventType.SelectedNode.Text == "已分类器械")
                    {
                        if (m_objDomain.m_lngEditEventType(objHickeySort.m_strHickeySortID, objHickeySort.m_strHickeySortName, "") > 0)
                        {
                            // The node is moved in the tree only after the database update
                            // succeeds.
                            node.Remove();
                            m_trvEventType.SelectedNode.Nodes.Add(node);
                        }
                    }
                    else
                    {
                        if (m_objDomain.m_lngEditEventType(objHickeySort.m_strHickeySortID, objHickeySort.m_strHickeySortName, ((clsAnaHickeySort)m_trvEventType.SelectedNode.Tag).m_strHickeySortID) > 0)
                        {
                            node.Remove();
                            m_trvEventType.SelectedNode.Nodes.Add(node);
                            // Only the category-target branch makes the target the current node
                            // and reloads its items.
                            m_tndSelectedNode = m_trvEventType.SelectedNode;
                            
                            m_mthRefreshListView(m_tndSelectedNode);

                        }
                    }

                }
			}
           
        }

        /// <summary>
        /// Returns true when the target equals the dragged node or any node in its subtree, by
        /// recursing through children. Example: dragging A (child B) onto B: A differs from B, the
        /// recursion on B matches, so the drop is rejected.
        /// </summary>
        private bool m_blnCheckTreeNodeDrag(TreeNode p_trnNodeC, TreeNode p_trnNodeP)
        {
            //如果是同一个节点
            //或你拖放的目标节点是你要移动节点的子节点
            if (p_trnNodeC == p_trnNodeP)
            {
                return true;
            }

            for (int i = 0; i < p_trnNodeC.Nodes.Count; i++)
            {
                if (m_blnCheckTreeNodeDrag(p_trnNodeC.Nodes[i], p_trnNodeP))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves one item to another category; callers treat a negative result as failure.
        /// </summary>
        private long m_mthRefreshDB(string p_strHickeyID, string p_strHickeySortID)
        {
            m_objDomain = new clsAnaHickeyDomain();
            return m_objDomain.m_lngUpdateAfterHickeyClassify(p_strHickeyID, p_strHickeySortID);
        }

        private void m_trvEventType_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Drag coordinates are in screen space, so they are converted to tree client
            // coordinates before hit-testing.
            Point p = new Point(e.X, e.Y);
            p = m_trvEventType.PointToClient(p);
            // Over empty space GetNodeAt returns null, leaving no selected node; the item drop
            // checks for this before using it.
            m_trvEventType.SelectedNode=m_trvEventType.GetNodeAt  (   p);   
            // Every position accepts a move, so the handlers decide at drop time whether anything
            // changes.
            e.Effect = DragDropEffects.Move;
        }


        private void m_trvEventType_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            // The same recording logic as the list's ItemDrag handler; from the tree the sender is
            // a TreeView, so only the "TreeView" branch applies.
            if (sender is ListView)
            {
                m_strDragFrom = "ListView";
                int selectedCount = ((ListView)sender).SelectedItems.Count;
                m_lviSelectedItems = new ListViewItem[selectedCount];
                for (int i = 0; i < selectedCount; i++)
                {
                    m_lviSelectedItems[i] = ((ListView)sender).SelectedItems[i];
                }
            }
            if (sender is TreeView)
            {
                m_strDragFrom = "TreeView";
            }
            // The drag starts from the tree in either case, so drops are handled by the tree's
            // DragDrop.
            m_trvEventType.DoDragDrop(e.Item, DragDropEffects.Move);


        }
        #endregion

        #region 树放鼠键菜单

        /// <summary>
        /// 新增分类
        /// </summary>
        private void m_menuAdd_Click(object sender, System.EventArgs e)
        {
            if (m_trvEventType.SelectedNode == null)
            {
                return;
            }
            // New categories cannot be created under the unclassified root.
            if (m_trvEventType.SelectedNode.Text != "未分类器械")
            {
                // A root node gives an empty parent ID, so categories added under the classified
                // root are stored as top level.
                string strPID = m_trvEventType.SelectedNode.Tag == null ? "" : ((clsAnaHickeySort)m_trvEventType.SelectedNode.Tag).m_strHickeySortID;
                string strSortID = "";
                m_objDomain = new clsAnaHickeyDomain();
                // The domain returns the new category's ID through strSortID; the tree node is
                // created only after the insert succeeds.
                if (m_objDomain.m_lngAddEventType(strPID, "新建器械", ref strSortID) > 0)
                {

                    TreeNode tndNewSort = m_trvEventType.SelectedNode.Nodes.Add("新建器械");
                    clsAnaHickeySort objAnaEventType = new clsAnaHickeySort();
                    objAnaEventType.m_strHickeySortID = strSortID;
                    objAnaEventType.m_strHickeySort_PID = strPID;
                    objAnaEventType.m_strHickeySortName = "新建器械";
                    tndNewSort.Tag = objAnaEventType;
                    m_trvEventType.SelectedNode = tndNewSort;
                    // Starts renaming at once; the entered name is saved through AfterLabelEdit.
                    tndNewSort.BeginEdit();
                }
            }
        }


        /// <summary>
        /// 修改分类的名称
        /// </summary>
        private void m_menuEdit_Click(object sender, System.EventArgs e)
        {
            if (m_trvEventType.SelectedNode == null)
            {
                return;
            }
            // Only category nodes can be renamed; both roots are excluded by their text.
            if (m_trvEventType.SelectedNode.Text != "未分类器械" && m_trvEventType.SelectedNode.Text != "已分类器械")
            {
                m_trvEventType.SelectedNode.BeginEdit();
            }
        }


        /// <summary>
        /// 删除分类
        /// </summary>
        private void m_menuDel_Click(object sender, System.EventArgs e)
        {
            if (m_trvEventType.SelectedNode == null)
            {
                return;
            }
            if (m_trvEventType.SelectedNode.Text != "未分类器械" && m_trvEventType.SelectedNode.Text != "已分类器械")
            {
                // A category with child categories cannot be deleted; its children must be moved
                // or removed first.
                if (m_trvEventType.SelectedNode.Nodes.Count > 0)
                {
                    MessageBox.Show("分类【"+m_trvEventType.SelectedNode.Text+"】下还有分类不可删除!", "JalmeDor");
                    return;
                }
                clsAnaHickeySort objAnaEventType = (clsAnaHickeySort)m_trvEventType.SelectedNode.Tag;
                m_objDomain = new clsAnaHickeyDomain();
                // A domain update keyed on the category ID runs before the delete; if it fails,
                // the category is left in place.
                if (m_objDomain.m_lngUpdateDBAfterDelDomain(objAnaEventType.m_strHickeySortID) < 0)
                {
                    MessageBox.Show("更新数据库失败！");
                    return;
                }
                if (m_objDomain.m_lngDelAnaEnentType(objAnaEventType.m_strHickeySortID) > 0)
                {
                    // The node leaves the tree only when the database delete reports success.
                    m_trvEventType.SelectedNode.Remove();
                }

            }
        }
        #endregion

        #region event and method for event
        private void m_lsvHickeyList_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
             if (sender is ListView)
            {
                // Records the selected rows at drag start, matching the tree's ItemDrag handler,
                // so DragDrop can move every selected item.
                m_strDragFrom="ListView";
                int selectedCount = ((ListView)sender).SelectedItems.Count;
                m_lviSelectedItems = new ListViewItem[selectedCount];
                for(int i=0;i<selectedCount;i++)
                {
                    m_lviSelectedItems[i]= ((ListView)sender).SelectedItems[i];
                }
            }
            if (sender is TreeView)
            {
                m_strDragFrom="TreeView";
            }
            m_trvEventType.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        #endregion
        #region event and method for recods
        /// <summary>
        /// 双击选定物品并触发选择事件
        /// </summary>
        private void m_lsvHickeyList_DoubleClick(object sender, System.EventArgs e)
        {
            if (m_lsvHickeyList.SelectedItems.Count > 0)
            {
                m_objDomain = new clsAnaHickeyDomain();
                // The domain builds the chosen-item list from the selected rows; the event follows
                // so the host can read it.
                arlHickey = m_objDomain.m_mthGetAllHickeyByClassName(m_lsvHickeyList.SelectedItems);
                e_evtChoiceHickey(null, null);
            }
            else
            {
                MessageBox.Show("请选择需要添加的物品名称！","提示");
            }
        }

        private void m_mthAddHickeyRecord(clsAnaHickey p_objHickey)
        {
        }

        /// <summary>
        /// Hands over the items of the selected tree node and raises the event even when that list
        /// is empty.
        /// </summary>
        private void m_cmdRetData_Click(object sender, EventArgs e)
        {
            m_objDomain = new clsAnaHickeyDomain();
            arlHickey = m_objDomain.m_mthGetAllHickeyByNodeName(m_trvEventType.SelectedNode);
            e_evtChoiceHickey(null, null);
        }

        private void 新增器械ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_trvEventType.SelectedNode == null)
            {
                return;
            }
            // The new item belongs to the selected category; a root node gives an empty category
            // ID.
            string strPID = m_trvEventType.SelectedNode.Tag == null ? "" : ((clsAnaHickeySort)m_trvEventType.SelectedNode.Tag).m_strHickeySortID;
            string strSortID = "";
            m_objDomain = new clsAnaHickeyDomain();
            // The domain returns the new item's ID through strSortID, which is stored as
            // m_strHickeyID below.
            if (m_objDomain.m_lngAddHickey(strPID, "新物品","",ref strSortID) > 0)
            {
                clsAnaHickey AddHickey = new clsAnaHickey();
                AddHickey.m_strHickeyID = strSortID;
                AddHickey.m_strHickeyKey = "";
                AddHickey.m_strHickeyName = "新物品";
                AddHickey.m_strHickeySort_PID = strPID;
                System.Windows.Forms.ListViewItem objView;
                objView = new System.Windows.Forms.ListViewItem(AddHickey.m_strHickeyID);
                objView.Text = AddHickey.m_strHickeyName;
                objView.Tag = AddHickey;
                // The row is appended to whatever list is shown, not reloaded for the node, and
                // enters edit so the name is saved through AfterLabelEdit.
                this.m_lsvHickeyList.Items.Add(objView);
                objView.BeginEdit();
            }
 
        }

        private void 修改选定物品ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_lsvHickeyList.SelectedItems.Count == 0)
            {
                return;
            }
            m_lsvHickeyList.SelectedItems[0].BeginEdit();
        }

        private void m_lsvHickeyList_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Rows without a Tag carry no item to save, so their edits are refused.
            if (m_lsvHickeyList.Items[e.Item].Tag == null)
            {
                e.CancelEdit = true;
            }
        }

        private void m_lsvHickeyList_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            clsAnaHickey tndAnaEventType = (clsAnaHickey)m_lsvHickeyList.Items[Convert.ToInt32(e.Item)].Tag;
            m_objDomain=new clsAnaHickeyDomain();
            // Saves the new name with the item's current category; on failure the cancelled edit
            // restores the old text.
            if(m_objDomain.m_lngEditAnaHickey(tndAnaEventType.m_strHickeyID,e.Label,tndAnaEventType.m_strHickeySort_PID)>0)
            {
                tndAnaEventType.m_strHickeyName = e.Label;
                m_lsvHickeyList.Items[Convert.ToInt32(e.Item)].Tag = tndAnaEventType; 
            }
            else
            {
                e.CancelEdit = true;
            }
            m_objDomain = null;
        }

        private void 删除选定物品ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_lsvHickeyList.SelectedItems.Count < 1)
            {
                MessageBox.Show("请选择需要删除的物品！");
                return;
            }
            if (m_lsvHickeyList.SelectedItems.Count > 0)
            {
                // Iterates backwards because removing a row shrinks SelectedItems; going down
                // keeps the remaining lower indexes valid.
                for (int i = m_lsvHickeyList.SelectedItems.Count - 1; i >= 0; i--)
                {
                    clsAnaHickey objAnaEventType = (clsAnaHickey)m_lsvHickeyList.SelectedItems[i].Tag;
                    m_objDomain = new clsAnaHickeyDomain();
                    // Rows whose delete does not report success stay in the list without a
                    // message.
                    if (m_objDomain.m_lngDelAnaHickey(objAnaEventType.m_strHickeyID) > 0)
                    {
                        this.m_lsvHickeyList.SelectedItems[i].Remove();
                    }
                }
            }
        }



        private void m_trvEventType_DoubleClick(object sender, EventArgs e)
        {
            m_objDomain = new clsAnaHickeyDomain();
            arlHickey = m_objDomain.m_mthGetAllHickeyByNodeName(m_trvEventType.SelectedNode);
            // Unlike the "选 定" button, a double-click on a node without items raises no event.
            if (arlHickey != null && arlHickey.Count > 0)
            { 
                e_evtChoiceHickey(null, null);
            }
        }

        private void 选择物品ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the double-click path, which reads only the list selection and ignores its
            // null arguments.
            m_lsvHickeyList_DoubleClick(null, null);
        }
        #endregion

        #region 查看操作

        /// <summary>
        /// 删除麻醉操作时间
        /// </summary>
        private void m_cmdDelete_Click(object sender, System.EventArgs e)
        {
            
        }
        #endregion
        #region  Control Event
        /// <summary>
        /// 点击确定按钮触发的事件。
        /// </summary>
        private void m_cmdOK_Click(object sender, System.EventArgs e)
        {
            ArrayList arlist = new ArrayList();
            // Searches only when the text box holds something other than whitespace.
            if (m_txtHickeyName.Text != "" && m_txtHickeyName.Text.Trim().Length!=0)
            {
                clsAnaHickeyDomain objDomain = new clsAnaHickeyDomain();
                objDomain.m_mthSearchAllHickeyByHickeyName(m_txtHickeyName.Text.Trim(), ref arlist);

                if (arlist.Count > 0)
                {
                    // Marks the search hits that appear in the current list by matching IDs; the
                    // earlier selection is not cleared. Example: hits with IDs 5 and 9 while only
                    // 9 is listed mark just row 9.
                    foreach (clsAnaHickey item in arlist)
                    {
                        for (int i = 0; i < m_lsvHickeyList.Items.Count; i++)
                        {
                            // Every row is expected to carry a clsAnaHickey Tag, as all rows added
                            // by this control do.
                            if (((clsAnaHickey)m_lsvHickeyList.Items[i].Tag).m_strHickeyID == item.m_strHickeyID)
                            {
                                m_lsvHickeyList.Items[i].Selected = true;
                            }
                        }
                    }
                    
                }
            }
        }
        #endregion

    }

}
