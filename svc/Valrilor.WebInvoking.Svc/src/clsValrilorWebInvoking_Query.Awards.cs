using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 推荐有奖(t_web_awardsrecord)：开通的医院、一个月内出诊的科室与医生、领取记录、推荐人得到的点数
    /// </summary>
    public partial class clsValrilorWebInvoking_Query
    {
        /// <summary>
        /// 开通推荐有奖的医院
        /// </summary>
        [AutoComplete]
        public long m_lngGetAwardsHjalririaInfoList(out DataTable dtResult)
        {
            return m_lngQuery(@"select h.hjalririaid_chr, h.hjalriria_name_chr, h.logoimage from t_bse_hjalririainfo h
                                  join t_web_hjalririawxtool w on w.hjalririaid_chr = h.hjalririaid_chr
                                 where w.awards = 1 order by h.hjalririaid_chr", out dtResult);
        }

        /// <summary>
        /// 今天起一个月内有排班的科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpDoctorPlanDeptByHjalririaIDforOneMouth(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select distinct t.opdept_chr as deptid_chr, d.deptname_vchr from t_opr_opdoctorplan t
                                  join t_bse_deptdesc d on d.deptid_chr = t.opdept_chr and d.hjalririaid_chr = t.hjalririaid_chr
                                 where t.hjalririaid_chr = ? and t.plandate_dat >= trunc(sysdate) and t.plandate_dat < add_months(trunc(sysdate), 1)
                                 order by t.opdept_chr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 科室今天起一个月内有排班的医生（擅长取医生简介）
        /// </summary>
        [AutoComplete]
        public long m_lngLoadDoctorListOneMouth(string p_strHjalririaId, string p_strDeptId, out DataTable p_dtDoctorList)
        {
            return m_lngQuery(@"select e.empid_chr, e.lastname_vchr, e.sex_chr, e.technicalrank_chr, e.experience_vchr as doctoradvantage from t_bse_employee e
                                 where e.hjalririaid_chr = ? and exists (select 1 from t_opr_opdoctorplan t where t.hjalririaid_chr = e.hjalririaid_chr and t.opdcotor_chr = e.empid_chr
                                                                            and t.opdept_chr = ? and t.plandate_dat >= trunc(sysdate) and t.plandate_dat < add_months(trunc(sysdate), 1))
                                 order by e.empid_chr", out p_dtDoctorList, p_strHjalririaId, p_strDeptId);
        }

        /// <summary>
        /// 手机号领过的推荐奖励
        /// </summary>
        [AutoComplete]
        public long m_lngGetReceiveAwardsRecords(string p_strRecievePhone, out DataTable p_dataTable)
        {
            return m_lngQuery("select a.* from t_web_awardsrecord a where a.receivephone_vchr = ?", out p_dataTable, p_strRecievePhone);
        }

        /// <summary>
        /// 推荐人（账户）推荐来的人：医院、被推荐人的微信昵称、关注与注册的状态与推荐人所得点数
        /// </summary>
        [AutoComplete]
        public long m_lngLoadMyPoints(string p_strPhone, out DataTable p_dtPointsFromAwards)
        {
            return m_lngQuery(@"select a.hjalririaid_chr, h.hjalriria_name_chr, nvl(u.wxname_vchr, a.receivephone_vchr) as weixinname_vchr, a.wxregstatus_int, a.registerstatus_int,
                                       a.sharepersonwxregpoints_int, a.sharepersonregisterpoints_int, a.createtime
                                  from t_web_awardsrecord a
                                  left join t_bse_hjalririainfo h on h.hjalririaid_chr = a.hjalririaid_chr
                                  left join t_web_userbindinfo u on u.phone_vchr = a.receivephone_vchr
                                 where a.fromphone_vchr = ? order by a.createtime", out p_dtPointsFromAwards, p_strPhone);
        }

        /// <summary>
        /// 推荐人（账户）因推荐得到的点数合计 totalpoints
        /// </summary>
        [AutoComplete]
        public long m_lngGetPointsFromAwards(string p_strPhone, string p_strVpId, out DataTable p_dtTable)
        {
            return m_lngQuery(@"select nvl(sum(a.wxregstatus_int * a.sharepersonwxregpoints_int + a.registerstatus_int * a.sharepersonregisterpoints_int), 0) as totalpoints
                                  from t_web_awardsrecord a where a.fromphone_vchr = ?", out p_dtTable, p_strPhone);
        }
    }
}
