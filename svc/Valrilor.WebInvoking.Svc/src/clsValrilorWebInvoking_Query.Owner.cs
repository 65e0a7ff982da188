using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 账户本人的就诊卡，按身份证号或卡号找绑定就诊人的手机号
    /// </summary>
    public partial class clsValrilorWebInvoking_Query
    {
        /// <summary>
        /// 账户本人（isowner_int 1）在各医院的就诊卡
        /// </summary>
        [AutoComplete]
        public long m_lngGetBindCardListInOwner(string p_strPhone, out DataTable dtResult)
        {
            return m_lngQuery(@"select b.patientcardid_vchr, b.hjalririaid_chr, h.hjalriria_name_chr, b.name_vchr, b.virtualpersonalid_vchr, b.isdefault
                                  from t_web_userbindcard b left join t_bse_hjalririainfo h on h.hjalririaid_chr = b.hjalririaid_chr
                                 where b.phone_vchr = ? and b.isowner_int = 1 order by b.hjalririaid_chr",
                out dtResult, p_strPhone);
        }

        /// <summary>
        /// 在医院绑定了该诊疗卡的账户及其微信（wxid_vchr，最近登录的在前）
        /// </summary>
        [AutoComplete]
        public long m_lngGetBindInfoByCardID(string p_strCardID, string strHjalririaId, out DataTable dtResult)
        {
            return m_lngQuery(@"select b.phone_vchr as accountid_vchr, b.patientcardid_vchr, b.hjalririaid_chr, b.virtualpersonalid_vchr, u.phone_vchr, u.wxid_vchr, u.wxname_vchr
                                  from t_web_userbindcard b join t_web_userbindinfo u on u.accountid_vchr = b.phone_vchr
                                 where b.patientcardid_vchr = ? and b.hjalririaid_chr = ?
                                 order by u.logintime_dat desc",
                out dtResult, p_strCardID, strHjalririaId);
        }

        /// <summary>
        /// 账户绑定的就诊人中身份证号或就诊卡号为该值的，带医院登记的手机号
        /// </summary>
        [AutoComplete]
        public long m_lngGetPhoneByIDCardOrPatientcardID(string accountid, string idCardOrPatientcardID, out DataTable dtResult)
        {
            return m_lngQuery(@"select b.virtualpersonalid_vchr, b.name_vchr, b.patientcardid_vchr, b.hjalririaid_chr, p.idcard_chr, p.mobile_chr as phone_vchr
                                  from t_web_userbindcard b
                                  join t_bse_patientcard c on c.patientcardid_chr = b.patientcardid_vchr and c.hjalririaid_chr = b.hjalririaid_chr
                                  join t_bse_patient p on p.patientid_chr = c.patientid_chr and p.hjalririaid_chr = c.hjalririaid_chr
                                 where b.phone_vchr = ? and (b.patientcardid_vchr = ? or p.idcard_chr = ?)",
                out dtResult, accountid, idCardOrPatientcardID, idCardOrPatientcardID);
        }
    }
}
