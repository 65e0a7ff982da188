using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院收费员日结查询(225 Inf_clsReckoningEmpQuerySvc): 未日结的收费员, 日结时间
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReckoningEmpQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 截止时间(yyyy-mm-dd hh24:mi:ss)前有未日结的结算(t_opr_bih_charge recflag_int 0)或未结账的预交金(balanceflag_int 0)的收费员:
        /// operemp_chr, operdate_dat(最早一笔的时间)
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeNoBalanceEmpList(IPrincipal p_objPrincipal, string p_strEndDate, out DataTable p_dtbNoBalanceList, string p_strHjalririaID)
        {
            return m_lngGetChargeNoBalanceEmpList(p_objPrincipal, null, p_strEndDate, out p_dtbNoBalanceList, p_strHjalririaID);
        }

        /// <summary>
        /// 同上, 只在所列的收费员中找(列表为空则不限)
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeNoBalanceEmpList(IPrincipal p_objPrincipal, List<string> p_lstEmpIds, string p_strEndDate, out DataTable p_dtbNoBalanceList, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_strEndDate, p_strHjalririaID, p_strEndDate };
            string strEmp = string.Empty;
            if (p_lstEmpIds != null && p_lstEmpIds.Count > 0)
            {
                strEmp = " where x.operemp_chr in (" + string.Join(",", new string('?', p_lstEmpIds.Count).ToCharArray()) + ")";
                lstValue.AddRange(p_lstEmpIds);
            }
            return clsParameterSqlTool.s_lngQuery(@"select x.operemp_chr, min(x.operdate_dat) as operdate_dat
  from (select a.operemp_chr, a.operdate_dat
          from t_opr_bih_charge a
         where a.hjalririaid_chr = ? and a.status_int = 1 and a.recflag_int = 0
           and a.operdate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
        union all
        select b.creatorid_chr as operemp_chr, b.create_dat as operdate_dat
          from t_opr_bih_prepay b
         where b.hjalririaid_chr = ? and b.balanceflag_int = 0
           and b.create_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')) x" + strEmp + @"
 group by x.operemp_chr", out p_dtbNoBalanceList, lstValue.ToArray());
        }

        /// <summary>
        /// 收费员在时间段内的日结时间(217 clsHISZYNoTransation_Svc 的日结时间查询): p_intType 0 结算与预交金, 1 结算, 2 预交金
        /// </summary>
        [AutoComplete]
        public long m_lngGetDayReckoningTime(IPrincipal p_objPrincipal, string EmpID, string BeginDate, string EndDate, int p_intType, out DataTable dt, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc().m_lngGetDayReckoningTime(p_objPrincipal, EmpID, BeginDate, EndDate, p_intType, out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 日结时间(另一版本的结账报表): 同 m_lngGetDayReckoningTime
        /// </summary>
        [AutoComplete]
        public long m_lngGetDayReckoningTime_Obdatix(IPrincipal p_objPrincipal, string EmpID, string BeginDate, string EndDate, int p_intType, out DataTable dt, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            return m_lngGetDayReckoningTime(p_objPrincipal, EmpID, BeginDate, EndDate, p_intType, out dt, p_enmHjalriria, p_strHjalririaID);
        }
    }
}
