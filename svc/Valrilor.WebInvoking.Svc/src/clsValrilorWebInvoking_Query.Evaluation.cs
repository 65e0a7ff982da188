using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 就诊评价：就诊人在各医院的门诊处方（看诊医生、日期），供评价医院与医生；评过的(t_web_evaluation)不再列出
    /// </summary>
    public partial class clsValrilorWebInvoking_Query
    {
        /// <summary>
        /// 账户的就诊人(vpid)绑定的卡在各医院还没评价过的门诊处方，新的在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetEvaluationListNew(string p_strPhone, string strVPId, out DataTable dtResult)
        {
            return m_lngQuery(@"select r.outpatrecipeid_chr, r.hjalririaid_chr, r.diagdr_chr, e.lastname_vchr as doctorname_chr, nvl(r.recorddate_dat, r.createdate_dat) as recipeorgdate_dat,
                                       r.patientid_chr, c.patientcardid_chr, h.hjalriria_name_chr, h.logoimage
                                  from t_web_userbindcard b
                                  join t_bse_patientcard c on c.patientcardid_chr = b.patientcardid_vchr and c.hjalririaid_chr = b.hjalririaid_chr
                                  join t_opr_outpatientrecipe r on r.patientid_chr = c.patientid_chr and r.hjalririaid_chr = c.hjalririaid_chr
                                  left join t_bse_employee e on e.empid_chr = r.diagdr_chr and e.hjalririaid_chr = r.hjalririaid_chr
                                  left join t_bse_hjalririainfo h on h.hjalririaid_chr = r.hjalririaid_chr
                                 where b.phone_vchr = ? and b.virtualpersonalid_vchr = ? and r.diagdr_chr is not null
                                   and not exists (select 1 from t_web_evaluation v where v.outpatrecipeid_chr = r.outpatrecipeid_chr and v.hjalririaid_chr = r.hjalririaid_chr)
                                 order by nvl(r.recorddate_dat, r.createdate_dat) desc",
                out dtResult, p_strPhone, strVPId);
        }
    }
}
