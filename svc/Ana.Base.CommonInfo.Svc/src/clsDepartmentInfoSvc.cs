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
    
        /// <summary>
        /// 取住院病区(病人选择的病区框: 名称、拼音码、ID、五笔码, 值为第3列)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInHjalririaDept(out DataTable p_dtDeptData, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptname_vchr, pycode_chr, deptid_chr, wbcode_chr
  from t_bse_deptdesc
 where hjalririaid_chr = ? and status_int = 1 and attributeid = '0000003'
 order by deptid_chr", out p_dtDeptData, p_strHospitlid_chr);
        }

        /// <summary>
        /// 取病区的床位及在床病人(床号、姓名、住院号)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptBed(string p_strDeptID, out DataTable p_dtDeptData, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select b.code_chr, nvl(p.name_vchr, p.lastname_vchr) as name_vchr, r.inpatientid_chr
  from t_bse_bed b
  left join t_opr_bih_register r on r.registerid_chr = b.bihregisterid_chr and r.hjalririaid_chr = b.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where b.areaid_chr = ? and b.hjalririaid_chr = ?
 order by b.code_chr", out p_dtDeptData, p_strDeptID, p_strHospitlid_chr);
        }
}
}
