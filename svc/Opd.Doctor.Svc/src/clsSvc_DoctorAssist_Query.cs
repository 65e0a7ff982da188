using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Doctor.Svc
{
    /// <summary>
    /// 业务层：医生辅助查询（过敏药物查找：按编码、拼音码或名称找在用的药品）
    /// 调用者: Opd.Doctor.Gui(frmAidFindDTMed, 接口 Inf_clsSvc_DoctorAssist_Query)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_DoctorAssist_Query : clsMiddleTierBase
    {
        public clsSvc_DoctorAssist_Query()
            : base()
        {
            this.strObjectName = "clsSvc_DoctorAssist_Query";
        }

        /// <summary>
        /// 编码、拼音码或名称以 strFindVal 开头（名称含它）的在用药品：medcode_vchr 编码、medname_vchr 名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetAnaphylaxisMed(string strFindVal, string p_strHjalririaID, out DataTable dt)
        {
            string strFind = (strFindVal ?? string.Empty).Trim();
            return clsParameterSqlTool.s_lngQuery(@"select nvl(m.assistcode_chr, m.medicineid_chr) as medcode_vchr, m.medicinename_vchr as medname_vchr, m.medicineid_chr
                                                      from t_bse_medicine m
                                                     where m.hjalririaid_chr = ? and nvl(m.deleted_int, 0) = 0 and nvl(m.ifstop_int, 0) = 0
                                                       and (upper(m.assistcode_chr) like upper(?) or upper(m.pycode_chr) like upper(?) or m.medicinename_vchr like ?)
                                                     order by m.assistcode_chr", out dt, p_strHjalririaID, strFind + "%", strFind + "%", "%" + strFind + "%");
        }
    }
}
