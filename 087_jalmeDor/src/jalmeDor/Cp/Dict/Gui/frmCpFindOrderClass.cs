using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Cp.Dict.Gui
{
    /// <summary>
    /// 医嘱类型选择窗口 (clsCtl_FindOrderClass 的界面): 列出医嘱类型, 按条件查询,
    /// 双击或"确定"后 OrderClassID/OrderClassName 为所选类型, DialogResult = OK.
    /// </summary>
    public class frmCpFindOrderClass : frmMDI_Child_Base
    {
        private clsCtl_FindOrderClass m_objController;

        internal ListView m_lsvGroup;
        internal ComboBox m_cboFind;
        internal TextBox m_txtQuery;
        private Button m_btnQuery;
        private Button m_btnOK;
        private Button m_btnCancel;
        private Panel m_pnlTop;
        private Panel m_pnlBottom;

        /// <summary>所选医嘱类型ID</summary>
        public string OrderClassID = string.Empty;
        /// <summary>所选医嘱类型名称</summary>
        public string OrderClassName = string.Empty;

        public frmCpFindOrderClass()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_FindOrderClass();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        private void InitializeComponent()
        {
            this.m_pnlTop = new Panel();
            this.m_cboFind = new ComboBox();
            this.m_txtQuery = new TextBox();
            this.m_btnQuery = new Button();
            this.m_lsvGroup = new ListView();
            this.m_pnlBottom = new Panel();
            this.m_btnOK = new Button();
            this.m_btnCancel = new Button();

            this.m_pnlTop.Dock = DockStyle.Top;
            this.m_pnlTop.Height = 36;
            this.m_cboFind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboFind.Items.AddRange(new object[] { "编码", "名称", "全部" });
            this.m_cboFind.Location = new Point(8, 7);
            this.m_cboFind.Size = new Size(90, 20);
            this.m_txtQuery.Location = new Point(104, 7);
            this.m_txtQuery.Size = new Size(180, 21);
            this.m_txtQuery.KeyDown += new KeyEventHandler(this.m_txtQuery_KeyDown);
            this.m_btnQuery.Location = new Point(290, 6);
            this.m_btnQuery.Size = new Size(60, 23);
            this.m_btnQuery.Text = "查询";
            this.m_btnQuery.Click += new EventHandler(this.m_btnQuery_Click);
            this.m_pnlTop.Controls.Add(this.m_cboFind);
            this.m_pnlTop.Controls.Add(this.m_txtQuery);
            this.m_pnlTop.Controls.Add(this.m_btnQuery);

            this.m_lsvGroup.Dock = DockStyle.Fill;
            this.m_lsvGroup.View = View.Details;
            this.m_lsvGroup.FullRowSelect = true;
            this.m_lsvGroup.GridLines = true;
            this.m_lsvGroup.HideSelection = false;
            this.m_lsvGroup.MultiSelect = false;
            this.m_lsvGroup.Columns.Add("编码", 80);
            this.m_lsvGroup.Columns.Add("名称", 160);
            this.m_lsvGroup.Columns.Add("备注", 160);
            this.m_lsvGroup.DoubleClick += new EventHandler(this.m_btnOK_Click);

            this.m_pnlBottom.Dock = DockStyle.Bottom;
            this.m_pnlBottom.Height = 36;
            this.m_btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_btnOK.Location = new Point(250, 6);
            this.m_btnOK.Size = new Size(70, 24);
            this.m_btnOK.Text = "确定";
            this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
            this.m_btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_btnCancel.Location = new Point(326, 6);
            this.m_btnCancel.Size = new Size(70, 24);
            this.m_btnCancel.Text = "取消";
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_pnlBottom.Controls.Add(this.m_btnOK);
            this.m_pnlBottom.Controls.Add(this.m_btnCancel);

            this.ClientSize = new Size(404, 400);
            this.Controls.Add(this.m_lsvGroup);
            this.Controls.Add(this.m_pnlTop);
            this.Controls.Add(this.m_pnlBottom);
            this.CancelButton = this.m_btnCancel;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "医嘱类型选择";
            this.Load += new EventHandler(this.frmCpFindOrderClass_Load);
        }

        private void frmCpFindOrderClass_Load(object sender, EventArgs e)
        {
            this.m_cboFind.SelectedIndex = 0;
            m_objController.m_FillListView();
        }

        private void m_btnQuery_Click(object sender, EventArgs e)
        {
            m_objController.m_GetListView();
        }

        private void m_txtQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_objController.m_GetListView();
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            if (this.m_lsvGroup.SelectedItems.Count <= 0)
            {
                return;
            }
            ListViewItem item = this.m_lsvGroup.SelectedItems[0];
            this.OrderClassID = item.Text;
            this.OrderClassName = item.SubItems.Count > 1 ? item.SubItems[1].Text : item.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
