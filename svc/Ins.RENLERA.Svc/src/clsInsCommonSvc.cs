using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ins.GDTraceCode.Svc;

namespace jalmeDor.Ins.RENLERA.Svc
{
    /// <summary>
    /// 医保通用(196 Inf_clsInsCommonSvc): 院内编码与医保编码的对照(t_ins_coderelationship, 按医保分组 groupid_chr 与类别 type_chr)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsInsCommonSvc : clsSvc_GDTraceCodeBase
    {
        public clsInsCommonSvc()
            : base()
        {
            this.strObjectName = "clsInsCommonSvc";
        }

        /// <summary>
        /// 院内编码对应的医保编码与名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetInsCodeName(string p_strGroupId, string p_strType, string p_strHisCode, string p_strHjalririaID, out string p_strCode, out string p_strCodeName)
        {
            p_strCode = string.Empty;
            p_strCodeName = string.Empty;
            DataTable dtResult;
            long lngRes = m_lngQuery(@"select code_chr, codename_vchr from t_ins_coderelationship
                                        where groupid_chr = ? and type_chr = ? and hiscode_chr = ? and hjalririaid_chr = ?",
                                     out dtResult, p_strGroupId, p_strType, p_strHisCode, p_strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
            {
                p_strCode = dtResult.Rows[0][0].ToString();
                p_strCodeName = dtResult.Rows[0][1].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 某分组某类别的全部对照: code_chr, codename_vchr, hiscode_chr, hiscodename_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetInsDicInfo(string p_strGroupId, string p_strType, string p_strHjalririaID, out DataTable dt)
        {
            return m_lngQuery(@"select id_chr, code_chr, codename_vchr, hiscode_chr, hiscodename_vchr, subtype_chr
                                  from t_ins_coderelationship
                                 where groupid_chr = ? and type_chr = ? and hjalririaid_chr = ?
                                 order by code_chr", out dt, p_strGroupId, p_strType, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetInsDoctorInfoByRegisterId(string p_strHopstailId, string p_strGroupid, string p_strRegisterid, out string p_strCode, out string p_strCodeName)
        {
            return new jalmeDor.Ins.SDJNYB.Svc.clsInsSDJNYBQuerySvc().m_lngGetInsDoctorInfoByRegisterId(p_strHopstailId, p_strGroupid, p_strRegisterid, out p_strCode, out p_strCodeName);
        }

        [AutoComplete]
        public long m_lngGetInsDoctorInfoByOutPatRecipeid(string p_strHopstailId, string p_strGroupid, string p_strOutPatRecipeid, out string p_strCode, out string p_strCodeName)
        {
            return new jalmeDor.Ins.SDJNYB.Svc.clsInsSDJNYBQuerySvc().m_lngGetInsDoctorInfoByOutPatRecipeid(p_strHopstailId, p_strGroupid, p_strOutPatRecipeid, out p_strCode, out p_strCodeName);
        }
    }
}
