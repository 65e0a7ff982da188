/*
 * Runs the trend report with the same flow as the per-disease report. Enterprise and whole-day
 * registration range from the form go to the domain query, and the result is written as a Word
 * file at the inherited report path. The table is passed on unchanged, with no totals or
 * percentages added.
 */
using System.Data;
using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Control;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// 体检病史趋势分析
    /// </summary>
    public class clsCtl_PatientHistoryConstract : clsPE_ReportBase
    {

        clsDcl_PatientHistoryConstract m_objDomain = null;
        jalmeDor.Pe.Rpt.Gui.frmPE_Report m_objViewer;

        public clsCtl_PatientHistoryConstract()
        {
            m_objDomain = new clsDcl_PatientHistoryConstract();
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws unless the form is a `frmPE_Report`. This must run before the query
            // method, which reads the form's controls.
            m_objViewer = (jalmeDor.Pe.Rpt.Gui.frmPE_Report)frmMDI_Child_Base_in;
        }

        public override void m_mthInit()
        {
            base.m_mthInit();
        }

        public override void m_lngGetPatientAgeDistribution()
        {
            long lngRes = -1;
            DataTable dtbResult = null;

            string strEnterprise = m_objViewer.m_txtEnterprise.SelectedValue;

            string strRegBegDate = m_objViewer.m_dtmRegBegDate.Value.ToShortDateString() + " 00:00:00";
            string strRegEndDate = m_objViewer.m_dtmRegEndDate.Value.ToShortDateString() + " 23:59:59";

            // The result must be positive and the table non-null before any Word file is written.
            lngRes = m_objDomain.m_lngGetPatientAbnormity(strEnterprise, strRegBegDate, strRegEndDate, out dtbResult);
            if (lngRes > 0 && dtbResult != null)
            {
                dtbResult = m_dtbSetPatientAgeDistributionTable(dtbResult);

                string strTargetFile = this.m_strReportPath;

                this.m_mthCreateWordFile(dtbResult, strTargetFile);

            }
        }

        public override System.Data.DataTable m_dtbSetPatientAgeDistributionTable(System.Data.DataTable p_dtResult)
        {
            DataTable res = null;
            // Null or empty input yields null. Otherwise the same table instance is returned
            // without copying or adding columns.
            if (p_dtResult == null || p_dtResult.Rows.Count == 0)
            {
                return res;
            }
            res = p_dtResult;
            return res;
        }
    }
}
