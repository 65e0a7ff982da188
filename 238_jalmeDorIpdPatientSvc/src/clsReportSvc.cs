using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Patient.Svc
{
    /// <summary>
    /// 住院病人统计(236 Inf_clsReportSvc, clsDcl_Report): 入院病人、新生儿登记, 病人档案的查找
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReportSvc : clsMiddleTierBase
    {
        private const string c_strRegisterSelect = @"select r.registerid_chr, r.inpatientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, r.inpatient_dat, d.deptname_vchr,
       a.deptname_vchr as areaname, pt.paytypename_vchr, r.diagnose_vchr, r.relateregisterid_chr
  from t_opr_bih_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = r.areaid_chr and a.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientpaytype pt on pt.paytypeid_chr = r.paytypeid_chr and pt.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? and r.status_int = 1 and r.inpatient_dat between ? and ?";

        /// <summary>
        /// 入院时间在 p_dtFromTime..p_dtToTime 的有效登记(新生儿除外)
        /// </summary>
        [AutoComplete]
        public long m_lngPatientInHjalririaReport(IPrincipal p_objPrincipal, DateTime p_dtFromTime, DateTime p_dtToTime, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strRegisterSelect + " and r.relateregisterid_chr is null order by r.inpatient_dat", out p_dtbResult, p_strHjalririaID, p_dtFromTime, p_dtToTime);
        }

        /// <summary>
        /// 登记时间在 p_dtFromTime..p_dtToTime 的新生儿(登记于母亲 relateregisterid_chr 之下), 带母亲的住院号与姓名
        /// </summary>
        [AutoComplete]
        public long m_lngBabyRegisterReport(IPrincipal p_objPrincipal, DateTime p_dtFromTime, DateTime p_dtToTime, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select q.*, mr.inpatientid_chr as motherinpatientid, mp.lastname_vchr as mothername from (" + c_strRegisterSelect + @" and r.relateregisterid_chr is not null) q
  join t_opr_bih_register mr on mr.registerid_chr = q.relateregisterid_chr and mr.hjalririaid_chr = ?
  left join t_bse_patient mp on mp.patientid_chr = mr.patientid_chr and mp.hjalririaid_chr = mr.hjalririaid_chr
 order by q.inpatient_dat", out p_dtbResult, p_strHjalririaID, p_dtFromTime, p_dtToTime, p_strHjalririaID);
        }

        /// <summary>
        /// 病人档案(t_bse_patient)中同名同性别(性别为空时不限)的病人, 带最近一次住院号
        /// </summary>
        [AutoComplete]
        public long m_lngGetOLDSystemPatient(IPrincipal p_objPrincipal, string p_strName, string p_strSex, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.patientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, p.idcard_chr,
       (select max(r.inpatientid_chr) from t_opr_bih_register r where r.patientid_chr = p.patientid_chr and r.hjalririaid_chr = p.hjalririaid_chr) as inpatientid_chr
  from t_bse_patient p
 where p.hjalririaid_chr = ? and p.lastname_vchr = ? and (? = '' or p.sex_chr = ?)
 order by p.patientid_chr", out dt, p_strHjalririaID, p_strName, p_strSex ?? "", p_strSex ?? "");
        }

        /// <summary>
        /// 病历号(住院号) p_strBlh 的病人档案
        /// </summary>
        [AutoComplete]
        public long m_lngGetOLDSystemPatientByID(IPrincipal p_objPrincipal, string p_strBlh, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select distinct p.patientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, p.idcard_chr, r.inpatientid_chr
  from t_opr_bih_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? and r.inpatientid_chr = ?", out dt, p_strHjalririaID, p_strBlh);
        }
    }
}
