using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Report.Svc
{
    /// <summary>
    /// 疾病建议的增、改、删(326 frmPeSuggestion): t_pe_deasuggestion
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsPESuggestion_Svc : clsMiddleTierBase
    {
        [AutoComplete]
        public long lngAddNew(clsPEDiseaseSuggestion_VO p_objVO, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_pe_deasuggestion (deasuggestioncode_vchr, hjalririaid_chr, deasuggestion_vchr, status_int) values (?, ?, ?, ?)",
                p_objVO.m_strDeaSuggestionCode, p_strHjalririaID, p_objVO.m_strDeaSuggestion, p_objVO.m_intStatus);
        }

        /// <summary>
        /// 修改建议内容与状态; 无此建议返回 -1
        /// </summary>
        [AutoComplete]
        public long lngUpdate(clsPEDiseaseSuggestion_VO p_objVO, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_pe_deasuggestion set deasuggestion_vchr = ?, status_int = ? where deasuggestioncode_vchr = ? and hjalririaid_chr = ?",
                out lngAffected, p_objVO.m_strDeaSuggestion, p_objVO.m_intStatus, p_objVO.m_strDeaSuggestionCode, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? lngAffected : -1;
        }

        [AutoComplete]
        public long m_lngDelete(string p_strSuggestionCode, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_deasuggestion where deasuggestioncode_vchr = ? and hjalririaid_chr = ?", p_strSuggestionCode, p_strHjalririaID);
        }
    }
}
