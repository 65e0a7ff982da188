using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// 医保住院结算明细(frmYB_ChargeDetail): no file of the tree held this screen; written plainly from what clsCtl_ChargeDetail uses:
    /// the controls and values it reads and sets, one button per action of the controller, the controller's
    /// load on Load.
    /// </summary>
    public class frmYB_ChargeDetail : frmMDI_Ixdelio_lorbeTo
    {
        internal jalmeDor.Base.Control.UCButtonEx btnOK;
        internal jalmeDor.Base.Control.UCTextBoxEx txtBCYL;
        internal jalmeDor.Base.Control.UCTextBoxEx txtDE;
        internal jalmeDor.Base.Control.UCTextBoxEx txtGWY;
        internal jalmeDor.Base.Control.UCTextBoxEx txtJBYL;
        internal jalmeDor.Base.Control.UCTextBoxEx txtJSH;
        internal jalmeDor.Base.Control.UCTextBoxEx txt_aka151;
        internal jalmeDor.Base.Control.UCTextBoxEx txt_akb066;
        internal jalmeDor.Base.Control.UCTextBoxEx txt_akb067;
        internal jalmeDor.Base.Control.UCTextBoxEx txt_akc264;
        internal jalmeDor.Base.Control.UCTextBoxEx txt_ake029;
        internal jalmeDor.Base.Control.UCTextBoxEx txt_ake035;
        internal jalmeDor.Base.Control.UCTextBoxEx txt_ake039;
        internal jalmeDor.Base.Control.UCTextBoxEx txt_bka821;
        internal jalmeDor.Base.Control.UCTextBoxEx txt_bka825;
        internal jalmeDor.Base.Control.UCTextBoxEx txt_bka826;
        internal jalmeDor.Base.Control.UCTextBoxEx txt_bka838;
        internal jalmeDor.Base.Control.UCTextBoxEx txt_bka839;
        internal jalmeDor.Base.Control.UCTextBoxEx txt_bka841;
        internal jalmeDor.Base.Control.UCTextBoxEx txt_cash_pay;

        #region 变量区
        public string GRSXH = string.Empty;
        public string JYM = string.Empty;
        public string KH = string.Empty;
        public string PSAM = string.Empty;
        public string YBZHYE = string.Empty;
        public decimal m_decGRZZF;
        public decimal m_decZFY;
        public string m_strJSYWH = string.Empty;
        public string m_strJYDJH = string.Empty;
        public string m_strRegisteid = string.Empty;
        public string strInvoiceNO = string.Empty;
        public string strName = string.Empty;
        /// <summary>
        /// 医疗费用总额: 结算时写入 m_decZFY, 读取处写作 M_decZFY, 两名同指一值
        /// </summary>
        public decimal M_decZFY { get { return m_decZFY; } }
        #endregion

        public frmYB_ChargeDetail()
        {
            InitializeComponent();
        }

        //创建Controller
        public override void CreateController()
        {
            this.objController = new clsCtl_ChargeDetail();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private void frmYB_ChargeDetail_Load(object sender, EventArgs e)
        {
        }

        private void btn_m_mthYbCharge_Click(object sender, EventArgs e)
        {
            ((clsCtl_ChargeDetail)this.objController).m_mthYbCharge();
        }

        private void btn_m_mthUndoInpPay_Click(object sender, EventArgs e)
        {
            ((clsCtl_ChargeDetail)this.objController).m_mthUndoInpPay();
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel pnlInput = new FlowLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.btnOK = new jalmeDor.Base.Control.UCButtonEx();
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "结算";
            this.btnOK.Size = new Size(90, 28);
            pnlButtons.Controls.Add(this.btnOK);
            this.txtBCYL = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtBCYL.Name = "txtBCYL";
            this.txtBCYL.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "补充医疗", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtBCYL);
            this.txtDE = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtDE.Name = "txtDE";
            this.txtDE.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "定额", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtDE);
            this.txtGWY = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtGWY.Name = "txtGWY";
            this.txtGWY.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "公务员补助", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtGWY);
            this.txtJBYL = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtJBYL.Name = "txtJBYL";
            this.txtJBYL.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "基本医疗", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtJBYL);
            this.txtJSH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtJSH.Name = "txtJSH";
            this.txtJSH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "结算业务号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtJSH);
            this.txt_aka151 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txt_aka151.Name = "txt_aka151";
            this.txt_aka151.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "现金自付金额", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txt_aka151);
            this.txt_akb066 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txt_akb066.Name = "txt_akb066";
            this.txt_akb066.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "个账自费金额", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txt_akb066);
            this.txt_akb067 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txt_akb067.Name = "txt_akb067";
            this.txt_akb067.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "个账自费", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txt_akb067);
            this.txt_akc264 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txt_akc264.Name = "txt_akc264";
            this.txt_akc264.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "医疗费用总额", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txt_akc264);
            this.txt_ake029 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txt_ake029.Name = "txt_ake029";
            this.txt_ake029.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "门诊统筹支付", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txt_ake029);
            this.txt_ake035 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txt_ake035.Name = "txt_ake035";
            this.txt_ake035.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "公务员统筹支付", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txt_ake035);
            this.txt_ake039 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txt_ake039.Name = "txt_ake039";
            this.txt_ake039.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "统筹支付金额", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txt_ake039);
            this.txt_bka821 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txt_bka821.Name = "txt_bka821";
            this.txt_bka821.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "大病统筹支付", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txt_bka821);
            this.txt_bka825 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txt_bka825.Name = "txt_bka825";
            this.txt_bka825.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "现金自费金额", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txt_bka825);
            this.txt_bka826 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txt_bka826.Name = "txt_bka826";
            this.txt_bka826.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "补充医疗统筹支付", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txt_bka826);
            this.txt_bka838 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txt_bka838.Name = "txt_bka838";
            this.txt_bka838.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "门诊大病统筹支付", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txt_bka838);
            this.txt_bka839 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txt_bka839.Name = "txt_bka839";
            this.txt_bka839.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "门诊大病支付", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txt_bka839);
            this.txt_bka841 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txt_bka841.Name = "txt_bka841";
            this.txt_bka841.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "门诊统筹累计金额", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txt_bka841);
            this.txt_cash_pay = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txt_cash_pay.Name = "txt_cash_pay";
            this.txt_cash_pay.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "个人支付", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txt_cash_pay);
            UCButtonEx btn_m_mthYbCharge = new UCButtonEx();
            btn_m_mthYbCharge.Text = "住院医保结算";
            btn_m_mthYbCharge.Size = new Size(110, 28);
            btn_m_mthYbCharge.Click += new EventHandler(this.btn_m_mthYbCharge_Click);
            pnlButtons.Controls.Add(btn_m_mthYbCharge);
            UCButtonEx btn_m_mthUndoInpPay = new UCButtonEx();
            btn_m_mthUndoInpPay.Text = "取消结算";
            btn_m_mthUndoInpPay.Size = new Size(110, 28);
            btn_m_mthUndoInpPay.Click += new EventHandler(this.btn_m_mthUndoInpPay_Click);
            pnlButtons.Controls.Add(btn_m_mthUndoInpPay);
            pnlInput.Dock = DockStyle.Top;
            pnlInput.AutoSize = true;
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.AutoSize = true;
            this.Controls.Add(pnlButtons);
            this.Controls.Add(pnlInput);
            this.ClientSize = new Size(960, 640);
            this.Name = "frmYB_ChargeDetail";
            this.Text = "医保住院结算明细";
            this.Load += new EventHandler(this.frmYB_ChargeDetail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
