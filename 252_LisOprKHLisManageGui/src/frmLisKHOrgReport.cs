/*
 * Report form where the user picks a date range and an organization; clsCtl_OrgReport then builds
 * and shows the report. On load, the organization list comes from clsDcl_BIHSampleCollection, with
 * an all-organizations entry added at the top.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;
using jalmeDor.Lis.Opr.Collect.Gui;
using jalmeDor.Base.Rpt.Gui;

namespace Lis.Opr.KHLisManage.Gui
{
    public  partial class frmLisKHOrgReport : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        clsCtl_OrgReport m_clsConOrgReport;
        DataTable dtOrg = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmLisKHOrgReport()
        {
            InitializeComponent();
           
        }
       
        public override void CreateController()
        {
            // The base form's objController and the typed field point to the same controller, and
            // Set_GUI_Apperance hands this form to it.
            m_clsConOrgReport = new clsCtl_OrgReport();
            objController = m_clsConOrgReport;       
            objController.Set_GUI_Apperance(this);
          
             
        }
        
        private void btnQuery_Click(object sender, EventArgs e)
        {
            //开始时间
            DateTime T_beginTime = this.m_datBegin.Value;
            //结束时间
            DateTime T_endTime = this.m_datEndTime.Value;

            // Both values pass through a string at one-second precision, so fractions of a second
            // do not affect the check.
            if (Convert.ToDateTime(T_beginTime.ToString("yyyy-MM-dd HH:mm:ss")) > Convert.ToDateTime(T_endTime.ToString("yyyy-MM-dd HH:mm:ss")))
            {
                System.Windows.Forms.MessageBox.Show("开始统计时间不能大于统计结束时间!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            m_clsConOrgReport.m_mthQuery();
            
        
           
            
        }

        private void frmLisKHOrgReport_Load(object sender, EventArgs e)
        {
            clsDcl_BIHSampleCollection objBIH = new clsDcl_BIHSampleCollection();
            objBIH.m_mthGetOrg(out dtOrg);
            if (dtOrg != null && dtOrg.Rows.Count > 0)
            {
                DataRow drAll = dtOrg.NewRow();
                // The empty id is what the controller passes when 全部 is chosen.
                drAll["orgid_vchr"] = "";
                drAll["org_name_vchr"] = "全部";
                dtOrg.Rows.InsertAt(drAll, 0);
                // When no organizations load, the combo stays unbound and the controller passes a
                // null id.
                this.m_cboOrg.DisplayMember = "org_name_vchr";
                this.m_cboOrg.ValueMember = "orgid_vchr";
                this.m_cboOrg.DataSource = dtOrg;
            }
            
        }
    }
}
