using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Base.CommonInfo.Svc
{
    /// <summary>
    /// 辅助字典(Inf_clsAssistDicService): 诊断 t_aid_icd10, 手术名称 t_ana_operationdict; 列依次为 编码、名称、拼音码
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAssistDicService : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetDiagnose(out DataTable p_dtValue, string p_strhjalririaid_chr)
        {
            return clsParameterSqlTool.s_lngQuery("select icdcode_chr, icdname_vchr, pycode_chr from t_aid_icd10 order by icdcode_chr", out p_dtValue);
        }

        [AutoComplete]
        public long m_lngGetOperationName(out DataTable p_dtValue, string p_strhjalririaid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select operationid_chr, operationname_vchr, pycode_chr
  from t_ana_operationdict
 where hjalririaid_chr = ? and status_int = 1
 order by operationid_chr", out p_dtValue, p_strhjalririaid_chr);
        }

        [AutoComplete]
        public long m_lngGetOperationName2(out DataTable p_dtValue, string p_strhjalririaid_chr)
        {
            return m_lngGetOperationName(out p_dtValue, p_strhjalririaid_chr);
        }
    }
}
