using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// Queries of the charge service that its callers name and no file held: the outpatient doctors (charge screen,
    /// pharmacy window, appointments) and an employee's login row by work number (settlement screen).
    /// </summary>
    public partial class clsSvc_OPCharge_Query
    {
        /// <summary>
        /// 医生 (有职称的在职员工): 工号、姓名、默认科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctor(string p_strHjalririaID, out DataTable dtResult)
        {
            string strSQL = @"select a.empid_chr, a.empno_chr, a.lastname_vchr, a.pycode_chr, a.technicalrank_chr, c.deptid_chr, c.deptname_vchr
                                from t_bse_employee a
                                left join t_bse_deptemp b on a.empid_chr = b.empid_chr and b.hjalririaid_chr = a.hjalririaid_chr and b.default_dept_int = 1
                                left join t_bse_deptdesc c on b.deptid_chr = c.deptid_chr and c.hjalririaid_chr = a.hjalririaid_chr
                               where a.hjalririaid_chr = ?
                                 and a.status_int = 1
                               order by a.empno_chr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 按工号取员工
        /// </summary>
        [AutoComplete]
        public long m_lngGetLoginAffirm(string p_strHjalririaId, string empNO, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery("select a.empid_chr, a.empno_chr, a.lastname_vchr from t_bse_employee a where a.empno_chr = ? and a.hjalririaid_chr = ?",
                out dtResult, empNO, p_strHjalririaId);
        }
    }
}
