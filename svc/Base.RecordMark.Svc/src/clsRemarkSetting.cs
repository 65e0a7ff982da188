using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.RecordMark.Svc
{
    /// <summary>
    /// 批注设置: 本院各表单是否数字签名 (needsign_int) 及签名是否签章 (ismark_int), 表 t_bse_remarksetting
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRemarkSetting : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetRemarkSetting(out DataTable p_dtbRemarkSetting, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.formid_vchr 表单, t.formname_vchr 表单名称,
       case t.needsign_int when 1 then '是' else '否' end 数字签名, case t.ismark_int when 1 then '是' else '否' end 签章
  from t_bse_remarksetting t
 where t.hjalririaid_chr = ?
 order by t.formid_vchr", out p_dtbRemarkSetting, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 数字签名查询: 表单是否需签名 (t_bse_remarksetting), 表单记录的签名 (t_bse_digitalsign)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_DigitalSignManager_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 表单在本院设为需签名 (签章时须设为签章) 时 p_blnIsNeedSign 为 true
        /// </summary>
        [AutoComplete]
        public long m_lngCheckNeedToSign(string p_strFormID, out bool p_blnIsNeedSign, bool p_blnIsMark, string p_strHjalririaID)
        {
            DataTable dtbSetting;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.needsign_int, t.ismark_int from t_bse_remarksetting t
 where t.formid_vchr = ? and t.hjalririaid_chr = ?", out dtbSetting, p_strFormID, p_strHjalririaID);
            p_blnIsNeedSign = dtbSetting.Rows.Count > 0 && dtbSetting.Rows[0]["needsign_int"].ToString() == "1"
                && (!p_blnIsMark || dtbSetting.Rows[0]["ismark_int"].ToString() == "1");
            return lngRes;
        }

        /// <summary>
        /// 表单记录最近的签名; 没有时 p_objEncryption 为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetDigitalSign(string p_strFormID, string p_strRecordID, bool p_blnIsContainsHistory, out clsDSEncryption_VO p_objEncryption, string p_strHjalririaID)
        {
            p_objEncryption = null;
            DataTable dtbSign;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.signid_int, t.formid_vchr, t.formrecordid_vchr, t.registerid_chr, t.dsencryption_txt, t.publickey_txt,
       t.signidid_vchr, t.signname_vchr, t.struct_txt, t.description_vchr, t.signdate_dat
  from t_bse_digitalsign t
 where t.formid_vchr = ? and t.formrecordid_vchr = ? and t.hjalririaid_chr = ?
 order by t.signdate_dat desc", out dtbSign, p_strFormID, p_strRecordID, p_strHjalririaID);
            if (dtbSign.Rows.Count > 0)
            {
                DataRow dr = dtbSign.Rows[0];
                p_objEncryption = new clsDSEncryption_VO();
                p_objEncryption.m_lngSIGNID_INT = Convert.ToInt64(dr["signid_int"]);
                p_objEncryption.m_strFORMID_VCHR = dr["formid_vchr"].ToString();
                p_objEncryption.m_strFORMRECORDID_VCHR = dr["formrecordid_vchr"].ToString();
                p_objEncryption.m_strRegisterId = dr["registerid_chr"].ToString();
                p_objEncryption.m_strDSENCRYPTION_TXT = dr["dsencryption_txt"].ToString();
                p_objEncryption.m_strPUBLICKEY_TXT = dr["publickey_txt"].ToString();
                p_objEncryption.m_strSIGNIDID_VCHR = dr["signidid_vchr"].ToString();
                p_objEncryption.m_strSIGNNAME_VCHR = dr["signname_vchr"].ToString();
                p_objEncryption.m_strSTRUCT_TXT = dr["struct_txt"].ToString();
                p_objEncryption.m_strDESCRIPTION_VCHR = dr["description_vchr"].ToString();
                p_objEncryption.m_datSIGNDATE_DAT = Convert.ToDateTime(dr["signdate_dat"]);
            }
            return lngRes;
        }
    }
}
