using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// 医保登记变更(frmYBChangeRegister): no file of the tree held this screen; written plainly from what clsCtl_YBChangeRegister uses:
    /// the controls and values it reads and sets, one button per action of the controller, the controller's
    /// load on Load.
    /// </summary>
    public class frmYBChangeRegister : frmMDI_Ixdelio_lorbeTo
    {
        internal jalmeDor.Base.Control.UCComboBoxEx cmbCYZG;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbQK;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtDiagnsis;
        internal jalmeDor.Base.Control.UCTextBoxEx txtName;
        internal jalmeDor.Base.Control.UCTextBoxEx txtRYZDGJDM;
        internal jalmeDor.Base.Control.UCTextBoxEx txtSFZH;
        internal jalmeDor.Base.Control.UCTextBoxEx txtZWYY;
        internal jalmeDor.Base.Control.UCTextBoxEx txtZYH;

        #region 变量区
        public jalmeDor.Ins.ValueObject.clsGALRIRAZydj_VO GALRIRAVo = new jalmeDor.Ins.ValueObject.clsGALRIRAZydj_VO();
        public jalmeDor.Ipd.ValueObject.clsBihPatient_VO PatientVO = new jalmeDor.Ipd.ValueObject.clsBihPatient_VO();
        public string strCBH = string.Empty;
        public string strJYDJH = string.Empty;
        public string strRegisterId = string.Empty;
        #endregion

        public frmYBChangeRegister()
        {
            InitializeComponent();
        }

        //创建Controller
        public override void CreateController()
        {
            this.objController = new clsCtl_YBChangeRegister();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private void frmYBChangeRegister_Load(object sender, EventArgs e)
        {
            ((clsCtl_YBChangeRegister)this.objController).m_mthInit();
        }

        private void btn_m_mthChangeReg_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBChangeRegister)this.objController).m_mthChangeReg();
        }

        private void btn_m_mthTurnOutReg_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBChangeRegister)this.objController).m_mthTurnOutReg();
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel pnlInput = new FlowLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.cmbCYZG = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cmbCYZG.Name = "cmbCYZG";
            this.cmbCYZG.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCYZG.Items.AddRange(new object[] { "治愈", "好转", "未愈", "死亡", "其他" });
            this.cmbCYZG.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "cmbCYZG", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cmbCYZG);
            this.cmbQK = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cmbQK.Name = "cmbQK";
            this.cmbQK.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbQK.Items.AddRange(new object[] { "危", "急", "一般" });
            this.cmbQK.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "cmbQK", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cmbQK);
            this.txtDiagnsis = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtDiagnsis.Name = "txtDiagnsis";
            this.txtDiagnsis.Size = new Size(200, 23);
            pnlInput.Controls.Add(new Label() { Text = "txtDiagnsis", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtDiagnsis);
            this.txtName = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "txtName", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtName);
            this.txtRYZDGJDM = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtRYZDGJDM.Name = "txtRYZDGJDM";
            this.txtRYZDGJDM.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "txtRYZDGJDM", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtRYZDGJDM);
            this.txtSFZH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtSFZH.Name = "txtSFZH";
            this.txtSFZH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "txtSFZH", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtSFZH);
            this.txtZWYY = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtZWYY.Name = "txtZWYY";
            this.txtZWYY.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "txtZWYY", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtZWYY);
            this.txtZYH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtZYH.Name = "txtZYH";
            this.txtZYH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "txtZYH", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtZYH);
            UCButtonEx btn_m_mthChangeReg = new UCButtonEx();
            btn_m_mthChangeReg.Text = "m_mthChangeR";
            btn_m_mthChangeReg.Size = new Size(110, 28);
            btn_m_mthChangeReg.Click += new EventHandler(this.btn_m_mthChangeReg_Click);
            pnlButtons.Controls.Add(btn_m_mthChangeReg);
            UCButtonEx btn_m_mthTurnOutReg = new UCButtonEx();
            btn_m_mthTurnOutReg.Text = "m_mthTurnOut";
            btn_m_mthTurnOutReg.Size = new Size(110, 28);
            btn_m_mthTurnOutReg.Click += new EventHandler(this.btn_m_mthTurnOutReg_Click);
            pnlButtons.Controls.Add(btn_m_mthTurnOutReg);
            pnlInput.Dock = DockStyle.Top;
            pnlInput.AutoSize = true;
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.AutoSize = true;
            this.Controls.Add(pnlButtons);
            this.Controls.Add(pnlInput);
            this.ClientSize = new Size(960, 640);
            this.Name = "frmYBChangeRegister";
            this.Text = "医保登记变更";
            this.Load += new EventHandler(this.frmYBChangeRegister_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
