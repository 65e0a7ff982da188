/*
 * Maps a report code to a new report object and its form title. Codes "00001" to "00004" create
 * the matching patient report controller. Any other non-empty code falls back to the base report
 * titled as a group report. A null or empty code returns null with an empty title. Each call
 * creates a new instance, separate from the shared ones in clsPE_ReportContent.
 */
namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// 体检报告基础类
    /// </summary>
    public class clsPE_ReportFactory
    {
        /// <summary>
        /// 根据报告编号 返回 对应的生成对象
        /// </summary>
        /// <param name="p_strReportType"></param>
        /// <returns></returns>
        public static clsPE_ReportBase m_mthSetProperHandle(string p_strReportType,out string p_strFormText)
        {
            clsPE_ReportBase p_objProper=null;
            p_strFormText=string.Empty;
            if (string.IsNullOrEmpty(p_strReportType))
            {
                return p_objProper;
            }
            switch (p_strReportType)
            {
                case "00001":
                    p_strFormText = "参检人员年龄分布";
                    p_objProper = new clsCtl_PatientAgeDistribution();
                    break;
                case "00002":
                    p_strFormText = "参检人员异常检出";
                    p_objProper = new clsCtl_PatientAbnormity();
                    break;
                case "00003":
                    p_strFormText = "参检人员疾病信息";
                    p_objProper = new clsCtl_PatientDiseaseList();
                    break;
                case "00004":
                    p_strFormText = "参检人员历史对比";
                    p_objProper = new clsCtl_PatientHistoryConstract();
                    break;
                default :
                    p_strFormText = "参检人员团体报告";
                    p_objProper = new clsPE_ReportBase();
                    break;
            }
            return p_objProper;
        }
    }
}
