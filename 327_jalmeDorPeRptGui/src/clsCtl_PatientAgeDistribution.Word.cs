using System.Data;

namespace jalmeDor.Pe.Rpt.Gui
{
    public partial class clsCtl_PatientAgeDistribution
    {
        /// <summary>
        /// 把年龄分布表写成 Word 报告 p_strReportPath, 模板为 m_strTemplatePath
        /// </summary>
        public override void m_mthCreateWordFile(DataTable p_dtResult, string p_strReportPath)
        {
            clsPE_WordReport.m_mthCreateWordFile(p_dtResult, m_strTemplatePath, p_strReportPath);
        }
    }
}
