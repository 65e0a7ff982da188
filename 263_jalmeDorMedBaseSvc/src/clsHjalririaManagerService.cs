using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Med.Base.Svc
{
    /// <summary>
    /// 科室与病区查询(264 clsPatientSelectedBaseInfoDomain): 按属性取科室, 员工所属的科室、病区与医疗组, 医生科室的病区.
    /// 科室的列: deptid_chr, deptname_vchr, code_vchr, pycode_chr, attributeid, inpatientoroutpatient_int
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsHjalririaManagerService : clsMiddleTierBase
    {
        private const string c_strDeptSelect = @"select d.deptid_chr, d.deptname_vchr, d.code_vchr, d.pycode_chr, d.attributeid, d.inpatientoroutpatient_int
  from t_bse_deptdesc d";

        /// <summary>
        /// 全部在用科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllAttributeDeptInfo(IPrincipal p_objPrincipal, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strDeptSelect + @"
 where d.hjalririaid_chr = ? and nvl(d.status_int, 1) = 1
 order by d.code_vchr", out p_dtbValue, p_strHjalririaID);
        }

        /// <summary>
        /// 某属性(0000002 科室, 0000003 病区 ...)的在用科室; p_intInOrOut 1 仅住院
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDeptInfo(IPrincipal p_objPrincipal, string p_strAttributeid, int p_intInOrOut, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strDeptSelect + @"
 where d.hjalririaid_chr = ? and nvl(d.status_int, 1) = 1 and d.attributeid = ?" + (p_intInOrOut == 1 ? " and d.inpatientoroutpatient_int = 1" : string.Empty) + @"
 order by d.code_vchr", out p_dtbValue, p_strHjalririaID, p_strAttributeid);
        }

        /// <summary>
        /// 员工所属(t_bse_deptemp)的某属性科室
        /// </summary>
        private long m_lngGetEmpDept(string p_strEmpID, string p_strAttributeid, bool p_blnJustInPatient, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strDeptSelect + @"
  join t_bse_deptemp e on e.deptid_chr = d.deptid_chr and e.hjalririaid_chr = d.hjalririaid_chr
 where e.empid_chr = ? and d.hjalririaid_chr = ? and nvl(d.status_int, 1) = 1 and d.attributeid like ?"
                + (p_blnJustInPatient ? " and d.inpatientoroutpatient_int = 1" : string.Empty) + @"
 order by d.code_vchr", out p_dtbValue, p_strEmpID, p_strHjalririaID, p_strAttributeid ?? "%");
        }

        /// <summary>
        /// 员工所属的病区(属性 0000003)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAreaByEmp(IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            return m_lngGetEmpDept(p_strEmpID, "0000003", p_blnJustInPatient, out p_dtbValue, p_strHjalririaID);
        }

        /// <summary>
        /// 员工所属的科室(属性 0000002)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptByEmp(IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            return m_lngGetEmpDept(p_strEmpID, "0000002", p_blnJustInPatient, out p_dtbValue, p_strHjalririaID);
        }

        /// <summary>
        /// 员工所属的全部科室与病区
        /// </summary>
        [AutoComplete]
        public long m_lngGetTBDeptByEmp(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            return m_lngGetEmpDept(p_strEmpID, null, false, out p_dtbValue, p_strHjalririaID);
        }

        /// <summary>
        /// 全部科室(属性 0000002); 病案(m_blnBA)只取住院科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptByEmp(bool m_blnBA, IPrincipal p_objPrincipal, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            return m_lngGetAllDeptInfo(p_objPrincipal, "0000002", m_blnBA ? 1 : 0, out p_dtbValue, p_strHjalririaID);
        }

        /// <summary>
        /// 医生所属科室对应的病区(t_bse_nurseunit_dept_ref)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAreaByDocID(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strDeptSelect + @"
 where d.hjalririaid_chr = ? and nvl(d.status_int, 1) = 1
   and d.deptid_chr in (select r.nurseunitid_chr
                          from t_bse_nurseunit_dept_ref r
                          join t_bse_deptemp e on e.deptid_chr = r.deptid_chr and e.hjalririaid_chr = r.hjalririaid_chr
                         where e.empid_chr = ? and r.hjalririaid_chr = ?)
 order by d.code_vchr", out p_dtbValue, p_strHjalririaID, p_strEmpID, p_strHjalririaID);
        }

        /// <summary>
        /// 员工所在的组: groupid_chr, groupname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDocGroupInfo(IPrincipal p_objPrincipal, string p_strEmployeeID, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select g.groupid_chr, g.groupname_vchr
  from t_bse_groupemp e
  join t_bse_groupdesc g on g.groupid_chr = e.groupid_chr and g.hjalririaid_chr = e.hjalririaid_chr
 where e.empid_chr = ? and e.hjalririaid_chr = ?
 order by g.groupid_chr", out p_dtbValue, p_strEmployeeID, p_strHjalririaID);
        }
    }
}
