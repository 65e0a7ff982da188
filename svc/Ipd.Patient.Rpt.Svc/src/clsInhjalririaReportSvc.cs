using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Patient.Rpt.Svc
{
    /// <summary>
    /// 入出院病人报表(237 Inf_clsInhjalririaReportSvc: clsDcl_InhjalririaReport, clsDcl_DeptTransfer)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInhjalririaReportSvc : clsMiddleTierBase
    {
        private const string c_strPatientSelect = @"select r.registerid_chr, r.inpatientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, r.inpatient_dat, r.deptid_chr,
       d.deptname_vchr, r.areaid_chr, a.deptname_vchr as areaname, b.code_chr as bedno, r.diagnose_vchr, r.inpatientnotype_int, pt.paytypename_vchr";

        private const string c_strPatientFrom = @"
  from t_opr_bih_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = r.areaid_chr and a.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientpaytype pt on pt.paytypeid_chr = r.paytypeid_chr and pt.hjalririaid_chr = r.hjalririaid_chr";

        /// <summary>
        /// 入院时间在 p_BeginTime..p_EndTime 的有效登记: p_intType 1 按病区, 其他按科室取 p_strAreaid(空为全部); p_intInPatienType 0 为全部住院号类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetInhjalririaReportData(IPrincipal p_objPrincipal, int p_intType, int p_intInPatienType, string p_strAreaid, DateTime p_BeginTime, DateTime p_EndTime,
            out DataTable p_dtbResult, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_BeginTime, p_EndTime };
            string strWhere = s_strFilter(p_intType == 1 ? "r.areaid_chr" : "r.deptid_chr", p_intInPatienType, p_strAreaid, lstValue);
            return clsParameterSqlTool.s_lngQuery(c_strPatientSelect + c_strPatientFrom + @"
 where r.hjalririaid_chr = ? and r.status_int = 1 and r.inpatient_dat between ? and ?" + strWhere + @"
 order by r.inpatient_dat, r.inpatientid_chr", out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>
        /// 出院时间在 p_BeginTime..p_EndTime 的有效出院记录(已确认出院)的病人: 出院病区为 p_strAreaid(空为全部); p_intInPatienType 0 为全部住院号类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetOuthjalririaReportData(IPrincipal p_objPrincipal, int p_intInPatienType, string p_strAreaid, DateTime p_BeginTime, DateTime p_EndTime, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_BeginTime, p_EndTime };
            string strWhere = s_strFilter("l.outareaid_chr", p_intInPatienType, p_strAreaid, lstValue);
            return clsParameterSqlTool.s_lngQuery(c_strPatientSelect + @", l.outhjalriria_dat, l.outdeptid_chr, l.outareaid_chr, l.type_int as leavetype_int, l.diagnose_vchr as outdiagnose_vchr" + c_strPatientFrom + @"
  join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1
 where r.hjalririaid_chr = ? and l.outhjalriria_dat between ? and ?" + strWhere + @"
 order by l.outhjalriria_dat, r.inpatientid_chr", out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>
        /// 与 m_lngGetOuthjalririaReportData 相同的条件与列
        /// </summary>
        [AutoComplete]
        public long m_lngGetOuthjalririaReportData_Obdatix(IPrincipal p_objPrincipal, int p_intInPatienType, string p_strAreaid, DateTime p_BeginTime, DateTime p_EndTime, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngGetOuthjalririaReportData(p_objPrincipal, p_intInPatienType, p_strAreaid, p_BeginTime, p_EndTime, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 报表的病区: 在用的护理单元(属性 0000003), 按编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetConfigDept(IPrincipal p_objPrincipal, out clsBIHArea[] p_objBIHArea, string p_strHjalririaID)
        {
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, code_vchr from t_bse_deptdesc
 where hjalririaid_chr = ? and nvl(status_int, 1) = 1 and attributeid = '0000003' order by code_vchr", out dt, p_strHjalririaID);
            p_objBIHArea = new clsBIHArea[lngRes > 0 ? dt.Rows.Count : 0];
            for (int i = 0; i < p_objBIHArea.Length; i++)
            {
                p_objBIHArea[i] = new clsBIHArea { m_strAreaID = dt.Rows[i]["deptid_chr"].ToString(), m_strAreaName = dt.Rows[i]["deptname_vchr"].ToString(), code = dt.Rows[i]["code_vchr"].ToString() };
            }
            return lngRes;
        }

        private static string s_strFilter(string p_strAreaColumn, int p_intInPatienType, string p_strAreaid, List<object> p_lstValue)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(p_strAreaid))
            {
                strWhere += " and " + p_strAreaColumn + " = ?";
                p_lstValue.Add(p_strAreaid);
            }
            if (p_intInPatienType != 0)
            {
                strWhere += " and r.inpatientnotype_int = ?";
                p_lstValue.Add(p_intInPatienType);
            }
            return strWhere;
        }
    }
}
