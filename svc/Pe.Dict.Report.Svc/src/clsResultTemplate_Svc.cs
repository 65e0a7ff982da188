using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Report.Svc
{
    /// <summary>
    /// 结论模板的增、改、删(326 frmResultTemplate; 327 体检报告打印按编码或名称选用): t_pe_resulttemplate
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsResultTemplate_Svc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddData(clsResultTemplate_VO p_objVO, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_pe_resulttemplate (ctcode_chr, hjalririaid_chr, ctname_vchr, ctcontent_vchr) values (?, ?, ?, ?)",
                p_objVO.m_strCtcode, p_strHjalririaID, p_objVO.m_strCtname, p_objVO.m_strCtcontent);
        }

        /// <summary>
        /// 修改模板(编码可改); 无此模板返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdata(clsResultTemplate_VO p_objVO, string p_strOldCode, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_pe_resulttemplate set ctcode_chr = ?, ctname_vchr = ?, ctcontent_vchr = ? where ctcode_chr = ? and hjalririaid_chr = ?",
                out lngAffected, p_objVO.m_strCtcode, p_objVO.m_strCtname, p_objVO.m_strCtcontent, p_strOldCode, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? lngAffected : -1;
        }

        [AutoComplete]
        public long m_lngDeleteData(string p_strCtcode, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_resulttemplate where ctcode_chr = ? and hjalririaid_chr = ?", p_strCtcode, p_strHjalririaID);
        }
    }
}
