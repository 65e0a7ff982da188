using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// 预交金(导航图的“预交金”, 菜单 住院基础 / 预交金): 按住院号找到在院病人, 列出他的预交金单与余额, 输入金额、支付方式与收据号后交款.
    /// 导航图 (044 frmNavegate) 按名字打开它, 它不在树的任何文件中; 按已有的预交金中间件 (238 m_lngAddNewPrePay, 217 的预交金查询) 写成, 控件平铺.
    /// </summary>
    public class frmPrePay : frmMDI_Child_Base
    {
        internal TextBox m_txtInpatientID;
        internal Button m_btnFind;
        internal Label m_lblPatient;
        internal ListView m_lsvPrePay;
        internal Label m_lblBalance;
        internal TextBox m_txtMoney;
        internal ComboBox m_cboCuyCate;
        internal TextBox m_txtInvoiceNo;
        internal Button m_btnSave;

        public frmPrePay()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            base.objController = new clsCtl_PrePay();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_PrePay Controller
        {
            get { return (clsCtl_PrePay)objController; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Controls.Add(new Label { Text = "住院号:", Location = new Point(20, 23), Size = new Size(80, 20) });
            this.m_txtInpatientID = new TextBox { Location = new Point(105, 20), Size = new Size(160, 21) };
            this.m_btnFind = new Button { Text = "查找(&F)", Location = new Point(275, 17), Size = new Size(80, 27) };
            this.m_lblPatient = new Label { Location = new Point(20, 55), Size = new Size(640, 20) };
            this.m_lsvPrePay = new ListView { Location = new Point(20, 80), Size = new Size(640, 200), View = View.Details, FullRowSelect = true, GridLines = true };
            this.m_lsvPrePay.Columns.Add("收据号", 110);
            this.m_lsvPrePay.Columns.Add("金额", 90, HorizontalAlignment.Right);
            this.m_lsvPrePay.Columns.Add("支付方式", 80);
            this.m_lsvPrePay.Columns.Add("交款时间", 150);
            this.m_lsvPrePay.Columns.Add("状态", 80);
            this.m_lsvPrePay.Columns.Add("预交金ID", 110);
            this.m_lblBalance = new Label { Location = new Point(20, 288), Size = new Size(640, 20) };
            string[] strLabels = { "金额:", "支付方式:", "收据号:" };
            for (int i = 0; i < strLabels.Length; i++)
            {
                this.Controls.Add(new Label { Text = strLabels[i], Location = new Point(20, 323 + i * 34), Size = new Size(80, 20) });
            }
            this.m_txtMoney = new TextBox { Location = new Point(105, 320), Size = new Size(160, 21) };
            this.m_cboCuyCate = new ComboBox { Location = new Point(105, 354), Size = new Size(160, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            this.m_cboCuyCate.Items.AddRange(new object[] { "现金", "支票", "银行卡", "汇款", "其他" });
            this.m_cboCuyCate.SelectedIndex = 0;
            this.m_txtInvoiceNo = new TextBox { Location = new Point(105, 388), Size = new Size(160, 21) };
            this.m_btnSave = new Button { Text = "交款(&S)", Location = new Point(105, 425), Size = new Size(90, 28), Enabled = false };
            this.m_btnFind.Click += new EventHandler(this.m_btnFind_Click);
            this.m_txtInpatientID.KeyDown += new KeyEventHandler(this.m_txtInpatientID_KeyDown);
            this.m_btnSave.Click += new EventHandler(this.m_btnSave_Click);
            this.Controls.AddRange(new Control[] { this.m_txtInpatientID, this.m_btnFind, this.m_lblPatient, this.m_lsvPrePay, this.m_lblBalance,
                this.m_txtMoney, this.m_cboCuyCate, this.m_txtInvoiceNo, this.m_btnSave });
            this.ClientSize = new Size(680, 470);
            this.Text = "预交金";
            this.ResumeLayout(false);
        }

        private void m_txtInpatientID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Controller.m_mthFind();
            }
        }

        private void m_btnFind_Click(object sender, EventArgs e)
        {
            Controller.m_mthFind();
        }

        private void m_btnSave_Click(object sender, EventArgs e)
        {
            Controller.m_mthSave();
        }
    }
}
