using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.GALLAREL.Gui.Controller;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 医保业务信息查询
    /// </summary>
    public class frmBusinessInfo : frmMDI_Child_Base
    {
        internal ComboBox cmbType;
        internal TextBox m_txtTypeValue;
        internal ComboBox cmbBusType;
        internal ComboBox cmbPayFlag;
        internal DateTimePicker m_timeStart;
        internal DateTimePicker m_timeStop;
        internal DataGridView dataGridView1;
        private Button btnQuery;

        public frmBusinessInfo()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_BusinessInfo();
            objController.Set_GUI_Apperance(this);
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel plTop = new FlowLayoutPanel();
            cmbType = new ComboBox();
            m_txtTypeValue = new TextBox();
            cmbBusType = new ComboBox();
            cmbPayFlag = new ComboBox();
            m_timeStart = new DateTimePicker();
            m_timeStop = new DateTimePicker();
            btnQuery = new Button();
            dataGridView1 = new DataGridView();
            SuspendLayout();
            cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBusType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPayFlag.DropDownStyle = ComboBoxStyle.DropDownList;
            m_timeStart.Format = DateTimePickerFormat.Short;
            m_timeStop.Format = DateTimePickerFormat.Short;
            m_timeStart.Width = 110;
            m_timeStop.Width = 110;
            m_txtTypeValue.Width = 150;
            btnQuery.Text = "查询";
            btnQuery.Click += new EventHandler(btnQuery_Click);
            plTop.Dock = DockStyle.Top;
            plTop.Height = 64;
            plTop.Controls.Add(clsFormLayout.Label("入参类型"));
            plTop.Controls.Add(cmbType);
            plTop.Controls.Add(clsFormLayout.Label("入参值"));
            plTop.Controls.Add(m_txtTypeValue);
            plTop.Controls.Add(clsFormLayout.Label("业务类型"));
            plTop.Controls.Add(cmbBusType);
            plTop.Controls.Add(clsFormLayout.Label("结算标识"));
            plTop.Controls.Add(cmbPayFlag);
            plTop.Controls.Add(clsFormLayout.Label("业务日期"));
            plTop.Controls.Add(m_timeStart);
            plTop.Controls.Add(clsFormLayout.Label("至"));
            plTop.Controls.Add(m_timeStop);
            plTop.Controls.Add(btnQuery);
            clsFormLayout.Grid(dataGridView1);
            Controls.Add(dataGridView1);
            Controls.Add(plTop);
            ClientSize = new System.Drawing.Size(1100, 600);
            Text = "医保业务信息查询";
            Load += new EventHandler(frmBusinessInfo_Load);
            ResumeLayout(false);
        }

        private void frmBusinessInfo_Load(object sender, EventArgs e)
        {
            ((clsCtl_BusinessInfo)objController).m_mthInit();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            ((clsCtl_BusinessInfo)objController).m_mthGetInfo();
        }
    }
}
