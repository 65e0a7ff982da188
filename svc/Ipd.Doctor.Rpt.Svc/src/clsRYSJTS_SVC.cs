using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Ipd.Doctor.Rpt.Svc
{
    /// <summary>
    /// 超过指定天数特殊病人统计(229 Inf_clsRYSJTS_SVC, frmRYSJTS): 入院时间在所给时间段内的病人
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public class clsRYSJTS_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// state 1: 在院的(入院登记有效, 未出院); state 0: 已出院的(有效出院记录), 带出院时间. 列: 科室 dpname, 住院号, 姓名, 入院时间. 按入院时间排列
        /// </summary>
        [AutoComplete]
        public long GetDT(IPrincipal p_objPrincipal, string p_DateTime1, string p_DateTime2, int state, out DataTable p_dtResult, string p_strHjalririaID)
        {
            string strSQL = @"select d.deptname_vchr as dpname, r.inpatientid_chr, p.lastname_vchr, r.inpatient_dat, l.outhjalriria_dat
  from t_opr_bih_register r
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.status_int = 1
 where r.hjalririaid_chr = ?
   and r.status_int = 1
   and r.inpatient_dat between ? and ?";
            strSQL += state == 0 ? " and l.outhjalriria_dat is not null" : " and l.outhjalriria_dat is null and r.pstatus_int in (0, 1, 2, 4)";
            return clsParameterSqlTool.s_lngQuery(strSQL + " order by r.inpatient_dat", out p_dtResult, p_strHjalririaID, Convert.ToDateTime(p_DateTime1), Convert.ToDateTime(p_DateTime2));
        }
    }
}
