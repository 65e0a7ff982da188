/*
 * Replaces a ComboBox's list with a TreeView shown in a ToolStripDropDown. Callers supply records
 * in m_lstTreeNode and name the public fields for node text, node key and parent key, then call
 * m_mthRepaint. Those records are read through reflection and linked into parent/child nodes by
 * key. Left mouse presses open the drop-down. Double-click, space or Enter commits a node: Text
 * gets its path and Value gets its key. Typing is blocked unless m_blnCanEdited is true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.CodeDom;
using jalmeDor;

namespace jalmeDor.CommunityModule
{
    public class ctlComboBoxWithTreeView : ComboBox
    {
        // Fields...
        private List<object> _m_lstTreeNode = new List<object>();
        private string _m_strTextMemberName;
        private string _m_strNameMemberName;
        private string _m_strParentMemberName;

        private bool _m_blnCanEdited = false;
        private System.ComponentModel.IContainer components = null;
        #region 公有属性/方法

        public string m_strTextMemberName
        {
            get { return _m_strTextMemberName; }
            set { _m_strTextMemberName = value; }
        }
        /// <summary>
        /// Concatenates the selected node's path parts with no separator, so "A\B\C" becomes "ABC".
        /// Returns "" when nothing is selected.
        /// </summary>
        public string m_strFullName
        {
            get {
                TreeView tv = treeViewHost.Control as TreeView;
                if ((tv == null) || (tv.SelectedNode == null))
                    return "";

                string[] arystrFullPath = tv.SelectedNode.FullPath.Split('\\');
                StringBuilder lsbFullName = new StringBuilder(128);
                foreach (string s in arystrFullPath)
                {
                    lsbFullName.Append(s);
                }
                return lsbFullName.ToString();
            }
        }

       
        public string m_strNameMemberName
        {
            get { return _m_strNameMemberName; }
            set { _m_strNameMemberName = value; }
        }
        public string m_strParentMemberName
        {
            get { return _m_strParentMemberName; }
            set { _m_strParentMemberName = value; }
        }
        public List<object> m_lstTreeNode
        {
            get { return _m_lstTreeNode; }
            set { _m_lstTreeNode = value; }
        }

        /// <summary>
        /// Write-only. A null or empty array is ignored and the previous list is kept. Otherwise a
        /// copy replaces the list, and the tree is not rebuilt until m_mthRepaint is called.
        /// </summary>
        public object[] m_objTreeNodeArr
        {
            set
            {
                if ((value != null)
                    && (value.Length != 0))
                {
                    List<object> llstTreeNode = new List<object>();
                    llstTreeNode.Clear();
                    llstTreeNode.AddRange(value);

                    m_lstTreeNode = llstTreeNode;
                }
            }
        }
        public bool m_blnCanEdited
        {
            set { _m_blnCanEdited = value; }
            get { return _m_blnCanEdited; }
        }
        #endregion

        #region 私有成员变量
        /// <summary>
        /// Win32 message ids for left button down (513) and left button double-click (515),
        /// intercepted in WndProc.
        /// </summary>
        private const int WM_LBUTTONDOWN = 513;
        private const int WM_LBUTTONDBLCLK = 515;

        private ToolStripControlHost treeViewHost;
        private ToolStripDropDown dropDown;
        private string m_strValue;
        #endregion
        /// <summary>
        /// 构造
        /// </summary>
        public ctlComboBoxWithTreeView(IContainer container)
            : this()
        {
            container.Add(this);
        }
        public ctlComboBoxWithTreeView()
        {
            InitializeComponent();

            this.KeyDown += new KeyEventHandler(ctlComboBoxWithTreeView_KeyDown);
            this.KeyPress += new KeyPressEventHandler(ctlComboBoxWithTreeView_KeyPress);


            // Create the TreeView for drop down.
            TreeView treeView = new TreeView();
            treeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(treeView_NodeMouseDoubleClick);
            treeView.KeyPress += new KeyPressEventHandler(treeView_KeyPress);
            treeView.KeyDown += new KeyEventHandler(treeView_KeyDown);
            treeView.BorderStyle = BorderStyle.None;

            this.treeViewHost = new ToolStripControlHost(treeView);

            //// Create the ToolStripDropDown to show the TreeView.
            this.dropDown = new ToolStripDropDown();
            // Width is read at construction time; ShowDropDown later sizes the hosted tree from
            // DropDownWidth instead.
            this.dropDown.Width = this.Width;
            this.dropDown.Items.Add(this.treeViewHost);
        }

        private void treeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter and space reuse the double-click handler, which never reads its arguments,
                // so passing nulls is fine.
                treeView_NodeMouseDoubleClick(null, null);
                this.Focus();
                // After committing, a synthetic Tab moves focus to the next control.
                SendKeys.SendWait("{TAB}");
            }
        }
        /// <summary>
        /// Suppresses typed characters unless m_blnCanEdited, so Text normally changes only through
        /// tree selection or Value.
        /// </summary>
        private void ctlComboBoxWithTreeView_KeyPress(object sender, KeyPressEventArgs e)
        {
            //控制是否可以修改下拉选择框的值    `
            e.Handled = !_m_blnCanEdited;
        }
        void treeView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                    treeView_NodeMouseDoubleClick(null, null);
            }
        }
        private void ctlComboBoxWithTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the combo box itself only moves focus onward; it does not commit a tree
                // node.
                SendKeys.Send("{TAB}");
            }
        }
        void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (TreeView.SelectedNode == null)
                return;
            // Text receives the concatenated path, while Value receives the node's Name key set
            // from the name member.
            this.Text = m_strFullName;
            m_strValue = TreeView.SelectedNode.Name;
            dropDown.Close();
            this.Focus();
        }

        public TreeView TreeView
        {
            get { return this.treeViewHost.Control as TreeView; }
        }

        public string Value
        {
            get { return m_strValue; }
            set
            {
                m_strValue = value;
                // Null or empty clears both the displayed text and the tree selection.
                if (string.IsNullOrEmpty(m_strValue))
                {
                    this.Text = "";
                    TreeView.SelectedNode = null;
                }
                else
                {
                    TreeNode[] ltreeNodeArary = TreeView.Nodes.Find(m_strValue, true);
                    // Only a single exact key match is applied, and Text then gets that node's own
                    // Text rather than its full path. With zero or several matches, m_strValue is
                    // already updated but the old Text and selection stay.
                    if ((ltreeNodeArary != null) && (ltreeNodeArary.Length == 1))
                    {
                        TreeView.SelectedNode = ltreeNodeArary[0];
                        this.Text = ltreeNodeArary[0].Text;
                    }
                }

            }
        }

        private void ShowDropDown()
        {
            if (dropDown != null)
            {
                // The tree is two pixels narrower than DropDownWidth and appears directly below
                // the combo box.
                treeViewHost.Size = new System.Drawing.Size(DropDownWidth - 2, DropDownHeight);
                dropDown.Show(this, 0, this.Height);
            }
        }

        protected override void WndProc(ref Message m)
        {
            // These clicks never reach base.WndProc, so the standard list never opens and the tree
            // drop-down appears instead.
            if ((m.Msg == WM_LBUTTONDBLCLK)
                || (m.Msg == WM_LBUTTONDOWN))
            {
                ShowDropDown();
                return;
            }
            base.WndProc(ref m);
        }

        #region Methods....
        internal void m_mthShowToTreeView(List<object> p_listRecord, TreeView p_tv)
        {
            // Clearing first means an empty or null list leaves an empty tree. Records are added
            // in list order, so a parent must come before its children for Find to locate it.
            p_tv.Nodes.Clear();
            if ((p_listRecord == null) || (p_listRecord.Count <= 0))
                return;
            for (int i = 0; i < p_listRecord.Count; i++)
            {  
                m_mthAddNodeToTreeView(p_listRecord[i], p_tv);
            }
            p_tv.CollapseAll();
        }

        internal void m_mthAddNodeToTreeView(object p_objRecord, TreeView p_tv)
        {
            if (p_objRecord == null)
                return;
            TreeNode ltrnNode=null;
            TreeNode[] ltreeNodeArary=null;
            // Without a text member name, no record can be shown and nothing is added.
            if (string.IsNullOrEmpty(_m_strTextMemberName))
            {
                return;
            }
            try
            {

                string lstrTmp = "";
                Type type = p_objRecord.GetType();

                // Type.GetField(string) finds public fields only, not properties. Any exception
                // from the lookup or from ToString on the value goes to the catch below.
                System.Reflection.FieldInfo fi = type.GetField(_m_strTextMemberName);
                lstrTmp = fi.GetValue(p_objRecord).ToString();
                ltrnNode = new TreeNode(lstrTmp);


                // 处理得到节点的名称show值
                if (!string.IsNullOrEmpty(_m_strNameMemberName))
                {
                    fi = type.GetField(_m_strNameMemberName);
                    lstrTmp = fi.GetValue(p_objRecord).ToString();
                    ltrnNode.Name = lstrTmp;
                }

                //判断父节点
                if (!string.IsNullOrEmpty(_m_strParentMemberName))
                {
                    fi = type.GetField(_m_strParentMemberName);
                    lstrTmp = fi.GetValue(p_objRecord).ToString();
                    // The parent field's string value is matched against node Name keys at every
                    // depth of the tree built so far.
                    ltreeNodeArary = p_tv.Nodes.Find(lstrTmp, true);
                }
                ltrnNode.Tag = p_objRecord;
                if ((ltreeNodeArary != null)
                    && (ltreeNodeArary.Length != 0))
                {
                    // The first match is used, and selecting it changes the tree's SelectedNode as
                    // a side effect.
                    p_tv.SelectedNode = ltreeNodeArary[0];
                    p_tv.SelectedNode.Nodes.Add(ltrnNode);
                }
                else
                {
                    // With no parent member configured, or no matching key, the node goes at the
                    // top level.
                    p_tv.Nodes.Add(ltrnNode);
                }
            }
            catch (Exception ex)
            {
                // The failing record is reported and skipped. m_mthShowToTreeView keeps going with
                // the next record.
                MessageBox.Show("获取属性失败！\r\n原因：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void m_mthRepaint()
        {
            // Rebuilds the tree from the current list; call it after setting records or member
            // names.
            m_mthShowToTreeView(_m_lstTreeNode, this.treeViewHost.Control as TreeView);
        }
        #endregion

        #region 自动生成的方法

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nulling the field after disposing also makes ShowDropDown's null check skip
                // showing it.
                if (dropDown != null)
                {
                    dropDown.Dispose(); //Dispose the ToolStripDropDown
                    dropDown = null;
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
