/*
 * Declares the query side of path interventions. Each method returns a long and passes its results
 * back through out parameters: flags, ids, value-object arrays or DataTables. Most lookups are
 * keyed by a path id, a node number and a register id. Every method ends with p_strHjalririaID,
 * and all but the last two take an IPrincipal first. The nurse-work and cure-work queries use the
 * same path, node and register key as the add methods in Inf_clsCpOrderClassUpdate_Svc.
 */
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Cp.ValueObject;

namespace Cp.Opr.Svc
{
    #region 干预模板扩展
    /// <summary>
    /// The attribute holds the assembly file and the implementing class name as plain strings, so
    /// the compiler does not catch a rename of that class or assembly.
    /// </summary>
    [ComImport("Cp.Opr.Svc.dll", "jalmeDor.Cp.Opr.Svc.clsCpOrderClassQuery_Svc")]
    public interface Inf_clsCpOrderClassQuery_Svc
    {
        /// <summary>
        /// The usage answer comes back only through p_blnIsUsed, and it is a separate value from
        /// the long return.
        /// </summary>
        long m_lngCheckInvoiceNOIsUsed(IPrincipal p_objPrincipal, string p_strOrderClass, string p_strDeptID, out bool p_blnIsUsed, string p_strHjalririaID);
        long m_lngGetApplyInvoice(IPrincipal p_objPrincipal, int p_intClass, string p_strAppuserid_chr, out clsCpOrderClass_VO[] CpOrderClassArr, string p_strHjalririaID);
        long m_lngGetCnID(IPrincipal p_objPrincipal, string p_strClassName, string p_strPyCode, out string strID, string p_strHjalririaID);

        long m_lngGetNurseWork(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, out DataTable p_dtRecord, string p_strHjalririaID);
        /// <summary>
        /// lstCpNurseWork is passed by ref, so the caller must hand in an assigned variable. Any
        /// list the implementation assigns back is visible to the caller, along with the blnIsUsed
        /// flag.
        /// </summary>
        long m_lngCpNurseWorkAlive(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, out bool blnIsUsed, ref List<string> lstCpNurseWork, string p_strHjalririaID);

        long m_lngGetCpCure(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, out DataTable p_dtRecord, string p_strHjalririaID);
        /// <summary>
        /// This mirrors m_lngCpNurseWorkAlive for cure work, with the same ref list and out flag.
        /// </summary>
        long m_lngCpCureWorkAlive(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, out bool blnIsUsed, ref List<string> lstCpCureWork, string p_strHjalririaID);

        /// <summary>
        /// Cure results and nurse results come back as two separate tables for one path and
        /// register id. Unlike the node-level queries, this method takes no node number.
        /// </summary>
        long m_lngGetCpWorkExcute(IPrincipal p_objPrincipal, string strCpPath, string strRegisterId, out DataTable p_objCureResultArr, out DataTable p_objNurseResultArr, string p_strHjalririaID);
        long m_lngGetCpWorkExcuteNo(IPrincipal p_objPrincipal, string strCpPath, string strRegisterId, out DataTable p_objCureResultArr, out DataTable p_objNurseResultArr, string p_strHjalririaID);
        long m_lngGetCpOrder(IPrincipal p_objPrincipal, string strCpPath, int intCpNode, string m_strRegisterId, out DataTable p_dtRecord, string p_strHjalririaID);

        /// <summary>
        /// It takes no IPrincipal, unlike the methods above, and selects its table by path id and
        /// node alone.
        /// </summary>
        long m_lngCpGetAllInfoByNode(string p_strCpId, int p_intCpNode, out DataTable p_dtEmr, string p_strHjalririaID);
        /// <summary>
        /// Case ids arrive as a List&lt;string&gt; next to a single register id, and nothing in the
        /// signature rules out a null or empty list.
        /// </summary>
        long m_lngCpGetSeqIdByCaseId(List<string> p_lstCaseId, string p_strRegisterId, out DataTable p_dtEmr, string p_strHjalririaID);

    }
    #endregion
}
