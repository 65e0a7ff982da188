using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Patient.Svc
{
    /// <summary>
    /// 住院登记查询(236 Inf_clsBihRegisterSvc; 230 Ipd.Interface clsBIHOrderInterface 的病人信息)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBihRegisterSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 登记的病人信息: 住院号、姓名、性别、出生日期、入院时间、科室、病区、床号、身份与诊断
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfobyRegisterID(IPrincipal p_objPrincipal, string registerid, ref DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.patientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, r.inpatient_dat,
       r.deptid_chr, d.deptname_vchr, r.areaid_chr, a.deptname_vchr as areaname, r.bedid_chr, b.code_chr as bedcode, r.paytypeid_chr,
       pt.paytypename_vchr, r.diagnose_vchr, r.status_int, r.pstatus_int, r.inpatientcount_int
  from t_opr_bih_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = r.areaid_chr and a.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientpaytype pt on pt.paytypeid_chr = r.paytypeid_chr and pt.hjalririaid_chr = r.hjalririaid_chr
 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtResult, registerid, p_strHjalririaID);
        }
    }
}
