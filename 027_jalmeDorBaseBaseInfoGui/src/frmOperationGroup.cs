using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 专业组维护
    /// Operation (speciality) groups: the list shows name, code, sort and memo; the editor below
    /// adds or modifies the selected group. m_cboFind's index picks the field that the query
    /// searches (0 name, 1 code, 2 sort, 3 memo), as clsCtl_OperationGroup.QueryGroup sends it.
    /// </summary>
    public partial class frmOperationGroup : frmMDI_Ixdelio_lorbeTo
    {
        internal UCComboBoxEx m_cboFind;
        internal UCTextBoxEx m_txtQuery;
        internal UCListViewEx m_lsvGroup;
        internal UCTextBoxEx m_txtGROUPNAME_VCHR;
        internal UCTextBoxEx m_txtUSERCODE_CHR;
        internal UCTextBoxEx m_txtSORT_INT;
        internal UCTextBoxEx m_txtMEMO_VCHR;
        internal UCButtonEx m_cmdQuery;
        internal UCButtonEx m_cmdAdd;
        internal UCButtonEx m_cmdSave;
        internal UCButtonEx m_cmdDelete;
        internal UCButtonEx m_cmdExit;

        public frmOperationGroup()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_OperationGroup();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private clsCtl_OperationGroup Controller
        {
            get { return (clsCtl_OperationGroup)this.objController; }
        }

        #region 界面
        private void InitializeComponent()
        {
            this.m_cboFind = new UCComboBoxEx();
            this.m_txtQuery = new UCTextBoxEx();
            this.m_lsvGroup = new UCListViewEx();
            this.m_txtGROUPNAME_VCHR = new UCTextBoxEx();
            this.m_txtUSERCODE_CHR = new UCTextBoxEx();
            this.m_txtSORT_INT = new UCTextBoxEx();
            this.m_txtMEMO_VCHR = new UCTextBoxEx();
            this.m_cmdQuery = new UCButtonEx();
            this.m_cmdAdd = new UCButtonEx();
            this.m_cmdSave = new UCButtonEx();
            this.m_cmdDelete = new UCButtonEx();
            this.m_cmdExit = new UCButtonEx();
            FlowLayoutPanel pnlQuery = new FlowLayoutPanel();
            TableLayoutPanel tblEdit = new TableLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            Label lblFind = new Label();
            this.SuspendLayout();
            // 
            // query
            // 
            lblFind.AutoSize = true;
            lblFind.Text = "查询:";
            this.m_cboFind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboFind.Items.AddRange(new object[] { "名称", "自编号", "排序", "备注" });
            this.m_cboFind.Name = "m_cboFind";
            this.m_cboFind.SelectedIndex = 0;
            this.m_cboFind.Width = 100;
            this.m_txtQuery.Name = "m_txtQuery";
            this.m_txtQuery.Width = 200;
            m_mthSetButton(this.m_cmdQuery, "m_cmdQuery", "查询(&Q)", new EventHandler(this.m_cmdQuery_Click));
            pnlQuery.Dock = DockStyle.Top;
            pnlQuery.Height = 42;
            pnlQuery.Padding = new Padding(6);
            pnlQuery.Controls.AddRange(new System.Windows.Forms.Control[] { lblFind, this.m_cboFind, this.m_txtQuery, this.m_cmdQuery });
            // 
            // m_lsvGroup
            // 
            this.m_lsvGroup.Columns.Add("名称", 200);
            this.m_lsvGroup.Columns.Add("自编号", 100);
            this.m_lsvGroup.Columns.Add("排序", 60);
            this.m_lsvGroup.Columns.Add("备注", 240);
            this.m_lsvGroup.Dock = DockStyle.Fill;
            this.m_lsvGroup.FullRowSelect = true;
            this.m_lsvGroup.HideSelection = false;
            this.m_lsvGroup.MultiSelect = false;
            this.m_lsvGroup.Name = "m_lsvGroup";
            this.m_lsvGroup.View = View.Details;
            this.m_lsvGroup.SelectedIndexChanged += new EventHandler(this.m_lsvGroup_SelectedIndexChanged);
            // 
            // editor
            // 
            this.m_txtGROUPNAME_VCHR.Name = "m_txtGROUPNAME_VCHR";
            this.m_txtUSERCODE_CHR.Name = "m_txtUSERCODE_CHR";
            this.m_txtSORT_INT.Name = "m_txtSORT_INT";
            this.m_txtMEMO_VCHR.Name = "m_txtMEMO_VCHR";
            tblEdit.ColumnCount = 4;
            tblEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            tblEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            tblEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblEdit.Dock = DockStyle.Bottom;
            tblEdit.Height = 76;
            tblEdit.Padding = new Padding(6);
            m_mthAddCell(tblEdit, "名    称:", this.m_txtGROUPNAME_VCHR, 0, 0);
            m_mthAddCell(tblEdit, "自 编 号:", this.m_txtUSERCODE_CHR, 2, 0);
            m_mthAddCell(tblEdit, "排    序:", this.m_txtSORT_INT, 0, 1);
            m_mthAddCell(tblEdit, "备    注:", this.m_txtMEMO_VCHR, 2, 1);
            // 
            // buttons
            // 
            m_mthSetButton(this.m_cmdAdd, "m_cmdAdd", "新增(&A)", new EventHandler(this.m_cmdAdd_Click));
            m_mthSetButton(this.m_cmdSave, "m_cmdSave", "保存(&S)", new EventHandler(this.m_cmdSave_Click));
            m_mthSetButton(this.m_cmdDelete, "m_cmdDelete", "删除(&D)", new EventHandler(this.m_cmdDelete_Click));
            m_mthSetButton(this.m_cmdExit, "m_cmdExit", "退出(&E)", new EventHandler(this.m_cmdExit_Click));
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 46;
            pnlButtons.Padding = new Padding(6);
            pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.m_cmdExit, this.m_cmdDelete, this.m_cmdSave, this.m_cmdAdd });
            // 
            // frmOperationGroup
            // 
            this.ClientSize = new Size(760, 520);
            this.Controls.Add(this.m_lsvGroup);
            this.Controls.Add(pnlQuery);
            this.Controls.Add(tblEdit);
            this.Controls.Add(pnlButtons);
            this.Font = new Font("宋体", 10.5F);
            this.Name = "frmOperationGroup";
            this.Text = "专业组维护";
            this.Load += new EventHandler(this.frmOperationGroup_Load);
            this.ResumeLayout(false);
        }

        private static void m_mthAddCell(TableLayoutPanel p_tbl, string p_strCaption, System.Windows.Forms.Control p_ctl, int p_intColumn, int p_intRow)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Left;
            lbl.Text = p_strCaption;
            p_ctl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            p_tbl.Controls.Add(lbl, p_intColumn, p_intRow);
            p_tbl.Controls.Add(p_ctl, p_intColumn + 1, p_intRow);
        }

        private static void m_mthSetButton(UCButtonEx p_btn, string p_strName, string p_strText, EventHandler p_evt)
        {
            p_btn.Name = p_strName;
            p_btn.Text = p_strText;
            p_btn.Size = new Size(90, 32);
            p_btn.Click += p_evt;
        }
        #endregion

        #region 事件
        private void frmOperationGroup_Load(object sender, EventArgs e)
        {
            Controller.AddGroupListItem();
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            Controller.QueryGroup();
        }

        private void m_lsvGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controller.setCurrentID();
        }

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            this.m_lsvGroup.SelectedItems.Clear();
            Controller.AddNewItem();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            Controller.Save();
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            Controller.delete();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
