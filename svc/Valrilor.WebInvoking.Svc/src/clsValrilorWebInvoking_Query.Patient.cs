using System;
using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 个人中心的就诊人：账户绑定的就诊人（t_web_userbindcard，phone_vchr 为账户号）与其在医院的病人资料（t_bse_patientcard, t_bse_patient）
    /// </summary>
    public partial class clsValrilorWebInvoking_Query
    {
        /// <summary>
        /// 绑定行连病人资料：诊疗卡、病人号、姓名、性别、生日、地址、手机、身份证
        /// </summary>
        private const string c_strBindPatientSelect = @"select f.virtualpersonalid_vchr, f.name_vchr, f.isdefault, nvl(f.isowner_int, 0) as isowner_int,
       f.patientcardid_vchr, f.patientcardid_vchr as patientcardid_chr, f.hjalririaid_chr, c.patientid_chr, p.lastname_vchr, p.sex_chr,
       p.birth_dat, p.homeaddress_vchr, p.mobile_chr as cellphone_chr, p.idcard_chr
  from t_web_userbindcard f
  left join t_bse_patientcard c on c.patientcardid_chr = f.patientcardid_vchr and c.hjalririaid_chr = f.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = c.patientid_chr and p.hjalririaid_chr = c.hjalririaid_chr
 where f.phone_vchr = ?";

        /// <summary>
        /// 账户的就诊人，每人一行（取其最早绑的卡），默认的在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetBindedPatientListWithVirtualPId(string p_strPhone, out DataTable dtResult)
        {
            return m_lngQuery(@"select f.virtualpersonalid_vchr, max(f.name_vchr) as name_vchr, max(f.isdefault) as isdefault,
                                       max(nvl(f.isowner_int, 0)) as isowner_int, min(f.patientcardid_vchr) as patientcardid_vchr
                                  from t_web_userbindcard f where f.phone_vchr = ?
                                 group by f.virtualpersonalid_vchr order by max(f.isdefault) desc, f.virtualpersonalid_vchr",
                out dtResult, p_strPhone);
        }

        /// <summary>
        /// 账户的一个就诊人（name_vchr, isdefault, isowner_int ...）
        /// </summary>
        [AutoComplete]
        public long m_lngGetBindVirtuallPatientInfo(string p_strPhone, string p_strVpId, out DataTable p_dtTable)
        {
            return m_lngQuery(c_strBindPatientSelect + " and f.virtualpersonalid_vchr = ?", out p_dtTable, p_strPhone, p_strVpId);
        }

        /// <summary>
        /// 账户已绑的、手机号、身份证号或诊疗卡号为所给的就诊人
        /// </summary>
        [AutoComplete]
        public long m_lngGetBindedPatient(string p_strPhone, string p_strPatientPhoneOrIDCard, out DataTable dtResult)
        {
            return m_lngQuery(c_strBindPatientSelect + " and (p.mobile_chr = ? or p.idcard_chr = ? or f.patientcardid_vchr = ?)",
                out dtResult, p_strPhone, p_strPatientPhoneOrIDCard, p_strPatientPhoneOrIDCard, p_strPatientPhoneOrIDCard);
        }

        /// <summary>
        /// 医院里诊疗卡号或手机号为所给的病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatient(string p_strPatientPhone, string p_strHjalriria, out DataTable dtResult)
        {
            return m_lngQuery(@"select p.patientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, p.homeaddress_vchr, p.mobile_chr, p.mobile_chr as cellphone_chr, p.idcard_chr,
                                       (select min(c.patientcardid_chr) from t_bse_patientcard c
                                         where c.patientid_chr = p.patientid_chr and c.hjalririaid_chr = p.hjalririaid_chr) as patientcardid_chr
                                  from t_bse_patient p
                                 where p.hjalririaid_chr = ? and nvl(p.status_int, 1) = 1
                                   and (p.mobile_chr = ? or exists (select 1 from t_bse_patientcard c where c.patientid_chr = p.patientid_chr
                                                                       and c.hjalririaid_chr = p.hjalririaid_chr and c.patientcardid_chr = ?))",
                out dtResult, p_strHjalriria, p_strPatientPhone, p_strPatientPhone);
        }

        /// <summary>
        /// 医院里诊疗卡号为所给的病人（体检报告按病人的手机找体检登记：手机号，没有时为家庭电话）
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientByPatientCardID(string p_strPatientCardID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select p.patientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, p.idcard_chr, nvl(p.mobile_chr, p.homephone_vchr) as cellphone_chr, c.patientcardid_chr
                                  from t_bse_patientcard c
                                  join t_bse_patient p on p.patientid_chr = c.patientid_chr and p.hjalririaid_chr = c.hjalririaid_chr
                                 where c.patientcardid_chr = ? and c.hjalririaid_chr = ?",
                out p_dtbResult, p_strPatientCardID, p_strHjalririaID);
        }

        /// <summary>
        /// 账户绑的、医院里病人号为所给的就诊人资料
        /// </summary>
        [AutoComplete]
        public long m_lngGetBindPatientInfo(string p_strPhone, string p_strPatientId, string p_strHosiptalId, out DataTable dtResult)
        {
            return m_lngQuery(c_strBindPatientSelect + " and c.patientid_chr = ? and f.hjalririaid_chr = ?",
                out dtResult, p_strPhone, p_strPatientId, p_strHosiptalId);
        }
    }
}
