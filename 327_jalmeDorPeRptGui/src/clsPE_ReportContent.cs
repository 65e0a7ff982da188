/*
 * Holds one shared instance of each of the four patient report controllers, created once in the
 * static constructor for the form to list.
 */
using System.Collections.Generic;
namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// 提供的所有体检报告列表,在窗体startRun() 返回并 界面显示；
    /// </summary>
    public class clsPE_ReportContent
    {
        public static List<clsPE_ReportBase> m_lstReprot;
        static clsPE_ReportContent()
        {
            m_lstReprot = new List<clsPE_ReportBase>();
            //参检人员年龄分布
            m_lstReprot.Add(new clsCtl_PatientAgeDistribution());
            //参检人员异常检出
            m_lstReprot.Add(new clsCtl_PatientAbnormity());
            //参检人员疾病信息
            m_lstReprot.Add(new clsCtl_PatientDiseaseList());
            //参检人员历史对比
            m_lstReprot.Add(new clsCtl_PatientHistoryConstract());
        }
    }
}
