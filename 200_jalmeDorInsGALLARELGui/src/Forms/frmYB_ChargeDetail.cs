using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 医保结算明细：预结算、结算与撤销结算
    /// </summary>
    public class frmYB_ChargeDetail : frmMDI_Ixdelio_lorbeTo
    {
        /// <summary>
        /// 交易登记号
        /// </summary>
        public string m_strJYDJH = string.Empty;
        /// <summary>
        /// 登记号
        /// </summary>
        public string m_strRegisteid = string.Empty;
        /// <summary>
        /// 总费用
        /// </summary>
        public decimal m_decZFY = 0;
        /// <summary>
        /// 总费用（预结算写这个名字，结算与撤销写 m_decZFY：同一个值）
        /// </summary>
        public decimal M_decZFY
        {
            get { return m_decZFY; }
            set { m_decZFY = value; }
        }
        /// <summary>
        /// 统筹支付
        /// </summary>
        public decimal dilMoney = 0;
        /// <summary>
        /// 个人账户支付
        /// </summary>
        public decimal m_decGRZZF = 0;

        internal TextBox txt_akc264;
        internal TextBox txt_bka832;
        internal TextBox txt_bka831;
        internal TextBox txt_cash_pay;
        internal TextBox txt_bka825;
        internal TextBox txt_bka826;
        internal TextBox txt_aka151;
        internal TextBox txt_bka838;
        internal TextBox txt_akb067;
        internal TextBox txt_akb066;
        internal TextBox txt_bka821;
        internal TextBox txt_bka839;
        internal TextBox txt_ake039;
        internal TextBox txt_ake035;
        internal TextBox txt_ake026;
        internal TextBox txt_ake029;
        internal TextBox txt_bka841;
        internal TextBox txt_bka842;
        internal TextBox txt_bka840;
        internal Button btnOK;
        private Button btnTest;
        private Button btnClose;

        public frmYB_ChargeDetail()
        {
            InitializeComponent();
        }

        public frmYB_ChargeDetail(string p_strRegisteid, string p_strJYDJH) : this()
        {
            m_strRegisteid = p_strRegisteid;
            m_strJYDJH = p_strJYDJH;
        }

        public override void CreateController()
        {
            objController = new clsCtl_ChargeDetailController();
            objController.Set_GUI_ApperanceEx(this);
        }

        /// <summary>
        /// 在界面线程上执行
        /// </summary>
        public void RequireUIThread(Action p_actWork)
        {
            if (InvokeRequired)
                Invoke(p_actWork);
            else
                p_actWork();
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel plMoney = new FlowLayoutPanel();
            FlowLayoutPanel plButton = new FlowLayoutPanel();
            txt_akc264 = new TextBox();
            txt_bka832 = new TextBox();
            txt_bka831 = new TextBox();
            txt_cash_pay = new TextBox();
            txt_bka825 = new TextBox();
            txt_bka826 = new TextBox();
            txt_aka151 = new TextBox();
            txt_bka838 = new TextBox();
            txt_akb067 = new TextBox();
            txt_akb066 = new TextBox();
            txt_bka821 = new TextBox();
            txt_bka839 = new TextBox();
            txt_ake039 = new TextBox();
            txt_ake035 = new TextBox();
            txt_ake026 = new TextBox();
            txt_ake029 = new TextBox();
            txt_bka841 = new TextBox();
            txt_bka842 = new TextBox();
            txt_bka840 = new TextBox();
            btnOK = new Button();
            btnTest = new Button();
            btnClose = new Button();
            SuspendLayout();
            plMoney.Dock = DockStyle.Fill;
            m_mthAddBox(plMoney, "总费用", txt_akc264);
            m_mthAddBox(plMoney, "统筹支付", txt_bka832);
            m_mthAddBox(plMoney, "个人自付", txt_bka831);
            m_mthAddBox(plMoney, "现金支付", txt_cash_pay);
            m_mthAddBox(plMoney, "医疗救助", txt_bka825);
            m_mthAddBox(plMoney, "药品费", txt_bka826);
            m_mthAddBox(plMoney, "诊疗费", txt_aka151);
            m_mthAddBox(plMoney, "床位费", txt_bka838);
            m_mthAddBox(plMoney, "检查费", txt_akb067);
            m_mthAddBox(plMoney, "基金支付", txt_akb066);
            m_mthAddBox(plMoney, "起付线", txt_bka821);
            m_mthAddBox(plMoney, "医疗服务项目费", txt_bka839);
            m_mthAddBox(plMoney, "药品费报销", txt_ake039);
            m_mthAddBox(plMoney, "诊疗费报销", txt_ake035);
            m_mthAddBox(plMoney, "床位费报销", txt_ake026);
            m_mthAddBox(plMoney, "检查费报销", txt_ake029);
            m_mthAddBox(plMoney, "医疗服务项目报销", txt_bka841);
            m_mthAddBox(plMoney, "交易网点编号", txt_bka842);
            m_mthAddBox(plMoney, "交易结算号", txt_bka840);
            btnTest.Text = "预结算";
            btnTest.Click += new EventHandler(btnTest_Click);
            btnOK.Text = "结算";
            btnOK.Width = 90;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnClose.Text = "关闭";
            btnClose.Click += new EventHandler(btnClose_Click);
            plButton.Dock = DockStyle.Bottom;
            plButton.Height = 40;
            plButton.FlowDirection = FlowDirection.RightToLeft;
            plButton.Controls.Add(btnClose);
            plButton.Controls.Add(btnOK);
            plButton.Controls.Add(btnTest);
            Controls.Add(plMoney);
            Controls.Add(plButton);
            ClientSize = new System.Drawing.Size(760, 420);
            Text = "医保结算";
            ResumeLayout(false);
        }

        private static void m_mthAddBox(FlowLayoutPanel p_pl, string p_strLabel, TextBox p_txt)
        {
            Label lbl = clsFormLayout.Label(p_strLabel);
            lbl.AutoSize = false;
            lbl.Width = 110;
            p_txt.ReadOnly = true;
            p_txt.Width = 120;
            p_pl.Controls.Add(lbl);
            p_pl.Controls.Add(p_txt);
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            ((clsCtl_ChargeDetailController)objController).m_mthTestCharge();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // 按钮文字表示当前可做的操作：结算 或 取消结算
            if (btnOK.Text == "结算")
                ((clsCtl_ChargeDetailController)objController).m_mthYbCharge();
            else
                ((clsCtl_ChargeDetailController)objController).m_mthUndoInpPay();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
