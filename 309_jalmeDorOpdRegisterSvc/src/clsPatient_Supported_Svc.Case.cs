using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Register.Svc
{
    /// <summary>
    /// 病人情况（305 frmPatientCase）：一段时间内收费的病人及其消费
    /// </summary>
    public partial class clsPatient_Supported_Svc
    {
        /// <summary>
        /// 一段时间内有收费发票的病人: 病人信息、病人来源、收费时间、消费金额与优惠金额（退费发票冲减）
        /// </summary>
        private const string c_strPatientCase = @"select nvl(p.lastname_vchr, i.patientname_chr) as name_vchr, p.idcard_chr, p.birth_dat, p.sex_chr, p.insuranceid_vchr,
                                                         pt.paytypename_vchr, max(i.invdate_dat) as operdate_dat, d.dictname_vchr, e.lastname_vchr as salesmanname_vchr,
                                                         p.mobile_chr, max(i.deptname_chr) as item, sum(i.totalsum_mny) as totalsum_mny,
                                                         sum(nvl(i.loveheartacctsum_mny, 0)) as loveheartacctsum_mny
                                                    from t_opr_outpatientrecipeinv i
                                                    left join t_bse_patient p on p.patientid_chr = i.patientid_chr and p.hjalririaid_chr = i.hjalririaid_chr
                                                    left join t_bse_patientpaytype pt on pt.paytypeid_chr = i.paytypeid_chr and pt.hjalririaid_chr = i.hjalririaid_chr
                                                    left join t_aid_dict d on d.dictid_chr = p.opdpatientsources_chr and d.hjalririaid_chr = p.hjalririaid_chr and d.dictkind_chr = '71'
                                                    left join t_bse_employee e on e.empid_chr = p.operatorid_chr and e.hjalririaid_chr = p.hjalririaid_chr
                                                   where i.invdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                     and i.hjalririaid_chr = ?";

        private const string c_strPatientCaseGroup = @"
                                                   group by i.patientid_chr, p.lastname_vchr, i.patientname_chr, p.idcard_chr, p.birth_dat, p.sex_chr, p.insuranceid_vchr,
                                                            pt.paytypename_vchr, d.dictname_vchr, e.lastname_vchr, p.mobile_chr
                                                   order by max(i.invdate_dat)";

        /// <summary>
        /// 科室 deptname（科室ID）一段时间内收费的病人
        /// </summary>
        [AutoComplete]
        public long GetPatientCaseBysection(string firstdate, string lastdate, string deptname, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPatientCase + " and i.deptid_chr = ?" + c_strPatientCaseGroup, out dt,
                m_strTime(firstdate), m_strTime(lastdate), p_strHjalririaID, deptname);
        }

        /// <summary>
        /// 全院一段时间内收费的病人
        /// </summary>
        [AutoComplete]
        public long GetPatientCaseBysection(string firstdate, string lastdate, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPatientCase + c_strPatientCaseGroup, out dt, m_strTime(firstdate), m_strTime(lastdate), p_strHjalririaID);
        }

        /// <summary>
        /// 员工能否查全院（有 管理员 或 系统管理员 角色）
        /// </summary>
        [AutoComplete]
        public long IsHavedAll(string p_strEmpId, string p_strHjalririaID, out bool p_bnlRes)
        {
            DataTable dtbRole;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select 1 from t_sys_emprolemap m
                                                             join t_sys_role r on r.roleid_chr = m.roleid_chr and r.hjalririaid_chr = m.hjalririaid_chr
                                                            where m.empid_chr = ? and m.hjalririaid_chr = ? and r.name_vchr in ('管理员', '系统管理员')", out dtbRole, p_strEmpId, p_strHjalririaID);
            p_bnlRes = lngRes > 0 && dtbRole != null && dtbRole.Rows.Count > 0;
            return lngRes;
        }

        private static string m_strTime(string p_strTime)
        {
            return Convert.ToDateTime(p_strTime).ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
