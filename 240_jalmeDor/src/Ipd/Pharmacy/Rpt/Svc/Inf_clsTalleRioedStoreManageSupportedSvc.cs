/*
 * Service contract with two queries: a DateTime-range lookup by disease area and medicine store,
 * and a bottle-label modification lookup filtered by date strings, area, employee, sequence number
 * and inpatient id.
 */
using System;
using System.Security.Principal;
using System.Data;

namespace Ipd.Pharmacy.Rpt.Svc
{
    /// <summary>
    /// 业务逻辑接口的类,具体功能参见 CSDD 文档！！！
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Pharmacy.Rpt.Svc.dll", "jalmeDor.Ipd.Pharmacy.Rpt.Svc.clsTalleRioedStoreManageSupportedSvc")]
    public interface Inf_clsTalleRioedStoreManageSupportedSvc
    {
        long m_lngQueryDaMessage(IPrincipal p_objPrincipal,
            DateTime dtBeginTimes, DateTime dtEndTimes, string strDiseaceArea, string m_strMedStoreId, out DataTable dtValue, string p_strHjalririaID);

        /// <summary>
        /// Takes two separate string ranges, one for the base date and one for the modification
        /// time.
        /// </summary>
        long m_lngGetModifyBottleMarkInfo(IPrincipal p_objPrincipal,
           string p_strBeginDate, string p_strEndDate, string p_strModifyBegin
          , string p_strModifyEnd, string p_strAreaID, string p_strEmpID
          , string p_strSEQNO, string p_strINPatientID
          , out DataTable p_dtbResult, string p_strHjalririaID);
    }
}
