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
    /// 住院病人报表查询(237 Inf_clsHISDoctorAdviceNoTransation_Svc): 入院病人一览表的科室与病人列表
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsHISDoctorAdviceNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 员工所属的在用科室(默认科室在前): deptid_chr, code_vchr, pycode_chr, deptname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDefaultDept(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr, d.code_vchr, d.pycode_chr, d.deptname_vchr
  from t_bse_deptemp e, t_bse_deptdesc d
 where d.deptid_chr = e.deptid_chr
   and d.hjalririaid_chr = e.hjalririaid_chr
   and nvl(d.status_int, 1) = 1
   and e.empid_chr = ?
   and e.hjalririaid_chr = ?
 order by nvl(e.default_dept_int, 0) desc, d.code_vchr", out p_dtbResult, p_strEmpID, p_strHjalririaID);
        }

        /// <summary>
        /// 入院日期(按天)在时间段内、登记有效的入院病人, 可按当前科室(科室或病区; 员工所属的科室可以是病区): 住院号, 住院次数, 姓名, 费别, 性别, 出生日期, 入院日期,
        /// 入院科室(首次转科记录的源科室, 未转科为当前科室), 当前科室, 主管医生, 床号. 界面只查入院(p_intType 1), 不分归档状态
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutPatient(IPrincipal p_objPrincipal, int p_intArchivedStatus, int p_intType, DateTime p_dtmStarDate, DateTime p_dtmEndDate, string p_strDeptId, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_dtmStarDate.Date, p_dtmEndDate.Date.AddDays(1).AddSeconds(-1) };
            string strSql = @"select a.inpatientid_chr, a.inpatientcount_int, nvl(b.lastname_vchr, p.lastname_vchr) as lastname_vchr,
       t.paytypename_vchr, nvl(b.sex_chr, p.sex_chr) as sex_chr, nvl(b.birth_dat, p.birth_dat) as birth_dat, a.inpatient_dat,
       nvl((select y.deptname_vchr
              from t_opr_bih_transferdetail z, t_bse_deptdesc y
             where z.registerid_vchr = a.registerid_chr and z.hjalririaid_chr = a.hjalririaid_chr
               and y.deptid_chr = z.sourcedeptid_vchr and y.hjalririaid_chr = z.hjalririaid_chr
               and z.transferid_vchr = (select min(z2.transferid_vchr) from t_opr_bih_transferdetail z2
                                         where z2.registerid_vchr = a.registerid_chr and z2.hjalririaid_chr = a.hjalririaid_chr)),
           c.deptname_vchr) as sourcedept,
       c.deptname_vchr, e.lastname_vchr as doctorname, h.code_chr
  from t_opr_bih_register a
  left join t_opr_bih_registerdetail b on b.registerid_chr = a.registerid_chr and b.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = a.patientid_chr and p.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_patientpaytype t on t.paytypeid_chr = a.paytypeid_chr and t.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_deptdesc c on c.deptid_chr = a.deptid_chr and c.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = a.casedoctor_chr and e.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_bed h on h.bedid_chr = a.bedid_chr and h.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?
   and a.status_int = 1
   and a.inpatient_dat between ? and ?";
            if (!string.IsNullOrEmpty(p_strDeptId) && p_strDeptId.Trim() != "%")
            {
                strSql += " and (a.deptid_chr = ? or a.areaid_chr = ?)";
                lstValue.Add(p_strDeptId);
                lstValue.Add(p_strDeptId);
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by c.deptname_vchr, a.inpatient_dat", out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>
        /// 血液透析患者汇总表(237 frmHemodialysisReport): 血透病人的登记(住院号以 S 开头, 238 入院登记加的前缀), 入院(p_intDateType 0)
        /// 或出院(1)在时间段内; p_intDiagnoseType 2 只取门诊诊断含尿毒症的. total 为该病人在年内的血透住院次数, sysdate 为当前时间
        /// </summary>
        [AutoComplete]
        public long m_lngHemodialysisReport(IPrincipal p_objPrincipal, string p_strBeginYear, string p_strEndYear, string p_strBeginDate, string p_strEndDate, int p_intDateType,
            int p_intDiagnoseType, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            string strSql = @"select r.registerid_chr, r.inpatientid_chr, r.inpatientcount_int, r.inpatient_dat, r.mzdiagnose_vchr, l.outhjalriria_dat,
       p.lastname_vchr, p.sex_chr, p.birth_dat, p.idcard_chr,
       (select count(*) from t_opr_bih_register y
         where y.patientid_chr = r.patientid_chr and y.hjalririaid_chr = r.hjalririaid_chr and y.status_int = 1
           and y.inpatientid_chr like 'S%' and y.inpatient_dat between ? and ?) as total
  from t_opr_bih_register r
  left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ?
   and r.status_int = 1
   and r.inpatientid_chr like 'S%'
   and " + (p_intDateType == 1 ? "l.outhjalriria_dat" : "r.inpatient_dat") + " between ? and ?";
            if (p_intDiagnoseType == 2) strSql += " and r.mzdiagnose_vchr like '%尿毒症%'";
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql + " order by r.inpatient_dat, r.inpatientid_chr", out p_dtbResult, Convert.ToDateTime(p_strBeginYear), Convert.ToDateTime(p_strEndYear),
                p_strHjalririaID, Convert.ToDateTime(p_strBeginDate), Convert.ToDateTime(p_strEndDate));
            // 在院病人的天数算到当前时间(列 sysdate)
            p_dtbResult.Columns.Add("sysdate", typeof(DateTime));
            foreach (DataRow dr in p_dtbResult.Rows) dr["sysdate"] = DateTime.Now;
            return lngRes;
        }
    }
}
