using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院费用查询的查找病人(225 Inf_clsCommonFindQuerySvc): 所调用的方法在首个提交的中间层类里已有, 交给它们
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCommonFindQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 交给 clsDataOptimizingSvc (Ipd.Charge.Rpt.Detail.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long m_lngDataOptimizing(string p_strSql, List<string> p_lstTableName, string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsDataOptimizingSvc().m_lngDataOptimizing(p_strSql, p_lstTableName, p_strStartDate, p_strEndDate, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 交给 clsHISZYNoTransation_Svc (Ipd.Base.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long m_lngQuertPatientByNameAndSex(IPrincipal p_objPrincipal, string p_strName, string p_strSex, bool p_blnIsMatch, string p_strStartBirth, string p_strEndBirth, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc().m_lngQuertPatientByNameAndSex(p_objPrincipal, p_strName, p_strSex, p_blnIsMatch, p_strStartBirth, p_strEndBirth, out p_dtResult, p_strHjalririaID);
        }
    }
}
