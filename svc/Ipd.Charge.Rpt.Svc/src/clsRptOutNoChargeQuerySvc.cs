using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 出院未结算病人报表(225 clsDcl_RptOutNoCharge, clsCtl_RptOutNoCharge.m_mthRptOutNoCharge): 出院时间在段内、已预出院
    /// (登记 pstatus_int 2)而未结算的病人, 同控制器 m_mthRptOutNoChargeHy 的 SQL 所取的表; 每人的预交金按 isclear_int、
    /// 有效费用按 pstatus_int 合计. flag 不用(没有文件说它选什么)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRptOutNoChargeQuerySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetOutNoChargePatientList(IPrincipal p_objPrincipal, string BeginDate, string EndDate, ArrayList DeptIDArr, int flag, out DataTable dt, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, Convert.ToDateTime(BeginDate), Convert.ToDateTime(EndDate) };
            string strDept = "";
            if (DeptIDArr != null && DeptIDArr.Count > 0)
            {
                List<string> lstMark = new List<string>();
                foreach (object objID in DeptIDArr)
                {
                    lstMark.Add("a.deptid_chr = ? or a.areaid_chr = ?");
                    lstValue.Add(objID.ToString());
                    lstValue.Add(objID.ToString());
                }
                strDept = " and (" + string.Join(" or ", lstMark.ToArray()) + ")";
            }
            string strSql = @"select a.registerid_chr, a.inpatientid_chr, b.lastname_vchr as patname, b.sex_chr, a.paytypeid_chr, f.paytypename_vchr,
       d.deptname_vchr, e.lastname_vchr as doctname, a.inpatient_dat as indate, c.outhjalriria_dat as outdate, c.type_int,
       c.diagnose_vchr, c.modify_dat, g.bed_no, a.overdraftlimit_mny,
       (select max(o.guarantor_vchr) from t_opr_bih_overdraftextend o where o.registerid_vchr = a.registerid_chr and o.status_int = 1) as guarantor_vchr
  from t_opr_bih_register a
  join t_opr_bih_leave c on c.registerid_chr = a.registerid_chr and c.status_int = 1
  left join t_opr_bih_registerdetail b on b.registerid_chr = a.registerid_chr
  left join t_bse_deptdesc d on d.deptid_chr = a.areaid_chr
  left join t_bse_employee e on e.empid_chr = a.casedoctor_chr
  left join t_bse_patientpaytype f on f.paytypeid_chr = a.paytypeid_chr
  left join t_bse_bed g on g.bedid_chr = a.bedid_chr
 where a.hjalririaid_chr = ?
   and a.status_int = 1
   and a.pstatus_int = 2
   and a.relateregisterid_chr is null
   and c.outhjalriria_dat between ? and ?" + strDept + @"
 order by d.deptname_vchr, a.inpatientid_chr";
            return clsParameterSqlTool.s_lngQuery(strSql, out dt, lstValue.ToArray());
        }

        [AutoComplete]
        public long m_lngGetPrepayStatusSumByRegID(IPrincipal p_objPrincipal, string RegID, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select j.isclear_int, sum(j.money_dec) as prepaysum
  from t_opr_bih_prepay j
 where j.registerid_chr = ? and j.hjalririaid_chr = ? and j.status_int = 1
 group by j.isclear_int", out dt, RegID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetPatientStatusSumByRegID(IPrincipal p_objPrincipal, string RegID, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select h.pstatus_int, sum(h.totalmoney_dec) as totalsum
  from t_opr_bih_patientcharge h
 where h.registerid_chr = ? and h.hjalririaid_chr = ? and h.status_int = 1
 group by h.pstatus_int", out dt, RegID, p_strHjalririaID);
        }
    }
}
