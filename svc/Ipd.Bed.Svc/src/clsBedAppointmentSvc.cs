using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Bed.Svc
{
    /// <summary>
    /// 住院预约(220 Inf_clsBedAppointmentSvc): 门诊入院申请(t_opr_inhjalririaapply)的查询、审核与撤销审核、无床预约、紧急新增与删除,
    /// 各科室空床数(空床 t_bse_bed.status_int 1, 按默认科室, 减去已审核未入院的申请)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsBedAppointmentSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 申请的列: 申请人(紧急新增的记在申请上, 门诊申请取病人资料), 申请科室, 医生, 审核, 入院情况(入院登记后的科室、床号)
        /// </summary>
        private const string c_strApplySelect = @"select a.applyid_chr, a.patientid_chr, a.patientcard_chr, nvl(a.patientname_vchr, p.lastname_vchr) as patientname,
       nvl(a.sex_chr, p.sex_chr) as sex_chr, nvl(a.idcard_chr, p.idcard_chr) as idcard, nvl(a.tel_vchr, p.homephone_vchr) as tel,
       to_char(nvl(a.birth_dat, p.birth_dat), 'yyyy-mm-dd') as birthdat,
       to_char(trunc(months_between(sysdate, nvl(a.birth_dat, p.birth_dat)) / 12)) as age,
       a.inhjalririadeptid_chr as indeptid, a.deptname_vchr as indeptname, a.opdoctorid_chr as opdoctorid, a.opdoctorname_vhcr as opdoctorname,
       a.opdiag_vchr, a.memo_vchr, to_char(a.apply_dat, 'yyyy-mm-dd hh24:mi:ss') as applydat,
       to_char(a.comfirm_dat, 'yyyy-mm-dd hh24:mi:ss') as comfirmdat, a.isurgent_int, a.isbedless_int, a.comfirm_int,
       nvl(a.registerflag_int, 0) as inpatstatus, case when a.registerflag_int = 1 then '已入院' else '未入院' end as inpatstatusdec,
       (select max(d.deptname_vchr) from t_opr_bih_register r, t_bse_deptdesc d
         where r.patientid_chr = a.patientid_chr and r.hjalririaid_chr = a.hjalririaid_chr and a.registerflag_int = 1
           and r.inpatient_dat >= trunc(a.apply_dat) and d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr) as bihdeptname,
       (select max(b.code_chr) from t_opr_bih_register r, t_bse_bed b
         where r.patientid_chr = a.patientid_chr and r.hjalririaid_chr = a.hjalririaid_chr and a.registerflag_int = 1
           and r.inpatient_dat >= trunc(a.apply_dat) and b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr) as bedcode
  from t_opr_inhjalririaapply a
  left join t_bse_patient p on p.patientid_chr = a.patientid_chr and p.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?";

        /// <summary>
        /// 申请的检索: 姓名或身份证号含检索字
        /// </summary>
        private const string c_strSearch = @"
   and (nvl(a.patientname_vchr, p.lastname_vchr) like ? or nvl(a.idcard_chr, p.idcard_chr) like ?)";

        /// <summary>
        /// 住院预约申请: 申请时间段内, 按患者类别(1 门诊申请, 2 无床预约, 3 紧急新增, 99 全部)、审核状态(0 未审核, 1 已审核)与检索字
        /// </summary>
        [AutoComplete]
        public long m_lngGetBedAppointmentData(string beginTime, string endTime, string patientType, string status, string search, string hjalririaId, out DataTable dtResult)
        {
            List<object> lstValue = new List<object> { hjalririaId, Convert.ToDateTime(beginTime), Convert.ToDateTime(endTime), status };
            string strSql = c_strApplySelect + @"
   and a.apply_dat between ? and ?
   and nvl(a.comfirm_int, 0) = ?";
            if (patientType == "1")
            {
                strSql += " and nvl(a.isurgent_int, 0) = 0 and nvl(a.isbedless_int, 0) = 0";
            }
            else if (patientType == "2")
            {
                strSql += " and nvl(a.isbedless_int, 0) > 0";
            }
            else if (patientType == "3")
            {
                strSql += " and a.isurgent_int = 1";
            }
            if (!string.IsNullOrEmpty(search))
            {
                strSql += c_strSearch;
                lstValue.Add("%" + search + "%");
                lstValue.Add("%" + search + "%");
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by a.apply_dat", out dtResult, lstValue.ToArray());
        }

        /// <summary>
        /// 已审核待入院: 已审核且未入院登记的申请, 可按科室与检索字
        /// </summary>
        [AutoComplete]
        public long m_lngGetBedAppTobeAdmittedData(string deptid, string search, string hjalririaId, out DataTable dtResult)
        {
            List<object> lstValue = new List<object> { hjalririaId };
            string strSql = c_strApplySelect + @"
   and a.comfirm_int = 1
   and nvl(a.registerflag_int, 0) = 0";
            if (!string.IsNullOrEmpty(deptid))
            {
                strSql += " and a.inhjalririadeptid_chr = ?";
                lstValue.Add(deptid);
            }
            if (!string.IsNullOrEmpty(search))
            {
                strSql += c_strSearch;
                lstValue.Add("%" + search + "%");
                lstValue.Add("%" + search + "%");
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by a.comfirm_dat", out dtResult, lstValue.ToArray());
        }

        /// <summary>
        /// 各科室可预约的空床数: deptid, deptname, pycode, bedcount; deptId 为空时全部科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetBedUnUsedCount(string deptId, string hjalririaId, out DataTable dtResult)
        {
            List<object> lstValue = new List<object> { hjalririaId };
            string strSql = @"select d.deptid_chr as deptid, d.deptname_vchr as deptname, d.pycode_chr as pycode,
       count(b.bedid_chr) - (select count(*) from t_opr_inhjalririaapply a
                               where a.inhjalririadeptid_chr = d.deptid_chr and a.hjalririaid_chr = d.hjalririaid_chr
                                 and a.comfirm_int = 1 and nvl(a.registerflag_int, 0) = 0) as bedcount
  from t_bse_deptdesc d, t_bse_bed b
 where b.defaultdeptid_vchr = d.deptid_chr
   and b.hjalririaid_chr = d.hjalririaid_chr
   and b.status_int = 1
   and d.hjalririaid_chr = ?";
            if (!string.IsNullOrEmpty(deptId))
            {
                strSql += " and d.deptid_chr = ?";
                lstValue.Add(deptId);
            }
            return clsParameterSqlTool.s_lngQuery(strSql + @"
 group by d.deptid_chr, d.deptname_vchr, d.pycode_chr, d.code_vchr, d.hjalririaid_chr
 order by d.code_vchr", out dtResult, lstValue.ToArray());
        }

        /// <summary>
        /// 审核(status "1")或撤销审核("0"); 审核时每个科室要有足够的空床, 否则一条也不审核, errormsg 列出缺床的科室;
        /// 已入院的申请不撤销
        /// </summary>
        [AutoComplete]
        public long m_lngApplyComfirm(List<clsBedApplyComfirm_VO> comfirm_VOs, string operid, string status, string hjalririaId, out string errormsg)
        {
            errormsg = string.Empty;
            if (status == "1")
            {
                Dictionary<string, int> dicNeed = new Dictionary<string, int>();
                foreach (clsBedApplyComfirm_VO objVo in comfirm_VOs)
                {
                    int intNeed;
                    dicNeed.TryGetValue(objVo.m_strDeptId, out intNeed);
                    dicNeed[objVo.m_strDeptId] = intNeed + 1;
                }
                foreach (clsBedApplyComfirm_VO objVo in comfirm_VOs)
                {
                    int intNeed;
                    if (!dicNeed.TryGetValue(objVo.m_strDeptId, out intNeed))
                    {
                        continue;
                    }
                    dicNeed.Remove(objVo.m_strDeptId);
                    DataTable dtbCount;
                    if (m_lngGetBedUnUsedCount(objVo.m_strDeptId, hjalririaId, out dtbCount) < 0)
                    {
                        return -1;
                    }
                    int intFree = dtbCount.Rows.Count == 0 ? 0 : Convert.ToInt32(dtbCount.Rows[0]["bedcount"]);
                    if (intFree < intNeed)
                    {
                        errormsg += string.Format("{0}空床{1}张, 不够审核{2}条申请", objVo.m_strDeptName, intFree, intNeed) + Environment.NewLine;
                    }
                }
                if (errormsg.Length > 0)
                {
                    return -1;
                }
            }
            foreach (clsBedApplyComfirm_VO objVo in comfirm_VOs)
            {
                long lngAffected;
                long lngRes = status == "1"
                    ? clsParameterSqlTool.s_lngExecute(@"update t_opr_inhjalririaapply
   set comfirm_int = 1, comfirmer_chr = ?, comfirm_dat = sysdate
 where applyid_chr = ? and hjalririaid_chr = ? and nvl(comfirm_int, 0) = 0", out lngAffected, operid, objVo.m_strApplyId, hjalririaId)
                    : clsParameterSqlTool.s_lngExecute(@"update t_opr_inhjalririaapply
   set comfirm_int = 0, comfirmer_chr = null, comfirm_dat = null
 where applyid_chr = ? and hjalririaid_chr = ? and comfirm_int = 1 and nvl(registerflag_int, 0) = 0", out lngAffected, objVo.m_strApplyId, hjalririaId);
                if (lngRes <= 0 || lngAffected == 0)
                {
                    errormsg = objVo.m_strApplyId + (status == "1" ? " 已审核或不存在" : " 未审核、已入院或不存在");
                    return -1;
                }
            }
            return 1;
        }

        /// <summary>
        /// 紧急新增患者的预约申请(未审核)
        /// </summary>
        [AutoComplete]
        public long m_lngAddBedUrgentApply(string appname, string appsex, string appidcard, string apptel, string appbirth, string deptid, string deptname, string doctorid, string doctorname, string hjalririaid)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_inhjalririaapply
       (applyid_chr, hjalririaid_chr, patientname_vchr, sex_chr, idcard_chr, tel_vchr, birth_dat, inhjalririadeptid_chr, deptname_vchr,
        opdoctorid_chr, opdoctorname_vhcr, apply_dat, registerflag_int, isurgent_int, isbedless_int, comfirm_int)
values (lpad(to_char(seq_inhjalririaapply.nextval), 20, '0'), ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate, 0, 1, 0, 0)",
                hjalririaid, appname, appsex, appidcard, apptel, Convert.ToDateTime(appbirth), deptid, deptname, doctorid, doctorname);
        }

        /// <summary>
        /// 无床预约: status 1 普通, 2 加急
        /// </summary>
        [AutoComplete]
        public long m_lngBedLessApply(string applyid, string status, string hjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_inhjalririaapply set isbedless_int = ?
 where applyid_chr = ? and hjalririaid_chr = ? and nvl(comfirm_int, 0) = 0", Convert.ToInt32(status), applyid, hjalririaId);
        }

        /// <summary>
        /// 删除未审核的紧急新增申请
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteApply(string applyid, string hjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute(@"delete from t_opr_inhjalririaapply
 where applyid_chr = ? and hjalririaid_chr = ? and isurgent_int = 1 and nvl(comfirm_int, 0) = 0", applyid, hjalririaId);
        }
    }
}
