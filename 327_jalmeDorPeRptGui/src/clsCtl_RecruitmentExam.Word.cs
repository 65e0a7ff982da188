using System.Data;

namespace jalmeDor.Pe.Rpt.Gui
{
    public partial class clsCtl_RecruitmentExam
    {
        /// <summary>
        /// 把招工体检人员统计写成 Word 报告 p_strReportPath, 模板为 m_strTemplatePath
        /// </summary>
        private void m_mthCreatWordFile(DataTable p_dtResult, string p_strReportPath)
        {
            clsPE_WordReport.m_mthCreateWordFile(p_dtResult, m_strTemplatePath, p_strReportPath);
        }
    }
}
