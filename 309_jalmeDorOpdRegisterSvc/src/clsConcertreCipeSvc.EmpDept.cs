using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Register.Svc
{
    public partial class clsConcertreCipeSvc
    {
        /// <summary>
        /// 员工所在的临床科室（与 m_lngGetDeptList 同列），按简码排序
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptListByEmpId(string p_strEmpId, string p_strHjalririaID, out DataTable dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.shortno_chr, d.deptname_vchr, d.pycode_chr, d.wbcode_chr, d.deptid_chr
                                                      from t_bse_deptemp de, t_bse_deptdesc d
                                                     where d.deptid_chr = de.deptid_chr and d.hjalririaid_chr = de.hjalririaid_chr
                                                       and (d.attributeid = '0000002' or d.attributeid = '0000001')
                                                       and de.empid_chr = ? and de.hjalririaid_chr = ?
                                                     order by d.shortno_chr", out dtbResult, p_strEmpId, p_strHjalririaID);
        }
    }
}
