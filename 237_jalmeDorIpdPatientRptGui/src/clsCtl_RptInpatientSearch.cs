using System.Windows.Forms;

using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    /// <summary>
    /// 文件功能描述：病人入院出院管理查询（门诊医生收住院人数）
    /// </summary>
    internal class clsCtl_RptInpatientSearch : clsController_Base
    {
        private frmRptInpatientSearch m_objViewer;
        private clsDcl_RptInpatientSearch m_objDomain = null;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRptInpatientSearch)frmMDI_Child_Base_in;
            m_objDomain = new clsDcl_RptInpatientSearch();
        }

        /// <summary>
        /// 按起止日期统计
        /// </summary>
        public void m_mthSearche()
        {
            if (m_objViewer.dteRq1.Value.Date > m_objViewer.dteRq2.Value.Date)
            {
                MessageBox.Show("开始日期不能大于结束日期!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string strStart = m_objViewer.dteRq1.Value.ToString("yyyy-MM-dd");
            string strEnd = m_objViewer.dteRq2.Value.ToString("yyyy-MM-dd");
            System.Data.DataTable dtbResult;
            if (m_objDomain.m_lngMZDoctorInpatientCount(strStart + " 00:00:00", strEnd + " 23:59:59", out dtbResult) > 0)
            {
                m_objViewer.dwRep.SetRedrawOff();
                m_objViewer.dwRep.Reset();
                m_objViewer.dwRep.Modify("t_date.text='" + strStart + "至" + strEnd + "'");
                m_objViewer.dwRep.Retrieve(dtbResult);
                m_objViewer.dwRep.SetRedrawOn();
                m_objViewer.dwRep.Refresh();
            }
        }
    }
}
