using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Base.CommonInfo.Svc
{
    /// <summary>
    /// 手术麻醉科室查询(Inf_clsDepartmentInfoSvc): t_bse_deptdesc
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDepartmentInfoSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 取本院有效科室(科室选择框: ID、名称、拼音码、五笔码)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDeptInfo(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, pycode_chr, wbcode_chr, attributeid
  from t_bse_deptdesc
 where hjalririaid_chr = ? and status_int = 1
 order by deptid_chr", out p_dtResult, p_strHospitlid_chr);
        }
    }
}
