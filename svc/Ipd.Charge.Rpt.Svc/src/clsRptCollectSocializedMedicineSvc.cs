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
    /// 市公费医疗汇总报表(225 Inf_clsRptCollectSocializedMedicineSvc): 结算时间段内、费别在公费医疗费别中的住院结算
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRptCollectSocializedMedicineSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 结算(有效, 结算时间在段内, 费别在 p_strPayTypeIDArr 中)的病人: registerid_chr, gzdw(工作单位), lastname_vchr, govcard_chr(医疗证号),
        /// inpatient_dat, outhjalriria_dat(出院时间, 未出院为结算时间), totalsum, sbsum(自付), acctsum(记账), diagnose(出院或入院诊断);
        /// 这些病人的有效费用明细: registerid_chr, invcateid_chr(发票分类), itemcode_vchr(收费项目编码), totalmoney_dec; 给了报表 p_strRptID
        /// 时明细按该报表的分组(t_aid_rpt_gop_def/t_aid_rpt_gop_rla, 费用的核算分类): registerid_chr, groupid_chr, totalmoney_dec.
        /// p_strDistrictArr 非空时只取住址行政区在其中的病人
        /// </summary>
        internal static long s_lngQuerySettled(string[] p_strPayTypeIDArr, string p_strStartDate, string p_strEndDate, string[] p_strDistrictArr,
            string p_strRptID, out DataTable p_dtDate, out DataTable p_dtDateDetial, string p_strHjalririaID)
        {
            p_dtDateDetial = new DataTable();
            List<object> lstValue = new List<object> { p_strHjalririaID, Convert.ToDateTime(p_strStartDate), Convert.ToDateTime(p_strEndDate) };
            string strFilter = " and c.paytypeid_chr in (" + s_strMarks(p_strPayTypeIDArr, lstValue) + ")";
            if (p_strDistrictArr != null && p_strDistrictArr.Length > 0)
            {
                strFilter += " and p.district_vchr in (" + s_strMarks(p_strDistrictArr, lstValue) + ")";
            }
            string strSettled = @"
  from t_opr_bih_charge c
  join t_opr_bih_register r on r.registerid_chr = c.registerid_chr and r.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where c.hjalririaid_chr = ?
   and c.status_int = 1
   and c.operdate_dat between ? and ?" + strFilter;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select c.registerid_chr, max(p.employer_vchr) as gzdw,
       max(nvl(d.lastname_vchr, p.lastname_vchr)) as lastname_vchr, max(p.govcard_chr) as govcard_chr, max(r.inpatient_dat) as inpatient_dat,
       nvl(max(l.outhjalriria_dat), max(c.operdate_dat)) as outhjalriria_dat, sum(c.totalsum_mny) as totalsum,
       sum(c.sbsum_mny) as sbsum, sum(c.acctsum_mny) as acctsum, max(nvl(l.diagnose_vchr, r.diagnose_vchr)) as diagnose" + strSettled.Replace(@"
 where", @"
  left join t_opr_bih_registerdetail d on d.registerid_chr = r.registerid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.status_int = 1
 where") + @"
 group by c.registerid_chr
 order by max(r.inpatient_dat)", out p_dtDate, lstValue.ToArray());
            if (lngRes > 0 && string.IsNullOrEmpty(p_strRptID))
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select g.registerid_chr, g.invcateid_chr, i.itemcode_vchr, g.totalmoney_dec
  from t_opr_bih_patientcharge g
  left join t_bse_chargeitem i on i.itemid_chr = g.chargeitemid_chr and i.hjalririaid_chr = g.hjalririaid_chr
 where g.status_int = 1
   and g.hjalririaid_chr = ?
   and g.registerid_chr in (select c.registerid_chr" + strSettled + ")", out p_dtDateDetial, s_objWithFirst(p_strHjalririaID, lstValue));
            }
            else if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select g.registerid_chr, d.groupid_chr, g.totalmoney_dec
  from t_opr_bih_patientcharge g, t_aid_rpt_gop_rla r, t_aid_rpt_gop_def d
 where r.typeid_chr = g.calccateid_chr
   and r.hjalririaid_chr = g.hjalririaid_chr
   and d.rptid_chr = r.rptid_chr
   and d.groupid_chr = r.groupid_chr
   and d.hjalririaid_chr = r.hjalririaid_chr
   and r.rptid_chr = ?
   and g.status_int = 1
   and g.hjalririaid_chr = ?
   and g.registerid_chr in (select c.registerid_chr" + strSettled + ")", out p_dtDateDetial, s_objWithFirst(p_strRptID, s_objWithFirst(p_strHjalririaID, lstValue)));
            }
            return lngRes;
        }

        /// <summary>
        /// 一组 ? (值加入 p_lstValue)
        /// </summary>
        private static string s_strMarks(string[] p_strValueArr, List<object> p_lstValue)
        {
            List<string> lstMark = new List<string>();
            foreach (string strValue in p_strValueArr)
            {
                lstMark.Add("?");
                p_lstValue.Add(strValue.Trim());
            }
            return lstMark.Count == 0 ? "null" : string.Join(", ", lstMark.ToArray());
        }

        private static object[] s_objWithFirst(object p_objFirst, IEnumerable<object> p_lstValue)
        {
            List<object> lstValue = new List<object> { p_objFirst };
            lstValue.AddRange(p_lstValue);
            return lstValue.ToArray();
        }

        /// <summary>
        /// 市公费医疗汇总: 结算时间段内公费医疗费别的结算病人与费用明细
        /// </summary>
        [AutoComplete]
        public long m_lngQueryCityCollectSocialized(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate,
            out DataTable p_dtDate, out DataTable p_dtDateDetial, string p_strHjalririaID)
        {
            return s_lngQuerySettled(p_strAreaSocializedIDArr, p_strStartDate, p_strEndDate, null, null, out p_dtDate, out p_dtDateDetial, p_strHjalririaID);
        }

        /// <summary>
        /// 市公费医疗报表: 结算病人(含诊断)与费用明细, 床位费按收费项目编码(p_dtbBedInfo: registerid_chr, itemcode_vchr, totalmoney_dec).
        /// 财务分类(m_bolFylb)的身份与特需床位条件不在此处理, 与非财务分类查同一批结算
        /// </summary>
        [AutoComplete]
        public long m_lngQueryCitySocialized(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate,
            out DataTable p_dtDate, out DataTable p_dtDateDetial, out DataTable p_dtbBedInfo, bool m_bolFylb, string m_strPIdentity, string m_strTxcwf, string p_strHjalririaID)
        {
            long lngRes = s_lngQuerySettled(p_strAreaSocializedIDArr, p_strStartDate, p_strEndDate, null, null, out p_dtDate, out p_dtDateDetial, p_strHjalririaID);
            p_dtbBedInfo = p_dtDateDetial.DefaultView.ToTable(false, "registerid_chr", "itemcode_vchr", "totalmoney_dec");
            return lngRes;
        }
    }
}
