using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// 出院结算(导航图的“出院结算”, 菜单 住院基础 / 出院结算): 按住院号找病人的最近一次住院, 列出未结算费用(按核算分类)、预交金与余额,
    /// 输入发票号后结算(226 clsCharge.m_lngReckoning: 登记结算, 床位空出). 导航图 (044 frmNavegate) 按名字打开它, 它不在树的任何文件中;
    /// 按 221 clsDcl_Charge 的结算调用写成, 控件平铺.
    /// </summary>
    public class frmLeaveCharge : frmMDI_Child_Base
    {
        internal TextBox m_txtInpatientID;
        internal Button m_btnFind;
        internal Label m_lblPatient;
        internal ListView m_lsvCategory;
        internal ListView m_lsvPrePay;
        internal Label m_lblBalance;
        internal TextBox m_txtInvoiceNo;
        internal Button m_btnSettle;
        internal Label m_lblResult;

        public frmLeaveCharge()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            base.objController = new clsCtl_LeaveCharge();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_LeaveCharge Controller
        {
            get { return (clsCtl_LeaveCharge)objController; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Controls.Add(new Label { Text = "住院号:", Location = new Point(20, 23), Size = new Size(80, 20) });
            this.m_txtInpatientID = new TextBox { Location = new Point(105, 20), Size = new Size(160, 21) };
            this.m_btnFind = new Button { Text = "查找(&F)", Location = new Point(275, 17), Size = new Size(90, 28) };
            this.m_lblPatient = new Label { Location = new Point(20, 55), Size = new Size(640, 20) };
            this.m_lsvCategory = new ListView { Location = new Point(20, 80), Size = new Size(300, 200), View = View.Details, FullRowSelect = true, GridLines = true };
            this.m_lsvCategory.Columns.Add("费用分类", 170);
            this.m_lsvCategory.Columns.Add("金额", 110);
            this.m_lsvPrePay = new ListView { Location = new Point(330, 80), Size = new Size(430, 200), View = View.Details, FullRowSelect = true, GridLines = true };
            this.m_lsvPrePay.Columns.Add("预交收据号", 110);
            this.m_lsvPrePay.Columns.Add("金额", 90);
            this.m_lsvPrePay.Columns.Add("交款时间", 140);
            this.m_lsvPrePay.Columns.Add("状态", 70);
            this.m_lblBalance = new Label { Location = new Point(20, 290), Size = new Size(740, 20) };
            this.Controls.Add(new Label { Text = "发票号:", Location = new Point(20, 323), Size = new Size(80, 20) });
            this.m_txtInvoiceNo = new TextBox { Location = new Point(105, 320), Size = new Size(160, 21) };
            this.m_btnSettle = new Button { Text = "结算(&S)", Location = new Point(275, 317), Size = new Size(90, 28), Enabled = false };
            this.m_lblResult = new Label { Location = new Point(20, 360), Size = new Size(740, 40) };
            this.m_btnFind.Click += new EventHandler(this.m_btnFind_Click);
            this.m_btnSettle.Click += new EventHandler(this.m_btnSettle_Click);
            this.m_txtInpatientID.KeyDown += new KeyEventHandler(this.m_txtInpatientID_KeyDown);
            this.Controls.AddRange(new Control[] { this.m_txtInpatientID, this.m_btnFind, this.m_lblPatient, this.m_lsvCategory, this.m_lsvPrePay,
                this.m_lblBalance, this.m_txtInvoiceNo, this.m_btnSettle, this.m_lblResult });
            this.ClientSize = new Size(780, 410);
            this.Text = "出院结算";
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

        private void m_btnSettle_Click(object sender, EventArgs e)
        {
            Controller.m_mthSettle();
        }
    }
}
