using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 医嘱核对查询(233 Inf_clsOrderNurseConfirmSvc): 医嘱核对 frmOrderNurseConfirm 装入病区待核对医嘱时调用的方法
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsOrderNurseConfirmSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 病区中状态为 p_intState 的医嘱(核对时为医生已提交 1)及其计费项目, 另以登记号为键列出各病人的医嘱ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderAndChargeByAreaConfirm(IPrincipal p_objPrincipal, string p_strAreaid, int p_intState, int p_intTempPOTimeLimit, out List<clsBIHCanExecOrder> p_glsBIHOrder, out Dictionary<string, List<string>> p_gDicRegIDRefOrderID, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList, Dictionary<string, TimeSpan> p_gdicDeptDefTS, string p_strHjalririaID)
        {
            p_gDicRegIDRefOrderID = new Dictionary<string, List<string>>();
            p_gDicChargeList = null;
            long lngRes = clsIpdWardOrderSql.s_lngGetWardOrders(p_strAreaid, p_strHjalririaID, " and a.status_int = ?", out p_glsBIHOrder, p_intState);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            foreach (clsBIHCanExecOrder objOrder in p_glsBIHOrder)
            {
                if (!p_gDicRegIDRefOrderID.ContainsKey(objOrder.m_strRegisterID))
                {
                    p_gDicRegIDRefOrderID.Add(objOrder.m_strRegisterID, new List<string>());
                }
                p_gDicRegIDRefOrderID[objOrder.m_strRegisterID].Add(objOrder.m_strOrderID);
            }
            return clsIpdWardOrderSql.s_lngGetOrderCharges(p_glsBIHOrder, p_strHjalririaID, out p_gDicChargeList);
        }
    }
}
