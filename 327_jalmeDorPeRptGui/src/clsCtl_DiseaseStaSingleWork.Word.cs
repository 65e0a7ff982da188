using System.Data;

namespace jalmeDor.Pe.Rpt.Gui
{
    public partial class clsCtl_DiseaseStaSingleWork
    {
        /// <summary>
        /// 把统计结果写成 Word 报告 p_strReportPath, 模板为 m_strTemplatePath
        /// </summary>
        public void m_mthCreateWordFile(DataTable p_dtResult, string p_strReportPath)
        {
            clsPE_WordReport.m_mthCreateWordFile(p_dtResult, m_strTemplatePath, p_strReportPath);
        }
    }
}
