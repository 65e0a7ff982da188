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
    /// 收费项目明细统计(225 clsCtl_RptItemDetailStat over clsDcl_RptItemDetailStat / clsDCL_ReportZY): 日期内一个收费项目(CodeNo 为
    /// 项目编码或项目 ID)的有效住院费用, 每病区每病人一行: deptname_vchr(费用所在病区), inpatientid_chr, lastname_vchr, amount_dec,
    /// totalmoney_dec. DeptIDArr 为病区, p_arlExcuteDeptArr 为执行科室, 空为全部. intState 不用(没有文件说它选什么)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRptItemDetailStatQuerySvc : clsMiddleTierBase
    {
        private static string s_strIn(string p_strColumn, ArrayList p_arlID, List<object> p_lstValue)
        {
            if (p_arlID == null || p_arlID.Count == 0)
            {
                return "";
            }
            List<string> lstMark = new List<string>();
            foreach (object objID in p_arlID)
            {
                lstMark.Add("?");
                p_lstValue.Add(objID.ToString());
            }
            return " and " + p_strColumn + " in (" + string.Join(", ", lstMark.ToArray()) + ")";
        }

        [AutoComplete]
        public long m_lngRptItemDetailStat(IPrincipal p_objPrincipal, string CodeNo, string BeginDate, string EndDate, ArrayList DeptIDArr, ArrayList p_arlExcuteDeptArr, int intState, out DataTable dtCharge, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { CodeNo, CodeNo, p_strHjalririaID, Convert.ToDateTime(BeginDate), Convert.ToDateTime(EndDate) };
            string strFilter = s_strIn("g.curareaid_chr", DeptIDArr, lstValue) + s_strIn("g.clacarea_chr", p_arlExcuteDeptArr, lstValue);
            return clsParameterSqlTool.s_lngQuery(@"select d.deptname_vchr, r.inpatientid_chr, max(rd.lastname_vchr) as lastname_vchr,
       sum(g.amount_dec) as amount_dec, sum(g.totalmoney_dec) as totalmoney_dec
  from t_opr_bih_patientcharge g
  join t_bse_chargeitem i on i.itemid_chr = g.chargeitemid_chr and (i.itemcode_vchr = ? or i.itemid_chr = ?)
  join t_opr_bih_register r on r.registerid_chr = g.registerid_chr
  left join t_opr_bih_registerdetail rd on rd.registerid_chr = r.registerid_chr
  left join t_bse_deptdesc d on d.deptid_chr = g.curareaid_chr
 where g.status_int = 1
   and g.hjalririaid_chr = ?
   and g.create_dat between ? and ?" + strFilter + @"
 group by d.deptname_vchr, r.inpatientid_chr
 order by d.deptname_vchr, r.inpatientid_chr", out dtCharge, lstValue.ToArray());
        }
    }
}
