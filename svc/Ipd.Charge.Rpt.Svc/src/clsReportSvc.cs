using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 财务工作量(225 clsCtlReport.m_lngGetFinanceWorkLoadRpt over clsDclReport): 日期内每个收费员收的住院预交金(type '$')与住院结算
    /// (type '#')合计: empid, lastname_vchr, type, amount; p_strDeptID 非空时只取该科室的员工. 控制器也读 '@'(挂号), 住院收费报表里
    /// 没有它的来源, 不列
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReportSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetFinanceWorkLoadRpt(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, string p_strDeptID, out DataTable p_dtbData, string p_strHjalririaID)
        {
            DateTime datStart = Convert.ToDateTime(p_strStartDate), datEnd = Convert.ToDateTime(p_strEndDate);
            bool blnDept = !string.IsNullOrEmpty(p_strDeptID);
            string strDept = blnDept ? " and w.empid in (select de.empid_chr from t_bse_deptemp de where de.deptid_chr = ?)" : "";
            object[] objValues = blnDept ? new object[] { p_strHjalririaID, datStart, datEnd, p_strHjalririaID, datStart, datEnd, p_strDeptID }
                : new object[] { p_strHjalririaID, datStart, datEnd, p_strHjalririaID, datStart, datEnd };
            return clsParameterSqlTool.s_lngQuery(@"select w.empid, max(e.lastname_vchr) as lastname_vchr, w.type, sum(w.amount) as amount
  from (select p.creatorid_chr as empid, '$' as type, p.money_dec as amount
          from t_opr_bih_prepay p
         where p.status_int = 1 and p.hjalririaid_chr = ? and p.create_dat between ? and ?
        union all
        select c.operemp_chr as empid, '#' as type, c.totalsum_mny as amount
          from t_opr_bih_charge c
         where c.status_int = 1 and c.hjalririaid_chr = ? and c.operdate_dat between ? and ?) w
  left join t_bse_employee e on e.empid_chr = w.empid
 where w.empid is not null" + strDept + @"
 group by w.empid, w.type
 order by w.empid, w.type", out p_dtbData, objValues);
        }
    }
}
