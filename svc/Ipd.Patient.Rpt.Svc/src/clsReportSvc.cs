using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Patient.Rpt.Svc
{
    /// <summary>
    /// 住院病人报表(237 Inf_clsReportSvc): 报表的科室列表
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReportSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 在用的住院临床科室: deptid_chr, code_vchr, deptname_vchr, pycode_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDept(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.deptid_chr, a.code_vchr, a.deptname_vchr, a.pycode_chr
  from t_bse_deptdesc a
 where a.hjalririaid_chr = ?
   and a.status_int = 1
   and a.inpatientoroutpatient_int = 1
   and a.attributeid = '0000002'
 order by a.code_vchr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 出院病人信息: 与 238 clsHISBeInHjalririaNoTransation_Svc 的同名方法相同
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutHjalririaPatientInfo(IPrincipal p_objPrincipal, string p_strInPatientId, int p_intPstatus, System.DateTime p_dtmStarDate, System.DateTime p_dtmEndDate,
            string p_strDeptId, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc().m_lngGetOutHjalririaPatientInfo(p_objPrincipal, p_strInPatientId, p_intPstatus,
                p_dtmStarDate, p_dtmEndDate, p_strDeptId, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 出院登记: 出院日期(按天)在时间段内的有效出院, p_strDeptID 非空时只取该出院科室; intType 大于 0 时只取该出院方式(t_opr_bih_leave.type_int).
        /// 住院号, 姓名, 性别, 出生日期, 年龄, 入院(入科)时间 inareadate, 出院时间, 住院天数 days, 出院科室, 床号, 费别, 出院诊断, 主管医生
        /// </summary>
        [AutoComplete]
        public long m_lngRptAllOutHjalririaRegByDate(IPrincipal p_objPrincipal, System.DateTime p_dtmStartTime, System.DateTime p_dtmEndTime, string p_strDeptID, int intType,
            out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_dtmStartTime.Date, p_dtmEndTime.Date.AddDays(1).AddSeconds(-1) };
            string strFilter = "";
            if (!string.IsNullOrEmpty(p_strDeptID))
            {
                strFilter += " and nvl(l.outdeptid_chr, a.deptid_chr) = ?";
                lstValue.Add(p_strDeptID);
            }
            if (intType > 0)
            {
                strFilter += " and l.type_int = ?";
                lstValue.Add(intType);
            }
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.registerid_chr, a.inpatientid_chr, nvl(b.lastname_vchr, p.lastname_vchr) as lastname_vchr, nvl(b.sex_chr, p.sex_chr) as sex_chr,
       nvl(b.birth_dat, p.birth_dat) as birth_dat, '' as age, nvl(a.inareadate_dat, a.inpatient_dat) as inareadate, l.outhjalriria_dat,
       c.deptname_vchr, h.code_chr, t.paytypename_vchr, l.diagnose_vchr, e.lastname_vchr as doctorname
  from t_opr_bih_leave l
  join t_opr_bih_register a on a.registerid_chr = l.registerid_chr
  left join t_opr_bih_registerdetail b on b.registerid_chr = a.registerid_chr and b.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = a.patientid_chr and p.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_patientpaytype t on t.paytypeid_chr = a.paytypeid_chr
  left join t_bse_deptdesc c on c.deptid_chr = nvl(l.outdeptid_chr, a.deptid_chr)
  left join t_bse_employee e on e.empid_chr = a.casedoctor_chr
  left join t_bse_bed h on h.bedid_chr = nvl(l.outbedid_chr, a.bedid_chr)
 where a.hjalririaid_chr = ?
   and l.status_int = 1
   and l.outhjalriria_dat between ? and ?" + strFilter + @"
 order by l.outhjalriria_dat, a.inpatientid_chr", out p_dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                p_dtbResult.Columns.Add("days", typeof(int));
                foreach (DataRow dr in p_dtbResult.Rows)
                {
                    dr["days"] = (Convert.ToDateTime(dr["outhjalriria_dat"]).Date - Convert.ToDateTime(dr["inareadate"]).Date).Days;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 出院登记(另一版本): 同 m_lngRptAllOutHjalririaRegByDate
        /// </summary>
        [AutoComplete]
        public long m_lngRptAllOutHjalririaRegByDate_Obdatix(IPrincipal p_objPrincipal, System.DateTime p_dtmStartTime, System.DateTime p_dtmEndTime, string p_strDeptID, int intType,
            out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngRptAllOutHjalririaRegByDate(p_objPrincipal, p_dtmStartTime, p_dtmEndTime, p_strDeptID, intType, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 新生儿登记: 与 238 clsReportSvc 的同名方法相同
        /// </summary>
        [AutoComplete]
        public long m_lngBabyRegisterReport(IPrincipal p_objPrincipal, System.DateTime p_dtFromTime, System.DateTime p_dtToTime, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Svc.clsReportSvc().m_lngBabyRegisterReport(p_objPrincipal, p_dtFromTime, p_dtToTime, out p_dtbResult, p_strHjalririaID);
        }
    }
}
