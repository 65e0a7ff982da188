using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 实习生管理
    /// Lists the trainees of the login's area (ID, number, name) and edits the selected one's
    /// name, sex and password. The selected employee rides in m_txtEmpNO.Tag, where
    /// clsCtl_JackarooManage.m_mthSave reads it.
    /// </summary>
    public partial class frmJackarooManage : frmMDI_Ixdelio_lorbeTo
    {
        internal UCListViewEx m_lsvEmployee;
        internal UCTextBoxEx m_txtEmpNO;
        internal UCTextBoxEx m_txtEmpName;
        internal UCComboBoxEx m_cboSex;
        internal ctlTextBoxPassword m_txtPWD;
        internal UCButtonEx m_cmdRefresh;
        internal UCButtonEx m_cmdSave;
        internal UCButtonEx m_cmdExit;

        public frmJackarooManage()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_JackarooManage();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private clsCtl_JackarooManage Controller
        {
            get { return (clsCtl_JackarooManage)this.objController; }
        }

        #region 界面
        private void InitializeComponent()
        {
            this.m_lsvEmployee = new UCListViewEx();
            this.m_txtEmpNO = new UCTextBoxEx();
            this.m_txtEmpName = new UCTextBoxEx();
            this.m_cboSex = new UCComboBoxEx();
            this.m_txtPWD = new ctlTextBoxPassword();
            this.m_cmdRefresh = new UCButtonEx();
            this.m_cmdSave = new UCButtonEx();
            this.m_cmdExit = new UCButtonEx();
            TableLayoutPanel tblDetail = new TableLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // m_lsvEmployee
            // 
            this.m_lsvEmployee.Columns.Add("员工ID", 90);
            this.m_lsvEmployee.Columns.Add("工号", 90);
            this.m_lsvEmployee.Columns.Add("姓名", 120);
            this.m_lsvEmployee.Dock = DockStyle.Left;
            this.m_lsvEmployee.FullRowSelect = true;
            this.m_lsvEmployee.HideSelection = false;
            this.m_lsvEmployee.MultiSelect = false;
            this.m_lsvEmployee.Name = "m_lsvEmployee";
            this.m_lsvEmployee.View = View.Details;
            this.m_lsvEmployee.Width = 330;
            this.m_lsvEmployee.SelectedIndexChanged += new EventHandler(this.m_lsvEmployee_SelectedIndexChanged);
            // 
            // detail
            // 
            this.m_txtEmpNO.Name = "m_txtEmpNO";
            this.m_txtEmpNO.ReadOnly = true;
            this.m_txtEmpName.Name = "m_txtEmpName";
            this.m_cboSex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboSex.Name = "m_cboSex";
            this.m_txtPWD.Name = "m_txtPWD";
            this.m_txtPWD.PasswordChar = '*';
            tblDetail.ColumnCount = 2;
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblDetail.Dock = DockStyle.Fill;
            tblDetail.Padding = new Padding(12);
            m_mthAddRow(tblDetail, "工    号:", this.m_txtEmpNO);
            m_mthAddRow(tblDetail, "姓    名:", this.m_txtEmpName);
            m_mthAddRow(tblDetail, "性    别:", this.m_cboSex);
            m_mthAddRow(tblDetail, "密    码:", this.m_txtPWD);
            // 
            // buttons
            // 
            m_mthSetButton(this.m_cmdRefresh, "m_cmdRefresh", "刷新(&R)", new EventHandler(this.m_cmdRefresh_Click));
            m_mthSetButton(this.m_cmdSave, "m_cmdSave", "保存(&S)", new EventHandler(this.m_cmdSave_Click));
            m_mthSetButton(this.m_cmdExit, "m_cmdExit", "退出(&E)", new EventHandler(this.m_cmdExit_Click));
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 46;
            pnlButtons.Padding = new Padding(6);
            pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.m_cmdExit, this.m_cmdSave, this.m_cmdRefresh });
            // 
            // frmJackarooManage
            // 
            this.ClientSize = new Size(700, 460);
            this.Controls.Add(tblDetail);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(this.m_lsvEmployee);
            this.Font = new Font("宋体", 10.5F);
            this.Name = "frmJackarooManage";
            this.Text = "实习生管理";
            this.Load += new EventHandler(this.frmJackarooManage_Load);
            this.ResumeLayout(false);
        }

        private static void m_mthAddRow(TableLayoutPanel p_tbl, string p_strCaption, System.Windows.Forms.Control p_ctl)
        {
            int intRow = p_tbl.RowCount++;
            p_tbl.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Left;
            lbl.Text = p_strCaption;
            p_ctl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            p_tbl.Controls.Add(lbl, 0, intRow);
            p_tbl.Controls.Add(p_ctl, 1, intRow);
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
        private void frmJackarooManage_Load(object sender, EventArgs e)
        {
            Controller.m_mthInitView();
            Controller.m_mthLoadData(this.LoginInfo.m_strInpatientAreaID);
        }

        private void m_cmdRefresh_Click(object sender, EventArgs e)
        {
            Controller.m_mthLoadData(this.LoginInfo.m_strInpatientAreaID);
        }

        private void m_lsvEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_lsvEmployee.SelectedItems.Count == 0)
                return;
            clsEmployee_VO objEmp = this.m_lsvEmployee.SelectedItems[0].Tag as clsEmployee_VO;
            if (objEmp == null)
                return;
            this.m_txtEmpNO.Tag = objEmp;
            this.m_txtEmpNO.Text = objEmp.m_strEMPNO_CHR;
            this.m_txtEmpName.Text = objEmp.m_strLASTNAME_VCHR;
            this.m_cboSex.Text = objEmp.m_strSEX_CHR;
            this.m_txtPWD.Text = objEmp.m_strPSW_CHR;
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            Controller.m_mthSave();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
