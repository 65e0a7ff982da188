using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 医院菜单挂接
    /// Copies menu modules from a source hjalriria (left tree) to a target hjalriria (right tree)
    /// and saves the target's menu. clsCtl_HjalririaMoudle fills the combos and trees below.
    /// </summary>
    public partial class frmHjalririaMoudle : frmMDI_Child_Base
    {
        internal UCComboBoxEx cboSouceHosp;
        internal UCComboBoxEx cboTargeHosp;
        internal UCTextBoxEx txtSearchTargeHosp;
        internal UCTreeViewEx tvAllMoudle;
        internal UCTreeViewEx tvTargetMoudle;
        internal UCButtonEx m_cmdAdd;
        internal UCButtonEx m_cmdRemove;
        internal UCButtonEx m_cmdSave;
        internal UCButtonEx m_cmdExit;

        public frmHjalririaMoudle()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_HjalririaMoudle();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_HjalririaMoudle Controller
        {
            get { return (clsCtl_HjalririaMoudle)this.objController; }
        }

        #region 界面
        private void InitializeComponent()
        {
            this.cboSouceHosp = new UCComboBoxEx();
            this.cboTargeHosp = new UCComboBoxEx();
            this.txtSearchTargeHosp = new UCTextBoxEx();
            this.tvAllMoudle = new UCTreeViewEx();
            this.tvTargetMoudle = new UCTreeViewEx();
            this.m_cmdAdd = new UCButtonEx();
            this.m_cmdRemove = new UCButtonEx();
            this.m_cmdSave = new UCButtonEx();
            this.m_cmdExit = new UCButtonEx();
            TableLayoutPanel tblMain = new TableLayoutPanel();
            FlowLayoutPanel pnlSource = new FlowLayoutPanel();
            FlowLayoutPanel pnlTarget = new FlowLayoutPanel();
            FlowLayoutPanel pnlMiddle = new FlowLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            Label lblSource = new Label();
            Label lblTarget = new Label();
            this.SuspendLayout();
            // 
            // combos
            // 
            lblSource.AutoSize = true;
            lblSource.Text = "源医院:";
            this.cboSouceHosp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSouceHosp.Name = "cboSouceHosp";
            this.cboSouceHosp.Width = 240;
            this.cboSouceHosp.SelectedIndexChanged += new EventHandler(this.cboSouceHosp_SelectedIndexChanged);
            pnlSource.AutoSize = true;
            pnlSource.Dock = DockStyle.Fill;
            pnlSource.Controls.Add(lblSource);
            pnlSource.Controls.Add(this.cboSouceHosp);
            lblTarget.AutoSize = true;
            lblTarget.Text = "目标医院:";
            this.cboTargeHosp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTargeHosp.Name = "cboTargeHosp";
            this.cboTargeHosp.Width = 240;
            this.cboTargeHosp.SelectedIndexChanged += new EventHandler(this.cboTargeHosp_SelectedIndexChanged);
            this.txtSearchTargeHosp.Name = "txtSearchTargeHosp";
            this.txtSearchTargeHosp.Width = 120;
            this.txtSearchTargeHosp.TextChanged += new EventHandler(this.txtSearchTargeHosp_TextChanged);
            pnlTarget.AutoSize = true;
            pnlTarget.Dock = DockStyle.Fill;
            pnlTarget.Controls.Add(lblTarget);
            pnlTarget.Controls.Add(this.cboTargeHosp);
            pnlTarget.Controls.Add(this.txtSearchTargeHosp);
            // 
            // trees
            // 
            this.tvAllMoudle.CheckBoxes = true;
            this.tvAllMoudle.Dock = DockStyle.Fill;
            this.tvAllMoudle.Name = "tvAllMoudle";
            this.tvTargetMoudle.CheckBoxes = true;
            this.tvTargetMoudle.Dock = DockStyle.Fill;
            this.tvTargetMoudle.Name = "tvTargetMoudle";
            m_mthSetButton(this.m_cmdAdd, "m_cmdAdd", "添加 >>", new EventHandler(this.m_cmdAdd_Click));
            m_mthSetButton(this.m_cmdRemove, "m_cmdRemove", "<< 移除", new EventHandler(this.m_cmdRemove_Click));
            pnlMiddle.Dock = DockStyle.Fill;
            pnlMiddle.FlowDirection = FlowDirection.TopDown;
            pnlMiddle.Padding = new Padding(0, 120, 0, 0);
            pnlMiddle.Controls.Add(this.m_cmdAdd);
            pnlMiddle.Controls.Add(this.m_cmdRemove);
            tblMain.ColumnCount = 3;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblMain.RowCount = 2;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.Dock = DockStyle.Fill;
            tblMain.Controls.Add(pnlSource, 0, 0);
            tblMain.Controls.Add(pnlTarget, 2, 0);
            tblMain.Controls.Add(this.tvAllMoudle, 0, 1);
            tblMain.Controls.Add(pnlMiddle, 1, 1);
            tblMain.Controls.Add(this.tvTargetMoudle, 2, 1);
            // 
            // buttons
            // 
            m_mthSetButton(this.m_cmdSave, "m_cmdSave", "保存(&S)", new EventHandler(this.m_cmdSave_Click));
            m_mthSetButton(this.m_cmdExit, "m_cmdExit", "退出(&E)", new EventHandler(this.m_cmdExit_Click));
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 46;
            pnlButtons.Padding = new Padding(6);
            pnlButtons.Controls.Add(this.m_cmdExit);
            pnlButtons.Controls.Add(this.m_cmdSave);
            // 
            // frmHjalririaMoudle
            // 
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(tblMain);
            this.Controls.Add(pnlButtons);
            this.Font = new Font("宋体", 10.5F);
            this.Name = "frmHjalririaMoudle";
            this.Text = "医院菜单挂接";
            this.Load += new EventHandler(this.frmHjalririaMoudle_Load);
            this.ResumeLayout(false);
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
        private void frmHjalririaMoudle_Load(object sender, EventArgs e)
        {
            // The source combo holds the logged-in hjalriria, the target combo every hjalriria.
            Controller.m_mthGetHjalririaList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            Controller.m_mthGetHjalririaList(string.Empty);
        }

        private void cboSouceHosp_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controller.m_mthGetMoudleByHjalriria(1);
        }

        private void cboTargeHosp_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controller.m_mthGetMoudleByHjalriria(2);
        }

        private void txtSearchTargeHosp_TextChanged(object sender, EventArgs e)
        {
            if (this.txtSearchTargeHosp.Text.Trim() == string.Empty)
                Controller.m_mthReBindHjalririaInfo();
            else
                Controller.SearchHjalririaInfo(this.txtSearchTargeHosp.Text.Trim(), this.cboTargeHosp);
        }

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            Controller.m_mthTargetHjalririaAddMoudle();
        }

        private void m_cmdRemove_Click(object sender, EventArgs e)
        {
            Controller.m_mthTargetHjalririaRemoveMoudle();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            Controller.m_mthSaveModule();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
