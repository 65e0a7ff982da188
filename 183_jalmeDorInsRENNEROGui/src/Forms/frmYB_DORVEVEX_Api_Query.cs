using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 医保信息查询: 选接口(累计信息 bizh410004 / 基金使用 bizh410005)、年度或起止日期、险种后查询, 结果列在表格里.
    /// 由 clsCtl_Api_QueryController 驱动.
    /// </summary>
    public class frmYB_DORVEVEX_Api_Query : frmMDI_Child_Base
    {
        public clsYBInterface ybInterface = new clsYBInterface();
        public string m_strInid_id = string.Empty;
        public string m_strbaa027 = string.Empty;

        internal ComboBox cboApiFunction;
        internal ComboBox cboXZBM;
        internal DateTimePicker dateTimePicker1;
        internal DateTimePicker dtpStart;
        internal DateTimePicker dtpEnd;
        internal TextBox txtIndiId;
        internal DataGridView dgvDataDetail;
        private Button btnQuery;

        public frmYB_DORVEVEX_Api_Query()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_Api_QueryController();
            this.objController.Set_GUI_Apperance(this);
        }

        private void InitializeComponent()
        {
            cboApiFunction = new ComboBox();
            cboApiFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            DataTable dtApi = new DataTable();
            dtApi.Columns.Add("code");
            dtApi.Columns.Add("name");
            dtApi.Rows.Add("bizh410004", "累计信息查询");
            dtApi.Rows.Add("bizh410005", "基金使用情况查询");
            cboApiFunction.DisplayMember = "name";
            cboApiFunction.ValueMember = "code";
            cboApiFunction.DataSource = dtApi;

            cboXZBM = new ComboBox();
            cboXZBM.DropDownStyle = ComboBoxStyle.DropDownList;
            DataTable dtXZ = new DataTable();
            dtXZ.Columns.Add("code");
            dtXZ.Columns.Add("name");
            dtXZ.Rows.Add("410", "工伤保险");
            dtXZ.Rows.Add("310", "基本医疗保险");
            dtXZ.Rows.Add("510", "生育保险");
            cboXZBM.DisplayMember = "name";
            cboXZBM.ValueMember = "code";
            cboXZBM.DataSource = dtXZ;

            dateTimePicker1 = new DateTimePicker();
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "yyyy";
            dateTimePicker1.ShowUpDown = true;
            dtpStart = new DateTimePicker();
            dtpStart.Format = DateTimePickerFormat.Short;
            dtpStart.Value = DateTime.Today.AddMonths(-1);
            dtpEnd = new DateTimePicker();
            dtpEnd.Format = DateTimePickerFormat.Short;
            txtIndiId = new TextBox();
            btnQuery = clsFormLayout.Button("查询", new EventHandler(btnQuery_Click));
            dgvDataDetail = new DataGridView();
            clsFormLayout.Grid(dgvDataDetail);

            FlowLayoutPanel pnlTop = clsFormLayout.Panel(DockStyle.Top, 64);
            clsFormLayout.Add(pnlTop, "接口", cboApiFunction, 150);
            clsFormLayout.Add(pnlTop, "个人电脑号", txtIndiId, 120);
            clsFormLayout.Add(pnlTop, "年度", dateTimePicker1, 70);
            clsFormLayout.Add(pnlTop, "险种", cboXZBM, 110);
            clsFormLayout.Add(pnlTop, "开始", dtpStart, 110);
            clsFormLayout.Add(pnlTop, "结束", dtpEnd, 110);
            pnlTop.Controls.Add(btnQuery);

            this.Controls.Add(dgvDataDetail);
            this.Controls.Add(pnlTop);
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Load += new EventHandler(frm_Load);
            this.Text = "医保信息查询";
        }

        private void frm_Load(object sender, EventArgs e)
        {
            txtIndiId.Text = m_strInid_id;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            m_strInid_id = txtIndiId.Text.Trim();
            ((clsCtl_Api_QueryController)this.objController).m_mthLoadData();
        }
    }

    /// <summary>
    /// 门诊收费里打开的累计/基金状态查询: 与医保信息查询同一界面, 按调用方给的功能号选好接口后直接查询.
    /// </summary>
    public class frmYB_GDSGS_Api_Query : frmYB_DORVEVEX_Api_Query
    {
        public string m_strFunction_id = string.Empty;

        public frmYB_GDSGS_Api_Query()
        {
            this.Shown += new EventHandler(frmQuery_Shown);
        }

        private void frmQuery_Shown(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_strFunction_id))
            {
                cboApiFunction.SelectedValue = m_strFunction_id;
                cboApiFunction.Enabled = false;
                ((clsCtl_Api_QueryController)this.objController).m_mthLoadData();
            }
        }
    }
}
