using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 体外循环时间的修改(013 frmChangeRecycleTime): 体外循环开始/结束是术中事件(t_ana_eventrecord); 状态 0 新增, 1 改该次手术
    /// (住院号、开单时间)上同一事件的时间与标志(标志 1 即去掉该循环结束)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsChangeRecycleService : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddRecycleOutBody(clsAna_Collection_EventContentValue p_objEvent, string p_strHjalririaId)
        {
            if (p_objEvent.m_strStatus != "1")
            {
                long lngNextNum;
                return new clsAnaImageManageService().m_lngAddEventRecord(p_objEvent, out lngNextNum, p_strHjalririaId);
            }
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ana_eventrecord set eventdate = ?, operate_date = ?, modifydate = ?, modifyuserid = ?, event_flag = ?
 where inpatientid = ? and opendate = ? and event_id = ? and status = 0 and hjalririaid_chr = ?", out lngAffected,
                clsAnaImageManageService.s_objDate(p_objEvent.m_strEventDate), clsAnaImageManageService.s_objDate(p_objEvent.m_strOperate_Date),
                clsAnaImageManageService.s_objDate(p_objEvent.m_strModifyDate), p_objEvent.m_strModifyUserID, p_objEvent.m_strEventFlag, p_objEvent.m_strInPatientID,
                clsAnaImageManageService.s_objDate(p_objEvent.m_strOpenDate), p_objEvent.m_strEvent_ID, p_strHjalririaId);
            return lngRes > 0 ? lngAffected : lngRes;
        }
    }
}
