using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 医嘱核对: 护士列出病区中医生已提交的医嘱, 勾选后审核(之后可执行)或填写原因退回给医生; 或列出医生停止的医嘱, 审核停止.
    /// 首页导航的 医嘱核对 按钮按本类名打开; 界面由其控制类 clsCtl_OrderNurseConfirm 与 clsDcl_OrderNurseConfirm 的调用写成
    /// </summary>
    public class frmOrderNurseConfirm : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal ComboBox m_cboArea;
        internal ComboBox m_cboState;
        internal DataGridView m_dtvOrder;
        internal TextBox m_txtBackReason;
        internal Button m_cmdRefresh;
        internal Button m_cmdConfirm;
        internal Button m_cmdBack;
        internal Label m_lblCount;

        public frmOrderNurseConfirm()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_OrderNurseConfirm();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_OrderNurseConfirm Controller
        {
            get { return (clsCtl_OrderNurseConfirm)this.objController; }
        }

        private void InitializeComponent()
        {
            Panel pnlTop = new Panel();
            Label lblArea = new Label();
            Label lblReason = new Label();
            m_cboArea = new ComboBox();
            m_cboState = new ComboBox();
            m_txtBackReason = new TextBox();
            m_cmdRefresh = new Button();
            m_cmdConfirm = new Button();
            m_cmdBack = new Button();
            m_lblCount = new Label();
            m_dtvOrder = new DataGridView();

            lblArea.Text = "病区";
            lblArea.Location = new Point(8, 12);
            lblArea.Size = new Size(36, 20);
            m_cboArea.Name = "m_cboArea";
            m_cboArea.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cboArea.Location = new Point(46, 8);
            m_cboArea.Size = new Size(160, 22);
            m_cboArea.SelectedIndexChanged += new EventHandler(m_cboArea_SelectedIndexChanged);
            m_cboState.Name = "m_cboState";
            m_cboState.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cboState.Items.AddRange(new object[] { "待审核医嘱", "待审核停止" });
            m_cboState.SelectedIndex = 0;
            m_cboState.Location = new Point(46, 44);
            m_cboState.Size = new Size(160, 22);
            m_cboState.SelectedIndexChanged += new EventHandler(m_cboArea_SelectedIndexChanged);
            m_cmdRefresh.Name = "m_cmdRefresh";
            m_cmdRefresh.Text = "刷新(&R)";
            m_cmdRefresh.Location = new Point(216, 6);
            m_cmdRefresh.Size = new Size(80, 26);
            m_cmdRefresh.Click += new EventHandler(m_cmdRefresh_Click);
            m_cmdConfirm.Name = "m_cmdConfirm";
            m_cmdConfirm.Text = "审核(&S)";
            m_cmdConfirm.Location = new Point(300, 6);
            m_cmdConfirm.Size = new Size(80, 26);
            m_cmdConfirm.Click += new EventHandler(m_cmdConfirm_Click);
            lblReason.Text = "退回原因";
            lblReason.Location = new Point(392, 12);
            lblReason.Size = new Size(60, 20);
            m_txtBackReason.Name = "m_txtBackReason";
            m_txtBackReason.Location = new Point(454, 8);
            m_txtBackReason.Size = new Size(180, 22);
            m_cmdBack.Name = "m_cmdBack";
            m_cmdBack.Text = "退回(&B)";
            m_cmdBack.Location = new Point(640, 6);
            m_cmdBack.Size = new Size(80, 26);
            m_cmdBack.Click += new EventHandler(m_cmdBack_Click);
            m_lblCount.Location = new Point(730, 12);
            m_lblCount.Size = new Size(160, 20);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 74;
            pnlTop.Controls.AddRange(new Control[] { lblArea, m_cboArea, m_cboState, m_cmdRefresh, m_cmdConfirm, lblReason, m_txtBackReason, m_cmdBack, m_lblCount });

            m_dtvOrder.Name = "m_dtvOrder";
            m_dtvOrder.Dock = DockStyle.Fill;
            m_dtvOrder.AllowUserToAddRows = false;
            m_dtvOrder.AllowUserToDeleteRows = false;
            m_dtvOrder.RowHeadersVisible = false;
            m_dtvOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dtvOrder.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "colSelect", HeaderText = "选", Width = 30 });
            string[][] strColumns = new string[][] {
                new string[] { "colBed", "床号", "50" }, new string[] { "colPatient", "姓名", "70" }, new string[] { "colType", "类型", "50" },
                new string[] { "colName", "医嘱", "180" }, new string[] { "colDosage", "剂量", "70" }, new string[] { "colFreq", "频率", "80" },
                new string[] { "colUsage", "用法", "60" }, new string[] { "colGet", "领量", "60" }, new string[] { "colMoney", "金额", "60" },
                new string[] { "colDoctor", "开单医生", "70" }, new string[] { "colPost", "提交时间", "130" } };
            foreach (string[] strColumn in strColumns)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = strColumn[0];
                col.HeaderText = strColumn[1];
                col.Width = int.Parse(strColumn[2]);
                col.ReadOnly = true;
                m_dtvOrder.Columns.Add(col);
            }

            this.Controls.Add(m_dtvOrder);
            this.Controls.Add(pnlTop);
            this.ClientSize = new Size(960, 560);
            this.Name = "frmOrderNurseConfirm";
            this.Text = "医嘱核对";
            this.Load += new EventHandler(frmOrderNurseConfirm_Load);
        }

        private void frmOrderNurseConfirm_Load(object sender, EventArgs e)
        {
            Controller.m_mthInit();
        }

        private void m_cboArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controller.m_mthLoadOrders();
        }

        private void m_cmdRefresh_Click(object sender, EventArgs e)
        {
            Controller.m_mthLoadOrders();
        }

        private void m_cmdConfirm_Click(object sender, EventArgs e)
        {
            Controller.m_mthConfirm();
        }

        private void m_cmdBack_Click(object sender, EventArgs e)
        {
            Controller.m_mthSendBack();
        }
    }
}
