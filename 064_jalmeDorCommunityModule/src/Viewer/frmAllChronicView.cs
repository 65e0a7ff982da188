using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunityModule.Controller;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule.Viewer
{
    /// <summary>
    /// 高血压/糖尿病患者列表: 按姓名、建档日期、建档医生过滤; 选中患者确定后 m_objChrBseInfo 为其慢病基本信息
    /// (no file held this view; written from its caller clsCtl_ChronicManageMain.m_mthInitAllView and its controller clsCtl_AllChronicView)
    /// </summary>
    public class frmAllChronicView : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private clsCtl_AllChronicView m_objController;
        internal DataTable _m_dtbChronicReport;

        internal CheckBox m_chkName, m_chkDate, m_chkDoctor;
        internal TextBox m_txtName, m_txtListRecorder;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpStartDate, m_dtpEndDate;
        internal DataGridView m_dgvAllChronic;

        /// <summary>
        /// 患者列表
        /// </summary>
        internal DataTable m_dtbChronicReport
        {
            set
            {
                _m_dtbChronicReport = value ?? new DataTable();
                m_dgvAllChronic.DataSource = _m_dtbChronicReport.DefaultView;
            }
        }

        /// <summary>
        /// 选中患者的慢病基本信息
        /// </summary>
        public clsChrInBasInfo m_objChrBseInfo
        {
            get { return m_objController._m_objChrBseInfo; }
            set { m_objController._m_objChrBseInfo = value; }
        }

        /// <summary>
        /// 选中患者的慢病记录信息(编码, 名称, 亚型, 开始日期); 列表中没有时为null
        /// </summary>
        public string[] m_objStrRecordInfo
        {
            get { return m_objController.m_strRecordInfo; }
        }

        public frmAllChronicView(int p_intViewType)
        {
            InitializeComponent();
            m_objController.m_mthGetDict();
            m_objController.m_mthInitView(p_intViewType);
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_AllChronicView();
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        private void InitializeComponent()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(1000, 560);
            FlowLayoutPanel flp = new FlowLayoutPanel();
            flp.Dock = DockStyle.Top;
            flp.Height = 40;
            m_chkName = new CheckBox(); m_chkName.Name = "m_chkName"; m_chkName.Text = "姓名"; m_chkName.AutoSize = true;
            m_txtName = new TextBox(); m_txtName.Width = 100;
            m_chkDate = new CheckBox(); m_chkDate.Name = "m_chkDate"; m_chkDate.Text = "建档日期"; m_chkDate.AutoSize = true;
            m_dtpStartDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker(); m_dtpStartDate.Width = 130;
            m_dtpEndDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker(); m_dtpEndDate.Width = 130;
            m_chkDoctor = new CheckBox(); m_chkDoctor.Name = "m_chkDoctor"; m_chkDoctor.Text = "建档医生"; m_chkDoctor.AutoSize = true;
            m_txtListRecorder = new TextBox(); m_txtListRecorder.Width = 100;
            Label lblTo = new Label(); lblTo.Text = "至"; lblTo.AutoSize = true;
            Button cmdQuery = new Button(); cmdQuery.Text = "查询"; cmdQuery.Click += delegate { m_objController.m_mthQuery(); };
            Button cmdInfo = new Button(); cmdInfo.Text = "慢病信息"; cmdInfo.Click += delegate { m_mthSelect(); };
            Button cmdExport = new Button(); cmdExport.Text = "导出"; cmdExport.Click += delegate { m_objController.m_mthExportToExecl(); };
            Button cmdClose = new Button(); cmdClose.Text = "关闭"; cmdClose.Click += delegate { this.Close(); };
            flp.Controls.AddRange(new Control[] { m_chkName, m_txtName, m_chkDate, m_dtpStartDate, lblTo, m_dtpEndDate, m_chkDoctor, m_txtListRecorder,
                cmdQuery, cmdInfo, cmdExport, cmdClose });
            m_dgvAllChronic = new DataGridView();
            m_dgvAllChronic.Dock = DockStyle.Fill;
            m_dgvAllChronic.ReadOnly = true;
            m_dgvAllChronic.AllowUserToAddRows = false;
            m_dgvAllChronic.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvAllChronic.MultiSelect = false;
            m_dgvAllChronic.CellDoubleClick += delegate { m_mthSelect(); };
            this.Controls.Add(m_dgvAllChronic);
            this.Controls.Add(flp);
        }

        /// <summary>
        /// 查看选中患者的慢病基本信息(没有档案时可建档), 有信息时确定返回
        /// </summary>
        private void m_mthSelect()
        {
            if (m_dgvAllChronic.CurrentRow == null)
            {
                MessageBox.Show("请选择要查看的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataRow dr = ((DataRowView)m_dgvAllChronic.CurrentRow.DataBoundItem).Row;
            clsInhabitantRecord_VO objInfo = new clsInhabitantRecord_VO();
            objInfo.m_strINHABITANTCODE_CHR = Convert.ToString(dr["inhabitantcode_chr"]).Trim();
            objInfo.m_strPATIENTID_CHR = Convert.ToString(dr["patientid_chr"]).Trim();
            objInfo.m_strINHABITANTNAME_VCHR = Convert.ToString(dr["lastname_vchr"]).Trim();
            objInfo.m_dtmBIRTHDATE_DAT = dr["birth_dat"] != DBNull.Value ? Convert.ToDateTime(dr["birth_dat"]) : DateTime.MinValue;
            objInfo.m_strIDCARD_VCHR = Convert.ToString(dr["idcard_chr"]).Trim();
            objInfo.m_strPHONENUMBER_VCHR = Convert.ToString(dr["selfphone_vchr"]);
            objInfo.m_strPATIENTCARDID_CHR = Convert.ToString(dr["patientcardid_chr"]).Trim();
            objInfo.m_strSEX_VCHR = Convert.ToString(dr["sex_chr"]).Trim();
            objInfo.m_strADDRESSPROVINCE_VCHR = Convert.ToString(dr["addressprovince_vchr"]);
            objInfo.m_strADDRESSCITY_VCHR = Convert.ToString(dr["addresscity_vchr"]);
            objInfo.m_strADDRESSCOUNTY_VCHR = Convert.ToString(dr["addresscounty_vchr"]);
            objInfo.m_strADDRESSVILLAGE_VCHR = Convert.ToString(dr["addressvillage_vchr"]);
            objInfo.m_strADDRESSHAMLET_VCHR = Convert.ToString(dr["addresshamlet_vchr"]);
            objInfo.m_strADDRESSDOORPLATE_VCHR = Convert.ToString(dr["addressdoorplate_vchr"]);
            objInfo.m_strCREATEDOCTORID_CHR = LoginInfo.m_strEmpID;
            objInfo.m_strCREATEDOCTORNAME_VCHR = LoginInfo.m_strEmpName;
            objInfo.m_dtmCREATEDATE_DAT = DateTime.Now;
            m_objController.m_mthViewChronicBaseInfo(objInfo);
            if (m_objChrBseInfo == null)
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
