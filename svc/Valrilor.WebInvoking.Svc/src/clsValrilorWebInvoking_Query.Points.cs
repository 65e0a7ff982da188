using System;
using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 积分：医院的积分任务（t_web_pointtasks）、就诊人完成的任务（t_web_usertaskrecords）、就诊人在各医院的积分（t_web_vpuseraccount）
    /// </summary>
    public partial class clsValrilorWebInvoking_Query
    {
        /// <summary>
        /// 积分任务的列；已领次数：日常任务（tasktype 3）为当天的，其他为全部的
        /// </summary>
        private const string c_strPointsTaskSelect = @"select t.id_vchr, t.hjalririaid_vchr, t.taskname_vchr, t.pointcount_dec, t.url_vchr, t.tasktype_int, t.countlimit,
       t.basetaskid_vchr, t.basetasktype_int, t.validitystarttime_dtm, t.validityendtime_dtm
  from t_web_pointtasks t
 where t.hjalririaid_vchr = ? and t.isdeleted = 0 and t.isexpire_int = 1";

        /// <summary>
        /// 医院的积分任务，带就诊人已领次数 gotcount
        /// </summary>
        [AutoComplete]
        public long m_lngLoadPointsTask(string p_strPhone, string p_strVpId, string p_strHjalririaId, out DataTable p_dtPointsTask)
        {
            return m_lngQuery(@"select x.*, (select count(1) from t_web_usertaskrecords r
                                               where r.taskid_vchr = x.id_vchr and r.userid_vchr = ? and r.virtualpersonalid_vchr = ?
                                                 and (x.tasktype_int <> 3 or r.record_dat >= trunc(sysdate))) as gotcount
                                  from (" + c_strPointsTaskSelect + ") x order by x.id_vchr",
                out p_dtPointsTask, p_strPhone, p_strVpId, p_strHjalririaId);
        }

        /// <summary>
        /// 医院的一个积分任务
        /// </summary>
        [AutoComplete]
        public long m_lngLoadPointsTaskById(string p_strTaskId, string p_strHjalririaId, out DataTable p_dtPointsTask)
        {
            return m_lngQuery(c_strPointsTaskSelect + " and t.id_vchr = ?", out p_dtPointsTask, p_strHjalririaId, p_strTaskId);
        }

        /// <summary>
        /// 就诊人领过某任务积分的次数（日常任务为当天的）
        /// </summary>
        [AutoComplete]
        public long m_lngGetPointsTaskGotCountById(string p_strPhone, string p_strVpId, string p_strPointsTaskId, string p_strHjalririaId, out int p_intCount)
        {
            DataTable dtbCount;
            p_intCount = 0;
            long lngRes = m_lngQuery(@"select count(1) from t_web_usertaskrecords r, t_web_pointtasks t
                                        where t.id_vchr = r.taskid_vchr and r.userid_vchr = ? and r.virtualpersonalid_vchr = ? and r.taskid_vchr = ?
                                          and r.hjalririaid_vchr = ? and (t.tasktype_int <> 3 or r.record_dat >= trunc(sysdate))",
                out dtbCount, p_strPhone, p_strVpId, p_strPointsTaskId, p_strHjalririaId);
            if (lngRes > 0)
            {
                p_intCount = Convert.ToInt32(dtbCount.Rows[0][0]);
            }
            return lngRes;
        }

        /// <summary>
        /// 就诊人在各医院的积分（hjalririaid_vchr, totalpoints）与名字
        /// </summary>
        [AutoComplete]
        public long m_lngGetVPatentPointsSumAndName(string p_strPhone, string p_strVpId, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select a.hjalririaid_chr as hjalririaid_vchr, a.totalpoints,
                                       (select max(f.name_vchr) from t_web_userbindcard f where f.phone_vchr = a.phone_vchr and f.virtualpersonalid_vchr = a.virtualpersonalid_vchr) as name_vchr
                                  from t_web_vpuseraccount a where a.phone_vchr = ? and a.virtualpersonalid_vchr = ?",
                out p_dtResult, p_strPhone, p_strVpId);
        }

        /// <summary>
        /// 开通积分的医院：积分规则说明与就诊人在该院的积分
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaPointsRuleAndPointsSum(string p_strPhone, string p_strVpId, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select h.hjalririaid_chr, h.hjalriria_name_chr, cast(nvl(a.totalpoints, 0) as float8) as totalpoints, b.descpt_vchr
                                  from t_web_hjalririawxtool w
                                  join t_bse_hjalririainfo h on h.hjalririaid_chr = w.hjalririaid_chr
                                  left join t_web_basetask b on b.hjalririaid_chr = w.hjalririaid_chr
                                  left join t_web_vpuseraccount a on a.hjalririaid_chr = w.hjalririaid_chr and a.phone_vchr = ? and a.virtualpersonalid_vchr = ?
                                 where w.points = 1 order by h.hjalririaid_chr",
                out p_dtResult, p_strPhone, p_strVpId);
        }

        /// <summary>
        /// 积分记录：完成任务得的（status 1）与缴费用掉的（status -1）
        /// </summary>
        private const string c_strPointsRecordSelect = @"select * from (
select r.hjalririaid_vchr as hjalririaid_chr, t.taskname_vchr as title, '' as info, r.pointcount_dec as points, r.taskstatus_int as status, r.record_dat
  from t_web_usertaskrecords r left join t_web_pointtasks t on t.id_vchr = r.taskid_vchr
 where r.userid_vchr = ? and r.virtualpersonalid_vchr = ?
union all
select o.hjalririaid_vchr, o.title_vchr, '（抵扣）', o.pointsum_int, -1, nvl(o.paytime_dat, o.buytime_dat)
  from t_web_orderinfo o
 where o.phone_vchr = ? and o.virtualpersonalid_vchr = ? and o.paystatus_int = 2 and o.pointsum_int > 0) p where 1 = 1";

        /// <summary>
        /// 就诊人的积分记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetVPPointsRecord(string p_strPhone, string p_strVpId, out DataTable p_dtPointsRecord)
        {
            return m_lngQuery(c_strPointsRecordSelect + " order by p.record_dat desc", out p_dtPointsRecord, p_strPhone, p_strVpId, p_strPhone, p_strVpId);
        }

        /// <summary>
        /// 就诊人在某医院的积分记录，第 p_intCurPage 页（从 0 起）
        /// </summary>
        [AutoComplete]
        public long m_lngGetVPPointsRecordNextPage(string p_strPhone, string p_strVpId, string p_strHjalririaId, int p_intCurPage, int p_intPageCount, out DataTable p_dtPointsRecord)
        {
            return m_lngQuery(c_strPointsRecordSelect + " and p.hjalririaid_chr = ? order by p.record_dat desc limit ? offset ?",
                out p_dtPointsRecord, p_strPhone, p_strVpId, p_strPhone, p_strVpId, p_strHjalririaId, p_intPageCount, p_intCurPage * p_intPageCount);
        }
    }
}
