using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.Dict.Svc;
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
            return clsAnaEventInitSvc.s_lngAddEventRecord(p_objAnaEvent, out p_lngNextNum, p_strHjalririaId);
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
            return clsAnaEventInitSvc.s_objDate(p_strDate);
        }
    }
}
