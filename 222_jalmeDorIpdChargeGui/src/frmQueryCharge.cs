using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// 费用查询: 临床路径管理(088 clsCtl_CpManager.m_mthAcctQuery)按名字打开它, 传入所选床位病人的登记号, 再设住院号 m_strInpatientNO;
    /// 列出这次住院的费用(项目、数量、单价、金额、状态)与合计, 可按费用状态再查. 它不在树的任何文件中, 也没有控制类以登记号打开
    /// (222 clsCtl_ManageCharge 是医保费用拆分窗 frmManageCharge 的, 病人从查找框来); 按已有的费用查询中间件
    /// (221 clsDcl_Charge.m_lngGetChargeItemFee, 217 clsHISZYNoTransation_Svc) 写成, 控件平铺.
    /// </summary>
    public class frmQueryCharge : frmMDI_Child_Base
    {
        /// <summary>
        /// 住院号, 由调用者在建窗后设
        /// </summary>
        public string m_strInpatientNO = string.Empty;
        internal string m_strRegisterID;
        internal Label m_lblPatient;
        internal ComboBox m_cboStatus;
        internal Button m_btnQuery;
        internal ListView m_lsvCharge;
        internal Label m_lblTotal;

        public frmQueryCharge(string p_strRegisterID)
        {
            m_strRegisterID = p_strRegisterID == null ? "" : p_strRegisterID.Trim();
            InitializeComponent();
        }

        public override void CreateController()
        {
            base.objController = new clsCtl_QueryCharge();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_QueryCharge Controller
        {
            get { return (clsCtl_QueryCharge)objController; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.m_lblPatient = new Label { Location = new Point(20, 20), Size = new Size(740, 20) };
            this.Controls.Add(new Label { Text = "费用状态:", Location = new Point(20, 53), Size = new Size(80, 20) });
            this.m_cboStatus = new ComboBox { Location = new Point(105, 50), Size = new Size(160, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            this.m_cboStatus.Items.AddRange(clsCtl_QueryCharge.s_strStatusItems);
            this.m_cboStatus.SelectedIndex = 0;
            this.m_btnQuery = new Button { Text = "查询(&Q)", Location = new Point(275, 47), Size = new Size(90, 28) };
            this.m_lsvCharge = new ListView { Location = new Point(20, 85), Size = new Size(740, 330), View = View.Details, FullRowSelect = true, GridLines = true };
            this.m_lsvCharge.Columns.Add("费用日期", 100);
            this.m_lsvCharge.Columns.Add("项目", 220);
            this.m_lsvCharge.Columns.Add("数量", 80, HorizontalAlignment.Right);
            this.m_lsvCharge.Columns.Add("单位", 60);
            this.m_lsvCharge.Columns.Add("单价", 90, HorizontalAlignment.Right);
            this.m_lsvCharge.Columns.Add("金额", 100, HorizontalAlignment.Right);
            this.m_lsvCharge.Columns.Add("状态", 70);
            this.m_lblTotal = new Label { Location = new Point(20, 425), Size = new Size(740, 20) };
            this.m_btnQuery.Click += new EventHandler(this.m_btnQuery_Click);
            this.Load += new EventHandler(this.frmQueryCharge_Load);
            this.Controls.AddRange(new Control[] { this.m_lblPatient, this.m_cboStatus, this.m_btnQuery, this.m_lsvCharge, this.m_lblTotal });
            this.ClientSize = new Size(780, 460);
            this.Text = "费用查询";
            this.ResumeLayout(false);
        }

        private void frmQueryCharge_Load(object sender, EventArgs e)
        {
            Controller.m_mthShowPatient();
            Controller.m_mthQuery();
        }

        private void m_btnQuery_Click(object sender, EventArgs e)
        {
            Controller.m_mthQuery();
        }
    }
}
