/*
 * A dockable panel that shows a tree of nodes supplied by its caller, with a toolbar for refresh
 * and font. Callers fill the tree through m_mthSetTreeNodes, which copies the given nodes and
 * expands them. Refresh clicks and node selections are passed on through the public delegate
 * fields RefreshButtonClick and NodeSelected. The font button changes only the tree's font, inside
 * the panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Ana.Control.Docking;

namespace jalmeDor.Ana.Base.Common.Gui
{
    public partial class frmMedicalRecordExplorer : DockContent
    {
        /// <summary>
        /// 工具栏的刷新按钮被点击
        /// </summary>
        public EventHandler RefreshButtonClick;
        /// <summary>
        /// 节点被单击
        /// </summary>
        public EventHandler<TreeViewEventArgs> NodeSelected;

        /// <summary>
        /// 窗口初始化
        /// </summary>
        public frmMedicalRecordExplorer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void frmMedicalRecordExplorer_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 设置树节点集合
        /// </summary>
        /// <param name="p_lstTreeNode">树节点集合</param>
        public void m_mthSetTreeNodes(ICollection<TreeNode> p_lstTreeNode)
        {
            // Clearing first makes each call replace the tree's contents rather than append to
            // what an earlier call added.
            m_trvRecord.Nodes.Clear();
            // Copies are added because a TreeNode can sit in only one tree at a time, so the
            // caller's nodes stay free for use elsewhere.
            CloneTreeNodeCollection(p_lstTreeNode, m_trvRecord.Nodes);
            m_trvRecord.ExpandAll();
        }

        /// <summary>
        /// 获取节点列表
        /// </summary>
        public TreeNodeCollection Nodes
        {
            // This is the live collection: unlike m_mthSetTreeNodes, nodes added here are not
            // copied and show up in the tree at once.
            get { return this.m_trvRecord.Nodes; }
        }

        /// <summary>
        /// 当前选中的节点
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return m_trvRecord.SelectedNode; }
            set
            {
                // Focusing the tree first lets the selection highlight show, since a TreeView
                // hides it by default while unfocused.
                m_trvRecord.Focus();
                this.m_trvRecord.SelectedNode = value;
            }
        }

        /// <summary>
        /// 获取根节点
        /// </summary>
        public TreeNode RootNode
        {
            get
            {
                // Returns the first top-level node only; an empty tree yields null.
                if (this.m_trvRecord.Nodes.Count > 0)
                {
                    return this.m_trvRecord.Nodes[0];
                }
                return null;
            }
        }

        #region 私有方法

        #region 克隆树节点
        /// <summary>
        /// 克隆树节点集合
        /// </summary>
        /// <param name="source">源节点集合</param>
        /// <param name="dest">目标树节点集合</param>
        private void CloneTreeNodeCollection(ICollection<TreeNode> source, TreeNodeCollection dest)
        {
            TreeNode copyitem = null;

            foreach (TreeNode item in source)
            {
                // TreeNode.Clone copies the whole subtree, so child nodes come across as well.
                copyitem = item.Clone() as TreeNode;
                dest.Add(copyitem);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 工具栏刷新按钮被点击
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_cmdRefresh_Click(object sender, EventArgs e)
        {
            // RefreshButtonClick is a plain delegate field, so it is null until someone
            // subscribes; sender passed on is the toolbar button, not the form.
            if (this.RefreshButtonClick != null)
            {
                this.RefreshButtonClick(sender, e);
            }
        }

        /// <summary>
        /// 树节点被选中
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_trvRecord_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.NodeSelected != null)
            {
                // Here sender is the TreeView, and e carries the node that was selected.
                this.NodeSelected(sender, e);
            }
        }

        /// <summary>
        /// 设置字体按钮被点击
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_cmdFont_Click(object sender, EventArgs e)
        {
            FontDialog l_fntSelector = new FontDialog();
            // The dialog opens on the tree's current font; cancelling leaves the font unchanged.
            l_fntSelector.Font = this.m_trvRecord.Font;
            if (l_fntSelector.ShowDialog() == DialogResult.OK)
            {
                this.m_trvRecord.Font = l_fntSelector.Font;
            }
        }

        /// <summary>
        /// 编辑器套用鼠标悬停事件在界面显示执行的问题
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_trvRecord_MouseMove(object sender, MouseEventArgs e)
        {
            // The form and then the tree take focus on every mouse move over the tree.
            this.Focus();
            this.m_trvRecord.Focus();
        }
    }
}
