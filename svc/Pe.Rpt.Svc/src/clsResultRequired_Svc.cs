using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Rpt.Svc
{
    /// <summary>
    /// 体检结论的保存(327 frmReport 的编辑/保存)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsResultRequired_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 保存总检结论及审核医生与时间; 无此体检记录时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateAudition(clsPEAudition p_objVO, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_pe_record set audition_vchr = ?, auditorid_chr = ?, auditor_vchr = ?, audidate_dat = sysdate
 where regno_chr = ? and hjalririaid_chr = ?", out lngAffected, p_objVO.m_strAudition, p_objVO.m_strAuditorid, p_objVO.m_strAuditor, p_objVO.m_strRegNo, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? lngAffected : -1;
        }
    }
}
