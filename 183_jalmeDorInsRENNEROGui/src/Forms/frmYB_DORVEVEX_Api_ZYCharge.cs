using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 商保住院结算: 显示住院医保登记, 选出院转归与出院诊断, 费用上传/撤销上传, 试算/结算/撤销结算, 修改登记.
    /// 由 clsCtl_Api_ZYChargeController 驱动; strRegisterId 为住院登记ID, dtChargeFeeDetail 为待上传的费用明细.
    /// </summary>
    public class frmYB_DORVEVEX_Api_ZYCharge : frmMDI_Ixdelio_lorbeTo
    {
        public string strRegisterId = string.Empty;
        public string strCyICDCode = string.Empty;
        public DataTable dtChargeFeeDetail;
        public bool m_blnYBFlag = false;

        internal TextBox txtZYH;
        internal TextBox txtName;
        internal TextBox txtIDCard;
        internal TextBox txtJYDJH;
        internal TextBox txtQJCS;
        internal TextBox txtQJCGCS;
        internal TextBox txtCYICD_dec;
        internal TextBox txtRemark;
        internal ComboBox cboCYZGQK;

        public frmYB_DORVEVEX_Api_ZYCharge()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_Api_ZYChargeController();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private clsCtl_Api_ZYChargeController m_objCtl
        {
            get { return (clsCtl_Api_ZYChargeController)this.objController; }
        }

        private void InitializeComponent()
        {
            txtZYH = new TextBox();
            txtName = new TextBox();
            txtIDCard = new TextBox();
            txtJYDJH = new TextBox();
            txtQJCS = new TextBox();
            txtQJCGCS = new TextBox();
            txtCYICD_dec = new TextBox();
            txtRemark = new TextBox();
            cboCYZGQK = new ComboBox();
            cboCYZGQK.DropDownStyle = ComboBoxStyle.DropDownList;
            txtZYH.ReadOnly = true;
            txtName.ReadOnly = true;
            txtIDCard.ReadOnly = true;
            txtJYDJH.ReadOnly = true;
            txtCYICD_dec.ReadOnly = true;

            FlowLayoutPanel pnlInfo = clsFormLayout.Panel(DockStyle.Fill, 0);
            clsFormLayout.Add(pnlInfo, "住院号", txtZYH, 110);
            clsFormLayout.Add(pnlInfo, "姓名", txtName, 90);
            clsFormLayout.Add(pnlInfo, "身份证号", txtIDCard, 160);
            clsFormLayout.Add(pnlInfo, "就医登记号", txtJYDJH, 140);
            clsFormLayout.Add(pnlInfo, "抢救次数", txtQJCS, 50);
            clsFormLayout.Add(pnlInfo, "抢救成功次数", txtQJCGCS, 50);
            clsFormLayout.Add(pnlInfo, "出院转归", cboCYZGQK, 100);
            clsFormLayout.Add(pnlInfo, "出院诊断", txtCYICD_dec, 260);
            pnlInfo.Controls.Add(clsFormLayout.Button("选诊断", new EventHandler(btnSelectICD_Click)));
            clsFormLayout.Add(pnlInfo, "备注", txtRemark, 300);

            FlowLayoutPanel pnlButtons = clsFormLayout.Panel(DockStyle.Bottom, 36);
            pnlButtons.Controls.Add(clsFormLayout.Button("费用上传", new EventHandler(btnUpload_Click)));
            pnlButtons.Controls.Add(clsFormLayout.Button("撤销上传", new EventHandler(btnUndoUpload_Click)));
            pnlButtons.Controls.Add(clsFormLayout.Button("试算", new EventHandler(btnTestCharge_Click)));
            pnlButtons.Controls.Add(clsFormLayout.Button("结算", new EventHandler(btnCharge_Click)));
            pnlButtons.Controls.Add(clsFormLayout.Button("撤销结算", new EventHandler(btnUndoCharge_Click)));
            pnlButtons.Controls.Add(clsFormLayout.Button("修改登记", new EventHandler(btnModifyRegister_Click)));
            pnlButtons.Controls.Add(clsFormLayout.Button("关闭", new EventHandler(btnClose_Click)));

            this.Controls.Add(pnlInfo);
            this.Controls.Add(pnlButtons);
            this.ClientSize = new System.Drawing.Size(820, 260);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(frm_Load);
            this.Text = "商保住院结算";
        }

        private void frm_Load(object sender, EventArgs e)
        {
            m_objCtl.m_mthInit();
        }

        private void btnSelectICD_Click(object sender, EventArgs e) { m_objCtl.m_mthSelectCYZDICD(); }
        private void btnUpload_Click(object sender, EventArgs e) { m_objCtl.m_mthUpload(); }
        private void btnUndoUpload_Click(object sender, EventArgs e) { m_objCtl.m_mthUndoUpload(); }
        private void btnTestCharge_Click(object sender, EventArgs e) { m_objCtl.m_mthYBTestCharge(); }
        private void btnCharge_Click(object sender, EventArgs e) { m_objCtl.m_mthYBCharge(); }
        private void btnUndoCharge_Click(object sender, EventArgs e) { m_objCtl.m_mthUndoYBCharege(); }
        private void btnModifyRegister_Click(object sender, EventArgs e) { m_objCtl.m_mthModifyYBRegister(); }
        private void btnClose_Click(object sender, EventArgs e) { this.Close(); }
    }
}
