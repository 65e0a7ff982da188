using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 推荐有奖：被推荐的手机号领取（每个手机号一次）
    /// </summary>
    public partial class clsValrilorWebInvoking_Update
    {
        /// <summary>
        /// 领取推荐奖励：记下推荐人、医院、推荐的科室与医生和医院当时定的四项点数；领取即算关注了公众号(wxregstatus_int 1)，
        /// 注册的点数待被推荐人在医院注册后计；领过的手机号返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetReceiveAwardsRecords(string p_strRecievePhone, string p_strFromPhone, string p_strHjalririaId, string p_strDeptId, string p_strDoctorId, int p_intReceiveRegisterPoints,
            int p_intSharePersonRegisterPoints, int p_intReceivewxregpoints, int p_intSharepersonwxregpoints)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_awardsrecord (receivephone_vchr, fromphone_vchr, hjalririaid_chr, deptid_chr, doctorid_chr,
                                                                    receiveregisterpoints_int, sharepersonregisterpoints_int, receivewxregpoints_int, sharepersonwxregpoints_int,
                                                                    wxregstatus_int, registerstatus_int, createtime)
                                                             select ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, 0, sysdate from dual
                                                              where not exists (select 1 from t_web_awardsrecord a where a.receivephone_vchr = ?)", out lngAffected,
                p_strRecievePhone, p_strFromPhone, p_strHjalririaId, p_strDeptId, p_strDoctorId, p_intReceiveRegisterPoints, p_intSharePersonRegisterPoints,
                p_intReceivewxregpoints, p_intSharepersonwxregpoints, p_strRecievePhone);
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }
    }
}
