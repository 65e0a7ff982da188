using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 中央监护(Inf_clsCentralMonitorSvc): 各手术间正在监护(t_ana_oproomstate 状态1)的手术
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCentralMonitorSvc : clsMiddleTierBase
    {
        private const string c_strInRoom = @" and t1.anaesthesiaid_int in (select s.anaesthesiaid_int from t_ana_oproomstate s
 where s.hjalririaid_chr = t1.hjalririaid_chr and s.status_int = 1";

        /// <summary>
        /// 取手术间正在监护的手术: 无时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetOperationInfoByRoomID(string p_strRoomID, out clsOperation p_objOperation, enmHjalriria p_enmHjalriria, string p_strHjalririaId)
        {
            p_objOperation = null;
            List<clsOperation> lstOperation;
            long lngRes = new clsRequisitionSvc().m_lngGetRequisitionList(out lstOperation, c_strInRoom + " and s.roomid_chr = ?)", new List<object> { p_strRoomID }, p_strHjalririaId);
            if (lstOperation.Count > 0)
            {
                // 手术在监护所在的手术间(开始采集时可另选手术间)
                p_objOperation = lstOperation[0];
                p_objOperation.m_objRoom.m_strRoomID = p_strRoomID;
            }
            return lngRes;
        }

        /// <summary>
        /// 取各手术间正在监护的手术
        /// </summary>
        [AutoComplete]
        public long m_lngGetOperationInfo(out ICollection<clsOperation> p_objOperation, string p_strHjalririaId)
        {
            List<clsOperation> lstOperation;
            long lngRes = new clsRequisitionSvc().m_lngGetRequisitionList(out lstOperation, c_strInRoom + ")", new List<object>(), p_strHjalririaId);
            p_objOperation = lstOperation;
            return lngRes;
        }
    }
}
