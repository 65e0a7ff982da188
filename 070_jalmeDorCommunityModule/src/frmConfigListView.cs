using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 综合查询 显示列设置: no file held this view; written plainly from its callers. ctlInhabitantIntegrateSelect (右键 显示列设置)
    /// opens it with the name of the configuration it opens by default, the columns now configured and its list of chosen columns,
    /// then rebuilds its result columns from that list (sub-items: table, column, header) and saves them with m_strConfigFileName.
    /// Its controller clsCtl_InhabitantIntegratedSelect (Set_GUI_Apperance) fills m_lsvAllColumn with the columns of the tables the
    /// query tree names (m_mthGetTableColumn).
    /// </summary>
    public class frmConfigListView : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private clsCtl_InhabitantIntegratedSelect m_objController;
        /// <summary>默认打开的配置: "默认" 为界面原有的列, "系统生成" 为本窗体保存的列</summary>
        internal string m_strConfigFileName;
        /// <summary>调用者的显示列列表: 确定时放入所选的列, 取消时放入原有的列</summary>
        private List<ListViewItem> m_objSelectItem;
        private List<ListViewItem> m_objConfigItem;
        /// <summary>可选的列(表名, 列名, 说明)</summary>
        internal ListView m_lsvAllColumn;
        /// <summary>已选的列(表名, 列名, 显示名, 列宽)</summary>
        internal ListView m_lsvSelectColumn;
        private Button m_cmdAdd;
        private Button m_cmdRemove;
        private Button m_cmdUp;
        private Button m_cmdDown;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        public override void CreateController()
        {
            base.CreateController();
            m_objController = new clsCtl_InhabitantIntegratedSelect();
            m_objController.Set_GUI_Apperance(this);
        }

        public frmConfigListView(string p_strConfigFileName, List<ListViewItem> p_objConfigItem, ref List<ListViewItem> p_objSelectItem)
        {
            InitializeComponent();
            m_strConfigFileName = p_strConfigFileName;
            m_objConfigItem = p_objConfigItem;
            if (p_objSelectItem == null)
            {
                p_objSelectItem = new List<ListViewItem>();
            }
            m_objSelectItem = p_objSelectItem;
        }

        private void InitializeComponent()
        {
            m_lsvAllColumn = new ListView();
            m_lsvSelectColumn = new ListView();
            m_cmdAdd = new Button();
            m_cmdRemove = new Button();
            m_cmdUp = new Button();
            m_cmdDown = new Button();
            m_cmdOK = new Button();
            m_cmdCancel = new Button();
            this.SuspendLayout();

            Label l_lblAll = new Label();
            l_lblAll.Text = "可选列";
            l_lblAll.AutoSize = true;
            l_lblAll.Location = new Point(8, 8);
            Label l_lblSelect = new Label();
            l_lblSelect.Text = "显示列";
            l_lblSelect.AutoSize = true;
            l_lblSelect.Location = new Point(368, 8);

            m_lsvAllColumn.Name = "m_lsvAllColumn";
            m_lsvAllColumn.View = View.Details;
            m_lsvAllColumn.FullRowSelect = true;
            m_lsvAllColumn.HideSelection = false;
            m_lsvAllColumn.Location = new Point(8, 28);
            m_lsvAllColumn.Size = new Size(300, 380);
            m_lsvAllColumn.Columns.Add("表名", 110);
            m_lsvAllColumn.Columns.Add("列名", 80);
            m_lsvAllColumn.Columns.Add("说明", 100);
            m_lsvAllColumn.DoubleClick += new EventHandler(m_cmdAdd_Click);

            m_lsvSelectColumn.Name = "m_lsvSelectColumn";
            m_lsvSelectColumn.View = View.Details;
            m_lsvSelectColumn.FullRowSelect = true;
            m_lsvSelectColumn.HideSelection = false;
            m_lsvSelectColumn.Location = new Point(368, 28);
            m_lsvSelectColumn.Size = new Size(300, 380);
            m_lsvSelectColumn.Columns.Add("表名", 110);
            m_lsvSelectColumn.Columns.Add("列名", 80);
            m_lsvSelectColumn.Columns.Add("显示名", 100);
            m_lsvSelectColumn.DoubleClick += new EventHandler(m_cmdRemove_Click);

            m_cmdAdd.Name = "m_cmdAdd";
            m_cmdAdd.Text = ">";
            m_cmdAdd.Location = new Point(316, 150);
            m_cmdAdd.Size = new Size(44, 26);
            m_cmdAdd.Click += new EventHandler(m_cmdAdd_Click);
            m_cmdRemove.Name = "m_cmdRemove";
            m_cmdRemove.Text = "<";
            m_cmdRemove.Location = new Point(316, 186);
            m_cmdRemove.Size = new Size(44, 26);
            m_cmdRemove.Click += new EventHandler(m_cmdRemove_Click);
            m_cmdUp.Name = "m_cmdUp";
            m_cmdUp.Text = "上移";
            m_cmdUp.Location = new Point(676, 150);
            m_cmdUp.Size = new Size(56, 26);
            m_cmdUp.Click += new EventHandler(m_cmdUp_Click);
            m_cmdDown.Name = "m_cmdDown";
            m_cmdDown.Text = "下移";
            m_cmdDown.Location = new Point(676, 186);
            m_cmdDown.Size = new Size(56, 26);
            m_cmdDown.Click += new EventHandler(m_cmdDown_Click);
            m_cmdOK.Name = "m_cmdOK";
            m_cmdOK.Text = "确定(&O)";
            m_cmdOK.Location = new Point(516, 420);
            m_cmdOK.Size = new Size(72, 28);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel.Name = "m_cmdCancel";
            m_cmdCancel.Text = "取消(&C)";
            m_cmdCancel.Location = new Point(596, 420);
            m_cmdCancel.Size = new Size(72, 28);
            m_cmdCancel.Click += new EventHandler(m_cmdCancel_Click);

            this.Controls.Add(l_lblAll);
            this.Controls.Add(l_lblSelect);
            this.Controls.Add(m_lsvAllColumn);
            this.Controls.Add(m_lsvSelectColumn);
            this.Controls.Add(m_cmdAdd);
            this.Controls.Add(m_cmdRemove);
            this.Controls.Add(m_cmdUp);
            this.Controls.Add(m_cmdDown);
            this.Controls.Add(m_cmdOK);
            this.Controls.Add(m_cmdCancel);
            this.ClientSize = new Size(740, 460);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmConfigListView";
            this.Text = "显示列设置";
            this.Load += new EventHandler(frmConfigListView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmConfigListView_Load(object sender, EventArgs e)
        {
            m_objController.m_mthGetTableColumn();
            if (m_objConfigItem != null)
            {
                foreach (ListViewItem l_objItem in m_objConfigItem)
                {
                    m_lsvSelectColumn.Items.Add((ListViewItem)l_objItem.Clone());
                }
            }
        }

        /// <summary>
        /// 把可选列中选中的列加到显示列末尾(已在显示列中的不再加)
        /// </summary>
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem l_objItem in m_lsvAllColumn.SelectedItems)
            {
                if (m_blnIsSelected(l_objItem.SubItems[0].Text, l_objItem.SubItems[1].Text)) continue;
                // 列无说明时以列名作显示名
                string l_strText = l_objItem.SubItems.Count > 2 && l_objItem.SubItems[2].Text.Trim() != string.Empty ? l_objItem.SubItems[2].Text : l_objItem.SubItems[1].Text;
                m_lsvSelectColumn.Items.Add(new ListViewItem(new string[] { l_objItem.SubItems[0].Text, l_objItem.SubItems[1].Text, l_strText, "100" }));
            }
        }

        private bool m_blnIsSelected(string p_strTableName, string p_strColumnName)
        {
            foreach (ListViewItem l_objItem in m_lsvSelectColumn.Items)
            {
                if (string.Equals(l_objItem.SubItems[0].Text, p_strTableName, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(l_objItem.SubItems[1].Text, p_strColumnName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private void m_cmdRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem l_objItem in m_lsvSelectColumn.SelectedItems)
            {
                m_lsvSelectColumn.Items.Remove(l_objItem);
            }
        }

        private void m_cmdUp_Click(object sender, EventArgs e)
        {
            if (m_lsvSelectColumn.SelectedItems.Count != 1) return;
            ListViewItem l_objItem = m_lsvSelectColumn.SelectedItems[0];
            int l_intIndex = l_objItem.Index;
            if (l_intIndex <= 0) return;
            m_lsvSelectColumn.Items.RemoveAt(l_intIndex);
            m_lsvSelectColumn.Items.Insert(l_intIndex - 1, l_objItem);
        }

        private void m_cmdDown_Click(object sender, EventArgs e)
        {
            if (m_lsvSelectColumn.SelectedItems.Count != 1) return;
            ListViewItem l_objItem = m_lsvSelectColumn.SelectedItems[0];
            int l_intIndex = l_objItem.Index;
            if (l_intIndex >= m_lsvSelectColumn.Items.Count - 1) return;
            m_lsvSelectColumn.Items.RemoveAt(l_intIndex);
            m_lsvSelectColumn.Items.Insert(l_intIndex + 1, l_objItem);
        }

        /// <summary>
        /// 确定: 所选的列交给调用者, 并由本窗体保存的列作为默认打开的配置
        /// </summary>
        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_lsvSelectColumn.Items.Count == 0)
            {
                MessageBox.Show("请至少选择一列！", "显示列设置", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_objSelectItem.Clear();
            foreach (ListViewItem l_objItem in m_lsvSelectColumn.Items)
            {
                m_objSelectItem.Add((ListViewItem)l_objItem.Clone());
            }
            m_strConfigFileName = "系统生成";
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 取消: 调用者的列保持原有的配置
        /// </summary>
        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                m_objSelectItem.Clear();
                if (m_objConfigItem != null)
                {
                    m_objSelectItem.AddRange(m_objConfigItem);
                }
            }
            base.OnFormClosed(e);
        }
    }
}
