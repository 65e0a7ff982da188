using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Valrilor.FollowUpWebService.Svc
{
    /// <summary>
    /// 随访平台取的 HIS 数据：科室、医务人员、某角色的人员、在院病人、今天的门诊挂号病人
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsFollowUpWebServiceSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 在用的科室
        /// </summary>
        [AutoComplete]
        public long m_lngDepartment(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr, d.code_vchr, d.deptname_vchr, d.inpatientoroutpatient_int, d.parentid
                                                      from t_bse_deptdesc d where d.hjalririaid_chr = ? and nvl(d.status_int, 1) = 1 order by d.deptid_chr",
                out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 在职的医务人员与其默认科室
        /// </summary>
        [AutoComplete]
        public long m_lngEmpInfo(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.empid_chr, e.empno_chr, e.lastname_vchr, e.sex_chr, e.technicalrank_chr, e.mobile_vchr,
                                                           (select min(m.deptid_chr) from t_bse_deptemp m where m.empid_chr = e.empid_chr and m.hjalririaid_chr = e.hjalririaid_chr
                                                               and m.default_dept_int = 1) as deptid_chr
                                                      from t_bse_employee e where e.hjalririaid_chr = ? and nvl(e.status_int, 1) = 1 order by e.empno_chr",
                out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 持有某角色的人员
        /// </summary>
        [AutoComplete]
        public long m_lngEmpRoleInfo(string p_strEmpRoleID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.roleid_chr, r.name_vchr as rolename_vchr, e.empid_chr, e.empno_chr, e.lastname_vchr
                                                      from t_sys_emprolemap m
                                                      join t_sys_role r on r.roleid_chr = m.roleid_chr and r.hjalririaid_chr = m.hjalririaid_chr
                                                      join t_bse_employee e on e.empid_chr = m.empid_chr and e.hjalririaid_chr = m.hjalririaid_chr
                                                     where m.roleid_chr = ? and m.hjalririaid_chr = ? order by e.empno_chr",
                out p_dtbResult, p_strEmpRoleID, p_strHjalririaID);
        }

        /// <summary>
        /// 在院病人（未出院的住院登记）
        /// </summary>
        [AutoComplete]
        public long getPatientInfoByHjalririaID(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.patientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, p.idcard_chr,
                                                           p.mobile_chr, p.homeaddress_vchr, r.inpatient_dat, r.deptid_chr, r.bedid_chr, r.diagnose_vchr
                                                      from t_opr_bih_register r left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                                     where r.hjalririaid_chr = ? and nvl(r.pstatus_int, 0) <> 3 and nvl(r.status_int, 1) = 1 order by r.inpatient_dat",
                out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 今天挂号（未退号）的门诊病人
        /// </summary>
        [AutoComplete]
        public long getOutPatientInfo(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select g.registerid_chr, g.patientid_chr, g.patientcardid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, p.idcard_chr,
                                                           p.mobile_chr, g.registerdate_dat, g.diagdept_chr, g.diagdoctor_chr
                                                      from t_opr_patientregister g left join t_bse_patient p on p.patientid_chr = g.patientid_chr and p.hjalririaid_chr = g.hjalririaid_chr
                                                     where g.hjalririaid_chr = ? and g.registerdate_dat >= trunc(sysdate) and nvl(g.flag_int, 0) <> 3
                                                     order by g.registerdate_dat",
                out p_dtbResult, p_strHjalririaID);
        }
    }
}
