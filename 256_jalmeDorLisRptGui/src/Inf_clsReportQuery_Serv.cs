/*
 * Declares the COM-imported lookup contract that fills selection tables for check categories,
 * patient types, applying units, sample types, check items, departments, work groups, the
 * hjalriria name and employees. Every lookup takes the hjalriria ID and returns exactly one out
 * table, and some also take a principal.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsReportQuery_Serv")]
    public interface Inf_clsReportQuery_Serv
    {
        /// <summary>
        /// clsDomainfrmScienceRpt_obdatix calls this lookup and the check item lookup with its
        /// objPrincipal, and it calls the hjalriria name lookup without one.
        /// </summary>
        long m_lngGetLISCheck_Category(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtCategory); //获取所有检验种类
        long m_lngQueryPatientType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtResult);//得到所有患者类型
        long m_lngGetApplyUnit(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtResult);//得到所有的医疗单位
        long m_lngGetAllSampleType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtbAllSampleType);//获取所有标本类型
        long m_lngGetAllCheckItemArr(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbResultArr);//科研统计用取检验项目
        /// <summary>
        /// Takes only the hjalriria ID, like the hjalriria name and employee lookups.
        /// </summary>
        long lngGetDept(string p_strHjalririaID, out DataTable dtbDept);//获取部门
        long m_lngGetAllCustomGroup(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtResult);  //取工作组名称
        long m_lngGetHjalririaName(string p_strHjalririaID, out DataTable p_dtResult);//取报表标题
        long m_lngGetAllEmployee(string p_strHjalririaID, out DataTable p_dtResult);
    }
}
