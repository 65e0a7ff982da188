using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 费用分类统计(225 clsDcl_ChargeClassifyStat, clsCtl_ChargeClassifyStat): 日期内的有效住院费用按报表 p_strRptID 的分组
    /// (t_aid_rpt_gop_def/t_aid_rpt_gop_rla, 费用的核算分类)合计: typename_vchr, totalmoney_dec, 按分组编码; _Drug 只取
    /// p_lstRptGroupID 的分组. p_strType 与 p_intFlag 不用(没有文件说它们选什么)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsChargeClassifyStatQuerySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngChargeClassifySata(IPrincipal p_objPrincipal, string p_strType, string p_strStartDate, string p_strEndDate, string p_strRptID, int p_intFlag, out DataTable p_dtbData, string p_strHjalririaID)
        {
            return m_lngChargeClassifySata_Drug(p_objPrincipal, p_strType, p_strStartDate, p_strEndDate, p_strRptID, null, p_intFlag, out p_dtbData, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngChargeClassifySata_Drug(IPrincipal p_objPrincipal, string p_strType, string p_strStartDate, string p_strEndDate, string p_strRptID, List<string> p_lstRptGroupID, int p_intFlag, out DataTable p_dtbData, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strRptID, p_strHjalririaID, Convert.ToDateTime(p_strStartDate), Convert.ToDateTime(p_strEndDate) };
            string strGroup = "";
            if (p_lstRptGroupID != null)
            {
                List<string> lstMark = new List<string>();
                foreach (string strID in p_lstRptGroupID)
                {
                    lstMark.Add("?");
                    lstValue.Add(strID);
                }
                strGroup = lstMark.Count == 0 ? " and 1 = 0" : " and d.groupid_chr in (" + string.Join(", ", lstMark.ToArray()) + ")";
            }
            return clsParameterSqlTool.s_lngQuery(@"select d.groupid_chr, d.groupname_chr as typename_vchr, sum(g.totalmoney_dec) as totalmoney_dec
  from t_opr_bih_patientcharge g
  join t_aid_rpt_gop_rla r on r.typeid_chr = g.calccateid_chr and r.hjalririaid_chr = g.hjalririaid_chr and r.rptid_chr = ?
  join t_aid_rpt_gop_def d on d.rptid_chr = r.rptid_chr and d.groupid_chr = r.groupid_chr and d.hjalririaid_chr = r.hjalririaid_chr
 where g.status_int = 1
   and g.hjalririaid_chr = ?
   and g.create_dat between ? and ?" + strGroup + @"
 group by d.groupid_chr, d.groupname_chr
 order by d.groupid_chr", out p_dtbData, lstValue.ToArray());
        }
    }
}
