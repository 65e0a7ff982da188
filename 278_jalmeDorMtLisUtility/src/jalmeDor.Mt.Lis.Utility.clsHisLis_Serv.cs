/*
 * Gives the HIS side one entry point for lab-system operations: creating, checking and voiding
 * applications, rebuilding orders, updating charge status, and reading patient and physical-exam
 * results. Every method follows the same path. It builds a clsHISLIS_InfFactory_Serv, whose Create
 * picks an implementation from the hjalriria enum and ID using the "4030" and "0202" settings. It
 * then forwards the call to that implementation and turns any exception into a false return and a
 * log entry. Because no state is kept, the settings are read again and a fresh implementation is
 * built on every call. The two methods that update batches of records also call
 * ContextUtil.SetAbort when the implementation reports failure.
 */
using System;

using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;

using jalmeDor.Pe.ValueObject;
namespace jalmeDor.Mt.Lis.Utility
{
    /// <summary>
    /// Has no fields, so instances can be created per call or shared without any ordering between
    /// methods.
    /// </summary>
    public class clsHISLis_Serv
    {
        /// <summary>
        /// 功能：创建检验申请单
        /// </summary>
        public bool m_blnCreateApplication(clsLisInfAppInfo_VO p_objAppMainInfo, ref clsLIsInfApplyItem_VO[] p_objAppItemArr, enmHjalriria p_enumHjalriria, string p_strHjalririaID, out string p_strErrorMsg)
        {
            // The error message stays null on success unless the implementation writes one through
            // its own out parameter.
            p_strErrorMsg = null;
            bool blnRes = false;

            try
            {
                //创建检验互操作类的工厂类实例
                clsHISLIS_InfFactory_Serv objCreateFactory = new clsHISLIS_InfFactory_Serv();
                // Any exception raised while reading settings in the factory or inside the
                // implementation ends in the catch below, so the caller always gets a bool back.
                infLIS_OPRInterface_Serv objInf = objCreateFactory.Create(p_enumHjalriria, p_strHjalririaID);

                // The item array is passed by ref, so any array the implementation assigns
                // replaces the caller's. The interface takes the hjalriria ID before the item
                // array, unlike this method's parameter order.
                blnRes = objInf.m_blnCreateApplication(p_objAppMainInfo, p_strHjalririaID, ref p_objAppItemArr, p_enumHjalriria, out p_strErrorMsg);
            }
            catch (Exception exp)
            {
                // The fixed prefix and the exception text are joined with a line break, so the
                // caller can show both.
                p_strErrorMsg = "创建检验申请单失败！ \r\n" + exp.Message;

                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(exp, false);

                blnRes = false;
            }

            return blnRes;
        }


        /// <summary>
        /// 功能：判断是否能够作废检验申请单
        ///1)True,				//可以作废；
        ///2)False，			//不能作废；　
        ///3)不存在（相关检验项目未发送到检验系统）
        ///4)已经做标本核收
        /// </summary>
        public bool m_blnCanInvalidApplication(clsInfInvalidApplication_VO p_objApplVO, out bool p_blnCanInvalid, enmHjalriria p_enumHjalriria, string p_strHjalririaID, out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            p_blnCanInvalid = false;
            // Starts true, but every exit path below assigns it before returning.
            bool blnRes = true;

            // A null request is rejected before any database access, with p_blnCanInvalid false
            // and the method returning false.
            if (p_objApplVO == null)
            {
                p_blnCanInvalid = false;
                p_strErrorMsg = "参数不正确！";
                blnRes = false;
                return blnRes;
            }
            try
            {
                //创建检验互操作类的工厂类实例
                clsHISLIS_InfFactory_Serv objCreateFactory = new clsHISLIS_InfFactory_Serv();
                infLIS_OPRInterface_Serv objInf = objCreateFactory.Create(p_enumHjalriria, p_strHjalririaID);

                // The return value and p_blnCanInvalid are separate outputs. After an exception
                // both are false, so a caller has to check both.
                blnRes = objInf.m_blnCanInvalidApplication(p_objApplVO, p_strHjalririaID, out p_blnCanInvalid, out p_strErrorMsg);
            }
            catch (Exception exp)
            {
                p_blnCanInvalid = false;
                p_strErrorMsg = "判断申请单状态失败！" + exp.Message;
                blnRes = false;

                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(exp, false);
            }

            return blnRes;
        }

        /// <summary>
        /// 功能：作废申请单
        /// </summary>
        /// <param name="p_objApplVO">申请单信息</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        /// <returns>true 成功，false 失败</returns>
        public bool m_blnInvalidApplication(clsInfInvalidApplication_VO p_objApplVO, enmHjalriria p_enumHjalriria, string p_strHjalririaID, out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            bool blnRes = false;

            // Null is rejected before the factory runs, so no settings are read for a bad request.
            if (p_objApplVO == null)
            {
                p_strErrorMsg = "参数不正确！";
                blnRes = false;
                return blnRes;
            }
            try
            {
                //创建检验互操作类的工厂类实例
                clsHISLIS_InfFactory_Serv objCreateFactory = new clsHISLIS_InfFactory_Serv();
                infLIS_OPRInterface_Serv objInf = objCreateFactory.Create(p_enumHjalriria, p_strHjalririaID);

                blnRes = objInf.m_blnInvalidApplication(p_objApplVO, p_strHjalririaID, out p_strErrorMsg);
            }
            catch (Exception exp)
            {
                p_strErrorMsg = "作废申请单失败！" + exp.Message;
                blnRes = false;

                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(exp, false);
            }

            return blnRes;
        }


        /// <summary>
        /// 功能：新重建的申请单与原申请单的关系转换，并通知检验系统
        /// </summary>
        public bool m_blnBounceOrder(string p_strOperatorID, string p_strOleOrderID, string p_strNewOrderID, enmHjalriria p_enumHjalriria, string p_strHjalririaID, ref clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool blnRes = false;
            // Only the operator ID and the old order ID are checked. p_strNewOrderID may be null
            // or empty and is passed through unchanged.
            if (string.IsNullOrEmpty(p_strOperatorID) || string.IsNullOrEmpty(p_strOleOrderID))
            {
                p_strErrorMsg = "参数不正确！";
                blnRes = false;
                return blnRes;
            }

            try
            {
                //创建检验互操作类的工厂类实例
                clsHISLIS_InfFactory_Serv objCreateFactory = new clsHISLIS_InfFactory_Serv();
                infLIS_OPRInterface_Serv objInf = objCreateFactory.Create(p_enumHjalriria, p_strHjalririaID);

                // The order-dictionary array is passed by ref, so the implementation can replace
                // what the caller holds.
                blnRes = objInf.m_blnBounceOrder(p_strOperatorID, p_strOleOrderID, p_strNewOrderID, p_strHjalririaID, ref p_objAppOrderdicVOArr, out p_strErrorMsg);


            }

            catch (Exception exp)
            {
                blnRes = false;
                // The escaped backslash shows as a single backslash in the message.
                p_strErrorMsg = "作废\\重建相关检验申请单失败！" + exp.Message;

                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(exp, false);
            }

            return blnRes;
        }

        /// <summary>
        /// 功能：更新医嘱及相关检验项目收费状态
        /// </summary>
        public bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO p_objChargeStatusVO, LisPatientType p_objPatientType, enmHjalriria p_enumHjalriria, string p_strHjalririaID, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool blnRes = false;
            // This overload checks only for a null object. Its fields are not inspected here.
            if (p_objChargeStatusVO == null)
            {
                p_strErrorMsg = "更新申请单收费状态-处方ID为空！";
                return blnRes;
            }

            try
            {
                //创建检验互操作类的工厂类实例
                clsHISLIS_InfFactory_Serv objCreateFactory = new clsHISLIS_InfFactory_Serv();
                infLIS_OPRInterface_Serv objInf = objCreateFactory.Create(p_enumHjalriria, p_strHjalririaID);

                // Neither charge-status overload passes p_strHjalririaID to the implementation; it
                // is used only by the factory to choose one.
                blnRes = objInf.m_blnUpdateChargeStatus(p_objChargeStatusVO, p_objPatientType, out p_strErrorMsg);
            }
            catch (Exception exp)
            {
                p_strErrorMsg = "更新申请单收费状态失败！" + exp.Message;
                blnRes = false;

                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(exp, false);
            }
            return blnRes;
        }

        /// <summary>
        /// 功能：更新医嘱及相关检验项目收费状态
        /// </summary>
        public bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO[] p_objChargeStatusArr, LisPatientType p_objPatientType, enmHjalriria p_enumHjalriria, string p_strHjalririaID, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool blnRes = false;
            // A null array is rejected, but an empty array is forwarded to the implementation.
            if (p_objChargeStatusArr == null)
            {
                p_strErrorMsg = "更新申请单收费状态-处方ID为空！";
                return blnRes;
            }

            try
            {
                //创建检验互操作类的工厂类实例
                clsHISLIS_InfFactory_Serv objCreateFactory = new clsHISLIS_InfFactory_Serv();
                infLIS_OPRInterface_Serv objInf = objCreateFactory.Create(p_enumHjalriria, p_strHjalririaID);

                blnRes = objInf.m_blnUpdateChargeStatus(p_objChargeStatusArr, p_objPatientType, out p_strErrorMsg);

                // Only a false return votes to abort the current COM+ transaction. An exception
                // goes to the catch below without SetAbort, and the single-object overload above
                // never calls it.
                if (!blnRes)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                }
            }
            catch (Exception exp)
            {
                p_strErrorMsg = "更新申请单收费状态失败！" + exp.Message;
                blnRes = false;

                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(exp, false);
            }
            return blnRes;
        }


        #region 临时医嘱执行作废



        #region 临时医嘱执行作废接口应用方法

        /// <summary>
        /// 功能：执行类医嘱对应检验申请单的作废状态
        /// 是否能够作废检验申请单
        ///1)True,				//可以作废；
        ///2)False，			//不能作废；　
        ///3)不存在（相关检验项目未发送到检验系统）
        ///4)已经做标本核收
        /// </summary>
        /// <param name="p_objApplOrderVO">医嘱执行事件对象（p_objApplOrderVO.EVENT = 5）</param>
        /// <param name="p_blnCanInvalid">是否能够作废</param>
        /// <param name="p_strErrorMsg">错误信息：参数不对！/申请单不存在/申请单状态转换异常</param>
        /// <returns>充许作废（True）/不允许作废(False)</returns>
        public bool m_blnCanInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO,enmHjalriria p_enumHjalriria, string p_strHjalririaID, out bool p_blnCanInvalid, out string p_strErrorMsg)
        {
            // Unlike m_blnCanInvalidApplication, this method has no null check, so a null
            // p_objApplOrderVO reaches the implementation.
            p_strErrorMsg = null;
            p_blnCanInvalid = false;
            bool blnRes = true;
            try
            {
                //创建检验互操作类的工厂类实例
                clsHISLIS_InfFactory_Serv objCreateFactory = new clsHISLIS_InfFactory_Serv();
                infLIS_OPRInterface_Serv objInf = objCreateFactory.Create(p_enumHjalriria, p_strHjalririaID);

                // Here the hjalriria ID comes between the order object and the outputs, while the
                // enum is used only by the factory.
                blnRes = objInf.m_blnCanInvalidApplicationByExcuteID(p_objApplOrderVO, p_strHjalririaID, out p_blnCanInvalid, out p_strErrorMsg);
            }
            catch (Exception exp)
            {
                p_blnCanInvalid = false;
                p_strErrorMsg = "判断申请单状态失败！" + exp.Message;
                blnRes = false;

                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(exp, false);
            }

            return blnRes;
        }


        /// <summary>
        /// 功能：执行类医嘱执行状态与检验申请单作废状态
        /// </summary>
        /// <param name="p_objApplOrderVO">医嘱执行事件对象（p_objApplOrderVO.EVENT=5）</param>
        /// <param name="p_strErrorMsg">错误信息：参数不对！/申请单不存在/申请单状态转换异常</param>
        /// <returns>true 成功，false 失败</returns>  
        public bool m_blnInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO,enmHjalriria p_enumHjalriria, string p_strHjalririaID, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool blnRes = false;

            try
            {
                //创建检验互操作类的工厂类实例
                clsHISLIS_InfFactory_Serv objCreateFactory = new clsHISLIS_InfFactory_Serv();
                infLIS_OPRInterface_Serv objInf = objCreateFactory.Create(p_enumHjalriria, p_strHjalririaID);

                blnRes = objInf.m_blnInvalidApplicationByExcuteID(p_objApplOrderVO, p_strHjalririaID, out p_strErrorMsg);

                // Only a false result from the implementation triggers the abort. An exception
                // skips it and is handled by the catch.
                if (!blnRes)
                {
                    //事物回滚
                    System.EnterpriseServices.ContextUtil.SetAbort();
                }
            }
            catch (Exception exp)
            {
                blnRes = false;
                // The fixed prefix and the exception text are separated by a line break, as in
                // m_blnCreateApplication.
                p_strErrorMsg = "作废医嘱对应检验申请单失败！" + "\r\n" + exp.Message;

                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(exp, false);
            }
            return blnRes;
        }




        #endregion


        #endregion

        /// <summary>
        /// 功能：获取病人检验结果数据
        /// </summary>
        /// <param name="p_strInPatientNO">住院号</param>
        /// <param name="p_objResultArr">获取病人检验结果数据</param>
        public bool m_blnGetPatientReport(string p_strInPatientNO, string p_strInHjalririaDate, string p_strOutHjalririaDate, string p_strHjalririaID, enmHjalriria p_enumHjalriria, out clsLISPatientCheckResultInfoVO[] p_objResultArr)
        {
            // The result array is null unless the implementation assigned it, so callers should
            // check for null even when true is returned.
            p_objResultArr = null;
            bool blnRes = false;

            try
            {
                //创建检验互操作类的工厂类实例
                clsHISLIS_InfFactory_Serv objCreateFactory = new clsHISLIS_InfFactory_Serv();
                infLIS_OPRInterface_Serv objInf = objCreateFactory.Create(p_enumHjalriria, p_strHjalririaID);

                // The interface takes the hjalriria ID first, so its argument order differs from
                // this method's parameter list.
                blnRes = objInf.m_blnGetPatientReport(p_strHjalririaID, p_strInPatientNO, p_strInHjalririaDate, p_strOutHjalririaDate, out p_objResultArr);
            }
            catch (Exception exp)
            {
                // No error message is produced. After an exception the caller gets only false and
                // whatever the out array holds.
                blnRes = false;

                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(exp, false);
            }
            return blnRes;
        }

        /// <summary>功能：获取体检结果数据
        /// </summary>
        /// <param name="p_strRegNo">体检登记号</param>
        /// <param name="p_strApplyID">医嘱ID</param>
        /// <param name="p_ResultArr"> p_ResultArr个体检结果数据</param>
        /// <returns>true 成功，false 失败</returns>
        public bool m_blnGetPEReportData(string p_strRegNo, string p_strApplyID, enmHjalriria p_enumHjalriria, string p_strHjalririaID, out clsPEItemResult_VO[] p_ResultArr)
        {
            // Starts null and is filled only by the implementation's out argument.
            p_ResultArr = null;
            bool blnRes = false;

            try
            {
                //创建检验互操作类的工厂类实例
                clsHISLIS_InfFactory_Serv objCreateFactory = new clsHISLIS_InfFactory_Serv();
                infLIS_OPRInterface_Serv objInf = objCreateFactory.Create(p_enumHjalriria, p_strHjalririaID);

                // The hjalriria ID goes first here as well. The registration number and apply ID
                // keep their order.
                blnRes = objInf.m_blnGetPEReportData(p_strHjalririaID, p_strRegNo, p_strApplyID, out p_ResultArr);
            }
            catch (Exception exp)
            {
                // As in m_blnGetPatientReport, a failure is reported only through false and the
                // log, with no message text.
                blnRes = false;

                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(exp, false);
            }
            return blnRes;
        }


        #region 检验医嘱是否全部发送方法

        /// <summary>
        /// 判断是否所有上传到emr的lis医嘱，检查医嘱是否全部都已经发送
        /// </summary>
        /// <param name="p_ArrInfChargeStatus">就诊医嘱信息集</param>
        /// <param name="p_enumHjalriria">医院</param>
        /// <param name="p_OrderID">发送失败的信息</param>
        public bool m_blnIsAllSendLisOrder(clsInfChargeStatus_VO[] p_ArrInfChargeStatus, enmHjalriria p_enumHjalriria, string p_strHjalririaID, out clsInfChargeStatus_VO[] p_OrderID, LisPatientType p_objPatientType, out string p_strErrorMsg, string p_strListOrderName)
        {
            // p_OrderID stays null unless the implementation assigns it.
            p_OrderID = null;
            bool blnRes = false;
            p_strErrorMsg = "";
            try
            {
                //创建检验互操作类的工厂类实例
                clsHISLIS_InfFactory_Serv objCreateFactory = new clsHISLIS_InfFactory_Serv();
                infLIS_OPRInterface_Serv objInf = objCreateFactory.Create(p_enumHjalriria, p_strHjalririaID);

                // The implementation receives the hjalriria enum, not the ID. p_strHjalririaID is
                // used only to pick the implementation.
                blnRes = objInf.m_blnIsAllSendLisOrder(p_ArrInfChargeStatus, p_enumHjalriria, out p_OrderID, p_objPatientType, out p_strErrorMsg, p_strListOrderName);
            }
            catch (Exception exp)
            {
                // The catch leaves p_strErrorMsg unchanged, so after an exception it is empty
                // unless the implementation had already written it.
                blnRes = false;

                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(exp, false);
            }
            return blnRes;
        }

        #endregion
    }
}
