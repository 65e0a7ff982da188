using System;
using System.Data;
using System.EnterpriseServices;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.AssistantTool.Svc
{
    /// <summary>
    /// 居民死亡医学证明书: 病人的基本资料, 一次就诊一份证明书 (t_emr_certificatedeaths, 证明书对象二进制序列化后的 base64)。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCertificateDeathsService : clsMiddleTierBase
    {
        private const string c_strPatientSql = @"select p.patientid_chr, r.registerid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, p.race_vchr, p.occupation_vchr,
       p.contactpersonaddress_vchr, p.contactpersonlastname_vchr, p.contactpersonphone_vchr, p.nativeplace_vchr, p.homeaddress_vchr, p.idcard_chr,
       p.employer_vchr, p.married_chr, r.inpatientid_chr
  from t_bse_patient p
  left join t_opr_bih_register r on r.patientid_chr = p.patientid_chr and r.hjalririaid_chr = p.hjalririaid_chr
 where p.hjalririaid_chr = ? ";

        /// <summary>
        /// 就诊 (住院流水号) 的病人资料
        /// </summary>
        [AutoComplete]
        public long m_lngPatientDetialServ(string p_strHjalririaID, string p_strRegisterID, out clsEmrPatient_VO p_objRecordContent)
        {
            return s_lngGetPatient(c_strPatientSql + "and r.registerid_chr = ?", p_strHjalririaID, p_strRegisterID, out p_objRecordContent);
        }

        /// <summary>
        /// 病人 (病人ID) 的资料, 取其最近一次住院
        /// </summary>
        [AutoComplete]
        public long m_lngPatientDetialServ1(string p_strHjalririaID, string p_strPatientID, out clsEmrPatient_VO p_objRecordContent)
        {
            return s_lngGetPatient(c_strPatientSql + "and p.patientid_chr = ? order by r.inpatient_dat desc", p_strHjalririaID, p_strPatientID, out p_objRecordContent);
        }

        private static long s_lngGetPatient(string p_strSql, string p_strHjalririaID, string p_strKey, out clsEmrPatient_VO p_objPatient)
        {
            p_objPatient = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbValue, p_strHjalririaID, p_strKey);
            if (lngRes <= 0 || dtbValue.Rows.Count == 0)
                return lngRes <= 0 ? lngRes : 0;
            DataRow dr = dtbValue.Rows[0];
            p_objPatient = new clsEmrPatient_VO();
            p_objPatient.m_strPATIENTID_CHR = dr["patientid_chr"].ToString();
            p_objPatient.m_strREGISTERID_CHR = dr["registerid_chr"].ToString();
            p_objPatient.m_strLASTNAME_VCHR = dr["lastname_vchr"].ToString();
            p_objPatient.m_strSEX_CHR = dr["sex_chr"].ToString();
            p_objPatient.m_strBIRTH_DAT = dr["birth_dat"] == DBNull.Value ? null : Convert.ToDateTime(dr["birth_dat"]).ToString("yyyy-MM-dd");
            p_objPatient.m_strRACE_VCHR = dr["race_vchr"].ToString();
            p_objPatient.m_strOCCUPATION_VCHR = dr["occupation_vchr"].ToString();
            p_objPatient.m_strCONTACTPERSONADDRESS_VCHR = dr["contactpersonaddress_vchr"].ToString();
            p_objPatient.m_strCONTACTPERSONLASTNAME_VCHR = dr["contactpersonlastname_vchr"].ToString();
            p_objPatient.m_strCONTACTPERSONPHONE_VCHR = dr["contactpersonphone_vchr"].ToString();
            p_objPatient.m_strRESIDENCEPLACE_VCHR = dr["nativeplace_vchr"].ToString();
            p_objPatient.m_strHOMEADDRESS_VCHR = dr["homeaddress_vchr"].ToString();
            p_objPatient.m_strIDCARD_CHR = dr["idcard_chr"].ToString();
            p_objPatient.m_strEMPLOYER_VCHR = dr["employer_vchr"].ToString();
            p_objPatient.m_strMARRIED_CHR = dr["married_chr"].ToString();
            p_objPatient.m_strINPATIENTID_CHR = dr["inpatientid_chr"].ToString();
            return lngRes;
        }

        /// <summary>
        /// 保存此次就诊的证明书 (已有的换成这一份)
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewRecord2DB(string p_strHjalririaID, clsCertificateDeaths_VO p_objRecordContent)
        {
            // 证明书以其登记号 (strregister) 为键
            if (p_objRecordContent == null || string.IsNullOrEmpty(p_objRecordContent.strregister))
                return -1;
            long lngRes = m_lngDeleteRecord2DB(p_strHjalririaID, p_objRecordContent.strregister);
            if (lngRes < 0)
                return lngRes;
            string strContent;
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, p_objRecordContent);
                strContent = Convert.ToBase64String(ms.ToArray());
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_certificatedeaths (registerid_chr, hjalririaid_chr, status_int, modifydate_dat, content_txt)
values (?, ?, 0, ?, ?)", p_objRecordContent.strregister, p_strHjalririaID, DateTime.Now, strContent);
        }

        [AutoComplete]
        public long m_lngModifyRecord2DB(string p_strHjalririaID, clsCertificateDeaths_VO p_objRecordContent)
        {
            return m_lngAddNewRecord2DB(p_strHjalririaID, p_objRecordContent);
        }

        /// <summary>
        /// 此次就诊的证明书, 没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetContentServ(string p_strHjalririaID, string p_strRegisterID, out clsCertificateDeaths_VO p_objRecordContent)
        {
            p_objRecordContent = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select content_txt from t_emr_certificatedeaths
 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 0 order by modifydate_dat desc", out dtbValue, p_strRegisterID, p_strHjalririaID);
            if (lngRes > 0 && dtbValue.Rows.Count > 0)
            {
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(dtbValue.Rows[0][0].ToString())))
                {
                    p_objRecordContent = new BinaryFormatter().Deserialize(ms) as clsCertificateDeaths_VO;
                }
            }
            return lngRes > 0 && p_objRecordContent == null ? 0 : lngRes;
        }

        [AutoComplete]
        public long m_lngDeleteRecord2DB(string p_strHjalririaID, string p_strRegisterID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_certificatedeaths set status_int = 1, modifydate_dat = ?
 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 0", DateTime.Now, p_strRegisterID, p_strHjalririaID);
        }
    }
}
