using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Pe.Rpt.Svc
{
    /// <summary>
    /// 参检人员异常检出(327 clsCtl_PatientAbnormity): 单位在登记日期范围内检出的各疾病的男女人数
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPE_PatientAbnormity_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 每个单位每个疾病一行: entcode_chr, deaname_vchr, malecount, femalecount(界面按此列序载入)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientAbnormity(string p_strEncode, string p_strRegBegDate, string p_strRegEndDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.entcode_chr, nvl(s.deaname_vchr, d.deaname_vchr) as deaname_vchr,
       count(distinct case when p.sex_chr = '女' then null else r.regno_chr end) as malecount,
       count(distinct case when p.sex_chr = '女' then r.regno_chr end) as femalecount
  from t_pe_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  join t_pe_dearecord d on d.regno_chr = r.regno_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_disease s on s.deacode_vchr = d.deacode_vchr and s.hjalririaid_chr = d.hjalririaid_chr
 where" + clsReportSvc.c_strRegister + " group by r.entcode_chr, nvl(s.deaname_vchr, d.deaname_vchr) order by 1, 2",
                out p_dtResult, clsReportSvc.s_objRegister(p_strHjalririaID, p_strRegBegDate, p_strRegEndDate, p_strEncode));
        }
    }
}
