using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 术中事件(Inf_clsAnaImageManageService 的事件记录部分): t_ana_eventrecord, 序号 seq_ana_eventrecord; 事件字典为 t_ana_eventimage
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsAnaImageManageService : clsMiddleTierBase
    {
        /// <summary>
        /// 记下麻醉记录的一个术中事件, 返回其序号
        /// </summary>
        [AutoComplete]
        public long m_lngAddEventRecord(clsAna_Collection_EventContentValue p_objAnaEvent, out long p_lngNextNum, string p_strHjalririaId)
        {
            p_lngNextNum = 0;
            DataTable dtbSeq;
            long lngRes = clsParameterSqlTool.s_lngQuery("select seq_ana_eventrecord.nextval as seqid from dual", out dtbSeq);
            if (lngRes <= 0 || dtbSeq.Rows.Count == 0)
            {
                return -1;
            }
            long lngSeq = Convert.ToInt64(dtbSeq.Rows[0][0]);
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ana_eventrecord (seq_event_id, hjalririaid_chr, anaid_int, event_id, event_desc, event_flag, inpatientid,
       inpatientdate, opendate, eventdate, operate_date, modifydate, modifyuserid, status) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0)", lngSeq, p_strHjalririaId,
                p_objAnaEvent.m_intAnaID, p_objAnaEvent.m_strEvent_ID, p_objAnaEvent.m_strEventDesc, p_objAnaEvent.m_strEventFlag, p_objAnaEvent.m_strInPatientID,
                s_objDate(p_objAnaEvent.m_strInPatientDate), s_objDate(p_objAnaEvent.m_strOpenDate), s_objDate(p_objAnaEvent.m_strEventDate),
                s_objDate(p_objAnaEvent.m_strOperate_Date), s_objDate(p_objAnaEvent.m_strModifyDate), p_objAnaEvent.m_strModifyUserID);
            if (lngRes > 0)
            {
                p_lngNextNum = lngSeq;
            }
            return lngRes;
        }

        /// <summary>
        /// 改事件的时间与标志(按序号)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateEventRecord(clsAna_Collection_EventContentValue p_objEvent, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_ana_eventrecord set eventdate = ?, operate_date = ?, modifydate = ?, modifyuserid = ?, event_flag = ?
 where seq_event_id = ? and hjalririaid_chr = ?", s_objDate(p_objEvent.m_strEventDate), s_objDate(p_objEvent.m_strOperate_Date), s_objDate(p_objEvent.m_strModifyDate),
                p_objEvent.m_strModifyUserID, p_objEvent.m_strEventFlag, p_objEvent.m_intQuenceEventContent, p_strHjalririaId);
        }

        /// <summary>
        /// 删事件: 状态置为1(按序号), 麻醉记录不再读出
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteEventRecord(clsAna_Collection_EventContentValue p_objEvent, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_ana_eventrecord set status = 1, modifydate = ?, modifyuserid = ? where seq_event_id = ? and hjalririaid_chr = ?",
                s_objDate(p_objEvent.m_strModifyDate), p_objEvent.m_strModifyUserID, p_objEvent.m_intQuenceEventContent, p_strHjalririaId);
        }

        /// <summary>
        /// 事件中的时间是客户端按本机格式写的文本: 空或不可识别时存为空
        /// </summary>
        internal static object s_objDate(string p_strDate)
        {
            DateTime dtmValue;
            return DateTime.TryParse(p_strDate, out dtmValue) && dtmValue != DateTime.MinValue ? (object)dtmValue : DBNull.Value;
        }
    }
}
