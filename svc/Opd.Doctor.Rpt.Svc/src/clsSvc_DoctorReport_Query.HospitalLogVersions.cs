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
        /// 门诊工作日报的实时数据（Talrara、Gong 版式；StatDate 至 StatDate2，科室 0000000 为全院）：dtReg 挂号（挂号医生、接诊医生、时段、挂号状态 flag_int、挂号类型），
        /// dtRecipe 挂了号的处方（开方医生、挂号类型、病历、病人），dtNoReg 未挂号的处方，dtOPS 其中收了 OPSCalcIDArr 核算分类（手术）费用的处方
        /// </summary>
        [AutoComplete]
        public long m_lngRptGetDoctorLogData_talrara(string p_strHjalririaId, string DeptID, string StatDate, string StatDate2, List<string> OPSCalcIDArr, out DataTable dtReg,
            out DataTable dtRecipe, out DataTable dtNoReg, out DataTable dtOPS)
        {
            dtRecipe = dtNoReg = dtOPS = null;
            object[] arrValue = { p_strHjalririaId, StatDate + " 00:00:00", (string.IsNullOrEmpty(StatDate2) ? StatDate : StatDate2) + " 23:59:59", DeptID, DeptID };
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.patientid_chr, r.diagdept_chr, r.planperiod_chr, r.flag_int, r.registertypeid_chr,
                                                                 r.diagdoctor_chr, e1.empno_chr as diagdoctorempno_chr, e1.lastname_vchr as diagdoctorname_chr,
                                                                 t.takediagdr_chr as takedoctor_chr, e2.empno_chr as takedoctorempno_chr, e2.lastname_vchr as takedoctorname_chr
                                                            from t_opr_patientregister r
                                                            left join t_opr_takediagrec t on t.registerid_chr = r.registerid_chr and t.hjalririaid_chr = r.hjalririaid_chr
                                                            left join t_bse_employee e1 on e1.empid_chr = r.diagdoctor_chr and e1.hjalririaid_chr = r.hjalririaid_chr
                                                            left join t_bse_employee e2 on e2.empid_chr = t.takediagdr_chr and e2.hjalririaid_chr = r.hjalririaid_chr
                                                           where r.hjalririaid_chr = ?
                                                             and r.registerdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                             and (? = '0000000' or r.diagdept_chr = ?)
                                                           order by r.diagdoctor_chr, r.registerdate_dat", out dtReg, arrValue);
            if (lngRes <= 0)
                return lngRes;
            string strRecipes = @"select a.outpatrecipeid_chr, a.diagdr_chr, e.empno_chr as diagdrempno_chr, e.lastname_vchr as diagdrname_chr, r.registertypeid_chr,
                                         a.casehisid_chr, a.patientid_chr, a.diagdept_chr
                                    from t_opr_outpatientrecipe a
                                    left join t_opr_patientregister r on r.registerid_chr = a.registerid_chr and r.hjalririaid_chr = a.hjalririaid_chr
                                    left join t_bse_employee e on e.empid_chr = a.diagdr_chr and e.hjalririaid_chr = a.hjalririaid_chr
                                   where a.hjalririaid_chr = ? and a.pstauts_int > 0 and a.diagdr_chr is not null
                                     and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                     and (? = '0000000' or a.diagdept_chr = ?)";
            lngRes = clsParameterSqlTool.s_lngQuery(strRecipes + " and r.registerid_chr is not null order by a.diagdr_chr", out dtRecipe, arrValue);
            if (lngRes <= 0)
                return lngRes;
            lngRes = clsParameterSqlTool.s_lngQuery(strRecipes + " and r.registerid_chr is null order by a.diagdr_chr", out dtNoReg, arrValue);
            if (lngRes <= 0)
                return lngRes;
            List<object> lstValue = new List<object>(arrValue);
            StringBuilder sbCat = new StringBuilder();
            foreach (string strCatID in OPSCalcIDArr ?? new List<string>())
            {
                sbCat.Append(sbCat.Length == 0 ? "?" : ", ?");
                lstValue.Add(strCatID);
            }
            string strOPS = sbCat.Length == 0 ? " and 1 = 0" : @" and exists (select 1 from t_opr_reciperelation l, t_opr_outpatientrecipesumde m
                                                                               where l.outpatrecipeid_chr = a.outpatrecipeid_chr and l.hjalririaid_chr = a.hjalririaid_chr
                                                                                 and m.chargeno_chr = l.chargeno_chr and m.hjalririaid_chr = l.hjalririaid_chr
                                                                                 and m.itemcatid_chr in (" + sbCat.ToString() + "))";
            return clsParameterSqlTool.s_lngQuery(strRecipes + strOPS, out dtOPS, lstValue.ToArray());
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
