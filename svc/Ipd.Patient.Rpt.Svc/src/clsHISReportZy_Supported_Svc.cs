using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Patient.Rpt.Svc
{
    /// <summary>
    /// 住院病人登记报表(237 Inf_clsHISReportZy_Supported_Svc): 入院登记报表按入院日期或住院号段, 病人入院出院管理查询(门诊医生收住院人数)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsHISReportZy_Supported_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 入院登记: 住院号, 住院次数, 姓名, 性别, 出生日期, 年龄(入院时), 入院日期, 入院科室, 床号, 费别, 门诊诊断, 主管医生, 家庭住址
        /// </summary>
        private static long s_lngRptInHjalririaReg(string p_strCondition, List<object> p_lstValue, string p_strDeptID, enmHjalriria p_enmHjalriria, out DataTable p_dtbResult)
        {
            string strSql = @"select a.registerid_chr, a.inpatientid_chr, a.inpatientcount_int, nvl(b.lastname_vchr, p.lastname_vchr) as lastname_vchr,
       nvl(b.sex_chr, p.sex_chr) as sex_chr, nvl(b.birth_dat, p.birth_dat) as birth_dat, '' as age, a.inpatient_dat, c.deptname_vchr, h.code_chr,
       t.paytypename_vchr, a.mzdiagnose_vchr, e.lastname_vchr as doctorname, nvl(b.homeaddress_vchr, p.homeaddress_vchr) as homeaddress_vchr
  from t_opr_bih_register a
  left join t_opr_bih_registerdetail b on b.registerid_chr = a.registerid_chr and b.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = a.patientid_chr and p.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_patientpaytype t on t.paytypeid_chr = a.paytypeid_chr and t.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_deptdesc c on c.deptid_chr = a.deptid_chr and c.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = a.casedoctor_chr and e.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_bed h on h.bedid_chr = a.bedid_chr and h.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?
   and a.status_int = 1 " + p_strCondition;
            if (!string.IsNullOrEmpty(p_strDeptID))
            {
                strSql += " and a.deptid_chr = ?";
                p_lstValue.Add(p_strDeptID);
            }
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql + " order by a.inpatientid_chr", out p_dtbResult, p_lstValue.ToArray());
            if (lngRes > 0)
            {
                foreach (DataRow drRow in p_dtbResult.Rows)
                {
                    if (drRow["birth_dat"] != DBNull.Value)
                    {
                        drRow["age"] = jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(drRow["birth_dat"].ToString(), Convert.ToDateTime(drRow["inpatient_dat"]), p_enmHjalriria);
                    }
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 入院日期(按天)在时间段内的入院登记, 可按入院科室
        /// </summary>
        [AutoComplete]
        public long m_lngRptInHjalririaRegByDate(IPrincipal p_objPrincipal, DateTime p_dtmStartTime, DateTime p_dtmEndTime, string p_strDeptID, enmHjalriria p_enmHjalriria, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_dtmStartTime.Date, p_dtmEndTime.Date.AddDays(1).AddSeconds(-1) };
            return s_lngRptInHjalririaReg(" and a.inpatient_dat between ? and ?", lstValue, p_strDeptID, p_enmHjalriria, out p_dtbResult);
        }

        /// <summary>
        /// 住院号在起止住院号之间(含)的入院登记, 可按入院科室
        /// </summary>
        [AutoComplete]
        public long m_lngRptInHjalririaRegByInpatID(IPrincipal p_objPrincipal, string p_strStartID, string p_strEndID, string p_strDeptID, enmHjalriria p_enmHjalriria, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_strStartID, p_strEndID };
            return s_lngRptInHjalririaReg(" and a.inpatientid_chr between ? and ?", lstValue, p_strDeptID, p_enmHjalriria, out p_dtbResult);
        }
            /// <summary>
        /// 门诊医生收住院统计: 每位门诊医生(登记的 mzdoctor_chr)所收病人中入院日期在时间段内的人数(rys)与出院日期在时间段内的人数(cys).
        /// 起止时间为 yyyy-mm-dd hh24:mi:ss
        /// </summary>
        [AutoComplete]
        public long m_lngMZDoctorInpatientCount(IPrincipal p_objPrincipal, string p_strSartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select x.mzdoctor_chr, e.empno_chr, e.lastname_vchr as doctorname, sum(x.rys) as rys, sum(x.cys) as cys
  from (select a.mzdoctor_chr, 1 as rys, 0 as cys
          from t_opr_bih_register a
         where a.hjalririaid_chr = ? and a.status_int = 1 and a.mzdoctor_chr is not null
           and a.inpatient_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
        union all
        select a.mzdoctor_chr, 0 as rys, 1 as cys
          from t_opr_bih_register a, t_opr_bih_leave l
         where l.registerid_chr = a.registerid_chr and l.hjalririaid_chr = a.hjalririaid_chr and l.status_int = 1
           and a.hjalririaid_chr = ? and a.status_int = 1 and a.mzdoctor_chr is not null
           and l.outhjalriria_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')) x
  left join t_bse_employee e on e.empid_chr = x.mzdoctor_chr and e.hjalririaid_chr = ?
 group by x.mzdoctor_chr, e.empno_chr, e.lastname_vchr
 order by e.empno_chr", out p_dtbResult, p_strHjalririaID, p_strSartDate, p_strEndDate, p_strHjalririaID, p_strSartDate, p_strEndDate, p_strHjalririaID);
        }

        /// <summary>
        /// 出院登记: 当天(p_dtmDate)全院的有效出院, 列同 clsReportSvc.m_lngRptAllOutHjalririaRegByDate
        /// </summary>
        [AutoComplete]
        public long m_lngRptOutHjalririaRegByDate(IPrincipal p_objPrincipal, DateTime p_dtmDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return new clsReportSvc().m_lngRptAllOutHjalririaRegByDate(p_objPrincipal, p_dtmDate, p_dtmDate, "", 0, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 病人来源统计(237 clsCtl_PatientSource): 每个住院的病人来源, 家庭住址, 入院日期, 出院日期(未出院为空);
        /// 入院时间段与出院时间段各在给出时(yyyy-mm-dd hh24:mi:ss)限定
        /// </summary>
        [AutoComplete]
        public long m_lngGetCollectorReport_PatientSource(IPrincipal p_objPrincipal, string p_dtmStart, string p_dtmEnd, string p_dtmOutStart, string p_dtmOutEnd, out DataTable p_dtbReulst, string p_strHjalririaID)
        {
            string strSql = @"select a.registerid_chr, a.inpatientid_chr, nvl(b.lastname_vchr, p.lastname_vchr) as lastname_vchr, p.patientsources_vchr,
       nvl(b.homeaddress_vchr, p.homeaddress_vchr) as homeaddress_vchr, a.inpatient_dat, l.outhjalriria_dat
  from t_opr_bih_register a
  left join t_opr_bih_registerdetail b on b.registerid_chr = a.registerid_chr and b.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = a.patientid_chr and p.hjalririaid_chr = a.hjalririaid_chr
  left join t_opr_bih_leave l on l.registerid_chr = a.registerid_chr and l.hjalririaid_chr = a.hjalririaid_chr and l.status_int = 1
 where a.hjalririaid_chr = ? and a.status_int = 1";
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strHjalririaID);
            if (!string.IsNullOrEmpty(p_dtmStart))
            {
                strSql += " and a.inpatient_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                lstValue.Add(p_dtmStart);
                lstValue.Add(p_dtmEnd);
            }
            if (!string.IsNullOrEmpty(p_dtmOutStart))
            {
                strSql += " and l.outhjalriria_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                lstValue.Add(p_dtmOutStart);
                lstValue.Add(p_dtmOutEnd);
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by a.inpatientid_chr", out p_dtbReulst, lstValue.ToArray());
        }
    }
}
