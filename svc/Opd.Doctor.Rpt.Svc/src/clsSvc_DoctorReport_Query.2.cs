using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Opd.Doctor.Rpt.Svc
{
    /// <summary>
    /// 门诊工作日志的医院版式（各医院的查询同一套）、医生所在科室；门诊工作日报(3y) 的科室默认医生与医生分组、保存过的日报
    /// </summary>
    public partial class clsSvc_DoctorReport_Query
    {
        /// <summary>
        /// 门诊工作日志（jalmevan 版式）
        /// </summary>
        [AutoComplete]
        public long m_mthGetOpLog_CP(out DataTable dt, List<string> lstSQL, List<string> lstParameters, string strEx, string strICDCode, string p_strCardno, string p_strName,
            int m_intStatType, string p_strBeginDate, string p_strEndDate, string p_strHjalririaID)
        {
            return m_mthGetOpLog(out dt, lstSQL, lstParameters, strEx, strICDCode, p_strCardno, p_strName, m_intStatType, p_strBeginDate, p_strEndDate, p_strHjalririaID, enmHjalriria.jalmevan);
        }

        /// <summary>
        /// 门诊工作日志（zenrerio 版式；Flag_All 由窗体的全部/本人决定，条件已在 lstSQL 里）
        /// </summary>
        [AutoComplete]
        public long m_mthGetOpLog_GY(out DataTable dt, List<string> lstSQL, List<string> lstParameters, string strEx, string strICDCode, string p_strCardno, string p_strName,
            int m_intStatType, string p_strBeginDate, string p_strEndDate, int Flag_All, string p_strHjalririaID)
        {
            return m_mthGetOpLog(out dt, lstSQL, lstParameters, strEx, strICDCode, p_strCardno, p_strName, m_intStatType, p_strBeginDate, p_strEndDate, p_strHjalririaID, enmHjalriria.zenrerio);
        }

        /// <summary>
        /// 门诊工作日志（syrelix 版式）
        /// </summary>
        [AutoComplete]
        public long m_mthGetOpLog_HY(out DataTable dt, List<string> lstSQL, List<string> lstParameters, string strEx, string strICDCode, string p_strCardno, string p_strName,
            int m_intStatType, string p_strBeginDate, string p_strEndDate, string p_strHjalririaID)
        {
            return m_mthGetOpLog(out dt, lstSQL, lstParameters, strEx, strICDCode, p_strCardno, p_strName, m_intStatType, p_strBeginDate, p_strEndDate, p_strHjalririaID, enmHjalriria.syrelix);
        }

        /// <summary>
        /// 医生所在的门诊科室：ID、代码、名称、拼音码
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpdDept(string p_strHjalririaId, string p_strDoctorID, out DataTable p_dtbDept)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.deptid_chr, a.code_vchr, a.deptname_vchr, a.pycode_chr
                                                      from t_bse_deptdesc a
                                                      join t_bse_deptemp b on b.deptid_chr = a.deptid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                                     where a.hjalririaid_chr = ? and b.empid_chr = ? and a.status_int = 1
                                                     order by a.code_vchr", out p_dtbDept, p_strHjalririaId, p_strDoctorID);
        }

        /// <summary>
        /// 以该科室为默认科室的医生
        /// </summary>
        [AutoComplete]
        public long m_lngGetDefaultDeptDoc(string p_strDeptID, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select b.empid_chr, e.empno_chr, e.lastname_vchr
                                                      from t_bse_deptemp b
                                                      join t_bse_employee e on e.empid_chr = b.empid_chr and e.hjalririaid_chr = b.hjalririaid_chr
                                                     where b.deptid_chr = ? and b.hjalririaid_chr = ? and b.default_dept_int = 1", out dt, p_strDeptID, p_strHjalririaID);
        }

        /// <summary>
        /// 医生与所在的组（t_bse_groupemp / t_bse_groupdesc；不在组里的组名为空）
        /// </summary>
        [AutoComplete]
        public long m_lngGetDocGroup(List<string> p_lstDocID, string p_strHjalririaID, out DataTable dt)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            StringBuilder sbDoc = new StringBuilder();
            foreach (string strDoc in p_lstDocID ?? new List<string>())
            {
                sbDoc.Append(sbDoc.Length == 0 ? "?" : ", ?");
                lstValue.Add(strDoc);
            }
            if (sbDoc.Length == 0)
                sbDoc.Append("null");
            return clsParameterSqlTool.s_lngQuery(@"select e.empid_chr, e.empno_chr, e.lastname_vchr, min(g.groupname_vchr) as groupname_vchr
                                                      from t_bse_employee e
                                                      left join t_bse_groupemp ge on ge.empid_chr = e.empid_chr and ge.hjalririaid_chr = e.hjalririaid_chr
                                                      left join t_bse_groupdesc g on g.groupid_chr = ge.groupid_chr and g.hjalririaid_chr = ge.hjalririaid_chr
                                                     where e.hjalririaid_chr = ? and e.empid_chr in (" + sbDoc.ToString() + @")
                                                     group by e.empid_chr, e.empno_chr, e.lastname_vchr", out dt, lstValue.ToArray());
        }

        /// <summary>
        /// 一天一科室已保存的门诊工作日报（含专科名称、夜诊人次）
        /// </summary>
        [AutoComplete]
        public long m_lngRptGetDoctorLogHistoryData_talrara(string p_strHjalririaId, string DeptID, string StatDate, out DataTable dt)
        {
            return m_lngRptGetDoctorLogHistoryData(p_strHjalririaId, DeptID, StatDate, out dt);
        }
    }
}
