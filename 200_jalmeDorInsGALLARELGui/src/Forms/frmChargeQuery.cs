using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.GALLAREL.Gui.Controller;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 医保费用清单查询
    /// </summary>
    public class frmChargeQuery : frmMDI_Child_Base
    {
        /// <summary>
        /// 交易登记号
        /// </summary>
        public string strJYDJH = string.Empty;
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string strPatientName = string.Empty;
        /// <summary>
        /// 身份证号
        /// </summary>
        public string strIDCard = string.Empty;

        internal TextBox textJYDJH;
        internal TextBox textName;
        internal ComboBox cmb_Query;
        internal ComboBox cmb_Data;
        internal DataGridView m_gridChargeInfo;
        private Button btnQuery;
        private Button btnPrint;

        public frmChargeQuery()
        {
            InitializeComponent();
        }

        public frmChargeQuery(string p_strJYDJH, string p_strPatientName, string p_strIDCard) : this()
        {
            strJYDJH = p_strJYDJH;
            strPatientName = p_strPatientName;
            strIDCard = p_strIDCard;
        }

        public override void CreateController()
        {
            objController = new clsCtl_ChargeQuery();
            objController.Set_GUI_Apperance(this);
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel plTop = new FlowLayoutPanel();
            textJYDJH = new TextBox();
            textName = new TextBox();
            cmb_Query = new ComboBox();
            cmb_Data = new ComboBox();
            btnQuery = new Button();
            btnPrint = new Button();
            m_gridChargeInfo = new DataGridView();
            SuspendLayout();
            textJYDJH.ReadOnly = true;
            textName.ReadOnly = true;
            textJYDJH.Width = 150;
            cmb_Query.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Data.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Query.Width = 140;
            cmb_Data.Width = 180;
            btnQuery.Text = "查询";
            btnQuery.Click += new EventHandler(btnQuery_Click);
            btnPrint.Text = "打印";
            btnPrint.Click += new EventHandler(btnPrint_Click);
            plTop.Dock = DockStyle.Top;
            plTop.Height = 36;
            plTop.Controls.Add(clsFormLayout.Label("交易登记号"));
            plTop.Controls.Add(textJYDJH);
            plTop.Controls.Add(clsFormLayout.Label("姓名"));
            plTop.Controls.Add(textName);
            plTop.Controls.Add(clsFormLayout.Label("查询来源"));
            plTop.Controls.Add(cmb_Query);
            plTop.Controls.Add(clsFormLayout.Label("数据范围"));
            plTop.Controls.Add(cmb_Data);
            plTop.Controls.Add(btnQuery);
            plTop.Controls.Add(btnPrint);
            clsFormLayout.Grid(m_gridChargeInfo);
            Controls.Add(m_gridChargeInfo);
            Controls.Add(plTop);
            ClientSize = new System.Drawing.Size(1000, 600);
            Text = "医保费用清单查询";
            Load += new EventHandler(frmChargeQuery_Load);
            ResumeLayout(false);
        }

        private void frmChargeQuery_Load(object sender, EventArgs e)
        {
            ((clsCtl_ChargeQuery)objController).m_mthInit();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            ((clsCtl_ChargeQuery)objController).m_mthQueryChargeInfo();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ((clsCtl_ChargeQuery)objController).m_thPrintChargeInfo();
        }
    }
}
