/*
 * Passes laboratory (LIS) requests from the interface server to clsHISLis_Serv and relays its
 * boolean answer and any out or ref data back to the caller. Every method first gives its out
 * values a default, so they are assigned even when the service throws before writing them. The
 * calls cover several tasks: creating an application, checking and then invalidating a whole
 * application or a single executed item, bouncing an order, updating charge status for one record
 * or a batch, reading patient and physical-exam results, and checking that orders were sent. The
 * class keeps no fields, so nothing links one call to the next, and it enforces no order between a
 * check method and its matching invalidation.
 */
using System;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Mt.Lis.Utility;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Mt.Interface.Server
{
    /// <summary>
    /// Each method creates a new clsHISLis_Serv for every call and forwards the hjalriria enum with
    /// each request. The bool result says whether the call succeeded. An exception is logged and
    /// becomes false, and the error message keeps the value it had before the call.
    /// </summary>
    public class clsLisInterface
    {
        #region ---1.0  创建申请单 ---

        /// <summary>
        /// 创建申请单
        /// </summary>
        /// <param name="p_objAppMainInfo">申请单主体</param>
        /// <param name="p_objAppItemArr">申请单明细</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        public bool m_blnCreateApplication(clsLisInfAppInfo_VO p_objAppMainInfo, ref clsLIsInfApplyItem_VO[] p_objAppItemArr,
        enmHjalriria p_enumHjalriria, string p_strHjalririaID, ref string p_strErrorMsg)
        {
            // Clearing the ref message here throws away any text the caller passed in, because the
            // service fills it through an out parameter. A caller therefore cannot use this
            // argument to send input.
            p_strErrorMsg = null;
            bool l_blnResult = false;
            try
            {
                // The service object is created inside the try, so an exception thrown while
                // constructing it is also caught and logged. No instance state of the service
                // survives past this call.
                clsHISLis_Serv objServ = new clsHISLis_Serv();
                // The item array is passed by ref, so the service may hand back a different array.
                // The caller's variable then refers to whatever array the service left in it.
                l_blnResult = objServ.m_blnCreateApplication(p_objAppMainInfo, ref p_objAppItemArr, p_enumHjalriria, p_strHjalririaID, out p_strErrorMsg);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                l_blnResult = false;
                // The true flag is passed in every catch of this class. The exception is not
                // rethrown, so callers see only false and must read the log to learn the cause.
                objLogText.LogDetailError(objEx, true);//写详细的错误日志
            }
            return l_blnResult;
        }

        #endregion

        #region ---2.0 申请单作废 ---
        /// <summary>
        /// 判断申请单能否作废
        /// </summary>
        /// <param name="p_objApplVO">作废信息</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        /// <returns>是否执行成功</returns>
        public bool m_blnCanInvalidApplication(clsInfInvalidApplication_VO p_objApplVO, enmHjalriria p_enumHjalriria,
        string p_strHjalririaID, out bool p_blnCanInvalid, out string p_strErrorMsg)
        {
            // The flag gets a default before the try, so it is assigned on every path. If the
            // service throws before setting it, the caller reads false.
            p_blnCanInvalid = false;
            p_strErrorMsg = null;
            bool l_blnResult = false;
            try
            {
                clsHISLis_Serv objServ = new clsHISLis_Serv();
                // The service takes the out flag before the hjalriria enum, which is the reverse of
                // this method's parameter order.
                l_blnResult = objServ.m_blnCanInvalidApplication(p_objApplVO, out p_blnCanInvalid, p_enumHjalriria, p_strHjalririaID, out p_strErrorMsg);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                l_blnResult = false;
                objLogText.LogDetailError(objEx, true);//写详细的错误日志
            }
            return l_blnResult;
        }

        /// <summary>
        /// 申请单作废
        /// </summary>
        /// <param name="p_objApplVO">作废信息</param>
        /// <param name="p_enumHjalriria">医院枚举</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        public bool m_blnInvalidApplication(clsInfInvalidApplication_VO p_objApplVO, enmHjalriria p_enumHjalriria, string p_strHjalririaID, out string p_strErrorMsg)
        {
            // The message is reset before the call. After a caught exception, a false result comes
            // with a null message unless the service wrote one before throwing.
            p_strErrorMsg = null;
            bool l_blnResult = false;
            try
            {
                clsHISLis_Serv objServ = new clsHISLis_Serv();
                // This method does not call m_blnCanInvalidApplication first. Whether the
                // application is invalidated depends only on the service, so a caller who wants
                // the check must make it as a separate call.
                l_blnResult = objServ.m_blnInvalidApplication(p_objApplVO, p_enumHjalriria, p_strHjalririaID, out p_strErrorMsg);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                l_blnResult = false;
                objLogText.LogDetailError(objEx, true);//写详细的错误日志
            }
            return l_blnResult;
        }
        #endregion

        #region ---3.0 医嘱退回 ---

        /// <summary>
        /// 退回医嘱接口
        /// </summary>
        /// <param name="p_strOperatorID">操作员代码</param>
        /// <param name="p_strOleOrderID">原检验医嘱ID</param>
        /// <param name="p_strNewOrderID">新检验医嘱ID</param>
        /// <param name="p_enumHjalriria">医院枚举</param>
        /// <param name="p_objAppOrderdicVOArr">申请单信息（传申请单明细）</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        /// <returns>是否执行成功</returns>
        public bool m_blnBounceOrder(string p_strOperatorID, string p_strOleOrderID, string p_strNewOrderID,
        enmHjalriria p_enumHjalriria, string p_strHjalririaID, ref clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr, out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            bool l_blnResult = false;
            try
            {
                clsHISLis_Serv objServ = new clsHISLis_Serv();
                // The order-dictionary array is passed by ref after the operator and the two order
                // IDs. The service can replace the array the caller holds, so callers should read
                // the variable again after the call.
                l_blnResult = objServ.m_blnBounceOrder(p_strOperatorID, p_strOleOrderID, p_strNewOrderID, p_enumHjalriria, p_strHjalririaID, ref p_objAppOrderdicVOArr, out p_strErrorMsg);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                l_blnResult = false;
                objLogText.LogDetailError(objEx, true);//写详细的错误日志
            }
            return l_blnResult;
        }

        #endregion

        #region ---4.0 医嘱收费状态更改 ---
        /// <summary>
        /// 退费医嘱状态更新（如果是私有的，需要强制发送医嘱）
        /// </summary>
        /// <param name="p_objChargeStatusVO">收费医嘱信息</param>
        /// <param name="p_objPatientType">病人类型</param>
        /// <param name="p_enumHjalriria">医院枚举</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        /// <returns>是否执行成功</returns>
        public bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO p_objChargeStatusVO, LisPatientType p_objPatientType,
        enmHjalriria p_enumHjalriria, string p_strHjalririaID, ref string p_strErrorMsg)
        {
            // The ref message is cleared here in the same way as in m_blnCreateApplication and is
            // then written through the service's out parameter.
            p_strErrorMsg = null;
            bool l_blnResult = false;
            try
            {
                clsHISLis_Serv objServ = new clsHISLis_Serv();
                // The patient type is forwarded unchanged next to the single charge record,
                // together with the hjalriria enum and ID.
                l_blnResult = objServ.m_blnUpdateChargeStatus(p_objChargeStatusVO, p_objPatientType, p_enumHjalriria, p_strHjalririaID, out p_strErrorMsg);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                l_blnResult = false;
                objLogText.LogDetailError(objEx, true);//写详细的错误日志
            }
            return l_blnResult;
        }

        /// <summary>
        /// 退费医嘱状态更新（如果是私有的，需要强制发送医嘱）
        /// </summary>
        /// <param name="p_objChargeStatusArr">收费医嘱信息</param>
        /// <param name="p_objPatientType">病人类型</param>
        /// <param name="p_enumHjalriria">医院枚举</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        /// <returns>是否执行成功</returns>
        public bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO[] p_objChargeStatusArr,
        LisPatientType p_objPatientType, enmHjalriria p_enumHjalriria, string p_strHjalririaID, ref string p_strErrorMsg)
        {
            // This overload handles a batch of charge records in one call, with the same patient
            // type and hjalriria for the whole array.
            p_strErrorMsg = null;
            bool l_blnResult = false;
            try
            {
                clsHISLis_Serv objServ = new clsHISLis_Serv();
                // The argument's static type is an array, so overload resolution picks the
                // service's array form. That holds even if the caller passes null.
                l_blnResult = objServ.m_blnUpdateChargeStatus(p_objChargeStatusArr, p_objPatientType, p_enumHjalriria, p_strHjalririaID, out p_strErrorMsg);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                l_blnResult = false;
                objLogText.LogDetailError(objEx, true);//写详细的错误日志
            }
            return l_blnResult;
        }
        #endregion

        #region --- 5.0 明细作废 ---

        /// <summary>
        /// 判断明细是否可以作废
        /// </summary>
        /// <param name="p_objApplOrderVO">作废信息</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        /// <returns>是否执行成功</returns>
        public bool m_blnCanInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO,
        enmHjalriria p_enumHjalriria, string p_strHjalririaID, out bool p_blnCanInvalid, out string p_strErrorMsg)
        {
            p_blnCanInvalid = false;
            p_strErrorMsg = null;
            bool l_blnResult = false;
            try
            {
                clsHISLis_Serv objServ = new clsHISLis_Serv();
                // Here the service takes the hjalriria enum and ID before the out flag, the
                // opposite of the order in the m_blnCanInvalidApplication call above. Both call
                // sites need checking if the service signatures change.
                l_blnResult = objServ.m_blnCanInvalidApplicationByExcuteID(p_objApplOrderVO, p_enumHjalriria, p_strHjalririaID, out p_blnCanInvalid, out p_strErrorMsg);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                l_blnResult = false;
                objLogText.LogDetailError(objEx, true);//写详细的错误日志
            }
            return l_blnResult;
        }

        /// <summary>
        /// 明细作废
        /// </summary>
        /// <param name="p_objApplOrderVO">作废信息</param>
        /// <param name="p_enumHjalriria">医院枚举</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        public bool m_blnInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO,
        enmHjalriria p_enumHjalriria, string p_strHjalririaID, out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            bool l_blnResult = false;
            try
            {
                clsHISLis_Serv objServ = new clsHISLis_Serv();
                l_blnResult = objServ.m_blnInvalidApplicationByExcuteID(p_objApplOrderVO, p_enumHjalriria, p_strHjalririaID, out p_strErrorMsg);
            }
            catch (Exception objEx)
            {
                // Here the result is reset before the logger is created, the reverse of the
                // earlier catches. The order has no effect on the outcome.
                l_blnResult = false;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(objEx, true);//写详细的错误日志
            }
            return l_blnResult;
        }
        #endregion

        #region --- 6.0 检验回传 ---
        /// <summary>
        /// 根据住院号和入出日期获取检查网关传来的检验结果信息
        /// </summary>
        /// <param name="p_strInPatientNO">住院号</param>
        /// <param name="p_strInHjalririaDate">入院日期 格式：2006-01-02</param>
        /// <param name="p_strOutHjalririaDate">出院日期 格式：2006-01-02</param>
        /// <param name="p_enumHjalriria">医院</param>
        /// <param name="p_objResultArr">返回检查网关的检验列表对象数组</param>
        public bool m_blnGetPatientReport(string p_strInPatientNO, string p_strInHjalririaDate,
        string p_strOutHjalririaDate, enmHjalriria p_enumHjalriria, string p_strHjalririaID, out clsLISPatientCheckResultInfoVO[] p_objResultArr)
        {
            // This method has no error message parameter. A failure, whether reported by the
            // service or caught here, shows only as false.
            p_objResultArr = null;
            bool l_blnResult = false;
            try
            {
                clsHISLis_Serv objServ = new clsHISLis_Serv();
                // The service expects the hjalriria ID before the enum, the reverse of this
                // method's parameter order. One is a string and the other an enum, so swapping
                // them fails to compile instead of mixing them silently.
                l_blnResult = objServ.m_blnGetPatientReport(p_strInPatientNO, p_strInHjalririaDate, p_strOutHjalririaDate,
                p_strHjalririaID, p_enumHjalriria, out p_objResultArr);
            }
            catch (Exception objEx)
            {
                l_blnResult = false;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(objEx, true);//写详细的错误日志
            }
            return l_blnResult;
        }

        #endregion

        #region --- 7.0 体检回看 ---
        /// <summary>
        /// 体检回看
        /// </summary>
        /// <param name="p_strRegNo">体检登记号</param>
        /// <param name="p_enumHjalriria">医院</param>
        /// <param name="p_ResultArr">返回检验结果</param>
        public bool m_blnGetPEReportData(string p_strRegNo, string p_strApplyID, enmHjalriria p_enumHjalriria, string p_strHjalririaID, out clsPEItemResult_VO[] p_ResultArr)
        {
            // p_strApplyID is not described in the summary above and is forwarded as given, next
            // to the registration number.
            p_ResultArr = null;
            bool l_blnResult = false;
            try
            {
                clsHISLis_Serv objServ = new clsHISLis_Serv();
                l_blnResult = objServ.m_blnGetPEReportData(p_strRegNo, p_strApplyID, p_enumHjalriria, p_strHjalririaID, out p_ResultArr);
            }
            catch (Exception objEx)
            {
                l_blnResult = false;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(objEx, true);//写详细的错误日志
            }
            return l_blnResult;
        }
        #endregion

        #region  --- 0.0 自有 ---
        /// <summary>
        /// 判断手术申请列表中的检查申请单是否都已发送嘱
        /// </summary>
        /// <param name="p_strListOrderName">检查名字列表：key为逗号分隔的applyid，value为检查名称字符串</param>
        public bool m_blnIsAllSendLisOrder(clsInfChargeStatus_VO[] p_ArrInfChargeStatus, enmHjalriria p_enumHjalriria,
        string p_strHjalririaID, out clsInfChargeStatus_VO[] p_OrderID, LisPatientType p_objPatientType, out string p_strErrorMsg, string p_strListOrderName)
        {
            // Unlike the other methods, the message starts as an empty string rather than null.
            // After a caught exception the caller gets that empty string unless the service had
            // already written a message.
            p_strErrorMsg = "";
            p_OrderID = null;
            bool l_blnResult = false;
            try
            {
                clsHISLis_Serv objServ = new clsHISLis_Serv();
                // The out order array sits between input arguments in the service call.
                // p_strListOrderName is passed on unchanged as a single string, last in the
                // argument list.
                l_blnResult = objServ.m_blnIsAllSendLisOrder(p_ArrInfChargeStatus, p_enumHjalriria, p_strHjalririaID,
                out p_OrderID, p_objPatientType, out p_strErrorMsg, p_strListOrderName);
            }
            catch (Exception objEx)
            {
                l_blnResult = false;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(objEx, true);//写详细的错误日志
            }
            return l_blnResult;
        }

        #endregion
    }
}
