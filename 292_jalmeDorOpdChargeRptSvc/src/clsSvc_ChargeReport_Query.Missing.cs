using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// The charge report query that 门诊费用分类核算报表 (291 clsCtl_OPChargeReport) names and no file held.
    /// </summary>
    public partial class clsSvc_ChargeReport_Query
    {
        /// <summary>
        /// 门诊费用分类核算: 时段内 (收费时间) 每个病人每个核算分类的收费金额 (收费的分类小计), 带病人姓名与身份
        /// </summary>
        [AutoComplete]
        public long m_lngGeOPChargeReport(string p_strHjalririaId, string p_strStratDate, string p_strEndDate, out DataTable p_dtbResult)
        {
            string strSQL = @"select a.patientid_chr, p.lastname_vchr, f.paytypename_vchr, nvl(t.typename_vchr, s.itemcatid_chr) as typename_vchr,
                                     sum(s.tolfee_mny) as total_pay
                                from t_opr_charge a
                                join t_opr_outpatientrecipesumde s on s.chargeno_chr = a.chargeno_chr and s.hjalririaid_chr = a.hjalririaid_chr
                                left join t_bse_patient p on p.patientid_chr = a.patientid_chr and p.hjalririaid_chr = a.hjalririaid_chr
                                left join t_bse_patientpaytype f on f.paytypeid_chr = a.paytypeid_chr and f.hjalririaid_chr = a.hjalririaid_chr
                                left join t_bse_chargeitemextype t on t.typeid_chr = s.itemcatid_chr and t.flag_int = 1 and t.hjalririaid_chr = a.hjalririaid_chr
                               where a.hjalririaid_chr = ?
                                 and a.status_int = 1
                                 and a.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               group by a.patientid_chr, p.lastname_vchr, f.paytypename_vchr, nvl(t.typename_vchr, s.itemcatid_chr)
                               order by a.patientid_chr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbResult, p_strHjalririaId, p_strStratDate, p_strEndDate);
        }
    }
}
