/*
 * Service contract behind medicine-return statistics: it looks up nursing units, staff, a store's
 * department id and a store room's name, and lists returned and put-back medicine for a store over
 * a DateTime range. Every method takes the caller's principal first and p_strHjalririaID last,
 * returns a long status and passes results back through out parameters.
 */
using System.Security.Principal;
using System.Data;
using System;

namespace Ipd.Pharmacy.Rpt.Svc
{
    /// <summary>
    /// 业务逻辑接口的类,具体功能参见 CSDD 文档！！！
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Pharmacy.Rpt.Svc.dll", "jalmeDor.Ipd.Pharmacy.Rpt.Svc.clsMedReturnStatisticsSVC")]
    public interface Inf_clsMedReturnStatisticsSVC
    {
        /// <summary>
        /// 取得护理单元信息
        /// </summary>
        long m_lngGetDeptInfomation(IPrincipal p_objPrincipal, out DataTable m_dtReuslt, string p_strHjalririaID);

        long m_lngGetDeptIDForStore(IPrincipal p_objPrincipal, string p_intStorageID, out string p_strDeptID, string p_strHjalririaID);

        long m_lngGetDrugStoreRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID);

        /// <summary>
        /// Filters by medicine store, DateTime range, a reprint flag and a return bill number; the
        /// BYOPMedDept variant below takes exactly the same arguments.
        /// </summary>
        long m_lngGetReturnMedAndPutedMedInfoByConditions(IPrincipal p_objPrincipal, 
            string m_strMedStoreid,DateTime dtmBegin, DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNO, out DataTable m_dtReuslt, string p_strHjalririaID);

        long m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept(IPrincipal p_objPrincipal,
            string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNO, out DataTable m_dtReuslt, string p_strHjalririaID);

        long m_lngGetReturnMedInfoForCP(IPrincipal p_objPrincipal, string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnAudited, string p_strUnitName, out DataTable m_dtReuslt, string p_strHjalririaID);

        long m_lngGetEmpInfo(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID);
    }
}
