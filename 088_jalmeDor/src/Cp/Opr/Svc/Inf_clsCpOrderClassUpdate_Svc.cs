/*
 * Declares the write side of order classes and path work. Three methods take a clsCpOrderClass_VO
 * to add, change or delete an order class. The other three take a path id, node number, register
 * id, a list of strings and an employee id. Every method takes an IPrincipal first and
 * p_strHjalririaID last, and returns a long.
 */
using System.Collections.Generic;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Cp.ValueObject;

namespace Cp.Opr.Svc
{
    /// <summary>
    /// 路径干预类型维护的扩展
    /// </summary>
    [ComImport("Cp.Opr.Svc.dll", "jalmeDor.Cp.Opr.Svc.clsCpOrderClassUpdate_Svc")]
    public interface Inf_clsCpOrderClassUpdate_Svc
    {
        long m_lngDoAddNewOrderClass(IPrincipal p_objPrincipal, clsCpOrderClass_VO objSaveVO, string p_strHjalririaID);
        long m_lngDoChangeOrderClass(IPrincipal p_objPrincipal, clsCpOrderClass_VO objSaveVO, string p_strHjalririaID);
        long m_lngDelOrderClass(IPrincipal p_objPrincipal, clsCpOrderClass_VO objSaveVO, string p_strHjalririaID);
        /// <summary>
        /// The path, node and register key matches m_lngCpNurseWorkAlive in the query interface,
        /// whose ref list has the same List&lt;string&gt; type as lstCpNurseWork.
        /// </summary>
        long m_lngDoAddNewNurseWork(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, List<string> lstCpNurseWork, string m_strEmpID,string p_strHjalririaID);
        long m_lngDoAddNewCureWork(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, List<string> lstCpCureWork, string m_strEmpID,string p_strHjalririaID);
        /// <summary>
        /// It has exactly the same parameter list as m_lngDoAddNewCureWork, including the list
        /// named lstCpCureWork.
        /// </summary>
        long m_lngRetroactiveOrder(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, List<string> lstCpCureWork, string m_strEmpID,string p_strHjalririaID);
    }
}
