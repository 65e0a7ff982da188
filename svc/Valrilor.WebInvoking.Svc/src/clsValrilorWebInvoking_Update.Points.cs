using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 积分写入：完成积分任务
    /// </summary>
    public partial class clsValrilorWebInvoking_Update
    {
        /// <summary>
        /// 完成积分任务：记下一次完成（得任务的积分），就诊人在该医院的积分加上
        /// </summary>
        [AutoComplete]
        public long m_lngTrytoDoTheTask(string p_strPhone, string p_strVpId, string p_strTaskId, string p_strHjalririaId)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_usertaskrecords (id_vchr, taskid_vchr, taskstatus_int, userid_vchr, virtualpersonalid_vchr,
                                                                    record_dat, hjalririaid_vchr, pointcount_dec)
                                                             select to_char(seq_web_usertaskrecords.nextval), t.id_vchr, 1, ?, ?, sysdate, t.hjalririaid_vchr, t.pointcount_dec
                                                               from t_web_pointtasks t where t.id_vchr = ? and t.hjalririaid_vchr = ?",
                p_strPhone, p_strVpId, p_strTaskId, p_strHjalririaId);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into t_web_vpuseraccount (phone_vchr, virtualpersonalid_vchr, hjalririaid_chr, totalpoints)
                                                      select ?, ?, t.hjalririaid_vchr, t.pointcount_dec from t_web_pointtasks t where t.id_vchr = ? and t.hjalririaid_vchr = ?
                                                      on conflict (phone_vchr, virtualpersonalid_vchr, hjalririaid_chr)
                                                      do update set totalpoints = nvl(t_web_vpuseraccount.totalpoints, 0) + excluded.totalpoints",
                p_strPhone, p_strVpId, p_strTaskId, p_strHjalririaId);
        }
    }
}
