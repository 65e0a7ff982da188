using System;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Rpt.Svc
{
    /// <summary>
    /// 报告打印信息(327 clsReportPrintI 打印后): 打印人与时间
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsPE_UpdatePrintInfo_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 记打印人(m_strRepoperid)与时间; 无此体检记录返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateReporter(clsPEAudition p_objVO, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_pe_record set repoperid_chr = ?, repdate_dat = ? where regno_chr = ? and hjalririaid_chr = ?", out lngAffected,
                p_objVO.m_strRepoperid, DateTime.Now, p_objVO.m_strRegNo, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? lngAffected : -1;
        }
    }
}
