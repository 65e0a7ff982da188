using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 个人中心的就诊人写入：新就诊人（医院里建病人与诊疗卡，再绑到账户）、改资料、改名、设默认、删除（只解绑，医院的病人留着）
    /// </summary>
    public partial class clsValrilorWebInvoking_Update
    {
        /// <summary>
        /// 新就诊人：医院里建病人（身份为医院第一种病人身份）与诊疗卡（有手机号时卡号即手机号，否则新号），绑到账户，
        /// 手机号为账户的手机号时是本人；设为默认时账户的其他就诊人不再默认
        /// </summary>
        private long m_lngAddBindPatient(string p_strPhone, string p_strPatientName, string p_strPatientSex, string p_strPatientBirthday, string p_strPatientAddress,
            string p_strPatientPhone, string p_strIDCard, int p_intIsDefualtPatient, string p_strHjalririaId, out string p_strPatientCardId, out string p_strVPId)
        {
            DataTable dtbID;
            long lngRes = clsParameterSqlTool.s_lngQuery("select to_char(seq_web_patientid.nextval) as patientid, to_char(seq_web_virtualpersonalid.nextval) as vpid from dual", out dtbID);
            p_strPatientCardId = "";
            p_strVPId = "";
            if (lngRes <= 0)
            {
                return lngRes;
            }
            string strPatientId = dtbID.Rows[0]["patientid"].ToString();
            p_strVPId = dtbID.Rows[0]["vpid"].ToString();
            p_strPatientCardId = string.IsNullOrEmpty(p_strPatientPhone) ? "W" + strPatientId : p_strPatientPhone;
            object objBirth = string.IsNullOrEmpty(p_strPatientBirthday) ? (object)DBNull.Value : Convert.ToDateTime(p_strPatientBirthday);
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, name_vchr, sex_chr, birth_dat, homeaddress_vchr,
                                                      mobile_chr, idcard_chr, paytypeid_chr, status_int, modify_dat)
                                               values (?, ?, ?, ?, ?, ?, ?, ?, ?, (select min(paytypeid_chr) from t_bse_patientpaytype where hjalririaid_chr = ?), 1, sysdate)",
                strPatientId, p_strHjalririaId, p_strPatientName, p_strPatientName, p_strPatientSex, objBirth, p_strPatientAddress,
                p_strPatientPhone, p_strIDCard, p_strHjalririaId);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, ?, ?, 1)",
                p_strPatientCardId, p_strHjalririaId, strPatientId);
            if (p_intIsDefualtPatient == 1)
            {
                clsParameterSqlTool.s_lngExecute("update t_web_userbindcard set isdefault = 0 where phone_vchr = ?", p_strPhone);
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, name_vchr, virtualpersonalid_vchr,
                                                             isdefault, isowner_int, createtime)
                                                      values (?, ?, ?, ?, ?, ?, (select count(1) from t_web_userbindinfo where accountid_vchr = ? and phone_vchr = ?), sysdate)",
                p_strPhone, p_strPatientCardId, p_strHjalririaId, p_strPatientName, p_strVPId, p_intIsDefualtPatient, p_strPhone, p_strPatientPhone ?? "");
        }

        /// <summary>
        /// 有手机号的新就诊人（卡号为手机号）
        /// </summary>
        [AutoComplete]
        public long m_lngAddBindPatientWithPhone(string p_strPhone, string p_strPatientName, string p_strPatientSex, string p_strPatientBirthday, string p_strPatientAddress,
            string p_strPatientPhone, int p_intIsDefualtPatient, string p_strHjalririaId, out string p_strVPId, string p_strIDCard = "")
        {
            string strPatientCardId;
            return m_lngAddBindPatient(p_strPhone, p_strPatientName, p_strPatientSex, p_strPatientBirthday, p_strPatientAddress, p_strPatientPhone, p_strIDCard,
                p_intIsDefualtPatient, p_strHjalririaId, out strPatientCardId, out p_strVPId);
        }

        /// <summary>
        /// 没有手机号的新就诊人（新卡号）
        /// </summary>
        [AutoComplete]
        public long m_lngAddBindPatientWithoutPhone(string p_strPhone, string p_strPatientName, string p_strPatientSex, string p_strPatientBirthday, string p_strPatientAddress,
            int p_intIsDefualtPatient, string p_strHjalriria, out string p_strPatientCardId, out string p_strVPId)
        {
            return m_lngAddBindPatient(p_strPhone, p_strPatientName, p_strPatientSex, p_strPatientBirthday, p_strPatientAddress, null, null,
                p_intIsDefualtPatient, p_strHjalriria, out p_strPatientCardId, out p_strVPId);
        }

        /// <summary>
        /// 改账户所绑诊疗卡的病人资料（姓名、性别、生日、地址）；卡不是本账户绑的时不改，返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngSaveBindedPatient(string p_strPhone, string p_strPatientCardId, string p_strPatientName, string p_strPatientSex, string p_strPatientBirthday,
            string p_strPatientAddress, string p_strHjalririaId)
        {
            object objBirth = string.IsNullOrEmpty(p_strPatientBirthday) ? (object)DBNull.Value : Convert.ToDateTime(p_strPatientBirthday);
            return clsParameterSqlTool.s_lngExecute(@"update t_bse_patient p set lastname_vchr = ?, name_vchr = ?, sex_chr = ?, birth_dat = ?, homeaddress_vchr = ?, modify_dat = sysdate
                                                       where p.hjalririaid_chr = ?
                                                         and p.patientid_chr = (select c.patientid_chr from t_bse_patientcard c, t_web_userbindcard f
                                                                                 where c.patientcardid_chr = f.patientcardid_vchr and c.hjalririaid_chr = f.hjalririaid_chr
                                                                                   and f.phone_vchr = ? and f.patientcardid_vchr = ? and f.hjalririaid_chr = ?)",
                p_strPatientName, p_strPatientName, p_strPatientSex, objBirth, p_strPatientAddress, p_strHjalririaId, p_strPhone, p_strPatientCardId, p_strHjalririaId);
        }

        /// <summary>
        /// 设（1）或取消（0）默认就诊人；设时账户的其他就诊人不再默认
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBindDefaultPatient(string p_strPhone, string p_strVpId, int p_intIsdefault)
        {
            if (p_intIsdefault == 1)
            {
                clsParameterSqlTool.s_lngExecute("update t_web_userbindcard set isdefault = 0 where phone_vchr = ? and virtualpersonalid_vchr <> ?", p_strPhone, p_strVpId);
            }
            return clsParameterSqlTool.s_lngExecute("update t_web_userbindcard set isdefault = ? where phone_vchr = ? and virtualpersonalid_vchr = ?",
                p_intIsdefault, p_strPhone, p_strVpId);
        }

        /// <summary>
        /// 删除账户的就诊人（解绑其各医院的卡）
        /// </summary>
        [AutoComplete]
        public long m_lngDelPatient(string p_strPhone, string p_strVpId)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ? and virtualpersonalid_vchr = ?", p_strPhone, p_strVpId);
        }

        /// <summary>
        /// 改账户里就诊人的称呼
        /// </summary>
        [AutoComplete]
        public long m_lngSaveVPName(string p_strPhone, string p_strVpId, string p_strVpName)
        {
            return clsParameterSqlTool.s_lngExecute("update t_web_userbindcard set name_vchr = ? where phone_vchr = ? and virtualpersonalid_vchr = ?",
                p_strVpName, p_strPhone, p_strVpId);
        }

        /// <summary>
        /// 就诊人改资料后，其绑定的名字随之改
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateVirtualPatientName(string name, string id)
        {
            return clsParameterSqlTool.s_lngExecute("update t_web_userbindcard set name_vchr = ? where virtualpersonalid_vchr = ?", name, id);
        }

        /// <summary>
        /// 把医院已有的诊疗卡绑到账户，成为新的就诊人（不默认；病人手机号为账户手机号时是本人）
        /// </summary>
        [AutoComplete]
        public long m_lngAddBindCard(string p_strCardID, string p_strPhone, string p_strName, string p_strHjalririaid, out string p_strVPId)
        {
            DataTable dtbID;
            p_strVPId = "";
            long lngRes = clsParameterSqlTool.s_lngQuery("select to_char(seq_web_virtualpersonalid.nextval) as vpid from dual", out dtbID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            p_strVPId = dtbID.Rows[0]["vpid"].ToString();
            return clsParameterSqlTool.s_lngExecute(@"insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, name_vchr, virtualpersonalid_vchr, isdefault, isowner_int, createtime)
                                                      select ?, c.patientcardid_chr, c.hjalririaid_chr, ?, ?, 0,
                                                             (select count(1) from t_web_userbindinfo i where i.accountid_vchr = ? and i.phone_vchr = p.mobile_chr), sysdate
                                                        from t_bse_patientcard c join t_bse_patient p on p.patientid_chr = c.patientid_chr and p.hjalririaid_chr = c.hjalririaid_chr
                                                       where c.patientcardid_chr = ? and c.hjalririaid_chr = ?",
                p_strPhone, p_strName, p_strVPId, p_strPhone, p_strCardID, p_strHjalririaid);
        }
        /// <summary>
        /// 就诊人在另一家医院的卡也绑到同一个就诊人(vpid)下（已绑的不重复绑）
        /// </summary>
        [AutoComplete]
        public long m_lngAddBindCardInPersonal(string p_strCardID, string p_strVirtualId, int p_intIsDefault, string p_strPhone, string p_strName, string p_strHjalririaid)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, name_vchr, virtualpersonalid_vchr, isdefault,
                                                             isowner_int, createtime)
                                                      select ?, ?, ?, ?, ?, ?, nvl((select max(o.isowner_int) from t_web_userbindcard o where o.phone_vchr = ? and o.virtualpersonalid_vchr = ?), 0), sysdate
                                                        from dual
                                                       where not exists (select 1 from t_web_userbindcard b where b.phone_vchr = ? and b.patientcardid_vchr = ? and b.hjalririaid_chr = ?)",
                p_strPhone, p_strCardID, p_strHjalririaid, p_strName, p_strVirtualId, p_intIsDefault, p_strPhone, p_strVirtualId, p_strPhone, p_strCardID, p_strHjalririaid);
        }
    }
}
