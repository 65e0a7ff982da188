using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Lis.Opr.ReportPut.Svc
{
    /// <summary>
    /// LIS字典查询(253 frmHandInputReport 的载入): 标本类型 t_aid_lis_sampletype
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsQueryLisDictServ : clsMiddleTierBase
    {
        /// <summary>
        /// 获取本院所有在用的标本类型(status_int 1 为停用)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEnableSampleType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbAllSampleType)
        {
            return clsParameterSqlTool.s_lngQuery(@"select sample_type_id_chr, sample_type_desc_vchr, pycode_chr
  from t_aid_lis_sampletype
 where hjalririaid_chr = ? and nvl(status_int, 0) <> 1
 order by sample_type_id_chr", out p_dtbAllSampleType, p_strHjalririaID);
        }
    }
}
