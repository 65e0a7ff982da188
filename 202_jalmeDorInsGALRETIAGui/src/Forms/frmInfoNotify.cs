using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// 医保信息查询(frmInfoNotify): no file of the tree held this screen; written plainly from what clsCtl_InfoNotify uses:
    /// the controls and values it reads and sets, one button per action of the controller, the controller's
    /// load on Load.
    /// </summary>
    public class frmInfoNotify : frmMDI_Ixdelio_lorbeTo
    {
        internal jalmeDor.Base.Control.UCComboBoxEx cboJZDJH;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbJSYWH;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbName;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbQueryType;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbType;
        internal System.Windows.Forms.DateTimePicker dtDate;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DataGridView m_gridChargeInfo;
        internal jalmeDor.Base.Control.UCTextBoxEx textCBH;
        internal jalmeDor.Base.Control.UCTextBoxEx txtIDCard;
        internal jalmeDor.Base.Control.UCTextBoxEx txtSNZZH;

        public frmInfoNotify()
        {
            InitializeComponent();
        }

        //创建Controller
        public override void CreateController()
        {
            this.objController = new clsCtl_InfoNotify();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private void frmInfoNotify_Load(object sender, EventArgs e)
        {
            ((clsCtl_InfoNotify)this.objController).m_mthLoad();
        }

        private void btn_m_mthSearchInfo_Click(object sender, EventArgs e)
        {
            ((clsCtl_InfoNotify)this.objController).m_mthSearchInfo();
        }

        private void btn_m_mthQuery_Click(object sender, EventArgs e)
        {
            ((clsCtl_InfoNotify)this.objController).m_mthQuery();
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel pnlInput = new FlowLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.cboJZDJH = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cboJZDJH.Name = "cboJZDJH";
            this.cboJZDJH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "cboJZDJH", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cboJZDJH);
            this.cmbJSYWH = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cmbJSYWH.Name = "cmbJSYWH";
            this.cmbJSYWH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "cmbJSYWH", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cmbJSYWH);
            this.cmbName = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "cmbName", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cmbName);
            this.cmbQueryType = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cmbQueryType.Name = "cmbQueryType";
            this.cmbQueryType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbQueryType.Items.AddRange(new object[] { "病人信息查询", "门诊登记信息查询", "门诊结算信息查询", "住院登记信息查询", "住院接收转诊确认信息查询", "住院登记撤销查询" });
            this.cmbQueryType.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "cmbQueryType", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cmbQueryType);
            this.cmbType = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cmbType.Name = "cmbType";
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] { "门诊", "住院" });
            this.cmbType.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "cmbType", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cmbType);
            this.dtDate = new System.Windows.Forms.DateTimePicker();
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "dtDate", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.dtDate);
            this.label2 = new System.Windows.Forms.Label();
            this.label2.Name = "label2";
            this.label2.Text = "label2";
            this.label2.AutoSize = true;
            pnlInput.Controls.Add(this.label2);
            this.m_gridChargeInfo = new System.Windows.Forms.DataGridView();
            this.m_gridChargeInfo.Name = "m_gridChargeInfo";
            this.m_gridChargeInfo.Dock = DockStyle.Fill;
            this.m_gridChargeInfo.AllowUserToAddRows = false;
            this.m_gridChargeInfo.ReadOnly = false;
            this.textCBH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.textCBH.Name = "textCBH";
            this.textCBH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "textCBH", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.textCBH);
            this.txtIDCard = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "txtIDCard", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtIDCard);
            this.txtSNZZH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtSNZZH.Name = "txtSNZZH";
            this.txtSNZZH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "txtSNZZH", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtSNZZH);
            UCButtonEx btn_m_mthSearchInfo = new UCButtonEx();
            btn_m_mthSearchInfo.Text = "m_mthSearchI";
            btn_m_mthSearchInfo.Size = new Size(110, 28);
            btn_m_mthSearchInfo.Click += new EventHandler(this.btn_m_mthSearchInfo_Click);
            pnlButtons.Controls.Add(btn_m_mthSearchInfo);
            UCButtonEx btn_m_mthQuery = new UCButtonEx();
            btn_m_mthQuery.Text = "m_mthQuery";
            btn_m_mthQuery.Size = new Size(110, 28);
            btn_m_mthQuery.Click += new EventHandler(this.btn_m_mthQuery_Click);
            pnlButtons.Controls.Add(btn_m_mthQuery);
            pnlInput.Dock = DockStyle.Top;
            pnlInput.AutoSize = true;
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.AutoSize = true;
            this.Controls.Add(this.m_gridChargeInfo);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(pnlInput);
            this.ClientSize = new Size(960, 640);
            this.Name = "frmInfoNotify";
            this.Text = "医保信息查询";
            this.Load += new EventHandler(this.frmInfoNotify_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
