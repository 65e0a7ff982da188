using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Emr.PatientManage.Svc
{
    /// <summary>
    /// 转科与跨科病人 (132 的病人列表): 从医生或科室转出的病人 (t_opr_bih_transfer), 科室病人住在其人员所属病区之外而出院的
    /// </summary>
    public partial class clsHjalririaManagerSvc
    {
        /// <summary>
        /// 转科病人: 从医生所在科室转到他科、仍在床的病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetChangeDeptBedInfoByDoctorId(string p_strDoctorID, out DataTable p_dtbBedInfo, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strBedSql + @"and r.deptid_chr not in (select deptid_chr from t_bse_deptemp where empid_chr = ? and hjalririaid_chr = b.hjalririaid_chr)
   and exists (select 1 from t_opr_bih_transfer t where t.registerid_chr = r.registerid_chr and t.hjalririaid_chr = r.hjalririaid_chr
                  and t.sourcedeptid_chr in (select deptid_chr from t_bse_deptemp where empid_chr = ? and hjalririaid_chr = b.hjalririaid_chr))
 order by b.areaid_chr, b.bed_no, b.code_chr", out p_dtbBedInfo, p_strHjalririaID, p_strDoctorID, p_strDoctorID);
        }

        /// <summary>
        /// 在出院时间段内出院、此次住院曾从该科室转出的病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetChangeDeptOutPatientInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptID, string p_strDateStart, string p_strDateEnd, out DataTable p_dtbInBedInfo)
        {
            return clsParameterSqlTool.s_lngQuery(c_strOutSql + @"and l.outdeptid_chr <> ?
   and exists (select 1 from t_opr_bih_transfer t where t.registerid_chr = r.registerid_chr and t.hjalririaid_chr = r.hjalririaid_chr and t.sourcedeptid_chr = ?)
 order by l.outhjalriria_dat", out p_dtbInBedInfo, p_strHjalririaID, DateTime.Parse(p_strDateStart), DateTime.Parse(p_strDateEnd), p_strDeptID, p_strDeptID);
        }

        /// <summary>
        /// 跨科出院病人: 科室在出院时间段内出院的病人, 出院病区不是科室任何人员所属的病区
        /// </summary>
        [AutoComplete]
        public long m_lngGetCrossOutPatientInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptID, string p_strDateStart, string p_strDateEnd, out DataTable p_dtbInBedInfo)
        {
            return clsParameterSqlTool.s_lngQuery(c_strOutSql + @"and l.outdeptid_chr = ?
   and coalesce(l.outareaid_chr, r.areaid_chr) not in (select de.deptid_chr from t_bse_deptemp de
         where de.hjalririaid_chr = l.hjalririaid_chr and de.empid_chr in (select empid_chr from t_bse_deptemp where deptid_chr = ? and hjalririaid_chr = l.hjalririaid_chr))
 order by l.outhjalriria_dat", out p_dtbInBedInfo, p_strHjalririaID, DateTime.Parse(p_strDateStart), DateTime.Parse(p_strDateEnd), p_strDeptID, p_strDeptID);
        }
    }
}
