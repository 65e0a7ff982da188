using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 慢病随访居民列表: 选中一行确定后 m_strInhabitantCode_vchr 为该居民的档案编码.
    /// new frmChronicFollowUpRecord(界面类型, 表): 显示给出的(到期随访)名单;
    /// new frmChronicFollowUpRecord(界面类型, 1): 随访记录查询; (界面类型, 2): 控制率查询 (界面类型 1 高血压, 2 糖尿病)
    /// (no file held this view; written from its callers in ctlChronicManageMain and its controller clsCtl_ChronicFollowUpRecord)
    /// </summary>
    public class frmChronicFollowUpRecord : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private clsCtl_ChronicFollowUpRecord m_objController;
        private int m_intViewType;
        private int m_intQueryType;
        private DataTable m_dtbSource;

        /// <summary>
        /// 选中居民的档案编码
        /// </summary>
        internal string m_strInhabitantCode_vchr = "";

        internal GroupBox gpbGridView;
        internal DataGridView m_dgvAllChronic;
        internal Button m_cmdOK, m_cmdCancel;

        public frmChronicFollowUpRecord(int p_intViewType, int p_intQueryType)
        {
            m_intViewType = p_intViewType;
            m_intQueryType = p_intQueryType;
            InitializeComponent();
        }

        public frmChronicFollowUpRecord(int p_intViewType, DataTable p_dtbSource)
        {
            m_intViewType = p_intViewType;
            m_dtbSource = p_dtbSource;
            InitializeComponent();
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_ChronicFollowUpRecord();
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        private void InitializeComponent()
        {
            this.Text = m_intViewType == 2 ? "糖尿病患者随访名单" : (m_intViewType == 1 ? "高血压患者随访名单" : "慢病患者随访名单");
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(900, 520);
            gpbGridView = new GroupBox();
            gpbGridView.Dock = DockStyle.Fill;
            gpbGridView.Text = "查询结果";
            m_dgvAllChronic = new DataGridView();
            m_dgvAllChronic.Dock = DockStyle.Fill;
            m_dgvAllChronic.ReadOnly = true;
            m_dgvAllChronic.AllowUserToAddRows = false;
            m_dgvAllChronic.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvAllChronic.MultiSelect = false;
            m_dgvAllChronic.CellDoubleClick += delegate { m_mthOK(); };
            gpbGridView.Controls.Add(m_dgvAllChronic);
            FlowLayoutPanel flp = new FlowLayoutPanel();
            flp.Dock = DockStyle.Bottom;
            flp.Height = 36;
            flp.FlowDirection = FlowDirection.RightToLeft;
            m_cmdCancel = new Button();
            m_cmdCancel.Text = "取消";
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            m_cmdOK = new Button();
            m_cmdOK.Text = "确定";
            m_cmdOK.Click += delegate { m_mthOK(); };
            flp.Controls.AddRange(new Control[] { m_cmdCancel, m_cmdOK });
            this.Controls.Add(gpbGridView);
            this.Controls.Add(flp);
            this.CancelButton = m_cmdCancel;
            this.Load += new EventHandler(frmChronicFollowUpRecord_Load);
        }

        private void frmChronicFollowUpRecord_Load(object sender, EventArgs e)
        {
            if (m_dtbSource != null)
            {
                m_dgvAllChronic.DataSource = m_dtbSource;
                gpbGridView.Text = "查询结果：共 " + m_dtbSource.Rows.Count.ToString() + " 条记录";
                return;
            }
            if (m_intQueryType == 1)
            {
                if (m_intViewType == 2)
                    m_objController.m_mthGetTNBFollowUpRecord();
                else
                    m_objController.m_mthGetGXYFollowUpRecord();
            }
            else if (m_intQueryType == 2)
            {
                if (m_intViewType == 2)
                    m_objController.m_mthXTContRateQuery();
                else
                    m_objController.m_mthXYContRateQuery();
            }
        }

        private void m_mthOK()
        {
            if (m_dgvAllChronic.CurrentRow == null)
            {
                return;
            }
            DataRowView drv = m_dgvAllChronic.CurrentRow.DataBoundItem as DataRowView;
            if (drv != null && drv.Row.Table.Columns.Contains("inhabitantcode_chr"))
            {
                m_strInhabitantCode_vchr = Convert.ToString(drv["inhabitantcode_chr"]);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
