using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.GALLAREL.Gui.Controller;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 医疗费用疑点申诉：查业务数据，选中一条取疑点，选中疑点填写反馈后申诉
    /// </summary>
    public class frmCostAppeal : frmMDI_Child_Base
    {
        internal DateTimePicker m_timeStart;
        internal DateTimePicker m_timeStop;
        internal ComboBox m_cmbService;
        internal ComboBox m_cmbInsurance;
        internal DataGridView m_gridBussiness;
        internal DataGridView m_gridDoubt;
        internal TextBox m_textFeedback;
        private Button btnQuery;
        private Button btnDoubt;
        private Button btnFeedback;

        public frmCostAppeal()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_CostAppeal();
            objController.Set_GUI_Apperance(this);
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel plTop = new FlowLayoutPanel();
            FlowLayoutPanel plBottom = new FlowLayoutPanel();
            SplitContainer split = new SplitContainer();
            m_timeStart = new DateTimePicker();
            m_timeStop = new DateTimePicker();
            m_cmbService = new ComboBox();
            m_cmbInsurance = new ComboBox();
            m_gridBussiness = new DataGridView();
            m_gridDoubt = new DataGridView();
            m_textFeedback = new TextBox();
            btnQuery = new Button();
            btnDoubt = new Button();
            btnFeedback = new Button();
            SuspendLayout();
            m_timeStart.Format = DateTimePickerFormat.Short;
            m_timeStop.Format = DateTimePickerFormat.Short;
            m_timeStart.Width = 110;
            m_timeStop.Width = 110;
            m_cmbService.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cmbInsurance.DropDownStyle = ComboBoxStyle.DropDownList;
            btnQuery.Text = "查询";
            btnQuery.Click += new EventHandler(btnQuery_Click);
            btnDoubt.Text = "疑点";
            btnDoubt.Click += new EventHandler(btnDoubt_Click);
            btnFeedback.Text = "申诉反馈";
            btnFeedback.Width = 90;
            btnFeedback.Click += new EventHandler(btnFeedback_Click);
            m_textFeedback.Width = 600;
            plTop.Dock = DockStyle.Top;
            plTop.Height = 36;
            plTop.Controls.Add(clsFormLayout.Label("业务日期"));
            plTop.Controls.Add(m_timeStart);
            plTop.Controls.Add(clsFormLayout.Label("至"));
            plTop.Controls.Add(m_timeStop);
            plTop.Controls.Add(clsFormLayout.Label("业务类型"));
            plTop.Controls.Add(m_cmbService);
            plTop.Controls.Add(clsFormLayout.Label("险种"));
            plTop.Controls.Add(m_cmbInsurance);
            plTop.Controls.Add(btnQuery);
            plTop.Controls.Add(btnDoubt);
            plBottom.Dock = DockStyle.Bottom;
            plBottom.Height = 36;
            plBottom.Controls.Add(clsFormLayout.Label("反馈内容"));
            plBottom.Controls.Add(m_textFeedback);
            plBottom.Controls.Add(btnFeedback);
            clsFormLayout.Grid(m_gridBussiness);
            clsFormLayout.Grid(m_gridDoubt);
            m_gridBussiness.CellDoubleClick += new DataGridViewCellEventHandler(m_gridBussiness_CellDoubleClick);
            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            split.Panel1.Controls.Add(m_gridBussiness);
            split.Panel2.Controls.Add(m_gridDoubt);
            Controls.Add(split);
            Controls.Add(plBottom);
            Controls.Add(plTop);
            ClientSize = new System.Drawing.Size(1100, 650);
            Text = "医疗费用疑点申诉";
            Load += new EventHandler(frmCostAppeal_Load);
            ResumeLayout(false);
        }

        private void frmCostAppeal_Load(object sender, EventArgs e)
        {
            ((clsCtl_CostAppeal)objController).m_mthInitInfo();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            ((clsCtl_CostAppeal)objController).m_mthGetBussiness();
        }

        private void btnDoubt_Click(object sender, EventArgs e)
        {
            if (m_gridBussiness.SelectedRows.Count > 0)
                ((clsCtl_CostAppeal)objController).m_mthGetDoubt();
        }

        private void m_gridBussiness_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && m_gridBussiness.SelectedRows.Count > 0)
                ((clsCtl_CostAppeal)objController).m_mthGetDoubt();
        }

        private void btnFeedback_Click(object sender, EventArgs e)
        {
            ((clsCtl_CostAppeal)objController).m_mthFeedback();
        }
    }
}
