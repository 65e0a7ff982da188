using System;
using System.Collections.Generic;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Mt.Ris.Utility;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Mt.Interface.Server
{
    /// <summary>
    /// Each method creates a new back-end service for every call and keeps no state between calls.
    /// If the call throws, the exception is logged and the method returns 0, which is the value the
    /// result holds before the call; m_lngGetApplyTypeList returns -1 instead.
    /// </summary>
    public class clsRisInterface
    {
        public long m_lngCancel(string p_strOldSourceItemID, string p_strNewSourceItemID, int p_intSourceType, ref ICollection<clsAppUnitOrderdicID_VO> p_lstInfo)
        {
            long l_lngRes = 0;
            try
            {
                clsDispatch_Service dispatch_Service = new clsDispatch_Service();
                l_lngRes = dispatch_Service.m_lngCancel(p_strOldSourceItemID, p_strNewSourceItemID, p_intSourceType, ref p_lstInfo);
            }
            catch (Exception ex)
            {
                clsLogText l_ObjErr = new clsLogText();
                l_ObjErr.LogDetailError(ex, true);//写详细的错误日志
            }

            return l_lngRes;
        }

        /// <summary>
        /// 停单（接口类型2）：只按申请方申请单ID和类型停单，客户端 clsRisInterface.m_lngCancel(string, int) 经代理调用。
        /// </summary>
        public long m_lngCancel(string p_strSourceItemID, int p_intSourceType)
        {
            long l_lngRes = 0;
            try
            {
                clsDispatch_Service dispatch_Service = new clsDispatch_Service();
                l_lngRes = dispatch_Service.m_lngCancel(p_strSourceItemID, p_intSourceType);
            }
            catch (Exception ex)
            {
                clsLogText l_ObjErr = new clsLogText();
                l_ObjErr.LogDetailError(ex, true);//写详细的错误日志
            }

            return l_lngRes;
        }

        public long m_lngGetStatus(string p_strApplyID, string p_strOrderDicID, string p_strSerialID, out int p_intStatus)
        {
            // The caller sees -1 if the service throws before setting the status.
            p_intStatus = -1;
            long l_lngRes = 0;
            try
            {
                clsDispatch_Service dispatch_Service = new clsDispatch_Service();
                l_lngRes = dispatch_Service.m_lngGetStatus(p_strApplyID, p_strOrderDicID, p_strSerialID ,out p_intStatus);
            }
            catch (Exception ex)
            {
                clsLogText l_ObjErr = new clsLogText();
                l_ObjErr.LogDetailError(ex, true);//写详细的错误日志
            }

            return l_lngRes;
        }

        public long m_lngSend(ref ICollection<clsApplyRecord> p_lstApply)
        {
            // This is built outside the try, so an exception while constructing the service
            // reaches the caller rather than the log.
            clsDispatch_Service l_Dispatch = new clsDispatch_Service();
            // This exists only because the service returns the message through an out parameter. The message is not
            // handed back to the caller, who gets only the return code.
            string p_strErrMsg = null;
            long l_lngRes = 0;
            try
            {
                l_lngRes = l_Dispatch.m_lngSend(ref p_lstApply, out p_strErrMsg);
            }
            catch (Exception ex)
            {
                clsLogText l_ObjErr = new clsLogText();
                l_ObjErr.LogDetailError(ex, true);//写详细的错误日志

            }
            return l_lngRes;
        }

        public long m_lngRefund(string p_strSourceItemID, int p_intSourceType)
        {
            long l_lngRes = 0;
            try
            {
                clsDispatch_Service dispatch_Service = new clsDispatch_Service();
                l_lngRes = dispatch_Service.m_lngRefund(p_strSourceItemID, p_intSourceType);
            }
            catch (Exception ex)
            {
                clsLogText l_ObjErr = new clsLogText();
                l_ObjErr.LogDetailError(ex, true);//写详细的错误日志
            }

            return l_lngRes;
        }

        /// <summary>
        /// 获取检查申请单信息列表
        /// </summary>
        /// <param name="p_strSourceItemID">检查关联的主索引ID</param>
        public long m_lngGetApplyList(string p_strSourceItemID, out List<clsApplyRecord> p_lstApply)
        {
            long l_lngRes = 0;
            // The list stays null if the service throws before assigning it.
            p_lstApply = null;
            try
            {
                clsRequisition_QuerySvc requisition_QuerySvc = new clsRequisition_QuerySvc();
                l_lngRes = requisition_QuerySvc.m_lngGetApplyList(p_strSourceItemID, out p_lstApply);
            }
            catch (Exception ex)
            {
                clsLogText l_ObjErr = new clsLogText();
                l_ObjErr.LogDetailError(ex, true);//写详细的错误日志
            }

            return l_lngRes;
        }

        /// <summary>
        /// 【检查网关】获取检查申请类型 调用检查网关（数据来源于检查网关）
        /// </summary>
        /// <param name="p_lstApplyType">检查申请类型字典(key为申请类别标识，value为申请类别名称)</param>
        /// <returns>小于0表示异常，其他表示成功</returns>
        public long m_lngGetApplyTypeList(out Dictionary<int,string> p_lstApplyType)
        {
            long l_lngRes = 0;
            // This keeps the out parameter assigned on the exception path, where the service never
            // returned.
            p_lstApplyType = null;
            try
            {
                clsSystemConfigSvc systemConfigSvc = new clsSystemConfigSvc();
                l_lngRes = systemConfigSvc.m_lngGetApplyTypeList(out p_lstApplyType);
            }
            catch (Exception ex)
            {
                l_lngRes = -1;
                clsLogText l_ObjErr = new clsLogText();
                l_ObjErr.LogDetailError(ex, true);//写详细的错误日志
            }

            return l_lngRes;
        }

    }
}
